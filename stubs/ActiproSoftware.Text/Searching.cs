// Stands in for the editor library's text model: search options, pattern providers and results.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ActiproSoftware.Text.Searching
{
    public interface ISearchOptions
    {
        string FindText { get; set; }
        bool MatchCase { get; set; }
        ISearchPatternProvider PatternProvider { get; set; }
    }

    /// <summary>Turns the find text into a regular expression.</summary>
    public interface ISearchPatternProvider
    {
        Regex GetRegex(ISearchOptions options);
    }

    public interface ISearchResult
    {
        TextSnapshotRange FindSnapshotRange { get; }
    }

    public interface ISearchResultSet
    {
        IList<ISearchResult> Results { get; }
    }
}

namespace ActiproSoftware.Text.Searching.Implementation
{
    public class SearchOptions : ISearchOptions
    {
        public string FindText { get; set; } = string.Empty;
        public bool MatchCase { get; set; }
        public ISearchPatternProvider PatternProvider { get; set; } = SearchPatternProviders.Normal;
    }

    public static class SearchPatternProviders
    {
        /// <summary>Finds the text as written.</summary>
        public static ISearchPatternProvider Normal { get; } = new Provider(false);

        /// <summary>Reads the find text as a regular expression.</summary>
        public static ISearchPatternProvider RegularExpression { get; } = new Provider(true);

        private class Provider : ISearchPatternProvider
        {
            private readonly bool isRegex;

            public Provider(bool isRegex) => this.isRegex = isRegex;

            public Regex GetRegex(ISearchOptions options)
            {
                string text = options.FindText ?? string.Empty;
                return new Regex(isRegex ? text : Regex.Escape(text), options.MatchCase ? RegexOptions.Multiline : RegexOptions.Multiline | RegexOptions.IgnoreCase);
            }
        }
    }

    public class SearchResult : ISearchResult
    {
        public SearchResult(TextSnapshotRange findSnapshotRange) => FindSnapshotRange = findSnapshotRange;
        public TextSnapshotRange FindSnapshotRange { get; }
    }

    public class SearchResultSet : ISearchResultSet
    {
        public IList<ISearchResult> Results { get; } = new List<ISearchResult>();
    }
}
