namespace Editor.Options
{
    #region USING STATEMENTS


    #endregion

    /// <summary>
    /// This model provides the content of our general language tabs.
    /// </summary>
    public class DefaultTextTabsViewModel : TabsBaseViewModel
    {
    }
}
