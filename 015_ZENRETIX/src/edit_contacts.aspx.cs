/*
 * Backs an ASP.NET Web Forms page for browsing and maintaining contact records: name, address,
 * eight email fields, eight phone slots, portal login and linked students. The key of the contact
 * on screen lives in ViewState as pFamRefNum, and an empty value means a new, unsaved contact.
 * Nearly every loader and handler reads that key to build its SQL text, so it must be set before
 * LoadContactInfo, LoadOldAddresses or a save runs. On first load the lists are bound and the
 * first contact is shown, or a blank new-contact form when there is none. Saving either updates
 * the existing row after a timestamp comparison and replaces its phone rows, or finds a free key
 * and inserts; older addresses are archived in a separate table and can be restored from a
 * repeater.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using PrireTia;
using GalmeNia;
using TalveLia;
using TelmeLio;
using static ZENRETIXAddressValidation.AddressValidation;

public partial class edit_contacts : System.Web.UI.Page
{
    /// <summary>
    /// Key of the contact currently shown, kept in ViewState so it survives postbacks. An unset
    /// entry reads as an empty string, which the page treats as "no contact yet": either
    /// new-contact mode or an empty table. btn_save_Click turns that empty value into "0" and takes
    /// the insert path.
    /// </summary>
    public string pFamRefNum
    {
        get
        {
            string _rtn = (string)(ViewState["FamRefNum"]);
            if (_rtn != null)
            {
                return _rtn;
            }
            return string.Empty;
        }
        set { ViewState["FamRefNum"] = value; }
    }

    /// <summary>
    /// Normalises text to the digits of a long, or returns an empty string when it does not parse.
    /// For example "00123" gives "123", and " 42 " gives "42" because TryParse's default integer
    /// style allows surrounding whitespace. "12a", an empty box or a value beyond the long range
    /// gives "". It is applied to keys and slot IDs that come from the browser before they are
    /// placed in SQL text, and callers read "" as "no usable value".
    /// </summary>
    private static string ToSafeNumber(string value)
    {
        long _number;
        if (long.TryParse(value, out _number))
        {
            return _number.ToString();
        }
        return "";
    }

    /// <summary>
    /// Setup runs only on the first request. Later postbacks rely on ViewState for control contents
    /// and on the event handlers below to change them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!Page.IsPostBack)
        {
            // Users whose AttendancePriv equals 3 are sent to NotAuth.aspx. Response.Redirect ends
            // the request by default, so nothing below runs for them.
            if (CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 3)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // Without write privilege, the main panel and all six add, delete and save buttons
            // (bottom and top rows) are disabled and a read-only label shows. The data still
            // loads, so the contact can be viewed.
            if (!CurrentUserSettings.GetCurrentUserPriv(Resources.e_priv.write))
            {
                lbl_Read_Only.Visible = true;

                pnl_main.Enabled = false;
                btn_add.Enabled = false;
                btn_delete.Enabled = false;
                btn_save.Enabled = false;

                btn_add_top.Enabled = false;
                btn_delete_top.Enabled = false;
                btn_save_top.Enabled = false;
            }
            // States and languages are bound before LoadContactInfo runs, so its SelectedValue
            // assignments on ddl_states and ddl_MSG_Lang have matching items to select.
            LoadStates();
            LoadMessageCenterLangs();
            // Starts on the first contact returned by Contact.LoadContacts, or an empty string
            // when there are none.
            pFamRefNum = LoadContacts();
            //This is for emergency servers.
            if ((Request.QueryString["esg"] != "") && (Request.QueryString["esg"] != null) && (Request.QueryString.GetValues("esg").GetValue(0).ToString() == "1"))
            {
                // When the query string carries esg=1, the FamRefNum parameter replaces the first
                // contact. ToSafeNumber reduces a non-numeric value to an empty string, which then
                // falls into the new-contact branch below.
                pFamRefNum = ToSafeNumber(Request.QueryString.GetValues("FamRefNum").GetValue(0).ToString());
            }

            // With a key, the combo box is pointed at it and the full record is loaded.
            if (pFamRefNum != "")
            {
                wc_contacts.SelectedValue = pFamRefNum;
                LoadContactInfo();
            }
            else
            {
                // No contact to show, so the form is cleared into new-contact mode. Add and delete
                // are turned off because there is nothing to delete and the form is already a new
                // one; Save and Cancel remain the ways out.
                btn_add_Click(null, null);
                btn_delete.Enabled = false;
                btn_add.Enabled = false;

                btn_delete_top.Enabled = false;
                btn_add_top.Enabled = false;
            }

            // The eight phone type lists share one DataTable bound with Value and Text columns.
            // LoadContactInfo or btn_add_Click has already assigned their SelectedValue by now; a
            // ListControl with no items keeps such a value and applies it at DataBind, so those
            // assignments take effect here.
            DataTable _phonetypes = Contact.LoadPhoneTypes();
            ddl_phone_type_1.DataValueField = "Value";
            ddl_phone_type_1.DataTextField = "Text";
            ddl_phone_type_1.DataSource = _phonetypes;
            ddl_phone_type_1.DataBind();

            ddl_phone_type_2.DataValueField = "Value";
            ddl_phone_type_2.DataTextField = "Text";
            ddl_phone_type_2.DataSource = _phonetypes;
            ddl_phone_type_2.DataBind();

            ddl_phone_type_3.DataValueField = "Value";
            ddl_phone_type_3.DataTextField = "Text";
            ddl_phone_type_3.DataSource = _phonetypes;
            ddl_phone_type_3.DataBind();

            ddl_phone_type_4.DataValueField = "Value";
            ddl_phone_type_4.DataTextField = "Text";
            ddl_phone_type_4.DataSource = _phonetypes;
            ddl_phone_type_4.DataBind();

            ddl_phone_type_5.DataValueField = "Value";
            ddl_phone_type_5.DataTextField = "Text";
            ddl_phone_type_5.DataSource = _phonetypes;
            ddl_phone_type_5.DataBind();

            ddl_phone_type_6.DataValueField = "Value";
            ddl_phone_type_6.DataTextField = "Text";
            ddl_phone_type_6.DataSource = _phonetypes;
            ddl_phone_type_6.DataBind();

            ddl_phone_type_7.DataValueField = "Value";
            ddl_phone_type_7.DataTextField = "Text";
            ddl_phone_type_7.DataSource = _phonetypes;
            ddl_phone_type_7.DataBind();

            ddl_phone_type_8.DataValueField = "Value";
            ddl_phone_type_8.DataTextField = "Text";
            ddl_phone_type_8.DataSource = _phonetypes;
            ddl_phone_type_8.DataBind();

            ddl_phone_rank_1.SelectedValue = "1";
            ddl_phone_rank_2.SelectedValue = "2";
            ddl_phone_rank_3.SelectedValue = "3";
            ddl_phone_rank_4.SelectedValue = "4";
            ddl_phone_rank_5.SelectedValue = "5";
            ddl_phone_rank_6.SelectedValue = "6";
            ddl_phone_rank_7.SelectedValue = "7";
            ddl_phone_rank_8.SelectedValue = "8";

            // Password rules, the archived-address list for the key settled above, and focus on
            // the contact picker come last. The UpdatePanel is refreshed so the panel renders the
            // loaded state.
            LoadAppSecuritySettings();
            LoadOldAddresses();
            wc_contacts.Focus();
            update_panel_contact.Update();
        }
    }
    /// <summary>
    /// Copies the password policy returned for argument 3 into hidden fields, so the values travel
    /// with the page, and builds the visible rule text from the same numbers. Each rule line is
    /// either filled or hidden, and the heading label for the extra rules follows from whether any
    /// of them is shown.
    /// </summary>
    protected void LoadAppSecuritySettings()
    {
        // Password Settings
        LoginSecurity.AppSecuritySettings AppSecuritySettings = LoginSecurity.Security.LoadAppSecuritySettings(3);
        hdn_MinPasswordLength.Value = AppSecuritySettings.MinPasswordLength.ToString();
        hdn_MinSymbolCharacters.Value = AppSecuritySettings.MinSymbolCharacters.ToString();
        hdn_MinimumNumericCharacters.Value = AppSecuritySettings.MinNumericCharacters.ToString();
        hdn_MinimumLowerCaseCharacters.Value = AppSecuritySettings.MinLowerCaseCharacters.ToString();
        hdn_MinimumUpperCaseCharacters.Value = AppSecuritySettings.MinUpperCaseCharacters.ToString();
        lbl_passwordLengthMessage.Text = "&#9679 Minimum " + AppSecuritySettings.MinPasswordLength.ToString() + " characters in length";
        bool hasExtraMsg = false;
        // The upper- and lowercase lines appear only when both minimums are above zero. With 2
        // uppercase and 0 lowercase, both lines are hidden.
        if ((AppSecuritySettings.MinLowerCaseCharacters > 0) && (AppSecuritySettings.MinUpperCaseCharacters > 0))
        {
            lbl_passwordUpperMessage.Text = "- " + AppSecuritySettings.MinUpperCaseCharacters.ToString() + " Uppercase Characters";
            lbl_passwordLowerMessage.Text = "- " + AppSecuritySettings.MinLowerCaseCharacters.ToString() + " Lowercase Characters";
            hasExtraMsg = true;
        }
        else
        {
            lbl_passwordUpperMessage.Visible = false;
            lbl_passwordLowerMessage.Visible = false;
        }
        // The numeric and symbol lines each appear independently when their own minimum is above
        // zero.
        if (AppSecuritySettings.MinNumericCharacters > 0)
        {
            lbl_passwordNumbersMessage.Text = "- " + AppSecuritySettings.MinNumericCharacters.ToString() + " Numeric Characters";
            hasExtraMsg = true;
        }
        else
        {
            lbl_passwordNumbersMessage.Visible = false;
        }
        if (AppSecuritySettings.MinSymbolCharacters > 0)
        {
            lbl_passwordSymbolMessage.Text = "- " + AppSecuritySettings.MinSymbolCharacters.ToString() + " Symbol Characters";
            hasExtraMsg = true;
        }
        else
        {
            lbl_passwordSymbolMessage.Visible = false;
        }
        // The extra-message label shows when at least one of the case, numeric or symbol lines is
        // shown. With all three minimum groups at zero, only the length line remains.
        if(hasExtraMsg == true)
        {
            lbl_passwordExtraMessage.Visible = true;
        }
        else
        {
            lbl_passwordExtraMessage.Visible = false;
        }
    }

    /// <summary>
    /// Opens the print version of the current contact in a new window through
    /// ResponseHelper.Redirect. The print page receives only the key in its query string, so a new,
    /// unsaved contact sends an empty FamRefNum.
    /// </summary>
    protected void btn_ok_print_Click(object sender, EventArgs e)
    {
        ResponseHelper.Redirect("edit_contacts_print.aspx?FamRefNum=" + pFamRefNum, "_blank", "location=no,menubar=0,scrollbars=1,menubar=1,width=800,height=700");
    }
    #region Load SQL Fill
    /// <summary>
    /// Binds state codes as both value and text, then appends a "-" item with an empty value. That
    /// empty value is the fallback btn_add_Click selects when the building's state is not listed,
    /// and btn_save_Click stores an empty state as NULL.
    /// </summary>
    protected void LoadStates()
    {
        DataTable _states = Common.LoadStates();
        ddl_states.DataValueField = "StateCode";
        ddl_states.DataTextField = "StateCode";
        ddl_states.DataSource = _states;
        ddl_states.DataBind();
        ddl_states.Items.Add(new ListItem("-", ""));
    }
    /// <summary>
    /// Fills the message language picker, ordered by language name, with the language code as the
    /// item value. btn_add_Click selects "en-US" on this list, and btn_save_Click substitutes
    /// 'en-US' when nothing is selected.
    /// </summary>
    protected void LoadMessageCenterLangs()
    {
        string MainMessageCenterLanguages = "static_message_center_languages";
        DataTable _languages = DataAccess.RunSqlQuerywithDataTable("SELECT TwilioLangCode , LanguageName FROM " + MainMessageCenterLanguages + " ORDER BY `LanguageName`;");
        ddl_MSG_Lang.DataValueField = "TwilioLangCode";
        ddl_MSG_Lang.DataTextField = "LanguageName";
        ddl_MSG_Lang.DataSource = _languages;
        ddl_MSG_Lang.DataBind();
    }
    /// <summary>
    /// Returns the key of the first row from Contact.LoadContacts, or an empty string when the
    /// table is empty; callers use that empty string to switch into new-contact mode. It does not
    /// bind the combo box, which is filled on demand by wc_contacts_ItemsRequested.
    /// </summary>
    protected string LoadContacts()
    {
        DataTable _contacts = Contact.LoadContacts();
        update_panel_contact.Update();
        if (_contacts.Rows.Count > 0)
        {
            return _contacts.Rows[0]["FamRefNum"].ToString();
        }
        return "";
    }
    /// <summary>
    /// Binds the students linked to pFamRefNum. LoadContactInfo later counts these items to decide
    /// whether the email link is enabled, so this has to run before that check.
    /// </summary>
    protected void LoadContactStudents()
    {
        DataTable _contactStudents = Contact.LoadContactStudents(pFamRefNum);
        lbox_students.DataTextField = "StudentName";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataSource = _contactStudents;
        lbox_students.DataBind();
        update_panel_contact.Update();
    }
    /// <summary>
    /// Restores each phone slot's rank from ContactsPhones, where ID is the slot number 1 to 8. A
    /// slot with exactly one row takes its stored Rank. A slot with no row, or with more than one,
    /// falls back to its own number. Example: rows (Rank 3, ID 1) and (Rank 1, ID 2) give ranks 3
    /// and 1 to slots 1 and 2, while slots 3 to 8 show 3 to 8.
    /// </summary>
    protected void LoadContactPhonePopups()
    {
        string TableName = "ContactsPhones";

        DataTable _RankIDs = DataAccess.RunSqlQuerywithDataTable("SELECT `Rank`, ID FROM " + TableName + " WHERE FamRefNum = " + pFamRefNum + ";");

        // DataTable.Select filters the single query's rows in memory, one array per slot, instead
        // of querying the table eight times.
        DataRow[] _Rank_1 = _RankIDs.Select("ID = 1"); //lbl_phone_rank_1
        DataRow[] _Rank_2 = _RankIDs.Select("ID = 2"); //lbl_phone_rank_2
        DataRow[] _Rank_3 = _RankIDs.Select("ID = 3"); //lbl_phone_rank_3
        DataRow[] _Rank_4 = _RankIDs.Select("ID = 4"); //lbl_phone_rank_4
        DataRow[] _Rank_5 = _RankIDs.Select("ID = 5"); //lbl_phone_rank_5
        DataRow[] _Rank_6 = _RankIDs.Select("ID = 6"); //lbl_phone_rank_6
        DataRow[] _Rank_7 = _RankIDs.Select("ID = 7"); //lbl_phone_rank_7
        DataRow[] _Rank_8 = _RankIDs.Select("ID = 8"); //lbl_phone_rank_8
        short _Rank_1Default = 1;
        short _Rank_2Default = 2;
        short _Rank_3Default = 3;
        short _Rank_4Default = 4;
        short _Rank_5Default = 5;
        short _Rank_6Default = 6;
        short _Rank_7Default = 7;
        short _Rank_8Default = 8;


        // lbl_phone_rank_1
        if (_Rank_1.Length == 1)
        {
            // The stored Rank must be one of the rank list's item values for this selection to
            // succeed; the same holds for the seven slots below.
            ddl_phone_rank_1.SelectedValue = _Rank_1[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_1.SelectedValue = Convert.ToString(_Rank_1Default);
        }

        // lbl_phone_rank_2
        if (_Rank_2.Length == 1)
        {
            ddl_phone_rank_2.SelectedValue = _Rank_2[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_2.SelectedValue = Convert.ToString(_Rank_2Default);
        }

        // lbl_phone_rank_3
        if (_Rank_3.Length == 1)
        {
            ddl_phone_rank_3.SelectedValue = _Rank_3[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_3.SelectedValue = Convert.ToString(_Rank_3Default);
        }

        // lbl_phone_rank_4
        if (_Rank_4.Length == 1)
        {
            ddl_phone_rank_4.SelectedValue = _Rank_4[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_4.SelectedValue = Convert.ToString(_Rank_4Default);
        }

        // lbl_phone_rank_5
        if (_Rank_5.Length == 1)
        {
            ddl_phone_rank_5.SelectedValue = _Rank_5[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_5.SelectedValue = Convert.ToString(_Rank_5Default);
        }

        // lbl_phone_rank_6
        if (_Rank_6.Length == 1)
        {
            ddl_phone_rank_6.SelectedValue = _Rank_6[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_6.SelectedValue = Convert.ToString(_Rank_6Default);
        }

        // lbl_phone_rank_7
        if (_Rank_7.Length == 1)
        {
            ddl_phone_rank_7.SelectedValue = _Rank_7[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_7.SelectedValue = Convert.ToString(_Rank_7Default);
        }

        // lbl_phone_rank_8
        if (_Rank_8.Length == 1)
        {
            ddl_phone_rank_8.SelectedValue = _Rank_8[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_8.SelectedValue = Convert.ToString(_Rank_8Default);
        }

        update_panel_contact.Update();
    }

    /// <summary>
    /// Fills every editable and display control from the first row of Contact.LoadContactInfo. It
    /// then loads the linked students and phone ranks, applies the SMS settings to the phone
    /// checkboxes and sets the quick email link on the master page. Some values are kept twice: the
    /// name boxes and their _original copies hold the loaded names, and txt_update_date holds the
    /// stored timestamp that btn_save_Click compares to detect a concurrent edit.
    /// </summary>
    protected void LoadContactInfo()
    {
        DataTable contact = Contact.LoadContactInfo(pFamRefNum);
        // The email link and its UpdatePanel sit in the master page's ContentPlaceHolder_right, so
        // they are located with FindControl. The casts expect those controls to be present there.
        ContentPlaceHolder contentMain = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        LinkButton lb_emailContact = (LinkButton)contentMain.FindControl("lb_emailContact");
        UpdatePanel up_QuickLinks = (UpdatePanel)contentMain.FindControl("up_QuickLinks");

        // With no row for the key, the form keeps its previous contents and only the email link is
        // reset in the else branch.
        if (contact.Rows.Count > 0)
        {
            lbl_contact_name.Text = contact.Rows[0]["ContactName"].ToString();
            lbl_address.Text = contact.Rows[0]["Address"].ToString();
            lbl_address2.Text = contact.Rows[0]["Address2"].ToString();
            lbl_CSZ.Text = contact.Rows[0]["CSZ"].ToString();
            // This text must equal the stored UpdateDate as btn_save_Click formats it with
            // DATE_FORMAT '%c/%e/%Y %T %p'. Any difference makes the save report that another user
            // has already changed the data.
            txt_update_date.Text = contact.Rows[0]["UpdateDate"].ToString();
            // The display label shows only the date part of the same timestamp.
            lbl_modified_date.Text = (Convert.ToDateTime(contact.Rows[0]["UpdateDate"].ToString()).ToShortDateString());
            txt_title.Text = contact.Rows[0]["Title"].ToString();
            txt_first_name.Text = contact.Rows[0]["FirstName"].ToString();
            // The _original boxes keep the loaded names. btn_save_Click runs its duplicate-name
            // check only when the edited names differ from these, ignoring case.
            txt_first_name_original.Text = contact.Rows[0]["FirstName"].ToString();
            txt_last_name.Text = contact.Rows[0]["LastName"].ToString();
            txt_last_name_original.Text = contact.Rows[0]["LastName"].ToString();
            txt_address.Text = contact.Rows[0]["Address"].ToString();
            // Hidden copies of the loaded address, city, state and zip sit beside the editable
            // boxes so the page carries both versions.
            hdn_address_original.Value = contact.Rows[0]["Address"].ToString();
            txt_address2.Text = contact.Rows[0]["Address2"].ToString();
            txt_city.Text = contact.Rows[0]["City"].ToString();
            hdn_city_original.Value = contact.Rows[0]["City"].ToString();
            txt_zip.Text = contact.Rows[0]["Zip"].ToString();
            ddl_states.SelectedValue = contact.Rows[0]["State"].ToString();
            hdn_state_original.Value = contact.Rows[0]["State"].ToString();
            hdn_zip_original.Value = contact.Rows[0]["Zip"].ToString();
            // Email addresses are trimmed on load, and btn_save_Click trims them again before
            // storing.
            txt_email1.Text = contact.Rows[0]["Email"].ToString().Trim();
            txt_email2.Text = contact.Rows[0]["Email2"].ToString().Trim();
            txt_email3.Text = contact.Rows[0]["Email3"].ToString().Trim();
            txt_email4.Text = contact.Rows[0]["Email4"].ToString().Trim();
            txt_email5.Text = contact.Rows[0]["Email5"].ToString().Trim();
            txt_email6.Text = contact.Rows[0]["Email6"].ToString().Trim();
            txt_email7.Text = contact.Rows[0]["Email7"].ToString().Trim();
            txt_email8.Text = contact.Rows[0]["Email8"].ToString().Trim();

            ddl_MSG_Lang.SelectedValue = contact.Rows[0]["MessageCenterLang"].ToString();
            // The language picker is shown only for clients that GoogleTranslation reports as
            // multi-language. The value is set above and saved either way.
            if (GoogleTranslation.IsMultiLanguageClient())
                pnl_MSG_lang.Visible = true;
            else
                pnl_MSG_lang.Visible = false;

            hdn_famRefNum.Value = contact.Rows[0]["FamRefNum"].ToString();
            hdn_orig_UserName.Value = contact.Rows[0]["UserName"].ToString();
            txt_UserName.Text = contact.Rows[0]["UserName"].ToString();            
            txt_password.Text = contact.Rows[0]["ParentPassword"].ToString();
            // Boolean columns go through Convert.ToBoolean, which maps a numeric 0 to false and
            // any other number to true, matching the 0 or 1 values btn_save_Click writes.
            cb_Parent_GATEVolunteer.Checked = Convert.ToBoolean(contact.Rows[0]["IsGATEVolunteer"]);

            txt_NoteFromParent.Text = contact.Rows[0]["Comment"].ToString();

            // Each of the eight phone slots maps the columns suffixed _1 to _8 of the same row.
            // The slot ID box gets the fixed slot number, which btn_save_Click reads back through
            // ToSafeNumber as the ID column of the phone row. The hidden gateway field keeps the
            // stored SMS gateway address.
            txt_phone_1.Text = contact.Rows[0]["Phone_Number_1"].ToString();
            ddl_phone_type_1.SelectedValue = contact.Rows[0]["Phone_Type_1"].ToString();
            txt_phone_desc_1.Text = contact.Rows[0]["Phone_Description_1"].ToString();
            txt_phone_id_1.Text = "1";
            hdn_phone_SMSGateway_1.Value = contact.Rows[0]["Phone_SMS_Gateway_1"].ToString();
            cb_phone_IsSMS_1.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsSMS_1"]);
            cb_phone_IsEmergency_1.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsEmergency_1"]);
            cb_phone_IsStudentRelated_1.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsStudentRelated_1"]);
            cb_phone_IsGeneralInfo_1.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsGeneralInfo_1"]);

            txt_phone_2.Text = contact.Rows[0]["Phone_Number_2"].ToString();
            ddl_phone_type_2.SelectedValue = contact.Rows[0]["Phone_Type_2"].ToString();
            txt_phone_desc_2.Text = contact.Rows[0]["Phone_Description_2"].ToString();
            txt_phone_id_2.Text = "2";
            hdn_phone_SMSGateway_2.Value = contact.Rows[0]["Phone_SMS_Gateway_2"].ToString();
            cb_phone_IsSMS_2.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsSMS_2"]);
            cb_phone_IsEmergency_2.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsEmergency_2"]);
            cb_phone_IsStudentRelated_2.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsStudentRelated_2"]);
            cb_phone_IsGeneralInfo_2.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsGeneralInfo_2"]);

            txt_phone_3.Text = contact.Rows[0]["Phone_Number_3"].ToString();
            ddl_phone_type_3.SelectedValue = contact.Rows[0]["Phone_Type_3"].ToString();
            txt_phone_desc_3.Text = contact.Rows[0]["Phone_Description_3"].ToString();
            txt_phone_id_3.Text = "3";
            hdn_phone_SMSGateway_3.Value = contact.Rows[0]["Phone_SMS_Gateway_3"].ToString();
            cb_phone_IsSMS_3.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsSMS_3"]);
            cb_phone_IsEmergency_3.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsEmergency_3"]);
            cb_phone_IsStudentRelated_3.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsStudentRelated_3"]);
            cb_phone_IsGeneralInfo_3.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsGeneralInfo_3"]);

            txt_phone_4.Text = contact.Rows[0]["Phone_Number_4"].ToString();
            ddl_phone_type_4.SelectedValue = contact.Rows[0]["Phone_Type_4"].ToString();
            txt_phone_desc_4.Text = contact.Rows[0]["Phone_Description_4"].ToString();
            txt_phone_id_4.Text = "4";
            hdn_phone_SMSGateway_4.Value = contact.Rows[0]["Phone_SMS_Gateway_4"].ToString();
            cb_phone_IsSMS_4.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsSMS_4"]);
            cb_phone_IsEmergency_4.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsEmergency_4"]);
            cb_phone_IsStudentRelated_4.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsStudentRelated_4"]);
            cb_phone_IsGeneralInfo_4.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsGeneralInfo_4"]);

            txt_phone_5.Text = contact.Rows[0]["Phone_Number_5"].ToString();
            ddl_phone_type_5.SelectedValue = contact.Rows[0]["Phone_Type_5"].ToString();
            txt_phone_desc_5.Text = contact.Rows[0]["Phone_Description_5"].ToString();
            txt_phone_id_5.Text = "5";
            hdn_phone_SMSGateway_5.Value = contact.Rows[0]["Phone_SMS_Gateway_5"].ToString();
            cb_phone_IsSMS_5.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsSMS_5"]);
            cb_phone_IsEmergency_5.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsEmergency_5"]);
            cb_phone_IsStudentRelated_5.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsStudentRelated_5"]);
            cb_phone_IsGeneralInfo_5.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsGeneralInfo_5"]);

            txt_phone_6.Text = contact.Rows[0]["Phone_Number_6"].ToString();
            ddl_phone_type_6.SelectedValue = contact.Rows[0]["Phone_Type_6"].ToString();
            txt_phone_desc_6.Text = contact.Rows[0]["Phone_Description_6"].ToString();
            txt_phone_id_6.Text = "6";
            hdn_phone_SMSGateway_6.Value = contact.Rows[0]["Phone_SMS_Gateway_6"].ToString();
            cb_phone_IsSMS_6.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsSMS_6"]);
            cb_phone_IsEmergency_6.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsEmergency_6"]);
            cb_phone_IsStudentRelated_6.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsStudentRelated_6"]);
            cb_phone_IsGeneralInfo_6.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsGeneralInfo_6"]);

            txt_phone_7.Text = contact.Rows[0]["Phone_Number_7"].ToString();
            ddl_phone_type_7.SelectedValue = contact.Rows[0]["Phone_Type_7"].ToString();
            txt_phone_desc_7.Text = contact.Rows[0]["Phone_Description_7"].ToString();
            txt_phone_id_7.Text = "7";
            hdn_phone_SMSGateway_7.Value = contact.Rows[0]["Phone_SMS_Gateway_7"].ToString();
            cb_phone_IsSMS_7.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsSMS_7"]);
            cb_phone_IsEmergency_7.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsEmergency_7"]);
            cb_phone_IsStudentRelated_7.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsStudentRelated_7"]);
            cb_phone_IsGeneralInfo_7.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsGeneralInfo_7"]);

            txt_phone_8.Text = contact.Rows[0]["Phone_Number_8"].ToString();
            ddl_phone_type_8.SelectedValue = contact.Rows[0]["Phone_Type_8"].ToString();
            txt_phone_desc_8.Text = contact.Rows[0]["Phone_Description_8"].ToString();
            txt_phone_id_8.Text = "8";
            hdn_phone_SMSGateway_8.Value = contact.Rows[0]["Phone_SMS_Gateway_8"].ToString();
            cb_phone_IsSMS_8.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsSMS_8"]);
            cb_phone_IsEmergency_8.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsEmergency_8"]);
            cb_phone_IsStudentRelated_8.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsStudentRelated_8"]);
            cb_phone_IsGeneralInfo_8.Checked = Convert.ToBoolean(contact.Rows[0]["Phone_IsGeneralInfo_8"]);

            // Students must be bound before the primary-contact check further down, which counts
            // lbox_students.Items.
            LoadContactStudents();
            LoadContactPhonePopups();

            // The SMS settings lead to three outcomes. When SMS is disabled, all four checkboxes
            // of every slot are disabled. In SMS-only mode the SMS box stays usable while the
            // emergency, student and general boxes are disabled. Otherwise Enabled is left as it
            // was. Checked values are not touched here, so stored flags still display.
            PhoneSMSSettings _PhoneSMSSettings = PhoneSMS.LoadSettings();
            if (!Convert.ToBoolean(_PhoneSMSSettings.IsEnabled))
            {
                cb_phone_IsSMS_1.Enabled = false;
                cb_phone_IsEmergency_1.Enabled = false;
                cb_phone_IsStudentRelated_1.Enabled = false;
                cb_phone_IsGeneralInfo_1.Enabled = false;

                cb_phone_IsSMS_2.Enabled = false;
                cb_phone_IsEmergency_2.Enabled = false;
                cb_phone_IsStudentRelated_2.Enabled = false;
                cb_phone_IsGeneralInfo_2.Enabled = false;

                cb_phone_IsSMS_3.Enabled = false;
                cb_phone_IsEmergency_3.Enabled = false;
                cb_phone_IsStudentRelated_3.Enabled = false;
                cb_phone_IsGeneralInfo_3.Enabled = false;

                cb_phone_IsSMS_4.Enabled = false;
                cb_phone_IsEmergency_4.Enabled = false;
                cb_phone_IsStudentRelated_4.Enabled = false;
                cb_phone_IsGeneralInfo_4.Enabled = false;

                cb_phone_IsSMS_5.Enabled = false;
                cb_phone_IsEmergency_5.Enabled = false;
                cb_phone_IsStudentRelated_5.Enabled = false;
                cb_phone_IsGeneralInfo_5.Enabled = false;

                cb_phone_IsSMS_6.Enabled = false;
                cb_phone_IsEmergency_6.Enabled = false;
                cb_phone_IsStudentRelated_6.Enabled = false;
                cb_phone_IsGeneralInfo_6.Enabled = false;

                cb_phone_IsSMS_7.Enabled = false;
                cb_phone_IsEmergency_7.Enabled = false;
                cb_phone_IsStudentRelated_7.Enabled = false;
                cb_phone_IsGeneralInfo_7.Enabled = false;

                cb_phone_IsSMS_8.Enabled = false;
                cb_phone_IsEmergency_8.Enabled = false;
                cb_phone_IsStudentRelated_8.Enabled = false;
                cb_phone_IsGeneralInfo_8.Enabled = false;
            }
            else if (Convert.ToBoolean(_PhoneSMSSettings.IsSMSOnly))
            {
                cb_phone_IsSMS_1.Enabled = true;
                cb_phone_IsEmergency_1.Enabled = false;
                cb_phone_IsStudentRelated_1.Enabled = false;
                cb_phone_IsGeneralInfo_1.Enabled = false;

                cb_phone_IsSMS_2.Enabled = true;
                cb_phone_IsEmergency_2.Enabled = false;
                cb_phone_IsStudentRelated_2.Enabled = false;
                cb_phone_IsGeneralInfo_2.Enabled = false;

                cb_phone_IsSMS_3.Enabled = true;
                cb_phone_IsEmergency_3.Enabled = false;
                cb_phone_IsStudentRelated_3.Enabled = false;
                cb_phone_IsGeneralInfo_3.Enabled = false;

                cb_phone_IsSMS_4.Enabled = true;
                cb_phone_IsEmergency_4.Enabled = false;
                cb_phone_IsStudentRelated_4.Enabled = false;
                cb_phone_IsGeneralInfo_4.Enabled = false;

                cb_phone_IsSMS_5.Enabled = true;
                cb_phone_IsEmergency_5.Enabled = false;
                cb_phone_IsStudentRelated_5.Enabled = false;
                cb_phone_IsGeneralInfo_5.Enabled = false;

                cb_phone_IsSMS_6.Enabled = true;
                cb_phone_IsEmergency_6.Enabled = false;
                cb_phone_IsStudentRelated_6.Enabled = false;
                cb_phone_IsGeneralInfo_6.Enabled = false;

                cb_phone_IsSMS_7.Enabled = true;
                cb_phone_IsEmergency_7.Enabled = false;
                cb_phone_IsStudentRelated_7.Enabled = false;
                cb_phone_IsGeneralInfo_7.Enabled = false;

                cb_phone_IsSMS_8.Enabled = true;
                cb_phone_IsEmergency_8.Enabled = false;
                cb_phone_IsStudentRelated_8.Enabled = false;
                cb_phone_IsGeneralInfo_8.Enabled = false;
            }

            // Refreshes the contact UpdatePanel so a partial postback renders the loaded values.
            update_panel_contact.Update();

            //Maintain Primary Contact status on btn_email_Contact
            DataTable _stuRefNumsFora_Parent_norEmailSMS = DataAccess.RunSqlQuerywithDataTable("SELECT RecordType FROM StuContactRef WHERE FamRefNum = " + pFamRefNum);
            // The contact counts as primary when any StuContactRef row for it has RecordType "1"
            // and at least one linked student was bound above. Example: rows with RecordType 2 and
            // 1 plus two listed students give true, while RecordType 1 with an empty student list
            // gives false.
            Boolean _isPrimaryContact = false;
            for (int i = 0; i < _stuRefNumsFora_Parent_norEmailSMS.Rows.Count; i++)
            {
                if (((_stuRefNumsFora_Parent_norEmailSMS.Rows[i]["RecordType"].ToString() == "1") && ( lbox_students.Items.Count > 0 )))
                {
                    _isPrimaryContact = true;
                }
            }
            // A primary contact gets an enabled link to MessageCenter.aspx carrying its key.
            // Otherwise the link points at FamRefNum=0, is disabled and is styled as plain data.
            if (_isPrimaryContact == true)
            {
                lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + pFamRefNum;
                lb_emailContact.ToolTip = "Email " + contact.Rows[0]["ContactName"].ToString();
                lb_emailContact.Enabled = true;
                lb_emailContact.CssClass = "linkbutton";
            }
            else
            { 
                lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
                lb_emailContact.ToolTip = "This contact is not a primary contact or does not have any students assigend to them";
                lb_emailContact.Enabled = false;
                lb_emailContact.CssClass = "data";
            }
            // up_QuickLinks is a separate UpdatePanel on the master page, so it needs its own
            // Update() call to show the link change.
            up_QuickLinks.Update();
        }
        else
        {
            // No row for the key, so the link is disabled; its CssClass is left as it was in this
            // branch.
            lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
            lb_emailContact.ToolTip = "This contact is not a primary contact or does not have any students assigend to them";
            lb_emailContact.Enabled = false;
            up_QuickLinks.Update();
        }

        // Clears the combo box's typed text after the record is loaded.
        wc_contacts.Text = "";
    }
    #endregion
    //========   Selected Item Changed   =========
    protected void wc_contacts_ValueChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // Handles a selection in the Telerik combo box. The selected value passes through
        // ToSafeNumber, and only a numeric key reloads the record, the archived addresses and the
        // focus. A value that does not parse leaves pFamRefNum empty, and nothing is reloaded.
        pFamRefNum = ToSafeNumber(wc_contacts.SelectedValue);
        if (pFamRefNum != "")
        {
            wc_contacts.Text = "";
            wc_contacts.Focus();
            LoadContactInfo();
            LoadOldAddresses();
        }
    }
    /// <summary>
    /// Load-on-demand handler for the combo box. Each typed string is cleaned with StringCleaner
    /// and passed to Contact.LoadContacts along with "LIMIT 150". The result is bound with the key
    /// as value and the contact name as text.
    /// </summary>
    protected void wc_contacts_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable _contacts = Contact.LoadContacts("LIMIT 150", Common_thread_safe.StringCleaner(e.Text));
        wc_contacts.DataValueField = "FamRefNum";
        wc_contacts.DataTextField = "ContactName";
        wc_contacts.DataSource = _contacts;
        wc_contacts.DataBind();
    }

    #region Button Events
    /// <summary>
    /// Deletes the current contact once OkayToDeleteContactRecords agrees, then shows the first
    /// remaining contact or a blank new-contact form. The four DELETE statements are joined into
    /// one string for a single RunNonQueryTransaction call, in the order phones, student links,
    /// lunch transactions, contact row, so the dependent rows go before the Contacts row.
    /// </summary>
    protected void btn_delete_Click(object sender, EventArgs e)
    {
        string TableName0 = "Contacts";
        string TableName1 = "ContactsPhones";
        string TableName2 = "StuContactRef";
        // Only the lunch transaction table is year-specific; its name is resolved by
        // SqlTableDefinitions.GetAYearTablename for the current year setting.
        string TableName3 = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        // Passing true makes the checker raise an alert when a balance or transfer blocks the
        // delete.
        if (OkayToDeleteContactRecords(pFamRefNum, true))
        {
            string _sql0 = "DELETE FROM " + TableName0 + " WHERE FamRefNum = " + pFamRefNum + ";";
            string _sql1 = "DELETE FROM " + TableName1 + " WHERE FamRefNum = " + pFamRefNum + ";";
            string _sql2 = "DELETE FROM " + TableName2 + " WHERE FamRefNum = " + pFamRefNum + ";";
            string _sql3 = "DELETE FROM " + TableName3 + " WHERE FamRefNum = " + pFamRefNum + ";";
            DataAccess.RunNonQueryTransaction(_sql1 + _sql2 + _sql3 + _sql0);

            // After deletion there is no current contact, so the first contact in the list becomes
            // current. With none left, the page falls back to new-contact mode with add and delete
            // disabled.
            pFamRefNum = LoadContacts();
            if (pFamRefNum != "")
            {
                LoadContactInfo();
            }
            else
            {
                btn_add_Click(null, null);
                btn_delete.Enabled = false;
                btn_add.Enabled = false;

                btn_delete_top.Enabled = false;
                btn_add_top.Enabled = false;
            }
        }
    }
    /// <summary>
    /// Decides whether the current contact may be deleted by scanning every year from 2009 to 2026
    /// for which SqlGenericFunctions reports school-year data. Within a year it stops at the first
    /// nonzero lunch or fee balance, or at a lunch transaction of TransactionType 1, returning
    /// false and raising an alert when giveErrorIfFail is set. Student associations do not stop the
    /// scan; they are gathered across all years into one message that is shown at the end whatever
    /// giveErrorIfFail says.
    /// </summary>
    protected bool OkayToDeleteContactRecords(string famRefNum, bool giveErrorIfFail)
    {
        string TableName = "StuContactRef";
        string static_contact_Types = "static_contacttypes";
        // The doubled backslash in the C# literal leaves the two characters \n in the script,
        // which the JavaScript alert turns into a line break.
        string _msg = "Contact still has student associations:\\n\\n";
        bool _errorFound = false;

        for (int yr = 2009; yr <= 2026; yr++)
        {
            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(yr)))
            {
                // Builds the four-digit year suffix from two zero-padded two-digit parts. yr 2009
                // gives "0910" and yr 2026 gives "2627".
                string _index = string.Format("{0:00}{1:00}", yr % 100, (yr + 1) % 100);

                string _lunchBalanceTableName = "";
                // Years before 2016 read lunch balances from ContactLunchBalance_View tables, and
                // later years read them from FamilyLunchBalance_View tables.
                if (yr < 2016)
                {
                    _lunchBalanceTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchBalance_View", _index);
                }
                else
                {
                    _lunchBalanceTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", _index);
                }

                string _feeBalanceTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyFeeBalance_View", _index);
                string _lunchTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", _index);
                string _feeTransTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", _index);

                // Each per-year table is queried only if it exists, so a year with partial data
                // skips that check instead of failing.
                if (SqlGenericFunctions.TableExists(_lunchBalanceTableName))
                {
                    DataTable _contactRecords = DataAccess.RunSqlQuerywithDataTable("SELECT Balance FROM " + _lunchBalanceTableName + " WHERE FamRefNum = " + pFamRefNum + ";");
                    // A balance blocks deletion only when exactly one row comes back and its value
                    // is not zero. No row, or several, lets the scan continue.
                    if ((_contactRecords.Rows.Count == 1) && (Convert.ToDouble(_contactRecords.Rows[0]["Balance"]) != 0))
                    {
                        if (giveErrorIfFail)
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotDeleteContactLunchScript", "<script language='javascript'>alert('Unable to delete the contact unless they have a  $0.00  lunch balance (year " + _index + ").'); </script>", false);
                        }
                        return false;
                    }
                }

                // The fee balance check follows the same one-row, nonzero rule as the lunch
                // balance check above.
                if (SqlGenericFunctions.TableExists(_feeBalanceTableName))
                {
                    DataTable _feeTable = DataAccess.RunSqlQuerywithDataTable("SELECT Balance FROM " + _feeBalanceTableName + " WHERE FamRefNum = " + pFamRefNum + ";");
                    if ((_feeTable.Rows.Count == 1) && (Convert.ToDouble(_feeTable.Rows[0]["Balance"]) != 0))
                    {
                        if (giveErrorIfFail)
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotDeleteContactFeeScript", "<script language='javascript'>alert('Unable to delete the contact unless they have a  $0.00  fee balance (year " + _index + ").'); </script>", false);
                        }
                        return false;
                    }
                }

                //Student associations
                string _studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", _index);
                // Joins the contact's links, their contact type description and that year's
                // student table, so each association can be listed as "relation-Last, First (year:
                // index)".
                DataTable _students = DataAccess.RunSqlQuerywithDataTable("SELECT scr.RecordType , x.ContactTypeDescription , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName FROM " + TableName + " scr JOIN " + static_contact_Types + " x ON scr.RecordType = x.ContactType JOIN " + _studentTable + " s ON scr.StuRefNum = s.StuRefNum WHERE scr.FamRefNum = " + pFamRefNum + ";");
                if (_students.Rows.Count > 0)
                {
                    // Finding associations only marks the failure; the loop goes on so later years
                    // add their lines to the same message.
                    _errorFound = true;
                    for (int i = 0; i < _students.Rows.Count; i++)
                    {
                        string _relation = _students.Rows[i]["ContactTypeDescription"].ToString();
                        string _student = _students.Rows[i]["StudentName"].ToString();
                        // Single quotes in student names are escaped because the whole message
                        // ends up inside a single-quoted JavaScript string.
                        _msg = _msg + _relation + "-" + _student.Replace("'", "\\'") + " (year: " + _index + ")\\n";
                    }
                }

                //Lunch Payments
                if (SqlGenericFunctions.TableExists(_lunchTransTableName))
                {
                    // Any lunch transaction of TransactionType 1 for the contact in that year
                    // blocks deletion.
                    DataTable _lunchPayments = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID FROM " + _lunchTransTableName + " WHERE FamRefNum = " + pFamRefNum + " AND TransactionType = 1;");
                    if (_lunchPayments.Rows.Count > 0)
                    {
                        if (giveErrorIfFail)
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotDeleteContactScript", "<script language='javascript'>alert('Unable to delete the contact because they have lunch transfers (year " + _index + ").'); </script>", false);
                        }
                        return false;
                    }
                }

            }
        }

        // The association alert is registered whatever giveErrorIfFail says, unlike the balance
        // and transfer alerts.
        if (_errorFound)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "cannotDeleteLinkedContactScript", "<script language='javascript'>alert('" + _msg + "'); </script>", false);
            return false;
        }
        // Reached only when no year produced a blocking balance, transaction or association.
        return true;
    }
    /// <summary>
    /// Saves the form. An empty pFamRefNum is first turned into "0", and each later test of
    /// Convert.ToInt64(pFamRefNum) &gt; 0 separates updating an existing contact from inserting a
    /// new one. The steps are: archive the stored address when it changed, turn each field into a
    /// SQL literal, stop on a duplicate name, then either update after a timestamp check or insert
    /// under a newly found key. Finally the page state is reloaded for the saved contact.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string TableName0 = "Contacts";
        string TableName1 = "ContactsPhones";

        // The session must hold a CurrentUserSettings object under currUserObject. Its user name
        // is written to UpdateUsername and to archived address rows.
        string _currUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string _dateValue;

        if (pFamRefNum == "")
        {
            pFamRefNum = "0";
        }
        #region Old Addresses save code

        string table3 = "OldAddresses";

        // For an existing contact, the stored address is archived into OldAddresses before the
        // form's values overwrite it.
        if (Convert.ToInt64(pFamRefNum) > 0)
        {
            // The count of existing archived rows becomes the next ID: with rows 0, 1 and 2
            // present, the new row gets ID 3.
            int _nextItemNumber = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + table3 + " WHERE FamRefNum = '" + pFamRefNum + "';").Rows.Count;
            // Reads the stored name and address of the contact; Rows[0] expects the contact row to
            // exist.
            DataTable _dt_originalData = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + TableName0 + " WHERE FamRefNum = '" + pFamRefNum + "';");
            string _origFirstName = _dt_originalData.Rows[0]["FirstName"].ToString();
            string _origLastName = _dt_originalData.Rows[0]["LastName"].ToString();
            string _origAddress = _dt_originalData.Rows[0]["Address"].ToString();
            string _origAddress2 = _dt_originalData.Rows[0]["Address2"].ToString();
            string _origCity = _dt_originalData.Rows[0]["City"].ToString();
            string _origState = _dt_originalData.Rows[0]["State"].ToString();
            string _origZip = _dt_originalData.Rows[0]["Zip"].ToString();

            // Both sides are joined with spaces and uppercased except the zip, so "Main St" and
            // "MAIN ST" compare equal while a changed zip does not. Example: form values 12 Oak
            // St, empty Address2, Reno, NV, 89501 give "12 OAK ST  RENO NV 89501", with two spaces
            // where Address2 is empty.
            string _actualCSZ = txt_address.Text.ToUpper() + " " + txt_address2.Text.ToUpper() + " " + txt_city.Text.ToUpper() + " " + ddl_states.SelectedValue.ToUpper() + " " + txt_zip.Text;
            string _originalCSZ = _origAddress.ToUpper() + " " + _origAddress2.ToUpper() + " " + _origCity.ToUpper() + " " + _origState.ToUpper() + " " + _origZip;

            string _originalAddress = _origAddress + _origAddress2;

            // Archiving happens only when the address differs and the stored Address plus Address2
            // is not empty, so a contact that had no street address adds no row.
            if ((_actualCSZ != _originalCSZ) && (string.IsNullOrEmpty(_originalAddress) == false))
            {
                // The stored values are passed through StringCleaner before they go inside the
                // quoted INSERT values.
                _origFirstName = Common_thread_safe.StringCleaner(_origFirstName);
                _origLastName = Common_thread_safe.StringCleaner(_origLastName);
                _origAddress = Common_thread_safe.StringCleaner(_origAddress);
                _origAddress2 = Common_thread_safe.StringCleaner(_origAddress2);
                _origCity = Common_thread_safe.StringCleaner(_origCity);
                _origState = Common_thread_safe.StringCleaner(_origState);
                _origZip = Common_thread_safe.StringCleaner(_origZip);

                DataAccess.RunNonQueryTransaction("INSERT INTO " + table3 + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES('" + pFamRefNum + "', '" + _origFirstName + "', '" + _origLastName + "', '" + _origAddress + "', '" + _origAddress2 + "', '" + _origCity + "', '" + _origState + "', '" + _origZip + "', '" + _currUserName + "', NOW(), 'Edit Contacts', '" + _nextItemNumber.ToString() + "');");
            }
        }
        #endregion

        // Timestamp text captured in the form when the record was loaded; it is compared with the
        // stored value further down.
        _dateValue = txt_update_date.Text;

        #region text preparation

        // Text preparation turns each trimmed field into a SQL literal. Empty becomes the bare
        // word NULL; anything else is cleaned and wrapped in single quotes. Example: "  Smith "
        // becomes 'Smith', and "" becomes NULL. Later code tests for the exact text "NULL" to tell
        // empty fields apart.
        string _title = txt_title.Text.Trim();
        if (_title != "")
        {
            _title = "'" + Common_thread_safe.StringCleaner(_title) + "'";
        }
        else
        {
            _title = "NULL";
        }
        string _fName = txt_first_name.Text.Trim();
        string _lName = txt_last_name.Text.Trim();
        string _fName2 = txt_first_name_original.Text.Trim();
        string _lName2 = txt_last_name_original.Text.Trim();

        // The duplicate-name check runs only when the first or last name differs from what was
        // loaded, ignoring case, so changing "john" to "John" does not trigger it. For a new
        // contact the originals are empty, so any entered name is checked. The lookup needs an
        // exact first- and last-name match in Contacts.
        if ((_fName.ToUpper() != _fName2.ToUpper()) || (_lName.ToUpper() != _lName2.ToUpper()))
        {
            string _duplicateSql = "SELECT FamRefNum FROM " + TableName0 + " WHERE LastName = '" + Common_thread_safe.StringCleaner(_lName) + "' AND FirstName = '" + Common_thread_safe.StringCleaner(_fName) + "';";
            if (DataAccess.RunSqlQuerywithDataTable(_duplicateSql).Rows.Count > 0)
            {
                // The alert text is wrapped in double quotes so the single quotes around the name
                // stay inside the JavaScript string.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DuplicateContactScript", "<script language='javascript'>alert(\"There is an existing contact with the name, '" + _fName + " " + _lName + "'.\"); </script>", false);
                // An existing contact is reloaded so the form drops the rejected edit, while a new
                // contact keeps what was typed. Returning here skips the contact and phone writes
                // below.
                if (pFamRefNum != "0")
                {
                    LoadContactInfo();
                }
                return;
            }
        }
        if (_fName != "")
        {
            _fName = "'" + Common_thread_safe.StringCleaner(_fName) + "'";
        }
        else
        {
            _fName = "NULL";
        }
        if (_lName != "")
        {
            _lName = "'" + Common_thread_safe.StringCleaner(_lName) + "'";
        }
        else
        {
            _lName = "NULL";
        }

        string _addr = txt_address.Text.Trim();
        if (_addr != "")
        {
            _addr = "'" + Common_thread_safe.StringCleaner(_addr) + "'";
        }
        else
        {
            _addr = "NULL";
        }
        string _addr2 = txt_address2.Text.Trim();
        if (_addr2 != "")
        {
            _addr2 = "'" + Common_thread_safe.StringCleaner(_addr2) + "'";
        }
        else
        {
            _addr2 = "NULL";
        }
        string _city = txt_city.Text.Trim();
        if (_city != "")
        {
            _city = "'" + Common_thread_safe.StringCleaner(_city) + "'";
        }
        else
        {
            _city = "NULL";
        }
        // The state comes from the list's own values, so it is quoted without StringCleaner. The
        // "-" item's empty value is stored as NULL.
        string _state = ddl_states.SelectedValue;
        if (_state != "")
        {
            _state = "'" + _state + "'";
        }
        else
        {
            _state = "NULL";
        }
        string _zip = txt_zip.Text.Trim();
        if (_zip != "")
        {
            _zip = "'" + Common_thread_safe.StringCleaner(_zip) + "'";
        }
        else
        {
            _zip = "NULL";
        }
        // The eight email fields follow the same literal rule, each stored in its own column.
        string _email1 = txt_email1.Text.Trim();
        if (_email1 != "")
        {
            _email1 = "'" + Common_thread_safe.StringCleaner(_email1) + "'";
        }
        else
        {
            _email1 = "NULL";
        }
        string _email2 = txt_email2.Text.Trim();
        if (_email2 != "")
        {
            _email2 = "'" + Common_thread_safe.StringCleaner(_email2) + "'";
        }
        else
        {
            _email2 = "NULL";
        }
        string _email3 = txt_email3.Text.Trim();
        if (_email3 != "")
        {
            _email3 = "'" + Common_thread_safe.StringCleaner(_email3) + "'";
        }
        else
        {
            _email3 = "NULL";
        }
        string _email4 = txt_email4.Text.Trim();
        if (_email4 != "")
        {
            _email4 = "'" + Common_thread_safe.StringCleaner(_email4) + "'";
        }
        else
        {
            _email4 = "NULL";
        }
        string _email5 = txt_email5.Text.Trim();
        if (_email5 != "")
        {
            _email5 = "'" + Common_thread_safe.StringCleaner(_email5) + "'";
        }
        else
        {
            _email5 = "NULL";
        }
        string _email6 = txt_email6.Text.Trim();
        if (_email6 != "")
        {
            _email6 = "'" + Common_thread_safe.StringCleaner(_email6) + "'";
        }
        else
        {
            _email6 = "NULL";
        }
        string _email7 = txt_email7.Text.Trim();
        if (_email7 != "")
        {
            _email7 = "'" + Common_thread_safe.StringCleaner(_email7) + "'";
        }
        else
        {
            _email7 = "NULL";
        }
        string _email8 = txt_email8.Text.Trim();
        if (_email8 != "")
        {
            _email8 = "'" + Common_thread_safe.StringCleaner(_email8) + "'";
        }
        else
        {
            _email8 = "NULL";
        }
        // An empty language selection is stored as 'en-US' rather than NULL.
        string _mSG_Lang = ddl_MSG_Lang.SelectedValue.ToString().Trim();
        if (_mSG_Lang != "")
        {
            _mSG_Lang = "'" + _mSG_Lang + "'";
        }
        else
        {
            _mSG_Lang = "'en-US'";
        }
        // User name rules: a typed name is cleaned and quoted. Otherwise, when the first
        // building's BuildingClientNumber equals 7035, a name is generated as first.last. In every
        // other case the quoted last name is used, or NULL when there is no last name.
        string _userName = txt_UserName.Text.Trim();
        if (_userName != "")
        {
            _userName = "'" + Common_thread_safe.StringCleaner(_userName) + "'";
        }
        else if (Convert.ToInt16(Lic_Specs.GetBuildings(HttpContext.Current.Session["currentSQLYear"].ToString()).Rows[0]["BuildingClientNumber"]) == 7035)
        {
            // The regex keeps only letters, digits, underscore and dot, and it runs on the already
            // quoted literals, so the surrounding quotes are removed as well. A first name Mary
            // Ann and last name Smith yield 'MaryAnn.Smith'. A part that ends up empty, such as a
            // name made only of symbols, is replaced by firstname or lastname.
            string _userFirstName = Regex.Replace(_fName, "[^a-zA-Z0-9_.]+", "", RegexOptions.Compiled);
            string _userLastName = Regex.Replace(_lName, "[^a-zA-Z0-9_.]+", "", RegexOptions.Compiled);
            if (string.IsNullOrEmpty(_userFirstName))
            {
                _userFirstName = "firstname";
            }
            if (string.IsNullOrEmpty(_userLastName))
            {
                _userLastName = "lastname";
            }
            _userName = "'" + _userFirstName.Trim() + "." + _userLastName.Trim() + "'";
        }
        else
        {
            // Without a typed user name, the last-name literal is reused, already quoted, or NULL
            // when the last name is empty.
            _userName = "NULL";
            if (_lName != "NULL")
            {
                _userName = _lName;
            }
            else
            {
                _userName = "NULL";
            }
        }
        // A non-empty password is encrypted with AESEncryption using the ParentPortal key ID
        // before being quoted. An empty box stores NULL.
        string _password = txt_password.Text.Trim();
        string _password_enc = "";
        if (_password != "")
        {
            _password_enc = AESEncryption.EcryptPassword(_password, Convert.ToInt16(AESEncryption.AppAESIDs.ParentPortal));
            _password_enc = "'" + _password_enc + "'";
        }
        else
        {
            _password_enc = "NULL";
        }
        // The parent note follows the same literal rule as the name fields.
        string _makeNoteFromParent = txt_NoteFromParent.Text.Trim();
        if (_makeNoteFromParent != "")
        {
            _makeNoteFromParent = "'" + Common_thread_safe.StringCleaner(_makeNoteFromParent) + "'";
        }
        else
        {
            _makeNoteFromParent = "NULL";
        }

        // Phone slot 1 sets the pattern for all eight. Number and description become literals like
        // the other fields, while type and rank are the raw list values and are placed in the
        // INSERT without quotes.
        string _phone_1 = txt_phone_1.Text.Trim();
        if (_phone_1 != "")
        {
            _phone_1 = "'" + Common_thread_safe.StringCleaner(_phone_1) + "'";
        }
        else
        {
            _phone_1 = "NULL";
        }
        string _phone_type_1 = ddl_phone_type_1.SelectedValue;
        string _phone_rank_1 = ddl_phone_rank_1.SelectedValue;
        string _phone_desc_1 = txt_phone_desc_1.Text.Trim();
        if (_phone_desc_1 != "")
        {
            _phone_desc_1 = "'" + Common_thread_safe.StringCleaner(_phone_desc_1) + "'";
        }
        else
        {
            _phone_desc_1 = "NULL";
        }
        // The slot ID comes back from the box that LoadContactInfo filled with the slot number.
        // ToSafeNumber reduces anything non-numeric to an empty string.
        string _phone_id_1 = ToSafeNumber(txt_phone_id_1.Text);
        PhoneSMS.LoadSettings();
        int _Phone_IsSMS_1 = Convert.ToInt16(cb_phone_IsSMS_1.Checked);
        string _Phone_SMSGateway_1 = hdn_phone_SMSGateway_1.Value.ToString();
        string _sNumberErrorMsg = "";
        // With SMS checked, the gateway is looked up again from the formatted number and kept only
        // if it is a valid email address. Otherwise the SMS flag is cleared and the gateway
        // emptied, so a number without a gateway is saved as non-SMS instead of blocking the save.
        // Unchecked slots store an empty gateway.
        if (Convert.ToBoolean(_Phone_IsSMS_1))
        {
            string _Phone_SMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_1), out _sNumberErrorMsg);
            if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway))
            {
                _Phone_SMSGateway_1 = _Phone_SMSGateway;
            }
            else
            {
                _Phone_IsSMS_1 = 0;
                _Phone_SMSGateway_1 = "";
            }
        }
        else
        {
            _Phone_SMSGateway_1 = "";
        }
        // The three notification checkboxes become 0 or 1 for the INSERT.
        int _Phone_IsEmergency_1 = Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
        int _Phone_IsStudentRelated_1 = Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
        int _Phone_IsGeneralInfo_1 = Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);

        // Slots 2 to 8 repeat slot 1's preparation with their own controls, including the gateway
        // lookup that can turn the SMS flag off.
        string _phone_2 = txt_phone_2.Text.Trim();
        if (_phone_2 != "")
        {
            _phone_2 = "'" + Common_thread_safe.StringCleaner(_phone_2) + "'";
        }
        else
        {
            _phone_2 = "NULL";
        }
        string _phone_type_2 = ddl_phone_type_2.SelectedValue;
        string _phone_rank_2 = ddl_phone_rank_2.SelectedValue;
        string _phone_desc_2 = txt_phone_desc_2.Text.Trim();
        if (_phone_desc_2 != "")
        {
            _phone_desc_2 = "'" + Common_thread_safe.StringCleaner(_phone_desc_2) + "'";
        }
        else
        {
            _phone_desc_2 = "NULL";
        }
        string _phone_id_2 = ToSafeNumber(txt_phone_id_2.Text);
        int _Phone_IsSMS_2 = Convert.ToInt16(cb_phone_IsSMS_2.Checked);
        string _Phone_SMSGateway_2 = hdn_phone_SMSGateway_2.Value.ToString();
        if (Convert.ToBoolean(_Phone_IsSMS_2))
        {
            string _Phone_SMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_2), out _sNumberErrorMsg);
            if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway))
            {
                _Phone_SMSGateway_2 = _Phone_SMSGateway;
            }
            else
            {
                _Phone_IsSMS_2 = 0;
                _Phone_SMSGateway_2 = "";
            }
        }
        else
        {
            _Phone_SMSGateway_2 = "";
        }
        int _Phone_IsEmergency_2 = Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
        int _Phone_IsStudentRelated_2 = Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
        int _Phone_IsGeneralInfo_2 = Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);

        string _phone_3 = txt_phone_3.Text.Trim();
        if (_phone_3 != "")
        {
            _phone_3 = "'" + Common_thread_safe.StringCleaner(_phone_3) + "'";
        }
        else
        {
            _phone_3 = "NULL";
        }
        string _phone_type_3 = ddl_phone_type_3.SelectedValue;
        string _phone_rank_3 = ddl_phone_rank_3.SelectedValue;
        string _phone_desc_3 = txt_phone_desc_3.Text.Trim();
        if (_phone_desc_3 != "")
        {
            _phone_desc_3 = "'" + Common_thread_safe.StringCleaner(_phone_desc_3) + "'";
        }
        else
        {
            _phone_desc_3 = "NULL";
        }
        string _phone_id_3 = ToSafeNumber(txt_phone_id_3.Text);
        int _Phone_IsSMS_3 = Convert.ToInt16(cb_phone_IsSMS_3.Checked);
        string _Phone_SMSGateway_3 = hdn_phone_SMSGateway_3.Value.ToString();
        if (Convert.ToBoolean(_Phone_IsSMS_3))
        {
            string _Phone_SMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_3), out _sNumberErrorMsg);
            if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway))
            {
                _Phone_SMSGateway_3 = _Phone_SMSGateway;
            }
            else
            {
                _Phone_IsSMS_3 = 0;
                _Phone_SMSGateway_3 = "";
            }
        }
        else
        {
            _Phone_SMSGateway_3 = "";
        }
        int _Phone_IsEmergency_3 = Convert.ToInt16(cb_phone_IsEmergency_3.Checked);
        int _Phone_IsStudentRelated_3 = Convert.ToInt16(cb_phone_IsStudentRelated_3.Checked);
        int _Phone_IsGeneralInfo_3 = Convert.ToInt16(cb_phone_IsGeneralInfo_3.Checked);

        string _phone_4 = txt_phone_4.Text.Trim();
        if (_phone_4 != "")
        {
            _phone_4 = "'" + Common_thread_safe.StringCleaner(_phone_4) + "'";
        }
        else
        {
            _phone_4 = "NULL";
        }
        string _phone_type_4 = ddl_phone_type_4.SelectedValue;
        string _phone_rank_4 = ddl_phone_rank_4.SelectedValue;
        string _phone_desc_4 = txt_phone_desc_4.Text.Trim();
        if (_phone_desc_4 != "")
        {
            _phone_desc_4 = "'" + Common_thread_safe.StringCleaner(_phone_desc_4) + "'";
        }
        else
        {
            _phone_desc_4 = "NULL";
        }
        string _phone_id_4 = ToSafeNumber(txt_phone_id_4.Text);
        int _Phone_IsSMS_4 = Convert.ToInt16(cb_phone_IsSMS_4.Checked);
        string _Phone_SMSGateway_4 = hdn_phone_SMSGateway_4.Value.ToString();
        if (Convert.ToBoolean(_Phone_IsSMS_4))
        {
            string _Phone_SMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_4), out _sNumberErrorMsg);
            if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway))
            {
                _Phone_SMSGateway_4 = _Phone_SMSGateway;
            }
            else
            {
                _Phone_IsSMS_4 = 0;
                _Phone_SMSGateway_4 = "";
            }
        }
        else
        {
            _Phone_SMSGateway_4 = "";
        }
        int _Phone_IsEmergency_4 = Convert.ToInt16(cb_phone_IsEmergency_4.Checked);
        int _Phone_IsStudentRelated_4 = Convert.ToInt16(cb_phone_IsStudentRelated_4.Checked);
        int _Phone_IsGeneralInfo_4 = Convert.ToInt16(cb_phone_IsGeneralInfo_4.Checked);

        string _phone_5 = txt_phone_5.Text.Trim();
        if (_phone_5 != "")
        {
            _phone_5 = "'" + Common_thread_safe.StringCleaner(_phone_5) + "'";
        }
        else
        {
            _phone_5 = "NULL";
        }
        string _phone_type_5 = ddl_phone_type_5.SelectedValue;
        string _phone_rank_5 = ddl_phone_rank_5.SelectedValue;
        string _phone_desc_5 = txt_phone_desc_5.Text.Trim();
        if (_phone_desc_5 != "")
        {
            _phone_desc_5 = "'" + Common_thread_safe.StringCleaner(_phone_desc_5) + "'";
        }
        else
        {
            _phone_desc_5 = "NULL";
        }
        string _phone_id_5 = ToSafeNumber(txt_phone_id_5.Text);
        int _Phone_IsSMS_5 = Convert.ToInt16(cb_phone_IsSMS_5.Checked);
        string _Phone_SMSGateway_5 = hdn_phone_SMSGateway_5.Value.ToString();
        if (Convert.ToBoolean(_Phone_IsSMS_5))
        {
            string _Phone_SMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_5), out _sNumberErrorMsg);
            if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway))
            {
                _Phone_SMSGateway_5 = _Phone_SMSGateway;
            }
            else
            {
                _Phone_IsSMS_5 = 0;
                _Phone_SMSGateway_5 = "";
            }
        }
        else
        {
            _Phone_SMSGateway_5 = "";
        }
        int _Phone_IsEmergency_5 = Convert.ToInt16(cb_phone_IsEmergency_5.Checked);
        int _Phone_IsStudentRelated_5 = Convert.ToInt16(cb_phone_IsStudentRelated_5.Checked);
        int _Phone_IsGeneralInfo_5 = Convert.ToInt16(cb_phone_IsGeneralInfo_5.Checked);

        string _phone_6 = txt_phone_6.Text.Trim();
        if (_phone_6 != "")
        {
            _phone_6 = "'" + Common_thread_safe.StringCleaner(_phone_6) + "'";
        }
        else
        {
            _phone_6 = "NULL";
        }
        string _phone_type_6 = ddl_phone_type_6.SelectedValue;
        string _phone_rank_6 = ddl_phone_rank_6.SelectedValue;
        string _phone_desc_6 = txt_phone_desc_6.Text.Trim();
        if (_phone_desc_6 != "")
        {
            _phone_desc_6 = "'" + Common_thread_safe.StringCleaner(_phone_desc_6) + "'";
        }
        else
        {
            _phone_desc_6 = "NULL";
        }
        string _phone_id_6 = ToSafeNumber(txt_phone_id_6.Text);
        int _Phone_IsSMS_6 = Convert.ToInt16(cb_phone_IsSMS_6.Checked);
        string _Phone_SMSGateway_6 = hdn_phone_SMSGateway_6.Value.ToString();
        if (Convert.ToBoolean(_Phone_IsSMS_6))
        {
            string _Phone_SMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_6), out _sNumberErrorMsg);
            if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway))
            {
                _Phone_SMSGateway_6 = _Phone_SMSGateway;
            }
            else
            {
                _Phone_IsSMS_6 = 0;
                _Phone_SMSGateway_6 = "";
            }
        }
        else
        {
            _Phone_SMSGateway_6 = "";
        }
        int _Phone_IsEmergency_6 = Convert.ToInt16(cb_phone_IsEmergency_6.Checked);
        int _Phone_IsStudentRelated_6 = Convert.ToInt16(cb_phone_IsStudentRelated_6.Checked);
        int _Phone_IsGeneralInfo_6 = Convert.ToInt16(cb_phone_IsGeneralInfo_6.Checked);

        string _phone_7 = txt_phone_7.Text.Trim();
        if (_phone_7 != "")
        {
            _phone_7 = "'" + Common_thread_safe.StringCleaner(_phone_7) + "'";
        }
        else
        {
            _phone_7 = "NULL";
        }
        string _phone_type_7 = ddl_phone_type_7.SelectedValue;
        string _phone_rank_7 = ddl_phone_rank_7.SelectedValue;
        string _phone_desc_7 = txt_phone_desc_7.Text.Trim();
        if (_phone_desc_7 != "")
        {
            _phone_desc_7 = "'" + Common_thread_safe.StringCleaner(_phone_desc_7) + "'";
        }
        else
        {
            _phone_desc_7 = "NULL";
        }
        string _phone_id_7 = ToSafeNumber(txt_phone_id_7.Text);
        int _Phone_IsSMS_7 = Convert.ToInt16(cb_phone_IsSMS_7.Checked);
        string _Phone_SMSGateway_7 = hdn_phone_SMSGateway_7.Value.ToString();
        if (Convert.ToBoolean(_Phone_IsSMS_7))
        {
            string _Phone_SMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_7), out _sNumberErrorMsg);
            if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway))
            {
                _Phone_SMSGateway_7 = _Phone_SMSGateway;
            }
            else
            {
                _Phone_IsSMS_7 = 0;
                _Phone_SMSGateway_7 = "";
            }
        }
        else
        {
            _Phone_SMSGateway_7 = "";
        }
        int _Phone_IsEmergency_7 = Convert.ToInt16(cb_phone_IsEmergency_7.Checked);
        int _Phone_IsStudentRelated_7 = Convert.ToInt16(cb_phone_IsStudentRelated_7.Checked);
        int _Phone_IsGeneralInfo_7 = Convert.ToInt16(cb_phone_IsGeneralInfo_7.Checked);

        string _phone_8 = txt_phone_8.Text.Trim();
        if (_phone_8 != "")
        {
            _phone_8 = "'" + Common_thread_safe.StringCleaner(_phone_8) + "'";
        }
        else
        {
            _phone_8 = "NULL";
        }
        string _phone_type_8 = ddl_phone_type_8.SelectedValue;
        string _phone_rank_8 = ddl_phone_rank_8.SelectedValue;
        string _phone_desc_8 = txt_phone_desc_8.Text.Trim();
        if (_phone_desc_8 != "")
        {
            _phone_desc_8 = "'" + Common_thread_safe.StringCleaner(_phone_desc_8) + "'";
        }
        else
        {
            _phone_desc_8 = "NULL";
        }
        string _phone_id_8 = ToSafeNumber(txt_phone_id_8.Text);
        int _Phone_IsSMS_8 = Convert.ToInt16(cb_phone_IsSMS_8.Checked);
        string _Phone_SMSGateway_8 = hdn_phone_SMSGateway_8.Value.ToString();
        if (Convert.ToBoolean(_Phone_IsSMS_8))
        {
            string _Phone_SMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(_phone_8), out _sNumberErrorMsg);
            if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway))
            {
                _Phone_SMSGateway_8 = _Phone_SMSGateway;
            }
            else
            {
                _Phone_IsSMS_8 = 0;
                _Phone_SMSGateway_8 = "";
            }
        }
        else
        {
            _Phone_SMSGateway_8 = "";
        }
        int _Phone_IsEmergency_8 = Convert.ToInt16(cb_phone_IsEmergency_8.Checked);
        int _Phone_IsStudentRelated_8 = Convert.ToInt16(cb_phone_IsStudentRelated_8.Checked);
        int _Phone_IsGeneralInfo_8 = Convert.ToInt16(cb_phone_IsGeneralInfo_8.Checked);

        int _isGATEVolunteer = Convert.ToInt16(cb_Parent_GATEVolunteer.Checked);

        #endregion   text preparation

        if (Convert.ToInt64(pFamRefNum) > 0)
        {

            // Concurrency check: the stored UpdateDate is formatted with '%c/%e/%Y %T %p' and
            // compared as text with the timestamp loaded into txt_update_date. This save and the
            // old-address restore both set UpdateDate to NOW(), so a save by anyone in between
            // makes the texts differ.
            string _oldDateValue = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + TableName0 + " WHERE FamRefNum = " + pFamRefNum + ";").Rows[0]["UpdateDate"].ToString();

            if (_dateValue == _oldDateValue)
            {
                string _sql0_ph1 = "";
                string _sql0_ph2 = "";
                string _sql0_ph3 = "";
                string _sql0_ph4 = "";
                string _sql0_ph5 = "";
                string _sql0_ph6 = "";
                string _sql0_ph7 = "";
                string _sql0_ph8 = "";
                // Rewrites every listed contact column from the prepared literals and stamps the
                // user and NOW(), which renews the timestamp the next save compares against.
                string _sqlUpdate0 = "UPDATE " + TableName0 + " SET Title = " + _title + " , FirstName = " + _fName + " , LastName = " + _lName + " , Address = " + _addr + " , Address2 = " + _addr2 + " , City = " + _city + " , State = " + _state + " , Zip = " + _zip + " , Email = " + _email1 + " , Email2 = " + _email2 + " , Email3 = " + _email3 + " , Email4 = " + _email4 + " , Email5 = " + _email5 + " , Email6 = " + _email6 + " , Email7 = " + _email7 + " , Email8 = " + _email8 + " , Username = " + _userName + " , MessageCenterLang = " + _mSG_Lang + " , ParentPassword = " + _password_enc + " , Comment = " + _makeNoteFromParent + " , IsGATEVolunteer = " + _isGATEVolunteer.ToString() + " , UpdateUsername = '" + _currUserName + "' , UpdateDate = NOW() WHERE FamRefNum = " + pFamRefNum + ";";
                // Phone rows are replaced wholesale: all rows for the contact are deleted and one
                // row is inserted per slot that has a number or a description. A slot left with
                // both empty therefore disappears from ContactsPhones.
                string _sqlDelete1 = "DELETE FROM " + TableName1 + " WHERE FamRefNum = " + pFamRefNum + ";";


                // A slot with only a description still creates a phone row, with NULL as its
                // number.
                if ((_phone_1 != "NULL") || (_phone_desc_1 != "NULL"))
                {
                    // Positional INSERT, so the value order follows the table's column order: key,
                    // slot ID, rank, type, number, description, the four flags, then the quoted
                    // gateway.
                    _sql0_ph1 = "INSERT INTO " + TableName1 + " VALUES(" + pFamRefNum + "," + _phone_id_1 + ", " + _phone_rank_1 + ", " + _phone_type_1 + ", " + _phone_1 + ", " + _phone_desc_1 + ", " + _Phone_IsSMS_1 + ", " + _Phone_IsEmergency_1 + ", " + _Phone_IsStudentRelated_1 + ", " + _Phone_IsGeneralInfo_1 + ", '" + _Phone_SMSGateway_1 + "');";
                }
                if ((_phone_2 != "NULL") || (_phone_desc_2 != "NULL"))
                {
                    _sql0_ph2 = "INSERT INTO " + TableName1 + " VALUES(" + pFamRefNum + "," + _phone_id_2 + ", " + _phone_rank_2 + ", " + _phone_type_2 + ", " + _phone_2 + ", " + _phone_desc_2 + ", " + _Phone_IsSMS_2 + ", " + _Phone_IsEmergency_2 + ", " + _Phone_IsStudentRelated_2 + ", " + _Phone_IsGeneralInfo_2 + ", '" + _Phone_SMSGateway_2 + "');";
                }
                if ((_phone_3 != "NULL") || (_phone_desc_3 != "NULL"))
                {
                    _sql0_ph3 = "INSERT INTO " + TableName1 + " VALUES(" + pFamRefNum + "," + _phone_id_3 + ", " + _phone_rank_3 + ", " + _phone_type_3 + ", " + _phone_3 + ", " + _phone_desc_3 + ", " + _Phone_IsSMS_3 + ", " + _Phone_IsEmergency_3 + ", " + _Phone_IsStudentRelated_3 + ", " + _Phone_IsGeneralInfo_3 + ", '" + _Phone_SMSGateway_3 + "');";
                }
                if ((_phone_4 != "NULL") || (_phone_desc_4 != "NULL"))
                {
                    _sql0_ph4 = "INSERT INTO " + TableName1 + " VALUES(" + pFamRefNum + "," + _phone_id_4 + ", " + _phone_rank_4 + ", " + _phone_type_4 + ", " + _phone_4 + ", " + _phone_desc_4 + ", " + _Phone_IsSMS_4 + ", " + _Phone_IsEmergency_4 + ", " + _Phone_IsStudentRelated_4 + ", " + _Phone_IsGeneralInfo_4 + ", '" + _Phone_SMSGateway_4 + "');";
                }
                if ((_phone_5 != "NULL") || (_phone_desc_5 != "NULL"))
                {
                    _sql0_ph5 = "INSERT INTO " + TableName1 + " VALUES(" + pFamRefNum + "," + _phone_id_5 + ", " + _phone_rank_5 + ", " + _phone_type_5 + ", " + _phone_5 + ", " + _phone_desc_5 + ", " + _Phone_IsSMS_5 + ", " + _Phone_IsEmergency_5 + ", " + _Phone_IsStudentRelated_5 + ", " + _Phone_IsGeneralInfo_5 + ", '" + _Phone_SMSGateway_5 + "');";
                }
                if ((_phone_6 != "NULL") || (_phone_desc_6 != "NULL"))
                {
                    _sql0_ph6 = "INSERT INTO " + TableName1 + " VALUES(" + pFamRefNum + "," + _phone_id_6 + ", " + _phone_rank_6 + ", " + _phone_type_6 + ", " + _phone_6 + ", " + _phone_desc_6 + ", " + _Phone_IsSMS_6 + ", " + _Phone_IsEmergency_6 + ", " + _Phone_IsStudentRelated_6 + ", " + _Phone_IsGeneralInfo_6 + ", '" + _Phone_SMSGateway_6 + "');";
                }
                if ((_phone_7 != "NULL") || (_phone_desc_7 != "NULL"))
                {
                    _sql0_ph7 = "INSERT INTO " + TableName1 + " VALUES(" + pFamRefNum + "," + _phone_id_7 + ", " + _phone_rank_7 + ", " + _phone_type_7 + ", " + _phone_7 + ", " + _phone_desc_7 + ", " + _Phone_IsSMS_7 + ", " + _Phone_IsEmergency_7 + ", " + _Phone_IsStudentRelated_7 + ", " + _Phone_IsGeneralInfo_7 + ", '" + _Phone_SMSGateway_7 + "');";
                }
                if ((_phone_8 != "NULL") || (_phone_desc_8 != "NULL"))
                {
                    _sql0_ph8 = "INSERT INTO " + TableName1 + " VALUES(" + pFamRefNum + "," + _phone_id_8 + ", " + _phone_rank_8 + ", " + _phone_type_8 + ", " + _phone_8 + ", " + _phone_desc_8 + ", " + _Phone_IsSMS_8 + ", " + _Phone_IsEmergency_8 + ", " + _Phone_IsStudentRelated_8 + ", " + _Phone_IsGeneralInfo_8 + ", '" + _Phone_SMSGateway_8 + "');";
                }
                // The UPDATE, the DELETE and the INSERTs go to RunNonQueryTransaction as one
                // string, so the contact and its phones are written in a single call.
                DataAccess.RunNonQueryTransaction(_sqlUpdate0 + _sqlDelete1 + _sql0_ph1 + _sql0_ph2 + _sql0_ph3 + _sql0_ph4 + _sql0_ph5 + _sql0_ph6 + _sql0_ph7 + _sql0_ph8);
                // A SIF CHANGE event is recorded only when Common.IsInterestingSifStudent returns
                // true for an empty argument.
                if (Common.IsInterestingSifStudent(""))
                {
                    Common.Insert_SIF_contact_Event(pFamRefNum, "CHANGE", "StudentContactPersonal", "A", "Update Contact");
                }
            }
            else
            {
                // Stale timestamp: nothing is written, the user is told, and the stored record is
                // reloaded into the form, which discards the edits.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                wc_contacts.SelectedValue = pFamRefNum;
                LoadContactInfo();
                return;
            }
        }
        else
        {
            string _sql0_ph1 = "";
            string _sql0_ph2 = "";
            string _sql0_ph3 = "";
            string _sql0_ph4 = "";
            string _sql0_ph5 = "";
            string _sql0_ph6 = "";
            string _sql0_ph7 = "";
            string _sql0_ph8 = "";
            bool _foundContactID = false;
            long newContactID = 0;

            // New keys are built from the first building's license data. theCode keeps the last
            // three digits of office code plus building index: office 1234 and building 5 give
            // 239.
            int officeCode = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number);
            int buildingCode = Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex;
            int theCode = (officeCode + buildingCode) % 1000;

            // Probes up to 42899 candidates in order and takes the first key not present in
            // Contacts. The digit iiii counts down from 9 to 0 every 4290 steps, and iiiii cycles
            // from 0 to 4289. Example with lic_yearAsOfFall 40 and theCode 239: theyear is 41 *
            // 10000 = 410000, so ii = 1 gives 1000000 + 410000 + 9000 + 239 = 1419239, and ii =
            // 4290 gives 0 + 410000 + 8000 + 239 = 418239.
            for (int ii = 1; ii < 42900; ii = ii + 1)
            {
                int iii = ii / 4290;
                int iiii = 9 - iii;
                int iiiii = ii % 4290;
                int theyear = ((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100) * 10000;
                int theBuilding = theyear + (iiii * 1000);
                newContactID = (Convert.ToInt64(iiiii) * 1000000) + theBuilding + theCode;
                // One query per candidate; the loop breaks at the first free key.
                if (DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + TableName0 + " WHERE FamRefNum = " + newContactID.ToString() + ";").Rows.Count == 0)
                {
                    _foundContactID = true;
                    break;
                }
            }

            // When every candidate is taken, the save stops with an exception before anything is
            // inserted.
            if (!_foundContactID)
            {
                throw new Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance.");
            }

            // The insert uses the found key and the same prepared literals, and
            // LastStuRegistrationDate starts as NULL.
            string _sqlInsert0 = "INSERT INTO " + TableName0 + " SET FamRefNum=" + newContactID.ToString() + ", Title=" + _title + ", FirstName=" + _fName + ", LastName=" + _lName + ", Address=" + _addr + ", Address2=" + _addr2 + ", City=" + _city + ", State=" + _state + ", Zip=" + _zip + ", Email=" + _email1 + ", Email2=" + _email2 + ", Email3=" + _email3 + ", Email4=" + _email4 + ", Email5=" + _email5 + ", Email6=" + _email6 + ", Email7=" + _email7 + ", Email8=" + _email8 + ", MessageCenterLang =" + _mSG_Lang + ", Username=" + _userName + " , ParentPassword=" + _password_enc + ", Comment= " + _makeNoteFromParent + ", LastStuRegistrationDate=NULL, UpdateUsername='" + _currUserName + "' , UpdateDate=NOW();";
            if ((_phone_1 != "NULL") || (_phone_desc_1 != "NULL"))
            {
                // Slot IDs are written as the literals 1 to 8 here. btn_add_Click empties the slot
                // ID boxes, so ToSafeNumber would produce empty text for a new contact.
                _sql0_ph1 = "INSERT INTO " + TableName1 + " VALUES(" + newContactID.ToString() + ", 1, " + _phone_rank_1 + ", " + _phone_type_1 + ", " + _phone_1 + ", " + _phone_desc_1 + ", " + _Phone_IsSMS_1 + ", " + _Phone_IsEmergency_1 + ", " + _Phone_IsStudentRelated_1 + ", " + _Phone_IsGeneralInfo_1 + ", '" + _Phone_SMSGateway_1 + "');";
            }
            if ((_phone_2 != "NULL") || (_phone_desc_2 != "NULL"))
            {
                _sql0_ph2 = "INSERT INTO " + TableName1 + " VALUES(" + newContactID.ToString() + ", 2, " + _phone_rank_2 + ", " + _phone_type_2 + ", " + _phone_2 + ", " + _phone_desc_2 + ", " + _Phone_IsSMS_2 + ", " + _Phone_IsEmergency_2 + ", " + _Phone_IsStudentRelated_2 + ", " + _Phone_IsGeneralInfo_2 + ", '" + _Phone_SMSGateway_2 + "');";
            }
            if ((_phone_3 != "NULL") || (_phone_desc_3 != "NULL"))
            {
                _sql0_ph3 = "INSERT INTO " + TableName1 + " VALUES(" + newContactID.ToString() + ", 3, " + _phone_rank_3 + ", " + _phone_type_3 + ", " + _phone_3 + ", " + _phone_desc_3 + ", " + _Phone_IsSMS_3 + ", " + _Phone_IsEmergency_3 + ", " + _Phone_IsStudentRelated_3 + ", " + _Phone_IsGeneralInfo_3 + ", '" + _Phone_SMSGateway_3 + "');";
            }
            if ((_phone_4 != "NULL") || (_phone_desc_4 != "NULL"))
            {
                _sql0_ph4 = "INSERT INTO " + TableName1 + " VALUES(" + newContactID.ToString() + ", 4, " + _phone_rank_4 + ", " + _phone_type_4 + ", " + _phone_4 + ", " + _phone_desc_4 + ", " + _Phone_IsSMS_4 + ", " + _Phone_IsEmergency_4 + ", " + _Phone_IsStudentRelated_4 + ", " + _Phone_IsGeneralInfo_4 + ", '" + _Phone_SMSGateway_4 + "');";
            }
            if ((_phone_5 != "NULL") || (_phone_desc_5 != "NULL"))
            {
                _sql0_ph5 = "INSERT INTO " + TableName1 + " VALUES(" + newContactID.ToString() + ", 5, " + _phone_rank_5 + ", " + _phone_type_5 + ", " + _phone_5 + ", " + _phone_desc_5 + ", " + _Phone_IsSMS_5 + ", " + _Phone_IsEmergency_5 + ", " + _Phone_IsStudentRelated_5 + ", " + _Phone_IsGeneralInfo_5 + ", '" + _Phone_SMSGateway_5 + "');";
            }
            if ((_phone_6 != "NULL") || (_phone_desc_6 != "NULL"))
            {
                _sql0_ph6 = "INSERT INTO " + TableName1 + " VALUES(" + newContactID.ToString() + ", 6, " + _phone_rank_6 + ", " + _phone_type_6 + ", " + _phone_6 + ", " + _phone_desc_6 + ", " + _Phone_IsSMS_6 + ", " + _Phone_IsEmergency_6 + ", " + _Phone_IsStudentRelated_6 + ", " + _Phone_IsGeneralInfo_6 + ", '" + _Phone_SMSGateway_6 + "');";
            }
            if ((_phone_7 != "NULL") || (_phone_desc_7 != "NULL"))
            {
                _sql0_ph7 = "INSERT INTO " + TableName1 + " VALUES(" + newContactID.ToString() + ", 7, " + _phone_rank_7 + ", " + _phone_type_7 + ", " + _phone_7 + ", " + _phone_desc_7 + ", " + _Phone_IsSMS_7 + ", " + _Phone_IsEmergency_7 + ", " + _Phone_IsStudentRelated_7 + ", " + _Phone_IsGeneralInfo_7 + ", '" + _Phone_SMSGateway_7 + "');";
            }
            if ((_phone_8 != "NULL") || (_phone_desc_8 != "NULL"))
            {
                _sql0_ph8 = "INSERT INTO " + TableName1 + " VALUES(" + newContactID.ToString() + ", 8, " + _phone_rank_8 + ", " + _phone_type_8 + ", " + _phone_8 + ", " + _phone_desc_8 + ", " + _Phone_IsSMS_8 + ", " + _Phone_IsEmergency_8 + ", " + _Phone_IsStudentRelated_8 + ", " + _Phone_IsGeneralInfo_8 + ", '" + _Phone_SMSGateway_8 + "');";
            }
            // Contact and phone inserts run in one call. The new key then becomes the current
            // contact, so the reload below shows it.
            DataAccess.RunNonQueryTransaction(_sqlInsert0 + _sql0_ph1 + _sql0_ph2 + _sql0_ph3 + _sql0_ph4 + _sql0_ph5 + _sql0_ph6 + _sql0_ph7 + _sql0_ph8);
            pFamRefNum = Convert.ToString(newContactID);
            // A SIF ADD event is recorded under the same condition as the CHANGE event of the
            // update path.
            if (Common.IsInterestingSifStudent(""))
            {
                Common.Insert_SIF_contact_Event(pFamRefNum, "ADD", "StudentContactPersonal", "A", "Create Contact");
            }
        }
        

        // The saved contact is reselected and reloaded, which refreshes txt_update_date for the
        // next concurrency check, and its archived addresses are listed again.
        LoadContacts();

        LoadOldAddresses();

        wc_contacts.SelectedValue = pFamRefNum;
        LoadContactInfo();

        // Restores the controls that btn_add_Click locked or hid, for both the bottom and the top
        // button rows.
        wc_contacts.Enabled = true;
        btn_next_contact.Enabled = true;
        btn_previous_contact.Enabled = true;
        btn_add.Enabled = true;
        btn_add.Visible = true;
        btn_delete.Enabled = true;
        btn_delete.Visible = true;
        btn_cancel.Visible = false;
        btn_cancel.Enabled = false;

        btn_add_top.Enabled = true;
        btn_add_top.Visible = true;
        btn_delete_top.Enabled = true;
        btn_delete_top.Visible = true;
        btn_cancel_top.Visible = false;
        btn_cancel_top.Enabled = false;

        wc_contacts.Focus();
    }
    /// <summary>
    /// Puts the form into new-contact mode. pFamRefNum becomes empty so btn_save_Click inserts;
    /// every field, hidden original and phone slot is cleared; the picker and navigation are
    /// locked, with Cancel shown in place of Add and Delete. Page_Load and btn_delete_Click call it
    /// with null arguments, which the handler does not use.
    /// </summary>
    protected void btn_add_Click(object sender, EventArgs e)
    {
        pFamRefNum = "";
        lbl_contact_name.Text = "";
        lbl_address.Text = "";
        lbl_address2.Text = "";
        lbl_CSZ.Text = "";
        lbox_students.Items.Clear();
        txt_title.Text = "";
        txt_first_name.Text = "";
        txt_first_name_original.Text = "";
        txt_last_name.Text = "";
        txt_last_name_original.Text = "";
        txt_address.Text = "";
        hdn_address_original.Value = "";
        txt_address2.Text = "";
        txt_city.Text = "";
        hdn_city_original.Value = "";
        // The default state is the current building's lic_State when the list has an item with
        // that text (texts and values are both state codes). Otherwise the empty "-" item is
        // selected.
        if (ddl_states.Items.FindByText(Lic_Specs.CurrentBuildingSpecs().lic_State) != null)
        {
            ddl_states.SelectedValue = Lic_Specs.CurrentBuildingSpecs().lic_State;
        }
        else
        {
            ddl_states.SelectedValue = "";
        }
        hdn_state_original.Value = "";
        txt_zip.Text = "";
        hdn_zip_original.Value = "";
        txt_email1.Text = "";
        txt_email2.Text = "";
        txt_email3.Text = "";
        txt_email4.Text = "";
        txt_email5.Text = "";
        txt_email6.Text = "";
        txt_email7.Text = "";
        txt_email8.Text = "";
        hdn_orig_UserName.Value = "";
        txt_UserName.Text = "";
        txt_password.Text = "";
        txt_NoteFromParent.Text = "";

        // Default message language; this value must exist in the language list bound by
        // LoadMessageCenterLangs.
        ddl_MSG_Lang.SelectedValue = "en-US";

        txt_phone_1.Text = "";
        // Phone type "0" is selected for each slot. On first load these lists are not yet bound,
        // so the value is applied at their DataBind in Page_Load.
        ddl_phone_type_1.SelectedValue = "0";
        txt_phone_desc_1.Text = "";
        // Slot IDs are cleared, which is why the insert path writes literal slot numbers.
        txt_phone_id_1.Text = "";
        cb_phone_IsSMS_1.Checked = false;
        cb_phone_IsEmergency_1.Checked = false;
        cb_phone_IsStudentRelated_1.Checked = false;
        cb_phone_IsGeneralInfo_1.Checked = false;
        hdn_phone_SMSGateway_1.Value = "";

        txt_phone_2.Text = "";
        ddl_phone_type_2.SelectedValue = "0";
        txt_phone_desc_2.Text = "";
        txt_phone_id_2.Text = "";
        cb_phone_IsSMS_2.Checked = false;
        cb_phone_IsEmergency_2.Checked = false;
        cb_phone_IsStudentRelated_2.Checked = false;
        cb_phone_IsGeneralInfo_2.Checked = false;
        hdn_phone_SMSGateway_2.Value = "";

        txt_phone_3.Text = "";
        ddl_phone_type_3.SelectedValue = "0";
        txt_phone_desc_3.Text = "";
        txt_phone_id_3.Text = "";
        cb_phone_IsSMS_3.Checked = false;
        cb_phone_IsEmergency_3.Checked = false;
        cb_phone_IsStudentRelated_3.Checked = false;
        cb_phone_IsGeneralInfo_3.Checked = false;
        hdn_phone_SMSGateway_3.Value = "";

        txt_phone_4.Text = "";
        ddl_phone_type_4.SelectedValue = "0";
        txt_phone_desc_4.Text = "";
        txt_phone_id_4.Text = "";
        cb_phone_IsSMS_4.Checked = false;
        cb_phone_IsEmergency_4.Checked = false;
        cb_phone_IsStudentRelated_4.Checked = false;
        cb_phone_IsGeneralInfo_4.Checked = false;
        hdn_phone_SMSGateway_4.Value = "";

        txt_phone_5.Text = "";
        ddl_phone_type_5.SelectedValue = "0";
        txt_phone_desc_5.Text = "";
        txt_phone_id_5.Text = "";
        cb_phone_IsSMS_5.Checked = false;
        cb_phone_IsEmergency_5.Checked = false;
        cb_phone_IsStudentRelated_5.Checked = false;
        cb_phone_IsGeneralInfo_5.Checked = false;
        hdn_phone_SMSGateway_5.Value = "";

        txt_phone_6.Text = "";
        ddl_phone_type_6.SelectedValue = "0";
        txt_phone_desc_6.Text = "";
        txt_phone_id_6.Text = "";
        cb_phone_IsSMS_6.Checked = false;
        cb_phone_IsEmergency_6.Checked = false;
        cb_phone_IsStudentRelated_6.Checked = false;
        cb_phone_IsGeneralInfo_6.Checked = false;
        hdn_phone_SMSGateway_6.Value = "";

        txt_phone_7.Text = "";
        ddl_phone_type_7.SelectedValue = "0";
        txt_phone_desc_7.Text = "";
        txt_phone_id_7.Text = "";
        cb_phone_IsSMS_7.Checked = false;
        cb_phone_IsEmergency_7.Checked = false;
        cb_phone_IsStudentRelated_7.Checked = false;
        cb_phone_IsGeneralInfo_7.Checked = false;
        hdn_phone_SMSGateway_7.Value = "";

        txt_phone_8.Text = "";
        ddl_phone_type_8.SelectedValue = "0";
        txt_phone_desc_8.Text = "";
        txt_phone_id_8.Text = "";
        cb_phone_IsSMS_8.Checked = false;
        cb_phone_IsEmergency_8.Checked = false;
        cb_phone_IsStudentRelated_8.Checked = false;
        cb_phone_IsGeneralInfo_8.Checked = false;
        hdn_phone_SMSGateway_8.Value = "";

        // Locking the picker and the next and previous buttons keeps pFamRefNum empty until Save
        // or Cancel.
        wc_contacts.Enabled = false;
        btn_next_contact.Enabled = false;
        btn_previous_contact.Enabled = false;
        btn_add.Enabled = false;
        btn_add.Visible = false;
        btn_delete.Enabled = false;
        btn_delete.Visible = false;
        btn_cancel.Visible = true;
        btn_cancel.Enabled = true;

        btn_add_top.Enabled = false;
        btn_add_top.Visible = false;
        btn_delete_top.Enabled = false;
        btn_delete_top.Visible = false;
        btn_cancel_top.Visible = true;
        btn_cancel_top.Enabled = true;

        // The master page's email link is disabled because a new contact has no key to message
        // yet.
        ContentPlaceHolder contentMain = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        LinkButton lb_emailContact = (LinkButton)contentMain.FindControl("lb_emailContact");
        UpdatePanel up_QuickLinks = (UpdatePanel)contentMain.FindControl("up_QuickLinks");
        lb_emailContact.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
        lb_emailContact.ToolTip = "Email This Contact";
        lb_emailContact.Enabled = false;
        up_QuickLinks.Update();


        update_panel_contact.Update();
    }
    /// <summary>
    /// Leaves new-contact mode by loading the first contact in the list, not the one shown before
    /// Add. With no contacts, add and delete stay disabled while the picker and navigation are
    /// re-enabled.
    /// </summary>
    protected void btn_cancel_Click(object sender, EventArgs e)
    {
        pFamRefNum = LoadContacts();
        if (pFamRefNum != "")
        {
            wc_contacts.SelectedValue = pFamRefNum;
            LoadContactInfo();
            btn_delete.Enabled = true;
            btn_add.Enabled = true;

            btn_delete_top.Enabled = true;
            btn_add_top.Enabled = true;
        }
        else
        {
            btn_delete.Enabled = false;
            btn_add.Enabled = false;

            btn_delete_top.Enabled = false;
            btn_add_top.Enabled = false;
        }
        btn_add.Visible = true;
        btn_delete.Visible = true;
        btn_cancel.Visible = false;
        btn_cancel.Enabled = false;

        btn_add_top.Visible = true;
        btn_delete_top.Visible = true;
        btn_cancel_top.Visible = false;
        btn_cancel_top.Enabled = false;

        wc_contacts.Enabled = true;
        btn_next_contact.Enabled = true;
        btn_previous_contact.Enabled = true;
        update_panel_contact.Update();
    }
    /// <summary>
    /// Moves to the previous contact in Contact.LoadContacts order, wrapping around. The current
    /// key is searched linearly; if it is not found the index stays 0, so previous jumps to the
    /// last row. Example with three contacts: from index 0 the result is row 2, and from index 2 it
    /// is row 1.
    /// </summary>
    protected void btn_previous_contact_Click(object sender, EventArgs e)
    {
        DataTable _fullList = Contact.LoadContacts("", "");
        int _lastIndex = _fullList.Rows.Count - 1;
        int _locateIndex = 0;
        string _famRefNum = "";
        for (int i = 0; i < _fullList.Rows.Count; i++)
        {
            _famRefNum = _fullList.Rows[i]["FamRefNum"].ToString();
            if (pFamRefNum == _famRefNum)
            {
                _locateIndex = i;
                break;
            }
        }
        string _output = "";
        if (_locateIndex == 0)
        {
            _output = _fullList.Rows[_lastIndex]["FamRefNum"].ToString();
        }
        else
        {
            _output = _fullList.Rows[(_locateIndex - 1)]["FamRefNum"].ToString();
        }
        // Only pFamRefNum changes; the record and its archived addresses are reloaded from it.
        pFamRefNum = _output;
        LoadContactInfo();
        LoadOldAddresses();
        wc_contacts.Focus();
    }
    /// <summary>
    /// Mirror of the previous button: from the last row it wraps to row 0, otherwise it moves to
    /// the next index. If the current key is not in the list the index stays 0, so the second row
    /// is chosen; with a single contact it stays on that contact.
    /// </summary>
    protected void btn_next_contact_Click(object sender, EventArgs e)
    {
        DataTable _fullList = Contact.LoadContacts("", "");
        int _lastIndex = _fullList.Rows.Count - 1;
        int _locateIndex = 0;
        string _famRefNum = "";
        for (int i = 0; i < _fullList.Rows.Count; i++)
        {
            _famRefNum = _fullList.Rows[i]["FamRefNum"].ToString();
            if (pFamRefNum == _famRefNum)
            {
                _locateIndex = i;
                break;
            }
        }
        string _output = "";
        if (_locateIndex == _lastIndex)
        {
            _output = _fullList.Rows[0]["FamRefNum"].ToString();
        }
        else
        {
            _output = _fullList.Rows[(_locateIndex + 1)]["FamRefNum"].ToString();
        }
        pFamRefNum = _output;
        LoadContactInfo();
        LoadOldAddresses();
        wc_contacts.Focus();
    }
    #endregion

    #region OLD ADDRESS STUFF

    /// <summary>
    /// Reloads the archived-address list for the current contact.
    /// </summary>
    protected void btn_old_address_display_Click(object sender, EventArgs e)
    {
        LoadOldAddresses();
    }

    /// <summary>
    /// Reads all archived addresses of pFamRefNum, newest first, and binds them to both the
    /// on-screen and the print repeaters. With none, the empty-state panel shows instead. Both
    /// UpdatePanels are refreshed so a partial postback shows the change.
    /// </summary>
    protected void LoadOldAddresses()
    {
        string table3 = "OldAddresses";

        DataTable _dt_oldAddress = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID FROM " + table3 + " WHERE FamRefNum = '" + pFamRefNum + "' ORDER BY UpdateDate DESC;");
        if (_dt_oldAddress.Rows.Count > 0)
        {
            pnl_old_addresses.Visible = true;
            pnl_nothing_to_show.Visible = false;
            rpt_old_addresses.DataSource = _dt_oldAddress;
            rpt_old_addresses.DataBind();

            rpt_print.DataSource = _dt_oldAddress;
            rpt_print.DataBind();
        }
        else
        {
            pnl_old_addresses.Visible = false;
            pnl_nothing_to_show.Visible = true;
        }
        up_old_addresses.Update();
        up_print_old_address.Update();
    }

    protected void btn_print_old_addresses_click(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Repeater command that makes an archived address current again. The archived row's ID comes
    /// from a hidden field in the clicked item, and a non-numeric ID does nothing. When the
    /// archived address differs from the one displayed, the stored address is archived first (if
    /// the display has any street address). Contacts is then updated with the archived name and
    /// address, and the form, labels and list are refreshed.
    /// </summary>
    protected void rpt_replace_address(object source, RepeaterCommandEventArgs e)
    {
        string table3 = "OldAddresses";
        string TableName0 = "Contacts";
        string _currUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string _orig_id = ToSafeNumber(((HiddenField)e.Item.FindControl("hdn_old_addresses_id")).Value);
        if (_orig_id != "")
        {
            // As in btn_save_Click, the archived-row count becomes the next ID.
            int _nextItemNumber = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + table3 + " WHERE FamRefNum = '" + pFamRefNum + "';").Rows.Count;
            DataTable _dt_originalData = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + TableName0 + " WHERE FamRefNum = '" + pFamRefNum + "';");
            string _origFirstName = _dt_originalData.Rows[0]["FirstName"].ToString();
            string _origLastName = _dt_originalData.Rows[0]["LastName"].ToString();
            string _origAddress = _dt_originalData.Rows[0]["Address"].ToString();
            string _origAddress2 = _dt_originalData.Rows[0]["Address2"].ToString();
            string _origCity = _dt_originalData.Rows[0]["City"].ToString();
            string _origState = _dt_originalData.Rows[0]["State"].ToString();
            string _origZip = _dt_originalData.Rows[0]["Zip"].ToString();
            // get the old  address from the OldAddress table items
            DataTable _dt_oldData = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip FROM " + table3 + " WHERE FamRefNum = '" + pFamRefNum + "' AND ID = " + _orig_id + ";");
            string _oldFirstName = "";
            string _oldLastName = "";
            string _oldAddress = "";
            string _oldAddress2 = "";
            string _oldCity = "";
            string _oldState = "";
            string _oldZip = "";
            // If the ID matches no archived row, every old value stays an empty string.
            if (_dt_oldData.Rows.Count != 0)
            {
                _oldFirstName = _dt_oldData.Rows[0]["FirstName"].ToString();
                _oldLastName = _dt_oldData.Rows[0]["LastName"].ToString();
                _oldAddress = _dt_oldData.Rows[0]["Address"].ToString();
                _oldAddress2 = _dt_oldData.Rows[0]["Address2"].ToString();
                _oldCity = _dt_oldData.Rows[0]["City"].ToString();
                _oldState = _dt_oldData.Rows[0]["State"].ToString();
                _oldZip = _dt_oldData.Rows[0]["Zip"].ToString();
            }
            // compare to those of the current
            string _oldCSZ = _oldAddress.ToUpper() + " " + _oldAddress2.ToUpper() + " " + _oldCity.ToUpper() + ", " + _oldState.ToUpper() + " " + _oldZip.ToUpper();
            // The archived side is built as "ADDRESS ADDRESS2 CITY, ST ZIP" to match the labels,
            // in the "City, ST Zip" form this method itself writes to lbl_CSZ. Example: archived
            // 12 Oak St, empty Address2, Reno, NV, 89501 gives "12 OAK ST  RENO, NV 89501". The
            // same values on the labels give the same text, so the restore is refused as already
            // current.
            string _actualCSZ = lbl_address.Text.ToUpper() + " " + lbl_address2.Text.ToUpper() + " " + lbl_CSZ.Text.ToUpper();
            //if the addresses are not the same, we must first add the current into the oldaddress table , then perform the following:
            string _actualAddress = lbl_address.Text + lbl_address2.Text;
            if ((_actualCSZ != _oldCSZ))
            {
                // The current stored address is archived only when the displayed Address plus
                // Address2 is not empty.
                if (string.IsNullOrEmpty(_actualAddress) == false)
                {
                    _origFirstName = Common_thread_safe.StringCleaner(_origFirstName);
                    _origLastName = Common_thread_safe.StringCleaner(_origLastName);
                    _origAddress = Common_thread_safe.StringCleaner(_origAddress);
                    _origAddress2 = Common_thread_safe.StringCleaner(_origAddress2);
                    _origCity = Common_thread_safe.StringCleaner(_origCity);
                    _origState = Common_thread_safe.StringCleaner(_origState);
                    _origZip = Common_thread_safe.StringCleaner(_origZip);

                    DataAccess.RunNonQueryTransaction("INSERT INTO " + table3 + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES('" + pFamRefNum + "', '" + _origFirstName + "', '" + _origLastName + "', '" + _origAddress + "', '" + _origAddress2 + "', '" + _origCity + "', '" + _origState + "', '" + _origZip + "', '" + _currUserName + "', NOW(), 'Edit Contacts', '" + _nextItemNumber.ToString() + "');");
                }
                string _cleanFirstName = Common_thread_safe.StringCleaner(_oldFirstName);
                string _cleanLastName = Common_thread_safe.StringCleaner(_oldLastName);
                string _cleanAddress = Common_thread_safe.StringCleaner(_oldAddress);
                string _cleanAddress2 = Common_thread_safe.StringCleaner(_oldAddress2);
                string _cleanCity = Common_thread_safe.StringCleaner(_oldCity);
                string _cleanState = Common_thread_safe.StringCleaner(_oldState);
                string _cleanZip = Common_thread_safe.StringCleaner(_oldZip);
                //set actual address to old address
                DataAccess.RunNonQueryTransaction("UPDATE " + TableName0 + " SET FirstName = '" + _cleanFirstName + "' , LastName = '" + _cleanLastName + "' , Address = '" + _cleanAddress + "' , Address2 = '" + _cleanAddress2 + "' , City = '" + _cleanCity + "' , State = '" + _cleanState + "' , Zip = '" + _cleanZip + "' , UpdateUsername = '" + _currUserName + "' , UpdateDate = NOW() WHERE FamRefNum = '" + pFamRefNum + "';");
                // The new UpdateDate is read back in the same format btn_save_Click compares, so a
                // save right after the restore passes the timestamp check.
                DataTable _dtResult01 = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + TableName0 + " WHERE FamRefNum = " + pFamRefNum + ";");
                //update the *current(right panel) values of address to that of the looked at values
                txt_update_date.Text = _dtResult01.Rows[0]["UpdateDate"].ToString();
                // The edit boxes and display labels take the restored values; the restored state
                // must be one of ddl_states' values for the selection to succeed.
                txt_first_name.Text = _oldFirstName;
                txt_last_name.Text = _oldLastName;
                txt_address.Text = _oldAddress;
                txt_address2.Text = _oldAddress2;
                txt_city.Text = _oldCity;
                ddl_states.SelectedValue = _oldState;
                txt_zip.Text = _oldZip;

                lbl_first_name.Text = _oldFirstName;
                lbl_last_name.Text = _oldLastName;
                lbl_address.Text = _oldAddress;
                lbl_address2.Text = _oldAddress2;
                lbl_CSZ.Text = _oldCity + ", " + _oldState + " " + _oldZip;

                // The list is reloaded so the address just archived appears in it.
                LoadOldAddresses();

                up_old_addresses.Update();
                update_panel_contact.Update();
            }
            else
            {
                // Same address: nothing is written and a plain alert is shown.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "alertScript", "<script language='javascript'>alert('This address is already current.'); </script>", false);
            }
        }
    }
    /// <summary>
    /// Shared CheckedChanged handler for the eight SMS checkboxes, dispatched on the sender's ID.
    /// Only checking a box does work: the slot's number is formatted, a gateway is looked up, and a
    /// result that is a valid email address is stored in the slot's hidden field. Otherwise the box
    /// is unchecked again and the error text from GetPhoneSMSGateway is shown through client
    /// script.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox _cBox = (CheckBox)sender;
        if (_cBox.Checked == true)
        {
            PhoneSMS.LoadSettings();
            string _sNumberErrorMsg = "";
            String cboxID = _cBox.ID.ToString();
            switch (cboxID)
            {
                case "cb_phone_IsSMS_1":
                    string _Phone_SMSGateway_1 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_1.Text), out _sNumberErrorMsg);
                    if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway_1))
                    {
                        hdn_phone_SMSGateway_1.Value = _Phone_SMSGateway_1;
                    }
                    else
                    {
                        _cBox.Checked = false;

                        // The script registers f to run on the next Sys.Application load, which
                        // follows the partial postback, and f removes itself so the alert appears
                        // once. The error text sits inside single quotes in the script.
                        string script1 = "function f(){OpenAlertWindow('" + _sNumberErrorMsg + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", script1, true);
                    }
                    break;

                case "cb_phone_IsSMS_2":
                    string _Phone_SMSGateway_2 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_2.Text), out _sNumberErrorMsg);
                    if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway_2))
                    {
                        hdn_phone_SMSGateway_2.Value = _Phone_SMSGateway_2;
                    }
                    else
                    {
                        _cBox.Checked = false;
                        string script2 = "function f(){OpenAlertWindow('" + _sNumberErrorMsg + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", script2, true);
                    }
                    break;

                case "cb_phone_IsSMS_3":
                    string _Phone_SMSGateway_3 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_3.Text), out _sNumberErrorMsg);
                    if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway_3))
                    {
                        hdn_phone_SMSGateway_3.Value = _Phone_SMSGateway_3;
                    }
                    else
                    {
                        _cBox.Checked = false;
                        string script3 = "function f(){OpenAlertWindow('" + _sNumberErrorMsg + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", script3, true);
                    }
                    break;

                case "cb_phone_IsSMS_4":
                    string _Phone_SMSGateway_4 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_4.Text), out _sNumberErrorMsg);
                    if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway_4))
                    {
                        hdn_phone_SMSGateway_4.Value = _Phone_SMSGateway_4;
                    }
                    else
                    {
                        _cBox.Checked = false;
                        string script4 = "function f(){OpenAlertWindow('" + _sNumberErrorMsg + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", script4, true);
                    }
                    break;

                case "cb_phone_IsSMS_5":
                    string _Phone_SMSGateway_5 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_5.Text), out _sNumberErrorMsg);
                    if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway_5))
                    {
                        hdn_phone_SMSGateway_5.Value = _Phone_SMSGateway_5;
                    }
                    else
                    {
                        _cBox.Checked = false;
                        string script5 = "function f(){OpenAlertWindow('" + _sNumberErrorMsg + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", script5, true);
                    }
                    break;

                case "cb_phone_IsSMS_6":
                    string _Phone_SMSGateway_6 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_6.Text), out _sNumberErrorMsg);
                    if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway_6))
                    {
                        hdn_phone_SMSGateway_6.Value = _Phone_SMSGateway_6;
                    }
                    else
                    {
                        _cBox.Checked = false;
                        string script6 = "function f(){OpenAlertWindow('" + _sNumberErrorMsg + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", script6, true);
                    }
                    break;

                case "cb_phone_IsSMS_7":
                    string _Phone_SMSGateway_7 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_7.Text), out _sNumberErrorMsg);
                    if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway_7))
                    {
                        hdn_phone_SMSGateway_7.Value = _Phone_SMSGateway_7;
                    }
                    else
                    {
                        _cBox.Checked = false;
                        string script7 = "function f(){OpenAlertWindow('" + _sNumberErrorMsg + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", script7, true);
                    }
                    break;

                case "cb_phone_IsSMS_8":
                    string _Phone_SMSGateway_8 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_8.Text), out _sNumberErrorMsg);
                    if (Common_thread_safe.IsValidEmailAddress(_Phone_SMSGateway_8))
                    {
                        hdn_phone_SMSGateway_8.Value = _Phone_SMSGateway_8;
                    }
                    else
                    {
                        _cBox.Checked = false;
                        string script8 = "function f(){OpenAlertWindow('" + _sNumberErrorMsg + "'); Sys.Application.remove_load(f);}" + "Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, this.Page.GetType(), "key", script8, true);
                    }
                    break;

                // IDs outside the eight known names change nothing.
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Page method callable from client script with session access. It reports whether
    /// Contact.IsDuplicateUserName treats the name as a duplicate for the given key, and returns
    /// the suggested alternative name when it does.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static IsDuplicateCheck CheckForDuplicatedUserName(string famRefNum, string userName)
    {
        IsDuplicateCheck _IsDuplicateCheck = new IsDuplicateCheck();
        string _SugestedUserName = "";
        if (Contact.IsDuplicateUserName(famRefNum, userName, out _SugestedUserName, Resources.e_log_syear.FIRST))
        {
            _IsDuplicateCheck.IsDuplicate = true;
            _IsDuplicateCheck.SugestedUserName = _SugestedUserName;
        }
        else
        {
            // SugestedUserName stays null when the name is not a duplicate.
            _IsDuplicateCheck.IsDuplicate = false;
        }
        return _IsDuplicateCheck;
    }

    /// <summary>
    /// Page method that forwards the address parts to AddressValidation.ValidateAddress and returns
    /// its Address object to the caller.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static ZENRETIXAddressValidation.AddressValidation.Address USPSAddressValidation(string address, string city, string state, string zip)
    {
        ZENRETIXAddressValidation.AddressValidation.Address _responseObj = new ZENRETIXAddressValidation.AddressValidation.Address();

        // The object created above is replaced by this result.
        _responseObj = ZENRETIXAddressValidation.AddressValidation.ValidateAddress(address, city, state, zip);

        return _responseObj;
    }

    #endregion

    /// <summary>
    /// Result type of CheckForDuplicatedUserName. As a page method's return value it reaches the
    /// browser serialized with these two properties.
    /// </summary>
    public class IsDuplicateCheck
    {
        public bool IsDuplicate { get; set; }
        public string SugestedUserName { get; set; }
    }
}
