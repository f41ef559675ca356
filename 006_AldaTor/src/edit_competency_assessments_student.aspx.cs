/*
 * Shows one student's competency assessment results for one course section of the current teacher,
 * filtered by subject area, standard and benchmark group. On first load and on each dropdown
 * change, loader methods run in a fixed order: course sections, then subject areas (which split
 * the selected course value into hidden fields), standards, benchmark groups, benchmarks, students
 * and result definitions, and last the assessment grid with its result legend. Hidden fields, two
 * ViewState properties and several Session entries carry state between these steps and across
 * postbacks. Queries, legends and the publish button change with whether the fall school year is
 * 2019 or later, and office users get the page with editing disabled.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using TelmeLio;
using PrireTia;
using GalmeNia;
using AldaTor;
using Telerik.Web.UI;

public partial class edit_competency_assessments_student : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;
    protected System.Web.UI.WebControls.Label lbl_run_office_to_teacher;
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_courses_loaded;
    protected System.Web.UI.UpdatePanel update_panel_main;
    /// <summary>
    /// Course number, section ID, grade term code and section teacher number are set from the
    /// selected course value in LoadSubjectAreas and read back by the later loaders, so they must
    /// be filled before any of those run.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_course_number;
    protected System.Web.UI.WebControls.HiddenField hdn_course_section_id;
    protected System.Web.UI.WebControls.HiddenField hdn_course_section_teacher_number;
    protected System.Web.UI.WebControls.HiddenField hdn_grade_term_code;
    protected System.Web.UI.WebControls.HiddenField hdn_is_grade_scale_based;
    protected System.Web.UI.WebControls.HiddenField hdn_grade_calculation;
    protected System.Web.UI.WebControls.HiddenField hdn_grade_scale_max;
    protected System.Web.UI.WebControls.HiddenField hdn_assessment_calculation_type;
    protected System.Web.UI.WebControls.HiddenField hdn_subject_area_id;
    protected System.Web.UI.WebControls.HiddenField hdn_standard_id;
    protected System.Web.UI.WebControls.HiddenField hdn_benchmark_group_id;
    protected System.Web.UI.WebControls.HiddenField hdn_benchmark_id;
    protected System.Web.UI.WebControls.HiddenField hdn_assessment_id;
    /// <summary>
    /// The current row, column and result ID fields hold the cell being worked on in the grid;
    /// LoadAssessments resets the result ID to the text "null" on each reload.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_current_row_index;
    protected System.Web.UI.WebControls.HiddenField hdn_current_column_index;
    protected System.Web.UI.WebControls.HiddenField hdn_current_ddl_result_ID;
    protected System.Web.UI.WebControls.HiddenField hdn_assessment_area_name;
    protected System.Web.UI.WebControls.HiddenField hdn_formative_assessment_name;
    protected System.Web.UI.WebControls.Label lbl_course_grade;
    protected System.Web.UI.WebControls.DropDownList ddl_courses;
    protected System.Web.UI.WebControls.HiddenField hdn_course_grade_Orig;
    protected System.Web.UI.WebControls.Button btn_publish;
    protected System.Web.UI.WebControls.Label lbl_subject_area;
    protected System.Web.UI.WebControls.DropDownList ddl_subject_area;
    protected System.Web.UI.WebControls.Label lbl_standard;
    protected System.Web.UI.WebControls.DropDownList ddl_standard;
    protected System.Web.UI.WebControls.Label lbl_student;
    protected System.Web.UI.WebControls.DropDownList ddl_student;
    protected System.Web.UI.WebControls.Label lbl_benchmark_group;
    protected System.Web.UI.WebControls.DropDownList ddl_benchmark_group;
    protected System.Web.UI.WebControls.PlaceHolder ph_publish_info;
    protected System.Web.UI.WebControls.Label lbl_success_assignments;
    protected System.Web.UI.WebControls.Label lbl_success_missing_scores;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.GridView gv_main;
    protected System.Web.UI.WebControls.Panel pnl_legend1819;
    protected System.Web.UI.WebControls.Repeater rpt_legend1819;
    protected System.Web.UI.WebControls.Panel pnl_legend;
    protected System.Web.UI.WebControls.Repeater rpt_legend;
    protected System.Web.UI.WebControls.Panel pnl_noAssessmentsFound;
    protected System.Web.UI.WebControls.Label lbl_define_assessments;
    protected System.Web.UI.WebControls.Panel pnl_noResultsFound;
    protected System.Web.UI.WebControls.Label lbl_define_assessments_results;
    protected System.Web.UI.UpdatePanel update_panel_score_note;
    protected System.Web.UI.WebControls.Label lbl_score_note_student_name;
    protected System.Web.UI.WebControls.Label lbl_score_note_student_name_data;
    protected System.Web.UI.WebControls.Label lbl_score_note_score;
    protected System.Web.UI.WebControls.TextBox txt_score_note_score_data;
    protected System.Web.UI.WebControls.Label lbl_score_note_note;
    protected System.Web.UI.WebControls.TextBox txt_score_note_note;
    protected System.Web.UI.WebControls.Panel pnl_publish;
    protected System.Web.UI.UpdatePanel update_panel_publish;
    protected System.Web.UI.WebControls.Repeater rpt_students_publish;
    protected System.Web.UI.UpdatePanel update_panel_links;
    protected System.Web.UI.WebControls.PlaceHolder ph_show_hide_inactive_students;
    protected System.Web.UI.WebControls.LinkButton lb_show_hide_inactive_students;
    protected System.Web.UI.WebControls.LinkButton lb_Scores;
    protected System.Web.UI.WebControls.LinkButton lb_edit_score_note;
    protected System.Web.UI.WebControls.LinkButton lb_fill_score_column;
    protected System.Web.UI.WebControls.LinkButton lb_define_competency_areas;
    protected System.Web.UI.WebControls.LinkButton lb_edit_competency;

    /// <summary>
    /// Holds the fall year of the current school year in ViewState so it survives postbacks, since
    /// it is only computed on the first load. Reads as 0 before it is set, and 0 falls into every
    /// pre-2019 branch below.
    /// </summary>
    public int pSchoolYearAsOfFall
    {
        get
        {
            if (ViewState["pSchoolYearAsOfFall"] == null) { return 0; }
            else { return (int)ViewState["pSchoolYearAsOfFall"]; }
        }
        set { ViewState["pSchoolYearAsOfFall"] = value; }
    }
    /// <summary>
    /// The selected student's reference number, kept in ViewState under the key "StuRefNum";
    /// returns an empty string rather than null when nothing has been stored yet.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            var pStuRefNum = (string)ViewState["StuRefNum"];

            return pStuRefNum != null ? pStuRefNum : string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Passes on only text that parses as a long, written back in invariant digit form, so values
    /// put into SQL text are plain numbers; for example "42" gives "42", while "", "12a" or a value
    /// too large for a long give an empty string.
    /// </summary>
    protected static string ToSqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : string.Empty;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request; on postbacks the dropdown handlers reload what
        // they need, and control state comes back from ViewState.
        if (!IsPostBack)
        {
            // A substitute teacher (SubstituteNumber above zero) without gradebook access is sent
            // to the not-authorized page; Response.Redirect with one argument ends the request, so
            // nothing below runs for them.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0)
            { if (Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false) { System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); } }

            // Courses must be bound first, because every later loader reads ddl_courses or the
            // hidden fields that LoadSubjectAreas fills from it.
            LoadCourses();
            pnl_legend1819.Visible = false;
            pnl_legend.Visible = false;

            // With no course sections for this teacher, only the "no courses" panel is shown and
            // none of the other loaders run.
            if (ddl_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                // The licence stores a two-digit year, so for example 19 becomes 2019, which then
                // selects the 2019-and-later queries throughout the page.
                this.pSchoolYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

                string cname = Session["CourseNumberSection"].ToString();

                // Reselects the course the user last picked, which the course dropdown handler
                // stores in Session["CourseNumberSection"].
                if (cname != "")
                {
                    ddl_courses.SelectedValue = cname;
                }

                // Order matters: subject areas parse the course value into hidden fields,
                // standards and benchmark groups filter by those fields, and benchmarks filter by
                // the standard and group just selected.
                LoadSubjectAreas();
                LoadStandards();
                LoadBenchmarkGroups();
                LoadBenchmarks();

                int teacherNum = Gradebook.GetCurrentTeacherNum();
                // The teacher preference is keyed by the spring year, one more than the fall year
                // (fall 2019 gives 2020), and by the building number padded to three digits, such
                // as "7" becoming "007".
                int schoolYearAsOfSpring = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
                string buildingNumString = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

                // When the preference to hide inactive students is on, the link offers the
                // opposite action, "Show Inactive Students", and vice versa.
                if (Common.LoadPreferenceTeacher("HideInactiveStudentsCBG", true, teacherNum, buildingNumString, schoolYearAsOfSpring) == true)
                {
                    lb_show_hide_inactive_students.Text = "Show Inactive Students";
                }
                else
                {
                    lb_show_hide_inactive_students.Text = "Hide Inactive Students";
                }

                LoadStudents();

                LoadResultDefs();

                // The school's own words for assessment areas and formative assessments are kept
                // in hidden fields for the client and used to label the standard dropdown and the
                // two links.
                string sArea = Session["CBGAssessmentAreaTerminology"].ToString();
                string sAssessment = Session["CBGFormativeAssessmentTerminology"].ToString();

                this.hdn_assessment_area_name.Value = sArea;
                this.hdn_formative_assessment_name.Value = sAssessment;

                this.lbl_standard.Text = sArea;

                this.lb_define_competency_areas.Text = "Define " + sAssessment;
                this.lb_edit_competency.Text = "Score " + sAssessment;

                // The first student is picked by default and stored in pStuRefNum; with no
                // students the page shows the "no assessments" panel and disables publishing.
                if (ddl_student.Items.Count > 0)
                {
                    ddl_student.SelectedIndex = 0;
                    pStuRefNum = ddl_student.SelectedValue;
                    
                    // The table in Session["Competency_resultdefsByStudent"] is read right after
                    // LoadResultDefs runs; if it has no rows the grid is not loaded, the "no
                    // results defined" panel is shown and publishing is disabled.
                    System.Data.DataTable dtRD = (System.Data.DataTable)Session["Competency_resultdefsByStudent"];

                    if (dtRD.Rows.Count > 0)
                    {
                        LoadAssessments();
                        this.pnl_main.Visible = true;
                        this.pnl_noResultsFound.Visible = false;
                    }
                    else
                    {
                        this.pnl_main.Visible = false;
                        this.pnl_noResultsFound.Visible = true;
                        btn_publish.Enabled = false;
                    }
                }
                else
                {
                    this.pnl_main.Visible = false;
                    this.pnl_noAssessmentsFound.Visible = true;
                    btn_publish.Enabled = false;
                }
            }

            // Any nonzero OfficeUserID means an office user is viewing the teacher's gradebook, so
            // the editing controls are switched off after everything has been loaded.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }

            // Runs last so the publish button is hidden for years before 2019 whatever the earlier
            // steps set it to.
            ManageControls1819();
            this.update_panel_links.Update();
            this.update_panel_main.Update();
        }
    }

    /// <summary>
    /// Publishing exists only for school years starting in fall 2019 or later; for earlier years,
    /// including an unset year of 0, the button is hidden.
    /// </summary>
    protected void ManageControls1819()
    {
        if (this.pSchoolYearAsOfFall < 2019)
        {
            this.btn_publish.Visible = false;
        }
    }

    /// <summary>
    /// Makes the page read-only by disabling the whole main panel and the score-note and
    /// fill-column links, then refreshes both update panels so the change reaches the browser
    /// during an asynchronous postback.
    /// </summary>
    protected void DisableControls()
    {
        pnl_main.Enabled = false;
        lb_edit_score_note.Enabled = false;
        lb_fill_score_column.Enabled = false;
        this.update_panel_main.Update();
        this.update_panel_links.Update();
    }

    /// <summary>
    /// Fills the course dropdown with the teacher's sections, including inactive ones and secondary
    /// sections, each item's value being the "CourseNumberSection" key that LoadSubjectAreas later
    /// splits apart.
    /// </summary>
    protected void LoadCourses()
    {
        int teacherNum = Gradebook.GetCurrentTeacherNum();
        bool incExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool incInactive = true;
        int currentTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        System.Data.DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacherNum, incInactive, currentTermCode, incExams, 0);
        // Marks every loaded row as unchanged first; Delete on an added row removes it at once and
        // shifts the indexes, while Delete on an unchanged row only marks it, so the index loop
        // below visits every row.
        dt.AcceptChanges();

        for (int x = 0; x < dt.Rows.Count; x++)
        {
            int dbTeacherNumber = Convert.ToInt32(dt.Rows[x]["TeacherNumber"]);
            int coteacherGradebook = Convert.ToInt32(dt.Rows[x]["Teacher2GradebookAccess"]);

            // A row whose primary teacher is someone else is dropped when that section has
            // Teacher2GradebookAccess set to 1, so the current teacher sees only the sections kept
            // by this rule.
            if (teacherNum != dbTeacherNumber)
            {
                if (coteacherGradebook == 1) { dt.Rows[x].Delete(); } //remove from data table, coteacher is only supported for 1 row each
            }
        }

        // The second AcceptChanges actually removes the rows marked deleted, so they are not bound
        // to the dropdown.
        dt.AcceptChanges();

        ddl_courses.DataSource = dt;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Stores the new course in session so the next first load reselects it, then reruns the whole
    /// loader chain in the same order as Page_Load, because every later list depends on the course
    /// section.
    /// </summary>
    protected void ddl_course_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        string cname = ddl_courses.SelectedValue;
        Session["CourseNumberSection"] = cname;

        hdn_course_grade_Orig.Value = ddl_courses.SelectedValue;

        LoadSubjectAreas();
        LoadStandards();
        LoadBenchmarkGroups();
        LoadBenchmarks();
        LoadStudents();
        LoadResultDefs();
        LoadAssessments();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }

        // Publish details belong to the previous selection, so they are hidden on every change.
        ph_publish_info.Visible = false;

        this.update_panel_links.Update();
        this.update_panel_main.Update();
    }

    /// <summary>
    /// Splits the selected course value of the form "&lt;course&gt;X&lt;section&gt;Y&lt;term&gt;"
    /// into its parts, stores them in the hidden fields, and binds the subject areas defined for
    /// that section.
    /// </summary>
    protected void LoadSubjectAreas()
    {
        string tSubject = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_subjectareas");

        string cgSelectedValue = ddl_courses.SelectedValue;

        System.Data.DataTable dt = new System.Data.DataTable();

        // Values starting with "G" are not parsed; the dropdown is then bound to an empty table
        // and the hidden fields keep whatever values they held before.
        if (cgSelectedValue.Substring(0, 1) != "G")
        {
            // Worked example for "1234X5Y2": p1 is 4 and p2 is 6, so the course number is "1234",
            // the section is the 1 character from index 5 ("5"), and the term is the 1 character
            // from index 7 ("2").
            int p1 = cgSelectedValue.IndexOf("X");
            int x1 = p1 + 1;
            int p2 = cgSelectedValue.IndexOf("Y");
            int x2 = p2 + 1;
            int topLevel = cgSelectedValue.Length;
            int courseNumber = Convert.ToInt32(cgSelectedValue.Substring(0, p1));
            int courseSectionId = Convert.ToInt32(cgSelectedValue.Substring(x1, p2 - x1));
            int gradeTermCode = Convert.ToInt32(cgSelectedValue.Substring(x2, topLevel - x2));
            // The section's own teacher is looked up because it can differ from the signed-in
            // teacher; LoadAssessments reads scores recorded under this number.
            int teacherNumber = Gradebook.GetCourseSectionTeacherNumber(courseNumber, courseSectionId);

            this.hdn_course_number.Value = courseNumber.ToString();
            this.hdn_course_section_id.Value = courseSectionId.ToString();
            this.hdn_grade_term_code.Value = gradeTermCode.ToString();
            this.hdn_course_section_teacher_number.Value = teacherNumber.ToString();

            string sqlSubject = "";

            // From fall 2019 onward subject areas are also kept per grade term, so the query adds
            // GradeTermCode; earlier years match on course and section only.
            if (this.pSchoolYearAsOfFall >= 2019)
            {
                sqlSubject = "SELECT * " +
                                    "FROM " + tSubject + " " +
                                    "WHERE CourseNumber = " + courseNumber.ToString() + " " +
                                        "AND SectionID = " + courseSectionId.ToString() + " " +
                                        "AND GradeTermCode = " + gradeTermCode.ToString() + " " +
                                    "ORDER BY ID;";
            }
            else
            {
                sqlSubject = "SELECT * " +
                                    "FROM " + tSubject + " " +
                                    "WHERE CourseNumber = " + courseNumber.ToString() + " " +
                                        "AND SectionID = " + courseSectionId.ToString() + " " +
                                    "ORDER BY ID;";
            }

            dt = DataAccess.RunSqlQuerywithDataTable(sqlSubject);

            // A section with no subject areas gets a default one with ID 1, named after the
            // course's dropdown text passed through StringCleaner.
            if (dt.Rows.Count < 1)
            {
                string strInsertDefaultSubjects = "";

                if (this.pSchoolYearAsOfFall >= 2019)
                {
                    strInsertDefaultSubjects = "INSERT INTO " + tSubject + " " +
                        "(CourseNumber, SectionID, GradeTermCode, ID, Name) " +
                        "VALUES (" + courseNumber.ToString() +
                        ", " + courseSectionId.ToString() +
                        ", " + gradeTermCode.ToString() +
                        ", '1', '" + Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) +
                        "')";
                }
                else
                {
                    strInsertDefaultSubjects = "INSERT INTO " + tSubject + " " +
                        "(CourseNumber, SectionID, ID, Name) " +
                        "VALUES (" + courseNumber.ToString() +
                        ", " + courseSectionId.ToString() +
                        ", '1', '" + Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) +
                        "')";
                }

                DataAccess.RunNonQueryTransaction(strInsertDefaultSubjects);
            }
        }

        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = dt;
        ddl_subject_area.DataBind();
    }

    /// <summary>
    /// Binds the standards of the current section, sorted by name, using the numbers held in the
    /// hidden fields; a standard ID of "0" stands for "All" in the later filters.
    /// </summary>
    protected void LoadStandards()
    {
        string tStandard = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");

        string courseNumber = ToSqlNumber(this.hdn_course_number.Value);
        string courseSectionId = ToSqlNumber(this.hdn_course_section_id.Value);
        string gradeTermCode = ToSqlNumber(this.hdn_grade_term_code.Value);

        string sql = "";

        if (this.pSchoolYearAsOfFall >= 2019)
        {
            sql = "SELECT SubjectAreaID " +
                        ", ID " +
                        ", Name " +
                        "FROM " + tStandard + " " +
                        "WHERE CourseNumber = " + courseNumber + " " +
                            "AND SectionID = " + courseSectionId + " " +
                            "AND GradeTermCode = " + gradeTermCode + " " +
                        "ORDER BY Name;";
        }
        else
        {
            sql = "SELECT SubjectAreaID " +
                        ", ID " +
                        ", Name " +
                        "FROM " + tStandard + " " +
                        "WHERE CourseNumber = " + courseNumber + " " +
                            "AND SectionID = " + courseSectionId + " " +
                         "ORDER BY Name;";
        }

        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // With no standards there is nothing to filter by active status, so the show/hide inactive
        // students link is hidden and its update panel refreshed.
        if (dt.Rows.Count == 0)
        {
            this.ph_show_hide_inactive_students.Visible = false;
            this.update_panel_links.Update();
        }
        
        ddl_standard.DataTextField = "Name";
        ddl_standard.DataValueField = "ID";
        ddl_standard.DataSource = dt;
        ddl_standard.DataBind();

        // The "All" entry with value "0" is added only when there are two or more standards; with
        // a single standard that standard stays selected, and with none the dropdown is empty.
        if (dt.Rows.Count > 1)
        {
            ddl_standard.Items.Insert(0, new ListItem("All", "0"));
        }
    }

    /// <summary>
    /// Binds the benchmark groups of the current section, making sure at least one group exists.
    /// </summary>
    protected void LoadBenchmarkGroups()
    {
        string tBenchmarkGroup = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkgroups");

        string courseNumber = ToSqlNumber(this.hdn_course_number.Value);
        string courseSectionId = ToSqlNumber(this.hdn_course_section_id.Value);
        string gradeTermCode = ToSqlNumber(this.hdn_grade_term_code.Value);

        string sql = "";

        if (this.pSchoolYearAsOfFall >= 2019)
        {
            sql = "SELECT ID " +
                        ", Name " +
                        "FROM " + tBenchmarkGroup + " " +
                        "WHERE CourseNumber = " + courseNumber + " " +
                            "AND SectionID = " + courseSectionId + " " +
                            "AND GradeTermCode = " + gradeTermCode + " " +
                        "ORDER BY ID;";
        }
        else
        {
            sql = "SELECT ID " +
                        ", Name " +
                        "FROM " + tBenchmarkGroup + " " +
                        "WHERE CourseNumber = " + courseNumber + " " +
                            "AND SectionID = " + courseSectionId + " " +
                        "ORDER BY ID;";
        }

        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // When the section has no benchmark group, a default group with ID 1, named after the
        // course text, is inserted.
        if (dt.Rows.Count < 1)
        {
            string strInsertDefaultBenchmarkGroup = "";

            if (this.pSchoolYearAsOfFall >= 2019)
            {
                strInsertDefaultBenchmarkGroup = "INSERT INTO " + tBenchmarkGroup + " " +
                   "(CourseNumber, SectionID, GradeTermCode, ID, Name) " +
                   "VALUES (" + courseNumber +
                   ", " + courseSectionId +
                   ", " + gradeTermCode +
                   ", '1', '" + Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) +
                   "')";
            }
            else
            {
                strInsertDefaultBenchmarkGroup = "INSERT INTO " + tBenchmarkGroup + " " +
                    "(CourseNumber, SectionID, ID, Name) " +
                    "VALUES (" + courseNumber +
                    ", " + courseSectionId +
                    ", '1', '" + Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) +
                    "')";
            }

            DataAccess.RunNonQueryTransaction(strInsertDefaultBenchmarkGroup);
        }

        // The query runs again so that a default group inserted just above is part of the bound
        // list and becomes the selected value that LoadBenchmarks and LoadAssessments filter on.
        dt = DataAccess.RunSqlQuerywithDataTable(sql);

        ddl_benchmark_group.DataTextField = "Name";
        ddl_benchmark_group.DataValueField = "ID";
        ddl_benchmark_group.DataSource = dt;
        ddl_benchmark_group.DataBind();
    }

    /// <summary>
    /// Builds the student's assessment grid for the chosen subject area, standard and benchmark
    /// group, then the result legend, and sets the panels and publish button from what was found.
    /// </summary>
    protected void LoadAssessments()
    {
        string tStudent = SqlTableDefinitions.GetAYearTablename("Students");
        string tGrade = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string tResult = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string tStandard = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string tBenchmark = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string tBenchmarkresult = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");
        string tAssessment = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string tSbResultdefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");

        // The text "null" clears the result ID chosen on an earlier grid, so no old selection
        // carries over into the new one.
        this.hdn_current_ddl_result_ID.Value = "null";

        bool isCBGSortAssessmentName = Convert.ToBoolean(Session["IsCBGSortAssessmentName"]);
        bool isCBGSortNewestOldest = Convert.ToBoolean(Session["IsCBGSortNewestOldest"]);
        string sAssessment = Session["CBGFormativeAssessmentTerminology"].ToString();

        // Current dropdown selections are copied into hidden fields so client script and later
        // postbacks see the same filter the grid was built with.
        string selectedSubjectAreaId = this.ddl_subject_area.SelectedValue;
        this.hdn_subject_area_id.Value = selectedSubjectAreaId;
        string selectedBenchmarkGroupId = this.ddl_benchmark_group.SelectedValue;
        this.hdn_benchmark_group_id.Value = selectedBenchmarkGroupId;
        string selectedStandardId = this.ddl_standard.SelectedValue;
        this.hdn_standard_id.Value = selectedStandardId;
        string selectedStuRefNum = this.ddl_student.SelectedValue;

        // Both a standard (which may be "0" for All) and a student must be selected; otherwise the
        // "no assessments" panel replaces the grid and publishing is disabled.
        if (selectedStandardId.Length > 0 && selectedStuRefNum.Length > 0)
        {
            // The hidden fields are expected to hold numbers from LoadSubjectAreas;
            // Convert.ToInt32 throws on text that is not a number.
            int courseNumber = Convert.ToInt32(this.hdn_course_number.Value);
            int courseSectionId = Convert.ToInt32(this.hdn_course_section_id.Value);
            int gradeTermCode = Convert.ToInt32(this.hdn_grade_term_code.Value);
            int teacherNumber = Convert.ToInt32(this.hdn_course_section_teacher_number.Value);

            string sql = "";

            if (this.pSchoolYearAsOfFall >= 2019)
            {
                // Returns one row for each assessment under each matching benchmark, with its full
                // name built as "standard-> benchmark-> assessment". Outer joins keep assessments
                // the student has no score for, with result ID, color, value and flags reading 0
                // through IFNULL.
                sql = "SELECT DISTINCT st.Grade " +
                            ", CONCAT(s.Name, '-> ', b.Name, '-> ', a.Name) AS FullAssessmentName " +
                            ", b.SubjectAreaID " +
                            ", b.StandardID " +
                            ", b.BenchmarkGroupID " +
                            ", b.ID AS BenchmarkID " +
                            ", br.ScoreNote " +
                            ", IFNULL(rd.ID, 0) AS ResultID " +
                            ", IFNULL(rd.ResultColor, 0) AS ResultColor " +
                            ", IFNULL(rd.Value, 0) AS ResultValue " +
                            ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(rd.Value, 1) END) AS ValueDisplay " +
                            ", IFNULL(rd.IsProficiencyTarget, 0) AS IsProficiencyTarget " +
                            ", (CASE WHEN rd.IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
                            ", rd.SB_ID " +
                            ", IFNULL(rd.IsNotUsedInCalculation, 0) AS IsNotUsedInCalculation " +
                            ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay " +
                            ", sbrd.Name AS SB_Name " +
                            ", sbrd.Cutoff AS SB_Cutoff " +
                            ", sbrd.SubjectAreaID ";

                //Result Display Name and Description Base Calculation 0= Value, 1= Name, 2= None
                switch (Convert.ToInt32(Session["CBGResultDisplay"]))
                {
                    // The extra ResultNameDescription column follows the CBGResultDisplay setting:
                    // 0 shows the value with one decimal (blank for results not used in
                    // calculation), 1 shows the result name, 2 shows nothing, and any other
                    // setting adds no such column.
                    case 0:
                        sql += ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(rd.Value, 1) END) AS ResultNameDescription ";
                        break;
                    case 1:
                        sql += ", rd.Name AS ResultNameDescription ";
                        break;
                    case 2:
                        sql += ", '' AS ResultNameDescription ";
                        break;
                }

                // The calculated and dropped columns are fixed as zero or empty so the grid always
                // has those fields bound.
                sql = sql +
                            ", s.Name AS StandardName " +
                            ", b.Name AS BenchmarkName " +
                            ", b.AssessmentCount " +
                            ", b.CategoryID " +
                            ", b.AssignmentID " +
                            ", b.AssessmentCalculationType " +
                            ", b.CalculateOption " +
                            ", b.HighScoresToUse " +
                            ", b.RecentScores " +
                            ", b.DecayingAverage " +
                            ", b.ProficiencyTargetNumber " +
                            ", b.SubjectAreaID_SB " +
                            ", b.StandardID_SB " +
                            ", b.BenchmarkGroupID_SB " +
                            ", b.BenchmarkID_SB " +
                            ", b.EndOfTermDate " +
                            ", a.Name AS AssessmentName " +
                            ", a.AssessmentID " +
                            ", a.AssessmentDate " +
                            ", 0 AS DroppedAssessment " +
                            ", 0 AS IsLockedCalculatedResult " +
                            ", 0 AS CalculatedResultID " +
                            ", '' AS CalculatedResultColor " +
                            ", 0 AS CalculatedResultValue " +
                            ", g.IsStudentStillInClass " +
                            "FROM " + tStudent + " st " +
                            "JOIN " + tGrade + " g ON st.StuRefNum = g.StuRefNum " +
                            "JOIN " + tStandard + " s ON s.CourseNumber = g.CourseNumber AND s.SectionID = g.SectionID " +
                            "JOIN " + tBenchmark + " b ON b.CourseNumber = s.CourseNumber AND b.SectionID = s.SectionID AND b.GradeTermCode = s.GradeTermCode AND b.SubjectAreaID = s.SubjectAreaID AND b.StandardID = s.ID " +
                            "JOIN " + tAssessment + " a ON a.CourseNumber = b.CourseNumber AND a.SectionID = b.SectionID AND a.GradeTermCode = b.GradeTermCode AND a.SubjectAreaID = b.SubjectAreaID AND a.StandardID = b.StandardID AND a.BenchmarkGroupID = b.BenchmarkGroupID AND a.BenchmarkID = b.ID " +
                            "LEFT JOIN " + tBenchmarkresult + " br ON br.CourseNumber = a.CourseNumber AND br.SectionID = a.SectionID AND br.GradeTermCode = a.GradeTermCode AND br.SubjectAreaID = a.SubjectAreaID AND br.StandardID = a.StandardID AND br.BenchmarkGroupID = a.BenchmarkGroupID AND br.BenchmarkID = a.BenchmarkID AND br.AssessmentID = a.AssessmentID AND br.StuRefNum = g.StuRefNum AND br.TeacherNumber = " + teacherNumber.ToString() + " " +
                            "LEFT JOIN " + tResult + " rd ON br.CourseNumber = rd.CourseNumber AND br.SectionID = rd.SectionID AND br.GradeTermCode = rd.GradeTermCode AND br.SubjectAreaID = rd.SubjectAreaID AND br.ResultID = rd.ID " +
                            "LEFT JOIN " + tSbResultdefs + " sbrd ON rd.SB_ID = sbrd.ID AND rd.SubjectAreaID = sbrd.SubjectAreaID " +
                            "WHERE b.CourseNumber = " + courseNumber.ToString() + " AND b.SectionID = " + courseSectionId.ToString() + " AND b.GradeTermCode = " + gradeTermCode.ToString() + " AND b.SubjectAreaID = '" + Common_thread_safe.StringCleaner(selectedSubjectAreaId) + "' ";

                // A standard ID of "0" is the "All" entry, so no standard filter is added and
                // every standard in the subject area is listed.
                if (selectedStandardId != "0")
                {
                    sql = sql + "AND b.StandardID = '" + Common_thread_safe.StringCleaner(selectedStandardId) + "' ";
                }

                sql = sql + "AND b.BenchmarkGroupID = '" + Common_thread_safe.StringCleaner(selectedBenchmarkGroupId) + "' AND g.StuRefnum = " + ToSqlNumber(selectedStuRefNum) + " " +
                                 "ORDER BY a.SubjectAreaID, s.Name, b.Name";

                // Sorting by assessment name overrides the newest-first setting; without either,
                // assessments run oldest first, and AssessmentID breaks ties between assessments
                // with the same date.
                if (isCBGSortAssessmentName == true)
                {
                    sql += ", a.Name;";
                }
                else if (isCBGSortNewestOldest == true)
                {
                    sql += ", a.AssessmentDate DESC, a.AssessmentID ASC;";
                }
                else
                {
                    sql += ", a.AssessmentDate ASC, a.AssessmentID ASC;";
                }
            }
            else
            {
                // Before 2019 the grid gets only the student's own row, with zeroed locked and
                // calculated result columns.
                sql = "SELECT DISTINCT st.StuRefNum " +
                            ", st.Grade " +
                            ", 0 AS IsLockedResult " +
                            ", 0 AS CalculatedResultID " +
                            ", 0 AS CalculatedResultColor " +
                            ", 0 AS CalculatedResultValue " +
                            ", g.IsStudentStillInClass " +
                            "FROM " + tStudent + " st " +
                            "JOIN " + tGrade + " g ON st.StuRefNum = g.StuRefNum " +
                            "WHERE g.CourseNumber = " + courseNumber.ToString() + " AND g.SectionID = " + courseSectionId.ToString() + " AND g.StuRefnum = " + ToSqlNumber(selectedStuRefNum) + " ";
            }

            System.Data.DataTable dtMain = DataAccess.RunSqlQuerywithDataTable(sql);

            // The first grid column's header uses the school's term for formative assessments.
            this.gv_main.Columns[0].HeaderText = sAssessment;
            this.gv_main.DataSource = dtMain;
            this.gv_main.DataBind();

            string sqlResults = "";

            if (this.pSchoolYearAsOfFall >= 2019)
            {
                // Reads every result definition for the section, highest value first, to fill the
                // legend with the same display columns as the grid.
                sqlResults = "SELECT rd.ID " +
                                    ", rd.Name " +
                                    ", rd.Description " +
                                    ", rd.ResultColor " +
                                    ", rd.Value " +
                                    ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(rd.Value, 1) END) AS ValueDisplay " +
                                    ", rd.IsProficiencyTarget" +
                                    ", (CASE WHEN rd.IsProficiencyTarget = 1 THEN 'Yes' ELSE 'No' END) AS IsProficiencyTargetDisplay " +
                                    ", rd.SB_ID " +
                                    ", rd.IsNotUsedInCalculation" +
                                    ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN 'Yes' ELSE 'No' END) AS IsNotUsedInCalculationDisplay ";

                //Result Display Name and Description Base Calculation 0= Value, 1= Name, 2= None
                switch (Convert.ToInt32(Session["CBGResultDisplay"]))
                {
                    case 0:
                        sqlResults += ", (CASE WHEN rd.IsNotUsedInCalculation = 1 THEN '' ELSE FORMAT(rd.Value, 1) END) AS ResultNameDescription ";
                        break;
                    case 1:
                        sqlResults += ", rd.Name AS ResultNameDescription ";
                        break;
                    case 2:
                        sqlResults += ", '' AS ResultNameDescription ";
                        break;
                }

                sqlResults = sqlResults +
                                    "FROM " + tResult + " rd " +
                                    "WHERE rd.CourseNumber = " + courseNumber.ToString() + " AND rd.SectionID = " + courseSectionId.ToString() + " AND rd.GradeTermCode = " + gradeTermCode.ToString() + " " +
                                    "ORDER BY rd.Value DESC, ValueDisplay DESC;";
            }
            else
            {
                // Pre-2019 definitions have no values or flags, so fixed placeholder columns are
                // returned, keeping the same column names as the later query for the bindings.
                sqlResults = "SELECT rd.ID " +
                                    ", rd.Name " +
                                    ", rd.Description " +
                                    ", rd.ResultColor " +
                                    ", 0 AS Value " +
                                    ", 0 AS IsProficiencyTarget " +
                                    ", 'No' AS IsProficiencyTargetDisplay " +
                                    ", '' AS SB_ID " +
                                    ", '' AS SB_Name" +
                                    ", 0 AS IsNotUsedInCalculation " +
                                    ", 'No' AS IsNotUsedInCalculationDisplay " +
                                    ", 0 AS SB_Cutoff " +
                                    "FROM " + tResult + " rd " +
                                    "WHERE rd.CourseNumber = " + courseNumber.ToString() + " AND rd.SectionID = " + courseSectionId.ToString() + " " +
                                    "ORDER BY rd.ID;";
            }

            System.Data.DataTable dtResults = DataAccess.RunSqlQuerywithDataTable(sqlResults);

            // The legend repeater matches the year: rpt_legend for 2019 onward, rpt_legend1819 for
            // earlier years; with no definitions neither repeater is bound.
            if (dtResults.Rows.Count > 0)
            {
                if (this.pSchoolYearAsOfFall >= 2019)
                {
                    this.pnl_legend1819.Visible = false;
                    this.pnl_legend.Visible = true;
                    this.rpt_legend.DataSource = dtResults;
                    this.rpt_legend.DataBind();
                }
                else
                {
                    this.pnl_legend.Visible = false;
                    this.pnl_legend1819.Visible = true;
                    this.rpt_legend1819.DataSource = dtResults;
                    this.rpt_legend1819.DataBind();
                }
            }

            this.SetNoteIndicators();

            this.pnl_noAssessmentsFound.Visible = false;
            this.pnl_main.Visible = true;
            this.pnl_legend.Visible = true;

            // Publishing needs at least one row, and the first row's IsStudentStillInClass decides
            // for the whole grid, as every row belongs to the same student.
            if (dtMain.Rows.Count > 0)
            {
                bool isStudentStillInClass = Convert.ToBoolean(dtMain.Rows[0]["IsStudentStillInClass"]);

                if (isStudentStillInClass == true)
                {
                    this.btn_publish.Enabled = true;
                }
                else
                {
                    this.btn_publish.Enabled = false;
                }
            }
            else
            {
                btn_publish.Enabled = false;
            }
        }
        else
        {
            this.pnl_noAssessmentsFound.Visible = true;
            this.pnl_main.Visible = false;
            this.pnl_legend.Visible = false;
            btn_publish.Enabled = false;
        }

        this.update_panel_main.Update();
    }

    /// <summary>
    /// A new subject area changes which standards, result definitions, groups and benchmarks apply,
    /// so all of them and the students are reloaded before the grid; standards come before
    /// benchmarks because benchmarks filter by the standard selection.
    /// </summary>
    protected void ddl_subject_area_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        this.ph_publish_info.Visible = false;
        LoadStandards();
        LoadResultDefs();
        LoadBenchmarkGroups();
        LoadBenchmarks();
        LoadStudents();
        LoadAssessments();
    }

    /// <summary>
    /// Changing the standard only changes the grid filter, so just the assessments are reloaded,
    /// and read-only mode is applied again for office users.
    /// </summary>
    protected void ddl_standard_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        this.ph_publish_info.Visible = false;
        LoadAssessments();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// The chosen student is saved to pStuRefNum in ViewState before the grid is rebuilt for them.
    /// </summary>
    protected void ddl_student_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        this.ph_publish_info.Visible = false;
        pStuRefNum = ddl_student.SelectedValue;
        LoadAssessments();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Loads the benchmarks matching the current section, standard and benchmark group and keeps
    /// them in Session["CompetencyBenchmarksByStudentDataTable"]; the dropdown values are passed
    /// through StringCleaner and the section numbers through ToSqlNumber first.
    /// </summary>
    protected void LoadBenchmarks()
    {
        string tBenchmark = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        string selectedSubjectAreaID = Common_thread_safe.StringCleaner(this.ddl_subject_area.SelectedValue);
        string selectedStandardID = Common_thread_safe.StringCleaner(this.ddl_standard.SelectedValue);
        string selectedBenchmarkGroupID = Common_thread_safe.StringCleaner(this.ddl_benchmark_group.SelectedValue);

        string courseNumber = ToSqlNumber(this.hdn_course_number.Value);
        string courseSectionId = ToSqlNumber(this.hdn_course_section_id.Value);
        string gradeTermCode = ToSqlNumber(this.hdn_grade_term_code.Value);

        // Course values starting with "G" are skipped, and the session table then keeps whatever
        // it held before.
        if (ddl_courses.SelectedValue.Substring(0, 1) != "G")
        {
            string sql = "";

            if (this.pSchoolYearAsOfFall >= 2019)
            {
                sql = "SELECT CourseNumber " +
                            ", SectionID " +
                            ", SubjectAreaID " +
                            ", StandardID " +
                            ", BenchmarkGroupID " +
                            ", ID AS BenchmarkID " +
                            ", Name " +
                            ", AssessmentCount " +
                            ", CategoryID " +
                            ", AssignmentID " +
                            ", AssessmentCalculationType " +
                            ", CalculateOption " +
                            ", HighScoresToUse " +
                            ", RecentScores " +
                            ", DecayingAverage " +
                            ", ProficiencyTargetNumber " +
                            ", SubjectAreaID_SB " +
                            ", StandardID_SB " +
                            ", BenchmarkGroupID_SB " +
                            ", BenchmarkID_SB " +
                            ", EndOfTermDate " +
                            "FROM " + tBenchmark + " " +
                            "WHERE CourseNumber = " + courseNumber + " " +
                            "AND SectionID = " + courseSectionId + " " +
                            "AND GradeTermCode = " + gradeTermCode + " ";

                // As in LoadAssessments, a standard ID of "0" means all standards, so no
                // StandardID filter is added.
                if (selectedStandardID != "0")
                {
                    sql = sql + "AND StandardID = '" + selectedStandardID + "' ";
                }

                sql = sql + "AND BenchmarkGroupID = '" + selectedBenchmarkGroupID + "' ORDER BY StandardID, BenchmarkID;";
            }
            else
            {
                // Pre-2019 rows get zero or empty placeholders for the calculation and mapping
                // columns, so the stored table has the same column names in both cases.
                sql = "SELECT CourseNumber " +
                            ", SectionID " +
                            ", SubjectAreaID " +
                            ", StandardID " +
                            ", BenchmarkGroupID " +
                            ", ID AS BenchmarkID " +
                            ", Name " +
                            ", AssessmentCount " +
                            ", 0 AS CategoryID" +
                            ", 0 AS AssignmentID" +
                            ", 0 AS AssessmentCalculationType" +
                            ", 0 AS CalculateOption" +
                            ", 0 AS HighScoresToUse" +
                            ", 0 AS RecentScores" +
                            ", 0 AS DecayingAverage" +
                            ", 0 AS ProficiencyTargetNumber" +
                            ", '' AS SubjectAreaID_SB" +
                            ", '' AS StandardID_SB" +
                            ", '' AS BenchmarkGroupID_SB" +
                            ", '' AS BenchmarkID_SB" +
                            ", '' AS EndOfTermDate " +
                            "FROM " + tBenchmark + " " +
                            "WHERE CourseNumber = " + courseNumber + " " +
                                "AND SectionID = " + courseSectionId + " ";

                if (selectedStandardID != "0")
                {
                    sql = sql + "AND StandardID = '" + selectedStandardID + "' ";
                }

                sql = sql + "AND BenchmarkGroupID = '" + selectedBenchmarkGroupID + "' ORDER BY StandardID, BenchmarkID;";
            }

            System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

            Session["CompetencyBenchmarksByStudentDataTable"] = dt;
        }
    }
}
