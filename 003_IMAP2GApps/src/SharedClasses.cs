/*
 * Two plain data holders with no behaviour of their own. ThreadData groups one worker's NSF, IMAP,
 * Google and domain settings, an index and a status report window. FilterClass holds on/off flags
 * for which categories to migrate, whether to apply date intervals, and whether to skip sent and
 * deleted items.
 */
namespace LotusToCloud
{
    class ThreadData
    {
        internal string NSFPath;
        internal string NSFPassword;
        internal int ThreadIndex;
        internal string MailboxName;
        internal string IMAP_User;
        internal string IMAP_Pass;
        internal string Google_User;
        internal string Google_Pass;
        internal string IMAPServerName;
        internal string Domain;
        internal string Mode;
        internal string AppsUserID;
        /// <summary>
        /// Stays null until a caller assigns a report window.
        /// </summary>
        internal StatusReportIMAP obj_StatusReportIMAP = null;   
    }

    class FilterClass
    {
        public bool MailCategory;
        public bool ContactsCategory;

        public bool CalenderCategory;
        public bool ToDoCategory;

        public bool MailInterval;
        public bool CalenderInterval;
        public bool ToDoInterval;

        public bool ExcludeSentItems;
        public bool ExcludeDeletedItems;

        /// <summary>
        /// By default every category is included, no interval filter applies, and no folder is
        /// excluded.
        /// </summary>
        public FilterClass()
        {
            MailCategory = true;
            ContactsCategory = true;

            CalenderCategory = true;
            ToDoCategory = true;
            MailInterval = false;
            CalenderInterval = false;
            ToDoInterval = false;
            ExcludeSentItems = false;
            ExcludeDeletedItems = false;
        }
    }
}
