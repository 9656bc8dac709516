/*
 * Holds two values and compares them by value, so pairs can serve as keys in hash collections.
 */
using System;
using System.Collections.Generic;

namespace MeldeRix
{
    /// <summary>
    /// Two values compared by value.
    /// </summary>
    [Serializable]
    public class Pair<T1, T2>
    {
        public Pair(T1 first, T2 second)
        {
            First = first;
            Second = second;
        }

        public T1 First { get; set; }
        public T2 Second { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as Pair<T1, T2>;
            // Compares each element with the default comparer, so two null elements count as
            // equal.
            return other != null
                && EqualityComparer<T1>.Default.Equals(First, other.First)
                && EqualityComparer<T2>.Default.Equals(Second, other.Second);
        }

        public override int GetHashCode()
        {
            int h1 = First == null ? 0 : First.GetHashCode();
            int h2 = Second == null ? 0 : Second.GetHashCode();
            // A null element hashes to 0; for example, ints (1, 2) give 1·31 + 2 = 33. Since the
            // hash comes from the settable First and Second, they must not change while the pair
            // is a key in a hash collection.
            return h1 * 31 + h2;
        }

        public override string ToString()
        {
            return "(" + First + ", " + Second + ")";
        }
    }
}
