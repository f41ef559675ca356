/*
 * Builds a report of students' report-card course marks for the current building and shows it in
 * gv_main or exports it as a comma-delimited file. Rows are filtered by a grade-level range, by
 * the chosen period types and by the chosen mark values. On first load Page_Load fills the two
 * grade dropdowns and the mark list box. Both button handlers call search(), which runs one SQL
 * query, passes each result row through a switch on its TermCode, and hands every kept mark to
 * AddMainDataTableRow. rbl_order sets the sort; "A" also fills a second table of activity-less
 * rows, kept in ViewState through dt_noActivityStudents.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;
using static GalmeNia.Common_thread_safe;
using Common = PrireTia.Common;

/// <summary>
/// The page holds no state of its own besides its controls and the dt_noActivityStudents table in
/// ViewState, so everything search() needs is read from control selections, Session and the
/// database on each click.
/// </summary>
public class grade_report : System.Web.UI.Page
{
    /// <summary>
    /// The protected control fields are assigned from the markup controls with the same IDs.
    /// pnl_indistrict and pnl_notindistrict are the two panels Page_Load switches between on the
    /// first request, leaving exactly one of them visible.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected UpdatePanel update_panel_search;
    protected Label lbl_course_grade_types;
    protected Label lbl_course_grades;
    /// <summary>
    /// The values of the selected items here are the period-type codes that search() tests one at a
    /// time: "4" to "7" for the quarter columns, "8" to "10" for the trimester columns, "11" to
    /// "16" for the Hex columns, "2" and "3" for the semester columns, "1" for YearGrade, "18" for
    /// ExamGrade and "35" for SummerGrade.
    /// </summary>
    protected ListBox lbox_course_grade_types;
    protected Label lbl_grade_from;
    /// <summary>
    /// ddl_grade_from and ddl_grade_to are bound to the same grade table in LoadGrades. Their
    /// values are GradeNumber strings, which search() handles either as plain numbers or as a "K"
    /// followed by a digit, and it turns the pair into one SQL range condition.
    /// </summary>
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected Label lbl_order;
    /// <summary>
    /// The selected value sets the row order in both handlers: "S" sorts by student grade, name and
    /// course; "T" sorts by teacher first; "B" shows both orders one after the other; and "A" sorts
    /// by activity. "A" also changes the query and where AddMainDataTableRow puts each row.
    /// </summary>
    protected RadioButtonList rbl_order;
    protected Button btn_Search;
    protected Button btn_print;
    protected Button btn_export;
    /// <summary>
    /// Holds one item per grade-value row, with LineNumber as the item value. search() keeps a mark
    /// only when its number, as text, equals one of the selected values, so selecting "0" keeps
    /// marks that AddMainDataTableRow shows as "None".
    /// </summary>
    protected ListBox lbox_grade_values;
    protected progress ucProgress;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected Label lbl_title;
    /// <summary>
    /// search() shows the column at index 9 only in activity order, so the grid markup must define
    /// at least ten columns or that indexer throws.
    /// </summary>
    protected GridView gv_main;

    /// <summary>
    /// Holds the activity-order rows whose ActivityName came back empty, kept in ViewState so the
    /// table survives postbacks. The getter returns the same instance stored there, so rows added
    /// to it through this property stay without assigning it again. Both setter calls, in
    /// AddMainDataTableRow and at the end of search(), run only while the value is null.
    /// </summary>
    public DataTable dt_noActivityStudents
    {
        get {
            // A missing key yields null, which AddMainDataTableRow and search() treat as the
            // signal to create the table by cloning dt_main's columns.
            if (this.ViewState["dt_noActivityStudents"] != null)
            {
                return (DataTable)this.ViewState["dt_noActivityStudents"];
            }
            else
            {
                return null;
            }
        }
        set {
            ViewState["dt_noActivityStudents"] = value;
        }

    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export button makes its click a full postback instead of an asynchronous
        // UpdatePanel one, so the file written by the export handler can reach the browser as a
        // download. GetCurrent returns null when the page has no ScriptManager, and this call then
        // throws.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // Setup runs only on the first request. Rebinding the lists on a postback would reset the
        // user's selections before the click handlers read them.
        if (!Page.IsPostBack)
        {
   
            // When Lic_Specs.LoggedIntoDistrict() is false, the not-in-district panel is shown and
            // setup continues below. When it is true, the in-district panel is shown and the
            // method returns at once, so the steps below do not run on that path.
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
            /* see what rights this individual has */
            CurrentUserSettings.GetCurrentUserPriv(3);
            // LoadGrades must run before the two SelectedIndex assignments, which index into the
            // items it binds. With five grade items, the from list is set to index 0 and the to
            // list to index 4, so the default range spans the whole list.
            LoadGrades();
            ddl_grade_from.SelectedIndex = 0;
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
            // The title stays hidden and printing disabled until a search has filled the grid;
            // btn_Search_Click turns both on again.
            LoadGradeValues();
            lbl_title.Visible = false;
            btn_print.Enabled = false;
        } 
    }


    /// <summary>
    /// Reads the grade list from NorleTro.Student.LoadGradesAllBuilding(false) and binds that one
    /// DataTable to both dropdowns. Each shows the Grade column and uses GradeNumber as the item
    /// value, so the two lists always hold the same items in the same order.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades = NorleTro.Student.LoadGradesAllBuilding(false);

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
    /// Fills lbox_grade_values from the SysInfo_GradeValues table for the current year and
    /// building. Each item's value is LineNumber, and its text is LineNumber, a dash and Name,
    /// except that LineNumber 0 shows "None" in place of its name. A row numbered 4 with name X
    /// displays as "4 - X", and the 0 row as "0 - None".
    /// </summary>
    protected void LoadGradeValues()
    {
        // The table name is spliced into the SQL text. search() reads the same table again to turn
        // mark numbers back into names for the report.
        string str_gradevalues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string str_sql = "SELECT LineNumber, CAST(CONCAT(LineNumber, ' - ', (CASE WHEN LineNumber = 0 THEN 'None' ELSE Name END)) AS CHAR) AS Name FROM " + str_gradevalues + ";";
        DataTable dt_grade_values = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);

        // The value is the bare LineNumber, the same text search() produces with grade.ToString()
        // when it checks a mark against the selection.
        lbox_grade_values.DataTextField = "Name";
        lbox_grade_values.DataValueField = "LineNumber";
        lbox_grade_values.DataSource = dt_grade_values;
        lbox_grade_values.DataBind();
    }


    /// <summary>
    /// Runs the same search as btn_Search_Click and sorts the rows by rbl_order in the same way. It
    /// then renames and drops columns for the file and hands the table to Common.ExportFile_To_Text
    /// through Session. It does not rebind the grid.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DataTable dt_data = search();
        DataView dv_sort = new DataView(dt_data);
        // dt_export starts as an unsorted copy of every found row, in the order search() added
        // them. The "S" and "T" cases replace it with a sorted copy, while "B" and "A" merge
        // further tables onto it. With no rows the copy still has all of dt_main's columns, so the
        // renames below find them.
        DataTable dt_export = dv_sort.ToTable();
        string str_order = rbl_order.SelectedValue;

        if (dt_data.Rows.Count > 0)
        {
            switch (str_order)
            {
                case "S":
                    // StudentGradeSort holds the numeric GradeNumber in an Int32 column, so grade
                    // levels sort as numbers, with 2 before 10, while the name columns sort as
                    // text.
                    dv_sort.Sort = "StudentGradeSort, StudentName, CourseName";
                    dt_export = dv_sort.ToTable();
                    break;
                case "T":
                    dv_sort.Sort = "TeacherName, StudentGradeSort, StudentName, CourseName";
                    dt_export = dv_sort.ToTable();
                    break;
                // No table involved has a primary key, so Merge appends rows instead of matching
                // them. The student-ordered rows land after what dt_export already holds, and the
                // teacher-ordered rows after those.
                case "B":
                    dv_sort.Sort = "StudentGradeSort, StudentName, CourseName";
                    DataTable dt_s = dv_sort.ToTable();
                    dv_sort.Sort = "TeacherName, StudentGradeSort, StudentName, CourseName";
                    DataTable dt_t = dv_sort.ToTable();

                    dt_export.Merge(dt_s);
                    dt_export.Merge(dt_t);
                    break;
                // Rows that have an activity are sorted by activity, student and mark text. The
                // activity-less rows come from dt_noActivityStudents, sorted the same way, and are
                // merged after them. search() has just made sure that table is not null.
                case "A":
                    dv_sort.Sort = "ActivityName, StudentName, CourseGrade";
                    DataTable dt_a = dv_sort.ToTable();
                    DataView dt_dv_a = new DataView(dt_noActivityStudents);
                    dt_dv_a.Sort = "ActivityName, StudentName, CourseGrade";
                    DataTable dt_no_activity = dt_dv_a.ToTable();

                    dt_export.Merge(dt_a);
                    dt_export.Merge(dt_no_activity);
                    break;
            }
        }

        // The renames set the column headers the export shows, for example StudentName becomes
        // Name and CourseNum becomes "Crs #". Each rename assumes the column exists, which holds
        // because search() always defines all eleven columns. Period, GradeType and ActivityName
        // keep their names.
        dt_export.Columns["StudentName"].ColumnName = "Name";
        dt_export.Columns["StudentID"].ColumnName = "Number";
        dt_export.Columns["CourseGrade"].ColumnName = "Mark";
        dt_export.Columns["CourseName"].ColumnName = "Course";
        dt_export.Columns["CourseNum"].ColumnName = "Crs #";
        dt_export.Columns["TeacherName"].ColumnName = "Teacher";
        dt_export.Columns["StudentGradeName"].ColumnName = "Grade";

        // StudentGradeSort serves only the ordering above, so it is removed after sorting and
        // before the table is handed over.
        dt_export.Columns.Remove("StudentGradeSort");

        // The four Session values are set before Common.ExportFile_To_Text is called: the file
        // name, a comma delimiter, a header row count of "0" and the finished table.
        Session["ExportFileName"] = "Grade_Report.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";
        Session["ExportFileDataTable"] = dt_export;
        Common.ExportFile_To_Text();
    }


    /// <summary>
    /// Turns one kept mark into a report row. First the numeric course_grade is replaced by its
    /// text from dt_grade_values. Then the row goes to dt_main, or, in activity order, to dt_main
    /// or dt_noActivityStudents depending on whether activity_name is empty. dt_main must already
    /// have the eleven columns that search() builds.
    /// </summary>
    protected void AddMainDataTableRow(string student_name, long student_id, string student_grade_name, int student_grade_sort, string course_name, int course_number, int period, string teacher_name, string grade_type, int course_grade, string activity_name, DataTable dt_grade_values, DataTable dt_main)
    {
        // Stays empty when no grade-value row has a LineNumber equal to course_grade, so an
        // unknown mark shows as blank text.
        string str_course_grade = "";

        // A linear scan that stops at the first matching LineNumber. For course_grade 3 and a row
        // with LineNumber 3, that row's Name is used. For course_grade 0 the text is "None",
        // whatever that row's Name holds, matching the label LoadGradeValues shows for 0. A NULL
        // LineNumber makes Convert.ToInt32 throw.
        for (int i = 0; i < dt_grade_values.Rows.Count; i++)
        {
            if (course_grade == Convert.ToInt32(dt_grade_values.Rows[i]["LineNumber"]))
            {
                if (course_grade != 0)
                {
                    str_course_grade = dt_grade_values.Rows[i]["Name"].ToString();
                    break;
                }
                else
                {
                    str_course_grade = "None";
                    break;
                }
            }
        }


        // Outside activity order every row goes to dt_main, and ActivityName is not set, so it
        // stays DBNull.
        if (rbl_order.SelectedValue != "A")
        {
            DataRow dr = dt_main.NewRow();
            dr["StudentName"] = student_name;
            dr["StudentID"] = student_id;
            dr["StudentGradeName"] = student_grade_name;
            dr["StudentGradeSort"] = student_grade_sort;
            dr["CourseName"] = course_name;
            dr["CourseNum"] = course_number;
            dr["Period"] = period;
            dr["TeacherName"] = teacher_name;
            dr["GradeType"] = grade_type;
            dr["CourseGrade"] = str_course_grade;
            dt_main.Rows.Add(dr);
        }
        else
        {
            // Created on first use by cloning dt_main, which copies its columns without rows. The
            // two tables therefore share one schema, and the later Merge in the handlers lines
            // their columns up by name.
            if (dt_noActivityStudents == null)
            {
                dt_noActivityStudents = dt_main.Clone();
            }


            // An empty activity_name sends the row to dt_noActivityStudents; any other name keeps
            // it in dt_main. A NULL ActivityName from the LEFT JOINs arrives here as an empty
            // string after ToString. A student with two activities comes back as two query rows
            // and so adds a row to dt_main for each.
            if (activity_name != "")
            {
                DataRow dr = dt_main.NewRow();
                dr["StudentName"] = student_name;
                dr["StudentID"] = student_id;
                dr["StudentGradeName"] = student_grade_name;
                dr["StudentGradeSort"] = student_grade_sort;
                dr["CourseName"] = course_name;
                dr["CourseNum"] = course_number;
                dr["Period"] = period;
                dr["TeacherName"] = teacher_name;
                dr["GradeType"] = grade_type;
                dr["CourseGrade"] = str_course_grade;
                dr["ActivityName"] = activity_name;
                dt_main.Rows.Add(dr);
            }
            else
            {
                // The row is created by dt_noActivityStudents itself, because DataTable.Rows.Add
                // rejects a row that belongs to another table.
                DataRow dr = dt_noActivityStudents.NewRow();
                dr["StudentName"] = student_name;
                dr["StudentID"] = student_id;
                dr["StudentGradeName"] = student_grade_name;
                dr["StudentGradeSort"] = student_grade_sort;
                dr["CourseName"] = course_name;
                dr["CourseNum"] = course_number;
                dr["Period"] = period;
                dr["TeacherName"] = teacher_name;
                dr["GradeType"] = grade_type;
                dr["CourseGrade"] = str_course_grade;
                dr["ActivityName"] = activity_name;
                dt_noActivityStudents.Rows.Add(dr);
            }
        }
    }


    /// <summary>
    /// Reduces a value to the text of a parsed int, or "0" when it does not parse, before that text
    /// is spliced into SQL. Examples: "07" gives "7", "-2" gives "-2", and "A" or "" gives "0".
    /// search() compares the result with "0" to detect a kindergarten value whose digit is 0 or not
    /// a number.
    /// </summary>
    protected static string ToSqlNumber(string value)
    {
        int number;
        if (int.TryParse(value, out number))
        {
            return number.ToString();
        }
        else
        {
            return "0";
        }
    }


    /// <summary>
    /// Builds and returns the unsorted report rows for the current selections. It loads grade
    /// values, defines dt_main's eleven columns, copies the two list-box selections into arrays,
    /// and builds a grade-level condition plus optional activity joins. It then runs one query and
    /// passes each result row through a switch on TermCode that decides which period marks to keep.
    /// It also sets the visibility of gv_main column 9 and leaves dt_noActivityStudents non-null.
    /// </summary>
    protected DataTable search()
    {
        string str_students = SqlTableDefinitions.GetAYearTablename("Students");
        string str_studentgrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string str_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string str_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string str_gradevalues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        string str_teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string str_grading_schemes = "static_gradingschemes";
        string str_kindergarten_groups = "static_kindergartengroups";
        // The three activity tables come from GetABuildingNumTablename; the activity join matches
        // them on year through ast.Year and adys.SchoolYear instead.
        string str_activities_student = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string str_activities_main_defs = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
        string str_activities_year_specific_defs = SqlTableDefinitions.GetABuildingNumTablename("Activities_YearSpecificDefs");
        // Convert.ToInt16 turns a missing Session key into 0 and throws on a value that is not
        // numeric. The year filters the activity join and selects which course-number column is
        // reported.
        short s_school_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        //set up course grade values groups to amtch with in the for loop later
        string str_sql = "SELECT LineNumber, Name FROM " + str_gradevalues + ";";
        // The grade values are read here without the "None" substitution that LoadGradeValues
        // applies; AddMainDataTableRow does that substitution itself.
        DataTable dt_grade_values = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);

        //create the data table
       DataTable dt_main = new DataTable();
        DataColumn dc_main = new DataColumn();

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.String");
        dc_main.ColumnName = "StudentName";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.Int64");
        dc_main.ColumnName = "StudentID";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.String");
        dc_main.ColumnName = "StudentGradeName";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.Int32");
        dc_main.ColumnName = "StudentGradeSort";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.String");
        dc_main.ColumnName = "CourseName";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.Int32");
        dc_main.ColumnName = "CourseNum";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.Int32");
        dc_main.ColumnName = "Period";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.String");
        dc_main.ColumnName = "TeacherName";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.String");
        dc_main.ColumnName = "GradeType";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.String");
        dc_main.ColumnName = "CourseGrade";
        dt_main.Columns.Add(dc_main);

        dc_main = new DataColumn();
        dc_main.DataType = System.Type.GetType("System.String");
        dc_main.ColumnName = "ActivityName";
        dt_main.Columns.Add(dc_main);

        //build an array of the selected grade types
        string[] str_course_grade_types = new string[lbox_course_grade_types.Items.Count];
        int j = 0;

        for (int i = 0; i < lbox_course_grade_types.Items.Count; i++)
        {
            if (lbox_course_grade_types.Items[i].Selected)
            {
                str_course_grade_types[j] = lbox_course_grade_types.Items[i].Value.ToString();
                j = j + 1;
            }
        }

        //build an array of the selected grade values
        string[] str_grade_values = new string[lbox_grade_values.Items.Count];
        int k = 0;

        for (int i = 0; i < lbox_grade_values.Items.Count; i++)
        {
            if (lbox_grade_values.Items[i].Selected)
            {
                str_grade_values[k] = lbox_grade_values.Items[i].Value.ToString();
                k = k + 1;
            }
        }

        string grade_from = ddl_grade_from.SelectedValue;
        string grade_to = ddl_grade_to.SelectedValue;
        string graderow = "";
        
        // The grade range is built in three shapes, depending on whether each end carries "K". For
        // a kindergarten value, the character at index 1 is taken as the group number, so a value
        // that is just "K" makes Substring throw. Every shape starts with "AND" and ends with a
        // space, so it can sit between the building test and the member test in the WHERE clause.
        if (grade_from.Contains("K") && grade_to.Contains("K"))
        {
            string kindergartenfrom = ToSqlNumber(grade_from.Substring(1, 1));
            string kindergartento = ToSqlNumber(grade_to.Substring(1, 1));

            if (kindergartenfrom != "0" && kindergartento == "0")
            {
                // From "K2" to "K0" the condition is "(s.KindergartenGroup = 0 OR
                // s.KindergartenGroup BETWEEN 2 AND 6) AND s.Grade = 0", so group 0 is added to
                // groups 2 through 6.
                graderow = graderow + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kindergartenfrom + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                // From "K1" to "K3" this gives groups 1 to 3 with Grade 0. From "K0" to "K0" it
                // gives only group 0, and from "K0" to "K2" groups 0 to 2.
                graderow = graderow + "AND s.KindergartenGroup BETWEEN " + kindergartenfrom + " AND " + kindergartento + " AND s.Grade = 0 ";
            }
        }
        else if (grade_from.Contains("K") && !grade_to.Contains("K"))
        {
            string kindergartenfrom = ToSqlNumber(grade_from.Substring(1, 1));

            if (kindergartenfrom != "0")
            {
                // From "K2" to "5" this keeps Grade-0 students in groups 2 to 6 or group 0, plus
                // students in grades 1 to 5.
                graderow = graderow + "AND (((s.KindergartenGroup BETWEEN " + kindergartenfrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(grade_to) + ")) ";
            }
            else
            {
                // When the kindergarten digit is 0, only group 0 with Grade 0 is kept, plus grades
                // 1 up to the to value. From "K0" to "4" this gives "AND ((s.KindergartenGroup = 0
                // AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND 4))".
                graderow = graderow + "AND ((s.KindergartenGroup = " + kindergartenfrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(grade_to) + ")) ";
            }
        }
        else
        {
            // Two plain numbers give a simple range, so "3" and "8" produce "AND s.Grade BETWEEN 3
            // AND 8". A plain from with a "K" to value lands here too: the to value becomes "0",
            // and BETWEEN 3 AND 0 matches no row.
            graderow = graderow + "AND s.Grade BETWEEN " + ToSqlNumber(grade_from) + " AND " + ToSqlNumber(grade_to) + " ";
        }
        


        string extra_fields = "";
        string extra_joins = "";

        // Activity order adds the ActivityName field and three LEFT JOINs, and shows grid column
        // 9. Other orders hide that column and leave extra_fields and extra_joins empty, so
        // ActivityName is absent from the query result.
        if (rbl_order.SelectedValue == "A")
        {
            gv_main.Columns[9].Visible = true;

            extra_fields = ", adm.ActivityName ";
            // The LEFT JOINs keep students with no matching activity, whose ActivityName then
            // comes back NULL. Student activities match on the session school year, year-specific
            // definitions match on that same year with IsActive = 1, and the main definitions
            // supply the name.
            extra_joins = "LEFT JOIN " + str_activities_student + " ast ON s.StuRefNum = ast.StuRefNum AND ast.Year = " + s_school_year + " " +
                          "LEFT JOIN " + str_activities_year_specific_defs + " adys ON ast.ActivityCodeSequenceID = adys.ActivityCodeSequenceID AND ast.Year = adys.SchoolYear AND adys.IsActive = 1 " +
                          "LEFT JOIN " + str_activities_main_defs + " adm ON adys.ActivityCodeSequenceID = adm.AutoSequenceID ";
        }
        else
        {
            gv_main.Columns[9].Visible = false;
        }

        //query database for all students that match criteria
        str_sql = "SELECT DISTINCT " +
                    "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.StudentID , " +
                    "(CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupGradeValue ELSE s.Grade END) AS GradeNumber , CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName , " +
                    "c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.IsTermExam , " +
                    "cs.TermCode , cs.Period , IFNULL(cs.Teacher, 0) AS TeacherNumber , t.Teacher AS TeacherName , " +
                    "gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , " +
                    "sg.ExamGrade , sg.YearGrade , " +
                    "sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , " +
                    "sg.Sem1Grade , sg.Sem2Grade , " +
                    "sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , " +
                    "sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , " +
                    "sg.SummerGrade " + extra_fields + 
                    "FROM " + str_students + " s " +
                    "JOIN " + str_studentgrades + " sg ON s.StuRefNum = sg.StuRefNum " +
                    "JOIN " + str_sections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                    "JOIN " + str_courses + " c ON c.CourseNum = cs.CourseNum " +
                    "JOIN " + str_grading_schemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                    "LEFT JOIN " + str_teachers + " t ON t.TeacherNumber = cs.Teacher " +
                    "LEFT JOIN " + str_kindergarten_groups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
                    extra_joins +
                    "WHERE s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                    " " + graderow +
                    "AND s.IsMember = 1 " +
                    "AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 " +
                    "AND cs.Period IS NOT NULL AND cs.Period<>255 " +
                    "AND c.IsReportCard = 1;";

        // Every column read below by name must appear in the SELECT list. ActivityName exists only
        // in activity order, which is why it is read only then.
        DataTable dt_student_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_sql);

        for (int i = 0; i < dt_student_data.Rows.Count; i++)
        {
            // ToString turns a NULL into an empty string, so a student without a teacher match
            // gets an empty TeacherName instead of an error.
            string student_name = dt_student_data.Rows[i]["StudentName"].ToString();
            long student_id = Convert.ToInt64( dt_student_data.Rows[i]["StudentID"]);
            string student_grade_name = dt_student_data.Rows[i]["GradeName"].ToString();
            // A Grade-0 student without a matching kindergarten group has a NULL GradeNumber, and
            // Convert.ToInt32 throws on it.
            int student_grade_sort = Convert.ToInt32(dt_student_data.Rows[i]["GradeNumber"]);
            string cousre_name = dt_student_data.Rows[i]["CourseName"].ToString();
            int course_number = 0;
            // From school year 2021 on, the reported course number is c.UserCourseID; earlier
            // years use c.CourseNum. The chosen column must be non-null and fit an Int32.
            if (s_school_year >= 2021)
            {
                course_number = Convert.ToInt32(dt_student_data.Rows[i]["UserCourseID"]);
            }
            else
            {
                course_number = Convert.ToInt32(dt_student_data.Rows[i]["CourseNum"]);
            }
            // The WHERE clause guarantees TermCode is non-null and nonzero. CourseTermType has no
            // such filter and must be non-null for the conversion to succeed.
            int termcode = Convert.ToInt32(dt_student_data.Rows[i]["TermCode"]);
            int grade = 0;
            int coursetermtype = Convert.ToInt32(dt_student_data.Rows[i]["CourseTermType"]);
            int period = Convert.ToInt32(dt_student_data.Rows[i]["Period"]);
            string teacher_name = dt_student_data.Rows[i]["TeacherName"].ToString();
            string activity_name = "";

            if (rbl_order.SelectedValue == "A")
            {
                activity_name = dt_student_data.Rows[i]["ActivityName"].ToString();
            }

            string grade_type = "";
            // IsTermExam gates every Exam row. IsYearSem1Gr gates the Year rows and blocks the
            // Exam row in some branches. IsTermGrade gates the Sem and Tri rows, IsSubTerm1Gr
            // gates the sub-period rows, and IsSubTerm3Gr picks Hex over Qtr columns under term
            // codes 2 and 3. Convert.ToBoolean maps numeric 0 to false and any other number to
            // true, and throws on NULL.
            bool isterm = Convert.ToBoolean(dt_student_data.Rows[i]["IsTermExam"]);
            bool isyear = Convert.ToBoolean(dt_student_data.Rows[i]["IsYearSem1Gr"]);
            bool isterm_s1 = Convert.ToBoolean(dt_student_data.Rows[i]["IsTermGrade"]);
            bool isterm_s2 = Convert.ToBoolean(dt_student_data.Rows[i]["IsSubTerm1Gr"]);
            bool isterm_s3 = Convert.ToBoolean(dt_student_data.Rows[i]["IsSubTerm3Gr"]);

            // TermCode decides which period columns a section can have marks in. Each candidate
            // column passes two checks: its type code must be among the selected grade types, and
            // the mark read from it must be among the selected grade values. Only then is a row
            // added, labelled with its period such as "Hex 1". One source row can add several
            // rows, and a TermCode not listed here adds none.
            switch (termcode)
            {
                // Term codes 11 to 16 each map to one Hex column, 11 to Hex1Grade through 16 to
                // Hex6Grade, with a type code equal to the term code. Each also adds an Exam row
                // when IsTermExam is set and "18" is selected.
                case 11:
                    if (ArrayContainsValue(str_course_grade_types, "11"))
                    {
                        // The mark is read only when its type is selected, but it is read before
                        // the value check, so a NULL in that column makes Convert.ToInt32 throw
                        // even if the mark would have been filtered out.
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex1Grade"]);

                        // If Hex1Grade is 0 and "0" is selected, the row is added, and
                        // AddMainDataTableRow shows its mark as "None".
                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Hex 1";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    // ExamGrade is checked independently of the period mark, so a section can
                    // produce an Exam row even when its period mark was filtered out. The shared
                    // grade variable is simply overwritten.
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Same pattern as term code 11, using Hex2Grade and type "12".
                case 12:
                    if (ArrayContainsValue(str_course_grade_types, "12"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex2Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Hex 2";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Same pattern, using Hex3Grade and type "13".
                case 13:
                    if (ArrayContainsValue(str_course_grade_types, "13"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex3Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Hex 3";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Same pattern, using Hex4Grade and type "14".
                case 14:
                    if (ArrayContainsValue(str_course_grade_types, "14"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex4Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Hex 4";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Same pattern, using Hex5Grade and type "15".
                case 15:
                    if (ArrayContainsValue(str_course_grade_types, "15"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex5Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Hex 5";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Same pattern, using Hex6Grade and type "16".
                case 16:
                    if (ArrayContainsValue(str_course_grade_types, "16"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex6Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Hex 6";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Term codes 4 to 7 map to Qtr1Grade through Qtr4Grade with type codes "4" to "7".
                // Each has the same optional Exam row as the Hex cases.
                case 4:
                    if (ArrayContainsValue(str_course_grade_types, "4"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr1Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Qtr 1";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Qtr2Grade with type "5".
                case 5:
                    if (ArrayContainsValue(str_course_grade_types, "5"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr2Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Qtr 2";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Qtr3Grade with type "6".
                case 6:
                    if (ArrayContainsValue(str_course_grade_types, "6"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr3Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Qtr 3";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Qtr4Grade with type "7".
                case 7:
                    if (ArrayContainsValue(str_course_grade_types, "7"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr4Grade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Qtr 4";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
                // Term code 8 adds Tri1Grade (type "8") when IsTermGrade is set, and Hex1Grade
                // ("11") and Hex2Grade ("12") when IsSubTerm1Gr is set. The branch for
                // CourseTermType 17 differs from the other branch only in its Exam test.
                case 8:
                    if (coursetermtype == 17)
                    {
                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "8"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Tri1Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Tri 1";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "11"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex1Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 1";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }

                            if (ArrayContainsValue(str_course_grade_types, "12"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex2Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 2";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        // Under CourseTermType 17 the Exam row also requires IsYearSem1Gr to be
                        // false. A section with both IsYearSem1Gr and IsTermExam set gets an Exam
                        // row only through the other branch's test below.
                        if (!isyear && isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    else
                    {
                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "8"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Tri1Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Tri 1";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "11"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex1Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 1";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }

                            if (ArrayContainsValue(str_course_grade_types, "12"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex2Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 2";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    break;
                // Term code 9 mirrors term code 8 with Tri2Grade ("9") under IsTermGrade and
                // Hex3Grade ("13") and Hex4Grade ("14") under IsSubTerm1Gr. Again only the
                // CourseTermType 17 branch requires IsYearSem1Gr to be false for its Exam row.
                case 9:
                    if (coursetermtype == 17)
                    {
                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "9"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Tri2Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Tri 2";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "13"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex3Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 3";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }

                            if (ArrayContainsValue(str_course_grade_types, "14"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex4Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 4";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (!isyear && isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    else
                    {
                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "9"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Tri2Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Tri 2";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "13"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex3Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 3";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }

                            if (ArrayContainsValue(str_course_grade_types, "14"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex4Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 4";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    break;
                // Term code 10 adds Tri3Grade ("10") under IsTermGrade and Hex5Grade ("15") and
                // Hex6Grade ("16") under IsSubTerm1Gr. Only the CourseTermType 17 branch adds a
                // Year row. Both branches run the same Exam test, so they differ only by that Year
                // row.
                case 10:
                    if (coursetermtype == 17)
                    {
                        // YearGrade is reported under type "1" and only when IsYearSem1Gr is set.
                        if (isyear)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "1"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["YearGrade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Year";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "10"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Tri3Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Tri 3";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "15"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex5Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 5";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }

                            if (ArrayContainsValue(str_course_grade_types, "16"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex6Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 6";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    else
                    {
                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "10"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Tri3Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Tri 3";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "15"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex5Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 5";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }

                            if (ArrayContainsValue(str_course_grade_types, "16"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex6Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Hex 6";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    break;
                // Term code 2 adds Sem1Grade ("2") under IsTermGrade. Under IsSubTerm1Gr,
                // IsSubTerm3Gr picks Hex1 to Hex3 ("11" to "13") when true and Qtr1 and Qtr2 ("4",
                // "5") when false. As with term codes 8 and 9, the CourseTermType 1 branch also
                // requires IsYearSem1Gr to be false for its Exam row.
                case 2:
                    if (coursetermtype == 1)
                    {
                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "2"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Sem1Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Sem 1";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            // Example: CourseTermType 1 with IsTermGrade, IsSubTerm1Gr,
                            // IsYearSem1Gr and IsTermExam set, IsSubTerm3Gr clear, types "2", "4",
                            // "5" and "18" selected, value "3" selected, and marks Sem1 3, Qtr1 3,
                            // Qtr2 0 and Exam 3. This yields "Sem 1" and "Qtr 1" rows. Qtr 2 is
                            // skipped because "0" is not selected, and Exam is skipped because
                            // IsYearSem1Gr is set.
                            if (isterm_s3)
                            {
                                if (ArrayContainsValue(str_course_grade_types, "11"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex1Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 1";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "12"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex2Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 2";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "13"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex3Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 3";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }
                            }
                            else
                            {
                                if (ArrayContainsValue(str_course_grade_types, "4"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr1Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Qtr 1";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "5"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr2Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Qtr 2";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }
                            }
                        }

                        if (!isyear && isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    else
                    {
                        // Identical to the CourseTermType 1 branch except that the Exam test at
                        // the end does not look at IsYearSem1Gr.
                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "2"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Sem1Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Sem 1";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (isterm_s3)
                            {
                                if (ArrayContainsValue(str_course_grade_types, "11"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex1Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 1";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "12"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex2Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 2";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "13"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex3Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 3";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }
                            }
                            else
                            {
                                if (ArrayContainsValue(str_course_grade_types, "4"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr1Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Qtr 1";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "5"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr2Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Qtr 2";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }
                            }
                        }

                        if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    break;
                // Term code 3 adds Sem2Grade ("3") under IsTermGrade. Under IsSubTerm1Gr it adds
                // Hex4 to Hex6 ("14" to "16") or, when IsSubTerm3Gr is clear, Qtr3 and Qtr4 ("6",
                // "7"). The CourseTermType 1 branch also adds a Year row. As in term code 10, both
                // branches share the same Exam test.
                case 3:
                    if (coursetermtype == 1)
                    {
                        if (isyear)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "1"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["YearGrade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Year";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "3"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Sem2Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Sem 2";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (isterm_s3)
                            {
                                if (ArrayContainsValue(str_course_grade_types, "14"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex4Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 4";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "15"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex5Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 5";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "16"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex6Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 6";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }
                            }
                            else
                            {
                                if (ArrayContainsValue(str_course_grade_types, "6"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr3Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Qtr 3";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "7"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr4Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Qtr 4";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }
                            }
                        }

                        if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    else
                    {
                        // Same as the CourseTermType 1 branch without the Year row.
                        if (isterm_s1)
                        {
                            if (ArrayContainsValue(str_course_grade_types, "3"))
                            {
                                grade = Convert.ToInt32(dt_student_data.Rows[i]["Sem2Grade"]);

                                if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                {
                                    grade_type = "Sem 2";
                                    AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                }
                            }
                        }

                        if (isterm_s2)
                        {
                            if (isterm_s3)
                            {
                                if (ArrayContainsValue(str_course_grade_types, "14"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex4Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 4";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "15"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex5Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 5";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "16"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Hex6Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Hex 6";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }
                            }
                            else
                            {
                                if (ArrayContainsValue(str_course_grade_types, "6"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr3Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Qtr 3";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }

                                if (ArrayContainsValue(str_course_grade_types, "7"))
                                {
                                    grade = Convert.ToInt32(dt_student_data.Rows[i]["Qtr4Grade"]);

                                    if (ArrayContainsValue(str_grade_values, grade.ToString()))
                                    {
                                        grade_type = "Qtr 4";
                                        AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                                    }
                                }
                            }
                        }

                        if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                        {
                            grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                            if (ArrayContainsValue(str_grade_values, grade.ToString()))
                            {
                                grade_type = "Exam";
                                AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                            }
                        }
                    }
                    break;
                // Term code 35 adds SummerGrade under type "35", plus the usual optional Exam row.
                case 35:
                    if (ArrayContainsValue(str_course_grade_types, "35"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["SummerGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Summer";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }

                    if (isterm && ArrayContainsValue(str_course_grade_types, "18"))
                    {
                        grade = Convert.ToInt32(dt_student_data.Rows[i]["ExamGrade"]);

                        if (ArrayContainsValue(str_grade_values, grade.ToString()))
                        {
                            grade_type = "Exam";
                            AddMainDataTableRow(student_name, student_id, student_grade_name, student_grade_sort, cousre_name, course_number, period, teacher_name, grade_type, grade, activity_name, dt_grade_values, dt_main);
                        }
                    }
                    break;
            }
        }

        // This keeps dt_noActivityStudents non-null even when no activity-less row was added or
        // the order is not "A", so the "A" branches in both handlers always have a table to wrap
        // in a DataView.
        if (dt_noActivityStudents == null)
        {
            dt_noActivityStudents = dt_main.Clone();
        }

        // The rows come back in the order the query and switch produced them; each caller sorts
        // them.
        return dt_main;
    }


    /// <summary>
    /// Clears the grid, runs search(), builds the display table for the chosen order, binds it, and
    /// refreshes update_panel_data. The title and print button change only here after the first
    /// load.
    /// </summary>
    protected void btn_Search_Click(object sender, System.EventArgs e)
    {
        // Binding an empty table first clears the grid before the search runs.
        DataTable dt_final = new DataTable();
        DataView dv = new DataView(dt_final);
        gv_main.DataSource = dt_final;
        gv_main.DataBind();

        dt_final = search();
        dv = new DataView(dt_final);
        // dt_sort starts with no columns, and only the "S", "T", "B" and "A" cases fill it. When
        // search() finds no rows, or another value is selected, the grid is bound to a table with
        // neither columns nor rows.
        DataTable dt_sort = new DataTable();
        string str_order = rbl_order.SelectedValue;

        if (dt_final.Rows.Count > 0)
        {
            switch (str_order)
            {
                case "S":
                    dv.Sort = "StudentGradeSort, StudentName, CourseName";
                    dt_sort = dv.ToTable();
                    break;
                case "T":
                    dv.Sort = "TeacherName, StudentGradeSort, StudentName, CourseName";
                    dt_sort = dv.ToTable();
                    break;
                case "B":
                    dv.Sort = "StudentGradeSort, StudentName, CourseName";
                    DataTable dt_s = dv.ToTable();
                    dv.Sort = "TeacherName, StudentGradeSort, StudentName, CourseName";
                    DataTable dt_t = dv.ToTable();

                    // Merging into a table without columns adds the source columns first and then
                    // appends the rows. With three found rows the grid shows six: the three in
                    // student order followed by the same three in teacher order.
                    dt_sort.Merge(dt_s);
                    dt_sort.Merge(dt_t);
                    break;
                case "A":
                    dv.Sort = "ActivityName, StudentName, CourseGrade";
                    DataTable dt_a = dv.ToTable();
                    DataView dt_dv_a = new DataView(dt_noActivityStudents);
                    dt_dv_a.Sort = "ActivityName, StudentName, CourseGrade";
                    DataTable dt_no_activity = dt_dv_a.ToTable();

                    // Activity rows come first, sorted by activity, then the activity-less rows
                    // sorted the same way, taken from the ViewState table that search() left in
                    // place.
                    dt_sort.Merge(dt_a);
                    dt_sort.Merge(dt_no_activity);
                    break;
            }
        }

        // The grid, title and print button all change together after a search.
        gv_main.DataSource = dt_sort;
        gv_main.DataBind();
        lbl_title.Visible = true;
        btn_print.Enabled = true;
        // Requests that update_panel_data be sent in the partial-page response, so the newly bound
        // grid appears after the asynchronous postback.
        update_panel_data.Update();
    }
}
