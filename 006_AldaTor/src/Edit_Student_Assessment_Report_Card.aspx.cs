/*
 * Renders one student's standards-based report-card form for a course section or homeroom grade
 * the teacher picks, and lets the teacher edit it. Page_Load and the dropdown handlers run a chain
 * of loaders. Each step reads dropdowns filled by earlier steps and hidden fields that hold the
 * instance id, the course section, the section teacher and the chosen term and date. Two ViewState
 * properties carry the chosen student and term across postbacks. CalculateResults turns assignment
 * scores into benchmark results, then those into standard results. Edits on the rendered form are
 * saved by two static web methods that upsert result rows and reply with JSON.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Services;
using System.Drawing;
using Telerik.Web.UI;
using System.Web.Script.Serialization;

public partial class Edit_Student_Assessment_Report_Card : System.Web.UI.Page
{
    #region MEMBER VARIABLES
    /// <summary>
    /// Scale factor for every left, top, width, height and font size of rendered form items, and
    /// for the drop-area size. An item 100 wide renders as 100px at km 1 and as 120px at 1.2.
    /// Because the field is static, one value is shared by every page instance in the process, and
    /// Page_Load sets it back to 1 on each first request.
    /// </summary>
    private static double km;

    #endregion MEMBER VARIABLES

    #region MEMBER PROPERTIES

    /// <summary>
    /// Chosen assessment set, kept in ViewState so it survives postbacks. Its value is a term, the
    /// letter X, then an mm/dd/yyyy date. An empty string means no term and date are chosen, and
    /// the handlers test for that before loading results and the form.
    /// </summary>
    public string pAssessmentSetValue
    {
        // A missing ViewState entry reads as an empty string rather than null, so callers can
        // compare against "" without a null check.
        get { return (string)(this.ViewState["pAssessmentSetValue"] ?? string.Empty); }
        set { this.ViewState["pAssessmentSetValue"] = value; }
    }

    /// <summary>
    /// Last chosen student value in the form StuRefNum, X, grade; for example 1001X7 means
    /// StuRefNum 1001 in grade 7. It is kept in ViewState so LoadStudents can reselect the same
    /// student after rebinding the list.
    /// </summary>
    public string pStuRefNum_grade
    {
        // An empty result means no student has been remembered yet; LoadStudents then stores the
        // first listed student here.
        get { return (string)(this.ViewState["pStuRefNum_grade"] ?? string.Empty); }
        set { this.ViewState["pStuRefNum_grade"] = value; }
    }

    /// <summary>
    /// Gives access to the static km. Setting it changes the scaling for every instance of this
    /// page in the process, not just the current one.
    /// </summary>
    public double KM
    {
        get { return km; }
        set { km = value; }
    }

    #endregion MEMBER PROPERTIES

    #region EVENT HANDLERS

    /// <summary>
    /// On a first request, runs the whole loading chain: course and grade list, instance id,
    /// students, subject areas, standards, benchmark groups, assessment sets and saved forms.
    /// Postbacks skip this block and depend on the SelectedIndexChanged handlers, which reload only
    /// what depends on the changed dropdown.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // FindControl returns null when the master page has no control with ID lnk_Classic, and
        // setting Visible would then throw, so the master page must provide that control.
        Page.Master.FindControl("lnk_Classic").Visible = false;
        if (!IsPostBack)
        {
            // A session with a substitute number above zero is sent away unless
            // IsSubstituteGradebookAccess is true. A missing SubstituteNumber converts to 0 and
            // passes. Response.Redirect with one argument ends the response, so a redirected
            // request runs nothing below.
            if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (!Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])))
            {
                // They do not have access to this page.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // The client zoom hint and the server scale km are set separately. With km at 1, each
            // stored form coordinate maps to the same number of pixels.
            hdn_pageZoom.Value = "1.2";
            km = 1;

            // LoadCourseGrades fills ddl_course_grade and selects its first entry, which every
            // later loader in this block reads.
            LoadCourseGrades();
            // With neither courses nor grades, the rest of the chain is skipped. Those steps take
            // Substring(0, 1) of the selected value, and that call throws on the empty value an
            // empty list returns.
            if (ddl_course_grade.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = true;
            }
            else
            {
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;
                // LoadInstance must run before LoadStudents and the SB loaders, because it writes
                // hdn_instance_id and the hidden course-section fields that they read.
                LoadInstance();
                LoadStudents();
                btn_print.Enabled = false;

                // Reselecting index 0 makes the parsing below work on the same entry
                // LoadCourseGrades chose, so the hidden fields match the loaders that already ran.
                ddl_course_grade.SelectedIndex = 0;
                String course_grade = ddl_course_grade.SelectedValue;

                // A course value holds the course number before the first X and the section id
                // between that X and the first Y. For example, 105X2Y followed by more text gives
                // course 105 and section 2; text after Y is not read here. Grade values start with
                // G and have no section, so the hidden fields are blanked.
                if (course_grade.Substring(0, 1) != "G")
                {
                    int indexX1 = course_grade.IndexOf("X");
                    int indexX2 = indexX1 + 1;
                    int indexY = course_grade.IndexOf("Y");

                    String course_number = course_grade.Substring(0, indexX1);
                    String course_section_id = course_grade.Substring(indexX2, indexY - indexX2);
                    // The section's own teacher number is looked up because LoadCourseGrades can
                    // keep sections whose TeacherNumber is not the current teacher. LoadStudents,
                    // LoadSBAssessments, CalculateResults and LoadFormItems use this number in
                    // place of the current teacher for course selections.
                    int course_section_teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(course_section_id));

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
                // No term is chosen yet, so result term and date start empty. Loaders that find
                // either field empty use their no-results branch, with blank result columns and
                // rosters that ignore results.
                hdn_assessment_set_result_date.Value = "";
                hdn_assessment_set_result_term.Value = "";

                // Order matters here. Standards read the selected subject area, benchmark groups
                // read the selected standard or the expanded All Standards list, and assessment
                // sets read all three plus the listed benchmark groups.
                LoadSBSubjectAreas();
                LoadSBStandards();
                LoadSBBenchmarkGroups();
                LoadStudents();
                LoadSBAssessmentsSets();
                LoadForms();
                hdn_MaxCommentLength.Value = 5000.ToString();

                // On a first request ViewState starts empty, and LoadSBAssessmentsSets only ever
                // sets this property to an empty string. Results and the form are therefore loaded
                // later, once ddl_assessment_set_SelectedIndexChanged stores a chosen set.
                if (pAssessmentSetValue != "")
                {
                    LoadSBAssessments();
                    LoadGradeRows();
                }
                else
                {
                    DataTable dt1 = new DataTable();
                }

                // The send-to-office link is shown only when DisplayTeacherToOfficeLink for
                // GradesSB returns true. Its text embeds whatever GetGradeAcceptanceGrades returns
                // between fixed wording and a line break.
                if (DorneNia.Grades.DisplayTeacherToOfficeLink("GradesSB"))
                {
                    ph_teacher_to_office.Visible = true;
                    string strTermsAvailable = AldaTor.Gradebook.GetGradeAcceptanceGrades();
                    lb_teacher_to_office.Text = "Send Grades: " + strTermsAvailable + " <br> for All Courses to Office.";
                }
                else
                {
                    ph_teacher_to_office.Visible = false;
                }
                // The link panel is refreshed explicitly so a partial postback re-renders it with
                // the new visibility and text.
                update_panel_links.Update();
            }
            // Snapshot of each dropdown's value after the first load. Each handler below writes
            // its own field again after a change, except that the subject-area snapshot is written
            // only by its handler and the first load.
            hdn_course_grade_Orig.Value = ddl_course_grade.SelectedValue;
            hdn_subject_area_Orig.Value = ddl_subject_area.SelectedValue;
            hdn_standard_Orig.Value = ddl_standard.SelectedValue;
            hdn_student_Orig.Value = ddl_student.SelectedValue;
            hdn_assessment_set_Orig.Value = ddl_assessment_set.SelectedValue;
            update_panel_main.Update();
            // A non-zero OfficeUserID in the session puts the page into read-only mode. The
            // handlers repeat this check at their end, because several of them enable
            // lb_teacher_to_office again during their work.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }
    }

    /// <summary>
    /// Turns off the drop area that holds the form and the send-to-office link, then refreshes both
    /// update panels so a partial postback carries the disabled state. The state lasts only for the
    /// response being built, so each handler calls this again.
    /// </summary>
    protected void DisableControls()
    {
        pnl_DropArea.Enabled = false;
        lb_teacher_to_office.Enabled = false;
        update_panel_main.Update();
        update_panel_links.Update();
    }

    #endregion EVENT HANDLERS

    #region METHODS

    #region Query

    /// <summary>
    /// Fills ddl_course_grade with the teacher's current-term course sections, then puts homeroom
    /// grade entries above them. A grade entry appears only when some standard instance or
    /// benchmark instance has that grade's ID, so grades without standards content are left out.
    /// </summary>
    protected void LoadCourseGrades()
    {
        string year_students_tbl_name = SqlTableDefinitions.GetAYearTablename("Students");
        string year_and_building_num_SBContent_SubjectAreas_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string year_and_building_num_SBContent_ResultDefs_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        int current_teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();
        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Whether exam sections appear comes from the session. ShowOnlyCurrentTermCourses is fixed
        // to true, so sections of other terms are requested out of the list.
        bool IsIncludeExamsInCourseMenus = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool ShowOnlyCurrentTermCourses = true;
        int defaultTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));

        // The sections table must supply TeacherNumber, Teacher2GradebookAccess,
        // CourseNumberSection and CourseSectionName columns. The filter and the binding below read
        // them by name.
        DataTable courses_dt = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(current_teacher_num, ShowOnlyCurrentTermCourses, defaultTermCode, IsIncludeExamsInCourseMenus, 0);
        // The first AcceptChanges puts every row in the Unchanged state. Delete then only marks a
        // row as Deleted instead of removing it, so Rows.Count and the row indexes stay stable
        // during the loop. The second AcceptChanges removes the marked rows.
        courses_dt.AcceptChanges();
        for (int i = 0; i < courses_dt.Rows.Count; i++)
        {
            int be_teacher_number = Convert.ToInt32(courses_dt.Rows[i]["TeacherNumber"].ToString());
            int t2ga_teacher_number = Convert.ToInt32(courses_dt.Rows[i]["Teacher2GradebookAccess"].ToString());
            // A section is dropped when it belongs to another teacher and its
            // Teacher2GradebookAccess is 1. Another teacher's section with any other flag value
            // stays in the list, and the current teacher's own sections always stay.
            if ((current_teacher_num != be_teacher_number) && (t2ga_teacher_number == 1))
            {
                courses_dt.Rows[i].Delete();
            }
        }
        courses_dt.AcceptChanges();

        // DataBind replaces the list with the table's rows, so the grade entries have to be
        // inserted after binding or they would be lost.
        ddl_course_grade.Items.Clear();
        ddl_course_grade.DataSource = courses_dt;
        ddl_course_grade.DataValueField = "CourseNumberSection";
        ddl_course_grade.DataTextField = "CourseSectionName";
        ddl_course_grade.DataBind();

        // Grades come from students whose Homeroom or Homeroom2 is the current teacher, who belong
        // to this building and have IsMember = 1, with the highest grade first.
        DataTable grades_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Grade FROM " + year_students_tbl_name + " WHERE (Homeroom = " + current_teacher_num.ToString() + " OR Homeroom2 = " + current_teacher_num.ToString() + ") AND DbBuildingNumber = " + building_number.ToString() + " AND IsMember = 1 ORDER BY Grade DESC;");
        // Standard-instance and benchmark-instance IDs are loaded once, so each grade is checked
        // in memory with DataTable.Select and not with a query per grade.
        DataTable si_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , ID , Text FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + ";");
        DataTable bi_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , ID , Text , TestID FROM " + year_and_building_num_SBContent_ResultDefs_tbl_name + ";");
        if (grades_dt.Rows.Count > 0)
        {
            for (int g = 0; g < grades_dt.Rows.Count; g++)
            {
                int grade_number = Convert.ToInt32(grades_dt.Rows[g]["Grade"]);
                string grade_text = "";
                string grade_value = "";
                // Grade values become G plus three digits. Grade 5 gives the text Grade 05 and the
                // value G005, and grade 11 gives Grade 11 and G011. A grade of three or more
                // digits matches neither branch and is not listed.
                if (grade_number.ToString().Length == 1)
                {
                    grade_text = "Grade 0" + grade_number.ToString();
                    grade_value = "G00" + grade_number.ToString();
                    DataRow[] row = bi_dt.Select("ID = '" + grade_value + "'");
                    DataRow[] row_si = si_dt.Select("ID = '" + grade_value + "'");
                    if ((row.Length > 0) || (row_si.Length > 0))
                    {
                        // Inserting at index 0 while reading grades highest first leaves them
                        // lowest first at the top. Grades 11 then 5 end up as G005, G011, followed
                        // by the course sections.
                        ddl_course_grade.Items.Insert(0, new ListItem(grade_text, grade_value));
                    }
                }
                if (grade_number.ToString().Length == 2)
                {
                    grade_text = "Grade " + grade_number.ToString();
                    grade_value = "G0" + grade_number.ToString();
                    DataRow[] row = bi_dt.Select("ID = '" + grade_value + "'");
                    DataRow[] row_si = si_dt.Select("ID = '" + grade_value + "'");
                    if ((row.Length > 0) || (row_si.Length > 0))
                    {
                        ddl_course_grade.Items.Insert(0, new ListItem(grade_text, grade_value));
                    }
                }
            }
        }
        // Index 0 is the lowest listed grade when any grade entry was added, and otherwise the
        // first course section.
        ddl_course_grade.SelectedIndex = 0;
    }

    /// <summary>
    /// Returns the result definitions (ID, Name, Cutoff) of the subject area selected in
    /// ddl_subject_area, highest cutoff first. The editable result dropdowns on the form bind both
    /// their text and their value to the ID column.
    /// </summary>
    protected DataTable LoadSBResultDefinitions()
    {
        string year_and_building_num_SBContent_ResultDefs_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        // The selection may be the placeholder value X when no subject area exists; the query then
        // matches only a subject area whose ID is literally X.
        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);

        string query = "SELECT ID , Name , Cutoff FROM " + year_and_building_num_SBContent_ResultDefs_tbl_name + " WHERE SubjectAreaID = '" + subject_area_id + "' ORDER BY Cutoff DESC;";
        DataTable sb_results_definitions_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        return sb_results_definitions_dt;
    }

    /// <summary>
    /// Recomputes the instance id from the selected course or grade and stores it in
    /// hdn_instance_id. It then lists subject areas reached through a standard instance or a
    /// benchmark instance with that id; the UNION removes subject areas found both ways. Items show
    /// the ID and name joined by a space.
    /// </summary>
    protected void LoadSBSubjectAreas()
    {
        string year_and_building_num_SBContent_SubjectAreas_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string year_and_building_num_SBContent_Standards_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string year_and_building_num_SBContent_StandardInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string year_and_building_num_SBContent_BenchmarkGroups_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string year_and_building_num_SBContent_Benchmarks_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string year_and_building_num_SBContent_BenchmarkInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string instance_id = "";
        string course_grade = ddl_course_grade.SelectedValue;
        // A course's instance id ignores the section, so every section of one course shares one
        // instance, while a grade selection uses its G value unchanged.
        if (course_grade.Substring(0, 1) != "G")
        {
            // Instance ids are C plus the course number. From school year 2021 the number is used
            // as it stands, so 105 gives C105. A missing schoolSpecsYear converts to 0 and takes
            // the older rule below.
            int indexX1 = course_grade.IndexOf("X");
            String course_number = course_grade.Substring(0, indexX1);
            // Normalize the instance id.
            if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
            {
                course_number = "C" + course_number;
            }
            else
            {
                // Before 2021, numbers are padded to three digits: 7 gives C007, 42 gives C042 and
                // 123 gives C123. A number of four or more digits matches no case and keeps its
                // plain form without the C prefix.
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
            // END - Normalize the instance id.
            instance_id = course_number;
        }
        else
        {
            instance_id = course_grade;
        }
        // LoadSBStandards, LoadSBBenchmarkGroups, LoadSBAssessments, LoadStudents and the
        // calculation read the instance id from this field instead of recomputing it. This method
        // and LoadInstance must therefore follow the same rule.
        hdn_instance_id.Value = instance_id;

        // The first half finds subject areas through standard instances and the second through
        // benchmark instances. A subject area that has only benchmark instances for this course or
        // grade still appears.
        string query = "SELECT DISTINCT sa.ID AS SubjectAreaID , "
            + "CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName "
            + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
            + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
            + "JOIN " + year_and_building_num_SBContent_StandardInstances_tbl_name + " si ON sa.ID = si.SubjectAreaID AND s.ID = si.StandardID "
            + "WHERE si.ID = '" + instance_id + "' "

            + "UNION "

            + "SELECT DISTINCT sa.ID AS SubjectAreaID , "
            + "CONCAT(sa.ID, ' ', sa.Name) AS SubjectAreaName "
            + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
            + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
            + "JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID "
            + "JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID = bg.ID "
            + "JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND  b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID "
            + "WHERE bi.ID = '" + instance_id + "' "

            + "ORDER BY SubjectAreaID;";

        DataTable sa_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        ddl_subject_area.Items.Clear();
        if (sa_dt.Rows.Count > 0)
        {
            ddl_subject_area.DataSource = sa_dt;
            ddl_subject_area.DataTextField = "SubjectAreaName";
            ddl_subject_area.DataValueField = "SubjectAreaID";
            ddl_subject_area.DataBind();
        }
        else
        {
            // The placeholder value X flows into the next loaders as the subject area. Their
            // queries then find nothing, unless a subject area is literally X, and they show their
            // own empty-list messages.
            if (instance_id.Substring(0, 1) != "G")
            {
                ddl_subject_area.Items.Add(new ListItem("No subject areas in instances for this course.", "X"));
            }
            else
            {
                ddl_subject_area.Items.Add(new ListItem("No subject areas in instances for this grade.", "X"));
            }
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Lists the standards of the selected subject area that have a standard instance or a
    /// benchmark instance for hdn_instance_id. With two or more standards it puts an All Standards
    /// entry with value 0 on top, which later loaders expand into the full list. The term dropdown
    /// is enabled only when at least one standard exists.
    /// </summary>
    protected void LoadSBStandards()
    {
        string year_and_building_num_SBContent_SubjectAreas_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string year_and_building_num_SBContent_Standards_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string year_and_building_num_SBContent_StandardInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string year_and_building_num_SBContent_BenchmarkGroups_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string year_and_building_num_SBContent_Benchmarks_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string year_and_building_num_SBContent_BenchmarkInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string instance_id = hdn_instance_id.Value;
        // The instance id is read from the hidden field, so LoadSBSubjectAreas or LoadInstance
        // must already have stored the value for the current course or grade.
        string query = "SELECT DISTINCT s.ID AS StandardID , "
            + "s.Name AS StandardName "
            + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
            + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
            + "JOIN " + year_and_building_num_SBContent_StandardInstances_tbl_name + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID "
                + "WHERE si.ID = '" + instance_id + "' "
                + "AND si.SubjectAreaID = '" + subject_area_id + "' "
            + "UNION "
            + "SELECT DISTINCT s.ID AS StandardID , "
            + "s.Name AS StandardName "
            + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
            + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
            + "JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID "
            + "JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID = bg.ID "
            + "JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID "
                + "WHERE bi.ID = '" + instance_id + "' "
                + "AND bi.SubjectAreaID = '" + subject_area_id + "' "
            + "ORDER BY StandardID;";
        DataTable s_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        ddl_standard.Items.Clear();
        if (s_dt.Rows.Count > 0)
        {
            ddl_standard.DataSource = s_dt;
            ddl_standard.DataTextField = "StandardName";
            ddl_standard.DataValueField = "StandardID";
            ddl_standard.DataBind();
            // A single standard gets no All Standards entry, so the dropdown's default selection
            // is that standard itself.
            if (s_dt.Rows.Count > 1)
            {
                ddl_standard.Items.Insert(0, new ListItem("All Standards", "0"));
            }
            ddl_assessment_set.Enabled = true;
        }
        else
        {
            // The wording depends on a C prefix. A pre-2021 course number of four or more digits
            // has no prefix and gets the grade wording.
            if (instance_id.Substring(0, 1) == "C")
            {
                ddl_standard.Items.Add(new ListItem("No standards specified for this course and subject area.", "0"));
            }
            else
            {
                ddl_standard.Items.Add(new ListItem("No standards specified for this grade and subject area.", "0"));
            }
            ddl_assessment_set.Enabled = false;
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Lists the benchmark groups that have benchmark instances for the current instance id, the
    /// selected subject area and the chosen standard or standards. When nothing matches, a
    /// placeholder with value 0 is shown, and LoadSBAssessmentsSets skips that value when it builds
    /// its group list.
    /// </summary>
    protected void LoadSBBenchmarkGroups()
    {
        string year_and_building_num_SBContent_SubjectAreas_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string year_and_building_num_SBContent_Standards_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string year_and_building_num_SBContent_BenchmarkGroups_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string year_and_building_num_SBContent_Benchmarks_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string year_and_building_num_SBContent_BenchmarkInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id = ddl_standard.SelectedValue;
        string standard_id_where_clause_condition = "";
        // Value 0 is either the All Standards entry or the no-standards placeholder. With items 0,
        // S1 and S2, the loop builds 'S1','S2', after the trailing comma is removed. With only the
        // placeholder, the list falls back to '0', which matches no standard unless one has ID 0.
        if (standard_id == "0")
        {
            // They selected All Standards.
            for (int j = 0; j < ddl_standard.Items.Count; j++)
            {
                string std_id = ddl_standard.Items[j].Value;
                if (std_id != "0")
                {
                    standard_id_where_clause_condition += "'" + GalmeNia.Common_thread_safe.StringCleaner(std_id) + "',";
                }
            }
            if (standard_id_where_clause_condition.Length > 0)
            {
                standard_id_where_clause_condition = standard_id_where_clause_condition.Remove(standard_id_where_clause_condition.Length - 1, 1);
            }
            else
            {
                standard_id_where_clause_condition = "'0'";
            }
        }
        else
        {
            // A single chosen standard becomes a one-element IN list, so the query text is the
            // same in both cases.
            standard_id_where_clause_condition = "'" + GalmeNia.Common_thread_safe.StringCleaner(standard_id) + "'";
        }

        string instance_id = hdn_instance_id.Value;
        // Benchmark groups are joined on ID alone. Only benchmark instances of this instance id,
        // subject area and standard list yield groups.
        string query = "SELECT DISTINCT bg.ID AS BenchmarkGroupID "
            + ", bg.Name AS BenchmarkGroupName "
            + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
            + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
            + "JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID "
            + "JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID = bg.ID "
            + "JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID "
                + "WHERE bi.ID = '" + instance_id + "' "
                + "AND bi.SubjectAreaID = '" + subject_area_id + "' "
                + "AND bi.StandardID IN (" + standard_id_where_clause_condition + ") "
                + "ORDER BY BenchmarkGroupID;";
        DataTable bench_grp_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        ddl_benchmark_group.Items.Clear();
        if (bench_grp_dt.Rows.Count > 0)
        {
            ddl_benchmark_group.DataSource = bench_grp_dt;
            ddl_benchmark_group.DataTextField = "BenchmarkGroupName";
            ddl_benchmark_group.DataValueField = "BenchmarkGroupID";
            ddl_benchmark_group.DataBind();
        }
        else
        {
            // The empty-list message checks the C prefix like LoadSBStandards does; grade
            // instances start with G and get the grade wording.
            if (instance_id.Substring(0, 1) == "C")
            {
                ddl_benchmark_group.Items.Add(new ListItem("No benchmark groups for this course and standard.", "0"));
            }
            else
            {
                ddl_benchmark_group.Items.Add(new ListItem("No benchmark groups specified for this grade and standard.", "0"));
            }
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Binds each standard row's nested rpt_benchmark to its child rows. Header and footer items
    /// carry no DataItem, so only item and alternating rows are processed.
    /// </summary>
    protected void rpt_standard_OnItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_benchmark = (Repeater)e.Item.FindControl("rpt_benchmark");
            // CreateChildView needs a DataRelation named StandardID on the DataSet behind the
            // bound view; it throws when no such relation exists.
            rpt_benchmark.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StandardID");
            rpt_benchmark.DataBind();
        }
    }

    /// <summary>
    /// Queries the standards and benchmarks of the current selection. When a term and date are
    /// chosen, each row is joined to the selected student's stored result for that date, term and
    /// teacher. The rows are checked only for whether any exist.
    /// </summary>
    protected void LoadSBAssessments()
    {
        string year_and_building_num_SBContent_SubjectAreas_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string year_and_building_num_SBContent_Standards_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string year_and_building_num_SBContent_StandardInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string year_and_building_num_SBContent_BenchmarkGroups_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string year_and_building_num_SBContent_Benchmarks_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string year_and_building_num_SBContent_BenchmarkInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string year_and_building_num_SBContent_BenchmarkResults_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string year_and_building_num_SBContent_StandardResults_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        // Only the first character is used, to tell course selections (anything other than G) from
        // grade selections.
        string course_grade = ddl_course_grade.SelectedValue;

        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_id = ddl_standard.SelectedValue;
        string standard_id_where_clause_condition = "";
        int teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();

        // For course selections, results are matched on the section's teacher from
        // hdn_course_section_teacher_number rather than the signed-in teacher. A grade selection
        // keeps the current teacher.
        if (course_grade.Substring(0, 1) != "G")
        {
            teacher_number = Convert.ToInt32(hdn_course_section_teacher_number.Value);
        }

        // The standard list is expanded the same way as in LoadSBBenchmarkGroups: the 0 entry
        // stands for every other listed standard, and an empty expansion falls back to '0'.
        if (standard_id == "0")
        {
            // They selected All Standards.
            for (int j = 0; j < ddl_standard.Items.Count; j++)
            {
                string std_id = ddl_standard.Items[j].Value;
                if (std_id != "0")
                {
                    standard_id_where_clause_condition += "'" + GalmeNia.Common_thread_safe.StringCleaner(std_id) + "',";
                }
            }
            if (standard_id_where_clause_condition.Length > 0)
            {
                standard_id_where_clause_condition = standard_id_where_clause_condition.Remove(standard_id_where_clause_condition.Length - 1, 1);
            }
            else
            {
                standard_id_where_clause_condition = "'0'";
            }
        }
        else
        {
            standard_id_where_clause_condition = "'" + GalmeNia.Common_thread_safe.StringCleaner(standard_id) + "'";
        }

        // A student value of 1001X7 gives StuRefNum 1001. With no student selected, the number
        // stays 0, which matches no stored result in the LEFT JOINs below.
        String student_and_grade = ddl_student.SelectedValue;
        int indexX3 = student_and_grade.IndexOf("X");
        Int64 stu_ref_num_grade_student = 0;
        if (student_and_grade != "")
        {
            stu_ref_num_grade_student = Convert.ToInt64(student_and_grade.Substring(0, indexX3));
        }

        String instance_id = hdn_instance_id.Value;
        String result_term = hdn_assessment_set_result_term.Value;
        String result_date = hdn_assessment_set_result_date.Value;

        string query = "";
        // With term or date missing, every result column is a blank literal and no results table
        // is touched. Otherwise the results are LEFT JOINed, so standards and benchmarks without a
        // stored result still appear with NULL result columns. In both shapes, standard rows carry
        // an empty BenchmarkID, so ORDER BY StandardID, BenchmarkID puts each standard ahead of
        // its benchmarks.
        if ((result_date == "") || (result_term == ""))
        {
            query = "SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName "
                + ", '' AS BenchmarkID , '' AS BenchmarkName "
                + ", '' AS ResultID , '' AS ResultPercent , '' AS Term , '' AS Comment , '' AS IsCalculated , '' AS StuRefNum , '' AS StudentGrade , '' AS StuRefNum_result "
                + ", 1.0 AS BenchmarkWeight , 0 AS BenchmarkPoints , 1 AS AssignmentWeights , 0 AS BenchmarkLinkedToAssignment "

                + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
                + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
                + "JOIN " + year_and_building_num_SBContent_StandardInstances_tbl_name + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID "
                + "WHERE si.SubjectAreaID = '" + subject_area_id + "' "
                + "AND si.StandardID IN (" + standard_id_where_clause_condition + ") "
                + "AND si.ID LIKE '" + instance_id + "' "

                + "UNION "

                + "SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , b.ID AS BenchmarkID , b.Name AS BenchmarkName "
                + ", '' AS ResultID , '' AS ResultPercent , '' AS Term , '' AS Comment , '' AS IsCalculated , '' AS StuRefNum , '' AS StudentGrade , '' AS StuRefNum_result "
                + ", 1.0 AS BenchmarkWeight , 0 AS BenchmarkPoints , 1 AS AssignmentWeights , 0 AS BenchmarkLinkedToAssignment "

                + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
                + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
                + "JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID "
                + "JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID = bg.ID "
                + "JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID "
                + "WHERE bi.SubjectAreaID = '" + subject_area_id + "' "
                + "AND bi.StandardID IN (" + standard_id_where_clause_condition + ") "
                + "AND bi.ID = '" + instance_id + "' "
                + "ORDER BY StandardID, BenchmarkID;";
        }
        else
        {
            // Get standards and benchmarks results.
            query = "SELECT DISTINCT s.ID AS StandardID "
                + ", s.Name AS StandardName "
                + ", '' AS BenchmarkID "
                + ", '' AS BenchmarkName , sr.ResultID "
                + ", FORMAT(sr.ResultPercent, 1) AS ResultPercent "
                + ", IFNULL(sr.Term, '" + result_term + "') AS Term "
                + ", sr.Comment "
                + ", sr.IsCalculated , 0 , sr.StuRefNum "
                + ", '' AS StudentGrade , sr.StuRefNum AS StuRefNum_result "
                + ", 0 AS BenchmarkLinkedToAssignment "

                + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
                + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
                + "JOIN " + year_and_building_num_SBContent_StandardInstances_tbl_name + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID "
                + "LEFT JOIN " + year_and_building_num_SBContent_StandardResults_tbl_name + " sr ON sr.SubjectAreaID = si.SubjectAreaID AND sr.StandardID = si.StandardID "
                    + "AND sr.StandardInstanceID = si.ID AND sr.Date = '" + result_date + "' AND sr.Term = '" + result_term + "' AND sr.StuRefNum = " + stu_ref_num_grade_student.ToString() + " AND sr.TeacherNumber = " + teacher_number.ToString() + " "
                + "WHERE si.SubjectAreaID = '" + subject_area_id + "' "
                + "AND si.StandardID IN (" + standard_id_where_clause_condition + ") "
                + "AND si.ID LIKE '" + instance_id + "' "

                + "UNION "

                + "SELECT DISTINCT s.ID AS StandardID "
                + ", s.Name AS StandardName "
                + ", b.ID AS BenchmarkID "
                + ", b.Name AS BenchmarkName "
                + ", br.ResultID "
                + ", FORMAT(br.ResultPercent, 1) AS ResultPercent "
                + ", IFNULL(br.Term, '" + result_term + "') AS Term "
                + ", br.Comment "
                + ", br.IsCalculated "
                + ", br.IsCBG "
                + ", br.StuRefNum "
                + ", '' AS StudentGrade "
                + ", br.StuRefNum AS StuRefNum_result "
                + ", 0 AS BenchmarkLinkedToAssignment "

                + "FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa "
                + "JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID "
                + "JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID "
                + "JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID = bg.ID "
                + "JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.ID = bi.BenchmarkID AND b.BenchmarkGroupID = bi.BenchmarkGroupID "
                + "LEFT JOIN " + year_and_building_num_SBContent_BenchmarkResults_tbl_name + " br ON br.SubjectAreaID = bi.SubjectAreaID AND br.StandardID = bi.StandardID AND br.BenchmarkGroupID = bi.BenchmarkGroupID "
                    + "AND br.BenchmarkInstanceID = bi.ID AND br.BenchmarkID = bi.BenchmarkID AND br.Date = '" + result_date + "' AND br.Term = '" + result_term + "' AND br.StuRefNum = " + stu_ref_num_grade_student.ToString() + " AND br.TeacherNumber = " + teacher_number.ToString() + " "
                + "WHERE bi.SubjectAreaID = '" + subject_area_id + "' "
                + "AND bi.StandardID IN (" + standard_id_where_clause_condition + ") "
                + "AND bi.ID = '" + instance_id + "' "
                + "ORDER BY StandardID, BenchmarkID;";
        }

        // Only the row count of this result is examined; its rows are not bound to any control
        // here.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        if (dt.Rows.Count > 0)
        {
            btn_print.Enabled = false;
        }
        else
        {
            btn_print.Enabled = false;
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Builds the list of term and date pairs a teacher can choose. Pairs come from dates already
    /// used in this teacher's benchmark or standard results for the current selection, and from the
    /// end date of each current term. Values read term, X, mm/dd/yyyy and texts read term, two
    /// spaces, date. A still-offered saved choice is reselected.
    /// </summary>
    protected void LoadSBAssessmentsSets()
    {
        string year_and_building_num_SBContent_BenchmarkResults_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string year_and_building_num_SBContent_StandardResults_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string sysinfo_TermDates_Tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string dayNames_tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        string terms_tablename = "Static_Terms";

        int current_teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();
        String course_grade = ddl_course_grade.SelectedValue;

        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        String standard_id = ddl_standard.SelectedValue;
        string standard_id_where_clause_condition = "";

        if (standard_id == "0")
        {
            // They selected All Standards.
            for (int j = 0; j < ddl_standard.Items.Count; j++)
            {
                string std_id = ddl_standard.Items[j].Value;
                if (std_id != "0")
                {
                    standard_id_where_clause_condition += "'" + GalmeNia.Common_thread_safe.StringCleaner(std_id) + "',";
                }
            }
            if (standard_id_where_clause_condition.Length > 0)
            {
                standard_id_where_clause_condition = standard_id_where_clause_condition.Remove(standard_id_where_clause_condition.Length - 1, 1);
            }
            else
            {
                standard_id_where_clause_condition = "'0'";
            }
        }
        else
        {
            standard_id_where_clause_condition = "'" + GalmeNia.Common_thread_safe.StringCleaner(standard_id) + "'";
        }


        // Every listed benchmark group is used, not only the selected one. The placeholder value 0
        // is skipped, and an empty list falls back to '0', as with standards.
        string benchmark_group_id_where_clause_condition = "";
        for (int j = 0; j < ddl_benchmark_group.Items.Count; j++)
        {
            string bench_id = ddl_benchmark_group.Items[j].Value;
            if (bench_id != "0")
            {
                benchmark_group_id_where_clause_condition += "'" + GalmeNia.Common_thread_safe.StringCleaner(bench_id) + "',";
            }
        }
        if (benchmark_group_id_where_clause_condition.Length > 0)
        {
            benchmark_group_id_where_clause_condition = benchmark_group_id_where_clause_condition.Remove(benchmark_group_id_where_clause_condition.Length - 1, 1);
        }
        else
        {
            benchmark_group_id_where_clause_condition = "'0'";
        }

        string instance_id = hdn_instance_id.Value;
        // term_list filters the numeric TermCode of the term-dates part, while term_list_alpha
        // filters the Term text of both results parts. Both derive from the session's
        // DefaultTermCode.
        int defaultTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
        String term_list = ScheduleUtils_thread_safe.GetCurrentTermList(defaultTermCode);
        String term_list_alpha = ScheduleUtils.GetCurrentTermListAlpha(defaultTermCode);
        // UNION removes duplicate rows, so a results date equal to a term end date is listed once
        // when all four columns match. A term is listed only when both its start and end dates
        // exist in the DayNames table. Rows sort newest date first, and ties follow the
        // FIND_IN_SET order, where a term missing from the list gets position 0 and sorts first.
        // Term code 1 is shown as YR, and YR(S) or YR(T) result terms sort as YR.
        string sql_statement="";
        
        // Get benchmark results.
        sql_statement = "SELECT DISTINCT CONCAT(Term, 'X', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataValueField "
            + ", CONCAT(Term, '  ', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataTextField "
            + ", Date AS AssessmentDate, Term AS ResultTerm "
            + "FROM " + year_and_building_num_SBContent_BenchmarkResults_tbl_name + " "
            + "WHERE SubjectAreaID = '" + subject_area_id + "' "
            + "AND StandardID IN (" + standard_id_where_clause_condition + ") "
            + "AND BenchmarkGroupID IN (" + benchmark_group_id_where_clause_condition + ") "
            + "AND BenchmarkInstanceID = '" + instance_id + "' "
            + "AND TeacherNumber = " + current_teacher_num.ToString() + " "
            + "AND Term IN (" + term_list_alpha + ") "

            // Get standards results.
            + "UNION "
            + "SELECT DISTINCT CONCAT(Term, 'X', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataValueField "
            + ", CONCAT(Term, '  ', CAST(DATE_FORMAT(Date, '%m/%d/%Y') AS CHAR)) AS DataTextField "
            + ", Date AS AssessmentDate, Term AS ResultTerm "
            + "FROM " + year_and_building_num_SBContent_StandardResults_tbl_name + " "
            + "WHERE SubjectAreaID = '" + subject_area_id + "' "
            + "AND StandardID IN (" + standard_id_where_clause_condition + ") "
            + "AND StandardInstanceID = '" + instance_id + "' "
            + "AND TeacherNumber = " + current_teacher_num.ToString() + " "
            + "AND Term IN (" + term_list_alpha + ") "

            // Get term dates from sysinfo term dates.
            + "UNION "
            + "SELECT DISTINCT CONCAT( "
                + "(CASE WHEN td.TermCode = 1 THEN 'YR' ELSE t.TermCodeDescShort END) "
                + ", 'X' "
                + ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') "
                + ") AS DataValueField "
            + ", CONCAT( "
                + "(CASE WHEN td.TermCode = 1 THEN 'YR' ELSE t.TermCodeDescShort END) "
                + ", '  ' "
                + ", DATE_FORMAT(td.EndDate, '%m/%d/%Y') "
                + ") AS DataTextField "
            + ", td.EndDate AS AssessmentDate "
            + ", (CASE WHEN t.TermCodeDescShort = 'YR(S)' OR t.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE t.TermCodeDescShort END) AS ResultTerm "
            + "FROM " + sysinfo_TermDates_Tbl_name + " td "
            + "JOIN " + dayNames_tablename + " dn1 ON td.StartDate = dn1.DayDate "
            + "JOIN " + dayNames_tablename + " dn2 ON td.EndDate = dn2.DayDate "
            + "JOIN " + terms_tablename + " t ON td.TermCode = t.TermCode "
                + "WHERE t.TermCode IN (" + term_list + ") "

            + "ORDER BY DATE(AssessmentDate) DESC, FIND_IN_SET(ResultTerm, 'YR,T3,S2,Q4,H6,H5,T2,H4,Q3,S1,Q2,H3,T1,H2,Q1,H1');";
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_statement);

        // The list is cleared before binding, so old sets from another course, grade or subject
        // area do not linger.
        ddl_assessment_set.Items.Clear();
        if (dt_students.Rows.Count > 0)
        {
            ddl_assessment_set.DataSource = dt_students;
            ddl_assessment_set.DataTextField = "DataTextField";
            ddl_assessment_set.DataValueField = "DataValueField";
            ddl_assessment_set.DataBind();
            // Setting SelectedValue to a value that is not in the list throws. The catch therefore
            // treats a saved set that is no longer offered as no selection: it adds the Select a
            // term. prompt with an empty value and clears pAssessmentSetValue.
            if (this.pAssessmentSetValue != "")
            {
                try
                {
                    ddl_assessment_set.SelectedValue = this.pAssessmentSetValue;
                }
                catch
                {
                    ddl_assessment_set.Items.Insert(0, new ListItem("Select a term.", ""));
                    ddl_assessment_set.SelectedIndex = 0;
                    this.pAssessmentSetValue = "";
                }
            }
            else
            {
                ddl_assessment_set.Items.Insert(0, new ListItem("Select a term.", ""));
                ddl_assessment_set.SelectedIndex = 0;
                this.pAssessmentSetValue = "";
            }
        }
        else
        {
            // The None. entry carries the value 0, not an empty string.
            // ddl_assessment_set_SelectedIndexChanged treats that one-character value as no term,
            // but still stores 0 in pAssessmentSetValue.
            ddl_assessment_set.Items.Add(new ListItem("None.", "0"));
            this.pAssessmentSetValue = "";
        }

        // Rebuilding the list disables sending and printing. The handlers enable them again once a
        // set is chosen or is still remembered.
        lb_teacher_to_office.Enabled = false;
        btn_print.Enabled = false;

        update_panel_links.Update();
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills ddl_student for the current course section or homeroom grade. Each item's value is
    /// StuRefNum, X, grade and its text is Last, First. It then reselects the remembered student or
    /// remembers the first one. When no student exists, it alerts and returns before binding.
    /// </summary>
    protected void LoadStudents()
    {
        string year_students_tbl_name = SqlTableDefinitions.GetAYearTablename("Students");
        string gradebook_grades_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string courses_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string SBContent_BenchmarkResults_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string SBContent_StandardResults_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string query = "";

        int current_teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();
        string course_grade = ddl_course_grade.SelectedValue;
        string instance_id = hdn_instance_id.Value;
        String result_term = hdn_assessment_set_result_term.Value;
        String result_date = hdn_assessment_set_result_date.Value;

        // hdn_instance_id must be filled before this runs. An empty value makes Substring(0, 1)
        // throw, and a value starting with G selects the homeroom branch.
        if (instance_id.Substring(0, 1) != "G")
        {
            string course_number = hdn_course_number.Value;
            string course_section_id = hdn_course_section_id.Value;
            // Students are matched to the section's own teacher, so sections owned by another
            // teacher still list their enrolled students.
            current_teacher_num = Convert.ToInt32(hdn_course_section_teacher_number.Value);
            
            // The plain roster lists students still enrolled in the section (IsStudentStillInClass
            // = 1) who are members of this building. It orders them by last name with apostrophes
            // removed, then by first and middle name.
            if ((result_date == "") || (result_term == ""))
            {
                query = "SELECT s.StuRefNum "
                + ", CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField "
                + ", CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField "
                + "FROM " + year_students_tbl_name + " s "
                + "JOIN " + gradebook_grades_tbl_name + " sg ON s.StuRefNum = sg.StuRefNum "
                + "JOIN " + course_sections_tbl_name + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID "
                + "JOIN " + courses_tbl_name + " c ON c.CourseNum = cs.CourseNum "
                + "WHERE c.CourseNum = " + course_number + " "
                + "AND cs.Teacher = " + current_teacher_num.ToString() + " "
                + "AND cs.SectionID = " + course_section_id + " "
                + "AND s.IsMember = 1 "
                + "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " "
                + "AND sg.IsStudentStillInClass = 1 "
                + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            
            }
            else
            {
                // Both halves LEFT JOIN a results table with all their conditions in the ON clause
                // and no results column in WHERE, so the joined rows restrict no student. After
                // DISTINCT and UNION the list holds the same students as the plain roster, ordered
                // by the Last, First display text.
                query = "SELECT DISTINCT s.StuRefNum , CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + year_students_tbl_name + " s JOIN " + gradebook_grades_tbl_name + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + course_sections_tbl_name + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + courses_tbl_name + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + SBContent_StandardResults_tbl_name + " sr ON s.StuRefNum = sr.StuRefNum AND sr.StandardInstanceID = '" + instance_id + "' AND sr.Date = '" + result_date + "' AND sr.Term = '" + result_term + "' "
                     + "WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + current_teacher_num.ToString() + " AND cs.SectionID = " + course_section_id + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND sg.IsStudentStillInClass = 1 "
                     + "UNION "
                     + "SELECT DISTINCT s.StuRefNum , CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField , CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField FROM " + year_students_tbl_name + " s JOIN " + gradebook_grades_tbl_name + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + course_sections_tbl_name + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + courses_tbl_name + " c ON c.CourseNum = cs.CourseNum LEFT JOIN " + SBContent_BenchmarkResults_tbl_name + " br ON s.StuRefNum = br.StuRefNum AND br.BenchmarkInstanceID = '" + instance_id + "' AND br.Date = '" + result_date + "' AND br.Term = '" + result_term + "' "
                     + "WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + current_teacher_num.ToString() + " AND cs.SectionID = " + course_section_id + " AND s.IsMember = 1 AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " AND sg.IsStudentStillInClass = 1 "
                     + "ORDER BY DataTextField;";
            }
        }
        else
        {
            // The grade number is read from the three characters after G: G005 gives 5 and G011
            // gives 11.
            int grade_number = Convert.ToInt32(course_grade.Substring(1, 3));
            // Homeroom students are those whose Homeroom or Homeroom2 is the current teacher, in
            // the chosen grade, members of this building.
            if ((result_date == "") || (result_term == ""))
            {
                query = "SELECT StuRefNum "
                + ", CONCAT(CAST(StuRefNum AS CHAR), 'X', CAST(Grade AS CHAR)) AS DataValueField "
                + ", CONCAT(LastName, ', ', FirstName) AS DataTextField "
                + "FROM " + year_students_tbl_name + " "
                + "WHERE (Homeroom = " + current_teacher_num.ToString() + " OR Homeroom2 = " + current_teacher_num.ToString() + ") "
                + "AND Grade = " + grade_number.ToString() + " "
                + "AND IsMember = 1 "
                + "AND DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " "
                + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
            }
            else
            {
                // As in the course branch, the LEFT JOINed results place no condition in WHERE, so
                // this union yields the plain homeroom list sorted by display text.
                query = "SELECT DISTINCT s.StuRefNum "
                + ", CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField "
                + ", CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField "
                + "FROM " + year_students_tbl_name + " s "
                + "LEFT JOIN " + SBContent_StandardResults_tbl_name + " sr ON s.StuRefNum = sr.StuRefNum AND sr.StandardInstanceID = '" + instance_id + "' "
                + "AND sr.Date = '" + result_date + "' "
                + "AND sr.Term = '" + result_term + "' "
                + "WHERE (s.Homeroom = " + current_teacher_num.ToString() + " OR s.Homeroom2 = " + current_teacher_num.ToString() + ") "
                + "AND s.Grade = " + grade_number.ToString() + " "
                + "AND s.IsMember = 1 "
                + "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " "

                + "UNION "

                + "SELECT DISTINCT s.StuRefNum "
                + ", CONCAT(CAST(s.StuRefNum AS CHAR), 'X', CAST(s.Grade AS CHAR)) AS DataValueField "
                + ", CONCAT(s.LastName, ', ', s.FirstName) AS DataTextField "
                + "FROM " + year_students_tbl_name + " s "
                + "LEFT JOIN " + SBContent_BenchmarkResults_tbl_name + " br ON s.StuRefNum = br.StuRefNum AND br.BenchmarkInstanceID = '" + instance_id + "' "
                + "AND br.Date = '" + result_date + "' "
                + "AND br.Term = '" + result_term + "' "
                + "WHERE (s.Homeroom = " + current_teacher_num.ToString() + " OR s.Homeroom2 = " + current_teacher_num.ToString() + ") "
                + "AND s.Grade = " + grade_number.ToString() + " "
                + "AND s.IsMember = 1 "
                + "AND s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " "
                + "ORDER BY DataTextField;";
            }
        }

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        // With no rows the method alerts and returns before binding, so ddl_student keeps whatever
        // items it had and pStuRefNum_grade is left unchanged.
        if (dt.Rows.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "StudentsDoNotExist", "<script language='javascript'>alert('Students do not exist in this course section.'); </script>", false);
            return;
        }
        ddl_student.DataSource = dt;
        ddl_student.DataTextField = "DataTextField";
        ddl_student.DataValueField = "DataValueField";
        ddl_student.DataBind();
        // FindByValue compares the whole StuRefNum, X, grade text, so a remembered student whose
        // grade has changed counts as not found.
        if (ddl_student.Items.FindByValue(this.pStuRefNum_grade) != null)
        {
            ddl_student.Items.FindByValue(this.pStuRefNum_grade).Selected = true;
        }
        else
        {
            // If we can't find the student it is because they left the school.
            // Load the first student in the dropdown.
            if (ddl_student.Items.Count > 0)
            {
                // The dropdown's default selection after DataBind is already the first item, so
                // only the remembered value needs updating here.
                this.pStuRefNum_grade = ddl_student.Items[0].Value.ToString();
            }
            else
            {
                this.pStuRefNum_grade = "";
            }
        }
        update_panel_main.Update();
    }
    /// <summary>
    /// Reruns the whole loading chain for the new course or grade. LoadInstance runs first so the
    /// later loaders see the new instance id. LoadSBAssessmentsSets clears pAssessmentSetValue when
    /// the old set is not offered for the new selection, which decides the branch below.
    /// </summary>
    protected void ddl_course_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadInstance();
        LoadStudents();
        LoadSBSubjectAreas();
        LoadSBStandards();
        LoadSBBenchmarkGroups();
        LoadSBAssessmentsSets();
        LoadForms();

        if (ddl_course_grade.Items.Count > 0)
        {
            String course_grade = ddl_course_grade.SelectedValue;

            // This repeats LoadInstance's parse of the course value, so the hidden fields end up
            // with the values LoadInstance already wrote.
            if (course_grade.Substring(0, 1) != "G")
            {
                int indexX1 = course_grade.IndexOf("X");
                int indexX2 = indexX1 + 1;
                int indexY = course_grade.IndexOf("Y");

                String course_number = course_grade.Substring(0, indexX1);
                String course_section_id = course_grade.Substring(indexX2, indexY - indexX2);
                int course_section_teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(course_section_id));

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
            // With a set still chosen, send and print are enabled and the results and form are
            // reloaded for the new selection.
            if (pAssessmentSetValue != "")
            {
                lb_teacher_to_office.Enabled = true;
                btn_print.Enabled = true;

                LoadSBAssessments();
                LoadGradeRows();
                // Recalculation runs only for course sections with both a term and a date chosen.
                // Grade instances have no section whose assignment categories could feed the
                // calculation.
                if ((course_grade.Substring(0, 1) != "G") && (hdn_assessment_set_result_date.Value != "") && (hdn_assessment_set_result_term.Value != ""))
                {
                    CalculateResults();
                }
            }
            else
            {
                lb_teacher_to_office.Enabled = false;
                btn_print.Enabled = false;
            }
        }
        // The snapshot is written after the reload so it holds the value that was actually loaded.
        hdn_course_grade_Orig.Value = ddl_course_grade.SelectedValue;

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Reloads what depends on the subject area: standards, benchmark groups and students.
    /// LoadSBAssessmentsSets is not called here, so the term list and pAssessmentSetValue keep
    /// their earlier values, and no recalculation runs.
    /// </summary>
    protected void ddl_subject_area_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSBStandards();
        LoadSBBenchmarkGroups();
        LoadStudents();

        if (ddl_course_grade.Items.Count > 0)
        {
            if (pAssessmentSetValue != "")
            {
                lb_teacher_to_office.Enabled = true;
                btn_print.Enabled = true;

                LoadSBAssessments();
                LoadGradeRows();
            }
            else
            {
                lb_teacher_to_office.Enabled = false;
                btn_print.Enabled = false;
            }
        }
        hdn_subject_area_Orig.Value = ddl_subject_area.SelectedValue;
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Reloads the benchmark groups and students for the new standard or All Standards. With a set
    /// chosen, it reloads results and the form and recalculates a course section that has a term
    /// and date.
    /// </summary>
    protected void ddl_standard_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSBBenchmarkGroups();
        LoadStudents();

        if (pAssessmentSetValue != "")
        {
            lb_teacher_to_office.Enabled = true;
            btn_print.Enabled = true;

            LoadSBAssessments();
            LoadGradeRows();

            string course_grade = ddl_course_grade.SelectedValue;
            // The recalculation runs after LoadGradeRows, so the form built during this request
            // shows the stored values as they were before the calculation.
            if ((course_grade.Substring(0, 1) != "G") && (hdn_assessment_set_result_date.Value != "") && (hdn_assessment_set_result_term.Value != ""))
            {
                CalculateResults();
            }
        }
        else
        {
            lb_teacher_to_office.Enabled = false;
            btn_print.Enabled = false;
        }
        hdn_standard_Orig.Value = ddl_standard.SelectedValue;
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Stores the newly chosen student first, so later rebinds in LoadStudents keep this student
    /// selected. LoadForms runs before LoadGradeRows, so the form list and the rendered form belong
    /// to this student.
    /// </summary>
    protected void ddl_student_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.pStuRefNum_grade = ddl_student.SelectedValue;
        hdn_student_Orig.Value = ddl_student.SelectedValue;

        if (pAssessmentSetValue != "")
        {
            lb_teacher_to_office.Enabled = true;
            btn_print.Enabled = true;

            // If the new student has no saved forms, ddl_DesignForms ends up empty and
            // LoadGradeRows shows the no-form panel.
            LoadForms();
            LoadSBAssessments();
            LoadGradeRows();

            string course_grade = ddl_course_grade.SelectedValue;
            if ((course_grade.Substring(0, 1) != "G") && (hdn_assessment_set_result_date.Value != "") && (hdn_assessment_set_result_term.Value != ""))
            {
                CalculateResults();
            }
        }

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Splits the chosen value into a term and a date, converts the date through
    /// ReformatDateForMySQL, and stores both in the hidden fields that every result query reads.
    /// For example, Q2 followed by X and a date gives the term Q2 and the date text after the X.
    /// </summary>
    protected void ddl_assessment_set_SelectedIndexChanged(object sender, EventArgs e)
    {
        string term_date = ddl_assessment_set.SelectedValue;
        this.pAssessmentSetValue = term_date;

        int indexX1 = term_date.IndexOf("X");
        int indexX2 = indexX1 + 1;
        int indexLength = term_date.Length;
        String result_term = "";
        String result_date = "";
        // A length above one separates a real pair from the Select a term. prompt (empty) and the
        // None. entry (0); those two clear the term and date and disable sending and printing.
        if (indexLength > 1)
        {
            result_term = term_date.Substring(0, indexX1);
            result_date = term_date.Substring(indexX2, indexLength - indexX2);
            // The date shown as mm/dd/yyyy is converted for use in SQL comparisons with the Date
            // columns.
            result_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(result_date);
            lb_teacher_to_office.Enabled = true;
            btn_print.Enabled = true;
        }
        else
        {
            lb_teacher_to_office.Enabled = false;
            btn_print.Enabled = false;
        }

        update_panel_links.Update();
        hdn_assessment_set_result_term.Value = result_term;
        hdn_assessment_set_result_date.Value = result_date;
        update_panel_main.Update();
        // Any non-empty stored value reloads results and the form, including 0 from the None.
        // entry, in which case the loaders take their empty term-and-date branches.
        if (pAssessmentSetValue != "")
        {
            LoadSBAssessments();
            LoadGradeRows();
        }
        else
        {
            DataTable dt1 = new DataTable();
        }
        hdn_assessment_set_Orig.Value = ddl_assessment_set.SelectedValue;

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Computes a percent per student and benchmark from assignment scores, then writes benchmark
    /// results. Benchmarks come from the current instance and subject area, and only assignments
    /// tagged with the selected benchmark group count. Each benchmark's result is the weighted mean
    /// of score over points, using each assignment's benchmark weight, and is mapped to a result ID
    /// through the cutoffs. New rows are inserted, stored calculated rows are updated, and all
    /// statements run in one transaction call.
    /// </summary>
    protected void CalculateBenchmarkResults(DataTable dt_students, DataTable dt_assignment_scores, DataTable dt_grade_cutoffs, string result_term, string result_date)
    {
        // Get license, settings and instance.
        int clientNum = Lic_Specs.GetClientNumAsLong();
        string year_and_building_num_SBContent_BenchmarkResults_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string year_and_building_num_SBContent_SubjectAreas_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string year_and_building_num_SBContent_Standards_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string year_and_building_num_SBContent_BenchmarkGroups_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string year_and_building_num_SBContent_Benchmarks_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string year_and_building_num_SBContent_BenchmarkInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        // The session's rounding setting is passed to FindTheStandardBenchmarkResult along with
        // each percent.
        bool IsRoundToDetermineGrades = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        // The section's teacher number and name are the ones written on each result and matched
        // against existing rows.
        int teacher_number = Convert.ToInt32(hdn_course_section_teacher_number.Value);
        String teacher_name = AldaTor.Gradebook.GetCourseSectionTeacherName(teacher_number);
        teacher_name = GalmeNia.Common_thread_safe.StringCleaner(teacher_name);
        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        // Each id is cleaned in two ways: StringCleaner output goes into SQL text, and
        // CleanDataTableSelectLiterals output goes into DataTable Select and RowFilter
        // expressions.
        string subject_area_id_where_part = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(ddl_subject_area.SelectedValue);
        string benchmark_group_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string benchmark_group_id_where_part = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(ddl_benchmark_group.SelectedValue);
        String instance_id = hdn_instance_id.Value;

        string insert_SQL_statement = "";
        string update_SQL_statement = "";
        // Standards and benchmarks that have a benchmark instance for this instance id and subject
        // area. These lists are not narrowed by benchmark group, while the assignment scores below
        // are.
        DataTable stand_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.ID AS StandardID , s.Name AS StandardName , s.SubjectAreaID FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instance_id + "' AND bi.SubjectAreaID = '" + subject_area_id + "';");
        DataTable bench_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT b.ID AS BenchmarkID , b.Name AS BenchmarkName , b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " b ON s.SubjectAreaID = b.SubjectAreaID AND s.ID = b.StandardID JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID = bg.ID JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.ID = bi.BenchmarkID WHERE bi.ID = '" + instance_id + "' AND bi.SubjectAreaID = '" + subject_area_id + "';");
        // Existing benchmark results for this teacher, instance, date and term are loaded once, so
        // each student and benchmark pair is checked in memory instead of with a query per pair.
        DataTable br_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , BenchmarkInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS AssessmentDate , StuRefNum , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel FROM " + year_and_building_num_SBContent_BenchmarkResults_tbl_name + " WHERE SubjectAreaID = '" + subject_area_id + "' AND TeacherNumber = " + teacher_number.ToString() + " AND BenchmarkInstanceID = '" + instance_id + "' AND Date = '" + result_date + "' AND Term = '" + result_term + "';");

        for (int i = 0; i < stand_dt.Rows.Count; i++)
        {
            string sti_id = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(stand_dt.Rows[i]["StandardID"]));
            string stidw_id = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(stand_dt.Rows[i]["StandardID"]));
            // Benchmarks of the current standard are picked from the preloaded list, so the loops
            // nest standard, then benchmark, then student.
            DataRow[] BENCH_dt = bench_dt.Select("StandardID = '" + stidw_id + "'");
            foreach (DataRow eachrow in BENCH_dt)
            {
                string b_id = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(eachrow["BenchmarkID"]));
                string bidw_id = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(eachrow["BenchmarkID"]));
                // Every student of the section is visited for every benchmark, but a statement is
                // added only when the student has at least one scored assignment with points.
                for (int j = 0; j < dt_students.Rows.Count; j++)
                {
                    double sum_total_assignment_points = 0.0;
                    Int64 stu_ref_num = Convert.ToInt64(dt_students.Rows[j]["StuRefNum"]);
                    int stu_grade = Convert.ToInt32(dt_students.Rows[j]["StudentGrade"]);
                    // Scores are filtered to the selected benchmark group. Benchmarks in other
                    // groups find no assignments and produce nothing.
                    DataRow[] students_ass_scroes = dt_assignment_scores.Select("StuRefNum = " + stu_ref_num.ToString() + " AND SubjectAreaID = '" + subject_area_id_where_part + "' AND BenchmarkGroupID = '" + benchmark_group_id_where_part + "' AND StandardID = '" + stidw_id + "' AND BenchmarkID = '" + bidw_id + "'");
                    
                    string scr = "";
                    double sum_of_adjusted_scores = 0.0;
                    double sum_of_adjusted_scores_div_50000 = 0.0;
                    foreach (DataRow rw in students_ass_scroes)
                    {
                        double adjusted_score_loc = 0.0;
                        double assign_points = Convert.ToDouble(rw["AssignmentPoints"]);
                        // The weight is rounded to one decimal, away from zero. 1.25 becomes 1.3,
                        // and 0.04 becomes 0.0, which then adds nothing to either sum.
                        double bench_assign_weight = Math.Round(Convert.ToDouble(rw["BenchmarkAssignmentWeight"]), 1, MidpointRounding.AwayFromZero);
                        scr = Convert.ToString(rw["Score"]);
                        // A missing score counts as zero. For clients where
                        // Is_MI_LI_Count_Half_Client is true, it counts as half the assignment's
                        // points, so a 20-point assignment gets 10.0.
                        if ((scr == "99997") || (scr == "99995")) // Missing (99995 is for Parent Portal).
                        {
                            scr = "0";  // NOTE: Mark missing assignments as zeros.
                            if (Lic_Specs.Is_MI_LI_Count_Half_Client(clientNum))
                            {
                                scr = (0.5 * assign_points).ToString("N1");
                            }
                        }
                        // Scores that pass this test must be numeric text. Each one adds its
                        // points to the total, its score over points times weight to the
                        // numerator, and its weight to the denominator. A zero-point assignment
                        // adds weight but no score, which lowers the mean.
                        if ((scr != "99999") // NCA - Note to complete.
                            && (scr != "") // Blank.
                            && (scr != "99998") // Cheated.
                            && (scr != "99996") // Parital credit (99996 is for Parent Portal).
                            && (scr != "99994") // Dropped - Per Parent Portal
                            && (scr != "99993") // NA - Per Parent Portal
                            && (scr != "99992") // Excused - Per Parent Portal
                            && (!IsAWelsalioStorySpecialScore(scr)) // Welsalio Story
                            )
                        {
                            // The assignment has been scored.
                            sum_total_assignment_points += assign_points;
                            if (assign_points > 0)
                            {
                                // For example, 8 of 10 at weight 1 gives 0.8 and 15 of 20 at
                                // weight 2 gives 1.5, so the sums become 2.3 and 3.
                                adjusted_score_loc = (Convert.ToDouble(scr) / assign_points) * bench_assign_weight;
                            }
                            sum_of_adjusted_scores += adjusted_score_loc;
                            sum_of_adjusted_scores_div_50000 += bench_assign_weight;
                        }
                    }
                    double final_percentage_decimal = 0.0;
                    double final_percentage = 0.0;
                    bool benchmark_calculated = false;
                    string ResultID = "";
                    string final_percentage_out = "";
                    
                    // The total of points, not of weights, decides whether anything was scored.
                    // When only zero-point assignments were scored, or none were, the benchmark is
                    // not calculated and nothing is written for this student.
                    if (sum_total_assignment_points != 0)
                    {
                        if (sum_of_adjusted_scores_div_50000 > 0)
                        {
                            final_percentage_decimal = sum_of_adjusted_scores / sum_of_adjusted_scores_div_50000;
                        }
                    }
                    else
                    {
                        final_percentage_decimal = 0.0;
                    }
                    if (sum_total_assignment_points != 0)
                    {
                        final_percentage = final_percentage_decimal;
                        benchmark_calculated = true;
                    }
                    else
                    {
                        final_percentage = 0.0;
                        benchmark_calculated = false;
                    }
                    if (benchmark_calculated == true)
                    {
                        // The mean is rounded to five decimals, scaled to a percent and rounded to
                        // two decimals. For example, 2.3 / 3 = 0.766666... becomes 0.76667, then
                        // 76.67.
                        final_percentage = Math.Round(final_percentage * 100000, 0, MidpointRounding.AwayFromZero);
                        final_percentage = final_percentage / 100000;
                        final_percentage = final_percentage * 100;
                        final_percentage = Math.Round(final_percentage, 2, MidpointRounding.AwayFromZero);
                        final_percentage_out = final_percentage.ToString();

                        // Without cutoffs no result ID can be chosen, so the percent is still
                        // written, but with a NULL ResultID and IsCalculated false.
                        if (dt_grade_cutoffs.Rows.Count == 0)
                        {
                            ResultID = "";
                            benchmark_calculated = false;
                        }
                        else
                        {
                            // The percent is passed as a fraction, so 76.67 becomes 0.7667,
                            // together with the cutoffs and the rounding setting. The returned
                            // text becomes the stored ResultID.
                            ResultID = AldaTor.Gradebook.FindTheStandardBenchmarkResult(final_percentage / 100, dt_grade_cutoffs, IsRoundToDetermineGrades);
                        }
                    }

                    // A found ID is written as a quoted literal, and an empty one as the SQL
                    // keyword NULL, so an unmapped percent clears any stored ID.
                    string ResultID_txt = "";
                    if (ResultID != "")
                    {
                        ResultID_txt = "'" + GalmeNia.Common_thread_safe.StringCleaner(ResultID) + "'";
                    }
                    else
                    {
                        ResultID_txt = "NULL";
                    }
                    
                    // Only calculated benchmarks reach the database. The in-memory filter on br_dt
                    // chooses between an UPDATE, allowed only when the stored row is itself
                    // calculated, and an INSERT. The INSERT's ON DUPLICATE KEY UPDATE also covers
                    // a row added after br_dt was read. A stored manual row is left as it is.
                    if (final_percentage_out != "")
                    { 
                        // Check to see if a record exists.
                        br_dt.DefaultView.RowFilter = "StuRefNum = " + stu_ref_num.ToString() + " AND SubjectAreaID = '" + subject_area_id_where_part + "' AND BenchmarkGroupID = '" + benchmark_group_id_where_part + "' AND StandardID = '" + stidw_id + "' AND BenchmarkID = '" + bidw_id + "' AND BenchmarkInstanceID = '" + instance_id + "' AND TeacherNumber = " + teacher_number.ToString();
                        DataTable BenchresDT = br_dt.DefaultView.ToTable();
                        if (BenchresDT.Rows.Count > 0)
                        {
                            // Update existing benchmark result.
                            if (Convert.ToBoolean(BenchresDT.Rows[0]["IsCalculated"]))
                            {
                                // We are only allowed to update calculated results.
                                update_SQL_statement = update_SQL_statement + "UPDATE " + year_and_building_num_SBContent_BenchmarkResults_tbl_name + " SET ResultID = " + ResultID_txt + " , ResultPercent = " + final_percentage_out + " , IsCalculated = " + benchmark_calculated.ToString() + " WHERE SubjectAreaID = '" + subject_area_id + "' AND BenchmarkGroupID = '" + benchmark_group_id + "' AND StandardID = '" + sti_id + "' AND BenchmarkID = '" + b_id + "' AND BenchmarkInstanceID = '" + instance_id + "' AND Date = '" + result_date + "' AND Term = '" + result_term + "' AND TeacherNumber = " + teacher_number.ToString() + " AND StuRefNum = " + stu_ref_num.ToString() + ";";
                            }
                        }
                        else
                        {
                            // Insert new benchmark result.
                            insert_SQL_statement = insert_SQL_statement + "INSERT INTO " + year_and_building_num_SBContent_BenchmarkResults_tbl_name + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area_id + "', '" + sti_id + "', '" + benchmark_group_id + "', '" + b_id + "', '" + instance_id + "', '" + result_date + "', " + ResultID_txt + ", " + final_percentage_out + ", " + benchmark_calculated.ToString() + ", " + teacher_number.ToString() + ", '" + teacher_name + "', NULL, '" + result_term + "', " + stu_grade.ToString() + ", " + stu_ref_num.ToString() + ") "
                                + "ON DUPLICATE KEY UPDATE ResultID = " + ResultID_txt + " , ResultPercent = " + final_percentage_out + " , TeacherNumber = " + teacher_number.ToString() + " , Teacher = '" + teacher_name + "';";
                        }
                    }
                }
            }
        }

        if ((insert_SQL_statement != "") || (update_SQL_statement != ""))
        {
            // All inserts come before all updates in a single RunNonQueryTransaction call. When
            // there is nothing to write, no call is made.
            TelmeLio.DataAccess.RunNonQueryTransaction(insert_SQL_statement + update_SQL_statement);
        }
    }

    /// <summary>
    /// For each student, averages the calculated benchmark percents passed in, weighted by
    /// BenchmarkWeight, maps the average to a result ID through the cutoffs, and writes one
    /// standard result for this instance, date and term. The caller passes the benchmark rows of a
    /// single standard, so the subject area and standard taken from the last row apply to every
    /// row.
    /// </summary>
    protected void CalculateStandardResults(DataTable dt_students, DataTable dt_benchmark_results, DataTable dt_grade_cutoffs, string result_term, string result_date)
    {
        string year_and_building_num_SBContent_StandardResults_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");

        bool IsRoundToDetermineGrades = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        // Unlike CalculateBenchmarkResults, the teacher name and number here come from the
        // session's current teacher rather than from the section's teacher.
        String tchr_name = Convert.ToString(AldaTor.Gradebook.GetSessionObj("TeacherName"));
        tchr_name = GalmeNia.Common_thread_safe.StringCleaner(tchr_name);
        int current_teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();
        String instance_id = hdn_instance_id.Value;

        string insert_SQL_statement = "";
        string update_SQL_statement = "";
        // Existing standard results of this instance for the current teacher, across every date
        // and term; the RowFilter below narrows them per student, subject area, standard and date.
        DataTable sr_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SubjectAreaID , StandardID , StandardInstanceID , DATE_FORMAT(Date, '%m/%d/%Y') AS AssessmentDate , StuRefNum , ResultID , ResultPercent , IsCalculated , TeacherNumber , Teacher , Comment , Term , GradeLevel FROM " + year_and_building_num_SBContent_StandardResults_tbl_name + " WHERE StandardInstanceID = '" + instance_id + "' AND TeacherNumber = " + current_teacher_num.ToString() + ";");
        // The flag is fixed to true, so an existing standard result is overwritten and every
        // written row is marked as calculated.
        bool IsReplaceNullCalculation = true; // This is a replacement for the Calculated flags in the Standard and Benchmark Results tables. They are not really needed.
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            string subject_area_id = "";
            string subject_area_id_where_part = "";

            string standard_id = "";
            string standard_id_where_part = "";
            Int64 stu_ref_num = Convert.ToInt64(dt_students.Rows[i]["StuRefNum"]);
            int stu_grade = Convert.ToInt32(dt_students.Rows[i]["StudentGrade"]);
            // The benchmark rows for one student; a student with no row here gets no standard
            // result at all.
            DataRow[] stu_BENCH_results_counts = dt_benchmark_results.Select("StuRefNum = " + stu_ref_num.ToString());
            double total_of_adjusted_benchmark_results = 0.0;
            double sum_of_bench_weights = 0.0;
            double sum_of_bench_results = 0.0;
            double final_percentage = 0.0;
            foreach (DataRow rw in stu_BENCH_results_counts)
            {
                // This datarow iterator will process the students standard benchmark results.
                subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(rw["SubjectAreaID"]));
                subject_area_id_where_part = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(rw["SubjectAreaID"]));
                standard_id = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(rw["StandardID"]));
                standard_id_where_part = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(Convert.ToString(rw["StandardID"]));
                // As with assignment weights, BenchmarkWeight is rounded to one decimal before
                // use, and the query supplies 1.0 when no calculation row exists.
                double bench_weight = Math.Round(Convert.ToDouble(rw["BenchmarkWeight"]), 1, MidpointRounding.AwayFromZero);
                double bench_result_percent = Convert.ToDouble(rw["ResultPercent"]);
                sum_of_bench_weights += bench_weight;
                // For example, 80.0 at weight 1 and 90.0 at weight 2 give 260 over 3, which rounds
                // to 86.7 at one decimal.
                total_of_adjusted_benchmark_results = bench_result_percent * bench_weight;
                sum_of_bench_results += total_of_adjusted_benchmark_results;
            }
            // With rows present but a total weight of zero, the percent stays 0.0 and is still
            // mapped to a result ID and written.
            if (stu_BENCH_results_counts.Length > 0)
            {
                if (sum_of_bench_weights > 0)
                {
                    final_percentage = Math.Round(sum_of_bench_results / sum_of_bench_weights, 1, MidpointRounding.AwayFromZero);
                }

                // The fraction passed on is the rounded percent over 100, so 86.7 gives 0.867.
                String ResultID_from_calc = AldaTor.Gradebook.FindTheStandardBenchmarkResult(final_percentage / 100, dt_grade_cutoffs, IsRoundToDetermineGrades);

                string ResultID = "";
                if (ResultID_from_calc != "")
                {
                    ResultID = "'" + GalmeNia.Common_thread_safe.StringCleaner(ResultID_from_calc) + "'";
                }
                else
                {
                    ResultID = "NULL";
                }

                // Check to see if a record exists.
                sr_dt.DefaultView.RowFilter = "StuRefNum = " + stu_ref_num.ToString() + " AND SubjectAreaID = '" + subject_area_id_where_part + "' AND StandardID = '" + standard_id_where_part + "' AND StandardInstanceID = '" + instance_id + "' AND AssessmentDate = #" + result_date + "# AND TeacherNumber = " + current_teacher_num.ToString();
                DataTable stres_dt = sr_dt.DefaultView.ToTable();
                // A matching row is updated in place. Otherwise an INSERT with ON DUPLICATE KEY
                // UPDATE adds the row, or updates its result and teacher if the database already
                // has one.
                if (stres_dt.Rows.Count > 0)
                {
                    // Update existing standard result.
                    if (IsReplaceNullCalculation)
                    {
                        // We are going to replace standard calculated results.
                        update_SQL_statement = update_SQL_statement + "UPDATE " + year_and_building_num_SBContent_StandardResults_tbl_name + " SET ResultID = " + ResultID + " , ResultPercent = " + final_percentage.ToString() + " , IsCalculated = " + IsReplaceNullCalculation.ToString() + " WHERE SubjectAreaID = '" + subject_area_id + "' AND StandardID = '" + standard_id + "' AND StandardInstanceID = '" + instance_id + "' AND Date = '" + result_date + "' AND Term = '" + result_term + "' AND TeacherNumber = " + current_teacher_num.ToString() + " AND StuRefNum = " + stu_ref_num.ToString() + ";";
                    }
                }
                else
                {
                    // Insert new standard result.
                    insert_SQL_statement = insert_SQL_statement + "INSERT INTO " + year_and_building_num_SBContent_StandardResults_tbl_name + " (SubjectAreaID, StandardID, StandardInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Comment, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area_id + "', '" + standard_id + "', '" + instance_id + "', '" + result_date + "', " + ResultID + ", " + final_percentage.ToString() + ", " + IsReplaceNullCalculation.ToString() + ", " + current_teacher_num.ToString() + ", '" + tchr_name + "', NULL, '" + result_term + "', " + stu_grade.ToString() + ", " + stu_ref_num.ToString() + ") "
                        + "ON DUPLICATE KEY UPDATE ResultID = " + ResultID + " , ResultPercent = " + final_percentage.ToString() + " , TeacherNumber = " + current_teacher_num.ToString() + " , Teacher = '" + tchr_name + "';";
                }
            }
        }

        // Inserts precede updates in the combined text, and that text runs as one call through
        // RunSqlQuerywithDataTable.
        if ((insert_SQL_statement != "") || (update_SQL_statement != ""))
        {
            TelmeLio.DataAccess.RunSqlQuerywithDataTable(insert_SQL_statement + update_SQL_statement);
        }
    }


    /// <summary>
    /// Recalculates results for the chosen course section, term and date. Benchmark results are
    /// calculated from assignment scores first, then each standard's result is calculated from the
    /// stored calculated benchmark results. The course number, section and section teacher come
    /// from the hidden fields, so LoadInstance must already have filled them for a course
    /// selection.
    /// </summary>
    protected void CalculateResults()
    {
        string year_students_tbl_name = SqlTableDefinitions.GetAYearTablename("Students");
        string gradebook_grades_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string courses_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string year_and_building_num_SBContent_SubjectAreas_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string year_and_building_num_SBContent_Standards_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string year_and_building_num_SBContent_StandardInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string year_and_building_num_SBContent_ResultDefs_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string gradebook_categories_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string gradebook_assignments_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string gradebook_scores_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string year_Gradebook_benchmark_calculation_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
        string year_Gradebook_benchmark_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");

        String result_term = hdn_assessment_set_result_term.Value;
        String result_date = hdn_assessment_set_result_date.Value;
        // term_number stays 0 when result_term has no row in Static_Terms; the assignment query
        // then needs categories with GradeTermCode 0, and the benchmark-weight join does the same.
        DataTable tmp_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TermCode FROM Static_Terms WHERE TermCodeDescShort = '" + result_term + "';");
        int term_number = 0;
        if (tmp_dt.Rows.Count > 0)
        {
            term_number = Convert.ToInt32(tmp_dt.Rows[0]["TermCode"]);
        }

        // These hidden fields are numbers placed directly into the SQL below, so they must hold
        // the values LoadInstance wrote for a course selection, not the blanks written for grades.
        String course_number = hdn_course_number.Value;
        String course_section_id = hdn_course_section_id.Value;
        String course_section_teacher_number = hdn_course_section_teacher_number.Value;
        String subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        String benchmark_group_id = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);

        String stu_ref_num_grade = ddl_student.SelectedValue;
        int indexX1 = stu_ref_num_grade.IndexOf("X");

        Int64 student_stu_ref_num = Convert.ToInt64(stu_ref_num_grade.Substring(0, indexX1));
        String instance_id = hdn_instance_id.Value;

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Get benchmark results for the selected instance.
        // Get grade cutoffs.
        DataTable dt_grade_cutoffs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID, Name, Cutoff FROM " + year_and_building_num_SBContent_ResultDefs_tbl_name + " WHERE SubjectAreaID = '" + subject_area_id + "' ORDER BY Cutoff DESC;");
        // Get students.
        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.LastName , s.FirstName , s.Grade AS StudentGrade FROM " + year_students_tbl_name + " s JOIN " + gradebook_grades_tbl_name + " sg ON s.StuRefNum = sg.StuRefNum JOIN " + course_sections_tbl_name + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID JOIN " + courses_tbl_name + " c ON c.CourseNum = cs.CourseNum WHERE c.CourseNum = " + course_number + " AND cs.Teacher = " + course_section_teacher_number + " AND cs.SectionID = " + course_section_id + " AND sg.IsStudentStillInClass = 1 ORDER BY s.StuRefNum;");

        // Get assessments.
        DataTable assessments_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , a.AssignmentID , a.AssignmentName , DATE_FORMAT(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , IFNULL(a.BenchmarkAssignmentWeight, a.AssignmentWeight) AS BenchmarkAssignmentWeight , a.AssignmentPoints , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , a.InstanceID , s.Score FROM " + gradebook_categories_tbl_name + " c JOIN " + gradebook_assignments_tbl_name + " a ON c.CategoryID = a.CategoryID LEFT JOIN " + gradebook_scores_tbl_name + " s ON s.CategoryID = c.CategoryID AND s.AssignmentID = a.AssignmentID WHERE a.SubjectAreaID = '" + subject_area_id + "' AND a.InstanceID = '" + instance_id + "' AND (a.AssignmentDate <= '" + result_date + "' OR a.AssignmentDate IS NULL) AND c.CourseNumber = " + course_number + " AND c.SectionID = " + course_section_id + " AND c.GradeTermCode = " + term_number.ToString() + " AND c.TeacherNumber = " + course_section_teacher_number + ";");
        // Benchmarks are recalculated only when there are assignment scores (undated or dated on
        // or before the result date) and cutoffs. Without cutoffs, the method alerts and stops
        // before the standard step. With cutoffs but no assignments, it goes straight to the
        // standard step, which then uses benchmark results already stored.
        if ((assessments_dt.Rows.Count > 0) && (dt_grade_cutoffs.Rows.Count > 0))
        {
            CalculateBenchmarkResults(dt_students, assessments_dt, dt_grade_cutoffs, result_term, result_date);
        }
        else
        {
            hdn_assessment_set_result_term.Value = result_term;
            hdn_assessment_set_result_date.Value = result_date;

            // Stopping here avoids the standard step, which would also need cutoffs to map
            // averages to result IDs.
            if (dt_grade_cutoffs.Rows.Count == 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CannotCalculateBenchmarkResults", "<script language='javascript'>alert('The Subject Area does not have grade cutoffs so the results cannot be calculated.'); </script>", false);
                return;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////////
        // Get standard results for the selected instance.
        // Get standards.
        DataTable dt_standards = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT si.SubjectAreaID , si.StandardID , si.ID AS StandardInstanceID , si.Text FROM " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " s ON sa.ID = s.SubjectAreaID JOIN " + year_and_building_num_SBContent_StandardInstances_tbl_name + " si ON s.SubjectAreaID = si.SubjectAreaID AND s.ID = si.StandardID WHERE si.ID = '" + instance_id + "' AND si.SubjectAreaID = '" + subject_area_id + "';");
        // Benchmark results are written first, so the query in this loop sees the new values. That
        // query keeps only calculated rows with a percent, dated on or before the result date, for
        // the selected benchmark group. Each standard is handled separately, and a missing
        // calculation row gives weight 1.0.
        for (int s = 0; s < dt_standards.Rows.Count; s++)
        {
            string standard_id = GalmeNia.Common_thread_safe.StringCleaner(Convert.ToString(dt_standards.Rows[s]["StandardID"]));
            String results_instance = Convert.ToString(dt_standards.Rows[s]["StandardInstanceID"]);

            // The benchmark weight comes from the calculation table for this course section and
            // term; without a matching row the weight is 1.0, the points 0 and AssignmentWeights
            // 1.
            DataTable dt_benchmark_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT br.StuRefNum , br.Term , br.SubjectAreaID , br.StandardID , br.BenchmarkGroupID , br.BenchmarkID , br.BenchmarkInstanceID , br.Date , br.ResultID , FORMAT(br.ResultPercent, 1) AS ResultPercent , br.IsCalculated , IFNULL(bc.BenchmarkWeight, 1.0) AS BenchmarkWeight , IFNULL(bc.BenchmarkPoints, 0) AS BenchmarkPoints , IFNULL(bc.AssignmentWeights, 1) AS AssignmentWeights FROM " + year_Gradebook_benchmark_results_tbl_name + " br LEFT JOIN " + year_Gradebook_benchmark_calculation_tbl_name + " bc ON br.SubjectAreaID = bc.SubjectAreaID AND br.StandardID = bc.StandardID AND br.BenchmarkGroupID = bc.BenchmarkGroupID AND br.BenchmarkID = bc.BenchmarkID AND br.BenchmarkInstanceID = bc.InstanceID AND bc.CourseNumber = " + course_number + " AND bc.SectionID = " + course_section_id + " AND bc.GradeTermCode = " + term_number.ToString() + " WHERE br.SubjectAreaID = '" + subject_area_id + "' AND br.StandardID = '" + standard_id + "' AND br.BenchmarkGroupID = '" + benchmark_group_id + "' AND br.BenchmarkInstanceID = '" + results_instance + "' AND br.IsCalculated = 1 AND br.ResultPercent IS NOT NULL AND br.Date <= '" + result_date + "' AND br.TeacherNumber = " + course_section_teacher_number + ";");
            if ((dt_benchmark_results.Rows.Count > 0) && (dt_grade_cutoffs.Rows.Count > 0))
            {
                CalculateStandardResults(dt_students, dt_benchmark_results, dt_grade_cutoffs, result_term, result_date);
            }
        }
    }

    /// <summary>
    /// Sets hdn_instance_id from the selected course or grade, using the same normalization as
    /// LoadSBSubjectAreas. For courses it also stores the course number, section and section
    /// teacher, and for grades it blanks them and hides the standard dropdown and its label.
    /// </summary>
    protected void LoadInstance()
    {
        String course_grade = ddl_course_grade.SelectedValue;
        string instance_id = "";
        // The same parse as Page_Load: course number before the first X, section between that X
        // and the first Y.
        if (course_grade.Substring(0, 1) != "G")
        {
            int indexX1 = course_grade.IndexOf("X");
            int indexX2 = indexX1 + 1;
            int indexY = course_grade.IndexOf("Y");

            String course_number = course_grade.Substring(0, indexX1);
            String course_section_id = course_grade.Substring(indexX2, indexY - indexX2);
            int course_section_teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(course_number), Convert.ToInt32(course_section_id));
            hdn_course_number.Value = course_number;
            hdn_course_section_id.Value = course_section_id;
            hdn_course_section_teacher_number.Value = course_section_teacher_number.ToString();

            // Normalize the instance id.
            if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
            {
                course_number = "C" + course_number;
            }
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
            // END - Normalize the instance id.
            instance_id = course_number;
        }
        else
        {
            // A grade value such as G005 is its own instance id.
            instance_id = course_grade;
            ddl_standard.Visible = false;
            lbl_standard.Visible = false;

            hdn_course_number.Value = "";
            hdn_course_section_id.Value = "";
            hdn_course_section_teacher_number.Value = "";
        }
        // Every later loader reads this field, so this method must run before them whenever the
        // course or grade changes.
        hdn_instance_id.Value = instance_id;
    }

    /// <summary>
    /// Lists the selected student's saved form names from student_sb_forms, using the name as both
    /// text and value; LoadForm later looks up the template by that name. The previous choice stays
    /// selected when the new student has a form with the same name. With no student selected, the
    /// list is left unchanged.
    /// </summary>
    protected void LoadForms()
    {
        string year_SB_forms_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");

        string ddl_student_value = ddl_student.SelectedValue;
        string grd_form_name = ddl_DesignForms.SelectedValue;

        // The inner empty check repeats this outer one, so the parse below runs only for a
        // non-empty value such as 1001X7, which gives 1001.
        if (ddl_student_value != "")
        {
            int stu_ref_num_grade_indexX3 = ddl_student_value.IndexOf("X");


            Int64 stu_ref_num_grade_student = 0;
            if (ddl_student_value != "")
            {
                stu_ref_num_grade_student = Convert.ToInt64(ddl_student_value.Substring(0, stu_ref_num_grade_indexX3));
            }

            string query = "SELECT AutoSequenceID , FormName As Name FROM " + year_SB_forms_tbl_name + " WHERE StuRefNum = " + stu_ref_num_grade_student.ToString() + " ORDER BY FormName";
            DataTable dtMain = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            ddl_DesignForms.DataTextField = "Name";
            ddl_DesignForms.DataValueField = "Name";
            ddl_DesignForms.DataSource = dtMain;
            ddl_DesignForms.DataBind();

            // The form name is read before rebinding, because DataBind resets the selection to the
            // first item.
            if (ddl_DesignForms.Items.FindByValue(grd_form_name) != null)
            {
                ddl_DesignForms.Items.FindByValue(grd_form_name).Selected = true;
            }
        }
    }

    /// <summary>
    /// Builds the newly chosen form into the drop area. Read-only mode is applied again afterwards.
    /// </summary>
    protected void ddl_DesignForms_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadForm(ddl_DesignForms.SelectedItem.Value);
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Loads a template by name, decodes its stored content, deserializes the XML into a
    /// report-card form, renders it into droptarget, and keeps the form object in
    /// Session["CurrentForm"].
    /// </summary>
    protected void LoadForm(string formName)
    {
        string year_SBForms_Templates_tbl_name = "Templates_StandardsBenchmarkForms";

        // The template table has no year or building prefix, so the lookup by Name covers every
        // template in that table.
        String query = "SELECT Name, BuildingNum, Content FROM " + year_SBForms_Templates_tbl_name + " WHERE Name = '" + formName + "';";
        DataTable dtForm = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        string form_string = "";
        try
        {
            // A missing template makes Rows[0] throw, and so does a non-binary Content value. The
            // catch shows the exception message in an alert and returns with nothing rendered.
            byte[] formAsByteArray = (byte[])dtForm.Rows[0]["Content"];
            // Converting ISO-8859-1 bytes to UTF-8 and then decoding them as UTF-8 gives the same
            // text as decoding the stored bytes as ISO-8859-1 directly.
            formAsByteArray = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"),
                                                    System.Text.Encoding.UTF8,
                                                    formAsByteArray);
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            form_string = enc.GetString(formAsByteArray);
        }
        catch (Exception ex)
        {
            ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            return;
        }
        MelveTor.SnB_ReportCardForm theForm = new MelveTor.SnB_ReportCardForm();
        // A null form is tolerated downstream, because BuildForm renders nothing for it.
        theForm = RESTAPI_Common.XMLDeserializeToClass<MelveTor.SnB_ReportCardForm>(form_string);

        // BuildForm runs before the form is stored in the session, so the stored copy already
        // carries the line-break changes BuildTextItem writes back into text items.
        BuildForm(theForm);

        // Remember the form.
        Session["CurrentForm"] = theForm;
    }

    /// <summary>
    /// Sizes the drop area first, then adds one control per form item; both steps use the shared km
    /// scale.
    /// </summary>
    protected void BuildForm(MelveTor.SnB_ReportCardForm TheForm)
    {
        if (TheForm != null)
        {
            // LoadPageSettings falls back to letter portrait when the size or orientation is
            // missing or unknown.
            LoadPageSettings(TheForm);
            LoadFormItems(TheForm);
        }
    }

    /// <summary>
    /// Builds the positioned label that most form item types share: font, size, alignment, style
    /// flags, optional frame, size and position, all scaled by km. Its text is the HTML-encoded
    /// item type until the caller replaces it, so an item type with no replacement shows its own
    /// type text.
    /// </summary>
    protected Label LabelItemFormSettings(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label itemAtTheIndex = new Label();

        // The resolved font name is wrapped in single quotes so a name with spaces stays one
        // family name.
        itemAtTheIndex.Font.Name = "'" + MelveTor.FormsSettings.Determine_Font(item.fontFamily) + "'";
        // Sizes are written in px after scaling, so a fontPtSize of 10 at km 1.2 renders as 12px.
        itemAtTheIndex.Style.Add("font-size", (item.fontPtSize * km) + "px");
        itemAtTheIndex.Style.Add("overflow", "hidden");
        itemAtTheIndex.Style.Add("letter-spacing", "0px");
        itemAtTheIndex.Style.Add("padding-left", "2px");
        itemAtTheIndex.Style.Add("padding-top", "2px");
        // Default and undefined both mean left alignment; any other stored value is passed through
        // as the CSS text-align value.
        if ((item.fontAlignment.Equals("Default")) || (item.fontAlignment.Equals("undefined")))
        {
            itemAtTheIndex.Style.Add("text-align", "left");
        }
        else
        {
            itemAtTheIndex.Style.Add("text-align", item.fontAlignment);
        }
        // Style flags are on only for the text Y, compared without case, so y counts and anything
        // else counts as off.
        itemAtTheIndex.Font.Bold = "Y".Equals(item.fontStyleBold, StringComparison.OrdinalIgnoreCase);
        itemAtTheIndex.Font.Italic = "Y".Equals(item.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
        itemAtTheIndex.Font.Underline = "Y".Equals(item.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
        itemAtTheIndex.ForeColor = Color.Black;
        // The frame is drawn with an inset box shadow, so the 1px line sits inside the item and
        // does not change its size. The frame test, unlike the style flags, is case-sensitive.
        if ("Y".Equals(item.frame))
        {
            itemAtTheIndex.Attributes.Add("HasBorder", "1");
            itemAtTheIndex.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
            itemAtTheIndex.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
            itemAtTheIndex.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
        }
        else
        {
            itemAtTheIndex.Attributes.Add("HasBorder", "0");
        }
        // Height and width use the same km factor as the position, so an item keeps its shape at
        // any scale.
        itemAtTheIndex.Style.Add("height", (item.height * km) + "px");
        itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");
        itemAtTheIndex.Style.Add("word-wrap", "break-word");
        itemAtTheIndex.Style.Add("overflow-wrap", "break-word");
        itemAtTheIndex.Style.Add("padding", "0px");
        itemAtTheIndex.Style.Add("vertical-align", "text-bottom");

        itemAtTheIndex.Style.Add("runat", "server");
        itemAtTheIndex.Style.Add("position", "absolute");
        // Items are placed absolutely by their stored left and top, so droptarget must be the
        // positioning container for them.
        itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
        itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
        itemAtTheIndex.Attributes.Add("class", "draggable-item");

        // The item's index in FormItems becomes the ID suffix, as in FormIndex_3, which keeps the
        // IDs unique within one rendering.
        itemAtTheIndex.ID = "FormIndex_" + itemIndex;
        // The placeholder text is the encoded type, for example the text <<Grade>>; type-specific
        // code overwrites it.
        itemAtTheIndex.Text = HttpUtility.HtmlEncode(item.type);
        itemAtTheIndex.Attributes.Add("FormIndex", itemIndex.ToString());
        itemAtTheIndex.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));
        return itemAtTheIndex;
    }

    /// <summary>
    /// Builds a static text label. Only the first entry of item.Text is shown. CRLF line breaks in
    /// it become &lt;br/&gt;, and the converted text is written back into item.Text[0], which
    /// changes the form object later stored in the session.
    /// </summary>
    public Label BuildTextItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        Label itemAtTheIndex = LabelItemFormSettings(item, itemIndex);

        // With no text entries, the label keeps the placeholder set by LabelItemFormSettings, the
        // encoded type text Text.
        if (item.Text != null)
        {
            itemAtTheIndex.Text = item.Text[0].ToString().Replace("&#x0D;&#x0A;", "<br/>");
            itemAtTheIndex.Text = item.Text[0].ToString().Replace("\r\n", "<br/>");
            item.Text[0] = itemAtTheIndex.Text;
        }

        itemAtTheIndex.Attributes.Add("FormIndex", itemIndex.ToString());
        itemAtTheIndex.Attributes.Add("ItemType", "Text");

        return itemAtTheIndex;
    }

    /// <summary>
    /// Builds a line as a div tiled with a line image over the item's scaled size. It has no text
    /// and no frame.
    /// </summary>
    public HtmlGenericControl BuildLineItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        HtmlGenericControl itemAtTheIndex = new HtmlGenericControl("div");
        // The image path is relative to the page, so the images folder must sit one level above
        // the page's folder.
        itemAtTheIndex.Style.Add("background-image", "url('../images/lineImage.jpg'");
        itemAtTheIndex.Style.Add("background-repeat", "repeat");
        itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
        itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");

        itemAtTheIndex.Style.Add("runat", "server");
        itemAtTheIndex.Style.Add("position", "absolute");

        itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
        itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
        itemAtTheIndex.Attributes.Add("class", "draggable-item");
        itemAtTheIndex.ID = "FormIndex_" + itemIndex;

        itemAtTheIndex.Attributes.Add("FormIndex", itemIndex.ToString());
        itemAtTheIndex.Attributes.Add("ItemType", "Line");

        return itemAtTheIndex;
    }

    /// <summary>
    /// Builds a framed box with no content. pointer-events none lets clicks reach items placed
    /// underneath it.
    /// </summary>
    public HtmlGenericControl BuildRectangleItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex)
    {
        HtmlGenericControl itemAtTheIndex = new HtmlGenericControl("div");
        itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
        itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");
        itemAtTheIndex.Style.Add("HasBorder", "1");
        itemAtTheIndex.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
        itemAtTheIndex.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
        itemAtTheIndex.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
        // Without pointer events, a rectangle drawn over result or comment fields does not block
        // editing them.
        itemAtTheIndex.Style.Add("pointer-events", "none");

        itemAtTheIndex.Style.Add("runat", "server");
        itemAtTheIndex.Style.Add("position", "absolute");

        itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
        itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
        itemAtTheIndex.Attributes.Add("class", "draggable-item");
        itemAtTheIndex.ID = "FormIndex_" + itemIndex;

        itemAtTheIndex.Style.Add("padding-left", "2px");
        itemAtTheIndex.Style.Add("padding-top", "2px");
        itemAtTheIndex.Attributes.Add("FormIndex", itemIndex.ToString());
        itemAtTheIndex.Attributes.Add("ItemType", "Rectangle");

        return itemAtTheIndex;
    }

    /// <summary>
    /// Builds a div whose background is either a library image or the student's photo, scaled to
    /// fit the item (background-size contain) without repeating. Other item types get position and
    /// size but no picture.
    /// </summary>
    public HtmlGenericControl BuildImageItem(MelveTor.SnB_ReportCardFormFormItem item, int itemIndex, string PhotoFilePath)
    {
        HtmlGenericControl itemAtTheIndex = new HtmlGenericControl("div");
        itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
        itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");

        itemAtTheIndex.Style.Add("runat", "server");
        itemAtTheIndex.Style.Add("position", "absolute");

        itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
        itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
        itemAtTheIndex.Style.Add("background-size", "contain");
        itemAtTheIndex.Style.Add("background-repeat", "no-repeat");

        // For an <<Image>> item, Text[0] names an image-library file. An empty name, or no Text at
        // all, falls back to the no-image picture. The photo path passed in is not used for this
        // type.
        if (item.type.Equals("<<Image>>"))
        {
            if (item.Text != null)
            {
                itemAtTheIndex.Attributes.Add("ImageName", item.Text[0].ToString());
                if (item.Text[0].ToString().Length > 0)
                {
                    string file_name = "../UploadedFiles.asmx/GetImageLibFile?File=" + item.Text[0].ToString();
                    itemAtTheIndex.Style.Add("background-image", "url('" + file_name + "'");
                }
                else
                {
                    string file_name = "../images/no-Image.jpg";
                    itemAtTheIndex.Style.Add("background-image", "url('" + file_name + "'");
                }
            }
            else
            {
                string file_name = "../images/no-Image.jpg";
                itemAtTheIndex.Style.Add("background-image", "url('" + file_name + "'");
            }
        }
        else if (item.type.Equals("<<Student Photo>>"))
        {
            // The photo path comes from the caller's student query. App-relative ~/ paths become
            // page-relative, so ~/photos/a.jpg becomes ../photos/a.jpg.
            if (item.Text != null)
            {
                itemAtTheIndex.Attributes.Add("ImageName", item.Text[0].ToString());
            }
            string file_name = PhotoFilePath;
            file_name = file_name.ToString().Replace("~/", "../");
            itemAtTheIndex.Style.Add("background-image", "url('" + file_name + "'");
        }
        itemAtTheIndex.Attributes.Add("class", "draggable-item");
        itemAtTheIndex.ID = "FormIndex_" + itemIndex;

        itemAtTheIndex.Attributes.Add("FormIndex", itemIndex.ToString());
        itemAtTheIndex.Attributes.Add("ItemType", HttpUtility.HtmlEncode(item.type));

        return itemAtTheIndex;
    }
    
    /// <summary>
    /// Renders every item of the form into droptarget for the selected student and assessment set.
    /// Plain items become labels filled from the student record or lookups. Result and comment
    /// items become editable controls when IsItemEditable allows it, and read-only labels
    /// otherwise. Editable controls carry the keys and current values the save web methods take.
    /// </summary>
    protected void LoadFormItems(MelveTor.SnB_ReportCardForm TheForm)
    {
        string year_students_tbl_name = SqlTableDefinitions.GetAYearTablename("Students");
        string stuContactRefOther_tbl_name = "StuContactRefOther";
        string stuContactRef_tbl_name = "StuContactRef";
        string contactsTableName = "Contacts";
        string year_SBForms_BenchmarkDefs_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string year_SBForms_StandardDefs_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");

        string course_grade = ddl_course_grade.SelectedValue;
        string instance_id = hdn_instance_id.Value;
        // The session teacher name is the default signer, and course selections replace it with
        // the section teacher below.
        string instructor_name = Convert.ToString(Session["TeacherName"]);
        instructor_name = GalmeNia.Common_thread_safe.StringCleaner(instructor_name);
        string teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum().ToString();

        // For course selections, saves made from this form are tagged with the section's teacher
        // number and name rather than the signed-in teacher's.
        if (course_grade.Substring(0, 1) != "G")
        {
            teacher_number = hdn_course_section_teacher_number.Value;
            instructor_name = AldaTor.Gradebook.GetCourseSectionTeacherName(Convert.ToInt32(teacher_number));
            instructor_name = GalmeNia.Common_thread_safe.StringCleaner(instructor_name);
        }

        string ddl_student_value = ddl_student.SelectedValue;
        // A value of 1001X7 gives StuRefNum 1001 and grade 7. With no student, both stay 0 and the
        // student query returns no row.
        int ddl_student_value_indexX3 = ddl_student_value.IndexOf("X");
        int ddl_student_value_indexX4 = ddl_student_value_indexX3 + 1;
        int ddl_student_value_indexLength = ddl_student_value.Length;

        Int64 ddl_student_value_stu_ref_num_grade_student = 0;
        int ddl_student_value_grade_number = 0;

        if (ddl_student_value != "")
        {
            ddl_student_value_stu_ref_num_grade_student = Convert.ToInt64(ddl_student_value.Substring(0, ddl_student_value_indexX3));
            ddl_student_value_grade_number = Convert.ToInt32(ddl_student_value.Substring(ddl_student_value_indexX4, ddl_student_value_indexLength - ddl_student_value_indexX4));
        }

        String ddl_assessment_set_SelectedValue = ddl_assessment_set.SelectedValue;
        // Same split as ddl_assessment_set_SelectedIndexChanged. With no set chosen, term and date
        // stay empty, so only items whose Term is Any can be editable.
        int indexX1 = ddl_assessment_set_SelectedValue.IndexOf("X");
        int indexX2 = indexX1 + 1;
        int indexLength = ddl_assessment_set_SelectedValue.Length;
        string result_term = "";
        string result_date = "";
        if (indexLength > 1)
        {
            result_term = ddl_assessment_set_SelectedValue.Substring(0, indexX1);
            result_date = ddl_assessment_set_SelectedValue.Substring(indexX2, indexLength - indexX2);
            result_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(result_date);
        }

        String AssessmentTerm = result_term;

        // The inner JOIN requires a StuContactRefOther row. The family contact is optional,
        // through the LEFT JOIN with RecordType 1, and the photo path falls back to a no-photo
        // image. Items that read dt_loggedStu.Rows[0] need this query to return a row.
        string query = "SELECT CAST(IFNULL(c.FamRefNum, 0) AS UNSIGNED INTEGER) AS FamRefNum "
            + ", s.StudentID , s.Grade , s.Gender , s.DateOfBirth , scro.MarssAlternateID "
            + ", s.GeneralStateID , s.DbBuildingNumber , s.ResidentDistrict , s.Homeroom , s.Homeroom2 , s.LockerNumber , s.BusNumber "
            + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentNameLF "
            + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentNameLFM "
            + ", (CASE WHEN s.PhotoFilePath IS NULL THEN '../images/NoPhoto.png' ELSE s.PhotoFilePath END) AS PhotoFilePath "
            + " FROM " + year_students_tbl_name + " s "
            + "JOIN " + stuContactRefOther_tbl_name + " scro ON s.StuRefNum = scro.StuRefNum "
            + "LEFT JOIN " + stuContactRef_tbl_name + " scf ON s.StuRefNum = scf.StuRefNum AND scf.RecordType = 1 "
            + "LEFT JOIN " + contactsTableName + " c ON c.FamRefNum = scf.FamRefNum "
            + "WHERE s.StuRefNum = " + ddl_student_value_stu_ref_num_grade_student.ToString() + ";";

        DataTable dt_loggedStu = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        //Load the items from the form.
        for (int i = 0; i < TheForm.FormItems.Length; i++)
        {
            // Items are matched by exact, case-sensitive type text. A type that matches no branch
            // adds nothing to the form.
            MelveTor.SnB_ReportCardFormFormItem item = TheForm.FormItems[i];

            // The text, line and rectangle branches need no database data; the remaining branches
            // fill labels or controls from the student row or from lookups.
            if (item.type.Equals("Text"))
            {
                droptarget.Controls.Add(
                    BuildTextItem(item, i)
                    );
            }
            else if (item.type.Equals("Line"))
            {
                //Line item
                droptarget.Controls.Add(
                    BuildLineItem(item, i)
                    );
            }
            else if (item.type.Equals("Rectangle"))
            {
                //Rectangle
                droptarget.Controls.Add(
                    BuildRectangleItem(item, i)
                    );
            }
            else if (item.type.Equals("<<Image>>"))
            {
                // Both image types receive the student's photo path, but BuildImageItem uses it
                // only for <<Student Photo>>.
                droptarget.Controls.Add(
                    BuildImageItem(item, i, Convert.ToString(dt_loggedStu.Rows[0]["PhotoFilePath"]))
                    );
            }
            else if (item.type.Equals("<<School Year>>"))
            {
                // The school year is shown as the session year, a hyphen, then the year plus one;
                // a year Y renders as Y-(Y+1).
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + "-" + (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1));

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Student Photo>>").Equals(item.type))
            {
                droptarget.Controls.Add(
                    BuildImageItem(item, i, Convert.ToString(dt_loggedStu.Rows[0]["PhotoFilePath"]))
                    );

            }
            else if (("<<Student ID>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["StudentID"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Name (L,F)>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["StudentNameLF"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Name (L,FM)>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["StudentNameLFM"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Grade>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["Grade"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Sex>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["Gender"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Locker>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["LockerNumber"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Bus #>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["BusNumber"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Birth Date>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["DateOfBirth"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<ID #>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["GeneralStateID"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<State ID>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                // For buildings licensed in MN the State ID is MarssAlternateID; other states use
                // GeneralStateID, the same field as <<ID #>>.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
                {
                    itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["MarssAlternateID"]);
                }
                else
                {
                    itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["GeneralStateID"]);
                }

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Building #>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["DbBuildingNumber"]);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Resident Dist>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                // For IA buildings, the resident district comes from the newest enrollment-history
                // row, by SequenceID. An empty history gives an empty label, while other states
                // read it from the student row.
                if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                {
                    string iowa_history_tbl_name = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
                    string query_res = "SELECT e.ResidentDistrict FROM " + iowa_history_tbl_name + " e WHERE e.StuRefNum=" + ddl_student_value_stu_ref_num_grade_student + " ORDER BY e.SequenceID DESC;";
                    DataTable dt_dist = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_res);
                    if (dt_dist.Rows.Count > 0)
                    {
                        itemAtTheIndex.Text = Convert.ToString(dt_dist.Rows[0]["ResidentDistrict"]);
                    }
                    else
                    {
                        itemAtTheIndex.Text = "";
                    }
                }
                else
                {
                    itemAtTheIndex.Text = Convert.ToString(dt_loggedStu.Rows[0]["ResidentDistrict"]);
                }

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Advisor>>").Equals(item.type))
            {
                string SysInfo_Teachers_tbl_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                // Teacher 0 shows as -, and a teacher with an empty name shows their number. Names
                // are joined with a comma, each followed by a space.
                string query_res = "SELECT TeacherNumber , (CASE WHEN TeacherNumber = 0 THEN '-' WHEN Teacher = '' THEN CAST(TeacherNumber AS CHAR) ELSE Teacher END) AS Teacher FROM " + SysInfo_Teachers_tbl_name + " WHERE (TeacherNumber = " + Convert.ToString(dt_loggedStu.Rows[0]["Homeroom"]) + " OR TeacherNumber = " + Convert.ToString(dt_loggedStu.Rows[0]["Homeroom2"]) + ") ;";
                DataTable dtSbContent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_res);

                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                int ct = dtSbContent.Rows.Count;
                // When no teacher row matches, the label keeps the placeholder type text;
                // otherwise it is cleared before the names are appended.
                if (ct > 0)
                {
                    itemAtTheIndex.Text = "";
                }
                for (int j = 0; j < ct; j++)
                {
                    if (j > 0)
                    {
                        itemAtTheIndex.Text = itemAtTheIndex.Text + ", ";
                    }
                    itemAtTheIndex.Text = itemAtTheIndex.Text + Convert.ToString(dtSbContent.Rows[j]["Teacher"]) + " ";
                }

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Advisor Email>>").Equals(item.type))
            {
                string SysInfo_Teachers_tbl_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
                // The UNION adds a constant row with an empty email whenever the teachers table
                // has rows, so Rows[0] exists even when no advisor matches.
                string query_res = "SELECT TeacherNumber , Email , (CASE WHEN TeacherNumber = 0 THEN '-' WHEN Teacher = '' THEN CAST(TeacherNumber AS CHAR) ELSE Teacher END) AS Teacher FROM " + SysInfo_Teachers_tbl_name + " WHERE (TeacherNumber = " + Convert.ToString(dt_loggedStu.Rows[0]["Homeroom"]) + " OR TeacherNumber = " + Convert.ToString(dt_loggedStu.Rows[0]["Homeroom2"]) + ") "
                    + "UNION SELECT 0 AS TeacherNumber , '' AS Email , '-' AS Teacher FROM " + SysInfo_Teachers_tbl_name + ";";
                DataTable dt_advisor_email = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_res);

                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = Convert.ToString(dt_advisor_email.Rows[0]["email"]);
                int ct = dt_advisor_email.Rows.Count;
                for (int j = 0; j < ct; j++)
                {
                    if (j > 0)
                    {
                        itemAtTheIndex.Text = itemAtTheIndex.Text + ", ";
                    }
                    itemAtTheIndex.Text = itemAtTheIndex.Text + Convert.ToString(dt_advisor_email.Rows[j]["email"]) + " ";
                }

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Benchmark>>").Equals(item.type))
            {
                // The benchmark's name is looked up by the item's four ids. With no match, the
                // label keeps the placeholder type text.
                DataTable dtSbContent = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + year_SBForms_BenchmarkDefs_tbl_name + " WHERE SubjectAreaID = '" + item.SubjectAreaID.ToString() + "' AND StandardID = '" + item.StandardID.ToString() + "' AND BenchmarkGroupID = '" + item.BenchmarkGroupID.ToString() + "' AND ID = '" + item.BenchmarkID + "';");
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                if (dtSbContent.Rows.Count > 0)
                {
                    itemAtTheIndex.Text = dtSbContent.Rows[0]["Name"].ToString();
                }

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Benchmark Result>>").Equals(item.type))
            {
                // An editable result becomes a client-saving checkbox or dropdown. A read-only one
                // becomes a label holding a disabled checkbox or the result ID text. Both read the
                // newest stored result matching the item's ids and term.
                if (IsItemEditable(item, AssessmentTerm))
                {
                    // Get result id from history.
                    StandBenchMarkResults sbMarkResults = LoadBenchmarkHistoryResult(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.BenchmarkID.ToString(), item.BenchmarkGroupID.ToString(), item.BenchmarkInstanceID.ToString(), ddl_student_value_stu_ref_num_grade_student, item.Term.ToString());

                    // dtSbContent has a row only when the stored ResultID is a defined result of
                    // the item's subject area. An empty or unknown ID therefore shows as unchecked
                    // or blank.
                    string year_SB_ResultDefs_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
                    DataTable dtSbContent = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT ID FROM " + year_SB_ResultDefs_tbl_name + " WHERE SubjectAreaID = '" + item.SubjectAreaID.ToString() + "' AND ID = '" + sbMarkResults.ResultID + "' ORDER BY Cutoff DESC;");

                    //Get Result Defs
                    DataTable sb_results_defs = LoadSBResultDefinitions();

                    // A Style other than ResultID renders a checkbox whose checked state means a
                    // result is stored. A Style of ResultID renders a dropdown of result IDs. The
                    // choices come from LoadSBResultDefinitions, which reads the subject area
                    // selected in ddl_subject_area, not item.SubjectAreaID.
                    if (!item.Style.ToString().Equals("ResultID"))
                    {
                        // Build Check box
                        RadButton itemAtTheIndex = new RadButton();
                        itemAtTheIndex.ButtonType = RadButtonType.ToggleButton;
                        itemAtTheIndex.ToggleType = ButtonToggleType.CheckBox;
                        if (dtSbContent.Rows.Count > 0)
                        {
                            itemAtTheIndex.Checked = true;
                        }
                        else
                        {
                            itemAtTheIndex.Checked = false;
                        }
                        // The checkbox image is placed 14 units from the right edge and drawn 10
                        // units square, both scaled: a width of 100 at km 1 gives a position of
                        // 86px.
                        itemAtTheIndex.Style.Add("background-position", ((item.width - 14) * km) + "px 1px");
                        itemAtTheIndex.Style.Add("background-size", (10 * km) + "px " + (10 * km) + "px");

                        if ("Y".Equals(item.frame))
                        {
                            itemAtTheIndex.Attributes.Add("HasBorder", "1");
                            itemAtTheIndex.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
                            itemAtTheIndex.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
                            itemAtTheIndex.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
                        }
                        else
                        {
                            itemAtTheIndex.Attributes.Add("HasBorder", "0");
                        }
                        itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
                        itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");
                        if (item.fontAlignment.Equals("Default"))
                        {
                            itemAtTheIndex.Style.Add("text-align", "left");
                        }
                        else
                        {
                            itemAtTheIndex.Style.Add("text-align", item.fontAlignment);
                        }

                        itemAtTheIndex.Style.Add("text-align", "center");
                        itemAtTheIndex.Style.Add("display", "inline-block");
                        itemAtTheIndex.Style.Add("vertical-align", "middle");
                        // These attributes mirror the parameters of SaveStandBenchMarkResult.
                        // ResultID False marks the checkbox form, and True on the dropdown marks
                        // the ID-list form.
                        itemAtTheIndex.Attributes.Add("result_percent", sbMarkResults.ResultPercent);
                        itemAtTheIndex.Attributes.Add("is_calculated", sbMarkResults.IsCalculated);
                        itemAtTheIndex.Attributes.Add("is_cbg", sbMarkResults.IsCBG);

                        itemAtTheIndex.Style.Add("runat", "server");
                        itemAtTheIndex.Style.Add("position", "absolute");

                        itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
                        itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
                        itemAtTheIndex.ID = "BenchMarkResult_" + i;
                        itemAtTheIndex.Attributes.Add("runat", "server");

                        itemAtTheIndex.Attributes.Add("StuRefNumRESULT", sbMarkResults.StuRefNum);

                        // AutoPostBack is off, so toggling runs the client handler named here
                        // instead of posting the page back.
                        itemAtTheIndex.AutoPostBack = false;
                        itemAtTheIndex.OnClientCheckedChanged = "SaveStandBenchMarkResultChange";
                        itemAtTheIndex.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
                        itemAtTheIndex.Attributes.Add("StandardID", item.StandardID.ToString());
                        itemAtTheIndex.Attributes.Add("BenchmarkID", item.BenchmarkID.ToString());
                        itemAtTheIndex.Attributes.Add("BenchmarkGroupID", item.BenchmarkGroupID.ToString());
                        itemAtTheIndex.Attributes.Add("instance_id", instance_id);
                        itemAtTheIndex.Attributes.Add("StandardInstanceID", "");
                        itemAtTheIndex.Attributes.Add("StuRefNum", ddl_student_value_stu_ref_num_grade_student.ToString());
                        itemAtTheIndex.Attributes.Add("student_grade", ddl_student_value_grade_number.ToString());
                        itemAtTheIndex.Attributes.Add("ClientID", itemAtTheIndex.ClientID.ToString());
                        itemAtTheIndex.Attributes.Add("ResultPercent", sbMarkResults.ResultPercent);
                        itemAtTheIndex.Attributes.Add("IsCalculated", sbMarkResults.IsCalculated);
                        itemAtTheIndex.Attributes.Add("IsCBG", sbMarkResults.IsCBG);
                        itemAtTheIndex.Attributes.Add("result_date", result_date);
                        itemAtTheIndex.Attributes.Add("AssessmentTerm", AssessmentTerm);
                        itemAtTheIndex.Attributes.Add("TeacherNumber", teacher_number);
                        itemAtTheIndex.Attributes.Add("TeacherName", instructor_name);
                        itemAtTheIndex.Attributes.Add("ResultID", "False");
                        // View state is off, so the control keeps no state across postbacks; the
                        // next rendering reads the stored result again.
                        itemAtTheIndex.EnableViewState = false;

                        droptarget.Controls.Add(itemAtTheIndex);
                    }
                    else
                    {
                        // Load dropdownlist
                        RadDropDownList itemAtTheIndex = new RadDropDownList();
                        // The dropdown also keeps no view state; each rendering binds it again to
                        // the result definitions and reselects the stored ID.
                        itemAtTheIndex.EnableViewState = false;
                        itemAtTheIndex.DataSource = sb_results_defs;
                        itemAtTheIndex.DataTextField = "ID";
                        itemAtTheIndex.DataValueField = "ID";
                        itemAtTheIndex.DataBind();

                        itemAtTheIndex.EnableScreenBoundaryDetection = false;
                        // The blank first entry lets a teacher choose no result.
                        itemAtTheIndex.Items.Insert(0, new DropDownListItem("", ""));
                        // The CSS class shows where the value came from: calculated results get
                        // ddlResultb, IsCBG results ddlResultg, and other results ddlResultr. Both
                        // flags are parsed with Convert.ToBoolean, so they must be True or False
                        // text.
                        if (Convert.ToBoolean(sbMarkResults.IsCalculated))
                        {
                            itemAtTheIndex.CssClass = "ddlResultb";
                            itemAtTheIndex.Style.Add("font-size", (item.fontPtSize * km) + "px");
                        }
                        else if (Convert.ToBoolean(sbMarkResults.IsCBG))
                        {
                            itemAtTheIndex.CssClass = "ddlResultg";
                            itemAtTheIndex.Style.Add("font-size", (item.fontPtSize * km) + "px");
                        }
                        else
                        {
                            itemAtTheIndex.CssClass = "ddlResultr";
                            itemAtTheIndex.Style.Add("font-size", (item.fontPtSize * km) + "px");
                        }

                        // Only a defined ID is preselected; otherwise the blank entry stays
                        // selected.
                        if (dtSbContent.Rows.Count > 0)
                        {
                            itemAtTheIndex.SelectedValue = Convert.ToString(dtSbContent.Rows[0]["ID"]);
                        }
                        else
                        {
                            itemAtTheIndex.SelectedValue = "";
                        }

                        itemAtTheIndex.Style.Add("background-position", ((item.width - 14) * km) + "px 1px");
                        itemAtTheIndex.Style.Add("background-size", (10 * km) + "px " + (10 * km) + "px");
                        itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
                        itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");
                        itemAtTheIndex.Font.Name = item.fontFamily;
                        if (item.fontAlignment.Equals("Default"))
                        {
                            itemAtTheIndex.Style.Add("text-align", "left");
                        }
                        else
                        {
                            itemAtTheIndex.Style.Add("text-align", item.fontAlignment);
                        }

                        itemAtTheIndex.Style.Add("text-align", "center");
                        itemAtTheIndex.Style.Add("display", "inline-block");
                        itemAtTheIndex.Style.Add("vertical-align", "middle");
                        itemAtTheIndex.Attributes.Add("result_percent", sbMarkResults.ResultPercent);
                        itemAtTheIndex.Attributes.Add("is_calculated", sbMarkResults.IsCalculated);
                        itemAtTheIndex.Attributes.Add("is_cbg", sbMarkResults.IsCBG);

                        itemAtTheIndex.Style.Add("runat", "server");
                        itemAtTheIndex.Style.Add("position", "absolute");

                        itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
                        itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
                        itemAtTheIndex.ID = "BenchMarkResult_" + i;
                        itemAtTheIndex.Attributes.Add("runat", "server");

                        itemAtTheIndex.Attributes.Add("StuRefNumRESULT", sbMarkResults.StuRefNum);

                        itemAtTheIndex.OnClientSelectedIndexChanged = "SaveStandBenchMarkResultChange";
                        itemAtTheIndex.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
                        itemAtTheIndex.Attributes.Add("StandardID", item.StandardID.ToString());
                        itemAtTheIndex.Attributes.Add("BenchmarkID", item.BenchmarkID.ToString());
                        itemAtTheIndex.Attributes.Add("BenchmarkGroupID", item.BenchmarkGroupID.ToString());
                        itemAtTheIndex.Attributes.Add("instance_id", instance_id);
                        itemAtTheIndex.Attributes.Add("StandardInstanceID", "");
                        itemAtTheIndex.Attributes.Add("StuRefNum", ddl_student_value_stu_ref_num_grade_student.ToString());
                        itemAtTheIndex.Attributes.Add("student_grade", ddl_student_value_grade_number.ToString());
                        itemAtTheIndex.Attributes.Add("ClientID", itemAtTheIndex.ClientID.ToString());
                        itemAtTheIndex.Attributes.Add("ResultPercent", sbMarkResults.ResultPercent);
                        itemAtTheIndex.Attributes.Add("IsCalculated", sbMarkResults.IsCalculated);
                        itemAtTheIndex.Attributes.Add("IsCBG", sbMarkResults.IsCBG);
                        itemAtTheIndex.Attributes.Add("result_date", result_date);
                        itemAtTheIndex.Attributes.Add("AssessmentTerm", AssessmentTerm);
                        itemAtTheIndex.Attributes.Add("ResultID", "True");
                        itemAtTheIndex.Attributes.Add("TeacherNumber", teacher_number);
                        itemAtTheIndex.Attributes.Add("TeacherName", instructor_name);
                        
                        droptarget.Controls.Add(itemAtTheIndex);
                    }
                }
                else
                {
                    // Get result id from history.
                    StandBenchMarkResults sbMarkResults = LoadBenchmarkHistoryResult(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.BenchmarkID, item.BenchmarkGroupID.ToString(), item.BenchmarkInstanceID.ToString(), ddl_student_value_stu_ref_num_grade_student, item.Term.ToString());

                    // As in the editable branch, only a stored ID that is defined for the item's
                    // subject area counts as a result.
                    string year_SB_ResultDefs_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
                    DataTable dtSbContent = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT ID FROM " + year_SB_ResultDefs_tbl_name + " WHERE SubjectAreaID = '" + item.SubjectAreaID.ToString() + "' AND ID = '" + sbMarkResults.ResultID + "' ORDER BY Cutoff DESC;");

                    Label itemAtTheIndex = LabelItemFormSettings(item, i);

                    // The read-only checkbox is nested inside the label and disabled, so it shows
                    // the stored state without being changeable.
                    if (!item.Style.ToString().Equals("ResultID"))
                    {
                        //Build Check Box
                        CheckBox chkResult = new CheckBox();
                        chkResult.Enabled = false;
                        itemAtTheIndex.Controls.Add(chkResult);

                        if (dtSbContent.Rows.Count > 0)
                        {
                            chkResult.Checked = true;
                        }
                        else
                        {
                            chkResult.Checked = false;
                        }
                    }
                    else
                    {
                        //Build Label
                        if (dtSbContent.Rows.Count > 0)
                        {
                            itemAtTheIndex.Text = Convert.ToString(dtSbContent.Rows[0]["ID"]);
                        }
                        else
                        {
                            itemAtTheIndex.Text = "";
                        }
                    }
                    // The font size is set from fontPtSize, cast to int without km scaling, so a
                    // fraction is dropped: 10.5 becomes 10.
                    itemAtTheIndex.Font.Name = item.fontFamily;
                    itemAtTheIndex.Font.Size = (int)item.fontPtSize;
                    droptarget.Controls.Add(itemAtTheIndex);
                }
            }
            else if (("<<Benchmark Comment>>").Equals(item.type))
            {
                // An editable benchmark comment becomes a multi-line text box prefilled with the
                // newest stored comment. Each key-up calls the client save function with the
                // item's ids, the student, the current result values, the term, the date and the
                // teacher. A read-only comment is a label with the same text.
                if (IsItemEditable(item, AssessmentTerm))
                {
                    StandBenchMarkResults sbMarkResults = LoadBenchmarkHistoryComment(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.BenchmarkID, item.BenchmarkGroupID.ToString(), item.BenchmarkInstanceID.ToString(), ddl_student_value_stu_ref_num_grade_student, item.Term.ToString());

                    TextBox itemAtTheIndex = new TextBox();
                    itemAtTheIndex.TextMode = TextBoxMode.MultiLine;
                    itemAtTheIndex.Text = sbMarkResults.Comment;

                    itemAtTheIndex.Font.Name = MelveTor.FormsSettings.Determine_Font(item.fontFamily);
                    itemAtTheIndex.Style.Add("font-size", (item.fontPtSize * km) + "px");
                    itemAtTheIndex.Style.Add("letter-spacing", "0px");
                    itemAtTheIndex.Attributes.Add("onblur", "return scrolltop(this);");
                    itemAtTheIndex.Style.Add("overflow", "hidden");
                    itemAtTheIndex.Style.Add("resize", "none");
                    if (item.fontAlignment.Equals("Default"))
                    {
                        itemAtTheIndex.Style.Add("text-align", "left");
                    }
                    else
                    {
                        itemAtTheIndex.Style.Add("text-align", item.fontAlignment);
                    }
                    itemAtTheIndex.Font.Bold = "Y".Equals(item.fontStyleBold, StringComparison.OrdinalIgnoreCase);
                    itemAtTheIndex.Font.Italic = "Y".Equals(item.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
                    itemAtTheIndex.Font.Underline = "Y".Equals(item.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
                    itemAtTheIndex.ForeColor = Color.Black;
                    if ("Y".Equals(item.frame))
                    {
                        itemAtTheIndex.Attributes.Add("HasBorder", "1");
                        itemAtTheIndex.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
                        itemAtTheIndex.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
                        itemAtTheIndex.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
                    }
                    else
                    {
                        itemAtTheIndex.Attributes.Add("HasBorder", "0");
                    }
                    itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
                    itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");
                    itemAtTheIndex.Style.Add("padding", "0px");
                    itemAtTheIndex.Style.Add("vertical-align", "text-top");

                    itemAtTheIndex.Style.Add("runat", "server");
                    itemAtTheIndex.Style.Add("position", "absolute");

                    itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
                    itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
                    itemAtTheIndex.ID = "BenchMarkComment_" + i;

                    itemAtTheIndex.Attributes.Add("StuRefNumRESULT", sbMarkResults.StuRefNum);

                    itemAtTheIndex.Attributes.Add("save-timer-id", "null");
                    itemAtTheIndex.Attributes.Add("delayKeypress-timer-id", "null");
                    // The values are placed into the handler text as quoted literals. For
                    // benchmark comments, the page instance goes in the benchmark-instance
                    // position and the standard-instance argument is empty; standard comments
                    // below reverse this.
                    itemAtTheIndex.Attributes.Add("onkeyup", "SaveStandBenchMarkComment(this, '" + item.SubjectAreaID.ToString() + "', '" + item.StandardID.ToString() + "',  '" + item.BenchmarkID.ToString() + "', '" + item.BenchmarkGroupID.ToString() + "',  '" + instance_id + "',  '', '" + ddl_student_value_stu_ref_num_grade_student.ToString() + "', '" + ddl_student_value_grade_number.ToString() + "', '" + itemAtTheIndex.ClientID.ToString() + "', '" + sbMarkResults.ResultPercent + "',  '" + sbMarkResults.IsCalculated + "', '" + sbMarkResults.IsCBG + "', '" + result_date + "', '" + AssessmentTerm + "', '" + teacher_number + "', '" + instructor_name + "');");
                    itemAtTheIndex.EnableViewState = false;

                    droptarget.Controls.Add(itemAtTheIndex);
                }
                else
                {
                    // Gather comments from history table.
                    StandBenchMarkResults sbMarkResults = LoadBenchmarkHistoryComment(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.BenchmarkID, item.BenchmarkGroupID.ToString(), item.BenchmarkInstanceID.ToString(), ddl_student_value_stu_ref_num_grade_student, item.Term.ToString());

                    Label itemAtTheIndex = LabelItemFormSettings(item, i);
                    itemAtTheIndex.Text = sbMarkResults.Comment;

                    droptarget.Controls.Add(itemAtTheIndex);
                }
            }
            else if (("<<Standard>>").Equals(item.type))
            {
                // The standard's name is looked up by subject area and standard ID. When no row
                // matches, no control is added at all, unlike <<Benchmark>>, which keeps a
                // placeholder label.
                DataTable dtSbContent = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + year_SBForms_StandardDefs_tbl_name + " WHERE SubjectAreaID = '" + item.SubjectAreaID.ToString() + "' AND ID = '" + item.StandardID.ToString() + "';");
                if (dtSbContent.Rows.Count > 0)
                {
                    Label itemAtTheIndex = LabelItemFormSettings(item, i);
                    itemAtTheIndex.Text = dtSbContent.Rows[0]["Name"].ToString();

                    droptarget.Controls.Add(itemAtTheIndex);
                }
            }
            else if (("<<Standard Result>>").Equals(item.type))
            {
                // Standard results work like benchmark results, but the checked state and label
                // text use the stored ResultID directly, without checking it against the defined
                // result IDs.
                if (IsItemEditable(item, AssessmentTerm))
                {
                    // Gather results from history table.
                    StandBenchMarkResults sbMarkResults = LoadStandardHistoryResult(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.StandardInstanceID.ToString(), ddl_student_value_stu_ref_num_grade_student, item.Term.ToString());

                    //Get Result Defs
                    DataTable sb_results_defs = LoadSBResultDefinitions();

                    if (!item.Style.ToString().Equals("ResultID"))
                    {
                        // Build Check box
                        RadButton itemAtTheIndex = new RadButton();
                        itemAtTheIndex.ButtonType = RadButtonType.ToggleButton;
                        itemAtTheIndex.ToggleType = ButtonToggleType.CheckBox;
                        // Any non-empty stored ID checks the box; Convert.ToString turns a null ID
                        // into an empty string, which leaves it unchecked.
                        if (!Convert.ToString(sbMarkResults.ResultID).Equals(""))
                        {
                            itemAtTheIndex.Checked = true;
                        }
                        else
                        {
                            itemAtTheIndex.Checked = false;
                        }
                        itemAtTheIndex.Style.Add("background-position", ((item.width - 14) * km) + "px 1px");
                        itemAtTheIndex.Style.Add("background-size", (10 * km) + "px " + (10 * km) + "px");

                        if ("Y".Equals(item.frame))
                        {
                            itemAtTheIndex.Attributes.Add("HasBorder", "1");
                            itemAtTheIndex.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
                            itemAtTheIndex.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
                            itemAtTheIndex.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
                        }
                        else
                        {
                            itemAtTheIndex.Attributes.Add("HasBorder", "0");
                        }
                        itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
                        itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");
                        if (item.fontAlignment.Equals("Default"))
                        {
                            itemAtTheIndex.Style.Add("text-align", "left");
                        }
                        else
                        {
                            itemAtTheIndex.Style.Add("text-align", item.fontAlignment);
                        }

                        itemAtTheIndex.Style.Add("text-align", "center");
                        itemAtTheIndex.Style.Add("display", "inline-block");
                        itemAtTheIndex.Style.Add("vertical-align", "middle");

                        itemAtTheIndex.Style.Add("runat", "server");
                        itemAtTheIndex.Style.Add("position", "absolute");

                        itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
                        itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
                        itemAtTheIndex.ID = "StandardResult_" + i;

                        itemAtTheIndex.Attributes.Add("StuRefNumRESULT", sbMarkResults.StuRefNum);

                        itemAtTheIndex.Attributes.Add("runat", "server");
                        itemAtTheIndex.AutoPostBack = false;
                        itemAtTheIndex.OnClientCheckedChanged = "SaveStandBenchMarkResultChange";
                        itemAtTheIndex.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
                        itemAtTheIndex.Attributes.Add("StandardID", item.StandardID.ToString());
                        itemAtTheIndex.Attributes.Add("BenchmarkID", "");
                        itemAtTheIndex.Attributes.Add("BenchmarkGroupID", "");
                        // Both instance attributes carry the page's instance id, and the benchmark
                        // ids are empty, so a save goes to the standard results table.
                        itemAtTheIndex.Attributes.Add("instance_id", instance_id);
                        itemAtTheIndex.Attributes.Add("StandardInstanceID", instance_id);
                        itemAtTheIndex.Attributes.Add("StuRefNum", ddl_student_value_stu_ref_num_grade_student.ToString());
                        itemAtTheIndex.Attributes.Add("student_grade", ddl_student_value_grade_number.ToString());
                        itemAtTheIndex.Attributes.Add("ClientID", itemAtTheIndex.ClientID.ToString());
                        itemAtTheIndex.Attributes.Add("ResultPercent", sbMarkResults.ResultPercent);
                        itemAtTheIndex.Attributes.Add("IsCalculated", sbMarkResults.IsCalculated);
                        itemAtTheIndex.Attributes.Add("IsCBG", sbMarkResults.IsCBG);
                        itemAtTheIndex.Attributes.Add("result_date", result_date);
                        itemAtTheIndex.Attributes.Add("AssessmentTerm", AssessmentTerm);
                        itemAtTheIndex.Attributes.Add("TeacherNumber", teacher_number);
                        itemAtTheIndex.Attributes.Add("TeacherName", instructor_name);

                        // The teacher number is placed without quotes here, unlike in the comment
                        // handlers, so the client call receives it as a numeric literal.
                        itemAtTheIndex.Attributes.Add("onchange", "SaveStandBenchMarkResult(this, '" + item.SubjectAreaID.ToString() + "', '" + item.StandardID.ToString() + "',  '', '',  '" + instance_id + "',  '" + item.StandardInstanceID.ToString() + "', '" + ddl_student_value_stu_ref_num_grade_student.ToString() + "', '" + ddl_student_value_grade_number.ToString() + "', '" + itemAtTheIndex.ClientID.ToString() + "', '" + sbMarkResults.ResultPercent + "',  '" + sbMarkResults.IsCalculated + "', '" + sbMarkResults.IsCBG + "', '" + result_date + "', '" + AssessmentTerm + "', " + teacher_number + ", '" + instructor_name + "');");
                        itemAtTheIndex.Attributes.Add("ResultID", "False");
                        itemAtTheIndex.EnableViewState = false;

                        droptarget.Controls.Add(itemAtTheIndex);
                    }
                    else
                    {
                        // Load dropdownlist
                        RadDropDownList itemAtTheIndex = new RadDropDownList();
                        // The dropdown is bound like the benchmark version, and its choices come
                        // from the subject area selected on the page.
                        itemAtTheIndex.EnableViewState = false;
                        itemAtTheIndex.DataSource = sb_results_defs;
                        itemAtTheIndex.DataTextField = "ID";
                        itemAtTheIndex.DataValueField = "ID";
                        itemAtTheIndex.DataBind();

                        itemAtTheIndex.EnableScreenBoundaryDetection = false;
                        itemAtTheIndex.Items.Insert(0, new DropDownListItem(string.Empty, string.Empty));
                        if (Convert.ToBoolean(sbMarkResults.IsCalculated))
                        {
                            itemAtTheIndex.CssClass = "ddlResultb";
                        }
                        else if (Convert.ToBoolean(sbMarkResults.IsCBG))
                        {
                            itemAtTheIndex.CssClass = "ddlResultg";
                        }
                        else
                        {
                            itemAtTheIndex.CssClass = "ddlResultr";
                        }

                        itemAtTheIndex.Style.Add("background-position", ((item.width - 14) * km) + "px 1px");
                        itemAtTheIndex.Style.Add("background-size", (10 * km) + "px " + (10 * km) + "px");
                        itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
                        itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");
                        // The stored ID is selected after the blank entry is inserted, so an empty
                        // stored ID selects that blank entry.
                        itemAtTheIndex.SelectedValue = Convert.ToString(sbMarkResults.ResultID);
                        if (item.fontAlignment.Equals("Default"))
                        {
                            itemAtTheIndex.Style.Add("text-align", "left");
                        }
                        else
                        {
                            itemAtTheIndex.Style.Add("text-align", item.fontAlignment);
                        }

                        itemAtTheIndex.Style.Add("text-align", "center");
                        itemAtTheIndex.Style.Add("display", "inline-block");
                        itemAtTheIndex.Style.Add("vertical-align", "middle");

                        itemAtTheIndex.Style.Add("runat", "server");
                        itemAtTheIndex.Style.Add("position", "absolute");

                        itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
                        itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
                        itemAtTheIndex.ID = "StandardResult_" + i;

                        itemAtTheIndex.Attributes.Add("StuRefNumRESULT", sbMarkResults.StuRefNum);

                        itemAtTheIndex.Attributes.Add("runat", "server");
                        itemAtTheIndex.OnClientSelectedIndexChanged = "SaveStandBenchMarkResultChange";
                        itemAtTheIndex.Attributes.Add("SubjectAreaID", item.SubjectAreaID.ToString());
                        itemAtTheIndex.Attributes.Add("StandardID", item.StandardID.ToString());
                        itemAtTheIndex.Attributes.Add("BenchmarkID", "");
                        itemAtTheIndex.Attributes.Add("BenchmarkGroupID", "");
                        itemAtTheIndex.Attributes.Add("instance_id", instance_id);
                        itemAtTheIndex.Attributes.Add("StandardInstanceID", instance_id);
                        itemAtTheIndex.Attributes.Add("StuRefNum", ddl_student_value_stu_ref_num_grade_student.ToString());
                        itemAtTheIndex.Attributes.Add("student_grade", ddl_student_value_grade_number.ToString());
                        itemAtTheIndex.Attributes.Add("ClientID", itemAtTheIndex.ClientID.ToString());
                        itemAtTheIndex.Attributes.Add("ResultPercent", sbMarkResults.ResultPercent);
                        itemAtTheIndex.Attributes.Add("IsCalculated", sbMarkResults.IsCalculated);
                        itemAtTheIndex.Attributes.Add("IsCBG", sbMarkResults.IsCBG);
                        itemAtTheIndex.Attributes.Add("result_date", result_date);
                        itemAtTheIndex.Attributes.Add("AssessmentTerm", AssessmentTerm);
                        itemAtTheIndex.Attributes.Add("TeacherNumber", teacher_number);
                        itemAtTheIndex.Attributes.Add("TeacherName", instructor_name);
                        itemAtTheIndex.Attributes.Add("onchange", "SaveStandBenchMarkResult(this, '" + item.SubjectAreaID.ToString() + "', '" + item.StandardID.ToString() + "',  '', '',  '" + instance_id + "',  '" + item.StandardInstanceID.ToString() + "', '" + ddl_student_value_stu_ref_num_grade_student.ToString() + "', '" + ddl_student_value_grade_number.ToString() + "', '" + itemAtTheIndex.ClientID.ToString() + "', '" + sbMarkResults.ResultPercent + "',  '" + sbMarkResults.IsCalculated + "', '" + sbMarkResults.IsCBG + "', '" + result_date + "', '" + AssessmentTerm + "', " + teacher_number + ", '" + instructor_name + "');");
                        itemAtTheIndex.Attributes.Add("ResultID", "True");

                        droptarget.Controls.Add(itemAtTheIndex);
                    }
                }
                else
                {
                    // Gather results from history table.
                    StandBenchMarkResults sbMarkResults = LoadStandardHistoryResult(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.StandardInstanceID.ToString(), ddl_student_value_stu_ref_num_grade_student, item.Term.ToString());

                    // Read-only standard results show a disabled checkbox or the raw stored ID
                    // text, depending on Style.
                    Label itemAtTheIndex = LabelItemFormSettings(item, i);

                    if (!item.Style.ToString().Equals("ResultID"))
                    {
                        CheckBox chkResult = new CheckBox();
                        chkResult.Enabled = false;
                        itemAtTheIndex.Controls.Add(chkResult);

                        if (!Convert.ToString(sbMarkResults.ResultID).Equals(""))
                        {
                            chkResult.Checked = true;
                        }
                        else
                        {
                            chkResult.Checked = false;
                        }
                    }
                    else
                    {
                        itemAtTheIndex.Text = sbMarkResults.ResultID;
                    }

                    droptarget.Controls.Add(itemAtTheIndex);
                }
            }
            else if (("<<Standard Comment>>").Equals(item.type))
            {
                // Editable standard comments get the same text box as benchmark comments, with the
                // instance in the standard-instance position. Read-only ones are shown only when
                // subject area, standard, instance and term are all non-null; otherwise the item
                // adds nothing.
                if (IsItemEditable(item, AssessmentTerm))
                {
                    StandBenchMarkResults sbMarkResults = LoadStandardHistoryComment(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.StandardInstanceID.ToString(), ddl_student_value_stu_ref_num_grade_student, item.Term.ToString());

                    TextBox itemAtTheIndex = new TextBox();
                    itemAtTheIndex.TextMode = TextBoxMode.MultiLine;
                    itemAtTheIndex.Text = sbMarkResults.Comment;

                    itemAtTheIndex.Font.Name = MelveTor.FormsSettings.Determine_Font(item.fontFamily);
                    itemAtTheIndex.Style.Add("font-size", (item.fontPtSize * km) + "px");
                    itemAtTheIndex.Style.Add("letter-spacing", "0px");
                    itemAtTheIndex.Attributes.Add("onblur", "return scrolltop(this);");
                    itemAtTheIndex.Style.Add("overflow", "hidden");
                    itemAtTheIndex.Style.Add("resize", "none");
                    if (item.fontAlignment.Equals("Default"))
                    {
                        itemAtTheIndex.Style.Add("text-align", "left");
                    }
                    else
                    {
                        itemAtTheIndex.Style.Add("text-align", item.fontAlignment);
                    }
                    itemAtTheIndex.Font.Bold = "Y".Equals(item.fontStyleBold, StringComparison.OrdinalIgnoreCase);
                    itemAtTheIndex.Font.Italic = "Y".Equals(item.fontStyleItalic, StringComparison.OrdinalIgnoreCase);
                    itemAtTheIndex.Font.Underline = "Y".Equals(item.fontStyleUnderline, StringComparison.OrdinalIgnoreCase);
                    itemAtTheIndex.ForeColor = Color.Black;
                    if ("Y".Equals(item.frame))
                    {
                        itemAtTheIndex.Attributes.Add("HasBorder", "1");
                        itemAtTheIndex.Style.Add("-webkit-box-shadow", "inset 0px 0px 0px 1px #000");
                        itemAtTheIndex.Style.Add("-moz-box-shadow", "inset 0px 0px 0px 1px #000");
                        itemAtTheIndex.Style.Add("box-shadow", "inset 0px 0px 0px 1px #000");
                    }
                    else
                    {
                        itemAtTheIndex.Attributes.Add("HasBorder", "0");
                    }
                    itemAtTheIndex.Style.Add("Height", (item.height * km) + "px");
                    itemAtTheIndex.Style.Add("Width", (item.width * km) + "px");
                    itemAtTheIndex.Style.Add("padding", "0px");
                    itemAtTheIndex.Style.Add("vertical-align", "text-bottom");

                    itemAtTheIndex.Style.Add("runat", "server");
                    itemAtTheIndex.Style.Add("position", "absolute");

                    itemAtTheIndex.Style.Add("left", (item.left * km) + "px");
                    itemAtTheIndex.Style.Add("top", (item.top * km) + "px");
                    itemAtTheIndex.ID = "StandardComment_" + i;

                    itemAtTheIndex.Attributes.Add("StuRefNumRESULT", sbMarkResults.StuRefNum);

                    itemAtTheIndex.Attributes.Add("save-timer-id", "null");
                    itemAtTheIndex.Attributes.Add("delayKeypress-timer-id", "null");
                    itemAtTheIndex.Attributes.Add("onkeyup", "SaveStandBenchMarkComment(this, '" + item.SubjectAreaID.ToString() + "', '" + item.StandardID.ToString() + "',  '', '',  '',  '" + instance_id + "', '" + ddl_student_value_stu_ref_num_grade_student.ToString() + "', '" + ddl_student_value_grade_number.ToString() + "', '" + itemAtTheIndex.ClientID.ToString() + "', '" + sbMarkResults.ResultPercent + "',  '" + sbMarkResults.IsCalculated + "', '" + sbMarkResults.IsCBG + "', '" + result_date + "', '" + AssessmentTerm + "', '" + teacher_number + "', '" + instructor_name + "');");
                    itemAtTheIndex.EnableViewState = false;

                    droptarget.Controls.Add(itemAtTheIndex);
                }
                else if (item.SubjectAreaID != null && item.StandardID != null && item.StandardInstanceID != null && item.Term != null)
                {
                    // Gather comments from history table.
                    StandBenchMarkResults sbMarkResults = LoadStandardHistoryComment(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.StandardInstanceID.ToString(), ddl_student_value_stu_ref_num_grade_student, item.Term.ToString());

                    Label itemAtTheIndex = LabelItemFormSettings(item, i);
                    itemAtTheIndex.Text = sbMarkResults.Comment;

                    droptarget.Controls.Add(itemAtTheIndex);
                }
            }
            else if (("<<Attendance>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                // Attendance renders as an empty label.
                itemAtTheIndex.Text = "";

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Course Name>>").Equals(item.type))
            {
                // The course name is taken from the student's schedule, limited to the item's
                // CourseNums, and the first matching course wins.
                string courseTitle = LoadCourseForAStudent(ddl_student_value_stu_ref_num_grade_student, item.CourseNums);
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = courseTitle;

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Course Grade>>").Equals(item.type))
            {
                // No code replaces the placeholder, so the label shows the encoded type text
                // <<Course Grade>>; <<Course Comment>> below behaves the same way.
                Label itemAtTheIndex = LabelItemFormSettings(item, i);

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Course Teacher>>").Equals(item.type))
            {
                // The teacher is the first one found for the student's scheduled courses among
                // CourseNums in the assessment term; an unknown term gives an empty label.
                string courseTeacher = LoadCourseTeacherForStudent(ddl_student_value_stu_ref_num_grade_student, item.CourseNums, AssessmentTerm);
                Label itemAtTheIndex = LabelItemFormSettings(item, i);
                itemAtTheIndex.Text = courseTeacher;

                droptarget.Controls.Add(itemAtTheIndex);
            }
            else if (("<<Course Comment>>").Equals(item.type))
            {
                Label itemAtTheIndex = LabelItemFormSettings(item, i);

                droptarget.Controls.Add(itemAtTheIndex);
            }
        }
    }

    /// <summary>
    /// An item is editable when its Term equals the assessment term, ignoring case, or is Any, and
    /// when its ids exist as an instance for the page's current course or grade. An item with a
    /// null Term, or an assessment term that is still empty, is read-only unless the Term is Any.
    /// </summary>
    protected bool IsItemEditable(MelveTor.SnB_ReportCardFormFormItem item, string AssessmentTerm)
    {
        bool modifiable = false;
        if (item.Term != null)
        {
            // Only after the term test passes is the instance id recomputed and checked, with the
            // same normalization rule as LoadInstance.
            if (AssessmentTerm.Equals(item.Term.ToString(), StringComparison.OrdinalIgnoreCase) || item.Term.ToString().Equals("Any", StringComparison.OrdinalIgnoreCase))
            {
                string course_grade = ddl_course_grade.SelectedValue;
                string instance_id = "";
                if (course_grade.Substring(0, 1) != "G")
                {
                    int indexX1 = course_grade.IndexOf("X");

                    String course_number = course_grade.Substring(0, indexX1);

                    // Normalize the instance id.
                    if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
                    {
                        course_number = "C" + course_number;
                    }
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
                    // END - Normalize the instance id.
                    instance_id = course_number;
                }
                else
                {
                    instance_id = course_grade;
                }

                // A non-null BenchmarkGroupID marks a benchmark item, checked against benchmark
                // instances. Otherwise the item counts as a standard item, checked against
                // standard instances. The page's instance id is used, not the item's own instance
                // field.
                if (item.BenchmarkGroupID != null)
                {
                    modifiable = DetectBenchmarkInstances(item.SubjectAreaID.ToString(), item.StandardID.ToString(), item.BenchmarkGroupID.ToString(), item.BenchmarkID, instance_id);
                }
                else
                {
                    modifiable = DetectStandardInstances(item.SubjectAreaID.ToString(), item.StandardID.ToString(), instance_id);
                }
            }
        }
        return modifiable;
    }
    
    /// <summary>
    /// Returns true when a benchmark instance row with these subject area, standard, group,
    /// benchmark and instance ids exists.
    /// </summary>
    protected bool DetectBenchmarkInstances(string subjectAreaID, string standardID, string benchmarkGroupID, string benchmarkID, string benchmarkInstanceID)
    {
        string year_benchmarks_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string year_instance_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated"); 
        string year_benchmarkInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        subjectAreaID = GalmeNia.Common_thread_safe.StringCleaner(subjectAreaID);
        standardID = GalmeNia.Common_thread_safe.StringCleaner(standardID);
        benchmarkGroupID = GalmeNia.Common_thread_safe.StringCleaner(benchmarkGroupID);
        benchmarkID = GalmeNia.Common_thread_safe.StringCleaner(benchmarkID);
        benchmarkInstanceID = GalmeNia.Common_thread_safe.StringCleaner(benchmarkInstanceID);

        // All five ids must match one row in the benchmark-instances table; the two other table
        // names are not used in this query.
        string query = "SELECT * FROM " + year_benchmarkInstances_tbl_name + " WHERE SubjectAreaID = '" + subjectAreaID + "' AND StandardID = '" + standardID + "' AND BenchmarkGroupID = '" + benchmarkGroupID + "' AND BenchmarkID = '" + benchmarkID + "' AND ID='" + benchmarkInstanceID + "';";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns true when a standard instance row with these subject area, standard and instance ids
    /// exists.
    /// </summary>
    protected bool DetectStandardInstances(string subjectAreaID, string standardID, string standardInstanceID)
    {
        string year_instance_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances"); 
        subjectAreaID = GalmeNia.Common_thread_safe.StringCleaner(subjectAreaID);
        standardID = GalmeNia.Common_thread_safe.StringCleaner(standardID);
        standardInstanceID = GalmeNia.Common_thread_safe.StringCleaner(standardInstanceID);
        string query = "SELECT * FROM " + year_instance_tbl_name + " WHERE SubjectAreaID = '" + subjectAreaID + "' AND StandardID = '" + standardID + "' AND ID='" + standardInstanceID + "';";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Returns the teacher of the first section found for the student's scheduled courses among
    /// CourseNumbers in the given term. A section with teacher 0 shows as -. An unknown term or no
    /// match returns an empty string.
    /// </summary>
    protected string LoadCourseTeacherForStudent(Int64 StuRefNum, string[] CourseNumbers, string term)
    {
        string year_studentGrades_tbl_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string yearCourses_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string teachers_tbl_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string terms_tbl_name = "Static_Terms";
        string courseSections_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string in_condition = string.Empty;
        // The course numbers are joined into an unquoted IN list: 101 and 205 give 101,205.
        // CourseNumbers must hold at least one entry, or Remove with a negative index throws.
        foreach (string student in CourseNumbers)
        {
            in_condition = in_condition + student + ",";
        }
        in_condition = in_condition.Remove(in_condition.Length - 1);
        // The term text is turned into its TermCode. Without a match there is nothing to filter
        // sections by, so the method returns early.
        var strQuery = "SELECT * FROM `static_terms` WHERE `TermCodeDescShort` = '" + term + "';";
        DataTable dtCurrTerms = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);
        if (dtCurrTerms.Rows.Count == 0)
        {
            return "";
        }
 
        strQuery = "SELECT DISTINCT cs.SectionID ";
        strQuery += ", c.CourseTermType, c.CourseNum, cs.Period, cs.TermCode ";
        strQuery += ", IFNULL(x1.TermCodeDesc, '-') AS TermCodeDesc ";
        strQuery += ", (CASE WHEN cs.Teacher = 0 THEN '-' ELSE xt.Teacher END) AS Teacher ";
        strQuery += "FROM " + year_studentGrades_tbl_name + " sg ";
        strQuery += "JOIN " + yearCourses_tbl_name + " c ON sg.Courses = c.CourseNum ";
        strQuery += "LEFT JOIN " + courseSections_tbl_name + " cs ON c.CourseNum = cs.CourseNum ";
        strQuery += "LEFT JOIN " + teachers_tbl_name + " xt ON cs.Teacher = xt.TeacherNumber ";
        strQuery += "LEFT JOIN " + terms_tbl_name + " x1 ON cs.TermCode = x1.TermCode ";
        strQuery += "WHERE `StuRefNum` = '" + StuRefNum.ToString() + "' ";
        strQuery += "AND `Courses` IN (" + in_condition + ") ";
        // Sections are filtered to the looked-up term code, so a course taught in several terms
        // yields only the chosen term's sections.
        strQuery += "AND cs.TermCode = '" + dtCurrTerms.Rows[0]["TermCode"].ToString() + "';";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);
        if (dt.Rows.Count > 0)
        {
            // Several matching sections are possible; the first row the database returns decides
            // the teacher.
            return dt.Rows[0]["Teacher"].ToString();
        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Returns the name of the first of the student's scheduled courses whose number is in
    /// CourseNumbers, or an empty string. Like the teacher lookup, it needs at least one course
    /// number.
    /// </summary>
    protected string LoadCourseForAStudent(Int64 StuRefNum, string[] CourseNumbers)
    {
        string year_studentGrades_tbl_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string yearCourses_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string in_condition = string.Empty;
        foreach (string student in CourseNumbers)
        {
            in_condition = in_condition + student + ",";
        }
        in_condition = in_condition.Remove(in_condition.Length - 1);
        // No term filter applies here, so a course scheduled in any term of the year counts.
        string strQuery = "SELECT DISTINCT sg.Courses, c.CourseName FROM " + year_studentGrades_tbl_name + " sg JOIN " + yearCourses_tbl_name + " c ON sg.Courses = c.CourseNum WHERE StuRefNum = " + StuRefNum.ToString() + " AND Courses IN (" + in_condition + ");";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["CourseName"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Finds the newest standard result row for the student that has a comment or a result ID and
    /// returns its values. A newer row holding only a result ID returns an empty Comment even when
    /// an older row has one. Without a row, the fields are empty and the flags are False.
    /// </summary>
    protected StandBenchMarkResults LoadStandardHistoryComment(string SubjectAreaID, string StandardID, string StandardInstanceID, Int64 StuRefNum, string Term)
    {
        string year_Gradebook_standard_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string instance_id = "";
        string th_term = "";

        StandBenchMarkResults standardResults = new StandBenchMarkResults();
        // If the AssessmentTerm is not equal to the particular Standards term
        // then get results for that term.
        // If the Standards term is equal to "Any" then get all term results.
        if (!(Term.Equals("Any", StringComparison.OrdinalIgnoreCase)))
        {
            // A term of Any drops the term filter, so the newest row of any term is used.
            th_term = "AND `Term` = '" + Term + "' ";
        }
        // If the StandardInstanceID is not equal to "Any" then set
        // for specific instance.
        if (!(StandardInstanceID.Equals("Any", StringComparison.OrdinalIgnoreCase)))
        {
            instance_id = "AND StandardInstanceID='" + StandardInstanceID + "' ";
        }
        // Rows are sorted newest date first, and only the first row is read.
        string query = "SELECT DISTINCT * FROM " + year_Gradebook_standard_results_tbl_name + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "' AND StuRefNum = " + StuRefNum.ToString() + " " + th_term + instance_id + "AND ((Comment <> '' AND Comment IS NOT NULL) OR (ResultID <> '' AND ResultID IS NOT NULL)) ORDER BY Date DESC;";
        DataTable dt = new DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        if (dt.Rows.Count > 0)
        {
            standardResults.StuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            standardResults.ResultID = dt.Rows[0]["ResultID"].ToString();
            standardResults.ResultPercent = dt.Rows[0]["ResultPercent"].ToString();
            standardResults.IsCalculated = dt.Rows[0]["IsCalculated"].ToString();
            // Standard results are given IsCBG False whatever the row holds, so callers can parse
            // the flag.
            standardResults.IsCBG = "False";
            standardResults.Comment = dt.Rows[0]["Comment"].ToString();
        }
        else
        {
            standardResults.StuRefNum = "";
            standardResults.ResultID = "";
            standardResults.ResultPercent = "";
            standardResults.IsCalculated = "False";
            standardResults.IsCBG = "False";
            standardResults.Comment = "";
        }
        return standardResults;
    }
    /// <summary>
    /// The same lookup as LoadStandardHistoryComment, except that Comment is left unset. A row
    /// holding only a comment yields an empty ResultID, which callers show as unchecked or blank.
    /// </summary>
    protected StandBenchMarkResults LoadStandardHistoryResult(string SubjectAreaID, string StandardID, string StandardInstanceID, Int64 StuRefNum, string Term)
    {
        string year_Gradebook_standard_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string instance_id = "";
        string th_term = "";
        // If the AssessmentTerm is not equal to the particular Standards term
        // then get results for that term.
        // If the Standards term is equal to "Any" then get all term results.
        if (!(Term.Equals("Any", StringComparison.OrdinalIgnoreCase)))
        {
            th_term = "AND Term = '" + Term + "' ";
        }
        // If the StandardInstanceID is not equal to "Any" then set
        // for specific instance.
        if (!(StandardInstanceID.Equals("Any", StringComparison.OrdinalIgnoreCase)))
        {
            instance_id = "AND StandardInstanceID = '" + StandardInstanceID + "' ";
        }
        
        // The filter matches LoadStandardHistoryComment, so a newer row with only a comment hides
        // an older stored result.
        string query = "SELECT DISTINCT * FROM " + year_Gradebook_standard_results_tbl_name + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "' AND StuRefNum = " + StuRefNum.ToString() + " " + th_term + instance_id + "AND ((Comment <> '' AND Comment IS NOT NULL) OR (ResultID <> '' AND ResultID IS NOT NULL)) ORDER BY Date DESC;";

        DataTable dt = new DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        StandBenchMarkResults standardResults = new StandBenchMarkResults();
        if (dt.Rows.Count > 0)
        {
            standardResults.StuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            standardResults.ResultID = dt.Rows[0]["ResultID"].ToString();
            standardResults.ResultPercent = dt.Rows[0]["ResultPercent"].ToString();
            standardResults.IsCalculated = dt.Rows[0]["IsCalculated"].ToString();
            standardResults.IsCBG = "False";
        }
        else
        {
            standardResults.StuRefNum = "";
            standardResults.ResultID = "";
            standardResults.ResultPercent = "";
            standardResults.IsCalculated = "False";
            standardResults.IsCBG = "False";
        }
        return standardResults;
    }

    /// <summary>
    /// Returns the newest benchmark result row for the student, with the given ids, that has a
    /// comment or a result ID, including its IsCBG flag. Term Any or instance Any drop those
    /// filters.
    /// </summary>
    protected StandBenchMarkResults LoadBenchmarkHistoryComment(string SubjectAreaID, string StandardID, string BenchmarkID, string BenchmarkGroupID, string BenchmarkInstanceID, Int64 StuRefNum, string Term)
    {
        string year_Gradebook_benchmark_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string bench_inst = "";
        string th_term = "";
        // If the AssessmentTerm is not equal to the particular benchmarks term
        // then get results for that term.
        // If the benchmarks term is equal to "Any" then get all term results.
        if (!(Term.Equals("Any", StringComparison.OrdinalIgnoreCase)))
        {
            th_term = "AND Term = '" + Term + "' ";
        }
        // If the BenchmarkInstanceID is not equal to "Any" then set
        // for specific instance.
        if (!(BenchmarkInstanceID.Equals("Any", StringComparison.OrdinalIgnoreCase)))
        {
            bench_inst = "AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' ";
        }
        // A newer result-only row wins over an older commented row, so the returned comment can be
        // empty while an older comment exists.
        string query = "SELECT DISTINCT * FROM " + year_Gradebook_benchmark_results_tbl_name + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "' AND BenchmarkID = '" + BenchmarkID + "' AND BenchmarkGroupID = '" + BenchmarkGroupID + "' AND StuRefNum = " + StuRefNum.ToString() + " " + th_term + bench_inst + "AND ((Comment <> '' AND Comment IS NOT NULL) OR (ResultID <> '' AND ResultID IS NOT NULL)) ORDER BY Date DESC;";
        DataTable dt = new DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        StandBenchMarkResults standardResults = new StandBenchMarkResults();
        if (dt.Rows.Count > 0)
        {
            standardResults.StuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            standardResults.ResultID = dt.Rows[0]["ResultID"].ToString();
            standardResults.ResultPercent = dt.Rows[0]["ResultPercent"].ToString();
            standardResults.IsCalculated = dt.Rows[0]["IsCalculated"].ToString();
            standardResults.IsCBG = dt.Rows[0]["IsCBG"].ToString();
            standardResults.Comment = dt.Rows[0]["Comment"].ToString();
        }
        else
        {
            standardResults.StuRefNum = "";
            standardResults.ResultID = "";
            standardResults.ResultPercent = "";
            standardResults.IsCalculated = "False";
            standardResults.IsCBG = "False";
            standardResults.Comment = "";
        }
        return standardResults;
    }
    /// <summary>
    /// Same as LoadBenchmarkHistoryComment without the comment field. An instance of undefined is
    /// treated as Any, so forms without a stored instance still find results.
    /// </summary>
    protected StandBenchMarkResults LoadBenchmarkHistoryResult(string SubjectAreaID, string StandardID, string BenchmarkID, string BenchmarkGroupID, string BenchmarkInstanceID, Int64 StuRefNum, string Term)
    {
        string year_Gradebook_benchmark_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string bench_inst = "";
        string th_term = "";
        // If the AssessmentTerm is not equal to the particular benchmarks term
        // then get results for that term.
        // If the benchmarks term is equal to "Any" then get all term results.
        if (!(Term.Equals("Any", StringComparison.OrdinalIgnoreCase)))
        {
            th_term = "AND Term = '" + Term + "' ";
        }
        // If the BenchmarkInstanceID is not equal to "Any" then set
        // for specific instance.
        if (BenchmarkInstanceID.Equals("undefined"))
        {
            // The comparison with undefined is case-sensitive, while the Any test below ignores
            // case.
            BenchmarkInstanceID = "Any";
        }
        if (!(BenchmarkInstanceID.Equals("Any", StringComparison.OrdinalIgnoreCase)))
        {
            bench_inst = "AND BenchmarkInstanceID = '" + BenchmarkInstanceID + "' ";
        }
        string query = "SELECT DISTINCT * FROM " + year_Gradebook_benchmark_results_tbl_name + " WHERE SubjectAreaID = '" + SubjectAreaID + "' AND StandardID = '" + StandardID + "' AND BenchmarkID = '" + BenchmarkID + "' AND BenchmarkGroupID = '" + BenchmarkGroupID + "' AND StuRefNum = " + StuRefNum.ToString() + " " + th_term + bench_inst + "AND ((Comment <> '' AND Comment IS NOT NULL) OR (ResultID <> '' AND ResultID IS NOT NULL)) ORDER BY Date DESC;";

        DataTable dt = new DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        StandBenchMarkResults standardResults = new StandBenchMarkResults();
        if (dt.Rows.Count > 0)
        {
            standardResults.StuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            standardResults.ResultID = dt.Rows[0]["ResultID"].ToString();
            standardResults.ResultPercent = dt.Rows[0]["ResultPercent"].ToString();
            standardResults.IsCalculated = dt.Rows[0]["IsCalculated"].ToString();
            standardResults.IsCBG = dt.Rows[0]["IsCBG"].ToString();
        }
        else
        {
            standardResults.StuRefNum = "";
            standardResults.ResultID = "";
            standardResults.ResultPercent = "";
            standardResults.IsCalculated = "False";
            standardResults.IsCBG = "False";
        }
        return standardResults;
    }

    /// <summary>
    /// Collects the student's stored benchmark results and rows from the calculated-results table
    /// for one benchmark and term. It gives each calculated row a result ID derived from its
    /// percent and the cutoffs, appends the calculated rows after the stored ones, and returns the
    /// first row's ResultID. A stored row therefore wins over a calculated one.
    /// </summary>
    protected string ReturnResult(string SubjectAreaID, string StandardID, string BenchmarkID, string BenchmarkGroupID, string BenchmarkInstanceID, Int64 StuRefNum, string Term)
    {
        string year_and_building_num_SBContent_SubjectAreas_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_SubjectAreas");
        string year_and_building_num_SBContent_Standards_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Standards");
        string year_and_building_num_SBContent_BenchmarkGroups_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkGroups");
        string year_and_building_num_SBContent_Benchmarks_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_Benchmarks");
        string year_and_building_num_SBContent_BenchmarkInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");
        string year_and_building_num_SBContent_StandardInstances_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardInstances");
        string year_Gradebook_benchmark_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string year_instance_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResultsCalculated");
        string year_Gradebook_standard_results_calculated_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResultsCalculated");
        string year_Gradebook_standard_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");
        string courses_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string yearResultDefinitions_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        DataTable modDT = new DataTable();
        string modSQL;
        // The school year decides how many characters of a course instance id form the course
        // number in the joins below.
        short current_skl_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        modSQL = "SELECT SubjectAreaID"
                + ", ID"
                + ", Cutoff AS CutoffMod "
                + "FROM " + yearResultDefinitions_tbl_name + " "
                + "ORDER BY SubjectAreaID, Cutoff DESC";

        modDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable(modSQL);
        // Stored results get CalcFlag 0 and a ResultPercent of 0; only the calculated rows carry a
        // real percent.
        string qry = "SELECT b.AutoSequenceID , 1 AS InstanceType , 0 AS CalcFlag , b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID , b.BenchmarkID , b.BenchmarkInstanceID AS InstanceID , b.Date ";
        qry = qry + ", b.ResultID , b.Teacher , b.Comment , b.Term , b.GradeLevel , b.Year , CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS YearDesc , b.StuRefNum ";
        // A course instance shows its course name. A grade instance shows Grade plus two
        // characters of its id, so G005 gives Grade 05. From 2021, C105 is joined on 105, using
        // four characters after C.
        qry = qry + ", (CASE WHEN SUBSTRING(bi.ID, 1, 1)='C' THEN c.CourseName ELSE CONCAT('Grade ', SUBSTRING(bi.ID, 3, 2)) END) AS CourseName "
                    + ", st.Name AS StandardName "
                    + ", sa.Name AS SubjectAreaName "
                    + " ,bg.Name AS BenchmarkGroupName ";
        qry = qry + ", bm.Name AS BenchmarkName";
        qry = qry + ", 0 AS ResultPercent";
        qry = qry + ", DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate";
        qry = qry + ", CONCAT('" + year_Gradebook_benchmark_results_tbl_name + "', SPACE(20)) AS TableName ";
        qry = qry + "FROM " + year_Gradebook_benchmark_results_tbl_name + " b ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa ON b.SubjectAreaID = sa.ID ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " st ON b.SubjectAreaID=st.SubjectAreaID AND b.StandardID=st.ID ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID = bg.ID ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " bm ON b.SubjectAreaID = bm.SubjectAreaID AND b.StandardID = bm.StandardID AND b.BenchmarkGroupID = bm.BenchmarkGroupID AND b.BenchmarkID = bm.ID ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.BenchmarkID = bi.BenchmarkID AND b.BenchmarkInstanceID = bi.ID ";
        qry = qry + "LEFT JOIN " + courses_tbl_name + " c ";
        if (current_skl_year >= 2021)
        {
            qry = qry + "ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) ";
        }
        else
        {
            qry = qry + "ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) ";
        }

        qry = qry + "WHERE b.StuRefNum = " + StuRefNum.ToString() + " AND b.SubjectAreaID ='" + SubjectAreaID + "' AND b.StandardID ='" + StandardID + "' AND b.BenchmarkGroupID ='" + BenchmarkGroupID + "' AND b.BenchmarkID = '" + BenchmarkID + "' AND b.Term = '" + Term + "' ";

        qry = qry + " ORDER BY b.SubjectAreaID, b.StandardID, b.BenchmarkGroupID, b.BenchmarkID, b.Date DESC, b.BenchmarkInstanceID;";
        DataTable dt = new DataTable();
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
        // Calculated rows start with five spaces as ResultID, which the loop below replaces. Both
        // selects list the same columns in the same order.
        qry = "SELECT b.AutoSequenceID , 1 AS InstanceType , 1 AS CalcFlag , b.SubjectAreaID , b.StandardID , b.BenchmarkGroupID , b.BenchmarkID , b.BenchmarkInstanceID AS InstanceID , b.Date , SPACE(5) AS ResultID , b.Teacher , b.Comment , b.Term , b.GradeLevel , b.Year , CONCAT(CAST(LPAD((b.Year),2,'0')AS CHAR),'-',CAST(LPAD((b.Year +1),2,'0')AS CHAR)) AS YearDesc , b.StuRefNum ";
        qry = qry + ", (CASE WHEN SUBSTRING(bi.ID, 1, 1)='C' THEN c.CourseName ELSE CONCAT('Grade ', SUBSTRING(bi.ID, 3, 2)) END) AS CourseName ";
        qry = qry + ", st.Name AS StandardName , sa.Name AS SubjectAreaName , bg.Name AS BenchmarkGroupName , bm.Name AS BenchmarkName ";
        qry = qry + ", b.ResultPercent AS ResultPercent , DATE_FORMAT(b.Date, '%m/%d/%Y') AS RecordDate , '" + year_instance_tbl_name + "' AS TableName ";
        qry = qry + "FROM " + year_instance_tbl_name + " b ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_SubjectAreas_tbl_name + " sa ON b.SubjectAreaID = sa.ID ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_Standards_tbl_name + " st ON b.SubjectAreaID = st.SubjectAreaID AND b.StandardID=st.ID ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_BenchmarkGroups_tbl_name + " bg ON b.BenchmarkGroupID=bg.ID  ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_Benchmarks_tbl_name + " bm ON b.SubjectAreaID = bm.SubjectAreaID AND b.StandardID = bm.StandardID AND b.BenchmarkGroupID = bm.BenchmarkGroupID AND b.BenchmarkID = bm.ID ";
        qry = qry + "LEFT JOIN " + year_and_building_num_SBContent_BenchmarkInstances_tbl_name + " bi ON b.SubjectAreaID = bi.SubjectAreaID AND b.StandardID = bi.StandardID AND b.BenchmarkGroupID = bi.BenchmarkGroupID AND b.BenchmarkID = bi.BenchmarkID AND b.BenchmarkInstanceID = bi.ID ";
        qry = qry + "LEFT JOIN " + courses_tbl_name + " c ";
        if (current_skl_year >= 2021)
        {
            qry = qry + "ON c.CourseNum = SUBSTRING(bi.ID, 2, 4) ";
        }
        else
        {
            qry = qry + "ON c.CourseNum = SUBSTRING(bi.ID, 2, 3) ";
        }

        qry = qry + "WHERE b.StuRefNum = " + StuRefNum.ToString() + " AND b.SubjectAreaID = '" + SubjectAreaID + "' AND b.StandardID = '" + StandardID + "' AND b.BenchmarkGroupID = '" + BenchmarkGroupID + "' AND b.BenchmarkID = '" + BenchmarkID + "' AND b.Term = '" + Term + "' ";
        qry = qry + "ORDER BY b.SubjectAreaID, b.StandardID, b.BenchmarkGroupID, b.BenchmarkID, b.Date DESC, b.BenchmarkInstanceID;";
        DataTable dtb = new DataTable();
        dtb = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qry);
        // Example for one calculated row: a percent of 87.46 becomes 874.6, rounds to 875, and is
        // divided to 87.5 and then 8.75. Negative values become 0. It then rounds to 9, the value
        // compared with the cutoffs.
        foreach (DataRow row in dtb.Rows)
        {
            double bval = Convert.ToDouble(row["ResultPercent"]);
            bval = bval * 10;
            double aval = Math.Round(bval, 0, MidpointRounding.AwayFromZero);
            aval = aval / 10;
            bval = aval / 10;

            if (bval < 0)
            {
                bval = 0;
            }
            aval = Math.Round(bval, 0, MidpointRounding.AwayFromZero);
            string sa = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(row["SubjectAreaID"].ToString());
            // Cutoffs of the row's subject area are scanned highest first, and the first cutoff
            // not above the value wins. With cutoffs 10, 5 and 0, a value of 9 picks the second
            // ID.
            DataRow[] modRows = modDT.Select("SubjectAreaID='" + sa + "'", "CutoffMod DESC");
            string tmprow = "";
            string lastcutoff = "";
            foreach (DataRow row1 in modRows)
            {
                lastcutoff = row1["ID"].ToString();
                if (aval >= Convert.ToDouble(row1["CutoffMod"]))
                {
                    tmprow = lastcutoff;
                    break;
                }
            }
            // When the value is below every cutoff, the lowest cutoff's ID is used; with no
            // cutoffs at all, the ResultID stays empty.
            if (tmprow.Length < 1)
            {
                // this is used when zero cant be calculated as any grade
                tmprow = lastcutoff;
            }
            row["ResultID"] = tmprow;
            DataRow dr = dt.NewRow();
            // Values are copied by position, which works because both queries produce their
            // columns in the same order.
            for (int i = 0; i < row.ItemArray.Length; i++)
            {
                dr[i] = row[i];
            }
            dt.Rows.Add(dr);
        }

        // Stored rows come before appended calculated rows, so row 0 is a stored result whenever
        // one exists.
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["ResultID"].ToString();
        }
        else
        {
            return "";
        }
    }

    #endregion Query

    /// <summary>
    /// Sizes droptarget from the form's paper size and orientation: letter 612 by 792 units and
    /// legal 612 by 1008 units, swapped for Landscape, scaled by km, plus 1.5. At km 1, letter
    /// portrait is 613.5px wide and 793.5px high, and legal landscape is 1009.5px wide and 613.5px
    /// high.
    /// </summary>
    protected void LoadPageSettings(MelveTor.SnB_ReportCardForm TheForm)
    {
        if (TheForm != null)
        {
            if (TheForm.FormSize != null)
            {
                if (TheForm.FormSize.Equals("Letter"))
                {
                    if (TheForm.PageOrientation != null)
                    {
                        if (TheForm.PageOrientation.Equals("Landscape"))
                        {
                            droptarget.Attributes.Remove("class");
                            droptarget.Attributes.Add("class", "droptargetLetterLandscape");
                            // The class is removed before it is added, so the element keeps one
                            // class name.
                            droptarget.Style.Add("Height", ((612 * km) + 1.5) + "px");
                            droptarget.Style.Add("width", ((792 * km) + 1.5) + "px");
                        }
                        else
                        {
                            droptarget.Attributes.Remove("class");
                            droptarget.Attributes.Add("class", "droptargetLetter");
                            droptarget.Style.Add("Height", ((792 * km) + 1.5) + "px");
                            droptarget.Style.Add("width", ((612 * km) + 1.5) + "px");
                        }
                    }
                    else
                    {
                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLetter");
                        droptarget.Style.Add("Height", ((792 * km) + 1.5) + "px");
                        droptarget.Style.Add("width", ((612 * km) + 1.5) + "px");
                    }
                }
                else if (TheForm.FormSize.Equals("Legal"))
                {
                    if (TheForm.PageOrientation != null)
                    {
                        if (TheForm.PageOrientation.Equals("Landscape"))
                        {
                            droptarget.Attributes.Remove("class");
                            droptarget.Attributes.Add("class", "droptargetLegalLandscape");
                            droptarget.Style.Add("Height", ((612 * km) + 1.5) + "px");
                            droptarget.Style.Add("width", ((1008 * km) + 1.5) + "px");
                        }
                        else
                        {
                            droptarget.Attributes.Remove("class");
                            droptarget.Attributes.Add("class", "droptargetLegal");
                            droptarget.Style.Add("Height", ((1008 * km) + 1.5) + "px");
                            droptarget.Style.Add("width", ((612 * km) + 1.5) + "px");
                        }
                    }
                    else
                    {
                        droptarget.Attributes.Remove("class");
                        droptarget.Attributes.Add("class", "droptargetLegal");
                        droptarget.Style.Add("Height", ((1008 * km) + 1.5) + "px");
                        droptarget.Style.Add("width", ((612 * km) + 1.5) + "px");
                    }
                }
                else
                {
                    // An unrecognized size text falls back to letter portrait and ignores the
                    // orientation.
                    droptarget.Attributes.Remove("class");
                    droptarget.Attributes.Add("class", "droptargetLetter");
                    droptarget.Style.Add("Height", ((792 * km) + 1.5) + "px");
                    droptarget.Style.Add("width", ((612 * km) + 1.5) + "px");
                }
            }
            else
            {
                droptarget.Attributes.Remove("class");
                droptarget.Attributes.Add("class", "droptargetLetter");
                droptarget.Style.Add("Height", ((792 * km) + 1.5) + "px");
                droptarget.Style.Add("width", ((612 * km) + 1.5) + "px");
            }
        }

    }

    /// <summary>
    /// Saves one comment from the client without a postback. It writes a standard result row when
    /// BenchmarkID is empty and a benchmark result row otherwise, then writes JSON with the status,
    /// count and StuRefNum straight into the response. Only the comment is changed on an existing
    /// row, and new rows start as not calculated.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static void SaveStandBenchMarkComment(string SubjectAreaID, string StandardID, string BenchmarkID, string BenchmarkGroupID, string BenchmarkInstanceID, string StandardInstanceID, string StuRefNum, string StuRefNumRESULT, string student_grade, string comment, string result_percent, string is_calculated, string is_cbg, string result_date, string result_term, string teacher_number, string teacher_name)
    {
        // Get the table names.
        string year_benchmark_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string year_Gradebook_standard_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string teachers_tbl_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // END - Get the table names.

        // Clean the input variables.
        string bench_id = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
        string bench_grp = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
        string standard_id = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
        // These four inputs may arrive as null and are turned into empty strings; the other ids
        // are passed to StringCleaner as received.
        StandardInstanceID = GalmeNia.Common_thread_safe.StringCleaner(StandardInstanceID ?? "");
        BenchmarkInstanceID = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkInstanceID ?? "");
        result_date = GalmeNia.Common_thread_safe.StringCleaner(result_date ?? "");
        result_term = GalmeNia.Common_thread_safe.StringCleaner(result_term ?? "");
        // Teacher number, grade and StuRefNum must parse as whole numbers, because they are placed
        // into the SQL unquoted. If any fails, no statement is built and the reply reports Error.
        bool numbers_valid = IsWholeNumber(teacher_number) && IsWholeNumber(student_grade) && IsWholeNumber(StuRefNum);

        // Process the comment and ready it for the database insert.
        string comment_res = System.Web.HttpUtility.UrlDecode(comment);
        // The comment arrives URL-encoded. A blank or whitespace-only comment is stored as NULL,
        // and anything else as a quoted literal.
        if (comment_res.Trim() == "")
        {
            comment_res = "NULL";
        }
        else
        {
            comment_res = GalmeNia.Common_thread_safe.StringCleaner(comment_res);
            comment_res = "'" + comment_res + "'";
        }
        // END - Process the comment and ready it for the database insert.

        int wasCalc = 0; // NOTE: 0 for not calculated

        ReturnSavedStandBench messageObject = new ReturnSavedStandBench();
        teacher_name = System.Web.HttpUtility.UrlDecode(teacher_name);
        teacher_name = GalmeNia.Common_thread_safe.StringCleaner(teacher_name);
        if (result_percent != "")
        {
            result_percent = Convert.ToDouble(result_percent).ToString();
        }
        else
        {
            result_percent = "NULL";
        }

        // Create the SQL statements.
        string update_SQL_statement = "";
        string insert_SQL_statement = "";
        if (numbers_valid)
        {
            // An empty benchmark ID marks a standard comment, which goes to the standard results
            // table with the standard instance id.
            if (bench_id == "") // NOTE: No benchmarks specified, just save standard comments.
            {
                // ON DUPLICATE KEY UPDATE changes only the comment, so an existing row keeps its
                // ResultID, percent and IsCalculated flag. A new row is inserted with IsCalculated
                // 0.
                insert_SQL_statement = insert_SQL_statement + "INSERT INTO " + year_Gradebook_standard_results_tbl_name + " (SubjectAreaID, StandardID, StandardInstanceID, Date, Comment, ResultPercent, IsCalculated, TeacherNumber, Teacher, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area_id + "', '" + standard_id + "', '" + StandardInstanceID + "', '" + result_date + "', " + comment_res + ", " + result_percent + ", " + wasCalc.ToString() + ", " + teacher_number + ", '" + teacher_name + "', '" + result_term + "', " + student_grade + ", " + StuRefNum + ") "
                    + "ON DUPLICATE KEY UPDATE Comment = " + comment_res + ";";
            }
            else // Otherwise insert benchmark comments.
            {
                insert_SQL_statement = insert_SQL_statement + "INSERT INTO " + year_benchmark_results_tbl_name + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, Comment, ResultPercent, IsCalculated, TeacherNumber, Teacher, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area_id + "', '" + standard_id + "', '" + bench_grp + "', '" + bench_id + "', '" + BenchmarkInstanceID + "', '" + result_date + "', " + comment_res + ", " + result_percent + ", " + wasCalc.ToString() + ", " + teacher_number + ", '" + teacher_name + "','" + result_term + "', " + student_grade + ", " + StuRefNum + ") "
                    + "ON DUPLICATE KEY UPDATE Comment = " + comment_res + ";";
            }
        }
        // END - Create the SQL statements.

        int runf = 0;
        if ((update_SQL_statement != "") || (insert_SQL_statement != ""))
        {
            // A non-positive return from RunNonQueryTransaction is reported to the client as
            // Error.
            runf = TelmeLio.DataAccess.RunNonQueryTransaction(update_SQL_statement + insert_SQL_statement);
        }

        // Check the result of the SQL transaction.
        if (runf > 0)
        {
            // On success, the reply echoes the student reference so the client can tell which
            // student was saved.
            messageObject.Count = runf.ToString();
            messageObject.message = "OK";
            messageObject.StuRefNum = StuRefNum;
        }
        else
        {
            messageObject.Count = "0";
            messageObject.message = "Error";
            messageObject.StuRefNum = "";
        }
        // END - Check the result of the SQL transaction.

        string return_this = Newtonsoft.Json.JsonConvert.SerializeObject(messageObject, Newtonsoft.Json.Formatting.Indented);

        // Send the message back to the page in the correct format.
        HttpContext.Current.Response.Clear();
        // Response.End stops the request after the JSON is written, so the page-method machinery
        // adds nothing after it.
        HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(return_this);
        HttpContext.Current.Response.Flush();
        HttpContext.Current.Response.End();
        // END - Send the message back to the page in the correct format.
    }

    /// <summary>
    /// Saves one result from a checkbox or dropdown without a postback. result_id is turned into a
    /// result ID or NULL, then upserted into the standard or benchmark results table, and the
    /// outcome is written back as JSON. Existing rows keep their comment.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static void SaveStandBenchMarkResult(string SubjectAreaID, string StandardID, string BenchmarkID, string BenchmarkGroupID, string BenchmarkInstanceID, string StandardInstanceID, string StuRefNum, string StuRefNumRESULT, string student_grade, string result_id, string result_percent, string is_calculated, string is_cbg, string result_date, string result_term, string teacher_number, string teacher_name)
    {
        // Get the table names.
        string year_benchmark_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string year_Gradebook_standard_results_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string teachers_tbl_name = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // END - Get the table names.

        // Clean the input variables.
        string bench_id = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkID);
        string bench_grp = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkGroupID);
        string result_id_string = GalmeNia.Common_thread_safe.StringCleaner(result_id);
        string subject_area_id = GalmeNia.Common_thread_safe.StringCleaner(SubjectAreaID);
        string standard_id = GalmeNia.Common_thread_safe.StringCleaner(StandardID);
        // The trimmed StuRefNumRESULT is not written into any statement below; the row is keyed by
        // StuRefNum.
        StuRefNumRESULT = StuRefNumRESULT.Trim();
        StandardInstanceID = GalmeNia.Common_thread_safe.StringCleaner(StandardInstanceID ?? "");
        BenchmarkInstanceID = GalmeNia.Common_thread_safe.StringCleaner(BenchmarkInstanceID ?? "");
        result_date = GalmeNia.Common_thread_safe.StringCleaner(result_date ?? "");
        result_term = GalmeNia.Common_thread_safe.StringCleaner(result_term ?? "");
        bool numbers_valid = IsWholeNumber(teacher_number) && IsWholeNumber(student_grade) && IsWholeNumber(StuRefNum);

        // Process the result_id and ready it for the database insert.
        int wasCalc = 0; // NOTE: 0 for false or not calculated

        // The text null or false clears the result. The text true, sent for a checked checkbox,
        // stores the ID with the highest cutoff, so defined IDs A, B and C in falling cutoff order
        // give 'A'. Any other text is stored as the chosen ID.
        if ((result_id == "null") || (result_id == "false"))
        {
            result_id = "NULL";
        }
        else if (result_id == "true")
        {
            // Get the first (highest) result id.
            string yearResultDefinitions_tbl_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

            string resultCutoffQuery = "SELECT ID , Name , Cutoff FROM " + yearResultDefinitions_tbl_name + " WHERE SubjectAreaID = '" + subject_area_id + "' ORDER BY Cutoff DESC;";
            DataTable dt_results = TelmeLio.DataAccess.RunSqlQuerywithDataTable(resultCutoffQuery);
            if (dt_results.Rows.Count > 0)
            {
                // With no defined results for the subject area, a checked box stores NULL, the
                // same as unchecked.
                result_id = "'" + dt_results.Rows[0]["ID"].ToString() + "'";
            }
            else
            {
                // No results are defined.
                result_id = "NULL";
            }
        }
        else
        {
            // result_id is cleaned again here in its original form, so result_id_string is not
            // what gets written.
            result_id = "'" + GalmeNia.Common_thread_safe.StringCleaner(result_id) + "'";
        }
        // END - Process the result_id and ready it for the database insert.

        // Create a message object to send back to the page.
        ReturnSavedStandBench messageObject = new ReturnSavedStandBench();
        teacher_name = System.Web.HttpUtility.UrlDecode(teacher_name);
        teacher_name = GalmeNia.Common_thread_safe.StringCleaner(teacher_name);
        if (result_percent != "")
        {
            result_percent = Convert.ToDouble(result_percent).ToString();
        }
        else
        {
            result_percent = "NULL";
        }

        // Create the SQL statements.
        string update_SQL_statement = "";
        string insert_SQL_statement = "";
        if (numbers_valid)
        {
            if (bench_id == "") // NOTE: No benchmarks specified, just save the standards.
            {
                // An update changes the ResultID, percent and teacher but leaves Comment and
                // IsCalculated as stored. A new row starts with IsCalculated 0.
                insert_SQL_statement = insert_SQL_statement + "INSERT INTO " + year_Gradebook_standard_results_tbl_name + " (SubjectAreaID, StandardID, StandardInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area_id + "', '" + standard_id + "', '" + StandardInstanceID + "', '" + result_date + "', " + result_id + ", " + result_percent + ", " + wasCalc.ToString() + ", " + teacher_number + ", '" + teacher_name + "', '" + result_term + "', " + student_grade + ", " + StuRefNum + ") "
                    + "ON DUPLICATE KEY UPDATE ResultID = " + result_id + " , ResultPercent = " + result_percent + " , TeacherNumber = " + teacher_number + " , Teacher = '" + teacher_name + "';";
            }
            else // Otherwise save the benchmark results.
            {
                insert_SQL_statement = insert_SQL_statement + "INSERT INTO " + year_benchmark_results_tbl_name + " (SubjectAreaID, StandardID, BenchmarkGroupID, BenchmarkID, BenchmarkInstanceID, Date, ResultID, ResultPercent, IsCalculated, TeacherNumber, Teacher, Term, GradeLevel, StuRefNum) VALUES ('" + subject_area_id + "', '" + standard_id + "', '" + bench_grp + "', '" + bench_id + "', '" + BenchmarkInstanceID + "', '" + result_date + "', " + result_id + ", " + result_percent + ", " + wasCalc.ToString() + ", " + teacher_number + ", '" + teacher_name + "','" + result_term + "', " + student_grade + ", " + StuRefNum + ") "
                    + "ON DUPLICATE KEY UPDATE ResultID = " + result_id + " , ResultPercent = " + result_percent + " , TeacherNumber = " + teacher_number + " , Teacher = '" + teacher_name + "';";
            }
        }
        // END - Create the SQL statement.

        int runf = 0;
        // Run the SQL statements.
        if ((update_SQL_statement != "") || (insert_SQL_statement != ""))
        {
            // Update text, which is empty here, comes before the insert text in the single
            // transaction call.
            runf = TelmeLio.DataAccess.RunNonQueryTransaction(update_SQL_statement + insert_SQL_statement);
        }
        // END - Run the SQL statements.

        // Check the result of the SQL transaction.
        if (runf > 0)
        {
            messageObject.Count = runf.ToString();
            messageObject.message = "OK";
            messageObject.StuRefNum = StuRefNum;
        }
        else
        {
            messageObject.Count = "0";
            messageObject.message = "Error";
            messageObject.StuRefNum = "";
        }
        // END - Check the result of the SQL transaction.

        // Send the message back to the page in the correct format.
        string return_this = Newtonsoft.Json.JsonConvert.SerializeObject(messageObject, Newtonsoft.Json.Formatting.Indented);
        HttpContext.Current.Response.Clear();
        HttpContext.Current.Response.ContentEncoding = Encoding.UTF8;
        HttpContext.Current.Response.ContentType = "application/json";
        HttpContext.Current.Response.Write(return_this);
        HttpContext.Current.Response.Flush();
        // SuppressContent plus CompleteRequest ends the request without the thread abort that
        // Response.End raises, while the JSON already written is still sent.
        HttpContext.Current.Response.SuppressContent = true;
        HttpContext.Current.ApplicationInstance.CompleteRequest();
        // END - Send the message back to the page in the correct format.
    }

    /// <summary>
    /// Shows the drop area and renders the selected form when the student has saved forms.
    /// Otherwise it shows the no-form panel and disables the term dropdown. Print stays disabled in
    /// both cases.
    /// </summary>
    protected void LoadGradeRows()
    {
        if (ddl_DesignForms.Items.Count > 0)
        {
            // Hide the no forms div and show the row div.
            btn_print.Enabled = false;
            ddl_assessment_set.Enabled = true;
            pnl_NoForm.Visible = false;
            pnl_DropArea.Visible = true;
            // A dropdown with items always has a selected item, the first one by default, so
            // SelectedItem is not null here.
            LoadForm(ddl_DesignForms.SelectedItem.Value);
        }
        else
        {
            // Hide the row div and show the no forms div.
            btn_print.Enabled = false;
            ddl_assessment_set.Enabled = false;
            pnl_NoForm.Visible = true;
            pnl_DropArea.Visible = false;
        }
    }

    /// <summary>
    /// Sends the current teacher's standard and then benchmark results to the office when
    /// DisplayTeacherToOfficeLink allows it. It refreshes the link text with the terms currently
    /// accepted. When access has been turned off, it hides the link and alerts instead.
    /// </summary>
    protected void lb_teacher_to_office_OnClick(Object sender, System.EventArgs e)
    {
        int current_teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();
        String tch_name = Convert.ToString(Session["TeacherName"]);

        if (DorneNia.Grades.DisplayTeacherToOfficeLink("GradesSB"))
        {
            // Standard results are sent before benchmark results, both tagged with the session
            // teacher's number and name.
            AldaTor.Gradebook.SendGradebookStandardResultsToOffice(current_teacher_num, tch_name);
            AldaTor.Gradebook.SendGradebookBenchmarkResultsToOffice(current_teacher_num, tch_name);
            string strTermsAvailable = AldaTor.Gradebook.GetGradeAcceptanceGrades();
            lb_teacher_to_office.Text = "Send Grades: " + strTermsAvailable + " <br> for All Courses to Office.";

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradesSentScript", "<script language='javascript'>alert('Grades have been imported to office.'); </script>", false);
        }
        else
        {
            // They don't have access so shut it off and error it.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradeAcceptanceScript", "<script language='javascript'>alert('Grade Acceptance is not active.'); </script>", false);
            ph_teacher_to_office.Visible = false;
            update_panel_links.Update();
        }
    }

    #endregion METHODS

    #region USER DEFINED OBJECTS

    /// <summary>
    /// Text holder for one stored result as the form renders it. IsCalculated and IsCBG hold True
    /// or False text for Convert.ToBoolean. Comment is set only by the comment loaders and stays
    /// null otherwise.
    /// </summary>
    public class StandBenchMarkResults
    {
        public string StuRefNum;
        public string ResultID;
        public string ResultPercent;
        public string IsCalculated;
        public string Comment;
        public string IsCBG;

        public StandBenchMarkResults()
        { }
    }

    /// <summary>
    /// Reply body of the save web methods, serialized to JSON: Count holds the transaction result
    /// or 0, message holds OK or Error, and StuRefNum holds the saved student or is empty on error.
    /// </summary>
    public class ReturnSavedStandBench
    {
        public string Count;
        public string message;
        public string StuRefNum;

        public ReturnSavedStandBench()
        { }
    }

    #endregion USER DEFINED OBJECTS

    /// <summary>
    /// Returns true for five Welsalio Story score codes, 99987 through 99991.
    /// CalculateBenchmarkResults treats those scores as not scored, so they add neither points nor
    /// weight.
    /// </summary>
    protected bool IsAWelsalioStorySpecialScore(string score)
    {
        bool bln = false;
        if ((score == "99991") || // Below l
        (score == "99990") || // Partial Credit.
        (score == "99989") || // Dropped.
        (score == "99988") || // NA
        (score == "99987"))   // Excused.
        {
            bln = true;
        }
        return bln;
    }

    /// <summary>
    /// True when the text parses as a 64-bit integer. Empty or null text, decimals such as 12.0 and
    /// values beyond the long range return false, while leading or trailing spaces and a sign are
    /// accepted.
    /// </summary>
    private static bool IsWholeNumber(string value)
    {
        long number;
        return long.TryParse(value, out number);
    }
}
