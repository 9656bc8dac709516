/*
 * Turns the intellisense manager's MP items into completion lists on each parse. MPParser keeps
 * the manager it was given, and each Parse call wraps the manager's current MPItems in a new
 * MPParseData without reading the request. MPParseData copies the items into one list, then splits
 * them by trimmed Type and, for postblocks and variables, by Product, both compared ignoring case.
 * Because every parse builds fresh lists, a parse result shows the items as they stood at that
 * moment.
 */
namespace Editor.Common.SyntaxLanguages.MP.Parser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ActiproSoftware.Text.Parsing;
    using ActiproSoftware.Text.Parsing.Implementation;
    using CodeExpert.Shared.Debugger;

    /// <summary>
    /// The MP completion lists: strings, operators and functions for every product, postblocks
    /// and variables for each product.
    /// </summary>
    public class MPParseData : IParseData
    {
        public MPParseData(IEnumerable<IIntellisenseMPItem> items)
        {
            // The source is enumerated once here, so the thirteen filters below all work on the
            // same snapshot; a null sequence makes ToList throw.
            var all = items.ToList();
            // Type is trimmed and compared ignoring case, and a null product accepts any product.
            // For example, an item with Type " postblock " and Product "MILL" lands in
            // MillPostblocks. An item whose Type or Product matches none of the names below
            // appears in no list.
            IReadOnlyList<IIntellisenseMPItem> Of(string type, string product = null) =>
                all.Where(i => string.Equals(i.Type.Trim(), type, StringComparison.OrdinalIgnoreCase)
                               && (product == null || string.Equals(i.Product, product, StringComparison.OrdinalIgnoreCase)))
                   .ToList();

            // These three lists pass no product, so each takes matching items of every product.
            this.SharedStrings = Of("String");
            this.Operators = Of("Operator");
            this.Functions = Of("Function");
            // Product must equal the name whole, so an item of "MillTurn" goes only to the
            // MillTurn lists, never to the Mill ones.
            this.MillPostblocks = Of("Postblock", "Mill");
            this.MillVariables = Of("Variable", "Mill");
            this.MillTurnPostblocks = Of("Postblock", "MillTurn");
            this.MillTurnVariables = Of("Variable", "MillTurn");
            this.RouterPostblocks = Of("Postblock", "Router");
            this.RouterVariables = Of("Variable", "Router");
            this.LathePostblocks = Of("Postblock", "Lathe");
            this.LatheVariables = Of("Variable", "Lathe");
            this.WirePostblocks = Of("Postblock", "Wire");
            this.WireVariables = Of("Variable", "Wire");
        }

        public IReadOnlyList<IIntellisenseMPItem> SharedStrings { get; }
        public IReadOnlyList<IIntellisenseMPItem> Operators { get; }
        public IReadOnlyList<IIntellisenseMPItem> Functions { get; }
        public IReadOnlyList<IIntellisenseMPItem> MillPostblocks { get; }
        public IReadOnlyList<IIntellisenseMPItem> MillVariables { get; }
        public IReadOnlyList<IIntellisenseMPItem> MillTurnPostblocks { get; }
        public IReadOnlyList<IIntellisenseMPItem> MillTurnVariables { get; }
        public IReadOnlyList<IIntellisenseMPItem> RouterPostblocks { get; }
        public IReadOnlyList<IIntellisenseMPItem> RouterVariables { get; }
        public IReadOnlyList<IIntellisenseMPItem> LathePostblocks { get; }
        public IReadOnlyList<IIntellisenseMPItem> LatheVariables { get; }
        public IReadOnlyList<IIntellisenseMPItem> WirePostblocks { get; }
        public IReadOnlyList<IIntellisenseMPItem> WireVariables { get; }
    }

    /// <summary>
    /// Parses an MP post into the MP items the intellisense manager knows.
    /// </summary>
    public class MPParser : ParserBase
    {
        private readonly IntellisenseManager intellisenseManager;

        public MPParser(IntellisenseManager intellisenseManager)
            : base("MPParser")
        {
            this.intellisenseManager = intellisenseManager;
        }

        /// <summary>
        /// A new parse data object is built from the live item set on every parse, so nothing is
        /// cached between requests.
        /// </summary>
        public override IParseData Parse(IParseRequest request)
        {
            return new MPParseData(this.intellisenseManager.MPItems);
        }
    }
}
