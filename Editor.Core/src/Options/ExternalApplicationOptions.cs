/*
 * Holds one external application path as a plain option tagged with a fixed identifier, without
 * change notification.
 */
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class ExternalApplicationOptions
    {
        #region Properties

        [OptionId("EAE4149A-49F0-4D59-A4CC-6E79FF8C9BEF")]
        public string ExternalApplication { get; set; }

        #endregion Properties
    }
}
