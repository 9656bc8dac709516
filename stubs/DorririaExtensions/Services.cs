// Stand-in for the host program's extension SDK: options, documents, dialogs, help and file
// browsing services. Only the members the editor module calls.
using System;
using System.Collections.Generic;
using System.Windows;
using DorririaExtensions.Infrastructure.ViewModels.Document;

namespace DorririaExtensions.Infrastructure.Services.ApplicationOptions
{
    /// <summary>Keys an option property in the stored options.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OptionIdAttribute : Attribute
    {
        public OptionIdAttribute(string id) => Id = new Guid(id);

        public Guid Id { get; }
    }

    public interface IApplicationOptionsManager
    {
        T Find<T>() where T : class, new();
    }

    /// <summary>The host's options: one instance of each options model, made on first use.</summary>
    public class ApplicationOptionsManager : IApplicationOptionsManager
    {
        private readonly Dictionary<Type, object> options = new Dictionary<Type, object>();

        public T Find<T>() where T : class, new()
        {
            if (!options.TryGetValue(typeof(T), out var found))
            {
                options[typeof(T)] = found = new T();
            }
            return (T)found;
        }
    }

    /// <summary>The host's options dialog: its pages, each with its options model and view.</summary>
    public interface IApplicationOptionsPageRegistry
    {
        void Register(string path, Type modelType, Func<ApplicationOptionsViewModel> createViewModel, Type viewType);
    }

    public class ApplicationOptionsPageRegistry : IApplicationOptionsPageRegistry
    {
        public List<(string Path, Type ModelType, Func<ApplicationOptionsViewModel> CreateViewModel, Type ViewType)> Pages { get; } =
            new List<(string, Type, Func<ApplicationOptionsViewModel>, Type)>();

        public void Register(string path, Type modelType, Func<ApplicationOptionsViewModel> createViewModel, Type viewType) =>
            Pages.Add((path, modelType, createViewModel ?? throw new ArgumentNullException(nameof(createViewModel)), viewType));
    }

    /// <summary>Base of an options page; the host hands the page its options model.</summary>
    public class ApplicationOptionsViewModel : DorririaExtensions.Infrastructure.ViewModels.ViewModelBase
    {
        public ApplicationOptionsViewModel() { }

        protected ApplicationOptionsViewModel(object model) : base(model, null) { }
    }
}

namespace DorririaExtensions.Infrastructure.Services.DocumentManagement
{
    using DorririaExtensions.ImportExport;

    public interface IDocumentContent
    {
        object Content { get; }
        void ClearIsModified();
    }

    /// <summary>Content kept in a file: its format, the exporter that saves it and when it was saved.</summary>
    public interface IDocumentFileContent : IDocumentContent
    {
        IFileFormat FileFormat { get; set; }
        IFileExporter DefaultExporter { get; set; }
        DateTime LastSerialized { get; set; }
    }
}

namespace DorririaExtensions.Infrastructure.ViewModels.Document
{
    using DorririaExtensions.Infrastructure.Services.DocumentManagement;

    public interface IDocumentViewModel
    {
        IEnumerable<IDocumentContent> Contents { get; }
    }

    /// <summary>A document that can be opened again with another encoding.</summary>
    public interface ICanReloadWithEncoding
    {
        /// <summary>Made before the document closes; reopens it with the encoding given.</summary>
        Action<System.Text.Encoding> CreateReloadAction();
    }
}

namespace DorririaExtensions.Infrastructure.Services
{
    public interface IDocumentWorkspaceManager
    {
        IDocumentViewModel ActiveDocument { get; }
        IEnumerable<IDocumentViewModel> OpenDocuments { get; }

        /// <summary>Closes the document; false when the user keeps it open.</summary>
        bool Close(IDocumentViewModel document);

        /// <summary>Opens a document over the view model, in the view registered for its type.</summary>
        void Open(object documentViewModel);
    }

    public interface IMessageBoxService
    {
        MessageBoxResult Show(string message, string caption, MessageBoxButton button, MessageBoxImage image);
    }

    public interface IModalWindowRunner
    {
        /// <summary>Shows a window of the view type over the view model; true when accepted.</summary>
        bool Show<TView>(object viewModel);
    }
}

namespace DorririaExtensions.Infrastructure.Services.Environment
{
    // The module names this namespace but calls nothing in it.
    internal static class EnvironmentNamespace
    {
    }
}

namespace DorririaExtensions.Infrastructure.Services.Help
{
    public interface IHelpBrowser
    {
        void ShowTopic(int topicId);
    }
}

namespace DorririaExtensions.Infrastructure.Services.FileSystem
{
    public interface IFileSystemBrowser
    {
        /// <summary>Null when the user cancels.</summary>
        BrowseFileOpenResult BrowseFileOpen(BrowseFileOpenOptions options);
    }

    public class BrowseFileOpenOptions
    {
        public IList<FileFilter> Filters { get; } = new List<FileFilter>();
        public bool AllowMultiple { get; set; }
        public string InitialDirectory { get; set; }
    }

    public class BrowseFileOpenResult
    {
        public BrowseFileOpenResult(IList<string> files) => Files = files;

        public IList<string> Files { get; }
    }

    public class FileFilter
    {
        public FileFilter(string description, IEnumerable<string> extensions)
        {
            Description = description;
            Extensions = new List<string>(extensions);
        }

        public string Description { get; }
        public IList<string> Extensions { get; }
    }

    public static class FileFilters
    {
        public static FileFilter All { get; } = new FileFilter("All Files", new[] { "*" });
    }
}
