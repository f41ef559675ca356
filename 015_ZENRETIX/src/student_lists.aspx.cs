/*
 * Code-behind for a student list report page. It declares the page's server controls and passes
 * nearly every user action to static methods of Functions, handing over either string keys
 * ("lists", "student_lists", "gpa", "a") or the controls themselves. Page_Init logs the request,
 * sends a session with an empty security id to the timeout page, and sets todays_date. Page_Load
 * then hides the results panel and, on the first request only, closes the dialogs, fills default
 * dates and counts, and loads a queried, test or saved report. State carries between requests in
 * Session keys prefixed "ls_" and in the page's hidden fields. The results panel is shown only by
 * btn_search_Click, after Functions.SearchClick has run.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Globalization;
using System.Net.Mail;
using System.Net.Mime;
using System.Data.Common;
using System.Web.UI.WebControls.WebParts;
using System.Security.Policy;

public partial class student_lists : System.Web.UI.Page
{
    /// <summary>
    /// Set once per request in Page_Init from Functions.GetLocalTime("today"). Page_Init runs
    /// before Page_Load and before any event handler, so the value is already set when they run.
    /// </summary>
    public string todays_date;

    /// <summary>
    /// ASP.NET fills each protected control field below from the markup control with the same ID.
    /// If a field is renamed without renaming the markup ID, the field stays null and the handlers
    /// that touch it throw. The fields are grouped by dialog or panel, and each group shares a
    /// suffix such as _a, _t, _b, _credits or _N_unfiltered.
    /// </summary>
    protected UpdatePanel update_panel_top;
    /// <summary>
    /// Written by ddl_reports_SelectedIndexChanged with the chosen report's value. Being a
    /// HiddenField, it is posted back with the page and keeps that value across requests.
    /// </summary>
    protected HiddenField hdn_list_report_name;
    protected Label lbl_reports;
    /// <summary>
    /// Holds the saved report choices. The entry whose value is "Select a Report" works as a
    /// placeholder: choosing it updates hdn_list_report_name but loads nothing.
    /// </summary>
    protected DropDownList ddl_reports;
    protected Label lbl_report_name;
    protected TextBox txt_report_name;
    protected UpdatePanel update_panel_main;
    /// <summary>
    /// Save and delete both act on the "lists" report preferences through Functions. Save also
    /// re-selects the current entry in ddl_reports and stores it in Session["ls_report_name"].
    /// </summary>
    protected Button btn_save_report;
    protected Button btn_delete_report;
    protected Button btn_schedule_email;
    /// <summary>
    /// Main criteria area. rpt_category and the two hidden fields carry the chosen category item,
    /// and lbox_selected_items (a Telerik RadListBox, not a standard ListBox) shows the items
    /// already picked.
    /// </summary>
    protected Label lbl_selected;
    protected Panel pnl_category;
    protected HiddenField hdn_category_item_name_main;
    protected HiddenField hdn_category_item_id_main;
    protected Repeater rpt_category;
    protected RadListBox lbox_selected_items;
    protected Label lbl_selection;
    /// <summary>
    /// When its selection changes, ddl_selection is passed with lbl_selection, txt_find and both
    /// selection placeholders to Functions.RangeDDLSelectionChanged, which switches between the
    /// ranges view and the random view.
    /// </summary>
    protected DropDownList ddl_selection;
    protected PlaceHolder ph_selection_ranges;
    /// <summary>
    /// Ranges already defined. Changing the selection here passes lb_remove_range and lb_edit_range
    /// to Functions.RangeRangeSelectionChanged together with the list box, so those two buttons
    /// depend on the current selection.
    /// </summary>
    protected ListBox lbox_ranges;
    protected LinkButton lb_add_range;
    protected LinkButton lb_edit_range;
    protected LinkButton lb_remove_range;
    protected Label lbl_active_status;
    protected DropDownList ddl_active_status;
    protected PlaceHolder ph_selection_random;
    protected Label lbl_find;
    protected TextBox txt_find;
    protected TextBoxWatermarkExtender txt_find_wme;
    /// <summary>
    /// Student name picker. A selection change passes this list and lbox_student_sub to
    /// Functions.ListboxSelectedIndexChange under the key "student_names".
    /// </summary>
    protected ListBox lbox_student_names;
    protected Label lbl_students_to_search_on;
    protected ListBox lbox_student_sub;
    /// <summary>
    /// Sort order list with its own add, edit and remove links. The sort choices are made in the
    /// pnl_sort dialog declared further down.
    /// </summary>
    protected ListBox lbox_sort;
    protected LinkButton lb_add_sort;
    protected LinkButton lb_edit_sort;
    protected LinkButton lb_remove_sort;
    /// <summary>
    /// Action buttons for the current criteria. Only btn_search has a handler in this file, and it
    /// is the only code here that makes pnl_data visible.
    /// </summary>
    protected Button btn_search;
    protected Button btn_print;
    protected Button btn_export;
    protected Button btn_labels_export;
    protected Button btn_clear;
    protected CheckBox cb_number_items;
    /// <summary>
    /// GPA filter dialog. A ModalPopupExtender shows pnl_gpa, and the hdn_* fields keep the
    /// accepted values across postbacks separately from the text boxes and radio lists the user
    /// edits. The four term radio lists (Quarters, Semesters, Trimesters, Weeks) and rbl_gpa each
    /// report changes to Functions with the section key "gpa".
    /// </summary>
    protected HtmlGenericControl pnl_gpa;
    protected UpdatePanel update_panel_gpa;
    protected ModalPopupExtender mpe_gpa;
    protected Button btn_gpa;
    protected HiddenField hdn_gpa_min;
    protected HiddenField hdn_gpa_from;
    protected HiddenField hdn_gpa_to;
    protected HiddenField hdn_gpa_term_type;
    protected HiddenField hdn_gpa_term;
    protected HiddenField hdn_gpa_type;
    protected HiddenField hdn_is_gpa_min;
    protected HiddenField hdn_is_gpa_interval;
    protected Label lbl_scores;
    protected RadioButtonList rbl_scores;
    protected TextBox txt_gpa_min;
    protected TextBox txt_gpa_from;
    protected TextBox txt_gpa_to;
    protected Label lbl_term_type;
    protected DropDownList ddl_term_types;
    protected RadioButtonList rbl_Quarters;
    protected RadioButtonList rbl_Semesters;
    protected RadioButtonList rbl_Trimesters;
    protected RadioButtonList rbl_Weeks;
    protected Label lbl_gpas;
    protected RadioButtonList rbl_gpa;
    protected Button btn_ok_gpa;
    protected Button btn_close_gpa;
    /// <summary>
    /// Credits filter dialog, built like the GPA dialog but with the suffix _credits. Its handlers
    /// pass the section key "credits", so Functions can tell the two dialogs apart even though they
    /// have matching radio lists.
    /// </summary>
    protected UpdatePanel update_panel_credits;
    protected HiddenField hdn_credits_min;
    protected HiddenField hdn_credits_from;
    protected HiddenField hdn_credits_to;
    protected HiddenField hdn_is_credits_min;
    protected HiddenField hdn_credits_term_type;
    protected HiddenField hdn_credits_term;
    protected ModalPopupExtender mpe_credits;
    protected Button btn_credits;
    protected RadioButtonList rbl_credits;
    protected TextBox txt_credits_min;
    protected TextBox txt_credits_from;
    protected TextBox txt_credits_to;
    protected DropDownList ddl_term_types_credits;
    protected RadioButtonList rbl_Quarters_credits;
    protected RadioButtonList rbl_Semesters_credits;
    protected RadioButtonList rbl_Trimesters_credits;
    protected RadioButtonList rbl_Weeks_credits;
    protected Button btn_ok_credits;
    protected Button btn_close_credits;
    /// <summary>
    /// Daily absence dialog, suffix _a. The excused/unexcused choice is reported with the kind
    /// "ABSENCE" and the suffix "a". txt_compare_view_a starts at "1" on first load.
    /// </summary>
    protected HtmlGenericControl pnl_absent;
    protected UpdatePanel update_panel_absent;
    protected ModalPopupExtender mpe_absent;
    protected Button btn_absent;
    protected HiddenField hdn_daynumber_from_a;
    protected HiddenField hdn_daynumber_to_a;
    protected HiddenField hdn_excused_unexcused_a;
    protected HiddenField hdn_compare_type_a;
    protected HiddenField hdn_compare_number_a;
    protected Label lbl_days_absent;
    protected Label lbl_days_from_a;
    protected Label lbl_days_to_a;
    protected ListBox lbox_days_from_a;
    protected ListBox lbox_days_to_a;
    protected RadioButtonList rbl_excused_unexcused_a;
    protected DropDownList ddl_compare_a;
    protected TextBox txt_compare_number_a;
    protected TextBox txt_compare_view_a;
    protected Button btn_ok_absent;
    protected Button btn_close_absent;
    /// <summary>
    /// Daily tardy dialog, suffix _t. It mirrors the absence dialog and reports with the kind
    /// "TARDY" and the suffix "t".
    /// </summary>
    protected HtmlGenericControl pnl_tardy;
    protected UpdatePanel update_panel_tardy;
    protected ModalPopupExtender mpe_tardy;
    protected Button btn_tardy;
    protected HiddenField hdn_daynumber_from_t;
    protected HiddenField hdn_daynumber_to_t;
    protected HiddenField hdn_excused_unexcused_t;
    protected HiddenField hdn_compare_type_t;
    protected HiddenField hdn_compare_number_t;
    protected Label lbl_days_tardy;
    protected Label lbl_days_from_t;
    protected Label lbl_days_to_t;
    protected ListBox lbox_days_from_t;
    protected ListBox lbox_days_to_t;
    protected RadioButtonList rbl_excused_unexcused_t;
    protected DropDownList ddl_compare_t;
    protected TextBox txt_compare_number_t;
    protected TextBox txt_compare_view_t;
    protected Button btn_ok_tardy;
    protected Button btn_close_tardy;
    /// <summary>
    /// Period-level absence dialog, suffix _a. It has ten hidden fields for the accepted settings.
    /// cb_period_select_all_a toggles all periods. When it is cleared, lbl_period_check_a gets back
    /// the text stored in hdn_period_to_check_a.
    /// </summary>
    protected HtmlGenericControl pnl_period_absent;
    protected UpdatePanel update_panel_period_absent;
    protected ModalPopupExtender mpe_period_absent;
    protected Button btn_period_absent;
    protected HiddenField hdn_period_daynumber_from_a;
    protected HiddenField hdn_period_daynumber_to_a;
    protected HiddenField hdn_period_reason_list_a;
    protected HiddenField hdn_period_excused_unexcused_a;
    protected HiddenField hdn_period_compare_type_a;
    protected HiddenField hdn_period_compare_number_a;
    protected HiddenField hdn_period_amount_a;
    protected HiddenField hdn_period_to_check_a;
    protected HiddenField hdn_period_number_of_periods_a;
    protected HiddenField hdn_period_select_all_a;
    protected Label lbl_period_days_absent;
    protected Label lbl_period_days_from_a;
    protected Label lbl_period_days_to_a;
    protected Label lbl_period_reasons_a;
    protected ListBox lbox_period_days_from_a;
    protected ListBox lbox_period_days_to_a;
    protected ListBox lbox_period_reason_names_a;
    protected RadioButtonList rbl_period_excused_unexcused_a;
    protected DropDownList ddl_period_compare_a;
    protected TextBox txt_period_compare_number_a;
    protected TextBox txt_period_compare_view_a;
    protected DropDownList ddl_period_amount_a;
    protected CheckBox cb_period_select_all_a;
    protected Label lbl_period_check_a;
    protected DropDownList ddl_periods_a;
    protected Button btn_ok_period_absent;
    protected Button btn_close_period_absent;
    /// <summary>
    /// Period-level tardy dialog, suffix _t, built the same way as the period absence dialog and
    /// wired to the matching _t handlers.
    /// </summary>
    protected HtmlGenericControl pnl_period_tardy;
    protected UpdatePanel update_panel_period_tardy;
    protected ModalPopupExtender mpe_period_tardy;
    protected Button btn_period_tardy;
    protected HiddenField hdn_period_daynumber_from_t;
    protected HiddenField hdn_period_daynumber_to_t;
    protected HiddenField hdn_period_reason_list_t;
    protected HiddenField hdn_period_excused_unexcused_t;
    protected HiddenField hdn_period_compare_type_t;
    protected HiddenField hdn_period_compare_number_t;
    protected HiddenField hdn_period_amount_t;
    protected HiddenField hdn_period_to_check_t;
    protected HiddenField hdn_period_number_of_periods_t;
    protected HiddenField hdn_period_select_all_t;
    protected Label lbl_period_days_tardy;
    protected Label lbl_period_days_from_t;
    protected Label lbl_period_days_to_t;
    protected Label lbl_period_reasons_t;
    protected ListBox lbox_period_days_from_t;
    protected ListBox lbox_period_days_to_t;
    protected ListBox lbox_period_reason_names_t;
    protected RadioButtonList rbl_period_excused_unexcused_t;
    protected DropDownList ddl_period_compare_t;
    protected TextBox txt_period_compare_number_t;
    protected TextBox txt_period_compare_view_t;
    protected DropDownList ddl_period_amount_t;
    protected CheckBox cb_period_select_all_t;
    protected Label lbl_period_check_t;
    protected DropDownList ddl_periods_t;
    protected Button btn_ok_period_tardy;
    protected Button btn_close_period_tardy;
    /// <summary>
    /// Period dialog for absences and tardies together, suffix _b. In this file only Page_Load
    /// touches it: it hides mpe_period_both and defaults txt_period_compare_view_b to the same "1"
    /// as the absence count.
    /// </summary>
    protected HtmlGenericControl pnl_period_both;
    protected UpdatePanel update_panel_period_both;
    protected ModalPopupExtender mpe_period_both;
    protected Button btn_period_both;
    protected HiddenField hdn_period_daynumber_from_b;
    protected HiddenField hdn_period_daynumber_to_b;
    protected HiddenField hdn_period_reason_list_b;
    protected HiddenField hdn_period_excused_unexcused_b;
    protected HiddenField hdn_period_compare_type_b;
    protected HiddenField hdn_period_compare_number_b;
    protected HiddenField hdn_period_amount_b;
    protected HiddenField hdn_period_to_check_b;
    protected HiddenField hdn_period_number_of_periods_b;
    protected HiddenField hdn_period_select_all_b;
    protected Label lbl_period_days_both;
    protected Label lbl_period_days_from_b;
    protected Label lbl_period_days_to_b;
    protected Label lbl_period_reasons_b;
    protected ListBox lbox_period_days_from_b;
    protected ListBox lbox_period_days_to_b;
    protected ListBox lbox_period_reason_names_b;
    protected RadioButtonList rbl_period_excused_unexcused_b;
    protected DropDownList ddl_period_compare_b;
    protected TextBox txt_period_compare_number_b;
    protected TextBox txt_period_compare_view_b;
    protected DropDownList ddl_period_amount_b;
    protected CheckBox cb_period_select_all_b;
    protected Label lbl_period_check_b;
    protected DropDownList ddl_periods_b;
    protected Button btn_ok_period_both;
    protected Button btn_close_period_both;
    /// <summary>
    /// Enrollment date dialog. txt_enroll_date defaults to today on first load. mpe_enroll is
    /// hidden at the start of the range button, range OK and search handlers, so a search or range
    /// submit never leaves it open.
    /// </summary>
    protected HtmlGenericControl pnl_enroll;
    protected UpdatePanel update_panel_enroll;
    protected ModalPopupExtender mpe_enroll;
    protected Button btn_enroll;
    protected HiddenField hdn_enroll_effective_date;
    protected Label lbl_enroll_title;
    protected Label lbl_enroll_date;
    protected TextBox txt_enroll_date;
    protected ImageButton img_btn1;
    protected CalendarExtender CalendarExtender1;
    protected Button btn_ok_enroll;
    protected Button btn_close_enroll;
    /// <summary>
    /// Sort picker dialog. A category repeater feeds lbl_chosen_sort_item and
    /// hdn_category_sort_item_id, and the hidden field keeps the chosen id across postbacks.
    /// </summary>
    protected HtmlGenericControl pnl_sort;
    protected UpdatePanel update_panel_sort;
    protected ModalPopupExtender mpe_sort;
    protected Button btn_sort;
    protected Label lbl_sort_header;
    protected Panel pnl_category_sort;
    protected Repeater rpt_category_sort;
    protected Label lbl_chosen_sort_item_label;
    protected Label lbl_chosen_sort_item;
    protected HiddenField hdn_category_sort_item_id;
    protected Button btn_ok_sort;
    protected Button btn_close_sort;
    /// <summary>
    /// The range dialog is a Telerik RadWindow, not a ModalPopupExtender. Page_Load therefore
    /// closes it by clearing VisibleOnPageLoad and Visible rather than by calling Hide().
    /// </summary>
    protected RadWindow DLB_range;
    protected UpdatePanel update_panel_range;
    protected Button btn_range;
    protected Label lbl_range_header;
    protected Panel pnl_category_range;
    protected Repeater rpt_category_range;
    protected Label lbl_chosen_item_label;
    protected Label lbl_chosen_item;
    protected HiddenField hdn_category_item_id_range;
    /// <summary>
    /// Date range inputs for the range dialog. On first load txt_from_range is set to
    /// GetLocalTime("today") and txt_to_range to GetLocalTime("next_week").
    /// </summary>
    protected PlaceHolder ph_from_to;
    protected HiddenField hdn_lang_from;
    protected HiddenField hdn_lang_to;
    protected HiddenField hdn_lang_code_from;
    protected HiddenField hdn_lang_code_to;
    protected Label lbl_from_range;
    protected TextBox txt_from_range;
    protected ImageButton img_btn_from_range;
    protected CalendarExtender cal_ext_from_range;
    protected Label lbl_to_range;
    protected TextBox txt_to_range;
    protected ImageButton img_btn_to_range;
    protected CalendarExtender cal_ext_to_range;
    /// <summary>
    /// Each placeholder from here to ph_grades is one editor panel inside the range dialog, such as
    /// text search, activities, removal codes, health history, custom fields, age, course sections
    /// and grades. The hidden fields beside each panel keep its values between postbacks.
    /// </summary>
    protected PlaceHolder ph_text_search;
    protected Label lbl_text_search;
    protected TextBox txt_text_search;
    protected PlaceHolder ph_activity;
    protected HiddenField hdn_activity_list;
    protected Label lbl_activities_available;
    protected Label lbl_activities_selected;
    protected ListBox lbox_activities_available;
    protected ListBox lbox_activities_selected;
    protected PlaceHolder ph_removal_reason;
    protected HiddenField hdn_removal_reason_code;
    protected Label lbl_removal_reason;
    protected DropDownList ddl_removal_reason;
    protected PlaceHolder ph_removal_type;
    protected HiddenField hdn_removal_type_code;
    protected Label lbl_removal_type;
    protected DropDownList ddl_removal_type;
    protected PlaceHolder ph_removal_weapon;
    protected HiddenField hdn_removal_weapon_code;
    protected Label lbl_removal_weapon;
    protected DropDownList ddl_removal_weapon;
    protected PlaceHolder ph_health_category;
    protected HiddenField hdn_health_history_category;
    protected HiddenField hdn_health_history_field_a;
    protected HiddenField hdn_health_history_field_b;
    protected Label lbl_health_history_category;
    protected DropDownList ddl_health_history_category;
    protected Label lbl_health_history_field_a;
    protected DropDownList ddl_health_history_field_a;
    protected TextBox txt_health_history_field_a;
    protected Label lbl_health_history_field_b;
    protected DropDownList ddl_health_history_field_b;
    protected TextBox txt_health_history_field_b;
    protected PlaceHolder ph_health_custom_fields;
    protected HiddenField hdn_health_custom_field_choice_one;
    protected HiddenField hdn_health_custom_field_choice_num;
    protected Label lbl_health_custom_field_name;
    protected Label lbl_health_custom_field_name_data;
    protected PlaceHolder ph_text;
    protected Label lbl_text_selection;
    protected TextBox txt_text_selection_data;
    protected PlaceHolder ph_numeric;
    protected Label lbl_numeric_selection;
    protected TextBox txt_numeric_selection;
    protected PlaceHolder ph_date;
    protected Label lbl_date_sselection;
    protected TextBox txt_date;
    protected ImageButton img_cf;
    protected CalendarExtender CalendarExtender_cf;
    protected PlaceHolder ph_yes_no;
    protected Label lbl_yes_no_selection;
    protected DropDownList ddl_yes_no_selection;
    protected PlaceHolder ph_custom_fields;
    protected HiddenField hdn_custom_field_choice_num;
    protected HiddenField hdn_custom_field_choice_one;
    protected Label lbl_custom_field_name;
    protected Label lbl_custom_field_name_data;
    protected PlaceHolder ph_custom_text;
    protected Label lbl_custom_text_selection;
    protected TextBox txt_custom_text_selection_data;
    protected PlaceHolder ph_custom_numeric;
    protected Label lbl_custom_numeric_selection;
    protected TextBox txt_custom_numeric_selection;
    protected PlaceHolder ph_custom_date;
    protected Label lbl_custom_date_sselection;
    protected TextBox txt_custom_date;
    protected ImageButton ImageButton1;
    protected CalendarExtender CalendarExtender2;
    protected PlaceHolder ph_custom_medications;
    protected PlaceHolder ph_custom_allergies;
    protected PlaceHolder ph_custom_yes_no;
    protected Label lbl_custom_yes_no_selection;
    protected DropDownList ddl_custom_yes_no_selection;
    /// <summary>
    /// Age range in years and months. Each of the four drop-downs calls Functions with "years" or
    /// "months", and uses a From or To method depending on which end of the range changed.
    /// </summary>
    protected PlaceHolder ph_age_years_months;
    protected HiddenField hdn_years_from;
    protected HiddenField hdn_months_from;
    protected HiddenField hdn_years_to;
    protected HiddenField hdn_months_to;
    protected Label lbl_from;
    protected Label lbl_years_from;
    protected DropDownList ddl_years_from;
    protected Label lbl_months_from;
    protected DropDownList ddl_months_from;
    protected Label lbl_to;
    protected Label lbl_years_to;
    protected DropDownList ddl_years_to;
    protected Label lbl_months_to;
    protected DropDownList ddl_months_to;
    /// <summary>
    /// Course section picker. A term change is passed to Functions.RangeCoursesTermIndexChange.
    /// Selections in the available and selected lists both pass the pair of list boxes to
    /// Functions, in the same order, so items can move between them.
    /// </summary>
    protected PlaceHolder ph_course_section;
    protected HiddenField hdn_course_section_list;
    protected Label lbl_course_section_term;
    protected DropDownList ddl_course_section_term;
    protected Label lbl_course_section_teacher;
    protected DropDownList ddl_course_section_teacher;
    protected Label lbl_course_section_available;
    protected Label lbl_course_section_selected;
    protected ListBox lbox_course_section_available;
    protected ListBox lbox_course_section_selected;
    /// <summary>
    /// Grade range. Only a change to ddl_grade_from has a handler here, which calls
    /// Functions.RangeGradeFromIndexChange.
    /// </summary>
    protected PlaceHolder ph_grades;
    protected HiddenField hdn_grade_from;
    protected HiddenField hdn_grade_to;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    /// <summary>
    /// OK and close buttons for the range window. OK first hides mpe_enroll and then forwards the
    /// sender and event args to Functions.RangeOKClick.
    /// </summary>
    protected Button btn_ok_range;
    protected Button btn_close_range;
    /// <summary>
    /// Eight identical test score dialogs numbered 1 to 8 with the suffix _unfiltered. Each has 13
    /// hidden fields for the accepted settings and its own popup, date pickers and grade bounds.
    /// Page_Load does not hide these popups, and this file has no handlers for them.
    /// </summary>
    protected HtmlGenericControl pnl_test1_unfiltered;
    protected UpdatePanel update_panel_test1_unfiltered;
    protected ModalPopupExtender mpe_test1_unfiltered;
    protected Button btn_test1_unfiltered;
    protected HiddenField hdn_test_name_1_unfiltered;
    protected HiddenField hdn_test_id_1_unfiltered;
    protected HiddenField hdn_is_test_min_1_unfiltered;
    protected HiddenField hdn_is_test_interval_1_unfiltered;
    protected HiddenField hdn_test_min_1_unfiltered;
    protected HiddenField hdn_test_from_1_unfiltered;
    protected HiddenField hdn_test_to_1_unfiltered;
    protected HiddenField hdn_test_date_from_1_unfiltered;
    protected HiddenField hdn_test_date_to_1_unfiltered;
    protected HiddenField hdn_test_grade_from_1_unfiltered;
    protected HiddenField hdn_test_grade_to_1_unfiltered;
    protected HiddenField hdn_test_query_1_unfiltered;
    protected HiddenField hdn_test_include_comments_1_unfiltered;
    protected Label lbl_test_1_unfiltered;
    protected DropDownList ddl_test_1_unfiltered;
    protected Label lbl_test_date_range_1_unfiltered;
    protected TextBox txt_test_date_from_1_unfiltered;
    protected ImageButton imgbtn_from_1_unfiltered;
    protected CalendarExtender CalendarExtender_from_1_unfiltered;
    protected Label lbl_test_date_range_to_1_unfiltered;
    protected TextBox txt_test_date_to_1_unfiltered;
    protected ImageButton imgbtn_to_1_unfiltered;
    protected CalendarExtender CalendarExtender_to_1_unfiltered;
    protected DropDownList ddl_test_grade_from_1_unfiltered;
    protected DropDownList ddl_test_grade_to_1_unfiltered;
    protected Label lbl_test_scores_1_unfiltered;
    protected Panel pnl_scores_1_unfiltered;
    protected RadioButtonList rbl_test_scores_1_unfiltered;
    protected TextBox txt_test_min_1_unfiltered;
    protected TextBox txt_test_from_1_unfiltered;
    protected TextBox txt_test_to_1_unfiltered;
    protected Label lbl_query_1_unfiltered;
    protected RadioButtonList rbl_query_1_unfiltered;
    protected CheckBoxList cbl_include_1_unfiltered;
    protected Button btn_ok_test_1_unfiltered;
    protected Button btn_close_test1_unfiltered;
    protected HtmlGenericControl pnl_test2_unfiltered;
    protected UpdatePanel update_panel_test2_unfiltered;
    protected ModalPopupExtender mpe_test2_unfiltered;
    protected Button btn_test2_unfiltered;
    protected HiddenField hdn_test_name_2_unfiltered;
    protected HiddenField hdn_test_id_2_unfiltered;
    protected HiddenField hdn_is_test_min_2_unfiltered;
    protected HiddenField hdn_is_test_interval_2_unfiltered;
    protected HiddenField hdn_test_min_2_unfiltered;
    protected HiddenField hdn_test_from_2_unfiltered;
    protected HiddenField hdn_test_to_2_unfiltered;
    protected HiddenField hdn_test_date_from_2_unfiltered;
    protected HiddenField hdn_test_date_to_2_unfiltered;
    protected HiddenField hdn_test_grade_from_2_unfiltered;
    protected HiddenField hdn_test_grade_to_2_unfiltered;
    protected HiddenField hdn_test_query_2_unfiltered;
    protected HiddenField hdn_test_include_comments_2_unfiltered;
    protected Label lbl_test_2_unfiltered;
    protected DropDownList ddl_test_2_unfiltered;
    protected Label lbl_test_date_range_2_unfiltered;
    protected TextBox txt_test_date_from_2_unfiltered;
    protected ImageButton imgbtn_from_2_unfiltered;
    protected CalendarExtender CalendarExtender_from_2_unfiltered;
    protected Label lbl_test_date_range_to_2_unfiltered;
    protected TextBox txt_test_date_to_2_unfiltered;
    protected ImageButton imgbtn_to_2_unfiltered;
    protected CalendarExtender CalendarExtender_to_2_unfiltered;
    protected DropDownList ddl_test_grade_from_2_unfiltered;
    protected DropDownList ddl_test_grade_to_2_unfiltered;
    protected Label lbl_test_scores_2_unfiltered;
    protected Panel pnl_scores_2_unfiltered;
    protected RadioButtonList rbl_test_scores_2_unfiltered;
    protected TextBox txt_test_min_2_unfiltered;
    protected TextBox txt_test_from_2_unfiltered;
    protected TextBox txt_test_to_2_unfiltered;
    protected Label lbl_query_2_unfiltered;
    protected RadioButtonList rbl_query_2_unfiltered;
    protected CheckBoxList cbl_include_2_unfiltered;
    protected Button btn_ok_test_2_unfiltered;
    protected Button btn_close_test2_unfiltered;
    protected HtmlGenericControl pnl_test3_unfiltered;
    protected UpdatePanel update_panel_test3_unfiltered;
    protected ModalPopupExtender mpe_test3_unfiltered;
    protected Button btn_test3_unfiltered;
    protected HiddenField hdn_test_name_3_unfiltered;
    protected HiddenField hdn_test_id_3_unfiltered;
    protected HiddenField hdn_is_test_min_3_unfiltered;
    protected HiddenField hdn_is_test_interval_3_unfiltered;
    protected HiddenField hdn_test_min_3_unfiltered;
    protected HiddenField hdn_test_from_3_unfiltered;
    protected HiddenField hdn_test_to_3_unfiltered;
    protected HiddenField hdn_test_date_from_3_unfiltered;
    protected HiddenField hdn_test_date_to_3_unfiltered;
    protected HiddenField hdn_test_grade_from_3_unfiltered;
    protected HiddenField hdn_test_grade_to_3_unfiltered;
    protected HiddenField hdn_test_query_3_unfiltered;
    protected HiddenField hdn_test_include_comments_3_unfiltered;
    protected Label lbl_test_3_unfiltered;
    protected DropDownList ddl_test_3_unfiltered;
    protected Label lbl_test_date_range_3_unfiltered;
    protected TextBox txt_test_date_from_3_unfiltered;
    protected ImageButton imgbtn_from_3_unfiltered;
    protected CalendarExtender CalendarExtender_from_3_unfiltered;
    protected Label lbl_test_date_range_to_3_unfiltered;
    protected TextBox txt_test_date_to_3_unfiltered;
    protected ImageButton imgbtn_to_3_unfiltered;
    protected CalendarExtender CalendarExtender_to_3_unfiltered;
    protected DropDownList ddl_test_grade_from_3_unfiltered;
    protected DropDownList ddl_test_grade_to_3_unfiltered;
    protected Label lbl_test_scores_3_unfiltered;
    protected Panel pnl_scores_3_unfiltered;
    protected RadioButtonList rbl_test_scores_3_unfiltered;
    protected TextBox txt_test_min_3_unfiltered;
    protected TextBox txt_test_from_3_unfiltered;
    protected TextBox txt_test_to_3_unfiltered;
    protected Label lbl_query_3_unfiltered;
    protected RadioButtonList rbl_query_3_unfiltered;
    protected CheckBoxList cbl_include_3_unfiltered;
    protected Button btn_ok_test_3_unfiltered;
    protected Button btn_close_test3_unfiltered;
    protected HtmlGenericControl pnl_test4_unfiltered;
    protected UpdatePanel update_panel_test4_unfiltered;
    protected ModalPopupExtender mpe_test4_unfiltered;
    protected Button btn_test4_unfiltered;
    protected HiddenField hdn_test_name_4_unfiltered;
    protected HiddenField hdn_test_id_4_unfiltered;
    protected HiddenField hdn_is_test_min_4_unfiltered;
    protected HiddenField hdn_is_test_interval_4_unfiltered;
    protected HiddenField hdn_test_min_4_unfiltered;
    protected HiddenField hdn_test_from_4_unfiltered;
    protected HiddenField hdn_test_to_4_unfiltered;
    protected HiddenField hdn_test_date_from_4_unfiltered;
    protected HiddenField hdn_test_date_to_4_unfiltered;
    protected HiddenField hdn_test_grade_from_4_unfiltered;
    protected HiddenField hdn_test_grade_to_4_unfiltered;
    protected HiddenField hdn_test_query_4_unfiltered;
    protected HiddenField hdn_test_include_comments_4_unfiltered;
    protected Label lbl_test_4_unfiltered;
    protected DropDownList ddl_test_4_unfiltered;
    protected Label lbl_test_date_range_4_unfiltered;
    protected TextBox txt_test_date_from_4_unfiltered;
    protected ImageButton imgbtn_from_4_unfiltered;
    protected CalendarExtender CalendarExtender_from_4_unfiltered;
    protected Label lbl_test_date_range_to_4_unfiltered;
    protected TextBox txt_test_date_to_4_unfiltered;
    protected ImageButton imgbtn_to_4_unfiltered;
    protected CalendarExtender CalendarExtender_to_4_unfiltered;
    protected DropDownList ddl_test_grade_from_4_unfiltered;
    protected DropDownList ddl_test_grade_to_4_unfiltered;
    protected Label lbl_test_scores_4_unfiltered;
    protected Panel pnl_scores_4_unfiltered;
    protected RadioButtonList rbl_test_scores_4_unfiltered;
    protected TextBox txt_test_min_4_unfiltered;
    protected TextBox txt_test_from_4_unfiltered;
    protected TextBox txt_test_to_4_unfiltered;
    protected Label lbl_query_4_unfiltered;
    protected RadioButtonList rbl_query_4_unfiltered;
    protected CheckBoxList cbl_include_4_unfiltered;
    protected Button btn_ok_test_4_unfiltered;
    protected Button btn_close_test4_unfiltered;
    protected HtmlGenericControl pnl_test5_unfiltered;
    protected UpdatePanel update_panel_test5_unfiltered;
    protected ModalPopupExtender mpe_test5_unfiltered;
    protected Button btn_test5_unfiltered;
    protected HiddenField hdn_test_name_5_unfiltered;
    protected HiddenField hdn_test_id_5_unfiltered;
    protected HiddenField hdn_is_test_min_5_unfiltered;
    protected HiddenField hdn_is_test_interval_5_unfiltered;
    protected HiddenField hdn_test_min_5_unfiltered;
    protected HiddenField hdn_test_from_5_unfiltered;
    protected HiddenField hdn_test_to_5_unfiltered;
    protected HiddenField hdn_test_date_from_5_unfiltered;
    protected HiddenField hdn_test_date_to_5_unfiltered;
    protected HiddenField hdn_test_grade_from_5_unfiltered;
    protected HiddenField hdn_test_grade_to_5_unfiltered;
    protected HiddenField hdn_test_query_5_unfiltered;
    protected HiddenField hdn_test_include_comments_5_unfiltered;
    protected Label lbl_test_5_unfiltered;
    protected DropDownList ddl_test_5_unfiltered;
    protected Label lbl_test_date_range_5_unfiltered;
    protected TextBox txt_test_date_from_5_unfiltered;
    protected ImageButton imgbtn_from_5_unfiltered;
    protected CalendarExtender CalendarExtender_from_5_unfiltered;
    protected Label lbl_test_date_range_to_5_unfiltered;
    protected TextBox txt_test_date_to_5_unfiltered;
    protected ImageButton imgbtn_to_5_unfiltered;
    protected CalendarExtender CalendarExtender_to_5_unfiltered;
    protected DropDownList ddl_test_grade_from_5_unfiltered;
    protected DropDownList ddl_test_grade_to_5_unfiltered;
    protected Label lbl_test_scores_5_unfiltered;
    protected Panel pnl_scores_5_unfiltered;
    protected RadioButtonList rbl_test_scores_5_unfiltered;
    protected TextBox txt_test_min_5_unfiltered;
    protected TextBox txt_test_from_5_unfiltered;
    protected TextBox txt_test_to_5_unfiltered;
    protected Label lbl_query_5_unfiltered;
    protected RadioButtonList rbl_query_5_unfiltered;
    protected CheckBoxList cbl_include_5_unfiltered;
    protected Button btn_ok_test_5_unfiltered;
    protected Button btn_close_test5_unfiltered;
    protected HtmlGenericControl pnl_test6_unfiltered;
    protected UpdatePanel update_panel_test6_unfiltered;
    protected ModalPopupExtender mpe_test6_unfiltered;
    protected Button btn_test6_unfiltered;
    protected HiddenField hdn_test_name_6_unfiltered;
    protected HiddenField hdn_test_id_6_unfiltered;
    protected HiddenField hdn_is_test_min_6_unfiltered;
    protected HiddenField hdn_is_test_interval_6_unfiltered;
    protected HiddenField hdn_test_min_6_unfiltered;
    protected HiddenField hdn_test_from_6_unfiltered;
    protected HiddenField hdn_test_to_6_unfiltered;
    protected HiddenField hdn_test_date_from_6_unfiltered;
    protected HiddenField hdn_test_date_to_6_unfiltered;
    protected HiddenField hdn_test_grade_from_6_unfiltered;
    protected HiddenField hdn_test_grade_to_6_unfiltered;
    protected HiddenField hdn_test_query_6_unfiltered;
    protected HiddenField hdn_test_include_comments_6_unfiltered;
    protected Label lbl_test_6_unfiltered;
    protected DropDownList ddl_test_6_unfiltered;
    protected Label lbl_test_date_range_6_unfiltered;
    protected TextBox txt_test_date_from_6_unfiltered;
    protected ImageButton imgbtn_from_6_unfiltered;
    protected CalendarExtender CalendarExtender_from_6_unfiltered;
    protected Label lbl_test_date_range_to_6_unfiltered;
    protected TextBox txt_test_date_to_6_unfiltered;
    protected ImageButton imgbtn_to_6_unfiltered;
    protected CalendarExtender CalendarExtender_to_6_unfiltered;
    protected DropDownList ddl_test_grade_from_6_unfiltered;
    protected DropDownList ddl_test_grade_to_6_unfiltered;
    protected Label lbl_test_scores_6_unfiltered;
    protected Panel pnl_scores_6_unfiltered;
    protected RadioButtonList rbl_test_scores_6_unfiltered;
    protected TextBox txt_test_min_6_unfiltered;
    protected TextBox txt_test_from_6_unfiltered;
    protected TextBox txt_test_to_6_unfiltered;
    protected Label lbl_query_6_unfiltered;
    protected RadioButtonList rbl_query_6_unfiltered;
    protected CheckBoxList cbl_include_6_unfiltered;
    protected Button btn_ok_test_6_unfiltered;
    protected Button btn_close_test6_unfiltered;
    protected HtmlGenericControl pnl_test7_unfiltered;
    protected UpdatePanel update_panel_test7_unfiltered;
    protected ModalPopupExtender mpe_test7_unfiltered;
    protected Button btn_test7_unfiltered;
    protected HiddenField hdn_test_name_7_unfiltered;
    protected HiddenField hdn_test_id_7_unfiltered;
    protected HiddenField hdn_is_test_min_7_unfiltered;
    protected HiddenField hdn_is_test_interval_7_unfiltered;
    protected HiddenField hdn_test_min_7_unfiltered;
    protected HiddenField hdn_test_from_7_unfiltered;
    protected HiddenField hdn_test_to_7_unfiltered;
    protected HiddenField hdn_test_date_from_7_unfiltered;
    protected HiddenField hdn_test_date_to_7_unfiltered;
    protected HiddenField hdn_test_grade_from_7_unfiltered;
    protected HiddenField hdn_test_grade_to_7_unfiltered;
    protected HiddenField hdn_test_query_7_unfiltered;
    protected HiddenField hdn_test_include_comments_7_unfiltered;
    protected Label lbl_test_7_unfiltered;
    protected DropDownList ddl_test_7_unfiltered;
    protected Label lbl_test_date_range_7_unfiltered;
    protected TextBox txt_test_date_from_7_unfiltered;
    protected ImageButton imgbtn_from_7_unfiltered;
    protected CalendarExtender CalendarExtender_from_7_unfiltered;
    protected Label lbl_test_date_range_to_7_unfiltered;
    protected TextBox txt_test_date_to_7_unfiltered;
    protected ImageButton imgbtn_to_7_unfiltered;
    protected CalendarExtender CalendarExtender_to_7_unfiltered;
    protected DropDownList ddl_test_grade_from_7_unfiltered;
    protected DropDownList ddl_test_grade_to_7_unfiltered;
    protected Label lbl_test_scores_7_unfiltered;
    protected Panel pnl_scores_7_unfiltered;
    protected RadioButtonList rbl_test_scores_7_unfiltered;
    protected TextBox txt_test_min_7_unfiltered;
    protected TextBox txt_test_from_7_unfiltered;
    protected TextBox txt_test_to_7_unfiltered;
    protected Label lbl_query_7_unfiltered;
    protected RadioButtonList rbl_query_7_unfiltered;
    protected CheckBoxList cbl_include_7_unfiltered;
    protected Button btn_ok_test_7_unfiltered;
    protected Button btn_close_test7_unfiltered;
    protected HtmlGenericControl pnl_test8_unfiltered;
    protected UpdatePanel update_panel_test8_unfiltered;
    protected ModalPopupExtender mpe_test8_unfiltered;
    protected Button btn_test8_unfiltered;
    protected HiddenField hdn_test_name_8_unfiltered;
    protected HiddenField hdn_test_id_8_unfiltered;
    protected HiddenField hdn_is_test_min_8_unfiltered;
    protected HiddenField hdn_is_test_interval_8_unfiltered;
    protected HiddenField hdn_test_min_8_unfiltered;
    protected HiddenField hdn_test_from_8_unfiltered;
    protected HiddenField hdn_test_to_8_unfiltered;
    protected HiddenField hdn_test_date_from_8_unfiltered;
    protected HiddenField hdn_test_date_to_8_unfiltered;
    protected HiddenField hdn_test_grade_from_8_unfiltered;
    protected HiddenField hdn_test_grade_to_8_unfiltered;
    protected HiddenField hdn_test_query_8_unfiltered;
    protected HiddenField hdn_test_include_comments_8_unfiltered;
    protected Label lbl_test_8_unfiltered;
    protected DropDownList ddl_test_8_unfiltered;
    protected Label lbl_test_date_range_8_unfiltered;
    protected TextBox txt_test_date_from_8_unfiltered;
    protected ImageButton imgbtn_from_8_unfiltered;
    protected CalendarExtender CalendarExtender_from_8_unfiltered;
    protected Label lbl_test_date_range_to_8_unfiltered;
    protected TextBox txt_test_date_to_8_unfiltered;
    protected ImageButton imgbtn_to_8_unfiltered;
    protected CalendarExtender CalendarExtender_to_8_unfiltered;
    protected DropDownList ddl_test_grade_from_8_unfiltered;
    protected DropDownList ddl_test_grade_to_8_unfiltered;
    protected Label lbl_test_scores_8_unfiltered;
    protected Panel pnl_scores_8_unfiltered;
    protected RadioButtonList rbl_test_scores_8_unfiltered;
    protected TextBox txt_test_min_8_unfiltered;
    protected TextBox txt_test_from_8_unfiltered;
    protected TextBox txt_test_to_8_unfiltered;
    protected Label lbl_query_8_unfiltered;
    protected RadioButtonList rbl_query_8_unfiltered;
    protected CheckBoxList cbl_include_8_unfiltered;
    protected Button btn_ok_test_8_unfiltered;
    protected Button btn_close_test8_unfiltered;
    /// <summary>
    /// A user control of type progress, declared on the page.
    /// </summary>
    protected progress ucProgress;
    /// <summary>
    /// Mailing-label export dialog with label size, font size, top margin and starting column and
    /// row. btn_labels_export is the visible button, and btn_export_dummy is the extender's own
    /// target control.
    /// </summary>
    protected HtmlGenericControl pnl_export_to_labels;
    protected UpdatePanel update_panel_export_to_labels;
    protected ModalPopupExtender mpe_export_to_labels;
    protected Button btn_export_dummy;
    protected Label lbl_label_size;
    protected RadioButtonList rbl_label_size;
    protected Label Label2;
    protected DropDownList ddl_font_size;
    protected Label lbl_Top_Margin;
    protected TextBox txt_top_margin;
    protected Label lbl_inch;
    protected Label lbl_starting_column;
    protected DropDownList ddl_starting_column;
    protected Label lbl_starting_row;
    protected DropDownList ddl_starting_row;
    protected Label lbl_print_reminder;
    protected Button btn_ok_export_to_labels;
    protected Button btn_close_export_to_labels;
    /// <summary>
    /// Results area. Page_Load sets pnl_data.Visible to false on every request, and only
    /// btn_search_Click turns it back on. Any other postback, such as a dropdown change, therefore
    /// hides earlier results.
    /// </summary>
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected PlaceHolder ph_data;
    /// <summary>
    /// Report name shown above the results. Its label text comes from
    /// Functions.GetSuperReportWording("lists") plus " Name:" on first load.
    /// </summary>
    protected PlaceHolder ph_report_name;
    protected Label lbl_report_name_output;
    protected Label lbl_report_name_output_data;
    protected PlaceHolder ph_header;
    protected Label lbl_header;
    /// <summary>
    /// Editable header for the printed list. On first load it is filled with the local day, date
    /// and time joined as "day, date @ time".
    /// </summary>
    protected TextBox txt_header;
    /// <summary>
    /// Summary GPA statistics (min, max, mean, median) shown in the results header.
    /// </summary>
    protected PlaceHolder ph_header_gpa;
    protected Label lbl_gpa;
    protected Label lbl_gpa_min;
    protected Label lbl_gpa_min_data;
    protected Label lbl_gpa_max;
    protected Label lbl_gpa_max_data;
    protected Label lbl_gpa_mean;
    protected Label lbl_gpa_mean_data;
    protected Label lbl_gpa_median;
    protected Label lbl_gpa_median_data;
    /// <summary>
    /// Summary test score statistics for the results header, laid out like the GPA block.
    /// </summary>
    protected PlaceHolder ph_header_test_scores;
    protected Label lbl_test_name;
    protected Label lbl_test_name_data;
    protected Label lbl_test_score_min;
    protected Label lbl_test_score_min_data;
    protected Label lbl_test_score_max;
    protected Label lbl_test_score_max_data;
    protected Label lbl_test_score_mean;
    protected Label lbl_test_score_mean_data;
    protected Label lbl_test_score_median;
    protected Label lbl_test_score_median_data;
    /// <summary>
    /// Per-test summary repeater followed by female, male and combined total rows, each with a
    /// number, total and percent label.
    /// </summary>
    protected PlaceHolder ph_test_summary;
    protected Repeater rpt_test_summary;
    protected Label lbl_female_number_total;
    protected Label lbl_female_total_total;
    protected Label lbl_female_percent_total;
    protected Label lbl_male_number_total;
    protected Label lbl_male_total_total;
    protected Label lbl_male_percent_total;
    protected Label lbl_combined_number_total;
    protected Label lbl_combined_total_total;
    protected Label lbl_combined_percent_total;
    /// <summary>
    /// Main results grid.
    /// </summary>
    protected GridView gv_main;
    /// <summary>
    /// Email schedule window with its own update panel and grid. Page_Load does not hide it, unlike
    /// the range RadWindow.
    /// </summary>
    protected RadWindow rw_email;
    protected UpdatePanel up_email;
    protected Panel pnl_email;
    protected RadGrid rg_email;
    protected Button btn_close;

    // set these variables to local time
    protected void Page_Init(object sender, EventArgs e)
    {
        // The log entry is built from Session values before the timeout check below, using the
        // user's first and last name plus the security id in parentheses.
        Functions.MakeLogEntryForPageLoad("lists", "student_lists.aspx", Session["security_id"].ToString(), Session["user_first_name"].ToString() + " " + Session["user_last_name"].ToString() + "(" + Session["security_id"].ToString() + "): ", "page_init");

        // An empty security id is treated as an expired session.
        if (Session["security_id"].ToString() == "")
        {
            // The timeout is logged with the client address from REMOTE_ADDR before redirecting.
            Functions.LogPageLoad("lists", "student_lists.aspx", "TIMED OUT " + Request.ServerVariables["REMOTE_ADDR"].ToString());
            // Response.Redirect(string) ends the response, so in this case todays_date is not set
            // and no later page stage runs.
            Response.Redirect("~/session_timeout.aspx");
        }

        // Set on every request, postbacks included, so todays_date always reflects the current
        // local day.
        todays_date = Functions.GetLocalTime("today");
    }

    // Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Logged on every request, including partial UpdatePanel postbacks, so a single page visit
        // can produce many page_load entries.
        Functions.MakeLogEntryForPageLoad("lists", "student_lists.aspx", Session["security_id"].ToString(), Session["user_first_name"].ToString() + " " + Session["user_last_name"].ToString() + "(" + Session["security_id"].ToString() + "): ", "page_load");

        // Page_Load runs before control event handlers. Hiding the panel here and showing it again
        // in btn_search_Click means results appear only on the request that ran the search.
        pnl_data.Visible = false;

        // Defaults below are applied only on the first GET. On postbacks the controls keep their
        // posted or view-state values.
        if (!IsPostBack)
        {
            // update 01/05/2016
            // added the following to be able to close the modals on postback
            mpe_gpa.Hide();
            // Ten popups are hidden here: gpa, credits, absent, tardy, the three period dialogs,
            // enroll, sort and export to labels, plus the range RadWindow. The eight test dialogs
            // and rw_email are not included.
            mpe_credits.Hide();
            mpe_absent.Hide();
            mpe_tardy.Hide();
            mpe_period_absent.Hide();
            mpe_period_tardy.Hide();
            mpe_period_both.Hide();
            mpe_enroll.Hide();
            mpe_sort.Hide();
            DLB_range.VisibleOnPageLoad = false;
            DLB_range.Visible = false;
            mpe_export_to_labels.Hide();
            // end update 01/05/2016
             
            lbl_report_name_output.Text = Functions.GetSuperReportWording("lists") + " Name:";
            
            // Example: the three GetLocalTime parts are joined with ", " and " @ ", giving "<day>,
            // <date> @ <time>" as the header default.
            txt_header.Text = Functions.GetLocalTime("friendly_day") + ", " + Functions.GetLocalTime("friendly_date") + @" @ " + Functions.GetLocalTime("friendly_time");

            // The range dialog's date pair defaults to today through next week. These values only
            // persist if the user does not change them before opening the range dialog.
            txt_from_range.Text = Functions.GetLocalTime("today");
            txt_to_range.Text = Functions.GetLocalTime("next_week");

            // The enroll dialog also starts on today. It is a separate call from the one that set
            // todays_date in Page_Init, not a read of that field.
            txt_enroll_date.Text = Functions.GetLocalTime("today");
            // The daily absence and tardy count fields both start at "1".
            txt_compare_view_a.Text = "1";
            txt_compare_view_t.Text = "1";
            // The period dialogs copy the daily defaults, so all five count fields start at "1".
            // The _b field copies the absence value, not the tardy one.
            txt_period_compare_view_a.Text = txt_compare_view_a.Text;
            txt_period_compare_view_t.Text = txt_compare_view_t.Text;
            txt_period_compare_view_b.Text = txt_compare_view_a.Text;

            // A non-empty gsvr or qa query value takes priority over both the test parameter and
            // saved preferences. Session["ls_loaded"] is set to "N" and the report is loaded
            // through LoadReportQueryable instead.
            if (!string.IsNullOrEmpty(Request.QueryString["gsvr"]) || !string.IsNullOrEmpty(Request.QueryString["qa"]))
            {
                Session["ls_loaded"] = "N";
                Functions.LoadReportQueryable("lists", "student_lists");
            }
            else
            {
                // Stays empty unless a test query value is present. The empty string is then
                // passed to LoadReportPreference.
                string testparam = "";

                if (!string.IsNullOrEmpty(Request.QueryString["test"]))
                {
                    // Three Session keys are set together: ls_criteria gets the marker
                    // "TEST_PARAMETERS", ls_loaded gets the raw test value, and ls_test_string
                    // gets the fixed string below.
                    Session["ls_criteria"] = "TEST_PARAMETERS";
                    testparam = Request.QueryString["test"];
                    Session["ls_loaded"] = testparam;

                    // This is a fixed URL-encoded string with three Functions.GetLocalTime values
                    // (first_school_day, last_school_day, school_year) spliced in. Everything else
                    // in it is literal and must be kept exactly as written, because only the
                    // spliced parts change per request.
                    Session["ls_test_string"] = @"%3Cgsv_enrollments%3E%3Cgsv_enrollment%20operative_enrollment_date%3D%22ALL%22%20enrollment_date_from%3D%22"+Functions.GetLocalTime("first_school_day")+ @"%22%20enrollment_date_to%3D%22"+ Functions.GetLocalTime("last_school_day") +@"%22%20enrollment_date_zero%3D%22N%22%20active_status%3D%22A%22%20school_year%3D%22"+Functions.GetLocalTime("school_year") + @"%22%20summer_withdrawal_code%3D%220000%22%20school_id%3D%228999999%22%20pdrc%3D%22N%22%20/%3E%3Cgsv_grade_levels%3E%3Cgsv_grade_level%20grade_level%3D%221%22%20/%3E%3Cgsv_grade_level%20grade_level%3D%224%22%20/%3E%3Cgsv_grade_level%20grade_level%3D%225%22%20/%3E%3Cgsv_grade_level%20grade_level%3D%226%22%20/%3E%3Cgsv_grade_level%20grade_level%3D%227%22%20/%3E%3C/gsv_grade_levels%3E%3Cgsv_calendars%3E%3Cgsv_calendar%20calendar_id%3D%2252103%22%20calendar_title%3D%22School Calendar%22%20calendar_is_master%3D%220%22%20calendar_start_date%3D%222012-08-23%22%20calendar_end_date%3D%222013-05-22%22%20/%3E%3Cgsv_calendar%20calendar_id%3D%22436573%22%20calendar_title%3D%22School Calendar%22%20calendar_is_master%3D%221%22%20calendar_start_date%3D%222012-08-23%22%20calendar_end_date%3D%222013-05-22%22%20/%3E%3C/gsv_calendars%3E%3C/gsv_enrollments%3E";
                }

                // Uses the three-argument form with testparam. ddl_reports_SelectedIndexChanged
                // calls the two-argument form when the user picks a report.
                Functions.LoadReportPreference("lists", "student_lists", testparam);
            }
        }
    }

    /// <summary>
    /// Saves the current criteria under the "lists" preferences and keeps the same entry selected
    /// in ddl_reports afterwards.
    /// </summary>
    protected void btn_save_report_Click(object sender, EventArgs e)
    {
        Functions.SaveReportPreference("lists", "student_lists");
        // This assigns the selected item's own value back to SelectedValue, so a selected item
        // must exist at this point.
        ddl_reports.SelectedValue = ddl_reports.SelectedItem.Value;
        // Stores the report name in Session["ls_report_name"] so it is available on later
        // requests.
        Session["ls_report_name"] = ddl_reports.SelectedItem.Value;
        ddl_reports.Focus();
    }

    /// <summary>
    /// Stores the picked report in the hidden field first, so the value is kept even when the
    /// placeholder entry is chosen.
    /// </summary>
    protected void ddl_reports_SelectedIndexChanged(object sender, EventArgs e)
    {
        hdn_list_report_name.Value = ddl_reports.SelectedItem.Value;

        // The placeholder "Select a Report" is matched by exact value. Renaming that entry in the
        // markup would make choosing it try to load a report.
        if (ddl_reports.SelectedValue.ToString() != "Select a Report")
        {
            Functions.LoadReportPreference("lists", "student_lists");
        }
    }

    /// <summary>
    /// Removes a saved "lists" report preference. Which report is removed is left to Functions,
    /// since none is passed from here.
    /// </summary>
    protected void btn_delete_report_Click(object sender, EventArgs e)
    {
        Functions.DeleteReportPreference("lists");
    }

    #region RadioButton Functions
    /// <summary>
    /// Passes the chosen option text in upper case, so Functions compares against upper-case values
    /// regardless of how the list items are cased.
    /// </summary>
    protected void rbl_gpa_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.ScoresSelectedIndexChange(rbl_gpa.Text.ToUpper(), "gpa");
    }

    /// <summary>
    /// The four term-type radio lists share Functions.PeriodsSelectedIndexChange and differ only in
    /// which list's text they pass. The "gpa" key routes the change to the GPA dialog.
    /// </summary>
    protected void rbl_Quarters_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodsSelectedIndexChange(rbl_Quarters.Text.ToUpper(), "gpa");
    }

    protected void rbl_Semesters_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodsSelectedIndexChange(rbl_Semesters.Text.ToUpper(), "gpa");
    }

    protected void rbl_Trimesters_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodsSelectedIndexChange(rbl_Trimesters.Text.ToUpper(), "gpa");
    }

    protected void rbl_Weeks_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodsSelectedIndexChange(rbl_Weeks.Text.ToUpper(), "gpa");
    }

    /// <summary>
    /// Same pattern as the GPA handlers, with the key "credits" selecting the credits dialog's
    /// controls.
    /// </summary>
    protected void rbl_credits_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.ScoresSelectedIndexChange(rbl_credits.Text.ToUpper(), "credits");
    }
    /// <summary>
    /// The credits term radio lists mirror the GPA ones. If a "gpa" key were used here instead of
    /// "credits", the GPA dialog's controls would be affected.
    /// </summary>
    protected void rbl_Quarters_credits_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodsSelectedIndexChange(rbl_Quarters_credits.Text.ToUpper(), "credits");
    }

    protected void rbl_Semesters_credits_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodsSelectedIndexChange(rbl_Semesters_credits.Text.ToUpper(), "credits");
    }

    protected void rbl_Trimesters_credits_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodsSelectedIndexChange(rbl_Trimesters_credits.Text.ToUpper(), "credits");
    }

    protected void rbl_Weeks_credits_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodsSelectedIndexChange(rbl_Weeks_credits.Text.ToUpper(), "credits");
    }

    /// <summary>
    /// The attendance kind ("ABSENCE" or "TARDY") and the control suffix ("a" or "t") are passed
    /// separately, so daily absence and tardy share one Functions method.
    /// </summary>
    protected void rbl_excused_unexcused_a_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.AttendanceSelectedIndexChange(rbl_excused_unexcused_a.Text.ToUpper(), "ABSENCE", "a");
    }

    protected void rbl_excused_unexcused_t_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.AttendanceSelectedIndexChange(rbl_excused_unexcused_t.Text.ToUpper(), "TARDY", "t");
    }

    /// <summary>
    /// Period-level excused/unexcused changes pass only the suffix, "a" here and "t" below.
    /// </summary>
    protected void rbl_period_excused_unexcused_a_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodAttendanceSelectedIndexChange(rbl_period_excused_unexcused_a.Text.ToUpper(), "a");
    }

    protected void rbl_period_excused_unexcused_t_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.PeriodAttendanceSelectedIndexChange(rbl_period_excused_unexcused_t.Text.ToUpper(), "t");
    }


    /// <summary>
    /// The select-all state is applied through Functions before the label is touched, so the
    /// restore below runs after Functions has updated the dialog.
    /// </summary>
    protected void cb_period_select_all_a_CheckedChanged(object sender, EventArgs e)
    {
        Functions.PeriodSelectAll(cb_period_select_all_a.Checked, "a");
        // Only when select-all is cleared does lbl_period_check_a get back the text saved in
        // hdn_period_to_check_a. When select-all is checked, the label is left as Functions set
        // it.
        if (cb_period_select_all_a.Checked == false)
        {
            lbl_period_check_a.Text = hdn_period_to_check_a.Value;
        }
    }

    /// <summary>
    /// Same as the _a handler, but for the period tardy dialog's controls.
    /// </summary>
    protected void cb_period_select_all_t_CheckedChanged(object sender, EventArgs e)
    {
        Functions.PeriodSelectAll(cb_period_select_all_t.Checked, "t");
        if (cb_period_select_all_t.Checked == false)
        {
            lbl_period_check_t.Text = hdn_period_to_check_t.Value;
        }
    }

    #endregion
      
    /// <summary>
    /// The two trailing 0 arguments are passed as written.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.ListboxSelectedIndexChange("student_names", lbox_student_names, lbox_student_sub, 0, 0);
    }

    #region range functions

    /// <summary>
    /// Identical to btn_ok_range_Click. Both forward their own sender, so Functions.RangeOKClick
    /// receives the button that was actually clicked.
    /// </summary>
    protected void btn_range_Click(object sender, EventArgs e)
    {
        // Hiding the enroll popup first keeps it closed when the range work triggers a partial
        // postback.
        mpe_enroll.Hide();
        Functions.RangeOKClick(sender, e);
    }

    protected void btn_ok_range_Click(object sender, EventArgs e)
    {
        mpe_enroll.Hide();
        Functions.RangeOKClick(sender, e);
    }

    /// <summary>
    /// Cancel does not hide mpe_enroll, unlike the two OK paths above.
    /// </summary>
    protected void btn_close_range_Click(object sender, EventArgs e)
    {
        Functions.RangeCancelClick(sender, e);
    }

    /// <summary>
    /// The drop-down, its label, the find box and both placeholders are handed over together, so
    /// Functions can switch between the ranges view and the random view in one call.
    /// </summary>
    protected void ddl_selection_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeDDLSelectionChanged(ddl_selection, lbl_selection, txt_find, ph_selection_ranges, ph_selection_random);
    }

    /// <summary>
    /// Passes the edit and remove links so their state can follow whether a range is selected.
    /// </summary>
    protected void lbox_ranges_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeRangeSelectionChanged(lbox_ranges, lb_remove_range, lb_edit_range);
    }

    /// <summary>
    /// Only the "from" grade has a change handler in this file. Functions.RangeGradeFromIndexChange
    /// takes no arguments and reads the controls itself.
    /// </summary>
    protected void ddl_grade_from_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeGradeFromIndexChange();
    }

    /// <summary>
    /// "years" and "months" tell the shared method which part of the age bound changed. The From
    /// and To bounds use separate Functions methods.
    /// </summary>
    protected void ddl_years_from_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeYearsMonthsFromIndexChange("years");
    }

    protected void ddl_months_from_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeYearsMonthsFromIndexChange("months");
    }

    /// <summary>
    /// The mirror of the From handlers, for the upper bound of the age range.
    /// </summary>
    protected void ddl_years_to_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeYearsMonthsToIndexChange("years");
    }

    protected void ddl_months_to_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeYearsMonthsToIndexChange("months");
    }

    /// <summary>
    /// A term change is handed to Functions.RangeCoursesTermIndexChange with no arguments.
    /// </summary>
    protected void ddl_course_section_term_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeCoursesTermIndexChange();
    }

    /// <summary>
    /// Both handlers pass the available list first and the selected list second. Changing that
    /// order would reverse which way items move.
    /// </summary>
    protected void lbox_course_section_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeCoursesAvailableSelectedIndexChanged(lbox_course_section_available, lbox_course_section_selected);
    }

    /// <summary>
    /// Selecting in the selected list uses the same argument order as the available list's handler.
    /// </summary>
    protected void lbox_course_section_selected_SelectedIndexChanged(object sender, EventArgs e)
    {
        Functions.RangeCoursesSelectedSelectedIndexChanged(lbox_course_section_available, lbox_course_section_selected);
    }

    #endregion

    #region search functions

    /// <summary>
    /// Runs after Page_Load has already hidden pnl_data on this request.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Closes the enroll popup before searching so it is not left open over the results.
        mpe_enroll.Hide();
        // Functions.SearchClick takes no arguments and reads the criteria from the page controls
        // itself.
        Functions.SearchClick();

        // Making the panel visible after the search is the only place in this file that shows
        // results. Removing this line would leave pnl_data hidden by Page_Load.
        pnl_data.Visible = true;
    }

    #endregion
}
