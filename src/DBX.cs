using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DBXToPSTConvertor
{
    /// <summary>
    /// Reads the messages of an Outlook Express 5/6 message store (.dbx). Parse opens the file and
    /// lists its message info objects in the message tree's order; Extract writes one message
    /// out as it is stored. Dispose closes the file.
    /// </summary>
    public class DBX : IDisposable
    {
        private static readonly byte[] Signature = { 0xCF, 0xAD, 0x12, 0xFE, 0xC5, 0xFD, 0x74, 0x6F };

        private FileStream DBXStream;
        private BinaryReader DBXReader;
        private List<int> MessageInfos = new List<int>();

        /// <summary>
        /// Returns the number of messages in the store; a file that is not a message store
        /// (another signature, e.g. Folders.dbx) holds none.
        /// </summary>
        public int Parse(string fileName)
        {
            DBXStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            DBXReader = new BinaryReader(DBXStream);
            MessageInfos.Clear();

            if (!DBXReader.ReadBytes(Signature.Length).SequenceEqual(Signature))
            {
                return 0;
            }

            int root = ReadInt(0xE4);
            if (root != 0)
            {
                ReadNode(root);
            }
            return MessageInfos.Count;
        }

        /// <summary>
        /// Collects the values of a tree node in order: the child at 0x08, then each entry's
        /// value followed by the values of its child.
        /// </summary>
        private void ReadNode(int node)
        {
            int child = ReadInt(node + 0x08);
            if (child != 0)
            {
                ReadNode(child);
            }

            DBXStream.Position = node + 0x11;
            int entries = DBXReader.ReadByte();
            for (int i = 0; i < entries; i++)
            {
                int entry = node + 0x18 + 12 * i;
                MessageInfos.Add(ReadInt(entry));
                int entryChild = ReadInt(entry + 4);
                if (entryChild != 0)
                {
                    ReadNode(entryChild);
                }
            }
        }

        /// <summary>
        /// Writes message number index (0-based, in tree order) to fileName: the text parts of
        /// its chain of message objects, joined byte for byte.
        /// </summary>
        public void Extract(int index, string fileName)
        {
            int info = MessageInfos[index];
            DBXStream.Position = info + 0x0A;
            int count = DBXReader.ReadByte();
            int data = info + 0x0C + 4 * count;

            int message = 0;
            for (int i = 0; i < count; i++)
            {
                int entry = ReadInt(info + 0x0C + 4 * i);
                if ((entry & 0x7F) == 0x04)
                {
                    int value = (int)((uint)entry >> 8);
                    message = (entry & 0x80) != 0 ? value : ReadInt(data + value);
                    break;
                }
            }

            using (FileStream output = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                while (message != 0)
                {
                    int length = ReadInt(message + 0x08);
                    int next = ReadInt(message + 0x0C);
                    output.Write(DBXReader.ReadBytes(length), 0, length);
                    message = next;
                }
            }
        }

        private int ReadInt(int offset)
        {
            DBXStream.Position = offset;
            return DBXReader.ReadInt32();
        }

        public void Dispose()
        {
            if (DBXReader != null)
            {
                DBXReader.Close();
            }
        }
    }
}
