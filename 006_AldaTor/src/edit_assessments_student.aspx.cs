using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using BririVio;
using GalmeNia;
using AldaTor;
using TelmeLio;                                              // this is the database access wrapper
using Telerik.Web.UI;

/// <summary>
/// Page class whose state between postbacks lives in Session values, control values, hidden fields
/// and one ViewState property; the only instance fields are the page controls.
/// </summary>
public class edit_assessments_student : System.Web.UI.Page
{
    #region Controls

    /// <summary>
    /// Shown instead of pnl_courses_loaded when LoadCourseGrades yields neither a course section
    /// nor a grade entry.
    /// </summary>
    protected Panel pnl_courses_loaded_NOT;
    protected Label lbl_run_office_to_teacher;
    protected progress ucProgress;
    protected Panel pnl_courses_loaded;
    protected UpdatePanel update_panel_main;
    protected HiddenField hdn_scroll_position;
    /// <summary>
    /// Term code of the chosen assessment set, such as Q2, split from the drop-down key by
    /// ddl_assessment_set_SelectedIndexChanged. An empty value means no set is chosen, which
    /// switches the loaders to their structure-only queries.
    /// </summary>
    protected HiddenField hdn_assessment_set_result_term;
    /// <summary>
    /// MySQL-formatted date part of the same key, compared with result and assignment dates by the
    /// loaders and calculations; empty means no set.
    /// </summary>
    protected HiddenField hdn_assessment_set_result_date;
    /// <summary>
    /// Instance key used to match standard and benchmark instances: "C" plus the course number for
    /// a course section, or the G-prefixed grade value for a homeroom grade. It is written by
    /// LoadSBSubjectAreas and read by the later loaders and calculations.
    /// </summary>
    protected HiddenField hdn_instance_id;
    /// <summary>
    /// Parsed from the course drop-down value and set to empty strings for a grade selection. The
    /// code that converts these with Convert.ToInt32 is reached only on the course path.
    /// </summary>
    protected HiddenField hdn_course_number;
    protected HiddenField hdn_course_section_id;
    /// <summary>
    /// Teacher of the selected course section as returned by
    /// Gradebook.GetCourseSectionTeacherNumber. On the course path it replaces the signed-in
    /// teacher when results are read and written.
    /// </summary>
    protected HiddenField hdn_course_section_teacher_number;
    /// <summary>
    /// Row and column of the focused result cell as posted from the browser;
    /// lb_fill_score_column_OnClick starts filling from the row index.
    /// </summary>
    protected HiddenField hdn_current_row_index;
    protected HiddenField hdn_current_column_index;
    protected Panel pnl_course_info;
    protected Label lbl_course_grade;
    protected DropDownList ddl_course_grade;
    /// <summary>
    /// The _Orig fields receive a drop-down's selection at the end of its change handler, and the
    /// benchmark group one also in LoadSBAssessmentsSets; the code here only writes them.
    /// </summary>
    protected HiddenField hdn_course_grade_Orig;
    protected Label lbl_subject_area;
    protected DropDownList ddl_subject_area;
    protected HiddenField hdn_subject_area_Orig;
    protected Label lbl_standard;
    protected DropDownList ddl_standard;
    protected HiddenField hdn_standard_Orig;
    protected PlaceHolder ph_benchmark_group;
    protected Label lbl_benchmark_groups;
    protected DropDownList ddl_benchmark_group;
    protected HiddenField hdn_benchmark_group_Orig;
    protected Label lbl_student;
    protected DropDownList ddl_student;
    protected HiddenField hdn_student_Orig;
    protected Label lbl_assessment_set;
    protected DropDownList ddl_assessment_set;
    protected HiddenField hdn_assessment_set_Orig;
    protected Button btn_print;
    protected Button btn_save;
    protected Panel pnl_main;
    protected GridView gv_history;
    protected GridView gv_main;
    protected UpdatePanel update_panel_links;
    protected LinkButton lb_fill_score_column;
    protected PlaceHolder ph_teacher_to_office;
    protected LinkButton lb_teacher_to_office;

    #endregion Controls

    #region ViewState Properties

    /// <summary>
    /// Key of the chosen assessment set: term code, "X", then the date as mm/dd/yyyy. It is kept in
    /// ViewState so it survives postbacks. An empty string means no set is chosen, and the handlers
    /// then bind empty grids and disable the actions.
    /// </summary>
    public string pAssessmentSetValue
    {
        get
        {
            // ViewState returns null for a key that was never stored, and the getter maps that to
            // an empty string so callers can compare against "" directly.
            string obj = (string)ViewState["pAssessmentSetValue"];
            if (obj != null)
                return obj;

            return string.Empty;
        }
        set { ViewState["pAssessmentSetValue"] = value; }
    }

    #endregion ViewState Properties

    #region Page Load

