/*
 * Runs a multi-step enrollment form for a new family, covering school welcome, primary parent or
 * guardian, additional contacts, students, comments and a review. On the first GET it checks a
 * preference switch. When the switch is off it shows the not-on panel; when it is on it loads the
 * school logo and welcome text, states, license specs, gender and birth-sex settings, and the
 * grade and language lists, then rebinds any data already entered in this session. Entered data
 * lives in Session (three DataTables, two counters and the comment), so it survives postbacks and
 * later visits in the same session. Per-page settings (lic_State, show_student_checkboxes,
 * parent_language) live in ViewState. On first load, SetGenderBirthSexSettings runs before the
 * gender and birth-sex lists are loaded, and LoadStates runs before the saved primary contact
 * state is selected.
 */
using GalmeNia;
using TelmeLio;
using GalvoNor;
using BririVio;
using ZENRETIXValidators;
using Lic_Specs_thread_safe;
using Lic_Specs;
using Lic_Specs_thread_safe;
using Lic_Specifications;
using MySql.Data.MySqlClient;
using Parent.BLL;
using Parent.COM;
using Parent.DAL;
using Ralrino_Parent_Portal;
using RestSharp;
using SqlGenericFunctions_thread_safe;
using SqlTableDefinitions_Thread_Safe;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Newtonsoft.Json.Linq;
using Ralrino_Parent_Portal.Lang;

