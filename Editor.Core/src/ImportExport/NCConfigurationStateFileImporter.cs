/*
 * Reads an NCConfigurationState back from data contract XML, from a file path or from a stream.
 * The path overload opens the file read-only, with read sharing, and passes it to the stream
 * overload. The option provider is checked for null but not otherwise used.
 */
using System;
using System.IO;
using System.Xml;
using Editor.NCConfiguration;
using DorririaExtensions.ImportExport;
using Stream = System.IO.Stream;

namespace Editor.ImportExport
{
    public class NCConfigurationStateFileImporter : IFileImporter
    {
        public NCConfigurationStateFileImporter()
        {
            FileFormat = new NCConfigurationStateFileFormat();
        }

        public Type ImportType => typeof(NCConfigurationState); 

        public IFileFormat FileFormat { get; protected set; }

        public object Import(string filePath, IImportExportOptionProvider optionProvider)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            if (optionProvider == null)
            {
                throw new ArgumentNullException("optionProvider");
            }

            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The file stream stays open until deserialization finishes, then the using block
                // closes it.
                return Import(fs, optionProvider);
            }
        }

        public object Import(Stream inputStream, IImportExportOptionProvider optionProvider)
        {
            if (inputStream == null)
            {
                throw new ArgumentNullException("inputStream");
            }

            if (optionProvider == null)
            {
                throw new ArgumentNullException("optionProvider");
            }


            NCConfigurationState ret;
            // A new quotas object carries the default reader limits, so content beyond those
            // limits makes the read throw.
            using (var r = XmlDictionaryReader.CreateTextReader(
                inputStream, new XmlDictionaryReaderQuotas()))
            {
                var ser = new System.Runtime.Serialization.DataContractSerializer(typeof(NCConfigurationState));
                // The as cast returns null instead of throwing when the object read is not an
                // NCConfigurationState.
                ret = ser.ReadObject(r) as NCConfigurationState;
                r.Close();
            }

            return ret;
        }
    }
}
