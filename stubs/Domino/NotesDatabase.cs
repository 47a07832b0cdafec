// Stand-in for the Lotus Notes COM client (Domino.NotesDatabase): one ".nsf" file read by NsfFile,
// its views and folders and its documents by NoteID.
using System;
using System.Collections.Generic;

namespace Domino
{
    public class NotesDatabase
    {
        #region Variables

        private readonly List<NotesView> m_lstViews = new List<NotesView>();
        private readonly Dictionary<string, NotesDocument> m_dicDocuments =
            new Dictionary<string, NotesDocument>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructor

        internal NotesDatabase(string password)
        {
            Password = password;
        }

        #endregion

        #region Properties

        /// <summary>The database's password, null when it has none.</summary>
        internal string Password { get; private set; }

        /// <summary>All views and folders of the database (an object[] of NotesView), in file order.</summary>
        public object Views
        {
            get { return m_lstViews.ToArray(); }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// The view or folder with this name or alias (case is ignored); null when there is none.
        /// </summary>
        public NotesView GetView(string name)
        {
            if (name == null)
                return null;
            foreach (NotesView objView in m_lstViews)
            {
                if (objView.HasName(name))
                    return objView;
            }
            return null;
        }

        /// <summary>The document with this NoteID (case is ignored); null when there is none.</summary>
        public NotesDocument GetDocumentByID(string noteid)
        {
            NotesDocument objDocument = null;
            if (noteid != null)
                m_dicDocuments.TryGetValue(noteid.Trim(), out objDocument);
            return objDocument;
        }

        #endregion

        #region Internal Functions

        internal void AddView(NotesView view)
        {
            m_lstViews.Add(view);
        }

        internal bool ContainsDocument(string noteid)
        {
            return m_dicDocuments.ContainsKey(noteid);
        }

        internal void AddDocument(NotesDocument document)
        {
            m_dicDocuments.Add(document.NoteID, document);
        }

        #endregion
    }
}
