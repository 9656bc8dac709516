/*
 * Keeps per-operation totals for duration, startup time and length, plus a stored move count and a
 * MoveAdded event. The per-move length and duration come from concrete operations through two
 * abstract hooks. Non-generic enumeration forwards to the generic enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MeldeRix.Util;

namespace MeldeRix
{
    public abstract partial class Operation<MoveT> : IOperation<MoveT> where MoveT : Move
    {
        public virtual double TotalDuration
        {
            get { return m_totalDuration; }
            set { m_totalDuration = value; }
        }

        public virtual double StartupDuration
        {
            get { return m_startupDuration; }
            set { m_startupDuration = value; }
        }

        public virtual double TotalLength
        {
            get { return m_totalLength; }
            set { m_totalLength = value; }
        }

        public virtual int NumMovesBefore
        {
            get
            {
                return m_numMovesBefore;
            }
            set
            {
                m_numMovesBefore = value;
            }
        }

        /// <summary>
        /// The Synchronized accessors lock the instance while delegates are combined or removed, so
        /// handlers added or removed at the same time from several threads are not lost.
        /// </summary>
        public event EventHandler MoveAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_moveAdded = (EventHandler)Delegate.Combine(m_moveAdded, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_moveAdded = (EventHandler)Delegate.Remove(m_moveAdded, value);
            }
        }

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed on another thread between
        /// the null check and the call can't cause a null dereference.
        /// </summary>
        protected void raise_MoveAdded(object sender, EventArgs e)
        {
            EventHandler handler = m_moveAdded;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Each concrete operation gives the length and duration of the move at the given index
        /// through these two hooks.
        /// </summary>
        protected abstract double GetLengthInternal(int moveIdx);
        protected abstract double GetDurationInternal(int moveIdx);

        /// <summary>
        /// Forwards to the generic GetEnumerator, so both kinds of enumeration yield the same
        /// sequence.
        /// </summary>
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        double m_totalDuration;
        double m_startupDuration;
        double m_totalLength;
        int m_numMovesBefore;

        System.EventHandler m_moveAdded;

        List<MoveT> m_list;
        List<double> m_duration;
        List<double> m_length;
        OperationInfo m_operationInfo;

        Optional<ToolWithMetaData> m_tool;
        Optional<ToolChangeInfo> m_toolChangeInfo;
        bool m_isComplete;
    }

}
