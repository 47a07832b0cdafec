// Stand-in for the Lotus Notes COM client (Domino.NotesSession): a session that opens ".nsf" files
// written as plain XML (format: see NsfFile.cs and the README).
using System;
using System.IO;
using System.Runtime.InteropServices;
using log4net;

namespace Domino
{
    public class NotesSession
    {
        #region Variables

        private static readonly ILog m_objLogFile = LogManager.GetLogger("NotesSession class");
        private bool m_bInitialized;
        private string m_strPassword;

        #endregion

        #region Public Functions

        /// <summary>
        /// Starts the session with the password of the Notes user. There is no ID file here: the
        /// password is kept and compared with the password of each database that is opened.
        /// </summary>
        public void Initialize(string password)
        {
            m_strPassword = password ?? string.Empty;
            m_bInitialized = true;
        }

        /// <summary>
        /// Opens a local database file (the server is not used: every database is local).
        /// Returns null when the file is missing, is not a readable ".nsf" file, or carries a password
        /// other than the one given to Initialize; as Notes does, before Initialize it throws.
        /// </summary>
        public NotesDatabase GetDatabase(string server, string dbfile, bool createOnFail)
        {
            if (!m_bInitialized)
            {
                throw new COMException("Notes error: the Notes session is not initialized; call Initialize(password) first");
            }

            try
            {
                if (string.IsNullOrEmpty(dbfile) || !File.Exists(dbfile))
                {
                    m_objLogFile.Error("NotesSession -> GetDatabase() : File does not exist : " + dbfile);
                    return null;
                }

                NotesDatabase objDatabase = NsfFile.Read(dbfile);
                if (objDatabase.Password != null && objDatabase.Password != m_strPassword)
                {
                    m_objLogFile.Error("NotesSession -> GetDatabase() : Wrong password for " + dbfile);
                    return null;
                }
                return objDatabase;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("NotesSession -> GetDatabase() : " + dbfile + " : " + ex.Message);
                return null;
            }
        }

        #endregion
    }
}
