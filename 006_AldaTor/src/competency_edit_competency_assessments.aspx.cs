/*
 * Drives a teacher's competency-scoring page: a cascade of dropdowns narrows course section,
 * subject area, standard, benchmark group and benchmark, and the matching assessments are then
 * loaded for scoring. The course value the teacher picks is split into number, section and term,
 * and those parts are stored in hidden fields; the later loaders read them back from there, so
 * LoadSubjectAreas must run before the others. The school year is kept in ViewState, and at 2019
 * or later every query also filters or inserts on GradeTermCode. Session carries the chosen
 * course, the result definitions and the benchmark table between requests, and office users get a
 * read-only page.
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

public partial class competency_edit_competency_assessments : System.Web.UI.Page {
    protected System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;
    protected System.Web.UI.WebControls.Label lbl_run_office_to_teacher;
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_outside;
    protected System.Web.UI.WebControls.Button btn_do_nothing;
    protected System.Web.UI.WebControls.Panel pnl_courses_loaded;
    protected System.Web.UI.UpdatePanel update_panel_main;
    /// <summary>
    /// These hold the parts of the selected course value as parsed by LoadSubjectAreas.
    /// LoadStandards, LoadBenchmarkGroups and LoadBenchmarks rebuild their SQL from them, so they
    /// must be filled before those methods run.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_course_number;
    protected System.Web.UI.WebControls.HiddenField hdn_course_section_id;
    protected System.Web.UI.WebControls.HiddenField hdn_grade_term_code;
    protected System.Web.UI.WebControls.HiddenField hdn_course_section_teacher_number;
    protected System.Web.UI.WebControls.HiddenField hdn_is_grade_scale_based;
    protected System.Web.UI.WebControls.HiddenField hdn_grade_calculation;
    protected System.Web.UI.WebControls.HiddenField hdn_grade_scale_max;
    protected System.Web.UI.WebControls.HiddenField hdn_assessment_calculation_type;
    protected System.Web.UI.WebControls.HiddenField hdn_subject_area_id;
    protected System.Web.UI.WebControls.HiddenField hdn_standard_id;
    protected System.Web.UI.WebControls.HiddenField hdn_benchmark_group_id;
    protected System.Web.UI.WebControls.HiddenField hdn_benchmark_id;
    protected System.Web.UI.WebControls.HiddenField hdn_assessment_id;
    protected System.Web.UI.WebControls.HiddenField hdn_current_row_index;
    protected System.Web.UI.WebControls.HiddenField hdn_current_column_index;
    protected System.Web.UI.WebControls.HiddenField hdn_current_TextBoxID;
    protected System.Web.UI.WebControls.HiddenField hdn_SchoolYearAsOfFall;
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
    protected System.Web.UI.WebControls.Label lbl_FormativeAssessment;
    protected System.Web.UI.WebControls.DropDownList ddl_FormativeAssessment;
    protected System.Web.UI.WebControls.Label lbl_assessment_calculation;
    protected System.Web.UI.WebControls.Label lbl_assessment_calculation_data;
    protected System.Web.UI.WebControls.Label lbl_benchmark_group;
    protected System.Web.UI.WebControls.DropDownList ddl_benchmark_group;
    protected System.Web.UI.WebControls.PlaceHolder ph_publish_info;
    protected System.Web.UI.WebControls.Label lbl_success_assignments;
    protected System.Web.UI.WebControls.Label lbl_success_missing_scores;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.Panel pnl_student_name;
    protected System.Web.UI.WebControls.GridView gv_main_student;
    protected System.Web.UI.WebControls.Panel pnl_assignments;
    protected System.Web.UI.WebControls.GridView gv_main;
    protected System.Web.UI.WebControls.Panel pnl_grade;
    protected System.Web.UI.WebControls.GridView gv_main_grade;
    /// <summary>
    /// This legend panel and the one below are hidden on first load and on every course change.
    /// </summary>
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
    protected Telerik.Web.UI.RadWindow pnl_AssessmentInfo;
    protected System.Web.UI.UpdatePanel update_panel_assessment_info;
    protected System.Web.UI.WebControls.Label lbl_EditAssessmentNumber;
    protected System.Web.UI.WebControls.Label lbl_EditAssessmentName;
    protected System.Web.UI.WebControls.Label lbl_AssessmentDesc;
    protected System.Web.UI.WebControls.TextBox txt_AssessmentDesc;
    protected System.Web.UI.WebControls.Label lbl_AssessmentDate;
    protected System.Web.UI.WebControls.TextBox txt_AssessmentDate;
    protected System.Web.UI.WebControls.ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected System.Web.UI.WebControls.Button btn_Save_AssessmentDesc;
    protected System.Web.UI.WebControls.Button btn_Close_AssessmentDesc;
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
    protected System.Web.UI.WebControls.LinkButton lb_edit_competency_student;

    /// <summary>
    /// The school year (for example 2019) is kept in ViewState so it survives postbacks. It reads
    /// as 0 until it is set, so every "&gt;= 2019" test takes the older-year branch until Page_Load
    /// assigns it.
    /// </summary>
    public int pSchoolYearAsOfFall {
        get {
            if (ViewState["pSchoolYearAsOfFall"] == null) return 0;
            else return (int)ViewState["pSchoolYearAsOfFall"];
        }
        set { ViewState["pSchoolYearAsOfFall"] = value; }

    }
    protected void Page_Load(object sender, EventArgs e) {
        // Setup runs only on the first request. Later postbacks depend on view state and on the
        // SelectedIndexChanged handlers to reload the cascade.
        if (!IsPostBack) {

            // A substitute without gradebook access is sent away; Response.Redirect(string) ends
            // the response, so the rest of the setup does not run for them.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])) {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }


            LoadCourses();
            ph_publish_info.Visible = false;
            pnl_legend1819.Visible = false;
            pnl_legend.Visible = false;
            lbl_assessment_calculation.Visible = false;
            lbl_assessment_calculation_data.Visible = false;
            // With no courses bound, only the "not loaded" panel shows and the school year stays
            // 0. ManageControls1819 therefore hides the publish button.
            if (ddl_courses.Items.Count < 1) {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            } else {
                // lic_yearAsOfFall is a two-digit year, so 19 becomes 2019. The year must be set
                // before the loaders run, because each of them branches on it.
                pSchoolYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;
                // This restores the course chosen on an earlier visit, which the course-change
                // handler stores. An empty string leaves the first bound course selected.
                String sSession1 = Session["CourseNumberSection"].ToString();
                if (sSession1 != "") {
                    ddl_courses.SelectedValue = sSession1;
                }
                // Order matters here. Subject areas parse the course into the hidden fields, and
                // benchmarks filter on the standard and benchmark group chosen by the two loaders
                // before them.
                LoadSubjectAreas();   // Loaded from database
                LoadStandards();      // Load standards based on course and section in session
                LoadBenchmarkGroups();
                LoadBenchmarks();
                LoadResultDefs();

                // The institution's own names for the two levels are taken from session. They also
                // go into hidden fields so they are available after the page is sent.
                string sTerminologyFA = Session["CBGAssessmentAreaTerminology"].ToString();
                string sTerminologyCA = Session["CBGFormativeAssessmentTerminology"].ToString();
                hdn_assessment_area_name.Value = sTerminologyFA;
                hdn_formative_assessment_name.Value = sTerminologyCA;

                lbl_standard.Text = sTerminologyFA + ":";
                lbl_FormativeAssessment.Text = sTerminologyCA + ":";

                lbl_define_assessments.Text = "Define " + sTerminologyCA ;
                lbl_define_assessments_results.Text = "Define " + sTerminologyCA + ": Number of Results";

                lb_define_competency_areas.Text = "Define " + sTerminologyCA;

                lb_edit_competency_student.Text = "Score " + sTerminologyCA + " By Student" ;

                int iTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();
                // This year is one higher than pSchoolYearAsOfFall: a lic_yearAsOfFall of 19 gives
                // 2020 here, while the page state holds 2019. The building number is zero-padded
                // to three characters, so "7" becomes "007".
                int iYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
                string sBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

                // The preference defaults to true (hide). The link text always offers the opposite
                // of the current setting.
                bool bHideInactiveStudents = PrireTia.Common.LoadPreferenceTeacher("HideInactiveStudentsCBG", true, iTeacherNumber, sBuildingNumber, iYearAsOfFall);
                if (bHideInactiveStudents) {
                    lb_show_hide_inactive_students.Text = "Show Inactive Students";
                } else {
                    lb_show_hide_inactive_students.Text = "Hide Inactive Students";
                }

                // There are three outcomes. Benchmarks with result definitions load the scores.
                // Benchmarks without result definitions show the "no results" notice. No
                // benchmarks at all shows the "no assessments" notice. Publishing is enabled only
                // in the first case.
                if (ddl_FormativeAssessment.Items.Count > 0) {
                    ddl_FormativeAssessment.SelectedIndex = 0;
                    // The session entry is cast to DataTable, so it must be present once the load
                    // calls above have run. Zero rows means no result definitions exist for this
                    // selection.
                    if (((DataTable)Session["Competency_resultdefs"]).Rows.Count > 0) {
                        LoadAssessments();
                        SaveLetterGrades();
                        btn_publish.Enabled = true;
                    } else {
                        pnl_main.Visible = false;
                        pnl_noResultsFound.Visible = true;
                        btn_publish.Enabled = false;
                    }
                } else {
                    pnl_main.Visible = false;
                    pnl_noAssessmentsFound.Visible = true;
                    btn_publish.Enabled = false;
                }
            }
            // A nonzero OfficeUserID marks an office user, who sees the grid but cannot edit it.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0) {
                DisableControls();
            }
            // This runs on every first load, whether or not courses were found.
            ManageControls1819();
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Publishing is offered only from the 2019 school year on. An unset year (0) also hides the
    /// button.
    /// </summary>
    protected void ManageControls1819() {
        if (pSchoolYearAsOfFall < 2019) {
            btn_publish.Visible = false;
        }
    }

    /// <summary>
    /// Disabling pnl_main also disables the controls inside it. The two update panels are refreshed
    /// so partial postbacks render the disabled state.
    /// </summary>
    protected void DisableControls() {
        pnl_main.Enabled = false;
        lb_edit_score_note.Enabled = false;
        lb_fill_score_column.Enabled = false;
        update_panel_main.Update();
        update_panel_links.Update();
    }

    /// <summary>
    /// The list holds the current teacher's active sections for the default term, with exams
    /// included when the session flag allows.
    /// </summary>
    protected void LoadCourses() {
        int iTeacherNum = AldaTor.Gradebook.GetCurrentTeacherNum();

        bool bIsIncludeExamsInCourseMenus = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool bActiveOnly = true;
        int iGradeTermCode = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
        System.Data.DataTable dtCourses = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(iTeacherNum, bActiveOnly, iGradeTermCode, bIsIncludeExamsInCourseMenus, 0);
        // AcceptChanges is needed before the loop. It makes every row Unchanged, so Delete only
        // marks a row and leaves it in place; an Added row would be removed at once and shift the
        // indexes the loop walks.
        dtCourses.AcceptChanges();
        for (int i = 0; i < dtCourses.Rows.Count; i++) {
            int iTeacherNum2 = Convert.ToInt32(dtCourses.Rows[i]["TeacherNumber"]);
            int iTeacher2GradebookAccess = Convert.ToInt32(dtCourses.Rows[i]["Teacher2GradebookAccess"]);
            // A section belonging to another teacher is dropped when its Teacher2GradebookAccess
            // is 1. The current teacher's own rows are always kept.
            if (iTeacherNum != iTeacherNum2 && iTeacher2GradebookAccess == 1) {
                dtCourses.Rows[i].Delete();
            }
        }
        // This second AcceptChanges physically removes the rows marked as deleted, so they are not
        // bound to the dropdown.
        dtCourses.AcceptChanges();
        ddl_courses.DataSource = dtCourses;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// The new course is saved in session so later visits reopen it. Then the whole cascade is
    /// rebuilt in the same order Page_Load uses.
    /// </summary>
    protected void ddl_course_grade_SelectedIndexChanged(object sender, EventArgs e) {

        string course_number_section = ddl_courses.SelectedValue;
        Session["CourseNumberSection"] = course_number_section;
        ph_publish_info.Visible = false;
        pnl_legend1819.Visible = false;
        pnl_legend.Visible = false;
        LoadSubjectAreas();
        LoadStandards();
        LoadBenchmarkGroups();
        LoadBenchmarks();
        LoadResultDefs();
        string standard_id = ddl_standard.SelectedValue;
        // Assessments load only when both a benchmark and a standard ended up selected after the
        // reload. An empty list leaves SelectedValue as "".
        if (ddl_FormativeAssessment.SelectedValue.Length > 0 && standard_id.Length > 0) {
            LoadAssessments();
            SaveLetterGrades();
        }
        // This records the course now shown, for use by other page logic.
        hdn_course_grade_Orig.Value = ddl_courses.SelectedValue;
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) {
            DisableControls();
        }
    }


    /// <summary>
    /// This loads the section's subject areas and, as a side effect, fills the hidden course fields
    /// the other loaders depend on.
    /// </summary>
    protected void LoadSubjectAreas() {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_subjectareas");
        string course_number_section = ddl_courses.SelectedValue;
        DataTable dtSubjectAreas = new DataTable();

        // Values starting with "G" skip parsing and the query entirely. The dropdown is then bound
        // to an empty table, and the hidden fields keep whatever they held before.
        if (course_number_section.Substring(0, 1) != "G") {
            int idx;

            // get course number
            idx = course_number_section.IndexOf("X");
            int iBeginCourse_number = 0;
            int iEndCourse_number = idx;
            int iBeginCourse_sectionID = iEndCourse_number + 1;
            int iEndCourse_sectionID = course_number_section.IndexOf("Y");
            int iGradeTermCode = iEndCourse_sectionID + 1;
            int iEndingGradeTermCode = course_number_section.Length;
            int iCourse_number = Convert.ToInt32(course_number_section.Substring(iBeginCourse_number, iEndCourse_number - iBeginCourse_number));
            int iCourse_section_number = Convert.ToInt32(course_number_section.Substring(iBeginCourse_sectionID, iEndCourse_sectionID - iBeginCourse_sectionID));
            int iGradeTermCodeValue = Convert.ToInt32(course_number_section.Substring(iGradeTermCode, iEndingGradeTermCode - iGradeTermCode));
            int iCourse_section_teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(iCourse_number, iCourse_section_number);

            hdn_course_number.Value = iCourse_number.ToString();
            hdn_course_section_id.Value = iCourse_section_number.ToString();
            hdn_grade_term_code.Value = iGradeTermCodeValue.ToString();
            hdn_course_section_teacher_number.Value = iCourse_section_teacher_number.ToString();
            string sqlStatement = "";
            // Tables from 2019 on are keyed by grade term as well, so an older year matches a
            // section across all terms.
            if (pSchoolYearAsOfFall >= 2019) {
                sqlStatement = @"SELECT * FROM " + tableName + " WHERE CourseNumber = " + iCourse_number.ToString() + " AND SectionID = " + iCourse_section_number.ToString() + " AND GradeTermCode = " + iGradeTermCodeValue.ToString() + " ORDER BY ID;";
            } else {
                sqlStatement = @"SELECT * FROM " + tableName + " WHERE CourseNumber = " + iCourse_number.ToString() + " AND SectionID = " + iCourse_section_number.ToString() + " ORDER BY ID;";
            }
            dtSubjectAreas = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStatement);
            // A section with no subject area gets a default row with ID 1, named after the
            // course's display text after StringCleaner has processed it.
            if (dtSubjectAreas.Rows.Count < 1) {
                sqlStatement = "";
                if (pSchoolYearAsOfFall >= 2019) {
                    sqlStatement = "INSERT INTO " + tableName + " (CourseNumber, SectionID, GradeTermCode, ID, Name) VALUES (" + iCourse_number.ToString() + ", " + iCourse_section_number.ToString() + ", " + iGradeTermCodeValue.ToString() + ", '1', '" + GalmeNia.Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) + "')";
                } else {
                    sqlStatement = "INSERT INTO " + tableName + " (CourseNumber, SectionID, ID, Name) VALUES (" + iCourse_number.ToString() + ", " + iCourse_section_number.ToString() + ", '1', '" + GalmeNia.Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) + "')";
                }
                TelmeLio.DataAccess.RunNonQueryTransaction(sqlStatement);
            }
        }

        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";
        ddl_subject_area.DataSource = dtSubjectAreas;
        ddl_subject_area.DataBind();

    }

    /// <summary>
    /// Keeps only digits, plus a minus sign if it is the first character: "12a-3" becomes "123" and
    /// "-7" stays "-7". Null or empty input is returned as is. Its output is concatenated straight
    /// into SQL text.
    /// </summary>
    private static string NumericOnly(string value) {
        if (string.IsNullOrEmpty(value)) return value;
        return new string(value.Where((c, i) => char.IsDigit(c) || (c == '-' && i == 0)).ToArray());
    }

    /// <summary>
    /// This reads the course parts from the hidden fields, so it depends on LoadSubjectAreas having
    /// parsed the current course.
    /// </summary>
    protected void LoadStandards() {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string course_number = NumericOnly(hdn_course_number.Value);
        string course_section_id = NumericOnly(hdn_course_section_id.Value);
        string grade_term_code = NumericOnly(hdn_grade_term_code.Value);
        string sqlStatement = "";
        if (pSchoolYearAsOfFall >= 2019) {
            sqlStatement = @"SELECT SubjectAreaID , ID , Name FROM " + tableName + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " ORDER BY Name;";
        } else {
            sqlStatement = @"SELECT SubjectAreaID , ID , Name FROM " + tableName + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " ORDER BY Name;";
        }

        DataTable dtStandards = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStatement);

        // With no standards there are no students to filter, so the show/hide inactive link is
        // hidden.
        if (dtStandards.Rows.Count == 0) {
            ph_show_hide_inactive_students.Visible = false;
            update_panel_links.Update();
        }
        ddl_standard.DataTextField = "Name";
        ddl_standard.DataValueField = "ID";
        ddl_standard.DataSource = dtStandards;
        ddl_standard.DataBind();

        // The calculation labels are hidden whenever the standards are rebound, since the
        // benchmark they described may no longer be selected.
        lbl_assessment_calculation.Visible = false;
        lbl_assessment_calculation_data.Visible = false;

    }

    /// <summary>
    /// This loads the section's benchmark groups, creating a default group with ID 1 named after
    /// the course if none exist.
    /// </summary>
    protected void LoadBenchmarkGroups() {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkgroups");
        string course_number = NumericOnly(hdn_course_number.Value);
        string course_section_id = NumericOnly(hdn_course_section_id.Value);
        string grade_term_code = NumericOnly(hdn_grade_term_code.Value);
        string sqlStatement = "";
        if (pSchoolYearAsOfFall >= 2019) {
            sqlStatement = @"SELECT ID , Name FROM " + tableName + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " ORDER BY ID;";
        } else {
            sqlStatement = @"SELECT ID , Name FROM " + tableName + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " ORDER BY ID;";
        }
        DataTable dtBenchmarkGroups = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStatement);
        if (dtBenchmarkGroups.Rows.Count < 1) {
            string sqlInsert = "";
            if (pSchoolYearAsOfFall >= 2019) {
                sqlInsert = "INSERT INTO " + tableName + " (CourseNumber, SectionID, GradeTermCode, ID, Name) VALUES (" + course_number + ", " + course_section_id + ", " + grade_term_code + ", '1', '" + GalmeNia.Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) + "')";
            } else {
                sqlInsert = "INSERT INTO " + tableName + " (CourseNumber, SectionID, ID, Name) VALUES (" + course_number + ", " + course_section_id + ", '1', '" + GalmeNia.Common_thread_safe.StringCleaner(ddl_courses.SelectedItem.ToString()) + "')";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlInsert);
        }
        // The list is queried again after a possible insert, so the newly created default group is
        // the one bound and selected.
        dtBenchmarkGroups = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStatement);
        ddl_benchmark_group.DataTextField = "Name";
        ddl_benchmark_group.DataValueField = "ID";
        ddl_benchmark_group.DataSource = dtBenchmarkGroups;
        ddl_benchmark_group.DataBind();
    }

    /// <summary>
    /// A subject-area change refreshes standards, result definitions and benchmark groups, in that
    /// order.
    /// </summary>
    protected void ddl_subject_area_OnSelectedIndexChanged(object sender, EventArgs e) {
        LoadStandards();
        LoadResultDefs();
        LoadBenchmarkGroups();
    }

    /// <summary>
    /// A standard change rebuilds the benchmark list and then reloads assessments against its first
    /// entry. Office users are locked out again because the grid was just rebound.
    /// </summary>
    protected void ddl_standard_OnSelectedIndexChanged(object sender, EventArgs e) {
        lbl_assessment_calculation.Visible = false;
        lbl_assessment_calculation_data.Visible = false;
        LoadBenchmarks();
        LoadAssessments();
        SaveLetterGrades();
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) {
            DisableControls();
        }
    }

    /// <summary>
    /// This fills the formative-assessment dropdown with the benchmarks that match the selected
    /// standard and benchmark group. The dropdown values are StringCleaner output quoted as
    /// strings, while the course parts come from the hidden fields.
    /// </summary>
    protected void LoadBenchmarks() {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");
        string subject_area_ID = GalmeNia.Common_thread_safe.StringCleaner(ddl_subject_area.SelectedValue);
        string standard_ID = GalmeNia.Common_thread_safe.StringCleaner(ddl_standard.SelectedValue);
        string benchmark_group_ID = GalmeNia.Common_thread_safe.StringCleaner(ddl_benchmark_group.SelectedValue);
        string course_number = NumericOnly(hdn_course_number.Value);
        string course_section_id = NumericOnly(hdn_course_section_id.Value);
        string grade_term_code = NumericOnly(hdn_grade_term_code.Value);
        // "G" courses keep whatever benchmark list and session table they already had.
        if (ddl_courses.SelectedValue.Substring(0, 1) != "G") {
            string sqlStatement = "";
            if (pSchoolYearAsOfFall >= 2019) {
                sqlStatement = @"SELECT CourseNumber , SectionID , SubjectAreaID , StandardID , BenchmarkGroupID , ID AS BenchmarkID , Name , AssessmentCount , CategoryID , AssignmentID , AssessmentCalculationType , CalculateOption , HighScoresToUse , RecentScores , DecayingAverage , ProficiencyTargetNumber , SubjectAreaID_SB , StandardID_SB , BenchmarkGroupID_SB , BenchmarkID_SB , EndOfTermDate FROM " + tableName + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND GradeTermCode = " + grade_term_code + " AND StandardID = '" + standard_ID + "' AND BenchmarkGroupID = '" + benchmark_group_ID + "' ORDER BY Name;";
            } else {
                // Years before 2019 fill the columns that exist only from 2019 on with 0 or ''
                // constants. Either way the DataTable has the same columns for code that reads it
                // from session.
                sqlStatement = @"SELECT CourseNumber , SectionID , SubjectAreaID , StandardID , BenchmarkGroupID , ID AS BenchmarkID , Name , AssessmentCount , 0 AS CategoryID , 0 AS AssignmentID , 0 AS AssessmentCalculationType , 0 AS CalculateOption , 0 AS HighScoresToUse , 0 AS RecentScores , 0 AS DecayingAverage , 0 AS ProficiencyTargetNumber , '' AS SubjectAreaID_SB , '' AS StandardID_SB , '' AS BenchmarkGroupID_SB , '' AS BenchmarkID_SB , '' AS EndOfTermDate FROM " + tableName + " WHERE CourseNumber = " + course_number + " AND SectionID = " + course_section_id + " AND StandardID = '" + standard_ID + "' AND BenchmarkGroupID = '" + benchmark_group_ID + "' ORDER BY Name;";
            }
            DataTable dtBenchmarks = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStatement);
            ddl_FormativeAssessment.DataTextField = "Name";
            ddl_FormativeAssessment.DataValueField = "BenchmarkID";
            ddl_FormativeAssessment.DataSource = dtBenchmarks;
            ddl_FormativeAssessment.DataBind();
            // The first benchmark is selected by default. With none, the inactive-students link is
            // hidden, as in LoadStandards.
            if (dtBenchmarks.Rows.Count > 0) {
                ddl_FormativeAssessment.SelectedIndex = 0;
            } else {
                ph_show_hide_inactive_students.Visible = false;
                update_panel_links.Update();
            }
            // The full benchmark rows, including the calculation settings, are cached in session
            // for use on later requests.
            Session["CompetencyBenchmarksDataTable"] = dtBenchmarks;
        }
    }

    /// <summary>
    /// This is static, so it cannot read the page's ViewState. It recomputes the school year from
    /// the building license instead, for example 19 gives 2019, and every ID is reduced by
    /// NumericOnly before being placed in the SQL.
    /// </summary>
    public static DataTable GetCourseAssessment(int course_number, int course_section_id, int grade_term_code, string standard_ID, string Subject_Area_ID, string Benchmark_Group_ID, string Benchmark_ID) {
        string tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessments");
        string sqlStatement = "";
        standard_ID = NumericOnly(standard_ID);
        Subject_Area_ID = NumericOnly(Subject_Area_ID);
        Benchmark_Group_ID = NumericOnly(Benchmark_Group_ID);
        Benchmark_ID = NumericOnly(Benchmark_ID);

        if ((2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall) >= 2019) {
            sqlStatement = "SELECT DISTINCT * FROM " + tableName + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + " AND SubjectAreaID = " + Subject_Area_ID + " AND StandardID = " + standard_ID + " AND BenchmarkGroupID = " + Benchmark_Group_ID + " AND BenchmarkID = " + Benchmark_ID + ";";
        } else {
            // Years before 2019 return 0 as GradeTermCode and list their columns explicitly, so
            // callers see a GradeTermCode column in both cases.
            sqlStatement = "SELECT DISTINCT CourseNumber , SectionID , 0 AS GradeTermCode , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , AssessmentID , Name , AssessmentDesc , AssessmentDate FROM " + tableName + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND SubjectAreaID = " + Subject_Area_ID + " AND StandardID = " + standard_ID + " AND BenchmarkGroupID = " + Benchmark_Group_ID + " AND BenchmarkID = " + Benchmark_ID + ";";
        }

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlStatement);
    }
}
