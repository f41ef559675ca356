/*
 * Lets a teacher pick one of their course sections and a standard, then view and edit how each
 * benchmark and its assignments are weighted. On first load the course list is filled, then the
 * standards for the chosen course, then the grid. LoadCourseStandards must run before
 * LoadBenchmarksAndAssignments because it sets hdn_instance_id, which the grid query filters on.
 * Clicking a benchmark or assignment name opens an editor panel and copies that row's keys into
 * hidden fields. The matching OK button reads those fields, writes the change and rebuilds the
 * grid.
 */
using GalmeNia;
using TelmeLio;
using AldaTor;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class standards_benchmarks : System.Web.UI.Page
{
    #region Events

    /// <summary>
    /// Runs on first load only: it checks substitute access, fills the course list and, if any
    /// course remains, restores the last choice and loads its standards and grid.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Substitutes (a positive SubstituteNumber) are sent to the not-authorised page unless
            // their session grants gradebook access; Convert treats a missing session value as 0
            // or false.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            LoadTeacherCourseSections();

            // With no sections left after filtering, only the "no courses" panel shows and no
            // standards or grid are loaded.
            if (ddl_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                // Restores the section chosen earlier on this page, which
                // ddl_courses_SelectedIndexChanged saves; the session key must exist, and a
                // non-empty value must match one of the list's item values.
                string sessionCourseNumberSection = Session["CourseNumberSection"].ToString();

                if (sessionCourseNumberSection != "")
                {
                    ddl_courses.SelectedValue = sessionCourseNumberSection;
                }

                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;

                LoadCourseStandards();

                LoadBenchmarksAndAssignments();

                // Both editor panels stay hidden until a benchmark or assignment name is clicked.
                ph_benchmark_weight.Visible = false;
                ph_assignment_weight.Visible = false;
            }
        }
    }

    /// <summary>
    /// Fills gv_main with the benchmarks of the selected standard for the selected course section,
    /// each with its assignments, and records the section's parts in hidden fields for the edit
    /// handlers. When the standard list holds the placeholder value "0", the hidden fields are
    /// still set but the grid keeps what it showed before.
    /// </summary>
    protected void LoadBenchmarksAndAssignments()
    {
        // The course value packs three numbers separated by X and Y, and all three parts must be
        // present; for example "12X3Y4" gives course 12, section 3 and grade term 4.
        string[] arrCCS = ddl_courses.SelectedValue.Split(new string[] { "X", "Y" }, StringSplitOptions.None);

        int course_num = Convert.ToInt32(arrCCS[0]);
        int section_num = Convert.ToInt32(arrCCS[1]);
        int grade_term_num = Convert.ToInt32(arrCCS[2]);

        // Despite its name, course_number holds the value from GetCourseSectionTeacherNumber and
        // is only used for the TeacherNumber filters.
        int course_number = Gradebook.GetCourseSectionTeacherNumber(course_num, section_num);
        
        hdn_course_number.Value = arrCCS[0];
        hdn_course_section_id.Value = arrCCS[1];
        hdn_grade_term_code.Value = arrCCS[2];

        string table_CCGC = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string table_CCGA = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string table_CCGSBC = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string table_CCSBS = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string table_CCSBBU = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string table_CCSBBI = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string standard_value = ddl_standard.SelectedValue;

        if (standard_value != "0")
        {
            // The value was built as SubjectAreaID@ID in LoadCourseStandards, so splitting on @
            // yields the subject area and the standard id.
            string[] arrSS = standard_value.Split(new string[] { "@" }, StringSplitOptions.None);

            string subject_area_id = Common_thread_safe.StringCleaner(arrSS[0]);
            string standard_id = Common_thread_safe.StringCleaner(arrSS[1]);
            // hdn_instance_id is set by LoadCourseStandards or by the name-click handlers, so it
            // must be current before this runs.
            string benchmark_instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

            string sql = "";

            // The first SELECT gives one row per benchmark. Its weight and points come from the
            // calculation table and default to 1.0 and 0 when the LEFT JOIN finds no row.
            // AssignmentID 0 with an empty name marks it as a benchmark row.
            sql += "SELECT DISTINCT ";
            sql += "    b.SubjectAreaID ";
            sql += "  , b.StandardID ";
            sql += "  , b.BenchmarkGroupID ";
            sql += "  , b.ID AS BenchmarkID ";
            sql += "  , b.Name AS BenchmarkName ";
            sql += "  , IFNULL(CAST(FORMAT(bc.BenchmarkWeight, 1) AS CHAR), '1.0') AS Weight ";
            sql += "  , IFNULL(CAST(bc.BenchmarkPoints AS CHAR), '0') AS Points ";
            sql += "  , '' AS AssignmentName ";
            sql += "  , 0 AS AssignmentID ";
            sql += "  , b.Name AS BenchmarkNameExtra ";
            sql += "  , bi.ID AS InstanceID ";
            sql += "FROM " + table_CCSBBU + " b ";
            sql += "JOIN " + table_CCSBBI + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID ";
            sql += "JOIN " + table_CCGA + " a ON bi.SubjectAreaID = a.SubjectAreaID AND bi.StandardID = a.StandardID AND bi.BenchmarkGroupID = a.BenchmarkGroupID AND bi.BenchmarkID = a.BenchmarkID AND bi.ID = a.InstanceID ";
            sql += "JOIN " + table_CCGC + " c ON a.CategoryID = c.CategoryID ";
            sql += "LEFT JOIN " + table_CCGSBC + " bc ON bc.SubjectAreaID = a.SubjectAreaID AND bc.StandardID = a.StandardID AND bc.BenchmarkGroupID = a.BenchmarkGroupID AND bc.BenchmarkID = a.BenchmarkID AND bc.InstanceID = a.InstanceID AND bc.CourseNumber = c.CourseNumber AND bc.SectionID = c.SectionID AND bc.GradeTermCode = c.GradeTermCode ";
            sql += "WHERE a.InstanceID = '" + benchmark_instance_id + "' ";
            sql += "  AND a.SubjectAreaID = '" + subject_area_id + "' ";
            sql += "  AND a.StandardID = '" + standard_id + "' ";
            sql += "  AND c.TeacherNumber = " + course_number.ToString() + " ";
            sql += "  AND c.CourseNumber = " + course_num.ToString() + " ";
            sql += "  AND c.SectionID = " + section_num.ToString() + " ";
            sql += "  AND c.GradeTermCode = " + grade_term_num.ToString() + " ";
            // The second SELECT gives one row per assignment with an empty BenchmarkName. Its
            // weight is the benchmark-specific weight or, if that is null, the assignment's own
            // weight, shown with one decimal and a percent sign, e.g. 33.3%. UNION drops exact
            // duplicates, and ORDER BY BenchmarkID keeps each benchmark's rows together.
            sql += "UNION ";
            sql += "SELECT DISTINCT ";
            sql += "    b.SubjectAreaID ";
            sql += "  , b.StandardID ";
            sql += "  , b.BenchmarkGroupID ";
            sql += "  , b.ID AS BenchmarkID ";
            sql += "  , '' AS BenchmarkName ";
            sql += "  , CONCAT(CAST(FORMAT(IFNULL(a.BenchmarkAssignmentWeight, a.AssignmentWeight), 1) AS CHAR), '%') AS Weight ";
            sql += "  , CAST(a.AssignmentPoints AS CHAR) AS Points ";
            sql += "  , a.AssignmentName ";
            sql += "  , a.AssignmentID ";
            sql += "  , b.Name AS BenchmarkNameExtra ";
            sql += "  , bi.ID AS InstanceID ";
            sql += "FROM " + table_CCSBBU + " b ";
            sql += "JOIN " + table_CCSBBI + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID ";
            sql += "JOIN " + table_CCGA + " a ON bi.SubjectAreaID = a.SubjectAreaID AND bi.StandardID = a.StandardID AND bi.BenchmarkGroupID = a.BenchmarkGroupID AND bi.BenchmarkID = a.BenchmarkID AND bi.ID = a.InstanceID ";
            sql += "JOIN " + table_CCGC + " c ON a.CategoryID = c.CategoryID ";
            sql += "WHERE a.InstanceID = '" + benchmark_instance_id + "' ";
            sql += "  AND a.SubjectAreaID = '" + subject_area_id + "' ";
            sql += "  AND a.StandardID = '" + standard_id + "' ";
            sql += "  AND c.TeacherNumber = " + course_number.ToString() + " ";
            sql += "  AND c.CourseNumber = " + course_num.ToString() + " ";
            sql += "  AND c.SectionID = " + section_num.ToString() + " ";
            sql += "  AND c.GradeTermCode = " + grade_term_num.ToString() + " ";
            sql += "ORDER BY BenchmarkID ";
            sql += "; ";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

            gv_main.DataSource = dt;
            gv_main.DataBind();

            // The total-weight label only shows when the grid has rows.
            if (dt.Rows.Count > 0)
            {
                lbl_category_total_weight.Visible = true;
            }
            else
            {
                lbl_category_total_weight.Visible = false;
            }
        }

        // Runs whether or not the grid was rebound, so the panel's current content is sent back on
        // asynchronous postbacks.
        update_panel_main.Update();
    }

    /// <summary>
    /// Binds ddl_courses to the current teacher's sections, using CourseNumberSection as the value
    /// that the rest of the page splits apart.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int account_number = Gradebook.GetCurrentTeacherNum();

        bool isIncludeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool isSessionTerm = true;
        int trm = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(account_number, isSessionTerm, trm, isIncludeExams, 0);

        // Accepting first puts every row in the Unchanged state, so Delete below only marks rows
        // instead of removing them. The indexes stay valid while the loop runs, and the second
        // AcceptChanges then removes the marked rows.
        dt.AcceptChanges();

        //Remove any courses that have secondary teacher access and where the teacher is the secondary teacher
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int teacherNbr = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
            int teacherAccess = Convert.ToInt32(dt.Rows[i]["Teacher2GradebookAccess"]);

            // A row is dropped only when another teacher owns it and its Teacher2GradebookAccess
            // is 1; rows the current teacher owns always stay.
            if ((account_number != teacherNbr) && (teacherAccess == 1))
            {
                dt.Rows[i].Delete();
            }
        }

        dt.AcceptChanges();

        ddl_courses.DataSource = dt;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    #endregion

    #region Events

    /// <summary>
    /// Saves the benchmark editor in three steps: it recomputes assignment weights for EQUAL or
    /// POINTS mode, inserts or updates the benchmark's calculation row, then reloads the grid. It
    /// relies on the hidden fields filled by lb_benchmark_name_OnClick.
    /// </summary>
    protected void btn_ok_benchmark_Click(object sender, EventArgs e)
    {
        string table_CCGA = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string table_CCGC = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string table_CCGSBC = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");

        // Each id is cleaned and wrapped in single quotes here, so the strings go into the SQL as
        // literals and are passed to GetBenchmarkAssignmentCount in that form.
        string subject_area_id = "'" + Common_thread_safe.StringCleaner(hdn_subject_area_id.Value) + "'";
        string standard_id = "'" + Common_thread_safe.StringCleaner(hdn_standard_id.Value) + "'";
        string benchmark_group_id = "'" + Common_thread_safe.StringCleaner(hdn_benchmark_group_id.Value) + "'";
        string benchmark_id = "'" + Common_thread_safe.StringCleaner(hdn_benchmark_id.Value) + "'";
        string instance_id = "'" + Common_thread_safe.StringCleaner(hdn_instance_id.Value) + "'";

        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int section_id = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term_code = Convert.ToInt32(hdn_grade_term_code.Value);
        int teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, section_id);

        double benchmark_weight = Convert.ToDouble(txt_benchmark_weight.Text);
        double benchmark_points = Convert.ToDouble(txt_benchmark_points.Text);

        int    assignment_weights = Convert.ToInt32(ddl_assignment_weights.SelectedValue); //1=EQUAL, 2=POINTS, 3=CUSTOM

        double count = Gradebook.GetBenchmarkAssignmentCount(subject_area_id, standard_id, benchmark_group_id, benchmark_id, instance_id, course_number, section_id, grade_term_code);

        string sql = "";

        if (assignment_weights == 1) //1=EQUAL, 2=POINTS, 3=CUSTOM
        {
            double assignment_weight = 0;

            // EQUAL splits 100 evenly: a count of 3 gives 100 / 3 = 33.33, rounded to 33.3 for
            // each assignment. With no assignments the weight stays 0.
            if (count > 0)
            {
                assignment_weight = Math.Round(100 / count, 1, MidpointRounding.AwayFromZero);
            }

            // The update touches only assignments of this benchmark instance whose category
            // belongs to this course, section, grade term and section teacher.
            sql = "UPDATE " + table_CCGA + " a, " + table_CCGC + " c SET a.BenchmarkAssignmentWeight = " + assignment_weight.ToString() + " WHERE c.CategoryID = a.CategoryID AND a.SubjectAreaID = " + subject_area_id + " AND a.StandardID = " + standard_id;
            sql += " AND a.BenchmarkGroupID = " + benchmark_group_id + " AND a.BenchmarkID = " + benchmark_id + " AND a.InstanceID = " + instance_id;
            sql += " AND c.CourseNumber = " + course_number + " AND c.SectionID = " + section_id + " AND c.TeacherNumber = " + teacher_number + " AND c.GradeTermCode = " + grade_term_code + "; ";
        }
        else if (assignment_weights == 2) //1=EQUAL, 2=POINTS, 3=CUSTOM
        {
            // POINTS makes each weight the assignment's share of the benchmark's points as a
            // percentage: 20 of 50 points gives 40. A stored BenchmarkPoints of 0 is treated as 1
            // so the division never divides by zero. Only assignments with a matching calculation
            // row for this section are changed.
            sql = "UPDATE " + table_CCGA + " a, " + table_CCGSBC + " b, " + table_CCGC + " c SET a.BenchmarkAssignmentWeight = (a.AssignmentPoints / (CASE WHEN b.BenchmarkPoints = 0 THEN 1 ELSE b.BenchmarkPoints END)) * 100 WHERE a.SubjectAreaID = b.SubjectAreaID ";
            sql += "AND a.StandardID = b.StandardID AND a.BenchmarkGroupID = b.BenchmarkGroupID AND a.BenchmarkID = b.BenchmarkID AND a.InstanceID = b.InstanceID AND a.CategoryID = c.CategoryID AND c.CourseNumber = b.CourseNumber ";
            sql += "AND c.SectionID = b.SectionID AND c.GradeTermCode = b.GradeTermCode AND a.SubjectAreaID = " + subject_area_id + " AND a.StandardID = " + standard_id + " AND a.BenchmarkGroupID = " + benchmark_group_id ;
            sql += " AND a.BenchmarkID = " + benchmark_id + " AND a.InstanceID = " + instance_id + " AND c.CourseNumber = " + course_number + " AND c.SectionID = " + section_id + " AND c.TeacherNumber = " + teacher_number + " AND c.GradeTermCode = " + grade_term_code + "; ";
        }

        // CUSTOM (3) builds no statement here, so assignment weights stay as they were set one by
        // one through btn_ok_assignment_Click.
        if (sql != "")
        {
            DataAccess.RunNonQueryTransaction(sql);
        }

        sql = "";

        // hdn_calc_record is set when the benchmark is opened and says whether a calculation row
        // already exists; any other value writes nothing.
        if (hdn_calc_record.Value == "UPDATE") 
            sql = "UPDATE " + table_CCGSBC + " SET BenchmarkWeight = " + benchmark_weight.ToString() + " , BenchmarkPoints = " + benchmark_points.ToString() + " , AssignmentWeights = " + assignment_weights.ToString() + " WHERE SubjectAreaID = " + subject_area_id + " AND StandardID = " + standard_id + " AND BenchmarkGroupID = " + benchmark_group_id + " AND BenchmarkID = " + benchmark_id + " AND InstanceID = " + instance_id + " AND CourseNumber = " + course_number + " AND SectionID = " + section_id + " AND GradeTermCode = " + grade_term_code + "; ";

        if (hdn_calc_record.Value == "INSERT") 
            sql = "INSERT INTO " + table_CCGSBC + "(SubjectAreaId, StandardID, BenchmarkGroupID, BenchmarkID, InstanceID, CourseNumber, SectionID, GradeTermCode, BenchmarkWeight, BenchmarkPoints, AssignmentWeights) VALUES(" + subject_area_id + ", " + standard_id + ", " + benchmark_group_id + ", " + benchmark_id + ", " + instance_id + ", " + course_number + ", " + section_id + ", " + grade_term_code + ", " + benchmark_weight.ToString() + ", " + benchmark_points.ToString() + ", " + assignment_weights.ToString() + "); ";

        if (sql != "") 
            DataAccess.RunSqlQuerywithDataTable(sql);

        // Both editors are hidden before the reload, so the refreshed grid shows without an open
        // form.
        ph_assignment_weight.Visible = false;
        ph_benchmark_weight.Visible = false;

        LoadBenchmarksAndAssignments();

        update_panel_main.Update();
    }

    protected void btn_ok_assignment_Click(object sender, EventArgs e)
    {
        string table_CCGA = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        int assignment_id = Convert.ToInt32(hdn_assignment_id.Value);
        double benchmark_weight = Convert.ToDouble(txt_assignment_weight.Text);

        string sql = "UPDATE " + table_CCGA + " SET BenchmarkAssignmentWeight = " + benchmark_weight.ToString() + " WHERE AssignmentID = " + assignment_id.ToString() + "; ";

        DataAccess.RunSqlQuerywithDataTable(sql);

        ph_assignment_weight.Visible = false;
        ph_benchmark_weight.Visible = false;

        LoadBenchmarksAndAssignments();

        update_panel_main.Update();
    }

    /// <summary>
    /// Fills ddl_standard with the standards that have benchmarks instanced for the selected
    /// course. It stores that instance id in hdn_instance_id for LoadBenchmarksAndAssignments.
    /// </summary>
    protected void LoadCourseStandards()
    {
        string table_CCSBS = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string table_CCSBBG = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string table_CCSBBU = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string table_CCSBBI = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        // Only the part before X is needed here, so this split yields the course number as text.
        string[] arrCCS = ddl_courses.SelectedValue.Split(new string[] { "X" }, StringSplitOptions.None);

        string course_number = arrCCS[0];
        string instance_id = "";

        // From school year 2021 on, the instance id is C plus the course number as it stands.
        // Before that the number is left-padded to three digits, so course 7 gives C007 and 42
        // gives C042; four or more digits leave the id empty.
        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (schoolYear >= 2021)
        {
            instance_id = "C" + course_number;
        }
        else
        {
            switch (course_number.Length)
            {
                case 1:
                    instance_id = "C00" + course_number;
                    break;
                case 2:
                    instance_id = "C0" + course_number;
                    break;
                case 3:
                    instance_id = "C" + course_number;
                    break;
                default:
                    break;
            }
        }

        hdn_instance_id.Value = instance_id;

        string sql = "";

        sql += "SELECT DISTINCT ";
        sql += "    s.SubjectAreaID ";
        sql += "  , s.ID AS StandardID ";
        // StandardValue joins the subject area and standard id with @, and
        // LoadBenchmarksAndAssignments splits them apart again.
        sql += "  , CONCAT(s.SubjectAreaID, '@', s.ID) AS StandardValue ";
        sql += "  , s.Name AS StandardName ";
        sql += "FROM " + table_CCSBS + " s ";
        sql += "JOIN " + table_CCSBBU + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID ";
        sql += "JOIN " + table_CCSBBG + " bg ON b.BenchmarkGroupID = bg.ID ";
        sql += "JOIN " + table_CCSBBI + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID ";
        sql += "WHERE bi.ID = '" + instance_id + "' ";
        sql += "ORDER BY s.ID ";
        sql += "; ";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        if (dt.Rows.Count > 0)
        {
            ddl_standard.DataSource = dt;
            ddl_standard.DataTextField = "StandardName";
            ddl_standard.DataValueField = "StandardValue";
            ddl_standard.DataBind();
        }
        else
        {
            // When no standards are found, the list gets a single placeholder item with value 0,
            // which LoadBenchmarksAndAssignments treats as no standard. With an empty instance id
            // the list is left as it was.
            if (instance_id.StartsWith("C"))
            {
                ddl_standard.Items.Clear();
                ddl_standard.Items.Add(new ListItem("No benchmarks instanced for this course.", "0"));
            }
        }
    }

    /// <summary>
    /// Opens the benchmark editor for the clicked grid row. It shows the stored weight, points and
    /// weighting mode, or defaults when none are stored, and copies the row's keys into hidden
    /// fields for btn_ok_benchmark_Click.
    /// </summary>
    protected void lb_benchmark_name_OnClick(object sender, EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;
        
        string benchmark_name = lb.Text;
        string course_number = hdn_course_number.Value;
        string section_id = hdn_course_section_id.Value;
        string term_code = hdn_grade_term_code.Value;

        // The row index comes from the link's naming container, so the id labels are read from the
        // same grid row as the clicked link.
        int index1 = ((GridViewRow)lb.NamingContainer).RowIndex;

        //Subject area ID
        Label lbl1 = (Label)gv_main.Rows[index1].FindControl("lbl_subject_area_id");
        
        // Each id is kept twice: the raw text goes into the hidden fields, and the cleaned copy is
        // used inside the query.
        string subject_area_id1 = lbl1.Text;
        string subject_area_id2 = Common_thread_safe.StringCleaner(lbl1.Text);

        //Standard ID
        Label lbl2 = (Label)gv_main.Rows[index1].FindControl("lbl_standard_id");

        string standard_id1 = lbl2.Text;
        string standard_id2 = Common_thread_safe.StringCleaner(lbl2.Text);

        //Benchmark Group ID
        Label lbl3 = (Label)gv_main.Rows[index1].FindControl("lbl_benchmark_group_id");
        
        string benchmark_group_id1 = lbl3.Text;
        string benchmark_group_id2 = Common_thread_safe.StringCleaner(lbl3.Text);

        //Benchmark Instance ID - Cnn
        Label lbl4 = (Label)gv_main.Rows[index1].FindControl("lbl_instance_id");

        string benchmark_instance_id = lbl4.Text;

        ph_benchmark_weight.Visible = true;
        ph_assignment_weight.Visible = false;

        // The benchmark id comes from the link's CommandArgument rather than from a label.
        string benchmark_id1 = Convert.ToString(lb.CommandArgument);
        string benchmark_id2 = Common_thread_safe.StringCleaner(Convert.ToString(lb.CommandArgument));

        string table_CCGSBC1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");

        // IFNULL supplies 1, 0 and 1 for null columns in a found row; when no row is found, the
        // defaults below apply.
        string sql = "SELECT IFNULL(BenchmarkWeight, 1) AS BenchmarkWeight , IFNULL(BenchmarkPoints, 0) AS BenchmarkPoints , IFNULL(AssignmentWeights, 1) AS AssignmentWeights FROM " + table_CCGSBC1 + " WHERE SubjectAreaID = '" + subject_area_id2 + "' AND StandardID = '" + standard_id2 + "' AND BenchmarkGroupID = '" + benchmark_group_id2 + "' AND BenchmarkID = '" + benchmark_id2 + "' AND InstanceID = '" + Common_thread_safe.StringCleaner(benchmark_instance_id) + "' AND CourseNumber = " + Convert.ToInt32(course_number).ToString() + " AND SectionID = " + Convert.ToInt32(section_id).ToString() + " AND GradeTermCode = " + Convert.ToInt32(term_code).ToString() + "; ";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        lbl_benchmark_name_data.Text = benchmark_name;

        // These are the defaults for a benchmark with no calculation row: weight 1.0, mode 2
        // (POINTS), 0 points, and INSERT so the save adds a new row.
        txt_benchmark_weight.Text = "1.0";
        ddl_assignment_weights.SelectedValue = "2";
        txt_benchmark_points.Text = "0";
        hdn_calc_record.Value = "INSERT";

        if (dt.Rows.Count > 0)
        {
            // A stored row overrides them: a weight of 2 shows as "2.0", points are rounded to a
            // whole number, and the save becomes an UPDATE.
            txt_benchmark_weight.Text = Convert.ToDouble(dt.Rows[0]["BenchmarkWeight"]).ToString("N1");
            ddl_assignment_weights.SelectedValue = dt.Rows[0]["AssignmentWeights"].ToString();
            txt_benchmark_points.Text = Convert.ToInt32(dt.Rows[0]["BenchmarkPoints"]).ToString();
            hdn_calc_record.Value = "UPDATE";
        }

        // btn_ok_benchmark_Click reads these hidden fields, so every benchmark click must set
        // them.
        hdn_subject_area_id.Value = subject_area_id1;
        hdn_standard_id.Value = standard_id1;
        hdn_benchmark_group_id.Value = benchmark_group_id1;
        hdn_benchmark_id.Value = benchmark_id1;
        hdn_instance_id.Value = benchmark_instance_id;

        update_panel_main.Update();
    }

    /// <summary>
    /// Opens the assignment editor for the clicked row. It shows the assignment's effective weight
    /// and makes the box editable only when the benchmark uses CUSTOM weighting.
    /// </summary>
    protected void lb_assignment_name_OnClick(object sender, EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;

        int assignment_id = Convert.ToInt32(lb.CommandArgument);
        int    index1 = ((GridViewRow)lb.NamingContainer).RowIndex;

        string subject_area_id   = (gv_main.Rows[index1].FindControl("lbl_subject_area_id")   as Label).Text;
        string standard_id       = (gv_main.Rows[index1].FindControl("lbl_standard_id")       as Label).Text;
        string benchmark_group_id = (gv_main.Rows[index1].FindControl("lbl_benchmark_group_id") as Label).Text;
        string benchmark_id       = (gv_main.Rows[index1].FindControl("lbl_benchmark_id")       as Label).Text;
        string benchmark_instance_id = (gv_main.Rows[index1].FindControl("lbl_instance_id")     as Label).Text;
        string benchmark_name = (gv_main.Rows[index1].FindControl("lbl_benchmark_name") as Label).Text;

        ph_assignment_weight.Visible = true;
        ph_benchmark_weight.Visible = false;

        string assignment_name = lb.Text;
        string table_CCGSBC1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string table_CCGA1 = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

        string sql = "";

        sql += "SELECT ";
        sql += "    a.AssignmentID ";
        sql += "  , a.CategoryID ";
        sql += "  , a.AssignmentName ";
        sql += "  , a.AssignmentDate ";
        sql += "  , a.AssignmentPoints ";
        sql += "  , IFNULL(a.BenchmarkAssignmentWeight, a.AssignmentWeight) AS BenchmarkWeight ";
        sql += "  , a.SortOrder ";
        sql += "  , a.SubjectAreaID ";
        sql += "  , a.StandardID ";
        sql += "  , a.BenchmarkGroupID ";
        sql += "  , a.BenchmarkID ";
        sql += "  , a.InstanceID ";
        sql += "  , c.AssignmentWeights ";
        sql += "FROM " + table_CCGA1 + " a ";
        // The inner join returns nothing for an assignment whose benchmark has no calculation row;
        // when several rows match, only the first is used below.
        sql += "JOIN " + table_CCGSBC1 + " c ON a.SubjectAreaID = c.SubjectAreaID AND a.StandardID = c.StandardID AND a.BenchmarkGroupID = c.BenchmarkGroupID AND a.BenchmarkID = c.BenchmarkID AND a.InstanceID = c.InstanceID ";
        sql += "WHERE a.AssignmentID = " + assignment_id.ToString() + "; ";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

       // Populate form
        lbl_benchmark_name_data_a.Text = benchmark_name;
        lbl_assignment_data.Text = assignment_name;

        // Without a row the box stays empty and the mode falls back to 1, which keeps the box
        // read-only.
        int weight_type = 1;

        txt_assignment_weight.Text = "";

        if (dt.Rows.Count > 0)
        {
            txt_assignment_weight.Text = dt.Rows[0]["BenchmarkWeight"].ToString();
            weight_type = Convert.ToInt32(dt.Rows[0]["AssignmentWeights"]);
        }

        // Runs after the weight is loaded, so the box's read-only or editable state matches the
        // benchmark's mode.
        ManageCategoryAssignmentWeightTypes(weight_type);

        hdn_subject_area_id.Value = subject_area_id;
        hdn_standard_id.Value = standard_id;
        hdn_benchmark_group_id.Value = benchmark_group_id;
        hdn_benchmark_id.Value = benchmark_id;
        hdn_instance_id.Value = benchmark_instance_id;
        // btn_ok_assignment_Click updates the assignment stored in hdn_assignment_id.
        hdn_assignment_id.Value = assignment_id.ToString();

        update_panel_main.Update();
    }

    /// <summary>
    /// "EQUAL", "BY POINTS", "CUSTOM"
    /// This is for assignment weights.
    /// </summary>
    /// <param name="weight_type">
    /// 1 EQUAL
    /// 2 BY POINTS
    /// 3 CUSTOM
    /// </param>
    protected void ManageCategoryAssignmentWeightTypes(int weight_type)
    {
        // In modes 1 and 2, btn_ok_benchmark_Click computes the weights, so the box is read-only
        // and the save button is hidden. Mode 3 lets the teacher type up to five characters and
        // save. Any other value leaves the controls as they were.
        switch (weight_type)
        {
            case 1://1=EQUAL, 2=POINTS, 3=CUSTOM
                txt_assignment_weight.CssClass = "data";
                txt_assignment_weight.ReadOnly = true;
                btn_ok_assignment.Visible = false;
                break;
            case 2://1=EQUAL, 2=POINTS, 3=CUSTOM
                txt_assignment_weight.CssClass = "data";
                txt_assignment_weight.ReadOnly = true;
                btn_ok_assignment.Visible = false;
                break;
            case 3://1=EQUAL, 2=POINTS, 3=CUSTOM
                txt_assignment_weight.CssClass = "textbox";
                txt_assignment_weight.ReadOnly = false;
                txt_assignment_weight.MaxLength = 5;
                txt_assignment_weight.Columns = 5;
                btn_ok_assignment.Visible = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Reloads the grid for the newly chosen standard and closes both editors, whose hidden keys
    /// may belong to the previous standard.
    /// </summary>
    protected void ddl_standard_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadBenchmarksAndAssignments();

        ph_assignment_weight.Visible = false;
        ph_benchmark_weight.Visible = false;

        update_panel_main.Update();
    }

    /// <summary>
    /// Saves the choice in Session for Page_Load to restore, then reloads standards before the
    /// grid, because the grid query uses the instance id that LoadCourseStandards sets.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        string course_section = ddl_courses.SelectedValue;

        Session["CourseNumberSection"] = course_section;

        LoadCourseStandards();

        LoadBenchmarksAndAssignments();

        ph_assignment_weight.Visible = false;
        ph_benchmark_weight.Visible = false;

        update_panel_main.Update();
    }

    #endregion
}
