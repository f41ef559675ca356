/*
 * Fills a contact form with up to eight phone slots, either blank for a new contact or from a
 * stored contact record. LoadNewContact clears every field, binds the state and phone-type lists,
 * and gives each phone slot its own number as its default rank. LoadEditContact binds the state
 * list and default ranks and then calls LoadContactInfo. LoadContactInfo copies the first contact
 * row into the controls, calls LoadContactPhonePopups to replace default ranks with stored ones,
 * and enables or disables the phone flag checkboxes from the SMS settings. Controls are shared
 * page state, so each step overwrites what an earlier step put into the same control.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    /// <summary>
    /// Resets every field to a blank new-contact state and binds the lookup lists. The phone-type
    /// dropdowns get their selection of "0" before they are bound, and their lists are bound near
    /// the end of the method.
    /// </summary>
    protected void LoadNewContact()
    {
        // Stamps the current server time, formatted with the current culture's default DateTime
        // pattern, as the form's update date.
        txt_update_date.Text = System.DateTime.Now.ToString();
        txt_FamRefNum.Text = "0";
        txt_titlec.Text = "";
        txt_last_NameC.Text = "";
        txt_first_NameC.Text = "";
        txt_addressc.Text = "";
        // Hidden copy of the address as it was loaded. For a new contact it is empty, like the
        // editable address box.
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
        // Message language defaults to "en-US". The language panel is shown only when
        // GoogleTranslation reports a multi-language client, and this check is repeated in
        // LoadContactInfo.
        ddl_MSG_Langc.SelectedValue = "en-US";
        if (GoogleTranslation.IsMultiLanguageClient())
        {
            pnl_MSG_langc.Visible = true;
        }
        else
        {
            pnl_MSG_langc.Visible = false;
        }


        //phone1
            txt_phone_1c.Text = "";
            // Each of the eight phone slots gets the same reset: empty number and description,
            // type "0", cleared gateway and flags. The id text box is set to the slot's own
            // number, so slot 1 reads "1" and slot 8 reads "8".
            ddl_phone_type_1c.SelectedValue = "0";
            txt_phone_desc_1c.Text = "";
            txt_phone_id_1c.Text = "1";
            hdn_phone_SMSGateway_1.Value = "";
            cb_phone_IsSMS_1.Checked = false;
            cb_phone_IsEmergency_1.Checked = false;
            cb_phone_IsStudentRelated_1.Checked = false;
            cb_phone_IsGeneralInfo_1.Checked = false;
            //Phone2
            txt_phone_2c.Text = "";
            ddl_phone_type_2c.SelectedValue = "0";
            txt_phone_desc_2c.Text = "";
            txt_phone_id_2c.Text = "2";
            hdn_phone_SMSGateway_2.Value = "";
            cb_phone_IsSMS_2.Checked = false;
            cb_phone_IsEmergency_2.Checked = false;
            cb_phone_IsStudentRelated_2.Checked = false;
            cb_phone_IsGeneralInfo_2.Checked = false;
            //Phone3
            txt_phone_3c.Text = "";
            ddl_phone_type_3c.SelectedValue = "0";
            txt_phone_desc_3c.Text = "";
            txt_phone_id_3c.Text = "3";
            hdn_phone_SMSGateway_3.Value = "";
            cb_phone_IsSMS_3.Checked = false;
            cb_phone_IsEmergency_3.Checked = false;
            cb_phone_IsStudentRelated_3.Checked = false;
            cb_phone_IsGeneralInfo_3.Checked = false;
            //Phone4
            txt_phone_4c.Text = "";
            ddl_phone_type_4c.SelectedValue = "0";
            txt_phone_desc_4c.Text = "";
            txt_phone_id_4c.Text = "4";
            hdn_phone_SMSGateway_4.Value = "";
            cb_phone_IsSMS_4.Checked = false;
            cb_phone_IsEmergency_4.Checked = false;
            cb_phone_IsStudentRelated_4.Checked = false;
            cb_phone_IsGeneralInfo_4.Checked = false;
            //Phone5
            txt_phone_5c.Text = "";
            ddl_phone_type_5c.SelectedValue = "0";
            txt_phone_desc_5c.Text = "";
            txt_phone_id_5c.Text = "5";
            hdn_phone_SMSGateway_5.Value = "";
            cb_phone_IsSMS_5.Checked = false;
            cb_phone_IsEmergency_5.Checked = false;
            cb_phone_IsStudentRelated_5.Checked = false;
            cb_phone_IsGeneralInfo_5.Checked = false;
            //Phone6
            txt_phone_6c.Text = "";
            ddl_phone_type_6c.SelectedValue = "0";
            txt_phone_desc_6c.Text = "";
            txt_phone_id_6c.Text = "6";
            hdn_phone_SMSGateway_6.Value = "";
            cb_phone_IsSMS_6.Checked = false;
            cb_phone_IsEmergency_6.Checked = false;
            cb_phone_IsStudentRelated_6.Checked = false;
            cb_phone_IsGeneralInfo_6.Checked = false;
            //Phone7
            txt_phone_7c.Text = "";
            ddl_phone_type_7c.SelectedValue = "0";
            txt_phone_desc_7c.Text = "";
            txt_phone_id_7c.Text = "7";
            hdn_phone_SMSGateway_7.Value = "";
            cb_phone_IsSMS_7.Checked = false;
            cb_phone_IsEmergency_7.Checked = false;
            cb_phone_IsStudentRelated_7.Checked = false;
            cb_phone_IsGeneralInfo_7.Checked = false;
            //Phone8
            txt_phone_8c.Text = "";
            ddl_phone_type_8c.SelectedValue = "0";
            txt_phone_desc_8c.Text = "";
            txt_phone_id_8c.Text = "8";
            hdn_phone_SMSGateway_8.Value = "";
            cb_phone_IsSMS_8.Checked = false;
            cb_phone_IsEmergency_8.Checked = false;
            cb_phone_IsStudentRelated_8.Checked = false;
            cb_phone_IsGeneralInfo_8.Checked = false;

            // State codes serve as both value and text, so the dropdown shows codes such as a
            // two-letter abbreviation rather than full names.
            DataTable liStateIds = PrireTia.Common.LoadStates();
            ddl_statesc.DataValueField = "StateCode";
            ddl_statesc.DataTextField = "StateCode";
            ddl_statesc.DataSource = liStateIds;
            ddl_statesc.DataBind();
            // The "-" entry with an empty value is added after DataBind, so it sits at the end of
            // the list and gives an empty value a matching item.
            ddl_statesc.Items.Add(new ListItem("-", ""));

            // The licensed building's state is selected only if the list holds an item with that
            // text. Text and value are both StateCode, so this also confirms the value exists;
            // otherwise the empty "-" item is selected. Setting SelectedValue to a value absent
            // from a populated list throws, so the check matters.
            if ( ddl_statesc.Items.FindByText(Lic_Specs.CurrentBuildingSpecs().lic_State) != null )
             ddl_statesc.SelectedValue = Lic_Specs.CurrentBuildingSpecs().lic_State;
            else
              ddl_statesc.SelectedValue = "";

        // One DataTable from LoadPhoneTypes is bound as the data source for all eight phone-type
        // dropdowns, using its "Value" and "Text" columns.
        DataTable tblPhoneId = TalveLia.Contact.LoadPhoneTypes();
        ddl_phone_type_1c.DataValueField = "Value";
        ddl_phone_type_1c.DataTextField = "Text";
        ddl_phone_type_1c.DataSource = tblPhoneId;
        ddl_phone_type_1c.DataBind();

        ddl_phone_type_2c.DataValueField = "Value";
        ddl_phone_type_2c.DataTextField = "Text";
        ddl_phone_type_2c.DataSource = tblPhoneId;
        ddl_phone_type_2c.DataBind();

        ddl_phone_type_3c.DataValueField = "Value";
        ddl_phone_type_3c.DataTextField = "Text";
        ddl_phone_type_3c.DataSource = tblPhoneId;
        ddl_phone_type_3c.DataBind();

        ddl_phone_type_4c.DataValueField = "Value";
        ddl_phone_type_4c.DataTextField = "Text";
        ddl_phone_type_4c.DataSource = tblPhoneId;
        ddl_phone_type_4c.DataBind();

        ddl_phone_type_5c.DataValueField = "Value";
        ddl_phone_type_5c.DataTextField = "Text";
        ddl_phone_type_5c.DataSource = tblPhoneId;
        ddl_phone_type_5c.DataBind();

        ddl_phone_type_6c.DataValueField = "Value";
        ddl_phone_type_6c.DataTextField = "Text";
        ddl_phone_type_6c.DataSource = tblPhoneId;
        ddl_phone_type_6c.DataBind();

        ddl_phone_type_7c.DataValueField = "Value";
        ddl_phone_type_7c.DataTextField = "Text";
        ddl_phone_type_7c.DataSource = tblPhoneId;
        ddl_phone_type_7c.DataBind();

        ddl_phone_type_8c.DataValueField = "Value";
        ddl_phone_type_8c.DataTextField = "Text";
        ddl_phone_type_8c.DataSource = tblPhoneId;
        ddl_phone_type_8c.DataBind();

        // phone ranks

        ddl_phone_rank_1c.SelectedValue = "1";
        // Rank dropdowns are not bound here. Each slot's default rank equals its slot number, the
        // same default that LoadContactPhonePopups falls back to.
        ddl_phone_rank_2c.SelectedValue = "2";
        ddl_phone_rank_3c.SelectedValue = "3";
        ddl_phone_rank_4c.SelectedValue = "4";
        ddl_phone_rank_5c.SelectedValue = "5";
        ddl_phone_rank_6c.SelectedValue = "6";
        ddl_phone_rank_7c.SelectedValue = "7";
        ddl_phone_rank_8c.SelectedValue = "8";

    
    }

    /// <summary>
    /// Prepares the form for an existing contact identified by qs_FamRefNum. The state list must be
    /// bound before LoadContactInfo runs, so that the stored state code finds a matching item when
    /// it is selected.
    /// </summary>
    protected void LoadEditContact(string qs_FamRefNum)
    {
        //state and type
                        
        DataTable liStateIds = PrireTia.Common.LoadStates();
        // Same state binding as in LoadNewContact, but with no preselection from the building's
        // state; the contact row supplies the selection.
        ddl_statesc.DataValueField = "StateCode";
        ddl_statesc.DataTextField = "StateCode";
        ddl_statesc.DataSource = liStateIds;
        ddl_statesc.DataBind();
        // Keeps an empty-valued "-" item, so a contact with an empty State column still has
        // something to select.
        ddl_statesc.Items.Add(new ListItem("-", ""));

       

        //phone's rank
        ddl_phone_rank_1c.SelectedValue = "1";
        // These default ranks stay in place only for slots that LoadContactPhonePopups cannot
        // match to exactly one stored phone row.
        ddl_phone_rank_2c.SelectedValue = "2";
        ddl_phone_rank_3c.SelectedValue = "3";
        ddl_phone_rank_4c.SelectedValue = "4";
        ddl_phone_rank_5c.SelectedValue = "5";
        ddl_phone_rank_6c.SelectedValue = "6";
        ddl_phone_rank_7c.SelectedValue = "7";
        ddl_phone_rank_8c.SelectedValue = "8";

        // Fills all fields from the stored contact. It runs after the states and ranks are
        // prepared and before the phone-type lists are bound below.
        LoadContactInfo(qs_FamRefNum);

    // Phone types are bound to all eight type dropdowns after the contact data has set their
    // selections.
    DataTable liPhoneIds = TalveLia.Contact.LoadPhoneTypes();
    ddl_phone_type_1c.DataValueField = "Value";
    ddl_phone_type_1c.DataTextField = "Text";
    ddl_phone_type_1c.DataSource = liPhoneIds;
    ddl_phone_type_1c.DataBind();

    ddl_phone_type_2c.DataValueField = "Value";
    ddl_phone_type_2c.DataTextField = "Text";
    ddl_phone_type_2c.DataSource = liPhoneIds;
    // The remaining seven dropdowns use the same "Value"/"Text" mapping and the same table.
    ddl_phone_type_2c.DataBind();
    ddl_phone_type_3c.DataValueField = "Value";
    ddl_phone_type_3c.DataTextField = "Text";
    ddl_phone_type_3c.DataSource = liPhoneIds;
    ddl_phone_type_3c.DataBind();
    ddl_phone_type_4c.DataValueField = "Value";
    ddl_phone_type_4c.DataTextField = "Text";
    ddl_phone_type_4c.DataSource = liPhoneIds;
    ddl_phone_type_4c.DataBind();
    ddl_phone_type_5c.DataValueField = "Value";
    ddl_phone_type_5c.DataTextField = "Text";
    ddl_phone_type_5c.DataSource = liPhoneIds;
    ddl_phone_type_5c.DataBind();
    ddl_phone_type_6c.DataValueField = "Value";
    ddl_phone_type_6c.DataTextField = "Text";
    ddl_phone_type_6c.DataSource = liPhoneIds;
    ddl_phone_type_6c.DataBind();
    ddl_phone_type_7c.DataValueField = "Value";
    ddl_phone_type_7c.DataTextField = "Text";
    ddl_phone_type_7c.DataSource = liPhoneIds;
    ddl_phone_type_7c.DataBind();
    ddl_phone_type_8c.DataValueField = "Value";
    ddl_phone_type_8c.DataTextField = "Text";
    ddl_phone_type_8c.DataSource = liPhoneIds;
    ddl_phone_type_8c.DataBind();
      

    }

    /// <summary>
    /// Loads one contact by FamRefNum and copies it into the form. Only row 0 of the result is
    /// read, so any further rows are ignored. When no row comes back, only txt_FamRefNum changes.
    /// In that case every other control keeps its prior value, and the phone ranks, SMS checkbox
    /// rules and update-panel refresh are all skipped.
    /// </summary>
    protected void LoadContactInfo(string FamRefNum)
    {
       
        // All field values below come from this single table. The column names used further down
        // must exist in it, or indexing the row throws.
        DataTable tbl = TalveLia.Contact.LoadContactInfo(FamRefNum);

        // Set before the row check, so even an unknown reference number is shown in the form.
        txt_FamRefNum.Text = FamRefNum;

        // Guards every Rows[0] access below; with an empty table nothing else in this method runs.
        if (tbl.Rows.Count > 0)
        {

            
                   // Update date comes through as the column's ToString text, so its format
                   // depends on the stored type and the current culture.
                   txt_update_date.Text = tbl.Rows[0]["UpdateDate"].ToString();
		           txt_titlec.Text = tbl.Rows[0]["Title"].ToString();
		           txt_last_NameC.Text = tbl.Rows[0]["LastName"].ToString();
		           txt_first_NameC.Text = tbl.Rows[0]["FirstName"].ToString();
                    txt_addressc.Text = tbl.Rows[0]["Address"].ToString();
                    // Keeps the address as loaded next to the editable box, which the user may
                    // change.
                    hdn_address_original.Value = tbl.Rows[0]["Address"].ToString();
		            txt_address2c.Text = tbl.Rows[0]["Address2"].ToString();
		            txt_cityc.Text = tbl.Rows[0]["City"].ToString();
                   txt_zipc.Text = tbl.Rows[0]["Zip"].ToString();
                   // Selects the stored state code. An empty value matches the "-" item added in
                   // LoadEditContact; a code not in the state list would make this assignment
                   // throw.
                   ddl_statesc.SelectedValue = tbl.Rows[0]["State"].ToString();
                   txt_email1c.Text = tbl.Rows[0]["Email"].ToString();
                   txt_email2c.Text = tbl.Rows[0]["Email2"].ToString();
                   txt_email3c.Text = tbl.Rows[0]["Email3"].ToString();
                   txt_email4c.Text = tbl.Rows[0]["Email4"].ToString();
                    txt_email5c.Text = tbl.Rows[0]["Email5"].ToString();
                    txt_email6c.Text = tbl.Rows[0]["Email6"].ToString();
                    txt_email7c.Text = tbl.Rows[0]["Email7"].ToString();
                   txt_email8c.Text = tbl.Rows[0]["Email8"].ToString();

        
                    // The hidden reference number comes from the row itself, not from the
                    // parameter shown in txt_FamRefNum.
                    hdn_famRefNum.Value = tbl.Rows[0]["FamRefNum"].ToString();
                    
                
                    txt_UserNamec.Text = tbl.Rows[0]["Username"].ToString();
                    // Copies the loaded username into a hidden field before the user can edit the
                    // visible box.
                    hdn_orig_UserName.Value = txt_UserNamec.Text;
                    txt_Passwordc.Text = tbl.Rows[0]["ParentPassword"].ToString();
                    // The stored language code must match an item in ddl_MSG_Langc for this
                    // selection to succeed.
                    ddl_MSG_Langc.SelectedValue = tbl.Rows[0]["MessageCenterLang"].ToString();
                    if (GoogleTranslation.IsMultiLanguageClient())
                    {
                        pnl_MSG_langc.Visible = true;
                    }
                    else{
                        pnl_MSG_langc.Visible = false;
                    }

                    
                    //phone1
                    txt_phone_1c.Text = tbl.Rows[0]["Phone_Number_1"].ToString();
                    // Phone type selection is taken straight from the stored column text for each
                    // slot.
                    ddl_phone_type_1c.SelectedValue = tbl.Rows[0]["Phone_Type_1"].ToString();
                    txt_phone_desc_1c.Text = tbl.Rows[0]["Phone_Description_1"].ToString();
                    // The id text box is always set to the slot number, whatever is stored for the
                    // phone.
                    txt_phone_id_1c.Text = "1";
                    hdn_phone_SMSGateway_1.Value = tbl.Rows[0]["Phone_SMS_Gateway_1"].ToString();
                    // Each flag column is converted with Convert.ToBoolean, which throws on
                    // DBNull. The four flag columns for every slot therefore need non-null values
                    // convertible to bool.
                    cb_phone_IsSMS_1.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsSMS_1"]);
                    cb_phone_IsEmergency_1.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsEmergency_1"]);
                    cb_phone_IsStudentRelated_1.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsStudentRelated_1"]);
                    cb_phone_IsGeneralInfo_1.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsGeneralInfo_1"]);
                    //Phone2
                    txt_phone_2c.Text = tbl.Rows[0]["Phone_Number_2"].ToString();
                    ddl_phone_type_2c.SelectedValue = tbl.Rows[0]["Phone_Type_2"].ToString();
                    txt_phone_desc_2c.Text = tbl.Rows[0]["Phone_Description_2"].ToString();
                    txt_phone_id_2c.Text = "2";
                    hdn_phone_SMSGateway_2.Value = tbl.Rows[0]["Phone_SMS_Gateway_2"].ToString();
                    cb_phone_IsSMS_2.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsSMS_2"]);
                    cb_phone_IsEmergency_2.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsEmergency_2"]);
                    cb_phone_IsStudentRelated_2.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsStudentRelated_2"]);
                    cb_phone_IsGeneralInfo_2.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsGeneralInfo_2"]);
                    //Phone3
                    txt_phone_3c.Text = tbl.Rows[0]["Phone_Number_3"].ToString();
                    ddl_phone_type_3c.SelectedValue = tbl.Rows[0]["Phone_Type_3"].ToString();
                    txt_phone_desc_3c.Text = tbl.Rows[0]["Phone_Description_3"].ToString();
                    txt_phone_id_3c.Text = "3";
                    hdn_phone_SMSGateway_3.Value = tbl.Rows[0]["Phone_SMS_Gateway_3"].ToString();
                    cb_phone_IsSMS_3.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsSMS_3"]);
                    cb_phone_IsEmergency_3.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsEmergency_3"]);
                    cb_phone_IsStudentRelated_3.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsStudentRelated_3"]);
                    cb_phone_IsGeneralInfo_3.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsGeneralInfo_3"]);
                    //Phone4
                    txt_phone_4c.Text = tbl.Rows[0]["Phone_Number_4"].ToString();
                    ddl_phone_type_4c.SelectedValue = tbl.Rows[0]["Phone_Type_4"].ToString();
                    txt_phone_desc_4c.Text = tbl.Rows[0]["Phone_Description_4"].ToString();
                    txt_phone_id_4c.Text = "4";
                    hdn_phone_SMSGateway_4.Value = tbl.Rows[0]["Phone_SMS_Gateway_4"].ToString();
                    cb_phone_IsSMS_4.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsSMS_4"]);
                    cb_phone_IsEmergency_4.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsEmergency_4"]);
                    cb_phone_IsStudentRelated_4.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsStudentRelated_4"]);
                    cb_phone_IsGeneralInfo_4.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsGeneralInfo_4"]);
                    //Phone5
                    txt_phone_5c.Text = tbl.Rows[0]["Phone_Number_5"].ToString();
                    ddl_phone_type_5c.SelectedValue = tbl.Rows[0]["Phone_Type_5"].ToString();
                    txt_phone_desc_5c.Text = tbl.Rows[0]["Phone_Description_5"].ToString();
                    txt_phone_id_5c.Text = "5";
                    hdn_phone_SMSGateway_5.Value = tbl.Rows[0]["Phone_SMS_Gateway_5"].ToString();
                    cb_phone_IsSMS_5.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsSMS_5"]);
                    cb_phone_IsEmergency_5.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsEmergency_5"]);
                    cb_phone_IsStudentRelated_5.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsStudentRelated_5"]);
                    cb_phone_IsGeneralInfo_5.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsGeneralInfo_5"]);
                    //Phone6
                    txt_phone_6c.Text = tbl.Rows[0]["Phone_Number_6"].ToString();
                    ddl_phone_type_6c.SelectedValue = tbl.Rows[0]["Phone_Type_6"].ToString();
                    txt_phone_desc_6c.Text = tbl.Rows[0]["Phone_Description_6"].ToString();
                    txt_phone_id_6c.Text = "6";
                    hdn_phone_SMSGateway_6.Value = tbl.Rows[0]["Phone_SMS_Gateway_6"].ToString();
                    cb_phone_IsSMS_6.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsSMS_6"]);
                    cb_phone_IsEmergency_6.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsEmergency_6"]);
                    cb_phone_IsStudentRelated_6.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsStudentRelated_6"]);
                    cb_phone_IsGeneralInfo_6.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsGeneralInfo_6"]);
                    //Phone7
                    txt_phone_7c.Text = tbl.Rows[0]["Phone_Number_7"].ToString();
                    ddl_phone_type_7c.SelectedValue = tbl.Rows[0]["Phone_Type_7"].ToString();
                    txt_phone_desc_7c.Text = tbl.Rows[0]["Phone_Description_7"].ToString();
                    txt_phone_id_7c.Text = "7";
                    hdn_phone_SMSGateway_7.Value = tbl.Rows[0]["Phone_SMS_Gateway_7"].ToString();
                    cb_phone_IsSMS_7.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsSMS_7"]);
                    cb_phone_IsEmergency_7.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsEmergency_7"]);
                    cb_phone_IsStudentRelated_7.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsStudentRelated_7"]);
                    cb_phone_IsGeneralInfo_7.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsGeneralInfo_7"]);
                    //Phone8
                    txt_phone_8c.Text = tbl.Rows[0]["Phone_Number_8"].ToString();
                    ddl_phone_type_8c.SelectedValue = tbl.Rows[0]["Phone_Type_8"].ToString();
                    txt_phone_desc_8c.Text = tbl.Rows[0]["Phone_Description_8"].ToString();
                    txt_phone_id_8c.Text = "8";
                    hdn_phone_SMSGateway_8.Value = tbl.Rows[0]["Phone_SMS_Gateway_8"].ToString();
                    cb_phone_IsSMS_8.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsSMS_8"]);
                    cb_phone_IsEmergency_8.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsEmergency_8"]);
                    cb_phone_IsStudentRelated_8.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsStudentRelated_8"]);
                    cb_phone_IsGeneralInfo_8.Checked = Convert.ToBoolean(tbl.Rows[0]["Phone_IsGeneralInfo_8"]);
                    

                    // Replaces the default ranks with stored ones from the phones table. The call
                    // sits here, inside the row check, so it runs only for contacts that exist.
                    LoadContactPhonePopups(FamRefNum);
           

                    //======================================================
                    //check conditions for enabling the SMS checkboxes
                    PhoneSMSSettings this_phonesms_settings = PhoneSMS.LoadSettings();
                    // Three outcomes. If SMS is disabled, all 32 flag checkboxes (four per slot)
                    // are disabled. If SMS-only, the eight IsSMS boxes are enabled and the other
                    // 24 are disabled. In any other case no Enabled property is touched, so the
                    // checkboxes keep whatever state they already had.
                    if (Convert.ToBoolean(this_phonesms_settings.IsEnabled) == false) //if not enabled SMS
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
                    else if (Convert.ToBoolean(this_phonesms_settings.IsSMSOnly) == true)
                    {
                        // In SMS-only mode just the SMS flag can be changed; the emergency,
                        // student-related and general-info flags keep their loaded values but
                        // cannot be edited.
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
                    //======================================================

                    up_EditContact.Update();
            
        }

    }

    /// <summary>
    /// Reads each phone slot's stored rank for FamRefNum and selects it in that slot's rank
    /// dropdown. A slot falls back to its own number when there is no single stored row for it.
    /// </summary>
    protected void LoadContactPhonePopups(string FamRefNum)
    {
        // Despite its name, conn_str holds the table name that is put into the query text.
        string conn_str = "ContactsPhones";
        // FamRefNum is escaped with MySqlHelper.EscapeString, and a null becomes an empty string
        // before escaping. Rank is backquoted in the SQL text because RANK is a keyword in newer
        // MySQL versions.
        DataTable tbl = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT `Rank`, ID FROM " + conn_str + " WHERE FamRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(FamRefNum ?? "") + "';");
        // DataTable.Select filters the already fetched rows in memory, one array per slot id 1 to
        // 8, with no further database calls.
        DataRow[] selectRank1 = tbl.Select("ID = 1");
        DataRow[] selectRank2 = tbl.Select("ID = 2");
        DataRow[] selectRank3 = tbl.Select("ID = 3");
        DataRow[] selectRank4 = tbl.Select("ID = 4");
        DataRow[] selectRank5 = tbl.Select("ID = 5");
        DataRow[] selectRank6 = tbl.Select("ID = 6");
        DataRow[] selectRank7 = tbl.Select("ID = 7");
        DataRow[] selectRank8 = tbl.Select("ID = 8");

        // Fallback ranks equal the slot numbers, matching the defaults set in LoadNewContact and
        // LoadEditContact.
        short defaultSelection1 = 1;
        short defaultSelection2 = 2;
        short defaultSelection3 = 3;
        short defaultSelection4 = 4;
        short defaultSelection5 = 5;
        short defaultSelection6 = 6;
        short defaultSelection7 = 7;
        short defaultSelection8 = 8;

        // A stored rank is used only when exactly one row has that ID. Example: rows {ID=1,
        // Rank=3} and {ID=2, Rank=1} give slot 1 rank 3 and slot 2 rank 1, while slots 3 to 8 fall
        // back to 3 to 8. Two rows with ID=1 would also fall back, to rank 1.
        if (selectRank1.Length == 1)
        {
            // The stored Rank text must match an item in the rank dropdown; an unmatched value
            // makes this assignment throw.
            ddl_phone_rank_1c.SelectedValue = selectRank1[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_1c.SelectedValue = Convert.ToString(defaultSelection1);
        }

        if (selectRank2.Length == 1)
        {
            ddl_phone_rank_2c.SelectedValue = selectRank2[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_2c.SelectedValue = Convert.ToString(defaultSelection2);
        }

        if (selectRank3.Length == 1)
        {
            ddl_phone_rank_3c.SelectedValue = selectRank3[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_3c.SelectedValue = Convert.ToString(defaultSelection3);
        }

        if (selectRank4.Length == 1)
        {
            ddl_phone_rank_4c.SelectedValue = selectRank4[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_4c.SelectedValue = Convert.ToString(defaultSelection4);
        }

        if (selectRank5.Length == 1)
        {
            ddl_phone_rank_5c.SelectedValue = selectRank5[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_5c.SelectedValue = Convert.ToString(defaultSelection5);
        }

        if (selectRank6.Length == 1)
        {
            ddl_phone_rank_6c.SelectedValue = selectRank6[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_6c.SelectedValue = Convert.ToString(defaultSelection6);
        }

        if (selectRank7.Length == 1)
        {
            ddl_phone_rank_7c.SelectedValue = selectRank7[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_7c.SelectedValue = Convert.ToString(defaultSelection7);
        }

        // The same exactly-one-row rule applies to the last slot, with a fallback rank of 8.
        if (selectRank8.Length == 1)
        {
            ddl_phone_rank_8c.SelectedValue = selectRank8[0]["Rank"].ToString();
        }
        else
        {
            ddl_phone_rank_8c.SelectedValue = Convert.ToString(defaultSelection8);
        }
    }


}
