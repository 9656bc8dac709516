/*
 * Holds the two file paths chosen for a comparison and the paths the user may pick them from. Each
 * path setter raises a change notification only when the new value differs.
 */
using System.Collections.ObjectModel;
using DorririaExtensions.Infrastructure;

namespace Editor.Services.FileCompare
{
    /// <summary>
    /// The two files to compare and the files offered for either.
    /// </summary>
    public class FileCompareConfiguration : NotifyPropertyChangedBase
    {
        private string firstFile;
        private string secondFile;

        public string FirstFile
        {
            get => this.firstFile;
            set
            {
                // String inequality compares by value. Assigning the same path again raises
                // nothing, while null and an empty string count as different.
                if (this.firstFile != value)
                {
                    this.firstFile = value;
                    RaisePropertyChanged(nameof(FirstFile));
                }
            }
        }

        public string SecondFile
        {
            get => this.secondFile;
            set
            {
                if (this.secondFile != value)
                {
                    this.secondFile = value;
                    RaisePropertyChanged(nameof(SecondFile));
                }
            }
        }

        /// <summary>
        /// Get-only, so the collection instance never changes. Callers add to it or clear it rather
        /// than replace it, and bindings keep watching the same list.
        /// </summary>
        public ObservableCollection<string> SelectableFiles { get; } = new ObservableCollection<string>();
    }
}
