/*
 * Runs the page where a teacher sets up the competency structure of one course section. The page
 * lists subject areas, standards (shown under the site's assessment-area term), benchmark groups,
 * benchmarks and result definitions for the selected course. The first load builds the course
 * list, and then everything else is loaded in a fixed order. Changing the course or the subject
 * area reloads the dependent lists. The school year held in view state picks between two query
 * shapes and two result grids. Controls are then disabled for office users and for years before
 * 2019, and these restrictions are always applied last so they override anything that enabled a
 * button earlier.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZENRETIXProcedures;
using TelmeLio;
using ZENRETIXProcedures.Procedures.LicenseSpecs;
using ZENRETIX.ZENRETIXProcedures.Handlers.Competency;
using ZENRETIX.AldaTorLib;
using ZENRETIX.ZENRETIXProcedures.Objects;
using BririVio;
using import_unlocked;
using ZENRETIX.AldaTorLib.ClassesModels.CourseSections;

public partial class Competency_Define_Competency_Areas : System.Web.UI.Page
{
    protected progress ucProgress;
    protected Panel pnl_no_courses;
    protected Label lbl_courses;
    protected Panel pnl_has_courses;
    protected Telerik.Web.UI.RadWindow DLB_Add_Assessment_Area;
    protected UpdatePanel update_panel_Add_Assessment_Area;
    protected Panel pnl_Add_Assessment_Area;
    protected Label lbl_Add_assessment_area_name;
    protected TextBox txt_Add_assessment_area_name;
    protected Label lbl_Add_assessment_area_type;
    protected RadioButtonList rbl_Add_assessment_area_type;
    protected PlaceHolder ph_add_category;
    protected HiddenField hdn_category_id;
    protected HiddenField hdn_category_assignment_weight_type;
    protected Label lbl_category_weight;
    protected TextBox txt_category_weight;
    protected Button btn_Save_Add_Area;
    protected Button btn_Cancel_Add_Area;
    protected Telerik.Web.UI.RadWindow DLB_EditDelete_Assessment;
    protected UpdatePanel update_panel_EditDelete_Assessment;
    protected Panel pnl_EditDelete_Assessment;
    protected Label lbl_Edit_Assessment_Area;
    protected TextBox txt_Edit_Assessment_Area_Name;
    protected Label lbl_Edit_assessment_area_type;
    protected RadioButtonList rbl_Edit_assessment_area_type;
    protected Button btn_Save_Edit_Area;
    protected Button btn_Cancel_Edit_Area;
    protected Button btn_Delete_Edit_Area;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    /// <summary>
    /// The course number, section ID and grade term code kept in these hidden fields are read by
    /// every loader to build its query, so they must hold the selected course's values before any
    /// loader runs.
    /// </summary>
    protected HiddenField hdn_course_number;
    protected HiddenField hdn_course_section_id;
    protected HiddenField hdn_grade_term_code;
    protected HiddenField hdn_IsGradeScaleBased;
    protected HiddenField hdn_grade_scale_max;
    protected HiddenField hdn_grade_calculation;
    protected HiddenField hdn_assessment_area_name;
    protected HiddenField hdn_formative_assessment_name;
    protected HiddenField hdn_assessment_area_type;
    protected Panel pnl_report_benchmark;
    protected Label lbl_options;
    protected Label lbl_course_grade;
    protected DropDownList ddl_course_grade;
    protected HiddenField hdn_course_grade_Orig;
    protected Button btn_import;
    protected Button btn_copy;
    protected Label lbl_subject_area;
    protected DropDownList ddl_subject_area;
    protected Label lbl_standard;
    protected DropDownList ddl_standard;
    protected Button btn_AssessmentArea;
    protected Button btn_AssessmentEditDelete;
    protected Label lbl_benchmark_group;
    protected DropDownList ddl_benchmark_group;
    protected Label lbl_benchmarks;
    protected ListBox lbox_benchmarks;
    protected Button btn_add;
    protected Button btn_edit;
    protected Button btn_delete;
    protected Panel pnl_edit;
    protected UpdatePanel update_panel_edit;
    protected HiddenField hdn_subject_area_id;
    protected HiddenField hdn_benchmark_group_id;
    protected HiddenField hdn_standard_id;
    protected HiddenField hdn_benchmark_id;
    protected Label lbl_assessment_calculation;
    protected Label lbl_assessment_calculation_data;
    protected Label lbl_assessment_calculation_type;
    protected Label lbl_benchmark_name;
    protected TextBox txt_benchmark_id;
    protected TextBox txt_benchmark_name;
    protected Label lbl_TimesAssesed;
    protected DropDownList ddl_timesAssessed;
    protected HiddenField orig_timesAssessed;
    protected Label lbl_times_assesed_warning;
    protected PlaceHolder ph_benchmark_result;
    protected HiddenField hdn_sb_standard_id;
    protected HiddenField hdn_sb_benchmark_id;
    protected Label lbl_sb_standards;
    protected DropDownList ddl_sb_standards;
    protected Label lbl_sb_benchmarks;
    protected DropDownList ddl_sb_benchmarks;
    protected Label lbl_end_of_term_date;
    protected TextBox txt_end_of_term_date;
    protected ImageButton img_end_of_term_date;
    protected AjaxControlToolkit.CalendarExtender cal_end_of_term_date;
    protected PlaceHolder ph_assignment_score;
    protected HiddenField hdn_assignment_id;
    protected Label lbl_assignment_weight;
    protected TextBox txt_assignment_weight;
    protected Label lbl_assignment_max_score;
    protected TextBox txt_assignment_max_score;
    protected PlaceHolder ph_assignment_max_score;
    protected Label lbl_max_score_default;
    protected Label lbl_assignment_date;
    protected TextBox txt_assignment_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Panel pnl_calculate_average_options;
    protected RadioButtonList rbl_calculate_average_options;
    protected TextBox txt_high_scores_to_use;
    protected TextBox txt_calculate_average_recent_scores;
    protected TextBox txt_decaying_average;
    protected TextBox txt_proficiency_target_number;
    protected Button btn_save;
    protected Button btn_cancel;
    protected Panel pnl_ResultDefs;
    protected UpdatePanel update_panel_resultDefs;
    protected PlaceHolder ph_default_result_defs;
    protected LinkButton lb_add_default_result_defs;
    protected Label lbl_numOfResults;
    protected DropDownList ddl_num_resultDefs;
    protected Label lbl_numOfResults_warning;
    protected GridView gv_result_color;
    protected GridView gv_result_color_1819;
    protected Button btn_copyToAllClasses;
    protected HtmlGenericControl pnl_copy;
    protected UpdatePanel update_panel_copy;
    protected AjaxControlToolkit.ModalPopupExtender mpe_copy;
    protected Button btn_dummy;
    protected Label lbl_copy_instructions;
    protected Label lbl_CopyMessage;
    protected CheckBox cb_select_all_assessments;
    protected CheckBox cb_select_all_courses;
    protected Panel pnl_assessment_copy;
    protected GridView gv_assessment_copy;
    protected ListBox lbox_courses_copy;
    protected Button btn_save_copy;
    protected Button btn_close_copy;
    protected HtmlGenericControl pnl_import;
    protected UpdatePanel update_panel_import;
    protected AjaxControlToolkit.ModalPopupExtender mpe_import;
    protected Button btn_dummy_import;
    protected Label lbl_instructions1;
    protected Label lbl_instructions2;
    protected Panel pnl_prior;
    protected Label lbl_teacher_prior;
    protected DropDownList ddl_teachers_prior;
    protected Label lbl_teacher_name_prior;
    protected Label lbl_course_prior;
    protected DropDownList ddl_courses_prior;
    protected Panel pnl_select_all_import_prior;
    protected CheckBox cb_select_all_assessments_import_prior;
    protected Panel pnl_select_all_import_prior_per_course;
    protected Panel pnl_assessments_import_prior;
    protected GridView gv_assessment_import_prior;
    protected Panel pnl_import_i_prior;
    protected Button btn_import_i;
    protected Panel pnl_current;
    protected Label lbl_teacher_current;
    protected Label lbl_teacher_current_data;
    protected Label lbl_course_current;
    protected DropDownList ddl_courses_current;
    protected Panel pnl_assessment_import_current;
    protected GridView gv_assessment_import_current;
    protected Label lbl_import_results;
    protected Button btn_close_import;
    protected UpdatePanel update_panel_links;
    protected LinkButton lb_Scores;
    protected LinkButton lb_edit_competency;
    protected LinkButton lb_edit_competency_student;

    public bool edit_allowed
    {
        // An empty view state, as on a page that never set the flag, reads as false.
        get
        {
            if (ViewState["edit_allowed"] == null) { return false; }
            else { return (bool)ViewState["edit_allowed"]; }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    public int pSchoolYearAsOfFall
    {
        // Returns 0 until Page_Load stores the year. The year checks treat 0 as a year before
        // 2019, so anything reading this first would get the read-only, older behaviour.
        get
        {
            if (ViewState["pSchoolYearAsOfFall"] == null) { return 0; }
            else { return (int)ViewState["pSchoolYearAsOfFall"]; }
        }
        set
        {
            ViewState["pSchoolYearAsOfFall"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup happens on the first request only. Later postbacks rely on view state and on
        // the handlers below to keep the controls current.
        if (!Page.IsPostBack)
        {
            // A substitute session without gradebook access is sent away before any course data is
            // loaded.
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])) { Response.Redirect("~/NotAuth.aspx"); }

            LoadCourses();

            // An empty course list shows only the no-courses panel and skips all the loaders,
            // which would otherwise need a selected course.
            if (ddl_course_grade.Items.Count < 1)
            {
                pnl_no_courses.Visible = true;
                pnl_has_courses.Visible = false;
            }
            else 
            { 
                pnl_no_courses.Visible = false;
                pnl_has_courses.Visible = true;

                // The stored year is built from a two-digit offset. For example, a building spec
                // value of 19 gives 2019, which turns on the term-aware queries and the newer
                // result grid; a value of 18 gives 2018, which makes the page read-only.
                pSchoolYearAsOfFall = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall;

                string s_courseNumberSection = Session["CourseNumberSection"].ToString();
                // An empty session value leaves the first bound course selected. Otherwise the
                // course chosen earlier, on this page or the Gradebook, is reselected. The value
                // must match an item in the list.
                if (s_courseNumberSection != "") { ddl_course_grade.SelectedValue = s_courseNumberSection; }

                // The order matters: the course info comes first so the hidden course fields are
                // set, subject areas come before standards, and result definitions come before
                // benchmarks.
                LoadCourseInfo();
                ManageCategoryAssignmentWeightTypes();
                ManageWeightPointsState();
                LoadSubjectAreas();
                LoadStandards();
                LoadResultDefs();
                LoadBenchmarkGroups();
                LoadBenchmarks();

                // For copying of Assessment Areas, the parent gridview & the childIdList
                string s_cb_select_all_assessments = cb_select_all_assessments.ClientID.ToString();
                // ClientID is used because the rendered element IDs differ from the server IDs
                // inside naming containers, and the client scripts look elements up by their
                // rendered IDs.
                string s_gv_assessment_copy = gv_assessment_copy.ClientID.ToString();
                cb_select_all_assessments.Attributes.Add("onclick", "SelectAllGridview('" + s_cb_select_all_assessments + "' , '" + s_gv_assessment_copy + "');");
                // Clicking inside the grid runs the client-side deselect check, so the select-all
                // box is cleared when a row is unticked.
                gv_assessment_copy.Attributes.Add("onclick", "return DeselectCheckBoxGridViewChange('" + s_gv_assessment_copy + "' , '" + s_cb_select_all_assessments + "');");
                cb_select_all_assessments.Checked = false;

                // For copying of Assessment Carrying Over, the parent checkbox & the childIdList
                string s_cb_select_all_courses = cb_select_all_courses.ClientID.ToString();
                string s_lbox_courses_copy = lbox_courses_copy.ClientID.ToString();
                cb_select_all_courses.Attributes.Add("onclick", "SelectAllListBox('" + s_cb_select_all_courses + "' , '" + s_lbox_courses_copy + "');");
                // The list box uses onchange rather than onclick, so a change in the selection
                // clears the select-all box.
                lbox_courses_copy.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + s_lbox_courses_copy + "' , '" + s_cb_select_all_courses + "');");
                cb_select_all_courses.Checked = false;
                // Starts the copy dialog with no target course picked.
                lbox_courses_copy.SelectedIndex = -1;

                //-- For importing of Assessment Carrying from Prior Year(s), the parent gridview & the childIdList
                string s_cb_select_all_assessments_import_prior = cb_select_all_assessments_import_prior.ClientID.ToString();
                string s_gv_assessment_import_prior = gv_assessment_import_prior.ClientID.ToString();
                cb_select_all_assessments_import_prior.Attributes.Add("onclick", "SelectAllGridview('" + s_cb_select_all_assessments_import_prior + "' , '" + s_gv_assessment_import_prior + "');");
                gv_assessment_import_prior.Attributes.Add("onclick", "return DeselectCheckBoxGridViewChange('" + s_gv_assessment_import_prior + "' , '" + s_cb_select_all_assessments_import_prior + "');");
                cb_select_all_assessments_import_prior.Checked = false;

                // Adding is only possible when subject areas, standards and benchmark groups exist
                if (ddl_subject_area.Items.Count > 0 && ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0) 
                { 
                    btn_add.Enabled = true; 
                }
                else 
                { 
                    btn_add.Enabled = false; 
                }
                // These two are enabled here unconditionally. ManageControls1819 and
                // DisableControls run later and may turn them off again.
                btn_AssessmentArea.Enabled = true;
                btn_AssessmentEditDelete.Enabled = true;

                ResetCategoryData();
                // Runs after every enabling step above, because it only ever disables controls.
                ManageControls1819();

                lbl_times_assesed_warning.Visible = false;



                // Get and Set the Site Admin setting values:
                string s_AreaTerminology = Session["CBGAssessmentAreaTerminology"].ToString();
                string s_FormativeTerminology = Session["CBGFormativeAssessmentTerminology"].ToString();
                hdn_assessment_area_name.Value = s_AreaTerminology; //- For JS to override textbox default value later
                hdn_formative_assessment_name.Value = s_FormativeTerminology; //- For JS to override textbox default value later

                lbl_options.Text = "Each " + s_AreaTerminology + " is a possible category.  Each " + s_FormativeTerminology + "  is a possible assignment:";
                lbl_copy_instructions.Text = "This is for copying " + s_AreaTerminology + ", " + s_FormativeTerminology + " and /or Assessment Results from the current course to other courses.";
                // Column indexes differ between the grids. The copy and prior-import grids put the
                // two terms in columns 1 and 2, while the current-import grid uses columns 0 and
                // 1.
                gv_assessment_copy.Columns[1].HeaderText = s_AreaTerminology;
                gv_assessment_copy.Columns[2].HeaderText = s_FormativeTerminology;
                gv_assessment_import_prior.Columns[1].HeaderText = s_AreaTerminology;
                gv_assessment_import_prior.Columns[2].HeaderText = s_FormativeTerminology;
                gv_assessment_import_current.Columns[0].HeaderText = s_AreaTerminology;
                gv_assessment_import_current.Columns[1].HeaderText = s_FormativeTerminology;
                lb_edit_competency.Text = "Score " + s_FormativeTerminology;
                lb_edit_competency_student.Text = "Score " + s_FormativeTerminology + " By Student";

                // Change texts for DLB_Add_Assessment_Area
                DLB_Add_Assessment_Area.Title = "Add " + s_AreaTerminology;
                lbl_Add_assessment_area_name.Text = s_AreaTerminology + " Name:";
                lbl_Add_assessment_area_type.Text = s_AreaTerminology + " Type:";

                // Change texts for DLB_EditDelete_Assessment
                DLB_EditDelete_Assessment.Title = "Edit " + s_AreaTerminology;
                lbl_Edit_Assessment_Area.Text = s_AreaTerminology + " Name:";
                lbl_Edit_assessment_area_type.Text = s_AreaTerminology + " Type:";

                // Change texts for Panel pnl_data
                lbl_standard.Text = s_AreaTerminology + ":";
                lbl_benchmarks.Text = s_FormativeTerminology + ":";
                lbl_benchmark_name.Text = s_FormativeTerminology + ":";
            }

            // This check sits outside the course branch, so an office user is restricted even when
            // no course is listed.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0) 
            {
                DisableControls();
            }
        }
    }

    /// <summary>
    /// Turns off every editing, copying and importing control, leaving the page view-only for an
    /// office user. It never re-enables anything, so callers must set enabled states before calling
    /// it.
    /// </summary>
    protected void DisableControls() 
    {
        btn_copy.Enabled = false;
        btn_import.Enabled = false;

        btn_AssessmentArea.Enabled = false;
        btn_AssessmentEditDelete.Enabled = false;
        btn_add.Enabled = false;
        btn_delete.Enabled = false;

        txt_benchmark_name.Enabled = false;
        ddl_timesAssessed.Enabled = false;

        ddl_sb_standards.Enabled = false;
        ddl_sb_benchmarks.Enabled = false;

        txt_end_of_term_date.Enabled = false;
        img_end_of_term_date.Enabled = false;
        this.cal_end_of_term_date.Enabled = false;

        txt_assignment_date.Enabled = false;
        img_btn1.Enabled = false;
        this.CalendarExtender1.Enabled = false;

        pnl_calculate_average_options.Enabled = false;
        btn_save.Enabled = false;

        ddl_num_resultDefs.Enabled = false;
        gv_result_color.Enabled = false;

        btn_copyToAllClasses.Enabled = false;
    }

    /// <summary>
    /// For a stored year below 2019 (for example 2018, or 0 when unset), it disables every add,
    /// edit, delete, copy and import control. For 2019 and later, it changes nothing.
    /// </summary>
    protected void ManageControls1819()
    {
        // The 18-19 version is read-only:
        if (pSchoolYearAsOfFall < 2019)
        {
            btn_add.Enabled = false;
            btn_AssessmentArea.Enabled = false;
            btn_AssessmentEditDelete.Enabled = false;

            btn_copy.Enabled = false;
            btn_copyToAllClasses.Enabled = false;

            btn_delete.Enabled = false;

            btn_Delete_Edit_Area.Enabled = false;
            btn_edit.Enabled = false;
            btn_import.Enabled = false;
            ddl_num_resultDefs.Enabled = false;
        }
    }

    protected void LoadCourses()
    {
        // The course list is built for the logged-in teacher. Secondary sections are included, and
        // exams are included if the session setting asks for them. The grade term comes from the
        // session's default term code.
        Int32 i_teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
        Boolean bo_include_exams = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));

        bool s_substitute = true;
        Int32 s_gradeterm_active = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));

        System.Data.DataTable sd_columns = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(i_teacher_number, s_substitute, s_gradeterm_active, bo_include_exams, 0);

        // After this call every row is Unchanged, so the Delete calls below only mark rows as
        // deleted instead of removing them at once. Because of that, the row indexes stay stable
        // while the loop runs.
        sd_columns.AcceptChanges(); //- A trick to refresh the datatable 

        for (int i = 0; i < sd_columns.Rows.Count; i++)
        {
            // Check if the course's TeacherNumber is the logged in teacher
            int course_teacher3 = Convert.ToInt32(sd_columns.Rows[i]["TeacherNumber"]);

            // Check if the course's Teacher2GradebookAccess value = 1 and if yes, remove the course from the course list
            int t2_access = Convert.ToInt32(sd_columns.Rows[i]["Teacher2GradebookAccess"]);
            // A row is dropped only when it belongs to another teacher and its
            // Teacher2GradebookAccess is 1. For example, with the logged-in teacher 12, a row for
            // teacher 40 with access 1 is removed, a row for teacher 40 with access 0 stays, and
            // any row for teacher 12 stays.
            if (i_teacher_number != course_teacher3 && t2_access == 1)
            {
                sd_columns.Rows[i].Delete();
            }
        }

        // This removes the rows marked as deleted, so the dropdown is bound only to the remaining
        // courses.
        sd_columns.AcceptChanges();

        ddl_course_grade.DataSource = sd_columns;
        // The dropdown value is CourseNumberSection, the same key that Page_Load reads back from
        // the session to restore the selection.
        ddl_course_grade.DataValueField = "CourseNumberSection";
        ddl_course_grade.DataTextField = "CourseSectionName";
        ddl_course_grade.DataBind();
    }

    protected void ddl_course_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Leaves any row edit in the result grid, since its rows are about to be rebound for a
        // different course.
        gv_result_color.EditIndex = -1;

        // keep user's course selection when moving between Gradebook and Define Competency Areas
        string s_CourseNumberSection = ddl_course_grade.SelectedValue;
        Session["CourseNumberSection"] = s_CourseNumberSection;

        // The grade scale max is reset before the reload. LoadResultDefs writes it again only for
        // 2019 and later courses that are not grade-scale based, so in all other cases it stays
        // "0".
        hdn_grade_scale_max.Value = "0";

        // Hides the benchmark editor, because any benchmark being edited belonged to the previous
        // course.
        pnl_edit.Visible = false;

        // Runs the same loading sequence as the first page load, in the same order.
        LoadCourseInfo();
        ManageCategoryAssignmentWeightTypes();
        ManageWeightPointsState();

        LoadSubjectAreas();
        LoadStandards();
        LoadResultDefs();
        LoadBenchmarkGroups();
        LoadBenchmarks();

        ResetCategoryData();

        // Records the course that is now loaded in the hidden field hdn_course_grade_Orig.
        hdn_course_grade_Orig.Value = ddl_course_grade.SelectedValue;

        btn_AssessmentArea.Enabled = true;
        btn_AssessmentEditDelete.Enabled = true;

        // The year and office-user restrictions are applied after the buttons above are enabled,
        // so that they take precedence.
        ManageControls1819();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) 
        { 
            DisableControls();
        }
    }
    
    protected void ddl_subject_area_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the subject area closes the benchmark editor and reloads everything below
        // subject areas, but not the subject areas themselves.
        pnl_edit.Visible = false;

        LoadStandards();
        LoadResultDefs();
        LoadBenchmarkGroups();
        LoadBenchmarks();

        // Here the Add button depends only on standards and benchmark groups existing, because a
        // subject area is already selected.
        if (ddl_standard.Items.Count > 0 && ddl_benchmark_group.Items.Count > 0) { btn_add.Enabled = true; } else { btn_add.Enabled = false; }
    }

    protected void ddl_standard_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the benchmark list depends on the selected standard, so only that list is reloaded.
        pnl_edit.Visible = false;
        
        LoadBenchmarks();

        btn_AssessmentArea.Enabled = true;
        btn_AssessmentEditDelete.Enabled = true;
        ManageControls1819();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) { DisableControls(); }
    }

    // Only a plain number may go into the SQL text; anything else becomes empty
    private static string SqlNumber(string value)
    {
        // For example, "42" stays "42", " 42 " becomes "42" because surrounding white space is
        // accepted, and "4.2" or "abc" become empty.
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "";
    }

    protected void LoadSubjectAreas()
    {
        // The physical table name is resolved per school year and building, so the same query text
        // reads different tables in different years.
        string TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_subjectareas");
                
        string coursenumber = SqlNumber(hdn_course_number.Value);
        string sectionid = SqlNumber(hdn_course_section_id.Value);
        string gradetermcode = SqlNumber(hdn_grade_term_code.Value);

        string sql_cmd_text = "";
        // From 2019 on, subject areas are also keyed by grade term. Before 2019, the query matches
        // on course and section only.
        if (pSchoolYearAsOfFall >= 2019)
        {
            sql_cmd_text = "SELECT ID , Name " +
                           "FROM " + TABLE + " " +
                           "WHERE CourseNumber = " + coursenumber + " " +
                           "AND SectionID = " + sectionid + " " +
                           "AND GradeTermCode = " + gradetermcode + " " +
                           "ORDER BY ID;";
        }
        else
        {
            sql_cmd_text = "SELECT ID , Name " +
                           "FROM " + TABLE + " " +
                           "WHERE CourseNumber = " + coursenumber + " " +
                           "AND SectionID = " + sectionid + " " +
                           "ORDER BY ID;";
        }
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_cmd_text);

        //--- If there is no subject area found for current course/section adds one default subject area
        if (dt.Rows.Count < 1)
        {
            string s_cmd_text = "";
            if (pSchoolYearAsOfFall >= 2019)
            {
                // Each branch inserts the same key columns that its own SELECT filters on, so the
                // re-query below finds the new row.
                s_cmd_text = "INSERT INTO " + TABLE + " (CourseNumber, SectionID, GradeTermCode, ID, Name) " +
                             "VALUES (" + coursenumber + ", " + sectionid + ", " + gradetermcode + ", '1', '" + GalmeNia.Common_thread_safe.StringCleaner(ddl_course_grade.SelectedItem.ToString()) + "')";
            }
            else
            {
                s_cmd_text = "INSERT INTO " + TABLE + " (CourseNumber, SectionID, ID, Name) " +
                             "VALUES (" + coursenumber + ", " + sectionid + ", '1', '" + GalmeNia.Common_thread_safe.StringCleaner(ddl_course_grade.SelectedItem.ToString()) + "')";
            }
            TelmeLio.DataAccess.RunNonQueryTransaction(s_cmd_text);

            // Runs the original SELECT again, so the dropdown is bound to the stored row rather
            // than to an empty table.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql_cmd_text);
        }

        ddl_subject_area.DataTextField = "Name";
        ddl_subject_area.DataValueField = "ID";

        ddl_subject_area.DataSource = dt;
        ddl_subject_area.DataBind();
    }

    protected void LoadStandards()
    {
        // As with subject areas, the query matches on course and section, plus the grade term from
        // 2019 on. Rows are ordered by Name, so the dropdown is alphabetical.
        string standards_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");

        string coursenumber = SqlNumber(hdn_course_number.Value);
        string sectionid = SqlNumber(hdn_course_section_id.Value);
        string gradetermcode = SqlNumber(hdn_grade_term_code.Value);

        string cmd_text = "";
        if (pSchoolYearAsOfFall >= 2019)
        {
            cmd_text = "SELECT SubjectAreaID , ID , Name " +
                       "FROM " + standards_TABLE + " " +
                       "WHERE CourseNumber = " + coursenumber + " " +
                       "AND SectionID = " + sectionid + " " +
                       "AND GradeTermCode = " + gradetermcode + " " +
                       "ORDER BY Name;";
        }
        else
        {
            cmd_text = "SELECT SubjectAreaID , ID , Name " +
                       "FROM " + standards_TABLE + " " +
                       "WHERE CourseNumber = " + coursenumber + " " +
                       "AND SectionID = " + sectionid + " " +
                       "ORDER BY Name;";
        }
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd_text);
        
        // Whether any standard exists decides the edit/delete area button and the Add, Edit and
        // Delete benchmark buttons. Callers may narrow these states afterwards.
        if (dt.Rows.Count > 0)
        {
            btn_AssessmentEditDelete.Enabled = true;

            btn_add.Enabled = true;
            btn_edit.Enabled = true;
            btn_delete.Enabled = true;
        }
        else
        {
            btn_AssessmentEditDelete.Enabled = false;

            btn_add.Enabled = false;
            btn_edit.Enabled = false;
            btn_delete.Enabled = false;
        }

        ddl_standard.DataTextField = "Name";
        ddl_standard.DataValueField = "ID";

        ddl_standard.DataSource = dt;
        ddl_standard.DataBind();
    }

    /// <summary>
    /// Loads the course's result definitions and binds them to the grid for the stored year. It
    /// also sets the count dropdown, the warning and default-definitions prompt, and, for
    /// non-grade-scale courses from 2019 on, the grade scale max and the Save button.
    /// </summary>
    protected void LoadResultDefs()
    {  
        string gradebook_resultdefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_resultdefs");
        string SB_resultdefs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_ResultDefs");
        string SB_benchmark_instances = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkInstances");

        string coursenumber = SqlNumber(hdn_course_number.Value);
        string sectionid = SqlNumber(hdn_course_section_id.Value);
        string gradetermcode = SqlNumber(hdn_grade_term_code.Value);

        string cmd_text = "";
        if (pSchoolYearAsOfFall >= 2019)
        {
            cmd_text = "SELECT ID " +
                       "FROM " + gradebook_resultdefs + " " +
                       "WHERE CourseNumber = " + coursenumber + " " +
                       "AND SectionID = " + sectionid + " " +
                       "AND GradeTermCode = " + gradetermcode + " " +
                       "ORDER BY ID;";
        }
        else
        {
            cmd_text = "SELECT ID " +
                       "FROM " + gradebook_resultdefs + " " +
                       "WHERE CourseNumber = " + coursenumber + " " +
                       "AND SectionID = " + sectionid + " " +
                       "ORDER BY ID;";
        }

        // The count of stored definitions drives the count dropdown. That dropdown needs an item
        // whose value equals the count, or ASP.NET rejects the assignment.
        int resultDefsCnt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd_text).Rows.Count;
        ddl_num_resultDefs.SelectedValue = resultDefsCnt.ToString();

        string gradebook_resultdefs_only = "";
        if (pSchoolYearAsOfFall >= 2019)
        {
            // The DisplayValue column is blank for definitions excluded from calculation. The two
            // Yes/No columns give display text for the grid in place of the raw flags.
            gradebook_resultdefs_only = "SELECT r.ID , r.ResultColor , r.Name , r.Description , r.Value , " +
                                                  "(CASE WHEN r.IsNotUsedInCalculation = 1 THEN '' " +
                                                        "ELSE FORMAT(r.Value, 1) " +
                                                   "END) AS DisplayValue , " +
                                                  "r.IsProficiencyTarget , " +
                                                  "(CASE WHEN r.IsProficiencyTarget = 1 THEN 'Yes' " +
                                                         "ELSE 'No' " +
                                                   "END) AS IsProficiencyTargetDisplay , " +
                                                   //--- r.IsNotUsedInCalculation will be read from database along with the r.Value and can 
                                                   //--- returning true for Excluded or false for Included
                                                  "r.IsNotUsedInCalculation , " +
                                                   //--- isnotusedincalculationDisplay is similar to isproficiencytargetDisplay 
                                                   //--- except that it is phrased differently
                                                  "(CASE WHEN r.IsNotUsedInCalculation = 1 THEN 'Yes' " +
                                                        "ELSE 'No' " +
                                                   "END) AS IsNotUsedInCalculationDisplay , " +
                                                   //--- The ResultDefsID is assigned the alias value of the concatenated string
                                                   //--- of the SubjectAreaID and the satellite table Primary Key.
                                                   //--- The format of the resultdefsid is: subjectareaid + '@' + Primary Key
                                                  "CONCAT(r.SB_SubjectAreaID, '@', r.SB_ID) AS ResultDefsID , " +
                                                   //--- The SB_ResultDesc is assigned the alias value of the concatenated string for the 
                                                   //--- format:  subjectareaid + '-' + sb_id + '-' + name + '-' + cutoff for display in grid, or
                                                   //--- simply '-' when cutoff for this resultdefsid is NULL in database table.
                                                  "(CASE WHEN r.SB_ID IS NULL THEN '-' " +
                                                        "ELSE CONCAT(sbr.SubjectAreaID, ' - ', sbr.ID, ' - ', sbr.Name, ' - Cutoff:', sbr.Cutoff) " +
                                                   "END) AS SB_ResultDesc " +
                                      "FROM " + gradebook_resultdefs + " r " +
                                      "LEFT JOIN " + SB_resultdefs + " sbr ON r.SB_ID = sbr.ID AND r.SB_SubjectAreaID = sbr.SubjectAreaID " +
                                      "WHERE r.CourseNumber = " + coursenumber + " " +
                                      "AND r.SectionID = " + sectionid + " " +
                                      "AND r.GradeTermCode = " + gradetermcode + " " +
                                      "ORDER BY r.IsNotUsedInCalculation, r.Value DESC, r.Name;";
        }
        else
        {
            gradebook_resultdefs_only = "SELECT ID , ResultColor , Name , Description FROM " + gradebook_resultdefs + " " +
                                      "WHERE CourseNumber = " + coursenumber + " " +
                                      "AND SectionID = " + sectionid + " " +
                                      "ORDER BY ID;"; 
        }

        System.Data.DataTable gradebook_resultdefs_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(gradebook_resultdefs_only);
        // With definitions present, the warning and the default-definitions prompt are hidden.
        // With none, the warning shows, and the prompt shows only if default definitions exist;
        // otherwise the prompt keeps its earlier visibility.
        if (gradebook_resultdefs_table.Rows.Count > 0) 
        { 
            lbl_numOfResults_warning.Visible = false;
            ph_default_result_defs.Visible = false;
        }
        else 
        { 
            lbl_numOfResults_warning.Visible = true;
            if (LoadDefaultResultDefs().Rows.Count > 0) 
            {
                ph_default_result_defs.Visible = true; 
            }
        }

        if (pSchoolYearAsOfFall >= 2019)
        {
            // The hidden field must hold an integer string. "0" means the course is not
            // grade-scale based and enters this branch, and "1" skips it.
            if (!Convert.ToBoolean(Convert.ToInt16(hdn_IsGradeScaleBased.Value)))
            {
                if (gradebook_resultdefs_table.Rows.Count > 0)
                {
                    btn_save.Enabled = true;
                    // Uses the first row's Value, which the ordering makes the greatest included
                    // value whenever any definition is included. That value becomes the default
                    // maximum score shown beside the assignment fields.
                    hdn_grade_scale_max.Value = gradebook_resultdefs_table.Rows[0]["Value"].ToString();
                    lbl_max_score_default.Text = "* Greatest Result Definition Value";
                    lbl_max_score_default.CssClass = "data";
                }
                else
                {
                    // Without result definitions there is no maximum to use, so Save stays
                    // disabled and the label explains in red what to set up first.
                    btn_save.Enabled = false;
                    hdn_grade_scale_max.Value = "0";
                    lbl_max_score_default.Text = "* Set up Result Definitions and if applicable, Grade Scale Max on Scores->Grade Cutoffs page.";
                    lbl_max_score_default.CssClass = "label_red";
                }
            }           

            // Only one of the two grids is visible at a time. The 2019 grid is bound to the richer
            // column set, and the older grid to ID, color, name and description.
            gv_result_color.DataSource = gradebook_resultdefs_table;
            gv_result_color.DataBind();
            gv_result_color.Visible = true;
            gv_result_color_1819.Visible = false;
        }
        else
        {
            gv_result_color_1819.DataSource = gradebook_resultdefs_table;
            gv_result_color_1819.DataBind();
            gv_result_color_1819.Visible = true;
            gv_result_color.Visible = false;
        }
        
        // Refreshes the result-definition update panel, so the reloaded grid and labels reach the
        // browser during partial postbacks such as course changes.
        update_panel_resultDefs.Update();
    }
}
