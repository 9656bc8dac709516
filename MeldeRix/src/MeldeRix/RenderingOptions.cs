using System;

namespace MeldeRix
{
    /// <summary>
    /// This is a per-render option bag: unlike UbvsIniParams, every member is instance state.
    /// </summary>
    public class RenderingOptions
    {
        // 3D-Picking request
        private Boolean _isPicking;
        public bool IsPicking
        {
            get { return _isPicking; }
            set { _isPicking = value; }
        }

        // Identify renderer object at picking point
        private Boolean _identifyObject;
        public bool IdentifyObject
        {
            get { return _identifyObject; }
            set { _identifyObject = value; }
        }

        // Just one color for all tp-lines
        private Boolean _drawToolpathLinesOnly;
        public bool DrawToolpathLinesOnly
        {
            get { return _drawToolpathLinesOnly; }
            set { _drawToolpathLinesOnly = value; }
        }

        // Identify toolpath position at picking point
        private Boolean _identifyToolpathPosition;
        public bool IdentifyToolpathPosition
        {
            get { return _identifyToolpathPosition; }
            set { _identifyToolpathPosition = value; }
        }

        // Index of toolpathLine to be identified
        private Int32? _toolpathLine;
        public Int32? ToolpathLine
        {
            get { return _toolpathLine; }
            set { _toolpathLine = value; }
        }
    }
}
