/*
 * Handles postbacks for a student record editor: saving a student's contact links, stepping to the
 * previous or next student in a grade, putting an archived contact address back, checking SMS
 * gateways for phone numbers, lunch price-group defaults, sibling display on the master page, and
 * enrolling a student from an earlier school year into the current one. Most handlers build SQL
 * text, run it through DataAccess, then bind the results to controls and refresh the affected
 * UpdatePanels. Handlers share state through pStuRefNum, the session values "studentID",
 * "schoolSpecsYear" and "currUserObject", hidden fields, and labels such as lbl_contact_famrefnum
 * that later handlers read back. Enrolling an existing student takes two postbacks: picking a
 * prior record fills hidden fields, and the insert button then reads them.
 */
#region Namespaces

using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using Ionic.Zip;
using Telerik.Web.UI;
using DormeRel.Sdk.Paths;
using DormeRel.Sdk.TypeTranslation;
using TelmeLio;
using ZENRETIXProperty;
using GalmeNia;
using ZENRETIXFeeTransaction;
using TalveLia;
using NorleTro;
using ZENRETIXTransportation;
using ZENRETIX_Toolbox;
using DalmeVia;
using ZENRETIXClassSchedule;
using ZENRETIXSecurity.SecurityGroup;
using ZENRETIXStateBase;
using MySql.Data.MySqlClient;
using ZENRETIXPathways;
using static PrinoTec.RalvoBexEvents;

#endregion

public partial class controls_student_data_ne : System.Web.UI.UserControl
{

    #region Student Contact Tab
    /// <summary>
    /// Replaces all of the student's contact links at once. It builds one DELETE for every row with
    /// this StuRefNum, appends one INSERT per qualifying row of SessionContactTable, and sends the
    /// whole text in a single RunNonQueryTransaction call. The delete comes first in the batch so
    /// the rows inserted after it stay. If no row qualifies, only the delete runs and the student
    /// ends up with no contact links.
    /// </summary>
    protected void SaveStuContactRef()
    {
        dt_ContactTable = SessionContactTable;
        string sqlDeleteStuContactRef = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";
        string sqlInsertStuContactRef = "";

        // The filter drops placeholder rows whose FamRefNum is 0 or less and rows not marked as
        // used. For a boolean column, IsUsed = 'True' compares against the column's value.
        foreach (DataRow row in dt_ContactTable.Select("FamRefNum > 0 AND IsUsed = 'True'"))
        {
            var StuRefNum = row["StuRefNum"].ToString();
            var FamilyNumber = row["FamilyNumber"].ToString();
            var FamRefNum = row["FamRefNum"].ToString();
            // The flags are written into the SQL as the text True or False, which MySQL reads as
            // boolean literals.
            var IsUsed = Convert.ToBoolean(row["IsUsed"]);
            var IsIncludeInReports = Convert.ToBoolean(row["IsIncludeInReports"]);
            var IsIncludeInMailings = Convert.ToBoolean(row["IsIncludeInMailings"]);
            var HasLunchAccess = Convert.ToBoolean(row["HasLunchAccess"]);
            var HasFeesAccess = Convert.ToBoolean(row["HasFeesAccess"]);
            var RecordType = row["RecordType"].ToString();
            var Description = row["Description"].ToString();

            // A blank description is stored as SQL NULL rather than an empty string. For example "
            // Aunt " becomes 'Aunt' after trimming and StringCleaner, while "   " becomes NULL.
            Description = Description.Trim();
            if (Description != "")
            {
                Description = "'" + Common_thread_safe.StringCleaner(Description) + "'";
            }
            else
            {
                Description = "NULL";
            }
            // Each row adds a complete statement ending in a semicolon. StuRefNum, FamilyNumber,
            // FamRefNum and RecordType go in unquoted, so they must hold numeric text.
            sqlInsertStuContactRef = sqlInsertStuContactRef 
                + "INSERT INTO " + student_contact_ref_table_name 
                + " (StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, IsIncludeInMailings, HasLunchAccess, HasFeesAccess, RecordType, Description, UpdateDate) "
                + "VALUES(" + StuRefNum + ", " + FamilyNumber + ", " + FamRefNum + ", " + IsUsed + ", " + IsIncludeInReports + ", " + IsIncludeInMailings + ", " + HasLunchAccess + ", " + HasFeesAccess + ", " + RecordType + ", " + Description + ",  NOW());";
        }
        DataAccess.RunNonQueryTransaction(sqlDeleteStuContactRef + sqlInsertStuContactRef);
    }


