/*
 * Decides whether a beta test, named by an issue key, is live. Outside release mode it can return
 * true for every test straight from app settings. Otherwise it turns the key into a positive
 * number and asks the participation table, over the caller's connection, for an enabled row with
 * that key.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using System.Configuration;
using SolviVex;

namespace BririVio
{
    public class BetaTesting_thread_safe
    {
        //Verifies individual user is part of beta test
        public static Boolean isParticipatingInBetaTest(string JiraIssueKey, MySqlConnection myConnection)
        {
            bool isParticipating = false;
            string sqlTable = SqlTableDefinitions_Thread_Safe.Table_BetaTestParticipation;
            // Stays 0 whenever the key does not parse, and a 0 key skips the database query
            // entirely.
            int toggle_jira_issue_key;
            int n;
            int numberOfRecordsAffected = 0;
            string exceptionMessage = "";

            // If IsRelease == "0" and ParticipateInAllBetaTests is missing or "1", every test is on
            if (System.Configuration.ConfigurationManager.AppSettings["IsRelease"].ToString() == "0")
            {
                if (System.Configuration.ConfigurationManager.AppSettings["ParticipateInAllBetaTests"] == null || System.Configuration.ConfigurationManager.AppSettings["ParticipateInAllBetaTests"].ToString() == "1")
                {
                    return true;
                }
            }
            if (JiraIssueKey.StartsWith("ZENRETIX-", StringComparison.OrdinalIgnoreCase))
            {
                if (int.TryParse(JiraIssueKey.Substring(4), out n))
                {
                    toggle_jira_issue_key = n;
                }
                else
                {
                    toggle_jira_issue_key = 0;
                }
            }
            else
            {
                // A plain numeric key such as "42" parses straight to 42.
                if (int.TryParse(JiraIssueKey, out n))
                {
                    toggle_jira_issue_key = n;
                }
                else
                {
                    toggle_jira_issue_key = 0;
                }
            }

            // if the toggle_jira_issue_key is greater than 0
            if (toggle_jira_issue_key > 0)
            {
                     
                // Only whether any enabled row matches matters; the selected column itself is
                // never read.
                DataTable test_info = DataAccess_thread_safe.RunSqlQuerywithDataTableNoException("SELECT test_issue_key FROM " + sqlTable + " WHERE test_issue_key = " + toggle_jira_issue_key + " AND isTestEnabled = 1", out numberOfRecordsAffected, out exceptionMessage,  myConnection);

                // A null or empty result, like no match, leaves the answer false, so a failed
                // query reads as not participating.
                if (test_info != null && test_info.Rows.Count > 0)
                {
                    isParticipating = true;
                }
            }
            return isParticipating;
        }
    }
}
