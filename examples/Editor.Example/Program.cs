// The host's part for the editor module: takes the module in, then imports an NC file and a post
// file through the formats it registered and exports the NC document again.
using System;
using System.IO;
using System.Linq;
using ActiproSoftware.Text.Implementation;
using Editor.Common.SyntaxLanguages.NC;
using Editor.Common.SyntaxLanguages.NC.Parser;
using Editor.ImportExport;
using Editor.NCConfiguration;
using Editor.Services;
using Editor.Services.BlockNumbering;
using Editor.ViewModels.NCConfigurationManagement;
using NcConfig = Editor.NCConfiguration.NCConfiguration;
using DorririaExtensions.ImportExport;
using DorririaExtensions.Infrastructure;
using DorririaExtensions.Infrastructure.Services.ApplicationOptions;
using Editor;
using Editor.Models;

internal static class Program
{
    private static int Main(string[] args)
    {
        // Fewer than two paths prints the usage and exits with 2; the optional third argument only
        // picks the export path.
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: Editor.Example <nc file> <post file> [export path]");
            return 2;
        }

        // The format registry and the other services enter the host before the module is
        // initialized, so they are present while Initialize runs; the option provider is built
        // from the host afterwards and registered last.
        var host = new ExtensionHost();
        var formats = new FileFormatRegistry();
        host.RegisterService<IFileFormatRegistry>(formats);
        host.RegisterService<IApplicationOptionsManager>(new ApplicationOptionsManager());
        host.RegisterService<Prism.Events.IEventAggregator>(new Prism.Events.EventAggregator());
        host.RegisterService(new CodeExpert.Shared.Debugger.DebuggerManager());
        host.RegisterService(new CodeExpert.Shared.Debugger.IntellisenseManager());
        new EditorModule().Initialize(host);
        var options = new ImportExportOptionProvider(host);
        host.RegisterService<IImportExportOptionProvider>(options);

        var nc = Import(formats, options, args[0]);
        // The post file is imported only to report it; its document is dropped, and only the NC
        // document goes on to the export and the text jobs.
        Import(formats, options, args[1]);

        var exporter = formats.FindExporter(nc);
        if (exporter == null)
        {
            Console.WriteLine($"{Path.GetFileName(args[0])}: not exported, its format has no exporter");
        }
        else
        {
            // Without a third argument the export goes to the temp folder, under the exporter
            // format's default file path.
            var exportPath = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), exporter.FileFormat.DefaultFilePath);
            exporter.Export(nc, exportPath);
            Console.WriteLine($"exported {exportPath}: {new FileInfo(exportPath).Length} bytes");
        }

        // The NC jobs on the editor's text model, with the default NC configuration.
        var configuration = new NcConfig();
        configuration.BlockNumbering.LineSkipPrefixes.Add("%");
        var language = (NCSyntaxLanguage)host.GetService<ISyntaxLanguageManager>().LoadLanguage(LanguageKey.NC);
        // The new text document has the plain-text language until the NC language is assigned
        // below, so block numbering runs while the document is still plain text.
        var text = new CodeTextDocument(nc.Text);
        var blockNumbering = host.GetService<IBlockNumberingManager>();
        blockNumbering.InsertBlockNumbers(text, configuration);
        Console.WriteLine("block numbers inserted:");
        foreach (var line in text.CurrentSnapshot.Lines.Take(4))
        {
            Console.WriteLine("  " + line.Text);
        }
        blockNumbering.RemoveBlockNumbers(text, configuration);
        // Shows the second line, or the first when the text has only one: Lines.Count is never
        // below one, so Count - 1 is at least 0.
        Console.WriteLine($"block numbers removed: {text.CurrentSnapshot.Lines[Math.Min(1, text.CurrentSnapshot.Lines.Count - 1)].Text}");

        // The extent characters are keyed by this document and set before Language, because
        // setting Language parses the snapshot at once and ParseData is read right after.
        language.ExtentAddressCharacters[text] = configuration.ExtentAddressCharacters.Split(';');
        text.Language = language;
        var parseData = (NCParseData)text.ParseData;
        foreach (var extent in parseData.Extents)
        {
            Console.WriteLine($"extents {extent.FindText}: {extent.Minimum} .. {extent.Maximum}");
        }
        Console.WriteLine("sync points: " + string.Join(", ", parseData.SyncPoints.Select(r => $"{r.Text} (line {r.StartLine.Index + 1})")));

        // The language manager's key for each file, and the NC configurations saved as .ncconfig.
        var languages = host.GetService<ISyntaxLanguageManager>();
        Console.WriteLine($"language keys: {Path.GetExtension(args[0])} {languages.GetLanguageKey(Path.GetExtension(args[0]))}, {Path.GetExtension(args[1])} {languages.GetLanguageKey(Path.GetExtension(args[1]))}");
        var state = host.GetService<NCConfigurationState>();
        var configurationEditor = new ConfigurationEditorViewModel(state, null);
        configurationEditor.Copy("Lathe");
        configurationEditor.SelectedConfiguration.CommentStart = ";";
        configurationEditor.SelectedConfiguration.CommentEnd = "";
        var statePath = Path.Combine(Path.GetTempPath(), new NCConfigurationStateFileFormat().DefaultFilePath);
        // The saved state includes the Lathe copy whose comment delimiters were just changed.
        formats.FindExporter(state).Export(state, statePath);
        Console.WriteLine($"NC configurations ({string.Join(", ", state.Configurations.Select(c => c.Name))}) saved to {statePath}");

        Console.WriteLine("default file names:");
        foreach (var importer in formats.Importers)
        {
            Console.WriteLine($"  {importer.FileFormat.Name}: {importer.FileFormat.DefaultFilePath}");
        }
        return 0;
    }

    /// <summary>
    /// Picks the importer by the file's path and casts whatever it returns to CodeDocument.
    /// </summary>
    private static CodeDocument Import(FileFormatRegistry formats, IImportExportOptionProvider options, string path)
    {
        var importer = formats.FindImporter(path);
        var document = (CodeDocument)importer.Import(path, options);
        // Splitting on '\n' gives one more piece than there are newlines, and a trailing newline
        // or empty text drops that extra piece: "a\nb" gives 2, "a\nb\n" splits into 3 and gives
        // 2, "" gives 0.
        var lines = document.Text.Split('\n').Length - (document.Text.Length == 0 || document.Text.EndsWith("\n") ? 1 : 0);
        Console.WriteLine($"{Path.GetFileName(path)}: {importer.FileFormat.Name}, language {document.LanguageKey}, encoding {document.Encoding.WebName}, {lines} lines");
        return document;
    }
}
