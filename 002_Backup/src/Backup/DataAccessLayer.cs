/*
 * Builds SQL text from table names, column lists and values, and runs it against one of four
 * ADO.NET providers chosen by a StoreType value. The Create, Update and Read methods first build a
 * statement in a Prepare method and then pass it to ExecuteQuery or ExecuteRead; DeleteRecord
 * builds its statement inline. The executing methods get a provider-specific connection, command
 * and adapter from the three private factory methods. Each execution opens its own connection and
 * closes it in a finally block, so the only shared state is the connection string, the store type
 * and a static log4net logger. Values are embedded as literals: text is single-quoted with
 * embedded quotes doubled, and numbers are written bare. Most methods log exceptions and return
 * false, null or an empty result instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using Finisar.SQLite;
using System.Text;
using PrinoVex_CAB_sciCAB;
using System.Collections.Specialized;

namespace PrinoVex.Archiving.Engine
{
    /// <summary>
    /// Keeps a connection string and a store type for the life of an instance; each public call
    /// builds its own connection from them, so one instance can serve many operations.
    /// </summary>
    public class DataAccessLayer
    {
        /// <summary>
        /// Chooses which provider classes getConnection, getCommand and getDataAdapter create; a
        /// value outside these four makes those factories return null.
        /// </summary>
        public enum StoreType
        {
            SqlServer,
            Oracle,
            SQLite,
            MSAccess,
        }
        /// <summary>
        /// Static and public, so every instance writes to the same logger named DAL_Logger;
        /// PrepareReadQuery, which is static, logs through it as well.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("DAL_Logger");
        /// <summary>
        /// Read afresh by every factory method, so it must name the same provider the connection
        /// string is written for.
        /// </summary>
        private StoreType m_DatabaseType;
        private string m_ConnectionString;
        /// <summary>
        /// Only stores the two settings and opens nothing, so a bad connection string only shows up
        /// when a later call opens the connection.
        /// </summary>
        public DataAccessLayer(string connectionString , StoreType databaseType)
        {
            m_ConnectionString = connectionString;
            m_DatabaseType = databaseType;
            // Reloads log4net's XML configuration on every construction, so creating several
            // instances repeats this step.
            log4net.Config.XmlConfigurator.Configure();
        }

        /// <summary>
        /// Getter-Setter of the Type of Database Specified.
        /// (Shuld Be Provided Before Performing Any Operation)
        /// </summary>
        public StoreType DatabaseType
        {
            get
            {
                return m_DatabaseType;
            }
            // Changing the type after construction switches the provider for all later calls; the
            // connection string is not changed with it.
            set
            {
                m_DatabaseType = value;
            }
        }

        /// <summary>
        /// Returns an instance of 'IDbConnection'.
        /// The instance type depends upon Database type specified as database type.
        /// </summary>
        /// <returns></returns>
        private IDbConnection getConnection()
        {
            try
            {
                IDbConnection con = null;
                // Maps each StoreType to its provider connection built from the same string; the
                // connection is returned closed, and callers open it themselves.
                switch (m_DatabaseType)
                {
                    case StoreType.SqlServer:
                        con = new SqlConnection(m_ConnectionString);
                        break;
                    case StoreType.SQLite:
                        con = new SQLiteConnection(m_ConnectionString);
                        break;
                    case StoreType.Oracle:
                        con = new OracleConnection(m_ConnectionString);
                        break;
                    case StoreType.MSAccess:
                        con = new OleDbConnection(m_ConnectionString);
                        break;
                }
                // Null here means the store type matched no case; callers then fail on con.Open(),
                // and their own catch blocks log that failure.
                return con;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  getConnection    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns an instance of 'IDbCommand'.
        /// The instance type depends upon Database type specified as database type.
        /// </summary>
        /// <param name="query">The query statement</param>
        /// <param name="con">Instance of a 'IDbConnection', created using getConnection().</param>
        /// <returns></returns>
        private IDbCommand getCommand(string query, IDbConnection con)
        {
            try
            {
                IDbCommand cmd = null;

                // The cast of con must match the class chosen by getConnection. Both methods read
                // m_DatabaseType, so they agree unless DatabaseType changes between the two calls;
                // if it does, the cast throws and null is returned.
                switch (m_DatabaseType)
                {
                    case StoreType.SqlServer:
                        cmd = new SqlCommand(query, (SqlConnection)con);
                        break;
                    case StoreType.SQLite:
                        cmd = new SQLiteCommand(query, (SQLiteConnection)con);
                        break;
                    case StoreType.Oracle:
                        cmd = new OracleCommand(query, (OracleConnection)con);
                        break;
                    case StoreType.MSAccess:
                        cmd = new OleDbCommand(query, (OleDbConnection)con);
                        break;
                }

                return cmd;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  getCommand    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns an instance of 'IDataAdapter'.
        /// The instance type depends upon Database type specified as database type.
        /// </summary>
        /// <param name="cmd">Instance of a 'IDbCommand', created using getCommand(query,con).</param>
        /// <returns></returns>
        private IDataAdapter getDataAdapter(IDbCommand cmd)
        {
            try
            {
                IDataAdapter da = null;
                // Wraps the command in the matching adapter so Fill can run a SELECT; only the
                // read paths, getDataTypes and ExecuteRead, use it.
                switch (m_DatabaseType)
                {
                    case StoreType.SqlServer:
                        da = new SqlDataAdapter((SqlCommand)cmd);
                        break;
                    case StoreType.SQLite:
                        da = new SQLiteDataAdapter((SQLiteCommand)cmd);
                        break;
                    case StoreType.Oracle:
                        da = new OracleDataAdapter((OracleCommand)cmd);
                        break;
                    case StoreType.MSAccess:
                        da = new OleDbDataAdapter((OleDbCommand)cmd);
                        break;
                }
                return da;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  getDataAdapter    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates a new record in the specified table.
        /// </summary>
        /// <param name="tableName">Name of the target table.(For insertion)</param>
        /// <param name="fields">Names of the Fileds of the new row.</param>
        /// <param name="data">String Array containing names of values to be updated.</param>
        /// <returns></returns>
        public bool CreateRecord(string tableName , string[] fields , string[] data)
        {
            try
            {
                // Exceptions rethrown by PrepareInsertQuery, such as the one for an empty fields
                // array, are caught here, so the caller only sees false.
                StringBuilder query = PrepareInsertQuery(tableName, fields, data);
                // True only when the provider reports at least one affected row.
                return ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  CreateRecord    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }

            return false;
        }


        /// <summary>
        /// Builds an INSERT with bracketed column names and an upper-cased table name. Fields and
        /// data are paired by index, so data needs at least as many items as fields.
        /// </summary>
        public StringBuilder PrepareInsertQuery(string tableName, string[] fields, string[] data)
        {

            StringBuilder query = new StringBuilder(100);

            int number;

            string names = null;
            string values = null;

            try
            {

                // Example: table "users", fields {"Name","Age"} and data {"O'Neil","42"} give
                // names "[Name],[Age]," and values "'O''Neil' ,42,". After trimming, the statement
                // is INSERT INTO USERS([Name],[Age]) values('O''Neil' ,42).
                for (int i = 0; i < fields.Length; i++)
                {
                    names = names + "[" + fields[i] + "],";

                    //check weather Data Type is Int or not
                    if (int.TryParse(data[i], out number))
                    {
                        // A value that parses as a 32-bit integer is written bare. "007" is
                        // therefore written unquoted, while "3000000000", which overflows int, is
                        // quoted as text.
                        values = values + data[i] + ",";
                    }
                      else
                      {
                          string escapedValue = null;
                          // A null item becomes the empty literal '' rather than NULL, because
                          // escapedValue stays null and concatenates as empty text.
                          if (data[i] != null)
                           {
                               escapedValue = data[i].Replace("'", "''");
                          }

                        values = values + "'" + escapedValue + "' ,";
                    }
                }


                // Drops the trailing comma. With an empty fields array, names is still null here,
                // so this line throws, and the catch below logs and rethrows.
                names = names.Substring(0, names.Length - 1);
                // names also carries the ") values(" joint, so the final Append only needs to add
                // the values and the closing parenthesis.
                names += ") values(";

                values = values.Substring(0, values.Length - 1);

                query.Append("INSERT INTO " + tableName.ToUpper() + "(");

                query.Append(names + values + ")"); 
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  prepareInsertQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                // Rethrown after logging so that callers such as CreateRecord can report failure.
                throw ex;
            }

            return query;
        }

        /// <summary>
        /// Include UTF-8 enocoding
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index"></param>
        private void utf8Encoding(string[] data, int index)
        {
            try
            {
                // Null and empty items are left unchanged.
                if (data[index] == "" || data[index] == null)
                    return;
                // Encodes the item to UTF-8 bytes and decodes it back in place. Ordinary text
                // comes back the same, while unpaired surrogate characters are replaced during
                // encoding.
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(data[index]);
                data[index] = System.Text.Encoding.UTF8.GetString(buffer);
            }

            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  utf8Encoding    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                throw ex;
            }

        }

        /// <summary>
        /// Builds an UPDATE with a free-form condition and runs it; query is declared outside the
        /// try so the log entry can include the statement text.
        /// </summary>
        public bool UpdateRecord(string tableName, string[] fields, string[] data, string p_ConditionExpression)
        {
            StringBuilder query = null;
            try
            {
                query = PrepareUpdateQuery(tableName, fields, data, p_ConditionExpression);
                
                // PrepareUpdateQuery returns null on failure; ExecuteQuery then throws on
                // query.ToString() inside its own try and returns false.
                return ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  UpdateRecord    ->  " + ex.StackTrace + Environment.NewLine + ex.Message + Environment.NewLine + query);
            }
            return false;
        }

        /// <summary>
        /// Runs a non-query on a fresh connection and returns true only if at least one row was
        /// affected. Statements that touch no rows, such as an UPDATE matching nothing, therefore
        /// return false just as failures do.
        /// </summary>
        public bool ExecuteQuery(StringBuilder query)
        {
            IDbConnection con = null;
            IDbCommand cmd = null;
            try
            {

                con = this.getConnection();
                cmd = this.getCommand(query.ToString(), con);

                // Opened only after the command is built; if getConnection returned null, this
                // throws and the catch logs it together with the query text.
                con.Open();

                if (cmd.ExecuteNonQuery() > 0)
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" DataAccessLayer" + "    ->  ExecuteQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message + Environment.NewLine + query);

            }
            finally
            {
                // Closes the connection on every path, including the early returns above, because
                // finally runs after them.
                if (con != null && con.State == ConnectionState.Open)
                    con.Close();
            }
            return false;
        }

        /// <summary>
        /// Overload aimed at one row by key; the WHERE clause becomes colName=id.
        /// </summary>
        public bool UpdateRecord(string tableName, string[] fields, string[] data, string colName, string id)
        {
            StringBuilder query = null;
            try
            {
                query = PrepareUpdateQuery(tableName, fields, data, colName, id);
                
                return ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  UpdateRecord    ->  " + ex.StackTrace + Environment.NewLine + ex.Message + Environment.NewLine + query);
            }
            return false;
        }

        /// <summary>
        /// Builds the SET list the same way as the condition-expression overload, but makes the
        /// WHERE clause from colName and id.
        /// </summary>
        public StringBuilder PrepareUpdateQuery(string tableName, string[] fields, string[] data, string colName, string id)
        {

            StringBuilder query = new StringBuilder(100);

            try
            {

                query.Append("UPDATE " + tableName.ToUpper() + " SET ");

                int number;
                // Column names are written without brackets here, unlike the string-array
                // PrepareInsertQuery. Each pair ends with a comma that is removed after the loop.
                for (int i = 0; i < fields.Length; i++)
                {
                    if (int.TryParse(data[i], out number))
                    {
                        query.Append(fields[i] + " =  " + data[i] + "  ,");
                    }
                    else
                    {
                        // A null value becomes '' through the ?? fallback, so nulls are stored as
                        // empty strings.
                        query.Append(fields[i] + " = '" + (data[i] ?? "").Replace("'", "''") + "' ,");
                    }
                }

                // Example: table "orders", fields {"Status","Qty"} and data {"done","3"} give
                // "UPDATE ORDERS SET Status = 'done' ,Qty =  3  ,". Dropping the last character
                // and adding colName "Id" with id "7" yields "UPDATE ORDERS SET Status = 'done'
                // ,Qty =  3   WHERE Id=7".
                String setClause = query.ToString();
                query = new StringBuilder("");
                query.Append(setClause.Substring(0, setClause.Length - 1));

                // id is appended unquoted, so it must already be a numeric literal or a quoted
                // value. When id is null, no WHERE clause is added and the statement covers every
                // row.
                if (id != null)
                {
                    query.Append(" WHERE ");
                    query.Append(colName);
                    query.Append("=");
                    query.Append(id);
                }

                return query;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  PrepareUpdateQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            // Null is returned only after an exception, for example when data is shorter than
            // fields or tableName is null.
            return null;
        }

        /// <summary>
        /// Create a new record in a table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="filters">Column names and there respective values.</param>
        /// <param name="id">Primary key of newly created row of table.</param>
        /// <returns>On success returns true, otherwise false.</returns>
        public bool CreateRecord(string tableName, Filter[] filters, ListDictionary ColumnDataTypes, out int id)
        {
            // id is set to 0 up front so it has a defined value when building or executing fails.
            id = 0;
            try
            {
                // ColumnDataTypes should map column names to CLR type names, as getDataTypes
                // produces; it decides how each value is quoted.
                StringBuilder query = PrepareInsertQuery(tableName, filters, ColumnDataTypes);

                // The out overload of ExecuteQuery reads back the new row's identity on the same
                // connection that ran the insert.
                return ExecuteQuery(query, out id);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  CreateRecord    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Create a new record in a table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="filters">Column names and there respective values.</param>
        /// <returns>On success returns true, otherwise false.</returns>
        public bool CreateRecord(string tableName, Filter[] filters, ListDictionary ColumnDataTypes)
        {
            try
            {
                StringBuilder query = PrepareInsertQuery(tableName, filters, ColumnDataTypes);

                // Same statement as the overload above, but run without reading back the generated
                // key.
                return ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  CreateRecord    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            return false;
        }


        /// <summary>
        /// Builds INSERT INTO tableName(names) VALUES(values), keeping the table name in its given
        /// case and the column names unbracketed.
        /// </summary>
        public StringBuilder PrepareInsertQuery(string tableName, Filter[] filters, ListDictionary ColumnDataTypes)
        {

            StringBuilder query = new StringBuilder();
            string names = "";
            string values = "";

            try
            {
                // Example: filters Name="Bob" and Age=30 with types System.String and System.Int32
                // produce INSERT INTO People(Name,Age) VALUES('Bob',30).
                foreach (Filter filter in filters)
                {
                    // A failing filter, such as a null array item, is logged and skipped, so the
                    // statement is built from the remaining columns.
                    try
                    {
                        names = names + filter.FieldName + ",";
                        // GetEncodedValue returns null when a conversion fails. That null
                        // concatenates as nothing, leaving an empty slot such as "1,,2" while the
                        // column name stays listed.
                        values = values + GetEncodedValue(ColumnDataTypes, filter.FieldName, filter.Value) + ",";
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  PrepareInsertQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                    }
                }

                // With no usable filters, names is empty and Substring throws, so the catch path
                // returns an empty StringBuilder.
                names = names.Substring(0, names.Length - 1);
                values = values.Substring(0, values.Length - 1);

                query.Append("INSERT INTO " + tableName + "(" + names + ") VALUES(" + values + ")");

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  PrepareInsertQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }

            return query;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="DataTypes"></param>
        /// <param name="columnName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private string GetEncodedValue(ListDictionary DataTypes, string columnName, object Value)
        {
            // Turns one value into a SQL literal according to its column's CLR type name; null is
            // returned only when a conversion throws.
            string encodedValue = null;
            try
            {
                // ListDictionary compares keys with Equals, so columnName must match the stored
                // column name's case exactly. A missing key gives null and falls to the
                // quoted-text branch.
                string datatype = (string)DataTypes[columnName];
                if (datatype != null)
                {
                    switch (datatype)
                    {

                        case "System.String":

                            // A null string value becomes the empty literal ''.
                            if (Value != null)
                            {
                                encodedValue = Convert.ToString(Value).Replace("'", "''");
                            }
                            encodedValue = "'" + encodedValue + "'";
                            break;
                        case "System.DateTime":
                            // Dates are written through Convert.ToString, so the text follows the
                            // current culture's date format and is quoted like a string.
                            encodedValue = "'" + Convert.ToString(Value).Replace("'", "''") + "'";
                            break;
                        case "System.Int32":
                            // Example: "42" becomes 42, while "abc" throws FormatException, which
                            // the catch logs before null is returned.
                            encodedValue = Convert.ToInt32(Value).ToString();
                            break;
                        case "System.Double":
                            encodedValue = Convert.ToDouble(Value).ToString();
                            break;
                        default:
                            // Any other type name, such as System.Decimal, is quoted as text.
                            encodedValue = "'" + Convert.ToString(Value).Replace("'", "''") + "'";
                            break;
                    }
                }
                else
                {
                    encodedValue = "'" + Convert.ToString(Value).Replace("'", "''") + "'";
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  GetEncodedValue    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            return encodedValue;
        }

        /// <summary>
        /// Reads the OLE DB schema for the primary key columns of one table. It always opens an
        /// OleDbConnection, whatever the store type, and has no catch, so open failures reach the
        /// caller. For store types other than MSAccess, pkTable stays null.
        /// </summary>
        public DataTable GetPrimaryKeys(string tablename)
        {
            OleDbConnection con = new OleDbConnection(m_ConnectionString);
            DataTable pkTable = null;
            con.Open();
            switch (m_DatabaseType)
            {
                case StoreType.MSAccess:
                    // The restriction array follows the Primary_Keys order of catalog, schema and
                    // table; null catalog and schema match any value, so only the table name
                    // filters.
                    pkTable = con.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tablename });
                    break;
            }
            con.Close();
            return pkTable;
        }

        /// <summary>
        /// Returns a map from column name to CLR type full name, such as "Id" to "System.Int32".
        /// The Filter-based insert and prepareFilter use this map to decide quoting.
        /// </summary>
        public ListDictionary getDataTypes(string tableName)
        {
            ListDictionary objDataTypes = new ListDictionary();

            IDbConnection con = null;
            IDbCommand cmd = null;
            IDataAdapter da = null;

            try
            {
                // Only the column schema of the result is used; the row data itself is never read.
                string query = "SELECT TOP 1 * FROM " + tableName;

                con = this.getConnection();
                cmd = this.getCommand(query, con);
                da = this.getDataAdapter(cmd);

                DataSet dataSet = new DataSet();
                da.Fill(dataSet);


                // On any failure, including a table that does not exist, the catch logs it and an
                // empty or partly filled dictionary is returned rather than null.
                DataTable table = dataSet.Tables[0];

                foreach (DataColumn column in table.Columns)
                {
                    objDataTypes.Add(column.ColumnName, column.DataType.FullName);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  getDataTypes    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);

            }
            finally
            {
                if (con != null && con.State == ConnectionState.Open)
                    con.Close();
            }

            return objDataTypes;

        }


        /// <summary>
        /// Builds a condition without the WHERE keyword by joining one comparison per filter with "
        /// AND ".
        /// </summary>
        public string prepareFilter(Filter[] filters, ListDictionary ColumnDataTypes)
        {
            string res = "";

            foreach (Filter filter in filters)
            {
                // The connector is added before the filter is tried. A filter that throws after
                // the first one therefore leaves its " AND " behind, and the next filter adds
                // another.
                if (!string.IsNullOrEmpty(res))
                {
                    res += " AND ";
                }
                try
                {
                    string filterField = filter.FieldName + " ";
                    // filter.Value must be non-null; a null Value throws here, and the filter is
                    // skipped after logging.
                    string filterValue = filter.Value.ToString();
                    switch (filter.Operator)
                    {
                        case Operator.EQUALTO:
                            filterField += "=";
                            break;
                        case Operator.GREATERTHAN:
                            filterField += ">";
                            break;
                        case Operator.GREATERTHANEQUALTO:
                            filterField += ">=";
                            break;
                        case Operator.LESSTHAN:
                            filterField += "<";
                            break;
                        case Operator.LESSTHANEQUALTO:
                            filterField += "<=";
                            break;
                        case Operator.NOTEQUALTO:
                            filterField += "<>";
                            break;
                        // Operators not listed fall back to equality.
                        default:
                            filterField += "=";
                            break;
                    }
                    // Example: Status EQUALTO "open" and Age GREATERTHAN 30 with types
                    // System.String and System.Int32 produce "Status ='open' AND Age >30".
                    switch ((string)ColumnDataTypes[filter.FieldName])
                    {

                        case "System.String":
                            filterValue = "'" + filterValue.Replace("'", "''") + "'";
                            break;
                        case "System.DateTime":
                            filterValue = "'" + filterValue.Replace("'", "''") + "'";
                            break;
                        // Int32 and Double values are written bare from ToString. A missing or
                        // null type name reaches the default branch and is quoted.
                        case "System.Int32":
                            break;
                        case "System.Double":
                            break;
                        default:
                            filterValue = "'" + filterValue.Replace("'", "''") + "'";
                            break;
                    }
                    res = res + filterField + filterValue;
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  prepareFilter    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
                }
            }
            return res;
        }


        /// <summary>
        /// Create a new record in a table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="fields">Column names.</param>
        /// <param name="data">Respective column values.</param>
        /// <param name="id">Primary key of newly created row in table.</param>
        /// <returns>On success returns true, otherwise false.</returns>
        public bool CreateRecord(string tableName, string[] fields, string[] data, out int id)
        {
            // Same as the string-array CreateRecord, but the generated key is returned through id.
            id = 0;
            try
            {
                StringBuilder query = PrepareInsertQuery(tableName, fields, data);

                return ExecuteQuery(query, out id);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  CreateRecord    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }

            return false;
        }


        /// <summary>
        /// Runs an INSERT and, if it affected a row, reads back the new key with a second statement
        /// on the same open connection.
        /// </summary>
        public bool ExecuteQuery(StringBuilder query, out int id)
        {
            id = 0;
            IDbConnection con = null;
            IDbCommand cmd = null;

            try
            {
                con = this.getConnection();
                cmd = this.getCommand(query.ToString(), con);

                con.Open();

                if (cmd.ExecuteNonQuery() > 0)
                {
                    // The key query must run on the connection that did the insert, because
                    // SQLite's last_insert_rowid() and @@Identity both report per-session values.
                    // SQLite gets the former; every other store type gets the latter.
                    cmd.CommandText = m_DatabaseType == StoreType.SQLite ? "Select last_insert_rowid()" : "Select @@Identity";
                    // A DBNull result makes Convert.ToInt32 throw, so false is returned with id
                    // left at 0 even though the insert has already run.
                    id = Convert.ToInt32(cmd.ExecuteScalar());
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" DataAccessLayer" + "    ->  ExecuteQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message + Environment.NewLine + query);
            }
            finally
            {
                if (con != null && con.State == ConnectionState.Open)
                    con.Close();
            }
            return false;
        }

        /// <summary>
        /// True when ReadRecord finds at least one row matching the filter. If the read fails,
        /// ReadRecord returns null, and the exception that follows here is logged and turned into
        /// false.
        /// </summary>
        public bool RecordExist(string tableName, string filter)
        {
            DataSet set = new DataSet();
            IDbConnection con = null;
            try
            {

                con = this.getConnection();
                con.Open();
                // filter goes through PrepareReadQuery, so it may be given with or without a
                // leading WHERE.
                set = ReadRecord(tableName, null, filter);
                if (set.Tables[0].Rows.Count > 0)
                    return true;
                return false;

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" DataAccessLayer" + "    ->  RecordExist    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            finally
            {
                if (con != null && con.State == ConnectionState.Open)
                    con.Close();
            }
            return false;
        }


        /// <summary>
        /// Builds the SET list the same way as the colName/id overload; the condition is appended
        /// verbatim after WHERE.
        /// </summary>
        public StringBuilder PrepareUpdateQuery(string tableName, string[] fields, string[] data, string p_ConditionExpression)
        {

            StringBuilder query = new StringBuilder(100);

            try
            {

                query.Append("UPDATE " + tableName.ToUpper() + " SET ");

                int number;
                for (int i = 0; i < fields.Length; i++)
                {
                    if (int.TryParse(data[i], out number))
                    {
                        query.Append(fields[i] + " =  " + data[i] + "  ,");
                    }
                    else
                    {
                        query.Append(fields[i] + " = '" + (data[i] ?? "").Replace("'", "''") + "' ,");
                    }
                }

                String setClause = query.ToString();
                query = new StringBuilder("");
                query.Append(setClause.Substring(0, setClause.Length - 1));

                // A null condition adds no WHERE clause, so the update applies to every row; an
                // empty string still appends " WHERE " with nothing after it.
                if (p_ConditionExpression != null)
                {
                    query.Append(" WHERE " + p_ConditionExpression);
                }

                return query;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  PrepareUpdateQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            return null;
        }



        /// <summary>
        /// Deletes the rows matching the condition and returns true only if at least one row was
        /// removed.
        /// </summary>
        public bool DeleteRecord(string tableName, string p_ConditionExpression)
        {
            StringBuilder query = new StringBuilder(100);
            IDbConnection con = null;
            IDbCommand cmd = null;
            // Built before the try block, so a null tableName throws NullReferenceException out to
            // the caller instead of being logged.
            query.Append("DELETE FROM  " + tableName.ToUpper());
            // A null condition deletes every row of the table.
            if (p_ConditionExpression != null)
            {
                query.Append(" WHERE " + p_ConditionExpression);
            }
            
            try
            {

                con = this.getConnection();
                cmd = this.getCommand(query.ToString(), con);

                con.Open();

                if (cmd.ExecuteNonQuery() > 0)
                    return true;
                return false;

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  DeleteRecord    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            finally
            {
                if (con != null && con.State == ConnectionState.Open)
                    con.Close();
            }
                     
            return false;
        }
        
        /// <summary>
        /// Combines PrepareReadQuery and ExecuteRead. Any exception, including the
        /// ArgumentNullException for an empty table name, is logged and null is returned.
        /// </summary>
        public DataSet ReadRecord(string tableName, string[] fields , string filter)
        {
            try
            {
                StringBuilder query = PrepareReadQuery(tableName, fields, filter);
                return ExecuteRead(query);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" DataAccessLayer" + "    ->  ReadRecord    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }

            return null;
        }


        /// <summary>
        /// Fills a new DataSet from the query; the rows end up in Tables[0], and null is returned
        /// on any failure.
        /// </summary>
        public DataSet ExecuteRead(StringBuilder selectQuery)
        {

            DataSet dataSet = null;
            IDbConnection con = null;
            IDataAdapter da = null;
            IDbCommand cmd = null;
            try
            {
                con = this.getConnection();
                // The connection is opened before the command is built, unlike in ExecuteQuery;
                // the finally block closes it after Fill.
                con.Open();
                cmd = this.getCommand(selectQuery.ToString(), con);


                da = this.getDataAdapter(cmd);
                dataSet = new DataSet();

                da.Fill(dataSet);

                return dataSet;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(" DataAccessLayer" + "    ->  ExecuteRead    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            finally
            {
                if (con != null && con.State == ConnectionState.Open)
                    con.Close();
            }
            return null;
        }


        /// <summary>
        /// Static, so it uses only its arguments and the static logger.
        /// </summary>
        private static StringBuilder PrepareReadQuery(string tableName, string[] fields, string filter)
        {
            // Thrown before the try, so it leaves this method; ReadRecord catches it.
            if (string.IsNullOrEmpty(tableName))
                throw new ArgumentNullException("tableName");

            try
            {
                StringBuilder query = new StringBuilder(100);
                query.Append("SELECT ");

                // A null fields array and an empty one both select every column with "*".
                if (fields != null)
                {
                    if (fields.Length > 0)
                        query.Append(String.Join(",", fields));
                    else
                        query.Append("*");
                }
                else
                    query.Append("*");
                    // Despite its indentation, this runs in every case, not only in the else
                    // branch.
                    query.Append(" FROM " + tableName.ToUpper());

                // Example: filter "  Id=5 " is trimmed to "Id=5" and gives SELECT * FROM ITEMS
                // WHERE Id=5, while "WHERE Id=5" is appended as it is. The prefix check is
                // case-sensitive.
                if (filter != null)
                {
                    filter = filter.Trim();
                    if (filter != "")
                    {
                        if (!filter.StartsWith("WHERE"))
                            query.Append(" WHERE " + filter);
                        else
                            query.Append(" " + filter);
                    }
                }
                return query;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  PrepareReadQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            // Null is returned only after an exception while appending, which the catch logs.
            return null;
        }


        public void InitialiseDataBase()
        {
            try
            {
                String query = null;
                Synchronous();
                // ExecuteQuery catches its own errors, so a DROP that fails because the index does
                // not exist yet is only logged, and the CREATE still runs. The boolean results are
                // not checked.
                query = "DROP INDEX EmailIndex; ";
                ExecuteQuery(new StringBuilder(query));
                query = "CREATE INDEX [EmailIndex] ON [Email] ([EmailID],[ReceivedTime])";
                ExecuteQuery(new StringBuilder(query));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  InitialiseDataBase    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }


        public void Synchronous()
        {
            try
            {
                String query = "pragma synchronous = off";
                ExecuteQuery(new StringBuilder(query));
                query = "pragma temp_store = memory";
                ExecuteQuery(new StringBuilder(query));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  InitialiseDataBase    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Runs the same DROP and CREATE as InitialiseDataBase, but both on a single open
        /// connection.
        /// </summary>
        public void IndexQuery()
        {
            IDbCommand cmd = null;
            IDbCommand cmdindex = null;
            IDbConnection con=null;
            string query = null;

            try
            {
                con = getConnection();
                con.Open();
                query = "DROP INDEX EmailIndex; ";
                cmd = getCommand(query,con);
                // Unlike InitialiseDataBase, an exception from the DROP jumps straight to the
                // catch, so the CREATE is skipped when the index is missing.
                cmd.ExecuteNonQuery();

                query = "CREATE INDEX [EmailIndex] ON [Email] ([EmailID],[ReceivedTime])";
                cmdindex = getCommand(query,con);
                cmdindex.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " DataAccessLayer" + "    ->  IndexQuery    ->  " + ex.StackTrace + Environment.NewLine + ex.Message);
            }
            finally
            {
                if (con != null && con.State == ConnectionState.Open)
                    con.Close();
            }
        }


    }



}
