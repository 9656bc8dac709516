/*
 * Tests host services against the application options and a FakeWorkspace: the default encoding
 * option, the file-compare setup that picks two open files, and reload with encoding.
 */
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
using Editor.ImportExport;
using Editor.Options;
using Editor.Services.Encoding;
using Editor.Services.FileCompare;
using Xunit;

namespace Editor.Tests
{
    public class ServiceTests
    {
        [Theory]
        [InlineData("utf-16", "utf-16")]
        [InlineData("us-ascii", "us-ascii")]
        [InlineData("no-such-encoding", "utf-8")]
        [InlineData("", "utf-8")]
        public void Encoding_options_follow_the_all_documents_option(string option, string expected)
        {
            var host = Host.Start();
            var encodingOptions = host.GetService<IEncodingOptions>();

            // The option is set after IEncodingOptions was fetched, and Encoding still follows it.
            // Unknown and empty names fall back to utf-8.
            host.GetService<IApplicationOptionsManager>().Find<AllDocuments>().DefaultEncoding = option;

            Assert.Equal(expected, encodingOptions.Encoding.WebName);
        }

        /// <summary>
        /// The active document's file comes first. Another file with the same extension wins,
        /// matched regardless of case (c.NC over b.txt); otherwise the next file in order is taken.
        /// A lone file leaves the second one null.
        /// </summary>
        [Theory]
        [InlineData("a.nc", "b.txt c.NC", "a.nc", "c.NC")]
        [InlineData("a.nc b.nc", "c.nc", "a.nc", "b.nc")]
        [InlineData("a.nc", "b.txt", "a.nc", "b.txt")]
        [InlineData("", "b.txt c.nc", "b.txt", "c.nc")]
        [InlineData("", "b.txt", "b.txt", null)]
        public void File_compare_setup_picks_two_open_files(string active, string others, string first, string second)
        {
            // Only this split drops empty entries, so an empty active name means the active
            // document has no files.
            var activeDocument = new FakeDocument(active.Split(' ', System.StringSplitOptions.RemoveEmptyEntries));
            var workspace = new FakeWorkspace { ActiveDocument = activeDocument };
            workspace.OpenDocuments = new[] { activeDocument, new FakeDocument(others.Split(' ')) };
            var configuration = new FileCompareConfiguration();

            Host.Start(workspace).GetService<IFileCompareConfigurationManager>().Initialize(configuration);

            Assert.Equal((first, second), (configuration.FirstFile, configuration.SecondFile));
            Assert.Equal((active + " " + others).Trim().Split(' '), configuration.SelectableFiles);
        }

        [Fact]
        public void Reload_with_encoding_refuses_a_document_that_cannot_reload()
        {
            var workspace = new FakeWorkspace { ActiveDocument = new FakeDocument("a.nc") };
            var reload = Host.Start(workspace).GetService<IReloadActiveDocumentWithEncoding>();

            // Calling ReloadActiveDocument anyway must not close any document.
            Assert.False(reload.CanReloadActiveDocument());
            reload.ReloadActiveDocument();
            Assert.Equal(0, workspace.Closed);
        }
    }
}
