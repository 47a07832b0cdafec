/*
 * Records and looks up which source folder was mapped to which Google Apps label for a user. Both
 * methods go through one UserLogRepository kept for the object's life. The add writes a folder
 * history row, and the check looks for a row matching all three values.
 */
using System;

namespace FolderRecords
{
    using MailMigration.Store;
    using MailMigration.UserLogs;

    /// <summary>
    /// The folder (label) records of FOLDER_HISTORY, written by UserLogRepository.AddFolderRecord.
    /// </summary>
    class FolderRecordStore
    {
        private log4net.ILog logger = log4net.LogManager.GetLogger("");
        private UserLogRepository m_repository = new UserLogRepository();

        internal void AddFolderRecord(string UserName, string sourceName, string Label)
        {
            m_repository.AddFolderRecord(UserName, sourceName, Label);
        }

        internal bool IsDuplicateFolder(string UserName, string sourceName, string Label)
        {
            try
            {
                // All three values are quote-doubled so that a name such as it's stays inside its
                // literal as it''s.
                string filterCondition = "[GAPPSUSERNAME]='" + UserLogRepository.EscapeSql(UserName) + "' AND [SOURCEOBJECTNAME]='"
                    + UserLogRepository.EscapeSql(sourceName) + "' AND [GAPPSLABELNAME]='" + UserLogRepository.EscapeSql(Label) + "'";
                // Reading Store reconnects the repository before the lookup. An error is logged
                // and answered as no match.
                return m_repository.Store.RecordExist(TableNames.FolderHistoryTable, filterCondition);
            }
            catch (Exception exception)
            {
                logger.Error("FolderRecordStore -> IsDuplicateFolder ->" + exception.StackTrace + exception.Message);
                return false;
            }
        }
    }
}
