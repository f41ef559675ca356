/*
 * Declares the server-side fields of a Web Forms user control: one public constant, two private
 * DataTable fields, and several hundred protected controls of ASP.NET, Ajax Control Toolkit and
 * Telerik types. When a control is built, ASP.NET assigns each protected field whose name matches
 * a control ID in the control's markup, before Init and Load run; a field with no matching control
 * stays null. Most fields are grouped by tab panel, by modal popup or RadWindow dialog, or by
 * repeated row (eight contact phone rows). Only the two DataTable fields are state that server
 * code sets itself, and they last for one request.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using AjaxControlToolkit;
using Telerik.Web.UI;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Being public const, the value 3 is copied into any assembly compiled against it, so changing
    /// it here only reaches other assemblies once they are rebuilt.
    /// </summary>
    public const int MAX_BUS_LOCATIONS = 3;

    /// <summary>
    /// A new instance of the control is created on every request, so this table starts as null on
    /// each postback and holds rows only after server code in that request fills it; anything it
    /// must keep between requests has to be stored elsewhere, such as ViewState or Session.
    /// </summary>
    DataTable dt_ContactTable;
    /// <summary>
    /// Same lifetime as dt_ContactTable: null at the start of every request, so code that reads it
    /// before filling it in that request gets a NullReferenceException rather than an empty table.
    /// </summary>
    DataTable dt_BusInfoTable;

    #region UI Controls
    /// <summary>
    /// A Label is not posted back by the browser; its Text survives a postback only through
    /// ViewState, so turning ViewState off for it loses any text set in earlier requests.
    /// </summary>
    protected Label lbl_Read_Only;

    /// <summary>
    /// These five HiddenFields hold their values as strings that are rendered into the page and
    /// sent back on postback, so server code must parse them, for example int.Parse on "8" gives 8,
    /// while an empty Value would throw a FormatException.
    /// </summary>
    protected HiddenField hdn_MinPasswordLength;
    protected HiddenField hdn_MinSymbolCharacters;
    protected HiddenField hdn_MinimumNumericCharacters;
    protected HiddenField hdn_MinimumLowerCaseCharacters;
    protected HiddenField hdn_MinimumUpperCaseCharacters;

    /// <summary>
    /// A second set of five rule fields with the same suffixes as the five above; the added c
    /// matches the c suffix used by the contact edit dialog's fields further down, so code that
    /// updates one set has to be checked against the other.
    /// </summary>
    protected HiddenField hdn_cMinPasswordLength;
    protected HiddenField hdn_cMinSymbolCharacters;
    protected HiddenField hdn_cMinimumNumericCharacters;
    protected HiddenField hdn_cMinimumLowerCaseCharacters;
    protected HiddenField hdn_cMinimumUpperCaseCharacters;

    /// <summary>
    /// RadToolTip shows its content on the client when the element it targets is hovered or
    /// clicked; it does not post back on its own.
    /// </summary>
    protected RadToolTip RT_Disclaimer;

    protected Label Label1;
    /// <summary>
    /// Controls inside an UpdatePanel are re-rendered on an asynchronous postback only when that
    /// panel updates, so a server-side change to a control outside the refreshed panel does not
    /// reach the browser in that request.
    /// </summary>
    protected UpdatePanel update_panel_students;

    /// <summary>
    /// RadComboBox keeps SelectedValue and Text separately, so both are held here; comparing only
    /// one of them can miss a change when the same value is shown with different text.
    /// </summary>
    protected HiddenField hdn_wc_language_orig_value;
    protected HiddenField hdn_wc_language_orig_text;

    /// <summary>
    /// These three flags are plain strings posted back with the form; a value written during one
    /// request is read again on the next postback, not within the same request.
    /// </summary>
    protected HiddenField hdn_AddNewStudentToNextYear;
    protected HiddenField hdn_BuildingHasBeenMovedUp;
    protected HiddenField hdn_NewStudent;

    /// <summary>
    /// Each of these HiddenFields carries a value rendered with the page and returned on postback,
    /// so after a postback server code can compare it with what is now in the matching editable
    /// control.
    /// </summary>
    protected HiddenField hdn_name_original;
    protected HiddenField hdn_grade_original;
    protected HiddenField hdn_state_id_original;

    /// <summary>
    /// The Value is a string; an index such as "1" has to be parsed before it is used to pick a
    /// row, and int.TryParse returns false for an empty Value instead of throwing.
    /// </summary>
    protected HiddenField hdn_bus_info_location_index;

    /// <summary>
    /// The name sturefnum is carried in three places here: this HiddenField, txt_sturefnum and
    /// txt_original_sturefnum; they can hold different values after a postback, so code has to read
    /// the one that matches what it needs.
    /// </summary>
    protected HiddenField hdn_sturefnum;

    protected HiddenField hdn_username_original;

    protected HiddenField hdn_lunch_status_code_original;

    protected Label lbl_grade;
    /// <summary>
    /// Setting SelectedValue on a DropDownList that has items throws ArgumentOutOfRangeException
    /// when the value is not among them, so a stored grade has to be checked against Items before
    /// it is selected.
    /// </summary>
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    /// <summary>
    /// This RadComboBox has two Buttons declared just after it; a SelectedValue set on the server
    /// reaches the browser only if the UpdatePanel around it is refreshed on an async postback.
    /// </summary>
    protected RadComboBox wc_students;

    protected Button btn_previous_student;
    protected Button btn_next_student;

    protected Button btn_save_top;
    /// <summary>
    /// Declared as a LinkButton despite the img prefix, so it posts back through a client-side
    /// script link and exposes LinkButton members, not ImageButton members.
    /// </summary>
    protected LinkButton img_redcross2;

    protected Label lbl_last_name;
    protected TextBox txt_last_name;

    /// <summary>
    /// These are TextBoxes, not HiddenFields, so their values post back like any other input and
    /// stay empty until server code fills them.
    /// </summary>
    protected TextBox txt_student_update_date;
    protected TextBox txt_stucontactrefother_update_date;

    protected Label lbl_first_name;
    protected TextBox txt_first_name;

    protected Label lbl_middle_name;
    protected TextBox txt_middle_name;

    protected Label lbl_suffix_name;
    protected TextBox txt_suffix_name;

    protected Label lbl_advisor;
    protected DropDownList ddl_advisor;

    protected Label lbl_advisor2;
    protected DropDownList ddl_advisor2;

    protected Label lbl_state_reporting_building_number;
    protected DropDownList ddl_state_reporting_building_number;

    protected Label lbl_zenretix_building_number;
    protected DropDownList ddl_zenretix_building_number;
    /// <summary>
    /// Holds the building number as first rendered, so after a postback it can be compared with
    /// ddl_zenretix_building_number's current SelectedValue to tell whether the user changed it.
    /// </summary>
    protected HiddenField hdn_zenretix_building_number_original;

    protected Label lbl_gender;
    protected DropDownList ddl_gender;

    protected Label lbl_student_grade;
    protected DropDownList ddl_student_grade;

    /// <summary>
    /// A PlaceHolder renders no tag of its own; setting Visible to false leaves all of its children
    /// out of the HTML, and their values are then not posted back.
    /// </summary>
    protected PlaceHolder ph_student_record;

    protected Label lbl_kindergarten_group;
    protected DropDownList ddl_kindergarten_group;

    protected PlaceHolder ph_adult_record;

    protected Label lbl_price_group;
    protected DropDownList ddl_price_group;
    /// <summary>
    /// A value rendered next to ddl_price_group so the group chosen at load time is still known
    /// after the user changes the list and posts back.
    /// </summary>
    protected HiddenField hdn_adult_price_group_original;

    protected PlaceHolder ph_update_lunch_transactions;

    protected Label lbl_price_group_effective_date;
    protected TextBox txt_price_group_effective_date;
    /// <summary>
    /// A CalendarExtender serves the TextBox and button named in its TargetControlID and
    /// PopupButtonID properties; the numbers in these field names do not pair them, as ImageButton1
    /// sits beside CalendarExtender15 here.
    /// </summary>
    protected ImageButton ImageButton1;
    protected CalendarExtender CalendarExtender15;

    protected UpdatePanel up_top_photo;
    /// <summary>
    /// A GridView shows only what was bound to it; after a postback its rows are rebuilt from
    /// ViewState, not from the data source, unless DataBind is called again.
    /// </summary>
    protected GridView gv_top_photo;

    protected Panel panel_contact;
    /// <summary>
    /// Contact details inside this panel can refresh without a full page reload; ddl_contact, the
    /// contact labels and the copy, change and clear buttons are declared beneath it.
    /// </summary>
    protected UpdatePanel update_panel_contact;
    protected DropDownList ddl_contact;
    protected Label lbl_contact_name;

    protected Label lbl_contact_famrefnum;
    protected Label lbl_contact_family_number;

    protected Label lbl_contact_address1;
    protected Label lbl_contact_address2;
    protected Label lbl_contact_CSZ;
    /// <summary>
    /// Repeater items are rebuilt from ViewState on postback; controls inside an item are reached
    /// through FindControl on the RepeaterItem, not through fields of this class.
    /// </summary>
    protected Repeater rpt_contact_phones;

    protected Label lbl_contact_userName;
    protected Label lbl_contact_password;
    protected Label lbl_contact_email;
    protected Label lbl_contact_type;
    protected DropDownList ddl_contact_type;
    protected Label lbl_contact_description;
    protected TextBox txt_contact_description;

    /// <summary>
    /// Three PlaceHolders each wrap checkboxes, so hiding one removes its checkboxes from the HTML
    /// and from the posted form.
    /// </summary>
    protected PlaceHolder ph_primary_only;
    protected CheckBox cb_in_mailings;
    protected CheckBox cb_in_reports;

    protected PlaceHolder ph_primary_no_lunch;
    protected CheckBox cb_lunch_access;

    protected PlaceHolder ph_primary_no_fee;
    protected CheckBox cb_fees_access;

    protected Button btn_contact_copy;
    protected Button btn_contact_change;
    protected Button btn_contact_clear;

    /// <summary>
    /// The TabContainer's ActiveTabIndex decides which TabPanel shows; a hidden TabPanel still
    /// renders its controls unless its Visible property is false.
    /// </summary>
    protected TabContainer tab_container1;

    protected TabPanel tab_panel_general;
    /// <summary>
    /// A browser sends nothing for an unchecked box; ASP.NET reads that as Checked being false
    /// after postback, so a box that is not rendered at all also comes back false.
    /// </summary>
    protected CheckBox cb_active;
    protected CheckBox cb_attendance;
    protected PlaceHolder ph_attendance_summer;
    protected CheckBox cb_attendance_summer;

    protected CheckBox cb_state_report;
    protected CheckBox cb_mccc;
    protected CheckBox cb_rank;
    protected CheckBox cb_honor_roll;

    protected PlaceHolder ph_direct_admissions;
    protected CheckBox cb_direct_admissions;
    protected CheckBox cb_special_considerations;
    protected CheckBox cb_gifted_talented;

    protected PlaceHolder ph_ward_of_state;
    protected CheckBox cb_ward_of_state;
    protected CheckBox cb_teen_parent;

    protected PlaceHolder ph_displaced_homemaker;
    protected CheckBox cb_displaced_homemaker;

    protected Label lbl_birth_date;
    protected TextBox txt_birth_date;
    protected ImageButton img_btn1;
    /// <summary>
    /// Each date below has a TextBox, ImageButton and CalendarExtender declared together; the
    /// extender only fills in the TextBox text, so the value still arrives as a string that has to
    /// be parsed as a date.
    /// </summary>
    protected CalendarExtender CalendarExtender1;

    protected Label lbl_age;

    protected Label lbl_grad_date;
    protected TextBox txt_grad_date;
    protected ImageButton img_btn2;
    protected CalendarExtender CalendarExtender2;

    protected Label lbl_grad_standard_year;
    protected TextBox txt_grad_standard_year;

    protected PlaceHolder ph_resident_district;
    protected Label lbl_resident_district;
    protected TextBox txt_resident_district;

    protected PlaceHolder ph_accountable_building;
    protected Label lbl_acct_bldg;
    protected TextBox txt_acct_bldg;

    protected Label lbl_username;
    protected TextBox txt_stu_uname;

    protected Label lbl_password;
    /// <summary>
    /// A Telerik RadTextBox rather than a standard TextBox, matching txt_Passwordc in the contact
    /// dialog; code that reads or sets its text must use the RadTextBox API.
    /// </summary>
    protected RadTextBox txt_password;
    protected RadToolTip rtt_password;
    /// <summary>
    /// HtmlGenericControl renders whatever tag the markup gives it and exposes Style and
    /// Attributes, which is how these message blocks can be shown or hidden from the server.
    /// </summary>
    protected HtmlGenericControl dlg_PasswordMessage;
    protected Label lbl_passwordMessage;
    protected Label lbl_passwordLengthMessage;
    protected Label lbl_passwordExtraMessage;
    protected Label lbl_passwordUpperMessage;
    protected Label lbl_passwordLowerMessage;
    protected Label lbl_passwordNumbersMessage;
    protected Label lbl_passwordSymbolMessage;

    protected HiddenField hdn_email1;
    protected Label lbl_email;
    protected TextBox txt_email;

    protected HiddenField hdn_email2;
    protected Label lbl_email2;
    protected TextBox txt_email2;

    protected Label lbl_cell_number;
    protected TextBox txt_cell_number;
    /// <summary>
    /// Paired by position with txt_cell_number and img_sms; its string Value returns on postback
    /// unchanged unless client script sets it.
    /// </summary>
    protected HiddenField hdn_sms_gateway;
    protected ImageButton img_sms;

    protected CheckBox cb_student_phone_IsSMS;
    protected CheckBox cb_student_phone_IsEmergency;
    protected CheckBox cb_student_phone_IsStudentRelated;
    protected CheckBox cb_student_phone_IsGeneralInfo;

    protected Panel pnl_MSG_lang;
    protected Label lbl_MessageCenterLang;
    protected DropDownList ddl_MSG_Lang;

    protected Label lbl_license_plate_number;
    protected TextBox txt_license_plate_number;

    protected Label lbl_sturefnum;
    protected TextBox txt_sturefnum;
    protected TextBox txt_original_sturefnum;

    protected Label lbl_student_id;
    protected TextBox txt_student_id;

    protected Label lbl_marss_id;
    protected TextBox txt_marss_id;

    protected Label lbl_locker;
    protected TextBox txt_locker;

    protected Label lbl_combo;
    protected TextBox txt_combo;

    protected Label lbl_bus;
    protected TextBox txt_bus;

    protected Label lbl_resident_status;
    protected TextBox txt_resident_status;

    protected Label lbl_transported;
    protected TextBox txt_transported;

    protected Label lbl_county;
    protected TextBox txt_county;

    protected Label lbl_tag;
    protected DropDownList ddl_tag;

    protected Panel pnl_ineligible_activity;
    protected CheckBox cb_ineligible_activity_entry;
    protected CheckBox cb_ineligible_activity_participation;
    protected Label lbl_ineligible_activity_comments;
    /// <summary>
    /// RadEditor keeps its text as HTML in its Content property, so anything read from it has
    /// markup in it, not plain text.
    /// </summary>
    protected RadEditor rad_txt_ineligible_activity_comments;

    protected TabPanel tab_panel_bus;
    protected HtmlGenericControl div_bus_tab_header;

    protected Label lbl_location_type;
    protected DropDownList ddl_location_type;

    protected Label lbl_bus_location_description;
    protected TextBox txt_bus_location_description;

    protected Label lbl_route_bus_num;
    protected TextBox txt_route_bus_num;
    protected Label lbl_route_bus_driver;
    protected TextBox txt_route_bus_driver;

    protected Label lbl_shuttle_bus;
    protected TextBox txt_shuttle_bus;
    protected Label lbl_shuttle_bus_driver;
    protected TextBox txt_shuttle_bus_driver;

    protected Label lbl_authorized_by;
    protected TextBox txt_authorized_by;
    protected Label lbl_date_authorized;
    protected TextBox txt_date_authorized;
    protected ImageButton img_btn22;
    protected CalendarExtender CalendarExtender22;

    protected Label lbl_bus_note;
    protected TextBox txt_bus_note;


    protected Label lbl_route_bus;
    protected Label lbl_hard_surface;

    protected Label lbl_route_bus_pickup_time_am;
    protected TextBox txt_route_bus_pickup_time_am;

    protected Label lbl_hard_surface_pickup_time_am;
    protected TextBox txt_hard_surface_pickup_time_am;

    protected Label lbl_route_bus_pickup_location_am;
    protected TextBox txt_route_bus_pickup_location_am;

    protected Label lbl_hard_surface_pickup_location_am;
    protected TextBox txt_hard_surface_pickup_location_am;

    protected Label lbl_route_bus_pickup_time_pm;
    protected TextBox txt_route_bus_pickup_time_pm;

    protected Label lbl_hard_surface_pickup_time_pm;
    protected TextBox txt_hard_surface_pickup_time_pm;

    protected Label lbl_route_bus_pickup_location_pm;
    protected TextBox txt_route_bus_pickup_location_pm;

    protected Label lbl_hard_surface_pickup_location_pm;
    protected TextBox txt_hard_surface_pickup_location_pm;

    protected TabPanel tab_comments;
    protected HtmlGenericControl div_comments_tab_header;

    protected Panel pnl_comments;
    protected Label lbl_comments;
    /// <summary>
    /// Each of the comment fields on this and the following tabs is a RadEditor, so reading it
    /// returns HTML from Content, not a Text string.
    /// </summary>
    protected RadEditor rad_txt_comments;

    protected Label lbl_teacher_comments;
    protected RadEditor rad_txt_teacher_comments;

    protected TabPanel tab_confidential;
    protected HtmlGenericControl div_confidential_tab_header;

    protected Panel pnl_confidential_comments;
    protected RadEditor rad_txt_confidential_comments;

    protected TabPanel tab_panel_crisis_events;
    protected HtmlGenericControl div_crisis_events_header;
    protected Label lbl_crisis_events;
    protected Button btn_add_crisis_event;
    protected Panel pnl_crisis_events;
    protected UpdatePanel update_panel_crisis_events;
    protected HiddenField HiddenField3;
    /// <summary>
    /// A RadListView shows the items bound to it and rebuilds them on postback; the HiddenField
    /// declared just above is an unnamed field whose role comes from how it is set and read.
    /// </summary>
    protected RadListView rlv_crisis_events;

    protected TabPanel tab_panel_custom;
    protected Panel pnl_custom;
    protected UpdatePanel update_panel_custom;
    /// <summary>
    /// Named like the other hdn_concurrency fields; its string Value returns on postback and is
    /// compared or changed only by the code that reads it.
    /// </summary>
    protected HiddenField hdn_concurrency_custom_fields;
    protected GridView gv_custom_fields;

    protected TabPanel tab_panel_digital_equity;
    protected HtmlGenericControl div_digital_equity_header;
    protected Panel pnl_DigitalEquity;
    protected UpdatePanel update_panel_digital_equity;
    protected RadListView rlv_digital_equity;

    protected TabPanel tab_panel_early_education;
    protected Label Label2;
    protected Label Label3;
    protected LinkButton lb_EditStudentEarlyEducation;
    protected PlaceHolder ph_early_ed_radgrid;
    protected Button btn_add_row;
    protected Panel pnl_early_education;
    protected UpdatePanel update_panel_early_education;
    protected HiddenField hdn_concurrency_early_education;
    /// <summary>
    /// Declared as a RadGrid even though its rlv prefix matches the RadListView fields, so code has
    /// to use RadGrid members such as MasterTableView.
    /// </summary>
    protected RadGrid rlv_early_education;

    protected TabPanel tab_panel_ell;
    protected HtmlGenericControl div_ell_tab_header;
    protected Label lbl_lep;
    protected CheckBox cb_lep;

    protected Label lbl_placement_date;
    protected TextBox txt_placement_date;
    protected ImageButton img_btn10;
    protected CalendarExtender CalendarExtender10;

    protected Label lbl_exit_date;
    protected TextBox txt_exit_date;
    protected ImageButton img_btn11;
    protected CalendarExtender CalendarExtender11;

    protected Label lbl_language;
    /// <summary>
    /// Its original value and text are kept in hdn_wc_language_orig_value and
    /// hdn_wc_language_orig_text near the top of the class.
    /// </summary>
    protected RadComboBox wc_language;

    protected TabPanel tab_panel_entry;

    protected Label lbl_birth_place;
    protected TextBox txt_birth_place;

    protected Label lbl_birth_country;
    protected DropDownList ddl_birth_country;

    protected Label lbl_last_school_attended;
    protected TextBox txt_last_school_attended;

    protected Label lbl_entry_date_district;
    protected TextBox txt_entry_date_district;
    protected ImageButton img_btn16;
    /// <summary>
    /// As with the other calendars, the number does not tie the controls together:
    /// CalendarExtender7 is declared beside img_btn16 and txt_entry_date_district, and
    /// CalendarExtender6 beside img_btn6.
    /// </summary>
    protected CalendarExtender CalendarExtender7;

    protected Label lbl_entry_date_school;
    protected TextBox txt_entry_date_school;
    protected ImageButton img_btn6;
    protected CalendarExtender CalendarExtender6;

    protected Label lbl_migrant;
    protected DropDownList ddl_migrant;

    protected CheckBox cb_immigrant;

    protected Label lbl_migrant_date;
    protected TextBox txt_migrant_date;
    protected ImageButton img_btn8;
    protected CalendarExtender CalendarExtender8;

    protected Label lbl_immigrant_date;
    protected TextBox txt_immigrant_date;
    protected ImageButton img_btn9;
    protected CalendarExtender CalendarExtender9;

    protected Label lbl_migrant_duration;
    protected TextBox txt_migrant_duration;

    protected Label lbl_immigrant_from;
    protected TextBox txt_immigrant_from;

    protected PlaceHolder ph_homeless_in_entry_tab;

    protected Label lbl_homeless;
    protected DropDownList ddl_homeless;

    protected TabPanel tab_panel_state_reporting_MN;

    protected PlaceHolder ph_state_reporting_MN;
    protected Label lbl_days_not_set;
    protected Label lbl_import_not_run;

    protected Button btn_add_row_marss;
    protected Button btn_export_marss_status_lines;

    protected CheckBox cb_mn_care_opt_out;
    protected CheckBox cb_gen_assist_med_care_opt_out;

    protected CheckBox cb_pseo_concurrent;
    protected CheckBox cb_title_one;
    /// <summary>
    /// A CheckBox and a HiddenField share the title_one name; the checkbox posts its state as
    /// Checked, the hidden field as a string.
    /// </summary>
    protected HiddenField hdn_title_one;
    protected CheckBox cb_title_three;

    protected PlaceHolder ph_economic_indicator;
    protected Label lbl_econ_ind;
    protected DropDownList ddl_econ_ind;

    protected CheckBox cb_career_and_college_readiness;

    protected Panel pnl_marss_status_lines;
    protected UpdatePanel update_panel_marss_status_lines;
    /// <summary>
    /// One more RadListView; like the others, its items come back only after binding, and the two
    /// buttons declared above it post back on their own.
    /// </summary>
    protected RadListView rlv_Marss;

    protected TabPanel tab_panel_stu_photo;
    protected Panel pnl_photo;
    protected UpdatePanel up_photo;
    protected GridView gv_photo;
    protected LinkButton lb_change_photo;
    protected PlaceHolder ph_photo;
    /// <summary>
    /// RadAsyncUpload sends files to a temporary location before the page posts back; on the
    /// following postback the files are in its UploadedFiles collection.
    /// </summary>
    protected RadAsyncUpload radUpload;
    protected LinkButton lb_no_photo;
    protected Button btn_cancel_photo_select;
    protected Button btn_redraw_photo;

    protected TabPanel tab_panel_program_history;
    protected HtmlGenericControl div_program_history_header;
    protected Label lbl_program_history;
    protected Button btn_add_program_history;
    protected Panel pnl_program_history;
    protected UpdatePanel update_panel_program_history;
    protected HiddenField HiddenField1;
    protected RadListView rlv_program_history;

    protected TabPanel tab_panel_race;

    protected CheckBox cb_hispanic;
    /// <summary>
    /// A string flag held beside cb_hispanic; it changes only when server or client code sets it,
    /// not when the box is ticked.
    /// </summary>
    protected HiddenField hdn_hispanicFlag;
    protected CheckBox cb_american_indian;
    protected CheckBox cb_north_american_indian;
    protected CheckBox cb_asian;
    protected CheckBox cb_black;
    protected CheckBox cb_pacific;
    protected CheckBox cb_white;
    protected Label lbl_ethnicity;
    protected TextBox txt_ethnicity;

    protected Panel pnl_ancestry;
    protected UpdatePanel update_panel_ancestry;
    protected HiddenField hdn_concurrency_ancestry;
    protected LinkButton btn_add_ancestry;
    /// <summary>
    /// Rows are added through the LinkButton declared above; the GridView shows only what was bound
    /// to it, so new rows appear only after it is bound again.
    /// </summary>
    protected GridView gv_ancestryEthnicOrigin;

    protected TabPanel tab_panel_responsibility;
    protected HtmlGenericControl div_responsibility_header;
    protected Label lbl_responsibility_record;
    protected Button btn_add_responsibility_record;
    protected Panel pnl_responsibility_record;
    protected UpdatePanel update_panel_responsibility;
    protected HiddenField HiddenField2;
    protected RadListView rlv_responsibility;

    protected TabPanel tab_panel_sensitive;

    protected Label lbl_legal_last_name;
    protected TextBox txt_legal_last_name;

    protected Label lbl_legal_first_name;
    protected TextBox txt_legal_first_name;

    protected Label lbl_legal_middle_name;
    protected TextBox txt_legal_middle_name;

    protected Label lbl_legal_suffix_name;
    protected TextBox txt_legal_suffix_name;

    protected Label lbl_birth_sex;
    protected DropDownList ddl_birth_sex;
    protected Label lbl_ssn;
    protected TextBox txt_ssn;

    protected Panel pnl_lunch_status;
    protected PlaceHolder ph_lunch_status;
    protected Label lbl_lunch_status;
    /// <summary>
    /// Paired with hdn_lunch_status_code_original near the top of the class, which keeps the code
    /// shown at load time so the posted SelectedValue can be compared with it.
    /// </summary>
    protected DropDownList ddl_lunch_status;
    protected Label lbl_lunch_status_info;
    protected Panel pnl_status_change;
    protected PlaceHolder ph_status_change;
    protected Label lbl_effective_date;
    protected TextBox txt_effective_date;
    protected ImageButton img_btn30;
    protected CalendarExtender CalendarExtender30;
    protected Panel pnl_lunch_trans;
    protected GridView gv_lunch_trans;

    protected TabPanel tab_panel_special_ed;
    protected HtmlGenericControl div_special_ed_tab_header;
    protected Panel pnl_special_ed;
    protected CheckBox cb_special_ed;
    protected Label lbl_special_ed_date;
    protected TextBox txt_special_ed_date;
    protected ImageButton img_btn3;
    protected CalendarExtender CalendarExtender3;

    protected PlaceHolder ph_iep_status;
    protected Label lbl_iep_status;
    protected DropDownList ddl_iep_status;

    protected CheckBox cb_iep;
    protected Label lbl_iep_date;
    protected TextBox txt_iep_date;
    protected ImageButton img_btn4;
    protected CalendarExtender CalendarExtender4;

    protected PlaceHolder ph_504_plan;
    protected CheckBox cb_504_plan;
    protected Label lbl_504_plan_date;
    protected TextBox txt_504_plan_date;
    protected ImageButton img_btn5;
    protected CalendarExtender CalendarExtender5;

    protected Label lbl_SpEd_comments_files;

    protected CheckBox cb_share_special_ed_comment_with_teachers;
    protected PlaceHolder ph_special_education_comment_files;
    protected Label lbl_File_panel_title;
    protected Label lbl_File_upload_info;
    protected Panel pnl_special_education_comment_files;
    protected LinkButton lb_add_sec_file_row;
    protected LinkButton lb_save_sec_file_add;
    protected LinkButton lb_cancel_sec_file_add;
    protected Panel pnl_sec_files;
    protected Panel pnl_sec_file_add;
    protected GridView gv_sec_file_add;
    /// <summary>
    /// Two GridViews shown in separate Panels, pnl_sec_file_add for gv_sec_file_add and
    /// pnl_sec_files for gv_sec_file, with add, save and cancel LinkButtons above them.
    /// </summary>
    protected GridView gv_sec_file;

    protected Label lbl_special_ed_comments;
    protected RadEditor rad_txt_special_ed_comments;
    protected TabPanel tab_panel_special_ed_history;
    protected HtmlGenericControl div_special_ed_history_header;
    protected Label lbl_special_ed_history;
    protected Button btn_add_special_ed_history;
    protected Panel pnl_special_ed_history;
    protected UpdatePanel update_panel_special_ed_history;
    protected HiddenField hdn_concurrency_enrollment;
    protected RadListView rlv_special_ed_history;

    protected TabPanel tab_panel_title;

    protected Button btn_print;
    protected Button btn_new_student;
    protected Button btn_sturefnum;
    protected LinkButton img_redcross;
    protected Button btn_save;

    /// <summary>
    /// A ModalPopupExtender shows its panel as a modal layer on the client; server code can open or
    /// close it with Show and Hide, which take effect when the response is rendered.
    /// </summary>
    protected ModalPopupExtender mpe_print;
    protected ModalPopupExtender mpe_sturefnum;
    protected ModalPopupExtender mpe_add_new_student_next_year;
    protected ModalPopupExtender mpe_redcross;

    /// <summary>
    /// ModalPopupExtender requires a TargetControlID, so these buttons exist apart from the OK and
    /// Close buttons of the same dialogs declared elsewhere in the class.
    /// </summary>
    protected Button btn_ok_add_new_student_next_year_dummy;
    protected Button btn_close_add_new_student_next_year_dummy;
    protected Button btn_redcross;

    protected HtmlGenericControl pnl_neglected_or_delinquent_services;
    protected Label Label5;
    protected Button btn_add_neglected_or_delinquent_services;
    protected RadListView rlv_neglected_or_delinquent_services;
    protected Button btn_ok_neglected_or_delinquent_services;
    protected Button btn_close_neglected_or_delinquent_services;
    
    /// <summary>
    /// A RadWindow opens on the client; server code can open it on the next render by setting
    /// VisibleOnPageLoad, which stays set until it is cleared.
    /// </summary>
    protected RadWindow wdb_ContactCopy;
    protected RadComboBox wc_students_contact;
    protected Button btn_ok_copy_contacts;
    protected Button btn_close_copy_contacts;

    protected RadWindow wdb_ContactChange;
    protected RadComboBox wc_contact_names;
    protected Button btn_ok_change_contact;
    protected Button btn_close_change_contact;

    protected HtmlGenericControl pnl_print;
    protected Panel pnl_print_print;
    /// <summary>
    /// With nothing chosen, a RadioButtonList's SelectedIndex is -1, so code reading either list
    /// has to handle that case.
    /// </summary>
    protected RadioButtonList rbl_print;
    protected Panel pnl_print_data;
    protected RadioButtonList rbl_data;
    protected Button btn_ok_print;
    protected Button btn_close_print;

    protected HtmlGenericControl pnl_sturefnum;
    protected Label lbl_call;
    protected TextBox txt_sturefnum_password;
    protected Button btn_ok_sturefnum;
    protected Button btn_close_sturefnum;

    protected HtmlGenericControl pnl_add_new_student_next_year;
    protected Label lbl_next_year;
    protected Label lbl_zenretix_building_next_year;
    protected DropDownList ddl_zenretix_building_next_year;
    protected Button btn_ok_add_new_student_next_year;
    protected Button btn_close_add_new_student_next_year;

    protected HtmlGenericControl pnl_redcross;
    protected UpdatePanel update_panel_redcross_header;
    protected Label lbl_student_name_redcross;
    protected Button btn_close_redcross;
    protected Label lbl_med_emerg_plan;
    protected Panel pnl_panel_redcross;
    protected UpdatePanel update_panel_redcross;
    protected RadEditor rad_txt_narrative;
    protected GridView gv_file;

    /// <summary>
    /// This RadWindow holds the contact edit dialog, from the title and name fields down through
    /// eight phone rows to the save, old address and close buttons.
    /// </summary>
    protected RadWindow DLB_EditContact;
    protected UpdatePanel up_EditContact;

    protected Panel pnl_EditContact;
    protected Label lbl_titlec;
    protected TextBox txt_titlec;

    protected Label lbl_firstNameC;
    protected TextBox txt_first_NameC;

    protected Label lbl_lastNameC;
    protected TextBox txt_last_NameC;

    protected TextBox txt_update_date;
    protected TextBox txt_FamRefNum;

    protected Label lbl_address_editc;
    protected TextBox txt_addressc;

    /// <summary>
    /// The address as first loaded is kept here, and a suggested address has its own labels and
    /// hidden field in dlg_USPS_Dialog, so the entered, original and suggested values can all be
    /// compared after a postback.
    /// </summary>
    protected HiddenField hdn_address_original;

    protected HtmlGenericControl dlg_USPS_Dialog;
    protected Label lbl_suggested_Address_message;
    protected Label lbl_suggested_Address;
    protected Label lbl_suggested_CSZ;
    protected HiddenField hdn_suggested_Address;

    protected Label lbl_address2_editc;
    protected TextBox txt_address2c;
    protected Label lbl_cityc;
    protected TextBox txt_cityc;
    protected Label lbl_statec;
    protected DropDownList ddl_statesc;
    protected Label lbl_zipc;
    protected TextBox txt_zipc;

    protected Label lbl_familyLoginInfo;

    protected Panel pnl_familyLogin;
    protected Label lbl_contact_usr;
    protected RadTextBox txt_UserNamec;
    protected RadToolTip rtt_UserName;
    protected HtmlGenericControl Div1;
    protected Label lbl_usernameMessage;
    protected Label lbl_usernameUniqueMessage;
    protected Label lbl_usernameLengthMessage;
    protected HtmlGenericControl ph_suggestedUsername;
    protected Label lbl_UserNamenotUnique;
    protected Label lbl_usernameSuggestionMessage;
    protected Label lbl_UsernameSuggested;

    /// <summary>
    /// The user name as first loaded, kept so the posted txt_UserNamec can be compared with it;
    /// hdn_famRefNum is the second value kept with it.
    /// </summary>
    protected HiddenField hdn_orig_UserName;
    protected HiddenField hdn_famRefNum;

    protected Label lbl_Passwordc;
    protected RadTextBox txt_Passwordc;
    protected RadToolTip rtt_cpassword;
    protected HtmlGenericControl dlg_cPasswordMessage;
    protected Label lbl_cpasswordMessage;
    protected Label lbl_cpasswordLengthMessage;
    protected Label lbl_cpasswordExtraMessage;
    protected Label lbl_cpasswordUpperMessage;
    protected Label lbl_cpasswordLowerMessage;
    protected Label lbl_cpasswordNumbersMessage;
    protected Label lbl_cpasswordSymbolMessage;

    protected Label lbl_email1c;
    protected TextBox txt_email1c;

    protected Label lbl_email2c;
    protected TextBox txt_email2c;

    protected Label lbl_email3c;
    protected TextBox txt_email3c;

    protected Label lbl_email4c;
    protected TextBox txt_email4c;

    protected Label lbl_email5c;
    protected TextBox txt_email5c;

    protected Label lbl_email6c;
    protected TextBox txt_email6c;

    protected Label lbl_email7c;
    protected TextBox txt_email7c;

    protected Label lbl_email8c;
    protected TextBox txt_email8c;

    protected Panel pnl_MSG_langc;
    protected Label lbl_MessageCenterLangc;
    protected DropDownList ddl_MSG_Langc;

    protected Label lbl_messaging_info;

    protected Panel pnl_PhoneMain;

    /// <summary>
    /// The first of eight phone rows; each row has number, description, id, type and rank inputs
    /// plus an SMS panel with IsSMS, a gateway HiddenField, IsEmergency, IsStudentRelated and
    /// IsGeneralInfo checkboxes, all with the row number in their names.
    /// </summary>
    protected Panel pnl_phone1;
    protected Label lbl_phone_1c;
    protected TextBox txt_phone_1c;
    protected Label lbl_phone_desc_1c;
    protected TextBox txt_phone_desc_1c;
    protected TextBox txt_phone_id_1c;
    protected Label lbl_phone_type_1c;
    protected DropDownList ddl_phone_type_1c;
    protected Label lbl_phone_rank_1c;
    protected DropDownList ddl_phone_rank_1c;
    protected Panel pnl_phoneSMS1;
    protected CheckBox cb_phone_IsSMS_1;
    protected HiddenField hdn_phone_SMSGateway_1;
    protected CheckBox cb_phone_IsEmergency_1;
    protected CheckBox cb_phone_IsStudentRelated_1;
    protected CheckBox cb_phone_IsGeneralInfo_1;

    /// <summary>
    /// From the second row on, the wrapping Panel's name runs one behind the row number: Panel1
    /// wraps row 2 and Panel7 wraps row 8, while row 1 uses pnl_phone1.
    /// </summary>
    protected Panel Panel1;
    protected Label lbl_phone_2c;
    protected TextBox txt_phone_2c;
    protected Label lbl_phone_desc_2c;
    protected TextBox txt_phone_desc_2c;
    protected TextBox txt_phone_id_2c;
    protected Label lbl_phone_type_2c;
    protected DropDownList ddl_phone_type_2c;
    protected Label lbl_phone_rank_2c;
    protected DropDownList ddl_phone_rank_2c;
    protected Panel pnl_phoneSMS2;
    protected CheckBox cb_phone_IsSMS_2;
    protected HiddenField hdn_phone_SMSGateway_2;
    protected CheckBox cb_phone_IsEmergency_2;
    protected CheckBox cb_phone_IsStudentRelated_2;
    protected CheckBox cb_phone_IsGeneralInfo_2;

    protected Panel Panel2;
    protected Label lbl_phone_3c;
    protected TextBox txt_phone_3c;
    protected Label lbl_phone_desc_3c;
    protected TextBox txt_phone_desc_3c;
    protected TextBox txt_phone_id_3c;
    protected Label lbl_phone_type_3c;
    protected DropDownList ddl_phone_type_3c;
    protected Label lbl_phone_rank_3c;
    protected DropDownList ddl_phone_rank_3c;
    protected Panel pnl_phoneSMS3;
    protected CheckBox cb_phone_IsSMS_3;
    protected HiddenField hdn_phone_SMSGateway_3;
    protected CheckBox cb_phone_IsEmergency_3;
    protected CheckBox cb_phone_IsStudentRelated_3;
    protected CheckBox cb_phone_IsGeneralInfo_3;

    protected Panel Panel3;
    protected Label lbl_phone_4c;
    protected TextBox txt_phone_4c;
    protected Label lbl_phone_desc_4c;
    protected TextBox txt_phone_desc_4c;
    protected TextBox txt_phone_id_4c;
    protected Label lbl_phone_type_4c;
    protected DropDownList ddl_phone_type_4c;
    protected Label lbl_phone_rank_4c;
    protected DropDownList ddl_phone_rank_4c;
    protected Panel pnl_phoneSMS4;
    protected CheckBox cb_phone_IsSMS_4;
    protected HiddenField hdn_phone_SMSGateway_4;
    protected CheckBox cb_phone_IsEmergency_4;
    protected CheckBox cb_phone_IsStudentRelated_4;
    protected CheckBox cb_phone_IsGeneralInfo_4;

    protected Panel Panel4;
    protected Label lbl_phone_5c;
    protected TextBox txt_phone_5c;
    protected Label lbl_phone_desc_5c;
    protected TextBox txt_phone_desc_5c;
    protected TextBox txt_phone_id_5c;
    protected Label lbl_phone_type_5c;
    protected DropDownList ddl_phone_type_5c;
    protected Label lbl_phone_rank_5c;
    protected DropDownList ddl_phone_rank_5c;
    protected Panel pnl_phoneSMS5;
    protected CheckBox cb_phone_IsSMS_5;
    protected HiddenField hdn_phone_SMSGateway_5;
    protected CheckBox cb_phone_IsEmergency_5;
    protected CheckBox cb_phone_IsStudentRelated_5;
    protected CheckBox cb_phone_IsGeneralInfo_5;

    protected Panel Panel5;
    protected Label lbl_phone_6c;
    protected TextBox txt_phone_6c;
    protected Label lbl_phone_desc_6c;
    protected TextBox txt_phone_desc_6c;
    protected TextBox txt_phone_id_6c;
    protected Label lbl_phone_type_6c;
    protected DropDownList ddl_phone_type_6c;
    protected Label lbl_phone_rank_6c;
    protected DropDownList ddl_phone_rank_6c;
    protected Panel pnl_phoneSMS6;
    protected CheckBox cb_phone_IsSMS_6;
    protected HiddenField hdn_phone_SMSGateway_6;
    protected CheckBox cb_phone_IsEmergency_6;
    protected CheckBox cb_phone_IsStudentRelated_6;
    protected CheckBox cb_phone_IsGeneralInfo_6;

    protected Panel Panel6;
    protected Label lbl_phone_7c;
    protected TextBox txt_phone_7c;
    protected Label lbl_phone_desc_7c;
    protected TextBox txt_phone_desc_7c;
    protected TextBox txt_phone_id_7c;
    protected Label lbl_phone_type_7c;
    protected DropDownList ddl_phone_type_7c;
    protected Label lbl_phone_rank_7c;
    protected DropDownList ddl_phone_rank_7c;
    protected Panel pnl_phoneSMS7;
    protected CheckBox cb_phone_IsSMS_7;
    protected HiddenField hdn_phone_SMSGateway_7;
    protected CheckBox cb_phone_IsEmergency_7;
    protected CheckBox cb_phone_IsStudentRelated_7;
    protected CheckBox cb_phone_IsGeneralInfo_7;

    protected Panel Panel7;
    protected Label lbl_phone_8c;
    protected TextBox txt_phone_8c;
    protected Label lbl_phone_desc_8c;
    protected TextBox txt_phone_desc_8c;
    protected TextBox txt_phone_id_8c;
    protected Label lbl_phone_type_8c;
    protected DropDownList ddl_phone_type_8c;
    protected Label lbl_phone_rank_8c;
    protected DropDownList ddl_phone_rank_8c;
    protected Panel pnl_phoneSMS8;
    protected CheckBox cb_phone_IsSMS_8;
    protected HiddenField hdn_phone_SMSGateway_8;
    protected CheckBox cb_phone_IsEmergency_8;
    protected CheckBox cb_phone_IsStudentRelated_8;
    protected CheckBox cb_phone_IsGeneralInfo_8;
    /// <summary>
    /// The dialog's buttons are declared right after the last phone row; btn_old_address sits
    /// beside save and close.
    /// </summary>
    protected Button btn_Save_Contact;
    protected Button btn_old_address;
    protected Button btn_Close;
    protected Label lbl_Disclosure;

    /// <summary>
    /// The old address RadWindow has a Repeater and a separate pnl_nothing_to_show panel, so code
    /// that fills the Repeater must also decide which of the two panels is visible.
    /// </summary>
    protected RadWindow rw_old_addresses;
    protected UpdatePanel up_old_addresses;
    protected Panel pnl_old_addresses;
    protected Repeater rpt_old_addresses;
    protected Panel pnl_nothing_to_show;
    protected Label lbl_nothing_here;
    protected Button btn_close_old_addresses;
    protected Button btn_print_old_addresses;

    /// <summary>
    /// A second RadWindow with its own Repeater, rpt_print; its items are filled separately from
    /// rpt_old_addresses.
    /// </summary>
    protected RadWindow rw_print_old_address;
    protected UpdatePanel up_print_old_address;
    protected Panel pnl_old_address_print;
    protected Repeater rpt_print;

    /// <summary>
    /// The RadioButtonList at the top of this RadWindow and the panels below it, pnl_ExistingStu,
    /// pnl_InsertExisting and pnl_AcceptNewStu, are shown and hidden from server code.
    /// </summary>
    protected RadWindow rw_NewExistingStu;
    protected UpdatePanel up_NewExistingStu;
    protected Panel pnl_mainNewExistingStu;
    protected RadioButtonList rbl_NewExistingStu;
    protected Panel pnl_ExistingStu;
    protected Label lbl_find_Existing;
    protected RadComboBox wc_ExistingStus;
    protected Panel pnl_StudentYearData;
    protected Label lbl_exStudentFNamelb;
    protected Label lbl_exStudentFName;
    protected Label lbl_exStudentLNamelb;
    protected Label lbl_exStudentLName;
    protected Label lbl_exStudentGenderlb;
    protected Label lbl_exStudentGender;
    protected Label lbl_exStudentContactlb;
    protected Label lbl_exStudentContact;
    /// <summary>
    /// Three string values kept for the student picked in wc_ExistingStus; they are posted back
    /// with the form and must be parsed before use as numbers.
    /// </summary>
    protected HiddenField hdn_ExStuRefNum;
    protected HiddenField hdn_ExGrade;
    protected HiddenField hdn_ExStuYear;
    protected Panel pnl_InsertExisting;
    protected Button btn_InsertExistingStu;
    protected Panel pnl_AcceptNewStu;

    protected Button btn_AcceptNewStu;
    /// <summary>
    /// The cancel button of the existing student dialog, which closes the last group of fields in
    /// the class.
    /// </summary>
    protected Button btn_cancel_ExStuDLG;
    #endregion
}
