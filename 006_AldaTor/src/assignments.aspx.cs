/*
 * Runs the page where a teacher manages the grading categories and assignments of one course
 * section, and copies them to other sections. On the first request, Page_Load checks substitute
 * access and sets default visibility. It then fills the course dropdown and calls LoadData, which
 * reads one combined table of category and assignment rows and binds it to three grids. Only one
 * grid is shown, chosen by the section's grade calculation type. LoadCategoriesAndAssignments
 * writes the course number, section and term into hidden fields that later steps read back, so it
 * has to run before them. The copy button fills building and course lists and then opens a modal
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using PrireTia;
using GalmeNia;
using MySql.Data.MySqlClient;
using TelmeLio;
using BririVio;
using AldaTor;


public partial class categories_assignments : System.Web.UI.Page
{
    /// <summary>
    /// Control fields matching the page markup. The hidden fields among them keep the selected
    /// course's ids and grade-scale settings across postbacks, because LoadData and the event
    /// handlers read them back instead of parsing the dropdown again.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_courses_loaded_NOT;
    protected System.Web.UI.WebControls.Label lbl_run_office_to_teacher;
    protected System.Web.UI.WebControls.Panel pnl_courses_loaded;
    protected System.Web.UI.UpdatePanel update_panel_main;
    /// <summary>
    /// Written by LoadCategoriesAndAssignments each time it runs, together with the section id and
    /// term code fields. LoadData's case 0 converts all three with Convert.ToInt32 to build its
    /// INSERT, so they must be filled before that branch runs.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_course_number;
    protected System.Web.UI.WebControls.HiddenField hdn_course_section_id;
    protected System.Web.UI.WebControls.HiddenField hdn_grade_term_code;
    /// <summary>
    /// Reset to "False" by LoadData on every load and then overwritten from the first data row, so
    /// it only holds a true value when the section has at least one category.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_IsGradeScaleBased;
    protected System.Web.UI.WebControls.HiddenField hdn_grade_scale_max;
    protected System.Web.UI.WebControls.HiddenField hdn_override_delete_cat_assign;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_DeleteAssign;
    protected System.Web.UI.WebControls.Label lbl_deleteAssign;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_DeleteCate;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.Label lbl_calculate;
    protected System.Web.UI.WebControls.Label lbl_course_number;
    protected System.Web.UI.WebControls.RadioButtonList rbl_calculate;
    protected System.Web.UI.WebControls.Button btn_import;
    protected System.Web.UI.WebControls.Button btn_copy;
    protected System.Web.UI.WebControls.DropDownList ddl_courses;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.GridView gv_weights;
    protected System.Web.UI.WebControls.GridView gv_points;
    protected System.Web.UI.WebControls.GridView gv_logic_rule;
    protected System.Web.UI.WebControls.PlaceHolder ph_category_add_items;
    protected System.Web.UI.WebControls.Panel pnl_category_add;
    protected System.Web.UI.WebControls.HiddenField hdn_category_id;
    protected System.Web.UI.WebControls.HiddenField hdn_category_assignment_weight_type;
    protected System.Web.UI.WebControls.Label lbl_category_name;
    protected System.Web.UI.WebControls.TextBox txt_category_name;
    protected System.Web.UI.WebControls.Label lbl_category_Color;
    protected Telerik.Web.UI.RadColorPicker rad_category_color;
    protected System.Web.UI.WebControls.Label lbl_category_weight;
    protected System.Web.UI.WebControls.TextBox txt_category_weight;
    protected System.Web.UI.WebControls.Label lbl_assignment_weights;
    protected System.Web.UI.WebControls.DropDownList ddl_assignment_weights;
    protected System.Web.UI.WebControls.PlaceHolder ph_category_not_stand_alone;
    protected System.Web.UI.WebControls.Panel pnl_calculate_average_options;
    protected System.Web.UI.WebControls.Label lbl_calculate_average_options;
    protected System.Web.UI.WebControls.RadioButtonList rbl_calculate_average_options;
    protected System.Web.UI.WebControls.TextBox txt_low_drop_scores;
    protected System.Web.UI.WebControls.TextBox txt_calculate_average_recent_scores;
    protected System.Web.UI.WebControls.TextBox txt_decaying_average;
    protected System.Web.UI.WebControls.Panel pnl_special_category_options;
    protected System.Web.UI.WebControls.Label lbl_special_category_options;
    protected System.Web.UI.WebControls.PlaceHolder ph_extra_credit_category;
    protected System.Web.UI.WebControls.CheckBox cb_extra_credit;
    protected System.Web.UI.WebControls.CheckBox cb_stand_alone;
    protected System.Web.UI.WebControls.Label lbl_category_sort;
    protected System.Web.UI.WebControls.TextBox txt_category_sort;
    protected System.Web.UI.WebControls.PlaceHolder ph_category_stand_alone;
    protected System.Web.UI.WebControls.Label lbl_category_max_score;
    protected System.Web.UI.WebControls.TextBox txt_category_max_score;
    protected System.Web.UI.WebControls.Label lbl_category_date;
    protected System.Web.UI.WebControls.TextBox txt_category_date;
    protected System.Web.UI.WebControls.ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected System.Web.UI.WebControls.Label lbl_category_description;
    protected Telerik.Web.UI.RadEditor rad_txt_category_description;
    protected System.Web.UI.WebControls.Button btn_save_category;
    protected System.Web.UI.WebControls.Button btn_cancel_category;
    protected System.Web.UI.WebControls.PlaceHolder ph_assignment_add_items;
    protected System.Web.UI.WebControls.Panel pnl_assignment_add;
    protected System.Web.UI.WebControls.HiddenField hdn_assignment_id;
    protected System.Web.UI.WebControls.Label lbl_category_name_assignment;
    protected System.Web.UI.WebControls.DropDownList ddl_category_change;
    protected System.Web.UI.WebControls.Label lbl_assignment_name;
    protected System.Web.UI.WebControls.TextBox txt_assignment_name;
    protected System.Web.UI.WebControls.Label lbl_assignment_weight;
    protected System.Web.UI.WebControls.TextBox txt_assignment_weight;
    protected System.Web.UI.WebControls.Label lbl_assignment_max_score;
    protected System.Web.UI.WebControls.TextBox txt_assignment_max_score;
    protected System.Web.UI.WebControls.HiddenField hdn_AssignDateRequired;
    protected System.Web.UI.WebControls.Label lbl_assignment_date;
    protected System.Web.UI.WebControls.TextBox txt_assignment_date;
    protected System.Web.UI.WebControls.ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.Label lbl_assignment_sort;
    protected System.Web.UI.WebControls.TextBox txt_assignment_sort;
    protected System.Web.UI.WebControls.Label lbl_assignment_description;
    protected Telerik.Web.UI.RadEditor rad_txt_assignment_description;
    protected System.Web.UI.WebControls.PlaceHolder ph_benchmarks;
    protected System.Web.UI.WebControls.Button btn_select_benchmark;
    protected System.Web.UI.WebControls.HiddenField hdn_selected_standard_code;
    protected System.Web.UI.WebControls.Label lbl_selected_standard_name;
    protected System.Web.UI.WebControls.HiddenField hdn_selected_benchmark_code_current;
    protected System.Web.UI.WebControls.HiddenField hdn_selected_benchmark_code_previous;
    protected System.Web.UI.WebControls.Label lbl_selected_benchmark_name;
    protected System.Web.UI.WebControls.Button btn_save_assignment;
    protected System.Web.UI.WebControls.Button btn_cancel_assignment;
    protected System.Web.UI.WebControls.PlaceHolder ph_add_category_link;
    protected System.Web.UI.WebControls.LinkButton lb_add_category;
    protected System.Web.UI.WebControls.PlaceHolder ph_delete_category_link;
    protected System.Web.UI.WebControls.LinkButton lb_delete_category;
    protected System.Web.UI.WebControls.PlaceHolder ph_add_assignment_link;
    protected System.Web.UI.WebControls.LinkButton lb_add_assignment;
    protected System.Web.UI.WebControls.PlaceHolder ph_delete_assignment_link;
    protected System.Web.UI.WebControls.LinkButton lb_delete_assignment;
    protected System.Web.UI.WebControls.Label lbl_category_total_weight;
    protected System.Web.UI.WebControls.Label lbl_category_total_points;
    protected progress ucProgress;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_copy;
    protected System.Web.UI.UpdatePanel update_panel_copy;
    protected AjaxControlToolkit.ModalPopupExtender mpe_copy;
    protected System.Web.UI.WebControls.Button btn_dummy;
    protected System.Web.UI.WebControls.Label lbl_copy_instructions;
    protected System.Web.UI.WebControls.PlaceHolder ph_buildings;
    protected System.Web.UI.WebControls.Label lbl_building;
    protected System.Web.UI.WebControls.DropDownList ddl_buildings;
    protected System.Web.UI.WebControls.Label lbl_CopyMessage;
    protected System.Web.UI.WebControls.CheckBox cb_select_all_categories;
    protected System.Web.UI.WebControls.CheckBox cb_select_all_courses;
    protected System.Web.UI.WebControls.Panel pnl_category_copy;
    protected System.Web.UI.WebControls.GridView gv_category_copy;
    protected System.Web.UI.WebControls.ListBox lbox_courses_copy;
    protected System.Web.UI.WebControls.Button btn_save_copy;
    protected System.Web.UI.WebControls.Button btn_close_copy;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_import;
    protected System.Web.UI.UpdatePanel update_panel_import;
    protected AjaxControlToolkit.ModalPopupExtender mpe_import;
    protected System.Web.UI.WebControls.Button btn_dummy_import;
    protected System.Web.UI.WebControls.Label lbl_instructions1;
    protected System.Web.UI.WebControls.Label lbl_instructions2;
    protected System.Web.UI.WebControls.Panel pnl_prior;
    protected System.Web.UI.WebControls.RadioButtonList rbl_year_import;
    protected System.Web.UI.WebControls.Label lbl_teacher_prior;
    protected System.Web.UI.WebControls.DropDownList ddl_teachers_prior;
    protected System.Web.UI.WebControls.Label lbl_teacher_name_prior;
    protected System.Web.UI.WebControls.Label lbl_course_prior;
    protected System.Web.UI.WebControls.DropDownList ddl_courses_prior;
    protected System.Web.UI.WebControls.Panel pnl_select_all_import_prior;
    protected System.Web.UI.WebControls.CheckBox cb_select_all_categories_import_prior;
    protected System.Web.UI.WebControls.Panel pnl_select_all_import_prior_per_course;
    protected System.Web.UI.WebControls.Panel pnl_category_import_prior;
    protected System.Web.UI.WebControls.GridView gv_category_import_prior;
    protected System.Web.UI.WebControls.Panel pnl_category_import_prior_per_course;
    protected System.Web.UI.WebControls.GridView gv_category_import_prior_per_course;
    protected System.Web.UI.WebControls.Panel pnl_import_i_prior;
    protected System.Web.UI.WebControls.Button btn_import_i;
    protected System.Web.UI.WebControls.Panel pnl_import_i_prior_per_course;
    protected System.Web.UI.WebControls.Button btn_import_i_per_course;
    protected System.Web.UI.WebControls.Panel pnl_current;
    protected System.Web.UI.WebControls.Label lbl_teacher_current;
    protected System.Web.UI.WebControls.Label lbl_teacher_current_data;
    protected System.Web.UI.WebControls.Label lbl_course_current;
    protected System.Web.UI.WebControls.DropDownList ddl_courses_current;
    protected System.Web.UI.WebControls.Panel pnl_category_import_current;
    protected System.Web.UI.WebControls.GridView gv_category_import_current;
    protected System.Web.UI.WebControls.Label lbl_import_results;
    protected System.Web.UI.WebControls.Button btn_close_import;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_benchmark;
    protected System.Web.UI.UpdatePanel update_panel_benchmark;
    protected AjaxControlToolkit.ModalPopupExtender mpe_benchmark;
    protected System.Web.UI.WebControls.Button btn_dummy_benchmark;
    protected System.Web.UI.WebControls.DropDownList ddl_standard;
    protected System.Web.UI.WebControls.ListBox lbox_benchmark;
    protected System.Web.UI.WebControls.Button btn_ok_benchmark;
    protected System.Web.UI.WebControls.Button btn_close_benchmark;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_logic_rule;
    protected System.Web.UI.UpdatePanel update_panel_logic_rule;
    protected AjaxControlToolkit.ModalPopupExtender mpe_logic_rule;
    protected System.Web.UI.WebControls.Button btn_dummy_logic_rule;
    protected System.Web.UI.WebControls.Label lbl_logic_rule;
    protected System.Web.UI.WebControls.GridView gv_logic_rule_grade_scale;
    protected System.Web.UI.WebControls.GridView gv_logic_rule_percentage;
    protected System.Web.UI.WebControls.Button btn_ok_logic_rule;
    protected System.Web.UI.WebControls.Button btn_close_logic_rule;
    protected System.Web.UI.UpdatePanel up_QuickLinks;
    protected System.Web.UI.WebControls.Panel pnl_import_per_course;
    protected System.Web.UI.WebControls.LinkButton lb_import_per_course;

    /// <summary>
    /// All setup happens on the initial GET only. Postbacks fall through untouched and rely on view
    /// state and the event handlers to keep the controls' state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A substitute (SubstituteNumber above zero) is sent away unless the session grants
            // gradebook access. Missing session values convert to 0 and false, so a session
            // without these keys is treated as not a substitute.
            if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) != true))
            {
                // Response.Redirect with one argument ends the current response, so nothing below
                // runs for a blocked substitute.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Caps category and assignment names at 128 characters in the rendered text boxes.
            txt_category_name.MaxLength = 128;        
            txt_assignment_name.MaxLength = 128;
            // The benchmark picker is shown only when the current building's license includes
            // standards and benchmarks.
            if (Lic_Specs.CurrentBuildingSpecs().lic_StdsAndBenchmarks)
            {
                ph_benchmarks.Visible = true;
            }
            else
            {
                ph_benchmarks.Visible = false;
            }

            // Starting state: both edit forms are hidden and only the add-category link is
            // offered. Copy and import stay disabled until LoadData finds rows for the chosen
            // course.
            ph_assignment_add_items.Visible = false;
            ph_category_add_items.Visible = false;
            ph_category_stand_alone.Visible = false;
            ph_category_not_stand_alone.Visible = false;               
            ph_add_category_link.Visible = true;
            ph_delete_category_link.Visible = false;
            ph_add_assignment_link.Visible = false;
            ph_delete_assignment_link.Visible = false;
            btn_copy.Enabled = false;
            btn_import_i.Enabled = false;

            // Fills ddl_courses. The count check below decides between the empty-state panel and
            // the normal page.
            LoadTeacherCourseSections();
            // With no sections, none of the loading, script wiring or prior-year check below runs,
            // and only the not-loaded panel is shown.
            if (ddl_courses.Items.Count < 1) //no course_section data necessary for SSS
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
                pnl_import_per_course.Visible = false;
            }
            else
            {
                //not sure if this is the best way to handle this but I do not know another way to make this user-friendly for a parents escorted to education session
                string CourseNumberSection = Session["CourseNumberSection"].ToString();
                // An empty session value keeps the dropdown's first item. A non-empty value must
                // equal one of the CourseNumberSection values bound in LoadTeacherCourseSections.
                if (CourseNumberSection != "")
                {
                    ddl_courses.SelectedValue = CourseNumberSection;
                }

                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;
                pnl_import_per_course.Visible = true;
                // Takes the currently selected course out of the copy target list so that the
                // source section is not offered as its own destination.
                lbox_courses_copy.Items.Remove(lbox_courses_copy.Items.FindByValue(ddl_courses.SelectedValue));
                // Runs after the selection above, because LoadCategoriesAndAssignments derives its
                // ids from ddl_courses.SelectedValue.
                LoadData();

                // The client-side handlers get the rendered ClientIDs rather than server ids,
                // because naming containers change the ids in the HTML. Each handler gets both ids
                // so the checkbox and the grid can reach each other.
                string SelectAllCategoriesClientID = cb_select_all_categories.ClientID.ToString();
                string CategoriesGridviewClientID = gv_category_copy.ClientID.ToString();
                cb_select_all_categories.Attributes.Add("onclick", "SelectAllGridview('" + SelectAllCategoriesClientID + "' , '" + CategoriesGridviewClientID + "');");
                gv_category_copy.Attributes.Add("onclick", "return DeselectCheckBoxGridViewChange('" + CategoriesGridviewClientID + "' , '" + SelectAllCategoriesClientID + "');");
                cb_select_all_categories.Checked = false;

                // Same select-all pairing for the copy target list box, using its onchange event
                // instead of onclick.
                string SelectAllCoursesClientID = cb_select_all_courses.ClientID.ToString();
                string CoursesListboxClientID = lbox_courses_copy.ClientID.ToString();
                cb_select_all_courses.Attributes.Add("onclick", "SelectAllListBox('" + SelectAllCoursesClientID + "' , '" + CoursesListboxClientID + "');");
                lbox_courses_copy.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + CoursesListboxClientID + "' , '" + SelectAllCoursesClientID + "');");
                cb_select_all_courses.Checked = false;
                // -1 clears any selection, so the copy dialog opens with no target course chosen.
                lbox_courses_copy.SelectedIndex = -1;

                //checks to see if the date entered is not empty, but it is not in the proper format
                string txt_category_dateClientID = txt_category_date.ClientID.ToString();
                // Checks the category date on the client when the field loses focus.
                txt_category_date.Attributes.Add("onblur", "IsDate('" + txt_category_dateClientID + "');");

                //for the import, currently just do the select all and not a check for each course
                string SelectAllCategoriesClientIDImport = cb_select_all_categories_import_prior.ClientID.ToString();
                // Only the prior-year import grid gets select-all wiring. The per-course import
                // grid is left without it.
                string CategoriesGridviewClientIDImport = gv_category_import_prior.ClientID.ToString();
                cb_select_all_categories_import_prior.Attributes.Add("onclick", "SelectAllGridview('" + SelectAllCategoriesClientIDImport + "' , '" + CategoriesGridviewClientIDImport + "');");
                gv_category_import_prior.Attributes.Add("onclick", "return DeselectCheckBoxGridViewChange('" + CategoriesGridviewClientIDImport + "' , '" + SelectAllCategoriesClientIDImport + "');");
                cb_select_all_categories_import_prior.Checked = false;

                // The connection object is passed to the year check. The prior year is the
                // session's schoolSpecsYear minus one, so a session year of 24 checks year 23.
                MySqlConnection conn0 = new MySqlConnection(DataAccess.ConnectionString());
                short PriorSchoolYear = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) - 1);
                // Import is enabled only when data exists for the prior school year. The button
                // stays disabled when that check fails.
                if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(PriorSchoolYear, conn0))
                {
                    btn_import.Enabled = true; //prior year only, not other teachers
                }
                else
                {
                    btn_import.Enabled = false;
                }
            }

            // Any non-zero OfficeUserID makes the page read-only. This runs last, so it overrides
            // the enables set above and in LoadData, such as btn_copy and rbl_calculate.
            if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
            {
                DisableControls();
            }
        }
    }

    /// <summary>
    /// Disables every input and save or cancel button on the category and assignment forms and
    /// hides the add and delete links. It then refreshes the main update panel so the read-only
    /// state reaches the browser on partial postbacks.
    /// </summary>
    protected void DisableControls()
    {
        rbl_calculate.Enabled = false;
        btn_import .Enabled = false;
        btn_copy.Enabled = false;
        txt_category_name.Enabled = false;
        txt_category_date.Enabled = false;
        txt_category_max_score.Enabled = false;
        txt_category_sort.Enabled = false;
        txt_category_weight.Enabled = false;
        img_btn2.Enabled = false;
        CalendarExtender2.Enabled = false;
        cb_extra_credit.Enabled = false;
        cb_stand_alone.Enabled = false;
        ddl_assignment_weights.Enabled = false;
        rbl_calculate_average_options.Enabled = false;
        txt_assignment_date.Enabled = false;
        txt_assignment_max_score.Enabled = false;
        txt_assignment_name.Enabled = false;
        txt_assignment_sort.Enabled = false;
        txt_assignment_weight.Enabled = false;
        img_btn1.Enabled = false;
        CalendarExtender1.Enabled = false;
        txt_calculate_average_recent_scores.Enabled = false;
        txt_decaying_average.Enabled = false;
        txt_low_drop_scores.Enabled = false;
        btn_save_category.Enabled = false;
        btn_cancel_category.Enabled = false;
        btn_select_benchmark.Enabled = false;
        btn_save_assignment.Enabled = false;
        btn_cancel_assignment.Enabled = false;

        ph_add_assignment_link.Visible = false;
        ph_add_category_link.Visible = false;
        ph_delete_assignment_link.Visible = false;
        ph_delete_category_link.Visible = false;

        update_panel_main.Update();
    }

    /// <summary>
    /// Binds the copy dialog's category grid to the same combined table the main grids use. Calling
    /// the loader also rewrites the hidden course fields and refreshes the main panel as a side
    /// effect.
    /// </summary>
    protected void LoadCopyData()
    {
        gv_category_copy.DataSource = LoadCategoriesAndAssignments();
        gv_category_copy.DataBind();

        update_panel_copy.Update();
    }

    /// <summary>
    /// Builds the combined category and assignment table for the course selected in ddl_courses. It
    /// reads the ids, runs one UNION query, then marks percentage weights. Rows with AssignmentID 0
    /// are category rows and rows with AssignmentID above 0 are assignments, which is the
    /// distinction LoadData and the filters below depend on.
    /// </summary>
    protected DataTable LoadCategoriesAndAssignments()
    {
        string CourseNumber, SectionID, GradeTermCode;

        // Splits the dropdown's CourseNumberSection value into course number, section id and grade
        // term code, all returned as strings.
        ObtainTeacherCourseIDs(ddl_courses.SelectedValue, out CourseNumber, out SectionID, out GradeTermCode);

        // Stored so LoadData and later postbacks can reuse the ids without calling
        // ObtainTeacherCourseIDs again.
        hdn_course_number.Value = CourseNumber;
        hdn_course_section_id.Value = SectionID;
        hdn_grade_term_code.Value = GradeTermCode;

        // The query filters by the teacher number returned for this course and section, not by the
        // logged-in teacher's number from GetCurrentTeacherNum.
        int TeacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(CourseNumber), Convert.ToInt32(SectionID));
        int GradeTermCodeNumber = Convert.ToInt32(GradeTermCode);

        //needed to retain current course for calculation control
        update_panel_main.Update();

        // Table names come from the session's year and building, so each year and building reads
        // its own set of gradebook tables.
        string CategoriesTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string AssignmentsTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string GradeCalculationTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

        // The first SELECT gives one header row per regular category, with AssignmentID 0 and
        // empty assignment fields. The second gives each assignment of those categories, with a
        // blank CategoryName but the name kept in CategoryNameCopy. The third gives
        // single-assignment categories as one row each, carrying the category date. The LEFT JOIN
        // plus IFNULL turns a missing calculation row into type 0. Sorting by CategoryName DESC
        // puts each header row, which has a non-empty name, before its assignment rows, which have
        // empty names, when they share a sort order and CategoryID.
        string SQL = "SELECT c.CategoryID , c.CategoryName , c.CategoryName AS CategoryNameCopy , c.CategoryDescription , c.CategoryPoints AS Points , c.CategoryWeight AS WeightSum , " +
                    "CAST(FORMAT(c.CategoryWeight, 1) AS CHAR) AS Weight , 0 AS AssignmentID , '' AS AssignmentName , '' AS AssignmentDescription , c.SortOrder AS CategorySortOrder , " +
                    "0 AS AssignmentSortOrder , '' AS AssignmentDate , '' AS AssignmentDateOrder , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType , " +
                    "IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased , IFNULL(gc.GradeScaleMax, 0) AS GradeScaleMax , c.IsSingleAssignmentCategory FROM " + CategoriesTableName + " c LEFT JOIN " + GradeCalculationTableName + " gc " +
                    "ON c.TeacherNumber = gc.TeacherNumber AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                    "WHERE c.TeacherNumber = " + TeacherNumber + " AND c.CourseNumber = " + CourseNumber + " AND c.SectionID = " + SectionID + " AND c.GradeTermCode = " + GradeTermCodeNumber + " AND c.IsSingleAssignmentCategory = 0 " +
                    "UNION " +
                    "SELECT a.CategoryID , '' AS CategoryName , c.CategoryName AS CategoryNameCopy , '' AS CategoryDescription , a.AssignmentPoints AS Points , a.AssignmentWeight AS WeightSum , " +
                    "CAST(FORMAT(a.AssignmentWeight, 1) AS CHAR) AS Weight , a.AssignmentID , a.AssignmentName , a.AssignmentDescription , c.SortOrder AS CategorySortOrder , " +
                    "a.SortOrder AS AssignmentSortOrder , Date_Format(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , a.AssignmentDate AS AssignmentDateOrder , " +
                    "IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType , IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased , " +
                    "IFNULL(gc.GradeScaleMax, 0) AS GradeScaleMax , c.IsSingleAssignmentCategory FROM " + CategoriesTableName + " c JOIN " + AssignmentsTableName + " a " +
                    "ON c.CategoryID = a.CategoryID LEFT JOIN " + GradeCalculationTableName + " gc " +
                    "ON c.TeacherNumber = gc.TeacherNumber AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                    "WHERE c.TeacherNumber = " + TeacherNumber + " AND c.CourseNumber = " + CourseNumber + " AND c.SectionID = " + SectionID + " AND c.GradeTermCode = " + GradeTermCodeNumber + " AND c.IsSingleAssignmentCategory = 0 " +
                    "UNION " +
                    "SELECT c.CategoryID , c.CategoryName , c.CategoryName AS CategoryNameCopy , c.CategoryDescription , c.CategoryPoints AS Points , c.CategoryWeight AS WeightSum , " +
                    "CAST(FORMAT(c.CategoryWeight, 1) AS CHAR) AS Weight , 0 AS AssignmentID , '' AS AssignmentName , '' AS AssignmentDescription , c.SortOrder AS CategorySortOrder , " +
                    "0 AS AssignmentSortOrder , Date_Format(c.CategoryDate, '%m/%d/%Y') AS AssignmentDate , c.CategoryDate AS AssignmentDateOrder , " +
                    "IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType , IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased , " +
                    "IFNULL(gc.GradeScaleMax, 0) AS GradeScaleMax , c.IsSingleAssignmentCategory FROM " + CategoriesTableName + " c LEFT JOIN " + GradeCalculationTableName + " gc " +
                    "ON c.TeacherNumber = gc.TeacherNumber AND c.CourseNumber = gc.CourseNumber AND c.SectionID = gc.SectionID AND c.GradeTermCode = gc.GradeTermCode " +
                    "WHERE c.TeacherNumber = " + TeacherNumber + " AND c.CourseNumber = " + CourseNumber + " AND c.SectionID = " + SectionID + " AND c.GradeTermCode = " + GradeTermCodeNumber + " AND c.IsSingleAssignmentCategory = 1 " +
                    "ORDER BY CategorySortOrder, CategoryID, CategoryName DESC, AssignmentSortOrder, AssignmentDateOrder, AssignmentID;";

        // The Weight column holds text formatted to one decimal place. WeightSum keeps the numeric
        // value for the sums below.
        DataTable AssignmentsAndCategories = DataAccess.RunSqlQuerywithDataTable(SQL);

        // One row per distinct CategoryID and IsSingleAssignmentCategory pair, used only to walk
        // the categories once each.
        DataTable Categories = Common_thread_safe.SelectDistinct(AssignmentsAndCategories, new string[] { "CategoryID", "IsSingleAssignmentCategory" });

        //in one step, if the weight is a %, need to display the % sign, otherwise it is points
        for (int i = 0; i < Categories.Rows.Count; i++)
        {
            int CategoryID = Convert.ToInt32(Categories.Rows[i]["CategoryID"]);
            // Single-assignment categories have no assignment rows, so they never get a percent
            // sign.
            if (Convert.ToBoolean(Categories.Rows[i]["IsSingleAssignmentCategory"]) != true)
            {
                DataRow[] AssignmentsRows = AssignmentsAndCategories.Select("CategoryID = " + CategoryID + " AND AssignmentID > 0");
                if (AssignmentsRows.Length != 0)
                {
                    // The sum is rounded to a whole number before the test. Weights 33.3, 33.3 and
                    // 33.4 sum to 100, and 30.2, 30.2 and 39.6 also reach 100. Weights 20 and 30
                    // sum to 50 and stay as points.
                    double sumWeight = Math.Round(Convert.ToDouble(AssignmentsAndCategories.Compute("SUM(WeightSum)", "CategoryID = " + CategoryID + " AND AssignmentID > 0")));

                    if (sumWeight == 100)
                    {
                        foreach (DataRow dataRow in AssignmentsRows)
                        {
                            // Weight is already text, so appending "%" turns "33.3" into "33.3%".
                            // Only assignment rows change. The category's own weight text stays as
                            // it is.
                            dataRow["Weight"] = dataRow["Weight"] + "%";
                        }
                    }
                }
            }//end if not IsSingleAssignmentCategory
        }//end for loop

        // The table is returned unsorted in code. It keeps the ORDER BY of the query, which the
        // grids rely on to show each category above its assignments.
        return AssignmentsAndCategories;
    }

    /// <summary>
    /// Reloads the main view for the selected course. It fills the category dropdown, binds all
    /// three calculation grids to one table, and then uses the first row's calculation settings to
    /// pick which grid, radio item and total label are visible.
    /// </summary>
    protected void LoadData()
    {
        DataTable AssignmentsAndCategories = LoadCategoriesAndAssignments();

        //loads the category drop down list in add assignments when user clicks on a category
        ConnectCategoriesToDropDownList(AssignmentsAndCategories);

        //These lines are for the Calculate Averges table
        gv_weights.DataSource = AssignmentsAndCategories;
        // All three grids get the same rows. Visibility, set in the switch below, decides which
        // one the teacher sees.
        gv_weights.DataBind();

        gv_points.DataSource = AssignmentsAndCategories;
        gv_points.DataBind();

        gv_logic_rule.DataSource = AssignmentsAndCategories;
        gv_logic_rule.DataBind();

        // Defaults for a course with no categories. They are replaced from the data when rows
        // exist.
        hdn_IsGradeScaleBased.Value = "False";
        hdn_grade_scale_max.Value = "0";

        //set up radioButon values with the current selection
        if (AssignmentsAndCategories.Rows.Count > 0)
        {
            rbl_calculate.Enabled = true;
            btn_copy.Enabled = true;
            lb_add_assignment.Enabled = true;

            // Every row comes from the same section and term join, so the first row's calculation
            // type, grade-scale flag and maximum hold for the whole course.
            int GradeCalculationType = Convert.ToInt32(AssignmentsAndCategories.Rows[0]["GradeCalculationType"]);
            Boolean IsGradeScaleBased = Convert.ToBoolean(AssignmentsAndCategories.Rows[0]["IsGradeScaleBased"]);
            int GradeScaleMax = Convert.ToInt32(AssignmentsAndCategories.Rows[0]["GradeScaleMax"]);
            hdn_IsGradeScaleBased.Value = IsGradeScaleBased.ToString();
            hdn_grade_scale_max.Value = GradeScaleMax.ToString();

            //no calculation table entry, possible if teacher did not open calculate section
            switch (GradeCalculationType)
            {
                // No calculation row exists yet, so one is inserted as type 1 (weights) with grade
                // scaling off. The next load then finds a row and takes case 1. This load shows
                // only the extra-credit option and leaves the grid and radio visibility as they
                // were.
                case 0: //no table entry, since if one does not exit default to weight from DB
                    string GradeCalculationTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

                    // Reads back the ids that LoadCategoriesAndAssignments wrote earlier in this
                    // same call.
                    int CourseNumber = Convert.ToInt32(hdn_course_number.Value);
                    int SectionID = Convert.ToInt32(hdn_course_section_id.Value);
                    int GradeTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

                    int TeacherNumber = Gradebook.GetCourseSectionTeacherNumber(CourseNumber, SectionID);

                    GradeCalculationType = 1;

                    DataAccess.RunNonQueryTransaction("INSERT INTO " + GradeCalculationTableName + " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeCalculationType, IsGradeScaleBased, GradeScaleMax)" +
                                                        "VALUES (" + TeacherNumber + ", " + CourseNumber + ", " + SectionID + ", " + GradeTermCode + ", " + GradeCalculationType + ", 0, 0);");

                    ph_extra_credit_category.Visible = true; //since, need a way to turn ec off and make an assignment ec
                    break;
                case 1:
                    rbl_calculate.Items[0].Selected = true;
                    rbl_calculate.Items[1].Selected = false;
                    // The filter AssignmentID = 0 adds up category rows only, including
                    // single-assignment categories. For example, 40 and 60 display as "Categories
                    // Total:  100.0". There is at least one such row here, because every
                    // assignment row comes with its category's header row.
                    double TotalCategoriesWeight = Convert.ToDouble(AssignmentsAndCategories.Compute("SUM(WeightSum)", "AssignmentID = 0"));
                    lbl_category_total_weight.Text = "Categories Total:  " + TotalCategoriesWeight.ToString("N1");
                    lbl_category_total_weight.Visible = true;
                    lbl_category_total_points.Visible = false;

                    gv_weights.Visible = true;
                    gv_points.Visible = false;
                    gv_logic_rule.Visible = false;
                    ph_extra_credit_category.Visible = true; //since, need a way to turn ec off and make an assignment ec
                    break;
                case 2:
                    rbl_calculate.Items[0].Selected = false;
                    rbl_calculate.Items[1].Selected = true;
                    // Points mode totals the Points of category rows only. The Compute result is
                    // shown as it comes, without number formatting.
                    lbl_category_total_points.Text = "Total Points:  " + AssignmentsAndCategories.Compute("SUM(Points)", "AssignmentID = 0").ToString();
                    lbl_category_total_weight.Visible = false;
                    lbl_category_total_points.Visible = true;

                    gv_weights.Visible = false;
                    gv_points.Visible = true;
                    gv_logic_rule.Visible = false;
                    ph_extra_credit_category.Visible = true; //since, need a way to turn ec off and make an assignment ec
                    break;
                // In logic-rule mode neither radio item is selected, and the extra-credit option
                // is hidden.
                case 3:
                    rbl_calculate.Items[0].Selected = false;
                    rbl_calculate.Items[1].Selected = false;
                    lbl_category_total_weight.Visible = false;
                    lbl_category_total_points.Visible = false;

                    gv_weights.Visible = false;
                    gv_points.Visible = false;
                    gv_logic_rule.Visible = true;
                    ph_extra_credit_category.Visible = false; //ec is already enforced by the system, so no need or way to set it to a rule
                    break;
                // Any other stored type leaves the grids, labels and radio list in their previous
                // state.
                default:
                    break;
            }//end switch            
        }//end if rows
        else
        {
            // With no categories the radio list shows weights, but calculation choice, copy and
            // add-assignment are disabled until a category exists.
            rbl_calculate.Items[0].Selected = true;
            rbl_calculate.Items[1].Selected = false;
            rbl_calculate.Enabled = false;
            btn_copy.Enabled = false;
            lb_add_assignment.Enabled = false;

            lbl_category_total_weight.Visible = false;
            lbl_category_total_points.Visible = false;
        }

        // Called after the radio selection and grid visibility are settled for this load.
        ManageCalculateOptions();

        update_panel_main.Update();
    }//end LoadData

    /// <summary>
    /// Fills ddl_courses with the logged-in teacher's course sections, including secondary
    /// sections. Rows are skipped when they belong to another teacher and carry a
    /// Teacher2GradebookAccess of 1.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int LoggedInTeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();

        // The session values IsIncludeExamsInCourseMenus and DefaultTermCode are passed to the
        // loader as the GradebookAccess and ReportCard1RCMPCodeCount arguments. Only active
        // courses are requested.
        bool GradebookAccess = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool IncludeActiveCoursesOnly = true;
        int ReportCard1RCMPCodeCount = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable TeacherCourseSectionsAndSecondarySections = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(LoggedInTeacherNumber, IncludeActiveCoursesOnly, ReportCard1RCMPCodeCount, GradebookAccess, 0);

        // AcceptChanges first sets every row to Unchanged, so Delete in the loop only marks rows
        // as deleted instead of removing them. This keeps the indexes stable while i moves
        // forward, and the second AcceptChanges then removes the marked rows.
        TeacherCourseSectionsAndSecondarySections.AcceptChanges();
        for (int i = 0; i < TeacherCourseSectionsAndSecondarySections.Rows.Count; i++)
        {
            int TeacherNumber = Convert.ToInt32(TeacherCourseSectionsAndSecondarySections.Rows[i]["TeacherNumber"]);
            int Teacher2GradebookAccess = Convert.ToInt32(TeacherCourseSectionsAndSecondarySections.Rows[i]["Teacher2GradebookAccess"]);
            // Rows for the logged-in teacher are always kept. Rows for another teacher are kept
            // unless Teacher2GradebookAccess is exactly 1.
            if ((LoggedInTeacherNumber != TeacherNumber) && (Teacher2GradebookAccess == 1))
            {
                TeacherCourseSectionsAndSecondarySections.Rows[i].Delete(); //remove the row
            }
        }
        TeacherCourseSectionsAndSecondarySections.AcceptChanges();

        // CourseNumberSection is the item value that the session preselection, the copy list
        // removal and ObtainTeacherCourseIDs all work with.
        ddl_courses.DataSource = TeacherCourseSectionsAndSecondarySections;
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Opens the copy dialog. It resets the select-all boxes, lists the buildings the teacher
    /// belongs to with the session's building preselected, reloads the copy target courses without
    /// the source course, and binds the source course's categories before showing the modal.
    /// </summary>
    protected void btn_copy_Click(object sender, EventArgs e)
    {
        // These table names depend only on the year, not the building, so one query covers every
        // building the teacher is linked to.
        string TeachersTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string TeachersBuildingsTableName = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        int TeacherNumber = AldaTor.Gradebook.GetCurrentTeacherNum();

        //Needed to reset, since there are events that check and then create update conditions, i.e. the adding of commands
        cb_select_all_categories.Checked = false;
        cb_select_all_courses.Checked = false;

        // Returns one row for each building number linked to the current teacher.
        DataTable TeacherMultiBuildingList = DataAccess.RunSqlQuerywithDataTable("SELECT BuildingNumber FROM " + TeachersTableName + " t JOIN " +
                                                                        TeachersBuildingsTableName + " tb ON t.TeacherNumber = tb.TeacherNumber WHERE t.TeacherNumber = " + TeacherNumber + ";");

        // The session value is unboxed directly to short, so it has to be stored as a short, or
        // the cast throws InvalidCastException.
        short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        ddl_buildings.Items.Clear();//need this so when copy is pressed after the building list

        short sessionBldsIndex = Convert.ToInt16(Gradebook.GetSessionObj("buildingIndex"));
        string defaultLIC_Number = "";

        // Walks every building known to the session in index order. A building is added only if
        // its license number appears in the teacher's building list.
        for (Int16 k = 0; k < numOfZENRETIX_Buildings; k++)
        {
            string lic_Number = Lic_Specs.GetABuildingSpecsByIndex(k).lic_Number;
            string lic_Name = Lic_Specs.GetABuildingSpecsByIndex(k).lic_Name;
            // The license number is placed into the filter without quotes, so it is compared as a
            // number against BuildingNumber.
            DataRow[] matchingBuildingNumber = TeacherMultiBuildingList.Select("BuildingNumber = " + lic_Number + "");
            if (matchingBuildingNumber.Length != 0)
            {
                ddl_buildings.Items.Add(new ListItem(lic_Name, lic_Number));

                // The default is the session's building, and only if the teacher is linked to it.
                // Otherwise defaultLIC_Number stays empty.
                if (k == sessionBldsIndex)
                {
                    defaultLIC_Number = lic_Number;
                }
            }
        }//end for

        if ((defaultLIC_Number == "") || (defaultLIC_Number == "0"))
        {
            ddl_buildings.SelectedIndex = 0;  //for the default, when ddl_bldgs empty
        }
        else
        {
            ddl_buildings.SelectedValue = defaultLIC_Number;
        }

        // The building chooser appears only when the teacher has more than one building to pick
        // from.
        if (ddl_buildings.Items.Count > 1)
        {
            ph_buildings.Visible = true;
        }
        else
        {
            ph_buildings.Visible = false;
        }

        // Rebuilds the copy target list each time the dialog opens, so the source course is
        // removed again afterwards.
        LoadTeacherCourseSectionsCopy();
        string CopyFromCluster = ddl_courses.SelectedValue;
        lbox_courses_copy.Items.Remove(lbox_courses_copy.Items.FindByValue(CopyFromCluster));

        // Binds the categories, then shows the modal, so the dialog opens with the current
        // course's data.
        LoadCopyData();
        mpe_copy.Show();
    }

    /// <summary>
    /// Binds the current course's combined category and assignment table to gv_category_copy, then
    /// refreshes the import update panel rather than the copy panel.
    /// </summary>
    protected void LoadImportData()
    {
        gv_category_copy.DataSource = LoadCategoriesAndAssignments();
        gv_category_copy.DataBind();

        update_panel_import.Update();
    }

}
