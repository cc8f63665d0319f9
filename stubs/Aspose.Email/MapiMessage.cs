// Stand-in for Aspose.Email's MapiMessage (the commercial library is not used here): it keeps
// the MailMessage it was made from, and reads its subject from it.
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        internal MailMessage Message;

        public string Subject
        {
            get { return Message.Mime.Subject; }
        }

        public static MapiMessage FromMailMessage(MailMessage message)
        {
            return new MapiMessage { Message = message };
        }
    }
}
