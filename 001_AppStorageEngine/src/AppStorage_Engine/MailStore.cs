using System;
using System.Security.Cryptography;
using System.Text;

namespace MailStorage
{
    using MailMigration.Store;
    using MailMigration.UserLogs;

    /// <summary>
    /// Keeps a hash of each item sent to Google Apps, so that DuplicateChecker can tell it again.
    /// </summary>
    class MailStore
    {
        internal const string MailKind = "MAIL";
        internal const string NonMailKind = "NONMAIL";

        private log4net.ILog logger = log4net.LogManager.GetLogger("");

        /// <summary>
        /// Keeps the hash of a mail for the user and label.
        /// </summary>
        internal void GenerateAndAddHashCode(string UserName, string Label, string content)
        {
            AddHashCode(MailKind, UserName, Label, content);
        }

        /// <summary>
        /// Keeps the hash of a non mail item (contact, calendar entry) for the user.
        /// </summary>
        internal void GenerateAndAddHashCodeNonMail(string UserName, string content)
        {
            AddHashCode(NonMailKind, UserName, "", content);
        }

        private void AddHashCode(string kind, string UserName, string Label, string content)
        {
            try
            {
                string[] fields = { "KIND", "GAPPSUSERNAME", "GAPPSLABELNAME", "HASHCODE" };
                string[] values = { kind, UserName, Label, HashCode(content) };
                new UserLogRepository().Store.CreateRecord(TableNames.HashCodeTable, fields, values);
            }
            catch (Exception exception)
            {
                logger.Error("MailStore -> AddHashCode ->" + exception.StackTrace + exception.Message);
            }
        }

        /// <summary>
        /// SHA-1 of the content's UTF-8 bytes, in hexadecimal.
        /// </summary>
        internal static string HashCode(string content)
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(content ?? ""));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
