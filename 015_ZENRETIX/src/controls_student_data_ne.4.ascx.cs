/*
 * Manages a student record in a web user control. It picks a free student ID, assigns, clears and
 * copies the student's contacts, shows medical emergency plans in a modal, sends stored
 * attachments as downloads, opens the print page, unlocks the StuRefNum box, runs the next-year
 * save, and maintains the student photo. The contact handlers all edit the in-memory
 * dt_ContactTable for the student in pStuRefNum. They write it back through SessionContactTable,
 * then reload the contact-type list and refresh the update panels. Most queries build table names
 * for the school year in use through SqlTableDefinitions.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data;
using TelmeLio;
using TalveLia;
using NorleTro;
using LanroVan;
using GalmeNia;
using LoginSecurity;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    /// <summary>
    /// Returns the ID to use for a student. An ID above zero is kept unless it already exists in
    /// the next-year Students table. A taken ID, or an input of zero or less, leads to a search of
    /// the current-year table (when the input is zero or less) or the next-year table (when the
    /// input was taken). The search finds the lowest StudentID in the same grade, plus the same
    /// kindergarten group when grade is "0". It then returns the first number above that ID not
    /// used in any school year from 2009 to 2026, skipping 666.
    /// </summary>
    protected int CreateNewStudentID(int theStudentID, string grade, string kindergarten_group)
    {

        string theTablename = "";
        bool notFound = false;
        // The flag is named notFound, but it is set to true when the given ID is already present,
        // or when no usable ID was passed. That true value is what starts the search below.
        if (theStudentID > 0)
        {
            theTablename = SqlTableDefinitions.GetANextYearTablename("Students");
            notFound = false;
            string theQuery = "SELECT StudentID FROM " + theTablename + " WHERE StudentID = " + theStudentID.ToString() + ";";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(theQuery);
            if (dt.Rows.Count > 0)
            {
                notFound = true;
            }
        }
        else
        {
            theTablename = SqlTableDefinitions.GetAYearTablename("Students");
            notFound = true;
        }

        int newStudentID = 0;
        if (notFound)
        {
            // only search for new student ID if old one already exists

            string query1 = "";

            // Kindergarten students (grade "0") are split by group, so the group is added to the
            // filter. For other grades, the lowest ID in the grade alone is the start point.
            if (grade == "0")
            {
                query1 = "SELECT StudentID FROM " + theTablename + " WHERE Grade = @grade AND KindergartenGroup = @kindergarten_group ORDER BY StudentID LIMIT 1;";
            }
            else
            {
                query1 = "SELECT StudentID FROM " + theTablename + " WHERE Grade = @grade ORDER BY StudentID LIMIT 1;";
            }

            DataTable theTable = new DataTable();
            using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand(query1, conn))
            {
                cmd.Parameters.AddWithValue("@grade", grade);
                // The @kindergarten_group parameter is bound only when the query text contains it,
                // matching the branch above.
                if (grade == "0")
                {
                    cmd.Parameters.AddWithValue("@kindergarten_group", kindergarten_group);
                }
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    da.Fill(theTable);
                }
            }

            int bldg9 = 0;

            // If the grade has no students yet, bldg9 stays 0 and the search begins at 1.
            if (theTable.Rows.Count > 0)
            {
                // needs to be that bldg to continue sort
                bldg9 = Convert.ToInt32(theTable.Rows[0]["StudentID"]);
            }

            string query = "";

            // Builds one UNION query over every year table that has data, so a new ID does not
            // clash with a student from any year. For example, iYear 2024 gives the year code
            // "2425". UNION also removes duplicates in the database, and SelectDistinct below
            // repeats that on the result.
            for (int iYear = 2009; iYear <= 2026; iYear++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(System.Convert.ToInt16(iYear)))
                {
                    string currentYear = string.Format("{0:00}{1:00}", iYear % 100, (iYear + 1) % 100);
                    string theYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", currentYear);
                    if (query.Length > 0)
                    {
                        query = query + " UNION ";
                    }
                    query = query + "SELECT StudentID FROM " + theYearTablename + " WHERE StudentID >= " + bldg9.ToString() + " ";
                }
            }
            // ORDER BY applies to the whole UNION, so theTable2 comes back in ascending StudentID
            // order. The gap search below depends on that order.
            query = query + "ORDER BY StudentID;";

            DataTable theTable2 = DataAccess.RunSqlQuerywithDataTable(query);
            theTable2 = Common_thread_safe.SelectDistinct(theTable2, new string[] { "StudentID" });

            // Find the Lowest Number that is not in table

            int rows = theTable2.Rows.Count;

            int j = 0;
            bool keepGoing = true;
            // Starts one above the grade's lowest ID and skips the value 666, both here and each
            // time the candidate grows.
            int testNumber = bldg9 + 1;
            if (testNumber == 666)
            {
                testNumber += 1;
            }
            int currentNumber = 0;
            // Walks the sorted ID list once, with j marking where the last match ended. For
            // example, with bldg9 = 100 and IDs [100, 101, 102, 105], the candidates 101 and 102
            // match. Then 103 is less than 105, so the loop stops and returns 103.
            while (keepGoing)
            {
                int i = j;
                for (; i < rows; i++)
                {
                    currentNumber = Convert.ToInt32(theTable2.Rows[i]["StudentID"]);
                    if (currentNumber == testNumber)
                    {
                        // After a match, the next scan resumes after this row, because the list is
                        // sorted and earlier rows are below every later candidate.
                        j = i + 1;
                        break;
                    }
                    else
                    {
                        // The current ID is already past the candidate, so the candidate is absent
                        // from the list and is free.
                        if (testNumber < currentNumber)
                        {
                            keepGoing = false;
                            break;
                        }
                    }
                }
                // Running off the end of the list means no stored ID equals the candidate. For
                // example, IDs [100, 101] with bldg9 = 100 end with 102.
                if (i == rows)
                {
                    keepGoing = false;
                }
                if (keepGoing)
                {
                    testNumber = testNumber + 1;
                    if (testNumber == 666)
                    {
                        testNumber += 1;
                    }
                }
            }

            newStudentID = testNumber;
        }
        else
        {
            // The requested ID is free in the next-year table, so it is used as given.
            newStudentID = theStudentID;
        }
        return newStudentID;
    }
	
    /// <summary>
    /// Empties the contact slot whose FamilyNumber matches the number on screen (1 when the label
    /// is blank). The slot keeps only the student link, and its description becomes "Empty Contact
    /// N". If another primary (RecordType 1) contact remains, the slot's type defaults to "6".
    /// Otherwise it defaults to "1" with mailings and reports checked.
    /// </summary>
    protected void btn_contact_clear_Click(object sender, EventArgs e)
    {
        int familyNumber = 1;
        if (lbl_contact_family_number.Text != "")
        {
            familyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        // Find record with same number
        int rows = dt_ContactTable.Rows.Count;
        int rowNum = -1;
        // Scans every row without breaking out early, so if several rows share the family number,
        // the last one is the one cleared.
        for (int i = 0; i < rows; i++)
        {
            int FamilyNumber = Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"].ToString());
            if (familyNumber == FamilyNumber)
            {
                rowNum = i;
            }
        }

        // This is a possible alteration in the table

        dt_ContactTable.Rows[rowNum]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dt_ContactTable.Rows[rowNum]["FamRefNum"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["IsUsed"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["IsIncludeInReports"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["IsIncludeInMailings"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["HasLunchAccess"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["HasFeesAccess"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["RecordType"] = DBNull.Value;
        // The display key uses type 0 for an empty slot. For example, family number 3 gives "0x3",
        // following the "typexfamily" pattern used elsewhere.
        dt_ContactTable.Rows[rowNum]["RecordTypeDescription"] = "Empty Contact " + familyNumber.ToString(); ;
        dt_ContactTable.Rows[rowNum]["RecordTypePlusFamilyNumber"] = "0x" + familyNumber.ToString(); ;
        dt_ContactTable.Rows[rowNum]["Description"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["ContactName"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["Address"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["Address2"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["CSZ"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["Email"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["UserName"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["ParentPassword"] = DBNull.Value;
        dt_ContactTable.Rows[rowNum]["IsDirty"] = DBNull.Value;

        // store it back in session
        ddl_contact_type.Enabled = false;

        // The session copy is written before the contact types are reloaded and before the primary
        // check below reads dt_ContactTable.
        this.SessionContactTable = dt_ContactTable;

        LoadStudentContactTypes();

        string filterStr = "RecordType = 1";
        DataRow[] foundRowsP = dt_ContactTable.Select(filterStr);

        string primary = "";

        // At least one primary contact still exists, so the cleared slot is offered the type at
        // value "6". The slot's label in ddl_contact takes the sixth item of ddl_contact_type, and
        // the primary-only options are hidden.
        if (foundRowsP.Length > 0)
        {
            primary = "6";

            cb_in_mailings.Checked = false;
            cb_in_reports.Checked = false;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            ph_primary_only.Visible = false;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;

            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;
        }
        else
        {
            // With no primary left, the cleared slot becomes the primary candidate. It takes the
            // first type in the list, and the primary-only panels are shown.
            primary = "1";

            cb_in_mailings.Checked = true;
            cb_in_reports.Checked = true;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            ph_primary_only.Visible = true;
            ph_primary_no_lunch.Visible = true;
            ph_primary_no_fee.Visible = true;

            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;

        }

        ddl_contact_type.SelectedValue = primary;

        // Resets every detail label to its placeholder text and unbinds the phone list, because
        // the slot no longer points at a family record.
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
        LoadNewContact();
        // Update masterpage edit bar
        ContentPlaceHolder phContact = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        HyperLink hpl_EditContacts = (HyperLink)phContact.FindControl("hpl_EditContacts");
        UpdatePanel up_QuickLinks = (UpdatePanel)phContact.FindControl("up_QuickLinks");
        hpl_EditContacts.Text = "Add New Contact";
        SetSiblingDisplay("", "");

        up_QuickLinks.Update();
        up_EditContact.Update();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Assigns the family record picked in wc_contact_names to the contact slot on screen. It
    /// copies the contact's details and the checkbox settings into the matching dt_ContactTable row
    /// and marks that row dirty. An empty selection only clears the picker, and a value of zero or
    /// less does nothing.
    /// </summary>
    protected void btn_ok_change_contact_Click(object sender, EventArgs e)
    {
        // First make sure it is a valid contact number

        string FamRefNum = this.wc_contact_names.SelectedValue;
        if (FamRefNum != "")
        {
            long found = Convert.ToInt64(FamRefNum);
            if (found > 0)
            {
                int familyNumber = 1;
                if (lbl_contact_family_number.Text != "")
                {
                    familyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
                }
                int RecordType = Convert.ToInt32(ddl_contact_type.SelectedValue);
                string RecordTypeDescription = ddl_contact_type.SelectedItem.Text;

                // Renames the selected slot in the contact list to the chosen type, so the list
                // reflects the change before the data is reloaded.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[ddl_contact_type.SelectedIndex].Text;

                // Only the first row of the loaded contact info is used. The password is shown on
                // screen in plain form, but it is stored in the table encrypted with the
                // AESIDs_3000 key.
                DataTable theTable3 = Contact.LoadContactInfo(FamRefNum);

                string ContactName = theTable3.Rows[0]["ContactName"].ToString();
                string Address = theTable3.Rows[0]["Address"].ToString();
                string Address2 = theTable3.Rows[0]["Address2"].ToString();
                string CSZ = theTable3.Rows[0]["CSZ"].ToString();
                string Email = theTable3.Rows[0]["Email"].ToString();
                string UserName = theTable3.Rows[0]["UserName"].ToString();
                string ParentPassword = theTable3.Rows[0]["ParentPassword"].ToString();

                lbl_contact_name.Text = ContactName;

                lbl_contact_famrefnum.Text = FamRefNum;
                lbl_contact_address1.Text = Address;
                lbl_contact_address2.Text = Address2;
                lbl_contact_CSZ.Text = CSZ;
                lbl_contact_email.Text = "Email:  " + Email;
                lbl_contact_userName.Text = "UserName:  " + UserName;
                lbl_contact_password.Text = "Password:  " + ParentPassword;
                txt_contact_description.Text = "";

                bool IsIncludeInReports = cb_in_reports.Checked;
                bool IsIncludeInMailings = cb_in_mailings.Checked;
                bool HasLunchAccess = cb_lunch_access.Checked;
                bool HasFeesAccess = cb_fees_access.Checked;
                string eParentPassword = "";
                if (!string.IsNullOrEmpty(ParentPassword))
                {
                    eParentPassword = AESEncryption.EcryptPassword(ParentPassword, (short)AESEncryption.AppAESIDs.AESIDs_3000);
                }


                rpt_contact_phones.DataSource = Contact.LoadContactPhones(FamRefNum);
                rpt_contact_phones.DataBind();

                // Find record with same number
                string filterStr = "FamilyNumber = " + familyNumber.ToString();
                // The row is found by FamilyNumber, and the first match is updated. A row for this
                // family number is expected to exist.
                DataRow[] foundRowsFN = dt_ContactTable.Select(filterStr);

                // This is a possible alteration in the table

                foundRowsFN[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                foundRowsFN[0]["FamRefNum"] = Convert.ToInt64(FamRefNum);
                foundRowsFN[0]["IsUsed"] = true;
                foundRowsFN[0]["IsIncludeInReports"] = IsIncludeInReports;
                foundRowsFN[0]["IsIncludeInMailings"] = IsIncludeInMailings;
                foundRowsFN[0]["HasLunchAccess"] = HasLunchAccess;
                foundRowsFN[0]["HasFeesAccess"] = HasFeesAccess;
                foundRowsFN[0]["RecordType"] = RecordType;
                foundRowsFN[0]["RecordTypeDescription"] = RecordTypeDescription;
                // For example, RecordType 1 in family slot 2 gives the key "1x2".
                foundRowsFN[0]["RecordTypePlusFamilyNumber"] = RecordType.ToString() + "x" + familyNumber.ToString(); ;
                foundRowsFN[0]["Description"] = DBNull.Value;
                foundRowsFN[0]["ContactName"] = ContactName;
                foundRowsFN[0]["Address"] = Address;
                foundRowsFN[0]["Address2"] = Address2;
                foundRowsFN[0]["CSZ"] = CSZ;
                foundRowsFN[0]["Email"] = Email;
                foundRowsFN[0]["UserName"] = UserName;
                foundRowsFN[0]["ParentPassword"] = eParentPassword;
                foundRowsFN[0]["IsDirty"] = true;

                // We are showing the user the number they actually chose
                lbl_contact_family_number.Text = Convert.ToString(familyNumber);

                this.SessionContactTable = dt_ContactTable;

                // The slot index is passed so the reloaded type list keeps the contact currently
                // selected in ddl_contact.
                LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex));
                ddl_contact_type.Enabled = true;
                txt_contact_description.Enabled = true;

                // Only a primary contact (type 1) may set the mailing, report, lunch and fee
                // flags. Any other type has all four cleared and disabled.
                if (RecordType == 1)
                {
                    cb_in_mailings.Enabled = true;
                    cb_in_reports.Enabled = true;
                    cb_lunch_access.Enabled = true;
                    cb_fees_access.Enabled = true;
                    ph_primary_only.Visible = true;

                    // Need to see if other contacts exist, and if their is a conflict

                    string fsPRIMARY = "RecordType = 1";
                    DataRow[] foundRowsPRIMARY = dt_ContactTable.Select(fsPRIMARY);
                    string fsLUNCH = "RecordType = 7";
                    DataRow[] foundRowsLUNCH = dt_ContactTable.Select(fsLUNCH);
                    string fsFEE = "RecordType = 8";
                    DataRow[] foundRowsFEE = dt_ContactTable.Select(fsFEE);

                    // The lunch and fee warnings matter only when more than one primary exists.
                    // Each warning shows only when a lunch (type 7) or fee (type 8) contact exists
                    // and the chosen contact is not already that contact.
                    if (foundRowsPRIMARY.Length > 1)
                    {
                        if (PrimaryContactIsLunchContact(FamRefNum) || (foundRowsLUNCH.Length == 0))
                        {
                            ph_primary_no_lunch.Visible = false;
                        }
                        else
                        {
                            ph_primary_no_lunch.Visible = true;
                        }

                        if (PrimaryContactIsFeeContact(FamRefNum) || (foundRowsFEE.Length == 0))
                        {
                            ph_primary_no_fee.Visible = false;
                        }
                        else
                        {
                            ph_primary_no_fee.Visible = true;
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
                    cb_in_mailings.Enabled = false;
                    cb_in_reports.Enabled = false;
                    cb_lunch_access.Enabled = false;
                    cb_fees_access.Enabled = false;
                    cb_in_mailings.Checked = false;
                    cb_in_reports.Checked = false;
                    cb_lunch_access.Checked = false;
                    cb_fees_access.Checked = false;
                    ph_primary_only.Visible = false;
                    ph_primary_no_lunch.Visible = false;
                    ph_primary_no_fee.Visible = false;

                }
                btn_contact_clear.Enabled = true;
                update_panel_contact.Update();

                // Update masterpage edit bar
                ContentPlaceHolder phContact = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink hpl_EditContacts = (HyperLink)phContact.FindControl("hpl_EditContacts");
                UpdatePanel up_QuickLinks = (UpdatePanel)phContact.FindControl("up_QuickLinks");

                // Loads the edit form for the chosen family before the sibling display and the
                // master-page link are switched to edit mode.
                LoadEditContact(FamRefNum);
                SetSiblingDisplay(FamRefNum, RecordType.ToString());
                hpl_EditContacts.Enabled = true;
                btn_Save_Contact.Enabled = true;
                hpl_EditContacts.Text = "Edit Contact";

                up_QuickLinks.Update();
                up_EditContact.Update();
            }
        }
        else
        {
            // A blank selection just resets the picker text, and the contact row is left
            // unchanged.
            this.wc_contact_names.Text = "";
        }
    }

    /// <summary>
    /// Replaces all of this student's contacts with copies of another student's contacts, chosen by
    /// StudentID in the current-year table. Each copy is linked to pStuRefNum and marked IsDirty.
    /// The copies live only in the session table until they are saved.
    /// </summary>
    protected void btn_ok_copy_contacts_Click(object sender, EventArgs e)
    {
        string Tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string StudentID = this.wc_students_contact.SelectedValue;
        long studentIdValue;
        // A StudentID that does not parse leaves studentIdValue at 0. The query then runs with 0,
        // and the code reads the first row of its result.
        long.TryParse(StudentID, out studentIdValue);

        DataTable dt3 = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + Tablename + " WHERE StudentID = " + studentIdValue.ToString() + ";");

        DataTable theTable = Student.LoadStudentContacts(dt3.Rows[0][0].ToString());

        int rows = theTable.Rows.Count;

        // Existing contact rows are cleared first, so the copy replaces the list rather than
        // adding to it.
        dt_ContactTable.Clear();
        if (rows > 0)
        {
            for (int i = 0; i < rows; i++)
            {
                DataRow dr = dt_ContactTable.NewRow();
                dr["StuRefNum"] = pStuRefNum;
                dr["FamilyNumber"] = theTable.Rows[i]["FamilyNumber"];
                dr["FamRefNum"] = theTable.Rows[i]["FamRefNum"];
                dr["IsUsed"] = theTable.Rows[i]["IsUsed"];
                dr["IsIncludeInReports"] = theTable.Rows[i]["IsIncludeInReports"];
                dr["IsIncludeInMailings"] = theTable.Rows[i]["IsIncludeInMailings"];
                dr["HasLunchAccess"] = theTable.Rows[i]["HasLunchAccess"];
                dr["HasFeesAccess"] = theTable.Rows[i]["HasFeesAccess"];
                dr["RecordType"] = theTable.Rows[i]["RecordType"];
                // The source's FullDescription column feeds RecordTypeDescription, and the
                // "typexfamily" key is rebuilt from the source values.
                dr["RecordTypeDescription"] = theTable.Rows[i]["FullDescription"];
                dr["RecordTypePlusFamilyNumber"] = theTable.Rows[i]["RecordType"].ToString() + "x" + theTable.Rows[i]["FamilyNumber"].ToString();
                dr["Description"] = theTable.Rows[i]["Description"];
                dr["ContactName"] = theTable.Rows[i]["ContactName"];
                dr["Address"] = theTable.Rows[i]["Address"];
                dr["Address2"] = theTable.Rows[i]["Address2"];
                dr["CSZ"] = theTable.Rows[i]["CSZ"];
                dr["Email"] = theTable.Rows[i]["Email"];
                dr["UserName"] = theTable.Rows[i]["UserName"];
                // A non-empty password is stored encrypted with the same AES key as in
                // btn_ok_change_contact_Click. An empty one leaves the column at its default.
                if (!string.IsNullOrEmpty(theTable.Rows[i]["ParentPassword"].ToString()))
                {
                    dr["ParentPassword"] = AESEncryption.EcryptPassword(theTable.Rows[i]["ParentPassword"].ToString(), (short)AESEncryption.AppAESIDs.AESIDs_3000);
                }
                dr["IsDirty"] = true;

                dt_ContactTable.Rows.Add(dr);

                bool IsUsed = Convert.ToBoolean(theTable.Rows[i]["IsUsed"]);
                bool IsIncludeInReports = Convert.ToBoolean(theTable.Rows[i]["IsIncludeInReports"]);
                bool IsIncludeInMailings = Convert.ToBoolean(theTable.Rows[i]["IsIncludeInMailings"]);
                bool HasLunchAccess = Convert.ToBoolean(theTable.Rows[i]["HasLunchAccess"]);
                bool HasFeesAccess = Convert.ToBoolean(theTable.Rows[i]["HasFeesAccess"]);
            }
        }

        // The session copy is saved before the type list and the current contact are reloaded from
        // it.
        this.SessionContactTable = dt_ContactTable;

        LoadStudentContactTypes();
        LoadContact();

        ddl_contact_type.Enabled = true;
        txt_contact_description.Enabled = true;
        btn_contact_clear.Enabled = true;
    }

    /// <summary>
    /// Opens the medical emergency plan modal for the current student. It shows the student's name,
    /// a default message, and the plan files that are not marked deleted. The files are sorted by
    /// HasFileAttached and then SortOrder, and the first one's description is shown in the editor.
    /// </summary>
    protected void img_redcross_OnClick(object sender, EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        string SiteYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        string Tablename = SqlTableDefinitions.GetAYearTablename("Students");

        // Get Student Name
        DataTable dt_student_name = DataAccess.RunSqlQuerywithDataTable("SELECT  s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName FROM " + Tablename + " s WHERE s.StuRefNum = " + pStuRefNum + ";");
        if (dt_student_name.Rows.Count > 0)
        {
            lbl_student_name_redcross.Text = dt_student_name.Rows[0]["StudentName"].ToString();
        }

        DataTable dt_files = FileAttachment.LoadMedicalEmergencryPlans(pStuRefNum, conn, SiteYear);

        // Set default text if there are no attachments
        rad_txt_narrative.Content = "<p>This student does not have a medical emergency plan at this time, or possibly has one but it is not viewable via Online Teacher.</p>";
        if (dt_files.Rows.Count > 0)
        {
            // Filter out the deleted files
            DataTable dt_files_filter = new DataTable();
            dt_files_filter = RemoveMedicalDeletedFiles(dt_files);

            DataView dv = dt_files_filter.DefaultView;
            // In the ascending order on HasFileAttached, rows with a false value come first, so
            // the description shown comes from the first such row when one exists.
            dv.Sort = "HasFileAttached ASC , SortOrder ASC";
            DataTable dtSorted = dv.ToTable();

            rad_txt_narrative.Content = dtSorted.Rows[0]["FileDescription"].ToString();
            gv_file.DataSource = dtSorted;
        }

        // The grid is bound even when there are no files, so it is refreshed while the modal
        // opens.
        gv_file.DataBind();

        mpe_redcross.Show();
        mpe_redcross.Y = 65;

        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    /// <summary>
    /// Shows the description of the plan whose FileUploadID is in the clicked link's
    /// CommandArgument. The plans are reloaded from the database, not taken from the grid. If no
    /// plan matches, the narrative is left as it was.
    /// </summary>
    protected void lb_file_select_Click(object sender, EventArgs e)
    {
        string StuRefNum = this.pStuRefNum;
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        string SiteYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        int FileUploadID = int.Parse(((LinkButton)sender).CommandArgument);

        DataTable dt_files = FileAttachment.LoadMedicalEmergencryPlans(StuRefNum, conn, SiteYear);

        DataRow[] dr = dt_files.Select("FileUploadID = " + FileUploadID.ToString());
        if (dr.Length > 0)
        {
            rad_txt_narrative.Content = dr[0]["FileDescription"].ToString();
        }

        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    protected void btn_close_redcross_Click(object sender, EventArgs e)
    {
        mpe_redcross.Hide();
    }

    /// <summary>
    /// Sends a medical plan attachment to the browser as a download. The file is matched by
    /// student, by the year's medical plan table name and by RefTableKey, taken from the link's
    /// CommandArgument, and deleted files are excluded. If nothing matches, a JavaScript alert is
    /// shown.
    /// </summary>
    protected void lb_medical_file_name_OnClick(object sender, EventArgs e)
    {
        int int_test = int.Parse(((LinkButton)sender).CommandArgument);

        String tableName = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");

        String uploadedFileTablename = "uploadedfiles";

        String currentStuRefNum = this.pStuRefNum;

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + uploadedFileTablename + " WHERE StuRefNum = " + currentStuRefNum + " AND TableName = '" + tableName + "' AND RefTableKey = " + int_test.ToString() + " AND isDeleted = 0;");
        if (dt.Rows.Count != 0)
        {
            string FileName = dt.Rows[0]["FileName"].ToString();
            string FileType = dt.Rows[0]["FileType"].ToString();
            byte[] bytes = (byte[])dt.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            // Response.End stops the rest of the page from running, so only the file bytes reach
            // the client.
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + FileName + "\"");
            Response.ContentType = FileType;
            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Does the same as lb_medical_file_name_OnClick for files filed under the fixed table name
    /// "StuContactRefOther". Here the file is matched by FileUploadID instead of RefTableKey.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        int int_test = int.Parse(((LinkButton)sender).CommandArgument);

        String tableName = "StuContactRefOther";

        String uploadedFileTablename = "uploadedfiles";

        String currentStuRefNum = this.pStuRefNum;

        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + uploadedFileTablename + " WHERE StuRefNum = " + currentStuRefNum + " AND TableName = '" + tableName + "' AND FileUploadID = " + int_test.ToString() + " AND isDeleted = 0;");
        if (dt.Rows.Count != 0)
        {
            string FileName = dt.Rows[0]["FileName"].ToString();
            string FileType = dt.Rows[0]["FileType"].ToString();
            byte[] bytes = (byte[])dt.Rows[0]["FileContent"];
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + FileName + "\"");
            Response.ContentType = FileType;
            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Registers each row's file link as a full postback control. A partial postback from inside an
    /// UpdatePanel cannot deliver the binary download written by the click handlers.
    /// </summary>
    protected void gv_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_file_name = (LinkButton)e.Row.FindControl("lb_file_name");
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(lb_file_name);
        }
    }

    /// <summary>
    /// Returns a copy of dt_files without the rows whose IsDeleted is true, so the caller's table
    /// is left as it was.
    /// </summary>
    protected DataTable RemoveMedicalDeletedFiles(DataTable dt_files)
    {
        DataTable dtFinal = new DataTable();
        dtFinal = dt_files.Copy();

        for (int i = 0; i < dtFinal.Rows.Count; i++)
        {
            if (Convert.ToBoolean(dtFinal.Rows[i]["IsDeleted"]))
            {
                dtFinal.Rows[i].Delete();
                // Steps the index back so the row that moves into this position after a removal is
                // also checked.
                i--;
            }
        }

        // Commits the deletions, so the returned table holds only the rows that are kept.
        dtFinal.AcceptChanges();

        return dtFinal;
    }

    /// <summary>
    /// Opens student_data_print.aspx in a new window with the chosen data option. When the print
    /// choice is "A", StuRefNum is sent as "0" instead of the current student's value.
    /// </summary>
    protected void btn_ok_print_Click(object sender, EventArgs e)
    {
        string print = this.rbl_print.SelectedValue;
        string report_data = this.rbl_data.SelectedValue;

        string StuRefNum = this.pStuRefNum;

        if (print == "A")
        {
            StuRefNum = "0";
        }

        ResponseHelper.Redirect("student_data_print.aspx?StuRefNum=" +
                                    StuRefNum +
                                "&dataVal=" + report_data, "_blank", "location=no,menubar=0,scrollbars=1,menubar=1,width=1000,height=900");
    }

    /// <summary>
    /// Makes the StuRefNum text box editable only when the entered text matches the value from
    /// Security.DateHash for the client number. The match ignores case. A wrong entry shows an
    /// alert and reopens the password modal.
    /// </summary>
    protected void btn_ok_sturefnum_Click(object sender, EventArgs e)
    {
        string name = this.txt_sturefnum_password.Text;
        string hashPassword = Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());

        if (!name.ToUpper().Equals(hashPassword.ToUpper()))
        {
            ScriptManager.RegisterClientScriptBlock(this.update_panel_students, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>",
                false);
            mpe_sturefnum.Show();
            return;
        }
        else
        {
            this.txt_sturefnum.ReadOnly = false;
            this.txt_sturefnum.CssClass = "textbox";
            this.update_panel_students.Update();
        }
    }

    /// <summary>
    /// Sets the hidden flag to "1" and runs the normal save, so the save reads the flag. The flag
    /// is set before btn_save_Click is called.
    /// </summary>
    protected void btn_ok_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        hdn_AddNewStudentToNextYear.Value = "1";
        this.update_panel_students.Update();

        btn_save_Click(btn_save, EventArgs.Empty);

        mpe_add_new_student_next_year.Hide();
    }

    /// <summary>
    /// Sets the same flag to "0" before saving. Closing this dialog still saves the student, just
    /// without the next-year choice.
    /// </summary>
    protected void btn_close_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        hdn_AddNewStudentToNextYear.Value = "0";
        this.update_panel_students.Update();

        btn_save_Click(btn_save, EventArgs.Empty);

        mpe_add_new_student_next_year.Hide();
    }

    /// <summary>
    /// Binds the current student's photo path to both photo grids. A NULL path, or any error such
    /// as the student having no row, binds both grids to nothing. It always ends by hiding the
    /// upload area and showing the change-photo link.
    /// </summary>
    protected void LoadStuPhoto()
    {
        string Tablename = SqlTableDefinitions.GetAYearTablename("Students");

        string theSqlQuery = "SELECT PhotoFilePath FROM " + Tablename + " WHERE StuRefNum = " + pStuRefNum + ";";
        try
        {
            DataTable theTable = DataAccess.RunSqlQuerywithDataTable(theSqlQuery);
            if (System.Convert.IsDBNull(theTable.Rows[0]["PhotoFilePath"]))
            {
                gv_top_photo.DataSource = null;
                gv_photo.DataSource = null;
            }
            else
            {
                gv_top_photo.DataSource = gv_photo.DataSource = theTable;
            }
        }
        catch
        {
            gv_top_photo.DataSource = null;
            gv_photo.DataSource = null;
        }

        gv_photo.DataBind();
        gv_top_photo.DataBind();

        ph_photo.Visible = false;
        lb_change_photo.Visible = true;
        up_top_photo.Update();
    }

    /// <summary>
    /// Prepares the async upload control with the student's StuRefNum, the original building number
    /// from the hidden field and the session's SQL year. This lets the upload handler file the
    /// photo under the right student and year.
    /// </summary>
    protected void btn_change_photo_Click(object sender, EventArgs e)
    {
        // Make an instance of the custom upload config
        SampleAsyncUploadConfiguration uploadConfig = radUpload.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
        uploadConfig.StuRefNum = pStuRefNum;
        // Convert.ToInt32 throws if the hidden building-number field is empty or not numeric.
        uploadConfig.StuDbBldgNum = Convert.ToInt32(hdn_zenretix_building_number_original.Value);

        uploadConfig.CurrentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        // Pass the instance to the RadAsyncUpload control.
        radUpload.UploadConfiguration = uploadConfig;
        ph_photo.Visible = true;
        lb_change_photo.Visible = false;
    }


    /// <summary>
    /// Clears the stored photo path for this student in the current-year table, then reloads so
    /// both grids show no photo.
    /// </summary>
    protected void btn_no_photo_Click(object sender, EventArgs e)
    {
        string Tablename = SqlTableDefinitions.GetAYearTablename("Students");

        DataAccess.RunNonQueryTransaction("UPDATE " + Tablename + " SET PhotoFilePath=NULL WHERE StuRefNum=" + pStuRefNum + ";");
        LoadStuPhoto();
    }

    /// <summary>
    /// Hides the upload area without changing the stored photo.
    /// </summary>
    protected void btn_cancel_photo_select_Click(object sender, EventArgs e)
    {
        ph_photo.Visible = false;
        lb_change_photo.Visible = true;
    }

    /// <summary>
    /// Reloads the photo from the database, for example after an upload has finished.
    /// </summary>
    protected void btn_redraw_photo_Click(object sender, EventArgs e)
    {
        LoadStuPhoto();
    }
}
