/*
 * Walks machine operations and stores length results on each one. As an OperationWalker it gets
 * OperationCompleted after each operation, which writes the current total and the per-move length
 * list back onto that operation. At the end of the walk it gets Completed, which clears the cache
 * of movement values. Disposal releases resources, then the base walker, and finally the native
 * engine handle, nesting each step in finally blocks.
 */
using Gat.Controls.SimulationWpf.BusinessLayer.MathUtil;
using MeldeRix.Machining;
using MeldeRix.Machining.NCKernel;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace MeldeRix
{
    public partial class MoveLengthCalculator: OperationWalker<MachineOperation, MachineMove>
    {
        /// <summary>
        /// Cached per-key values of one movement: tip position, optional angle, tool name, and
        /// lengths computed from tip position and from angle.
        /// </summary>
        private class RelevantMovementValues
        {
            public Point3d<float> TipPosition { get; set; }
            public Util.Optional<float> Angle { get; set; }
            public string ToolName { get; set; }
            public bool MovementValuesComputed { get; set; }
            public double LengthUsingTipPosition { get; set; }
            public double LengthUsingAngle { get; set; }
        }

        readonly NativeEngineHandle m_engine;
        Dictionary<int, RelevantMovementValues> m_relevantAxisValues;

        /// <summary>
        /// Null until filled, and passed to SetLength as it stands.
        /// </summary>
        List<double> m_currentOperationMoveLengths = null;
        double m_currentOperationTotalLength = 0.0;
        MachineTree m_machineTree = null;

        bool m_iofFlavour = false;

        float m_maxMoveLength = 0.0f;
        float m_maxMoveAngle = 0.0f;

        /// <summary>
        /// Copies this walker's running total and length list onto the finished operation.
        /// </summary>
        protected override Task OperationCompleted(CancellationToken token, MachineOperation operation, int opIdx)
        {
            operation.TotalLength = m_currentOperationTotalLength;
            operation.SetLength(m_currentOperationMoveLengths);

            return Task.CompletedTask;
        }
        protected override Task Completed(CancellationToken token)
        {
            m_relevantAxisValues.Clear();

            return Task.CompletedTask;
        }

        /// <summary>
        /// True only for the first segment of the first move; negative indexes count as first too.
        /// </summary>
        bool IsTheFirstAxisChangeInCurrentOperation(int moveIndexInOperation, int segmentIndexInMove)
        {
            return moveIndexInOperation <= 0 && segmentIndexInMove <= 0;
        }
        /// <summary>
        /// Clears only the tool names; positions, angles and lengths stay cached.
        /// </summary>
        void ResetToolNames(Dictionary<int, RelevantMovementValues> relevantAxisvalues)
        {
            foreach (KeyValuePair<int, RelevantMovementValues> kv in relevantAxisvalues)
            {
                kv.Value.ToolName = null;
            }
        }

        public void ReleaseResources()
        {
        }

        /// <summary>
        /// Lets corrupted-state exceptions reach handlers inside this method, so the finally blocks
        /// below still run.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On explicit dispose, the nested finally blocks make the engine handle get disposed
            // even if ReleaseResources or the base dispose throws. From the finalizer only the
            // base runs, and m_engine is left alone.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_engine.Dispose();                        
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
