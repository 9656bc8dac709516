// Stand-in for the host program's extension SDK: module entry, service registry, change
// notification, commands and settings. Only the members the editor module calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace DorririaExtensions.Infrastructure
{
    /// <summary>A part that the host takes in by calling <see cref="Initialize"/>.</summary>
    public interface IExtensionModule
    {
        void Initialize(IExtensionHost host);
    }

    public interface IExtensionHost
    {
        T GetService<T>() where T : class;
        void RegisterService<T>(T service) where T : class;
    }

    /// <summary>The host's services by type; a service not registered is null.</summary>
    public class ExtensionHost : IExtensionHost
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public T GetService<T>() where T : class => services.TryGetValue(typeof(T), out var service) ? (T)service : null;

        public void RegisterService<T>(T service) where T : class => services[typeof(T)] = service;
    }

    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public static class DorririaSettings
    {
        public static string DefaultCommunicationsExecutable => "Communications.exe";
    }
}

namespace DorririaExtensions.Infrastructure.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => canExecute?.Invoke() ?? true;

        public void Execute(object parameter) => execute();

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}

namespace DorririaExtensions.Infrastructure.PropertyGrid.TypeConverters
{
    /// <summary>A value with the text shown for it.</summary>
    public class ValueDescriptor<T>
    {
        public ValueDescriptor(string displayName, T value)
        {
            DisplayName = displayName;
            Value = value;
        }

        public string DisplayName { get; }
        public T Value { get; }

        public override string ToString() => DisplayName;
    }
}
