using System;
using System.Drawing;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MeldeRix
{
    /// <summary>
    /// As a struct, default(DrawingColorWrapper) wraps Color.Empty.
    /// </summary>
    [Serializable]
    public struct DrawingColorWrapper : IXmlSerializable
    {
        private Color color;

        public DrawingColorWrapper(Color color)
        {
            this.color = color;
        }

        public static implicit operator DrawingColorWrapper(Color color)
        {
            DrawingColorWrapper rc;
            rc.color = color;
            return rc;
        }


        public static implicit operator Color(DrawingColorWrapper color)
        {
            return color.color;
        }


        public void ReadXml(XmlReader reader)
        {
            // The reader must be on the element's start tag. ReadString consumes the text, and
            // ReadEndElement then consumes the closing tag so the serializer can continue with the
            // next sibling.
            string hexColor = reader.ReadString();
            reader.ReadEndElement();
            // This accepts names as well as "#RRGGBB", so both forms written by WriteXml read
            // back. An unparseable string throws here, leaving the previous color unchanged.
            Color c = ColorTranslator.FromHtml(hexColor);
            this.color = c;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void WriteXml(XmlWriter writer)
        {
            // ToHtml drops alpha. For example, FromArgb(128, 255, 0, 0) is written as "#FF0000"
            // and reads back fully opaque. Known colors are written by name, for example "Red".
            string hexColor = ColorTranslator.ToHtml(this.color);
            // Only the text is written. The surrounding element comes from the serializer, which
            // is why ReadXml must consume its end tag.
            writer.WriteString(hexColor);
        }

        public override string ToString()
        {
            // This gives System.Drawing's form, for example "Color [Red]" or "Color [A=255, R=1,
            // G=2, B=3]", not the HTML form.
            return this.color.ToString();
        }

        /// <summary>
        /// Creates a Color structure from the specified predefined color.
        /// </summary>
        /// <param name="name">The name of the predefined color.</param>
        /// <returns>DrawingColorWrapper that defines the Color with the specified predefined color.</returns>
        public static DrawingColorWrapper FromName(string name)
        {
            DrawingColorWrapper rc;
            // An unknown name does not throw: it yields a color whose ARGB is 0 and that is not a
            // known color.
            rc.color = Color.FromName(name);
            return rc;
        }

        /// <summary>
        /// Creates a Color structure from the four ARGB component (alpha, red, green, and blue) values.
        /// </summary>
        /// <param name="alpha">The alpha component.  Valid values are 0 through 255.</param>
        /// <param name="red">The red component.  Valid values are 0 through 255.</param>
        /// <param name="green">The green component.  Valid values are 0 through 255.</param>
        /// <param name="blue">The blue component.  Valid values are 0 through 255.</param>
        /// <returns>DrawingColorWrapper that defines the Color</returns>
        public static DrawingColorWrapper FromArgb(int alpha, int red, int green, int blue)
        {
            DrawingColorWrapper rc;
            // Any component outside 0..255 throws ArgumentException.
            rc.color = Color.FromArgb(alpha, red, green, blue);
            return rc;

        }

        /// <summary>
        /// Converts an HTML color representation to its Drawing.Color equivalent.
        /// </summary>
        /// <param name="string">Hex string</param>
        /// <returns>DrawingColorWrapper with converted information</returns>
        public static DrawingColorWrapper FromHtml(String @string)
        {
            DrawingColorWrapper rc;
            rc.color = ColorTranslator.FromHtml(@string);
            return rc;
        }

        /// <summary>
        /// Wraps the given Drawing.Color.
        /// </summary>
        /// <param name="color">Color to wrap</param>
        /// <returns>DrawingColorWrapper holding the given color</returns>
        public static DrawingColorWrapper FromColor(Color color)
        {
            DrawingColorWrapper rc;
            rc.color = color;
            return rc;
        }

        public String ToHtml()
        {
            // As in WriteXml, alpha is lost and known colors come back as names.
            return ColorTranslator.ToHtml(this.color);
        }

        public Color ToColor()
        {
            return this.color;
        }

        public byte A
        {
            get
            {
                return color.A;
            }
        }

        public byte R
        {
            get
            {
                return color.R;
            }
        }

        public byte G
        {
            get
            {
                return color.G;
            }
        }

        public byte B
        {
            get
            {
                return color.B;
            }
        }

        /// <summary>
        /// Returns the hash code of the wrapped color.
        /// </summary>
        public override int GetHashCode()
        {
            // Equals is not overridden, so equality falls back to the struct default comparing the
            // wrapped Color. Two wrappers with the same ARGB but different names, for example Red
            // and FromArgb(255, 255, 0, 0), are therefore not equal.
            return color.GetHashCode();
        }
    }
}
