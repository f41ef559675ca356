/*
 * Produces a midterm grade report for the current building. The user picks grade types (term-code
 * strings), grade values and a student grade range. search runs one query over students, scheduled
 * grades, course sections, courses, grading schemes and teachers. It keeps each grade whose term
 * code, grade type and value all match the picks. AddMainDataTableRow labels each match and stores
 * it in a local table, or in view state for activity-order rows with no activity. btn_Search_Click
 * sorts the result into the GridView, and btn_export_Click renames its columns and passes it to an
 * export routine through Session. Page_Load fills the pick lists only on the first request.
 */
using System;
using System.Data;
using System.Net.Mail;
using System.Runtime.CompilerServices;


using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using System.Drawing.Text;
using System.Resources;

using TelmeLio;
using BririVio;



/// <summary>
/// Code-behind for the report page. Every postback rebuilds the report from the current control
/// state by calling search again. Only dt_noActivityStudents carries report data between requests,
/// in view state.
/// </summary>
public class midterm_grade_report : System.Web.UI.Page
{
    /// <summary>
    /// Controls declared in the page markup, which ASP.NET binds to these fields by matching ID.
    /// The two panels are shown alternately by Page_Load depending on the district login check.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected Label lbl_course_grade_types;
    protected Label lbl_course_grades;
    /// <summary>
    /// Multi-select list of grade types. search compares the value of each selected item, as a
    /// string, with term-code literals such as "4", "11" or "18", so item values must be exactly
    /// those codes.
    /// </summary>
    protected ListBox lbox_course_grade_types;
    protected Label lbl_grade_from;
    /// <summary>
    /// Both range dropdowns are bound to the same grade table, with GradeNumber as the value.
    /// search reads those values as plain numbers or as K-prefixed kindergarten codes.
    /// </summary>
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected Label lbl_order;
    /// <summary>
    /// Order selector. btn_Search_Click sorts by its value "S", "T", "B" or "A". The value "A" also
    /// makes search join activities and makes AddMainDataTableRow split rows by activity.
    /// </summary>
    protected RadioButtonList rbl_order;
    protected Button btn_Search;
    protected Button btn_print;
    protected Button btn_export;
    /// <summary>
    /// Multi-select list of grade values. Each value is a grade-value LineNumber, so a selected "3"
    /// matches a stored midterm grade of 3 through course_grade.ToString().
    /// </summary>
    protected ListBox lbox_grade_values;
    protected progress ucProgress;
    protected Panel pnl_data;
    /// <summary>
    /// Update panel holding the results. btn_Search_Click calls Update on it after binding the
    /// grid.
    /// </summary>
    protected UpdatePanel update_panel_data;
    protected Label lbl_title;
    /// <summary>
    /// Result grid. search shows or hides its column at index 9 depending on whether activity order
    /// is selected.
    /// </summary>
    protected GridView gv_main;

    /// <summary>
    /// View-state table for activity-order rows whose ActivityName is empty. It survives postbacks,
    /// so btn_Search_Click can append it after the sorted activity rows. search sets it to null at
    /// the start of each run, and AddMainDataTableRow creates it on first use by cloning the main
    /// table's columns.
    /// </summary>
    public DataTable dt_noActivityStudents
    {
        get
        {
            // Missing view-state entries come back as null from the cast. The getter therefore
            // returns null until a table has been stored, and again after search clears it.
            DataTable dt = (DataTable)ViewState["dt_noActivityStudents"];

            if (dt != null)
            {
                return (dt);
            }
            else
            {
                return (null);
            }
        }
        set
        {
            // Assigning null stores null under the same key, which is how search resets the table
            // before building a new report.
            ViewState["dt_noActivityStudents"] = value;
        }
    }
    /// <summary>
    /// Runs on every request, but only the first request sets up the form. Postbacks keep the list
    /// contents and selections through view state, so reloading them here would wipe the user's
    /// choices.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // The export button must cause a full postback rather than a partial update. Without this
        // registration, the file the export routine sends would not reach the browser from inside
        // an update panel.
        ScriptManager sManager = ScriptManager.GetCurrent(Page);
        sManager.RegisterPostBackControl(btn_export);


