/*
 * Wraps a value that may be absent, made through Some and None or directly. default(Optional<T>)
 * equals None, and T may be a reference type, so Some(null) still counts as present.
 */
using System;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    /// <summary>
    /// Factory methods for <see cref="Optional{T}"/>.
    /// </summary>
    public static class Optional
    {
        public static Optional<T> Some<T>(T value)
        {
            return new Optional<T>(value);
        }

        public static Optional<T> None<T>()
        {
            // Same as default(Optional<T>): HasValue is false.
            return new Optional<T>();
        }
    }

    /// <summary>
    /// A value that may be absent. Reading <see cref="Value"/> of an empty optional throws.
    /// </summary>
    [Serializable]
    public struct Optional<T> : IEquatable<Optional<T>>
    {
        private readonly bool m_hasValue;
        private readonly T m_value;

        public Optional(T value)
        {
            m_hasValue = true;
            m_value = value;
        }

        public bool HasValue
        {
            get { return m_hasValue; }
        }

        public T Value
        {
            get
            {
                if (!m_hasValue)
                {
                    throw new InvalidOperationException("Optional has no value.");
                }
                return m_value;
            }
        }

        public T GetValueOrDefault(T defaultValue = default(T))
        {
            return m_hasValue ? m_value : defaultValue;
        }

        public bool Equals(Optional<T> other)
        {
            if (m_hasValue != other.m_hasValue)
            {
                return false;
            }
            // EqualityComparer<T>.Default handles null values, so two Some(null) are equal.
            return !m_hasValue || EqualityComparer<T>.Default.Equals(m_value, other.m_value);
        }

        public override bool Equals(object obj)
        {
            return obj is Optional<T> && Equals((Optional<T>)obj);
        }

        public override int GetHashCode()
        {
            // None and Some(null) both hash to 0.
            return m_hasValue && m_value != null ? m_value.GetHashCode() : 0;
        }

        public override string ToString()
        {
            // Convert.ToString gives an empty string for null, so Some(null) prints empty rather
            // than "None".
            return m_hasValue ? Convert.ToString(m_value) : "None";
        }
    }
}
