/*
 * Checks the editor's file formats through the host's registry: each format's extension list and
 * default file, how the post importer chooses between UTF-8 and the configured fallback encoding,
 * that NC files export back byte for byte, and that NC configuration state survives an export and
 * import through a stream. The file tests write into fresh temporary directories and compare raw
 * bytes, so encoding, byte-order mark and line endings all count.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DorririaExtensions.ImportExport;
using Editor.ImportExport;
using Editor.Models;
using Editor.NCConfiguration;
using Xunit;

namespace Editor.Tests
{
    public class ImportExportTests
    {
        /// <summary>
        /// Extensions are written space-separated in the exact order the format must give them,
        /// because Assert.Equal compares the two sequences element by element; TextFileFormat also
        /// lists the wildcard "*", and ExeFileFormat has an empty default file.
        /// </summary>
        [Theory]
        [InlineData(typeof(NCFileFormat), "nc ncf ncl iso anc eia zennomex min mpf spf", "document1.nc")]
        [InlineData(typeof(DorririaPostFileFormat), "pst set psm mcpost mcdpost", "document1.pst")]
        [InlineData(typeof(DorririaVBScriptFileFormat), "vbs", "document1.vbs")]
        [InlineData(typeof(GenericAptFileFormat), "apt apt2", "document1.apt")]
        [InlineData(typeof(HeidenhainFileFormat), "h hh hnc", "document1.h")]
        [InlineData(typeof(LogFileFormat), "log", "document1.log")]
        [InlineData(typeof(PostTextFileFormat), "posttext", "document1.posttext")]
        [InlineData(typeof(TextFileFormat), "txt ini nci *", "document1.txt")]
        [InlineData(typeof(TransferFileFormat), "transfer", "document1.transfer")]
        [InlineData(typeof(VisualBasicFileFormat), "vb cls bas frm vdp", "document1.vb")]
        [InlineData(typeof(XmlFileFormat), "xml resx", "document1.xml")]
        [InlineData(typeof(NCConfigurationStateFileFormat), "ncconfig", "Default.ncconfig")]
        [InlineData(typeof(ExeFileFormat), "exe", "")]
        public void Format_names_its_extensions_and_default_file(Type formatType, string extensions, string defaultFile)
        {
            // Activator.CreateInstance needs each format type to have a public parameterless
            // constructor.
            var format = (IFileFormat)Activator.CreateInstance(formatType);
            Assert.Equal(extensions.Split(' '), format.Extensions);
            Assert.Equal(defaultFile, format.DefaultFilePath);
            Assert.False(string.IsNullOrEmpty(format.Name));
        }

        /// <summary>
        /// Only the version marker line ending in V22 gives UTF-8; V21, a bare "# V99" without the
        /// marker text, and an empty file all fall back to the registered Latin-1.
        /// </summary>
        [Theory]
        [InlineData("[POST_VERSION] #DO NOT MOVE OR ALTER THIS LINE# V22\nfür", true)]
        [InlineData("[POST_VERSION] #DO NOT MOVE OR ALTER THIS LINE# V21\nfür", false)]
        [InlineData("# V99 für", false)]
        [InlineData("", false)]
        public void Post_importer_decodes_utf8_only_above_version_21(string content, bool utf8)
        {
            var host = Host.Start();
            // Latin-1 is the fallback that the non-UTF-8 rows expect, and its WebName is
            // iso-8859-1.
            host.RegisterService<IEncodingOptions>(new FixedEncodingOptions(Encoding.Latin1));
            var bytes = Encoding.UTF8.GetBytes(content);
            var importer = host.Formats().FindImporter("a.pst");

            var document = (CodeDocument)importer.Import(new MemoryStream(bytes), new ImportExportOptionProvider(host));

            Assert.Equal(LanguageKey.DorririaPost, document.LanguageKey);
            Assert.Equal(utf8 ? "utf-8" : "iso-8859-1", document.Encoding.WebName);
            // In the fallback rows the UTF-8 bytes are read as Latin-1, so "ü" (bytes C3 BC) comes
            // back as the two characters "Ã¼".
            Assert.Equal(utf8 ? content : Encoding.Latin1.GetString(bytes), document.Text);
        }

        [Fact]
        public void NC_file_exports_back_with_its_text_and_encoding()
        {
            var host = Host.Start();
            host.RegisterService<IEncodingOptions>(new FixedEncodingOptions(Encoding.Latin1));
            var dir = Directory.CreateTempSubdirectory().FullName;
            // The upper-case .NC extension makes the test depend on FindImporter matching
            // extensions regardless of case; a null importer would fail it with a
            // NullReferenceException.
            var source = Path.Combine(dir, "part.NC");
            var target = Path.Combine(dir, "copy.nc");
            // Latin-1 bytes with one CRLF and one LF line ending, so the byte comparison below
            // checks that the exporter keeps the encoding and each line ending as read.
            File.WriteAllBytes(source, Encoding.Latin1.GetBytes("G01 X1. (Größe)\r\nM30\n"));

            var document = (CodeDocument)host.Formats().FindImporter(source).Import(source, new ImportExportOptionProvider(host));
            Assert.IsType<NCCodeDocument>(document);
            Assert.False(document.IsModified);
            Assert.True(host.Formats().FindExporter(document).Export(document, target));

            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
            // Exporting moves the document to the target path and leaves it unmodified.
            Assert.Equal(target, document.FilePath);
            Assert.False(document.IsModified);
        }

        [Theory]
        [InlineData("G01 X1. (Größe)\nM30\n", false)]
        [InlineData("", false)]
        [InlineData("M30\n", true)]
        public void NC_file_exports_back_byte_identical_with_a_mark_only_when_it_had_one(string text, bool mark)
        {
            var host = Host.Start();
            var dir = Directory.CreateTempSubdirectory().FullName;
            var source = Path.Combine(dir, "part.nc");
            var target = Path.Combine(dir, "copy.nc");
            // UTF8Encoding(true).GetPreamble() gives the three bytes EF BB BF and
            // UTF8Encoding(false) gives none, so each file starts with a byte-order mark exactly
            // when the row asks for one.
            File.WriteAllBytes(source, new UTF8Encoding(mark).GetPreamble().Concat(Encoding.UTF8.GetBytes(text)).ToArray());

            var document = (CodeDocument)host.Formats().FindImporter(source).Import(source, new ImportExportOptionProvider(host));
            Assert.True(host.Formats().FindExporter(document).Export(document, target));

            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
        }

        [Fact]
        public void NCConfig_state_round_trips_as_indented_utf8_without_bom()
        {
            var state = new NCConfigurationState();
            // An empty CommentEnd and a non-regex pattern check that empty strings and false flags
            // survive the round trip, not only values that were set.
            var configuration = new Editor.NCConfiguration.NCConfiguration { Name = "Lathe", CommentStart = ";", CommentEnd = "", SyncPointPattern = new CommandPattern("!", false) };
            configuration.BlockNumbering.Increment = 0.5;
            configuration.BlockNumbering.LineSkipPrefixes.Add("%");
            state.Configurations.Add(configuration);
            var stream = new MemoryStream();

            new NCConfigurationStateFileExporter().Export(state, stream);
            var bytes = stream.ToArray();
            // Export leaves the stream at its end, so the position goes back to 0 for the
            // importer; ToArray above returns all bytes whatever the position.
            stream.Position = 0;
            var read = (NCConfigurationState)new NCConfigurationStateFileImporter().Import(stream, new ImportExportOptionProvider(Host.Start()));

            // 0xEF would be the first byte of a UTF-8 byte-order mark.
            Assert.NotEqual(0xEF, bytes[0]);
            // A newline followed by two spaces before a tag shows the XML is indented by two
            // spaces.
            Assert.Contains("\n  <", Encoding.UTF8.GetString(bytes));
            var back = read.Configurations.Single();
            Assert.Equal(("Lathe", ";", "", "!", false), (back.Name, back.CommentStart, back.CommentEnd, back.SyncPointPattern.Text, back.SyncPointPattern.IsRegex));
            Assert.Equal(0.5, back.BlockNumbering.Increment);
            Assert.Equal(new[] { "%" }, back.BlockNumbering.LineSkipPrefixes);
            // 9999 comes back although the test never sets MaximumNumber.
            Assert.Equal(9999, back.BlockNumbering.MaximumNumber);
        }
    }
}
