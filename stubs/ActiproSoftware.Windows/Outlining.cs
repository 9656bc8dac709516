// Stands in for the editor library's WPF side: outlining nodes, their definitions and token-based outlining sources.
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining
{
    /// <summary>
    /// Outlining here only builds node lists: an outliner's factory makes a source per snapshot,
    /// whose GetNodes scans the tokens from offset 0 and returns the nodes sorted by start offset,
    /// each one expanded at first unless its definition is collapsed by default.
    /// </summary>
    public enum OutliningMode
    {
        None,
        Manual,
        Automatic,
    }

    public enum OutliningNodeAction
    {
        None,
        Start,
        End,
    }

    public interface IOutliningNodeDefinition
    {
        string Key { get; }
        bool IsDefaultCollapsed { get; }
        object GetCollapsedContent(IOutliningNode node);
    }

    public interface IOutliningNode
    {
        IOutliningNodeDefinition Definition { get; }
        TextSnapshotRange SnapshotRange { get; }
        bool IsExpanded { get; set; }
    }

    public interface IOutliningSource
    {
        IList<IOutliningNode> GetNodes();
    }

    /// <summary>A language service that gives the outlining source of a snapshot.</summary>
    public interface IOutliner
    {
        IOutliningSource GetOutliningSource(ITextSnapshot snapshot);
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation
{
    using System;

    public class OutliningNodeDefinition : IOutliningNodeDefinition
    {
        public OutliningNodeDefinition(string key) => Key = key;

        public string Key { get; }
        public bool IsDefaultCollapsed { get; set; }
        public bool IsImplementation { get; set; }
        public object DefaultCollapsedContent { get; set; } = "...";

        public virtual object GetCollapsedContent(IOutliningNode node) => DefaultCollapsedContent;
    }

    public class OutliningNode : IOutliningNode
    {
        public OutliningNode(IOutliningNodeDefinition definition, TextSnapshotRange snapshotRange)
        {
            Definition = definition;
            SnapshotRange = snapshotRange;
            IsExpanded = !definition.IsDefaultCollapsed;
        }

        public IOutliningNodeDefinition Definition { get; }
        public TextSnapshotRange SnapshotRange { get; }
        public bool IsExpanded { get; set; }
    }

    /// <summary>
    /// Builds outlining nodes from the tokens of a snapshot: a Start token opens a node, an End token closes the
    /// innermost open node of the same definition. Nodes left open run to the snapshot end.
    /// </summary>
    public abstract class TokenOutliningSourceBase : IOutliningSource
    {
        protected TokenOutliningSourceBase(ITextSnapshot snapshot) => Snapshot = snapshot ?? throw new ArgumentNullException(nameof(snapshot));

        public ITextSnapshot Snapshot { get; }

        protected abstract OutliningNodeAction GetNodeActionForToken(IToken token, out IOutliningNodeDefinition definition);

        public IList<IOutliningNode> GetNodes()
        {
            var nodes = new List<IOutliningNode>();
            var open = new List<(IOutliningNodeDefinition Definition, int Start)>();
            ITextSnapshotReader reader = Snapshot.GetReader(0);
            while (reader.Token is IToken token)
            {
                switch (GetNodeActionForToken(token, out IOutliningNodeDefinition definition))
                {
                    case OutliningNodeAction.Start when definition != null:
                        open.Add((definition, token.StartOffset));
                        break;
                    case OutliningNodeAction.End when definition != null:
                        int index = open.FindLastIndex(o => o.Definition == definition);
                        if (index >= 0)
                        {
                            nodes.Add(new OutliningNode(definition, new TextSnapshotRange(Snapshot, open[index].Start, token.EndOffset)));
                            open.RemoveAt(index);
                        }
                        break;
                }
                if (!reader.GoToNextToken())
                    break;
            }
            nodes.AddRange(open.Select(o => new OutliningNode(o.Definition, new TextSnapshotRange(Snapshot, o.Start, Snapshot.Length))));
            return nodes.OrderBy(n => n.SnapshotRange.StartOffset).ToList();
        }
    }

    /// <summary>An outliner that makes a token outlining source per snapshot.</summary>
    public class TokenOutliner : IOutliner
    {
        private readonly Func<ITextSnapshot, IOutliningSource> create;

        public TokenOutliner(Func<ITextSnapshot, IOutliningSource> create) => this.create = create ?? throw new ArgumentNullException(nameof(create));

        public IOutliningSource GetOutliningSource(ITextSnapshot snapshot) => create(snapshot);
    }
}
