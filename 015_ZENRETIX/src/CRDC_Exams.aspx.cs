/*
 * Builds a demographic count report for one school building: for a chosen school day and grade
 * range, it counts students by race or ethnicity, English learner status and disability, each
 * split by gender. A student is counted only with a test score in category 1 or 53 dated on or
 * before that day and an attendance row for that day. Page_Load checks privileges and fills the
 * day and grade lists. Both the preview and export buttons call CRDCQuery. CRDCQuery returns a
 * DataSet of per-group name tables with the summary table always added last. The two CreateTooltip
 * overloads share running totals through ref parameters, and ShowStudentNames finds each name
 * table by the literal Ethnicity and Gender values the queries select.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Web.UI;
using System.IO;
using System.Globalization;
using TelmeLio;
using NorleTro;

public partial class CRDC_Exams : System.Web.UI.Page
{
    /// <summary>
    /// Does its work only on the first request. It sends users with GradesPriv or StateRptPriv
    /// equal to 3 to NotAuth.aspx, then picks a panel by district login. Only when the user is not
    /// logged into a district does it go on to raise the async timeout and fill the day and grade
    /// lists.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Fetched before the IsPostBack test but used only to raise AsyncPostBackTimeout further
        // down.
        ScriptManager master_script = ScriptManager.GetCurrent(Page);

        if (!Page.IsPostBack)
        {
            // Response.Redirect with only a URL ends the response, so nothing after a successful
            // redirect runs, including the second privilege check.
            if (CurrentUserSettings.GetCurrentUserSettings().GradesPriv == 3)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            if (CurrentUserSettings.GetCurrentUserSettings().StateRptPriv == 3)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Exactly one of the two panels is shown on each first load.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here skips the timeout change and the list loading, so on this path
                // lbox_days_from and the grade lists stay unbound.
                return;
            }

            // 900 seconds is fifteen minutes, enough for the many queries CRDCQuery runs in one
            // partial postback.
            master_script.AsyncPostBackTimeout = 900;    //in seconds.  This is needed according to the length of the query run.

            CurrentUserSettings.GetCurrentUserPriv(2);

            // The lists are bound only on the first request; CRDCQuery later reads their selected
            // values on the preview or export postback.
            LoadDays();
            LoadGrades();
            // Term controls stay hidden, and the day and grade labels stay hidden until CRDCQuery
            // fills and shows them after a run.
            ddl_term.Visible = false;
            rbl_term_select.Visible = false;
            rbl_course_sort.Visible = false;
            lbl_day.Visible = false;
            lbl_day_value.Visible = false;
            lbl_grade_range.Visible = false;
            lbl_grade_range_value.Visible = false;
        }
    }
        /// <summary>
        /// Fills lbox_days_from with the school days of the current year and preselects a default.
        /// Each item's text is "MM/DD/YYYY - Dayname", and its value packs the day number and an
        /// unpadded date as "DayNumber_YYYY/M/D". CRDCQuery splits this value on '_' to get the day
        /// number and date.
        /// </summary>
        protected void LoadDays()
    {
        MySqlConnection conn = (new MySqlConnection(DataAccess.ConnectionString()));
        // Session "currentSQLYear" must be set; if it is missing, ToString on null throws a
        // NullReferenceException.
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string currentAdminTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", currentSQLYear);

        DataTable dtAdmin = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + currentAdminTablename + ";", conn);

        // Reads only the first row of the admin table, so the table must hold at least one row or
        // Rows[0] throws.
        int firstSchoolDayNumber = Convert.ToInt32(dtAdmin.Rows[0]["FirstSchoolDayNumber"]);
        int lastSchoolDayNumber = Convert.ToInt32(dtAdmin.Rows[0]["LastSchoolDayNumber"]);

        DataTable dtDayNames = new DataTable();
        // When FirstSchoolDayNumber is 0 or less the day query is skipped and dtDayNames stays an
        // empty table, so the list binds no items.
        if(firstSchoolDayNumber > 0)
        {
            string currentDayNameTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", currentSQLYear);
            // Keeps days whose AttCode is not 3 and whose date is set, within the first-to-last
            // day number range, in day order. DATE_FORMAT zero-pads the text (month 9, day 5 shows
            // as "09/05"), but MONTH and DAY in the value do not (the same day gives ".../9/5"),
            // which matches the "yyyy/M/d" pattern CRDCQuery parses.
            dtDayNames = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CONCAT(DATE_FORMAT(DayDate, '%m/%d/%Y'), ' - ', DAYNAME(DayDate)) AS DayName," +
                " CAST(CONCAT(DayNumber, '_', YEAR(DayDate), '/', MONTH(DayDate), '/', DAY(DayDate)) AS CHAR) AS DayNumber_DayDateString_YYYYsMMsDD" +
                " FROM " + currentDayNameTablename + " WHERE AttCode <> 3 AND DayDate IS NOT NULL AND DayNumber >= " + firstSchoolDayNumber.ToString() + " AND DayNumber <= " + lastSchoolDayNumber.ToString() + " ORDER BY DayNumber ASC;", conn);
        }

        // The value field must stay this packed column, because CRDCQuery expects the
        // underscore-separated day number and date.
        lbox_days_from.DataValueField = "DayNumber_DayDateString_YYYYsMMsDD";
        lbox_days_from.DataTextField = "DayName";
        lbox_days_from.DataSource = dtDayNames;
        lbox_days_from.DataBind();
        // Preselects the first listed day whose text contains "10/01", that is the first school
        // day falling on October 1.
        for (int i = 0; i < dtDayNames.Rows.Count; i++)
        {
            if(dtDayNames.Rows[i]["DayName"].ToString().Contains("10/01"))
            {
                lbox_days_from.SelectedIndex = i;
                break;
            }
        }

        // No selection leaves SelectedValue empty, so when no day matched the first school day in
        // the list becomes the default.
        if(lbox_days_from.SelectedValue.Length == 0)
        {
            lbox_days_from.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// Binds both grade dropdowns to the same building grade table, showing Grade and posting
    /// GradeNumber. The from list defaults to the first grade and the to list to the last, so the
    /// default range covers every listed grade. Values containing "K" are read by CRDCQuery as
    /// kindergarten groups.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades = Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
    protected void ddl_term_changed(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Shows the race and ethnicity code translation panel only while legacy codes are checked.
    /// Update() re-renders the update panel in the partial postback so the change appears at once.
    /// The same checkbox makes CRDCQuery skip the race rows.
    /// </summary>
    protected void cb_useLegacyRaceEthnicityCodes_changed(object sender, EventArgs e)
    {
        pnl_race_ethnicity_code_translation.Visible = cb_useLegacyRaceEthnicityCodes.Checked;
        update_panel_overall.Update();
    }
    /// <summary>
    /// Runs the full query and downloads only the summary table, the last one in the DataSet, as a
    /// comma-separated file named CRDC_Data.csv. The per-student name tables are not written.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataSet ds = CRDCQuery();
        string ExportFile = "CRDC_Data.csv";
        // GetTempFileName creates an empty file; FileMode.Create then truncates and reuses it.
        string filePath = Path.GetTempFileName();
        StreamWriter sw = new StreamWriter(new FileStream(filePath, FileMode.Create));
        ExportUtilities_thread_safe.SpillDataTableToWriter(ds.Tables[ds.Tables.Count - 1], sw, ",");

        // Closing flushes and releases the file before the response reads it.
        sw.Close();

        FileInfo filSize = new FileInfo(filePath);
        // Clearing first drops any page output already buffered, so the download holds only the
        // CSV.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + ExportFile);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(filSize.FullName);
        // Flush sends the written file to the client before the temporary file is deleted on the
        // next line.
        Response.Flush();
        filSize.Delete();
        // Ending the response stops page processing so no page markup is appended after the CSV
        // data.
        Response.End();
    }
    protected void btn_preview_Click(object sender, EventArgs e)
    {

        //Results of query are returned as DataSets.That's the information that should be exported to .csv

        DataSet ds = CRDCQuery();

        // The counts panel is shown and the four gv_main grids are hidden for every preview.
        pnl_courseDemographics.Visible = true;
        gv_main1.Visible = false;
        gv_main2.Visible = false;
        gv_main3.Visible = false;
        gv_main4.Visible = false;
        // The header repeater binds to the summary table, which CRDCQuery always adds last.
        rpt_numOfStudentsHeader.DataSource = ds.Tables[ds.Tables.Count - 1];
        rpt_numOfStudentsHeader.DataBind();

        // Clearing first hides name lists from an earlier run, so groups that are now empty, or
        // all groups when names are unchecked, show nothing stale.
        ClearStudentNames();

        if(cb_showStudentNames.Checked)
        {
            ShowStudentNames(ds);
        }

        // Refreshes the results within the partial postback; printing is enabled only once a
        // preview has produced data.
        update_panel_overall.Update();
        btn_print.Enabled = true;
    }
    /// <summary>
    /// Builds the SQL fragments for the building's state, builds the grade filter, then runs a male
    /// and a female query per group. Each query returns one row per student, and its row count
    /// becomes that group's count. Each name table goes into the DataSet in the order it was run;
    /// the summary table of Description, counts and tooltips goes in last. Callers rely on that
    /// order. The method also fills and shows the day and grade labels as a side effect.
    /// </summary>
    protected DataSet CRDCQuery()
    {
        // The first three table names come from the year-specific naming helper; the others are
        // used as fixed names.
        string Students2Table = SqlTableDefinitions.GetAYearTablename("Students");
        string StuContactRefOtherTable = "StuContactRefOther";
        string AttendanceViewTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string EnrollmentHistoryTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string SpecialEdHistoryTable = "SpecialEdHistory";
        string ProgramHistoryTable = "ProgramHistory";
        string Static_TestCodes = "Static_TestCodes";
        string TestScoresTable = "TestScores";

        // Unpacks the value built by LoadDays: "42_YYYY/9/5" gives day 42 and a date string.
        // ParseExact throws FormatException when the date part does not match "yyyy/M/d".
        // Convert.ToInt16 throws OverflowException above 32767.
        string[] dayNumberAndDateAsString = lbox_days_from.SelectedValue.Split('_');
        int day = Convert.ToInt16(dayNumberAndDateAsString[0]);
        // Parsing and re-formatting with the same pattern yields the unpadded "yyyy/M/d" text that
        // all the date comparisons in the SQL below use.
        string dateAsString = DateTime.ParseExact(dayNumberAndDateAsString[1], "yyyy/M/d", CultureInfo.InvariantCulture).ToString("yyyy/M/d", CultureInfo.InvariantCulture);

        // Stays empty unless the Minnesota branch adds a ProgramHistory join for the English
        // learner queries.
        string joinStatement = "";

        string englishLearnerOrOtherLanguageDifferenceColumn;
        //to add additional join
        string disabilitiesQuery = " JOIN " + SpecialEdHistoryTable + " seh ON s.StuRefNum = seh.StuRefNum ";
        string AIJ = " AND SpecialEdBeginDate < '" + dateAsString + "' AND (SpecialEdEndDate > '" + dateAsString + "' OR SpecialEdEndDate IS NULL) AND YearAsOfFall = " + HttpContext.Current.Session["schoolSpecsYear"] + " ";

        //according to crdc handbook
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            // For IA, English learners are LepPart 1, 2 or 7. Disabilities instead join enrollment
            // history, require IepLevel other than 99, and require an enrollment open on the
            // chosen date.
            englishLearnerOrOtherLanguageDifferenceColumn = " ((LepPart = 1) OR (LepPart = 2) OR (LepPart = 7)) ";
            disabilitiesQuery = " JOIN " + EnrollmentHistoryTable + " eh ON eh.StuRefNum = s.StuRefNum ";
            AIJ = " AND IepLevel != 99 AND eh.EntryDate < '" + dateAsString + "' AND (eh.ExitDate > '" + dateAsString + "' OR eh.ExitDate IS NULL)";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "WI")
        {
            // WI counts LepPart 1 to 5, or LepPart 6 with LiepMonitorYear 1 or 2, and keeps the
            // default SpecialEdHistory disabilities filter.
            englishLearnerOrOtherLanguageDifferenceColumn = " ((LepPart > 0 AND LepPart < 6) OR (LepPart = 6 AND LiepMonitorYear IN (1, 2))) ";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "NE")
        {
            // NE reads EnglishLearnerStatus 11 or 12 and keeps the default SpecialEdHistory
            // disabilities filter.
            englishLearnerOrOtherLanguageDifferenceColumn = " ((EnglishLearnerStatus = 11) OR (EnglishLearnerStatus = 12)) ";
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State == "MN")
        {
            // MN identifies English learners by an SLIPA program record in ProgramHistory that is
            // active on the chosen date for the session school year. The join is spliced into both
            // English learner queries only.
            joinStatement = " JOIN " + ProgramHistoryTable + " ph ON s.StuRefNum = ph.StuRefNum ";
            englishLearnerOrOtherLanguageDifferenceColumn = " ((ProgramCode = 'SLIPA') AND (BeginDate < '" + dateAsString + "' AND (EndDate > '" + dateAsString + "' OR EndDate IS NULL)) AND YearAsOfFall = " + HttpContext.Current.Session["schoolSpecsYear"]+" ) ";
        }
        else
        {
            // Any other state uses LepPart above 0 and IepValue above 0 on columns the main joins
            // already expose. disabilitiesQuery becomes a single space, so no extra join is added
            // and the SQL text keeps its spacing.
            englishLearnerOrOtherLanguageDifferenceColumn = " LepPart > 0 ";
            AIJ = " AND IepValue > 0 ";
            disabilitiesQuery = " ";
        }

        string gradeOrKgCondition;

        int gradeFromValid;
        int gradeToValid;
        // TryParse leaves 0 for values that do not parse, so a kindergarten value such as "K2"
        // gives 0. The numeric range added to every query then starts at grade 0.
        int.TryParse(ddl_grade_from.SelectedValue, out gradeFromValid);
        int.TryParse(ddl_grade_to.SelectedValue, out gradeToValid);
        // Both ends are kindergarten groups, so only Grade 0 students whose KindergartenGroup
        // falls in range are kept. The fixed Grade range of 0 to 0 in the queries agrees with
        // this.
        if(ddl_grade_from.SelectedValue.Contains("K") && ddl_grade_to.SelectedValue.Contains("K"))
        {
            string grade1NumOnly = KindergartenGroupDigit(ddl_grade_from.SelectedValue);               // first character of grade value is "K"
            string grade2NumOnly = KindergartenGroupDigit(ddl_grade_to.SelectedValue);                 // first character of grade value is "K"
            // A from-group above 0 with a to-group of 0 is read as "this group and up": "K2" to
            // "K0" keeps KindergartenGroup 0 or 2 through 6. Otherwise the groups are a plain
            // range, so "K1" to "K3" keeps 1 to 3.
            if (grade1NumOnly != "0" && grade2NumOnly == "0")
            {
                gradeOrKgCondition = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + grade1NumOnly + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                gradeOrKgCondition = "AND s.KindergartenGroup BETWEEN " + grade1NumOnly + " AND " + grade2NumOnly + " AND s.Grade = 0 ";
            }
        }
        else if(ddl_grade_from.SelectedValue.Contains("K") && !ddl_grade_to.SelectedValue.Contains("K"))
        {
            string grade1NumOnly = KindergartenGroupDigit(ddl_grade_from.SelectedValue);               // first character of grade value is "K"
            if (grade1NumOnly != "0")
            {
                gradeOrKgCondition = "AND (((s.KindergartenGroup BETWEEN " + grade1NumOnly + " AND 6 AND s.Grade = 0)"
                + " OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + gradeToValid.ToString() + ")) ";
            }
            else
            {
                gradeOrKgCondition = "AND ((s.KindergartenGroup = " + grade1NumOnly + " AND s.Grade = 0)"
                + " OR (s.Grade BETWEEN 1 AND " + gradeToValid.ToString() + ")) ";
            }
        }
        else
        {
            // Plain numeric range: "3" to "8" keeps Grade 3 through 8.
            gradeOrKgCondition = "AND s.Grade BETWEEN " + gradeFromValid.ToString() + " AND " + gradeToValid.ToString() + " ";
        }

        // Totals sum the race rows. maleCount and femaleCount track how many names the running
        // total tooltips hold, up to 40. The capped flags record that the "..." marker has been
        // added.
        int totalMales = 0;
        int totalFemales = 0;
        int maleCount = 0;
        int femaleCount = 0;
        string totalTooltipMale = "";
        string totalTooltipFemale = "";
        bool maleCapped = false;
        bool femaleCapped = false;

        DataSet dsFinal = new DataSet();
        // Columns the summary table carries to the header repeater and to the CSV export.
        DataTable tblFinal = new DataTable();
        tblFinal.Columns.Add("Description", typeof(string));
        tblFinal.Columns.Add("Males", typeof(int));
        tblFinal.Columns.Add("TooltipMale", typeof(string));
        tblFinal.Columns.Add("Females", typeof(int));
        tblFinal.Columns.Add("TooltipFemale", typeof(string));

        DataRow tblRow;
        DataTable rowTableTemp;

        // The race rows and their Totals row are built only when legacy codes are unchecked;
        // otherwise the summary holds just the English learner and disabilities rows.
        if (!cb_useLegacyRaceEthnicityCodes.Checked)
        {
            tblRow = tblFinal.NewRow();
            tblRow["Description"] = "Number of Hispanic or Latino Students of any race";

            // Every group query has this shape. It joins test scores in category 1 or 53 dated on
            // or before the chosen date, and an attendance row for the chosen day whose AmCode and
            // PmCode are not 5. It keeps students of this building with IncludeInAttendance 1 in
            // the grade range. GROUP BY StuRefNum collapses a student with several matching scores
            // into one row. Here a student counts as Hispanic when EthnicityHispanic exceeds 1,
            // whatever the race flags hold.
            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hispanic' AS Ethnicity, 'Male' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'M' AND scr.EthnicityHispanic > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            // Because of the GROUP BY, the row count is the number of distinct students.
            tblRow["Males"] = rowTableTemp.Rows.Count;
            // The ref overload also feeds names into the running male Totals tooltip.
            tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
            // Name tables are added in run order; ShowStudentNames finds them by their Ethnicity
            // and Gender columns, not by position.
            dsFinal.Tables.Add(rowTableTemp);

            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hispanic' AS Ethnicity, 'Female' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'F' AND scr.EthnicityHispanic > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Females"] = rowTableTemp.Rows.Count;
            tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp, ref totalTooltipFemale, ref femaleCount, ref femaleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            // Read back from the row so the total matches exactly what was stored for this group.
            totalMales += Convert.ToInt32(tblRow["Males"]);
            totalFemales += Convert.ToInt32(tblRow["Females"]);

            tblFinal.Rows.Add(tblRow);

            tblRow = tblFinal.NewRow();
            tblRow["Description"] = "Number of American Indian/Alaska Native Students";

            // Single-race groups require EthnicityHispanic of 1 or less and exactly one of the
            // five race flags above 1. This query keeps only EthnicityIndian above 1, so the race
            // groups do not overlap.
            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'American Indian/Alaska Native' AS Ethnicity, 'Male' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian > 1 AND scr.EthnicityAsian <= 1 AND scr.EthnicityPacificIslander <= 1" +
                " AND scr.EthnicityBlack <= 1 AND scr.EthnicityWhite <= 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Males"] = rowTableTemp.Rows.Count;
            tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'American Indian/Alaska Native' AS Ethnicity, 'Female' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian > 1 AND scr.EthnicityAsian <= 1 AND scr.EthnicityPacificIslander <= 1" +
                " AND scr.EthnicityBlack <= 1 AND scr.EthnicityWhite <= 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Females"] = rowTableTemp.Rows.Count;
            tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp, ref totalTooltipFemale, ref femaleCount, ref femaleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            totalMales += Convert.ToInt32(tblRow["Males"]);
            totalFemales += Convert.ToInt32(tblRow["Females"]);

            tblFinal.Rows.Add(tblRow);

            tblRow = tblFinal.NewRow();
            tblRow["Description"] = "Number of Asian Students";

            // Same single-race pattern with only EthnicityAsian above 1.
            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Asian' AS Ethnicity, 'Male' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian <= 1 AND scr.EthnicityAsian > 1 AND scr.EthnicityPacificIslander <= 1" +
                " AND scr.EthnicityBlack <= 1 AND scr.EthnicityWhite <= 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Males"] = rowTableTemp.Rows.Count;
            tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Asian' AS Ethnicity, 'Female' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian <= 1 AND scr.EthnicityAsian > 1 AND scr.EthnicityPacificIslander <= 1" +
                " AND scr.EthnicityBlack <= 1 AND scr.EthnicityWhite <= 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Females"] = rowTableTemp.Rows.Count;
            tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp, ref totalTooltipFemale, ref femaleCount, ref femaleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            totalMales += Convert.ToInt32(tblRow["Males"]);
            totalFemales += Convert.ToInt32(tblRow["Females"]);

            tblFinal.Rows.Add(tblRow);

            tblRow = tblFinal.NewRow();
            tblRow["Description"] = "Number of Native Hawaiian or Other Pacific Islander Students";

            // Same single-race pattern with only EthnicityPacificIslander above 1.
            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hawaiian/Pacific Islander' AS Ethnicity, 'Male' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian <= 1 AND scr.EthnicityAsian <= 1 AND scr.EthnicityPacificIslander > 1" +
                " AND scr.EthnicityBlack <= 1 AND scr.EthnicityWhite <= 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Males"] = rowTableTemp.Rows.Count;
            tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Hawaiian/Pacific Islander' AS Ethnicity, 'Female' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian <= 1 AND scr.EthnicityAsian <= 1 AND scr.EthnicityPacificIslander > 1" +
                " AND scr.EthnicityBlack <= 1 AND scr.EthnicityWhite <= 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Females"] = rowTableTemp.Rows.Count;
            tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp, ref totalTooltipFemale, ref femaleCount, ref femaleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            totalMales += Convert.ToInt32(tblRow["Males"]);
            totalFemales += Convert.ToInt32(tblRow["Females"]);

            tblFinal.Rows.Add(tblRow);

            tblRow = tblFinal.NewRow();
            tblRow["Description"] = "Number of Black or African American Students";

            // Same single-race pattern with only EthnicityBlack above 1.
            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Black or African American' AS Ethnicity, 'Male' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian <= 1 AND scr.EthnicityAsian <= 1 AND scr.EthnicityPacificIslander <= 1" +
                " AND scr.EthnicityBlack > 1 AND scr.EthnicityWhite <= 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Males"] = rowTableTemp.Rows.Count;
            tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Black or African American' AS Ethnicity, 'Female' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian <= 1 AND scr.EthnicityAsian <= 1 AND scr.EthnicityPacificIslander <= 1" +
                " AND scr.EthnicityBlack > 1 AND scr.EthnicityWhite <= 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Females"] = rowTableTemp.Rows.Count;
            tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp, ref totalTooltipFemale, ref femaleCount, ref femaleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            totalMales += Convert.ToInt32(tblRow["Males"]);
            totalFemales += Convert.ToInt32(tblRow["Females"]);

            tblFinal.Rows.Add(tblRow);

            tblRow = tblFinal.NewRow();
            tblRow["Description"] = "Number of White Students";

            // Same single-race pattern with only EthnicityWhite above 1.
            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'White' AS Ethnicity, 'Male' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian <= 1 AND scr.EthnicityAsian <= 1 AND scr.EthnicityPacificIslander <= 1" +
                " AND scr.EthnicityBlack <= 1 AND scr.EthnicityWhite > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Males"] = rowTableTemp.Rows.Count;
            tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'White' AS Ethnicity, 'Female' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 AND scr.EthnicityIndian <= 1 AND scr.EthnicityAsian <= 1 AND scr.EthnicityPacificIslander <= 1" +
                " AND scr.EthnicityBlack <= 1 AND scr.EthnicityWhite > 1 AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Females"] = rowTableTemp.Rows.Count;
            tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp, ref totalTooltipFemale, ref femaleCount, ref femaleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            totalMales += Convert.ToInt32(tblRow["Males"]);
            totalFemales += Convert.ToInt32(tblRow["Females"]);

            tblFinal.Rows.Add(tblRow);

            tblRow = tblFinal.NewRow();
            tblRow["Description"] = "Number of Two or More Races Students";

            // Non-Hispanic students with at least two race flags above 1. The ten OR clauses are
            // every pair of the five flags, so three or more flags also match through any of their
            // pairs. Students with no flag above 1 land in no race row.
            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Two or More Races' AS Ethnicity, 'Male' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'M' AND scr.EthnicityHispanic <= 1 AND ((scr.EthnicityIndian > 1 AND scr.EthnicityAsian > 1 ) OR(scr.EthnicityIndian > 1 AND scr.EthnicityPacificIslander > 1) " +
                "OR(scr.EthnicityIndian > 1 AND scr.EthnicityBlack > 1) OR(scr.EthnicityIndian > 1 AND scr.EthnicityWhite > 1) OR(scr.EthnicityAsian > 1 AND scr.EthnicityPacificIslander > 1) OR" +
                "(scr.EthnicityAsian > 1 AND scr.EthnicityBlack > 1) OR(scr.EthnicityAsian > 1 AND scr.EthnicityWhite > 1) OR(scr.EthnicityPacificIslander > 1 AND scr.EthnicityBlack > 1) OR" +
                "(scr.EthnicityPacificIslander > 1 AND scr.EthnicityWhite > 1) OR(scr.EthnicityBlack > 1 AND scr.EthnicityWhite > 1))" +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            // Male two-or-more count for this row.
            tblRow["Males"] = rowTableTemp.Rows.Count;
            tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Two or More Races' AS Ethnicity, 'Female' AS Gender" +
                " FROM " + Students2Table + " s" +
                " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
                " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
                " JOIN " + StuContactRefOtherTable + " scr ON s.StuRefNum = scr.StuRefNum" +
                " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5" +
                " WHERE s.Gender = 'F' AND scr.EthnicityHispanic <= 1 AND ((scr.EthnicityIndian > 1 AND scr.EthnicityAsian > 1 ) OR(scr.EthnicityIndian > 1 AND scr.EthnicityPacificIslander > 1) " +
                "OR(scr.EthnicityIndian > 1 AND scr.EthnicityBlack > 1) OR(scr.EthnicityIndian > 1 AND scr.EthnicityWhite > 1) OR(scr.EthnicityAsian > 1 AND scr.EthnicityPacificIslander > 1) OR" +
                "(scr.EthnicityAsian > 1 AND scr.EthnicityBlack > 1) OR(scr.EthnicityAsian > 1 AND scr.EthnicityWhite > 1) OR(scr.EthnicityPacificIslander > 1 AND scr.EthnicityBlack > 1) OR" +
                "(scr.EthnicityPacificIslander > 1 AND scr.EthnicityWhite > 1) OR(scr.EthnicityBlack > 1 AND scr.EthnicityWhite > 1))" +
                " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
                " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
            tblRow["Females"] = rowTableTemp.Rows.Count;
            tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp, ref totalTooltipFemale, ref femaleCount, ref femaleCapped);
            dsFinal.Tables.Add(rowTableTemp);

            totalMales += Convert.ToInt32(tblRow["Males"]);
            totalFemales += Convert.ToInt32(tblRow["Females"]);

            tblFinal.Rows.Add(tblRow);

            // Since Hispanic, the five single races and two-or-more are disjoint, these totals
            // count each student at most once per gender. The total tooltips hold the first 40
            // names gathered across the rows.
            tblRow = tblFinal.NewRow();
            tblRow["Description"] = "Totals";
            tblRow["Males"] = totalMales;
            tblRow["TooltipMale"] = totalTooltipMale;
            tblRow["Females"] = totalFemales;
            tblRow["TooltipFemale"] = totalTooltipFemale;
            tblFinal.Rows.Add(tblRow);
        }

        // The English learner row is built whether or not legacy codes are checked. It skips the
        // StuContactRefOther join and applies the state-specific condition, plus the
        // ProgramHistory join for Minnesota.
        tblRow = tblFinal.NewRow();
        tblRow["Description"] = "Number of English Learner Students";

        rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'English Learner' AS Ethnicity, 'Male' AS Gender" +
            " FROM " + Students2Table + " s" +
            " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
            " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
            " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 " +
            "" + joinStatement + "" +
            "WHERE " + englishLearnerOrOtherLanguageDifferenceColumn + "" +
            " AND s.Gender = 'M' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
            " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
        tblRow["Males"] = rowTableTemp.Rows.Count;
        // Male names also go through the ref overload into the running male tooltip.
        tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
        dsFinal.Tables.Add(rowTableTemp);

        rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'English Learner' AS Ethnicity, 'Female' AS Gender" +
            " FROM " + Students2Table + " s" +
            " JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum" +
            " JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID" +
            " JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum  AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 " +
            "" + joinStatement + "" +
            "WHERE " + englishLearnerOrOtherLanguageDifferenceColumn + "" +
            " AND s.Gender = 'F' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
            " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + "GROUP BY s.StuRefNum ORDER BY FullName;");
        tblRow["Females"] = rowTableTemp.Rows.Count;
        // The plain overload gives this row its own tooltip of up to 40 names and leaves the
        // running female tooltip unchanged.
        tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp);
        dsFinal.Tables.Add(rowTableTemp);

        tblFinal.Rows.Add(tblRow);

        tblRow = tblFinal.NewRow();
        tblRow["Description"] = "Number of Students with Disabilities(IDEA)";

        // The state-specific disabilities join is placed after the attendance join, and AIJ is
        // appended after the grade filter, before GROUP BY.
        rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Disabilities' AS Ethnicity, 'Male' AS Gender" +
            " FROM " + Students2Table + " s JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID " +
            "JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 " + disabilitiesQuery + "" +
            "WHERE s.Gender = 'M'AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
            " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + AIJ + "GROUP BY s.StuRefNum ORDER BY FullName;");
        tblRow["Males"] = rowTableTemp.Rows.Count;
        tblRow["TooltipMale"] = CreateTooltip(rowTableTemp, ref totalTooltipMale, ref maleCount, ref maleCapped);
        dsFinal.Tables.Add(rowTableTemp);

        rowTableTemp = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS FullName, 'Disabilities' AS Ethnicity, 'Female' AS Gender" +
            " FROM " + Students2Table + " s JOIN " + TestScoresTable + " ts ON s.StuRefNum = ts.StuRefNum JOIN " + Static_TestCodes + " tc ON ts.TestID = tc.TestID " +
            "JOIN " + AttendanceViewTable + " att ON att.StuRefNum = s.StuRefNum AND att.DayNumber = " + day.ToString() + " AND att.AmCode != 5 AND att.PmCode != 5 " + disabilitiesQuery + "" +
            "WHERE s.Gender = 'F'AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.Grade >= " + gradeFromValid.ToString() + " AND s.Grade <= " + gradeToValid.ToString() + "" +
            " AND s.IncludeInAttendance = 1 AND (tc.CategoryNumber = 1 OR tc.CategoryNumber = 53) AND ts.Date <= '" + dateAsString + "' " + gradeOrKgCondition + AIJ + "GROUP BY s.StuRefNum ORDER BY FullName;");
        tblRow["Females"] = rowTableTemp.Rows.Count;
        // Female disabilities names use the plain overload, so only this row's own tooltip is
        // built.
        tblRow["TooltipFemale"] = CreateTooltip(rowTableTemp);
        dsFinal.Tables.Add(rowTableTemp);

        tblFinal.Rows.Add(tblRow);

        // Added last so export and preview can take the summary as ds.Tables[Count - 1].
        dsFinal.Tables.Add(tblFinal);

        lbl_day.Visible = true;
        lbl_day_value.Visible = true;
        // The labels echo the chosen day text and grade range, for example "K2 to 5", next to the
        // results.
        lbl_day_value.Text = lbox_days_from.SelectedItem.Text;
        lbl_grade_range.Visible = true;
        lbl_grade_range_value.Visible = true;
        lbl_grade_range_value.Text = ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
        return dsFinal;
    }

    /// <summary>
    /// Returns the second character of a grade value as a group number, so "K3" gives "3". A
    /// non-digit gives "0" because TryParse leaves 0 on failure. A value shorter than two
    /// characters makes Substring throw ArgumentOutOfRangeException.
    /// </summary>
    private static string KindergartenGroupDigit(string gradeValue)
    {
        int group;
        int.TryParse(gradeValue.Substring(1, 1), out group);
        return group.ToString();
    }

    /// <summary>
    /// Joins FullName values with ", \r\n" and lists at most 40 names; with more rows it ends with
    /// ", \r\n..." instead of name 41 onward. An empty table gives an empty string, and exactly 40
    /// rows give 40 names with no "...".
    /// </summary>
    private string CreateTooltip(DataTable dt)
    {
        string returnValue = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Checked before any name is added, so index 40, the 41st row, adds the marker instead
            // of a name.
            if (i >= 40)
            {
                returnValue += ", \r\n...";                   // insert a carriage return for display in a tooltip
                break;
            }
            else
            {
                if (i > 0)
                {
                    returnValue += ", \r\n";                  // insert a carriage return for display in a tooltip
                }
            }

            returnValue += dt.Rows[i]["FullName"].ToString();
        }

        return returnValue;
    }

    /// <summary>
    /// Builds the same per-table tooltip as the one-argument overload and adds each name to the
    /// shared totalTooltip until totalCount reaches 40. At that point it appends "..." once and
    /// sets capped. Example: after 30 names, a table of 15 adds 10 more (count 40), the 11th
    /// appends "...", and the last 4 are skipped. Every later call sees capped and delegates.
    /// </summary>
    private string CreateTooltip(DataTable dt, ref string totalTooltip, ref int totalCount, ref bool capped)
    {
        string returnValue = "";

        // Once capped, the total needs no more names, so only this table's own tooltip is built.
        if (capped)
        {
            returnValue = CreateTooltip(dt);   //use the above function so we can check again if it's long enough to need the ...
        }
        else
        {
            // The per-table string and the running total fill in one pass over the rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Breaking here also stops feeding the total. That is harmless because 40 names
                // from one table already fill the total's cap of 40.
                if (i >= 40)
                {
                    returnValue += ", \r\n...";                   // insert a carriage return for display in a tooltip
                    break;
                }
                else
                {
                    if (i > 0)
                    {
                        returnValue += ", \r\n";                  // insert a carriage return for display in a tooltip
                    }
                }

                returnValue += dt.Rows[i]["FullName"].ToString();

                // totalCount counts names across every table passed with the same ref variables,
                // not just this one.
                if (totalCount < 40)
                {
                    //for the totals ones, build up a string that's faster than calling CreateTooltip passing a data.table that have only names in them
                    //this tooltip is being processed as a long string anyway
                    if (totalTooltip != "")
                    {
                        totalTooltip += ", \r\n";                  // insert a carriage return for display in a tooltip
                    }

                    totalTooltip += dt.Rows[i]["FullName"].ToString();
                    totalCount++;
                }
                else if (!capped)   //total gets capped at 40, so once we reach our cap there are no more names to be added so skip here to save time.
                {
                    totalTooltip += ", \r\n...";                   // insert a carriage return for display in a tooltip
                    capped = true;
                }
            }
        }

        return returnValue;
    }


    /// <summary>
    /// Binds each non-empty name table to its placeholder and repeater, skipping the last table,
    /// which is the summary. It works out the target from the Ethnicity and Gender literals in the
    /// table's first row. If a literal in CRDCQuery's SELECT changes, that group's names are no
    /// longer shown.
    /// </summary>
    private void ShowStudentNames(DataSet ds)
    {
        //had to hardcode these because the aspx is hardcoded as well.
        for (int i = 0; i < ds.Tables.Count - 1; i++)
        {
            // An empty table has no first row to identify it, so its placeholder stays hidden from
            // ClearStudentNames.
            if (ds.Tables[i].Rows.Count > 0)
            {
                switch (ds.Tables[i].Rows[0]["Ethnicity"].ToString())
                {
                    case ("Hispanic"):
                        // Gender is the literal "Male" or "Female" selected in CRDCQuery, so only
                        // these two values reach a repeater.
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
                    case ("American Indian/Alaska Native"):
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
                    case ("Asian"):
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
                    case ("Hawaiian/Pacific Islander"):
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
                    case ("Black or African American"):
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
                    case ("White"):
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
                    case ("Two or More Races"):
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
                    // The English learner and disabilities tables come after the race tables, or
                    // are the only ones when legacy codes are checked.
                    case ("English Learner"):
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
                    case ("Disabilities"):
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
    /// Resets the name display before each preview. It hides all eighteen name placeholders and
    /// binds an empty table with a FullName column to the fourteen race and gender repeaters.
    /// ShowStudentNames then shows only the groups that have rows.
    /// </summary>
    private void ClearStudentNames()
    {
        // A single empty table is shared by every repeater, since it is only bound and never
        // filled.
        DataTable emptyTable = new DataTable();
        emptyTable.Columns.Add("FullName", typeof(string));
        //had to hardcode these because the aspx is hardcoded as well.  
        ph_hispanicMales.Visible = ph_hispanicFemales.Visible = ph_americanIndianAlaskaNativeMales.Visible = ph_americanIndianAlaskaNativeFemales.Visible = ph_asianMales.Visible = ph_asianFemales.Visible = false;
        ph_nativeHawaiianOtherPacificIslanderMales.Visible = ph_nativeHawaiianOtherPacificIslanderFemales.Visible = ph_blackAfricanAmericanMales.Visible = ph_blackAfricanAmericanFemales.Visible = false;
        ph_whiteMales.Visible = ph_whiteFemales.Visible = ph_twoOrMoreRacesMales.Visible = ph_twoOrMoreRacesFemales.Visible = ph_englishLearnerMales.Visible = ph_englishLearnerFemales.Visible = false;
        ph_disabilitiesMales.Visible = ph_disabilitiesFemales.Visible = false;

        rpt_hispanicMales.DataSource = rpt_hispanicFemales.DataSource = rpt_americanIndianAlaskaNativeMales.DataSource = rpt_americanIndianAlaskaNativeFemales.DataSource = rpt_asianMales.DataSource = rpt_asianFemales.DataSource = emptyTable;
        rpt_nativeHawaiianOtherPacificIslanderMales.DataSource = rpt_nativeHawaiianOtherPacificIslanderFemales.DataSource = rpt_blackAfricanAmericanMales.DataSource = rpt_blackAfricanAmericanFemales.DataSource = emptyTable;
        rpt_whiteMales.DataSource = rpt_whiteFemales.DataSource = rpt_twoOrMoreRacesMales.DataSource = rpt_twoOrMoreRacesFemales.DataSource = emptyTable;

        // DataBind must follow the DataSource assignments for the repeaters to drop items left
        // from an earlier preview.
        rpt_hispanicMales.DataBind(); rpt_hispanicFemales.DataBind(); rpt_americanIndianAlaskaNativeMales.DataBind(); rpt_americanIndianAlaskaNativeFemales.DataBind(); rpt_asianMales.DataBind(); rpt_asianFemales.DataBind();
        rpt_nativeHawaiianOtherPacificIslanderMales.DataBind(); rpt_nativeHawaiianOtherPacificIslanderFemales.DataBind(); rpt_blackAfricanAmericanMales.DataBind(); rpt_blackAfricanAmericanFemales.DataBind();
        rpt_whiteMales.DataBind(); rpt_whiteFemales.DataBind(); rpt_twoOrMoreRacesMales.DataBind(); rpt_twoOrMoreRacesFemales.DataBind();
    }
}
