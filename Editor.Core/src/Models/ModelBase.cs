using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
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
            RaisePropertyChanged(propertyName, true);
        }

        /// <summary>
        /// Sets the field and raises the change when the value differs; true when it did.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return SetProperty(ref field, value, true, propertyName);
        }

        /// <summary>
        /// As SetProperty, with markModified false for a change that leaves IsModified as it is.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, bool markModified, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName, markModified);
            return true;
        }

        private void RaisePropertyChanged(string propertyName, bool markModified)
        {
            if (markModified)
            {
                this.IsModified = true;
            }

            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
