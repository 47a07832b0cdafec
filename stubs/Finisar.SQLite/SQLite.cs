// Stand-in for Finisar.SQLite (outside code, not served by any registry): the three classes that
// PrinoVex.Archiving.Engine.DataAccessLayer calls, handing on to Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Finisar.SQLite
{
    public class SQLiteConnection : IDbConnection
    {
        internal readonly SqliteConnection Inner;

        /// <summary>
        /// Only the connection string's "Data Source" is read; a relative path is taken from the
        /// program's folder and Windows separators are turned into this system's.
        /// </summary>
        public SQLiteConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            string file = Convert.ToString(builder["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            Inner = new SqliteConnection("Data Source=" + file);
        }

        /// <summary>
        /// Answers the rebuilt "Data Source=&lt;full path&gt;" string rather than the one passed
        /// in, unlike the usual ADO.NET connection, which answers the string it was given; a value
        /// set here goes straight to the Mono connection without the constructor's path handling.
        /// </summary>
        public string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
        public string Database { get { return Inner.Database; } }
        public ConnectionState State { get { return Inner.State; } }
        public IDbTransaction BeginTransaction() { return Inner.BeginTransaction(); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { return Inner.BeginTransaction(il); }
        public void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public void Close() { Inner.Close(); }
        public IDbCommand CreateCommand() { return new SQLiteCommand(null, this); }
        public void Open() { Inner.Open(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class SQLiteCommand : IDbCommand
    {
        internal readonly SqliteCommand Inner;
        private SQLiteConnection m_connection;

        public SQLiteCommand(string query, SQLiteConnection connection)
        {
            m_connection = connection;
            Inner = new SqliteCommand(query, connection.Inner);
        }

        public string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public IDbConnection Connection
        {
            get { return m_connection; }
            set { m_connection = (SQLiteConnection)value; Inner.Connection = m_connection.Inner; }
        }
        public IDataParameterCollection Parameters { get { return Inner.Parameters; } }
        public IDbTransaction Transaction { get { return Inner.Transaction; } set { Inner.Transaction = (SqliteTransaction)value; } }
        public UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        public void Cancel() { Inner.Cancel(); }
        public IDbDataParameter CreateParameter() { return Inner.CreateParameter(); }
        public int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
        public IDataReader ExecuteReader() { return Inner.ExecuteReader(); }
        public IDataReader ExecuteReader(CommandBehavior behavior) { return Inner.ExecuteReader(behavior); }
        public object ExecuteScalar() { return Inner.ExecuteScalar(); }
        public void Prepare() { Inner.Prepare(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class SQLiteDataAdapter : IDataAdapter
    {
        private readonly SqliteDataAdapter m_inner;

        public SQLiteDataAdapter(SQLiteCommand command)
        {
            m_inner = new SqliteDataAdapter(command.Inner);
        }

        public MissingMappingAction MissingMappingAction { get { return m_inner.MissingMappingAction; } set { m_inner.MissingMappingAction = value; } }
        public MissingSchemaAction MissingSchemaAction { get { return m_inner.MissingSchemaAction; } set { m_inner.MissingSchemaAction = value; } }
        public ITableMappingCollection TableMappings { get { return m_inner.TableMappings; } }
        public int Fill(DataSet dataSet) { return m_inner.Fill(dataSet); }
        public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType) { return m_inner.FillSchema(dataSet, schemaType); }
        public IDataParameter[] GetFillParameters() { return m_inner.GetFillParameters(); }
        public int Update(DataSet dataSet) { return m_inner.Update(dataSet); }
    }
}
