// Stand-in for the Google Data API client's Contacts service (Google.GData.Contacts).
// Contacts are kept as <root>/<domain>/<user>/contacts/<id>.xml, groups as .../groups/<id>.xml.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Google.GData.Client;
using Google.GData.Extensions;

namespace Google.GData.Contacts
{
    #region ContactEntry
    public class ContactEntry : AtomEntry
    {
        private Name m_name;
        private readonly List<EMail> m_emails = new List<EMail>();
        private readonly List<PhoneNumber> m_phoneNumbers = new List<PhoneNumber>();
        private readonly List<StructuredPostalAddress> m_postalAddresses = new List<StructuredPostalAddress>();
        private readonly List<Organization> m_organizations = new List<Organization>();
        private readonly List<GroupMembership> m_groupMembership = new List<GroupMembership>();

        public Name Name
        {
            get { return m_name ?? (m_name = new Name()); }
            set { m_name = value; }
        }

        public List<EMail> Emails { get { return m_emails; } }

        public List<PhoneNumber> Phonenumbers { get { return m_phoneNumbers; } }

        public List<StructuredPostalAddress> PostalAddresses { get { return m_postalAddresses; } }

        public List<Organization> Organizations { get { return m_organizations; } }

        public List<GroupMembership> GroupMembership { get { return m_groupMembership; } }

        #region kept as XML
        internal override string Kind { get { return "contacts"; } }

        /// <summary>The title is the one given, else the full name (as the contact is listed).</summary>
        internal override XElement ToXml()
        {
            XElement element = new XElement("contact");
            string title = Title.Text;
            if (string.IsNullOrEmpty(title) && m_name != null)
            {
                title = m_name.FullName;
            }
            element.Add(new XElement("title", title ?? ""));
            if (m_name != null)
            {
                element.Add(m_name.ToXml());
            }
            AddText(element, "content", Content.Content);
            foreach (EMail email in m_emails)
            {
                element.Add(email.ToXml());
            }
            foreach (PhoneNumber phone in m_phoneNumbers)
            {
                element.Add(phone.ToXml());
            }
            foreach (StructuredPostalAddress address in m_postalAddresses)
            {
                element.Add(address.ToXml());
            }
            foreach (Organization organization in m_organizations)
            {
                element.Add(organization.ToXml());
            }
            foreach (GroupMembership membership in m_groupMembership)
            {
                element.Add(membership.ToXml());
            }
            return element;
        }

        internal override void ReadXml(XElement element)
        {
            Title.Text = Text(element, "title") ?? "";
            Content.Content = Text(element, "content");
            if (element.Element("name") != null)
            {
                m_name = Name.FromXml(element.Element("name"));
            }
            foreach (XElement child in element.Elements("email"))
            {
                m_emails.Add(EMail.FromXml(child));
            }
            foreach (XElement child in element.Elements("phoneNumber"))
            {
                m_phoneNumbers.Add(PhoneNumber.FromXml(child));
            }
            foreach (XElement child in element.Elements("structuredPostalAddress"))
            {
                m_postalAddresses.Add(StructuredPostalAddress.FromXml(child));
            }
            foreach (XElement child in element.Elements("organization"))
            {
                m_organizations.Add(Organization.FromXml(child));
            }
            foreach (XElement child in element.Elements("groupMembership"))
            {
                m_groupMembership.Add(Extensions.GroupMembership.FromXml(child));
            }
        }
        #endregion
    }
    #endregion

    #region GroupEntry
    public class GroupEntry : AtomEntry
    {
        /// <summary>Id (file base name) and title of the system group that every user has.</summary>
        internal const string SystemContactsId = "contacts";

        internal string Summary { get; set; }

        /// <summary>"Contacts" for the system group "My Contacts", else null.</summary>
        internal string SystemGroup { get; set; }

        #region kept as XML
        internal override string Kind { get { return "groups"; } }

        internal override XElement ToXml()
        {
            XElement element = new XElement("group");
            element.Add(new XElement("title", Title.Text ?? ""));
            AddText(element, "summary", Summary);
            AddText(element, "content", Content.Content);
            AddText(element, "systemGroup", SystemGroup);
            return element;
        }

        internal override void ReadXml(XElement element)
        {
            Title.Text = Text(element, "title") ?? "";
            Summary = Text(element, "summary");
            Content.Content = Text(element, "content");
            SystemGroup = Text(element, "systemGroup");
        }

        /// <summary>Makes the user's system group "My Contacts" (groups/contacts.xml) when it is missing.</summary>
        internal static void EnsureSystemGroups(string folder)
        {
            lock (LocalStore.Sync)
            {
                string path = Path.Combine(folder, SystemContactsId + ".xml");
                if (!File.Exists(path))
                {
                    GroupEntry group = new GroupEntry();
                    group.Title.Text = "System Group: My Contacts";
                    group.SystemGroup = Google.Contacts.GroupSystemIds.Contacts;
                    XElement element = group.ToXml();
                    element.SetAttributeValue("id", SystemContactsId);
                    LocalStore.Save(element, path);
                }
            }
        }
        #endregion
    }
    #endregion

    #region feeds and queries
    public class ContactsFeed : AtomFeed
    {
    }

    public class GroupsFeed : AtomFeed
    {
    }

    public class ContactsQuery : FeedQuery
    {
        public ContactsQuery(string feedUri)
            : base(feedUri)
        {
        }

        /// <summary>The contacts feed of a user ("default": the signed-in user).</summary>
        public static string CreateContactsUri(string userEmail)
        {
            return "https://www.google.com/m8/feeds/contacts/" + userEmail + "/full";
        }
    }

    public class GroupsQuery : FeedQuery
    {
        public GroupsQuery(string feedUri)
            : base(feedUri)
        {
        }

        /// <summary>The groups feed of a user ("default": the signed-in user).</summary>
        public static string CreateGroupsUri(string userEmail)
        {
            return "https://www.google.com/m8/feeds/groups/" + userEmail + "/full";
        }
    }
    #endregion

    #region ContactsService
    public class ContactsService : Service
    {
        public ContactsService(string applicationName)
            : base(applicationName)
        {
        }

        /// <summary>All contacts of the feed.</summary>
        public ContactsFeed Query(ContactsQuery query)
        {
            ContactsFeed feed = new ContactsFeed();
            // This stub returns every contact it reads and never applies query.NumberToRetrieve,
            // unlike the library's Query, which returns only the one page of the feed that the
            // server sends.
            feed.Entries.AddRange(ReadFeed<ContactEntry>(query.Address));
            return feed;
        }

        /// <summary>The first page of the groups of the feed, with the system group "My Contacts".</summary>
        public GroupsFeed Query(GroupsQuery query)
        {
            GroupsFeed feed = new GroupsFeed();
            feed.Entries.AddRange(ReadFeed<GroupEntry>(query.Address).Take(query.NumberToRetrieve));
            return feed;
        }
    }
    #endregion
}
