/*
 * Fills a contact-editing user control for one family contact. It handles eight fixed phone slots,
 * eight email fields, an address and login fields, set to defaults for a new contact or loaded
 * from stored data for an existing one. LoadNewContact resets every field and binds the state,
 * phone-type and rank lists. LoadEditContact binds the same lists, sets default ranks and then
 * calls LoadContactInfo, which reads one contact row and in turn calls LoadContactPhonePopups to
 * pull per-phone ranks from the ContactsPhones table. Slot numbers 1 to 8 tie each phone control
 * group to the row columns suffixed _1 to _8 and to the ID column in ContactsPhones.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;

using Telerik.Web.UI;

using MySql.Data;
using MySql.Data.MySqlClient;
using PrireTia;
using TelmeLio;

using Ionic.Zip;
using MySqlBulkLoaderClass;



public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Resets the form for a contact with no stored record. Text and hidden fields are emptied,
    /// each phone slot gets its fixed ID and cleared flags, and the state, phone-type and rank
    /// lists get their defaults. Where LoadContactInfo writes the requested key into txt_FamRefNum,
    /// this writes "0". hdn_famRefNum and hdn_orig_UserName are emptied so no earlier contact's key
    /// or username stays on the page.
    /// </summary>
    protected void LoadNewContact()
    {
        // DateTime.Now is server local time, formatted with the current culture's default pattern,
        // so the text depends on the thread culture.
        txt_update_date.Text = DateTime.Now.ToString();
        // "0" stands in the key box here; the hidden key field below is left empty.
        txt_FamRefNum.Text = "0";

        txt_titlec.Text = "";
        txt_last_NameC.Text = "";
        txt_first_NameC.Text = "";
        txt_addressc.Text = "";
        // LoadContactInfo fills this hidden field with the same value as txt_addressc, so both
        // start equal here too, both empty.
        hdn_address_original.Value = "";
        txt_address2c.Text = "";
        txt_cityc.Text = "";
        txt_zipc.Text = "";

        txt_email1c.Text = "";
        txt_email2c.Text = "";
        txt_email3c.Text = "";
        txt_email4c.Text = "";
        txt_email5c.Text = "";
        txt_email6c.Text = "";
        txt_email7c.Text = "";
        txt_email8c.Text = "";

        txt_UserNamec.Text = "";
        txt_Passwordc.Text = "";
        hdn_famRefNum.Value = "";
        hdn_orig_UserName.Value = "";

        // en-US is the default message language; LoadContactInfo replaces it with the stored
        // MessageCenterLang.
        ddl_MSG_Langc.SelectedValue = "en-US";

        // The language panel is shown only for multi-language clients; LoadContactInfo repeats the
        // same check so both load paths agree.
        if (GoogleTranslation.IsMultiLanguageClient())
        {
            pnl_MSG_langc.Visible = true;
        }
        else
        {
            pnl_MSG_langc.Visible = false;
        }

        txt_phone_1c.Text = "";
        ddl_phone_type_1c.SelectedValue = "0";
        txt_phone_desc_1c.Text = "";
        // Each slot's ID text is its fixed slot number 1 to 8, the same number
        // LoadContactPhonePopups matches against the ID column.
        txt_phone_id_1c.Text = "1";
        hdn_phone_SMSGateway_1.Value = "";
        cb_phone_IsSMS_1.Checked = false;
        cb_phone_IsEmergency_1.Checked = false;
        cb_phone_IsStudentRelated_1.Checked = false;
        cb_phone_IsGeneralInfo_1.Checked = false;

        txt_phone_2c.Text = "";
        ddl_phone_type_2c.SelectedValue = "0";
        txt_phone_desc_2c.Text = "";
        txt_phone_id_2c.Text = "2";
        hdn_phone_SMSGateway_2.Value = "";
        cb_phone_IsSMS_2.Checked = false;
        cb_phone_IsEmergency_2.Checked = false;
        cb_phone_IsStudentRelated_2.Checked = false;
        cb_phone_IsGeneralInfo_2.Checked = false;

        txt_phone_3c.Text = "";
        ddl_phone_type_3c.SelectedValue = "0";
        txt_phone_desc_3c.Text = "";
        txt_phone_id_3c.Text = "3";
        hdn_phone_SMSGateway_3.Value = "";
        cb_phone_IsSMS_3.Checked = false;
        cb_phone_IsEmergency_3.Checked = false;
        cb_phone_IsStudentRelated_3.Checked = false;
        cb_phone_IsGeneralInfo_3.Checked = false;

        txt_phone_4c.Text = "";
        ddl_phone_type_4c.SelectedValue = "0";
        txt_phone_desc_4c.Text = "";
        txt_phone_id_4c.Text = "4";
        hdn_phone_SMSGateway_4.Value = "";
        cb_phone_IsSMS_4.Checked = false;
        cb_phone_IsEmergency_4.Checked = false;
        cb_phone_IsStudentRelated_4.Checked = false;
        cb_phone_IsGeneralInfo_4.Checked = false;

        txt_phone_5c.Text = "";
        ddl_phone_type_5c.SelectedValue = "0";
        txt_phone_desc_5c.Text = "";
        txt_phone_id_5c.Text = "5";
        hdn_phone_SMSGateway_5.Value = "";
        cb_phone_IsSMS_5.Checked = false;
        cb_phone_IsEmergency_5.Checked = false;
        cb_phone_IsStudentRelated_5.Checked = false;
        cb_phone_IsGeneralInfo_5.Checked = false;

        txt_phone_6c.Text = "";
        ddl_phone_type_6c.SelectedValue = "0";
        txt_phone_desc_6c.Text = "";
        txt_phone_id_6c.Text = "6";
        hdn_phone_SMSGateway_6.Value = "";
        cb_phone_IsSMS_6.Checked = false;
        cb_phone_IsEmergency_6.Checked = false;
        cb_phone_IsStudentRelated_6.Checked = false;
        cb_phone_IsGeneralInfo_6.Checked = false;

        txt_phone_7c.Text = "";
        ddl_phone_type_7c.SelectedValue = "0";
        txt_phone_desc_7c.Text = "";
        txt_phone_id_7c.Text = "7";
        hdn_phone_SMSGateway_7.Value = "";
        cb_phone_IsSMS_7.Checked = false;
        cb_phone_IsEmergency_7.Checked = false;
        cb_phone_IsStudentRelated_7.Checked = false;
        cb_phone_IsGeneralInfo_7.Checked = false;

        txt_phone_8c.Text = "";
        ddl_phone_type_8c.SelectedValue = "0";
        txt_phone_desc_8c.Text = "";
        txt_phone_id_8c.Text = "8";
        hdn_phone_SMSGateway_8.Value = "";
        cb_phone_IsSMS_8.Checked = false;
        cb_phone_IsEmergency_8.Checked = false;
        cb_phone_IsStudentRelated_8.Checked = false;
        cb_phone_IsGeneralInfo_8.Checked = false;


        //-- LOAD DROPDOWN LISTS

        System.Data.DataTable dtStates = PrireTia.Common.LoadStates(); // LOAD STATES FROM STATES TABLE

        // Value and text both come from StateCode, so FindByText below tests exactly the values
        // that SelectedValue can take.
        ddl_statesc.DataValueField = "StateCode";
        ddl_statesc.DataTextField = "StateCode";
        ddl_statesc.DataSource = dtStates;
        ddl_statesc.DataBind();
        // The "-" item with an empty value is appended after binding, so it sits last and is what
        // SelectedValue = "" selects below.
        ddl_statesc.Items.Add(new ListItem("-", ""));

        // The lookup guards the assignment because setting SelectedValue on a bound list to a
        // value it lacks throws ArgumentOutOfRangeException. For example, if lic_State is "TX" and
        // TX is a bound code, TX is selected; if it is not listed, the "-" entry is.
        if (ddl_statesc.Items.FindByText(Lic_Specs.CurrentBuildingSpecs().lic_State) != null)
        {
            ddl_statesc.SelectedValue = Lic_Specs.CurrentBuildingSpecs().lic_State;

        }
        else
        {
            ddl_statesc.SelectedValue = "";
        }

        // LOAD PHONE TYPES FROM PHONE TYPES TABLE
        System.Data.DataTable dtPhoneTypes = TalveLia.Contact.LoadPhoneTypes();

        // One DataTable feeds all eight type lists; each binding reads its Value and Text columns.
        ddl_phone_type_1c.DataValueField = "Value";
        ddl_phone_type_1c.DataTextField = "Text";
        ddl_phone_type_1c.DataSource = dtPhoneTypes;
        ddl_phone_type_1c.DataBind();

        ddl_phone_type_2c.DataValueField = "Value";
        ddl_phone_type_2c.DataTextField = "Text";
        ddl_phone_type_2c.DataSource = dtPhoneTypes;
        ddl_phone_type_2c.DataBind();

        ddl_phone_type_3c.DataValueField = "Value";
        ddl_phone_type_3c.DataTextField = "Text";
        ddl_phone_type_3c.DataSource = dtPhoneTypes;
        ddl_phone_type_3c.DataBind();

        ddl_phone_type_4c.DataValueField = "Value";
        ddl_phone_type_4c.DataTextField = "Text";
        ddl_phone_type_4c.DataSource = dtPhoneTypes;
        ddl_phone_type_4c.DataBind();

        ddl_phone_type_5c.DataValueField = "Value";
        ddl_phone_type_5c.DataTextField = "Text";
        ddl_phone_type_5c.DataSource = dtPhoneTypes;
        ddl_phone_type_5c.DataBind();

        ddl_phone_type_6c.DataValueField = "Value";
        ddl_phone_type_6c.DataTextField = "Text";
        ddl_phone_type_6c.DataSource = dtPhoneTypes;
        ddl_phone_type_6c.DataBind();

        ddl_phone_type_7c.DataValueField = "Value";
        ddl_phone_type_7c.DataTextField = "Text";
        ddl_phone_type_7c.DataSource = dtPhoneTypes;
        ddl_phone_type_7c.DataBind();

        ddl_phone_type_8c.DataValueField = "Value";
        ddl_phone_type_8c.DataTextField = "Text";
        ddl_phone_type_8c.DataSource = dtPhoneTypes;
        ddl_phone_type_8c.DataBind();

        // Ranks default to the slot number, so slot 1 ranks 1 and slot 8 ranks 8.
        ddl_phone_rank_1c.SelectedValue = "1";
        ddl_phone_rank_2c.SelectedValue = "2";
        ddl_phone_rank_3c.SelectedValue = "3";
        ddl_phone_rank_4c.SelectedValue = "4";
        ddl_phone_rank_5c.SelectedValue = "5";
        ddl_phone_rank_6c.SelectedValue = "6";
        ddl_phone_rank_7c.SelectedValue = "7";
        ddl_phone_rank_8c.SelectedValue = "8";


    }

    /// <summary>
    /// Prepares the form for an existing contact. The order matters for ranks: they are first set
    /// to slot defaults, and then LoadContactInfo, through LoadContactPhonePopups, overwrites them
    /// with stored ranks when a contact row exists. Unlike LoadNewContact, no state is preselected
    /// from the license specs; the state comes from the contact row.
    /// </summary>
    protected void LoadEditContact(string qs_FamRefNum)
    {
        //-- LOAD DROPDOWN LISTS

        System.Data.DataTable dtStates = PrireTia.Common.LoadStates(); // LOAD STATES FROM STATES TABLE

        ddl_statesc.DataValueField = "StateCode";
        ddl_statesc.DataTextField = "StateCode";
        ddl_statesc.DataSource = dtStates;
        ddl_statesc.DataBind();
        // The empty "-" entry lets a contact whose State column is empty still be selected by
        // LoadContactInfo.
        ddl_statesc.Items.Add(new ListItem("-", ""));

        // These defaults remain when LoadContactInfo finds no contact row and so never calls
        // LoadContactPhonePopups.
        ddl_phone_rank_1c.SelectedValue = "1";
        ddl_phone_rank_2c.SelectedValue = "2";
        ddl_phone_rank_3c.SelectedValue = "3";
        ddl_phone_rank_4c.SelectedValue = "4";
        ddl_phone_rank_5c.SelectedValue = "5";
        ddl_phone_rank_6c.SelectedValue = "6";
        ddl_phone_rank_7c.SelectedValue = "7";
        ddl_phone_rank_8c.SelectedValue = "8";

        // Runs after the states list is bound, which the State selection inside LoadContactInfo
        // needs.
        LoadContactInfo(qs_FamRefNum);

        // LOAD PHONE TYPES FROM PHONE TYPES TABLE
        System.Data.DataTable dtPhoneTypes = TalveLia.Contact.LoadPhoneTypes();

        ddl_phone_type_1c.DataValueField = "Value";
        ddl_phone_type_1c.DataTextField = "Text";
        ddl_phone_type_1c.DataSource = dtPhoneTypes;
        ddl_phone_type_1c.DataBind();

        ddl_phone_type_2c.DataValueField = "Value";
        ddl_phone_type_2c.DataTextField = "Text";
        ddl_phone_type_2c.DataSource = dtPhoneTypes;
        ddl_phone_type_2c.DataBind();

        ddl_phone_type_3c.DataValueField = "Value";
        ddl_phone_type_3c.DataTextField = "Text";
        ddl_phone_type_3c.DataSource = dtPhoneTypes;
        ddl_phone_type_3c.DataBind();

        ddl_phone_type_4c.DataValueField = "Value";
        ddl_phone_type_4c.DataTextField = "Text";
        ddl_phone_type_4c.DataSource = dtPhoneTypes;
        ddl_phone_type_4c.DataBind();

        ddl_phone_type_5c.DataValueField = "Value";
        ddl_phone_type_5c.DataTextField = "Text";
        ddl_phone_type_5c.DataSource = dtPhoneTypes;
        ddl_phone_type_5c.DataBind();

        ddl_phone_type_6c.DataValueField = "Value";
        ddl_phone_type_6c.DataTextField = "Text";
        ddl_phone_type_6c.DataSource = dtPhoneTypes;
        ddl_phone_type_6c.DataBind();

        ddl_phone_type_7c.DataValueField = "Value";
        ddl_phone_type_7c.DataTextField = "Text";
        ddl_phone_type_7c.DataSource = dtPhoneTypes;
        ddl_phone_type_7c.DataBind();

        ddl_phone_type_8c.DataValueField = "Value";
        ddl_phone_type_8c.DataTextField = "Text";
        ddl_phone_type_8c.DataSource = dtPhoneTypes;
        ddl_phone_type_8c.DataBind();
    }

    /// <summary>
    /// Copies one contact record into the form controls. Only the first row of the returned table
    /// is read, and any further rows are ignored. When no row comes back, only txt_FamRefNum
    /// changes, every other control keeps its previous value, and the update panel is not
    /// refreshed.
    /// </summary>
    protected void LoadContactInfo(string FamRefNum)
    {
        System.Data.DataTable dt = TalveLia.Contact.LoadContactInfo(FamRefNum);

        // The requested key is shown even if the lookup finds nothing.
        txt_FamRefNum.Text = FamRefNum;

        if (dt.Rows.Count > 0)
        {
            txt_update_date.Text = dt.Rows[0]["UpdateDate"].ToString();

            txt_titlec.Text = dt.Rows[0]["Title"].ToString();
            txt_last_NameC.Text = dt.Rows[0]["LastName"].ToString();
            txt_first_NameC.Text = dt.Rows[0]["FirstName"].ToString();
            txt_addressc.Text = dt.Rows[0]["Address"].ToString();
            // The loaded address is kept in a hidden field beside the editable text box, so the
            // value as loaded travels with the page.
            hdn_address_original.Value = dt.Rows[0]["Address"].ToString();
            txt_address2c.Text = dt.Rows[0]["Address2"].ToString();
            txt_cityc.Text = dt.Rows[0]["City"].ToString();
            txt_zipc.Text = dt.Rows[0]["Zip"].ToString();
            // The stored State must be one of the bound codes or empty, which selects the "-"
            // entry; any other value makes the SelectedValue setter throw
            // ArgumentOutOfRangeException.
            ddl_statesc.SelectedValue = dt.Rows[0]["State"].ToString();

            txt_email1c.Text = dt.Rows[0]["Email"].ToString();
            txt_email2c.Text = dt.Rows[0]["Email2"].ToString();
            txt_email3c.Text = dt.Rows[0]["Email3"].ToString();
            txt_email4c.Text = dt.Rows[0]["Email4"].ToString();
            txt_email5c.Text = dt.Rows[0]["Email5"].ToString();
            txt_email6c.Text = dt.Rows[0]["Email6"].ToString();
            txt_email7c.Text = dt.Rows[0]["Email7"].ToString();
            txt_email8c.Text = dt.Rows[0]["Email8"].ToString();

            // hdn_famRefNum takes the key from the row, while txt_FamRefNum above keeps the
            // requested one.
            hdn_famRefNum.Value = dt.Rows[0]["FamRefNum"].ToString();
            txt_UserNamec.Text = dt.Rows[0]["Username"].ToString();
            // The username as loaded is copied into a hidden field before the user can edit the
            // text box, so the stored value stays with the page.
            hdn_orig_UserName.Value = txt_UserNamec.Text;

            txt_Passwordc.Text = dt.Rows[0]["ParentPassword"].ToString();

            // As with State, the stored language must match an item in ddl_MSG_Langc or the
            // assignment throws.
            ddl_MSG_Langc.SelectedValue = dt.Rows[0]["MessageCenterLang"].ToString();

            if (GoogleTranslation.IsMultiLanguageClient())
            {
                pnl_MSG_langc.Visible = true;
            }
            else
            {
                pnl_MSG_langc.Visible = false;
            }

            txt_phone_1c.Text = dt.Rows[0]["Phone_Number_1"].ToString();
            ddl_phone_type_1c.SelectedValue = dt.Rows[0]["Phone_Type_1"].ToString();
            txt_phone_desc_1c.Text = dt.Rows[0]["Phone_Description_1"].ToString();
            // The slot ID is a constant per slot, not read from the row.
            txt_phone_id_1c.Text = "1";
            hdn_phone_SMSGateway_1.Value = dt.Rows[0]["Phone_SMS_Gateway_1"].ToString();
            // Convert.ToBoolean accepts bool and numeric values (non-zero is true) and the strings
            // "True"/"False", but a DBNull in any flag column throws InvalidCastException.
            cb_phone_IsSMS_1.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_1"]);
            cb_phone_IsEmergency_1.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_1"]);
            cb_phone_IsStudentRelated_1.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_1"]);
            cb_phone_IsGeneralInfo_1.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_1"]);

            txt_phone_2c.Text = dt.Rows[0]["Phone_Number_2"].ToString();
            ddl_phone_type_2c.SelectedValue = dt.Rows[0]["Phone_Type_2"].ToString();
            txt_phone_desc_2c.Text = dt.Rows[0]["Phone_Description_2"].ToString();
            txt_phone_id_2c.Text = "2";
            hdn_phone_SMSGateway_2.Value = dt.Rows[0]["Phone_SMS_Gateway_2"].ToString();
            cb_phone_IsSMS_2.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_2"]);
            cb_phone_IsEmergency_2.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_2"]);
            cb_phone_IsStudentRelated_2.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_2"]);
            cb_phone_IsGeneralInfo_2.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_2"]);

            txt_phone_3c.Text = dt.Rows[0]["Phone_Number_3"].ToString();
            ddl_phone_type_3c.SelectedValue = dt.Rows[0]["Phone_Type_3"].ToString();
            txt_phone_desc_3c.Text = dt.Rows[0]["Phone_Description_3"].ToString();
            txt_phone_id_3c.Text = "3";
            hdn_phone_SMSGateway_3.Value = dt.Rows[0]["Phone_SMS_Gateway_3"].ToString();
            cb_phone_IsSMS_3.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_3"]);
            cb_phone_IsEmergency_3.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_3"]);
            cb_phone_IsStudentRelated_3.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_3"]);
            cb_phone_IsGeneralInfo_3.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_3"]);

            txt_phone_4c.Text = dt.Rows[0]["Phone_Number_4"].ToString();
            ddl_phone_type_4c.SelectedValue = dt.Rows[0]["Phone_Type_4"].ToString();
            txt_phone_desc_4c.Text = dt.Rows[0]["Phone_Description_4"].ToString();
            txt_phone_id_4c.Text = "4";
            hdn_phone_SMSGateway_4.Value = dt.Rows[0]["Phone_SMS_Gateway_4"].ToString();
            cb_phone_IsSMS_4.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_4"]);
            cb_phone_IsEmergency_4.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_4"]);
            cb_phone_IsStudentRelated_4.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_4"]);
            cb_phone_IsGeneralInfo_4.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_4"]);

            txt_phone_5c.Text = dt.Rows[0]["Phone_Number_5"].ToString();
            ddl_phone_type_5c.SelectedValue = dt.Rows[0]["Phone_Type_5"].ToString();
            txt_phone_desc_5c.Text = dt.Rows[0]["Phone_Description_5"].ToString();
            txt_phone_id_5c.Text = "5";
            hdn_phone_SMSGateway_5.Value = dt.Rows[0]["Phone_SMS_Gateway_5"].ToString();
            cb_phone_IsSMS_5.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_5"]);
            cb_phone_IsEmergency_5.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_5"]);
            cb_phone_IsStudentRelated_5.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_5"]);
            cb_phone_IsGeneralInfo_5.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_5"]);

            txt_phone_6c.Text = dt.Rows[0]["Phone_Number_6"].ToString();
            ddl_phone_type_6c.SelectedValue = dt.Rows[0]["Phone_Type_6"].ToString();
            txt_phone_desc_6c.Text = dt.Rows[0]["Phone_Description_6"].ToString();
            txt_phone_id_6c.Text = "6";
            hdn_phone_SMSGateway_6.Value = dt.Rows[0]["Phone_SMS_Gateway_6"].ToString();
            cb_phone_IsSMS_6.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_6"]);
            cb_phone_IsEmergency_6.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_6"]);
            cb_phone_IsStudentRelated_6.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_6"]);
            cb_phone_IsGeneralInfo_6.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_6"]);

            txt_phone_7c.Text = dt.Rows[0]["Phone_Number_7"].ToString();
            ddl_phone_type_7c.SelectedValue = dt.Rows[0]["Phone_Type_7"].ToString();
            txt_phone_desc_7c.Text = dt.Rows[0]["Phone_Description_7"].ToString();
            txt_phone_id_7c.Text = "7";
            hdn_phone_SMSGateway_7.Value = dt.Rows[0]["Phone_SMS_Gateway_7"].ToString();
            cb_phone_IsSMS_7.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_7"]);
            cb_phone_IsEmergency_7.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_7"]);
            cb_phone_IsStudentRelated_7.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_7"]);
            cb_phone_IsGeneralInfo_7.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_7"]);

            txt_phone_8c.Text = dt.Rows[0]["Phone_Number_8"].ToString();
            ddl_phone_type_8c.SelectedValue = dt.Rows[0]["Phone_Type_8"].ToString();
            txt_phone_desc_8c.Text = dt.Rows[0]["Phone_Description_8"].ToString();
            txt_phone_id_8c.Text = "8";
            hdn_phone_SMSGateway_8.Value = dt.Rows[0]["Phone_SMS_Gateway_8"].ToString();
            cb_phone_IsSMS_8.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_8"]);
            cb_phone_IsEmergency_8.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_8"]);
            cb_phone_IsStudentRelated_8.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_8"]);
            cb_phone_IsGeneralInfo_8.Checked = Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_8"]);

            // Overwrites the rank defaults set by LoadEditContact with the ranks stored for this
            // contact's phone slots.
            LoadContactPhonePopups(FamRefNum);

            // The SMS settings pick one of three cases for the 32 flag checkboxes. Disabled turns
            // off all four flags in every slot, and SMS-only leaves just the SMS flag enabled. Any
            // other combination changes no Enabled property, so the checkboxes keep their existing
            // state.
            PhoneSMSSettings ps = PhoneSMS.LoadSettings();

            // IsEnabled is checked first, so IsSMSOnly has no effect while the feature is
            // disabled.
            if (!Convert.ToBoolean(ps.IsEnabled))
            {
                // TURN OFF PHONE FLAGS
                cb_phone_IsSMS_1.Enabled = false;
                // Disabling leaves the Checked values loaded above unchanged, so the boxes still
                // show the stored flags.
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
            else if (Convert.ToBoolean(ps.IsSMSOnly))
            {
                // TURN OFF NON-SMS FLAGS
                cb_phone_IsSMS_1.Enabled = true;
                // The SMS checkbox is set back to enabled in each slot, while the other three
                // flags are disabled.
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

            // Asks the up_EditContact panel to re-render so the loaded values are sent back; this
            // runs only when a contact row was found.
            up_EditContact.Update();
        }

    }

    /// <summary>
    /// Sets the eight rank dropdowns from the ContactsPhones rows of one contact. The query runs
    /// once and is then filtered in memory per slot. A slot with exactly one row takes that row's
    /// Rank, and a slot with no row or duplicate rows falls back to its slot number. For example,
    /// rows (ID 2, Rank 5) plus two rows with ID 3 give slot 2 rank 5, slot 3 rank 3, and every
    /// other slot its own number.
    /// </summary>
    protected void LoadContactPhonePopups(string FamRefNum)
    {
        string ContactsPhonesTable = "ContactsPhones";

        // FamRefNum is escaped with MySqlHelper.EscapeString and placed inside single quotes; a
        // null key becomes an empty string, giving FamRefNum=''. Rank is backquoted so MySQL reads
        // it as a column name.
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT `Rank`, ID FROM " + ContactsPhonesTable + " WHERE FamRefNum='" + MySqlHelper.EscapeString(FamRefNum ?? "") + "';");

        // get datatable rows for the phone popups
        DataRow[] rows1 = dt.Select("ID = 1");
        // DataTable.Select filters the rows already loaded by the ID column, without another
        // query; Length then counts matches per slot.
        DataRow[] rows2 = dt.Select("ID = 2");
        DataRow[] rows3 = dt.Select("ID = 3");
        DataRow[] rows4 = dt.Select("ID = 4");
        DataRow[] rows5 = dt.Select("ID = 5");
        DataRow[] rows6 = dt.Select("ID = 6");
        DataRow[] rows7 = dt.Select("ID = 7");
        DataRow[] rows8 = dt.Select("ID = 8");

        // phone rank defaults
        short rank1 = 1;
        // Fallback ranks equal the slot number, the same defaults LoadNewContact and
        // LoadEditContact set.
        short rank2 = 2;
        short rank3 = 3;
        short rank4 = 4;
        short rank5 = 5;
        short rank6 = 6;
        short rank7 = 7;
        short rank8 = 8;

        // set phone rank
        if (rows1.Length == 1)
        {
            // The stored Rank is turned into text and must match an item in the rank list, or the
            // SelectedValue setter throws.
            ddl_phone_rank_1c.SelectedValue = rows1[0]["Rank"].ToString();
        }
        else
        {
            // default rank
            ddl_phone_rank_1c.SelectedValue = Convert.ToString(rank1);
        }


        // set phone rank
        if (rows2.Length == 1)
        {
            ddl_phone_rank_2c.SelectedValue = rows2[0]["Rank"].ToString();
        }
        else
        {
            // default rank
            ddl_phone_rank_2c.SelectedValue = Convert.ToString(rank2);
        }


        // set phone rank
        if (rows3.Length == 1)
        {
            ddl_phone_rank_3c.SelectedValue = rows3[0]["Rank"].ToString();
        }
        else
        {
            // default rank
            ddl_phone_rank_3c.SelectedValue = Convert.ToString(rank3);
        }


        // set phone rank
        if (rows4.Length == 1)
        {
            ddl_phone_rank_4c.SelectedValue = rows4[0]["Rank"].ToString();
        }
        else
        {
            // default rank
            ddl_phone_rank_4c.SelectedValue = Convert.ToString(rank4);
        }


        // set phone rank
        if (rows5.Length == 1)
        {
            ddl_phone_rank_5c.SelectedValue = rows5[0]["Rank"].ToString();
        }
        else
        {
            // default rank
            ddl_phone_rank_5c.SelectedValue = Convert.ToString(rank5);
        }


        // set phone rank
        if (rows6.Length == 1)
        {
            ddl_phone_rank_6c.SelectedValue = rows6[0]["Rank"].ToString();
        }
        else
        {
            // default rank
            ddl_phone_rank_6c.SelectedValue = Convert.ToString(rank6);
        }


        // set phone rank
        if (rows7.Length == 1)
        {
            ddl_phone_rank_7c.SelectedValue = rows7[0]["Rank"].ToString();
        }
        else
        {
            // default rank
            ddl_phone_rank_7c.SelectedValue = Convert.ToString(rank7);
        }


        // set phone rank
        if (rows8.Length == 1)
        {
            // Slot 8 follows the same exactly-one-row rule as the other slots, falling back to
            // rank 8.
            ddl_phone_rank_8c.SelectedValue = rows8[0]["Rank"].ToString();
        }
        else
        {
            // default rank
            ddl_phone_rank_8c.SelectedValue = Convert.ToString(rank8);
        }

    }
}
