using System.ComponentModel;
using System.Runtime.Serialization;

namespace Editor.Models
{
    /// <summary>
    /// Base of the editor's models: change notification, and IsModified set by every other change.
    /// </summary>
    [DataContract(Namespace = "urn://Dorriria/Extensions/NCConfigurations")]
    public abstract class ModelBase : INotifyPropertyChanged
    {
        private bool isModified;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsModified
        {
            get => this.isModified;
            set
            {
                if (this.isModified != value)
                {
                    this.isModified = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsModified)));
                }
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            this.IsModified = true;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
