using System.IO;
using Google.GData.Apps.Migration;

namespace LotusToCloud
{
    // SKELETON: to be written (issue 9)
    public partial class EmlToGoogleApps
    {
        private void TraverseFolder(string emlFilePath, string FolderName, DirectoryInfo di, bool IsParent, string domain, MailItemService mailItemService,
            string NsfName, string NsfAttachName, string folderPath, string Subject, int m_mailSize, string p_DummyDeleted, string p_DummyDraft,
            string p_DummyInbox, string p_DummyJunk, string p_DummyOutbox, string p_DummySent, string p_Deleted, string p_Draft, string p_Inbox,
            string p_Junk, string p_Outbox, string p_Sent)
        {
        }
    }
}
