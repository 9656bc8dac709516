using Prism.Events;

namespace CodeExpert.Shared.Events
{
    /// <summary>
    /// What a post event asks of its subscribers.
    /// </summary>
    public enum PostEventType
    {
        /// <summary>The debugger's keywords changed: the post language reloads its keyword groups.</summary>
        UpdateSyntaxWord,

        /// <summary>Run the post to the line given.</summary>
        RunToCursor,
    }

    public class PostEventArgs
    {
        public PostEventType Type { get; set; }

        public int LineNumber { get; set; }

        public string FilePath { get; set; }
    }

    /// <summary>
    /// Passes requests between the post editor and the post debugger.
    /// </summary>
    public class PostEvent : PubSubEvent<PostEventArgs>
    {
    }
}
