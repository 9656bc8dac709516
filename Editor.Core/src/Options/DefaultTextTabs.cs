namespace Editor.Options
{
    #region USING STATEMENTS

    using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

    #endregion

    /// <summary>
    /// This class defines all of our general tab options.
    /// </summary>
    public class DefaultTextTabs : TabsBase
    {
        /// <summary>
        /// A separate option id from the all-language tab size, so the two are stored
        /// independently.
        /// </summary>
        [OptionId("A46C4752-3C1F-4F3D-9D0F-94360D2B78B6")]
        public override sealed int TabSize { get => base.TabSize; set => base.TabSize = value; }
    }
}
