namespace Editor.Options
{
    using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
    using System.ComponentModel;

    /// <summary>
    /// Implements a view model class for the Default Text page.
    /// </summary>
    public class DefaultTextViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Parameterless constructor starts from a fresh DefaultText, for callers that supply no
        /// options.
        /// </summary>
        public DefaultTextViewModel() : this(new DefaultText())
        {
        }

        public DefaultTextViewModel(DefaultText options) : base(options)
        {
        }
    }
}
