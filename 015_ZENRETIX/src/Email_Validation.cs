/*
 * Scans the family contact and student contact tables for stored email addresses, validates each
 * one with the NetEmailValidation library, and clears any address the library reports as invalid.
 * Validate_Emails is the entry point: it runs the contact scan and then the student scan, and
 * brackets each with timestamped banner lines in the log. For each invalid address, the scan first
 * writes a tab-separated log line and then nulls that one column in the matching row, so the log
 * keeps the address after the database has lost it. All log output goes to a per-database text
 * file, and writes to it are serialized by a shared static lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using KellermanSoftware.NetEmailValidation;
using SqlGenericFunctions_thread_safe;
using SolviVex;
using ExportUtilities_thread_safe;

/// <summary>
/// Summary description for Email_Validation
/// </summary>
public class Email_Validation
{
    /// <summary>
    /// Shared by every call to Log in this process so that appends to the log file do not
    /// interleave; as an in-process lock it does nothing to coordinate separate processes.
    /// </summary>
    private static object s_logfile_lock = new object();

    /// <summary>
    /// The connection serves both the queries and updates and, through its Database name, the log
    /// folder. yearXXYY reaches only the student scan, where it selects the year-specific students
    /// table; the contact table has no year.
    /// </summary>
    public static void Validate_Emails(MySqlConnection myConnection, string yearXXYY)
    {

        Email_Validation.Log("===================================================== Starting Contact Scan " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "=====================================================", myConnection);
        // Contacts are scanned fully before students; the two scans share only the connection and
        // the log file.
        Email_Validation.CheckContactEmails(myConnection);
        Email_Validation.Log("===================================================== Finished Contact Scan " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "=====================================================", myConnection);

        Email_Validation.Log("===================================================== Starting Student Scan " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "=====================================================", myConnection);
        Email_Validation.CheckStudentEmails(myConnection, yearXXYY);
        Email_Validation.Log("===================================================== Finished Student Scan " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "=====================================================", myConnection);
    }

    /// <summary>
    /// Joins the year's students table to the student contact table on StuRefNum, so a student
    /// appears once per matching contact row, and checks both email columns of each row.
    /// </summary>
    private static void CheckStudentEmails(MySqlConnection myConnection, string yearXXYY)
    {
        string _Students_table      = SqlTableDefinitions_Thread_Safe.GetAYearTablename(SqlTableDefinitions_Thread_Safe.TABLE_Students, yearXXYY);
        string _ContactOther_table  = SqlTableDefinitions_Thread_Safe.TABLE_StuContactRefOther;
        // A row is kept when either address is a non-empty string; a NULL column is unknown under
        // <>, so a row with one NULL and one empty address is dropped. Ordering by last name only
        // sets the order of the log lines.
        string _SqlSelect = "SELECT " + 
            "s.StuRefNum " +
            ",CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ",sr.EmailAddress " +
            ",sr.EmailAddress2 " +
            " FROM " + _Students_table + " s " +
            " JOIN " + _ContactOther_table + " sr " +
            " ON s.StuRefNum = sr.StuRefNum " +
            "WHERE sr.EmailAddress <> '' OR sr.EmailAddress2 <> '' " +
            "ORDER BY s.LastName;";

        // All matching rows are loaded before any update runs, so clearing a column later does not
        // change the rows still being iterated.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(_SqlSelect, myConnection);

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Check Student Contact Email1 
            string email1 = dt.Rows[i]["EmailAddress"].ToString().Trim();
            // ToString on a DBNull value gives an empty string, so a NULL column becomes "" here
            // and the length test below skips it.
            string email2 = dt.Rows[i]["EmailAddress2"].ToString().Trim();

            // Only values of two or more characters are validated; an empty or one-character value
            // is neither checked nor cleared.
            if (email1.Length > 1)
            {
                Result result = CheckEmail(email1);
                if (!result.IsValid)
                {
                    // The log line is written before the update so the bad address survives in the
                    // log: student number, full name, address, the library's status and the
                    // current time, separated by tabs.
                    Log(string.Format("{0}\tStudentName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["StuRefNum"].ToString(), dt.Rows[i]["FullName"].ToString(), email1, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    // The column name passed must be the column the address was read from, since
                    // the update nulls exactly that column.
                    RemoveBadStudentEmailAddress(dt.Rows[i]["StuRefNum"].ToString(), "EmailAddress", email1, myConnection);
                }
            }
            // The second address is tested on its own, so a row can have both, one or neither
            // column cleared.
            if (email2.Length > 1)
            {
                Result result = CheckEmail(email2);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tStudentName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["StuRefNum"].ToString(), dt.Rows[i]["FullName"].ToString(), email2, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    RemoveBadStudentEmailAddress(dt.Rows[i]["StuRefNum"].ToString(), "EmailAddress2", email2, myConnection);
                }
            }
        }
    }

    /// <summary>
    /// Reads the family contact table, where each row carries up to eight addresses, and applies
    /// the same check, log and clear steps to each address column in turn.
    /// </summary>
    private static void CheckContactEmails(MySqlConnection myConnection)
    {
        string _Contacts_table = SqlTableDefinitions_Thread_Safe.TABLE_Contacts;
        // Only the first email column gets an alias (Email1); the reads below use the names Email2
        // to Email8, so those field constants must resolve to columns with exactly those names.
        // IFNULL on each name part keeps CONCAT from returning NULL when a first or last name is
        // missing.
        string _SqlSelect = "SELECT " +
            "FamRefNum " +
            ",CONCAT(IFNULL(" + SqlTableDefinitions_Thread_Safe.FIELD_LASTNAME + ",''), ', ', IFNULL(" + SqlTableDefinitions_Thread_Safe.FIELD_FIRSTNAME + ",'')) AS ContactName " +
            "," + SqlTableDefinitions_Thread_Safe.FIELD_EMAIL + " AS Email1 " +
            "," + SqlTableDefinitions_Thread_Safe.FIELD_EMAIL2 + " " +
            "," + SqlTableDefinitions_Thread_Safe.FIELD_EMAIL3 + " " +
            "," + SqlTableDefinitions_Thread_Safe.FIELD_EMAIL4 + " " +
            "," + SqlTableDefinitions_Thread_Safe.FIELD_EMAIL5 + " " +
            "," + SqlTableDefinitions_Thread_Safe.FIELD_EMAIL6 + " " +
            "," + SqlTableDefinitions_Thread_Safe.FIELD_EMAIL7 + " " +
            "," + SqlTableDefinitions_Thread_Safe.FIELD_EMAIL8 + " " +
            "FROM " + _Contacts_table + " " +
            "WHERE Email <> '' OR Email2 <> '' OR Email3 <> '' OR Email4 <> '' OR Email5 <> '' OR Email6 <> '' OR Email7 <> '' OR Email8 <> '' ORDER BY ContactName;";



        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(_SqlSelect, myConnection);

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Check Family Contact Email1 
            string email1 = dt.Rows[i]["Email1"].ToString().Trim();
            string email2 = dt.Rows[i]["Email2"].ToString().Trim();
            string email3 = dt.Rows[i]["Email3"].ToString().Trim();
            string email4 = dt.Rows[i]["Email4"].ToString().Trim();
            string email5 = dt.Rows[i]["Email5"].ToString().Trim();
            string email6 = dt.Rows[i]["Email6"].ToString().Trim();
            string email7 = dt.Rows[i]["Email7"].ToString().Trim();
            string email8 = dt.Rows[i]["Email8"].ToString().Trim();

            // The eight blocks below differ only in the variable and column name; each address is
            // validated, logged and cleared on its own.
            if (email1.Length > 1)
            {
                Result result = CheckEmail(email1);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tFamilyName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["FamRefNum"].ToString(), dt.Rows[i]["ContactName"], email1, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    // The first address was read through the alias Email1, but the update must
                    // name the real column, Email.
                    RemoveBadFamilyEmailAddress(dt.Rows[i]["FamRefNum"].ToString(), "Email", email1, myConnection);
                }
            }
            if (email2.Length > 1)
            {
                Result result = CheckEmail(email2);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tFamilyName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["FamRefNum"].ToString(), dt.Rows[i]["ContactName"], email2, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    RemoveBadFamilyEmailAddress(dt.Rows[i]["FamRefNum"].ToString(), "Email2", email2, myConnection);
                }
            }
            if (email3.Length > 1)
            {
                Result result = CheckEmail(email3);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tFamilyName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["FamRefNum"].ToString(), dt.Rows[i]["ContactName"], email3, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    RemoveBadFamilyEmailAddress(dt.Rows[i]["FamRefNum"].ToString(), "Email3", email3, myConnection);
                }
            }
            if (email4.Length > 1)
            {
                Result result = CheckEmail(email4);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tFamilyName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["FamRefNum"].ToString(), dt.Rows[i]["ContactName"], email4, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    RemoveBadFamilyEmailAddress(dt.Rows[i]["FamRefNum"].ToString(), "Email4", email4, myConnection);
                }
            }
            if (email5.Length > 1)
            {
                Result result = CheckEmail(email5);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tFamilyName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["FamRefNum"].ToString(), dt.Rows[i]["ContactName"], email5, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    RemoveBadFamilyEmailAddress(dt.Rows[i]["FamRefNum"].ToString(), "Email5", email5, myConnection);
                }
            }
            if (email6.Length > 1)
            {
                Result result = CheckEmail(email6);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tFamilyName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["FamRefNum"].ToString(), dt.Rows[i]["ContactName"], email6, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    RemoveBadFamilyEmailAddress(dt.Rows[i]["FamRefNum"].ToString(), "Email6", email6, myConnection);
                }
            }
            if (email7.Length > 1)
            {
                Result result = CheckEmail(email7);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tFamilyName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["FamRefNum"].ToString(), dt.Rows[i]["ContactName"], email7, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    RemoveBadFamilyEmailAddress(dt.Rows[i]["FamRefNum"].ToString(), "Email7", email7, myConnection);
                }
            }
            if (email8.Length > 1)
            {
                Result result = CheckEmail(email8);
                if (!result.IsValid)
                {
                    Log(string.Format("{0}\tFamilyName:{1}\t{2}\t{3}\t{4}", dt.Rows[i]["FamRefNum"].ToString(), dt.Rows[i]["ContactName"], email8, result.Status.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), myConnection);
                    RemoveBadFamilyEmailAddress(dt.Rows[i]["FamRefNum"].ToString(), "Email8", email8, myConnection);
                }
            }
        }
    }


    /// <summary>
    /// Sets the given column to NULL on the family row, but only while that column still contains
    /// the address as a substring, so a value changed since the scan read it is left alone. Key and
    /// address are escaped, and a null becomes an empty string; with an empty address the pattern
    /// is %% and matches any non-NULL value. emailField is inserted into the SQL as written and
    /// must be a column name.
    /// </summary>
    public static void RemoveBadFamilyEmailAddress(string famRefNum, string emailField, string emailAddress, MySqlConnection myConnection)
    {
        string _Contacts_table = SqlTableDefinitions_Thread_Safe.TABLE_Contacts;
        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + _Contacts_table + " SET " + emailField + "=NULL WHERE FamRefNum='" + MySqlHelper.EscapeString(famRefNum ?? "") + "' AND " + emailField + " LIKE '%" + MySqlHelper.EscapeString(emailAddress ?? "") + "%'", myConnection);
    }


    /// <summary>
    /// Same update as the family version, applied to the student contact table and keyed by
    /// StuRefNum.
    /// </summary>
    public static void RemoveBadStudentEmailAddress(string stuRefNum, string emailField, string emailAddress, MySqlConnection myConnection)
    {
        string _ContactOther_table = SqlTableDefinitions_Thread_Safe.TABLE_StuContactRefOther;
        DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + _ContactOther_table + " SET " + emailField + "=NULL WHERE StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND " + emailField + " LIKE '%" + MySqlHelper.EscapeString(emailAddress ?? "") + "%'", myConnection);
    }

    /// <summary>
    /// Appends one line to Email_log.txt in a folder under App_Data/Logs named after the
    /// connection's database, so each database gets its own log. Failures while creating the folder
    /// or writing the line are sent to the system event log and swallowed.
    /// </summary>
    public static void Log(string message, MySqlConnection myConnection)
    {
        string log_name = myConnection.Database;
        if ("1".Equals("1"))
        {
            bool log_folder_created = true;
            try
            {
                // MapPath resolves the virtual path against the hosted application's root; if
                // anything here throws, the flag below is cleared and nothing is written.
                string folderStr = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + log_name);
                if (!System.IO.Directory.Exists(folderStr))
                    System.IO.Directory.CreateDirectory(folderStr);
            }
            catch (Exception er)
            {
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(er);
                // Clearing the flag skips the write, since the target folder may not exist.
                log_folder_created = false;
            }

            if (log_folder_created)
            {
                try
                {
                    string fileName = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/Logs/" + log_name + "/Email_log.txt");

                    // Create returns an open stream; closing it at once releases the handle before
                    // AppendText opens the file again.
                    if (!File.Exists(fileName))
                        File.Create(fileName).Close();

                    // The lock serializes appends from concurrent callers in this process so that
                    // each message is written as a whole line.
                    lock (s_logfile_lock)
                    {
                        using (StreamWriter w = File.AppendText(fileName))
                        {
                            w.WriteLine(message);
                            w.Flush();
                            w.Close();
                        }
                    }
                }
                catch (Exception er)
                {
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(er);
                }
            }
        }
    }

    /// <summary>
    /// Builds a new validator on every call from the licence values held by
    /// ExportUtilities_thread_safe and fixed sender and DNS settings, then validates with the
    /// library's BestConnectionOptions minus the Subject option. The scans read IsValid and Status
    /// from the returned Result.
    /// </summary>
    public static Result CheckEmail(string emailAddress)
    {
        EmailValidation ev = new EmailValidation(ExportUtilities_thread_safe.KELLERMAN_USERNAME_EMAIL_VALIDATION, ExportUtilities_thread_safe.KELLERMAN_EMAIL_LICENSE)
        {
            FromEmail = "alert@schoolalerts.example",
            FromMailServer = "smtp.schoolalerts.example",
            DnsServer = "8.8.8.8"
        };

        List<ValidationOptions> recommentedSettings = ev.BestConnectionOptions();
        // Remove drops Subject from the list if it is present; the remaining options are used
        // unchanged.
        recommentedSettings.Remove(ValidationOptions.Subject);
        return ev.ValidEmail(emailAddress, recommentedSettings);
    }
}
