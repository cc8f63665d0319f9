using System;
using System.IO;
using System.Windows.Forms;

namespace DBX_to_PST
{
    static class Program
    {
        /// <summary>
        /// The .dbx the program was started on, its name without extension, the program's own
        /// folder (its tempfiles subfolder holds the converters' temporary .eml files) and the
        /// number of messages in the .dbx.
        /// </summary>
        public static string GlobalDBXFileName = string.Empty;
        public static string GlobalDBXOnlyFileName = string.Empty;
        public static string SpecialFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DBX_to_PST");
        public static int GlobalTotalCount = 0;

        /// <summary>
        /// Takes the .dbx from the first argument or, with none, from an open-file dialog;
        /// Cancel ends the program.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                GlobalDBXFileName = Path.GetFullPath(args[0]);
            }
            else
            {
                OpenFileDialog objOpenFileDialog = new OpenFileDialog();
                objOpenFileDialog.Filter = "Outlook Express Mail Folder (*.dbx)|*.dbx";
                if (objOpenFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                GlobalDBXFileName = objOpenFileDialog.FileName;
            }
            GlobalDBXOnlyFileName = Path.GetFileNameWithoutExtension(GlobalDBXFileName);
            Directory.CreateDirectory(Path.Combine(SpecialFolder, "tempfiles"));

            using (DBXToPSTConvertor.DBX objDBX = new DBXToPSTConvertor.DBX())
            {
                GlobalTotalCount = objDBX.Parse(GlobalDBXFileName);
            }

            Application.Run(new ConvertForm());
        }
    }
}
