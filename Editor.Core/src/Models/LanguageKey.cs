namespace Editor.Models
{
    /// <summary>
    /// The syntax languages of the editor. A member's name is also the name of its embedded
    /// language definition.
    /// </summary>
    public enum LanguageKey
    {
        None,
        Text,
        HighlightedText,
        NC,
        MP,
        Mill,
        MPNET,
        DorririaPost,
        DorririaVBScript,
        VBScript,
        Vb,
        Ini,
        PostText,
    }
}
