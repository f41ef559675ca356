/*
 * Shared static helpers for a per-school-year state reporting sync. They read student, calendar,
 * grade, integration and descriptor data from year-suffixed MySQL tables, whose names come from
 * GetAYearTablename and a four-digit yearXXYY such as "2425". Calendar helpers convert between
 * dates and school-day numbers, and descriptor helpers turn local code values into
 * namespace#codeValue strings, recording lookup failures as rows in a detail DataTable owned by
 * the caller. The nested RalvobexScheduledJob decides when a daily sync is due, registers it with
 * Hangfire, dispatches to the WI, MN or NE sync class, saves the finish time to a preference, then
 * reports and emails the summary and detail rows. The preference key the sync writes is the one
 * IsTimeToPerformAction reads back, so the key names and the spring-year key must stay in step.
 */
using ZENRETIX;
using RalraTo;
using GalmeNia;
using TelmeLio;
using SolviVex;
using PrinoTec;
using IxteZa;
using DalmeVia;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using static SolviVex.DataAccess_thread_safe;
using static ZENRETIX.Global;
using Telerik.Web.UI;
using static IxteZa.Reporting;
using Hangfire;
using Newtonsoft.Json;
using static PrinoTec.RalvoBexEvents;

/// <summary>
/// Callers pass a yearXXYY string such as "2425". Methods here read its first two digits as the
/// fall year and its last two as the spring year, so it must have at least four digits or Substring
/// throws.
/// </summary>
public class ralvobex_zenretix
{
    #region Public variables
    const string NE_BackgroundProcessUsername = "Bkg Process";

    /// <summary>
    /// These progress values are static, so every caller in the process shares one set. Their
    /// setters are protected, so only this class and its subclasses can change them.
    /// </summary>
    public static int progress { get; protected set; }
    public static int progress2 { get; protected set; }
    public static string progressmsg { get; protected set; }
    #endregion


    /// <summary>
    /// Plain carrier that pairs an HTTP status code with a message text; it holds no logic.
    /// </summary>
    public class ApiResult
    {
        public int HttpStatus { get; set; }
        public string Message { get; set; }
    }

    public class ralvobex_response_message
    {
        public string Message { get; set; }
    }

    #region public shared static Functions
    /// <summary>
    /// Reads the first two digits as the fall year. "1920" gives 19, so the result is true, while
    /// "1819" gives 18, so the result is false. Convert.ToInt16 throws when those two characters
    /// are not digits.
    /// </summary>
    public static bool UseRalvoBexVersion3(string yearXXYY)
    {
        return Convert.ToInt16(yearXXYY.Substring(0, 2)) >= 19;
    }

    /// <summary>
    /// Scans ERROR_CODE row by row and stops at the first value that IsHttpError flags. An empty
    /// table, or one where no code is flagged, yields true. The table is passed by ref but is
    /// neither replaced nor altered.
    /// </summary>
    public static bool SubmissionHasNoErrors(ref DataTable dt)
    {
        bool retVal = true;

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (IsHttpError(dt.Rows[i]["ERROR_CODE"].ToString()))
            {
                retVal = false;
                break;
            }
        }

