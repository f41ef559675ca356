/*
 * Loads one emergency contact into the form, based on the entry chosen in ddl_emergency_contacts.
 * The selected value holds two numbers separated by "X": a submission id and a family reference
 * number. A positive id reads the contact from the incoming-submissions table. Otherwise the
 * family number is used to read the Contacts table, joined to up to eight rows of ContactsPhones.
 * The first row returned fills the editable controls and a matching set of "_original" controls,
 * and the buttons are switched to match where the record came from. Phone SMS settings then decide
 * which phone flag checkboxes are shown, and update_panel_main is refreshed at the end.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BririVio;
using Telerik.Web.UI;
using System.Data;
using AjaxControlToolkit;
using Telerik.Web.UI;
using Newtonsoft.Json;

public partial class student_submission : System.Web.UI.Page {
    /// <summary>
    /// Has three outcomes: nothing selected (fields are cleared and disabled), a selection with no
    /// matching row (fields are cleared and enabled), or a row found (fields are filled). Both SQL
    /// branches use the same column aliases, so a single block of reads below serves either source.
    /// </summary>
    protected void LoadEmergencyContactInfo() {
        // Table names are kept in locals and joined into the SQL text, so renaming a table means
        // changing only these strings.
        string incoming_emergency_contact_submissions = "IncomingEmergencyContactSubmissions";
        // Contacts supplies the name, address and email columns when the contact is read by family
        // reference number.
        string myTable = "Contacts";
        // ContactsPhones is joined eight times, once for each phone slot, where the ID column is
        // the slot number 1 to 8.
        string myCPTable = "ContactsPhones";

        // An empty SelectedValue skips all loading and goes to the final else branch, which clears
        // and disables the form.
        if (ddl_emergency_contacts.SelectedValue != "") {
            string emergency_contact = ddl_emergency_contacts.SelectedValue;
            // Stores the raw selection exactly as chosen, before it is split, in the page member
            // pEmergencyContactValue.
            pEmergencyContactValue = emergency_contact;

            //emergency contact value format: [AutoSequenceID]X[FamRefNum        123456X0, assuming 0 family ref num means it's an incoming emergency contact submission
            int x = emergency_contact.IndexOf("X");
            // Example: for "123456X0", IndexOf gives x = 6, so xx = 7 and len = 8. If the value
            // has no "X", x is -1, and the Substring call below throws
            // ArgumentOutOfRangeException.
            int xx = x + 1;
            int len = emergency_contact.Length;
            // Takes everything before the "X"; for "123456X0" this is "123456". The text must be
            // numeric, because Convert.ToInt32 reads it below and throws FormatException
            // otherwise.
            string my_incoming_emergency_contact_submission_id = emergency_contact.Substring(0, x);
            // Takes everything after the "X"; for "123456X0", Substring(7, 8 - 7) gives "0". If
            // "X" is the last character, this is an empty string.
            string my_emergency_contact_family_reference_number = emergency_contact.Substring(xx, len - xx);
            // The button and checkbox states are reset here before the query runs. The branches
            // below then change only the ones that differ for their case.
            btn_add_emergency_contacts.Enabled = true;
            // The delete button stays hidden unless a later branch shows it: the no-row branch, or
            // the branch where the loaded FamRefNum is 0.
            btn_delete_emergency_contacts.Visible = false;
            cb_assign_to_all_students_in_family.Visible = false;

            // The query starts empty, and exactly one of the two branches below appends a complete
            // SELECT to it.
            string query = "";
            // A submission id above zero means the row comes from the incoming-submissions table.
            // Zero or a negative id falls through to the Contacts lookup by family number.
            if (System.Convert.ToInt32(my_incoming_emergency_contact_submission_id) > 0) {
                // Phone data is stored flat here as Phone1..Phone8 and the matching numbered
                // columns, and each group is aliased to Phone_*_N. FamRefNum is wrapped in IFNULL
                // so that a submission with no family gives 0, which is what decides the branch on
                // the loaded row further down.
                query += "SELECT i.StuRefNum "
                           + ", IFNULL(i.FamRefNum, 0) AS FamRefNum "
                           + ", i.Title "
                           + ", i.FirstName "
                           + ", i.LastName "
                           + ", i.Address "
                           + ", i.Address2 "
                           + ", i.City "
                           + ", i.State "
                           + ", i.Zip "
                           + ", i.Email AS Email1 "
                           + ", i.Email2 "
                           + ", i.Email3 "
                           + ", i.Email4 "
                           + ", i.Email5 "
                           + ", i.Email6 "
                           + ", i.Email7 "
                           + ", i.Email8 "
                           + ", IFNULL(i.PhoneType1, 0) AS Phone_Type_1 "
                           + ", i.Phone1 AS Phone_Number_1 "
                           + ", i.Description1 AS Phone_Description_1 "
                           + ", IFNULL(i.IsSMS1, 0) AS Phone_IsSMS_1 "
                           + ", IFNULL(i.IsEmergency1, 0) AS Phone_IsEmergency_1 "
                           + ", IFNULL(i.IsStudentRelated1, 0) AS Phone_IsStudentRelated_1 "
                           + ", IFNULL(i.IsGeneralInfo1, 0) AS Phone_IsGeneralInfo_1 "
                           + ", IFNULL(i.PhoneType2, 0) AS Phone_Type_2 "
                           + ", i.Phone2 AS Phone_Number_2 "
                           + ", i.Description2 AS Phone_Description_2 "
                           + ", IFNULL(i.IsSMS2, 0) AS Phone_IsSMS_2 "
                           + ", IFNULL(i.IsEmergency2, 0) AS Phone_IsEmergency_2 "
                           + ", IFNULL(i.IsStudentRelated2, 0) AS Phone_IsStudentRelated_2 "
                           + ", IFNULL(i.IsGeneralInfo2, 0) AS Phone_IsGeneralInfo_2 "
                           + ", IFNULL(i.PhoneType3, 0) AS Phone_Type_3 "
                           + ", i.Phone3 AS Phone_Number_3 "
                           + ", i.Description3 AS Phone_Description_3 "
                           + ", IFNULL(i.IsSMS3, 0) AS Phone_IsSMS_3 "
                           + ", IFNULL(i.IsEmergency3, 0) AS Phone_IsEmergency_3 "
                           + ", IFNULL(i.IsStudentRelated3, 0) AS Phone_IsStudentRelated_3 "
                           + ", IFNULL(i.IsGeneralInfo3, 0) AS Phone_IsGeneralInfo_3 "
                           + ", IFNULL(i.PhoneType4, 0) AS Phone_Type_4 "
                           + ", i.Phone4 AS Phone_Number_4 "
                           + ", i.Description4 AS Phone_Description_4 "
                           + ", IFNULL(i.IsSMS4, 0) AS Phone_IsSMS_4 "
                           + ", IFNULL(i.IsEmergency4, 0) AS Phone_IsEmergency_4 "
                           + ", IFNULL(i.IsStudentRelated4, 0) AS Phone_IsStudentRelated_4 "
                           + ", IFNULL(i.IsGeneralInfo4, 0) AS Phone_IsGeneralInfo_4 "
                           + ", IFNULL(i.PhoneType5, 0) AS Phone_Type_5 "
                           + ", i.Phone5 AS Phone_Number_5 "
                           + ", i.Description5 AS Phone_Description_5 "
                           + ", IFNULL(i.IsSMS5, 0) AS Phone_IsSMS_5 "
                           + ", IFNULL(i.IsEmergency5, 0) AS Phone_IsEmergency_5 "
                           + ", IFNULL(i.IsStudentRelated5, 0) AS Phone_IsStudentRelated_5 "
                           + ", IFNULL(i.IsGeneralInfo5, 0) AS Phone_IsGeneralInfo_5 "
                           + ", IFNULL(i.PhoneType6, 0) AS Phone_Type_6 "
                           + ", i.Phone6 AS Phone_Number_6 "
                           + ", i.Description6 AS Phone_Description_6 "
                           + ", IFNULL(i.IsSMS6, 0) AS Phone_IsSMS_6 "
                           + ", IFNULL(i.IsEmergency6, 0) AS Phone_IsEmergency_6 "
                           + ", IFNULL(i.IsStudentRelated6, 0) AS Phone_IsStudentRelated_6 "
                           + ", IFNULL(i.IsGeneralInfo6, 0) AS Phone_IsGeneralInfo_6 "
                           + ", IFNULL(i.PhoneType7, 0) AS Phone_Type_7 "
                           + ", i.Phone7 AS Phone_Number_7 "
                           + ", i.Description7 AS Phone_Description_7 "
                           + ", IFNULL(i.IsSMS7, 0) AS Phone_IsSMS_7 "
                           + ", IFNULL(i.IsEmergency7, 0) AS Phone_IsEmergency_7 "
                           + ", IFNULL(i.IsStudentRelated7, 0) AS Phone_IsStudentRelated_7 "
                           + ", IFNULL(i.IsGeneralInfo7, 0) AS Phone_IsGeneralInfo_7 "
                           + ", IFNULL(i.PhoneType8, 0) AS Phone_Type_8 "
                           + ", i.Phone8 AS Phone_Number_8 "
                           + ", i.Description8 AS Phone_Description_8 "
                           + ", IFNULL(i.IsSMS8, 0) AS Phone_IsSMS_8 "
                           + ", IFNULL(i.IsEmergency8, 0) AS Phone_IsEmergency_8 "
                           + ", IFNULL(i.IsStudentRelated8, 0) AS Phone_IsStudentRelated_8 "
                           + ", IFNULL(i.IsGeneralInfo8, 0) AS Phone_IsGeneralInfo_8 "
                           + "FROM " + incoming_emergency_contact_submissions + " i "
                           + "WHERE i.AutoSequenceID = " + System.Convert.ToInt32(my_incoming_emergency_contact_submission_id) + ";";
            } else {
                // TryParse leaves this at 0 when the text after "X" is empty or not a number, so
                // the query then filters on c.FamRefNum = 0.
                long my_family_reference_number_value;
                // The parsed long, not the raw text, goes into the WHERE clause, so only digits
                // and an optional sign can reach the SQL from this part of the selection.
                long.TryParse(my_emergency_contact_family_reference_number, out my_family_reference_number_value);
                // Returns a constant 0 as AutoSequenceID. Each phone slot comes from its own LEFT
                // JOIN, on cpN.ID = N, so a missing phone row leaves NULLs instead of dropping the
                // contact. IFNULL turns a missing Type or flag into 0, while Number and
                // Description stay NULL and later show as empty text.
                query += "SELECT 0 AS AutoSequenceID "
                           + ", c.FamRefNum "
                           + ", c.Title "
                           + ", c.FirstName "
                           + ", c.LastName "
                           + ", c.Address "
                           + ", c.Address2 "
                           + ", c.City "
                           + ", c.State "
                           + ", c.Zip "
                           + ", c.Email AS Email1 "
                           + ", c.Email2 "
                           + ", c.Email3 "
                           + ", c.Email4 "
                           + ", c.Email5 "
                           + ", c.Email6 "
                           + ", c.Email7 "
                           + ", c.Email8 "
                           + ", IFNULL(cp1.Type, 0) AS Phone_Type_1 "
                           + ", cp1.Number AS Phone_Number_1 "
                           + ", cp1.Description AS Phone_Description_1 "
                           + ", IFNULL(cp1.IsSMS, 0) AS Phone_IsSMS_1 "
                           + ", IFNULL(cp1.IsEmergency, 0) AS Phone_IsEmergency_1 "
                           + ", IFNULL(cp1.IsStudentRelated, 0) AS Phone_IsStudentRelated_1 "
                           + ", IFNULL(cp1.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_1 "
                           + ", IFNULL(cp2.Type, 0) AS Phone_Type_2 "
                           + ", cp2.Number AS Phone_Number_2 "
                           + ", cp2.Description AS Phone_Description_2 "
                           + ", IFNULL(cp2.IsSMS, 0) AS Phone_IsSMS_2 "
                           + ", IFNULL(cp2.IsEmergency, 0) AS Phone_IsEmergency_2 "
                           + ", IFNULL(cp2.IsStudentRelated, 0) AS Phone_IsStudentRelated_2 "
                           + ", IFNULL(cp2.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_2 "
                           + ", IFNULL(cp3.Type, 0) AS Phone_Type_3 "
                           + ", cp3.Number AS Phone_Number_3 "
                           + ", cp3.Description AS Phone_Description_3 "
                           + ", IFNULL(cp3.IsSMS, 0) AS Phone_IsSMS_3 "
                           + ", IFNULL(cp3.IsEmergency, 0) AS Phone_IsEmergency_3 "
                           + ", IFNULL(cp3.IsStudentRelated, 0) AS Phone_IsStudentRelated_3 "
                           + ", IFNULL(cp3.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_3 "
                           + ", IFNULL(cp4.Type, 0) AS Phone_Type_4 "
                           + ", cp4.Number AS Phone_Number_4 "
                           + ", cp4.Description AS Phone_Description_4 "
                           + ", IFNULL(cp4.IsSMS, 0) AS Phone_IsSMS_4 "
                           + ", IFNULL(cp4.IsEmergency,0) AS Phone_IsEmergency_4 "
                           + ", IFNULL(cp4.IsStudentRelated, 0) AS Phone_IsStudentRelated_4 "
                           + ", IFNULL(cp4.IsGeneralInfo,0) AS Phone_IsGeneralInfo_4 "
                           + ", IFNULL(cp5.Type, 0) AS Phone_Type_5 "
                           + ", cp5.Number AS Phone_Number_5 "
                           + ", cp5.Description AS Phone_Description_5 "
                           + ", IFNULL(cp5.IsSMS, 0) AS Phone_IsSMS_5 "
                           + ", IFNULL(cp5.IsEmergency,0) AS Phone_IsEmergency_5 "
                           + ", IFNULL(cp5.IsStudentRelated, 0) AS Phone_IsStudentRelated_5 "
                           + ", IFNULL(cp5.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_5 "
                           + ", IFNULL(cp6.Type, 0) AS Phone_Type_6 "
                           + ", cp6.Number AS Phone_Number_6 "
                           + ", cp6.Description AS Phone_Description_6 "
                           + ", IFNULL(cp6.IsSMS,0) AS Phone_IsSMS_6 "
                           + ", IFNULL(cp6.IsEmergency, 0) AS Phone_IsEmergency_6 "
                           + ", IFNULL(cp6.IsStudentRelated, 0) AS Phone_IsStudentRelated_6 "
                           + ", IFNULL(cp6.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_6 "
                           + ", IFNULL(cp7.Type, 0) AS Phone_Type_7 "
                           + ", cp7.Number AS Phone_Number_7 "
                           + ", cp7.Description AS Phone_Description_7 "
                           + ", IFNULL(cp7.IsSMS, 0) AS Phone_IsSMS_7 "
                           + ", IFNULL(cp7.IsEmergency, 0) AS Phone_IsEmergency_7 "
                           + ", IFNULL(cp7.IsStudentRelated, 0) AS Phone_IsStudentRelated_7 "
                           + ", IFNULL(cp7.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_7 "
                           + ", IFNULL(cp8.Type, 0) AS Phone_Type_8 "
                           + ", cp8.Number AS Phone_Number_8 "
                           + ", cp8.Description AS Phone_Description_8 "
                           + ", IFNULL(cp8.IsSMS, 0) AS Phone_IsSMS_8 "
                           + ", IFNULL(cp8.IsEmergency, 0) AS Phone_IsEmergency_8 "
                           + ", IFNULL(cp8.IsStudentRelated, 0) AS Phone_IsStudentRelated_8 "
                           + ", IFNULL(cp8.IsGeneralInfo, 0) AS Phone_IsGeneralInfo_8 "
                           + "FROM " + myTable + " c "
                           + "LEFT JOIN " + myCPTable + " cp1 ON c.FamRefNum = cp1.FamRefNum AND cp1.ID = 1 "
                           + "LEFT JOIN " + myCPTable + " cp2 ON c.FamRefNum = cp2.FamRefNum AND cp2.ID = 2 "
                           + "LEFT JOIN " + myCPTable + " cp3 ON c.FamRefNum = cp3.FamRefNum AND cp3.ID = 3 "
                           + "LEFT JOIN " + myCPTable + " cp4 ON c.FamRefNum = cp4.FamRefNum AND cp4.ID = 4 "
                           + "LEFT JOIN " + myCPTable + " cp5 ON c.FamRefNum = cp5.FamRefNum AND cp5.ID = 5 "
                           + "LEFT JOIN " + myCPTable + " cp6 ON c.FamRefNum = cp6.FamRefNum AND cp6.ID = 6 "
                           + "LEFT JOIN " + myCPTable + " cp7 ON c.FamRefNum = cp7.FamRefNum AND cp7.ID = 7 "
                           + "LEFT JOIN " + myCPTable + " cp8 ON c.FamRefNum = cp8.FamRefNum AND cp8.ID = 8 "
                           + "WHERE c.FamRefNum = " + my_family_reference_number_value + ";";
            }

            // This new table is replaced straight away by the one that RunSqlQuerywithDataTable
            // returns. Only the returned table's rows are read.
            DataTable dt = new DataTable();
            // Runs whichever SELECT was built above. Only Rows[0] is used below, so if more than
            // one row matches, the rest are ignored.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

            // With no row, the else branch clears the form but leaves it enabled, disables the add
            // button and shows the delete button and the assign-to-all checkbox.
            if (dt.Rows.Count > 0) {
                // This value picks the branch after the fields are filled: nonzero leads to the
                // primary-contact check, and 0 leads to enabling the fields and showing the delete
                // button.
                long my_famrefnum_long = System.Convert.ToInt64(dt.Rows[0]["FamRefNum"]);

                // The name, address and email controls take the row's values as text. A NULL
                // column gives an empty string, because DBNull converts to "".
                txt_title_ec.Text = dt.Rows[0]["Title"].ToString();
                txt_last_name_ec.Text = dt.Rows[0]["LastName"].ToString();
                txt_first_name_ec.Text = dt.Rows[0]["FirstName"].ToString();
                txt_address_ec.Text = dt.Rows[0]["Address"].ToString();
                txt_address2_ec.Text = dt.Rows[0]["Address2"].ToString();
                txt_city_ec.Text = dt.Rows[0]["City"].ToString();
                txt_zip_ec.Text = dt.Rows[0]["Zip"].ToString();
                // The state is chosen by value rather than by index, so the stored State text has
                // to equal one of the item values in ddl_states_ec.
                ddl_states_ec.SelectedValue = dt.Rows[0]["State"].ToString();
                txt_email1_ec.Text = dt.Rows[0]["Email1"].ToString();
                txt_email2_ec.Text = dt.Rows[0]["Email2"].ToString();
                txt_email3_ec.Text = dt.Rows[0]["Email3"].ToString();
                txt_email4_ec.Text = dt.Rows[0]["Email4"].ToString();
                txt_email5_ec.Text = dt.Rows[0]["Email5"].ToString();
                txt_email6_ec.Text = dt.Rows[0]["Email6"].ToString();
                txt_email7_ec.Text = dt.Rows[0]["Email7"].ToString();
                txt_email8_ec.Text = dt.Rows[0]["Email8"].ToString();

                //start phone numbers
                txt_phone_1_ec.Text = dt.Rows[0]["Phone_Number_1"].ToString();
                // Both queries wrap the type in IFNULL, so a missing phone selects the item with
                // value "0". The dropdown therefore needs an item with that value.
                ddl_phone_type_1_ec.SelectedValue = dt.Rows[0]["Phone_Type_1"].ToString();
                // A NULL description, whether from a missing join row or an empty Description
                // column, shows as an empty text box.
                txt_phone_desc_1_ec.Text = dt.Rows[0]["Phone_Description_1"].ToString();
                // The slot id is written as the fixed text "1", matching the cp1.ID = 1 join and
                // the Phone1 columns. The row does not supply it.
                txt_phone_id_1_ec.Text = "1";
                // Convert.ToBoolean turns any nonzero number into true and 0 into false. IFNULL in
                // the query is what keeps DBNull out of this call, because DBNull cannot be
                // converted to a boolean.
                cb_phone_IsSMS_1_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_1"]);
                // The emergency flag follows the same rule: IFNULL gives 0 when the value is
                // missing, which unchecks the box.
                cb_phone_IsEmergency_1_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_1"]);
                // The student-related flag is read the same way; without IFNULL in the SELECT, a
                // missing phone row would make this conversion throw.
                cb_phone_IsStudentRelated_1_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_1"]);
                // The general-info flag finishes slot 1; slots 2 to 8 repeat the same eight
                // assignments with their own column suffix.
                cb_phone_IsGeneralInfo_1_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_1"]);

                // Slot 2 reads the _2 aliases, which come from cp2 (ID = 2) or from the Phone2
                // columns, depending on the branch.
                txt_phone_2_ec.Text = dt.Rows[0]["Phone_Number_2"].ToString();
                ddl_phone_type_2_ec.SelectedValue = dt.Rows[0]["Phone_Type_2"].ToString();
                txt_phone_desc_2_ec.Text = dt.Rows[0]["Phone_Description_2"].ToString();
                // The fixed id "2" matches the join condition cp2.ID = 2, so the slot number and
                // the stored ID line up.
                txt_phone_id_2_ec.Text = "2";
                cb_phone_IsSMS_2_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_2"]);
                cb_phone_IsEmergency_2_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_2"]);
                cb_phone_IsStudentRelated_2_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_2"]);
                cb_phone_IsGeneralInfo_2_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_2"]);

                // Slot 3 follows the same pattern, using the _3 aliases and the fixed id "3".
                txt_phone_3_ec.Text = dt.Rows[0]["Phone_Number_3"].ToString();
                ddl_phone_type_3_ec.SelectedValue = dt.Rows[0]["Phone_Type_3"].ToString();
                txt_phone_desc_3_ec.Text = dt.Rows[0]["Phone_Description_3"].ToString();
                txt_phone_id_3_ec.Text = "3";
                cb_phone_IsSMS_3_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_3"]);
                cb_phone_IsEmergency_3_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_3"]);
                cb_phone_IsStudentRelated_3_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_3"]);
                cb_phone_IsGeneralInfo_3_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_3"]);

                // Slot 4 uses the _4 aliases. In the Contacts query some of its IFNULL calls have
                // no space after the comma, which SQL reads the same way.
                txt_phone_4_ec.Text = dt.Rows[0]["Phone_Number_4"].ToString();
                ddl_phone_type_4_ec.SelectedValue = dt.Rows[0]["Phone_Type_4"].ToString();
                txt_phone_desc_4_ec.Text = dt.Rows[0]["Phone_Description_4"].ToString();
                txt_phone_id_4_ec.Text = "4";
                cb_phone_IsSMS_4_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_4"]);
                cb_phone_IsEmergency_4_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_4"]);
                cb_phone_IsStudentRelated_4_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_4"]);
                cb_phone_IsGeneralInfo_4_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_4"]);

                // Slot 5 uses the _5 aliases, which come from cp5 or the Phone5 columns.
                txt_phone_5_ec.Text = dt.Rows[0]["Phone_Number_5"].ToString();
                ddl_phone_type_5_ec.SelectedValue = dt.Rows[0]["Phone_Type_5"].ToString();
                txt_phone_desc_5_ec.Text = dt.Rows[0]["Phone_Description_5"].ToString();
                txt_phone_id_5_ec.Text = "5";
                cb_phone_IsSMS_5_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_5"]);
                cb_phone_IsEmergency_5_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_5"]);
                cb_phone_IsStudentRelated_5_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_5"]);
                cb_phone_IsGeneralInfo_5_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_5"]);

                // Slot 6 uses the _6 aliases and the fixed id "6".
                txt_phone_6_ec.Text = dt.Rows[0]["Phone_Number_6"].ToString();
                ddl_phone_type_6_ec.SelectedValue = dt.Rows[0]["Phone_Type_6"].ToString();
                txt_phone_desc_6_ec.Text = dt.Rows[0]["Phone_Description_6"].ToString();
                txt_phone_id_6_ec.Text = "6";
                cb_phone_IsSMS_6_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_6"]);
                cb_phone_IsEmergency_6_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_6"]);
                cb_phone_IsStudentRelated_6_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_6"]);
                cb_phone_IsGeneralInfo_6_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_6"]);

                // Slot 7 uses the _7 aliases and the fixed id "7".
                txt_phone_7_ec.Text = dt.Rows[0]["Phone_Number_7"].ToString();
                ddl_phone_type_7_ec.SelectedValue = dt.Rows[0]["Phone_Type_7"].ToString();
                txt_phone_desc_7_ec.Text = dt.Rows[0]["Phone_Description_7"].ToString();
                txt_phone_id_7_ec.Text = "7";
                cb_phone_IsSMS_7_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_7"]);
                cb_phone_IsEmergency_7_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_7"]);
                cb_phone_IsStudentRelated_7_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_7"]);
                cb_phone_IsGeneralInfo_7_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_7"]);

                // Slot 8 is the last slot. Both queries stop at 8, so a ContactsPhones row with ID
                // 9 or higher is never loaded.
                txt_phone_8_ec.Text = dt.Rows[0]["Phone_Number_8"].ToString();
                ddl_phone_type_8_ec.SelectedValue = dt.Rows[0]["Phone_Type_8"].ToString();
                txt_phone_desc_8_ec.Text = dt.Rows[0]["Phone_Description_8"].ToString();
                // The fixed id "8" matches the final LEFT JOIN, cp8.ID = 8.
                txt_phone_id_8_ec.Text = "8";
                cb_phone_IsSMS_8_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_8"]);
                cb_phone_IsEmergency_8_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_8"]);
                cb_phone_IsStudentRelated_8_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_8"]);
                cb_phone_IsGeneralInfo_8_ec.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_8"]);
                //end phone numbers

                txt_title_ec_original.Text = dt.Rows[0]["Title"].ToString();
                // The "_original" controls get a second copy of every loaded value, so they keep
                // the loaded data separate from anything the user changes in the editable fields.
                txt_last_name_ec_original.Text = dt.Rows[0]["LastName"].ToString();
                txt_first_name_ec_original.Text = dt.Rows[0]["FirstName"].ToString();
                txt_address_ec_original.Text = dt.Rows[0]["Address"].ToString();
                txt_address2_ec_original.Text = dt.Rows[0]["Address2"].ToString();
                txt_city_ec_original.Text = dt.Rows[0]["City"].ToString();
                txt_zip_ec_original.Text = dt.Rows[0]["Zip"].ToString();
                // The "_original" state is a text box rather than a dropdown, so it keeps the
                // State text as loaded even if that text matches no list item.
                txt_states_ec_original.Text = dt.Rows[0]["State"].ToString();
                // The eight loaded email addresses are copied one-for-one into the email
                // "_original" boxes.
                txt_email1_ec_original.Text = dt.Rows[0]["Email1"].ToString();
                txt_email2_ec_original.Text = dt.Rows[0]["Email2"].ToString();
                txt_email3_ec_original.Text = dt.Rows[0]["Email3"].ToString();
                txt_email4_ec_original.Text = dt.Rows[0]["Email4"].ToString();
                txt_email5_ec_original.Text = dt.Rows[0]["Email5"].ToString();
                txt_email6_ec_original.Text = dt.Rows[0]["Email6"].ToString();
                txt_email7_ec_original.Text = dt.Rows[0]["Email7"].ToString();
                txt_email8_ec_original.Text = dt.Rows[0]["Email8"].ToString();

                //start phone numbers
                txt_phone_1_ec_original.Text = dt.Rows[0]["Phone_Number_1"].ToString();
                // The phone type is kept as plain text here, for example "0" for a missing phone,
                // instead of as a dropdown selection. The "_original" set has no slot-id field.
                txt_phone_type_1_ec_original.Text = dt.Rows[0]["Phone_Type_1"].ToString();
                txt_phone_desc_1_ec_original.Text = dt.Rows[0]["Phone_Description_1"].ToString();
                // These checkboxes repeat the flag conversions done for the editable slot, so both
                // sets begin with the same state.
                cb_phone_IsSMS_1_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_1"]);
                cb_phone_IsEmergency_1_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_1"]);
                cb_phone_IsStudentRelated_1_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_1"]);
                cb_phone_IsGeneralInfo_1_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_1"]);

                // Slot 2 of the "_original" set copies the same _2 columns that filled the
                // editable slot 2.
                txt_phone_2_ec_original.Text = dt.Rows[0]["Phone_Number_2"].ToString();
                txt_phone_type_2_ec_original.Text = dt.Rows[0]["Phone_Type_2"].ToString();
                txt_phone_desc_2_ec_original.Text = dt.Rows[0]["Phone_Description_2"].ToString();
                cb_phone_IsSMS_2_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_2"]);
                cb_phone_IsEmergency_2_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_2"]);
                cb_phone_IsStudentRelated_2_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_2"]);
                cb_phone_IsGeneralInfo_2_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_2"]);

                // Slot 3 of the "_original" set uses the _3 aliases.
                txt_phone_3_ec_original.Text = dt.Rows[0]["Phone_Number_3"].ToString();
                txt_phone_type_3_ec_original.Text = dt.Rows[0]["Phone_Type_3"].ToString();
                txt_phone_desc_3_ec_original.Text = dt.Rows[0]["Phone_Description_3"].ToString();
                cb_phone_IsSMS_3_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_3"]);
                cb_phone_IsEmergency_3_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_3"]);
                cb_phone_IsStudentRelated_3_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_3"]);
                cb_phone_IsGeneralInfo_3_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_3"]);

                // Slot 4 of the "_original" set uses the _4 aliases.
                txt_phone_4_ec_original.Text = dt.Rows[0]["Phone_Number_4"].ToString();
                txt_phone_type_4_ec_original.Text = dt.Rows[0]["Phone_Type_4"].ToString();
                txt_phone_desc_4_ec_original.Text = dt.Rows[0]["Phone_Description_4"].ToString();
                cb_phone_IsSMS_4_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_4"]);
                cb_phone_IsEmergency_4_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_4"]);
                cb_phone_IsStudentRelated_4_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_4"]);
                cb_phone_IsGeneralInfo_4_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_4"]);

                // Slot 5 of the "_original" set uses the _5 aliases.
                txt_phone_5_ec_original.Text = dt.Rows[0]["Phone_Number_5"].ToString();
                txt_phone_type_5_ec_original.Text = dt.Rows[0]["Phone_Type_5"].ToString();
                txt_phone_desc_5_ec_original.Text = dt.Rows[0]["Phone_Description_5"].ToString();
                cb_phone_IsSMS_5_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_5"]);
                cb_phone_IsEmergency_5_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_5"]);
                cb_phone_IsStudentRelated_5_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_5"]);
                cb_phone_IsGeneralInfo_5_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_5"]);

                // Slot 6 of the "_original" set uses the _6 aliases.
                txt_phone_6_ec_original.Text = dt.Rows[0]["Phone_Number_6"].ToString();
                txt_phone_type_6_ec_original.Text = dt.Rows[0]["Phone_Type_6"].ToString();
                txt_phone_desc_6_ec_original.Text = dt.Rows[0]["Phone_Description_6"].ToString();
                cb_phone_IsSMS_6_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_6"]);
                cb_phone_IsEmergency_6_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_6"]);
                cb_phone_IsStudentRelated_6_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_6"]);
                cb_phone_IsGeneralInfo_6_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_6"]);

                // Slot 7 of the "_original" set uses the _7 aliases.
                txt_phone_7_ec_original.Text = dt.Rows[0]["Phone_Number_7"].ToString();
                txt_phone_type_7_ec_original.Text = dt.Rows[0]["Phone_Type_7"].ToString();
                txt_phone_desc_7_ec_original.Text = dt.Rows[0]["Phone_Description_7"].ToString();
                cb_phone_IsSMS_7_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_7"]);
                cb_phone_IsEmergency_7_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_7"]);
                cb_phone_IsStudentRelated_7_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_7"]);
                cb_phone_IsGeneralInfo_7_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_7"]);

                // Slot 8 of the "_original" set is the last copy made before the branch on
                // FamRefNum.
                txt_phone_8_ec_original.Text = dt.Rows[0]["Phone_Number_8"].ToString();
                txt_phone_type_8_ec_original.Text = dt.Rows[0]["Phone_Type_8"].ToString();
                txt_phone_desc_8_ec_original.Text = dt.Rows[0]["Phone_Description_8"].ToString();
                cb_phone_IsSMS_8_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsSMS_8"]);
                cb_phone_IsEmergency_8_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsEmergency_8"]);
                cb_phone_IsStudentRelated_8_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsStudentRelated_8"]);
                cb_phone_IsGeneralInfo_8_ec_original.Checked = System.Convert.ToBoolean(dt.Rows[0]["Phone_IsGeneralInfo_8"]);
                //end phone numbers

                if (my_famrefnum_long != 0) {
                    // A nonzero family number is passed to CheckEmergencyContactIsPrimaryContact.
                    // This branch does not call EnableEmergencyContactFields.
                    CheckEmergencyContactIsPrimaryContact(my_famrefnum_long);
                    // The delete button is hidden again in this branch, which keeps it hidden for
                    // rows that have a family number.
                    btn_delete_emergency_contacts.Visible = false;
                } else {
                    // A FamRefNum of 0 marks a row with no family. For such a row the fields are
                    // enabled and the delete button is shown. Example: an incoming row whose
                    // FamRefNum is NULL becomes 0 through IFNULL and ends up here.
                    EnableEmergencyContactFields();
                    // Contacts rows never reach this line unless their FamRefNum is 0, since the
                    // loaded value is exactly the family number the query filtered on.
                    btn_delete_emergency_contacts.Visible = true;
                }
            } else {
                // No matching row: adding is disabled, while delete and assign-to-all are shown.
                // Every field is then cleared and enabled.
                btn_add_emergency_contacts.Enabled = false;
                btn_delete_emergency_contacts.Visible = true;
                cb_assign_to_all_students_in_family.Visible = true;
                txt_title_ec.Text = "";
                txt_last_name_ec.Text = "";
                txt_first_name_ec.Text = "";
                txt_address_ec.Text = "";
                txt_address2_ec.Text = "";
                txt_city_ec.Text = "";
                txt_zip_ec.Text = "";
                // Clearing by SelectedValue "" only works if ddl_states_ec has an item whose value
                // is empty.
                ddl_states_ec.SelectedValue = "";
                txt_email1_ec.Text = "";
                txt_email2_ec.Text = "";
                txt_email3_ec.Text = "";
                txt_email4_ec.Text = "";
                txt_email5_ec.Text = "";
                txt_email6_ec.Text = "";
                txt_email7_ec.Text = "";
                txt_email8_ec.Text = "";

                //start phone numbers
                txt_phone_1_ec.Text = "";
                // Cleared phone types reset by index, to the first item, unlike the loaded branch,
                // which selects by value.
                ddl_phone_type_1_ec.SelectedIndex = 0;
                txt_phone_desc_1_ec.Text = "";
                // Slot ids are set to "1" through "8" even when the slot is cleared, so each slot
                // keeps its fixed number.
                txt_phone_id_1_ec.Text = "1";
                cb_phone_IsSMS_1_ec.Checked = false;
                cb_phone_IsEmergency_1_ec.Checked = false;
                cb_phone_IsStudentRelated_1_ec.Checked = false;
                cb_phone_IsGeneralInfo_1_ec.Checked = false;

                // Slot 2 is cleared the same way: empty text, the first type item, unchecked flags
                // and the id "2".
                txt_phone_2_ec.Text = "";
                ddl_phone_type_2_ec.SelectedIndex = 0;
                txt_phone_desc_2_ec.Text = "";
                txt_phone_id_2_ec.Text = "2";
                cb_phone_IsSMS_2_ec.Checked = false;
                cb_phone_IsEmergency_2_ec.Checked = false;
                cb_phone_IsStudentRelated_2_ec.Checked = false;
                cb_phone_IsGeneralInfo_2_ec.Checked = false;

                // Slots 3 to 8 repeat the same reset, each keeping its own fixed id.
                txt_phone_3_ec.Text = "";
                ddl_phone_type_3_ec.SelectedIndex = 0;
                txt_phone_desc_3_ec.Text = "";
                txt_phone_id_3_ec.Text = "3";
                cb_phone_IsSMS_3_ec.Checked = false;
                cb_phone_IsEmergency_3_ec.Checked = false;
                cb_phone_IsStudentRelated_3_ec.Checked = false;
                cb_phone_IsGeneralInfo_3_ec.Checked = false;

                // Slot 4 is reset, with id "4".
                txt_phone_4_ec.Text = "";
                ddl_phone_type_4_ec.SelectedIndex = 0;
                txt_phone_desc_4_ec.Text = "";
                txt_phone_id_4_ec.Text = "4";
                cb_phone_IsSMS_4_ec.Checked = false;
                cb_phone_IsEmergency_4_ec.Checked = false;
                cb_phone_IsStudentRelated_4_ec.Checked = false;
                cb_phone_IsGeneralInfo_4_ec.Checked = false;

                // Slot 5 is reset, with id "5".
                txt_phone_5_ec.Text = "";
                ddl_phone_type_5_ec.SelectedIndex = 0;
                txt_phone_desc_5_ec.Text = "";
                txt_phone_id_5_ec.Text = "5";
                cb_phone_IsSMS_5_ec.Checked = false;
                cb_phone_IsEmergency_5_ec.Checked = false;
                cb_phone_IsStudentRelated_5_ec.Checked = false;
                cb_phone_IsGeneralInfo_5_ec.Checked = false;

                // Slot 6 is reset, with id "6".
                txt_phone_6_ec.Text = "";
                ddl_phone_type_6_ec.SelectedIndex = 0;
                txt_phone_desc_6_ec.Text = "";
                txt_phone_id_6_ec.Text = "6";
                cb_phone_IsSMS_6_ec.Checked = false;
                cb_phone_IsEmergency_6_ec.Checked = false;
                cb_phone_IsStudentRelated_6_ec.Checked = false;
                cb_phone_IsGeneralInfo_6_ec.Checked = false;

                // Slot 7 is reset, with id "7".
                txt_phone_7_ec.Text = "";
                ddl_phone_type_7_ec.SelectedIndex = 0;
                txt_phone_desc_7_ec.Text = "";
                txt_phone_id_7_ec.Text = "7";
                cb_phone_IsSMS_7_ec.Checked = false;
                cb_phone_IsEmergency_7_ec.Checked = false;
                cb_phone_IsStudentRelated_7_ec.Checked = false;
                cb_phone_IsGeneralInfo_7_ec.Checked = false;

                // Slot 8 is the last slot reset before the fields are enabled.
                txt_phone_8_ec.Text = "";
                ddl_phone_type_8_ec.SelectedIndex = 0;
                txt_phone_desc_8_ec.Text = "";
                txt_phone_id_8_ec.Text = "8";
                cb_phone_IsSMS_8_ec.Checked = false;
                cb_phone_IsEmergency_8_ec.Checked = false;
                cb_phone_IsStudentRelated_8_ec.Checked = false;
                cb_phone_IsGeneralInfo_8_ec.Checked = false;
                //end phone numbers

                EnableEmergencyContactFields();
            }

            //emergency contact phone sms settings
            PhoneSMSSettings infoSettings = PhoneSMS.LoadSettings();

            // Runs whether or not a row was found. When messaging is off, all eight SMS panels,
            // the messaging label and RT_Disclaimer are hidden, whatever the checkboxes hold.
            if (!System.Convert.ToBoolean(infoSettings.IsEnabled)) {
                pnl_phoneSMS1_ec.Visible = false;
                pnl_phoneSMS2_ec.Visible = false;
                pnl_phoneSMS3_ec.Visible = false;
                pnl_phoneSMS4_ec.Visible = false;
                pnl_phoneSMS5_ec.Visible = false;
                pnl_phoneSMS6_ec.Visible = false;
                pnl_phoneSMS7_ec.Visible = false;
                pnl_phoneSMS8_ec.Visible = false;
                // The messaging label is hidden together with the eight panels.
                lbl_messaging_info_ec.Visible = false;
                // RT_Disclaimer is hidden only in this disabled case. The branches below never set
                // it back to visible.
                RT_Disclaimer.Visible = false;
            } else if (System.Convert.ToBoolean(infoSettings.IsSMSOnly)) {
                //show SMS only fields
                //1
                pnl_phoneSMS1_ec.Visible = true;
                // In SMS-only mode each panel is shown, but only its SMS checkbox is visible. The
                // other three flags are hidden, yet keep the checked state loaded above.
                cb_phone_IsSMS_1_ec.Visible = true;
                cb_phone_IsEmergency_1_ec.Visible = false;
                cb_phone_IsStudentRelated_1_ec.Visible = false;
                cb_phone_IsGeneralInfo_1_ec.Visible = false;
                //2
                pnl_phoneSMS2_ec.Visible = true;
                // Slot 2 gets the same SMS-only layout.
                cb_phone_IsSMS_2_ec.Visible = true;
                cb_phone_IsEmergency_2_ec.Visible = false;
                cb_phone_IsStudentRelated_2_ec.Visible = false;
                cb_phone_IsGeneralInfo_2_ec.Visible = false;
                //3
                pnl_phoneSMS3_ec.Visible = true;
                // Slot 3 gets the same SMS-only layout.
                cb_phone_IsSMS_3_ec.Visible = true;
                cb_phone_IsEmergency_3_ec.Visible = false;
                cb_phone_IsStudentRelated_3_ec.Visible = false;
                cb_phone_IsGeneralInfo_3_ec.Visible = false;
                //4
                pnl_phoneSMS4_ec.Visible = true;
                // Slot 4 gets the same SMS-only layout.
                cb_phone_IsSMS_4_ec.Visible = true;
                cb_phone_IsEmergency_4_ec.Visible = false;
                cb_phone_IsStudentRelated_4_ec.Visible = false;
                cb_phone_IsGeneralInfo_4_ec.Visible = false;
                //5
                pnl_phoneSMS5_ec.Visible = true;
                // Slot 5 gets the same SMS-only layout.
                cb_phone_IsSMS_5_ec.Visible = true;
                cb_phone_IsEmergency_5_ec.Visible = false;
                cb_phone_IsStudentRelated_5_ec.Visible = false;
                cb_phone_IsGeneralInfo_5_ec.Visible = false;
                //6
                pnl_phoneSMS6_ec.Visible = true;
                // Slot 6 gets the same SMS-only layout.
                cb_phone_IsSMS_6_ec.Visible = true;
                cb_phone_IsEmergency_6_ec.Visible = false;
                cb_phone_IsStudentRelated_6_ec.Visible = false;
                cb_phone_IsGeneralInfo_6_ec.Visible = false;
                //7
                pnl_phoneSMS7_ec.Visible = true;
                // Slot 7 gets the same SMS-only layout.
                cb_phone_IsSMS_7_ec.Visible = true;
                cb_phone_IsEmergency_7_ec.Visible = false;
                cb_phone_IsStudentRelated_7_ec.Visible = false;
                cb_phone_IsGeneralInfo_7_ec.Visible = false;
                //8
                pnl_phoneSMS8_ec.Visible = true;
                // Slot 8 is the last slot set. If messaging is enabled but not SMS-only, neither
                // branch runs, and panel and checkbox visibility stay as they already were.
                cb_phone_IsSMS_8_ec.Visible = true;
                cb_phone_IsEmergency_8_ec.Visible = false;
                cb_phone_IsStudentRelated_8_ec.Visible = false;
                cb_phone_IsGeneralInfo_8_ec.Visible = false;
            }

            //detect form change if any
            txt_title_ec.Attributes.Add("onchange", "handleFormChanged();");
            // Each editable control gets an onchange attribute that calls the client function
            // handleFormChanged. These attributes are added only on this path, where a contact is
            // selected, whether or not a row was found.
            txt_last_name_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_first_name_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_address_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_address2_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_city_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_zip_ec.Attributes.Add("onchange", "handleFormChanged();");
            // The state dropdown gets the same handler, so changing its selection is treated like
            // editing a text box.
            ddl_states_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_email1_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_email2_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_email3_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_email4_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_email5_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_email6_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_email7_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_email8_ec.Attributes.Add("onchange", "handleFormChanged();");

            //start phone numbers
            txt_phone_1_ec.Attributes.Add("onchange", "handleFormChanged();");
            // Each phone slot wires eight controls: number, type, description, id and the four
            // flag checkboxes. That makes 64 handlers across the slots.
            ddl_phone_type_1_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_1_ec.Attributes.Add("onchange", "handleFormChanged();");
            // The slot-id field is wired too, although its value is only ever set to the fixed
            // text 1 to 8 in this method.
            txt_phone_id_1_ec.Attributes.Add("onchange", "handleFormChanged();");
            // Checkboxes use onchange as well, so toggling any flag calls the same client
            // function.
            cb_phone_IsSMS_1_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_1_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_1_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_1_ec.Attributes.Add("onchange", "handleFormChanged();");

            // Slot 2 wires its eight controls in the same order.
            txt_phone_2_ec.Attributes.Add("onchange", "handleFormChanged();");
            ddl_phone_type_2_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_2_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_2_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_2_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_2_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_2_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_2_ec.Attributes.Add("onchange", "handleFormChanged();");

            // Slot 3 wires its eight controls.
            txt_phone_3_ec.Attributes.Add("onchange", "handleFormChanged();");
            ddl_phone_type_3_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_3_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_3_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_3_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_3_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_3_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_3_ec.Attributes.Add("onchange", "handleFormChanged();");

            // Slot 4 wires its eight controls.
            txt_phone_4_ec.Attributes.Add("onchange", "handleFormChanged();");
            ddl_phone_type_4_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_4_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_4_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_4_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_4_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_4_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_4_ec.Attributes.Add("onchange", "handleFormChanged();");

            // Slot 5 wires its eight controls.
            txt_phone_5_ec.Attributes.Add("onchange", "handleFormChanged();");
            ddl_phone_type_5_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_5_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_5_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_5_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_5_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_5_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_5_ec.Attributes.Add("onchange", "handleFormChanged();");

            // Slot 6 wires its eight controls.
            txt_phone_6_ec.Attributes.Add("onchange", "handleFormChanged();");
            ddl_phone_type_6_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_6_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_6_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_6_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_6_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_6_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_6_ec.Attributes.Add("onchange", "handleFormChanged();");

            // Slot 7 wires its eight controls.
            txt_phone_7_ec.Attributes.Add("onchange", "handleFormChanged();");
            ddl_phone_type_7_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_7_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_7_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_7_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_7_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_7_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_7_ec.Attributes.Add("onchange", "handleFormChanged();");

            // Slot 8 is the last slot wired. The "_original" controls get no handler.
            txt_phone_8_ec.Attributes.Add("onchange", "handleFormChanged();");
            ddl_phone_type_8_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_desc_8_ec.Attributes.Add("onchange", "handleFormChanged();");
            txt_phone_id_8_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsSMS_8_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsEmergency_8_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsStudentRelated_8_ec.Attributes.Add("onchange", "handleFormChanged();");
            cb_phone_IsGeneralInfo_8_ec.Attributes.Add("onchange", "handleFormChanged();");
            //end phone numbers
        } else {
            // With nothing selected, adding stays enabled and delete and assign-to-all are hidden.
            // The fields are cleared and then disabled, and SMS settings and change handlers are
            // not applied on this path.
            btn_add_emergency_contacts.Enabled = true;
            btn_delete_emergency_contacts.Visible = false;
            cb_assign_to_all_students_in_family.Visible = false;
            txt_title_ec.Text = "";
            txt_last_name_ec.Text = "";
            txt_first_name_ec.Text = "";
            txt_address_ec.Text = "";
            txt_address2_ec.Text = "";
            txt_city_ec.Text = "";
            txt_zip_ec.Text = "";
            // As in the no-row branch, this clear depends on the state list having an item with an
            // empty value.
            ddl_states_ec.SelectedValue = "";
            txt_email1_ec.Text = "";
            txt_email2_ec.Text = "";
            txt_email3_ec.Text = "";
            txt_email4_ec.Text = "";
            txt_email5_ec.Text = "";
            txt_email6_ec.Text = "";
            txt_email7_ec.Text = "";
            txt_email8_ec.Text = "";

            //start phone numbers
            txt_phone_1_ec.Text = "";
            // Phone types reset to the first item by index, and each slot keeps its fixed id.
            ddl_phone_type_1_ec.SelectedIndex = 0;
            txt_phone_desc_1_ec.Text = "";
            txt_phone_id_1_ec.Text = "1";
            cb_phone_IsSMS_1_ec.Checked = false;
            cb_phone_IsEmergency_1_ec.Checked = false;
            cb_phone_IsStudentRelated_1_ec.Checked = false;
            cb_phone_IsGeneralInfo_1_ec.Checked = false;

            // Slot 2 is cleared the same way, with id "2".
            txt_phone_2_ec.Text = "";
            ddl_phone_type_2_ec.SelectedIndex = 0;
            txt_phone_desc_2_ec.Text = "";
            txt_phone_id_2_ec.Text = "2";
            cb_phone_IsSMS_2_ec.Checked = false;
            cb_phone_IsEmergency_2_ec.Checked = false;
            cb_phone_IsStudentRelated_2_ec.Checked = false;
            cb_phone_IsGeneralInfo_2_ec.Checked = false;

            // Slot 3 is cleared, with id "3".
            txt_phone_3_ec.Text = "";
            ddl_phone_type_3_ec.SelectedIndex = 0;
            txt_phone_desc_3_ec.Text = "";
            txt_phone_id_3_ec.Text = "3";
            cb_phone_IsSMS_3_ec.Checked = false;
            cb_phone_IsEmergency_3_ec.Checked = false;
            cb_phone_IsStudentRelated_3_ec.Checked = false;
            cb_phone_IsGeneralInfo_3_ec.Checked = false;

            // Slot 4 is cleared, with id "4".
            txt_phone_4_ec.Text = "";
            ddl_phone_type_4_ec.SelectedIndex = 0;
            txt_phone_desc_4_ec.Text = "";
            txt_phone_id_4_ec.Text = "4";
            cb_phone_IsSMS_4_ec.Checked = false;
            cb_phone_IsEmergency_4_ec.Checked = false;
            cb_phone_IsStudentRelated_4_ec.Checked = false;
            cb_phone_IsGeneralInfo_4_ec.Checked = false;

            // Slot 5 is cleared, with id "5".
            txt_phone_5_ec.Text = "";
            ddl_phone_type_5_ec.SelectedIndex = 0;
            txt_phone_desc_5_ec.Text = "";
            txt_phone_id_5_ec.Text = "5";
            cb_phone_IsSMS_5_ec.Checked = false;
            cb_phone_IsEmergency_5_ec.Checked = false;
            cb_phone_IsStudentRelated_5_ec.Checked = false;
            cb_phone_IsGeneralInfo_5_ec.Checked = false;

            // Slot 6 is cleared, with id "6".
            txt_phone_6_ec.Text = "";
            ddl_phone_type_6_ec.SelectedIndex = 0;
            txt_phone_desc_6_ec.Text = "";
            txt_phone_id_6_ec.Text = "6";
            cb_phone_IsSMS_6_ec.Checked = false;
            cb_phone_IsEmergency_6_ec.Checked = false;
            cb_phone_IsStudentRelated_6_ec.Checked = false;
            cb_phone_IsGeneralInfo_6_ec.Checked = false;

            // Slot 7 is cleared, with id "7".
            txt_phone_7_ec.Text = "";
            ddl_phone_type_7_ec.SelectedIndex = 0;
            txt_phone_desc_7_ec.Text = "";
            txt_phone_id_7_ec.Text = "7";
            cb_phone_IsSMS_7_ec.Checked = false;
            cb_phone_IsEmergency_7_ec.Checked = false;
            cb_phone_IsStudentRelated_7_ec.Checked = false;
            cb_phone_IsGeneralInfo_7_ec.Checked = false;

            // Slot 8 is cleared last. After it, DisableEmergencyContactFields runs, unlike the
            // no-row branch, which enables the fields.
            txt_phone_8_ec.Text = "";
            ddl_phone_type_8_ec.SelectedIndex = 0;
            txt_phone_desc_8_ec.Text = "";
            txt_phone_id_8_ec.Text = "8";
            cb_phone_IsSMS_8_ec.Checked = false;
            cb_phone_IsEmergency_8_ec.Checked = false;
            cb_phone_IsStudentRelated_8_ec.Checked = false;
            cb_phone_IsGeneralInfo_8_ec.Checked = false;
            //end phone numbers

            DisableEmergencyContactFields();
            // The primary-contact notice is hidden only on this no-selection path. The other paths
            // do not set it here.
            lbl_primary_contact_notice.Visible = false;
        }

        // Runs on all three paths, so the control changes made above reach the browser when this
        // happens during a partial postback.
        update_panel_main.Update();
    }
}