namespace Parent
{
    public partial class New_Family_Enrollment_Refresh : System.Web.UI.Page
    {
        /// <summary>
        /// On first load this value is set and then copied into the data-sitekey attribute of
        /// ReCaptchContainer, so the widget and the hidden field carry the same key.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_ReCaptch_Key;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden currentActiveIndex;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_floater1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_floater2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_floater3;
        protected global::System.Web.UI.UpdatePanel up_nfe_page;
        protected global::System.Web.UI.WebControls.HiddenField hdn_previous_panel;
        protected global::System.Web.UI.WebControls.HiddenField hdn_backup_contact_count;
        protected global::System.Web.UI.WebControls.HiddenField hdn_child_count;
        protected global::System.Web.UI.WebControls.HiddenField hdn_contact_edit_count;
        protected global::System.Web.UI.WebControls.HiddenField hdn_child_edit_count;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl progress_bar_wrapper;
        protected global::System.Web.UI.WebControls.Label lbl_parentGuardianInformation;
        protected global::System.Web.UI.WebControls.Label lbl_additionalContactInformation;
        protected global::System.Web.UI.WebControls.Label lbl_studentDetails;
        protected global::System.Web.UI.WebControls.Label lbl_additionalComments;
        protected global::System.Web.UI.WebControls.Label lbl_reviewSubmit;
        protected global::System.Web.UI.WebControls.Panel pnl_not_on;
        protected global::System.Web.UI.WebControls.Label lbl_not_on_title;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected global::System.Web.UI.WebControls.Label lbl_not_on_text;
        protected global::System.Web.UI.WebControls.Panel pnl_school_info;
        /// <summary>
        /// Gets a data URI built from GetEnrollmentLogo only when that call reports an uploaded
        /// logo; otherwise its ImageUrl stays as the markup declares.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image img_school_img;
        protected global::System.Web.UI.WebControls.Panel pnl_parent_homepage_note;
        /// <summary>
        /// LoadSchoolInfo fills this element with HTML, either the stored welcome message or a
        /// built-in English or Spanish text.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_school_info;
        protected global::System.Web.UI.WebControls.Button btn_school_info_next;
        protected global::System.Web.UI.WebControls.Panel pnl_parent_info_fields;
        protected global::System.Web.UI.WebControls.Label lbl_step_1;
        protected global::System.Web.UI.WebControls.Label parent_info_fields_title;
        protected global::System.Web.UI.WebControls.Label parent_info_fields_supporting_text;
        protected global::System.Web.UI.WebControls.Label lbl_required_pc;
        /// <summary>
        /// The _pc inputs are refilled from the first row of dt_PrimaryContact by
        /// loadPrimaryContactInfo on first load, so a parent who comes back in the same session
        /// sees what was entered before.
        /// </summary>
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_relationship_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_first_name_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_last_name_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_address_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_address2_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_city_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_states_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_zip_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_email1_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_email2_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_phone_1_pc;
        protected global::System.Web.UI.WebControls.Panel pnl_phoneSMS1;
        protected global::System.Web.UI.WebControls.Label lbl_MSPhone_1;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_phone_IsSMS_1;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_phone_IsEmergency_1;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_phone_IsStudentRelated_1;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_phone_IsGeneralInfo_1;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_phone_desc_1_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_phone_2_pc;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_phone_desc_2_pc;
        protected global::System.Web.UI.WebControls.Panel pnl_phoneSMS2;
        protected global::System.Web.UI.WebControls.Label lbl_MSPhone_2;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_phone_IsSMS_2;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_phone_IsEmergency_2;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_phone_IsStudentRelated_2;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_phone_IsGeneralInfo_2;
        /// <summary>
        /// On first load MinDate is set to today's date as MM/dd/yyyy text, and SelectedDate is
        /// restored from the StartDate column of the primary contact row.
        /// </summary>
        protected global::ZENRETIX.Material_UI_Controls.Material_DatePicker_v2 dp_anticipated_start_date;
        protected global::System.Web.UI.WebControls.Button btn_parent_info_fields_next;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_primary_review_button_wrapper;
        protected global::System.Web.UI.WebControls.Button btn_primary_to_review;
        protected global::System.Web.UI.WebControls.Panel pnl_contacts;
        protected global::System.Web.UI.WebControls.Label lbl_step_2;
        protected global::System.Web.UI.WebControls.Label lbl_contacts_title;
        protected global::System.Web.UI.WebControls.Label lbl_contacts_supporting_text;
        /// <summary>
        /// Bound to dt_AdditionalContacts together with rpt_review_contacts, so the editing list
        /// and the review list show the same rows.
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater rpt_contacts;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_new_contact_wrapper;
        protected global::System.Web.UI.WebControls.Image img_contact_icon;
        protected global::System.Web.UI.WebControls.Label lbl_person_contact_label;
        protected global::System.Web.UI.WebControls.Panel pnl_new_person_fields;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_relationship;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_first_name;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_last_name;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_address;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_address2;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_city;
        protected global::ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddl_states;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_zip;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_email1;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_email2;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_phone_1;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_phone_desc_1;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_phone_2;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_phone_desc_2;
        protected global::System.Web.UI.WebControls.Button btn_new_contact;
        protected global::System.Web.UI.WebControls.Button btn_cancel_contact;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_new_contact_wrapper_disabled;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_new_contact_wrapper_;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.Button btn_contacts_next;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_contacts_review_button_wrapper;
        protected global::System.Web.UI.WebControls.Button btn_contacts_to_review;
        protected global::System.Web.UI.WebControls.Panel pnl_students;
        protected global::System.Web.UI.WebControls.Label lbl_step_3;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label5;
        /// <summary>
        /// Bound to dt_NewChildren together with rpt_review_children, so the student list and its
        /// review copy show the same rows.
        /// </summary>
        protected global::System.Web.UI.WebControls.Repeater rpt_students;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_new_student_wrapper;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Panel pnl_new_student_fields;
        protected global::System.Web.UI.WebControls.Label lbl_required_text;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_student_first_name;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_student_middle_name;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_student_last_name;
        /// <summary>
        /// MaxDate is set to today on first load, which keeps future birth dates out of the picker.
        /// </summary>
        protected global::ZENRETIX.Material_UI_Controls.Material_DatePicker_v2 dp_date_of_birth;
        /// <summary>
        /// ph_gender and rbl_gender are passed together to loadGenders, and ph_birthsex with
        /// rbl_birthsex to loadBirthSex, on first load only.
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder ph_gender;
        protected global::System.Web.UI.WebControls.Label lbl_gender;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_gender;
        protected global::System.Web.UI.WebControls.Label lbl_gender_error;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_birthsex;
        protected global::System.Web.UI.WebControls.Label lbl_birthsex;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_birthsex;
        protected global::System.Web.UI.WebControls.Label lbl_birthsex_error;
        protected global::ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddm_grade;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_student_cell_phone;
        protected global::ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddm_home_language;
        /// <summary>
        /// Hidden on first load when the first license spec's client number is 782; for any other
        /// number its visibility is left as the markup sets it.
        /// </summary>
        protected global::System.Web.UI.WebControls.PlaceHolder ph_student_checkboxes;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_Is504;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_IsIEP;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_IsGifted;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_needs_bussing;
        protected global::ZENRETIX.Material_UI_Controls.Material_Checkbox cb_previously_attended;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_previous_school_name;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_previous_school_city;
        protected global::ZENRETIX.Material_UI_Controls.Material_DropDownMenu ddm_previous_school_state;
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_previous_school_website;
        protected global::System.Web.UI.WebControls.Button btn_add_new_student;
        protected global::System.Web.UI.WebControls.Button btn_cancel_new_student;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_new_student_wrapper_disabled;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_new_student_wrapper_header;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.Button btn_students_next;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_students_review_button_wrapper;
        protected global::System.Web.UI.WebControls.Button btn_students_to_review;
        protected global::System.Web.UI.WebControls.Panel pnl_comments;
        protected global::System.Web.UI.WebControls.Label lbl_step_4;
        protected global::System.Web.UI.WebControls.Label lbl_comments_title;
        protected global::System.Web.UI.WebControls.Label lbl_commments_supporting_text;
        /// <summary>
        /// Both this box and lbl_review_comment are set from the Session comment on first load, so
        /// the edit and review views start with the same text.
        /// </summary>
        protected global::ZENRETIX.Material_UI_Controls.Material_TextBox txt_comment;
        protected global::System.Web.UI.WebControls.Label lbl_CommentCharLeft;
        protected global::System.Web.UI.WebControls.Button btn_comment_next;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_comment_review_button_wrapper;
        protected global::System.Web.UI.WebControls.Button btn_comment_to_review;
        protected global::System.Web.UI.WebControls.Panel pnl_review;
        protected global::System.Web.UI.WebControls.Label lbl_step_5;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.Label lbl_review_header_primary;
        protected global::System.Web.UI.WebControls.ImageButton img_edit_review_primary;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_relationship;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_relationship_data;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_name;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_name_data;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_address;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_address_data;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_email;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_email_data;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_phone;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_phone_data;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_start;
        protected global::System.Web.UI.WebControls.Label lbl_review_primary_start_data;
        protected global::System.Web.UI.WebControls.Label lbl_review_header_aditional;
        protected global::System.Web.UI.WebControls.ImageButton img_edit_review_contacts;
        protected global::System.Web.UI.WebControls.Repeater rpt_review_contacts;
        protected global::System.Web.UI.WebControls.Label lbl_review_header_children;
        protected global::System.Web.UI.WebControls.ImageButton img_edit_review_children;
        protected global::System.Web.UI.WebControls.Repeater rpt_review_children;
        protected global::System.Web.UI.WebControls.Label lbl_review_header_comment;
        protected global::System.Web.UI.WebControls.ImageButton img_edit_review_comment;
        protected global::System.Web.UI.WebControls.Label lbl_review_comment;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ReCaptchContainer;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
        protected global::System.Web.UI.WebControls.Button btn_submit;
        protected global::Telerik.Web.UI.RadWindow rw_Delete_Contact;
        protected global::System.Web.UI.UpdatePanel update_panel_delete_contact;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl radWindow_Icon_contact;
        protected global::System.Web.UI.WebControls.Label lbl_Dialog_Delete_Contact_Title;
        protected global::System.Web.UI.WebControls.Label lbl_Dialog_Delete_Contact_Message;
        protected global::System.Web.UI.WebControls.HiddenField hdn_Delete_contact_ID;
        protected global::System.Web.UI.WebControls.Button btn_close_Delete_contact;
        protected global::System.Web.UI.WebControls.Button btn_trash_users;
        protected global::Telerik.Web.UI.RadWindow rw_Delete_Student;
        protected global::System.Web.UI.UpdatePanel update_panel_delete_student;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl radWindow_Icon_student;
        protected global::System.Web.UI.WebControls.Label lbl_Dialog_Delete_Student_Title;
        protected global::System.Web.UI.WebControls.Label lbl_Dialog_Delete_Student_Message;
        protected global::System.Web.UI.WebControls.HiddenField hdn_Delete_student_ID;
        protected global::System.Web.UI.WebControls.Button btn_close_Delete_student;
        protected global::System.Web.UI.WebControls.Button btn_trash_students;
        protected global::Telerik.Web.UI.RadWindow rw_registrationInfo;
        protected global::System.Web.UI.UpdatePanel up_passwordRequirements;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl radWindow_Icon;
        protected global::System.Web.UI.WebControls.Label lbl_passwordRequirements_bummer_Title;
        protected global::System.Web.UI.WebControls.Label lbl_passwordRequirements_bummer_message;
        protected global::System.Web.UI.WebControls.Button btn_print_submission;
        protected global::System.Web.UI.WebControls.Button btn_closePasswordRequirementsBummer;
        protected global::Telerik.Web.UI.RadWindow rw_submission_validation;
        protected global::System.Web.UI.UpdatePanel up_child_submission_count;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::Telerik.Web.UI.RadWindow rw_submission_error;
        protected global::System.Web.UI.UpdatePanel up_submission_error;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_icon;
        protected global::System.Web.UI.WebControls.Label lbl_title;
        protected global::System.Web.UI.WebControls.Label lbl_copy;
        protected global::System.Web.UI.WebControls.Button btn_close_application;