        return retVal;
    }

    /// <summary>
    /// Returns the DbBuildingNumber of the first student row that matches stuRefNum in that year's
    /// Students table, or an empty string when nothing matches. stuRefNum is bound as a parameter
    /// rather than spliced into the SQL.
    /// </summary>
    public static string GetDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);


        string retVal = "";
        DataTable dt;

        string sSql = "SELECT s.DbBuildingNumber, s.BuildingNumber " +
        " FROM " + tableStudents + " s " +
        " WHERE s.StuRefNum = @stuRefNum;";

        MySqlCommand qx = myConnection.CreateCommand();
        qx.CommandText = sSql;
        qx.Parameters.AddWithValue("@stuRefNum", stuRefNum);
        dt = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, myConnection);

        if (dt.Rows.Count > 0)
        {
            retVal = dt.Rows[0]["DbBuildingNumber"].ToString();
        }

        return retVal;
    }

    //This version assumes that the date is not always in the marking period(s) chosen
    //here we will look ahead up to 365 days to find the next school day
    public static int GetDayNumForEntryDate(ref DataTable dt_days, string in_entry_date)
    {
        // First tries the exact date. On a miss it moves forward one day at a time, starting the
        // day after entry, for up to 366 tries (looper 0 through 365). Example: an entry date on a
        // Saturday that is missing from dt_days resolves to the following Monday's day number.
        // When nothing is found the result is 0, not -1.
        int day_num = 0;

        bool dayNumFound = false;

        day_num = ralvobex_zenretix.GetDayNumber(ref dt_days, in_entry_date);

        //did not find day number for given in_entry_date
        if (day_num < 0)
        {
            //convert given date to string
            string str_entry_date = "";
            // Only input containing '/' is reformatted. The '/' left in ReformatDateForMySQL's
            // output is swapped for '-' so that MySqlDateTime can read the value as
            // year-month-day.
            if (in_entry_date.Contains("/") == true)
            {
                str_entry_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_entry_date);
                str_entry_date = str_entry_date.Replace('/', '-');
            }

            MySqlDateTime entryDate = new MySqlDateTime(str_entry_date);

            //start at given entry_date and walk forwards
            System.DateTime entryDateTime = entryDate.GetDateTime();
            for (int looper = 0; looper <= 365; looper++)
            {
                entryDateTime = entryDateTime.AddDays(1);

                // Builds a zero-padded yyyy-MM-dd string such as 2024-09-03. GetDayNumber parses
                // it and normalises both sides, so this text only needs to be parseable.
                string tryDate = entryDateTime.Year.ToString() + "-" + entryDateTime.Month.ToString().PadLeft(2, '0') + "-" + entryDateTime.Day.ToString().PadLeft(2, '0');

                day_num = ralvobex_zenretix.GetDayNumber(ref dt_days, tryDate);

                if (day_num > -1)
                {
                    dayNumFound = true;
                    break;
                }
            }
            // Reached only after all 366 tries miss. day_num still holds -1 from the last lookup,
            // and it is turned into 0.
            if (dayNumFound == false)
            {
                if (day_num < 0)
                {
                    day_num = 0;
                }
            }
        }

        return day_num;
    }

    public static int GetDayNumForExitDate(ref DataTable dt_days, string in_exit_date, int in_capture_day_num)
    {
        // The -1 start is only temporary. An empty exit date, a date with no school day within 366
        // days before it, or a day later than the capture day all end as in_capture_day_num.
        // Example: capture day 90 and an exit on day 95 give 90, and an exit on a Sunday after day
        // 40 walks back to day 40.
        int day_num = -1;

        bool dayNumFound = false;

        // An empty exit date skips the search entirely and reaches the capture-day default below.
        if (in_exit_date.Length > 0)
        {
            day_num = ralvobex_zenretix.GetDayNumber(ref dt_days, in_exit_date);

            //did not find day number for given in_exit_date
            if (day_num < 0)
            {
                //convert given date to string
                string str_exit_date = "";



                if (in_exit_date.Contains("/") == true)
                {
                    str_exit_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_exit_date);
                    str_exit_date = str_exit_date.Replace('/', '-');
                }

                if (str_exit_date.Length > 0)
                {
                    MySqlDateTime exitDate = new MySqlDateTime(str_exit_date);

                    //start at given exit_date and walk backwards
                    System.DateTime exitDateTime = exitDate.GetDateTime();
                    // Walks backwards one day per try, starting the day before the exit date. An
                    // exit on a non-school day therefore maps to the last school day before it.
                    for (int looper = 0; looper <= 365; looper++)
                    {
                        exitDateTime = exitDateTime.AddDays(-1);

                        string tryDate = exitDateTime.Year.ToString() + "-" + exitDateTime.Month.ToString().PadLeft(2, '0') + "-" + exitDateTime.Day.ToString().PadLeft(2, '0');
                        day_num = ralvobex_zenretix.GetDayNumber(ref dt_days, tryDate);
                        if (day_num > -1)
                        {
                            dayNumFound = true;
                            break;
                        }
                    }
                }
            }
        }
        // Runs when no school day was found, or the exit date was blank; the capture day number is
        // then used.
        if (dayNumFound == false)
        {
            if (day_num < 0)
            {
                day_num = in_capture_day_num;
            }
        }
        // This cap applies whichever branch produced day_num, so an exit day number is never later
        // than the capture day.
        if (day_num > in_capture_day_num)
        {
            day_num = in_capture_day_num;
        }
        return day_num;
    }


    public static int GetDayNumber(ref DataTable dt_days, string in_date_string)
    {
        // Both the input and each DayDate are rewritten as unpadded M/D/YYYY text before
        // comparing. For example, "2024-09-03" and a DayDate of 9/3/2024 00:00 both become
        // "9/3/2024" and match. The first matching row wins. The input is converted outside the
        // try, so an unparseable date throws. A bad DayDate or DayNumber inside the loop is
        // swallowed, and the method returns -1.
        int day_num = -1;
        DateTime query_date = Convert.ToDateTime(in_date_string);
        in_date_string = query_date.Month.ToString() + "/" + query_date.Day.ToString() + "/" + query_date.Year.ToString();


        // These are seed values only; both are overwritten for each row before use.
        string str = "1/1/01";
        DateTime dt = Convert.ToDateTime(str);

        try
        {
            foreach (DataRow drow in dt_days.Rows)
            {
                dt = Convert.ToDateTime(drow["DayDate"]);
                str = dt.Month.ToString() + "/" + dt.Day.ToString() + "/" + dt.Year.ToString();

                if (in_date_string == str)
                {
                    day_num = Convert.ToInt32(drow["DayNumber"]);
                    break;
                }
            }
        }
        catch { }

        return day_num;
    }

    public static int GetDayNumber(ref DataTable dt_days, DateTime searchDate)
    {
        // Compares only the date part of each valid DayDate_date value and returns the DayNumber
        // of a matching row. It returns -1 when no row matches or when anything in the query
        // throws, including a missing column or a DBNull cast to MySqlDateTime.
        int daynumber = -1;


        try
        {
            Parallel.ForEach(dt_days.AsEnumerable().Cast<DataRow>().Where(sampleRow => sampleRow.Field<MySqlDateTime>("DayDate_date").IsValidDateTime
                                                                 && (sampleRow.Field<MySqlDateTime>("DayDate_date").Value.Date == searchDate.Date))
            , (sampleRow) =>
            {
                daynumber = Convert.ToInt32(sampleRow["DayNumber"]);
            });
        }
        catch
        { }
        return daynumber;
    }

    public static bool IsValidSpecialEducationProgramAssociationBeginDate(string date, DataTable dt_days, string yearXXYY, MySqlConnection myConnection)
    {
        // The window comes from yearXXYY: "2425" gives 07/01/2024 through 06/30/2025. Both ends
        // are inclusive, because only dates strictly before or after the window set false. Unlike
        // the end-date check, a blank date is invalid here, and so is a string DateTime.Parse
        // cannot read.
        string sdate = date;

        bool retVal = false;
        if (sdate.Trim() == "")
        {
            retVal = false;
            return retVal;
        }

        retVal = true;

        //get the first day of the school year
        //get the last day of the school year
        DateTime firstSchoolDay = new DateTime();
        DateTime lastSchoolDay = new DateTime();
        firstSchoolDay = Convert.ToDateTime("07/01/20" + yearXXYY.Substring(0, 2));
        lastSchoolDay = Convert.ToDateTime("06/30/20" + yearXXYY.Substring(2, 2));

        //try to interpret entry date as a date
        try
        {

            DateTime entryDate = DateTime.Parse(sdate);

            if (DateTime.Compare(firstSchoolDay, entryDate) > 0)
            {
                retVal = false;
            }
            if (DateTime.Compare(lastSchoolDay, entryDate) < 0)
            {
                retVal = false;
            }
        }
        catch
        {
            retVal = false;
        }

        return retVal;
    }

    public static bool IsValidSpecialEducationProgramAssociationEndDate(string date, DataTable dt_days, string yearXXYY, MySqlConnection myConnection)
    {
        // Uses the same July-to-June window as the begin-date check, but a blank end date returns
        // true at once. With "2425", 2025-06-30 is accepted and 2025-07-01 is rejected.
        string sdate = date;

        bool retVal = false;
        if (sdate.Trim() == "")
        {
            retVal = true;
            return retVal;
        }

        retVal = true;

        //get the first day of the school year
        //get the last day of the school year
        DateTime firstSchoolDay = new DateTime();
        DateTime lastSchoolDay = new DateTime();
        firstSchoolDay = Convert.ToDateTime("07/01/20" + yearXXYY.Substring(0, 2));
        lastSchoolDay = Convert.ToDateTime("06/30/20" + yearXXYY.Substring(2, 2));

        //try to interpret entry date as a date
        try
        {

            DateTime entryDate = DateTime.Parse(sdate);

            if (DateTime.Compare(firstSchoolDay, entryDate) > 0)
            {
                retVal = false;
            }
            if (DateTime.Compare(lastSchoolDay, entryDate) < 0)
            {
                retVal = false;
            }
        }
        catch
        {
            retVal = false;
        }

        return retVal;
    }
    #endregion

    /// <summary>
    /// Fills the three out values from the first enabled Integrations row with VendorID 5. When
    /// there is no such row all three stay empty strings, so callers can test for empty text to
    /// detect a missing configuration.
    /// </summary>
    public static void GetCredentialsForTokenRetriever(MySqlConnection myConnection, string yearXXYY, out string oauthUrl, out string clientKey, out string clientSecret)
    {
        string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

        DataTable dtIntegrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ClientKey, ClientSecret FROM " + integrationsTableName + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);

        oauthUrl = "";
        clientKey = "";
        clientSecret = "";

        if (dtIntegrations.Rows.Count > 0)
        {
            oauthUrl = dtIntegrations.Rows[0]["OauthUrl"].ToString();
            clientKey = dtIntegrations.Rows[0]["ClientKey"].ToString();
            clientSecret = dtIntegrations.Rows[0]["ClientSecret"].ToString();
        }
    }

    //test if string can be interpreted as an integer; non-integers return 0
    public static int IsInteger(string test)
    {
        // Returns the parsed value rather than a flag. "42" gives 42, and "4.2" or "abc" gives 0,
        // so a real "0" cannot be told apart from a failed parse.
        int a = 0;

        if (int.TryParse(test, out a))
        {
            return a;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Returns a table with no rows and three string columns, Ref_Id, EntryDate and School_Id;
    /// callers add the rows.
    /// </summary>
    public static DataTable CreateRalvoBexRefIdsDataTable()
    {
        DataTable new_dt = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "Ref_Id";
        new_dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "EntryDate";
        new_dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = Type.GetType("System.String");
        dc.ColumnName = "School_Id";
        new_dt.Columns.Add(dc);

        return new_dt;
    }

    #region Added to support funcs needed for career programGPA
    //This function is useful because the string may contain things other then a number
    //Because of this the function evaluates whether atof was successful
    public static bool IsNumeric(string grade_name)
    {
        // Examples: "3.5" is numeric and "A" is not. "0" and "0.0" are also reported as not
        // numeric, because they parse to zero.
        bool retVal = true; //assume that the given string is a number
        //if in_str can not be converted than a is set to 0
        //in that case num is returned as 0 which we use as an
        //indicator that in_str is not a number
        if (ralvobex_zenretix.My_atof(grade_name) == 0)
        {
            retVal = false;
        }

        return retVal;
    }

    //A better method for converting a string to a double
    public static double My_atof(string in_str)
    {
        // double.TryParse follows the current culture's number format. A failed parse and a null
        // input both give 0.
        double num;
        if (double.TryParse(in_str, out num) == false)
        {
            num = 0;
        }
        return num;
    }
    //This function will identify Grade conditions that constitute and "I" incomplete grade
    //Notes that grade=0 means that no (none) grade has been entered so it does constitue an "I"
    public static bool IsIncomplete(int gradeNum)
    {
        // Only the four values 0, 1, 101 and 201 count as incomplete; every other number,
        // negatives included, returns false.
        if (gradeNum == 0 || gradeNum == 1 || gradeNum == 101 || gradeNum == 201)
        {
            return true;
        }
        return false;
    }

    public static bool IsFail(string the_grade)
    {
        // Exact, case-sensitive comparison: "f" or " F" are not treated as failures.
        bool isFail = false;
        if (the_grade == "F") isFail = true;

        return isFail;
    }

    public static bool IsPass(string the_grade)
    {
        // Uses the same exact, case-sensitive match as IsFail, here for "P".
        bool isPass = false;
        if (the_grade == "P") isPass = true;

        return isPass;
    }
    //This function basically will return a 0 if the string tested is not an integer
    public static int My_atol(string in_str)
    {
        // Same contract as IsInteger under another name: a failed parse and a parsed 0 both return
        // 0.
        int num;
        if (int.TryParse(in_str, out num) == false)
        {
            num = 0;
        }
        return num;
    }

    //returns the grade number for the given grade_terms
    //returns 0 given an invalid grade_terms
    public static int GetGradeNumber(int gradeTerms, DataRow r)
    {
        // Maps a term code to its grade column: 100 reads Sem1Grade, 104 reads Qtr3Grade and 116
        // reads YearGrade. Code 115, and any code outside 100 to 117, returns 0. Convert.ToInt32
        // throws on a DBNull cell, so the chosen column must hold a value.
        int retVal = 0;
        switch (gradeTerms)
        {
            case 100: retVal = Convert.ToInt32(r["Sem1Grade"]); //semester1
                break;
            case 101: retVal = Convert.ToInt32(r["Sem2Grade"]); //semester2
                break;
            case 102: retVal = Convert.ToInt32(r["Qtr1Grade"]); //quarter1
                break;
            case 103: retVal = Convert.ToInt32(r["Qtr2Grade"]); //quarter2
                break;
            case 104: retVal = Convert.ToInt32(r["Qtr3Grade"]); //quarter3
                break;
            case 105: retVal = Convert.ToInt32(r["Qtr4Grade"]); //quarter4
                break;
            case 106: retVal = Convert.ToInt32(r["Tri1Grade"]); //trimester 1
                break;
            case 107: retVal = Convert.ToInt32(r["Tri2Grade"]); //trimester 2
                break;
            case 108: retVal = Convert.ToInt32(r["Tri3Grade"]); //trimester 3
                break;
            case 109: retVal = Convert.ToInt32(r["Hex1Grade"]); //hexmester 1
                break;
            case 110: retVal = Convert.ToInt32(r["Hex2Grade"]); //hexmester 2
                break;
            case 111: retVal = Convert.ToInt32(r["Hex3Grade"]); //hexmester 3
                break;
            case 112: retVal = Convert.ToInt32(r["Hex4Grade"]); //hexmester 4
                break;
            case 113: retVal = Convert.ToInt32(r["Hex5Grade"]); //hexmester 5
                break;
            case 114: retVal = Convert.ToInt32(r["Hex6Grade"]); //hexmester 6
                break;
            case 116: retVal = Convert.ToInt32(r["YearGrade"]); //year
                break;
            case 117: retVal = Convert.ToInt32(r["SummerGrade"]); //summer
                break;
            default: retVal = 0;
                break;
        }
        return retVal;
    }
    #endregion Added to support funcs needed for career programGPA

    public static string GetFakeCloneNames(DataTable dt_instances)
    {
        // Joins every FullName after upper-casing it, turning apostrophes into spaces and passing
        // it through StringCleaner. Names are separated by "; " with no trailing separator.
        // Example: rows "A'B, C" and "D, E" become "A B, C; D, E" before whatever StringCleaner
        // changes. An empty table yields an empty string.
        string retVal = "";
        for (int i = 0; i < dt_instances.Rows.Count; i++)
        {
            string fullName = dt_instances.Rows[i]["FullName"].ToString().ToUpper().Replace("'", " ");
            retVal = retVal + GalmeNia.Common_thread_safe.StringCleaner(fullName);
            retVal = retVal + (i == dt_instances.Rows.Count - 1 ? "" : "; ");
        }

        return retVal;
    }

    public static bool GetClonedStudentStatus(DataTable dt_instances)
    {
        // True only when there are at least two rows and every row after the first has the same
        // upper-cased FullName and LegalName, and the same birth date, as row 0. One mismatch
        // returns false at once. A blank or unparseable BirthDate becomes DateTime's default
        // value, so two rows that both lack a readable birth date count as equal on that field.
        bool retVal = false;

        if (dt_instances.Rows.Count > 1)
        {
            string instFullname = dt_instances.Rows[0]["FullName"].ToString().ToUpper();
            string instLegalFullname = dt_instances.Rows[0]["LegalName"].ToString().ToUpper();

            DateTime instBirthDateOfficial = new DateTime();
            if (dt_instances.Rows[0]["BirthDate"].ToString().Trim() != "")
            {
                try { instBirthDateOfficial = Convert.ToDateTime(dt_instances.Rows[0]["BirthDate"]); }
                catch { }
            }

            for (int i = 1; i < dt_instances.Rows.Count; i++)
            {
                DateTime thisBirthDateOfficial = new DateTime();
                if (dt_instances.Rows[i]["BirthDate"].ToString().Trim() != "")
                {
                    try { thisBirthDateOfficial = Convert.ToDateTime(dt_instances.Rows[i]["BirthDate"]); }
                    catch { }
                }

                if (instFullname == dt_instances.Rows[i]["FullName"].ToString().ToUpper()
                    && instLegalFullname == dt_instances.Rows[i]["LegalName"].ToString().ToUpper()
                    && DateTime.Compare(instBirthDateOfficial, thisBirthDateOfficial) == 0)
                {
                    retVal = true;
                }
                else
                {
                    //it's cool if it flips from being a TRUE to a FALSE so we 'break'
                    retVal = false;
                    break;
                }
            }
        }

        return retVal;
    }

    public static bool hasMinimalDemographicsNeededForReporting(DataTable dt_instances)
    {
        // Every row needs non-empty BirthDate, LastName and FirstName text. The first row missing
        // any of them returns false, and an empty table returns true. A DBNull cell converts to an
        // empty string and so fails the check.
        bool hasMinimal = true;


        foreach (DataRow dr in dt_instances.Rows)
        {
            if (!(((dr["BirthDate"].ToString().Length > 0) &&
                  (dr["LastName"].ToString().Length > 0) &&
                  (dr["FirstName"].ToString().Length > 0))))
            { hasMinimal = false; break; }
        }
        return hasMinimal;
    }

    public static DataTable GetStudentInstancesFromStateID(MySqlConnection myConnection, string cur_stuStateID, string yearXXYY, string statePostalAbreviation)
    {
        // Lists every student row whose state ID column matches cur_stuStateID. getStateIDColumn
        // returns that column's name for the state and fills sql_for_state_abbrev with text placed
        // right after the Students alias, which lets it add a join. The result carries the
        // FullName, LegalName and BirthDate columns that GetClonedStudentStatus and
        // GetFakeCloneNames read.
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        DataTable retVal = new DataTable();

        string sql_for_state_abbrev = String.Empty;
        string state_id_column_name = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref sql_for_state_abbrev);

        String sql_for_blank_statestudentID = "";
        // A blank state ID appends AND 1 = 2. The query then returns no rows, instead of matching
        // every student whose ID column is empty.
        if (string.IsNullOrEmpty(cur_stuStateID.Trim()))
            sql_for_blank_statestudentID = " AND 1 = 2 ";

        // BirthDate comes back as mm/dd/yyyy text for later Convert.ToDateTime calls. In MySQL,
        // CONCAT returns NULL if any argument is NULL; IFNULL guards the middle and legal parts,
        // but a NULL LastName or FirstName still makes FullName NULL.
        string sSql = "Select s.StuRefNum " +
            ", s.StudentID " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.DbBuildingNumber AS Building " +
            ", s.DbBuildingNumber " +
            ", s.BuildingNumber " +
            ", (CASE WHEN s.IsIncludeInStateReporting=0 THEN 'N' ELSE 'Y' END) AS InSR " +
            ", s.Grade " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ", CONCAT(IFNULL(s.LegalLastName, ''), ', ', IFNULL(s.LegalFirstName, ''), ' ', IFNULL(s.LegalMiddleName, '')) AS LegalName " +
            ", sb.BuildingName AS SchoolName " +
            " FROM " + tableStudents + " s " + sql_for_state_abbrev +
            " LEFT JOIN " + tableBuildings + " sb ON sb.BuildingNumber = s.BuildingNumber " +
            " WHERE " + state_id_column_name + " = @stateStudentId" + sql_for_blank_statestudentID + ";";

        MySqlCommand qx = myConnection.CreateCommand();
        qx.CommandText = sSql;
        qx.Parameters.AddWithValue("@stateStudentId", cur_stuStateID);
        return SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, myConnection);
    }



    public static string GetGradeName(DataTable dt_gradeNames, int gradeNumber, out bool GradeGetsCredit)
    {
        // Takes the first row whose GradeNumber equals gradeNumber, using DataTable.Select. With
        // no match it returns an empty name and GradeGetsCredit false. A DBNull IsCredit makes
        // Convert.ToBoolean throw.
        string strRetVal = "";
        GradeGetsCredit = false;
        //Look up Grade_Name in our single column table
        DataRow[] rows;
        rows = dt_gradeNames.Select("GradeNumber = " + gradeNumber.ToString());
        if (rows.Length > 0)
        {
            strRetVal = rows[0]["GradeName"].ToString();
            GradeGetsCredit = Convert.ToBoolean(rows[0]["IsCredit"]);
        }

        return strRetVal;
    }

    public static string GetGradeName_MN_RalvoBex(DataTable dt_gradeNames, int gradeNumber, out bool GradeGetsCredit)
    {
        // Same lookup, defaults and outputs as GetGradeName.
        string strRetVal = "";
        GradeGetsCredit = false;
        //Look up Grade_Name in our single column table
        DataRow[] rows;
        rows = dt_gradeNames.Select("GradeNumber = " + gradeNumber.ToString());
        if (rows.Length > 0)
        {
            strRetVal = rows[0]["GradeName"].ToString();
            GradeGetsCredit = Convert.ToBoolean(rows[0]["IsCredit"]);
        }

        return strRetVal;
    }

    public static string GetStudentNameFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        // Returns "LastName, FirstName" for the first matching student, or an empty string when
        // stuRefNum matches nothing.
        string retVal = "";
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        DataTable dt;

        string sSql = "SELECT s.StuRefNum " +
        ", s.LastName " +
        ", s.FirstName " +
        " FROM " + tableStudents + " s " +
        " WHERE s.StuRefNum=@stuRefNum;";

        MySqlCommand qx = myConnection.CreateCommand();
        qx.CommandText = sSql;
        qx.Parameters.AddWithValue("@stuRefNum", stuRefNum);
        dt = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, myConnection);
        if (dt.Rows.Count > 0)
        {
            retVal = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString();
        }
        return retVal;
    }

    public static string GetStudentBuildingNumFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        // Returns the BuildingNumber column for the first matching student, not DbBuildingNumber
        // as GetDbBuildingNumberFromStuRefNum does. It returns an empty string when there is no
        // match.
        string retVal = "";
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        DataTable dt;

        string sSql = "SELECT s.StuRefNum " +
        ", s.BuildingNumber " +
        ", s.LastName " +
        ", s.FirstName " +
        " FROM " + tableStudents + " s " +
        " WHERE s.StuRefNum=@stuRefNum;";

        MySqlCommand qx = myConnection.CreateCommand();
        qx.CommandText = sSql;
        qx.Parameters.AddWithValue("@stuRefNum", stuRefNum);
        dt = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, myConnection);
        if (dt.Rows.Count > 0)
        {
            retVal = dt.Rows[0]["BuildingNumber"].ToString();
        }
        return retVal;
    }


    //This function returns the actual date given the daynumber
    public static string GetDateFromDayNumber(string day_num, ref DataTable dt_days)
    {
        // Compares DayNumber as text, so "7" matches 7 but "07" does not. The loop does not stop
        // at a match, so when several rows share a day number the last row's DayDate is returned.
        // No match returns an empty string.
        string day_date = "";

        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num)
            {
                if (dt_days.Rows[i]["DayNumber"].ToString() != null)
                {
                    day_date = dt_days.Rows[i]["DayDate"].ToString();
                }
            }
        }

        return day_date;
    }


    //This function will return the number of instructional days for the given term
    public static double GetInstructionalDaysForTerm(string yearXXYY, int DbBuildingNumber, int start_day_num, int end_day_num,
                                                      MySqlConnection myConnection)
    {
        string tableAttendanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // Loads the grades defined for the building and calls CountOfDaysForGradeAndBuilding once
        // per grade, with the start and end day numbers as strings. retVal holds the count from
        // the final grade row, and stays 0 when the building has no grade rows.
        double retVal = 0;

        DataTable dt = Attendance_thread_safe.LoadGradesBuilding(DbBuildingNumber.ToString(), yearXXYY, myConnection);

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            retVal = Attendance_thread_safe.CountOfDaysForGradeAndBuilding(Convert.ToInt16(dt.Rows[i]["Grade"]), 0, DbBuildingNumber, yearXXYY,
                         start_day_num.ToString(), end_day_num.ToString(), myConnection);
        }

        return retVal;
    }



    //This function will return the number of days in session for the given term
    //Half day absences count as whole days
    public static double GetDaysInSessionForTerm(string yearXXYY, int DbBuildingNumber, int start_day_num, int end_day_num,
                                                  MySqlConnection myConnection)
    {
        string tableAttendanceView = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        double retVal = 0;

        DataTable dt = Attendance_thread_safe.LoadGradesBuilding(DbBuildingNumber.ToString(), yearXXYY, myConnection);
        // The building's special attendance is read into memory once here, and the same array is
        // passed to each per-grade count in the loop.
        DataTable[] inMemAttendance = Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(DbBuildingNumber, yearXXYY, myConnection);

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            retVal = Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(dt.Rows[i]["Grade"]), 0, DbBuildingNumber, yearXXYY,
                         start_day_num.ToString(), end_day_num.ToString(), inMemAttendance, myConnection);
        }

        return retVal;
    }

    public static int GetDayNumber(MySqlConnection myConnection, string yearXXYY, string str_date)
    {
        // Queries that year's DayNames table for the date and returns its DayNumber. A blank date,
        // or a date with no row, returns 0, whereas the DataTable overloads return -1 on a miss.
        // Convert.ToInt16 overflows on a day number above 32767.
        int day = 0;
        if (str_date.Trim() == "")
        {
            return day;
        }
        string tableDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        // reformat the date correctly for MySql                
        str_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_date);
        // Any '/' left after ReformatDateForMySQL is replaced with '-', so the bound value is
        // compared in year-month-day form.
        str_date = str_date.Replace('/', '-');

        DataTable dt;

        string sSql = "SELECT * FROM " + tableDayNames + " d " +
            "WHERE Daydate=@dayDate " +
            "ORDER BY Daydate DESC " +
        "LIMIT 1;";

        MySqlCommand qx = myConnection.CreateCommand();
        qx.CommandText = sSql;
        qx.Parameters.AddWithValue("@dayDate", str_date);
        dt = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, myConnection);

        if (dt.Rows.Count > 0)
        {
            return Convert.ToInt16(dt.Rows[0]["DayNumber"]);
        }

        return day;
    }


    //This function returns if it is time to perform action.
    protected static bool IsTimeToPerformAction_New_perhaps_better(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, string actionName)
    {
        // Returns true only when today's scheduled time has passed and the last recorded run is
        // earlier than that time. Example with a 02:30 schedule: at 10:00, with the last run at
        // 02:35 yesterday, it returns true; at 01:00 it returns false whatever the last run was. A
        // missing preference defaults to this moment minus one day.
        DateTime now = DateTime.Now;


        // The preference key is "RalvoBex" + actionName + "LastPerformedTime", stored under the
        // spring year built from the last two digits of yearXXYY ("2425" gives 2025).
        // DateTime.Parse throws if the stored text is not a date.
        DateTime last_ralvobex_sync = DateTime.Parse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(Convert.ToInt16("20" + yearXXYY.Substring(2, 2)), -1, "RalvoBex" + actionName + "LastPerformedTime", now.AddDays(-1).ToString(), myConnection));
        DateTime scheduled_sync = new DateTime(now.Year, now.Month, now.Day, write_hour, write_minute, 0);


        bool retVal = false;

        if (DateTime.Compare(scheduled_sync, now) < 0)
        {
            if (DateTime.Compare(last_ralvobex_sync, scheduled_sync) < 0)
            {
                retVal = true;
            }
        }

        return retVal;
    }

    protected static bool IsTimeToPerformAction(string yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, string actionName)
    {
        // Picks the 24-hour window that contains now and starts at a scheduled time, and returns
        // true when the last run is older than that window's start. Example with a 02:30 schedule:
        // at 01:00 the window runs from 02:30 yesterday to 02:30 today, so a run at 03:00
        // yesterday means not due. At 10:00 the window starts at 02:30 today, so that same run is
        // older than the start and the action is due.
        DateTime now = DateTime.Now;

        // The default of one day before now is always older than either window's start, so the
        // first check for a new action or year always returns true.
        DateTime last_ralvobex_sync = DateTime.Parse(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(Convert.ToInt16("20" + yearXXYY.Substring(2, 2)), -1, "RalvoBex" + actionName + "LastPerformedTime", now.AddDays(-1).ToString(), myConnection));

        DateTime dt1, dt2;//we are searching the range marked by these dates

        DateTime scheduled_sync = new DateTime(now.Year, now.Month, now.Day, write_hour, write_minute, 0);
        //The today is before the scheduled hour
        if (DateTime.Compare(now, scheduled_sync) < 0)
        {
            dt1 = scheduled_sync.AddDays(-1);
            dt2 = scheduled_sync;
        }
        else //today is after the scheduled sync.
        {
            dt1 = scheduled_sync;
            dt2 = scheduled_sync.AddDays(1);
        }

        bool retVal = false;

        if (DateTime.Compare(last_ralvobex_sync, dt1) < 0)
        {
            retVal = true;
        }
        else { if (DateTime.Compare(dt2, now) < 0) { retVal = true; } }

        return retVal;
    }

    //This schedules a regular sync for all students
    internal class RalvobexScheduledJob
    {
        #region main functions for all paths
        /// <summary>
        /// Runs at most once per window decided by IsTimeToPerformAction with the action
        /// "DailySync". The stop time it saves under RalvoBexDailySyncLastPerformedTime is the key
        /// that check reads, which is what blocks a second run in the same window. The begin-event
        /// id is closed with LogRalvoBexEndScheduledUpdate only when it is nonzero.
        /// </summary>
        internal void ScheduledSyncJob(string current_school_yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, bool is_scheduled_update_job_enabled)
        {
            Int16 iSemester = 0;

            int logEvent = 0;
            if (IsTimeToPerformAction(current_school_yearXXYY, write_hour, write_minute, myConnection, "DailySync"))
            {
                logEvent = PrinoTec.RalvoBexEvents.LogRalvoBexBeginScheduledUpdate(myConnection, current_school_yearXXYY);

                // get reporting option form the admin section
                string reporting_option = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);

                // Detail and summary tables share the error-log schema from
                // createRalvoBexErrorLogDT. The state sync adds rows to both through ref
                // parameters, and reporting and email read them afterwards.
                DataTable dt_detail = createRalvoBexErrorLogDT();
                DataTable dt_summary = createRalvoBexErrorLogDT();

                // The spring year comes from the last two digits ("2425" gives 2025), the same
                // year IsTimeToPerformAction uses for the preference.
                short YearAsOfSpring = Convert.ToInt16("20" + current_school_yearXXYY.Substring(2, 2));

                if (is_scheduled_update_job_enabled == true)
                {
                    // GetNuggetSpecs also returns the semester through iSemester. Only the first
                    // entry's lic_State picks the sync path. A state other than WI, MN or NE runs
                    // no sync, but still records the time and sends the report.
                    Lic_Specs_thread_safe.surroundingDistrictData[] distSpec = Lic_Specs_thread_safe.GetNuggetSpecs(current_school_yearXXYY, out iSemester, myConnection); //shared


                    ralvobex_activity_log_model activity_log = new ralvobex_activity_log_model(myConnection, current_school_yearXXYY);
                    activity_log.ProjectActiveFlagsOntoActivies(null);


                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildGeneralLogPath(myConnection.Database), "Starting Scheduled Ralvobex Daily Sync", myConnection.Database);

                    DateTime startTime = DateTime.Now;
                    Stopwatch stopwatch = Stopwatch.StartNew();
                    switch (distSpec[0].lic_State)
                    {
                        case "WI":
                            ralvobex_wi.SyncAllStudents(myConnection, current_school_yearXXYY, ref dt_detail, ref dt_summary);
                            break;
                        case "MN":
                            // MN syncs only when the spring year is 2024 or later: "2324" gives
                            // 2024, so it runs, while "2223" sends nothing.
                            if (YearAsOfSpring >= 2024)
                            {
                                ralvobex_mn.SyncAll(myConnection, current_school_yearXXYY, ref dt_detail, ref dt_summary);
                            }
                            break;
                        case "NE":
                            ralvobex_ne.SyncAllStudents(myConnection, current_school_yearXXYY, ref dt_detail, ref dt_summary);
                            break;
                    }
                    stopwatch.Stop();

                    DateTime stopTime = DateTime.Now;

                    // The time is saved before reporting, so the window counts as done even if
                    // reporting or email throws afterwards.
                    GalmeNia.Common_thread_safe.SaveKeyValueToPreference(YearAsOfSpring, -1, "RalvoBexDailySyncLastPerformedTime", stopTime.ToString(), myConnection);

                    // Timing lines are added after the sync, so they follow any summary lines the
                    // sync itself added.
                    addLineToSummary("Started at: " + startTime.ToString(), ref dt_summary, false);
                    addLineToSummary("Stopped at: " + stopTime.ToString(), ref dt_summary, false);
                    addLineToSummary("Ran for: " + stopwatch.Elapsed.ToString(), ref dt_summary, false);
                    ProcessDetailTableForReporting(reporting_option, "ralvobex Daily Scheduled Sync for " + current_school_yearXXYY, ref dt_detail, ref dt_summary, current_school_yearXXYY, myConnection);
                    Email_ralvobex_ErrorsToClient(myConnection, current_school_yearXXYY, ref dt_detail, ref dt_summary, "Scheduled Update");
                }
                else
                {
                    // With the job disabled, the run time is saved and a notice emailed only when
                    // the reporting option is not "Summary". With "Summary", nothing is saved, so
                    // IsTimeToPerformAction keeps reporting the action as due on later calls.
                    if (reporting_option.Equals("Summary") == false)
                    {
                        logEvent = PrinoTec.RalvoBexEvents.LogRalvoBexBeginScheduledUpdate(myConnection, current_school_yearXXYY);

                        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(YearAsOfSpring, -1, "RalvoBexDailySyncLastPerformedTime", DateTime.Now.ToString(), myConnection);

                        addLineToSummary("The ralvobex daily sync job is disabled for " + current_school_yearXXYY.Substring(0, 2) + "-" + current_school_yearXXYY.Substring(2, 2) + ", however the zenretix Ralvobex Administrator options still allow for manual data sending.", ref dt_summary, false);

                        ProcessDetailTableForReporting(reporting_option, "ralvobex Daily Scheduled Sync for " + current_school_yearXXYY, ref dt_detail, ref dt_summary, current_school_yearXXYY, myConnection);
                        Email_ralvobex_ErrorsToClient(myConnection, current_school_yearXXYY, ref dt_detail, ref dt_summary, "Scheduled Update");
                    }
                }

                if (logEvent != 0)
                {
                    PrinoTec.RalvoBexEvents.LogRalvoBexEndScheduledUpdate(myConnection, logEvent, ref dt_detail);
                }
            }
        }


        /// <summary>
        /// Keeps one recurring Hangfire job per client, year and vendor in step with the two flags.
        /// Client 17, year 2425 and vendor name V give the id 17_2425_V. With both flags on, a
        /// daily job is added or updated at write_hour:write_minute local time on the default
        /// queue; otherwise any job with that id is removed. While Hangfire is not running, nothing
        /// changes.
        /// </summary>
        internal void ManageHangfireSyncJob(string run_yearXXYY, int write_hour, int write_minute, MySqlConnection myConnection, bool is_enabled, bool is_scheduled_update_enabled, Lic_Specs_thread_safe.SchoolSpecsData clientDistrictSpecs, ExportUtilities_thread_safe.Vendors integrationEnum
           )
        {
            string state = clientDistrictSpecs.lic_State;
            string vendorString = Enum.GetName(typeof(ExportUtilities_thread_safe.Vendors), integrationEnum);

            string job_id = clientDistrictSpecs.lic_ClientNum.ToString() + "_" + run_yearXXYY + "_" + vendorString;

            if (HangfireBootstrapper.Instance.running() == false) { }
            else
            {
                if (is_scheduled_update_enabled && is_enabled)
                {

                    // Hangfire stores the call and its arguments, so the connection string is
                    // passed rather than the MySqlConnection object. Hangfire replaces the
                    // CancellationToken.None and the null PerformContext with real values when the
                    // job runs.
                    RecurringJob.AddOrUpdate(job_id,
                                           () => HangfireSyncJob(run_yearXXYY, myConnection.ConnectionString, state,
                                           is_enabled, is_scheduled_update_enabled,
                                           CancellationToken.None, null, job_id),
                                                Cron.Daily(write_hour, write_minute),
                                                TimeZoneInfo.Local, "default"
                                                );
                }
                else
                {//hangfire job needs to be removed here.
                    RecurringJob.RemoveIfExists(job_id);
                }
            }
        }

        /// <summary>
        /// Runs in a Hangfire worker. It builds its own MySqlConnection from the string and takes a
        /// work-log key for the run from retrieveIntegrationDataKey, using the Hangfire job id. It
        /// then syncs by state, saves the detail rows under that key, and reports. context must
        /// come from Hangfire, since its first line reads context.BackgroundJob.
        /// </summary>
        public static void HangfireSyncJob(string run_for_school_yearXXYY, string myConnectionString, string state,
            bool is_enabled, bool is_scheduled_update_enabled, CancellationToken cancellationToken, Hangfire.Server.PerformContext context, string hf_job_name)
        {
            string titanHangfireID = context.BackgroundJob.Id;
            //convert a connection string to a functional connection to database.
            MySqlConnection myConnection = new MySqlConnection(myConnectionString);

            // get reporting option form the admin section
            string reporting_option = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);

            DataTable dt_detail = createRalvoBexErrorLogDT();
            DataTable dt_summary = createRalvoBexErrorLogDT();

            // Spring year from the last two digits ("2425" gives 2025). It keys the saved run time
            // and the WI and MN year checks below.
            short YearAsOfSpring = Convert.ToInt16("20" + run_for_school_yearXXYY.Substring(2, 2));



            if (is_scheduled_update_enabled == true)
            {

                try
                {

                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildGeneralLogPath(myConnection.Database), "Starting Scheduled Ralvobex Daily Sync", myConnection.Database);

                    DateTime startTime = DateTime.Now;


                    // When the insert hits an existing row's unique key, the same row and its pkey
                    // are reused and startCount rises by one. This key is what SaveDetailsToDB and
                    // the WI sync receive.
                    int key = retrieveIntegrationDataKey("ralvobexScheduledSyncAllStudents", hf_job_name, titanHangfireID, myConnection);


                    Stopwatch stopwatch = Stopwatch.StartNew();
                    switch (state)
                    {
                        case "WI":
                            ralvobex_wi.SyncAllStudents(myConnection, run_for_school_yearXXYY, ref dt_detail, ref dt_summary, cancellationToken, key);
                            // WI attendance is sent only from spring year 2025, after students,
                            // using the same cancellation token and work-log key.
                            if (YearAsOfSpring >= 2025)
                            {
                                ralvobex_wi.SyncAttendance(myConnection, run_for_school_yearXXYY, ref dt_detail, ref dt_summary, cancellationToken, key);
                            }
                            break;
                        case "NE":
                            ralvobex_ne.SyncAllStudents(myConnection, run_for_school_yearXXYY, ref dt_detail, ref dt_summary, cancellationToken, key);
                            break;
                        case "MN":
                            // The MN path receives neither the cancellation token nor the work-log
                            // key.
                            if (YearAsOfSpring >= 2024)
                            {
                                ralvobex_mn.SyncAll(myConnection, run_for_school_yearXXYY, ref dt_detail, ref dt_summary);
                            }
                            break;
                    }

                    stopwatch.Stop();

                    DateTime stopTime = DateTime.Now;

                    GalmeNia.Common_thread_safe.SaveKeyValueToPreference(YearAsOfSpring, -1, "RalvoBexDailySyncLastPerformedTime", stopTime.ToString(), myConnection);

                    addLineToSummary("Started at: " + startTime.ToString(), ref dt_summary, false);
                    addLineToSummary("Stopped at: " + stopTime.ToString(), ref dt_summary, false);
                    addLineToSummary("Ran for: " + stopwatch.Elapsed.ToString(), ref dt_summary, false);
                    // Details are stored under the work-log key before the reporting step, which
                    // receives dt_detail by ref.
                    IxteZa.Reporting.SaveDetailsToDB(myConnection, run_for_school_yearXXYY, ref dt_detail, key);
                    ProcessDetailTableForReporting(reporting_option, "ralvobex Daily Scheduled Sync for " + run_for_school_yearXXYY, ref dt_detail, ref dt_summary, run_for_school_yearXXYY, myConnection);
                    Email_ralvobex_ErrorsToClient(myConnection, run_for_school_yearXXYY, ref dt_detail, ref dt_summary, "Scheduled Update");
                }
                catch (Exception)
                {
                    // The exception is rethrown unchanged, so Hangfire records the run as failed.
                    // The saved time, the report and the page-event log are all skipped for that
                    // run.
                    throw;
                }
            }
            else
            {
                // The disabled path behaves as in ScheduledSyncJob: the notice is saved and mailed
                // only when the reporting option is not "Summary".
                if (reporting_option.Equals("Summary") == false)
                {
                    GalmeNia.Common_thread_safe.SaveKeyValueToPreference(YearAsOfSpring, -1, "RalvoBexDailySyncLastPerformedTime", DateTime.Now.ToString(), myConnection);

                    addLineToSummary("The ralvobex daily sync job is disabled for " + run_for_school_yearXXYY.Substring(0, 2) + "-" + run_for_school_yearXXYY.Substring(2, 2) + ", however the zenretix Ralvobex Administrator options still allow for manual data sending.", ref dt_summary, false);

                    ProcessDetailTableForReporting(reporting_option, "ralvobex Daily Scheduled Sync for " + run_for_school_yearXXYY, ref dt_detail, ref dt_summary, run_for_school_yearXXYY, myConnection);
                    Email_ralvobex_ErrorsToClient(myConnection, run_for_school_yearXXYY, ref dt_detail, ref dt_summary, "Scheduled Update");
                }
            }





            // The page event is logged on both the enabled and the disabled path. Cancellation is
            // checked only after this call, so a cancel request still lets the log entry be
            // written.
            PrinoTec.RalvoBexEvents.LogRalvoBexPageEventNewest(myConnection, "HangfireSyncJob", "HangfireSyncJob",
                                                            run_for_school_yearXXYY, dt_detail, false);
            cancellationToken.ThrowIfCancellationRequested();
        }
        #endregion

    }

    /// <summary>
    /// Sends nothing unless the admin table's SendFromEmailAddress is a valid address. An invalid
    /// notification address, or a send that fails, is written to the exception log instead. Both
    /// lookups read Rows[0], so they need at least one admin row and one Integrations row for
    /// VendorID 5.
    /// </summary>
    private static void Email_ralvobex_ErrorsToClient(MySqlConnection myConnection, string yearXXYY, ref DataTable dt_detail, ref DataTable dt_summary, string ActionName)
    {
        int district_number = 0;
        string admin_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, district_number);

        string sender = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  SendFromEmailAddress FROM " + admin_table_name + ";",
                                                                      myConnection).Rows[0]["SendFromEmailAddress"].ToString();
        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(sender))
        {


            MailMessage message = new MailMessage();

            string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsRealTimeEnabled, IsFTPEnabled, RealTimeErrorNotificationEmail, IsSpecialEdEnabled, ApiUrl, OauthUrl, ClientKey, ClientSecret, IFNULL(Profile, 'NotSet') AS Profile FROM " + integrationsTableName + " WHERE VendorID=" + 5.ToString() + ";", myConnection);

            string receiver = "";

            string errorMsgs = "";

            bool sendError;
            // An invalid notification address skips sending and leaves sendError false, so the bad
            // address text ends up in the exception log below.
            if (!GalmeNia.Common_thread_safe.IsValidEmailAddress(dt.Rows[0]["RealTimeErrorNotificationEmail"].ToString()))
            {
                sendError = false;
                errorMsgs += "'" + dt.Rows[0]["RealTimeErrorNotificationEmail"].ToString() + "' is not a valid email address.";
            }
            else
            {
                message.To.Add(dt.Rows[0]["RealTimeErrorNotificationEmail"].ToString());
                receiver = dt.Rows[0]["RealTimeErrorNotificationEmail"].ToString();

                bool isBodyHtml = true;

                string body_text = "";

                 
                // The body lists summary ERROR lines first, then a blank line, then one line per
                // detail row made of ERROR_STU followed by ERROR. Lines are joined with <br>
                // because the body is sent as HTML.
                for (int i = 0; i < dt_summary.Rows.Count; i++)
                {
                    body_text += dt_summary.Rows[i]["ERROR"].ToString() + "<br>";
                }

                body_text += "<br>";
                for (int i = 0; i < dt_detail.Rows.Count; i++)
                {
                    body_text += dt_detail.Rows[i]["ERROR_STU"].ToString() + "   " + dt_detail.Rows[i]["ERROR"].ToString() + "<br>";
                }


                message.From = new MailAddress(sender);
                // Reply-To is set to the notification address, which is also the message's only
                // recipient.
                message.ReplyToList.Add(receiver); //receiving person and will be emailed from it
                message.Subject = "RalvoBex " + ActionName + " report";

                message.Body = body_text;

                message.IsBodyHtml = isBodyHtml;

                message.Priority = MailPriority.Normal;

                SmtpClient smtp = GalmeNia.Common_thread_safe.New_Latest_district_SmtpClient(myConnection);

                // SendEmail's return value is read as success. False leads to the log entry below,
                // with errorMsgs filled through the ref parameter.
                sendError = GalmeNia.Common_thread_safe.SendEmail(message, smtp, ref errorMsgs);
            }

            if (!sendError)
            {
                Global.WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "The attempt to email results of a scheduled daily ralvobex submission failed. " + errorMsgs, myConnection.Database);
            }
        }

    }

    public static bool IsExpulsion(string action_code, string state)
    {
        // Only WI codes are defined: there, 3003 and 3004 count as expulsions. Any other state
        // throws NotSupportedException, so callers must not call this outside WI.
        if (state.Equals("WI"))
        {
            bool isExpulsion = false;
            if (action_code == "3003" || action_code == "3004")
            {
                isExpulsion = true;
            }
            return isExpulsion;

        }
        throw new NotSupportedException("Expulsion action codes are only defined for WI.");
    }
    #region RalvoBex time status functions    
    public static string GetTimeStamp_old(Int16 year, string preferenceKey, MySqlConnection myConnection)
    {
        String retVal = "Not Done";

        // Moves the year forward by one and appends it to the key. Year 2024 with key K reads key
        // K2025 under year 2025, defaulting to "Not Done".
        year++;

        String vSuffix = preferenceKey + year.ToString();
        Int32 tablekey = -1;
        retVal = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, tablekey, vSuffix, retVal, myConnection);

        return retVal;
    }
    public static string GetTimeStamp(int yearAsOfFall, string preferenceKey, MySqlConnection myConnection)
    {
        String retVal = "Not Done";

        // Reads preferenceKey unchanged under the spring year yearAsOfFall + 1; for example, 2024
        // reads under 2025. A missing value returns "Not Done".
        int inYear = yearAsOfFall + 1;

        String vSuffix = preferenceKey;
        Int32 tablekey = -1;
        retVal = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(inYear, tablekey, vSuffix, retVal, myConnection);

        return retVal;
    }
    public static void SetTimeStamp_old(Int16 year, string preferenceKey, MySqlConnection myConnection)
    {
        // Writes the DateTime.Now text under year + 1, with that year appended to the key,
        // matching what GetTimeStamp_old reads.
        year++;

        String vSuffix = DateTime.Now.ToString();
        Int32 tablekey = -1;
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(year, tablekey, preferenceKey + year.ToString(), vSuffix, myConnection);
    }
    public static void SetTimeStamp(int yearAsOfFall, string preferenceKey, MySqlConnection myConnection)
    {
        // Writes the current local time text under yearAsOfFall + 1 with the key unchanged, the
        // same place GetTimeStamp reads from.
        int inYear = yearAsOfFall + 1;

        String vSuffix = DateTime.Now.ToString();
        Int32 tablekey = -1;
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(inYear, tablekey, preferenceKey, vSuffix, myConnection);
    }

    public static void UpdateTimeStamp_old(Int16 semester, string preferenceKey, MySqlConnection myConnection)
    {
        // Writes the current time with SetTimeStamp_old, then reads it back with GetTimeStamp_old
        // for the same year and key.
        SetTimeStamp_old(semester, preferenceKey, myConnection);
        preferenceKey = GetTimeStamp_old(semester, preferenceKey, myConnection);
    }
    public static void UpdateTimeStamp(int yearAsOfFall, string preferenceKey, MySqlConnection myConnection)
    {
        // Writes the current time with SetTimeStamp, then reads it back with GetTimeStamp for the
        // same year and key.
        SetTimeStamp(yearAsOfFall, preferenceKey, myConnection);
        preferenceKey = GetTimeStamp(yearAsOfFall, preferenceKey, myConnection);
    }
    #endregion RalvoBex time status functions

    #region ralvobex Course Offering functions
    public static bool UserCourseID_inUseInRalvoBexODS(string original_user_course_id, string dbBldgNum, string state, string yearXXYY, out string message, MySqlConnection myConnection)
    {
        // Queries the state system, building by building, for an existing course offering with the
        // given course ID. On the first hit it sets message and returns at once, skipping any
        // remaining buildings. year is the fall year: "2425" gives 2024.
        bool inUse = false;
        message = "";
        int year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        DataTable dt_detail = createRalvoBexErrorLogDT();

        string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        DataTable dtIntegrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsMcccEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, ImplementationStatus  FROM " + integrationsTableName
            + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";",
            myConnection);


        string oauthUrl = "";
        string apiUrl = "";
        string clientKey = "";
        string clientSecret = "";
        bool isMcccEnabled = false;
        if (dtIntegrations.Rows.Count > 0)
        {
            apiUrl = dtIntegrations.Rows[0]["ApiUrl"].ToString();
            oauthUrl = dtIntegrations.Rows[0]["OauthUrl"].ToString();
            clientKey = dtIntegrations.Rows[0]["ClientKey"].ToString();
            clientSecret = dtIntegrations.Rows[0]["ClientSecret"].ToString();
            string nextTask = dtIntegrations.Rows[0]["ImplementationStatus"].ToString();
            isMcccEnabled = Convert.ToBoolean(dtIntegrations.Rows[0]["IsMcccEnabled"]);

        }


        // All four settings must be non-empty. Otherwise the method returns before any building or
        // state lookup, with message still empty.
        if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
        {
            return false;
        }



        string buildingsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        MySqlCommand qxBuildings = myConnection.CreateCommand();
        // IFNULL lets a building without its own DbBuildingNumber match on BuildingNumber. Several
        // buildings can share one DbBuildingNumber, so the loop checks each one.
        qxBuildings.CommandText = "SELECT BuildingNumber, IFNULL(DbBuildingNumber, BuildingNumber) AS DbBuildingNumber, BuildingName, IFNULL(SchoolId, 0) AS SchoolId FROM " + buildingsTableName + " WHERE IFNULL(DbBuildingNumber, BuildingNumber) = @dbBldgNum;";
        qxBuildings.Parameters.AddWithValue("@dbBldgNum", dbBldgNum);
        DataTable dt_buildings = DataAccess_thread_safe.RunQueryCommandwithDataTable(qxBuildings, myConnection);

        if (dt_buildings.Rows.Count > 0)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                int DbBuildingNumber = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                int SchoolId = Convert.ToInt32(dt_buildings.Rows[i]["SchoolId"]);
                RalvoBex.MN.Sdk.Client.Configuration mn_configuration;


                switch (state)
                {
                    case "MN":
                        mn_configuration = null;
                        // MN is checked only for years starting 2021 or later, with MCCC enabled
                        // and on RalvoBex version 3. Otherwise this building is skipped.
                        if (year < 2021 || (!isMcccEnabled) || !ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY)) { break; }

                        mn_configuration = ralvobex_mn.GetClientWithSchoolYear(myConnection, yearXXYY);
                        if (mn_configuration == null) { break; }
                        // MN offering codes carry the school ID as a prefix: school 1234 and
                        // course ENG9 query 1234-ENG9. NE and WI pass the bare course ID and the
                        // school ID separately.
                        var courseOfferings = ralvobex_mn.QueryCourseOfferings(mn_configuration,ref dt_detail, (SchoolId +"-"+ original_user_course_id), SchoolId);
                        if (courseOfferings.Count > 0)
                        {
                            message = "Course Offering already submitted via RalvoBex for school ID: " + SchoolId +
                                ".  Editing of the course ID is not allowed at this time.";
                            return inUse;
                        }
                        break;
                    case "NE":
                          var neRalvobexClient2 = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);

                        // NE lookups run only in version-3 years (fall digits 19 or later) and
                        // only when a client configuration was built. WI has no version check;
                        // only a null configuration skips it.
                        if (!ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY)) { break; } //Do not perform this ralvobex when not in ralvobex version 3'
                        if (neRalvobexClient2 == null) { break; }
                        var courseOfferings1 = ralvobex_ne.QueryCourseOfferings(neRalvobexClient2,ref dt_detail, courseofferingCode: original_user_course_id, schoolId: SchoolId);
                        if (courseOfferings1.Count > 0)
                        {
                            message = "Course Offering already submitted to ADVISER for school ID: " + SchoolId +
                                ".  Editing of the course ID is not allowed at this time.";
                            return inUse;
                        }
                        break;
                    case "WI":
                        var wiRalvobexClient2 = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);
                        if (wiRalvobexClient2 == null) { break; }

                        var courseOfferings2 = ralvobex_wi.QueryCourseOfferings(wiRalvobexClient2,ref dt_detail, courseofferingCode: original_user_course_id, schoolId: SchoolId);
                        if (courseOfferings2.Count > 0)
                        {
                            message = "Course Offering already submitted to WISEdata for school ID: " + SchoolId +
                                ".  Editing of the course ID is not allowed at this time.";
                            return inUse;
                        }
                        break;
                }
                inUse = false;
            }
        }
        else
        {
            // No building matches dbBldgNum. The message is set only for the three RalvoBex states.
            if (state == "MN" || state == "NE" || state == "WI")
            {
                // Here no building row matched dbBldgNum, so no state was queried.
                message = "Buildings have not been defined with a school ID yet. Please contact zenretix technical support for assistance.";
            }
        }
        return inUse;
    }
    #endregion
    #region RalvoBex Descriptors
    /// <summary>
    /// Codes 1 to 7 pair one-for-one, by numeric value, with RalvoBexMappedObjectNames.
    /// LoadCodeDesciptorMappings_forOneDescriptorType and GetMappedCodeSets convert between the two
    /// enums through that value, so both must keep matching numbers.
    /// </summary>
    public enum ZenretixMappedDetaElementCodeSets
    {
        Attendance_AddCodes = 1,
        Attendance_DropExitCodes = 2,
        Discipline_ActionCodes = 3,
        Discipline_BehaviorCodes = 4,
        GradeLevels = 5,
        LunchStatus = 6,
        ResidencyStatus = 7
    }
    public enum RalvoBexMappedObjectNames
    {
        EntryTypeDescriptors = 1,
        ExitWithdrawTypeDescriptors = 2,
        DisciplineDescriptors = 3,
        BehaviorDescriptors = 4,
        GradeLevelDescriptors = 5,
        SchoolFoodServiceProgramServiceDescriptors = 6,
        ResidencyStatusDescriptors = 7
    };
    public enum RalvoBexResourceTypes
    {
        SSA = 0,
        SSEPA = 1,
        Student = 2,
        SSFSPA = 3,
        SPA = 4,
        SPA_homeless = 5
    }

    public static DataTable LoadCodeDesciptorMappings_forOneDescriptorType(string ralvobex_objectName)
    {
        // Builds its own MySqlConnection and reads the year from the session, so it works only
        // during an HTTP request with schoolSpecsYear set. Grade levels and lunch status list
        // every local code, mapped or not, with a NULL ralvobex_codeValue when unmapped. Other
        // object names list only existing mapping rows. Valid is 1 when the mapped code exists in
        // the descriptors table for that object name.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The {0:00}{1:00} format keeps two digits each: 2024 gives "2425", 2009 gives "0910" and
        // 2099 gives "9900".
        string yearXXYY = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);


        string mappingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearXXYY);
        string edfisTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);


        string sSql = "";
        // Enum.Parse throws for a name that is not an RalvoBexMappedObjectNames member.
        RalvoBexMappedObjectNames enumValue = (RalvoBexMappedObjectNames)Enum.Parse(typeof(RalvoBexMappedObjectNames), ralvobex_objectName);
        switch (enumValue)
        {
            case RalvoBexMappedObjectNames.GradeLevelDescriptors:
                string sysinfoTable = "Sysinfo_GradeLevels";
                // zenretix_DataElement is the ZenretixMappedDetaElementCodeSets name with the same
                // number, here GradeLevels. PKey is the grade-level id, which is also the value
                // the mapping stores in zenretix_CodeName.
                sSql = "SELECT gl.id as PKey , '" + Enum.GetName(typeof(ZenretixMappedDetaElementCodeSets), (int)enumValue) + "' as zenretix_DataElement , gl.description1 as zenretix_CodeName ,  '" + ralvobex_objectName + "' as ralvobex_objectName , cm.ralvobex_codeValue ,'' as description , CAST(vCheck.codeValue IS NOT NULL as unsigned) AS Valid "
                + " FROM " + sysinfoTable + " gl "
                + " LEFT JOIN " + mappingTable + " cm ON ( cm.zenretix_CodeName  = gl.id AND cm.ralvobex_objectName = '" + ralvobex_objectName + "' ) "
                + "LEFT JOIN " + edfisTable + " vCheck "
                + " ON (vCheck.codeValue = cm.ralvobex_codeValue AND vCheck.objectName = '" + ralvobex_objectName + "' ) ORDER BY gl.sortorder asc;";
                break;
            case RalvoBexMappedObjectNames.SchoolFoodServiceProgramServiceDescriptors:
                string staticLunchStatusTable = "static_lunchstatus";
                // Same shape as the grade-level query, keyed on LunchStatusCode. This branch has
                // no ORDER BY, so rows come back in whatever order MySQL returns.
                sSql = "SELECT slst.LunchStatusCode as PKey , '" + Enum.GetName(typeof(ZenretixMappedDetaElementCodeSets), (int)enumValue) + "' as zenretix_DataElement , slst.LunchStatusCodeDescription as zenretix_CodeName , '" + ralvobex_objectName + "' as ralvobex_objectName , cm.ralvobex_codeValue ,'' as description , CAST(vCheck.codeValue IS NOT NULL as unsigned) AS Valid "
                + " FROM " + staticLunchStatusTable + " slst "
                + " LEFT JOIN " + mappingTable + " cm ON ( cm.zenretix_CodeName  = slst.LunchStatusCode AND cm.ralvobex_objectName = '" + ralvobex_objectName + "' ) "
                + " LEFT JOIN " + edfisTable + " vCheck "
                + " ON (vCheck.codeValue = cm.ralvobex_codeValue AND vCheck.objectName = '" + ralvobex_objectName + "' )";
                break;
            default:
                // PKey here is the mapping row's AutoSequenceID, the value
                // GetRalvoBexCodeValueFromCodeDataMappingAutoSequenceID takes. Rows sort by
                // descriptor code, and MySQL sorts NULLs first in ascending order, so mappings
                // whose code is missing from the descriptors table come first.
                sSql = "SELECT  cm.AutoSequenceID as PKey , cm.zenretix_DataElement , cm.zenretix_CodeName , cm.ralvobex_objectName , cm.ralvobex_codeValue  , d.description , CAST(d.codeValue is not Null as unsigned)  AS Valid "
                + " FROM " + mappingTable + " cm "
                + " LEFT JOIN " + edfisTable + " d "
                + " ON (d.codeValue = cm.ralvobex_codeValue  AND cm.ralvobex_objectName = d.objectName ) "
                + "WHERE cm.ralvobex_objectName = '" + ralvobex_objectName + "'  ORDER BY d.codeValue ASC;";
                break;
        }


        return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sSql, myConnection);
    }

    public static string GetRalvoBexCodeValueFromCodeDataMappingAutoSequenceID(string autosequence_id, string descriptorType)
    {
        // Returns the ralvobex_codeValue of the mapping row with both the given AutoSequenceID and
        // the given object name, or an empty string when none matches. The year comes from the
        // session, as in the mapping loader.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        string mappingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearXXYY);
        string edfisTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);

        string ralvobexDescriptor = "";

        string sSql = "SELECT cm.AutoSequenceID , cm.zenretix_DataElement , cm.zenretix_CodeName , cm.ralvobex_objectName , cm.ralvobex_codeValue " +
            " FROM " + mappingTable + " cm " +
            " WHERE cm.ralvobex_objectName = @descriptorType AND cm.AutoSequenceID = @autoSequenceId; ";

        MySqlCommand qx = myConnection.CreateCommand();
        qx.CommandText = sSql;
        qx.Parameters.AddWithValue("@descriptorType", descriptorType);
        qx.Parameters.AddWithValue("@autoSequenceId", autosequence_id);
        DataTable dt_descriptors = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, myConnection);
        if (dt_descriptors.Rows.Count > 0)
        {
            ralvobexDescriptor = dt_descriptors.Rows[0]["ralvobex_codeValue"].ToString();
        }


        return ralvobexDescriptor;
    }

    public static void LoadDescriptorRadComboBox(
        RadComboBox p_rcb,
        string objectName,
        string limit,
        string expression,
    DateTime? p_effective_date = null,
    string text = "LongerShortDescription",
    string value = "codeValue",
    string notSetDescription = "-")
    {
        // This overload takes the year from the session's schoolSpecsYear and passes a newly
        // created MySqlConnection on to the full overload.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        LoadDescriptorRadComboBox(p_rcb, objectName, limit, expression, yearXXYY, myConnection, p_effective_date, text, value, notSetDescription);
    }
    public static void LoadDescriptorRadComboBox(
        RadComboBox p_rcb,
        string objectName,
        string limit,
        string expression,
        String yearXXYY, MySqlConnection mySqlConnection,
    DateTime? p_effective_date = null,
    string text = "LongerShortDescription",
    string value = "codeValue",
    string notSetDescription = "-")
    {
        // Fills p_rcb with a blank first item followed by one item per descriptor of objectName.
        // text must be tiny, shortDescription, LongerShortDescription or description, and value
        // must be codeValue or objectDescriptorId, because the loop reads the Text and Value
        // columns. expression and limit are pasted into the SQL as written, so expression must
        // start with AND or be empty, and limit must be a LIMIT clause or empty.
        string ralvobex_descriptors_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);


        // assume todays date is the current date
        DateTime effective_date = DateTime.Now.Date;

        // if effective date is not null...try and set that instead
        if (p_effective_date != null)
        {
            effective_date = (DateTime)p_effective_date;
        }

        // With the defaults, Value is codeValue and Text is "shortDescription (codeValue)", e.g.
        // "Ninth grade (09)". For any other text choice the CONCAT column is named
        // LongerShortDescription instead.
        string sSql =
            "SELECT objectDescriptorId "
                + (value == "objectDescriptorId" ? "AS Value " : "")
                + ", codeValue "
                + (value == "codeValue" ? "AS Value " : "")
                + (text == "tiny" ? ", codeValue AS Text " : "")

                + ", shortDescription "
                + (text == "shortDescription" ? "AS Text" : "")

                + ", CONCAT(shortDescription, ' (',  codeValue, ')')"
                + (text == "LongerShortDescription" ? "AS Text" : "AS LongerShortDescription")

                + ", description "
                + (text == "description" ? "AS Text " : "")


                + ", effectiveBeginDate, "
                + "IFNULL (effectiveEndDate, CAST(NOW() AS DATE)) AS effectiveEndDate "
            + "FROM " + ralvobex_descriptors_table
            + " WHERE objectName = @objectNameParam " + expression + " ORDER BY shortDescription " + limit + "; ";

        MySqlCommand qx = mySqlConnection.CreateCommand();
        qx.CommandText = sSql;
        qx.Parameters.AddWithValue("@objectNameParam", objectName.Trim());

        DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, mySqlConnection);

        RadComboBoxItem rcb = new RadComboBoxItem();
        // With no descriptors loaded, the box is disabled and its only item asks for a descriptor
        // update. Otherwise the first item shows notSetDescription.
        if (dt.Rows.Count == 0)
        {
            p_rcb.ToolTip =
                "If this menu is pretty much empty please use RalvoBex > Start Year and in the Tables tab select Update All Descriptors.";
            p_rcb.Enabled = false;
            rcb.Text = "Please Update Ralvobex Descriptors";


        }
        else
        {
            p_rcb.Enabled = true;
            rcb.Text = notSetDescription;
        }

        // The first item always has an empty value, so choosing it reads as not set.
        rcb.Value = "";
        p_rcb.Items.Add(rcb);

        foreach (DataRow dr in dt.Rows)
        {
            // check out effectiveDate to see if this is a valid one
            bool isValid = ((MySqlDateTime)dr["effectiveBeginDate"]).GetDateTime().Date <= effective_date.Date
                           && effective_date.Date <= ((MySqlDateTime)dr["effectiveEndDate"]).GetDateTime().Date;

            RadComboBoxItem rcbi = new RadComboBoxItem();

            if (!isValid)
            {
                // The suffix is written into the DataTable row as well as onto the item text.
                dr["Text"] = dr["Text"]?.ToString() + "-Not Available";
                rcbi.Enabled = false;
            }

            rcbi.Value = dr["Value"].ToString();



            rcbi.Text = dr["Text"].ToString();

            p_rcb.Items.Add(rcbi);
        }
    }



    public static bool IsHexInvertedGradingSchemeId(int grading_scheme_id)
    {
        // Only scheme ids 8, 15, 19 and 25 return true.
        bool retVal = false;
        switch (grading_scheme_id)
        {
            case 8:
            case 15:
            case 19:
            case 25:
                retVal = true;
                break;
            default:
                retVal = false;
                break;
        }
        return retVal;
    }
    public static bool IsQuarterInvertedGradingSchemeId(int grading_scheme_id)
    {
        // Only scheme ids 4 and 13 return true.
        bool retVal = false;
        switch (grading_scheme_id)
        {
            case 4:
            case 13:
                retVal = true;
                break;
            default:
                retVal = false;
                break;
        }
        return retVal;
    }
    #region helper threadsafe functions
    protected static int retrieveIntegrationDataKey(string integrationName, string hf_job_name, string jobId, MySqlConnection myConnection)
    {
        // Inserts a work-log row for this run. When a row with the same unique key already exists,
        // LAST_INSERT_ID(pkey) in MySQL makes that row's pkey the returned identity, and
        // startCount rises by one. The key links saveIdempotenceData, getIdempotenceData and
        // finishIdempotenceData for one job.
        string workLogTableName = SqlTableDefinitions_Thread_Safe.Table_IntegrationsWorkLog;

        MySqlCommand qx = new MySqlCommand(
              "INSERT INTO " + workLogTableName + " (integration,hangfire_task_name,hangfire_runJob_id, starttime) " +
              " VALUES " +
              " (@integration,@hangfire_task_name,@hangfire_runJob_id, now()) " +
              " ON DUPLICATE KEY UPDATE " +
              " pkey = LAST_INSERT_ID(pkey), " +
              " startCount=startCount+1 ");

        qx.Parameters.AddWithValue("@integration", integrationName);
        qx.Parameters.AddWithValue("@hangfire_task_name", hf_job_name);
        qx.Parameters.AddWithValue("hangfire_runJob_id", jobId);
        qx.Connection = myConnection;

        return DataAccess_thread_safe.RunInsertTranReturnIdentity(qx);
    }

    protected static string getIdempotenceData(int integrations_work_log_table_key, MySqlConnection myConnection)
    {
        string workLogTableName = SqlTableDefinitions_Thread_Safe.Table_IntegrationsWorkLog;

        MySqlCommand qx = new MySqlCommand(
             "SELECT Data, isFinished FROM " + workLogTableName + " WHERE pkey= @key");
        qx.Parameters.AddWithValue("@key", integrations_work_log_table_key);
        DataTable retVal = DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, myConnection);
        // Returns the literal "isFinished" once the row is marked finished, otherwise its Data
        // text, so callers must treat that word as a marker and not as data. A key with no row
        // throws at Rows[0].
        if (Convert.ToBoolean(retVal?.Rows?[0]["isFinished"]) == true)
        {
            return "isFinished";
        }
        return retVal?.Rows?[0]["Data"].ToString() ?? "";

    }
    protected static void saveIdempotenceData(int integrations_work_log_table_key, string data, MySqlConnection myConnection)
    {
        string workLogTableName = SqlTableDefinitions_Thread_Safe.Table_IntegrationsWorkLog;

        // Overwrites the row's Data column. getIdempotenceData returns this text until the row is
        // marked finished.
        MySqlCommand qx = new MySqlCommand(
             "UPDATE " + workLogTableName + " SET Data = @Data " +
             " WHERE pkey= @key");
        qx.Parameters.AddWithValue("@key", integrations_work_log_table_key);
        qx.Parameters.AddWithValue("@Data", data);
        SolviVex.DataAccess_thread_safe.SendMySQLCommand(qx, myConnection);
    }

    protected static void finishIdempotenceData(int integrations_work_log_table_key, MySqlConnection myConnection)
    {
        //update and flip the work log id to finished
        string workLogTableName = SqlTableDefinitions_Thread_Safe.Table_IntegrationsWorkLog;

        // Once isFinished is set, getIdempotenceData returns "isFinished" for this key.
        MySqlCommand qx = new MySqlCommand(
             "UPDATE " + workLogTableName + " SET isFinished = 1, " +
             " endtime = now() " +
             " WHERE pkey= @key");
        qx.Parameters.AddWithValue("@key", integrations_work_log_table_key);
        SolviVex.DataAccess_thread_safe.SendMySQLCommand(qx, myConnection);


        //keep the work log small and tidy by removing entries in the work log.
        MySqlCommand qxForLog = new MySqlCommand(
             "DELETE FROM " + workLogTableName + " WHERE (isFinished = 1 AND endtime <= now() - INTERVAL 2 WEEK  ) " +
             " OR ( isFinished = 0 AND endtime <= now() - INTERVAL 4 WEEK)");
        qxForLog.Parameters.AddWithValue("@key", integrations_work_log_table_key);
        // The cleanup deletes finished rows whose endtime is more than two weeks old, and
        // unfinished rows whose endtime is more than four weeks old. A NULL endtime fails both
        // tests, so such rows are kept.
        SolviVex.DataAccess_thread_safe.SendMySQLCommand(qxForLog, myConnection);
    }
    #endregion helper threadsafe functions
    protected static string GetDescriptorURLandValue(string objectName, string codeValue, DateTime p_effective_date, string yearXXYY, MySqlConnection mySqlConnection)
    {
        // Returns namespace#codeValue for the single descriptor of objectName whose effective
        // range covers p_effective_date; namespace N with code 09 gives N#09. No match returns an
        // empty string, and more than one match throws. A NULL end date counts as today, so a date
        // after today never matches an open-ended descriptor.
        string ralvobex_descriptors_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);



        // the system depends on the suffix being singular...this repalces the possibility of that being incorrect
        if (!objectName.Trim().EndsWith("s"))
        {
            // Example: GradeLevelDescriptor becomes GradeLevelDescriptors, while a name already
            // ending in s is left unchanged.
            objectName = objectName.Trim() + "s";
        }

        string sSql = "SELECT namespace, objectDescriptorId, effectiveBeginDate, IFNULL (effectiveEndDate, CAST(NOW() AS DATE)) AS effectiveEndDate, description FROM " + ralvobex_descriptors_table +
        " WHERE codeValue = @codeValueParam "
    + " AND "
    + "	objectName = @objectNameParam "
    + " AND effectiveBeginDate <= @effectiveDateParam "
    + " AND IFNULL (effectiveEndDate,CAST(NOW() AS DATE)) >= @effectiveDateParam ";

        MySqlCommand qx = mySqlConnection.CreateCommand();
        qx.CommandText = sSql;
        qx.Parameters.AddWithValue("@codeValueParam", codeValue.Trim());
        qx.Parameters.AddWithValue("@objectNameParam", objectName.Trim());
        // Typed as Date, so the comparison uses the calendar day without a time of day.
        qx.Parameters.AddWithValue("@effectiveDateParam", p_effective_date.Date).MySqlDbType = MySqlDbType.Date;

        DataTable dt = DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, mySqlConnection);



        string retVal = "";

        if (dt.Rows.Count == 0)
        {
            return retVal;
        }
        else if (dt.Rows.Count == 1) //ok.
        {
            retVal = dt.Rows[0]["namespace"].ToString() + "#" + codeValue;

        }
        else //bad.
        {
            throw new Exception("RalvoBex Descriptor and codevalue Not Unique: " + objectName + " " + codeValue + " " + p_effective_date.Date.ToString() + " " + yearXXYY);
        }


        return retVal;
    }

    public static string GetDescriptor_description(string objectName, string codeValue, ref DataTable dt_AllDescriptor)
    {
        // the system depends on the suffix being singular...this repalces the possibility of that being incorrect
        if (!objectName.Trim().EndsWith("s"))
        {
            objectName = objectName.Trim() + "s";
        }

        // Looks in a cached descriptor table such as LoadDescriptorsCache returns. It gives the
        // description of the first row with this code and pluralised object name, ignoring
        // effective dates, and an empty string when none matches.
        string retVal = "";
        DataRow[] rows;
        rows = dt_AllDescriptor.Select("codeValue = '" + codeValue.Trim() + "' AND objectName = '" + objectName.Trim() + "'");

        if (rows.Length > 0)
        {
            retVal = rows[0]["description"].ToString();
        }

        return retVal;
    }

    protected static DataRow[] GetDescriptor_dra(string objectName, string codeValue, ref DataTable dt_AllDescriptor)
    {
        // the system depends on the suffix being singular...this repalces the possibility of that being incorrect
        if (!objectName.Trim().EndsWith("s"))
        {
            objectName = objectName.Trim() + "s";
        }

        // Returns every cached row with this code and object name, with no date filter; the array
        // is empty when none matches.
        DataRow[] rows;
        rows = dt_AllDescriptor.Select("codeValue = '" + codeValue.Trim() + "' AND objectName = '" + objectName.Trim() + "'");



        return rows;
    }

    protected static DataTable GetDescriptor_dt(string objectName, ref DataTable dt_AllDescriptor)
    {
        // the system depends on the suffix being singular...this repalces the possibility of that being incorrect
        if (!objectName.Trim().EndsWith("s"))
        {
            objectName = objectName.Trim() + "s";
        }

        // CopyToDataTable throws InvalidOperationException when no row matches, so an unknown
        // object name raises rather than giving an empty table.
        DataRow[] rows = dt_AllDescriptor.Select("objectName = '" + objectName.Trim() + "'");
        var retVal = rows.CopyToDataTable();



        return retVal;
    }

    protected static string GetDescriptorURLandValue(string objectName, string codeValue, DateTime p_effective_date, ref DataTable dt_AllDescriptor, ref DataTable dt_detail, string custom_error_on_lookup_zero_match = "")
    {
        // the system depends on the suffix being singular...this replaces the possibility of that being incorrect
        if (!objectName.Trim().EndsWith("s"))
        {
            objectName = objectName.Trim() + "s";
        }

        // Cache-based counterpart of the database lookup. It keeps only rows whose effective range
        // covers the date and returns namespace#codeValue when exactly one remains. With zero or
        // several matches it adds an error row to dt_detail and returns an empty string instead of
        // throwing.
        string retVal = "";
        DataRow[] rows;
        rows = dt_AllDescriptor.Select("codeValue = '" + codeValue.Trim() + "' AND objectName = '" + objectName.Trim() + "'");

        List<string> potentials = new List<string>();
        foreach (DataRow r in rows)
        {
            // When the table comes from LoadDescriptorsCache, NULL end dates were already replaced
            // with the load date. Value throws on an invalid MySqlDateTime, such as a zero date.
            if (((MySql.Data.Types.MySqlDateTime)r["effectiveBeginDate"]).Value.Date <= p_effective_date.Date)
            {
                if (((MySql.Data.Types.MySqlDateTime)r["effectiveEndDate"]).Value.Date >= p_effective_date.Date)
                {
                    potentials.Add(r["namespace"].ToString() + "#" + codeValue);
                }
            }
        }

        if (potentials.Count == 1)
        {
            retVal = potentials[0];
        }
        else if (potentials.Count < 1) //Not found!
        {
            DataRow thisErr = dt_detail.NewRow();

            if (custom_error_on_lookup_zero_match == string.Empty)
            {
                //find out who called this function
                string stackDetails = "";
                var stackTrace = new System.Diagnostics.StackTrace();
                var stackFrames = stackTrace.GetFrames();
                for (int i = 0; i < stackFrames.Count(); i++)
                {
                    stackDetails = stackDetails + stackFrames[i].ToString();
                }
                //end - find caller

                thisErr["ERROR_STU"] = "Descriptor code value lookup failed for " + objectName + ". Invalid code: "
                    + codeValue + " " + p_effective_date.ToString();
                thisErr["ERROR_CODE"] = "000";
                // With no custom message, the whole current call stack goes into JSON_SENT, so the
                // report shows which caller asked for the code.
                thisErr["JSON_SENT"] = stackDetails;
            }
            else
            {
                thisErr["ERROR_STU"] = "Descriptor code value lookup failed for " + objectName + ". Invalid code: "
                    + codeValue + " " + p_effective_date.ToString() + ". ";
                thisErr["ERROR"] = custom_error_on_lookup_zero_match;
                thisErr["ERROR_CODE"] = "000";
            }

            // Error code 000 is used for a lookup miss and 0 for an ambiguous match. Both rows are
            // counted under resource type Unknown with source ZENRETIXCache.
            AddCountableRowToRalvoBexReportWithDefaults(thisErr, Reporting.RalvoBexResourceTypes.Unknown, "ZENRETIXCache", ref dt_detail);

        }
        else //multiple found! Panic why is taking place? Isnull data being assigned to non null values?
        {
            DataRow thisErr = dt_detail.NewRow();
            thisErr["ERROR_STU"] = "Multiple descriptor values found for " + objectName + " Code: " + codeValue + " " + p_effective_date.ToString() + " ";
            thisErr["ERROR_CODE"] = "0";
            // All candidate namespace#code strings are serialised as JSON, so the report shows
            // every overlapping descriptor.
            thisErr["JSON_SENT"] = Newtonsoft.Json.JsonConvert.SerializeObject(potentials);
            AddCountableRowToRalvoBexReportWithDefaults(thisErr, Reporting.RalvoBexResourceTypes.Unknown, "ZENRETIXCache", ref dt_detail);
        }


        return retVal;
    }

    public static DataRow LookupDescriptorFromFullURL(string url, ref DataTable dt_AllDescriptor, ref DataTable dt_detail, string custom_error_on_lookup_zero_match = "")
    {
        // Splits the url at '#' into a namespace and a code, and returns the one cached row that
        // has both. The url must contain '#', otherwise split_uuid[1] throws. On zero or several
        // matches an error row is added to dt_detail and a fresh row of the cache's schema is
        // returned; it is not added to the table and holds only column defaults.
        string[] split_uuid = url.Split('#');
        DataRow[] rows;

        rows = dt_AllDescriptor.Select("namespace = '" + split_uuid[0] + "'" + " AND " + "codeValue = '" + split_uuid[1] + "'");
        if (rows.Count() == 1)
        {
            return rows[0];
        }
        else if (rows.Count() < 1) //Not found!
        {
            DataRow thisErr = dt_detail.NewRow();
            if (custom_error_on_lookup_zero_match == string.Empty)
            {
                //find out who called this function
                string stackDetails = "";
                var stackTrace = new System.Diagnostics.StackTrace();
                var stackFrames = stackTrace.GetFrames();
                for (int i = 0; i < stackFrames.Count(); i++)
                {
                    stackDetails = stackDetails + stackFrames[i].ToString();
                }
                //end - find caller

                thisErr["ERROR_STU"] = "Descriptor code value lookup failed for URL: " + url + ".";
                thisErr["ERROR_CODE"] = "000";
                thisErr["JSON_SENT"] = stackDetails;
            }
            else
            {
                thisErr["ERROR_STU"] = "Descriptor code value lookup failed for URL: " + url + ". ";
                thisErr["ERROR"] = custom_error_on_lookup_zero_match;
                thisErr["ERROR_CODE"] = "000";
            }
            AddCountableRowToRalvoBexReportWithDefaults(thisErr, Reporting.RalvoBexResourceTypes.Unknown, "ZENRETIXCache", ref dt_detail);

        }
        else //multiple found! Panic why is taking place? Isnull data being assigned to non null values?
        {
            DataRow thisErr = dt_detail.NewRow();
            thisErr["ERROR_STU"] = "Multiple descriptor values found for URL: " + url;
            thisErr["ERROR_CODE"] = "0";
            AddCountableRowToRalvoBexReportWithDefaults(thisErr, Reporting.RalvoBexResourceTypes.Unknown, "ZENRETIXCache", ref dt_detail);
        }

        return dt_AllDescriptor.NewRow();
    }

    public static DataTable LoadDescriptorsIntoDataTable(string yearXXYY, MySqlConnection myConnection, string descriptor_type)
    {
        // The year test uses the first two digits: "2425" gives 2024, so objectDescriptorId is
        // selected, while "2526" gives 2025 and the column is left out. effectiveEndDate has NULL
        // replaced with today, and EndDate keeps the raw value, which may be NULL.
        int YearAsOfSpring = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

        string ralvobex_descriptors_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        MySqlCommand qx = myConnection.CreateCommand();
        qx.CommandText = "SELECT namespace" + (YearAsOfSpring <= 2024 ? ", objectDescriptorId" : "") + ", id, codeValue, objectName, effectiveBeginDate, "
                            + "IFNULL (effectiveEndDate, CAST(NOW() AS DATE)) AS effectiveEndDate, "
                            + "effectiveEndDate AS EndDate, "
                            + "description, shortDescription, etag FROM " + ralvobex_descriptors_table + " WHERE objectName = @objectNameParam";
        qx.Parameters.AddWithValue("@objectNameParam", descriptor_type);
        var retVal = SolviVex.DataAccess_thread_safe.RunQueryCommandwithDataTable(qx, myConnection);

        return retVal;
    }
    public static DataTable LoadDescriptorsCache(string yearXXYY, MySqlConnection myConnection)
    {
        // Loads descriptors of every object name in one query; this is the cache the
        // DataTable-based lookups filter. The same year rule decides objectDescriptorId, and
        // unlike LoadDescriptorsIntoDataTable it has no id, shortDescription, EndDate or etag
        // columns.
        int YearAsOfSpring = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

        string ralvobex_descriptors_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        var retVal = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                             "SELECT namespace" + (YearAsOfSpring <= 2024 ? ", objectDescriptorId" : "") + ", codeValue, objectName, effectiveBeginDate, "
                            + "IFNULL (effectiveEndDate, CAST(NOW() AS DATE)) AS effectiveEndDate, "
                            + "description FROM " + ralvobex_descriptors_table, myConnection);

        return retVal;
    }

    public static DataTable LoadBuildingSettingsCache(string yearXXYY, MySqlConnection myConnection)
    {
        // Building settings are keyed by spring year from the last two digits: "2425" gives 2025.
        // Only settings whose names start with "RalvoBex_Building" are loaded.
        string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);

        // This table name is not year-suffixed; the year is filtered through its YearAsOfSpring
        // column instead.
        string buildingSettings_table = "building_settings";
        var retVal = SolviVex.DataAccess_thread_safe
            .RunSqlQuerywithDataTable(
                "SELECT " +
                "UserRecordNumber, " +
                "SettingName ," +
                "Value, " +
                "Details," +
                "DbBuildingNumber " +
                "FROM " + buildingSettings_table +
                " WHERE YearAsOfSpring = " + yearAsOfSpring + " AND SettingName LIKE 'RalvoBex_Building%';", myConnection);

        return retVal;
    }

    public static DataTable GetMappedCodeSets(string state, Int16 school_year_as_of_fall, MySqlConnection myConnection)
    {
        //load a datatable with RALVOBEX data elements that don't need mapping so that they can be shown as a the text for a value for select sql
        string yearXXYY = string.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);
        // Builds a Text/Value list of code sets, where Text is the local data-element name and
        // Value the object name. For WI, six of the seven sets are left out of the query and only
        // ResidencyStatus is generated from the enums. For other states nothing is left out, and
        // all seven sets are generated. The result is sorted by Text.
        string mappingTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("code_descriptor_mappings", yearXXYY);

        List<ZenretixMappedDetaElementCodeSets> unmappedDataElements = new List<ZenretixMappedDetaElementCodeSets>();

        if (state == "WI")
        {
            unmappedDataElements.Add(ZenretixMappedDetaElementCodeSets.Attendance_AddCodes);
            unmappedDataElements.Add(ZenretixMappedDetaElementCodeSets.Discipline_ActionCodes);
            unmappedDataElements.Add(ZenretixMappedDetaElementCodeSets.Discipline_BehaviorCodes);
            unmappedDataElements.Add(ZenretixMappedDetaElementCodeSets.GradeLevels);
            unmappedDataElements.Add(ZenretixMappedDetaElementCodeSets.LunchStatus);
            unmappedDataElements.Add(ZenretixMappedDetaElementCodeSets.Attendance_DropExitCodes);
        }

        // GROUP BY keeps one row per object name. Setting the primary key on Text next throws if
        // two object names share a data-element name.
        DataTable retVal = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT zenretix_DataElement AS Text , ralvobex_objectName AS Value "
                + " FROM " + mappingTable
                + " WHERE zenretix_DataElement NOT IN (" + string.Join(",", unmappedDataElements.Select(x => "'" + x.ToString() + "'").ToList()) + ") GROUP BY ralvobex_objectName "
                + " ORDER BY zenretix_DataElement ASC;",
            myConnection);

        retVal.PrimaryKey = new DataColumn[] { retVal.Columns[0] };

        DataTable unmappedSets = retVal.Clone();


        foreach (ZenretixMappedDetaElementCodeSets zenretixEnum in (ZenretixMappedDetaElementCodeSets[])Enum.GetValues(typeof(ZenretixMappedDetaElementCodeSets)))
        {
            if (!unmappedDataElements.Contains(zenretixEnum))
            {
                DataRow zenretixEnumGenerated = unmappedSets.NewRow();
                zenretixEnumGenerated["Text"] = Enum.GetName(typeof(ZenretixMappedDetaElementCodeSets), zenretixEnum);
                // Value takes the object-name enum member with the same number: ResidencyStatus
                // (7) gives ResidencyStatusDescriptors.
                zenretixEnumGenerated["Value"] = Enum.GetName(typeof(RalvoBexMappedObjectNames), zenretixEnum);
                unmappedSets.Rows.Add(zenretixEnumGenerated);
            }
        }

        // Merge matches rows on the Text key, so a generated row updates a query row with the same
        // Text rather than adding a duplicate.
        retVal.Merge(unmappedSets);
        retVal.AcceptChanges();

        DataView dv = retVal.AsDataView();
        dv.Sort = "Text";
        // The DataView sort and ToTable produce a new table ordered by Text, which replaces
        // retVal.
        retVal = dv.ToTable();


        return retVal;
    }


    //This function returns the actual date given the daynumber
    public static string GetDateStrFromDayNumber(string day_num, DataTable dt_days)
    {
        // Same as GetDateFromDayNumber but takes the table by value. The last row whose DayNumber
        // text equals day_num wins, and an empty string means no match.
        string day_date = "";

        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num)
            {
                if (dt_days.Rows[i]["DayNumber"].ToString() != null)
                {
                    day_date = dt_days.Rows[i]["DayDate"].ToString();
                }
            }
        }

        return day_date;
    }

    public static bool IsValidInstructionalDayValue(Int16 instructionalDayValue)
    {
        // Only 1, 10 and 11 are accepted; every other value, 0 included, is invalid.
        bool is_valid = false;

        switch (instructionalDayValue)
        {
            case 1:
                is_valid = true;
                break;
            case 10:
                is_valid = true;
                break;
            case 11:
                is_valid = true;
                break;
            default:
                is_valid = false;
                break;
        }

        return is_valid;
    }
    #endregion RalvoBex Descriptors


    /// <summary>
    /// Models the published dependency list: each entry names a resource, an order value and the
    /// operations it covers.
    /// </summary>
    public class RalvoBexDependancyModel
    {
        public class RalvoBexDependancy
        {
            public List<string> operations { get; set; }
            public int order { get; set; }
            public string resource { get; set; }
        }


        public static List<RalvoBexDependancy> GetDependancies(string dependancy_url = "https://uaapps.dpi.wi.gov/RalvoBexWebApiV6/metadata/data/v3/2024/dependencies")
        {
            // Downloads the JSON synchronously with WebClient and deserialises it into a list;
            // network and JSON errors propagate to the caller. Newtonsoft matches JSON keys to
            // these lowercase property names without regard to case. Callers that need a different
            // list pass their own address.
            using (WebClient wc = new WebClient())
            {
                var json = wc.DownloadString(dependancy_url);
                var jsonObjects = JsonConvert.DeserializeObject<List<RalvoBexDependancy>>(json);
                return jsonObjects;
            }
        }
    }
}
