namespace Editor.Options
{
    #region USING STATEMENTS


    #endregion

    /// <summary>
    /// Defines a set of editor options for a Default Text
    /// </summary>
    public class DefaultText
    {
    }
}
