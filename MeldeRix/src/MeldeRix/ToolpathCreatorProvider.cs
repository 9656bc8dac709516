/*
 * Lazily creates, caches and disposes the toolpath creators for verify, wire verify, whole-machine
 * and per-arm-or-turret IOF operations, all built from one DataProvider. Each getter builds its
 * creator on the first request and returns the cached one afterwards. A
 * MachineOperationToolpathCreator starts its calculation when it is constructed, so the first call
 * to GetMachineTPCreator or GetIOFTPCreator starts background work. Dispose disposes every cached
 * creator and drops the data provider.
 */
using System;
using System.Collections.Generic;

using MeldeRix.Util;

namespace MeldeRix
{
    public class ToolpathCreatorProvider : IDisposable
    {
        private DataProvider m_dataProvider;

        private VerifyOperationToolpathCreator m_verifyTPCreator;
        private VerifyOperationToolpathCreator m_verifyWireTPCreator;
        private MachineOperationToolpathCreator m_machineTPCreator;
        private Dictionary<ArmOrTurretStockPair, MachineOperationToolpathCreator> m_iofTPCreators;

        #region Init and Shutdown
        public ToolpathCreatorProvider(DataProvider dataProvider)
        {
            m_dataProvider = dataProvider;

            m_iofTPCreators = new Dictionary<ArmOrTurretStockPair, MachineOperationToolpathCreator>();
        }

        private void ReleaseCreators()
        {
            (m_verifyTPCreator as IDisposable)?.Dispose();
            m_verifyTPCreator = null;

            (m_verifyWireTPCreator as IDisposable)?.Dispose();
            m_verifyWireTPCreator = null;

            m_machineTPCreator?.Dispose();
            m_machineTPCreator = null;

            foreach (var tpCreator in m_iofTPCreators.Values)
                tpCreator?.Dispose();
            m_iofTPCreators.Clear();

            m_dataProvider = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            // The finalizer passes false and so releases nothing; creators are disposed only
            // through an explicit Dispose.
            if (disposing)
                ReleaseCreators();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ToolpathCreatorProvider()
        {
            this.Dispose(false);
        }
        #endregion

        #region Public Members
        public VerifyOperationToolpathCreator GetVerifyTPCreator()
        {
            if (m_verifyTPCreator == null)
                m_verifyTPCreator = new VerifyOperationToolpathCreator(m_dataProvider.VerifyOperations, false, m_dataProvider.Settings.Instance.Tolerances.ArcInterpolationTolerance);

            return m_verifyTPCreator;
        }

        public VerifyOperationToolpathCreator GetVerifyWireTPCreator()
        {
            // Built like GetVerifyTPCreator but with true as its second argument, and cached in a
            // separate field so both kinds can exist at the same time.
            if (m_verifyWireTPCreator == null)
                m_verifyWireTPCreator = new VerifyOperationToolpathCreator(m_dataProvider.VerifyOperations, true, m_dataProvider.Settings.Instance.Tolerances.ArcInterpolationTolerance);

            return m_verifyWireTPCreator;
        }

        public MachineOperationToolpathCreator GetMachineTPCreator()
        {
            if (m_machineTPCreator == null)
            {
                Optional<string> streamName = Optional.None<string>();
                // The whole-machine creator uses the fixed stock id "stock" and no stream name.
                m_machineTPCreator = new MachineOperationToolpathCreator(m_dataProvider.MachineOperations, m_dataProvider.IOFData.MachineTree, "stock", streamName);
            }
            return m_machineTPCreator;
        }

        public MachineOperationToolpathCreator GetIOFTPCreator(ArmOrTurretStockPair key)
        {
            // Keeps one creator per ArmOrTurretStockPair, and key equality decides whether a
            // cached creator is reused. Each new creator takes its stock and stream from the key.
            if (m_iofTPCreators.ContainsKey(key) == false)
            {
                var streamName = Optional.Some(key.Stream);
                m_iofTPCreators[key] = new MachineOperationToolpathCreator(m_dataProvider.IOFData.Operations, m_dataProvider.IOFData.MachineTree, key.Stock, streamName);
            }

            return m_iofTPCreators[key];
        }

        #endregion
    }
}
