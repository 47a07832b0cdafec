// Stand-in for the Google Data API client's request layer (Google.GData.Client): RequestSettings,
// the Entry base of the Google.Contacts classes and the Feed<T> that requests answer.
using System.Collections.Generic;
using System.Linq;

namespace Google.GData.Client
{
    #region RequestSettings
    public class RequestSettings
    {
        /// <summary>Entries of a feed without AutoPaging.</summary>
        internal const int PageSize = 25;

        private readonly Credentials m_credentials = new Credentials();

        public RequestSettings(string applicationName, string userName, string passWord)
        {
            m_credentials.User = userName;
            m_credentials.Password = passWord;
        }

        /// <summary>Two-legged OAuth for a user of a domain.</summary>
        public RequestSettings(string applicationName, string consumerKey, string consumerSecret, string user, string domain)
        {
            m_credentials.ConsumerKey = consumerKey ?? "";
            m_credentials.ConsumerSecret = consumerSecret ?? "";
            m_credentials.OAuthUser = user;
            m_credentials.OAuthDomain = domain ?? "";
        }

        /// <summary>True: feeds answer all their entries; false: the first page of 25.</summary>
        public bool AutoPaging { get; set; }

        internal Credentials Credentials { get { return m_credentials; } }
    }
    #endregion

    #region Entry and Feed<T>
    /// <summary>Base of the Google.Contacts classes: a plain face on an Atom entry.</summary>
    public abstract class Entry
    {
        internal abstract AtomEntry AtomEntry { get; }

        /// <summary>The entry's id URI (its file's base name is the last segment).</summary>
        public string Id { get { return AtomEntry.Id.AbsoluteUri; } }

        public string Title
        {
            get { return AtomEntry.Title.Text; }
            set { AtomEntry.Title.Text = value; }
        }
    }

    public class Feed<T> where T : Entry
    {
        private readonly List<T> m_entries;

        internal Feed(IEnumerable<T> entries, bool autoPaging)
        {
            m_entries = autoPaging ? entries.ToList() : entries.Take(RequestSettings.PageSize).ToList();
        }

        public IEnumerable<T> Entries { get { return m_entries; } }
    }
    #endregion
}
