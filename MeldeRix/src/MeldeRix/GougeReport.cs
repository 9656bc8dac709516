using System;
using System.Runtime.CompilerServices;

namespace MeldeRix
{
    /// <summary>
    /// Class to represent a single Gouge.
    /// </summary>
    public class GougeReport
    {
        #region members

        internal float gougeSize;
        internal Vectorf position;
        /// <summary>
        /// Block number is unsigned, matching the uint BlockNumber property.
        /// </summary>
        internal UInt32 blockNumber;
        internal string blockDesc;
        internal int toolNumber;
        internal int targetId;
        #endregion

        #region public attributes
        /// <summary>
        /// Gets the gouge size.
        /// </summary>
        /// <remarks>If material is gouged, it is represented as a positive number; 
        /// If material is removed in an unwanted area, it is represented as a negative number.</remarks>
        public float GougeSize { get { return gougeSize; } }
        /// <summary>
        /// Gets and sets the position (in the Machine coordinate system) of the gouge.
        /// </summary>
        public Vectorf Position
        {
            get { return position; }
            set { position = value; }
        }
        /// <summary>
        /// Gets the Block Number. This attribute is read-only.
        /// </summary>
        public uint BlockNumber
        {
            get { return blockNumber; }
        }
        /// <summary>
        /// Gets the block description. This attribute is read-only.
        /// </summary>
        public string BlockDescription
        {
            get { return blockDesc; }
        }
        /// <summary>
        /// Gets the tool number. This attribute is read-only.
        /// </summary>
        public int ToolNumber
        {
            get { return toolNumber; }
        }
        /// <summary>
        /// Gets the taget identifier. This attribute is read-only.
        /// </summary>
        public int TargetId
        {
            get { return targetId; }
        }
        #endregion

        public override string ToString()
        {
            // Six decimals per value; block description, tool number and target id are left out of
            // this string.
            return $"(GougeSize= {gougeSize:0.000000}; , Position ={position.X:0.000000}, {position.Y:0.000000}, {position.Z:0.000000};  Move# ={blockNumber}";
        }
    }
}
