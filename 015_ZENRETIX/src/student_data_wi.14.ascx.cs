/*
 * Code-behind for a student data user control that lets staff step through the students of a grade
 * and keep a student's contact links and a contact's address history in the database. It also
 * checks phone numbers for text-message gateways and lets staff pick a student from a prior school
 * year to bring in. Navigation sets pStuRefNum and Session["studentID"], then reruns every section
 * loader so the whole control shows the new student; SaveStuContactRef and SetSiblingDisplay read
 * that same pStuRefNum. The current contact's FamRefNum is held in lbl_contact_famrefnum, which
 * the address history code reads and rewrites. Handlers that change markup call Update on the
 * matching update panel so partial postbacks show the change.
 */
using GalmeNia;
using TelmeLio;
using BririVio;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using TalveLia;
using NorleTro;
using Telerik.Web.UI;
using DocShare;
using System.Xml.Xsl;
using RalvoBex;


public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Replaces all contact links of the current student in one transaction: a single DELETE for
    /// pStuRefNum, then one INSERT per qualifying row of the session contact table. If no row
    /// qualifies, only the DELETE runs and the student is left with no links.
    /// </summary>
    protected void SaveStuContactRef()
    {
        // The rows come from the copy kept in session, so the contact changes the user made on
        // earlier postbacks are what gets written, not a fresh read of the database.
        dt_ContactTable = SessionContactTable;
        string sStuRefNum, sFamilyNumber, sFamRefNum;
        bool bIsUsed, bIsIncludeInReports, bIsIncludeInMailings, bIsLivesWith, bIsLegalGuardian, bHasLunchAccess, bHasFeesAccess;
        string nRecordType, sSettingDescription;

        // The DELETE is keyed on pStuRefNum, while each INSERT takes StuRefNum from its own row;
        // both must name the same student for the replace to be exact.
        string sqry_DeletePrimary = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";
        string sInsertQuery = "";
        DataRow[] foundRows;


        // Only rows linked to a contact (FamRefNum above zero) and flagged as used are kept. For
        // example, of three rows with FamRefNum 0, 12 and 15 where 15 has IsUsed false, only the
        // row for 12 produces an INSERT.
        foundRows = dt_ContactTable.Select("FamRefNum > 0 AND IsUsed = 'True'");
        foreach (DataRow foundRow in foundRows)
        {
            sStuRefNum = foundRow["StuRefNum"].ToString();
            sFamilyNumber = foundRow["FamilyNumber"].ToString();
            sFamRefNum = foundRow["FamRefNum"].ToString();
            // Convert.ToBoolean needs each flag column to hold a boolean or boolean text;
            // bool.ToString later writes True or False, which MySQL reads as its TRUE and FALSE
            // keywords.
            bIsUsed = Convert.ToBoolean(foundRow["IsUsed"]);
            bIsIncludeInReports = Convert.ToBoolean(foundRow["IsIncludeInReports"]);
            bIsIncludeInMailings = Convert.ToBoolean(foundRow["IsIncludeInMailings"]);
            bIsLivesWith = Convert.ToBoolean(foundRow["IsLivesWith"]);
            bIsLegalGuardian = Convert.ToBoolean(foundRow["IsLegalGuardian"]);
            bHasLunchAccess = Convert.ToBoolean(foundRow["HasLunchAccess"]);
            bHasFeesAccess = Convert.ToBoolean(foundRow["HasFeesAccess"]);
            // RecordType is placed in the SQL unquoted, as a number.
            nRecordType = foundRow["RecordType"].ToString();

            sSettingDescription = foundRow["Description"].ToString();
            sSettingDescription = sSettingDescription.Trim();
            // A blank or whitespace-only description is stored as SQL NULL rather than an empty
            // string; otherwise the trimmed text goes through StringCleaner and is wrapped in
            // single quotes.
            if (sSettingDescription != "")
            {
                sSettingDescription = "'" + Common_thread_safe.StringCleaner(sSettingDescription) + "'";
            }
            else
            {
                sSettingDescription = "NULL";
            }

            // Statements are appended to one string so the DELETE and every INSERT reach
            // RunNonQueryTransaction together; UpdateDate comes from the database clock through
            // NOW().
            sInsertQuery = sInsertQuery + "INSERT INTO " + student_contact_ref_table_name
                + " (StuRefNum, FamilyNumber, FamRefNum, "
                + "IsUsed, IsIncludeInReports, IsIncludeInMailings, IsLivesWith, IsLegalGuardian, "
                + "HasLunchAccess, HasFeesAccess, "
                + "RecordType, Description, UpdateDate) "
                + "VALUES(" + sStuRefNum + ", " + sFamilyNumber + ", " + sFamRefNum + ", "
                + bIsUsed.ToString() + ", " + bIsIncludeInReports.ToString() + ", " + bIsIncludeInMailings.ToString() + ", " + bIsLivesWith.ToString() + ", " + bIsLegalGuardian.ToString() + ", "
                + bHasLunchAccess.ToString() + ", " + bHasFeesAccess.ToString() + ", "
                + nRecordType + ", " + sSettingDescription + ",  NOW());";



        }

        // The DELETE sits ahead of the INSERTs in the same batch, which is what makes this a
        // replace; in the other order it would remove the rows just added.
        DataAccess.RunNonQueryTransaction(sqry_DeletePrimary + sInsertQuery);

    }

    /// <summary>
    /// Closing the edit contact dialog reloads it for the FamRefNum in txt_FamRefNum, using "0"
    /// when the box is blank, and refreshes both the edit and contact panels so the page shows the
    /// reloaded data.
    /// </summary>
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        string sFamRefNum = txt_FamRefNum.Text;
        if (sFamRefNum == "")
        {
            sFamRefNum = "0";
        }
        LoadEditContact(sFamRefNum);
        up_EditContact.Update();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Moves to the previous student in the list for the grade chosen in ddl_grades, wrapping from
    /// the first to the last, then reloads every section of the control for that student.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable dt_Students = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);


        int tRows = dt_Students.Rows.Count - 1;
        int nCount = 0;
        string rStuRefNum = "";

        // Finds the current student's position in the list; if pStuRefNum is not in it, nCount
        // stays 0 and the student is treated as the first row.
        for (int i = 0; i < dt_Students.Rows.Count; i++)
        {
            rStuRefNum = dt_Students.Rows[i]["StuRefNum"].ToString();

            if (pStuRefNum == rStuRefNum)
            {
                nCount = i;
                break;
            }
        }

        string sStuRefNum = "";
        string sStudentID = "";

        // Example with five rows: from index 3 the previous row is 2; from index 0 (or not found)
        // the move wraps to row 4, the last. With one row the same student is loaded again.
        if (nCount == 0)
        {
            sStuRefNum = dt_Students.Rows[tRows]["StuRefNum"].ToString();
            sStudentID = dt_Students.Rows[tRows]["StudentID"].ToString();
        }
        else
        {
            sStuRefNum = dt_Students.Rows[nCount - 1]["StuRefNum"].ToString();
            sStudentID = dt_Students.Rows[nCount - 1]["StudentID"].ToString();
        }
        // The picker, the session and pStuRefNum all receive the new student before any loader
        // runs, because the loaders read that shared state.
        wc_students.SelectedValue = sStudentID;
        Session["studentID"] = sStudentID;

        pStuRefNum = sStuRefNum;

        LoadStudentInfo();
        string connectionYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection mySqlConnection = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        bool isDawEnabled;
        // The direct admissions area shows only when the year is ready, the grade read from
        // ddl_student_grade after LoadStudentInfo is 11 or 12, and IsDawEnabled returns true. The
        // && chain stops at the first false test, so IsDawEnabled is not reached for other grades.
        ph_direct_admissions.Visible = (BririVio.Wisconsin.IsDAWReadyForTheYear(schoolSpecsYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && (BririVio.Wisconsin.IsDawEnabled(mySqlConnection, connectionYear, out isDawEnabled)));

        StudentOrAdultRecord();
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();
        DisplayProgramHistory();
        LoadStudentLunchTransactions();
        LoadSpecialEdHistory();
        LoadEnrollment();
        LoadDigitalEquity();
        LoadServiceHoursForStudent();

        // Setting EditIndex to -1 takes each grid out of row edit mode before it is rebound, so an
        // edit row left open for the previous student does not carry over.
        gv_removals.EditIndex = -1;
        LoadRemovals();
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();
        gv_tribal_affiliation.EditIndex = -1;
        LoadStudentTribalAffiliation();
        gv_incidents.EditIndex = -1;
        LoadIncidents();
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();

        // When a contact is selected (its label is not "0"), the contact and student pickers are
        // set back to it after the reload.
        string smm_selected_contact_type = lbl_contact_famrefnum.Text;
        string smm_selected_student = txt_student_id.Text;
        if (smm_selected_contact_type != "0")
        {
            wc_contact_names.SelectedValue = smm_selected_contact_type;
            wc_students_contact.SelectedValue = smm_selected_student;
        }
        // Focus returns to the student picker so the user can keep navigating.
        wc_students.Focus();
    }

    /// <summary>
    /// Moves forward through the same list, wrapping from the last row to the first; everything
    /// after the row choice is the same reload sequence as the previous-student handler.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dt_Students = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);


        int tRows = dt_Students.Rows.Count - 1;
        int nCount = 0;
        string rStuRefNum = "";

        for (int i = 0; i < dt_Students.Rows.Count; i++)
        {
            rStuRefNum = dt_Students.Rows[i]["StuRefNum"].ToString();

            if (pStuRefNum == rStuRefNum)
            {
                nCount = i;
                break;
            }
        }

        string sStuRefNum = "";
        string sStudentID = "";

        // Example with five rows (tRows is 4): from index 4 the move wraps to row 0, and from
        // index 1 it goes to row 2. A student not found in the list leaves nCount at 0, so the
        // move lands on row 1.
        if (nCount == tRows)
        {
            sStuRefNum = dt_Students.Rows[0]["StuRefNum"].ToString();
            sStudentID = dt_Students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            sStuRefNum = dt_Students.Rows[nCount + 1]["StuRefNum"].ToString();
            sStudentID = dt_Students.Rows[nCount + 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = sStudentID;
        Session["studentID"] = sStudentID;

        pStuRefNum = sStuRefNum;

        LoadStudentInfo();
        string connectionYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection mySqlConnection = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        bool isDawEnabled;
        ph_direct_admissions.Visible = (BririVio.Wisconsin.IsDAWReadyForTheYear(schoolSpecsYear) && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") && (BririVio.Wisconsin.IsDawEnabled(mySqlConnection, connectionYear, out isDawEnabled)));

        StudentOrAdultRecord();
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();
        DisplayProgramHistory();
        LoadStudentLunchTransactions();
        LoadSpecialEdHistory();
        LoadEnrollment();
        LoadDigitalEquity();
        LoadServiceHoursForStudent();

        gv_removals.EditIndex = -1;
        LoadRemovals();
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();
        gv_tribal_affiliation.EditIndex = -1;
        LoadStudentTribalAffiliation();
        gv_incidents.EditIndex = -1;
        LoadIncidents();
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();

        string smm_selected_contact_type = lbl_contact_famrefnum.Text;
        string smm_selected_student = txt_student_id.Text;
        if (smm_selected_contact_type != "0")
        {
            wc_contact_names.SelectedValue = smm_selected_contact_type;
            wc_students_contact.SelectedValue = smm_selected_student;
        }
        wc_students.Focus();
    }

    protected void btn_old_address_display_Click(object sender, EventArgs e)
    {
        // Reloads the history list on demand for the contact currently shown.
        LoadOldAddresses();
    }


    /// <summary>
    /// Shows the address history of the contact whose FamRefNum is in lbl_contact_famrefnum, newest
    /// first, and binds the same rows to the on-screen repeater and the print repeater so both
    /// match.
    /// </summary>
    protected void LoadOldAddresses()
    {
        string sFamRefNum = lbl_contact_famrefnum.Text;

        string sqry_OldAddresses = "OldAddresses";

        DataTable dt_OldAddresses = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID FROM " + sqry_OldAddresses + " WHERE FamRefNum = '" + sFamRefNum + "' ORDER BY UpdateDate DESC;");
        // With no history rows, the list panel is hidden and the empty message is shown; the
        // repeaters are not rebound in that case.
        if (dt_OldAddresses.Rows.Count > 0)
        {
            pnl_old_addresses.Visible = true;
            pnl_nothing_to_show.Visible = false;

            rpt_old_addresses.DataSource = dt_OldAddresses;
            rpt_old_addresses.DataBind();

            rpt_print.DataSource = dt_OldAddresses;
            rpt_print.DataBind();
        }
        else
        {
            pnl_old_addresses.Visible = false;
            pnl_nothing_to_show.Visible = true;
        }

        // Both update panels are refreshed in either case, so the screen list and the print copy
        // change together.
        up_old_addresses.Update();

        up_print_old_address.Update();
    }

    protected void btn_print_old_addresses_click(Object sender, EventArgs e)
    {

    }



    /// <summary>
    /// Handles a command from a history row: the chosen old address becomes the contact's current
    /// one and the current address moves into history, unless the two already match.
    /// </summary>
    protected void rpt_replace_address(Object source, RepeaterCommandEventArgs e)
    {
        string sqry_OldAddresses = "OldAddresses";
        string sqry_Contacts = "Contacts";
        string smm_username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string sFamRefNum = lbl_contact_famrefnum.Text;

        HiddenField hdn_rpt_old_addresses_id = (HiddenField)e.Item.FindControl("hdn_old_addresses_id");
        string sID = hdn_rpt_old_addresses_id.Value;
        int nID;

        // Nothing happens unless the row's hidden ID parses as a whole number.
        if (sID != "" && int.TryParse(sID, out nID))
        {
            // The count of the contact's history rows, taken before any insert, becomes the ID of
            // the new history row; for example, with three existing rows the archived address gets
            // ID 3.
            DataTable dt_CountIdRows = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + sqry_OldAddresses + " WHERE FamRefNum = '" + sFamRefNum + "';");
            int nCountIdRows = dt_CountIdRows.Rows.Count;

            // The contact's current name and address are read before anything changes, so the
            // history row written below holds the pre-swap values. Rows[0] requires the contact
            // row to exist.
            DataTable dt_Selected_Contact_info = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + sqry_Contacts + " WHERE FamRefNum = '" + sFamRefNum + "';");
            string sFirstName = dt_Selected_Contact_info.Rows[0]["FirstName"].ToString();
            string sLastName = dt_Selected_Contact_info.Rows[0]["LastName"].ToString();
            string sAddress = dt_Selected_Contact_info.Rows[0]["Address"].ToString();
            string sAddress2 = dt_Selected_Contact_info.Rows[0]["Address2"].ToString();
            string sCity = dt_Selected_Contact_info.Rows[0]["City"].ToString();
            string sState = dt_Selected_Contact_info.Rows[0]["State"].ToString();
            string sZip = dt_Selected_Contact_info.Rows[0]["Zip"].ToString();

            // If the chosen history row is not found, the n-prefixed fields stay empty and the
            // comparison below sees an empty old address.
            DataTable dt_Insert_Info = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip FROM " + sqry_OldAddresses + " WHERE FamRefNum = '" + sFamRefNum + "' AND ID = " + nID + ";");
            string nFirstName = "";
            string nLastName = "";
            string nAddress = "";
            string nAddress2 = "";
            string nCity = "";
            string nState = "";
            string nZip = "";
            if (dt_Insert_Info.Rows.Count != 0)
            {
                nFirstName = dt_Insert_Info.Rows[0]["FirstName"].ToString();
                nLastName = dt_Insert_Info.Rows[0]["LastName"].ToString();
                nAddress = dt_Insert_Info.Rows[0]["Address"].ToString();
                nAddress2 = dt_Insert_Info.Rows[0]["Address2"].ToString();
                nCity = dt_Insert_Info.Rows[0]["City"].ToString();
                nState = dt_Insert_Info.Rows[0]["State"].ToString();
                nZip = dt_Insert_Info.Rows[0]["Zip"].ToString();
            }

            // Both sides take the same uppercase "address address2 city, state zip" shape, since
            // lbl_contact_CSZ holds "city, state zip". For example, "10 a st", "", "Town", "AA",
            // "11111" and matching labels both give "10 A ST  TOWN, AA 11111", which counts as
            // already current.
            string sOldAdd = nAddress.ToUpper() + " " + nAddress2.ToUpper() + " " + nCity.ToUpper() + ", " + nState.ToUpper() + " " + nZip.ToUpper();
            string sNewAdd = lbl_contact_address1.Text.ToUpper() + " " + lbl_contact_address2.Text.ToUpper() + " " + lbl_contact_CSZ.Text.ToUpper();

            // The current address is archived only when at least one address label has text, so a
            // contact with no address on file gets no blank history row.
            string nAddress1andAddress2 = lbl_contact_address1.Text + lbl_contact_address2.Text;

            if (sNewAdd != sOldAdd)
            {
                //If address is not '' then insert to OldAddresses the OldAddresses
                if (!String.IsNullOrEmpty(nAddress1andAddress2))
                {

                    // Each value goes through StringCleaner before being placed between quotes in
                    // the INSERT.
                    sFirstName = Common_thread_safe.StringCleaner(sFirstName);
                    sLastName = Common_thread_safe.StringCleaner(sLastName);
                    sAddress = Common_thread_safe.StringCleaner(sAddress);
                    sAddress2 = Common_thread_safe.StringCleaner(sAddress2);
                    sCity = Common_thread_safe.StringCleaner(sCity);
                    sState = Common_thread_safe.StringCleaner(sState);
                    sZip = Common_thread_safe.StringCleaner(sZip);

                    // PageChangedOn records 'Student Data' as the page where the change was made,
                    // and UpdateUsername records the user from the session settings object.
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + sqry_OldAddresses + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID)" +
                        " VALUES('" + sFamRefNum + "', '" + sFirstName + "', '" + sLastName + "', '" + sAddress + "', '" + sAddress2 + "', '" + sCity + "', '" + sState + "', '" + sZip + "', '" + smm_username + "', NOW(), 'Student Data', '" + nCountIdRows + "');");
                }

                //Update contact info
                string sqlFirstName = Common_thread_safe.StringCleaner(nFirstName);
                string sqlLastName = Common_thread_safe.StringCleaner(nLastName);
                string sqlAddress = Common_thread_safe.StringCleaner(nAddress);
                string sqlAddress2 = Common_thread_safe.StringCleaner(nAddress2);
                string sqlCity = Common_thread_safe.StringCleaner(nCity);
                string sqlState = Common_thread_safe.StringCleaner(nState);
                string sqlZip = Common_thread_safe.StringCleaner(nZip);

                // The Contacts row takes the name as well as the address from the chosen history
                // row; this method leaves the chosen row itself in OldAddresses.
                DataAccess.RunNonQueryTransaction("UPDATE " + sqry_Contacts + " SET FirstName = '" + sqlFirstName + "' , LastName = '" + sqlLastName + "' , Address = '" + sqlAddress + "' , Address2 = '" + sqlAddress2 + "' , City = '" + sqlCity + "' , State = '" + sqlState + "' , Zip = '" + sqlZip + "' , UpdateUsername = '" + smm_username + "' , UpdateDate = NOW() WHERE FamRefNum = '" + sFamRefNum + "';");

                //Close the modal window
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "script", "return CloseEditContactDBox();", true);

                //Repopulate address fields
                txt_first_NameC.Text = nFirstName;
                txt_last_NameC.Text = nLastName;
                txt_addressc.Text = nAddress;
                txt_address2c.Text = nAddress2;
                txt_cityc.Text = nCity;
                // Setting SelectedValue requires the stored state to be one of the list's values.
                ddl_statesc.SelectedValue = nState;
                txt_zipc.Text = nZip;

                // The labels are rewritten in the same shape the comparison rebuilds, so a repeat
                // click on the same row is detected as already current.
                lbl_contact_name.Text = nFirstName + " " + nLastName;
                lbl_contact_famrefnum.Text = sFamRefNum;
                lbl_contact_address1.Text = nAddress;
                lbl_contact_address2.Text = nAddress2;
                lbl_contact_CSZ.Text = nCity + ", " + nState + " " + nZip;

                //Refresh list of old addresses
                LoadOldAddresses();

                //Update update panels
                up_old_addresses.Update();
                update_panel_contact.Update();
                up_EditContact.Update();


            }
            else
            {
                // When nothing differs, only an alert is shown and nothing is written to the
                // database.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "alertScript", "<script language='javascript'>alert('This address is already current.'); </script>", false);
            }
        }
    }


    /// <summary>
    /// Shared handler for the eight SMS checkboxes. The sender's ID picks the phone box and hidden
    /// field, and a number is kept for text messages only if the gateway lookup yields a valid
    /// email address.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cbSender = (CheckBox)sender;
        // Only checking is handled; unchecking leaves the matching hidden gateway field as it was.
        if (cbSender.Checked)
        {
            string cb_id = cbSender.ID.ToString();
            string sFormattedPhoneNum;
            string sCarrierGateway, sErrorMessage;
            string myScript;


            switch (cb_id)
            {
                case "cb_phone_IsSMS_1":
                    sFormattedPhoneNum = PhoneSMS.FormatPhoneNumber(txt_phone_1c.Text);
                    sCarrierGateway = PhoneSMS.GetPhoneSMSGateway(sFormattedPhoneNum, out sErrorMessage);
                    // The number is normalized with FormatPhoneNumber first, and the gateway
                    // counts as found only when the returned value passes the email address check.
                    if (Common_thread_safe.IsValidEmailAddress(sCarrierGateway))
                    {
                        hdn_phone_SMSGateway_1.Value = sCarrierGateway;
                    }
                    else
                    {
                        // On failure the box is unchecked again and the lookup's error message is
                        // shown. The script adds a load handler that removes itself after its
                        // first run, so the alert appears once instead of on every later partial
                        // postback.
                        cbSender.Checked = false;
                        myScript = "function f(){OpenAlertWindow('" + sErrorMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
                    }
                    break;
                case "cb_phone_IsSMS_2":
                    sFormattedPhoneNum = PhoneSMS.FormatPhoneNumber(txt_phone_2c.Text);
                    sCarrierGateway = PhoneSMS.GetPhoneSMSGateway(sFormattedPhoneNum, out sErrorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(sCarrierGateway))
                    {
                        hdn_phone_SMSGateway_2.Value = sCarrierGateway;
                    }
                    else
                    {
                        cbSender.Checked = false;
                        myScript = "function f(){OpenAlertWindow('" + sErrorMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
                    }
                    break;
                case "cb_phone_IsSMS_3":
                    sFormattedPhoneNum = PhoneSMS.FormatPhoneNumber(txt_phone_3c.Text);
                    sCarrierGateway = PhoneSMS.GetPhoneSMSGateway(sFormattedPhoneNum, out sErrorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(sCarrierGateway))
                    {
                        hdn_phone_SMSGateway_3.Value = sCarrierGateway;
                    }
                    else
                    {
                        cbSender.Checked = false;
                        myScript = "function f(){OpenAlertWindow('" + sErrorMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
                    }
                    break;
                case "cb_phone_IsSMS_4":
                    sFormattedPhoneNum = PhoneSMS.FormatPhoneNumber(txt_phone_4c.Text);
                    sCarrierGateway = PhoneSMS.GetPhoneSMSGateway(sFormattedPhoneNum, out sErrorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(sCarrierGateway))
                    {
                        hdn_phone_SMSGateway_4.Value = sCarrierGateway;
                    }
                    else
                    {
                        cbSender.Checked = false;
                        myScript = "function f(){OpenAlertWindow('" + sErrorMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
                    }
                    break;
                case "cb_phone_IsSMS_5":
                    sFormattedPhoneNum = PhoneSMS.FormatPhoneNumber(txt_phone_5c.Text);
                    sCarrierGateway = PhoneSMS.GetPhoneSMSGateway(sFormattedPhoneNum, out sErrorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(sCarrierGateway))
                    {
                        hdn_phone_SMSGateway_5.Value = sCarrierGateway;
                    }
                    else
                    {
                        cbSender.Checked = false;
                        myScript = "function f(){OpenAlertWindow('" + sErrorMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
                    }
                    break;
                case "cb_phone_IsSMS_6":
                    sFormattedPhoneNum = PhoneSMS.FormatPhoneNumber(txt_phone_6c.Text);
                    sCarrierGateway = PhoneSMS.GetPhoneSMSGateway(sFormattedPhoneNum, out sErrorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(sCarrierGateway))
                    {
                        hdn_phone_SMSGateway_6.Value = sCarrierGateway;
                    }
                    else
                    {
                        cbSender.Checked = false;
                        myScript = "function f(){OpenAlertWindow('" + sErrorMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
                    }
                    break;
                case "cb_phone_IsSMS_7":
                    sFormattedPhoneNum = PhoneSMS.FormatPhoneNumber(txt_phone_7c.Text);
                    sCarrierGateway = PhoneSMS.GetPhoneSMSGateway(sFormattedPhoneNum, out sErrorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(sCarrierGateway))
                    {
                        hdn_phone_SMSGateway_7.Value = sCarrierGateway;
                    }
                    else
                    {
                        cbSender.Checked = false;
                        myScript = "function f(){OpenAlertWindow('" + sErrorMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
                    }
                    break;
                case "cb_phone_IsSMS_8":
                    sFormattedPhoneNum = PhoneSMS.FormatPhoneNumber(txt_phone_8c.Text);
                    sCarrierGateway = PhoneSMS.GetPhoneSMSGateway(sFormattedPhoneNum, out sErrorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(sCarrierGateway))
                    {
                        hdn_phone_SMSGateway_8.Value = sCarrierGateway;
                    }
                    else
                    {
                        cbSender.Checked = false;
                        myScript = "function f(){OpenAlertWindow('" + sErrorMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "key", myScript, true);
                    }
                    break;
                // An ID outside the eight known ones does nothing.
                default:

                    break;
            }


        }
    }

    /// <summary>
    /// Choosing a lunch status only reveals the status change area; nothing is saved here.
    /// </summary>
    protected void ddl_lunch_status_SelectedIndexChanged(object sender, EventArgs e)
    {

        ph_status_change.Visible = true;


    }




    /// <summary>
    /// Changing the price group reveals the lunch transaction update area and fills in the
    /// effective date with the school year's first day, found by joining DayNames to AdminInfo on
    /// FirstSchoolDayNumber.
    /// </summary>
    protected void ddl_price_group_SelectedIndexChanged(object sender, EventArgs e)
    {
        ph_update_lunch_transactions.Visible = true;
        string sqry_DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string sqry_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // DATE_FORMAT returns zero-padded mm/dd/yyyy text.
        DataTable dt_FirstDayDate = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDate FROM " + sqry_DayNames + " c JOIN " + sqry_AdminInfo + " a ON c.DayNumber = a.FirstSchoolDayNumber;");

        if (dt_FirstDayDate.Rows.Count > 0)
        {
            string sFirstSchoolDayDate = dt_FirstDayDate.Rows[0]["DayDate"].ToString();
            txt_price_group_effective_date.Text = sFirstSchoolDayDate;
        }
        else
        {
            // Without a first school day the date falls back to today, built from month, day and
            // year numbers without zero padding, so month 3 day 7 gives "3/7/" followed by the
            // year instead of "03/07/".
            txt_price_group_effective_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        }

        // The students panel is refreshed so the revealed area and the new date appear after the
        // partial postback.
        update_panel_students.Update();
    }




    /// <summary>
    /// Shows the sibling list in the master page's right-hand content area for the given contact.
    /// The controls are found by ID, and nothing happens when the placeholder or repeater is absent
    /// from that page.
    /// </summary>
    protected void SetSiblingDisplay(string famRefNum, string contact_type)
    {
        ContentPlaceHolder cp = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        PlaceHolder ph_siblings = (PlaceHolder)cp.FindControl("ph_siblings");
        Repeater rpt_siblings = (Repeater)cp.FindControl("rpt_siblings");
        UpdatePanel up_QuickLinks = (UpdatePanel)cp.FindControl("up_QuickLinks");

        if (ph_siblings != null && rpt_siblings != null)
        {
            // Siblings are listed only for a non-empty FamRefNum with contact type "1"; any other
            // case hides the list.
            if (famRefNum != "" && contact_type == "1")
            {
                DataTable dt_Siblings = Contact.LoadContactSiblings(pStuRefNum, famRefNum, contact_type);
                if (dt_Siblings.Rows.Count > 0)
                {
                    ph_siblings.Visible = true;
                    rpt_siblings.DataSource = dt_Siblings;
                    rpt_siblings.DataBind();
                }
                else
                {
                    ph_siblings.Visible = false;
                }
            }
            else
            {
                ph_siblings.Visible = false;

            }
            // up_QuickLinks is refreshed whenever the two controls exist, including when the list
            // has just been hidden.
            up_QuickLinks.Update();
        }
    }


    /// <summary>
    /// Value 1 shows the search for an existing student, and any other value shows the accept-new
    /// panel. Both paths hide the year data and insert panels, so a student picked earlier must be
    /// picked again.
    /// </summary>
    protected void rbl_NewExistingStu_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Convert.ToInt16(rbl_NewExistingStu.SelectedValue) == 1)
        {
            pnl_ExistingStu.Visible = true;
            pnl_AcceptNewStu.Visible = false;
            pnl_StudentYearData.Visible = false;
            pnl_InsertExisting.Visible = false;
        }
        else
        {
            pnl_ExistingStu.Visible = false;
            pnl_AcceptNewStu.Visible = true;
            pnl_StudentYearData.Visible = false;
            pnl_InsertExisting.Visible = false;
        }
    }


    /// <summary>
    /// Load-on-demand for the existing-student combo box: the typed text, passed through
    /// StringCleaner, filters district students from prior years, capped at 150 rows by the LIMIT
    /// clause string passed in.
    /// </summary>
    protected void wc_ExistingStus_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        int schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string sLimit = "LIMIT ";
        DataTable dtResult;


        short sLimitTo = 150;

        dtResult = Student.LoadPriorStudentNamesDistrict(sLimit + sLimitTo.ToString(), Common_thread_safe.StringCleaner(e.Text), schoolSpecsYear);

        // Each item shows the Year column and carries StuRefNum as its value; the selection
        // handler relies on this when it reads the chosen year from the combo text.
        wc_ExistingStus.DataTextField = "Year";
        wc_ExistingStus.DataValueField = "StuRefNum";
        wc_ExistingStus.DataSource = dtResult;
        wc_ExistingStus.DataBind();

    }

    /// <summary>
    /// A chosen student loads that student's year data, then the combo is cleared so the next
    /// search starts empty; an empty value just returns focus to the box.
    /// </summary>
    protected void wc_ExistingStus_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {

        if (wc_ExistingStus.SelectedValue != "")
        {
            string sStuRefNum = wc_ExistingStus.SelectedValue;
            string sSchoolYear = wc_ExistingStus.Text;
            LoadExistingStudentData(sStuRefNum, sSchoolYear);

            wc_ExistingStus.SelectedValue = "";
            wc_ExistingStus.Text = "";
        }
        else
        {
            wc_ExistingStus.SelectedValue = "";
            wc_ExistingStus.Focus();
        }
    }

    /// <summary>
    /// Fills the confirmation panel for a student picked from a prior year and keeps StuRefNum,
    /// grade and year in hidden fields for the later insert step.
    /// </summary>
    protected void LoadExistingStudentData(string stuRefNum, string schoolYear)
    {
        long nStuRefNum;
        // A StuRefNum that is not a whole number ends the method silently and leaves the panels as
        // they were; otherwise the parsed number is what goes into the SQL.
        if (!long.TryParse(stuRefNum, out nStuRefNum))
        {
            return;
        }

        // The school year becomes part of a table name, so it may only hold identifier characters.
        if (!(schoolYear ?? "").All(c => char.IsLetterOrDigit(c) || c == '_'))
        {
            return;
        }

        // The student table is the one for the chosen year, while the contact tables are those
        // named by this control's fields.
        string sqry_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYear);
        // The LEFT JOINs keep the student even without a RecordType 1 contact, in which case
        // ContactName is a single space because both name parts fall back to empty strings.
        // Several RecordType 1 contacts return several rows, and only the first is used.
        string query = "SELECT s.StuRefNum, s.FirstName, s.LastName, s.MiddleName, s.Grade, s.Gender, " +
            "CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
            "FROM " + sqry_Students + " s " +
            "LEFT JOIN " + student_contact_ref_table_name + " scr ON s.stuRefNum = scr.stuRefNum AND scr.RecordType = 1 " +
            "LEFT JOIN " + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum WHERE s.stuRefNum = " + nStuRefNum + ";";

        DataTable dtData = DataAccess.RunSqlQuerywithDataTable(query);

        // With no matching row, nothing is stored or shown.
        if (dtData != null && dtData.Rows.Count > 0)
        {
            hdn_ExStuRefNum.Value = dtData.Rows[0]["StuRefNum"].ToString();
            hdn_ExGrade.Value = dtData.Rows[0]["Grade"].ToString();
            hdn_ExStuYear.Value = schoolYear;

            lbl_exStudentFName.Text = dtData.Rows[0]["FirstName"].ToString();
            lbl_exStudentLName.Text = dtData.Rows[0]["LastName"].ToString();
            lbl_exStudentGender.Text = dtData.Rows[0]["Gender"].ToString();
            lbl_exStudentContact.Text = dtData.Rows[0]["ContactName"].ToString();

            pnl_StudentYearData.Visible = true;

            pnl_InsertExisting.Visible = true;
            btn_InsertExistingStu.Visible = true;
        }
    }
}
