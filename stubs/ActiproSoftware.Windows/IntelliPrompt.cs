// Stands in for the editor library's WPF side: IntelliPrompt completion sessions, items, filters, images and
// HTML content. Sessions hold their items and selection; no popup is shown.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ActiproSoftware.Text;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt
{
    /// <summary>
    /// Sessions only join the editor's session collection on Open and leave it on Close, while
    /// Commit lets Committing handlers cancel before the selected item's text replaces the word at
    /// the caret, and the session closes either way.
    /// </summary>
    public class IntelliPromptSessionType
    {
        public IntelliPromptSessionType(string key) => Key = key;
        public string Key { get; }
    }

    public static class IntelliPromptSessionTypes
    {
        public static readonly IntelliPromptSessionType Completion = new IntelliPromptSessionType("Completion");
    }

    public interface IIntelliPromptSession
    {
        IntelliPromptSessionType SessionType { get; }
        void Close();
    }

    public class IntelliPromptSessionCollection : Collection<IIntelliPromptSession>
    {
        public bool Contains(IntelliPromptSessionType type) => this.Any(s => s.SessionType == type);
    }

    /// <summary>The open sessions of an editor.</summary>
    public class IntelliPromptManager
    {
        public IntelliPromptSessionCollection Sessions { get; } = new IntelliPromptSessionCollection();

        public void CloseAllSessions()
        {
            foreach (var session in Sessions.ToList())
                session.Close();
        }
    }

    [Flags]
    public enum CompletionMatchOptions
    {
        None = 0,
        IsCaseInsensitive = 1,
    }

    public enum CompletionSelectionState
    {
        Partial,
        Exact,
    }

    public enum CompletionFilterDisplayMode
    {
        Text,
        Image,
    }

    public interface IImageSourceProvider
    {
        ImageSource GetImageSource();
    }

    public interface IContentProvider
    {
        object GetContent();
    }

    public interface ICompletionItem
    {
        string Text { get; }
        object Tag { get; set; }
    }

    public interface ICompletionFilter
    {
        string Key { get; }
        bool IsMatch(ICompletionSession session, ICompletionItem item);
    }

    public interface ICompletionSession : IIntelliPromptSession
    {
        IList<ICompletionItem> Items { get; }
        IList<ICompletionFilter> Filters { get; }
        event CancelEventHandler Committing;
        void Open(IEditorView view);
        void SortItems();
    }

    public class CompletionSelection
    {
        public CompletionSelection(ICompletionItem item, CompletionSelectionState state)
        {
            Item = item;
            State = state;
        }

        public ICompletionItem Item { get; }
        public CompletionSelectionState State { get; }
    }

    /// <summary>A language service that opens completion sessions.</summary>
    public interface ICompletionProvider
    {
        bool RequestSession(IEditorView view, bool canCommitWithoutPopup);
    }

    /// <summary>Gives the image of a common symbol kind: a blank 16x16 placeholder here.</summary>
    public class CommonImageSourceProvider : IImageSourceProvider
    {
        private static readonly ImageSource Blank = CreateBlank();

        /// <summary>
        /// The image kind is only stored: every instance gives the same frozen blank bitmap, unlike
        /// the library, where each common image kind has its own icon.
        /// </summary>
        public CommonImageSourceProvider(Implementation.CommonImage image) => Image = image;

        public Implementation.CommonImage Image { get; }

        public ImageSource GetImageSource() => Blank;

        private static ImageSource CreateBlank()
        {
            var source = BitmapSource.Create(16, 16, 96, 96, PixelFormats.Pbgra32, null, new byte[16 * 16 * 4], 16 * 4);
            source.Freeze();
            return source;
        }
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public enum CommonImage
    {
        Class,
        Column,
        FunctionInternalVB,
        OperatorBlue,
        Property,
        String,
        Variable,
    }

    public class DirectImageSourceProvider : IImageSourceProvider
    {
        private readonly ImageSource imageSource;

        public DirectImageSourceProvider(ImageSource imageSource) => this.imageSource = imageSource;

        public ImageSource GetImageSource() => imageSource;
    }

    /// <summary>Content given as an HTML snippet.</summary>
    public class HtmlContentProvider : IContentProvider
    {
        public HtmlContentProvider(string htmlSnippet) => HtmlSnippet = htmlSnippet;

        public string HtmlSnippet { get; }

        /// <summary>
        /// Gives back the raw snippet string, where the library turns the HTML markup into
        /// formatted display content.
        /// </summary>
        public object GetContent() => HtmlSnippet;

        /// <summary>Escapes text for use inside an HTML snippet.</summary>
        public static string Escape(string text) => WebUtility.HtmlEncode(text ?? string.Empty);
    }

    public class CompletionItem : ICompletionItem
    {
        public CompletionItem(string text, IImageSourceProvider imageSourceProvider) : this(text, imageSourceProvider, null)
        {
        }

        public CompletionItem(string text, IImageSourceProvider imageSourceProvider, IContentProvider descriptionProvider)
        {
            Text = text;
            ImageSourceProvider = imageSourceProvider;
            DescriptionProvider = descriptionProvider;
        }

        public string Text { get; }
        public IImageSourceProvider ImageSourceProvider { get; }
        public IContentProvider DescriptionProvider { get; }
        public object Tag { get; set; }
        public override string ToString() => Text;
    }

    /// <summary>A filter button of a session; an item passes when the predicate holds.</summary>
    public class CompletionFilter : ICompletionFilter
    {
        private readonly Func<ICompletionSession, ICompletionItem, bool> predicate;

        public CompletionFilter(string key, Func<ICompletionSession, ICompletionItem, bool> predicate)
        {
            Key = key;
            this.predicate = predicate ?? throw new ArgumentNullException(nameof(predicate));
        }

        public string Key { get; }
        public CompletionFilterDisplayMode DisplayMode { get; set; }
        public string GroupName { get; set; }
        public object Content { get; set; }

        public bool IsMatch(ICompletionSession session, ICompletionItem item) => predicate(session, item);
    }

    /// <summary>A completion session: items, filters and a selection; opening it registers it with the editor.</summary>
    public class CompletionSession : ICompletionSession
    {
        private IEditorView view;

        public IntelliPromptSessionType SessionType => IntelliPromptSessionTypes.Completion;
        public bool CanCommitWithoutPopup { get; set; }
        public bool CanFilterUnmatchedItems { get; set; }
        public bool CanHighlightMatchedText { get; set; }
        public CompletionMatchOptions MatchOptions { get; set; }
        public IList<ICompletionItem> Items { get; } = new List<ICompletionItem>();
        public IList<ICompletionFilter> Filters { get; } = new List<ICompletionFilter>();
        public CompletionSelection Selection { get; set; }
        public bool IsOpen => view != null;

        public event EventHandler Opened;
        public event CancelEventHandler Committing;

        public void SortItems()
        {
            var sorted = Items.OrderBy(i => i.Text, StringComparer.OrdinalIgnoreCase).ToList();
            Items.Clear();
            foreach (var item in sorted)
                Items.Add(item);
        }

        public void Open(IEditorView view)
        {
            if (IsOpen)
                return;
            this.view = view ?? throw new ArgumentNullException(nameof(view));
            view.SyntaxEditor.IntelliPrompt.Sessions.Add(this);
            Opened?.Invoke(this, EventArgs.Empty);
        }

        public void Close()
        {
            if (!IsOpen)
                return;
            view.SyntaxEditor.IntelliPrompt.Sessions.Remove(this);
            view = null;
        }

        /// <summary>Puts the selected item's text in place of the word at the caret, unless a Committing handler cancels.</summary>
        public void Commit()
        {
            if (!IsOpen || Selection?.Item == null)
                return;
            var e = new CancelEventArgs();
            Committing?.Invoke(this, e);
            if (!e.Cancel)
            {
                var editorView = (EditorView)view;
                TextRange word = editorView.GetCurrentWordTextRange();
                editorView.SelectRange(word.FirstOffset, word.LastOffset);
                editorView.ReplaceSelection(ActiproSoftware.Text.TextChangeTypes.Typing, Selection.Item.Text);
            }
            Close();
        }
    }

    /// <summary>Base of a language's completion provider.</summary>
    public abstract class CompletionProviderBase : ICompletionProvider
    {
        protected CompletionProviderBase(string key) => Key = key;

        public string Key { get; }

        public abstract bool RequestSession(IEditorView view, bool canCommitWithoutPopup);
    }
}
