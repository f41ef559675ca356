/*
 * Builds a discipline summary report page: the user picks a report type, a grade range and,
 * optionally, a violation date range. Search runs one MySQL query for finished incidents in the
 * current building, joined with students, locations and severities. GetMainData builds that query
 * and passes the resulting table to one per-report method, which counts rows per distinct value,
 * turns counts into percentages, binds a repeater and calls BuildGraphTotals to register the chart
 * script. Reset hides all output before each search and after each selection change. The district
 * time zone is read on first load and kept in ViewState so later postbacks can convert incident
 * times in SQL.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Hangfire.Annotations;
using GalmeNia;
using TelmeLio;
using TelveRen;
using NorleTro;
using MySql.Data.MySqlClient;

/// <summary>
/// Page code-behind whose protected control fields are matched by name to the controls in the page
/// markup, so renaming a field needs the same change in the markup.
/// </summary>
public class Discipline_Summary : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_main;
    protected Label lbl_reports;
    protected DropDownList ddl_reports;
    protected PlaceHolder ph_by_grade;
    protected Label lbl_grade;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    /// <summary>
    /// Wraps the action sub-options that ddl_reports_SelectedIndexChanged shows only for the "A"
    /// report.
    /// </summary>
    protected PlaceHolder ph_action_selection;
    /// <summary>
    /// Values "B", "A1" and "A2" decide whether GetActionData counts ConsequenceCode1,
    /// ConsequenceCode2 or both.
    /// </summary>
    protected RadioButtonList rbl_actions_selection;
    /// <summary>
    /// Values "All", "A1", "A2" and "A3" decide which severity rows GetMajorMinorData keeps: all,
    /// Major, Minor or Not Specified.
    /// </summary>
    protected RadioButtonList rbl_major_minor_selection;
    /// <summary>
    /// The value "VDF" turns on the from/to date filter; any other value means all dates.
    /// </summary>
    protected RadioButtonList rbl_Violation_Dates;
    protected TextBox txt_FromDate;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_ToDate;
    protected TextBox txt_ToDate;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Button btn_search;
    protected Button btn_print;
    protected Panel pnl_report;
    protected Panel pnl_data;
    protected PlaceHolder ph_output_header;
    protected Label lbl_report_name;
    protected Label lbl_date_range;
    protected Label lbl_Grade_Range;
    /// <summary>
    /// Each report has a table placeholder like this one and a matching ph_graph_ placeholder;
    /// Reset hides both and the chosen report method shows both again.
    /// </summary>
    protected PlaceHolder ph_problem_behavior;
    protected Repeater rpt_violations_output;
    protected Label lbl_total_problem_behavior;
    protected Label lbl_total_percentage_problem_behavior;
    protected PlaceHolder ph_action;
    protected Repeater rpt_consequences_output;
    protected Label lbl_total_action;
    protected Label lbl_total_percentage_action;
    protected PlaceHolder ph_staff;
    protected Repeater rpt_staff_output;
    protected Label lbl_total_staff;
    protected Label lbl_total_percentage_staff;
    protected PlaceHolder ph_student;
    protected Repeater rpt_student_output;
    protected Label lbl_total_student;
    protected Label lbl_total_percentage_student;
    protected PlaceHolder ph_grade;
    protected Repeater rpt_grade_output;
    protected Label lbl_total_grade;
    protected Label lbl_total_percentage_grade;
    protected PlaceHolder ph_location;
    protected Repeater rpt_location_output;
    protected Label lbl_total_location;
    protected Label lbl_total_percentage_location;
    protected PlaceHolder ph_major_minor;
    protected Repeater rpt_major_minor;
    /// <summary>
    /// Set by GetMajorMinorData to a different title when a single severity is filtered, since the
    /// totals beside it still cover all severities.
    /// </summary>
    protected Label lbl_total_display;
    protected Label lbl_total_major_minor;
    protected Label lbl_total_percentage_major_minor;
    protected PlaceHolder ph_removal_length;
    protected Repeater rpt_removal_length;
    protected Label lbl_total_removal_length;
    protected Label lbl_total_percentage_removal_length;
    protected PlaceHolder ph_removal_date;
    protected Repeater rpt_removal_date;
    protected Label lbl_total_removal_date;
    protected Label lbl_total_percentage_removal_date;
    protected PlaceHolder ph_day;
    protected Repeater rpt_day_output;
    protected Label lbl_total_day;
    protected Label lbl_total_percentage_day;
    protected PlaceHolder ph_time;
    protected Repeater rpt_time_output;
    protected Label lbl_total_time;
    protected Label lbl_total_percentage_time;
    protected PlaceHolder ph_output_no_data;
    /// <summary>
    /// The graph placeholders hold the areas the client script from BuildGraphTotals draws into.
    /// </summary>
    protected Panel pnl_graph;
    protected PlaceHolder ph_graph_problem_behavior;
    protected PlaceHolder ph_graph_action;
    protected PlaceHolder ph_graph_staff;
    protected PlaceHolder ph_graph_student;
    protected PlaceHolder ph_graph_grade;
    protected PlaceHolder ph_graph_location;
    protected PlaceHolder ph_graph_day;
    protected PlaceHolder ph_graph_time;
    protected PlaceHolder ph_graph_major_minor;
    protected PlaceHolder ph_graph_removal_length;
    protected PlaceHolder ph_graph_removal_date;

    #region ViewState

    /// <summary>
    /// Kept in ViewState so the value read on first load survives later postbacks. Returns an empty
    /// string until it is set, and GetMainData puts it straight into CONVERT_TZ as the target zone.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string n = (string)ViewState["pDistrictTimeZoneValue"];
            return (n == null) ? String.Empty : n;
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }

    /// <summary>
    /// Display form of the district time zone, read from the same admin row as
    /// pDistrictTimeZoneValue.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string n = (string)ViewState["pDistrictTimeZoneText"];
            return (n == null) ? String.Empty : n;
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }

    /// <summary>
    /// All setup happens only on the first request; postbacks rely on the controls' own state and
    /// on the ViewState time zone. Report setup (Reset, grade lists, time zone) runs in the branch
    /// where LoggedIntoDistrict returns false; the other branch only switches which panel is
    /// visible.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // if they are NOT in a district. Show 'Logged into' Panel and message them to click on a District name in 'Logged into' panel	
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                int userPriv = CurrentUserSettings.GetCurrentUserPriv(6); // students module
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;

                // Reset runs before any report exists so every result placeholder starts hidden
                // and printing starts disabled.
                Reset();
                LoadGrades();

                // Get the time zone from the district time zone.
                int buildingNum = 0;
                // Building number 0 selects the admin table the helper returns for that number;
                // the time zone is read from it.
                var admin_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildingNum);
                DataTable dt_site_time_zone =
                    DataAccess.RunSqlQuerywithDataTable($"SELECT TimeZoneValue, TimeZoneText FROM {admin_table_name};");


                // Rows[0] requires the admin table to return at least one row; an empty result
                // throws here.
                pDistrictTimeZoneValue = dt_site_time_zone.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = dt_site_time_zone.Rows[0]["TimeZoneText"].ToString();
                // Asks the UpdatePanel to re-render so the changed panel visibility reaches the
                // browser.
                update_panel_main.Update();
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                update_panel_main.Update();
            }
        }
    }

    /// <summary>
    /// Binds the same grade table to both lists. The values are GradeNumber strings, and
    /// GetMainData treats a value containing "K" as a kindergarten entry with a digit after the K.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable grade_table = Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = grade_table;
        ddl_grade_from.DataBind();
        // From defaults to the first grade and to defaults to the last, so the default range
        // covers every grade in the table.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = grade_table;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Hides every result table and graph placeholder and disables printing, so output from an
    /// earlier search never appears beside a new selection. Callers then switch on only the
    /// placeholders of the report they build.
    /// </summary>
    protected void Reset()
    {
        ph_output_header.Visible = false;
        ph_output_no_data.Visible = false;
        ph_action.Visible = false;
        ph_problem_behavior.Visible = false;
        ph_staff.Visible = false;
        ph_student.Visible = false;
        ph_grade.Visible = false;
        ph_location.Visible = false;
        ph_day.Visible = false;
        ph_time.Visible = false;
        ph_major_minor.Visible = false;
        ph_removal_length.Visible = false;
        ph_removal_date.Visible = false;
        
        ph_graph_action.Visible = false;
        ph_graph_problem_behavior.Visible = false;
        ph_graph_staff.Visible = false;
        ph_graph_student.Visible = false;
        ph_graph_grade.Visible = false;
        ph_graph_location.Visible = false;
        ph_graph_day.Visible = false;
        ph_graph_time.Visible = false;
        ph_graph_major_minor.Visible = false;
        ph_graph_removal_length.Visible = false;
        ph_graph_removal_date.Visible = false;

        btn_print.Enabled = false;

        // Search is enabled only when a report type is chosen; an empty value keeps it disabled.
        if (ddl_reports.SelectedValue == "")
            btn_search.Enabled = false;
        else
            btn_search.Enabled = true;

        update_panel_main.Update();
    }
    /// <summary>
    /// "VDF" enables both date boxes with their calendars and buttons. Any other choice disables
    /// them and clears their text, so the next search has no date filter. Reset then clears old
    /// output.
    /// </summary>
    protected void rbl_Violation_Dates_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (rbl_Violation_Dates.SelectedValue.Equals("VDF"))
        {
            txt_FromDate.Enabled = true;
            CalendarExtender1.Enabled = true;
            img_btn1.Enabled = true;
            txt_ToDate.Enabled = true;
            CalendarExtender2.Enabled = true;
            img_btn2.Enabled = true;
        }
        else
        {
            txt_FromDate.Enabled = false;
            txt_FromDate.Text = "";
            CalendarExtender1.Enabled = false;
            img_btn1.Enabled = false;
            txt_ToDate.Enabled = false;
            txt_ToDate.Text = "";
            CalendarExtender2.Enabled = false;
            img_btn2.Enabled = false;
        }
        Reset();
    }
    /// <summary>
    /// Builds and runs the incident query for the current selections, then dispatches to the report
    /// method chosen in ddl_reports. Output is reset first, so a query with no rows leaves only the
    /// no-data placeholder visible.
    /// </summary>
    protected void GetMainData()
    {
        btn_search.Enabled = true;
        lbl_report_name.Text = "";
        Reset();
        // Both table names depend on the selected school year; the discipline table also depends
        // on the building.
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string discipline_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // Create default variables.
        string location_table = "static_discipline_incident_location";
        string severity_table = "static_discipline_severity";
        // The school year comes from session; a missing session value converts to 0, which fails
        // the year test in the MN branch below.
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Default location expression: 'Not Specified' becomes '*Not Specified'. The same rewrite
        // is used for staff, time, removal date, violation and consequence names.
        string locationNameSql = ", (CASE WHEN l.LocationName = 'Not Specified' THEN '*Not Specified' ELSE l.LocationName END) AS LocationName ";

        // If the state value is Wisconsin we will use the updated location table.
        var state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        // WI and NE both switch to the same alternate location table and read LocationDescription.
        // MN does so with its own table only from the tested school year on. Every other state
        // keeps the default table and LocationName. Each branch keeps the alias LocationName, so
        // later code does not change.
        if (state == "WI")
        {
            location_table = "static_discipline_incident_location_ralvobex";
            locationNameSql =
                ", (CASE WHEN l.LocationDescription = 'Not Specified' THEN '*Not Specified' ELSE l.LocationDescription END) AS LocationName ";
        }
        else if (state == "NE")
        {
            location_table = "static_discipline_incident_location_ralvobex";
            locationNameSql =
                ", (CASE WHEN l.LocationDescription = 'Not Specified' THEN '*Not Specified' ELSE l.LocationDescription END) AS LocationName ";
        }
        else if (state == "MN" && year >= 2025)
        {
            location_table = "static_discipline_incident_location_dirs_mn";
            locationNameSql =
                ", (CASE WHEN l.LocationDescription = 'Not Specified' THEN '*Not Specified' ELSE l.LocationDescription END) AS LocationName ";
        }

        // An empty report value skips the query and just resets the output.
        string report_value = ddl_reports.SelectedValue;
        if (report_value != "")
        {
            string from_date = txt_FromDate.Text;
            string to_date = txt_ToDate.Text;
            string from_to_sql = "";
            lbl_date_range.Text = "All";
            if (rbl_Violation_Dates.SelectedValue.ToString().Equals("VDF"))
            {
                // Both dates are reformatted for MySQL and escaped; a null reformat result becomes
                // an empty string. DATE() drops the time part, so BETWEEN includes incidents on
                // the to-date itself.
                from_to_sql = $"AND DATE(d.DateAndTime) BETWEEN '{MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(from_date) ?? "")}' AND '{MySqlHelper.EscapeString(Common_thread_safe.ReformatDateForMySQL(to_date) ?? "")}'";
                lbl_date_range.Text = $"{from_date} to {to_date}";
            }

            // Grade values are placed into the SQL as they are, so they must be digits or "K" plus
            // a digit.
            string grade_from = ddl_grade_from.SelectedValue;
            string grade_to = ddl_grade_to.SelectedValue;
            string grade_sql = "";

            // Build list of sql IN clause for grade range selected.
            if (grade_from.Contains("K") && grade_to.Contains("K"))
            {
                // User wants a grade range scope of only K to K.
                // Resulting sql: grade_sql = "AND s.KindergartenGroup BETWEEN 0 AND 6 "
                string from = grade_from.Substring(1, 1);
                // Substring(1, 1) takes the digit after the K, so a K value shorter than two
                // characters throws. For example, "K3" gives "3"; "K0" is treated below as plain
                // K.
                string to = grade_to.Substring(1, 1);

                // Worked case: "K2" to "K0" gives from "2" and to "0", so the filter keeps group 0
                // or groups 2 through 6, all with Grade 0. A plain BETWEEN 2 AND 0 would match
                // nothing.
                if (from != "0" && to == "0")
                {
                    // User wants a grade range scope of K1 to K 
                    // They don't want the fifth KG to be included because it's not within the K1 to K scope
                    // Resulting sql: grade_sql = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN "+from+" AND 6) AND s.Grade = 0 "

                    grade_sql += $"AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN {from} AND 6) AND s.Grade = 0 ";
                }
                else
                {
                    // Any other situation where K is somewhere in the grade scope of from/to
                    // Resulting sql: grade_sql = "AND s.KindergartenGroup BETWEEN "+from+" AND "+to+" AND s.Grade = 0 "

                    grade_sql += $"AND s.KindergartenGroup BETWEEN {from} AND {to} AND s.Grade = 0 ";
                }
            }
            else if (grade_from.Contains("K") && !grade_to.Contains("K"))
            {
                // Example scope K5-3. They want to include 3rd grade.
                string kg_from = grade_from.Substring(1, 1);
                // Worked case: "K5" to "3" keeps kindergarten groups 5 and 6 and group 0 (all
                // Grade 0) plus grades 1 through 3. "K0" to "3" goes to the else branch and keeps
                // group 0 plus grades 1 through 3.
                if (kg_from != "0")
                {
                    // User wants a grade range scope of K5 to 3
                    // s.Grade BETWEEN " + grade_to + " represents scoping up to 3rd grade.
                    grade_sql +=
                        $"AND (((s.KindergartenGroup BETWEEN {kg_from} AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND {grade_to})) ";
                }
                else
                {
                    // User wants a grade range scope of K to 3
                    // s.Grade BETWEEN " + grade_to + " represents scoping up to 3rd grade.
                    grade_sql += $"AND ((s.KindergartenGroup = {kg_from} AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND {grade_to})) ";
                }
            }
            else
            {
                // User wants a simple grade range scope. 1-5 or zero to five or like-wise does not require the use of K.
                // Resulting sql: grade_sql = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " "

                grade_sql += $"AND s.Grade BETWEEN {grade_from} AND {grade_to} ";
            }

            // The label shows the display texts of both lists, not the GradeNumber values used in
            // SQL.
            lbl_Grade_Range.Text = ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
            // Source zone for CONVERT_TZ. If the app setting is missing, ToString throws.
            var defaultServerTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
            // One row per finished incident in the current building. The student LEFT JOIN acts
            // like an inner join because the WHERE tests s.DbBuildingNumber. The inner joins drop
            // incidents whose location or severity code has no row. A stored time of exactly
            // midnight (before conversion) becomes '*Not Specified' with hour 0. The zero tally
            // and '0.00' columns let SelectDistinct carry them into the per-value tables each
            // report method fills.
            DataTable dt_main =
                DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
                                                    ", s.StudentID " +
                                                    ", s.Grade " +
                                                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                    ", d.ViolationCode " +
                                                    ", d.ConsequenceCode1 " +
                                                    ", d.ConsequenceCode2 " +
                                                    ", (CASE WHEN d.ReportingPerson IS NULL OR TRIM(d.ReportingPerson) = '' THEN '*Not Specified' ELSE TRIM(d.ReportingPerson) END) AS StaffName " +
                                                    locationNameSql + 
                                                    ", DAYOFWEEK(d.DateAndTime) AS DayNumber " +
                                                    ", DAYNAME(d.DateAndTime) AS DayName " +
                                                    ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '*Not Specified' ELSE DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" +
                                                    defaultServerTimeZone + "', '" + pDistrictTimeZoneValue +
                                                    "'), '%l %p') END) AS Time " +
                                                    ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN 0 ELSE CAST(DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" +
                                                    defaultServerTimeZone + "', '" + pDistrictTimeZoneValue +
                                                    "'), '%k') AS UNSIGNED) END) as MilitaryHour " +
                                                    ", ds.SeverityType " +
                                                    ", d.LengthInDays AS RemovalLength" +
                                                    ", d.RemovalDate" +
                                                    ", (CASE WHEN d.RemovalDate IS NULL THEN '*Not Specified' ELSE d.RemovalDate END) AS RemovalDateVal" +
                                                    ", 0 AS StaffTally " +
                                                    ", 0 AS StudentTally " +
                                                    ", 0 AS GradeTally " +
                                                    ", 0 AS LocationTally " +
                                                    ", 0 AS DayTally " +
                                                    ", 0 AS TimeTally " +
                                                    ", 0 AS SeverityTally " +
                                                    ", 0 AS RemovalTally " +
                                                    ", '0.00' AS StaffPercentage " +
                                                    ", '0.00' AS StudentPercentage " +
                                                    ", '0.00' AS GradePercentage " +
                                                    ", '0.00' AS LocationPercentage " +
                                                    ", '0.00' AS DayPercentage " +
                                                    ", '0.00' AS TimePercentage " +
                                                    ", '0.00' AS SeverityPercentage " +
                                                    ", '0.00' AS RemovalPercentage " +
                                                    "FROM " + discipline_tablename + " d LEFT JOIN " + studentTablename + " s ON s.StuRefNum = d.StuRefNum JOIN " +
                                                    location_table + " l ON d.IncidentLocation = l.LocationCode " +
                                                    "JOIN " + severity_table + " ds ON ds.SeverityCode = d.Severity WHERE s.DbBuildingNumber = " +
                                                    Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() +
                                                    " AND d.IsFinished = 1 " + from_to_sql + grade_sql + ";");

            // Any rows at all lead to a report; zero rows show the no-data placeholder instead.
            if (dt_main.Rows.Count > 0)
            {
                string message = "";
                switch (report_value)
                {
                    // The action report title gets a suffix that names which action columns were
                    // counted.
                    case "A":
                        GetActionData(dt_main);
                        switch (rbl_actions_selection.SelectedValue)
                        {
                            case "B":
                                message = " - Both";
                                break;
                            case "A1":
                                message = " - Action 1 Only";
                                break;
                            case "A2":
                                message = " - Action 2 Only";
                                break;
                        }
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text + message;
                        break;
                    case "PB":
                        GetProblemBehaviorData(dt_main);
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        break;
                    case "RP":
                        GetStaffData(dt_main);
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        break;
                    case "S":
                        GetStudentData(dt_main);
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        break;
                    case "G":
                        GetGradeData(dt_main);
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        break;
                    case "L":
                        GetLocationData(dt_main);
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        break;
                    case "D":
                        GetDayOfWeek(dt_main);
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        break;
                    case "T":
                        GetTimeOfDayData(dt_main);
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        break;
                    // The title is set before GetMajorMinorData because that method may replace it
                    // with a no-incidents message and return early.
                    case "MM":
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        GetMajorMinorData(dt_main);
                        switch (rbl_major_minor_selection.SelectedValue)
                        {
                            case "All":
                                message = " - All Severity";
                                break;
                            case "A1":
                                message = " - Major Only";
                                break;
                            case "A2":
                                message = " - Minor Only";
                                break;
                            case "A3":
                                message = " - Not Specified Only";
                                break;
                        }
                        break;
                    // Removal reports also set the title before building their tables.
                    case "RL":
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        GetRemovalLengthData(dt_main);
                        break;
                    case "RD":
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        GetRemovalDateData(dt_main);
                        break;
                }

                // This runs after every report method, so for MM with no matching severity the
                // header shows again with the message set there.
                btn_print.Enabled = true;
                ph_output_header.Visible = true;
                ph_output_no_data.Visible = false;
            }
            else
            {
                // No incidents matched: printing stays off and only the no-data placeholder shows.
                btn_print.Enabled = false;
                ph_output_header.Visible = false;
                ph_output_no_data.Visible = true;
            }
        }
        else
        {
            Reset();
        }

        update_panel_main.Update();
    }
    /// <summary>
    /// Counts incidents per distinct location name. The total is the row count of dt_main, each
    /// name is counted with DataTable.Select, and the share is formatted with two decimals.
    /// Example: 40 incidents, 10 in one location, gives 10 / 40 * 100 = 25.00%.
    /// </summary>
    protected void GetLocationData(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        DataTable distinct_locations = Common_thread_safe.SelectDistinct(dt_main, "LocationName", "LocationTally", "LocationPercentage");

        for (int i = 0; i < distinct_locations.Rows.Count; i++)
        {
            string locationName = distinct_locations.Rows[i]["LocationName"].ToString();
            // Quotes are doubled because the name goes inside a Select string literal; a name with
            // an apostrophe would otherwise end the literal and make Select throw.
            locationName = locationName.Replace("'", "''");
            int locationtally = dt_main.Select("LocationName = '" + locationName + "'").Length;
            distinct_locations.Rows[i]["LocationTally"] = locationtally;
            distinct_locations.Rows[i]["LocationPercentage"] = ((((double)locationtally / total) * 100).ToString("N2") + "%");
        }
        lbl_total_location.Text = total.ToString();
        // The footer is fixed at 100.00%; the rounded row percentages can add up to slightly more
        // or less.
        lbl_total_percentage_location.Text = "100.00%";

        // Rows are sorted by name and any row with a zero tally is left out before binding.
        DataTable sorted_locations = new DataView(distinct_locations) { Sort = "LocationName ASC", RowFilter = "LocationTally <> 0" }.ToTable();
        rpt_location_output.DataSource = sorted_locations;
        rpt_location_output.DataBind();
        ph_location.Visible = true;
        ph_graph_location.Visible = true;
        // BuildGraphTotals reads columns by position, so the column order of this table decides
        // what becomes labels and counts.
        BuildGraphTotals(sorted_locations, "Location");
    }
    /// <summary>
    /// Counts incidents per grade the same way as locations, matching numerically with "Grade = n",
    /// for example "Grade = 3". The table is named distinct_locations but holds grades.
    /// </summary>
    protected void GetGradeData(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        DataTable distinct_locations = Common_thread_safe.SelectDistinct(dt_main, "Grade", "GradeTally", "GradePercentage");

        for (int i = 0; i < distinct_locations.Rows.Count; i++)
        {
            // Convert.ToInt32 requires every Grade value to be numeric and not null.
            int grade = Convert.ToInt32(distinct_locations.Rows[i]["Grade"]);
            int gradeTally = dt_main.Select("Grade = " + grade).Length;
            distinct_locations.Rows[i]["GradeTally"] = gradeTally;
            distinct_locations.Rows[i]["GradePercentage"] = ((((double)gradeTally / total) * 100).ToString("N2") + "%");
        }
        lbl_total_grade.Text = total.ToString();
        lbl_total_percentage_grade.Text = "100.00%";

        DataTable sorted_grades = new DataView(distinct_locations) { Sort = "Grade ASC", RowFilter = "GradeTally <> 0" }.ToTable();
        rpt_grade_output.DataSource = sorted_grades;
        rpt_grade_output.DataBind();
        ph_grade.Visible = true;
        ph_graph_grade.Visible = true;
        BuildGraphTotals(sorted_grades, "Grade");
    }
    /// <summary>
    /// Rows are grouped by StudentID and StudentName but counted by StudentID alone, so two
    /// students with the same name stay separate. Output is sorted by name.
    /// </summary>
    protected void GetStudentData(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        DataTable distinct_students = Common_thread_safe.SelectDistinct(dt_main, "StudentID", "StudentName",
            "StudentTally", "StudentPercentage");

        for (int i = 0; i < distinct_students.Rows.Count; i++)
        {
            long studentID = Convert.ToInt64(distinct_students.Rows[i]["StudentID"]);
            int student_tally = dt_main.Select("StudentID = " + studentID).Length;
            distinct_students.Rows[i]["StudentTally"] = student_tally;
            distinct_students.Rows[i]["StudentPercentage"] = ((((double)student_tally / total) * 100).ToString("N2") +
                                                              "%");
        }
        lbl_total_student.Text = total.ToString();
        lbl_total_percentage_student.Text = "100.00%";

        DataTable sorted_students = new DataView(distinct_students) { Sort = "StudentName", RowFilter = "StudentTally <> 0" }.ToTable();
        rpt_student_output.DataSource = sorted_students;
        rpt_student_output.DataBind();
        ph_student.Visible = true;
        ph_graph_student.Visible = true;
        BuildGraphTotals(sorted_students, "Student");
    }
    /// <summary>
    /// Counts incidents per reporting person. Names were trimmed in SQL, and blank or null names
    /// are grouped under '*Not Specified'.
    /// </summary>
    protected void GetStaffData(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        DataTable distinct_staff = Common_thread_safe.SelectDistinct(dt_main, "StaffName", "StaffTally", "StaffPercentage");

        for (int i = 0; i < distinct_staff.Rows.Count; i++)
        {
            string staffName = distinct_staff.Rows[i]["StaffName"].ToString();
            // Quotes are doubled for the same Select-literal reason as location names.
            staffName = staffName.Replace("'", "''");
            int stafftally = dt_main.Select("StaffName = '" + staffName + "'").Length;
            distinct_staff.Rows[i]["StaffTally"] = stafftally;
            distinct_staff.Rows[i]["StaffPercentage"] = ((((double)stafftally / total) * 100).ToString("N2") + "%");
        }
        lbl_total_staff.Text = total.ToString();
        lbl_total_percentage_staff.Text = "100.00%";

        DataTable sorted_staff = new DataView(distinct_staff) { Sort = "StaffName ASC", RowFilter = "StaffTally <> 0" }.ToTable();
        rpt_staff_output.DataSource = sorted_staff;
        rpt_staff_output.DataBind();
        ph_staff.Visible = true;
        ph_graph_staff.Visible = true;
        BuildGraphTotals(sorted_staff, "Staff");
    }
    /// <summary>
    /// Unlike the other reports, the list of codes comes from a second query, not from dt_main. It
    /// is the union of the state behavior table, chosen by Discipline.GetBehaviorTableAndFieldNames
    /// for this state and year, and the building's own Violations table. Each code is then counted
    /// against dt_main.ViolationCode.
    /// </summary>
    protected void GetProblemBehaviorData(DataTable dt_main)
    {
        var violationTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        var state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        double total = dt_main.Rows.Count;
        string violationSqlTablename = "";
        string violationSqlTableAlias = "";
        string violationSqlFieldName = "";
        string violationJoinOnCondition = "";
        string violationSqlFilterByDate = "";
        string violationGroupByStatement = "";
        // Fills the ref strings; the query below uses the table name, the name field and the join
        // condition.
        Discipline.GetBehaviorTableAndFieldNames(state, year,
            ref violationSqlTablename, ref violationSqlTableAlias, ref violationSqlFieldName,
            ref violationJoinOnCondition, ref violationSqlFilterByDate, ref violationGroupByStatement, "");
        // UNION merges only rows where code and name both match. A code that appears in both
        // sources with different names yields two rows, and each row receives the same tally.
        DataTable behaviorData = DataAccess.RunSqlQuerywithDataTable(
            $"SELECT BehaviorCode as ViolationNumber " +
            $", (CASE WHEN {violationSqlFieldName} = 'Not Specified' THEN '*Not Specified' ELSE {violationSqlFieldName} END) AS ViolationName " +
            $", 0 AS ViolationTally " +
            $", '0.00' AS Percentage " +
            $" FROM {violationSqlTablename} {violationJoinOnCondition} " + 
            $"UNION " +
            $"SELECT ViolationNumber as ViolationNumber " +
            $", (CASE WHEN Violation = 'Not Specified' THEN '*Not Specified' ELSE Violation END) AS ViolationName " +
            $", 0 AS ViolationTally " +
            $", '0.00' AS Percentage " +
            $"FROM {violationTablename} WHERE Violation <> '';");

        for (int i = 0; i < behaviorData.Rows.Count; i++)
        {
            // The code is read as a number, so the filter compares numerically, for example
            // "ViolationCode = 12".
            double violationNumber = Convert.ToDouble(behaviorData.Rows[i]["ViolationNumber"]);
            int violationTally = dt_main.Select("ViolationCode = " + violationNumber).Length;
            behaviorData.Rows[i]["ViolationTally"] = violationTally;
            // violationTally is an int but total is a double, so the division is floating point.
            behaviorData.Rows[i]["Percentage"] = (((violationTally / total) * 100).ToString("N2") + "%");
        }
        lbl_total_problem_behavior.Text = total.ToString();
        lbl_total_percentage_problem_behavior.Text = "100.00%";

        // Codes with no incidents in range are removed here, so only behaviors that occurred are
        // listed.
        DataTable sorted_violations = new DataView(behaviorData) { Sort = "ViolationName ASC", RowFilter = "ViolationTally <> 0" }.ToTable();
        rpt_violations_output.DataSource = sorted_violations;
        rpt_violations_output.DataBind();
        ph_problem_behavior.Visible = true;
        ph_graph_problem_behavior.Visible = true;
        BuildGraphTotals(sorted_violations, "ProblemBehavior");
    }
    /// <summary>
    /// Counts each consequence code in ConsequenceCode1, ConsequenceCode2 or both, as set by
    /// rbl_actions_selection. The code list comes from the union of the state action table and the
    /// building's Consequences table, in the same way as problem behaviors.
    /// </summary>
    protected void GetActionData(DataTable dt_main)
    {
        var consequenceTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        var state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string actionSqlTablename = "";
        string actionSqlTableAlias = "";
        string actionSqlNameFieldName = "";
        string actionJoinOnCondition = "";
        string actionSqlFilterByDate = "";
        Discipline.GetActionTableAndFieldNames(state, year, 
            ref actionSqlTablename, ref actionSqlTableAlias, 
            ref actionSqlNameFieldName, 
            ref actionJoinOnCondition, ref actionSqlFilterByDate, "");
        DataTable consequence_data = DataAccess.RunSqlQuerywithDataTable(
            $"SELECT ActionCode as ConsequenceNumber " +
            $", (CASE WHEN {actionSqlNameFieldName} = 'Not Specified' THEN '*Not Specified' ELSE {actionSqlNameFieldName} END) AS ConsequenceName " +
            $", 0 AS ConsequenceTally " +
            $", '0.00' AS Percentage " +
            $"FROM {actionSqlTablename} {actionJoinOnCondition}UNION " +
            $"SELECT ConsequenceNumber as ConsequenceNumber " +
            $", (CASE WHEN Consequence = 'Not Specified' THEN '*Not Specified' ELSE Consequence END) AS ConsequenceName " +
            $", 0 AS ConsequenceTally " +
            $", '0.00' AS Percentage " +
            $"FROM {consequenceTablename} WHERE Consequence <> '';");

        // "B" counts both columns, "A1" only the first, "A2" only the second; any other value
        // counts nothing.
        string selected_value = rbl_actions_selection.SelectedValue;
        for (int i = 0; i < consequence_data.Rows.Count; i++)
        {
            int consequenceNumber = Convert.ToInt32(consequence_data.Rows[i]["ConsequenceNumber"]);
            int code1_tally = 0;
            int code2_tally = 0;

            if (selected_value == "B" || selected_value == "A1")
            {
                code1_tally = dt_main.Select("ConsequenceCode1 = " + consequenceNumber).Length;
            }
            if (selected_value == "B" || selected_value == "A2")
            {
                code2_tally = dt_main.Select("ConsequenceCode2 = " + consequenceNumber).Length;
            }
            // With "B", one incident with two actions adds to two codes, or twice to one code if
            // both columns hold it.
            consequence_data.Rows[i]["ConsequenceTally"] = (code1_tally + code2_tally);
        }

        // The total is the sum of tallies, not the incident count, because an incident can
        // contribute two actions. Example: 10 incidents, 6 with a second action, gives a total of
        // 16 when all their codes are listed.
        double total = Convert.ToDouble(consequence_data.Compute("SUM(ConsequenceTally)", ""));
        for (int i = 0; i < consequence_data.Rows.Count; i++)
        {
            double consequenceTally = Convert.ToDouble(consequence_data.Rows[i]["ConsequenceTally"]);
            // A second pass is needed because percentages depend on the total, which is known only
            // after every tally is filled.
            consequence_data.Rows[i]["Percentage"] = (((consequenceTally / total) * 100).ToString("N2") + "%");
        }

        lbl_total_action.Text = total.ToString();
        lbl_total_percentage_action.Text = "100.00%";

        DataTable sorted_consequences = new DataView(consequence_data) { Sort = "ConsequenceName ASC", RowFilter = "ConsequenceTally <> 0" }.ToTable();
        rpt_consequences_output.DataSource = sorted_consequences;
        rpt_consequences_output.DataBind();
        ph_action.Visible = true;
        ph_graph_action.Visible = true;
        BuildGraphTotals(sorted_consequences, "Action");
    }

    /// <summary>
    /// Tallies incidents by SeverityType against the full incident count. "A1", "A2" and "A3" keep
    /// only Major, Minor or Not Specified and hide the graph; other values keep every row. Example:
    /// 20 incidents with 5 Major under "A1" shows Major 5 at 25.00% with total 20, hence the "all
    /// Severities" title.
    /// </summary>
    private void GetMajorMinorData(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        bool show_graph = true;
        string display_title = "Totals: ";
        DataTable distinct_severityTypes = Common_thread_safe.SelectDistinct(dt_main, "SeverityType", "SeverityTally", "SeverityPercentage");

        #region Populate Type Totals

        for (int i = 0; i < distinct_severityTypes.Rows.Count; i++)
        {
            string severityType = distinct_severityTypes.Rows[i]["SeverityType"].ToString();
            // The severity text goes into the filter literal without doubling quotes, unlike
            // location and staff names.
            int severityTypeTally = dt_main.Select("SeverityType = '" + severityType + "'").Length;
            distinct_severityTypes.Rows[i]["SeverityTally"] = severityTypeTally;
            distinct_severityTypes.Rows[i]["SeverityPercentage"] = ((((double)severityTypeTally / total) * 100).ToString("N2") + "%");
        }

        #endregion

        DataView dv = new DataView(distinct_severityTypes);
        if (rbl_major_minor_selection.SelectedValue == "A1")
        {
            dv.RowFilter = "SeverityType = 'Major'";
            display_title = "Totals for all Severities: ";
            show_graph = false;
        }

        if (rbl_major_minor_selection.SelectedValue == "A2")
        {
            dv.RowFilter = "SeverityType = 'Minor'";
            display_title = "Totals for all Severities: ";
            show_graph = false;
        }

        if (rbl_major_minor_selection.SelectedValue == "A3")
        {
            dv.RowFilter = "SeverityType = 'Not Specified'";
            display_title = "Totals for all Severities: ";
            show_graph = false;
        }
        lbl_total_display.Text = display_title;

        lbl_total_major_minor.Text = total.ToString();
        lbl_total_percentage_major_minor.Text = "100.00%";
        DataTable majorMinor_verify = dv.ToTable();

        // If the filter leaves no rows, output is reset and the title shows the message instead;
        // the method returns before binding or building a graph.
        if (majorMinor_verify.Rows.Count < 1)
        {
            Reset();
            lbl_report_name.Text = "No incidents of this severity exist";
            return;
        }


        rpt_major_minor.DataSource = majorMinor_verify;
        rpt_major_minor.DataBind();
        ph_major_minor.Visible = true;
        // The graph area is shown only for the unfiltered view, but the chart script below is
        // registered in both cases.
        ph_graph_major_minor.Visible = show_graph;
        BuildGraphTotals(majorMinor_verify, "Type");
    }

    /// <summary>
    /// Tallies incidents per removal length in days. No sort or row filter is applied, so rows keep
    /// the order SelectDistinct returns.
    /// </summary>
    protected void GetRemovalLengthData(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        DataTable distinct_removalLength = Common_thread_safe.SelectDistinct(dt_main, "RemovalLength", "RemovalTally", "RemovalPercentage");

        #region Populate Type Totals

        for (int i = 0; i < distinct_removalLength.Rows.Count; i++)
        {
            string removalLength = distinct_removalLength.Rows[i]["RemovalLength"].ToString();
            // The length is compared as a quoted string literal, for example "RemovalLength =
            // '3'".
            int removalLengthTally = dt_main.Select("RemovalLength = '" + removalLength + "'").Length;
            distinct_removalLength.Rows[i]["RemovalTally"] = removalLengthTally;
            distinct_removalLength.Rows[i]["RemovalPercentage"] = ((((double)removalLengthTally / total) * 100).ToString("N2") + "%");
        }

        #endregion

        lbl_total_removal_length.Text = total.ToString();
        lbl_total_percentage_removal_length.Text = "100.00%";

        DataView dv = new DataView(distinct_removalLength);

        // With no sort or filter, ToTable returns a plain copy of the distinct table.
        DataTable distinct_removalLength_verify = dv.ToTable();

        rpt_removal_length.DataSource = distinct_removalLength_verify;
        rpt_removal_length.DataBind();
        ph_removal_length.Visible = true;
        ph_graph_removal_length.Visible = true;
        BuildGraphTotals(distinct_removalLength_verify, "RemovalLength");
    }

    /// <summary>
    /// Tallies incidents per removal date. Null dates were mapped to '*Not Specified' in SQL, so
    /// they form one group.
    /// </summary>
    protected void GetRemovalDateData(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        DataTable distinct_removalDate =
            Common_thread_safe.SelectDistinct(dt_main, "RemovalDateVal", "RemovalTally", "RemovalPercentage");

        #region Populate Type Totals

        for (int i = 0; i < distinct_removalDate.Rows.Count; i++)
        {
            string removalDateVal = distinct_removalDate.Rows[i]["RemovalDateVal"].ToString();
            int removalDateValTally = dt_main.Select("RemovalDateVal = '" + removalDateVal + "'").Length;
            distinct_removalDate.Rows[i]["RemovalTally"] = removalDateValTally;
            distinct_removalDate.Rows[i]["RemovalPercentage"] =
                (((double) removalDateValTally / total) * 100).ToString("N2") + "%";
        }

        #endregion

        lbl_total_removal_date.Text = total.ToString();
        lbl_total_percentage_removal_date.Text = "100.00%";

        DataView dv = new DataView(distinct_removalDate);

        DataTable distinct_removalDate_verify = dv.ToTable();

        rpt_removal_date.DataSource = distinct_removalDate_verify;
        rpt_removal_date.DataBind();
        ph_removal_date.Visible = true;
        ph_graph_removal_date.Visible = true;
        BuildGraphTotals(distinct_removalDate_verify, "RemovalDate");
    }

    /// <summary>
    /// Tallies incidents per weekday name. Rows are sorted by MySQL DAYOFWEEK, where 1 is Sunday
    /// and 7 is Saturday, so the output follows week order, not alphabetical order.
    /// </summary>
    protected void GetDayOfWeek(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        DataTable distinct_days = Common_thread_safe.SelectDistinct(dt_main, "DayNumber", "DayName", "DayTally", "DayPercentage");

        for (int i = 0; i < distinct_days.Rows.Count; i++)
        {
            string dayname = distinct_days.Rows[i]["DayName"].ToString();
            int daytally = dt_main.Select("DayName = '" + dayname + "'").Length;
            distinct_days.Rows[i]["DayTally"] = daytally;
            distinct_days.Rows[i]["DayPercentage"] = ((((double)daytally / total) * 100).ToString("N2") + "%");
        }
        lbl_total_day.Text = total.ToString();
        lbl_total_percentage_day.Text = "100.00%";

        DataTable daysTotalsSorted = new DataView(distinct_days) { Sort = "DayNumber ASC", RowFilter = "DayTally <> 0" }.ToTable();

        rpt_day_output.DataSource = daysTotalsSorted;
        rpt_day_output.DataBind();
        ph_day.Visible = true;
        ph_graph_day.Visible = true;
        BuildGraphTotals(daysTotalsSorted, "Day");
    }

    /// <summary>
    /// Tallies incidents per hour of the day in the district time zone. MilitaryHour runs 0 to 23
    /// and gives the sort order, while Time holds the display label such as "3 PM".
    /// </summary>
    protected void GetTimeOfDayData(DataTable dt_main)
    {
        double total = dt_main.Rows.Count;
        DataTable distinct_times = Common_thread_safe.SelectDistinct(dt_main, "MilitaryHour", "Time", "TimeTally", "TimePercentage");

        for (int i = 0; i < distinct_times.Rows.Count; i++)
        {
            string militaryTimeOfDay = distinct_times.Rows[i]["MilitaryHour"].ToString();
            // The filter is numeric, for example "MilitaryHour = 14". Every row with hour 0 is
            // counted here, including the midnight rows labeled '*Not Specified'.
            int timetally = dt_main.Select("MilitaryHour = " + militaryTimeOfDay).Length;
            distinct_times.Rows[i]["TimeTally"] = timetally;
            distinct_times.Rows[i]["TimePercentage"] = ((((double)timetally / total) * 100).ToString("N2") + "%");
        }
        lbl_total_time.Text = total.ToString();
        lbl_total_percentage_time.Text = "100.00%";

        DataTable timeTotalsSorted =
            new DataView(distinct_times) { Sort = "MilitaryHour ASC", RowFilter = "TimeTally <> 0" }.ToTable();

        rpt_time_output.DataSource = timeTotalsSorted;
        rpt_time_output.DataBind();
        ph_time.Visible = true;
        ph_graph_time.Visible = true;
        BuildGraphTotals(timeTotalsSorted, "Time");
    }

    /// <summary>
    /// The UpdatePanel refresh here follows the one GetMainData already requested.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        GetMainData();
        update_panel_main.Update();
    }

    /// <summary>
    /// Builds comma-separated labels and counts from a report table and registers a client call to
    /// LoadPrintGraph. Staff, Grade, Location, Type, RemovalLength and RemovalDate read columns 0
    /// and 1; all other names read columns 1 and 2. Example: rows (Gym, 3) and (Hall, 2) give
    /// labels "Gym,Hall" and legend "3,2". data and color are passed as empty strings.
    /// </summary>
    private void BuildGraphTotals(DataTable dt_main, string graph_name)
    {
        string labels = "";
        string data = "";
        string color = "";
        string legend = "";
        for (int i = 0; i < dt_main.Rows.Count; i++)
        {
            switch (graph_name)
            {
                case "Staff":
                case "Grade":
                case "Location":
                case "Type":
                case "RemovalLength":
                case "RemovalDate":
                    // Commas are removed from labels because the client receives them as one
                    // comma-separated string.
                    labels += dt_main.Rows[i][0].ToString().Replace(",", "") + ",";
                    legend += dt_main.Rows[i][1].ToString() + ",";
                    break;
                case "Student":
                    labels += dt_main.Rows[i][1].ToString().Replace(",", "") + ",";
                    legend += dt_main.Rows[i][2].ToString() + ",";
                    break;
                case "Time":
                case "Action":
                case "Day":
                    labels += dt_main.Rows[i][1].ToString().Replace(",", "") + ",";
                    legend += dt_main.Rows[i][2].ToString() + ",";
                    break;
                default:
                    labels += dt_main.Rows[i][1].ToString().Replace(",", "") + ",";
                    legend += dt_main.Rows[i][2].ToString() + ",";
                    break;
            }
        }
        // Removing the trailing comma needs a non-empty string, so the table must have at least
        // one row.
        labels = labels.Remove(labels.Length - 1, 1);
        legend = legend.Remove(legend.Length - 1, 1);

        // Registering against the UpdatePanel makes the script run after partial postbacks as
        // well. The key includes graph_name, so each graph type has its own block, and every
        // argument is JavaScript-encoded before going into the quoted call.
        ScriptManager.RegisterClientScriptBlock(update_panel_main, this.GetType(), graph_name + "script",
            "LoadPrintGraph('" + HttpUtility.JavaScriptStringEncode(graph_name) + "', '" + HttpUtility.JavaScriptStringEncode(data) + "', '" +
            HttpUtility.JavaScriptStringEncode(labels) + "', '" + HttpUtility.JavaScriptStringEncode(color) + "', '" +
            HttpUtility.JavaScriptStringEncode(legend) + "');", true);
    }

    #region Report Generation Adjustments

    /// <summary>
    /// Shows the sub-option list that belongs to the chosen report. "A" also resets the action
    /// choice to both columns, while "MM" keeps its last severity choice. Reset then hides old
    /// output and enables search only when a report is chosen.
    /// </summary>
    protected void ddl_reports_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_reports.SelectedValue == "A")
        {
            rbl_major_minor_selection.Visible = false;
            rbl_actions_selection.Visible = true;
            rbl_actions_selection.SelectedValue = "B";
        }
        else if (ddl_reports.SelectedValue == "MM")
        {
            rbl_actions_selection.Visible = false;
            rbl_major_minor_selection.Visible = true;
        }
        else
        {
            rbl_actions_selection.Visible = false;
            rbl_major_minor_selection.Visible = false;
        }
        Reset();
    }

    #endregion

    #endregion
}