        /// <summary>
        /// ViewState-backed, so the value lasts only across postbacks of this page instance. It
        /// reads as an empty string until Page_Load stores the first license spec's state.
        /// </summary>
        public string lic_State
        {
            get
            {
                if (this.ViewState["lic_State"] != null)
                {
                    return (string)this.ViewState["lic_State"];
                }
                else
                {
                    return string.Empty;
                }
            }
            set { this.ViewState["lic_State"] = value; }
        }

        /// <summary>
        /// Defaults to true when ViewState holds no entry, so an unset value means the student
        /// checkboxes are shown. Page_Load sets it explicitly on first load.
        /// </summary>
        public bool show_student_checkboxes
        {
            get
            {
                if (this.ViewState["show_student_checkboxes"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)this.ViewState["show_student_checkboxes"];
                }
            }
            set { this.ViewState["show_student_checkboxes"] = value; }
        }

        /// <summary>
        /// ViewState-backed string that reads as empty until something assigns it.
        /// </summary>
        public string parent_language
        {
            get
            {
                if (this.ViewState["parent_language"] != null)
                {
                    return (string)this.ViewState["parent_language"];
                }
                else
                {
                    return string.Empty;
                }
            }
            set { this.ViewState["parent_language"] = value; }
        }

        /// <summary>
        /// Session-backed table of students added so far. When the Session entry is missing,
        /// Init_Dt_NewChildren builds an empty table and stores it in Session, so the next read
        /// returns that same table instead of building a new one.
        /// </summary>
        public DataTable dt_NewChildren
        {
            get
            {
                if (Session["dt_NewChildren"] == null)
                {
                    return Init_Dt_NewChildren();
                }
                else
                {
                    return (DataTable)Session["dt_NewChildren"];
                }
            }
            set
            {
                Session["dt_NewChildren"] = value;
            }
        }

