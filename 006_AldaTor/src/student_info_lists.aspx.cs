/*
 * Drives a page for building student-list criteria, then saving, printing and exporting them.
 * Page_Load fetches a keyed settings table and runs a page access check, then splits into two
 * paths. On the first request it seeds hidden fields, clears lists, restores a saved report named
 * by a cookie or reacts to data sent from certain referring pages, and loads the popup menus. On a
 * postback it either rebuilds the selection for the chosen category item or, when a popup button
 * posted, reloads that popup's menu and marks it submitted. The print and label-export handlers
 * read those submit flags before calling the matching save methods.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using BririVio;
using FileHelpers;
using System.IO;




public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Assigned only in the first-request branch of Page_Load, as year, month and day joined by
    /// hyphens from the SafeDate parts. No postback path in this class assigns it, so it keeps its
    /// default there.
    /// </summary>
    public string todays_date;

    /// <summary>
    /// The fields from here to gv_main are the page's server controls, referred to by these exact
    /// names in the handlers below. HiddenField members among them carry values from one request to
    /// the next, such as popup settings, submit flags and the selected report id.
    /// </summary>
    protected UpdatePanel update_panel_top;
    /// <summary>
    /// Holds the id of the selected saved report. On the first request it is copied from the
    /// cookie, btn_reports_Click sets it from ddl_reports, and that value is then selected in
    /// ddl_reports before the report is loaded.
    /// </summary>
    protected HiddenField hdn_list_report_name;
    protected Label lbl_reports;
    /// <summary>
    /// Filled by ZENRETIXSharedMethods.Load_Reports_Dropdown with the records that match
    /// criteria_sec 'student_info_lists'. Its value "new" tells Page_Load to skip the check that
    /// compares the current selection with the loaded report.
    /// </summary>
    protected DropDownList ddl_reports;
    protected Label lbl_report_name;
    protected TextBox txt_report_name;
    protected UpdatePanel update_panel_main;
    protected Button btn_save_report;
    protected Button btn_delete_report;
    protected Label lbl_selected;
    protected Panel pnl_category;
    /// <summary>
    /// Together with hdn_category_item_id_main, this is bound to rpt_category through
    /// Bind_category. On a postback, the item id held in hdn_category_item_id_main picks which case
    /// of the big switch in Page_Load runs.
    /// </summary>
    protected HiddenField hdn_category_item_name_main;
    protected HiddenField hdn_category_item_id_main;
    protected Repeater rpt_category;
    /// <summary>
    /// Telerik list of the items chosen for the list. Page_Load reads its Items count both before
    /// and after the refill, and the later count decides between refreshing update_panel_main and
    /// showing the red "Items Selected" label.
    /// </summary>
    protected Telerik.Web.UI.RadListBox lbox_selected_items;
    protected Label lbl_selection;
    protected DropDownList ddl_selection;
    protected PlaceHolder ph_selection_ranges;
    protected ListBox lbox_ranges;
    protected LinkButton lb_add_range;
    protected LinkButton lb_edit_range;
    protected LinkButton lb_remove_range;
    protected Label lbl_active_status;
    /// <summary>
    /// Its selected value is encrypted into hdn_active_checksum on every postback that was not
    /// raised by a popup button. On the first request that field instead holds the encrypted text
    /// "all".
    /// </summary>
    protected DropDownList ddl_active_status;
    protected PlaceHolder ph_selection_random;
    protected Label lbl_find;
    protected TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected ListBox lbox_student_names;
    protected Label lbl_students_to_search_on;
    protected ListBox lbox_student_sub;
    protected ListBox lbox_sort;
    protected LinkButton lb_add_sort;
    protected LinkButton lb_edit_sort;
    protected LinkButton lb_remove_sort;
    protected Label lbl_print_reminder;
    protected Button btn_search;
    protected Button btn_print;
    protected Button btn_export;
    protected Button btn_labels_export;
    protected Button btn_clear;
    /// <summary>
    /// Page_Load sets this to checked on every postback that was not raised by a popup button, so
    /// an unchecked state lasts only until the next such postback.
    /// </summary>
    protected CheckBox cb_number_items;
    /// <summary>
    /// Start of the GPA popup controls. The first request gives hdn_gpa_min, hdn_gpa_from and
    /// hdn_gpa_to the value "1", clears hdn_gpa_term_type and sets hdn_gpa_type to "G". A btn_gpa
    /// postback reloads the menu through Load_GPA_Menu.
    /// </summary>
    protected HtmlGenericControl pnl_gpa;
    protected UpdatePanel update_panel_gpa;
    protected AjaxControlToolkit.ModalPopupExtender mpe_gpa;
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
    /// Start of the daily absence popup controls. After a btn_absent postback, the compare type,
    /// compare number and excusal setting returned by Load_Absent_Menu are copied into
    /// hdn_compare_type_a, hdn_compare_number_a and hdn_excused_unexcused_a.
    /// </summary>
    protected HtmlGenericControl pnl_absent;
    protected UpdatePanel update_panel_absent;
    protected AjaxControlToolkit.ModalPopupExtender mpe_absent;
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
    /// Start of the daily tardy popup controls. They mirror the absence group with the _t suffix
    /// and are filled from Load_Tardy_Menu after a btn_tardy postback.
    /// </summary>
    protected HtmlGenericControl pnl_tardy;
    protected UpdatePanel update_panel_tardy;
    protected AjaxControlToolkit.ModalPopupExtender mpe_tardy;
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
    /// Start of the per-period absence popup. Its settings string is read one position later than
    /// the daily popups': index 1 holds the compare type, 2 the number and 3 the excusal setting.
    /// Index 0 is not read in this class.
    /// </summary>
    protected HtmlGenericControl pnl_period_absent;
    protected UpdatePanel update_panel_period_absent;
    protected AjaxControlToolkit.ModalPopupExtender mpe_period_absent;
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
    /// Start of the per-period tardy popup. It is filled from Load_Period_Tardy_Menu in the same
    /// shifted layout as the per-period absence popup.
    /// </summary>
    protected HtmlGenericControl pnl_period_tardy;
    protected UpdatePanel update_panel_period_tardy;
    protected AjaxControlToolkit.ModalPopupExtender mpe_period_tardy;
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
    /// Start of the combined per-period popup. It uses the same shifted layout and is also reloaded
    /// when the main category item is "student_activity|absent_tardy_view".
    /// </summary>
    protected HtmlGenericControl pnl_period_both;
    protected UpdatePanel update_panel_period_both;
    protected AjaxControlToolkit.ModalPopupExtender mpe_period_both;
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
    /// Start of the enrollment popup. A btn_enroll postback reloads it through Load_Enroll_Menus.
    /// No hidden field is set from its result in this class.
    /// </summary>
    protected HtmlGenericControl pnl_enroll;
    protected UpdatePanel update_panel_enroll;
    protected AjaxControlToolkit.ModalPopupExtender mpe_enroll;
    protected Button btn_enroll;
    protected HiddenField hdn_enroll_effective_date;
    protected Label lbl_enroll_title;
    protected Label lbl_enroll_date;
    protected TextBox txt_enroll_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Button btn_ok_enroll;
    protected Button btn_close_enroll;
    /// <summary>
    /// Start of the sort popup. Bind_category binds rpt_category_sort with lbl_chosen_sort_item and
    /// hdn_category_sort_item_id, and a btn_sort postback passes that hidden id to pull_sort_item.
    /// </summary>
    protected HtmlGenericControl pnl_sort;
    protected UpdatePanel update_panel_sort;
    protected AjaxControlToolkit.ModalPopupExtender mpe_sort;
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
    /// Telerik window for range criteria. A btn_range postback calls Load_Range_Menu and then
    /// pull_range_item with the id in hdn_category_item_id_range. The placeholders that follow hold
    /// the input groups for the different kinds of range.
    /// </summary>
    protected Telerik.Web.UI.RadWindow DLB_range;
    protected UpdatePanel update_panel_range;
    protected Button btn_range;
    protected Label lbl_range_header;
    protected Panel pnl_category_range;
    protected Repeater rpt_category_range;
    protected Label lbl_chosen_item_label;
    protected Label lbl_chosen_item;
    protected HiddenField hdn_category_item_id_range;
    protected PlaceHolder ph_from_to;
    protected Label lbl_from_range;
    protected TextBox txt_from_range;
    protected ImageButton img_btn_from_range;
    protected AjaxControlToolkit.CalendarExtender cal_ext_from_range;
    protected Label lbl_to_range;
    protected TextBox txt_to_range;
    protected ImageButton img_btn_to_range;
    protected AjaxControlToolkit.CalendarExtender cal_ext_to_range;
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
    protected PlaceHolder ph_grades;
    protected HiddenField hdn_grade_from;
    protected HiddenField hdn_grade_to;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected Button btn_ok_range;
    protected Button btn_close_range;
    /// <summary>
    /// Start of the first of eight test popups numbered 1 to 8, each with the same controls. A
    /// btn_testN_unfiltered postback calls Load_Tests_Menus(N) and sets
    /// hdn_test_submit_N_unfiltered to "testN_yes". That flag makes print and label export call
    /// testN_unfiltered_save.
    /// </summary>
    protected HtmlGenericControl pnl_test1_unfiltered;
    protected UpdatePanel update_panel_test1_unfiltered;
    protected AjaxControlToolkit.ModalPopupExtender mpe_test1_unfiltered;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_from_1_unfiltered;
    protected Label lbl_test_date_range_to_1_unfiltered;
    protected TextBox txt_test_date_to_1_unfiltered;
    protected ImageButton imgbtn_to_1_unfiltered;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_to_1_unfiltered;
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
    protected AjaxControlToolkit.ModalPopupExtender mpe_test2_unfiltered;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_from_2_unfiltered;
    protected Label lbl_test_date_range_to_2_unfiltered;
    protected TextBox txt_test_date_to_2_unfiltered;
    protected ImageButton imgbtn_to_2_unfiltered;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_to_2_unfiltered;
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
    protected AjaxControlToolkit.ModalPopupExtender mpe_test3_unfiltered;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_from_3_unfiltered;
    protected Label lbl_test_date_range_to_3_unfiltered;
    protected TextBox txt_test_date_to_3_unfiltered;
    protected ImageButton imgbtn_to_3_unfiltered;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_to_3_unfiltered;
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
    protected AjaxControlToolkit.ModalPopupExtender mpe_test4_unfiltered;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_from_4_unfiltered;
    protected Label lbl_test_date_range_to_4_unfiltered;
    protected TextBox txt_test_date_to_4_unfiltered;
    protected ImageButton imgbtn_to_4_unfiltered;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_to_4_unfiltered;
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
    protected AjaxControlToolkit.ModalPopupExtender mpe_test5_unfiltered;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_from_5_unfiltered;
    protected Label lbl_test_date_range_to_5_unfiltered;
    protected TextBox txt_test_date_to_5_unfiltered;
    protected ImageButton imgbtn_to_5_unfiltered;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_to_5_unfiltered;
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
    protected AjaxControlToolkit.ModalPopupExtender mpe_test6_unfiltered;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_from_6_unfiltered;
    protected Label lbl_test_date_range_to_6_unfiltered;
    protected TextBox txt_test_date_to_6_unfiltered;
    protected ImageButton imgbtn_to_6_unfiltered;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_to_6_unfiltered;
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
    protected AjaxControlToolkit.ModalPopupExtender mpe_test7_unfiltered;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_from_7_unfiltered;
    protected Label lbl_test_date_range_to_7_unfiltered;
    protected TextBox txt_test_date_to_7_unfiltered;
    protected ImageButton imgbtn_to_7_unfiltered;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_to_7_unfiltered;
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
    protected AjaxControlToolkit.ModalPopupExtender mpe_test8_unfiltered;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_from_8_unfiltered;
    protected Label lbl_test_date_range_to_8_unfiltered;
    protected TextBox txt_test_date_to_8_unfiltered;
    protected ImageButton imgbtn_to_8_unfiltered;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender_to_8_unfiltered;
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
    protected progress ucProgress;
    /// <summary>
    /// Label-export popup. btn_export_to_labels_Click opens it through show_export_to_labels after
    /// any flagged GPA or test settings have been saved.
    /// </summary>
    protected HtmlGenericControl pnl_export_to_labels;
    protected UpdatePanel update_panel_export_to_labels;
    protected AjaxControlToolkit.ModalPopupExtender mpe_export_to_labels;
    protected Button btn_export_dummy;
    protected Label Label1;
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
    protected Button btn_ok_export_to_labels;
    protected Button btn_close_export_to_labels;
    /// <summary>
    /// Output area. btn_clear_Click hides it and shows the category, sort, range and
    /// random-selection inputs again.
    /// </summary>
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected PlaceHolder ph_data;
    protected PlaceHolder ph_report_name;
    protected Label lbl_report_name_output;
    protected Label lbl_report_name_output_data;
    protected PlaceHolder ph_header;
    protected Label lbl_header;
    protected TextBox txt_header;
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
    /// Summary rows with female, male and combined counts, totals and percents. They sit next to
    /// the test-score header labels above.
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
    protected GridView gv_main;


    /// <summary>
    /// Runs on every request. Both the first-request path and the postback path end by choosing the
    /// master header: lbox_student_sub set to "yes" adds the note about active or end dates on or
    /// after the current date. Any other value gives the plain "Print List - Criteria".
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Keys requested from ZENRETIXSharedMethods.S1143.retrieve. Some keys carry qualifiers
        // after a bar, such as node or filter names. This class reads only the plain keys
        // user_login_id and image_path_pictures from the returned table.
        string[] parameters = new string[] { "user_login_id", "cal_cycle_id", "image_path_pictures", "print_paths|node=print_all", "print_paths|node=print_form", "print_paths|node=print_labels", "plugin_paths|node=tooltips|sec_node_name=all", "plugin_paths|node=form_integrity|sec_node_name=all", "plugin_paths|node=double_click|sec_node_name=all", "reports|filter_reports_list=showall|filter_postback_menu=yes", "global_text_messages_warning", "global_text_messages_select_student", "global_text_messages_criteria", "global_text_messages_validation_select_a_selection", "global_text_messages_validation_select_a_list_item", "global_text_messages_validation_selection_range", "global_text_messages_validation_selection_range_whole_numbers", "global_text_messages_validation_selection_range_whole_and_real_numbers", "lbox_days_for_absent_tardy", "score_types", "global_text_messages_validation_enroll_effective_date", "global_text_messages_validation_from_to_range", "test_parameters|node=all", "course_section_parameters|node=course_section", "course_section_term", "course_section_teacher", "aggregate_stats_parameters_all", "global_text_messages_validation_generic_request_from_server_message" };


        // This empty table is replaced by the next assignment.
        var security_retrieval = new Hashtable();

        security_retrieval = ZENRETIXSharedMethods.S1143.retrieve(parameters);

        // The login id is converted to int before the access check. If the stored value is null or
        // not numeric, Convert.ChangeType throws and the page does not load. The page name is the
        // file part of the physical path, for example "student_info_lists.aspx".
        Authentication checksec = new Authentication();
        checksec.CheckSecLoadPage((int)Convert.ChangeType(security_retrieval["user_login_id"], typeof(int)), System.IO.Path.GetFileName(this.Request.PhysicalPath), "S||");


        SqlData myData = new SqlData();

        // First-request branch. Defaults are set and lists are emptied here, before a cookie or
        // referrer can cause a saved report or incoming data to be loaded later in this branch.
        if (!Page.IsPostBack)
        {

            // Starting GPA popup values. They stand until the user edits the GPA popup.
            hdn_gpa_min.Value = "1";
            hdn_gpa_from.Value = "1";
            hdn_gpa_to.Value = "1";
            hdn_gpa_term_type.Value = null;
            hdn_gpa_type.Value = "G";

            // Holds "all" in encrypted form until the first non-popup postback. That postback
            // replaces it with the encrypted ddl_active_status value.
            hdn_active_checksum.Value = BririVio.SecurityMethods.EncryptString("all");

            ddl_term_types.Items.Clear();
            data_review(); //called to remove controls control in case bfcache occuring
            // Empties these dropdowns and list boxes before any loading in this branch. Items are
            // then added only by the loads that follow, not on top of earlier ones.
            ddl_reports.Items.Clear();
            ddl_selection.Items.Clear();
            lbox_free_text_search_method.Items.Clear();
            ddl_test_1_unfiltered.Items.Clear();
            ddl_test_2_unfiltered.Items.Clear();
            ddl_test_3_unfiltered.Items.Clear();
            ddl_test_4_unfiltered.Items.Clear();
            ddl_test_5_unfiltered.Items.Clear();
            ddl_test_6_unfiltered.Items.Clear();
            ddl_test_7_unfiltered.Items.Clear();
            ddl_test_8_unfiltered.Items.Clear();
            ddl_enroll_effective_date.Items.Clear();
            
            lbox_ranges.Items.Clear();
            lbox_selected_items.Items.Clear();
            // Async postbacks stay off after the first request. They are turned back on only at
            // the end of the popup-button postback path.
            UpdatePanelMethods.TurnOffAsyncPostbacks(this.Page);
            // Declares a global client flag, changed, and a change_control function that sets it
            // to true. The block is registered under the key "var_declare", and ScriptManager
            // ignores a second block registered under the same type and key.
            System.Text.StringBuilder javastring = new System.Text.StringBuilder();
            javastring.Append("var changed = false;\n function change_control() { changed = true; } ");
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "var_declare", javastring.ToString(), true);


            /***********************************
                GET CURRENT DATE FOR DATABASE
             ***********************************/
            SafeDate mySafeDate = new SafeDate(System.DateTime.Now.ToString());

            // Year, month and day come from SafeDate's SQL-formatted parts and are joined with
            // hyphens.
            todays_date = mySafeDate.YearForSql + "-" + mySafeDate.MonthFormattedForSql + "-" + mySafeDate.DayFormattedForSql;


            /***********************************
                GET COOKIES FROM PAGE AS NEEDED
             ***********************************/
            HttpCookie cookie_report_name = Request.Cookies[security_retrieval["image_path_pictures"] + "student_info_lists|list_report_name"];

            //CREATE COOKIE        
            if (cookie_report_name == null)
            {
                //NO SERVER-SIDE CONTROL TO CALL - CHECK TO SEE IF RADIO BUTTON IS SET TO CHECKED
                cookie_report_name = new HttpCookie(security_retrieval["image_path_pictures"] + "student_info_lists|list_report_name");


                //SET VALUE
                cookie_report_name.Value = "";


                //SET COOKIE TO STAY FOR 1 MONTH
                cookie_report_name.Expires = DateTime.Now.AddMonths(1);


                //CREATE COOKIE
                Response.Cookies.Add(cookie_report_name);
            }
            else
            {
                // The cookie already exists, so its stored report id drives the restore steps
                // below. When it did not exist, a new cookie with an empty value and a one-month
                // expiry was added, and the empty value makes both restore branches below skip.
                hdn_list_report_name.Value = cookie_report_name.Value;
            }


            /***********************************************
            CHECK TO SEE IF REQUESTED FROM ANOTHER PAGE
             ***********************************************/
            if (!((Request.UrlReferrer == null) || (Request.UrlReferrer.Segments.Length == 0)))
            {
                // Only the last URL segment is compared. A referrer ending in
                // ".../src/student_alert.aspx" gives "student_alert.aspx". The comparisons below
                // are exact and case-sensitive string matches.
                string referring_page_name;
                referring_page_name = Request.UrlReferrer.Segments[Request.UrlReferrer.Segments.Length - 1];


                // Incoming data is handled only when the request comes from one of the listed
                // pages or has type=incident, and it also carries data_delimited or
                // data_delimited_hashed. A listed referrer with neither parameter falls through to
                // the cookie restore.
                if (
                   (
                   //different requests
                   (referring_page_name == "classroom_add.aspx") ||
                   (referring_page_name == "student_alert.aspx") ||
                   (referring_page_name == "idea_groups_list.aspx") ||
                   (referring_page_name == "student_incident.aspx") ||
                   (referring_page_name == "staff_expert_add.aspx") ||
                   (Request.QueryString["type"] == "incident")
                   )

                   &&

                   //data recieved
                   ((Request.QueryString["data_delimited"] != null) || (Request.QueryString["data_delimited_hashed"] != null))
                )
                {
                    // When this branch runs, the cookie's saved report is not loaded, so data
                    // passed from another page wins over the remembered report.
                    data_review(); //call data_review
                }
                else if (cookie_report_name.Value != "")
                {
                    // Loads the saved reports for this page, then selects the remembered id.
                    // DropDownList.SelectedValue throws ArgumentOutOfRangeException when the value
                    // is not in the list, so the cookie must name a report that is still returned
                    // by this query.
                    ZENRETIXSharedMethods.Load_Reports_Dropdown(ddl_reports, "SELECT record_id, record_name FROM rpt_sec_con WHERE 1 = 1 AND record_type_id = 2 AND criteria_sec = 'student_info_lists' ORDER BY criteria_sec, sort_number, record_name");
                    ddl_reports.SelectedValue = hdn_list_report_name.Value;
                    load_user_reports_item(hdn_list_report_name.Value);
                }
            }
            else if (cookie_report_name.Value != "")
            {
                // Same restore as above, for requests with no referrer or an empty one.
                ZENRETIXSharedMethods.Load_Reports_Dropdown(ddl_reports, "SELECT record_id, record_name FROM rpt_sec_con WHERE 1 = 1 AND record_type_id = 2 AND criteria_sec = 'student_info_lists' ORDER BY criteria_sec, sort_number, record_name");
                ddl_reports.SelectedValue = hdn_list_report_name.Value;
                load_user_reports_item(hdn_list_report_name.Value);
            }


            // These data- attributes are written to the rendered elements exactly as given. The
            // tooltip and keyboard names are strings for client script and have no effect on the
            // server.
            btn_labels_export.Attributes.Add("data-tooltip", "Click to load parameters to export to MS Excel for the Labels System.");

            btn_clear.Attributes.Add("data-tooltip", "Click to clear your current lists.");
            btn_clear.Attributes.Add("data-keyboard", "clear_list");
            btn_search.Attributes.Add("data-tooltip", "Click to list items.");
            btn_search.Attributes.Add("data-keyboard", "list_items");
            btn_export.Attributes.Add("data-tooltip", "Click to load parameters to export to report.");
            btn_export.Attributes.Add("data-keyboard", "export");
            btn_sort.Attributes.Add("data-tooltip", "Click to set sort.");
            btn_sort.Attributes.Add("data-keyboard", "set_sort");
            btn_range.Attributes.Add("data-tooltip", "Click to set range.");
            btn_range.Attributes.Add("data-keyboard", "set_range");
            txt_find.Attributes.Add("data-tooltip", "This search is not case sensitive and search criteria must be unique.");

            lbox_sort.Attributes.Add("data-keyboard", "set_sort");
            btn_print.Attributes.Add("data-tooltip", "Parameters can be customized using the Print Pages button on the Option Bar.");
            btn_print.Attributes.Add("data-keyboard", "export");
            voiceTalkBack();   //set up javascript controls
            // All popup menus are loaded once on the first request. On later postbacks only the
            // popup whose button posted is reloaded, in the else branch below.
            Load_GPA_Menu();
            Load_Absent_Menu();
            Load_Tardy_Menu();
            Load_Period_Both_Menu();
            Load_Period_Absent_Menu();
            Load_Period_Tardy_Menu();
            Load_Enroll_Menus();
            Load_Health_History_Menu();
            Load_Tests_Menus();
        } //end proper request
        else
        {
            // Holds the name of the control that posted back through __doPostBack, for example
            // "btn_gpa". Comparing it with the popup button names chooses between the two postback
            // paths below.
            string eventTarget = this.Request["__EVENTTARGET"];    



            //READ IN PRIOR SCREEN
            if ((eventTarget != "btn_gpa") && (eventTarget != "btn_test1_unfiltered") && (eventTarget != "btn_test2_unfiltered") && (eventTarget != "btn_test3_unfiltered") && (eventTarget != "btn_test4_unfiltered") && (eventTarget != "btn_test5_unfiltered") && (eventTarget != "btn_test6_unfiltered") && (eventTarget != "btn_test7_unfiltered") && (eventTarget != "btn_test8_unfiltered") && (eventTarget != "btn_absent") && (eventTarget != "btn_tardy") && (eventTarget != "btn_period_absent") && (eventTarget != "btn_period_tardy") && (eventTarget != "btn_period_both") && (eventTarget != "btn_enroll") && (eventTarget != "btn_range") && (eventTarget != "btn_sort"))
            {
                // Path for every postback not raised by one of the listed popup buttons. It
                // rebuilds the selection state from the main category item.
                this.Page.Title = SqlData.pageTitle();

                string ltbox_selected_items_checksum_old = lbox_selected_items.Items.Count.ToString();

                cb_number_items.Checked = true;
                hdn_active_checksum.Value = SecurityMethods.EncryptString(ddl_active_status.SelectedValue);

                if (hdn_category_item_id_main.Value != null)
                {
                    // Each case is keyed by a "category|item" id. Most cases call one sort_orderN
                    // method with a short code. Codes repeat across cases, such as "PR" for
                    // several parameter sets and "FI" for three of the majors/minors items.
                    switch (hdn_category_item_id_main.Value)
                    {
                        // Main student-number item. It runs sort_order and refills the selected
                        // list, then chooses between a plain panel refresh and a label plus an
                        // automatic postback.
                        case "student_sort_order|student_number":
                            sort_order();
                            lbox_selected_items_box_fill();

                            // When exactly two items are selected and one of them is
                            // "student_sort_order|absent_tardy_view", the pair counts as one. Two
                            // items including that view therefore give 1 and take the plain
                            // refresh path.
                            int ltbox_selected_items_old_count = lbox_selected_items.Items.Count;

                            //account for absent/tardy has unexcused
                            if (ltbox_selected_items_old_count == 2)
                            {
                                Telerik.Web.UI.RadListBoxItem ltbox_selected_items_item2 = lbox_selected_items.FindItemByValue("student_sort_order|absent_tardy_view");
                                if (ltbox_selected_items_item2 != null)
                                {
                                    ltbox_selected_items_old_count--;
                                }
                            }


                            // With one effective item or none, only update_panel_main is
                            // refreshed. With more, the red count label is shown and a client
                            // postback is queued.
                            if (ltbox_selected_items_old_count <= 1)
                            {
                                update_panel_main.Update();
                            }
                            else
                            {
                                // The count here is read again after the refill, so it can differ
                                // from the adjusted count tested above.
                                if (lbox_selected_items.Items.Count >= 1)
                                {
                                    lbl_selected.Visible = true;
                                    // The label text holds raw font markup, so it renders red in
                                    // the browser. For example, 3 items gives "3 Items Selected".
                                    lbl_selected.Text = "<font color=\"red\">" + lbox_selected_items.Items.Count.ToString() + " Items Selected</font>";
                                    lbl_selected.Font.Bold = true;
                                }
                                else
                                {
                                    lbl_selected.Visible = true;
                                    lbl_selected.Text = "<font color=\"red\">0 Items Selected</font>";
                                    lbl_selected.Font.Bold = true;
                                }

                                // (0).ToString("x2") gives "00", so the script targets the
                                // repeater item ctl00 inside rpt_category. If the hdn_lastfocus
                                // element exists, the script stores the panel, item and scroll
                                // values and posts update_panel_main with that item's ev control
                                // as the argument.
                                ScriptManager.RegisterStartupScript(Page, this.GetType(), "mystring", "<script>var scrollX=document.getElementById('scrollX');var scrollY=document.getElementById('scrollY');var hdn_secondary_target=document.getElementById('ctl00_body_pageBody_hdn_secondary_target');/* hdn_secondary_target.value='ctl00_body_pageBody_update_panel_main|ctl00$body$pageBody$rpt_category$ctl" + (0).ToString("x2") + "$ev|' + scrollX + '|' + scrollY;*/lastfocus=document.getElementById('ctl00_body_pageBody_hdn_lastfocus');if(lastfocus) {lastfocus.value='ctl00_body_pageBody_update_panel_main|ctl00_body_pageBody_rpt_category_ctl" + (0).ToString("x2") + "_ev|'+ scrollX + '|' + scrollY;__doPostBack('ctl00_body_pageBody_update_panel_main','ctl00$body$pageBody$rpt_category$ctl" + (0).ToString("x2") + "$ev');}</script>", false);
                            }
                            break;

                        // The absence/tardy view reloads the combined per-period menu, then
                        // refreshes both the main panel and that popup's panel so they show the
                        // same state.
                        case "student_activity|absent_tardy_view":
                            Load_Period_Both_Menu();
                            lbox_selected_items_box_fill();
                            update_panel_main.Update();
                            update_panel_period_both.Update();
                            break;
                        case "student_sort_order|addresses":
                            sort_order2("T");
                            break;
                        case "student_sort_order|main":
                            sort_order3("M");
                            break;
                        case "student_sort_order|contacts":
                            sort_order4("C");
                            break;
                        case "student_sort_order|majors_passed_minors_failed":
                            sort_order5("FI");
                            break;
                        case "student_sort_order|majors_failed_minors_passed":
                            sort_order6("FI");
                            break;
                        case "student_sort_order|majors_passed_minors_passed":
                            sort_order7("PI");
                            break;
                        case "student_sort_order|majors_failed_minors_failed":
                            sort_order8("FI");
                            break;
                        case "student_sort_order|schedule_parameters":
                            sort_order9("PR");
                            break;
                        case "student_sort_order|course_section_parameters":
                            sort_order10("CS");
                            break;
                        case "student_sort_order|seat_book_parameters":
                            sort_order11("PR");
                            break;
                        case "student_sort_order|locker_parameters":
                            sort_order12("PR");
                            break;
                        case "student_sort_order|medication_parameters":
                            sort_order13("PR");
                            break;
                        case "student_sort_order|health_parameters":
                            sort_order14("PR");
                            break;
                        case "student_sort_order|drugs_parameters":
                            sort_order15("PR");
                            break;
                        case "student_sort_order|remove_parameters":
                            sort_order16("PR");
                            break;
                        case "student_sort_order|test_parameters":
                            sort_order17("TEST");
                            break;
                        case "student_sort_order|grad_requirements_parameters":
                            sort_order18("CP");
                            break;
                        case "student_sort_order|idea_group":
                            sort_order19("IGC");
                            break;
                        case "student_sort_order|incident_parameters":
                            sort_order20("INC");
                            break;
                        // Unlike the other cases, these two pass the whole item id to
                        // sort_order21, so one method serves both GUID items.
                        case "student_sort_order|studentsGUID":
                            sort_order21("student_sort_order|studentsGUID");
                            break;
                        case "student_sort_order|promotionsGUID":
                            sort_order21("student_sort_order|promotionsGUID");
                            break;
                        // Any other item id hides the selected-count label and leaves the list
                        // unchanged.
                        default:
                            lbl_selected.Visible = false;
                            break;
                    }
                }
                else
                {
                    //bind categories and items
                    string ACC_ID = security_retrieval["user_login_id"].ToString();
                    // Binds the main and sort category repeaters with the login id as text. The
                    // sort repeater is bound with a Label in place of the main repeater's name
                    // HiddenField.
                    Bind_category(pnl_category, rpt_category, hdn_category_item_name_main, hdn_category_item_id_main, ACC_ID);
                    Bind_category(pnl_category_sort, rpt_category_sort, lbl_chosen_sort_item, hdn_category_sort_item_id, ACC_ID);
                    lbl_selected.Visible = false;
                }

                // The list is refilled only if items were selected before the switch ran. Zero or
                // fewer skips the refill.
                if (Convert.ToInt32(ltbox_selected_items_checksum_old) > 0)
                    lbox_selected_items_box_fill();

                // Skipped for the "new" report entry and for save or delete postbacks, because
                // those handlers set the save-button tooltip themselves.
                if ((ddl_reports.SelectedValue != "new") && (eventTarget != "btn_save_report") && (eventTarget != "btn_delete_report"))
                {
                    string report_checksum = hdn_report_active_checksum.Value;

                    // The text "all" marks no active report and skips the comparison.
                    if (report_checksum != "all")
                    {
                        try
                        {
                            // The decrypted text is not kept, so this call works as a validity
                            // test. If it throws, the empty catch leaves the save tooltip as it
                            // was.
                            SecurityMethods.DecryptString(report_checksum);

                            // Compares the encrypted current selection from data_get with the
                            // value stored in hdn_report_log_instance. A match is possible only
                            // when encrypting the same text gives the same string. A mismatch
                            // swaps in the warning tooltip.
                            if (hdn_report_log_instance.Value != BririVio.SecurityMethods.EncryptString(data_get()))
                                btn_save_report.Attributes.Add("data-tooltip", "Warning: Selection does not match prior load (Enter a name and click to save your changes to this report).");
                            else
                                btn_save_report.Attributes.Add("data-tooltip", "Enter a name and click to save this report.");
                        }
                        catch
                        { }
                    }
                }

            }
            else
            {
                // Popup-button path. The output panel is rebuilt first, and then only the menu for
                // the posting popup is reloaded.
                data_review(); //show pnl_data

                //refresh pages that need server side info loaded
                switch (eventTarget)
                {
                    case "btn_gpa":
                        // data_review's return value is split on '|'. Its first part, "min" or
                        // "interval", picks the branch below. Both branches select the same day
                        // items, and any other first part selects none.
                        string save_gpa_settings = data_review(); //show pnl_data
                        Load_GPA_Menu();

                        string[] print_parameters = save_gpa_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "min":
                                // FindByValue returns null when no item has value "1", and setting
                                // Selected on it then throws. Each of these day lists must contain
                                // an item with value "1" at this point.
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        // This flag makes btn_print_Click and btn_export_to_labels_Click call
                        // gpa_save. btn_clear_Click resets it to "gpa_no".
                        hdn_gpa_submit.Value = "gpa_yes";

                        break;



                    // Each test popup case passes its number to Load_Tests_Menus and expects a
                    // first part such as "test1_min" or "test1_interval". Because the prefix
                    // includes the number, a string returned for another test matches neither
                    // branch.
                    case "btn_test1_unfiltered":
                        data_review(); //show pnl_data
                        string save_test1_settings = Load_Tests_Menus(1);
                        print_parameters = save_test1_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "test1_min":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "test1_interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        // Set even when the first part matched neither branch, so opening the
                        // popup is enough to mark this test for saving on print or label export.
                        hdn_test_submit_1_unfiltered.Value = "test1_yes";

                        break;



                    case "btn_test2_unfiltered":
                        data_review(); //show pnl_data
                        string save_test2_settings = Load_Tests_Menus(2);
                        print_parameters = save_test2_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "test2_min":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "test2_interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        hdn_test_submit_2_unfiltered.Value = "test2_yes";

                        break;

                    case "btn_test3_unfiltered":
                        data_review(); //show pnl_data
                        string save_test3_settings = Load_Tests_Menus(3);
                        print_parameters = save_test3_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "test3_min":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "test3_interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        hdn_test_submit_3_unfiltered.Value = "test3_yes";

                        break;

                    case "btn_test4_unfiltered":
                        data_review(); //show pnl_data
                        string save_test4_settings = Load_Tests_Menus(4);
                        print_parameters = save_test4_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "test4_min":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "test4_interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        hdn_test_submit_4_unfiltered.Value = "test4_yes";

                        break;


                    case "btn_test5_unfiltered":
                        data_review(); //show pnl_data
                        string save_test5_settings = Load_Tests_Menus(5);
                        print_parameters = save_test5_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "test5_min":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "test5_interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        hdn_test_submit_5_unfiltered.Value = "test5_yes";

                        break;

                    case "btn_test6_unfiltered":
                        data_review(); //show pnl_data
                        string save_test6_settings = Load_Tests_Menus(6);
                        print_parameters = save_test6_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "test6_min":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "test6_interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        hdn_test_submit_6_unfiltered.Value = "test6_yes";
                        break;

                    case "btn_test7_unfiltered":
                        data_review(); //show pnl_data
                        string save_test7_settings = Load_Tests_Menus(7);
                        print_parameters = save_test7_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "test7_min":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "test7_interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        hdn_test_submit_7_unfiltered.Value = "test7_yes";

                        break;

                    case "btn_test8_unfiltered":
                        data_review(); //show pnl_data
                        string save_test8_settings = Load_Tests_Menus(8);
                        print_parameters = save_test8_settings.Split('|');

                        switch (print_parameters[0])
                        {
                            case "test8_min":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;

                            case "test8_interval":
                                lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                                lbox_days_from_a.Items.FindByValue("1").Selected = true;
                                lbox_days_to_a.Items.FindByValue("1").Selected = true;
                                lbox_days_from_t.Items.FindByValue("1").Selected = true;
                                lbox_days_to_t.Items.FindByValue("1").Selected = true;
                                break;
                        }

                        hdn_test_submit_8_unfiltered.Value = "test8_yes";

                        break;

                    // The settings string is laid out as compare type, compare number, then
                    // excusal. For example, "at least|3|no_excusals" stores "at least" and "3" and
                    // leaves the excusal field as it was. Fewer than three parts throws
                    // IndexOutOfRangeException.
                    case "btn_absent":
                        data_review(); //show pnl_data
                        string save_absent_settings = Load_Absent_Menu();

                        string[] absent_parameters = save_absent_settings.Split('|');

                        //current area information
                        hdn_compare_number_a.Value = absent_parameters[1];
                        hdn_compare_type_a.Value = absent_parameters[0];

                        // "no_excusals" keeps the earlier excusal value, so a menu without excusal
                        // options does not clear it.
                        if (absent_parameters[2] != "no_excusals")
                            hdn_excused_unexcused_a.Value = absent_parameters[2];

                        lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                        lbox_days_from_a.Items.FindByValue("1").Selected = true;
                        lbox_days_to_a.Items.FindByValue("1").Selected = true;

                        break;

                    // Same layout as the absence case, written to the _t hidden fields. It selects
                    // the tardy day lists.
                    case "btn_tardy":
                        data_review(); //show pnl_data
                        string save_tardy_settings = Load_Tardy_Menu();

                        string[] tardy_parameters = save_tardy_settings.Split('|');

                        //current area information
                        hdn_compare_number_t.Value = tardy_parameters[1];
                        hdn_compare_type_t.Value = tardy_parameters[0];

                        if (tardy_parameters[2] != "no_excusals")
                            hdn_excused_unexcused_t.Value = tardy_parameters[2];

                        lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                        lbox_days_from_t.Items.FindByValue("1").Selected = true;
                        lbox_days_to_t.Items.FindByValue("1").Selected = true;

                        break;

                    // The per-period strings start one position later: type at 1, number at 2,
                    // excusal at 3. This case selects the tardy day lists.
                    case "btn_period_both":
                        data_review(); //show pnl_data
                        string save_period_both_settings = Load_Period_Both_Menu();

                        string[] period_both_parameters = save_period_both_settings.Split('|');

                        //current area information
                        hdn_period_compare_number_b.Value = period_both_parameters[2];
                        hdn_period_compare_type_b.Value = period_both_parameters[1];

                        if (period_both_parameters[3] != "no_excusals")
                            hdn_period_excused_unexcused_b.Value = period_both_parameters[3];

                        lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                        lbox_days_from_t.Items.FindByValue("1").Selected = true;
                        lbox_days_to_t.Items.FindByValue("1").Selected = true;

                        break;

                    // Same shifted layout, written to the per-period absence fields. It selects
                    // the absence day lists.
                    case "btn_period_absent":
                        data_review(); //show pnl_data
                        string save_period_absent_settings = Load_Period_Absent_Menu();

                        string[] period_absent_parameters = save_period_absent_settings.Split('|');

                        //current area information
                        hdn_period_compare_number_a.Value = period_absent_parameters[2];
                        hdn_period_compare_type_a.Value = period_absent_parameters[1];

                        if (period_absent_parameters[3] != "no_excusals")
                            hdn_period_excused_unexcused_a.Value = period_absent_parameters[3];

                        lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                        lbox_days_from_a.Items.FindByValue("1").Selected = true;
                        lbox_days_to_a.Items.FindByValue("1").Selected = true;

                        break;

                    // Same shifted layout, written to the per-period tardy fields. It selects the
                    // absence day lists.
                    case "btn_period_tardy":
                        data_review(); //show pnl_data
                        string save_period_tardy_settings = Load_Period_Tardy_Menu();

                        string[] period_tardy_parameters = save_period_tardy_settings.Split('|');

                        //current area information
                        hdn_period_compare_number_t.Value = period_tardy_parameters[2];
                        hdn_period_compare_type_t.Value = period_tardy_parameters[1];

                        if (period_tardy_parameters[3] != "no_excusals")
                            hdn_period_excused_unexcused_t.Value = period_tardy_parameters[3];

                        lbox_days_for_absent_tardy.Items.FindByValue("1").Selected = true;
                        lbox_days_from_a.Items.FindByValue("1").Selected = true;
                        lbox_days_to_a.Items.FindByValue("1").Selected = true;

                        break;

                    // Reloads the enrollment popup. The split parts are not read in this case.
                    case "btn_enroll":
                        data_review(); //show pnl_data
                        string save_enroll_settings = Load_Enroll_Menus();

                        string[] enroll_parameters = save_enroll_settings.Split('|');

                        break;


                    case "btn_range":
                        data_review(); //show pnl_data
                        string save_range_settings = Load_Range_Menu();

                        string[] range_parameters = save_range_settings.Split('|');

                        // The range item chosen in the range window, held in
                        // hdn_category_item_id_range, is loaded after the range menu is rebuilt.
                        pull_range_item(hdn_category_item_id_range.Value);

                        break;

                    case "btn_sort":
                        data_review(); //show pnl_data
                        string save_sort_settings = Load_Sort_Menu();

                        // The chosen sort item id from the sort popup is loaded after the sort
                        // menu is rebuilt.
                        pull_sort_item(hdn_category_sort_item_id.Value);

                        break;



                }

                // Async postbacks are turned back on, ending the off state set on the first
                // request, and the data panel is then refreshed.
                UpdatePanelMethods.TurnOnAsyncPostbacks(this.Page);
                update_panel_data.Update();

                string element_name = hdn_changed_id.Value;

                if (element_name != "" && element_name != null)
                {
                    ScriptManager.RegisterStartupScript(Page, this.GetType(), "mystring", "<script>document.getElementById('" + HttpUtility.JavaScriptStringEncode(element_name) + "').focus();</script>", false);
                }
            }
        }

        /***********************
            SET HEADER INFO
         ***********************/
        if (lbox_student_sub.SelectedValue == "yes")
            Utilities.set_master_header(master_header_control, "Print List - Criteria - where active or end date are the current date or later");
        else
            Utilities.set_master_header(master_header_control, "Print List - Criteria");
    }



    /**********************************************************
         COMPARISON BOXES
    **********************************************************/

    protected void rb_yes_CheckedChanged(object sender, EventArgs e)
    {
        // Searches the whole page for a control with id "ph_path". If none is found, nothing
        // changes. The cast throws InvalidCastException if a control with that id is not a
        // PlaceHolder.
        PlaceHolder ph = (PlaceHolder)this.FindControlRecursive(this.Page, "ph_path");

        if (ph != null)
        {
            // The "yes" radio hides the secondary placeholder and records "no" in
            // hdn_ph_secondary_status. rb_no_CheckedChanged does the reverse.
            hdn_ph_secondary_status.Value = "no";
            ph.Visible = false;
        }
    }

    protected void rb_no_CheckedChanged(object sender, EventArgs e)
    {
        PlaceHolder ph = (PlaceHolder)this.FindControlRecursive(this.Page, "ph_path");
        if (ph != null)
        {
            hdn_ph_secondary_status.Value = "yes";
            ph.Visible = true;
        }
    }

    protected void ddl_compare_a_selected(object sender, EventArgs e)
    {
        // Each compare dropdown handler passes one code to compare_view: "A", "T", "PA" or "PT".
        compare_view("A");
    }

    protected void ddl_compare_t_selected(object sender, EventArgs e)
    {
        compare_view("T");
    }

    protected void ddl_period_compare_a_selected(object sender, EventArgs e)
    {
        compare_view("PA");
    }

    protected void ddl_period_compare_t_selected(object sender, EventArgs e)
    {
        compare_view("PT");
    }

    /// <summary>
    /// Rebuilds a readable comparison sentence from the selected operator and the typed number for
    /// one popup. The result is written to that popup's view text box.
    /// </summary>
    private void compare_view(string type)
    {
        DropDownList ddl;
        TextBox txt_compare_number;
        TextBox txt_compare_view;

        //area points
        if (type == "A")
        {
            ddl = ddl_compare_a;
            txt_compare_number = txt_compare_number_a;
            txt_compare_view = txt_compare_view_a;
        }

        //tardy points
        else if (type == "T")
        {
            ddl = ddl_compare_t;
            txt_compare_number = txt_compare_number_t;
            txt_compare_view = txt_compare_view_t;
        }

        //period area points
        else if (type == "PA")
        {
            ddl = ddl_period_compare_a;
            txt_compare_number = txt_period_compare_number_a;
            txt_compare_view = txt_period_compare_view_a;
        }

        //period tardy points
        else
        {
            // The final branch serves "PT" and also any code not matched above, so an unknown code
            // updates the per-period tardy controls.
            ddl = ddl_period_compare_t;
            txt_compare_number = txt_period_compare_number_t;
            txt_compare_view = txt_period_compare_view_t;
        }



        string number_int;
        number_int = txt_compare_number.Text;

        // An empty number box clears the sentence whatever the operator is. The number text is
        // used as typed and is not parsed.
        if (number_int.Length > 0)
        {
            switch (ddl.SelectedValue)
            {
                // The value must match exactly, trailing spaces included, so "only    " maps to
                // "is exactly". With the operator "at least" and the number "3", the view reads
                // "is at least 3".
                case "only    ":
                    txt_compare_view.Text = "is exactly " + number_int;
                    break;
                case "not only":
                    txt_compare_view.Text = "is not exactly " + number_int;
                    break;
                case "at least":
                    txt_compare_view.Text = "is at least " + number_int;
                    break;
                case "more than":
                    txt_compare_view.Text = "is greater than " + number_int;
                    break;
                case "at most":
                    txt_compare_view.Text = "is at most " + number_int;
                    break;
                case "less than":
                    txt_compare_view.Text = "is less than " + number_int;
                    break;
                // An operator value not listed here, including "only" without the trailing spaces,
                // clears the sentence.
                default:
                    txt_compare_view.Text = "";
                    break;
            }
        }
        else
        {
            txt_compare_view.Text = "";
        }
    }



    /**********************************************************
         LOADING ROTATION CONTROLS
    **********************************************************/

    protected void btn_reports_Click(object sender, EventArgs e)  //gets chosen reports list and loads into appropriate container
    {
        // Loads the chosen saved report, shows its name, and stores its id in the hidden field and
        // the report cookie.
        load_user_reports_item(ddl_reports.SelectedValue);        //calls dataset

        lbl_report_name.Text = ddl_reports.SelectedItem.Text;

        hdn_list_report_name.Value = ddl_reports.SelectedValue;

        Hashtable security_retrieval = ZENRETIXSharedMethods.S1143.retrieve(new string[] { "image_path_pictures" });

        // This cookie has the same name as the one created on the first request, so it replaces
        // it. No Expires is set here, so the browser treats the replacement as a session cookie
        // rather than keeping it for a month.
        HttpCookie cookie_report_name = new HttpCookie(security_retrieval["image_path_pictures"] + "student_info_lists|list_report_name");
        cookie_report_name.Value = hdn_list_report_name.Value;
        Response.Cookies.Add(cookie_report_name);

        // A freshly loaded report matches its saved state, so the plain save tooltip is used.
        btn_save_report.Attributes.Add("data-tooltip", "Enter a name and click to save this report.");
    }




    /**********************************************************
      DELETION FUNCTIONS
     **********************************************************/

    protected void btn_delete_report_Click(object sender, EventArgs e)
    {
        // Both the delete and save buttons go through save_rotation_report and differ only in the
        // action text.
        save_rotation_report("delete");
    }

    /**********************************************************
      SAVE FUNCTION
     **********************************************************/

    protected void btn_save_report_Click(object sender, EventArgs e)
    {
        // The save runs only after this two-second pause, so the response to this postback is
        // delayed by at least that long.
        System.Threading.Thread.Sleep(2000);

        save_rotation_report("save");
    }

    /**********************************************************
      UPDATE PANEL AND EXPORT FUNCTIONS
     **********************************************************/

    protected void btn_search_Click(object sender, EventArgs e)
    {
        btn_search.Focus();

        btn_search_request();
    }

    protected void btn_print_Click(object sender, EventArgs e)
    {
        // The returned text is not read here. data_review then rebuilds the output panel before
        // any saving happens.
        string check_if_bfcache_occuring = data_check();

        data_review();

        // The text "all" means no active report, and then nothing is saved. Any other value must
        // decrypt to non-empty text before the flagged GPA and test settings are saved. If
        // decryption throws, the exception is not caught in this handler.
        if (hdn_report_active_checksum.Value == "all")
        {
            //do nothing
        }
        else if (SecurityMethods.DecryptString(hdn_report_active_checksum.Value) != "")
        {
            // Each save runs only if its popup was opened since the last clear, which is when its
            // flag was set to the "_yes" value in Page_Load.
            if (hdn_gpa_submit.Value == "gpa_yes")
            {
                gpa_save();
            }

            if (hdn_test_submit_1_unfiltered.Value == "test1_yes")
            {
                test1_unfiltered_save();
            }
            if (hdn_test_submit_2_unfiltered.Value == "test2_yes")
            {
                test2_unfiltered_save();
            }
            if (hdn_test_submit_3_unfiltered.Value == "test3_yes")
            {
                test3_unfiltered_save();
            }
            if (hdn_test_submit_4_unfiltered.Value == "test4_yes")
            {
                test4_unfiltered_save();
            }
            if (hdn_test_submit_5_unfiltered.Value == "test5_yes")
            {
                test5_unfiltered_save();
            }
            if (hdn_test_submit_6_unfiltered.Value == "test6_yes")
            {
                test6_unfiltered_save();
            }
            if (hdn_test_submit_7_unfiltered.Value == "test7_yes")
            {
                test7_unfiltered_save();
            }
            if (hdn_test_submit_8_unfiltered.Value == "test8_yes")
            {
                test8_unfiltered_save();
            }
        }

        // Printing always runs, whether or not any settings were saved above.
        print_request();
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        export_request();
    }

    /// <summary>
    /// Follows the same save rules as btn_print_Click but without the data_check call, and it opens
    /// the label-export popup at the end instead of printing.
    /// </summary>
    protected void btn_export_to_labels_Click(object sender, EventArgs e)
    {
        data_review();

        //do nothing
        if (hdn_report_active_checksum.Value == "all")
        {

        }
        else if (SecurityMethods.DecryptString(hdn_report_active_checksum.Value) != "")
        {
            if (hdn_gpa_submit.Value == "gpa_yes")
            {
                gpa_save();
            }

            if (hdn_test_submit_1_unfiltered.Value == "test1_yes")
            {
                test1_unfiltered_save();
            }
            if (hdn_test_submit_2_unfiltered.Value == "test2_yes")
            {
                test2_unfiltered_save();
            }
            if (hdn_test_submit_3_unfiltered.Value == "test3_yes")
            {
                test3_unfiltered_save();
            }
            if (hdn_test_submit_4_unfiltered.Value == "test4_yes")
            {
                test4_unfiltered_save();
            }
            if (hdn_test_submit_5_unfiltered.Value == "test5_yes")
            {
                test5_unfiltered_save();
            }
            if (hdn_test_submit_6_unfiltered.Value == "test6_yes")
            {
                test6_unfiltered_save();
            }
            if (hdn_test_submit_7_unfiltered.Value == "test7_yes")
            {
                test7_unfiltered_save();
            }
            if (hdn_test_submit_8_unfiltered.Value == "test8_yes")
            {
                test8_unfiltered_save();
            }
        }

        // Opens the label-export popup after any saving.
        show_export_to_labels();
    }

    protected void btn_clear_Click(object sender, EventArgs e)
    {
        // Clears the remembered focus target so the next popup postback does not refocus an old
        // element.
        hdn_changed_id.Value = "";
        pnl_data.Visible = false;

        pnl_category.Visible = true;
        pnl_category_sort.Visible = true;
        ph_selection_ranges.Visible = true;
        ph_selection_random.Visible = true;
        btn_save_report.Text = "Save";
        hdn_report_instance.Value = "";
        // Resets every submit flag to its "_no" value, so a later print or label export saves no
        // GPA or test settings until a popup is opened again.
        hdn_gpa_submit.Value = "gpa_no";

        hdn_test_submit_1_unfiltered.Value = "test1_no";
        hdn_test_submit_2_unfiltered.Value = "test2_no";
        hdn_test_submit_3_unfiltered.Value = "test3_no";
        hdn_test_submit_4_unfiltered.Value = "test4_no";
        hdn_test_submit_5_unfiltered.Value = "test5_no";
        hdn_test_submit_6_unfiltered.Value = "test6_no";
        hdn_test_submit_7_unfiltered.Value = "test7_no";
        hdn_test_submit_8_unfiltered.Value = "test8_no";

        txt_report_name.Text = "";

        // Refreshes the main panel so the cleared name and restored sections are sent to the
        // browser on a partial postback.
        update_panel_main.Update();
    }
}
