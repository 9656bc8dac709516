/*
 * Supplies MP auto-completion. When a session is requested inside code, it fills a list from the
 * document's parse data: shared strings, operators and functions for every product, plus
 * postblocks and variables for the product stored on the document. It then adds one icon filter
 * per item category and opens the popup. Each item's tag carries its category key, which the
 * filters compare against to show or hide items. The editor field is set during a request before
 * the product lookup reads it, so the lookup depends on that order.
 */
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;

using CodeExpert.Shared.Debugger;
using Editor.Models;
using System.Windows.Controls;
using ActiproSoftware.Text;
using System.Globalization;
using System.Linq;
using Editor.Common.SyntaxLanguages.MP.Parser;
using System;

namespace Editor.Common.SyntaxLanguages.MP.CompletionProvider
{
    public class MPCompletionProvider : CompletionProviderBase
    {
        /// <summary>
        /// Set from the view on each request; GetMastercamProduct reads its document, so it is null
        /// until the first request.
        /// </summary>
        private SyntaxEditor editor;
        public MPCompletionProvider()
            : base(LanguageKey.MP.ToString())
        {
        }

        public override bool RequestSession(IEditorView view, bool canCommitWithoutPopup)
        {
            // Returns false without opening anything in three cases: the document's parse data is
            // not MP parse data, the reader has no token, or the token is inside a string, a
            // comment or a region directive.
            if (view.SyntaxEditor.Document.ParseData is MPParseData parseData)
            {
                ITextSnapshotReader reader = view.GetReader();
                IToken token = reader.Token;
                if (token == null)
                    return false;
                // Keys are compared ignoring case, so a token keyed "StringText" matches
                // "stringtext" and also blocks the popup.
                if (token.Key != null && new[] { "stringtext", "primarystringenddelimiter", "commentenddelimiter", "stringenddelimiter", "singlelinecommentenddelimiter", "primarystringtext", "RegionPreprocessorDirective", "EndRegionPreprocessorDirective", "preprocessordirectiveenddelimiter" }.Any(tk => string.Compare(token.Key, tk, StringComparison.OrdinalIgnoreCase) == 0))
                    return false;
                {
                    view.SyntaxEditor.Focus();

                    var session = new CompletionSession()
                    {
                        CanCommitWithoutPopup = canCommitWithoutPopup,
                        CanFilterUnmatchedItems = true,
                        CanHighlightMatchedText = true
                    };
                    // The last argument becomes each item's tag and must equal a key passed to
                    // CreateFilter for the item to be filterable.
                    BuildAutoCompleteSession(session, parseData.SharedStrings, new CommonImageSourceProvider(CommonImage.String), "String");
                    BuildAutoCompleteSession(session, parseData.Operators, new CommonImageSourceProvider(CommonImage.OperatorBlue), "Operator");
                    BuildAutoCompleteSession(session, parseData.Functions, new CommonImageSourceProvider(CommonImage.FunctionInternalVB), "Function");

                    // Must be assigned before GetMastercamProduct, which reads the document
                    // through this field.
                    editor = view.SyntaxEditor;
                    var product = GetMastercamProduct();
                    BuildProductSpecificAutoCompleteSession(parseData, session, product);

                    // Filters are added for all five categories even when the product switch added
                    // no postblocks or variables, so those filters may match no items.
                    CreateAllAutoCompleteFilters(session);

                    session.SortItems();
                    // The handler detaches itself on the first commit, so each session holds the
                    // subscription only until then.
                    session.Committing += SessionCommitting;
                    session.Open(view);
                    return true;
                }
            }

            return false;
        }

        private static void CreateAllAutoCompleteFilters(ICompletionSession session)
        {
            CreateFilter(session, "Postblock", CommonImage.Class, Editor.Resources.Strings.ModuleStrings.Postblocks);
            CreateFilter(session, "String", CommonImage.String, Editor.Resources.Strings.ModuleStrings.Strings);
            CreateFilter(session, "Variable", CommonImage.Variable, Editor.Resources.Strings.ModuleStrings.Variables);
            CreateFilter(session, "Operator", CommonImage.OperatorBlue, Editor.Resources.Strings.ModuleStrings.Operators);
            CreateFilter(session, "Function", CommonImage.FunctionInternalVB, Editor.Resources.Strings.ModuleStrings.Functions);
        }

