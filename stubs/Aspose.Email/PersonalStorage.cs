// Plain stand-in for Aspose.Email's PST classes (the commercial library is not used here, and no
// served package writes real PST files): the "PST" is a zip archive holding a folder per PST
// folder and one .eml per message. FromFile opens such an archive again to add to it.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public class PersonalStorage : IDisposable
    {
        private ZipArchive Archive;

        public FolderInfo RootFolder { get; private set; }

        // A file that is not such an archive is closed again before the failure is passed on.
        private PersonalStorage(FileStream stream)
        {
            try
            {
                Archive = new ZipArchive(stream, ZipArchiveMode.Update);
            }
            catch
            {
                stream.Dispose();
                throw;
            }
            RootFolder = new FolderInfo(Archive, string.Empty);
        }

        public static PersonalStorage Create(string fileName, FileFormatVersion version)
        {
            return new PersonalStorage(new FileStream(fileName, FileMode.Create));
        }

        public static PersonalStorage FromFile(string fileName)
        {
            return new PersonalStorage(new FileStream(fileName, FileMode.Open));
        }

        public void Dispose()
        {
            Archive.Dispose();
        }
    }

    public class FolderInfo
    {
        private readonly ZipArchive Archive;
        private readonly string FolderPath;

        internal FolderInfo(ZipArchive archive, string folderPath)
        {
            Archive = archive;
            FolderPath = folderPath;
        }

        /// <summary>
        /// The subfolder with that name, or null when there is none.
        /// </summary>
        public FolderInfo GetSubFolder(string name)
        {
            string path = FolderPath + name + "/";
            return Archive.Entries.Any(entry => entry.FullName.StartsWith(path)) ? new FolderInfo(Archive, path) : null;
        }

        public FolderInfo AddSubFolder(string name)
        {
            string path = FolderPath + name + "/";
            Archive.CreateEntry(path);
            return new FolderInfo(Archive, path);
        }

        /// <summary>
        /// Stores the message as the folder's next numbered .eml.
        /// </summary>
        public void AddMessage(MapiMessage message)
        {
            int count = Archive.Entries.Count(entry => entry.FullName.StartsWith(FolderPath) && entry.FullName.EndsWith(".eml") && entry.FullName.IndexOf('/', FolderPath.Length) < 0);
            using (Stream stream = Archive.CreateEntry(FolderPath + (count + 1) + ".eml").Open())
            {
                message.Message.WriteTo(stream);
            }
        }
    }
}
