// Stand-in for the Google Data API client's Google Apps Email Migration service (Google.GData.Apps.Migration).
// Batch keeps each mail item under <root>/<domain>/<user>/mail/ as NNNNNN.eml (the raw RFC 822 message
// as given) and NNNNNN.labels ("label: <name>" and "property: IS_..." lines), and answers each entry with
// its own batch status: 201 when kept, 400 when refused (not an RFC 822 message).
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Google.GData.Client;
using Google.GData.Extensions.Apps;

namespace Google.GData.Apps.Migration
{
    #region MailItemEntry and MailItemFeed
    public class MailItemEntry : AtomEntry
    {
        private readonly List<LabelElement> m_labels = new List<LabelElement>();
        private readonly List<MailItemPropertyElement> m_properties = new List<MailItemPropertyElement>();

        public Rfc822MsgElement Rfc822Msg { get; set; }

        public List<LabelElement> Labels { get { return m_labels; } }

        public List<MailItemPropertyElement> MailItemProperties { get { return m_properties; } }
    }

    /// <summary>The answer of a batch: one entry per entry sent, in the same order, each with BatchData.Status.</summary>
    public class MailItemFeed : AtomFeed
    {
    }
    #endregion

    #region MailItemService
    public class MailItemService : Service
    {
        private static readonly Regex m_headerLine = new Regex(@"^[\x21-\x39\x3B-\x7E]+[ \t]*:");

        public MailItemService(string domain, string applicationName)
            : base(applicationName)
        {
        }

        /// <summary>Migrates the mail items into the mailbox of user (local part) at domain.</summary>
        public MailItemFeed Batch(string domain, string user, MailItemEntry[] entries)
        {
            SignIn(null);
            LocalStore store = LocalStore.Default;
            string local = (user ?? "").Trim();
            if (local.Contains("@"))
            {
                local = local.Substring(0, local.IndexOf('@'));
            }
            Account owner = local == "" ? null : store.FindAccount(local + "@" + (domain ?? "").Trim());
            if (owner == null)
            {
                throw new GDataRequestException("Unknown user or domain: " + user + "@" + domain,
                                                "404 Not Found: " + user + "@" + domain);
            }
            string folder = store.UserFolder(owner, "mail");
            MailItemFeed feed = new MailItemFeed();
            for (int i = 0; i < (entries == null ? 0 : entries.Length); i++)
            {
                MailItemEntry entry = entries[i];
                MailItemEntry answer = new MailItemEntry();
                answer.BatchData = new GDataBatchEntryData();
                answer.BatchData.Id = entry != null && entry.BatchData != null && entry.BatchData.Id != null
                                      ? entry.BatchData.Id : i.ToString();
                answer.BatchData.Status = new GDataBatchStatus();
                string refusal = Refusal(entry);
                if (refusal != null)
                {
                    answer.BatchData.Status.Code = 400;
                    answer.BatchData.Status.Reason = refusal;
                }
                else
                {
                    string number = Keep(folder, entry);
                    answer.Id = new AtomId("http://www.google.com/a/feeds/migration/2.0/" + owner.Domain + "/"
                                           + owner.User + "/mail/" + number);
                    answer.BatchData.Status.Code = 201;
                    answer.BatchData.Status.Reason = "Created";
                }
                feed.Entries.Add(answer);
            }
            return feed;
        }

        #region stand-in work
        /// <summary>Why an entry is refused, or null: the message must start with a header block.</summary>
        private static string Refusal(MailItemEntry entry)
        {
            string message = entry == null || entry.Rfc822Msg == null ? null : entry.Rfc822Msg.Message;
            if (string.IsNullOrEmpty(message) || message.Trim() == "")
            {
                return "Bad Request: empty message";
            }
            bool header = false;
            foreach (string raw in message.Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line == "")
                {
                    break;
                }
                if (line[0] == ' ' || line[0] == '\t')
                {
                    if (!header)
                    {
                        return "Bad Request: not an RFC 822 message (no header before the body)";
                    }
                }
                else if (m_headerLine.IsMatch(line))
                {
                    header = true;
                }
                else
                {
                    return "Bad Request: not an RFC 822 message (invalid header line)";
                }
            }
            return header ? null : "Bad Request: not an RFC 822 message (no header)";
        }

        /// <summary>Writes NNNNNN.eml and NNNNNN.labels; answers NNNNNN.</summary>
        private static string Keep(string folder, MailItemEntry entry)
        {
            lock (LocalStore.Sync)
            {
                string emlPath = LocalStore.NewNumberedFile(folder, ".eml");
                File.WriteAllText(emlPath, entry.Rfc822Msg.Message, new UTF8Encoding(false));
                StringBuilder labels = new StringBuilder();
                foreach (LabelElement label in entry.Labels)
                {
                    if (label != null)
                    {
                        labels.Append("label: ").Append(label.Label).Append('\n');
                    }
                }
                foreach (MailItemPropertyElement property in entry.MailItemProperties)
                {
                    if (property != null)
                    {
                        labels.Append("property: ").Append(property.Name).Append('\n');
                    }
                }
                File.WriteAllText(Path.ChangeExtension(emlPath, ".labels"), labels.ToString(), new UTF8Encoding(false));
                return Path.GetFileNameWithoutExtension(emlPath);
            }
        }
        #endregion
    }
    #endregion
}
