// Stand-in for Aspose.Email's MapiMessage (the commercial library is not used here): it keeps
// the MailMessage it was made from, and its subject.
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        internal MailMessage Message;

        public string Subject { get; private set; }

        public static MapiMessage FromMailMessage(MailMessage message)
        {
            return new MapiMessage { Message = message, Subject = message.Mime.Subject };
        }
    }
}
