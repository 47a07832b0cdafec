// Stand-in for the Google Data API client's Atom classes (Google.GData.Client): entries, feeds, queries
// and batch data, as the program uses them. Entries are kept as plain XML files by LocalStore.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Google.GData.Client
{
    #region AtomEntry
    public class AtomEntry
    {
        private readonly AtomTextConstruct m_title = new AtomTextConstruct();
        private readonly AtomContent m_content = new AtomContent();
        private AtomId m_id = new AtomId(null);

        public AtomTextConstruct Title { get { return m_title; } }

        public AtomContent Content { get { return m_content; } }

        public AtomId Id
        {
            get { return m_id; }
            internal set { m_id = value ?? new AtomId(null); }
        }

        /// <summary>Batch id given by the caller; on an answer of a batch also its Status.</summary>
        public GDataBatchEntryData BatchData { get; set; }

        #region kept as XML
        /// <summary>The user's folder part the entry is kept in ("contacts", "groups", "calendar").</summary>
        internal virtual string Kind { get { return null; } }

        internal virtual XElement ToXml()
        {
            throw new GDataRequestException("This entry cannot be kept.", "400 Bad Request: unknown entry kind");
        }

        internal virtual void ReadXml(XElement element)
        {
        }

        /// <summary>The entry's id as a URI, from the owner's address and the file's base name.</summary>
        internal virtual string IdUri(Account owner, string id)
        {
            return "http://www.google.com/m8/feeds/" + Kind + "/" + Uri.EscapeDataString(owner.Address) + "/base/" + id;
        }

        /// <summary>The file's base name, the last segment of the entry's id URI.</summary>
        internal string LocalId
        {
            get
            {
                string uri = Id.AbsoluteUri;
                if (string.IsNullOrEmpty(uri))
                {
                    return null;
                }
                return uri.TrimEnd('/').Substring(uri.TrimEnd('/').LastIndexOf('/') + 1);
            }
        }

        internal static string Text(XElement parent, string name)
        {
            XElement child = parent.Element(name);
            return child == null ? null : child.Value;
        }

        internal static void AddText(XElement parent, string name, string value)
        {
            if (value != null)
            {
                parent.Add(new XElement(name, value));
            }
        }

        internal static void AddAttribute(XElement element, string name, string value)
        {
            if (value != null)
            {
                element.SetAttributeValue(name, value);
            }
        }

        internal static string Attribute(XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? null : attribute.Value;
        }
        #endregion
    }

    public class AtomTextConstruct
    {
        public string Text { get; set; }
    }

    public class AtomContent
    {
        public string Content { get; set; }
    }

    public class AtomId
    {
        private readonly string m_uri;

        internal AtomId(string uri)
        {
            m_uri = uri;
        }

        public string AbsoluteUri { get { return m_uri; } }
    }
    #endregion

    #region AtomFeed
    public class AtomFeed
    {
        private readonly List<AtomEntry> m_entries = new List<AtomEntry>();

        public List<AtomEntry> Entries { get { return m_entries; } }
    }
    #endregion

    #region FeedQuery
    /// <summary>A query names the feed it reads by its URI.</summary>
    public class FeedQuery
    {
        private readonly string m_uri;

        internal FeedQuery(string uri)
        {
            m_uri = uri;
            NumberToRetrieve = RequestSettings.PageSize;
        }

        internal string Address { get { return m_uri; } }

        /// <summary>The entries of the one page that a groups query answers (default 25).</summary>
        public int NumberToRetrieve { get; set; }
    }
    #endregion

    #region batch
    public class GDataBatchEntryData
    {
        public string Id { get; set; }

        /// <summary>Set on the answer of a batch: 201 when the entry was kept, 400 when it was refused.</summary>
        public GDataBatchStatus Status { get; set; }
    }

    public class GDataBatchStatus
    {
        public int Code { get; set; }

        public string Reason { get; set; }
    }
    #endregion
}
