namespace Editor.Options
{
    /// <summary>
    /// The font style of a highlighting style.
    /// </summary>
    public enum FontStyle
    {
        Regular,
        Bold,
        Italic,
        BoldAndItalic,
    }
}
