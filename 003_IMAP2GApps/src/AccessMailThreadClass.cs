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
        internal string m_CurrentFoldName;
        internal string m_DestFolderPath;
        internal int m_iIndex;
        internal string m_MailDoc;

        public AccessMailThreadClass(string AttachmentPath, string CurrentFolderName, string DestFolderPath, int index, string MailDoc)
        {
            m_AttachmentPath = AttachmentPath;
            m_CurrentFoldName = CurrentFolderName;
            m_DestFolderPath = DestFolderPath;
            m_iIndex = index;
            m_MailDoc = MailDoc;
        }
    }
}
