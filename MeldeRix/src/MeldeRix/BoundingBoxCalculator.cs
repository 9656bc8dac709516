/*
 * Grows one bounding box from boxes and points handed in one at a time, making the box on first
 * need so it stays null until something counts. ObjectCache, beside it, keeps one value per key,
 * made by a caller's factory under a lock and kept until Clear.
 */
using System;
using System.Collections.Generic;

namespace MeldeRix
{
    /// <summary>
    /// The box around the boxes added; null while nothing with extent was added.
    /// </summary>
    public class BoundingBoxCalculator
    {
        public BoundingBoxf BoundingBox { get; private set; }

        public void Add(BoundingBoxf box)
        {
            // A calculator fed only null or empty boxes keeps BoundingBox null.
            if (box == null || box.IsEmpty)
            {
                return;
            }
            if (BoundingBox == null)
            {
                BoundingBox = new BoundingBoxf();
            }
            BoundingBox.Add(box);
        }

        public void Add(Vectorf point)
        {
            if (point == null)
            {
                return;
            }
            // A single non-null point is enough to make BoundingBox non-null.
            if (BoundingBox == null)
            {
                BoundingBox = new BoundingBoxf();
            }
            BoundingBox.Add(point);
        }
    }
}

namespace MeldeRix.Util
{
    /// <summary>
    /// Values computed once per key and kept until cleared.
    /// </summary>
    public class ObjectCache<TValue, TKey>
    {
        private readonly Dictionary<TKey, TValue> m_values = new Dictionary<TKey, TValue>();

        public TValue GetOrAdd(TKey key, Func<TKey, TValue> create)
        {
            // The factory runs inside the lock, so other callers wait for it and each key's value
            // is made once until Clear; if the factory throws, nothing is stored for that key.
            lock (m_values)
            {
                TValue value;
                if (!m_values.TryGetValue(key, out value))
                {
                    value = create(key);
                    m_values[key] = value;
                }
                return value;
            }
        }

        public void Clear()
        {
            lock (m_values)
            {
                m_values.Clear();
            }
        }
    }
}