        /// <summary>
        /// Adds postblocks and variables from the lists matching the product; a product value with
        /// no case here adds neither, leaving only strings, operators and functions.
        /// </summary>
        private static void BuildProductSpecificAutoCompleteSession(MPParseData parseData, ICompletionSession session, MastercamProduct.ProductType product)
        {
            switch (product)
            {
                case MastercamProduct.ProductType.Mill:
                    BuildAutoCompleteSession(session, parseData.MillPostblocks, new CommonImageSourceProvider(CommonImage.Class), "Postblock");
                    BuildAutoCompleteSession(session, parseData.MillVariables, new CommonImageSourceProvider(CommonImage.Variable), "Variable");
                    break;
                case MastercamProduct.ProductType.MillTurn:
                    BuildAutoCompleteSession(session, parseData.MillTurnPostblocks, new CommonImageSourceProvider(CommonImage.Class), "Postblock");
                    BuildAutoCompleteSession(session, parseData.MillTurnVariables, new CommonImageSourceProvider(CommonImage.Variable), "Variable");
                    break;
                case MastercamProduct.ProductType.Router:
                    BuildAutoCompleteSession(session, parseData.RouterPostblocks, new CommonImageSourceProvider(CommonImage.Class), "Postblock");
                    BuildAutoCompleteSession(session, parseData.RouterVariables, new CommonImageSourceProvider(CommonImage.Variable), "Variable");
                    break;
                case MastercamProduct.ProductType.Lathe:
                    BuildAutoCompleteSession(session, parseData.LathePostblocks, new CommonImageSourceProvider(CommonImage.Class), "Postblock");
                    BuildAutoCompleteSession(session, parseData.LatheVariables, new CommonImageSourceProvider(CommonImage.Variable), "Variable");
                    break;
                case MastercamProduct.ProductType.Wire:
                    BuildAutoCompleteSession(session, parseData.WirePostblocks, new CommonImageSourceProvider(CommonImage.Class), "Postblock");
                    BuildAutoCompleteSession(session, parseData.WireVariables, new CommonImageSourceProvider(CommonImage.Variable), "Variable");
                    break;
            }
        }

        private static void BuildAutoCompleteSession(ICompletionSession session, System.Collections.Generic.IEnumerable<CodeExpert.Shared.Debugger.IIntellisenseMPItem> items, IImageSourceProvider image, string tokenkey)
        {
            foreach (var item in items)
            {
                // Leading whitespace is trimmed from the type before it is shown in the tooltip.
                session.Items.Add(NewCompletionItem(item.Name, image, tokenkey, item.Type.TrimStart(), item.Product, item.Description));
            }
        }

        /// <summary>
        /// The tooltip is HTML with the escaped product and type in bold on separate lines, then
        /// the escaped description; the tag is stored as given.
        /// </summary>
        private static CompletionItem NewCompletionItem(string name, IImageSourceProvider image, object tag, string type, string product, string description = "")
        {
            return new CompletionItem(name, image, new HtmlContentProvider(string.Format(CultureInfo.InvariantCulture, "<span style=\"color: black;\"><b>{0}</b><br/><b>{1}</b><br/>{2}</span>", HtmlContentProvider.Escape(product), HtmlContentProvider.Escape(type), HtmlContentProvider.Escape(description)))) { Tag = tag };
        }

        private static void CreateFilter(ICompletionSession session, string key, CommonImage image, string tooltip)
        {
            // An item passes the filter only when its tag's string form equals this key exactly;
            // items with a null tag never pass.
            session.Filters.Add(new CompletionFilter(key, (mysession, item) => item.Tag != null && item.Tag.ToString() == key)
            {
                DisplayMode = CompletionFilterDisplayMode.Image,
                GroupName = "MP",
                Content = new Image()
                {
                    Width = 16,
                    Height = 16,
                    Source = new CommonImageSourceProvider(image).GetImageSource(),
                    ToolTip = tooltip
                }
            });
        }

        /// <summary>
        /// Reads the "ProductType" document property, falling back to Mill when it is missing or
        /// holds a value of another type.
        /// </summary>
        private MastercamProduct.ProductType GetMastercamProduct()
        {
            if (editor.Document.Properties.TryGetValue("ProductType", out object product))
            {
                return product is MastercamProduct.ProductType productType ? productType : MastercamProduct.ProductType.Mill;
            }
            return MastercamProduct.ProductType.Mill;
        }

        private void SessionCommitting(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var session = (ICompletionSession)sender;
            session.Committing -= SessionCommitting;
        }
    }
}
