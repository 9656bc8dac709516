using System;
using System.Collections.Generic;
using MeldeRix.Util;

namespace MeldeRix
{
    /// <summary>
    /// The move list of an operation: moves are appended until the operation is completed, and
    /// each move's length and duration are computed once by the derived operation type.
    /// </summary>
    public abstract partial class Operation<MoveT>
    {
        protected Operation()
        {
            m_list = new List<MoveT>();
            m_duration = new List<double>();
            m_length = new List<double>();
        }

        public virtual int Count
        {
            get
            {
                lock (m_list)
                {
                    return m_list.Count;
                }
            }
        }

        public virtual MoveT this[int idx]
        {
            get
            {
                lock (m_list)
                {
                    return m_list[idx];
                }
            }
        }

        public virtual bool IsComplete
        {
            get { return m_isComplete; }
        }

        public virtual OperationInfo OperationInfo
        {
            get { return m_operationInfo; }
            set { m_operationInfo = value; }
        }

        public virtual Optional<ToolWithMetaData> Tool
        {
            get { return m_tool; }
            set { m_tool = value; }
        }

        public virtual Optional<ToolChangeInfo> ToolChange
        {
            get { return m_toolChangeInfo; }
            set { m_toolChangeInfo = value; }
        }

        /// <summary>
        /// Appends a move; its length and duration are taken right away and added to the totals.
        /// </summary>
        public void AddMove(MoveT move)
        {
            if (m_isComplete)
            {
                throw new InvalidOperationException("Operation was marked as complete.");
            }
            lock (m_list)
            {
                m_list.Add(move);
                int idx = m_list.Count - 1;
                double length = GetLengthInternal(idx);
                double duration = GetDurationInternal(idx);
                m_length.Add(length);
                m_duration.Add(duration);
                m_totalLength += length;
                m_totalDuration += duration;
            }
            raise_MoveAdded(this, EventArgs.Empty);
        }

        public void Complete()
        {
            m_isComplete = true;
            raise_MoveAdded(this, EventArgs.Empty);
        }

        public virtual double GetDuration(int moveIdx)
        {
            lock (m_list)
            {
                return m_duration[moveIdx];
            }
        }

        public virtual double GetLength(int moveIdx)
        {
            lock (m_list)
            {
                return m_length[moveIdx];
            }
        }

        /// <summary>
        /// Replaces the per-move lengths with ones computed elsewhere (a move length calculator).
        /// </summary>
        public void SetLength(List<double> lengths)
        {
            lock (m_list)
            {
                m_length = new List<double>(lengths);
            }
        }

        public virtual IEnumerator<MoveT> GetEnumerator()
        {
            return MutableListEnumerator.Create<MoveT>(this);
        }
    }
}
