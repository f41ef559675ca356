/*
 * Declares the server side of a user control that edits one student record. It holds two public
 * integer constants, private tables and table-name strings, and a protected field for each control
 * in the markup. The fields come roughly tab by tab: general, bus, comments, confidential, custom,
 * digital equity, enrollment, entry, language program, photo, program history, race, removals,
 * sensitive, special education, state reporting and title. After those come the dialogs and a
 * contact editor with eight phone and eight e-mail slots. The ASP.NET runtime fills each protected
 * field with the markup control whose ID matches the field name while it builds the control tree.
 * So the fields are null in the constructor and can be used from Init onward. Every request gets a
 * new instance, so the private fields start empty each time, and any state that must outlast a
 * postback has to travel in hidden fields, view state or posted control values.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;
using System.Drawing.Imaging;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// A const is copied into every caller at compile time, so code in another assembly that reads
    /// it keeps the value 2 until that assembly is rebuilt.
    /// </summary>
    public const int krehl_pos_Yes = 2;
    /// <summary>
    /// Being const, the value 3 can be used in switch labels and attribute arguments, which a
    /// readonly field could not. A change only reaches code in other assemblies once that code is
    /// recompiled.
    /// </summary>
    public const int MAX_BUS_LOCATIONS = 3;

    /// <summary>
    /// These tables are plain instance fields, so they are null at the start of every request,
    /// postbacks included. Code must fill them before it reads rows or columns, or a
    /// NullReferenceException follows, and they are not kept between requests unless copied into
    /// some persisted store.
    /// </summary>
    private DataTable dt_ContactTable;
    private DataTable dt_BusInfoTable;

    /// <summary>
    /// These table-name strings are instance fields despite their prefix: each starts as null per
    /// request. Any code that uses them must run after they have been assigned in that same
    /// request.
    /// </summary>
    private string static_enrollment_destination_codes_table_name;
    private string static_enrollment_foster_care_codes_table_name;
    private string static_cpi_dual_enrollment_table_name;
    private string static_service_or_facility_table_name;
    private string static_entry_types_table_name;

    /// <summary>
    /// Control fields from here down are bound by ID. Renaming one here without renaming the
    /// matching ID in the markup leaves the field null at run time instead of causing a compile
    /// error.
    /// </summary>
    protected Label lbl_Read_Only;
    /// <summary>
    /// These five hidden fields go into the rendered page and come back on postback as strings.
    /// Client script can read the password limits from them without a server round trip, and an
    /// unset one reads as an empty string, not zero.
    /// </summary>
    protected HiddenField hdn_MinPasswordLength;
    protected HiddenField hdn_MinSymbolCharacters;
    protected HiddenField hdn_MinimumNumericCharacters;
    protected HiddenField hdn_MinimumLowerCaseCharacters;
    protected HiddenField hdn_MinimumUpperCaseCharacters;
    /// <summary>
    /// This is a second set of five limits with the c prefix, parallel to the set above. By name it
    /// matches the contact editor's password box txt_Passwordc and the lbl_cpassword message labels
    /// further down, not the student password box.
    /// </summary>
    protected HiddenField hdn_cMinPasswordLength;
    protected HiddenField hdn_cMinSymbolCharacters;
    protected HiddenField hdn_cMinimumNumericCharacters;
    protected HiddenField hdn_cMinimumLowerCaseCharacters;
    protected HiddenField hdn_cMinimumUpperCaseCharacters;
    /// <summary>
    /// A RadToolTip attaches its pop-up to a target control named in the markup. This field gives
    /// server code a handle to change the tip's text or visibility per request.
    /// </summary>
    protected Telerik.Web.UI.RadToolTip RT_Disclaimer;
    protected Label Label1;
    /// <summary>
    /// An UpdatePanel re-renders only its own content on a partial postback. A control outside it
    /// that server code changes during such a postback keeps its old markup in the browser unless
    /// its own panel is also updated.
    /// </summary>
    protected UpdatePanel update_panel_students;
    /// <summary>
    /// Each value and text pair sits beside the RadComboBox of matching name (wc_language,
    /// wc_biliteracy_seal_2, wc_biliteracy_seal_3). Keeping both parts in hidden fields lets them
    /// survive a postback whatever items the combo holds at that moment.
    /// </summary>
    protected HiddenField hdn_wc_language_orig_value;
    protected HiddenField hdn_wc_language_orig_text;
    protected HiddenField hdn_wc_biliteracy_seal_2_orig_value;
    protected HiddenField hdn_wc_biliteracy_seal_2_orig_text;
    protected HiddenField hdn_wc_biliteracy_seal_3_orig_value;
    protected HiddenField hdn_wc_biliteracy_seal_3_orig_text;
    /// <summary>
    /// HiddenField.Value is always a string and is empty until something sets it. Code that treats
    /// these flags as booleans must compare or parse the text explicitly, and an empty value must
    /// count as not set.
    /// </summary>
    protected HiddenField hdn_AddNewStudentToNextYear;
    protected HiddenField hdn_BuildingHasBeenMovedUp;
    protected HiddenField hdn_NewStudent;
    protected HiddenField hdn_IsStateReport;
    protected HiddenField hdn_ActiveStatus;
    protected HiddenField hdn_AdultStatus;
    /// <summary>
    /// A ModalPopupExtender shows and hides its panel in the browser. Calling Show or Hide on the
    /// server only takes effect when the response re-renders the extender, so a partial postback
    /// that leaves it outside the updated panel changes nothing on screen.
    /// </summary>
    protected AjaxControlToolkit.ModalPopupExtender mpe_preschool_data;
    /// <summary>
    /// The fields ending in _original each sit beside an editable control of matching name. Both
    /// post back together, so comparing the two tells whether the user changed the value since the
    /// page was rendered.
    /// </summary>
    protected HiddenField hdn_name_original;
    protected HiddenField hdn_grade_original;
    protected HiddenField hdn_grade_level_placement;
    /// <summary>
    /// This hidden index is the only bus-related value that is kept across postbacks. The bus tab
    /// declares a single set of location controls, so any move between location records reuses
    /// those same controls.
    /// </summary>
    protected HiddenField hdn_bus_info_location_index;
    protected HiddenField hdn_stateid_original;
    protected HiddenField hdn_sturefnum;
    protected HiddenField hdn_username_original;
    protected HiddenField hdn_lunch_status_code_original;
    /// <summary>
    /// This grade list sits beside the student picker below, and by name it filters which students
    /// the picker offers.
    /// </summary>
    protected Label lbl_grade;
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    /// <summary>
    /// The RadComboBox picker together with the previous and next buttons are the ways this control
    /// switches from one student record to another.
    /// </summary>
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected Button btn_previous_student;
    protected Button btn_next_student;
    /// <summary>
    /// Two save buttons are declared, this one and btn_save further down. Any save handler has to
    /// be wired to both, or one of them posts back without saving.
    /// </summary>
    protected Button btn_save_top;
    /// <summary>
    /// This LinkButton and img_redcross further down share a name stem with mpe_redcross and
    /// pnl_redcross, the modal dialog declared near the end.
    /// </summary>
    protected LinkButton img_redcross2;
    protected Label lbl_last_name;
    protected TextBox txt_last_name;
    /// <summary>
    /// The update-date text boxes post back whatever text was rendered. Comparing them with the
    /// stored row's update time is a way to notice a change made by someone else since the page was
    /// loaded.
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
    /// <summary>
    /// There are two building selectors: one labelled for state reporting and one for this system's
    /// own numbering. hdn_zenretix_building_number_original keeps the latter's rendered value so a
    /// change can be detected.
    /// </summary>
    protected Label lbl_state_reporting_building_number;
    protected DropDownList ddl_state_reporting_building_number;
    protected Label lbl_zenretix_building_number;
    protected DropDownList ddl_zenretix_building_number;
    protected HiddenField hdn_zenretix_building_number_original;
    /// <summary>
    /// A PlaceHolder renders no tag of its own. When its Visible is false, none of its children
    /// render or post data, and the dropdown inside keeps only the value restored from view state.
    /// The same holds for the sensitive-tab pair further down.
    /// </summary>
    protected PlaceHolder ph_gender_top;
    protected Label lbl_gender_top;
    protected DropDownList ddl_gender_top;
    protected PlaceHolder ph_sex_top;
    protected Label lbl_sex_top;
    protected DropDownList ddl_sex_top;
    protected Label lbl_student_grade;
    protected DropDownList ddl_student_grade;
    /// <summary>
    /// The student and adult placeholders hold different fields: a kindergarten group here and a
    /// price group in the adult one. By name, hdn_AdultStatus above records which kind of record is
    /// shown.
    /// </summary>
    protected PlaceHolder ph_student_record;
    protected Label lbl_kindergarten_group;
    protected DropDownList ddl_kindergarten_group;
    protected PlaceHolder ph_adult_record;
    protected Label lbl_price_group;
    protected DropDownList ddl_price_group;
    protected HiddenField hdn_adult_price_group_original;
    /// <summary>
    /// The effective-date box is only rendered while this placeholder is visible. A hidden
    /// placeholder therefore yields the text restored from view state, not a fresh user entry.
    /// </summary>
    protected PlaceHolder ph_update_lunch_transactions;
    protected Label lbl_price_group_effective_date;
    protected TextBox txt_price_group_effective_date;
    protected ImageButton ImageButton1;
    /// <summary>
    /// A CalendarExtender only writes formatted text into its target TextBox. The server still
    /// receives a plain string, so an empty or badly typed date has to be handled where the text is
    /// parsed. This applies to every calendar extender declared below.
    /// </summary>
    protected AjaxControlToolkit.CalendarExtender CalendarExtender15;
    protected PlaceHolder ph_kg_literacy_assessment;
    protected Label lbl_kg_literacy_assessment;
    protected DropDownList ddl_kg_literacy_assessment;
    /// <summary>
    /// The pre-2012 and beginning-2012 placeholders hold different kindergarten preschool inputs, a
    /// single checkbox here and a dropdown below. Code would show one or the other.
    /// </summary>
    protected PlaceHolder ph_kindergarten_data_pre2012;
    protected CheckBox cb_attended_preschool;
    protected PlaceHolder ph_kindergarten_data_beginning2012;
    protected Label lbl_preschool_attendance;
    protected DropDownList ddl_preschool_attendance;
    /// <summary>
    /// By name, this button and text box open and summarise the preschool dialog, whose panel
    /// pnl_preschool_data and inputs are declared near the end, with mpe_preschool_data as its
    /// extender.
    /// </summary>
    protected PlaceHolder ph_preschool_data;
    protected Button btn_preschool_data;
    protected TextBox txt_preschool_data;
    /// <summary>
    /// The top photo grid sits in its own UpdatePanel, so the photo can refresh without
    /// re-rendering the rest of the form.
    /// </summary>
    protected UpdatePanel up_top_photo;
    protected GridView gv_top_photo;
    /// <summary>
    /// The contact section shows one contact at a time, chosen in ddl_contact. The labels are
    /// read-only display and are rebuilt from data when the selection changes. The text box,
    /// dropdowns and checkboxes below them are the editable settings.
    /// </summary>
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
    /// The Repeater lists as many phones as its data source holds, unlike the contact editor below,
    /// which declares exactly eight fixed phone slots.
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
    /// The three primary placeholders each wrap one or two checkboxes. A checkbox inside a hidden
    /// placeholder does not post, so its Checked value then comes from view state.
    /// </summary>
    protected PlaceHolder ph_primary_only;
    protected CheckBox cb_in_mailings;
    protected CheckBox cb_in_reports;
    protected PlaceHolder ph_primary_no_lunch;
    protected CheckBox cb_lunch_access;
    protected PlaceHolder ph_primary_no_fee;
    protected CheckBox cb_fees_access;
    /// <summary>
    /// The copy and change buttons pair by name with the RadWindows wdb_ContactCopy and
    /// wdb_ContactChange further down. The clear button has no dialog of its own.
    /// </summary>
    protected Button btn_contact_copy;
    protected Button btn_contact_change;
    protected Button btn_contact_clear;
    protected Label lbl_iep_access;
    protected DropDownList ddl_iep_access;
    /// <summary>
    /// The TabContainer posts its active tab index, so the chosen tab survives a postback. A
    /// TabPanel set to Visible false is not rendered, and none of its child controls post values.
    /// </summary>
    protected AjaxControlToolkit.TabContainer tab_container1;
    protected AjaxControlToolkit.TabPanel tab_panel_general;
    /// <summary>
    /// A browser posts nothing for an unchecked checkbox. ASP.NET reads that absence as Checked
    /// false, so each of these flags is false unless the user ticked it in the rendered page.
    /// </summary>
    protected CheckBox cb_active;
    protected CheckBox cb_attendance;
    protected PlaceHolder ph_attendance_summer;
    protected CheckBox cb_attendance_summer;
    protected CheckBox cb_state_report;
    protected CheckBox cb_rank;
    protected CheckBox cb_honor_roll;
    protected CheckBox cb_special_considerations;
    protected CheckBox cb_gifted_talented;
    protected Label lbl_tag;
    protected DropDownList ddl_tag;
    protected Label lbl_birth_date;
    /// <summary>
    /// The birth date is typed into a TextBox and the age label beside it is display only. Any age
    /// shown must be computed on the server from the parsed date text.
    /// </summary>
    protected TextBox txt_birth_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_age;
    protected Label lbl_grad_date;
    protected TextBox txt_grad_date;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Label lbl_username;
    /// <summary>
    /// The student's username and password boxes pair with rtt_password and the lbl_password
    /// message labels. The hdn_Min fields above hold the limits those messages describe.
    /// </summary>
    protected TextBox txt_stu_uname;
    protected Label lbl_password;
    protected Telerik.Web.UI.RadTextBox txt_password;
    protected Telerik.Web.UI.RadToolTip rtt_password;
    protected HtmlGenericControl dlg_PasswordMessage;
    protected Label lbl_passwordMessage;
    protected Label lbl_passwordLengthMessage;
    protected Label lbl_passwordExtraMessage;
    protected Label lbl_passwordUpperMessage;
    protected Label lbl_passwordLowerMessage;
    protected Label lbl_passwordNumbersMessage;
    protected Label lbl_passwordSymbolMessage;
    /// <summary>
    /// Each e-mail box has a hidden field beside it. Because both post back, comparing them shows
    /// whether the address was edited.
    /// </summary>
    protected HiddenField hdn_email1;
    protected Label lbl_email;
    protected TextBox txt_email;
    protected HiddenField hdn_email2;
    protected Label lbl_email2;
    protected TextBox txt_email2;
    protected Label lbl_cell_number;
    protected TextBox txt_cell_number;
    /// <summary>
    /// The SMS gateway hidden field and the four phone-purpose checkboxes belong to the student's
    /// cell number, in the same way as each of the eight phone slots in the contact editor.
    /// </summary>
    protected HiddenField hdn_sms_gateway;
    protected ImageButton img_sms;
    protected CheckBox cb_student_phone_IsSMS;
    protected CheckBox cb_student_phone_IsEmergency;
    protected CheckBox cb_student_phone_IsStudentRelated;
    protected CheckBox cb_student_phone_IsGeneralInfo;
    /// <summary>
    /// The message language panel can be hidden as a whole. When it is hidden, ddl_MSG_Lang posts
    /// nothing and keeps its view-state value.
    /// </summary>
    protected Panel pnl_MSG_lang;
    protected Label lbl_MessageCenterLang;
    protected DropDownList ddl_MSG_Lang;
    protected Label lbl_license_plate_number;
    protected TextBox txt_license_plate_number;
    protected Label lbl_coordinated_early_intervening_services;
    protected DropDownList ddl_coordinated_early_intervening_services;
    /// <summary>
    /// Two text boxes hold the record number, the edited one and txt_original_sturefnum. The button
    /// btn_sturefnum, the extender mpe_sturefnum and the password box in pnl_sturefnum further down
    /// form the dialog tied to it by name.
    /// </summary>
    protected Label lbl_sturefnum;
    protected TextBox txt_sturefnum;
    protected TextBox txt_original_sturefnum;
    protected Label lbl_student_id;
    protected TextBox txt_student_id;
    protected Label lbl_marss_id;
    protected TextBox txt_marss_id;
    protected Label lbl_state_id;
    protected TextBox txt_state_id;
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
    protected Label lbl_isaspClaimCode;
    protected TextBox txt_isaspClaimCode;
    /// <summary>
    /// The two ineligible-activity checkboxes and the comments editor sit in one Panel, so hiding
    /// the panel removes all three from the rendered page at once.
    /// </summary>
    protected Panel pnl_ineligible_activity;
    protected CheckBox cb_ineligible_activity_entry;
    protected CheckBox cb_ineligible_activity_participation;
    protected Label lbl_ineligible_activity_comments;
    protected Telerik.Web.UI.RadEditor rad_txt_ineligible_activity_comments;
    /// <summary>
    /// Only one set of bus location controls is declared, although MAX_BUS_LOCATIONS is 3. Showing
    /// a different location means loading its values into these same controls, so unsaved edits
    /// there would be lost.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_bus;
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender22;
    protected Label lbl_bus_note;
    protected TextBox txt_bus_note;
    protected Label lbl_route_bus;
    protected Label lbl_hard_surface;
    /// <summary>
    /// The pickup times are plain text boxes with no extender. Their text posts back unchanged, and
    /// any time format has to be checked where it is parsed.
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
    /// <summary>
    /// A RadEditor's Content is HTML markup. Storing it keeps the tags, and showing it as plain
    /// text elsewhere would show them too. This applies to all four comment editors on the comments
    /// and confidential tabs.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_comments;
    protected HtmlGenericControl div_comments_tab_header;
    protected Panel pnl_comments;
    protected Label lbl_comments;
    protected Telerik.Web.UI.RadEditor rad_txt_comments;
    protected Label lbl_teacher_comments;
    protected Telerik.Web.UI.RadEditor rad_txt_teacher_comments;
    protected AjaxControlToolkit.TabPanel tab_panel_confidential;
    protected HtmlGenericControl div_confidential_tab_header;
    protected Panel pnl_confidential_comments;
    protected Telerik.Web.UI.RadEditor rad_txt_confidential_comments;
    /// <summary>
    /// Each concurrency hidden field, here and on the enrollment and removals tabs, posts back the
    /// value it was rendered with. That lets a save compare it with the current stored value before
    /// writing.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_custom;
    protected Panel pnl_custom;
    protected UpdatePanel update_panel_custom;
    protected HiddenField hdn_concurrency_custom_fields;
    protected GridView gv_custom_fields;
    /// <summary>
    /// A RadListView builds its items from a data source on binding. Item-level controls are
    /// reached through its items, not through fields of this class.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_digital_equity;
    protected HtmlGenericControl div_digital_equity_header;
    protected Panel pnl_DigitalEquity;
    protected UpdatePanel update_panel_digital_equity_events;
    protected Telerik.Web.UI.RadListView rlv_digital_equity;
    protected AjaxControlToolkit.TabPanel tab_panel_enrollment;
    protected Panel pnl_enrollment;
    protected UpdatePanel update_panel_enrollment;
    protected HiddenField hdn_concurrency_enrollment;
    /// <summary>
    /// These three labels sit above the enrollment list as separate messages that can each be shown
    /// or hidden on their own.
    /// </summary>
    protected Label lbl_not_certified_yet;
    protected Label lbl_days_not_set;
    protected Label lbl_import_not_run;
    protected Telerik.Web.UI.RadListView rlv_Enrollment;
    protected Button btn_print_enrollment;
    /// <summary>
    /// The entry tab's dates each pair a TextBox with an ImageButton and a CalendarExtender. The
    /// extender's popup button is named in the markup, which is why the image buttons need fields
    /// only when server code touches them.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_entry;
    protected Label lbl_birth_place;
    protected TextBox txt_birth_place;
    protected Label lbl_birth_country;
    protected DropDownList ddl_birth_country;
    protected Label lbl_last_school_attended;
    protected TextBox txt_last_school_attended;
    protected Label lbl_entry_date_district;
    protected TextBox txt_entry_date_district;
    protected ImageButton img_btn16;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender12;
    protected Label lbl_entry_date_school;
    protected TextBox txt_entry_date_school;
    protected ImageButton img_btn6;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender6;
    protected Label lbl_first_enroll_date;
    protected TextBox txt_first_enroll_date;
    protected ImageButton img_btn7;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender7;
    protected Label lbl_home_language_survey_date;
    protected TextBox txt_home_language_survey_date;
    protected ImageButton img_btn19;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender19;
    protected PlaceHolder ph_home_language_identifier;
    protected Label lbl_home_language_identifier;
    protected DropDownList ddl_home_language_identifier;
    /// <summary>
    /// Migrant status is a dropdown and immigrant status is a checkbox. Each has its own date box,
    /// and the migrant duration and immigrant-from fields are free text.
    /// </summary>
    protected Label lbl_migrant;
    protected DropDownList ddl_migrant;
    protected CheckBox cb_immigrant;
    protected Label lbl_migrant_date;
    protected TextBox txt_migrant_date;
    protected ImageButton img_btn8;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender8;
    protected Label lbl_immigrant_date;
    protected TextBox txt_immigrant_date;
    protected ImageButton img_btn9;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender9;
    protected Label lbl_migrant_duration;
    protected TextBox txt_migrant_duration;
    protected Label lbl_immigrant_from;
    protected TextBox txt_immigrant_from;
    protected Label lbl_homeless;
    protected DropDownList ddl_homeless;
    protected Label lbl_unaccompanied_youth;
    protected DropDownList ddl_unaccompanied_youth;
    protected Label lbl_homeless_student_served;
    protected DropDownList ddl_homeless_student_served;
    /// <summary>
    /// On the language program tab, wc_language is a RadComboBox whose value and text are also kept
    /// in the hdn_wc_language_orig hidden fields above, so an edit can be detected.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_liep;
    protected HtmlGenericControl div_liep_tab_header;
    protected Label lbl_language;
    protected Telerik.Web.UI.RadComboBox wc_language;
    protected Label lbl_ell_status;
    protected DropDownList ddl_ell_status;
    protected PlaceHolder ph_date_parent_waived_liep_services;
    protected Label lbl_date_parent_waived_liep_services;
    protected TextBox txt_date_parent_waived_liep_services;
    protected ImageButton img_btn21;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender21;
    protected Label lbl_placement_date;
    protected TextBox txt_placement_date;
    protected ImageButton img_btn10;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender10;
    protected Label lbl_exit_date;
    protected TextBox txt_exit_date;
    protected ImageButton img_btn11;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender11;
    protected PlaceHolder ph_reason_no_elda;
    protected Label lbl_reason_no_elda;
    protected DropDownList ddl_reason_no_elda;
    protected PlaceHolder ph_liep_placement_instrument;
    protected Label lbl_placement_instrument;
    protected DropDownList ddl_placement_instrument;
    protected PlaceHolder ph_placement_proficiency;
    protected Label lbl_placement_proficiency;
    protected DropDownList ddl_placement_proficiency;
    protected Label lbl_instructional_program;
    protected DropDownList ddl_instructional_program;
    /// <summary>
    /// The monitor-year placeholder wraps both years' date, teacher and decision controls, so
    /// hiding it removes both years at once. The spacer labels only hold layout cells.
    /// </summary>
    protected PlaceHolder ph_ell_monitor_years_one_and_two;
    protected Label lbl_ell_monitor_year_one;
    protected Label lbl_ell_spacer_1;
    protected Label lbl_ell_monitor_year_two;
    protected Label lbl_ell_spacer_2;
    protected Label lbl_ell_monitor_year_one_date;
    protected TextBox txt_ell_monitor_year_one_date;
    protected ImageButton img_btn14;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender14;
    protected Label lbl_ell_monitor_year_two_date;
    protected TextBox txt_ell_monitor_year_two_date;
    protected ImageButton img_btn17;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender17;
    protected Label lbl_ell_monitor_year_one_teacher;
    protected TextBox txt_ell_monitor_year_one_teacher;
    /// <summary>
    /// The teacher-name labels are display only, beside the teacher text boxes. Any name shown must
    /// be looked up on the server from the text entered.
    /// </summary>
    protected Label lbl_ell_monitor_year_one_teacher_name;
    protected Label lbl_ell_monitor_year_two_teacher;
    protected TextBox txt_ell_monitor_year_two_teacher;
    protected Label lbl_ell_monitor_year_two_teacher_name;
    protected Label lbl_ell_monitor_year_one_decision;
    protected DropDownList ddl_ell_monitor_year_one_decision;
    protected Label lbl_ell_monitor_year_two_decision;
    protected DropDownList ddl_ell_monitor_year_two_decision;
    protected Label lbl_ell_spacer_3;
    protected Label lbl_ell_returned_to_program_date;
    protected TextBox txt_ell_returned_to_program_date;
    protected ImageButton img_btn18;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender18;
    protected Label lbl_ell_spacer_4;
    /// <summary>
    /// The photo tab has its own UpdatePanel. radUpload is a RadAsyncUpload, which sends files to
    /// the server before the postback, and the postback then handles the uploaded files.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_photo;
    protected Panel pnl_photo;
    protected UpdatePanel up_photo;
    protected GridView gv_photo;
    protected LinkButton lb_change_photo;
    protected PlaceHolder ph_photo;
    protected Telerik.Web.UI.RadAsyncUpload radUpload;
    protected LinkButton lb_no_photo;
    protected Button btn_cancel_photo_select;
    protected Button btn_redraw_photo;
    /// <summary>
    /// The program history list is a RadListView inside its own UpdatePanel, with an add button
    /// outside it.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_program_history;
    protected HtmlGenericControl div_program_history_header;
    protected Label lbl_program_history;
    protected Button btn_add_program_history;
    protected Panel pnl_program_history;
    protected UpdatePanel update_panel_program_history;
    protected HiddenField HiddenField1;
    protected Telerik.Web.UI.RadListView rlv_program_history;
    /// <summary>
    /// The five race checkboxes are independent, so any combination from none to all five can be
    /// posted. The Hispanic answer is a separate dropdown in its own UpdatePanel.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_race;
    protected UpdatePanel update_panel_hispanic;
    protected Label lbl_hispanic;
    protected DropDownList ddl_hispanic;
    protected CheckBox cb_american_indian;
    protected CheckBox cb_asian;
    protected CheckBox cb_black;
    protected CheckBox cb_pacific;
    protected CheckBox cb_white;
    protected Label lbl_ethnicity;
    protected TextBox txt_ethnicity;
    protected AjaxControlToolkit.TabPanel tab_panel_removals;
    /// <summary>
    /// There are two alternative placeholders on this tab: one with the link and messages under
    /// ph_removals_moved_to_discipline, and one with the removals grid, add link and print button
    /// under ph_removals.
    /// </summary>
    protected PlaceHolder ph_removals_moved_to_discipline;
    protected Label lbl_redirect1;
    protected HyperLink hpl_edit_stu_discipline1;
    protected Label lbl_redirect3;
    protected Label lbl_acquire_module;
    protected PlaceHolder ph_removals;
    protected Panel pnl_removals;
    protected UpdatePanel update_panel_removal;
    protected HiddenField hdn_concurrency_removals;
    protected LinkButton lb_add_removal;
    protected GridView gv_removals;
    protected Button btn_print_removals;
    protected AjaxControlToolkit.TabPanel tab_panel_sensitive;
    /// <summary>
    /// The legal-name boxes are separate from the name boxes at the top. Both sets post back, and
    /// each must be saved from its own control.
    /// </summary>
    protected Label lbl_legal_last_name;
    protected TextBox txt_legal_last_name;
    protected Label lbl_legal_first_name;
    protected TextBox txt_legal_first_name;
    protected Label lbl_legal_middle_name;
    protected TextBox txt_legal_middle_name;
    protected Label lbl_legal_suffix_name;
    protected TextBox txt_legal_suffix_name;
    protected PlaceHolder ph_gender_sensitive;
    protected Label lbl_gender_sensitive;
    protected DropDownList ddl_gender_sensitive;
    protected PlaceHolder ph_sex_sensitive;
    protected Label lbl_sex_sensitive;
    protected DropDownList ddl_sex_sensitive;
    protected Label lbl_ssn;
    protected TextBox txt_ssn;
    /// <summary>
    /// The lunch status and status change parts sit in nested panels and placeholders. An outer
    /// part that is hidden suppresses the inner one as well, whatever the inner one's own Visible
    /// value says.
    /// </summary>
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
    protected AjaxControlToolkit.CalendarExtender CalendarExtender30;
    protected Panel pnl_lunch_trans;
    protected GridView gv_lunch_trans;
    protected AjaxControlToolkit.TabPanel tab_panel_special_ed;
    protected HtmlGenericControl div_special_ed_tab_header;
    protected Panel pnl_special_ed;
    /// <summary>
    /// The IEP level is a label, not an input. It is display only, so it posts nothing back.
    /// </summary>
    protected PlaceHolder ph_iep_status;
    protected Label lbl_iep;
    protected DropDownList ddl_iep_ia;
    protected PlaceHolder ph_iep_level;
    protected Label lbl_iep_level;
    protected Label lbl_iep_level_value;
    protected Label lbl_iep_date;
    protected TextBox txt_iep_date;
    protected ImageButton img_btn4;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender4;
    protected Label lbl_iep_staffed_out_date;
    protected TextBox txt_iep_staffed_out_date;
    protected ImageButton img_btn_sod;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender13;
    protected Label lbl_iep_renewal_date;
    protected TextBox txt_iep_renewal_date;
    protected ImageButton img_btn_red;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender16;
    protected CheckBox cb_special_ed;
    protected Label lbl_special_ed_date;
    protected TextBox txt_special_ed_date;
    protected ImageButton img_btn3;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender3;
    protected PlaceHolder ph_special_ed_level;
    protected Label lbl_special_ed_level;
    protected DropDownList ddl_special_ed_level;
    protected CheckBox cb_504_plan;
    protected Label lbl_504_plan_date;
    protected TextBox txt_504_plan_date;
    protected ImageButton img_btn5;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender5;
    protected Label lbl_SpEd_comments_files;
    protected CheckBox cb_share_special_ed_comment_with_teachers;
    /// <summary>
    /// The special-education file area has an add grid and a list grid in separate panels, with
    /// add, save and cancel links. Code would toggle the two panels between adding and listing.
    /// </summary>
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
    protected GridView gv_sec_file;
    protected Label lbl_special_ed_comments;
    protected Telerik.Web.UI.RadEditor rad_txt_special_ed_comments;
    /// <summary>
    /// Most state-reporting answers are dropdowns, read through SelectedValue. A dropdown with no
    /// items returns an empty string from SelectedValue, not null.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tab_panel_state_reporting_IA;
    protected PlaceHolder ph_diploma_type;
    protected Label lbl_diploma_type;
    protected DropDownList ddl_diploma_type;
    protected PlaceHolder ph_diploma;
    protected Label lbl_diploma;
    protected DropDownList ddl_diploma;
    /// <summary>
    /// The two biliteracy seal combos are the ones whose value and text are also kept in the
    /// hdn_wc_biliteracy_seal_2 and hdn_wc_biliteracy_seal_3 hidden fields above.
    /// </summary>
    protected Label lbl_biliteracy_seal_2nd_language;
    protected Telerik.Web.UI.RadComboBox wc_biliteracy_seal_2;
    protected Label lbl_biliteracy_seal_3rd_language;
    protected Telerik.Web.UI.RadComboBox wc_biliteracy_seal_3;
    protected Label lbl_post_graduation_location;
    protected DropDownList ddl_post_graduation_location;
    protected Label lbl_post_graduation_plan;
    protected DropDownList ddl_post_graduation_plan;
    protected PlaceHolder ph_post_grad_extracurricular_and_paying_job;
    protected Label lbl_extracurricular_activities;
    protected DropDownList ddl_extracurricular_activities;
    protected Label lbl_paying_job;
    protected DropDownList ddl_paying_job;
    protected Label lbl_reason_no_assess_reading;
    protected DropDownList ddl_reason_no_assess_reading;
    protected Label lbl_reason_no_assess_math;
    protected DropDownList ddl_reason_no_assess_math;
    protected Label lbl_reason_no_assess_science;
    protected DropDownList ddl_reason_no_assess_science;
    protected PlaceHolder ph_student_option_transfer;
    protected Label lbl_student_option_transfer;
    protected DropDownList ddl_student_option_transfer;
    protected Label lbl_at_risk;
    protected DropDownList ddl_at_risk;
    protected Label lbl_cpr_course_completion;
    protected DropDownList ddl_cpr_course_completion;
    protected PlaceHolder ph_full_academic_year;
    protected Label lbl_full_academic_year;
    protected DropDownList ddl_full_academic_year;
    /// <summary>
    /// Military-connected status has both a dropdown and a checkbox form, each in its own
    /// placeholder. Only the visible one posts a fresh value.
    /// </summary>
    protected PlaceHolder ph_military_connected_status_drop_down_list;
    protected Label lbl_military_connected_status;
    protected DropDownList ddl_military_connected_status;
    protected PlaceHolder ph_military_connected_status_checkbox;
    protected Label lbl_military_connected_status_checkbox;
    protected CheckBox cb_military_connected_status;
    protected PlaceHolder ph_esa_funded;
    protected Label lbl_esa_funded;
    protected CheckBox cb_esa_funded;
    protected Label lbl_program_1;
    protected TextBox txt_program_1;
    protected CheckBox cb_charter_school;
    protected Label lbl_program_2;
    protected TextBox txt_program_2;
    protected PlaceHolder ph_21st_century;
    protected CheckBox cb_21st_century;
    protected Label lbl_program_3;
    protected TextBox txt_program_3;
    protected CheckBox cb_sports_participation;
    protected PlaceHolder ph_therapeutic_program_referrals;
    protected Label lbl_therapeutic_program_referrals;
    protected TextBox txt_therapeutic_program_referrals;
    protected AjaxControlToolkit.TabPanel tab_panel_title;
    protected CheckBox cb_title_one_reading;
    protected CheckBox cb_title_one_math;
    protected PlaceHolder ph_title_i_extra;
    protected Label lbl_title_one_school_choice;
    protected DropDownList ddl_title_one_school_choice;
    protected Label lbl_title_one_school_choice_school;
    protected TextBox txt_title_one_school_choice_school;
    protected Label lbl_title_one_supplemental_services;
    protected DropDownList ddl_title_one_supplemental_services;
    /// <summary>
    /// The bottom button row pairs by name with the modal extenders below, for print, record
    /// number, next-year student and the redcross dialog.
    /// </summary>
    protected Button btn_print;
    protected Button btn_new_student;
    protected Button btn_sturefnum;
    protected LinkButton img_redcross;
    protected Button btn_save;
    protected AjaxControlToolkit.ModalPopupExtender mpe_print;
    protected AjaxControlToolkit.ModalPopupExtender mpe_sturefnum;
    protected AjaxControlToolkit.ModalPopupExtender mpe_add_new_student_next_year;
    protected AjaxControlToolkit.ModalPopupExtender mpe_redcross;
    /// <summary>
    /// These two buttons, named dummy, sit next to the real OK and close buttons of the next-year
    /// dialog declared further down.
    /// </summary>
    protected Button btn_ok_add_new_student_next_year_dummy;
    protected Button btn_close_add_new_student_next_year_dummy;
    protected Button btn_redcross;
    /// <summary>
    /// The preschool dialog is an HtmlGenericControl, so server code can set its attributes and
    /// visibility but has no Panel-specific properties.
    /// </summary>
    protected HtmlGenericControl pnl_preschool_data;
    protected PlaceHolder ph_preschool_pre2012;
    /// <summary>
    /// The preschool-type, hours and tuition fields are text boxes, so their amounts arrive as
    /// strings. Empty or non-numeric text must be handled wherever they are converted.
    /// </summary>
    protected Label lbl_swvpp_hours;
    protected TextBox txt_swvpp_hours;
    protected Label lbl_swvpp_parent_paid_tuition;
    protected TextBox txt_swvpp_parent_paid_tuition;
    protected Label lbl_swvpp_empowerment_tuition_assistance;
    protected TextBox txt_swvpp_empowerment_tuition_assistance;
    protected Label lbl_statewide_voluntary_preschool;
    protected DropDownList ddl_statewide_voluntary_preschool;
    protected Label lbl_preschool_program_standards;
    protected DropDownList ddl_preschool_program_standards;
    /// <summary>
    /// There are two program placeholders, each with a type, hours and session input, so one
    /// program's set can be hidden without the other.
    /// </summary>
    protected PlaceHolder ph_preschool_program_one;
    protected Label lbl_preschool_program_one_type;
    protected DropDownList ddl_preschool_program_one_type;
    protected Label lbl_preschool_program_one_hours;
    protected TextBox txt_preschool_program_one_hours;
    protected Label lbl_preschool_program_one_session;
    protected TextBox txt_preschool_program_one_session;
    protected PlaceHolder ph_preschool_program_two;
    protected Label lbl_preschool_program_two_type;
    protected DropDownList ddl_preschool_program_two_type;
    protected Label lbl_preschool_program_two_hours;
    protected TextBox txt_preschool_program_two_hours;
    protected Label lbl_preschool_program_two_session;
    protected TextBox txt_preschool_program_two_session;
    /// <summary>
    /// There are seven funding dropdowns, one each for head start, cdcc, empowerment, parent, Title
    /// I, swvpp and other. Each is read on its own; none is derived from the others.
    /// </summary>
    protected Label lbl_pk_funded_by_head_start;
    protected DropDownList ddl_pk_funded_by_head_start;
    protected Label lbl_pk_funded_by_cdcc;
    protected DropDownList ddl_pk_funded_by_cdcc;
    protected Label lbl_pk_funded_by_empowerment;
    protected DropDownList ddl_pk_funded_by_empowerment;
    protected Label lbl_pk_funded_by_parent;
    protected DropDownList ddl_pk_funded_by_parent;
    protected Label lbl_pk_funded_by_title_I;
    protected DropDownList ddl_pk_funded_by_title_I;
    protected Label lbl_pk_funded_by_swvpp;
    protected DropDownList ddl_pk_funded_by_swvpp;
    protected Label lbl_pk_funded_by_other;
    protected DropDownList ddl_pk_funded_by_other;
    protected Button btn_ok_preschool_data;
    protected Button btn_close_preschool_data;
    /// <summary>
    /// A RadWindow hosts its content in a client-side window. Opening it usually happens through
    /// client script or by setting VisibleOnPageLoad on the server, and controls inside still post
    /// with the page.
    /// </summary>
    protected Telerik.Web.UI.RadWindow wdb_ContactCopy;
    protected Telerik.Web.UI.RadComboBox wc_students_contact;
    protected Button btn_ok_copy_contacts;
    protected Button btn_close_copy_contacts;
    protected Telerik.Web.UI.RadWindow wdb_ContactChange;
    protected Telerik.Web.UI.RadComboBox wc_contact_names;
    protected Button btn_ok_change_contact;
    protected Button btn_close_change_contact;
    /// <summary>
    /// The print dialog has two RadioButtonLists. SelectedValue is an empty string when nothing is
    /// chosen, so a choice must be checked for before it is used.
    /// </summary>
    protected HtmlGenericControl pnl_print;
    protected Panel pnl_print_print;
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
    /// <summary>
    /// The next-year dialog offers a building list for the following year.
    /// hdn_AddNewStudentToNextYear and hdn_BuildingHasBeenMovedUp above are the hidden flags that
    /// share its subject by name.
    /// </summary>
    protected HtmlGenericControl pnl_add_new_student_next_year;
    protected Label lbl_next_year;
    protected Label lbl_zenretix_building_next_year;
    protected DropDownList ddl_zenretix_building_next_year;
    protected Button btn_ok_add_new_student_next_year;
    protected Button btn_close_add_new_student_next_year;
    /// <summary>
    /// The redcross dialog has a header UpdatePanel with the student name and a body UpdatePanel
    /// with the narrative editor and file grid, so each can refresh on its own.
    /// </summary>
    protected HtmlGenericControl pnl_redcross;
    protected UpdatePanel update_panel_redcross_header;
    protected Label lbl_student_name_redcross;
    protected Button btn_close_redcross;
    protected Label lbl_med_emerg_plan;
    protected Panel pnl_panel_redcross;
    protected UpdatePanel update_panel_redcross;
    protected Telerik.Web.UI.RadEditor rad_txt_narrative;
    protected GridView gv_file;
    /// <summary>
    /// The contact editor window holds one contact's name, address, login, e-mails, language and
    /// eight fixed phone slots inside up_EditContact, so a save or check there can refresh it
    /// without a full page reload.
    /// </summary>
    protected Telerik.Web.UI.RadWindow DLB_EditContact;
    protected UpdatePanel up_EditContact;
    protected Panel pnl_EditContact;
    protected Label lbl_titlec;
    protected TextBox txt_titlec;
    protected Label lbl_firstNameC;
    protected TextBox txt_first_NameC;
    protected Label lbl_lastNameC;
    protected TextBox txt_last_NameC;
    /// <summary>
    /// The update date and family number text boxes post back with the editor, which lets a save
    /// find the contact's row and compare its stored update time.
    /// </summary>
    protected TextBox txt_update_date;
    protected TextBox txt_FamRefNum;
    protected Label lbl_address_editc;
    protected TextBox txt_addressc;
    /// <summary>
    /// The original-address hidden field and the USPS dialog labels sit beside the address boxes.
    /// The suggested address is also kept in hdn_suggested_Address, so it is still there on the
    /// postback that accepts it.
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
    /// <summary>
    /// The username box pairs with a tooltip whose labels cover uniqueness, length and a
    /// suggestion. hdn_orig_UserName posts back the rendered name, so an unchanged name can be told
    /// apart from a new one.
    /// </summary>
    protected Telerik.Web.UI.RadTextBox txt_UserNamec;
    protected Telerik.Web.UI.RadToolTip rtt_UserName;
    protected HtmlGenericControl Div1;
    protected Label lbl_usernameMessage;
    protected Label lbl_usernameUniqueMessage;
    protected Label lbl_usernameLengthMessage;
    protected HtmlGenericControl ph_suggestedUsername;
    protected Label lbl_UserNamenotUnique;
    protected Label lbl_usernameSuggestionMessage;
    protected Label lbl_UsernameSuggested;
    protected HiddenField hdn_orig_UserName;
    protected HiddenField hdn_famRefNum;
    protected Label lbl_Passwordc;
    protected Telerik.Web.UI.RadTextBox txt_Passwordc;
    protected Telerik.Web.UI.RadToolTip rtt_cpassword;
    protected HtmlGenericControl dlg_cPasswordMessage;
    protected Label lbl_cpasswordMessage;
    protected Label lbl_cpasswordLengthMessage;
    protected Label lbl_cpasswordExtraMessage;
    protected Label lbl_cpasswordUpperMessage;
    protected Label lbl_cpasswordLowerMessage;
    protected Label lbl_cpasswordNumbersMessage;
    protected Label lbl_cpasswordSymbolMessage;
    /// <summary>
    /// There are eight e-mail boxes numbered 1 to 8. Each is read separately, and an empty box
    /// posts an empty string.
    /// </summary>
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
    /// <summary>
    /// The contact's message language panel mirrors pnl_MSG_lang for the student. A hidden panel
    /// means ddl_MSG_Langc posts nothing.
    /// </summary>
    protected Panel pnl_MSG_langc;
    protected Label lbl_MessageCenterLangc;
    protected DropDownList ddl_MSG_Langc;
    protected Label lbl_messaging_info;
    protected Panel pnl_PhoneMain;
    /// <summary>
    /// Each of the eight phone slots repeats the same controls: number, description, a text box for
    /// the stored phone id, type, rank, an SMS panel with a gateway hidden field and four purpose
    /// checkboxes. A slot whose id box is empty has no stored phone behind it yet.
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
    /// <summary>
    /// The gateway hidden field posts back with its slot, so the value set for that number stays
    /// with it between requests without another lookup.
    /// </summary>
    protected HiddenField hdn_phone_SMSGateway_1;
    protected CheckBox cb_phone_IsEmergency_1;
    protected CheckBox cb_phone_IsStudentRelated_1;
    protected CheckBox cb_phone_IsGeneralInfo_1;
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
    /// The save, old-address and close buttons end the editor. The old-address button pairs by name
    /// with rw_old_addresses below.
    /// </summary>
    protected Button btn_Save_Contact;
    protected Button btn_old_address;
    protected Button btn_Close;
    protected Label lbl_Disclosure;
    /// <summary>
    /// The old-address window shows a Repeater and has a separate nothing-to-show panel. An empty
    /// data source binds no items, so code would show that panel instead of the list.
    /// </summary>
    protected Telerik.Web.UI.RadWindow rw_old_addresses;
    protected UpdatePanel up_old_addresses;
    protected Panel pnl_old_addresses;
    protected Repeater rpt_old_addresses;
    protected Panel pnl_nothing_to_show;
    protected Label lbl_nothing_here;
    protected Button btn_close_old_addresses;
    protected Button btn_print_old_addresses;
    /// <summary>
    /// The print window has its own Repeater, so it must be bound separately from rpt_old_addresses
    /// to show the same rows.
    /// </summary>
    protected Telerik.Web.UI.RadWindow rw_print_old_address;
    protected UpdatePanel up_print_old_address;
    protected Panel pnl_old_address_print;
    protected Repeater rpt_print;
    /// <summary>
    /// The new-or-existing student window switches between a finder for existing students and an
    /// accept-new panel according to rbl_NewExistingStu. The chosen student's record number, grade
    /// and year are kept in hidden fields until the insert button posts.
    /// </summary>
    protected Telerik.Web.UI.RadWindow rw_NewExistingStu;
    protected UpdatePanel up_NewExistingStu;
    protected Panel pnl_mainNewExistingStu;
    protected RadioButtonList rbl_NewExistingStu;
    protected Panel pnl_ExistingStu;
    protected Label lbl_find_Existing;
    protected Telerik.Web.UI.RadComboBox wc_ExistingStus;
    protected Panel pnl_StudentYearData;
    protected Label lbl_exStudentFNamelb;
    protected Label lbl_exStudentFName;
    protected Label lbl_exStudentLNamelb;
    protected Label lbl_exStudentLName;
    protected Label lbl_exStudentGenderlb;
    protected Label lbl_exStudentGender;
    protected Label lbl_exStudentContactlb;
    protected Label lbl_exStudentContact;
    protected HiddenField hdn_ExStuRefNum;
    protected HiddenField hdn_ExGrade;
    protected HiddenField hdn_ExStuYear;
    protected Panel pnl_InsertExisting;
    protected Button btn_InsertExistingStu;
    protected Panel pnl_AcceptNewStu;
    protected Button btn_AcceptNewStu;
    protected Button btn_cancel_ExStuDLG;
    #region Get All Student Data

    #endregion Get All Student Data

}
