using System;
using System.Data;
using System.Web;
using System.Web.UI;
using MySql.Data.MySqlClient;

/// <summary>
/// The forms of SqlGenericFunctions_thread_safe that a web request uses: the connection is the
/// site's (DataAccess.ConnectionString()) and the database name that of that connection.
/// </summary>
public class SqlGenericFunctions : SqlGenericFunctions_thread_safe
{
    public static class TableDefinition
    {
        /// <summary>
        /// Base names of tables that GetAYearTablename and its kin put the year and building on.
        /// </summary>
        public static class Type_Of_Table
        {
            public const string COURSES = "Courses";
            public const string COURSE_SECTIONS = "CourseSections";
            public const string PERKINS_COURSE_CODES = "PerkinsCourseCodes";
        }
    }

    /// <summary>
    /// ExternalCommunicationDetailLog.SendLocation of messages the teacher application sends
    /// through the message center.
    /// </summary>
    public enum FromPortalOrOldTeacherClient : short { FromNewTeacherClient = 24 }

    /// <summary>
    /// ExternalCommunicationDetailLog values: MessageType 1 is an email; SendLocation 6 is the
    /// office discipline screens.
    /// </summary>
    public const short EMAIL_EMAIL = 1;
    public const short EMAIL_ACTION_COMPLETE = 6;

    /// <summary>
    /// The discipline privilege that may edit and approve (CurrentUserSettings level 1).
    /// </summary>
    public const short FULL_AND_APPROVE = 1;

    /// <summary>
    /// Privilege area of data collection screens (see CurrentUserSettings.PrivilegeAreas).
    /// </summary>
    public static class DcStatus { public const int EDIT = 8; }

    private static MySqlConnection NewConnection()
    {
        return new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
    }

    /// <summary>
    /// Name of the site's database, which names its log folder.
    /// </summary>
    public static string DatabaseName()
    {
        return new MySqlConnectionStringBuilder(TelmeLio.DataAccess.ConnectionString()).Database;
    }

    public static void PromptProgrammer(string errorMessage)
    {
        PromptProgrammer(errorMessage, DatabaseName());
    }

    public static void WriteToErrorLogFile(string directoryAndLogFilePath, string message)
    {
        WriteToErrorLogFile(directoryAndLogFilePath, message, DatabaseName());
    }

    public static string BuildGeneralLogPath()
    {
        return BuildGeneralLogPath(DatabaseName());
    }

    public static string BuildWarningLogPath()
    {
        return BuildWarningLogPath(DatabaseName());
    }

    public static bool TableExists(string table_to_check)
    {
        using (var conn = NewConnection())
            return TableExists(table_to_check, conn);
    }

    public static bool TableExists(string database_to_check, string table_to_check)
    {
        using (var conn = NewConnection())
            return TableExists(database_to_check, table_to_check, conn);
    }

    public static bool DoesSchoolYearDataExist(short yearAsOfFall)
    {
        using (var conn = NewConnection())
            return DoesSchoolYearDataExist(yearAsOfFall, conn);
    }

    public static bool ColumnExistsInTable(string column_to_check, string table_to_check)
    {
        using (var conn = NewConnection())
            return ColumnExistsInTable(column_to_check, table_to_check, conn);
    }

    public static void WriteToExternalCommunicationDetailLogTable(short MessageType, string building_number, string school_year, string log_details, short send_location, string send_username)
    {
        using (var conn = NewConnection())
            WriteToExternalCommunicationDetailLogTable(MessageType, building_number, school_year, log_details, send_location, send_username, conn);
    }

    public static void WriteToExternalCommunicationDetailLogTable(short MessageType, string building_number, string school_year, string log_details, short send_location, string send_username, string scheduledTime)
    {
        using (var conn = NewConnection())
            WriteToExternalCommunicationDetailLogTable(MessageType, building_number, school_year, log_details, send_location, send_username, scheduledTime, conn);
    }

    /// <summary>
    /// Deletes what a failed earlier creation of the student left in the table, so a new student
    /// with that StuRefNum starts clean.
    /// </summary>
    public static void CheckAndClearTableBeforeCreatingNewStudent(string tableName, string stuRefNum)
    {
        using (var conn = NewConnection())
        {
            if (!TableExists(tableName, conn) || !ColumnExistsInTable("StuRefNum", tableName, conn)) return;
            var cmd = new MySqlCommand("DELETE FROM " + tableName + " WHERE StuRefNum = @s;");
            cmd.Parameters.AddWithValue("@s", stuRefNum);
            SolviVex.DataAccess_thread_safe.SendMySQLCommand(cmd, conn);
        }
    }

    /// <summary>
    /// True when the building's students were already moved up into the next school year: the
    /// next year (after the spring year given) has data with students of the building.
    /// </summary>
    public static bool HasBuildingMoveUpOccurred(short buildingNumber, short yearAsOfSpring)
    {
        using (var conn = NewConnection())
        {
            if (!DoesSchoolYearDataExist(yearAsOfSpring, conn)) return false;
            string students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", GalmeNia.Common_thread_safe.YearXXYYFromYearAsOfFall(yearAsOfSpring));
            var cmd = new MySqlCommand("SELECT 1 FROM " + students + " WHERE BuildingNumber = @b LIMIT 1;");
            cmd.Parameters.AddWithValue("@b", buildingNumber);
            return SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, conn).Rows.Count > 0;
        }
    }

    /// <summary>
    /// Shows the message to the user in an alert when the page has loaded.
    /// </summary>
    public static void DisplayError(string key, string message, Control page)
    {
        string script = "alert('" + HttpUtility.JavaScriptStringEncode(message ?? "") + "');";
        ScriptManager.RegisterStartupScript(page, page.GetType(), key, script, true);
    }

    /// <summary>
    /// Whether stored report html is compressed (preference IsCompressionEnabled of the district).
    /// </summary>
    public static bool IsCompressionEnabled()
    {
        using (var conn = NewConnection())
        {
            bool.TryParse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "IsCompressionEnabled", "false", conn), out bool enabled);
            return enabled;
        }
    }

    /// <summary>
    /// Copies the table to a backup named table_ddMMyy_HHmmss (the pattern
    /// SqlTableDefinitions_Thread_Safe.DropBackupTables removes).
    /// </summary>
    public static string CreateTableBackup(string tableName)
    {
        string backup = tableName + "_" + DateTime.Now.ToString("ddMMyy_HHmmss");
        using (var conn = NewConnection())
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("CREATE TABLE " + backup + " AS SELECT * FROM " + tableName + ";", conn);
        return backup;
    }

    /// <summary>
    /// Records a parent portal sign-in of the family in Log_Parent under the spring year of the
    /// school year given as its fall year.
    /// </summary>
    public static void LogToParentLog(short yearAsOfFall, string famRefNum)
    {
        string ip;
        GetClientIpAddress(out ip);
        var cmd = new MySqlCommand("INSERT INTO Log_Parent (YearAsOfSpring, FamRefNum, IpAddress, EventDate, EventString) VALUES (@y, @f, @ip, NOW(), 'Login');");
        cmd.Parameters.AddWithValue("@y", yearAsOfFall + 1);
        cmd.Parameters.AddWithValue("@f", famRefNum);
        cmd.Parameters.AddWithValue("@ip", ip ?? "");
        using (var conn = NewConnection())
            SolviVex.DataAccess_thread_safe.SendMySQLCommand(cmd, conn);
    }
}
