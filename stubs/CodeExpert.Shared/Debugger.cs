// Stand-in for the shared post debugger library: the keywords the post language highlights and
// completes, breakpoints by file, watches and the product types. Only the members the editor
// module calls; the keyword lists are empty until the debugger fills them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CodeExpert.Shared.Debugger
{
    public enum OverrideStates
    {
        System,
        User,
        OverrideSystem,
        OverrideUser,
    }

    public interface IIntellisenseItem
    {
        string Name { get; }
        string Description { get; }
    }

    public interface IIntellisensePostItem : IIntellisenseItem
    {
        OverrideStates Overrides { get; }
    }

    public interface IIntellisenseMPItem : IIntellisenseItem
    {
        string Type { get; }
        string Product { get; }
    }

    public interface IIntellisenseMastercamVBScriptItem : IIntellisenseItem
    {
        string Prototype { get; }
    }

    /// <summary>An MP item: its kind (Type), the product it belongs to, and its text.</summary>
    public class IntellisenseMPItem : IIntellisenseMPItem
    {
        public IntellisenseMPItem(string name, string type, string product, string description = "")
        {
            Name = name;
            Type = type;
            Product = product;
            Description = description;
        }

        public string Name { get; }
        public string Type { get; }
        public string Product { get; }
        public string Description { get; }
    }

    /// <summary>A keyword, token, format or postblock of the post language.</summary>
    public class IntellisensePostItem : IIntellisensePostItem
    {
        public IntellisensePostItem(string name, string description = "", OverrideStates overrides = OverrideStates.System)
        {
            Name = name;
            Description = description;
            Overrides = overrides;
        }

        public string Name { get; }
        public string Description { get; }
        public OverrideStates Overrides { get; }

        /// <summary>The states of a text token, offered after "token.".</summary>
        public IList<IIntellisensePostItem> States { get; } = new List<IIntellisensePostItem>();

        /// <summary>The index values of a token, offered after "token[".</summary>
        public IList<string> IndexerValues { get; set; }
    }

    public class EditTimeBehavior
    {
        public List<IIntellisensePostItem> LineKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> OperatorKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> OverrideKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> MathOperatorKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> LogicOperatorKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> BooleanOperatorKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> ApiKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> PythonMathKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> ApiJobSetupParameterKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> ApiBufferParameterKeywords { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> Tokens { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> Formats { get; } = new List<IIntellisensePostItem>();
        public List<IIntellisensePostItem> PostBlocks { get; } = new List<IIntellisensePostItem>();

        public IIntellisensePostItem FindTextToken(string text) =>
            Tokens.FirstOrDefault(t => string.Equals(t.Name, text, StringComparison.OrdinalIgnoreCase));

        public IList<IIntellisensePostItem> FindTextTokenStates(string text) => (FindTextToken(text) as IntellisensePostItem)?.States;

        public object FindIndexerValuesForToken(string text) => (FindTextToken(text) as IntellisensePostItem)?.IndexerValues;
    }

    public class WatchBehavior
    {
        private readonly EditTimeBehavior editTimeBehavior;

        public WatchBehavior(EditTimeBehavior editTimeBehavior) => this.editTimeBehavior = editTimeBehavior;

        /// <summary>The token a watch can follow, or null.</summary>
        public IIntellisensePostItem FindWatchablePostToken(string name) => editTimeBehavior.FindTextToken(name);
    }

    public class DebuggerBreakPoint
    {
        public int LineNumber { get; set; }
        public bool IsEnabled { get; set; }
    }

    public class DebuggerManager
    {
        private readonly Dictionary<string, List<DebuggerBreakPoint>> breakPoints = new Dictionary<string, List<DebuggerBreakPoint>>(StringComparer.OrdinalIgnoreCase);

        public DebuggerManager()
        {
            EditTimeBehavior = new EditTimeBehavior();
            WatchBehavior = new WatchBehavior(EditTimeBehavior);
        }

        public EditTimeBehavior EditTimeBehavior { get; }
        public WatchBehavior WatchBehavior { get; }

        /// <summary>The line the debugger runs to, by file name; one at a time.</summary>
        public (string FileName, int LineNumber)? TemporaryBreakPoint { get; private set; }

        /// <summary>The breakpoints of one file (by name without extension), kept by the debugger.</summary>
        public List<DebuggerBreakPoint> GetBreakPoints(string fileName)
        {
            if (!breakPoints.TryGetValue(fileName ?? string.Empty, out var list))
            {
                breakPoints[fileName ?? string.Empty] = list = new List<DebuggerBreakPoint>();
            }
            return list;
        }

        public void SetTemporaryBreakPoint(string fileName, int lineNumber) => TemporaryBreakPoint = (fileName, lineNumber);
    }

    /// <summary>Completion items shared by the script languages.</summary>
    public class IntellisenseManager
    {
        /// <summary>The MP items: strings, operators and functions, and each product's postblocks and variables.</summary>
        public List<IIntellisenseMPItem> MPItems { get; } = new List<IIntellisenseMPItem>();
    }

    public static class MastercamProduct
    {
        public enum ProductType
        {
            Mill,
            MillTurn,
            Router,
            Lathe,
            Wire,
            Update,
        }
    }
}

namespace CodeExpert.Shared.Debugger
{
    /// <summary>The debugger's text services for the post being debugged.</summary>
    public interface IDebuggerTextServices
    {
        /// <summary>Shows where the word is defined; splitText is the word before it, such as "Sub".</summary>
        void GoToDefinition(string word, string splitText);

        /// <summary>Watches the post variable; index is the indexer value, or null for the whole variable.</summary>
        void AddWatch(string name, string index);
    }
}
