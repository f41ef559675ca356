/*
 * Reads and writes the email message text stored for each building and report ID in the
 * email_report_preferences table. LoadReportMessage looks up the row for a building and report.
 * When there is none, it inserts one with an empty message and reads it back, so
 * UpdateReportMessage later has a row to change. UpdateReportMessage overwrites the Message column
 * and reports whether any row was affected. Values are spliced into the SQL text: the building
 * number passes through SqlNumber in the SELECT and is escaped and quoted in the INSERT and
 * UPDATE.
 */
using System.Data;
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;

using BYUtility;

/// <summary>
/// contains formats data needed for the send email web pages
/// </summary>
public class Email_reports_preferences
{

	public enum Email_Report_IDs
    {
        /// <summary>
        /// Each member has an explicit number starting at 1, so reordering the members does not
        /// change the integer a member stands for.
        /// </summary>
        Print_Report_Cards = 1,
        Print_Standards_Benchmark_Report_Cards = 2,
        Print_Mid_Term_Report_Cards = 3,
        Print_Schedules = 4,
        Print_Progress_Reports = 5,
        Print_Discipline_Report = 6,
        Print_Fee_Invoice = 7
    }

    //--Only a number may be placed unquoted into the SQL text; anything else becomes NULL
    private static string SqlNumber(string value)
    {
        decimal number;
        // NumberStyles.Number with the invariant culture accepts a sign, a decimal point,
        // thousands separators and surrounding spaces. For example, " 1,000 " becomes 1000 and
        // "0042" becomes 42, while "12b" or null fails.
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
        {
            return number.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // An unquoted NULL turns the WHERE comparison into unknown, so the query finds no row
        // rather than failing.
        return "NULL";
    }


    public static string LoadReportMessage(string BuildingNum, int ReportID)
    {
        string mysql_this_program_preferences_table_name = "email_report_preferences";

        string str_sendMessage = string.Empty;

        //==============================================
        //	Load/Allows seeding of the old message instantion to facilitate a direct
        //			copy/paste port
        //==============================================
        string str_SQL = "SELECT AutoSequenceID, BuildingNum, ReportID, Message FROM " +
            mysql_this_program_preferences_table_name + 
            " WHERE BuildingNum = " + SqlNumber(BuildingNum) + " AND ReportID = " + ReportID.ToString() + " ;";
        DataTable dtTemp;
        dtTemp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_SQL);

        // An existing row is used as is; if several rows match, only the first is read.
        if (dtTemp.Rows.Count > 0)
        {
            str_sendMessage = dtTemp.Rows[0]["Message"].ToString();
        }
        else
        {
            // Seed the table
            TelmeLio.DataAccess.RunNonQueryTransaction(
                "INSERT INTO " + mysql_this_program_preferences_table_name +
                " (BuildingNum, ReportID, Message) VALUES('" + MySqlHelper.EscapeString(BuildingNum ?? "") + "', '" +
                ReportID.ToString() + "', '');");

            // read the table
            dtTemp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_SQL);

            // use it.
            if (dtTemp.Rows.Count > 0)
            {
                // Read again after seeding, so the first call for a new building and report
                // returns the freshly inserted empty message.
                str_sendMessage = dtTemp.Rows[0]["Message"].ToString();
            }
        }

        // Empty when no row could be read, even after seeding.
        return str_sendMessage;
        }

    public static bool UpdateReportMessage(string BuildingNum, int ReportID, string the_Message)
    {
        bool b_isUpdated = false;

		string mysql_this_program_preferences_table_name = "email_report_preferences";

        string sql_update_statement = "UPDATE " +
                            mysql_this_program_preferences_table_name +
                            " SET Message= '" + Common_thread_safe.StringCleaner(the_Message) + "' " +
                            "WHERE(BuildingNum= '" + MySqlHelper.EscapeString(BuildingNum ?? "") +"' " +
                            "AND ReportID= " + ReportID.ToString() + ")";

        // True only when the UPDATE reports at least one affected row. A building and report pair
        // that has never been loaded has no row yet, so this returns false until LoadReportMessage
        // has seeded one.
        if(TelmeLio.DataAccess.RunNonQueryTransaction(sql_update_statement) > 0)
        {
               b_isUpdated = true;
        }

        return b_isUpdated;
    }
}
