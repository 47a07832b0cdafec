/*
 * Keeps in one internal class the table names for housekeeping, queue, users, user logs, folder
 * history, hash codes and the per-category message record tables, so each name is spelled in one
 * place.
 */
namespace MailMigration.Store
{
    internal static class TableNames
    {
        internal static string HousekeepingTable = "HOUSEKEEPING";
        internal static string QueueTable = "QUEUE";
        /// <summary>
        /// Naming styles differ (upper case, TBL_ prefix, mixed case), so new names can't follow
        /// one pattern and must be copied exactly.
        /// </summary>
        internal static string UserTable = "TBL_User";
        internal static string UserLogTable = "TBL_User_Logs";
        internal static string FolderHistoryTable = "FOLDER_HISTORY";
        internal static string HashCodeTable = "HASH_CODES";
        internal static string LargeAttachmentTable = "Large_Attachment";
        internal static string BlockedAttachmentsTable = "Blocked_Attachments";
        internal static string MalformedMessagesTable = "Malformed_Messages";
        internal static string EncryptedMessagesTable = "Encrypted_Messages";
        internal static string CorruptAttachmentTable = "Corrupt_Attachment";
        internal static string TechnicalIssuesTable = "Technical_Issues";
    }
}