        // The first-load setup below happens once. Later postbacks skip straight to the button
        // handlers.
        if (!this.Page.IsPostBack)
        {
            // Chooses between the two panels from the district login check. Only the branch that
            // shows pnl_notindistrict continues to fill the lists. The other branch returns,
            // leaving the search controls unpopulated.
            if (!(Lic_Specs.LoggedIntoDistrict())) // true if district
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Leaves Page_Load early, so the dropdowns, grade-value list, title and print
                // button are not set up in this branch.
                return;
            }

            CurrentUserSettings.GetCurrentUserPriv(3);



            //student tables
            LoadGrades();
            // Selecting the first "from" item and the last "to" item makes the default range span
            // every grade in the order the grade table returned them.
            ddl_grade_from.SelectedIndex = 0;
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;


            // Fills the grade-value list after the range dropdowns. The order does not matter
            // because neither depends on the other.
            LoadGradeValues();

            //total
            lbl_title.Visible = false;
            // Printing is disabled until btn_Search_Click has produced results, and the title
            // stays hidden until then.
            btn_print.Enabled = false;
        }
    }

    /// <summary>
    /// Binds the same grade table to both range dropdowns. Each item shows Grade and carries
    /// GradeNumber as its value, which the range filter in search parses.
    /// </summary>
    protected void LoadGrades()
    {
        // The table comes from NorleTro.Student.LoadGradesAllBuilding and must contain Grade and
        // GradeNumber columns for the bindings below.
        DataTable dt = NorleTro.Student.LoadGradesAllBuilding(false);

        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
    }

    /// <summary>
    /// Fills the grade-value picker from the year-and-building grade-value table. Each item's value
    /// is the LineNumber that search compares with stored midterm grades.
    /// </summary>
    protected void LoadGradeValues()
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");

        string query = "SELECT LineNumber, CAST(CONCAT(LineNumber, ' - ', (CASE WHEN LineNumber = 0 THEN 'None' ELSE Name END)) AS CHAR) AS Name " + "FROM " + tablename + ";";

        // Rows are bound in the order the query returns them, since the query has no ORDER BY.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

        lbox_grade_values.DataTextField = "Name";
        lbox_grade_values.DataValueField = "LineNumber";
        lbox_grade_values.DataSource = dt;
        lbox_grade_values.DataBind();
    }

    /// <summary>
    /// Exports the current report as comma-delimited text. It reruns search with the current
    /// control state rather than reusing the grid, so the exported rows follow the filters on
    /// screen but are not sorted like the grid.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // In order "A", search places rows with an empty ActivityName in dt_noActivityStudents
        // instead of the returned table, so only rows that have an activity reach this export.
        DataTable dt = search();

        // Renames columns to the export headings. Each column must exist, because the indexer
        // returns null for an unknown name and the assignment would then throw. Period, GradeType
        // and ActivityName keep their internal names.
        dt.Columns["StudentName"].ColumnName = "Name";
        dt.Columns["StudentID"].ColumnName = "Number";
        dt.Columns["CourseGrade"].ColumnName = "Mark";
        dt.Columns["CourseName"].ColumnName = "Course";
        dt.Columns["CourseNum"].ColumnName = "Crs #";
        dt.Columns["TeacherName"].ColumnName = "Teacher";
        dt.Columns["StudentGrade"].ColumnName = "Grade";

        // The export routine is called without arguments, so these four Session entries are the
        // only way this handler passes the file name, delimiter, header row count and data to it.
        Session["ExportFileName"] = "Midterm_Grade_Report.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        // Stores the live DataTable with the renamed columns. It is not copied before being placed
        // in Session.
        Session["ExportFileDataTable"] = dt;

        // Hands off to the shared export routine once every Session value above is in place. The
        // call must stay last.
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Labels one matching grade and stores it as a report row. The numeric grade is turned into
    /// its name from dt_grade_values. In activity order, the row goes to dt_main when activity_name
    /// is non-empty and to the view-state table otherwise. In all other orders, every row goes to
    /// dt_main and ActivityName stays DBNull. search calls this once for each grade type that
    /// passes both filters, so one source row can yield several report rows.
    /// </summary>
    protected void AddMainDataTableRow(string student_name, long student_id, int student_grade, string course_name, string activity_name, int course_number, int period, string teacher_name, string grade_type, int course_grade, DataTable dt_grade_values, DataTable dt_main)
    {
        string course_grade_name = "";
        // Scans the grade-value rows for a LineNumber equal to course_grade. For example, a grade
        // of 3 with a row (3, "B") gives "B", and a grade of 0 gives "None" whatever the table
        // holds. A grade missing from the table leaves the label empty.
        for (int i = 0; i < dt_grade_values.Rows.Count; i++)
        {
            if (course_grade == Convert.ToInt32(dt_grade_values.Rows[i]["LineNumber"]))
            {
                if (course_grade != 0)
                {
                    course_grade_name = dt_grade_values.Rows[i]["Name"].ToString();
                    break;
                }
                else
                {
                    course_grade_name = "None";
                    break;
                }
            }
        }

        // Outside activity order the ActivityName column is never set, so the DataTable fills it
        // with DBNull.
        if (rbl_order.SelectedValue != "A")
        {
            DataRow dr = dt_main.NewRow();

            dr["StudentName"] = student_name;
            dr["StudentID"] = student_id;
            dr["StudentGrade"] = student_grade;
            dr["CourseName"] = course_name;
            dr["CourseNum"] = course_number;
            dr["Period"] = period;
            dr["TeacherName"] = teacher_name;
            dr["GradeType"] = grade_type;
            dr["CourseGrade"] = course_grade_name;

            dt_main.Rows.Add(dr);
        }
        else
        {
            if (dt_noActivityStudents == null)
            {
                // Creates the side table on first use with dt_main's columns (Clone copies the
                // schema, not the rows). Rows built from it then have the same shape and can be
                // merged later in btn_Search_Click.
                dt_noActivityStudents = dt_main.Clone();
            }

            // An empty activity_name comes from a DBNull ActivityName, which is what the LEFT JOIN
            // in search yields for a student with no activity row. Such students are kept apart
            // here.
            if (activity_name != "")
            {
                DataRow dr = dt_main.NewRow();

                dr["StudentName"] = student_name;
                dr["StudentID"] = student_id;
                dr["StudentGrade"] = student_grade;
                dr["CourseName"] = course_name;
                dr["CourseNum"] = course_number;
                dr["Period"] = period;
                dr["TeacherName"] = teacher_name;
                dr["GradeType"] = grade_type;
                dr["CourseGrade"] = course_grade_name;
                dr["ActivityName"] = activity_name;

                dt_main.Rows.Add(dr);
            }
            else
            {
                // The row is created from dt_noActivityStudents itself, because a DataRow can only
                // be added to the table that created it.
                DataRow dr = dt_noActivityStudents.NewRow();

                dr["StudentName"] = student_name;
                dr["StudentID"] = student_id;
                dr["StudentGrade"] = student_grade;
                dr["CourseName"] = course_name;
                dr["CourseNum"] = course_number;
                dr["Period"] = period;
                dr["TeacherName"] = teacher_name;
                dr["GradeType"] = grade_type;
                dr["CourseGrade"] = course_grade_name;
                dr["ActivityName"] = activity_name;

                dt_noActivityStudents.Rows.Add(dr);
            }
        }
    }

    /// <summary>
    /// Turns user-supplied text into an integer literal for SQL by parsing and reformatting it.
    /// Anything that does not parse becomes "0". For example, "7" gives "7", "K" and "" give "0",
    /// and "-2" gives "-2". Only the digits of a valid int can therefore reach the query text
    /// through this method.
    /// </summary>
    protected static string ToSqlInteger(string value)
    {
        int number;
        return int.TryParse(value, out number) ? number.ToString() : "0";
    }

    /// <summary>
    /// Builds the report table. It clears dt_noActivityStudents, loads grade names, and defines the
    /// ten result columns. It then collects the selected grade types and values, turns the grade
    /// range into SQL, and runs one joined query. Each returned row is expanded per term code into
    /// zero or more report rows through AddMainDataTableRow. It also sets the visibility of grid
    /// column 9, so calling it from the export handler changes the grid too.
    /// </summary>
    protected DataTable search()
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_scheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tablename_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tablename_courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tablename_gradeValues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string tablename_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tablename_gradingSchemes = "static_gradingschemes";
        string tablename_activityStudents = "";
        string tablename_activityCodes = "";
        // School year from the session. It limits the activity join to that year and chooses, per
        // row, whether the report shows UserCourseID or CourseNum as the course number.
        // Convert.ToInt16 yields 0 for a missing session value.
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        tablename_activityStudents = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        tablename_activityCodes = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");

        // Clears rows from any earlier run. AddMainDataTableRow then starts a fresh side table,
        // and btn_Search_Click never appends stale no-activity rows.
        dt_noActivityStudents = null;

        // Unlike LoadGradeValues, this loads the raw Name, so report labels show only the name,
        // not the "n - Name" display text.
        string query = "SELECT LineNumber, Name " + "FROM " + tablename_gradeValues + ";";
        DataTable grade_values = DataAccess.RunSqlQuerywithDataTable(query);

        //prepare main datatable
        DataTable dt_main = new DataTable();
        // Defines the ten report columns. Their names and types must match the assignments in
        // AddMainDataTableRow, the sort expressions in btn_Search_Click and the renames in
        // btn_export_Click.
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StudentID";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "StudentGrade";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CourseNum";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "Period";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "TeacherName";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GradeType";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseGrade";
        dt_main.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ActivityName";
        // ActivityName is always defined but only filled in activity order. This keeps dt_main and
        // its clone identical in shape in every order.
        dt_main.Columns.Add(dc);

        //==get parameters==
        //course grade types
        string[] course_grade_types = new string[lbox_course_grade_types.Items.Count];
        // Copies the selected grade-type values into the front of an array sized for every list
        // item. Unused slots stay null, and count1 ends at the number of selections.
        int count1 = 0;
        for (int i = 0; i < lbox_course_grade_types.Items.Count; i++)
        {
            if (lbox_course_grade_types.Items[i].Selected == true)
            {
                course_grade_types[count1] = lbox_course_grade_types.Items[i].Value;
                count1++;
            }
        }

        //grade values
        string[] grade_values_selected = new string[lbox_grade_values.Items.Count];
        // Same compaction for the grade-value selections. With items 0 to 5 and only "2" and "4"
        // selected, the array becomes { "2", "4", null, null, null, null }.
        int count2 = 0;
        for (int i = 0; i < lbox_grade_values.Items.Count; i++)
        {
            if (lbox_grade_values.Items[i].Selected == true)
            {
                grade_values_selected[count2] = lbox_grade_values.Items[i].Value;
                count2++;

                string temp5 = lbox_grade_values.Items[i].Text;
            }
        }

        //grade
        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;

        // Turns the two range values into an SQL condition beginning with AND, appended after the
        // building filter. Values containing "K" are kindergarten codes. Their second character is
        // the group number, so they must be at least two characters long for Substring(1, 1).
        // Kindergarten rows are those with s.Grade = 0, split by s.KindergartenGroup.
        string grade_idstring = "";
        if (grade_from.Contains("K") && grade_to.Contains("K"))
        {
            string kg_from = ToSqlInteger(grade_from.Substring(1, 1));
            string kg_to = ToSqlInteger(grade_to.Substring(1, 1));

            // Both ends are kindergarten codes. A nonzero start with a zero end takes the groups
            // from the start up to 6 plus group 0. For example, "K2" to "K0" gives
            // KindergartenGroup = 0 OR BETWEEN 2 AND 6, with Grade = 0. Otherwise a plain BETWEEN
            // is used, so "K1" to "K3" gives groups 1 to 3.
            if (kg_from != "0" && kg_to == "0")
            {
                grade_idstring = grade_idstring + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kg_from + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                grade_idstring = grade_idstring + "AND s.KindergartenGroup BETWEEN " + kg_from + " AND " + kg_to + " AND s.Grade = 0 ";
            }
        }
        else if (grade_from.Contains("K") == true && grade_to.Contains("K") == false)
        {
            string kg_from = ToSqlInteger(grade_from.Substring(1, 1));
            if (kg_from != "0")
            {
                grade_idstring = grade_idstring + "AND (((s.KindergartenGroup BETWEEN " + kg_from + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(grade_to) + ")) ";
            }
            else
            {
                // With group 0 as the start, only group-0 kindergarten rows are kept, together
                // with grades 1 through the end.
                grade_idstring = grade_idstring + "AND ((s.KindergartenGroup = " + kg_from + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlInteger(grade_to) + ")) ";
            }
        }
        else
        {
            // Numeric ranges and a numeric start with a kindergarten end both land here.
            // ToSqlInteger turns any K value into 0, so "3" to "8" gives Grade BETWEEN 3 AND 8.
            grade_idstring = grade_idstring + "AND s.Grade BETWEEN " + ToSqlInteger(grade_from) + " AND " + ToSqlInteger(grade_to) + " ";
        }

        //==modify datatable and view display order==
        string activity_select = "";
        string activity_join = "";
        // Activity order adds the activity name to the SELECT and two LEFT JOINs. Students without
        // an activity still come back, with ActivityName NULL. A student in several activities
        // comes back once per activity, so their grades repeat for each one.
        if (rbl_order.SelectedValue == "A")
        {
            // Grid column 9 is shown only in activity order. This is set here, so a search
            // triggered by the export button toggles it as well.
            gv_main.Columns[9].Visible = true;
            activity_select = ", adm.ActivityName ";
            activity_join = "LEFT JOIN " + tablename_activityStudents + " ast ON ast.StuRefNum = s.StuRefNum AND ast.Year = " + year.ToString() + " LEFT JOIN " + tablename_activityCodes + " adm ON adm.AutoSequenceID = ast.ActivityCodeSequenceID ";
        }
        else
        {
            gv_main.Columns[9].Visible = false;
        }

        // One query for all matching course grades of members in the current building. DISTINCT
        // removes duplicate joined rows. Sections need a TermCode other than NULL or 0 and a
        // Period other than NULL or 255. Courses must have IsReportCard = 1. The teacher join is
        // LEFT, so sections without a teacher still appear, with TeacherName NULL. All the midterm
        // grade columns are fetched, and the loop below picks the relevant ones by term code.
        query = "SELECT DISTINCT CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.StudentID , s.Grade , c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.IsTermExam , cs.TermCode , cs.Period , IFNULL(cs.Teacher, 0) AS TeacherNumber , t.Teacher AS TeacherName , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , sg.ExamGradeMid , sg.YearGradeMid , sg.Qtr1GradeMid , sg.Qtr2GradeMid , sg.Qtr3GradeMid , sg.Qtr4GradeMid , sg.Sem1GradeMid , sg.Sem2GradeMid , sg.Tri1GradeMid , sg.Tri2GradeMid , sg.Tri3GradeMid , sg.Hex1GradeMid , sg.Hex2GradeMid , sg.Hex3GradeMid , sg.Hex4GradeMid , sg.Hex5GradeMid , sg.Hex6GradeMid , sg.SummerGradeMid " + activity_select +
