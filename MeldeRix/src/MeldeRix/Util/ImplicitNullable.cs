/*
 * Holds an optional struct value that converts implicitly to and from T, so an unset field can be
 * told apart from one set to its default. Writing an unset value emits no content, and ReadXml
 * turns empty content back into unset. Plain values pass through Parse and Format as invariant
 * text, while values that serialize themselves get the reader or writer directly.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MeldeRix.Util
{
    /// <summary>
    /// A nullable value that converts implicitly from and to its value type, so settings fields can
    /// be assigned and read like plain values while still telling whether they were ever set. An
    /// unset value is left out of the XML it is written to.
    /// </summary>
    [Serializable]
    public struct ImplicitNullable<T> : IEquatable<ImplicitNullable<T>>, IXmlSerializable where T : struct
    {
        /// <summary>
        /// False in the default struct. Every path that leaves it false also keeps m_value at
        /// default(T), which GetValueOrDefault relies on.
        /// </summary>
        private bool m_hasValue;
        private T m_value;

        public ImplicitNullable(T value)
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
                    throw new InvalidOperationException("ImplicitNullable has no value.");
                }
                return m_value;
            }
        }

        public T GetValueOrDefault()
        {
            return m_value;
        }

        public static implicit operator ImplicitNullable<T>(T value)
        {
            return new ImplicitNullable<T>(value);
        }

        /// <summary>
        /// Goes through Value, so reading an unset field as T throws; the T? conversion reads it
        /// without throwing.
        /// </summary>
        public static implicit operator T(ImplicitNullable<T> value)
        {
            return value.Value;
        }

        public static implicit operator T?(ImplicitNullable<T> value)
        {
            return value.m_hasValue ? value.m_value : (T?)null;
        }

        public bool Equals(ImplicitNullable<T> other)
        {
            if (m_hasValue != other.m_hasValue)
            {
                return false;
            }
            // Two unset values are equal whatever m_value holds.
            return !m_hasValue || m_value.Equals(other.m_value);
        }

        public override bool Equals(object obj)
        {
            if (obj is ImplicitNullable<T>)
            {
                return Equals((ImplicitNullable<T>)obj);
            }
            // A set value also equals a boxed T of the same value, e.g. a set 5 equals (object)5.
            return m_hasValue && obj is T && m_value.Equals(obj);
        }

        public override int GetHashCode()
        {
            return m_hasValue ? m_value.GetHashCode() : 0;
        }

        public override string ToString()
        {
            return m_hasValue ? m_value.ToString() : string.Empty;
        }

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            if (typeof(IXmlSerializable).IsAssignableFrom(typeof(T)))
            {
                // Structured values (colours) read their own content.
                bool empty = reader.IsEmptyElement && !reader.HasAttributes;
                // Boxing first lets the interface call change this one boxed copy, which the unbox
                // below reads back. A cast of a T local would box and change a temporary copy
                // instead.
                object boxed = default(T);
                if (!empty)
                {
                    ((IXmlSerializable)boxed).ReadXml(reader);
                }
                else
                {
                    reader.Skip();
                }
                m_value = (T)boxed;
                m_hasValue = !empty;
                return;
            }
            // Read before ReadElementContentAsString, which moves the reader past the element.
            bool isEmpty = reader.IsEmptyElement;
            string text = reader.ReadElementContentAsString();
            // Both <X/> and <X></X> leave it unset; for an int, the text "12" gives 12.
            m_hasValue = !isEmpty && text.Length > 0;
            m_value = m_hasValue ? Parse(text) : default(T);
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (!m_hasValue)
            {
                return;
            }
            if (m_value is IXmlSerializable)
            {
                ((IXmlSerializable)m_value).WriteXml(writer);
                return;
            }
            writer.WriteString(Format(m_value));
        }

        private static T Parse(string text)
        {
            Type type = typeof(T);
            if (type.IsEnum)
            {
                return (T)Enum.Parse(type, text);
            }
            if (type == typeof(bool))
            {
                return (T)(object)XmlConvert.ToBoolean(text);
            }
            // Invariant culture, so "1.5" means one and a half on every machine, matching Format.
            return (T)Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string Format(T value)
        {
            // Writes lower-case "true" or "false", which XmlConvert.ToBoolean in Parse reads back.
            if (value is bool)
            {
                return XmlConvert.ToString((bool)(object)value);
            }
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
