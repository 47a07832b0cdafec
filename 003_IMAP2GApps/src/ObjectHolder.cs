/*
 * Application-wide static slots hold references to the main form, controls and reader, plus
 * migration state such as the current domain, file and counters. Any code can read or replace
 * them; for example, Resume sets DomainName before exporting.
 */
using System.Data;

namespace LotusToCloud
{
    public class ObjectHolder
    {
        internal static FilterUsrCntrl obj_FilterUsrCntrl;
        internal static MainForm obj_MainForm;
        internal static BulkMigrationUsrCntrl obj_bulkMigrationUsrCntrl;
        internal static NSFReader obj_NsfReader;
        internal static System.Data.DataTable obj_NsfList;

        internal static bool IsRestart = false;
        internal static string CurrentNsfName;
        internal static string DomainName;
        internal static int TotalUnmigratedMails = 0, OtherUnmigratedMails = 0;
        internal static int TotalNsfFilesSelected=0;
        internal static bool IsFileEncrypted=false;
        internal static string CurrentFilePath;
       
    }
}
