// Stand-in for Chilkat's email ActiveX (CHILKATMAILLib2.ChilkatEmail2 / ChilkatEmail2Class), outside code
// that no registry serves. It keeps what the callers set (subject, sender, recipients, bodies, date,
// attachments) and SaveEml hands it on to MimeKit, which writes the message as an RFC 822 (.eml) file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MimeKit;

namespace CHILKATMAILLib2
{
    /// <summary>
    /// The email object as the callers declare it; <see cref="ChilkatEmail2Class"/> makes one.
    /// </summary>
    public interface ChilkatEmail2
    {
        string subject { get; set; }
        /// <summary>The sender, "Name&lt;address&gt;" or a bare address.</summary>
        string From { get; set; }
        /// <summary>The sender's address alone; setting it replaces the address of <see cref="From"/> and keeps its name.</summary>
        string FromAddress { get; set; }
        /// <summary>Reply-To addresses, in the list form of <see cref="AddMultipleTo"/>.</summary>
        string ReplyTo { get; set; }
        /// <summary>The plain-text body.</summary>
        string Body { get; set; }
        /// <summary>The message's date (local time), written as the Date header (one before 1900, or none: the time of writing).</summary>
        DateTime LocalDate { get; set; }

        void AddTo(string name, string address);
        void AddCC(string name, string address);
        void AddBcc(string name, string address);
        /// <summary>Adds every entry of a list such as "Anna Berg&lt;anna@example.com&gt;;bo@example.com;".</summary>
        void AddMultipleTo(string list);
        void AddMultipleCC(string list);
        void AddMultipleBcc(string list);
        /// <summary>Adds an HTML body beside the plain-text one.</summary>
        void SetHtmlBody(string html);
        /// <summary>Reads the file at once (the callers delete it right after) and attaches it under its file name.</summary>
        void AddFileAttachment(string path);
        /// <summary>Writes the message to the file (CRLF line ends).</summary>
        void SaveEml(string path);
    }

    public class ChilkatEmail2Class : ChilkatEmail2
    {
        #region Fields
        private string m_strSubject = "";
        private MailboxAddress m_objFrom;
        private string m_strReplyTo = "";
        private string m_strBody;
        private string m_strHtmlBody;
        private DateTime m_dtLocalDate;
        private bool m_bDateSet;
        private readonly InternetAddressList m_objTo = new InternetAddressList();
        private readonly InternetAddressList m_objCc = new InternetAddressList();
        private readonly InternetAddressList m_objBcc = new InternetAddressList();
        private readonly List<KeyValuePair<string, byte[]>> m_lstAttachments = new List<KeyValuePair<string, byte[]>>();
        #endregion

        #region Properties
        public string subject
        {
            get { return m_strSubject; }
            set { m_strSubject = value ?? ""; }
        }

        public string From
        {
            get { return m_objFrom == null ? "" : m_objFrom.ToString(); }
            set
            {
                m_objFrom = toMailbox(value);
                if (m_objFrom == null && !String.IsNullOrEmpty(value) && value.Trim().Length > 0)
                {
                    // No usable address: keep the name with an empty address ("Name <>").
                    string name = value.Trim();
                    int lt = name.IndexOf('<');
                    if (lt >= 0)
                        name = name.Substring(0, lt);
                    m_objFrom = new MailboxAddress(name.Trim().Trim('"').Trim(), "");
                }
            }
        }

        public string FromAddress
        {
            get { return m_objFrom == null ? "" : m_objFrom.Address; }
            set
            {
                string address = (value ?? "").Trim();
                if (m_objFrom == null)
                    m_objFrom = new MailboxAddress("", "");
                try
                {
                    m_objFrom.Address = address;
                }
                catch (ParseException)
                {
                    // not an address: the sender keeps the address it had
                }
            }
        }

        public string ReplyTo
        {
            get { return m_strReplyTo; }
            set { m_strReplyTo = value ?? ""; }
        }

        public string Body
        {
            get { return m_strBody; }
            set { m_strBody = value; }
        }

        public DateTime LocalDate
        {
            get { return m_bDateSet ? m_dtLocalDate : DateTime.Now; }
            set { m_dtLocalDate = value; m_bDateSet = true; }
        }
        #endregion

        #region Recipients
        public void AddTo(string name, string address)
        {
            addOne(m_objTo, name, address);
        }

        public void AddCC(string name, string address)
        {
            addOne(m_objCc, name, address);
        }

        public void AddBcc(string name, string address)
        {
            addOne(m_objBcc, name, address);
        }

        public void AddMultipleTo(string list)
        {
            addList(m_objTo, list);
        }

        public void AddMultipleCC(string list)
        {
            addList(m_objCc, list);
        }

        public void AddMultipleBcc(string list)
        {
            addList(m_objBcc, list);
        }
        #endregion

        #region Body, attachments, saving
        public void SetHtmlBody(string html)
        {
            m_strHtmlBody = html;
        }

        public void AddFileAttachment(string path)
        {
            byte[] content = File.ReadAllBytes(path);
            string fileName = path.Substring(Math.Max(path.LastIndexOf('/'), path.LastIndexOf('\\')) + 1);
            m_lstAttachments.Add(new KeyValuePair<string, byte[]>(fileName, content));
        }

