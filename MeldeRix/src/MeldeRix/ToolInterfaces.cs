namespace MeldeRix
{
    /// <summary>
    /// A tool as the renderers see it.
    /// </summary>
    public interface ITool
    {
        ToolInfoBase ToolInfo { get; }
        int ToolId { get; }
        UBVSToolType Type { get; }
    }
}
