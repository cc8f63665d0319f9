// Stand-in for Aspose.Email's mbox writers (the commercial library is not used here): writes an
// mbox file in mboxrd form from MimeKit's serialisation of each message.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mail;
using MimeKit;

namespace Aspose.Email.Formats.Mbox
{
    public abstract class MboxStorageWriter : IDisposable
    {
        protected readonly Stream Output;

        protected MboxStorageWriter(string fileName, bool append)
        {
            Output = new FileStream(fileName, append ? FileMode.Append : FileMode.Create);
        }

        public abstract void WriteMessage(MailMessage message);

        public void Dispose()
        {
            Output.Dispose();
        }
    }

    /// <summary>
    /// Each message follows a "From " line; a message line that matches ^>*From gets one more
    /// '>' in front, and a blank line ends the message.
    /// </summary>
    public class MboxrdStorageWriter : MboxStorageWriter
    {
        // Maps each byte to one character and back, so 8-bit message text passes unchanged.
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        public MboxrdStorageWriter(string fileName, bool append) : base(fileName, append)
        {
        }

        public override void WriteMessage(MailMessage message)
        {
            MailboxAddress sender = message.Mime.From.Mailboxes.FirstOrDefault();
            DateTime date = message.Mime.Date.UtcDateTime;
            string text = "From " + (sender == null ? "MAILER-DAEMON" : sender.Address) + " "
                + date.ToString("ddd MMM ", CultureInfo.InvariantCulture) + date.Day.ToString().PadLeft(2)
                + date.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "\n";
            using (MemoryStream stream = new MemoryStream())
            {
                message.Mime.WriteTo(new FormatOptions { NewLineFormat = NewLineFormat.Unix }, stream);
                text += Regex.Replace(Latin1.GetString(stream.ToArray()).TrimEnd('\n'), "^>*From ", ">$0", RegexOptions.Multiline) + "\n\n";
            }
            byte[] bytes = Latin1.GetBytes(text);
            Output.Write(bytes, 0, bytes.Length);
        }
    }
}
