using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>
    /// A user mark at a simulation position.
    /// </summary>
    [Serializable]
    public class Bookmark
    {
        public Bookmark(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// What one simulation step did: the move reached, the tool tip before and after it and
    /// whether a collision was reported during the step.
    /// </summary>
    public class SimulationStepResult
    {
        public SimulationStepResult(SimulationPosition position, IOperation<IMove> operation, IMove move,
            Optional<Vectorf> previousToolTipPosition, Optional<Vectorf> toolTipPosition, bool isInCollision)
        {
            Position = position;
            Operation = operation;
            Move = move;
            PreviousToolTipPosition = previousToolTipPosition;
            ToolTipPosition = toolTipPosition;
            IsInCollision = isInCollision;
        }

        public SimulationPosition Position { get; private set; }
        public IOperation<IMove> Operation { get; private set; }
        public IMove Move { get; private set; }
        public Optional<Vectorf> PreviousToolTipPosition { get; private set; }
        public Optional<Vectorf> ToolTipPosition { get; private set; }
        public bool IsInCollision { get; private set; }
    }

    /// <summary>
    /// Construction, initialisation and stepping of a simulation. The derived simulation does the
    /// work of each step; this part keeps the position, the stocks, the bookmarks and the
    /// collision report, under the simulation lock.
    /// </summary>
    public abstract partial class Simulation
    {
        protected unsafe Simulation(SimulationType simType, DataProvider simulationData,
            IOperationList<IOperation<IMove>, IMove> operations, ISimStreamParameterAdapter simulationParameters,
            IExpensiveComputationHandler expensiveComputationHandler)
        {
            if (operations == null)
            {
                throw new ArgumentNullException("operations");
            }
            m_simType = simType;
            m_simulationData = simulationData;
            m_operations = operations;
            m_simulationParameters = simulationParameters;
            m_expComputationHandler = expensiveComputationHandler;
            m_simulationLock = m1.misc.critical_section_.create();
            m_instanceLock = m1.misc.critical_section_.create();
            m_stocks = new Dictionary<int, Stock>();
            m_bookmarks = new Dictionary<SimulationPosition, Bookmark>();
            m_capturedFrameRanges = new ConcurrentStack<Range<int>>();
            m_collisionReport = new CollisionSummary(this);
        }

        /// <summary>
        /// Highest position simulated so far.
        /// </summary>
        public SimulationPosition MaxSimulatedPosition
        {
            get { return m_maxSimulatedPosition; }
        }

        /// <summary>
        /// Builds the stocks and puts the simulation before its first move.
        /// </summary>
        public virtual void Initialize()
        {
            Locked(() =>
            {
                ClearStocks();
                foreach (Stock stock in InternalInitializeSimulation() ?? new List<Stock>())
                {
                    m_stocks[stock.Id] = stock;
                }
                m_collisionReport.Reset();
                CurrentPosition = null;
                m_maxSimulatedPosition = null;
            });
            raise_Initialized(this, EventArgs.Empty);
        }

        /// <summary>
        /// Simulates up to the end of the next move. Returns None when no move follows within
        /// the timeout.
        /// </summary>
        public virtual Optional<SimulationStepResult> Step(int millisecondsTimeout)
        {
            SimulationPosition current = CurrentPosition;
            SimulationPosition next;
            if (current == null)
            {
                if (m_operations.NumMoves == 0)
                {
                    return Optional.None<SimulationStepResult>();
                }
                next = SimulationPosition.FromIndex(m_operations, 0);
            }
            else
            {
                Optional<SimulationPosition> n = current.Next(millisecondsTimeout);
                if (!n.HasValue)
                {
                    return Optional.None<SimulationStepResult>();
                }
                next = n.Value;
            }
            return Optional.Some(StepTo(next));
        }

        /// <summary>
        /// Simulates from the current position to <paramref name="next"/>.
        /// </summary>
        public virtual SimulationStepResult StepTo(SimulationPosition next)
        {
            SimulationStepResult result = null;
            Locked(() =>
            {
                m_wasCollisionReported = false;
                Optional<Vectorf> previousTip, tip;
                InternalNextStep(CurrentPosition, next, out previousTip, out tip);
                CurrentPosition = next;
                if (m_maxSimulatedPosition == null || next.CompareTo(m_maxSimulatedPosition) > 0)
                {
                    m_maxSimulatedPosition = next;
                }
                IOperation<IMove> operation = m_operations[next.OperationIndex];
                result = new SimulationStepResult(next, operation, operation[next.MoveIndex], previousTip, tip, m_wasCollisionReported);
            });
            raise_RedrawRequired(this, EventArgs.Empty);
            return result;
        }

        /// <summary>
        /// Moves the simulation to <paramref name="position"/> without simulating the moves between.
        /// </summary>
        public virtual void JumpTo(SimulationPosition position)
        {
            Locked(() =>
            {
                InternalJumpTo(CurrentPosition, position);
                CurrentPosition = position;
            });
            raise_RedrawRequired(this, EventArgs.Empty);
        }

        /// <summary>
        /// Puts the simulation back before its first move and clears the collision report.
        /// </summary>
        public virtual void Reset()
        {
            Locked(() =>
            {
                InternalResetSimulation();
                m_collisionReport.Reset();
                CurrentPosition = null;
                m_maxSimulatedPosition = null;
            });
            raise_RedrawRequired(this, EventArgs.Empty);
        }

        public void AddBookmark(SimulationPosition position, Bookmark bookmark)
        {
            lock (m_bookmarks)
            {
                m_bookmarks[position] = bookmark;
            }
        }

        public void ClearBookmarks()
        {
            lock (m_bookmarks)
            {
                m_bookmarks.Clear();
            }
        }

        public void ClearStocks()
        {
            lock (m_stocks)
            {
                m_stocks.Clear();
            }
        }

        /// <summary>
        /// Reports a collision found while simulating move <paramref name="moveId"/>.
        /// </summary>
        protected void ReportCollision(int moveId, MachinePart first, MachinePart second)
        {
            m_wasCollisionReported = true;
            raise_Collision(this, new CollisionEventArgs(moveId, new Pair<MachinePart, MachinePart>(first, second)));
        }

        private unsafe void Locked(Action action)
        {
            misc.mwCriticalSection* section = GetCriticalSection();
            m1.misc.critical_section_.enter(section);
            try
            {
                action();
            }
            finally
            {
                m1.misc.critical_section_.leave(section);
            }
        }
    }

    /// <summary>
    /// The kind of machine part that takes part in collision checking.
    /// </summary>
    public enum MachinePart
    {
        Tool,
        Holder,
        Arbor,
        Shaft,
        Flute,
        Stock,
        Fixture,
        Machine
    }

    /// <summary>
    /// Recording of the collisions a simulation reports: each reported pair is added to the move
    /// it was found in, and runs of moves with the same pairs form one interval.
    /// </summary>
    public partial class CollisionSummary
    {
        private void Simulation_Collision(object sender, CollisionEventArgs e)
        {
            lock (this)
            {
                List<Pair<MachinePart, MachinePart>> existing;
                var pairs = rangeDictionary.TryGetValue(e.MoveId, out existing)
                    ? new List<Pair<MachinePart, MachinePart>>(existing)
                    : new List<Pair<MachinePart, MachinePart>>();
                if (!pairs.Contains(e.CollisionPair))
                {
                    pairs.Add(e.CollisionPair);
                }
                rangeDictionary.Set(e.MoveId, pairs);
                if (e.MoveId > highestPosition)
                {
                    highestPosition = e.MoveId;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Number of collision intervals.
        /// </summary>
        public int Count
        {
            get
            {
                lock (this)
                {
                    return rangeDictionary.Count;
                }
            }
        }

        /// <summary>
        /// One line per interval: the moves and the parts that collided.
        /// </summary>
        public string Report
        {
            get
            {
                lock (this)
                {
                    if (report == null)
                    {
                        var sb = new System.Text.StringBuilder();
                        foreach (RangeElement<List<Pair<MachinePart, MachinePart>>> r in rangeDictionary)
                        {
                            sb.Append(r.StartPosition == r.EndPosition ? "Move " + r.StartPosition : "Moves " + r.StartPosition + "-" + r.EndPosition);
                            sb.Append(": ");
                            sb.AppendLine(string.Join(", ", r.Type.ConvertAll(p => p.First + " / " + p.Second)));
                        }
                        report = sb.ToString();
                    }
                    return report;
                }
            }
        }

        public override string ToString()
        {
            return Report;
        }
    }
}
