// Stand-in for the host program's extension SDK: module entry, service registry, change
// notification, commands and settings. Only the members the editor module calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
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

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>Calls a handler when a named property of the source changes.</summary>
    public class PropertyObserver<TSource> where TSource : INotifyPropertyChanged
    {
        private readonly Dictionary<string, Action<TSource>> handlers = new Dictionary<string, Action<TSource>>();
        private readonly TSource source;

        public PropertyObserver(TSource source)
        {
            this.source = source;
            source.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName != null && handlers.TryGetValue(e.PropertyName, out var handler))
                {
                    handler(this.source);
                }
            };
        }

        public PropertyObserver<TSource> RegisterHandler(Expression<Func<TSource, object>> property, Action<TSource> handler)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            handlers[((MemberExpression)body).Member.Name] = handler;
            return this;
        }
    }

    public static class DorririaSettings
    {
        public static string DefaultCommunicationsExecutable => "Communications.exe";
    }
}

namespace DorririaExtensions.Infrastructure.ViewModels
{
    /// <summary>Base of the view models: a model object and change notification.</summary>
    public class ViewModelBase : NotifyPropertyChangedBase
    {
        private object modelObject;

        public ViewModelBase()
        {
        }

        public ViewModelBase(object modelObject, ViewModelBase parent)
        {
            this.modelObject = modelObject;
            Parent = parent;
        }

        public ViewModelBase Parent { get; }

        public object ModelObject
        {
            get => modelObject;
            set
            {
                if (!Equals(modelObject, value))
                {
                    modelObject = value;
                    OnModelObjectChanged();
                    RaisePropertyChanged(nameof(ModelObject));
                }
            }
        }

        protected virtual void OnModelObjectChanged()
        {
        }
    }
}

namespace DorririaExtensions.Infrastructure.Collections
{
    /// <summary>View models over a model collection, kept in step with it.</summary>
    public class ObservableWrapperCollection<TModel, TViewModel> : ReadOnlyObservableCollection<TViewModel>
    {
        public ObservableWrapperCollection(ObservableCollection<TModel> models, Func<TModel, TViewModel> createViewModel)
            : base(new ObservableCollection<TViewModel>(models.Select(createViewModel)))
        {
            models.CollectionChanged += (sender, e) =>
            {
                var items = (ObservableCollection<TViewModel>)Items;
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        for (int i = 0; i < e.NewItems.Count; i++)
                            items.Insert(e.NewStartingIndex + i, createViewModel((TModel)e.NewItems[i]));
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        for (int i = 0; i < e.OldItems.Count; i++)
                            items.RemoveAt(e.OldStartingIndex);
                        break;
                    default:
                        items.Clear();
                        foreach (var model in models)
                            items.Add(createViewModel(model));
                        break;
                }
            };
        }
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

    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => canExecute?.Invoke((T)parameter) ?? true;

        public void Execute(object parameter) => execute((T)parameter);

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
