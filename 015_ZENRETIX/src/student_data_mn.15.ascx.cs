/*
 * Saves one contact (family) record from the student data form. Each form field becomes a SQL
 * fragment, either a quoted value or the bare word NULL. A positive family number updates the
 * existing Contacts row, and otherwise a new row is inserted under a generated FamRefNum. Either
 * way the family's ContactsPhones rows are rewritten in the same batch. On an update, a changed
 * address is first copied into OldAddresses, and the stored UpdateDate acts as an optimistic
 * concurrency token. After writing, the matching row of the in-memory dt_ContactTable is patched
 * so the contact list matches the database, and for a new contact the table is stored and the
 * student-contact link saved.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using Telerik.Web.UI;
using System.Linq;
using ZENRETIXFastFinder;
using ZENRETIXAddUserSequence;
using ZENRETIXAccountsClass;
using RalraToData;
using ZENRETIXClassRoom;
using GalmeNia;
using TalveLia;
using ZENRETIXUserControlsSj;
using ZENRETIXCubsStudent;
using TelmeLio;
using TelmeLio.Networking;
using ZENRETIX.app.shared.students;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Handles the contact save button. The text in txt_FamRefNum chooses the path: a positive
    /// number updates that family, while blank (treated as 0), zero or a negative number inserts a
    /// new family. Text that is not a whole number makes Convert.ToInt64 throw FormatException
    /// before any statement runs. The work happens in four stages: archive the old address, build
    /// the SQL fragments, write, then patch the in-memory contact table and reload the panels.
    /// </summary>
    protected void btn_save_Contact_Click(object sender, EventArgs e)
    {
        // Contacts holds one row per family keyed by FamRefNum, and ContactsPhones holds up to
        // eight phone rows per family.
        string TableName = "Contacts";
        string TableName2 = "ContactsPhones";
        // The cast assumes a CurrentUserSettings object is stored in Session under currUserObject.
        // Its UserName is written as UpdateUsername by every statement below.
        string username = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string p_familyNumber = txt_FamRefNum.Text;

        // Blank becomes 0 so the Int64 conversions below always see a number, and 0 then selects
        // the insert path.
        if (p_familyNumber == "")
        {
            p_familyNumber = "0";
        }
        // Address history applies only to existing families. A new contact has no stored address
        // to archive.
        if (System.Convert.ToInt64(p_familyNumber) > 0)
        {
            string TableName3 = "OldAddresses";
            // The number of rows already archived for this family becomes the ID of the next
            // archived row. IDs therefore run 0, 1, 2 within a family: with two rows already
            // saved, the new one gets ID 2.
            int i_addr_count = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + TableName3 + " WHERE FamRefNum = '" + p_familyNumber + "';").Rows.Count;
            // Reads the address as stored now, before the UPDATE below replaces it. Rows[0]
            // assumes a Contacts row exists for this family number.
            DataTable curr_c_addr = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + TableName + " WHERE FamRefNum = '" + p_familyNumber + "';"); 
            var curr_f_name = curr_c_addr.Rows[0]["FirstName"].ToString();
            var curr_l_name = curr_c_addr.Rows[0]["LastName"].ToString();
            var curr_address = curr_c_addr.Rows[0]["Address"].ToString();
            var curr_address2 = curr_c_addr.Rows[0]["Address2"].ToString();
            var curr_city = curr_c_addr.Rows[0]["City"].ToString();
            var curr_state = curr_c_addr.Rows[0]["State"].ToString();
            var curr_zip = curr_c_addr.Rows[0]["Zip"].ToString();

            // Both sides are upper-cased and joined with spaces in the same field order: street,
            // second line, city, state, zip. A change in letter case alone is not counted as an
            // address change, but any change in content is.
            var curr_NEW_c_addr = txt_addressc.Text.ToUpper() + " " + txt_address2c.Text.ToUpper() + " " + txt_cityc.Text.ToUpper() + " " + ddl_statesc.SelectedValue.ToUpper() + " " + txt_zipc.Text.ToUpper();

            var curr_OLD_c_addr = curr_address.ToUpper() + " " + curr_address2.ToUpper() + " " + curr_city.ToUpper() + " " + curr_state.ToUpper() + " " + curr_zip.ToUpper();
            // Joined without upper-casing and used only to tell whether the stored contact had any
            // street text. A contact with both street lines empty is never archived.
            var curr_ADDR = curr_address + curr_address2;
            //only if address is actually changed
            //and Address or Address2 are not null
            if (curr_NEW_c_addr != curr_OLD_c_addr && !String.IsNullOrEmpty(curr_ADDR))
            {
                // The stored values are passed through StringCleaner before being quoted into the
                // archive INSERT, the same treatment the form values get below.
                curr_f_name = Common_thread_safe.StringCleaner(curr_f_name);
                curr_l_name = Common_thread_safe.StringCleaner(curr_l_name);
                curr_address = Common_thread_safe.StringCleaner(curr_address);
                curr_address2 = Common_thread_safe.StringCleaner(curr_address2);
                curr_city = Common_thread_safe.StringCleaner(curr_city);
                curr_state = Common_thread_safe.StringCleaner(curr_state);
                curr_zip = Common_thread_safe.StringCleaner(curr_zip);

                // Records the previous address with the editing user, the server time from NOW()
                // and the page name. This runs in its own RunNonQueryTransaction call, ahead of
                // the concurrency check below, so it is written even when that check later stops
                // the contact update.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + TableName3 + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES('" + p_familyNumber + "', '" + curr_f_name + "', '" + curr_l_name + "', '" + curr_address + "', '" + curr_address2 + "', '" + curr_city + "', '" + curr_state + "', '" + curr_zip + "', '" + username + "', NOW(), 'Student Data', '" + i_addr_count.ToString() + "');");
            }
        }
        // The UpdateDate text shown when the form was filled. The update path compares it with the
        // stored value to detect a save by someone else.
        string p_Contact_UpdateDate = txt_update_date.Text;
        string p_Contact_Title = txt_titlec.Text;
        // Every text field below follows this rule. A non-empty value is passed through
        // StringCleaner and wrapped in single quotes, and an empty value becomes the unquoted word
        // NULL, so clearing a box clears the column instead of storing an empty string.
        if (p_Contact_Title != "")
        {
            p_Contact_Title = "'" + Common_thread_safe.StringCleaner(p_Contact_Title) + "'";
        }
        else
        {
            p_Contact_Title = "NULL";
        }
        string p_Contact_FirstName = txt_first_NameC.Text;
        // The raw first name is kept before quoting. It is used to build a generated username and
        // to fill ContactName in the in-memory row.
        var f_Name = p_Contact_FirstName;

        if (p_Contact_FirstName != "")
        {
            p_Contact_FirstName = "'" + Common_thread_safe.StringCleaner(p_Contact_FirstName) + "'";
        }
        else
        {
            p_Contact_FirstName = "NULL";
        }
        string p_Contact_LastName = txt_last_NameC.Text;
        // The raw last name is kept for the same two uses as f_Name.
        var l_Name = p_Contact_LastName;
        if (p_Contact_LastName != "")
        {
            p_Contact_LastName = "'" + Common_thread_safe.StringCleaner(p_Contact_LastName) + "'";
        }
        else
        {
            p_Contact_LastName = "NULL";
        }
        string p_Contact_Address = txt_addressc.Text;
        if (p_Contact_Address != "")
        {
            p_Contact_Address = "'" + Common_thread_safe.StringCleaner(p_Contact_Address) + "'";
        }
        else
        {
            p_Contact_Address = "NULL";
        }
        string p_Contact_Address2 = txt_address2c.Text;
        if (p_Contact_Address2 != "")
        {
            p_Contact_Address2 = "'" + Common_thread_safe.StringCleaner(p_Contact_Address2) + "'";
        }
        else
        {
            p_Contact_Address2 = "NULL";
        }
        string p_Contact_City = txt_cityc.Text;
        if (p_Contact_City != "")
        {
            p_Contact_City = "'" + Common_thread_safe.StringCleaner(p_Contact_City) + "'";
        }
        else
        {
            p_Contact_City = "NULL";
        }
        // State comes from the drop-down's selected value, and an empty selection is stored as
        // NULL.
        string p_Contact_State = ddl_statesc.SelectedValue;
        if (p_Contact_State != "")
        {
            p_Contact_State = "'" + Common_thread_safe.StringCleaner(p_Contact_State) + "'";
        }
        else
        {
            p_Contact_State = "NULL";
        }
        string p_Contact_Zip = txt_zipc.Text;
        if (p_Contact_Zip != "")
        {
            p_Contact_Zip = "'" + Common_thread_safe.StringCleaner(p_Contact_Zip) + "'";
        }
        else
        {
            p_Contact_Zip = "NULL";
        }
        string p_Contact_Email1 = txt_email1c.Text;
        // The raw first email is kept so the in-memory row can be patched after an update.
        var emailL = p_Contact_Email1;
        if (p_Contact_Email1 != "")
        {
            p_Contact_Email1 = "'" + Common_thread_safe.StringCleaner(p_Contact_Email1) + "'";
        }
        else
        {
            p_Contact_Email1 = "NULL";
        }
        // Emails 2 to 8 follow the same quote-or-NULL rule and map to columns Email2 through
        // Email8.
        string p_Contact_Email2 = txt_email2c.Text;
        if (p_Contact_Email2 != "")
        {
            p_Contact_Email2 = "'" + Common_thread_safe.StringCleaner(p_Contact_Email2) + "'";
        }
        else
        {
            p_Contact_Email2 = "NULL";
        }
        string p_Contact_Email3 = txt_email3c.Text;
        if (p_Contact_Email3 != "")
        {
            p_Contact_Email3 = "'" + Common_thread_safe.StringCleaner(p_Contact_Email3) + "'";
        }
        else
        {
            p_Contact_Email3 = "NULL";
        }
        string p_Contact_Email4 = txt_email4c.Text;
        if (p_Contact_Email4 != "")
        {
            p_Contact_Email4 = "'" + Common_thread_safe.StringCleaner(p_Contact_Email4) + "'";
        }
        else
        {
            p_Contact_Email4 = "NULL";
        }
        string p_Contact_Email5 = txt_email5c.Text;
        if (p_Contact_Email5 != "")
        {
            p_Contact_Email5 = "'" + Common_thread_safe.StringCleaner(p_Contact_Email5) + "'";
        }
        else
        {
            p_Contact_Email5 = "NULL";
        }
        string p_Contact_Email6 = txt_email6c.Text;
        if (p_Contact_Email6 != "")
        {
            p_Contact_Email6 = "'" + Common_thread_safe.StringCleaner(p_Contact_Email6) + "'";
        }
        else
        {
            p_Contact_Email6 = "NULL";
        }
        string p_Contact_Email7 = txt_email7c.Text;
        if (p_Contact_Email7 != "")
        {
            p_Contact_Email7 = "'" + Common_thread_safe.StringCleaner(p_Contact_Email7) + "'";
        }
        else
        {
            p_Contact_Email7 = "NULL";
        }
        string p_Contact_Email8 = txt_email8c.Text;
        if (p_Contact_Email8 != "")
        {
            p_Contact_Email8 = "'" + Common_thread_safe.StringCleaner(p_Contact_Email8) + "'";
        }
        else
        {
            p_Contact_Email8 = "NULL";
        }
        // The username box is read through the RadInputControl base type and trimmed. userNameL
        // keeps the trimmed text unquoted for the in-memory row.
        string p_Parent_UserName = ((RadInputControl)txt_UserNamec).Text.Trim();
        var userNameL = ((RadInputControl)txt_UserNamec).Text.Trim();
        if (p_Parent_UserName != "")
        {
            p_Parent_UserName = "'" + Common_thread_safe.StringCleaner(p_Parent_UserName) + "'";
        }
        else if (Convert.ToInt16(Lic_Specs.GetBuildings(HttpContext.Current.Session["currentSQLYear"].ToString()).Rows[0]["BuildingClientNumber"]) == 7035)
        {
            // Reached only when no username was typed and BuildingClientNumber equals 7035; that
            // value is read from the first row Lic_Specs.GetBuildings returns for the session's
            // currentSQLYear. Each raw name keeps only letters, digits, underscore and period, and
            // the two are joined with a period: first name "X Y" and last name "Z-1" give 'XY.Z1'.
            var first = Regex.Replace(f_Name, @"[^a-zA-Z0-9_.]+", "", RegexOptions.Compiled);
            var last = Regex.Replace(l_Name, @"[^a-zA-Z0-9_.]+", "", RegexOptions.Compiled);
            // A name left empty after stripping is replaced by a fixed placeholder, so the result
            // is never a bare period. An empty first name with last name Z gives 'firstname.Z'.
            if (String.IsNullOrEmpty(first))
                first = "firstname";
            if (String.IsNullOrEmpty(last))
                last = "lastname";
            p_Parent_UserName = "'" + first.Trim() + "." + last.Trim() + "'";
        }
        else
        {
            // Otherwise the username falls back to the last-name fragment, which is already
            // cleaned and quoted above, or to NULL when there is no last name.
            p_Parent_UserName = "NULL";
            if (p_Contact_LastName != "NULL")
            {
                p_Parent_UserName = p_Contact_LastName;
            }
            else
            {
                p_Parent_UserName = "NULL";
            }
        }

        // The password box is read through RadInputControl without trimming, so surrounding spaces
        // become part of the password.
        string p_Parent_Password = ((RadInputControl)txt_Passwordc).Text;
        // This stays NULL when the box is empty. Saving with a blank password therefore writes
        // NULL to ParentPassword on both the update and the insert path.
        string EncParent_Password = "NULL";
        #region ebs pass
        if (p_Parent_Password != "")
        {
            // The password is encrypted with the ContactLoginId key choice. From here
            // p_Parent_Password holds the encrypted text, which is what reaches the in-memory row,
            // and EncParent_Password holds the cleaned, quoted SQL fragment.
            EncParent_Password = AESEncryption.EcryptPassword(p_Parent_Password, Convert.ToInt16(AESEncryption.AppAESIDs.ContactLoginId));
            p_Parent_Password = EncParent_Password;
            EncParent_Password = "'" + Common_thread_safe.StringCleaner(EncParent_Password) + "'";
        }
        #endregion
        // An empty language selection defaults to 'en-US' instead of NULL, so MessageCenterLang is
        // always set by this method.
        string p_Contact_MsgCntrLang = ddl_MSG_Langc.SelectedValue.ToString().Trim();
        if (p_Contact_MsgCntrLang != "")
        {
            p_Contact_MsgCntrLang = "'" + Common_thread_safe.StringCleaner(p_Contact_MsgCntrLang) + "'";
        }
        //default to English
        else
        {
            p_Contact_MsgCntrLang = "'en-US'";
        }
        // Phone slot 1 of 8, and each later slot repeats this block with its own controls. Number
        // and description follow the quote-or-NULL rule. Type, rank and ID stay raw text and are
        // turned into integers by FormatSqlInteger only when the slot is written.
        string p_Phone_1 = txt_phone_1c.Text;
        if (p_Phone_1 != "")
        {
            p_Phone_1 = "'" + Common_thread_safe.StringCleaner(p_Phone_1) + "'";
        }
        else
        {
            p_Phone_1 = "NULL";
        }
        string p_Phone_1_Type = ddl_phone_type_1c.SelectedValue;
        string p_Phone_1_Rank = ddl_phone_rank_1c.SelectedValue;
        string p_Phone_1_Desc = txt_phone_desc_1c.Text;
        if (p_Phone_1_Desc != "")
        {
            p_Phone_1_Desc = "'" + Common_thread_safe.StringCleaner(p_Phone_1_Desc) + "'";
        }
        else
        {
            p_Phone_1_Desc = "NULL";
        }
        string p_Phone_1_ID = txt_phone_id_1c.Text;
        // Each checkbox state becomes 1 or 0 through Convert.ToInt16, and these values go unquoted
        // into the ContactsPhones insert.
        int p_Phone_1_IsSMS = Convert.ToInt16(cb_phone_IsSMS_1.Checked);
        string p_Phone_1_SMSGW = hdn_phone_SMSGateway_1.Value.ToString();
        // With SMS ticked, the gateway is looked up from the formatted number. Only a result that
        // passes IsValidEmailAddress is kept; otherwise SMS is switched off and the gateway
        // cleared, so this method never stores an SMS flag of 1 without a gateway. With SMS
        // unticked the gateway is cleared as well.
        if (Convert.ToBoolean(p_Phone_1_IsSMS))
        {
            string p1_SMSGw = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(p_Phone_1), out string rc);
            if (Common_thread_safe.IsValidEmailAddress(p1_SMSGw))
            {
                p_Phone_1_SMSGW = p1_SMSGw;
            }
            else
            {
                p_Phone_1_IsSMS = 0;
                p_Phone_1_SMSGW = "";
            }
        }
        else
        {
            p_Phone_1_SMSGW = "";
        }
        // The emergency, student-related and general-info flags are stored as ticked, independent
        // of SMS.
        int p_Phone_1_IsEmergency = Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
        int p_Phone_1_IsStuRltd = Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
        int p_Phone_1_IsGnlInfo = Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);
        // Slot 2, handled exactly like slot 1.
        string p_Phone_2 = txt_phone_2c.Text;
        if (p_Phone_2 != "")
        {
            p_Phone_2 = "'" + Common_thread_safe.StringCleaner(p_Phone_2) + "'";
        }
        else
        {
            p_Phone_2 = "NULL";
        }
        string p_Phone_2_Type = ddl_phone_type_2c.SelectedValue;
        string p_Phone_2_Rank = ddl_phone_rank_2c.SelectedValue;
        string p_Phone_2_Desc = txt_phone_desc_2c.Text;
        if (p_Phone_2_Desc != "")
        {
            p_Phone_2_Desc = "'" + Common_thread_safe.StringCleaner(p_Phone_2_Desc) + "'";
        }
        else
        {
            p_Phone_2_Desc = "NULL";
        }
        string p_Phone_2_ID = txt_phone_id_2c.Text;
        int p_Phone_2_IsSMS = Convert.ToInt16(cb_phone_IsSMS_2.Checked);
        string p_Phone_2_SMSGW = hdn_phone_SMSGateway_2.Value.ToString();
        // Same SMS rule as slot 1: keep the gateway only if it looks like an email address,
        // otherwise clear both the flag and the gateway.
        if (Convert.ToBoolean(p_Phone_2_IsSMS))
        {
            string p2_SMSGw = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(p_Phone_2), out string rc);
            if (Common_thread_safe.IsValidEmailAddress(p2_SMSGw))
            {
                p_Phone_2_SMSGW = p2_SMSGw;
            }
            else
            {
                p_Phone_2_IsSMS = 0;
                p_Phone_2_SMSGW = "";
            }
        }
        else
        {
            p_Phone_2_SMSGW = "";
        }
        int p_Phone_2_IsEmergency = Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
        int p_Phone_2_IsStuRltd = Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
        int p_Phone_2_IsGnlInfo = Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);
        // Slot 3, handled like slot 1.
        string p_Phone_3 = txt_phone_3c.Text;
        if (p_Phone_3 != "")
        {
            p_Phone_3 = "'" + Common_thread_safe.StringCleaner(p_Phone_3) + "'";
        }
        else
        {
            p_Phone_3 = "NULL";
        }
        string p_Phone_3_Type = ddl_phone_type_3c.SelectedValue;
        string p_Phone_3_Rank = ddl_phone_rank_3c.SelectedValue;
        string p_Phone_3_Desc = txt_phone_desc_3c.Text;
        if (p_Phone_3_Desc != "")
        {
            p_Phone_3_Desc = "'" + Common_thread_safe.StringCleaner(p_Phone_3_Desc) + "'";
        }
        else
        {
            p_Phone_3_Desc = "NULL";
        }
        string p_Phone_3_ID = txt_phone_id_3c.Text;
        int p_Phone_3_IsSMS = Convert.ToInt16(cb_phone_IsSMS_3.Checked);
        string p_Phone_3_SMSGW = hdn_phone_SMSGateway_3.Value.ToString();
        if (Convert.ToBoolean(p_Phone_3_IsSMS))
        {
            string p3_SMSGw = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(p_Phone_3), out string rc);
            if (Common_thread_safe.IsValidEmailAddress(p3_SMSGw))
            {
                p_Phone_3_SMSGW = p3_SMSGw;
            }
            else
            {
                p_Phone_3_IsSMS = 0;
                p_Phone_3_SMSGW = "";
            }
        }
        else
        {
            p_Phone_3_SMSGW = "";
        }
        int p_Phone_3_IsEmergency = Convert.ToInt16(cb_phone_IsEmergency_3.Checked);
        int p_Phone_3_IsStuRltd = Convert.ToInt16(cb_phone_IsStudentRelated_3.Checked);
        int p_Phone_3_IsGnlInfo = Convert.ToInt16(cb_phone_IsGeneralInfo_3.Checked);
        // Slot 4, handled like slot 1.
        string p_Phone_4 = txt_phone_4c.Text;
        if (p_Phone_4 != "")
        {
            p_Phone_4 = "'" + Common_thread_safe.StringCleaner(p_Phone_4) + "'";
        }
        else
        {
            p_Phone_4 = "NULL";
        }
        string p_Phone_4_Type = ddl_phone_type_4c.SelectedValue;
        string p_Phone_4_Rank = ddl_phone_rank_4c.SelectedValue;
        string p_Phone_4_Desc = txt_phone_desc_4c.Text;
        if (p_Phone_4_Desc != "")
        {
            p_Phone_4_Desc = "'" + Common_thread_safe.StringCleaner(p_Phone_4_Desc) + "'";
        }
        else
        {
            p_Phone_4_Desc = "NULL";
        }
        string p_Phone_4_ID = txt_phone_id_4c.Text;
        int p_Phone_4_IsSMS = Convert.ToInt16(cb_phone_IsSMS_4.Checked);
        string p_Phone_4_SMSGW = hdn_phone_SMSGateway_4.Value.ToString();
        if (Convert.ToBoolean(p_Phone_4_IsSMS))
        {
            string p4_SMSGw = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(p_Phone_4), out string rc);
            if (Common_thread_safe.IsValidEmailAddress(p4_SMSGw))
            {
                p_Phone_4_SMSGW = p4_SMSGw;
            }
            else
            {
                p_Phone_4_IsSMS = 0;
                p_Phone_4_SMSGW = "";
            }
        }
        else
        {
            p_Phone_4_SMSGW = "";
        }
        int p_Phone_4_IsEmergency = Convert.ToInt16(cb_phone_IsEmergency_4.Checked);
        int p_Phone_4_IsStuRltd = Convert.ToInt16(cb_phone_IsStudentRelated_4.Checked);
        int p_Phone_4_IsGnlInfo = Convert.ToInt16(cb_phone_IsGeneralInfo_4.Checked);
        // Slot 5, handled like slot 1.
        string p_Phone_5 = txt_phone_5c.Text;
        if (p_Phone_5 != "")
        {
            p_Phone_5 = "'" + Common_thread_safe.StringCleaner(p_Phone_5) + "'";
        }
        else
        {
            p_Phone_5 = "NULL";
        }
        string p_Phone_5_Type = ddl_phone_type_5c.SelectedValue;
        string p_Phone_5_Rank = ddl_phone_rank_5c.SelectedValue;
        string p_Phone_5_Desc = txt_phone_desc_5c.Text;
        if (p_Phone_5_Desc != "")
        {
            p_Phone_5_Desc = "'" + Common_thread_safe.StringCleaner(p_Phone_5_Desc) + "'";
        }
        else
        {
            p_Phone_5_Desc = "NULL";
        }
        string p_Phone_5_ID = txt_phone_id_5c.Text;
        int p_Phone_5_IsSMS = Convert.ToInt16(cb_phone_IsSMS_5.Checked);
        string p_Phone_5_SMSGW = hdn_phone_SMSGateway_5.Value.ToString();
        if (Convert.ToBoolean(p_Phone_5_IsSMS))
        {
            string p5_SMSGw = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(p_Phone_5), out string rc);
            if (Common_thread_safe.IsValidEmailAddress(p5_SMSGw))
            {
                p_Phone_5_SMSGW = p5_SMSGw;
            }
            else
            {
                p_Phone_5_IsSMS = 0;
                p_Phone_5_SMSGW = "";
            }
        }
        else
        {
            p_Phone_5_SMSGW = "";
        }
        int p_Phone_5_IsEmergency = Convert.ToInt16(cb_phone_IsEmergency_5.Checked);
        int p_Phone_5_IsStuRltd = Convert.ToInt16(cb_phone_IsStudentRelated_5.Checked);
        int p_Phone_5_IsGnlInfo = Convert.ToInt16(cb_phone_IsGeneralInfo_5.Checked);
        // Slot 6, handled like slot 1.
        string p_Phone_6 = txt_phone_6c.Text;
        if (p_Phone_6 != "")
        {
            p_Phone_6 = "'" + Common_thread_safe.StringCleaner(p_Phone_6) + "'";
        }
        else
        {
            p_Phone_6 = "NULL";
        }
        string p_Phone_6_Type = ddl_phone_type_6c.SelectedValue;
        string p_Phone_6_Rank = ddl_phone_rank_6c.SelectedValue;
        string p_Phone_6_Desc = txt_phone_desc_6c.Text;
        if (p_Phone_6_Desc != "")
        {
            p_Phone_6_Desc = "'" + Common_thread_safe.StringCleaner(p_Phone_6_Desc) + "'";
        }
        else
        {
            p_Phone_6_Desc = "NULL";
        }
        string p_Phone_6_ID = txt_phone_id_6c.Text;
        int p_Phone_6_IsSMS = Convert.ToInt16(cb_phone_IsSMS_6.Checked);
        string p_Phone_6_SMSGW = hdn_phone_SMSGateway_6.Value.ToString();
        if (Convert.ToBoolean(p_Phone_6_IsSMS))
        {
            string p6_SMSGw = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(p_Phone_6), out string rc);
            if (Common_thread_safe.IsValidEmailAddress(p6_SMSGw))
            {
                p_Phone_6_SMSGW = p6_SMSGw;
            }
            else
            {
                p_Phone_6_IsSMS = 0;
                p_Phone_6_SMSGW = "";
            }
        }
        else
        {
            p_Phone_6_SMSGW = "";
        }
        int p_Phone_6_IsEmergency = Convert.ToInt16(cb_phone_IsEmergency_6.Checked);
        int p_Phone_6_IsStuRltd = Convert.ToInt16(cb_phone_IsStudentRelated_6.Checked);
        int p_Phone_6_IsGnlInfo = Convert.ToInt16(cb_phone_IsGeneralInfo_6.Checked);
        // Slot 7, handled like slot 1.
        string p_Phone_7 = txt_phone_7c.Text;
        if (p_Phone_7 != "")
        {
            p_Phone_7 = "'" + Common_thread_safe.StringCleaner(p_Phone_7) + "'";
        }
        else
        {
            p_Phone_7 = "NULL";
        }
        string p_Phone_7_Type = ddl_phone_type_7c.SelectedValue;
        string p_Phone_7_Rank = ddl_phone_rank_7c.SelectedValue;
        string p_Phone_7_Desc = txt_phone_desc_7c.Text;
        if (p_Phone_7_Desc != "")
        {
            p_Phone_7_Desc = "'" + Common_thread_safe.StringCleaner(p_Phone_7_Desc) + "'";
        }
        else
        {
            p_Phone_7_Desc = "NULL";
        }
        string p_Phone_7_ID = txt_phone_id_7c.Text;
        int p_Phone_7_IsSMS = Convert.ToInt16(cb_phone_IsSMS_7.Checked);
        string p_Phone_7_SMSGW = hdn_phone_SMSGateway_7.Value.ToString();
        if (Convert.ToBoolean(p_Phone_7_IsSMS))
        {
            string p7_SMSGw = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(p_Phone_7), out string rc);
            if (Common_thread_safe.IsValidEmailAddress(p7_SMSGw))
            {
                p_Phone_7_SMSGW = p7_SMSGw;
            }
            else
            {
                p_Phone_7_IsSMS = 0;
                p_Phone_7_SMSGW = "";
            }
        }
        else
        {
            p_Phone_7_SMSGW = "";
        }
        int p_Phone_7_IsEmergency = Convert.ToInt16(cb_phone_IsEmergency_7.Checked);
        int p_Phone_7_IsStuRltd = Convert.ToInt16(cb_phone_IsStudentRelated_7.Checked);
        int p_Phone_7_IsGnlInfo = Convert.ToInt16(cb_phone_IsGeneralInfo_7.Checked);
        // Slot 8, the last slot, handled like slot 1.
        string p_Phone_8 = txt_phone_8c.Text;
        if (p_Phone_8 != "")
        {
            p_Phone_8 = "'" + Common_thread_safe.StringCleaner(p_Phone_8) + "'";
        }
        else
        {
            p_Phone_8 = "NULL";
        }
        string p_Phone_8_Type = ddl_phone_type_8c.SelectedValue;
        string p_Phone_8_Rank = ddl_phone_rank_8c.SelectedValue;
        string p_Phone_8_Desc = txt_phone_desc_8c.Text;
        if (p_Phone_8_Desc != "")
        {
            p_Phone_8_Desc = "'" + Common_thread_safe.StringCleaner(p_Phone_8_Desc) + "'";
        }
        else
        {
            p_Phone_8_Desc = "NULL";
        }
        string p_Phone_8_ID = txt_phone_id_8c.Text;
        int p_Phone_8_IsSMS = Convert.ToInt16(cb_phone_IsSMS_8.Checked);
        string p_Phone_8_SMSGW = hdn_phone_SMSGateway_8.Value.ToString();
        if (Convert.ToBoolean(p_Phone_8_IsSMS))
        {
            string p8_SMSGw = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(p_Phone_8), out string rc);
            if (Common_thread_safe.IsValidEmailAddress(p8_SMSGw))
            {
                p_Phone_8_SMSGW = p8_SMSGw;
            }
            else
            {
                p_Phone_8_IsSMS = 0;
                p_Phone_8_SMSGW = "";
            }
        }
        else
        {
            p_Phone_8_SMSGW = "";
        }
        int p_Phone_8_IsEmergency = Convert.ToInt16(cb_phone_IsEmergency_8.Checked);
        int p_Phone_8_IsStuRltd = Convert.ToInt16(cb_phone_IsStudentRelated_8.Checked);
        int p_Phone_8_IsGnlInfo = Convert.ToInt16(cb_phone_IsGeneralInfo_8.Checked);

        // Update path for an existing family, guarded by the UpdateDate comparison.
        if (Convert.ToInt64(p_familyNumber) > 0) //update
        {
            // Formats the stored UpdateDate with DATE_FORMAT as month/day/year without leading
            // zeros, 24-hour time and an AM/PM marker. It must produce exactly the text held in
            // txt_update_date, so any difference, in value or in format, is treated as a
            // concurrent edit.
            string currUpdateDate = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + TableName + " WHERE FamRefNum = " + p_familyNumber + ";").Rows[0]["UpdateDate"].ToString();
            // Equal text means nobody has saved this family since the form was filled, so the
            // write goes ahead.
            if (p_Contact_UpdateDate == currUpdateDate)
            {
                // Each slot's statement starts empty, so a slot with no data adds nothing to the
                // batch.
                string p1SQL = "";
                string p2SQL = "";
                string p3SQL = "";
                string p4SQL = "";
                string p5SQL = "";
                string p6SQL = "";
                string p7SQL = "";
                string p8SQL = "";

                // Overwrites every contact column from the form, including UserName and
                // ParentPassword. It also sets UpdateDate to NOW(), which changes the token that
                // any other open form will compare against.
                string CSQL = "UPDATE " + TableName + " SET "
                                    + "Title = " + p_Contact_Title + " , "
                                    + "FirstName = " + p_Contact_FirstName + " , "
                                    + "LastName = " + p_Contact_LastName + " , "
                                    + "Address = " + p_Contact_Address + " , "
                                    + "Address2 = " + p_Contact_Address2 + " , "
                                    + "City = " + p_Contact_City + " , "
                                    + "State = " + p_Contact_State + " , "
                                    + "Zip = " + p_Contact_Zip + " , "
                                    + "Email = " + p_Contact_Email1 + " , "
                                    + "Email2 = " + p_Contact_Email2 + " , "
                                    + "Email3 = " + p_Contact_Email3 + " , "
                                    + "Email4 = " + p_Contact_Email4 + " , "
                                    + "Email5 = " + p_Contact_Email5 + " , "
                                    + "Email6 = " + p_Contact_Email6 + " , "
                                    + "Email7 = " + p_Contact_Email7 + " , "
                                    + "Email8 = " + p_Contact_Email8 + " , "
                                    + "UserName = " + p_Parent_UserName + " , "
                                    + "ParentPassword = " + EncParent_Password + " , "
                                    + "UpdateUsername = '" + username + "' , "
                                    + "MessageCenterLang = " + p_Contact_MsgCntrLang + " , "
                                    + "UpdateDate = NOW() "
                                    + "WHERE FamRefNum = " + p_familyNumber + ";";
                // Deletes all of the family's phone rows so the filled slots can be inserted
                // fresh. A phone removed on the form therefore disappears from the table.
                string p0SQL = "DELETE FROM " + TableName2 + " WHERE FamRefNum = " + p_familyNumber + ";";

                // A slot is written if it has a number or a description; a slot with neither is
                // dropped. Values are given by position only, in this order: family, ID, rank,
                // type, number, description, SMS, emergency, student-related, general-info,
                // gateway. That order must match the ContactsPhones column order.
                if (p_Phone_1 != "NULL" || p_Phone_1_Desc != "NULL")
                {
                    // On update the phone ID is taken from the slot's ID box, not the slot number.
                    // An empty ID box makes FormatSqlInteger throw before the batch runs.
                    p1SQL = "INSERT INTO " + TableName2 + " VALUES("
                        + p_familyNumber + "," + FormatSqlInteger(p_Phone_1_ID) + ", " + FormatSqlInteger(p_Phone_1_Rank) + ", " + FormatSqlInteger(p_Phone_1_Type) + ", " + p_Phone_1 + ", "
                        + p_Phone_1_Desc + ", " + p_Phone_1_IsSMS.ToString() + ", " + p_Phone_1_IsEmergency.ToString() + ", "
                        + p_Phone_1_IsStuRltd.ToString() + ", " + p_Phone_1_IsGnlInfo.ToString() + ", '" + p_Phone_1_SMSGW + "');";
                }
                if (p_Phone_2 != "NULL" || p_Phone_2_Desc != "NULL")
                {
                    p2SQL = "INSERT INTO " + TableName2 + " VALUES("
                        + p_familyNumber + "," + FormatSqlInteger(p_Phone_2_ID) + ", " + FormatSqlInteger(p_Phone_2_Rank) + ", " + FormatSqlInteger(p_Phone_2_Type) + ", " + p_Phone_2 + ", "
                        + p_Phone_2_Desc + ", " + p_Phone_2_IsSMS.ToString() + ", " + p_Phone_2_IsEmergency.ToString() + ", "
                        + p_Phone_2_IsStuRltd.ToString() + ", " + p_Phone_2_IsGnlInfo.ToString() + ", '" + p_Phone_2_SMSGW + "');";
                }

                if (p_Phone_3 != "NULL" || p_Phone_3_Desc != "NULL")
                {
                    p3SQL = "INSERT INTO " + TableName2 + " VALUES("
                        + p_familyNumber + "," + FormatSqlInteger(p_Phone_3_ID) + ", " + FormatSqlInteger(p_Phone_3_Rank) + ", " + FormatSqlInteger(p_Phone_3_Type) + ", " + p_Phone_3 + ", "
                        + p_Phone_3_Desc + ", " + p_Phone_3_IsSMS.ToString() + ", " + p_Phone_3_IsEmergency.ToString() + ", "
                        + p_Phone_3_IsStuRltd.ToString() + ", " + p_Phone_3_IsGnlInfo.ToString() + ", '" + p_Phone_3_SMSGW + "');";
                }
                if (p_Phone_4 != "NULL" || p_Phone_4_Desc != "NULL")
                {
                    p4SQL = "INSERT INTO " + TableName2 + " VALUES("
                        + p_familyNumber + "," + FormatSqlInteger(p_Phone_4_ID) + ", " + FormatSqlInteger(p_Phone_4_Rank) + ", " + FormatSqlInteger(p_Phone_4_Type) + ", " + p_Phone_4 + ", "
                        + p_Phone_4_Desc + ", " + p_Phone_4_IsSMS.ToString() + ", " + p_Phone_4_IsEmergency.ToString() + ", "
                        + p_Phone_4_IsStuRltd.ToString() + ", " + p_Phone_4_IsGnlInfo.ToString() + ", '" + p_Phone_4_SMSGW + "');";
                }

                if (p_Phone_5 != "NULL" || p_Phone_5_Desc != "NULL")
                {
                    p5SQL = "INSERT INTO " + TableName2 + " VALUES("
                        + p_familyNumber + "," + FormatSqlInteger(p_Phone_5_ID) + ", " + FormatSqlInteger(p_Phone_5_Rank) + ", " + FormatSqlInteger(p_Phone_5_Type) + ", " + p_Phone_5 + ", "
                        + p_Phone_5_Desc + ", " + p_Phone_5_IsSMS.ToString() + ", " + p_Phone_5_IsEmergency.ToString() + ", "
                        + p_Phone_5_IsStuRltd.ToString() + ", " + p_Phone_5_IsGnlInfo.ToString() + ", '" + p_Phone_5_SMSGW + "');";
                }
                if (p_Phone_6 != "NULL" || p_Phone_6_Desc != "NULL")
                {
                    p6SQL = "INSERT INTO " + TableName2 + " VALUES("
                        + p_familyNumber + "," + FormatSqlInteger(p_Phone_6_ID) + ", " + FormatSqlInteger(p_Phone_6_Rank) + ", " + FormatSqlInteger(p_Phone_6_Type) + ", " + p_Phone_6 + ", "
                        + p_Phone_6_Desc + ", " + p_Phone_6_IsSMS.ToString() + ", " + p_Phone_6_IsEmergency.ToString() + ", "
                        + p_Phone_6_IsStuRltd.ToString() + ", " + p_Phone_6_IsGnlInfo.ToString() + ", '" + p_Phone_6_SMSGW + "');";
                }
                if (p_Phone_7 != "NULL" || p_Phone_7_Desc != "NULL")
                {
                    p7SQL = "INSERT INTO " + TableName2 + " VALUES("
                       + p_familyNumber + "," + FormatSqlInteger(p_Phone_7_ID) + ", " + FormatSqlInteger(p_Phone_7_Rank) + ", " + FormatSqlInteger(p_Phone_7_Type) + ", " + p_Phone_7 + ", "
                        + p_Phone_7_Desc + ", " + p_Phone_7_IsSMS.ToString() + ", " + p_Phone_7_IsEmergency.ToString() + ", "
                        + p_Phone_7_IsStuRltd.ToString() + ", " + p_Phone_7_IsGnlInfo.ToString() + ", '" + p_Phone_7_SMSGW + "');";
                }

                if (p_Phone_8 != "NULL" || p_Phone_8_Desc != "NULL")
                {
                    p8SQL = "INSERT INTO " + TableName2 + " VALUES("
                        + p_familyNumber + "," + FormatSqlInteger(p_Phone_8_ID) + ", " + FormatSqlInteger(p_Phone_8_Rank) + ", " + FormatSqlInteger(p_Phone_8_Type) + ", " + p_Phone_8 + ", "
                        + p_Phone_8_Desc + ", " + p_Phone_8_IsSMS.ToString() + ", " + p_Phone_8_IsEmergency.ToString() + ", "
                        + p_Phone_8_IsStuRltd.ToString() + ", " + p_Phone_8_IsGnlInfo.ToString() + ", '" + p_Phone_8_SMSGW + "');";
                }
                // The contact UPDATE, the phone DELETE and the phone INSERTs are joined into one
                // batch and sent in a single RunNonQueryTransaction call. The order matters: the
                // delete runs before the inserts that replace the old rows.
                DataAccess.RunNonQueryTransaction(CSQL + p0SQL + p1SQL + p2SQL + p3SQL + p4SQL + p5SQL + p6SQL + p7SQL + p8SQL);

                // The in-memory row is found by the family number label, and 1 is used when the
                // label is empty.
                int IncFNum = 1;
                if (lbl_contact_family_number.Text != "")
                {
                    IncFNum = Convert.ToInt32(lbl_contact_family_number.Text);
                }

                string DTRow = "FamilyNumber = " + IncFNum;

                string tmp_ContactTypeValue = ddl_contact_type.SelectedValue;
                string tmp_ContactTypeText = ddl_contact_type.SelectedItem.Text;

                // Select filters dt_ContactTable with an expression such as "FamilyNumber = 2",
                // and [0] assumes a matching row exists. Only name, email, password and username
                // are patched here, from raw form text rather than cleaned SQL values;
                // ParentPassword gets the encrypted text, or an empty string when no password was
                // typed.
                DataRow[] MatchRows = dt_ContactTable.Select(DTRow);
                MatchRows[0]["ContactName"] = f_Name + " " + l_Name;
                MatchRows[0]["Email"] = emailL;
                MatchRows[0]["ParentPassword"] = p_Parent_Password;
                MatchRows[0]["Username"] = userNameL;
            }
            else //show alert box for data already updated by someone else
            {
                // Concurrency conflict: the contact and phone statements are not run. The user
                // sees an alert, the edit form and contact list are reloaded from the database,
                // and the method returns before the shared reload at the end.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                LoadEditContact(p_familyNumber);
                up_EditContact.Update();
                LoadContact();
                LoadOldAddresses();
                update_panel_contact.Update();
                return;
            }
        }
        else //insert
        {
            string p1SQL = "";
            string p2SQL = "";
            string p3SQL = "";
            string p4SQL = "";
            string p5SQL = "";
            string p6SQL = "";
            string p7SQL = "";
            string p8SQL = "";
            // Insert path: picks the first unused FamRefNum from a fixed sequence of candidates.
            long p_FamRefNum = 0;
            bool slot_found = false;
            int FamSchoolDigit;
            // Takes lic_Number plus lic_BldgIndex of building specs index 1, reduced mod 1000. A
            // non-negative sum gives a value from 0 to 999, which fills the last three digits of
            // every candidate.
            int FamFourDigitCode = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
            int Fam2DigitYear;
            int FamFullCode;
            // Candidates run from i = 1 to 42899. FamSchoolDigit counts down every 4290
            // candidates: 9 for i up to 4289, 8 from 4290, down to 0 from 38610. Example: if
            // (lic_yearAsOfFall + 1) % 100 is 25 and the three-digit code is 123, i = 1 gives
            // 1259123, and i = 4290 gives k = 0, digit 8 and 258123.
            for (int i = 1; i < 42900; i++)
            {
                FamSchoolDigit = i / 4290;
                FamSchoolDigit = 9 - FamSchoolDigit;

                // k supplies the millions part. It runs 1 to 4289 in the first block, then 0 to
                // 4289 in each later block.
                int k = i % 4290;

                // The year part times 10000, plus the digit times 1000, plus the three-digit code
                // is at most 999999. It never reaches the k times 1,000,000 part, so every i
                // yields a different candidate.
                FamFullCode = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100 * 10000 + FamSchoolDigit * 1000 + FamFourDigitCode;
                p_FamRefNum = Convert.ToInt64(k) * 1000000 + FamFullCode;

                // Each candidate costs one SELECT, and the first number with no Contacts row is
                // taken.
                DataTable chk_num = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + TableName + " WHERE FamRefNum = " + p_FamRefNum.ToString() + ";");
                if (chk_num.Rows.Count == 0)
                {
                    slot_found = true;
                    break;
                }
            }
            // If all 42899 candidates are taken, the save stops with an exception and no contact
            // or phone row is inserted.
            if (!slot_found)
            {
                throw new Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance.");
            }
            // Uses the INSERT ... SET form with the generated FamRefNum. LastStuRegistrationDate
            // starts as NULL and UpdateDate as NOW().
            string CSQL = "INSERT INTO " + TableName + " SET "
                                    + "FamRefNum=" + p_FamRefNum.ToString() + ", "
                                    + "Title=" + p_Contact_Title + ", "
                                    + "FirstName=" + p_Contact_FirstName + ", "
                                    + "LastName=" + p_Contact_LastName + ", "
                                    + "Address=" + p_Contact_Address + ", "
                                    + "Address2=" + p_Contact_Address2 + ", "
                                    + "City=" + p_Contact_City + ", "
                                    + "State=" + p_Contact_State + ", "
                                    + "Zip=" + p_Contact_Zip + ", "
                                    + "Email=" + p_Contact_Email1 + ", "
                                    + "Email2=" + p_Contact_Email2 + ", "
                                    + "Email3=" + p_Contact_Email3 + ", "
                                    + "Email4=" + p_Contact_Email4 + ", "
                                    + "Email5=" + p_Contact_Email5 + ", "
                                    + "Email6=" + p_Contact_Email6 + ", "
                                    + "Email7=" + p_Contact_Email7 + ", "
                                    + "Email8=" + p_Contact_Email8 + ", "
                                    + "UserName=" + p_Parent_UserName + ", "
                                    + "ParentPassword=" + EncParent_Password + ", "
                                    + "LastStuRegistrationDate=NULL, "
                                    + "UpdateUsername = '" + username + "' , "
                                    + "MessageCenterLang = " + p_Contact_MsgCntrLang + " , "
                                    + "UpdateDate=NOW();";

            // Unlike the update path, phone IDs here are the fixed slot numbers 1 to 8. No delete
            // is needed because a new family has no phone rows yet.
            if (p_Phone_1 != "NULL" || p_Phone_1_Desc != "NULL")
            {
                p1SQL = "INSERT INTO " + TableName2 + " VALUES("
                    + p_FamRefNum.ToString() + ", 1, " + FormatSqlInteger(p_Phone_1_Rank) + ", " + FormatSqlInteger(p_Phone_1_Type) + ", " + p_Phone_1 + ", "
                    + p_Phone_1_Desc + ", " + p_Phone_1_IsSMS.ToString() + ", " + p_Phone_1_IsEmergency.ToString() + ", "
                    + p_Phone_1_IsStuRltd.ToString() + ", " + p_Phone_1_IsGnlInfo.ToString() + ", '" + p_Phone_1_SMSGW + "');";
            }
            if (p_Phone_2 != "NULL" || p_Phone_2_Desc != "NULL")
            {
                p2SQL = "INSERT INTO " + TableName2 + " VALUES("
                    + p_FamRefNum.ToString() + ", 2, " + FormatSqlInteger(p_Phone_2_Rank) + ", " + FormatSqlInteger(p_Phone_2_Type) + ", " + p_Phone_2 + ", "
                    + p_Phone_2_Desc + ", " + p_Phone_2_IsSMS.ToString() + ", " + p_Phone_2_IsEmergency.ToString() + ", "
                    + p_Phone_2_IsStuRltd.ToString() + ", " + p_Phone_2_IsGnlInfo.ToString() + ", '" + p_Phone_2_SMSGW + "');";
            }

            if (p_Phone_3 != "NULL" || p_Phone_3_Desc != "NULL")
            {
                p3SQL = "INSERT INTO " + TableName2 + " VALUES("
                    + p_FamRefNum.ToString() + ", 3, " + FormatSqlInteger(p_Phone_3_Rank) + ", " + FormatSqlInteger(p_Phone_3_Type) + ", " + p_Phone_3 + ", "
                    + p_Phone_3_Desc + ", " + p_Phone_3_IsSMS.ToString() + ", " + p_Phone_3_IsEmergency.ToString() + ", "
                    + p_Phone_3_IsStuRltd.ToString() + ", " + p_Phone_3_IsGnlInfo.ToString() + ", '" + p_Phone_3_SMSGW + "');";
            }
            if (p_Phone_4 != "NULL" || p_Phone_4_Desc != "NULL")
            {
                p4SQL = "INSERT INTO " + TableName2 + " VALUES("
                    + p_FamRefNum.ToString() + ", 4, " + FormatSqlInteger(p_Phone_4_Rank) + ", " + FormatSqlInteger(p_Phone_4_Type) + ", " + p_Phone_4 + ", "
                    + p_Phone_4_Desc + ", " + p_Phone_4_IsSMS.ToString() + ", " + p_Phone_4_IsEmergency.ToString() + ", "
                    + p_Phone_4_IsStuRltd.ToString() + ", " + p_Phone_4_IsGnlInfo.ToString() + ", '" + p_Phone_4_SMSGW + "');";
            }

            if (p_Phone_5 != "NULL" || p_Phone_5_Desc != "NULL")
            {
                p5SQL = "INSERT INTO " + TableName2 + " VALUES("
                    + p_FamRefNum.ToString() + ", 5, " + FormatSqlInteger(p_Phone_5_Rank) + ", " + FormatSqlInteger(p_Phone_5_Type) + ", " + p_Phone_5 + ", "
                    + p_Phone_5_Desc + ", " + p_Phone_5_IsSMS.ToString() + ", " + p_Phone_5_IsEmergency.ToString() + ", "
                    + p_Phone_5_IsStuRltd.ToString() + ", " + p_Phone_5_IsGnlInfo.ToString() + ", '" + p_Phone_5_SMSGW + "');";
            }
            if (p_Phone_6 != "NULL" || p_Phone_6_Desc != "NULL")
            {
                p6SQL = "INSERT INTO " + TableName2 + " VALUES("
                    + p_FamRefNum.ToString() + ", 6, " + FormatSqlInteger(p_Phone_6_Rank) + ", " + FormatSqlInteger(p_Phone_6_Type) + ", " + p_Phone_6 + ", "
                    + p_Phone_6_Desc + ", " + p_Phone_6_IsSMS.ToString() + ", " + p_Phone_6_IsEmergency.ToString() + ", "
                    + p_Phone_6_IsStuRltd.ToString() + ", " + p_Phone_6_IsGnlInfo.ToString() + ", '" + p_Phone_6_SMSGW + "');";
            }
            if (p_Phone_7 != "NULL" || p_Phone_7_Desc != "NULL")
            {
                p7SQL = "INSERT INTO " + TableName2 + " VALUES("
                    + p_FamRefNum.ToString() + ", 7, " + FormatSqlInteger(p_Phone_7_Rank) + ", " + FormatSqlInteger(p_Phone_7_Type) + ", " + p_Phone_7 + ", "
                    + p_Phone_7_Desc + ", " + p_Phone_7_IsSMS.ToString() + ", " + p_Phone_7_IsEmergency.ToString() + ", "
                    + p_Phone_7_IsStuRltd.ToString() + ", " + p_Phone_7_IsGnlInfo.ToString() + ", '" + p_Phone_7_SMSGW + "');";
            }

            if (p_Phone_8 != "NULL" || p_Phone_8_Desc != "NULL")
            {
                p8SQL = "INSERT INTO " + TableName2 + " VALUES("
                    + p_FamRefNum.ToString() + ", 8, " + FormatSqlInteger(p_Phone_8_Rank) + ", " + FormatSqlInteger(p_Phone_8_Type) + ", " + p_Phone_8 + ", "
                    + p_Phone_8_Desc + ", " + p_Phone_8_IsSMS.ToString() + ", " + p_Phone_8_IsEmergency.ToString() + ", "
                    + p_Phone_8_IsStuRltd.ToString() + ", " + p_Phone_8_IsGnlInfo.ToString() + ", '" + p_Phone_8_SMSGW + "');";
            }
            // The contact row and its phone rows go in one batch, contact first.
            DataAccess.RunNonQueryTransaction(CSQL + p1SQL + p2SQL + p3SQL + p4SQL + p5SQL + p6SQL + p7SQL + p8SQL);

            ///////////Now updating datatable

            p_familyNumber = Convert.ToString(p_FamRefNum);

            // Reads the new contact back so the in-memory row gets ContactName, CSZ and the other
            // display values as Contact.LoadContactInfo builds them. If no row comes back, these
            // stay empty strings.
            DataTable ContactInfo = Contact.LoadContactInfo(p_familyNumber);
            string NewContactName = "";
            string NewAddress = "";
            string NewAddress2 = "";
            string NewCSZ = "";
            string NewEmail = "";
            string NewUserName = "";
            if (ContactInfo.Rows.Count > 0)
            {
                NewContactName = ContactInfo.Rows[0]["ContactName"].ToString();
                NewAddress = ContactInfo.Rows[0]["Address"].ToString();
                NewAddress2 = ContactInfo.Rows[0]["Address2"].ToString();
                NewCSZ = ContactInfo.Rows[0]["CSZ"].ToString();
                NewEmail = ContactInfo.Rows[0]["Email"].ToString();
                NewUserName = ContactInfo.Rows[0]["UserName"].ToString();

            }

            // As in the update path, the in-memory row is found by the family number label, or 1
            // when the label is empty.
            int IncFNum = 1;
            if (lbl_contact_family_number.Text != "")
            {
                IncFNum = Convert.ToInt32(lbl_contact_family_number.Text);
            }
            string DTRow = "FamilyNumber = " + IncFNum;

            string tmp_ContactTypeValue = ddl_contact_type.SelectedValue;
            string tmp_ContactTypeText = ddl_contact_type.SelectedItem.Text;

            // Fills the matched row completely. It links the row to pStuRefNum and the new
            // FamRefNum, marks it used and dirty, copies the report, mailing, lunch and fees
            // checkboxes and the chosen contact type, and clears Description.
            // RecordTypePlusFamilyNumber joins the type value and family number with an x: type
            // value 3 and family number 2 give "3x2".
            DataRow[] MatchRows = dt_ContactTable.Select(DTRow);
            MatchRows[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            MatchRows[0]["FamRefNum"] = Convert.ToInt64(p_familyNumber);
            MatchRows[0]["IsUsed"] = true;
            MatchRows[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            MatchRows[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            MatchRows[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            MatchRows[0]["HasFeesAccess"] = cb_fees_access.Checked;
            MatchRows[0]["RecordType"] = tmp_ContactTypeValue;
            MatchRows[0]["RecordTypeDescription"] = tmp_ContactTypeText;
            MatchRows[0]["RecordTypePlusFamilyNumber"] = tmp_ContactTypeValue + "x" + IncFNum;
            MatchRows[0]["Description"] = DBNull.Value;
            MatchRows[0]["ContactName"] = NewContactName;
            MatchRows[0]["Address"] = NewAddress;
            MatchRows[0]["Address2"] = NewAddress2;
            MatchRows[0]["CSZ"] = NewCSZ;
            MatchRows[0]["Email"] = NewEmail;
            MatchRows[0]["UserName"] = NewUserName;
            MatchRows[0]["ParentPassword"] = p_Parent_Password;
            MatchRows[0]["IsDirty"] = true;

            // Only for a new contact: stores the patched table through SessionContactTable,
            // reloads contact types for the selected contact index, then calls SaveStuContactRef.
            SessionContactTable = dt_ContactTable;

            LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex));
            SaveStuContactRef();
        }
        // Shared ending for both completed paths: reloads the contact list and address history,
        // then refreshes the contact panel.
        LoadContact();
        LoadOldAddresses();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Turns text into an unquoted SQL integer literal for the phone statements. NULL in any letter
    /// case passes through as NULL. Other text is trimmed, parsed as Int64 and printed back, so "
    /// 042 " gives "42". Null input becomes an empty string; empty or non-numeric text throws
    /// FormatException, and a value outside the Int64 range throws OverflowException.
    /// </summary>
    private static string FormatSqlInteger(string value)
    {
        string v = (value ?? "").Trim();
        if (v.Equals("NULL", StringComparison.OrdinalIgnoreCase))
        {
            return "NULL";
        }
        return Convert.ToInt64(v).ToString();
    }
    
}
