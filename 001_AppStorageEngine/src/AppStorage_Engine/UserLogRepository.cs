/*
 * Keeps the migration bookkeeping in a SQLite store. It holds one user row per domain and name,
 * one log row per user and source file with counts and a status, and the folder mapping rows. Each
 * internal entry point builds a fresh DataAccessLayer from the ConnectionString app setting before
 * touching the store. The private helpers AddUser, AddUserLog and GetUserId use that field as it
 * stands, so they must run after a connect. Failures in writes and id lookups are logged and
 * answered with an empty id or false.
 */
using System;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;


namespace MailMigration.UserLogs
{
    using log4net;
    using PrinoVex.Archiving.Engine;
    using MailMigration.Store;

    class UserLogRepository
    {
        private log4net.ILog logger;
        /// <summary>
        /// Replaced on every internal call and on every read of Store. It is null until the first
        /// connect.
        /// </summary>
        DataAccessLayer dataAccessLayer;


        /// <summary>
        /// Constructor to initialize the logger.
        /// </summary>
        public UserLogRepository()
        {
            logger = log4net.LogManager.GetLogger("");
        }

        

        /// <summary>
        /// Function to Initiate storage.
        /// </summary>
        /// <param name="domain">Domain associated with the user.</param>
        /// <param name="UserName">UserName associated with the user.</param>
        /// <param name="sourceName">Path of the source file.</param>
        /// <param name="serverName">Name of the source server.</param>
        /// <returns>Logid created for options selected by the admin.</returns>
        internal string InitiateUser(string domain, string UserName, string sourceName, string serverName)
        {
            // Stays empty if any step fails, which the caller sees as no log id.
            string userLogID = "";
            try
            {
                // The connection must exist before AddUser and AddUserLog, which use the field
                // directly.
                ConnectToDatabase();

                // The user row comes first because the log row stores its id.
                string userID = AddUser(domain, UserName);

                userLogID = AddUserLog(userID, UserName, sourceName, serverName);

            }
            catch (Exception exception)
            {
                logger.Error("Initiate -> InitiateUser ->" + exception.StackTrace + exception.Message);
            }
            return userLogID;
        }

        /// <summary>
        /// Method to add an entry for Folder mapping
        /// </summary>
        /// <param name="UserName">Username</param>
        /// <param name="Label">Folder Name</param>
        internal void AddFolderRecord(string UserName, string sourceName, string Label)
        {           
            try
            {
                ConnectToDatabase();

                string[] fields = { "GAPPSUSERNAME", "SOURCEOBJECTNAME", "GAPPSLABELNAME" };
                string[] values = { UserName, sourceName, Label };
               
                dataAccessLayer.CreateRecord(TableNames.FolderHistoryTable, fields, values);
            }
            catch (Exception exception)
            {
                logger.Error("Initiate -> AddFolderCall ->" + exception.StackTrace + exception.Message);
            }
        }

        internal DataTable GetUserLogList()
        {
            DataSet dataset = new DataSet();            
            string[] fields = { "[USERNAME]", "[USERID]", "[FILENAME]", "[EMAILCOUNT]", "[CONTACTSCOUNT]", "[CALENDARCOUNT]", "[ERRORCOUNT]", "[STATUS]", "[SERVERNAME]" };
            // The filter is the constant 1, which as a condition holds for every row.
            string filterCondition = "1";
            try
            {
                ConnectToDatabase();
                dataset = dataAccessLayer.ReadRecord(TableNames.UserLogTable, fields, filterCondition);
            }
            catch (Exception exception)
            {
                logger.Error("Initiate -> getUserLogList ->" + exception.StackTrace + exception.Message);
            }

            return dataset.Tables[0];
        }

        internal DataTable GetUserLogByFile(string UserName, string sourceName)
        {
            DataSet dataset = new DataSet();
            string[] fields = { "[USERNAME]", "[USERID]", "[FILENAME]", "[EMAILCOUNT]", "[CONTACTSCOUNT]", "[CALENDARCOUNT]", "[ERRORCOUNT]", "[STATUS]", "[USERID]" };
            try
            {
                // Both values are quote-doubled. FILENAME holds the source path exactly as
                // AddUserLog stored it.
                string filterCondition = "[USERNAME]='" + EscapeSql(UserName) + "' AND FILENAME='" + sourceName.Replace("'", "''") + "'";
                ConnectToDatabase();
                dataset = dataAccessLayer.ReadRecord(TableNames.UserLogTable, fields, filterCondition);
            }
            catch (Exception exception)
            {
                logger.Error("Initiate -> getUserLogList ->" + exception.StackTrace + exception.Message);
            }

            return dataset.Tables[0];
        }

