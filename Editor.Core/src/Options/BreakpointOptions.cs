/*
 * Holds two breakpoint settings as bindable options. Saving is switched on by the constructor, and
 * asking before deleting all breakpoints starts off false. Each property is tagged with a fixed
 * option identifier and raises a change notification only when its value actually changes.
 */
using DorririaExtensions;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class BreakpointOptions : NotifyPropertyChangedBase
    {
        #region Properties
        private bool save;
        private bool askBeforeDeletingAllBreakpoints;

        public BreakpointOptions()
        {
            // This goes through the setter rather than the field, so a notification fires here
            // because the field starts false.
            this.Save = true;
        }

        [OptionId("946FB688-3FAF-418F-BD29-506770A1B4B4")]
        public bool Save
        {
            get { return this.save; }
            set
            {
                if (this.save != value)
                {
                    this.save = value;
                    this.RaisePropertyChanged(nameof(this.Save));
                }
            }
        }
        [OptionId("956A08BF-AED7-42FF-9A39-1A52013A7E2B")]
        public bool AskBeforeDeletingAllBreakpoints
        {
            get { return this.askBeforeDeletingAllBreakpoints; }
            set
            {
                if (this.askBeforeDeletingAllBreakpoints != value)
                {
                    this.askBeforeDeletingAllBreakpoints = value;
                    this.RaisePropertyChanged(nameof(this.AskBeforeDeletingAllBreakpoints));
                }
            }
        }

        #endregion Properties
    }
}
