/*
 * Handles a student data user control: stepping through students in the selected grade, saving a
 * student's contact links, restoring a contact's earlier address, checking SMS gateways for phone
 * numbers, setting a price group effective date, showing siblings, and copying a student from a
 * prior year's table into the current year. Most handlers take the current student from pStuRefNum
 * and the current contact from lbl_contact_famrefnum, change data with SQL built as strings and
 * run through DataAccess, then call a series of Load methods and Update() on UpdatePanels so the
 * partial postback redraws. The existing-student path runs in order. ItemsRequested fills the
 * combo with Year as text and StuRefNum as value. SelectedIndexChanged passes both to
 * LoadExistingStudentData, which stores them in hidden fields. The insert button then reads them
 * back in InsertNewExistingStudent.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using ZENRETIXEnums;
using System.Data;
using NorleTro;
using TelmeLio;
using System.Web.Configuration; // Needed to get config
using Telerik.Web.UI;
using WIDAL05.STUDENT;
using GalmeNia;
using static ZENRETIXUtility.Common;
using ZENRETIXUtility;
using System.Net.Http;
using System.Net.Http.Headers;
using RalvoBex.Sdk;
using RalvoBex.Sdk.Financial;
using JMCJSONModels;

public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    /// <summary>
    /// Replaces the current student's contact links in student_contact_ref_table_name with the rows
    /// held in SessionContactTable. It deletes every existing row for pStuRefNum and re-inserts
    /// only the rows that are still in use.
    /// </summary>
    protected void SaveStuContactRef()
    {
        dt_ContactTable = SessionContactTable;
        // The delete comes first in the batch, so rows removed in the session table disappear and
        // kept rows are written again with new flags and a new UpdateDate.
        string deleteStatement = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = " + pStuRefNum + ";";
        string sqlString = "";
        // Only rows with a real FamRefNum above zero and IsUsed 'True' are written back; unused or
        // placeholder rows are dropped by the delete and never re-inserted.
        foreach (DataRow dr in dt_ContactTable.Select("FamRefNum > 0 AND IsUsed = 'True'"))
        {
            string StuRefNum = dr["StuRefNum"].ToString();
            string FamilyNumber = dr["FamilyNumber"].ToString();
            string FamRefNum = dr["FamRefNum"].ToString();
            bool IsUsed = Convert.ToBoolean(dr["IsUsed"]);
            bool IsIncludeInReports = Convert.ToBoolean(dr["IsIncludeInReports"]);
            bool IsIncludeInMailings = Convert.ToBoolean(dr["IsIncludeInMailings"]);
            bool HasLunchAccess = Convert.ToBoolean(dr["HasLunchAccess"]);
            bool HasFeesAccess = Convert.ToBoolean(dr["HasFeesAccess"]);
            string RecordType = dr["RecordType"].ToString();
            string Description = dr["Description"].ToString();
            Description = Description.Trim();
            // A blank or whitespace-only Description is stored as SQL NULL; any other text is
            // cleaned and wrapped in single quotes so it can sit in the VALUES list.
            if (Description != "")
            {
                Description = "'" + Common_thread_safe.StringCleaner(Description) + "'";
            }
            else
            {
                Description = "NULL";
            }
            // The boolean flags go into the SQL as the text that bool.ToString gives, True or
            // False. Each matching row adds one INSERT statement to the batch.
            sqlString = sqlString + "INSERT INTO " + student_contact_ref_table_name + " (StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, IsIncludeInMailings, HasLunchAccess, HasFeesAccess, RecordType, Description, UpdateDate) " +
                            "VALUES(" + StuRefNum + ", " + FamilyNumber + ", " + FamRefNum + ", " + IsUsed.ToString() + ", " + IsIncludeInReports.ToString() + ", " + IsIncludeInMailings.ToString() + ", " + HasLunchAccess.ToString() + ", " + HasFeesAccess.ToString() + ", " + RecordType + ", " + Description + ",  NOW());";
        }
        // Delete and inserts go through one RunNonQueryTransaction call. If no row passes the
        // filter, only the delete runs, and the student is left with no contact links.
        TelmeLio.DataAccess.RunNonQueryTransaction(deleteStatement + sqlString);
    }

    /// <summary>
    /// Discards the edit dialog's state by reloading the contact named in txt_FamRefNum, then
    /// refreshes both the edit panel and the contact panel.
    /// </summary>
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        string contact_famrefnum = txt_FamRefNum.Text;

        // An empty FamRefNum box is sent to LoadEditContact as "0".
        if (contact_famrefnum == "")
            contact_famrefnum = "0";

        LoadEditContact(contact_famrefnum);

        up_EditContact.Update();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Moves to the student before the current one in the list for the selected grade, wrapping
    /// from the first to the last, and then reloads every section of the page for that student.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable dtStudents = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int intRows = dtStudents.Rows.Count - 1;
        int intCount = 0;
        string stuRefNum = "";
        // Finds the position of pStuRefNum in the list. If it is not found, intCount stays 0 and
        // is handled as if the current student were first.
        for (int i = 0; i < dtStudents.Rows.Count; i++)
        {
            stuRefNum = dtStudents.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == stuRefNum)
            {
                intCount = i;
                break;
            }
        }
        string wc_value = "";
        string wc_text = "";
        // Index 0 wraps to the last row. With 5 rows and the current student at index 0, row 4 is
        // chosen; at index 3, row 2 is chosen.
        if (intCount == 0)
        {
            wc_value = dtStudents.Rows[intRows]["StuRefNum"].ToString();
            wc_text = dtStudents.Rows[intRows]["StudentID"].ToString();
        }
        else
        {
            wc_value = dtStudents.Rows[intCount - 1]["StuRefNum"].ToString();
            wc_text = dtStudents.Rows[intCount - 1]["StudentID"].ToString();
        }

        // The combo and Session["studentID"] take the StudentID text, while pStuRefNum takes the
        // StuRefNum key that the Load methods use.
        wc_students.SelectedValue = wc_text;
        Session["studentID"] = wc_text;

        pStuRefNum = wc_value;

        // Reload order matters: these methods read pStuRefNum and the labels filled by the calls
        // before them, and LoadOldAddresses uses lbl_contact_famrefnum as it stands at that point.
        LoadStudentInfo();
        StudentOrAdultRecord();
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();
        LoadStudentLunchTransactions();
        LoadDigitalEquity();
        LoadServiceHoursForStudent();
        // Edit mode is cleared before rebinding, so that no row of the previous student's grids
        // stays open for editing on the new student.
        gv_removals.EditIndex = -1;
        LoadRemovals();
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
        string contact_famrefnum = lbl_contact_famrefnum.Text;
        string student_id = txt_student_id.Text;
        // The contact combos are synced only when a contact is loaded; "0" means there is none.
        if (contact_famrefnum != "0")
        {
            wc_contact_names.SelectedValue = contact_famrefnum;
            wc_students_contact.SelectedValue = student_id;
        }

        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the next student for the selected grade, wrapping from the last to the first, and
    /// reloads the same sections as the previous-student handler.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dtStudents = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int intRows = dtStudents.Rows.Count - 1;
        int intCount = 0;
        string stuRefNum = "";
        for (int i = 0; i < dtStudents.Rows.Count; i++)
        {
            stuRefNum = dtStudents.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == stuRefNum)
            {
                intCount = i;
                break;
            }
        }
        string wc_value = "";
        string wc_text = "";
        // Only the last index wraps to row 0. With 5 rows and the current student at index 4, row
        // 0 is chosen. If the student is not found, intCount is 0, so row 1 is chosen, or row 0
        // when the list has one row.
        if (intCount == intRows)
        {
            wc_value = dtStudents.Rows[0]["StuRefNum"].ToString();
            wc_text = dtStudents.Rows[0]["StudentID"].ToString();
        }
        else
        {
            wc_value = dtStudents.Rows[intCount + 1]["StuRefNum"].ToString();
            wc_text = dtStudents.Rows[intCount + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = wc_text;
        Session["studentID"] = wc_text;

        pStuRefNum = wc_value;

        LoadStudentInfo();
        StudentOrAdultRecord();
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();
        LoadStudentLunchTransactions();
        LoadDigitalEquity();
        LoadServiceHoursForStudent();
        gv_removals.EditIndex = -1;
        LoadRemovals();
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();
        string contact_famrefnum = lbl_contact_famrefnum.Text;
        string student_id = txt_student_id.Text;
        if (contact_famrefnum != "0")
        {
            wc_contact_names.SelectedValue = contact_famrefnum;
            wc_students_contact.SelectedValue = student_id;
        }

        wc_students.Focus();
    }

    protected void btn_old_address_display_Click(object sender, EventArgs e)
    {
        LoadOldAddresses();
    }

    /// <summary>
    /// Lists the archived addresses of the contact in lbl_contact_famrefnum, newest first, in both
    /// the on-screen repeater and the print repeater.
    /// </summary>
    protected void LoadOldAddresses()
    {
        string contact_famrefnum = lbl_contact_famrefnum.Text;
        string oldAddressesTable = "OldAddresses";

        // The FamRefNum is matched as a quoted string, so an empty label matches no rows and the
        // empty-state panel is shown.
        DataTable dtOldAddresses = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID FROM " + oldAddressesTable +
                        " WHERE FamRefNum = '" + contact_famrefnum + "' ORDER BY UpdateDate DESC;");

        // With rows, the list panel is shown and both repeaters are bound; with none, only the
        // nothing-to-show panel is visible.
        if (dtOldAddresses.Rows.Count > 0)
        {
            pnl_old_addresses.Visible = true;
            pnl_nothing_to_show.Visible = false;
            rpt_old_addresses.DataSource = dtOldAddresses;
            rpt_old_addresses.DataBind();

            rpt_print.DataSource = dtOldAddresses;
            rpt_print.DataBind();
        }
        else
        {
            pnl_old_addresses.Visible = false;
            pnl_nothing_to_show.Visible = true;
        }

        // Both panels are refreshed in either branch so that the visibility change reaches the
        // browser on a partial postback.
        up_old_addresses.Update();
        up_print_old_address.Update();
    }

    protected void btn_print_old_addresses_click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Restores an archived address chosen in the repeater onto the contact. If the screen shows an
    /// address, the contact's current values are first archived as a new OldAddresses row. The
    /// Contacts row is then overwritten and the dialog and labels are refreshed.
    /// </summary>
    protected void rpt_replace_address(Object source, RepeaterCommandEventArgs e)
    {
        string oldAddressesTable = "OldAddresses";
        string contactTable = "Contacts";
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string contact_famrefnum = lbl_contact_famrefnum.Text;

        string id = ((HiddenField)e.Item.FindControl("hdn_old_addresses_id")).Value;
        int idValue;
        // The hidden ID must parse as an integer; otherwise the command does nothing.
        if (id != "" && int.TryParse(id, out idValue))
        {
            // The next archive ID is the count of existing archive rows for this contact; with 3
            // rows on file, the new row gets ID 3.
            int nextID = DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + oldAddressesTable + " WHERE FamRefNum = '" + contact_famrefnum + "';").Rows.Count;
            // The values archived below are the current database values of the contact, not the
            // text in the on-screen labels.
            DataTable dtContacts = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + contactTable + " WHERE FamRefNum = '" + contact_famrefnum + "';");
            string fName = dtContacts.Rows[0]["FirstName"].ToString();
            string lName = dtContacts.Rows[0]["LastName"].ToString();
            string address1 = dtContacts.Rows[0]["Address"].ToString();
            string address2 = dtContacts.Rows[0]["Address2"].ToString();
            string city = dtContacts.Rows[0]["City"].ToString();
            string state = dtContacts.Rows[0]["State"].ToString();
            string zip = dtContacts.Rows[0]["Zip"].ToString();

            DataTable dtOldAddresses = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip FROM " + oldAddressesTable + " WHERE FamRefNum = '" + contact_famrefnum + "' AND ID = " + idValue.ToString() + ";");
            string fName_o = "";
            string lName_o = "";
            string address1_o = "";
            string address2_o = "";
            string city_o = "";
            string state_o = "";
            string zip_o = "";
            // If the selected archive row is no longer found, every restored field stays an empty
            // string.
            if (dtOldAddresses.Rows.Count != 0)
            {
                fName_o = dtOldAddresses.Rows[0]["FirstName"].ToString();
                lName_o = dtOldAddresses.Rows[0]["LastName"].ToString();
                address1_o = dtOldAddresses.Rows[0]["Address"].ToString();
                address2_o = dtOldAddresses.Rows[0]["Address2"].ToString();
                city_o = dtOldAddresses.Rows[0]["City"].ToString();
                state_o = dtOldAddresses.Rows[0]["State"].ToString();
                zip_o = dtOldAddresses.Rows[0]["Zip"].ToString();
            }

            // Both sides are upper-cased and laid out as address1, address2, then "city, state
            // zip". The label lbl_contact_CSZ is set in that same form below, so restoring the
            // same address twice gives equal strings and triggers the already-current alert.
            string oldCSZ = address1_o.ToUpper() + " " + address2_o.ToUpper() + " " + city_o.ToUpper() + ", " + state_o.ToUpper() + " " + zip_o.ToUpper();
            string newCSZ = lbl_contact_address1.Text.ToUpper() + " " + lbl_contact_address2.Text.ToUpper() + " " + lbl_contact_CSZ.Text.ToUpper();
            string newAddress = lbl_contact_address1.Text + lbl_contact_address2.Text;

            if (newCSZ != oldCSZ)
            {
                // The current address is archived only when the address labels hold some text, so
                // an empty contact address is not saved as history.
                if (!string.IsNullOrEmpty(newAddress))
                {
                    fName = Common_thread_safe.StringCleaner(fName);
                    lName = Common_thread_safe.StringCleaner(lName);
                    address1 = Common_thread_safe.StringCleaner(address1);
                    address2 = Common_thread_safe.StringCleaner(address2);
                    city = Common_thread_safe.StringCleaner(city);
                    state = Common_thread_safe.StringCleaner(state);
                    zip = Common_thread_safe.StringCleaner(zip);
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + oldAddressesTable + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) " +
                                        "VALUES('" + contact_famrefnum + "', '" + fName + "', '" + lName + "', '" + address1 + "', '" + address2 + "', '" + city + "', '" + state + "', '" + zip + "', '" + userName + "', NOW(), 'Student Data', '" + nextID.ToString() + "');");
                }

                // The restored values are cleaned before being written into Contacts, while the
                // unclean originals fill the dialog controls and labels.
                string firstName_n = Common_thread_safe.StringCleaner(fName_o);
                string lastName_n = Common_thread_safe.StringCleaner(lName_o);
                string address1_n = Common_thread_safe.StringCleaner(address1_o);
                string address2_n = Common_thread_safe.StringCleaner(address2_o);
                string city_n = Common_thread_safe.StringCleaner(city_o);
                string state_n = Common_thread_safe.StringCleaner(state_o);
                string zip_n = Common_thread_safe.StringCleaner(zip_o);
                DataAccess.RunNonQueryTransaction("UPDATE " + contactTable + " SET FirstName = '" + firstName_n + "' , LastName = '" + lastName_n + "' , Address = '" + address1_n + "' , Address2 = '" + address2_n + "' , City = '" + city_n + "' , State = '" + state_n + "' , Zip = '" + zip_n + "' , UpdateUsername = '" + userName + "' , UpdateDate = NOW() WHERE FamRefNum = '" + contact_famrefnum + "';");
                // Closes the edit-contact dialog on the client after the database update has been
                // issued.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "script", "return CloseEditContactDBox();", true);
                txt_first_NameC.Text = fName_o;
                txt_last_NameC.Text = lName_o;
                txt_addressc.Text = address1_o;
                txt_address2c.Text = address2_o;
                txt_cityc.Text = city_o;
                ddl_statesc.SelectedValue = state_o;
                txt_zipc.Text = zip_o;
                lbl_contact_name.Text = fName_o + " " + lName_o;
                lbl_contact_famrefnum.Text = contact_famrefnum;
                lbl_contact_address1.Text = address1_o;
                lbl_contact_address2.Text = address2_o;
                lbl_contact_CSZ.Text = city_o + ", " + state_o + " " + zip_o;
                LoadOldAddresses();
                up_old_addresses.Update();

                update_panel_contact.Update();
                up_EditContact.Update();
            }
            else
            {
                // Nothing is written when the chosen archive matches what the labels show.
                ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "alertScript", "<script language='javascript'>alert('This address is already current.'); </script>", false);
            }
        }
    }
    /// <summary>
    /// When one of the eight SMS checkboxes is checked, looks up the SMS gateway for the matching
    /// phone box and stores it in the matching hidden field. Unchecking leaves the hidden field as
    /// it is.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb = (CheckBox)sender;
        if (cb.Checked == true)
        {
            string errorMessage;
            string cb_id = cb.ID.ToString();
            switch (cb_id)
            {
                case "cb_phone_IsSMS_1":
                    // The phone number is formatted first, and the gateway is accepted only if it
                    // has the form of an email address.
                    string phoneSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_1c.Text), out errorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(phoneSMSGateway))
                    {
                        hdn_phone_SMSGateway_1.Value = phoneSMSGateway;
                    }
                    else
                    {
                        // A failed lookup unchecks the box again and shows the error message
                        // returned by the lookup in an alert window.
                        cb.Checked = false;
                        // The script adds a load handler that removes itself after running once,
                        // so later partial postbacks do not show the alert again.
                        string js1 = string.Format("function f(){{OpenAlertWindow('{0}'); Sys.Application.remove_load(f);}}Sys.Application.add_load(f);", errorMessage);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", js1, true);
                    }
                    break;
                case "cb_phone_IsSMS_2":
                    string phoneSMSGateway2 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_2c.Text), out errorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(phoneSMSGateway2))
                    {
                        hdn_phone_SMSGateway_2.Value = phoneSMSGateway2;
                    }
                    else
                    {
                        cb.Checked = false;
                        string js2 = string.Format("function f(){{OpenAlertWindow('{0}'); Sys.Application.remove_load(f);}}Sys.Application.add_load(f);", errorMessage);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", js2, true);
                    }
                    break;
                case "cb_phone_IsSMS_3":
                    string phoneSMSGateway3 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_3c.Text), out errorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(phoneSMSGateway3))
                    {
                        hdn_phone_SMSGateway_3.Value = phoneSMSGateway3;
                    }
                    else
                    {
                        cb.Checked = false;
                        string js3 = string.Format("function f(){{OpenAlertWindow('{0}'); Sys.Application.remove_load(f);}}Sys.Application.add_load(f);", errorMessage);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", js3, true);
                    }
                    break;
                case "cb_phone_IsSMS_4":
                    string phoneSMSGateway4 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_4c.Text), out errorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(phoneSMSGateway4))
                    {
                        hdn_phone_SMSGateway_4.Value = phoneSMSGateway4;
                    }
                    else
                    {
                        cb.Checked = false;
                        string js4 = string.Format("function f(){{OpenAlertWindow('{0}'); Sys.Application.remove_load(f);}}Sys.Application.add_load(f);", errorMessage);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", js4, true);
                    }
                    break;
                case "cb_phone_IsSMS_5":
                    string phoneSMSGateway5 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_5c.Text), out errorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(phoneSMSGateway5))
                    {
                        hdn_phone_SMSGateway_5.Value = phoneSMSGateway5;
                    }
                    else
                    {
                        cb.Checked = false;
                        string js5 = string.Format("function f(){{OpenAlertWindow('{0}'); Sys.Application.remove_load(f);}}Sys.Application.add_load(f);", errorMessage);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", js5, true);
                    }
                    break;
                case "cb_phone_IsSMS_6":
                    string phoneSMSGateway6 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_6c.Text), out errorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(phoneSMSGateway6))
                    {
                        hdn_phone_SMSGateway_6.Value = phoneSMSGateway6;
                    }
                    else
                    {
                        cb.Checked = false;
                        string js6 = string.Format("function f(){{OpenAlertWindow('{0}'); Sys.Application.remove_load(f);}}Sys.Application.add_load(f);", errorMessage);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", js6, true);
                    }
                    break;
                case "cb_phone_IsSMS_7":
                    string phoneSMSGateway7 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_7c.Text), out errorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(phoneSMSGateway7))
                    {
                        hdn_phone_SMSGateway_7.Value = phoneSMSGateway7;
                    }
                    else
                    {
                        cb.Checked = false;
                        string js7 = string.Format("function f(){{OpenAlertWindow('{0}'); Sys.Application.remove_load(f);}}Sys.Application.add_load(f);", errorMessage);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", js7, true);
                    }
                    break;
                case "cb_phone_IsSMS_8":
                    string phoneSMSGateway8 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_8c.Text), out errorMessage);
                    if (Common_thread_safe.IsValidEmailAddress(phoneSMSGateway8))
                    {
                        hdn_phone_SMSGateway_8.Value = phoneSMSGateway8;
                    }
                    else
                    {
                        cb.Checked = false;
                        string js8 = string.Format("function f(){{OpenAlertWindow('{0}'); Sys.Application.remove_load(f);}}Sys.Application.add_load(f);", errorMessage);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", js8, true);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// A change in lunch status reveals the status-change placeholder so the related inputs can be
    /// filled in.
    /// </summary>
    protected void ddl_lunch_status_SelectedIndexChanged(object sender, EventArgs e)
    {
        ph_status_change.Visible = true;
    }
    /// <summary>
    /// A price group change reveals the lunch-transaction update inputs and fills in a default
    /// effective date.
    /// </summary>
    protected void ddl_price_group_SelectedIndexChanged(object sender, EventArgs e)
    {
        ph_update_lunch_transactions.Visible = true;

        //Automatic set price group effective date.
        string DayNamesTableName = SqlTableDefinitions.GetAYearTablename("DayNames");
        string SysInfo_AdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // The date of the first school day is found by joining the year's DayNames table to the
        // admin info on FirstSchoolDayNumber, formatted by MySQL as two-digit month and day.
        DataTable dtDayNames_sync = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDate FROM " + DayNamesTableName + " c JOIN " + SysInfo_AdminInfoTable + " a ON c.DayNumber = a.FirstSchoolDayNumber;");
        if (dtDayNames_sync.Rows.Count > 0)
        {
            string szDayDate = dtDayNames_sync.Rows[0]["DayDate"].ToString();

            txt_price_group_effective_date.Text = szDayDate;
        }
        else
        {
            // With no first school day on record, today's date is used, built as month/day/year
            // without zero padding.
            txt_price_group_effective_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        }

        update_panel_students.Update();
    }
    /// <summary>
    /// Shows or hides the sibling list on the host page for the given contact. The placeholder,
    /// repeater and quick-links panel are looked up in the master page's right-hand content area.
    /// </summary>
    protected void SetSiblingDisplay(string famRefNum, string contact_type)
    {

        //If the building has siblings running, find the placeholder and grid on the student page.
        ContentPlaceHolder cph_right = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        // These lookups return null when the host page lacks the controls, and the null check
        // below then skips all sibling handling.
        PlaceHolder ph_sib = (PlaceHolder)cph_right.FindControl("ph_siblings");
        Repeater rpt_sib = (Repeater)cph_right.FindControl("rpt_siblings");
        UpdatePanel up_QuickLinks = (UpdatePanel)cph_right.FindControl("up_QuickLinks");

        //Only proceed if the controls exist.
        if (ph_sib != null && rpt_sib != null)
        {
            //A non empty FamRefNum must exist and the contact type must be 1-Primary to check for siblings.
            if (famRefNum != "" && contact_type == "1")
            {
                //Initial attempt to locate siblings only looks at the primary record.
                DataTable dt_sibs = TalveLia.Contact.LoadContactSiblings(pStuRefNum, famRefNum, contact_type);

                //Are any siblings present?
                if (dt_sibs.Rows.Count > 0)
                {
                    // The repeater is bound only when siblings exist; otherwise the placeholder is
                    // just hidden.
                    ph_sib.Visible = true;
                    rpt_sib.DataSource = dt_sibs;
                    rpt_sib.DataBind();
                }
                else
                {
                    ph_sib.Visible = false;
                }
            }
            else
            {
                ph_sib.Visible = false;
            }
            up_QuickLinks.Update();
        }
    }
    /// <summary>
    /// Value 1 shows the search for an existing student; any other value shows the new-student
    /// panel. Both choices hide the year data and insert panels, so a student picked earlier must
    /// be picked again.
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
    /// Fills the existing-student combo on demand from the typed text, limited to 150 rows for the
    /// session's base year.
    /// </summary>
    protected void wc_ExistingStus_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        int baseYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string szLimitSelect = "LIMIT ";
        short shortDisplayRows = 150;

        // The limit is passed as a ready-made "LIMIT 150" clause, and the typed text is cleaned
        // before use.
        DataTable dt = NorleTro.Student.LoadPriorStudentNamesDistrict(szLimitSelect + shortDisplayRows.ToString() + "", Common_thread_safe.StringCleaner(e.Text), baseYear);

        // Each item shows the school year as its text and carries StuRefNum as its value; the
        // selection handler relies on that pairing.
        wc_ExistingStus.DataTextField = "Year";
        wc_ExistingStus.DataValueField = "StuRefNum";

        wc_ExistingStus.DataSource = dt;
        wc_ExistingStus.DataBind();
    }
    /// <summary>
    /// Hands a picked student and year to LoadExistingStudentData, then clears the combo for the
    /// next search. With no value picked, it just refocuses the combo.
    /// </summary>
    protected void wc_ExistingStus_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (wc_ExistingStus.SelectedValue != "")
        {
            string wc_value = wc_ExistingStus.SelectedValue;
            string wc_text = wc_ExistingStus.Text;
            
            LoadExistingStudentData(wc_value, wc_text);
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
    /// Shows a prior-year student's name, gender and primary contact for confirmation, and stores
    /// the key, grade and year in hidden fields for InsertNewExistingStudent.
    /// </summary>
    protected void LoadExistingStudentData(string stuRefNum, string schoolYear)
    {
        long stuRefNumValue;
        // Both the key and the year must parse as numbers; otherwise the method returns without
        // changing the panels.
        if (!long.TryParse(stuRefNum, out stuRefNumValue))
        {
            return;
        }

        int schoolYearValue;
        if (!int.TryParse(schoolYear, out schoolYearValue))
        {
            return;
        }

        string StudentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYearValue.ToString());
        // The year picks the Students table of that year. Record type 1 links to the contact
        // shown, and the left joins keep the student row even without a contact, giving a
        // ContactName of a single space.
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.FirstName, s.LastName, s.MiddleName, s.Grade, s.Gender, CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                                                "FROM " + StudentsTable + " s " +
                                                                "LEFT JOIN " + student_contact_ref_table_name + " scr ON s.stuRefNum = scr.stuRefNum AND scr.RecordType = 1 " +
                                                                "LEFT JOIN " + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum " +
                                                                "WHERE s.stuRefNum = " + stuRefNumValue.ToString() + ";");

        // The year panel and the insert button appear only when the student row is found.
        if (dt != null && dt.Rows.Count > 0)
        {
            hdn_ExStuRefNum.Value = dt.Rows[0]["StuRefNum"].ToString();
            hdn_ExGrade.Value = dt.Rows[0]["Grade"].ToString();
            hdn_ExStuYear.Value = schoolYear;
            lbl_exStudentFName.Text = dt.Rows[0]["FirstName"].ToString();
            lbl_exStudentLName.Text = dt.Rows[0]["LastName"].ToString();
            lbl_exStudentGender.Text = dt.Rows[0]["Gender"].ToString();
            lbl_exStudentContact.Text = dt.Rows[0]["ContactName"].ToString();

            pnl_StudentYearData.Visible = true;
            pnl_InsertExisting.Visible = true;
            btn_InsertExistingStu.Visible = true;
        }

    }
    /// <summary>
    /// Copies a student stored in a prior year's table into the current year. It first checks that
    /// the student is not already there, clears leftover rows for the key, and inserts the student
    /// with default lunch, grade and location rows. It then assigns a new StudentID and building
    /// number, raises state-specific events, and loads the student into the page.
    /// </summary>
    protected void InsertNewExistingStudent()
    {
        string szStuRefNum = hdn_ExStuRefNum.Value;
        string szBaseYear = hdn_ExStuYear.Value;
        string szGrade = hdn_ExGrade.Value;

        long stuRefNumValue;
        // The hidden fields are parsed and rewritten from the parsed numbers, so only numeric text
        // reaches the SQL below.
        if (!long.TryParse(szStuRefNum, out stuRefNumValue))
        {
            return;
        }
        szStuRefNum = stuRefNumValue.ToString();

        int baseYearValue;
        if (!int.TryParse(szBaseYear, out baseYearValue))
        {
            return;
        }
        szBaseYear = baseYearValue.ToString();

        // If the current building's number is 0, the number of the building at index 1 is used
        // instead.
        int szBuildingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        if (szBuildingNumber == 0)
        {
            szBuildingNumber = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number);
        }

        // StudentsTable is the current year's table, while StudentsTableStored is the table of the
        // year picked in the search.
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentsTableStored = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", szBaseYear);
        string RemovalsTable = SqlTableDefinitions.GetAYearTablename("Removals");
        string StudentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string EnrollmentHistoryV3Table = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string ScheduleGradesOtherTable = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string AttLastLocationTable = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        //check if student exists in this year
        System.Data.DataTable dtCheckExisting = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + StudentsTable + " WHERE StuRefNum = " + szStuRefNum + "");
        // The copy runs only when the key is absent from the current year; otherwise an alert says
        // the student is already in the system.
        if (dtCheckExisting.Rows.Count == 0)
        {
            //Insert new student
            string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

            string studentID = "0";
            int studentIntID = 0;
            // A new StudentID is created from the grade before any rows are written; it is applied
            // to the copied row after the insert.
            studentIntID = CreateNewStudentID(studentIntID, szGrade, studentID);

            //clean up table cells where student could have the same StuRefNum
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(StudentsTable, szStuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(RemovalsTable, szStuRefNum.ToString());
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(StudentLunchTable, szStuRefNum.ToString());
            // EnrollmentHistoryV3 rows are cleared only when lic_State is IA.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(EnrollmentHistoryV3Table, szStuRefNum.ToString());
            }

            
            // The ScheduleGrades tables are cleared only when the building is not attendance-only.
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");//only do this for non attendance only
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGradesTable, szStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(ScheduleGradesOtherTable, szStuRefNum.ToString());
            }

            //Clean up a possible orphan record in AttLastLocationTable
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(AttLastLocationTable, szStuRefNum.ToString());

            // Default rows are added for the student: lunch status 'P' with charges allowed, zero
            // earned and attempted grade totals, and last location 0.
            string insertSecondaries = "INSERT INTO " + StudentLunchTable + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES "
                + "(" + szStuRefNum + ", 'P', 1,'" + userName + "', NOW()); "
                + "INSERT INTO " + ScheduleGradesOtherTable + "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES "
                + "(" + szStuRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + userName + "', NOW()); "
                + "INSERT INTO " + AttLastLocationTable + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES "
                + "(" + szStuRefNum + ", 0, '" + userName + "', NOW());";

            // INSERT ... SELECT * copies the row column by column in order, so the two year tables
            // must have the same column layout. The student row and the default rows go through
            // one transaction call.
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + StudentsTable + " SELECT * FROM " + StudentsTableStored + " WHERE stuRefNum = " + szStuRefNum + "; " + insertSecondaries);
            // The copied row still carries the prior year's StudentID and building number; these
            // two updates replace them.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + StudentsTable + " SET StudentID=" + studentIntID.ToString() + " WHERE (StuRefNum=" + szStuRefNum + ")");
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + StudentsTable + " SET DbBuildingNumber = " + szBuildingNumber.ToString() + " WHERE StuRefNum = " + szStuRefNum + "; ");

            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),
                                                        "New student created StuRefNum " + szStuRefNum);

            // lic_State decides which outside notifications and setup calls follow the insert;
            // states other than MN, IA and WI get none.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
            {
                //Only continue if it is a Sif student
                //
                if (PrireTia.Common.IsInterestingSifStudent(szStuRefNum))
                {
                    //Need to notify SifAgent of Student change and let it make the change and respond back with confirmation
                    PrireTia.Common.Insert_SIF_Event(szStuRefNum, "ADD", "StudentPersonal", "A", "New Student");
                }

                //Need to Mars setup new student on MARSS table in ZENRETIX database.  Use Link = 11 to indicate first setup
                Student.Marss_Setup(11, szStuRefNum, true, userName);

            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
            {
                //Only continue if it is a Sif student
                //
                if (PrireTia.Common.IsInterestingSifStudent(szStuRefNum))
                {
                    //Must refresh data each time a student's information is looked at.  So need to send 
                    //an indicator to SifAgent                            
                    PrireTia.Common.Insert_SIF_Event(szStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Update Enrollment History");
                }

                // For IA, the enrollment record is loaded for the new student whether or not the
                // event was queued.
                NorleTro.Student.LoadEnrollmentRecord_IA(szStuRefNum, true, userName);
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
            {
                //Only continue if it is an Ralvobex student    (always update building along with new Student Number)
                //
                if (GalmeNia.Common_thread_safe.IsInterestingRalvoBexStudent(szStuRefNum))
                {
                    //Need to notify SifAgent of Student change and let it make the change and respond back with confirmation
                    PrireTia.Common.Insert_SIF_Event(szStuRefNum, "ADD", "Student", "A", "New Student");
                    PrireTia.Common.Insert_SIF_Event(szStuRefNum, "ADD", "StudentSchoolAssociation", "A", "New Student");
                    PrireTia.Common.Insert_SIF_Event(szStuRefNum, "ADD", "StudentSchoolAssociationWiscExt", "A", "New Student");
                    PrireTia.Common.Insert_SIF_Event(szStuRefNum, "ADD", "StudentAcademicRecord", "A", "New Student");
                }
            }
            // The page switches to the new student with the same reload sequence as the navigation
            // buttons, and also loads the photo.
            wc_students.SelectedValue = studentIntID.ToString();
            Session["studentID"] = studentIntID.ToString();
            pStuRefNum = szStuRefNum;
            LoadStudentInfo();
            StudentOrAdultRecord();
            LoadContactTypes();
            LoadStudentContacts();
            CheckForExistingContactTypes();
            LoadContact();
            LoadStudentBusInfo();
            LoadBusInfo();
            LoadStudentLunchTransactions();
            LoadDigitalEquity();
            LoadStuPhoto();
            LoadServiceHoursForStudent();
            gv_removals.EditIndex = -1;
            LoadRemovals();
            gv_custom_fields.EditIndex = -1;
            LoadStudentCustomFields();
            string contact_famrefnum = lbl_contact_famrefnum.Text;
            string student_id = txt_student_id.Text;
            if (contact_famrefnum != "0")
            {
                wc_contact_names.SelectedValue = contact_famrefnum;
                wc_students_contact.SelectedValue = student_id;
            }

            wc_students.Focus();

            // The year panel and insert button are hidden after a successful copy so the same
            // student cannot be submitted again.
            pnl_StudentYearData.Visible = false;
            btn_InsertExistingStu.Visible = false;
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "Students", "<script language='javascript'>alert('Student is already in system.'); </script>", false);
        }
    }
    protected void btn_InsertExistingStu_Click(object sender, EventArgs e)
    {
        InsertNewExistingStudent();
    }

    /// <summary>
    /// Returns true when the current student has a row with RecordType 7 for this contact in the
    /// contact reference table.
    /// </summary>
    protected bool PrimaryContactIsLunchContact(string FamRefNum)
    {
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = " + FamRefNum
                                                                                + " AND StuRefNum = " + pStuRefNum + " AND RecordType = 7;");
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Returns true when the current student has a row with RecordType 8 for this contact; it works
    /// like the RecordType 7 check above.
    /// </summary>
    protected bool PrimaryContactIsFeeContact(string FamRefNum)
    {
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = " + FamRefNum
                                                                                + " AND StuRefNum = " + pStuRefNum + " AND RecordType = 8;");
        if (dt.Rows.Count > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
