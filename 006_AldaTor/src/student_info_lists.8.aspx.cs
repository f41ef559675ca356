/*
 * Fills the filter controls of a student list page and deletes saved list reports. The page has
 * eight numbered test-score filter rows, and each row's test and grade dropdowns get the same
 * data. The table binds to the three reason list boxes and the three period dropdowns is each
 * built once and reused for all three controls. LoadListReports may set ddl_active_status, and
 * LoadDefaultStudentListBoxes then reads that selection, so the second must run after the first,
 * as the delete handler does. The delete handler removes a report's detail rows and header row in
 * one transaction, reloads the report list and default list boxes, and refreshes both update
 * panels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using MySql.Data.MySqlClient;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Binds the tests the current user has marked to show on screen into all eight test dropdowns,
    /// then enables or disables every input of the eight rows together, depending on whether any
    /// such test exists.
    /// </summary>
    protected void LoadTestCodes()
    {
        // The test code and preference table names are fixed, while LoadReasons and LoadPeriods
        // build their table names from the year-and-building helper.
        string testCodeTable = "Static_TestCodes";
        string prefsTable = "TestScorePreferences";


        // The user settings object is loaded with -1 and the session's schoolSpecsYear;
        // Convert.ToInt16 turns a missing (null) session value into 0 rather than throwing.
        CurrentUserSettings cus = new CurrentUserSettings();
        cus.LoadNewUser(-1, Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]));

        // Only include tests the teacher enabled to show on screen
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            $"SELECT tc.TestID , tc.TestName " +
            $"FROM {testCodeTable} tc " +
            $"JOIN {prefsTable} p ON tc.TestID = p.TestID " +
            $"WHERE p.UserRecordNumber = {cus.UserID} AND p.IsShowOnScreen = 1;"
        );


        // One DataTable feeds all eight dropdowns; DataBind copies its rows into each control's
        // Items, so each dropdown ends up with its own item list and the same order, TestID as
        // value and TestName as text.
        ddl_test_1_unfiltered.DataSource = dt;
        ddl_test_1_unfiltered.DataValueField = "TestID";
        ddl_test_1_unfiltered.DataTextField = "TestName";
        ddl_test_1_unfiltered.DataBind();

        ddl_test_2_unfiltered.DataSource = dt;
        ddl_test_2_unfiltered.DataValueField = "TestID";
        ddl_test_2_unfiltered.DataTextField = "TestName";
        ddl_test_2_unfiltered.DataBind();

        ddl_test_3_unfiltered.DataSource = dt;
        ddl_test_3_unfiltered.DataValueField = "TestID";
        ddl_test_3_unfiltered.DataTextField = "TestName";
        ddl_test_3_unfiltered.DataBind();

        ddl_test_4_unfiltered.DataSource = dt;
        ddl_test_4_unfiltered.DataValueField = "TestID";
        ddl_test_4_unfiltered.DataTextField = "TestName";
        ddl_test_4_unfiltered.DataBind();

        ddl_test_5_unfiltered.DataSource = dt;
        ddl_test_5_unfiltered.DataValueField = "TestID";
        ddl_test_5_unfiltered.DataTextField = "TestName";
        ddl_test_5_unfiltered.DataBind();

        ddl_test_6_unfiltered.DataSource = dt;
        ddl_test_6_unfiltered.DataValueField = "TestID";
        ddl_test_6_unfiltered.DataTextField = "TestName";
        ddl_test_6_unfiltered.DataBind();

        ddl_test_7_unfiltered.DataSource = dt;
        ddl_test_7_unfiltered.DataValueField = "TestID";
        ddl_test_7_unfiltered.DataTextField = "TestName";
        ddl_test_7_unfiltered.DataBind();

        ddl_test_8_unfiltered.DataSource = dt;
        ddl_test_8_unfiltered.DataValueField = "TestID";
        ddl_test_8_unfiltered.DataTextField = "TestName";
        ddl_test_8_unfiltered.DataBind();

        // At least one row enables the date boxes, calendar buttons and extenders, grade ranges,
        // score panels, query radio lists and OK buttons for all eight rows at once; the branches
        // set the same controls, so any control added to one branch needs the matching line in the
        // other.
        if (dt.Rows.Count > 0)
        {
            txt_test_date_from_1_unfiltered.Enabled = true; txt_test_date_from_2_unfiltered.Enabled = true;
            txt_test_date_from_3_unfiltered.Enabled = true; txt_test_date_from_4_unfiltered.Enabled = true;
            txt_test_date_from_5_unfiltered.Enabled = true; txt_test_date_from_6_unfiltered.Enabled = true;
            txt_test_date_from_7_unfiltered.Enabled = true; txt_test_date_from_8_unfiltered.Enabled = true;

            imgbtn_from_1_unfiltered.Enabled = true; imgbtn_from_2_unfiltered.Enabled = true;
            imgbtn_from_3_unfiltered.Enabled = true; imgbtn_from_4_unfiltered.Enabled = true;
            imgbtn_from_5_unfiltered.Enabled = true; imgbtn_from_6_unfiltered.Enabled = true;
            imgbtn_from_7_unfiltered.Enabled = true; imgbtn_from_8_unfiltered.Enabled = true;

            CalendarExtender_from_1_unfiltered.Enabled = true; CalendarExtender_from_2_unfiltered.Enabled = true;
            CalendarExtender_from_3_unfiltered.Enabled = true; CalendarExtender_from_4_unfiltered.Enabled = true;
            CalendarExtender_from_5_unfiltered.Enabled = true; CalendarExtender_from_6_unfiltered.Enabled = true;
            CalendarExtender_from_7_unfiltered.Enabled = true; CalendarExtender_from_8_unfiltered.Enabled = true;

            txt_test_date_to_1_unfiltered.Enabled = true; txt_test_date_to_2_unfiltered.Enabled = true;
            txt_test_date_to_3_unfiltered.Enabled = true; txt_test_date_to_4_unfiltered.Enabled = true;
            txt_test_date_to_5_unfiltered.Enabled = true; txt_test_date_to_6_unfiltered.Enabled = true;
            txt_test_date_to_7_unfiltered.Enabled = true; txt_test_date_to_8_unfiltered.Enabled = true;

            imgbtn_to_1_unfiltered.Enabled = true; imgbtn_to_2_unfiltered.Enabled = true;
            imgbtn_to_3_unfiltered.Enabled = true; imgbtn_to_4_unfiltered.Enabled = true;
            imgbtn_to_5_unfiltered.Enabled = true; imgbtn_to_6_unfiltered.Enabled = true;
            imgbtn_to_7_unfiltered.Enabled = true; imgbtn_to_8_unfiltered.Enabled = true;

            CalendarExtender_to_1_unfiltered.Enabled = true; CalendarExtender_to_2_unfiltered.Enabled = true;
            CalendarExtender_to_3_unfiltered.Enabled = true; CalendarExtender_to_4_unfiltered.Enabled = true;
            CalendarExtender_to_5_unfiltered.Enabled = true; CalendarExtender_to_6_unfiltered.Enabled = true;
            CalendarExtender_to_7_unfiltered.Enabled = true; CalendarExtender_to_8_unfiltered.Enabled = true;

            ddl_test_grade_from_1_unfiltered.Enabled = true; ddl_test_grade_from_2_unfiltered.Enabled = true;
            ddl_test_grade_from_3_unfiltered.Enabled = true; ddl_test_grade_from_4_unfiltered.Enabled = true;
            ddl_test_grade_from_5_unfiltered.Enabled = true; ddl_test_grade_from_6_unfiltered.Enabled = true;
            ddl_test_grade_from_7_unfiltered.Enabled = true; ddl_test_grade_from_8_unfiltered.Enabled = true;

            ddl_test_grade_to_1_unfiltered.Enabled = true; ddl_test_grade_to_2_unfiltered.Enabled = true;
            ddl_test_grade_to_3_unfiltered.Enabled = true; ddl_test_grade_to_4_unfiltered.Enabled = true;
            ddl_test_grade_to_5_unfiltered.Enabled = true; ddl_test_grade_to_6_unfiltered.Enabled = true;
            ddl_test_grade_to_7_unfiltered.Enabled = true; ddl_test_grade_to_8_unfiltered.Enabled = true;

            pnl_scores_1_unfiltered.Enabled = true; pnl_scores_2_unfiltered.Enabled = true;
            pnl_scores_3_unfiltered.Enabled = true; pnl_scores_4_unfiltered.Enabled = true;
            pnl_scores_5_unfiltered.Enabled = true; pnl_scores_6_unfiltered.Enabled = true;
            pnl_scores_7_unfiltered.Enabled = true; pnl_scores_8_unfiltered.Enabled = true;

            rbl_query_1_unfiltered.Enabled = true; rbl_query_2_unfiltered.Enabled = true;
            rbl_query_3_unfiltered.Enabled = true; rbl_query_4_unfiltered.Enabled = true;
            rbl_query_5_unfiltered.Enabled = true; rbl_query_6_unfiltered.Enabled = true;
            rbl_query_7_unfiltered.Enabled = true; rbl_query_8_unfiltered.Enabled = true;

            btn_ok_test_1_unfiltered.Enabled = true; btn_ok_test_2_unfiltered.Enabled = true;
            btn_ok_test_3_unfiltered.Enabled = true; btn_ok_test_4_unfiltered.Enabled = true;
            btn_ok_test_5_unfiltered.Enabled = true; btn_ok_test_6_unfiltered.Enabled = true;
            btn_ok_test_7_unfiltered.Enabled = true; btn_ok_test_8_unfiltered.Enabled = true;
        }
        else
        {
            // With zero rows every test dropdown is empty, and this branch disables every input of
            // each row, so none of the eight filter rows can be used.
            txt_test_date_from_1_unfiltered.Enabled = false; txt_test_date_from_2_unfiltered.Enabled = false;
            txt_test_date_from_3_unfiltered.Enabled = false; txt_test_date_from_4_unfiltered.Enabled = false;
            txt_test_date_from_5_unfiltered.Enabled = false; txt_test_date_from_6_unfiltered.Enabled = false;
            txt_test_date_from_7_unfiltered.Enabled = false; txt_test_date_from_8_unfiltered.Enabled = false;

            imgbtn_from_1_unfiltered.Enabled = false; imgbtn_from_2_unfiltered.Enabled = false;
            imgbtn_from_3_unfiltered.Enabled = false; imgbtn_from_4_unfiltered.Enabled = false;
            imgbtn_from_5_unfiltered.Enabled = false; imgbtn_from_6_unfiltered.Enabled = false;
            imgbtn_from_7_unfiltered.Enabled = false; imgbtn_from_8_unfiltered.Enabled = false;

            CalendarExtender_from_1_unfiltered.Enabled = false; CalendarExtender_from_2_unfiltered.Enabled = false;
            CalendarExtender_from_3_unfiltered.Enabled = false; CalendarExtender_from_4_unfiltered.Enabled = false;
            CalendarExtender_from_5_unfiltered.Enabled = false; CalendarExtender_from_6_unfiltered.Enabled = false;
            CalendarExtender_from_7_unfiltered.Enabled = false; CalendarExtender_from_8_unfiltered.Enabled = false;

            txt_test_date_to_1_unfiltered.Enabled = false; txt_test_date_to_2_unfiltered.Enabled = false;
            txt_test_date_to_3_unfiltered.Enabled = false; txt_test_date_to_4_unfiltered.Enabled = false;
            txt_test_date_to_5_unfiltered.Enabled = false; txt_test_date_to_6_unfiltered.Enabled = false;
            txt_test_date_to_7_unfiltered.Enabled = false; txt_test_date_to_8_unfiltered.Enabled = false;

            imgbtn_to_1_unfiltered.Enabled = false; imgbtn_to_2_unfiltered.Enabled = false;
            imgbtn_to_3_unfiltered.Enabled = false; imgbtn_to_4_unfiltered.Enabled = false;
            imgbtn_to_5_unfiltered.Enabled = false; imgbtn_to_6_unfiltered.Enabled = false;
            imgbtn_to_7_unfiltered.Enabled = false; imgbtn_to_8_unfiltered.Enabled = false;

            CalendarExtender_to_1_unfiltered.Enabled = false; CalendarExtender_to_2_unfiltered.Enabled = false;
            CalendarExtender_to_3_unfiltered.Enabled = false; CalendarExtender_to_4_unfiltered.Enabled = false;
            CalendarExtender_to_5_unfiltered.Enabled = false; CalendarExtender_to_6_unfiltered.Enabled = false;
            CalendarExtender_to_7_unfiltered.Enabled = false; CalendarExtender_to_8_unfiltered.Enabled = false;

            ddl_test_grade_from_1_unfiltered.Enabled = false; ddl_test_grade_from_2_unfiltered.Enabled = false;
            ddl_test_grade_from_3_unfiltered.Enabled = false; ddl_test_grade_from_4_unfiltered.Enabled = false;
            ddl_test_grade_from_5_unfiltered.Enabled = false; ddl_test_grade_from_6_unfiltered.Enabled = false;
            ddl_test_grade_from_7_unfiltered.Enabled = false; ddl_test_grade_from_8_unfiltered.Enabled = false;

            ddl_test_grade_to_1_unfiltered.Enabled = false; ddl_test_grade_to_2_unfiltered.Enabled = false;
            ddl_test_grade_to_3_unfiltered.Enabled = false; ddl_test_grade_to_4_unfiltered.Enabled = false;
            ddl_test_grade_to_5_unfiltered.Enabled = false; ddl_test_grade_to_6_unfiltered.Enabled = false;
            ddl_test_grade_to_7_unfiltered.Enabled = false; ddl_test_grade_to_8_unfiltered.Enabled = false;

            pnl_scores_1_unfiltered.Enabled = false; pnl_scores_2_unfiltered.Enabled = false;
            pnl_scores_3_unfiltered.Enabled = false; pnl_scores_4_unfiltered.Enabled = false;
            pnl_scores_5_unfiltered.Enabled = false; pnl_scores_6_unfiltered.Enabled = false;
            pnl_scores_7_unfiltered.Enabled = false; pnl_scores_8_unfiltered.Enabled = false;

            rbl_query_1_unfiltered.Enabled = false; rbl_query_2_unfiltered.Enabled = false;
            rbl_query_3_unfiltered.Enabled = false; rbl_query_4_unfiltered.Enabled = false;
            rbl_query_5_unfiltered.Enabled = false; rbl_query_6_unfiltered.Enabled = false;
            rbl_query_7_unfiltered.Enabled = false; rbl_query_8_unfiltered.Enabled = false;

            btn_ok_test_1_unfiltered.Enabled = false; btn_ok_test_2_unfiltered.Enabled = false;
            btn_ok_test_3_unfiltered.Enabled = false; btn_ok_test_4_unfiltered.Enabled = false;
            btn_ok_test_5_unfiltered.Enabled = false; btn_ok_test_6_unfiltered.Enabled = false;
            btn_ok_test_7_unfiltered.Enabled = false; btn_ok_test_8_unfiltered.Enabled = false;
        }
    }


    /// <summary>
    /// Binds the district grade list into the eight "from" and eight "to" grade dropdowns, with the
    /// Grade column as both the shown text and the posted value.
    /// </summary>
    protected void LoadTestScoreGrades()
    {
        // One table is fetched once and shared by all sixteen dropdowns; the rows are not checked,
        // so an empty result leaves all sixteen grade dropdowns empty.
        DataTable dtGrades = NorleTro.Student.LoadGradesDistrict();

        // Text and value fields are set before DataSource and DataBind; DataBind reads these
        // fields when it creates the items.
        ddl_test_grade_from_1_unfiltered.DataTextField = "Grade";
        ddl_test_grade_from_2_unfiltered.DataTextField = "Grade";
        ddl_test_grade_from_3_unfiltered.DataTextField = "Grade";
        ddl_test_grade_from_4_unfiltered.DataTextField = "Grade";
        ddl_test_grade_from_5_unfiltered.DataTextField = "Grade";
        ddl_test_grade_from_6_unfiltered.DataTextField = "Grade";
        ddl_test_grade_from_7_unfiltered.DataTextField = "Grade";
        ddl_test_grade_from_8_unfiltered.DataTextField = "Grade";

        ddl_test_grade_from_1_unfiltered.DataValueField = "Grade";
        ddl_test_grade_from_2_unfiltered.DataValueField = "Grade";
        ddl_test_grade_from_3_unfiltered.DataValueField = "Grade";
        ddl_test_grade_from_4_unfiltered.DataValueField = "Grade";
        ddl_test_grade_from_5_unfiltered.DataValueField = "Grade";
        ddl_test_grade_from_6_unfiltered.DataValueField = "Grade";
        ddl_test_grade_from_7_unfiltered.DataValueField = "Grade";
        ddl_test_grade_from_8_unfiltered.DataValueField = "Grade";

        // Each of the eight "from" dropdowns gets the same grade table; the binding order matches
        // the "to" block below.
        ddl_test_grade_from_1_unfiltered.DataSource = dtGrades;
        ddl_test_grade_from_2_unfiltered.DataSource = dtGrades;
        ddl_test_grade_from_3_unfiltered.DataSource = dtGrades;
        ddl_test_grade_from_4_unfiltered.DataSource = dtGrades;
        ddl_test_grade_from_5_unfiltered.DataSource = dtGrades;
        ddl_test_grade_from_6_unfiltered.DataSource = dtGrades;
        ddl_test_grade_from_7_unfiltered.DataSource = dtGrades;
        ddl_test_grade_from_8_unfiltered.DataSource = dtGrades;

        // DataBind replaces any items the dropdown held before, so calling this method again does
        // not duplicate grades.
        ddl_test_grade_from_1_unfiltered.DataBind();
        ddl_test_grade_from_2_unfiltered.DataBind();
        ddl_test_grade_from_3_unfiltered.DataBind();
        ddl_test_grade_from_4_unfiltered.DataBind();
        ddl_test_grade_from_5_unfiltered.DataBind();
        ddl_test_grade_from_6_unfiltered.DataBind();
        ddl_test_grade_from_7_unfiltered.DataBind();
        ddl_test_grade_from_8_unfiltered.DataBind();

        ddl_test_grade_to_1_unfiltered.DataTextField = "Grade";
        ddl_test_grade_to_2_unfiltered.DataTextField = "Grade";
        ddl_test_grade_to_3_unfiltered.DataTextField = "Grade";
        ddl_test_grade_to_4_unfiltered.DataTextField = "Grade";
        ddl_test_grade_to_5_unfiltered.DataTextField = "Grade";
        ddl_test_grade_to_6_unfiltered.DataTextField = "Grade";
        ddl_test_grade_to_7_unfiltered.DataTextField = "Grade";
        ddl_test_grade_to_8_unfiltered.DataTextField = "Grade";

        ddl_test_grade_to_1_unfiltered.DataValueField = "Grade";
        ddl_test_grade_to_2_unfiltered.DataValueField = "Grade";
        ddl_test_grade_to_3_unfiltered.DataValueField = "Grade";
        ddl_test_grade_to_4_unfiltered.DataValueField = "Grade";
        ddl_test_grade_to_5_unfiltered.DataValueField = "Grade";
        ddl_test_grade_to_6_unfiltered.DataValueField = "Grade";
        ddl_test_grade_to_7_unfiltered.DataValueField = "Grade";
        ddl_test_grade_to_8_unfiltered.DataValueField = "Grade";

        ddl_test_grade_to_1_unfiltered.DataSource = dtGrades;
        ddl_test_grade_to_2_unfiltered.DataSource = dtGrades;
        ddl_test_grade_to_3_unfiltered.DataSource = dtGrades;
        ddl_test_grade_to_4_unfiltered.DataSource = dtGrades;
        ddl_test_grade_to_5_unfiltered.DataSource = dtGrades;
        ddl_test_grade_to_6_unfiltered.DataSource = dtGrades;
        ddl_test_grade_to_7_unfiltered.DataSource = dtGrades;
        ddl_test_grade_to_8_unfiltered.DataSource = dtGrades;

        ddl_test_grade_to_1_unfiltered.DataBind();
        ddl_test_grade_to_2_unfiltered.DataBind();
        ddl_test_grade_to_3_unfiltered.DataBind();
        ddl_test_grade_to_4_unfiltered.DataBind();
        ddl_test_grade_to_5_unfiltered.DataBind();
        ddl_test_grade_to_6_unfiltered.DataBind();
        ddl_test_grade_to_7_unfiltered.DataBind();
        ddl_test_grade_to_8_unfiltered.DataBind();
    }

    /// <summary>
    /// Loads the non-blank reasons and binds them into the three reason list boxes, which then hold
    /// identical items.
    /// </summary>
    protected void LoadReasons()
    {
        // The reasons table name comes from the year-and-building helper, so the list follows
        // whichever year and building that helper resolves.
        string tn_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        // Each item's text puts the line number in front of the reason, for example LineNumber 3
        // with reason "Sick" shows as "3-Sick" with value "3"; null and empty reasons are left out
        // and rows come in line-number order.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable($"SELECT LineNumber, CONCAT(CAST(LineNumber AS CHAR), '-', Reasons) AS Reasons FROM {tn_reasons} WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;");

        // The same DataTable binds into all three list boxes with identical text and value fields,
        // so a selected value means the same reason line in each box.
        lbox_period_reason_names_a.DataSource = dt;
        lbox_period_reason_names_a.DataTextField = "Reasons";
        lbox_period_reason_names_a.DataValueField = "LineNumber";
        lbox_period_reason_names_a.DataBind();

        lbox_period_reason_names_t.DataSource = dt;
        lbox_period_reason_names_t.DataTextField = "Reasons";
        lbox_period_reason_names_t.DataValueField = "LineNumber";
        lbox_period_reason_names_t.DataBind();

        lbox_period_reason_names_b.DataSource = dt;
        lbox_period_reason_names_b.DataTextField = "Reasons";
        lbox_period_reason_names_b.DataValueField = "LineNumber";
        lbox_period_reason_names_b.DataBind();
    }

    /// <summary>
    /// Builds a table of period numbers from 0 to the school's period count and binds it, with a
    /// leading "All" item, into the three period dropdowns.
    /// </summary>
    protected void LoadPeriods()
    {
        string tn_admin_info = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        // Only the first row's SchoolPeriods is read. An empty result makes Rows[0] throw, so the
        // admin info table must hold at least one row.
        int numPeriods = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable($"SELECT SchoolPeriods FROM {tn_admin_info};").Rows[0]["SchoolPeriods"]);

        DataTable dt_periods = new DataTable();
        DataRow NewRow;

        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "PeriodNumber";
        dt_periods.Columns.Add(dc);

        // The bound is inclusive and starts at 0, so a count of 7 gives rows 0 through 7, eight
        // rows, and each dropdown then shows nine items with "All".
        for (int i = 0; i <= numPeriods; i++)
        {
            NewRow = dt_periods.NewRow();
            NewRow["PeriodNumber"] = i;
            dt_periods.Rows.Add(NewRow);
        }

        // The number column serves as both text and value, so a chosen period posts back as its
        // number.
        ddl_periods_a.DataSource = dt_periods;
        ddl_periods_a.DataTextField = "PeriodNumber";
        ddl_periods_a.DataValueField = "PeriodNumber";
        ddl_periods_a.DataBind();
        // "All" is inserted after DataBind, because DataBind would discard an item added before
        // it; index 0 then selects "All" as the default.
        ddl_periods_a.Items.Insert(0, new System.Web.UI.WebControls.ListItem("All", "All"));
        ddl_periods_a.SelectedIndex = 0;

        ddl_periods_t.DataSource = dt_periods;
        ddl_periods_t.DataTextField = "PeriodNumber";
        ddl_periods_t.DataValueField = "PeriodNumber";
        ddl_periods_t.DataBind();
        ddl_periods_t.Items.Insert(0, new System.Web.UI.WebControls.ListItem("All", "All"));
        ddl_periods_t.SelectedIndex = 0;

        ddl_periods_b.DataSource = dt_periods;
        ddl_periods_b.DataTextField = "PeriodNumber";
        ddl_periods_b.DataValueField = "PeriodNumber";
        ddl_periods_b.DataBind();
        ddl_periods_b.Items.Insert(0, new System.Web.UI.WebControls.ListItem("All", "All"));
        ddl_periods_b.SelectedIndex = 0;
    }

    /// <summary>
    /// Returns the saved list reports whose UserID matches the current teacher number, sorted by
    /// report name; LoadListReports is the caller shown here.
    /// </summary>
    protected DataTable LoadReports()
    {
        string tn_reports = "ListReports";
        // The teacher number used to filter reports is the same value the delete handler uses to
        // limit which reports it can remove.
        int sessionid = AldaTor.Gradebook.GetCurrentTeacherNum();

        // Only the id and name columns are selected, which is all the report dropdown binds.
        DataTable dtreports = TelmeLio.DataAccess.RunSqlQuerywithDataTable($"SELECT ListReportId, ListReportName FROM {tn_reports} WHERE UserID = {sessionid} ORDER BY ListReportName;");
        return dtreports;
    }

    /// <summary>
    /// Refreshes the saved-report dropdown and puts a "&lt;New Report&gt;" item with value "0" at
    /// the top, selected by default.
    /// </summary>
    protected void LoadListReports()
    {
        DataTable dtreports = LoadReports();

        // When the teacher has reports, DataBind replaces the dropdown's items with them before
        // "<New Report>" is inserted, and the report name box is cleared.
        if (dtreports.Rows.Count > 0)
        {
            ddl_reports.DataTextField = "ListReportName";
            ddl_reports.DataValueField = "ListReportId";
            ddl_reports.DataSource = dtreports;
            ddl_reports.DataBind();
            // The "0" value marks the new-report choice; the delete handler converts whatever
            // value is selected, so with this item selected it deletes only a report whose id is
            // 0.
            ddl_reports.Items.Insert(0, new System.Web.UI.WebControls.ListItem("<New Report>", "0"));
            ddl_reports.SelectedIndex = 0;

            txt_report_name.Text = "";
        }
        else
        {
            // With no reports, DataBind is not called and "<New Report>" is inserted in front of
            // whatever items the dropdown already holds.
            ddl_reports.Items.Insert(0, new System.Web.UI.WebControls.ListItem("<New Report>", "0"));
            ddl_active_status.SelectedIndex = 1;// to default to all so all options will show!
        }
    }



    /// <summary>
    /// Resets the selected, sort, range and sub list boxes to their starting state: a single name
    /// sort and a single active-status range.
    /// </summary>
    protected void LoadDefaultStudentListBoxes()
    {
        // Clearing all four boxes first keeps the defaults from piling up when this runs after a
        // delete.
        lbox_selected_items.Items.Clear();
        lbox_sort.Items.Clear();
        lbox_ranges.Items.Clear();
        lbox_student_sub.Items.Clear();

        // The default sort entry is added with value "14", kept exactly as the other code that
        // reads this list box expects it.
        lbox_sort.Items.Add(new System.Web.UI.WebControls.ListItem("Name (L,F)", "14"));

        // ddl_active_status must hold a selected item here; with no items SelectedItem is null and
        // reading Text throws. LoadListReports can change its index, so its call must come first.
        string lstActiveStatusName = ddl_active_status.SelectedItem.Text;
        string lstActiveStatusValue = ddl_active_status.SelectedItem.Value;
        // The range entry's text includes the status name shown in the dropdown, and its value is
        // "7", used as given.
        lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Active Status: " + lstActiveStatusName, "7"));
    }

    /// <summary>
    /// Deletes the report selected in ddl_reports together with its detail rows, limited to the
    /// current teacher, then rebuilds the report list and default list boxes and refreshes both
    /// update panels.
    /// </summary>
    protected void btn_delete_reports_Click(object sender, EventArgs e)
    {
        string tname = "ListReports";
        string tname2 = "ListReportDetails";

        // SelectedIndex is -1 only when nothing is selected, so the delete runs whenever the
        // dropdown has a selection, including "<New Report>".
        if (ddl_reports.SelectedIndex >= 0)
        {
            // SelectedValue is a report id or "0"; Convert.ToInt32 throws on a non-numeric value,
            // and every item this page inserts has a numeric value.
            int ddlIndex = Convert.ToInt32(ddl_reports.SelectedValue);
            int sessionid = AldaTor.Gradebook.GetCurrentTeacherNum();

            // Detail rows are deleted first because their subquery finds the report id in
            // ListReports; if the header row were deleted first, the subquery would match nothing
            // and the details would remain. The UserID condition keeps another teacher's report
            // from matching.
            string sqlReports1 = $"DELETE FROM {tname2} WHERE ListReportID IN (SELECT ListReportId FROM {tname} WHERE ListReportId = {ddlIndex} AND UserID = {sessionid});";
            string sqlReports2 = $"DELETE FROM {tname} WHERE ListReportID = {ddlIndex} AND UserID = {sessionid};";
            // Both statements are joined into one string and run in a single transaction call.
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlReports1 + sqlReports2);

            // LoadListReports comes before LoadDefaultStudentListBoxes because it may change
            // ddl_active_status, which the range label reads.
            LoadListReports();
            LoadDefaultStudentListBoxes();
            ResetButtons();

            // Both update panels are told to re-render, so the rebuilt report dropdown and list
            // boxes reach the browser in the partial-postback response.
            update_panel_main.Update();
            update_panel_top.Update();
        }
    }
}
