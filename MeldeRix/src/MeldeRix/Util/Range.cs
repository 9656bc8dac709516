using System;
using System.Collections;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    /// <summary>
    /// A closed range [Start, End].
    /// </summary>
    [Serializable]
    public class Range<T> where T : IComparable<T>
    {
        public Range(T start, T end)
        {
            Start = start;
            End = end;
        }

        public T Start { get; private set; }
        public T End { get; private set; }

        public bool Contains(T value)
        {
            return Start.CompareTo(value) <= 0 && value.CompareTo(End) <= 0;
        }

        /// <summary>
        /// A predicate that tells whether a range holds <paramref name="value"/>.
        /// </summary>
        public static Func<Range<T>, bool> GetContainsPredicate(T value)
        {
            return range => range != null && range.Contains(value);
        }

        public override string ToString()
        {
            return "[" + Start + ", " + End + "]";
        }
    }

    /// <summary>
    /// One run of consecutive positions that carry the same value.
    /// </summary>
    public class RangeElement<T>
    {
        public RangeElement(int startPosition, int endPosition, T type)
        {
            StartPosition = startPosition;
            EndPosition = endPosition;
            Type = type;
        }

        public int StartPosition { get; internal set; }
        public int EndPosition { get; internal set; }
        public T Type { get; internal set; }
    }

    /// <summary>
    /// Maps integer positions to values, kept as sorted runs. Setting a position splits the run it
    /// falls in, and neighbouring runs whose values are equal under the comparer are merged.
    /// </summary>
    public class RangeDictionary<T> : IEnumerable<RangeElement<T>>
    {
        private readonly List<RangeElement<T>> m_ranges = new List<RangeElement<T>>();
        private readonly IEqualityComparer<T> m_comparer;

        public RangeDictionary(IEqualityComparer<T> comparer)
        {
            m_comparer = comparer ?? EqualityComparer<T>.Default;
        }

        public int Count
        {
            get { return m_ranges.Count; }
        }

        public void Clear()
        {
            m_ranges.Clear();
        }

        /// <summary>
        /// Gets the value at <paramref name="position"/>; false when no run covers it.
        /// </summary>
        public bool TryGetValue(int position, out T value)
        {
            int idx = Find(position);
            if (idx >= 0)
            {
                value = m_ranges[idx].Type;
                return true;
            }
            value = default(T);
            return false;
        }

        /// <summary>
        /// Sets the value of one position.
        /// </summary>
        public void Set(int position, T value)
        {
            int idx = Find(position);
            if (idx >= 0)
            {
                RangeElement<T> r = m_ranges[idx];
                if (m_comparer.Equals(r.Type, value))
                {
                    return;
                }
                // Split the covering run into the part before, the position and the part after.
                m_ranges.RemoveAt(idx);
                int insertAt = idx;
                if (r.StartPosition < position)
                {
                    m_ranges.Insert(insertAt++, new RangeElement<T>(r.StartPosition, position - 1, r.Type));
                }
                m_ranges.Insert(insertAt, new RangeElement<T>(position, position, value));
                if (position < r.EndPosition)
                {
                    m_ranges.Insert(insertAt + 1, new RangeElement<T>(position + 1, r.EndPosition, r.Type));
                }
                MergeAround(insertAt);
                return;
            }
            int at = 0;
            while (at < m_ranges.Count && m_ranges[at].StartPosition < position)
            {
                at++;
            }
            m_ranges.Insert(at, new RangeElement<T>(position, position, value));
            MergeAround(at);
        }

        public IEnumerator<RangeElement<T>> GetEnumerator()
        {
            return m_ranges.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private int Find(int position)
        {
            int lo = 0, hi = m_ranges.Count - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                RangeElement<T> r = m_ranges[mid];
                if (position < r.StartPosition) hi = mid - 1;
                else if (position > r.EndPosition) lo = mid + 1;
                else return mid;
            }
            return -1;
        }

        private void MergeAround(int idx)
        {
            if (idx + 1 < m_ranges.Count && Adjacent(m_ranges[idx], m_ranges[idx + 1]))
            {
                m_ranges[idx].EndPosition = m_ranges[idx + 1].EndPosition;
                m_ranges.RemoveAt(idx + 1);
            }
            if (idx > 0 && Adjacent(m_ranges[idx - 1], m_ranges[idx]))
            {
                m_ranges[idx - 1].EndPosition = m_ranges[idx].EndPosition;
                m_ranges.RemoveAt(idx);
            }
        }

        private bool Adjacent(RangeElement<T> a, RangeElement<T> b)
        {
            return a.EndPosition + 1 == b.StartPosition && m_comparer.Equals(a.Type, b.Type);
        }
    }
}
