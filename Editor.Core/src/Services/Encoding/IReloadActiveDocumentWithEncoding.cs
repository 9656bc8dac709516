namespace Editor.Services.Encoding
{
    /// <summary>
    /// Reloads the active document after the user picks an encoding.
    /// </summary>
    public interface IReloadActiveDocumentWithEncoding
    {
        /// <summary>
        /// Determines if the active document can be reloaded.
        /// </summary>
        /// <returns><see langword="true" /> if the active document can be reloaded;
        /// otherwise <see langword="false" />.</returns>
        bool CanReloadActiveDocument();

        /// <summary>
        /// Reloads the active document with the selected encoding.
        /// </summary>
        void ReloadActiveDocument();
    }
}
