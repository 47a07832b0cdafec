/*
 * Holds the user's export choices as plain public fields: which item types to migrate, email
 * folder and date-range filters, and folders to exclude. ExportThreadData bundles a list of
 * sources with one such options object so both travel together.
 */
using System;
using PrinoVex.Gadgets;

namespace LotusToCloud
{
    public class ExportFilterOptions
    {
        public bool MailSelected=false;
        public bool ContactSelected=false;
        public bool CalendarSelected=false;
        public bool ToDoSelected=false;
        public bool JournalSelected = false;
        //Email
        public bool Email_DeletedItems=false;
        public bool Email_SentItems=false;
        /// <summary>
        /// Each date bound is set from DateTime.Now at construction, so a range starts at creation
        /// time until it is assigned. Each range has a separate on/off flag below.
        /// </summary>
        public DateTime Email_ReceivedOn_From=DateTime.Now;
        public DateTime Email_ReceivedOn_To=DateTime.Now;
        //Calendar
        public DateTime Calendar_CreatedOn_From = DateTime.Now;
        public DateTime Calendar_CreatedOn_To = DateTime.Now;
        //ToDo
        public DateTime ToDo_CreatedOn_From = DateTime.Now;
        public DateTime ToDo_CreatedOn_To = DateTime.Now;
        //Date wise filters
        public bool EmailDateFilter = false;
        public bool CalendarDateFilter = false;
        public bool ToDoDateFilter = false;
        //Exclude folders
        public bool ExcludeFoldersSelected=false;
        //Exclude folder list
        public string ExcludeFolders = "";
        public bool ShrdCntctsChckBox = false;
    }

    public class ExportThreadData
    {
        public System.Collections.Specialized.ListDictionary NSFList;
        public ExportFilterOptions FiltterOptions;
    }    
}
