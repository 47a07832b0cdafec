/*
 * Tests of DataAccessLayer on SQLite. Each test gets its own temporary database file holding a
 * PEOPLE table, and Dispose deletes the file. The tests cover writing, reading, updating and
 * deleting rows, the ids of new rows, the SQL text that the insert and update builders produce,
 * how read filters are taken, and the SQL that prepareFilter builds from Filter objects.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using PrinoVex.Archiving.Engine;
using PrinoVex_CAB_sciCAB;
using Xunit;

namespace Backup.Tests
{
    public class DataAccessLayerTests : IDisposable
    {
        /// <summary>
        /// A new Guid in the name keeps each test instance, and each run, on its own file, so row
        /// ids start at 1.
        /// </summary>
        private readonly string m_file = Path.Combine(Path.GetTempPath(), "dal-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly DataAccessLayer m_dal;

        public DataAccessLayerTests()
        {
            m_dal = new DataAccessLayer("Data Source=" + m_file, DataAccessLayer.StoreType.SQLite);
            // The table is created as PEOPLE while the tests pass "People". The built SQL reads
            // "INSERT INTO PEOPLE", so the layer upper-cases table names.
            m_dal.ExecuteQuery(new StringBuilder("CREATE TABLE PEOPLE (ID INTEGER PRIMARY KEY AUTOINCREMENT, NAME TEXT, AGE INTEGER)"));
        }

        public void Dispose()
        {
            File.Delete(m_file);
        }

        private DataTable Read(string filter)
        {
            return m_dal.ReadRecord("People", new[] { "NAME", "AGE" }, filter).Tables[0];
        }

        [Fact]
        public void RecordsAreWrittenReadUpdatedAndDeleted()
        {
            Assert.True(m_dal.CreateRecord("People", new[] { "NAME", "AGE" }, new[] { "Ann", "31" }));
            // This overload takes typed Filter values plus a map from column to .NET type name,
            // which decides how each value is quoted.
            Assert.True(m_dal.CreateRecord("People", new[] { new Filter { FieldName = "NAME", Value = "Bob" }, new Filter { FieldName = "AGE", Value = 40 } },
                new ListDictionary { { "NAME", "System.String" }, { "AGE", "System.Int32" } }));

            DataTable bob = Read("NAME='Bob'");
            Assert.Single(bob.Rows);
            // SQLite hands INTEGER columns back as Int64, so 40 compares as 40L even though it was
            // written as an int.
            Assert.Equal(40L, bob.Rows[0]["AGE"]);

            Assert.True(m_dal.UpdateRecord("People", new[] { "AGE" }, new[] { "32" }, "NAME='Ann'"));
            // The overload with a column and a value builds "WHERE AGE=40"; compare "WHERE ID=3"
            // below.
            Assert.True(m_dal.UpdateRecord("People", new[] { "NAME" }, new[] { "Robert" }, "AGE", "40"));
            Assert.Equal(32L, Read("NAME='Ann'").Rows[0]["AGE"]);
            Assert.True(m_dal.RecordExist("People", "NAME='Robert'"));

            Assert.True(m_dal.DeleteRecord("People", "NAME='Ann'"));
            Assert.False(m_dal.RecordExist("People", "NAME='Ann'"));
            Assert.Single(Read(null).Rows);
        }

        [Fact]
        public void CreateRecordGivesTheNewRowsId()
        {
            int first, second;
            Assert.True(m_dal.CreateRecord("People", new[] { "NAME", "AGE" }, new[] { "Ann", "31" }, out first));
            Assert.True(m_dal.CreateRecord("People", new[] { new Filter { FieldName = "NAME", Value = "Bob" } },
                new ListDictionary { { "NAME", "System.String" } }, out second));

            // In the fresh file the AUTOINCREMENT ids start at 1, and both CreateRecord overloads
            // return the new row's id through out.
            Assert.Equal(1, first);
            Assert.Equal(2, second);
            Assert.Equal("Ann", Read("ID=1").Rows[0]["NAME"]);
            Assert.Equal("Bob", Read("ID=2").Rows[0]["NAME"]);
        }

        [Fact]
        public void InsertAndUpdateQuoteTextAndLeaveNumbersBare()
        {
            // Text is quoted with its apostrophe doubled, the numeric string "7" goes in bare, and
            // the insert wraps column names in brackets while the update does not.
            Assert.Equal("INSERT INTO PEOPLE([NAME],[AGE]) values('O''Brien' ,7)",
                m_dal.PrepareInsertQuery("People", new[] { "NAME", "AGE" }, new[] { "O'Brien", "7" }).ToString());
            Assert.Equal("UPDATE PEOPLE SET NAME = 'O''Brien' ,AGE =  7   WHERE ID=3",
                m_dal.PrepareUpdateQuery("People", new[] { "NAME", "AGE" }, new[] { "O'Brien", "7" }, "ID", "3").ToString());
            // A null value is written as the empty string ''.
            Assert.Equal("UPDATE PEOPLE SET NAME = ''  WHERE AGE > 1",
                m_dal.PrepareUpdateQuery("People", new[] { "NAME" }, new string[] { null }, "AGE > 1").ToString());

            Assert.True(m_dal.CreateRecord("People", new[] { "NAME", "AGE" }, new[] { "O'Brien", "7" }));
            Assert.Equal("O'Brien", Read("AGE=7").Rows[0]["NAME"]);
        }

        [Fact]
        public void ReadTakesTheFilterWithOrWithoutWhere()
        {
            m_dal.CreateRecord("People", new[] { "NAME", "AGE" }, new[] { "Ann", "31" });
            m_dal.CreateRecord("People", new[] { "NAME", "AGE" }, new[] { "Bob", "40" });

            Assert.Single(Read("AGE > 35").Rows);
            // A leading WHERE in the filter is accepted and not doubled. A filter of only spaces,
            // or null, reads every row, and an empty column list still returns both rows.
            Assert.Single(Read("WHERE AGE > 35").Rows);
            Assert.Equal(2, Read("   ").Rows.Count);
            Assert.Equal(2, m_dal.ReadRecord("People", new string[0], null).Tables[0].Rows.Count);
        }

        [Fact]
        public void FilterUsesItsOperatorAndQuotesByColumnType()
        {
            ListDictionary types = new ListDictionary { { "NAME", "System.String" }, { "AGE", "System.Int32" }, { "BORN", "System.DateTime" } };
            Filter[] filters =
            {
                new Filter { FieldName = "NAME", Value = "O'Brien", Operator = Operator.NOTEQUALTO },
                new Filter { FieldName = "AGE", Value = 7, Operator = Operator.GREATERTHANEQUALTO },
                new Filter { FieldName = "BORN", Value = "2001-01-01", Operator = Operator.LESSTHAN },
                new Filter { FieldName = "OTHER", Value = 5, Operator = Operator.EQUALTO }
            };
            // Int32 values go in bare, while String and DateTime values are quoted. OTHER is
            // missing from the type map, so its 5 is quoted as text, and the filters are joined
            // with AND.
            Assert.Equal("NAME <>'O''Brien' AND AGE >=7 AND BORN <'2001-01-01' AND OTHER ='5'", m_dal.prepareFilter(filters, types));

            // This shows the SQL text of the other three operators: >, <= and <.
            Assert.Equal("AGE >1 AND AGE <=2 AND AGE <3", m_dal.prepareFilter(new[]
            {
                new Filter { FieldName = "AGE", Value = 1, Operator = Operator.GREATERTHAN },
                new Filter { FieldName = "AGE", Value = 2, Operator = Operator.LESSTHANEQUALTO },
                new Filter { FieldName = "AGE", Value = 3, Operator = Operator.LESSTHAN }
            }, types));
        }
    }
}