    /// <summary>
    /// Reloads the edit-contact dialog for the contact number in txt_FamRefNum, using "0" when the
    /// box is empty. It then refreshes both contact UpdatePanels so the reload shows in the partial
    /// postback.
    /// </summary>
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        string famNum = txt_FamRefNum.Text;
        if (famNum == "") famNum = "0";
        LoadEditContact(famNum);
        up_EditContact.Update();
        update_panel_contact.Update();
    }
    #endregion
    #region Demographic Tab

    /// <summary>
    /// Moves to the previous student in the list loaded for the selected grade, wrapping from the
    /// first student to the last. The list is fetched again on every click, so the order is
    /// whatever LoadStudents returns at that moment.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable dt_studentTable = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int maxIndex = dt_studentTable.Rows.Count - 1;
        // If pStuRefNum is not found in the list, currIndex stays 0. Previous then wraps to the
        // last student, and next moves to the second one.
        int currIndex = 0;
        string currrefNum = "";
        for (int i = 0; i < dt_studentTable.Rows.Count; i++)
        {
            currrefNum = dt_studentTable.Rows[i]["StuRefNum"].ToString();
            if (this.pStuRefNum == currrefNum)
            {
                currIndex = i;
                break;
            }
        }

        string refNumToSetTo = "";
        string studentIDToSetTo = "";

        // Example: with 5 students, index 0 moves to index 4 (maxIndex), and index 3 moves to
        // index 2.
        if (currIndex == 0) //set to max index
        {
            refNumToSetTo = dt_studentTable.Rows[maxIndex]["StuRefNum"].ToString();
            studentIDToSetTo = dt_studentTable.Rows[maxIndex]["StudentID"].ToString();
        }
        else
        {
            refNumToSetTo = dt_studentTable.Rows[(currIndex - 1)]["StuRefNum"].ToString();
            studentIDToSetTo = dt_studentTable.Rows[(currIndex - 1)]["StudentID"].ToString();
        }

        // The combo box, the session studentID and pStuRefNum are all set before the reload chain
        // below runs. That chain takes no arguments, so it works from the control's current state.
        wc_students.SelectedValue = studentIDToSetTo;
        Session["studentID"] = studentIDToSetTo;
        this.pStuRefNum = refNumToSetTo;

        // Reloads every tab for the newly chosen student. Setting EditIndex to -1 takes the
        // custom-fields and programs grids out of edit mode before they rebind, so an editor row
        // left open for the previous student does not carry over.
        LoadStudentInfo(); StudentOrAdultRecord(); LoadContactTypes(); LoadStudentContacts(); CheckForExistingContactTypes(); LoadContact(); LoadOldAddresses(); LoadPostGraduateActivity(); LoadPostGraduateActivityDetermination(); LoadStudentBusInfo(); LoadBusInfo(); DisplayProgramHistory(); LoadCrisisEvents(); LoadStudentLunchTransactions(); LoadEnrollment(); LoadDigitalEquity(); LoadSpecialEdHistory(); LoadServiceHoursForStudent(); gv_custom_fields.EditIndex = -1; LoadStudentCustomFields(); gv_programs_fact.EditIndex = -1; LoadProgramsFact();

        // These are read only after the reload chain has run. A contact number of "0" means no
        // contact, so in that case the contact combo boxes are left as they are.
        string contactNum = lbl_contact_famrefnum.Text;
        string studentID = txt_student_id.Text;

        if (contactNum != "0")
        {
            wc_contact_names.SelectedValue = contactNum;
            wc_students_contact.SelectedValue = studentID;
        }
        wc_students.Focus();
    }

    /// <summary>
    /// Mirrors the previous-student handler but moves forward, wrapping from the last student to
    /// the first.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dt_studentTable = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int maxIndex = dt_studentTable.Rows.Count - 1;
        int currIndex = 0;
        string currrefNum = "";
        for (int i = 0; i < dt_studentTable.Rows.Count; i++)
        {
            currrefNum = dt_studentTable.Rows[i]["StuRefNum"].ToString();
            if (this.pStuRefNum == currrefNum)
            {
                currIndex = i;
                break;
            }
        }

        string refNumToSetTo = "";
        string studentIDToSetTo = "";

        // Example: with 5 students, index 4 moves to index 0 and index 2 moves to index 3. With a
        // single student, maxIndex and currIndex are both 0, so the same student is reloaded.
        if (currIndex == maxIndex) //set to 0 index student
        {
            refNumToSetTo = dt_studentTable.Rows[0]["StuRefNum"].ToString();
            studentIDToSetTo = dt_studentTable.Rows[0]["StudentID"].ToString();
        }
        else
        {
            refNumToSetTo = dt_studentTable.Rows[(currIndex + 1)]["StuRefNum"].ToString();
            studentIDToSetTo = dt_studentTable.Rows[(currIndex + 1)]["StudentID"].ToString();
        }

        wc_students.SelectedValue = studentIDToSetTo;
        Session["studentID"] = studentIDToSetTo;
        this.pStuRefNum = refNumToSetTo;

        LoadStudentInfo(); StudentOrAdultRecord(); LoadContactTypes(); LoadStudentContacts(); CheckForExistingContactTypes(); LoadContact(); LoadOldAddresses(); LoadPostGraduateActivity(); LoadPostGraduateActivityDetermination(); LoadStudentBusInfo(); LoadBusInfo(); DisplayProgramHistory(); LoadCrisisEvents(); LoadStudentLunchTransactions(); LoadEnrollment(); LoadDigitalEquity(); LoadSpecialEdHistory(); LoadServiceHoursForStudent(); gv_custom_fields.EditIndex = -1; LoadStudentCustomFields(); gv_programs_fact.EditIndex = -1; LoadProgramsFact();

        string contactNum = lbl_contact_famrefnum.Text;
        string studentID = txt_student_id.Text;

        if (contactNum != "0")
        {
            wc_contact_names.SelectedValue = contactNum;
            wc_students_contact.SelectedValue = studentID;
        }
        wc_students.Focus();
    }

    /// <summary>
    /// Re-runs LoadOldAddresses for the contact shown in the label.
    /// </summary>
    protected void btn_old_address_display_Click(object sender, EventArgs e)
    {
        LoadOldAddresses();
    }

    /// <summary>
    /// Shows the archived addresses for the contact number in lbl_contact_famrefnum, newest
    /// UpdateDate first. The same table is bound to both the on-screen repeater and the print
    /// repeater, and both panels are refreshed. When the label is not a number, no query runs, the
    /// table stays empty and the "nothing to show" panel appears.
    /// </summary>
    protected void LoadOldAddresses()
    {
        string famRefNum = lbl_contact_famrefnum.Text;
        string tableName = "OldAddresses";
        long parsedFamRefNum;
        DataTable dt_old_addresses = new DataTable();
        // Parsing to long and writing the number back means only its normalised digits reach the
        // SQL. For example, "00123" becomes 123.
        if (long.TryParse(famRefNum, out parsedFamRefNum))
        {
            dt_old_addresses = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, " + "Address, Address2, City, State, Zip," + " UpdateUsername, UpdateDate, PageChangedOn, ID " + "FROM " + tableName + " WHERE FamRefNum = '" + parsedFamRefNum.ToString() + "' ORDER BY UpdateDate DESC;");
        }
        if (dt_old_addresses.Rows.Count > 0)
        {
            pnl_old_addresses.Visible = true;
            pnl_nothing_to_show.Visible = false;
            rpt_old_addresses.DataSource = dt_old_addresses;
            rpt_old_addresses.DataBind();
            rpt_print.DataSource = dt_old_addresses;
            rpt_print.DataBind();
        }
        else
        {
            pnl_old_addresses.Visible = false;
            pnl_nothing_to_show.Visible = true;
        }
        up_old_addresses.Update();
        up_print_old_address.Update();
    }

    protected void btn_print_old_addresses_click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Puts a chosen archived address back on the contact. First the current Contacts row is copied
    /// into OldAddresses, but only when the labels show an address. Then the Contacts row is
    /// overwritten with the archived values, and the dialog fields, labels and panels are
    /// refreshed. If the chosen address already matches the one displayed, only an alert is shown.
    /// </summary>
    protected void rpt_replace_address(object source, RepeaterCommandEventArgs e)
    {
        string oldTable = "OldAddresses";
        string currTable = "Contacts";
        // Requires a CurrentUserSettings object in the session under "currUserObject".
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string famNum = lbl_contact_famrefnum.Text;
        long parsedFamNum;
        // Returns without doing anything when no numeric contact number is shown.
        if (!long.TryParse(famNum, out parsedFamNum)) return;
        famNum = parsedFamNum.ToString();
        var old_ID = ((HiddenField)e.Item.FindControl("hdn_old_addresses_id")).Value;
        int oldAddressId;
        // The hidden field in the clicked repeater item carries that archive row's ID. An empty or
        // non-integer value makes the handler do nothing.
        if (old_ID != "" && int.TryParse(old_ID, out oldAddressId))
        {
            // The number of archive rows this contact already has becomes the ID of the row
            // archived below. For example, 3 existing rows give the new row the ID "3".
            var dt_old_addresses_cnt = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + oldTable + " WHERE FamRefNum = '" + famNum + "';");
            int i = dt_old_addresses_cnt.Rows.Count;
            // Reads the contact's current Contacts row. Rows[0] expects that row to exist.
            var dt_old_addresses = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + currTable + " WHERE FamRefNum = '" + famNum + "';");
            string firstName = dt_old_addresses.Rows[0]["FirstName"].ToString();
            string lastName = dt_old_addresses.Rows[0]["LastName"].ToString();
            string address = dt_old_addresses.Rows[0]["Address"].ToString();
            string address2 = dt_old_addresses.Rows[0]["Address2"].ToString();
            string city = dt_old_addresses.Rows[0]["City"].ToString();
            string state = dt_old_addresses.Rows[0]["State"].ToString();
            string zip = dt_old_addresses.Rows[0]["Zip"].ToString();
            var dt_old_address = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, " + "Address, Address2, City, State, Zip " + "FROM " + oldTable + " WHERE FamRefNum = '" + famNum + "' AND ID = " + oldAddressId.ToString() + ";");
            string firstName2 = ""; string lastName2 = "";
            string address3 = ""; string address4 = ""; string city2 = ""; string state2 = ""; string zip2 = "";
            // If the chosen archive row is not found, all of its fields stay empty strings.
            if (dt_old_address.Rows.Count != 0)
            {
                firstName2 = dt_old_address.Rows[0]["FirstName"].ToString();
                lastName2 = dt_old_address.Rows[0]["LastName"].ToString();
                address3 = dt_old_address.Rows[0]["Address"].ToString();
                address4 = dt_old_address.Rows[0]["Address2"].ToString();
                city2 = dt_old_address.Rows[0]["City"].ToString();
                state2 = dt_old_address.Rows[0]["State"].ToString();
                zip2 = dt_old_address.Rows[0]["Zip"].ToString();
            }

            // Builds the chosen address in the same uppercase shape as the labels: "ADDRESS
            // ADDRESS2 CITY, ST ZIP". For example, "12 Oak", an empty Address2, "Ames", "IA" and
            // "50010" give "12 OAK  AMES, IA 50010", with two spaces where Address2 is blank.
            // lbl_contact_CSZ is filled as city + ", " + state + " " + zip, so the two strings
            // match only when the labels follow that format.
            string addressForMatch = address3.ToUpper() + " " + address4.ToUpper() + " " + city2.ToUpper() + ", " + state2.ToUpper() + " " + zip2.ToUpper();

            string oldAdd = lbl_contact_address1.Text.ToUpper() + " " + lbl_contact_address2.Text.ToUpper() + " " + lbl_contact_CSZ.Text.ToUpper();
            // newAdd is used only to tell whether the labels show any street address at all.
            string newAdd = lbl_contact_address1.Text + lbl_contact_address2.Text;
            if (oldAdd != addressForMatch)
            {
                // When both address labels are empty, the current Contacts row is not archived,
                // but the update below still runs.
                if (!String.IsNullOrEmpty(newAdd))
                {
                    firstName = Common_thread_safe.StringCleaner(firstName); lastName = Common_thread_safe.StringCleaner(lastName);
                    address = Common_thread_safe.StringCleaner(address); address2 = Common_thread_safe.StringCleaner(address2);
                    city = Common_thread_safe.StringCleaner(city); state = Common_thread_safe.StringCleaner(state);
                    zip = Common_thread_safe.StringCleaner(zip);
                    // What gets archived comes from the database Contacts row, not from the
                    // labels. The row is stamped with the user, NOW() and "Student Data" as the
                    // page it was changed on.
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + oldTable + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES(" + "'" + famNum + "', '" + firstName + "', '" + lastName + "', '" + address + "', '" + address2 + "', '" + city + "', '" + state + "', '" + zip + "', '" + username + "', NOW(), 'Student Data', '" + i.ToString() + "');");
                }
                string firstName_clean = Common_thread_safe.StringCleaner(firstName2); string lastName_clean = Common_thread_safe.StringCleaner(lastName2);
                string address_clean = Common_thread_safe.StringCleaner(address3); string address2_clean = Common_thread_safe.StringCleaner(address4);
                string city_clean = Common_thread_safe.StringCleaner(city2); string state_clean = Common_thread_safe.StringCleaner(state2);
                string zip_clean = Common_thread_safe.StringCleaner(zip2);
                // Overwrites the contact with the cleaned archived values. The chosen archive row
                // itself stays in OldAddresses.
                DataAccess.RunNonQueryTransaction("UPDATE " + currTable + " SET FirstName = '" + firstName_clean + "' , LastName = '" + lastName_clean + "' , Address = '" + address_clean + "' , Address2 = '" + address2_clean + "' , City = '" + city_clean + "' , State = '" + state_clean + "' , Zip = '" + zip_clean + "' , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE FamRefNum = '" + famNum + "';");
                // After the dialog is closed, the text boxes and labels are filled with the
                // uncleaned archived values, so the page matches the update without querying
                // again.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "script", "return CloseEditContactDBox();", true);
                this.txt_first_NameC.Text = firstName2;
                this.txt_last_NameC.Text = lastName2;
                this.txt_addressc.Text = address3;
                this.txt_address2c.Text = address4;
                this.txt_cityc.Text = city2;
                this.ddl_statesc.SelectedValue = state2;
                this.txt_zipc.Text = zip2;
                lbl_contact_name.Text = firstName2 + " " + lastName2;
                this.lbl_contact_famrefnum.Text = famNum;
                lbl_contact_address1.Text = address3;
                lbl_contact_address2.Text = address4;
                lbl_contact_CSZ.Text = city2 + ", " + state2 + " " + zip2;
                // Reloads the archive list so the row just archived appears in it.
                LoadOldAddresses();
                up_old_addresses.Update();
                update_panel_contact.Update();
                up_EditContact.Update();
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "alertScript", "<script language='javascript'>alert('This address is already current.'); </script>", false);
            }

        }

    }

    /// <summary>
    /// One handler serves all eight SMS checkboxes, and the checkbox ID picks the matching phone
    /// box and hidden field. When a box is checked, the phone number is formatted and PhoneSMS is
    /// asked for a gateway. The result is kept in the hidden field only if it is a valid email
    /// address; otherwise the box is unchecked again and alertMessage is shown. Unchecking does
    /// nothing here, so the hidden field keeps any earlier gateway, and an ID outside the eight
    /// cases is ignored.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb = (CheckBox)sender;
        if (cb.Checked)
        {
            string alertMessage; string smsGateway;
            string checkboxId = cb.ID.ToString();
            switch (checkboxId)
            {
                case "cb_phone_IsSMS_1":
                    smsGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(this.txt_phone_1c.Text), out alertMessage);
                    if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                    {
                        hdn_phone_SMSGateway_1.Value = smsGateway;
                    }
                    else
                    {
                        cb.Checked = false;
                        // The script adds a load handler that removes itself after its first run.
                        // The alert therefore opens once after this partial postback, not on every
                        // later load.
                        String cstext = @"function f(){OpenAlertWindow('" + alertMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", cstext, true);
                    }
                    break;

                // Cases 2 to 8 repeat case 1, each with its own phone text box and hidden gateway
                // field.
                case "cb_phone_IsSMS_2":
                    smsGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(this.txt_phone_2c.Text), out alertMessage);
                    if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                    {
                        hdn_phone_SMSGateway_2.Value = smsGateway;
                    }
                    else
                    {
                        cb.Checked = false;
                        String cstext = @"function f(){OpenAlertWindow('" + alertMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", cstext, true);
                    }
                    break;

                case "cb_phone_IsSMS_3":
                    smsGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(this.txt_phone_3c.Text), out alertMessage);
                    if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                    {
                        hdn_phone_SMSGateway_3.Value = smsGateway;
                    }
                    else
                    {
                        cb.Checked = false;
                        String cstext = @"function f(){OpenAlertWindow('" + alertMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", cstext, true);
                    }
                    break;

                case "cb_phone_IsSMS_4":
                    smsGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(this.txt_phone_4c.Text), out alertMessage);
                    if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                    {
                        hdn_phone_SMSGateway_4.Value = smsGateway;
                    }
                    else
                    {
                        cb.Checked = false;
                        String cstext = @"function f(){OpenAlertWindow('" + alertMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", cstext, true);
                    }
                    break;

                case "cb_phone_IsSMS_5":
                    smsGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(this.txt_phone_5c.Text), out alertMessage);
                    if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                    {
                        hdn_phone_SMSGateway_5.Value = smsGateway;
                    }
                    else
                    {
                        cb.Checked = false;
                        String cstext = @"function f(){OpenAlertWindow('" + alertMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", cstext, true);
                    }
                    break;

                case "cb_phone_IsSMS_6":
                    smsGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(this.txt_phone_6c.Text), out alertMessage);
                    if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                    {
                        hdn_phone_SMSGateway_6.Value = smsGateway;
                    }
                    else
                    {
                        cb.Checked = false;
                        String cstext = @"function f(){OpenAlertWindow('" + alertMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", cstext, true);
                    }
                    break;

                case "cb_phone_IsSMS_7":
                    smsGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(this.txt_phone_7c.Text), out alertMessage);
                    if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                    {
                        hdn_phone_SMSGateway_7.Value = smsGateway;
                    }
                    else
                    {
                        cb.Checked = false;
                        String cstext = @"function f(){OpenAlertWindow('" + alertMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", cstext, true);
                    }
                    break;

                case "cb_phone_IsSMS_8":
                    smsGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(this.txt_phone_8c.Text), out alertMessage);
                    if (Common_thread_safe.IsValidEmailAddress(smsGateway))
                    {
                        hdn_phone_SMSGateway_8.Value = smsGateway;
                    }
                    else
                    {
                        cb.Checked = false;
                        String cstext = @"function f(){OpenAlertWindow('" + alertMessage + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", cstext, true);
                    }
                    break;
            }
        }
    }
    #endregion
    #region Student Accounts Tab

    /// <summary>
    /// Only shows the status-change placeholder; the chosen lunch status is not saved here.
    /// </summary>
    protected void ddl_lunch_status_SelectedIndexChanged(object sender, EventArgs e)
    {
        ph_status_change.Visible = true;
    }

    /// <summary>
    /// Shows the update placeholder and pre-fills the effective date with the first school day.
    /// That day comes from joining the year's DayNames table to the building-0 admin info on
    /// FirstSchoolDayNumber.
    /// </summary>
    protected void ddl_price_group_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ph_update_lunch_transactions.Visible = true;
        string dayNames_tableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        string adminInfo_tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        var dt_firstSchoolDay = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDate FROM " + dayNames_tableName + " c JOIN " + adminInfo_tableName + " a ON c.DayNumber = a.FirstSchoolDayNumber;");
        if (dt_firstSchoolDay.Rows.Count > 0)
        {
            string thedate = dt_firstSchoolDay.Rows[0]["DayDate"].ToString();
            this.txt_price_group_effective_date.Text = thedate;
        }
        else
        {
            // The fallback is today's date in unpadded month/day/year form. The query branch pads
            // with %m/%d/%Y, so the two branches differ whenever the month or day has one digit.
            this.txt_price_group_effective_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        }
        this.update_panel_students.Update();
    }
    #endregion

    #region Misc Functions

    /// <summary>
    /// Looks up the sibling placeholder, the sibling repeater and the quick-links UpdatePanel
    /// inside the master page's ContentPlaceHolder_right. Work happens only when the placeholder
    /// and repeater are both found. Siblings are listed only for a non-empty famRefNum with
    /// contact_type "1" that returns at least one row; in every other case the placeholder is
    /// hidden.
    /// </summary>
    protected void SetSiblingDisplay(string famRefNum, string contact_type)
    {
        var sgc = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
        var ph_Siblings = (PlaceHolder)sgc.FindControl("ph_siblings");
        var rpt_Siblings = (Repeater)sgc.FindControl("rpt_siblings");
        var qlupdatepanel = (UpdatePanel)sgc.FindControl("up_QuickLinks");
        if (ph_Siblings != null && rpt_Siblings != null)
        {
            if (famRefNum != "" && contact_type == "1")
            {
                DataTable dt_siblings = Contact.LoadContactSiblings(this.pStuRefNum, famRefNum, contact_type);
                if (dt_siblings.Rows.Count > 0)
                {
                    ph_Siblings.Visible = true;
                    rpt_Siblings.DataSource = dt_siblings;
                    rpt_Siblings.DataBind();
                }
                else
                    ph_Siblings.Visible = false;
            }
            else
                ph_Siblings.Visible = false;
            // The quick-links panel is refreshed whether siblings were shown or hidden.
            qlupdatepanel.Update();
        }
    }

    #endregion

    #region Enroll in existing school
    /// <summary>
    /// A value of 1 shows the existing-student search panel, and any other value shows the
    /// new-student panel. Both branches hide the year-data and insert panels, so a preview from an
    /// earlier pick disappears.
    /// </summary>
    protected void rbl_NewExistingStu_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Convert.ToInt16(rbl_NewExistingStu.SelectedValue) == 1)
        {
            pnl_ExistingStu.Visible = true; pnl_AcceptNewStu.Visible = false; pnl_StudentYearData.Visible = false; pnl_InsertExisting.Visible = false;
        }
        else
        {
            pnl_ExistingStu.Visible = false; pnl_AcceptNewStu.Visible = true; pnl_StudentYearData.Visible = false; pnl_InsertExisting.Visible = false;
        }
    }

    /// <summary>
    /// Fills the search combo as the user types, with up to 150 earlier district students matching
    /// the cleaned text. The school year comes from the session. The combo shows the Year column
    /// and keeps StuRefNum as the value.
    /// </summary>
    protected void wc_ExistingStus_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        int cYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string limit_sql1 = "LIMIT ";
        short limit_num = 150;
        // The row cap is passed in as ready-made SQL text, for example "LIMIT 150".
        DataTable dt_allstus = Student.LoadPriorStudentNamesDistrict(limit_sql1 + limit_num.ToString(), Common_thread_safe.StringCleaner(e.Text), cYear);
        wc_ExistingStus.DataTextField = "Year";
        wc_ExistingStus.DataValueField = "StuRefNum";
        wc_ExistingStus.DataSource = dt_allstus;
        wc_ExistingStus.DataBind();
    }

    /// <summary>
    /// On a pick, loads a preview of that student for that year, then clears the combo so the next
    /// search starts empty. An empty selection just puts focus back on the combo.
    /// </summary>
    protected void wc_ExistingStus_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (this.wc_ExistingStus.SelectedValue != "")
        {
            string stuRefNum = this.wc_ExistingStus.SelectedValue;
            // The combo's text is the Year column bound as DataTextField, which
            // LoadExistingStudentData then parses as the school year.
            string schoolYear = this.wc_ExistingStus.Text;

            LoadExistingStudentData(stuRefNum, schoolYear);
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
    /// Loads the student's row from that year's Students table, together with the name of the
    /// contact linked with RecordType 1. It puts the values into hidden fields and labels, then
    /// shows the year-data and insert panels. It returns silently if either argument is not
    /// numeric. If no row is found, the panels are left as they were.
    /// </summary>
    protected void LoadExistingStudentData(string stuRefNum, string schoolYear)
    {
        long parsedStuRefNum;
        if (!long.TryParse(stuRefNum, out parsedStuRefNum)) return;
        int parsedSchoolYear;
        if (!int.TryParse(schoolYear, out parsedSchoolYear)) return;
        schoolYear = parsedSchoolYear.ToString();
        string schoolYear_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYear);
        // The LEFT JOINs keep the student even when no contact is linked. IFNULL turns missing
        // names into empty strings, so ContactName is then a single space, since CONCAT('', ' ',
        // '') gives " ". If more than one RecordType 1 link exists, several rows come back and
        // only the first is used.
        var dt_stu2 = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.FirstName, s.LastName, s.MiddleName, s.Grade, s.Gender, CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName FROM " + schoolYear_tableName + " s LEFT JOIN " + student_contact_ref_table_name + " scr ON s.stuRefNum = scr.stuRefNum AND scr.RecordType = 1 LEFT JOIN " + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum WHERE s.stuRefNum = " + parsedStuRefNum.ToString() + ";");

        if (dt_stu2 != null && dt_stu2.Rows.Count > 0)
        {
            // These hidden fields carry the preview to InsertNewExistingStudent on a later
            // postback.
            this.hdn_ExStuRefNum.Value = dt_stu2.Rows[0]["StuRefNum"].ToString();
            this.hdn_ExGrade.Value = dt_stu2.Rows[0]["Grade"].ToString();
            this.hdn_ExStuYear.Value = schoolYear;
            lbl_exStudentFName.Text = dt_stu2.Rows[0]["FirstName"].ToString();
            lbl_exStudentLName.Text = dt_stu2.Rows[0]["LastName"].ToString();
            lbl_exStudentGender.Text = dt_stu2.Rows[0]["Gender"].ToString();
            lbl_exStudentContact.Text = dt_stu2.Rows[0]["ContactName"].ToString();
            pnl_StudentYearData.Visible = true;
            pnl_InsertExisting.Visible = true;
            btn_InsertExistingStu.Visible = true;
        }
    }

    /// <summary>
    /// Copies a student's row from an earlier year's Students table into the current year's table
    /// and sets a new StudentID and building number. It adds default rows for lunch, other grades
    /// and last attendance location, writes an enrollment record and may log an event. It then
    /// switches the editor to that student. If the StuRefNum already exists in the current year it
    /// only shows an alert, and it returns silently when the hidden fields are not numeric.
    /// </summary>
    protected void InsertNewExistingStudent()
    {
        string stuRefNum = this.hdn_ExStuRefNum.Value;
        long parsedStuRefNum;
        if (!long.TryParse(stuRefNum, out parsedStuRefNum)) return;
        stuRefNum = parsedStuRefNum.ToString();
        string schoolyear = this.hdn_ExStuYear.Value;
        int parsedSchoolYear;
        if (!int.TryParse(schoolyear, out parsedSchoolYear)) return;
        schoolyear = parsedSchoolYear.ToString();
        string grade = this.hdn_ExGrade.Value;
        Int16 cYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The building number comes from the current building's specs. A value of 0 falls back to
        // the building at index 1.
        int cBuildingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        if (cBuildingNumber == 0)
        {
            cBuildingNumber = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number);
        }
        string current_students_tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string exist_students_tableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolyear);
        string removals_tableName = SqlTableDefinitions.GetAYearTablename("Removals");
        string studentlunch_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string eneollment_history_tablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string ScheduleGradesOther_tableName = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string AttLastLocation = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        // An existing current-year row for this StuRefNum blocks the whole insert.
        var dt_stu_new = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + current_students_tableName + " WHERE StuRefNum = " + stuRefNum);
        if (dt_stu_new.Rows.Count == 0)
        {
            string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            string fRnum = "0";
            int newStudentID = 0;
            // The new StudentID depends on the grade taken from the preview. It is written by the
            // first UPDATE below.
            newStudentID = CreateNewStudentID(newStudentID, grade, fRnum);
            
            // Each current-year table that gets rows for this StuRefNum is passed to
            // CheckAndClearTableBeforeCreatingNewStudent before the inserts. The enrollment
            // history table is included only for state IA, and the schedule grade tables only when
            // the building is not attendance-only.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(current_students_tableName, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(removals_tableName, stuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentlunch_table, stuRefNum.ToString());
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(eneollment_history_tablename, stuRefNum.ToString());
            }
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                string scheduleGrades_tableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(scheduleGrades_tableName, stuRefNum.ToString());                
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGradesOther_tableName, stuRefNum.ToString());
            }
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(AttLastLocation, stuRefNum.ToString());
            // Default rows: lunch status 'P' with charges allowed set to 1, zero earned, attempted
            // and grade points, and last location 0.
            string insert_studentlunch_sql = "INSERT INTO " + studentlunch_table + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + stuRefNum + ", 'P', 1,'" + username + "', NOW()); INSERT INTO " + ScheduleGradesOther_tableName + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + stuRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + username + "', NOW()); INSERT INTO " + AttLastLocation + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + stuRefNum + ", 0, '" + username + "', NOW());";
            // INSERT ... SELECT * needs the earlier and current Students tables to have the same
            // columns in the same order. The copy and the default rows go in one call. StudentID
            // and DbBuildingNumber are set by two separate calls afterwards, so until then the
            // copied row still holds the earlier year's values.
            DataAccess.RunNonQueryTransaction("INSERT INTO " + current_students_tableName + " SELECT * FROM " + exist_students_tableName + " WHERE stuRefNum = " + stuRefNum + "; " + insert_studentlunch_sql);
            DataAccess.RunNonQueryTransaction("UPDATE " + current_students_tableName + " SET StudentID=" + newStudentID + " WHERE (StuRefNum=" + stuRefNum + ")");
            DataAccess.RunNonQueryTransaction("UPDATE " + current_students_tableName + " SET DbBuildingNumber = " + cBuildingNumber.ToString() + " WHERE StuRefNum = " + stuRefNum + "; ");

            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                               "New student created StuRefNum " + stuRefNum.ToString());

            // Joins the last two digits of cYear and of cYear + 1, each padded to two places. A
            // year ending in 99 gives "9900", because (cYear + 1) % 100 is 0.
            string endShortYear = string.Format("{0:00}{1:00}", (cYear % 100), ((cYear + 1) % 100));
            string buildingNum = ddl_zenretix_building_number.SelectedValue;
            // The enrollment record uses the building picked in ddl_zenretix_building_number,
            // which can differ from the cBuildingNumber stored in DbBuildingNumber.
            Student.LoadEnrollmentRecord_NE(stuRefNum.ToString(), buildingNum, true, username);

            // Only when IsInterestingRalvoBexStudent returns true does it build a MySqlConnection
            // from DataAccess.ConnectionString. That connection is passed both to the state ID
            // lookup and to the real-time "ADD" event log.
            if (Common_thread_safe.IsInterestingRalvoBexStudent(stuRefNum, endShortYear))
            {
                MySql.Data.MySqlClient.MySqlConnection conn_shared7 = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                string curState_mn = Lic_Specs.CurrentBuildingSpecs().lic_State;
                string stateID_mn = Utilities.GetStateIdFromRefNum(conn_shared7, stuRefNum.ToString(), endShortYear, curState_mn);
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn_shared7, "ADD", "StudentExpanded", true, stateID_mn, stuRefNum, username, endShortYear, "Student Data - Edit Enrollment History ");
            }


            // Switches the editor to the inserted student, as the previous and next handlers do.
            // This reload chain adds LoadStuPhoto and leaves out the old-address, post-graduate
            // and programs-fact loaders.
            this.wc_students.SelectedValue = newStudentID.ToString();
            Session["studentID"] = newStudentID.ToString();
            this.pStuRefNum = stuRefNum;

            LoadStudentInfo(); StudentOrAdultRecord(); LoadContactTypes(); LoadStudentContacts(); CheckForExistingContactTypes(); LoadContact(); LoadStudentBusInfo(); LoadBusInfo(); DisplayProgramHistory(); LoadCrisisEvents(); LoadStudentLunchTransactions(); LoadEnrollment(); LoadDigitalEquity(); LoadSpecialEdHistory(); LoadStuPhoto(); LoadServiceHoursForStudent(); gv_custom_fields.EditIndex = -1; LoadStudentCustomFields();

            string contactNum = lbl_contact_famrefnum.Text;
            string studentID = txt_student_id.Text;

            if (contactNum != "0")
            {
                wc_contact_names.SelectedValue = contactNum;
                wc_students_contact.SelectedValue = studentID;
            }
            wc_students.Focus();

            // After a successful insert, the year-data panel and the insert button are hidden;
            // pnl_InsertExisting stays visible.
            pnl_StudentYearData.Visible = false;
            btn_InsertExistingStu.Visible = false;

        }
        else
        {
            // Shown when the StuRefNum is already in the current year's Students table.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "Students", "<script language='javascript'>alert('Student is already in system.'); </script>", false);
        }

    }

    #endregion
    /// <summary>
    /// Delegates to InsertNewExistingStudent, which reads the hidden fields filled by the earlier
    /// selection.
    /// </summary>
    protected void btn_InsertExistingStu_Click(object sender, EventArgs e)
    {
        InsertNewExistingStudent();
    }
    /// <summary>
    /// Returns true when at least one contact-link row joins this FamRefNum to the current
    /// pStuRefNum with RecordType 7. It returns false when there is none or when FamRefNum is not a
    /// number.
    /// </summary>
    protected bool PrimaryContactIsLunchContact(string FamRefNum)
    {
        long parsedFamRefNum;
        if (!long.TryParse(FamRefNum, out parsedFamRefNum)) return false;
        var dt_forDuplicates = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = " + parsedFamRefNum.ToString() + " AND StuRefNum = " + pStuRefNum + " AND RecordType = 7;");
        if (dt_forDuplicates.Rows.Count == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same check as PrimaryContactIsLunchContact, but for RecordType 8.
    /// </summary>
    protected bool PrimaryContactIsFeeContact(string FamRefNum)
    {
        long parsedFamRefNum;
        if (!long.TryParse(FamRefNum, out parsedFamRefNum)) return false;
        var dt_forDuplicates = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = " + parsedFamRefNum.ToString() + " AND StuRefNum = " + pStuRefNum + " AND RecordType = 8;");
        if (dt_forDuplicates.Rows.Count == 0)
        {
            return false;
        }
        return true;
    }


}
