/*
 * Builds a comma-separated state enrollment export for the current building, in either a
 * count-date ("CD") or a year-end ("YE") form chosen by the radio list or by the query string.
 * Page_Load and the radio handler bind the school-day dropdown and read the school's stored day
 * numbers. btn_create_file then calls createStuTable, which defines a string table and has
 * LoadActiveStudents fill it with one header row ("01"), a "02" row per building, a "03" row per
 * student and a closing "04" row. The rows are quote-wrapped and passed to run_print, which names
 * the file from a stored sequence number, advances that number and hands the table to the shared
 * exporter through Session keys.
 */
using RalraTo;

using PrireTia;

using TelmeLio;

using BririVio;

using System;


using System.Data;


using System.Linq;


using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

public partial class WI_ISES_ISL_count_date_and_year_end : System.Web.UI.Page
{
    #region Constants
    public const string KG_THREE_YEAR_OLD = "1";
    public const string KG_FOUR_YEAR_OLD = "2";
    public const string PRE_KINDERGARTEN = "3";
    public const string KG_FIVE_YEAR_OLD = "4";

    #endregion

    /// <summary>
    /// Holds the building's state code; LoadActiveStudents sets it from the current building specs
    /// on each export.
    /// </summary>
    private string state = "";
    
    //====================================================================================================================
    protected void Page_Load(Object sender, EventArgs e)
    {

        // A district-level login sees only the in-district panel and returns here, so none of the
        // day, date or school data below is loaded for it.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            pnl_notindistrict.Visible = false;
            pnl_indistrict.Visible = true;
            return;
        }
        else
        {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
        }

        // check and see if the user is trying to generate a year end file.  if they are, remove the select option and make it a year end export.
        // otherwise, continue on as a count date export.  this way, there is no need for two different pages.

        //clientquerystring will be length 0 if it's going in first (not from year end file generation)
        if (ClientQueryString.Length > 0)
        {
            // Reads the single character right after "file=": "e" selects the year-end export and
            // any other character selects count date. If "file=" is absent, IndexOf gives -1 and
            // the character at index 4 of the query string is read instead.
            if (ClientQueryString.Substring(ClientQueryString.IndexOf("file=") + 5, 1) == "e")
            {
                rbl_select.SelectedValue = "YE";
            }
            else
            {
                rbl_select.SelectedValue = "CD";
            }

            //set
            rbl_select.Visible = false;

            // Exactly one of the two placeholders is visible, since SelectedValue was just set to
            // either "CD" or "YE".
            ph_count_date.Visible = rbl_select.SelectedValue == "CD" ? true : false;
            ph_year_end_date.Visible = rbl_select.SelectedValue == "YE" ? true : false;

            // Year-end mode reloads the stored end-of-year day and locks the dropdown on it;
            // count-date mode leaves the dropdown free for the user to pick a day.
            if (rbl_select.SelectedValue == "YE")
            {
                lbl_period_str.Text = "End of Year Day #:";
                LoadSchoolInfo();
                getDateFromNumber();
                ddl_days.Enabled = false;

                lbl_pertinent_day_info.Text = "If this end of year day number is not correct, please edit it at Edit - Edit School Data.";
            }
            else
            {
                // Copies the picked day value into the hidden label that getDateFromNumber and
                // LoadActiveStudents read.
                lbl_date_num.Text = ddl_days.SelectedValue.ToString();
                lbl_period_str.Text = "Day #:";
                ddl_days.Enabled = true;

                lbl_pertinent_day_info.Text = "If this count date is not correct, please edit it at Edit - Edit School Data.";
            }
            lbl_date_num.Visible = false;
        }

        lbl_info.Text = "";

        // Runs on every request, postbacks included. It rebinds ddl_days and then reselects the
        // day matching the stored YearCapture number, so when that number matches a day, the
        // selection that later event handlers in this request see is the one set here.
        LoadDays();
        LoadSchoolInfo();
        getDateFromNumber();

