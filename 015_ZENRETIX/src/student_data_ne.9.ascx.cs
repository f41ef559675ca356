/*
 * Saves one contact from the edit form, with up to eight phone rows, into the Contacts and
 * ContactsPhones tables. The click handler first turns each field into a SQL fragment, either a
 * quoted cleaned string or NULL, and then branches on the family reference number. A positive
 * number archives a changed address, compares UpdateDate with the value the form loaded, and runs
 * one UPDATE plus a delete-and-reinsert of the phones. Zero finds a free reference number and
 * inserts the contact and its phones. Both paths patch the matching dt_ContactTable row and
 * refresh the panels, and SqlInteger normalizes the numeric phone values.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

using TelmeLio;
using GalmeNia;
using GalmeNia.Utilities.XmlSeializer;
using BririVio;
using System.Data;
using System.Globalization;
using Telerik.Web.UI;
using TalveLia;



public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    /// <summary>
    /// Everything below reads the current control values, so the form must already hold the edited
    /// contact. For an existing contact it must also hold the UpdateDate string captured when the
    /// contact was loaded. Within this method the address archive and the main save are separate
    /// RunNonQueryTransaction calls.
    /// </summary>
    protected void btn_save_Contact_Click(object sender, EventArgs e)
    {
        // These table names are concatenated into every statement below, so the names here and the
        // real table names must match.
        string table = "Contacts";
        string phone_table = "ContactsPhones";
        // The logged-in user's name is stamped into UpdateUsername on every write. If the session
        // entry is missing, the cast yields null and reading UserName throws before anything is
        // saved.
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // The family reference number decides the whole flow. Empty is treated as zero, meaning a
        // new contact, and a positive value selects the existing Contacts row. Non-numeric text
        // makes the Convert.ToInt64 calls below throw a FormatException.
        string family_ref_num = txt_FamRefNum.Text;

        // Without this default the Int64 conversions below would throw on an empty box.
        if (family_ref_num == "")
            family_ref_num = "0";

        // the following check is done because the address in the contacts table, due to transposition errors, sometimes
        // becomes invalid but no record is maintained in the oldaddresses table.
        if (Convert.ToInt64(family_ref_num) > 0)
        {
            // The archive row's ID is the number of rows this family already has in OldAddresses.
            // A family with two earlier archived addresses gets ID 2, so the IDs count up from 0
            // within each family.
            string old_addresses_table = "OldAddresses";

            // get the new row id
            int old_addresses_new_row_ID = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + old_addresses_table + " WHERE FamRefNum = '" + family_ref_num + "';").Rows.Count;

            // Reads the address as it is currently stored, before this save overwrites it. The
            // code assumes the row exists: Rows[0] on an empty result throws, which stops the save
            // before any write.
            DataTable dt_contact_address = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + table + " WHERE FamRefNum = '" + family_ref_num + "';");
            // Values are copied out as text, and DBNull columns become empty strings through
            // ToString. The emptiness test below relies on this.
            string first_name = dt_contact_address.Rows[0]["FirstName"].ToString();
            string last_name = dt_contact_address.Rows[0]["LastName"].ToString();
            string address = dt_contact_address.Rows[0]["Address"].ToString();
            string address_2 = dt_contact_address.Rows[0]["Address2"].ToString();
            string city = dt_contact_address.Rows[0]["City"].ToString();
            string state = dt_contact_address.Rows[0]["State"].ToString();
            string zipcode = dt_contact_address.Rows[0]["Zip"].ToString();

            // Both sides are built the same way, upper-cased and joined with single spaces, so a
            // change only in letter case does not count as a move. For example, "12 Main St"
            // stored and "12 MAIN ST" typed compare equal. Any other change in the street lines,
            // city, state or zip does count.
            string new_address_sql = txt_addressc.Text.ToUpper() + " " + txt_address2c.Text.ToUpper() + " " +
                                     txt_cityc.Text.ToUpper() + " " + ddl_statesc.SelectedValue.ToUpper() + " " +
                                     txt_zipc.Text.ToUpper();
            string old_address_sql = address.ToUpper() + " " + address_2.ToUpper() + " " + city.ToUpper() + " " +
                                     state.ToUpper() + " " + zipcode.ToUpper();
            // Joining the two street lines gives an empty string only when both were blank. A
            // contact that never had a street address is therefore not archived when one is first
            // entered.
            string isAddressValid = address + address_2;

            // Archives only when the typed address differs from the stored one and the stored one
            // had a street line. This insert runs on its own, before the concurrency check further
            // down, so a save that is later rejected as stale still leaves this archive row.
            if (new_address_sql != old_address_sql && !string.IsNullOrEmpty(isAddressValid))
            {
                //"do not allow" values in address fields

                first_name = Common_thread_safe.StringCleaner(first_name);
                // Every archived field passes through StringCleaner before it is placed between
                // single quotes. The form values further down go through the same helper.
                last_name = Common_thread_safe.StringCleaner(last_name);
                address = Common_thread_safe.StringCleaner(address);
                address_2 = Common_thread_safe.StringCleaner(address_2);
                city = Common_thread_safe.StringCleaner(city);
                state = Common_thread_safe.StringCleaner(state);
                zipcode = Common_thread_safe.StringCleaner(zipcode);

                // Writes the pre-change values together with the current user, the database's
                // NOW() and the fixed page label 'Student Data'. The column list is explicit, so
                // the VALUES order must follow it.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + old_addresses_table +
                                                  "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES(" +
                                                  "'" + family_ref_num + "', " +
                                                  "'" + first_name + "', " +
                                                  "'" + last_name + "', " +
                                                  "'" + address + "', " +
                                                  "'" + address_2 + "', " +
                                                  "'" + city + "', " +
                                                  "'" + state + "', " +
                                                  "'" + zipcode + "', " +
                                                  "'" + username + "', " +
                                                  "NOW(), " +
                                                  "'Student Data', " +
                                                  "'" + old_addresses_new_row_ID.ToString() + "');");
            }
        }

        // This is the UpdateDate text the form was loaded with. It is compared character for
        // character with the database value to detect that someone else saved in the meantime.
        string update_date = txt_update_date.Text;

        // From here each field becomes a SQL fragment: the cleaned text wrapped in single quotes,
        // or the bare word NULL when the box is empty. These fragments are concatenated straight
        // into the UPDATE or INSERT, so they must not be quoted again.
        string title = txt_titlec.Text;

        // The test is against "" only, so a title made only of spaces is still cleaned, quoted and
        // saved rather than stored as NULL.
        if (title != "")
            title = "'" + Common_thread_safe.StringCleaner(title) + "'";
        else
            title = "NULL";

        string first_name_con = txt_first_NameC.Text;
        // The raw, unquoted first and last names are kept for the in-memory contact row. After an
        // update that row shows them as "first last".
        string first_name1 = first_name_con;

        if (first_name_con != "")
            first_name_con = "'" + Common_thread_safe.StringCleaner(first_name_con) + "'";
        else
            first_name_con = "NULL";

        string last_name_con = txt_last_NameC.Text;
        string last_name1 = last_name_con;

        if (last_name_con != "")
            last_name_con = "'" + Common_thread_safe.StringCleaner(last_name_con) + "'";
        else
            last_name_con = "NULL";
        // Address fields follow the same rule. Blanking a box writes NULL over the stored value;
        // it does not leave the old value unchanged.
        string address_con = txt_addressc.Text;


        if (address_con != "")
            address_con = "'" + Common_thread_safe.StringCleaner(address_con) + "'";
        else
            address_con = "NULL";

        string address_2_con = txt_address2c.Text;

        if (address_2_con != "")
            address_2_con = "'" + Common_thread_safe.StringCleaner(address_2_con) + "'";
        else
            address_2_con = "NULL";

        string city_con = txt_cityc.Text;

        if (city_con != "")
            city_con = "'" + Common_thread_safe.StringCleaner(city_con) + "'";
        else
            city_con = "NULL";

        // The state comes from the drop-down's SelectedValue, so an item with an empty value
        // stores NULL.
        string state_con = ddl_statesc.SelectedValue;

        if (state_con != "")
            state_con = "'" + Common_thread_safe.StringCleaner(state_con) + "'";
        else
            state_con = "NULL";

        string zip_con = txt_zipc.Text;

        if (zip_con != "")
            zip_con = "'" + Common_thread_safe.StringCleaner(zip_con) + "'";
        else
            zip_con = "NULL";

        string email1_con = txt_email1c.Text;
        // email1 keeps the raw first address for the in-memory row. The other seven emails are
        // only written to the database.
        string email1 = email1_con;

        if (email1_con != "")
            email1_con = "'" + Common_thread_safe.StringCleaner(email1_con) + "'";
        else
            email1_con = "NULL";

        string email2_con = txt_email2c.Text;

        if (email2_con != "")
            email2_con = "'" + Common_thread_safe.StringCleaner(email2_con) + "'";
        else
            email2_con = "NULL";

        string email3_con = txt_email3c.Text;

        if (email3_con != "")
            email3_con = "'" + Common_thread_safe.StringCleaner(email3_con) + "'";
        else
            email3_con = "NULL";

        string email4_con = txt_email4c.Text;

        if (email4_con != "")
            email4_con = "'" + Common_thread_safe.StringCleaner(email4_con) + "'";
        else
            email4_con = "NULL";

        string email5_con = txt_email5c.Text;

        if (email5_con != "")
            email5_con = "'" + Common_thread_safe.StringCleaner(email5_con) + "'";
        else
            email5_con = "NULL";

        string email6_con = txt_email6c.Text;

        if (email6_con != "")
            email6_con = "'" + Common_thread_safe.StringCleaner(email6_con) + "'";
        else
            email6_con = "NULL";

        string email7_con = txt_email7c.Text;

        if (email7_con != "")
            email7_con = "'" + Common_thread_safe.StringCleaner(email7_con) + "'";
        else
            email7_con = "NULL";

        string email8_con = txt_email8c.Text;

        if (email8_con != "")
            email8_con = "'" + Common_thread_safe.StringCleaner(email8_con) + "'";
        else
            email8_con = "NULL";

        // The Telerik box is read twice. user_name_con becomes the SQL fragment, and
        // user_name_text keeps the trimmed raw text for the in-memory row.
        string user_name_con = ((RadInputControl)txt_UserNamec).Text.Trim();
        string user_name_text = ((RadInputControl)txt_UserNamec).Text.Trim();

        // A blank user name falls back to the last-name fragment, which is already quoted. For
        // example, an empty user name with last name Doe writes UserName = 'Doe' to the database,
        // while user_name_text stays empty for the in-memory row.
        if (user_name_con != "")
            user_name_con = "'" + Common_thread_safe.StringCleaner(user_name_con) + "'";
        else if (last_name_con != "NULL")
            user_name_con = last_name_con;
        else
            user_name_con = "NULL";

        // A non-empty entry is encrypted with the ParentSystem key ID before use. An empty box
        // leaves password_con_sql as NULL, so saving without retyping the password writes NULL to
        // ParentPassword.
        string password_con = ((RadInputControl)txt_Passwordc).Text;
        string password_con_sql = "NULL";

        if (password_con != "")
        {
            password_con_sql = AESEncryption.EcryptPassword(password_con, Convert.ToInt16(AESEncryption.AppAESIDs.ParentSystem));
            // password_con now holds the encrypted text, and this is what the in-memory contact
            // row receives. The SQL copy is also cleaned and quoted.
            password_con = password_con_sql;
            password_con_sql = "'" + Common_thread_safe.StringCleaner(password_con_sql) + "'";
        }

        // Unlike the other fields, an empty language selection defaults to 'en-US' instead of
        // NULL.
        string msg_lang_con = ddl_MSG_Langc.SelectedValue.ToString().Trim();

        if (msg_lang_con != "")
            msg_lang_con = "'" + Common_thread_safe.StringCleaner(msg_lang_con) + "'";
        else
            msg_lang_con = "'en-US'";

        // Phone slots 1 to 8 repeat one pattern. The number and the description become SQL
        // fragments, and either one being non-empty later decides whether the slot is saved at
        // all.
        string phone_1_con = txt_phone_1c.Text;

        if (phone_1_con != "")
            phone_1_con = "'" + Common_thread_safe.StringCleaner(phone_1_con) + "'";
        else
            phone_1_con = "NULL";

        // Type and rank stay as raw SelectedValue strings without quotes. For every saved slot the
        // INSERT passes them through SqlInteger, so these drop-downs must supply numeric values.
        string phone_type_1_con = ddl_phone_type_1c.SelectedValue;
        string phone_rank_1_con = ddl_phone_rank_1c.SelectedValue;

        string phone_desc_1_con = txt_phone_desc_1c.Text;

        if (phone_desc_1_con != "")
            phone_desc_1_con = "'" + Common_thread_safe.StringCleaner(phone_desc_1_con) + "'";
        else
            phone_desc_1_con = "NULL";

        // The ID box is used only when updating an existing contact. A new contact numbers its
        // phones by slot instead.
        string phone_id_1_con = txt_phone_id_1c.Text;
        bool is_SMS_1_con_b = cb_phone_IsSMS_1.Checked;
        // Check boxes become 0 or 1 as Int16, so ToString yields the numeric literal the INSERT
        // expects.
        Int16 is_SMS_1_con = Convert.ToInt16(is_SMS_1_con_b);
        string SMSGateway_1_con = hdn_phone_SMSGateway_1.Value.ToString();

        // For an SMS-enabled phone the gateway address is looked up from the number. If the lookup
        // does not return a valid email address, the SMS flag is cleared and the gateway is left
        // empty. An unresolvable number is then saved as a plain phone instead of failing the
        // save.
        if (Convert.ToBoolean(is_SMS_1_con))
        {
            string SMSGateway_1_con_temp;
            string error;

            // The argument is phone_1_con, which is the SQL fragment. FormatPhoneNumber therefore
            // receives the number with its surrounding quotes, or the word NULL when the box is
            // empty.
            SMSGateway_1_con_temp = global::PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone_1_con.ToString()), out error);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(SMSGateway_1_con_temp))
            {
                SMSGateway_1_con = SMSGateway_1_con_temp;
            }
            else
            {
                // The INSERT writes this cleared Int16, so the stored SMS flag can differ from the
                // check box the user ticked.
                is_SMS_1_con = 0;
                SMSGateway_1_con = "";
            }
        }
        else
            SMSGateway_1_con = "";

        // The emergency, student-related and general-info flags are stored as 0 or 1 with no
        // further checks.
        bool is_emergency_1_con_b = cb_phone_IsEmergency_1.Checked;
        Int16 is_emergency_1_con = Convert.ToInt16(is_emergency_1_con_b);

        bool is_student_related_1_con_b = cb_phone_IsStudentRelated_1.Checked;
        Int16 is_student_related_1_con = Convert.ToInt16(is_student_related_1_con_b);

        bool is_general_info_1_con_b = cb_phone_IsGeneralInfo_1.Checked;
        Int16 is_general_info_1_con = Convert.ToInt16(is_general_info_1_con_b);


        // Slots 2 to 8 repeat slot 1 exactly, each with its own controls. A change to one slot's
        // handling has to be made in all eight here and in both sets of insert statements below.
        string phone_2_con = txt_phone_2c.Text;

        if (phone_2_con != "")
            phone_2_con = "'" + Common_thread_safe.StringCleaner(phone_2_con) + "'";
        else
            phone_2_con = "NULL";

        string phone_type_2_con = ddl_phone_type_2c.SelectedValue;
        string phone_rank_2_con = ddl_phone_rank_2c.SelectedValue;

        string phone_desc_2_con = txt_phone_desc_2c.Text;

        if (phone_desc_2_con != "")
            phone_desc_2_con = "'" + Common_thread_safe.StringCleaner(phone_desc_2_con) + "'";
        else
            phone_desc_2_con = "NULL";

        string phone_id_2_con = txt_phone_id_2c.Text;
        bool is_SMS_2_con_b = cb_phone_IsSMS_2.Checked;
        Int16 is_SMS_2_con = Convert.ToInt16(is_SMS_2_con_b);
        string SMSGateway_2_con = hdn_phone_SMSGateway_2.Value.ToString();

        if (Convert.ToBoolean(is_SMS_2_con))
        {
            string SMSGateway_2_con_temp;
            string error;

            SMSGateway_2_con_temp = global::PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone_2_con.ToString()), out error);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(SMSGateway_2_con_temp))
            {
                SMSGateway_2_con = SMSGateway_2_con_temp;
            }
            else
            {
                is_SMS_2_con = 0;
                SMSGateway_2_con = "";
            }
        }
        else
            SMSGateway_2_con = "";

        bool is_emergency_2_con_b = cb_phone_IsEmergency_2.Checked;
        Int16 is_emergency_2_con = Convert.ToInt16(is_emergency_2_con_b);
        bool is_student_related_2_con_b = cb_phone_IsStudentRelated_2.Checked;
        Int16 is_student_related_2_con = Convert.ToInt16(is_student_related_2_con_b);
        bool is_general_info_2_con_b = cb_phone_IsGeneralInfo_2.Checked;
        Int16 is_general_info_2_con = Convert.ToInt16(is_general_info_2_con_b);


        string phone_3_con = txt_phone_3c.Text;

        if (phone_3_con != "")
            phone_3_con = "'" + Common_thread_safe.StringCleaner(phone_3_con) + "'";
        else
            phone_3_con = "NULL";

        string phone_type_3_con = ddl_phone_type_3c.SelectedValue;
        string phone_rank_3_con = ddl_phone_rank_3c.SelectedValue;

        string phone_desc_3_con = txt_phone_desc_3c.Text;

        if (phone_desc_3_con != "")
            phone_desc_3_con = "'" + Common_thread_safe.StringCleaner(phone_desc_3_con) + "'";
        else
            phone_desc_3_con = "NULL";

        string phone_id_3_con = txt_phone_id_3c.Text;
        bool is_SMS_3_con_b = cb_phone_IsSMS_3.Checked;
        Int16 is_SMS_3_con = Convert.ToInt16(is_SMS_3_con_b);
        string SMSGateway_3_con = hdn_phone_SMSGateway_3.Value.ToString();

        if (Convert.ToBoolean(is_SMS_3_con))
        {
            string SMSGateway_3_con_temp;
            string error;

            SMSGateway_3_con_temp = global::PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone_3_con.ToString()), out error);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(SMSGateway_3_con_temp))
            {
                SMSGateway_3_con = SMSGateway_3_con_temp;
            }
            else
            {
                is_SMS_3_con = 0;
                SMSGateway_3_con = "";
            }
        }
        else
            SMSGateway_3_con = "";

        bool is_emergency_3_con_b = cb_phone_IsEmergency_3.Checked;
        Int16 is_emergency_3_con = Convert.ToInt16(is_emergency_3_con_b);
        bool is_student_related_3_con_b = cb_phone_IsStudentRelated_3.Checked;
        Int16 is_student_related_3_con = Convert.ToInt16(is_student_related_3_con_b);
        bool is_general_info_3_con_b = cb_phone_IsGeneralInfo_3.Checked;
        Int16 is_general_info_3_con = Convert.ToInt16(is_general_info_3_con_b);


        string phone_4_con = txt_phone_4c.Text;

        if (phone_4_con != "")
            phone_4_con = "'" + Common_thread_safe.StringCleaner(phone_4_con) + "'";
        else
            phone_4_con = "NULL";

        string phone_type_4_con = ddl_phone_type_4c.SelectedValue;
        string phone_rank_4_con = ddl_phone_rank_4c.SelectedValue;

        string phone_desc_4_con = txt_phone_desc_4c.Text;

        if (phone_desc_4_con != "")
            phone_desc_4_con = "'" + Common_thread_safe.StringCleaner(phone_desc_4_con) + "'";
        else
            phone_desc_4_con = "NULL";

        string phone_id_4_con = txt_phone_id_4c.Text;
        bool is_SMS_4_con_b = cb_phone_IsSMS_4.Checked;
        Int16 is_SMS_4_con = Convert.ToInt16(is_SMS_4_con_b);
        string SMSGateway_4_con = hdn_phone_SMSGateway_4.Value.ToString();

        if (Convert.ToBoolean(is_SMS_4_con))
        {
            string SMSGateway_4_con_temp;
            string error;

            SMSGateway_4_con_temp = global::PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone_4_con.ToString()), out error);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(SMSGateway_4_con_temp))
            {
                SMSGateway_4_con = SMSGateway_4_con_temp;
            }
            else
            {
                is_SMS_4_con = 0;
                SMSGateway_4_con = "";
            }
        }
        else
            SMSGateway_4_con = "";

        bool is_emergency_4_con_b = cb_phone_IsEmergency_4.Checked;
        Int16 is_emergency_4_con = Convert.ToInt16(is_emergency_4_con_b);
        bool is_student_related_4_con_b = cb_phone_IsStudentRelated_4.Checked;
        Int16 is_student_related_4_con = Convert.ToInt16(is_student_related_4_con_b);
        bool is_general_info_4_con_b = cb_phone_IsGeneralInfo_4.Checked;
        Int16 is_general_info_4_con = Convert.ToInt16(is_general_info_4_con_b);


        string phone_5_con = txt_phone_5c.Text;

        if (phone_5_con != "")
            phone_5_con = "'" + Common_thread_safe.StringCleaner(phone_5_con) + "'";
        else
            phone_5_con = "NULL";

        string phone_type_5_con = ddl_phone_type_5c.SelectedValue;
        string phone_rank_5_con = ddl_phone_rank_5c.SelectedValue;

        string phone_desc_5_con = txt_phone_desc_5c.Text;

        if (phone_desc_5_con != "")
            phone_desc_5_con = "'" + Common_thread_safe.StringCleaner(phone_desc_5_con) + "'";
        else
            phone_desc_5_con = "NULL";

        string phone_id_5_con = txt_phone_id_5c.Text;
        bool is_SMS_5_con_b = cb_phone_IsSMS_5.Checked;
        Int16 is_SMS_5_con = Convert.ToInt16(is_SMS_5_con_b);
        string SMSGateway_5_con = hdn_phone_SMSGateway_5.Value.ToString();

        if (Convert.ToBoolean(is_SMS_5_con))
        {
            string SMSGateway_5_con_temp;
            string error;

            SMSGateway_5_con_temp = global::PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone_5_con.ToString()), out error);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(SMSGateway_5_con_temp))
            {
                SMSGateway_5_con = SMSGateway_5_con_temp;
            }
            else
            {
                is_SMS_5_con = 0;
                SMSGateway_5_con = "";
            }
        }
        else
            SMSGateway_5_con = "";

        bool is_emergency_5_con_b = cb_phone_IsEmergency_5.Checked;
        Int16 is_emergency_5_con = Convert.ToInt16(is_emergency_5_con_b);
        bool is_student_related_5_con_b = cb_phone_IsStudentRelated_5.Checked;
        Int16 is_student_related_5_con = Convert.ToInt16(is_student_related_5_con_b);
        bool is_general_info_5_con_b = cb_phone_IsGeneralInfo_5.Checked;
        Int16 is_general_info_5_con = Convert.ToInt16(is_general_info_5_con_b);


        string phone_6_con = txt_phone_6c.Text;

        if (phone_6_con != "")
            phone_6_con = "'" + Common_thread_safe.StringCleaner(phone_6_con) + "'";
        else
            phone_6_con = "NULL";

        string phone_type_6_con = ddl_phone_type_6c.SelectedValue;
        string phone_rank_6_con = ddl_phone_rank_6c.SelectedValue;

        string phone_desc_6_con = txt_phone_desc_6c.Text;

        if (phone_desc_6_con != "")
            phone_desc_6_con = "'" + Common_thread_safe.StringCleaner(phone_desc_6_con) + "'";
        else
            phone_desc_6_con = "NULL";

        string phone_id_6_con = txt_phone_id_6c.Text;
        bool is_SMS_6_con_b = cb_phone_IsSMS_6.Checked;
        Int16 is_SMS_6_con = Convert.ToInt16(is_SMS_6_con_b);
        string SMSGateway_6_con = hdn_phone_SMSGateway_6.Value.ToString();

        if (Convert.ToBoolean(is_SMS_6_con))
        {
            string SMSGateway_6_con_temp;
            string error;

            SMSGateway_6_con_temp = global::PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone_6_con.ToString()), out error);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(SMSGateway_6_con_temp))
            {
                SMSGateway_6_con = SMSGateway_6_con_temp;
            }
            else
            {
                is_SMS_6_con = 0;
                SMSGateway_6_con = "";
            }
        }
        else
            SMSGateway_6_con = "";

        bool is_emergency_6_con_b = cb_phone_IsEmergency_6.Checked;
        Int16 is_emergency_6_con = Convert.ToInt16(is_emergency_6_con_b);
        bool is_student_related_6_con_b = cb_phone_IsStudentRelated_6.Checked;
        Int16 is_student_related_6_con = Convert.ToInt16(is_student_related_6_con_b);
        bool is_general_info_6_con_b = cb_phone_IsGeneralInfo_6.Checked;
        Int16 is_general_info_6_con = Convert.ToInt16(is_general_info_6_con_b);


        string phone_7_con = txt_phone_7c.Text;

        if (phone_7_con != "")
            phone_7_con = "'" + Common_thread_safe.StringCleaner(phone_7_con) + "'";
        else
            phone_7_con = "NULL";

        string phone_type_7_con = ddl_phone_type_7c.SelectedValue;
        string phone_rank_7_con = ddl_phone_rank_7c.SelectedValue;

        string phone_desc_7_con = txt_phone_desc_7c.Text;

        if (phone_desc_7_con != "")
            phone_desc_7_con = "'" + Common_thread_safe.StringCleaner(phone_desc_7_con) + "'";
        else
            phone_desc_7_con = "NULL";

        string phone_id_7_con = txt_phone_id_7c.Text;
        bool is_SMS_7_con_b = cb_phone_IsSMS_7.Checked;
        Int16 is_SMS_7_con = Convert.ToInt16(is_SMS_7_con_b);
        string SMSGateway_7_con = hdn_phone_SMSGateway_7.Value.ToString();

        if (Convert.ToBoolean(is_SMS_7_con))
        {
            string SMSGateway_7_con_temp;
            string error;

            SMSGateway_7_con_temp = global::PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone_7_con.ToString()), out error);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(SMSGateway_7_con_temp))
            {
                SMSGateway_7_con = SMSGateway_7_con_temp;
            }
            else
            {
                is_SMS_7_con = 0;
                SMSGateway_7_con = "";
            }
        }
        else
            SMSGateway_7_con = "";

        bool is_emergency_7_con_b = cb_phone_IsEmergency_7.Checked;
        Int16 is_emergency_7_con = Convert.ToInt16(is_emergency_7_con_b);
        bool is_student_related_7_con_b = cb_phone_IsStudentRelated_7.Checked;
        Int16 is_student_related_7_con = Convert.ToInt16(is_student_related_7_con_b);
        bool is_general_info_7_con_b = cb_phone_IsGeneralInfo_7.Checked;
        Int16 is_general_info_7_con = Convert.ToInt16(is_general_info_7_con_b);


        // This is the last slot, matching the eight insert strings built in each branch below.
        string phone_8_con = txt_phone_8c.Text;

        if (phone_8_con != "")
            phone_8_con = "'" + Common_thread_safe.StringCleaner(phone_8_con) + "'";
        else
            phone_8_con = "NULL";

        string phone_type_8_con = ddl_phone_type_8c.SelectedValue;
        string phone_rank_8_con = ddl_phone_rank_8c.SelectedValue;

        string phone_desc_8_con = txt_phone_desc_8c.Text;

        if (phone_desc_8_con != "")
            phone_desc_8_con = "'" + Common_thread_safe.StringCleaner(phone_desc_8_con) + "'";
        else
            phone_desc_8_con = "NULL";

        string phone_id_8_con = txt_phone_id_8c.Text;
        bool is_SMS_8_con_b = cb_phone_IsSMS_8.Checked;
        Int16 is_SMS_8_con = Convert.ToInt16(is_SMS_8_con_b);
        string SMSGateway_8_con = hdn_phone_SMSGateway_8.Value.ToString();

        if (Convert.ToBoolean(is_SMS_8_con))
        {
            string SMSGateway_8_con_temp;
            string error;

            SMSGateway_8_con_temp = global::PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(phone_8_con.ToString()), out error);

            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(SMSGateway_8_con_temp))
            {
                SMSGateway_8_con = SMSGateway_8_con_temp;
            }
            else
            {
                is_SMS_8_con = 0;
                SMSGateway_8_con = "";
            }
        }
        else
            SMSGateway_8_con = "";

        bool is_emergency_8_con_b = cb_phone_IsEmergency_8.Checked;
        Int16 is_emergency_8_con = Convert.ToInt16(is_emergency_8_con_b);
        bool is_student_related_8_con_b = cb_phone_IsStudentRelated_8.Checked;
        Int16 is_student_related_8_con = Convert.ToInt16(is_student_related_8_con_b);
        bool is_general_info_8_con_b = cb_phone_IsGeneralInfo_8.Checked;
        Int16 is_general_info_8_con = Convert.ToInt16(is_general_info_8_con_b);


        // A positive reference number updates the existing contact; zero creates a new one.
        if (Convert.ToInt64(family_ref_num) > 0)	//update
        {


            // Reads the stored UpdateDate formatted as month and day without leading zeros,
            // four-digit year, 24-hour time and an AM/PM marker. The comparison below is plain
            // string equality, so the form's value must have been produced in exactly this format,
            // and any formatting difference reads as a concurrent edit. Rows[0] throws if the
            // contact row no longer exists.
            string contact_update_date = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table + " WHERE FamRefNum = " + family_ref_num + ";").Rows[0]["UpdateDate"].ToString();

            // The save goes ahead only when the stored stamp still matches the one the form
            // loaded. The UPDATE below sets UpdateDate to NOW(), so any other open form still
            // holding the old value fails this test on its next save.
            if (update_date == contact_update_date)
            {
                //conditionally update the contact phones
                string insert_1 = "";
                // Each insert string stays empty when its slot is unused, so concatenating all
                // eight adds nothing for blank slots.
                string insert_2 = "";
                string insert_3 = "";
                string insert_4 = "";
                string insert_5 = "";
                string insert_6 = "";
                string insert_7 = "";
                string insert_8 = "";

                // One UPDATE covers every contact column the form edits, and a blank box writes
                // NULL. UpdateDate = NOW() refreshes the concurrency stamp.
                string update_con = "UPDATE " + table + " SET Title = " + title + " , " +
                                    "FirstName = " + first_name_con + " , " +
                                    "LastName = " + last_name_con + " , " +
                                    "Address = " + address_con + " , " +
                                    "Address2 = " + address_2_con + " , " +
                                    "City = " + city_con + " , " +
                                    "State = " + state_con + " , " +
                                    "Zip = " + zip_con + " , " +
                                    "Email = " + email1_con + " , " +
                                    "Email2 = " + email2_con + " , " +
                                    "Email3 = " + email3_con + " , " +
                                    "Email4 = " + email4_con + " , " +
                                    "Email5 = " + email5_con + " , " +
                                    "Email6 = " + email6_con + " , " +
                                    "Email7 = " + email7_con + " , " +
                                    "Email8 = " + email8_con + " , " +
                                    "UserName = " + user_name_con + " , " +
                                    "ParentPassword = " + password_con_sql +
                                    " , UpdateUsername = '" + username + "' , MessageCenterLang = " + msg_lang_con +
                                    " , UpdateDate = NOW() WHERE FamRefNum = " + family_ref_num + ";";

                // Phones are replaced, not merged. All of the family's phone rows are deleted and
                // the filled slots are inserted again, so a slot emptied on the form disappears
                // from the table. The delete has to come before the inserts in the combined
                // string, or it would remove the new rows too.
                string delete_contact_phones = "DELETE FROM " + phone_table + " WHERE FamRefNum = " + family_ref_num + ";";


                // A slot is saved when either the number or the description is filled. A
                // description alone therefore creates a row with a NULL number.
                if (phone_1_con != "NULL" || phone_desc_1_con != "NULL")
                {
                    // No column list is given, so the values are positional: reference number,
                    // phone ID, rank, type, number, description, the SMS, emergency,
                    // student-related and general-info flags, then the gateway. ID, rank and type
                    // go through SqlInteger, which throws on empty or non-numeric text before
                    // anything is sent.
                    insert_1 = "INSERT INTO " + phone_table + " VALUES(" +
                               family_ref_num + "," +
                               SqlInteger(phone_id_1_con) + ", " +
                               SqlInteger(phone_rank_1_con) + ", " +
                               SqlInteger(phone_type_1_con) + ", " +
                               phone_1_con + ", " +
                               phone_desc_1_con + ", " +
                               is_SMS_1_con.ToString() + ", " +
                               is_emergency_1_con.ToString() + ", " +
                               is_student_related_1_con.ToString() + ", " +
                    	      is_general_info_1_con.ToString() + ", " +	 
                               "'" + SMSGateway_1_con + "'" +
                               ");";
                }

                if (phone_2_con != "NULL" || phone_desc_2_con != "NULL")
                {
                    insert_2 = "INSERT INTO " + phone_table + " VALUES(" +
                               family_ref_num + "," +
                               SqlInteger(phone_id_2_con) + ", " +
                               SqlInteger(phone_rank_2_con) + ", " +
                               SqlInteger(phone_type_2_con) + ", " +
                               phone_2_con + ", " +
                               phone_desc_2_con + ", " +
                               is_SMS_2_con.ToString() + ", " +
                               is_emergency_2_con.ToString() + ", " +
                               is_student_related_2_con.ToString() + ", " +
                    	      is_general_info_2_con.ToString() + ", " +	 
                               "'" + SMSGateway_2_con + "'" +
                               ");";
                }

                if (phone_3_con != "NULL" || phone_desc_3_con != "NULL")
                {
                    insert_3 = "INSERT INTO " + phone_table + " VALUES(" +
                               family_ref_num + "," +
                               SqlInteger(phone_id_3_con) + ", " +
                               SqlInteger(phone_rank_3_con) + ", " +
                               SqlInteger(phone_type_3_con) + ", " +
                               phone_3_con + ", " +
                               phone_desc_3_con + ", " +
                               is_SMS_3_con.ToString() + ", " +
                               is_emergency_3_con.ToString() + ", " +
                               is_student_related_3_con.ToString() + " , " +
                    				 is_general_info_3_con.ToString() + ", " +	 
                               "'" + SMSGateway_3_con + "'" +
                               ");";
                }

                if (phone_4_con != "NULL" || phone_desc_4_con != "NULL")
                {
                    insert_4 = "INSERT INTO " + phone_table + " VALUES(" +
                               family_ref_num + "," +
                               SqlInteger(phone_id_4_con) + ", " +
                               SqlInteger(phone_rank_4_con) + ", " +
                               SqlInteger(phone_type_4_con) + ", " +
                               phone_4_con + ", " +
                               phone_desc_4_con + ", " +
                               is_SMS_4_con.ToString() + ", " +
                               is_emergency_4_con.ToString() + ", " +
                               is_student_related_4_con.ToString() + " , " +
                    	      is_general_info_4_con.ToString() + ", " +	 
                               "'" + SMSGateway_4_con + "'" +
                               ");";
                }

                if (phone_5_con != "NULL" || phone_desc_5_con != "NULL")
                {
                    insert_5 = "INSERT INTO " + phone_table + " VALUES(" +
                               family_ref_num + "," +
                               SqlInteger(phone_id_5_con) + ", " +
                               SqlInteger(phone_rank_5_con) + ", " +
                               SqlInteger(phone_type_5_con) + ", " +
                               phone_5_con + ", " +
                               phone_desc_5_con + ", " +
                               is_SMS_5_con.ToString() + ", " +
                               is_emergency_5_con.ToString() + ", " +
                               is_student_related_5_con.ToString() + ", " +
                    	      is_general_info_5_con.ToString() + ", " +	 
                               "'" + SMSGateway_5_con + "'" +
                               ");";
                }

                if (phone_6_con != "NULL" || phone_desc_6_con != "NULL")
                {
                    insert_6 = "INSERT INTO " + phone_table + " VALUES(" +
                               family_ref_num + "," +
                               SqlInteger(phone_id_6_con) + ", " +
                               SqlInteger(phone_rank_6_con) + ", " +
                               SqlInteger(phone_type_6_con) + ", " +
                               phone_6_con + ", " +
                               phone_desc_6_con + ", " +
                               is_SMS_6_con.ToString() + ", " +
                               is_emergency_6_con.ToString() + ", " +
                               is_student_related_6_con.ToString() + ", " +
                    	      is_general_info_6_con.ToString() + ", " +	 
                               "'" + SMSGateway_6_con + "'" +
                               ");";
                }

                if (phone_7_con != "NULL" || phone_desc_7_con != "NULL")
                {
                    insert_7 = "INSERT INTO " + phone_table + " VALUES(" +
                               family_ref_num + "," +
                               SqlInteger(phone_id_7_con) + ", " +
                               SqlInteger(phone_rank_7_con) + ", " +
                               SqlInteger(phone_type_7_con) + ", " +
                               phone_7_con + ", " +
                               phone_desc_7_con + ", " +
                               is_SMS_7_con.ToString() + ", " +
                               is_emergency_7_con.ToString() + ", " +
                               is_student_related_7_con.ToString() + ", " +
                    	      is_general_info_7_con.ToString() + ", " +	 
                               "'" + SMSGateway_7_con + "'" +
                               ");";
                }

                if (phone_8_con != "NULL" || phone_desc_8_con != "NULL")
                {
                    insert_8 = "INSERT INTO " + phone_table + " VALUES(" +
                               family_ref_num + "," +
                               SqlInteger(phone_id_8_con) + ", " +
                               SqlInteger(phone_rank_8_con) + ", " +
                               SqlInteger(phone_type_8_con) + ", " +
                               phone_8_con + ", " +
                               phone_desc_8_con + ", " +
                               is_SMS_8_con.ToString() + ", " +
                               is_emergency_8_con.ToString() + ", " +
                               is_student_related_8_con.ToString() + ", " +
                    	      is_general_info_8_con.ToString() + ", " +	 
                               "'" + SMSGateway_8_con + "'" +
                               ");";
                }

                // All statements reach the database as one concatenated string in a single call,
                // in the order update, delete, inserts.
                DataAccess.RunNonQueryTransaction(update_con +
                                               delete_contact_phones +
                                               insert_1 +
                                               insert_2 +
                                               insert_3 +
                                               insert_4 +
                                               insert_5 +
                                               insert_6 +
                                               insert_7 +
                                               insert_8);

                //added for the schedule page - so that all pages reflect changes to the contact name
                int family_number = 1;
                // The form's family number picks the in-memory row to patch. An empty label means
                // family 1.
                if (lbl_contact_family_number.Text != "")
                    family_number = Convert.ToInt32(lbl_contact_family_number.Text);

                // Uses DataTable.Select filter syntax; for example, family number 2 gives
                // "FamilyNumber = 2".
                string query = "FamilyNumber = " + family_number.ToString();

                string record_type = ddl_contact_type.SelectedValue;
                string record_type_description = ddl_contact_type.SelectedItem.Text;

                // Only the display fields are refreshed because the row already exists. rw[0]
                // assumes the table holds a row for this family number and throws otherwise.
                DataRow[] rw = dt_ContactTable.Select(query);
                // The name is built from the raw text boxes, so a contact with no first name shows
                // a leading space, for example " Doe".
                rw[0]["ContactName"] = (first_name1 + " " + last_name1);
                rw[0]["Email"] = email1;
                // This is the encrypted password, or an empty string when the box was empty.
                rw[0]["ParentPassword"] = password_con;
                rw[0]["Username"] = user_name_text;

            }
            else
            {
                // Stale save: the user gets an alert, and the edit panel plus the contact and
                // old-address lists are reloaded and their update panels refreshed.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                LoadEditContact(family_ref_num);
                up_EditContact.Update();
                LoadContact();
                LoadOldAddresses();
                update_panel_contact.Update();
                // Returning here skips the reload at the end of the method, which the lines above
                // already perform.
                return;
            }

        }
        else							//add a new contact
        {
            // New contact: the phone insert strings start empty, as in the update branch.
            string insert_1 = "";
            string insert_2 = "";
            string insert_3 = "";
            string insert_4 = "";
            string insert_5 = "";
            string insert_6 = "";
            string insert_7 = "";
            string insert_8 = "";

            // This holds the current candidate reference number. If the search fails it keeps the
            // last value tried, but the throw below stops that value from being used.
            Int64 stucon_ref_num = 0;

            bool success_ref_num = false;

            // This is the building part of every candidate: lic_Number plus lic_BldgIndex of the
            // building at index 1, reduced modulo 1000. For example, a sum of 1037 gives 37.
            int building_number = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
            
            // Tries up to 42899 candidates in order, with one query per try, and takes the first
            // one not yet present in Contacts.
            for (int x = 1; x < 42900; x++)
            {
                // Over the loop, x / 4290 runs from 0 to 9, tainumberdigit counts down from 9 to
                // 0, and xpart cycles through 0 to 4289. For example, x = 1 gives 0, 9 and 1, and
                // x = 4290 gives 1, 8 and 0.
                int taifamilydigit = x / 4290;
                int tainumberdigit = (9 - taifamilydigit);
                int xpart = x % (4290);
                // These are the six low digits: (lic_yearAsOfFall + 1) % 100 times 10000, plus
                // tainumberdigit times 1000, plus the building part. With 25, 9 and 37 this gives
                // 250000 + 9000 + 37 = 259037.
                Int32 yearpt = ((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100) * 10000
                        + (tainumberdigit) * 1000 + building_number;

                // xpart sits above those six digits. Continuing the example, x = 1 gives 1,000,000
                // + 259,037 = 1,259,037, and x = 4290 gives 0 + 258,037 = 258,037.
                stucon_ref_num = (Convert.ToInt64(xpart) * 1000000) + yearpt;

                DataTable chk_fam_ref_num = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + table + " WHERE FamRefNum = " + stucon_ref_num.ToString() + ";");

                // The first number with no matching Contacts row ends the search.
                if (chk_fam_ref_num.Rows.Count == 0)
                {
                    success_ref_num = true;
                    break;
                }
            }

            // Reached only when every candidate was already in use.
            if (!success_ref_num)
                throw new Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance.");

            // Uses MySQL's INSERT ... SET form with the same fragments as the update.
            // LastStuRegistrationDate starts as NULL, and UpdateDate is set to NOW(), which
            // becomes the concurrency stamp for later edits.
            string update_con = "INSERT INTO " + table + " SET FamRefNum=" + stucon_ref_num.ToString() + ", " +
                                "Title=" + title + ", " +
                                "FirstName=" + first_name_con + ", " +
                                "LastName=" + last_name_con + ", " +
                                "Address=" + address_con + ", " +
                                "Address2=" + address_2_con + ", " +
                                "City=" + city_con + ", " +
                                "State=" + state_con + ", " +
                                "Zip=" + zip_con + ", " +
                                "Email=" + email1_con + ", " +
                                "Email2=" + email2_con + ", " +
                                "Email3=" + email3_con + ", " +
                                "Email4=" + email4_con + ", " +
                                "Email5=" + email5_con + ", " +
                                "Email6=" + email6_con + ", " +
                                "Email7=" + email7_con + ", " +
                                "Email8=" + email8_con + ", " +
                                "UserName=" + user_name_con + ", " +
                                "ParentPassword=" + password_con_sql +
                                ", LastStuRegistrationDate=NULL" +
                                ", UpdateUsername = '" + username + "' , MessageCenterLang = " + msg_lang_con +
                                " , UpdateDate=NOW();";


            // For a new contact the phone ID is the slot number, not the ID box. Filling only
            // slots 1 and 3 therefore creates phones 1 and 3. Otherwise the value order matches
            // the update branch.
            if (phone_1_con != "NULL" || phone_desc_1_con != "NULL")
            {
                insert_1 = "INSERT INTO " + phone_table + " VALUES(" +
                           stucon_ref_num + ",1," +
                           SqlInteger(phone_rank_1_con) + ", " +
                           SqlInteger(phone_type_1_con) + ", " +
                           phone_1_con + ", " +
                           phone_desc_1_con + ", " +
                           is_SMS_1_con.ToString() + ", " +
                           is_emergency_1_con.ToString() + ", " +
                           is_student_related_1_con.ToString() + ", " +
                    	      is_general_info_1_con.ToString() + ", " +	 
                           "'" + SMSGateway_1_con + "'" +
                           ");";
            }

            if (phone_2_con != "NULL" || phone_desc_2_con != "NULL")
            {
                insert_2 = "INSERT INTO " + phone_table + " VALUES(" +
                           stucon_ref_num + ",2, " +
                           SqlInteger(phone_rank_2_con) + ", " +
                           SqlInteger(phone_type_2_con) + ", " +
                           phone_2_con + ", " +
                           phone_desc_2_con + ", " +
                           is_SMS_2_con.ToString() + ", " +
                           is_emergency_2_con.ToString() + ", " +
                           is_student_related_2_con.ToString() + ", " +
                    	      is_general_info_2_con.ToString() + ", " +	 
                           "'" + SMSGateway_2_con + "'" +
                           ");";
            }

            if (phone_3_con != "NULL" || phone_desc_3_con != "NULL")
            {
                insert_3 = "INSERT INTO " + phone_table + " VALUES(" +
                           stucon_ref_num + ",3, " +
                           SqlInteger(phone_rank_3_con) + ", " +
                           SqlInteger(phone_type_3_con) + ", " +
                           phone_3_con + ", " +
                           phone_desc_3_con + ", " +
                           is_SMS_3_con.ToString() + ", " +
                           is_emergency_3_con.ToString() + ", " +
                           is_student_related_3_con.ToString() + ", " +
                    	      is_general_info_3_con.ToString() + ", " +	 
                           "'" + SMSGateway_3_con + "'" +
                           ");";
            }

            if (phone_4_con != "NULL" || phone_desc_4_con != "NULL")
            {
                insert_4 = "INSERT INTO " + phone_table + " VALUES(" +
                           stucon_ref_num + ",4, " +
                           SqlInteger(phone_rank_4_con) + ", " +
                           SqlInteger(phone_type_4_con) + ", " +
                           phone_4_con + ", " +
                           phone_desc_4_con + ", " +
                           is_SMS_4_con.ToString() + ", " +
                           is_emergency_4_con.ToString() + ", " +
                           is_student_related_4_con.ToString() + ", " +
                    	      is_general_info_4_con.ToString() + ", " +	 
                           "'" + SMSGateway_4_con + "'" +
                           ");";
            }

            if (phone_5_con != "NULL" || phone_desc_5_con != "NULL")
            {
                insert_5 = "INSERT INTO " + phone_table + " VALUES(" +
                           stucon_ref_num + ",5, " +
                           SqlInteger(phone_rank_5_con) + ", " +
                           SqlInteger(phone_type_5_con) + ", " +
                           phone_5_con + ", " +
                           phone_desc_5_con + ", " +
                           is_SMS_5_con.ToString() + ", " +
                           is_emergency_5_con.ToString() + ", " +
                           is_student_related_5_con.ToString() + ", " +
                    	      is_general_info_5_con.ToString() + ", " +	 
                           "'" + SMSGateway_5_con + "'" +
                           ");";
            }

            if (phone_6_con != "NULL" || phone_desc_6_con != "NULL")
            {
                insert_6 = "INSERT INTO " + phone_table + " VALUES(" +
                           stucon_ref_num + ",6, " +
                           SqlInteger(phone_rank_6_con) + ", " +
                           SqlInteger(phone_type_6_con) + ", " +
                           phone_6_con + ", " +
                           phone_desc_6_con + ", " +
                           is_SMS_6_con.ToString() + ", " +
                           is_emergency_6_con.ToString() + ", " +
                           is_student_related_6_con.ToString() + ", " +
                    	      is_general_info_6_con.ToString() + ", " +	 
                           "'" + SMSGateway_6_con + "'" +
                           ");";
            }

            if (phone_7_con != "NULL" || phone_desc_7_con != "NULL")
            {
                insert_7 = "INSERT INTO " + phone_table + " VALUES(" +
                           stucon_ref_num + ",7, " +
                           SqlInteger(phone_rank_7_con) + ", " +
                           SqlInteger(phone_type_7_con) + ", " +
                           phone_7_con + ", " +
                           phone_desc_7_con + ", " +
                           is_SMS_7_con.ToString() + ", " +
                           is_emergency_7_con.ToString() + ", " +
                           is_student_related_7_con.ToString() + ", " +
                    	      is_general_info_7_con.ToString() + ", " +	 
                           "'" + SMSGateway_7_con + "'" +
                           ");";
            }

            if (phone_8_con != "NULL" || phone_desc_8_con != "NULL")
            {
                insert_8 = "INSERT INTO " + phone_table + " VALUES(" +
                           stucon_ref_num + ",8, " +
                           SqlInteger(phone_rank_8_con) + ", " +
                           SqlInteger(phone_type_8_con) + ", " +
                           phone_8_con + ", " +
                           phone_desc_8_con + ", " +
                           is_SMS_8_con.ToString() + ", " +
                           is_emergency_8_con.ToString() + ", " +
                           is_student_related_8_con.ToString() + ", " +
                    	      is_general_info_8_con.ToString() + ", " +	 
                           "'" + SMSGateway_8_con + "'" +
                           ");";
            }

            // Contact and phones are sent together as one string. Unlike the update branch, no
            // DELETE comes before the phone inserts.
            DataAccess.RunNonQueryTransaction(update_con + 
                                           insert_1 +
                                           insert_2 +
                                           insert_3 +
                                           insert_4 +
                                           insert_5 +
                                           insert_6 +
                                           insert_7 +
                                           insert_8);

            // The new reference number replaces the zero. The contact is then read back so that
            // the in-memory row gets the display values LoadContactInfo returns, such as
            // ContactName and CSZ.
            family_ref_num = Convert.ToString(stucon_ref_num);

            DataTable contact = TalveLia.Contact.LoadContactInfo(family_ref_num);

            string cName = "";
            string address = "";
            string address2 = "";
            string cSZ = "";
            string hEmail = "";
            string user_name = "";

            // If the read-back finds nothing, the display fields stay empty strings instead of
            // failing.
            if (contact.Rows.Count > 0)
            {
                cName = contact.Rows[0]["ContactName"].ToString();
                address = contact.Rows[0]["Address"].ToString();
                address2 = contact.Rows[0]["Address2"].ToString();
                cSZ = contact.Rows[0]["CSZ"].ToString();
                hEmail = contact.Rows[0]["Email"].ToString();
                user_name = contact.Rows[0]["UserName"].ToString();
            }

            int family_number = 1;

            if (lbl_contact_family_number.Text != "")
                family_number = Convert.ToInt32(lbl_contact_family_number.Text);

            string query = "FamilyNumber = " + family_number.ToString();

            string record_type = ddl_contact_type.SelectedValue;
            string record_type_description = ddl_contact_type.SelectedItem.Text;

            // The row for this family number is filled in completely, since a new contact has no
            // earlier values in it. rw[0] throws if the table has no row with this FamilyNumber.
            DataRow[] rw = dt_ContactTable.Select(query);
            // Convert.ToInt64 requires pStuRefNum to hold an integer value, or it throws.
            rw[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            rw[0]["FamRefNum"] = Convert.ToInt64(family_ref_num);
            rw[0]["IsUsed"] = true;
            rw[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            rw[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            rw[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            rw[0]["HasFeesAccess"] = cb_fees_access.Checked;
            rw[0]["RecordType"] = record_type;
            rw[0]["RecordTypeDescription"] = record_type_description;
            // Combines record type and family number; for example, type P and family 2 give "Px2".
            rw[0]["RecordTypePlusFamilyNumber"] = record_type + "x" + family_number.ToString();
            rw[0]["Description"] = DBNull.Value;
            rw[0]["ContactName"] = cName;
            rw[0]["Address"] = address;
            rw[0]["Address2"] = address2;
            rw[0]["CSZ"] = cSZ;
            rw[0]["Email"] = hEmail;
            rw[0]["UserName"] = user_name;
            rw[0]["ParentPassword"] = password_con;
            rw[0]["IsDirty"] = true;

            // The patched table is assigned to SessionContactTable first. LoadStudentContactTypes,
            // given the selected contact index, and SaveStuContactRef run after that assignment.
            SessionContactTable = dt_ContactTable;
            LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex));
            SaveStuContactRef();
        }


        // Reached after a successful update or insert. The stale-save path has already done the
        // same reloads and returned.
        LoadContact();
        LoadOldAddresses();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Turns a form value into a plain integer literal for the positional phone inserts. Parsing
    /// and formatting both use the invariant culture, so " 42" becomes "42" and "007" becomes "7"
    /// whatever the server's culture. An empty or non-numeric string throws FormatException, and a
    /// value outside the Int64 range throws OverflowException. Because this runs while the SQL is
    /// still being built, such an exception stops the main save before it is sent.
    /// </summary>
    private static string SqlInteger(string value)
    {
        return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
}
