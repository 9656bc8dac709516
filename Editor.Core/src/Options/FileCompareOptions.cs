/*
 * Holds one file comparison setting as a plain string option tagged with a fixed identifier.
 */
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class FileCompareOptions
    {
        #region Properties
        [OptionId("C5B82B00-D339-4FC0-AA85-2DFEE594ACDF")]
        public string FileCompare { get; set; }
        #endregion Properties
    }
}
