using System;
using System.Collections.Generic;
using System.Linq;

namespace CodeExpert.Shared.Services.SyncPoints
{
    /// <summary>
    /// Decides whether two sync points of different streams wait for each other.
    /// </summary>
    public interface IMatchType<in T>
    {
        bool IsMatch(T first, T second);
    }

    /// <summary>
    /// Sync points match when they are equal, as the same wait code in two streams.
    /// </summary>
    public class EqualMatchType<T> : IMatchType<T> where T : IEquatable<T>
    {
        public bool IsMatch(T first, T second) => first == null ? second == null : first.Equals(second);
    }

    /// <summary>
    /// A sync point at its place in a table: its stream and its position in that stream.
    /// </summary>
    public class SyncPointEntry<T>
    {
        internal SyncPointEntry(T syncPoint, IMatchType<T> matchType, int tableStreamIndex, int streamPosition)
        {
            SyncPoint = syncPoint;
            MatchType = matchType;
            TableStreamIndex = tableStreamIndex;
            StreamPosition = streamPosition;
        }

        public T SyncPoint { get; }
        public IMatchType<T> MatchType { get; }
        public int TableStreamIndex { get; }
        public int StreamPosition { get; }
    }

    /// <summary>
    /// The sync points of each stream, in stream order, not yet matched.
    /// </summary>
    public class UnmatchedTable<T>
    {
        internal UnmatchedTable(IReadOnlyList<IReadOnlyList<SyncPointEntry<T>>> streams) => Streams = streams;

        public IReadOnlyList<IReadOnlyList<SyncPointEntry<T>>> Streams { get; }
    }

    /// <summary>
    /// Collects the sync points of each stream into an unmatched table.
    /// </summary>
    public class UnmatchedTableBuilder<T>
    {
        private readonly List<StreamBuilder> streams = new List<StreamBuilder>();

        /// <summary>Starts the next stream of the table.</summary>
        public StreamBuilder CreateStream()
        {
            var stream = new StreamBuilder(this.streams.Count);
            this.streams.Add(stream);
            return stream;
        }

        public UnmatchedTable<T> ToTable() => new UnmatchedTable<T>(this.streams.Select(s => (IReadOnlyList<SyncPointEntry<T>>)s.Entries.ToList()).ToList());

        public class StreamBuilder
        {
            private readonly int streamIndex;

            internal StreamBuilder(int streamIndex) => this.streamIndex = streamIndex;

            internal List<SyncPointEntry<T>> Entries { get; } = new List<SyncPointEntry<T>>();

            /// <summary>Adds sync points after those already in the stream, in the order given.</summary>
            public void AddSyncPoints(IEnumerable<T> syncPoints, IMatchType<T> matchType)
            {
                if (syncPoints == null) throw new ArgumentNullException(nameof(syncPoints));
                if (matchType == null) throw new ArgumentNullException(nameof(matchType));

                foreach (var syncPoint in syncPoints)
                {
                    Entries.Add(new SyncPointEntry<T>(syncPoint, matchType, this.streamIndex, Entries.Count));
                }
            }
        }
    }

    /// <summary>
    /// Sync points of two or more streams that wait for each other, at most one per stream.
    /// </summary>
    public class MatchedGroup<T>
    {
        internal MatchedGroup(int matchId, IReadOnlyList<SyncPointEntry<T>> syncPointEntries)
        {
            MatchId = matchId;
            SyncPointEntries = syncPointEntries;
        }

        public int MatchId { get; }
        public IReadOnlyList<SyncPointEntry<T>> SyncPointEntries { get; }
    }

    /// <summary>
    /// The streams with their matched groups and the sync points that match nothing.
    /// </summary>
    public class MatchTable<T>
    {
        internal MatchTable(UnmatchedTable<T> source, IReadOnlyList<MatchedGroup<T>> matchedGroups)
        {
            Source = source;
            MatchedGroups = matchedGroups;
        }

        public UnmatchedTable<T> Source { get; }
        public IReadOnlyList<MatchedGroup<T>> MatchedGroups { get; }

        public IEnumerable<SyncPointEntry<T>> UnmatchedEntries =>
            Source.Streams.SelectMany(s => s).Except(MatchedGroups.SelectMany(g => g.SyncPointEntries));

