using System.Runtime.Serialization;

namespace Editor.NCConfiguration
{
    /// <summary>
    /// A command to look for in NC text: literal text, or a regular expression when IsRegex is set.
    /// </summary>
    [DataContract(Namespace = "urn://Dorriria/Extensions/NCConfigurations")]
    public class CommandPattern
    {
        public CommandPattern(CommandPattern other)
            : this(other.Text, other.IsRegex)
        {
        }

        public CommandPattern(string text, bool isRegex)
        {
            Text = text ?? string.Empty;
            IsRegex = isRegex;
        }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public bool IsRegex { get; set; }
    }
}
