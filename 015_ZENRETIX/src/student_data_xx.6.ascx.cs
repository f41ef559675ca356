/*
 * Saves the contact-editing form of a student data user control to a MySQL-backed store, either
 * updating an existing contact or creating a new one. The FamRefNum text box decides the path: a
 * positive value means an existing contact, and zero or blank means a new one. Form fields are
 * first turned into ready-to-splice SQL literals. One batch then writes the contact row and up to
 * eight phone rows, and afterwards the in-memory contact table dt_ContactTable is updated to
 * match. For an existing contact, a changed address is first copied to OldAddresses, and an
 * UpdateDate comparison stops the save if someone else has edited the record since the form was
 * loaded. Every path that saves ends by reloading the contact and old-address views and refreshing
 * update_panel_contact.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using TelmeLio;
using GalmeNia;
using NorleTro;
using TalveLia;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;

public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    /// <summary>
    /// Click handler for the contact Save button. It runs four stages in order: archive the old
    /// address, build SQL literals from the form, write the data, and refresh the session table.
    /// The literals must exist before either branch runs, because both the UPDATE and the INSERT
    /// paths splice them in. Nothing here catches exceptions, so a parse failure, a missing row or
    /// a failed query leaves the handler with the exception.
    /// </summary>
    protected void btn_save_Contact_Click(object sender, EventArgs e)
    {
        // Table names are spliced straight into every statement below, so a change here renames
        // the target in each query.
        string sTable = "Contacts";
        string sTable_Phones = "ContactsPhones";
        // The session must hold a CurrentUserSettings under "currUserObject". A missing entry
        // makes the cast yield null, and the .UserName access then throws before anything is
        // written.
        string sUpdateUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // The hidden or read-only FamRefNum box carries the key of the contact being edited. It is
        // blank when the form is adding a new contact.
        string sFamRefNum = txt_FamRefNum.Text;
        if (sFamRefNum == "")
        {
            // A blank key becomes "0" because Convert.ToInt64("") throws a FormatException. Zero
            // then routes the save to the new-contact branch.
            sFamRefNum = "0";
        }
        // Round-trips the key through Int64 to normalise it, so "00123" becomes "123". Non-numeric
        // text throws a FormatException here, before any database work.
        sFamRefNum = Convert.ToInt64(sFamRefNum).ToString();

        // ************************************
        // handle addresses that need to go to OldAddresses
        // ************************************
        if (Convert.ToInt64(sFamRefNum) > 0)
        {
            string sTable_OldAddresses = "OldAddresses";
            // The next archive ID is the number of rows OldAddresses already holds for this
            // family. With no earlier archives the first copy gets ID 0, and with two earlier
            // archives it gets ID 2.
            int ID = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + sTable_OldAddresses + " WHERE FamRefNum = '" + sFamRefNum + "';").Rows.Count;

            // get the current address info
            DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + sTable + " WHERE FamRefNum = '" + sFamRefNum + "';");
            // Rows[0] assumes a Contacts row exists for this key. If the query returns no rows,
            // this line throws an IndexOutOfRangeException.
            string sC_FirstName = dataTable.Rows[0]["FirstName"].ToString();
            string sC_LastName = dataTable.Rows[0]["LastName"].ToString();
            string sC_Address = dataTable.Rows[0]["Address"].ToString();
            string sC_Address2 = dataTable.Rows[0]["Address2"].ToString();
            string sC_City = dataTable.Rows[0]["City"].ToString();
            string sC_State = dataTable.Rows[0]["State"].ToString();
            string sC_Zip = dataTable.Rows[0]["Zip"].ToString();

            // get the new address info
            string sW_Address = txt_addressc.Text.ToUpper() + " " + txt_address2c.Text.ToUpper() + " " + txt_cityc.Text.ToUpper() + " " + ddl_statesc.SelectedValue.ToUpper() + " " + txt_zipc.Text.ToUpper();
            // Both strings join address, address2, city, state and zip in the same order,
            // uppercased and separated by spaces. The comparison therefore ignores case, but it
            // still notices any difference in spacing or punctuation.
            string sC_Address_Check = sC_Address.ToUpper() + " " + sC_Address2.ToUpper() + " " + sC_City.ToUpper() + " " + sC_State.ToUpper() + " " + sC_Zip.ToUpper();

            // always have an address1 or address2 if not, do not add to oldAddresses
            string sC_Address12 = sC_Address + sC_Address2;

            // The address is archived only when it changed and the stored record had a street
            // line. A contact whose Address and Address2 were both empty is never copied to
            // OldAddresses, even when the city or zip changes.
            if (sW_Address != sC_Address_Check && !String.IsNullOrEmpty(sC_Address12))
            {
                // sanitize
                sC_FirstName = Common_thread_safe.StringCleaner(sC_FirstName);
                // Stored values go through the same cleaner as form input, because they are
                // spliced into the INSERT text below.
                sC_LastName = Common_thread_safe.StringCleaner(sC_LastName);
                sC_Address = Common_thread_safe.StringCleaner(sC_Address);
                sC_Address2 = Common_thread_safe.StringCleaner(sC_Address2);
                sC_City = Common_thread_safe.StringCleaner(sC_City);
                sC_State = Common_thread_safe.StringCleaner(sC_State);
                sC_Zip = Common_thread_safe.StringCleaner(sC_Zip);
                // The PageChangedOn value records which page made the change. UpdateDate comes
                // from the database clock through NOW(), not from the web server.
                string sSQL_Address = "INSERT INTO " + sTable_OldAddresses + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) " +
                    "VALUES('" + sFamRefNum + "', '" + sC_FirstName + "', '" + sC_LastName + "', '" + sC_Address + "', '" + sC_Address2 + "', '" + sC_City + "', '" + sC_State + "', '" + sC_Zip + "', '" + sUpdateUserName + "', NOW(), 'Student Data', '" + ID.ToString() + "');";

                // The archive is written as its own statement, separate from the contact update
                // batch further down.
                DataAccess.RunNonQueryTransaction(sSQL_Address);
            }
        }

        // get values form form
        string stxt_update_date = txt_update_date.Text;
        // Each text field follows this pattern: empty becomes the bare word NULL, and anything
        // else becomes a cleaned value in single quotes. Later checks compare against the string
        // "NULL". Typed text such as NULL becomes the quoted 'NULL', so it is not mistaken for an
        // empty field.
        string stxt_titlec = txt_titlec.Text;
        if (stxt_titlec != "") { stxt_titlec = "'" + Common_thread_safe.StringCleaner(stxt_titlec) + "'"; }
        else { stxt_titlec = "NULL"; }
        string stxt_first_NameC = txt_first_NameC.Text;
        // sfirst_name, slast_name and semail1 keep the raw, unquoted text. They are written into
        // the in-memory contact row after an update, where quotes would be wrong.
        string sfirst_name = stxt_first_NameC;
        if (stxt_first_NameC != "") { stxt_first_NameC = "'" + Common_thread_safe.StringCleaner(stxt_first_NameC) + "'"; }
        else { stxt_first_NameC = "NULL"; }
        string stxt_last_NameC = txt_last_NameC.Text;
        string slast_name = stxt_last_NameC;
        if (stxt_last_NameC != "") { stxt_last_NameC = "'" + Common_thread_safe.StringCleaner(stxt_last_NameC) + "'"; }
        else { stxt_last_NameC = "NULL"; }
        string stxt_addressc = txt_addressc.Text;
        if (stxt_addressc != "") { stxt_addressc = "'" + Common_thread_safe.StringCleaner(stxt_addressc) + "'"; }
        else { stxt_addressc = "NULL"; }
        string stxt_address2c = txt_address2c.Text;
        if (stxt_address2c != "") { stxt_address2c = "'" + Common_thread_safe.StringCleaner(stxt_address2c) + "'"; }
        else { stxt_address2c = "NULL"; }
        string stxt_cityc = txt_cityc.Text;
        if (stxt_cityc != "") { stxt_cityc = "'" + Common_thread_safe.StringCleaner(stxt_cityc) + "'"; }
        else { stxt_cityc = "NULL"; }
        string sddl_statesc = ddl_statesc.SelectedValue;
        // Dropdown values and the zip code are escaped with MySqlHelper.EscapeString instead of
        // StringCleaner, so they keep their characters and only have SQL-special ones escaped.
        if (sddl_statesc != "") { sddl_statesc = "'" + MySqlHelper.EscapeString(sddl_statesc) + "'"; }
        else { sddl_statesc = "NULL"; }
        string stxt_zipc = txt_zipc.Text;
        if (stxt_zipc != "") { stxt_zipc = "'" + MySqlHelper.EscapeString(stxt_zipc) + "'"; }
        else { stxt_zipc = "NULL"; }
        string stxt_email1c = txt_email1c.Text;
        string semail1 = stxt_email1c;
        // Only the first email is kept raw in semail1 for the session row. Emails two to eight
        // exist only as SQL literals.
        if (stxt_email1c != "") { stxt_email1c = "'" + Common_thread_safe.StringCleaner(stxt_email1c) + "'"; }
        else { stxt_email1c = "NULL"; }
        string stxt_email2c = txt_email2c.Text;
        if (stxt_email2c != "") { stxt_email2c = "'" + Common_thread_safe.StringCleaner(stxt_email2c) + "'"; }
        else { stxt_email2c = "NULL"; }
        string stxt_email3c = txt_email3c.Text;
        if (stxt_email3c != "") { stxt_email3c = "'" + Common_thread_safe.StringCleaner(stxt_email3c) + "'"; }
        else { stxt_email3c = "NULL"; }
        string stxt_email4c = txt_email4c.Text;
        if (stxt_email4c != "") { stxt_email4c = "'" + Common_thread_safe.StringCleaner(stxt_email4c) + "'"; }
        else { stxt_email4c = "NULL"; }
        string stxt_email5c = txt_email5c.Text;
        if (stxt_email5c != "") { stxt_email5c = "'" + Common_thread_safe.StringCleaner(stxt_email5c) + "'"; }
        else { stxt_email5c = "NULL"; }
        string stxt_email6c = txt_email6c.Text;
        if (stxt_email6c != "") { stxt_email6c = "'" + Common_thread_safe.StringCleaner(stxt_email6c) + "'"; }
        else { stxt_email6c = "NULL"; }
        string stxt_email7c = txt_email7c.Text;
        if (stxt_email7c != "") { stxt_email7c = "'" + Common_thread_safe.StringCleaner(stxt_email7c) + "'"; }
        else { stxt_email7c = "NULL"; }
        string stxt_email8c = txt_email8c.Text;
        if (stxt_email8c != "") { stxt_email8c = "'" + Common_thread_safe.StringCleaner(stxt_email8c) + "'"; }
        else { stxt_email8c = "NULL"; }
        string stxt_UserNamec = txt_UserNamec.Text.Trim();
        // susername holds the trimmed raw text, which may be empty. The session row gets this
        // value, not the last-name fallback used in SQL.
        string susername = txt_UserNamec.Text.Trim();
        // A blank username falls back to the already-quoted last-name literal. For example, last
        // name Smith with no username writes UserName = 'Smith'. If both are blank, UserName is
        // written as NULL.
        if (stxt_UserNamec != "") { stxt_UserNamec = "'" + Common_thread_safe.StringCleaner(stxt_UserNamec) + "'"; }
        else if (stxt_last_NameC != "NULL") { stxt_UserNamec = stxt_last_NameC; }
        else { stxt_UserNamec = "NULL"; }
        string stxt_Passwordc = txt_Passwordc.Text;
        // spassword starts as the bare word NULL. A blank password box therefore writes
        // ParentPassword = NULL in both the UPDATE and the INSERT.
        string spassword = "NULL";
        if (stxt_Passwordc != "")
        {
            // The password is encrypted with the Contact key ID before storage. Only the encrypted
            // text ever reaches SQL or the session table.
            spassword = AESEncryption.EcryptPassword(stxt_Passwordc, Convert.ToInt16(AESEncryption.AppAESIDs.Contact));
            // stxt_Passwordc now holds the unquoted ciphertext for the session row. spassword gets
            // the quoted, cleaned form for SQL. When the box is blank, stxt_Passwordc stays "".
            stxt_Passwordc = spassword;
            spassword = "'" + Common_thread_safe.StringCleaner(spassword) + "'";
        }
        string sddl_MSG_Langc = ddl_MSG_Langc.SelectedValue.ToString().Trim();
        // A language selection is escaped and quoted. No selection defaults the stored
        // MessageCenterLang to 'en-US' rather than NULL.
        if (sddl_MSG_Langc != "") { sddl_MSG_Langc = "'" + MySqlHelper.EscapeString(sddl_MSG_Langc) + "'"; }
        else { sddl_MSG_Langc = "'en-US'"; }

        // One out-variable is shared by all eight gateway lookups. Each call overwrites it, and
        // nothing below reads it.
        string sSMSCarrier;

        // phone number info (1)
        string stxt_phone_1c = txt_phone_1c.Text;
        // The phone number becomes a quoted literal or NULL, the same way text fields do. Whether
        // a phone row is written at all depends on this value together with the description.
        if (stxt_phone_1c != "") { stxt_phone_1c = "'" + MySqlHelper.EscapeString(stxt_phone_1c) + "'"; }
        else { stxt_phone_1c = "NULL"; }
        // Rank and type stay as raw dropdown values. They are parsed by ToSqlInteger only when a
        // phone row is built, so a non-numeric or empty selection throws at that point.
        string sddl_phone_type_1c = ddl_phone_type_1c.SelectedValue;
        string sddl_phone_rank_1c = ddl_phone_rank_1c.SelectedValue;
        string stxt_phone_desc_1c = txt_phone_desc_1c.Text;
        if (stxt_phone_desc_1c != "") { stxt_phone_desc_1c = "'" + Common_thread_safe.StringCleaner(stxt_phone_desc_1c) + "'"; }
        else { stxt_phone_desc_1c = "NULL"; }
        // The phone ID text is used only by the existing-contact branch. New contacts number their
        // phones 1 to 8 by slot instead.
        string stxt_phone_id_1c = txt_phone_id_1c.Text;

        // Convert.ToInt16 on a bool gives 1 or 0, so the flag can be spliced into SQL as a bare
        // number.
        int scb_phone_IsSMS_1 = Convert.ToInt16(cb_phone_IsSMS_1.Checked);
        // The hidden field starts with whatever gateway was stored before, but every branch below
        // replaces it. A checked box gets a fresh lookup, and an unchecked box gets an empty
        // string.
        string shdn_phone_SMSGateway_1 = hdn_phone_SMSGateway_1.Value.ToString();
        if (Convert.ToBoolean(scb_phone_IsSMS_1))
        {
            string sEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(stxt_phone_1c), out sSMSCarrier);
            // A lookup that does not return a valid email address turns SMS off for this phone. A
            // stored row therefore never has IsSMS set to 1 with an empty gateway.
            if (Common_thread_safe.IsValidEmailAddress(sEmail))
            {
                shdn_phone_SMSGateway_1 = sEmail;
            }
            else
            {
                scb_phone_IsSMS_1 = 0;
                shdn_phone_SMSGateway_1 = "";
            }
        }
        else
        {
            // Unchecking SMS also clears the gateway, so the phone row is stored with an empty SMS
            // gateway.
            shdn_phone_SMSGateway_1 = "";
        }

        // The three purpose flags are stored as 0 or 1 exactly as ticked, and have no validation.
        int scb_phone_IsEmergency_1 = Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
        int scb_phone_IsStudentRelated_1 = Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
        int scb_phone_IsGeneralInfo_1 = Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);

        // phone number info (2)
        string stxt_phone_2c = txt_phone_2c.Text;
        // Phone slots two to eight repeat the slot-one handling with their own controls. A change
        // to one slot's rules has to be copied to all eight, and to both INSERT builders.
        if (stxt_phone_2c != "") { stxt_phone_2c = "'" + MySqlHelper.EscapeString(stxt_phone_2c) + "'"; }
        else { stxt_phone_2c = "NULL"; }
        string sddl_phone_type_2c = ddl_phone_type_2c.SelectedValue;
        string sddl_phone_rank_2c = ddl_phone_rank_2c.SelectedValue;
        string stxt_phone_desc_2c = txt_phone_desc_2c.Text;
        if (stxt_phone_desc_2c != "") { stxt_phone_desc_2c = "'" + Common_thread_safe.StringCleaner(stxt_phone_desc_2c) + "'"; }
        else { stxt_phone_desc_2c = "NULL"; }
        string stxt_phone_id_2c = txt_phone_id_2c.Text;

        int scb_phone_IsSMS_2 = Convert.ToInt16(cb_phone_IsSMS_2.Checked);
        string shdn_phone_SMSGateway_2 = hdn_phone_SMSGateway_2.Value.ToString();
        // As in slot one, SMS stays on only when the gateway lookup returns a valid email address.
        if (Convert.ToBoolean(scb_phone_IsSMS_2))
        {
            string sEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(stxt_phone_2c), out sSMSCarrier);
            if (Common_thread_safe.IsValidEmailAddress(sEmail))
            {
                shdn_phone_SMSGateway_2 = sEmail;
            }
            else
            {
                scb_phone_IsSMS_2 = 0;
                shdn_phone_SMSGateway_2 = "";
            }
        }
        else
        {
            shdn_phone_SMSGateway_2 = "";
        }

        int scb_phone_IsEmergency_2 = Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
        int scb_phone_IsStudentRelated_2 = Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
        int scb_phone_IsGeneralInfo_2 = Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);

        // phone number info (3)
        string stxt_phone_3c = txt_phone_3c.Text;
        // Slot three: an empty number and an empty description together mean no row is written for
        // this slot.
        if (stxt_phone_3c != "") { stxt_phone_3c = "'" + MySqlHelper.EscapeString(stxt_phone_3c) + "'"; }
        else { stxt_phone_3c = "NULL"; }
        string sddl_phone_type_3c = ddl_phone_type_3c.SelectedValue;
        string sddl_phone_rank_3c = ddl_phone_rank_3c.SelectedValue;
        string stxt_phone_desc_3c = txt_phone_desc_3c.Text;
        if (stxt_phone_desc_3c != "") { stxt_phone_desc_3c = "'" + Common_thread_safe.StringCleaner(stxt_phone_desc_3c) + "'"; }
        else { stxt_phone_desc_3c = "NULL"; }
        string stxt_phone_id_3c = txt_phone_id_3c.Text;

        int scb_phone_IsSMS_3 = Convert.ToInt16(cb_phone_IsSMS_3.Checked);
        string shdn_phone_SMSGateway_3 = hdn_phone_SMSGateway_3.Value.ToString();
        if (Convert.ToBoolean(scb_phone_IsSMS_3))
        {
            string sEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(stxt_phone_3c), out sSMSCarrier);
            if (Common_thread_safe.IsValidEmailAddress(sEmail))
            {
                shdn_phone_SMSGateway_3 = sEmail;
            }
            else
            {
                scb_phone_IsSMS_3 = 0;
                shdn_phone_SMSGateway_3 = "";
            }
        }
        else
        {
            shdn_phone_SMSGateway_3 = "";
        }

        int scb_phone_IsEmergency_3 = Convert.ToInt16(cb_phone_IsEmergency_3.Checked);
        int scb_phone_IsStudentRelated_3 = Convert.ToInt16(cb_phone_IsStudentRelated_3.Checked);
        int scb_phone_IsGeneralInfo_3 = Convert.ToInt16(cb_phone_IsGeneralInfo_3.Checked);

        // phone number info (4)
        string stxt_phone_4c = txt_phone_4c.Text;
        // Slot four follows the same literal, SMS and flag handling as slot one.
        if (stxt_phone_4c != "") { stxt_phone_4c = "'" + MySqlHelper.EscapeString(stxt_phone_4c) + "'"; }
        else { stxt_phone_4c = "NULL"; }
        string sddl_phone_type_4c = ddl_phone_type_4c.SelectedValue;
        string sddl_phone_rank_4c = ddl_phone_rank_4c.SelectedValue;
        string stxt_phone_desc_4c = txt_phone_desc_4c.Text;
        if (stxt_phone_desc_4c != "") { stxt_phone_desc_4c = "'" + Common_thread_safe.StringCleaner(stxt_phone_desc_4c) + "'"; }
        else { stxt_phone_desc_4c = "NULL"; }
        string stxt_phone_id_4c = txt_phone_id_4c.Text;

        int scb_phone_IsSMS_4 = Convert.ToInt16(cb_phone_IsSMS_4.Checked);
        string shdn_phone_SMSGateway_4 = hdn_phone_SMSGateway_4.Value.ToString();
        if (Convert.ToBoolean(scb_phone_IsSMS_4))
        {
            string sEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(stxt_phone_4c), out sSMSCarrier);
            if (Common_thread_safe.IsValidEmailAddress(sEmail))
            {
                shdn_phone_SMSGateway_4 = sEmail;
            }
            else
            {
                scb_phone_IsSMS_4 = 0;
                shdn_phone_SMSGateway_4 = "";
            }
        }
        else
        {
            shdn_phone_SMSGateway_4 = "";
        }

        int scb_phone_IsEmergency_4 = Convert.ToInt16(cb_phone_IsEmergency_4.Checked);
        int scb_phone_IsStudentRelated_4 = Convert.ToInt16(cb_phone_IsStudentRelated_4.Checked);
        int scb_phone_IsGeneralInfo_4 = Convert.ToInt16(cb_phone_IsGeneralInfo_4.Checked);

        // phone number info (5)
        string stxt_phone_5c = txt_phone_5c.Text;
        // Slot five follows the same literal, SMS and flag handling as slot one.
        if (stxt_phone_5c != "") { stxt_phone_5c = "'" + MySqlHelper.EscapeString(stxt_phone_5c) + "'"; }
        else { stxt_phone_5c = "NULL"; }
        string sddl_phone_type_5c = ddl_phone_type_5c.SelectedValue;
        string sddl_phone_rank_5c = ddl_phone_rank_5c.SelectedValue;
        string stxt_phone_desc_5c = txt_phone_desc_5c.Text;
        if (stxt_phone_desc_5c != "") { stxt_phone_desc_5c = "'" + Common_thread_safe.StringCleaner(stxt_phone_desc_5c) + "'"; }
        else { stxt_phone_desc_5c = "NULL"; }
        string stxt_phone_id_5c = txt_phone_id_5c.Text;

        int scb_phone_IsSMS_5 = Convert.ToInt16(cb_phone_IsSMS_5.Checked);
        string shdn_phone_SMSGateway_5 = hdn_phone_SMSGateway_5.Value.ToString();
        if (Convert.ToBoolean(scb_phone_IsSMS_5))
        {
            string sEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(stxt_phone_5c), out sSMSCarrier);
            if (Common_thread_safe.IsValidEmailAddress(sEmail))
            {
                shdn_phone_SMSGateway_5 = sEmail;
            }
            else
            {
                scb_phone_IsSMS_5 = 0;
                shdn_phone_SMSGateway_5 = "";
            }
        }
        else
        {
            shdn_phone_SMSGateway_5 = "";
        }

        int scb_phone_IsEmergency_5 = Convert.ToInt16(cb_phone_IsEmergency_5.Checked);
        int scb_phone_IsStudentRelated_5 = Convert.ToInt16(cb_phone_IsStudentRelated_5.Checked);
        int scb_phone_IsGeneralInfo_5 = Convert.ToInt16(cb_phone_IsGeneralInfo_5.Checked);

        // phone number info (6)
        string stxt_phone_6c = txt_phone_6c.Text;
        // Slot six follows the same literal, SMS and flag handling as slot one.
        if (stxt_phone_6c != "") { stxt_phone_6c = "'" + MySqlHelper.EscapeString(stxt_phone_6c) + "'"; }
        else { stxt_phone_6c = "NULL"; }
        string sddl_phone_type_6c = ddl_phone_type_6c.SelectedValue;
        string sddl_phone_rank_6c = ddl_phone_rank_6c.SelectedValue;
        string stxt_phone_desc_6c = txt_phone_desc_6c.Text;
        if (stxt_phone_desc_6c != "") { stxt_phone_desc_6c = "'" + Common_thread_safe.StringCleaner(stxt_phone_desc_6c) + "'"; }
        else { stxt_phone_desc_6c = "NULL"; }
        string stxt_phone_id_6c = txt_phone_id_6c.Text;

        int scb_phone_IsSMS_6 = Convert.ToInt16(cb_phone_IsSMS_6.Checked);
        string shdn_phone_SMSGateway_6 = hdn_phone_SMSGateway_6.Value.ToString();
        if (Convert.ToBoolean(scb_phone_IsSMS_6))
        {
            string sEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(stxt_phone_6c), out sSMSCarrier);
            if (Common_thread_safe.IsValidEmailAddress(sEmail))
            {
                shdn_phone_SMSGateway_6 = sEmail;
            }
            else
            {
                scb_phone_IsSMS_6 = 0;
                shdn_phone_SMSGateway_6 = "";
            }
        }
        else
        {
            shdn_phone_SMSGateway_6 = "";
        }

        int scb_phone_IsEmergency_6 = Convert.ToInt16(cb_phone_IsEmergency_6.Checked);
        int scb_phone_IsStudentRelated_6 = Convert.ToInt16(cb_phone_IsStudentRelated_6.Checked);
        int scb_phone_IsGeneralInfo_6 = Convert.ToInt16(cb_phone_IsGeneralInfo_6.Checked);

        // phone number info (7)
        string stxt_phone_7c = txt_phone_7c.Text;
        // Slot seven follows the same literal, SMS and flag handling as slot one.
        if (stxt_phone_7c != "") { stxt_phone_7c = "'" + MySqlHelper.EscapeString(stxt_phone_7c) + "'"; }
        else { stxt_phone_7c = "NULL"; }
        string sddl_phone_type_7c = ddl_phone_type_7c.SelectedValue;
        string sddl_phone_rank_7c = ddl_phone_rank_7c.SelectedValue;
        string stxt_phone_desc_7c = txt_phone_desc_7c.Text;
        if (stxt_phone_desc_7c != "") { stxt_phone_desc_7c = "'" + Common_thread_safe.StringCleaner(stxt_phone_desc_7c) + "'"; }
        else { stxt_phone_desc_7c = "NULL"; }
        string stxt_phone_id_7c = txt_phone_id_7c.Text;

        int scb_phone_IsSMS_7 = Convert.ToInt16(cb_phone_IsSMS_7.Checked);
        string shdn_phone_SMSGateway_7 = hdn_phone_SMSGateway_7.Value.ToString();
        if (Convert.ToBoolean(scb_phone_IsSMS_7))
        {
            string sEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(stxt_phone_7c), out sSMSCarrier);
            if (Common_thread_safe.IsValidEmailAddress(sEmail))
            {
                shdn_phone_SMSGateway_7 = sEmail;
            }
            else
            {
                scb_phone_IsSMS_7 = 0;
                shdn_phone_SMSGateway_7 = "";
            }
        }
        else
        {
            shdn_phone_SMSGateway_7 = "";
        }

        int scb_phone_IsEmergency_7 = Convert.ToInt16(cb_phone_IsEmergency_7.Checked);
        int scb_phone_IsStudentRelated_7 = Convert.ToInt16(cb_phone_IsStudentRelated_7.Checked);
        int scb_phone_IsGeneralInfo_7 = Convert.ToInt16(cb_phone_IsGeneralInfo_7.Checked);

        // phone number info (8)
        string stxt_phone_8c = txt_phone_8c.Text;
        // Slot eight is the last. The batches below concatenate exactly these eight slots.
        if (stxt_phone_8c != "") { stxt_phone_8c = "'" + MySqlHelper.EscapeString(stxt_phone_8c) + "'"; }
        else { stxt_phone_8c = "NULL"; }
        string sddl_phone_type_8c = ddl_phone_type_8c.SelectedValue;
        string sddl_phone_rank_8c = ddl_phone_rank_8c.SelectedValue;
        string stxt_phone_desc_8c = txt_phone_desc_8c.Text;
        if (stxt_phone_desc_8c != "") { stxt_phone_desc_8c = "'" + Common_thread_safe.StringCleaner(stxt_phone_desc_8c) + "'"; }
        else { stxt_phone_desc_8c = "NULL"; }
        string stxt_phone_id_8c = txt_phone_id_8c.Text;

        int scb_phone_IsSMS_8 = Convert.ToInt16(cb_phone_IsSMS_8.Checked);
        string shdn_phone_SMSGateway_8 = hdn_phone_SMSGateway_8.Value.ToString();
        if (Convert.ToBoolean(scb_phone_IsSMS_8))
        {
            string sEmail = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(stxt_phone_8c), out sSMSCarrier);
            if (Common_thread_safe.IsValidEmailAddress(sEmail))
            {
                shdn_phone_SMSGateway_8 = sEmail;
            }
            else
            {
                scb_phone_IsSMS_8 = 0;
                shdn_phone_SMSGateway_8 = "";
            }
        }
        else
        {
            shdn_phone_SMSGateway_8 = "";
        }

        int scb_phone_IsEmergency_8 = Convert.ToInt16(cb_phone_IsEmergency_8.Checked);
        int scb_phone_IsStudentRelated_8 = Convert.ToInt16(cb_phone_IsStudentRelated_8.Checked);
        int scb_phone_IsGeneralInfo_8 = Convert.ToInt16(cb_phone_IsGeneralInfo_8.Checked);
        // This is the same test as the archive step: a positive key updates an existing contact,
        // and zero creates a new one.
        if (Convert.ToInt64(sFamRefNum) > 0)
        {
            // existing contact

            // check updatedate for concurrency
            string UpdateDate_db = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + sTable + " WHERE FamRefNum = " + sFamRefNum + ";").Rows[0]["UpdateDate"].ToString();
            // Optimistic concurrency check. The form carries the UpdateDate it loaded, and the
            // database value is formatted with DATE_FORMAT as month/day/year without leading
            // zeros, then 24-hour time and AM/PM. The two strings must match character for
            // character, so the form must render the date in this exact format or every save is
            // rejected.
            if (stxt_update_date == UpdateDate_db)
            {
                // prepare prepare strings
                string sSQL_Contact = "";
                string sSQL_Contact_phone1 = "";
                string sSQL_Contact_phone2 = "";
                string sSQL_Contact_phone3 = "";
                string sSQL_Contact_phone4 = "";
                string sSQL_Contact_phone5 = "";
                string sSQL_Contact_phone6 = "";
                string sSQL_Contact_phone7 = "";
                string sSQL_Contact_phone8 = "";
                // Overwrites every contact column from the form, so a blank field sets its column
                // to NULL. It also stamps UpdateUsername and a new UpdateDate, which makes any
                // other open form fail its next concurrency check.
                string sSQL_Contact_C = "UPDATE " + sTable + " SET Title = " + stxt_titlec + " , FirstName = " + stxt_first_NameC + " , LastName = " + stxt_last_NameC + " , Address = " + stxt_addressc + " , Address2 = " + stxt_address2c + " , City = " + stxt_cityc + " , State = " + sddl_statesc + " , Zip = " + stxt_zipc + " , Email = " + stxt_email1c + " , Email2 = " + stxt_email2c + " , Email3 = " + stxt_email3c + " , Email4 = " + stxt_email4c + " , Email5 = " + stxt_email5c + " , Email6 = " + stxt_email6c + " , Email7 = " + stxt_email7c + " , Email8 = " + stxt_email8c + " , UserName = " + stxt_UserNamec + " , ParentPassword = " + spassword + " , UpdateUsername = '" + sUpdateUserName + "' , MessageCenterLang = " + sddl_MSG_Langc + " , UpdateDate = NOW() WHERE FamRefNum = " + sFamRefNum + ";";

                // Phones are replaced, not merged. All of the family's phone rows are deleted, and
                // only the non-empty slots are inserted again.
                string sSQL_Contact_Delete = "DELETE FROM " + sTable_Phones + " WHERE FamRefNum = " + sFamRefNum + ";";

                // only add the contact phone if it has a number or description
                if ((stxt_phone_1c != "NULL") || (stxt_phone_desc_1c != "NULL"))
                {
                    // The VALUES list has no column names, so its order must match the
                    // ContactsPhones table: family key, phone ID, rank, type, number, description,
                    // IsSMS, IsEmergency, IsStudentRelated, IsGeneralInfo, and SMS gateway.
                    sSQL_Contact_phone1 = "INSERT INTO " + sTable_Phones + " VALUES(" + sFamRefNum + "," + ToSqlInteger(stxt_phone_id_1c) + ", " + ToSqlInteger(sddl_phone_rank_1c) + ", " + ToSqlInteger(sddl_phone_type_1c) + ", " + stxt_phone_1c + ", " + stxt_phone_desc_1c + ", " + scb_phone_IsSMS_1.ToString() + ", " + scb_phone_IsEmergency_1.ToString() + ", " + scb_phone_IsStudentRelated_1.ToString() + ", " + scb_phone_IsGeneralInfo_1.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_1) + "');";
                }
                if ((stxt_phone_2c != "NULL") || (stxt_phone_desc_2c != "NULL"))
                {
                    sSQL_Contact_phone2 = "INSERT INTO " + sTable_Phones + " VALUES(" + sFamRefNum + "," + ToSqlInteger(stxt_phone_id_2c) + ", " + ToSqlInteger(sddl_phone_rank_2c) + ", " + ToSqlInteger(sddl_phone_type_2c) + ", " + stxt_phone_2c + ", " + stxt_phone_desc_2c + ", " + scb_phone_IsSMS_2.ToString() + ", " + scb_phone_IsEmergency_2.ToString() + ", " + scb_phone_IsStudentRelated_2.ToString() + ", " + scb_phone_IsGeneralInfo_2.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_2) + "');";
                }
                if ((stxt_phone_3c != "NULL") || (stxt_phone_desc_3c != "NULL"))
                {
                    sSQL_Contact_phone3 = "INSERT INTO " + sTable_Phones + " VALUES(" + sFamRefNum + "," + ToSqlInteger(stxt_phone_id_3c) + ", " + ToSqlInteger(sddl_phone_rank_3c) + ", " + ToSqlInteger(sddl_phone_type_3c) + ", " + stxt_phone_3c + ", " + stxt_phone_desc_3c + ", " + scb_phone_IsSMS_3.ToString() + ", " + scb_phone_IsEmergency_3.ToString() + ", " + scb_phone_IsStudentRelated_3.ToString() + ", " + scb_phone_IsGeneralInfo_3.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_3) + "');";
                }
                if ((stxt_phone_4c != "NULL") || (stxt_phone_desc_4c != "NULL"))
                {
                    sSQL_Contact_phone4 = "INSERT INTO " + sTable_Phones + " VALUES(" + sFamRefNum + "," + ToSqlInteger(stxt_phone_id_4c) + ", " + ToSqlInteger(sddl_phone_rank_4c) + ", " + ToSqlInteger(sddl_phone_type_4c) + ", " + stxt_phone_4c + ", " + stxt_phone_desc_4c + ", " + scb_phone_IsSMS_4.ToString() + ", " + scb_phone_IsEmergency_4.ToString() + ", " + scb_phone_IsStudentRelated_4.ToString() + ", " + scb_phone_IsGeneralInfo_4.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_4) + "');";
                }
                if ((stxt_phone_5c != "NULL") || (stxt_phone_desc_5c != "NULL"))
                {
                    sSQL_Contact_phone5 = "INSERT INTO " + sTable_Phones + " VALUES(" + sFamRefNum + "," + ToSqlInteger(stxt_phone_id_5c) + ", " + ToSqlInteger(sddl_phone_rank_5c) + ", " + ToSqlInteger(sddl_phone_type_5c) + ", " + stxt_phone_5c + ", " + stxt_phone_desc_5c + ", " + scb_phone_IsSMS_5.ToString() + ", " + scb_phone_IsEmergency_5.ToString() + ", " + scb_phone_IsStudentRelated_5.ToString() + ", " + scb_phone_IsGeneralInfo_5.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_5) + "');";
                }
                if ((stxt_phone_6c != "NULL") || (stxt_phone_desc_6c != "NULL"))
                {
                    sSQL_Contact_phone6 = "INSERT INTO " + sTable_Phones + " VALUES(" + sFamRefNum + "," + ToSqlInteger(stxt_phone_id_6c) + ", " + ToSqlInteger(sddl_phone_rank_6c) + ", " + ToSqlInteger(sddl_phone_type_6c) + ", " + stxt_phone_6c + ", " + stxt_phone_desc_6c + ", " + scb_phone_IsSMS_6.ToString() + ", " + scb_phone_IsEmergency_6.ToString() + ", " + scb_phone_IsStudentRelated_6.ToString() + ", " + scb_phone_IsGeneralInfo_6.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_6) + "');";
                }
                if ((stxt_phone_7c != "NULL") || (stxt_phone_desc_7c != "NULL"))
                {
                    sSQL_Contact_phone7 = "INSERT INTO " + sTable_Phones + " VALUES(" + sFamRefNum + "," + ToSqlInteger(stxt_phone_id_7c) + ", " + ToSqlInteger(sddl_phone_rank_7c) + ", " + ToSqlInteger(sddl_phone_type_7c) + ", " + stxt_phone_7c + ", " + stxt_phone_desc_7c + ", " + scb_phone_IsSMS_7.ToString() + ", " + scb_phone_IsEmergency_7.ToString() + ", " + scb_phone_IsStudentRelated_7.ToString() + ", " + scb_phone_IsGeneralInfo_7.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_7) + "');";
                }
                if ((stxt_phone_8c != "NULL") || (stxt_phone_desc_8c != "NULL"))
                {
                    sSQL_Contact_phone8 = "INSERT INTO " + sTable_Phones + " VALUES(" + sFamRefNum + "," + ToSqlInteger(stxt_phone_id_8c) + ", " + ToSqlInteger(sddl_phone_rank_8c) + ", " + ToSqlInteger(sddl_phone_type_8c) + ", " + stxt_phone_8c + ", " + stxt_phone_desc_8c + ", " + scb_phone_IsSMS_8.ToString() + ", " + scb_phone_IsEmergency_8.ToString() + ", " + scb_phone_IsStudentRelated_8.ToString() + ", " + scb_phone_IsGeneralInfo_8.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_8) + "');";
                }
                // The contact UPDATE, the phone DELETE and the phone INSERTs are joined into one
                // semicolon-separated string and run by a single RunNonQueryTransaction call.
                // Empty slot strings add nothing to the batch.
                DataAccess.RunNonQueryTransaction(sSQL_Contact_C + sSQL_Contact_Delete + sSQL_Contact_phone1 + sSQL_Contact_phone2 + sSQL_Contact_phone3 + sSQL_Contact_phone4 + sSQL_Contact_phone5 + sSQL_Contact_phone6 + sSQL_Contact_phone7 + sSQL_Contact_phone8);

                // update session dataset
                int iLocalFamilyNumber = 1;
                // The label identifies which family row of the student's contact table is being
                // edited. It defaults to 1 when blank and throws if it holds non-numeric text.
                if (lbl_contact_family_number.Text != "")
                {
                    iLocalFamilyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
                }

                string sFilter_Contact = "FamilyNumber = " + iLocalFamilyNumber.ToString();
                string sContact_Record_Type = ddl_contact_type.SelectedValue;
                string sContact_Record_Desc = ddl_contact_type.SelectedItem.Text;
                // Select on FamilyNumber must return at least one row, because only rows2Update[0]
                // is used. An empty result throws an IndexOutOfRangeException.
                DataRow[] rows2Update = dt_ContactTable.Select(sFilter_Contact);
                // Only these four display columns are refreshed after an update. The session row
                // gets the raw name and email and the encrypted password, or "" if the password
                // box was blank.
                rows2Update[0]["ContactName"] = sfirst_name + " " + slast_name;
                rows2Update[0]["Email"] = semail1;
                rows2Update[0]["ParentPassword"] = stxt_Passwordc;
                rows2Update[0]["Username"] = susername;
            }
            else
            {
                // On a concurrency mismatch, the user is alerted and the edit form is reloaded
                // from the database, which discards the typed changes.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                LoadEditContact(sFamRefNum);
                // Both update panels are refreshed explicitly, because these panels only redraw
                // when Update() is called.
                up_EditContact.Update();
                LoadContact();
                LoadOldAddresses();
                update_panel_contact.Update();
                // The early return skips the contact and phone writes, the session-table changes
                // and the final reload below.
                return;
            }
        }
        else
        {
            // new contact
            string sSQL_N;
            string sSQL_N_phone_1 = "";
            string sSQL_N_phone_2 = "";
            string sSQL_N_phone_3 = "";
            string sSQL_N_phone_4 = "";
            string sSQL_N_phone_5 = "";
            string sSQL_N_phone_6 = "";
            string sSQL_N_phone_7 = "";
            string sSQL_N_phone_8 = "";

            // get new famrefnum
            long lsFamRefNum = 0;
            bool bFound = false;
            // aud is a three-digit suffix taken from building 1's license data. For example,
            // lic_Number 123456 plus lic_BldgIndex 2 gives 123458 % 1000 = 458.
            int aud = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;

            // The loop tries up to 42,899 candidate keys and runs one SELECT per try. It stops at
            // the first key with no existing Contacts row.
            for (int i = 1; i < (4290 * 10); i++)
            {
                // ind runs from 0 to 9 as i grows, so msd steps down from 9 to 0. val1 cycles from
                // 0 to 4289 within each block. For example, i = 1 gives msd 9 and val1 1, and i =
                // 4290 gives msd 8 and val1 0.
                int ind = i / 4290;
                int msd = 9 - ind;
                int val1 = i % 4290;
                // The % operator binds before *, so the year part is ((lic_yearAsOfFall + 1) %
                // 100) * 10000. If that remainder is 25, then with msd 9 and aud 458 the audit
                // value is 250000 + 9000 + 458 = 259458.
                int audit = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100 * 10000 + msd * 1000 + aud;
                // val1 fills the millions and above, and audit fills the low six digits. With the
                // values above, i = 1 gives 1 * 1000000 + 259458 = 1259458.
                lsFamRefNum = Convert.ToInt64(val1) * 1000000 + audit;
                // Free means no row currently has this key. The key is not reserved between this
                // check and the INSERT below.
                if (DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + sTable + " WHERE FamRefNum = " + lsFamRefNum.ToString() + ";").Rows.Count == 0)
                {
                    bFound = true;
                    break;
                }
            }

            // if bFound = false, show failure message
            if (!bFound)
            {
                // The exception is reached only if all tried keys are taken. Nothing has been
                // written at this point.
                throw new System.Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance.");
            }

            // Uses MySQL's INSERT ... SET form with named columns, so column order does not matter
            // here. LastStuRegistrationDate starts as NULL for a new contact.
            sSQL_N = "INSERT INTO " + sTable + " SET FamRefNum=" + lsFamRefNum.ToString() + ", Title=" + stxt_titlec + ", FirstName=" + stxt_first_NameC + ", LastName=" + stxt_last_NameC + ", Address=" + stxt_addressc + ", Address2=" + stxt_address2c + ", City=" + stxt_cityc + ", State=" + sddl_statesc + ", Zip=" + stxt_zipc + ", Email=" + stxt_email1c + ", Email2=" + stxt_email2c + ", Email3=" + stxt_email3c + ", Email4=" + stxt_email4c + ", Email5=" + stxt_email5c + ", Email6=" + stxt_email6c + ", Email7=" + stxt_email7c + ", Email8=" + stxt_email8c + ", UserName=" + stxt_UserNamec + ", ParentPassword=" + spassword + ", LastStuRegistrationDate=NULL, UpdateUsername = '" + sUpdateUserName + "' , MessageCenterLang = " + sddl_MSG_Langc + " , UpdateDate=NOW();";

            // only add the contact phone if it has a number or description
            if ((stxt_phone_1c != "NULL") || (stxt_phone_desc_1c != "NULL"))
            {
                // New phones take their slot number, 1 to 8, as the phone ID instead of the phone
                // ID text box. Skipped slots leave gaps: a contact with numbers only in slots 1
                // and 3 gets phone IDs 1 and 3.
                sSQL_N_phone_1 = "INSERT INTO " + sTable_Phones + " VALUES(" + lsFamRefNum.ToString() + ", 1, " + ToSqlInteger(sddl_phone_rank_1c) + ", " + ToSqlInteger(sddl_phone_type_1c) + ", " + stxt_phone_1c + ", " + stxt_phone_desc_1c + ", " + scb_phone_IsSMS_1.ToString() + ", " + scb_phone_IsEmergency_1.ToString() + ", " + scb_phone_IsStudentRelated_1.ToString() + ", " + scb_phone_IsGeneralInfo_1.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_1) + "');";
            }
            if ((stxt_phone_2c != "NULL") || (stxt_phone_desc_2c != "NULL"))
            {
                sSQL_N_phone_2 = "INSERT INTO " + sTable_Phones + " VALUES(" + lsFamRefNum.ToString() + ", 2, " + ToSqlInteger(sddl_phone_rank_2c) + ", " + ToSqlInteger(sddl_phone_type_2c) + ", " + stxt_phone_2c + ", " + stxt_phone_desc_2c + ", " + scb_phone_IsSMS_2.ToString() + ", " + scb_phone_IsEmergency_2.ToString() + ", " + scb_phone_IsStudentRelated_2.ToString() + ", " + scb_phone_IsGeneralInfo_2.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_2) + "');";
            }
            if ((stxt_phone_3c != "NULL") || (stxt_phone_desc_3c != "NULL"))
            {
                sSQL_N_phone_3 = "INSERT INTO " + sTable_Phones + " VALUES(" + lsFamRefNum.ToString() + ", 3, " + ToSqlInteger(sddl_phone_rank_3c) + ", " + ToSqlInteger(sddl_phone_type_3c) + ", " + stxt_phone_3c + ", " + stxt_phone_desc_3c + ", " + scb_phone_IsSMS_3.ToString() + ", " + scb_phone_IsEmergency_3.ToString() + ", " + scb_phone_IsStudentRelated_3.ToString() + ", " + scb_phone_IsGeneralInfo_3.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_3) + "');";
            }
            if ((stxt_phone_4c != "NULL") || (stxt_phone_desc_4c != "NULL"))
            {
                sSQL_N_phone_4 = "INSERT INTO " + sTable_Phones + " VALUES(" + lsFamRefNum.ToString() + ", 4, " + ToSqlInteger(sddl_phone_rank_4c) + ", " + ToSqlInteger(sddl_phone_type_4c) + ", " + stxt_phone_4c + ", " + stxt_phone_desc_4c + ", " + scb_phone_IsSMS_4.ToString() + ", " + scb_phone_IsEmergency_4.ToString() + ", " + scb_phone_IsStudentRelated_4.ToString() + ", " + scb_phone_IsGeneralInfo_4.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_4) + "');";
            }
            if ((stxt_phone_5c != "NULL") || (stxt_phone_desc_5c != "NULL"))
            {
                sSQL_N_phone_5 = "INSERT INTO " + sTable_Phones + " VALUES(" + lsFamRefNum.ToString() + ", 5, " + ToSqlInteger(sddl_phone_rank_5c) + ", " + ToSqlInteger(sddl_phone_type_5c) + ", " + stxt_phone_5c + ", " + stxt_phone_desc_5c + ", " + scb_phone_IsSMS_5.ToString() + ", " + scb_phone_IsEmergency_5.ToString() + ", " + scb_phone_IsStudentRelated_5.ToString() + ", " + scb_phone_IsGeneralInfo_5.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_5) + "');";
            }
            if ((stxt_phone_6c != "NULL") || (stxt_phone_desc_6c != "NULL"))
            {
                sSQL_N_phone_6 = "INSERT INTO " + sTable_Phones + " VALUES(" + lsFamRefNum.ToString() + ", 6, " + ToSqlInteger(sddl_phone_rank_6c) + ", " + ToSqlInteger(sddl_phone_type_6c) + ", " + stxt_phone_6c + ", " + stxt_phone_desc_6c + ", " + scb_phone_IsSMS_6.ToString() + ", " + scb_phone_IsEmergency_6.ToString() + ", " + scb_phone_IsStudentRelated_6.ToString() + ", " + scb_phone_IsGeneralInfo_6.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_6) + "');";
            }
            if ((stxt_phone_7c != "NULL") || (stxt_phone_desc_7c != "NULL"))
            {
                sSQL_N_phone_7 = "INSERT INTO " + sTable_Phones + " VALUES(" + lsFamRefNum.ToString() + ", 7, " + ToSqlInteger(sddl_phone_rank_7c) + ", " + ToSqlInteger(sddl_phone_type_7c) + ", " + stxt_phone_7c + ", " + stxt_phone_desc_7c + ", " + scb_phone_IsSMS_7.ToString() + ", " + scb_phone_IsEmergency_7.ToString() + ", " + scb_phone_IsStudentRelated_7.ToString() + ", " + scb_phone_IsGeneralInfo_7.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_7) + "');";
            }
            if ((stxt_phone_8c != "NULL") || (stxt_phone_desc_8c != "NULL"))
            {
                sSQL_N_phone_8 = "INSERT INTO " + sTable_Phones + " VALUES(" + lsFamRefNum.ToString() + ", 8, " + ToSqlInteger(sddl_phone_rank_8c) + ", " + ToSqlInteger(sddl_phone_type_8c) + ", " + stxt_phone_8c + ", " + stxt_phone_desc_8c + ", " + scb_phone_IsSMS_8.ToString() + ", " + scb_phone_IsEmergency_8.ToString() + ", " + scb_phone_IsStudentRelated_8.ToString() + ", " + scb_phone_IsGeneralInfo_8.ToString() + ", '" + MySqlHelper.EscapeString(shdn_phone_SMSGateway_8) + "');";
            }
            // The contact INSERT and its phone INSERTs go to RunNonQueryTransaction as one
            // concatenated batch.
            DataAccess.RunNonQueryTransaction(sSQL_N + sSQL_N_phone_1 + sSQL_N_phone_2 + sSQL_N_phone_3 + sSQL_N_phone_4 + sSQL_N_phone_5 + sSQL_N_phone_6 + sSQL_N_phone_7 + sSQL_N_phone_8);

            // update session dataset
            sFamRefNum = Convert.ToString(lsFamRefNum);

            // The display values are read back through Contact.LoadContactInfo rather than built
            // from the form. If it returns no row, all six stay empty strings.
            DataTable dataTableContact = Contact.LoadContactInfo(sFamRefNum);
            string sContactName = ""; string sAddress = ""; string sAddress2 = ""; string sCSZ = ""; string sEmail1 = ""; string sUserName = "";
            if (dataTableContact.Rows.Count > 0)
            {
                sContactName = dataTableContact.Rows[0]["ContactName"].ToString();
                sAddress = dataTableContact.Rows[0]["Address"].ToString();
                sAddress2 = dataTableContact.Rows[0]["Address2"].ToString();
                sCSZ = dataTableContact.Rows[0]["CSZ"].ToString();
                sEmail1 = dataTableContact.Rows[0]["Email"].ToString();
                sUserName = dataTableContact.Rows[0]["UserName"].ToString();
            }

            // Resolves the target family row the same way as the update branch: the label value,
            // or 1 when the label is blank.
            int iLocalFamilyNumber = 1;
            if (lbl_contact_family_number.Text != "")
            {
                iLocalFamilyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
            }

            string sFilter_Contact = "FamilyNumber = " + iLocalFamilyNumber.ToString();
            string sContact_Record_Type = ddl_contact_type.SelectedValue;
            string sContact_Record_Desc = ddl_contact_type.SelectedItem.Text;
            DataRow[] rows2Update = dt_ContactTable.Select(sFilter_Contact);
            // The session row is linked to the student and the new key. pStuRefNum must parse as
            // Int64, or this line throws after the database insert has already been done.
            rows2Update[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            rows2Update[0]["FamRefNum"] = Convert.ToInt64(sFamRefNum);
            // IsUsed and IsDirty mark the row as an in-use contact whose link still needs saving.
            // SaveStuContactRef below runs after the row is updated.
            rows2Update[0]["IsUsed"] = true;
            // The four checkboxes set the contact's per-student permissions only in the session
            // row. They are not part of the Contacts INSERT.
            rows2Update[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            rows2Update[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            rows2Update[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            rows2Update[0]["HasFeesAccess"] = cb_fees_access.Checked;
            rows2Update[0]["RecordType"] = sContact_Record_Type;
            rows2Update[0]["RecordTypeDescription"] = sContact_Record_Desc;
            // A string plus a char plus a string concatenates, so record type "3" with family
            // number 2 gives "3x2".
            rows2Update[0]["RecordTypePlusFamilyNumber"] = sContact_Record_Type + 'x' + iLocalFamilyNumber.ToString();
            rows2Update[0]["Description"] = System.DBNull.Value; // set to null - Legacy approach is that if you had a description it was for emergency notifications, not key contact situations
            rows2Update[0]["ContactName"] = sContactName;
            rows2Update[0]["Address"] = sAddress;
            rows2Update[0]["Address2"] = sAddress2;
            rows2Update[0]["CSZ"] = sCSZ;
            rows2Update[0]["Email"] = sEmail1;
            rows2Update[0]["UserName"] = sUserName;
            // The session row gets the encrypted password text, or "" when the password box was
            // blank.
            rows2Update[0]["ParentPassword"] = stxt_Passwordc;
            rows2Update[0]["IsDirty"] = true;

            // store modified table in session
            SessionContactTable = dt_ContactTable;

            LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex));  // this is here to update any contact listed after the contact that was being edited

            // save stuRefObjContact to database
            SaveStuContactRef();
        }

        // Both saving paths end here. The contact list and old-address list are reloaded from the
        // database, then the panel is redrawn.
        LoadContact();
        LoadOldAddresses();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Converts a numeric string to its canonical integer text for splicing into SQL. " 42" and
    /// "042" both become "42". An empty or non-numeric string throws a FormatException, and a value
    /// outside the Int64 range throws an OverflowException.
    /// </summary>
    private static string ToSqlInteger(string sValue)
    {
        // A null string passed to Convert.ToInt64 yields 0, so a null input returns "0" instead of
        // throwing.
        return Convert.ToInt64(sValue).ToString();
    }
}
