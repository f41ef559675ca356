/*
 * Runs a public new-family enrollment form in which a parent enters their own contact details, any
 * number of extra contacts and any number of children, then passes a captcha to save everything.
 * Children and extra contacts live in two DataTables kept in session state. Each grid's
 * ItemCommand handler edits its table row by row through an ItemUpdated method and rebinds the
 * grid, while the ItemDataBound handlers fill drop-downs and Spanish captions for the row being
 * edited. While either grid has a row open, the Save button and the other grid's Add button are
 * turned off, so only one row is open at a time. A correct captcha answer calls Save_Enrollment,
 * which creates one IncomingEnrollmentForms row and uses its id to insert the primary contact, the
 * extra contacts and the children, then clears the form and redirects; the language choice travels
 * through a cookie, the session and view state.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using TelmeLio;
using PrireTia;
using GalmeNia;
using PARENT_PREF;
using SqlGenericFunctions_thread_safe;
using Lic_Specs_thread_safe;
using Lic_Specs;
using BririVio;
using LantaVo;

namespace Parent
{
    /// <summary>
    /// Summary description for New_Family_Enrollment
    /// </summary>
    public class New_Family_Enrollment : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the comment limit as text; Page_Load writes 1000 into it on the first request and
        /// builds the English notice in lbl_comment2 from its value.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdn_MaxCommentLength;
        protected progress ucProgress;
        /// <summary>
        /// Hidden by LoadContactFieldData when the SMS settings are disabled; TranslateLanguage
        /// replaces its label and the div_Disclaimer body with Spanish text.
        /// </summary>
        protected Telerik.Web.UI.RadToolTip RT_Disclaimer;
        protected System.Web.UI.WebControls.Label lbl_RT_Disclaimer;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_Disclaimer;
        /// <summary>
        /// ph_access and ph_no_access work as a pair: on the first request Page_Load shows exactly
        /// one of them, depending on the IsNew_Family_Enrollment preference.
        /// </summary>
        protected System.Web.UI.WebControls.PlaceHolder ph_no_access;
        protected System.Web.UI.WebControls.Panel pnl_no_access;
        protected System.Web.UI.WebControls.Label lbl_no_access;
        protected System.Web.UI.WebControls.PlaceHolder ph_access;
        protected System.Web.UI.WebControls.HiddenField hdn_ok_to_leave;
        protected System.Web.UI.WebControls.Label lbl_Title;
        protected System.Web.UI.WebControls.Label lbl_Step1;
        protected System.Web.UI.WebControls.Label lbl_Step1Add;
        protected System.Web.UI.WebControls.Panel pnl_ContactData;
        protected System.Web.UI.WebControls.Label lbl_title_pc;
        /// <summary>
        /// The primary contact fields from here down to the phone checkboxes are cleared by
        /// ResetForm, given the client handleFormChanged hook by LoadContactFieldData, and read by
        /// SaveNewPrimaryContactInfo, which turns each blank value into DBNull.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txt_title_pc;
        protected System.Web.UI.WebControls.Label lbl_description_pc;
        protected System.Web.UI.WebControls.TextBox txt_relationship_pc;
        protected System.Web.UI.WebControls.Label lbl_first_name_pc;
        protected System.Web.UI.WebControls.TextBox txt_first_name_pc;
        protected System.Web.UI.WebControls.Label lbl_last_name_pc;
        protected System.Web.UI.WebControls.TextBox txt_last_name_pc;
        protected System.Web.UI.WebControls.Label lbl_address_pc;
        protected System.Web.UI.WebControls.TextBox txt_address_pc;
        protected System.Web.UI.WebControls.Label lbl_address2_pc;
        protected System.Web.UI.WebControls.TextBox txt_address2_pc;
        protected System.Web.UI.WebControls.Label lbl_city_pc;
        protected System.Web.UI.WebControls.TextBox txt_city_pc;
        protected System.Web.UI.WebControls.Label lbl_state_pc;
        protected System.Web.UI.WebControls.DropDownList ddl_states_pc;
        protected System.Web.UI.WebControls.Label lbl_zip_pc;
        protected System.Web.UI.WebControls.TextBox txt_zip_pc;
        protected System.Web.UI.WebControls.Label lbl_email1_pc;
        protected System.Web.UI.WebControls.TextBox txt_email1_pc;
        protected System.Web.UI.WebControls.Label lbl_email2_pc;
        protected System.Web.UI.WebControls.TextBox txt_email2_pc;
        protected System.Web.UI.WebControls.Panel pnl_phones;
        protected System.Web.UI.WebControls.Label lbl_phone_1_pc;
        protected System.Web.UI.WebControls.TextBox txt_phone_1_pc;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_1_pc;
        protected System.Web.UI.WebControls.TextBox txt_phone_desc_1_pc;
        protected System.Web.UI.WebControls.TextBox txt_phone_id_1_pc;
        protected System.Web.UI.WebControls.Panel pnl_phoneSMS1;
        protected System.Web.UI.WebControls.Label lbl_MSPhone_1;
        /// <summary>
        /// The four flag boxes of a phone are saved only when that phone's number is filled;
        /// otherwise SaveNewPrimaryContactInfo writes 0 for each of them, whatever is checked.
        /// </summary>
        protected System.Web.UI.WebControls.CheckBox cb_phone_IsSMS_1;
        protected System.Web.UI.WebControls.CheckBox cb_phone_IsEmergency_1;
        protected System.Web.UI.WebControls.CheckBox cb_phone_IsStudentRelated_1;
        protected System.Web.UI.WebControls.CheckBox cb_phone_IsGeneralInfo_1;
        protected System.Web.UI.WebControls.Label lbl_phone_2_pc;
        protected System.Web.UI.WebControls.TextBox txt_phone_2_pc;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_2_pc;
        protected System.Web.UI.WebControls.TextBox txt_phone_desc_2_pc;
        protected System.Web.UI.WebControls.TextBox txt_phone_id_2_pc;
        protected System.Web.UI.WebControls.Panel pnl_phoneSMS2;
        protected System.Web.UI.WebControls.Label lbl_MSPhone_2;
        protected System.Web.UI.WebControls.CheckBox cb_phone_IsSMS_2;
        protected System.Web.UI.WebControls.CheckBox cb_phone_IsEmergency_2;
        protected System.Web.UI.WebControls.CheckBox cb_phone_IsStudentRelated_2;
        protected System.Web.UI.WebControls.CheckBox cb_phone_IsGeneralInfo_2;
        protected System.Web.UI.WebControls.Label lbl_start_date;
        /// <summary>
        /// Optional anticipated start date. A blank value is stored as DBNull; any other value goes
        /// through Common_thread_safe.ReformatDateForMySQL before saving. ResetForm does not clear
        /// it.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txt_start_date_pc;
        protected System.Web.UI.WebControls.ImageButton img_btn1;
        protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
        protected System.Web.UI.WebControls.Label lbl_Step2;
        protected System.Web.UI.WebControls.Label lbl_Step2Add;
        protected System.Web.UI.WebControls.Panel pnl_NewCOntacts;
        protected System.Web.UI.UpdatePanel update_panel_AdditionContacts;
        /// <summary>
        /// Bound to the session table dt_AdditionalContacts. Its template controls, such as
        /// txt_Contact_Relationship, ddl_ContactState and txt_ContactPhone, are found by id in the
        /// ItemUpdated and ItemDataBound handlers and cast to fixed types, so ids and control types
        /// in the markup must match those casts.
        /// </summary>
        protected Telerik.Web.UI.RadGrid rgv_AdditionalContacts;
        protected System.Web.UI.WebControls.Label lbl_Step3;
        protected System.Web.UI.WebControls.Label lbl_Step3Add;
        protected System.Web.UI.WebControls.Panel pnl_New_Children;
        protected System.Web.UI.UpdatePanel update_panel_Students;
        /// <summary>
        /// Bound to dt_NewChildren. The handlers toggle the columns EditCommandColumn,
        /// DeleteCommandColumn, UpdateCommandColumn and CancelCommandColumn by unique name and read
        /// a RowIndex data key, so those names must match the markup.
        /// </summary>
        protected Telerik.Web.UI.RadGrid rgv_Children;
        protected System.Web.UI.WebControls.Panel pnl_comment;
        protected System.Web.UI.WebControls.Label lbl_Step4;
        protected System.Web.UI.WebControls.Label lbl_comment2;
        protected System.Web.UI.WebControls.TextBox txt_comment;
        protected System.Web.UI.WebControls.Label lblCharLeft;
        /// <summary>
        /// Partial-update region around the Save button; every grid command that changes
        /// btn_save.Enabled calls Update on it so the new state is rendered with the grid.
        /// </summary>
        protected System.Web.UI.UpdatePanel update_panel_Save;
        protected System.Web.UI.WebControls.Label lbl_step5;
        /// <summary>
        /// The text of its current image is copied into Session["CaptchaCode"] on first load, when
        /// a new code is requested and after every grid command; CaptchaValidateSave compares the
        /// user's entry against that copy instead of the control's default check.
        /// </summary>
        protected Telerik.Web.UI.RadCaptcha RadCaptcha;
        protected System.Web.UI.WebControls.LinkButton lbl_refreshCaptcha;
        protected System.Web.UI.WebControls.Label lbl_captchaMessage;
        protected System.Web.UI.WebControls.TextBox txt_ValdiationCaptcha;
        /// <summary>
        /// Turned off whenever a grid row is open for edit or insert and turned back on after
        /// update, cancel or delete, so an enrollment cannot be submitted while a row is half
        /// entered.
        /// </summary>
        protected System.Web.UI.WebControls.Button btn_save;
        protected System.Web.UI.WebControls.Label lbl_language;
        /// <summary>
        /// Its value is written to the Default_Parent_Language_Cookie cookie and to
        /// Session["DefaultLanguage"]; the value selected on the first request becomes
        /// parent_language.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList ddl_language;

        /// <summary>
        /// License state code kept in view state so it survives postbacks; it is empty until
        /// Page_Load copies it from the first specs entry. It preselects the primary contact state,
        /// the contact grid state and the previous-school state, and a value of MN picks the MN
        /// language list.
        /// </summary>
        public string lic_State
        { get { return this.ViewState["lic_State"] as string ?? String.Empty; } set { this.ViewState["lic_State"] = value; } }
        /// <summary>
        /// Language code captured on the first request and kept in view state. Every Spanish branch
        /// in this class tests it for es; any other value, including empty, leaves the English text
        /// from the markup.
        /// </summary>
        public string parent_language
        { get { return this.ViewState["parent_language"] as string ?? String.Empty; } set { this.ViewState["parent_language"] = value; } }

        /// <summary>
        ///  dt_NewChildren: stores new children info
        /// </summary>
        public DataTable dt_NewChildren
        {
            // Creates the table lazily: when the session slot is empty, Init_Dt_NewChildren builds
            // an empty table and stores it, so later reads return that same session object and row
            // edits persist across postbacks without being assigned back.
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
                // Assigning null empties the session slot, so the next read builds a fresh empty
                // table; ResetForm relies on this to discard all children at once.
                Session["dt_NewChildren"] = value;
            }
        }
        /// <summary>
        /// initialize data table that stores new students
        /// </summary>
        /// <returns>a data table to store information for new students</returns>
        public DataTable Init_Dt_NewChildren()
        {
            // Every column is created without a type, so each holds strings: Grade and IsIEP504
            // are turned into text when assigned and must be parsed again when read, as
            // SaveNewStudents and the ItemDataBound handler do.
            DataTable dt = new DataTable();
            // AutoSequenceID and RowIndex are bookkeeping columns; RowIndex is read by the grid as
            // a data key, while SaveNewStudents writes only the child fields.
            dt.Columns.Add(new DataColumn("AutoSequenceID"));
            dt.Columns.Add(new DataColumn("RowIndex"));
            dt.Columns.Add(new DataColumn("FirstName"));
            dt.Columns.Add(new DataColumn("Middlename"));
            dt.Columns.Add(new DataColumn("Lastname"));
            dt.Columns.Add(new DataColumn("Grade"));
            dt.Columns.Add(new DataColumn("DateOfBirth"));
            dt.Columns.Add(new DataColumn("gender"));
            dt.Columns.Add(new DataColumn("HomeLanguage"));
            dt.Columns.Add(new DataColumn("PreviousSchoolName"));
            dt.Columns.Add(new DataColumn("PreviousSchoolCity"));
            dt.Columns.Add(new DataColumn("PreviousSchoolState"));
            dt.Columns.Add(new DataColumn("PreviousSchoolWebSite"));
            dt.Columns.Add(new DataColumn("IsIEP504"));
            dt.Columns.Add(new DataColumn("CellPhoneNumber"));
            // The table is placed in the session before it is returned, so the caller and every
            // later read share the same object.
            Session["dt_NewChildren"] = dt;
            return dt;
        }


        /// <summary>
        /// dt_AdditionalContacts: stores new Additional contact info
        /// </summary>
        public DataTable dt_AdditionalContacts
        {
            get
            {
                // Same lazy pattern as dt_NewChildren: an empty slot is filled by
                // Init_dt_AdditionalContacts, and assigning null forces a fresh empty table on the
                // next read.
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
        /// initialize data table that stores additional contacts
        /// </summary>
        /// <returns>a data table to store information for additional contacts</returns>
        public DataTable Init_dt_AdditionalContacts()
        {
            // One row per extra contact with a single address, e-mail and phone;
            // SaveAditionalContactsInfo writes these into the first slot of each group of eight
            // database columns and leaves the other slots blank.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Relationship"));
            dt.Columns.Add(new DataColumn("ContactFirstName"));
            dt.Columns.Add(new DataColumn("ContactLastname"));
            dt.Columns.Add(new DataColumn("Address"));
            dt.Columns.Add(new DataColumn("City"));
            dt.Columns.Add(new DataColumn("State"));
            dt.Columns.Add(new DataColumn("Zip"));
            dt.Columns.Add(new DataColumn("Email1"));
            dt.Columns.Add(new DataColumn("Phone1"));
            Session["dt_AdditionalContacts"] = dt;
            return dt;
        }

    /// <summary>
    /// On the first request this decides whether enrollment is offered, stores the captcha copy,
    /// sets the language, comment limit and license state, then calls ResetForm; postbacks skip all
    /// of it and rely on view state and session.
    /// </summary>
    protected void Page_Load(Object sender, EventArgs e)
    {

        // redirect to the start page of the enrollment
        Response.Redirect("Start_New_Family_Enrollment.aspx", false);
        // Response.Redirect with false does not stop the thread and CompleteRequest only skips the
        // later pipeline stages, so the rest of Page_Load and the page lifecycle still run on this
        // request while the browser is sent to the enrollment start page.
        Context.ApplicationInstance.CompleteRequest();

        if (!Page.IsPostBack)
        {

            // One connection object is shared by the preference lookup and GetCurrentYearVars
            // below.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Reads the IsNew_Family_Enrollment preference with default "false". When the value
            // comes back as text, Convert.ToBoolean accepts only true or false in any letter case
            // and throws on anything else.
            bool isParentEnrollmentClient = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "IsNew_Family_Enrollment", "false", myConnection));
            if (isParentEnrollmentClient)
            {
                // Enrollment offered: the form is shown and the no-access message hidden.
                ph_access.Visible = true;
                ph_no_access.Visible = false;

                // Keeps the text the captcha image shows right now, so a later CaptchaValidateSave
                // has something to compare against even if no grid command happens first.
                Session["CaptchaCode"] = RadCaptcha.CaptchaImage.Text;

                // Hide the language selection if the client doesn't offer other languages
                if (!Language.IsOfferLanguageClient())
                {
                    // Clients without extra languages get no language picker and are fixed to en.
                    lbl_language.Visible = false;
                    ddl_language.Visible = false;
                    Session["DefaultLanguage"] = "en";
                }
                else
                {
                    // A stored cookie wins over the default. Its value must be one of
                    // ddl_language's item values, because assigning a SelectedValue that has no
                    // matching item throws.
                    if (Request.Cookies["Default_Parent_Language_Cookie"] != null)
                    {
                        ddl_language.SelectedValue = Request.Cookies["Default_Parent_Language_Cookie"].Value;
                        Session["DefaultLanguage"] = ddl_language.SelectedValue;
                    }
                    else
                    {
                        // First visit without a cookie: a one-year cookie with en is issued and
                        // the session default is set to match it.
                        HttpCookie languageCookie = new HttpCookie("Default_Parent_Language_Cookie");
                        languageCookie.Value = "en";
                        languageCookie.Expires = DateTime.Now.AddYears(1);
                        Response.SetCookie(languageCookie);
                        Session["DefaultLanguage"] = "en";
                        ddl_language.SelectedValue = Request.Cookies["Default_Parent_Language_Cookie"].Value;
                    }
                }

                // The limit is written as text from an Int16 value; the English notice in
                // lbl_comment2 quotes the same field, so both change together.
                hdn_MaxCommentLength.Value = ((Int16)1000).ToString();
                lbl_comment2.Text = "(Comments are limited to " + hdn_MaxCommentLength.Value + " characters)";
                //
                // get parent language
                parent_language = ddl_language.SelectedValue;
                //  Fill labels with language
                if (parent_language != "en")
                {
                    // Runs after lbl_comment2 is filled above, so for es the Spanish notice set by
                    // TranslateLanguage replaces the English one.
                    TranslateLanguage();
                }

                string year_name_out;
                Int16 year_school_num_out;
                // The school year name returned here selects which specs are read next.
                Common_thread_safe.GetCurrentYearVars(out year_name_out, out year_school_num_out, myConnection);
                // get specs
                Int16 num_districts = 0;
                // The array allocated here is replaced by the one GetNuggetSpecs returns. Only
                // element 0 is read, so the result must contain at least one entry.
                SchoolSpecsData[] mySpecs = new SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                mySpecs = Lic_Specs.GetNuggetSpecs(year_name_out, out num_districts);
                // Element 0's license state is kept in view state for every later request of this
                // page.
                lic_State = mySpecs[0].lic_State.ToString();

                //
                // Set up form with default values
                //
                ResetForm();
            }
            else
            {
                // Enrollment not offered for this client: only the no-access placeholder is shown.
                ph_access.Visible = false;
                ph_no_access.Visible = true;
            }
        }
    }

        protected void LoadStates()
        {
            // Fills the primary contact state list with state codes as both text and value, then
            // appends a '-' item with an empty value at the end; ResetForm selects that item when
            // the license state has no match.
            DataTable myStates = PrireTia.Common.LoadStates();
            ddl_states_pc.DataValueField = "StateCode";
            ddl_states_pc.DataTextField = "StateCode";
            ddl_states_pc.DataSource = myStates;
            ddl_states_pc.DataBind();
            ddl_states_pc.Items.Add(new ListItem("-", ""));
        }

        /// <summary>
        /// reset student form information front end and back end
        /// </summary>
        public void ResetForm()
        {
            // The state list and SMS options are rebuilt before the fields are cleared, because
            // the state selection below needs the list items to exist. ResetForm runs on the first
            // request and again after a successful save.
            LoadStates();
            LoadContactFieldData();
            // reset primary contact fields
            txt_title_pc.Text = "";
            txt_relationship_pc.Text = "";
            txt_first_name_pc.Text = "";
            txt_last_name_pc.Text = "";
            txt_address_pc.Text = "";
            txt_address2_pc.Text = "";
            txt_city_pc.Text = "";
            // The empty-value '-' item is selected first and replaced by lic_State when an item
            // with that text exists; with lic_State empty, FindByText finds nothing and '-' stays
            // selected.
            ddl_states_pc.SelectedValue = "";
            if (ddl_states_pc.Items.FindByText(lic_State) != null)
            {
                ddl_states_pc.SelectedValue = lic_State;
            }
            else
            {
                ddl_states_pc.SelectedValue = "";
            }
            txt_zip_pc.Text = "";
            txt_email1_pc.Text = "";
            txt_email2_pc.Text = "";
            txt_phone_1_pc.Text = "";
            txt_phone_desc_1_pc.Text = "";
            cb_phone_IsSMS_1.Checked = false;
            cb_phone_IsEmergency_1.Checked = false;
            cb_phone_IsStudentRelated_1.Checked = false;
            cb_phone_IsGeneralInfo_1.Checked = false;
            txt_phone_2_pc.Text = "";
            txt_phone_desc_2_pc.Text = "";
            cb_phone_IsSMS_2.Checked = false;
            cb_phone_IsEmergency_2.Checked = false;
            cb_phone_IsStudentRelated_2.Checked = false;
            cb_phone_IsGeneralInfo_2.Checked = false;
            txt_comment.Text = "";
                        
            // dt_newChildren
            //      reset 
            dt_NewChildren = null;
            // Setting dt_NewChildren to null just above cleared the session slot, so the
            // DataSource read below builds and stores a fresh empty table. The grid returns to
            // view mode with Edit and Delete shown, Update and Cancel hidden, and no row left in
            // edit.
            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
            rgv_Children.DataSource = dt_NewChildren;
            rgv_Children.DataBind();
            // Clearing edit indexes after DataBind makes sure no old row reopens on the next
            // render.
            rgv_Children.EditIndexes.Clear();

            // dt_AdditionalContacts
            //      reset 
            dt_AdditionalContacts = null;
            // Same reset for the contact grid after its session slot was cleared; only its Edit
            // and Delete columns are toggled.
            rgv_AdditionalContacts.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_AdditionalContacts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_AdditionalContacts.DataSource = dt_AdditionalContacts;
            rgv_AdditionalContacts.DataBind();
            rgv_AdditionalContacts.EditIndexes.Clear();
        }
        
        /// <summary>
        /// allows user to edit/update/cancel a new student
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">grid item command</param>
        protected void rgv_Children_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
        {
            // how to edit/update/cancel/Add for an item on the grid:#https://www.telerik.com/forums/update-via-the-gridedititem

            #region "Edit = prepare grid for edit mode"
            if (e.CommandName.ToString().Equals("Edit"))
            {

                // Rebinding from the session table first gives the grid fresh items, so
                // Items[e.Item.ItemIndex] below picks the clicked row. The grid then enters edit
                // mode: Add, Edit and Delete are hidden and Update and Cancel shown.
                LoadNewChildren(false); 
                rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
                rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
                // Marks only the clicked item as editing; the Rebind that follows renders it with
                // the edit template, which makes rgv_Children_ItemDataBound fill its lists and
                // captions.
                rgv_Children.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_Children.MasterTableView.Rebind();

                // stop user from adding more contacts if they are editing a student already
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;

                // user can't save until they update/cancel the edit mode
                btn_save.Enabled = false;
                // Refreshes the Save button's panel so its disabled state is rendered together
                // with the grid.
                update_panel_Save.Update();

            }
            #endregion

            #region "InitInsert = prepare grid for adding a student"
            if (e.CommandName.ToString().Equals("InitInsert"))
            {

                // Insert mode uses the same column setup as edit mode but marks no existing item
                // as editing. The row the user fills in is later handled by
                // rgv_Children_ItemUpdated, which appends a new row when the item index is
                // negative.
                LoadNewChildren(false);
                rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
                rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
                rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_Children.MasterTableView.Rebind();

                // stop user from adding more children if they are already adding one
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                // user can't save until they update/cancel the edit mode
                btn_save.Enabled = false;
                update_panel_Save.Update();

            }
            #endregion

            #region "Update = on click save in grid"
            if (e.CommandName.ToString().Equals("Update"))
            {
                // Validation and the table write happen in rgv_Children_ItemUpdated. It sets
                // e.Canceled on the first missing field, and in that case nothing below runs, so
                // the grid stays in edit mode with Save still disabled.
                rgv_Children_ItemUpdated(e, e.Item);
                
                if (e.Canceled == false)
                {
                    rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    btn_save.Enabled = true;
                    update_panel_Save.Update();
                }
            }
            #endregion

            #region "Cancel = on click back in grid"
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Cancel discards whatever was typed: nothing is written to dt_NewChildren, the
                // grid is rebound from the table and the view-mode column set is restored.
                LoadNewChildren(false);
                // unhide add immagebutton
                rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
                rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
                rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_Children.MasterTableView.Rebind();
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                // now the user can save
                btn_save.Enabled = true;
                update_panel_Save.Update();

            }
            #endregion
            #region "Delete = delete children"
            if (e.CommandName.ToString().Equals("Delete"))
            {

                String rowIndex = ((Hashtable)rgv_Children.MasterTableView.DataKeyValues[e.Item.ItemIndex])["RowIndex"].ToString();
                // delete from data table and rebind
                dt_NewChildren.Rows[e.Item.ItemIndex].Delete();
                // DataRow.Delete was applied to the row at the grid item's position in the session
                // table, which assumes grid items line up one to one with table rows; the grid is
                // then rebound from the table and put back into view mode.
                LoadNewChildren(false);
               
                rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rgv_Children.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
                rgv_Children.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
                rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_Children.MasterTableView.Rebind();
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                // now the user can save
                btn_save.Enabled = true;
                update_panel_Save.Update();


            }
            #endregion

            // reintialize captcha text here because any change to the grid will refresh the captcha text
            Session["CaptchaCode"] = RadCaptcha.CaptchaImage.Text;

            // After any command the contact grid is also rebound from its own session table and
            // cleared of edit rows, and both panels are refreshed, so the Add-button visibility
            // changed above is rendered for both grids.
            rgv_AdditionalContacts.DataSource = dt_AdditionalContacts;
            rgv_AdditionalContacts.DataBind();
            rgv_AdditionalContacts.EditIndexes.Clear();
            update_panel_AdditionContacts.Update();
            update_panel_Students.Update();
        }
        
        /// <summary>
        /// event handler for any action done on the children grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">children grid item data bound</param>
        protected void rgv_Children_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
        {
            // Runs for every item the grid binds, so the connection, year lookup and specs query
            // below run for header, data and edit items alike, not just for the row being edited.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            string year_name_out = "";
            Int16 year_school_num_out = 0;
            // This local lic_state comes from the thread-safe specs call and feeds only the gender
            // list; the lic_State property from view state drives the language list and the
            // previous-school state.
            string lic_state = "";
            int lic_clientNum = 0;
            Common_thread_safe.GetCurrentYearVars(out year_name_out, out year_school_num_out, myConnection);
            // When no data exists for the current school year, lic_state stays empty and
            // lic_clientNum stays 0, and those defaults are what the gender lookup receives.
            bool result = SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(year_school_num_out, "", myConnection);
            if (result)
            {
                Int16 num_districts_out = 0;
                SchoolSpecsData[] mySpecs = new SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                mySpecs = Lic_Specs_thread_safe.GetNuggetSpecs(year_name_out, ref num_districts_out, myConnection);
                lic_state = mySpecs[0].lic_State;
                lic_clientNum = mySpecs[0].lic_ClientNum;
            }

            // Edit and insert forms: the form's own Update and Cancel buttons are shown and every
            // list is filled before stored values are reselected.
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem editedItem = (GridEditableItem)e.Item;
                System.Web.UI.WebControls.Button btnUpdate1 = (System.Web.UI.WebControls.Button)editedItem.FindControl("btnUpdate");
                btnUpdate1.Visible = true;

                System.Web.UI.WebControls.Button btnCancel = (System.Web.UI.WebControls.Button)editedItem.FindControl("btnCancel");
                btnCancel.Visible = true;
                //
                // AutoSequenceID
                System.Web.UI.WebControls.HiddenField hdn_AutoSequenceID = (System.Web.UI.WebControls.HiddenField)editedItem.FindControl("hdn_AutoSequenceID");
                // An empty hidden AutoSequenceID becomes 0 and is written back; a non-numeric
                // value, or one outside the Int16 range of -32768 to 32767, throws in
                // Convert.ToInt16.
                Int16 temp_AutoSequenceID = 0;
                if (hdn_AutoSequenceID.Value.Length > 0)
                {
                    temp_AutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);
                }
                else
                {
                    temp_AutoSequenceID = 0;
                }
                hdn_AutoSequenceID.Value = temp_AutoSequenceID.ToString();

                // Gender
                System.Web.UI.WebControls.HiddenField hdn_Gender = (System.Web.UI.WebControls.HiddenField)editedItem.FindControl("hdn_Gender");
                System.Web.UI.WebControls.DropDownList ddl_gender = (System.Web.UI.WebControls.DropDownList)editedItem.FindControl("ddl_gender");
                // Gender options depend on the school year, license state and client number found
                // above; the list uses Value and Text columns from the returned source.
                ddl_gender.DataSource = Person.GetZENRETIXGendersLongDescription(year_school_num_out, lic_state, lic_clientNum, myConnection);
                ddl_gender.DataValueField = "Value";
                ddl_gender.DataTextField = "Text";
                ddl_gender.DataBind();
                if (hdn_Gender.Value.Length > 0 || !hdn_Gender.Value.Equals("-"))
                {
                    ddl_gender.SelectedValue = hdn_Gender.Value;
                }

                // Grade
                System.Web.UI.WebControls.HiddenField hdn_Grade = (System.Web.UI.WebControls.HiddenField)editedItem.FindControl("hdn_Grade");
                System.Web.UI.WebControls.DropDownList ddl_gradeLevel = (System.Web.UI.WebControls.DropDownList)editedItem.FindControl("ddl_gradeLevel");
                if (hdn_Grade.Value.Length >= 0)
                {
                    ddl_gradeLevel.SelectedValue = hdn_Grade.Value;
                }

                // DateofBirth onblur for the textbox
                System.Web.UI.WebControls.TextBox txt_Child_birth_date = (System.Web.UI.WebControls.TextBox)editedItem.FindControl("txt_New_birth_date");
                // Adds a browser-side IsDate check on blur, passing the textbox's rendered
                // ClientID so the script can find this row's box.
                txt_Child_birth_date.Attributes.Add("onblur", "return IsDate('" + txt_Child_birth_date.ClientID.ToString() + "');");

                System.Web.UI.WebControls.HiddenField hdnEditLanguage = (System.Web.UI.WebControls.HiddenField)editedItem.FindControl("hdn_language");
                Telerik.Web.UI.RadComboBox txt_Child_language = (Telerik.Web.UI.RadComboBox)editedItem.FindControl("wc_language");
                string str_sql;
                // MN licenses read the MN language table with MN codes. All others read the ISO
                // table, where each name is joined with its optional note and DISTINCT drops
                // repeated rows.
                if (lic_State == "MN")
                {
                    // get language list from DE
                    string MN_LIST = "static_languages_mn";
                    str_sql = "SELECT CAST(LanguageCodeMN AS CHAR) AS languageCode , LanguageNameMN as languageName FROM " + MN_LIST + "  ORDER BY LanguageNameMN;";
                }
                else
                {
                    string ISO_LIST = "static_languages_iso";
                str_sql = "SELECT DISTINCT LanguageCodeISO AS languageCode , TRIM(CONCAT(LanguageNameISO,' ',IFNULL(Note, ''))) as languageName FROM " + ISO_LIST + "  ORDER BY LanguageNameISO;";
                }
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(str_sql);

                // Both the value and text fields are the language name, so the saved HomeLanguage
                // is a name rather than a code, and the defaults below select by name.
                txt_Child_language.DataSource = dt;
                txt_Child_language.DataValueField = "languageName";
                txt_Child_language.DataTextField = "languageName";
                txt_Child_language.DataBind();

                //
                // Labels of table header for parent language
                System.Web.UI.WebControls.Label lbl_New_first_name = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_New_first_name");
                System.Web.UI.WebControls.Label lbl_New_middle_name = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_New_middle_name");
                System.Web.UI.WebControls.Label lbl_New_last_name = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_New_last_name");
                System.Web.UI.WebControls.Label lbl_New_Grade = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_New_Grade");
                System.Web.UI.WebControls.Label lbl_gender = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_gender");
                System.Web.UI.WebControls.Label lbl_birth_date = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_birth_date");
                System.Web.UI.WebControls.Label lbl_language = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_language");
                System.Web.UI.WebControls.Label lbl_MSPhone = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_cell_number");

                // IEP504
                System.Web.UI.WebControls.HiddenField hdn_IEP504 = (System.Web.UI.WebControls.HiddenField)editedItem.FindControl("hdn_IEP504");
                System.Web.UI.WebControls.CheckBox cb_IEP504 = (System.Web.UI.WebControls.CheckBox)editedItem.FindControl("cb_IsIEP504");
                System.Web.UI.WebControls.Label lbl_IEP504 = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_IEP504");

                // Previous School Info
                System.Web.UI.WebControls.Label lbl_PreviousSchoolName = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_PreviousSchoolName");
                System.Web.UI.WebControls.Label lbl_PreviousSchoolCity = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_PreviousSchoolCity");
                System.Web.UI.WebControls.Label lbl_PreviousSchoolState = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_PreviousSchoolState");
                System.Web.UI.WebControls.Label lbl_PreviousSchoolWebSite = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_PreviousSchoolWebSite");
                System.Web.UI.WebControls.HiddenField hdn_PreviousSchoolState = (System.Web.UI.WebControls.HiddenField)editedItem.FindControl("hdn_PreviousSchoolState");
                System.Web.UI.WebControls.DropDownList ddl_PreviousSchoolState = (System.Web.UI.WebControls.DropDownList)editedItem.FindControl("ddl_PreviousSchoolState");
                // IsIEP504 is stored as text, so the hidden field holds "1" for a checked row; a
                // non-empty, non-numeric value would throw in Convert.ToInt16.
                if (hdn_IEP504.Value.Length > 0 && Convert.ToInt16(hdn_IEP504.Value) == 1)
                {
                    cb_IEP504.Checked = true;
                }

                // Same state list as the primary contact with '-' appended. A stored
                // previous-school state wins; otherwise lic_State is preselected, and an empty
                // lic_State selects the '-' item because its value is empty.
                DataTable myStates = PrireTia.Common.LoadStates();
                ddl_PreviousSchoolState.DataValueField = "StateCode";
                ddl_PreviousSchoolState.DataTextField = "StateCode";
                ddl_PreviousSchoolState.DataSource = myStates;
                ddl_PreviousSchoolState.DataBind();
                ddl_PreviousSchoolState.Items.Add(new ListItem("-", ""));
                if (hdn_PreviousSchoolState.Value.Length > 0)
                {
                    ddl_PreviousSchoolState.SelectedValue = hdn_PreviousSchoolState.Value;
                }
                else
                {
                    ddl_PreviousSchoolState.SelectedValue = lic_State;
                }

                // Parent Language
                if (parent_language == "es")
                {
                    lbl_New_first_name.Text = "Primer nombre:";
                    lbl_New_middle_name.Text = "Segundo nombre:";
                    lbl_New_last_name.Text = "Apellido:";
                    lbl_New_Grade.Text = "Grado:";
                    lbl_gender.Text = "Género:";
                    lbl_birth_date.Text = "Fecha de nacimiento:";
                    lbl_language.Text = "Idioma en casa:";
                    lbl_MSPhone.Text = "Teléfono celular del estudiante:";
                    lbl_IEP504.Text = "¿IEP o 504?";
                    lbl_PreviousSchoolName.Text = "Nombre de la escuela anterior:";
                    lbl_PreviousSchoolCity.Text = "Ciudad de la escuela anterior:";
                    lbl_PreviousSchoolState.Text = "Estado de la escuela anterior:";
                    lbl_PreviousSchoolWebSite.Text = "Sitio web de la escuela anterior:";
                    btnUpdate1.Text = "Salvar";
                    btnCancel.Text = "Cancelar";
                }

                // A language already on the row is selected again by name. A new row gets
                // "Spanish; Castilian" when parent_language is es and "English" otherwise, both as
                // value and as displayed text.
                if (hdnEditLanguage.Value.Length > 0)
                {
                    txt_Child_language.SelectedValue = hdnEditLanguage.Value;
                    txt_Child_language.Text = hdnEditLanguage.Value;
                }
                else
                {
                    if (parent_language == "es")
                    {
                        txt_Child_language.SelectedValue = "Spanish; Castilian";
                        txt_Child_language.Text = "Spanish; Castilian";
                    }
                    else
                    {
                        txt_Child_language.SelectedValue = "English";
                        txt_Child_language.Text = "English";
                    }
                }

            }
            // change command buttons to language
            if (e.Item is GridDataItem && !e.Item.IsInEditMode)
            {
                // View rows: the per-row Update and Cancel link buttons are hidden, and two grade
                // codes are shown as words.
                GridDataItem gridItem = (GridDataItem)e.Item as GridDataItem;

                // hide update/cancel command buttons
                System.Web.UI.WebControls.LinkButton Update_button = (System.Web.UI.WebControls.LinkButton)gridItem["UpdateCommandColumn"].Controls[0];
                Update_button.Visible = false;

                System.Web.UI.WebControls.LinkButton Cancel_button = (System.Web.UI.WebControls.LinkButton)gridItem["CancelCommandColumn"].Controls[0];
                Cancel_button.Visible = false;

                System.Web.UI.WebControls.Label lblGrade_Level = (System.Web.UI.WebControls.Label)gridItem.FindControl("lbl_New_Grade");
                // Grade 0 displays as Kindergarten and 20 as Early Childhood; any other grade
                // shows its number unchanged. Only the label changes, not the stored value.
                if (lblGrade_Level.Text.Equals("0"))
                {
                    lblGrade_Level.Text = "Kindergarten";
                }
                else if (lblGrade_Level.Text.Equals("20"))
                {
                    lblGrade_Level.Text = "Early Childhood";
                }

                // Spanish captions for the per-row buttons, even though they are hidden just
                // above.
                if (parent_language == "es")
                {
                    Update_button.Text = "Salvar";
                    Cancel_button.Text = "Cancelar";
                }


            }
            // change column headers to parent language
            else if (e.Item is GridHeaderItem)
            {
                // Header captions are replaced by unique column name for es; the DateOfBirth
                // header also states the expected m/d/yyyy order.
                GridHeaderItem headerItem = (GridHeaderItem)e.Item as GridHeaderItem;
                //header parent lanuage
                if (parent_language == "es")
                {
                    headerItem["FirstName"].Text = "Primer nombre:";
                    headerItem["Middlename"].Text = "Segundo nombre:";
                    headerItem["Lastname"].Text = "Apellido:";
                    headerItem["Grade"].Text = "Grado:";
                    headerItem["DateOfBirth"].Text = "Fecha de nacimiento (m/d/yyyy):";
                    headerItem["gender"].Text = "Género:";
                }
            }

        }
        
        /// <summary>
        /// event handler for event when user clicks save on the children grid
        /// </summary>
        /// <param name="Event">grid command event</param>
        /// <param name="itemRow">item level</param>
        protected void rgv_Children_ItemUpdated(Telerik.Web.UI.GridCommandEventArgs Event, Telerik.Web.UI.GridItem itemRow)
        {

            // Reads the hidden AutoSequenceID the same way ItemDataBound does, giving 0 when it is
            // empty.
            System.Web.UI.WebControls.HiddenField hdn_AutoSequenceID = (System.Web.UI.WebControls.HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
            Int16 temp_AutoSequenceID = 0;
            if (hdn_AutoSequenceID.Value.Length > 0)
            {
                temp_AutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);
            }
            else
            {
                temp_AutoSequenceID = 0;
            }

            // Validation runs field by field in a fixed order: first name, last name, grade, birth
            // date, gender, previous-school state. The first failure registers a JavaScript alert,
            // sets Event.Canceled so rgv_Children_ItemCommand keeps edit mode, and returns before
            // anything is written.
            System.Web.UI.WebControls.TextBox txt_Child_first_name = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_New_first_name");
            // Student first name cannot be empty
            string Child_first_name = txt_Child_first_name.Text;
            // Names are not trimmed before this check, so a name made only of spaces passes it.
            if (Child_first_name.Length <= 0)
            {
                string script = "<script language='javascript'>alert('Please Enter a First Name.'); </script>";
                // Every check reuses the script key NameLength, but only one alert is registered
                // per request because the method returns right after it.
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }

            System.Web.UI.WebControls.TextBox txt_Child_middle_name = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt__New_middle_name");
            // Middle name is optional and taken as typed.
            string Child_middle_name = txt_Child_middle_name.Text;


            System.Web.UI.WebControls.TextBox txt_Child_last_name = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_New_last_name");
            string Child_last_name = txt_Child_last_name.Text;
            if (Child_last_name.Length <= 0)
            {
                string script = "<script language='javascript'>alert('Please Enter a Last Name.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }

            System.Web.UI.WebControls.DropDownList ddl_Child_gradeLevel = (System.Web.UI.WebControls.DropDownList)itemRow.FindControl("ddl_gradeLevel");
            Int16 Child_gradeLevel = 0;
            if (ddl_Child_gradeLevel.SelectedValue.Length > 0)
            {
                // The selected grade is parsed into Int16, for example "5" gives 5, and is stored
                // back as text in the untyped Grade column.
                Child_gradeLevel = Convert.ToInt16(ddl_Child_gradeLevel.SelectedValue);
            }
            else
            {
                string script = "<script language='javascript'>alert('Please Enter a Grade Level.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }

            // Child Birthday cannot be empty
            System.Web.UI.WebControls.TextBox txt_Child_birth_date = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_New_birth_date");
            // The birth date is trimmed and only checked for emptiness here; its format is left to
            // the IsDate check in the browser and to ReformatDateForMySQL at save time.
            string Child_birth_date = txt_Child_birth_date.Text.Trim();
            if (Child_birth_date == "")
            {
                string script = "<script language='javascript'>alert('Please Enter a Date of Birth.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }


            System.Web.UI.WebControls.DropDownList ddl_Child_gender = (System.Web.UI.WebControls.DropDownList)itemRow.FindControl("ddl_gender");
            string Child_gender = ddl_Child_gender.SelectedValue;
            // Both an empty value and the '-' placeholder count as no gender chosen.
            if (Child_gender.Length <= 0 || Child_gender.Equals("-"))
            {
                string script = "<script language='javascript'>alert('Please Select a Gender.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }

            Telerik.Web.UI.RadComboBox cbx_Child_language = (Telerik.Web.UI.RadComboBox)itemRow.FindControl("wc_language");
            // Home language is optional; the combo box's selected value, a language name, is taken
            // as is.
            string Child_language = cbx_Child_language.SelectedValue;

            // Previous School Info
            System.Web.UI.WebControls.TextBox txt_PreviousSchoolName = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_PreviousSchoolName");
            string PreviousSchoolName = txt_PreviousSchoolName.Text;
            System.Web.UI.WebControls.CheckBox cb_IEP504 = (System.Web.UI.WebControls.CheckBox)itemRow.FindControl("cb_IsIEP504");
            // Convert.ToInt16 on a bool gives 1 for checked and 0 for unchecked.
            Int16 IEP504 = Convert.ToInt16(cb_IEP504.Checked);
            System.Web.UI.WebControls.TextBox txt_cell_number = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_cell_number");
            string cell_number = txt_cell_number.Text;

            System.Web.UI.WebControls.TextBox txt_PreviousSchoolCity = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_PreviousSchoolCity");
            string PreviousSchoolCity = txt_PreviousSchoolCity.Text;
            System.Web.UI.WebControls.TextBox txt_PreviousSchoolWebSite = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_PreviousSchoolWebSite");
            string PreviousSchoolWebSite = txt_PreviousSchoolWebSite.Text;
            System.Web.UI.WebControls.DropDownList ddl_PreviousSchoolState = (System.Web.UI.WebControls.DropDownList)itemRow.FindControl("ddl_PreviousSchoolState");
            string PreviousSchoolState = ddl_PreviousSchoolState.SelectedValue;
            // Previous-school state is required: the appended '-' item has an empty value, so
            // leaving it selected fails this check. This alert uses its own script key.
            if (PreviousSchoolState.Length <= 0 || PreviousSchoolState.Equals("-"))
            {
                string script = "<script language='javascript'>alert('Please Select a State.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "previousSchoolState", script, false);
                Event.Canceled = true;
                return;
            }
            // myRowIndex is never changed in this method, so every child appended below gets
            // RowIndex 0.
            Int16 myRowIndex = 0;
            int gridIndex = itemRow.ItemIndex;
            // A non-negative ItemIndex means an existing row was edited and is overwritten in
            // place at that grid position; a negative index is treated as the insert form and
            // appends a new row.
            if (itemRow.ItemIndex >= 0)
            {
                #region "send data to data table"

                dt_NewChildren.Rows[itemRow.ItemIndex]["FirstName"] = Child_first_name;
                dt_NewChildren.Rows[itemRow.ItemIndex]["Middlename"] = Child_middle_name;
                dt_NewChildren.Rows[itemRow.ItemIndex]["Lastname"] = Child_last_name;
                dt_NewChildren.Rows[itemRow.ItemIndex]["Grade"] = Child_gradeLevel;
                dt_NewChildren.Rows[itemRow.ItemIndex]["DateOfBirth"] = Child_birth_date;
                dt_NewChildren.Rows[itemRow.ItemIndex]["gender"] = Child_gender;
                dt_NewChildren.Rows[itemRow.ItemIndex]["CellPhoneNumber"] = cell_number;
                dt_NewChildren.Rows[itemRow.ItemIndex]["HomeLanguage"] = Child_language;
                dt_NewChildren.Rows[itemRow.ItemIndex]["PreviousSchoolName"] = PreviousSchoolName;
                dt_NewChildren.Rows[itemRow.ItemIndex]["PreviousSchoolCity"] = PreviousSchoolCity;
                dt_NewChildren.Rows[itemRow.ItemIndex]["PreviousSchoolState"] = PreviousSchoolState;
                dt_NewChildren.Rows[itemRow.ItemIndex]["PreviousSchoolWebSite"] = PreviousSchoolWebSite;
                dt_NewChildren.Rows[itemRow.ItemIndex]["IsIEP504"] = IEP504;

                #endregion
            }
            else
            {
                #region  "add a row in the children grid of the page"
                // NewRow only creates a row with the table's columns; it joins the table when
                // Rows.Add runs, and because the session holds this same table object, no
                // assignment back to dt_NewChildren is needed.
                DataRow dr = dt_NewChildren.NewRow();
                dr["RowIndex"] = myRowIndex;
                dr["FirstName"] = Child_first_name;
                dr["Middlename"] = Child_middle_name;
                dr["Lastname"] = Child_last_name;
                dr["Grade"] = Child_gradeLevel;
                dr["DateOfBirth"] = Child_birth_date;
                dr["gender"] = Child_gender;
                dr["CellPhoneNumber"] = cell_number;
                dr["HomeLanguage"] = Child_language;
                dr["PreviousSchoolName"] = PreviousSchoolName;
                dr["PreviousSchoolCity"] = PreviousSchoolCity;
                dr["PreviousSchoolState"] = PreviousSchoolState;
                dr["PreviousSchoolWebSite"] = PreviousSchoolWebSite;
                dr["IsIEP504"] = IEP504;
                dt_NewChildren.Rows.Add(dr);
                #endregion
            }

            // prepare the grid to be regular view/no edit mode
            LoadNewChildren(false);
            // After the rebind, Edit and Delete are shown again. The caller restores both Add
            // buttons and Save only when this method did not set Event.Canceled.
            rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_Children.MasterTableView.Rebind();
            rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;

        }
        
        /// <summary>
        /// to load the children grid as simple data as view item, set addRow = false
        /// to load the children grid as adding an additional row, set addRow = true
        /// </summary>
        /// <param name="add_Row">add an empty row to the children grid</param>
        protected void LoadNewChildren(bool add_Row)
        {
            // With add_Row true, a blank row with default language, previous-school state and
            // IsIEP504 0 is appended and the grid is rebound with Edit and Delete hidden. This
            // class calls it only with false, which just rebinds from the session table and clears
            // edit indexes.
            Int16 myRowIndex = 0;
            if (add_Row)
            {
                if (dt_NewChildren.Rows.Count > 0)
                {
                    // The blank row's RowIndex is the last existing index: with 3 rows it is 2,
                    // and with 0 rows it stays 0.
                    myRowIndex = (Int16)(dt_NewChildren.Rows.Count - 1);
                }

                DataRow dr = dt_NewChildren.NewRow();
                dr["RowIndex"] = myRowIndex;
                dr["FirstName"] = "";
                dr["Middlename"] = "";
                dr["Lastname"] = "";
                dr["HomeLanguage"] = "English";
                dr["PreviousSchoolState"] = lic_State;
                dr["IsIEP504"] = 0;
                dr["CellPhoneNumber"] = "";
                // The default home language follows parent_language: Spanish for es, English
                // otherwise.
                if (parent_language == "es")
                {
                    dr["HomeLanguage"] = "Spanish";
                }
                dt_NewChildren.Rows.Add(dr);

                rgv_Children.DataSource = dt_NewChildren;
                rgv_Children.DataBind();
                rgv_Children.EditIndexes.Clear();
                rgv_Children.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgv_Children.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgv_Children.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_Children.MasterTableView.Rebind();
            }
            else
            {

                // Binding to the session table, clearing edit indexes and rebinding takes every
                // row out of edit mode; callers that want an open row mark it afterwards.
                rgv_Children.DataSource = dt_NewChildren;
                rgv_Children.DataBind();
                rgv_Children.EditIndexes.Clear();
                rgv_Children.Rebind();
            }
        }
        /// <summary>
        /// change language event for student page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddl_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the new choice in a one-year cookie and in the session, then reloads the same
            // URL so the page is built again on a fresh first request with that language.
            HttpCookie languageCookie = new HttpCookie("Default_Parent_Language_Cookie");
            languageCookie.Value = ddl_language.SelectedValue;
            languageCookie.Expires = DateTime.Now.AddYears(1);
            Response.SetCookie(languageCookie);
            Session["DefaultLanguage"] = languageCookie.Value;
            // Redirect with the default endResponse ends this request here, so nothing else in the
            // page lifecycle runs for this postback.
            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// load a blank text box for parent contact with sms
        /// </summary>
        protected void LoadContactFieldData()
        {
            // Reads the SMS settings once; IsEnabled and IsSMSOnly are passed through
            // Convert.ToBoolean, so they must hold values it accepts.
            PhoneSMSSettings currentSettings = PhoneSMS.LoadSettings();
            // Hide contact phone details and disclaimer if the client is not subscribed to SMS service, else show them.
            if (!Convert.ToBoolean(currentSettings.IsEnabled))
            {
                // SMS not enabled: both phone messaging panels and the disclaimer tooltip are
                // hidden.
                pnl_phoneSMS1.Visible = false;
                pnl_phoneSMS2.Visible = false;
                RT_Disclaimer.Visible = false;
            }
            else
            {
                // Show checkboxes that are allowed for client by their functionality level
                if (Convert.ToBoolean(currentSettings.IsSMSOnly))
                {
                    // SMS-only clients get just the SMS box on each phone; the emergency, student
                    // and general-info boxes are hidden.
                    pnl_phoneSMS1.Visible = true;
                    cb_phone_IsSMS_1.Visible = true;
                    cb_phone_IsEmergency_1.Visible = false;
                    cb_phone_IsStudentRelated_1.Visible = false;
                    cb_phone_IsGeneralInfo_1.Visible = false;
                    pnl_phoneSMS2.Visible = true;
                    cb_phone_IsSMS_2.Visible = true;
                    cb_phone_IsEmergency_2.Visible = false;
                    cb_phone_IsStudentRelated_2.Visible = false;
                    cb_phone_IsGeneralInfo_2.Visible = false;
                }
                // Hide the phone messaging panels
                pnl_phoneSMS1.Visible = false;
                // In every enabled case both panels end up hidden, after the checkbox visibility
                // above has been set.
                pnl_phoneSMS2.Visible = false;
            }
            // Each primary contact input, including the phone id boxes and all eight flag boxes,
            // gets the browser-side handleFormChanged handler on change.
            txt_title_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_relationship_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_last_name_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_first_name_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_address_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_address2_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_city_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_zip_pc.Attributes.Add("onchange", "handleFormChanged();");
            ddl_states_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_email1_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_email2_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_1_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_1_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_1_pc.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_1.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_1.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_1.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_1.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_2_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_2_pc.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_2_pc.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_2.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_2.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_2.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_2.Attributes.Add("onchange", "handleFormChanged();");
        }

        /// <summary>
        /// save new enrollment in new_family_enrollment dbs in parent data
        /// </summary>
        protected void Save_Enrollment()
        {
            // The order matters: InsertNewEnrollmentForm runs first because its id links every
            // contact and student row to this submission. The primary contact then gets ContactID
            // 1, extra contacts 2 upward, and the children follow.
            int EnrollmentAutoSequenceID = InsertNewEnrollmentForm();
            SaveNewPrimaryContactInfo(EnrollmentAutoSequenceID);
            SaveAditionalContactsInfo(EnrollmentAutoSequenceID);
            SaveNewStudents(EnrollmentAutoSequenceID);
            
            // reset the form for a new enrollment submission
            ResetForm();
            // ResetForm has already cleared both session tables, so a later enrollment in the same
            // session starts empty. Response.Redirect with the default endResponse ends the
            // request here.
            string redirect = "New_Family_Enrollment_Completed.aspx";
            Response.Redirect(redirect);
        }
        
        /// <summary>
        /// event when user clicks generate new code for Captcha on the front end
        /// </summary>
        /// <param name="sender"> refreshCaptcha button on popup</param>
        /// <param name="e"></param>
        protected void lbl_refreshCaptcha_Click(object sender, EventArgs e)
        {
            // Set Correct Answers
            Session["CaptchaCode"] = RadCaptcha.CaptchaImage.Text;

        }
        
        /// <summary>
        /// event handler if user tries to save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">captcha validate event to see if user has provided valid input, result of event can be found using e.IsValid</param>
        protected void CaptchaValidateSave(object sender, Telerik.Web.UI.CaptchaValidateEventArgs e)
        {

            // Prevent RadCaptcha from checking the response on every reload.
            e.CancelDefaultValidation = true;
            // Get the correct answer from the session variable.
            string correctAnswer = Session["CaptchaCode"].ToString().ToUpper();
            // Compare the user response with the correct answer.
            if (txt_ValdiationCaptcha.Text.ToUpper().Equals(correctAnswer))
            {
                // If there is a match mark the CPO as valid.
                e.IsValid = true;
                // Change the captcha image to show something is right.
                RadCaptcha.CaptchaImage.ImageCssClass = "imgCorrectCode";

                // clear out the validationCaptcha
                txt_ValdiationCaptcha.Text = "";

                // Save Enrollment Form if user passes the validation.
                Save_Enrollment();
            }
            else
            {
                // If there is no match mark the CPO as invalid.
                e.IsValid = false;
                // Change the captcha image to show something is wrong.
                RadCaptcha.CaptchaImage.ImageCssClass = "imgWrongCode";
                // The entry box is emptied on both outcomes, and the comparison above ignores case
                // because both sides are upper-cased. Save_Enrollment ends the request with its
                // redirect, so the session copy update that follows only runs after a wrong
                // answer.
                txt_ValdiationCaptcha.Text = "";
            }

            // Since we are canceling the default validation we need to make sure to generate a new captcha image after each validation.
            Session["CaptchaCode"] = RadCaptcha.CaptchaImage.Text;
        }
        /// <summary>
        /// produce a new row index in the IncomingEnrollmentForm table
        /// </summary>
        /// <returns>row index </returns>
        protected int InsertNewEnrollmentForm()
        {

            string EnrollmentForm_Table = "IncomingEnrollmentForms";
            // Creates the parent row holding only the submit time; the id returned by
            // DataAccess.RunInsertTranReturnIdentity links every contact and student row of this
            // enrollment.
            int EnrollmentAutoSequenceID = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + EnrollmentForm_Table + " (SubmitDate) VALUES (NOW());");

            return EnrollmentAutoSequenceID;
        }

        /// <summary>
        /// save the additional contacts into IncomingNewContacts
        /// </summary>
        /// <param name="EnrollmentAutoSequenceID">a unique id that link to the Family Enrollment form that was submitted.</param>
        protected void SaveAditionalContactsInfo(int EnrollmentAutoSequenceID)
        {
            // ContactID is raised before each insert, so extra contacts are numbered after the
            // primary contact in table order: two rows give IDs 2 and 3.
            int ContactID = 1; // primary contact is 1, 
            string Contact_Table = "IncomingNewContacts";
            // One insert per row of the session table; an empty table writes no extra contact
            // rows.
            foreach (DataRow dr in dt_AdditionalContacts.Rows)
            {
                ContactID++;
                #region assign variables
                // Relationship is passed through as trimmed text; rows reach this table only after
                // rgv_AdditionalContacts_ItemUpdated required it to be non-empty.
                string Contact_Relationship = dr["Relationship"].ToString().Trim();
                // Fields the contact grid does not collect are fed an empty string, so each
                // becomes the NULL marker and is stored as DBNull.
                string Contact_title = ChangeBlankToNULL("");
                string Contact_first_name = ChangeBlankToNULL(
                    Common_thread_safe.StringCleaner(dr["ContactFirstName"].ToString().Trim()));
                string Contact_last_name = ChangeBlankToNULL(
                    Common_thread_safe.StringCleaner(dr["ContactLastname"].ToString().Trim()));
                string Contact_address = ChangeBlankToNULL(
                    Common_thread_safe.StringCleaner(dr["Address"].ToString().Trim()));
                string Contact_address2 = ChangeBlankToNULL("");
                string Contact_city = ChangeBlankToNULL(
                    Common_thread_safe.StringCleaner(dr["City"].ToString().Trim()));
                string Contact_state_code = ChangeBlankToNULL(
                    Common_thread_safe.StringCleaner(dr["State"].ToString().Trim()));
                string Contact_zip = ChangeBlankToNULL(
                    Common_thread_safe.StringCleaner(dr["Zip"].ToString().Trim()));
                string Contact_email1 = ChangeBlankToNULL(
                    Common_thread_safe.StringCleaner(dr["Email1"].ToString().Trim()));
                string Contact_email2 = ChangeBlankToNULL("");
                string Contact_email3 = ChangeBlankToNULL("");
                string Contact_email4 = ChangeBlankToNULL("");
                string Contact_email5 = ChangeBlankToNULL("");
                string Contact_email6 = ChangeBlankToNULL("");
                string Contact_email7 = ChangeBlankToNULL("");
                string Contact_email8 = ChangeBlankToNULL("");
                string Contact_phoneNum1 = ChangeBlankToNULL(
                    Common_thread_safe.StringCleaner(dr["Phone1"].ToString().Trim()));
                // Both branches of each flag expression give 0, so every messaging flag of an
                // extra contact is stored as 0, and each phone description becomes DBNull whether
                // or not a number exists.
                int Contact_phoneIsSMS1 = Contact_phoneNum1 != "NULL" ? 0 : 0;
                int Contact_phoneIsEmergency1 = Contact_phoneNum1 != "NULL" ? 0 : 0;
                int Contact_phoneIsStudentRelated1 = Contact_phoneNum1 != "NULL" ? 0 : 0;
                int Contact_phoneIsGeneralInfo1 = Contact_phoneNum1 != "NULL" ? 0 : 0;
                string Contact_phoneDesc1 = Contact_phoneNum1 != "NULL" ? ChangeBlankToNULL("") : "NULL";
                string Contact_phoneNum2 = ChangeBlankToNULL("");
                int Contact_phoneIsSMS2 = Contact_phoneNum2 != "NULL" ? 0 : 0;
                int Contact_phoneIsEmergency2 = Contact_phoneNum2 != "NULL" ? 0 : 0;
                int Contact_phoneIsStudentRelated2 = Contact_phoneNum2 != "NULL" ? 0 : 0;
                int Contact_phoneIsGeneralInfo2 = Contact_phoneNum2 != "NULL" ? 0 : 0;
                string Contact_phoneDesc2 = Contact_phoneNum2 != "NULL" ? ChangeBlankToNULL("") : "NULL";
                string Contact_phoneNum3 = ChangeBlankToNULL("");
                int Contact_phoneIsSMS3 = Contact_phoneNum3 != "NULL" ? 0 : 0;
                int Contact_phoneIsEmergency3 = Contact_phoneNum3 != "NULL" ? 0 : 0;
                int Contact_phoneIsStudentRelated3 = Contact_phoneNum3 != "NULL" ? 0 : 0;
                int Contact_phoneIsGeneralInfo3 = Contact_phoneNum3 != "NULL" ? 0 : 0;
                string Contact_phoneDesc3 = Contact_phoneNum3 != "NULL" ? ChangeBlankToNULL("") : "NULL";
                string Contact_phoneNum4 = ChangeBlankToNULL("");
                int Contact_phoneIsSMS4 = Contact_phoneNum4 != "NULL" ? 0 : 0;
                int Contact_phoneIsEmergency4 = Contact_phoneNum4 != "NULL" ? 0 : 0;
                int Contact_phoneIsStudentRelated4 = Contact_phoneNum4 != "NULL" ? 0 : 0;
                int Contact_phoneIsGeneralInfo4 = Contact_phoneNum4 != "NULL" ? 0 : 0;
                string Contact_phoneDesc4 = Contact_phoneNum4 != "NULL" ? ChangeBlankToNULL("") : "NULL";
                string Contact_phoneNum5 = ChangeBlankToNULL("");
                int Contact_phoneIsSMS5 = Contact_phoneNum5 != "NULL" ? 0 : 0;
                int Contact_phoneIsEmergency5 = Contact_phoneNum5 != "NULL" ? 0 : 0;
                int Contact_phoneIsStudentRelated5 = Contact_phoneNum5 != "NULL" ? 0 : 0;
                int Contact_phoneIsGeneralInfo5 = Contact_phoneNum5 != "NULL" ? 0 : 0;
                string Contact_phoneDesc5 = Contact_phoneNum5 != "NULL" ? ChangeBlankToNULL("") : "NULL";
                string Contact_phoneNum6 = ChangeBlankToNULL("");
                int Contact_phoneIsSMS6 = Contact_phoneNum6 != "NULL" ? 0 : 0;
                int Contact_phoneIsEmergency6 = Contact_phoneNum6 != "NULL" ? 0 : 0;
                int Contact_phoneIsStudentRelated6 = Contact_phoneNum6 != "NULL" ? 0 : 0;
                int Contact_phoneIsGeneralInfo6 = Contact_phoneNum6 != "NULL" ? 0 : 0;
                string Contact_phoneDesc6 = Contact_phoneNum6 != "NULL" ? ChangeBlankToNULL("") : "NULL";
                string Contact_phoneNum7 = ChangeBlankToNULL("");
                int Contact_phoneIsSMS7 = Contact_phoneNum7 != "NULL" ? 0 : 0;
                int Contact_phoneIsEmergency7 = Contact_phoneNum7 != "NULL" ? 0 : 0;
                int Contact_phoneIsStudentRelated7 = Contact_phoneNum7 != "NULL" ? 0 : 0;
                int Contact_phoneIsGeneralInfo7 = Contact_phoneNum7 != "NULL" ? 0 : 0;
                string Contact_phoneDesc7 = Contact_phoneNum7 != "NULL" ? ChangeBlankToNULL("") : "NULL";
                string Contact_phoneNum8 = ChangeBlankToNULL("");
                int Contact_phoneIsSMS8 = Contact_phoneNum8 != "NULL" ? 0 : 0;
                int Contact_phoneIsEmergency8 = Contact_phoneNum8 != "NULL" ? 0 : 0;
                int Contact_phoneIsStudentRelated8 = Contact_phoneNum8 != "NULL" ? 0 : 0;
                int Contact_phoneIsGeneralInfo8 = Contact_phoneNum8 != "NULL" ? 0 : 0;
                string Contact_phoneDesc8 = Contact_phoneNum8 != "NULL" ? ChangeBlankToNULL("") : "NULL";
                // The single family comment from txt_comment is stored on every extra contact row
                // as well as on the primary contact row.
                string Contact_comment = ChangeBlankToNULL(Common_thread_safe.StringCleaner(txt_comment.Text.Trim()));
                #endregion

                MySqlCommand aCommand = new MySqlCommand();
                // Only ContactID, the enrollment id and the 0 or 1 flags are joined into the SQL
                // text, and all are integers formatted here; every text value goes in as a
                // parameter. The eight PhoneType columns get a literal NULL.
                aCommand.CommandText =
                            "INSERT INTO " + Contact_Table
                            + " (ContactID , DateTime , EnrollmentAutoSequenceID , Relationship "
                                    + ", Title"
                                    + ", FirstName , LastName"
                                    + ", Address , Address2"
                                    + ", City"
                                    + ", State"
                                    + ", Zip"
                                    + ", Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8"
                                    + ", Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8"
                                    + ", PhoneType1, PhoneType2, PhoneType3, PhoneType4, PhoneType5, PhoneType6, PhoneType7, PhoneType8"
                                    + ", Description1, Description2, Description3, Description4, Description5, Description6, Description7, Description8"
                                    + ", IsSMS1, IsSMS2, IsSMS3, IsSMS4, IsSMS5, IsSMS6, IsSMS7, IsSMS8"
                                    + ", IsEmergency1, IsEmergency2, IsEmergency3, IsEmergency4, IsEmergency5, IsEmergency6, IsEmergency7, IsEmergency8"
                                    + ", IsStudentRelated1, IsStudentRelated2, IsStudentRelated3, IsStudentRelated4, IsStudentRelated5, IsStudentRelated6, IsStudentRelated7, IsStudentRelated8"
                                    + ", IsGeneralInfo1, IsGeneralInfo2, IsGeneralInfo3, IsGeneralInfo4, IsGeneralInfo5, IsGeneralInfo6, IsGeneralInfo7, IsGeneralInfo8"
                                    + ", Comment ) "
                                + "VALUES ("
                                + ContactID.ToString() + ", NOW(), "
                                + EnrollmentAutoSequenceID.ToString()
                                    + ", @Relationship"
                                    + ", @title"
                                    + ", @first_name, @last_name"
                                    + ", @address, @address2"
                                    + ", @city"
                                    + ", @state_code"
                                    + ", @zip"
                                    + ", @email1, @email2, @email3, @email4, @email5, @email6, @email7, @email8"
                                    + ", @phoneNum1, @phoneNum2, @phoneNum3, @phoneNum4, @phoneNum5, @phoneNum6, @phoneNum7, @phoneNum8"
                                    + ",NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL"
                                    + ", @phoneDesc1, @phoneDesc2, @phoneDesc3, @phoneDesc4, @phoneDesc5, @phoneDesc6, @phoneDesc7, @phoneDesc8" 
                                    + ", " + Contact_phoneIsSMS1.ToString() + ", " + Contact_phoneIsSMS2.ToString() + ", " + Contact_phoneIsSMS3.ToString() + ", " + Contact_phoneIsSMS4.ToString() + ", " + Contact_phoneIsSMS5.ToString() + ", " + Contact_phoneIsSMS6.ToString() + ", " + Contact_phoneIsSMS7.ToString() + ", " + Contact_phoneIsSMS8.ToString() 
                                    + ", " + Contact_phoneIsEmergency1.ToString() + ", " + Contact_phoneIsEmergency2.ToString() + ", " + Contact_phoneIsEmergency3.ToString() + ", " + Contact_phoneIsEmergency4.ToString() + ", " + Contact_phoneIsEmergency5.ToString() + ", " + Contact_phoneIsEmergency6.ToString() + ", " + Contact_phoneIsEmergency7.ToString() + ", " + Contact_phoneIsEmergency8.ToString()
                                    + ", " + Contact_phoneIsStudentRelated1.ToString() + ", " + Contact_phoneIsStudentRelated2.ToString() + ", " + Contact_phoneIsStudentRelated3.ToString() + ", " + Contact_phoneIsStudentRelated4.ToString() + ", " + Contact_phoneIsStudentRelated5.ToString() + ", " + Contact_phoneIsStudentRelated6.ToString() + ", " + Contact_phoneIsStudentRelated7.ToString() + ", " + Contact_phoneIsStudentRelated8.ToString()
                                    + ", " + Contact_phoneIsGeneralInfo1.ToString() + ", " + Contact_phoneIsGeneralInfo2.ToString() + ", " + Contact_phoneIsGeneralInfo3.ToString() + ", " + Contact_phoneIsGeneralInfo4.ToString() + ", " + Contact_phoneIsGeneralInfo5.ToString() + ", " + Contact_phoneIsGeneralInfo6.ToString() + ", " + Contact_phoneIsGeneralInfo7.ToString() + ", " + Contact_phoneIsGeneralInfo8.ToString()
                                    + ", @comment);";
                // Each parameter turns the NULL marker into DBNull.Value; the (object) cast lets
                // the conditional mix a string and DBNull.
                aCommand.Parameters.AddWithValue("@Relationship", Contact_Relationship);
                aCommand.Parameters.AddWithValue("@title", (Contact_title != "NULL" ? Contact_title : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@first_name", (Contact_first_name != "NULL" ? Contact_first_name : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@last_name", (Contact_last_name != "NULL" ? Contact_last_name : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@address", (Contact_address != "NULL" ? Contact_address : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@address2", (Contact_address2 != "NULL" ? Contact_address2 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@city", (Contact_city != "NULL" ? Contact_city : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@state_code", (Contact_state_code != "NULL" ? Contact_state_code : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@zip", (Contact_zip != "NULL" ? Contact_zip : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@email1", (Contact_email1 != "NULL" ? Contact_email1 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@email2", (Contact_email2 != "NULL" ? Contact_email2 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@email3", (Contact_email3 != "NULL" ? Contact_email3 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@email4", (Contact_email4 != "NULL" ? Contact_email4 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@email5", (Contact_email5 != "NULL" ? Contact_email5 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@email6", (Contact_email6 != "NULL" ? Contact_email6 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@email7", (Contact_email7 != "NULL" ? Contact_email7 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@email8", (Contact_email8 != "NULL" ? Contact_email8 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneNum1", (Contact_phoneNum1 != "NULL" ? Contact_phoneNum1 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneNum2", (Contact_phoneNum2 != "NULL" ? Contact_phoneNum2 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneNum3", (Contact_phoneNum3 != "NULL" ? Contact_phoneNum3 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneNum4", (Contact_phoneNum4 != "NULL" ? Contact_phoneNum4 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneNum5", (Contact_phoneNum5 != "NULL" ? Contact_phoneNum5 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneNum6", (Contact_phoneNum6 != "NULL" ? Contact_phoneNum6 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneNum7", (Contact_phoneNum7 != "NULL" ? Contact_phoneNum7 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneNum8", (Contact_phoneNum8 != "NULL" ? Contact_phoneNum8 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneDesc1", (Contact_phoneDesc1 != "NULL" ? Contact_phoneDesc1 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneDesc2", (Contact_phoneDesc2 != "NULL" ? Contact_phoneDesc2 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneDesc3", (Contact_phoneDesc3 != "NULL" ? Contact_phoneDesc3 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneDesc4", (Contact_phoneDesc4 != "NULL" ? Contact_phoneDesc4 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneDesc5", (Contact_phoneDesc5 != "NULL" ? Contact_phoneDesc5 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneDesc6", (Contact_phoneDesc6 != "NULL" ? Contact_phoneDesc6 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneDesc7", (Contact_phoneDesc7 != "NULL" ? Contact_phoneDesc7 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@phoneDesc8", (Contact_phoneDesc8 != "NULL" ? Contact_phoneDesc8 : (object)DBNull.Value));
                aCommand.Parameters.AddWithValue("@comment", (Contact_comment != "NULL" ? Contact_comment : (object)DBNull.Value));
                // Each contact row is sent as its own command through DataAccess.SendMySQLCommand.
                DataAccess.SendMySQLCommand(aCommand);
            }
            
        }
        /// <summary>
        /// Save the new students into IncomingNewStudents table
        /// </summary>
        /// <param name="EnrollmentAutoSequenceID">Row index to be added into IncomingNewStudents</param>
        protected void SaveNewStudents(int EnrollmentAutoSequenceID)
        {
            string New_students_Table = "IncomingNewStudents";
            // One IncomingNewStudents row per child, each carrying the enrollment id; an empty
            // children table writes no rows.
            foreach (DataRow dr in dt_NewChildren.Rows)
            {
                #region assign variables
                string Child_first_name = Common_thread_safe.StringCleaner(dr["FirstName"].ToString());
                string Child_middle_name = Common_thread_safe.StringCleaner(dr["Middlename"].ToString());
                string Child_last_name = Common_thread_safe.StringCleaner(dr["Lastname"].ToString());
                // Grade is read back from the untyped column as text, for example "5", and sent as
                // a string parameter.
                string Child_grade_level = Common_thread_safe.StringCleaner(dr["Grade"].ToString());
                // The birth date typed in the grid is reformatted for MySQL by
                // Common_thread_safe.ReformatDateForMySQL before the insert.
                string Child_birthday = Common_thread_safe.ReformatDateForMySQL(dr["DateOfBirth"].ToString().Trim());
                // The column was created as gender; DataRow lookup by name falls back to a
                // case-insensitive match, so Gender finds it as long as no second column differs
                // only by case.
                string Child_gender = Common_thread_safe.StringCleaner(dr["Gender"].ToString());
                string Child_language = Common_thread_safe.StringCleaner(dr["HomeLanguage"].ToString());
                string PreviousSchoolName = Common_thread_safe.StringCleaner(dr["PreviousSchoolName"].ToString());
                string PreviousSchoolCity = Common_thread_safe.StringCleaner(dr["PreviousSchoolCity"].ToString());
                string PreviousSchoolState = Common_thread_safe.StringCleaner(dr["PreviousSchoolState"].ToString());
                string PreviousSchoolWebSite = Common_thread_safe.StringCleaner(dr["PreviousSchoolWebSite"].ToString());
                string cell_number = ChangeBlankToNULL(Common_thread_safe.StringCleaner(dr["CellPhoneNumber"].ToString().Trim()));
                // IsIEP504 holds "0" or "1" as text and is parsed back here; both paths that add
                // child rows set it, so it is never empty for them.
                Int16 IEP504 = Convert.ToInt16(dr["IsIEP504"]);
                #endregion

                MySqlCommand myCommand = new MySqlCommand();
                myCommand.CommandText =
                    "INSERT INTO " + New_students_Table +
                    " (SubmitDate, "
                    + " EnrollmentAutoSequenceID, "
                    + " FirstName, "
                    + " MiddleName, "
                    + " LastName, "
                    + " Grade, "
                    + " Gender, "
                    + " DateOfBirth, "
                    + " HomeLanguage, "
                    + " PreviousSchoolName, "
                    + " PreviousSchoolCity, "
                    + " PreviousSchoolState, "
                    + " PreviousSchoolWebSite, "
                    + " IsIEP504, "
                    + " CellPhoneNumber) "
                    + " VALUES (NOW(),@EnrollmentAutoSequenceID"
                    + ",@New_first_name,@New_middle_name,@New_last_name,@Grade_level,@Gender,"
                    + "@DateOfBirth,@HomeLanguage,@PreviousSchoolName,@PreviousSchoolCity,@PreviousSchoolState,@PreviousSchoolWebSite,@IsIEP504,@CellPhoneNumber);";
                // Unlike the contact inserts, every value here, including the enrollment id, is
                // passed as a parameter.
                myCommand.Parameters.AddWithValue("@EnrollmentAutoSequenceID", EnrollmentAutoSequenceID);
                myCommand.Parameters.AddWithValue("@New_first_name", Child_first_name);
                myCommand.Parameters.AddWithValue("@New_middle_name", Child_middle_name);
                myCommand.Parameters.AddWithValue("@New_last_name", Child_last_name);
                myCommand.Parameters.AddWithValue("@Grade_level", Child_grade_level);
                myCommand.Parameters.AddWithValue("@Gender", Child_gender);
                myCommand.Parameters.AddWithValue("@DateOfBirth", Child_birthday);
                myCommand.Parameters.AddWithValue("@HomeLanguage", Child_language);
                myCommand.Parameters.AddWithValue("@PreviousSchoolName", PreviousSchoolName);
                myCommand.Parameters.AddWithValue("@PreviousSchoolCity", PreviousSchoolCity);
                myCommand.Parameters.AddWithValue("@PreviousSchoolState", PreviousSchoolState);
                myCommand.Parameters.AddWithValue("@PreviousSchoolWebSite", PreviousSchoolWebSite);
                myCommand.Parameters.AddWithValue("@IsIEP504", IEP504);
                myCommand.Parameters.AddWithValue("@CellPhoneNumber", cell_number);
                DataAccess.SendMySQLCommand(myCommand);
            }
        }
        /// <summary>
        /// save the primary contact into IncomingNewContacts with ContactID = 1
        /// </summary>
        /// <param name="EnrollmentAutoSequenceID">a unique id that link to the Family Enrollment form that was submitted.</param>
        protected void SaveNewPrimaryContactInfo(int EnrollmentAutoSequenceID)
        {
            // Load form into new contact row in dB
            // Table = IncomingNewContacts
            // contact_id = 1 because it's the primary_contact of new family enrollment
            string Contact_Table = "IncomingNewContacts";
            int ContactID = 1;
            #region assign variables
            // Each trimmed field becomes the NULL marker when empty and is later sent as DBNull; a
            // field whose text is exactly NULL is treated the same way.
            string Contact_title = ChangeBlankToNULL(txt_title_pc.Text.Trim());
            string Contact_Relationship = ChangeBlankToNULL(txt_relationship_pc.Text.Trim());
            string Contact_first_name = ChangeBlankToNULL(txt_first_name_pc.Text.Trim());
            string Contact_last_name = ChangeBlankToNULL(txt_last_name_pc.Text.Trim());
            string Contact_address = ChangeBlankToNULL(txt_address_pc.Text.Trim());
            string Contact_address2 = ChangeBlankToNULL(txt_address2_pc.Text.Trim());
            string Contact_city = ChangeBlankToNULL(txt_city_pc.Text.Trim());
            // The '-' state item has an empty value, so leaving it selected stores DBNull.
            string Contact_state_code = ChangeBlankToNULL(ddl_states_pc.SelectedValue);
            string Contact_zip = ChangeBlankToNULL(txt_zip_pc.Text.Trim());
            // Start date is optional: a blank value keeps the marker and becomes DBNull, any other
            // value is reformatted for MySQL.
            string Contact_StartDate = ChangeBlankToNULL(txt_start_date_pc.Text.Trim());
            if (Contact_StartDate != "NULL")
            {
                Contact_StartDate = Common_thread_safe.ReformatDateForMySQL(Contact_StartDate);
            }
            string Contact_email1 = ChangeBlankToNULL(txt_email1_pc.Text.Trim());
            string Contact_email2 = ChangeBlankToNULL(txt_email2_pc.Text.Trim());
            string Contact_email3 = ChangeBlankToNULL(""); // no field
            string Contact_email4 = ChangeBlankToNULL(""); // no field
            string Contact_email5 = ChangeBlankToNULL(""); // no field
            string Contact_email6 = ChangeBlankToNULL(""); // no field
            string Contact_email7 = ChangeBlankToNULL(""); // no field
            string Contact_email8 = ChangeBlankToNULL(""); // no field

            string Contact_phoneNum1 = ChangeBlankToNULL(txt_phone_1_pc.Text.Trim());
            // A phone's flags and description count only when its number is filled: with phone 1
            // blank, all four flags are 0 and the description is DBNull even if boxes were checked
            // or text was typed.
            Int16 Contact_phoneIsSMS1 = (Contact_phoneNum1 != "NULL") ? Convert.ToInt16(cb_phone_IsSMS_1.Checked) : (Int16)0;
            Int16 Contact_phoneIsEmergency1 = (Contact_phoneNum1 != "NULL") ? Convert.ToInt16(cb_phone_IsEmergency_1.Checked) : (Int16)0;
            Int16 Contact_phoneIsStudentRelated1 = (Contact_phoneNum1 != "NULL") ? Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked) : (Int16)0;
            Int16 Contact_phoneIsGeneralInfo1 = (Contact_phoneNum1 != "NULL") ? Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked) : (Int16)0;
            string Contact_phoneDesc1 = (Contact_phoneNum1 != "NULL") ? ChangeBlankToNULL(txt_phone_desc_1_pc.Text.Trim()) : "NULL";
            string Contact_phoneNum2 = ChangeBlankToNULL(txt_phone_2_pc.Text.Trim());
            Int16 Contact_phoneIsSMS2 = (Contact_phoneNum2 != "NULL") ? Convert.ToInt16(cb_phone_IsSMS_2.Checked) : (Int16)0;
            Int16 Contact_phoneIsEmergency2 = (Contact_phoneNum2 != "NULL") ? Convert.ToInt16(cb_phone_IsEmergency_2.Checked) : (Int16)0;
            Int16 Contact_phoneIsStudentRelated2 = (Contact_phoneNum2 != "NULL") ? Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked) : (Int16)0;
            Int16 Contact_phoneIsGeneralInfo2 = (Contact_phoneNum2 != "NULL") ? Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked) : (Int16)0;
            string Contact_phoneDesc2 = (Contact_phoneNum2 != "NULL") ? ChangeBlankToNULL(txt_phone_desc_2_pc.Text.Trim()) : "NULL";
            // Slots 3 to 8 have no fields on the form, so their numbers and descriptions are
            // DBNull and their flags 0.
            string Contact_phoneNum3 = ChangeBlankToNULL("");
            int Contact_phoneIsSMS3 = (Contact_phoneNum3 != "NULL" ? 0 : 0);
            int Contact_phoneIsEmergency3 = (Contact_phoneNum3 != "NULL" ? 0 : 0);
            int Contact_phoneIsStudentRelated3 = (Contact_phoneNum3 != "NULL" ? 0 : 0);
            int Contact_phoneIsGeneralInfo3 = (Contact_phoneNum3 != "NULL" ? 0 : 0);
            string Contact_phoneDesc3 = (Contact_phoneNum3 != "NULL" ? ChangeBlankToNULL("") : "NULL");
            string Contact_phoneNum4 = ChangeBlankToNULL("");
            int Contact_phoneIsSMS4 = (Contact_phoneNum4 != "NULL" ? 0 : 0);
            int Contact_phoneIsEmergency4 = (Contact_phoneNum4 != "NULL" ? 0 : 0);
            int Contact_phoneIsStudentRelated4 = (Contact_phoneNum4 != "NULL" ? 0 : 0);
            int Contact_phoneIsGeneralInfo4 = (Contact_phoneNum4 != "NULL" ? 0 : 0);
            string Contact_phoneDesc4 = (Contact_phoneNum4 != "NULL" ? ChangeBlankToNULL("") : "NULL");
            string Contact_phoneNum5 = ChangeBlankToNULL("");
            int Contact_phoneIsSMS5 = (Contact_phoneNum5 != "NULL" ? 0 : 0);
            int Contact_phoneIsEmergency5 = (Contact_phoneNum5 != "NULL" ? 0 : 0);
            int Contact_phoneIsStudentRelated5 = (Contact_phoneNum5 != "NULL" ? 0 : 0);
            int Contact_phoneIsGeneralInfo5 = (Contact_phoneNum5 != "NULL" ? 0 : 0);
            string Contact_phoneDesc5 = (Contact_phoneNum5 != "NULL" ? ChangeBlankToNULL("") : "NULL");
            string Contact_phoneNum6 = ChangeBlankToNULL("");
            int Contact_phoneIsSMS6 = (Contact_phoneNum6 != "NULL" ? 0 : 0);
            int Contact_phoneIsEmergency6 = (Contact_phoneNum6 != "NULL" ? 0 : 0);
            int Contact_phoneIsStudentRelated6 = (Contact_phoneNum6 != "NULL" ? 0 : 0);
            int Contact_phoneIsGeneralInfo6 = (Contact_phoneNum6 != "NULL" ? 0 : 0);
            string Contact_phoneDesc6 = (Contact_phoneNum6 != "NULL" ? ChangeBlankToNULL("") : "NULL");
            string Contact_phoneNum7 = ChangeBlankToNULL("");
            int Contact_phoneIsSMS7 = (Contact_phoneNum7 != "NULL" ? 0 : 0);
            int Contact_phoneIsEmergency7 = (Contact_phoneNum7 != "NULL" ? 0 : 0);
            int Contact_phoneIsStudentRelated7 = (Contact_phoneNum7 != "NULL" ? 0 : 0);
            int Contact_phoneIsGeneralInfo7 = (Contact_phoneNum7 != "NULL" ? 0 : 0);
            string Contact_phoneDesc7 = (Contact_phoneNum7 != "NULL" ? ChangeBlankToNULL("") : "NULL");
            string Contact_phoneNum8 = ChangeBlankToNULL("");
            int Contact_phoneIsSMS8 = (Contact_phoneNum8 != "NULL" ? 0 : 0);
            int Contact_phoneIsEmergency8 = (Contact_phoneNum8 != "NULL" ? 0 : 0);
            int Contact_phoneIsStudentRelated8 = (Contact_phoneNum8 != "NULL" ? 0 : 0);
            int Contact_phoneIsGeneralInfo8 = (Contact_phoneNum8 != "NULL" ? 0 : 0);
            string Contact_phoneDesc8 = (Contact_phoneNum8 != "NULL" ? ChangeBlankToNULL("") : "NULL");
            // The shared family comment is stored on the primary contact row; a blank comment
            // gives DBNull.
            string Contact_comment = ChangeBlankToNULL(txt_comment.Text.Trim());
            #endregion

            MySqlCommand aCommand = new MySqlCommand();
            // Same column layout as the extra contact insert plus StartDate. The flags are Int16
            // for slots 1 and 2 and int for the rest, and each is written into the SQL as a plain
            // 0 or 1.
            aCommand.CommandText =
                        "INSERT INTO " + Contact_Table
                        + " (ContactID , DateTime , EnrollmentAutoSequenceID , Relationship "
                                + ", Title"
                                + ", FirstName , LastName"
                                + ", Address , Address2"
                                + ", City"
                                + ", State"
                                + ", Zip"
                                + ", StartDate "
                                + ", Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8"
                                + ", Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8"
                                + ", PhoneType1, PhoneType2, PhoneType3, PhoneType4, PhoneType5, PhoneType6, PhoneType7, PhoneType8"
                                + ", Description1, Description2, Description3, Description4, Description5, Description6, Description7, Description8"
                                + ", IsSMS1, IsSMS2, IsSMS3, IsSMS4, IsSMS5, IsSMS6, IsSMS7, IsSMS8"
                                + ", IsEmergency1, IsEmergency2, IsEmergency3, IsEmergency4, IsEmergency5, IsEmergency6, IsEmergency7, IsEmergency8"
                                + ", IsStudentRelated1, IsStudentRelated2, IsStudentRelated3, IsStudentRelated4, IsStudentRelated5, IsStudentRelated6, IsStudentRelated7, IsStudentRelated8"
                                + ", IsGeneralInfo1, IsGeneralInfo2, IsGeneralInfo3, IsGeneralInfo4, IsGeneralInfo5, IsGeneralInfo6, IsGeneralInfo7, IsGeneralInfo8"
                                + ", Comment ) "
                            + "VALUES ("
                            + ContactID.ToString() + ", NOW(), "
                            + EnrollmentAutoSequenceID.ToString()
                                + ", @Relationship"
                                + ", @title"
                                + ", @first_name, @last_name"
                                + ", @address, @address2"
                                + ", @city"
                                + ", @state_code"
                                + ", @zip"
                                + ", @StartDate"
                                + ", @email1, @email2, @email3, @email4, @email5, @email6, @email7, @email8"
                                + ", @phoneNum1, @phoneNum2, @phoneNum3, @phoneNum4, @phoneNum5, @phoneNum6, @phoneNum7, @phoneNum8"
                                + ",NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL"
                                + ", @phoneDesc1, @phoneDesc2, @phoneDesc3, @phoneDesc4, @phoneDesc5, @phoneDesc6, @phoneDesc7, @phoneDesc8"
                                + ", " + Contact_phoneIsSMS1.ToString() + ", " + Contact_phoneIsSMS2.ToString() + ", " + Contact_phoneIsSMS3.ToString() + ", " + Contact_phoneIsSMS4.ToString() + ", " + Contact_phoneIsSMS5.ToString() + ", " + Contact_phoneIsSMS6.ToString() + ", " + Contact_phoneIsSMS7.ToString() + ", " + Contact_phoneIsSMS8.ToString()
                                + ", " + Contact_phoneIsEmergency1.ToString() + ", " + Contact_phoneIsEmergency2.ToString() + ", " + Contact_phoneIsEmergency3.ToString() + ", " + Contact_phoneIsEmergency4.ToString() + ", " + Contact_phoneIsEmergency5.ToString() + ", " + Contact_phoneIsEmergency6.ToString() + ", " + Contact_phoneIsEmergency7.ToString() + ", " + Contact_phoneIsEmergency8.ToString()
                                + ", " + Contact_phoneIsStudentRelated1.ToString() + ", " + Contact_phoneIsStudentRelated2.ToString() + ", " + Contact_phoneIsStudentRelated3.ToString() + ", " + Contact_phoneIsStudentRelated4.ToString() + ", " + Contact_phoneIsStudentRelated5.ToString() + ", " + Contact_phoneIsStudentRelated6.ToString() + ", " + Contact_phoneIsStudentRelated7.ToString() + ", " + Contact_phoneIsStudentRelated8.ToString()
                                + ", " + Contact_phoneIsGeneralInfo1.ToString() + ", " + Contact_phoneIsGeneralInfo2.ToString() + ", " + Contact_phoneIsGeneralInfo3.ToString() + ", " + Contact_phoneIsGeneralInfo4.ToString() + ", " + Contact_phoneIsGeneralInfo5.ToString() + ", " + Contact_phoneIsGeneralInfo6.ToString() + ", " + Contact_phoneIsGeneralInfo7.ToString() + ", " + Contact_phoneIsGeneralInfo8.ToString()
                                + ", @comment);";
            aCommand.Parameters.AddWithValue("@Relationship", Contact_Relationship);
            aCommand.Parameters.AddWithValue("@title", (Contact_title != "NULL" ? Contact_title : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@first_name", (Contact_first_name != "NULL" ? Contact_first_name : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@last_name", (Contact_last_name != "NULL" ? Contact_last_name : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@address", (Contact_address != "NULL" ? Contact_address : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@address2", (Contact_address2 != "NULL" ? Contact_address2 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@city", (Contact_city != "NULL" ? Contact_city : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@state_code", (Contact_state_code != "NULL" ? Contact_state_code : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@zip", (Contact_zip != "NULL" ? Contact_zip : (object)DBNull.Value));
            // StartDate carries the reformatted date string, or DBNull when the field was blank.
            aCommand.Parameters.AddWithValue("@StartDate", (Contact_StartDate != "NULL" ? Contact_StartDate : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@email1", (Contact_email1 != "NULL" ? Contact_email1 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@email2", (Contact_email2 != "NULL" ? Contact_email2 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@email3", (Contact_email3 != "NULL" ? Contact_email3 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@email4", (Contact_email4 != "NULL" ? Contact_email4 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@email5", (Contact_email5 != "NULL" ? Contact_email5 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@email6", (Contact_email6 != "NULL" ? Contact_email6 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@email7", (Contact_email7 != "NULL" ? Contact_email7 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@email8", (Contact_email8 != "NULL" ? Contact_email8 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneNum1", (Contact_phoneNum1 != "NULL" ? Contact_phoneNum1 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneNum2", (Contact_phoneNum2 != "NULL" ? Contact_phoneNum2 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneNum3", (Contact_phoneNum3 != "NULL" ? Contact_phoneNum3 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneNum4", (Contact_phoneNum4 != "NULL" ? Contact_phoneNum4 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneNum5", (Contact_phoneNum5 != "NULL" ? Contact_phoneNum5 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneNum6", (Contact_phoneNum6 != "NULL" ? Contact_phoneNum6 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneNum7", (Contact_phoneNum7 != "NULL" ? Contact_phoneNum7 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneNum8", (Contact_phoneNum8 != "NULL" ? Contact_phoneNum8 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneDesc1", (Contact_phoneDesc1 != "NULL" ? Contact_phoneDesc1 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneDesc2", (Contact_phoneDesc2 != "NULL" ? Contact_phoneDesc2 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneDesc3", (Contact_phoneDesc3 != "NULL" ? Contact_phoneDesc3 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneDesc4", (Contact_phoneDesc4 != "NULL" ? Contact_phoneDesc4 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneDesc5", (Contact_phoneDesc5 != "NULL" ? Contact_phoneDesc5 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneDesc6", (Contact_phoneDesc6 != "NULL" ? Contact_phoneDesc6 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneDesc7", (Contact_phoneDesc7 != "NULL" ? Contact_phoneDesc7 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@phoneDesc8", (Contact_phoneDesc8 != "NULL" ? Contact_phoneDesc8 : (object)DBNull.Value));
            aCommand.Parameters.AddWithValue("@comment", (Contact_comment != "NULL" ? Contact_comment : (object)DBNull.Value));
            // The primary contact is written as a single insert through
            // DataAccess.SendMySQLCommand.
            DataAccess.SendMySQLCommand(aCommand);
        }
        /// <summary>
        /// translate labels or text to parent language
        /// </summary>
        protected void TranslateLanguage()
        {
            // Spanish
            if (parent_language == "es")
            {
                // Only es has translations; any other parent_language leaves every label as the
                // markup defines it. The disclaimer text contains line-break tags, which is why it
                // goes into InnerHtml.
                lbl_RT_Disclaimer.Text = "¡IMPORTANTE!";
                div_Disclaimer.InnerHtml = "<br />"
                    + "Marcando cualquiera de estas casillas, usted acepta que escuela de su estudiante "
                        + "puede enviarle cualquiera de los siguientes:<br />"
                    + "<br />"
                    + "1) voz contestador de llamada a su celular<br />"
                    + "2) short Message Service (SMS) también conocido como \"mensajes de texto\" o \"mensajes\" de texto a su teléfono celular<br />"
                    + "<br />"
                    + "Usted también acuerda que su estudiante escuela y/o zenretix Inc. no pagará por cualquier costo "
                        + "que usted incurrir asociado con el envío o recepción de mensajes a o desde escuela de su estudiante.<br />"
                    + "Escuela de su estudiante y zenretix Inc. no será responsable por cualquier directo,<br /> "
                        + "indirecto, incidental, indirecto, especial, punitivo o ejemplar en conexión con, o "
                            + "en cualquier manera relacionados con,<br/> el envío o recepción de mensajes de voz de la "
                            + "escuela de su estudiante incluyendo las normas ni las leyes de confidencialidad de datos.";
                // Left Column
                lbl_Title.Text = "Solicitud de inscripción";
                // Step headings and hints for the five form steps, each replacing the markup's
                // English text.
                lbl_Step1.Text = "Paso 1: ingrese la información de los padres / tutores";
                lbl_Step1Add.Text = "Ingrese toda la información de contacto para usted como padre / tutor. Tenga en cuenta que si es una pareja casada, la información de ambos padres / tutores debe ingresarse a continuación. Ejemplo: Primero: Susan y Pat Last: Smith";
                lbl_Step2.Text = "Paso 2: ingrese la información de contacto de otras personas conectadas con este estudiante";
                lbl_Step2Add.Text = "Haga clic en el botón '+ Agregar un nuevo contacto' e ingrese cualquier información de contacto de emergencia (tía / tío, abuelo, etc.) u otros contactos que desee asociar con este alumno. Haga clic en el botón 'Guardar' para guardar esa información.";
                lbl_Step3.Text = "Paso 3: ingrese la información de su nuevo estudiante";
                lbl_Step3Add.Text = "Haga clic en el botón '+ Agregar un nuevo estudiante' para ingresar información para cada estudiante.";
                lbl_Step4.Text = "Paso 4: Ingrese los comentarios que desea que la oficina sepa sobre su(s) estudiante(s).";
                lbl_comment2.Text = "(Los comentarios están limitados a 600 caracteres)";
                lbl_step5.Text = "Paso 5: ingrese sus códigos de seguridad y haga clic en el botón 'Guardar' para enviar esta información a la oficina de la escuela.";
                lbl_refreshCaptcha.Text = "Generar nuevo código";
                lbl_captchaMessage.Text = "Por favor ingrese el código:";

                // Left Column: primary_contact of new enrollment

                lbl_title_pc.Text = "Título:";
                // Primary contact captions; the relationship and start-date fields keep their own
                // handling, the latter set at the end of this block.
                lbl_first_name_pc.Text = "Nombre de pila:";
                lbl_last_name_pc.Text = "Apellido:";
                lbl_address_pc.Text = "Dirección:";
                lbl_address2_pc.Text = "Dirección 2:";
                lbl_city_pc.Text = "Ciudad:";
                lbl_state_pc.Text = "Estado:";
                lbl_zip_pc.Text = "Código postal:";
                lbl_email1_pc.Text = "Correo electrónico 1:";
                lbl_email2_pc.Text = "Correo electrónico 2:";
                lbl_phone_1_pc.Text = "Teléfono 1:";
                lbl_phone_desc_1_pc.Text = "Descripción:";
                lbl_MSPhone_1.Text = "Servicio de mensajería de teléfono #1";
                // Both phones' checkbox captions are translated even when LoadContactFieldData has
                // hidden their panels.
                cb_phone_IsSMS_1.Text = "SMS (mensaje de texto)";
                cb_phone_IsEmergency_1.Text = "Emergencia/Relacionado con el Clima";
                cb_phone_IsStudentRelated_1.Text = "Relacionado con el estudiante";
                cb_phone_IsGeneralInfo_1.Text = "Información general sobre la escuela";
                lbl_phone_2_pc.Text = "Teléfono 2:";
                lbl_phone_desc_2_pc.Text = "Descripción:";
                lbl_MSPhone_2.Text = "Servicio de mensajería de teléfono #2";
                cb_phone_IsSMS_2.Text = "SMS (mensaje de texto)";
                cb_phone_IsEmergency_2.Text = "Emergencia/Relacionado con el Clima";
                cb_phone_IsStudentRelated_2.Text = "Relacionado con el estudiante";
                cb_phone_IsGeneralInfo_2.Text = "Información general sobre la escuela";

                // right column
                rgv_Children.MasterTableView.CommandItemSettings.AddNewRecordText = "Añadir nuevo estudiante";
                // The grids' Add button captions are set here; column headers and edit-form labels
                // are translated per item in the ItemDataBound handlers, because those controls
                // exist only once items are bound.
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.AddNewRecordText = "Añadir nuevo contacto";

                lbl_start_date.Text = "Fecha de comienzo anticipada";


            }
        }
        /// <summary>
        /// event handler for when an action is done on the Additional Contacts grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">check RadGrid commands here: https://www.telerik.com/blogs/radgrid-for-aspnet-ajax-basic-crud-using-command-buttons</param>
        protected void rgv_AdditionalContacts_ItemCommand(object sender, GridCommandEventArgs e)
        {
            #region "Edit"
            // Same mode switching as the children grid, but with only Edit and Delete columns to
            // toggle. Edit and InitInsert hide this grid's Add, Edit and Delete and the children
            // grid's Add button and turn Save off; Update, Cancel and Delete bring them back.
            if (e.CommandName.ToString().Equals("Edit"))
            {

                LoadNewContact(false); // must first set the datatable before entering edit mode for the field
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgv_AdditionalContacts.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgv_AdditionalContacts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                // Items was refreshed by the LoadNewContact rebind above, so this index picks the
                // clicked row.
                rgv_AdditionalContacts.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                rgv_AdditionalContacts.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_AdditionalContacts.MasterTableView.Rebind();

                // Stop user from adding more children if they are already editing/adding a contact
                rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                // User can't save until they exit edit mode
                btn_save.Enabled = false;
                update_panel_Save.Update();
            }
            #endregion

            #region "InitInsert"
            if (e.CommandName.ToString().Equals("InitInsert"))
            {

                // Insert mode marks no existing row; rgv_AdditionalContacts_ItemUpdated later
                // appends the new contact when the item index is negative.
                LoadNewContact(false);
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgv_AdditionalContacts.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgv_AdditionalContacts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgv_AdditionalContacts.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_AdditionalContacts.MasterTableView.Rebind();

                // Stop user from adding more children if they are already editing/adding a contact
                rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                // User can't save until they exit edit mode
                btn_save.Enabled = false;
                update_panel_Save.Update();
            }
            #endregion

            #region "Update"
            if (e.CommandName.ToString().Equals("Update"))
            {
                // rgv_AdditionalContacts_ItemUpdated sets e.Canceled when a required field is
                // missing or too short; the Add buttons and Save come back only when it succeeded.
                rgv_AdditionalContacts_ItemUpdated(e, e.Item);
                if (e.Canceled == false)
                {
                    rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    btn_save.Enabled = true;
                    update_panel_Save.Update();
                }
            }
            #endregion

            #region "Cancel"
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                // Cancel writes nothing to dt_AdditionalContacts; the rebind closes the open form
                // and view mode is restored.
                LoadNewContact(false);
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rgv_AdditionalContacts.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgv_AdditionalContacts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rgv_AdditionalContacts.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_AdditionalContacts.MasterTableView.Rebind();
                rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                // User may save now
                btn_save.Enabled = true;
                update_panel_Save.Update();
            }
            #endregion
            #region "Delete"
            if (e.CommandName.ToString().Equals("Delete"))
            {
                // delete from data table and rebind
                dt_AdditionalContacts.Rows[e.Item.ItemIndex].BeginEdit();
                // The row at the grid item's position in the session table is deleted, which
                // assumes grid items line up one to one with table rows; the grid is then rebound
                // from the table.
                dt_AdditionalContacts.Rows[e.Item.ItemIndex].Delete();

                LoadNewContact(false);
                rgv_AdditionalContacts.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rgv_AdditionalContacts.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgv_AdditionalContacts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rgv_AdditionalContacts.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_AdditionalContacts.MasterTableView.Rebind();
                rgv_Children.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                // User may save now
                btn_save.Enabled = true;
                update_panel_Save.Update();

            }
            #endregion

            // recrate the captcha if user changes something in the grid.
            Session["CaptchaCode"] = RadCaptcha.CaptchaImage.Text;
            // The children grid is rebound and both panels refreshed so the Add-button visibility
            // changed above is rendered for both grids.
            rgv_Children.DataSource = dt_NewChildren;
            rgv_Children.DataBind();
            rgv_Children.EditIndexes.Clear();
            update_panel_Students.Update();
            update_panel_AdditionContacts.Update();
        }
        /// <summary>
        /// load the additional contacts grid, optionally with an added empty row
        /// </summary>
        /// <param name="add_Row">add an empty row to the additional contacts grid</param>
        protected void LoadNewContact(bool add_Row)
        {
            // Called in this class only with false, which rebinds the contact grid from its
            // session table and clears edit indexes.
            Int16 myRowIndex = 0;
            if (add_Row)
            {
                if (dt_AdditionalContacts.Rows.Count > 0)
                {
                    // The blank row's RowIndex would be the last existing index, for example 2
                    // when three rows exist.
                    myRowIndex = (Int16)(dt_AdditionalContacts.Rows.Count - 1);
                }

                DataRow dr = dt_AdditionalContacts.NewRow();
                dr["RowIndex"] = myRowIndex;
                dr["FirstName"] = "";
                dr["Middlename"] = "";
                dr["Lastname"] = "";
                dt_AdditionalContacts.Rows.Add(dr);

                rgv_AdditionalContacts.DataSource = dt_AdditionalContacts;
                rgv_AdditionalContacts.DataBind();
                rgv_AdditionalContacts.EditIndexes.Clear();
                rgv_AdditionalContacts.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgv_AdditionalContacts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgv_AdditionalContacts.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgv_AdditionalContacts.MasterTableView.Rebind();
            }
            else
            {
                // The plain rebind takes every row out of edit mode; the ItemCommand handler marks
                // the clicked row afterwards when it needs one open.
                rgv_AdditionalContacts.DataSource = dt_AdditionalContacts;
                rgv_AdditionalContacts.DataBind();
                rgv_AdditionalContacts.EditIndexes.Clear();
                rgv_AdditionalContacts.Rebind();
            }
        }
        /// <summary>
        /// event when user clicks save on the Additional contact grid to save the information.
        /// </summary>
        /// <param name="Event">RadGrid Command</param>
        /// <param name="itemRow">Data Item level of current grid</param>
        protected void rgv_AdditionalContacts_ItemUpdated(Telerik.Web.UI.GridCommandEventArgs Event, Telerik.Web.UI.GridItem itemRow)
        {
            // ContactRelationship
            System.Web.UI.WebControls.TextBox txt_Contact_Relationship = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_Contact_Relationship");
            // Relationship cannot be empty
            string Contact_Relationship = txt_Contact_Relationship.Text;
            // Checks run in order relationship, first name, last name, address, city, zip, phone;
            // the first failure shows an alert, cancels the command and returns without touching
            // the table. State and e-mail are optional.
            if (Contact_Relationship.Length <= 0)
            {
                string script = "<script language='javascript'>alert('Please Enter a Relationship.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }
            // ContactFirstName
            System.Web.UI.WebControls.TextBox txt_Contact_first_name = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_Contact_first_name");
            // Contact first name cannot be empty
            string Contact_first_name = txt_Contact_first_name.Text;
            if (Contact_first_name.Length <= 0)
            {
                string script = "<script language='javascript'>alert('Please Enter a First Name.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }
            // ContactLastname
            System.Web.UI.WebControls.TextBox txt_Contact_last_name = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_Contact_last_name");
            // Contact last name cannot be empty
            string Contact_last_name = txt_Contact_last_name.Text;
            if (Contact_last_name.Length <= 0)
            {
                string script = "<script language='javascript'>alert('Please Enter a Last Name.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }
            // Address
            System.Web.UI.WebControls.TextBox txt_Contact_Address = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_Contact_Address");
            // Address cannot be empty
            string Contact_Address = txt_Contact_Address.Text;
            if (Contact_Address.Length <= 0)
            {
                string script = "<script language='javascript'>alert('Please Enter an Address.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }
            // City
            System.Web.UI.WebControls.TextBox txt_Contact_City = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_Contact_City");
            // City cannot be empty
            string Contact_City = txt_Contact_City.Text;
            if (Contact_City.Length <= 0)
            {
                string script = "<script language='javascript'>alert('Please Enter a City.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }
            // State
            System.Web.UI.WebControls.DropDownList txt_Contact_State = (System.Web.UI.WebControls.DropDownList)itemRow.FindControl("ddl_ContactState");
            // State comes from ddl_ContactState; choosing '-' gives an empty string, which the
            // save turns into DBNull.
            string Contact_State = txt_Contact_State.SelectedValue;
            // Zip
            System.Web.UI.WebControls.TextBox txt_Contact_Zip = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_Contact_Zip");
            // Zip needs at least 5 characters
            string Contact_Zip = txt_Contact_Zip.Text;
            // Zip and phone only need a length of at least 5 characters: "1234" fails and "12345"
            // passes, and no digits are checked.
            if (Contact_Zip.Length < 5)
            {
                string script = "<script language='javascript'>alert('Please Enter a valid Zip code.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", script, false);
                Event.Canceled = true;
                return;
            }
            // Email
            System.Web.UI.WebControls.TextBox txt_Contact_Email = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_Contact_Email");
            // E-mail is optional and taken as typed; it becomes DBNull at save time when blank.
            string Contact_Email = txt_Contact_Email.Text;
            // Phone
            System.Web.UI.WebControls.TextBox txt_Contact_Phone = (System.Web.UI.WebControls.TextBox)itemRow.FindControl("txt_ContactPhone");
            // Phone needs at least 5 characters
            string Contact_Phone = txt_Contact_Phone.Text;
            if (Contact_Phone.Length < 5)
            {
                string script = "<script language='javascript'>alert('Please Enter a valid Phone Number.'); </script>";
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "PhoneLength", script, false);
                Event.Canceled = true;
                return;
            }

            int gridIndex = itemRow.ItemIndex;
            // An existing row is overwritten at its grid position; a negative index appends a new
            // row. No AcceptChanges is called, so the table keeps all rows as they were added
            // until the save reads them.
            if (itemRow.ItemIndex >= 0)
            {

                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["Relationship"] = Contact_Relationship;
                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["ContactFirstName"] = Contact_first_name;
                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["ContactLastname"] = Contact_last_name;
                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["Address"] = Contact_Address;
                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["City"] = Contact_City;
                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["State"] = Contact_State;
                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["Zip"] = Contact_Zip;
                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["Email1"] = Contact_Email;
                dt_AdditionalContacts.Rows[itemRow.ItemIndex]["Phone1"] = Contact_Phone;
            }
            else
            {

                DataRow dr = dt_AdditionalContacts.NewRow();

                dr["Relationship"] = Contact_Relationship;
                dr["ContactFirstName"] = Contact_first_name;
                dr["ContactLastname"] = Contact_last_name;
                dr["Address"] = Contact_Address;
                dr["City"] = Contact_City;
                dr["State"] = Contact_State;
                dr["Zip"] = Contact_Zip;
                dr["Email1"] = Contact_Email;
                dr["Phone1"] = Contact_Phone;
                dt_AdditionalContacts.Rows.Add(dr);
            }

            // set back to view/no edit mode grid
            LoadNewContact(false);
            // Back to view mode with Edit and Delete shown again; the caller restores both Add
            // buttons and Save only when this method did not cancel.
            rgv_AdditionalContacts.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_AdditionalContacts.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_AdditionalContacts.MasterTableView.Rebind();
            rgv_AdditionalContacts.MasterTableView.TableLayout = GridTableLayout.Auto;
        }

        /// <summary>
        /// event handler when any action is done on the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">additional contacts grid item data bound event</param>
        protected void rgv_AdditionalContacts_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Edit and insert forms get a fresh state list with '-' appended on every bind.
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem editedItem = (GridEditableItem)e.Item;
                // State
                System.Web.UI.WebControls.DropDownList ddl_ContactState = (System.Web.UI.WebControls.DropDownList)editedItem.FindControl("ddl_ContactState");
                DataTable myStates = PrireTia.Common.LoadStates();
                ddl_ContactState.DataValueField = "StateCode";
                ddl_ContactState.DataTextField = "StateCode";
                ddl_ContactState.DataSource = myStates;
                ddl_ContactState.DataBind();
                ddl_ContactState.Items.Add(new ListItem("-", ""));

                // lic_State is preselected when an item with that text exists; otherwise the
                // empty-value '-' item is selected.
                if (ddl_ContactState.Items.FindByText(lic_State) != null)
                {
                    ddl_ContactState.SelectedValue = lic_State;
                }
                else
                {
                    ddl_ContactState.SelectedValue = "";
                }

                System.Web.UI.WebControls.Label lbl_Contact_Relationship = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_Contact_Relationship");
                System.Web.UI.WebControls.Label lbl_Contact_first_name = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_Contact_first_name");
                System.Web.UI.WebControls.Label lbl_Contact_last_name = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_Contact_last_name");
                System.Web.UI.WebControls.Label lbl_Contact_Address = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_Contact_Address");
                System.Web.UI.WebControls.Label lbl_Contact_City = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_Contact_City");
                System.Web.UI.WebControls.Label lbl_Contact_State = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_Contact_State");
                System.Web.UI.WebControls.Label lbl_Contact_Zip = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_Contact_Zip");
                System.Web.UI.WebControls.Label lbl_Contact_Email = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_Contact_Email");
                System.Web.UI.WebControls.Label lbl_Contact_Phone = (System.Web.UI.WebControls.Label)editedItem.FindControl("lbl_ContactPhone");
                // The edit form's labels are looked up by id and translated only for es.
                if (parent_language == "es")
                {
                    lbl_Contact_Relationship.Text = "Relación:";
                    lbl_Contact_first_name.Text = "Primer nombre:";
                    lbl_Contact_last_name.Text = "Apellido:";
                    lbl_Contact_Address.Text = "Dirección:";
                    lbl_Contact_City.Text = "Ciudad:";
                    lbl_Contact_State.Text = "Estado:";
                    lbl_Contact_Zip.Text = "Código postal:";
                    lbl_Contact_Email.Text = "Email:";
                    lbl_Contact_Phone.Text = "Teléfono:";
                }

            }
            else if (e.Item is GridHeaderItem)
            {
                GridHeaderItem headerItem = (GridHeaderItem)e.Item as GridHeaderItem;
                // Headers for Relationship and the two name columns are translated for es; other
                // headers keep the markup text.
                if (parent_language == "es")
                {
                    headerItem["Relationship"].Text = "Relación:";
                    headerItem["ContactFirstName"].Text = "Primer nombre:";
                    headerItem["ContactLastname"].Text = "Apellido:";
                }
            }
        }
            /// <summary>
            /// change blank contact to NULL
            /// </summary>
            /// <param name="inStr">string to be checked if it's empty</param>
            /// <returns></returns>
            protected string ChangeBlankToNULL(string inStr)
        {
            // Only the exact empty string maps to the marker "NULL"; callers trim first, so input
            // made only of spaces maps too. The marker is turned into DBNull.Value when parameters
            // are built, so a value that is literally NULL is also saved as DBNull.
            if (inStr == "")
            {
                inStr = "NULL";
            }
            return inStr;
        }
            /// <summary>
            /// SQL Injection security
            /// </summary>
            /// <param name="field">this is the string in the textbox that needs sql check to make sure there's no injection</param>
            /// <returns></returns>
            private bool CheckInput(string field)
        {
            // Uses the invariant culture's comparison so the keyword search ignores case the same
            // way on every server.
            CompareInfo SQLkeywordSearch = CultureInfo.InvariantCulture.CompareInfo;
            // Need to search through the list of restricted SQL keywords
            int i;
            // Tries each blackList entry in turn; the search is a substring match, not a word
            // match, so "Constable" fails on "table" and any e-mail address fails on "@".
            for (i = 0; i < blackList.Length; i++)
            {
                // Compare the input field against the possible restricted values
                if (SQLkeywordSearch.IndexOf(field, blackList[i],
                  CompareOptions.IgnoreCase) != -1)
                {
                    // Returns false as soon as any entry is found anywhere in the field.
                    return false;
                }

            }
            // No entry found: the field passes. An empty field also passes, since no entry can be
            // found inside it.
            return true;
        }



        /// <summary>
        /// Shared by every instance of the page; CheckInput matches each entry as a plain substring
        /// ignoring case, so short entries such as ";" and "@" catch far more text than the longer
        /// ones.
        /// </summary>
        public static String[] blackList = {"--",";--",";","/*","*/","@@","@"
    ,"char","nchar","varchar","nvarchar"
    ,"alter","begin","cast","create"
    ,"cursor","declare","delete","drop"
    ,"end","exec","execute","fetch"
    ,"insert","kill","open"
    ,"select", "sys","sysobjects","syscolumns"
    ,"table","update"
};
    }
}
