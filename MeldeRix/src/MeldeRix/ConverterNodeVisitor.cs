/*
 * Holds a node visitor's state: a kinematics-only flag, a native factory pointer and a
 * converted-node handle. Disposing it releases only that handle, and Finish does nothing.
 */
using System;
using MeldeRix.Threading;
using mwZENNOMEXSimVisualization;

namespace MeldeRix
{
    public partial class ConverterNodeVisitor : INodeVisitor, IDisposable
    {
        bool m_isKinematicsOnly;
        unsafe cncsim.mwNodeFactory* m_factory;
        readonly NativeMachineItemHandle m_convertedNode;

        internal bool IsKinematicsOnly
        {
            get { return m_isKinematicsOnly; }
            set { m_isKinematicsOnly = value; }
        }

        public void Finish()
        {
        }

        /// <summary>
        /// The handle is released only on the disposing == true path, reached through the public
        /// Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_convertedNode.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
