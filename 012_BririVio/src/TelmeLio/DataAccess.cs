/*
 * Wraps the shared MySQL helpers for web code, so callers pass only SQL or a command. Each wrapper
 * builds a new MySqlConnection from ConnectionString() and hands it to the base class, which opens
 * it, runs the work, logs it and closes it. The connection string is chosen per request from the
 * host name. One method of its own fills a DataSet from several queries over one connection.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Configuration;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using MySqlDateTimeConverter = SolviVex.MySqlDateTimeConverter;

namespace TelmeLio
{
    /// <summary>
    /// The static members use "new" to hide the base overloads that take a connection, so callers
    /// here cannot pass their own connection.
    /// </summary>
    public class DataAccess : SolviVex.DataAccess_thread_safe
    {
        #region connections
        public static string ConnectionString()
        {

            // Used whenever there is no HTTP request, the host is localhost, or no entry matches
            // the host name.
            string defaultConnString = "ZENRETIXConnectionStringMySql";

            HttpContext context = HttpContext.Current;
            if (context != null)
            {
                string servername = context.Request.ServerVariables["SERVER_NAME"];

                // Example: a request to a host whose name matches a config entry uses that entry,
                // while any host name containing localhost always falls back to the default.
                if (servername.Contains("localhost") == false)
                {
                    if (ConfigurationManager.ConnectionStrings[servername] != null)
                        defaultConnString = servername;
                }
            }
            // If the chosen name has no entry, the indexer returns null and ToString throws a
            // NullReferenceException.
            return ConfigurationManager.ConnectionStrings[defaultConnString].ToString();
        }

        #endregion connections
        #region RunNonQuery transaction

        public new static int RunNonQueryTransaction(string SQL)
        {
            var myConnection = new MySqlConnection(ConnectionString());
            return (SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(SQL, myConnection));
        }

        #endregion RunNonQuery transaction

        #region RunInsertTranReturnIdentity
        /// <summary>
        /// .RunInsertTranReturnIdentity(myCommand);  LAST_INSERT_ID();
        /// <param name="myCommand"></param>
        /// <returns></returns>
        public new static int RunInsertTranReturnIdentity(string SQL)
        {
            var myConnection = new MySqlConnection(ConnectionString());
            return (SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity(SQL, myConnection));
        }

        #endregion RunInsertTranReturnIdentity

        #region RunSqlQuerywithDataTable

        public new static DataTable RunSqlQuerywithDataTable(string SQL)
        {
            var myConnection = new MySqlConnection(ConnectionString());
            return (SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(SQL, myConnection));

        }

        #endregion RunSqlQuerywithDataTable

        #region RunSqlQuerywithDataSet

        /// <summary>
        /// class.RunSqlQuerywithDataSet(string[] SQLQ,string[] TableNames)       
        /// </summary>
        /// <param name="SQLQ"></param>
        /// <param name="TableNames"></param>
        /// <returns></returns>
        public static DataSet RunSqlQuerywithDataSet(string[] SQLQ, string[] TableNames)
        {
            // SQLQ and TableNames are paired by index, so TableNames needs at least as many items
            // as SQLQ.
            var myConnection = new MySqlConnection(ConnectionString());
            DataSet recordsets = new DataSet();
            int iCommandCount = SQLQ.Length;
            try
            {
                //When you call SqlConnection.Open, it calls InternalConnection.OpenConnection, which calls InternalConnection.SwitchConnection, which calls Activate, which calls AcquireConnections, which calls ConnectionPool.GetConnection, thereby ensuring that an appropriate pooled connection is associated with your SqlConnection  before your code gets control on the statement right after SqlConnection.Open. 
                myConnection.Open();

                // One adapter is reused for every query, and only its command text changes between
                // fills.
                MySqlDataAdapter myDataAdapter = new MySqlDataAdapter(SQLQ[0].ToString(), myConnection);

                // Example: SQLQ {"SELECT a", "SELECT b"} with names {"A", "B"} yields tables A and
                // B in the DataSet.
                myDataAdapter.Fill(recordsets, TableNames[0].ToString());
                if (iCommandCount > 1)
                {
                    for (int i = 1; i < iCommandCount; i++)
                    {
                        // The connection stays open across these fills because it was opened
                        // before the first one.
                        myDataAdapter.SelectCommand.CommandText = SQLQ[i].ToString();
                        myDataAdapter.Fill(recordsets, TableNames[i].ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Any exception, including an empty SQLQ, is caught above, so the DataSet holds
                // only the tables filled before the failure.
                myConnection.Close();
                myConnection.Dispose();
            }

            return recordsets;
        }

        #endregion RunSqlQuerywithDataSet

        #region RunSqlNoException

        /// <summary>
        /// Errors come back through the out parameters and a false result rather than as
        /// exceptions.
        /// </summary>
        public new static bool RunNonQueryNoException(string SQL, out int errorNumber, out string errorString)
        {
            var myConnection = new MySqlConnection(ConnectionString());
            return (SolviVex.DataAccess_thread_safe.RunNonQueryNoException(SQL, out errorNumber, out errorString, myConnection));
        }
        /// <summary>
        /// On a MySQL error this returns the empty or partly filled table, with the error number
        /// and message set in the out parameters.
        /// </summary>
        public new static DataTable RunSqlQuerywithDataTableNoException(string SQL, out int errorNumber, out string errorString)
        {
            var myConnection = new MySqlConnection(ConnectionString());
            return (SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTableNoException(SQL, out errorNumber, out errorString, myConnection));
        }

        #endregion RunSqlNoException

        #region Many SQL commands can be sent using a List of MySqlCommands

        /// <summary>
        /// The command's own connection and transaction are replaced by the base method before it
        /// runs.
        /// </summary>
        public new static int SendMySQLCommand(MySqlCommand myCommand)
        {
            var myConnection = new MySqlConnection(ConnectionString());

            int ret = SolviVex.DataAccess_thread_safe.SendMySQLCommand(myCommand, myConnection);
            return ret;

        }

        #endregion Many SQL commands can be sent using a List of MySqlCommands

        #region RunQueryCommandwithDataTable

        /// <summary>
        /// The base method forces CommandType.Text and the standard timeout on the given command.
        /// </summary>
        public new static DataTable RunQueryCommandwithDataTable(MySqlCommand myCommand)
        {
            var myConnection = new MySqlConnection(ConnectionString());
            return (SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(myCommand, myConnection));
        }
        #endregion RunQueryCommandwithDataTable
    }
}
