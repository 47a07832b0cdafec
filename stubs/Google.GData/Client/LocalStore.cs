// Stand-in for the Google Apps domain behind the Google Data API: a local folder.
// <root>/<domain>/                     the domain (exists exactly when the folder exists; never made here)
// <root>/<domain>/<user>/mail|contacts|groups|photos|calendar   a user's data, made on first use
// <root>/<domain>/shared/              shared contacts posted over HTTP (GoogleAppsHttp)
// The root is the appSetting "GoogleAppsFolder" (default "GoogleApps"), relative to the program's folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Google.GData.Client
{
    #region Account
    /// <summary>A signed-in (or addressed) user of a domain that exists in the local folder.</summary>
    internal sealed class Account
    {
        internal readonly string Domain;
        internal readonly string User;

        internal Account(string domain, string user)
        {
            Domain = domain;
            User = user;
        }

        internal string Address { get { return User + "@" + Domain; } }
    }
    #endregion

    #region LocalStore
    internal sealed class LocalStore
    {
        /// <summary>Writes of every store of this process go one at a time.</summary>
        internal static readonly object Sync = new object();

        private const string m_strTokenPrefix = "GAppsLocal.";
        private readonly string m_root;

        internal LocalStore(string root)
        {
            m_root = root;
        }

        /// <summary>The store that the running program's config names.</summary>
        internal static LocalStore Default
        {
            get { return new LocalStore(ConfiguredRoot()); }
        }

        internal string Root { get { return m_root; } }

        internal static string ConfiguredRoot()
        {
            string folder = null;
            try
            {
                folder = ConfigurationManager.AppSettings["GoogleAppsFolder"];
            }
            catch (ConfigurationErrorsException)
            {
                folder = null;
            }
            return FullPath(folder, AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>A folder setting made absolute: empty means "GoogleApps", relative is taken from baseDir.</summary>
        internal static string FullPath(string folder, string baseDir)
        {
            if (string.IsNullOrEmpty(folder) || folder.Trim() == "")
            {
                folder = "GoogleApps";
            }
            folder = folder.Trim();
            if (Path.DirectorySeparatorChar != '\\')
            {
                folder = folder.Replace('\\', Path.DirectorySeparatorChar);
            }
            if (!Path.IsPathRooted(folder))
            {
                folder = Path.Combine(baseDir, folder);
            }
            return Path.GetFullPath(folder);
        }

        #region domains and users
        /// <summary>The folder of a domain (name compared without case), or null when the domain does not exist.</summary>
        internal string DomainFolder(string domain)
        {
            if (string.IsNullOrEmpty(domain) || !Directory.Exists(m_root))
            {
                return null;
            }
            domain = domain.Trim();
            if (domain == "" || domain.IndexOfAny(new char[] { '/', '\\', ':' }) >= 0 || domain.StartsWith("."))
            {
                return null;
            }
            string exact = Path.Combine(m_root, domain);
            if (Directory.Exists(exact))
            {
                return exact;
            }
            foreach (string dir in Directory.GetDirectories(m_root))
            {
                if (string.Equals(Path.GetFileName(dir), domain, StringComparison.OrdinalIgnoreCase))
                {
                    return dir;
                }
            }
            return null;
        }

        internal bool DomainExists(string domain)
        {
            return DomainFolder(domain) != null;
        }

        /// <summary>
        /// The account of an address: "user@domain", or a bare user name, whose domain is the one domain
        /// that has a folder of that user, else the only domain of the store. Null when there is no such domain.
        /// </summary>
        internal Account FindAccount(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }
            address = address.Trim();
            string user = address;
            string domain = null;
            int at = address.IndexOf('@');
            if (at >= 0)
            {
                user = address.Substring(0, at);
                domain = address.Substring(at + 1);
            }
            user = user.Trim().ToLowerInvariant();
            if (user == "" || user.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || user.StartsWith("."))
            {
                return null;
            }
            if (domain == null)
            {
                string[] domains = Directory.Exists(m_root) ? Directory.GetDirectories(m_root) : new string[0];
                string[] withUser = domains.Where(d => Directory.Exists(Path.Combine(d, user))).ToArray();
                if (withUser.Length == 1)
                {
                    domain = Path.GetFileName(withUser[0]);
                }
                else if (domains.Length == 1)
                {
                    domain = Path.GetFileName(domains[0]);
                }
            }
            string folder = DomainFolder(domain);
            if (folder == null)
            {
                return null;
            }
            return new Account(Path.GetFileName(folder), user);
        }

        /// <summary>A part ("mail", "contacts", ...) of a user's folder, made on first use.</summary>
        internal string UserFolder(Account account, string part)
        {
            string domainFolder = DomainFolder(account.Domain);
            if (domainFolder == null)
            {
                throw new GDataRequestException("The domain " + account.Domain + " does not exist.",
                                                "404 Not Found: domain " + account.Domain);
            }
            string folder = Path.Combine(Path.Combine(domainFolder, account.User), part);
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>The folder of a domain's shared contacts, made on first use.</summary>
        internal string SharedFolder(string domain)
        {
            string folder = Path.Combine(DomainFolder(domain), "shared");
            Directory.CreateDirectory(folder);
            return folder;
        }
        #endregion

        #region numbered files
        /// <summary>
        /// Makes the next file NNNNNN + extension in the folder (6-digit running number over all files
        /// of the folder) and returns its path; the caller fills it.
        /// </summary>
        internal static string NewNumberedFile(string folder, string extension)
        {
            lock (Sync)
            {
                int last = 0;
                foreach (string file in Directory.GetFiles(folder))
                {
                    int number;
                    string name = Path.GetFileNameWithoutExtension(file);
                    if (name.Length == 6 && int.TryParse(name, out number) && number > last)
                    {
                        last = number;
                    }
                }
                while (true)
                {
                    last++;
                    string path = Path.Combine(folder, last.ToString("000000") + extension);
                    try
                    {
                        using (new FileStream(path, FileMode.CreateNew, FileAccess.Write))
                        {
                        }
                        return path;
                    }
                    catch (IOException)
                    {
                        if (!File.Exists(path))
                        {
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        #region entries kept as XML files
        internal List<XElement> ReadAll(string folder)
        {
            List<XElement> entries = new List<XElement>();
            lock (Sync)
            {
                foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                {
                    entries.Add(XElement.Load(file));
                }
            }
            return entries;
        }

        /// <summary>Writes a new entry; its id is the file's base name and is set on the element.</summary>
        internal string Insert(string folder, XElement entry)
        {
            lock (Sync)
            {
                string path = NewNumberedFile(folder, ".xml");
                string id = Path.GetFileNameWithoutExtension(path);
                entry.SetAttributeValue("id", id);
                Save(entry, path);
                return id;
            }
        }

        internal void Write(string folder, string id, XElement entry)
        {
            string path = EntryPath(folder, id);
            lock (Sync)
            {
                if (!File.Exists(path))
                {
                    throw new GDataRequestException("Entry " + id + " not found.", "404 Not Found: entry " + id);
                }
                entry.SetAttributeValue("id", id);
                Save(entry, path);
            }
        }

        internal void Delete(string folder, string id)
        {
            string path = EntryPath(folder, id);
            lock (Sync)
            {
                if (!File.Exists(path))
                {
                    throw new GDataRequestException("Entry " + id + " not found.", "404 Not Found: entry " + id);
                }
                File.Delete(path);
            }
        }

        /// <summary>Plain UTF-8 (no byte order mark), indented.</summary>
        internal static void Save(XElement entry, string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                entry.Save(writer);
            }
        }

        private static string EntryPath(string folder, string id)
        {
            if (string.IsNullOrEmpty(id) || id.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || id.StartsWith("."))
            {
                throw new GDataRequestException("Invalid entry id.", "400 Bad Request: invalid entry id");
            }
            return Path.Combine(folder, id + ".xml");
        }
        #endregion

        #region tokens
        internal static string MakeToken(Account account)
        {
            return m_strTokenPrefix + Convert.ToBase64String(Encoding.UTF8.GetBytes(account.Address));
        }

        /// <summary>The address that a token was issued to, or null when it is no token of this stand-in.</summary>
        internal static string TokenAddress(string token)
        {
            if (string.IsNullOrEmpty(token) || !token.StartsWith(m_strTokenPrefix))
            {
                return null;
            }
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(token.Substring(m_strTokenPrefix.Length)));
            }
            catch (FormatException)
            {
                return null;
            }
        }
        #endregion
    }
    #endregion
}
