/*
 * Code-behind for a calendar days page. It shows the term dates in a repeater and builds MySQL
 * INSERT ... ON DUPLICATE KEY UPDATE batches that write SysInfo_SpecialAtt rows per day, grade
 * group and building. An admin-only repair sets InstructionalDayCode to 1 for every building. It
 * also loads calendar tables into session state, computes a "School Day N" label, and builds
 * UPDATE statements that zero attendance codes. Most builders only return SQL text for callers to
 * concatenate; only btn_fix_instructionaldaycodes_Click runs its batch here. LoadSchoolDayNumber
 * reads the two session tables that LoadCalSessionVars stores, so those must be set first.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using RalraTo;
using PrireTia;
using GalmeNia;

using TelmeLio;
using SolviVex;

using BririVio;
using ZENRETIXSisDAL;

public partial class calendar_days : System.Web.UI.Page
{
    /// <summary>
    /// Reads the term dates for the current year and building, binds them to rpt_term_dates and
    /// opens the viewer on the client. TermCode 1 is shown as 'Year', and every other code takes
    /// its description from Static_Terms. The inner join drops any term row with no matching
    /// Static_Terms code. DATE_FORMAT with %c/%e/%Y gives month and day without leading zeros, so
    /// month 9, day 3 renders as 9/3/ followed by the four-digit year.
    /// </summary>
    protected void btn_view_term_dates_Click(object sender, EventArgs e)
    {
        // The term table name depends on the session's year and building, so the query reads
        // whichever building is current.
        string sqlTablename = (SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates")); 
        string termsTablename = "Static_Terms";
        DataTable dtTermDates = DataAccess.RunSqlQuerywithDataTable(
            "SELECT t.TermCode " +
            ", (CASE WHEN t.TermCode = 1 THEN 'Year' ELSE s.TermCodeDesc END) AS TermCodeDesc " +
            ", DATE_FORMAT(t.StartDate, '%c/%e/%Y') AS StartDate " +
            ", DATE_FORMAT(t.EndDate, '%c/%e/%Y') AS EndDate " +
            "FROM " + sqlTablename + " t JOIN " + termsTablename + " s ON t.TermCode = s.TermCode;"
        );

        // The formatted strings from the query are bound as they are, so the repeater does no date
        // formatting of its own.
        rpt_term_dates.DataSource = dtTermDates;
        rpt_term_dates.DataBind();
        // Refreshes the update panel so the new repeater rows reach the browser during the partial
        // postback.
        update_panel_view_term_dates.Update();

        // Runs the client function ShowViewTermDates after the refreshed markup arrives. The
        // "OpenViewTermDates" key stops a second registration of the same block within one
        // request.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenViewTermDates", "<script language='javascript'>ShowViewTermDates();</script>", false);
    }

    //Function to create the querystring needed to update the DB for Special Attendance with All Grade Groups
    protected string GetAllGradesInstructionalDaysUpdateSQL(int instructional_day_code, string login_user, int current_day_number, int building_number, string yearXXYY)
    {
        // Builds the statements for a single day by passing the same day as both start and end. It
        // uses an empty attCode and weekdaysOnly false. New rows therefore get AttCode 0, and
        // existing rows only have InstructionalDayCode overwritten. A current_day_number of 0
        // instead takes the weekend branch of GetSpecialAtt_InsertUpdateSQL and ignores the code
        // passed in.
        return GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(yearXXYY, building_number.ToString(), false,
            "", instructional_day_code.ToString(), current_day_number, current_day_number, login_user);
    }

    //Function to create the querystring needed to update the DB for Special Attendance with the Kindergarten Grade Groups
    protected string GetKindergartenGradesInstructionalDaysUpdateSQL(int instructional_day_code, string login_user, int current_day_number, int building_number, string yearXXYY)
    {
        // Same single-day statements as the all-grades version, but only for the seven groups KA,
        // KB, KC, KD, EC, HK and KG. Grades 01 to 12 are not touched.
        return "" +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KA", 
                "", instructional_day_code.ToString(), current_day_number, current_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KB",
                "", instructional_day_code.ToString(), current_day_number, current_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KC",
                "", instructional_day_code.ToString(), current_day_number, current_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KD",
                "", instructional_day_code.ToString(), current_day_number, current_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "EC",
                "", instructional_day_code.ToString(), current_day_number, current_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "HK",
                "", instructional_day_code.ToString(), current_day_number, current_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KG",
                "", instructional_day_code.ToString(), current_day_number, current_day_number, login_user);
    }

    //Function to create the querystring needed to update the DB for Special Attendance with All Grade Groups
    protected string GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(string yearXXYY, string dbBuildingNumber,
        bool weekdaysOnly, string attCode, string instructionalDayCode, int start_day_number, int end_day_number,
        string login_user)
    {
        // Concatenates the statements for nineteen grade groups: KA, KB, KC, KD, EC, HK, KG, then
        // 01 through 12. Each call can run its own DayNames query, either on the weekend branch or
        // when weekdaysOnly is true, so one call here can issue up to nineteen reads.
        return "" +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "KA", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "KB", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "KC", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "KD", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "EC", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "HK", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "KG", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "01", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "02", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "03", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "04", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "05", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "06", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "07", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "08", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "09", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "10", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "11", attCode, instructionalDayCode, start_day_number, end_day_number, login_user) +
            GetSpecialAtt_InsertUpdateSQL(yearXXYY, dbBuildingNumber, weekdaysOnly,
                "12", attCode, instructionalDayCode, start_day_number, end_day_number, login_user);
    }

    //Function to create the querystring needed to update the DB for Special Attendance
    protected string GetSpecialAtt_InsertUpdateSQL(string yearXXYY, string dbBuildingNumber,
        bool weekdaysOnly, string gradeGroupID, string attCode, string instructionalDayCode,
        int start_day_number, int end_day_number, string login_user)
    {
        // Only login_user is escaped, and null becomes an empty string. yearXXYY and
        // dbBuildingNumber are pasted into VALUES without quotes, so they must be numeric text for
        // the statement to parse.
        login_user = MySqlHelper.EscapeString(login_user ?? "");
        string returnSQLString = "";

        string specialAttTablename = "SysInfo_SpecialAtt";
        // Uses the thread-safe helper with an explicit year, so the DayNames table matches
        // yearXXYY rather than the session year.
        string dayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY); 

        // A start day of 0 acts as a sentinel. In that case end_day_number, attCode,
        // instructionalDayCode and weekdaysOnly are all ignored. Every Saturday and Sunday (MySQL
        // WEEKDAY 5 and 6) in DayNames is written with AttCode 3 and InstructionalDayCode 0, and
        // existing rows are forced to the same values.
        if(start_day_number == 0) 
        {
            // Assuming updates were for weekdays only.
            //
            DataTable dtDayNumberWeekendsDays = DataAccess.RunSqlQuerywithDataTable(
                "SELECT DayNumber FROM " + dayNamesTablename + " WHERE WEEKDAY(DayDate) IN (5,6) ORDER BY DayNumber;"
            );

            // Emits one statement per weekend day. An empty DayNames table yields an empty string.
            for(int i = 0; i < dtDayNumberWeekendsDays.Rows.Count; i++)
            {
                int currentDayNumber = Convert.ToInt32(dtDayNumberWeekendsDays.Rows[i]["DayNumber"]);
                returnSQLString += 
                    "INSERT INTO " + specialAttTablename + 
                    " (DayNumber, AttCode, InstructionalDayCode, YearXXYY, DbBuildingNumber, GradeGroup, UpdateUserName, UpdateDate)" + 
                    " VALUES(" + 
                    currentDayNumber.ToString() + ",3 ,0 ," +
                    yearXXYY + "," +
                    dbBuildingNumber + ",'" +
                    gradeGroupID + "','" + 
                    login_user + 
                    "',NOW()) ON DUPLICATE KEY UPDATE" + 
                    " AttCode=3, InstructionalDayCode=0 ;";
            }
        }
        else
        {
            // Stays null unless weekdaysOnly is true. The check in the loop below short-circuits
            // on !weekdaysOnly, so Select is never called on null.
            DataTable dtDayNumberAndDate = null;
            if (weekdaysOnly)
            {
                // Collects the day numbers that fall Monday to Friday, which act as the allow-list
                // for the range loop.
                dtDayNumberAndDate = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT c.DayNumber , c.DayDate FROM " + dayNamesTablename + " c WHERE WEEKDAY(c.DayDate) NOT IN (5,6) ORDER BY DayNumber;"
                );
            }

            // Non-empty string AttCode overrides empty InstructionalDayCode...
            string attCodeSetting = attCode.Length > 0 ? attCode : "0";
            // An empty code is inserted as 0 in VALUES but left out of the update clause, so
            // existing rows keep that column. For example, attCode "" with instructionalDayCode
            // "1" inserts 0,1 and updates only InstructionalDayCode=1. With "3" and "0", it
            // inserts 3,0 and updates AttCode=3,InstructionalDayCode=0.
            string instructionalDayCodeSetting = instructionalDayCode.Length > 0 ? instructionalDayCode : "0";
            // Setting duplicate key portion of row record insertion, unless setting both codes to 0...
            string duplicateKeySettingString = attCode.Length > 0 ? ("AttCode=" + attCode) : "";
            if (instructionalDayCode.Length > 0)
            {
                // A comma is added only when the AttCode assignment already exists, which keeps
                // the clause a valid comma-separated list.
                duplicateKeySettingString += ((duplicateKeySettingString.Length > 0) ? "," : "") + "InstructionalDayCode=" + instructionalDayCode;
            }

            // The range is inclusive. Start 10 and end 12 covers days 10, 11 and 12, and a start
            // greater than the end produces no statements.
            for (int i = start_day_number; i <= end_day_number; i++)
            {
                // When weekdaysOnly is true, a day is kept only if the weekday table holds it.
                // Days missing from DayNames altogether are skipped as well.
                if( (!weekdaysOnly) || (dtDayNumberAndDate.Select("DayNumber = " + i.ToString()).Length != 0) )
                {
                    // The row key fields come from the parameters, while UpdateUserName and
                    // UpdateDate are set only on insert. The duplicate branch changes just the
                    // codes chosen above.
                    returnSQLString +=
                        "INSERT INTO " + specialAttTablename +
                        " (DayNumber, AttCode, InstructionalDayCode, YearXXYY, DbBuildingNumber, GradeGroup, UpdateUserName, UpdateDate)" +
                        " VALUES(" +
                        i.ToString() + "," +
                        attCodeSetting + "," +
                        instructionalDayCodeSetting + "," +
                        yearXXYY + "," +
                        dbBuildingNumber + ",'" + 
                        gradeGroupID + "','" +
                        login_user + 
                        "',NOW()) ON DUPLICATE KEY UPDATE " +
                        duplicateKeySettingString +
                        ";";
                }
            }
        }
        return returnSQLString;
    }

    /// <summary>
    /// Returns the highest DayNumber in the session year's DayNames table, or 0 when the table has
    /// no rows.
    /// </summary>
    protected int GetLargestDayNumberFromDB()
    {
        int returnDayNumber = 0;

        string dayNamesTablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        DataTable dtDayDates = DataAccess.RunSqlQuerywithDataTable(
            "SELECT d.DayNumber FROM " + dayNamesTablename  + " d ORDER BY d.DayNumber DESC LIMIT 1;"
        );

        if (dtDayDates.Rows.Count > 0)
        {
            // Convert.ToInt16 throws OverflowException for values above 32767, even though the
            // result is held in an int.
            returnDayNumber = Convert.ToInt16(dtDayDates.Rows[0]["DayNumber"]);
        }

        return returnDayNumber;
    }

    /// <summary>
    /// Shows the repair placeholder only to a user whose UserID is -1 or whose AdministratorPriv is
    /// 1. The query string must also carry FixInstructionalDayCodes with a first value exactly
    /// equal to "please", compared case-sensitively. In every other case the placeholder's
    /// visibility is left as the markup sets it.
    /// </summary>
    protected void CheckSpecialAccessForInstructionalDayCodeFix()
    {
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1)
        {

            // An absent key gives null, which passes the first test but fails the second, so
            // GetValues is only reached when the key exists. If the key is repeated, the indexer
            // returns the joined values, and GetValue(0) checks just the first one.
            if ((Request.QueryString["FixInstructionalDayCodes"] != "")
                  && (Request.QueryString["FixInstructionalDayCodes"] != null)
                  && (Request.QueryString.GetValues("FixInstructionalDayCodes").GetValue(0).ToString() == "please"))
            {

                ph_fix_instructionaldaycodes.Visible = true;
            }
        }
    }

    //Function sets the days in a school year that don't have Instructional days to have an Instructional day of 1
    protected void btn_fix_instructionaldaycodes_Click(object sender, EventArgs e)
    {
        // Throws if either session entry is missing. The user name is passed through StringCleaner
        // here and escaped again inside the statement builder.
        string year = HttpContext.Current.Session["currentSQLYear"].ToString();
        string login_user = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        MySqlConnection myconn = new MySqlConnection(DataAccess.ConnectionString());

        string instructionalDayCodeUpdateSQL = "";
        //Loop through all the buildings to check the values in the DB and update as needed
        int iFixThisManyBuildings = Convert.ToInt32(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

        for (int i = 0; i < iFixThisManyBuildings; i++)
        {
            int building_lic_number = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
            if (building_lic_number.Equals(0)) { continue; }
            // All buildings' statements build up in one string, so the whole repair is sent as a
            // single batch below.
            instructionalDayCodeUpdateSQL += GetFixInstructionalDayCode_InsertUpdateSQL_AllGradeGroups(year, building_lic_number.ToString(), login_user);
        }

        // Nothing is sent when no building produced statements. That happens when every license
        // number is 0 or when DayNames has no qualifying days.
        if (instructionalDayCodeUpdateSQL != "")
        {
            DoBigQuery(instructionalDayCodeUpdateSQL, myconn);
        }

        // Only an alert is shown. The page's bound data is not reloaded here, which is why the
        // message asks for a manual reload.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FixInstructionalDayCodes", "<script language='javascript'>alert('InstructionalDayCodes have been updated. " +
                                                "Please reload the page.'); </script>", false);
    }

    //Function to create the querystring needed to update the DB for Special Attendance with All Grade Groups
    protected string GetFixInstructionalDayCode_InsertUpdateSQL_AllGradeGroups(string yearXXYY, string dbBuildingNumber, string login_user)
    {
        // Covers the same nineteen grade groups as GetSpecialAtt_InsertUpdateSQL_AllGradeGroups,
        // in the same order.
        return "" +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "KA", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "KB", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "KC", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "KD", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "EC", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "HK", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "KG", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "01", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "02", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "03", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "04", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "05", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "06", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "07", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "08", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "09", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "10", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "11", login_user) +
            GetFixInstructionalDayCode_InsertUpdateSQL(yearXXYY, dbBuildingNumber, "12", login_user);
    }

    //Function to create the querystring needed to update the DB
    protected string GetFixInstructionalDayCode_InsertUpdateSQL(string yearXXYY, string dbBuildingNumber, string gradeGroupID, string login_user)
    {
        // The DayNames query below does not depend on building or grade group. Each of the
        // nineteen calls per building re-reads the same day list, and every building receives the
        // same set of days.
        login_user = MySqlHelper.EscapeString(login_user ?? "");
        string specialAttTablename = "SysInfo_SpecialAtt";
        string dayNamesTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY); 

        // Selects every day whose DayNames AttCode differs from 3. These are the only days that
        // get a repair statement.
        DataTable dtDayNumbersWithNonSchoolAttCode = DataAccess.RunSqlQuerywithDataTable(
            "SELECT c.DayNumber FROM " + dayNamesTablename + " c WHERE c.AttCode <> 3 ORDER BY DayNumber;"
        );
        
        string returnSQLString = "";
        for (int i = 0; i < dtDayNumbersWithNonSchoolAttCode.Rows.Count; i++)
        {
            string currentDayNumber = dtDayNumbersWithNonSchoolAttCode.Rows[i]["DayNumber"].ToString();
            // New rows are inserted with AttCode 0 and InstructionalDayCode 1. Existing rows
            // change only InstructionalDayCode to 1 and keep their AttCode, UpdateUserName and
            // UpdateDate.
            returnSQLString += 
                "INSERT INTO " + specialAttTablename + 
                " (DayNumber, AttCode, InstructionalDayCode, YearXXYY, DbBuildingNumber, GradeGroup, UpdateUserName, UpdateDate)" + 
                " VALUES(" + 
                currentDayNumber +
                ",0,1,"+ 
                yearXXYY + "," +
                dbBuildingNumber + ",'" +
                gradeGroupID + "','" + 
                login_user + 
                "',NOW()) ON DUPLICATE KEY UPDATE" + 
                " InstructionalDayCode=1;";
        }

        return returnSQLString;
    }

    /// <summary>
    /// Caches the calendar day table and the special-day tables in session for LoadSchoolDayNumber.
    /// Call this before that method runs.
    /// </summary>
    protected void LoadCalSessionVars()
    {
        Session["dt_Cal_days"] = PrireTia.Common.LoadDays();
        Session["dt_allSpecialDays"] = LoadCalSpecialDays();
    }

    /// <summary>
    /// Reads every special attendance table for the current building and the session's school year.
    /// </summary>
    protected DataTable[] LoadCalSpecialDays()
    {
        MySqlConnection myconn = new MySqlConnection(DataAccess.ConnectionString());
        int building_lic_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short majorYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the four-character year key from the last two digits of majorYear and of
        // majorYear + 1, each zero-padded. For example, majorYear 5 gives "0506", and a majorYear
        // ending in 99 gives a key ending in "00" because of % 100.
        string year = String.Format("{0:00}{1:00}", majorYear % 100, (majorYear + 1) % 100);
        return Attendance_thread_safe.InMemInit_ReadAllSpecialAtt(building_lic_number, year, myconn);
    }

    /// <summary>
    /// Returns " School Day N" with a leading space, where N is the largest day count across the
    /// grades that have students in the current building, counted up to the day closest to the
    /// given date. The label is empty when logged into the district, when the calendar table is
    /// empty, or when that closest day is not in it. It also sets lbl_no_students visible when the
    /// building has no students.
    /// </summary>
    protected string LoadSchoolDayNumber(string theDateToCheck)
    {
        string dataPresentation = "";
        // The period is fixed at 1 and passed as a string to the day count.
        short period = 1;
        int building_lic_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        MySqlConnection myconn = new MySqlConnection(DataAccess.ConnectionString());
        
        short majorYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year = String.Format("{0:00}{1:00}", majorYear % 100, (majorYear + 1) % 100);
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            int closest_day_number = PrireTia.Common.FindClosestDayNumber(theDateToCheck, false);
            DataTable[] dt_allSpecialDays = (DataTable[])Session["dt_allSpecialDays"];

            // Calculate most schooldays for a single grade
            string stuTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", year);
            // Fetches the distinct building and grade pairs for grades 0 to 12 across all
            // buildings, then filters in memory to the current building.
            DataTable dtAllStudentsInBuildingAndElsewhere = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DbBuildingNumber, Grade FROM " + stuTableName + " WHERE Grade >= 0 AND GRADE <= 12 GROUP BY DbBuildingNumber, Grade;", myconn);
            string build_strFilter = "DbBuildingNumber = " + building_lic_number.ToString();
            DataRow[] rowsOfStudentsInBuilding = dtAllStudentsInBuildingAndElsewhere.Select(build_strFilter);

            if (rowsOfStudentsInBuilding.Length == 0)
                lbl_no_students.Visible = true;
            else
                lbl_no_students.Visible = false;

            // With no students, max_days stays 0, so a matched calendar day is labeled " School
            // Day 0".
            int max_days = 0;
            foreach (DataRow row in rowsOfStudentsInBuilding)
            {
                int curr_max_days = Attendance_thread_safe.CountOfDaysForGradeAndBuilding_HalfDaysCountAsWhole(Convert.ToInt16(row["Grade"]), 0, building_lic_number,
                    year, period.ToString(), closest_day_number.ToString(), dt_allSpecialDays, myconn);
                if (curr_max_days > max_days) max_days = curr_max_days;
            }

            DataTable dt_Cal_Days = (DataTable)Session["dt_Cal_days"];
            // The else belongs to the inner if. An empty calendar table simply leaves
            // dataPresentation as "".
            if (dt_Cal_Days.Rows.Count > 0)
                if (dt_Cal_Days.Select("DayNumber = " + closest_day_number.ToString()).Length > 0)
                    dataPresentation = " School Day " + max_days.ToString();
                else
                    dataPresentation = "";
        }

        return dataPresentation;
    }

    /// <summary>
    /// This method is called when running the Change Calendar Days process for School Day Only for a building with periods.
    ///    We set Period Attendance to 0 (N/A) for the days that do not use periods for attendance.
    /// </summary>
    protected string UpdatePeriodAttendanceRecords(int building_number, int att_code, int current_day_number, string login_user)
    {
        // Builds one UPDATE for the building's period attendance table that clears code, reason
        // and comment for the periods affected on one day. The period count comes from the first
        // row of SysInfo_AdminInfo, which throws if that table is empty.
        login_user = MySqlHelper.EscapeString(login_user ?? "");
        string periodattendanceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", building_number);

        // The closing fragment added later starts with a comma. The statement relies on at least
        // one column assignment being appended between SET and that fragment.
        string sqlstr = "UPDATE " + periodattendanceTablename + " SET"; 

        string adminInfoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building_number); 
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods FROM " + adminInfoTablename + ";");
        int current_periods_count = Convert.ToInt32(dt1.Rows[0]["SchoolPeriods"]);

        // Whole day clears periods 00 through the count, cumulatively. A count of 4 clears Per00
        // to Per04, and counts above 9 still stop at Per09.
        if (att_code == 3) 
        {
            if (current_periods_count >= 0) sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL ";
            if (current_periods_count >= 1) sqlstr += ", Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL ";
            if (current_periods_count >= 2) sqlstr += ", Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL ";
            if (current_periods_count >= 3) sqlstr += ", Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL ";
            if (current_periods_count >= 4) sqlstr += ", Per04AttendCode = 0 , Per04Reason = 0 , Per04Comment = NULL ";
            if (current_periods_count >= 5) sqlstr += ", Per05AttendCode = 0 , Per05Reason = 0 , Per05Comment = NULL ";
            if (current_periods_count >= 6) sqlstr += ", Per06AttendCode = 0 , Per06Reason = 0 , Per06Comment = NULL ";
            if (current_periods_count >= 7) sqlstr += ", Per07AttendCode = 0 , Per07Reason = 0 , Per07Comment = NULL ";
            if (current_periods_count >= 8) sqlstr += ", Per08AttendCode = 0 , Per08Reason = 0 , Per08Comment = NULL ";
            if (current_periods_count >= 9) sqlstr += ", Per09AttendCode = 0 , Per09Reason = 0 , Per09Comment = NULL ";
        }
        else if (att_code == 1) // AM
        {
            // AM clears a leading block chosen by exact count, and only counts 1 to 9 add columns.
            // A count of 5 clears Per00 to Per03, and a count of 9 clears Per00 to Per05.
            if (current_periods_count == 1)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL ";
            if (current_periods_count == 2)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL ";
            if (current_periods_count == 3)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL ";
            if (current_periods_count == 4)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL , " +
                        "Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL ";
            if (current_periods_count == 5)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL , " +
                        "Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL , Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL ";
            if (current_periods_count == 6)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL , Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL , " +
                        "Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL ";
            if (current_periods_count == 7)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL , Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL , " +
                        "Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL , Per04AttendCode = 0 , Per04Reason = 0 , Per04Comment = NULL ";
            if (current_periods_count == 8)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL , Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL , " +
                        "Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL , Per04AttendCode = 0 , Per04Reason = 0 , Per04Comment = NULL ";
            if (current_periods_count == 9)
                sqlstr += "  Per00AttendCode = 0 , Per00Reason = 0 , Per00Comment = NULL , Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL , Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL , " +
                        "Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL , Per04AttendCode = 0 , Per04Reason = 0 , Per04Comment = NULL , Per05AttendCode = 0 , Per05Reason = 0 , Per05Comment = NULL ";
        }
        else if (att_code == 2) // PM
        {
            // PM clears a trailing block chosen by exact count. A count of 5 clears Per03 to
            // Per05, and a count of 9 clears Per05 to Per09.
            if (current_periods_count == 1)
                sqlstr += "  Per01AttendCode = 0 , Per01Reason = 0 , Per01Comment = NULL ";
            if (current_periods_count == 2)
                sqlstr += "  Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL ";
            if (current_periods_count == 3)
                sqlstr += "  Per02AttendCode = 0 , Per02Reason = 0 , Per02Comment = NULL , Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL ";
            if (current_periods_count == 4)
                sqlstr += "  Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL , Per04AttendCode = 0 , Per04Reason = 0 , Per04Comment = NULL ";
            if (current_periods_count == 5)
                sqlstr += "  Per03AttendCode = 0 , Per03Reason = 0 , Per03Comment = NULL , Per04AttendCode = 0 , Per04Reason = 0 , Per04Comment = NULL , " +
                        "Per05AttendCode = 0 , Per05Reason = 0 , Per05Comment = NULL ";
            if (current_periods_count == 6)
                sqlstr += "  Per04AttendCode = 0 , Per04Reason = 0 , Per04Comment = NULL , Per05AttendCode = 0 , Per05Reason = 0 , Per05Comment = NULL , " +
                        "Per06AttendCode = 0 , Per06Reason = 0 , Per06Comment = NULL ";
            if (current_periods_count == 7)
                sqlstr += "  Per04AttendCode = 0 , Per04Reason = 0 , Per04Comment = NULL , Per05AttendCode = 0 , Per05Reason = 0 , Per05Comment = NULL , " +
                        "Per06AttendCode = 0 , Per06Reason = 0 , Per06Comment = NULL , Per07AttendCode = 0 , Per07Reason = 0 , Per07Comment = NULL ";
            if (current_periods_count == 8)
                sqlstr += "  Per05AttendCode = 0 , Per05Reason = 0 , Per05Comment = NULL , Per06AttendCode = 0 , Per06Reason = 0 , Per06Comment = NULL , " +
                        "Per07AttendCode = 0 , Per07Reason = 0 , Per07Comment = NULL , Per08AttendCode = 0 , Per08Reason = 0 , Per08Comment = NULL ";
            if (current_periods_count == 9)
                sqlstr += "  Per05AttendCode = 0 , Per05Reason = 0 , Per05Comment = NULL , Per06AttendCode = 0 , Per06Reason = 0 , Per06Comment = NULL , " +
                        "Per07AttendCode = 0 , Per07Reason = 0 , Per07Comment = NULL , Per08AttendCode = 0 , Per08Reason = 0 , Per08Comment = NULL , Per09AttendCode = 0 , Per09Reason = 0 , Per09Comment = NULL ";
        }

        // Records the user and time, and limits the update to the given day through the DayNum
        // column.
        sqlstr += ", UpdateUsername = '" + login_user + "' , UpdateDate = NOW() WHERE DayNum = " + current_day_number.ToString() + ";";

        return sqlstr;
    }

    /// <summary>
    /// This method is called when running the Change Calendar Days process for School Day Only.  
    ///   We set Attendance to 0 (N/A) for the days that do not use periods for attendance.
    /// </summary>
    protected string UpdateAttendanceRecords(int building_number, int att_code, int current_day_number, string login_user)
    {
        // Builds one UPDATE that zeroes AmCode, PmCode or both for one day in the year's
        // Attendance table. Att code 3 clears both, 1 clears AM and 2 clears PM, and any other
        // code returns an empty string. A building number of 0 affects every student's row for the
        // day. Any other number joins Students and limits the update to students whose
        // DbBuildingNumber matches.
        login_user = MySqlHelper.EscapeString(login_user ?? "");
        string sqlstr = "";

        // These table names come from the session year alone. The building only enters the WHERE
        // clause, unlike the period version, which picks a per-building table.
        string attendanceTablename = SqlTableDefinitions.GetAYearTablename("Attendance");
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");

        if (att_code == 3) // Whole day
        {
            if (building_number == 0)
            {
                sqlstr = "UPDATE " + attendanceTablename + " SET AmCode = 0 , PmCode = 0 , UpdateUsername = '" + login_user + "' , UpdateDate = NOW() WHERE DayNumber = " +
                         current_day_number.ToString() + ";";
            }
            else
            {
                sqlstr = "UPDATE " + attendanceTablename + " a, " + studentTablename + " s SET a.AmCode = 0 , a.PmCode = 0 , a.UpdateUsername = '" + login_user +
                         "' , a.UpdateDate = NOW() WHERE a.StuRefNum = s.StuRefNum AND s.DbBuildingNumber = " + building_number.ToString() +
                         " AND a.DayNumber = " + current_day_number.ToString() + ";";
            }
        }
        else if (att_code == 1) // AM
        {
            if (building_number == 0)
            {
                sqlstr = "UPDATE " + attendanceTablename + " SET AmCode = 0 , UpdateUsername = '" + login_user + "' , UpdateDate = NOW() WHERE DayNumber = " +
                         current_day_number.ToString() + ";";
            }
            else
            {
                sqlstr = "UPDATE " + attendanceTablename + " a, " + studentTablename + " s SET a.AmCode = 0 , a.UpdateUsername = '" + login_user +
                         "' , a.UpdateDate = NOW() WHERE a.StuRefNum = s.StuRefNum AND s.DbBuildingNumber = " +
                         building_number.ToString() + " AND a.DayNumber = " + current_day_number.ToString() + ";";
            }
        }
        else if (att_code == 2) // PM
        {
            if (building_number == 0)
            {
                sqlstr = "UPDATE " + attendanceTablename + " SET PmCode = 0 , UpdateUsername = '" + login_user + "' , UpdateDate = NOW() WHERE DayNumber = " +
                         current_day_number.ToString() + ";";
            }
            else
            {
                sqlstr = "UPDATE " + attendanceTablename + " a, " + studentTablename + " s SET a.PmCode = 0 , a.UpdateUsername = '" + login_user +
                         "' , a.UpdateDate = NOW() WHERE a.StuRefNum = s.StuRefNum AND s.DbBuildingNumber = " +
                         building_number.ToString() + " AND a.DayNumber = " + current_day_number.ToString() + ";";
            }
        }

        return sqlstr;
    }
}
