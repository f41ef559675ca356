/*
 * Builds a report of published progress-report grades for a range of student grades, shows it on
 * screen or exports it as CSV, and lets the user open one stored progress report or one student's
 * class schedule. On the first request Page_Load fills the grade drop-downs and the grade-value
 * list, and stores today's school-day name in view state. On later postbacks search() composes one
 * SQL query from the list selections, the grade range and the chosen order, then fills computed
 * columns row by row. btn_Search_Click sorts or stacks that table, can mark page breaks between
 * students, and binds rpt_main, whose item handler fills header labels and shows or hides the
 * activity and tag columns. btn_export_Click reuses search() and hands a trimmed copy to the
 * export routine through session keys, while LinkButton_Cmd turns a row's command argument back
 * into a numeric-only filter and sets the sturefnum and studentname fields that the schedule
 * template reads.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Globalization;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;


public partial class grade_progress_report : System.Web.UI.Page
{
    /// <summary>
    /// Reference number of the student whose schedule is shown. LinkButton_Cmd sets it, to an empty
    /// string for a progress report or to the looked-up number for a schedule, before binding
    /// rpt_schedule. As a plain field it is not kept in view state, so it holds a value only during
    /// the request that set it.
    /// </summary>
    private string sturefnum;
    /// <summary>
    /// Full name, as last name, comma, first name, of the same student; StudentName returns it to
    /// the schedule template.
    /// </summary>
    private string studentname;

    //student building specs
    public bool isTagUsed { get; set; }

    /// <summary>
    /// Day label for the report header, such as Day: followed by the calendar day name. It is kept
    /// in view state so the value found on the first load is still there when a later search
    /// postback binds rpt_main.
    /// </summary>
    public string pDayLabelText
    {
        get
        {
            string viewState = (string)ViewState["pDayLabelText"];
            // Before anything was stored, the getter returns an empty string, so the header day
            // label shows blank rather than failing on null.
            return ((viewState != null) ? viewState : string.Empty);
        }
        set { ViewState["pDayLabelText"] = value; }
    }


    /// <summary>
    /// All setup below runs only on the first request; on postbacks the lists keep the user's
    /// selections through view state and are not rebound.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Makes btn_export cause a full postback instead of an asynchronous update-panel postback,
        // because a response that carries an exported file cannot be delivered through a partial
        // update.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // Rebinding the lists on a postback would erase the user's selections before the click
        // handlers read them, so loading happens only here.
        if (!Page.IsPostBack)
        {
            #region "Intitial viewing setup"
            //set panel visibility
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                // When not logged into the district, the report panel is shown and setup continues
                // below.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {//they're in the district, flip the panel around and exit the sub
                // When logged into the district, only the district panel is shown.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here skips the privilege check, the list loading and the day lookup,
                // so none of the report controls get filled.
                return;
            }


            //get user rights to see if they have rights for this page
            CurrentUserSettings.GetCurrentUserPriv(3);
            #endregion "Intitial viewing setup"

            #region "Load Content"

            //Grade 
            LoadGrades();
            // Selects the whole list by default: the first grade item as the lower bound and the
            // last as the upper bound. With five grade items, for example, indexes 0 and 4 are
            // chosen.
            ddl_grade_from.SelectedIndex = 0;
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

            //Grade Values
            LoadGradeValues();
            // Printing is switched off here, switched back on further down once calendar days are
            // found, and also switched on by btn_Search_Click after results are bound.
            btn_print.Enabled = false;

            // Page breaks between students start off. cb_page is read later by btn_Search_Click
            // and rpt_main_OnItemDataBound.
            cb_page.Checked = false;
            #endregion

            #region "Get Current Day"
            // Only the date part is used, so the time of the request does not affect the day
            // lookup.
            DateTime today = DateTime.Now.Date;
            // Today is passed as month/day/year text built by joining the int parts, with no
            // leading zeros. The number that comes back is matched against the DayNumber column
            // below.
            int today_day_num = PrireTia.Common.FindClosestDayNumber(today.Month + "/" + today.Day + "/" + today.Year, false);
            DataTable dt_val = PrireTia.Common.LoadDays();
            // With no calendar days, all three action buttons are disabled and an alert is queued
            // for the browser. The early return also leaves pDayLabelText empty.
            if (dt_val.Rows.Count == 0)
            {
                btn_export.Enabled = false;
                btn_print.Enabled = false;
                btn_Search.Enabled = false;
                string jscriptmsg = "<script language='javascript'>alert('Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>";
                // addScriptTags is false because jscriptmsg already contains its own script
                // element. The key keeps the same block from being registered twice on one page.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(page: this, type: typeof(Page), key: "FirstLastDaysNotDefined", script: jscriptmsg, addScriptTags: false);
                return;
            }
            // DataTable.Select takes a filter expression, and today_day_num is inserted as an
            // integer, so it matches the numeric DayNumber column.
            DataRow[] dar = dt_val.Select("DayNumber = " + today_day_num.ToString());

            // If no calendar row has today's number, the header day label is left blank.
            if (dar.Length > 0)
                pDayLabelText = "Day:  " + dar[0]["DayName"].ToString();
            else
                pDayLabelText = "";
            // The buttons are enabled only once the calendar check above has passed.
            btn_export.Enabled = true;
            btn_print.Enabled = true;
            btn_Search.Enabled = true;
            #endregion
        }
    }


    /// <summary>
    /// Binds both grade drop-downs to the same building-wide grade table. Each shows the Grade
    /// column and posts GradeNumber as its value. search() reads these values: a value containing K
    /// is taken as a kindergarten group, with its digit at index 1; any other value is taken as a
    /// plain grade number.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades = new DataTable();
        dt_grades = NorleTro.Student.LoadGradesAllBuilding(false);

        // Both lists share one DataTable. Each DataBind copies the rows into its own items, so the
        // two selections stay independent.
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_grades;
        ddl_grade_from.DataBind();

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_grades;
        ddl_grade_to.DataBind();
    }


    /// <summary>
    /// Fills the grade-value list from the SysInfo_GradeValues table for the year and building. The
    /// text is the Name column and the value is LineNumber.
    /// </summary>
    protected void LoadGradeValues()
    {
        string valuesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        // The row with LineNumber 0 is labeled None instead of its stored name, and CAST AS CHAR
        // makes the CASE result a character value. search() matches each selected item's Text, not
        // its LineNumber, against gprp.PresentGrade, so choosing None puts 'None' into that IN
        // list.
        string query = "SELECT LineNumber, CAST((CASE WHEN LineNumber = 0 THEN 'None' ELSE Name END) AS CHAR) AS Name FROM " + valuesTable + ";";
        DataTable dt_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        lbox_grade_values.DataTextField = "Name";
        lbox_grade_values.DataValueField = "LineNumber";
        lbox_grade_values.DataSource = dt_data;
        lbox_grade_values.DataBind();
    }


    #region "Export Button"

    /// <summary>
    /// Runs the same query as the on-screen search but exports the rows in query order, without the
    /// sorting, stacking or page-break marking done by btn_Search_Click.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt_main = search();

        // Drops internal and helper columns. DataColumnCollection.Remove throws when a name is
        // missing, so every name here must be a column that search() returns; adding or renaming a
        // column in the query means updating this list.
        dt_main.Columns.Remove("TermCode");
        dt_main.Columns.Remove("CourseGrade");
        dt_main.Columns.Remove("FirstName");
        dt_main.Columns.Remove("StudentGradeSort");
        dt_main.Columns.Remove("FamRefNum");
        dt_main.Columns.Remove("ParentLastName");
        dt_main.Columns.Remove("ParentFirstName");
        dt_main.Columns.Remove("ParentName");
        dt_main.Columns.Remove("ProgressLink");
        dt_main.Columns.Remove("ScheduleLink");
        dt_main.Columns.Remove("StuRefNum");
        dt_main.Columns.Remove("CourseNumber");
        dt_main.Columns.Remove("CourseSectionID");
        dt_main.Columns.Remove("IsGradeScaleBased");
        dt_main.Columns.Remove("PageBreakBefore");
        // Renames the remaining columns to the export headers. After removal the export keeps
        // PresentGrade, PresentPercentage, Term, Course, Period, Teacher, Student, Tag, Grade,
        // ParentPhone, ParentEmail, AdvisorName and ActivityName, in that order. The formatted
        // CourseGrade is not included.
        dt_main.Columns["StudentGradeName"].ColumnName = "Grade";
        dt_main.Columns["CourseName"].ColumnName = "Course";
        dt_main.Columns["TeacherName"].ColumnName = "Teacher";
        dt_main.Columns["StudentName"].ColumnName = "Student";

        // Stores the file name, a comma delimiter, a header row count of the string 0, and the
        // table under session keys. ExportFile_To_Text is then called with no arguments, so these
        // session values are the only inputs passed from here.
        Session["ExportFileName"] = "Grade_Progress_Report.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_main;

        // Runs during the full postback that the registration in Page_Load forces for this button.
        PrireTia.Common.ExportFile_To_Text();
    }


    /// <summary>
    /// Builds and runs one query over published progress reports, left-joined to students, courses,
    /// sections, teachers, advisors, tags, mailing contacts, grade calculation, kindergarten groups
    /// and schedule grades, plus activities for orders AC and B. It then fills the placeholder
    /// columns row by row. Callers rely on at least one term code and one grade value being
    /// selected, since both strings are put inside IN (...) lists as they are.
    /// </summary>
    protected DataTable search()
    {
        #region "setup local vars"

        // Table names come from SqlTableDefinitions for the school year, the building, or both.
        // ContactsPhones, static_kindergartengroups, stucontactref and contacts are used under
        // fixed names.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string progressTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string coursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sectionTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teacherTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string parentphoneTable = "ContactsPhones";//This should never be a building or year file
        string gradeCalcTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        string kindergroupTable = "static_kindergartengroups";//This should never be a building or year file
        string studentActivityTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string activityTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string studentGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tagTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        // School year from session. Here it only limits the student-activity join to that year.
        Int16 currYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string course_grade_types = "";
        string grade_values = "";
        #endregion

        #region "course grade types"
        DateTime today = DateTime.Now.Date; ;
        string dt_today = today.ToString("yyyy-MM-dd");

        string[] course_grade_types_lbx = new string[lbox_course_grade_types.Items.Count];
        int x = 0;
        // Each selected term item adds its value as a parsed integer plus a comma; selecting items
        // 4 and 5, for example, gives 4,5 once the trailing comma is trimmed below. NumericLiteral
        // throws FormatException on a non-integer value, so the request fails before any SQL runs.
        for (int a = 0; a < lbox_course_grade_types.Items.Count; a++)
        {
            if (lbox_course_grade_types.Items[a].Selected)
            {
                course_grade_types_lbx[x] = lbox_course_grade_types.Items[a].Value;
                x++;
                course_grade_types += NumericLiteral(lbox_course_grade_types.Items[a].Value) + ",";
            }
        }
        #endregion "course grade types"

        #region "grades selected"
        // Each selected grade value's display text is escaped with MySqlHelper.EscapeString and
        // single-quoted; selecting A and B- gives 'A','B-' once trimmed.
        for (int a = 0; a < lbox_grade_values.Items.Count; a++)
        {
            if (lbox_grade_values.Items[a].Selected)
            {
                grade_values += "'" + MySqlHelper.EscapeString(lbox_grade_values.Items[a].Text) + "',";
            }
        }

        // Removes the trailing comma. With no selection the string stays empty.
        if (grade_values.Length > 0)
            grade_values = grade_values.Substring(0, grade_values.Length - 1);
        #endregion

        // The same trailing-comma trim for the term code list.
        if (course_grade_types.Length > 0)
            course_grade_types = course_grade_types.Substring(0, course_grade_types.Length - 1);

        #region "fix gradeselection clause"
        // gradesel collects extra conditions appended after the fixed WHERE terms, so each
        // branch's text must start with AND and end with a space.
        string gradesel = "";
        // Drop-down values are either plain grade numbers or K followed by a kindergarten group
        // digit. The branches below test for K and read only the character at index 1 as the
        // group.
        string str_grade_from = ddl_grade_from.SelectedValue;
        string str_grade_to = ddl_grade_to.SelectedValue;

        //handle the problem with K2 to 3 (calling it K2 to grade 3)
        //handle the problem with 3 to K2 (calling it grade 3, grade 6, K1 or K2)
        //handle the problem with K2 to K3 (can grade be 0? grade between 0 and 1 (3-1)?  what does that even mean??


        if ((str_grade_from.Contains("K")) && (str_grade_to.Contains("K"))) //OK, now we have K to K, only
        {
            // Both ends are kindergarten groups, so only grade 0 students are kept, filtered by
            // group number.
            string str_gradesel_from = NumericLiteral(str_grade_from.Substring(1, 1));
            string str_gradesel_to = NumericLiteral(str_grade_to.Substring(1, 1));

            // A nonzero start group with end group 0 selects group 0 plus groups from the start up
            // to 6; K2 to K0, for example, gives KindergartenGroup = 0 OR BETWEEN 2 AND 6. Any
            // other pair is a plain range, so K1 to K3 gives BETWEEN 1 AND 3.
            if ((str_gradesel_from != "0") && (str_gradesel_to == "0"))
                gradesel += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + str_gradesel_from + " AND 6) AND s.Grade = 0 ";
            else
                gradesel += "AND s.KindergartenGroup BETWEEN " + str_gradesel_from + " AND " + str_gradesel_to + " AND s.Grade = 0 ";
        }
        else if ((str_grade_from.Contains("K")) && (!str_grade_to.Contains("K")))
        {
            // A kindergarten start with a numeric end selects kindergarten students by group and
            // graded students from grade 1 up to the end grade.
            string str_gradesel_from = NumericLiteral(str_grade_from.Substring(1, 1));
            // The end value is parsed here because it goes straight into the SQL text below.
            str_grade_to = NumericLiteral(str_grade_to);

            // A start group of 3 with end grade 5 gives groups 3 to 6 or group 0 with grade 0, or
            // grades 1 to 5. A start group of 0 adds only group 0 of grade 0 before grades 1 to
            // the end.
            if (str_gradesel_from != "0")
                gradesel += "AND (((s.KindergartenGroup BETWEEN " + str_gradesel_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + str_grade_to + ")) ";
            else
                gradesel += "AND ((s.KindergartenGroup = " + str_gradesel_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + str_grade_to + ")) ";
        }
        else
        {
            // Every other pair is treated as numeric grades; 3 to 8, for example, gives AND
            // s.Grade BETWEEN 3 AND 8. A numeric start with a K end reaches this branch, and
            // NumericLiteral then throws FormatException on the K value.
            gradesel += "AND s.Grade BETWEEN " + NumericLiteral(str_grade_from) + " AND " + NumericLiteral(str_grade_to) + " ";
        }
        #endregion "fix gradeselection clause"

        #region "setup some query clauses"
        // Activities are joined only for the activity order AC and the combined order B. For other
        // orders the result has no ActivityName column until the query is run and the column is
        // added.
        string activityJoinclause = "";
        string activityselectclause = "";
        if ((rbl_order.SelectedValue == "AC") || (rbl_order.SelectedValue == "B"))
        { //Activity order selected, add  Activity to the select, and 
            activityselectclause = ", adm.ActivityName ";
            // The student-activity join is limited to the session year. A student in several
            // activities gets one result row per activity for each course.
            activityJoinclause = "LEFT JOIN " + studentActivityTable + " ast ON ast.StuRefNum = s.StuRefNum AND ast.Year = " + currYear.ToString() + " ";
            activityJoinclause += "LEFT JOIN " + activityTable + " adm ON adm.AutoSequenceID = ast.ActivityCodeSequenceID ";

        }
        // Courses whose schedule-grade row has a FromDate or ToDate get ** appended to the name.
        // When no schedule-grade row matches, both dates are NULL too, so the plain course name is
        // shown.
        string studentGradesjoin = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN c.CourseName ELSE CONCAT(c.CourseName, '**') END AS CourseName ";
        #endregion

        // SPACE(n) columns are placeholders (CourseGrade, Term, ParentPhone, ProgressLink,
        // ScheduleLink) that the loop below overwrites; PageBreakBefore starts as 'N'.
        // StudentGradeSort uses the kindergarten group's grade value for grade 0 students, so
        // sorting puts them beside numeric grades. DISTINCT only drops rows identical in every
        // column, so each mailing contact (RecordType 1, IsIncludeInMailings 1) yields its own row
        // per course.
        string str_sql = "SELECT " +
                         "DISTINCT gprp.PresentGrade, " +
                         "gprp.PresentPercentage, " +
                         "SPACE(80) AS CourseGrade, " +
                         "gprp.GradeTermCode AS TermCode, " +
                         "SPACE(40) AS Term " +
                         studentGradesjoin +
                         ", cs.Period, " +
                         "t.Teacher AS TeacherName, " +
                         "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, " +
                         "s.FirstName, tt.Tag, " +
                         "(CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS StudentGradeSort, " +
                         "CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS StudentGradeName, " +
                         "ctc.FamRefNum, " +
                         "ctc.LastName AS ParentLastName, " +
                         "ctc.FirstName AS ParentFirstName, " +
                         "CONCAT(IFNULL(ctc.LastName,''), ', ', IFNULL(ctc.FirstName,'')) AS ParentName, " +
                         "SPACE(80) AS ParentPhone, " +
                         "ctc.Email AS ParentEmail, " +
                         "SPACE(120) AS ProgressLink, " +//this will contain a query string
                         "SPACE(40) AS ScheduleLink, " +//this will contain a query string
                         "gprp.StuRefNum, " +
                         "gprp.CourseNumber, " +
                         "gprp.CourseSectionID, " +
                         "IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased, " +
                         "'N' AS PageBreakBefore, " +
                         "a.Teacher AS AdvisorName " +
                         activityselectclause +
                         "FROM " + progressTable + " gprp " +
                         "LEFT JOIN " + studentsTable + " s ON gprp.StuRefNum = s.StuRefNum " +
                         "LEFT JOIN " + coursesTable + " c ON gprp.CourseNumber = c.CourseNum " +
                         "LEFT JOIN " + sectionTable + " cs ON gprp.CourseNumber = cs.CourseNum AND gprp.CourseSectionID = cs.SectionID " +
                         "LEFT JOIN " + teacherTable + " t ON gprp.TeacherNumber = t.TeacherNumber " +
                         "LEFT JOIN " + teacherTable + " a ON s.Homeroom = a.TeacherNumber " +
                         "LEFT JOIN " + tagTable + " tt ON tt.TagNumber = s.TagNumber " +
                         "LEFT JOIN stucontactref scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 " +
                         "LEFT JOIN contacts ctc ON scr.FamRefNum = ctc.FamRefNum " +
                         "LEFT JOIN " + gradeCalcTableName + " gc ON gprp.TeacherNumber = gc.TeacherNumber AND gprp.CourseNumber = gc.CourseNumber AND gprp.CourseSectionID = gc.SectionID AND gprp.GradeTermCode =  gc.GradeTermCode " +
                         "LEFT JOIN " + kindergroupTable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                         "LEFT JOIN " + studentGradesTable + " sg ON sg.StuRefNum = s.StuRefNum AND c.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                         activityJoinclause +
                         "WHERE gprp.GradeTermCode IN (" + course_grade_types + ") AND gprp.PresentGrade IN (" + grade_values + ") " +
                         "AND cs.Period <> 255 AND cs.Period IS NOT NULL AND cs.TermCode <> 0 AND cs.TermCode IS NOT NULL " + gradesel +
                         "AND s.IsMember = 1;";

        // Conditions on s and cs in the WHERE clause drop report rows with no matching student or
        // section, even though those tables are left-joined. Only member students whose section
        // has a real period and term are kept.
        DataTable dt_main = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);

        //make sure the activity column exists even if no activity was selected
        if (!dt_main.Columns.Contains("ActivityName"))
        {
            // The sorts in btn_Search_Click and the export both name ActivityName, so it is added
            // as an empty string column when the query did not select it.
            dt_main.Columns.Add("ActivityName", typeof(string));
        }

        // Fills the placeholder columns of each row. This runs one extra phone query for each row
        // that has a family reference number.
        foreach (DataRow dr in dt_main.Rows)
        {
            // TermCode is never NULL here, because the WHERE clause limits GradeTermCode to the
            // selected numeric codes.
            int termCode = Convert.ToInt32(dr["TermCode"].ToString());
            dr["Term"] = GetTermDisplayName(termCode);

            //format the course grade:
            Double D_pctval;
            string intgrade;
            // IsGradeScaleBased is 0 when no grade-calculation row matched, because of the IFNULL.
            // Scale-based rows show the stored value as a number with two decimals and the grade,
            // so 87.5 and B give 87.50 B.
            if (Convert.ToBoolean(dr["IsGradeScaleBased"]) == true)
            {	//Grade Scale% & Actual Grade
                D_pctval = Convert.ToDouble(dr["PresentPercentage"].ToString());
                intgrade = D_pctval.ToString("N2") + " " + dr["PresentGrade"].ToString();
            }
            else
            { //Standard Percentages
                // Standard rows divide by 100 and use the percent format, so 87.5 becomes 0.875
                // and prints as 87.50% in an en-US culture, followed by the grade. Both formats
                // follow the current culture.
                D_pctval = Convert.ToDouble(dr["PresentPercentage"].ToString()) / 100;
                intgrade = D_pctval.ToString("P2") + " " + dr["PresentGrade"].ToString();
            }

            dr["CourseGrade"] = intgrade;

            //get the parent phone
            string famrefnum = dr["FamRefNum"].ToString();
            string phone = "";
            // A row with no contact match has a DBNull FamRefNum, whose ToString is empty, so no
            // phone query runs and ParentPhone stays blank.
            if (famrefnum != "") //has a famrefnum
            {
                string strSQl;
                // temprank holds the rank of the first phone row read; -1 means no row has been
                // read yet.
                int temprank = -1;
                // The selected Rank is IFNULL'd to 0, and rows come sorted by Rank and then id, so
                // the first row has the lowest rank.
                strSQl = "SELECT IFNULL(`Rank`, 0) AS `Rank`, Number FROM " + parentphoneTable + " WHERE FamRefNum = " + famrefnum + " ORDER BY `Rank`,id;";
                DataTable dt_parentphone = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQl);
                foreach (DataRow drp in dt_parentphone.Rows)
                {
                    // Only phones with the first row's rank are kept, joined with a comma and a
                    // space. Ranks 1, 1, 2 with numbers A, B, C give A, B.
                    if (temprank < 0)
                        temprank = Convert.ToInt32(drp["Rank"]);
                    else if (Convert.ToInt32(drp["Rank"]) != temprank)
                        continue;
                    if (phone.Length > 0)
                        phone += ", ";
                    phone += drp["Number"].ToString();
                }
            }
            dr["ParentPhone"] = phone;

            //get the web page links
            string w = "StuRefNum = " + dr["StuRefNum"].ToString();
            // ProgressLink becomes filter text such as StuRefNum = 12 AND CourseNumber = 340 AND
            // CourseSectionID = 2 AND GradeTermCode = 4. ProgressReportFilter parses exactly this
            // shape, so the four keys, their order and the ' AND ' separator must stay in step
            // with it.
            w = w + " AND CourseNumber = " + dr["CourseNumber"].ToString();
            w = w + " AND CourseSectionID = " + dr["CourseSectionID"].ToString();
            w = w + " AND GradeTermCode = " + dr["TermCode"].ToString();
            dr["ProgressLink"] = w;
            // ScheduleLink is the bare student reference number, which LinkButton_Cmd parses with
            // NumericLiteral for the ScheduleReport command.
            dr["ScheduleLink"] = dr["StuRefNum"].ToString();


        }
        return dt_main;
    }

    /// <summary>
    /// Maps a numeric term code to a short label; 6 gives Qtr 3, for example.
    /// </summary>
    protected string GetTermDisplayName(int termcode)
    {
        // Any code without a case below, such as 0 or 20, shows as --.
        string termDisplay = "--";
        switch (termcode)
        {
            case 1:
                termDisplay = "Year";
                break;
            case 2:
                termDisplay = "Sem 1";
                break;
            case 3:
                termDisplay = "Sem 2";
                break;
            case 4:
                termDisplay = "Qtr 1";
                break;
            case 5:
                termDisplay = "Qtr 2";
                break;
            case 6:
                termDisplay = "Qtr 3";
                break;
            case 7:
                termDisplay = "Qtr 4";
                break;
            case 8:
                termDisplay = "Tri 1";
                break;
            case 9:
                termDisplay = "Tri 2";
                break;
            case 10:
                termDisplay = "Tri 3";
                break;
            case 11:
                termDisplay = "Hex 1";
                break;
            case 12:
                termDisplay = "Hex 2";
                break;
            case 13:
                termDisplay = "Hex 3";
                break;
            case 14:
                termDisplay = "Hex 4";
                break;
            case 15:
                termDisplay = "Hex 5";
                break;
            case 16:
                termDisplay = "Hex 6";
                break;
            // Code 17 gives the same Year label as code 1.
            case 17:
                termDisplay = "Year";
                break;
            // 35 is the only code above 17 that has a label.
            case 35:
                termDisplay = "Summer";
                break;
        }
        return termDisplay;
    }
    #endregion "Export Button"


    /// <summary>
    /// Runs search(), orders the rows by the rbl_order choice, can mark page breaks, and binds the
    /// result to rpt_main inside update_panel_data.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        DataTable dt_main_search_results = search();
        // The DataView sorts without changing dt_main_search_results, and each ToTable call copies
        // the rows in the view's current sort order.
        DataView dv_main = new DataView(dt_main_search_results);
        // Starts with no columns; the first Merge copies in the schema. If rbl_order matches no
        // case, this empty table is what gets bound.
        DataTable dt_main_sorted = new DataTable();
        switch (rbl_order.SelectedValue)
        {
            // Order S sorts on StudentName alone.
            case "S": //student name,then course name
                dv_main.Sort = "StudentName";
                dt_main_sorted = dv_main.ToTable();
                break;
            case "T": //teacher name,course name, then student name
                // Within each teacher, StudentGradeSort groups students by grade, with
                // kindergarten groups by their grade value, before sorting by name.
                dv_main.Sort = "TeacherName, StudentGradeSort, StudentName";
                dt_main_sorted = dv_main.ToTable();
                break;
            case "A": //advisor name,course name, then student name
                dv_main.Sort = "AdvisorName, StudentGradeSort, StudentName";
                dt_main_sorted = dv_main.ToTable();
                break;
            // Order B stacks four sorted copies of the same result: by student, by teacher, by
            // advisor, and by activity.
            case "B": //All - student, then teacher, then advisor then activity
                DataTable dt_temp_s;
                DataTable dt_temp_t;
                DataTable dt_temp_a;
                DataTable dt_temp_act;
                dv_main.Sort = "StudentName";
                dt_temp_s = dv_main.ToTable();
                dv_main.Sort = "TeacherName, StudentGradeSort, StudentName";
                dt_temp_t = dv_main.ToTable();
                dv_main.Sort = "AdvisorName, StudentGradeSort, StudentName";
                dt_temp_a = dv_main.ToTable();
                dv_main.Sort = "ActivityName, StudentName, CourseGrade";
                dt_temp_act = dv_main.ToTable();
                // The merges run one after another, so the bound table lists each result row once
                // per section, in the order the sections were merged.
                dt_main_sorted.Merge(dt_temp_s);
                dt_main_sorted.Merge(dt_temp_t);
                dt_main_sorted.Merge(dt_temp_a);
                dt_main_sorted.Merge(dt_temp_act);
                break;
            case "AC":
                //Get the studentsinNoActivity report
                DataTable studntInNoActivity = StudentsInNoActivity(dt_main_search_results);
                //the remaining students that have one or more activities
                DataTable dtn1 = new DataView(dt_main_search_results) { Sort = "ActivityName, StudentName, CourseGrade" }.ToTable();
                //Activity name, Student Name, CourseGrade
                DataTable dt_temp_act1 = new DataView(studntInNoActivity) { Sort = "ActivityName, StudentName, CourseGrade" }.ToTable();
                // Rows with an activity come first, sorted by activity, then students with no
                // activity. StudentsInNoActivity deleted those rows from dt_main_search_results,
                // so dtn1 holds only rows that have an activity name.
                dt_main_sorted.Merge(dtn1);
                dt_main_sorted.Merge(dt_temp_act1);

                break;
        }
        // Marking has to follow sorting, because each row is compared with the row just before it
        // in the final order.
        if (cb_page.Checked)
            InsertPageBreaksBetweenStudents(ref dt_main_sorted);

        rpt_main.DataSource = dt_main_sorted;
        rpt_main.DataBind();
        // Print is enabled once results are on the page.
        btn_print.Enabled = true;
        // Explicitly refreshes the results region in the partial postback response.
        update_panel_data.Update();
    }


    /// <summary>
    /// Sets PageBreakBefore to Y on each row whose StuRefNum differs from the previous row's. For
    /// students 5, 5, 9, 5 the rows at indexes 2 and 3 are marked. The first row is never marked,
    /// and in teacher or advisor order a student who reappears later gets another break. The table
    /// is changed in place; the ref parameter is never reassigned.
    /// </summary>
    protected void InsertPageBreaksBetweenStudents(ref DataTable dt_main_sorted)
    {
        //if we have at least two student rows...
        if (dt_main_sorted.Rows.Count > 1)
        {
            string current_refnum;
            current_refnum = dt_main_sorted.Rows[0]["StuRefNum"].ToString();
            //start with the second student, then start checking against the previous one...
            for (int i = 1; i < dt_main_sorted.Rows.Count; i++)
            {
                string next_refnum;
                next_refnum = dt_main_sorted.Rows[i]["StuRefNum"].ToString();
                //if the string is different, mark it as a page break...
                if (next_refnum != current_refnum)
                {
                    // current_refnum moves to the new student, so later rows for that same student
                    // are not marked.
                    dt_main_sorted.Rows[i]["PageBreakBefore"] = "Y";
                    current_refnum = next_refnum;
                }
            }
        }
    }


    /// <summary>
    /// Handles the two row commands. ProgressReport shows the stored report HTML with an empty
    /// schedule; ScheduleReport shows the student's class schedule and blanks the report. Both
    /// update panels are refreshed afterwards.
    /// </summary>
    protected void LinkButton_Cmd(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string progressTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        if (e.CommandName.ToString() == "ProgressReport")
        {
            string query;
            DataTable dt_data, dt_cls_list;
            // An empty argument shows a fixed no-report message instead of running a lookup.
            if (e.CommandArgument.ToString().Length > 0)
            {
                string compressionStr = "";
                // When compression is enabled, reportHTML is read through MySQL's UNCOMPRESS;
                // otherwise the column is read as stored.
                if (SqlGenericFunctions.IsCompressionEnabled())
                    compressionStr = "UNCOMPRESS(reportHTML)";
                else
                    compressionStr = "reportHTML";
                // ProgressReportFilter rebuilds the argument into a WHERE clause of numbers only,
                // and any other shape throws FormatException. Every matching row is bound to
                // rpt_progress.
                query = "SELECT " + compressionStr + " AS reportHTML FROM " + progressTable + " WHERE " + ProgressReportFilter(e.CommandArgument.ToString()); //building number is already available
            }
            else
                query = "SELECT '<b>No progress report found.</b>' AS reportHTML";
            dt_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            rpt_progress.DataSource = dt_data;
            rpt_progress.DataBind();

            // An empty sturefnum makes HeaderControl return empty strings, so the schedule
            // headings are hidden while a progress report is shown.
            sturefnum = "";
            studentname = "";
            dt_cls_list = new DataTable();
            // Loads the listing for argument 0, and Clear then removes every row, so rpt_schedule
            // binds no rows while the columns named in the sort below still exist.
            dt_cls_list = DorneNia.Grades.ProgressReportClassListingByStudent("0");
            dt_cls_list.Clear();
            dt_cls_list.DefaultView.Sort = "PrimaryTerm, Period, CourseName";
            dt_cls_list.DefaultView.RowFilter = "";
            rpt_schedule.DataSource = dt_cls_list;
            rpt_schedule.DataBind();

        }

        if (e.CommandName.ToString() == "ScheduleReport")
        {
            DataTable dt_stu;
            // The argument is parsed as an integer before it goes into the query. If no student
            // matches, rpt_schedule is not rebound and the fields stay unset.
            dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, CONCAT(LastName, ', ', FirstName) AS FullName FROM " + studentsTable + " WHERE StuRefNum=" + NumericLiteral(e.CommandArgument.ToString()));
            if (dt_stu.Rows.Count > 0)
            {
                // Sets the fields read by StudentRefNum, StudentName and HeaderControl during the
                // schedule binding that follows.
                sturefnum = dt_stu.Rows[0]["StuRefNum"].ToString();
                studentname = dt_stu.Rows[0]["FullName"].ToString();

                DataTable dt_schedule = new DataTable();
                dt_schedule = DorneNia.Grades.ProgressReportClassListingByStudent(sturefnum);
                // Binding a DataTable uses its DefaultView, so this sort by primary term, then
                // period, then course name sets the row order in rpt_schedule.
                dt_schedule.DefaultView.Sort = "PrimaryTerm, Period, CourseName";
                dt_schedule.DefaultView.RowFilter = "";
                rpt_schedule.DataSource = dt_schedule;
                rpt_schedule.DataBind();
            }
            //clear the other listing
            string query;
            // Binds a single-space report so the progress area is emptied while the schedule is
            // shown.
            query = "SELECT ' ' AS reportHTML";

            DataTable dt_data;
            dt_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            rpt_progress.DataSource = dt_data;
            rpt_progress.DataBind();
        }
        // These updates run for any command name; an unrecognized name changes nothing else.
        update_panel_progress.Update();
        update_panel_classes.Update();
    }


    /// <summary>
    /// Parses text as a signed 64-bit integer in the invariant culture and returns it in canonical
    /// form, so ' 007 ' becomes 7 and '-3' stays -3. Decimals, separators, letters or an empty
    /// string throw FormatException, and values beyond the long range throw OverflowException.
    /// search() and LinkButton_Cmd call it on values before pasting them into SQL.
    /// </summary>
    private static string NumericLiteral(string value)
    {
        return long.Parse(value.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Rebuilds the four-part filter made in search(): StuRefNum, CourseNumber, CourseSectionID and
    /// GradeTermCode, in that order, with only parsed numbers. For example, StuRefNum=012 AND
    /// CourseNumber = 340 AND CourseSectionID = 2 AND GradeTermCode = 4 becomes StuRefNum = 12 AND
    /// CourseNumber = 340 AND CourseSectionID = 2 AND GradeTermCode = 4.
    /// </summary>
    private static string ProgressReportFilter(string arg)
    {
        string[] keys = { "StuRefNum", "CourseNumber", "CourseSectionID", "GradeTermCode" };
        string[] parts = arg.Split(new[] { " AND " }, StringSplitOptions.None);
        // The split on ' AND ' is case-sensitive and needs single spaces, so anything other than
        // exactly four parts is rejected.
        if (parts.Length != keys.Length)
            throw new FormatException();
        string filter = "";
        for (int i = 0; i < keys.Length; i++)
        {
            // Each part must have exactly one equals sign, and its trimmed key must equal the
            // expected key at that position.
            string[] pair = parts[i].Split('=');
            if (pair.Length != 2 || pair[0].Trim() != keys[i])
                throw new FormatException();
            // The output always uses the expected key names and spacing, so only the numeric
            // values come from the argument.
            filter += (i > 0 ? " AND " : "") + keys[i] + " = " + NumericLiteral(pair[1]);
        }
        return filter;
    }


    /// <summary>
    /// Returns report HTML as text. A string passes through unchanged; any other value is cast to
    /// byte[], so a DBNull fails the cast.
    /// </summary>
    protected string ConvertBLOBtoString(object obj)
    {
        //if we're testing OR we're printing (coming in with a string), then don't do the BLOB conversion...
        string data;
        if (obj.GetType() == Type.GetType("System.String"))
        {
            data = obj.ToString();
        }
        else
        {
            // Re-encoding ISO-8859-1 bytes to UTF-8 and decoding them maps each byte to the
            // character with the same code; byte 0xE9, for example, becomes é.
            byte[] bytes = (byte[])obj;
            bytes = System.Text.Encoding.Convert(
                System.Text.Encoding.GetEncoding("iso-8859-1"),
                System.Text.Encoding.UTF8,
                bytes);
            data = System.Text.Encoding.UTF8.GetString(bytes);
        }
        return data;
    }


    /// <summary>
    /// Appends a percent sign unless the text is empty: 92.5 gives 92.5%, and a DBNull, whose text
    /// is empty, gives an empty string.
    /// </summary>
    protected string FormatPct(object obj)
    {
        string value = obj.ToString();
        if (value.Length > 0)
            value += "%";
        return value;
    }

    /// <summary>
    /// Template accessor for the student number that LinkButton_Cmd set earlier in the same
    /// request.
    /// </summary>
    protected string StudentRefNum()
    {
        return sturefnum;
    }

    /// <summary>
    /// Template accessor for the student's full name, set with the number in LinkButton_Cmd.
    /// </summary>
    protected string StudentName()
    {
        return studentname;
    }


    /// <summary>
    /// Returns the heading only when a student schedule is loaded (sturefnum is not empty), so the
    /// empty listing shown with a progress report has no headings.
    /// </summary>
    protected string HeaderControl(string hdr)
    {
        if (sturefnum.Length > 0)
            return hdr;
        else
            return "";
    }

    /// <summary>
    /// For each data row, reads 32 hidden flags (lbl_Col1IsGradeScaleBased to
    /// lbl_Col32IsGradeScaleBased). For each column it shows the PctN label when the flag is true
    /// and the Pct label otherwise. An empty flag counts as false; other text must be True or False
    /// in any case, or Convert.ToBoolean throws. The template must contain all 96 labels, since
    /// none is checked for null.
    /// </summary>
    protected void rpt_schedule_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            #region "is grade scale based?"
            // One variable is reused for all 32 lookups; each flag is copied into its own bool
            // before the next FindControl.
            Label lbl_IsGradeScaleBased;
            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col1IsGradeScaleBased");
            bool b_Col1IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col1IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col2IsGradeScaleBased");
            bool b_Col2IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col2IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col3IsGradeScaleBased");
            bool b_Col3IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col3IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col4IsGradeScaleBased");
            bool b_Col4IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col4IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col5IsGradeScaleBased");
            bool b_Col5IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col5IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col6IsGradeScaleBased");
            bool b_Col6IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col6IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col7IsGradeScaleBased");
            bool b_Col7IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col7IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col8IsGradeScaleBased");
            bool b_Col8IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col8IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col9IsGradeScaleBased");
            bool b_Col9IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col9IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col10IsGradeScaleBased");
            bool b_Col10IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col10IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col11IsGradeScaleBased");
            bool b_Col11IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col11IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col12IsGradeScaleBased");
            bool b_Col12IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col12IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col13IsGradeScaleBased");
            bool b_Col13IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col13IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col14IsGradeScaleBased");
            bool b_Col14IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col14IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col15IsGradeScaleBased");
            bool b_Col15IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col15IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col16IsGradeScaleBased");
            bool b_Col16IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col16IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col17IsGradeScaleBased");
            bool b_Col17IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col17IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col18IsGradeScaleBased");
            bool b_Col18IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col18IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col19IsGradeScaleBased");
            bool b_Col19IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col19IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col20IsGradeScaleBased");
            bool b_Col20IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col20IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col21IsGradeScaleBased");
            bool b_Col21IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col21IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col22IsGradeScaleBased");
            bool b_Col22IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col22IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col23IsGradeScaleBased");
            bool b_Col23IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col23IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col24IsGradeScaleBased");
            bool b_Col24IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col24IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col25IsGradeScaleBased");
            bool b_Col25IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col25IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col26IsGradeScaleBased");
            bool b_Col26IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col26IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col27IsGradeScaleBased");
            bool b_Col27IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col27IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col28IsGradeScaleBased");
            bool b_Col28IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col28IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col29IsGradeScaleBased");
            bool b_Col29IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col29IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col30IsGradeScaleBased");
            bool b_Col30IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col30IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col31IsGradeScaleBased");
            bool b_Col31IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col31IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);

            lbl_IsGradeScaleBased = (Label)e.Item.FindControl("lbl_Col32IsGradeScaleBased");
            bool b_Col32IsGradeScaleBased = false;
            if (lbl_IsGradeScaleBased.Text != "") b_Col32IsGradeScaleBased = Convert.ToBoolean(lbl_IsGradeScaleBased.Text);
            #endregion


            #region "finding cols "
            // Column 1's Pct label goes into lbl_Pct with no number suffix; columns 2 to 32 go
            // into lbl_Pct2 to lbl_Pct32.
            Label lbl_Pct;
            lbl_Pct = (Label)e.Item.FindControl("lbl_Col1Pct");
            Label lbl_Pct2;
            lbl_Pct2 = (Label)e.Item.FindControl("lbl_Col2Pct");
            Label lbl_Pct3;
            lbl_Pct3 = (Label)e.Item.FindControl("lbl_Col3Pct");
            Label lbl_Pct4;
            lbl_Pct4 = (Label)e.Item.FindControl("lbl_Col4Pct");
            Label lbl_Pct5;
            lbl_Pct5 = (Label)e.Item.FindControl("lbl_Col5Pct");
            Label lbl_Pct6;
            lbl_Pct6 = (Label)e.Item.FindControl("lbl_Col6Pct");
            Label lbl_Pct7;
            lbl_Pct7 = (Label)e.Item.FindControl("lbl_Col7Pct");
            Label lbl_Pct8;
            lbl_Pct8 = (Label)e.Item.FindControl("lbl_Col8Pct");
            Label lbl_Pct9;
            lbl_Pct9 = (Label)e.Item.FindControl("lbl_Col9Pct");
            Label lbl_Pct10;
            lbl_Pct10 = (Label)e.Item.FindControl("lbl_Col10Pct");
            Label lbl_Pct11;
            lbl_Pct11 = (Label)e.Item.FindControl("lbl_Col11Pct");
            Label lbl_Pct12;
            lbl_Pct12 = (Label)e.Item.FindControl("lbl_Col12Pct");
            Label lbl_Pct13;
            lbl_Pct13 = (Label)e.Item.FindControl("lbl_Col13Pct");
            Label lbl_Pct14;
            lbl_Pct14 = (Label)e.Item.FindControl("lbl_Col14Pct");
            Label lbl_Pct15;
            lbl_Pct15 = (Label)e.Item.FindControl("lbl_Col15Pct");
            Label lbl_Pct16;
            lbl_Pct16 = (Label)e.Item.FindControl("lbl_Col16Pct");
            Label lbl_Pct17;
            lbl_Pct17 = (Label)e.Item.FindControl("lbl_Col17Pct");
            Label lbl_Pct18;
            lbl_Pct18 = (Label)e.Item.FindControl("lbl_Col18Pct");
            Label lbl_Pct19;
            lbl_Pct19 = (Label)e.Item.FindControl("lbl_Col19Pct");
            Label lbl_Pct20;
            lbl_Pct20 = (Label)e.Item.FindControl("lbl_Col20Pct");
            Label lbl_Pct21;
            lbl_Pct21 = (Label)e.Item.FindControl("lbl_Col21Pct");
            Label lbl_Pct22;
            lbl_Pct22 = (Label)e.Item.FindControl("lbl_Col22Pct");
            Label lbl_Pct23;
            lbl_Pct23 = (Label)e.Item.FindControl("lbl_Col23Pct");
            Label lbl_Pct24;
            lbl_Pct24 = (Label)e.Item.FindControl("lbl_Col24Pct");
            Label lbl_Pct25;
            lbl_Pct25 = (Label)e.Item.FindControl("lbl_Col25Pct");
            Label lbl_Pct26;
            lbl_Pct26 = (Label)e.Item.FindControl("lbl_Col26Pct");
            Label lbl_Pct27;
            lbl_Pct27 = (Label)e.Item.FindControl("lbl_Col27Pct");
            Label lbl_Pct28;
            lbl_Pct28 = (Label)e.Item.FindControl("lbl_Col28Pct");
            Label lbl_Pct29;
            lbl_Pct29 = (Label)e.Item.FindControl("lbl_Col29Pct");
            Label lbl_Pct30;
            lbl_Pct30 = (Label)e.Item.FindControl("lbl_Col30Pct");
            Label lbl_Pct31;
            lbl_Pct31 = (Label)e.Item.FindControl("lbl_Col31Pct");
            Label lbl_Pct32;
            lbl_Pct32 = (Label)e.Item.FindControl("lbl_Col32Pct");

            // PctN labels follow the same naming, with column 1 in lbl_PctN.
            Label lbl_PctN;
            lbl_PctN = (Label)e.Item.FindControl("lbl_Col1PctN");
            Label lbl_PctN2;
            lbl_PctN2 = (Label)e.Item.FindControl("lbl_Col2PctN");
            Label lbl_PctN3;
            lbl_PctN3 = (Label)e.Item.FindControl("lbl_Col3PctN");
            Label lbl_PctN4;
            lbl_PctN4 = (Label)e.Item.FindControl("lbl_Col4PctN");
            Label lbl_PctN5;
            lbl_PctN5 = (Label)e.Item.FindControl("lbl_Col5PctN");
            Label lbl_PctN6;
            lbl_PctN6 = (Label)e.Item.FindControl("lbl_Col6PctN");
            Label lbl_PctN7;
            lbl_PctN7 = (Label)e.Item.FindControl("lbl_Col7PctN");
            Label lbl_PctN8;
            lbl_PctN8 = (Label)e.Item.FindControl("lbl_Col8PctN");
            Label lbl_PctN9;
            lbl_PctN9 = (Label)e.Item.FindControl("lbl_Col9PctN");
            Label lbl_PctN10;
            lbl_PctN10 = (Label)e.Item.FindControl("lbl_Col10PctN");
            Label lbl_PctN11;
            lbl_PctN11 = (Label)e.Item.FindControl("lbl_Col11PctN");
            Label lbl_PctN12;
            lbl_PctN12 = (Label)e.Item.FindControl("lbl_Col12PctN");
            Label lbl_PctN13;
            lbl_PctN13 = (Label)e.Item.FindControl("lbl_Col13PctN");
            Label lbl_PctN14;
            lbl_PctN14 = (Label)e.Item.FindControl("lbl_Col14PctN");
            Label lbl_PctN15;
            lbl_PctN15 = (Label)e.Item.FindControl("lbl_Col15PctN");
            Label lbl_PctN16;
            lbl_PctN16 = (Label)e.Item.FindControl("lbl_Col16PctN");
            Label lbl_PctN17;
            lbl_PctN17 = (Label)e.Item.FindControl("lbl_Col17PctN");
            Label lbl_PctN18;
            lbl_PctN18 = (Label)e.Item.FindControl("lbl_Col18PctN");
            Label lbl_PctN19;
            lbl_PctN19 = (Label)e.Item.FindControl("lbl_Col19PctN");
            Label lbl_PctN20;
            lbl_PctN20 = (Label)e.Item.FindControl("lbl_Col20PctN");
            Label lbl_PctN21;
            lbl_PctN21 = (Label)e.Item.FindControl("lbl_Col21PctN");
            Label lbl_PctN22;
            lbl_PctN22 = (Label)e.Item.FindControl("lbl_Col22PctN");
            Label lbl_PctN23;
            lbl_PctN23 = (Label)e.Item.FindControl("lbl_Col23PctN");
            Label lbl_PctN24;
            lbl_PctN24 = (Label)e.Item.FindControl("lbl_Col24PctN");
            Label lbl_PctN25;
            lbl_PctN25 = (Label)e.Item.FindControl("lbl_Col25PctN");
            Label lbl_PctN26;
            lbl_PctN26 = (Label)e.Item.FindControl("lbl_Col26PctN");
            Label lbl_PctN27;
            lbl_PctN27 = (Label)e.Item.FindControl("lbl_Col27PctN");
            Label lbl_PctN28;
            lbl_PctN28 = (Label)e.Item.FindControl("lbl_Col28PctN");
            Label lbl_PctN29;
            lbl_PctN29 = (Label)e.Item.FindControl("lbl_Col29PctN");
            Label lbl_PctN30;
            lbl_PctN30 = (Label)e.Item.FindControl("lbl_Col30PctN");
            Label lbl_PctN31;
            lbl_PctN31 = (Label)e.Item.FindControl("lbl_Col31PctN");
            Label lbl_PctN32;
            lbl_PctN32 = (Label)e.Item.FindControl("lbl_Col32PctN");

            #endregion
            #region "if scale based then true else false"
            // Exactly one of the two labels in each column is visible, so each cell shows either
            // the scale-based value or the standard one.
            if (b_Col1IsGradeScaleBased)
            {
                lbl_PctN.Visible = true;
                lbl_Pct.Visible = false;
            }
            else
            {
                lbl_PctN.Visible = false;
                lbl_Pct.Visible = true;
            }

            if (b_Col2IsGradeScaleBased)
            {
                lbl_PctN2.Visible = true;
                lbl_Pct2.Visible = false;
            }
            else
            {
                lbl_PctN2.Visible = false;
                lbl_Pct2.Visible = true;
            }
            if (b_Col3IsGradeScaleBased)
            {
                lbl_PctN3.Visible = true;
                lbl_Pct3.Visible = false;
            }
            else
            {
                lbl_PctN3.Visible = false;
                lbl_Pct3.Visible = true;
            }
            if (b_Col4IsGradeScaleBased)
            {
                lbl_PctN4.Visible = true;
                lbl_Pct4.Visible = false;
            }
            else
            {
                lbl_PctN4.Visible = false;
                lbl_Pct4.Visible = true;
            }
            if (b_Col5IsGradeScaleBased)
            {
                lbl_PctN5.Visible = true;
                lbl_Pct5.Visible = false;
            }
            else
            {
                lbl_PctN5.Visible = false;
                lbl_Pct5.Visible = true;
            }

            if (b_Col6IsGradeScaleBased)
            {
                lbl_PctN6.Visible = true;
                lbl_Pct6.Visible = false;
            }
            else
            {
                lbl_PctN6.Visible = false;
                lbl_Pct6.Visible = true;
            }
            if (b_Col7IsGradeScaleBased)
            {
                lbl_PctN7.Visible = true;
                lbl_Pct7.Visible = false;
            }
            else
            {
                lbl_PctN7.Visible = false;
                lbl_Pct7.Visible = true;
            }
            if (b_Col8IsGradeScaleBased)
            {
                lbl_PctN8.Visible = true;
                lbl_Pct8.Visible = false;
            }
            else
            {
                lbl_PctN8.Visible = false;
                lbl_Pct8.Visible = true;
            }
            if (b_Col9IsGradeScaleBased)
            {
                lbl_PctN9.Visible = true;
                lbl_Pct9.Visible = false;
            }
            else
            {
                lbl_PctN9.Visible = false;
                lbl_Pct9.Visible = true;
            }

            if (b_Col10IsGradeScaleBased)
            {
                lbl_PctN10.Visible = true;
                lbl_Pct10.Visible = false;
            }
            else
            {
                lbl_PctN10.Visible = false;
                lbl_Pct10.Visible = true;
            }
            if (b_Col11IsGradeScaleBased)
            {
                lbl_PctN11.Visible = true;
                lbl_Pct11.Visible = false;
            }
            else
            {
                lbl_PctN11.Visible = false;
                lbl_Pct11.Visible = true;
            }
            if (b_Col12IsGradeScaleBased)
            {
                lbl_PctN12.Visible = true;
                lbl_Pct12.Visible = false;
            }
            else
            {
                lbl_PctN12.Visible = false;
                lbl_Pct12.Visible = true;
            }
            if (b_Col13IsGradeScaleBased)
            {
                lbl_PctN13.Visible = true;
                lbl_Pct13.Visible = false;
            }
            else
            {
                lbl_PctN13.Visible = false;
                lbl_Pct13.Visible = true;
            }
            if (b_Col14IsGradeScaleBased)
            {
                lbl_PctN14.Visible = true;
                lbl_Pct14.Visible = false;
            }
            else
            {
                lbl_PctN14.Visible = false;
                lbl_Pct14.Visible = true;
            }

            if (b_Col15IsGradeScaleBased)
            {
                lbl_PctN15.Visible = true;
                lbl_Pct15.Visible = false;
            }
            else
            {
                lbl_PctN15.Visible = false;
                lbl_Pct15.Visible = true;
            }
            if (b_Col16IsGradeScaleBased)
            {
                lbl_PctN16.Visible = true;
                lbl_Pct16.Visible = false;
            }
            else
            {
                lbl_PctN16.Visible = false;
                lbl_Pct16.Visible = true;
            }
            if (b_Col17IsGradeScaleBased)
            {
                lbl_PctN17.Visible = true;
                lbl_Pct17.Visible = false;
            }
            else
            {
                lbl_PctN17.Visible = false;
                lbl_Pct17.Visible = true;
            }
            if (b_Col18IsGradeScaleBased)
            {
                lbl_PctN18.Visible = true;
                lbl_Pct18.Visible = false;
            }
            else
            {
                lbl_PctN18.Visible = false;
                lbl_Pct18.Visible = true;
            }
            if (b_Col19IsGradeScaleBased)
            {
                lbl_PctN19.Visible = true;
                lbl_Pct19.Visible = false;
            }
            else
            {
                lbl_PctN19.Visible = false;
                lbl_Pct19.Visible = true;
            }

            if (b_Col20IsGradeScaleBased)
            {
                lbl_PctN20.Visible = true;
                lbl_Pct20.Visible = false;
            }
            else
            {
                lbl_PctN20.Visible = false;
                lbl_Pct20.Visible = true;
            }
            if (b_Col21IsGradeScaleBased)
            {
                lbl_PctN21.Visible = true;
                lbl_Pct21.Visible = false;
            }
            else
            {
                lbl_PctN21.Visible = false;
                lbl_Pct21.Visible = true;
            }
            if (b_Col22IsGradeScaleBased)
            {
                lbl_PctN22.Visible = true;
                lbl_Pct22.Visible = false;
            }
            else
            {
                lbl_PctN22.Visible = false;
                lbl_Pct22.Visible = true;
            }
            if (b_Col23IsGradeScaleBased)
            {
                lbl_PctN23.Visible = true;
                lbl_Pct23.Visible = false;
            }
            else
            {
                lbl_PctN23.Visible = false;
                lbl_Pct23.Visible = true;
            }
            if (b_Col24IsGradeScaleBased)
            {
                lbl_PctN24.Visible = true;
                lbl_Pct24.Visible = false;
            }
            else
            {
                lbl_PctN24.Visible = false;
                lbl_Pct24.Visible = true;
            }

            if (b_Col25IsGradeScaleBased)
            {
                lbl_PctN25.Visible = true;
                lbl_Pct25.Visible = false;
            }
            else
            {
                lbl_PctN25.Visible = false;
                lbl_Pct25.Visible = true;
            }
            if (b_Col26IsGradeScaleBased)
            {
                lbl_PctN26.Visible = true;
                lbl_Pct26.Visible = false;
            }
            else
            {
                lbl_PctN26.Visible = false;
                lbl_Pct26.Visible = true;
            }
            if (b_Col27IsGradeScaleBased)
            {
                lbl_PctN27.Visible = true;
                lbl_Pct27.Visible = false;
            }
            else
            {
                lbl_PctN27.Visible = false;
                lbl_Pct27.Visible = true;
            }
            if (b_Col28IsGradeScaleBased)
            {
                lbl_PctN28.Visible = true;
                lbl_Pct28.Visible = false;
            }
            else
            {
                lbl_PctN28.Visible = false;
                lbl_Pct28.Visible = true;
            }
            if (b_Col29IsGradeScaleBased)
            {
                lbl_PctN29.Visible = true;
                lbl_Pct29.Visible = false;
            }
            else
            {
                lbl_PctN29.Visible = false;
                lbl_Pct29.Visible = true;
            }

            if (b_Col30IsGradeScaleBased)
            {
                lbl_PctN30.Visible = true;
                lbl_Pct30.Visible = false;
            }
            else
            {
                lbl_PctN30.Visible = false;
                lbl_Pct30.Visible = true;
            }
            if (b_Col31IsGradeScaleBased)
            {
                lbl_PctN31.Visible = true;
                lbl_Pct31.Visible = false;
            }
            else
            {
                lbl_PctN31.Visible = false;
                lbl_Pct31.Visible = true;
            }
            // Column 32 is the last block; a template with more columns would need another lookup
            // and toggle here.
            if (b_Col32IsGradeScaleBased)
            {
                lbl_PctN32.Visible = true;
                lbl_Pct32.Visible = false;
            }
            else
            {
                lbl_PctN32.Visible = false;
                lbl_Pct32.Visible = true;
            }
            #endregion
        }
    }

    /// <summary>
    /// Runs for every repeater item. It fills the header labels, shows or hides the activity and
    /// tag placeholders, and shows page breaks when cb_page is checked.
    /// </summary>
    protected void rpt_main_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // isTagUsed is not kept between requests, so CheckForTags runs its query here for every
        // item, header and footer included, before the tag checks below.
        CheckForTags();
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label control_school_name;
            Label control_school_year;
            Label control_day;
            PlaceHolder control_activity;
            PlaceHolder control_tag;
            control_school_name = (Label)e.Item.FindControl("lbl_school_name");
            control_school_year = (Label)e.Item.FindControl("lbl_school_year");
            control_day = (Label)e.Item.FindControl("lbl_day");
            control_activity = (PlaceHolder)e.Item.FindControl("ph_activity_display");
            control_tag = (PlaceHolder)e.Item.FindControl("ph_tag_display");

            control_school_name.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // The year label is the session year, a hyphen, and the next year, so a session year Y
            // shows as Y-(Y+1).
            control_school_year.Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
            // Header placeholders are optional: a null lookup skips its toggle. The activity
            // heading shows only for orders AC and B, the orders whose query joined activities.
            control_day.Text = pDayLabelText;

            //decide if the activity column should be display or not...
            if (control_activity != null)
                if ((rbl_order.SelectedValue == "AC") || (rbl_order.SelectedValue == "B"))
                    control_activity.Visible = true;
                else
                    control_activity.Visible = false;

            //decide if the tag should be displayed or not...
            if (control_tag != null)
                if (isTagUsed)
                    control_tag.Visible = true;
                else
                    control_tag.Visible = false;
        }
        // Data rows use the same activity and tag rules as the header, so the cells line up with
        // the headings.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            PlaceHolder ph_activity = (PlaceHolder)e.Item.FindControl("ph_activity");
            PlaceHolder ph_activity_label = (PlaceHolder)e.Item.FindControl("ph_activity_label");
            PlaceHolder ph_tag = (PlaceHolder)e.Item.FindControl("ph_tag");

            //decide if the activity column should be display or not...
            if (ph_activity != null)
                if ((rbl_order.SelectedValue == "AC") || (rbl_order.SelectedValue == "B"))
                    ph_activity.Visible = true;
                else
                    ph_activity.Visible = false;

            //decide if the label column should be display or not...
            if (ph_activity_label != null)
                if ((rbl_order.SelectedValue == "AC") || (rbl_order.SelectedValue == "B"))
                    ph_activity_label.Visible = true;
                else
                    ph_activity_label.Visible = false;

            //decide if the tag should be displayed or not...

            if (ph_tag != null)
                if (isTagUsed)
                    ph_tag.Visible = true;
                else
                    ph_tag.Visible = false;
        }


        //Is the page break option selected?
        if (cb_page.Checked)
        {
            // lbl_PageBreakBefore carries the Y or N set by InsertPageBreaksBetweenStudents, and
            // the row's ph_page_break is shown only on Y.
            if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
            {
                //get the page break option 
                bool show_page_break = false;
                // When cb_page is checked, the item template must contain lbl_PageBreakBefore and
                // ph_page_break, since both are cast and used with no null check.
                if (((Label)e.Item.FindControl("lbl_PageBreakBefore")).Text == "Y")
                    show_page_break = true;

                //Turn the page break on...
                ((PlaceHolder)e.Item.FindControl("ph_page_break")).Visible = show_page_break;
                // A break row repeats the school name, year and day, so those three labels must
                // also be in the item template.
                if (show_page_break)
                {
                    //for subsequent header pages, fill in the header labels again...
                    Label control_school_name1;
                    Label control_school_year1;
                    Label control_day1;
                    control_school_name1 = (Label)e.Item.FindControl("lbl_school_name");
                    control_school_year1 = (Label)e.Item.FindControl("lbl_school_year");
                    control_day1 = (Label)e.Item.FindControl("lbl_day");

                    // Uses the same building name and year formula as the header, so each printed
                    // page carries matching headings.
                    control_school_name1.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                    control_school_year1.Text = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
                    control_day1.Text = pDayLabelText;
                }
            }
        }
    }
    /// <summary>
    /// Moves rows whose ActivityName is empty, NULL included since DBNull reads as empty, into a
    /// new table with the same columns, and returns that table. The input table is changed too: the
    /// moved rows are deleted, and AcceptChanges removes them, so the caller's table then holds
    /// only rows with an activity.
    /// </summary>
    protected DataTable StudentsInNoActivity(DataTable dt_activity)
    {
        DataTable dt_act = dt_activity.Clone();
        for (int i = 0; i < dt_activity.Rows.Count; i++)
        {
            // Compares text, so a DBNull and an empty string are treated alike.
            if (dt_activity.Rows[i]["ActivityName"].ToString() == "")
            {
                DataRow dr_in = dt_act.NewRow();
                dr_in = dt_activity.Rows[i];
                // ImportRow copies the row, keeping its values, into dt_act before the original is
                // marked deleted.
                dt_act.ImportRow(dr_in);
                dt_activity.Rows[i].Delete();
            }
        }
        // Commits the deletions, so the caller's later DataView sees none of the moved rows.
        dt_activity.AcceptChanges();

        return dt_act;
    }

    /// <summary>
    /// Sets and returns isTagUsed: true when any member student counted in attendance has a tag row
    /// with a TagNumber.
    /// </summary>
    protected bool CheckForTags()

    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string tagTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");
        isTagUsed = false;

        // The building number comes from the current building settings and is converted to int for
        // the filter.
        int buildingnumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string wherebuildingclause = "";
        // A building number of 0 or less adds no building filter, so students in all buildings are
        // checked.
        if (buildingnumber > 0)
            wherebuildingclause = "AND s.DbBuildingNumber = " + buildingnumber.ToString() + " ";

        // The left join gives a NULL TagNumber group for students with no matching tag; GROUP BY
        // returns one row per distinct tag.
        string query = "SELECT tt.TagNumber ,  tt.Tag FROM " + studentsTable + " s " +
                         "LEFT JOIN " + tagTable + " tt ON (tt.TagNumber = s.TagNumber) " +
                         "WHERE 1=1 " + wherebuildingclause + "AND s.IsMember = 1 AND s.IncludeInAttendance = 1 " +
                         "GROUP BY tt.Tag, tt.TagNumber ORDER BY tt.Tag;";
        DataTable dt_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        for (int i = 0; i < dt_data.Rows.Count; i++)
        {
            // Stops at the first non-empty TagNumber; the NULL group reads as empty and is
            // skipped.
            if (!string.IsNullOrEmpty(dt_data.Rows[i]["TagNumber"].ToString()))
            {
                isTagUsed = true;
                return isTagUsed;
            }
        }

        // Returns false when no row has a tag, including when the query returns no rows.
        return isTagUsed;
    }
}
