// Stand-in for the Google Data API client's Google Apps extension elements (Google.GData.Extensions.Apps):
// a mail item's raw RFC 822 message, its labels and its mail item properties.
namespace Google.GData.Extensions.Apps
{
    /// <summary>The raw RFC 822 message of a mail item, as given.</summary>
    public class Rfc822MsgElement
    {
        private readonly string m_message;

        public Rfc822MsgElement(string message)
        {
            m_message = message;
        }

        internal string Message { get { return m_message; } }
    }

    /// <summary>A Gmail label; nested labels are written "Parent/Child".</summary>
    public class LabelElement
    {
        private readonly string m_label;

        public LabelElement(string label)
        {
            m_label = label;
        }

        internal string Label { get { return m_label; } }
    }

    /// <summary>A mail item property; kept in the .labels file as "property: IS_...".</summary>
    public class MailItemPropertyElement
    {
        public static readonly MailItemPropertyElement DRAFT = new MailItemPropertyElement("IS_DRAFT");
        public static readonly MailItemPropertyElement INBOX = new MailItemPropertyElement("IS_INBOX");
        public static readonly MailItemPropertyElement SENT = new MailItemPropertyElement("IS_SENT");
        public static readonly MailItemPropertyElement STARRED = new MailItemPropertyElement("IS_STARRED");
        public static readonly MailItemPropertyElement TRASH = new MailItemPropertyElement("IS_TRASH");
        public static readonly MailItemPropertyElement UNREAD = new MailItemPropertyElement("IS_UNREAD");

        private readonly string m_name;

        private MailItemPropertyElement(string name)
        {
            m_name = name;
        }

        internal string Name { get { return m_name; } }
    }
}
