// Stand-in for the Lotus Notes COM client (Domino.NotesDocument, Domino.NotesItem,
// Domino.NotesEmbeddedObject): a document of an ".nsf" file, its items and its attached files.
using System;
using System.Collections.Generic;
using System.IO;

namespace Domino
{
    public class NotesDocument
    {
        #region Variables

        private readonly List<NotesItem> m_lstItems = new List<NotesItem>();
        private readonly List<NotesEmbeddedObject> m_lstAttachments = new List<NotesEmbeddedObject>();

        #endregion

        #region Constructor

        internal NotesDocument(string noteid, bool isEncrypted)
        {
            NoteID = noteid;
            IsEncrypted = isEncrypted;
        }

        #endregion

        #region Properties

        public string NoteID { get; private set; }

        public bool IsEncrypted { get; private set; }

        /// <summary>True when files are attached to the document.</summary>
        public bool HasEmbedded
        {
            get { return m_lstAttachments.Count > 0; }
        }

        /// <summary>
        /// All items of the document (an object[] of NotesItem), in file order; each attached file
        /// is one item named "$FILE" whose value is the file's name.
        /// </summary>
        public object Items
        {
            get { return m_lstItems.ToArray(); }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// The values of the first item with this name (case is ignored): strings, doubles or
        /// DateTimes. As in Notes, an item that the document lacks gives one empty string.
        /// </summary>
        public object[] GetItemValue(string itemName)
        {
            NotesItem objItem = GetFirstItem(itemName);
            if (objItem == null)
                return new object[] { string.Empty };
            return (object[])objItem.Values;
        }

        /// <summary>The first item with this name (case is ignored), null when there is none.</summary>
        public NotesItem GetFirstItem(string name)
        {
            if (name == null)
                return null;
            foreach (NotesItem objItem in m_lstItems)
            {
                if (string.Equals(objItem.Name, name, StringComparison.OrdinalIgnoreCase))
                    return objItem;
            }
            return null;
        }

        /// <summary>The attached file with this name (case is ignored), null when there is none.</summary>
        public NotesEmbeddedObject GetAttachment(string fileName)
        {
            if (fileName == null)
                return null;
            foreach (NotesEmbeddedObject objAttachment in m_lstAttachments)
            {
                if (string.Equals(objAttachment.Name, fileName, StringComparison.OrdinalIgnoreCase))
                    return objAttachment;
            }
            return null;
        }

        #endregion

        #region Internal Functions

        internal void AddItem(NotesItem item)
        {
            m_lstItems.Add(item);
        }

        internal bool HasAttachment(string fileName)
        {
            return GetAttachment(fileName) != null;
        }

        internal void AddAttachment(NotesEmbeddedObject attachment)
        {
            m_lstAttachments.Add(attachment);
            m_lstItems.Add(new NotesItem("$FILE", new object[] { attachment.Name }));
        }

        #endregion
    }

    public class NotesItem
    {
        private readonly object[] m_arrValues;

        internal NotesItem(string name, object[] values)
        {
            Name = name;
            m_arrValues = values;
        }

        public string Name { get; private set; }

        /// <summary>The item's values (an object[] of strings, doubles or DateTimes).</summary>
        public object Values
        {
            get { return (object[])m_arrValues.Clone(); }
        }

        /// <summary>The values as text, separated by ';' when there are several.</summary>
        public string Text
        {
            get
            {
                string[] arrTexts = new string[m_arrValues.Length];
                for (int i = 0; i < m_arrValues.Length; i++)
                    arrTexts[i] = Convert.ToString(m_arrValues[i]);
                return string.Join(";", arrTexts);
            }
        }
    }

    public class NotesEmbeddedObject
    {
        private readonly byte[] m_arrContent;

        internal NotesEmbeddedObject(string name, byte[] content)
        {
            Name = name;
            m_arrContent = content;
        }

        /// <summary>The attached file's name.</summary>
        public string Name { get; private set; }

        /// <summary>Writes the attached file to the given path (an existing file is replaced).</summary>
        public void ExtractFile(string path)
        {
            File.WriteAllBytes(path, m_arrContent);
        }
    }
}
