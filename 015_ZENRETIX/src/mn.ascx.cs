/*
 * Serves a student-data user control: it rewrites a student's contact links, steps through the
 * students of the chosen grade, shows and restores a contact's earlier addresses, and checks SMS
 * gateways for phone checkboxes. Data moves between page controls, session values and MySQL
 * tables. Two helpers each open their own connection for one parameterized statement, and one
 * method runs a delete and many inserts in a shared transaction. The previous and next handlers
 * set pStuRefNum, pStuIDNum and Session["studentID"] before any tab reloads, so every loader after
 * them reads the new student. Address restore relies on the contact labels keeping the format it
 * writes back into them.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using ObvaDor;

public partial class controls_student_data_mn : UserControl
{
    /// <summary>
    /// Replaces the student's stored contact links with the rows in the session contact table. It
    /// deletes every link for pStuRefNum, then inserts one row per used contact, all in one
    /// transaction.
    /// </summary>
    protected void SaveStuContactRef()
    {
        // The session copy is the source of truth here, so edits made on the page but not yet
        // saved are what get written.
        dt_ContactTable = SessionContactTable;
        // The table name is concatenated into the SQL text, while values go through parameters.
        string conditionRemoveStuRows = "DELETE FROM " + student_contact_ref_table_name + " WHERE StuRefNum = @StuRefNum;";
        string conditionInsertStuRows = "INSERT INTO " + student_contact_ref_table_name + " " +
                                        "(StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, " +
                                        "IsIncludeInMailings, HasLunchAccess, HasFeesAccess, RecordType, " +
                                        "Description, UpdateDate) " +
                                        "VALUES(@StuRefNum, @FamilyNumber, @FamRefNum, @IsUsed, @IsIncludeInReports, " +
                                        "@IsIncludeInMailings, @HasLunchAccess, @HasFeesAccess, @RecordType, @Description, " +
                                        "NOW());";
        // Keeps only rows linked to a real contact (FamRefNum above zero) and flagged as used. For
        // example, three rows with FamRefNum 12, 0 and 40, where the 40 row has IsUsed False,
        // leave only the 12 row. If nothing matches, the delete below still runs and the student
        // ends with no links.
        DataRow[] usedContactRows = dt_ContactTable.Select("FamRefNum > 0 AND IsUsed = 'True'");

        using (var connection = new MySqlConnection(DataAccess.ConnectionString()))
        {
            connection.Open();
            // Delete and inserts share this transaction, so a failure before Commit leaves no
            // partial set. Disposing an uncommitted transaction rolls it back.
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                using (var removeCommand = new MySqlCommand(conditionRemoveStuRows, connection, transaction))
                {
                    // The delete is keyed on the control's current student, while each insert
                    // takes StuRefNum from its own row. The two must agree, or links land under
                    // another student.
                    removeCommand.Parameters.AddWithValue("@StuRefNum", pStuRefNum);
                    removeCommand.ExecuteNonQuery();
                }

                // Each insert builds its own command but reuses the shared connection and
                // transaction.
                foreach (DataRow row in usedContactRows)
                {
                    SaveStuContactRefRow(row, conditionInsertStuRows, connection, transaction);
                }

                // Commit happens only after every insert succeeded. Any exception above skips it.
                transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Inserts one contact-link row with the given SQL on the caller's connection and transaction.
    /// The caller owns both and decides when to commit.
    /// </summary>
    private static void SaveStuContactRefRow(DataRow row, string insertSql, MySqlConnection connection, MySqlTransaction transaction)
    {
        {
            string StuRefNum = row["StuRefNum"].ToString();
            string FamilyNumber = row["FamilyNumber"].ToString();
            string FamRefNum = row["FamRefNum"].ToString();
            // The flag columns must hold values Convert.ToBoolean accepts, such as true/false or
            // "True"/"False" strings.
            bool IsUsed = Convert.ToBoolean(row["IsUsed"]);
            bool IsIncludeInReports = Convert.ToBoolean(row["IsIncludeInReports"]);
            bool IsIncludeInMailings = Convert.ToBoolean(row["IsIncludeInMailings"]);
            bool HasLunchAccess = Convert.ToBoolean(row["HasLunchAccess"]);
            bool HasFeesAccess = Convert.ToBoolean(row["HasFeesAccess"]);
            string RecordType = row["RecordType"].ToString();
            string Description = row["Description"].ToString();
            // Trimming lets a whitespace-only description count as blank. For example, "  "
            // becomes "" and is stored as NULL below.
            Description = Description.Trim();

            using (var insertCommand = new MySqlCommand(insertSql, connection, transaction))
            {
                insertCommand.Parameters.AddWithValue("@StuRefNum", StuRefNum);
                insertCommand.Parameters.AddWithValue("@FamilyNumber", FamilyNumber);
                insertCommand.Parameters.AddWithValue("@FamRefNum", FamRefNum);
                insertCommand.Parameters.AddWithValue("@IsUsed", IsUsed);
                insertCommand.Parameters.AddWithValue("@IsIncludeInReports", IsIncludeInReports);
                insertCommand.Parameters.AddWithValue("@IsIncludeInMailings", IsIncludeInMailings);
                insertCommand.Parameters.AddWithValue("@HasLunchAccess", HasLunchAccess);
                insertCommand.Parameters.AddWithValue("@HasFeesAccess", HasFeesAccess);
                insertCommand.Parameters.AddWithValue("@RecordType", RecordType);
                // An empty description is written as database NULL rather than an empty string.
                insertCommand.Parameters.AddWithValue("@Description", Description != "" ? (object)Description : DBNull.Value);
                insertCommand.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Runs one parameterized SELECT on a fresh connection and returns the rows as a DataTable. A
    /// query with no matches returns an empty table, never null.
    /// </summary>
    private static DataTable RunParameterizedQuery(string sql, params MySqlParameter[] parameters)
    {
        DataTable table = new DataTable();
        using (var connection = new MySqlConnection(DataAccess.ConnectionString()))
        using (var command = new MySqlCommand(sql, connection))
        {
            command.Parameters.AddRange(parameters);
            using (var adapter = new MySqlDataAdapter(command))
            {
                // Fill opens the closed connection itself and closes it again, which is why no
                // Open call is needed here.
                adapter.Fill(table);
            }
        }
        return table;
    }

    /// <summary>
    /// Runs one parameterized write on its own connection and commits it alone. Two calls in a row
    /// are separate commits, so a failure in the second leaves the first saved.
    /// </summary>
    private static void RunParameterizedNonQuery(string sql, params MySqlParameter[] parameters)
    {
        using (var connection = new MySqlConnection(DataAccess.ConnectionString()))
        {
            connection.Open();
            using (MySqlTransaction transaction = connection.BeginTransaction())
            using (var command = new MySqlCommand(sql, connection, transaction))
            {
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
                transaction.Commit();
            }
        }
    }

    

    /// <summary>
    /// Reloads the edit-contact dialog for the contact number typed in the box. An empty box is
    /// sent as "0", so LoadEditContact always gets a number string.
    /// </summary>
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        string famRef = txt_FamRefNum.Text;
        if (famRef == "")
        {
            famRef = "0";
        }

        LoadEditContact(famRef);
        // Both update panels are refreshed because the edit dialog and the contact panel show the
        // same contact.
        up_EditContact.Update();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Moves to the previous student in the list for the selected grade, wrapping from the first to
    /// the last, then reloads every tab for that student.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable dt_students = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // get index of current student in dt_students
        int maxIndex = dt_students.Rows.Count - 1;
        // If pStuRefNum is not in the list, currentIndex stays 0, so the wrap branch below picks
        // the last student.
        int currentIndex = 0;
        string tempStuRefNum = "";
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            tempStuRefNum = dt_students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == tempStuRefNum)
            {
                currentIndex = i;
                break;
            }
        }

        string newStuRefNum = "";
        string newStuIDNum = "";
        // Wraps around: with 5 students and the current one at index 0, maxIndex is 4 and the last
        // row is chosen. The list must hold at least one row, since maxIndex is -1 when it is
        // empty.
        if (currentIndex == 0)
        {
            newStuRefNum = dt_students.Rows[maxIndex]["StuRefNum"].ToString();
            newStuIDNum = dt_students.Rows[maxIndex]["StudentID"].ToString();
        } else
        {
            newStuRefNum = dt_students.Rows[currentIndex - 1]["StuRefNum"].ToString();
            newStuIDNum = dt_students.Rows[currentIndex - 1]["StudentID"].ToString();
        }

        // Selector, session and both fields are all set before LoadStudentInfo, because the
        // loaders that follow read the current student from this state.
        wc_students.SelectedValue = newStuIDNum;
        Session["studentID"] = newStuIDNum;
        pStuRefNum = newStuRefNum;
        pStuIDNum = newStuIDNum;

        LoadStudentInfo();

        // A missing schoolSpecsYear session value converts to 0.
        short schoolSpecsYear = Convert.ToInt16((Session["schoolSpecsYear"]));
        string currYear = Session["currentSQLYear"].ToString();
        var connection = new MySqlConnection(DataAccess.ConnectionString());        
        
        // The && operators evaluate left to right and stop early, so IsDamEnabled is only called
        // when DAM is ready for the year and the student is in grade 11 or 12.
        ph_direct_admissions.Visible = Ralsavio.IsDAMReadyForTheYear(schoolSpecsYear) &&
                                       (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") &&
                                       Ralsavio.IsDamEnabled(connection, currYear, out bool wasDamLaunched);

        // The tab reloads run after the record kind is settled, so every tab reflects the new
        // student.
        StudentOrAdultRecord();

        // re-load tabs
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();

        // Resetting EditIndex before rebinding leaves no row of the last student's grid in edit
        // mode.
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();

        LoadStudentMarssData(true, false);

        // Same reset for the custom-fields grid, for the same reason.
        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();

        LoadSpecialEdHistory();
        LoadProgramHistory();
        LoadNeglectedOrDelinquentServices();
        LoadResponsibilityRecords();

        LoadDigitalEquity();

        LoadStudentLunchTransactions();

        LoadServiceHoursForStudent();

        LoadCrisisEvents();

        // The label is read as it stands after the reloads. A value of "0" means no contact is
        // shown, so the contact selectors are left alone.
        string contactIDnum = lbl_contact_famrefnum.Text;
        string studentID = txt_student_id.Text;
        if (contactIDnum != "0")
        {
            wc_contact_names.SelectedValue = contactIDnum;
            wc_students_contact.SelectedValue = studentID;
        }

        wc_students.Focus();

    }

    /// <summary>
    /// Moves to the next student in the list for the selected grade, wrapping from the last to the
    /// first. It mirrors the previous-student handler in every step except the index choice.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dt_students = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // get index of current student in dt_students
        int maxIndex = dt_students.Rows.Count - 1;
        // If pStuRefNum is not found, currentIndex stays 0 and the student at index 1 is chosen
        // next. With a single row, 0 equals maxIndex and the same student is reloaded.
        int currentIndex = 0;
        string tempStuRefNum = "";
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            tempStuRefNum = dt_students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == tempStuRefNum)
            {
                currentIndex = i;
                break;
            }
        }

        string newStuRefNum = "";
        string newStuIDNum = "";
        // With 5 students and the current one at index 4 (maxIndex), the first row is chosen.
        // Otherwise the row one index further is chosen.
        if (currentIndex == maxIndex)
        {
            newStuRefNum = dt_students.Rows[0]["StuRefNum"].ToString();
            newStuIDNum = dt_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            newStuRefNum = dt_students.Rows[currentIndex + 1]["StuRefNum"].ToString();
            newStuIDNum = dt_students.Rows[currentIndex + 1]["StudentID"].ToString();
        }

        // State is updated before the reloads for the same reason as in the previous-student
        // handler.
        wc_students.SelectedValue = newStuIDNum;
        Session["studentID"] = newStuIDNum;
        pStuRefNum = newStuRefNum;
        pStuIDNum = newStuIDNum;

        LoadStudentInfo();
        
        short schoolSpecsYear = Convert.ToInt16((Session["schoolSpecsYear"]));
        string currYear = Session["currentSQLYear"].ToString();
        var connection = new MySqlConnection(DataAccess.ConnectionString());        
        
        // Short-circuit order matters here too: the DAM-enabled check runs only for ready years
        // and grades 11 or 12.
        ph_direct_admissions.Visible = Ralsavio.IsDAMReadyForTheYear(schoolSpecsYear) &&
                                       (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12") &&
                                       Ralsavio.IsDamEnabled(connection, currYear, out bool wasDamLaunched);

        StudentOrAdultRecord();

        // re-load tabs
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();

        // Grids leave edit mode before rebinding to the new student's data.
        gv_ancestryEthnicOrigin.EditIndex = -1;
        LoadStudentAncestryEthnicOrigin();

        LoadStudentMarssData(true, false);

        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();

        LoadSpecialEdHistory();
        LoadProgramHistory();
        LoadNeglectedOrDelinquentServices();
        LoadResponsibilityRecords();

        LoadDigitalEquity();

        LoadStudentLunchTransactions();

        LoadServiceHoursForStudent();

        LoadCrisisEvents();

        // Contact selectors are set only when a contact (label not "0") is shown after the
        // reloads.
        string contactIDnum = lbl_contact_famrefnum.Text;
        string studentID = txt_student_id.Text;
        if (contactIDnum != "0")
        {
            wc_contact_names.SelectedValue = contactIDnum;
            wc_students_contact.SelectedValue = studentID;
        }

        wc_students.Focus();

    }

    /// <summary>
    /// Refreshes the old-address list on demand, using the contact currently shown.
    /// </summary>
    protected void btn_old_address_display_Click(object sender, EventArgs e)
    {
        LoadOldAddresses();
    }

    /// <summary>
    /// Loads the shown contact's earlier addresses, newest UpdateDate first, into both the
    /// on-screen repeater and the print repeater. It toggles between the list panel and the
    /// nothing-to-show panel.
    /// </summary>
    protected void LoadOldAddresses()
    {
        string famRefNum = lbl_contact_famrefnum.Text;
        string oldAddressTable = "OldAddresses";

        // The same query feeds both repeaters, so the printed list matches the screen row for row.
        // The ID column feeds the hidden field that rpt_replace_address reads.
        DataTable dt_oldAddresses = RunParameterizedQuery("SELECT FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID " +
                                                                "FROM " + oldAddressTable + " " +
                                                                "WHERE FamRefNum = @FamRefNum " +
                                                                "ORDER BY UpdateDate DESC;",
                                                                new MySqlParameter("@FamRefNum", famRefNum));

        if (dt_oldAddresses.Rows.Count > 0)
        {
            pnl_old_addresses.Visible = true;
            pnl_nothing_to_show.Visible = false;

            rpt_old_addresses.DataSource = dt_oldAddresses;
            rpt_old_addresses.DataBind();

            rpt_print.DataSource = dt_oldAddresses;
            rpt_print.DataBind();
        } else
        {
            // When there are no rows the repeaters are not rebound. They keep their last data, but
            // the hidden panel keeps it off screen.
            pnl_old_addresses.Visible = false;
            pnl_nothing_to_show.Visible = true;
        }

        // Both update panels are refreshed in either case, so the panel switch reaches the
        // browser.
        up_old_addresses.Update();
        up_print_old_address.Update();
    }

    protected void btn_print_old_addresses_click(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Restores an old address chosen in the repeater. It saves the contact's present values into
    /// OldAddresses, overwrites the Contacts row with the chosen old values, then refreshes labels,
    /// textboxes and the list. Nothing runs unless the row's hidden ID parses as an int.
    /// </summary>
    protected void rpt_replace_address(object source, RepeaterCommandEventArgs e)
    {
        string oldAddressTable = "OldAddresses";
        string contactTable = "Contacts";
        string currUsername = (((CurrentUserSettings)Session["currUserObject"]).UserName);
        string famRefNum = lbl_contact_famrefnum.Text;
        string currID = ((HiddenField)e.Item.FindControl("hdn_old_addresses_id")).Value;
        
        if (currID != "" && int.TryParse(currID, out int currIDValue))
        {
            // This stores how many OldAddresses rows the contact has, not an ID. For example, 3
            // existing rows give 3, and that count is written as the ID of the backup row inserted
            // below.
            int currIDInt = RunParameterizedQuery("SELECT ID FROM " + oldAddressTable + " " +
                                                           "WHERE FamRefNum = @FamRefNum;",
                                                           new MySqlParameter("@FamRefNum", famRefNum)).Rows.Count;

            // The contact's present values are read before any change, to become the backup. A
            // Contacts row must exist for this FamRefNum, because row 0 is read without a check.
            DataTable testSelect = RunParameterizedQuery("SELECT FamRefNum, FirstName, LastName, Address, Address2, City, Zip, State FROM " + contactTable + " WHERE FamRefNum = @FamRefNum;",
                                                         new MySqlParameter("@FamRefNum", famRefNum));
            string conFirst = testSelect.Rows[0]["FirstName"].ToString();
            string conLast = testSelect.Rows[0]["LastName"].ToString();
            string conAddress = testSelect.Rows[0]["Address"].ToString();
            string conAddress2 = testSelect.Rows[0]["Address2"].ToString();
            string conCity = testSelect.Rows[0]["City"].ToString();
            string conState = testSelect.Rows[0]["State"].ToString();
            string conZip = testSelect.Rows[0]["Zip"].ToString();

            DataTable dt_join_replace_con = RunParameterizedQuery("SELECT FirstName, LastName, Address, Address2, City, State, Zip FROM " + oldAddressTable + " WHERE FamRefNum = @FamRefNum AND ID = @ID;",
                                                                  new MySqlParameter("@FamRefNum", famRefNum),
                                                                  new MySqlParameter("@ID", currIDValue));
            string currFirst = "";
            string currLast = "";
            string currAddress = "";
            string currAddress2 = "";
            string currCity = "";
            string currState = "";
            string currZip = "";
            // If the chosen old row no longer exists, every field stays empty and the comparison
            // and update below use blanks.
            if (dt_join_replace_con.Rows.Count != 0)
            {
                currFirst = dt_join_replace_con.Rows[0]["FirstName"].ToString();
                currLast = dt_join_replace_con.Rows[0]["LastName"].ToString();
                currAddress = dt_join_replace_con.Rows[0]["Address"].ToString();
                currAddress2 = dt_join_replace_con.Rows[0]["Address2"].ToString();
                currCity = dt_join_replace_con.Rows[0]["City"].ToString();
                currState = dt_join_replace_con.Rows[0]["State"].ToString();
                currZip = dt_join_replace_con.Rows[0]["Zip"].ToString();
            }
            // compare data
            string comparableJoin = currAddress.ToUpper() + " " + currAddress2.ToUpper() + " " + currCity.ToUpper() + ", " + currState.ToUpper() + " " + currZip.ToUpper();
            // The CSZ label is written as "City, State Zip", so upper-casing it lines up with the
            // format above. Case differences alone never count as a change.
            string comparableManual = lbl_contact_address1.Text.ToUpper() + " " + lbl_contact_address2.Text.ToUpper() + " " + lbl_contact_CSZ.Text.ToUpper();
            // Used only to skip the backup when no street address is shown, so a blank contact
            // adds no empty history row.
            string nullCheck = lbl_contact_address1.Text + lbl_contact_address2.Text;
            // The update runs only when the chosen address differs from the one displayed.
            // Otherwise the user is told it is already current.
            if (comparableManual != comparableJoin)
            {
                // The backup records the Contacts values read earlier, tagged as changed from
                // 'Student Data', before the update overwrites them.
                if (!string.IsNullOrEmpty(nullCheck))
                {
                    //Backup Contact
                    RunParameterizedNonQuery("INSERT INTO " + oldAddressTable + "(FamRefNum, FirstName, LastName, Address, Address2, City, State, Zip, UpdateUsername, UpdateDate, PageChangedOn, ID) VALUES(@FamRefNum, @FirstName, @LastName, @Address, @Address2, @City, @State, @Zip, @UpdateUsername, NOW(), 'Student Data', @ID);",
                                             new MySqlParameter("@FamRefNum", famRefNum),
                                             new MySqlParameter("@FirstName", conFirst),
                                             new MySqlParameter("@LastName", conLast),
                                             new MySqlParameter("@Address", conAddress),
                                             new MySqlParameter("@Address2", conAddress2),
                                             new MySqlParameter("@City", conCity),
                                             new MySqlParameter("@State", conState),
                                             new MySqlParameter("@Zip", conZip),
                                             new MySqlParameter("@UpdateUsername", currUsername),
                                             new MySqlParameter("@ID", currIDInt.ToString()));

                }

                //new fields into contacts table
                RunParameterizedNonQuery("UPDATE " + contactTable + " SET FirstName = @FirstName , LastName = @LastName , Address = @Address , Address2 = @Address2 , City = @City , State = @State , Zip = @Zip , UpdateUsername = @UpdateUsername , UpdateDate = NOW() WHERE FamRefNum = @FamRefNum;",
                                         new MySqlParameter("@FirstName", currFirst),
                                         new MySqlParameter("@LastName", currLast),
                                         new MySqlParameter("@Address", currAddress),
                                         new MySqlParameter("@Address2", currAddress2),
                                         new MySqlParameter("@City", currCity),
                                         new MySqlParameter("@State", currState),
                                         new MySqlParameter("@Zip", currZip),
                                         new MySqlParameter("@UpdateUsername", currUsername),
                                         new MySqlParameter("@FamRefNum", famRefNum));
                
                //Update fields shown on page (labels & textboxes)
                // close popup
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "script", "return CloseEditContactDBox();", true);
                // populate textboxes with updated fields
                txt_first_NameC.Text = currFirst;
                txt_last_NameC.Text = currLast;
                txt_addressc.Text = currAddress;
                txt_address2c.Text = currAddress2;
                txt_cityc.Text = currCity;
                // The restored state must be one of the dropdown's values for this assignment to
                // take.
                ddl_statesc.SelectedValue = currState;
                txt_zipc.Text = currZip;

                // update labels
                lbl_contact_name.Text = currFirst + " " + currLast;
                lbl_contact_famrefnum.Text = famRefNum;
                lbl_contact_address1.Text = currAddress;
                lbl_contact_address2.Text = currAddress2;
                lbl_contact_CSZ.Text = currCity + ", " + currState + " " + currZip;


                // Reloading shows the new backup row at the top, since the list is ordered newest
                // first.
                LoadOldAddresses();

                up_old_addresses.Update();
                update_panel_contact.Update();
                up_EditContact.Update();
            } else
            {
                // The script block is registered as raw markup (last argument false), so it
                // carries its own script tags.
                ScriptManager.RegisterClientScriptBlock(this.Page, typeof(Page), "alertScript", "<script language='javascript'>alert('This address is already current.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Runs when a phone's SMS checkbox changes. On checking, it looks up the SMS gateway address
    /// for that phone number and stores it in the matching hidden field, or unchecks the box and
    /// shows the reason. Unchecking does nothing, so the hidden field keeps any earlier gateway.
    /// </summary>
    protected void cb_phone_IsSMS_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox senderCheckbox = (CheckBox)sender;
        if (senderCheckbox.Checked)
        {
            string ReasonWhy;
            string senderCheckboxID = senderCheckbox.ID.ToString();
            // Each checkbox ID N from 1 to 8 is paired with textbox txt_phone_Nc and hidden field
            // hdn_phone_SMSGateway_N. Any other ID falls through with no action.
            switch (senderCheckboxID)
            {
                case "cb_phone_IsSMS_1":
                    // The number is normalised before the gateway lookup. The result is accepted
                    // only if it passes the e-mail address check.
                    string SMSEmailAddr_1 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_1c.Text), out ReasonWhy);
                    if (Common_thread_safe.IsValidEmailAddress(SMSEmailAddr_1))
                    {
                        hdn_phone_SMSGateway_1.Value = SMSEmailAddr_1;
                    }
                    else
                    {
                        // The box is unchecked so that no phone stays marked as SMS without a
                        // valid gateway.
                        senderCheckbox.Checked = false;
                        // The alert is wrapped in a load handler that removes itself, so it runs
                        // once after the partial postback rather than on every later load.
                        ReasonWhy = "function f(){OpenAlertWindow('" + ReasonWhy + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", ReasonWhy, true);
                    }
                    break;
                case "cb_phone_IsSMS_2":
                    // Same lookup for phone 2, storing into its own hidden field.
                    string SMSEmailAddr_2 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_2c.Text), out ReasonWhy);
                    if (Common_thread_safe.IsValidEmailAddress(SMSEmailAddr_2))
                    {
                        hdn_phone_SMSGateway_2.Value = SMSEmailAddr_2;
                    }
                    else
                    {
                        senderCheckbox.Checked = false;
                        ReasonWhy = "function f(){OpenAlertWindow('" + ReasonWhy + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", ReasonWhy, true);
                    }
                    break;
                case "cb_phone_IsSMS_3":
                    // Same lookup for phone 3.
                    string SMSEmailAddr_3 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_3c.Text), out ReasonWhy);
                    if (Common_thread_safe.IsValidEmailAddress(SMSEmailAddr_3))
                    {
                        hdn_phone_SMSGateway_3.Value = SMSEmailAddr_3;
                    }
                    else
                    {
                        senderCheckbox.Checked = false;
                        ReasonWhy = "function f(){OpenAlertWindow('" + ReasonWhy + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", ReasonWhy, true);
                    }
                    break;
                case "cb_phone_IsSMS_4":
                    // Same lookup for phone 4.
                    string SMSEmailAddr_4 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_4c.Text), out ReasonWhy);
                    if (Common_thread_safe.IsValidEmailAddress(SMSEmailAddr_4))
                    {
                        hdn_phone_SMSGateway_4.Value = SMSEmailAddr_4;
                    }
                    else
                    {
                        senderCheckbox.Checked = false;
                        ReasonWhy = "function f(){OpenAlertWindow('" + ReasonWhy + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", ReasonWhy, true);
                    }
                    break;
                case "cb_phone_IsSMS_5":
                    // Same lookup for phone 5.
                    string SMSEmailAddr_5 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_5c.Text), out ReasonWhy);
                    if (Common_thread_safe.IsValidEmailAddress(SMSEmailAddr_5))
                    {
                        hdn_phone_SMSGateway_5.Value = SMSEmailAddr_5;
                    }
                    else
                    {
                        senderCheckbox.Checked = false;
                        ReasonWhy = "function f(){OpenAlertWindow('" + ReasonWhy + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", ReasonWhy, true);
                    }
                    break;
                case "cb_phone_IsSMS_6":
                    // Same lookup for phone 6.
                    string SMSEmailAddr_6 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_6c.Text), out ReasonWhy);
                    if (Common_thread_safe.IsValidEmailAddress(SMSEmailAddr_6))
                    {
                        hdn_phone_SMSGateway_6.Value = SMSEmailAddr_6;
                    }
                    else
                    {
                        senderCheckbox.Checked = false;
                        ReasonWhy = "function f(){OpenAlertWindow('" + ReasonWhy + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", ReasonWhy, true);
                    }
                    break;
                case "cb_phone_IsSMS_7":
                    // Same lookup for phone 7.
                    string SMSEmailAddr_7 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_7c.Text), out ReasonWhy);
                    if (Common_thread_safe.IsValidEmailAddress(SMSEmailAddr_7))
                    {
                        hdn_phone_SMSGateway_7.Value = SMSEmailAddr_7;
                    }
                    else
                    {
                        senderCheckbox.Checked = false;
                        ReasonWhy = "function f(){OpenAlertWindow('" + ReasonWhy + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", ReasonWhy, true);
                    }
                    break;
                case "cb_phone_IsSMS_8":
                    // Same lookup for phone 8. All cases register under the key "key", which is
                    // safe because only one case runs per postback.
                    string SMSEmailAddr_8 = PhoneSMS.GetPhoneSMSGateway(PhoneSMS.FormatPhoneNumber(txt_phone_8c.Text), out ReasonWhy);

                    if (Common_thread_safe.IsValidEmailAddress(SMSEmailAddr_8))
                    {
                        hdn_phone_SMSGateway_8.Value = SMSEmailAddr_8;
                    }
                    else
                    {
                        senderCheckbox.Checked = false;
                        ReasonWhy = "function f(){OpenAlertWindow('" + ReasonWhy + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", ReasonWhy, true);
                    }
                    break;
            }
        }
    }
}
