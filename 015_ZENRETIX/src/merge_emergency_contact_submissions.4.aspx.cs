/*
 * Backs a review page where staff work through incoming emergency-contact submissions and either
 * discard them or turn them into a link between a student and a contact.
 * LoadEmergencyContactSubmissions fills the pending list. Before it does, it deletes submissions
 * whose student has no row in the year's Students table. btn_reject_Click and btn_accept_new_Click
 * both finish by calling it again, so the list and the pending count reflect the database after
 * each action. Accepting reads the displayed labels back, and when the submission has no contact
 * and no name match exists it first creates a Contacts row with a generated FamRefNum plus its
 * phone rows. It then adds a StuContactRef link and deletes the submission in one batched
 * statement. pStuRefNum, pFamRefNum and pAutoSequenceID carry the chosen submission's keys into
 * the accept handler.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;

public partial class merge_emergency_contact_submissions : System.Web.UI.Page
{
    /// <summary>
    /// LoadEmergencyContactSubmissions calls Update on this panel after rebinding, so the refreshed
    /// list and count are sent back during a partial postback.
    /// </summary>
    protected UpdatePanel update_panel_main;
    /// <summary>
    /// Shows how many submissions remain after the stale ones have been purged, not how many the
    /// query first returned.
    /// </summary>
    protected Label lbl_pending_files_number;
    /// <summary>
    /// Each item shows the name text "Last, First" and holds AutoSequenceID as its value.
    /// btn_reject_Click converts SelectedValue straight to an int, so an item must be selected when
    /// Reject is pressed.
    /// </summary>
    protected ListBox lbox_emergency_contacts;
    /// <summary>
    /// Bound by LoadPossibleExistingContacts with FamRefNum values. btn_accept_new_Click treats any
    /// item at all in this list as a name match and refuses to create a new contact while one is
    /// present.
    /// </summary>
    protected ListBox lbox_possible_existing;
    /// <summary>
    /// The *_new_data labels are the only source for the new Contacts and ContactsPhones rows.
    /// btn_accept_new_Click reads their Text: an empty label becomes SQL NULL, and anything else
    /// becomes a cleaned, single-quoted literal.
    /// </summary>
    protected Label lbl_title_new_data;
    protected Label lbl_first_name_new_data;
    protected Label lbl_last_name_new_data;
    protected Label lbl_address_new_data;
    protected Label lbl_address2_new_data;
    protected Label lbl_city_new_data;
    protected Label lbl_state_new_data;
    protected Label lbl_zip_new_data;
    protected Label lbl_email1_new_data;
    protected Label lbl_email2_new_data;
    protected Label lbl_email3_new_data;
    protected Label lbl_email4_new_data;
    protected Label lbl_email5_new_data;
    protected Label lbl_email6_new_data;
    protected Label lbl_email7_new_data;
    protected Label lbl_email8_new_data;
    protected Label lbl_phone1_new_data;
    protected Label lbl_phone_type1_new_data;
    protected Label lbl_phone_description1_new_data;
    /// <summary>
    /// The IsSMS, IsEmergency, IsStudentRelated and IsGeneralInfo labels go through
    /// Convert.ToBoolean. Each must read True or False in any letter case when a new contact is
    /// built. Empty or other text throws a FormatException before any row is written.
    /// </summary>
    protected Label lbl_IsSMS1_new_data;
    protected Label lbl_IsEmergency1_new_data;
    protected Label lbl_IsStudentRelated1_new_data;
    protected Label lbl_IsGeneralInfo1_new_data;
    protected Label lbl_phone2_new_data;
    protected Label lbl_phone_type2_new_data;
    protected Label lbl_phone_description2_new_data;
    protected Label lbl_IsSMS2_new_data;
    protected Label lbl_IsEmergency2_new_data;
    protected Label lbl_IsStudentRelated2_new_data;
    protected Label lbl_IsGeneralInfo2_new_data;
    protected Label lbl_phone3_new_data;
    protected Label lbl_phone_type3_new_data;
    protected Label lbl_phone_description3_new_data;
    protected Label lbl_IsSMS3_new_data;
    protected Label lbl_IsEmergency3_new_data;
    protected Label lbl_IsStudentRelated3_new_data;
    protected Label lbl_IsGeneralInfo3_new_data;
    protected Label lbl_phone4_new_data;
    protected Label lbl_phone_type4_new_data;
    protected Label lbl_phone_description4_new_data;
    protected Label lbl_IsSMS4_new_data;
    protected Label lbl_IsEmergency4_new_data;
    protected Label lbl_IsStudentRelated4_new_data;
    protected Label lbl_IsGeneralInfo4_new_data;
    protected Label lbl_phone5_new_data;
    protected Label lbl_phone_type5_new_data;
    protected Label lbl_phone_description5_new_data;
    protected Label lbl_IsSMS5_new_data;
    protected Label lbl_IsEmergency5_new_data;
    protected Label lbl_IsStudentRelated5_new_data;
    protected Label lbl_IsGeneralInfo5_new_data;
    protected Label lbl_phone6_new_data;
    protected Label lbl_phone_type6_new_data;
    protected Label lbl_phone_description6_new_data;
    protected Label lbl_IsSMS6_new_data;
    protected Label lbl_IsEmergency6_new_data;
    protected Label lbl_IsStudentRelated6_new_data;
    protected Label lbl_IsGeneralInfo6_new_data;
    protected Label lbl_phone7_new_data;
    protected Label lbl_phone_type7_new_data;
    protected Label lbl_phone_description7_new_data;
    protected Label lbl_IsSMS7_new_data;
    protected Label lbl_IsEmergency7_new_data;
    protected Label lbl_IsStudentRelated7_new_data;
    protected Label lbl_IsGeneralInfo7_new_data;
    protected Label lbl_phone8_new_data;
    protected Label lbl_phone_type8_new_data;
    protected Label lbl_phone_description8_new_data;
    protected Label lbl_IsSMS8_new_data;
    protected Label lbl_IsEmergency8_new_data;
    protected Label lbl_IsStudentRelated8_new_data;
    protected Label lbl_IsGeneralInfo8_new_data;
    /// <summary>
    /// LoadEmergencyContactSubmissions enables these three buttons when at least one submission
    /// remains after the purge; it contains no code that disables them.
    /// </summary>
    protected Button btn_reject;
    protected Button btn_accept;
    protected Button btn_print;

    /// <summary>
    /// pStuRefNum and pFamRefNum are parsed with long.Parse in btn_accept_new_Click, so they must
    /// hold digits. A pFamRefNum of "0" marks a submission with no linked contact, matching the
    /// FamRefNum = 0 branch of the submissions query. As ordinary properties of the page object,
    /// they keep a value only for the request in which it is set.
    /// </summary>
    public string pStuRefNum { get; set; }
    public string pFamRefNum { get; set; }
    /// <summary>
    /// Key of the submission that the accept handler deletes in its final statement. The reject
    /// handler uses the list box selection instead.
    /// </summary>
    public int pAutoSequenceID { get; set; }

    /// <summary>
    /// Fills lbox_possible_existing with contacts whose first and last names contain the given
    /// strings. btn_accept_new_Click checks this list before it creates a new contact.
    /// </summary>
    protected void LoadPossibleExistingContacts(string firstname, string lastname)
    {
        string ContactsDB = "Contacts";
        // LIKE with % on both sides is a substring test: a first name of "an" matches any first
        // name containing "an". An empty argument gives '%%', which matches every non-NULL name,
        // while rows whose name column is NULL never match. Both inputs pass through StringCleaner
        // before being embedded in the SQL.
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum " +
                                                            ", CONCAT(IFNULL(LastName,''), ', ', IFNULL(FirstName,'')) AS ContactName " +
                                                            ", Address " +
                                                            ", Address2 " +
                                                            ", City " +
                                                            ", State " +
                                                            ", Zip " +
                                                            "FROM " + ContactsDB + " " +
                                                            "WHERE LastName LIKE '%" + Common_thread_safe.StringCleaner(lastname) + "%' " +
                                                            "AND FirstName LIKE '%" + Common_thread_safe.StringCleaner(firstname) + "%';");
        // Only ContactName and FamRefNum reach the list box, although the address columns are
        // selected too. IFNULL stops CONCAT from turning into NULL when a name part is missing, so
        // a contact with no last name shows text starting with ", ".
        lbox_possible_existing.DataTextField = "ContactName";
        lbox_possible_existing.DataValueField = "FamRefNum";
        lbox_possible_existing.DataSource = dt1;
        lbox_possible_existing.DataBind();
    }

    /// <summary>
    /// Rebuilds the pending list and deletes stale submissions from the database. When any
    /// submissions remain, it selects the oldest and enables the action buttons, then refreshes the
    /// count and the panel.
    /// </summary>
    protected void LoadEmergencyContactSubmissions()
    {
        string ContactsDB = "Contacts";
        string IncomingEmergencyContactsDB = "IncomingEmergencyContactSubmissions";
        // A submission whose StuRefNum has no row in this table is treated as stale by the loop
        // below and is permanently deleted.
        string StudentsDB = SqlTableDefinitions.GetAYearTablename("Students");

        // The first UNION branch lists submissions tied to an existing contact and names them from
        // Contacts. The second lists those with FamRefNum = 0 and names them from the submission's
        // own name fields. A submission with a nonzero FamRefNum that has no Contacts row matches
        // neither branch and is never listed. UNION drops duplicate rows, and ORDER BY DateTime
        // sorts the combined result, oldest first.
        DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT i.AutoSequenceID " +
                                                            ", i.DateTime " +
                                                            ", i.FamRefNum " +
                                                            ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactNameOriginal " +
                                                            ", s.StuRefNum " +
                                                            "FROM " + IncomingEmergencyContactsDB + " i " +
                                                            "JOIN " + ContactsDB + " c " +
                                                            "ON i.FamRefNum = c.FamRefNum " +
                                                            "LEFT JOIN " + StudentsDB + " s " +
                                                            "ON s.StuRefNum = i.StuRefNum " +
                                                            "UNION " +
                                                            "SELECT i.AutoSequenceID " +
                                                            ", i.DateTime " +
                                                            ", i.FamRefNum " +
                                                            ", CONCAT(IFNULL(i.LastName,''), ', ', IFNULL(i.FirstName,'')) AS ContactNameOriginal " +
                                                            ", s.StuRefNum " +
                                                            "FROM " + IncomingEmergencyContactsDB + " i " +
                                                            "LEFT JOIN " + StudentsDB + " s " +
                                                            "ON s.StuRefNum = i.StuRefNum " +
                                                            "WHERE i.FamRefNum = 0 " +
                                                            "ORDER BY DateTime;");

        // Collects one DELETE per stale submission so that all of them go to the database together
        // in a single call.
        string querystring34324 = "";
        for (int i = 0; i < dt1.Rows.Count; i++)
        {
            // The LEFT JOIN yields NULL StuRefNum when no student row matched, and
            // DBNull.ToString() returns an empty string, which is what the test below detects.
            string chkstu = dt1.Rows[i]["StuRefNum"].ToString();
            // The ID is read before Delete because reading fields from a row already marked
            // Deleted throws.
            int autoseqid = Convert.ToInt32(dt1.Rows[i]["AutoSequenceID"]);
            if (chkstu == "")
            {
                // For a row in the Unchanged state, Delete only marks it and leaves it in Rows, so
                // index i keeps pointing at the rows that follow. Example: with three rows where
                // the middle one is stale, the loop still visits all three. Count stays 3 until
                // AcceptChanges, then becomes 2.
                dt1.Rows[i].Delete();
                querystring34324 = querystring34324 + "DELETE FROM " + IncomingEmergencyContactsDB + " WHERE AutoSequenceID = " + autoseqid + ";";
            }
        }
        // This runs only when something was stale. AcceptChanges removes the marked rows so the
        // count and the bound list exclude them, and then the collected deletes are executed.
        if (querystring34324 != "")
        {
            dt1.AcceptChanges();
            DataAccess.RunNonQueryTransaction(querystring34324);
        }

        // When at least one submission survives, the first row, which is the oldest by DateTime,
        // is selected and Accept, Reject and Print become usable.
        if (dt1.Rows.Count > 0)
        {
            lbox_emergency_contacts.SelectedIndex = 0;
            btn_accept.Enabled = true;
            btn_reject.Enabled = true;
            btn_print.Enabled = true;
        }

        lbox_emergency_contacts.DataTextField = "ContactNameOriginal";
        lbox_emergency_contacts.DataValueField = "AutoSequenceID";
        lbox_emergency_contacts.DataSource = dt1;
        lbox_emergency_contacts.DataBind();

        // Set after AcceptChanges, so the purged submissions are not counted.
        lbl_pending_files_number.Text = dt1.Rows.Count.ToString();

        // Forces the panel to re-render with the new list, count and button states.
        update_panel_main.Update();
    }

    /// <summary>
    /// Deletes the selected submission outright, without creating or linking anything. With nothing
    /// selected, SelectedValue is empty and Convert.ToInt32 throws a FormatException before any
    /// delete runs.
    /// </summary>
    protected void btn_reject_Click(object sender, EventArgs e)
    {
        string IncomingEmergencyContactsDB = "IncomingEmergencyContactSubmissions";
        int autoseqid = Convert.ToInt32(lbox_emergency_contacts.SelectedValue);
        DataAccess.RunNonQueryTransaction("DELETE FROM " + IncomingEmergencyContactsDB + " WHERE AutoSequenceID = " + autoseqid + ";");

        // The list is rebound and its first remaining item selected before
        // LoadEmergencyContactInfo is called.
        LoadEmergencyContactSubmissions();
        LoadEmergencyContactInfo();
    }

    /// <summary>
    /// Links the submission's student to a contact and deletes the submission in one batch. When
    /// pFamRefNum is "0" and no name match is listed, it first builds a new Contacts row and up to
    /// eight phone rows from the labels.
    /// </summary>
    protected void btn_accept_new_Click(object sender, EventArgs e)
    {
        string ContactsDB = "Contacts";
        string ContactsPhonesDB = "ContactsPhones";
        string StuContactRefDB = "StuContactRef";
        string IncomingEmergencyContactsDB = "IncomingEmergencyContactSubmissions";

        // A through J start empty so that, when an existing contact is used or a phone slot is
        // blank, they add nothing to the concatenated batch sent at the end.
        string A = "";
        string B = "";
        string C = "";
        string D = "";
        string E = "";
        string F = "";
        string G = "";
        string H = "";
        string J = "";

        // "0" means the submission has no contact yet, so one must be found or built from the
        // displayed labels.
        if (pFamRefNum == "0")
        {
            long famref_num = 0;
            bool famref_num_ok = false;
            // Any entry in lbox_possible_existing counts as a possible duplicate. The user is
            // alerted, the first match is shown, and the method returns before anything is
            // written.
            if (lbox_possible_existing.Items.Count > 0)
            {
                // addScriptTags is false because the string already contains its own script tags.
                // Registering through ScriptManager lets the alert run during an UpdatePanel
                // partial postback as well.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ExistingContactScript", 
                                                        "<script language='javascript'>alert('There is an existing contact with the same name, please click Accept.'); </script>", false);
                // The selection moves from the submission list to the first matching contact
                // before LoadExistingContactInfo is called, so the user can accept against that
                // contact.
                lbox_emergency_contacts.SelectedIndex = -1;
                lbox_possible_existing.SelectedIndex = 0;
                LoadExistingContactInfo();
                return;
            }
            else
            {
                // The last three digits of lic_Number plus lic_BldgIndex; for example, 1234 + 5 =
                // 1239 gives 239.
                int slice_remainder = ((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000);
                // Tries candidate numbers in order, one query per candidate, and stops at the
                // first FamRefNum not present in Contacts. i runs from 1 to 42899, so i / 4290
                // ranges over 0 to 9 and slice_num counts down from 9 to 0. Within each slice the
                // left part i % 4290 cycles from 0 to 4289, starting at 1 in slice 9.
                for (int i = 1; i < 42900; i++)
                {
                    int slice_num_times_ten = i / 4290;
                    int slice_num = 9 - slice_num_times_ten;
                    int left_six_digits = i % 4290;
                    // right_digits is at most 99*10000 + 9*1000 + 999 = 999999, so multiplying the
                    // left part by 1,000,000 keeps the two parts apart. Worked example: with
                    // slice_remainder 239 and lic_yearAsOfFall 40, (41 % 100) * 10000 = 410000. i
                    // = 1 gives slice 9, left part 1, right 419239, and FamRefNum 1419239. i =
                    // 4290 gives slice 8, left part 0, and FamRefNum 418239.
                    int right_digits = ((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100) * 10000 + slice_num * 1000 + slice_remainder;
                    famref_num = Convert.ToInt64(left_six_digits) * 1000000 + right_digits;
                    DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + ContactsDB + " WHERE FamRefNum = " + famref_num + ";");
                    if (dt2.Rows.Count == 0)  //This number is not used by any other contact
                    {
                        famref_num_ok = true;
                        break;
                    }
                }
                // Reached only when all 42899 candidates are taken. The exception is thrown before
                // any insert is built or run.
                if (!famref_num_ok) { throw new System.Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance."); }

                // The session entry must hold a CurrentUserSettings object. Its UserName is
                // stored, quoted, in UpdateUsername.
                CurrentUserSettings st = (CurrentUserSettings)Session["currUserObject"];
                string username = "'" + Common_thread_safe.StringCleaner(st.UserName) + "'";
                // Every text field below goes through the same conversion: empty becomes the bare
                // word NULL, and anything else is cleaned and wrapped in single quotes, so each
                // value can be pasted straight into a VALUES list.
                string ContactTitle = lbl_title_new_data.Text;
                if (ContactTitle != "")
                {
                    ContactTitle = "'" + Common_thread_safe.StringCleaner(ContactTitle) + "'";
                }
                else
                {
                    ContactTitle = "NULL";
                }
                string ContactFirstName = lbl_first_name_new_data.Text;
                if (ContactFirstName != "")
                {
                    ContactFirstName = "'" + Common_thread_safe.StringCleaner(ContactFirstName) + "'";
                }
                else
                {
                    ContactFirstName = "NULL";
                }
                string ContactLastName = lbl_last_name_new_data.Text;
                if (ContactLastName != "")
                {
                    ContactLastName = "'" + Common_thread_safe.StringCleaner(ContactLastName) + "'";
                }
                else
                {
                    ContactLastName = "NULL";
                }
                string ContactAddress = lbl_address_new_data.Text;
                if (ContactAddress != "")
                {
                    ContactAddress = "'" + Common_thread_safe.StringCleaner(ContactAddress) + "'";
                }
                else
                {
                    ContactAddress = "NULL";
                }
                string ContactAddress2 = lbl_address2_new_data.Text;
                if (ContactAddress2 != "")
                {
                    ContactAddress2 = "'" + Common_thread_safe.StringCleaner(ContactAddress2) + "'";
                }
                else
                {
                    ContactAddress2 = "NULL";
                }
                string ContactCity = lbl_city_new_data.Text;
                if (ContactCity != "")
                {
                    ContactCity = "'" + Common_thread_safe.StringCleaner(ContactCity) + "'";
                }
                else
                {
                    ContactCity = "NULL";
                }
                string ContactState = lbl_state_new_data.Text;
                if (ContactState != "")
                {
                    ContactState = "'" + Common_thread_safe.StringCleaner(ContactState) + "'";
                }
                else
                {
                    ContactState = "NULL";
                }
                string ContactZip = lbl_zip_new_data.Text;
                if (ContactZip != "")
                {
                    ContactZip = "'" + Common_thread_safe.StringCleaner(ContactZip) + "'";
                }
                else
                {
                    ContactZip = "NULL";
                }
                string ContactEmail1 = lbl_email1_new_data.Text;
                if (ContactEmail1 != "")
                {
                    ContactEmail1 = "'" + Common_thread_safe.StringCleaner(ContactEmail1) + "'";
                }
                else
                {
                    ContactEmail1 = "NULL";
                }
                string ContactEmail2 = lbl_email2_new_data.Text;
                if (ContactEmail2 != "")
                {
                    ContactEmail2 = "'" + Common_thread_safe.StringCleaner(ContactEmail2) + "'";
                }
                else
                {
                    ContactEmail2 = "NULL";
                }
                string ContactEmail3 = lbl_email3_new_data.Text;
                if (ContactEmail3 != "")
                {
                    ContactEmail3 = "'" + Common_thread_safe.StringCleaner(ContactEmail3) + "'";
                }
                else
                {
                    ContactEmail3 = "NULL";
                }
                string ContactEmail4 = lbl_email4_new_data.Text;
                if (ContactEmail4 != "")
                {
                    ContactEmail4 = "'" + Common_thread_safe.StringCleaner(ContactEmail4) + "'";
                }
                else
                {
                    ContactEmail4 = "NULL";
                }
                string ContactEmail5 = lbl_email5_new_data.Text;
                if (ContactEmail5 != "")
                {
                    ContactEmail5 = "'" + Common_thread_safe.StringCleaner(ContactEmail5) + "'";
                }
                else
                {
                    ContactEmail5 = "NULL";
                }
                string ContactEmail6 = lbl_email6_new_data.Text;
                if (ContactEmail6 != "")
                {
                    ContactEmail6 = "'" + Common_thread_safe.StringCleaner(ContactEmail6) + "'";
                }
                else
                {
                    ContactEmail6 = "NULL";
                }
                string ContactEmail7 = lbl_email7_new_data.Text;
                if (ContactEmail7 != "")
                {
                    ContactEmail7 = "'" + Common_thread_safe.StringCleaner(ContactEmail7) + "'";
                }
                else
                {
                    ContactEmail7 = "NULL";
                }
                string ContactEmail8 = lbl_email8_new_data.Text;
                if (ContactEmail8 != "")
                {
                    ContactEmail8 = "'" + Common_thread_safe.StringCleaner(ContactEmail8) + "'";
                }
                else
                {
                    ContactEmail8 = "NULL";
                }
                string ContactPhone1 = lbl_phone1_new_data.Text;
                if (ContactPhone1 != "")
                {
                    ContactPhone1 = "'" + Common_thread_safe.StringCleaner(ContactPhone1) + "'";
                }
                else
                {
                    ContactPhone1 = "NULL";
                }
                string PhoneDescription1 = lbl_phone_description1_new_data.Text;
                if (PhoneDescription1 != "")
                {
                    PhoneDescription1 = "'" + Common_thread_safe.StringCleaner(PhoneDescription1) + "'";
                }
                else
                {
                    PhoneDescription1 = "NULL";
                }
                string PhoneCategory1 = lbl_phone_type1_new_data.Text;
                if (PhoneCategory1 != "")
                {
                    PhoneCategory1 = "'" + Common_thread_safe.StringCleaner(PhoneCategory1) + "'";
                }
                else
                {
                    PhoneCategory1 = "NULL";
                }

                // Each phone slot's order ID is fixed to its slot number, 1 to 8. The four flags
                // become 1 or 0 through bool-to-int conversion so they can appear as numbers in
                // the SQL.
                int PhoneOrderID1 = 1;
                int PhoneIsForSMS1 = Convert.ToInt32(Convert.ToBoolean(lbl_IsSMS1_new_data.Text));
                int PhoneIsForEmergency1 = Convert.ToInt32(Convert.ToBoolean(lbl_IsEmergency1_new_data.Text));
                int PhoneIsStudentRelated1 = Convert.ToInt32(Convert.ToBoolean(lbl_IsStudentRelated1_new_data.Text));
                int PhoneIsGeneralInfo1 = Convert.ToInt32(Convert.ToBoolean(lbl_IsGeneralInfo1_new_data.Text));
                // In the phone inserts this value is wrapped in single quotes, so the column
                // receives the four-letter text NULL rather than an SQL NULL.
                string PhoneSeqMonitorLog1 = "NULL";

                string ContactPhone2 = lbl_phone2_new_data.Text;
                if (ContactPhone2 != "")
                {
                    ContactPhone2 = "'" + Common_thread_safe.StringCleaner(ContactPhone2) + "'";
                }
                else
                {
                    ContactPhone2 = "NULL";
                }
                string PhoneDescription2 = lbl_phone_description2_new_data.Text;
                if (PhoneDescription2 != "")
                {
                    PhoneDescription2 = "'" + Common_thread_safe.StringCleaner(PhoneDescription2) + "'";
                }
                else
                {
                    PhoneDescription2 = "NULL";
                }
                string PhoneCategory2 = lbl_phone_type2_new_data.Text;
                if (PhoneCategory2 != "")
                {
                    PhoneCategory2 = "'" + Common_thread_safe.StringCleaner(PhoneCategory2) + "'";
                }
                else
                {
                    PhoneCategory2 = "NULL";
                }

                int PhoneOrderID2 = 2;
                int PhoneIsForSMS2 = Convert.ToInt32(Convert.ToBoolean(lbl_IsSMS2_new_data.Text));
                int PhoneIsForEmergency2 = Convert.ToInt32(Convert.ToBoolean(lbl_IsEmergency2_new_data.Text));
                int PhoneIsStudentRelated2 = Convert.ToInt32(Convert.ToBoolean(lbl_IsStudentRelated2_new_data.Text));
                int PhoneIsGeneralInfo2 = Convert.ToInt32(Convert.ToBoolean(lbl_IsGeneralInfo2_new_data.Text));
                string PhoneSeqMonitorLog2 = "NULL";

                string ContactPhone3 = lbl_phone3_new_data.Text;
                if (ContactPhone3 != "")
                {
                    ContactPhone3 = "'" + Common_thread_safe.StringCleaner(ContactPhone3) + "'";
                }
                else
                {
                    ContactPhone3 = "NULL";
                }
                string PhoneDescription3 = lbl_phone_description3_new_data.Text;
                if (PhoneDescription3 != "")
                {
                    PhoneDescription3 = "'" + Common_thread_safe.StringCleaner(PhoneDescription3) + "'";
                }
                else
                {
                    PhoneDescription3 = "NULL";
                }
                string PhoneCategory3 = lbl_phone_type3_new_data.Text;
                if (PhoneCategory3 != "")
                {
                    PhoneCategory3 = "'" + Common_thread_safe.StringCleaner(PhoneCategory3) + "'";
                }
                else
                {
                    PhoneCategory3 = "NULL";
                }

                int PhoneOrderID3 = 3;
                int PhoneIsForSMS3 = Convert.ToInt32(Convert.ToBoolean(lbl_IsSMS3_new_data.Text));
                int PhoneIsForEmergency3 = Convert.ToInt32(Convert.ToBoolean(lbl_IsEmergency3_new_data.Text));
                int PhoneIsStudentRelated3 = Convert.ToInt32(Convert.ToBoolean(lbl_IsStudentRelated3_new_data.Text));
                int PhoneIsGeneralInfo3 = Convert.ToInt32(Convert.ToBoolean(lbl_IsGeneralInfo3_new_data.Text));
                string PhoneSeqMonitorLog3 = "NULL";

                string ContactPhone4 = lbl_phone4_new_data.Text;
                if (ContactPhone4 != "")
                {
                    ContactPhone4 = "'" + Common_thread_safe.StringCleaner(ContactPhone4) + "'";
                }
                else
                {
                    ContactPhone4 = "NULL";
                }
                string PhoneDescription4 = lbl_phone_description4_new_data.Text;
                if (PhoneDescription4 != "")
                {
                    PhoneDescription4 = "'" + Common_thread_safe.StringCleaner(PhoneDescription4) + "'";
                }
                else
                {
                    PhoneDescription4 = "NULL";
                }
                string PhoneCategory4 = lbl_phone_type4_new_data.Text;
                if (PhoneCategory4 != "")
                {
                    PhoneCategory4 = "'" + Common_thread_safe.StringCleaner(PhoneCategory4) + "'";
                }
                else
                {
                    PhoneCategory4 = "NULL";
                }

                int PhoneOrderID4 = 4;
                int PhoneIsForSMS4 = Convert.ToInt32(Convert.ToBoolean(lbl_IsSMS4_new_data.Text));
                int PhoneIsForEmergency4 = Convert.ToInt32(Convert.ToBoolean(lbl_IsEmergency4_new_data.Text));
                int PhoneIsStudentRelated4 = Convert.ToInt32(Convert.ToBoolean(lbl_IsStudentRelated4_new_data.Text));
                int PhoneIsGeneralInfo4 = Convert.ToInt32(Convert.ToBoolean(lbl_IsGeneralInfo4_new_data.Text));
                string PhoneSeqMonitorLog4 = "NULL";

                string ContactPhone5 = lbl_phone5_new_data.Text;
                if (ContactPhone5 != "")
                {
                    ContactPhone5 = "'" + Common_thread_safe.StringCleaner(ContactPhone5) + "'";
                }
                else
                {
                    ContactPhone5 = "NULL";
                }
                string PhoneDescription5 = lbl_phone_description5_new_data.Text;
                if (PhoneDescription5 != "")
                {
                    PhoneDescription5 = "'" + Common_thread_safe.StringCleaner(PhoneDescription5) + "'";
                }
                else
                {
                    PhoneDescription5 = "NULL";
                }
                string PhoneCategory5 = lbl_phone_type5_new_data.Text;
                if (PhoneCategory5 != "")
                {
                    PhoneCategory5 = "'" + Common_thread_safe.StringCleaner(PhoneCategory5) + "'";
                }
                else
                {
                    PhoneCategory5 = "NULL";
                }

                int PhoneOrderID5 = 5;
                int PhoneIsForSMS5 = Convert.ToInt32(Convert.ToBoolean(lbl_IsSMS5_new_data.Text));
                int PhoneIsForEmergency5 = Convert.ToInt32(Convert.ToBoolean(lbl_IsEmergency5_new_data.Text));
                int PhoneIsStudentRelated5 = Convert.ToInt32(Convert.ToBoolean(lbl_IsStudentRelated5_new_data.Text));
                int PhoneIsGeneralInfo5 = Convert.ToInt32(Convert.ToBoolean(lbl_IsGeneralInfo5_new_data.Text));
                string PhoneSeqMonitorLog5 = "NULL";

                string ContactPhone6 = lbl_phone6_new_data.Text;
                if (ContactPhone6 != "")
                {
                    ContactPhone6 = "'" + Common_thread_safe.StringCleaner(ContactPhone6) + "'";
                }
                else
                {
                    ContactPhone6 = "NULL";
                }
                string PhoneDescription6 = lbl_phone_description6_new_data.Text;
                if (PhoneDescription6 != "")
                {
                    PhoneDescription6 = "'" + Common_thread_safe.StringCleaner(PhoneDescription6) + "'";
                }
                else
                {
                    PhoneDescription6 = "NULL";
                }
                string PhoneCategory6 = lbl_phone_type6_new_data.Text;
                if (PhoneCategory6 != "")
                {
                    PhoneCategory6 = "'" + Common_thread_safe.StringCleaner(PhoneCategory6) + "'";
                }
                else
                {
                    PhoneCategory6 = "NULL";
                }

                int PhoneOrderID6 = 6;
                int PhoneIsForSMS6 = Convert.ToInt32(Convert.ToBoolean(lbl_IsSMS6_new_data.Text));
                int PhoneIsForEmergency6 = Convert.ToInt32(Convert.ToBoolean(lbl_IsEmergency6_new_data.Text));
                int PhoneIsStudentRelated6 = Convert.ToInt32(Convert.ToBoolean(lbl_IsStudentRelated6_new_data.Text));
                int PhoneIsGeneralInfo6 = Convert.ToInt32(Convert.ToBoolean(lbl_IsGeneralInfo6_new_data.Text));
                string PhoneSeqMonitorLog6 = "NULL";

                string ContactPhone7 = lbl_phone7_new_data.Text;
                if (ContactPhone7 != "")
                {
                    ContactPhone7 = "'" + Common_thread_safe.StringCleaner(ContactPhone7) + "'";
                }
                else
                {
                    ContactPhone7 = "NULL";
                }
                string PhoneDescription7 = lbl_phone_description7_new_data.Text;
                if (PhoneDescription7 != "")
                {
                    PhoneDescription7 = "'" + Common_thread_safe.StringCleaner(PhoneDescription7) + "'";
                }
                else
                {
                    PhoneDescription7 = "NULL";
                }
                string PhoneCategory7 = lbl_phone_type7_new_data.Text;
                if (PhoneCategory7 != "")
                {
                    PhoneCategory7 = "'" + Common_thread_safe.StringCleaner(PhoneCategory7) + "'";
                }
                else
                {
                    PhoneCategory7 = "NULL";
                }

                int PhoneOrderID7 = 7;
                int PhoneIsForSMS7 = Convert.ToInt32(Convert.ToBoolean(lbl_IsSMS7_new_data.Text));
                int PhoneIsForEmergency7 = Convert.ToInt32(Convert.ToBoolean(lbl_IsEmergency7_new_data.Text));
                int PhoneIsStudentRelated7 = Convert.ToInt32(Convert.ToBoolean(lbl_IsStudentRelated7_new_data.Text));
                int PhoneIsGeneralInfo7 = Convert.ToInt32(Convert.ToBoolean(lbl_IsGeneralInfo7_new_data.Text));
                string PhoneSeqMonitorLog7 = "NULL";

                string ContactPhone8 = lbl_phone8_new_data.Text;
                if (ContactPhone8 != "")
                {
                    ContactPhone8 = "'" + Common_thread_safe.StringCleaner(ContactPhone8) + "'";
                }
                else
                {
                    ContactPhone8 = "NULL";
                }
                string PhoneDescription8 = lbl_phone_description8_new_data.Text;
                if (PhoneDescription8 != "")
                {
                    PhoneDescription8 = "'" + Common_thread_safe.StringCleaner(PhoneDescription8) + "'";
                }
                else
                {
                    PhoneDescription8 = "NULL";
                }
                string PhoneCategory8 = lbl_phone_type8_new_data.Text;
                if (PhoneCategory8 != "")
                {
                    PhoneCategory8 = "'" + Common_thread_safe.StringCleaner(PhoneCategory8) + "'";
                }
                else
                {
                    PhoneCategory8 = "NULL";
                }

                int PhoneOrderID8 = 8;
                int PhoneIsForSMS8 = Convert.ToInt32(Convert.ToBoolean(lbl_IsSMS8_new_data.Text));
                int PhoneIsForEmergency8 = Convert.ToInt32(Convert.ToBoolean(lbl_IsEmergency8_new_data.Text));
                int PhoneIsStudentRelated8 = Convert.ToInt32(Convert.ToBoolean(lbl_IsStudentRelated8_new_data.Text));
                int PhoneIsGeneralInfo8 = Convert.ToInt32(Convert.ToBoolean(lbl_IsGeneralInfo8_new_data.Text));
                string PhoneSeqMonitorLog8 = "NULL";

                // The contact row goes first in the batch, ahead of the phone and link rows that
                // carry the same famref_num. ParentPassword and LastStuRegistrationDate are left
                // NULL, and UpdateDate comes from the database's NOW().
                A = "INSERT INTO " + ContactsDB + " (FamRefNum, Title, FirstName, LastName, Address, Address2, City, State, Zip, Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8, " +
                                 "ParentPassword, LastStuRegistrationDate, UpdateUsername, UpdateDate) " +
                                 "VALUES (" + famref_num + ", " + ContactTitle + ", " + ContactFirstName + ", " + ContactLastName + ", " + ContactAddress + ", " + ContactAddress2 + ", " + ContactCity + ", " + ContactState + ", " + ContactZip + ", " + ContactEmail1 + ", " + ContactEmail2 + ", " + ContactEmail3 + ", " + ContactEmail4 + ", " + ContactEmail5 + ", " + ContactEmail6 + ", " + ContactEmail7 + ", " + ContactEmail8 + ", NULL, NULL, " + username + ", NOW());";
                // A phone slot is written only when its number or its description is non-empty. A
                // slot with only a type or flags set is dropped. These inserts give no column
                // list, so the value order must match the ContactsPhones column order exactly:
                // famref_num, slot, order ID, category, number, description, the four flags, then
                // the log text.
                if (ContactPhone1 != "NULL" || PhoneDescription1 != "NULL")
                {
                    B = "INSERT INTO " + ContactsPhonesDB + " VALUES(" + famref_num + ", 1, " + PhoneOrderID1 + ", " + PhoneCategory1 + ", " + ContactPhone1 + ", " + PhoneDescription1 + ", " + PhoneIsForSMS1 + ", " + PhoneIsForEmergency1 + ", " + PhoneIsStudentRelated1 + ", " + PhoneIsGeneralInfo1 + ", '" + PhoneSeqMonitorLog1 + "');";
                }
                if (ContactPhone2 != "NULL" || PhoneDescription2 != "NULL")
                {
                    C = "INSERT INTO " + ContactsPhonesDB + " VALUES(" + famref_num + ", 2, " + PhoneOrderID2 + ", " + PhoneCategory2 + ", " + ContactPhone2 + ", " + PhoneDescription2 + ", " + PhoneIsForSMS2 + ", " + PhoneIsForEmergency2 + ", " + PhoneIsStudentRelated2 + ", " + PhoneIsGeneralInfo2 + ", '" + PhoneSeqMonitorLog2 + "');";
                }
                if (ContactPhone3 != "NULL" || PhoneDescription3 != "NULL")
                {
                    D = "INSERT INTO " + ContactsPhonesDB + " VALUES(" + famref_num + ", 3, " + PhoneOrderID3 + ", " + PhoneCategory3 + ", " + ContactPhone3 + ", " + PhoneDescription3 + ", " + PhoneIsForSMS3 + ", " + PhoneIsForEmergency3 + ", " + PhoneIsStudentRelated3 + ", " + PhoneIsGeneralInfo3 + ", '" + PhoneSeqMonitorLog3 + "');";
                }
                if (ContactPhone4 != "NULL" || PhoneDescription4 != "NULL")
                {
                    E = "INSERT INTO " + ContactsPhonesDB + " VALUES(" + famref_num + ", 4, " + PhoneOrderID4 + ", " + PhoneCategory4 + ", " + ContactPhone4 + ", " + PhoneDescription4 + ", " + PhoneIsForSMS4 + ", " + PhoneIsForEmergency4 + ", " + PhoneIsStudentRelated4 + ", " + PhoneIsGeneralInfo4 + ", '" + PhoneSeqMonitorLog4 + "');";
                }
                if (ContactPhone5 != "NULL" || PhoneDescription5 != "NULL")
                {
                    F = "INSERT INTO " + ContactsPhonesDB + " VALUES(" + famref_num + ", 5, " + PhoneOrderID5 + ", " + PhoneCategory5 + ", " + ContactPhone5 + ", " + PhoneDescription5 + ", " + PhoneIsForSMS5 + ", " + PhoneIsForEmergency5 + ", " + PhoneIsStudentRelated5 + ", " + PhoneIsGeneralInfo5 + ", '" + PhoneSeqMonitorLog5 + "');";
                }
                if (ContactPhone6 != "NULL" || PhoneDescription6 != "NULL")
                {
                    G = "INSERT INTO " + ContactsPhonesDB + " VALUES(" + famref_num + ", 6, " + PhoneOrderID6 + ", " + PhoneCategory6 + ", " + ContactPhone6 + ", " + PhoneDescription6 + ", " + PhoneIsForSMS6 + ", " + PhoneIsForEmergency6 + ", " + PhoneIsStudentRelated6 + ", " + PhoneIsGeneralInfo6 + ", '" + PhoneSeqMonitorLog6 + "');";
                }
                if (ContactPhone7 != "NULL" || PhoneDescription7 != "NULL")
                {
                    H = "INSERT INTO " + ContactsPhonesDB + " VALUES(" + famref_num + ", 7, " + PhoneOrderID7 + ", " + PhoneCategory7 + ", " + ContactPhone7 + ", " + PhoneDescription7 + ", " + PhoneIsForSMS7 + ", " + PhoneIsForEmergency7 + ", " + PhoneIsStudentRelated7 + ", " + PhoneIsGeneralInfo7 + ", '" + PhoneSeqMonitorLog7 + "');";
                }
                if (ContactPhone8 != "NULL" || PhoneDescription8 != "NULL")
                {
                    J = "INSERT INTO " + ContactsPhonesDB + " VALUES(" + famref_num + ", 8, " + PhoneOrderID8 + ", " + PhoneCategory8 + ", " + ContactPhone8 + ", " + PhoneDescription8 + ", " + PhoneIsForSMS8 + ", " + PhoneIsForEmergency8 + ", " + PhoneIsStudentRelated8 + ", " + PhoneIsGeneralInfo8 + ", '" + PhoneSeqMonitorLog8 + "');";
                }

                // Replacing "0" with the new number lets the shared code below link the student to
                // the contact just built.
                pFamRefNum = famref_num.ToString();
            }
        }

        // long.Parse throws on empty or non-numeric text. Both keys are parsed before any query
        // runs, so a bad key stops the accept with nothing written.
        long stuRefNumValue = long.Parse(pStuRefNum);
        long famRefNumValue = long.Parse(pFamRefNum);
        // The next FamilyNumber is the student's highest existing one plus 1; existing values 1
        // and 2 give 3. This read runs before the batch. When the student has no StuContactRef
        // rows, MAX returns NULL, and Convert.ToInt32 on DBNull throws an InvalidCastException.
        int FamilyNumber = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT MAX(FamilyNumber) AS MAX_FamilyNumber FROM " + StuContactRefDB + " WHERE StuRefNum = " + stuRefNumValue + ";").Rows[0]["MAX_FamilyNumber"]) + 1;
        // The link row is marked used, excluded from reports and mailings, given RecordType 3 and
        // a NULL Description.
        string D1 = "INSERT INTO " + StuContactRefDB + " (StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, IsIncludeInMailings, RecordType, Description, UpdateDate) " +
        "VALUES (" + stuRefNumValue + ", " + FamilyNumber + ", " + famRefNumValue + ", 1, 0, 0, 3, NULL, NOW());";

        // Deletes by pAutoSequenceID, not by the list box selection, so that property must
        // identify the submission being accepted.
        string E1 = "DELETE FROM " + IncomingEmergencyContactsDB + " WHERE AutoSequenceID = " + pAutoSequenceID + ";";

        // Sent as one call, in the order contact, phones, link, then submission delete. For a
        // submission that already had a contact, only D1 and E1 contribute text.
        DataAccess.RunNonQueryTransaction(A + B + C + D + E + F + G + H + J + D1 + E1);
        // The list is rebuilt first so its first remaining submission is selected before
        // LoadEmergencyContactInfo is called.
        LoadEmergencyContactSubmissions();
        LoadEmergencyContactInfo();
    }
}
