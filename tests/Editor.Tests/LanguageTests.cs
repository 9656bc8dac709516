/*
 * Exercises the language manager found on the host: mapping file extensions to language keys,
 * loading each language once, folding nested MP.NET blocks, and splitting MP completion items by
 * product. Each test starts its own host, and Host.Start creates a new IntelliSense manager each
 * time, so items added in one test do not reach another.
 */
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Parsing;
using CodeExpert.Shared.Debugger;
using Editor.Common.SyntaxLanguages.MP.Parser;
using Editor.Models;
using Editor.Services;
using Xunit;

namespace Editor.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// The rows show the lookup takes an extension with or without the dot and in upper case
        /// ("EIA"), that several extensions share a key (.nc, EIA and .h all give NC), and that
        /// .ncconfig and an unknown extension both give Text.
        /// </summary>
        [Theory]
        [InlineData(".nc", LanguageKey.NC)]
        [InlineData("EIA", LanguageKey.NC)]
        [InlineData(".h", LanguageKey.NC)]
        [InlineData(".pst", LanguageKey.DorririaPost)]
        [InlineData(".vbs", LanguageKey.DorririaVBScript)]
        [InlineData(".bas", LanguageKey.Vb)]
        [InlineData(".log", LanguageKey.Ini)]
        [InlineData(".resx", LanguageKey.PostText)]
        [InlineData(".ncconfig", LanguageKey.Text)]
        [InlineData(".unknown", LanguageKey.Text)]
        public void Language_manager_gives_the_key_of_each_file_extension(string extension, LanguageKey key)
        {
            Assert.Equal(key, Host.Start().GetService<ISyntaxLanguageManager>().GetLanguageKey(extension));
        }

        [Fact]
        public void Language_manager_loads_one_language_per_key_and_knows_its_key()
        {
            var languages = Host.Start().GetService<ISyntaxLanguageManager>();

            // A second load must return the same instance, and the manager maps a loaded language
            // back to its key; a language it did not load gives LanguageKey.None.
            var vbScript = languages.LoadLanguage(LanguageKey.VBScript);

            Assert.Same(vbScript, languages.LoadLanguage(LanguageKey.VBScript));
            Assert.Equal(LanguageKey.VBScript, languages.GetLanguageKey(vbScript));
            Assert.Equal(LanguageKey.None, languages.GetLanguageKey(new ActiproSoftware.Text.Implementation.SyntaxLanguage("Other")));
        }

        [Fact]
        public void MPNET_blocks_nested_in_a_post_block_fold_inside_it()
        {
            // The MP.NET language itself needs WPF to load, so its outlining source runs over its lexer.
            var language = Editor.Common.SyntaxLanguages.SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.MPNET);
            // Each End closes the innermost open block, so the first End closes OutputCallBack and
            // the second closes PostBlock.
            var document = new ActiproSoftware.Text.Implementation.CodeTextDocument("PostBlock A\nOutputCallBack B\nEnd\nEnd\n") { Language = language };

            var nodes = new Editor.Common.SyntaxLanguages.MPNET.CodeOutlining.PostOutliningSource(document.CurrentSnapshot).GetNodes();

            // The outer node comes first; each range runs from its opening keyword to the end of
            // its closing End, without the trailing newline.
            Assert.Equal(new[] { "PostBlock A\nOutputCallBack B\nEnd\nEnd", "OutputCallBack B\nEnd" }, nodes.Select(n => n.SnapshotRange.Text));
        }

        [Theory]
        [InlineData("Mill")]
        [InlineData("MillTurn")]
        [InlineData("Router")]
        [InlineData("Lathe")]
        [InlineData("Wire")]
        public void MP_completion_lists_hold_each_products_postblocks_and_variables(string product)
        {
            var host = Host.Start();
            var items = host.GetService<IntellisenseManager>().MPItems;
            // Items for all five products are added, so each row checks that its product's lists
            // leave out the other four, whose names share the same p or v prefix and $ suffix.
            foreach (var p in new[] { "Mill", "MillTurn", "Router", "Lathe", "Wire" })
            {
                items.Add(new IntellisenseMPItem("p" + p + "$", "Postblock", p));
                items.Add(new IntellisenseMPItem("v" + p + "$", " Variable", p));
            }
            items.Add(new IntellisenseMPItem("sin", "Function", "All"));

            // The Mill language is loaded whatever product the row names; the parse data still
            // exposes a separate postblock and variable list for each product.
            var data = (MPParseData)host.GetService<ISyntaxLanguageManager>().LoadLanguage(LanguageKey.Mill).Parse("p$");

            // Reflection reads the property named after the row, e.g. MillTurnPostblocks; a
            // missing property makes GetProperty return null and the test fail with a
            // NullReferenceException.
            var postblocks = (IReadOnlyList<IIntellisenseMPItem>)typeof(MPParseData).GetProperty(product + "Postblocks").GetValue(data);
            var variables = (IReadOnlyList<IIntellisenseMPItem>)typeof(MPParseData).GetProperty(product + "Variables").GetValue(data);
            Assert.Equal(new[] { "p" + product + "$" }, postblocks.Select(i => i.Name));
            Assert.Equal(new[] { "v" + product + "$" }, variables.Select(i => i.Name));
            // "sin" was added with product "All" and lands in Functions, not in the product lists.
            Assert.Equal(new[] { "sin" }, data.Functions.Select(i => i.Name));
        }
    }
}
