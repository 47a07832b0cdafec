/*
 * Holds process-wide static strings and one counter: display texts for the title, caption and
 * product, four mail folder names, the name of an option file looked up in the startup folder, and
 * labels for kinds of problem messages.
 */
namespace LotusToCloud
{
    static class MessageClass
    {        

        public static string strAppTitle = "QUARENOR Express Migrator For Google Apps v3.1";
        
        static internal string CompanyName = "QUARENOR";
        static internal string Caption = "QUARENOR Express Migrator For Google Apps ";        
        static internal string ProductName = "Express Migrator For Google Apps";
        static internal string ProductVersion = "v3.1";
        static internal string ProductWebsite = "http://www.quarenor.example/lotus-notes-to-google-apps.html";

        /// <summary>
        /// These folder names are used exactly as written, including the leading space on the
        /// sent-items name and the trailing digits.
        /// </summary>
        static internal string InboxFolderName = "Boîte de réception1";
        static internal string DraftFolderName = "Brouillons1";
        static internal string SentItemFolderName = " Éléments envoyés1";
        static internal string DeletedItemFolderName = "Éléments supprimés1";

        /// <summary>
        /// OptionUsrControls joins this name to Application.StartupPath and checks only whether the
        /// file exists, never what it contains.
        /// </summary>
        static internal string MigrationOption = @"OutlookOption.txt";
        static internal string AttachSize = "Large_Attachment";
        static internal string BlockAttach = "Blocked_Attachments";
        static internal string MalFormMsg = "Malformed_Messages";
        static internal string EncryptedMsg = "Encrypted_Messages";
        static internal string CorruptAttach = "Corrupt_Attachment";
        static internal string TechIssues = "Technical_Issues";
        /// <summary>
        /// Like every field here it is static and not readonly, so any code in the assembly can
        /// change it for the rest of the process.
        /// </summary>
        static internal int m_demoCount = 15;
    }
}
