/*
 * Collects operations in order and keeps running totals of move count, total duration and rapid
 * duration as moves arrive. Each added operation is given the number of moves before it, and a
 * tool color that it shares with any earlier operation using the same tool. Only the newest
 * operation is subscribed to MoveAdded. When that operation or the list grows, CatchUp resumes
 * from a saved cursor and adds only moves not yet counted. An operation can be added only after
 * the previous one is complete, and never after Complete has been called. CatchUp runs only under
 * a lock on the list itself.
 */
using MeldeRix.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeRix
{
    public class OperationList<OperationT, MoveT> : IOperationList<OperationT, MoveT>
        where OperationT : Operation<MoveT>
        where MoveT : Move
    {
        /// <summary>
        /// Sum of the per-move durations counted so far by CatchUp; RapidDuration holds the part
        /// that comes from moves flagged Rapid.
        /// </summary>
        public double Duration { get; set; }
        public double RapidDuration { get; set; }
        int m_numMoves;
        List<OperationT> m_list;
        /// <summary>
        /// Maps a tool id to a color index. Tools judged the same share one index, and a new tool
        /// gets one more than the current maximum.
        /// </summary>
        Dictionary<int, int> m_toolColorIndex;

        /// <summary>
        /// Cursor for CatchUp: the first operation, and the first move within it, not yet added to
        /// the totals. This lets each move be counted once even though CatchUp runs after every add
        /// and every MoveAdded.
        /// </summary>
        int m_catchupCurrentOpIdx;
        int m_catchupCurrentMoveIdx;
        bool m_isComplete;

        public OperationList()
        {
            m_numMoves = 0;
            m_list = new List<OperationT>(100);
            m_toolColorIndex = new Dictionary<int, int>();
            m_catchupCurrentOpIdx = 0;
            m_catchupCurrentMoveIdx = 0;
            m_isComplete = false;
        }

        public virtual int Count
        {
            get
            {
                lock (this)
                {
                    return m_list.Count;
                }
            }
        }

        public virtual OperationT this[int idx]
        {
            get
            {
                lock (this)
                {
                    return m_list[idx];
                }
            }
        }

        public virtual int NumMoves
        {
            get
            {
                lock (this)
                {
                    return m_numMoves;
                }
            }
        }

        public virtual bool IsComplete
        {
            get
            {
                return m_isComplete;
            }
        }

        public void AddOperation(OperationT operation)
        {
            lock (this)
            {
                // Both checks run before anything is changed, so a rejected add leaves the list,
                // colors and subscriptions as they were.
                if (IsComplete)
                {
                    throw new InvalidOperationException("OperationList was marked as complete.");
                }
                if (Count > 0)
                {
                    OperationT last = m_list.Last();
                    if (!last.IsComplete)
                    {
                        throw new InvalidOperationException("Must complete previous operation.");
                    }
                    // Only the newest operation stays subscribed to MoveAdded, and earlier ones
                    // must already be complete before the next is added.
                    last.MoveAdded -= Operation_MoveAdded;
                }

                Optional<ToolWithMetaData> tool = operation.Tool;
                if (tool.HasValue)
                {
                    // New colors start at 0 and after that take max + 1. With colors {0, 1, 3}
                    // present, a new tool gets 4, unless the loop below finds the same tool
                    // already in use.
                    int toolColor = m_toolColorIndex.Count > 0 ? m_toolColorIndex.Values.Max() + 1 : 0;
                    var t = tool.Value;
                    foreach (OperationT existingOp in m_list)
                    {
                        var existingTool = existingOp.Tool;
                        if (existingTool.HasValue)
                        {
                            var existingToolValue = existingTool.Value;
                            var t1 = t.ToolInfo;
                            var t2 = existingToolValue.ToolInfo;
                            var same = t1.IsTheSameTool(t2);
                            if (same)
                            {
                                // The first earlier operation whose tool is the same lends its
                                // color, so different tool ids describing one tool share a color.
                                toolColor = m_toolColorIndex[existingToolValue.ToolId];
                                break;

                            }
                        }
                    }
                    // Every operation that has a tool records its id here, and the lookup above on
                    // an earlier operation's id relies on that.
                    m_toolColorIndex[t.ToolId] = toolColor;
                }

                if (Count > 0)
                {
                    // Note: with this approach of adding a distance "th" over the
                    // total number of moves before the operation, the absolute
                    // positions of the moves in an operation can be determined
                    // using totalNumMovesBefore + move index in the operation as long
                    // as there were no moves appended to the operation afterwards.
                    OperationT lastOp = m_list[Count - 1];
                    // Example: a previous operation with NumMovesBefore 10 and 5 moves gives this
                    // one 15.
                    operation.NumMovesBefore = lastOp.NumMovesBefore + lastOp.Count;
                }

                // The operation is subscribed so that moves appended later are counted, and the
                // CatchUp call then counts the moves it already holds.
                operation.MoveAdded += Operation_MoveAdded;
                m_list.Add(operation);
                CatchUp();
            }
        }

        public void Complete()
        {
            lock (this)
            {
                m_isComplete = true;
            }
        }

        public virtual IEnumerator<OperationT> GetEnumerator()
        {
            // Passes the list itself, not m_list, to MutableListEnumerator.
            return MutableListEnumerator.Create<OperationT>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public virtual IReadOnlyDictionary<int, int> ToolColorIndex => m_toolColorIndex;

        /// <summary>
        /// Resumes at the saved cursor and adds each uncounted move to NumMoves and Duration, and
        /// also to RapidDuration if the move is flagged Rapid. It stops at the first operation that
        /// is not complete.
        /// </summary>
        void CatchUp()
        {
            int i = m_catchupCurrentOpIdx;
            int j = m_catchupCurrentMoveIdx;
            while (i < Count)
            {
                OperationT op = this[i];
                // Example: the cursor is at (1, 3) and operation 1 now has 5 moves. Moves 3 and 4
                // are counted, and the cursor becomes (2, 0) if operation 1 is complete, or stays
                // at (1, 5) if not.
                while (j < op.Count)
                {
                    ++m_numMoves;
                    var move = (Move)op[j];
                    var dur = op.GetDuration(j);
                    Duration += dur;
                    if ((move.Flags & MoveFlags.Rapid) != 0)
                    {
                        RapidDuration += dur;
                    }
                    ++j;
                }

                // An incomplete operation may still grow, so the cursor stays on it and the next
                // call resumes at move j.
                if (op.IsComplete)
                {
                    ++i;
                    j = 0;
                }
                else
                {
                    break;
                }
            }

            m_catchupCurrentOpIdx = i;
            m_catchupCurrentMoveIdx = j;
        }

        /// <summary>
        /// Handler for the subscribed operation's MoveAdded. It takes the same lock as
        /// AddOperation, so updates to the cursor and totals never interleave.
        /// </summary>
        void Operation_MoveAdded(object o, EventArgs args)
        {
            lock (this)
            {
                CatchUp();
            }
        }
    }
}
