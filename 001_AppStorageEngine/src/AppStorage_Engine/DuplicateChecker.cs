/*
 * Answers whether an item was already recorded for a user. It builds a filter on kind, user name,
 * label and the SHA-1 hex of the content, then asks the hash table whether any row matches.
 * Non-mail items are looked up with an empty label, the same value MailStore writes for them.
 */
using System;

namespace DuplicateChecks
{
    using MailMigration.Store;
    using MailMigration.UserLogs;
    using MailStorage;

    /// <summary>
    /// Tells whether MailStore kept the same content for the same user (and label) before.
    /// </summary>
    class DuplicateChecker
    {
        private log4net.ILog logger = log4net.LogManager.GetLogger("");

        internal bool IsDuplicateMail(string domain, string UserName, string Label, string content)
        {
            return IsStored(MailStore.MailKind, UserName, Label, content);
        }

        internal bool IsDuplicateNonMail(string UserName, string content)
        {
            return IsStored(MailStore.NonMailKind, UserName, "", content);
        }

        private bool IsStored(string kind, string UserName, string Label, string content)
        {
            try
            {
                // Only the user name and label are quote-doubled. The kind is a constant and the
                // hash is hex digits, so both go into their literals as they are.
                string filterCondition = "[KIND]='" + kind + "' AND [GAPPSUSERNAME]='" + UserLogRepository.EscapeSql(UserName)
                    + "' AND [GAPPSLABELNAME]='" + UserLogRepository.EscapeSql(Label) + "' AND [HASHCODE]='" + MailStore.HashCode(content) + "'";
                return new UserLogRepository().Store.RecordExist(TableNames.HashCodeTable, filterCondition);
            }
            catch (Exception exception)
            {
                logger.Error("DuplicateChecker -> IsStored ->" + exception.StackTrace + exception.Message);
                // Any failure, such as a store that cannot be opened, is logged and answered as
                // not stored.
                return false;
            }
        }
    }
}
