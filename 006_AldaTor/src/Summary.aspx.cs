/*
 * Builds a discipline incident summary page. After an access check, the user picks a report type
 * and an optional date range, and one SQL query loads every matching incident into a DataTable. A
 * grouping method chosen by the report type then turns those rows into categories with counts and
 * percentages. Each grouping method binds its sorted table to a repeater, makes its result and
 * graph placeholders visible, and passes the same table to BuildGraphTotals, which emits a client
 * script call to draw the chart. Reset hides every result section and runs at the start of each
 * search and after each selection change, so at most one report section shows after a search. The
 * access level read on first load is kept in ViewState, and together with the all-students
 * checkbox it decides whether the query is limited to the current teacher's students.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI;
using AjaxControlToolkit;
using TelmeLio;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;


public class Discipline_Summary : System.Web.UI.Page
{
    #region Printing Variables
    protected progress ucProgress;

    #endregion

    /// <summary>
    /// ASP.NET wires each protected control field below to the server control with the same ID on
    /// the page, so renaming a field breaks that link unless the control ID changes with it.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.UpdatePanel update_panel_main;
    protected System.Web.UI.WebControls.Label lbl_reports;
    protected System.Web.UI.WebControls.DropDownList ddl_reports;
    protected System.Web.UI.WebControls.PlaceHolder ph_action_selection;
    /// <summary>
    /// Values B, A1 and A2 choose which consequence columns GetActionData counts; the list is shown
    /// only for report A.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_actions_selection;
    /// <summary>
    /// Values A1, A2 and A3 narrow the severity report to one SeverityType; any other value keeps
    /// all types.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_major_minor_selection;
    /// <summary>
    /// Only the value VDF turns on the date range; any other value means all dates.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_Violation_Dates;
    protected System.Web.UI.WebControls.TextBox txt_FromDate;
    protected System.Web.UI.WebControls.ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.Label lbl_ToDate;
    protected System.Web.UI.WebControls.TextBox txt_ToDate;
    protected System.Web.UI.WebControls.ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected System.Web.UI.WebControls.PlaceHolder ph_all_students;
    /// <summary>
    /// When checked, GetMainData drops the teacher condition and reads every incident in the
    /// building; CheckForTeacherAccess decides whether the placeholder holding this box is shown.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cb_show_All_Students;
    protected System.Web.UI.WebControls.Button btn_search;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Panel pnl_report;
    protected System.Web.UI.WebControls.Panel pnl_data;
    protected System.Web.UI.WebControls.PlaceHolder ph_output_header;
    protected System.Web.UI.WebControls.Label lbl_report_name;
    protected System.Web.UI.WebControls.Label lbl_date_range;
    /// <summary>
    /// Each report has the same set of pieces: a placeholder toggled by Reset and by its grouping
    /// method, a repeater bound to the grouped table, and labels for the total and its fixed
    /// 100.00% figure.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_problem_behavior;
    protected System.Web.UI.WebControls.Repeater rpt_violations_output;
    protected System.Web.UI.WebControls.Label lbl_total_problem_behavior;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_problem_behavior;
    protected System.Web.UI.WebControls.PlaceHolder ph_action;
    protected System.Web.UI.WebControls.Repeater rpt_consequences_output;
    protected System.Web.UI.WebControls.Label lbl_total_action;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_action;
    protected System.Web.UI.WebControls.PlaceHolder ph_staff;
    protected System.Web.UI.WebControls.Repeater rpt_staff_output;
    protected System.Web.UI.WebControls.Label lbl_total_staff;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_staff;
    protected System.Web.UI.WebControls.PlaceHolder ph_student;
    protected System.Web.UI.WebControls.Repeater rpt_student_output;
    protected System.Web.UI.WebControls.Label lbl_total_student;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_student;
    protected System.Web.UI.WebControls.PlaceHolder ph_grade;
    protected System.Web.UI.WebControls.Repeater rpt_grade_output;
    protected System.Web.UI.WebControls.Label lbl_total_grade;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_grade;
    protected System.Web.UI.WebControls.PlaceHolder ph_location;
    protected System.Web.UI.WebControls.Repeater rpt_location_output;
    protected System.Web.UI.WebControls.Label lbl_total_location;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_location;
    protected System.Web.UI.WebControls.PlaceHolder ph_major_minor;
    protected System.Web.UI.WebControls.Repeater rpt_major_minor;
    protected System.Web.UI.WebControls.Label lbl_total_display;
    protected System.Web.UI.WebControls.Label lbl_total_major_minor;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_major_minor;
    protected System.Web.UI.WebControls.PlaceHolder ph_removal_length;
    protected System.Web.UI.WebControls.Repeater rpt_removal_length;
    protected System.Web.UI.WebControls.Label lbl_total_removal_length;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_removal_length;
    protected System.Web.UI.WebControls.PlaceHolder ph_removal_date;
    protected System.Web.UI.WebControls.Repeater rpt_removal_date;
    protected System.Web.UI.WebControls.Label lbl_total_removal_date;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_removal_date;
    protected System.Web.UI.WebControls.PlaceHolder ph_day;
    protected System.Web.UI.WebControls.Repeater rpt_day_output;
    protected System.Web.UI.WebControls.Label lbl_total_day;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_day;
    protected System.Web.UI.WebControls.PlaceHolder ph_time;
    protected System.Web.UI.WebControls.Repeater rpt_time_output;
    protected System.Web.UI.WebControls.Label lbl_total_time;
    protected System.Web.UI.WebControls.Label lbl_total_percentage_time;
    protected System.Web.UI.WebControls.PlaceHolder ph_output_no_data;
    /// <summary>
    /// One graph placeholder per report; the matching grouping method makes it visible and
    /// BuildGraphTotals feeds it through client script.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_graph;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_problem_behavior;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_action;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_staff;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_student;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_grade;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_location;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_day;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_time;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_major_minor;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_removal_length;
    protected System.Web.UI.WebControls.PlaceHolder ph_graph_removal_date;

    /// <summary>
    /// Access level kept in ViewState so it survives postbacks. When nothing has been stored it
    /// reads as 3, the level Page_Load treats as no access, so a missing value denies rather than
    /// grants.
    /// </summary>
    public int discipline_access
    {
        get
        {
            if (this.ViewState["discipline_access"] == null)
            {
                return 3;
            }
            else
            {
                return (int)this.ViewState["discipline_access"];
            }
        }
        set
        {
            this.ViewState["discipline_access"] = value;
        }
    }

    /// <summary>
    /// Runs its checks only on the first request; postbacks rely on the access level already stored
    /// in ViewState and on the controls' own state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Fixed starting state for the two district panels; no method shown here changes them
            // afterwards.
            this.pnl_notindistrict.Visible = true;
            this.pnl_indistrict.Visible = false;

            // Hides every result section and sets the search button from the report list's initial
            // selection.
            Reset();
            // A substitute (SubstituteNumber above 0) is sent away unless
            // IsSubstituteGradebookAccess is true. Convert turns a missing session value into 0 or
            // false, so a session without these keys passes this check.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]))
            {
                // Response.Redirect with one argument ends the current response, so the checks
                // that follow do not run for a redirected user.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // The all-students option starts unchecked, so a new visit always begins with the
            // teacher-limited query.
            cb_show_All_Students.Checked = false;
            // Level 3 comes from CheckForTeacherAccess when no admin settings row exists, or from
            // the stored setting itself; either way the page is refused.
            discipline_access = CheckForTeacherAccess();
            if (discipline_access == 3)
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            // update main pnl
            update_panel_main.Update();
        }
    }

    #region Search Code
    /// <summary>
    /// Returns the page to its no-results state: every report and graph placeholder hidden, print
    /// off, and search enabled only when a report type is chosen. It is called before each search
    /// and after every selection change, so old results never stay on screen next to new options.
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

        // Print stays off until GetMainData finds rows.
        this.btn_print.Enabled = false;

       
        // show button if selection is not blank
        if (ddl_reports.SelectedValue == "")
        {
            // An empty SelectedValue means no report type is chosen, and GetMainData would only
            // reset, so search is disabled.
            this.btn_search.Enabled = false;
        }
        else
        {
            this.btn_search.Enabled = true;
        }

        
        // update_panel_main
        update_panel_main.Update();
    }

    /// <summary>
    /// Switches the date inputs on only for VDF. When they are turned off, both boxes are cleared
    /// so a later switch back starts empty; GetMainData ignores the boxes unless VDF is selected in
    /// any case.
    /// </summary>
    protected void rbl_Violation_Dates_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.rbl_Violation_Dates.SelectedValue.Equals("VDF"))
        {
            // enable text box
            this.txt_FromDate.Enabled = true;
            this.CalendarExtender1.Enabled = true;
            this.img_btn1.Enabled = true;
            this.txt_ToDate.Enabled = true;
            this.CalendarExtender2.Enabled = true;
            this.img_btn2.Enabled = true;
        }
        else
        {
            // disable text box
            this.txt_FromDate.Enabled = false;
            this.txt_FromDate.Text = "";
            this.CalendarExtender1.Enabled = false;
            this.img_btn1.Enabled = false;
            this.txt_ToDate.Enabled = false;
            this.txt_ToDate.Text = "";
            this.CalendarExtender2.Enabled = false;
            this.img_btn2.Enabled = false;
        }

        // Changing the date mode makes the shown results out of date, so they are hidden until the
        // next search.
        Reset();
    }
    #endregion

    #region Get Data
    /// <summary>
    /// Runs the search. It picks a query by the all-students checkbox, loads the matching incident
    /// rows into dt_main, then hands dt_main to one grouping method chosen by the report code. Each
    /// row of dt_main carries one incident with its student, so row counts are incident counts for
    /// every report except the action report.
    /// </summary>
    protected void GetMainData()
    {
        this.btn_search.Enabled = true;

        // The title is cleared first so an empty search does not keep the previous report's name.
        lbl_report_name.Text = "";

        // reset 
        this.Reset();

        // get
        bool b_AllTeacherStudents = cb_show_All_Students.Checked;

        // table and field names
        string s_ay_StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string s_ay_ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string s_yb_CourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        string s_yb_DisciplineTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");

        // The school year from the session and the state of the first licensed building choose
        // which state-specific location table is used.
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string stateAbbr = ZENRETIXLic.Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        // Unlike the other table names, this one is fixed and not built from the year or building
        // number; it maps d.Severity codes to a SeverityType.
        string stateSeverityTableName = "static_discipline_severity";


        // get the user that is logged in
        int i_current_teacher = AldaTor.Gradebook.GetCurrentTeacherNum();

        #region get the locations table name
        string s_LocationTable = "";
        string s_Location_LocationNum = "";
        string s_Location_LocationName = "";
        // Fills the three ref strings with the location table and its code and name columns for
        // this state and year; they are pasted straight into the SQL below.
        TelveRen.Discipline.GetLocationsTableAndFieldNames(stateAbbr, year, ref s_LocationTable, ref s_Location_LocationNum, ref s_Location_LocationName);
        // Renames a location literally called 'Not Specified' to '*Not Specified', the same label
        // the query uses for missing staff and times, so placeholder categories share one
        // spelling. The leading comma lets this fragment sit in the middle of the SELECT list.
        string s_locationsFields = ", (CASE WHEN l." + s_Location_LocationName + " = 'Not Specified' THEN '*Not Specified' ELSE l." + s_Location_LocationName + " END) " +
        "AS LocationName ";
        #endregion

        // get the report choice
        string s_report_selection = ddl_reports.SelectedValue;
        // No report chosen means no query; the else branch only resets.
        if (s_report_selection != "")
        {
            string FromDate = this.txt_FromDate.Text;
            string ToDate = this.txt_ToDate.Text;
            string date_filter = "";

            // now get the specified date range
            lbl_date_range.Text = "All";
            // With VDF, the filter keeps incidents whose calendar date falls in the range with
            // both ends included: DATE() drops the time, so an incident on the To date at 3 PM
            // still matches. Both dates are reformatted for MySQL and escaped before being quoted.
            // Without VDF the filter stays empty and the range label reads All. The filter starts
            // with AND so it can follow the building condition directly.
            if (rbl_Violation_Dates.SelectedValue.ToString().Equals("VDF"))
            {
                date_filter = "AND DATE(d.DateAndTime) BETWEEN '" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(FromDate)) + "' AND '" + MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.ReformatDateForMySQL(ToDate)) + "'";
                lbl_date_range.Text = FromDate + " to " + ToDate;
            }


            // build query
            string s_SQL_1;
            // Teacher-limited query in two halves joined by UNION. The first half reaches
            // incidents through class enrolment: students in course sections where the current
            // teacher is the main teacher, or the additional teacher with Teacher2GradebookAccess
            // = 2. The second reaches them through Homeroom or Homeroom2 and skips Grade 98. UNION
            // removes rows identical in every column, so an incident found through both paths, or
            // through several of the teacher's sections, appears once.
            if (!b_AllTeacherStudents)
            {
                // Both halves select the same columns in the same order, which UNION requires. A
                // time of exactly 00:00:00 is taken as no recorded time, giving Time '*Not
                // Specified' and MilitaryHour 0; otherwise 13:45 gives Time '1 PM' from '%l %p'
                // and MilitaryHour 13 from '%k'. In this half the LEFT JOIN to discipline is
                // followed by inner joins on d.IncidentLocation and d.Severity, and a student with
                // no incident has NULLs there that never match, so only students with incidents
                // produce rows.
                s_SQL_1 = "SELECT s.StuRefNum " +
	                ", s.StudentID " +
	                ", s.Grade " +
	                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
	                ", d.ViolationCode " +
                    ", d.ConsequenceCode1 " +
                    ", d.ConsequenceCode2 " +
                    ", (CASE WHEN d.ReportingPerson IS NULL OR d.ReportingPerson = '' THEN '*Not Specified' ELSE d.ReportingPerson END) AS StaffName " +
                    s_locationsFields +
                    ", DAYOFWEEK(d.DateAndTime) AS DayNumber " +
                    ", DAYNAME(d.DateAndTime) AS DayName " +
                    ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '*Not Specified' ELSE DATE_FORMAT(d.DateAndTime, '%l %p') END) AS Time " +
                    ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN 0 ELSE CAST(DATE_FORMAT(d.DateAndTime, '%k') AS UNSIGNED) END) as MilitaryHour " +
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
	                ", '0.00' as StudentPercentage " +
	                ", '0.00' as GradePercentage " +
	                ", '0.00' as LocationPercentage " +
	                ", '0.00' as DayPercentage " +
	                ", '0.00' as TimePercentage " +
	                ", '0.00' as SeverityPercentage " +
                    ", '0.00' as RemovalPercentage " +

                "FROM " + s_ay_StudentsTable + " s " +
                "JOIN " + s_ay_ScheduleGradesTable + " sg " +
                    "ON s.StuRefNum = sg.StuRefNum " +
                "JOIN " + s_yb_CourseSectionsTable + " cs " +
                "	ON cs.CourseNum = sg.Courses " +
                "		AND cs.SectionID = sg.Sections " +
                "LEFT JOIN " + s_yb_DisciplineTable + " d " +
                "	ON s.StuRefNum = d.StuRefNum " +
                "JOIN " + s_LocationTable + " l " +
                "	ON d.IncidentLocation = l.LocationCode " +
                "JOIN " + stateSeverityTableName + " ds " +
                "	ON ds.SeverityCode = d.Severity " +
                "WHERE s.DbBuildingNumber = " + ZENRETIXLic.Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                date_filter +
                "	AND (cs.Teacher = " + i_current_teacher.ToString() + " OR (cs.AdditionalTeacher1 = " + i_current_teacher.ToString() + " AND cs.Teacher2GradebookAccess = 2)) " +

                "UNION " +

                "SELECT s.StuRefNum" +
	                ", s.StudentID " + 
	                ", s.Grade " +
	                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                    ", d.ViolationCode " +
                    ", d.ConsequenceCode1 " +
                    ", d.ConsequenceCode2 " +
                    ", (CASE WHEN d.ReportingPerson IS NULL OR d.ReportingPerson = '' THEN '*Not Specified' ELSE d.ReportingPerson END) AS StaffName " +
                    s_locationsFields +
                    ", DAYOFWEEK(d.DateAndTime) AS DayNumber " +
                    ", DAYNAME(d.DateAndTime) AS DayName " +
                    ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '*Not Specified' ELSE DATE_FORMAT(d.DateAndTime, '%l %p') END) AS Time " +
                    ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN 0 ELSE CAST(DATE_FORMAT(d.DateAndTime, '%k') AS UNSIGNED) END) as MilitaryHour " +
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
	                ", '0.00' as StudentPercentage " +
	                ", '0.00' as GradePercentage " +
	                ", '0.00' as LocationPercentage " +
	                ", '0.00' as DayPercentage " +
	                ", '0.00' as TimePercentage " +
	                ", '0.00' as SeverityPercentage " +
                    ", '0.00' as RemovalPercentage " +

                "FROM " + s_yb_DisciplineTable + " d " +
                "LEFT JOIN " + s_ay_StudentsTable + " s " +
                "	ON s.StuRefNum = d.StuRefNum " +
                "JOIN " + s_LocationTable + " l " +
                "	ON d.IncidentLocation = l.LocationCode " +
                "JOIN " + stateSeverityTableName + " ds " +
                "	ON ds.SeverityCode = d.Severity " +
                "WHERE s.DbBuildingNumber = " + ZENRETIXLic.Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                date_filter +
                "	AND s.Grade <> 98 " +
                "	AND (s.Homeroom = " + i_current_teacher.ToString() + " OR s.Homeroom2 = " + i_current_teacher.ToString() + ") ;";
            }
            else
            {
                // All-students query: every incident in the current building that passes the date
                // filter, with no teacher condition. It uses the same column list as the
                // teacher-limited halves. The zero and '0.00' columns exist so that every name
                // passed to SelectDistinct later is present in dt_main, and the grouping methods
                // then write the real counts into their distinct tables. In every query, incidents
                // whose location or severity code has no row in those tables are dropped by the
                // inner joins.
                s_SQL_1 = "SELECT s.StuRefNum " +
                    ", s.StudentID " +
                    ", s.Grade " +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                    ", d.ViolationCode " +
                    ", d.ConsequenceCode1 " +
                    ", d.ConsequenceCode2 " +
                    ", (CASE WHEN d.ReportingPerson IS NULL OR d.ReportingPerson = '' THEN '*Not Specified' ELSE d.ReportingPerson END) AS StaffName " +
                    s_locationsFields +
                    ", DAYOFWEEK(d.DateAndTime) AS DayNumber " +
                    ", DAYNAME(d.DateAndTime) AS DayName " +
                    ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN '*Not Specified' ELSE DATE_FORMAT(d.DateAndTime, '%l %p') END) AS Time " +
                    ", (CASE WHEN TIME(d.DateAndTime) = '00:00:00' THEN 0 ELSE CAST(DATE_FORMAT(d.DateAndTime, '%k') AS UNSIGNED) END) as MilitaryHour " +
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
	                ", '0.00' as StudentPercentage " +
	                ", '0.00' as GradePercentage " +
	                ", '0.00' as LocationPercentage " +
	                ", '0.00' as DayPercentage " +
	                ", '0.00' as TimePercentage " +
	                ", '0.00' as SeverityPercentage " +
                    ", '0.00' as RemovalPercentage " +

                "FROM " + s_yb_DisciplineTable + " d " +
                "LEFT JOIN " + s_ay_StudentsTable + " s " +
                "	ON s.StuRefNum = d.StuRefNum " +
                "JOIN " + s_LocationTable + " l " +
                "	ON d.IncidentLocation = l.LocationCode " +
                "JOIN " + stateSeverityTableName + " ds " +
                "	ON ds.SeverityCode = d.Severity " +
                "WHERE s.DbBuildingNumber = " + ZENRETIXLic.Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                date_filter +
                ";";
            }
            // dt_main's row count is the denominator for every percentage except in GetActionData.
            DataTable dt_main = TelmeLio.DataAccess.RunSqlQuerywithDataTable(s_SQL_1);

            // An empty result shows the no-data placeholder and keeps print disabled instead of
            // calling a grouping method.
            if (dt_main.Rows.Count > 0)
            {
                // now need to add up the totals for each count
                string report_title_stuff = "";
                // Each report code maps to exactly one grouping method; a code not listed here
                // calls none of them.
                switch (s_report_selection)
                {
                    case "A":
                        GetActionData(dt_main);
                        // The action report title gets a suffix naming which consequence columns
                        // were counted.
                        switch (rbl_actions_selection.SelectedValue)
                        {
                            case "B":
                                report_title_stuff = " - Both";
                                break;
                            case "A1":
                                report_title_stuff = " - Action 1 Only";
                                break;
                            case "A2":
                                report_title_stuff = " - Action 2 Only";
                                break;
                        }
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text + report_title_stuff;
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

                    // For MM the title is set before the call, because GetMajorMinorData replaces
                    // it with a message when the chosen severity has no rows.
                    case "MM":
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        GetMajorMinorData(dt_main);
                        break;

                    case "RL":
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        GetRemovalLengthData(dt_main);
                        break;

                    case "RD":
                        lbl_report_name.Text = ddl_reports.SelectedItem.Text;
                        GetRemovalDateData(dt_main);
                        break;

                }

                // Set after the switch, so these override any Reset call made inside a grouping
                // method; for an empty severity report the header still shows and carries the
                // message title.
                btn_print.Enabled = true;
                ph_output_header.Visible = true;
                ph_output_no_data.Visible = false;
            }
            else
            {
                btn_print.Enabled = false;
                ph_output_header.Visible = false;
                ph_output_no_data.Visible = true;
            }
        }
        else
        {
            // Reached only when no report is chosen; Reset also disables search here.
            Reset();
        }
        update_panel_main.Update();

    }

    /// <summary>
    /// Groups dt_main by LocationName and counts incidents per location. total_tally is a double,
    /// so tally / total_tally is a fractional division: 3 of 8 incidents gives 0.375, shown as
    /// 37.50%. Integer division would give 0 for every share below the whole.
    /// </summary>
    protected void GetLocationData(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "LocationName", "LocationTally", "LocationPercentage");
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows LocationTally value
            // Select takes a filter expression in which text is quoted with apostrophes, so each
            // apostrophe in the name is doubled before use: Teacher's Room becomes Teacher''s Room
            // and still matches its rows.
            string location_name = dt_distinct.Rows[i]["LocationName"].ToString();

            // remove potential apostrophes
            location_name = location_name.Replace("'", "''");

            // rows found
            int tally = dt_main.Select("LocationName = '" + location_name + "'").Length;
            // The count is the number of dt_main rows with this exact location label.
            dt_distinct.Rows[i]["LocationTally"] = tally;
            dt_distinct.Rows[i]["LocationPercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
            # endregion
        }

        // The total is the full incident row count, and the percentage total is written as a fixed
        // 100.00% rather than summed, so rounded row shares may not add up to exactly that figure.
        lbl_total_location.Text = total_tally.ToString();
        lbl_total_percentage_location.Text = "100.00%";
        // now sort the data
        DataView dv = new DataView(dt_distinct);
        dv.Sort = "LocationName ASC";
        // Categories with no matches are dropped before binding. The repeater and the graph both
        // use this sorted copy, so they list categories in the same order.
        dv.RowFilter = "LocationTally <> 0";
        DataTable dt_distinct_sorted = dv.ToTable();

        // bind the data
        this.rpt_location_output.DataSource = dt_distinct_sorted;
        this.rpt_location_output.DataBind();

        // display display
        ph_location.Visible = true;
        ph_graph_location.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "Location");
    }
    /// <summary>
    /// Same pattern as GetLocationData, keyed on Grade.
    /// </summary>
    protected void GetGradeData(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "Grade", "GradeTally", "GradePercentage");
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows GradeTally value
            // The grade is converted to an integer and written into the filter unquoted, so Grade
            // must hold a number in every row or the conversion throws.
            int grade = Convert.ToInt32(dt_distinct.Rows[i]["Grade"]);

            // rows found
            int tally = dt_main.Select("Grade = " + grade.ToString()).Length;
            dt_distinct.Rows[i]["GradeTally"] = tally;
            dt_distinct.Rows[i]["GradePercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
            # endregion
        }

        lbl_total_grade.Text = total_tally.ToString();
        lbl_total_percentage_grade.Text = "100.00%";
        // now sort the data
        DataView dv = new DataView(dt_distinct);
        dv.Sort = "Grade ASC";
        dv.RowFilter = "GradeTally <> 0";
        DataTable dt_distinct_sorted = dv.ToTable();

        // bind the data
        this.rpt_grade_output.DataSource = dt_distinct_sorted;
        this.rpt_grade_output.DataBind();

        // display display
        ph_grade.Visible = true;
        ph_graph_grade.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "Grade");
    }
    /// <summary>
    /// Groups by StudentID and carries StudentName along for display and sorting. Counting by ID
    /// rather than by name keeps two students who share a name apart, while the sort on name makes
    /// the repeater and graph read alphabetically.
    /// </summary>
    protected void GetStudentData(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "StudentID", "StudentName", "StudentTally", "StudentPercentage");
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows StudentTally value
            // The ID is parsed as a whole number and compared unquoted in the filter.
            long student_id = Convert.ToInt64(dt_distinct.Rows[i]["StudentID"]);

            // rows found
            int tally = dt_main.Select("StudentID = " + student_id.ToString()).Length;
            dt_distinct.Rows[i]["StudentTally"] = tally;
            dt_distinct.Rows[i]["StudentPercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
            # endregion
        }

        lbl_total_student.Text = total_tally.ToString();
        lbl_total_percentage_student.Text = "100.00%";

        // now sort the data
        DataView dv = new DataView(dt_distinct);
        dv.Sort = "StudentName";
        dv.RowFilter = "StudentTally <> 0";
        DataTable dt_distinct_sorted = dv.ToTable();

        // bind the data
        this.rpt_student_output.DataSource = dt_distinct_sorted;
        this.rpt_student_output.DataBind();

        // display display
        ph_student.Visible = true;
        ph_graph_student.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "Student");
    }
    /// <summary>
    /// Counts incidents per reporting person. Blank or NULL reporters were already turned into
    /// '*Not Specified' by the query, so they form one group of their own.
    /// </summary>
    protected void GetStaffData(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "StaffName", "StaffTally", "StaffPercentage");

        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows StaffTally value
            // Same apostrophe doubling as in GetLocationData, because staff names often contain
            // one.
            string staff_name = dt_distinct.Rows[i]["StaffName"].ToString();

            // remove potential apostrophes
            staff_name = staff_name.Replace("'", "''");

            // rows found
            int tally = dt_main.Select("StaffName = '" + staff_name + "'").Length;
            dt_distinct.Rows[i]["StaffTally"] = tally;
            dt_distinct.Rows[i]["StaffPercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
            # endregion
        }

        lbl_total_staff.Text = total_tally.ToString();
        lbl_total_percentage_staff.Text = "100.00%";

        // now sort the data
        DataView dv = new DataView(dt_distinct);
        dv.Sort = "StaffName ASC";
        dv.RowFilter = "StaffTally <> 0";
        DataTable dt_distinct_sorted = dv.ToTable();

        // bind the data
        this.rpt_staff_output.DataSource = dt_distinct_sorted;
        this.rpt_staff_output.DataBind();

        // display display
        ph_staff.Visible = true;
        ph_graph_staff.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "Staff");
    }
    /// <summary>
    /// Unlike most grouping methods, its category list comes from behavior definitions rather than
    /// from dt_main. These are the state behavior table for the year, joined by UNION with the
    /// building's own Violations table. Each definition is counted against dt_main's ViolationCode,
    /// and definitions with no incidents are filtered out afterwards. Percentages use the incident
    /// row count, so an incident whose code is in neither list counts in the total but appears in
    /// no row.
    /// </summary>
    protected void GetProblemBehaviorData(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;

        // state specific table stuff
        string s_yb_ViolationsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string stateAbbr = ZENRETIXLic.Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string behaviorTableName, behaviorNumField, behaviorNameField, behaviorWhereClause, revisedStateLevelCode, revisedStateLevelCodeOrder;
        behaviorTableName = behaviorNumField = behaviorNameField = behaviorWhereClause = revisedStateLevelCode = revisedStateLevelCodeOrder = "";

        // Fills the state behavior table, its number and name columns, and a where clause placed
        // right after the table name. Both halves of the query below alias to ViolationNumber,
        // ViolationName, ViolationTally and Percentage, so the loop and BuildGraphTotals (columns
        // 1 and 2) see one shape. Blank local violations are left out, and UNION drops a local row
        // identical to a state row.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(stateAbbr, year, ref behaviorTableName, ref behaviorNumField, ref behaviorNameField, ref behaviorWhereClause, ref revisedStateLevelCode, ref revisedStateLevelCodeOrder, "");

        // now get the data, but field names stay consistent
        DataTable dt_distinct = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
            behaviorNumField + " as ViolationNumber " +
	            ", (CASE WHEN " + behaviorNameField + " = 'Not Specified' THEN '*Not Specified' ELSE " + behaviorNameField + " END) AS ViolationName " +
	            ", 0 AS ViolationTally " +
	            ", '0.00' AS Percentage " +
            "FROM " + behaviorTableName + " " + behaviorWhereClause +

            " UNION " +

            "SELECT ViolationNumber as ViolationNumber " +
	            ", (CASE WHEN Violation = 'Not Specified' THEN '*Not Specified' ELSE Violation END) AS ViolationName " +
	            ", 0 AS ViolationTally " +
	            ", '0.00' AS Percentage " +
            "FROM " + s_yb_ViolationsTable + " " +
            "WHERE Violation <> ''; ");

        // now need to add up the totals for each count
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows ViolationTally value
            // Read as a double so any numeric column type converts; it goes into the filter
            // unquoted for a numeric comparison with ViolationCode.
            double violation_code = Convert.ToDouble(dt_distinct.Rows[i]["ViolationNumber"]);
  
            // rows found
            int tally = dt_main.Select("ViolationCode = " + violation_code.ToString()).Length;
            dt_distinct.Rows[i]["ViolationTally"] = tally;
            dt_distinct.Rows[i]["Percentage"] = ((tally / total_tally) * 100).ToString("N2") + "%";
            # endregion
        }

        lbl_total_problem_behavior.Text = total_tally.ToString();
        lbl_total_percentage_problem_behavior.Text = "100.00%";
        // now create a new dataview, and use the table's sort command to set it 
        DataView dv = new DataView(dt_distinct);
        dv.Sort = "ViolationName ASC";
        dv.RowFilter = "ViolationTally <> 0";
        DataTable dt_distinct_sorted = dv.ToTable();

        // then bind the distinct and sorted datatable
        this.rpt_violations_output.DataSource = dt_distinct_sorted;
        this.rpt_violations_output.DataBind();

        // display display
        ph_problem_behavior.Visible = true;
        ph_graph_problem_behavior.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "ProblemBehavior");
    }
    /// <summary>
    /// Counts consequences rather than incidents. Like GetProblemBehaviorData, it takes the
    /// category list from the state action table for the year plus the building's Consequences
    /// table. An incident can carry two consequence codes, and the selected option decides which
    /// are counted: A1 only the first, A2 only the second, B both.
    /// </summary>
    protected void GetActionData(DataTable dt_main)
    {
        // table and field names
        string s_yb_ConsequencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");

        // state specific table stuff
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string stateAbbr = ZENRETIXLic.Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        string actionTableName, actionNumField, actionNameField, filterField, actionWhereClause;
        actionTableName = actionNumField = actionNameField = filterField = actionWhereClause = "";

        // Fills the state action table and its number and name columns for this state and year.
        TelveRen.Discipline.GetActionTableAndFieldNames(stateAbbr, year, ref actionTableName, ref actionNumField, ref actionNameField, ref filterField, ref actionWhereClause, "");

          // now get the data, but field names stay consistent
        DataTable dt_distinct = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
        actionNumField + " as ConsequenceNumber " +
            ", (CASE WHEN " + actionNameField + " = 'Not Specified' THEN '*Not Specified' ELSE " + actionNameField + " END) AS ConsequenceName " +
            ", 0 AS ConsequenceTally " +
            ", '0.00' AS Percentage " +
            "FROM " + actionTableName + " " +

        " UNION " +

        "   SELECT ConsequenceNumber as ConsequenceNumber " +
            ", (CASE WHEN Consequence = 'Not Specified' THEN '*Not Specified' ELSE Consequence END) AS ConsequenceName " +
            ", 0 AS ConsequenceTally " +
            ", '0.00' AS Percentage " +
        "FROM " + s_yb_ConsequencesTable + " " +
        "WHERE Consequence <> ''; ");

        // now need to add up the totals for each count
        string rbl_actions_selection = this.rbl_actions_selection.SelectedValue;
        // The local string declared above shadows the control field of the same name and holds its
        // selected value for this loop. Any value other than B, A1 or A2 counts nothing and leaves
        // every tally at zero.
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows ConsequenceTally value
            int action_num = Convert.ToInt32(dt_distinct.Rows[i]["ConsequenceNumber"]);
            int code_1_tally = 0;
            int code_2_tally = 0;
            // first action
            if (rbl_actions_selection == "B" || rbl_actions_selection == "A1")
            {
                // Counts incidents whose first consequence is this action number.
                code_1_tally = dt_main.Select("ConsequenceCode1 = " + action_num.ToString()).Length;
            }
            // second action
            if (rbl_actions_selection == "B" || rbl_actions_selection == "A2")
            {
                code_2_tally = dt_main.Select("ConsequenceCode2 = " + action_num.ToString()).Length;
            }
            // Under B, an incident with codes 4 and 7 adds one to each of those rows, and an
            // incident with 4 in both columns adds two to row 4.
            dt_distinct.Rows[i]["ConsequenceTally"] = code_1_tally + code_2_tally;
            # endregion
        }

        // count rows
        double total = Convert.ToDouble(dt_distinct.Compute("SUM(ConsequenceTally)", ""));
        // now loop through again to get the percentages
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            // The denominator is the sum of counted consequences, not the incident count, because
            // under B one incident may count twice. For example, 10 incidents with 10 first and 6
            // second codes give a total of 16, and a consequence counted 4 times shows 25.00%.
            // When nothing matched, every tally is 0 and the row filter below removes them all, so
            // those divisions never reach the page.
            double tally = Convert.ToDouble(dt_distinct.Rows[i]["ConsequenceTally"]);
            dt_distinct.Rows[i]["Percentage"] = ((tally / total) * 100).ToString("N2") + "%";
        }

        // The shown total is this consequence sum, so under B it can exceed the number of
        // incidents.
        lbl_total_action.Text = total.ToString();
        lbl_total_percentage_action.Text = "100.00%";
        // now create a new dataview, and use the table's sort command to set it 
        DataView dv = new DataView(dt_distinct);
        dv.Sort = "ConsequenceName ASC";
        dv.RowFilter = "ConsequenceTally <> 0";
        DataTable dt_distinct_sorted = dv.ToTable();

        // then bind the distinct and sorted datatable
        this.rpt_consequences_output.DataSource = dt_distinct_sorted;
        this.rpt_consequences_output.DataBind();

        // display display
        ph_action.Visible = true;
        ph_graph_action.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "Action");
    }
    /// <summary>
    /// Counts incidents per SeverityType and can narrow the view to one type. The total and the
    /// percentages always refer to all incidents, so a single chosen type may read 40.00% next to a
    /// total that covers every severity. In that case the label says 'Totals for all Severities'
    /// and the graph is hidden.
    /// </summary>
    private void GetMajorMinorData(DataTable dt_main)
    {
        DataTable dt_distinct_sorted = new DataTable();

        // whether to show the graph
        bool show_graph = true;

        // count the tallys
        double total_tally = dt_main.Rows.Count;
        string display = "Totals: ";
        // now need to add up the totals for each count
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "SeverityType", "SeverityTally", "SeverityPercentage");
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows SeverityTally value
            string severity_type = dt_distinct.Rows[i]["SeverityType"].ToString();

            // rows found
            int tally = dt_main.Select("SeverityType = '" + severity_type + "'").Length;
            dt_distinct.Rows[i]["SeverityTally"] = tally;
            dt_distinct.Rows[i]["SeverityPercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
             # endregion
        }
        // now create a new dataview, and use the table's sort command to set it 
        DataView dv = new DataView(dt_distinct);

        // if choosing one severity over the others, 
        // apply a filter
        if (rbl_major_minor_selection.SelectedValue == "A1")
        {
            // Each of the three options applies the same label and hides the graph; only the type
            // kept by the filter differs.
            dv.RowFilter = "SeverityType = 'Major'";
            display = "Totals for all Severities: ";
            show_graph = false; 
        }
        if (rbl_major_minor_selection.SelectedValue == "A2")
        {
            dv.RowFilter = "SeverityType = 'Minor'";
            display = "Totals for all Severities: ";
            show_graph = false;
        }
        if (rbl_major_minor_selection.SelectedValue == "A3")
        {
            dv.RowFilter = "SeverityType = 'Not Specified'";
            display = "Totals for all Severities: ";
            show_graph = false;
        }

        // now display correctly
        lbl_total_display.Text = display;
        lbl_total_major_minor.Text = total_tally.ToString();
        lbl_total_percentage_major_minor.Text = "100.00%";

        // The severity rows stay in the order SelectDistinct returns them, since no Sort is set on
        // this view.
        dt_distinct_sorted = dv.ToTable();
        // When the chosen type has no incidents, Reset hides all sections and the title becomes a
        // message; returning here skips binding and the graph, and GetMainData then shows the
        // header with that title.
        if (dt_distinct_sorted.Rows.Count < 1)
        {
            Reset();
            this.lbl_report_name.Text = "No incidents of this severity exist";

            return;
        }

        // then bind the distinct and sorted datatable
        this.rpt_major_minor.DataSource = dt_distinct_sorted;
        this.rpt_major_minor.DataBind();

        // display display
        ph_major_minor.Visible = true;

        // graphs
        ph_graph_major_minor.Visible = show_graph;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "Type");
    }
    /// <summary>
    /// Counts incidents per removal length in days. Unlike most other grouping methods, it neither
    /// sorts nor filters, so rows appear in the order SelectDistinct returns them.
    /// </summary>
    protected void GetRemovalLengthData(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "RemovalLength", "RemovalTally", "RemovalPercentage");

        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows RemovalLengthTally value
            string cur_removal_number = dt_distinct.Rows[i]["RemovalLength"].ToString();

            // rows found
            int tally = dt_main.Select("RemovalLength = '" + cur_removal_number + "'").Length;

            dt_distinct.Rows[i]["RemovalTally"] = tally;
            dt_distinct.Rows[i]["RemovalPercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
            # endregion
        }

        lbl_total_removal_length.Text = total_tally.ToString();
        lbl_total_percentage_removal_length.Text = "100.00%";
        DataView dv = new DataView(dt_distinct);
        // ToTable on a view with no sort or filter copies the table as it is, keeping every
        // distinct length.
        DataTable dt_distinct_sorted = dv.ToTable();

        // bind the data
        this.rpt_removal_length.DataSource = dt_distinct_sorted;
        this.rpt_removal_length.DataBind();

        // display display
        ph_removal_length.Visible = true;
        ph_graph_removal_length.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "RemovalLength");
    }
    /// <summary>
    /// Counts incidents per removal date using RemovalDateVal, in which the query already turned a
    /// NULL date into '*Not Specified', so undated removals form their own group. Like
    /// GetRemovalLengthData, it keeps SelectDistinct's order and does not filter.
    /// </summary>
    protected void GetRemovalDateData(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "RemovalDateVal", "RemovalTally", "RemovalPercentage");
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows RemovalTally value
            string cur_removal_val = dt_distinct.Rows[i]["RemovalDateVal"].ToString();

            // rows found
            int tally = dt_main.Select("RemovalDateVal = '" + cur_removal_val + "'").Length;
            dt_distinct.Rows[i]["RemovalTally"] = tally;
            dt_distinct.Rows[i]["RemovalPercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
            # endregion
        }

        lbl_total_removal_date.Text = total_tally.ToString();
        lbl_total_percentage_removal_date.Text = "100.00%";
        DataView dv = new DataView(dt_distinct);
        DataTable dt_distinct_sorted = dv.ToTable();

        // bind the data
        this.rpt_removal_date.DataSource = dt_distinct_sorted;
        this.rpt_removal_date.DataBind();

        // display display
        ph_removal_date.Visible = true;
        ph_graph_removal_date.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "RemovalDate");
    }
    /// <summary>
    /// Counts incidents per weekday. MySQL DAYOFWEEK numbers Sunday 1 through Saturday 7, so
    /// sorting on that number rather than on DayName puts the days in week order, Sunday first,
    /// instead of alphabetical order.
    /// </summary>
    protected void GetDayOfWeek(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "DayNumber", "DayName", "DayTally", "DayPercentage");
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows DayTally value
            // Matching on the name gives the same groups as the number-plus-name distinct rows,
            // because each day number has exactly one name.
            string day_name = dt_distinct.Rows[i]["DayName"].ToString();

            // rows found
            int tally = dt_main.Select("DayName = '" + day_name + "'").Length;
            dt_distinct.Rows[i]["DayTally"] = tally;
            dt_distinct.Rows[i]["DayPercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
            # endregion
        }

        lbl_total_day.Text = total_tally.ToString();
        lbl_total_percentage_day.Text = "100.00%";
        // now sort the data
        DataView dv = new DataView(dt_distinct);
        // Sorting on DayNumber gives Sunday, Monday, … rather than Friday, Monday, … from the
        // names.
        dv.Sort = "DayNumber ASC";
        dv.RowFilter = "DayTally <> 0";
        DataTable dt_distinct_sorted = dv.ToTable();

        // bind the data
        this.rpt_day_output.DataSource = dt_distinct_sorted;
        this.rpt_day_output.DataBind();

        // display display
        ph_day.Visible = true;
        ph_graph_day.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "Day");
    }
    /// <summary>
    /// Counts incidents per clock hour using MilitaryHour, 0 to 23, where 0 also stands for no
    /// recorded time. Sorting numerically keeps 9 AM before 10 AM, which a sort on the Time text
    /// would reverse.
    /// </summary>
    protected void GetTimeOfDayData(DataTable dt_main)
    {
        double total_tally = dt_main.Rows.Count;
        // filter the rows
        DataTable dt_distinct = GalmeNia.Common_thread_safe.SelectDistinct(dt_main, "MilitaryHour", "Time", "TimeTally", "TimePercentage");
        for (int i = 0; i < dt_distinct.Rows.Count; i++)
        {
            # region Set the data rows TimeTally value
            // The hour is a number, so it goes into the filter unquoted.
            string time = dt_distinct.Rows[i]["MilitaryHour"].ToString();

            // rows found
            int tally = dt_main.Select("MilitaryHour = " + time).Length;
            dt_distinct.Rows[i]["TimeTally"] = tally;
            dt_distinct.Rows[i]["TimePercentage"] = (((tally / total_tally) * 100).ToString("N2") + "%");
            # endregion
        }

        lbl_total_time.Text = total_tally.ToString();
        lbl_total_percentage_time.Text = "100.00%";
        // now sort the data
        DataView dv = new DataView(dt_distinct);
        dv.Sort = "MilitaryHour ASC";
        dv.RowFilter = "TimeTally <> 0";
        DataTable dt_distinct_sorted = dv.ToTable();

        // bind the data
        this.rpt_time_output.DataSource = dt_distinct_sorted;
        this.rpt_time_output.DataBind();

        // display display
        ph_time.Visible = true;
        ph_graph_time.Visible = true;

        // loads graph
        BuildGraphTotals(dt_distinct_sorted, "Time");
    }
    #endregion Get Data

    /// <summary>
    /// Entry point for a search; all the work is in GetMainData.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        GetMainData();
        update_panel_main.Update();
    }

    # region Build Graph Code
    // creates the values for each graph
    private void BuildGraphTotals(DataTable dt_main, string graph_name)
    {
        // Turns a grouped table into two comma-separated lists, labels in cdata and counts in
        // totals, and registers a script that calls the client function LoadPrintGraph with them.
        // tdata and date_values stay empty and only fill their argument positions. Most cases read
        // columns by position, so each case must match the column order of the table its caller
        // passes.
        string tdata = "";
        // categories string
        string cdata = "";
        // totals string
        string totals = "";
        string date_values = "";

        for (int i = 0; i < dt_main.Rows.Count; i++)
        {
            switch (graph_name)
            {
                // These tables have the label in column 0 and the count in column 1, for example
                // LocationName then LocationTally. In every case, commas are stripped from labels
                // because a comma separates list items: 'Gym, North' becomes 'Gym North'.
                case "Staff":
                case "Grade":
                case "Location":
                case "Type":
                case "RemovalLength":
                case "RemovalDate":
                    // because this DT is already filtered, just get the category name and tally value
                    cdata += dt_main.Rows[i][0].ToString().Replace(",", "") + ",";
                    totals += dt_main.Rows[i][1].ToString() + ",";
                    break;

                // Student tables start with StudentID, so this case reads the name and the tally
                // by column name instead of by position.
                case "Student":
                    cdata += dt_main.Rows[i]["StudentName"].ToString().Replace(",", "") + ",";
                    totals += dt_main.Rows[i]["StudentTally"].ToString() + ",";
                    break;

                // These tables put a key or sort column first (MilitaryHour, ConsequenceNumber,
                // DayNumber), so the label is column 1 and the count is column 2.
                case "Time":
                case "Action":
                case "Day":

                    cdata += dt_main.Rows[i][1].ToString().Replace(",", "") + ",";
                    totals += dt_main.Rows[i][2].ToString() + ",";
                    break;

                // Any other name, such as ProblemBehavior, also reads columns 1 and 2, matching
                // ViolationNumber, ViolationName, ViolationTally.
                default:
                    // because this DT is already filtered, just get the category name and tally value
                    cdata += dt_main.Rows[i][1].ToString().Replace(",", "") + ",";
                    totals += dt_main.Rows[i][2].ToString() + ",";
                    break;
            }
        }

        // remove trailing , to prevent a blank value
        if (cdata.Length > 0)
            cdata = cdata.Remove(cdata.Length - 1, 1);
        // Each item was followed by a comma, so the last one is removed to keep the client from
        // seeing an empty final item: three groups give cdata 'A,B,C' and totals '3,1,4'. With no
        // rows, both strings stay empty.
        if (totals.Length > 0)
            totals = totals.Remove(totals.Length - 1, 1);

        // Only cdata goes through JavaScriptStringEncode, since labels can contain quotes that
        // would break the single-quoted script argument; totals are digits and the other values
        // are fixed. The key graph_name + 'script' registers one block per graph name per
        // response, and registering against the update panel lets the call run after a partial
        // postback.
        ScriptManager.RegisterClientScriptBlock(update_panel_main, this.GetType(), graph_name + "script", "LoadPrintGraph('" + graph_name + "', '" + tdata + "', '" + HttpUtility.JavaScriptStringEncode(cdata) + "', '" + date_values + "', '" + totals + "');", true);
    }
    #endregion

    /// <summary>
    /// Shows the option list that belongs to the chosen report: action options for A, severity
    /// options for MM, and neither for any other report. The action list is reset to B each time it
    /// appears, while the severity list keeps its previous choice. Reset then clears old results
    /// and sets the search button for the new choice.
    /// </summary>
    protected void ddl_reports_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_reports.SelectedValue == "A")
        {
            rbl_major_minor_selection.Visible = false;
            rbl_actions_selection.Visible = true;
            // default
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

    # region Teacher Access
    /// <summary>
    /// Reads the building's admin settings and returns the teacher access level: the stored
    /// IsAllowTeacherViewAllDiscipline value, or 3 when no settings row exists, a level Page_Load
    /// refuses. It redirects when the summary report is switched off, and it shows the all-students
    /// option only when that option is allowed and the level is 2.
    /// </summary>
    protected int CheckForTeacherAccess()
    {
        // table and field names
        string s_yb_AdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        int teacherAccess = 3;
        // Hidden first, so the option appears only when both conditions below hold.
        ph_all_students.Visible = false;

        DataTable dt_input = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsAllowTeacherViewAllDiscipline, " +
            "IsAllowTeachersSelectAllStudents, " +
            "IsAllowTeacherDisciplineSummary " +
            "FROM " + s_yb_AdminInfoTable + ";");
        // Only the first row of the settings table is read.
        if (dt_input.Rows.Count != 0)
        {
            // Convert.ToInt16 throws on a NULL value here; the returned short widens to the int
            // level.
            teacherAccess = Convert.ToInt16(dt_input.Rows[0]["IsAllowTeacherViewAllDiscipline"]);

            //Check for access to this summary report
            if (!Convert.ToBoolean(dt_input.Rows[0]["IsAllowTeacherDisciplineSummary"]))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            //Check For All Students Selection
            if (Convert.ToBoolean(dt_input.Rows[0]["IsAllowTeachersSelectAllStudents"]))
            {
                if (teacherAccess == 2)
                {
                    ph_all_students.Visible = true;
                }
            }
        }

        return teacherAccess;
    }
    #endregion
}
