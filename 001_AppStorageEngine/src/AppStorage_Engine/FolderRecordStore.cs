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

        internal void AddFolderRecord(string UserName, string sourceType, string Label)
        {
            m_repository.AddFolderRecord(UserName, sourceType, Label);
        }

        internal bool IsDuplicateFolder(string UserName, string sourceType, string Label)
        {
            try
            {
                string filterCondition = "[GAPPSUSERNAME]='" + UserLogRepository.EscapeSql(UserName) + "' AND [SOURCEOBJECTNAME]='"
                    + UserLogRepository.EscapeSql(sourceType) + "' AND [GAPPSLABELNAME]='" + UserLogRepository.EscapeSql(Label) + "'";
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