    /// <summary>
    /// Builds the initial selection chain only on the first request. On postbacks the controls
    /// restore themselves from ViewState and the change handlers do the reloading.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {
            // Check if Substitute administration user has access to this page.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0
                && Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false)
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            // A single-argument Response.Redirect ends the response, so a substitute without
            // access never reaches this point. LoadCourseGrades must run first because the later
            // steps read ddl_course_grade, and an empty list selects the "no courses" panel.
            LoadCourseGrades();

            // With no course sections and no grade entries, the not-loaded panel is shown and the
            // send-to-office link hidden; the rest of the page stays unbound.
            if (ddl_course_grade.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
                ph_teacher_to_office.Visible = false;
                update_panel_links.Update();
            }
            else
            {
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;
                // The actions start disabled. Only choosing an assessment set, or a change handler
                // finding a restored pAssessmentSetValue, turns them back on.
                btn_save.Enabled = false;
                btn_print.Enabled = false;
                lb_fill_score_column.Enabled = false;
                lb_teacher_to_office.Enabled = false;
                pnl_main.Enabled = false;

                // LoadCourseGrades places grade items in front of the course sections, so index 0
                // is the lowest homeroom grade if there is one, and otherwise the first course
                // section.
                ddl_course_grade.SelectedIndex = 0;

                string course_grade = ddl_course_grade.SelectedValue;
                // Course values are the course number, "X", the section ID, "Y", then a further
                // number; grade values start with "G". For example, "123X4Y2" gives course 123 and
                // section 4, and the part after "Y" is not used here.
                if (course_grade.Substring(0, 1) != "G")
                {
                    int x_idx = course_grade.IndexOf("X");
                    int y_idx = x_idx + 1;
                    int y_end = course_grade.IndexOf("Y");
                    string course_number = course_grade.Substring(0, x_idx);
                    string course_section_id = course_grade.Substring(y_idx, y_end - y_idx);
                    // The section's teacher can differ from the signed-in teacher, and on the
                    // course path later queries filter results by this number.
                    int course_section_teacher_number = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(course_section_id));
                    hdn_course_number.Value = course_number;
                    hdn_course_section_id.Value = course_section_id;
                    hdn_course_section_teacher_number.Value = course_section_teacher_number.ToString();
                }
                else
                {
                    hdn_course_number.Value = "";
                    hdn_course_section_id.Value = "";
                    hdn_course_section_teacher_number.Value = "";
                }

                // Clearing the term and date makes the loaders below use their structure-only
                // queries until a set is chosen.
                hdn_assessment_set_result_date.Value = "";
                hdn_assessment_set_result_term.Value = "";

                // Order matters here. Subject areas set hdn_instance_id, standards depend on the
                // subject area, benchmark groups on the standard, and students and assessment sets
                // on all of these.
                LoadSBSubjectAreas();
                LoadSBStandards();
                LoadSBBenchmarkGroups();
                LoadStudents();
                LoadSBAssessmentsSets();

                // LoadSBAssessmentsSets leaves pAssessmentSetValue empty when it started empty, as
                // it does on a first request, so this normally takes the branch that binds empty
                // grids.
                if (pAssessmentSetValue != "")
                {
                    LoadSBAssessments();
                    LoadGradeRows();
                }
                else
                {
                    // A column-less empty DataTable renders both grids with no rows and clears any
                    // earlier data.
                    DataTable dt_empty = new DataTable();
                    gv_main.DataSource = dt_empty;
                    gv_main.DataBind();

                    gv_history.DataSource = dt_empty;
                    gv_history.DataBind();
                }

                // The send-to-office link appears only when DisplayTeacherToOfficeLink reports it
                // active for standards-based grades. Its text lists the grades returned by
                // GetGradeAcceptanceGrades.
                if (DorneNia.Grades.DisplayTeacherToOfficeLink("GradesSB") == true)
                {
                    ph_teacher_to_office.Visible = true;
                    string grades = Gradebook.GetGradeAcceptanceGrades();
                    lb_teacher_to_office.Text = "Send Grades: " + grades + " <br> for All Courses to Office.";
                }
                else
                {
                    ph_teacher_to_office.Visible = false;
                }

                update_panel_links.Update();
            }

            update_panel_main.Update();

            // disable controls if user is an Office user using the Teacher Login
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
                DisableControls();
        }
    }

    #endregion Page Load

    #region Page Load Functions

    /// <summary>
    /// Turns off saving, the grid panel and both links for office users; the print button is left
    /// as it is. Callers run this after their loaders, because those loaders and the handlers
    /// re-enable the controls.
    /// </summary>
    protected void DisableControls()
    {
        btn_save.Enabled = false;
        pnl_main.Enabled = false;
        lb_fill_score_column.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        update_panel_main.Update();
        update_panel_links.Update();
    }

    /// <summary>
    /// Fills ddl_course_grade with the teacher's course sections from the CourseNumberSection and
    /// CourseSectionName columns. It then puts homeroom grade entries in front of them, one for
    /// each grade that has at least one standard or benchmark instance.
    /// </summary>
    protected void LoadCourseGrades()
    {
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string si_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string bi_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        int teacher_number = Gradebook.GetCurrentTeacherNum();
        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        bool is_include_exams_in_course_menus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool is_include_exams_in_course_menus_1 = true;
        int default_term_code = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable dt_courses = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_number, is_include_exams_in_course_menus_1, default_term_code, is_include_exams_in_course_menus, 0);

        // This first AcceptChanges marks every row Unchanged, so Delete below only flags rows as
        // Deleted instead of removing them. Row indexes therefore stay valid during the loop, and
        // the second AcceptChanges drops the flagged rows.
        dt_courses.AcceptChanges();
        for (int i = 0; i < dt_courses.Rows.Count; i++)
        {
            int course_section_teacher_number = Convert.ToInt32(dt_courses.Rows[i]["TeacherNumber"]);
            int secondary_teacher_access = Convert.ToInt32(dt_courses.Rows[i]["Teacher2GradebookAccess"]);

            // Removes sections taught by another teacher whose Teacher2GradebookAccess value is 1.
            // Another teacher's sections with any other value stay, and so do the teacher's own
            // sections.
            if (teacher_number != course_section_teacher_number)
                if (secondary_teacher_access == 1)
                    dt_courses.Rows[i].Delete();
        }
        dt_courses.AcceptChanges();

        ddl_course_grade.DataSource = dt_courses;
        ddl_course_grade.DataValueField = "CourseNumberSection";
        ddl_course_grade.DataTextField = "CourseSectionName";
        ddl_course_grade.DataBind();

        // Distinct grades of the teacher's homeroom students in this building, highest first.
        // Because each grade is inserted at index 0, the final list runs lowest grade first:
        // grades 12 and 5 give "Grade 05", "Grade 12", then the courses.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + students_table + " WHERE (Homeroom = " + teacher_number.ToString() + " OR Homeroom2 = " + teacher_number.ToString() + ") AND DbBuildingNumber = " + building_number.ToString() + " AND IsMember = 1 ORDER BY Grade DESC;");
        // Both instance tables are read whole once, so the per-grade check below is an in-memory
        // DataTable.Select rather than a query per grade.
        DataTable dt_si = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , ID , Text FROM " + si_table + ";");
        DataTable dt_bi = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , ID , Text , TestID FROM " + bi_table + ";");
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            int grade = Convert.ToInt32(dt_students.Rows[i]["Grade"]);
            int grade_len = grade.ToString().Length;
            string text = "";
            string grade_id = "";

            // One-digit grades are padded twice: grade 5 gives the text "Grade 05" and the value
            // "G005".
            if (grade_len == 1)
            {
                text = "Grade 0" + grade.ToString();
                grade_id = "G00" + grade.ToString();

                DataRow[] dr_bi = dt_bi.Select("ID = '" + grade_id + "'");
                DataRow[] dr_si = dt_si.Select("ID = '" + grade_id + "'");
                // A grade is offered only if at least one benchmark instance or standard instance
                // has its G-value as ID.
                if ((dr_bi.Length > 0) || (dr_si.Length > 0))
                    ddl_course_grade.Items.Insert(0, new ListItem(text, grade_id));
            }

            // Two-digit grades are padded once: grade 12 gives "Grade 12" and "G012". Grades with
            // any other number of characters get no entry.
            if (grade_len == 2)
            {
                text = "Grade " + grade.ToString();
                grade_id = "G0" + grade.ToString();

                DataRow[] dr_bi = dt_bi.Select("ID = '" + grade_id + "'");
                DataRow[] dr_si = dt_si.Select("ID = '" + grade_id + "'");
                if ((dr_bi.Length > 0) || (dr_si.Length > 0))
                    ddl_course_grade.Items.Insert(0, new ListItem(text, grade_id));
            }
        }
    }

    /// <summary>
    /// Returns the result definitions (ID, Name, Cutoff) for the selected subject area, highest
    /// cutoff first. LoadGradeRows binds every row's result drop-down to this table, so the last
    /// item in each is the lowest cutoff.
    /// </summary>
    protected DataTable LoadSBResultDefinitions()
    {
        string subject_result_defs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);

        DataTable dt_result_defs = DataAccess.RunSqlQuerywithDataTable("SELECT ID , Name , Cutoff FROM " + subject_result_defs_table + " WHERE SubjectAreaID = '" + subject_area + "' ORDER BY Cutoff DESC;");
        return dt_result_defs;
    }

    /// <summary>
    /// Derives the instance ID from the course drop-down, stores it in hdn_instance_id, and lists
    /// the subject areas that have a standard instance or a benchmark instance with that ID.
    /// </summary>
    protected void LoadSBSubjectAreas()
    {
        string subject_areas_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string standard_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string benchmark_groups_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benchmark_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string course_grade = ddl_course_grade.SelectedValue;
        string instance_id = "";
        // For a course the instance ID is "C" plus the course number. From the school-specs year
        // threshold onward the number is used as it is; earlier years pad it to three digits, so
        // course 7 gives "C007" and course 45 gives "C045". In an earlier year a four-digit course
        // matches no case and is used without the "C".
        if (course_grade.Substring(0, 1) != "G")
        {
            int x_idx = course_grade.IndexOf("X");
            string course_number = course_grade.Substring(0, x_idx);

            if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
                course_number = "C" + course_number;
            else
            {
                switch (course_number.Length)
                {
                    case 1:
                        course_number = "C00" + course_number;
                        break;
                    case 2:
                        course_number = "C0" + course_number;
                        break;
                    case 3:
                        course_number = "C" + course_number;
                        break;
                }
            }

            instance_id = course_number;
        }
        else
        {
            // For a grade the instance ID is the drop-down value itself, for example "G005".
            instance_id = course_grade;
        }
        hdn_instance_id.Value = instance_id;

        // UNION of two branches: subject areas reached through a standard instance, and subject
        // areas reached through a benchmark instance via standard, benchmark and benchmark group.
        // UNION also removes rows that both branches return.
        DataTable dt_subject_areas = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT sa.ID AS SubjectAreaID , CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON sa.ID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + instance_id + "' UNION SELECT DISTINCT sa.ID AS SubjectAreaID , CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID WHERE bi.ID = '" + instance_id + "' ORDER BY SubjectAreaID;");

        // Subject Areas
        ddl_subject_area.Items.Clear();
        if (dt_subject_areas.Rows.Count > 0)
        {
            ddl_subject_area.DataSource = dt_subject_areas;
            ddl_subject_area.DataTextField = "SubjectAreaName";
            ddl_subject_area.DataValueField = "SubjectAreaID";
            ddl_subject_area.DataBind();
        }
        else
        {
            // The placeholder value "X" keeps the drop-down from being empty, and the later
            // loaders then query with subject area "X".
            if (instance_id.Substring(0, 1) != "G")
                ddl_subject_area.Items.Add(new ListItem("No subject areas in instances for this course.", "X"));
            else
                ddl_subject_area.Items.Add(new ListItem("No subject areas in instances for this grade.", "X"));
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Lists the standards of the selected subject area that have a standard or benchmark instance
    /// for hdn_instance_id. It adds an "All Standards" item with value "0" when there are two or
    /// more, and enables the assessment-set drop-down only if at least one standard exists.
    /// </summary>
    protected void LoadSBStandards()
    {
        string subject_areas_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string standard_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string benchmark_groups_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benchmark_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

        DataTable dt_standards = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + instance_id + "' AND si.SubjectAreaID = '" + subject_area + "' UNION SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instance_id + "' AND bi.SubjectAreaID = '" + subject_area + "' ORDER BY StandardID;");

        // Standard
        ddl_standard.Items.Clear();
        if (dt_standards.Rows.Count > 0)
        {
            ddl_standard.DataSource = dt_standards;
            ddl_standard.DataTextField = "StandardName";
            ddl_standard.DataValueField = "StandardID";
            ddl_standard.DataBind();

            // With a single standard there is nothing to aggregate, so no "All Standards" entry is
            // added and that standard is selected by default.
            if (dt_standards.Rows.Count > 1)
                ddl_standard.Items.Insert(0, new ListItem("All Standards", "0"));

            ddl_assessment_set.Enabled = true;
        }
        else
        {
            // This placeholder also has value "0", so the later standards-list builders skip it
            // and fall back to "'0'". The message tests for "C", so a course instance without that
            // prefix gets the grade wording.
            if (instance_id.Substring(0, 1) == "C")
                ddl_standard.Items.Add(new ListItem("No standards specified for this course and subject area.", "0"));
            else
                ddl_standard.Items.Add(new ListItem("No standards specified for this grade and subject area.", "0"));

            ddl_assessment_set.Enabled = false;
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Lists the benchmark groups under the selected standard, or under every listed standard for
    /// "All Standards". The group picker is shown only when there is more than one group.
    /// </summary>
    protected void LoadSBBenchmarkGroups()
    {
        string subject_areas_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string benchmark_groups_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benchmark_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard = ddl_standard.SelectedValue;
        string standards_string = "";
        // Value "0" means all standards: the other item values are cleaned, quoted and
        // comma-joined into an SQL IN list. For example, items "0", "A", "B" give "'A','B'", and
        // with no other items the list becomes "'0'". The same builder is repeated in the history,
        // assessment and assessment-set loaders.
        if (standard == "0")
        {
            for (int i = 0; i < ddl_standard.Items.Count; i++)
            {
                string item_value = ddl_standard.Items[i].Value;
                if (item_value != "0")
                    standards_string = standards_string + "'" + Common_thread_safe.StringCleaner(item_value) + "',";
            }
            // Remove drops the trailing comma that the loop leaves behind.
            if (standards_string.Length > 0)
                standards_string = standards_string.Remove(standards_string.Length - 1, 1);
            else
                standards_string = "'0'";
        }
        else
        {
            standards_string = "'" + Common_thread_safe.StringCleaner(standard) + "'";
        }

        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

        DataTable dt_benchmark_groups = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT bg.ID AS BenchmarkGroupID , bg.Name AS BenchmarkGroupName FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instance_id + "' AND bi.SubjectAreaID = '" + subject_area + "' AND bi.StandardID IN (" + standards_string + ") ORDER BY BenchmarkGroupID;");

        ddl_benchmark_group.Items.Clear();
        if (dt_benchmark_groups.Rows.Count > 0)
        {
            ddl_benchmark_group.DataSource = dt_benchmark_groups;
            ddl_benchmark_group.DataTextField = "BenchmarkGroupName";
            ddl_benchmark_group.DataValueField = "BenchmarkGroupID";
            ddl_benchmark_group.DataBind();

            // With only one group the picker is hidden but still holds that group, so later
            // queries use it without the user choosing it.
            if (dt_benchmark_groups.Rows.Count > 1)
                ph_benchmark_group.Visible = true;
            else
                ph_benchmark_group.Visible = false;
        }
        else
        {
            // When there are no groups, the placeholder value "0" becomes the benchmark group
            // filter for the later loaders, and ph_benchmark_group keeps whatever visibility it
            // already had.
            if (instance_id.Substring(0, 1) == "C")
                ddl_benchmark_group.Items.Add(new ListItem("No benchmark groups for this course and standard.", "0"));
            else
                ddl_benchmark_group.Items.Add(new ListItem("No benchmark groups specified for this grade and standard.", "0"));
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Builds the gv_history table: six fixed columns for standard and benchmark identity, then one
    /// column per earlier assessment, each cell holding that assessment's result ID for the row. It
    /// uses three queries: the rows to show, the results per row and date, and the list of earlier
    /// dates and terms.
    /// </summary>
    protected void LoadSBAssessmentsHistory()
    {
        string subject_areas_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string standard_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string benchmark_groups_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benchmark_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard = ddl_standard.SelectedValue;
        string standards_string = "";
        if (standard == "0")
        {
            for (int i = 0; i < ddl_standard.Items.Count; i++)
            {
                string item_value = ddl_standard.Items[i].Value;
                if (item_value != "0")
                    standards_string = standards_string + "'" + Common_thread_safe.StringCleaner(item_value) + "',";
            }
            if (standards_string.Length > 0)
                standards_string = standards_string.Remove(standards_string.Length - 1, 1);
            else
                standards_string = "'0'";
        }
        else
        {
            standards_string = "'" + Common_thread_safe.StringCleaner(standard) + "'";
        }
        string benchmark_group = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);

        // Student values are the StuRefNum, "X", then the grade, as in "12345X7". With no student
        // selected the reference number stays 0.
        string student = ddl_student.SelectedValue;
        int student_x_idx = student.IndexOf("X");
        long student_sturefnum = 0;
        if (student != "")
            student_sturefnum = Convert.ToInt64(student.Substring(0, student_x_idx));

        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);
        // Results are read for the signed-in teacher on a grade, and for the section's teacher on
        // a course.
        int teac_number = Gradebook.GetCurrentTeacherNum(); ;
        if (ddl_course_grade.SelectedValue.Substring(0, 1) != "G")
            teac_number = Convert.ToInt32(hdn_course_section_teacher_number.Value);
        string result_term = Common_thread_safe.StringCleaner(hdn_assessment_set_result_term.Value);
        string result_date = Common_thread_safe.StringCleaner(hdn_assessment_set_result_date.Value);

        string sql_history_1 = "";
        string sql_history_2 = "";

        // With no assessment set, both row queries return only structure with blank result
        // columns, and the third query is not run further down.
        if (result_date == "" && result_term == "")
        {
            sql_history_1 = "SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , '' AS BenchmarkGroupID , '' AS BenchmarkID , '' AS BenchmarkName , '' AS BenchmarkNameShort FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.SubjectAreaID = '" + subject_area + "' AND si.StandardID IN (" + standards_string + ") AND si.ID = '" + instance_id + "' UNION SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , bg.ID AS BenchmarkGroupID , b.ID AS BenchmarkID , CONCAT(s.Name, ':  ', b.Name) AS BenchmarkName , SUBSTRING(b.Name, 1, 100) AS BenchmarkNameShort FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.SubjectAreaID = '" + subject_area + "' AND bi.StandardID IN (" + standards_string + ") AND bi.ID = '" + instance_id + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "' ORDER BY StandardID, BenchmarkID;";

            sql_history_2 = "SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , '' AS BenchmarkGroupID , '' AS BenchmarkID , '' AS BenchmarkName , '' AS BenchmarkNameShort , '' AS ResultTerm  , '' AS ResultID FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.SubjectAreaID = '" + subject_area + "' AND si.StandardID IN (" + standards_string + ") AND si.ID = '" + instance_id + "' UNION SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , bg.ID AS BenchmarkGroupID , b.ID AS BenchmarkID , CONCAT(s.Name, ':  ', b.Name) AS BenchmarkName , SUBSTRING(b.Name, 1, 100) AS BenchmarkNameShort , '' AS ResultTerm  , '' AS ResultID FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.SubjectAreaID = '" + subject_area + "' AND bi.StandardID IN (" + standards_string + ") AND bi.ID = '" + instance_id + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "' ORDER BY StandardID, BenchmarkID;";
        }
        else
        {
            // With a date, the row query LEFT JOINs the student's results on or before that date.
            // No joined result column is selected here, so it still returns one row per standard
            // and benchmark.
            sql_history_1 = "SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , '' AS BenchmarkGroupID , '' AS BenchmarkID , s.Name AS BenchmarkName , SUBSTRING(s.Name, 1, 100) AS BenchmarkNameShort FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID LEFT JOIN " + standard_results_table + " r ON r.SubjectAreaID = si.SubjectAreaID AND r.StandardID = si.StandardID AND r.StandardInstanceID = si.ID AND r.Date <= '" + result_date + "' AND r.StuRefNum = " + student_sturefnum.ToString() + " WHERE si.SubjectAreaID = '" + subject_area + "' AND si.StandardID IN (" + standards_string + ") AND si.ID = '" + instance_id + "' UNION SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , bg.ID AS BenchmarkGroupID , b.ID AS BenchmarkID , CONCAT(s.Name, ':  ', b.Name) AS BenchmarkName , SUBSTRING(b.Name, 1, 100) AS BenchmarkNameShort FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID LEFT JOIN " + benchmark_results_table + " r ON r.SubjectAreaID = bi.SubjectAreaID AND r.StandardID = bi.StandardID AND r.BenchmarkGroupID = bi.BenchmarkGroupID AND r.BenchmarkInstanceID = bi.ID AND r.BenchmarkID = bi.BenchmarkID AND r.Date <= '" + result_date + "' AND r.StuRefNum = " + student_sturefnum.ToString() + " AND r.TeacherNumber = " + teac_number.ToString() + " WHERE bi.SubjectAreaID = '" + subject_area + "' AND bi.StandardID IN (" + standards_string + ") AND  bi.ID = '" + instance_id + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "' ORDER BY StandardID, BenchmarkID;";

            // sql_history_2 adds each result's date as mm/dd/yyyy, its term and its result ID.
            // This gives one row per standard or benchmark and earlier result, and rows without
            // results carry NULLs.
            sql_history_2 = "SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , '' AS BenchmarkGroupID , '' AS BenchmarkID , '' AS BenchmarkName , '' AS BenchmarkNameShort , DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Date , r.Term AS ResultTerm  , r.ResultID FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID LEFT JOIN " + standard_results_table + " r ON r.SubjectAreaID = si.SubjectAreaID AND r.StandardID = si.StandardID AND r.StandardInstanceID = si.ID AND r.Date <= '" + result_date + "' AND r.StuRefNum = " + student_sturefnum.ToString() + " WHERE si.SubjectAreaID = '" + subject_area + "' AND si.StandardID IN (" + standards_string + ") AND si.ID = '" + instance_id + "' UNION SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , bg.ID AS BenchmarkGroupID , b.ID AS BenchmarkID , CONCAT(s.Name, ':  ', b.Name) AS BenchmarkName , SUBSTRING(b.Name, 1, 100) AS BenchmarkNameShort , DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Date , r.Term AS ResultTerm , r.ResultID FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID LEFT JOIN " + benchmark_results_table + " r ON r.SubjectAreaID = bi.SubjectAreaID AND r.StandardID = bi.StandardID AND r.BenchmarkGroupID = bi.BenchmarkGroupID AND r.BenchmarkInstanceID = bi.ID AND r.BenchmarkID = bi.BenchmarkID AND r.Date <= '" + result_date + "' AND r.StuRefNum = " + student_sturefnum.ToString() + " AND r.TeacherNumber = " + teac_number.ToString() + " WHERE bi.SubjectAreaID = '" + subject_area + "' AND bi.StandardID IN (" + standards_string + ") AND  bi.ID = '" + instance_id + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "' ORDER BY StandardID, BenchmarkID;";
        }

        // Restricts the history columns to results whose term is in the list tied to the selected
        // term. "YR" keeps every term except YR, and a term not listed adds no filter. For
        // example, a selected "Q3" keeps Q1, Q2, H1, H2 and H3 results.
        string term_filter = "";
        switch (result_term)
        {
            case "Q1":
                term_filter = "AND r.Term IN ('H1') ";
                break;
            case "Q2":
                term_filter = "AND r.Term IN ('Q1','H1','H2','H3') ";
                break;
            case "Q3":
                term_filter = "AND r.Term IN ('Q1','Q2','H1','H2','H3') ";
                break;
            case "Q4":
                term_filter = "AND r.Term IN ('Q1','Q2','Q3','H1','H2','H3') ";
                break;
            case "S1":
                term_filter = "AND r.Term IN ('Q1','Q2','H1','H2','H3') ";
                break;
            case "S2":
                term_filter = "AND r.Term IN ('Q1','Q2','Q3','Q4','H1','H2','H3','S1') ";
                break;
            case "T1":
                term_filter = "AND r.Term IN ('H1','H2') ";
                break;
            case "T2":
                term_filter = "AND r.Term IN ('H1','H2','H3','H4','T1') ";
                break;
            case "T3":
                term_filter = "AND r.Term IN ('H1','H2','H3','H4','H5','H6','T1','T2') ";
                break;
            case "H1":
                term_filter = "AND r.Term IN ('H2') ";
                break;
            case "H2":
                term_filter = "AND r.Term IN ('H1') ";
                break;
            case "H3":
                term_filter = "AND r.Term IN ('H1','H2','T1','Q1') ";
                break;
            case "H4":
                term_filter = "AND r.Term IN ('H1','H2','H3','T1','S1','Q1') ";
                break;
            case "H5":
                term_filter = "AND r.Term IN ('H1','H2','H3','H4','T1','T2','S1','Q1','Q2') ";
                break;
            case "H6":
                term_filter = "AND r.Term IN ('H1','H2','H3','H4','H5','T1','T2','S1','Q1','Q2','Q3') ";
                break;
            case "YR":
                term_filter = "AND r.Term NOT IN ('YR') ";
                break;
        }

        // Distinct earlier result dates and terms for this student and teacher, on or before the
        // set's date and passing term_filter. They are sorted by date and then by each term's
        // position in the FIND_IN_SET list.
        string sql_history_3 = "SELECT DISTINCT DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Term AS ResultTerm  , r.Date AS SortDate FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID JOIN " + standard_results_table + " r ON r.SubjectAreaID = si.SubjectAreaID AND r.StandardID = si.StandardID AND r.StandardInstanceID = si.ID WHERE si.SubjectAreaID = '" + subject_area + "' AND si.StandardID IN (" + standards_string + ") AND si.ID = '" + instance_id + "' AND r.Date <= '" + result_date + "' AND r.StuRefNum = " + student_sturefnum.ToString() + " AND r.TeacherNumber = " + teac_number.ToString() + " " + term_filter + "UNION SELECT DISTINCT DATE_FORMAT(r.Date, '%m/%d/%Y') AS ResultDate , r.Term AS ResultTerm , r.Date AS SortDate FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID JOIN " + benchmark_results_table + " r ON r.SubjectAreaID = bi.SubjectAreaID AND r.StandardID = bi.StandardID AND r.BenchmarkGroupID = bi.BenchmarkGroupID AND r.BenchmarkInstanceID = bi.ID AND r.BenchmarkID = bi.BenchmarkID WHERE bi.SubjectAreaID = '" + subject_area + "' AND bi.StandardID IN (" + standards_string + ") AND bi.ID = '" + instance_id + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "' AND r.Date <= '" + result_date + "' AND r.StuRefNum = " + student_sturefnum.ToString() + " AND r.TeacherNumber = " + teac_number.ToString() + " " + term_filter + "ORDER BY DATE(SortDate) ASC, FIND_IN_SET(ResultTerm, 'H1,Q1,H2,T1,H3,Q2,S1,H4,Q3,T2,H5,H6,Q4,S2,T3,YR');";

        DataTable dt_history_1 = DataAccess.RunSqlQuerywithDataTable(sql_history_1);
        DataTable dt_history_2 = DataAccess.RunSqlQuerywithDataTable(sql_history_2);
        DataTable dt_history_3 = new DataTable();
        // This runs only with a date, so with no set dt_history_3 stays empty and the grid has
        // just the six fixed columns.
        if (result_date != "")
            dt_history_3 = DataAccess.RunSqlQuerywithDataTable(sql_history_3);

        DataTable dt_new = new DataTable();

        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StandardID";
        dt_new.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Standard";
        dt_new.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BenchmarkGroupID";
        dt_new.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BenchmarkID";
        dt_new.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Benchmark";
        dt_new.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "BenchmarkNameShort";
        dt_new.Columns.Add(dc);

        // Each earlier assessment becomes a column named by its term code, a space, then month/day
        // without leading zeros.
        for (int i = 0; i < dt_history_3.Rows.Count; i++)
        {
            string assessment_date = dt_history_3.Rows[i]["ResultDate"].ToString();
            string assessment_month_day = Convert.ToDateTime(assessment_date).Month.ToString() + "/" + Convert.ToDateTime(assessment_date).Day.ToString();
            string assessment_term_month_day = dt_history_3.Rows[i]["ResultTerm"].ToString() + " " + assessment_month_day;

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = assessment_term_month_day;
            dt_new.Columns.Add(dc);
        }

        // Copies the row identities from sql_history_1; the result cells start empty and are
        // filled by the next loop.
        for (int i = 0; i < dt_history_1.Rows.Count; i++)
        {
            string standard_id = Convert.ToString(dt_history_1.Rows[i]["StandardID"]);
            string standard_name = Convert.ToString(dt_history_1.Rows[i]["StandardName"]);
            string benchmark_group_id = Convert.ToString(dt_history_1.Rows[i]["BenchmarkGroupID"]);
            string benchmark_id = Convert.ToString(dt_history_1.Rows[i]["BenchmarkID"]);
            string benchmark_name = Convert.ToString(dt_history_1.Rows[i]["BenchmarkName"]);
            string benchmark_name_short = Convert.ToString(dt_history_1.Rows[i]["BenchmarkNameShort"]);

            DataRow dr = dt_new.NewRow();
            dr["StandardID"] = standard_id;
            dr["Standard"] = standard_name;
            dr["BenchmarkGroupID"] = benchmark_group_id;
            dr["BenchmarkID"] = benchmark_id;
            dr["Benchmark"] = benchmark_name;
            dr["BenchmarkNameShort"] = benchmark_name_short;
            dt_new.Rows.Add(dr);
        }

        // For each row and history column, looks up results in dt_history_2 with the same
        // standard, benchmark, date string and term, and writes their result ID. Dynamic columns
        // start at ordinal 6, after the six fixed ones, so history entry j goes to column j + 6;
        // if several rows match, the last one wins.
        for (int i = 0; i < dt_new.Rows.Count; i++)
        {
            // CleanDataTableSelectLiterals prepares the IDs for a DataTable.Select filter string,
            // which is a separate step from the StringCleaner used for SQL text.
            string standard_id = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(dt_new.Rows[i]["StandardID"]));
            string benchmark_id = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(dt_new.Rows[i]["BenchmarkID"]));

            for (int j = 0; j < dt_history_3.Rows.Count; j++)
            {
                string result_defs_date = Convert.ToString(dt_history_3.Rows[j]["ResultDate"]);
                string result_defs_term = Convert.ToString(dt_history_3.Rows[j]["ResultTerm"]);

                DataRow[] dr_result_id = dt_history_2.Select("StandardID = '" + standard_id + "' AND BenchmarkID = '" + benchmark_id + "' AND ResultDate = '" + result_defs_date + "' AND ResultTerm = '" + result_defs_term + "' ");
                foreach (DataRow dr in dr_result_id)
                {
                    string result_id = Convert.ToString(dr["ResultID"]);
                    dt_new.Rows[i][j + 6] = result_id;
                }
            }
        }

        gv_history.DataSource = dt_new;
        gv_history.DataBind();
        update_panel_main.Update();
    }

    /// <summary>
    /// Binds each standard item's nested benchmark repeater to the child rows of the bound
    /// DataRowView through the DataRelation named "StandardID", so the bound data must carry that
    /// relation. Header and footer items are skipped because they have no data row.
    /// </summary>
    protected void rpt_standard_OnItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_benchmarks = (Repeater)e.Item.FindControl("rpt_benchmark");
            rpt_benchmarks.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StandardID");
            rpt_benchmarks.DataBind();
        }
    }

    /// <summary>
    /// Binds gv_main to one row per standard and benchmark of the current selection, with the
    /// student's result for the chosen set joined in, and flags benchmark rows that assignments
    /// feed. It rebuilds the history grid first.
    /// </summary>
    protected void LoadSBAssessments()
    {
        string subject_areas_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string standard_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string benchmark_groups_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benchmark_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        string course_grade = ddl_course_grade.SelectedValue;
        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard = ddl_standard.SelectedValue;
        string standards_string = "";
        int teac_number = Gradebook.GetCurrentTeacherNum();
        if (course_grade.Substring(0, 1) != "G")
            teac_number = Convert.ToInt32(hdn_course_section_teacher_number.Value);

        if (standard == "0")
        {
            for (int i = 0; i < ddl_standard.Items.Count; i++)
            {
                string item_value = ddl_standard.Items[i].Value;
                if (item_value != "0")
                    standards_string = standards_string + "'" + Common_thread_safe.StringCleaner(item_value) + "',";
            }
            if (standards_string.Length > 0)
                standards_string = standards_string.Remove(standards_string.Length - 1, 1);
            else
                standards_string = "'0'";
        }
        else
        {
            standards_string = "'" + Common_thread_safe.StringCleaner(standard) + "'";
        }
        string benchmark_group = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);

        string student = ddl_student.SelectedValue;
        int student_x_idx = student.IndexOf("X");
        long student_sturefnum = 0;
        if (student != "")
            student_sturefnum = Convert.ToInt64(student.Substring(0, student_x_idx));

        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);
        string result_term = Common_thread_safe.StringCleaner(hdn_assessment_set_result_term.Value);
        string result_date = Common_thread_safe.StringCleaner(hdn_assessment_set_result_date.Value);
        string sql_results = "";

        // Without a date or term, the query returns empty result fields and neutral weights, and
        // the first five grid columns are hidden, so only the standard and benchmark names show.
        if (result_date == "" || result_term == "")
        {
            sql_results = "SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , '' AS BenchmarkGroupID , '' AS BenchmarkID , '' AS BenchmarkName , '' AS ResultID , '' AS ResultPercent , '' AS Term , '' AS Comment , '' AS IsCalculated , '' AS StuRefNum , '' AS StudentGrade , '' AS StuRefNum_result , 1.0 AS BenchmarkWeight , 0 AS BenchmarkPoints , 1 AS AssignmentWeights , 0 AS BenchmarkLinkedToAssignment FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.SubjectAreaID = '" + subject_area + "' AND si.StandardID IN (" + standards_string + ") AND si.ID LIKE '" + instance_id + "' UNION SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , bg.ID AS BenchmarkGroupID , b.ID AS BenchmarkID , b.Name AS BenchmarkName , '' AS ResultID , '' AS ResultPercent , '' AS Term , '' AS Comment , '' AS IsCalculated , '' AS StuRefNum , '' AS StudentGrade , '' AS StuRefNum_result , 1.0 AS BenchmarkWeight , 0 AS BenchmarkPoints , 1 AS AssignmentWeights , 0 AS BenchmarkLinkedToAssignment FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.SubjectAreaID = '" + subject_area + "' AND bi.StandardID IN (" + standards_string + ") AND bi.ID = '" + instance_id + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "' ORDER BY StandardID, BenchmarkID;";
            gv_main.Columns[0].Visible = false;
            gv_main.Columns[1].Visible = false;
            gv_main.Columns[2].Visible = false;
            gv_main.Columns[3].Visible = false;
            gv_main.Columns[4].Visible = false;
        }
        else
        {
            // With a set chosen, the result tables are LEFT JOINed on the exact date, term,
            // student and teacher. Rows without a result keep NULL fields and get the set's term
            // through IFNULL, and MySQL FORMAT prints stored percents with one decimal. Grade
            // selections then hide columns 1 and 2 again.
            sql_results = "SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , '' AS BenchmarkGroupID , '' AS BenchmarkID , '' AS BenchmarkName , sr.ResultID , FORMAT(sr.ResultPercent, 1) AS ResultPercent , IFNULL(sr.Term, '" + result_term + "') AS Term , sr.Comment , sr.IsCalculated , sr.StuRefNum , '' AS StudentGrade , sr.StuRefNum AS StuRefNum_result , 0 AS BenchmarkLinkedToAssignment FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID LEFT JOIN " + standard_results_table + " sr ON sr.SubjectAreaID = si.SubjectAreaID AND sr.StandardID = si.StandardID AND sr.StandardInstanceID = si.ID AND sr.Date = '" + result_date + "' AND sr.Term = '" + result_term + "' AND sr.StuRefNum = " + student_sturefnum.ToString() + " AND sr.TeacherNumber = " + teac_number.ToString() + " WHERE si.SubjectAreaID = '" + subject_area + "' AND si.StandardID IN (" + standards_string + ") AND si.ID LIKE '" + instance_id + "' UNION SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , bg.ID AS BenchmarkGroupID , b.ID AS BenchmarkID , b.Name AS BenchmarkName , br.ResultID , FORMAT(br.ResultPercent, 1) AS ResultPercent , IFNULL(br.Term, '" + result_term + "') AS Term , br.Comment , br.IsCalculated , br.StuRefNum , '' AS StudentGrade , br.StuRefNum AS StuRefNum_result , 0 AS BenchmarkLinkedToAssignment FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID LEFT JOIN " + benchmark_results_table + " br ON br.SubjectAreaID = bi.SubjectAreaID AND br.StandardID = bi.StandardID AND br.BenchmarkGroupID = bi.BenchmarkGroupID AND br.BenchmarkInstanceID = bi.ID AND br.BenchmarkID = bi.BenchmarkID AND br.Date = '" + result_date + "' AND br.Term = '" + result_term + "' AND br.StuRefNum = " + student_sturefnum.ToString() + " AND br.TeacherNumber = " + teac_number.ToString() + " WHERE bi.SubjectAreaID = '" + subject_area + "' AND bi.StandardID IN (" + standards_string + ") AND  bi.ID = '" + instance_id + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "' ORDER BY StandardID, BenchmarkID;";
            gv_main.Columns[0].Visible = true;
            gv_main.Columns[1].Visible = true;
            gv_main.Columns[2].Visible = true;
            gv_main.Columns[3].Visible = true;
            gv_main.Columns[4].Visible = true;

            if (course_grade.Substring(0, 1) == "G")
            {
                gv_main.Columns[1].Visible = false;
                gv_main.Columns[2].Visible = false;
            }
        }

        // The history grid is rebuilt on every call, before the main results query runs.
        LoadSBAssessmentsHistory();

        DataTable dt_results = DataAccess.RunSqlQuerywithDataTable(sql_results);

        // Check if this benchmark result is linked to an assignment or not
        if (course_grade.Substring(0, 1) != "G")
        {
            // The course value splits into three parts; for example, "123X4Y2" gives course 123,
            // section 4 and 2. The third part, held in course_section_teacher_number, is compared
            // with the categories' GradeTermCode in the query below.
            int x_idx = course_grade.IndexOf("X");
            int y_idx = course_grade.IndexOf("Y");
            int x_idxx = x_idx + 1;
            int y_idxx = y_idx + 1;
            int c_lngth = course_grade.Length;
            string course_number = course_grade.Substring(0, x_idx);
            string course_section_id = course_grade.Substring(x_idxx, y_idx - x_idxx);
            string course_section_teacher_number = course_grade.Substring(y_idxx, c_lngth - y_idxx);
            string categories_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string assignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");

            // Assignments in this section's categories for the section teacher that carry a full
            // subject area, standard, group, benchmark and instance link.
            DataTable dt_assign_bench = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + categories_table + " c JOIN " + assignments_table + " a ON c.CategoryID = a.CategoryID WHERE c.CourseNumber = " + course_number + " AND c.SectionID = " + course_section_id + " AND c.GradeTermCode = " + course_section_teacher_number + " AND c.TeacherNumber = " + teac_number.ToString() + " AND a.SubjectAreaID IS NOT NULL AND a.StandardID IS NOT NULL AND a.BenchmarkGroupID IS NOT NULL AND a.BenchmarkID IS NOT NULL AND a.InstanceID IS NOT NULL;");

            // A result row is flagged as linked when any such assignment matches its standard and
            // benchmark as well as the selected subject area, group and instance.
            for (int i = 0; i < dt_results.Rows.Count; i++)
            {
                string standard_id = dt_results.Rows[i]["StandardID"].ToString();
                string benchmark_id = dt_results.Rows[i]["BenchmarkID"].ToString();

                DataRow[] dr = dt_assign_bench.Select("SubjectAreaID = '" + subject_area + "' AND StandardID = '" + Common_thread_safe.StringCleaner(standard_id) + "' AND BenchmarkGroupID = '" + benchmark_group + "' AND BenchmarkID = '" + Common_thread_safe.StringCleaner(benchmark_id) + "' AND InstanceID = '" + instance_id + "'");
                if (dr.Length > 0)
                    dt_results.Rows[i]["BenchmarkLinkedToAssignment"] = 1;
            }
        }

        gv_main.DataSource = dt_results;
        gv_main.DataBind();
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills the assessment-set drop-down with term/date pairs from three sources: dates with
    /// benchmark results, dates with standard results (both for the signed-in teacher and current
    /// terms), and each current term's end date. It keeps the earlier chosen set when it is still
    /// listed, then disables every action and leaves callers to re-enable them.
    /// </summary>
    protected void LoadSBAssessmentsSets()
    {
        string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string term_dates_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string day_names_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        string static_terms_table = "Static_Terms";

        int teac_number = Gradebook.GetCurrentTeacherNum();
        string course_grade = ddl_course_grade.SelectedValue;
        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard = ddl_standard.SelectedValue;
        string benchmark_group = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        hdn_benchmark_group_Orig.Value = ddl_benchmark_group.SelectedValue;

        string standards_string = "";
        if (standard == "0")
        {
            for (int i = 0; i < ddl_standard.Items.Count; i++)
            {
                string item_value = ddl_standard.Items[i].Value;
                if (item_value != "0")
                    standards_string = standards_string + "'" + Common_thread_safe.StringCleaner(item_value) + "',";
            }
            if (standards_string.Length > 0)
                standards_string = standards_string.Remove(standards_string.Length - 1, 1);
            else
                standards_string = "'0'";
        }
        else
        {
            standards_string = "'" + Common_thread_safe.StringCleaner(standard) + "'";
        }

        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

        int default_term_code = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        string term_list = ScheduleUtils_thread_safe.GetCurrentTermList(default_term_code);
        string term_list_alpha = ScheduleUtils.GetCurrentTermListAlpha(default_term_code);

        // Each entry's value is the term, "X", then the date as mm/dd/yyyy, and its text uses two
        // spaces in place of "X". Term code 1 from the term-dates branch shows as "YR", and
        // YR(S)/YR(T) also sort as YR. UNION lists identical rows from different branches once,
        // newest dates first, with same-day terms in FIND_IN_SET order.
        DataTable dt_term_defs = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(Term, 'X', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataValueField , CONCAT(Term, '  ', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataTextField , Date AS AssessmentDate , Term AS ResultTerm FROM " + benchmark_results_table + " WHERE SubjectAreaID = '" + subject_area + "' AND StandardID IN (" + standards_string + ") AND BenchmarkGroupID = '" + benchmark_group + "' AND BenchmarkInstanceID = '" + instance_id + "' AND TeacherNumber = " + teac_number.ToString() + " AND Term IN (" + term_list_alpha + ") UNION SELECT DISTINCT CONCAT(Term, 'X', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataValueField , CONCAT(Term, '  ', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataTextField , Date AS AssessmentDate , Term AS ResultTerm FROM " + standard_results_table + " WHERE SubjectAreaID = '" + subject_area + "' AND StandardID IN (" + standards_string + ") AND StandardInstanceID = '" + instance_id + "' AND TeacherNumber = " + teac_number.ToString() + " AND Term IN (" + term_list_alpha + ") UNION SELECT DISTINCT CONCAT((CASE WHEN td.TermCode = 1 THEN 'YR' ELSE t.TermCodeDescShort END), 'X', DATE_FORMAT(td.EndDate, '%m/%d/%Y')) AS DataValueField , CONCAT((CASE WHEN td.TermCode = 1 THEN 'YR' ELSE t.TermCodeDescShort END), '  ', DATE_FORMAT(td.EndDate, '%m/%d/%Y')) AS DataTextField , td.EndDate AS AssessmentDate , (CASE WHEN t.TermCodeDescShort = 'YR(S)' OR t.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE t.TermCodeDescShort END) AS ResultTerm FROM " + term_dates_table + " td JOIN " + day_names_table + " dn1 ON td.StartDate = dn1.DayDate JOIN " + day_names_table + " dn2 ON td.EndDate = dn2.DayDate JOIN " + static_terms_table + " t ON td.TermCode = t.TermCode WHERE t.TermCode IN (" + term_list + ") ORDER BY DATE(AssessmentDate) DESC, FIND_IN_SET(ResultTerm, 'YR,T3,S2,Q4,H6,H5,T2,H4,Q3,S1,Q2,H3,T1,H2,Q1,H1');");

        ddl_assessment_set.Items.Clear();
        if (dt_term_defs.Rows.Count > 0)
        {
            ddl_assessment_set.DataSource = dt_term_defs;
            ddl_assessment_set.DataTextField = "DataTextField";
            ddl_assessment_set.DataValueField = "DataValueField";
            ddl_assessment_set.DataBind();
            // Restoring the old key keeps the user's set when another drop-down changes. Setting
            // SelectedValue to a value missing from the list throws, and the catch turns that into
            // the "Select a term." prompt and an empty pAssessmentSetValue.
            if (pAssessmentSetValue != "")
            {
                try
                {
                    ddl_assessment_set.SelectedValue = pAssessmentSetValue;
                }
                catch
                {
                    ddl_assessment_set.Items.Insert(0, new ListItem("Select a term.", ""));
                    ddl_assessment_set.SelectedIndex = 0;
                    pAssessmentSetValue = "";
                }
            }
            else
            {
                ddl_assessment_set.Items.Insert(0, new ListItem("Select a term.", ""));
                ddl_assessment_set.SelectedIndex = 0;
                pAssessmentSetValue = "";
            }
        }
        else
        {
            // With no sets at all, a "None." item with value "0" is shown. Its key has length 1,
            // which ddl_assessment_set_SelectedIndexChanged treats as no set.
            ddl_assessment_set.Items.Add(new ListItem("None.", "0"));
            pAssessmentSetValue = "";
        }

        // Every path ends with the actions disabled; callers that find pAssessmentSetValue
        // non-empty turn them back on after this returns.
        lb_fill_score_column.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        btn_save.Enabled = false;
        btn_print.Enabled = false;
        pnl_main.Enabled = false;
        update_panel_main.Update();
        update_panel_links.Update();
    }

    /// <summary>
    /// Fills ddl_student with the value StuRefNum "X" grade and the text "Last, First". Students
    /// come from the section roster for a course, or from the teacher's homeroom students of the
    /// selected grade.
    /// </summary>
    protected void LoadStudents()
    {
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string sg_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string cs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        int teac_number = Gradebook.GetCurrentTeacherNum();
        string course_grade = ddl_course_grade.SelectedValue;
        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string benchmark_group = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);
        string result_term = Common_thread_safe.StringCleaner(hdn_assessment_set_result_term.Value);
        string result_date = Common_thread_safe.StringCleaner(hdn_assessment_set_result_date.Value);
        string sql_students = "";

        // On the course path the hidden course fields must already be filled, since
        // Convert.ToInt32 on an empty value throws; the section teacher also replaces the
        // signed-in teacher here.
        if (instance_id.Substring(0, 1) != "G")
        {
            string course_number = Convert.ToInt32(hdn_course_number.Value).ToString();
            string course_section_id = Convert.ToInt32(hdn_course_section_id.Value).ToString();
            teac_number = Convert.ToInt32(hdn_course_section_teacher_number.Value);
            // Without a set, this lists students still in the section, sorted by last name
            // ignoring apostrophes, then by first and middle name.
            if (result_date == "" || result_term == "")
            {
                sql_students = "SELECT s.StuRefNum , CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + students_table + " s JOIN " + sg_table + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + cs_table + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + teac_number.ToString() + " AND cs.SectionID = " + course_section_id + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND sg.IsStudentStillInClass = 1 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
            else
            {
                // With a set, the result tables are LEFT JOINed with all their conditions in the
                // ON clause, so every enrolled student is still listed whether or not a result
                // exists. Both UNION branches yield the same students, and the list is sorted by
                // the display text.
                sql_students = "SELECT DISTINCT s.StuRefNum , CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + students_table + " s JOIN " + sg_table + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + cs_table + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + standard_results_table + " sr ON s.StuRefNum = sr.StuRefNum AND sr.SubjectAreaID = '" + subject_area + "' AND sr.StandardID = '" + standard + "' AND sr.StandardInstanceID = '" + instance_id + "' AND sr.Date = '" + result_date + "' AND sr.Term = '" + result_term + "' WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + teac_number.ToString() + " AND cs.SectionID = " + course_section_id + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND sg.IsStudentStillInClass = 1 UNION SELECT DISTINCT s.StuRefNum , CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + students_table + " s JOIN " + sg_table + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + cs_table + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + benchmark_results_table + " br ON s.StuRefNum = br.StuRefNum AND br.SubjectAreaID = '" + subject_area + "' AND br.StandardID = '" + standard + "' AND br.BenchmarkGroupID = '" + benchmark_group + "' AND br.BenchmarkInstanceID = '" + instance_id + "' AND br.Date = '" + result_date + "' AND br.Term = '" + result_term + "' WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + teac_number.ToString() + " AND cs.SectionID = " + course_section_id + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND sg.IsStudentStillInClass = 1 ORDER BY DataTextField;";
            }
        }
        else
        {
            // Grade values are "G" plus three digits, so characters 1 to 3 hold the grade: "G005"
            // gives 5.
            int grade = Convert.ToInt32(course_grade.Substring(1, 3));

            if (result_date == "" || result_term == "")
            {
                // Homeroom students of that grade in the current building whose Homeroom or
                // Homeroom2 is the teacher.
                sql_students = "SELECT StuRefNum , CONCAT(CAST(StuRefNum AS CHAR), 'X', CAST(Grade AS CHAR)) AS DataValueField , CONCAT(LastName, ', ', FirstName) AS DataTextField FROM " + students_table + " WHERE (Homeroom = " + teac_number.ToString() + " OR Homeroom2 = " + teac_number.ToString() + ") AND Grade = " + grade.ToString() + " AND IsMember = 1 AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
            }
            else
            {
                sql_students = "SELECT DISTINCT s.StuRefNum , CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + students_table + " s LEFT JOIN " + standard_results_table + " sr ON s.StuRefNum = sr.StuRefNum AND sr.SubjectAreaID = '" + subject_area + "' AND sr.StandardID = '" + standard + "' AND sr.StandardInstanceID = '" + instance_id + "' AND sr.Date = '" + result_date + "' AND sr.Term = '" + result_term + "' WHERE (s.Homeroom = " + teac_number.ToString() + " OR s.Homeroom2 = " + teac_number.ToString() + ") AND s.Grade = " + grade.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " UNION SELECT DISTINCT s.StuRefNum , CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + students_table + " s LEFT JOIN " + benchmark_results_table + " br ON s.StuRefNum = br.StuRefNum AND br.SubjectAreaID = '" + subject_area + "' AND br.StandardID = '" + standard + "' AND br.BenchmarkGroupID = '" + benchmark_group + "' AND br.BenchmarkInstanceID = '" + instance_id + "' AND br.Date = '" + result_date + "' AND br.Term = '" + result_term + "' WHERE (s.Homeroom = " + teac_number.ToString() + " OR s.Homeroom2 = " + teac_number.ToString() + ") AND s.Grade = " + grade.ToString() + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY DataTextField;";
            }
        }

        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(sql_students);
        ddl_student.DataSource = dt_students;
        ddl_student.DataTextField = "DataTextField";
        ddl_student.DataValueField = "DataValueField";
        ddl_student.DataBind();
        update_panel_main.Update();
    }

    /// <summary>
    /// Runs after gv_main has been bound. For each row it fills the result drop-down from the
    /// result definitions, selects the stored result, and sets the lock check box from whether
    /// assignments feed the row's benchmark.
    /// </summary>
    protected void LoadGradeRows()
    {
        DataTable dt_result_defs = LoadSBResultDefinitions();
        DropDownList ddl_results;

        string course_grade = ddl_course_grade.SelectedValue;
        DataTable dt_assignments = new DataTable();
        if (course_grade.Substring(0, 1) != "G")
        {
            string course_number = Convert.ToInt32(hdn_course_number.Value).ToString();
            string course_section_id = Convert.ToInt32(hdn_course_section_id.Value).ToString();
            string course_section_teacher_number = Convert.ToInt32(hdn_course_section_teacher_number.Value).ToString();
            string categories_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string assignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
            string scores_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
            string static_terms_table = "Static_Terms";

            string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
            string standard = Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
            string benchmark_group = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
            string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);
            string result_term = Common_thread_safe.StringCleaner(hdn_assessment_set_result_term.Value);
            string result_date = Common_thread_safe.StringCleaner(hdn_assessment_set_result_date.Value);

            // Maps the set's term code to its numeric TermCode, which is 0 when the short
            // description is not found.
            DataTable dt_term = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + static_terms_table + " WHERE TermCodeDescShort = '" + result_term + "';");
            int term_code = 0;
            if (dt_term.Rows.Count > 0)
                term_code = Convert.ToInt32(dt_term.Rows[0]["TermCode"]);

            // Scored assignments for this section linked to the selected subject area, standard,
            // group and instance, dated on or before the set's date (undated ones included).
            // Below, only whether any exist for each benchmark is used.
            dt_assignments = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , a.AssignmentID , a.AssignmentName , DATE_FORMAT(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , IFNULL(a.BenchmarkAssignmentWeight, a.AssignmentWeight) AS BenchmarkAssignmentWeight , a.AssignmentPoints , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , a.InstanceID , s.Score FROM " + categories_table + " c JOIN " + assignments_table + " a ON c.CategoryID = a.CategoryID LEFT JOIN " + scores_table + " s ON s.CategoryID = c.CategoryID AND s.AssignmentID = a.AssignmentID WHERE a.SubjectAreaID = '" + subject_area + "' AND a.StandardID = '" + standard + "' AND a.BenchmarkGroupID = '" + benchmark_group + "' AND a.InstanceID = '" + instance_id + "' AND (a.AssignmentDate <= '" + result_date + "' OR a.AssignmentDate IS NULL) AND c.CourseNumber = " + course_number + " AND c.SectionID = " + course_section_id + " AND c.GradeTermCode = " + term_code.ToString() + " AND c.TeacherNumber = " + course_section_teacher_number + ";");
        }

        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            bool assigment_found = false;
            if (dt_assignments.Rows.Count > 0)
            {
                string benchmark_id = Common_thread_safe.CleanDataTableSelectLiterals(((Label)gv_main.Rows[i].FindControl("lbl_benchmark_id")).Text);
                // Filtering the default view and copying it tests whether any assignment has this
                // row's benchmark ID. On a grade selection dt_assignments stays empty, so no row
                // counts as fed by assignments.
                dt_assignments.DefaultView.RowFilter = "BenchmarkID = '" + benchmark_id + "'";
                DataTable dt = dt_assignments.DefaultView.ToTable();

                if (dt.Rows.Count > 0)
                {
                    assigment_found = true;
                }
            }

            // txt_result_id holds the stored result bound into gv_main. The drop-down gets a blank
            // first item, so rows without a result show nothing selected.
            string result_id = ((TextBox)gv_main.Rows[i].FindControl("txt_result_id")).Text;
            ddl_results = (DropDownList)gv_main.Rows[i].FindControl("ddl_result_id");
            ddl_results.DataSource = dt_result_defs;
            ddl_results.DataTextField = "ID";
            ddl_results.DataValueField = "ID";
            ddl_results.DataBind();
            ddl_results.Items.Insert(0, new ListItem("", ""));
            ddl_results.SelectedValue = result_id;

            CheckBox cb_result_id_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_result_id_locked");
            // Reads lbl_is_calculated, and an empty value counts as 0.
            string benchmark_linked_to_assignment = ((Label)gv_main.Rows[i].FindControl("lbl_is_calculated")).Text;
            if (benchmark_linked_to_assignment == "")
                benchmark_linked_to_assignment = "0";
            bool is_linked_to_assignment = Convert.ToBoolean(Convert.ToInt32(benchmark_linked_to_assignment));
            // For rows fed by assignments the box is enabled, and it is checked only when a stored
            // result exists with flag 0; with flag 1 it stays unchecked. This runs after
            // gv_main_OnRowDataBound, which unchecked and disabled linked rows, so this state
            // replaces that one.
            if (assigment_found)
            {
                cb_result_id_locked.Enabled = true;
                if (result_id == "")
                    cb_result_id_locked.Checked = false;
                else
                    cb_result_id_locked.Checked = Convert.ToBoolean(!is_linked_to_assignment);
            }
            else
            {
                cb_result_id_locked.Enabled = false;
                cb_result_id_locked.Checked = false;
            }
        }

        update_panel_main.Update();
    }

    #endregion Page Load Functions

    #region DropDownList OnIndexChanged

    /// <summary>
    /// Parses the course value into the hidden fields again, reruns the whole loader chain, and, if
    /// a set is still chosen, loads the grids and recalculates course results for that set.
    /// </summary>
    protected void ddl_course_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_course_grade.Items.Count > 0)
        {
            string course_grade = ddl_course_grade.SelectedValue;
            if (course_grade.Substring(0, 1) != "G")
            {
                int x_idx = course_grade.IndexOf("X");
                int y_idx = x_idx + 1;
                int y_end = course_grade.IndexOf("Y");
                string course_number = course_grade.Substring(0, x_idx);
                string course_section_id = course_grade.Substring(y_idx, y_end - y_idx);
                int course_section_teacher_number = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(course_section_id));
                hdn_course_number.Value = course_number;
                hdn_course_section_id.Value = course_section_id;
                hdn_course_section_teacher_number.Value = course_section_teacher_number.ToString();
            }
            else
            {
                hdn_course_number.Value = "";
                hdn_course_section_id.Value = "";
                hdn_course_section_teacher_number.Value = "";
            }

            LoadSBSubjectAreas();
            LoadSBStandards();
            LoadSBBenchmarkGroups();
            LoadStudents();
            LoadSBAssessmentsSets();

            // pAssessmentSetValue is non-empty here only if LoadSBAssessmentsSets found the
            // earlier key in the new list.
            if (pAssessmentSetValue != "")
            {
                lb_fill_score_column.Enabled = true;
                lb_teacher_to_office.Enabled = true;
                btn_save.Enabled = true;
                btn_print.Enabled = true;
                pnl_main.Enabled = true;
                LoadSBAssessments();
                LoadGradeRows();

                // Recalculation is limited to course selections with both a date and a term.
                // CalculateResults reloads the grids itself unless it stops early.
                if (course_grade.Substring(0, 1) != "G" && hdn_assessment_set_result_date.Value != "" && hdn_assessment_set_result_term.Value != "")
                    CalculateResults();
            }
            else
            {
                DataTable dt_empty = new DataTable();
                gv_main.DataSource = dt_empty;
                gv_main.DataBind();

                gv_history.DataSource = dt_empty;
                gv_history.DataBind();
                lb_fill_score_column.Enabled = false;
                lb_teacher_to_office.Enabled = false;
                btn_save.Enabled = false;
                btn_print.Enabled = false;
                pnl_main.Enabled = false;
            }
        }

        hdn_course_grade_Orig.Value = ddl_course_grade.SelectedValue;

        // disable controls if user is an Office user using the Teacher Login
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            DisableControls();
    }

    /// <summary>
    /// Starts the chain at standards, since the instance ID has not changed. On this path results
    /// are loaded but not recalculated.
    /// </summary>
    protected void ddl_subject_area_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSBStandards();
        LoadSBBenchmarkGroups();
        LoadStudents();
        LoadSBAssessmentsSets();

        if (ddl_course_grade.Items.Count > 0)
        {
            if (pAssessmentSetValue != "")
            {
                lb_fill_score_column.Enabled = true;
                lb_teacher_to_office.Enabled = true;
                btn_save.Enabled = true;
                btn_print.Enabled = true;
                pnl_main.Enabled = true;
                LoadSBAssessments();
                LoadGradeRows();
            }
            else
            {
                DataTable dt_empty = new DataTable();
                gv_main.DataSource = dt_empty;
                gv_main.DataBind();

                gv_history.DataSource = dt_empty;
                gv_history.DataBind();
                lb_fill_score_column.Enabled = false;
                lb_teacher_to_office.Enabled = false;
                btn_save.Enabled = false;
                btn_print.Enabled = false;
                pnl_main.Enabled = false;
            }
        }

        hdn_subject_area_Orig.Value = ddl_subject_area.SelectedValue;

        // disable controls if user is an Office user using the Teacher Login
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            DisableControls();
    }

    /// <summary>
    /// Reloads groups, students and sets for the new standard, then loads and recalculates the same
    /// way the course handler does.
    /// </summary>
    protected void ddl_standard_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSBBenchmarkGroups();
        LoadStudents();
        LoadSBAssessmentsSets();

        if (pAssessmentSetValue != "")
        {
            lb_fill_score_column.Enabled = true;
            lb_teacher_to_office.Enabled = true;
            btn_save.Enabled = true;
            btn_print.Enabled = true;
            pnl_main.Enabled = true;
            LoadSBAssessments();
            LoadGradeRows();

            string course_grade = ddl_course_grade.SelectedValue;
            if (course_grade.Substring(0, 1) != "G" && hdn_assessment_set_result_date.Value != "" && hdn_assessment_set_result_term.Value != "")
                CalculateResults();
        }
        else
        {
            DataTable dt_empty = new DataTable();
            gv_main.DataSource = dt_empty;
            gv_main.DataBind();

            gv_history.DataSource = dt_empty;
            gv_history.DataBind();
            lb_fill_score_column.Enabled = false;
            lb_teacher_to_office.Enabled = false;
            btn_save.Enabled = false;
            btn_print.Enabled = false;
            pnl_main.Enabled = false;
        }

        hdn_standard_Orig.Value = ddl_standard.SelectedValue;

        // disable controls if user is an Office user using the Teacher Login
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            DisableControls();
    }

    /// <summary>
    /// Reloads only the students and sets, because the subject area and standard are unchanged.
    /// </summary>
    protected void ddl_benchmark_group_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudents();
        LoadSBAssessmentsSets();

        if (pAssessmentSetValue != "")
        {
            lb_fill_score_column.Enabled = true;
            lb_teacher_to_office.Enabled = true;
            btn_save.Enabled = true;
            btn_print.Enabled = true;
            pnl_main.Enabled = true;
            LoadSBAssessments();
            LoadGradeRows();

            string course_grade = ddl_course_grade.SelectedValue;
            if (course_grade.Substring(0, 1) != "G" && hdn_assessment_set_result_date.Value != "" && hdn_assessment_set_result_term.Value != "")
                CalculateResults();
        }
        else
        {
            DataTable dt_empty = new DataTable();
            gv_main.DataSource = dt_empty;
            gv_main.DataBind();

            gv_history.DataSource = dt_empty;
            gv_history.DataBind();
            lb_fill_score_column.Enabled = false;
            lb_teacher_to_office.Enabled = false;
            btn_save.Enabled = false;
            btn_print.Enabled = false;
            pnl_main.Enabled = false;
        }

        hdn_benchmark_group_Orig.Value = ddl_benchmark_group.SelectedValue;
    }

    /// <summary>
    /// A new student reuses the current set without reloading the set list, so only the grids and,
    /// for courses, the calculation run again.
    /// </summary>
    protected void ddl_student_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (pAssessmentSetValue != "")
        {
            lb_fill_score_column.Enabled = true;
            lb_teacher_to_office.Enabled = true;
            btn_save.Enabled = true;
            btn_print.Enabled = true;
            pnl_main.Enabled = true;
            LoadSBAssessments();
            LoadGradeRows();

            string course_grade = ddl_course_grade.SelectedValue;
            if (course_grade.Substring(0, 1) != "G" && hdn_assessment_set_result_date.Value != "" && hdn_assessment_set_result_term.Value != "")
                CalculateResults();
        }
        else
        {
            DataTable dt_empty = new DataTable();
            gv_main.DataSource = dt_empty;
            gv_main.DataBind();
            gv_history.DataSource = dt_empty;
            gv_history.DataBind();
            lb_fill_score_column.Enabled = false;
            lb_teacher_to_office.Enabled = false;
            btn_save.Enabled = false;
            btn_print.Enabled = false;
            pnl_main.Enabled = false;
        }

        hdn_student_Orig.Value = ddl_student.SelectedValue;

        // disable controls if user is an Office user using the Teacher Login
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            DisableControls();
    }

    /// <summary>
    /// Splits the selected key into term and date and stores them in the hidden fields the loaders
    /// read. It enables the actions for a real set, reloads the grids and, for a course with a set,
    /// recalculates.
    /// </summary>
    protected void ddl_assessment_set_SelectedIndexChanged(object sender, EventArgs e)
    {
        string ddlkey = ddl_assessment_set.SelectedValue;
        pAssessmentSetValue = ddlkey;

        int x_idx = ddlkey.IndexOf("X");
        int y_idx = x_idx + 1;
        int y_end = ddlkey.Length;
        string term_code = "";
        string result_date = "";
        // Keys of length 0 (the "Select a term." prompt) or length 1 (the "None." item) count as
        // no set. Otherwise a key such as "Q2X" followed by an mm/dd/yyyy date gives term "Q2" and
        // a date reformatted for MySQL.
        if (y_end > 1)
        {
            term_code = ddlkey.Substring(0, x_idx);
            result_date = ddlkey.Substring(y_idx, y_end - y_idx);
            result_date = Common_thread_safe.ReformatDateForMySQL(result_date);
            lb_fill_score_column.Enabled = true;
            lb_teacher_to_office.Enabled = true;
            btn_save.Enabled = true;
            btn_print.Enabled = true;
            pnl_main.Enabled = true;
        }
        else
        {
            lb_fill_score_column.Enabled = false;
            lb_teacher_to_office.Enabled = false;
            btn_save.Enabled = false;
            btn_print.Enabled = false;
            pnl_main.Enabled = false;
        }
        update_panel_links.Update();

        // Empty strings are stored when no set is chosen, which switches the loaders to their
        // structure-only queries.
        hdn_assessment_set_result_term.Value = term_code;
        hdn_assessment_set_result_date.Value = result_date;
        update_panel_main.Update();

        string course_grade = ddl_course_grade.SelectedValue;

        LoadSBAssessments();
        LoadGradeRows();

        if (course_grade.Substring(0, 1) != "G" && result_date != "" && term_code != "")
            CalculateResults();

        // disable controls if user is an Office user using the Teacher Login
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            DisableControls();
    }

    #endregion DropDownList OnSelectedIndexChanged

    #region Calculate Results

    /// <summary>
    /// Computes each student's result for each benchmark in the selected group from weighted
    /// assignment scores, maps the percent to a result ID through the cutoffs, and writes
    /// calculated rows for the set's date and term. Results already stored with IsCalculated false
    /// are left untouched.
    /// </summary>
    protected void CalculateBenchmarkResults(DataTable dt_students, DataTable dt_assignment_scores, DataTable dt_grade_cutoffs, string result_term, string result_date)
    {
        int _LIC_Number = Lic_Specs.GetClientNumAsLong();

        string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string subject_areas_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string benchmark_groups_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string benchmarks_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string benchmark_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        // Session setting passed to FindTheStandardBenchmarkResult together with the percent and
        // the cutoffs.
        bool is_round_to_determine_grades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

        int teacher_number = Convert.ToInt32(hdn_course_section_teacher_number.Value);
        string teacher_name = Gradebook.GetCourseSectionTeacherName(teacher_number);
        teacher_name = Common_thread_safe.StringCleaner(teacher_name);

        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string subject_area_sdl = Common_thread_safe.CleanDataTableSelectLiterals(ddl_subject_area.SelectedValue);
        string benchmark_group = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string benchmark_group_sdl = Common_thread_safe.CleanDataTableSelectLiterals(ddl_benchmark_group.SelectedValue);
        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);
        string calculation_sql_1 = "";
        string calculation_sql_2 = "";

        // Standards and benchmarks in the selected group that have benchmark instances for this
        // instance ID; the loops walk the standards one by one and then each standard's
        // benchmarks.
        DataTable dt_standards = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , s.SubjectAreaID FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instance_id + "' AND bi.SubjectAreaID = '" + subject_area + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "';");

        DataTable dt_benchmarks = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT b.ID AS BenchmarkID , b.Name AS BenchmarkName , b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID FROM " + subject_areas_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + benchmarks_table + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + benchmark_groups_table + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + benchmark_instances_table + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instance_id + "' AND bi.SubjectAreaID = '" + subject_area + "' AND bi.BenchmarkGroupID = '" + benchmark_group + "';");

        // All benchmark results of this subject area, teacher and instance, read once and filtered
        // in memory for each student and benchmark to choose between UPDATE and INSERT.
        DataTable dt_exist_results = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS AssessmentDate , StuRefNum , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel FROM " + benchmark_results_table + " WHERE SubjectAreaID = '" + subject_area + "' AND TeacherNumber = " + teacher_number.ToString() + " AND BenchmarkInstanceID = '" + instance_id + "';");
        for (int i = 0; i < dt_standards.Rows.Count; i++)
        {
            string standard_id = Common_thread_safe.StringCleaner(Convert.ToString(dt_standards.Rows[i]["StandardID"]));
            string standard_id_sdl = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(dt_standards.Rows[i]["StandardID"]));
            DataRow[] dr_standard = dt_benchmarks.Select("StandardID = '" + standard_id_sdl + "'");
            foreach (DataRow dr in dr_standard)
            {
                string benchmark_id = Common_thread_safe.StringCleaner(Convert.ToString(dr["BenchmarkID"]));
                string benchmark_id_sdl = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(dr["BenchmarkID"]));
                // Every student on the roster is processed, including those without scores, who
                // end up with nothing written.
                for (int j = 0; j < dt_students.Rows.Count; j++)
                {
                    double total_points = 0;
                    long sturefnum = Convert.ToInt64(dt_students.Rows[j]["StuRefNum"]);
                    int grade_level = Convert.ToInt32(dt_students.Rows[j]["StudentGrade"]);

                    // Scores for this student and benchmark. The _sdl variants of the IDs are
                    // escaped for DataTable.Select rather than for SQL.
                    DataRow[] dr_assignment_score = dt_assignment_scores.Select("StuRefNum = " + sturefnum.ToString() + " AND SubjectAreaID = '" + subject_area_sdl + "' AND BenchmarkGroupID = '" + benchmark_group_sdl + "' AND StandardID = '" + standard_id_sdl + "' AND BenchmarkID = '" + benchmark_id_sdl + "'");
                    string score = "";
                    double accumweightedscore = 0;
                    double accumweight = 0;
                    foreach (DataRow dr_score in dr_assignment_score)
                    {
                        double weightedscore = 0;
                        double assignmentpoints = Convert.ToDouble(dr_score["AssignmentPoints"]);
                        // Each assignment's weight is its benchmark weight, or its assignment
                        // weight when that is null (from the IFNULL in the caller's query),
                        // rounded to one decimal away from zero.
                        double assignmentweight = Math.Round(Convert.ToDouble(dr_score["BenchmarkAssignmentWeight"]), 1, MidpointRounding.AwayFromZero);

                        score = Convert.ToString(dr_score["Score"]);
                        // Scores "99997" and "99995" count as zero, or as half the assignment's
                        // points when Is_MI_LI_Count_Half_Client returns true for the client
                        // number; 10 points then give "5.0".
                        if (score == "99997" || score == "99995")
                        {
                            score = "0";
                            if (Lic_Specs.Is_MI_LI_Count_Half_Client(_LIC_Number))
                            {
                                score = (0.5 * assignmentpoints).ToString("N1");
                            }
                        }

                        // Blank scores (including a missing score row from the LEFT JOIN), the
                        // listed codes and the IsAWelsalioStorySpecialScore codes are left out and
                        // add neither points nor weight. A counted assignment with zero points
                        // adds its weight but no weighted score.
                        if (score != "99999" && score != "" && score != "99998" && score != "99996" && score != "99994" && score != "99993" && score != "99992" && !IsAWelsalioStorySpecialScore(score))
                        {
                            total_points = total_points + assignmentpoints;
                            if (assignmentpoints > 0)
                                weightedscore = (Convert.ToDouble(score) / assignmentpoints) * assignmentweight;
                            accumweightedscore = accumweightedscore + weightedscore;
                            accumweight = accumweight + assignmentweight;
                        }
                    }

                    // Calculation:  weighted percent / accumulated weight

                    double result_average_fraction = 0;
                    double result_actual = 0;
                    bool result_is_calculated = false;
                    string result_id = "";
                    string result_id_sql = "";
                    string result_percent = "";

                    // Worked example: 8 of 10 points with weight 1.0 and 15 of 20 with weight 2.0
                    // give weighted scores 0.8 and 1.5, so the fraction is 2.3 / 3.0 = 0.766666...
                    if (total_points != 0)
                    {
                        if (accumweight > 0)
                            result_average_fraction = accumweightedscore / accumweight;
                    }
                    else
                    {
                        result_average_fraction = 0;
                    }

                    // A student with no counted points gets no percent, so nothing is written for
                    // that benchmark.
                    if (total_points != 0)
                    {
                        result_actual = result_average_fraction;
                        result_is_calculated = true;
                    }
                    else
                    {
                        result_actual = 0;
                        result_is_calculated = false;
                    }

                    // Continuing the example, rounding to five decimals gives 0.76667, times 100
                    // gives 76.667, and rounding to two decimals stores 76.67;
                    // FindTheStandardBenchmarkResult then receives 0.7667.
                    if (result_is_calculated == true)
                    {
                        result_actual = Math.Round(result_actual * 100000, 0, MidpointRounding.AwayFromZero) / 100000;       // round from 5 decimals
                        result_actual = result_actual * 100;
                        result_actual = Math.Round(result_actual, 2, MidpointRounding.AwayFromZero);       // round from 2 decimals
                        result_percent = Convert.ToString(result_actual);

                        // Without cutoffs the percent is still written, with a NULL result ID and
                        // IsCalculated false; CalculateResults only calls this method when cutoffs
                        // exist.
                        if (dt_grade_cutoffs.Rows.Count == 0)
                        {
                            result_id = "";
                            result_is_calculated = false;
                        }
                        else
                        {
                            result_id = Gradebook.FindTheStandardBenchmarkResult(result_actual / 100, dt_grade_cutoffs, is_round_to_determine_grades);
                        }
                    }

                    if (result_id != "")
                    {
                        result_id_sql = "'" + Common_thread_safe.StringCleaner(result_id) + "'";
                    }
                    else
                    {
                        result_id_sql = "NULL";
                    }

                    // Finds an existing row for this student, subject area, group, standard,
                    // benchmark, instance, date, term and teacher.
                    if (result_percent != "")
                    {
                        dt_exist_results.DefaultView.RowFilter = "StuRefNum = " + sturefnum.ToString() + " AND SubjectAreaID = '" + subject_area_sdl + "' AND BenchmarkGroupID = '" + benchmark_group_sdl + "' AND StandardID = '" + standard_id_sdl + "' AND BenchmarkID = '" + benchmark_id_sdl + "' AND BenchmarkInstanceID = '" + instance_id + "' AND AssessmentDate = #" + result_date + "# AND Term = '" + result_term + "' AND TeacherNumber = " + teacher_number.ToString();
                        DataTable dt_exist = dt_exist_results.DefaultView.ToTable();

                        if (dt_exist.Rows.Count > 0)
                        {
                            // Existing calculated rows are updated, and existing rows with
                            // IsCalculated false get no statement, so their stored values remain.
                            // bool.ToString gives True or False, which MySQL reads as boolean
                            // literals.
                            if (Convert.ToBoolean(dt_exist.Rows[0]["IsCalculated"]) == true)
                                calculation_sql_2 = calculation_sql_2 + "UPDATE " + benchmark_results_table + " SET ResultID = " + result_id_sql + " , ResultPercent = " + result_percent + " , IsCalculated = " + result_is_calculated.ToString() + " WHERE SubjectAreaID = '" + subject_area + "' AND BenchmarkGroupID = '" + benchmark_group + "' AND StandardID = '" + standard_id + "' AND BenchmarkID = '" + benchmark_id + "' AND BenchmarkInstanceID = '" + instance_id + "' AND Date = '" + result_date + "' AND Term = '" + result_term + "' AND TeacherNumber = " + teacher_number.ToString() + " AND StuRefNum = " + sturefnum.ToString() + ";";
                        }
                        else
                        {
                            // New rows are inserted with a NULL comment. ON DUPLICATE KEY UPDATE
                            // handles a row that exists in the table but was not matched by the
                            // in-memory filter.
                            calculation_sql_1 = calculation_sql_1 + "INSERT INTO " + benchmark_results_table + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area + "', '" + standard_id + "', '" + benchmark_group + "', '" + benchmark_id + "', '" + instance_id + "', '" + result_date + "', " + result_id_sql + ", " + result_percent + ", " + result_is_calculated.ToString() + ", " + teacher_number.ToString() + ", '" + teacher_name + "', NULL, '" + result_term + "', " + grade_level.ToString() + ", " + sturefnum.ToString() + ") ON DUPLICATE KEY UPDATE ResultID = " + result_id_sql + " , ResultPercent = " + result_percent + " , TeacherNumber = " + teacher_number.ToString() + " , Teacher = '" + teacher_name + "';";
                        }
                    }
                }
            }
        }

        // Inserts are placed ahead of updates, and the combined batch runs through
        // RunNonQueryTransaction only when it has any statements.
        if (calculation_sql_1 != "" || calculation_sql_2 != "")
            DataAccess.RunNonQueryTransaction(calculation_sql_1 + calculation_sql_2);
    }

    /// <summary>
    /// Computes one standard result per student as the weighted average of the given benchmark
    /// results, and writes it for the set's date and term. CalculateResults passes the benchmark
    /// results of one standard at a time, so a student's rows share a subject area and standard.
    /// </summary>
    protected void CalculateStandardResults(DataTable dt_students, DataTable dt_benchmark_results, DataTable dt_grade_cutoffs, string result_term, string result_date)
    {
        string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        bool is_round_to_determine_grades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        int teacher_number = Gradebook.GetCurrentTeacherNum();
        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);
        string calculation_sql_1 = "";
        string calculation_sql_2 = "";

        DataTable dt_exist_results = DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , StandardInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS AssessmentDate , StuRefNum , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel FROM " + standard_results_table + " WHERE StandardInstanceID = '" + instance_id + "';");

        // Standard results written here are always flagged as calculated.
        bool is_calculated = true;
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            string subject_area = "";
            string subject_area_sdl = "";
            string standard_id = "";
            string standard_id_sdl = "";
            long sturefnum = Convert.ToInt64(dt_students.Rows[i]["StuRefNum"]);
            int grade_level = Convert.ToInt32(dt_students.Rows[i]["StudentGrade"]);
            // The written teacher number and name come from the student's row, which in
            // CalculateResults is the section teacher; the existing-row lookup below uses the
            // signed-in teacher.
            int team_number = Convert.ToInt32(dt_students.Rows[i]["TeacherNumber"]);
            string team_name = Common_thread_safe.StringCleaner(dt_students.Rows[i]["TeacherName"].ToString());
            DataRow[] dr_benchmark_results = dt_benchmark_results.Select("StuRefNum = " + sturefnum.ToString());

            double weightedscore = 0;
            double accumweightedscore = 0;
            double accumweight = 0;
            double result_percent = 0;
            foreach (DataRow dr in dr_benchmark_results)
            {
                subject_area = Common_thread_safe.StringCleaner(Convert.ToString(dr["SubjectAreaID"]));
                subject_area_sdl = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(dr["SubjectAreaID"]));
                standard_id = Common_thread_safe.StringCleaner(Convert.ToString(dr["StandardID"]));
                standard_id_sdl = Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(dr["StandardID"]));
                // The benchmark weight defaults to 1.0 through IFNULL in the caller's query and is
                // rounded to one decimal. For example, 80 with weight 1.0 and 90 with weight 2.0
                // give (80 + 180) / 3 = 86.666..., stored as 86.7, and the cutoff lookup receives
                // 0.867.
                double benchmark_weight = Math.Round(Convert.ToDouble(dr["BenchmarkWeight"]), 1, MidpointRounding.AwayFromZero);

                double result_percent1 = Convert.ToDouble(dr["ResultPercent"]);

                accumweight = accumweight + benchmark_weight;
                weightedscore = result_percent1 * benchmark_weight;
                accumweightedscore = accumweightedscore + weightedscore;
            }

            // Students with no benchmark results get no standard row, and when the total weight is
            // 0 the percent stays 0.
            if (dr_benchmark_results.Length != 0)
            {
                if (accumweight > 0)
                    result_percent = Math.Round(accumweightedscore / accumweight, 1, MidpointRounding.AwayFromZero);

                string result_id = Gradebook.FindTheStandardBenchmarkResult(result_percent / 100, dt_grade_cutoffs, is_round_to_determine_grades);
                string result_id_sql = "";
                if (result_id != "")
                    result_id_sql = "'" + Common_thread_safe.StringCleaner(result_id) + "'";
                else
                    result_id_sql = "NULL";

                // A matching existing row is updated whatever its IsCalculated flag; otherwise a
                // new row is inserted with ON DUPLICATE KEY UPDATE.
                dt_exist_results.DefaultView.RowFilter = "StuRefNum = " + sturefnum.ToString() + " AND SubjectAreaID = '" + subject_area_sdl + "' AND StandardID = '" + standard_id_sdl + "' AND StandardInstanceID = '" + instance_id + "' AND AssessmentDate = #" + result_date + "# AND TeacherNumber = " + teacher_number.ToString();
                DataTable dt_exist = dt_exist_results.DefaultView.ToTable();

                if (dt_exist.Rows.Count > 0)
                {
                    calculation_sql_2 = calculation_sql_2 + "UPDATE " + standard_results_table + " SET ResultID = " + result_id_sql + " , ResultPercent = " + result_percent.ToString() + " , IsCalculated = " + is_calculated.ToString() + " WHERE SubjectAreaID = '" + subject_area + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + instance_id + "' AND Date = '" + result_date + "' AND Term = '" + result_term + "' AND TeacherNumber = " + team_number.ToString() + " AND StuRefNum = " + sturefnum.ToString() + ";";
                }
                else
                {
                    calculation_sql_1 = calculation_sql_1 + "INSERT INTO " + standard_results_table + " (SubjectAreaID, StandardID, StandardInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area + "', '" + standard_id + "', '" + instance_id + "', '" + result_date + "', " + result_id_sql + ", " + result_percent.ToString() + ", " + is_calculated.ToString() + ", " + team_number.ToString() + ", '" + team_name + "', NULL, '" + result_term + "', " + grade_level.ToString() + ", " + sturefnum.ToString() + ") ON DUPLICATE KEY UPDATE ResultID = " + result_id_sql + " , ResultPercent = " + result_percent.ToString() + " , TeacherNumber = " + team_number.ToString() + " , Teacher = '" + team_name + "';";
                }
            }
        }

        // The combined INSERT and UPDATE text is sent in one call, and only when it is non-empty.
        if (calculation_sql_1 != "" || calculation_sql_2 != "")
            DataAccess.RunSqlQuerywithDataTable(calculation_sql_1 + calculation_sql_2);
    }

    #endregion Calculate Results

    #region Save

    /// <summary>
    /// Server-side handler for a row's lock box, which finds its row through the box's naming
    /// container. It changes the row only while column 0 is visible, which is when a set is chosen.
    /// </summary>
    protected void cb_result_id_locked_OnCheckedChanged(object sender, EventArgs e)
    {
        CheckBox s = (CheckBox)sender;
        GridViewRow gvr = (GridViewRow)s.NamingContainer;
        int rowIndex = gvr.RowIndex;
        DropDownList ddl_result_id = (DropDownList)gv_main.Rows[rowIndex].FindControl("ddl_result_id");
        TextBox txt_result_percent = (TextBox)gv_main.Rows[rowIndex].FindControl("txt_result_percent");

        if (gv_main.Columns[0].Visible == true)
        {
            if (s.Checked == true)
            {
                // Locking resets the result to the blank first item and clears the percent, so a
                // result has to be chosen by hand.
                ddl_result_id.SelectedIndex = 0;
                txt_result_percent.Text = "";
            }
            else
            {
                // Unlocking selects the last result, which is the lowest cutoff because the
                // definitions are ordered by Cutoff descending, and sets the percent to "0.0".
                ddl_result_id.SelectedIndex = ddl_result_id.Items.Count - 1;
                txt_result_percent.Text = "0.0";
            }
        }
    }

    /// <summary>
    /// Choosing a result by hand locks the row and clears its percent, so the next save stores it
    /// as not calculated.
    /// </summary>
    protected void ddl_result_id_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        GridViewRow gvr = (GridViewRow)((DropDownList)sender).NamingContainer;
        int rowIndex = gvr.RowIndex;
        CheckBox cb_result_id_locked = (CheckBox)gv_main.Rows[rowIndex].FindControl("cb_result_id_locked");
        TextBox txt_result_percent = (TextBox)gv_main.Rows[rowIndex].FindControl("txt_result_percent");

        if (gv_main.Columns[0].Visible == true)
        {
            cb_result_id_locked.Checked = true;
            txt_result_percent.Text = "";
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Course-only recalculation for the chosen set. It loads the term code, result definitions,
    /// section roster and linked assignment scores, runs the benchmark calculation, recalculates
    /// each standard from its calculated benchmark results, and reloads the grids. It relies on the
    /// hidden course fields being filled.
    /// </summary>
    protected void CalculateResults()
    {
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string sg_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string courses_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string cs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string teachers_table = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string result_defs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string subjects_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string standards_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string standard_instances_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string categories_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignments_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string scores_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string calculation_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");

        string result_term = Common_thread_safe.StringCleaner(hdn_assessment_set_result_term.Value);
        string result_date = Common_thread_safe.StringCleaner(hdn_assessment_set_result_date.Value);

        int term_code = 0;
        string static_terms_table = "Static_Terms";
        // TermCode of the set's term, used to select categories and calculation weights by
        // GradeTermCode; it stays 0 when the short description is not found.
        DataTable dt_terms = DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM " + static_terms_table + " WHERE TermCodeDescShort = '" + result_term + "';");
        if (dt_terms.Rows.Count > 0)
        {
            term_code = Convert.ToInt32(dt_terms.Rows[0]["TermCode"]);
        }

        string course_number = Convert.ToInt32(hdn_course_number.Value).ToString();
        string course_section_id = Convert.ToInt32(hdn_course_section_id.Value).ToString();
        string course_section_teacher_number = Convert.ToInt32(hdn_course_section_teacher_number.Value).ToString();
        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string benchmark_group = Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);
        DataTable dt_result_defs = DataAccess.RunSqlQuerywithDataTable("SELECT ID, Name, Cutoff FROM " + result_defs_table + " WHERE SubjectAreaID = '" + subject_area + "' ORDER BY Cutoff DESC;");

        // Roster of students still in the section, with the section teacher's number and name that
        // the standard results are written under.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.LastName , s.FirstName , s.Grade AS StudentGrade , cs.Teacher AS TeacherNumber , t.Teacher AS TeacherName FROM " + students_table + " s JOIN " + sg_table + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + cs_table + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + courses_table + " c ON c.CourseNum = cs.CourseNum JOIN " + teachers_table + " t ON t.TeacherNumber = cs.Teacher WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + course_section_teacher_number + " AND cs.SectionID = " + course_section_id + " AND sg.IsStudentStillInClass = 1 ORDER BY s.StuRefNum;");

        // Assignment scores for every standard of the selected group (this query has no standard
        // filter), dated on or before the set's date or undated.
        DataTable dt_assignment_scores = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , a.AssignmentID , a.AssignmentName , DATE_FORMAT(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , IFNULL(a.BenchmarkAssignmentWeight, a.AssignmentWeight) AS BenchmarkAssignmentWeight , a.AssignmentPoints , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , a.InstanceID , s.Score FROM " + categories_table + " c JOIN " + assignments_table + " a ON c.CategoryID = a.CategoryID LEFT JOIN " + scores_table + " s ON s.CategoryID = c.CategoryID AND s.AssignmentID = a.AssignmentID WHERE a.SubjectAreaID = '" + subject_area + "' AND a.BenchmarkGroupID = '" + benchmark_group + "' AND a.InstanceID = '" + instance_id + "' AND (a.AssignmentDate <= '" + result_date + "' OR a.AssignmentDate IS NULL) AND c.CourseNumber = " + course_number + " AND c.SectionID = " + course_section_id + " AND c.GradeTermCode = " + term_code.ToString() + " AND c.TeacherNumber = " + course_section_teacher_number + ";");

        // Calculate benchmarks
        if (dt_assignment_scores.Rows.Count > 0 && dt_result_defs.Rows.Count > 0)
        {
            CalculateBenchmarkResults(dt_students, dt_assignment_scores, dt_result_defs, result_term, result_date);
        }
        else
        {
            // With nothing to calculate, the fill link and save stay usable and the hidden term
            // and date are written back. A subject area without result definitions stops here with
            // a browser alert; with definitions but no scores, the standard step still runs.
            lb_fill_score_column.Enabled = true;
            btn_save.Enabled = true;
            hdn_assessment_set_result_term.Value = result_term;
            hdn_assessment_set_result_date.Value = result_date;
            update_panel_main.Update();
            update_panel_links.Update();

            if (dt_result_defs.Rows.Count == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CannotCalculateBenchmarkResults", "<script language='javascript'>alert('The Subject Area does not have grade cutoffs so the results cannot be calculated.'); </script>", false);
                return;
            }
        }

        // Calculate standards
        DataTable dt_standards = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT si.SubjectAreaID , si.StandardID , si.ID AS StandardInstanceID , si.Text FROM " + subjects_table + " sa JOIN " + standards_table + " s ON sa.ID = s.SubjectAreaID JOIN " + standard_instances_table + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + instance_id + "' AND si.SubjectAreaID = '" + subject_area + "';");
        // Standard instances of the subject area for this instance ID; each standard is
        // recalculated from its own benchmark results.
        for (int i = 0; i < dt_standards.Rows.Count; i++)
        {
            string standard_id = Common_thread_safe.StringCleaner(Convert.ToString(dt_standards.Rows[i]["StandardID"]));
            string standard_instance_id = Convert.ToString(dt_standards.Rows[i]["StandardInstanceID"]);

            // Calculated benchmark results that have a percent, dated on or before the set's date,
            // for the section teacher, across all terms and students. Weights come from the
            // calculation table for this section and term, defaulting to 1.0.
            DataTable dt_benchmark_results = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.Term , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.BenchmarkInstanceID , br.Date , br.ResultID , FORMAT(br.ResultPercent, 1) AS ResultPercent , br.IsCalculated , IFNULL(bc.BenchmarkWeight, 1.0) AS BenchmarkWeight , IFNULL(bc.BenchmarkPoints, 0) AS BenchmarkPoints , IFNULL(bc.AssignmentWeights, 1) AS AssignmentWeights FROM " + benchmark_results_table + " br LEFT JOIN " + calculation_table + " bc ON br.SubjectAreaID = bc.SubjectAreaID AND br.StandardID = bc.StandardID AND br.BenchmarkGroupID = bc.BenchmarkGroupID AND br.BenchmarkID = bc.BenchmarkID AND br.BenchmarkInstanceID = bc.InstanceID AND bc.CourseNumber = " + course_number + " AND bc.SectionID = " + course_section_id + " AND bc.GradeTermCode = " + term_code.ToString() + " WHERE br.SubjectAreaID = '" + subject_area + "' AND br.StandardID = '" + standard_id + "' AND br.BenchmarkGroupID = '" + benchmark_group + "' AND br.BenchmarkInstanceID = '" + standard_instance_id + "' AND br.IsCalculated = 1 AND br.ResultPercent IS NOT NULL AND br.Date <= '" + result_date + "' AND br.TeacherNumber = " + course_section_teacher_number + ";");
            if (dt_benchmark_results.Rows.Count > 0 && dt_result_defs.Rows.Count > 0)
            {
                CalculateStandardResults(dt_students, dt_benchmark_results, dt_result_defs, result_term, result_date);
            }
        }

        // Reloads gv_main and its row controls so the recalculated values appear.
        LoadSBAssessments();
        LoadGradeRows();
    }

    /// <summary>
    /// Writes every gv_main row for the selected student, set date and term. Standard rows (empty
    /// benchmark ID) go to the standard results table and benchmark rows to the benchmark results
    /// table; a row whose lbl_sturefnum_result is filled already has a result and is updated, and
    /// any other row is inserted.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string benchmark_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string standard_results_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        string course_grade = ddl_course_grade.SelectedValue;
        string instance_id = Common_thread_safe.StringCleaner(hdn_instance_id.Value);

        // Grade selections save under the signed-in teacher's number and the session's teacher
        // name, and course selections under the section teacher.
        string teacher_name = Convert.ToString(Session["TeacherName"]);
        teacher_name = Common_thread_safe.StringCleaner(teacher_name);

        int teacher_number = Gradebook.GetCurrentTeacherNum();
        if (course_grade.Substring(0, 1) != "G")
        {
            teacher_number = Convert.ToInt32(hdn_course_section_teacher_number.Value);
            teacher_name = Common_thread_safe.StringCleaner(Gradebook.GetCourseSectionTeacherName(teacher_number));
        }

        string subject_area = Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string student = ddl_student.SelectedValue;
        int student_x_idx = student.IndexOf("X");
        int student_y_idx = student_x_idx + 1;
        int student_y_end = student.Length;
        long student_sturefnum = 0;
        int student_grade_level = 0;
        // A student value of "12345X7" gives reference 12345 and grade level 7; with no student
        // both stay 0.
        if (student != "")
        {
            student_sturefnum = Convert.ToInt64(student.Substring(0, student_x_idx));
            student_grade_level = Convert.ToInt32(student.Substring(student_y_idx, student_y_end - student_y_idx));
        }

        string result_date = Common_thread_safe.StringCleaner(hdn_assessment_set_result_date.Value);
        string result_term = Common_thread_safe.StringCleaner(hdn_assessment_set_result_term.Value);

        string sql_results_1 = "";
        string sql_results_2 = "";

        // Update and save standard results
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            string standard_id = Common_thread_safe.StringCleaner(((Label)gv_main.Rows[i].FindControl("lbl_standard_id")).Text);
            string benchmark_id = Common_thread_safe.StringCleaner(((Label)gv_main.Rows[i].FindControl("lbl_benchmark_id")).Text);
            string benchmark_group_id = Common_thread_safe.StringCleaner(((Label)gv_main.Rows[i].FindControl("lbl_benchmark_group_id")).Text);

            string standard_result_id = ((DropDownList)gv_main.Rows[i].FindControl("ddl_result_id")).SelectedValue;
            string standard_result_id_sql = "";
            if (standard_result_id != "")
                standard_result_id_sql = "'" + Common_thread_safe.StringCleaner(standard_result_id) + "'";
            else
                standard_result_id_sql = "NULL";

            string standard_result_percent = Convert.ToString(((TextBox)gv_main.Rows[i].FindControl("txt_result_percent")).Text);
            // A typed percent is parsed and printed back as a number, so "85.50" becomes "85.5",
            // and text that is not a number throws here. A blank percent becomes NULL.
            if (standard_result_percent != "")
                standard_result_percent = Convert.ToDouble(standard_result_percent).ToString();
            else
                standard_result_percent = "NULL";

            CheckBox cb_result_id_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_result_id_locked");
            bool benchmark_linked_to_assignment = Convert.ToBoolean(Convert.ToInt16(((Label)gv_main.Rows[i].FindControl("lbl_benchmark_linked_to_assignment")).Text));
            bool is_calculated = false;
            // A row is saved as calculated only when assignments feed its benchmark and it is not
            // locked; the CalculateResults call at the end then recomputes it.
            if (benchmark_linked_to_assignment == true && cb_result_id_locked.Checked == false)
                is_calculated = true;

            string standard_result_comment = Convert.ToString(((TextBox)gv_main.Rows[i].FindControl("txt_comment")).Text);
            // Comments are cleaned with StringCleaner before quoting, and blank comments are
            // stored as NULL.
            if (standard_result_comment != "")
            {
                standard_result_comment = Common_thread_safe.StringCleaner(standard_result_comment);
                standard_result_comment = "'" + standard_result_comment + "'";
            }
            else
                standard_result_comment = "NULL";

            string standard_result_sturefnum = ((Label)gv_main.Rows[i].FindControl("lbl_sturefnum_result")).Text;
            if (benchmark_id == "")
            {
                if (standard_result_sturefnum != "")
                {
                    sql_results_1 = sql_results_1 + "UPDATE " + standard_results_table + " SET ResultID = " + standard_result_id_sql + " , ResultPercent = " + standard_result_percent + " , IsCalculated = " + is_calculated.ToString() + " , Comment = " + standard_result_comment + " WHERE SubjectAreaID = '" + subject_area + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + instance_id + "' AND TeacherNumber = " + teacher_number.ToString() + " AND Date = '" + result_date + "' AND Term = '" + result_term + "' AND StuRefNum = " + student_sturefnum.ToString() + ";";
                }
                else
                {
                    sql_results_2 = sql_results_2 + "INSERT INTO " + standard_results_table + " (SubjectAreaID, StandardID, StandardInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area + "', '" + standard_id + "', '" + instance_id + "', '" + result_date + "', " + standard_result_id_sql + ", " + standard_result_percent + ", " + is_calculated.ToString() + ", " + teacher_number.ToString() + ", '" + teacher_name + "', " + standard_result_comment + ", '" + result_term + "', " + student_grade_level.ToString() + ", " + student_sturefnum.ToString() + ") ON DUPLICATE KEY UPDATE ResultID = " + standard_result_id_sql + " , ResultPercent = " + standard_result_percent + " , TeacherNumber = " + teacher_number.ToString() + " , Teacher = '" + teacher_name + "' , Comment = " + standard_result_comment + ";";
                }
            }
            else
            {
                if (standard_result_sturefnum != "")
                {
                    sql_results_1 = sql_results_1 + "UPDATE " + benchmark_results_table + " SET ResultID = " + standard_result_id_sql + " , ResultPercent = " + standard_result_percent + " , IsCalculated = " + is_calculated.ToString() + " , Comment = " + standard_result_comment + " WHERE SubjectAreaID = '" + subject_area + "' AND StandardID = '" + standard_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND BenchmarkID = '" + benchmark_id + "' AND BenchmarkInstanceID = '" + instance_id + "' AND TeacherNumber = " + teacher_number.ToString() + " AND Date = '" + result_date + "' AND Term = '" + result_term + "' AND StuRefNum = " + student_sturefnum.ToString() + ";";
                }
                else
                {
                    sql_results_2 = sql_results_2 + "INSERT INTO " + benchmark_results_table + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area + "', '" + standard_id + "', '" + benchmark_group_id + "', '" + benchmark_id + "', '" + instance_id + "', '" + result_date + "', " + standard_result_id_sql + ", " + standard_result_percent + ", " + is_calculated.ToString() + ", " + teacher_number.ToString() + ", '" + teacher_name + "', " + standard_result_comment + ", '" + result_term + "', " + student_grade_level.ToString() + ", " + student_sturefnum.ToString() + ") ON DUPLICATE KEY UPDATE ResultID = " + standard_result_id_sql + " , ResultPercent = " + standard_result_percent + " , TeacherNumber = " + teacher_number.ToString() + " , Teacher = '" + teacher_name + "' , Comment = " + standard_result_comment + ";";
                }
            }
        }

        // Updates come before inserts in one RunNonQueryTransaction call, and nothing runs when no
        // row produced a statement.
        if (sql_results_1 != "" || sql_results_2 != "")
            DataAccess.RunNonQueryTransaction(sql_results_1 + sql_results_2);

        // Reloads the grid, then recalculates for a course with a set, so calculated rows reflect
        // the latest assignment scores.
        LoadSBAssessments();
        LoadGradeRows();

        if (course_grade.Substring(0, 1) != "G" && result_date != "" && result_term != "")
            CalculateResults();
    }

    #endregion Save

    #region OnRowDataBound Events

    /// <summary>
    /// For each data row, sets the tab order and attaches the client-side handlers GetCellData,
    /// ResultLock and LockCheck. For benchmark rows fed by assignments, the lock box starts
    /// unchecked and disabled, and LoadGradeRows can enable it again afterwards.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            int i = e.Row.RowIndex;
            int cell_value = 1;

            bool benchmark_linked_to_assignment = Convert.ToBoolean(Convert.ToInt16(((Label)e.Row.FindControl("lbl_benchmark_linked_to_assignment")).Text));

            DropDownList ddl_result_id = (DropDownList)e.Row.FindControl("ddl_result_id");
            string ddl_result_id_client_id = ddl_result_id.ClientID;

            CheckBox cb_result_id_locked = (CheckBox)e.Row.FindControl("cb_result_id_locked");
            string cb_result_id_locked_client_id = cb_result_id_locked.ClientID;

            TextBox txt_result_percent = (TextBox)e.Row.FindControl("txt_result_percent");
            string txt_result_percent_text = txt_result_percent.Text;
            string txt_result_percent_client_id = txt_result_percent.ClientID;

            TextBox txt_comment = (TextBox)e.Row.FindControl("txt_comment");

            // Row i gets tab index i + 1 on the result and i + 2 on the comment, so row 0 uses 1
            // and 2 and row 1 uses 2 and 3.
            ddl_result_id.TabIndex = Convert.ToInt16(i + 1);
            txt_comment.TabIndex = Convert.ToInt16(i + 2);
            txt_comment.MaxLength = Convert.ToInt16(5000);
            // GetCellData receives the row index and column 1 on focus and on key press.
            ddl_result_id.Attributes.Add("onfocus", "return GetCellData(" + i.ToString() + ", " + cell_value.ToString() + ");");
            ddl_result_id.Attributes.Add("onkeypress", "return GetCellData(" + i.ToString() + ", " + cell_value.ToString() + ");");

            if (benchmark_linked_to_assignment == true)
            {
                ddl_result_id.Attributes.Add("onchange", "return ResultLock('" + ddl_result_id_client_id + "', '" + cb_result_id_locked_client_id + "', '" + txt_result_percent_client_id + "');");
                cb_result_id_locked.Attributes.Add("onclick", "return LockCheck('" + ddl_result_id_client_id + "', '" + cb_result_id_locked_client_id + "', '" + txt_result_percent_client_id + "');");
                cb_result_id_locked.Checked = false;
                cb_result_id_locked.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Copies the result selected in the focused row to that row and every row below it, locking
    /// each one and clearing its percent. Nothing happens until the browser has posted both a row
    /// and a column index. For example, with the focus on row 2 of 5, rows 2, 3 and 4 are set.
    /// </summary>
    protected void lb_fill_score_column_OnClick(object sender, EventArgs e)
    {
        string column_index = hdn_current_column_index.Value;
        string row_index = hdn_current_row_index.Value;

        if (row_index != "" && column_index != "")
        {
            int r_idx = Convert.ToInt32(row_index);
            string result = ((DropDownList)gv_main.Rows[r_idx].FindControl("ddl_result_id")).SelectedValue;
            for (int i = r_idx; i < gv_main.Rows.Count; i++)
            {
                DropDownList ddl_result_id = (DropDownList)gv_main.Rows[i].FindControl("ddl_result_id");
                CheckBox cb_result_id_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_result_id_locked");
                TextBox txt_result_percent = (TextBox)gv_main.Rows[i].FindControl("txt_result_percent");
                // Setting SelectedValue works on each row because every result drop-down is bound
                // to the same definitions list.
                ddl_result_id.SelectedValue = result;
                cb_result_id_locked.Checked = true;
                txt_result_percent.Text = "";
            }
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Looks up the ResultColor of one result ID in the current subject area's definitions and
    /// parses it as an HTML colour, such as a "#RRGGBB" value or a colour name. It returns white
    /// when there is no row or the colour is empty, and runs one query per call.
    /// </summary>
    Color SetResultTextBoxColor(string ResultID)
    {
        // Set default value as White.
        Color resultColor = Color.White;

        string subjectArea = ddl_subject_area.SelectedValue;
        string result_defs_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        string QuoteSingle = "'";
        string qsrSubjectArea = QuoteSingle + Common_thread_safe.StringCleaner(subjectArea) + QuoteSingle;
        string qsrResultID = QuoteSingle + Common_thread_safe.StringCleaner(ResultID) + QuoteSingle;

        DataTable bnResultDefs = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + result_defs_table
                + " WHERE SubjectAreaID = " + qsrSubjectArea + " AND ID = " + qsrResultID);

        if (bnResultDefs.Rows.Count > 0)
        {
            if (bnResultDefs.Rows[0]["ResultColor"].ToString() != string.Empty)
                resultColor = ColorTranslator.FromHtml(bnResultDefs.Rows[0]["ResultColor"].ToString());
        }

        return resultColor;
    }

    /// <summary>
    /// Hides the header cells of the six fixed columns and colours each history cell by its result
    /// ID, choosing white or black text from the background's brightness.
    /// </summary>
    protected void gv_history_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        DataTable dt = (DataTable)(((GridView)sender).DataSource);
        if (e.Row.RowType == DataControlRowType.Header)
        {
            e.Row.Cells[1].Visible = false;
            e.Row.Cells[2].Visible = false;
            e.Row.Cells[3].Visible = false;
            e.Row.Cells[4].Visible = false;
            e.Row.Cells[5].Visible = false;
            e.Row.Cells[6].Visible = false;
        }

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            foreach (DataColumn c in dt.Columns)
            {
                // History columns are the only ones whose names contain "/", which comes from
                // their month/day suffix.
                if (c.ColumnName.Contains("/"))
                {
                    // The cell index is the ordinal plus one, which lines the six fixed columns
                    // (ordinals 0 to 5) up with cells 1 to 6, the cells this handler and
                    // gv_history_DataBound hide.
                    int orndx = c.Ordinal;
                    string cellResult = e.Row.Cells[orndx + 1].Text;
                    // GridView renders an empty cell as "&nbsp;", so blank history cells keep
                    // their default colours.
                    if (cellResult != "&nbsp;")
                    {
                        e.Row.Cells[orndx + 1].BackColor = SetResultTextBoxColor(cellResult);
                        Color colorNam = e.Row.Cells[orndx + 1].BackColor;

                        // An empty Color has the Name "0", so this skips a cell that received no
                        // colour.
                        if (colorNam.Name.ToString() != "0")
                        {
                            // Weighted luminance using the 0.2126/0.7152/0.0722 coefficients;
                            // below 100 the text turns white. Navy (0, 0, 128) gives about 9.2 and
                            // gets white text, while white (255, 255, 255) gives 255 and gets
                            // black text.
                            double luminance = 0.2126 * colorNam.R + 0.7152 * colorNam.G + 0.0722 * colorNam.B;
                            if (luminance < 100)
                                e.Row.Cells[orndx + 1].ForeColor = Color.White;
                            else
                                e.Row.Cells[orndx + 1].ForeColor = Color.Black;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides cells 1 to 6 in every data row after binding; the header row is handled in
    /// gv_history_OnRowDataBound.
    /// </summary>
    protected void gv_history_DataBound(Object sender, EventArgs e)
    {
        GridView _grid = ((GridView)sender);
        foreach (GridViewRow _row in _grid.Rows)
        {
            _row.Cells[1].Visible = false;
            _row.Cells[2].Visible = false;
            _row.Cells[3].Visible = false;
            _row.Cells[4].Visible = false;
            _row.Cells[5].Visible = false;
            _row.Cells[6].Visible = false;
        }
    }

    #endregion OnRowDataBound Events

    #region Teacher to Office

    /// <summary>
    /// When the link is still active, sends the signed-in teacher's standard results and then
    /// benchmark results through Gradebook, refreshes the link text and shows an alert. When it is
    /// inactive, shows an alert and hides the link.
    /// </summary>
    protected void lb_teacher_to_office_OnClick(object sender, EventArgs e)
    {
        int teacher_number = Gradebook.GetCurrentTeacherNum();
        string teacher_name = Convert.ToString(Session["TeacherName"]);

        if (DorneNia.Grades.DisplayTeacherToOfficeLink("GradesSB") == true)
        {
            Gradebook.SendGradebookStandardResultsToOffice(teacher_number, teacher_name);
            Gradebook.SendGradebookBenchmarkResultsToOffice(teacher_number, teacher_name);
            string grades = Gradebook.GetGradeAcceptanceGrades();
            lb_teacher_to_office.Text = "Send Grades: " + grades + " <br> for All Courses to Office.";
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradesSentScript", "<script language='javascript'>alert('Grades have been imported to office.'); </script>", false);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradeAcceptanceScript", "<script language='javascript'>alert('Grade Acceptance is not active.'); </script>", false);
            update_panel_main.Update();
            ph_teacher_to_office.Visible = false;
        }

        update_panel_links.Update();
    }

    #endregion Teacher to Office

    #region Welsalio Story Special Grades

    /// <summary>
    /// Returns true for the five listed score codes. CalculateBenchmarkResults leaves such scores
    /// out of both points and weights.
    /// </summary>
    protected bool IsAWelsalioStorySpecialScore(string score)
    {
        bool WELSALIO_STORY_SPECIALS = (score == "99991" || score == "99990" || score == "99989" || score == "99988" || score == "99987");
        return WELSALIO_STORY_SPECIALS;
    }

    #endregion Welsalio Story Special Grades
}
