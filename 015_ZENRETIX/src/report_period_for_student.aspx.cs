/*
 * Builds a period-attendance report for students chosen by student ID range, a hand-picked list, a
 * grade range or a homeroom range, over a range of school days and a chosen set of reason codes.
 * SearchPeriodAttendance is the hub. It builds MySQL text with one reason join and one code join
 * per period in use, and runs three queries for attendance rows, student rows and contact rows. It
 * then appends ten CSS visibility columns to each result and links the tables in a DataSet by
 * StuRefNum. Repeaters bind one item per student, and their ItemDataBound handlers pull that
 * student's child rows, build per-period counts with return_Attendence_Count and show or hide
 * comment placeholders. The same DataSet is flattened into a CSV table kept in Session, and the
 * export button reruns the search before exporting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using Telerik.Web.UI;
using ZENRETIXSchedule;
using BririVio.DataAccess;
using TelmeLio;
using RalraTo;
using NorleTro;
/// <summary>
/// Generates a Period Attendance report for a selected student
/// </summary>
public partial class report_period_for_student : System.Web.UI.Page
{
    /// <summary>
    /// Index of the last period in use, set at the start of each search from
    /// ScheduleUtils.GetPeriodsPerDay; periods 0 through this value are treated as active. It is an
    /// instance field, so it lives only for the current request. The count, visibility and export
    /// code read it later in the same request, which works because the repeaters are bound inside
    /// SearchPeriodAttendance after the field is set.
    /// </summary>
    private int period_number;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Very important note on adding auto-export buttons to this page:
        // It took me forever to figure out why a button would export on first click, but not subsequent 
        // clicks. Turns out, when you have an update panel, it makes a request for data in the update panel
        // as soon as the export button is clicked, and then posts back. This makes the export button postback
        // twice, screwing the export gun. To fix this, all one has to do is register the button to game the scripts
        // so that it thinks it doesn't need to do that partial request business. DO NOT DELETE THIS LINE!
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_Export);

        // Lists are filled only on the first request. On postbacks the controls keep their items
        // and selections from view state, and rebinding here would reset what the user picked.
        if (!Page.IsPostBack)
        {
            // The two panels are mutually exclusive: the not-in-district panel shows when
            // Lic_Specs reports no district login, and the in-district panel shows otherwise.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(4);
            // Grade range is the default selection mode. LoadSelect then reveals the grade
            // controls and fills both grade lists with the full range preselected.
            rbl_select.SelectedValue = "G";
            LoadSelect();

            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");
            LoadDays();
            LoadReasons();
        }
    }

    /// <summary>
    /// Returns a blank table holding the ten period visibility columns.
    /// </summary>
    /// <returns></returns>
    protected System.Data.DataTable LoadVisiTable()
    {
        // The table has columns but no rows. Callers Merge it into a result table only to append
        // isVisible0 through isVisible9 at the end, then write a CSS visibility string into each
        // cell per row. The later loops address these columns by position, so their order here
        // must stay 0 to 9.
        System.Data.DataTable dtReturnTable = new System.Data.DataTable();
        System.Data.DataColumn c1 = new System.Data.DataColumn("isVisible0");
        System.Data.DataColumn c2 = new System.Data.DataColumn("isVisible1");
        System.Data.DataColumn c3 = new System.Data.DataColumn("isVisible2");
        System.Data.DataColumn c4 = new System.Data.DataColumn("isVisible3");
        System.Data.DataColumn c5 = new System.Data.DataColumn("isVisible4");
        System.Data.DataColumn c6 = new System.Data.DataColumn("isVisible5");
        System.Data.DataColumn c7 = new System.Data.DataColumn("isVisible6");
        System.Data.DataColumn c8 = new System.Data.DataColumn("isVisible7");
        System.Data.DataColumn c9 = new System.Data.DataColumn("isVisible8");
        System.Data.DataColumn c10 = new System.Data.DataColumn("isVisible9");

        // Strings, because the cells hold CSS text such as "visibility: visible;" rather than
        // flags.
        c1.DataType = System.Type.GetType("System.String");
        c2.DataType = System.Type.GetType("System.String");
        c3.DataType = System.Type.GetType("System.String");
        c4.DataType = System.Type.GetType("System.String");
        c5.DataType = System.Type.GetType("System.String");
        c6.DataType = System.Type.GetType("System.String");
        c7.DataType = System.Type.GetType("System.String");
        c8.DataType = System.Type.GetType("System.String");
        c9.DataType = System.Type.GetType("System.String");
        c10.DataType = System.Type.GetType("System.String");

        dtReturnTable.Columns.Add(c1);
        dtReturnTable.Columns.Add(c2);
        dtReturnTable.Columns.Add(c3);
        dtReturnTable.Columns.Add(c4);
        dtReturnTable.Columns.Add(c5);
        dtReturnTable.Columns.Add(c6);
        dtReturnTable.Columns.Add(c7);
        dtReturnTable.Columns.Add(c8);
        dtReturnTable.Columns.Add(c9);
        dtReturnTable.Columns.Add(c10);
        return dtReturnTable;

    }


    /// <summary>
    /// Reloads the day lists.
    /// </summary>
    protected void txt_day_OnTextChanged(object sender, EventArgs e)
    {
        // Rebinds both day lists, so any day selections made before this postback are replaced by
        // the defaults LoadDays picks.
        LoadDays();
    }
    /// <summary>
    /// Fills the from-day and to-day lists from one DataTable of school days for the current
    /// building and year. The from-day list defaults to the first day, and the to-day list defaults
    /// to the day nearest today. The selected DayNumber values are later placed directly into the
    /// BETWEEN clause of each query, so both lists must keep DayNumber as their value field.
    /// </summary>
    protected void LoadDays()
    {
        // The building number comes from the license specs, and the year from the "currentSQLYear"
        // session entry. If that entry is missing, ToString on null throws before any list is
        // bound.
        int building_specs = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string year = HttpContext.Current.Session["currentSQLYear"].ToString();
        System.Data.DataTable dt = Common.LoadDaysByBuilding(building_specs, year);

        // Both lists share the same source table, so their items line up one for one. DayNumber is
        // the value used in SQL, and Day is the text shown.
        lbox_days_from.DataValueField = "DayNumber";
        lbox_days_from.DataTextField = "Day";
        lbox_days_from.DataSource = dt;
        lbox_days_from.DataBind();
        lbox_days_from.SelectedIndex = 0;


        lbox_days_to.DataValueField = "DayNumber";
        lbox_days_to.DataTextField = "Day";
        lbox_days_to.DataSource = dt;
        lbox_days_to.DataBind();


        // Today's date is built as month/day/year without zero padding. For example, month 3 and
        // day 5 give "3/5/" followed by the four-digit year. This is the text passed to
        // FindClosestDayNumber.
        string dateString = DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year;
        lbox_days_to.SelectedValue = Common.FindClosestDayNumber(dateString, false).ToString();
        // If no day ended up selected after setting the closest day number, the to-day list falls
        // back to its first item so the range always has an end.
        if (lbox_days_to.SelectedValue.Length == 0)
        {
            lbox_days_to.SelectedIndex = 0;
        }

    }

    /// <summary>
    /// Loads the reasons.
    /// </summary>
    protected void LoadReasons()
    {
        // load up attendance options
        string query;

        // Reasons are stored per year and building, so the table name is resolved for the current
        // session context.
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");

        // Each row shows its line number followed by two spaces and the reason text, cast to CHAR
        // for display. Rows with blank reasons are dropped, except LineNumber 0, which is always
        // kept so it can be selected like any other reason.
        query = "SELECT LineNumber, CAST(CONCAT(LineNumber, '  ', Reasons) AS CHAR) AS Reasons " +
        " FROM " + tablename + " WHERE (Reasons IS NOT NULL AND Reasons <> '') OR LineNumber = 0 ORDER BY LineNumber;";
        System.Data.DataTable dtReasons = DataAccess.RunSqlQuerywithDataTable(query);

        lbox_reasons_list.DataValueField = "LineNumber";
        lbox_reasons_list.DataTextField = "Reasons";
        lbox_reasons_list.DataSource = dtReasons;
        lbox_reasons_list.DataBind();
        // Every reason starts selected, so a first search covers all reasons unless the user
        // narrows the list. SearchPeriodAttendance refuses to run when none remain selected.
        for (short i = 0; i < lbox_reasons_list.Items.Count; i++)
        {
            lbox_reasons_list.Items[i].Selected = true;
        }


    }
    /// <summary>
    /// Loads the grades.
    /// </summary>
    protected void LoadGrades()
    {
        // Both grade lists share one DataTable. GradeNumber is the value, and it may hold a "K"
        // prefix for kindergarten groups, which the grade branch of SearchPeriodAttendance parses.
        System.Data.DataTable dt = Attendance.LoadGradesAllBuilding(); // this gets the grades used

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        // From-grade defaults to the first item and to-grade to the last, so the initial range
        // spans every grade returned.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }


    /// <summary>
    /// Switching the selection mode re-runs LoadSelect, which clears or reloads the inputs for the
    /// new mode.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Clicking a student in the picked list removes it. A new ListItem with the same Value and
    /// Text is built because ListItemCollection.Remove matches items by Value and Text, so the
    /// first equal entry is removed.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem removeItem = new ListItem();
        removeItem.Value = lbox_student_sub.SelectedItem.Value;
        removeItem.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(removeItem);
    }

    /// <summary>
    /// Shows exactly one input placeholder per mode: "S" is a student ID range, "R" is a
    /// hand-picked list, "G" is a grade range and "A" is a homeroom range. It resets that mode's
    /// inputs and adjusts the data panel height. An unrecognised value matches no case and leaves
    /// everything as it was.
    /// </summary>
    protected void LoadSelect()
    {
        switch (rbl_select.SelectedValue.ToString())
        {
            // ID-range mode clears both ID boxes. SearchPeriodAttendance turns empty text into SQL
            // NULL, so a search with blank boxes matches no students.
            case "S":
                ph_sequential.Visible = true;
                txt_student_from.Text = "";
                txt_student_to.Text = "";
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 350;
                txt_student_from.Focus();
                break;
            // Hand-picked mode empties the picked list, so switching into it starts with no
            // students chosen.
            case "R":
                ph_sequential.Visible = false;
                ph_random.Visible = true;
                lbox_student_sub.Items.Clear();
                LoadStudents("", ""); // load all of the students in the system
                wc_students.Focus();
                ph_grade.Visible = false;
                ph_advisor.Visible = false;
                pnl_data.Height = 300;
                break;
            // Grade mode rebinds both grade lists, which also resets them to the full
            // first-to-last range.
            case "G":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = true;
                ph_advisor.Visible = false;
                LoadGrades();
                ddl_grade_from.Focus();
                pnl_data.Height = 350;
                break;
            // Homeroom mode clears both range boxes; as with ID ranges, blanks become NULL and
            // match nothing.
            case "A":
                ph_sequential.Visible = false;
                ph_random.Visible = false;
                ph_grade.Visible = false;
                ph_advisor.Visible = true;
                txt_advisor_from.Text = "";
                txt_advisor_to.Text = "";
                txt_advisor_from.Focus();
                pnl_data.Height = 350;
                break;

        }
    }
    protected void btn_search_Click(object sender, EventArgs e)
    {
        SearchPeriodAttendance();
    }
    /// <summary>
    /// Searches the period attendance.
    /// </summary>
    protected void SearchPeriodAttendance()
    {
        // Empty visibility table, merged into each result later to append the ten isVisible
        // columns.
        System.Data.DataTable dt3 = LoadVisiTable();// data table of all visible and non visible periods

        //prep for the queries

        string studenttable = SqlTableDefinitions.GetAYearTablename("Students");
        // Unprefixed names such as StuContactRef, Contacts, ContactsPhones and the static_ tables
        // are used as they are. The other tables are resolved per year, or per year and building,
        // before being concatenated into the queries.
        string scrtable = "StuContactRef";
        string peracttable = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string sysinfo_adminfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string staffAttendanceTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string sysInfo_TeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string contactstable = "Contacts";
        string sctable = "StuContactRef";
        string daynamestable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string contactphonestable = "ContactsPhones";
        string reasonstable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        string ampmtable = "static_attendanceampmcodes";
        string kindergartengroupstable = "static_kindergartengroups"; // we use this to lookup the kindergarten group name
        string tagstable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");


        string days_from, days_to, grade_from, grade_to, student_from, student_to, advisor_from, advisor_to, random_students;
        days_from = lbox_days_from.SelectedValue;
        days_to = lbox_days_to.SelectedValue;
        grade_from = ddl_grade_from.SelectedValue;
        grade_to = ddl_grade_to.SelectedValue;
        // Free-text ID and homeroom inputs pass through ToSqlNumber, so only whole numbers or the
        // literal NULL reach the SQL. The day and grade values come straight from the list
        // selections.
        student_from = ToSqlNumber(txt_student_from.Text);
        student_to = ToSqlNumber(txt_student_to.Text);
        advisor_from = ToSqlNumber(txt_advisor_from.Text);
        advisor_to = ToSqlNumber(txt_advisor_to.Text);
        random_students = "";

        // Must be set before the period loops below and before any repeater binds, since every
        // later visibility and count step reads this field.
        period_number = ScheduleUtils.GetPeriodsPerDay();

        // Builds a comma list of the picked IDs in list order. For example, picks 105 then 22 give
        // "105,22". The trailing comma is trimmed afterwards. Any value that is not a whole number
        // becomes NULL inside the list.
        if (lbox_student_sub.Items.Count > 0)
        {
            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                string random_student = ToSqlNumber(lbox_student_sub.Items[i].Value);
                random_students = random_students + random_student + ",";
            }
            random_students = random_students.Remove(random_students.Length - 1, 1);
        }

       


        // Each selection mode fills query_selector, an extra WHERE condition, and query_orderby,
        // the leading sort keys. Both are appended to the attendance query, and query_orderby2
        // finishes every order with ascending day number.
        string selection = rbl_select.SelectedValue;
        string query_selector = "";
        string query_orderby = "";
        string query_orderby2 = ", a.DayNum ASC;";


        string query_studentOrderBy2 = ", a.DayNum ASC;";
        // True for the three student-centred modes, which bind rpt_student_parent. False for
        // homeroom mode, which binds rpt_advisor_students_child instead.
        bool bools = false;
        switch (selection)
        {
            case "S":

                // Inclusive ID range sorted by name. Apostrophes are stripped from last names for
                // sorting, so O'Neil sorts as ONeil.
                query_selector = "AND s.StudentID BETWEEN " + student_from + " AND " + student_to + " ";
                query_orderby = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";

                ph_student_output.Visible = true;
                ph_advisor_output.Visible = false;
                bools = true;

                break;
            case "R":
                // FIND_IN_SET in the ORDER BY returns each ID's position in the picked list, so
                // the report follows the order the students were picked rather than name order.
                query_selector = "AND s.StudentID IN (" + random_students + ") ";
                query_orderby = "ORDER BY FIND_IN_SET(s.StudentID, '" + random_students + "')";

                ph_student_output.Visible = true;
                ph_advisor_output.Visible = false;
                bools = true;
                break;
            case "G":

                bool grade_filer = false;
                // Kindergarten grade values carry a "K" prefix followed by one group digit, and
                // Substring(1, 1) takes that digit. Both ends in kindergarten restrict to Grade 0
                // and filter on KindergartenGroup instead of Grade.
                if (grade_from.Contains("K") && grade_to.Contains("K"))
                {
                    var grade_from_numeric = grade_from.Substring(1, 1);
                    var grade_to_numeric = grade_to.Substring(1, 1);

                    // Group 0 is ordered after groups 1 to 6 (see the FIND_IN_SET sort below), so
                    // a range ending at K0 means "from the start group through 6, plus 0". For
                    // example, K2 to K0 selects groups 0, 2, 3, 4, 5 and 6.
                    if (grade_from_numeric != "0" && grade_to_numeric == "0")
                    {
                        query_selector = "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + grade_from_numeric + " AND 6) AND s.Grade = 0 ";
                    }
                    else
                    {
                        query_selector = "AND s.KindergartenGroup BETWEEN " + grade_from_numeric + " AND " + grade_to_numeric + " AND s.Grade = 0 ";
                    }
                    grade_filer = true;
                }
                else if (grade_from.Contains("K"))
                {
                    // Range from a kindergarten group into numbered grades. A non-zero start takes
                    // groups start through 6 plus group 0, then Grades 1 to the to-grade. Starting
                    // at K0 takes only group 0 before Grades 1 to the to-grade, matching the order
                    // where group 0 is last.
                    var grade_from_numeric = grade_from.Substring(1, 1);
                    if (grade_from_numeric != "0")
                    {
                        query_selector = "AND (((s.KindergartenGroup BETWEEN " + grade_from_numeric + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                    else
                    {
                        query_selector = "AND ((s.KindergartenGroup = " + grade_from_numeric + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
                    }
                    grade_filer = true;
                }
                else
                {
                    // Plain numbered range with no kindergarten handling.
                    query_selector = "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                    grade_filer = false;
                }

                if (grade_filer)
                {
                    // FIND_IN_SET against '1,2,3,4,5,6,0' puts group 1 first and group 0 last
                    // inside Grade 0. For example, group 0 gets position 7 and sorts after group
                    // 6.
                    query_orderby = "ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
                }
                else
                {
                    query_orderby = "ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
                }

                ph_student_output.Visible = true;
                ph_advisor_output.Visible = false;
                bools = true;

                break;
            case "A":
                // Homeroom range, sorted by homeroom and then name. It shows the advisor output
                // area instead of the student one.
                query_selector = "AND s.Homeroom BETWEEN " + advisor_from + " AND " + advisor_to + " ";
                query_orderby = "ORDER BY s.Homeroom, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";

                ph_student_output.Visible = false;
                ph_advisor_output.Visible = true;
                bools = false;
                break;
        }


        // Builds a quoted, comma-separated list of the selected reason line numbers, such as
        // "'0','3','7'", used in every IN clause below. Each value is parsed as Int16 first, so a
        // non-numeric value would throw here.
        bool firstreason = true;
        short reason_count = 0;
        string reasons = "";
        for (short i = 0; i < lbox_reasons_list.Items.Count; i++)
        {
            if (lbox_reasons_list.Items[i].Selected)
            {
                short reason = Convert.ToInt16(lbox_reasons_list.Items[i].Value);
                if (firstreason)
                {
                    reasons = "'" + reason.ToString() + "'";
                    firstreason = false;
                }
                else
                {
                    reasons = reasons + ",'" + reason.ToString() + "'";
                }
                reason_count++;
            }
        }

        // With no reasons, the IN lists would be empty, so the search stops with a message before
        // any query runs.
        if (reason_count == 0)
        {
            SqlGenericFunctions.DisplayError("no_reasons", "Please select one or more reasons from the list.", this);

            return;
        }


        // Pieces of the attendance query assembled per period. They hold the code and reason
        // select columns, a LEFT JOIN for the reason table and one for the code table, and an OR
        // filter that keeps only rows where some period has a non-zero code.
        string outerQueryExtension = "";
        string nonSelectedReasonExtension = "";
        string nonSelectedCodeDescExtension = "";
        string nonSelectedCodeExtension = "";
        string nonSelectedReasonGroupingExtension = "";
        string nonSelectedCodeGroupingExtension = "";
        string leftJoinAmpmExtension = "";
        string leftJoinReasonExtension = "";
        string attendanceRowFilter = "";
        short per_number = 0;
        short per_displayNumber = 0;
        bool addAnd = true;
        // Always walks ten periods, 0 to 9. Periods up to period_number get real joins and
        // columns, and later ones get SPACE(5) placeholders so the column set keeps a fixed shape.
        for (short c = 0; c <= 9; c++)
        {
            per_number = c;
            per_displayNumber = Convert.ToInt16(c + 1);

            // Variable name generation to simplify aliasing throughout the query
            var perIterTextCodeDesc = per_number + "_" + "code_desc";
            var perIterTextReason = per_number + "_" + "reason";
            var perIterReasonField = "Per0" + per_number + "Reason";
            var perIterAttendCodeField = "Per0" + per_number + "AttendCode";
            // Join aliases are one-based while period numbers are zero-based: period 0 uses res1
            // and x1, and period 9 uses res10 and x10.
            var perIterDisplayResAlias = "res" + per_displayNumber;
            var perIterDisplayXAlias = "x" + per_displayNumber;


            // Active period. For example, with period_number 1, periods 0 and 1 take this branch
            // with aliases res1/x1 and res2/x2, and periods 2 to 9 fall to the placeholder branch.
            if (period_number >= c)
            {
                // The code description column is NULL when the period's code description is 'Pres'
                // or its reason is not selected; otherwise it holds the description.
                // return_Attendence_Count relies on these NULLs to skip periods.
                outerQueryExtension += ", IF(" + perIterDisplayXAlias + ".AmPmDescription='Pres', NULL,  " +
                 "(CASE WHEN " + perIterDisplayResAlias + ".LineNumber IN (" + reasons + ") THEN " + perIterDisplayXAlias +
                 ".AmPmDescription ELSE NULL END)) AS " + perIterTextCodeDesc + " ";

                // The reason column shows the reason line number only when it is selected and the
                // period's attend code is not '0'; otherwise it is NULL.
                nonSelectedReasonExtension += ", (CASE WHEN " + perIterDisplayResAlias + ".LineNumber IN (" + reasons +
                    ") AND a." + perIterAttendCodeField + "!='0' THEN " + perIterDisplayResAlias +
                    ".LineNumber ELSE NULL END) AS " + perIterTextReason + " ";

                // Raw code and reason line columns for active periods. They are collected
                // separately and later placed ahead of the placeholder columns.
                nonSelectedCodeDescExtension += ", " + perIterDisplayXAlias + ".AmPmCode ";
                nonSelectedCodeExtension += ", " + perIterDisplayResAlias + ".LineNumber ";

                // One LEFT JOIN per active period, so a period with no matching reason or code row
                // still keeps the attendance row, with NULL in the joined columns.
                leftJoinReasonExtension += "LEFT JOIN " + reasonstable + " " + perIterDisplayResAlias + " ON a." +
                    perIterReasonField + " = " + perIterDisplayResAlias + ".LineNumber ";

                leftJoinAmpmExtension += "LEFT JOIN " + ampmtable + " " + perIterDisplayXAlias + " ON a." +
                    perIterAttendCodeField + " = " + perIterDisplayXAlias + ".AmPmCode ";

                // Joins the per-period conditions with OR and no leading operator. With two active
                // periods this gives " x1.AmPmCode <> 0  OR x2.AmPmCode <> 0 ".
                if (!addAnd)
                {
                    attendanceRowFilter += " OR";
                }
                attendanceRowFilter += " " + perIterDisplayXAlias + ".AmPmCode <> 0 ";
                addAnd = false;
            }
            else if (c == 0)
            {
                // period 0  up to 19 that are not selected and not available to the school
                nonSelectedReasonGroupingExtension += ", " + perIterDisplayXAlias + ".AmPmCode ";
                nonSelectedCodeGroupingExtension += ", " + perIterDisplayResAlias + ".LineNumber ";
            }
            else
            {
                // Inactive period: a five-space column keeps the N_code_desc and N_reason names
                // present in the result, so code that reads columns by name finds them.
                nonSelectedReasonGroupingExtension += ", SPACE(5) AS " + perIterTextCodeDesc + " ";
                outerQueryExtension += ", SPACE(5) AS " + perIterTextCodeDesc + " ";
                nonSelectedReasonExtension += ", SPACE(5) AS " + perIterTextReason + " ";
                nonSelectedCodeGroupingExtension += ", SPACE(5) AS " + perIterTextReason + " ";
            }
        }
        // Puts the active raw code and reason columns in front of whatever the loop appended to
        // the grouping pieces.
        nonSelectedReasonGroupingExtension = nonSelectedCodeDescExtension + nonSelectedReasonGroupingExtension;
        nonSelectedCodeGroupingExtension = nonSelectedCodeExtension + nonSelectedCodeGroupingExtension;

        string attendConditions = "";
        firstreason = true;
        // One reason condition per active period, using the one-based res aliases. With
        // period_number 1 it reads "(res1.LineNumber IN (...)) OR (res2.LineNumber IN (...))", so
        // a row qualifies if any active period has a selected reason.
        for (short i = 1; i <= period_number + 1; i++)
        {
            if (firstreason)
            {
                attendConditions = attendConditions + "(res" + i.ToString() + ".LineNumber IN (" + reasons + "))";
                firstreason = false;
            }
            else
            {
                attendConditions = attendConditions + " OR (res" + i.ToString() + ".LineNumber IN (" + reasons + "))";
            }
        }

        // Attendance detail query, one row per student and day. The WHERE clause combines the day
        // range, at least one non-zero period code, the current building, IncludeInAttendance, at
        // least one selected reason and the mode selector. The phone join picks the lowest Rank
        // phone, with ties broken by lowest ID.
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(
          "SELECT DISTINCT s.StudentID " +
          ", tags.Tag " +
          ", a.StuRefNum " +
          ", a.DayNum AS Daynum " +
          ", CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day " +
          ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
          ", Grade " +
          outerQueryExtension +
          nonSelectedReasonExtension +
          nonSelectedReasonGroupingExtension +
          nonSelectedCodeGroupingExtension +
          ", Per00Comment, Per01Comment, Per02Comment, Per03Comment, Per04Comment, Per05Comment, Per06Comment, Per07Comment, Per08Comment, Per09Comment " +
          ", GeneralComment " +
          "FROM " + peracttable + " a " +
          "   LEFT JOIN " + studenttable + " s ON a.StuRefNum = s.StuRefNum " +
          "   LEFT JOIN " + daynamestable + " d ON a.DayNum = d.DayNumber " +
           leftJoinReasonExtension +
           leftJoinAmpmExtension +
          "LEFT JOIN " + tagstable + " tags ON tags.TagNumber = s.TagNumber " +
          "   LEFT JOIN " + scrtable + " scr ON s.StuRefNum = scr.StuRefNum " +
          "   LEFT JOIN " + contactstable + " c ON scr.FamRefNum = c.FamRefNum " +
          "   LEFT JOIN " + contactphonestable + " p ON p.FamRefNum = c.FamRefNum AND p.ID = (SELECT ID FROM " + contactphonestable + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1) " +
          "WHERE s.LastName <> '' " +
          "   AND a.DayNum BETWEEN " + days_from + " AND " + days_to + " " +
          "   AND (" + attendanceRowFilter + ") " +
          "   AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
          "   AND s.IncludeInAttendance = 1 " +
          "   AND (" + attendConditions + ") " +
          query_selector +
          query_orderby +
          query_orderby2
          );




        // Button state from the attendance rows. It is reassigned further down from the student
        // rows.
        if (dt.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // here for reports

        System.Data.DataTable dt1 = DataAccess.RunSqlQuerywithDataTable(
          "SELECT DISTINCT s.StuRefNum " +
          ", s.StudentID " +
          ", tags.Tag " +
          ", s.FirstName " +
          ", s.LastName " +
          ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
          ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
          ", s.Grade " +
          ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName " +
          ", CASE WHEN s.Grade = 0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
          ", CAST(IFNULL(t.TeacherNumber, 0) AS UNSIGNED INTEGER) AS AdvisorNumber " +
          ", (CASE WHEN t.Teacher = '' THEN CAST(t.TeacherNumber AS CHAR) ELSE t.Teacher END) AS Advisor " +
          "FROM " + studenttable + " s " +
          "   LEFT JOIN " + peracttable + " a ON s.StuRefNum = a.StuRefNum AND a.DayNum BETWEEN " + days_from + " AND " + days_to + " " +
          leftJoinReasonExtension +
          leftJoinAmpmExtension +
          "   LEFT JOIN " + sysInfo_TeachersTable + " t ON t.TeacherNumber = s.Homeroom " +
          "   LEFT JOIN " + kindergartengroupstable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
          "LEFT JOIN " + tagstable + " tags ON tags.TagNumber = s.TagNumber " +
          "WHERE s.LastName <> '' " +
          "   AND s.FirstName <> '' " +
          "   AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
          "   AND s.IncludeInAttendance = 1 " +
          "   AND (" + attendanceRowFilter + ") " +
          "   AND (" + attendConditions + ") " +
          query_selector +
          query_orderby +
          query_studentOrderBy2
          );

        // Contact query for the same filtered students, limited to StuContactRef RecordType 1 and
        // with one phone per family. It has no ORDER BY, so rows are matched to students by
        // StuRefNum, not by position. The student query before it returns one row per student with
        // grade, kindergarten group and advisor fields.
        System.Data.DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(
          "SELECT DISTINCT s.StuRefNum " +
          ", c.FamRefNum " +
          ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
          ", c.Address " +
          ", c.Address2 " +
          ", p.number AS Phone " +
          ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip " +
          ", c.City, c.State, c.Zip "
          + "FROM " + contactstable + " c " +
          " JOIN " + sctable + " sc ON c.FamRefNum = sc.FamRefNum " +
          " JOIN " + studenttable + " s ON sc.StuRefNum = s.StuRefNum " +
          "   LEFT JOIN " + contactphonestable + " p ON p.FamRefNum = c.FamRefNum AND p.id = (SELECT id FROM " + contactphonestable + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`,id LIMIT 1) " +
          "   LEFT JOIN " + peracttable + " a ON s.StuRefNum = a.StuRefNum AND a.DayNum BETWEEN " + days_from + " AND " + days_to + " " +
          leftJoinReasonExtension +
          leftJoinAmpmExtension +
          "WHERE s.LastName <> '' " +
          "   AND s.FirstName <> '' " +
          "   AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
          "   AND s.IncludeInAttendance = 1 " +
          "   AND (" + attendanceRowFilter + ") " +
          "   AND (" + attendConditions + ") " +
          "   AND sc.RecordType = 1 " +
          query_selector);

        // The row count is taken before the merge; merging an empty table adds columns and no
        // rows, so the count stays the same.
        int num = dt1.Rows.Count;
        // for everything that needs to not show we need to change this data
        // we need this for the base report and everything down below
        dt1.Merge(dt3);
        // The student table has twelve query columns, so isVisible0 sits at index 12. This loop
        // starts at index 13 (isVisible1). With period_number 7, indexes 13 to 19 are visible, 20
        // and 21 are hidden, and index 12 is not written.
        for (int i = 0; i < num; i++)
        {
            for (int j = 13; j < dt1.Columns.Count; j++)
            {
                if (j < period_number + 13)
                {
                    dt1.Rows[i][j] = "visibility: visible;";
                }
                else
                {
                    dt1.Rows[i][j] = "visibility: hidden;";
                }
            }
        }
        // Appends the ten visibility columns to the attendance table, after all query columns.
        dt.Merge(dt3);
        int dt_count = dt.Rows.Count;

        // The visibility columns are the last ten, so the count minus ten is the index of
        // isVisible0, whatever number of query columns came before it.
        short attendanceImmuneColumns = Convert.ToInt16(dt.Columns.Count - 10); // The number of columns at the beginning of our attendance schedule, minus the ten visibility columns

        for (int i = 0; i < dt_count; i++)
        {
            short robustColumnCounter = attendanceImmuneColumns; // Counter iteration used later

            for (int j = robustColumnCounter; j < dt.Columns.Count; j++) // Iterating across all periods, but starting at robustColumnCounter, which should == period 0
            {
                // Marks period_number + 1 columns visible starting from isVisible0. With
                // period_number 7, isVisible0 to isVisible7 are visible and isVisible8 and
                // isVisible9 are hidden.
                if (j < period_number + 1 + robustColumnCounter)
                {
                    dt.Rows[i][j] = "visibility: visible;";
                }
                else
                {
                    dt.Rows[i][j] = "visibility: hidden;";
                }
            }

        }
        // Counts over the whole attendance table rather than one student. The four count rows all
        // take the StuRefNum of the first attendance row, so in the "count" table they link only
        // to that student.
        System.Data.DataTable dtTemp = return_Attendence_Count(dt.AsDataView());
        dtTemp.Merge(dt3);

        {
            var rowCount = dtTemp.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                // The count table has twelve columns before the merge (StuRefNum, Totals, Per0 to
                // Per9), so indexes 12 to 21 are isVisible0 to isVisible9. Visible runs through
                // index period_number + 12.
                for (int j = 12; j < 22; j++)
                {
                    if (j < period_number + 13)
                    {
                        dtTemp.Rows[i][j] = "visibility: visible;";
                    }
                    else
                    {
                        dtTemp.Rows[i][j] = "visibility: hidden;";
                    }
                }

            }
        }

        // Both branches build the same four tables named Student, Contact, Attendance and count.
        // They differ in which repeater is bound and in whether the relations create constraints.
        if (bools)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt1);
            ds.Tables[0].TableName = "Student";
            ds.Tables.Add(dt2);
            ds.Tables[1].TableName = "Contact";
            ds.Tables.Add(dt);
            ds.Tables[2].TableName = "Attendance";
            ds.Tables.Add(dtTemp);
            ds.Tables[3].TableName = "count";


            // Passing false creates no constraints, so child rows whose StuRefNum has no matching
            // student row are allowed and simply never appear under any parent.
            DataRelation dr = new DataRelation("StuRefNum1", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"], false);
            DataRelation dr2 = new DataRelation("StuRefNum2", ds.Tables[0].Columns["StuRefNum"], ds.Tables[2].Columns["StuRefNum"], false);
            DataRelation dr3 = new DataRelation("StuRefNum3", ds.Tables[0].Columns["StuRefNum"], ds.Tables[3].Columns["StuRefNum"], false);

            ds.Relations.Add(dr);
            ds.Relations.Add(dr2);
            ds.Relations.Add(dr3);

            // InsertPageBreakIfNotLastPage2 reads this DataSource back as a DataView, so it must
            // stay a DataView.
            rpt_student_parent.DataSource = ds.Tables[0].DefaultView;

            // Export data is built from the same DataSet before binding; the repeater binding does
            // not change the tables the export reads.
            CreateExportDataTable(ds);
            rpt_student_parent.DataBind();

        }
        else
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt1);
            ds.Tables[0].TableName = "Student";
            ds.Tables.Add(dt2);
            ds.Tables[1].TableName = "Contact";
            ds.Tables.Add(dt);
            ds.Tables[2].TableName = "Attendance";
            ds.Tables.Add(dtTemp);
            ds.Tables[3].TableName = "count";


            // These relations use the default constructor, which creates constraints. Adding them
            // requires unique StuRefNum values in the Student table and a matching parent for
            // every child StuRefNum, or Relations.Add throws.
            DataRelation dr = new DataRelation("StuRefNum1", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"]);
            DataRelation dr2 = new DataRelation("StuRefNum2", ds.Tables[0].Columns["StuRefNum"], ds.Tables[2].Columns["StuRefNum"]);
            DataRelation dr3 = new DataRelation("StuRefNum3", ds.Tables[0].Columns["StuRefNum"], ds.Tables[3].Columns["StuRefNum"]);


            ds.Relations.Add(dr);
            ds.Relations.Add(dr2);
            ds.Relations.Add(dr3);

            // InsertPageBreakIfNotLastPage1 casts this DataSource back to a DataView.
            rpt_advisor_students_child.DataSource = ds.Tables[0].DefaultView;
            rpt_advisor_students_child.DataBind();
            CreateExportDataTable(ds);
        }
        // Final print button state follows the student rows, overriding the attendance-row setting
        // above.
        if (dt1.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
        }

        // Both output headers show the chosen day range. These lines assume both day lists have a
        // selected item.
        lbl_day_from_s.Text = lbox_days_from.SelectedItem.Text;
        lbl_day_to_s.Text = lbox_days_to.SelectedItem.Text;
        lbl_day_from_a.Text = lbox_days_from.SelectedItem.Text;
        lbl_day_to_a.Text = lbox_days_to.SelectedItem.Text;

        // The results sit in an update panel, so it is refreshed explicitly after binding.
        update_panel_data.Update();
    }

    /// <summary>
    /// Returns the value as a whole number for use in a query, or NULL when it is not one.
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        // Any text that does not parse as a whole number, including empty input, becomes the SQL
        // literal NULL. In BETWEEN or IN, a NULL comparison is never true, so such input selects
        // no rows instead of breaking the query text.
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    protected void rpt_advisor_students_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Only data items carry a DataRowView; header and footer items are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_advisor_contact_child")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            ((Repeater)e.Item.FindControl("rpt_advisor_contact_child")).DataBind();


            // Child rows come from the StuRefNum2 relation, so this view holds only this student's
            // attendance rows. From them, the count summary and a flat table for the detail
            // repeater are built.
            DataView dv_attend = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            DataTable attendence_parent_vis_source = return_Attendence_Count(dv_attend);
            System.Data.DataTable attendence_parent_source = dv_attend.ToTable();
            ((Repeater)e.Item.FindControl("rpt_advisor_attendance_child")).DataSource = attendence_parent_source;
            ((Repeater)e.Item.FindControl("rpt_advisor_attendance_child")).DataBind();

            ((Repeater)e.Item.FindControl("rpt_advisor_attendance_child_display")).DataSource = attendence_parent_vis_source;
            ((Repeater)e.Item.FindControl("rpt_advisor_attendance_child_display")).DataBind();

            // The reasons legend is fetched again for each student item, so a report with many
            // students runs this query once per student.
            String tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
            string commentsql = "SELECT LineNumber, Reasons FROM " + tablename + " WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;";
            System.Data.DataTable dtReasons = DataAccess.RunSqlQuerywithDataTable(commentsql);

            ((DataList)e.Item.FindControl("dl_reasons")).DataSource = dtReasons;
            ((DataList)e.Item.FindControl("dl_reasons")).DataBind();
        }
    }

    /// <summary>
    /// Same per-student binding as the homeroom handler, but for the student-mode repeaters:
    /// contacts through StuRefNum1, attendance detail through StuRefNum2, plus a count summary and
    /// a reasons legend.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_contact_child")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            ((Repeater)e.Item.FindControl("rpt_contact_child")).DataBind();

            // The count table built here covers only this student's rows, unlike the whole-table
            // count built during the search.
            DataView dv_attend = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            DataTable attendence_parent_vis_source = return_Attendence_Count(dv_attend);
            System.Data.DataTable attendence_parent_source = dv_attend.ToTable();
            ((Repeater)e.Item.FindControl("rpt_attendance_child")).DataSource = attendence_parent_source;
            ((Repeater)e.Item.FindControl("rpt_attendance_child")).DataBind();

            ((Repeater)e.Item.FindControl("rpt_attendance_child_display")).DataSource = attendence_parent_vis_source;
            ((Repeater)e.Item.FindControl("rpt_attendance_child_display")).DataBind();

            String tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
            string commentsql = "SELECT LineNumber, Reasons FROM " + tablename + " WHERE Reasons IS NOT NULL AND Reasons <> '' ORDER BY LineNumber;";
            System.Data.DataTable dtReasons = DataAccess.RunSqlQuerywithDataTable(commentsql);

            ((DataList)e.Item.FindControl("dl_reasons")).DataSource = dtReasons;
            ((DataList)e.Item.FindControl("dl_reasons")).DataBind();
        }
    }
    /// <summary>
    /// Runs for each attendance row and for the footer. ItemDataBound fires after the item's own
    /// bindings have run, so label texts read here already hold that row's data.
    /// </summary>
    protected void rpt_attendance_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater thmisRepeater = (Repeater)sender;


        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_period_comments = (PlaceHolder)e.Item.FindControl("ph_period_comments");
            // The period comments block follows the checkbox for every row.
            if (cb_show_period_comments.Checked == true)
            {
                ph_period_comments.Visible = true;
            }
            else
            {
                ph_period_comments.Visible = false;
            }

            PlaceHolder comment_0 = (PlaceHolder)e.Item.FindControl("ph_comment0");
            PlaceHolder comment_1 = (PlaceHolder)e.Item.FindControl("ph_comment1");
            PlaceHolder comment_2 = (PlaceHolder)e.Item.FindControl("ph_comment2");
            PlaceHolder comment_3 = (PlaceHolder)e.Item.FindControl("ph_comment3");
            PlaceHolder comment_4 = (PlaceHolder)e.Item.FindControl("ph_comment4");
            PlaceHolder comment_5 = (PlaceHolder)e.Item.FindControl("ph_comment5");
            PlaceHolder comment_6 = (PlaceHolder)e.Item.FindControl("ph_comment6");
            PlaceHolder comment_7 = (PlaceHolder)e.Item.FindControl("ph_comment7");
            PlaceHolder comment_8 = (PlaceHolder)e.Item.FindControl("ph_comment8");
            PlaceHolder comment_9 = (PlaceHolder)e.Item.FindControl("ph_comment9");
            // Each period's comment placeholder is shown only when its bound label has text, so
            // empty periods leave no blank comment line.
            comment_0.Visible = ((Label)e.Item.FindControl("lbl_per00comment")).Text != "";
            comment_1.Visible = ((Label)e.Item.FindControl("lbl_per01comment")).Text != "";
            comment_2.Visible = ((Label)e.Item.FindControl("lbl_per02comment")).Text != "";
            comment_3.Visible = ((Label)e.Item.FindControl("lbl_per03comment")).Text != "";
            comment_4.Visible = ((Label)e.Item.FindControl("lbl_per04comment")).Text != "";
            comment_5.Visible = ((Label)e.Item.FindControl("lbl_per05comment")).Text != "";
            comment_6.Visible = ((Label)e.Item.FindControl("lbl_per06comment")).Text != "";
            comment_7.Visible = ((Label)e.Item.FindControl("lbl_per07comment")).Text != "";
            comment_8.Visible = ((Label)e.Item.FindControl("lbl_per08comment")).Text != "";
            comment_9.Visible = ((Label)e.Item.FindControl("lbl_per09comment")).Text != "";

            PlaceHolder ph_general_comment = (PlaceHolder)e.Item.FindControl("ph_general_comment");
            // With the general comment on, its caption and value are hidden together when the
            // value is empty, so a caption never appears without text.
            if (cb_show_general_comment.Checked == true)
            {                
                ph_general_comment.Visible = true;
                var lbl_GeneralComment = (Label)e.Item.FindControl("lbl_general_comment");
                var lbl_GeneralComment_data = (Label)e.Item.FindControl("lbl_general_comment_data");
                if (lbl_GeneralComment_data.Text == "")
                {                    
                    lbl_GeneralComment.Visible = false;
                    lbl_GeneralComment_data.Visible = false;
                }
                else
                {                    
                    lbl_GeneralComment.Visible = true;
                    lbl_GeneralComment_data.Visible = true;
                }
            }
            else
             {
                ph_general_comment.Visible = false;
            }
        }

        // When the footer binds, the item count shows whether any rows were bound. Zero rows means
        // this student had no matching days, so the footer's no-data label is shown.
        if (thmisRepeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // A footer without that label makes FindControl return null. The resulting
                // exception is swallowed, so the page still renders.
                try
                {
                    // no days found
                    Label lblerror = (Label)e.Item.FindControl("lbl_no_data_s");
                    lblerror.Visible = true;
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// Only the no-data footer logic applies here; the count rows have no comment placeholders to
    /// toggle.
    /// </summary>
    protected void rpt_attendance_child_display_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater thmisRepeater = (Repeater)sender;

        if (thmisRepeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // no days found
                try
                {
                    Label lblerror = (Label)e.Item.FindControl("lbl_no_data_s");
                    lblerror.Visible = true;
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// Homeroom-mode twin of the student attendance handler, with the same comment visibility rules
    /// and empty-footer check.
    /// </summary>
    protected void rpt_advisor_attendance_child_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater thmisRepeater = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_period_comments = (PlaceHolder)e.Item.FindControl("ph_period_comments");
            if (cb_show_period_comments.Checked == true)
            {
                ph_period_comments.Visible = true;
            }
            else
            {
                ph_period_comments.Visible = false;
            }

            PlaceHolder comment_0 = (PlaceHolder)e.Item.FindControl("ph_comment0");
            PlaceHolder comment_1 = (PlaceHolder)e.Item.FindControl("ph_comment1");
            PlaceHolder comment_2 = (PlaceHolder)e.Item.FindControl("ph_comment2");
            PlaceHolder comment_3 = (PlaceHolder)e.Item.FindControl("ph_comment3");
            PlaceHolder comment_4 = (PlaceHolder)e.Item.FindControl("ph_comment4");
            PlaceHolder comment_5 = (PlaceHolder)e.Item.FindControl("ph_comment5");
            PlaceHolder comment_6 = (PlaceHolder)e.Item.FindControl("ph_comment6");
            PlaceHolder comment_7 = (PlaceHolder)e.Item.FindControl("ph_comment7");
            PlaceHolder comment_8 = (PlaceHolder)e.Item.FindControl("ph_comment8");
            PlaceHolder comment_9 = (PlaceHolder)e.Item.FindControl("ph_comment9");
            comment_0.Visible = ((Label)e.Item.FindControl("lbl_per00comment")).Text != "";
            comment_1.Visible = ((Label)e.Item.FindControl("lbl_per01comment")).Text != "";
            comment_2.Visible = ((Label)e.Item.FindControl("lbl_per02comment")).Text != "";
            comment_3.Visible = ((Label)e.Item.FindControl("lbl_per03comment")).Text != "";
            comment_4.Visible = ((Label)e.Item.FindControl("lbl_per04comment")).Text != "";
            comment_5.Visible = ((Label)e.Item.FindControl("lbl_per05comment")).Text != "";
            comment_6.Visible = ((Label)e.Item.FindControl("lbl_per06comment")).Text != "";
            comment_7.Visible = ((Label)e.Item.FindControl("lbl_per07comment")).Text != "";
            comment_8.Visible = ((Label)e.Item.FindControl("lbl_per08comment")).Text != "";
            comment_9.Visible = ((Label)e.Item.FindControl("lbl_per09comment")).Text != "";


            PlaceHolder ph_general_comment = (PlaceHolder)e.Item.FindControl("ph_general_comment");
            if (cb_show_general_comment.Checked == true)
            {                        
                ph_general_comment.Visible = true;
                var lbl_GeneralComment = (Label)e.Item.FindControl("lbl_general_comment");
                var lbl_GeneralComment_data = (Label)e.Item.FindControl("lbl_general_comment_data");
                if (lbl_GeneralComment_data.Text == "")
                {
                    lbl_GeneralComment.Visible = false;
                    lbl_GeneralComment_data.Visible = false;
                }
                else
                {
                    lbl_GeneralComment.Visible = true;
                    lbl_GeneralComment_data.Visible = true;
                }
            }
            else
            {
                ph_general_comment.Visible = false;
            }

        }

        if (thmisRepeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // no days found
                try
                {
                    Label lblerror = (Label)e.Item.FindControl("lbl_no_data_s");
                    lblerror.Visible = true;
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// converts the data tables to a count that we can put over top of the bottom
    /// </summary>
    /// <param name="dv_attend"></param>
    /// <returns></returns>
    protected System.Data.DataTable return_Attendence_Count(System.Data.DataView dv_attend)
    {
        // Builds a per-period count table for one set of attendance rows. There are four rows, for
        // excused and unexcused absence and tardy. Columns Per0 to Per9 hold counts, and the ten
        // visibility columns are appended at the end.
        System.Data.DataTable return_table = LoadVisiTable();
        System.Data.DataTable dt = new System.Data.DataTable();

        System.Data.DataColumn dcStuRefNum = new System.Data.DataColumn("StuRefNum");
        System.Data.DataColumn dcTotals = new System.Data.DataColumn("Totals");
        System.Data.DataColumn dc0 = new System.Data.DataColumn("Per0");
        System.Data.DataColumn dc1 = new System.Data.DataColumn("Per1");
        System.Data.DataColumn dc2 = new System.Data.DataColumn("Per2");
        System.Data.DataColumn dc3 = new System.Data.DataColumn("Per3");
        System.Data.DataColumn dc4 = new System.Data.DataColumn("Per4");
        System.Data.DataColumn dc5 = new System.Data.DataColumn("Per5");
        System.Data.DataColumn dc6 = new System.Data.DataColumn("Per6");
        System.Data.DataColumn dc7 = new System.Data.DataColumn("Per7");
        System.Data.DataColumn dc8 = new System.Data.DataColumn("Per8");
        System.Data.DataColumn dc9 = new System.Data.DataColumn("Per9");

        dcStuRefNum.DataType = System.Type.GetType("System.Int64");
        dcTotals.DataType = System.Type.GetType("System.String");
        dc0.DataType = System.Type.GetType("System.Int64");
        dc1.DataType = System.Type.GetType("System.Int64");
        dc2.DataType = System.Type.GetType("System.Int64");
        dc3.DataType = System.Type.GetType("System.Int64");
        dc4.DataType = System.Type.GetType("System.Int64");
        dc5.DataType = System.Type.GetType("System.Int64");
        dc6.DataType = System.Type.GetType("System.Int64");
        dc7.DataType = System.Type.GetType("System.Int64");
        dc8.DataType = System.Type.GetType("System.Int64");
        dc9.DataType = System.Type.GetType("System.Int64");

        // Zero defaults mean new rows start with every period count at 0, so the increments below
        // read a real number instead of DBNull.
        dc0.DefaultValue = 0;
        dc1.DefaultValue = 0;
        dc2.DefaultValue = 0;
        dc3.DefaultValue = 0;
        dc4.DefaultValue = 0;
        dc5.DefaultValue = 0;
        dc6.DefaultValue = 0;
        dc7.DefaultValue = 0;
        dc8.DefaultValue = 0;
        dc9.DefaultValue = 0;

        dt.Columns.Add(dcStuRefNum);
        dt.Columns.Add(dcTotals);
        dt.Columns.Add(dc0);
        dt.Columns.Add(dc1);
        dt.Columns.Add(dc2);
        dt.Columns.Add(dc3);
        dt.Columns.Add(dc4);
        dt.Columns.Add(dc5);
        dt.Columns.Add(dc6);
        dt.Columns.Add(dc7);
        dt.Columns.Add(dc8);
        dt.Columns.Add(dc9);

        // A table copy lets rows be read by index in step with the view's Count.
        System.Data.DataTable dt2 = dv_attend.ToTable();

        
        // One row is always added. If there are no attendance rows, the result is a single row
        // with empty StuRefNum and Totals and zero counts.
        dt.Rows.Add(dt.NewRow());
        if (dv_attend.Count > 0)
        {
            // All four count rows take the StuRefNum of the first input row. That is how the
            // "count" relation finds them, and it assumes the input belongs to a single student.
            long ref_num = Convert.ToInt64(dt2.Rows[0]["StuRefNum"]);
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows.Add(dt.NewRow());
            dt.Rows[0].SetField<string>(1, "Abs Ex");
            dt.Rows[1].SetField<string>(1, "Abs Unex");
            dt.Rows[2].SetField<string>(1, "Tdy Ex");
            dt.Rows[3].SetField<string>(1, "Tdy Unex");
            dt.Rows[0].SetField<long>(0, ref_num);
            dt.Rows[1].SetField<long>(0, ref_num);
            dt.Rows[2].SetField<long>(0, ref_num);
            dt.Rows[3].SetField<long>(0, ref_num);
        }
        // Each attendance row adds at most one to each active period's count in the row that
        // matches its code description.
        for (int i = 0; i < dv_attend.Count; i++)
        {
            DataRow dr = dt2.Rows[i];
            string test = "";
            // Only active periods 0 to period_number are read, so the SPACE(5) placeholder columns
            // are never counted.
            for (int j = 0; j < period_number + 1; j++)
            {
                int z = j;
                string stemp = "";

                try
                {
                    // tjis is here to test for an error where attendence count is being given an empty data table to play with
                    // there is a visibility error somewhere which should be tracked down at some point.
                    string test1 = dr["Day"].ToString();
                    string test2 = dr["FullNameLF"].ToString();
                    stemp = z.ToString() + "_" + "code_desc";
                    // Reads the period's description from the query column N_code_desc. A NULL,
                    // meaning present or a reason not selected, skips this period.
                    test = dr.Field<string>(stemp);
                    if (test == null)
                    {
                        continue;
                    }
                }
                catch
                {
                    // If reading Day, FullNameLF or the period column throws, the rest of this
                    // row's periods are skipped.
                    break;
                }

                // Exact match on the description text. "Abs E" goes to row 0, "Abs U" to row 1,
                // "Tdy E" to row 2 and "Tdy U" to row 3. Any other description is not counted.
                if (test.CompareTo("Abs E") == 0)
                {
                    bool flags = true;
                    long val = 0;
                    try
                    {
                        stemp = "Per" + z.ToString();
                        // Reads the current count so it can be increased by one. With the zero
                        // default, a first hit gives 0 + 1 = 1. If the read fails, the catch
                        // writes 1 directly instead.
                        val = dt.Rows[0].Field<long>(stemp);
                    }
                    catch
                    {
                        stemp = "Per" + z.ToString();
                        dt.Rows[0].SetField<long>(stemp, 1);
                        flags = false;
                    }
                    if (flags)
                    {
                        stemp = "Per" + z.ToString();
                        dt.Rows[0].SetField<long>(stemp, val + 1);
                    }
                }

                if (test.CompareTo("Abs U") == 0)
                {
                    bool flags = true;
                    long val = 0;
                    try
                    {
                        stemp = "Per" + z.ToString();
                        val = dt.Rows[1].Field<long>(stemp);
                    }
                    catch
                    {
                        stemp = "Per" + z.ToString();
                        dt.Rows[1].SetField<long>(stemp, 1);
                        flags = false;
                    }
                    if (flags)
                    {
                        stemp = "Per" + z.ToString();
                        dt.Rows[1].SetField<long>(stemp, val + 1);
                    }
                }

                if (test.CompareTo("Tdy E") == 0)
                {
                    bool flags = true;
                    long val = 0;
                    try
                    {
                        stemp = "Per" + z.ToString();
                        val = dt.Rows[2].Field<long>(stemp);
                    }
                    catch
                    {
                        stemp = "Per" + z.ToString();
                        dt.Rows[2].SetField<long>(stemp, 1);
                        flags = false;
                    }
                    if (flags)
                    {
                        stemp = "Per" + z.ToString();
                        dt.Rows[2].SetField<long>(stemp, val + 1);
                    }
                }
                if (test.CompareTo("Tdy U") == 0)
                {
                    bool flags = true;
                    long val = 0;
                    try
                    {
                        stemp = "Per" + z.ToString();
                        val = dt.Rows[3].Field<long>(stemp);
                    }
                    catch
                    {
                        stemp = "Per" + z.ToString();
                        dt.Rows[3].SetField<long>(stemp, 1);
                        flags = false;
                    }
                    if (flags)
                    {
                        stemp = "Per" + z.ToString();
                        dt.Rows[3].SetField<long>(stemp, val + 1);
                    }
                }
            }
        }
        // Merging the empty visibility table appends isVisible0 to isVisible9 at indexes 12 to 21.
        dt.Merge(return_table);


        {
            var rowCount = dt.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 12; j < 22; j++)
                {
                    // With period_number 7, indexes 12 to 19 (isVisible0 to isVisible7) are
                    // visible and 20 and 21 are hidden.
                    if (j < period_number + 1 + 12)
                    {
                        dt.Rows[i][j] = "visibility: visible;";
                    }
                    else
                    {
                        dt.Rows[i][j] = "visibility: hidden;";
                    }
                }

            }
        }

        // Callers merge the visibility table again; the columns already exist, so that adds
        // nothing.
        return dt;
    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // The search runs first because it calls CreateExportDataTable, which writes the export
        // table and file settings into Session before the export call.
        SearchPeriodAttendance();
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Creates the export data table.
    /// </summary>
    /// <param name="ds_Attendance">The Dataset of attendance specified in the search.</param>
    private void CreateExportDataTable(DataSet ds_Attendance)
    {
        // Export settings are stored in Session next to the table itself: file name, comma
        // delimiter and a header row count of zero.
        Session["ExportFileName"] = "Period_Attendance_For_A_Stu.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";

        // The CSV column set is fixed: day, student and tag columns, then six family address
        // columns. After those come code and reason columns for each active period, plus comment
        // columns when their checkboxes are ticked.
        System.Data.DataTable dtCSV = new System.Data.DataTable();

        System.Data.DataColumn column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Day";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Student ID";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Student Name";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Tag";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Family Name";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Address";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Address2";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "City";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "State";
        dtCSV.Columns.Add(column);

        column = new System.Data.DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Zip";
        dtCSV.Columns.Add(column);

        // Periods
        if (period_number >= 0)
        {
            // Each period's columns are added only when period_number reaches it. With
            // period_number 2, periods 0 to 2 get columns and periods 3 to 9 get none. The row
            // loop below fills exactly these names.
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Period 0";
            dtCSV.Columns.Add(column);

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Period 0 Reason";
            dtCSV.Columns.Add(column);

            // Comment columns follow the on-screen checkbox, so the export matches what the report
            // shows.
            if (cb_show_period_comments.Checked)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 0 Comment";
                dtCSV.Columns.Add(column);
            }

            if (period_number >= 1)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 1";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 1 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 1 Comment";
                    dtCSV.Columns.Add(column);
                }
            }

            if (period_number >= 2)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 2";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 2 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 2 Comment";
                    dtCSV.Columns.Add(column);
                }
            }

            if (period_number >= 3)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 3";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 3 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 3 Comment";
                    dtCSV.Columns.Add(column);
                }
            }

            if (period_number >= 4)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 4";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 4 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 4 Comment";
                    dtCSV.Columns.Add(column);
                }
            }

            if (period_number >= 5)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 5";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 5 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 5 Comment";
                    dtCSV.Columns.Add(column);
                }
            }

            if (period_number >= 6)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 6";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 6 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 6 Comment";
                    dtCSV.Columns.Add(column);
                }
            }

            if (period_number >= 7)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 7";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 7 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 7 Comment";
                    dtCSV.Columns.Add(column);
                }
            }

            if (period_number >= 8)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 8";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 8 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 8 Comment";
                    dtCSV.Columns.Add(column);
                }
            }

            if (period_number >= 9)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 9";
                dtCSV.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.String");
                column.ColumnName = "Period 9 Reason";
                dtCSV.Columns.Add(column);

                if (cb_show_period_comments.Checked)
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.String");
                    column.ColumnName = "Period 9 Comment";
                    dtCSV.Columns.Add(column);
                }
            }
        }

        // The general comment column is added last, after all period columns.
        if (cb_show_general_comment.Checked)
        {
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "GeneralComment";
            dtCSV.Columns.Add(column);
        }


        // Index 2 is the Attendance table and index 1 the Contact table. Each CSV line is one
        // attendance day row, not one student.
        short table_student_index = 2;
        short table_contact_index = 1;
        for (int i = 0; i < ds_Attendance.Tables[table_student_index].Rows.Count; i++)
        {
            // Finds the student's contact rows by StuRefNum through a DataTable filter expression.
            // Only the first match is exported, and the student's own columns are filled either
            // way.
            DataRow[] address_rows = ds_Attendance.Tables[table_contact_index].Select("StuRefNum = " + ds_Attendance.Tables[table_student_index].Rows[i]["StuRefNum"]?.ToString());
            DataRow dr = dtCSV.NewRow();
            dr["Day"] = ds_Attendance.Tables[table_student_index].Rows[i]["Day"].ToString();
            dr["Student ID"] = ds_Attendance.Tables[table_student_index].Rows[i]["StudentID"].ToString();
            dr["Student Name"] = ds_Attendance.Tables[table_student_index].Rows[i]["FullNameLF"].ToString();
            dr["Tag"] = ds_Attendance.Tables[table_student_index].Rows[i]["Tag"].ToString();

            // With no contact row, the address fields are written as empty strings so every CSV
            // line has the same columns.
            if (address_rows.Length != 0)
            {
                dr["Family Name"] = address_rows[0]["ContactName"].ToString();
                dr["Address"] = address_rows[0]["Address"].ToString();
                dr["Address2"] = address_rows[0]["Address2"].ToString();
                dr["City"] = address_rows[0]["City"].ToString();
                dr["State"] = address_rows[0]["State"].ToString();
                dr["Zip"] = address_rows[0]["Zip"].ToString();
            }
            else
            {
                dr["Family Name"] = "";
                dr["Address"] = "";
                dr["Address2"] = "";
                dr["City"] = "";
                dr["State"] = "";
                dr["Zip"] = "";
            }

            // Copies the code description and reason for periods 0 to period_number from the
            // N_code_desc and N_reason query columns. These names must match the header columns
            // added above.
            for (int j = 0; j <= period_number; j++)
            {
                dr["Period " + j.ToString()] = ds_Attendance.Tables[table_student_index].Rows[i][j.ToString() + "_code_desc"].ToString();
                dr["Period " + j.ToString() + " Reason"] = ds_Attendance.Tables[table_student_index].Rows[i][j.ToString() + "_reason"].ToString();

                if (cb_show_period_comments.Checked)
                {
                    // The comment source column is "Per0" followed by the period number, giving
                    // Per00Comment to Per09Comment for periods 0 to 9.
                    var periodCommentField = "Per0" + j.ToString() + "Comment";
                    dr["Period " + j.ToString() + " Comment"] = ds_Attendance.Tables[table_student_index].Rows[i][periodCommentField].ToString();
                }
            }

            if (cb_show_general_comment.Checked)
            {
                dr["GeneralComment"] = ds_Attendance.Tables[table_student_index].Rows[i]["GeneralComment"].ToString();
            }

            dtCSV.Rows.Add(dr);
        }
        // The finished table replaces any earlier export in the session.
        Session["ExportFileDataTable"] = dtCSV;
    }

    /// <summary>
    /// Called from the homeroom repeater with the item index. It returns a page-break paragraph for
    /// every item except the last. With three students, indexes 0 and 1 get a break and index 2
    /// does not.
    /// </summary>
    public string InsertPageBreakIfNotLastPage1(object o) // returns a page break for every advisor student but the last
    {
        DataView dv = (DataView)rpt_advisor_students_child.DataSource;

        // Compares against the row count of the bound DataView, so it needs the DataSource set
        // during the search.
        return Convert.ToInt32(o) != dv.Count - 1 ? "<p style='page-break-after: always'>&nbsp;</p>" : "";
    }
    /// <summary>
    /// this one is for the second repeater
    /// </summary>
    /// <param name="o"></param>
    /// <returns></returns>
    public string InsertPageBreakIfNotLastPage2(object o)
    {
        // Same rule for the student-mode repeater: for n rows, only index n - 1 gets no break.
        DataView dv = (DataView)rpt_student_parent.DataSource;

        return Convert.ToInt32(o) != dv.Count - 1 ? "<p style='page-break-after: always'>&nbsp;</p>" : "";
    }

    /// <summary>
    /// Loads the student names of the building that match the expression.
    /// </summary>
    /// <returns></returns>
    protected System.Data.DataTable LoadStudents(string limit, string expression)
    {
        // Passes fixed flags plus the caller's limit and search text to
        // Student.LoadStudentNamesBuilding. The limit is either empty or a "LIMIT n" clause.
        const bool allClasses = true;
        bool liststudentnames = true;
        const bool liststudentid = true;

        return Student.LoadStudentNamesBuilding(allClasses, limit, expression, liststudentnames, liststudentid);
    }

    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Load-on-demand results for the student combo box are capped at 150 rows per request.
        short resultLimit = 150;
        string limit = "LIMIT " + resultLimit.ToString();
        // The typed text goes through StringCleaner before it is used as the search expression.
        System.Data.DataTable dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }


    /// <summary>
    /// Picking a student in the combo box appends that student to the hand-picked list, with the
    /// StudentID as value and the shown text as label.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string value = wc_students.SelectedValue;
        // An empty selected value means nothing was chosen, so nothing is added.
        if (value != "")
        {
            ListItem li = new ListItem();
            li.Value = value;
            li.Text = wc_students.Text;
            lbox_student_sub.Items.Add(li);
            lbox_student_sub.DataBind();
        }
        // The combo text is cleared and focus returned so the next student can be typed right
        // away.
        wc_students.Text = "";
        wc_students.Focus();
    }
}
