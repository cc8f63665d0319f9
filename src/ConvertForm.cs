/*
 * Converts the messages of one DBX file, named by Program.GlobalDBXFileName, into a PST, an mbox
 * file, or single MSG, EML or EMLx files. The form loads an Aspose license when it opens. The
 * radio buttons choose the format and which dialog Browse shows, and Convert Now copies the choice
 * into fields and starts one worker thread. Each worker parses the DBX, extracts at most ten
 * messages to temporary EML files, then saves them or adds them to the target. It reports the
 * running count through MessageStatus, which marshals onto the UI thread. FOutputLocation carries
 * the chosen path from the UI to the worker.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Aspose.Email.Outlook;
using Aspose.Email.Formats.Mbox;
using Aspose.Email.Mail;
using System.Threading;
using System.Collections;
using System.Globalization;


namespace DBX_to_PST
{
    public partial class ConvertForm : Form
    {
        public ConvertForm()
        {
            InitializeComponent();
        }

        public ArrayList GEMLFileNames = new ArrayList();

        /// <summary>
        /// Path chosen in Browse. It is emptied whenever an export type radio button is clicked,
        /// and Convert Now refuses to start while it is blank.
        /// </summary>
        private string FOutputLocation = string.Empty;
        /// <summary>
        /// Read by GenerateNewPST: "New" creates the PST file, and any other value opens an
        /// existing one.
        /// </summary>
        private string PSTType = "New";
        /// <summary>
        /// Extension including its dot, set by Convert Now before GenerateMSG starts. GenerateMSG
        /// uses it for file names and to choose the save options.
        /// </summary>
        private string OutputFileType = "msg";
        /// <summary>
        /// The single worker thread. Convert Now starts a new one only when this is null or the
        /// previous thread has finished.
        /// </summary>
        private Thread objThread = null;

        /// <summary>
        /// Loads the Aspose.Email license from Config.txt, whose bytes are stored XORed with a key.
        /// EncryptDecryptLicense restores them before they reach SetLicense as a stream.
        /// Exceptions, such as a missing file, propagate to Form1_Load.
        /// </summary>
        private void ReadEncodedLicenceRead()
        {
            byte[] LicenseInByte = System.IO.File.ReadAllBytes("Config.txt");

            int key = 94;

            byte[] ActualLicense = this.EncryptDecryptLicense(System.IO.File.ReadAllBytes("Config.txt"), key);
            System.IO.MemoryStream monkeyStream = new System.IO.MemoryStream(ActualLicense);

            Aspose.Email.License licEmailOutlook = new Aspose.Email.License();
            licEmailOutlook.SetLicense(monkeyStream);
        }

        /// <summary>
        /// XORs each byte with key, so the same call encodes and decodes: 0x41 ^ 94 gives 0x1F, and
        /// 0x1F ^ 94 gives 0x41 again. An empty input returns an empty array. A negative key, or
        /// one above 255, can make the result fall outside 0..255, and then Convert.ToByte throws
        /// OverflowException.
        /// </summary>
        public byte[] EncryptDecryptLicense(byte[] licBytes, int key)
        {
            byte[] outBytes = new byte[licBytes.Length];
            for (int b = 0; b < licBytes.Length; b++)
            {
                outBytes[b] = Convert.ToByte(licBytes[b] ^ key);
            }
            return outBytes;
        }

        /// <summary>
        /// Picks the output target for the checked export type: a folder for MSG, EML and EMLx; an
        /// existing PST to open or a new PST name to save; or an mbox file name. Dialog results are
        /// not checked, so the location becomes whatever the dialog's path property holds after it
        /// closes.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                if (rdMSG.Checked == true || rdEML.Checked == true || rdEMLx.Checked == true)
                {
                    // Cleared first so that a cancelled folder dialog leaves an empty location,
                    // which Convert Now then rejects.
                    folderBrowserDialog1.SelectedPath = string.Empty;
                    folderBrowserDialog1.ShowDialog();
                    FOutputLocation = folderBrowserDialog1.SelectedPath;
                }
                else if (rdPST.Checked == true)
                {
                    if (rdExistingPST.Checked == true)
                    {
                        openFileDialog1.ShowDialog();
                        FOutputLocation = openFileDialog1.FileName;
                    }
                    else
                    {
                        saveFileDialog1.ShowDialog();
                        FOutputLocation = saveFileDialog1.FileName;
                    }

                }
                else if (rdMBoxSingle.Checked == true)
                {
                    saveFileDialog2.ShowDialog();
                    FOutputLocation = saveFileDialog2.FileName;
                }
                // The text box shows a trimmed copy, while FOutputLocation keeps the untrimmed
                // value.
                txtOutput.Text = FOutputLocation.Trim();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lower-cases the text and then title-cases it with the current culture, so "HELLO WORLD"
        /// becomes "Hello World". On any exception, such as null text, the input comes back
        /// unchanged.
        /// </summary>
        private string UpperFirst(string text)
        {
            try
            {
                return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
            }
            catch
            {
                return text;
            }
        }

        /// <summary>
        /// Subscribed after ConvertForm_Load, so it runs second. Any failure to read or apply the
        /// license is swallowed and the form opens anyway.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                ReadEncodedLicenceRead();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores the defaults: PST export, new PST, empty location, zero progress and a blank
        /// status. When called from a worker thread, it re-invokes itself on the UI thread through
        /// _ResetAll.
        /// </summary>
        private void ResetAll()
        {
            try
            {
                if (this.lblTotalMails.InvokeRequired == true)
                {
                    _ResetAll method = new _ResetAll(ResetAll);
                    this.Invoke(method, new object[] { });
                }
                else
                {
                    rdNewPST.Checked = true;
                    txtOutput.Text = string.Empty;
                    FOutputLocation = string.Empty;
                    progressBar1.Value = 0;
                    lblTotalMails.Text = string.Empty;
                    rdPST.Checked = true;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Runs on a worker thread. It writes the messages as single files into the FOutputLocation
        /// folder, as it was when the run started, with the extension taken from OutputFileType. A
        /// failure on one message skips only that message; a failure in Parse ends the run without
        /// a message to the user.
        /// </summary>
        private void GenerateMSG()
        {
            try
            {
                int MessageCount = 0;
                string Target = FOutputLocation;
                using (DBXToPSTConvertor.DBX objDBX = new DBXToPSTConvertor.DBX())
                {
                    try
                    {
                        // Parse returns the number of messages in the DBX, and zero or less skips
                        // the loop.
                        int totalcount = objDBX.Parse(Program.GlobalDBXFileName);
                        if (totalcount > 0)
                        {
                            for (int index = 0; index < totalcount;index++)
                            {
                                // Only indexes 0 through 9 are converted, so a run produces at
                                // most ten messages whatever totalcount is.
                                if (index > 9)
                                {
                                    break;
                                }
                                else
                                {
                                    try
                                    {
                                        // A new GUID name per message keeps temporary files from
                                        // colliding. The file is deleted only after the message
                                        // has been saved and reported.
                                        string filename = Program.SpecialFolder + "\\tempfiles\\" + System.Guid.NewGuid().ToString() + ".eml";
                                        objDBX.Extract(index, filename);

                                        Aspose.Email.Mail.MailMessage message = Aspose.Email.Mail.MailMessage.Load(filename, new Aspose.Email.Mail.EmlLoadOptions());
                                        // The MAPI form is used only to read Subject, and the save
                                        // below writes message.
                                        Aspose.Email.Outlook.MapiMessage outlookmessage = Aspose.Email.Outlook.MapiMessage.FromMailMessage(message);
                                        // Default name is the 1-based position plus the extension,
                                        // so index 2 with ".msg" gives "3.msg".
                                        String OutputFile = (index + 1) + OutputFileType;
                                        try
                                        {
                                            // A null Subject throws here, and the catch falls back
                                            // to the numbered name.
                                            OutputFile = outlookmessage.Subject.ToLower();
                                            if (OutputFile.Trim() == string.Empty)
                                                OutputFile = (index + 1) + OutputFileType;
                                            else
                                            {
                                                // A trimmed subject longer than 30 characters keeps
                                                // its first 30. For index 2, the subject "Re:
                                                // Hello?" becomes "re: hello?", loses ':' and '?',
                                                // and ends as "re hello_3.msg".
                                                OutputFile = (OutputFile.Trim().Length <= 30) ? OutputFile.Trim() : OutputFile.Trim().Substring(0, 30);
                                                // The _N suffix keeps two messages with the same
                                                // subject from getting the same name within one run.
                                                OutputFile = returnValidFileName(OutputFile, (index + 1));
                                            }
                                        }
                                        catch
                                        {
                                            OutputFile = (index + 1) + OutputFileType;
                                        }

                                        // ".msg" and ".emlx" have their own save options; every
                                        // other format is saved with the EML save options.
                                        if (OutputFileType == ".msg")
                                        {
                                            message.Save(Target + "\\" + OutputFile, Aspose.Email.Mail.SaveOptions.DefaultMsg);
                                        }
                                        else if (OutputFileType == ".emlx")
                                        {
                                            message.Save(Target + "\\" + OutputFile, Aspose.Email.Mail.SaveOptions.DefaultEmlx);
                                        }
                                        else
                                        {
                                            message.Save(Target + "\\" + OutputFile, Aspose.Email.Mail.SaveOptions.DefaultEml);
                                        }

                                        // MessageCount is incremented first and the new value is
                                        // reported, so the first message reports 1.
                                        MessageStatus(MessageCount = MessageCount + 1);
                                        try
                                        {
                                            System.IO.File.Delete(filename);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the chosen format in fields that the worker thread reads, then starts one
        /// background thread, unless the one started before is still running. If no export type
        /// is checked, objThread stays null and Start throws.
        /// </summary>
        private void btnConvertNow_Click(object sender, EventArgs e)
        {
            if (FOutputLocation.Trim() == string.Empty)
            {
                MessageBox.Show("Please select output location.");
            }
            else if (objThread == null || objThread.IsAlive == false)
            {
                lblTotalMails.Text = "Processing...Please wait...";
                objThread = null;

                if (rdMSG.Checked == true || rdEML.Checked == true || rdEMLx.Checked == true)
                {
                    if (rdMSG.Checked == true)
                    {
                        OutputFileType = ".msg";
                    }
                    else if (rdEML.Checked == true)
                    {
                        OutputFileType = ".eml";
                    }
                    else if (rdEMLx.Checked == true)
                    {
                        OutputFileType = ".emlx";
                    }

                    objThread = new Thread(new ThreadStart(GenerateMSG));
                }
                else if (rdPST.Checked == true)
                {
                    if (rdExistingPST.Checked == true)
                    {
                        PSTType = "Existing";
                    }
                    else
                    {
                        PSTType = "New";
                    }

                    objThread = new Thread(new ThreadStart(GenerateNewPST));
                }
                else if (rdMBoxSingle.Checked == true)
                {
                    objThread = new Thread(new ThreadStart(CreateMBOX));
                }

                objThread.Start();
            }
        }

        /// <summary>
        /// Scales the progress bar to Program.GlobalTotalCount, the range MessageStatus fills. It
        /// runs before Form1_Load because it is subscribed first.
        /// </summary>
        private void ConvertForm_Load(object sender, EventArgs e)
        {
            progressBar1.Maximum = Program.GlobalTotalCount;
        }

        /// <summary>
        /// Adds the extracted messages to a subfolder of the PST root named
        /// Program.GlobalDBXOnlyFileName. It creates the PST or opens an existing one according to
        /// PSTType. The target path is copied once at the start, so browsing during the run does
        /// not change where messages go.
        /// </summary>
        private void GenerateNewPST()
        {
            try
            {
                ArrayList arrFolders = new ArrayList();
                arrFolders.Add("Inbox");
                arrFolders.Add("Drafts");
                arrFolders.Add("Junk E-mail");
                arrFolders.Add("Outbox");
                arrFolders.Add("RSS Feeds");
                arrFolders.Add("Sent Items");
                arrFolders.Add("Contacts");

                int MessageCount = 0;

                string Target = FOutputLocation;
                Aspose.Email.Outlook.Pst.PersonalStorage personalStorage;
                try
                {
                    // A new file uses the Unicode PST format. If opening or creating fails, the
                    // status label says so and the method returns.
                    if (PSTType == "New")
                        personalStorage = Aspose.Email.Outlook.Pst.PersonalStorage.Create(Target, Aspose.Email.Outlook.Pst.FileFormatVersion.Unicode);
                    else
                        personalStorage = Aspose.Email.Outlook.Pst.PersonalStorage.FromFile(Target);
                }
                catch
                {
                    ErrorStatus("Could not create or open the PST file.");
                    return;
                }

                Aspose.Email.Outlook.Pst.FolderInfo rootFolder = personalStorage.RootFolder;
                // An existing PST may already have a folder with this name, and it is then reused.
                // Nothing here checks for messages already in that folder, so converting the same
                // DBX twice into one PST adds each message again.
                Aspose.Email.Outlook.Pst.FolderInfo inboxFolder = rootFolder.GetSubFolder(Program.GlobalDBXOnlyFileName);
                if (inboxFolder == null)
                {
                    inboxFolder = rootFolder.AddSubFolder(Program.GlobalDBXOnlyFileName);
                }

                using (DBXToPSTConvertor.DBX objDBX = new DBXToPSTConvertor.DBX())
                {
                    try
                    {
                        int totalcount = objDBX.Parse(Program.GlobalDBXFileName);
                        if (totalcount > 0)
                        {
                            for (int index = 0; index < totalcount; index++)
                            {
                                if (index > 9)
                                {
                                    break;
                                }
                                else
                                {
                                    try
                                    {
                                        string filename = Program.SpecialFolder + "\\tempfiles\\" + System.Guid.NewGuid().ToString() + ".eml";
                                        objDBX.Extract(index, filename);

                                        Aspose.Email.Mail.MailMessage message = Aspose.Email.Mail.MailMessage.Load(filename, new Aspose.Email.Mail.EmlLoadOptions());
                                        MapiMessage objMapiMessage = MapiMessage.FromMailMessage(message);
                                        inboxFolder.AddMessage(objMapiMessage);
                                        MessageStatus(MessageCount = MessageCount + 1);
                                        try
                                        {
                                            System.IO.File.Delete(filename);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Reached even when Parse fails, because that exception is swallowed inside the
                // using block, so the PST is still closed with whatever messages were added.
                personalStorage.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes every converted message into one mbox file at FOutputLocation using the mboxrd
        /// variant. The writer is disposed only on the normal path. If the file cannot be created
        /// or written, the status label says so.
        /// </summary>
        private void CreateMBOX()
        {
            try
            {

                // The writer is created before the DBX is parsed. If it cannot be created, the
                // outer catch shows the error text and nothing is parsed.
                MboxStorageWriter objMboxStorageWriter = new MboxrdStorageWriter(FOutputLocation, false);

                int MessageCount = 0;
                using (DBXToPSTConvertor.DBX objDBX = new DBXToPSTConvertor.DBX())
                {
                    try
                    {
                        int totalcount = objDBX.Parse(Program.GlobalDBXFileName);
                        if (totalcount > 0)
                        {
                            for (int index = 0; index < totalcount; index++)
                            {
                                if (index > 9)
                                {
                                    break;
                                }
                                else
                                {
                                    try
                                    {
                                        string filename = Program.SpecialFolder + "\\tempfiles\\" + System.Guid.NewGuid().ToString() + ".eml";
                                        objDBX.Extract(index, filename);

                                        Aspose.Email.Mail.MailMessage message = Aspose.Email.Mail.MailMessage.Load(filename, new Aspose.Email.Mail.EmlLoadOptions());
                                        // Messages are appended in DBX index order.
                                        objMboxStorageWriter.WriteMessage(message);
                                        MessageStatus(MessageCount = MessageCount + 1);
                                        try
                                        {
                                            System.IO.File.Delete(filename);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                objMboxStorageWriter.Dispose();
            }
            catch
            {
                ErrorStatus("Could not write the mbox file.");
            }
        }

        /// <summary>
        /// Delegate shapes that let MessageStatus and ResetAll re-invoke themselves on the UI
        /// thread.
        /// </summary>
        private delegate void _MessageStatus(int Total);

        private delegate void _ResetAll();

        /// <summary>
        /// Updates the status label and the progress bar. Called from a worker, it re-enters itself
        /// through Invoke, which blocks the worker until the UI thread has run it. Zero shows the
        /// start text, and any other value shows the count, so 4 gives "Total Messages Processed:-
        /// 4".
        /// </summary>
        private void MessageStatus(int Total)
        {
            try
            {
                if (this.lblTotalMails.InvokeRequired == true)
                {
                    _MessageStatus method = new _MessageStatus(MessageStatus);
                    this.Invoke(method, new object[] { Total });
                }
                else
                {
                    if (Total == 0)
                    {
                        lblTotalMails.Text = "Processing started. Please wait...";
                    }
                    else
                    {
                        lblTotalMails.Text = "Total Messages Processed:- " + Total.ToString();
                    }
                    // If Total exceeds the Maximum set in ConvertForm_Load, this assignment throws
                    // and the exception is swallowed. The label is updated, but the bar keeps its
                    // old value.
                    progressBar1.Value = Total;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Safe to call from any thread, like MessageStatus: it shows a failure in the status label
        /// in place of the processing text.
        /// </summary>
        private void ErrorStatus(string Text)
        {
            try
            {
                // Invoke runs the delegate on the UI thread even when called from it. If the
                // form's handle is gone, the exception is swallowed.
                this.Invoke(new MethodInvoker(delegate { lblTotalMails.Text = Text; }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Choosing PST enables the new/existing choice and clears the location, so Browse must be
        /// used again before Convert Now will run.
        /// </summary>
        private void rdPST_Click(object sender, EventArgs e)
        {
            try
            {
                grpOtherOptions.Enabled = true;
                txtOutput.Text = string.Empty;
                FOutputLocation = string.Empty;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the MSG, EML, EMLx and mbox buttons. The new/existing PST choice does not
        /// apply to these, so its group is disabled, and the location is cleared so a fresh Browse
        /// is needed.
        /// </summary>
        private void rdMSG_Click(object sender, EventArgs e)
        {
            try
            {
                grpOtherOptions.Enabled = false;
                txtOutput.Text = string.Empty;
                FOutputLocation = string.Empty;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every character that is invalid in file names or paths, then appends "_" plus
        /// incr and OutputFileType. For example, "a/b" with incr 5 and ".eml" gives "ab_5.eml". On
        /// an exception, such as null input, it returns only incr followed by ".eml".
        /// </summary>
        private string returnValidFileName(string filename, int incr)
        {
            try
            {
                string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                for (int ia = 0; ia < invalidChars.Length; ia++)
                {
                    filename = filename.Replace(invalidChars[ia].ToString(), "");
                }
                return filename + "_" + incr.ToString() + OutputFileType;
            }
            catch
            {
                return incr.ToString() + ".eml";
            }
        }
    }
}
