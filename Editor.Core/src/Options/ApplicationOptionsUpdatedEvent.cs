using Prism.Events;

namespace Editor.Options
{
    /// <summary>
    /// Published with the options model after the user applies changed options, so open documents
    /// take them up.
    /// </summary>
    public class ApplicationOptionsUpdatedEvent : PubSubEvent<object>
    {
    }
}
