/*
 * Code-behind for an ASP.NET Web Forms page that edits course records. It declares the page's
 * server controls and four properties that hold page state in ViewState. The controls include
 * standard WebControls, Telerik RadComboBox lists, AjaxControlToolkit tab panels and UpdatePanels.
 * Most are grouped in tabs, and many groups sit in PlaceHolders or Panels whose Visible flag shows
 * or hides the whole group. The properties keep values across postbacks of the same page: three
 * flags default to false, and a course number defaults to an empty string, until something assigns
 * them. Nothing is kept once the user loads the page fresh, because a new GET starts with an empty
 * ViewState.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using RalvoBex.MN.Sdk.Model.EmbeddedConvention;
using RalvoBex.MN.Sdk.Model.EmbeddedConvention.Metadata;
using RalvoBex.MN.Sdk.Model.Resources;
using RalvoBex.MN.Sdk.Model.Responses;

using RalvoBex.MN.Sdk.Model.Resources_2_1;
using RalvoBex.MN.Sdk.Model.ValueSets;
using RalvoBex.MN.Sdk.Model.ValueSets_2_1;

using Newtonsoft.Json;
using BririVio;

public partial class edit_course_data : System.Web.UI.Page
{
    #region controls

    /// <summary>
    /// Each protected field is filled by ASP.NET with the control whose ID in the page markup
    /// matches the field name. A field is null until the control tree is built, so it must not be
    /// used from the constructor or from field initializers. Renaming a field without renaming the
    /// control ID leaves the field null at run time. pnl_indistrict and pnl_notindistrict are
    /// separate panels, so each can be shown or hidden on its own.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Label lbl_Read_Only;
    /// <summary>
    /// Controls inside an UpdatePanel are re-rendered on an asynchronous postback without a full
    /// page reload. A change made on the server to a control outside this panel only shows after a
    /// full postback, or after an update of the panel that holds that control.
    /// </summary>
    protected System.Web.UI.UpdatePanel update_panel_course;
    /// <summary>
    /// These HiddenFields, and the others below, send their Value to the browser and post it back
    /// as a string. Any number, flag or code kept in one must be parsed again on the server, and it
    /// can be empty on the first request.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_rcb_stateCourseCode_orig_value;
    protected System.Web.UI.WebControls.HiddenField hdn_rcb_stateCourseCode_NE_orig_value;
    protected System.Web.UI.WebControls.HiddenField hdn_rcb_stateCourseCode_MN_orig_value;
    protected System.Web.UI.WebControls.HiddenField hdn_rcb_star_assignment_code_orig_value;
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobex_mn_mccc_enabled;
    protected System.Web.UI.WebControls.Label lbl_grade;
    /// <summary>
    /// ddl_courses is a plain DropDownList and wc_courses is a RadComboBox. They are separate
    /// controls, so setting the selection in one does not change the other.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_courses;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected Telerik.Web.UI.RadComboBox wc_courses;
    /// <summary>
    /// btn_previous_course and btn_next_course are ordinary Buttons. Each click causes a postback,
    /// unless an enclosing UpdatePanel makes it an asynchronous one.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_previous_course;
    protected System.Web.UI.WebControls.Button btn_next_course;
    protected System.Web.UI.WebControls.Label lbl_course_number;
    protected System.Web.UI.WebControls.Label lbl_course_number_txt;
    /// <summary>
    /// txt_user_course_id and txt_user_course_id_original are two separate TextBoxes with the same
    /// name stem. Their posted values can be compared on the server to tell whether the user
    /// changed the first one.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_user_course_id;
    protected System.Web.UI.WebControls.TextBox txt_user_course_id_original;
    protected System.Web.UI.WebControls.TextBox txt_update_date;
    protected System.Web.UI.WebControls.Label lbl_course_name;
    protected System.Web.UI.WebControls.TextBox txt_course_name;
    protected System.Web.UI.WebControls.Label lbl_term_type;
    protected System.Web.UI.WebControls.DropDownList ddl_term_type;
    protected System.Web.UI.WebControls.HiddenField hdn_term_type;
    /// <summary>
    /// hdn_grading_scheme_id_original is a HiddenField, so its value is a string that comes back
    /// with every postback of the form.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_grading_scheme_id_original;
    protected System.Web.UI.WebControls.Label lbl_grading_scheme_id;
    protected System.Web.UI.WebControls.Label lbl_weight;
    protected System.Web.UI.WebControls.TextBox txt_weight;
    protected System.Web.UI.WebControls.Label lbl_grade_scale;
    protected System.Web.UI.WebControls.DropDownList ddl_grade_scale;
    protected System.Web.UI.WebControls.Label lbl_alt_course_ID;
    protected System.Web.UI.WebControls.TextBox txt_alt_course_ID;
    protected System.Web.UI.WebControls.Label lbl_block_length;
    protected System.Web.UI.WebControls.DropDownList ddl_block_length;
    protected System.Web.UI.WebControls.Label lbl_alt_course_name;
    protected System.Web.UI.WebControls.TextBox txt_alt_course_name;
    protected System.Web.UI.WebControls.CheckBox cb_report_card;
    protected System.Web.UI.WebControls.Label lbl_grad_credit_grade;
    protected System.Web.UI.WebControls.DropDownList ddl_grad_credit_grade;
    protected System.Web.UI.WebControls.CheckBox cb_honor_roll;
    protected System.Web.UI.WebControls.CheckBox cb_counts_in_gpa;
    protected System.Web.UI.WebControls.Label lbl_cumulative_start_grade;
    protected System.Web.UI.WebControls.DropDownList ddl_cumulative_start_grade;
    protected System.Web.UI.WebControls.Label lbl_required;
    protected System.Web.UI.WebControls.DropDownList ddl_requiredorelective;
    protected System.Web.UI.WebControls.CheckBox cb_teacher_conference_schedules;
    protected System.Web.UI.WebControls.CheckBox cb_Flag_Repeating_Students;
    protected System.Web.UI.WebControls.Button btn_save_course;
    /// <summary>
    /// ucProgress is typed as progress, a control class used directly by this page, and is bound
    /// from the markup in the same way as the standard controls.
    /// </summary>
    protected progress ucProgress;
    /// <summary>
    /// TabContainer1 holds the AjaxControlToolkit TabPanels declared below. Each TabPanel groups
    /// the controls for one area of the course form, and most contain their own UpdatePanel so that
    /// area can refresh by itself.
    /// </summary>
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected AjaxControlToolkit.TabPanel TabPanel_sections;
    protected System.Web.UI.WebControls.Panel pnl_sections;
    protected System.Web.UI.UpdatePanel update_panel_course_sections;
    /// <summary>
    /// Every grid area has its own hdn_concurrency_grid_row_* HiddenField next to its GridView.
    /// Each value is kept apart from the others because each field round-trips on its own.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row_sections;
    protected System.Web.UI.WebControls.HiddenField hdn_number_of_days;
    protected System.Web.UI.WebControls.LinkButton lb_add_section;
    protected System.Web.UI.WebControls.GridView gv_sections;
    protected AjaxControlToolkit.TabPanel TabPanel_constraints;
    protected System.Web.UI.WebControls.Panel pnl_constraints;
    protected System.Web.UI.UpdatePanel update_panel_constraints;
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row_constraints;
    protected System.Web.UI.WebControls.GridView gv_constraints;
    protected AjaxControlToolkit.TabPanel TabPanel_state_specific_section;
    protected System.Web.UI.WebControls.Panel pnl_state_specific_section;
    protected System.Web.UI.UpdatePanel update_panel_state_specific_section;
    /// <summary>
    /// There are four PlaceHolder, HiddenField and GridView sets, with the suffixes ia, mn, wi and
    /// ne. A PlaceHolder renders no markup of its own, so setting its Visible to false drops its
    /// whole set from the output.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_iowa_section;
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row_iowa_specific_sections;
    protected System.Web.UI.WebControls.GridView gv_state_specific_sections_ia;
    protected System.Web.UI.WebControls.PlaceHolder ph_ralsavio_section;
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row_ralsavio_specific_sections;
    protected System.Web.UI.WebControls.GridView gv_state_specific_sections_mn;
    protected System.Web.UI.WebControls.PlaceHolder ph_wisconsin_section;
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row_wisconsin_specific_sections;
    protected System.Web.UI.WebControls.GridView gv_state_specific_sections_wi;
    protected System.Web.UI.WebControls.PlaceHolder ph_nebraska_section;
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row_nebraska_specific_sections;
    protected System.Web.UI.WebControls.GridView gv_state_specific_sections_ne;
    protected AjaxControlToolkit.TabPanel TabPanel_teachers;
    protected System.Web.UI.WebControls.Panel pnl_teachers;
    protected System.Web.UI.UpdatePanel update_panel_teachers;
    protected System.Web.UI.WebControls.HiddenField hdn_concurrency_grid_row_teachers;
    /// <summary>
    /// The teachers tab repeats the PlaceHolder and GridView pattern with five variants: mn, wi,
    /// ralvobex_wi, ne and other. Each grid is a separate control with its own columns and data
    /// binding.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_teachers_mn;
    protected System.Web.UI.WebControls.GridView gv_teachers_mn;
    protected System.Web.UI.WebControls.PlaceHolder ph_teachers_wi;
    protected System.Web.UI.WebControls.GridView gv_teachers_wi;
    protected System.Web.UI.WebControls.PlaceHolder ph_teachers_ralvobex_wi;
    protected System.Web.UI.WebControls.GridView gv_teachers_ralvobex_wi;
    protected System.Web.UI.WebControls.PlaceHolder ph_teachers_ne;
    protected System.Web.UI.WebControls.GridView gv_teachers_ne;
    protected System.Web.UI.WebControls.PlaceHolder ph_teachers_other;
    protected System.Web.UI.WebControls.GridView gv_teachers_other;
    protected AjaxControlToolkit.TabPanel TabPanel_grading_scheme;
    protected System.Web.UI.UpdatePanel update_panel_grading_schemes;
    /// <summary>
    /// The five hdn_Is* HiddenFields hold their values as strings. A value must be compared or
    /// parsed as text after a postback, not read as a bool.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_IsYearSem1Gr;
    protected System.Web.UI.WebControls.HiddenField hdn_IsTermGrade;
    protected System.Web.UI.WebControls.HiddenField hdn_IsSubTerm1Gr;
    protected System.Web.UI.WebControls.HiddenField hdn_IsSubTerm2Gr;
    protected System.Web.UI.WebControls.HiddenField hdn_IsSubTerm3Gr;
    protected System.Web.UI.WebControls.CheckBox cb_term_exam;
    /// <summary>
    /// lbox_schemes is a ListBox. Depending on its SelectionMode set in markup it can return one or
    /// several selected items.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_schemes;
    protected System.Web.UI.WebControls.Button btn_save_scheme;
    protected AjaxControlToolkit.TabPanel TabPanel_state_specific_course;
    protected System.Web.UI.WebControls.Panel pnl_state_specific_course;
    protected System.Web.UI.UpdatePanel update_panel_state_specific_course;
    protected System.Web.UI.WebControls.PlaceHolder ph_iowa_course;
    protected System.Web.UI.WebControls.Label lbl_sced_code;
    protected System.Web.UI.WebControls.TextBox txt_sced_code;
    protected System.Web.UI.WebControls.CheckBox cb_include_in_sr_ia;
    protected System.Web.UI.WebControls.Label lbl_common_course_number;
    protected System.Web.UI.WebControls.TextBox txt_common_course_number;
    protected System.Web.UI.WebControls.Label lbl_accreditation_program_area;
    protected System.Web.UI.WebControls.DropDownList ddl_accreditation_program_area;
    protected System.Web.UI.WebControls.PlaceHolder ph_credit_recovery_course;
    protected System.Web.UI.WebControls.CheckBox cb_credit_recovery_course;
    protected System.Web.UI.WebControls.PlaceHolder ph_embedded_work_based_learning;
    protected System.Web.UI.WebControls.Label lbl_embedded_work_based_learning;
    protected System.Web.UI.WebControls.DropDownList ddl_embedded_work_based_learning;
    protected System.Web.UI.WebControls.PlaceHolder ph_ralsavio_course;
    protected System.Web.UI.WebControls.Label lbl_stateCourseCode_MN;
    /// <summary>
    /// rcb_stateCourseCode_MN and rcb_star_assignment_code are each paired with a TextBox and a
    /// Label. Each combo box has a matching *_orig_value HiddenField near the top, so a posted
    /// selection can be compared with the value that was first sent.
    /// </summary>
    protected Telerik.Web.UI.RadComboBox rcb_stateCourseCode_MN;
    protected System.Web.UI.WebControls.Label lbl_state_course_title;
    protected System.Web.UI.WebControls.TextBox txt_stateCourseCode_MN;
    protected System.Web.UI.WebControls.Label lbl_star_assignment_code;
    protected Telerik.Web.UI.RadComboBox rcb_star_assignment_code;
    protected System.Web.UI.WebControls.Label lbl_star_assignment_description;
    protected System.Web.UI.WebControls.TextBox txt_star_assignment_code;
    protected System.Web.UI.WebControls.PlaceHolder ph_state_course_code_mn;
    /// <summary>
    /// The Labels from here down come in pairs, one ending in _head and one without. Each pair can
    /// be shown, hidden or filled as one unit.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_ap_mn_head;
    protected System.Web.UI.WebControls.Label lbl_ap_mn;
    protected System.Web.UI.WebControls.Label lbl_ib_mn_head;
    protected System.Web.UI.WebControls.Label lbl_ib_mn;
    protected System.Web.UI.WebControls.Label lbl_bilingual_head;
    protected System.Web.UI.WebControls.Label lbl_bilingual;
    protected System.Web.UI.WebControls.Label lbl_ind_study_head;
    protected System.Web.UI.WebControls.Label lbl_ind_study;
    protected System.Web.UI.WebControls.Label lbl_mult_mark_head;
    protected System.Web.UI.WebControls.Label lbl_mult_mark;
    protected System.Web.UI.WebControls.Label lbl_project_based_head;
    protected System.Web.UI.WebControls.Label lbl_project_based;
    protected System.Web.UI.WebControls.Label lbl_project_ltw_head;
    protected System.Web.UI.WebControls.Label lbl_project_ltw;
    protected System.Web.UI.WebControls.Label lbl_rigorous_head;
    protected System.Web.UI.WebControls.Label lbl_rigorous;
    protected System.Web.UI.WebControls.Label lbl_unclassified_head;
    protected System.Web.UI.WebControls.Label lbl_unclassified;
    protected System.Web.UI.WebControls.Label lbl_comment_mn_head;
    protected System.Web.UI.WebControls.Label lbl_comment_mn;
    /// <summary>
    /// ph_ralvobex_course and ph_ralvobex_course_details are separate PlaceHolders, so the details
    /// block can be hidden while the course block stays visible.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_ralvobex_course;
    protected System.Web.UI.WebControls.TextBox txt_course_code;
    protected System.Web.UI.WebControls.Label lbl_course_code;
    protected Telerik.Web.UI.RadComboBox rcb_stateCourseCode_NE;
    protected System.Web.UI.WebControls.Label lbl_Head_state_course;
    protected System.Web.UI.WebControls.Label lbl_state_course_description;
    protected System.Web.UI.WebControls.Label lbl_Head_academic_subject;
    protected System.Web.UI.WebControls.Label lbl_subject_description;
    protected System.Web.UI.WebControls.PlaceHolder ph_ralvobex_course_details;
    protected System.Web.UI.WebControls.Label lbl_Head_details;
    protected System.Web.UI.WebControls.TextBox txt_details;
    protected System.Web.UI.WebControls.PlaceHolder ph_wisconsin_course;
    protected System.Web.UI.WebControls.PlaceHolder ph_cwcs_course_code;
    protected System.Web.UI.WebControls.Label lbl_cwcs_course_code;
    protected System.Web.UI.WebControls.TextBox txt_cwcs_course_code;
    /// <summary>
    /// ph_stateCourseCodeApiAvailable and ph_stateCourseCodeApiNotAvailable each wrap their own
    /// state course code input: rcb_stateCourseCode_WI in the first and txt_wiNoApiStateCourseCode
    /// in the second.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_stateCourseCodeApiAvailable;
    protected System.Web.UI.WebControls.Label lbl_stateCourseCode;
    protected Telerik.Web.UI.RadComboBox rcb_stateCourseCode_WI;
    protected System.Web.UI.WebControls.Label lbl_state_course_title_label_wi;
    protected System.Web.UI.WebControls.Label lbl_state_course_title_wi;
    protected System.Web.UI.WebControls.PlaceHolder ph_wi_sced;
    protected System.Web.UI.WebControls.Label lbl_sced_code_version_label;
    protected System.Web.UI.WebControls.Label lbl_wi_sced_code;
    protected System.Web.UI.WebControls.Label lbl_rigor_label;
    protected System.Web.UI.WebControls.Label lbl_rigor;
    protected System.Web.UI.WebControls.Label lbl_ap_head;
    protected System.Web.UI.WebControls.Label lbl_ap;
    protected System.Web.UI.WebControls.Label lbl_ib_head;
    protected System.Web.UI.WebControls.Label lbl_ib;
    protected System.Web.UI.WebControls.Label lbl_world_language_wi_head;
    protected System.Web.UI.WebControls.Label lbl_world_language_wi;
    protected System.Web.UI.WebControls.Label lbl_cte_head;
    protected System.Web.UI.WebControls.Label lbl_cte;
    protected System.Web.UI.WebControls.PlaceHolder ph_gt_2425;
    protected System.Web.UI.WebControls.Label lbl_cteDepartments_head;
    protected System.Web.UI.WebControls.Label lbl_cteDepartments;
    protected System.Web.UI.WebControls.PlaceHolder ph_cte_pathways;
    protected System.Web.UI.WebControls.Label lbl_cte_pathways_head;
    protected System.Web.UI.WebControls.Label lbl_cte_pathways;
    protected System.Web.UI.WebControls.Label lbl_info_wi_head;
    protected System.Web.UI.WebControls.Label lbl_info_wi;
    protected System.Web.UI.WebControls.PlaceHolder ph_direct_admit_wisc_course_name;
    protected System.Web.UI.WebControls.Label lbl_direct_admit_wisc_course_name_head;
    protected System.Web.UI.WebControls.Label lbl_direct_admit_wisc_course_name;
    protected System.Web.UI.WebControls.PlaceHolder ph_stateCourseCodeApiNotAvailable;
    protected System.Web.UI.WebControls.Label lbl_wiNoApiStateCourseCode;
    protected System.Web.UI.WebControls.TextBox txt_wiNoApiStateCourseCode;
    protected System.Web.UI.WebControls.Label lbl_college_credits;
    protected System.Web.UI.WebControls.TextBox txt_college_credits;
    protected System.Web.UI.WebControls.PlaceHolder ph_equivalency;
    protected System.Web.UI.WebControls.Label lbl_equivalency;
    protected System.Web.UI.WebControls.DropDownList ddl_equivalency;
    protected System.Web.UI.WebControls.PlaceHolder ph_world_language;
    protected System.Web.UI.WebControls.Label lbl_world_language;
    protected System.Web.UI.WebControls.DropDownList ddl_world_language;
    protected System.Web.UI.WebControls.PlaceHolder ph_world_language_redirect;
    protected System.Web.UI.WebControls.Label lbl_world_language_redirect_head;
    protected System.Web.UI.WebControls.Label lbl_world_language_redirect;
    protected System.Web.UI.WebControls.Label lbl_alternative_education_program;
    protected System.Web.UI.WebControls.DropDownList ddl_alternative_education_program;
    protected System.Web.UI.WebControls.CheckBox cb_academic_service_learning;
    protected System.Web.UI.WebControls.PlaceHolder ph_career_pathway;
    protected System.Web.UI.WebControls.Label lbl_career_pathway;
    protected Telerik.Web.UI.RadComboBox rcb_career_pathway;
    protected System.Web.UI.WebControls.Label lbl_UnMapped_level_characteristics_head;
    protected System.Web.UI.WebControls.Label lbl_UnMapped_level_characteristics;
    /// <summary>
    /// The mccc tab has its own Panel, UpdatePanel and PlaceHolder. Many of its single fields are
    /// wrapped in their own ph_* PlaceHolder, so each one can be shown or hidden separately.
    /// </summary>
    protected AjaxControlToolkit.TabPanel TabPanel_state_specific_course_mccc;
    protected System.Web.UI.WebControls.Panel pnl_state_specific_course_mccc;
    protected System.Web.UI.UpdatePanel update_panel_state_specific_course_mccc;
    protected System.Web.UI.WebControls.PlaceHolder ph_ralsavio_course_mccc;
    protected System.Web.UI.WebControls.PlaceHolder ph_mccc_pre_ralvobex_1;
    protected System.Web.UI.WebControls.Label lbl_academic_year;
    protected System.Web.UI.WebControls.TextBox txt_academic_year;
    protected System.Web.UI.WebControls.PlaceHolder ph_mccc_pre_ralvobex_2;
    protected System.Web.UI.WebControls.Label lbl_calendar;
    protected System.Web.UI.WebControls.TextBox txt_calendar;
    protected System.Web.UI.WebControls.Label lbl_record_type;
    protected System.Web.UI.WebControls.DropDownList ddl_record_type;
    protected System.Web.UI.WebControls.PlaceHolder ph_grad_requirement_indicator;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.CheckBox cb_grad_requirement_indicator;
    protected System.Web.UI.WebControls.Label lbl_course_level;
    protected System.Web.UI.WebControls.DropDownList ddl_course_level;
    protected System.Web.UI.WebControls.PlaceHolder ph_end_of_course_indicator;
    protected System.Web.UI.WebControls.Label lbl_end_of_course_indicator;
    protected System.Web.UI.WebControls.CheckBox cb_end_of_course_indicator;
    protected System.Web.UI.WebControls.PlaceHolder ph_sequence_number;
    protected System.Web.UI.WebControls.Label lbl_sequence_number;
    protected System.Web.UI.WebControls.TextBox txt_sequence_number;
    protected System.Web.UI.WebControls.PlaceHolder ph_post_secondary_institutions;
    protected System.Web.UI.WebControls.Label lbl_post_secondary_institutions;
    protected System.Web.UI.WebControls.DropDownList ddl_post_secondary_institutions;
    protected System.Web.UI.WebControls.PlaceHolder ph_college_code;
    protected System.Web.UI.WebControls.Label lbl_Head_college_code;
    protected System.Web.UI.WebControls.TextBox txt_college_code;
    protected System.Web.UI.WebControls.Label lbl_college_code;
    protected System.Web.UI.WebControls.PlaceHolder ph_standard_addressed;
    protected System.Web.UI.WebControls.Label lbl_standard_addressed;
    protected System.Web.UI.WebControls.DropDownList ddl_standard_addressed;
    protected System.Web.UI.WebControls.PlaceHolder ph_sequence_limit;
    protected System.Web.UI.WebControls.Label lbl_sequence_limit;
    protected System.Web.UI.WebControls.TextBox txt_sequence_limit;
    protected System.Web.UI.WebControls.PlaceHolder ph_college_course_code;
    protected System.Web.UI.WebControls.Label lbl_college_course_code;
    protected System.Web.UI.WebControls.TextBox txt_college_course_code;
    protected System.Web.UI.WebControls.PlaceHolder ph_mccc_pre_ralvobex_3;
    protected System.Web.UI.WebControls.Label lbl_college_course_credits;
    protected System.Web.UI.WebControls.TextBox txt_college_course_credits;
    protected System.Web.UI.WebControls.PlaceHolder ph_perkins_tsa;
    protected System.Web.UI.WebControls.Label lbl_perkins_tsa;
    protected System.Web.UI.WebControls.DropDownList ddl_perkins_tsa;
    protected System.Web.UI.WebControls.PlaceHolder ph_mccc_pre_ralvobex_4;
    protected System.Web.UI.WebControls.Label lbl_rubric_levels;
    protected System.Web.UI.WebControls.TextBox txt_rubric_levels;
    protected System.Web.UI.WebControls.PlaceHolder ph_ralsavio_course_early_education;
    /// <summary>
    /// Despite the lb_ prefix, lb_early_education_curriculum is a Label, while lb_add_section and
    /// the other lb_ fields are LinkButtons.
    /// </summary>
    protected System.Web.UI.WebControls.Label lb_early_education_curriculum;
    /// <summary>
    /// The early education area repeats four sets: a RadComboBox, then a Panel holding a Label and
    /// a GridView. The sets cover curriculum, assessment, instructional approach and site based
    /// initiatives. Hiding a Panel hides its grid but leaves its combo box visible.
    /// </summary>
    protected Telerik.Web.UI.RadComboBox rcb_early_education_curriculum;
    protected System.Web.UI.WebControls.Panel pnl_curriculum_implementations;
    protected System.Web.UI.WebControls.Label lbl_curriculum_implementations;
    protected System.Web.UI.WebControls.GridView gv_curriculum_implementations;
    protected System.Web.UI.WebControls.Label lbl_early_education_assessment;
    protected Telerik.Web.UI.RadComboBox rcb_early_education_assessment;
    protected System.Web.UI.WebControls.Panel pnl_assessment_implementations;
    protected System.Web.UI.WebControls.Label lbl_assessment_implementations;
    protected System.Web.UI.WebControls.GridView gv_assessment_implementations;
    protected System.Web.UI.WebControls.Label lbl_early_education_instructional_approach;
    protected Telerik.Web.UI.RadComboBox rcb_early_education_instructional_approach;
    protected System.Web.UI.WebControls.Panel pnl_instructional_approach_implementations;
    protected System.Web.UI.WebControls.Label lbl_instructional_approach_implementations;
    protected System.Web.UI.WebControls.GridView gv_instructional_approach_implementations;
    protected System.Web.UI.WebControls.Label lbl_early_education_site_based_initiatives;
    protected Telerik.Web.UI.RadComboBox rcb_early_education_site_based_initiatives;
    protected System.Web.UI.WebControls.Panel pnl_site_based_initiatives;
    protected System.Web.UI.WebControls.Label lbl_site_based_initiatives_implementations;
    protected System.Web.UI.WebControls.GridView gv_site_based_initiatives_implementations;
    protected System.Web.UI.WebControls.Label lbl_ee_location_code;
    protected System.Web.UI.WebControls.DropDownList ddl_ee_location_code;
    protected System.Web.UI.WebControls.CheckBox cb_ee_state_program;
    protected System.Web.UI.WebControls.Label Label10;
    protected Telerik.Web.UI.RadComboBox rcb_early_education_programs;
    protected System.Web.UI.WebControls.CheckBox cb_ee_federal_program;
    protected System.Web.UI.WebControls.Label Label1;
    protected Telerik.Web.UI.RadComboBox rcb_early_education_standards;
    protected System.Web.UI.WebControls.CheckBox cb_abe_indicator;
    protected AjaxControlToolkit.TabPanel TabPanel_fees;
    protected System.Web.UI.UpdatePanel update_panel_fees;
    /// <summary>
    /// The fees tab has three LinkButtons, for adding a row, saving and cancelling, and two grids.
    /// gv_fees_add sits in pnl_add, and gv_fees lists rows separately, so new rows and existing
    /// rows are bound on their own.
    /// </summary>
    protected System.Web.UI.WebControls.LinkButton lb_add_row_fee;
    protected System.Web.UI.WebControls.LinkButton lb_save_add_fee;
    protected System.Web.UI.WebControls.LinkButton lb_cancel_add_fee;
    protected System.Web.UI.WebControls.Panel pnl_fees;
    protected System.Web.UI.WebControls.Panel pnl_add;
    protected System.Web.UI.WebControls.GridView gv_fees_add;
    protected System.Web.UI.WebControls.GridView gv_fees;
    protected AjaxControlToolkit.TabPanel TabPanel_description;
    protected System.Web.UI.UpdatePanel update_panel_description;
    protected System.Web.UI.WebControls.PlaceHolder ph_state_course_description;
    protected System.Web.UI.WebControls.Label lbl_state_course_descr;
    protected System.Web.UI.WebControls.TextBox txt_state_course_description;
    protected System.Web.UI.WebControls.Label lbl_local_course_descr;
    protected System.Web.UI.WebControls.TextBox txt_description;
    protected AjaxControlToolkit.TabPanel TabPanel_grad_requirements;
    protected System.Web.UI.UpdatePanel up_grade_requirement;
    protected System.Web.UI.WebControls.PlaceHolder ph_grade_requirement;
    protected System.Web.UI.WebControls.Label lbl_subject_area;
    protected System.Web.UI.WebControls.DropDownList ddl_subject_area;
    protected System.Web.UI.WebControls.Label lbl_subject_group;
    protected System.Web.UI.WebControls.DropDownList ddl_subject_group;
    protected System.Web.UI.WebControls.Label lbl_grad_requirements;
    protected System.Web.UI.WebControls.Panel pnl_grad_requirements;
    /// <summary>
    /// rpt_grad_requirements is a Repeater. It renders only the item templates set in markup and
    /// has no built-in paging or editing.
    /// </summary>
    protected System.Web.UI.WebControls.Repeater rpt_grad_requirements;
    protected System.Web.UI.WebControls.PlaceHolder ph_delete_requirement;
    /// <summary>
    /// lb_delete_from_requiremnt is named as it stands. The markup must use the same ID or the
    /// field stays null.
    /// </summary>
    protected System.Web.UI.WebControls.LinkButton lb_delete_from_requiremnt;
    protected System.Web.UI.WebControls.PlaceHolder ph_grade_requirement_not_defined;
    protected System.Web.UI.WebControls.Label lbl_grade_requirement_not_defined;
    /// <summary>
    /// The classroom position grid and the quick links each have their own UpdatePanel, separate
    /// from the tab panels above.
    /// </summary>
    protected System.Web.UI.UpdatePanel update_panel_classroom_position;
    protected System.Web.UI.WebControls.Label lbl_classroom_position_note;
    protected System.Web.UI.WebControls.GridView gv_classroom_positions;
    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;
    protected System.Web.UI.WebControls.PlaceHolder ph_term_type_link;
    protected System.Web.UI.WebControls.LinkButton lb_term_type;
    protected System.Web.UI.WebControls.PlaceHolder ph_wisconsin_ralvobex_classroom_position_descriptions;
    protected System.Web.UI.WebControls.LinkButton lb_show_classroom_positions;

    #endregion

    #region public variables

    /// <summary>
    /// Kept in ViewState, so the value holds across postbacks of this page but is lost on a fresh
    /// GET.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            // The StateBag indexer returns null for a key that has never been set. This is the
            // case on the first request and on any request before the setter runs.
            object obj = ViewState["edit_allowed"];
            if (obj == null)
            {
                // A missing value counts as false, so editing stays off until some code sets it to
                // true. For example, on a fresh GET edit_allowed reads false, and after setting it
                // to true a later postback reads true.
                return false;
            }
            // The unboxing cast only works for a boxed bool. Any other type stored under the same
            // key throws InvalidCastException here.
            return (bool)obj;
        }
        set
        {
            // The bool is boxed into the StateBag. It only reaches the browser if it is set before
            // ViewState is saved, which happens after PreRender. A value set during Render is not
            // kept.
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// A second ViewState flag with the same pattern as edit_allowed, stored under its own key, so
    /// the two never affect each other.
    /// </summary>
    public bool course_update_warned
    {
        get
        {
            // Null means the flag was never set in this page's ViewState, for example on the first
            // load.
            object obj = ViewState["course_update_warned"];
            if (obj == null)
            {
                // Defaults to false. Once set to true, it stays true on later postbacks of the
                // same page until code sets it back to false.
                return false;
            }
            return (bool)obj;
        }
        // Stores the value under "course_update_warned". A mistake in this key string would split
        // the getter and setter onto different entries.
        set
        {
            ViewState["course_update_warned"] = value;
        }
    }

    /// <summary>
    /// A third independent flag, stored under "subject_update_warned", with the same default of
    /// false and the same lifetime across postbacks.
    /// </summary>
    public bool subject_update_warned
    {
        get
        {
            object obj = ViewState["subject_update_warned"];
            if (obj == null)
            {
                return false;
            }
            // Throws InvalidCastException if something other than a bool was stored under this
            // key.
            return (bool)obj;
        }
        set
        {
            // The setter and the getter must use the same key text, or the getter will always see
            // null and return false.
            ViewState["subject_update_warned"] = value;
        }
    }

    /// <summary>
    /// Holds the current course number as a string in ViewState, so it survives postbacks of this
    /// page.
    /// </summary>
    public string pCourseNumber
    {
        get
        {
            // Starts as an empty string, so callers never receive null from this getter.
            string result = string.Empty;
            // Checks for null before casting. A key that was never set, or that holds null,
            // returns the empty default instead of failing.
            if (this.ViewState["pCourseNumber"] != null)
            {
                // The cast expects a string. If a value of another type was stored under
                // "pCourseNumber", this throws InvalidCastException. For example, after
                // pCourseNumber = "1234" a later postback returns "1234".
                result = (string)this.ViewState["pCourseNumber"];
                
            }
            // Returns either the stored string or string.Empty. An empty result cannot tell "never
            // set" apart from "set to an empty string".
            return result;
        }
        // Writes straight to ViewState with no trimming or checks, so whatever string is assigned
        // is the exact value read back on the next postback.
        set { this.ViewState["pCourseNumber"] = value; }
    }
    #endregion
}