"FROM " + tablename_students + " s " + "JOIN " + tablename_scheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum " + "JOIN " + tablename_courseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " + "JOIN " + tablename_courses + " c ON c.CourseNum = cs.CourseNum " + "JOIN " + tablename_gradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID " + "LEFT JOIN " + tablename_teachers + " t ON t.TeacherNumber = cs.Teacher " + activity_join + "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                grade_idstring +
                "AND s.IsMember = 1 " +
                "AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 " +
                "AND cs.Period IS NOT NULL AND cs.Period<>255 " +
                "AND c.IsReportCard=1;";

        // The rows are not ordered. Ordering happens later in btn_Search_Click.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);

        int coursenum_userCourseID = 0;
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string student_name = dt.Rows[i]["StudentName"].ToString();
            long student_id = Convert.ToInt64(dt.Rows[i]["StudentID"]);
            int student_grade = Convert.ToInt32(dt.Rows[i]["Grade"]);
            string course_name = dt.Rows[i]["CourseName"].ToString();

            // From the year threshold in this comparison onward, the report shows the course's
            // UserCourseID. Earlier years show CourseNum. Either value is converted with
            // Convert.ToInt32, so it must be a non-null number.
            if (year >= 2021)
            {
                coursenum_userCourseID = Convert.ToInt32(dt.Rows[i]["UserCourseID"]);
            }
            else
            {
                coursenum_userCourseID = Convert.ToInt32(dt.Rows[i]["CourseNum"]);
            }

            // TermCode drives the switch below. It is neither NULL nor 0 here, because the query
            // excludes those.
            int termCode = Convert.ToInt32(dt.Rows[i]["TermCode"]);
            int course_grade = 0;

            int course_termType = Convert.ToInt32(dt.Rows[i]["CourseTermType"]);
            int period = Convert.ToInt32(dt.Rows[i]["Period"]);

            // A section without a matching teacher gives DBNull, which ToString turns into an
            // empty teacher name rather than an error.
            string teacher_name = dt.Rows[i]["TeacherName"].ToString();


            // ActivityName only exists in the result set in activity order, so it is read only
            // then. DBNull becomes "", which AddMainDataTableRow treats as no activity.
            string activity_name = "";
            if (rbl_order.SelectedValue == "A")
            {
                activity_name = dt.Rows[i]["ActivityName"].ToString();
            }

            string grade_type = "";

            // IsTermExam enables the "Exam" check that follows almost every case. The
            // grading-scheme flags below decide which term and sub-term grades are checked.
            // Convert.ToBoolean accepts numeric 0 or 1 as well as boolean values.
            bool isTermGrade_course = Convert.ToBoolean(dt.Rows[i]["IsTermExam"]);

            //Term Grades
            bool isYearSem1Gr = Convert.ToBoolean(dt.Rows[i]["IsYearSem1Gr"]);
            bool isTermGrade = Convert.ToBoolean(dt.Rows[i]["IsTermGrade"]);
            bool isSubTerm1Gr = Convert.ToBoolean(dt.Rows[i]["IsSubTerm1Gr"]);
            bool isSubTerm2Gr = Convert.ToBoolean(dt.Rows[i]["IsSubTerm2Gr"]);
            bool isSubTerm3Gr = Convert.ToBoolean(dt.Rows[i]["IsSubTerm3Gr"]);

            // Each term code maps to the midterm grade columns it can report. A check runs only
            // when its grade-type code was selected. It then reads that column, which must be
            // non-null for Convert.ToInt32, and adds a row labelled with the grade type if the
            // value was selected too. For example, with code 4, types {"4", "18"}, values {"2"},
            // Qtr1GradeMid 2 and ExamGradeMid 5, one "Qtr 1" row is added, and the exam adds
            // nothing. Term codes with no case produce no rows.
            switch (termCode)
            {
                case 11: //hex 1
                    // A single-period code checks just its own column, with no grading-scheme flag
                    // required. Codes 11 to 16 and 4 to 7 all follow this pattern.
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "11"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Hex1GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Hex 1";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    // Grade-type code "18" stands for the exam grade. It is added alongside the
                    // term grade for exam courses, so one source row can produce two report rows
                    // with different GradeType values.
                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                case 12: //hex 2
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "12"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Hex2GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Hex 2";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                case 13: //hex 3
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "13"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Hex3GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Hex 3";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                case 14: //hex 4
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "14"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Hex4GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Hex 4";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                case 15: //hex 5
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "15"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Hex5GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Hex 5";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                case 16: //hex 6
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "16"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Hex6GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Hex 6";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }


                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                case 4: //qtr1
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "4"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Qtr1GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Qtr 1";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                case 5: //qtr2
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "5"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Qtr2GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Qtr 2";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                case 6: //qtr3
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "6"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Qtr3GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Qtr 3";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }


                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    break;

                case 7: //qtr4
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "7"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["Qtr4GradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Qtr 4";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                // Code 8 reports Tri1GradeMid when IsTermGrade is set, and Hex1 and Hex2 when
                // IsSubTerm1Gr is set. The trimester and non-trimester branches run the same three
                // checks. Course term type 17 only matters for the exam condition after them.
                case 8: //qtr1 + qtr2 (semester 1) trimester 1
                    if (course_termType == 17)   //trimester
                    {
                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "8"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Tri1GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Tri 1";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "11"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex1GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 1";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "12"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex2GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 2";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }
                    }
                    else  //semester  
                    {
                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "8"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Tri1GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Tri 1";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "11"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex1GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 1";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "12"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex2GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 2";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }
                    }

                    // For a trimester course (term type 17) whose scheme sets IsYearSem1Gr, the
                    // exam is skipped under this code. Every other exam course reports it here
                    // when "18" is selected.
                    if (isTermGrade_course == true && (course_termType != 17 || isYearSem1Gr == false) && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                // Code 9 mirrors code 8 with Tri2GradeMid and Hex3 and Hex4, with the Hex checks
                // gated by IsSubTerm1Gr. Again both branches run the same checks, and the term
                // type only affects the exam condition.
                case 9: //qtr3 + qtr4 (semester 2) trimester 2
                    if (course_termType == 17)   //trimester
                    {
                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "9"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Tri2GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Tri 2";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "13"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex3GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 3";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "14"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex4GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 4";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }
                    }
                    else  //semester
                    {
                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "9"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Tri2GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Tri 2";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }


                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "13"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex3GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 3";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "14"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex4GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 4";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }
                    }

                    // Same exam rule as code 8: a trimester course whose scheme sets IsYearSem1Gr
                    // reports no exam under code 9.
                    if (isTermGrade_course == true && (course_termType != 17 || isYearSem1Gr == false) && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    break;

                // Code 10 reports Tri3GradeMid and Hex5 and Hex6. For trimester courses it also
                // reports the year grade (type "1") when IsYearSem1Gr is set. The exam check after
                // both branches has no term-type condition.
                case 10: //qtr1 + qtr2 + qtr3 (year/trimester 3)
                    if (course_termType == 17)   //trimester
                    {
                        // The year grade appears only here and under code 3 for semester courses.
                        // It is placed on the final term of the course.
                        if (isYearSem1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "1"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["YearGradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Year";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "10"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Tri3GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Tri 3";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "15"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex5GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 5";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "16"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex6GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 6";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }
                    }
                    else
                    {
                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "10"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Tri3GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Tri 3";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "15"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex5GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 5";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "16"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Hex6GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Hex 6";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }
                    break;

                // Code 2 reports Sem1GradeMid when IsTermGrade is set. When IsSubTerm1Gr is set,
                // IsSubTerm3Gr chooses between three hex grades (Hex1 to Hex3) and two quarter
                // grades (Qtr1 and Qtr2). The semester (type 1) and other branches run identical
                // checks.
                case 2: //qtr1 + qtr2 (semester 1) semester 1
                    if (course_termType == 1)   //semester
                    {
                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "2"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Sem1GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Sem 1";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        // The sub-term grades are nested: nothing below is checked unless
                        // IsSubTerm1Gr is set, and IsSubTerm3Gr then decides between the thirds
                        // and the quarters.
                        if (isSubTerm1Gr == true)
                        {
                            if (isSubTerm3Gr == true)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "11"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex1GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 1";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "12"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex2GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 2";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "13"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex3GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 3";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }
                            }
                            else
                            {
                                // Without IsSubTerm3Gr, the first semester is split into two
                                // quarters, read from Qtr1GradeMid and Qtr2GradeMid.
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "4"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Qtr1GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Qtr 1";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "5"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Qtr2GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Qtr 2";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "2"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Sem1GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Sem 1";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true)
                        {
                            if (isSubTerm3Gr == true)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "11"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex1GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 1";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "12"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex2GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 2";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "13"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex3GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 3";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }
                            }
                            else
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "4"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Qtr1GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Qtr 1";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "5"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Qtr2GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Qtr 2";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }
                            }
                        }
                    }

                    // For a semester course (type 1) whose scheme sets IsYearSem1Gr, the exam is
                    // not reported under code 2. Any other exam course reports it when "18" is
                    // selected.
                    if (isTermGrade_course == true && (course_termType != 1 || isYearSem1Gr == false) && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    break;

                // Code 3 reports Sem2GradeMid and, when IsSubTerm1Gr is set, either Hex4 to Hex6
                // or Qtr3 and Qtr4, chosen by IsSubTerm3Gr. Semester courses also get the year
                // grade when IsYearSem1Gr is set.
                case 3: //qtr3 + qtr4 (semester 2) semester 2
                    if (course_termType == 1)   //semester
                    {
                        // For semester courses the year grade is checked before the term grades.
                        // Within one source row it is therefore added first.
                        if (isYearSem1Gr == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "1"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["YearGradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Year";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "3"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Sem2GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Sem 2";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true)
                        {
                            if (isSubTerm3Gr == true)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "14"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex4GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 4";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "15"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex5GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 5";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "16"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex6GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 6";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }
                            }
                            else
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "6"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Qtr3GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Qtr 3";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "7"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Qtr4GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Qtr 4";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (isTermGrade == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "3"))
                        {
                            course_grade = Convert.ToInt32(dt.Rows[i]["Sem2GradeMid"]);
                            if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                            {
                                grade_type = "Sem 2";

                                AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                            }
                        }

                        if (isSubTerm1Gr == true)
                        {
                            if (isSubTerm3Gr == true)
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "14"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex4GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 4";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "15"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex5GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 5";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "16"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Hex6GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Hex 6";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }
                            }
                            else
                            {
                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "6"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Qtr3GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Qtr 3";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }

                                if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "7"))
                                {
                                    course_grade = Convert.ToInt32(dt.Rows[i]["Qtr4GradeMid"]);
                                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                                    {
                                        grade_type = "Qtr 4";

                                        AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                                    }
                                }
                            }
                        }
                    }

                    // Code 3 always allows the exam for exam courses. Together with the
                    // restriction under code 2, this places the exam of semester courses whose
                    // scheme sets IsYearSem1Gr on the second semester.
                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    break;

                // Summer sections report SummerGradeMid under type "35", plus the exam for exam
                // courses.
                case 35: //summer term
                    if (GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "35"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["SummerGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Summer";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    if (isTermGrade_course == true && GalmeNia.Common_thread_safe.ArrayContainsValue(course_grade_types, "18"))
                    {
                        course_grade = Convert.ToInt32(dt.Rows[i]["ExamGradeMid"]);
                        if (GalmeNia.Common_thread_safe.ArrayContainsValue(grade_values_selected, course_grade.ToString()))
                        {
                            grade_type = "Exam";

                            AddMainDataTableRow(student_name, student_id, student_grade, course_name, activity_name, coursenum_userCourseID, period, teacher_name, grade_type, course_grade, grade_values, dt_main);
                        }
                    }

                    break;
            }
        }

        // Returns only the rows for dt_main. In activity order, the no-activity rows are left in
        // dt_noActivityStudents for the caller to read.
        return (dt_main);
    }

    /// <summary>
    /// Runs search and sorts the result for the grid according to rbl_order. It then shows the
    /// title, enables printing and refreshes the results panel. If the order value matches no case,
    /// dt_output stays an empty table with no columns and the grid binds to nothing.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        // The DataView wraps the fresh search result. Changing Sort and calling ToTable gives a
        // sorted copy without altering that result.
        DataView dv = new DataView(search());
        // Starts empty with no columns. Merge brings in the columns of the first table merged into
        // it.
        DataTable dt_output = new DataTable();

        //sort data
        switch (rbl_order.SelectedValue)
        {
            case "S":
                // Student order groups rows by grade level, then name, then course name. Teacher
                // order puts the teacher name first.
                dv.Sort = "StudentGrade, StudentName, CourseName";
                dt_output = dv.ToTable();

                break;
            case "T":
                dv.Sort = "TeacherName, StudentGrade, StudentName, CourseName";
                dt_output = dv.ToTable();

                break;
            // "B" lists every report row twice: the student-ordered copy first, then the
            // teacher-ordered copy. Neither table has a primary key, so Merge appends rows instead
            // of matching them, and the second block follows the first.
            case "B":
                dv.Sort = "StudentGrade, StudentName, CourseName";
                DataTable temp1 = dv.ToTable();

                dv.Sort = "TeacherName, StudentGrade, StudentName, CourseName";
                DataTable temp2 = dv.ToTable();

                dt_output.Merge(temp1);
                dt_output.Merge(temp2);

                break;
            case "A":
                // Activity rows sort by activity, then student, then grade label. CourseGrade is a
                // string, so the sort is alphabetical by grade name.
                dv.Sort = "ActivityName, StudentName, CourseGrade";
                DataTable temp3 = dv.ToTable();

                dt_output.Merge(temp3);

                // The no-activity rows are sorted the same way and appended after all activity
                // rows. The side table is null when the search produced no activity-order rows at
                // all.
                if (dt_noActivityStudents != null)
                {
                    dv = new DataView(dt_noActivityStudents);
                    dv.Sort = "ActivityName, StudentName, CourseGrade";
                    DataTable temp4 = dv.ToTable();

                    dt_output.Merge(temp4);
                }

                break;
        }

        // Binds the merged or sorted copy, never the raw search table, so the grid order follows
        // rbl_order.
        gv_main.DataSource = dt_output;
        gv_main.DataBind();

        lbl_title.Visible = true;
        btn_print.Enabled = true;

        // Requests a refresh of the results panel so the new grid, title and print button reach
        // the browser during a partial postback.
        update_panel_data.Update();
    }
}
