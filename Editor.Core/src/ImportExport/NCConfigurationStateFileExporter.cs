/*
 * Writes an NCConfigurationState as indented XML through the data contract serializer, either to a
 * file or to a caller's stream. The path overload opens the file and passes it to the stream
 * overload, which returns true once writing has finished.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Editor.NCConfiguration;
using DorririaExtensions.ImportExport;
using Stream = System.IO.Stream;

namespace Editor.ImportExport
{
    public class NCConfigurationStateFileExporter : IFileExporter
    {
        public NCConfigurationStateFileExporter()
        {
            FileFormat = new NCConfigurationStateFileFormat();
        }

        public Type ExportType => typeof (NCConfigurationState); 

        public IFileFormat FileFormat { get; protected set; }

        public bool Export(object model, string filePath)
        {
            // Null and every model type other than NCConfigurationState throw
            // ArgumentNullException here.
            if (!(model is NCConfigurationState))
            {
                throw new ArgumentNullException("NCConfigurationState");
            }

            bool returnResult;
            // FileMode.Create overwrites an existing file, so the old contents are replaced, not
            // appended to.
            using (var fileStream = new FileStream(filePath, FileMode.Create))
            {
                returnResult = Export(model, fileStream);
                fileStream.Close();
            }

            return returnResult;
        }

        public bool Export(object model, Stream outputStream)
        {
            var vm = model as NCConfigurationState;
            if (vm == null)
            {
                throw new ArgumentNullException("NCConfigurationState");
            }

            var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(NCConfigurationState));
            // The XML is UTF-8 with no byte-order mark. CloseOutput false leaves the caller's
            // stream open after both writers are disposed.
            using (var writer = XmlWriter.Create(outputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false, Indent = true }))
            using (var outWriter = XmlDictionaryWriter.CreateDictionaryWriter(writer))
            {
                // Disposing the writers at the end of the using blocks flushes the XML to the
                // stream before true is returned.
                serializer.WriteObject(outWriter, vm);
            }

            return true;
        }
    }
}
