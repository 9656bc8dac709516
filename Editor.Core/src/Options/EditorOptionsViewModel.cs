/*
 * Gives the editor's option pages a common base over ApplicationOptionsViewModel, passing both
 * constructors through unchanged.
 */
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class EditorOptionsViewModel : ApplicationOptionsViewModel
    {
        public EditorOptionsViewModel()
            : base()
        { }

        protected EditorOptionsViewModel(object model)
            : base(model)
        { }
    }
}