        /// <summary>
        /// Session-backed table of additional contacts. When the Session entry is missing, the
        /// getter returns whatever Init_dt_AdditionalContacts builds.
        /// </summary>
        public DataTable dt_AdditionalContacts
        {
            get
            {
                if (Session["dt_AdditionalContacts"] == null)
                {
                    return Init_dt_AdditionalContacts();
                }
                else
                {
                    return (DataTable)Session["dt_AdditionalContacts"];
                }
            }
            set
            {
                Session["dt_AdditionalContacts"] = value;
            }
        }

        /// <summary>
        /// Session-backed table for the primary contact, which is read only through its first row.
        /// When the Session entry is missing, the getter returns whatever Init_dt_PrimaryContact
        /// builds.
        /// </summary>
        public DataTable dt_PrimaryContact
        {
            get
            {
                if (Session["dt_PrimaryContact"] == null)
                {
                    return Init_dt_PrimaryContact();
                }
                else
                {
                    return (DataTable)Session["dt_PrimaryContact"];
                }
            }
            set
            {
                Session["dt_PrimaryContact"] = value;
            }
        }

        /// <summary>
        /// The first read seeds Session with 0, so later reads can cast without a null check and
        /// the count carries over across requests in the session.
        /// </summary>
        public int int_contacts_count
        {
            get
            {
                if (Session["int_contacts_count"] == null)
                {
                    Session["int_contacts_count"] = 0;
                    return (int)Session["int_contacts_count"];
                }
                else
                {
                    return (int)Session["int_contacts_count"];
                }
            }
            set
            {
                Session["int_contacts_count"] = value;
            }
        }

        /// <summary>
        /// Seeded to 0 in Session on first read in the same way as int_contacts_count, giving a
        /// stable starting value for the student count.
        /// </summary>
        public int int_students_count
        {
            get
            {
                if (Session["int_students_count"] == null)
                {
                    Session["int_students_count"] = 0;
                    return (int)Session["int_students_count"];
                }
                else
                {
                    return (int)Session["int_students_count"];
                }
            }
            set
            {
                Session["int_students_count"] = value;
            }
        }

