/*
 * Code-behind for a student data user control. It saves a student's contact links, steps to the
 * previous or next student in the selected grade, and lists old contact addresses or restores one
 * as current. It also checks SMS gateways for phone checkboxes, fills lunch and sibling panels,
 * clears SIF reference rows and loads prior-year students to add. Most handlers share pStuRefNum
 * and lbl_contact_famrefnum.Text as the current student and contact. The student navigation
 * handlers store the new student in the combo, Session["studentID"] and pStuRefNum first, then
 * call the same fixed sequence of loaders.
 */
using GalmeNia;
using TalveLia;
using TelmeLio;
using NorleTro;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// Rewrites every contact link of the current student from the session contact table: one
    /// DELETE for all of the student's rows, then one INSERT per kept row, all sent as a single
    /// batch.
    /// </summary>
    protected void SaveStuContactRef()
    {
        dt_ContactTable = (DataTable)SessionContactTable;

        string DeleteSql = "";
        string Insert_Sql = "";

        // The DELETE matches on pStuRefNum alone, so it clears all the student's links, including
        // rows that are not re-inserted below; a null pStuRefNum is escaped as an empty string.
        DeleteSql = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "';";

        // Only rows with a positive FamRefNum and IsUsed true are re-inserted. Unused or
        // unnumbered rows are therefore dropped from the table once the DELETE runs, and if no row
        // matches, only the DELETE is sent.
        DataRow[] drs = dt_ContactTable.Select("FamRefNum > 0 AND IsUsed = 'True'");
        foreach (DataRow dr in drs)
        {
            string StuRefNum = dr["StuRefNum"].ToString();
            string FamilyNumber = dr["FamilyNumber"].ToString();
            string FamRefNum = dr["FamRefNum"].ToString();
            // Each flag column must hold a value Convert.ToBoolean accepts; a DBNull in any of
            // them throws before any SQL is sent.
            bool isused = Convert.ToBoolean(dr["IsUsed"]);
            bool is_include_reports = Convert.ToBoolean(dr["IsIncludeInReports"]);
            bool is_include_mailings = Convert.ToBoolean(dr["IsIncludeInMailings"]);
            bool has_lunch_access = Convert.ToBoolean(dr["HasLunchAccess"]);
            bool has_fees_access = Convert.ToBoolean(dr["HasFeesAccess"]);

            // Unlike the other flags, HasIepAccess is kept as text and written as a quoted,
            // escaped string.
            string has_iep_access = dr["HasIepAccess"].ToString();

            string RecordType = dr["RecordType"].ToString();

            string Description = dr["Description"].ToString();

            Description = Description.Trim();

            // A description that is blank after trimming is stored as SQL NULL; otherwise it goes
            // through StringCleaner and is wrapped in quotes.
            if (Description != "")
            {
                Description = "'" + Common_thread_safe.StringCleaner(Description) + "'";
            }
            else
            {
                Description = "NULL";
            }

            // The C# bools print as True or False, which MySQL reads as boolean literals. Each
            // statement ends in a semicolon, so with two kept rows the batch is DELETE; INSERT;
            // INSERT;.
            Insert_Sql = Insert_Sql + "INSERT INTO " + student_contact_ref_table_name + " (StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, IsIncludeInMailings, HasLunchAccess, HasFeesAccess, HasIepAccess, RecordType, Description, UpdateDate) VALUES('" + MySqlHelper.EscapeString(StuRefNum) + "', '" + MySqlHelper.EscapeString(FamilyNumber) + "', '" + MySqlHelper.EscapeString(FamRefNum) + "', " + isused + ", " + is_include_reports + ", " + is_include_mailings + ", " + has_lunch_access + ", " + has_fees_access + ", '" + MySqlHelper.EscapeString(has_iep_access) + "', '" + MySqlHelper.EscapeString(RecordType) + "', " + Description + ",  NOW());";
        }

        // DeleteSql comes first in the batch, so the old links are removed before the new ones are
        // inserted.
        DataAccess.RunNonQueryTransaction(DeleteSql + Insert_Sql);
    }

    /// <summary>
    /// Reloads the edit-contact area for the FamRefNum in the hidden textbox, using "0" when it is
    /// empty, and then refreshes both panels.
    /// </summary>
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        string strFamRefnum = txt_FamRefNum.Text;
        if (strFamRefnum == "")
        {
            strFamRefnum = "0";
        }
        LoadEditContact(strFamRefnum);

        up_EditContact.Update();

        update_panel_contact.Update();
    }

    /// <summary>
    /// Moves to the previous student in the list for the selected grade, wrapping from the first
    /// row to the last.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        string strStuRefNum = "";
        string strFamRefNum = "";
        string strStudentID = "";

        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Index of the last row. The list must hold at least one row, since an empty one gives -1
        // here and the lookups below have no row.
        int Total_Records = dt.Rows.Count - 1;
        int Current_i = 0;

        string strStudent_StuRefNum = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            strStudent_StuRefNum = dt.Rows[i]["StuRefNum"].ToString();

            // When pStuRefNum is not in the list, Current_i stays 0 and the handler behaves as if
            // the first row were current.
            if (pStuRefNum == strStudent_StuRefNum)
            {
                Current_i = i;
                break;
            }
        }


        // With 5 rows (Total_Records 4), being on row 0 selects row 4, and being on row 3 selects
        // row 2.
        if (Current_i == 0)
        {
            strStuRefNum = dt.Rows[Total_Records]["StuRefNum"].ToString();
            strStudentID = dt.Rows[Total_Records]["StudentID"].ToString();
        }
        else
        {
            strStuRefNum = dt.Rows[(Current_i - 1)]["StuRefNum"].ToString();
            strStudentID = dt.Rows[(Current_i - 1)]["StudentID"].ToString();
        }

        // The new student is set in the combo, the session and pStuRefNum before any of the reload
        // calls below.
        wc_students.SelectedValue = strStudentID;

        Session["studentID"] = strStudentID;
        pStuRefNum = strStuRefNum;

        LoadStudentInfo();

        StudentOrAdultRecord();

        LoadContactTypes();

        LoadStudentContacts();

        CheckForExistingContactTypes();

        LoadContact();

        LoadOldAddresses();

        LoadStudentBusInfo();

        LoadBusInfo();

        LoadDigitalEquity();

        // Resetting EditIndex ends any row edit left open from the previous student before the
        // grid is rebound.
        gv_removals.EditIndex = -1;

        LoadRemovals();

        gv_custom_fields.EditIndex = -1;

        LoadStudentCustomFields();

        DisplayProgramHistory();

        LoadStudentLunchTransactions();

        LoadServiceHoursForStudent();


        //----(PERMANENT MISCELLANEOUS ENROLLMENT) IF THIS STUDENT'S GRADE IS 0....
        LoadEnrollment();

        LoadSchoolData();

        EnableGradeZeroData();
        //----

        strFamRefNum = lbl_contact_famrefnum.Text;
        // These values are read back after all the reloads. A FamRefNum of "0" leaves the contact
        // combos unchanged.
        strStudentID = txt_student_id.Text;
        if (strFamRefNum != "0")
        {
            wc_contact_names.SelectedValue = strFamRefNum;
            wc_students_contact.SelectedValue = strStudentID;
        }

        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the next student in the list for the selected grade, wrapping from the last row to
    /// the first; it follows the same reload order as the previous-student handler.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        string strStuRefNum = "";
        string strFamRefNum = "";
        string strStudentID = "";

        DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int Total_Records = dt.Rows.Count - 1;
        int Current_i = 0;

        string strStudent_StuRefNum = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            strStudent_StuRefNum = dt.Rows[i]["StuRefNum"].ToString();

            if (pStuRefNum == strStudent_StuRefNum)
            {
                Current_i = i;
                break;
            }
        }

        // With 5 rows, being on row 4 selects row 0, and being on row 2 selects row 3. With a
        // single row both indexes are 0, so that row is selected again, and a student missing from
        // the list leads to row 1.
        if (Current_i == Total_Records)
        {
            strStuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            strStudentID = dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            strStuRefNum = dt.Rows[(Current_i + 1)]["StuRefNum"].ToString();
            strStudentID = dt.Rows[(Current_i + 1)]["StudentID"].ToString();
        }

        wc_students.SelectedValue = strStudentID;

        Session["studentID"] = strStudentID;
        pStuRefNum = strStuRefNum;

        LoadStudentInfo();

        StudentOrAdultRecord();

        LoadContactTypes();

        LoadStudentContacts();

        CheckForExistingContactTypes();

        LoadContact();

        LoadOldAddresses();

        LoadStudentBusInfo();

        LoadBusInfo();

        LoadDigitalEquity();

        gv_removals.EditIndex = -1;

        LoadRemovals();

        gv_custom_fields.EditIndex = -1;

        LoadStudentCustomFields();

        DisplayProgramHistory();

        LoadStudentLunchTransactions();

        LoadServiceHoursForStudent();


        //----(PERMANENT MISCELLANEOUS ENROLLMENT) IF THIS STUDENT'S GRADE IS 0....
        LoadEnrollment();

        LoadSchoolData();

        EnableGradeZeroData();
        //----

        strFamRefNum = lbl_contact_famrefnum.Text;
        strStudentID = txt_student_id.Text;
        if (strFamRefNum != "0")
        {
            wc_contact_names.SelectedValue = strFamRefNum;
            wc_students_contact.SelectedValue = strStudentID;
        }

        wc_students.Focus();
    }

    /// <summary>
    /// Refreshes the old-address list on demand.
    /// </summary>
    protected void btn_old_address_display_Click(object sender, EventArgs e)
    {
        LoadOldAddresses();
    }

    /// <summary>
    /// Lists archived addresses for the contact in lbl_contact_famrefnum, newest UpdateDate first.
    /// The same table feeds both the on-screen repeater and the print repeater.
    /// </summary>
    protected void LoadOldAddresses()
    {
        string FamRefNum = lbl_contact_famrefnum.Text;

        string contact_table_temp = "OldAddresses";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID FROM " + contact_table_temp + " WHERE FamRefNum = '" + MySqlHelper.EscapeString(FamRefNum ?? "") + "' ORDER BY UpdateDate DESC;");
        // With no archived rows, only the empty-message panel shows. Both update panels are
        // refreshed in either case.
        if (dt.Rows.Count > 0)
        {
            pnl_old_addresses.Visible = true;
            pnl_nothing_to_show.Visible = false;

            rpt_old_addresses.DataSource = dt;
            rpt_old_addresses.DataBind();

            rpt_print.DataSource = dt;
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
    /// Restores the archived address chosen in the repeater as the contact's current address. If
    /// the shown address differs from it, the current Contacts values are archived first, then
    /// Contacts and the page controls are overwritten with the old values.
    /// </summary>
    protected void rpt_replace_address(object source, RepeaterCommandEventArgs e)
    {
        string contact_table_temp = "OldAddresses";
        string strTableName;
        strTableName = "Contacts";

        string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string FamRefNum = lbl_contact_famrefnum.Text;
        string sqlFamRefNum = MySqlHelper.EscapeString(FamRefNum ?? "");
        string sqlUserName = MySqlHelper.EscapeString(UserName ?? "");

        String id = ((HiddenField)e.Item.FindControl("hdn_old_addresses_id")).Value;
        // An empty hidden ID means no archived row is tied to the repeater item, so nothing
        // happens.
        if (id != "")
        {
            // The count of archived rows for this contact becomes the ID of the new archive row;
            // with 3 existing rows the new row gets ID "3".
            int addresses_count = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ID FROM " + contact_table_temp + " WHERE FamRefNum = '" + sqlFamRefNum + "';").Rows.Count;

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + strTableName + " WHERE FamRefNum = '" + sqlFamRefNum + "';");
            // A Contacts row must exist for this FamRefNum, because row 0 is read without a count
            // check.
            String firstname2 = dt2.Rows[0]["FirstName"].ToString();
            String lastname2 = dt2.Rows[0]["LastName"].ToString();
            String address3 = dt2.Rows[0]["Address"].ToString();
            String address23 = dt2.Rows[0]["Address2"].ToString();
            String city3 = dt2.Rows[0]["City"].ToString();
            String state3 = dt2.Rows[0]["State"].ToString();
            String zip3 = dt2.Rows[0]["Zip"].ToString();

            //now get old address
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstName, LastName, Address, Address2, City, State, Zip FROM " + contact_table_temp + " WHERE FamRefNum = '" + sqlFamRefNum + "' AND ID = '" + MySqlHelper.EscapeString(id) + "';");

            string olds_first_name = "";
            string olds_last_name = "";
            string olds_address = "";
            string olds_address2 = "";
            string olds_city = "";
            string olds_state = "";
            string olds_zip = "";

            // If no archived row matches the ID, all the old fields stay empty strings.
            if (dt.Rows.Count != 0)
            {
                olds_first_name = dt.Rows[0]["FirstName"].ToString();

                olds_last_name = dt.Rows[0]["LastName"].ToString();

                olds_address = dt.Rows[0]["Address"].ToString();

                olds_address2 = dt.Rows[0]["Address2"].ToString();

                olds_city = dt.Rows[0]["City"].ToString();

                olds_state = dt.Rows[0]["State"].ToString();

                olds_zip = dt.Rows[0]["Zip"].ToString();
            }

            // The old address is built as "ADDR ADDR2 CITY, ST ZIP" in upper case. For A, empty,
            // B, C, D this gives "A  B, C D", the same shape as the label-based string below.
            string full_old_csz = olds_address.ToUpper() + " " + olds_address2.ToUpper() + " " + olds_city.ToUpper() + ", " + olds_state.ToUpper() + " " + olds_zip.ToUpper();

            //---------

            string full_new_csz = lbl_contact_address1.Text.ToUpper() + " " + lbl_contact_address2.Text.ToUpper() + " " + lbl_contact_CSZ.Text.ToUpper();

            // This concatenation has no separators; an empty result means the displayed contact
            // has no street lines, so no archive row is written.
            string full_new_address = lbl_contact_address1.Text + lbl_contact_address2.Text;

            // The restore runs only when the upper-cased current and old strings differ, so a
            // case-only difference counts as identical.
            if (full_new_csz != full_old_csz)
            {
                if (!String.IsNullOrEmpty(full_new_address))
                {
                    firstname2 = Common_thread_safe.StringCleaner(firstname2);
                    lastname2 = Common_thread_safe.StringCleaner(lastname2);
                    address3 = Common_thread_safe.StringCleaner(address3);
                    address23 = Common_thread_safe.StringCleaner(address23);
                    city3 = Common_thread_safe.StringCleaner(city3);
                    state3 = Common_thread_safe.StringCleaner(state3);
                    zip3 = Common_thread_safe.StringCleaner(zip3);

                    // The archived values come from the Contacts row read above, not from the
                    // labels. The row is tagged with the user and PageChangedOn 'Student Data'.
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_table_temp + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID)" + " VALUES('" + sqlFamRefNum + "', '" + firstname2 + "', '" + lastname2 + "', '" + address3 + "', '" + address23 + "', '" + city3 + "', '" + state3 + "', '" + zip3 + "', '" + sqlUserName + "', NOW(), 'Student Data', '" + addresses_count.ToString() + "');");
                }

                //WHAT THIS DOES: this gets the data data you selected from the rpt and update your page wiith the current information...pretty simple...
                string first_name = Common_thread_safe.StringCleaner(olds_first_name);
                // The cleaned copies go into the SQL, while the raw olds_ values fill the controls
                // further down.
                string last_name = Common_thread_safe.StringCleaner(olds_last_name);
                string address = Common_thread_safe.StringCleaner(olds_address);
                string address2 = Common_thread_safe.StringCleaner(olds_address2);
                string city = Common_thread_safe.StringCleaner(olds_city);
                string state = Common_thread_safe.StringCleaner(olds_state);
                string zip = Common_thread_safe.StringCleaner(olds_zip);

                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + strTableName + " SET FirstName = '" + first_name + "' , LastName = '" + last_name + "' , Address = '" + address + "' , Address2 = '" + address2 + "' , City = '" + city + "' , State = '" + state + "' , Zip = '" + zip + "' , UpdateUsername = '" + sqlUserName + "' , UpdateDate = NOW() WHERE FamRefNum = '" + sqlFamRefNum + "';");

                // Registers the client call that closes the edit-contact dialog after this
                // postback.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "script", "return CloseEditContactDBox();", true);

                // The edit fields and labels are set directly so the page matches the updated row
                // without reloading the contact.
                txt_first_NameC.Text = olds_first_name;
                txt_last_NameC.Text = olds_last_name;
                txt_addressc.Text = olds_address;
                txt_address2c.Text = olds_address2;
                txt_cityc.Text = olds_city;
                ddl_statesc.SelectedValue = olds_state;
                txt_zipc.Text = olds_zip;

                lbl_contact_name.Text = olds_first_name + " " + olds_last_name;
                lbl_contact_famrefnum.Text = FamRefNum;
                lbl_contact_address1.Text = olds_address;
                lbl_contact_address2.Text = olds_address2;
                // This rebuilds the city, state and zip label in the "CITY, ST ZIP" form that the
                // comparison above expects on the next restore.
                lbl_contact_CSZ.Text = olds_city + ", " + olds_state + " " + olds_zip;

                // Reloads the list so the row just archived appears in it.
                LoadOldAddresses();

                up_old_addresses.Update();
                update_panel_contact.Update();
                up_EditContact.Update();
            }
            else
            {
                //produce message to tell user these fields where not updated...because they are identical
                ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "alertScript", "<script language='javascript'>alert('This address is already current.'); </script>", false);
            }
        }

    }

    /// <summary>
    /// When an SMS checkbox is checked, derives a gateway address from the matching phone textbox
    /// (1 to 8) and keeps it in the paired hidden field. Unchecking does nothing, so the hidden
    /// field keeps its earlier value, and an unknown checkbox ID matches no case.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb_phone_IsSMS = (CheckBox)sender;
        if (cb_phone_IsSMS.Checked)
        {
            string alert_string;
            string strSender = cb_phone_IsSMS.ID.ToString();

            switch (strSender)
            {
                case "cb_phone_IsSMS_1":
                    {
                        string strSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_1c.Text), out alert_string);
                        // Only a result that passes the email check is kept. Otherwise the box is
                        // unchecked and the alert text from GetPhoneSMSGateway is shown.
                        if (Common_thread_safe.IsValidEmailAddress(strSMSGateway))
                        {
                            hdn_phone_SMSGateway_1.Value = strSMSGateway;
                        }
                        else
                        {
                            cb_phone_IsSMS.Checked = false;
                            // The function registers on Sys.Application load and removes itself on
                            // first run, so the alert opens once after this partial postback. The
                            // alert text is placed inside single quotes in the script.
                            string script = "function f(){OpenAlertWindow('" + alert_string + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
                        }
                        break;
                    }
                case "cb_phone_IsSMS_2":
                    {
                        string strSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_2c.Text), out alert_string);
                        if (Common_thread_safe.IsValidEmailAddress(strSMSGateway))
                        {
                            hdn_phone_SMSGateway_2.Value = strSMSGateway;
                        }
                        else
                        {
                            cb_phone_IsSMS.Checked = false;
                            string script = "function f(){OpenAlertWindow('" + alert_string + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
                        }
                        break;
                    }
                case "cb_phone_IsSMS_3":
                    {
                        string strSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_3c.Text), out alert_string);
                        if (Common_thread_safe.IsValidEmailAddress(strSMSGateway))
                        {
                            hdn_phone_SMSGateway_3.Value = strSMSGateway;
                        }
                        else
                        {
                            cb_phone_IsSMS.Checked = false;
                            string script = "function f(){OpenAlertWindow('" + alert_string + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";

                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
                        }
                        break;
                    }
                case "cb_phone_IsSMS_4":
                    {
                        string strSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_4c.Text), out alert_string);
                        if (Common_thread_safe.IsValidEmailAddress(strSMSGateway))
                        {
                            hdn_phone_SMSGateway_4.Value = strSMSGateway;
                        }
                        else
                        {
                            cb_phone_IsSMS.Checked = false;
                            string script = "function f(){OpenAlertWindow('" + alert_string + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
                        }
                        break;
                    }
                case "cb_phone_IsSMS_5":
                    {
                        string strSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_5c.Text), out alert_string);
                        if (Common_thread_safe.IsValidEmailAddress(strSMSGateway))
                        {
                            hdn_phone_SMSGateway_5.Value = strSMSGateway;
                        }
                        else
                        {
                            cb_phone_IsSMS.Checked = false;
                            string script = "function f(){OpenAlertWindow('" + alert_string + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
                        }
                        break;
                    }
                case "cb_phone_IsSMS_6":
                    {
                        string strSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_6c.Text), out alert_string);
                        if (Common_thread_safe.IsValidEmailAddress(strSMSGateway))
                        {
                            hdn_phone_SMSGateway_6.Value = strSMSGateway;
                        }
                        else
                        {
                            cb_phone_IsSMS.Checked = false;
                            string script = "function f(){OpenAlertWindow('" + alert_string + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
                        }
                        break;
                    }
                case "cb_phone_IsSMS_7":
                    {
                        string strSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_7c.Text), out alert_string);
                        if (Common_thread_safe.IsValidEmailAddress(strSMSGateway))
                        {
                            hdn_phone_SMSGateway_7.Value = strSMSGateway;
                        }
                        else
                        {
                            cb_phone_IsSMS.Checked = false;
                            string script = "function f(){OpenAlertWindow('" + alert_string + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
                        }
                        break;
                    }
                case "cb_phone_IsSMS_8":
                    {
                        string strSMSGateway = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_8c.Text), out alert_string);
                        if (Common_thread_safe.IsValidEmailAddress(strSMSGateway))
                        {
                            hdn_phone_SMSGateway_8.Value = strSMSGateway;
                        }
                        else
                        {
                            cb_phone_IsSMS.Checked = false;
                            string script = "function f(){OpenAlertWindow('" + alert_string + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", script, true);
                        }
                        break;
                    }
            }

        }
    }

    /// <summary>
    /// Changing the lunch status only reveals the status-change placeholder.
    /// </summary>
    protected void ddl_lunch_status_SelectedIndexChanged(object sender, EventArgs e)
    {
        ph_status_change.Visible = true;
    }

    /// <summary>
    /// Shows the lunch-transaction update option and pre-fills the effective date with the first
    /// school day.
    /// </summary>
    protected void ddl_price_group_SelectedIndexChanged(object sender, EventArgs e)
    {
        ph_update_lunch_transactions.Visible = true;

        string sqlDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
        string sqlSysInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        // Joins DayNames to the admin SysInfo table (building number 0) on FirstSchoolDayNumber.
        // DATE_FORMAT returns a zero-padded mm/dd/yyyy string.
        DataTable dt_electrons_day = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDate FROM " + sqlDayNames + " c JOIN " + sqlSysInfo + " a ON c.DayNumber = a.FirstSchoolDayNumber;");
        if (dt_electrons_day.Rows.Count > 0)
        {
            string first_day = dt_electrons_day.Rows[0]["DayDate"].ToString();
            txt_price_group_effective_date.Text = first_day;
        }
        else
        {
            // The fallback is the server's current date built from its parts, so month and day
            // have no leading zeros, unlike the DATE_FORMAT result.
            txt_price_group_effective_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        }

        update_panel_students.Update();
    }

    /// <summary>
    /// Shows the sibling list in the master page's right-hand placeholder. The master must contain
    /// ContentPlaceHolder_right, since its lookups are made without a null check.
    /// </summary>
    protected void SetSiblingDisplay(string famRefNum, string contact_type)
    {
        ContentPlaceHolder cph_right = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
        PlaceHolder ph_siblings = (PlaceHolder)cph_right.FindControl("ph_siblings");
        Repeater rpt_siblings = (Repeater)cph_right.FindControl("rpt_siblings");
        UpdatePanel up_QuickLinks = (UpdatePanel)cph_right.FindControl("up_QuickLinks");
        if (ph_siblings != null && rpt_siblings != null)
        {
            // Siblings are shown only for a non-empty famRefNum with contact_type "1" and at least
            // one row returned; every other case hides the placeholder.
            if (famRefNum != "" && contact_type == "1")
            {
                DataTable dt_contact_siblings = (DataTable)Contact.LoadContactSiblings(pStuRefNum, famRefNum, contact_type);
                if (dt_contact_siblings.Rows.Count > 0)
                {
                    ph_siblings.Visible = true;
                    rpt_siblings.DataSource = dt_contact_siblings;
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
            // The quick-links panel is refreshed whenever both sibling controls were found.
            up_QuickLinks.Update();
        }
    }

    /// <summary>
    /// Clears SIF reference rows for a student: object types 1, 2, 11 and 17 are matched on
    /// PrimaryKey, and types 9 and 16 on SecondaryKey.
    /// </summary>
    protected void DeleteExtraSIFRefIDs(string in_stuRefNum)
    {
        // Deletes SIF_RefIDs linked to this stuRefNum that are not something like CourseSchedule, AttendanceRecord, etc..
        string sqlSif = SqlTableDefinitions.GetAYearTablename("SIF_RefIds");
        string sqlStuRefNum = MySqlHelper.EscapeString(in_stuRefNum ?? "");
        string tempQuery = "DELETE FROM " + sqlSif + " WHERE ObjectType IN (1,2,11,17) AND PrimaryKey='" + sqlStuRefNum + "';";
        string tempQuery2 = "DELETE FROM " + sqlSif + " WHERE ObjectType IN (9,16) AND SecondaryKey='" + sqlStuRefNum + "';";
        // Both deletes go in one batch. Any exception is caught and ignored, so the caller
        // continues whether or not rows were removed.
        try
        {
            DataAccess.RunNonQueryTransaction(tempQuery + tempQuery2);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// A selected value of 1 opens the existing-student search, and any other number opens the
    /// new-student panel. Both paths hide the year-data and insert panels, and a non-numeric value
    /// makes Convert.ToInt16 throw.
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
    /// Fills the prior-student combo as the user types. It passes the typed text through
    /// StringCleaner, a "LIMIT 150" clause and the year from Session["schoolSpecsYear"].
    /// </summary>
    protected void wc_ExistingStus_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string limit = "LIMIT ";
        DataTable dt = Student.LoadPriorStudentNamesDistrict(limit + ((short)150).ToString(), Common_thread_safe.StringCleaner(e.Text), year);

        // The combo text is the Year column, so after a selection the combo's Text holds the
        // school year and its value holds StuRefNum.
        wc_ExistingStus.DataTextField = "Year";
        wc_ExistingStus.DataValueField = "StuRefNum";
        wc_ExistingStus.DataSource = dt;
        wc_ExistingStus.DataBind();
    }

    protected void wc_ExistingStus_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // A chosen student is loaded with its year, and then the combo is cleared for another
        // search. An empty value only clears it and puts focus back.
        if (wc_ExistingStus.SelectedValue != "")
        {
            string stutoaddRefNum = wc_ExistingStus.SelectedValue;
            string schoolYear = wc_ExistingStus.Text;

            LoadExistingStudentData(stutoaddRefNum, schoolYear);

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
    /// Looks up the student in that year's Students table and fills the hidden fields and labels
    /// used to add them, then shows the insert panels. With no matching row, nothing on the page
    /// changes.
    /// </summary>
    protected void LoadExistingStudentData(string stuRefNum, string schoolYear)
    {
        string strStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYear);
        // The LEFT JOINs keep a student who has no RecordType 1 contact. In that case ContactName
        // is a single space, because both IFNULLs give empty strings around the ' ' separator.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.FirstName, s.LastName, s.MiddleName, s.Grade, s.Gender, CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName FROM " + strStudents + " s LEFT JOIN " + student_contact_ref_table_name + " scr ON s.stuRefNum = scr.stuRefNum AND scr.RecordType = 1 LEFT JOIN " + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum WHERE s.stuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "';");
        if (dt != null && dt.Rows.Count > 0)
        {
            hdn_ExStuRefNum.Value = dt.Rows[0]["StuRefNum"].ToString();
            hdn_ExGrade.Value = dt.Rows[0]["Grade"].ToString();
            // The year is taken from the argument, not from the query, so it matches the table
            // that was searched.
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
}
