// Stand-in for the Google Data API client's Service, sign-in (user/password, token, two-legged OAuth)
// and request exceptions (Google.GData.Client). Sign-in is a plain stand-in: any user of a domain whose
// folder exists, with a non-empty password (or a non-empty consumer key and secret), is let in;
// anyone else is refused on first use with InvalidCredentialsException (a GDataRequestException).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace Google.GData.Client
{
    #region exceptions
    public class GDataRequestException : Exception
    {
        private readonly string m_response;

        internal GDataRequestException(string message, string response)
            : base(message)
        {
            m_response = response;
        }

        /// <summary>The answer of the (stand-in) server, e.g. "403 Forbidden: Error=BadAuthentication".</summary>
        public string ResponseString { get { return m_response; } }
    }

    /// <summary>Sign-in refused: unknown domain, empty password, missing consumer key/secret or bad token.</summary>
    public class InvalidCredentialsException : GDataRequestException
    {
        internal InvalidCredentialsException(string message)
            : base(message, "403 Forbidden: Error=BadAuthentication")
        {
        }
    }
    #endregion

    #region request factories and URIs
    public interface IGDataRequestFactory
    {
    }

    /// <summary>Two-legged OAuth: the user is named by the request URI (OAuthUri).</summary>
    public class GOAuthRequestFactory : IGDataRequestFactory
    {
        public GOAuthRequestFactory(string service, string applicationName)
        {
        }

        public string ConsumerKey { get; set; }

        public string ConsumerSecret { get; set; }
    }

    /// <summary>A feed URI that names the user a two-legged OAuth request acts for.</summary>
    public class OAuthUri : Uri
    {
        public OAuthUri(string uriString, string user, string domain)
            : base(uriString + (uriString.Contains("?") ? "&" : "?") + "xoauth_requestor_id="
                   + Uri.EscapeDataString(user + "@" + domain))
        {
        }
    }

    public enum GDataRequestType
    {
        Insert,
        Update,
        Delete
    }
    #endregion

    #region Credentials
    /// <summary>What a service or request settings sign in with.</summary>
    internal sealed class Credentials
    {
        internal string User;
        internal string Password;
        internal string Token;
        internal string ConsumerKey;
        internal string ConsumerSecret;
        internal string OAuthUser;
        internal string OAuthDomain;

        /// <summary>The signed-in account; requestor is the user that an OAuth request URI names.</summary>
        internal Account SignIn(LocalStore store, string requestor)
        {
            Account account;
            if (Token != null)
            {
                account = store.FindAccount(LocalStore.TokenAddress(Token));
                if (account == null)
                {
                    throw new InvalidCredentialsException("Invalid authentication token.");
                }
                return account;
            }
            if (!string.IsNullOrEmpty(ConsumerKey) || !string.IsNullOrEmpty(ConsumerSecret) || OAuthDomain != null)
            {
                if (string.IsNullOrEmpty(ConsumerKey) || string.IsNullOrEmpty(ConsumerSecret))
                {
                    throw new InvalidCredentialsException("Invalid OAuth consumer key or secret.");
                }
                string user = OAuthUser;
                if (!string.IsNullOrEmpty(user) && !user.Contains("@") && !string.IsNullOrEmpty(OAuthDomain))
                {
                    user = user + "@" + OAuthDomain;
                }
                if (!string.IsNullOrEmpty(requestor))
                {
                    user = requestor;
                }
                account = store.FindAccount(user);
                if (account == null)
                {
                    throw new InvalidCredentialsException("Unknown user or domain: " + user);
                }
                return account;
            }
            if (string.IsNullOrEmpty(User) || string.IsNullOrEmpty(Password))
            {
                throw new InvalidCredentialsException("Invalid credentials: user name and password are required.");
            }
            account = store.FindAccount(User);
            if (account == null)
            {
                throw new InvalidCredentialsException("Invalid credentials: unknown domain for " + User);
            }
            return account;
        }
    }
    #endregion

    #region FeedAddress
    /// <summary>
    /// A feed or entry URI read as the stand-in needs it: .../m8/feeds/(contacts|groups)/who/full[/id],
    /// .../calendar/feeds/who/private/full[/id]; who is "default", an address or a user of the signed-in domain.
    /// </summary>
    internal sealed class FeedAddress
    {
        internal string Kind;
        internal string Who;
        internal string EntryId;
        internal string Requestor;

        internal static FeedAddress Parse(Uri uri)
        {
            FeedAddress address = new FeedAddress();
            List<string> segments = new List<string>();
            foreach (string segment in uri.AbsolutePath.Split('/'))
            {
                if (segment != "")
                {
                    segments.Add(Uri.UnescapeDataString(segment));
                }
            }
            int feeds = segments.IndexOf("feeds");
            if (feeds > 0 && segments[feeds - 1] == "calendar" && segments.Count > feeds + 1)
            {
                address.Kind = "calendar";
                address.Who = segments[feeds + 1];
            }
            else if (feeds >= 0 && segments.Count > feeds + 2)
            {
                address.Kind = segments[feeds + 1];
                address.Who = segments[feeds + 2];
            }
            else
            {
                throw new GDataRequestException("Unknown feed: " + uri, "404 Not Found: " + uri.AbsolutePath);
            }
            int projection = Math.Max(segments.LastIndexOf("full"), segments.LastIndexOf("base"));
            if (projection > feeds && projection + 1 < segments.Count)
            {
                address.EntryId = segments[projection + 1];
            }
            foreach (string pair in uri.Query.TrimStart('?').Split('&'))
            {
                if (pair.StartsWith("xoauth_requestor_id="))
                {
                    address.Requestor = Uri.UnescapeDataString(pair.Substring("xoauth_requestor_id=".Length));
                }
            }
            return address;
        }

        /// <summary>The user the feed belongs to.</summary>
        internal Account Owner(LocalStore store, Account signedIn)
        {
            if (string.IsNullOrEmpty(Who) || Who == "default")
            {
                return signedIn;
            }
            Account owner = store.FindAccount(Who.Contains("@") ? Who : Who + "@" + signedIn.Domain);
            if (owner == null)
            {
                throw new GDataRequestException("Unknown user or domain: " + Who, "404 Not Found: " + Who);
            }
            return owner;
        }
    }
    #endregion

    #region Service
    public class Service
    {
        private readonly Credentials m_credentials = new Credentials();

        public Service(string applicationName)
        {
        }

        public IGDataRequestFactory RequestFactory { get; set; }

        public void setUserCredentials(string username, string password)
        {
            m_credentials.User = username;
            m_credentials.Password = password;
            m_credentials.Token = null;
        }

        public void SetAuthenticationToken(string token)
        {
            m_credentials.Token = token ?? "";
        }

        /// <summary>Signs in with the user credentials and answers a token that SetAuthenticationToken takes.</summary>
        public string QueryAuthenticationToken()
        {
            return LocalStore.MakeToken(SignIn(null));
        }

        public TEntry Insert<TEntry>(Uri feedUri, TEntry entry) where TEntry : AtomEntry
        {
            Keep(feedUri, entry, GDataRequestType.Insert);
            return entry;
        }

        /// <summary>Inserts, updates (entry id from the URI or the entry) or deletes; answers the kept entry's XML.</summary>
        public Stream EntrySend(Uri feedUri, AtomEntry entry, GDataRequestType type)
        {
            XElement kept = Keep(feedUri, entry, type);
            return new MemoryStream(Encoding.UTF8.GetBytes(kept == null ? "" : kept.ToString()));
        }

        #region stand-in work
        internal Credentials Credentials { get { return m_credentials; } }

        internal Account SignIn(string requestor)
        {
            GOAuthRequestFactory oauth = RequestFactory as GOAuthRequestFactory;
            if (oauth != null && m_credentials.Token == null)
            {
                m_credentials.ConsumerKey = oauth.ConsumerKey ?? "";
                m_credentials.ConsumerSecret = oauth.ConsumerSecret ?? "";
            }
            return m_credentials.SignIn(LocalStore.Default, requestor);
        }

        /// <summary>The store, the feed's owner and the folder that a feed URI names, after signing in.</summary>
        internal string Folder(Uri feedUri, string kind, out Account owner, out FeedAddress address)
        {
            address = FeedAddress.Parse(feedUri);
            Account signedIn = SignIn(address.Requestor);
            LocalStore store = LocalStore.Default;
            owner = address.Owner(store, signedIn);
            if (kind != null && address.Kind != kind)
            {
                throw new GDataRequestException("This feed does not take " + kind + ": " + feedUri,
                                                "400 Bad Request: " + feedUri.AbsolutePath);
            }
            return store.UserFolder(owner, address.Kind);
        }

        internal XElement Keep(Uri feedUri, AtomEntry entry, GDataRequestType type)
        {
            Account owner;
            FeedAddress address;
            string folder = Folder(feedUri, entry.Kind, out owner, out address);
            LocalStore store = LocalStore.Default;
            string id = address.EntryId ?? entry.LocalId;
            if (type == GDataRequestType.Delete)
            {
                store.Delete(folder, id);
                return null;
            }
            XElement element = entry.ToXml();
            if (type == GDataRequestType.Insert)
            {
                id = store.Insert(folder, element);
            }
            else
            {
                store.Write(folder, id, element);
            }
            // the kept entry answers with its id and the title the store gave it
            entry.Id = new AtomId(entry.IdUri(owner, id));
            if (string.IsNullOrEmpty(entry.Title.Text))
            {
                entry.Title.Text = AtomEntry.Text(element, "title");
            }
            return element;
        }

        /// <summary>All entries of a feed, in the order they were kept.</summary>
        internal List<TEntry> ReadFeed<TEntry>(string feedUri) where TEntry : AtomEntry, new()
        {
            Account owner;
            FeedAddress address;
            string kind = new TEntry().Kind;
            string folder = Folder(new Uri(feedUri), kind, out owner, out address);
            LocalStore store = LocalStore.Default;
            if (kind == "groups")
            {
                Google.GData.Contacts.GroupEntry.EnsureSystemGroups(folder);
            }
            List<TEntry> entries = new List<TEntry>();
            foreach (XElement element in store.ReadAll(folder))
            {
                TEntry entry = new TEntry();
                entry.ReadXml(element);
                entry.Id = new AtomId(entry.IdUri(owner, AtomEntry.Attribute(element, "id")));
                entries.Add(entry);
            }
            return entries;
        }
        #endregion
    }
    #endregion
}
