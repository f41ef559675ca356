using System;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using static System.String;
namespace SolviVex;

/// <summary>
/// Static helpers that open the caller's connection, run SQL in a transaction where one is used,
/// log timing to the console and close the connection before returning. The last MySQL error is
/// kept in shared static fields, so concurrent callers can overwrite each other's values.
/// </summary>
public class DataAccess_thread_safe
    {
        #region fields
        /// <summary>
        /// Command timeout in seconds
        /// </summary>
        protected const Int32 sCommandTimeout = 120;
        #endregion

        #region RunNonQuery transaction

        /// <summary>
        ///  SQL String should return a records affected count if it's Not a Stored Procedure
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns>Integer Recordsaffacted</returns>
        public static int RunNonQueryTransaction(string SQL, MySqlConnection myConnection)
        {
            // Stays 0 only if ExecuteNonQuery throws; a successful run replaces it with the
            // driver's affected-row count.
            int iRecordsAffected = 0;
            // Open throws if the connection is already open, so the caller must pass a closed
            // connection.
            myConnection.Open();
            var myCommand = new MySqlCommand(SQL, myConnection);
            MySqlTransaction myTrans = myConnection.BeginTransaction();
            myCommand.Connection = myConnection;
            myCommand.Transaction = myTrans;
            myCommand.CommandTimeout = sCommandTimeout;
            try
            {
                var sw = Stopwatch.StartNew();
                myCommand.CommandText = SQL;
                iRecordsAffected = myCommand.ExecuteNonQuery();
                // Commit happens before the stopwatch stops, so the logged time includes the
                // commit.
                myTrans.Commit();
                sw.Stop();
                SqlGenericFunctions_thread_safe.LogSqlToConsole(SQL, sw.Elapsed, myConnection.Database);
                SqlGenericFunctions_thread_safe.WriteToConsole("[RECORDS AFFECTED: " + iRecordsAffected.ToString() + "]", myConnection.Database);
            }
            catch (MySqlException ex)
            {
                // Rollback runs before the error fields are set, so a failure in Rollback itself
                // leaves the previous error values in place.
                myTrans.Rollback();
                //*** capture detailed database error information before we go (in case we want to log it)  ***
                DatabaseErrorCode = ex.ErrorCode;
                DatabaseErrorNumber = ex.Number;
                DatabaseErrorMessage = ex.Message;
                DatabaseStackTrace = ex.StackTrace;
                DatabaseSource = ex.Source;
                // The finally block closes the connection again; a second Close on a closed
                // MySqlConnection does nothing.
                myConnection.Close();
                //***  
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                myConnection.Close();
            }

            return iRecordsAffected;
        }

        /// <summary>
        /// Retries only on MySQL errors 1205, 1213 and 1206, waiting RetryDelaySeconds between
        /// tries; with the defaults that is up to 5 tries and 4 waits of 2 s, about 8 s of
        /// sleeping. Any other MySqlException is rethrown at once.
        /// </summary>
        public static int RunNonQueryTransactionWithRetry(string SQL, MySqlConnection myConnection, int MaxTryCount = 5, int RetryDelaySeconds = 2)
        {
            int iRecordsAffected = 0;
            int tryCount = 1;
            // Worked example: RetryDelaySeconds 2 gives 2000 ms. A negative value makes
            // Thread.Sleep throw, since only -1 (infinite) is accepted below zero.
            int delayMilliseconds = RetryDelaySeconds * 1000;

            // A zero or negative count still gets one try, so the loop always runs at least once.
            if (MaxTryCount < 1)
            {
                MaxTryCount = 1;
            }

            var sw = Stopwatch.StartNew(); // Start the stopwatch outside the loop

            while (tryCount <= MaxTryCount)
            {
                try
                {
                    // Create a new connection for each retry attempt
                    using (var newConnection = new MySqlConnection(myConnection.ConnectionString))
                    {
                        newConnection.Open();
                        using (var myTrans = newConnection.BeginTransaction())
                        using (var myCommand = new MySqlCommand(SQL, newConnection, myTrans))
                        {
                            myCommand.CommandTimeout = sCommandTimeout;
                            sw.Restart(); // Restart stopwatch
                            iRecordsAffected = myCommand.ExecuteNonQuery();
                            myTrans.Commit();
                            sw.Stop(); // Stop the stopwatch
                            // The database name comes from the passed connection, which reads it
                            // from its connection string even while closed.
                            SqlGenericFunctions_thread_safe.LogSqlToConsole(SQL, sw.Elapsed, myConnection.Database);
                            SqlGenericFunctions_thread_safe.WriteToConsole("[RECORDS AFFECTED: " + iRecordsAffected.ToString() + "]", myConnection.Database);

                            return iRecordsAffected;
                        }
                    }
                }
                catch (MySqlException ex)
                {
                    // These numbers are the lock wait timeout, deadlock and lock table full
                    // errors. The using blocks have already disposed the transaction, which rolls
                    // it back before the retry.
                    if (ex.Number == 1205 || ex.Number == 1213 || ex.Number == 1206)
                    {
                        // True while tries remain; on the last try a message is printed and the
                        // loop ends, reaching the exception after it.
                        if (MaxTryCount - tryCount > 0)
                        {
                            Console.WriteLine(string.Format("Lock encountered (error {0}). Retrying, attempt {1} of {2} after {3}seconds...",
                                ex.Number, tryCount + 1, MaxTryCount, RetryDelaySeconds));
                            Thread.Sleep(delayMilliseconds); // wait before retrying
                        }
                        else
                        {
                            Console.WriteLine(string.Format("Lock encountered (error {0}). Final Attempt {1} of {2} completed.", ex.Number, tryCount, MaxTryCount));

                        }

                    }
                    else
                    {
                        // capture detailed database error information
                        DatabaseErrorCode = ex.ErrorCode;
                        DatabaseErrorNumber = ex.Number;
                        DatabaseErrorMessage = ex.Message;
                        DatabaseStackTrace = ex.StackTrace;
                        DatabaseSource = ex.Source;
                        // The new exception carries only the message and the original inner
                        // exception; the MySqlException itself is not attached.
                        throw new Exception(ex.Message, ex.InnerException);
                    }
                    tryCount++;
                }
            }

            // Reached only after every try failed with one of the lock errors. The lock error
            // number is not stored in the static error fields in this case.
            throw new Exception($"Update failed after maximum retries.");
        }

        #endregion RunNonQuery transaction

        #region RunSqlInsertTranReturnIdentity

        /// <summary>
        ///   myCommand LAST_INSERT_ID();
        /// </summary>
        /// <param name="myCommand"></param>
        /// <returns>Integer -- Identity of next record</returns>
        public static int RunInsertTranReturnIdentity(MySqlCommand myCommand)
        {
            //When you call SqlConnection.Open, it calls InternalConnection.OpenConnection, which calls InternalConnection.SwitchConnection, which calls Activate, which calls AcquireConnections, which calls ConnectionPool.GetConnection, thereby ensuring that an appropriate pooled connection is associated with your SqlConnection  before your code gets control on the statement right after SqlConnection.Open. 
            myCommand.Connection.Open();
            // This second command runs SELECT LAST_INSERT_ID() on the same connection.
            // LAST_INSERT_ID is kept per session, so it must share the insert's connection to
            // return that insert's id.
            MySqlCommand myCommand2 = new MySqlCommand(myCommand.CommandText, myCommand.Connection);
            // Only the first command is given the transaction. The second command has no
            // Transaction set but runs on the same session.
            MySqlTransaction myTrans = myCommand.Connection.BeginTransaction();
            myCommand.Transaction = myTrans;
            myCommand.CommandTimeout = sCommandTimeout;
            try
            {
                var sw = Stopwatch.StartNew();

                // Any parameters must already be set on the passed command; only its own
                // Connection, Transaction and timeout are changed here.
                myCommand.ExecuteNonQuery();
                string sIdentitySelectCommand = @"SELECT LAST_INSERT_ID()";

                myCommand2.CommandText = sIdentitySelectCommand;

                // This runs the SELECT once without reading the result. ExecuteScalar below runs
                // it again and returns the same session value.
                myCommand2.ExecuteNonQuery();

                //This next bit will get the identity of the last command that cause an identity to be created
                Int32 iIdentity = Convert.ToInt32(myCommand2.ExecuteScalar());
                myTrans.Commit();
                sw.Stop();
                // The two SQL texts are joined with no separator in the log line.
                SqlGenericFunctions_thread_safe.LogSqlToConsole(myCommand.CommandText + sIdentitySelectCommand, sw.Elapsed, myCommand.Connection.Database);

                return iIdentity;
            }
            catch (MySqlException ex)
            {

                myTrans.Rollback();
                //*** capture detailed database error information before we go (in case we want to log it)  ***
                DatabaseErrorCode = ex.ErrorCode;
                DatabaseErrorNumber = ex.Number;
                DatabaseErrorMessage = ex.Message;
                DatabaseStackTrace = ex.StackTrace;
                DatabaseSource = ex.Source;
                myCommand.Connection.Close();
                //***  
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                myCommand.Connection.Close();
            }
        }

        /// <summary> 
        ///  Transaction Wrapped -- SQL returns identity of modified or inserted record
        ///  myCommand SEELCT LAST_INSERT_ID();
        /// </summary>
        /// <param name="myCommand">MySqlCommand</param>
        /// <returns>Integer -- Identity of next record</returns>
        public static int RunInsertTranReturnIdentity(string SQL, MySqlConnection myConnection)
        {
            //When you call SqlConnection.Open, it calls InternalConnection.OpenConnection, which calls InternalConnection.SwitchConnection, which calls Activate, which calls AcquireConnections, which calls ConnectionPool.GetConnection, thereby ensuring that an appropriate pooled connection is associated with your SqlConnection  before your code gets control on the statement right after SqlConnection.Open. 
            myConnection.Open();
            var myCommand = new MySqlCommand(SQL, myConnection);
            // Built with the insert SQL, but its CommandText is replaced with the identity query
            // before it runs.
            var myCommand2 = new MySqlCommand(SQL, myConnection);
            MySqlTransaction myTrans = myConnection.BeginTransaction();
            myCommand.Connection = myConnection;
            myCommand.Transaction = myTrans;
            myCommand.CommandTimeout = sCommandTimeout;
            try
            {
                var sw = Stopwatch.StartNew();
                myCommand.CommandText = SQL;
                myCommand.ExecuteNonQuery();
                string sIdentitySelectCommand = @"SELECT LAST_INSERT_ID()";

                myCommand2.CommandText = sIdentitySelectCommand;
                myCommand2.ExecuteNonQuery();

                // The same Int32 overflow rule applies here as in the command overload above.
                Int32 iIdentity = Convert.ToInt32(myCommand2.ExecuteScalar());
                myTrans.Commit();
                sw.Stop();
                SqlGenericFunctions_thread_safe.LogSqlToConsole(SQL + sIdentitySelectCommand, sw.Elapsed, myConnection.Database);

                return iIdentity;
            }
            catch (MySqlException ex)
            {

                myTrans.Rollback();
                //*** capture detailed database error information before we go (in case we want to log it)  ***
                DatabaseErrorCode = ex.ErrorCode;
                DatabaseErrorNumber = ex.Number;
                DatabaseErrorMessage = ex.Message;
                DatabaseStackTrace = ex.StackTrace;
                DatabaseSource = ex.Source;
                myConnection.Close();
                //***  
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                myConnection.Close();
            }
        }

        #endregion RunSqlInsertTranReturnIdentity

        #region RunSqlQuerywithDataTable

        /// <summary>
        /// WebFramework.ClassData.DataAccess.RunSqlQuerywithDataTable(sql, myConnection);
        /// SQL string can be string or StoredProc name
        /// </summary>
        /// <param name="SQL"></param>
        /// <param name="myConnection"></param>
        /// <returns> DataTable</returns>
        public static DataTable RunSqlQuerywithDataTable(string SQL, MySqlConnection myConnection)
        {
            DataTable recordrows = new DataTable();
            try
            {
                // Start the stopwatch
                var sw = Stopwatch.StartNew();

                //When you call SqlConnection.Open, it calls InternalConnection.OpenConnection, which calls InternalConnection.SwitchConnection, which calls Activate, which calls AcquireConnections, which calls ConnectionPool.GetConnection, thereby ensuring that an appropriate pooled connection is associated with your SqlConnection  before your code gets control on the statement right after SqlConnection.Open. 
                myConnection.Open();

                // CommandType.Text means a stored procedure name on its own is sent as plain text.
                // The adapter and command are not disposed here.
                var myDataAdapter = new MySqlDataAdapter(new MySqlCommand(SQL, myConnection)
                {
                    CommandType = CommandType.Text,
                    CommandTimeout = sCommandTimeout
                });

                // Fill runs outside a transaction. A statement that returns no result set leaves
                // the table with no columns.
                myDataAdapter.Fill(recordrows);
                sw.Stop();
                SqlGenericFunctions_thread_safe.LogSqlToConsole(SQL, sw.Elapsed, myConnection.Database);
            }
            catch (MySqlException ex)
            {
                //*** capture detailed database error information before we go (in case we want to log it)  ***
                DatabaseErrorCode = ex.ErrorCode;
                DatabaseErrorNumber = ex.Number;
                DatabaseErrorMessage = ex.Message;
                DatabaseStackTrace = ex.StackTrace;
                DatabaseSource = ex.Source;
                myConnection.Close();
                //*** 
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                myConnection.Close();
            }

            return recordrows;

        }

        #endregion RunSqlQuerywithDataTable

        /// <summary>
        /// As RunSqlQuerywithDataTable and RunNonQueryTransaction above, with the values of the
        /// statement passed as parameters (@name) instead of being written into its text.
        /// </summary>
        public static DataTable RunSqlQuerywithDataTable(string SQL, MySqlConnection myConnection, params MySqlParameter[] parameters)
        {
            var myCommand = new MySqlCommand(SQL);
            myCommand.Parameters.AddRange(parameters);
            return RunQueryCommandwithDataTable(myCommand, myConnection);
        }

        public static int RunNonQueryTransaction(string SQL, MySqlConnection myConnection, params MySqlParameter[] parameters)
        {
            var myCommand = new MySqlCommand(SQL);
            myCommand.Parameters.AddRange(parameters);
            return SendMySQLCommand(myCommand, myConnection);
        }

        #region RunSqlNoException
        /// <summary>
        /// mysql_query
        /// Send a single query (multiple queries are not supported) to the currently active database on the server that's referenced by the link identifier. If no link identifier is specified, the last opened link is assumed. If no link is open, the function will try to establish a link as if mysql_connect() was called, and use it.
        /// mysql_query via MySqlDataAdapter with the string SQL, must be a non statement command, ie. insert, update, runSproc...etc
        /// </summary>
        /// <param name="sSQL"></param>
        /// <param name="iErrorNumber"></param>
        /// <param name="sErrorString"></param>
        /// <returns></returns>
        /// 
        public static bool RunNonQueryNoException(string SQL, out int errorNumber, out string errorString, MySqlConnection myConnection)
        {
            // Errors are reported through the out parameters and the return value; only
            // MySqlException is caught, so other failures still throw.
            bool returnValue = true;
            errorNumber = 0;
            errorString = "";

            // Open and BeginTransaction are outside the try, so a connection failure throws
            // instead of returning false.
            myConnection.Open();
            var myCommand = new MySqlCommand(SQL, myConnection);
            MySqlTransaction myTrans = myConnection.BeginTransaction();
            myCommand.Connection = myConnection;
            myCommand.Transaction = myTrans;
            myCommand.CommandTimeout = sCommandTimeout;
            try
            {
                var sw = Stopwatch.StartNew();
                myCommand.CommandText = SQL;
                int ret = myCommand.ExecuteNonQuery();
                myTrans.Commit();
                sw.Stop();
                SqlGenericFunctions_thread_safe.LogSqlToConsole(SQL, sw.Elapsed, myConnection.Database);
                SqlGenericFunctions_thread_safe.WriteToConsole("[RECORDS AFFECTED: " + ret.ToString() + "]", myConnection.Database);
            }
            catch (MySqlException ex)
            {

                myTrans.Rollback();
                //*** capture detailed database error information before we go (in case we want to log it)  ***
                DatabaseErrorCode = ex.ErrorCode;
                DatabaseErrorNumber = ex.Number;
                DatabaseErrorMessage = ex.Message;
                DatabaseStackTrace = ex.StackTrace;
                DatabaseSource = ex.Source;
                //***  
                errorNumber = DatabaseErrorNumber;
                errorString = DatabaseErrorMessage;
                returnValue = false;
            }
            finally
            {
                myConnection.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Discards the error details; on failure the caller gets an empty DataTable that cannot be
        /// told apart from an empty result.
        /// </summary>
        public static DataTable RunSqlQuerywithDataTableNoException(string SQL, MySqlConnection myConnection)
        {
            int iErrorNumber = 0;
            string sErrorString = "";
            return RunSqlQuerywithDataTableNoException(SQL, out iErrorNumber, out sErrorString, myConnection);
        }

        /// <summary>
        /// mysql_query
        /// Send a single query (multiple queries are not supported) to the currently active database on the server that's referenced by the link identifier. If no link identifier is specified, the last opened link is assumed. If no link is open, the function will try to establish a link as if mysql_connect() was called, and use it.
        /// mysql_query via MySqlDataAdapter with the string SQL, must be a non statement command, ie. insert, update, runSproc...etc
        /// </summary>
        /// <param name="SQL">The SQL to run</param>
        /// <param name="errorNumber">SQL Error number</param>
        /// <param name="errorString">SQL Error detail</param>
        /// <param name="myConnection"></param>
        /// <returns></returns>
        public static DataTable RunSqlQuerywithDataTableNoException(string SQL, out int errorNumber, out string errorString, MySqlConnection myConnection)
        {
            errorNumber = 0;
            errorString = "";
            // On error this empty table is returned, or a partly filled one if Fill failed partway
            // through.
            DataTable recordrows = new DataTable();
            try
            {
                // Start the stopwatch
                var sw = Stopwatch.StartNew();
                //When you call SqlConnection.Open, it calls InternalConnection.OpenConnection, which calls InternalConnection.SwitchConnection, which calls Activate, which calls AcquireConnections, which calls ConnectionPool.GetConnection, thereby ensuring that an appropriate pooled connection is associated with your SqlConnection  before your code gets control on the statement right after SqlConnection.Open. 
                myConnection.Open();

                var myDataAdapter = new MySqlDataAdapter(new MySqlCommand(SQL, myConnection)
                {
                    CommandType = CommandType.Text,
                    CommandTimeout = sCommandTimeout
                });

                myDataAdapter.Fill(recordrows);
                sw.Stop();
                SqlGenericFunctions_thread_safe.LogSqlToConsole(SQL, sw.Elapsed, myConnection.Database);
            }
            catch (MySqlException ex)
            {
                //*** capture detailed database error information before we go (in case we want to log it)  ***
                DatabaseErrorCode = ex.ErrorCode;
                DatabaseErrorNumber = ex.Number;
                DatabaseErrorMessage = ex.Message;
                DatabaseStackTrace = ex.StackTrace;
                DatabaseSource = ex.Source;
                errorNumber = DatabaseErrorNumber;
                errorString = DatabaseErrorMessage;
            }
            finally
            {
                myConnection.Close();
            }
            return recordrows;
        }

        #endregion RunSqlNoException
        #region Many SQL commands can be sent using a List of MySqlSQLCommands

        /// <summary>
        /// Transactional SQL with a response is 
        /// returned in a response data table in the callee
        /// </summary>
        /// <param name="myCommand"></param>
        /// <returns></returns>
        public static int SendMySQLCommand(MySqlCommand myCommand, MySqlConnection myConnection)
        {
            // The caller-built command keeps its parameters. Its connection, transaction and
            // timeout are replaced here.
            int recordrows = 0;
            myConnection.Open();
            MySqlTransaction myTrans = myConnection.BeginTransaction();
            myCommand.Connection = myConnection;
            myCommand.Transaction = myTrans;
            myCommand.CommandTimeout = sCommandTimeout;
            try
            {
                var sw = Stopwatch.StartNew();
                recordrows = myCommand.ExecuteNonQuery();
                myTrans.Commit();

                sw.Stop();
                SqlGenericFunctions_thread_safe.LogSqlToConsole(myCommand.CommandText, sw.Elapsed, myConnection.Database);
                SqlGenericFunctions_thread_safe.WriteToConsole("[RECORDS AFFECTED: " + recordrows.ToString() + "]", myConnection.Database);
            }
            catch (MySqlException ex)
            {

                myTrans.Rollback();
                //*** capture detailed database error information before we go (in case we want to log it)  ***
                DatabaseErrorCode = ex.ErrorCode;
                DatabaseErrorNumber = ex.Number;
                DatabaseErrorMessage = ex.Message;
                DatabaseStackTrace = ex.StackTrace;
                DatabaseSource = ex.Source;
                myConnection.Close();
                //***  
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                myConnection.Close();
            }

            return recordrows;
        }

        /// <summary>
        /// JSON modifier that writes only each parameter's ParameterName and Value, so the logged
        /// ParamValues stay short.
        /// </summary>
        private static void IgnoreProperties(JsonTypeInfo typeInfo)
        {
            foreach (var property in typeInfo.Properties)
            {
                var pname = property.Name;
                if (pname == "ParameterName" || pname == "Value")
                {
                    property.ShouldSerialize = (context, val) => true;
                }
                else
                {
                    // Hides every other MySqlParameter property, such as type and size, from the
                    // JSON.
                    property.ShouldSerialize = (context, val) => false;
                }
            }

        }
        /// <summary>
        /// Transactional SQL with a response is sent in a response data table
        /// all done in a single transaction
        /// </summary>
        /// <param name="myCommands">List of MySqlCommand</param>
        /// <param name="dResponseTable">Datatable as out param with BIT bSuccess and Int32 iRecordsAffected</param>
        /// <returns>bool bSUccess iRecordsAffected</returns>
        public static bool SendMySQLCommands(List<MySqlCommand> myCommands, MySqlConnection myConnection, out DataTable results)
        {
            // MySqlDateTime values need the custom converter below to serialize as ISO text or
            // null.
            var options = new JsonSerializerOptions
            {
                TypeInfoResolver = new DefaultJsonTypeInfoResolver
                {
                    Modifiers = { IgnoreProperties }
                },
                Converters = { new MySqlDateTimeConverter() }
            };
            options.WriteIndented = true;

            // Checked before opening the connection, so an empty list never opens or changes the
            // connection. A null list throws NullReferenceException here.
            if (myCommands.Count == 0)
            {
                throw new ArgumentException("myCommands parameters must have at least one SQL command object defined in the list", "myCommands");
            }

            DataTable rssltTable = new DataTable();

            rssltTable.Columns.Add(new DataColumn("IsSuccess", typeof(Boolean)));


            // Add other columns if this particuler sql is successfull.
            rssltTable.Columns.Add(new DataColumn("RecordsAffected", typeof(Int32)));
            rssltTable.Columns.Add(new DataColumn("TimeElapsed", typeof(TimeSpan)));

            // Add other columns if sql  Not successfull.
            rssltTable.Columns.Add(new DataColumn("ErrorCode"));
            rssltTable.Columns.Add(new DataColumn("ErrorNumber"));
            rssltTable.Columns.Add(new DataColumn("StackTrace"));
            rssltTable.Columns.Add(new DataColumn("Source"));
            rssltTable.Columns.Add(new DataColumn("Message"));
            rssltTable.Columns.Add(new DataColumn("InnerException"));
            rssltTable.Columns.Add(new DataColumn("sqlCommandText"));
            rssltTable.Columns.Add(new DataColumn("ParamValues"));
            rssltTable.AcceptChanges();
            bool overAllSccessFlag = true;

            //When you call SqlConnection.Open, it calls InternalConnection.OpenConnection, which calls InternalConnection.SwitchConnection, which calls Activate, which calls AcquireConnections, which calls ConnectionPool.GetConnection, thereby ensuring that an appropriate pooled connection is associated with your SqlConnection  before your code gets control on the statement right after SqlConnection.Open. 
            myConnection.Open();
            MySqlTransaction myTrans = myConnection.BeginTransaction();
            var swttl = Stopwatch.StartNew();
            // Every command runs even after one fails. Each failure gets a row, and all of them
            // are rolled back together afterwards.
            foreach (var myCommand in myCommands)
            {
                myCommand.Connection = myConnection;
                myCommand.Transaction = myTrans;
                myCommand.CommandTimeout = sCommandTimeout;

                DataRow rssltRow = rssltTable.NewRow();

                try
                {
                    // Any exception that is not a MySqlException escapes the loop with the
                    // transaction still open. The finally below still adds the row first, but the
                    // method then exits before Commit or Rollback.
                    rssltRow["RecordsAffected"] = myCommand.ExecuteNonQuery();
                    rssltRow["IsSuccess"] = true;
                    rssltRow["sqlCommandText"] = myCommand.CommandText;

                    string json = JsonSerializer.Serialize(myCommand.Parameters, options);
                    rssltRow["ParamValues"] = Regex.Replace(json, @"\r\n|\r|\n|\t", " ");
                }
                catch (MySqlException ex)
                {
                    overAllSccessFlag = false;

                    rssltRow["IsSuccess"] = false;
                    rssltRow["ErrorCode"] = ex.ErrorCode;
                    rssltRow["ErrorNumber"] = ex.Number;
                    rssltRow["Message"] = ex.Message;
                    rssltRow["StackTrace"] = ex.StackTrace;
                    rssltRow["Source"] = ex.Source;
                    // The InnerException object is turned into text by the column, which is an
                    // empty string when it is null.
                    rssltRow["InnerException"] = ex.InnerException;
                    rssltRow["sqlCommandText"] = myCommand.CommandText;
                    string json = JsonSerializer.Serialize(myCommand.Parameters, options);
                    rssltRow["ParamValues"] = Regex.Replace(json, @"\r\n|\r|\n|\t", " "); ;


                }
                finally
                {
                    // The stopwatch restarts per command, so TimeElapsed holds that command's time
                    // only. The first row also includes the time taken to start the transaction.
                    rssltRow["TimeElapsed"] = swttl.Elapsed;
                    swttl.Restart();
                    rssltTable.Rows.Add(rssltRow);
                }


            }

            //***** FINALLY... based on overall count, commit if no errors and rollback if at least one error
            if (overAllSccessFlag == true)
            {
                myTrans.Commit();
            }
            else
            {
                myTrans.Rollback();
            }
            //***** 

            myConnection.Close();
            swttl.Stop();
            rssltTable.AcceptChanges();
            if (overAllSccessFlag == true)
            {
                // Loop over how many commands were executed
                foreach (var myCommand in myCommands)
                {
                    // IndexOf returns the first match, so a command object that appears twice in
                    // the list is logged twice with the first one's timing. Row order matches list
                    // order.
                    int idx = myCommands.IndexOf(myCommand);
                    // Nothing is logged on failure; the caller must read the results table.
                    SqlGenericFunctions_thread_safe.LogSqlToConsole(myCommand.CommandText, (TimeSpan)rssltTable.Rows[idx]["TimeElapsed"], myConnection.Database);
                    SqlGenericFunctions_thread_safe.WriteToConsole("[RECORDS AFFECTED: " + rssltTable.Rows[idx]["RecordsAffected"].ToString() + "]", myConnection.Database);
                }
            }
            //*** reutrn overall suceess result
            results = rssltTable;
            return overAllSccessFlag;
            //*** 
        }

        #endregion Many SQL commands can be sent using a List of MySqlSQLCommands
        /// <summary>
        /// name value pairs for connectionstring into a list
        /// </summary>
        /// <returns></returns>
        public static List<string> LoadConnectionStrings()
        {
            List<string> cbConnections = new List<string>();
            // Returns only names whose provider contains the MySqlClient namespace. A missing
            // providerName gives an empty string, which never matches.
            foreach (ConnectionStringSettings cs in ConfigurationManager.ConnectionStrings)
            {
                string name = cs.Name;
                if ((cs.ProviderName.Contains("MySql.Data.MySqlClient")) == true)
                {
                    cbConnections.Add(name);
                }
            }

            return cbConnections;
        }
        #region RunQueryCommandwithDataTable

        /// <summary>
        /// WebFramework.ClassData.DataAccess.RunSqlQuerywithDataTable(myCommand, myConnection);
        /// The timeout can be also set in the command link
        /// </summary>
        /// <param name="SQL"></param>
        /// <param name="myConnection"></param>
        /// <returns> DataTable</returns>
        public static DataTable RunQueryCommandwithDataTable(MySqlCommand myCommand, MySqlConnection myConnection)
        {
            DataTable recordrows = new DataTable();
            try
            {
                // Start the stopwatch
                var sw = Stopwatch.StartNew();

                //When you call SqlConnection.Open, it calls InternalConnection.OpenConnection, which calls InternalConnection.SwitchConnection, which calls Activate, which calls AcquireConnections, which calls ConnectionPool.GetConnection, thereby ensuring that an appropriate pooled connection is associated with your SqlConnection  before your code gets control on the statement right after SqlConnection.Open. 
                myConnection.Open();
                // A stored procedure command is forced back to Text, so callers cannot run
                // procedures by name through here.
                myCommand.Connection = myConnection;
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandTimeout = sCommandTimeout;
                MySqlDataAdapter myDataAdapter = new MySqlDataAdapter(myCommand);

                myDataAdapter.Fill(recordrows);
                sw.Stop();
                SqlGenericFunctions_thread_safe.LogSqlToConsole(myCommand.CommandText, sw.Elapsed, myConnection.Database);
            }
            catch (MySqlException ex)
            {
                //*** capture detailed database error information before we go (in case we want to log it)  ***
                DatabaseErrorCode = ex.ErrorCode;
                DatabaseErrorNumber = ex.Number;
                DatabaseErrorMessage = ex.Message;
                DatabaseStackTrace = ex.StackTrace;
                DatabaseSource = ex.Source;
                myConnection.Close();
                //*** 
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                myConnection.Close();
            }

            return recordrows;

        }

        #endregion RunQueryCommandwithDataTable
        #region SqlDatabaseErrors
        /// <summary>
        /// Shared by all threads and requests; the values are only overwritten, never cleared, so
        /// they describe the latest failure anywhere.
        /// </summary>
        public static int DatabaseErrorCode = 0;
        public static int DatabaseErrorNumber = 0;
        public static string DatabaseErrorMessage = "";
        public static string DatabaseStackTrace = "";
        public static string DatabaseSource = "";

        #endregion

    }

    public class MySqlDateTimeConverter : JsonConverter<MySqlDateTime>
    {
        /// <summary>
        /// Reads a JSON date string; a token that is not a date makes GetDateTime throw.
        /// </summary>
        public override MySqlDateTime Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options) => new MySqlDateTime(reader.GetDateTime());

        public override void Write(
            Utf8JsonWriter writer,
            MySqlDateTime value,
            JsonSerializerOptions options)
        {
            // Zero or invalid MySQL dates, which DateTime cannot hold, are written as JSON null.
            if ( value.IsValidDateTime)
            {
                // ISO 8601 format with full date, time, and timezone (if applicable)
                writer.WriteStringValue(value.GetDateTime().ToString("O"));
    
            }
            else
            {
                writer.WriteNullValue();
            }
        }
    }
