/*
 * Builds a per-course student demographic count report for one school day, a grade range and a
 * user-chosen list of courses. On the first request, Page_Load checks privileges and the district
 * login, then fills the day list and the grade dropdowns. Courses are found through the on-demand
 * combo box search (rcb_courses_ItemsRequested calling LoadCourses) and collected in
 * lbox_selected_courses. Preview and export both call CRDCQuery, which runs one SQL query per
 * category and gender, keeps each student list as a table, and appends a summary table last.
 * Preview binds that summary and, if requested, the name lists per category; export writes the
 * summary as CSV. English learner and disability criteria change with the building's licensed
 * state.
 */
using TelmeLio;
using NorleTro;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

/// <summary>
/// The protected control fields are bound by the page framework to the controls with matching IDs
/// in the page markup; this class only reads and sets their properties.
/// </summary>
public class CRDC_Courses : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_overall;
    protected DropDownList ddl_term;
    protected RadioButtonList rbl_term_select;
    protected Label lbl_note_0;
    protected Label lbl_note_1;
    protected Label lbl_note_2;
    protected Label lbl_note_3;
    protected Label lbl_days_from;
    /// <summary>
    /// Each item's value has the form DayNumber_yyyy/M/d, for example "123_2023/10/1". CRDCQuery
    /// splits it on the underscore, so the format built in LoadDays and the parsing in CRDCQuery
    /// must change together.
    /// </summary>
    protected ListBox lbox_days_from;
    protected Label lbl_grade_selection;
    protected Panel pnl_grade_selection;
    protected Label lbl_from_grade;
    protected DropDownList ddl_grade_from;
    protected Label lbl_to_grade;
    protected DropDownList ddl_grade_to;
    protected Label lbl_available;
    protected Label lbl_selected;
    /// <summary>
    /// Filled on demand by rcb_courses_ItemsRequested. Choosing an entry copies it into
    /// lbox_selected_courses and then clears the combo box.
    /// </summary>
    protected RadComboBox rcb_courses;
    /// <summary>
    /// Holds the chosen courses. Each item's Value is a course number that CRDCQuery quotes into
    /// the SQL IN list, and each item's Text goes into the report header.
    /// </summary>
    protected ListBox lbox_selected_courses;
    protected RadioButtonList rbl_course_sort;
    protected CheckBox cb_splitByGender;
    /// <summary>
    /// When this is checked, CRDCQuery skips the seven race rows and the Totals row. Only the
    /// English learner and disability rows are produced.
    /// </summary>
    protected CheckBox cb_useLegacyRaceEthnicityCodes;
    protected Panel pnl_race_ethnicity_code_translation;
    protected Label lbl_ethnicity1;
    protected DropDownList ddl_ethnicity1;
    protected Label lbl_ethnicity2;
    protected DropDownList ddl_ethnicity2;
    protected Label lbl_ethnicity3;
    protected DropDownList ddl_ethnicity3;
    protected Label lbl_ethnicity4;
    protected DropDownList ddl_ethnicity4;
    protected Label lbl_ethnicity5;
    protected DropDownList ddl_ethnicity5;
    /// <summary>
    /// When this is checked, a preview also binds each non-empty student list to its own repeater.
    /// </summary>
    protected CheckBox cb_showStudentNames;
    protected Button btn_preview;
    protected Button btn_print;
    protected Panel pnl_main;
    protected Label lbl_day;
    protected Label lbl_day_value;
    protected Label lbl_grade_range;
    protected Label lbl_grade_range_value;
    protected Label lbl_selected_courses;
    protected Label lbl_selected_courses_value;
    protected Panel pnl_courseDemographics;
    protected Label lbl_studentEnrollmentHeader;
    protected Label lbl_numOfMalesHeader;
    protected Label lbl_numOfFemalesHeader;
    /// <summary>
    /// Bound to the summary table, which is always the last table in the DataSet returned by
    /// CRDCQuery.
    /// </summary>
    protected Repeater rpt_numOfStudentsHeader;
    /// <summary>
    /// Each category and gender has a placeholder, label and repeater trio. ShowStudentNames makes
    /// a placeholder visible only when that category's query returned rows, and ClearStudentNames
    /// hides them again before each preview.
    /// </summary>
    protected PlaceHolder ph_hispanicMales;
    protected Label lbl_hispanicMalesLabel;
    protected Repeater rpt_hispanicMales;
    protected PlaceHolder ph_hispanicFemales;
    protected Label lbl_hispanicFemalesLabel;
    protected Repeater rpt_hispanicFemales;
    protected PlaceHolder ph_americanIndianAlaskaNativeMales;
    protected Label lbl_americanIndianAlaskaNativeMalesLabel;
    protected Repeater rpt_americanIndianAlaskaNativeMales;
    protected PlaceHolder ph_americanIndianAlaskaNativeFemales;
    protected Label lbl_americanIndianAlaskaNativeFemalesLabel;
    protected Repeater rpt_americanIndianAlaskaNativeFemales;
    protected PlaceHolder ph_asianMales;
    protected Label lbl_asianMalesLabel;
    protected Repeater rpt_asianMales;
    protected PlaceHolder ph_asianFemales;
    protected Label lbl_asianFemalesLabel;
    protected Repeater rpt_asianFemales;
    protected PlaceHolder ph_nativeHawaiianOtherPacificIslanderMales;
    protected Label lbl_nativeHawaiianOtherPacificIslanderMalesLabel;
    protected Repeater rpt_nativeHawaiianOtherPacificIslanderMales;
    protected PlaceHolder ph_nativeHawaiianOtherPacificIslanderFemales;
    protected Label lbl_nativeHawaiianOtherPacificIslanderFemalesLabel;
    protected Repeater rpt_nativeHawaiianOtherPacificIslanderFemales;
    protected PlaceHolder ph_blackAfricanAmericanMales;
    protected Label lbl_blackAfricanAmericanMalesLabel;
    protected Repeater rpt_blackAfricanAmericanMales;
    protected PlaceHolder ph_blackAfricanAmericanFemales;
    protected Label lbl_blackAfricanAmericanFemalesLabel;
    protected Repeater rpt_blackAfricanAmericanFemales;
    protected PlaceHolder ph_whiteMales;
    protected Label lbl_whiteMalesLabel;
    protected Repeater rpt_whiteMales;
    protected PlaceHolder ph_whiteFemales;
    protected Label lbl_whiteFemalesLabel;
    protected Repeater rpt_whiteFemales;
    protected PlaceHolder ph_twoOrMoreRacesMales;
    protected Label lbl_twoOrMoreRacesMalesLabel;
    protected Repeater rpt_twoOrMoreRacesMales;
    protected PlaceHolder ph_twoOrMoreRacesFemales;
    protected Label lbl_twoOrMoreRacesFemalesLabel;
    protected Repeater rpt_twoOrMoreRacesFemales;
    protected PlaceHolder ph_englishLearnerMales;
    protected Label lbl_englishLearnerMalesLabel;
    protected Repeater rpt_englishLearnerMales;
    protected PlaceHolder ph_englishLearnerFemales;
    protected Label lbl_englishLearnerFemalesLabel;
    protected Repeater rpt_englishLearnerFemales;
    protected PlaceHolder ph_disabilitiesMales;
    protected Label lbl_disabilitiesMalesLabel;
    protected Repeater rpt_disabilitiesMales;
    protected PlaceHolder ph_disabilitiesFemales;
    protected Label lbl_disabilitiesFemalesLabel;
    protected Repeater rpt_disabilitiesFemales;
    protected GridView gv_main1;
    protected GridView gv_main2;
    protected GridView gv_main3;
    protected GridView gv_main4;

    #region Page Load
    /// <summary>
    /// Setup runs only on the first GET request. Postbacks keep the bound day list, grade lists and
    /// selected courses through view state, so rebinding here would reset the user's choices.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);

        if (!this.Page.IsPostBack)
        {
            // Back door into uncontrolled scheduling if you have state reporting - passes r&s check
            if (CurrentUserSettings.GetCurrentUserSettings().SchedulesPriv == 3)
            {
                // Response.Redirect with one argument ends the response by default, so a user with
                // either privilege value of 3 never reaches the loading code below.
                Response.Redirect("~/NotAuth.aspx");
            }
            if (CurrentUserSettings.GetCurrentUserSettings().StateRptPriv == 3)
            {
                Response.Redirect("~/NotAuth.aspx");
            }
            // Is user logged into district?

            if (!(Lic_Specs.LoggedIntoDistrict()))
            {
                // Outside a district login, only the notice panel is shown, and the method returns
                // before LoadDays reads session-year tables or any control is filled.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            // Set Postback Time Limit
            scriptManager.AsyncPostBackTimeout = 900;


            // Save User's Current Priviledges in Session

            CurrentUserSettings.GetCurrentUserPriv(2);

            // Load Select Days
            LoadDays();

            // Load Grade Drop Downs
            LoadGrades();

            // The term controls and course sort stay hidden on this page. The header labels stay
            // hidden until CRDCQuery fills them and sets them visible after a query runs.
            ddl_term.Visible = false;
            rbl_term_select.Visible = false;
            rbl_course_sort.Visible = false;
            lbl_day.Visible = false;
            lbl_day_value.Visible = false;
            lbl_grade_range.Visible = false;
            lbl_grade_range_value.Visible = false;
            lbl_selected_courses.Visible = false;
            lbl_selected_courses_value.Visible = false;
        }
    }
    #endregion


    #region Query Data
    /// <summary>
    /// Reads the first and last school day numbers for the current SQL year from the admin table.
    /// It then lists every day in that inclusive range whose AttCode is not 3 and whose date is
    /// set, ordered by day number.
    /// </summary>
    protected void LoadDays()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string currentYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        string tableName1 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", currentYear, 0);
        DataTable dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tableName1 + ";", conn);

        // Precondition: the admin table must return at least one row, because Rows[0] throws when
        // the table is empty.
        int firstDayNum = Convert.ToInt32(dt1.Rows[0]["FirstSchoolDayNumber"]);
        int lastDayNum = Convert.ToInt32(dt1.Rows[0]["LastSchoolDayNumber"]);

        DataTable dt2 = new DataTable();

        // When the first day number is 0 or negative, dt2 stays an empty table, and the list is
        // bound with no items.
        if (firstDayNum > 0)
        {
            string tableName2 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", currentYear);
            // The SQL builds display text such as "10/01/2023 - Sunday" and a value such as
            // "123_2023/10/1". YEAR, MONTH and DAY are not zero-padded, which matches the
            // "yyyy/M/d" pattern that CRDCQuery parses.
            dt2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CONCAT(DATE_FORMAT(DayDate, '%m/%d/%Y'), ' - ', DAYNAME(DayDate)) AS DayName, CAST(CONCAT(DayNumber, '_', YEAR(DayDate), '/', MONTH(DayDate), '/', DAY(DayDate)) AS CHAR) AS DayNumber_DayDateString_YYYYsMMsDD FROM " + tableName2 + " WHERE AttCode <> 3 AND DayDate IS NOT NULL AND DayNumber >= " + firstDayNum + " AND DayNumber <= " + lastDayNum + " ORDER BY DayNumber ASC;", conn);
        }


        lbox_days_from.DataValueField = "DayNumber_DayDateString_YYYYsMMsDD";
        lbox_days_from.DataTextField = "DayName";
        lbox_days_from.DataSource = dt2;
        lbox_days_from.DataBind();

        // Preselects the first day whose display text contains "10/01". Because the display is
        // mm/dd/yyyy, that text is the first of October.
        for (int i = 0; i < dt2.Rows.Count; i++)
        {
            if (dt2.Rows[i]["DayName"].ToString().Contains("10/01"))
            {
                lbox_days_from.SelectedIndex = i;
                break;
            }
        }

        // If no October 1 day was found, nothing is selected and SelectedValue is empty, so the
        // first listed day becomes the default.
        if (lbox_days_from.SelectedValue.Length == 0)
        {
            lbox_days_from.SelectedIndex = 0;
        }
    }


    /// <summary>
    /// Binds the same grade table to both dropdowns. Selecting the first item in "from" and the
    /// last item in "to" makes the whole grade list the default range. GradeNumber values may carry
    /// a "K" prefix, and CRDCQuery treats those values specially.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt1 = Student.LoadGradesAllBuilding(false);
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt1;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt1;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
    #endregion Load Page Functions


    #region Dropdownlist Functions
    protected void ddl_term_changed(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Shows the translation panel only while the legacy code box is checked. The shared update
    /// panel is then refreshed explicitly so that the visibility change reaches the browser during
    /// the partial postback.
    /// </summary>
    protected void cb_useLegacyRaceEthnicityCodes_changed(object sender, EventArgs e)
    {
        if (cb_useLegacyRaceEthnicityCodes.Checked)
        {
            pnl_race_ethnicity_code_translation.Visible = true;
        }
        else
        {
            pnl_race_ethnicity_code_translation.Visible = false;
        }

        update_panel_overall.Update();
    }
    #endregion Dropdownlist Functions


    #region Export and Preview Functions
    /// <summary>
    /// Runs the same query as preview, but sends only the summary table as a CSV download named
    /// CRDC_Data.csv. The per-student tables are not exported.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Run Query
        DataSet ds = CRDCQuery();

        // Export logic for CRDC Course data.
        string fileName = "CRDC_Data.csv";
        // GetTempFileName creates an empty, uniquely named file. FileMode.Create then truncates it
        // before the CSV is written into it.
        string tempFile = System.IO.Path.GetTempFileName();
        // Create the CSV file to which grid data will be exported.
        StreamWriter sw = new StreamWriter(new FileStream(tempFile, System.IO.FileMode.Create));
        // The last table in the DataSet is the summary table. Its columns (Description, Males,
        // TooltipMale, Females, TooltipFemale) become the CSV columns, and the fields are
        // separated by commas.
        ExportUtilities_thread_safe.SpillDataTableToWriter(ds.Tables[ds.Tables.Count - 1], sw, ",");
        sw.Close();

        System.IO.FileInfo file = new System.IO.FileInfo(tempFile);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(file.FullName);
        // The response is flushed before the temporary file is deleted. This way the file content
        // is sent while the file still exists on disk.
        Response.Flush();

        file.Delete();
        // Response.End stops page processing, so no page markup is appended to the downloaded CSV.
        Response.End();
    }


    /// <summary>
    /// Runs CRDCQuery, shows the demographics panel bound to the summary table, rebuilds the
    /// optional student name lists, refreshes the update panel and enables printing.
    /// </summary>
    protected void btn_preview_Click(object sender, EventArgs e)
    {
        bool useNewRaceEthnicityCode = cb_useLegacyRaceEthnicityCodes.Checked;
        bool splitByGender = cb_splitByGender.Checked;

        // Run Query
        DataSet ds = CRDCQuery();

        bool generateAccurateCourseDemographics = false;

        if (!generateAccurateCourseDemographics)
        {
            // The demographics panel replaces the four grids. Its header repeater receives the
            // summary table, which is the last table in the DataSet: one row per category, plus
            // Totals when race rows were produced.
            pnl_courseDemographics.Visible = true;

            gv_main1.Visible = false;
            gv_main2.Visible = false;
            gv_main3.Visible = false;
            gv_main4.Visible = false;

            rpt_numOfStudentsHeader.DataSource = ds.Tables[ds.Tables.Count - 1];
            rpt_numOfStudentsHeader.DataBind();

            // See if we need to show students
            ClearStudentNames();
            // Name lists are cleared first, so that lists from an earlier preview do not stay
            // visible when the box is now unchecked or a category now returns no students.
            if (cb_showStudentNames.Checked)
            {
                ShowStudentNames(ds);
            }
        }

        if (generateAccurateCourseDemographics && splitByGender && useNewRaceEthnicityCode)
        {
            gv_main1.Visible = true;
            gv_main2.Visible = false;
            gv_main3.Visible = false;
            gv_main4.Visible = false;
            gv_main1.DataSource = ds.Tables[ds.Tables.Count - 1];
            gv_main1.DataBind();
        }
        if (generateAccurateCourseDemographics && !splitByGender && useNewRaceEthnicityCode)
        {
            gv_main1.Visible = false;
            gv_main2.Visible = true;
            gv_main3.Visible = false;
            gv_main4.Visible = false;
            gv_main2.DataSource = ds.Tables[ds.Tables.Count - 1];
            gv_main2.DataBind();
        }
        if (generateAccurateCourseDemographics && splitByGender && !useNewRaceEthnicityCode)
        {
            gv_main1.Visible = false;
            gv_main2.Visible = false;
            gv_main3.Visible = true;
            gv_main4.Visible = false;
            gv_main3.DataSource = ds.Tables[ds.Tables.Count - 1];
            gv_main3.DataBind();
        }
        if (generateAccurateCourseDemographics && !splitByGender && !useNewRaceEthnicityCode)
        {
            gv_main1.Visible = false;
            gv_main2.Visible = false;
            gv_main3.Visible = false;
            gv_main4.Visible = true;
            gv_main4.DataSource = ds.Tables[ds.Tables.Count - 1];
            gv_main4.DataBind();
        }

        // Refreshes the shared update panel so that the panel, repeaters and header labels changed
        // above reach the browser.
        update_panel_overall.Update();

        // Print becomes available only after a preview has produced data on this page.
        btn_print.Enabled = true;
    }


    /// <summary>
    /// Builds the report data. The returned DataSet holds one student table per category and gender
    /// in query order: the 14 race tables unless legacy codes are checked, then English learner
    /// male and female, then disability male and female. The summary table is added last. Every
    /// query limits rows to the current building, the chosen grade range, students with
    /// IncludeInAttendance = 1, the selected courses, and attendance rows for the chosen day whose
    /// AmCode and PmCode are not 5. As a side effect, the method also fills and shows the header
    /// labels.
    /// </summary>
    protected DataSet CRDCQuery()
    {
        // Tables to Query
        string stuTable = SqlTableDefinitions.GetAYearTablename("Students");
        string stuSchedTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        // These three table names are used exactly as written, without the year-based name lookup
        // that the other tables go through.
        string contactLookupTable = "StuContactRefOther";
        string attendanceViewTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string enrollTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string specialEdTable = "SpecialEdHistory";
        string programHistoryTable = "ProgramHistory";

        // Grab Term and Day Info
        string[] dayValue = lbox_days_from.SelectedValue.Split('_');
        // For the value "123_2023/10/1", daynumber is 123 and dayValue[1] is "2023/10/1".
        // Convert.ToInt16 limits day numbers to 32767.
        int daynumber = Convert.ToInt16(dayValue[0]);
        // Parsing and re-formatting with the same pattern gives back the same text for valid
        // input, for example "2023/10/1", but throws a FormatException if the value part is not a
        // date. The result is compared against date columns in the special education, enrollment
        // and program conditions.
        string ddate = DateTime.ParseExact(dayValue[1], "yyyy/M/d", CultureInfo.InvariantCulture).ToString("yyyy/M/d", CultureInfo.InvariantCulture);

        // Determin LEP Condition Based on State
        string lep_condition = " ";
        // These defaults are kept for WI, NE and MN. Disability is taken from special education
        // history rows that span the chosen day and belong to the session's schoolSpecsYear.
        string special_join = " JOIN " + specialEdTable + " seh ON s.StuRefNum = seh.StuRefNum ";
        string iep_condition = " AND SpecialEdBeginDate < '" + ddate + "' AND (SpecialEdEndDate > '" + ddate + "' OR SpecialEdEndDate IS NULL) AND YearAsOfFall = " + System.Web.HttpContext.Current.Session["schoolSpecsYear"] + " ";
        string leppkg_join = " ";
        // For IA, English learners are LepPart 1, 2 or 7. Disability uses the enrollment history
        // join instead, counting rows with IepLevel other than 99 whose entry and exit dates span
        // the chosen day.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            lep_condition = " ((LepPart = 1) OR (LepPart = 2) OR (LepPart = 7)) ";
            special_join = " JOIN " + enrollTable + " eh ON eh.StuRefNum = s.StuRefNum "; // I know this is not intuitive. See note below.
            iep_condition = " AND IepLevel != 99 AND eh.EntryDate < '" + ddate + "' AND (eh.ExitDate > '" + ddate + "' OR eh.ExitDate IS NULL)";
            // There is no easy way in Iowa to pull IDEA Times Served along with race and gender from one table. 
            // The student edhistory has a special ed begin date as well he enrollment history has a disabilities begin and end date.
            // It just so happens that the enrollment history has times served so we check it for disablities in place of checking students.IEPValue
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            // For WI, LepPart 1 through 5 always counts. LepPart 6 counts only when
            // LiepMonitorYear is 1 or 2.
            lep_condition = " ((LepPart > 0 AND LepPart < 6) OR (LepPart = 6 AND LiepMonitorYear IN (1, 2))) ";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
        {
            // For NE, English learners are those with EnglishLearnerStatus 11 or 12. The special
            // education history defaults are kept for disability.
            lep_condition = " ((EnglishLearnerStatus = 11) OR (EnglishLearnerStatus = 12)) ";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            // In Ralsavio, English learners come from a program history row with code SLIPA. That
            // row must span the chosen day and belong to the current schoolSpecsYear, so the
            // program table is joined only for this state.
            leppkg_join = " JOIN " + programHistoryTable + " ph ON s.StuRefNum = ph.StuRefNum ";
            lep_condition = " ((ProgramCode = 'SLIPA') AND (BeginDate < '" + ddate + "' AND (EndDate > '" + ddate + "' OR EndDate IS NULL)) AND YearAsOfFall = " + System.Web.HttpContext.Current.Session["schoolSpecsYear"] + " ) ";
        }
        else
        {
            // For any other state, English learners are LepPart > 0, and disability is IepValue >
            // 0 on the student row with no extra join.
            lep_condition = " LepPart > 0 ";
            special_join = " ";
            iep_condition = " AND IepValue > 0 ";
        }

        // "from" Grade Handling
        string gradeWhere;
        // TryParse leaves 0 when the value is not numeric, so a kindergarten value such as "K3"
        // gives 0. Every query also applies "s.Grade >= ggfrom AND s.Grade <= ggto" in addition to
        // gradeWhere, and the two conditions must both hold.
        int ggfrom;
        int.TryParse(ddl_grade_from.SelectedValue, out ggfrom);
        int ggto;
        int.TryParse(ddl_grade_to.SelectedValue, out ggto);
        // A value containing "K" names a kindergarten group, read from its second character. For
        // example, from "K3" to "K0" gives beginK "3" and endK "0", which selects grade-0 students
        // in group 0 or groups 3 to 6. From "K2" to "K4" selects groups 2 to 4 only.
        if (ddl_grade_from.SelectedValue.Contains("K") & ddl_grade_to.SelectedValue.Contains("K"))
        {
            // Kindergarten selected for beginning grade range
            string beginK = int.Parse(ddl_grade_from.SelectedValue.Substring(1, 1), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            string endK = int.Parse(ddl_grade_to.SelectedValue.Substring(1, 1), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            if (beginK != "0" && endK == "0")
            {
                gradeWhere = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + beginK + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                gradeWhere = "AND s.KindergartenGroup BETWEEN " + beginK + " AND " + endK + " AND s.Grade = 0 ";
            }
        }
        else if (ddl_grade_from.SelectedValue.Contains("K") & !ddl_grade_to.SelectedValue.Contains("K"))
        {
            // Kindergarten selected for beginning grade range
            string beginK = int.Parse(ddl_grade_from.SelectedValue.Substring(1, 1), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            if (beginK != "0")
            {
                // A non-zero starting group combined with a numeric end grade: for example, "K2"
                // to "5" selects kindergarten groups 2 to 6 or group 0, plus grades 1 to 5. The
                // separate check with ggfrom 0 and ggto 5 also holds for these students.
                gradeWhere = "AND (((s.KindergartenGroup BETWEEN " + beginK + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ggto + ")) ";
            }
            else
            {
                // For "K0" to a numeric grade, only kindergarten group 0 is included, plus grades
                // 1 through the end grade.
                gradeWhere = "AND ((s.KindergartenGroup = " + beginK + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ggto + ")) ";
            }
        }
        else
        {
            // Kindergarten not selected for grade range
            gradeWhere = "AND s.Grade BETWEEN " + ggfrom + " AND " + ggto + " ";
        }

        // Create Course List and Course Name Lists for Output Headers
        string courseList = "";
        string courseNames = "";
        // Builds the SQL IN list and the header text from every selected course. For values 101
        // and 202 with names Algebra and Biology, the results are "'101', '202'" and "Algebra,
        // Biology".
        for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
        {
            // Each value is escaped with MySqlHelper.EscapeString before it is wrapped in single
            // quotes, so a quote inside a course number cannot end the literal early.
            courseList += "'" + MySqlHelper.EscapeString(lbox_selected_courses.Items[i].Value) + "', ";
            courseNames += lbox_selected_courses.Items[i].Text + ", ";
        }
        // Removes the trailing ", " only when at least one item was added. With no selected
        // courses, both strings stay empty.
        if (courseList.Length > 2)
        {
            courseList = courseList.Substring(0, courseList.Length - 2);
            courseNames = courseNames.Substring(0, courseNames.Length - 2);
        }

        // Create Query Data Set Tables
        int tempmales = 0;
        int tempfemales = 0;
        int tempmalescount = 0;
        int tempfemalescount = 0;
        string tooltipMale = "";
        string tooltipFemale = "";
        // Each flag becomes true once its gender's Totals tooltip has reached 40 names and
        // received its trailing ellipsis. After that, CreateTooltip no longer adds to that
        // tooltip.
        bool cappedMale = false;
        bool cappedFemale = false;
        DataSet myDataSet = new DataSet();
        DataTable myDataTable = new DataTable();
        // Summary schema, one row per category. The counts are the numbers of student rows, and
        // the tooltips are comma-separated name lists capped at 40 names.
        myDataTable.Columns.Add("Description", typeof(System.String));
        myDataTable.Columns.Add("Males", typeof(int));
        myDataTable.Columns.Add("TooltipMale", typeof(string));
        myDataTable.Columns.Add("Females", typeof(int));
        myDataTable.Columns.Add("TooltipFemale", typeof(string));

        #region New Race/Ethnicity Codes
        // The race section runs only when legacy codes are not checked. It adds seven category
        // rows and a Totals row, each category with one male and one female query.
        if (!cb_useLegacyRaceEthnicityCodes.Checked)
        {
            DataRow aRow = myDataTable.NewRow();

            aRow["Description"] = "Number of Hispanic or Latino Students of any race";
           

            // Hispanic counts any student whose EthnicityHispanic is above 1, regardless of the
            // race flags. GROUP BY StuRefNum collapses a student who matches several schedule
            // rows, so each student appears once per table.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hispanic' AS Ethnicity, 'Male' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'M' " +
                "AND scr.EthnicityHispanic > 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ")" + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            // Because of the GROUP BY, the row count is the number of distinct students, not the
            // number of enrollments.
            aRow["Males"] = dt.Rows.Count;
            // The returned string lists only this category's names. The same call also appends
            // names to the male Totals tooltip until that tooltip holds 40 names.
            aRow["TooltipMale"] = CreateTooltip(dt, ref tooltipMale, ref tempmales, ref cappedMale);
            myDataSet.Tables.Add(dt);

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hispanic' AS Ethnicity, 'Female' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'F' " +
                "AND scr.EthnicityHispanic > 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Females"] = dt.Rows.Count;
            aRow["TooltipFemale"] = CreateTooltip(dt, ref tooltipFemale, ref tempfemales, ref cappedFemale);
            myDataSet.Tables.Add(dt);

            // The category counts are summed here for the Totals row. The English learner and
            // disability rows below are not part of these sums.
            tempmalescount += Convert.ToInt32(aRow["Males"]);
            tempfemalescount += Convert.ToInt32(aRow["Females"]);

            myDataTable.Rows.Add(aRow);

            aRow = myDataTable.NewRow();

            aRow["Description"] = "Number of American Indian/Alaska Native Students";

            // A single-race category requires EthnicityHispanic at or below 1, its own flag above
            // 1, and every other race flag at or below 1. Hispanic students and students with more
            // than one race flag are therefore excluded here.
            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'American Indian/Alaska Native' AS Ethnicity, 'Male' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'M' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian > 1 " +
                "AND scr.EthnicityAsian <= 1 " +
                "AND scr.EthnicityPacificIslander <= 1 " +
                "AND scr.EthnicityBlack <= 1 " +
                "AND scr.EthnicityWhite <= 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Males"] = dt.Rows.Count;
            aRow["TooltipMale"] = CreateTooltip(dt, ref tooltipMale, ref tempmales, ref cappedMale);
            myDataSet.Tables.Add(dt);

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'American Indian/Alaska Native' AS Ethnicity, 'Female' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'F' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian > 1 " +
                "AND scr.EthnicityAsian <= 1 " +
                "AND scr.EthnicityPacificIslander <= 1 " +
                "AND scr.EthnicityBlack <= 1 " +
                "AND scr.EthnicityWhite <= 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Females"] = dt.Rows.Count;
            aRow["TooltipFemale"] = CreateTooltip(dt, ref tooltipFemale, ref tempfemales, ref cappedFemale);
            myDataSet.Tables.Add(dt);

            tempmalescount += Convert.ToInt32(aRow["Males"]);
            tempfemalescount += Convert.ToInt32(aRow["Females"]);

            myDataTable.Rows.Add(aRow);

            aRow = myDataTable.NewRow();

            aRow["Description"] = "Number of Asian Students";

            // The same single-race pattern, with only the Asian flag above 1.
            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Asian' AS Ethnicity, 'Male' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'M' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian <= 1 " +
                "AND scr.EthnicityAsian > 1 " +
                "AND scr.EthnicityPacificIslander <= 1 " +
                "AND scr.EthnicityBlack <= 1 " +
                "AND scr.EthnicityWhite <= 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Males"] = dt.Rows.Count;
            aRow["TooltipMale"] = CreateTooltip(dt, ref tooltipMale, ref tempmales, ref cappedMale);
            myDataSet.Tables.Add(dt);

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Asian' AS Ethnicity, 'Female' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'F' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian <= 1 " +
                "AND scr.EthnicityAsian > 1 " +
                "AND scr.EthnicityPacificIslander <= 1 " +
                "AND scr.EthnicityBlack <= 1 " +
                "AND scr.EthnicityWhite <= 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Females"] = dt.Rows.Count;
            aRow["TooltipFemale"] = CreateTooltip(dt, ref tooltipFemale, ref tempfemales, ref cappedFemale);
            myDataSet.Tables.Add(dt);

            tempmalescount += Convert.ToInt32(aRow["Males"]);
            tempfemalescount += Convert.ToInt32(aRow["Females"]);

            myDataTable.Rows.Add(aRow);

            aRow = myDataTable.NewRow();

            aRow["Description"] = "Number of Native Hawaiian or Other Pacific Islander Students";

            // The same single-race pattern with the Pacific Islander flag. The Ethnicity literal
            // 'Hawaiian/Pacific Islander' must match the case label in ShowStudentNames.
            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hawaiian/Pacific Islander' AS Ethnicity, 'Male' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'M' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian <= 1 " +
                "AND scr.EthnicityAsian <= 1 " +
                "AND scr.EthnicityPacificIslander > 1 " +
                "AND scr.EthnicityBlack <= 1 " +
                "AND scr.EthnicityWhite <= 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Males"] = dt.Rows.Count;
            aRow["TooltipMale"] = CreateTooltip(dt, ref tooltipMale, ref tempmales, ref cappedMale);
            myDataSet.Tables.Add(dt);

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hawaiian/Pacific Islander' AS Ethnicity, 'Female' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'F' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian <= 1 " +
                "AND scr.EthnicityAsian <= 1 " +
                "AND scr.EthnicityPacificIslander > 1 " +
                "AND scr.EthnicityBlack <= 1 " +
                "AND scr.EthnicityWhite <= 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Females"] = dt.Rows.Count;
            aRow["TooltipFemale"] = CreateTooltip(dt, ref tooltipFemale, ref tempfemales, ref cappedFemale);
            myDataSet.Tables.Add(dt);

            tempmalescount += Convert.ToInt32(aRow["Males"]);
            tempfemalescount += Convert.ToInt32(aRow["Females"]);

            myDataTable.Rows.Add(aRow);

            aRow = myDataTable.NewRow();

            aRow["Description"] = "Number of Black or African American Students";

            // The same single-race pattern, with only the Black flag above 1.
            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Black or African American' AS Ethnicity, 'Male' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'M' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian <= 1 " +
                "AND scr.EthnicityAsian <= 1 " +
                "AND scr.EthnicityPacificIslander <= 1 " +
                "AND scr.EthnicityBlack > 1 " +
                "AND scr.EthnicityWhite <= 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Males"] = dt.Rows.Count;
            aRow["TooltipMale"] = CreateTooltip(dt, ref tooltipMale, ref tempmales, ref cappedMale);
            myDataSet.Tables.Add(dt);

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Black or African American' AS Ethnicity, 'Female' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'F' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian <= 1 " +
                "AND scr.EthnicityAsian <= 1 " +
                "AND scr.EthnicityPacificIslander <= 1 " +
                "AND scr.EthnicityBlack > 1 " +
                "AND scr.EthnicityWhite <= 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ")" + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Females"] = dt.Rows.Count;
            aRow["TooltipFemale"] = CreateTooltip(dt, ref tooltipFemale, ref tempfemales, ref cappedFemale);
            myDataSet.Tables.Add(dt);

            tempmalescount += Convert.ToInt32(aRow["Males"]);
            tempfemalescount += Convert.ToInt32(aRow["Females"]);

            myDataTable.Rows.Add(aRow);

            aRow = myDataTable.NewRow();

            aRow["Description"] = "Number of White Students";

            // The same single-race pattern, with only the White flag above 1.
            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'White' AS Ethnicity, 'Male' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'M' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian <= 1 " +
                "AND scr.EthnicityAsian <= 1 " +
                "AND scr.EthnicityPacificIslander <= 1 " +
                "AND scr.EthnicityBlack <= 1 " +
                "AND scr.EthnicityWhite > 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Males"] = dt.Rows.Count;
            aRow["TooltipMale"] = CreateTooltip(dt, ref tooltipMale, ref tempmales, ref cappedMale);
            myDataSet.Tables.Add(dt);

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'White' AS Ethnicity, 'Female' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'F' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND scr.EthnicityIndian <= 1 " +
                "AND scr.EthnicityAsian <= 1 " +
                "AND scr.EthnicityPacificIslander <= 1 " +
                "AND scr.EthnicityBlack <= 1 " +
                "AND scr.EthnicityWhite > 1 " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Females"] = dt.Rows.Count;
            aRow["TooltipFemale"] = CreateTooltip(dt, ref tooltipFemale, ref tempfemales, ref cappedFemale);
            myDataSet.Tables.Add(dt);

            tempmalescount += Convert.ToInt32(aRow["Males"]);
            tempfemalescount += Convert.ToInt32(aRow["Females"]);

            myDataTable.Rows.Add(aRow);

            aRow = myDataTable.NewRow();

            aRow["Description"] = "Number of Two or More Races Students";

            // Non-Hispanic students with at least two race flags above 1 are counted here, by
            // testing every pair of the five flags. For example, a student with Asian and White
            // both above 1 and Hispanic at 1 lands here and in no single-race row. This keeps the
            // non-Hispanic rows from overlapping.
            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Two or More Races' AS Ethnicity, 'Male' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'M' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND ((scr.EthnicityIndian > 1 AND scr.EthnicityAsian > 1 ) " +
                        "OR(scr.EthnicityIndian > 1 AND scr.EthnicityPacificIslander > 1) " +
                        "OR(scr.EthnicityIndian > 1 AND scr.EthnicityBlack > 1) " +
                        "OR(scr.EthnicityIndian > 1 AND scr.EthnicityWhite > 1) " +
                        "OR(scr.EthnicityAsian > 1 AND scr.EthnicityPacificIslander > 1) " +
                        "OR(scr.EthnicityAsian > 1 AND scr.EthnicityBlack > 1) " +
                        "OR(scr.EthnicityAsian > 1 AND scr.EthnicityWhite > 1) " +
                        "OR(scr.EthnicityPacificIslander > 1 AND scr.EthnicityBlack > 1) " +
                        "OR(scr.EthnicityPacificIslander > 1 AND scr.EthnicityWhite > 1) " +
                        "OR(scr.EthnicityBlack > 1 AND scr.EthnicityWhite > 1)" +
                ") " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Males"] = dt.Rows.Count;
            aRow["TooltipMale"] = CreateTooltip(dt, ref tooltipMale, ref tempmales, ref cappedMale);
            myDataSet.Tables.Add(dt);

            dt = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Two or More Races' AS Ethnicity, 'Female' AS Gender " +
                "FROM " + stuTable + " s " +
                "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
                "JOIN " + contactLookupTable + " scr ON s.StuRefNum = scr.StuRefNum " +
                "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
                 "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
                "WHERE s.Gender = 'F' " +
                "AND scr.EthnicityHispanic <= 1 " +
                "AND ((scr.EthnicityIndian > 1 AND scr.EthnicityAsian > 1 ) " +
                        "OR(scr.EthnicityIndian > 1 AND scr.EthnicityPacificIslander > 1) " +
                        "OR(scr.EthnicityIndian > 1 AND scr.EthnicityBlack > 1) " +
                        "OR(scr.EthnicityIndian > 1 AND scr.EthnicityWhite > 1) " +
                        "OR(scr.EthnicityAsian > 1 AND scr.EthnicityPacificIslander > 1) " +
                        "OR(scr.EthnicityAsian > 1 AND scr.EthnicityBlack > 1) " +
                        "OR(scr.EthnicityAsian > 1 AND scr.EthnicityWhite > 1) " +
                        "OR(scr.EthnicityPacificIslander > 1 AND scr.EthnicityBlack > 1) " +
                        "OR(scr.EthnicityPacificIslander > 1 AND scr.EthnicityWhite > 1) " +
                        "OR(scr.EthnicityBlack > 1 AND scr.EthnicityWhite > 1)" +
                ") " +
                "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
                "AND s.IncludeInAttendance = 1 " +
                "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
                "GROUP BY s.StuRefNum ORDER BY FullName;");
            aRow["Females"] = dt.Rows.Count;
            aRow["TooltipFemale"] = CreateTooltip(dt, ref tooltipFemale, ref tempfemales, ref cappedFemale);
            myDataSet.Tables.Add(dt);

            tempmalescount += Convert.ToInt32(aRow["Males"]);
            tempfemalescount += Convert.ToInt32(aRow["Females"]);

            myDataTable.Rows.Add(aRow);

            // Total branches
            aRow = myDataTable.NewRow();
            // Totals sums only the seven race rows. Its tooltips are the shared lists, which stop
            // at the first 40 names in query order and then end with an ellipsis.
            aRow["Description"] = "Totals";
            aRow["Males"] = tempmalescount;
            aRow["TooltipMale"] = tooltipMale;
            aRow["Females"] = tempfemalescount;
            aRow["TooltipFemale"] = tooltipFemale;
            myDataTable.Rows.Add(aRow);
        }
        #endregion New Race/Ethnicity Codes

        #region English Learner Students
        // The English learner and disability rows are produced whether or not legacy codes are
        // checked. With legacy codes checked, they are the only rows in the summary.
        DataRow aRowLepPart = myDataTable.NewRow();

        aRowLepPart["Description"] = "Number of English Learner Students";

        // The attendance join already ends with its own conditions, so leppkg_join attaches the MN
        // program history join after it. lep_condition begins the WHERE clause, and its
        // state-specific columns are unqualified.
        DataTable dtLepPart = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'English Learner' AS Ethnicity, 'Male' AS Gender " +
            "FROM " + stuTable + " s " +
            "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
            "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
             " AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
            leppkg_join +
            "WHERE " + lep_condition + " " +
            "AND s.Gender = 'M' " +
            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
            "AND s.IncludeInAttendance = 1 " +
            "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
            "GROUP BY s.StuRefNum ORDER BY FullName;");
        aRowLepPart["Males"] = dtLepPart.Rows.Count;
        // Uses the simple tooltip overload, so these names never enter the Totals tooltips or
        // counts.
        aRowLepPart["TooltipMale"] = CreateTooltip(dtLepPart);
        myDataSet.Tables.Add(dtLepPart);

        dtLepPart = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'English Learner' AS Ethnicity, 'Female' AS Gender " +
            "FROM " + stuTable + " s " +
            "JOIN " + stuSchedTable + " sc ON s.StuRefNum = sc.StuRefNum " +
            "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
             " AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
            leppkg_join +
            "WHERE " + lep_condition + " " +
            "AND s.Gender = 'F' " +
            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
            "AND s.IncludeInAttendance = 1 " +
            "AND sc.Courses IN (" + courseList + ") " + gradeWhere +
            "GROUP BY s.StuRefNum ORDER BY FullName;");
        aRowLepPart["Females"] = dtLepPart.Rows.Count;
        aRowLepPart["TooltipFemale"] = CreateTooltip(dtLepPart);
        myDataSet.Tables.Add(dtLepPart);

        // The English learner row holds both male and female counts and is added only after both
        // of its queries have run.
        myDataTable.Rows.Add(aRowLepPart);

        DataRow aRowIep = myDataTable.NewRow();

        aRowIep["Description"] = "Number of Students with Disabilities(IDEA)";

        // special_join and iep_condition come from the state branch. For IA, the join is
        // enrollment history with an IepLevel and date check. For WI, NE and MN, it is special
        // education history spanning the day. For other states, there is no join and the check is
        // IepValue > 0.
        dtLepPart = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Disabilities' AS Ethnicity, 'Male' AS Gender " +
            "FROM " + stuTable + " s " +
            "JOIN " + stuSchedTable + " sc ON s.StuRefNum=sc.StuRefNum " +
            "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
             "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
            special_join +
            "WHERE s.Gender = 'M'" +
            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
            "AND s.IncludeInAttendance = 1 " +
            "AND sc.Courses IN (" + courseList + ") " + gradeWhere + iep_condition +
            "GROUP BY s.StuRefNum ORDER BY FullName;");
        aRowIep["Males"] = dtLepPart.Rows.Count;
        aRowIep["TooltipMale"] = CreateTooltip(dtLepPart);
        myDataSet.Tables.Add(dtLepPart);

        dtLepPart = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Disabilities' AS Ethnicity, 'Female' AS Gender " +
            "FROM " + stuTable + " s " +
            "JOIN " + stuSchedTable + " sc ON s.StuRefNum=sc.StuRefNum " +
            "JOIN " + attendanceViewTable + " att ON att.StuRefNum = s.StuRefNum " +
             "AND att.DayNumber = " + daynumber + " AND att.AmCode != 5 AND att.PmCode != 5 " +
            special_join +
            "WHERE s.Gender = 'F'" +
            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
            "AND s.Grade >= " + ggfrom + " AND s.Grade <= " + ggto + " " +
            "AND s.IncludeInAttendance = 1 " +
            "AND sc.Courses IN (" + courseList + ") " + gradeWhere + iep_condition +
            "GROUP BY s.StuRefNum ORDER BY FullName;");
        aRowIep["Females"] = dtLepPart.Rows.Count;
        aRowIep["TooltipFemale"] = CreateTooltip(dtLepPart);
        myDataSet.Tables.Add(dtLepPart);

        myDataTable.Rows.Add(aRowIep);
        #endregion English Learner Students

        #region Finish Up the Query
        // The summary table is added after every student table. Preview, export and
        // ShowStudentNames all rely on it being the last table.
        myDataSet.Tables.Add(myDataTable);

        // The header labels echo the inputs used for this run: the chosen day's display text, the
        // grade range text and the selected course names.
        lbl_day.Visible = true;
        lbl_day_value.Visible = true;
        lbl_day_value.Text = lbox_days_from.SelectedItem.Text;
        lbl_grade_range.Visible = true;
        lbl_grade_range_value.Visible = true;
        lbl_grade_range_value.Text = ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
        lbl_selected_courses.Visible = true;
        lbl_selected_courses_value.Visible = true;
        lbl_selected_courses_value.Text = courseNames;

        return myDataSet;
        #endregion Finish up the Query
    }

    #endregion Export and Preview Functions


    #region Course Cascade
    /// <summary>
    /// Removes whichever course the user clicked. ListItemCollection.Remove finds the item by equal
    /// Value and Text, so a new ListItem carrying the same pair removes the clicked entry.
    /// </summary>
    protected void lbox_selected_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem itemRemove = new ListItem();
        itemRemove.Value = lbox_selected_courses.SelectedItem.Value;
        itemRemove.Text = lbox_selected_courses.SelectedItem.Text;
        lbox_selected_courses.Items.Remove(itemRemove);
        update_panel_overall.Update();
    }


    /// <summary>
    /// Adds the chosen combo entry to the selected list. It is later left out of search results
    /// because rcb_courses_ItemsRequested deletes already-selected courses from each result set.
    /// </summary>
    protected void rcb_courses_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Add selected value to course list to query and remove from list to prevent adding twice

        ListItem itemAdd = new ListItem();
        itemAdd.Value = rcb_courses.SelectedValue;
        itemAdd.Text = rcb_courses.Text;

        if (itemAdd.Value != "") // This if statement was added to prevent "All" being weirdly added to list when user chooses to Hide Inactive Courses button
        {
            lbox_selected_courses.Items.Add(itemAdd);
            lbox_selected_courses.DataBind();
        }

        // Clearing the combo lets the user search for the next course without removing the
        // previous text first.
        rcb_courses.SelectedValue = "";
        rcb_courses.Text = "";
        rcb_courses.Focus();

        update_panel_overall.Update();
    }


    /// <summary>
    /// Runs each time the combo box requests items for the typed text. Results are capped at 300
    /// rows, and courses already in the selected list are removed before binding.
    /// </summary>
    protected void rcb_courses_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Load District Course List
        string limit = "LIMIT 300";
        // The typed text goes through StringCleaner here and is escaped again inside LoadCourses
        // before it is placed into LIKE patterns.
        DataTable dt = LoadCourses(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        // Delete Courses from first box that have already been selected in second
        for (int i = 0; i < lbox_selected_courses.Items.Count; i++)
        {
            string compValue = lbox_selected_courses.Items[i].Value;
            // Matches the selected course's value against the CourseNum column, which LoadCourses
            // returns as text. Only a single exact match is deleted.
            DataRow[] rows = dt.Select("CourseNum = '" + compValue + "'");
            if (rows.Length == 1)
            {
                rows[0].Delete();
            }
        }
        // Deleted rows stay in the table, marked Deleted, until AcceptChanges removes them, so
        // this call is what keeps them from being bound.
        dt.AcceptChanges();

        // Bind drop down to district courses
        rcb_courses.DataTextField = "CourseName";
        rcb_courses.DataValueField = "CourseNum";
        rcb_courses.DataSource = dt;
        rcb_courses.DataBind();
    }


    /// <summary>
    /// Searches the year and building course table in stages. It first matches the text against the
    /// name or ID, and if that returns nothing, it matches against SCEDCode. Every stage returns
    /// CourseNum, CourseNumDisplay, CourseNumSort and CourseName, ordered by CourseNumSort and
    /// limited by the caller's limit clause.
    /// </summary>
    protected DataTable LoadCourses(string limit, string expression)
    {
        // Escape the search text for use in the query
        expression = MySqlHelper.EscapeString(expression ?? "");

        // Setup Course Active Status Table Name
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");

        string whereClause;
         

        // Single Degree of Separation
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string selClause = "SELECT CAST(CourseNum AS CHAR) AS CourseNum ";
        // From school year 2021 on, the search matches UserCourseID and sorts by its signed
        // integer cast. Before 2021, it matches and sorts by CourseNum.
        if (schoolYear >= 2021)
        {
            // For school years 2021 or later, then order by numeric equivalent of UserCourseID
            whereClause = "WHERE (CourseName LIKE '%" + expression + "%' OR UserCourseID LIKE '%" + expression + "%') ";
            selClause = selClause + ", UserCourseID AS CourseNumDisplay , CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
        }
        else
        {      
            // For school years prior to 2021, then order by courses.CourseNum, but display this values as courses.UserCourseID for school years 2019-2020, or office given ID values
            // for school years prior to 2019.
            whereClause = "WHERE (CourseName LIKE '%" + expression + "%' OR CourseNum LIKE '%" + expression + "%') ";
            selClause = selClause + ", CAST(CourseNum AS CHAR) AS CourseNumDisplay , CourseNum AS CourseNumSort ";
        }

        // The first stage returns the display name, and rows with an empty CourseName are excluded
        // by the trailing condition.
        string commandText = selClause + ", (CASE WHEN CourseName IS NULL THEN '*Available Course*' WHEN CourseName = '' THEN '*Available Course*' ELSE CourseName END) AS CourseName " +
            "FROM " + tableName + " " + whereClause +
            "AND CourseName <> '' ORDER BY CourseNumSort " + limit + ";";

        DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(commandText);

        // If no results from Degree 1 search then do Degree 2 search
        if (dt1.Rows.Count == 0)
        {
            // The second stage runs only when the first stage found nothing. It repeats the same
            // column layout but filters on SCEDCode.
            whereClause = "WHERE (SCEDCode LIKE '%" + expression + "%') ";
            selClause = "SELECT CAST(CourseNum AS CHAR) AS CourseNum ";

            if (schoolYear >= 2021)
            {
                // For school years 2021 or later, then order by numeric equivalent of UserCourseID
                selClause = selClause + ", UserCourseID AS CourseNumDisplay , CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
            }
            else
            {
                // For school years prior to 2021, then order by courses.CourseNum, but display this values as courses.UserCourseID for school years 2019-2020, or office given ID values
                // for school years prior to 2019.
                selClause = selClause + ", CAST(CourseNum AS CHAR) AS CourseNumDisplay , CourseNum AS CourseNumSort ";
            }

            commandText = selClause +
                ", CourseName FROM " + tableName + " " + whereClause +
                "AND CourseName <> '' ORDER BY CourseNumSort " + limit + ";";

            dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(commandText);
        }

        // If no results then do No Degree search
        if (dt1.Rows.Count == 0)
        {
            whereClause = "WHERE (CourseName = '' OR CourseName IS NULL) ";
            selClause = "SELECT CAST(CourseNum AS CHAR) AS CourseNum ";

            if (schoolYear >= 2021)
            {
                // For school years 2021 or later, then order by numeric equivalent of UserCourseID
                selClause = selClause + ", CAST(UserCourseID AS CHAR) AS CourseNumDisplay , CAST(UserCourseID AS SIGNED) AS CourseNumSort ";
            }
            else
            {
                // For school years prior to 2021, then order by courses.CourseNum, but display this values as courses.UserCourseID for school years 2019-2020, or office given ID values
                // for school years prior to 2019.
                selClause = selClause + ", CAST(CourseNum AS CHAR) AS CourseNumDisplay , CourseNum AS CourseNumSort ";
            }

            commandText = selClause + ", CourseName FROM " + tableName + " " + whereClause +
                "AND CourseName <> '' ORDER BY CourseNumSort " + limit + ";";

            dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(commandText);
        }
        // Returns the result of whichever stage ran last, which may be an empty table.
        return dt1;
    }
    #endregion Course Cascade


    #region Tooltip Functions
    /// <summary>
    /// Joins the FullName values with ", " followed by a line break, up to 40 names. For a 42-row
    /// table, it lists names 1 to 40 and then ", \r\n...". An empty table gives an empty string.
    /// </summary>
    private string CreateTooltip(DataTable dt)
    {
        string tooltip = "";

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (i >= 40)
            {
                tooltip += ", \r\n...";
                break;
            }
            if (i > 0)
            {
                tooltip += ", \r\n";
            }
            tooltip += dt.Rows[i]["FullName"].ToString();
        }

        return tooltip;
    }


    /// <summary>
    /// Returns this table's own tooltip and, in the same pass, feeds the shared Totals tooltip
    /// through the ref parameters. For example, if Hispanic males add 30 names, the next category
    /// adds 10 more to reach 40, and its 11th name appends the ellipsis and sets capped.
    /// </summary>
    private string CreateTooltip(DataTable dt, ref string totalTooltip, ref int totalCount, ref bool capped)
    {
        string individualTooltip = "";
        // Once capped, the shared tooltip gets no more names, so the plain overload is enough for
        // this table.
        if (capped)
        {
            individualTooltip = CreateTooltip(dt);
        }
        else
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i >= 40)
                {
                    individualTooltip += ", \r\n...";
                    break;
                }
                if (i > 0)
                {
                    individualTooltip += ", \r\n";
                }
                individualTooltip += dt.Rows[i]["FullName"].ToString();

                // Increment total
                if (totalCount < 40)
                {
                    if (totalTooltip != "")
                    {
                        totalTooltip += ", \r\n";
                    }
                    totalTooltip += dt.Rows[i]["FullName"].ToString();
                    totalCount++;
                }
                else // Cap the StuNum List
                {
                    // After the first ellipsis is added, capped becomes true, which prevents a
                    // second ellipsis.
                    if (!capped) // Flag for indentifying that the list is just appending an elipse only once.
                    {
                        totalTooltip += ", \r\n...";
                        capped = true;
                    }
                }
            }
        }


        return individualTooltip;
    }
    #endregion Tooltip Functions
    #region Create Student Name List Directly on Report


    /// <summary>
    /// Shows one repeater for each non-empty student table, chosen from the literal Ethnicity and
    /// Gender columns in that table's first row.
    /// </summary>
    private void ShowStudentNames(DataSet ds)
    {
        // Loop through datasets and identify student demographics categories
        for (int i = 0; i < ds.Tables.Count - 1; i++)
        {
            // Empty tables are skipped because the category is read from the first row. Their
            // placeholders stay hidden from ClearStudentNames.
            if (ds.Tables[i].Rows.Count > 0)
            {
                // These case labels must match the Ethnicity literals in CRDCQuery's SELECT
                // clauses exactly. A value with no matching case is not shown.
                switch (ds.Tables[i].Rows[0]["Ethnicity"].ToString())
                {
                    case "Hispanic":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_hispanicMales.Visible = true;
                            rpt_hispanicMales.DataSource = ds.Tables[i];
                            rpt_hispanicMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_hispanicFemales.Visible = true;
                            rpt_hispanicFemales.DataSource = ds.Tables[i];
                            rpt_hispanicFemales.DataBind();
                        }
                        break;
                    case "American Indian/Alaska Native":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_americanIndianAlaskaNativeMales.Visible = true;
                            rpt_americanIndianAlaskaNativeMales.DataSource = ds.Tables[i];
                            rpt_americanIndianAlaskaNativeMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_americanIndianAlaskaNativeFemales.Visible = true;
                            rpt_americanIndianAlaskaNativeFemales.DataSource = ds.Tables[i];
                            rpt_americanIndianAlaskaNativeFemales.DataBind();
                        }
                        break;
                    case "Asian":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_asianMales.Visible = true;
                            rpt_asianMales.DataSource = ds.Tables[i];
                            rpt_asianMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_asianFemales.Visible = true;
                            rpt_asianFemales.DataSource = ds.Tables[i];
                            rpt_asianFemales.DataBind();
                        }
                        break;
                    case "Hawaiian/Pacific Islander":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_nativeHawaiianOtherPacificIslanderMales.Visible = true;
                            rpt_nativeHawaiianOtherPacificIslanderMales.DataSource = ds.Tables[i];
                            rpt_nativeHawaiianOtherPacificIslanderMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_nativeHawaiianOtherPacificIslanderFemales.Visible = true;
                            rpt_nativeHawaiianOtherPacificIslanderFemales.DataSource = ds.Tables[i];
                            rpt_nativeHawaiianOtherPacificIslanderFemales.DataBind();
                        }
                        break;
                    case "Black or African American":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_blackAfricanAmericanMales.Visible = true;
                            rpt_blackAfricanAmericanMales.DataSource = ds.Tables[i];
                            rpt_blackAfricanAmericanMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_blackAfricanAmericanFemales.Visible = true;
                            rpt_blackAfricanAmericanFemales.DataSource = ds.Tables[i];
                            rpt_blackAfricanAmericanFemales.DataBind();
                        }
                        break;
                    case "White":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_whiteMales.Visible = true;
                            rpt_whiteMales.DataSource = ds.Tables[i];
                            rpt_whiteMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_whiteFemales.Visible = true;
                            rpt_whiteFemales.DataSource = ds.Tables[i];
                            rpt_whiteFemales.DataBind();
                        }
                        break;
                    case "Two or More Races":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_twoOrMoreRacesMales.Visible = true;
                            rpt_twoOrMoreRacesMales.DataSource = ds.Tables[i];
                            rpt_twoOrMoreRacesMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_twoOrMoreRacesFemales.Visible = true;
                            rpt_twoOrMoreRacesFemales.DataSource = ds.Tables[i];
                            rpt_twoOrMoreRacesFemales.DataBind();
                        }
                        break;
                    case "English Learner":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_englishLearnerMales.Visible = true;
                            rpt_englishLearnerMales.DataSource = ds.Tables[i];
                            rpt_englishLearnerMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_englishLearnerFemales.Visible = true;
                            rpt_englishLearnerFemales.DataSource = ds.Tables[i];
                            rpt_englishLearnerFemales.DataBind();
                        }
                        break;
                    case "Disabilities":
                        if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Male")
                        {
                            ph_disabilitiesMales.Visible = true;
                            rpt_disabilitiesMales.DataSource = ds.Tables[i];
                            rpt_disabilitiesMales.DataBind();
                        }
                        else if (ds.Tables[i].Rows[0]["Gender"].ToString() == "Female")
                        {
                            ph_disabilitiesFemales.Visible = true;
                            rpt_disabilitiesFemales.DataSource = ds.Tables[i];
                            rpt_disabilitiesFemales.DataBind();
                        }
                        break;
                }
            }
        }
    }


    /// <summary>
    /// Resets the name lists before a preview. It hides every name placeholder and rebinds the race
    /// repeaters to an empty table, so no names from an earlier run are rendered.
    /// </summary>
    private void ClearStudentNames()
    {
        // Supplies a FullName column, so the empty source has the same column name as the student
        // tables the repeaters normally receive.
        DataTable dt = new DataTable();

        dt.Columns.Add("FullName", typeof(string));

        // Hide all studentname placeholders
        ph_hispanicMales.Visible = false;
        ph_hispanicFemales.Visible = false;
        ph_americanIndianAlaskaNativeMales.Visible = false;
        ph_americanIndianAlaskaNativeFemales.Visible = false;
        ph_asianMales.Visible = false;
        ph_asianFemales.Visible = false;
        ph_nativeHawaiianOtherPacificIslanderMales.Visible = false;
        ph_nativeHawaiianOtherPacificIslanderFemales.Visible = false;
        ph_blackAfricanAmericanMales.Visible = false;
        ph_blackAfricanAmericanFemales.Visible = false;
        ph_whiteMales.Visible = false;
        ph_whiteFemales.Visible = false;
        ph_twoOrMoreRacesMales.Visible = false;
        ph_twoOrMoreRacesFemales.Visible = false;
        ph_englishLearnerMales.Visible = false;
        ph_englishLearnerFemales.Visible = false;
        ph_disabilitiesMales.Visible = false;
        ph_disabilitiesFemales.Visible = false;

        // Now have to clear the datasources and rebind the repeaters
        rpt_hispanicMales.DataSource = dt;
        rpt_hispanicFemales.DataSource = dt;
        rpt_americanIndianAlaskaNativeMales.DataSource = dt;
        rpt_americanIndianAlaskaNativeFemales.DataSource = dt;
        rpt_asianMales.DataSource = dt;
        rpt_asianFemales.DataSource = dt;
        rpt_nativeHawaiianOtherPacificIslanderMales.DataSource = dt;
        rpt_nativeHawaiianOtherPacificIslanderFemales.DataSource = dt;
        rpt_blackAfricanAmericanMales.DataSource = dt;
        rpt_blackAfricanAmericanFemales.DataSource = dt;
        rpt_whiteMales.DataSource = dt;
        rpt_whiteFemales.DataSource = dt;
        rpt_twoOrMoreRacesMales.DataSource = dt;
        rpt_twoOrMoreRacesFemales.DataSource = dt;

        rpt_hispanicMales.DataBind();
        rpt_hispanicFemales.DataBind();
        rpt_americanIndianAlaskaNativeMales.DataBind();
        rpt_americanIndianAlaskaNativeFemales.DataBind();
        rpt_asianMales.DataBind();
        rpt_asianFemales.DataBind();
        rpt_nativeHawaiianOtherPacificIslanderMales.DataBind();
        rpt_nativeHawaiianOtherPacificIslanderFemales.DataBind();
        rpt_blackAfricanAmericanMales.DataBind();
        rpt_blackAfricanAmericanFemales.DataBind();
        rpt_whiteMales.DataBind();
        rpt_whiteFemales.DataBind();
        rpt_twoOrMoreRacesMales.DataBind();
        rpt_twoOrMoreRacesFemales.DataBind();
    }
    #endregion Create Student Name List Directly on Report
}
