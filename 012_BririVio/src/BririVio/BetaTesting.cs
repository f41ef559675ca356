using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using TelmeLio;
using SolviVex;
using System.Web;

namespace BririVio
{
    /// <summary>
    /// Adds lookups against the copy of the beta-test table cached in application state, keyed by
    /// database name.
    /// </summary>
    public class BetaTesting: BetaTesting_thread_safe
    {

        // web service global app event application Start calls this function
        // adds list of beta tests to application state
        public static void SaveBetaTests_to_applicationMem(HttpApplicationState app, MySqlConnection myConnection)
        {
            string sqlTable = SqlTableDefinitions_Thread_Safe.Table_BetaTestParticipation;
            int numberOfRecordsAffected;
            string exceptionMessage;


            DataTable betaTests = DataAccess_thread_safe.RunSqlQuerywithDataTableNoException("SELECT *  FROM " + sqlTable + " ORDER BY test_issue_key ASC", out numberOfRecordsAffected, out exceptionMessage, myConnection);

            //remove beta tests and replace with updated list
            app.Remove(myConnection.Database + "||betaTests");
            // Remove comes first because Add does not replace an existing key; the older table
            // would stay under the same name and still be read.
            app.Add(myConnection.Database + "||betaTests", betaTests);
        }

        //Verifies individual user is part of beta test
        public static Boolean isParticipatingInTest_applicationMem(string JiraIssueKey)
        {
            bool retVal = false;

            // These flags come from application state, not config. A missing
            // ParticipateInAllBetaTests converts to false here, unlike the config-based check.
            if (System.Web.HttpContext.Current.Application["IsRelease"].ToString() == "0" && Convert.ToBoolean(System.Web.HttpContext.Current.Application["ParticipateInAllBetaTests"]))
            {
                return true;
            }

            // The connection is never opened; it only supplies the database name that forms the
            // cache key.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // With no cached table, an empty one is used, so every test reads as off.
            DataTable dtBetaTests = (DataTable)System.Web.HttpContext.Current.Application[myConnection.Database + "||betaTests"] ?? new DataTable();

            // determine bug number
            // strip off ZENRETIX- if needed
            int intTestKey=0;
            int intParsedValue=0;

            if (JiraIssueKey.StartsWith("ZENRETIX-", StringComparison.OrdinalIgnoreCase))
            {
                intTestKey = int.TryParse(JiraIssueKey.Substring(4), out intParsedValue) ? intParsedValue : 0;
            }
            else
            {
                intTestKey = int.TryParse(JiraIssueKey, out intParsedValue) ? intParsedValue : 0;
            }

            // make sure that bug number is at least greater than 0 and datatable has at least one row
            if (intTestKey > 0 && dtBetaTests.Rows.Count >= 1)
            {
                // search for live beta test that matches requested bug tracking key
                retVal = (dtBetaTests.Select("test_issue_key = " + intTestKey + " AND isTestEnabled = 1 ").Length > 0) ? true : false;
            }

            return retVal;
        }

        //Verifies individual user is part of beta test
        public static Boolean isParticipatingInBetaTest(string JiraIssueKey)
        {
            // called from pages and thread unsafe web services that cannot pass existing connection
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Each call builds a new connection from the configured string, since these callers
            // cannot pass one in.
            return BetaTesting_thread_safe.isParticipatingInBetaTest(JiraIssueKey, myConnection);
        }
    }
}