        /// <summary>
        /// Seeded to an empty string on first read, so bindControlsOnLoad can assign it straight to
        /// the textbox and review label without null handling.
        /// </summary>
        public string comment
        {
            get
            {
                if (Session["comment"] == null)
                {
                    Session["comment"] = "";
                    return (string)Session["comment"];
                }
                else
                {
                    return (string)Session["comment"];
                }
            }
            set
            {
                Session["comment"] = value;
            }
        }

        /// <summary>
        /// Plain auto-properties, not stored in ViewState or Session, so they hold what
        /// SetGenderBirthSexSettings computed only during the request in which it ran; a new
        /// request starts with both false.
        /// </summary>
        private bool ShowBirthSex { get; set; }

        private bool ShowGender { get; set; }

        /// <summary>
        /// All setup happens only on the first GET. Postbacks rely on ViewState, Session and the
        /// controls' own state, and only the print button registration below runs every time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ScriptManager scriptMan = System.Web.UI.ScriptManager.GetCurrent(Page);

            // Registering the print button as a postback control makes its click a full postback
            // even inside an UpdatePanel, which a response such as a file download needs.
            scriptMan.RegisterPostBackControl(btn_print_submission);

            if (!this.Page.IsPostBack)
            {

                // The site key is written first to the hidden field and then read back from it, so
                // the container attribute always receives the field's value.
                hdn_ReCaptch_Key.Value = "YOUR_RECAPTCHA_SITE_KEY";
                ReCaptchContainer.Attributes.Add("data-sitekey", hdn_ReCaptch_Key.Value);

                // This one connection object is passed to the preference lookup, the year lookup
                // and GetBuildings below.
                MySqlConnection mysqlCon = new MySqlConnection(DataAccess.ConnectionString());


                // Runs before LoadSchoolInfo, which reads Session["DefaultLanguage"] to choose
                // between the Spanish and English welcome text.
                SetDefaultLanguage();


                // Reads the on/off switch with a default of "false". Convert.ToBoolean accepts
                // only "true" or "false" text in any case and throws on other strings.
                bool new_enrollment_turned_on = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "IsNew_Family_Enrollment", "false", mysqlCon));

                if (new_enrollment_turned_on == true)
                {


                    string current_year_long = "";
                    short current_year_int = 0;
                    // Fills both the long text form of the current year, used for table names and
                    // spec lookups, and its short numeric form.
                    GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_long, out current_year_int, mysqlCon);

                    LoadSchoolInfo();
                    // LoadStates runs before bindControlsOnLoad so the state lists are filled
                    // before loadPrimaryContactInfo selects the saved state on ddl_states_pc.
                    LoadStates();
                    short num_specs = 0;
                    SchoolSpecsData[] lic_Specs = new SchoolSpecsData[Lic_Specs_thread_safe.Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                    // Replaces the preallocated array with the returned specs. lic_State is then
                    // taken from element 0, so at least one spec must come back.
                    lic_Specs = Lic_Specs.Lic_Specs.GetNuggetSpecs(current_year_long, out num_specs);
                    SchoolSpecsData[] specs = lic_Specs;
                    // Called before SetGenderBirthSexSettings, which reads
                    // Session["schoolSpecsYear"] to build its preference year.
                    Lic_Specs.Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(current_year_int));
                    lic_State = lic_Specs[0].lic_State.ToString();

                    // Computes ShowGender and ShowBirthSex before the gender and birth-sex lists
                    // are loaded on the next lines.
                    SetGenderBirthSexSettings();

                    loadGenders(rbl_gender, ph_gender);
                    loadBirthSex(rbl_birthsex, ph_birthsex);
                    // Both lists are filled with an empty second argument.
                    loadGrades(ddm_grade, "");
                    loadLanguges(ddm_home_language, "");
                    // Rebinds the repeaters, comment and primary contact from Session, so a reload
                    // in the same session shows data already entered.
                    bindControlsOnLoad();

                    DateTime tomorrow = DateTime.Now;
                    tomorrow.ToString("MM/dd/yyyy");
                    dp_anticipated_start_date.MinDate = DateTime.Now.ToString("MM/dd/yyyy");

                    DateTime today_date = DateTime.Today;
                    dp_date_of_birth.MaxDate = today_date.ToString("MM/dd/yyyy");