        ddl_days.ToolTip = "Not available for Year";
    }


    //====================================================================================================================
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Repeats the mode switch from Page_Load for a postback from the radio list: it toggles
        // the two placeholders, relabels the day field and enables or locks ddl_days.
        ph_count_date.Visible = rbl_select.SelectedValue == "CD" ? true : false;
        ph_year_end_date.Visible = rbl_select.SelectedValue == "YE" ? true : false;

        if (rbl_select.SelectedValue == "YE")
        {
            lbl_period_str.Text = "End of Year Day #:";
            LoadSchoolInfo();
            getDateFromNumber();

            ddl_days.Enabled = false;

            lbl_pertinent_day_info.Text = "If this end of year day number is not correct, please edit it at Edit - Edit School Data.";
        }
        else
        {
            // In count-date mode the hidden label follows whatever day is currently selected in
            // the dropdown.
            lbl_date_num.Text = ddl_days.SelectedValue.ToString();
            lbl_period_str.Text = "Day #:";
            ddl_days.Enabled = true;

            lbl_pertinent_day_info.Text = "If this count date is not correct, please edit it at Edit - Edit School Data.";
        }

        lbl_date_num.Visible = false;
    }

    //====================================================================================================================
    protected string CheckDate(string temp_date)
    {
        // Zero-pads the month and day of an m/d/y string, so "1/5/yyyy" becomes "01/05/yyyy".
        // Input of two characters or fewer returns an empty string. Longer input is expected to
        // hold two slashes, because Substring with a missing slash index of -1 throws.
        string ret_date = "";
        if (temp_date.Length > 2)
        {
            int first_slash = temp_date.IndexOf('/');
            int last_slash = temp_date.LastIndexOf('/');
            string month = temp_date.Substring(0, first_slash).PadLeft(2, '0');
            string day = temp_date.Substring(first_slash + 1, last_slash - (first_slash + 1)).PadLeft(2, '0');

            // Everything after the last slash is kept as it is, so a trailing time part would stay
            // attached to the year.
            ret_date = month + "/" + day + "/" + temp_date.Substring(last_slash + 1);
        }

        return ret_date;
    }

    //============================================================================================================================================
    protected int LoadSaveSequence(bool increment_num)
    {
        // we get the sequence number at this time for the purposes of naming the file for export

        int billing_sequence = 0;
        // Reads the ISES_ISL column from the first row of the SequenceNumbers table; Rows[0]
        // throws if that table is empty.
        string tm_table = "SequenceNumbers";

        billing_sequence = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tm_table + ";").Rows[0]["ISES_ISL"]);

        // With increment_num set, the stored value is raised by one and the raised value is
        // returned. For example, a stored 41 returns 41 without increment, or writes 42 and
        // returns 42 with it.
        if (increment_num)
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tm_table + " SET ISES_ISL = " + (billing_sequence + 1).ToString() + ";");
            billing_sequence++;
        }

        return billing_sequence;
    }


    //====================================================================================================================
    protected bool LoadDays()
    {
        // Binds ddl_days with DayNumber as each item's value and text in the form "N - date". A
        // day with no date gets a blank after the dash, so its text never matches a date lookup in
        // getCaptureDateDayNumberFromDate.
        string day_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        DataTable dt_days = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate, CAST(CONCAT(DayNumber,' - ',IFNULL(DayDate,' ')) AS CHAR) AS Day FROM " + day_table);

        ddl_days.DataValueField = "DayNumber";
        ddl_days.DataTextField = "Day";
        ddl_days.DataSource = dt_days;
        ddl_days.DataBind();

        // The return value is always false.
        return false;
    }

    //====================================================================================================================
    protected string buildQuery(string search_type, int daynumber)
    {
        // Produces a SQL fragment that filters on a.DayNumber, and adds a GROUP BY in year-end
        // mode. With daynumber 9, YE gives "AND a.DayNumber < 10 GROUP BY s.StuRefNum" (days up to
        // 9), while CD gives "AND a.DayNumber = 10".
        string q_str = "";

        if (rbl_select.SelectedValue == "YE")
        {
            // no need to order date if YE
            q_str = "AND a.DayNumber < " + (daynumber + 1) + " GROUP BY s.StuRefNum";
        }
        else
        {
            q_str = "AND a.DayNumber = " + (daynumber + 1);
        }

        return q_str;
    }

    //====================================================================================================================
    protected DataTable createStuTable()
    {
        lbl_date_num.Text = (ddl_days.SelectedIndex + 1).ToString();

        DataColumn dc = new DataColumn();
        DataTable datatable = new DataTable();

        // All 39 columns are strings. The header, building and footer rows fill them by position
        // (index 0–4), while student rows fill them by name, so the first five column positions
        // are shared by every row type.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RECORD_TYPE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "WSN_ID";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ENROLL_DATE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CNT_DATE_STATUS";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "THIRD_PARTY_AGENCY";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "THIRD_PARTY_SCHOOL";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DISTRICT_RES";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SCHOOL_ACCOUNTABLE_BLDG";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "REASON_OOD";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PAYER";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ECON_DISADV";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PRIM_DISAB";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ENG_PROF_CODE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ENG_PROF_SCORE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "POSS_ATTENDANCE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ACTUAL_ATTENDANCE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EXIT_TYPE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "COMPLETED_TERM";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PROMOTION";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CREDENTIAL";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RETURN_REG_ED";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EXP_TRANS_DISTRICT";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EXP_TRANS_SCHOOL";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MIGRANT";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SECTION_504";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LONGTERM_US";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "TEST_STATUS";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "OPTIONAL";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PROGRAM_SCHEDULE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ED_ENVIRONMENT";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "NATIVE_LANG_CODE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "HOMELESS";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YEARS_US_SCHOOLS";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SECOND_DISAB";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PARENT_PLACED_PRIVATE";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "IMMIGRANT_T3";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ELL_SERVED";
        datatable.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EARLY_INTERVENING_SERVICES"; 
        datatable.Columns.Add(dc);


        string z_buildings_tablename = SqlTableDefinitions.GetAYearTablename("Students");

        // Gives one row per BuildingNumber among named, attendance-included students of the
        // current database building (grade 98 excluded); LoadActiveStudents writes one "02" block
        // for each of these rows.
        DataTable dt_building = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.DbBuildingNumber , s.BuildingNumber  FROM " + z_buildings_tablename + " s  WHERE s.LastName <> ''   AND s.FirstName <> ''   AND s.Grade <> 98   AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "   AND s.IncludeInAttendance = 1  GROUP BY BuildingNumber ;");


        // Fills the passed table in place, so the same object is returned filled.
        LoadActiveStudents(datatable, dt_building);

        return datatable;
    }


    //====================================================================================================================
    protected void LoadActiveStudents(DataTable dt_student, DataTable dt_buildings)
    {
        // These names are resolved per school year by SqlTableDefinitions; the static_ lookup
        // tables are plain names shared across years.
        string attndview_tablename = SqlTableDefinitions.GetAYearTablename("Attendance_View"); // a_2015_2016.Attendance_View
        string student_tablename = SqlTableDefinitions.GetAYearTablename("Students"); // a_2015_2016.Students
        string daynames_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");

        string scro_query = "StuContactRefOther";
        string tpc_query = "static_thirdpartycodes_wi";
        string pt_query = "static_payertypecodes_WI";
        string sl_query = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string ts_query = "static_teststatuscodes_WI";
        string psc_query = "static_programschedulecodes_WI";
        string esc_query = "static_ellservedcodes_WI";
        string pd_query = "static_primarydisCodes_WI";

        // run massive student query
        // get daynumber
        string cd_day_number = txt_capture_date_day_number.Text;

        // stu_count counts students that get a detail row; prev_sturefnum is declared outside both
        // loops, so it carries over from one building to the next.
        int stu_count = 0;
        long prev_sturefnum = 0;

        DateTime now = DateTime.Now;
        // Gives a header stamp in the form MM-dd-yyyy HH:mm:ss followed by the literal text "
        // CST"; the time itself is DateTime.Now on the server.
        string time = string.Format("{0:MM'-'dd'-'yyyy HH':'mm':'ss' CST'}", now);

        state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        DataTable dt_attend = new DataTable();

        // for special days, like Year End, normal attendance calc is going to get messed up because it ignores special attend days.
        // therefore, for this count date, we'll run through our special attend day function.
        int starting_day_number = 1;
        // The attendance window runs from day 1 to the day number that createStuTable put in
        // lbl_date_num, so the label must hold a number in Int16 range or this conversion throws.
        int ending_day_number = Convert.ToInt16(lbl_date_num.Text);
        string scs_query = "static_kindergartengroups";
        string attendsysteachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // The fall year from Session limits each disability join below to code rows whose
        // StartYearAsOfFall/EndYearAsOfFall range contains it, with a NULL bound treated as open.
        short suite_yearascoffall = Convert.ToInt16(Session["schoolSpecsYear"]);

        // The joined student query returns one row per student per attendance day in the window
        // (or one row with zeros when there is none), carrying every field the detail row needs.
        // Only students with IsIncludeInStateReporting = 1 are included, so later lookups by
        // StuRefNum take the first of possibly many rows.
        DataTable dt_special_calc = Attendance.CalcAttendanceSpecialDays
            (
            "SELECT s.StuRefNum, s.DbBuildingNumber AS Building, s.BuildingNumber, s.IsMember, s.IsIncludeInStateReporting, s.IncludeInAttendance, s.GeneralStateID AS WSN_ID, s.Grade, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, s.ResidentDistrict AS DISTRICT_RES, s.AccountableBuilding AS SCHOOL_ACCOUNTABLE_BLDG, s.LepPart AS ENG_PROF_CODE, s.LepProfLevel AS ENG_PROF_SCORE, s.Credential AS CREDENTIAL, s.CompletedTerm AS COMPLETED_TERM, s.Promotion AS PROMOTION, s.Homeless AS HOMELESS, s.YearsInUSSchools AS YEARS_US_SCHOOLS, s.SD_MultipleDisability1, s.SD_MultipleDisability2, s.SD_MultipleDisability3, s.SD_MultipleDisability4, s.SD_MultipleDisability5, s.IsParentPlacedPrivateCheck AS PARENT_PLACED_PRIVATE,  s.DateOfBirth, s.IsHas504Plan AS SECTION_504, s.EarlyInterveningServices AS EARLY_INTERVENING_SERVICES, s.EducationEnvironment AS ED_ENVIRONMENT, s.ReasonOutOfDistrict as REASON_OOD, s.LanguageIso as NATIVE_LANG_CODE, s.PayerDistrictNum, a.DayNumber AS dummydaynum, (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber, (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode, (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode, IFNULL(t.TeacherNumber, 0) AS TeacherNumber, t.Teacher, scro.EntryDateSchool AS ENROLL_DATE, scro.Migrant AS MIGRANT, scro.BirthState, '000' AS CNT_DATE_STATUS, esc.EllServedCode AS ELL_SERVED, pd.CodeID AS PRIM_DISAB, sd1.CodeID AS SECONDARY_DISABILITY1, sd2.CodeID AS SECONDARY_DISABILITY2, sd3.CodeID AS SECONDARY_DISABILITY3, sd4.CodeID AS SECONDARY_DISABILITY4, sd5.CodeID AS SECONDARY_DISABILITY5, psc.ProgramScheduleCodeShortDescription AS PROGRAM_SCHEDULE, pt.PayerTypeCode AS PAYER, sl.LunchStatus, tpc.ThirdPartyCode, tpc.AgencyCode AS THIRD_PARTY_AGENCY, tpc.SchoolCode AS THIRD_PARTY_SCHOOL, ts.StatusCode AS TEST_STATUS  FROM " + student_tablename + " s  LEFT JOIN " + scro_query + " scro  ON s.StuRefNum = scro.StuRefNum  LEFT JOIN " + attendsysteachers_tablename + " t  ON s.HomeRoom = t.TeacherNumber  LEFT JOIN " + attndview_tablename + " a  ON s.StuRefNum = a.StuRefNum  AND a.DayNumber BETWEEN " + starting_day_number + " AND " + ending_day_number + "  LEFT JOIN " + tpc_query + " tpc  ON s.ThirdParty = tpc.ThirdPartyCode  LEFT JOIN " + pt_query + " pt  ON s.PayerType = pt.PayerTypeCode  LEFT JOIN " + sl_query + " sl  ON s.StuRefNum = sl.StuRefNum  LEFT JOIN " + ts_query + " ts  ON s.TestStatus = ts.StatusCode  LEFT JOIN " + psc_query + " psc  ON s.KindergartenGroup = psc.CodeNumber  LEFT JOIN " + esc_query + " esc  ON s.EllServed = esc.EllServedCode  LEFT JOIN " + pd_query + " pd  ON s.PrimaryDisability = pd.CodeNumber  AND (pd.StartYearAsOfFall IS NULL OR pd.StartYearAsOfFall <= " + suite_yearascoffall + ")  AND (pd.EndYearAsOfFall IS NULL OR pd.EndYearAsOfFall >= " + suite_yearascoffall + ")  LEFT JOIN " + pd_query + " sd1  ON s.SD_MultipleDisability1 = sd1.CodeNumber  AND (sd1.StartYearAsOfFall IS NULL OR sd1.StartYearAsOfFall <= " + suite_yearascoffall + ")  AND (sd1.EndYearAsOfFall IS NULL OR sd1.EndYearAsOfFall >= " + suite_yearascoffall + ")  LEFT JOIN " + pd_query + " sd2  ON s.SD_MultipleDisability2 = sd2.CodeNumber  AND (sd2.StartYearAsOfFall IS NULL OR sd2.StartYearAsOfFall <= " + suite_yearascoffall + ")  AND (sd2.EndYearAsOfFall IS NULL OR sd2.EndYearAsOfFall >= " + suite_yearascoffall + ")  LEFT JOIN " + pd_query + " sd3  ON s.SD_MultipleDisability3 = sd3.CodeNumber  AND (sd3.StartYearAsOfFall IS NULL OR sd3.StartYearAsOfFall <= " + suite_yearascoffall + ")  AND (sd3.EndYearAsOfFall IS NULL OR sd3.EndYearAsOfFall >= " + suite_yearascoffall + ")  LEFT JOIN " + pd_query + " sd4  ON s.SD_MultipleDisability4 = sd4.CodeNumber  AND (sd4.StartYearAsOfFall IS NULL OR sd4.StartYearAsOfFall <= " + suite_yearascoffall + ")  AND (sd4.EndYearAsOfFall IS NULL OR sd4.EndYearAsOfFall >= " + suite_yearascoffall + ")  LEFT JOIN " + pd_query + " sd5  ON s.SD_MultipleDisability5 = sd5.CodeNumber  AND (sd5.StartYearAsOfFall IS NULL OR sd5.StartYearAsOfFall <= " + suite_yearascoffall + ")  AND (sd5.EndYearAsOfFall IS NULL OR sd5.EndYearAsOfFall >= " + suite_yearascoffall + ")  WHERE s.IsIncludeInStateReporting = 1   AND s.LastName <> ''   AND s.FirstName <> ''   AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "   AND s.Grade <> 98;"
            );

        // Lists the same state-reporting students with zeroed tally columns; no attendance column
        // is selected, so DISTINCT collapses the rows that the attendance join repeats. This list
        // drives the per-building loop, and together with dt_special_calc it is the input to
        // CalcAttendance.
        DataTable dt_students_found = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT    CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.StudentID , s.StuRefNum , s.FirstName , s.LastName , s.Grade , s.BuildingNumber , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, s.County , s.ResidentStatus , s.Transported , s.Homeroom  FROM " + student_tablename + " s  LEFT JOIN " + attndview_tablename + " a   ON s.StuRefNum = a.StuRefNum   AND a.DayNumber BETWEEN " + starting_day_number + " AND " + ending_day_number + "  LEFT JOIN " + scs_query + " kg   ON kg.KindergartenGroupType = s.KindergartenGroup  WHERE s.LastName <> ''   AND s.FirstName <> ''   AND s.Grade <> 98   AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "   AND s.IsIncludeInStateReporting = 1;");
        // The result is searched by sturefnum in year-end mode for its AbsT and PresT totals over
        // days starting_day_number to ending_day_number.
        dt_attend = RalraTo.Attendance_thread_safe.CalcAttendance(dt_special_calc, dt_students_found, starting_day_number, ending_day_number);

        // Reads the sequence number without advancing it; run_print reads the same stored value
        // for the file name and only then advances it. A stored 41 therefore gives "00041" here
        // and "_ISL_00041" in the name, and leaves 42 in the table.
        int seq = LoadSaveSequence(false); // false == NOT increment the file number.. This is to generate the file number so that it can go into the header.

        // generate a header.

        // run through the buildings and dump to export
        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            // Each building row filters the student list by its BuildingNumber; a building with no
            // matching students still gets its "02" row.
            string build_id = dt_buildings.Rows[i]["BuildingNumber"].ToString();

            string search_stu_str = "BuildingNumber = " + build_id;
            DataRow[] dr_students_found = dt_students_found.Select(search_stu_str);

            // put out a header line for the file
            if (i == 0)
            {
                // The "01" header is written only once, before the first building, and holds
                // record type, time stamp, five-digit sequence, "TFS" and district number in
                // positions 0–4.
                DataRow drh = dt_student.NewRow();
                drh[0] = "01";
                drh[1] = time;
                drh[2] = seq.ToString().PadLeft(5, '0');
                drh[3] = "TFS";
                drh[4] = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;

                dt_student.Rows.Add(drh);
            }


            // Building row: record type "02", building number padded to four digits, the export
            // mode "CD" or "YE", the text "20" followed by lic_yearAsOfFall + 1, and a blank fifth
            // cell.
            DataRow dr = dt_student.NewRow();
            dr[0] = "02";
            dr[1] = build_id.PadLeft(4, '0'); // BUILD_ID
            dr[2] = rbl_select.SelectedValue;
            dr[3] = "20" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1);
            dr[4] = "";
            dt_student.Rows.Add(dr);


            //loop through the StuRefNums, and then go back for the attend and district for each one.
            for (int j = 0; j < dr_students_found.Length; j++)
            {
                // A new row is created for every listed student, but it is added only when the
                // student passes both checks below.
                DataRow drs = dt_student.NewRow();

                Int64 new_sturefnum = Convert.ToInt64(dr_students_found[j]["StuRefNum"]);

                // Only consecutive repeats of the same StuRefNum are skipped; a student who
                // appears again after a different student would be processed again.
                if (new_sturefnum != prev_sturefnum)
                {
                    prev_sturefnum = new_sturefnum;

                    // go through first dump, and get all student info into a dir
                    DataRow[] dr_students_dump;

                    //prepare a select statement for the Dregs table
                    string select_find_str_calc = "StuRefNum = " + new_sturefnum;
                    // Students with no row in the joined query produce no detail row and are not
                    // counted.
                    dr_students_dump = dt_special_calc.Select(select_find_str_calc);

                    if (dr_students_dump.Length > 0)
                    {
                        stu_count++;

                        string export_student_absent_days = "";
                        string export_student_present_days = "";

                        if (rbl_select.SelectedValue == "YE")
                        {

                            // Year-end attendance defaults to "0.0" for both fields when
                            // CalcAttendance has no row for the student.
                            export_student_absent_days = "0.0";
                            export_student_present_days = "0.0";

                            double days_absent = 0.0;

                            string search_str = "sturefnum = '" + new_sturefnum + "'";
                            DataRow[] dr_attend_found = dt_attend.Select(search_str);
                            if (dr_attend_found.Length != 0)
                            {
                                days_absent = Convert.ToDouble(dr_attend_found[0]["AbsT"]);
                                double days_present = Convert.ToDouble(dr_attend_found[0]["PresT"]);

                                export_student_present_days = days_present.ToString("N1");
                                // export_student_absent_days carries possible days (present plus
                                // absent) and export_student_present_days carries present days,
                                // matching the POSS_ATTENDANCE and ACTUAL_ATTENDANCE columns. For
                                // example, PresT 170.5 and AbsT 9.5 give "180.0" and "170.5".
                                export_student_absent_days = (days_present + days_absent).ToString("N1");
                            }
                        }

                        string export_student_bheda = "";
                        // Count-date status is decided by one query per student on the capture day
                        // number shown in txt_capture_date_day_number.
                        if (rbl_select.SelectedValue == "CD")
                        {
                            // if pres then p
                            DataTable dt_capturedate; ;
                            dt_capturedate = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , d.DayDate AS Date , a.DayNumber , a.AMcode , x3.AMPMDescription AS AM_code_desc , a.PMcode , x4.AMPMDescription AS PM_code_desc , s.IncludeInAttendance  FROM " + attndview_tablename + " a  LEFT JOIN " + student_tablename + " s  ON s.StuRefNum = a.StuRefNum  LEFT JOIN static_attendanceampmcodes x3  ON x3.AmPmCode = a.AMcode  LEFT JOIN static_attendanceampmcodes x4  ON x4.AmPmCode = a.PMcode  LEFT JOIN " + daynames_tablename + " d  ON d.DayNumber = a.DayNumber  WHERE a.DayNumber = " + cd_day_number + " AND a.StuRefNum = " + new_sturefnum + "; ");

                            // Only exactly one attendance row on that day is examined. With no
                            // row, or with several, the student is reported present ("P").
                            if (dt_capturedate.Rows.Count == 1)
                            {
                                string am_desc = dt_capturedate.Rows[0]["AM_code_desc"].ToString();
                                string pm_desc = dt_capturedate.Rows[0]["PM_code_desc"].ToString();

                                // An attendance-included student is "P" when either half-day
                                // description is "Pres" and "A" otherwise; a student not included
                                // in attendance is always "P".
                                if (Convert.ToBoolean(dt_capturedate.Rows[0]["IncludeInAttendance"]) == true)
                                {
                                    if (am_desc.Trim() == "Pres" || pm_desc.Trim() == "Pres")
                                    { export_student_bheda = "P"; }
                                    else
                                    { export_student_bheda = "A"; }
                                }
                                else
                                {
                                    export_student_bheda = "P";
                                }
                            }
                            else
                            {
                                export_student_bheda = "P";
                            }
                        }

                        // export_entry_date holds the BirthState value; the value "ZZ" switches on
                        // the years-in-US and immigrant logic in count-date mode.
                        string export_entry_date = dr_students_dump[0]["BirthState"].ToString();

                        string export_gen_state_id_num = dr_students_dump[0]["WSN_ID"].ToString();
                        string export_entry_date_school = dr_students_dump[0]["ENROLL_DATE"].ToString();
                        // The enrollment date is passed to CheckDate to get a zero-padded month
                        // and day.
                        export_entry_date_school = CheckDate(export_entry_date_school);

                        string export_third_party_agency = dr_students_dump[0]["THIRD_PARTY_AGENCY"].ToString();
                        string export_third_party_school = dr_students_dump[0]["THIRD_PARTY_SCHOOL"].ToString();
                        string export_student_hdr_district = dr_students_dump[0]["DISTRICT_RES"].ToString();
                        string export_reason_ood = dr_students_dump[0]["REASON_OOD"].ToString();
                        string export_disability = dr_students_dump[0]["PRIM_DISAB"].ToString();
                        // The accountable building is filled, padded to four digits, only when the
                        // resident district differs from this district, the primary disability
                        // code is not "N" and the out-of-district reason is "RES"; otherwise it
                        // stays blank.
                        string export_school_acctble_bldg = "";

                        // if its not blank and its not in the home district
                        if (export_student_hdr_district != Lic_Specs.CurrentBuildingSpecs().lic_DistNum.ToString() && export_disability != "N" && export_reason_ood == "RES")
                        {
                            export_school_acctble_bldg = dr_students_dump[0]["SCHOOL_ACCOUNTABLE_BLDG"].ToString().PadLeft(4, '0');
                        }

                        // Payer is exported only in count-date mode. A payer of "0000" is replaced
                        // by the student's PayerDistrictNum text.
                        string export_payer = "";
                        string payer_district = "";
                        if (rbl_select.SelectedValue == "CD")
                        {
                            export_payer = dr_students_dump[0]["PAYER"].ToString();

                            //this is a hack, if payer is 0000, put in the PayerDistrictNum that we created when they loaded in their data, to fulfill MPU 1 (and only 1) district requirement
                            if (export_payer == "0000")
                            {
                                payer_district = dr_students_dump[0]["PayerDistrictNum"].ToString();
                                if (payer_district != null)
                                {
                                    export_payer = payer_district;
                                }
                            }
                        }
                        string export_grade = "";
                        string export_k_group = "";

                        // Grade is padded to two digits, so 5 becomes "05" and kindergarten (0)
                        // becomes "00".
                        string grade_orig = Convert.ToString(dr_students_dump[0]["Grade"]).PadLeft(2, '0');

                        // if student is a 0 (kindergarten), get the grade level placement
                        // otherwise, go as normal
                        if (grade_orig == "00")
                        {
                            // For kindergarten the KindergartenGroup value (which the query zeroes
                            // for other grades) picks the school-data line that gives the grade
                            // placement code.
                            export_k_group = dr_students_dump[0]["KindergartenGroup"].ToString();

                            export_grade = GetGradeLevelPlacement(export_k_group);
                        }
                        else
                        {
                            export_grade = grade_orig;
                        }

                        //econ disad
                        string export_econ_disad = "N";

                        // Economic status is "F" or "R" when LunchStatus is exactly that letter,
                        // and "N" for any other value, including empty.
                        string export_lunch_code = dr_students_dump[0]["LunchStatus"].ToString();
                        if (export_lunch_code == "F") { export_econ_disad = "F"; }
                        if (export_lunch_code == "R") { export_econ_disad = "R"; }

                        string export_eng_prof_code = dr_students_dump[0]["ENG_PROF_CODE"].ToString();
                        // ENG_PROF_CODE must be numeric text: an empty or non-numeric value throws
                        // here. test_lep keeps the original number, and a value from 1 to 6 later
                        // enables years in US schools and ELL served.
                        int test_lep = Convert.ToInt32(export_eng_prof_code); //check if lep value is between 1 and 6
                        // Code "0" is exported as "7". Later checks against "7" therefore treat an
                        // original 0 and an original 7 alike, while test_lep still holds 0.
                        if (export_eng_prof_code == "0") { export_eng_prof_code = "7"; } // not applicable

                        string export_eng_prof_level = "";
                        string export_exit_date = "";
                        // One drop-code query runs for every student, but its result reaches the
                        // EXIT_TYPE column only in year-end mode, by way of export_exit_date.
                        string export_exit_type = GetExitTypeFromAttendance(dr_students_dump[0]);

                        string export_comp_term = "";
                        string export_promotion = "";
                        string export_cred = "";
                        string export_test = "";
                        string export_prog_sched = "";
                        string export_years_us_schools = "";
                        string export_immigrant_title_yns = "";
                        string export_504_plan = "";
                        String export_earlyinterventservices_yns = "";
                        string export_special_ed_env_place = "";

                        // Year-end rows carry promotion, completed term, credential, exit type and
                        // an early-intervening flag ("Y" only for the value "1"); count-date rows
                        // leave these blank and fill the fields in the else branch instead.
                        if (rbl_select.SelectedValue == "YE")
                        {
                            export_promotion = dr_students_dump[0]["PROMOTION"].ToString();
                            export_comp_term = dr_students_dump[0]["COMPLETED_TERM"].ToString();
                            export_earlyinterventservices_yns = "N"; if (dr_students_dump[0]["EARLY_INTERVENING_SERVICES"].ToString() == "1") { export_earlyinterventservices_yns = "Y"; }
                            export_cred = dr_students_dump[0]["CREDENTIAL"].ToString();
                            export_exit_date = export_exit_type; // the exit type only goes out on the year end file
                        }
                        else
                        {
                            // Count-date only fields follow: test status, kindergarten program
                            // schedule, years in US schools, immigrant flag, 504 plan and
                            // special-education environment.
                            export_test = dr_students_dump[0]["TEST_STATUS"].ToString();

                            // if KG pull the program schedule
                            // otherwise blank

                            string temp_k_group = "";
                            // Program schedule is looked up only for kindergarten and stays blank
                            // for every other grade.
                            if (grade_orig == "00")
                            {
                                temp_k_group = dr_students_dump[0]["KindergartenGroup"].ToString();
                                export_prog_sched = GetProgramSchedule(temp_k_group);
                            }

                            // years in us
                            string temp_years_us_schools = dr_students_dump[0]["YEARS_US_SCHOOLS"].ToString();

                            // Years in US schools is exported when BirthState is "ZZ" or the
                            // original English proficiency code is 1–6.
                            if (export_entry_date == "ZZ" || (test_lep > 0 && test_lep < 7))
                            {
                                export_years_us_schools = temp_years_us_schools;
                            }

                            int temp_int_ll = 0;
                            // A non-empty years value must be an integer, or Convert.ToInt32
                            // throws; an empty value counts as 0.
                            if (temp_years_us_schools.Length > 0) { temp_int_ll = Convert.ToInt32(temp_years_us_schools); }

                            export_immigrant_title_yns = "N";
                            // if these conditions are true
                            // then there is an age conversion
                            int age_of_student_cd = 0;
                            // The immigrant flag can become "Y" only for a "ZZ" BirthState with
                            // fewer than 3 years in US schools.
                            if (export_entry_date == "ZZ" && temp_int_ll < 3)
                            {
                                // Age is measured at the capture day's date; GetDateFromDayNumber
                                // reruns the DayNames query for each student who reaches this
                                // branch.
                                string z_dob = dr_students_dump[0]["DateOfBirth"].ToString();

                                //condition for CD export
                                string z_birthday_at_cdate = GetDateFromDayNumber(txt_capture_date_day_number.Text);

                                // Age stays 0, and the flag stays "N", when either date is blank.
                                // Otherwise ages 3 through 21 give "Y": for example, age 2 or age
                                // 22 gives "N" and age 21 gives "Y".
                                if (z_dob != "" && z_dob != null && z_birthday_at_cdate != "" && z_birthday_at_cdate != null)
                                {
                                    DateTime back_date = Convert.ToDateTime(z_dob);
                                    DateTime cap_date = Convert.ToDateTime(z_birthday_at_cdate);
                                    age_of_student_cd = GalmeNia.Common_thread_safe.CalculateAgeOnGivenDate(back_date, cap_date);
                                }

                                //if the conditions are met, then it is Yes (y)
                                if (age_of_student_cd > 2 && age_of_student_cd < 22)
                                {
                                    export_immigrant_title_yns = "Y";
                                }

                            }

                            //504_plan
                            string temp_has_504 = dr_students_dump[0]["SECTION_504"].ToString();
                            // yes and no
                            export_504_plan = "N";
                            // A boolean column shows up as "True" through ToString, so both "True"
                            // and "1" map to "Y"; anything else is "N".
                            if (temp_has_504 == "True" || temp_has_504 == "1") { export_504_plan = "Y"; }

                            // The education environment is exported only when the primary
                            // disability code, trimmed, is not "N".
                            if (export_disability.Trim() != "N")
                            {
                                export_special_ed_env_place = dr_students_dump[0]["ED_ENVIRONMENT"].ToString();
                            }
                        }


                        string export_poss_attend = ""; // sa_sel_days_att_mem
                        string export_actual_attend = ""; // sa_sel_days_abs
                        string export_return_reg_ed = ""; //ref_ret_to_reg_ed

                        string export_exp_trans_district = "";
                        string export_exp_trans_school = "";


                        // Migrant follows the same True/1 rule as the 504 plan.
                        string export_mig = "N";
                        string temp_is_migrant = dr_students_dump[0]["MIGRANT"].ToString();
                        if (temp_is_migrant == "True" || temp_is_migrant == "1") { export_mig = "Y"; } // yes True or 1  no False or 0

                        string export_longterm_us = "";

                        string export_optional = "";

                        string export_native_lang_test = "";
                        if (rbl_select.SelectedValue == "CD" && export_eng_prof_code != "7")
                        {
                            export_native_lang_test = dr_students_dump[0]["NATIVE_LANG_CODE"].ToString();
                        }

                        string export_homeless = "N";
                        // Any HOMELESS text other than "0", including an empty value from a NULL,
                        // gives "Y".
                        if (dr_students_dump[0]["HOMELESS"].ToString() != "0") { export_homeless = "Y"; }

                        string export_secondary_disability = "";

                        // The five secondary disability codes are joined with colons, skipping
                        // blanks and "N". For example, "A","N","","B","C" gives "A:B:C".
                        string[] s_sec_disab = new string[5];
                        s_sec_disab[0] = dr_students_dump[0]["SECONDARY_DISABILITY1"].ToString();
                        s_sec_disab[1] = dr_students_dump[0]["SECONDARY_DISABILITY2"].ToString();
                        s_sec_disab[2] = dr_students_dump[0]["SECONDARY_DISABILITY3"].ToString();
                        s_sec_disab[3] = dr_students_dump[0]["SECONDARY_DISABILITY4"].ToString();
                        s_sec_disab[4] = dr_students_dump[0]["SECONDARY_DISABILITY5"].ToString();

                        // The first pass counts the codes that will be kept, so the second pass
                        // can tell which kept code is the last one and leave off its trailing
                        // colon.
                        int sec_disable_item_count = 0;
                        string temp_sec_disabs = "";
                        for (int u = 0; u < s_sec_disab.Length; u++)
                        {
                            temp_sec_disabs = s_sec_disab[u].Trim();
                            if (temp_sec_disabs != null && temp_sec_disabs.Length > 0 && temp_sec_disabs != "N")
                            {
                                sec_disable_item_count = sec_disable_item_count + 1;
                            }
                        }

                        string data_sec_disabs = "";
                        int sec_disable_items_added = 0;
                        for (int u2 = 0; u2 < s_sec_disab.Length; u2++)
                        {
                            temp_sec_disabs = s_sec_disab[u2].Trim();
                            if (temp_sec_disabs != null && temp_sec_disabs.Length > 0 && temp_sec_disabs != "N")
                            {
                                sec_disable_items_added = sec_disable_items_added + 1;
                                // The colon is left off only when this code is the last one kept.
                                if (sec_disable_items_added == sec_disable_item_count) // no colon on the last item
                                {
                                    data_sec_disabs = data_sec_disabs + temp_sec_disabs;
                                }
                                else
                                {
                                    data_sec_disabs = data_sec_disabs + temp_sec_disabs + ":";
                                }
                            }
                        }
                        export_secondary_disability = data_sec_disabs;

                        string export_parent_private = "N";
                        // Parent-placed-private can be "Y" only when there is a primary disability
                        // (code not "N"), and then only for "True" or "1".
                        if (export_disability != "N")
                        {
                            string export_temp_par_pri = dr_students_dump[0]["PARENT_PLACED_PRIVATE"].ToString();
                            if (export_temp_par_pri == "True" || export_temp_par_pri == "1") { export_parent_private = "Y"; }
                        }

                        string export_ell_served = "";

                        // ELL served is filled only for original proficiency codes 1 through 6.
                        if (test_lep > 0 && test_lep < 7)
                        {
                            export_ell_served = dr_students_dump[0]["ELL_SERVED"].ToString();
                        }

                        // Detail rows are filled by column name. GRADE and DISTRICT_RES get extra
                        // zero-padding here; the other values go in as prepared above.
                        drs["RECORD_TYPE"] = "03";
                        drs["WSN_ID"] = export_gen_state_id_num;
                        drs["ENROLL_DATE"] = export_entry_date_school;
                        drs["CNT_DATE_STATUS"] = export_student_bheda;
                        drs["THIRD_PARTY_AGENCY"] = export_third_party_agency;
                        drs["THIRD_PARTY_SCHOOL"] = export_third_party_school;
                        drs["DISTRICT_RES"] = export_student_hdr_district.PadLeft(4, '0');
                        drs["SCHOOL_ACCOUNTABLE_BLDG"] = export_school_acctble_bldg;
                        drs["REASON_OOD"] = export_reason_ood;
                        drs["PAYER"] = export_payer;
                        drs["GRADE"] = export_grade.PadLeft(2, '0');
                        drs["ECON_DISADV"] = export_econ_disad;
                        drs["PRIM_DISAB"] = export_disability;
                        drs["ENG_PROF_CODE"] = export_eng_prof_code;
                        drs["ENG_PROF_SCORE"] = export_eng_prof_level;
                        // POSS_ATTENDANCE and ACTUAL_ATTENDANCE are blank in count-date mode,
                        // because the attendance strings are only set in the year-end branch.
                        drs["POSS_ATTENDANCE"] = export_student_absent_days;
                        drs["ACTUAL_ATTENDANCE"] = export_student_present_days;
                        drs["EXIT_TYPE"] = export_exit_date;
                        drs["COMPLETED_TERM"] = export_comp_term;
                        drs["PROMOTION"] = export_promotion;
                        drs["CREDENTIAL"] = export_cred;
                        drs["RETURN_REG_ED"] = export_return_reg_ed;
                        drs["EXP_TRANS_DISTRICT"] = export_exp_trans_district;
                        drs["EXP_TRANS_SCHOOL"] = export_exp_trans_school;
                        drs["MIGRANT"] = export_mig;
                        drs["SECTION_504"] = export_504_plan;
                        drs["LONGTERM_US"] = export_longterm_us;
                        drs["TEST_STATUS"] = export_test;
                        drs["OPTIONAL"] = export_optional;
                        drs["PROGRAM_SCHEDULE"] = export_prog_sched;
                        drs["ED_ENVIRONMENT"] = export_special_ed_env_place;
                        drs["NATIVE_LANG_CODE"] = export_native_lang_test;
                        drs["HOMELESS"] = export_homeless;
                        drs["YEARS_US_SCHOOLS"] = export_years_us_schools;
                        drs["SECOND_DISAB"] = export_secondary_disability;
                        drs["PARENT_PLACED_PRIVATE"] = export_parent_private;
                        drs["IMMIGRANT_T3"] = export_immigrant_title_yns;
                        drs["ELL_SERVED"] = export_ell_served;
                        drs["EARLY_INTERVENING_SERVICES"] = export_earlyinterventservices_yns;

                        dt_student.Rows.Add(drs);
                    }
                }


            } // big for loop thru each student

        } // for loop thru each building

        //add footer row
        DataRow drt = dt_student.NewRow();
        // The footer row fills only the first two positions, which matches the two cells
        // wrapQuotes wraps for "04".
        drt[0] = "04";
        drt[1] = "EOF";
        dt_student.Rows.Add(drt);

        // Quoting must come last and run once: wrapQuotes chooses each row's width from its
        // unwrapped first cell, which it then overwrites.
        wrapQuotes(dt_student);

    }

    //trying to find a way to export to excel with leading zeros.  this seems to be the ticket.
    protected void wrapQuotes(DataTable dt_output)
    {
        // num_cols carries over between rows, so a row whose first cell is none of 01–04 reuses
        // the previous row's width; every row this page builds has one of those four codes.
        int num_cols = 0;
        for (int i = 0; i < dt_output.Rows.Count; i++)
        {
            // end of file
            if (dt_output.Rows[i][0].ToString() == "04")
            {
                // Widths per record type: "04" wraps 2 cells, "03" all 39, "02" 4 (its blank fifth
                // cell is left as it is), and "01" 5.
                num_cols = 2;
            }

            // detail rows
            if (dt_output.Rows[i][0].ToString() == "03")
            {
                num_cols = dt_output.Columns.Count;
            }

            // building cols
            if (dt_output.Rows[i][0].ToString() == "02")
            {
                num_cols = 4;
            }

            // header row
            if (dt_output.Rows[i][0].ToString() == "01")
            {
                num_cols = 5;
            }

            // Each cell but the last becomes "value", with the comma stored inside the cell text,
            // and the last becomes "value". The field separators therefore live in the data
            // itself; run_print passes an empty ExportFileDelimiter alongside this table.
            for (int j = 0; j < num_cols; j++)
            {
                // every column is wrapped in quotes
                if (j < num_cols - 1)
                {
                    dt_output.Rows[i][j] = "\"" + dt_output.Rows[i][j].ToString() + "\",";

                }
                else
                {
                    dt_output.Rows[i][j] = "\"" + dt_output.Rows[i][j].ToString() + "\"";
                }
            }
        }
    }




    //====================================================================================================================
    protected string ConvertString(string str_date)
    {
        // 20100127
        //  1/27/2010
        // something like that 

        string ret_date = "00000000";

        // Any exception, such as a string too short for a Substring, leaves the "00000000"
        // default.
        try
        {
            int first_dash = str_date.IndexOf('-');

            // Input with no dash, or with a dash at position 0, is read as yyyy?mm?dd…: characters
            // 0–3, 5–6 and 8 onward are joined, so "yyyy/mm/dd" becomes "yyyymmdd".
            if (first_dash < 1)
            {
                ret_date = str_date.Substring(0, 4) + str_date.Substring(5, 2) + str_date.Substring(8);
            }
            else
            {
                // Input with a dash at position 1 or later takes the 11 characters after that
                // first dash, reformats them through ReformatDateForMySQL, and slices the result
                // the same way as the first branch.
                str_date = str_date.Substring(first_dash + 1, 11);

                ret_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_date); //translate date
                ret_date = ret_date.Substring(0, 4) + ret_date.Substring(5, 2) + ret_date.Substring(8);
            }
        }
        catch (Exception)
        {
        }

        return ret_date;
    }


    //====================================================================================================================
    protected string getDayName(string str_date)
    {
        // we need name and date to display.  kind of mashing this together
        string ret_str = "";

        // Returns the text of the first dropdown item whose value equals str_date, or "" when none
        // does.
        for (int i = 0; i < ddl_days.Items.Count; i++)
        {
            if (str_date == ddl_days.Items[i].Value)
            {
                ret_str = ddl_days.Items[i].Text;
                break;
            }
        }

        return ret_str;
    }

    //====================================================================================================================
    protected string GetExitTypeFromAttendance(DataRow dr_student)
    {
        // go through attendance, find first drop code from last day to first day
        // find first drop code.
        // blank otherwise

        string retstring = "";

        // Finds the student's latest attendance day that has a non-empty DropCode, thanks to
        // DayNumber descending order, and returns its DropCodeAlpha.
        string tablename = SqlTableDefinitions.GetAYearTablename("Attendance_View"); // a_2015_2016.Attendance_View
        string tb_name = "Static_AttendanceDropCodes_WI";

        string temp_sturefnum = dr_student["StuRefNum"].ToString();

        DataTable dt_drop = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.StuRefNum, a.DayNumber, a.AmCode, a.PmCode, adc.DropCodeAlpha as DropCode FROM " + tablename + " a  LEFT JOIN " + tb_name + " adc  ON a.DropCode = adc.DropCode  WHERE StuRefNum = " + temp_sturefnum + " AND a.DropCode != ''   ORDER BY a.DayNumber Desc;");

        retstring = "";
        // The result is "" when there is no drop day, and also when that day's code has no row in
        // the static drop-code table, because the LEFT JOIN then yields NULL.
        if (dt_drop.Rows.Count > 0)
        {
            retstring = dt_drop.Rows[0]["DropCode"].ToString();
        }
        return retstring;
    }

    //====================================================================================================================
    protected void run_print(DataTable dt_students_found)
    {
        int filenum = 0;
        string file_str = "";

        // 1: Get info from DB
        string buildings_tablename = SqlTableDefinitions.GetAYearTablename("Students"); // a_2015_2016.Students

        // Converting through Int16 removes any leading zeros from the building number before it is
        // padded again below.
        string z_buildnum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString();

        //query to see if this is a single building or a multi-building
        string temp_query = "SELECT DISTINCT s.BuildingNumber FROM " + buildings_tablename + " s  WHERE s.DbBuildingNumber=" + z_buildnum + " AND s.IsIncludeInStateReporting=1";
        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(temp_query);

        string z_sklen = ""; // 0000 if a multi-building, or var necessary if single bldg DL2

        // Only one reporting BuildingNumber under this database building puts that building
        // number, padded to four digits, into the file name; any other count, including zero, puts
        // "0000".
        if (dt_temp.Rows.Count == 1)
        {
            z_sklen = z_buildnum.PadLeft(4, '0');
        }
        else
        {
            z_sklen = "0000";
        }

        string z_dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');

        DateTime right_now;
        string mon_day_yr = "";

        right_now = System.DateTime.Now.Date;
        string curr_month = right_now.Month.ToString().PadLeft(2, '0');
        string curr_day = right_now.Day.ToString().PadLeft(2, '0');

        right_now = System.DateTime.Now.Date;
        // The date part is in MMddyyyy form, with month and day zero-padded to two digits.
        mon_day_yr = curr_month + curr_day + right_now.Year;

        // go search for billing number  this never changes, just reading it...
        // then after making the file, we come down here and increment
        filenum = LoadSaveSequence(false); // false == NOT increment the file number.. This is to generate the file number so that it can go into the header.
        // Name format: S_<district>_<building or 0000>_<MMddyyyy>_ISL_<sequence padded to 5>, with
        // ".csv" added below. It uses the same unadvanced sequence number as the "01" header.
        file_str = "S_" + z_dist_num + "_" + z_sklen + "_" + mon_day_yr + "_ISL_" + filenum.ToString().PadLeft(5, '0');
        // The stored number is advanced before the export call, so it is consumed even if the
        // export that follows fails; the returned value is ignored.
        LoadSaveSequence(true); // increment the sequence number so that the next time in, it will refer to the next number for the billing sequence

        // 2: Send info to export
        Session["ExportFileName"] = file_str + ".csv";
        // The shared exporter reads its file name, delimiter, header row count and table from
        // these Session keys, so they must be set before ExportFile_To_Text is called.
        Session["ExportFileDelimiter"] = "";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_students_found;

        PrireTia.Common.ExportFile_To_Text(false, true);

    }

    //====================================================================================================================
    protected int LoadSchoolInfo()
    {
        // Reads the first row of the year-and-building school data table; Rows[0] throws if that
        // table is empty.
        string suite_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        DataTable dt_sstdf = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + suite_tablename + ";");

        string z_thirdfridaydate = dt_sstdf.Rows[0]["ThirdFridayDate"].ToString();

        string z_yearcapturedate = dt_sstdf.Rows[0]["YearCapture"].ToString();
        string error_str = "";

        // The YearCapture day number is written to lbl_date_num, and getDateFromNumber selects the
        // matching dropdown day when ddl_days already holds it.
        lbl_date_num.Text = z_yearcapturedate.ToString();
        getDateFromNumber();

        // YearCapture must be integer text or this conversion throws; a value below 1 is treated
        // as not set.
        int yearCaptureNumber = Convert.ToInt32(z_yearcapturedate);

        // if we are doing year_capture, then we need to make sure that the number isn't zero, since that would mean none of the fields are populated...
        if (yearCaptureNumber < 1)
        {
            // With no valid end-of-year day, the same message appears in both the info label and
            // the visible error label, and the dropdown is locked.
            error_str = "Please edit the End of Year date on the Edit School Data screen under the Edit menu to be a valid day this year.";

            lbl_pertinent_day_info.Text = error_str;

            ddl_days.Enabled = false;
        }
        else
        {
            lbl_date_num.Text = z_yearcapturedate.ToString();
            getDateFromNumber();
        }

        if (error_str.Length > 0)
        {
            lbl_error.Text = error_str;
            lbl_error.Visible = true;
        }
        else
        {
            lbl_error.Text = "";
            lbl_error.Visible = false;
        }


        // ThirdFridayDate is shown as the capture date and then matched against the dropdown to
        // fill the capture day number labels.
        lbl_capture_date.Text = "Capture Date: " + z_thirdfridaydate;
        getCaptureDateDayNumberFromDate(z_thirdfridaydate);

        return yearCaptureNumber;
    }
    //============================================================================================================================================
    protected void btn_create_file(object sender, EventArgs e)
    {

        // createStuTable builds and fills the whole table, including quoting, before run_print
        // names and exports it; the day selection it reads was set during Page_Load.
        DataTable dt_ready_to_export = createStuTable();

        run_print(dt_ready_to_export);

    }

    //====================================================================================================================
    protected string GetDateFromDayNumber(string in_day_num)
    {
        // Scans every DayNames row and returns the DayDate text of the last row whose DayNumber
        // text equals in_day_num, or "" when there is no match.
        string str_ret = "";
        string query = "";

        string day_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        query = "SELECT DayNumber, DayDate, CAST(CONCAT(DayNumber,' - ',IFNULL(DayDate,' ')) AS CHAR) AS Day FROM " + day_table;

        DataTable dt_days = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == in_day_num)
            {
                str_ret = dt_days.Rows[i]["DayDate"].ToString();
            }
        }

        return str_ret;
    }

    //====================================================================================================================
    protected int getCaptureDateDayNumberFromDate(string in_date)
    {
        int day_num = 0;
        // An empty date returns 0 and leaves both capture-day labels unchanged.
        if (in_date != "")
        {
            // The date is reformatted, with slashes turned into dashes, so it can be compared with
            // the date part of the dropdown text.
            in_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_date);
            in_date = in_date.Replace('/', '-');

            // loop through array
            // find date
            // match date
            // return day number

            for (int i = 0; i < ddl_days.Items.Count; i++)
            {
                string tempstr = ddl_days.Items[i].Text;

                // Item text is "N - date", and the first dash is the separator after the day
                // number, so the text after it is the date to compare.
                int first_dash = tempstr.IndexOf('-');

                tempstr = tempstr.Substring(first_dash + 1);

                if (in_date.Trim() == tempstr.Trim())
                {
                    // The returned value is the zero-based position, while both labels show
                    // position + 1. This treats the dropdown order as day 1, 2, 3… rather than
                    // reading the item's DayNumber value.
                    day_num = i;
                    lbl_capture_date_day_number.Text = "Capture Date Day Number: " + (i + 1);
                    txt_capture_date_day_number.Text = (i + 1).ToString();
                    break;
                }
            }
        }

        return day_num;
    }

    //====================================================================================================================
    protected string getDateFromNumber()
    {
        string ret_day = "";

        // Matches lbl_date_num against item values (DayNumber), selects that item and returns its
        // text. When nothing matches it returns "" and leaves the current selection as it was.
        for (int i = 0; i < ddl_days.Items.Count; i++)
        {
            if (lbl_date_num.Text == ddl_days.Items[i].Value.ToString())
            {
                ret_day = ddl_days.Items[i].Text;
                ddl_days.SelectedIndex = i;
                break;
            }
        }

        return ret_day;
    }


    /// <summary>
    /// Looks up the school-data line whose LineNumber equals the kindergarten group and returns the
    /// GradeID of its SchoolGradeData01 code. It returns "KG" when no line matches, and "" when a
    /// line matches but its code has no static entry.
    /// </summary>
    protected string GetGradeLevelPlacement(string str_KindergartenGroup)
    {
        string sytablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string sgcItablename = "Static_GradeLevelPlacementCodes_WI";
        string retstring = "";


        DataTable dt_temp_placement = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  sg.GradeID as GRADE_LEVEL_PLACEMENT FROM " + sytablename + " s  LEFT JOIN " + sgcItablename + " sg  ON sg.GradeCode = s.SchoolGradeData01  WHERE s.LineNumber = " + str_KindergartenGroup + ";");

        if (dt_temp_placement.Rows.Count > 0)
        {
            retstring = dt_temp_placement.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            retstring = "KG";
        }

        return retstring;
    }

    /// <summary>
    /// Looks up the school-data line whose LineNumber equals the kindergarten group and returns the
    /// short description of its SchoolGradeData02 program code, or "" when there is no line or no
    /// matching code.
    /// </summary>
    protected string GetProgramSchedule(string str_KindergartenGroup)
    {
        string sytablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string sgcItablename = "static_programschedulecodes_WI";
        string retstring = "";


        DataTable dt_temp_prog_sched = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select s.LineNumber,  s.GradeLevel,  s.SchoolGradeData02,  ps.ProgramScheduleCodeShortDescription as PROGRAM_SCHEDULE FROM " + sytablename + " s  LEFT JOIN " + sgcItablename + " ps  ON ps.CodeNumber = s.SchoolGradeData02  WHERE s.LineNumber = " + str_KindergartenGroup + ";");

        if (dt_temp_prog_sched.Rows.Count > 0)
        {
            retstring = dt_temp_prog_sched.Rows[0]["PROGRAM_SCHEDULE"].ToString();
        }

        return retstring;
    }
}
