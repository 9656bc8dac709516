namespace MeldeRix
{
    /// <summary>
    /// The ToolParameters class can be used to identify a specific tool within an XML file.
    /// </summary>
    /// <remarks>
    /// The <see cref="TheTool"/> attribute is the actual Tool. The <see cref="ToolId"/> is the number
    /// of that Tool with the XML configuration file.
    /// </remarks>
    public class ToolParameters
    {
        #region members

        internal ManagedTool tool;
        // Tool Id separates multiple tools with the same name blocknumber:toolname
        internal int toolId;
        #endregion

        /// <summary>
        /// Initializes a new instance of the ToolParameters class that is associated
        /// with a specific tool id.
        /// </summary>
        /// <param name="tool"> Tool to identify within the XML file.</param>
        /// <param name="toolId">The tool id used to map tools within an XML file.</param>
        public ToolParameters(ManagedTool tool, int toolId)
        {
            // The tool is stored by reference, so later changes to it show through TheTool.
            this.tool = tool;
            this.toolId = toolId;
        }

        #region public attributes
        /// <summary>
        /// Get the actual Tool.
        /// </summary>
        public ManagedTool TheTool
        {
            get { return tool; }
        }
        /// <summary>
        /// Get the number of that Tool with the XML configuration file.
        /// </summary>
        public int ToolId
        {
            get { return toolId; }
        }
        #endregion
    }

}
