/*
 * Builds a printable view of one family's contact record. Page_Load reads FamRefNum from the query
 * string and, when it is present, passes it to LoadContactInfo. That method copies the name,
 * address, eight e-mail fields, the password and eight numbered phone slots from the first row of
 * the contact table into labels and checkboxes, turning each slot's phone type code into display
 * text through a separate phone-type table. It then calls LoadContactPhonePopups, which runs its
 * own query on ContactsPhones to fill the eight rank labels, and afterwards disables all 32 phone
 * checkboxes. Every value read from the database goes through Server.HtmlEncode before it reaches
 * a label.
 */
using TelmeLio;
using NorleTro;
using MySql.Data.MySqlClient;
using System;
using System.Data;


public partial class edit_contacts_print : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included, because there is no IsPostBack check, so the
    /// labels are reloaded from the database each time.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Called before the query string is read, so whatever it does on failure takes effect
        // before any contact data is loaded.
        CurrentUserSettings.GetCurrentUserPriv(1);

        // QueryString returns null when the key is absent. An empty value such as "?FamRefNum="
        // gives an empty string, which is not null and still reaches LoadContactInfo.
        string strFamRefNum = Request.QueryString["FamRefNum"];

        // With no FamRefNum, nothing is loaded, and the labels and checkboxes keep whatever the
        // page markup gives them.
        if (strFamRefNum != null)
        {
            LoadContactInfo(strFamRefNum);
        }
    }



    /// <summary>
    /// Only the first row of the contact table is read. An empty result makes Rows[0] throw
    /// IndexOutOfRangeException before any control is set, and any rows after the first are
    /// ignored.
    /// </summary>
    protected void LoadContactInfo(string FamRefNum)
    {
        // The returned table must contain every column named below. DataRow's string indexer
        // throws ArgumentException for a column that is not there.
        DataTable dtContacts = TalveLia.Contact.LoadContactInfo(FamRefNum);

        // HtmlEncode makes markup characters in stored values show as text. A title of "<b>"
        // appears literally rather than turning the label bold. A DBNull value becomes an empty
        // string through ToString.
        lbl_title_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Title"].ToString());
        lbl_last_name_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["LastName"].ToString());
        lbl_first_name_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["FirstName"].ToString());
        lbl_address_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Address"].ToString());
        lbl_address2_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Address2"].ToString());
        lbl_city_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["City"].ToString());
        lbl_zip_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Zip"].ToString());
        lbl_state_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["State"].ToString());

        // The eight e-mail columns map one to one onto labels email1 to email8. Email has no
        // suffix, so it pairs with label 1, and Email2 pairs with label 2.
        lbl_email1_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Email"].ToString());
        lbl_email2_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Email2"].ToString());
        lbl_email3_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Email3"].ToString());
        lbl_email4_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Email4"].ToString());
        lbl_email5_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Email5"].ToString());
        lbl_email6_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Email6"].ToString());
        lbl_email7_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Email7"].ToString());
        lbl_email8_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Email8"].ToString());

        // The stored password value is shown on the printed page exactly as the table returns it,
        // apart from HTML encoding.
        lbl_password_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["ParentPassword"].ToString());
        

        // Loaded once and reused by all eight phone slots. Each slot looks up its type code in
        // this table's Value column and shows the matching Text column.
        DataTable dtPhoneTypes = TalveLia.Contact.LoadPhoneTypes();

        //1
        lbl_phone_1_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Number_1"].ToString());
        // ToString on the stored code gives the text spliced into the filter below. A code of 3
        // produces the expression "Value = 3".
        string PhoneType_1 = dtContacts.Rows[0]["Phone_Type_1"].ToString();
        // DataTable.Select evaluates the string as a filter expression. A DBNull type becomes an
        // empty string, which leaves "Value = " incomplete, and Select then throws an exception.
        DataRow[] typeRow_1 = dtPhoneTypes.Select("Value = " + PhoneType_1);
        // Only the first match is used, so duplicate type codes in the phone-type table show the
        // first row's text. A code with no match leaves an empty array, and indexing [0] throws
        // IndexOutOfRangeException.
        lbl_phone_type_1_data.Text = Server.HtmlEncode(typeRow_1[0]["Text"].ToString());
        lbl_phone_desc_1_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Description_1"].ToString());
        // Convert.ToBoolean accepts bool, numeric and "True"/"False" string values, and treats any
        // non-zero number as true. A DBNull value throws InvalidCastException, so every flag
        // column must be non-null for the page to load.
        cb_phone_IsSMS_1.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsSMS_1"]);
        cb_phone_IsEmergency_1.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsEmergency_1"]);
        cb_phone_IsStudentRelated_1.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsStudentRelated_1"]);
        cb_phone_IsGeneralInfo_1.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsGeneralInfo_1"]);

        //2
        lbl_phone_2_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Number_2"].ToString());
        // Slots 2 through 8 repeat slot 1's steps with the suffix changed. A failure in any slot
        // stops the method, so later slots, ranks and the disabling of checkboxes are then not
        // reached.
        string PhoneType_2 = dtContacts.Rows[0]["Phone_Type_2"].ToString();
        DataRow[] typeRow_2 = dtPhoneTypes.Select("Value = " + PhoneType_2);
        lbl_phone_type_2_data.Text = Server.HtmlEncode(typeRow_2[0]["Text"].ToString());
        lbl_phone_desc_2_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Description_2"].ToString());
        cb_phone_IsSMS_2.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsSMS_2"]);
        cb_phone_IsEmergency_2.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsEmergency_2"]);
        cb_phone_IsStudentRelated_2.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsStudentRelated_2"]);
        cb_phone_IsGeneralInfo_2.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsGeneralInfo_2"]);

        //3
        lbl_phone_3_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Number_3"].ToString());
        string PhoneType_3 = dtContacts.Rows[0]["Phone_Type_3"].ToString();
        DataRow[] typeRow_3 = dtPhoneTypes.Select("Value = " + PhoneType_3);
        lbl_phone_type_3_data.Text = Server.HtmlEncode(typeRow_3[0]["Text"].ToString());
        lbl_phone_desc_3_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Description_3"].ToString());
        cb_phone_IsSMS_3.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsSMS_3"]);
        cb_phone_IsEmergency_3.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsEmergency_3"]);
        cb_phone_IsStudentRelated_3.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsStudentRelated_3"]);
        cb_phone_IsGeneralInfo_3.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsGeneralInfo_3"]);

        //4
        lbl_phone_4_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Number_4"].ToString());
        string PhoneType_4 = dtContacts.Rows[0]["Phone_Type_4"].ToString();
        DataRow[] typeRow_4 = dtPhoneTypes.Select("Value = " + PhoneType_4);
        lbl_phone_type_4_data.Text = Server.HtmlEncode(typeRow_4[0]["Text"].ToString());
        lbl_phone_desc_4_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Description_4"].ToString());
        cb_phone_IsSMS_4.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsSMS_4"]);
        cb_phone_IsEmergency_4.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsEmergency_4"]);
        cb_phone_IsStudentRelated_4.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsStudentRelated_4"]);
        cb_phone_IsGeneralInfo_4.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsGeneralInfo_4"]);

        //5
        lbl_phone_5_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Number_5"].ToString());
        string PhoneType_5 = dtContacts.Rows[0]["Phone_Type_5"].ToString();
        DataRow[] typeRow_5 = dtPhoneTypes.Select("Value = " + PhoneType_5);
        lbl_phone_type_5_data.Text = Server.HtmlEncode(typeRow_5[0]["Text"].ToString());
        lbl_phone_desc_5_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Description_5"].ToString());
        cb_phone_IsSMS_5.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsSMS_5"]);
        cb_phone_IsEmergency_5.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsEmergency_5"]);
        cb_phone_IsStudentRelated_5.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsStudentRelated_5"]);
        cb_phone_IsGeneralInfo_5.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsGeneralInfo_5"]);

        //6
        lbl_phone_6_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Number_6"].ToString());
        string PhoneType_6 = dtContacts.Rows[0]["Phone_Type_6"].ToString();
        DataRow[] typeRow_6 = dtPhoneTypes.Select("Value = " + PhoneType_6);
        lbl_phone_type_6_data.Text = Server.HtmlEncode(typeRow_6[0]["Text"].ToString());
        lbl_phone_desc_6_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Description_6"].ToString());
        cb_phone_IsSMS_6.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsSMS_6"]);
        cb_phone_IsEmergency_6.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsEmergency_6"]);
        cb_phone_IsStudentRelated_6.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsStudentRelated_6"]);
        cb_phone_IsGeneralInfo_6.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsGeneralInfo_6"]);


        //7
        lbl_phone_7_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Number_7"].ToString());
        string PhoneType_7 = dtContacts.Rows[0]["Phone_Type_7"].ToString();
        DataRow[] typeRow_7 = dtPhoneTypes.Select("Value = " + PhoneType_7);
        lbl_phone_type_7_data.Text = Server.HtmlEncode(typeRow_7[0]["Text"].ToString());
        lbl_phone_desc_7_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Description_7"].ToString());
        cb_phone_IsSMS_7.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsSMS_7"]);
        cb_phone_IsEmergency_7.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsEmergency_7"]);
        cb_phone_IsStudentRelated_7.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsStudentRelated_7"]);
        cb_phone_IsGeneralInfo_7.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsGeneralInfo_7"]);


        //8
        lbl_phone_8_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Number_8"].ToString());
        string PhoneType_8 = dtContacts.Rows[0]["Phone_Type_8"].ToString();
        DataRow[] typeRow_8 = dtPhoneTypes.Select("Value = " + PhoneType_8);
        lbl_phone_type_8_data.Text = Server.HtmlEncode(typeRow_8[0]["Text"].ToString());
        lbl_phone_desc_8_data.Text = Server.HtmlEncode(dtContacts.Rows[0]["Phone_Description_8"].ToString());
        cb_phone_IsSMS_8.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsSMS_8"]);
        cb_phone_IsEmergency_8.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsEmergency_8"]);
        cb_phone_IsStudentRelated_8.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsStudentRelated_8"]);
        cb_phone_IsGeneralInfo_8.Checked = Convert.ToBoolean(dtContacts.Rows[0]["Phone_IsGeneralInfo_8"]);

        //now load popups data

        LoadContactPhonePopups(FamRefNum);

        //disable all to pretend read-only
        cb_phone_IsSMS_1.Enabled = false;
        cb_phone_IsEmergency_1.Enabled = false;
        cb_phone_IsStudentRelated_1.Enabled = false;
        cb_phone_IsGeneralInfo_1.Enabled = false;

        // The disabling runs after all Checked values are set and applies to each of the four
        // checkboxes in all eight slots, so a rendered page shows the stored flags but does not
        // let them be toggled.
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




        /// <summary>
        /// Rank values come from ContactsPhones rather than from the contact table used above. Each
        /// of the eight rank labels is filled either from that table or from a fallback number
        /// equal to its slot.
        /// </summary>
        protected void LoadContactPhonePopups(string FamRefNum)
        {
            // The table name is fixed and concatenated into the SQL text below, so it must match
            // the MySQL table name exactly.
            string tableName = "ContactsPhones";

            // MySqlHelper.EscapeString escapes quote and backslash characters in FamRefNum so that
            // it stays inside the single-quoted literal. Rank is in backticks so that MySQL reads
            // it as a column name. All of this family's rows are fetched in one query and then
            // split by ID in memory.
            DataTable rankTable = DataAccess.RunSqlQuerywithDataTable("SELECT `Rank`, ID FROM " + tableName + " WHERE FamRefNum = '" + MySqlHelper.EscapeString(FamRefNum) + "';");

            // Each filter picks the rows whose ID equals the slot number, so ID 1 feeds rank label
            // 1 and ID 8 feeds rank label 8. Rows with IDs outside 1 to 8 are fetched but never
            // shown.
            DataRow[] result_1 = rankTable.Select("ID = 1");
            DataRow[] result_2 = rankTable.Select("ID = 2");
            DataRow[] result_3 = rankTable.Select("ID = 3");
            DataRow[] result_4 = rankTable.Select("ID = 4");
            DataRow[] result_5 = rankTable.Select("ID = 5");
            DataRow[] result_6 = rankTable.Select("ID = 6");
            DataRow[] result_7 = rankTable.Select("ID = 7");
            DataRow[] result_8 = rankTable.Select("ID = 8");

            // Fallback rank text for each slot, equal to the slot number. Slot 5, for example,
            // shows "5" when no single stored rank exists for it.
            short placeholder1 = 1;
            short placeholder2 = 2;
            short placeholder3 = 3;
            short placeholder4 = 4;
            short placeholder5 = 5;
            short placeholder6 = 6;
            short placeholder7 = 7;
            short placeholder8 = 8;

            //1
            if (result_1.Length == 1)
            {
                // A stored rank is used only when exactly one row has this ID. With zero matches,
                // or two or more rows sharing the ID, control falls to the else branch.
                lbl_phone_rank_1_data.Text = Server.HtmlEncode(result_1[0]["Rank"].ToString());
            }
            else
            {
                // The fallback is a numeric constant, so it is converted without HTML encoding. If
                // the family has no ContactsPhones row with ID 1, this label reads "1".
                lbl_phone_rank_1_data.Text = Convert.ToString(placeholder1);
            }


            //2
            if (result_2.Length == 1)
            {
                lbl_phone_rank_2_data.Text = Server.HtmlEncode(result_2[0]["Rank"].ToString());
            }
            else
            {
                lbl_phone_rank_2_data.Text = Convert.ToString(placeholder2);
            }


            //3
            if (result_3.Length == 1)
            {
                lbl_phone_rank_3_data.Text = Server.HtmlEncode(result_3[0]["Rank"].ToString());
            }
            else
            {
                lbl_phone_rank_3_data.Text = Convert.ToString(placeholder3);
            }


            //4
            if (result_4.Length == 1)
            {
                lbl_phone_rank_4_data.Text = Server.HtmlEncode(result_4[0]["Rank"].ToString());
            }
            else
            {
                lbl_phone_rank_4_data.Text = Convert.ToString(placeholder4);
            }


            //5
            if (result_5.Length == 1)
            {
                lbl_phone_rank_5_data.Text = Server.HtmlEncode(result_5[0]["Rank"].ToString());
            }
            else
            {
                lbl_phone_rank_5_data.Text = Convert.ToString(placeholder5);
            }


            //6
            if (result_6.Length == 1)
            {
                lbl_phone_rank_6_data.Text = Server.HtmlEncode(result_6[0]["Rank"].ToString());
            }
            else
            {
                lbl_phone_rank_6_data.Text = Convert.ToString(placeholder6);
            }


            //7
            if (result_7.Length == 1)
            {
                lbl_phone_rank_7_data.Text = Server.HtmlEncode(result_7[0]["Rank"].ToString());
            }
            else
            {
                lbl_phone_rank_7_data.Text = Convert.ToString(placeholder7);
            }


            //8
            if (result_8.Length == 1)
            {
                // The same exactly-one-row rule applies to the last slot. A single row with ID 8
                // and Rank 2 makes this label read "2".
                lbl_phone_rank_8_data.Text = Server.HtmlEncode(result_8[0]["Rank"].ToString());
            }
            else
            {
                // The last fallback writes "8", so a family with no ContactsPhones rows at all
                // shows ranks 1 through 8 in slot order.
                lbl_phone_rank_8_data.Text = Convert.ToString(placeholder8);
            }



        }

}
