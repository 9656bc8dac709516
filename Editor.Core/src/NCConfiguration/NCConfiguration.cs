using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Editor.Models;
using Editor.Services.BlockNumbering;

namespace Editor.NCConfiguration
{
    /// <summary>
    /// How the NC programs of one machine are read: their file extensions, streams, sync points,
    /// tool callouts, comment delimiters, the address characters of find extents and block
    /// numbering.
    /// </summary>
    [DataContract(Namespace = "urn://Dorriria/Extensions/NCConfigurations")]
    public class NCConfiguration : ModelBase
    {
        private string name;
        private string fileExtensions;
        private int maximumStreamCount;
        private CommandPattern streamStartPattern;
        private CommandPattern streamEndPattern;
        private CommandPattern syncPointPattern;
        private CommandPattern toolCalloutPattern;
        private string commentStart;
        private string commentEnd;
        private string extentAddressCharacters;
        private BlockNumberingSettings blockNumbering;

        public NCConfiguration()
        {
            Initialize();
        }

        /// <summary>
        /// Copy constructor. The patterns and block numbering settings are copied, so later edits
        /// of either configuration leave the other as it is.
        /// </summary>
        public NCConfiguration(NCConfiguration other)
        {
            if (other is null) throw new ArgumentNullException(nameof(other));

            this.name = other.name;
            this.fileExtensions = other.fileExtensions;
            this.maximumStreamCount = other.maximumStreamCount;
            this.streamStartPattern = new CommandPattern(other.streamStartPattern);
            this.streamEndPattern = new CommandPattern(other.streamEndPattern);
            this.syncPointPattern = new CommandPattern(other.syncPointPattern);
            this.toolCalloutPattern = new CommandPattern(other.toolCalloutPattern);
            this.commentStart = other.commentStart;
            this.commentEnd = other.commentEnd;
            this.extentAddressCharacters = other.extentAddressCharacters;
            this.blockNumbering = new BlockNumberingSettings(other.blockNumbering);
        }

        [DataMember]
        public string Name { get => this.name; set => Set(ref this.name, value, nameof(Name)); }

        /// <summary>Extensions without dots, separated by ';'.</summary>
        [DataMember]
        public string FileExtensions { get => this.fileExtensions; set => Set(ref this.fileExtensions, value, nameof(FileExtensions)); }

        [DataMember]
        public int MaximumStreamCount { get => this.maximumStreamCount; set => Set(ref this.maximumStreamCount, value, nameof(MaximumStreamCount)); }

        [DataMember]
        public CommandPattern StreamStartPattern { get => this.streamStartPattern; set => Set(ref this.streamStartPattern, value, nameof(StreamStartPattern)); }

        [DataMember]
        public CommandPattern StreamEndPattern { get => this.streamEndPattern; set => Set(ref this.streamEndPattern, value, nameof(StreamEndPattern)); }

        [DataMember]
        public CommandPattern SyncPointPattern { get => this.syncPointPattern; set => Set(ref this.syncPointPattern, value, nameof(SyncPointPattern)); }

        [DataMember]
        public CommandPattern ToolCalloutPattern { get => this.toolCalloutPattern; set => Set(ref this.toolCalloutPattern, value, nameof(ToolCalloutPattern)); }

        [DataMember]
        public string CommentStart { get => this.commentStart; set => Set(ref this.commentStart, value, nameof(CommentStart)); }

        /// <summary>Empty when a comment runs to the end of its line.</summary>
        [DataMember]
        public string CommentEnd { get => this.commentEnd; set => Set(ref this.commentEnd, value, nameof(CommentEnd)); }

        /// <summary>The address characters whose extents are found, separated by ';'.</summary>
        [DataMember]
        public string ExtentAddressCharacters { get => this.extentAddressCharacters; set => Set(ref this.extentAddressCharacters, value, nameof(ExtentAddressCharacters)); }

        [DataMember]
        public BlockNumberingSettings BlockNumbering { get => this.blockNumbering; private set => this.blockNumbering = value; }

        /// <summary>
        /// A regular expression matching one comment: from the start delimiter to the end delimiter,
        /// or to the end of the line when there is none. Not a regex when no start is set.
        /// </summary>
        public CommandPattern GetCommentPattern()
        {
            if (string.IsNullOrEmpty(this.commentStart))
            {
                return new CommandPattern(string.Empty, false);
            }

            var end = string.IsNullOrEmpty(this.commentEnd) ? ".*" : ".*?" + Regex.Escape(this.commentEnd);
            return new CommandPattern(Regex.Escape(this.commentStart) + end, true);
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (!Equals(field, value))
            {
                field = value;
                RaisePropertyChanged(propertyName);
            }
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext streamingContext)
        {
            Initialize();
        }

        private void Initialize()
        {
            this.name = "Default";
            this.fileExtensions = "nc";
            this.maximumStreamCount = 1;
            this.streamStartPattern = new CommandPattern(string.Empty, false);
            this.streamEndPattern = new CommandPattern(string.Empty, false);
            this.syncPointPattern = new CommandPattern(@"M\d{3}", true);
            this.toolCalloutPattern = new CommandPattern(@"T\d+", true);
            this.commentStart = "(";
            this.commentEnd = ")";
            this.extentAddressCharacters = "X;Y;Z";
            this.blockNumbering = new BlockNumberingSettings();
        }
    }
}
