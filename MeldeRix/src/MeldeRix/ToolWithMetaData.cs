using System;
using System.Collections.Generic;
using MeldeRix;
using MeldeRix.Util;

namespace MeldeRix
{
    public partial class ToolWithMetaData : ITool
    {
        private ManagedTool m_tool;
        private ManagedTool m_holderTool;
        private bool m_useWireLowerHolder;
        private float m_wireDiameter;
        private float m_toolDiameter;
        private int m_toolId;
        private UBVSToolType m_type;
        private ToolInfo m_toolInfo;
        private BoundingBoxf m_bbox;
        private string m_streamName;
        private float disabledDrillZOffset;
        private float blockDrillHolderZOffset;
        private bool m_isBlockDrill;
        private ManagedTool m_blockDrillHolder;
        private Dictionary<int, BlockDrillTool> m_blockDrillTools;

        public virtual int ToolId
        {
            get { return m_toolId; }
            set { m_toolId = value; }
        }

        public virtual UBVSToolType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public float WireDiameter
        {
            get { return m_wireDiameter; }
            set { m_wireDiameter = value; }
        }

        public float ToolDiameter
        {
            get { return m_toolDiameter; }
            set { m_toolDiameter = value; }
        }

        public bool UseWireLowerHolder
        {
            get { return m_useWireLowerHolder; }
            set { m_useWireLowerHolder = value; }
        }

        public string StreamName
        {
            get { return m_streamName; }
            set { m_streamName = value; }
        }

        public ToolInfo ToolInfo
        {
            get { return m_toolInfo; }
            set { m_toolInfo = value; }
        }

        public ManagedTool BlockDrillHolder
        {
            get { return m_blockDrillHolder; }
            set { m_blockDrillHolder = value; }
        }

        /// <summary>
        /// The offset added to the tool (in Z) to move it outside the session limits of the machine.
        /// </summary>
        public float DisabledDrillZOffset
        {
            get { return disabledDrillZOffset; }
            set { disabledDrillZOffset = value; }
        }

        /// <summary>
        /// The offset added to the drill holder (in Z) to
        /// move it within the session limits of the machine.
        /// </summary>
        public float BlockDrillHolderZOffset
        {
            get { return blockDrillHolderZOffset; }
            set { blockDrillHolderZOffset = value; }
        }

        /// <summary>
        /// Returns a read-only copy of the dictionary of block drill tools that
        /// are associated with this <see cref="ToolWithMetaData"/>. It's possible
        /// the tool may not have any drill tools associated with it.
        /// </summary>
        public ReadOnlyDictionary<int, BlockDrillTool> BlockDrillTools
        {
            // Wraps the live dictionary rather than copying it. It is null until the first
            // AddBlockDrillTool, so reading this before any drill has been added wraps an empty
            // dictionary.
            get { return new ReadOnlyDictionary<int, BlockDrillTool>(m_blockDrillTools ?? new Dictionary<int, BlockDrillTool>()); }
        }

        /// <summary>
        /// Adds a drill blockTool to this tool. It can later be retrieved by using the
        /// provided index.
        /// </summary>
        /// <param name="index">The index to retrieve the drill later in the
        /// <see cref="BlockDrillTools"/> dictionary.</param>
        /// <param name="drillTool">The block drillTool itself.</param>
        public void AddBlockDrillTool(int index, BlockDrillTool drillTool)
        {
            if(m_blockDrillTools == null)
            {
                m_blockDrillTools = new Dictionary<int, BlockDrillTool>();
            }
            m_blockDrillTools.Add(index, drillTool);
        }

        public ManagedTool aTool
        {
            get { return m_tool; }
            set { m_tool = value; }
        }

        public ManagedTool HolderTool
        {
            get { return m_holderTool; }
            set { m_holderTool = value; }
        }

        /// <summary>
        /// Throws NullReferenceException when ToolInfo has not been set.
        /// </summary>
        public InteropContour2dF ToolProfile
        {
            get { return m_toolInfo.ToolProfile; }
        }

        public InteropContour2dF HolderProfile
        {
            get { return m_toolInfo.HolderProfile; }
        }

        /// <summary>
        /// The box is computed once and cached. Later changes to the tool or its info are not
        /// reflected until m_bbox is cleared.
        /// </summary>
        public BoundingBoxf GetBoundingBox()
        {
            if(m_bbox == null)
            {
                m_bbox = ComputeBoundingBox();
            }
            return m_bbox;
        }

        /// <summary>
        /// Explicit implementation so ITool callers see the same info typed as ToolInfoBase.
        /// </summary>
        ToolInfoBase ITool.ToolInfo
        {
            get { return m_toolInfo; }
        }
    }
}
