/*
 * Bundles an XML machine definition file with every file its attributes point at into
 * serialization data, and unpacks them again into a folder under the temp directory. GetObjectData
 * stores the main file's name and bytes. It then scans every attribute of every XML node, and for
 * each value that resolves to an existing file it stores the value and that file's bytes under
 * indexed keys. The deserializing constructor writes each referenced file into a folder named
 * after the main file and replaces references in the main file text with the names from
 * GetFlatPath. It then writes the main file there and points MainFilePath at it. Both sides must
 * use the same key strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace MeldeRix
{
    [Serializable]
    public sealed partial class MachineDefinitionFile : ISerializable
    {
        /// <summary>
        /// These keys are shared by GetObjectData and the deserializing constructor, so changing
        /// any string makes earlier serialized data unreadable.
        /// </summary>
        private static readonly string MACHINE_DEFINITION_FILE_NAME_KEY = "MachineDefinitionFileName";
        private static readonly string MACHINE_DEFINITION_FILE_DATA_KEY = "MachineDefionitionFileData";
        /// <summary>
        /// The zero-based index is appended to these prefixes, e.g. ReferencedFileName0 and
        /// ReferencedFileData0 for the first stored file.
        /// </summary>
        private static readonly string REFERENCED_FILE_NAME_KEY_PREFIX = "ReferencedFileName";
        private static readonly string REFERENCED_FILE_DATA_KEY_PREFIX = "ReferencedFileData";
        private static readonly string NUM_REFERENCED_FILES_KEY = "NumReferencedFiles";
        /// <summary>
        /// GetObjectData reads this file, so it must name an existing file before serialization;
        /// the parameterless constructor leaves it empty.
        /// </summary>
        private string m_mainFilePath = "";


        public string MainFilePath
        {
            get
            {
                return this.m_mainFilePath;
            }
            private set
            {
                this.m_mainFilePath = value;
            }
        }


        /// <summary>
        /// Constructor for restoring the serialized data
        /// </summary>
        protected MachineDefinitionFile(SerializationInfo info, StreamingContext context)
        {
            int i;
            string fileName, mainFileContent, path, flatFileName;
            int count;
            string mainFileName;


            Type byteArrayType = typeof(byte[]);
            mainFileName = info.GetString(MACHINE_DEFINITION_FILE_NAME_KEY);
            byte[] mainFileData = (byte[])info.GetValue(MACHINE_DEFINITION_FILE_DATA_KEY, byteArrayType);

            // The folder is the temp path plus the main file name without extension, e.g. Mill for
            // Mill.xml. A later deserialization of a file with the same name reuses the folder and
            // overwrites its files.
            path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(mainFileName));
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            
            // GetPathInFolder throws SerializationException if the stored name would resolve
            // outside the folder.
            this.m_mainFilePath = GetPathInFolder(path, Path.GetFileName(mainFileName));
            // The main file is kept as text so reference names can be replaced before it is
            // written out at the end.
            mainFileContent = new StreamReader(new MemoryStream(mainFileData)).ReadToEnd();
            count = info.GetInt32(NUM_REFERENCED_FILES_KEY);
            for (i = 0; i < count; i++)
            {
                fileName = info.GetString(REFERENCED_FILE_NAME_KEY_PREFIX + i);
                byte[] data = (byte[])info.GetValue(REFERENCED_FILE_DATA_KEY_PREFIX + i, byteArrayType);
                // Each referenced file is written under its flattened name. When that name differs
                // from the stored one, every occurrence of the stored string in the main file text
                // is replaced.
                flatFileName = GetFlatPath(fileName);
                File.WriteAllBytes(GetPathInFolder(path, flatFileName), data);
                if (!flatFileName.Equals(fileName))
                {
                    mainFileContent = mainFileContent.Replace(fileName, flatFileName);
                }
            }
            // The main file is written last, after all replacements, so it carries the rewritten
            // names.
            File.WriteAllText(this.m_mainFilePath, mainFileContent);
        }


        /// <summary>
        /// Only stores the path; nothing is read until GetObjectData.
        /// </summary>
        public MachineDefinitionFile(string path)
        {
            this.m_mainFilePath = path;
        }


        public MachineDefinitionFile()
        {
        }




        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            XmlReader xmlReader;
            int i, count;
            HashSet<string> filenames;
            string attributeValue, referencedFilePath;
            byte[] referencedData;
            string referencedDataKey, referencedNameKey, countKey;
            string mainFileName;
            byte[] mainFileData;
            string mainFileDataKey;
            string mainFileNameKey;

            // Only the file name is stored, not its folder, so the deserializing side picks its
            // own location.
            mainFileName = Path.GetFileName(this.m_mainFilePath);
            mainFileNameKey = MACHINE_DEFINITION_FILE_NAME_KEY;
            info.AddValue(mainFileNameKey, mainFileName);
            mainFileData = File.ReadAllBytes(this.m_mainFilePath);
            mainFileDataKey = MACHINE_DEFINITION_FILE_DATA_KEY;
            info.AddValue(mainFileDataKey, mainFileData);
            filenames = new HashSet<string>();
            // Every attribute value of every node is tested as a path, so any attribute whose
            // value names an existing file is included, whatever the attribute means.
            using (xmlReader = XmlReader.Create(this.m_mainFilePath))
            if (xmlReader.Read())
            {
                do
                {
                    for (i = 0; i < xmlReader.AttributeCount; i++)
                    {
                        attributeValue = xmlReader.GetAttribute(i);
                        if (File.Exists(GetRootedPath(attributeValue)))
                        {
                            // The HashSet drops exact duplicates, so a file named by several
                            // attributes is stored once. Different spellings of one file, e.g.
                            // relative and absolute, stay separate entries.
                            filenames.Add(attributeValue);
                        }
                    }
                }
                while (xmlReader.Read());
            }

            // The count is written before the entries so the constructor knows how many indexed
            // keys to read.
            count = filenames.Count;
            countKey = NUM_REFERENCED_FILES_KEY;
            info.AddValue(countKey, count);
            i = 0;
            foreach (string fileName in filenames)
            {
                referencedFilePath = fileName;
                // The stored name is the attribute value as written, while the bytes come from the
                // rooted path.
                referencedData = File.ReadAllBytes(GetRootedPath(referencedFilePath));
                referencedNameKey = REFERENCED_FILE_NAME_KEY_PREFIX + i;
                info.AddValue(referencedNameKey, referencedFilePath);
                referencedDataKey = REFERENCED_FILE_DATA_KEY_PREFIX + i;
                info.AddValue(referencedDataKey, referencedData);
                i++;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsFile(string str)
        {
            return File.Exists(GetRootedPath(str));
        }

        /// <summary>
        /// Rejects names that resolve outside the folder. The folder is normalized to exactly one
        /// trailing separator, so with folder C:\t\Mill the name ..\x.xml resolves to C:\t\x.xml,
        /// which does not start with C:\t\Mill\, and an exception is thrown. The trailing separator
        /// also keeps C:\t\Mill2 from matching. The comparison ignores case.
        /// </summary>
        private static string GetPathInFolder(string folder, string fileName)
        {
            string folderPath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(folder, fileName));
            if (!fullPath.StartsWith(folderPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new SerializationException("File name '" + fileName + "' lies outside the machine definition folder.");
            }
            return fullPath;
        }

        /// <summary>
        /// Relative values are resolved against the main file's directory, not the process's
        /// current directory.
        /// </summary>
        private string GetRootedPath(string absOrRelPath)
        {
            if (Path.IsPathRooted(absOrRelPath))
            {
                return absOrRelPath;
            }
            return Path.Combine(Path.GetDirectoryName(m_mainFilePath), absOrRelPath);
        }
    }
}
