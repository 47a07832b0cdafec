// Stand-in for the Lotus Notes COM client (Domino.NotesView, Domino.NotesViewEntryCollection):
// a view or folder of an ".nsf" file and the documents in it, in file order.
using System;
using System.Collections.Generic;

namespace Domino
{
    public class NotesView
    {
        #region Variables

        private readonly string[] m_arrNames;
        private readonly List<NotesDocument> m_lstDocuments = new List<NotesDocument>();
        private readonly Dictionary<string, int> m_dicPositions =
            new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructor

        /// <param name="names">The name as written in the file: the title, then aliases after '|'.</param>
        internal NotesView(string names, bool isFolder)
        {
            m_arrNames = names.Split('|');
            for (int i = 0; i < m_arrNames.Length; i++)
                m_arrNames[i] = m_arrNames[i].Trim();
            IsFolder = isFolder;
        }

        #endregion

        #region Properties

        /// <summary>The view's name, e.g. "($Inbox)" or a nested folder "Projects\2024".</summary>
        public string Name
        {
            get { return m_arrNames[0]; }
        }

        public bool IsFolder { get; private set; }

        /// <summary>The view's entries (documents).</summary>
        public NotesViewEntryCollection AllEntries
        {
            get { return new NotesViewEntryCollection(m_lstDocuments.Count); }
        }

        #endregion

        #region Public Functions

        /// <summary>The first document of the view, null when it is empty.</summary>
        public NotesDocument GetFirstDocument()
        {
            return m_lstDocuments.Count > 0 ? m_lstDocuments[0] : null;
        }

        /// <summary>The document after the given one, null at the end or when it is not in the view.</summary>
        public NotesDocument GetNextDocument(NotesDocument document)
        {
            int iPosition;
            if (document == null || !m_dicPositions.TryGetValue(document.NoteID, out iPosition))
                return null;
            return iPosition + 1 < m_lstDocuments.Count ? m_lstDocuments[iPosition + 1] : null;
        }

        #endregion

        #region Internal Functions

        internal bool HasName(string name)
        {
            foreach (string strName in m_arrNames)
            {
                if (string.Equals(strName, name.Trim(), StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>Adds a document at the end of the view; a document already in it is not added twice.</summary>
        internal void AddDocument(NotesDocument document)
        {
            if (m_dicPositions.ContainsKey(document.NoteID))
                return;
            m_dicPositions.Add(document.NoteID, m_lstDocuments.Count);
            m_lstDocuments.Add(document);
        }

        #endregion
    }

    public class NotesViewEntryCollection
    {
        internal NotesViewEntryCollection(int count)
        {
            Count = count;
        }

        /// <summary>The number of entries (documents) in the view.</summary>
        public int Count { get; private set; }
    }
}
