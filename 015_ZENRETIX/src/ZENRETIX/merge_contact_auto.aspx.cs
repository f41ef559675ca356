/*
 * Lets a user who holds privilege 8 pick a primary contact and a second contact, view both side by
 * side with their details and their linked students from every school year, and fold the second
 * contact into the first. The manual merge in btn_merge_Click deletes the second contact and its
 * phones, then points student links and per-year lunch and fee transaction rows at the primary
 * FamRefNum in a single RunNonQueryTransaction call, and writes a log line. findContactDupes runs
 * the same merge automatically across the whole contact table. It treats two contacts as
 * duplicates when their names and validated address parts match, and first copies the duplicate's
 * values into the primary's empty email and phone slots. The two selected FamRefNums live in
 * ViewState through pFamRefNum and pFamRefNum_dupe, so they survive postbacks. Picking a primary
 * resets the duplicate side, and the merge button is enabled only when a non-empty duplicate is
 * picked.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using Telerik.Web.UI;
using TelmeLio;
using PrireTia;
using TalveLia;
using GalmeNia;
using ZENRETIXAddressValidation;
using MySql.Data;
using System.Web;

namespace ZENRETIX
{
    public partial class merge_contact_auto : System.Web.UI.Page
    {
        // external control initialization
        protected progress ucProgress;
        // main web controls
        protected UpdatePanel update_panel_contact;
        /// <summary>
        /// Every control on this page comes in a pair: the plain name belongs to the primary
        /// contact and the _dupe name is the matching control for the contact to be merged into it.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_find;
        protected System.Web.UI.WebControls.Label lbl_find_dupe;
        /// <summary>
        /// Search box for the primary contact; its items are filled on demand by
        /// wc_contacts_ItemsRequested, and each item's value is a FamRefNum, which
        /// wc_contacts_ValueChanged copies into pFamRefNum.
        /// </summary>
        protected RadComboBox wc_contacts;
        /// <summary>
        /// Search box for the duplicate contact; wc_contacts_dupe_ItemsRequested fills it and
        /// leaves out the current primary FamRefNum, so the primary cannot be offered as its own
        /// duplicate.
        /// </summary>
        protected RadComboBox wc_contacts_dupe;
        protected System.Web.UI.WebControls.Panel pnl_main;
        protected System.Web.UI.WebControls.Label lbl_students_with_contact;
        protected System.Web.UI.WebControls.Label lbl_students_with_contact_dupe;
        /// <summary>
        /// Lists the students linked to the primary contact across all school years; each item's
        /// text is the StudentNameGrade label and its value is the StuRefNum.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbox_students;
        /// <summary>
        /// Same list for the duplicate contact; LoadContacts_dupe clears it by binding an empty
        /// table.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbox_students_dupe;
        protected System.Web.UI.WebControls.Label lbl_title;
        protected System.Web.UI.WebControls.Label lbl_title_data;
        /// <summary>
        /// Receives the FamRefNum column of the row that LoadContactInfo loads.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdn_FamRefNum;
        protected System.Web.UI.WebControls.Label lbl_title_dupe;
        protected System.Web.UI.WebControls.Label lbl_title_data_dupe;
        protected System.Web.UI.WebControls.HiddenField hdn_FamRefNum_dupe;
        /// <summary>
        /// Each field has a caption label and a _data label; LoadContactInfo and
        /// LoadContactInfo_dupe fill only the _data labels from the contact row.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_first_name;
        protected System.Web.UI.WebControls.Label lbl_first_name_data;
        protected System.Web.UI.WebControls.Label lbl_first_name_dupe;
        protected System.Web.UI.WebControls.Label lbl_first_name_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_last_name;
        protected System.Web.UI.WebControls.Label lbl_last_name_data;
        protected System.Web.UI.WebControls.Label lbl_last_name_dupe;
        protected System.Web.UI.WebControls.Label lbl_last_name_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_address;
        protected System.Web.UI.WebControls.Label lbl_address_data;
        protected System.Web.UI.WebControls.Label lbl_address_dupe;
        protected System.Web.UI.WebControls.Label lbl_address_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_address2;
        protected System.Web.UI.WebControls.Label lbl_address2_data;
        protected System.Web.UI.WebControls.Label lbl_address2_dupe;
        protected System.Web.UI.WebControls.Label lbl_address2_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_city;
        protected System.Web.UI.WebControls.Label lbl_city_data;
        protected System.Web.UI.WebControls.Label lbl_city_dupe;
        protected System.Web.UI.WebControls.Label lbl_city_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_state;
        protected System.Web.UI.WebControls.Label lbl_state_data;
        protected System.Web.UI.WebControls.Label lbl_state_dupe;
        protected System.Web.UI.WebControls.Label lbl_state_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_zip;
        protected System.Web.UI.WebControls.Label lbl_zip_data;
        protected System.Web.UI.WebControls.Label lbl_zip_dupe;
        protected System.Web.UI.WebControls.Label lbl_zip_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_password;
        protected System.Web.UI.WebControls.Label lbl_password_data;
        protected System.Web.UI.WebControls.Label lbl_password_dupe;
        protected System.Web.UI.WebControls.Label lbl_password_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_email1;
        protected System.Web.UI.WebControls.Label lbl_email1_data;
        protected System.Web.UI.WebControls.Label lbl_email1_dupe;
        protected System.Web.UI.WebControls.Label lbl_email1_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_email2;
        protected System.Web.UI.WebControls.Label lbl_email2_data;
        protected System.Web.UI.WebControls.Label lbl_email2_dupe;
        protected System.Web.UI.WebControls.Label lbl_email2_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_email3;
        protected System.Web.UI.WebControls.Label lbl_email3_data;
        protected System.Web.UI.WebControls.Label lbl_email3_dupe;
        protected System.Web.UI.WebControls.Label lbl_email3_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_email4;
        protected System.Web.UI.WebControls.Label lbl_email4_data;
        protected System.Web.UI.WebControls.Label lbl_email4_dupe;
        protected System.Web.UI.WebControls.Label lbl_email4_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_email5;
        protected System.Web.UI.WebControls.Label lbl_email5_data;
        protected System.Web.UI.WebControls.Label lbl_email5_dupe;
        protected System.Web.UI.WebControls.Label lbl_email5_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_email6;
        protected System.Web.UI.WebControls.Label lbl_email6_data;
        protected System.Web.UI.WebControls.Label lbl_email6_dupe;
        protected System.Web.UI.WebControls.Label lbl_email6_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_email7;
        protected System.Web.UI.WebControls.Label lbl_email7_data;
        protected System.Web.UI.WebControls.Label lbl_email7_dupe;
        protected System.Web.UI.WebControls.Label lbl_email7_data_dupe;
        protected System.Web.UI.WebControls.Label lbl_email8;
        protected System.Web.UI.WebControls.Label lbl_email8_data;
        protected System.Web.UI.WebControls.Label lbl_email8_dupe;
        protected System.Web.UI.WebControls.Label lbl_email8_data_dupe;
        /// <summary>
        /// Phone slots 1 to 8 each have a number label and a description label, matching the
        /// Phone_Number_n and Phone_Description_n columns of the contact row.
        /// </summary>
        protected System.Web.UI.WebControls.Label lbl_phone_1;
        protected System.Web.UI.WebControls.Label lbl_phone_data_1;
        protected System.Web.UI.WebControls.Label lbl_phone_1_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_data_1_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_1;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_1;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_1_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_1_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_2;
        protected System.Web.UI.WebControls.Label lbl_phone_data_2;
        protected System.Web.UI.WebControls.Label lbl_phone_2_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_data_2_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_2;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_2;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_2_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_2_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_3;
        protected System.Web.UI.WebControls.Label lbl_phone_data_3;
        protected System.Web.UI.WebControls.Label lbl_phone_3_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_data_3_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_3;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_3;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_3_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_3_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_4;
        protected System.Web.UI.WebControls.Label lbl_phone_data_4;
        protected System.Web.UI.WebControls.Label lbl_phone_4_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_data_4_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_4;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_4;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_4_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_4_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_5;
        protected System.Web.UI.WebControls.Label lbl_phone_data_5;
        protected System.Web.UI.WebControls.Label lbl_phone_5_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_data_5_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_5;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_5;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_5_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_5_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_6;
        protected System.Web.UI.WebControls.Label lbl_phone_data_6;
        protected System.Web.UI.WebControls.Label lbl_phone_6_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_data_6_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_6;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_6;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_6_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_6_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_7;
        protected System.Web.UI.WebControls.Label lbl_phone_data_7;
        protected System.Web.UI.WebControls.Label lbl_phone_7_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_data_7_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_7;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_7;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_7_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_7_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_8;
        protected System.Web.UI.WebControls.Label lbl_phone_data_8;
        protected System.Web.UI.WebControls.Label lbl_phone_8_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_data_8_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_8;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_8;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_8_dupe;
        protected System.Web.UI.WebControls.Label lbl_phone_desc_data_8_dupe;
        /// <summary>
        /// Disabled by Page_Load and LoadContacts_dupe, and enabled only by
        /// wc_contacts_dupe_ValueChanged when a non-empty duplicate is chosen.
        /// </summary>
        protected System.Web.UI.WebControls.Button btn_merge;

        /// <summary>
        /// FamRefNum of the primary contact, kept in ViewState so it survives postbacks. The getter
        /// returns an empty string when nothing is stored, which is why callers test against ""
        /// rather than null.
        /// </summary>
        public string pFamRefNum
        {
            get
            {
                // The cast holds because only the setter below writes this key, and it always
                // stores a string.
                string value = (string)ViewState["FamRefNum"];
                return value != null ? value : string.Empty;
            }
            set { ViewState["FamRefNum"] = value; }
        }

        /// <summary>
        /// FamRefNum of the contact to be merged away, stored in ViewState in the same way;
        /// LoadContacts_dupe sets it back to "" whenever the primary changes.
        /// </summary>
        public string pFamRefNum_dupe
        {
            get
            {
                string value = (string)ViewState["FamRefNum_dupe"];
                return value != null ? value : string.Empty;
            }
            set { ViewState["FamRefNum_dupe"] = value; }
        }

        /// <summary>
        /// Runs its setup on the first request only; on postbacks the selections and labels come
        /// back from ViewState and the event handlers do the work.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Privilege 8 is required for this page; the single-argument Redirect ends the
                // response, so a user without it never reaches the loading below.
                if (!CurrentUserSettings.GetCurrentUserPriv(8))
                {
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }

                // load control values
                pFamRefNum = (string)LoadContacts();

                // Must run after pFamRefNum is set: it clears every duplicate-side label, empties
                // the duplicate student list and disables the merge button.
                LoadContacts_dupe();

                // Pre-selects the default primary contact; when the contact table is empty
                // pFamRefNum is "" and the block below is skipped.
                wc_contacts.SelectedValue = pFamRefNum;
                // LoadContactInfo reads Rows[0] of the contact lookup, so it is only called once a
                // contact value is present.
                if (wc_contacts.SelectedValue != "")
                {
                    LoadContactInfo();
                }
                // Nothing can be merged until a duplicate is chosen in wc_contacts_dupe.
                btn_merge.Enabled = false;

                wc_contacts.Focus();
                // The contact controls sit inside this update panel, so it is refreshed after they
                // are set.
                update_panel_contact.Update();
                
            }
        }

        /// <summary>
        /// Returns the FamRefNum of the first row that Contact.LoadContacts returns, or "" when
        /// there are no contacts. Page_Load uses it as the default primary; btn_merge_Click calls
        /// it but discards the result, so pFamRefNum stays as it was.
        /// </summary>
        protected string LoadContacts()
        {
            DataTable db = Contact.LoadContacts();
            if (db.Rows.Count > 0)
            {
                // Which contact comes first depends on the ordering inside Contact.LoadContacts.
                return (db.Rows[0]["FamRefNum"]).ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Automatic merge over every contact. For each contact it validates the address and
        /// queries for other contacts whose name and validated address contain the same text. It
        /// then confirms each candidate with exact equality and merges every confirmed duplicate
        /// into the current contact. The merged contact's blank emails and phones are filled from
        /// the duplicate first, and the database writes follow the same pattern as btn_merge_Click.
        /// </summary>
        protected void findContactDupes(object sender, EventArgs e)
        {       
            //variables
            string contact_table = "Contacts";
            // Phone numbers are stored as rows in this table, keyed by FamRefNum and a slot ID
            // from 1 to 8.
            string contact_phone_table = "ContactsPhones";
            // Links between students and contacts; repointing FamRefNum in this table moves
            // students from the duplicate to the surviving contact.
            string student_contact_table = "StuContactRef";

            // This cached copy of the phone table is only used to decide whether a phone slot
            // already has a row (update) or needs one (insert). It is reloaded after each merge,
            // so slots written by one merge count as existing for the next.
            DataTable dbPhone = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + contact_phone_table + ";");//only need to phone numbers once to make comparisons to the database
            //convert families into objects that can be looped through later
            DataTable dbContacts = Contact.LoadContacts();
            // The bound is re-read on every pass, and dbContacts is replaced after each merge, so
            // contacts deleted by a merge drop out of later passes.
            for (int m = 0; m < dbContacts.Rows.Count; m++)
            {
                //variables
                string pFamRefNum = dbContacts.Rows[m]["FamRefNum"].ToString();//this family
                // Inside this loop pFamRefNum is the local declared just above, which hides the
                // ViewState property, so the queries and writes below use the contact being
                // scanned and not the one picked on screen. Rows[0] is read, so each listed
                // contact is expected to have an info row.
                DataTable dbInfo = Contact.LoadContactInfo(pFamRefNum);
                // Names, street, zip and city are trimmed and upper-cased so that the exact
                // comparison later ignores case and stray spaces. For example, " Smith " and
                // "SMITH" both become "SMITH".
                string thisAddress = dbInfo.Rows[0]["Address"].ToString().Trim().ToUpper();
                string thisFirstName = dbInfo.Rows[0]["FirstName"].ToString().Trim().ToUpper();
                string thisLastName = dbInfo.Rows[0]["LastName"].ToString().Trim().ToUpper();
                string thisZip = dbInfo.Rows[0]["Zip"].ToString().Trim().ToUpper();
                string thisCity = dbInfo.Rows[0]["City"].ToString().Trim().ToUpper();
                // State, emails and phones are kept exactly as stored, because they are only
                // copied into blank slots and never compared.
                string thisState = dbInfo.Rows[0]["State"].ToString();
                string thisEmail = dbInfo.Rows[0]["Email"].ToString();
                string thisEmail2 = dbInfo.Rows[0]["Email2"].ToString();
                string thisEmail3 = dbInfo.Rows[0]["Email3"].ToString();
                string thisEmail4 = dbInfo.Rows[0]["Email4"].ToString();
                string thisEmail5 = dbInfo.Rows[0]["Email5"].ToString();
                string thisEmail6 = dbInfo.Rows[0]["Email6"].ToString();
                string thisEmail7 = dbInfo.Rows[0]["Email7"].ToString();
                string thisEmail8 = dbInfo.Rows[0]["Email8"].ToString();
                // Each phone number is read together with its description, because the merge
                // copies the pair as a unit.
                string thisPhone1 = dbInfo.Rows[0]["Phone_Number_1"].ToString();
                string thisPhone1desc = dbInfo.Rows[0]["Phone_Description_1"].ToString();
                string thisPhone2 = dbInfo.Rows[0]["Phone_Number_2"].ToString();
                string thisPhone2desc = dbInfo.Rows[0]["Phone_Description_2"].ToString();
                string thisPhone3 = dbInfo.Rows[0]["Phone_Number_3"].ToString();
                string thisPhone3desc = dbInfo.Rows[0]["Phone_Description_3"].ToString();
                string thisPhone4 = dbInfo.Rows[0]["Phone_Number_4"].ToString();
                string thisPhone4desc = dbInfo.Rows[0]["Phone_Description_4"].ToString();
                string thisPhone5 = dbInfo.Rows[0]["Phone_Number_5"].ToString();
                string thisPhone5desc = dbInfo.Rows[0]["Phone_Description_5"].ToString();
                string thisPhone6 = dbInfo.Rows[0]["Phone_Number_6"].ToString();
                string thisPhone6desc = dbInfo.Rows[0]["Phone_Description_6"].ToString();
                string thisPhone7 = dbInfo.Rows[0]["Phone_Number_7"].ToString();
                string thisPhone7desc = dbInfo.Rows[0]["Phone_Description_7"].ToString();
                string thisPhone8 = dbInfo.Rows[0]["Phone_Number_8"].ToString();
                string thisPhone8desc = dbInfo.Rows[0]["Phone_Description_8"].ToString();

                // The object created here is replaced at once by the result of ValidateAddress on
                // the next line.
                ZENRETIXAddressValidation.AddressValidation.Address validateAddress = new ZENRETIXAddressValidation.AddressValidation.Address();
                validateAddress = ZENRETIXAddressValidation.AddressValidation.ValidateAddress(thisAddress, thisCity, thisState, thisZip);            
               
                // These validated street, city and zip values feed the substring filters of the
                // candidate query below and the exact comparison against each candidate. The raw
                // thisZip and thisCity are the values that get written back in the contact update.
                string thisAddress2 = validateAddress.Address2.ToString();
                string thisCity2 = validateAddress.City.ToString();
                string thisZip2 = validateAddress.Zip.ToString();


                //sql - get the family references for all contacts that match in name and address
                DataTable db = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT c.FamRefNum , CONCAT(c.LastName, ', ', IFNULL(c.FirstName, '')) AS ContactName " +
                    "FROM " + contact_table + " c " +
                    "WHERE c.LastName LIKE '%" + Common_thread_safe.StringCleaner(thisLastName) + "%' " +
                    "AND c.FirstName LIKE '%" + Common_thread_safe.StringCleaner(thisFirstName) + "%' " +
                    "AND c.Address LIKE '%" + Common_thread_safe.StringCleaner(thisAddress2) + "%' " +
                    "AND c.City LIKE '%" + Common_thread_safe.StringCleaner(thisCity2) + "%' " +
                    "AND c.Zip LIKE '%" + Common_thread_safe.StringCleaner(thisZip2) + "%' " +
                    "AND NOT c.FamRefNum= '" + Common_thread_safe.StringCleaner(pFamRefNum) + "' " +
                    "ORDER BY REPLACE(c.LastName, '''', ''), c.FirstName;");
            
                //loop through each match
                for (int j = 0; j < db.Rows.Count; j++)
                {
                    //variables
                    string dupeFamRefNum = db.Rows[j]["FamRefNum"].ToString();
                    // The query matches with LIKE '%...%', which is a substring test, so it can
                    // return broader candidates. For example, a last name of SMITH also finds
                    // SMITHSON. Each candidate is therefore reloaded and normalized in the same
                    // way as the current contact, so the exact check below can discard such near
                    // misses.
                    DataTable dupeInfo = Contact.LoadContactInfo(dupeFamRefNum);
                    string dupeAddress = dupeInfo.Rows[0]["Address"].ToString().Trim().ToUpper();
                    string dupeFirstName = dupeInfo.Rows[0]["FirstName"].ToString().Trim().ToUpper();
                    string dupeLastName = dupeInfo.Rows[0]["LastName"].ToString().Trim().ToUpper();
                    string dupeZip = dupeInfo.Rows[0]["Zip"].ToString().Trim().ToUpper();
                    string dupeCity = dupeInfo.Rows[0]["City"].ToString().Trim().ToUpper();
                    string dupeState = dupeInfo.Rows[0]["State"].ToString();
                    string dupeEmail = dupeInfo.Rows[0]["Email"].ToString();
                    string dupeEmail2 = dupeInfo.Rows[0]["Email2"].ToString();
                    string dupeEmail3 = dupeInfo.Rows[0]["Email3"].ToString();
                    string dupeEmail4 = dupeInfo.Rows[0]["Email4"].ToString();
                    string dupeEmail5 = dupeInfo.Rows[0]["Email5"].ToString();
                    string dupeEmail6 = dupeInfo.Rows[0]["Email6"].ToString();
                    string dupeEmail7 = dupeInfo.Rows[0]["Email7"].ToString();
                    string dupeEmail8 = dupeInfo.Rows[0]["Email8"].ToString();
                    string dupePhone1 = dupeInfo.Rows[0]["Phone_Number_1"].ToString();
                    string dupePhone1desc = dupeInfo.Rows[0]["Phone_Description_1"].ToString();
                    string dupePhone2 = dupeInfo.Rows[0]["Phone_Number_2"].ToString();
                    string dupePhone2desc = dupeInfo.Rows[0]["Phone_Description_2"].ToString();
                    string dupePhone3 = dupeInfo.Rows[0]["Phone_Number_3"].ToString();
                    string dupePhone3desc = dupeInfo.Rows[0]["Phone_Description_3"].ToString();
                    string dupePhone4 = dupeInfo.Rows[0]["Phone_Number_4"].ToString();
                    string dupePhone4desc = dupeInfo.Rows[0]["Phone_Description_4"].ToString();
                    string dupePhone5 = dupeInfo.Rows[0]["Phone_Number_5"].ToString();
                    string dupePhone5desc = dupeInfo.Rows[0]["Phone_Description_5"].ToString();
                    string dupePhone6 = dupeInfo.Rows[0]["Phone_Number_6"].ToString();
                    string dupePhone6desc = dupeInfo.Rows[0]["Phone_Description_6"].ToString();
                    string dupePhone7 = dupeInfo.Rows[0]["Phone_Number_7"].ToString();
                    string dupePhone7desc = dupeInfo.Rows[0]["Phone_Description_7"].ToString();
                    string dupePhone8 = dupeInfo.Rows[0]["Phone_Number_8"].ToString();
                    string dupePhone8desc = dupeInfo.Rows[0]["Phone_Description_8"].ToString();

                    // The candidate address goes through the same validation so that both sides
                    // are compared in the same normalized form.
                    ZENRETIXAddressValidation.AddressValidation.Address dupeValidateAddress = new ZENRETIXAddressValidation.AddressValidation.Address();
                    dupeValidateAddress = ZENRETIXAddressValidation.AddressValidation.ValidateAddress(dupeAddress, dupeCity, dupeState, dupeZip);

                    string dupeAddress2 = dupeValidateAddress.Address2.ToString();
                    string dupeCity2 = dupeValidateAddress.City.ToString();
                    string dupeZip2 = dupeValidateAddress.Zip.ToString();

                    Boolean match_found = false;

                    // A duplicate needs equal first name, last name, validated street, validated
                    // city and validated zip. State and the raw street are not part of the test.
                    if (thisFirstName == dupeFirstName && thisLastName == dupeLastName && thisAddress2 == dupeAddress2 && thisCity2 == dupeCity2 && thisZip2 == dupeZip2)
                    {
                        match_found = true;
                    }

                    if (match_found == true)//merge the families if parameters are met
                    {
                        ////Begin the merge///////////

                        //Fill in blank fields in original family with info from the duplicate family if one is present
                        if (string.IsNullOrEmpty(thisState)) { thisState = dupeState; }
                        // Each of the eight email slots is filled only when the surviving
                        // contact's slot is empty, and only from the duplicate's slot with the
                        // same number. For example, if Email2 is "" here and the duplicate's
                        // Email2 holds an address, that address is kept; if both hold addresses,
                        // the duplicate's one is dropped. Filled values stay in these locals, so a
                        // later duplicate in the same loop can only fill the slots that are still
                        // empty.
                        if (string.IsNullOrEmpty(thisEmail)) { thisEmail = dupeEmail; }
                        if (string.IsNullOrEmpty(thisEmail2)) { thisEmail2 = dupeEmail2; }
                        if (string.IsNullOrEmpty(thisEmail3)) { thisEmail3 = dupeEmail3; }
                        if (string.IsNullOrEmpty(thisEmail4)) { thisEmail4 = dupeEmail4; }
                        if (string.IsNullOrEmpty(thisEmail5)) { thisEmail5 = dupeEmail5; }
                        if (string.IsNullOrEmpty(thisEmail6)) { thisEmail6 = dupeEmail6; }
                        if (string.IsNullOrEmpty(thisEmail7)) { thisEmail7 = dupeEmail7; }
                        if (string.IsNullOrEmpty(thisEmail8)) { thisEmail8 = dupeEmail8; }
                        // The description travels with the number and the test looks only at the
                        // number. So an empty Phone_Number_1 with a description of its own takes
                        // both the number and the description from the duplicate, even when the
                        // duplicate's values are empty too.
                        if (string.IsNullOrEmpty(thisPhone1)) { thisPhone1 = dupePhone1; thisPhone1desc = dupePhone1desc; }
                        if (string.IsNullOrEmpty(thisPhone2)) { thisPhone2 = dupePhone2; thisPhone2desc = dupePhone2desc; }
                        if (string.IsNullOrEmpty(thisPhone3)) { thisPhone3 = dupePhone3; thisPhone3desc = dupePhone3desc; }
                        if (string.IsNullOrEmpty(thisPhone4)) { thisPhone4 = dupePhone4; thisPhone4desc = dupePhone4desc; }
                        if (string.IsNullOrEmpty(thisPhone5)) { thisPhone5 = dupePhone5; thisPhone5desc = dupePhone5desc; }
                        if (string.IsNullOrEmpty(thisPhone6)) { thisPhone6 = dupePhone6; thisPhone6desc = dupePhone6desc; }
                        if (string.IsNullOrEmpty(thisPhone7)) { thisPhone7 = dupePhone7; thisPhone7desc = dupePhone7desc; }
                        if (string.IsNullOrEmpty(thisPhone8)) { thisPhone8 = dupePhone8; thisPhone8desc = dupePhone8desc; }
                        // The names written to the log come from the detail labels currently shown
                        // on the page, not from the rows loaded in this loop.
                        string duplicate_contact_name = lbl_last_name_data_dupe.Text + ", " + lbl_first_name_data_dupe.Text;
                        string original_contact_name = lbl_last_name_data.Text + ", " + lbl_first_name_data.Text;

                        //SQL
                        string sql_delete_contact = "DELETE FROM " + contact_table + " WHERE FamRefNum = " + dupeFamRefNum + ";";
                        // Moves every student link from the duplicate FamRefNum to the surviving
                        // one before the duplicate contact is gone.
                        string sql_update_students = "UPDATE " + student_contact_table + " SET FamRefNum = " + pFamRefNum + " WHERE FamRefNum = " + dupeFamRefNum + ";";
                        // Writes back zip, city, state and the eight emails of the surviving
                        // contact. Names, street and password are left as they are, and phones are
                        // written separately below.
                        string sql_update_contact = "UPDATE " + contact_table + " SET Zip = '" + Common_thread_safe.StringCleaner(thisZip) + "', City = '" + Common_thread_safe.StringCleaner(thisCity) + "', State = '" + Common_thread_safe.StringCleaner(thisState) + "', Email = '" + Common_thread_safe.StringCleaner(thisEmail) + "', Email2 = '" + Common_thread_safe.StringCleaner(thisEmail2) + "', Email3 = '" + Common_thread_safe.StringCleaner(thisEmail3) + "', Email4 = '" + Common_thread_safe.StringCleaner(thisEmail4) + "', Email5 = '" + Common_thread_safe.StringCleaner(thisEmail5) + "', Email6= '" + Common_thread_safe.StringCleaner(thisEmail6) + "', Email7 = '" + Common_thread_safe.StringCleaner(thisEmail7) + "', Email8 = '" + Common_thread_safe.StringCleaner(thisEmail8) + "' Where FamRefNum = '" + pFamRefNum + "';";

                        //check if records exist and update accordingly
                        if (dbPhone.Select("ID = '1' AND FamRefNum = '" + pFamRefNum + "'").Count() >= 1)
                        {
                            // Slot 1: if the cached phone table already has row ID 1 for the
                            // surviving contact, it is updated with the current number and
                            // description, even when they are empty. Otherwise a row is inserted
                            // only when a number is present. Each phone write is its own call and
                            // runs before the combined batch.
                            DataAccess.RunNonQueryTransaction("UPDATE " + contact_phone_table + " SET Number = '" + Common_thread_safe.StringCleaner(thisPhone1) + "', Description = '" + Common_thread_safe.StringCleaner(thisPhone1desc) + "' WHERE FamRefNum = '" + pFamRefNum + "' AND ID = '1';");
                        }
                        else if (!string.IsNullOrEmpty(thisPhone1))//not empty now, but it was before and the database needs updating to reflect that
                        {
                            // Reached only when no slot-1 row existed and the number is now
                            // non-empty, typically because it was just copied from the duplicate.
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_phone_table + "(FamRefNum, ID, Number, Description) Values('" + pFamRefNum + "', '1', '" + Common_thread_safe.StringCleaner(thisPhone1) + "', '" + Common_thread_safe.StringCleaner(thisPhone1desc) + "');");
                        }  
                        if (dbPhone.Select("ID = '2' AND FamRefNum = '" + pFamRefNum + "'").Count() >= 1)
                        {
                            // Slots 2 to 8 repeat slot 1's update-or-insert rule with their own
                            // ID.
                            DataAccess.RunNonQueryTransaction("UPDATE " + contact_phone_table + " SET Number = '" + Common_thread_safe.StringCleaner(thisPhone2) + "', Description = '" + Common_thread_safe.StringCleaner(thisPhone2desc) + "' WHERE FamRefNum = '" + pFamRefNum + "' AND ID = '2';");
                        }
                        else if (!string.IsNullOrEmpty(thisPhone2))//not empty now, but it was before and the database needs updating to reflect that
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_phone_table + "(FamRefNum, ID, Number, Description) Values('" + pFamRefNum + "', '2', '" + Common_thread_safe.StringCleaner(thisPhone2) + "', '" + Common_thread_safe.StringCleaner(thisPhone2desc) + "');");
                        }
                        if (dbPhone.Select("ID = '3' AND FamRefNum = '" + pFamRefNum + "'").Count() >= 1)
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + contact_phone_table + " SET Number = '" + Common_thread_safe.StringCleaner(thisPhone3) + "', Description = '" + Common_thread_safe.StringCleaner(thisPhone3desc) + "' WHERE FamRefNum = '" + pFamRefNum + "' AND ID = '3';");
                        }
                        else if (!string.IsNullOrEmpty(thisPhone3))//not empty now, but it was before and the database needs updating to reflect that
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_phone_table + "(FamRefNum, ID, Number, Description) Values('" + pFamRefNum + "', '3', '" + Common_thread_safe.StringCleaner(thisPhone3) + "', '" + Common_thread_safe.StringCleaner(thisPhone3desc) + "');");
                        }
                        if (dbPhone.Select("ID = '4' AND FamRefNum = '" + pFamRefNum + "'").Count() >= 1)
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + contact_phone_table + " SET Number = '" + Common_thread_safe.StringCleaner(thisPhone4) + "', Description = '" + Common_thread_safe.StringCleaner(thisPhone4desc) + "' WHERE FamRefNum = '" + pFamRefNum + "' AND ID = '4';");
                        }
                        else if (!string.IsNullOrEmpty(thisPhone4))//not empty now, but it was before and the database needs updating to reflect that
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_phone_table + "(FamRefNum, ID, Number, Description) Values('" + pFamRefNum + "', '4', '" + Common_thread_safe.StringCleaner(thisPhone4) + "', '" + Common_thread_safe.StringCleaner(thisPhone4desc) + "');");
                        }
                        if (dbPhone.Select("ID = '5' AND FamRefNum = '" + pFamRefNum + "'").Count() >= 1)
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + contact_phone_table + " SET Number = '" + Common_thread_safe.StringCleaner(thisPhone5) + "', Description = '" + Common_thread_safe.StringCleaner(thisPhone5desc) + "' WHERE FamRefNum = '" + pFamRefNum + "' AND ID = '5';");
                        }
                        else if (!string.IsNullOrEmpty(thisPhone5))//not empty now, but it was before and the database needs updating to reflect that
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_phone_table + "(FamRefNum, ID, Number, Description) Values('" + pFamRefNum + "', '5', '" + Common_thread_safe.StringCleaner(thisPhone5) + "', '" + Common_thread_safe.StringCleaner(thisPhone5desc) + "');");
                        }
                        if (dbPhone.Select("ID = '6' AND FamRefNum = '" + pFamRefNum + "'").Count() >= 1)
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + contact_phone_table + " SET Number = '" + Common_thread_safe.StringCleaner(thisPhone6) + "', Description = '" + Common_thread_safe.StringCleaner(thisPhone6desc) + "' WHERE FamRefNum = '" + pFamRefNum + "' AND ID = '6';");
                        }
                        else if (!string.IsNullOrEmpty(thisPhone6))//not empty now, but it was before and the database needs updating to reflect that
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_phone_table + "(FamRefNum, ID, Number, Description) Values('" + pFamRefNum + "', '6', '" + Common_thread_safe.StringCleaner(thisPhone6) + "', '" + Common_thread_safe.StringCleaner(thisPhone6desc) + "');");
                        }
                        if (dbPhone.Select("ID = '7' AND FamRefNum = '" + pFamRefNum + "'").Count() >= 1)
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + contact_phone_table + " SET Number = '" + Common_thread_safe.StringCleaner(thisPhone7) + "', Description = '" + Common_thread_safe.StringCleaner(thisPhone7desc) + "' WHERE FamRefNum = '" + pFamRefNum + "' AND ID = '7';");
                        }
                        else if (!string.IsNullOrEmpty(thisPhone7))//not empty now, but it was before and the database needs updating to reflect that
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_phone_table + "(FamRefNum, ID, Number, Description) Values('" + pFamRefNum + "', '7', '" + Common_thread_safe.StringCleaner(thisPhone7) + "', '" + Common_thread_safe.StringCleaner(thisPhone7desc) + "');");
                        }
                        if (dbPhone.Select("ID = '8' AND FamRefNum = '" + pFamRefNum + "'").Count() >= 1)
                        {
                            DataAccess.RunNonQueryTransaction("UPDATE " + contact_phone_table + " SET Number = '" + Common_thread_safe.StringCleaner(thisPhone8) + "', Description = '" + Common_thread_safe.StringCleaner(thisPhone8desc) + "' WHERE FamRefNum = '" + pFamRefNum + "' AND ID = '8';");
                        }
                        else if (!string.IsNullOrEmpty(thisPhone8))//not empty now, but it was before and the database needs updating to reflect that
                        {
                            DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_phone_table + "(FamRefNum, ID, Number, Description) Values('" + pFamRefNum + "', '8', '" + Common_thread_safe.StringCleaner(thisPhone8) + "', '" + Common_thread_safe.StringCleaner(thisPhone8desc) + "');");
                        }
                        // Delete phone numbers for old contact
                        string sql_delete_phones = "DELETE FROM " + contact_phone_table + " WHERE FamRefNum = " + dupeFamRefNum + ";";

                        //meals if they exist

                        string meals_update = "";
                        // Collects one UPDATE per year table that exists, moving lunch and fee
                        // transactions from the duplicate FamRefNum to the surviving one.
                        string fees_update = "";
                        // Covers the years 2009 to 2026 inclusive, which is 18 candidate years,
                        // and skips any year that SqlGenericFunctions reports as having no data.
                        for (int f = 2009; f <= 2026; f++)
                        {
                            if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(f)))
                            {
                                // Builds the four-digit year code from the last two digits of f
                                // and f + 1. For example, f = 2009 gives "0910" and f = 2026 gives
                                // "2627".
                                string next_schoolYr = String.Format("{0:00}{1:00}", f % 100, (f + 1) % 100);
                                // GetAYearTablename maps a base table name and a year code to that
                                // year's table name.
                                string contactLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", next_schoolYr);
                                string contactFeeTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", next_schoolYr);

                                // Only tables that actually exist get a statement, so a year with
                                // no lunch table adds nothing to meals_update.
                                if (SqlGenericFunctions.TableExists(contactLunchTransactions))
                                {
                                    // Statements are appended with their own semicolons so the
                                    // whole set can run in one batch.
                                    meals_update = meals_update + "UPDATE " + contactLunchTransactions + " SET FamRefNum = " + pFamRefNum + " WHERE FamRefNum = " + dupeFamRefNum + ";";
                                }
                                if (SqlGenericFunctions.TableExists(contactFeeTransactions))
                                {
                                    fees_update = fees_update + "UPDATE " + contactFeeTransactions + " SET FamRefNum = " + pFamRefNum + " WHERE FamRefNum = " + dupeFamRefNum + ";";
                                }
                            }
                        }//end year loop

                        //execute query
                        DataAccess.RunNonQueryTransaction(sql_delete_contact + sql_update_students + sql_delete_phones + meals_update + fees_update + sql_update_contact);

                        // The batch just run executes in this order: delete the duplicate contact,
                        // repoint student links, delete the duplicate's phones, move meal and fee
                        // rows, then update the surviving contact's fields. It runs as one call,
                        // and the entry is logged after it returns.
                        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), ("Merge Contacts - Contact: " + duplicate_contact_name + "(FamRefNum=" + dupeFamRefNum + "), was merged with contact: " + original_contact_name + "(FamRefNum=" + pFamRefNum + ")"));
                        // The same key is used on every merge, so when several merges happen in
                        // one run the alert block is registered only once.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MergeContacts", "<script language='javascript'>alert('Contacts have been merged.'); </script>", false);

                        // Both tables are reloaded so that the rest of the scan works on the
                        // post-merge data. The candidate table db for the current contact is not
                        // reloaded.
                        dbContacts = Contact.LoadContacts();
                        dbPhone = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + contact_phone_table + ";");
                    }//end if match	

                }//end loop through each match
            }//end contacts loop            
        }

        /// <summary>
        /// Resets the whole duplicate side to empty: ViewState value, student list, every detail
        /// label and the merge button. It is called whenever the primary changes or a merge
        /// completes.
        /// </summary>
        protected void LoadContacts_dupe()
        {
            DataTable dt_current_selection = Contact.LoadContacts();

            for (int i = 0; i < dt_current_selection.Rows.Count; i++)
            {
                if ((dt_current_selection.Rows[i]["FamRefNum"].ToString() == pFamRefNum))
                {
                    dt_current_selection.Rows[i].Delete();
                }
            }
            dt_current_selection.AcceptChanges();
            
            // Clearing the stored duplicate forces a new pick in wc_contacts_dupe before the
            // button can be enabled again.
            pFamRefNum_dupe = "";
            // Binding a new empty table removes the previous duplicate's students from the list.
            lbox_students_dupe.DataSource = new DataTable();
            lbox_students_dupe.DataBind();
            lbl_title_data_dupe.Text = "";
            lbl_first_name_data_dupe.Text = "";
            lbl_last_name_data_dupe.Text = "";
            lbl_address_data_dupe.Text = "";
            lbl_address2_data_dupe.Text = "";
            lbl_city_data_dupe.Text = "";
            lbl_state_data_dupe.Text = "";
            lbl_zip_data_dupe.Text = "";
            lbl_password_data_dupe.Text = "";
            lbl_email1_data_dupe.Text = "";
            lbl_email2_data_dupe.Text = "";
            lbl_email3_data_dupe.Text = "";
            lbl_email4_data_dupe.Text = "";
            lbl_email5_data_dupe.Text = "";
            lbl_email6_data_dupe.Text = "";
            lbl_email7_data_dupe.Text = "";
            lbl_email8_data_dupe.Text = "";
            lbl_phone_data_1_dupe.Text = "";
            lbl_phone_data_2_dupe.Text = "";
            lbl_phone_data_3_dupe.Text = "";
            lbl_phone_data_4_dupe.Text = "";
            lbl_phone_data_5_dupe.Text = "";
            lbl_phone_data_6_dupe.Text = "";
            lbl_phone_data_7_dupe.Text = "";
            lbl_phone_data_8_dupe.Text = "";
            lbl_phone_desc_data_1_dupe.Text = "";
            lbl_phone_desc_data_2_dupe.Text = "";
            lbl_phone_desc_data_3_dupe.Text = "";
            lbl_phone_desc_data_4_dupe.Text = "";
            lbl_phone_desc_data_5_dupe.Text = "";
            lbl_phone_desc_data_6_dupe.Text = "";
            lbl_phone_desc_data_7_dupe.Text = "";
            lbl_phone_desc_data_8_dupe.Text = "";
            // Re-enabled only by wc_contacts_dupe_ValueChanged.
            btn_merge.Enabled = false;
        }	

        /// <summary>
        /// Collects the students linked to a FamRefNum from every school-year Students table that
        /// exists, into one table. Each row carries StuRefNum and a display label naming the
        /// contact type, the student and the year.
        /// </summary>
        protected DataTable LoadContactStudentsAllYears(string FamRefNum)
        {
            string sh_name = "StuContactRef";
            string sc_name = "static_contacttypes";

            DataTable db = new DataTable();
            DataTable db2 = new DataTable();
            // Uses the same 2009 to 2026 range and the same year-code format as the merge loops,
            // so the student list covers the same years whose transactions a merge moves.
            for (int i = 2009; i <= 2026; i++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
                {
                    // For example, i = 2015 gives "1516", which selects that year's Students table
                    // and is also embedded in the label.
                    string sch_yr = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                    string st_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", sch_yr);
                    if (SqlGenericFunctions.TableExists(st_name))
                    {
                        // Rows with an empty first or last name are skipped. Grade 98 is labeled "
                        // - Adult", and any other grade appears as " - Gr n". Results are ordered
                        // by record type, then by descending grade, then by last name with
                        // apostrophes removed, then by first and middle name.
                        db2 = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , CAST((CASE WHEN s.Grade = 98 THEN CONCAT(x.contacttypedescription, ' - ', s.LastName, ', ', s.FirstName, ' - Adult', ' (', " + sch_yr + ", ')') ELSE CONCAT(x.contacttypedescription, ' - ', s.LastName, ', ', s.FirstName, ' - Gr ', s.Grade, ' (', " + sch_yr + ", ')') END) AS CHAR) AS StudentNameGrade " +
                            "FROM " + st_name + " s " +
                            "JOIN " + sh_name + " scf ON s.StuRefNum = scf.StuRefNum " +
                            "JOIN " + sc_name + " x ON scf.RecordType = x.ContactType" +
                            " WHERE s.LastName <> '' AND s.FirstName <> '' " +
                            "AND scf.FamRefNum = '" + Common_thread_safe.StringCleaner(FamRefNum) + "' ORDER BY scf.recordtype, s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");
                        // The first merge gives the empty table its columns. The result tables
                        // have no primary key, so rows are appended, and a student present in
                        // several years appears once for each year, each with that year in its
                        // label.
                        db.Merge(db2);
                    }
                }
            }
            // With no matching years the table is empty, and the bound list shows no students.
            return db;
        }

        /// <summary>
        /// Fills the primary student list for the FamRefNum in ViewState; LoadContactInfo calls it
        /// after filling the labels.
        /// </summary>
        protected void LoadContactStudents()
        {
            DataTable db;
            db = LoadContactStudentsAllYears(pFamRefNum);
            // bind data to list
            lbox_students.DataTextField = "StudentNameGrade";
            // The item value is StuRefNum, so the list identifies students even when two labels
            // read the same.
            lbox_students.DataValueField = "StuRefNum";
            lbox_students.DataSource = db;
            lbox_students.DataBind();
        }	

        /// <summary>
        /// Duplicate-side twin of LoadContactStudents, driven by pFamRefNum_dupe.
        /// </summary>
        protected void LoadContactStudents_dupe()
        {
            DataTable db;
            db = LoadContactStudentsAllYears(pFamRefNum_dupe);
            // bind data to list
            lbox_students_dupe.DataTextField = "StudentNameGrade";
            lbox_students_dupe.DataValueField = "StuRefNum";
            lbox_students_dupe.DataSource = db;
            lbox_students_dupe.DataBind();
        }

        /// <summary>
        /// Fills the primary detail labels from Rows[0] of Contact.LoadContactInfo for pFamRefNum,
        /// then binds the student list. It requires pFamRefNum to match an existing contact,
        /// because Rows[0] is read directly.
        /// </summary>
        protected void LoadContactInfo()
        {
            // load contact personal data to controls
            DataTable db = Contact.LoadContactInfo(pFamRefNum);
            hdn_FamRefNum.Value = db.Rows[0]["FamRefNum"].ToString();
            lbl_title_data.Text = db.Rows[0]["Title"].ToString();
            lbl_last_name_data.Text = db.Rows[0]["LastName"].ToString();
            lbl_first_name_data.Text = db.Rows[0]["FirstName"].ToString();
            lbl_address_data.Text = db.Rows[0]["Address"].ToString();
            lbl_address2_data.Text = db.Rows[0]["Address2"].ToString();
            lbl_city_data.Text = db.Rows[0]["City"].ToString();
            lbl_zip_data.Text = db.Rows[0]["Zip"].ToString();
            lbl_state_data.Text = db.Rows[0]["State"].ToString();
            lbl_email1_data.Text = db.Rows[0]["Email"].ToString();
            lbl_email2_data.Text = db.Rows[0]["Email2"].ToString();
            lbl_email3_data.Text = db.Rows[0]["Email3"].ToString();
            lbl_email4_data.Text = db.Rows[0]["Email4"].ToString();
            lbl_email5_data.Text = db.Rows[0]["Email5"].ToString();
            lbl_email6_data.Text = db.Rows[0]["Email6"].ToString();
            lbl_email7_data.Text = db.Rows[0]["Email7"].ToString();
            lbl_email8_data.Text = db.Rows[0]["Email8"].ToString();
            // The label shows the ParentPassword column as stored.
            lbl_password_data.Text = db.Rows[0]["ParentPassword"].ToString();
            lbl_phone_data_1.Text = db.Rows[0]["Phone_Number_1"].ToString();
            lbl_phone_desc_data_1.Text = db.Rows[0]["Phone_Description_1"].ToString();
            lbl_phone_data_2.Text = db.Rows[0]["Phone_Number_2"].ToString();
            lbl_phone_desc_data_2.Text = db.Rows[0]["Phone_Description_2"].ToString();
            lbl_phone_data_3.Text = db.Rows[0]["Phone_Number_3"].ToString();
            lbl_phone_desc_data_3.Text = db.Rows[0]["Phone_Description_3"].ToString();
            lbl_phone_data_4.Text = db.Rows[0]["Phone_Number_4"].ToString();
            lbl_phone_desc_data_4.Text = db.Rows[0]["Phone_Description_4"].ToString();
            lbl_phone_data_5.Text = db.Rows[0]["Phone_Number_5"].ToString();
            lbl_phone_desc_data_5.Text = db.Rows[0]["Phone_Description_5"].ToString();
            lbl_phone_data_6.Text = db.Rows[0]["Phone_Number_6"].ToString();
            lbl_phone_desc_data_6.Text = db.Rows[0]["Phone_Description_6"].ToString();
            lbl_phone_data_7.Text = db.Rows[0]["Phone_Number_7"].ToString();
            lbl_phone_desc_data_7.Text = db.Rows[0]["Phone_Description_7"].ToString();
            lbl_phone_data_8.Text = db.Rows[0]["Phone_Number_8"].ToString();
            lbl_phone_desc_data_8.Text = db.Rows[0]["Phone_Description_8"].ToString();
            // The student list is bound here, so callers that also call LoadContactStudents bind
            // it a second time.
            LoadContactStudents();
            // Clears the text in the search box after a contact has been loaded.
            wc_contacts.Text = "";
        }

        /// <summary>
        /// Duplicate-side twin of LoadContactInfo, reading Rows[0] for pFamRefNum_dupe, so a
        /// duplicate must be selected before it is called.
        /// </summary>
        protected void LoadContactInfo_dupe()
        {
            // load contact personal data to controls
            DataTable db = Contact.LoadContactInfo(pFamRefNum_dupe);
            hdn_FamRefNum_dupe.Value = db.Rows[0]["FamRefNum"].ToString();
            lbl_title_data_dupe.Text = db.Rows[0]["Title"].ToString();
            lbl_last_name_data_dupe.Text = db.Rows[0]["LastName"].ToString();
            lbl_first_name_data_dupe.Text = db.Rows[0]["FirstName"].ToString();
            lbl_address_data_dupe.Text = db.Rows[0]["Address"].ToString();
            lbl_address2_data_dupe.Text = db.Rows[0]["Address2"].ToString();
            lbl_city_data_dupe.Text = db.Rows[0]["City"].ToString();
            lbl_zip_data_dupe.Text = db.Rows[0]["Zip"].ToString();
            lbl_state_data_dupe.Text = db.Rows[0]["State"].ToString();
            lbl_email1_data_dupe.Text = db.Rows[0]["Email"].ToString();
            lbl_email2_data_dupe.Text = db.Rows[0]["Email2"].ToString();
            lbl_email3_data_dupe.Text = db.Rows[0]["Email3"].ToString();
            lbl_email4_data_dupe.Text = db.Rows[0]["Email4"].ToString();
            lbl_email5_data_dupe.Text = db.Rows[0]["Email5"].ToString();
            lbl_email6_data_dupe.Text = db.Rows[0]["Email6"].ToString();
            lbl_email7_data_dupe.Text = db.Rows[0]["Email7"].ToString();
            lbl_email8_data_dupe.Text = db.Rows[0]["Email8"].ToString();
            lbl_password_data_dupe.Text = db.Rows[0]["ParentPassword"].ToString();
            lbl_phone_data_1_dupe.Text = db.Rows[0]["Phone_Number_1"].ToString();
            lbl_phone_desc_data_1_dupe.Text = db.Rows[0]["Phone_Description_1"].ToString();
            lbl_phone_data_2_dupe.Text = db.Rows[0]["Phone_Number_2"].ToString();
            lbl_phone_desc_data_2_dupe.Text = db.Rows[0]["Phone_Description_2"].ToString();
            lbl_phone_data_3_dupe.Text = db.Rows[0]["Phone_Number_3"].ToString();
            lbl_phone_desc_data_3_dupe.Text = db.Rows[0]["Phone_Description_3"].ToString();
            lbl_phone_data_4_dupe.Text = db.Rows[0]["Phone_Number_4"].ToString();
            lbl_phone_desc_data_4_dupe.Text = db.Rows[0]["Phone_Description_4"].ToString();
            lbl_phone_data_5_dupe.Text = db.Rows[0]["Phone_Number_5"].ToString();
            lbl_phone_desc_data_5_dupe.Text = db.Rows[0]["Phone_Description_5"].ToString();
            lbl_phone_data_6_dupe.Text = db.Rows[0]["Phone_Number_6"].ToString();
            lbl_phone_desc_data_6_dupe.Text = db.Rows[0]["Phone_Description_6"].ToString();
            lbl_phone_data_7_dupe.Text = db.Rows[0]["Phone_Number_7"].ToString();
            lbl_phone_desc_data_7_dupe.Text = db.Rows[0]["Phone_Description_7"].ToString();
            lbl_phone_data_8_dupe.Text = db.Rows[0]["Phone_Number_8"].ToString();
            lbl_phone_desc_data_8_dupe.Text = db.Rows[0]["Phone_Description_8"].ToString();
            LoadContactStudents_dupe();
            wc_contacts_dupe.Text = "";
        }	

        /// <summary>
        /// Handles a new primary pick. It stores the FamRefNum first, because LoadContacts_dupe and
        /// LoadContactInfo both work from pFamRefNum. The duplicate side is then reset, because the
        /// earlier duplicate could be the new primary.
        /// </summary>
        protected void wc_contacts_ValueChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string selectedValue = wc_contacts.SelectedValue;
            // An empty value means nothing was picked; the current primary and the duplicate side
            // are left unchanged.
            if (selectedValue != "")
            {
                pFamRefNum = selectedValue;
                LoadContacts_dupe();
                LoadContactInfo();
                LoadContactStudents();
            }
            wc_contacts.Focus();
            update_panel_contact.Update();
        }

        /// <summary>
        /// Runs as the user types in the primary search box: the typed text is passed through
        /// StringCleaner as the filter, together with "LIMIT 150", so at most 150 matching contacts
        /// are offered.
        /// </summary>
        protected void wc_contacts_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            DataTable dt = Contact.LoadContacts("LIMIT 150", Common_thread_safe.StringCleaner(e.Text));

            wc_contacts.DataValueField = "FamRefNum";
            wc_contacts.DataTextField = "ContactName";
            wc_contacts.DataSource = dt;
            wc_contacts.DataBind();
        }

        /// <summary>
        /// Runs as the user types in the duplicate search box. It fetches matches in the same way
        /// as the primary search, then drops the row for the current primary so it cannot be picked
        /// as its own duplicate.
        /// </summary>
        protected void wc_contacts_dupe_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            DataTable dt_everything = Contact.LoadContacts("LIMIT 150", Common_thread_safe.StringCleaner(e.Text));
            // DataTable is a reference type, so both names point to the same table; the deletions
            // below change the one table that gets bound.
            DataTable dt_current_selection = dt_everything;

            for (int i = 0; i < dt_current_selection.Rows.Count; i++)
            {
                if ((dt_current_selection.Rows[i]["FamRefNum"].ToString() == pFamRefNum))
                {
                    // Delete only marks the row, and AcceptChanges below commits the removal
                    // before binding.
                    dt_current_selection.Rows[i].Delete();
                }
            }
            dt_current_selection.AcceptChanges();

            wc_contacts_dupe.DataValueField = "FamRefNum";
            wc_contacts_dupe.DataTextField = "ContactName";
            wc_contacts_dupe.DataSource = dt_current_selection;
            wc_contacts_dupe.DataBind();
        }

        /// <summary>
        /// Handles a duplicate pick: it stores the FamRefNum, fills the duplicate labels and
        /// student list, and is the one place that enables the merge button.
        /// </summary>
        protected void wc_contacts_dupe_ValueChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string selectedValue = wc_contacts_dupe.SelectedValue;
            // An empty value leaves the button state as it was.
            if (selectedValue != "")
            {
                pFamRefNum_dupe = selectedValue;
                LoadContactInfo_dupe();
                LoadContactStudents_dupe();
                btn_merge.Enabled = true;
            }
            update_panel_contact.Update();
        }

        /// <summary>
        /// Manual merge of the displayed duplicate into the displayed primary. Unlike
        /// findContactDupes it copies no fields: the duplicate's contact row and phones are
        /// deleted, its student links and per-year lunch and fee rows are moved, and the primary's
        /// own row and phones are left untouched.
        /// </summary>
        protected void btn_merge_Click(object sender, EventArgs e)
        {
            //variables
            string contact_table = "Contacts";
            string contact_phone_table = "ContactsPhones";
            string student_contact_table = "StuContactRef";
            // Reads the signed-in user from the session object stored under "currUserObject", so
            // the log line can name who ran the merge.
            string sUserID = ((CurrentUserSettings)(HttpContext.Current.Session["currUserObject"])).UserName;
            // Names for the log come from the labels filled by the two LoadContactInfo methods,
            // captured before the page is reloaded.
            string duplicate_contact_name = lbl_last_name_data_dupe.Text + ", " + lbl_first_name_data_dupe.Text;
            string original_contact_name = lbl_last_name_data.Text + ", " + lbl_first_name_data.Text;

            // Refuses to merge a contact into itself; the else branch shows an alert instead.
            if (pFamRefNum != pFamRefNum_dupe)
            {
                // Both FamRefNums are cleaned and wrapped in quotes once here, and every statement
                // below reuses these two strings.
                string sql_famrefnum = "'" + Common_thread_safe.StringCleaner(pFamRefNum) + "'";
                string sql_famrefnum_dupe = "'" + Common_thread_safe.StringCleaner(pFamRefNum_dupe) + "'";

                //SQL
                string sql_delete_contact = "DELETE FROM " + contact_table + " WHERE FamRefNum = " + sql_famrefnum_dupe + ";";
                // Moves the student links before the batch ends, so students belonging to the
                // deleted contact stay linked to the surviving one.
                string sql_update_students = "UPDATE " + student_contact_table + " SET FamRefNum = " + sql_famrefnum + " WHERE FamRefNum = " + sql_famrefnum_dupe + ";";
                // Delete phone numbers for old contact
                string sql_delete_phones = "DELETE FROM " + contact_phone_table + " WHERE FamRefNum = " + sql_famrefnum_dupe + ";";

                //meals if they exist

                string meals_update = "";
                // Builds one statement per existing year table, using the same 2009 to 2026 range
                // and year codes as findContactDupes; for example, 2012 gives "1213".
                string fees_update = "";
                for (int f = 2009; f <= 2026; f++)
                {
                    if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(f)))
                    {
                        string next_schoolYr = String.Format("{0:00}{1:00}", f % 100, (f + 1) % 100);
                        string contactLunchTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", next_schoolYr);
                        string contactFeeTransactions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", next_schoolYr);

                        // A statement is added only for year tables that exist, so missing years
                        // contribute nothing to the batch.
                        if (SqlGenericFunctions.TableExists(contactLunchTransactions))
                        {
                            meals_update = meals_update + "UPDATE " + contactLunchTransactions + " SET FamRefNum = " + sql_famrefnum + " WHERE FamRefNum = " + sql_famrefnum_dupe + ";";
                        }
                        if (SqlGenericFunctions.TableExists(contactFeeTransactions))
                        {
                            fees_update = fees_update + "UPDATE " + contactFeeTransactions + " SET FamRefNum = " + sql_famrefnum + " WHERE FamRefNum = " + sql_famrefnum_dupe + ";";
                        }
                    }
                }//end year loop

                //execute query
                DataAccess.RunNonQueryTransaction(sql_delete_contact + sql_update_students + sql_delete_phones + meals_update + fees_update);

                // The batch above ran as a single call, in this order: delete contact, repoint
                // students, delete phones, then meals and fees. The log entry records both names,
                // both FamRefNums and the user.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "Merge Contacts - Contact: " + duplicate_contact_name + "(FamRefNum=" + pFamRefNum_dupe + "), was merged with contact: " + original_contact_name + "(FamRefNum=" + pFamRefNum + ")" + " by user: " + sUserID + ".");
                // IsInterestingSifStudent, called with an empty string, decides whether SIF events
                // are queued for this merge.
                if (Common.IsInterestingSifStudent(""))
                {
                    // One UPDATE event is queued for each of the two FamRefNums, the surviving
                    // contact and the removed one.
                    Common.Insert_SIF_contact_Event(pFamRefNum, "UPDATE", "StudentContactPersonal", "A", "Duplicate Contact Merged");
                    Common.Insert_SIF_contact_Event(pFamRefNum_dupe, "UPDATE", "StudentContactPersonal", "A", "Duplicate Contact Merged");
                }
                // The alert is registered for the partial-page response after the merge succeeds.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MergeContacts", "<script language='javascript'>alert('Contacts have been merged.'); </script>", false);
                // The return value is discarded here, so pFamRefNum still points at the surviving
                // primary contact.
                LoadContacts();
                // Clears the duplicate side and disables the button, so the merged duplicate
                // cannot be submitted a second time.
                LoadContacts_dupe();
                // Reloads the primary details and student list, which now include the students
                // moved from the duplicate.
                LoadContactInfo();

            }
            else
            {
                // Reached when both stored FamRefNums are equal; nothing is written to the
                // database.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MergeSameContact", "<script language='javascript'>alert('Cannot merge same contact record.'); </script>", false);
            }
        }//end btn_merge_Click
    }//end class
}//end namespace
