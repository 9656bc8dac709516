namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
    /// <summary>
    /// Handles a mouse event on a sync-point connection line.
    /// </summary>
    internal delegate void SyncPointMouseEventHandler(object sender, SyncPointConnectionLineAdornmentEventArgs e);
}
