/*
 * Describes workpiece colouring as a draw mode, an ordered list of end values with colours, and a
 * collision colour, all compared by value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace MeldeRix
{
    public partial class SimStreamColorScheme
    {
        WorkpieceDrawMode m_drawMode;
        List<Tuple<float, Color>> m_colorScheme;
        private Color m_collisionColor;

        public SimStreamColorScheme(WorkpieceDrawMode drawMode)
        {
            m_drawMode = drawMode;
            m_colorScheme = new List<Tuple<float, Color>>();
        }

        public WorkpieceDrawMode DrawMode { get { return m_drawMode; } }

        public List<Tuple<float, Color>> Colors { get { return m_colorScheme; } }

        /// <summary>
        /// Appends in call order, without sorting or checking for duplicates.
        /// </summary>
        public void Add(float endValue, Color color)
        {
            m_colorScheme.Add(Tuple.Create(endValue, color));
        }

        public void SetCollisionColor(Color color)
        {
            m_collisionColor = color;
        }

        public override bool Equals(object obj)
        {
            var rhs = obj as SimStreamColorScheme;
            if (rhs != null)
            {
                // Tuples compare item by item and SequenceEqual respects order, so the same bands
                // added in another order are unequal.
                return m_drawMode == rhs.m_drawMode &&
                    m_colorScheme.SequenceEqual(rhs.m_colorScheme) &&
                    m_collisionColor.Equals(rhs.m_collisionColor);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals even after Add or SetCollisionColor
            // change the compared state.
            return 1;
        }
    }
}
