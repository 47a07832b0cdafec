using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using PrinoVex.Archiving.Engine;
using PrinoVex_CAB_sciCAB;

namespace StorageExample
{
    /// <summary>
    /// Shows the public calls of DataAccessLayer on a SQLite file that it creates.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            string file = Path.Combine(Path.GetTempPath(), "storage-example.db");
            File.Delete(file);
            DataAccessLayer dal = new DataAccessLayer("Data Source=" + file, DataAccessLayer.StoreType.SQLite);
            dal.ExecuteQuery(new StringBuilder("CREATE TABLE CONTACTS (ID INTEGER PRIMARY KEY AUTOINCREMENT, NAME TEXT, MAILS INTEGER)"));

            dal.CreateRecord("Contacts", new[] { "NAME", "MAILS" }, new[] { "Ann O'Hara", "12" });
            ListDictionary types = new ListDictionary { { "NAME", "System.String" }, { "MAILS", "System.Int32" } };
            dal.CreateRecord("Contacts", new[] { new Filter { FieldName = "NAME", Value = "Bob" }, new Filter { FieldName = "MAILS", Value = 3 } }, types);
            Print(dal, "written", null);

            string bigBoxes = dal.prepareFilter(new[] { new Filter { FieldName = "MAILS", Value = 5, Operator = Operator.GREATERTHAN } }, types);
            Print(dal, "read with filter " + bigBoxes, bigBoxes);

            dal.UpdateRecord("Contacts", new[] { "MAILS" }, new[] { "13" }, "NAME='Ann O''Hara'");
            dal.UpdateRecord("Contacts", new[] { "NAME" }, new[] { "Robert" }, "ID", "2");
            Print(dal, "updated", null);

            Console.WriteLine("Robert exists: " + dal.RecordExist("Contacts", "NAME='Robert'"));
            dal.DeleteRecord("Contacts", "NAME='Robert'");
            Console.WriteLine("Robert exists after delete: " + dal.RecordExist("Contacts", "NAME='Robert'"));
            Print(dal, "after delete", null);
        }

        static void Print(DataAccessLayer dal, string title, string filter)
        {
            Console.WriteLine(title + ":");
            foreach (DataRow row in dal.ReadRecord("Contacts", null, filter).Tables[0].Rows)
            {
                Console.WriteLine("  " + row["ID"] + " | " + row["NAME"] + " | " + row["MAILS"]);
            }
        }
    }
}