        public void SaveEml(string path)
        {
            MimeMessage message = new MimeMessage();
            if (m_objFrom != null)
                message.From.Add(m_objFrom);
            message.ReplyTo.AddRange(parseList(m_strReplyTo));
            message.To.AddRange(m_objTo);
            message.Cc.AddRange(m_objCc);
            message.Bcc.AddRange(m_objBcc);
            message.Subject = m_strSubject;
            if (m_bDateSet && m_dtLocalDate.Year >= 1900)
                message.Date = new DateTimeOffset(m_dtLocalDate);   // else (no date known): the time of writing

            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = m_strBody ?? (m_strHtmlBody == null ? "" : null);
            builder.HtmlBody = m_strHtmlBody;
            foreach (KeyValuePair<string, byte[]> attachment in m_lstAttachments)
                builder.Attachments.Add(attachment.Key, attachment.Value);
            message.Body = builder.ToMessageBody();

            // The same message gives the same file (the duplicate checks compare content): the Message-Id
            // and the MIME boundaries are made from the message itself instead of at random.
            string key = contentKey();
            string domain = m_objFrom != null && m_objFrom.Address.IndexOf('@') > 0 ? m_objFrom.Address.Substring(m_objFrom.Address.IndexOf('@') + 1) : "localhost";
            message.MessageId = key + "@" + domain;
            int boundaryCount = 0;
            setBoundaries(message.Body, key, ref boundaryCount);

            FormatOptions options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Dos;
            using (FileStream stream = File.Create(path))
            {
                message.WriteTo(options, stream);
            }
        }

        /// <summary>Hex MD5 of everything the message holds.</summary>
        private string contentKey()
        {
            StringBuilder text = new StringBuilder();
            text.Append(From).Append('\n').Append(m_objTo).Append('\n').Append(m_objCc).Append('\n').Append(m_objBcc).Append('\n')
                .Append(m_strReplyTo).Append('\n').Append(m_strSubject).Append('\n')
                .Append(m_bDateSet ? m_dtLocalDate.Ticks.ToString(CultureInfo.InvariantCulture) : "").Append('\n')
                .Append(m_strBody).Append('\n').Append(m_strHtmlBody).Append('\n');
            using (MD5 md5 = MD5.Create())
            {
                byte[] head = Encoding.UTF8.GetBytes(text.ToString());
                md5.TransformBlock(head, 0, head.Length, null, 0);
                foreach (KeyValuePair<string, byte[]> attachment in m_lstAttachments)
                {
                    byte[] name = Encoding.UTF8.GetBytes(attachment.Key + "\n");
                    md5.TransformBlock(name, 0, name.Length, null, 0);
                    md5.TransformBlock(attachment.Value, 0, attachment.Value.Length, null, 0);
                }
                md5.TransformFinalBlock(new byte[0], 0, 0);
                return BitConverter.ToString(md5.Hash).Replace("-", "");
            }
        }

        private static void setBoundaries(MimeEntity p_objEntity, string p_strKey, ref int p_iCount)
        {
            Multipart multipart = p_objEntity as Multipart;
            if (multipart == null)
                return;
            multipart.Boundary = "=_" + p_strKey + "_" + p_iCount++;
            foreach (MimeEntity child in multipart)
                setBoundaries(child, p_strKey, ref p_iCount);
        }
        #endregion

        #region Address parsing
        private static void addOne(InternetAddressList target, string name, string address)
        {
            MailboxAddress mailbox = toMailbox((name ?? "").Trim(), (address ?? "").Trim());
            if (mailbox != null)
                target.Add(mailbox);
        }

        private static void addList(InternetAddressList target, string list)
        {
            target.AddRange(parseList(list));
        }

        /// <summary>
        /// Entries are separated by ';' or ','; a piece before a ',' that holds no '@' is part of the
        /// next entry's name ("Smith, John&lt;j@x.com&gt;"). Entries without an address are left out.
        /// </summary>
        private static List<MailboxAddress> parseList(string list)
        {
            List<MailboxAddress> result = new List<MailboxAddress>();
            foreach (string entry in split(list ?? "", ';'))
            {
                string pending = null;
                foreach (string piece in split(entry, ','))
                {
                    string text = pending == null ? piece : pending + "," + piece;
                    if (text.IndexOf('@') < 0)
                    {
                        pending = text;
                        continue;
                    }
                    pending = null;
                    MailboxAddress mailbox = toMailbox(text);
                    if (mailbox != null)
                        result.Add(mailbox);
                }
            }
            return result;
        }

        /// <summary>Splits at the separator where it stands outside quotes and angle brackets.</summary>
        private static List<string> split(string text, char separator)
        {
            List<string> pieces = new List<string>();
            bool quoted = false, angled = false;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '"')
                    quoted = !quoted;
                else if (c == '<' && !quoted)
                    angled = true;
                else if (c == '>' && !quoted)
                    angled = false;
                else if (c == separator && !quoted && !angled)
                {
                    pieces.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            pieces.Add(text.Substring(start));
            return pieces;
        }

        /// <summary>"Name&lt;address&gt;", "\"Name\" &lt;address&gt;" or a bare address; null when no address is in it.</summary>
        private static MailboxAddress toMailbox(string text)
        {
            text = (text ?? "").Trim();
            int lt = text.LastIndexOf('<');
            int gt = text.LastIndexOf('>');
            if (lt >= 0 && gt > lt)
                return toMailbox(text.Substring(0, lt).Trim().Trim('"').Trim(), text.Substring(lt + 1, gt - lt - 1).Trim());
            return toMailbox("", text);
        }

        private static MailboxAddress toMailbox(string name, string address)
        {
            if (address.Length == 0)
                return null;
            try
            {
                return new MailboxAddress(name, address);
            }
            catch (ParseException)
            {
                return null;
            }
        }
        #endregion
    }
}
