// Stand-in for Redemption (Outlook MAPI COM): the folders of a ".pst" store written as plain XML.
// A <folder name=".." type="mail|appointment|contact"> holds items and further <folder>s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Redemption
{
    /// <summary>Only declared as a field type by the callers; no value of it is read.</summary>
    public enum rdoFolderKind
    {
    }

    /// <summary>A folder of the store. Every folder the store hands out is an <see cref="RDOFolder2"/>.</summary>
    public class RDOFolder
    {
        private readonly string m_strName;
        private readonly int m_iDefaultItemType;
        private readonly RDOFolders m_objFolders;

        internal RDOFolder(XElement p_objElement, string p_strName, string p_strFolderPath, string p_strStoreFile)
        {
            m_strName = p_strName;
            m_iDefaultItemType = toItemType((string)p_objElement.Attribute("type"));
            List<RDOFolder> subFolders = new List<RDOFolder>();
            foreach (XElement child in p_objElement.Elements("folder"))
            {
                string name = (string)child.Attribute("name") ?? "";
                subFolders.Add(new RDOFolder2(child, name, p_strFolderPath + "\\" + name, p_strStoreFile));
            }
            m_objFolders = new RDOFolders(subFolders);
        }

        public string Name
        {
            get { return m_strName; }
        }

        /// <summary>0 mail (type="mail", the default), 1 appointment (type="appointment"), 2 contact (type="contact").</summary>
        public int DefaultItemType
        {
            get { return m_iDefaultItemType; }
        }

        public RDOFolders Folders
        {
            get { return m_objFolders; }
        }

        private static int toItemType(string p_strType)
        {
            switch ((p_strType ?? "mail").Trim().ToLowerInvariant())
            {
                case "mail": return 0;
                case "appointment": return 1;
                case "contact": return 2;
                default: throw new InvalidDataException("Unknown folder type '" + p_strType + "' (mail, appointment or contact).");
            }
        }
    }

    public class RDOFolder2 : RDOFolder
    {
        private readonly string m_strFolderPath;
        private readonly RDOItems m_objItems;

        internal RDOFolder2(XElement p_objElement, string p_strName, string p_strFolderPath, string p_strStoreFile)
            : base(p_objElement, p_strName, p_strFolderPath, p_strStoreFile)
        {
            m_strFolderPath = p_strFolderPath;
            List<RDOMail> items = new List<RDOMail>();
            foreach (XElement child in p_objElement.Elements())
            {
                RDOMail item = RDOMail.FromElement(child, p_strFolderPath, p_strStoreFile + "|" + p_strFolderPath + "|" + (items.Count + 1));
                if (item != null)
                    items.Add(item);
            }
            m_objItems = new RDOItems(items);
        }

        /// <summary>"\\StoreName\Folder\SubFolder" (the store's top folder: "\\StoreName").</summary>
        public string FolderPath
        {
            get { return m_strFolderPath; }
        }

        public RDOItems Items
        {
            get { return m_objItems; }
        }
    }

    /// <summary>The sub-folders of a folder: Count and a 1-based indexer.</summary>
    public class RDOFolders
    {
        private readonly List<RDOFolder> m_lstFolders;

        internal RDOFolders(List<RDOFolder> p_lstFolders)
        {
            m_lstFolders = p_lstFolders;
        }

        public int Count
        {
            get { return m_lstFolders.Count; }
        }

        public RDOFolder this[int p_iIndex]
        {
            get { return m_lstFolders[p_iIndex - 1]; }
        }
    }

    /// <summary>The items of a folder: Count, a 1-based indexer and foreach.</summary>
    public class RDOItems : IEnumerable
    {
        private readonly List<RDOMail> m_lstItems;

        internal RDOItems(List<RDOMail> p_lstItems)
        {
            m_lstItems = p_lstItems;
        }

        public int Count
        {
            get { return m_lstItems.Count; }
        }

        public RDOMail this[int p_iIndex]
        {
            get { return m_lstItems[p_iIndex - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstItems.GetEnumerator();
        }
    }
}