        /// <summary>The table without the groups named; their sync points count as unmatched.</summary>
        public MatchTable<T> WithoutGroups(IEnumerable<int> matchIds)
        {
            var removed = new HashSet<int>(matchIds);
            return new MatchTable<T>(Source, MatchedGroups.Where(g => !removed.Contains(g.MatchId)).ToList());
        }

        internal MatchTable<T> WithOnlyGroups(IEnumerable<int> matchIds)
        {
            var kept = new HashSet<int>(matchIds);
            return new MatchTable<T>(Source, MatchedGroups.Where(g => kept.Contains(g.MatchId)).ToList());
        }
    }

    /// <summary>
    /// Matches sync points across streams: the n-th sync point of a kind in one stream waits for
    /// the n-th of the same kind in every other stream that has one.
    /// </summary>
    public class Matchmaker
    {
        public MatchTable<T> Match<T>(UnmatchedTable<T> table)
        {
            if (table == null) throw new ArgumentNullException(nameof(table));

            var groups = new List<List<SyncPointEntry<T>>>();
            foreach (var stream in table.Streams)
            {
                foreach (var entry in stream)
                {
                    // The first group of this kind that this stream has not joined yet.
                    var group = groups.FirstOrDefault(g => entry.MatchType.IsMatch(g[0].SyncPoint, entry.SyncPoint)
                                                           && g.All(e => e.TableStreamIndex != entry.TableStreamIndex));
                    if (group == null)
                    {
                        groups.Add(group = new List<SyncPointEntry<T>>());
                    }
                    group.Add(entry);
                }
            }

            var matched = groups.Where(g => g.Count > 1).Select((g, index) => new MatchedGroup<T>(index + 1, g)).ToList();
            return new MatchTable<T>(table, matched);
        }
    }

    /// <summary>
    /// Matched groups that can never all be reached, because the streams pass them in orders that
    /// cross.
    /// </summary>
    public class Deadlock<T>
    {
        internal Deadlock(MatchTable<T> reducedTable) => ReducedTable = reducedTable;

        /// <summary>The table holding only the groups of this deadlock.</summary>
        public MatchTable<T> ReducedTable { get; }
    }

    /// <summary>
    /// Finds the deadlocks of a match table: groups that wait on each other in a circle, one
    /// stream passing A before B while another passes B before A.
    /// </summary>
    public class DeadlockDetector
    {
        public IReadOnlyList<Deadlock<T>> FindDeadlocks<T>(MatchTable<T> table)
        {
            if (table == null) throw new ArgumentNullException(nameof(table));

            // An edge runs from each group to the next group the same stream reaches.
            var groupOf = table.MatchedGroups.SelectMany(g => g.SyncPointEntries.Select(e => (e, g.MatchId))).ToDictionary(p => p.e, p => p.MatchId);
            var next = table.MatchedGroups.ToDictionary(g => g.MatchId, g => new HashSet<int>());
            foreach (var stream in table.Source.Streams)
            {
                var ids = stream.Where(groupOf.ContainsKey).Select(e => groupOf[e]).ToList();
                for (int i = 1; i < ids.Count; i++)
                {
                    next[ids[i - 1]].Add(ids[i]);
                }
            }

            // Groups that reach each other lie on one circle: a deadlock.
            var reach = next.Keys.ToDictionary(id => id, id => Reachable(id, next));
            var deadlocks = new List<Deadlock<T>>();
            var seen = new HashSet<int>();
            foreach (var id in next.Keys)
            {
                if (seen.Contains(id) || !reach[id].Contains(id))
                {
                    continue;
                }

                var circle = reach[id].Where(other => reach[other].Contains(id)).ToList();
                seen.UnionWith(circle);
                deadlocks.Add(new Deadlock<T>(table.WithOnlyGroups(circle)));
            }
            return deadlocks;
        }

        private static HashSet<int> Reachable(int start, Dictionary<int, HashSet<int>> next)
        {
            var reached = new HashSet<int>();
            var pending = new Stack<int>(next[start]);
            while (pending.Count > 0)
            {
                var id = pending.Pop();
                if (reached.Add(id))
                {
                    foreach (var following in next[id])
                    {
                        pending.Push(following);
                    }
                }
            }
            return reached;
        }
    }
}
