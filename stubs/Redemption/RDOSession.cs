// Stand-in for Redemption (Outlook MAPI COM, outside code that no registry serves): the session that opens
// a ".pst" store. Here a ".pst" file is a plain XML file of nested folders and their items (see README):
//   <pst name="Personal Folders" password="...">  <folder name="Inbox"> <mail>...</mail> </folder> ... </pst>
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace Redemption
{
    /// <summary>The session as the callers declare it; <see cref="RDOSessionClass"/> makes one.</summary>
    public interface RDOSession
    {
        /// <summary>
        /// Opens the store in the file. p_strDisplayName (when not empty) names the store, else the file's
        /// own name attribute, else the file name. A store that carries a password refuses a missing or
        /// wrong one with a COMException (MAPI_E_LOGON_FAILED). p_iFormat and p_objEncryption are not read.
        /// </summary>
        RDOPstStore LogonPstStore(string p_strPath, int p_iFormat, string p_strDisplayName, string p_strPassword, object p_objEncryption);
    }

    public class RDOSessionClass : RDOSession
    {
        private const int MAPI_E_LOGON_FAILED = unchecked((int)0x80040111);

        public RDOPstStore LogonPstStore(string p_strPath, int p_iFormat, string p_strDisplayName, string p_strPassword, object p_objEncryption)
        {
            XDocument document;
            using (FileStream stream = File.OpenRead(p_strPath))
            {
                document = XDocument.Load(stream);
            }
            XElement root = document.Root;
            if (root == null || root.Name.LocalName != "pst")
                throw new InvalidDataException("'" + p_strPath + "' is not a .pst file: its root element is not <pst>.");

            string password = (string)root.Attribute("password") ?? "";
            if (password.Length > 0 && password != (p_strPassword ?? ""))
                throw new COMException("The password of '" + p_strPath + "' is missing or not correct.", MAPI_E_LOGON_FAILED);

            string storeName = p_strDisplayName;
            if (String.IsNullOrEmpty(storeName))
                storeName = (string)root.Attribute("name");
            if (String.IsNullOrEmpty(storeName))
                storeName = Path.GetFileNameWithoutExtension(p_strPath);
            return new RDOPstStore(new RDOFolder2(root, storeName, "\\\\" + storeName, Path.GetFullPath(p_strPath)));
        }
    }

    /// <summary>An opened .pst store.</summary>
    public class RDOPstStore
    {
        private readonly RDOFolder m_objRoot;

        internal RDOPstStore(RDOFolder p_objRoot)
        {
            m_objRoot = p_objRoot;
        }

        /// <summary>The top folder (the &lt;pst&gt; element itself): named like the store, FolderPath "\\StoreName".</summary>
        public RDOFolder IPMRootFolder
        {
            get { return m_objRoot; }
        }
    }

    /// <summary>Reads the property elements of an item: a child element named like the member.</summary>
    internal static class PstXml
    {
        internal static string Text(XElement p_objItem, string p_strName)
        {
            XElement element = p_objItem.Element(p_strName);
            return element == null ? "" : element.Value;
        }

        internal static bool Has(XElement p_objItem, string p_strName)
        {
            return p_objItem.Element(p_strName) != null;
        }

        /// <summary>ISO 8601 local time, e.g. 2012-03-01T09:30:00; DateTime.MinValue when absent.</summary>
        internal static DateTime Date(XElement p_objItem, string p_strName)
        {
            string text = Text(p_objItem, p_strName).Trim();
            return text.Length == 0 ? DateTime.MinValue : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
        }

        /// <summary>true/false or 1/0; false when absent.</summary>
        internal static bool Flag(XElement p_objItem, string p_strName)
        {
            string text = Text(p_objItem, p_strName).Trim();
            return text.Length != 0 && XmlConvert.ToBoolean(text.ToLowerInvariant());
        }

        internal static int Number(XElement p_objItem, string p_strName, int p_iDefault)
        {
            string text = Text(p_objItem, p_strName).Trim();
            return text.Length == 0 ? p_iDefault : Int32.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
