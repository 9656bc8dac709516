/*
 * Backs an encoding dialog with a prompt, the encodings to choose from, the chosen encoding and a
 * help command. Only SelectedEncoding raises a change notification. Prompt, HelpTopicId and
 * AvailableEncodings are plain properties, so changing them after binding goes unannounced.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Commands;
using DorririaExtensions.Infrastructure.PropertyGrid.TypeConverters;
using DorririaExtensions.Infrastructure.Services.Help;

namespace Editor.ViewModels.Encoding
{
    /// <summary>
    /// The encoding selection dialog: a prompt, the encodings to choose from, the chosen one and
    /// help.
    /// </summary>
    public class EncodingSelectorViewModel : NotifyPropertyChangedBase
    {
        private readonly IHelpBrowser helpBrowser;
        private System.Text.Encoding selectedEncoding;

        public EncodingSelectorViewModel(IHelpBrowser helpBrowser)
        {
            this.helpBrowser = helpBrowser;
            // The lambda reads HelpTopicId when the command runs, not when it is built, so a topic
            // set later is used. CanExecute is false without a help browser, and since the field
            // is readonly that never changes.
            this.HelpCommand = new DelegateCommand(() => this.helpBrowser.ShowTopic(this.HelpTopicId), () => this.helpBrowser != null);
        }

        public string Prompt { get; set; }

        public int HelpTopicId { get; set; }

        public IEnumerable<ValueDescriptor<System.Text.Encoding>> AvailableEncodings { get; set; }

        public System.Text.Encoding SelectedEncoding
        {
            get => this.selectedEncoding;
            set
            {
                // The static Equals handles null on either side and then uses the encoding's own
                // equality. Assigning an equal encoding instance raises no change.
                if (!Equals(this.selectedEncoding, value))
                {
                    this.selectedEncoding = value;
                    RaisePropertyChanged(nameof(SelectedEncoding));
                }
            }
        }

        public ICommand HelpCommand { get; }
    }
}
