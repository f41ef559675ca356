/*
 * Student profile user control logic. It allocates new student IDs by scanning Students tables
 * across school years. It keeps the student's contact rows in dt_ContactTable, changing them when
 * a contact is cleared, looked up or copied from another student. It shows a medical emergency
 * plan modal, streams stored files as downloads and manages the student photo. Contact handlers
 * edit dt_ContactTable in memory, mark edited rows IsDirty, and assign the table back to
 * SessionContactTable before reloading the contact-type list, so later postbacks start from the
 * edited rows. Most handlers finish by calling Update on the affected UpdatePanels, so only those
 * regions refresh.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Net.Mail;
using System.Data.Common;
using TelmeLio;
using GalmeNia;
using LanroVan;
using TalveLia;
using NorleTro;
using KellermanSoftware.NetEmailValidation;

//Student Profile

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Returns a StudentID for saving. When theStudentID is positive and not yet in the next-year
    /// Students table, it is returned unchanged. Otherwise the lowest ID of the grade is found,
    /// every ID at or above it is collected from all school years with data, and the first unused
    /// value above that minimum is returned, skipping 666. Example: the minimum is 100 and the
    /// years hold 100, 101, 102 and 105, so 101 and 102 are taken and 103 is returned.
    /// </summary>
    protected int CreateNewStudentID(int theStudentID, string grade, string kindergarten_group)
    {
        string theTableName = "";
        // Despite the name, this flag ends up true when a new ID must be generated: either the ID
        // already exists in the next-year table or no ID was supplied.
        Boolean isEmptyNextYearTable = false;
        if (theStudentID > 0)
        {
            theTableName = SqlTableDefinitions.GetANextYearTablename("Students");
            // A matching row means the ID is already used next year, so a fresh ID has to be
            // generated instead of reusing it.
            if (DataAccess.RunSqlQuerywithDataTable("SELECT StudentID FROM " + theTableName + " WHERE StudentID = " + theStudentID.ToString() + ";").Rows.Count > 0)
            {
                isEmptyNextYearTable = true;
            }
            else
            {
                isEmptyNextYearTable = false;
            }
        }
        else
        {
            // With no existing ID, the search for a free ID runs against the current-year Students
            // table and always produces a new value.
            theTableName = SqlTableDefinitions.GetAYearTablename("Students");
            isEmptyNextYearTable = true;
        }

        int returnStudentID = 0;


        if (isEmptyNextYearTable)
        {
            string minSQLString = "";
            // Grade "0" also narrows by kindergarten group. Both parameters are added below either
            // way, and only this query uses @kindergarten_group.
            if (grade == "0")
            {
                minSQLString = "SELECT StudentID FROM " + theTableName + " WHERE Grade = @grade AND KindergartenGroup = @kindergarten_group ORDER BY StudentID LIMIT 1;";
            }
            else
            {
                minSQLString = "SELECT StudentID FROM " + theTableName + " WHERE Grade = @grade ORDER BY StudentID LIMIT 1;";
            }
            DataTable dt_min = new DataTable();
            using (MySqlConnection minConnection = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand minCommand = new MySqlCommand(minSQLString, minConnection))
            {
                minCommand.Parameters.AddWithValue("@grade", grade);
                minCommand.Parameters.AddWithValue("@kindergarten_group", kindergarten_group);
                // MySqlDataAdapter.Fill opens and closes the connection itself, so no explicit
                // Open is needed here.
                new MySqlDataAdapter(minCommand).Fill(dt_min);
            }

            // If the grade has no students yet, the minimum stays 0 and the search below starts at
            // 1.
            int minStudentID = 0;
            if (dt_min.Rows.Count > 0)
            {
                minStudentID = Convert.ToInt32(dt_min.Rows[0]["StudentID"]);
            }

            string combinedSQLString = "";
            // Only years for which DoesSchoolYearDataExist is true contribute a SELECT, so IDs
            // used in any stored year are treated as taken.
            for (int t_year = 2009; t_year <= 2026; t_year++)
            {

                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(t_year)))
                {
                    // Builds the two-digit year pair for the table name, e.g. 2015 gives 15 and
                    // 16, formatted as "1516".
                    string sql_Year = String.Format("{0:00}{1:00}", (t_year % 100), ((t_year + 1) % 100));
                    string archOnlyTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", sql_Year);
                    if (combinedSQLString.Length > 0)
                    {
                        combinedSQLString += " UNION ";
                    }
                    combinedSQLString += "SELECT StudentID FROM " + archOnlyTableName + " WHERE StudentID >= " + minStudentID.ToString() + " ";
                }
            }
            // The ORDER BY is appended once after the last SELECT, so it sorts the whole UNION
            // result.
            combinedSQLString += "ORDER BY StudentID;";

            DataTable dt_all = DataAccess.RunSqlQuerywithDataTable(combinedSQLString);
            dt_all = Common_thread_safe.SelectDistinct(dt_all, new string[] { "StudentID" });
            //The problem is that some student ID's in the archive database appear out of order when dt_all is created, below.
            //dt_all cannot be used a sorted dataview because StudentID from the archive is not guaranteed to be unique.

            int dt_all_ct = dt_all.Rows.Count;
            // The scan position carries over between passes, so each pass resumes after the last
            // matched ID instead of restarting at row 0. This relies on dt_all being in ascending
            // order.
            int resumeSearchAt = 0;
            Boolean findMin = true;
            int minDesired = minStudentID + 1;
            // The value 666 is never handed out; it is skipped here and again each time the
            // candidate is incremented.
            if (minDesired == 666)
            {
                minDesired++;
            }

            // Each pass looks for the current candidate. A match means it is taken, so the
            // candidate is incremented and the scan continues. Reaching a larger ID or the end of
            // the rows means the candidate is free and the loop stops.
            for (; ; )
            {
                int i = resumeSearchAt;
                for (; i < dt_all_ct; i++)
                {
                    int testStudentID = Convert.ToInt32(dt_all.Rows[i]["StudentID"]);
                    if (testStudentID == minDesired)
                    {
                        resumeSearchAt = i + 1;
                        break;
                    }
                    else if (minDesired < testStudentID)
                    {
                        findMin = false;
                        break;
                    }
                }

                // Running past every row without meeting the candidate means no stored ID equals
                // it, so it is free.
                if (i == dt_all_ct)
                {
                    findMin = false;
                }

                if (findMin)
                {
                    minDesired++;
                    if (minDesired == 666)
                    {
                        minDesired++;
                    }
                }
                else
                {
                    break;
                }
            }

            returnStudentID = minDesired;
        }
        else
        {
            // The supplied ID does not exist in the next-year table, so it is kept as is.
            returnStudentID = theStudentID;
        }

        return returnStudentID;
    }

    /// <summary>
    /// Resets the contact slot for the family number shown in lbl_contact_family_number (1 when the
    /// label is blank) to an empty contact. It keeps only the student link, then resets the edit
    /// panel and the quick links. Default flags depend on whether another primary contact already
    /// exists.
    /// </summary>
    protected void btn_contact_clear_Click(object sender, EventArgs e)
    {
        int familyNumber = 1;
        if (lbl_contact_family_number.Text != "")
        {
            familyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        int dt_ctr = dt_ContactTable.Rows.Count;
        int dt_contactRow = -1;
        // If several rows share the family number, the last one found is the one cleared.
        for (int i = 0; i < dt_ctr; i++)
        {
            int i_familyNumber = Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"].ToString());
            if (familyNumber == i_familyNumber)
            {
                dt_contactRow = i;
            }
        }

        dt_ContactTable.Rows[dt_contactRow]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dt_ContactTable.Rows[dt_contactRow]["FamRefNum"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["IsUsed"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["IsIncludeInReports"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["IsIncludeInMailings"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["IsLivesWith"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["IsLegalGuardian"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["HasLunchAccess"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["HasFeesAccess"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["RecordType"] = System.DBNull.Value;
        // Empty slots use record type 0 in the "<RecordType>x<FamilyNumber>" key, e.g. family 2
        // becomes "0x2".
        dt_ContactTable.Rows[dt_contactRow]["RecordTypeDescription"] = "Empty Contact " + familyNumber.ToString(); ;
        dt_ContactTable.Rows[dt_contactRow]["RecordTypePlusFamilyNumber"] = "0x" + familyNumber.ToString();
        dt_ContactTable.Rows[dt_contactRow]["Description"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["ContactName"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["Address"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["Address2"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["CSZ"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["Email"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["UserName"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["ParentPassword"] = System.DBNull.Value;
        dt_ContactTable.Rows[dt_contactRow]["IsDirty"] = System.DBNull.Value;

        ddl_contact_type.Enabled = false;
        // The cleared table is stored back into the session before the contact-type list is
        // rebuilt.
        SessionContactTable = dt_ContactTable;

        LoadStudentContactTypes();

        // The cleared row's RecordType is now DBNull, so it does not count here. Any match is
        // another primary contact.
        string toSelect = "RecordType = 1";
        DataRow[] foundRows1 = dt_ContactTable.Select(toSelect);

        string intToString = "";
        // When a primary already exists, the slot defaults to type value "6" with every flag off.
        // Otherwise it becomes the primary, with mailings, reports, lives-with and legal guardian
        // checked.
        if (foundRows1.Length != 0)
        {
            intToString = "6";
            cb_in_mailings.Checked = false;
            cb_in_reports.Checked = false;
            cb_lives_with.Checked = false;
            cb_legal_guardian.Checked = false;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            // Renames the selected entry in ddl_contact to the text of the sixth item of
            // ddl_contact_type.
            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;
        }
        else
        {
            intToString = "1";
            cb_in_mailings.Checked = true;
            cb_in_reports.Checked = true;
            cb_lives_with.Checked = true;
            cb_legal_guardian.Checked = true;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;
        }

        ddl_contact_type.SelectedValue = intToString;

        /* default*/
        lbl_contact_name.Text = "Contact Name";
        lbl_contact_name.ToolTip = "";
        lbl_contact_famrefnum.Text = "0";

        txt_contact_description.Text = "";
        lbl_contact_address1.Text = "Contact Address";
        lbl_contact_address2.Text = "Contact Address2";
        lbl_contact_CSZ.Text = "Contact City, State, Zip";
        rpt_contact_phones.DataSource = "";
        rpt_contact_phones.DataBind();
        lbl_contact_email.Text = "Contact Email";
        lbl_contact_userName.Text = "Contact UserName";
        lbl_contact_password.Text = "Contact Password";
        txt_contact_description.Enabled = false;
        btn_contact_clear.Enabled = false;

        /* Edit Info section*/
        LoadNewContact();

        // The quick-links controls live on the master page's right placeholder, so they are looked
        // up there and updated separately from this control's panels.
        ContentPlaceHolder cph = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
        HyperLink hpl_EditContacts = (HyperLink)cph.FindControl("hpl_EditContacts");
        UpdatePanel up_QuickLinks = (UpdatePanel)cph.FindControl("up_QuickLinks");
        hpl_EditContacts.Text = "Add New Contact";
        SetSiblingDisplay("", "");
        up_QuickLinks.Update();
        up_EditContact.Update();

        update_panel_contact.Update();
    }

    /// <summary>
    /// Links the contact chosen in wc_contact_names to the current family-number slot. It copies
    /// the contact's details into the labels and into the slot's row, marks the row IsDirty, then
    /// enables the flag checkboxes and the warning placeholders according to the chosen record
    /// type.
    /// </summary>
    protected void btn_ok_change_contact_Click(object sender, EventArgs e)
    {
        string selectedContactStuRefNum = this.wc_contact_names.SelectedValue;
        // An empty selection only clears the combo text. Values of zero or below do nothing.
        if (selectedContactStuRefNum != "")
        {
            if (Convert.ToInt64(selectedContactStuRefNum) > 0)
            {
                int familyNumber = 1;
                if (lbl_contact_family_number.Text != "")
                {
                    familyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
                }
                int currentRecordType = Convert.ToInt32(ddl_contact_type.SelectedValue);
                string description = ddl_contact_type.SelectedItem.Text;

                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[ddl_contact_type.SelectedIndex].Text;

                // Rows[0] is read directly, so the contact reference is expected to return a row.
                DataTable dt_contact = Contact.LoadContactInfo(selectedContactStuRefNum);
                string contactName = dt_contact.Rows[0]["ContactName"].ToString();
                string contactAddress1 = dt_contact.Rows[0]["Address"].ToString();
                string contactAddress2 = dt_contact.Rows[0]["Address2"].ToString();
                string contactCSZ = dt_contact.Rows[0]["CSZ"].ToString();
                string contactEmail = dt_contact.Rows[0]["Email"].ToString();
                string contactUserName = dt_contact.Rows[0]["UserName"].ToString();
                string contactPassword = dt_contact.Rows[0]["ParentPassword"].ToString();



                lbl_contact_name.Text = contactName;
                lbl_contact_famrefnum.Text = selectedContactStuRefNum;
                lbl_contact_address1.Text = contactAddress1;
                lbl_contact_address2.Text = contactAddress2;
                lbl_contact_CSZ.Text = contactCSZ;
                lbl_contact_email.Text = "Email:  " + contactEmail;
                lbl_contact_userName.Text = "UserName:  " + contactUserName;
                lbl_contact_password.Text = "Password:  " + contactPassword;

                txt_contact_description.Text = "";
                // Flags are read before the non-primary branch below unchecks the boxes, so the
                // row stores the checkbox states as they were when OK was clicked.
                Boolean reports = cb_in_reports.Checked;
                Boolean mailings = cb_in_mailings.Checked;
                Boolean livesWith = cb_lives_with.Checked;
                Boolean legalGuardian = cb_legal_guardian.Checked;
                Boolean lunchAccess = cb_lunch_access.Checked;
                Boolean feesAccess = cb_fees_access.Checked;
                string ParentPasswordResult = "";
                //encrypt password
                if (!string.IsNullOrEmpty(contactPassword))
                {
                    ParentPasswordResult =  AESEncryption.EcryptPassword(contactPassword,
                        Convert.ToInt16(AESEncryption.AppAESIDs.teacher_token));
                }

                rpt_contact_phones.DataSource = TalveLia.Contact.LoadContactPhones(selectedContactStuRefNum);
                rpt_contact_phones.DataBind();

                string dt_query = "FamilyNumber = " + familyNumber.ToString();
                // The slot is located by family number, and the first matching row receives the
                // new values.
                DataRow[] foundRows1 = dt_ContactTable.Select(dt_query);

                foundRows1[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                foundRows1[0]["FamRefNum"] = Convert.ToInt64(selectedContactStuRefNum);
                foundRows1[0]["IsUsed"] = true;
                foundRows1[0]["IsIncludeInReports"] = reports;
                foundRows1[0]["IsIncludeInMailings"] = mailings;
                foundRows1[0]["IsLivesWith"] = livesWith;
                foundRows1[0]["IsLegalGuardian"] = legalGuardian;
                foundRows1[0]["HasLunchAccess"] = lunchAccess;
                foundRows1[0]["HasFeesAccess"] = feesAccess;
                foundRows1[0]["RecordType"] = currentRecordType;
                foundRows1[0]["RecordTypeDescription"] = description;
                // Key pattern is "<RecordType>x<FamilyNumber>", e.g. type 2 in family 3 gives
                // "2x3".
                foundRows1[0]["RecordTypePlusFamilyNumber"] = currentRecordType.ToString() + "x" + familyNumber.ToString();
                foundRows1[0]["Description"] = System.DBNull.Value;
                foundRows1[0]["ContactName"] = contactName;
                foundRows1[0]["Address"] = contactAddress1;
                foundRows1[0]["Address2"] = contactAddress2;
                foundRows1[0]["CSZ"] = contactCSZ;
                foundRows1[0]["Email"] = contactEmail;
                foundRows1[0]["UserName"] = contactUserName;
                foundRows1[0]["ParentPassword"] = ParentPasswordResult;
                foundRows1[0]["IsDirty"] = true;

                lbl_contact_family_number.Text = Convert.ToString(familyNumber);

                /*populate Edit section */
                SessionContactTable = dt_ContactTable;

                // Passing the current ddl_contact index keeps the same entry selected after the
                // list is rebuilt.
                LoadStudentContactTypes(reloadSelectedIndex: Convert.ToInt16(ddl_contact.SelectedIndex));

                ddl_contact_type.Enabled = true;
                txt_contact_description.Enabled = true;

                // Record type 1 is the primary contact and is the only type that may set every
                // flag.
                if (currentRecordType == 1)
                {
                    cb_in_mailings.Enabled = true;
                    cb_in_reports.Enabled = true;
                    cb_lives_with.Enabled = true;
                    cb_legal_guardian.Enabled = true;
                    cb_lunch_access.Enabled = true;
                    cb_fees_access.Enabled = true;
                    ph_primary_only.Visible = true;
                    ph_primary_and_secondary_only.Visible = true;

                    string lunch_query = "RecordType = 1";
                    DataRow[] foundLunchRows = dt_ContactTable.Select(lunch_query); // rec type 1 is primary, 0 is empty contact

                    string lunch_query2 = "RecordType = 7";
                    DataRow[] foundLunchRows2 = dt_ContactTable.Select(lunch_query2);

                    string fees_query2 = "RecordType = 8";
                    DataRow[] foundFeeRows2 = dt_ContactTable.Select(fees_query2);//fee contact

                    // The warnings are only considered when more than one primary row exists. Each
                    // warning shows when this contact lacks that access and a RecordType 7 row
                    // (lunch) or RecordType 8 row (fees) exists.
                    if (foundLunchRows.Length > 1)
                    {
                        if (PrimaryContactIsLunchContact(selectedContactStuRefNum) || foundLunchRows2.Length == 0)
                        {
                            ph_primary_no_lunch.Visible = false;
                        }
                        else
                        {
                            ph_primary_no_lunch.Visible = true; //tag a warning
                        }

                        if (PrimaryContactIsFeeContact(selectedContactStuRefNum) || foundFeeRows2.Length == 0)
                        {
                            ph_primary_no_fee.Visible = false;
                        }
                        else
                        {
                            ph_primary_no_fee.Visible = true; //tag a warning
                        }
                    }
                    else
                    {
                        ph_primary_no_lunch.Visible = false;
                        ph_primary_no_fee.Visible = false;
                    }

                }
                else
                {
                    // For other types every flag is disabled and unchecked, except that type 2 can
                    // still set lives-with and legal guardian.
                    cb_in_mailings.Enabled = false;
                    cb_in_reports.Enabled = false;
                    cb_lives_with.Enabled = (currentRecordType == 2);
                    cb_legal_guardian.Enabled = (currentRecordType == 2);
                    cb_lunch_access.Enabled = false;
                    cb_fees_access.Enabled = false;

                    cb_in_mailings.Checked = false;
                    cb_in_reports.Checked = false;
                    cb_lives_with.Checked = false;
                    cb_legal_guardian.Checked = false;
                    cb_lunch_access.Checked = false;
                    cb_fees_access.Checked = false;

                    ph_primary_only.Visible = false;
                    ph_primary_and_secondary_only.Visible = (currentRecordType == 2);
                    ph_primary_no_lunch.Visible = false;
                    ph_primary_no_fee.Visible = false;
                }

                btn_contact_clear.Enabled = true;
                update_panel_contact.Update();

                ContentPlaceHolder cph = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink hpl_EditContacts = (HyperLink)cph.FindControl("hpl_EditContacts");
                UpdatePanel up_QuickLinks = (UpdatePanel)cph.FindControl("up_QuickLinks");
                // The edit section is loaded for the chosen contact before the sibling display is
                // set for the same contact and type.
                LoadEditContact(selectedContactStuRefNum);
                SetSiblingDisplay(selectedContactStuRefNum, currentRecordType.ToString());
                hpl_EditContacts.Enabled = true;
                btn_Save_Contact.Enabled = true;
                hpl_EditContacts.Text = "Edit Contact";
                up_QuickLinks.Update();
                up_EditContact.Update();
            }
        }
        else
        {
            wc_contact_names.Text = "";
        }
    }

    /// <summary>
    /// Replaces this student's contacts with copies of another student's contacts. The source is
    /// the student picked by StudentID in wc_students_contact, found in the current-year table.
    /// Each copy is re-pointed to pStuRefNum and marked IsDirty.
    /// </summary>
    protected void btn_ok_copy_contacts_Click(object sender, EventArgs e)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        DataTable dt_sourceStudent = new DataTable();
        using (MySqlConnection sourceConnection = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand sourceCommand = new MySqlCommand("SELECT StuRefNum FROM " + studentTable + " WHERE StudentID = @studentID;", sourceConnection))
        {
            sourceCommand.Parameters.AddWithValue("@studentID", this.wc_students_contact.SelectedValue);
            new MySqlDataAdapter(sourceCommand).Fill(dt_sourceStudent);
        }
        // Rows[0] is read directly, so the chosen StudentID is expected to exist in the
        // current-year table.
        string sourceStuRefNum = dt_sourceStudent.Rows[0][0].ToString();
        DataTable sourceContact_dt = NorleTro.Student.LoadStudentContacts(sourceStuRefNum);

        // All existing rows are removed first, so a source with no contacts leaves this student
        // with none.
        dt_ContactTable.Clear();
        if (sourceContact_dt.Rows.Count > 0)
        {
            int num_rows = sourceContact_dt.Rows.Count;
            for (int i = 0; i < num_rows; i++)
            {
                DataRow NewRow = dt_ContactTable.NewRow();
                NewRow["StuRefNum"] = pStuRefNum;
                NewRow["FamilyNumber"] = sourceContact_dt.Rows[i]["FamilyNumber"];
                NewRow["FamRefNum"] = sourceContact_dt.Rows[i]["FamRefNum"];
                NewRow["IsUsed"] = sourceContact_dt.Rows[i]["IsUsed"];
                NewRow["IsIncludeInReports"] = sourceContact_dt.Rows[i]["IsIncludeInReports"];
                NewRow["IsIncludeInMailings"] = sourceContact_dt.Rows[i]["IsIncludeInMailings"];
                NewRow["IsLivesWith"] = sourceContact_dt.Rows[i]["IsLivesWith"];
                NewRow["IsLegalGuardian"] = sourceContact_dt.Rows[i]["IsLegalGuardian"];
                NewRow["HasLunchAccess"] = sourceContact_dt.Rows[i]["HasLunchAccess"];
                NewRow["HasFeesAccess"] = sourceContact_dt.Rows[i]["HasFeesAccess"];
                NewRow["RecordType"] = sourceContact_dt.Rows[i]["RecordType"];
                NewRow["RecordTypeDescription"] = sourceContact_dt.Rows[i]["FullDescription"];
                // Rebuilds the "<RecordType>x<FamilyNumber>" key from the source values, e.g. type
                // 1 in family 2 gives "1x2".
                NewRow["RecordTypePlusFamilyNumber"] = sourceContact_dt.Rows[i]["RecordType"]?.ToString() + "x" + sourceContact_dt.Rows[i]["FamilyNumber"]?.ToString();
                NewRow["Description"] = sourceContact_dt.Rows[i]["Description"];
                NewRow["ContactName"] = sourceContact_dt.Rows[i]["ContactName"];
                NewRow["Address"] = sourceContact_dt.Rows[i]["Address"];
                NewRow["Address2"] = sourceContact_dt.Rows[i]["Address2"];
                NewRow["CSZ"] = sourceContact_dt.Rows[i]["CSZ"];
                NewRow["Email"] = sourceContact_dt.Rows[i]["Email"];
                NewRow["UserName"] = sourceContact_dt.Rows[i]["UserName"];
                // A non-empty source password is passed through EcryptPassword before storing. An
                // empty one leaves the column at its default.
                if (!string.IsNullOrEmpty(sourceContact_dt.Rows[i]["ParentPassword"].ToString()))
                {
                    NewRow["ParentPassword"] = AESEncryption.EcryptPassword(sourceContact_dt.Rows[i]["ParentPassword"].ToString(),
                        Convert.ToInt16(AESEncryption.AppAESIDs.teacher_token));
                }
                NewRow["IsDirty"] = true;

                dt_ContactTable.Rows.Add(NewRow);
            }
        }

        /* populate the select contacts box*/
        SessionContactTable = dt_ContactTable;
        LoadStudentContactTypes();
        LoadContact();
        ddl_contact_type.Enabled = true;
        txt_contact_description.Enabled = true;
        btn_contact_clear.Enabled = true;
    }

    /// <summary>
    /// Opens the medical emergency plan modal. It shows the student's name, a default narrative,
    /// and, when plans exist, the non-deleted plans sorted with the first plan's description as the
    /// narrative.
    /// </summary>
    protected void img_redcross_OnClick(object sender, EventArgs e)

    {
        LinkButton lb = (LinkButton)(sender);
        MySqlConnection _mySqlConnection = new MySqlConnection(DataAccess.ConnectionString());
        // The session must hold currentSQLYear, since ToString is called on it directly.
        string _currentSqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        string tableName = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dt_student_names = new DataTable();
        using (MySqlConnection namesConnection = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand namesCommand = new MySqlCommand("SELECT  s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
             + "FROM " + tableName + " s "
             + "WHERE s.StuRefNum = @stuRefNum;", namesConnection))
        {
            namesCommand.Parameters.AddWithValue("@stuRefNum", this.pStuRefNum);
            new MySqlDataAdapter(namesCommand).Fill(dt_student_names);
        }
        if (dt_student_names.Rows.Count > 0)
        {
            lbl_student_name_redcross.Text = dt_student_names.Rows[0]["StudentName"].ToString();
        }

        DataTable dtFiles = FileAttachment.LoadMedicalEmergencryPlans(this.pStuRefNum, _mySqlConnection, _currentSqlYear);
        // This text stays only when no plan rows come back.
        rad_txt_narrative.Content = "<p>This student does not have a medical emergency plan at this time, or possibly has one but it is not viewable via Online Teacher.</p>";

        if (dtFiles.Rows.Count > 0)
        {
            DataTable modified_dt_files = RemoveMedicalDeletedFiles(dtFiles);

            DataView dv_medical_narr = modified_dt_files.DefaultView;
            // Ascending sort on HasFileAttached puts rows without an attachment first, so a
            // text-only plan supplies the narrative when one exists.
            dv_medical_narr.Sort = "HasFileAttached ASC , SortOrder ASC";
            DataTable dt_medical_narr = dv_medical_narr.ToTable();

            rad_txt_narrative.Content = dt_medical_narr.Rows[0]["FileDescription"].ToString();
            gv_file.DataSource = dt_medical_narr;
        }
        // DataBind runs even when no DataSource was assigned above.
        gv_file.DataBind();
        mpe_redcross.Show();
        // Positions the modal 65 pixels from the top.
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    /// <summary>
    /// Shows the description of the plan row whose FileUploadID is in the clicked link's
    /// CommandArgument. The list is reloaded without filtering deleted rows, and an unmatched ID
    /// leaves the narrative unchanged.
    /// </summary>
    protected void lb_file_select_Click(object sender, EventArgs e)
    {
        LinkButton lb = ((LinkButton)sender);
        string StuRefNum = this.pStuRefNum;
        MySqlConnection _mySqlConnection = new MySqlConnection(DataAccess.ConnectionString());
        string _currentSqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int theFileUploadID = int.Parse(lb.CommandArgument);
        DataTable dtFiles = FileAttachment.LoadMedicalEmergencryPlans(this.pStuRefNum, _mySqlConnection, _currentSqlYear);
        DataRow[] foundRow = dtFiles.Select("FileUploadID = " + theFileUploadID.ToString());
        if(foundRow.Length > 0)
        {
            rad_txt_narrative.Content = foundRow[0]["FileDescription"].ToString();
        }

        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    protected void btn_close_redcross_Click(object sender, EventArgs e)
    {
        mpe_redcross.Hide();
    }

    /// <summary>
    /// Streams the first non-deleted upload attached to this student's medical plan. The
    /// CommandArgument is the RefTableKey into the current-year student_medical_emergency_plans
    /// table.
    /// </summary>
    protected void lb_medical_file_name_OnClick(object sender, EventArgs e)
    {
        int theRefKey = int.Parse((sender as LinkButton).CommandArgument);

        string theTable = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        string FileTable = "uploadedfiles";
        string StuRefNum = this.pStuRefNum;
        DataTable dtFile = new DataTable();
        using (MySqlConnection fileConnection = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand fileCommand = new MySqlCommand("SELECT FileName, FileContent, FileType FROM "
            + FileTable + " WHERE StuRefNum = @stuRefNum AND TableName = @tableName AND RefTableKey = @refTableKey"
            + " AND isDeleted = 0;", fileConnection))
        {
            fileCommand.Parameters.AddWithValue("@stuRefNum", StuRefNum);
            fileCommand.Parameters.AddWithValue("@tableName", theTable);
            fileCommand.Parameters.AddWithValue("@refTableKey", theRefKey);
            new MySqlDataAdapter(fileCommand).Fill(dtFile);
        }

        if (dtFile.Rows.Count != 0)
        {
            string filename = dtFile.Rows[0]["FileName"].ToString();
            string contentType = dtFile.Rows[0]["FileType"].ToString();
            byte[] binData = (byte[])dtFile.Rows[0]["FileContent"];
            // Buffering after Clear, then Flush and Response.End, sends only the file bytes. End
            // stops the rest of the page from rendering into the download.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\""); //Everyone recommendations this
            Response.ContentType = contentType;
            Response.BinaryWrite(binData);
            Response.Flush();
            Response.End();
        }
        else
        {
            // The alert is registered through ScriptManager so it also runs after a partial
            // postback.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }
    /// <summary>
    /// Downloads an upload attached to StuContactRefOther for this student. It is looked up by the
    /// FileUploadID in the link's CommandArgument and streamed the same way as the medical file.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        int theUploadedFileID = int.Parse((sender as LinkButton).CommandArgument);

        string theRefTable = "StuContactRefOther";
        string FileTable = "uploadedfiles";
        string StuRefNum = this.pStuRefNum;
        DataTable dtFile = new DataTable();
        using (MySqlConnection fileConnection = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand fileCommand = new MySqlCommand("SELECT FileName, FileContent, FileType FROM "
            + FileTable + " WHERE StuRefNum = @stuRefNum AND TableName = @tableName AND FileUploadID = @fileUploadID"
            + " AND isDeleted = 0;", fileConnection))
        {
            fileCommand.Parameters.AddWithValue("@stuRefNum", StuRefNum);
            fileCommand.Parameters.AddWithValue("@tableName", theRefTable);
            fileCommand.Parameters.AddWithValue("@fileUploadID", theUploadedFileID);
            new MySqlDataAdapter(fileCommand).Fill(dtFile);
        }

        if (dtFile.Rows.Count != 0)
        {
            string filename = dtFile.Rows[0]["FileName"].ToString();
            string contentType = dtFile.Rows[0]["FileType"].ToString();
            byte[] binData = (byte[])dtFile.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\""); //Everyone recommendations this
            Response.ContentType = contentType;
            Response.BinaryWrite(binData);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Registers each row's file link for a full postback. Writing a file to Response cannot work
    /// inside an UpdatePanel partial postback.
    /// </summary>
    protected void gv_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_FileName = (LinkButton)e.Row.FindControl("lb_file_name");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_FileName);
        }
    }

    /// <summary>
    /// Returns a copy of dt_files containing only rows whose IsDeleted is false. The work is done
    /// on Copy, so the caller's table is not modified.
    /// </summary>
    protected DataTable RemoveMedicalDeletedFiles(DataTable dt_files)
    {
        DataTable modified_dt_files = new DataTable();
        modified_dt_files = dt_files.Copy();
        for (int i = 0; i < modified_dt_files.Rows.Count; i++)
        {
            if (Convert.ToBoolean(modified_dt_files.Rows[i]["IsDeleted"]))
            {
                modified_dt_files.Rows[i].Delete();
                i -= 1;
            }
        }
        // AcceptChanges commits the Delete calls, so rows marked deleted leave the returned table.
        modified_dt_files.AcceptChanges();
        return modified_dt_files;
    }

    /// <summary>
    /// Same full-postback registration for the secondary file links in GridView1.
    /// </summary>
    protected void GridView1_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_FileName = (LinkButton)e.Row.FindControl("lb_sec_file_name");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(lb_FileName);
        }

    }

    /// <summary>
    /// The selection in rbl_print decides the student: "A" sends StuRefNum 0 instead of this
    /// student. The selection in rbl_data is passed on as dataVal, and the print page opens in a
    /// new window.
    /// </summary>
    protected void btn_ok_print_Click(object sender, EventArgs e)
    {
        string dataVal = this.rbl_print.SelectedValue;
        string printVal = this.rbl_data.SelectedValue;
        string printStudent = pStuRefNum;
        if (dataVal == "A")
        {
            printStudent = "0";
        }

        ResponseHelper.Redirect("student_data_print.aspx?StuRefNum=" + printStudent + "&dataVal=" + printVal + "", "_blank", "location=no,menubar=0,scrollbars=1,menubar=1,width=1000,height=900");
    }

    /// <summary>
    /// Compares the entered text, case-insensitively, with a hash from
    /// LoginSecurity.Security.DateHash built from a fixed label and the licensed client number. A
    /// match makes txt_sturefnum editable. A mismatch shows an alert and reopens the prompt.
    /// </summary>
    protected void btn_ok_sturefnum_Click(object sender, EventArgs e)
    {
        string passwordEntered = this.txt_sturefnum_password.Text;
        string clientPassword = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
        if (passwordEntered.ToUpper() == clientPassword.ToUpper())
        {
            txt_sturefnum.ReadOnly = false;
            txt_sturefnum.CssClass = "textbox";
            update_panel_students.Update();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this.update_panel_students, this.GetType(), "IncorrectPasswordScript",
                            "<script language='javascript'>alert('Incorrect password.');</script>", false);
            mpe_sturefnum.Show();
        }
    }

    /// <summary>
    /// The Yes and close paths both save. They differ only in the hidden flag, which is set before
    /// btn_save_Click is invoked directly.
    /// </summary>
    protected void btn_ok_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        hdn_AddNewStudentToNextYear.Value = "1";
        update_panel_students.Update();
        btn_save_Click(btn_save, System.EventArgs.Empty);
        mpe_add_new_student_next_year.Hide();
    }

    protected void btn_close_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        hdn_AddNewStudentToNextYear.Value = "0";
        update_panel_students.Update();
        btn_save_Click(btn_save, System.EventArgs.Empty);
        mpe_add_new_student_next_year.Hide();
    }

    /// <summary>
    /// Binds both photo grids to the stored PhotoFilePath. A NULL path, or any failure including a
    /// missing student row, binds them with no data. The upload area is then hidden and the change
    /// link shown.
    /// </summary>
    protected void LoadStuPhoto()
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string theQuery = "SELECT PhotoFilePath FROM " + studentTable + " WHERE StuRefNum = @stuRefNum;";
        try
        {
            DataTable theResults = new DataTable();
            using (MySqlConnection photoConnection = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand photoCommand = new MySqlCommand(theQuery, photoConnection))
            {
                photoCommand.Parameters.AddWithValue("@stuRefNum", this.pStuRefNum);
                new MySqlDataAdapter(photoCommand).Fill(theResults);
            }
            if (Convert.IsDBNull(theResults.Rows[0]["PhotoFilePath"]))
            {
                this.gv_top_photo.DataSource = this.gv_photo.DataSource = null;
            }
            else
            {
                this.gv_top_photo.DataSource = this.gv_photo.DataSource = theResults;
            }
        }
        catch
        {
            this.gv_top_photo.DataSource = this.gv_photo.DataSource = null;
        }

        gv_photo.DataBind();
        gv_top_photo.DataBind();

        this.ph_photo.Visible = false;
        this.lb_change_photo.Visible = true;
        this.up_top_photo.Update();
    }

    /// <summary>
    /// Configures the Telerik async upload with the student reference, the original building number
    /// and the session's current year, then shows the upload area.
    /// </summary>
    protected void btn_change_photo_Click(object sender, EventArgs e)
    {
        //Calling ajax Upload field helper method
        var helper = this.radPhotoUpload.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
        helper.StuRefNum = pStuRefNum;
        // The hidden field must hold an integer, or Convert.ToInt32 throws.
        helper.StuDbBldgNum = Convert.ToInt32(hdn_zenretix_building_number_original.Value);
        helper.CurrentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        this.radPhotoUpload.UploadConfiguration = helper;

        this.ph_photo.Visible = true;
        this.lb_change_photo.Visible = false;
    }

    /// <summary>
    /// Clears the stored photo path in the current-year Students table, then reloads so both photo
    /// grids bind empty.
    /// </summary>
    protected void btn_no_photo_Click(object sender, EventArgs e)
    {
        string sqlYear = SqlTableDefinitions.GetAYearTablename("Students");
        using (MySqlConnection photoConnection = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand photoCommand = new MySqlCommand("UPDATE " + sqlYear + " SET PhotoFilePath=NULL WHERE StuRefNum=@stuRefNum;", photoConnection))
        {
            photoCommand.Parameters.AddWithValue("@stuRefNum", this.pStuRefNum);
            photoConnection.Open();
            photoCommand.ExecuteNonQuery();
        }
        LoadStuPhoto();
    }

    /// <summary>
    /// Only swaps visibility back. Nothing is written to the database.
    /// </summary>
    protected void btn_cancel_photo_select_Click(object sender, EventArgs e)
    {
        this.ph_photo.Visible = false;
        this.lb_change_photo.Visible = true;
    }

    /// <summary>
    /// Rebinds both photo grids from the database.
    /// </summary>
    protected void btn_redraw_photo_Click(object sender, EventArgs e)
    {
        LoadStuPhoto();
    }
}
