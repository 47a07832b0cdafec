/*
 * Runs two storage layers in turn and prints what each call leaves behind. First a DataAccessLayer
 * on a new SQLite file in the temp folder: it creates a CONTACTS table, then inserts, filters,
 * updates, checks and deletes rows, printing the table after each step. Then the static
 * AppsStorageEngine calls for user logs, folders, mail and non-mail items. Print and PrintLogs
 * read the rows back by column name.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using PrinoVex.Archiving.Engine;
using PrinoVex_CAB_sciCAB;
using QUARENOR.Migration.Cloud;

namespace StorageExample
{
    /// <summary>
    /// Shows the public calls of DataAccessLayer on a SQLite file that it creates, then those of AppsStorageEngine
    /// on the program's store (Database\appy.mdb, named by the ConnectionString appSetting).
    /// </summary>
    static class Program
    {
        static void Main()
        {
            string file = Path.Combine(Path.GetTempPath(), "storage-example.db");
            // The file is removed so each run starts empty: CREATE TABLE would fail on a table
            // left from an earlier run, and AUTOINCREMENT gives Ann, Bob and Carol the IDs 1, 2
            // and 3 in insert order.
            File.Delete(file);
            DataAccessLayer dal = new DataAccessLayer("Data Source=" + file, DataAccessLayer.StoreType.SQLite);
            dal.ExecuteQuery(new StringBuilder("CREATE TABLE CONTACTS (ID INTEGER PRIMARY KEY AUTOINCREMENT, NAME TEXT, MAILS INTEGER)"));

            dal.CreateRecord("Contacts", new[] { "NAME", "MAILS" }, new[] { "Ann O'Hara", "12" });
            // Maps each field used in a Filter to a .NET type name; the same map is passed to
            // prepareFilter below.
            ListDictionary types = new ListDictionary { { "NAME", "System.String" }, { "MAILS", "System.Int32" } };
            dal.CreateRecord("Contacts", new[] { new Filter { FieldName = "NAME", Value = "Bob" }, new Filter { FieldName = "MAILS", Value = 3 } }, types);
            int id;
            dal.CreateRecord("Contacts", new[] { "NAME", "MAILS" }, new[] { "Carol", "7" }, out id);
            Console.WriteLine("Carol written with id " + id);
            Print(dal, "written", null);

            // The returned filter text serves both as the printed title and as the filter handed
            // to ReadRecord.
            string bigBoxes = dal.prepareFilter(new[] { new Filter { FieldName = "MAILS", Value = 5, Operator = Operator.GREATERTHAN } }, types);
            Print(dal, "read with filter " + bigBoxes, bigBoxes);

            // The apostrophe in the name is written twice, as SQL requires inside a quoted string
            // literal.
            dal.UpdateRecord("Contacts", new[] { "MAILS" }, new[] { "13" }, "NAME='Ann O''Hara'");
            // ID 2 is Bob only because the table was new: he was the second row inserted.
            dal.UpdateRecord("Contacts", new[] { "NAME" }, new[] { "Robert" }, "ID", "2");
            Print(dal, "updated", null);

            // RecordExist is called before and after DeleteRecord with the same condition, so the
            // printed pair shows the delete.
            Console.WriteLine("Robert exists: " + dal.RecordExist("Contacts", "NAME='Robert'"));
            dal.DeleteRecord("Contacts", "NAME='Robert'");
            Console.WriteLine("Robert exists after delete: " + dal.RecordExist("Contacts", "NAME='Robert'"));
            Print(dal, "after delete", null);

            StorageEngine();
        }

        static void StorageEngine()
        {
            // The returned log id is passed again to the four-count UpdateUserLog overload further
            // down.
            string logId = AppsStorageEngine.Initiate("example.com", "alice", "alice@imap.example.com", "imap.example.com");
            Console.WriteLine("user log initiated: " + logId);
            AppsStorageEngine.UpdateUserLog("alice", "alice@imap.example.com", "10", "0", "0", "1", "ACTIVE");
            PrintLogs("after the counts of a run", AppsStorageEngine.GetUserLogList("alice", "alice@imap.example.com"));
            AppsStorageEngine.UpdateUserLog(logId, "12", "3", "4", "1");
            PrintLogs("after the log is finished, all logs", AppsStorageEngine.GetUserLogList());

            AppsStorageEngine.AddFolder("alice", "alice@imap.example.com", "Projects/2024");
            // One folder name has been added and one has not, so the two printed results can be
            // compared.
            Console.WriteLine("folder Projects/2024 recorded: " + AppsStorageEngine.IsDuplicateFolder("alice", "alice@imap.example.com", "Projects/2024"));
            Console.WriteLine("folder Archive recorded: " + AppsStorageEngine.IsDuplicateFolder("alice", "alice@imap.example.com", "Archive"));

            string mail = "Subject: Hello\r\nFrom: bob@example.com\r\n\r\nHi Alice\r\n";
            // The same text is checked before and after Store, then under the label "Sent" instead
            // of "Inbox".
            Console.WriteLine("mail a duplicate before it is stored: " + AppsStorageEngine.IsDuplicateMail("example.com", "alice", "Inbox", mail));
            AppsStorageEngine.Store("example.com", "alice", "Inbox", mail);
            Console.WriteLine("mail a duplicate after it is stored: " + AppsStorageEngine.IsDuplicateMail("example.com", "alice", "Inbox", mail));
            Console.WriteLine("same mail under another label a duplicate: " + AppsStorageEngine.IsDuplicateMail("example.com", "alice", "Sent", mail));

            string contact = "Bob Lind; bob@example.com";
            AppsStorageEngine.StoreNonMail("alice", contact);
            // The same contact is checked for the user who stored it and for another user.
            Console.WriteLine("contact a duplicate after it is stored: " + AppsStorageEngine.isDuplicateNonMail("alice", contact));
            Console.WriteLine("contact a duplicate for another user: " + AppsStorageEngine.isDuplicateNonMail("carol", contact));
        }

        static void PrintLogs(string title, DataTable logs)
        {
            Console.WriteLine(title + ":");
            foreach (DataRow row in logs.Rows)
            {
                // Each column name must exist in the returned table; the DataRow indexer throws
                // for a missing one.
                Console.WriteLine("  " + row["USERNAME"] + " | " + row["FILENAME"] + " | mails " + row["EMAILCOUNT"] + " | contacts " + row["CONTACTSCOUNT"]
                    + " | calendar " + row["CALENDARCOUNT"] + " | errors " + row["ERRORCOUNT"] + " | " + row["STATUS"]);
            }
        }

        static void Print(DataAccessLayer dal, string title, string filter)
        {
            Console.WriteLine(title + ":");
            // A null filter is passed when every row is to be printed; only the first table of the
            // returned DataSet is read.
            foreach (DataRow row in dal.ReadRecord("Contacts", null, filter).Tables[0].Rows)
            {
                Console.WriteLine("  " + row["ID"] + " | " + row["NAME"] + " | " + row["MAILS"]);
            }
        }
    }
}
