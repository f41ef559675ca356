/*
 * Declares the server-side members of an ASP.NET Web Forms user control that edits a student
 * record. It holds one public constant, two private DataTable fields, and one protected field for
 * each server control in the control's markup. The framework builds the controls from markup while
 * it constructs the control tree, before the Init stage, and assigns each control to the field
 * whose name matches its ID. Until then every control field is null, including inside the
 * constructor. Everything is instance state, so a new control instance is created for each
 * request, and only values kept in view state or posted form data survive between postbacks.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Web.UI;
using AjaxControlToolkit;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{

    /// <summary>
    /// A public const is compiled into every referencing assembly as the literal 3. If the value
    /// changes, other assemblies keep the old number until they are rebuilt. The name marks it as a
    /// count of bus locations, not the highest index.
    /// </summary>
    public const int MAX_BUS_LOCATIONS = 3;

    /// <summary>
    /// This is an ordinary instance field, so it is null at the start of every request. A DataTable
    /// is not kept in view state unless code puts it there, so anything stored here is lost between
    /// postbacks unless it is rebuilt or saved somewhere else.
    /// </summary>
    private DataTable dt_ContactTable;
    /// <summary>
    /// Like the field above, this starts as null on each request. It does not survive a postback
    /// unless it is rebuilt or saved somewhere.
    /// </summary>
    private DataTable dt_BusInfoTable;

    /// <summary>
    /// From here on, each field is assigned by the framework from the markup control with the same
    /// ID. If a field is renamed without changing the ID, it stays null and the first use throws
    /// NullReferenceException.
    /// </summary>
    protected Label lbl_Read_Only;
    /// <summary>
    /// HiddenField.Value is a string that the browser posts back on each request. Numeric use needs
    /// parsing, and the value can arrive empty or changed by client script.
    /// </summary>
    protected HiddenField hdn_MinPasswordLength;
    protected HiddenField hdn_MinSymbolCharacters;
    protected HiddenField hdn_MinimumNumericCharacters;
    protected HiddenField hdn_MinimumLowerCaseCharacters;
    protected HiddenField hdn_MinimumUpperCaseCharacters;
    /// <summary>
    /// These five hidden fields repeat the suffixes of the five above with an extra c. They are
    /// separate controls, so writing a value to one set does not change the matching field in the
    /// other set.
    /// </summary>
    protected HiddenField hdn_cMinPasswordLength;
    protected HiddenField hdn_cMinSymbolCharacters;
    protected HiddenField hdn_cMinimumNumericCharacters;
    protected HiddenField hdn_cMinimumLowerCaseCharacters;
    protected HiddenField hdn_cMinimumUpperCaseCharacters;
    /// <summary>
    /// A RadToolTip shows its content when the user interacts with its target control. The target
    /// and the content are set in markup, not through this field.
    /// </summary>
    protected RadToolTip RT_Disclaimer;
    protected Label Label1;
    /// <summary>
    /// Only controls inside this UpdatePanel re-render on one of its partial postbacks. A
    /// server-side change to a control outside it stays invisible until that control's own panel
    /// updates or a full postback happens.
    /// </summary>
    protected UpdatePanel update_panel_students;
    protected HiddenField hdn_wc_language_orig_value;
    protected HiddenField hdn_wc_language_orig_text;
    protected HiddenField hdn_rcb_birth_county_orig_value;
    protected HiddenField hdn_rcb_ed_org_orig_value;
    protected HiddenField hdn_rcb_school_orig_value;
    protected HiddenField hdn_rcb_resident_ed_org_orig_value;
    /// <summary>
    /// These hidden fields carry page state as strings through the browser. Code that reads them as
    /// flags has to parse them, and has to handle an empty value on the first render.
    /// </summary>
    protected HiddenField hdn_AddNewStudentToNextYear;
    protected HiddenField hdn_BuildingHasBeenMovedUp;
    protected HiddenField hdn_NewStudent;
    protected HiddenField hdn_IsStateReport;
    protected HiddenField hdn_ActiveStatus;
    protected HiddenField hdn_AdultStatus;
    protected HiddenField hdn_name_original;
    protected HiddenField hdn_grade_original;
    protected HiddenField hdn_state_id_original;
    protected HiddenField hdn_bus_info_location_index;
    protected HiddenField hdn_sturefnum;
    protected HiddenField hdn_username_original;
    protected HiddenField hdn_graduation_date;
    protected HiddenField hdn_credential;
    protected HiddenField hdn_lunch_status_code_original;
    protected Label lbl_grade;
    /// <summary>
    /// Setting DropDownList.SelectedValue to a value that is not in Items throws
    /// ArgumentOutOfRangeException. Reading SelectedValue on a list with no items returns an empty
    /// string.
    /// </summary>
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    /// <summary>
    /// RadComboBox keeps the selected item's Value and its displayed Text as two separate strings.
    /// Code that needs the record key should read Value, not Text.
    /// </summary>
    protected RadComboBox wc_students;
    protected Button btn_previous_student;
    protected Button btn_next_student;
    /// <summary>
    /// A second save button, btn_save, is declared near the end. The two are distinct controls, so
    /// showing, hiding or disabling one has no effect on the other.
    /// </summary>
    protected Button btn_save_top;
    /// <summary>
    /// img_redcross, declared near the end, is a separate LinkButton. Each needs its own visibility
    /// and event handling.
    /// </summary>
    protected LinkButton img_redcross2;
    protected Label lbl_last_name;
    protected TextBox txt_last_name;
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
    protected HiddenField hdn_zenretix_building_number_original;
    protected Label lbl_gender;
    protected DropDownList ddl_gender;
    protected Label lbl_student_grade;
    protected DropDownList ddl_student_grade;
    /// <summary>
    /// A PlaceHolder renders no markup of its own. When Visible is false, its children are not
    /// rendered and their inputs are not posted, so on postback those children report their
    /// view-state values, not new user input.
    /// </summary>
    protected PlaceHolder ph_student_record;
    protected Label lbl_kindergarten_group;
    protected DropDownList ddl_kindergarten_group;
    protected PlaceHolder ph_adult_record;
    protected Label lbl_price_group;
    protected DropDownList ddl_price_group;
    protected HiddenField hdn_adult_price_group_original;
    protected PlaceHolder ph_update_lunch_transactions;
    protected Label lbl_price_group_effective_date;
    protected TextBox txt_price_group_effective_date;
    protected ImageButton ImageButton15;
    /// <summary>
    /// A CalendarExtender attaches a pop-up calendar to a TextBox, and the ImageButton just above
    /// can be used to open it. The chosen date is written into the TextBox as text in the
    /// extender's format, so server code must parse it with a matching format.
    /// </summary>
    protected CalendarExtender CalendarExtender15;
    protected UpdatePanel up_top_photo;
    /// <summary>
    /// gv_top_photo and gv_photo, declared later, are separate GridView instances. Binding data to
    /// one does not fill the other.
    /// </summary>
    protected GridView gv_top_photo;
    protected Panel panel_contact;
    protected UpdatePanel update_panel_contact;
    protected DropDownList ddl_contact;
    protected Label lbl_contact_name;
    protected Label lbl_contact_famrefnum;
    protected Label lbl_contact_family_number;
    protected Label lbl_contact_address1;
    protected Label lbl_contact_address2;
    protected Label lbl_contact_CSZ;
    /// <summary>
    /// Controls inside a Repeater's item template get no field here. They are reached through the
    /// Items collection and FindControl, and they exist on postback only if the Repeater was bound
    /// earlier and its view state was kept.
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
    /// ph_primary_only, ph_primary_and_secondary_only, ph_primary_no_lunch and ph_primary_no_fee
    /// each wrap one or two checkboxes. Hiding a placeholder keeps those boxes from posting, so
    /// their Checked value then comes from view state.
    /// </summary>
    protected PlaceHolder ph_primary_only;
    protected CheckBox cb_in_mailings;
    protected CheckBox cb_in_reports;
    protected PlaceHolder ph_primary_and_secondary_only;
    protected CheckBox cb_lives_with;
    protected CheckBox cb_legal_guardian;
    protected PlaceHolder ph_primary_no_lunch;
    protected CheckBox cb_lunch_access;
    protected PlaceHolder ph_primary_no_fee;
    protected CheckBox cb_fees_access;
    protected Button btn_contact_copy;
    protected Button btn_contact_change;
    protected Button btn_contact_clear;
    /// <summary>
    /// TabContainer renders every visible TabPanel into the same form and switches between them on
    /// the client. Inputs on every shown tab post back together, whichever tab is active. A
    /// TabPanel with Visible set to false is not rendered at all.
    /// </summary>
    protected TabContainer tab_container1;
    protected TabPanel tab_panel_general;
    protected CheckBox cb_active;
    protected CheckBox cb_attendance;
    protected PlaceHolder ph_attendance_summer;
    protected CheckBox cb_attendance_summer;
    protected CheckBox cb_state_report;
    protected CheckBox cb_rank;
    protected CheckBox cb_honor_roll;
    protected PlaceHolder ph_direct_admissions;
    protected CheckBox cb_direct_admissions;
    protected CheckBox cb_special_considerations;
    protected CheckBox cb_gifted_talented;
    protected CheckBox cb_multiple_birth;
    protected PlaceHolder ph_private_school_choice_participant;
    protected CheckBox cb_private_school_choice_participant;
    protected Label lbl_birth_date;
    protected TextBox txt_birth_date;
    protected ImageButton img_btn1;
    protected CalendarExtender CalendarExtender1;
    /// <summary>
    /// lbl_age is a Label, so it posts nothing back. Any value shown there has to be set by server
    /// code on each render, or kept through view state.
    /// </summary>
    protected Label lbl_age;
    protected Label lbl_grad_date;
    protected TextBox txt_grad_date;
    protected ImageButton img_btn2;
    protected CalendarExtender CalendarExtender2;
    protected Label lbl_resident_district;
    protected TextBox txt_resident_district;
    protected Label lbl_attending_district;
    protected TextBox txt_attending_district;
    protected Label lbl_accountable_building;
    protected TextBox txt_accountable_building;
    protected Label lbl_wsls_school;
    protected TextBox txt_wsls_school;
    protected Label lbl_username;
    protected TextBox txt_stu_uname;
    protected Label lbl_password;
    protected RadTextBox txt_password;
    protected RadToolTip rtt_password;
    /// <summary>
    /// HtmlGenericControl is a plain HTML element marked runat=server. It carries no posted value;
    /// server code can only set its attributes, style, visibility and inner content.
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
    protected HiddenField hdn_sms_gateway;
    protected ImageButton img_sms;
    /// <summary>
    /// A CheckBox posts no value when it is unchecked, so ASP.NET reads a missing value as false.
    /// These four boxes are independent and nothing in their declarations makes them exclusive.
    /// </summary>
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
    /// <summary>
    /// txt_sturefnum and txt_original_sturefnum are two separate TextBoxes. The hidden field
    /// hdn_sturefnum, declared earlier, is a third control with a similar name.
    /// </summary>
    protected TextBox txt_sturefnum;
    protected TextBox txt_original_sturefnum;
    protected Label lbl_student_id;
    protected TextBox txt_student_id;
    protected Label lbl_marss_id;
    protected TextBox txt_marss_id;
    protected Label lbl_state_id;
    protected TextBox txt_state_id;
    protected Button btn_get_state_id;
    protected Label lbl_locker;
    protected TextBox txt_locker;
    protected Label lbl_combo;
    protected TextBox txt_combo;
    protected Label lbl_bus;
    /// <summary>
    /// txt_bus, txt_resident_status and txt_transported are plain TextBoxes. Any fixed list of
    /// allowed values has to be enforced by code or validators, not by the control.
    /// </summary>
    protected TextBox txt_bus;
    protected Label lbl_resident_status;
    protected TextBox txt_resident_status;
    protected Label lbl_transported;
    protected TextBox txt_transported;
    protected Label lbl_tag;
    protected DropDownList ddl_tag;
    protected Panel pnl_ineligible_activity;
    protected CheckBox cb_ineligible_activity_entry;
    protected CheckBox cb_ineligible_activity_participation;
    protected Label lbl_ineligible_activity_comments;
    /// <summary>
    /// RadEditor.Content holds HTML markup, not plain text. Code that stores, compares or shows it
    /// elsewhere has to treat tags and entities as part of the value.
    /// </summary>
    protected RadEditor rad_txt_ineligible_activity_comments;
    protected TabPanel tab_panel_bus;
    /// <summary>
    /// Each tab that has a header element gets it as an HtmlGenericControl. Server code can style
    /// or relabel the header separately from the TabPanel itself.
    /// </summary>
    protected HtmlGenericControl div_bus_tab_header;
    protected Label lbl_location_type;
    /// <summary>
    /// The bus fields below describe one location at a time, while MAX_BUS_LOCATIONS allows up to
    /// three. Any switch between locations has to load and save these same controls for each
    /// location.
    /// </summary>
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
    /// <summary>
    /// The AM and PM pickup times and locations for the route bus and the hard surface are eight
    /// separate TextBoxes. Times are free text, so the code that reads them has to parse or check
    /// them.
    /// </summary>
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
    /// rad_txt_comments and rad_txt_teacher_comments are two independent editors. Each one's
    /// Content has to be read and written on its own.
    /// </summary>
    protected RadEditor rad_txt_comments;
    protected Label lbl_teacher_comments;
    protected RadEditor rad_txt_teacher_comments;
    protected TabPanel tab_confidential;
    protected HtmlGenericControl div_confidential_tab_header;
    protected Panel pnl_confidential_comments;
    protected RadEditor rad_txt_confidential_comments;
    protected TabPanel tab_panel_custom;
    protected Panel pnl_custom;
    protected UpdatePanel update_panel_custom;
    /// <summary>
    /// Like the other hdn_concurrency_* fields, this value is posted back from the browser as a
    /// string. It holds whatever server code last rendered into it, or an empty string if nothing
    /// was set.
    /// </summary>
    protected HiddenField hdn_concurrency_custom_fields;
    /// <summary>
    /// Controls in a GridView template row get no field here. They are reached per row through
    /// FindControl.
    /// </summary>
    protected GridView gv_custom_fields;
    protected TabPanel tab_panel_digital_equity;
    protected HtmlGenericControl div_digital_equity_header;
    protected Panel pnl_DigitalEquity;
    protected UpdatePanel update_panel_digital_equity;
    /// <summary>
    /// RadListView has to be given its data again on postbacks that rebind it. Controls in its item
    /// templates are reached through its Items, not as fields of this class.
    /// </summary>
    protected RadListView rlv_digital_equity;
    protected TabPanel tab_panel_ell;
    protected HtmlGenericControl div_ell_tab_header;
    protected Label lbl_ell_lep;
    protected DropDownList ddl_ell_lep;
    /// <summary>
    /// The PlaceHolders in this tab hide or show groups of controls. While a group is hidden, its
    /// inputs do not post back.
    /// </summary>
    protected PlaceHolder ph_liep_dates;
    protected Label lbl_placement_date;
    protected TextBox txt_placement_date;
    protected ImageButton img_btn_ell_start_date;
    protected CalendarExtender CalendarExtender10;
    protected Label lbl_exit_date;
    protected TextBox txt_exit_date;
    protected ImageButton img_btn_ell_end_date;
    protected CalendarExtender CalendarExtender11;
    protected PlaceHolder ph_liep_services_primary_indicator;
    protected Label lbl_liep_services_primary_indicator;
    protected CheckBox cb_liep_services_primary_indicator;
    protected Label lbl_liep_assessment;
    protected DropDownList ddl_liep_assessment;
    protected Label Label21;
    protected Label Label22;
    protected Label lbl_liep_assessment_year;
    protected DropDownList ddl_liep_assessment_year;
    protected PlaceHolder ph_liep_language_instruction_program;
    protected Label lbl_liep_language_instruction_program;
    protected DropDownList ddl_liep_language_instruction_program;
    protected PlaceHolder ph_liep_monitor_year;
    protected Label lbl_liep_monitor_year;
    protected DropDownList ddl_liep_monitor_year;
    protected PlaceHolder ph_ell_served;
    protected Label lbl_ell_served;
    protected DropDownList ddl_ell_served;
    protected PlaceHolder ph_ell_served_retired;
    protected Label Label9;
    protected Label Label10;
    protected Label lbl_language;
    /// <summary>
    /// hdn_wc_language_orig_value and hdn_wc_language_orig_text, declared near the top, carry this
    /// combo's ID in their names. They are separate hidden fields and are not linked to it
    /// automatically.
    /// </summary>
    protected RadComboBox wc_language;
    protected TabPanel tab_panel_enrollment;
    protected HtmlGenericControl div_enrollment_history_header;
    protected Panel pnl_enrollment;
    protected UpdatePanel update_panel_enrollment;
    protected HiddenField HiddenField2;
    protected Label lbl_not_certified_yet;
    protected Label lbl_days_not_set;
    protected Label lbl_import_not_run;
    protected RadListView rlv_Enrollment;
    protected Button btn_print_enrollment;
    protected TabPanel tab_panel_entry;
    protected Label lbl_birth_place;
    protected TextBox txt_birth_place;
    protected Label lbl_birth_county;
    /// <summary>
    /// rcb_birth_county, rcb_ed_org, rcb_school and rcb_resident_ed_org each have a hidden field
    /// named after them with _orig_value, declared near the top. Each pair is kept in step only by
    /// code that writes both.
    /// </summary>
    protected RadComboBox rcb_birth_county;
    protected Label lbl_birth_state;
    protected DropDownList ddl_birth_state;
    protected Label lbl_birth_country;
    protected DropDownList ddl_birth_country;
    protected Label lbl_visa;
    protected DropDownList ddl_visa;
    protected Label lbl_last_school_attended;
    protected TextBox txt_last_school_attended;
    protected Label lbl_entry_date_district;
    protected TextBox txt_entry_date_district;
    protected ImageButton img_btn12;
    protected CalendarExtender CalendarExtender12;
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
    protected Label lbl_years_in_us_schools;
    protected DropDownList ddl_years_in_us_schools;
    protected PlaceHolder ph_homeless;
    protected Label lbl_homeless;
    protected DropDownList ddl_homeless;
    protected TabPanel tab_panel_stu_photo;
    protected Panel pnl_photo;
    protected UpdatePanel up_photo;
    protected GridView gv_photo;
    protected LinkButton lb_change_photo;
    protected PlaceHolder ph_photo;
    /// <summary>
    /// RadAsyncUpload sends the chosen files to a temporary location before the page posts back. On
    /// postback they are read from UploadedFiles, and files that are not saved are removed later as
    /// temporary files.
    /// </summary>
    protected RadAsyncUpload radPhotoUpload;
    protected LinkButton lb_no_photo;
    /// <summary>
    /// btn_cancel_photo_select and btn_redraw_photo are ordinary Buttons. Each click causes a
    /// postback, partial if inside up_photo, that runs this control's server handlers.
    /// </summary>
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
    protected Panel pnl_race_ethnicity;
    protected UpdatePanel update_panel_hispanic;
    protected Label lbl_hispanic;
    protected DropDownList ddl_hispanic;
    /// <summary>
    /// The five race boxes are separate CheckBoxes, not a list with one choice. Any number of them
    /// can be checked at once, including none.
    /// </summary>
    protected CheckBox cb_american_indian;
    protected CheckBox cb_asian;
    protected CheckBox cb_black;
    protected CheckBox cb_pacific;
    protected CheckBox cb_white;
    protected Label lbl_ethnicity;
    protected TextBox txt_ethnicity;
    protected Panel pnl_ancestry;
    protected UpdatePanel update_panel_ancestry;
    protected HiddenField hdn_concurrency_ancestry;
    /// <summary>
    /// A LinkButton posts back through a client script call, not a form submit, so it only works
    /// when script runs in the browser.
    /// </summary>
    protected LinkButton btn_add_ancestry;
    protected GridView gv_ancestryEthnicOrigin;
    protected Panel pnl_tribal_affiliations;
    protected UpdatePanel update_panel_tribal_affiliations;
    protected HiddenField hdn_concurrency_tribal_affiliation;
    protected LinkButton btn_add_tribal_affiliation;
    protected Label lbl_multiple_tribal_affiliation_warning;
    /// <summary>
    /// gv_tribal_affiliation and gv_ancestryEthnicOrigin each sit in their own UpdatePanel with a
    /// hidden concurrency field. A partial postback from one grid's panel re-renders only that
    /// panel.
    /// </summary>
    protected GridView gv_tribal_affiliation;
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
    protected PlaceHolder ph_economically_disadvantaged;
    protected CheckBox cb_economically_disadvantaged;
    protected Panel pnl_lunch_status;
    protected PlaceHolder ph_lunch_status;
    protected Label lbl_lunch_status;
    protected DropDownList ddl_lunch_status;
    protected Label lbl_lunch_status_info;
    protected Panel pnl_status_change;
    protected PlaceHolder ph_status_change;
    protected Label lbl_effective_date;
    protected TextBox txt_effective_date;
    protected ImageButton img_btn30;
    protected CalendarExtender CalendarExtender30;
    protected Panel pnl_lunch_trans;
    /// <summary>
    /// gv_lunch_trans is inside pnl_lunch_trans. Setting that Panel's Visible to false removes the
    /// grid from the output along with any rows bound to it.
    /// </summary>
    protected GridView gv_lunch_trans;
    protected TabPanel tab_panel_special_ed_history;
    protected HtmlGenericControl div_special_ed_history_header;
    protected PlaceHolder ph_special_ed_with_history;
    protected PlaceHolder ph_sped_history_504_stuff;
    /// <summary>
    /// cb_504_plan and its date fields sit in ph_sped_history_504_stuff. cb_504_plan_orig and
    /// txt_504_plan_date_orig below sit in ph_special_ed_original. They are separate controls, so a
    /// value in one set is never copied to the other by the framework.
    /// </summary>
    protected CheckBox cb_504_plan;
    protected Label lbl_504_plan_date;
    protected TextBox txt_504_plan_date;
    protected ImageButton img_btn18;
    protected CalendarExtender ce_504_plan_date;
    protected Label lbl_original_special_ed_date;
    protected TextBox txt_original_special_ed_date;
    protected ImageButton img_btn26;
    protected CalendarExtender CalendarExtender5;
    protected Label lbl_original_special_ed_end_date;
    protected TextBox txt_original_special_ed_end_date;
    protected ImageButton img_btn27;
    protected CalendarExtender CalendarExtender7;
    protected Label lbl_special_ed_history;
    protected Button btn_add_special_ed_history;
    protected Panel pnl_special_ed_history;
    protected UpdatePanel update_panel_special_ed_history;
    protected HiddenField hdn_concurrency_enrollment;
    protected RadListView rlv_special_ed_history;
    protected PlaceHolder ph_special_ed_original;
    protected CheckBox cb_special_ed;
    protected Label lbl_special_ed_date;
    protected TextBox txt_special_ed_date;
    protected ImageButton img_btn16;
    protected CalendarExtender CalendarExtender16;
    protected Label lbl_special_ed_end_date;
    protected TextBox txt_special_ed_end_date;
    protected ImageButton img_btn17;
    protected CalendarExtender CalendarExtender17;
    protected CheckBox cb_iep;
    protected Label lbl_iep_date;
    protected TextBox txt_iep_date;
    protected ImageButton img_btn3;
    protected CalendarExtender CalendarExtender3;
    protected Label lbl_iep_end_date;
    protected TextBox txt_iep_end_date;
    protected ImageButton img_btn4;
    protected CalendarExtender CalendarExtender4;
    protected CheckBox cb_504_plan_orig;
    protected Label lbl_504_plan_date_orig;
    protected TextBox txt_504_plan_date_orig;
    protected ImageButton img_btn28;
    protected CalendarExtender CalendarExtender28;
    protected CheckBox cb_early_intervening_services_orig;
    protected Label lbl_early_intervening_services_date_orig;
    protected TextBox txt_early_intervening_services_date_orig;
    protected ImageButton img_btn29;
    protected CalendarExtender CalendarExtender29;
    protected Label lbl_primary_disability;
    /// <summary>
    /// The primary disability list and the five secondary lists are six separate DropDownLists.
    /// Rules such as one value not being repeated across them are not enforced by the controls.
    /// </summary>
    protected DropDownList ddl_primary_disability;
    protected CheckBox cb_parentally_placed_private;
    protected Label lbl_secondary_disability_1;
    protected DropDownList ddl_secondary_disability_1;
    protected Label lbl_fape_responsible_school;
    protected TextBox txt_fape_responsible_school;
    protected Label lbl_secondary_disability_2;
    protected DropDownList ddl_secondary_disability_2;
    protected Label lbl_educational_environment;
    protected DropDownList ddl_educational_environment;
    protected Label lbl_secondary_disability_3;
    protected DropDownList ddl_secondary_disability_3;
    protected Label lbl_secondary_disability_4;
    protected DropDownList ddl_secondary_disability_4;
    protected Label lbl_secondary_disability_5;
    protected DropDownList ddl_secondary_disability_5;
    protected TabPanel tab_special_ed_comment;
    protected HtmlGenericControl div_special_ed_comment_tab_header;
    protected Panel pnl_special_ed_comment;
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
    /// <summary>
    /// gv_sec_file_add and gv_sec_file are two grids in different panels, pnl_sec_file_add and
    /// pnl_sec_files. The add, save and cancel LinkButtons above each post back on their own.
    /// </summary>
    protected GridView gv_sec_file_add;
    protected GridView gv_sec_file;
    protected Label lbl_special_ed_comments;
    protected RadEditor rad_txt_special_ed_comments;
    protected TabPanel tab_panel_state_reporting_WI;
    protected Label lbl_test_status;
    protected DropDownList ddl_test_status;
    protected Label lbl_credential;
    protected DropDownList ddl_credential;
    protected PlaceHolder ph_reason_OOD;
    protected Label lbl_reason_out_of_district;
    protected DropDownList ddl_reason_out_of_district;
    protected PlaceHolder ph_third_party;
    protected Label lbl_third_party;
    protected DropDownList ddl_third_party;
    protected Label lbl_third_party_date;
    protected TextBox txt_third_party_date;
    protected ImageButton img_btn21;
    protected CalendarExtender CalendarExtender21;
    protected PlaceHolder ph_old_residency;
    protected Label lbl_payer;
    protected DropDownList ddl_payer;
    protected Label lbl_payer_district;
    protected TextBox txt_payer_district;
    protected Label lbl_resident_ed_org;
    protected RadComboBox rcb_resident_ed_org;
    protected PlaceHolder ph_old_ssa;
    protected Label lbl_expected_transfer_education_organization;
    protected RadComboBox rcb_ed_org;
    protected Label lbl_expected_transfer_school;
    protected RadComboBox rcb_school;
    protected Label lbl_completed_term;
    protected DropDownList ddl_completed_term;
    protected Label lbl_promotion;
    protected DropDownList ddl_promotion;
    protected Label lbl_repeat_grade;
    protected CheckBox cb_repeat_grade;
    protected PlaceHolder ph_new_ssa;
    /// <summary>
    /// These ten labels are named only by number. Their text and placement come from markup, so
    /// changing them means editing the markup by ID.
    /// </summary>
    protected Label Label7;
    protected Label Label15;
    protected Label Label8;
    protected Label Label16;
    protected Label Label12;
    protected Label Label18;
    protected Label Label13;
    protected Label Label19;
    protected Label Label14;
    protected Label Label20;
    protected PlaceHolder ph_state_assessment_type_alternate;
    protected Label lbl_state_assessment_type_alternate;
    protected CheckBox cb_state_assessment_type_alternate;
    protected Label lbl_opt_out_of_address_send;
    protected CheckBox cb_opt_out_of_address_send;
    protected PlaceHolder ph_grad_status_opt_out;
    protected Label lbl_grad_status_opt_out;
    /// <summary>
    /// hdn_grad_status_opt_out and cb_grad_status_opt_out are two controls. The hidden field's
    /// value is a string from the browser and is not updated when the box is clicked unless script
    /// does it.
    /// </summary>
    protected HiddenField hdn_grad_status_opt_out;
    protected CheckBox cb_grad_status_opt_out;
    protected PlaceHolder ph_old_edit_enrollment_history;
    protected LinkButton btn_edit_enrollment_history;
    protected PlaceHolder ph_residence_history;
    protected Label lbl_residencyHistory;
    /// <summary>
    /// RadGrid keeps its own paging, sorting and filtering state across postbacks. Its rows come
    /// only from data that server code gives it.
    /// </summary>
    protected RadGrid rg_residence_history;
    protected TabPanel tab_panel_title;
    protected CheckBox cb_title_three;
    protected CheckBox cb_title_one_reading;
    protected TabPanel tab_panel_incidents;
    protected Panel pnl_incidents;
    protected UpdatePanel update_panel_incidents;
    protected HiddenField hdn_concurrency_incidents;
    protected LinkButton lb_add_incident;
    protected GridView gv_incidents;
    protected TabPanel tab_panel_removals;
    protected Panel pnl_removals;
    protected UpdatePanel update_panel_removals;
    protected HiddenField hdn_concurrency_removals;
    protected LinkButton lb_add_removal;
    protected GridView gv_removals;
    protected Button btn_print;
    protected Button btn_new_student;
    protected Button btn_sturefnum;
    protected LinkButton img_redcross;
    protected Button btn_save;
    /// <summary>
    /// A ModalPopupExtender shows its popup panel when its target control is clicked, and server
    /// code can also call Show or Hide. The popup's content stays inside the form, so its inputs
    /// post back with everything else.
    /// </summary>
    protected ModalPopupExtender mpe_print;
    protected ModalPopupExtender mpe_sturefnum;
    protected ModalPopupExtender mpe_add_new_student_next_year;
    protected ModalPopupExtender mpe_redcross;
    /// <summary>
    /// Both buttons' names end in _dummy, and they are distinct from
    /// btn_ok_add_new_student_next_year and btn_close_add_new_student_next_year below. Wiring one
    /// pair does not wire the other.
    /// </summary>
    protected Button btn_ok_add_new_student_next_year_dummy;
    protected Button btn_close_add_new_student_next_year_dummy;
    protected Button btn_redcross;
    /// <summary>
    /// The RadWindow's content controls, such as wc_students_contact and the buttons after it, are
    /// declared as fields of this class. They are therefore part of this control's form, and their
    /// clicks run this control's server handlers.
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
    /// A RadioButtonList allows at most one selection. SelectedValue is an empty string while
    /// nothing is chosen.
    /// </summary>
    protected RadioButtonList rbl_print;
    protected Panel pnl_print_data;
    protected RadioButtonList rbl_data;
    protected Button btn_ok_print;
    protected Button btn_close_print;
    protected HtmlGenericControl pnl_sturefnum;
    protected Label lbl_call;
    /// <summary>
    /// txt_sturefnum_password is a plain TextBox, and its Text arrives on postback as entered.
    /// Anything it is checked against is handled by server code, not by the control.
    /// </summary>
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
    /// The controls from here to btn_Close make up the contact editing window inside
    /// up_EditContact. A partial postback from them re-renders only that panel.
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
    protected HiddenField hdn_address_original;
    /// <summary>
    /// dlg_USPS_Dialog is an HtmlGenericControl holding labels and a hidden field. Its visibility
    /// and contents have to be set by server code before it renders.
    /// </summary>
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
    /// <summary>
    /// Despite its ph_ prefix, this is declared as HtmlGenericControl, not PlaceHolder. It renders
    /// as an actual HTML element that can take attributes and style.
    /// </summary>
    protected HtmlGenericControl ph_suggestedUsername;
    protected Label lbl_UserNamenotUnique;
    protected Label lbl_usernameSuggestionMessage;
    protected Label lbl_UsernameSuggested;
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
    /// <summary>
    /// The eight email TextBoxes, txt_email1c to txt_email8c, are separate fields. Code that reads
    /// or clears them has to handle each one, and none of them enforces an address format.
    /// </summary>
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
    /// Eight phone slots follow, numbered 1 to 8. Each has the same controls: number, description,
    /// an id TextBox, type and rank lists, an SMS panel with a gateway hidden field, and four flag
    /// boxes. They are separate fields, not a collection, so any change to one slot's handling has
    /// to be repeated for all eight.
    /// </summary>
    protected Panel pnl_phone1;
    protected Label lbl_phone_1c;
    protected TextBox txt_phone_1c;
    protected Label lbl_phone_desc_1c;
    protected TextBox txt_phone_desc_1c;
    /// <summary>
    /// The phone id is held in a TextBox, not a HiddenField. It posts back as text and can be empty
    /// for a slot that has no saved phone.
    /// </summary>
    protected TextBox txt_phone_id_1c;
    protected Label lbl_phone_type_1c;
    protected DropDownList ddl_phone_type_1c;
    protected Label lbl_phone_rank_1c;
    /// <summary>
    /// Each slot's rank is its own DropDownList. Nothing in the controls stops two slots from
    /// choosing the same rank.
    /// </summary>
    protected DropDownList ddl_phone_rank_1c;
    protected Panel pnl_phoneSMS1;
    protected CheckBox cb_phone_IsSMS_1;
    protected HiddenField hdn_phone_SMSGateway_1;
    protected CheckBox cb_phone_IsEmergency_1;
    protected CheckBox cb_phone_IsStudentRelated_1;
    protected CheckBox cb_phone_IsGeneralInfo_1;
    /// <summary>
    /// Panel1 through Panel7 are each declared between one slot's flag boxes and the next slot's
    /// label. Hiding one removes whatever it contains from the output and from the posted form.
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
    /// btn_Save_Contact, btn_old_address and btn_Close sit in the contact window. Their postbacks
    /// stay partial only if they are inside up_EditContact.
    /// </summary>
    protected Button btn_Save_Contact;
    protected Button btn_old_address;
    protected Button btn_Close;
    protected Label lbl_Disclosure;
    protected RadWindow rw_old_addresses;
    protected UpdatePanel up_old_addresses;
    protected Panel pnl_old_addresses;
    /// <summary>
    /// rpt_old_addresses and pnl_nothing_to_show are separate controls. Showing one and hiding the
    /// other has to be done by server code, based on whether the repeater was bound any rows.
    /// </summary>
    protected Repeater rpt_old_addresses;
    protected Panel pnl_nothing_to_show;
    protected Label lbl_nothing_here;
    protected Button btn_close_old_addresses;
    protected Button btn_print_old_addresses;
    /// <summary>
    /// rw_print_old_address uses its own Repeater, rpt_print. Binding rpt_old_addresses does not
    /// fill it.
    /// </summary>
    protected RadWindow rw_print_old_address;
    protected UpdatePanel up_print_old_address;
    protected Panel pnl_old_address_print;
    protected Repeater rpt_print;
    protected RadWindow rw_NewExistingStu;
    protected UpdatePanel up_NewExistingStu;
    protected Panel pnl_mainNewExistingStu;
    /// <summary>
    /// The new-or-existing choice is a RadioButtonList. Its empty SelectedValue before any choice
    /// has to be handled when deciding which of pnl_ExistingStu, pnl_InsertExisting or
    /// pnl_AcceptNewStu to show.
    /// </summary>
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
    /// These three hidden fields carry values for the selected existing student through the browser
    /// between requests. They come back as strings and are empty until something sets them.
    /// </summary>
    protected HiddenField hdn_ExStuRefNum;
    protected HiddenField hdn_ExGrade;
    protected HiddenField hdn_ExStuYear;
    protected Panel pnl_InsertExisting;
    protected Button btn_InsertExistingStu;
    protected Panel pnl_AcceptNewStu;
    protected Button btn_AcceptNewStu;
    protected Button btn_cancel_ExStuDLG;
    protected RadWindow rw_Identity;
    protected UpdatePanel up_Identity;
    protected Panel pnl_mainIdentity;
    protected Label lbl_working;
    protected Label lbl_no_results;
    /// <summary>
    /// The identity window shows results in three repeaters: matches, summary and detail. Each has
    /// its own label and is bound on its own, so empty results have to be handled per repeater.
    /// </summary>
    protected Repeater rpt_identity_matches;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_detail;
    protected Repeater rpt_detail;
    protected Label lbl_search_status;
    protected Button btn_cancel_Identity;
    /// <summary>
    /// btn_cancel_Identity and btn_create_new_wiseid are the last controls. Like every field here,
    /// each stays null if the markup lacks a control with the same ID.
    /// </summary>
    protected Button btn_create_new_wiseid;
}
