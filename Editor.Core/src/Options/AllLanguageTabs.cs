namespace Editor.Options
{
    #region USING STATEMENTS

    using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

    #endregion

    /// <summary>
    /// This options model performs all of our we document tabs - we just didn't know it at the time.
    /// </summary>
    public class AllLanguageTabs : TabsBase
    {
        /// <summary>
        /// The option id keys this tab size in stored options; sealed so subclasses cannot rebind
        /// it to another id.
        /// </summary>
        [OptionId("E9FEA402-D68E-4DB2-8ABF-B96DFB076430")]
        public override sealed int TabSize { get => base.TabSize; set => base.TabSize = value; }
    }
}
