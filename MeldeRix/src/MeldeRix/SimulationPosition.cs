using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>
    /// Represents a position in the operation list.
    /// </summary>
    public class SimulationPosition : IComparable<SimulationPosition>, IEquatable<SimulationPosition>
    {
        /// <summary>
        /// Immutable snapshot of a position. Every navigation method returns a new instance that
        /// shares this same operation list.
        /// </summary>
        private readonly IOperationList<IOperation<IMove>, IMove> m_operations;
        private readonly int m_operationIndex;
        private readonly int m_moveIndex;
        private readonly int m_index;
        private readonly float m_interpolationFactor;
        private readonly double m_elapsedTime;
        private readonly double m_elapsedLength;

        #region Properties

        /// <summary>
        /// Gets the index of the operation.
        /// </summary>
        /// <value>The index of the operation.</value>
        public int OperationIndex
        {
            get { return m_operationIndex; }
        }

        /// <summary>
        /// Gets the index of the move.
        /// </summary>
        /// <value>The index of the move.</value>
        public int MoveIndex
        {
            get { return m_moveIndex; }
        }

        /// <summary>
        /// Gets the index of the global move.
        /// </summary>
        /// <value>The index of the move.</value>
        public int Index
        {
            get { return m_index; }
        }

        /// <summary>
        /// Gets the interpolation factor between the move at <see cref="OperationIndex"/>:<see cref="MoveIndex"/>
        /// (exclusive) and the following move (inclusive).
        /// </summary>
        /// <remarks>If the interpolation factor is zero then <see cref="OperationIndex"/>:<see cref="MoveIndex"/> refers
        /// to the move that finished last. Typically this means that position is between operations, both starting at the
        /// first move of an operation. If the interpolation factor is one then <see cref="OperationIndex"/>:<see cref="MoveIndex"/>
        /// holds the active move.</remarks>
        /// <value>The interpolation factor.</value>
        public float InterpolationFactor
        {
            get { return m_interpolationFactor; }
        }

        /// <summary>
        /// Gets the elapsed time [s] until the start of the move.
        /// </summary>
        /// <value>The elapsed time.</value>
        public double ElapsedTime
        {
            get { return m_elapsedTime; }
        }

        /// <summary>
        /// Gets the elapsed length [mm] until the start of the move.
        /// </summary>
        /// <value>The elapsed length.</value>
        public double ElapsedLength
        {
            get { return m_elapsedLength; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The elapsed values are derived from other's values whenever both positions are in the
        /// same operation, so that moving within an operation does not walk the whole list again.
        /// </summary>
        private SimulationPosition(SimulationPosition other, int index, int operationIndex, int moveIndex, float factor)
        {
            m_operations = other.m_operations;
            m_operationIndex = operationIndex;
            m_moveIndex = moveIndex;
            m_index = index;
            m_interpolationFactor = factor;
            m_elapsedTime = CalculateElapsedTime(other);
            m_elapsedLength = CalculateElapsedLength(other);
        }

        /// <summary>
        /// Computes elapsed time and length from the start of the list, which costs time linear in
        /// the operation and move indices.
        /// </summary>
        private SimulationPosition(IOperationList<IOperation<IMove>, IMove> operations, int index, int operationIndex, int moveIndex, float factor)
        {
            m_operations = operations;
            m_operationIndex = operationIndex;
            m_moveIndex = moveIndex;
            m_index = index;
            m_interpolationFactor = factor;
            m_elapsedTime = CalculateElapsedTime();
            m_elapsedLength = CalculateElapsedLength();
        }

        /// <summary>
        /// Creates a simulation position from the move index.
        /// </summary>
        /// <param name="operations">The operation list.</param>
        /// <param name="index">The move index.</param>
        /// <returns>The simulation position.</returns>
        public static SimulationPosition FromIndex(IOperationList<IOperation<IMove>, IMove> operations, int index)
        {
            if (operations == null)
            {
                throw new ArgumentNullException("operations");
            }
            // Throws ArgumentOutOfRangeException when index lies outside [0, NumMoves).
            var result = GetOperationMoveIndices(operations, index);
            return new SimulationPosition(operations, index, result.Item1, result.Item2, 1.0f);
        }

        /// <summary>
        /// Creates a simulation position from the operation and move index.
        /// </summary>
        /// <param name="operations">The operation list.</param>
        /// <param name="opIndex">The operation index.</param>
        /// <param name="moveIndex">The move index.</param>
        /// <returns>The simulation position.</returns>
        public static SimulationPosition FromOperationMoveIndices(IOperationList<IOperation<IMove>, IMove> operations, int opIndex, int moveIndex)
        {
            if (operations == null)
            {
                throw new ArgumentNullException("operations");
            }
            // Throws ArgumentOutOfRangeException when the indices are too large. Negative indices
            // are not checked here.
            var index = GetIndex(operations, opIndex, moveIndex);
            return new SimulationPosition(operations, index, opIndex, moveIndex, 1.0f);
        }

        /// <summary>
        /// Creates a simulation position from the operation and move index.
        /// </summary>
        /// <param name="operations">The operation list.</param>
        /// <param name="opIndex">The operation index.</param>
        /// <param name="moveIndex">The move index.</param>
        /// <param name="factor">The interpolation factor (0.0 &lt; factor &lt;= 1.0).</param>
        /// <returns>The simulation position.</returns>
        public static SimulationPosition FromOperationMoveIndicesInterpolated(IOperationList<IOperation<IMove>, IMove> operations, int opIndex, int moveIndex, float factor)
        {
            if (operations == null)
            {
                throw new ArgumentNullException("operations");
            }
            var index = GetIndex(operations, opIndex, moveIndex);
            return new SimulationPosition(operations, index, opIndex, moveIndex, factor);
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Gets the simulation position at the end of the current move. The next move may
        /// not be available and asynchronous execution must complete before the time out.
        /// </summary>
        /// <param name="millisecondsTimeout">The maximum number of milliseconds to wait until more moves are available.</param>
        /// <returns>The position at the end of the current move or none if there are no more moves after the timeout.</returns>
        public Optional<SimulationPosition> Next(int millisecondsTimeout)
        {
            var opIndex = m_operationIndex;
            var moveIndex = m_moveIndex;
            var index = m_index;
            // With a positive timeout this can block, yielding the thread until more moves arrive,
            // the list completes, or the timeout runs out.
            if (HasMoreMoves(millisecondsTimeout))
            {
                index++;
                moveIndex++;
                if (opIndex < m_operations.Count)
                {
                    // Skips past the end of the current operation and over any empty operations.
                    // For example, with operation counts {2, 0, 3}, position 0:1 advances to 2:0.
                    while (moveIndex >= m_operations[opIndex].Count)
                    {
                        opIndex++;
                        moveIndex = 0;
                        if (opIndex >= m_operations.Count)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // Forces the out-of-range branch below so that None is returned.
                opIndex = int.MaxValue;
            }
            if (opIndex < m_operations.Count)
            {
                return Optional.Some(new SimulationPosition(this, index, opIndex, moveIndex, 1.0f));
            }
            else
            {
                return Optional.None<SimulationPosition>();
            }
        }

        /// <summary>
        /// Gets the simulation position at the end of the current move. The next move may
        /// not be available and asynchronous execution must complete before the time out.
        /// </summary>
        /// <returns>The position at the end of the current move or none.</returns>
        public Optional<SimulationPosition> Next()
        {
            return Next(0);
        }

        /// <summary>
        /// Gets the simulation position at the beginning of the current move.
        /// </summary>
        /// <returns>The position at the beginning of the current move or none.</returns>
        public Optional<SimulationPosition> Previous()
        {
            var opIndex = m_operationIndex;
            var index = m_index - 1;
            var moveIndex = m_moveIndex - 1;
            // Walks backwards over empty operations. For example, with counts {2, 0, 3}, position
            // 2:0 goes to 0:1.
            while (moveIndex < 0 && opIndex >= 0)
            {
                opIndex--;
                moveIndex = (opIndex >= 0 ? m_operations[opIndex].Count : 0) - 1;
            }
            if (opIndex >= 0)
            {
                return Optional.Some(new SimulationPosition(this, index, opIndex, moveIndex, 1.0f));
            }
            else
            {
                return Optional.None<SimulationPosition>();
            }
        }

        /// <summary>
        /// Gets the simulation position at the end of the current operation. The next operation may
        /// not be available <see cref="AsyncOperationList.IsComplete"/> and asynchronous execution
        /// must complete before the time out.
        /// </summary>
        /// <param name="millisecondsTimeout">The maximum number of milliseconds to wait until more operations are available.</param>
        /// <returns>The position at the end of the current operation or none if there are no more operations after the timeout.</returns>
        public Optional<SimulationPosition> NextOperation(int millisecondsTimeout)
        {
            int opIndex = m_operationIndex;
            if (HasMoreOperations(millisecondsTimeout))
            {
                ++opIndex;
                if (opIndex < m_operations.Count)
                {
                    // Empty operations are skipped because a position must refer to an existing
                    // move.
                    while (m_operations[opIndex].Count == 0)
                    {
                        ++opIndex;
                        if (opIndex >= m_operations.Count)
                        {
                            break;
                        }
                    }
                }
                if (opIndex < m_operations.Count)
                {
                    // The result lands on the first move of the next non-empty operation, even
                    // though the summary speaks of the end of the current one.
                    return Optional.Some(new SimulationPosition(this, GetIndex(m_operations, opIndex, 0), opIndex, 0, 1.0f));
                }
            }
            return Optional.None<SimulationPosition>();
        }

        /// <summary>
        /// Gets the simulation position at the end of the current operation. The next operation may
        /// not be available <see cref="AsyncOperationList.IsComplete"/> and asynchronous execution
        /// must complete before the time out.
        /// </summary>
        /// <returns>The position at the end of the current operation or none.</returns>
        public Optional<SimulationPosition> NextOperation()
        {
            return NextOperation(0);
        }

        /// <summary>
        /// Gets the simulation position at the beginning of the current operation.
        /// </summary>
        /// <returns>The position at the beginning of the current operation or none.</returns>
        public Optional<SimulationPosition> PreviousOperation()
        {
            int opIndex = m_operationIndex;
            // When already on the first move, this steps back to the previous non-empty operation.
            // Otherwise it returns to move 0 of the current operation.
            if (m_moveIndex == 0)
            {
                do
                {
                    --opIndex;
                    if (opIndex < 0)
                    {
                        break;
                    }
                }
                while (m_operations[opIndex].Count == 0);
            }
            if (opIndex >= 0)
            {
                return Optional.Some(new SimulationPosition(this, GetIndex(m_operations, opIndex, 0), opIndex, 0, 1.0f));
            }
            return Optional.None<SimulationPosition>();
        }

        /// <summary>
        /// Gets the simulation position at the given move index.
        /// </summary>
        /// <param name="index">The move index.</param>
        /// <returns>The position at the given move.</returns>
        public Optional<SimulationPosition> GoTo(int index)
        {
            var result = GetOperationMoveIndices(m_operations, index);
            return Optional.Some(new SimulationPosition(this, index, result.Item1, result.Item2, 1.0f));
        }

        /// <summary>
        /// Gets the simulation position at the interpolation factor.
        /// </summary>
        /// <param name="factor">The interpolation factor (0.0 &lt; factor &lt;= 1.0).</param>
        /// <returns>The position at the given interpolation factor.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="factor"/> lies outside the range ]0.0, 1.0].</exception>
        public SimulationPosition GoToInterpolationFactor(float factor)
        {
            // Written as a negated range test so that NaN also fails and ends up at the exception.
            if (!(factor <= 0.0 || factor > 1.0))
            {
                return new SimulationPosition(this, m_index, m_operationIndex, m_moveIndex, factor);
            }
            throw new ArgumentOutOfRangeException("factor", string.Format("{0} not in range ]0.0, 1.0].", factor));
        }

        #endregion

        #region Equality

        /// <inheritdoc/>
        public virtual bool Equals(SimulationPosition other)
        {
            return (CompareTo(other) == 0);
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            return Equals(obj as SimulationPosition);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Combines only the fields that CompareTo uses, which keeps equal positions hashing to
            // the same value.
            return m_index.GetHashCode() ^ m_interpolationFactor.GetHashCode() ^ 0x75BCD15;
        }

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Mirroring behaviour of interface")]
        public virtual int CompareTo(SimulationPosition other)
        {
            if (other == null)
            {
                return 1;
            }
            Debug.Assert(ReferenceEquals(m_operations, other.m_operations));
            // Orders by global index first, then by factor. Positions from different operation
            // lists cannot be compared meaningfully, and only debug builds assert this.
            return m_index != other.m_index ? m_index - other.m_index : System.Math.Sign(m_interpolationFactor - other.m_interpolationFactor);
        }

        #endregion

        #region Overrides

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Found in C# .Net 4.0")]
        public override String ToString()
        {
            // The factor is shown only when it is below 1, so complete moves print as, for
            // example, "5 (1:2)".
            return m_interpolationFactor != 1.0f ? 
                String.Format("{0}@{1:F2} ({2}:{3})", m_index, m_interpolationFactor, m_operationIndex, m_moveIndex) :
                String.Format("{0} ({1}:{2})", m_index, m_operationIndex, m_moveIndex);
        }

        #endregion

        #region Implementation

        private static int GetIndex(IOperationList<IOperation<IMove>, IMove> operations, int operationIndex, int moveIndex)
        {
            if (operationIndex >= operations.Count)
            {
                throw new ArgumentOutOfRangeException("operationIndex");
            }
            if (moveIndex >= operations[operationIndex].Count)
            {
                throw new ArgumentOutOfRangeException("moveIndex");
            }
            // Global index is the sum of move counts of earlier operations plus moveIndex. For
            // example, counts {2, 0, 3} at 2:1 give 2+0+1 = 3.
            int index = 0;
            for (int i = 0; i < operationIndex; i++)
            {
                index += operations[i].Count;
            }
            return index + moveIndex;
        }

        private static Tuple<int, int> GetOperationMoveIndices(IOperationList<IOperation<IMove>, IMove> operations, int index)
        {
            if (index >= 0 && index < operations.NumMoves)
            {
                int moveCount = 0;
                for (int i = 0; i < operations.Count; i++)
                {
                    int numMove = moveCount + operations[i].Count;
                    // Finds the first operation whose cumulative count exceeds index. Empty
                    // operations are skipped because their cumulative count stays the same.
                    if (numMove > index)
                    {
                        return Tuple.Create(i, index - moveCount);
                    }
                    moveCount = numMove;
                }
            }
            throw new ArgumentOutOfRangeException("index");
        }

        private double CalculateElapsedTime(SimulationPosition other)
        {
            double result;
            var otherOpIndex = other.m_operationIndex;
            var currentOpIndex = m_operationIndex;
            // Across operations, startup durations would also need accounting, so the value is
            // recomputed from the beginning instead.
            if (otherOpIndex == currentOpIndex)
            {
                result = other.m_elapsedTime;
                var otherMove = other.m_moveIndex;
                var currentMove = m_moveIndex;

                if (otherMove < currentMove)
                {
                    result = (1.0 - other.m_interpolationFactor) * m_operations[otherOpIndex].GetDuration(other.m_moveIndex) +
                             result;
                    for (int i = other.m_moveIndex + 1; i < m_moveIndex; i++)
                    {
                        result = m_operations[m_operationIndex].GetDuration(i) + result;
                    }
                    result = m_operations[m_operationIndex].GetDuration(m_moveIndex) * m_interpolationFactor + result;
                }
                else if (otherMove > currentMove)
                {
                    // Moving backward mirrors the forward case: subtract other's completed
                    // fraction, the full moves in between, and the unfinished part of this move.
                    result = result -
                             (m_operations[otherOpIndex].GetDuration(other.m_moveIndex) *
                              other.m_interpolationFactor);
                    for (int i = other.m_moveIndex - 1; i > m_moveIndex; i--)
                    {
                        result = result - (this.m_operations[this.m_operationIndex].GetDuration(i));
                    }
                    result = result - ((1.0 - this.m_interpolationFactor) * (this.m_operations[this.m_operationIndex].GetDuration(this.m_moveIndex)));
                }
                else
                {
                    // Same move: only the difference in factor counts, and it may be negative.
                    result = this.m_operations[currentOpIndex].GetDuration(this.m_moveIndex) * ((double)this.m_interpolationFactor - other.m_interpolationFactor) + result;
                }
            }
            else
            {
                result = CalculateElapsedTime();
            }
            return result;
        }

        private double CalculateElapsedTime()
        {
            double result = 0.0;
            for (int i = 0; i < m_operationIndex; i++)
            {
                result = m_operations[i].TotalDuration + result;
            }
            // Each operation's startup time is counted before its first move. Earlier operations
            // are taken as contributing TotalDuration in full.
            result = m_operations[m_operationIndex].StartupDuration + result;
            for (int i = 0; i < m_moveIndex; i++)
            {
                result = m_operations[m_operationIndex].GetDuration(i) + result;
            }
            return m_operations[m_operationIndex].GetDuration(m_moveIndex) * m_interpolationFactor + result;
        }

        /// <summary>
        /// Mirrors CalculateElapsedTime using move lengths. Unlike time, there is no startup term.
        /// </summary>
        private double CalculateElapsedLength(SimulationPosition other)
        {
            double result;
            var otherOpIndex = other.m_operationIndex;
            var currentOpIndex = m_operationIndex;
            if (otherOpIndex == currentOpIndex)
            {
                result = other.m_elapsedLength;
                var otherMove = other.m_moveIndex;
                var currentMove = m_moveIndex;

                if (otherMove < currentMove)
                {
                    result = (1.0 - other.m_interpolationFactor) * m_operations[otherOpIndex].GetLength(other.m_moveIndex) +
                             result;
                    for (int i = other.m_moveIndex + 1; i < m_moveIndex; i++)
                    {
                        result = m_operations[m_operationIndex].GetLength(i) + result;
                    }
                    result = m_operations[m_operationIndex].GetLength(m_moveIndex) * m_interpolationFactor + result;
                }
                else if (otherMove > currentMove)
                {
                    result = result -
                             (m_operations[otherOpIndex].GetLength(other.m_moveIndex) *
                              other.m_interpolationFactor);
                    for (int i = other.m_moveIndex - 1; i > m_moveIndex; i--)
                    {
                        result = result - (m_operations[m_operationIndex].GetLength(i));
                    }
                    result = result - ((1.0 - m_interpolationFactor) * (m_operations[m_operationIndex].GetLength(m_moveIndex)));
                }
                else
                {
                    result = m_operations[currentOpIndex].GetLength(m_moveIndex) * ((double)m_interpolationFactor - other.m_interpolationFactor) + result;
                }
            }
            else
            {
                result = CalculateElapsedLength();
            }
            return result;
        }

        private double CalculateElapsedLength()
        {
            double result = 0.0;
            for (int i = 0; i < m_operationIndex; i++)
            {
                result = m_operations[i].TotalLength + result;
            }
            for (int i = 0; i < m_moveIndex; i++)
            {
                result = m_operations[m_operationIndex].GetLength(i) + result;
            }
            return m_operations[m_operationIndex].GetLength(m_moveIndex) * m_interpolationFactor + result;
        }

        private bool HasMoreMoves(int millisecondsTimeout)
        {
            if (millisecondsTimeout > 0)
            {
                var start = DateTime.Now;
                var elapsed = 0.0;
                if (!m_operations.IsComplete)
                {
                    // Waits only while this position is on the last move known so far and the list
                    // may still grow. Thread.Yield keeps the spin from holding the CPU.
                    while (m_index == m_operations.NumMoves - 1 && elapsed <= millisecondsTimeout)
                    {
                        System.Threading.Thread.Yield();
                        elapsed = (DateTime.Now - start).TotalMilliseconds;
                        if (m_operations.IsComplete)
                        {
                            break;
                        }
                    }
                }
            }
            return m_index < m_operations.NumMoves - 1;
        }

        private bool HasMoreOperations(int millisecondsTimeout)
        {
            if (millisecondsTimeout > 0)
            {
                var start = DateTime.Now;
                var elapsed = 0.0;
                if (!m_operations.IsComplete)
                {
                    // Same wait as HasMoreMoves, but for operations. It keys on the last known
                    // operation rather than the last move.
                    while (m_operationIndex == m_operations.Count - 1 && elapsed <= millisecondsTimeout)
                    {
                        System.Threading.Thread.Yield();
                        elapsed = (DateTime.Now - start).TotalMilliseconds;
                        if (m_operations.IsComplete)
                        {
                            break;
                        }
                    }
                }
            }
            return m_operationIndex < m_operations.Count - 1;
        }

        #region Operator overloads

        /// <summary>
        /// Determines whether the simulation position instance A is smaller than the another B.
        /// </summary>
        /// <param name="a">The instance to compare.</param>
        /// <param name="b">The other instance to compare.</param>
        /// <returns>True if A is smaller than B, False otherwise.</returns>
        public static bool operator <(SimulationPosition a, SimulationPosition b)
        {
            // A null left operand throws NullReferenceException. A null right operand counts as
            // smaller than any position.
            return a.CompareTo(b) < 0;
        }

        /// <summary>
        /// Determines whether the simulation position instance A is smaller than or equal to another B.
        /// </summary>
        /// <param name="a">The instance to compare.</param>
        /// <param name="b">The other instance to compare.</param>
        /// <returns>True if A is smaller than or equal to B, False otherwise.</returns>
        public static bool operator <=(SimulationPosition a, SimulationPosition b)
        {
            return a.CompareTo(b) <= 0;
        }

        /// <summary>
        /// Determines whether the simulation position instance A is greater than another B.
        /// </summary>
        /// <param name="a">The instance to compare.</param>
        /// <param name="b">The other instance to compare.</param>
        /// <returns>True if A is greater than B, False otherwise.</returns>
        public static bool operator >(SimulationPosition a, SimulationPosition b)
        {
            return a.CompareTo(b) > 0;
        }

        /// <summary>
        /// Determines whether the simulation position instance A is greater than or equal to another B.
        /// </summary>
        /// <param name="a">The instance to compare.</param>
        /// <param name="b">The other instance to compare.</param>
        /// <returns>True if A is greater than or equal to B, False otherwise.</returns>
        public static bool operator >=(SimulationPosition a, SimulationPosition b)
        {
            return a.CompareTo(b) >= 0;
        }

        #endregion

        #endregion
    }
} // namespace MeldeRix
