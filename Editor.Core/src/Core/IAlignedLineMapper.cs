namespace Editor.Core
{
    /// <summary>
    /// Maps a line of one stream to its line in the aligned multi-stream view, where spacer lines
    /// have been added to line up the sync points.
    /// </summary>
    public interface IAlignedLineMapper
    {
        int LineToAlignedLine(int line);
    }
}
