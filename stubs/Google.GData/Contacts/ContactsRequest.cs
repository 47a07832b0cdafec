// Stand-in for the Google Data API client's plain contacts layer (Google.Contacts): Contact, Group and
// ContactsRequest (feeds with or without AutoPaging, insert, update, photos) over the local folder.
// Photos are kept as <root>/<domain>/<user>/photos/<contactid>.<ext> (ext from the image's first bytes).
using System;
using System.Collections.Generic;
using System.IO;
using Google.GData.Client;
using Google.GData.Contacts;
using Google.GData.Extensions;

namespace Google.Contacts
{
    /// <summary>
    /// This stub defines only the id of "My Contacts", while the library's GroupSystemIds also
    /// names Friends, Family and Coworkers.
    /// </summary>
    public static class GroupSystemIds
    {
        public const string Contacts = "Contacts";
    }

    #region Contact and Group
    public class Contact : Entry
    {
        private readonly ContactEntry m_entry;

        public Contact()
            : this(new ContactEntry())
        {
        }

        internal Contact(ContactEntry entry)
        {
            m_entry = entry;
        }

        internal override AtomEntry AtomEntry { get { return m_entry; } }

        public List<GroupMembership> GroupMembership { get { return m_entry.GroupMembership; } }
    }

    public class Group : Entry
    {
        private readonly GroupEntry m_entry;

        public Group()
            : this(new GroupEntry())
        {
        }

        internal Group(GroupEntry entry)
        {
            m_entry = entry;
        }

        internal override AtomEntry AtomEntry { get { return m_entry; } }

        public string Summary
        {
            get { return m_entry.Summary; }
            set { m_entry.Summary = value; }
        }

        public string Content
        {
            get { return m_entry.Content.Content; }
            set { m_entry.Content.Content = value; }
        }

        /// <summary>GroupSystemIds.Contacts for the system group "My Contacts", else null.</summary>
        public string SystemGroup { get { return m_entry.SystemGroup; } }
    }
    #endregion

    #region ContactsRequest
    public class ContactsRequest
    {
        private readonly RequestSettings m_settings;
        private readonly ContactsService m_service = new ContactsService("");

        public ContactsRequest(RequestSettings settings)
        {
            m_settings = settings;
            Credentials from = settings.Credentials;
            Credentials to = m_service.Credentials;
            to.User = from.User;
            to.Password = from.Password;
            to.ConsumerKey = from.ConsumerKey;
            to.ConsumerSecret = from.ConsumerSecret;
            to.OAuthUser = from.OAuthUser;
            to.OAuthDomain = from.OAuthDomain;
        }

        /// <summary>The signed-in user's contacts: all with AutoPaging, else the first page.</summary>
        public Feed<Contact> GetContacts()
        {
            List<Contact> contacts = new List<Contact>();
            foreach (ContactEntry entry in m_service.ReadFeed<ContactEntry>(ContactsQuery.CreateContactsUri("default")))
            {
                contacts.Add(new Contact(entry));
            }
            return new Feed<Contact>(contacts, m_settings.AutoPaging);
        }

        /// <summary>The signed-in user's groups (with "My Contacts"): all with AutoPaging, else the first page.</summary>
        public Feed<Group> GetGroups()
        {
            List<Group> groups = new List<Group>();
            foreach (GroupEntry entry in m_service.ReadFeed<GroupEntry>(GroupsQuery.CreateGroupsUri("default")))
            {
                groups.Add(new Group(entry));
            }
            return new Feed<Group>(groups, m_settings.AutoPaging);
        }

        /// <summary>Inserts a contact or group into the feed of address; the entry gets its id.</summary>
        public T Insert<T>(Uri address, T entry) where T : Entry
        {
            m_service.Keep(address, entry.AtomEntry, GDataRequestType.Insert);
            // This stub returns the same instance that was passed in, while the library returns a
            // new entry built from the server's reply.
            return entry;
        }

        /// <summary>Writes a contact or group that was read from a feed back to its file.</summary>
        public T Update<T>(T entry) where T : Entry
        {
            if (string.IsNullOrEmpty(entry.Id))
            {
                throw new GDataRequestException("The entry has no id: insert it first.", "400 Bad Request: no entry id");
            }
            string feed = entry.AtomEntry is GroupEntry ? GroupsQuery.CreateGroupsUri("default")
                                                        : ContactsQuery.CreateContactsUri("default");
            // the owner is the one the entry's id names
            string owner = OwnerOf(entry.Id);
            if (owner != null)
            {
                feed = feed.Replace("/default/", "/" + owner + "/");
            }
            m_service.Keep(new Uri(feed), entry.AtomEntry, GDataRequestType.Update);
            // As in Insert, this stub returns the caller's own instance, while the library returns
            // a new entry read from the server's reply.
            return entry;
        }

        /// <summary>Keeps the photo of a contact as photos/&lt;contactid&gt;.&lt;ext&gt;, replacing an older one.</summary>
        public void SetPhoto(Contact contact, Stream photo)
        {
            if (string.IsNullOrEmpty(contact.Id))
            {
                throw new GDataRequestException("The contact has no id: insert it first.", "400 Bad Request: no entry id");
            }
            MemoryStream data = new MemoryStream();
            photo.CopyTo(data);
            byte[] bytes = data.ToArray();

            string feed = ContactsQuery.CreateContactsUri(OwnerOf(contact.Id) ?? "default");
            Account owner;
            FeedAddress address;
            string contactsFolder = m_service.Folder(new Uri(feed), "contacts", out owner, out address);
            string id = contact.AtomEntry.LocalId;
            if (!File.Exists(Path.Combine(contactsFolder, id + ".xml")))
            {
                throw new GDataRequestException("Contact " + id + " not found.", "404 Not Found: contact " + id);
            }
            string folder = LocalStore.Default.UserFolder(owner, "photos");
            lock (LocalStore.Sync)
            {
                foreach (string old in Directory.GetFiles(folder, id + ".*"))
                {
                    File.Delete(old);
                }
                File.WriteAllBytes(Path.Combine(folder, id + "." + Extension(bytes)), bytes);
            }
        }

        #region stand-in work
        /// <summary>The address in an id URI .../feeds/(contacts|groups)/&lt;address&gt;/base/&lt;id&gt;.</summary>
        private static string OwnerOf(string idUri)
        {
            string[] segments = new Uri(idUri).AbsolutePath.Split('/');
            int feeds = Array.IndexOf(segments, "feeds");
            return feeds >= 0 && feeds + 2 < segments.Length ? segments[feeds + 2] : null;
        }

        private static string Extension(byte[] bytes)
        {
            if (bytes.Length >= 4 && bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                return "png";
            }
            if (bytes.Length >= 3 && bytes[0] == 'G' && bytes[1] == 'I' && bytes[2] == 'F')
            {
                return "gif";
            }
            if (bytes.Length >= 2 && bytes[0] == 'B' && bytes[1] == 'M')
            {
                return "bmp";
            }
            return "jpg";
        }
        #endregion
    }
    #endregion
}
