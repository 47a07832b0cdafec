#region NameSpaceInclusion
using MailMigration.Store;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using MailStorage;
using MailMigration.UserLogs;
using DuplicateChecks;
using FolderRecords;
using Google.Contacts;
using Google.GData.Client;
using log4net;
#endregion
namespace QUARENOR.Migration.Cloud
{
    #region StorageEngine
    public static class AppsStorageEngine
    {
        /// <summary>
        /// Method for adding Mail entries i.e. insert mail to APPS
        /// </summary>
        /// <param name="gAppsUserName">Name of the user to whom mail should be inserted to</param>
        /// <param name="labelName">Folder </param>
        /// <param name="emlContent">Text of the mail (EML) which is to be inserted to GoogleApps</param>
        public static void Store(string domain, string gAppsUserName, string labelName, string emlContent)
        {
            MailStore storageObject = new MailStore();
            storageObject.GenerateAndAddHashCode(gAppsUserName, labelName, emlContent);
        }

        /// <summary>
        /// Method to check Duplicate Emails into repository
        /// </summary>
        public static bool IsDuplicateMail(string domain, string gAppsUserName, string labelName, string emlContent)
        {
            DuplicateChecker duplicateCheckerObject = new DuplicateChecker();
            return duplicateCheckerObject.IsDuplicateMail(domain, gAppsUserName, labelName, emlContent);
        }

        /// <summary>
        /// Admin have to call this method for migrating mails to a GApps User Account.
        /// </summary>
        /// <param name="domain">Domain of the user</param>
        /// <param name="gAppsUserName">Name of the user to whom mail should be inserted to</param>
        /// <param name="sourceName">Path of Source file which is to be inserted to GoogleApps</param>
        /// <param name="p_IMAPServerName">Name of the source server</param>
        /// <returns>UserLogID created for the user</returns>
        public static string Initiate(string domain, string gAppsUserName, string sourceName, string p_IMAPServerName)
        {
            UserLogRepository storageObject = new UserLogRepository();
            return storageObject.InitiateUser(domain, gAppsUserName, sourceName, p_IMAPServerName);
        }

        /// <summary>
        /// AddFolder call is provided for enabling the user to update the Folder mapping on the server.
        /// </summary>
        /// <param name="gAppsUserName">Name of the user to whom folder mapping need to be performed.</param>
        /// <param name="sourceName">Name of the Source PST/MBOX/EML/RAW MIME File</param>
        /// <param name="gAppsLabelName">Folder name available in the user account.</param>
        public static void AddFolder(string gAppsUserName, string sourceName, string gAppsLabelName)
        {
            FolderRecordStore folderRecordStoreObject = new FolderRecordStore();
            folderRecordStoreObject.AddFolderRecord(gAppsUserName, sourceName, gAppsLabelName);
        }

        public static bool IsDuplicateFolder(string gAppsUserName, string sourceName, string gAppsLabelName)
        {
            FolderRecordStore folderRecordStoreObject = new FolderRecordStore();
            return folderRecordStoreObject.IsDuplicateFolder(gAppsUserName, sourceName, gAppsLabelName);
        }

        /// <summary>
        /// User have to call this method for updating userLogs after Initiate is called to update the tables for Count of Emails/Contacts/Calendars stored.
        /// </summary>
        /// <param name="userLogID">UserLogID</param>
        /// <param name="emailCnt">Total numbers of emails uploaded to GoogleApps</param>
        /// <param name="calCnt">Total numbers of Calendars uploaded to GoogleApps</param>
        /// <param name="contactCnt">Total numbers of Contacts uploaded to GoogleApps</param>
        /// <param name="errorCnt">Total numbers of Items which failed uploading</param>
        /// <returns>Success/Failure status</returns>
        public static bool UpdateUserLog(string userLogID, string emailCnt, string calCnt, string contactCnt, string errorCnt)
        {
            UserLogRepository storageObject = new UserLogRepository();
            return storageObject.FinishUserLog(userLogID, emailCnt, calCnt, contactCnt, errorCnt);
        }

        /// <summary>
        /// User have to call this method for updating the status of the migration for each sourceName mentioned as Active when called initially in Initiate call.
        /// </summary>
        /// <param name="gAppsUserName">Username of the user in GApps</param>
        /// <param name="sourceName">Path of the PST/MBOX/EML/Directory.</param>
        /// <param name="status">Status of the migration for the corresponding sourceName ACTIVE, COMPLETED, STOPPED</param>
        /// <returns>Success/Failure status</returns>
        public static bool UpdateUserLog(string gAppsUserName, string sourceName, string emailCnt, string calCnt, string contactCnt, string errorCnt, string status)
        {
            UserLogRepository storageObject = new UserLogRepository();
            return storageObject.UpdateUserLogCounts(gAppsUserName, sourceName, emailCnt, calCnt, contactCnt, errorCnt, status);
        }

        /// <summary>
        /// Get the full UserLogs list
        /// </summary>
        /// <returns>returns all UserLogs</returns>
        public static DataTable GetUserLogList()
        {
            UserLogRepository storageObject = new UserLogRepository();
            return storageObject.GetUserLogList();
        }

        /// <summary>
        /// Get the UserLogsList for the specified source
        /// </summary>
        /// <returns>returns the UserLogs list for the specified source</returns>
        public static DataTable GetUserLogList(string userName, string sourceName)
        {
            UserLogRepository storageObject = new UserLogRepository();
            return storageObject.GetUserLogByFile(userName, sourceName);
        }
        /// <summary>
        /// Upload the EML files of the source to the user account
        /// </summary>
        public static int UploadEML(string p_domain, string p_UserName, string p_Password, string sourceName, UploadEMLToGApps uploadEMLToGAppsObj)
        {
            return uploadEMLToGAppsObj.UploadEmlFiles(p_domain, p_UserName, p_Password, sourceName);
        }

        /// <summary>
        /// Method for adding Non Mail (Synched and Discovered Not proper) entries
        /// </summary>
        /// <param name="gAppsUserName">Name of the user to whom mail should be inserted to</param>
        /// <param name="content">Key of the non mail entry (a contact) which is inserted to GoogleApps</param>
        public static void StoreNonMail(string gAppsUserName, string content)
        {
            MailStore storageObject = new MailStore();
            storageObject.GenerateAndAddHashCodeNonMail(gAppsUserName, content);
        }

        /// <summary>
        /// Method to check Duplicate Non Mail entries into repository
        /// </summary>
        public static bool isDuplicateNonMail(string gAppsUserName, string content)
        {
            DuplicateChecker duplicateCheckerObject = new DuplicateChecker();
            return duplicateCheckerObject.IsDuplicateNonMail(gAppsUserName, content);
        }

    }
    #endregion
}
