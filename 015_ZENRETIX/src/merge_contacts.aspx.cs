/*
 * Lets a user with edit privilege pick a contact to keep and a second contact to fold into it,
 * shows both side by side, and merges them. Both chosen FamRefNum values are held in ViewState
 * through pFamRefNum and pFamRefNum_dupe, so they survive the postbacks raised by the two combo
 * boxes. Choosing the kept contact clears the duplicate side and disables merging, and choosing a
 * duplicate fills its panel and enables it. The merge removes the duplicate's contact and phone
 * rows, repoints its student links and yearly lunch and fee transactions, then logs and resets.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ionic.Zip;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using PrireTia;
using TelmeLio;
using GalmeNia;
using JMCXMLGradebook;
using TalveLia;
using NorleTro;

public partial class merge_contacts : System.Web.UI.Page {
    /// <summary>
    /// FamRefNum of the contact that is kept. It is stored in ViewState so it lasts across
    /// postbacks, and it reads as an empty string until it is first set.
    /// </summary>
    public string pFamRefNum {
        get {
            string pFamRefNum = (string)ViewState["FamRefNum"];
            if (pFamRefNum != null) {
                return pFamRefNum;
            }
            return string.Empty;
        }
        set {
            ViewState["FamRefNum"] = value;
        }
    }
    /// <summary>
    /// FamRefNum of the contact that is merged away and deleted. It reads as an empty string when
    /// unset, which later makes long.TryParse fail in btn_merge_Click so that no merge runs.
    /// </summary>
    public string pFamRefNum_dupe {
        get {
            string pFamRefNum_dupe = (string)ViewState["FamRefNum_dupe"];
            if (pFamRefNum_dupe != null) {
                return pFamRefNum_dupe;
            }
            return string.Empty;
        }
        set {
            ViewState["FamRefNum_dupe"] = value;
        }
    }

    /// <summary>
    /// First load only: check the privilege, preselect the first contact as the one to keep, clear
    /// the duplicate side and show the kept contact's details. Later postbacks are left to the
    /// control event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        if (!Page.IsPostBack)
        {
            if (CurrentUserSettings.GetCurrentUserPriv((int)SqlGenericFunctions.DcStatus.EDIT) == false)
            {
                // The one-argument Redirect ends the current response, so an unprivileged user
                // never reaches the loading code below.
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // Uses the first row of the unfiltered contact list. It is empty when there are no
            // contacts, and then the details are not loaded.
            pFamRefNum = LoadContacts();
            LoadContacts_dupe();
            wc_contacts.SelectedValue = pFamRefNum;
            if (wc_contacts.SelectedValue != "")
            {
                LoadContactInfo();
            }
            btn_merge.Enabled = false;
            wc_contacts.Focus();
            update_panel_contact.Update();
        }
    }
    /// <summary>
    /// Returns the FamRefNum of the first row Contact.LoadContacts gives back, or "" when it
    /// returns no rows.
    /// </summary>
    protected string LoadContacts()
    {
        DataTable contact_info = Contact.LoadContacts();
        if (contact_info.Rows.Count > 0)
        {
            return contact_info.Rows[0]["FamRefNum"].ToString();
        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Resets the duplicate side to blank: clears pFamRefNum_dupe, the student list and every
    /// detail label, and disables merging. Callers run this whenever the kept contact changes, so a
    /// stale duplicate cannot be merged into the new one.
    /// </summary>
    protected void LoadContacts_dupe()
    {
        DataTable contact_info = Contact.LoadContacts();
        // Rows whose FamRefNum matches the kept contact are marked with Delete, and AcceptChanges
        // below drops them.
        for (int i=0;i<contact_info.Rows.Count;i++)
        {
            if (contact_info.Rows[i]["FamRefNum"].ToString() == pFamRefNum)
            {
                contact_info.Rows[i].Delete();
            }
        }
        contact_info.AcceptChanges();

        pFamRefNum_dupe = "";
        lbox_students_dupe.DataSource = new DataTable(); ;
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

        // Merging stays off until a duplicate is chosen again in wc_contacts_dupe_ValueChanged.
        btn_merge.Enabled = false;
    }
    /// <summary>
    /// Binds the kept contact's students for all years, showing StudentNameGrade and using
    /// StuRefNum as the item value.
    /// </summary>
    protected void LoadContactStudents()
    {

        DataTable contact_students = Contact.LoadContactStudentsAllYears(pFamRefNum);
        lbox_students.DataTextField = "StudentNameGrade";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataSource = contact_students;
        lbox_students.DataBind();

    }
    protected void LoadContactStudents_dupe()
    {

        DataTable contact_students = Contact.LoadContactStudentsAllYears(pFamRefNum_dupe);
        lbox_students_dupe.DataTextField = "StudentNameGrade";
        lbox_students_dupe.DataValueField = "StuRefNum";
        lbox_students_dupe.DataSource = contact_students;
        lbox_students_dupe.DataBind();

    }
    /// <summary>
    /// Fills the kept contact's panel from the first row Contact.LoadContactInfo returns for
    /// pFamRefNum. It needs at least one row, because Rows[0] on an empty table throws. Finally it
    /// binds the students and clears the combo box's typed text.
    /// </summary>
    protected void LoadContactInfo()
    {
        DataTable contact_info = Contact.LoadContactInfo(pFamRefNum);

        hdn_FamRefNum.Value = contact_info.Rows[0]["FamRefNum"].ToString();
        lbl_title_data.Text = contact_info.Rows[0]["Title"].ToString();
        lbl_last_name_data.Text = contact_info.Rows[0]["LastName"].ToString();
        lbl_first_name_data.Text = contact_info.Rows[0]["FirstName"].ToString();
        lbl_address_data.Text = contact_info.Rows[0]["Address"].ToString();
        lbl_address2_data.Text = contact_info.Rows[0]["Address2"].ToString();
        lbl_city_data.Text = contact_info.Rows[0]["City"].ToString();
        lbl_zip_data.Text = contact_info.Rows[0]["Zip"].ToString();
        lbl_state_data.Text = contact_info.Rows[0]["State"].ToString();

        lbl_email1_data.Text = contact_info.Rows[0]["Email"].ToString();
        lbl_email2_data.Text = contact_info.Rows[0]["Email2"].ToString();
        lbl_email3_data.Text = contact_info.Rows[0]["Email3"].ToString();
        lbl_email4_data.Text = contact_info.Rows[0]["Email4"].ToString();
        lbl_email5_data.Text = contact_info.Rows[0]["Email5"].ToString();
        lbl_email6_data.Text = contact_info.Rows[0]["Email6"].ToString();
        lbl_email7_data.Text = contact_info.Rows[0]["Email7"].ToString();
        lbl_email8_data.Text = contact_info.Rows[0]["Email8"].ToString();

        // The stored parent password is shown as plain label text next to the duplicate's, so the
        // two can be compared.
        lbl_password_data.Text = contact_info.Rows[0]["ParentPassword"].ToString();

        // Up to eight phone slots are shown, each number paired with its description column of the
        // same index.
        lbl_phone_data_1.Text = contact_info.Rows[0]["Phone_Number_1"].ToString();
        lbl_phone_desc_data_1.Text = contact_info.Rows[0]["Phone_Description_1"].ToString();

        lbl_phone_data_2.Text = contact_info.Rows[0]["Phone_Number_2"].ToString();
        lbl_phone_desc_data_2.Text = contact_info.Rows[0]["Phone_Description_2"].ToString();

        lbl_phone_data_3.Text = contact_info.Rows[0]["Phone_Number_3"].ToString();
        lbl_phone_desc_data_3.Text = contact_info.Rows[0]["Phone_Description_3"].ToString();

        lbl_phone_data_4.Text = contact_info.Rows[0]["Phone_Number_4"].ToString();
        lbl_phone_desc_data_4.Text = contact_info.Rows[0]["Phone_Description_4"].ToString();

        lbl_phone_data_5.Text = contact_info.Rows[0]["Phone_Number_5"].ToString();
        lbl_phone_desc_data_5.Text = contact_info.Rows[0]["Phone_Description_5"].ToString();

        lbl_phone_data_6.Text = contact_info.Rows[0]["Phone_Number_6"].ToString();
        lbl_phone_desc_data_6.Text = contact_info.Rows[0]["Phone_Description_6"].ToString();

        lbl_phone_data_7.Text = contact_info.Rows[0]["Phone_Number_7"].ToString();
        lbl_phone_desc_data_7.Text = contact_info.Rows[0]["Phone_Description_7"].ToString();

        lbl_phone_data_8.Text = contact_info.Rows[0]["Phone_Number_8"].ToString();
        lbl_phone_desc_data_8.Text = contact_info.Rows[0]["Phone_Description_8"].ToString();

        LoadContactStudents();
        wc_contacts.Text = "";
    }
    /// <summary>
    /// Does the same as LoadContactInfo for pFamRefNum_dupe, filling the duplicate panel and its
    /// student list. It also needs at least one row.
    /// </summary>
    protected void LoadContactInfo_dupe()
    {
        DataTable contact_info = Contact.LoadContactInfo(pFamRefNum_dupe);

        hdn_FamRefNum_dupe.Value = contact_info.Rows[0]["FamRefNum"].ToString();
        lbl_title_data_dupe.Text = contact_info.Rows[0]["Title"].ToString();
        lbl_last_name_data_dupe.Text = contact_info.Rows[0]["LastName"].ToString();
        lbl_first_name_data_dupe.Text = contact_info.Rows[0]["FirstName"].ToString();
        lbl_address_data_dupe.Text = contact_info.Rows[0]["Address"].ToString();
        lbl_address2_data_dupe.Text = contact_info.Rows[0]["Address2"].ToString();
        lbl_city_data_dupe.Text = contact_info.Rows[0]["City"].ToString();
        lbl_zip_data_dupe.Text = contact_info.Rows[0]["Zip"].ToString();
        lbl_state_data_dupe.Text = contact_info.Rows[0]["State"].ToString();

        lbl_email1_data_dupe.Text = contact_info.Rows[0]["Email"].ToString();
        lbl_email2_data_dupe.Text = contact_info.Rows[0]["Email2"].ToString();
        lbl_email3_data_dupe.Text = contact_info.Rows[0]["Email3"].ToString();
        lbl_email4_data_dupe.Text = contact_info.Rows[0]["Email4"].ToString();
        lbl_email5_data_dupe.Text = contact_info.Rows[0]["Email5"].ToString();
        lbl_email6_data_dupe.Text = contact_info.Rows[0]["Email6"].ToString();
        lbl_email7_data_dupe.Text = contact_info.Rows[0]["Email7"].ToString();
        lbl_email8_data_dupe.Text = contact_info.Rows[0]["Email8"].ToString();

        lbl_password_data_dupe.Text = contact_info.Rows[0]["ParentPassword"].ToString();

        lbl_phone_data_1_dupe.Text = contact_info.Rows[0]["Phone_Number_1"].ToString();
        lbl_phone_desc_data_1_dupe.Text = contact_info.Rows[0]["Phone_Description_1"].ToString();

        lbl_phone_data_2_dupe.Text = contact_info.Rows[0]["Phone_Number_2"].ToString();
        lbl_phone_desc_data_2_dupe.Text = contact_info.Rows[0]["Phone_Description_2"].ToString();

        lbl_phone_data_3_dupe.Text = contact_info.Rows[0]["Phone_Number_3"].ToString();
        lbl_phone_desc_data_3_dupe.Text = contact_info.Rows[0]["Phone_Description_3"].ToString();

        lbl_phone_data_4_dupe.Text = contact_info.Rows[0]["Phone_Number_4"].ToString();
        lbl_phone_desc_data_4_dupe.Text = contact_info.Rows[0]["Phone_Description_4"].ToString();

        lbl_phone_data_5_dupe.Text = contact_info.Rows[0]["Phone_Number_5"].ToString();
        lbl_phone_desc_data_5_dupe.Text = contact_info.Rows[0]["Phone_Description_5"].ToString();

        lbl_phone_data_6_dupe.Text = contact_info.Rows[0]["Phone_Number_6"].ToString();
        lbl_phone_desc_data_6_dupe.Text = contact_info.Rows[0]["Phone_Description_6"].ToString();

        lbl_phone_data_7_dupe.Text = contact_info.Rows[0]["Phone_Number_7"].ToString();
        lbl_phone_desc_data_7_dupe.Text = contact_info.Rows[0]["Phone_Description_7"].ToString();

        lbl_phone_data_8_dupe.Text = contact_info.Rows[0]["Phone_Number_8"].ToString();
        lbl_phone_desc_data_8_dupe.Text = contact_info.Rows[0]["Phone_Description_8"].ToString();

        LoadContactStudents_dupe();
        wc_contacts_dupe.Text = "";
    }
    /// <summary>
    /// The local pFamRefNum hides the property, so this.pFamRefNum is used for the assignment. An
    /// empty selection changes nothing.
    /// </summary>
    protected void wc_contacts_ValueChanged(Object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string pFamRefNum = wc_contacts.SelectedValue;

        if (pFamRefNum != "")
        {
            this.pFamRefNum = pFamRefNum;
            // The duplicate side is reset before the new kept contact is loaded, and this also
            // disables the merge button.
            LoadContacts_dupe();
            LoadContactInfo();
            LoadContactStudents();
        }
        wc_contacts.Focus();
        update_panel_contact.Update();
    }
    /// <summary>
    /// Fills the kept-contact combo on demand from the typed text. The text is passed through
    /// StringCleaner along with a LIMIT 150 clause.
    /// </summary>
    protected void wc_contacts_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable contact_source = Contact.LoadContacts("LIMIT 150", Common_thread_safe.StringCleaner(e.Text));
        wc_contacts.DataValueField = "FamRefNum";
        wc_contacts.DataTextField = "ContactName";
        wc_contacts.DataSource = contact_source;
        wc_contacts.DataBind();

    }
    /// <summary>
    /// Fills the duplicate combo the same way, but leaves out the current kept contact, so the same
    /// record is not normally offered on both sides.
    /// </summary>
    protected void wc_contacts_dupe_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable contact_source = Contact.LoadContacts("LIMIT 150", Common_thread_safe.StringCleaner(e.Text));

        for (int i = 0; i < contact_source.Rows.Count; i++)
        {
            // Rows are only marked here, and AcceptChanges below removes them before the list is
            // bound.
            if (contact_source.Rows[i]["FamRefNum"].ToString() == pFamRefNum)
            {
                contact_source.Rows[i].Delete();
            }
        }
        contact_source.AcceptChanges();

        wc_contacts_dupe.DataValueField = "FamRefNum";
        wc_contacts_dupe.DataTextField = "ContactName";
        wc_contacts_dupe.DataSource = contact_source;
        wc_contacts_dupe.DataBind();

    }
    /// <summary>
    /// Choosing a duplicate is the only place that enables the merge button, and only when a
    /// non-empty value is chosen.
    /// </summary>
    protected void wc_contacts_dupe_ValueChanged(Object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string pFamRefNum = wc_contacts_dupe.SelectedValue;

        if (pFamRefNum != "")
        {
            this.pFamRefNum_dupe = pFamRefNum;            
            LoadContactInfo_dupe();
            LoadContactStudents_dupe();
            btn_merge.Enabled = true;
        }        
        update_panel_contact.Update();
    }
    protected void btn_merge_Click(object sender, EventArgs e)
    {
        string primaryTable = "Contacts";
        string phonesTable = "ContactsPhones";
        string refTable = "StuContactRef";
        // Expects the session to hold a CurrentUserSettings under "currUserObject". The name pairs
        // below are read from the labels before they are reloaded, so the log names both contacts
        // as they were shown.
        string update_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string update_data = lbl_last_name_data_dupe.Text + ", " + lbl_first_name_data_dupe.Text;
        string new_data = lbl_last_name_data.Text + ", " + lbl_first_name_data.Text;


        // This string comparison catches the same record on both sides. The duplicate combo
        // normally prevents it, but the guard still shows an alert in the else branch.
        if (pFamRefNum != pFamRefNum_dupe)
        {
            long keep_id;
            long dupe_id;
            // Both values must parse as long, or the method returns without doing anything. For
            // example, an empty pFamRefNum_dupe makes it return here.
            if (!long.TryParse(pFamRefNum, out keep_id) || !long.TryParse(pFamRefNum_dupe, out dupe_id))
            {
                return;
            }
            // The SQL is built from the parsed numbers instead of the raw strings, so the
            // statements carry only their numeric form. For example, " 42" parses to 42 and
            // becomes "42".
            string keep_ref = keep_id.ToString();
            string dupe_ref = dupe_id.ToString();
            
            // The duplicate's Contacts row and ContactsPhones rows are deleted, and its
            // StuContactRef links are pointed at the kept FamRefNum.
            string delsql = "DELETE FROM " + primaryTable + " WHERE FamRefNum = " + dupe_ref + ";";
            string primarysql = "UPDATE " + refTable + " SET FamRefNum = " + keep_ref + " WHERE FamRefNum = " + dupe_ref + ";";
            string phonesql = "DELETE FROM " + phonesTable + " WHERE FamRefNum = " + dupe_ref + ";";

            string lunchsql = "";
            string feesql = "";

            // Scans school years 2009 to 2026 inclusive, which is 18 years. Only years with data
            // and tables that exist add statements.
            for (int i = 2009; i <= 2026; i++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)) == true)                
                {
                    // The two-digit years are joined to build the table suffix. For example, i =
                    // 2009 gives 9 and 10, formatted as "0910", and i = 2026 gives "2627".
                    string year_to = String.Format("{0:00}{1:00}", i%100, (i + 1) % 100);
                    
                    string lunchTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions",year_to);
                    string feeTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", year_to);

                    if (SqlGenericFunctions.TableExists(lunchTable))
                    {
                        lunchsql += "UPDATE " + lunchTable + " SET FamRefNum = " + keep_ref + " WHERE FamRefNum = " + dupe_ref + ";";
                    }

                    if (SqlGenericFunctions.TableExists(feeTable))
                    {
                        feesql += "UPDATE " + feeTable + " SET FamRefNum = " + keep_ref + " WHERE FamRefNum = " + dupe_ref + ";";
                    }
                }                
            }

            // All statements are joined into a single string and submitted in one
            // RunNonQueryTransaction call.
            DataAccess.RunNonQueryTransaction(delsql + primarysql + phonesql + lunchsql + feesql);

            string file_name = SqlGenericFunctions.BuildGeneralLogPath();
            // The record is written to the general log path through WriteToErrorLogFile. It names
            // both contacts, their FamRefNums and the acting user.
            string writeStr = "Merge Contacts - Contact: " + update_data + "(FamRefNum=" + pFamRefNum_dupe + "), was merged with contact: " + new_data + "(FamRefNum=" + pFamRefNum + ") by user: " + update_user + ".";

            SqlGenericFunctions.WriteToErrorLogFile(file_name, writeStr);
            
            // When IsInterestingSifStudent("") is true, an UPDATE event is queued for both the
            // kept and the merged FamRefNum.
            if (Common.IsInterestingSifStudent("") == true)
            {
                Common.Insert_SIF_contact_Event(pFamRefNum, "UPDATE", "StudentContactPersonal", "A", "Duplicate Contact Merged");
                Common.Insert_SIF_contact_Event(pFamRefNum_dupe, "UPDATE", "StudentContactPersonal", "A", "Duplicate Contact Merged");
            }

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MergeContacts", "<script language='javascript'>alert('Contacts have been merged.'); </script>", false);
            LoadContacts();
            // Clears the duplicate side, which includes pFamRefNum_dupe, and turns merging off
            // again. Then the kept contact's details and students are reloaded.
            LoadContacts_dupe();
            LoadContactInfo();
        }
        else
        {
            // Runs only when both sides hold the same FamRefNum. Nothing is changed in the
            // database.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MergeSameContact", "<script language='javascript'>alert('Cannot merge same contact record.'); </script>", false);

        }
       
    }


	
}
