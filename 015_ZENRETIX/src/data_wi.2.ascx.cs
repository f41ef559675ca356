/*
 * Fills an ASP.NET user control's contact edit form, which has name, address, eight email boxes, a
 * login, a message language and eight numbered phone slots. LoadNewContact resets every field to
 * blank defaults for a new record. LoadEditContact binds the state list, sets default ranks, calls
 * LoadContactInfo to copy one stored contact row into the controls, and then binds the phone-type
 * lists. LoadContactInfo calls LoadContactPhonePopups to set each slot's rank from a separate
 * phone table. It then enables or disables the SMS checkboxes from the phone SMS settings. Phone
 * slot N always maps to the column suffix _N and to ID N in the phone table.
 */
using System;
using System.Data;
using Telerik.Web.UI;
using System.Net.Mail;
using PrireTia;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Prepares the form for a new contact with blank text, cleared flags and slot-numbered
    /// defaults, then binds the state and phone-type lists. The building's licensed state is
    /// preselected when the list contains it. Unlike the edit path, it reads no stored data and
    /// applies no SMS settings.
    /// </summary>
    protected void LoadNewContact()
    {
        // The timestamp is formatted with the server's current culture by DateTime.ToString().
        // LoadContactInfo overwrites it with the stored UpdateDate.
        txt_update_date.Text = System.DateTime.Now.ToString();
        // The visible family reference is "0" for a new contact, while the hidden copy below is
        // left empty. LoadContactInfo sets the visible box from its parameter and the hidden one
        // from the row.
        txt_FamRefNum.Text = "0";
        txt_titlec.Text = "";
        txt_last_NameC.Text = "";
        txt_first_NameC.Text = "";
        txt_addressc.Text = "";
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

        // The login controls are cast to RadTextBox before their Text is set. LoadContactInfo uses
        // the same pattern.
        RadTextBox txt_UserNamec1 = (RadTextBox)(this.txt_UserNamec);
        RadTextBox txt_Passwordc1 = (RadTextBox)(this.txt_Passwordc);

        txt_UserNamec1.Text = "";
        txt_Passwordc1.Text = "";
        hdn_famRefNum.Value = "";
        hdn_orig_UserName.Value = "";
        // A new contact defaults to "en-US". The language panel is shown only when
        // GoogleTranslation reports a multi-language client. The dropdown value is set either way.
        this.ddl_MSG_Langc.SelectedValue = "en-US";
        if (GoogleTranslation.IsMultiLanguageClient() == true)
        {
            pnl_MSG_langc.Visible = true;
        }
        else
        {
            pnl_MSG_langc.Visible = false;
        }
        
        txt_phone_1c.Text = "";
        // Type "0" is selected before the phone-type lists are bound further down, so the
        // selection has to survive or be resolved by that later DataBind.
        ddl_phone_type_1c.SelectedValue = "0";
        txt_phone_desc_1c.Text = "";
        // Slot IDs are fixed at 1 to 8. These match the ID values that LoadContactPhonePopups
        // looks up in the phone table.
        txt_phone_id_1c.Text = "1";        
        hdn_phone_SMSGateway_1.Value = "";
        // All four notification flags start unchecked in each of the eight slots. The SMS enable
        // rules in LoadContactInfo are not applied on this path.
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


        // State codes serve as both value and text, so a match by text at the check below also
        // means the value exists.
        System.Data.DataTable dt = PrireTia.Common.LoadStates();
        ddl_statesc.DataValueField = "StateCode";
        ddl_statesc.DataTextField = "StateCode";
        ddl_statesc.DataSource = dt;
        ddl_statesc.DataBind();
        // The "-" entry is appended after binding, so it sits last with an empty value and stands
        // for no state.
        ddl_statesc.Items.Add(new System.Web.UI.WebControls.ListItem("-", ""));
        // CurrentBuildingSpecs() is called twice, once to test and once to select. For example,
        // lic_State "WI" is selected only if "WI" is in the bound list.
        if (ddl_statesc.Items.FindByText(PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_State) != null)
        {
            ddl_statesc.SelectedValue = PrireTia.Lic_Specs.CurrentBuildingSpecs().lic_State;
        }
        else
        {
            // When the licensed state is not listed, the empty-valued "-" item is selected.
            ddl_statesc.SelectedValue = "";
        }

        // A single phone-type table is the data source for all eight slot lists. Each list shows
        // the "Text" column and submits the "Value" column.
        System.Data.DataTable dt3 = TalveLia.Contact.LoadPhoneTypes();
        ddl_phone_type_1c.DataValueField = "Value";
        ddl_phone_type_1c.DataTextField = "Text";
        ddl_phone_type_1c.DataSource = dt3;
        ddl_phone_type_1c.DataBind();

        ddl_phone_type_2c.DataValueField = "Value";
        ddl_phone_type_2c.DataTextField = "Text";
        ddl_phone_type_2c.DataSource = dt3;
        ddl_phone_type_2c.DataBind();

        ddl_phone_type_3c.DataValueField = "Value";
        ddl_phone_type_3c.DataTextField = "Text";
        ddl_phone_type_3c.DataSource = dt3;
        ddl_phone_type_3c.DataBind();

        ddl_phone_type_4c.DataValueField = "Value";
        ddl_phone_type_4c.DataTextField = "Text";
        ddl_phone_type_4c.DataSource = dt3;
        ddl_phone_type_4c.DataBind();

        ddl_phone_type_5c.DataValueField = "Value";
        ddl_phone_type_5c.DataTextField = "Text";
        ddl_phone_type_5c.DataSource = dt3;
        ddl_phone_type_5c.DataBind();

        ddl_phone_type_6c.DataValueField = "Value";
        ddl_phone_type_6c.DataTextField = "Text";
        ddl_phone_type_6c.DataSource = dt3;
        ddl_phone_type_6c.DataBind();

        ddl_phone_type_7c.DataValueField = "Value";
        ddl_phone_type_7c.DataTextField = "Text";
        ddl_phone_type_7c.DataSource = dt3;
        ddl_phone_type_7c.DataBind();

        ddl_phone_type_8c.DataValueField = "Value";
        ddl_phone_type_8c.DataTextField = "Text";
        ddl_phone_type_8c.DataSource = dt3;
        ddl_phone_type_8c.DataBind();

        // Each slot's rank defaults to its own slot number, so slot 3 starts at rank 3.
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
    /// Opens the form on an existing contact identified by qs_FamRefNum. The order matters here:
    /// states are bound first, ranks get defaults, stored values are loaded, and the phone types
    /// are bound last.
    /// </summary>
    protected void LoadEditContact(string qs_FamRefNum)
    {
        // States are bound before LoadContactInfo runs so that the stored State value can be
        // selected in a populated list.
        System.Data.DataTable dt = PrireTia.Common.LoadStates();
        ddl_statesc.DataValueField = "StateCode";
        ddl_statesc.DataTextField = "StateCode";
        ddl_statesc.DataSource = dt;
        ddl_statesc.DataBind();
        // No licensed-state default is applied here. The selection comes only from the contact
        // row, or stays at the list's default when no row is found.
        ddl_statesc.Items.Add(new System.Web.UI.WebControls.ListItem("-", ""));

        // These slot-number ranks stay in place when no contact row exists. Otherwise
        // LoadContactPhonePopups replaces them.
        ddl_phone_rank_1c.SelectedValue = "1";
        ddl_phone_rank_2c.SelectedValue = "2";
        ddl_phone_rank_3c.SelectedValue = "3";
        ddl_phone_rank_4c.SelectedValue = "4";
        ddl_phone_rank_5c.SelectedValue = "5";
        ddl_phone_rank_6c.SelectedValue = "6";
        ddl_phone_rank_7c.SelectedValue = "7";
        ddl_phone_rank_8c.SelectedValue = "8";

        // LoadContactInfo sets each phone-type SelectedValue from the row before the phone-type
        // lists are bound below.
        LoadContactInfo(qs_FamRefNum);


        // The phone types are bound after the stored values were selected, which is the reverse of
        // the order used for states.
        System.Data.DataTable dt3 = TalveLia.Contact.LoadPhoneTypes();
        ddl_phone_type_1c.DataValueField = "Value";
        ddl_phone_type_1c.DataTextField = "Text";
        ddl_phone_type_1c.DataSource = dt3;
        ddl_phone_type_1c.DataBind();

        ddl_phone_type_2c.DataValueField = "Value";
        ddl_phone_type_2c.DataTextField = "Text";
        ddl_phone_type_2c.DataSource = dt3;
        ddl_phone_type_2c.DataBind();

        ddl_phone_type_3c.DataValueField = "Value";
        ddl_phone_type_3c.DataTextField = "Text";
        ddl_phone_type_3c.DataSource = dt3;
        ddl_phone_type_3c.DataBind();

        ddl_phone_type_4c.DataValueField = "Value";
        ddl_phone_type_4c.DataTextField = "Text";
        ddl_phone_type_4c.DataSource = dt3;
        ddl_phone_type_4c.DataBind();

        ddl_phone_type_5c.DataValueField = "Value";
        ddl_phone_type_5c.DataTextField = "Text";
        ddl_phone_type_5c.DataSource = dt3;
        ddl_phone_type_5c.DataBind();

        ddl_phone_type_6c.DataValueField = "Value";
        ddl_phone_type_6c.DataTextField = "Text";
        ddl_phone_type_6c.DataSource = dt3;
        ddl_phone_type_6c.DataBind();

        ddl_phone_type_7c.DataValueField = "Value";
        ddl_phone_type_7c.DataTextField = "Text";
        ddl_phone_type_7c.DataSource = dt3;
        ddl_phone_type_7c.DataBind();

        ddl_phone_type_8c.DataValueField = "Value";
        ddl_phone_type_8c.DataTextField = "Text";
        ddl_phone_type_8c.DataSource = dt3;
        ddl_phone_type_8c.DataBind();


    }

    /// <summary>
    /// Copies the first row from TalveLia.Contact.LoadContactInfo into the form controls. It then
    /// sets phone ranks, applies the SMS setting rules to the slot checkboxes and refreshes the
    /// update panel. When no row is returned, only the family reference box is changed.
    /// </summary>
    protected void LoadContactInfo(string FamRefNum)
    {
        RadTextBox txt_UserNamec1 = (RadTextBox)(this.txt_UserNamec);
        RadTextBox txt_Passwordc1 = (RadTextBox)(this.txt_Passwordc);
        // Only row 0 is ever read. Any further rows are ignored.
        System.Data.DataTable dt = TalveLia.Contact.LoadContactInfo(FamRefNum);
        // This is set before the row check, so even a reference with no data shows the requested
        // number.
        txt_FamRefNum.Text = FamRefNum;
        // With zero rows, every other control keeps its current value, and the rank, SMS and
        // panel-update steps below are all skipped.
        if (dt.Rows.Count > 0)
        {
            txt_update_date.Text = dt.Rows[0]["UpdateDate"].ToString();
            txt_titlec.Text = dt.Rows[0]["Title"].ToString();
            txt_last_NameC.Text = dt.Rows[0]["LastName"].ToString();
            txt_first_NameC.Text = dt.Rows[0]["FirstName"].ToString();
            txt_addressc.Text = dt.Rows[0]["Address"].ToString();
            // The hidden field keeps the address as loaded, while the text box beside it holds the
            // editable copy.
            hdn_address_original.Value = dt.Rows[0]["Address"].ToString();
            txt_address2c.Text = dt.Rows[0]["Address2"].ToString();
            txt_cityc.Text = dt.Rows[0]["City"].ToString();
            txt_zipc.Text = dt.Rows[0]["Zip"].ToString();
            ddl_statesc.SelectedValue = dt.Rows[0]["State"].ToString();
            txt_email1c.Text = dt.Rows[0]["Email"].ToString();
            txt_email2c.Text = dt.Rows[0]["Email2"].ToString();
            txt_email3c.Text = dt.Rows[0]["Email3"].ToString();
            txt_email4c.Text = dt.Rows[0]["Email4"].ToString();
            txt_email5c.Text = dt.Rows[0]["Email5"].ToString();
            txt_email6c.Text = dt.Rows[0]["Email6"].ToString();
            txt_email7c.Text = dt.Rows[0]["Email7"].ToString();
            txt_email8c.Text = dt.Rows[0]["Email8"].ToString();
            // The hidden reference comes from the row's FamRefNum column, whereas the visible box
            // above shows the parameter that was passed in.
            hdn_famRefNum.Value = dt.Rows[0]["FamRefNum"].ToString();
            txt_UserNamec1.Text = dt.Rows[0]["Username"].ToString();
            // The loaded username is kept in a hidden field, so the value before editing stays
            // available after the user changes the text box.
            hdn_orig_UserName.Value = txt_UserNamec1.Text;
            // The stored ParentPassword is written into the password box as text.
            txt_Passwordc1.Text = dt.Rows[0]["ParentPassword"].ToString();
            // The language is selected from the row whether or not its panel is shown.
            ddl_MSG_Langc.SelectedValue = dt.Rows[0]["MessageCenterLang"].ToString();
            if (GoogleTranslation.IsMultiLanguageClient() == true)
            {
                pnl_MSG_langc.Visible = true;
            }
            else
            {
                pnl_MSG_langc.Visible = false;
            }

            // Slot N reads the columns ending in _N. Number, type, description and the SMS gateway
            // are copied as strings.
            txt_phone_1c.Text = dt.Rows[0]["Phone_Number_1"].ToString();
            ddl_phone_type_1c.SelectedValue = dt.Rows[0]["Phone_Type_1"].ToString();
            txt_phone_desc_1c.Text = dt.Rows[0]["Phone_Description_1"].ToString();
            // The slot ID is fixed to the slot number and is not read from the row.
            txt_phone_id_1c.Text = "1";
            // The SMS gateway has no visible box. It is carried in a hidden field per slot.
            hdn_phone_SMSGateway_1.Value = dt.Rows[0]["Phone_SMS_Gateway_1"].ToString();
            // Convert.ToBoolean accepts bool, nonzero numbers (as true) and "True"/"False"
            // strings. It throws InvalidCastException on DBNull, so a null flag column stops the
            // load at this line.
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

            // Ranks are applied after the row fields and read a separate phone table keyed by the
            // same reference.
            LoadContactPhonePopups(FamRefNum);


            //to enable/disable SMS settings
            PhoneSMSSettings phsms = PhoneSMS.LoadSettings();
            // IsEnabled is tested first. When SMS is disabled, all 32 slot checkboxes are
            // disabled, whatever the value of IsSMSOnly.
            if (Convert.ToBoolean(phsms.IsEnabled) == false)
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
            else if (Convert.ToBoolean(phsms.IsSMSOnly) == true)
            {
                // In SMS-only mode, only the SMS checkbox stays usable in each slot. When SMS is
                // enabled and not SMS-only, neither branch runs and the Enabled states are left as
                // they were.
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

            // Asks the update panel to re-render. It is reached only when a contact row was found.
            up_EditContact.Update();
        }

    }


    /// <summary>
    /// Sets the eight rank dropdowns from the phone table's Rank per slot ID, with the slot number
    /// as the fallback. It is called from LoadContactInfo only after a contact row was found.
    /// </summary>
    protected void LoadContactPhonePopups(string FamRefNum)
    {
        string phoneTableName = "ContactsPhones";

        // The reference is escaped with MySqlHelper.EscapeString, and a null becomes an empty
        // string, so that case matches only rows with an empty FamRefNum. Backticks make MySQL
        // read Rank as a column name.
        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT `Rank`, ID FROM " + phoneTableName + " WHERE FamRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(FamRefNum ?? "") + "';");
        // Each slot's rows are filtered in memory from the one query result, not by a separate
        // query.
        System.Data.DataRow[] foundRows1 = dt.Select("ID = 1");
        System.Data.DataRow[] foundRows2 = dt.Select("ID = 2");
        System.Data.DataRow[] foundRows3 = dt.Select("ID = 3");
        System.Data.DataRow[] foundRows4 = dt.Select("ID = 4");
        System.Data.DataRow[] foundRows5 = dt.Select("ID = 5");
        System.Data.DataRow[] foundRows6 = dt.Select("ID = 6");
        System.Data.DataRow[] foundRows7 = dt.Select("ID = 7");
        System.Data.DataRow[] foundRows8 = dt.Select("ID = 8");

        // Fallback ranks equal the slot numbers. They are converted to strings such as "1" before
        // they are selected.
        short defaultRank_1 = 1;
        short defaultRank_2 = 2;
        short defaultRank_3 = 3;
        short defaultRank_4 = 4;
        short defaultRank_5 = 5;
        short defaultRank_6 = 6;
        short defaultRank_7 = 7;
        short defaultRank_8 = 8;

        // A stored rank is used only when exactly one row has that ID. For example, rows (ID 2,
        // Rank 5) and two rows with ID 4 give slot 2 rank 5, slot 4 rank 4 and slot 3 rank 3.
        if (foundRows1.Length == 1)
            ddl_phone_rank_1c.SelectedValue = foundRows1[0]["Rank"].ToString();
        else
            ddl_phone_rank_1c.SelectedValue = Convert.ToString(defaultRank_1);

        if (foundRows2.Length == 1)
            ddl_phone_rank_2c.SelectedValue = foundRows2[0]["Rank"].ToString();
        else
            ddl_phone_rank_2c.SelectedValue = Convert.ToString(defaultRank_2);

        if (foundRows3.Length == 1)
            ddl_phone_rank_3c.SelectedValue = foundRows3[0]["Rank"].ToString();
        else
            ddl_phone_rank_3c.SelectedValue = Convert.ToString(defaultRank_3);

        if (foundRows4.Length == 1)
            ddl_phone_rank_4c.SelectedValue = foundRows4[0]["Rank"].ToString();
        else
            ddl_phone_rank_4c.SelectedValue = Convert.ToString(defaultRank_4);

        if (foundRows5.Length == 1)
            ddl_phone_rank_5c.SelectedValue = foundRows5[0]["Rank"].ToString();
        else
            ddl_phone_rank_5c.SelectedValue = Convert.ToString(defaultRank_5);

        if (foundRows6.Length == 1)
            ddl_phone_rank_6c.SelectedValue = foundRows6[0]["Rank"].ToString();
        else
            ddl_phone_rank_6c.SelectedValue = Convert.ToString(defaultRank_6);

        if (foundRows7.Length == 1)
            ddl_phone_rank_7c.SelectedValue = foundRows7[0]["Rank"].ToString();
        else
            ddl_phone_rank_7c.SelectedValue = Convert.ToString(defaultRank_7);

        // Slot 8 follows the same rule. Every rank value written must exist among the dropdown's
        // items to be selectable.
        if (foundRows8.Length == 1)
            ddl_phone_rank_8c.SelectedValue = foundRows8[0]["Rank"].ToString();
        else
            ddl_phone_rank_8c.SelectedValue = Convert.ToString(defaultRank_8);


    }
}