                    DataTable dt = Lic_Specs_thread_safe.Lic_Specs_thread_safe.GetBuildings(current_year_long, mysqlCon);
                    // Reads the first building row only; Convert.ToInt16 throws OverflowException
                    // for values above 32767.
                    int building_number = Convert.ToInt16(dt.Rows[0]["BuildingClientNumber"]);

                    // For this one building number the birth-sex label text is cleared; for every
                    // other number the label keeps its text.
                    if (building_number == 2845)
                    {
                        lbl_birthsex.Text = "";
                    }
                    int Lic_ClientNum = specs[0].lic_ClientNum;

                    // Set to true first so the ViewState value is explicit, then overridden for
                    // client 782. For example, client 782 stores false and hides
                    // ph_student_checkboxes, while any other client stores true and leaves the
                    // placeholder as the markup declares.
                    show_student_checkboxes = true;

                    if (Lic_ClientNum == 782)
                    {
                        show_student_checkboxes = false;
                        ph_student_checkboxes.Visible = show_student_checkboxes;
                    }

                }
                else
                {
                    // When the switch is off, none of the setup above runs, so ViewState
                    // properties keep their defaults and the lists stay unfilled.
                    LoadNotOn();
                }

            }
        }

        /// <summary>
        /// Opens its own connection and re-reads the current year. The state is read only when
        /// school-year data exists; otherwise strState stays empty, which takes the non-IA branch
        /// and shows gender only. The preference year is Session["schoolSpecsYear"] plus one;
        /// Convert.ToInt32 turns a missing entry into 0, so the lookup then uses year 1. For
        /// example, with state "IA" and a stored preference of "false", ShowGender is false and
        /// ShowBirthSex is true, so only birth sex is offered. With state "OH", gender is shown and
        /// birth sex hidden no matter what the preference holds.
        /// </summary>
        private void SetGenderBirthSexSettings()
        {
            MySqlConnection mysqlCon = new MySqlConnection(DataAccess.ConnectionString());

            string current_year_long = "";
            short current_year_int = 0;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_long, out current_year_int, mysqlCon);

            SchoolSpecsData[] lic_Specs = new SchoolSpecsData[Lic_Specs_thread_safe.Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

            string strState = "";
            if (SqlGenericFunctions_thread_safe.SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(current_year_int, "", mysqlCon))
            {
                short num_specss = 0;
                lic_Specs = Lic_Specs_thread_safe.Lic_Specs_thread_safe.GetNuggetSpecs(current_year_long, ref num_specss, mysqlCon);
                strState = lic_Specs[0].lic_State;
            }
                

            bool useGenderSetting = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1, -1, "IA_SexGender_UseGender", "true", mysqlCon));

            if (strState != "IA")
            {
                ShowGender = true;
                ShowBirthSex = false;
            }
            else
            {
                ShowGender = useGenderSetting;
                ShowBirthSex = true;
            }

        }

        private void LoadSchoolInfo()
        {
            // Builds its own connection only to look up the current year, which chooses the logo
            // tables and the settings table.
            MySqlConnection mysqlCon = new MySqlConnection(DataAccess.ConnectionString());

            string current_year_long = "";
            short current_year_int = 0;
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_long, out current_year_int, mysqlCon);

            bool is_logo_uploaded = false;
            string LogoString = GetEnrollmentLogo(current_year_long, out is_logo_uploaded);
            // Only the flag is checked; when no logo is found the image control keeps its markup
            // URL.
            if (is_logo_uploaded == true)
            {
                img_school_img.ImageUrl = "data:image/png;base64," + LogoString;
            }

            //Query for FormWelcomeMessage
            string table_name = SqlTableDefinitions_Thread_Safe.SqlTableDefinitions_Thread_Safe.GetAYearTablename("Family_Enrollment_Settings", current_year_long);
            string sql_select = "SELECT FormWelcomeMessage FROM " + table_name + ";";

            // The query has no filter, so any number of rows may come back, and only the first is
            // used.
            DataTable dtFormWelcomeMessage = DataAccess.RunSqlQuerywithDataTable(sql_select);

            //If data exist, the first row is used since the field only contains (1) value for enrollments
            if (dtFormWelcomeMessage.Rows.Count > 0 && dtFormWelcomeMessage.Rows[0]["FormWelcomeMessage"].ToString().Length > 0)
            {
                div_school_info.InnerHtml = "";
                div_school_info.InnerHtml = dtFormWelcomeMessage.Rows[0]["FormWelcomeMessage"].ToString();
            }
            else
            {
                // Any value other than "es" gets the English text. If the Session entry is
                // missing, ToString throws NullReferenceException.
                if (Session["DefaultLanguage"].ToString() == "es")
                {
                    div_school_info.InnerHtml = "<p style='margin: 0 auto;'><strong class='text_zenretix_headline_medium' style='margin-bottom: 29px; justify-content: center; display: flex;'>¡Bienvenido!</strong></p><p>Estamos emocionados de que sus hijos se unan a nuestra comunidad educativa.</p><p>¡Vamos a inscribirlos oficialmente! Los próximos pasos van a requerir información básica para que usted y su(s) hijo(s) estén listos:</p><ul><li style='list-style-type: disc; margin-left: 40px;'>Información de padres/tutores.</li><li style='list-style-type: disc; margin-left: 40px;'>Contacto(s) de emergencia adicional(es)</li><li style='list-style-type: disc; margin-left: 40px;'>Información para su(s) hijo(s)</li></ul><p>Cuando tengamos todo lo anterior, podremos crear un ambiente atractivo y de apoyo para que sus hijos prosperen tanto académica como personalmente.<br><br>Gracias.</p>";
                }
                else
                {
                    div_school_info.InnerHtml = "<p style='margin: 0 auto;'><strong class='text_zenretix_headline_medium' style='margin-bottom: 29px; justify-content: center; display: flex;'>Welcome!</strong></p><p>We&rsquo;re excited to have your kiddos join our educational community.</p><p>Let&apos;s get them officially enrolled! Next steps will require some basic information to get you and your child(ren) all set:</p><ul><li style='list-style-type: disc; margin-left: 40px;'>Parent/guardian information.</li><li style='list-style-type: disc; margin-left: 40px;'>Additional emergency contact(s)</li><li style='list-style-type: disc; margin-left: 40px;'>Information for your child(ren)</li></ul><p>Once we have all the above, we&rsquo;ll be able to create an engaging and supportive environment for your child(ren) to thrive in both academically and personally.<br><br>Thank you.</p>";
                }
            }
        }

        /// <summary>
        /// Picks a logo by querying the enrollment logo and the building logo together. If row 0 is
        /// non-null, row 1 is dropped; otherwise, if row 1 is non-null, row 0 is dropped so the
        /// chosen logo ends up at index 0. If both are null, nothing is dropped and the cast of row
        /// 0 to byte[] throws. UNION also merges identical values into one row, and then reading
        /// row 1 throws. Either throw lands in the catch, which returns an empty Base64 string with
        /// is_logo_uploaded still false.
        /// </summary>
        public static string GetEnrollmentLogo(string yearXXYY, out bool is_logo_uploaded)
        {
            is_logo_uploaded = false;

            string tablename = SqlTableDefinitions_Thread_Safe.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            string EnrollmentTablename = SqlTableDefinitions_Thread_Safe.SqlTableDefinitions_Thread_Safe.GetAYearTablename("Family_Enrollment_Settings", yearXXYY);
            string query_sql = "SELECT EnrollmentLogo AS LogoToUse FROM " + EnrollmentTablename + " UNION SELECT BuildingLogo AS LogoToUse FROM " + tablename + ";";

            try
            {
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(query_sql);

                if (!Convert.IsDBNull(dt.Rows[0]["LogoToUse"]))
                {
                    dt.Rows[1].Delete();
                    dt.AcceptChanges();
                }
                else if (!Convert.IsDBNull(dt.Rows[1]["LogoToUse"]))
                {
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();
                }

                // The selected image is resized to 128 by 128 before encoding; the flag is raised
                // only when the resize returns at least one byte.
                byte[] bytesetno = GalvoNor.Graphics_Utilities.ResizeUploadedImages(((byte[])(dt.Rows[0]["LogoToUse"])), 128, 128);


                if (bytesetno.Length > 0)
                {
                    is_logo_uploaded = true;
                    return Convert.ToBase64String(bytesetno);
                }

                return Convert.ToBase64String(new byte[0]);

            }
            catch
            {
                return Convert.ToBase64String(new byte[0]);
            }
        }

        /// <summary>
        /// Each Session table feeds both its editing repeater and its review repeater. The style
        /// helpers run right after their editing repeater binds.
        /// </summary>
        private void bindControlsOnLoad()
        {
            rpt_contacts.DataSource = dt_AdditionalContacts;
            rpt_contacts.DataBind();
            SetContactAdd_Styles();

            rpt_review_contacts.DataSource = dt_AdditionalContacts;
            rpt_review_contacts.DataBind();

            rpt_students.DataSource = dt_NewChildren;
            rpt_students.DataBind();
            SetChildAdd_Styles();


            rpt_review_children.DataSource = dt_NewChildren;
            rpt_review_children.DataBind();

            txt_comment.Text = comment;
            lbl_review_comment.Text = comment;
            loadPrimaryContactInfo();
        }

        /// <summary>
        /// Only row 0 is read, so any extra rows are ignored; with no rows the inputs keep their
        /// markup values. Each access goes through the dt_PrimaryContact getter, so the column
        /// names here must match whatever built that table.
        /// </summary>
        private void loadPrimaryContactInfo()
        {
            if (dt_PrimaryContact.Rows.Count > 0)
            {
                txt_relationship_pc.Text = dt_PrimaryContact.Rows[0]["Relationship"].ToString();
                txt_first_name_pc.Text = dt_PrimaryContact.Rows[0]["FirstName"].ToString();
                txt_last_name_pc.Text = dt_PrimaryContact.Rows[0]["Lastname"].ToString();
                txt_address_pc.Text = dt_PrimaryContact.Rows[0]["Address"].ToString();
                txt_address2_pc.Text = dt_PrimaryContact.Rows[0]["Address2"].ToString();
                txt_city_pc.Text = dt_PrimaryContact.Rows[0]["City"].ToString();
                ddl_states_pc.SelectedValue = dt_PrimaryContact.Rows[0]["State"].ToString();
                txt_zip_pc.Text = dt_PrimaryContact.Rows[0]["Zip"].ToString();
                txt_email1_pc.Text = dt_PrimaryContact.Rows[0]["Email1"].ToString();
                txt_email2_pc.Text = dt_PrimaryContact.Rows[0]["Email2"].ToString();
                txt_phone_1_pc.Text = dt_PrimaryContact.Rows[0]["Phone1"].ToString();
                txt_phone_desc_1_pc.Text = dt_PrimaryContact.Rows[0]["Description1"].ToString();
                txt_phone_2_pc.Text = dt_PrimaryContact.Rows[0]["Phone2"].ToString();
                txt_phone_desc_2_pc.Text = dt_PrimaryContact.Rows[0]["Description2"].ToString();
                // StartDate is handed over as text, so the stored value must be in a form the date
                // picker accepts.
                dp_anticipated_start_date.SelectedDate = dt_PrimaryContact.Rows[0]["StartDate"].ToString();
            }
        }

        /// <summary>
        /// Builds the student schema with 21 columns. Each DataColumn is created from a name only,
        /// so every column is typed as string, including flags such as Is504 and NeedsBussing. Code
        /// that fills or binds these rows must use the same spellings, such as Middlename and
        /// Lastname. Storing the table in Session replaces any existing one, so a direct call
        /// empties the student list for the whole session.
        /// </summary>
        public DataTable Init_Dt_NewChildren()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("AutoSequenceID"));
            dt.Columns.Add(new DataColumn("ID"));
            dt.Columns.Add(new DataColumn("FirstName"));
            dt.Columns.Add(new DataColumn("Middlename"));
            dt.Columns.Add(new DataColumn("Lastname"));
            dt.Columns.Add(new DataColumn("Grade"));
            dt.Columns.Add(new DataColumn("DateOfBirth"));
            dt.Columns.Add(new DataColumn("gender"));
            dt.Columns.Add(new DataColumn("birthSex"));
            dt.Columns.Add(new DataColumn("HomeLanguage"));
            dt.Columns.Add(new DataColumn("HomeLanguageText"));
            dt.Columns.Add(new DataColumn("PreviousSchoolName"));
            dt.Columns.Add(new DataColumn("PreviousSchoolCity"));
            dt.Columns.Add(new DataColumn("PreviousSchoolState"));
            dt.Columns.Add(new DataColumn("PreviousSchoolWebSite"));
            dt.Columns.Add(new DataColumn("Is504"));
            dt.Columns.Add(new DataColumn("IsIEP"));
            dt.Columns.Add(new DataColumn("IsGifted"));
            dt.Columns.Add(new DataColumn("NeedsBussing"));
            dt.Columns.Add(new DataColumn("PreviouslyAttendedDistrict"));
            dt.Columns.Add(new DataColumn("CellPhoneNumber"));

            Session["dt_NewChildren"] = dt;

            return dt;
        }
    }
}
