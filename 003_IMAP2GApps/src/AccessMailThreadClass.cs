/*
 * Holds what one unit of mail work needs: the attachment path, the current and destination
 * folders, an index and the mail document. The constructor sets all five once, and other code
 * reads them through internal fields.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Timers;
using Google.GData.Contacts;
using Google.GData.Calendar;
using Google.GData.Extensions;

namespace LotusToCloud
{
    class AccessMailThreadClass
    {
        internal string m_AttachmentPath;
        internal string m_CurrentFolderName;
        internal string m_DestFolderPath;
        internal int m_iIndex;
        internal string m_MailDoc;

        public AccessMailThreadClass(string p_strAttachmentPath, string p_strCurrentFolderName, string p_strDestFolderPath, int p_iIndex, string p_strMailDoc)
        {
            m_AttachmentPath = p_strAttachmentPath;
            m_CurrentFolderName = p_strCurrentFolderName;
            m_DestFolderPath = p_strDestFolderPath;
            m_iIndex = p_iIndex;
            m_MailDoc = p_strMailDoc;
        }
    }
}