        /// <summary>
        /// Function to insert entry to table UserLogs
        /// </summary>
        /// <param name="userID">UserID of the user whose data is fetched for migration</param>
        /// <param name="UserName">Username</param>
        /// <param name="sourceName">Path of the source file</param>
        /// <param name="serverName">Name of the source server</param>
        /// <returns>Logid created for options selected by the admin.</returns>
        private string AddUserLog(string userID, string UserName, string sourceName, string serverName)
        {
            string userLogID = "";
            DataTable dt;            
            bool success = false;
            long fileSize = 0;
            try
            {
                // A source that is not an existing file, such as a server mailbox name, is logged
                // with size 0.
                if(File.Exists(sourceName))
                {
                    fileSize = new FileInfo(sourceName).Length;
                }
                string[] fields = { "USERID", "USERNAME", "FILENAME", "CREATEDON", "EMAILCOUNT", "CONTACTSCOUNT", "CALENDARCOUNT", "ERRORCOUNT", "STATUS", "FILESIZE", "MACHINENAME", "SERVERNAME" };
                // Counts start at zero and the status at ACTIVE. UpdateUserLogCounts and
                // FinishUserLog change them later.
                string[] values = { userID, UserName, sourceName, System.DateTime.Now.ToString(), "0", "0", "0", "0", "ACTIVE", fileSize.ToString(), System.Environment.MachineName, serverName };
                success = dataAccessLayer.CreateRecord(TableNames.UserLogTable, fields, values);

                // CreateRecord returns only success, so the new id has to be read back with a
                // query.
                if (success == true)
                {
                    //  Read the userLogID from the database.
                    string selectQuery = "select [ID] from " + TableNames.UserLogTable + " where [USERID] = " + userID + " and [FILENAME]='" + EscapeSql(sourceName) + "' order by [ID] DESC";
                    dt = dataAccessLayer.ExecuteRead(new StringBuilder(selectQuery)).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        userLogID = dt.Rows[0][0].ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error("Initiate -> addUserLog ->" + exception.StackTrace + exception.Message);
            }

            return userLogID;
        }

        /// <summary>
        /// Method to check whether user already exists inside User Table
        /// </summary>
        /// <param name="domain">Domain associated with the user.</param>
        /// <param name="UserName">UserName associated with the user.</param>
        /// <returns>Primarykey of the UserTable.</returns>
        private string AddUser(string domain, string UserName)
        {
            string userID = "";
            DataTable dt;
            bool success = false;
            try
            {
                // An existing user for this domain and name is reused, so one user row is kept per
                // pair.
                dt = GetUserId(domain, UserName);
                if (dt.Rows.Count > 0)
                {
                    userID = dt.Rows[0][0].ToString();
                }
                else
                {
                    string[] fields = { "DOMAIN", "USERNAME", "CREATEDON", "MACHINENAME" };
                    string[] values = { domain, UserName, System.DateTime.Now.ToString(), System.Environment.MachineName };
                    success = dataAccessLayer.CreateRecord(TableNames.UserTable, fields, values);
                    if (success == true)
                    {
                        // The id is read back after the insert. If that read fails, the empty id
                        // is returned.
                        dt = GetUserId(domain, UserName);
                        if (dt.Rows.Count > 0)
                        {
                            userID = dt.Rows[0][0].ToString();
                        }
                    }
                }
                

            }
            catch (Exception exception)
            {
                logger.Error("Initiate -> addUser ->" + exception.StackTrace + exception.Message);
            }

            return userID;
        }


        /// <summary>
        ///  Function to update userLog details.
        /// </summary>
        /// <param name="UserName">Username of the user</param>
        /// <param name="sourceName">Path of the source file</param>
        /// <param name="p_emailCnt">Count of emails stored</param>
        /// <param name="p_calCnt">Count of calendars stored</param>
        /// <param name="p_contactCnt">Count of contacts stored</param>
        /// <param name="p_errorCnt">Count of errors</param>
        /// <param name="status">Status of the migration</param>
        /// <returns>Success/Failure status</returns>
        internal bool UpdateUserLogCounts(string UserName, string sourceName, string p_emailCnt, string p_calCnt, string p_contactCnt, string p_errorCnt, string status)
        {
            bool success = false;
            try
            {
                string queryString = "";
                ConnectToDatabase();
                // Empty counts become 0 so the UPDATE still has a number in each place.
                if (String.IsNullOrEmpty(p_emailCnt))
                {
                    p_emailCnt = "0";
                }
                if (String.IsNullOrEmpty(p_calCnt))
                {
                    p_calCnt = "0";
                }
                if (String.IsNullOrEmpty(p_contactCnt))
                {
                    p_contactCnt = "0";
                }
                if (String.IsNullOrEmpty(p_errorCnt))
                {
                    p_errorCnt = "0";
                }
                string filterCondition = "[USERNAME]='" + EscapeSql(UserName) + "' AND FILENAME='" + sourceName.Replace("'", "''") + "'";

                // Email, contact and calendar counts are added to the stored ones, while the error
                // count and status replace them. For example, stored EMAILCOUNT 10 with p_emailCnt
                // "5" gives 15, but p_errorCnt "2" sets ERRORCOUNT to 2. Every row for this user
                // and file is updated.
                queryString = "UPDATE " + TableNames.UserLogTable + " SET [EMAILCOUNT] = [EMAILCOUNT] + " + ToSqlNumber(p_emailCnt) + " , [CONTACTSCOUNT] = [CONTACTSCOUNT] + " + ToSqlNumber(p_contactCnt) + " , [CALENDARCOUNT] = [CALENDARCOUNT] + " + ToSqlNumber(p_calCnt) + " , [ERRORCOUNT] = " + ToSqlNumber(p_errorCnt) + " , [STATUS]= '" + EscapeSql(status) + "' WHERE " + filterCondition;
                success = dataAccessLayer.ExecuteQuery(new StringBuilder(queryString));
            }
            catch (Exception exception)
            {

                logger.Error("Initiate -> UpdateUserLog ->" + exception.Message + exception.StackTrace);
            }
            return success;
        }

        /// <summary>
        /// Function to get userID from username
        /// </summary>
        /// <param name="domain">Domain</param>
        /// <param name="UserName">Username</param>
        /// <returns>UserID from the database.</returns>
        private DataTable GetUserId(string domain, string UserName)
        {
            DataSet set = new DataSet();
            DataTable dt = new DataTable();
            string[] fields = { "[USERID]" };
            // On failure an empty table comes back, and AddUser takes that as no user and inserts
            // one.
            string filterCondition = "[USERNAME]='" + EscapeSql(UserName) + "' and [DOMAIN]='" + EscapeSql(domain) + "'";
            try
            {
                set = dataAccessLayer.ReadRecord(TableNames.UserTable, fields, filterCondition);
                dt = set.Tables[0];
            }
            catch (Exception exception)
            {
                logger.Error("Initiate -> getUserID ->" + exception.StackTrace + exception.Message);
            }

            return dt;
        }


        /// <summary>
        /// Method to connect to the database
        /// </summary>
        private void ConnectToDatabase()
        {
            try
            {
                string connectionString = ConfigurationManager.AppSettings["ConnectionString"];
                // Each call builds a new DataAccessLayer on the SQLite store.
                dataAccessLayer = new DataAccessLayer(connectionString, DataAccessLayer.StoreType.SQLite);
            }
            catch (Exception exception)
            {
                logger.Error("Initiate  ->  connectToDatabase    ->  " + exception.StackTrace + Environment.NewLine + exception.Message);
                // Rethrown so that a caller's catch stops its work before using a field that was
                // not set.
                throw exception;
            }
        }

        /// <summary>
        /// Writes the final counts, replacing rather than adding, and marks the row DONE.
        /// </summary>
        internal bool FinishUserLog(string p_userLogID, string p_emailCnt, string p_calCnt, string p_contactCnt, string p_errorCnt)
        {
            bool success = false;
            try
            {
                ConnectToDatabase();
                string[] fields = { "[EMAILCOUNT]", "[CONTACTSCOUNT]", "[CALENDARCOUNT]", "[ERRORCOUNT]", "[STATUS]" };
                string[] values = { p_emailCnt, p_contactCnt, p_calCnt, p_errorCnt, "DONE" };
                // The id goes through ToSqlNumber, so an empty or non-numeric id becomes 0.
                string filterCondition = "[ID]=" + ToSqlNumber(p_userLogID);
                success = dataAccessLayer.UpdateRecord(TableNames.UserLogTable, fields, values, filterCondition);
            }
            catch (Exception exception)
            {
                logger.Error("Initiate -> UpdateUserLog ->" + exception.Message + exception.StackTrace);
            }
            return success;
        }

        /// <summary>
        /// The data access layer on the store named by the ConnectionString appSetting.
        /// </summary>
        internal DataAccessLayer Store
        {
            get
            {
                // Every read reconnects, so each use of Store gets a new DataAccessLayer.
                ConnectToDatabase();
                return dataAccessLayer;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a literal, turning it's into it''s.
        /// Null is returned as null.
        /// </summary>
        internal static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns text into a whole-number literal, or 0 when it does not parse. For example, "12"
        /// gives 12 while "12a" and "" give 0. Only digits and a sign reach the query this way.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "0";
        }
    }
}
