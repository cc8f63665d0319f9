using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DBX_to_PST.Tests
{
    /// <summary>
    /// Drives the Export Options window as a user would: the program's start is set up as Main
    /// sets it, the form is shown, a radio button is clicked, the location is set as Browse sets
    /// it, and Convert Now runs its worker thread while the test pumps the form's messages.
    /// Needs a display (xvfb-run) and MONO_IOMAP=all for the form's backslash paths.
    /// </summary>
    public class ConvertFormTests
    {
        private static readonly string[] Names = { "hello world_1", "2", "lunchfriday_3", "quarterly report_4", "a very long subject line that _5", "from lines_6", "message 7_7", "message 8_8", "message 9_9", "message 10_10" };
        private static readonly string[] Subjects = { "Hello World", "", "Lunch/Friday", "Quarterly Report", "A very long subject line that goes past thirty", "From lines", "Message 7", "Message 8", "Message 9", "Message 10" };

        private static ConvertForm Start()
        {
            Program.GlobalDBXFileName = Path.GetFullPath(Path.Combine("data", "Inbox.dbx"));
            Program.GlobalDBXOnlyFileName = "Inbox";
            Directory.CreateDirectory(Path.Combine(Program.SpecialFolder, "tempfiles"));
            using (DBXToPSTConvertor.DBX objDBX = new DBXToPSTConvertor.DBX())
            {
                Program.GlobalTotalCount = objDBX.Parse(Program.GlobalDBXFileName);
            }
            ConvertForm form = new ConvertForm();
            form.Show();
            return form;
        }

        private static T Field<T>(ConvertForm form, string name)
        {
            return (T)typeof(ConvertForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Choose(ConvertForm form, string radio, string location)
        {
            Field<RadioButton>(form, radio).PerformClick();
            typeof(ConvertForm).GetField("FOutputLocation", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, location);
            Field<TextBox>(form, "txtOutput").Text = location;
        }

        private static void ConvertNow(ConvertForm form)
        {
            Assert.Equal("Total Messages Processed:- 10", ConvertNowStatus(form));
            Assert.Equal(10, Field<ProgressBar>(form, "progressBar1").Value);
        }

        // Clicks Convert Now and pumps the form's messages until the worker thread has ended.
        private static string ConvertNowStatus(ConvertForm form)
        {
            Field<Button>(form, "btnConvertNow").PerformClick();
            Thread worker = Field<Thread>(form, "objThread");
            Stopwatch watch = Stopwatch.StartNew();
            while (worker.IsAlive)
            {
                Assert.True(watch.Elapsed < TimeSpan.FromMinutes(1), "The conversion did not end.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return Field<Label>(form, "lblTotalMails").Text;
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        private static string[] FileNames(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void StartRunsBothLoadHandlersWithoutConfigAndSetsTheProgressMaximum()
        {
            Assert.False(File.Exists("Config.txt"));
            using (ConvertForm form = Start())
            {
                Assert.Equal(12, Field<ProgressBar>(form, "progressBar1").Maximum);
            }
        }

        [Fact]
        public void ChoosingAnExportTypeClearsTheLocationAndEnablesPSTOptionsForPSTOnly()
        {
            using (ConvertForm form = Start())
            {
                Choose(form, "rdMSG", "somewhere");
                Field<RadioButton>(form, "rdMBoxSingle").PerformClick();
                Assert.False(Field<GroupBox>(form, "grpOtherOptions").Enabled);
                Assert.Equal(string.Empty, Field<string>(form, "FOutputLocation"));
                Assert.Equal(string.Empty, Field<TextBox>(form, "txtOutput").Text);

                Choose(form, "rdEML", "somewhere");
                Field<RadioButton>(form, "rdPST").PerformClick();
                Assert.True(Field<GroupBox>(form, "grpOtherOptions").Enabled);
                Assert.Equal(string.Empty, Field<string>(form, "FOutputLocation"));
                Assert.Equal(string.Empty, Field<TextBox>(form, "txtOutput").Text);
            }
        }

        [Fact]
        public void MSGWritesTheFirstTenMessagesAsOutlookMessagesNamedFromTheSubject()
        {
            string folder = NewFolder();
            using (ConvertForm form = Start())
            {
                Choose(form, "rdMSG", folder);
                ConvertNow(form);
            }
            Assert.Equal(Names.Select(name => name + ".msg").OrderBy(name => name), FileNames(folder));
            for (int index = 0; index < 10; index++)
            {
                using (MsgReader.Outlook.Storage.Message message = new MsgReader.Outlook.Storage.Message(Path.Combine(folder, Names[index] + ".msg"), FileAccess.Read))
                {
                    Assert.Equal(Subjects[index], message.Subject ?? string.Empty);
                    Assert.Contains(index == 3 ? "Line 12 of the quarterly report" : index == 5 ? "From here" : "Body of message " + (index + 1), message.BodyText);
                }
            }
        }

        [Theory]
        [InlineData("rdEML", ".eml")]
        [InlineData("rdEMLx", ".emlx")]
        public void EMLAndEMLXWriteTheFirstTenMessagesNamedFromTheSubject(string radio, string extension)
        {
            string folder = NewFolder();
            using (ConvertForm form = Start())
            {
                Choose(form, radio, folder);
                ConvertNow(form);
            }
            Assert.Equal(Names.Select(name => name + extension).OrderBy(name => name), FileNames(folder));
            for (int index = 0; index < 10; index++)
            {
                string eml = File.ReadAllText(Path.Combine("data", (index + 1).ToString("00") + ".eml"));
                string text = File.ReadAllText(Path.Combine(folder, Names[index] + extension));
                if (extension == ".emlx")
                {
                    // The message's length in bytes, the message with LF line ends, then a plist.
                    int start = text.IndexOf('\n') + 1;
                    eml = eml.Replace("\r\n", "\n");
                    Assert.Equal(eml.Length.ToString(), text.Substring(0, start - 1));
                    Assert.StartsWith("<?xml", text.Substring(start + eml.Length));
                    text = text.Substring(start, eml.Length);
                }
                Assert.Equal(eml, text);
            }
        }

        [Fact]
        public void NewPSTThenExistingPSTFillTheFolderNamedAfterTheDBX()
        {
            string pst = Path.Combine(NewFolder(), "out.pst");
            using (ConvertForm form = Start())
            {
                Choose(form, "rdPST", pst);
                ConvertNow(form);
                Assert.Equal(10, PSTMessages(pst).Length);

                Field<RadioButton>(form, "rdExistingPST").PerformClick();
                ConvertNow(form);
            }
            string[] messages = PSTMessages(pst);
            Assert.Equal(20, messages.Length);
            Assert.Equal(2, messages.Count(text => text.Contains("Subject: Lunch/Friday")));
        }

        [Fact]
        public void ExistingPSTThatCannotBeOpenedShowsTheFailure()
        {
            string pst = Path.Combine(NewFolder(), "not a pst.pst");
            File.WriteAllText(pst, "not a PST file");
            using (ConvertForm form = Start())
            {
                Choose(form, "rdPST", pst);
                Field<RadioButton>(form, "rdExistingPST").PerformClick();
                Assert.StartsWith("Could not create or open the PST file.", ConvertNowStatus(form));
            }
        }

        private static string[] PSTMessages(string pst)
        {
            using (ZipArchive archive = ZipFile.OpenRead(pst))
            {
                return archive.Entries.Where(entry => entry.FullName.StartsWith("Inbox/") && entry.FullName.EndsWith(".eml"))
                    .Select(entry => new StreamReader(entry.Open()).ReadToEnd()).ToArray();
            }
        }

        [Fact]
        public void MBoxWritesTheFirstTenMessagesInMboxrdForm()
        {
            string mbox = Path.Combine(NewFolder(), "out.mbox");
            using (ConvertForm form = Start())
            {
                Choose(form, "rdMBoxSingle", mbox);
                ConvertNow(form);
            }
            string text = File.ReadAllText(mbox);
            Assert.StartsWith("From sender1@example.com Sun Mar  1 10:00:00 2026\n", text);
            Assert.Equal(10, text.Split('\n').Count(line => line.StartsWith("From ")));
            Assert.Contains("\n>From here", text);
            Assert.Contains("\n>>From there", text);
            Assert.DoesNotContain("Message 11", text);
        }

        [Fact]
        public void MBoxThatCannotBeCreatedShowsTheFailure()
        {
            using (ConvertForm form = Start())
            {
                Choose(form, "rdMBoxSingle", Path.Combine(NewFolder(), "missing", "out.mbox"));
                Assert.StartsWith("Could not write the mbox file.", ConvertNowStatus(form));
            }
        }
    }
}
