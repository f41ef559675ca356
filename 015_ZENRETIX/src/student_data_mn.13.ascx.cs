/*
 * Handles the postback events of a student data user control: picking a new student ID, editing
 * the student's contact slots, showing a medical emergency plan dialog with file downloads,
 * printing, unlocking the reference number field, and changing the student photo. Two private
 * helpers run parameterized MySQL queries and commands, each on its own new connection, while
 * other queries are built from year-specific table names. Contact handlers edit rows of
 * dt_ContactTable, hand it back through SessionContactTable, reload the contact type lists and
 * then refresh UpdatePanels so partial postbacks redraw. Photo handlers finish by calling
 * LoadStuPhoto, which rebinds both photo grids and resets the picker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using MySql.Data.MySqlClient;
using AjaxControlToolkit;
using TelmeLio;
using NorleTro;
using TalveLia;
using LoginSecurity;
using NorleTroPhotos;
using LanroVan;
using Telerik.Web.UI;
using System.Web.UI.WebControls.WebParts;


public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Runs a SELECT and returns its rows as a DataTable, or an empty table when nothing matches.
    /// MySqlDataAdapter.Fill opens and closes the connection itself, so no explicit Open is needed
    /// here. The using blocks dispose the connection, command and adapter even when Fill throws,
    /// and the exception still reaches the caller.
    /// </summary>
    private static DataTable RunParameterizedQuery(string sql, params MySqlParameter[] parameters)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
        using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
        {
            // Parameters must be attached before Fill so every @name placeholder in the SQL has a
            // value.
            cmd.Parameters.AddRange(parameters);
            adapter.Fill(dt);
        }
        return dt;
    }

    /// <summary>
    /// Runs a statement that returns no rows. Unlike the query helper it must call Open, because
    /// ExecuteNonQuery needs an open connection, and the affected-row count it returns is
    /// discarded.
    /// </summary>
    private static void RunParameterizedNonQuery(string sql, params MySqlParameter[] parameters)
    {
        using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
        {
            cmd.Parameters.AddRange(parameters);
            conn.Open();
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Returns theStudentID unchanged when it is positive and not yet present in next year's
    /// Students table; otherwise it finds the lowest free ID above a starting base. The base is the
    /// smallest ID of the same grade in the chosen year's table, replaced by fixed values for some
    /// client numbers. IDs at or above the base are then gathered from every school year that has
    /// data and walked in ascending order to find the first gap.
    /// </summary>
    protected int CreateNewStudentID(int theStudentID, string grade, string kindergarten_group)
    {
        string studentTableName = "";
        bool idExists = false;
        // A positive ID is checked only against the next-year Students table. Zero or a negative
        // value means no ID was supplied, so idExists is forced true and a new one is generated
        // from the current year's table.
        if (theStudentID > 0)
        {
            studentTableName = SqlTableDefinitions.GetANextYearTablename("Students");
            idExists = false;
            DataTable testStudentTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID FROM " + studentTableName + " WHERE StudentID = " + Convert.ToString(theStudentID)+";");
            if (testStudentTable.Rows.Count > 0)
            {
                idExists = true;
            }
        }
        else
        {
            studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
            idExists = true;
        }
        int newStudentID = 0;
        if (idExists)
        {
            string sql_get_new_student_id = "";
            DataTable dt_StudentID;
            // Grade "0" also filters by kindergarten group, so each group gets its own base; ORDER
            // BY with LIMIT 1 takes the smallest ID. With no matching rows the base stays 0.
            if (grade == "0")
            {
                sql_get_new_student_id = "SELECT StudentID FROM " + studentTableName + " WHERE Grade = @grade AND KindergartenGroup = @kindergartenGroup ORDER BY StudentID LIMIT 1;";
                dt_StudentID = RunParameterizedQuery(sql_get_new_student_id,
                    new MySqlParameter("@grade", (object)grade ?? DBNull.Value),
                    new MySqlParameter("@kindergartenGroup", (object)kindergarten_group ?? DBNull.Value));
            }
            else
            {
                sql_get_new_student_id = "SELECT StudentID FROM " + studentTableName + " WHERE Grade = @grade ORDER BY StudentID LIMIT 1;";
                dt_StudentID = RunParameterizedQuery(sql_get_new_student_id,
                    new MySqlParameter("@grade", (object)grade ?? DBNull.Value));
            }
            int startingStudentID = 0;
            if (dt_StudentID.Rows.Count > 0)
            {
                startingStudentID = Convert.ToInt32(dt_StudentID.Rows[0]["StudentID"]);
            }

            // Convert.ToInt16 turns a missing session year into 0. For the client numbers listed
            // below the grade-based base is replaced by a fixed value that differs when the
            // session year is 2013; any other client keeps the grade-based base.
            short sys_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            switch (Lic_Specs.GetClientNumAsLong())
            {
                case 2737:
                    if (sys_year == 2013)
                    {
                        startingStudentID = 72100;
                    }
                    else
                    {
                        startingStudentID = 72000;
                    }
                    break;
                case 2738:
                    if (sys_year == 2013)
                    {
                        startingStudentID = 62100;
                    }
                    else
                    {
                        startingStudentID = 62000;
                    }
                    break;
                case 2739:
                    if (sys_year == 2013)
                    {
                        startingStudentID = 37100;
                    }
                    else
                    {
                        startingStudentID = 37000;
                    }
                    break;
                case 2740:
                    if (sys_year == 2013)
                    {
                        startingStudentID = 53200;
                    }
                    else
                    {
                        startingStudentID = 53000;
                    }
                    break;
                case 2741:
                    if (sys_year == 2013)
                    {
                        startingStudentID = 12300;
                    }
                    else
                    {
                        startingStudentID = 12000;
                    }
                    break;
            }


            // Runs after the first switch, so for these four client numbers the base is 1000
            // whatever was found above.
            switch (Lic_Specs.GetClientNumAsLong())
            {
                case 388:
                case 1079:
                case 1332:
                case 2912:
                    startingStudentID = 1000;
                    break;
            }

            string studentIDSql = "";
            // Builds one UNION query over every school year from 2009 to 2026 for which year data
            // exists, so a new ID cannot reuse an ID from any of those years.
            for (int i = 2009; i <= 2026; ++i)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
                {
                    // Two-digit year pair used as the table suffix: i = 2009 gives "0910", i =
                    // 2013 gives "1314".
                    string sqlYear = string.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);

                    studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", sqlYear);

                    if (studentIDSql.Length > 0)
                    {
                        studentIDSql += " UNION ";
                    }
                    // The base itself is included by >=; since the search starts at base + 1, that
                    // row never matches and is simply passed over.
                    studentIDSql += "SELECT StudentID FROM " + studentTableName + " WHERE StudentID >= " + startingStudentID.ToString() + " ";
                }
            }
            // The ORDER BY sorts the whole UNION result, giving the ascending order that the gap
            // search below depends on.
            studentIDSql += "ORDER BY StudentID;";

            DataTable dt_StudentIDs = DataAccess.RunSqlQuerywithDataTable(studentIDSql);

            // Reduces the rows to distinct StudentID values; the walk below treats the rows as
            // ascending.
            dt_StudentIDs = GalmeNia.Common_thread_safe.SelectDistinct(dt_StudentIDs, new string[] { "StudentID" });

            int rowCount = (int)dt_StudentIDs.Rows.Count;

            int rowIndex = 0;
            int existingID = 0;
            bool flag_done = true;
            // The search starts one above the base, so the base value itself is never returned.
            int nextID = startingStudentID + 1;
            int rowsSkippedCntr = 0;

            if (nextID == 666)
            {
                // skip the Antichrist's number
                nextID++;
            }

            // Walks the sorted IDs, raising nextID each time it finds a matching row. Example:
            // base 1000 and IDs 1000, 1001, 1002, 1005. Row 1001 matches, so nextID becomes 1002;
            // row 1002 matches, so nextID becomes 1003; row 1005 is larger, so 1003 is free and
            // returned. An empty list returns base + 1 at once.
            do
            {
                for (rowIndex = rowsSkippedCntr; rowIndex < rowCount; ++rowIndex)
                {
                    existingID = Convert.ToInt32(dt_StudentIDs.Rows[rowIndex]["StudentID"]);

                    // the query is sorted by StudentID, so if the next StudentID is larger than the nextID, we have found a hole!
                    if (existingID == nextID)
                    {
                        // The next pass resumes after the matched row instead of rescanning from
                        // the top, so the whole walk reads each row about once.
                        rowsSkippedCntr = rowIndex + 1;
                        break;
                    }
                    else if (nextID < existingID)
                    {
                        // A row larger than nextID means nextID falls in a gap and is unused.
                        flag_done = false;
                        break;
                    }
                }
                // check to see if we got to the end of the dt_StudentIDs without finding a hole
                if (rowIndex == rowCount)
                {
                    flag_done = false;
                }
                if (flag_done)
                {
                    nextID++;
                    if (nextID == 666)
                    {
                        // skip the Antichrist's number
                        nextID++;
                    }
                }
            } while (flag_done);

            newStudentID = nextID;
        }
        else
        {
            // The supplied ID is kept because next year's table does not have it yet.
            newStudentID = theStudentID;
        }
        return newStudentID;
    }


    /// <summary>
    /// Resets the contact slot for the family number shown in lbl_contact_family_number to an empty
    /// placeholder, then resets the contact form. A blank label means family 1. The loop keeps the
    /// last row whose FamilyNumber matches, and the handler relies on such a row existing, since
    /// tgtIndex stays -1 otherwise.
    /// </summary>
    protected void btn_contact_clear_Click(object sender, EventArgs e)
    {
        int family = 1;

        if (lbl_contact_family_number.Text != "")
        {
            family = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        int rowCount = (int)dt_ContactTable.Rows.Count;

        int rowIndex = 0;
        int contactFamilyNumber = 0;
        int tgtIndex = -1;
        for (rowIndex = 0; rowIndex < rowCount; ++rowIndex)
        {
            contactFamilyNumber = Convert.ToInt32(dt_ContactTable.Rows[rowIndex]["FamilyNumber"].ToString());
            if (family == contactFamilyNumber)
            {
                tgtIndex = rowIndex;
            }
        }
        // Load the Empty Contact.
        dt_ContactTable.Rows[tgtIndex]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dt_ContactTable.Rows[tgtIndex]["FamRefNum"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["IsUsed"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["IsIncludeInReports"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["IsIncludeInMailings"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["HasLunchAccess"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["HasFeesAccess"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["RecordType"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["RecordTypeDescription"] = "Empty Contact " + family.ToString();
        // Same "{type}x{family}" key as the other handlers, with type 0 for an empty slot: family
        // 2 gives "0x2". The "0x" is not a hex prefix.
        dt_ContactTable.Rows[tgtIndex]["RecordTypePlusFamilyNumber"] = "0x" + family.ToString();
        dt_ContactTable.Rows[tgtIndex]["Description"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["ContactName"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["Address"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["Address2"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["CSZ"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["Email"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["UserName"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["ParentPassword"] = DBNull.Value;
        dt_ContactTable.Rows[tgtIndex]["IsDirty"] = DBNull.Value;

        ddl_contact_type.Enabled = false;
        // The edited table is handed back before the type lists are reloaded and the rest of the
        // form is reset.
        SessionContactTable = dt_ContactTable;
        LoadStudentContactTypes();


        // The cleared row now has a null RecordType, so this finds only other slots of type 1. If
        // one exists, the cleared slot is forced to type "6" with all four flags off and the
        // primary-only sections hidden. Otherwise it becomes type "1" with mailings and reports
        // checked.
        string filterExpression = "RecordType = 1";
        DataRow[] drsContact = dt_ContactTable.Select(filterExpression);
        String forceType = "";
        if (drsContact.Length != 0)
        {
            forceType = "6";
            cb_in_mailings.Checked = false;
            cb_in_reports.Checked = false;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;

            ph_primary_only.Visible = false;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
            // The slot's list text is taken by position (item 5 here, item 0 below) rather than by
            // the forced value.
            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;
        }
        else
        {
            forceType = "1";
            cb_in_mailings.Checked = true;
            cb_in_reports.Checked = true;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;

            ph_primary_only.Visible = true;
            ph_primary_no_lunch.Visible = true;
            ph_primary_no_fee.Visible = true;
            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;
        }
        ddl_contact_type.SelectedValue = forceType;

        lbl_contact_name.Text = "Contact Name";
        lbl_contact_name.ToolTip = "";
        lbl_contact_famrefnum.Text = "0";
        txt_contact_description.Text = "";
        lbl_contact_address1.Text = "Contact Address";
        lbl_contact_address2.Text = "Contact Address2";
        lbl_contact_CSZ.Text = "Contact City, State, Zip";
        // Binding an empty string gives the repeater zero items, which clears the phone list.
        rpt_contact_phones.DataSource = "";
        rpt_contact_phones.DataBind();
        lbl_contact_email.Text = "Contact Email";
        lbl_contact_userName.Text = "Contact UserName";
        lbl_contact_password.Text = "Contact Password";

        txt_contact_description.Enabled = false;
        btn_contact_clear.Enabled = false;
        LoadNewContact();

        // The quick-link controls live in the master page's right placeholder and are cast
        // directly, so they must exist there; the link is relabelled for adding a contact.
        var cph = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
        var hpl = (HyperLink)cph.FindControl("hpl_EditContacts");
        var panel = (UpdatePanel)cph.FindControl("up_QuickLinks");
        hpl.Text = "Add New Contact";
        SetSiblingDisplay("", "");
        panel.Update();
        up_EditContact.Update();
        update_panel_contact.Update();
    }


    /// <summary>
    /// Assigns the contact picked in wc_contact_names to the current family slot, copies its
    /// details into the labels and the slot's row, and sets which options and warnings apply for
    /// the chosen contact type. An empty selection only clears the box text; a selection of zero or
    /// less does nothing.
    /// </summary>
    protected void btn_ok_change_contact_Click(object sender, System.EventArgs e)
    {
        if (wc_contact_names.SelectedValue != "")
        {
            if (Convert.ToInt64(wc_contact_names.SelectedValue) > 0)
            {
                int family = 1;

                if (lbl_contact_family_number.Text != "")
                {
                    family = Convert.ToInt32(lbl_contact_family_number.Text);
                }
                int recType = Convert.ToInt32(ddl_contact_type.SelectedValue);
                string recTypeDesc = ddl_contact_type.SelectedItem.Text;
                // Renames the current slot in ddl_contact to the chosen contact type.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[ddl_contact_type.SelectedIndex].Text;

                string theContactFamRefNum = wc_contact_names.SelectedValue.ToString();
                // Only the first returned row is read, so the chosen contact must exist.
                DataTable dt = TalveLia.Contact.LoadContactInfo(theContactFamRefNum);

                string theContactName = dt.Rows[0]["ContactName"].ToString();
                string theContactAddress1 = dt.Rows[0]["Address"].ToString();
                string theContactAddress2 = dt.Rows[0]["Address2"].ToString();
                string theContactCSZ = dt.Rows[0]["CSZ"].ToString();

                string theContactEmail = dt.Rows[0]["Email"].ToString();
                string theContactUserName = dt.Rows[0]["UserName"].ToString();
                string theContactParentPassword = dt.Rows[0]["ParentPassword"].ToString();

                lbl_contact_name.Text = theContactName;
                lbl_contact_famrefnum.Text = theContactFamRefNum;
                lbl_contact_address1.Text = theContactAddress1;
                lbl_contact_address2.Text = theContactAddress2;
                lbl_contact_CSZ.Text = theContactCSZ;
                lbl_contact_email.Text = "Email:  " + theContactEmail;
                lbl_contact_userName.Text = "UserName:  " + theContactUserName;
                lbl_contact_password.Text = "Password:  " + theContactParentPassword;
                txt_contact_description.Text = "";

                // Flags are read here, before the non-primary branch below clears the checkboxes,
                // so the stored row keeps the states the user had set.
                bool flagIncludeInReports = cb_in_reports.Checked;
                bool flagIncludeInMailings = cb_in_mailings.Checked;
                bool flagAllowInLunchInfo = cb_lunch_access.Checked;
                bool flagAllowInFeesInfo = cb_fees_access.Checked;

                // The labels show the password as read, while the row stores it after
                // AESEncryption.EcryptPassword; an empty value is stored as "".
                string encryptedContactParentPassword = "";
                if (!string.IsNullOrEmpty(theContactParentPassword))
                {
                    encryptedContactParentPassword = AESEncryption.EcryptPassword(theContactParentPassword, Convert.ToInt16(AESEncryption.AppAESIDs.AESEncryptApp));
                }

                rpt_contact_phones.DataSource = TalveLia.Contact.LoadContactPhones(theContactFamRefNum);
                rpt_contact_phones.DataBind();


                // Only the first row for this family number is updated, and a row for it must
                // exist.
                string filterExpression = "FamilyNumber = " + family.ToString();
                DataRow[] drs = dt_ContactTable.Select(filterExpression);
                drs[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                drs[0]["FamRefNum"] = Convert.ToInt64(theContactFamRefNum);
                drs[0]["IsUsed"] = true;
                drs[0]["IsIncludeInReports"] = flagIncludeInReports;
                drs[0]["IsIncludeInMailings"] = flagIncludeInMailings;
                drs[0]["HasLunchAccess"] = flagAllowInLunchInfo;
                drs[0]["HasFeesAccess"] = flagAllowInFeesInfo;
                drs[0]["RecordType"] = recType;
                drs[0]["RecordTypeDescription"] = recTypeDesc;
                // Example: type 1 in family 2 gives "1x2".
                drs[0]["RecordTypePlusFamilyNumber"] = recType.ToString() + "x" + family.ToString();
                drs[0]["Description"] = DBNull.Value;
                drs[0]["ContactName"] = theContactName;
                drs[0]["Address"] = theContactAddress1;
                drs[0]["Address2"] = theContactAddress2;
                drs[0]["CSZ"] = theContactCSZ;
                drs[0]["Email"] = theContactEmail;
                drs[0]["UserName"] = theContactUserName;
                drs[0]["ParentPassword"] = encryptedContactParentPassword;
                drs[0]["IsDirty"] = true;

                lbl_contact_family_number.Text = Convert.ToString(family);

                SessionContactTable = dt_ContactTable;
                // Reloads the type lists, passing the selected slot index as a short.
                LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex));

                ddl_contact_type.Enabled = true;
                txt_contact_description.Enabled = true;

                // Type 1 enables all four option checkboxes and shows the primary-only section.
                if (recType == 1)
                {
                    cb_in_mailings.Enabled = true;
                    cb_in_reports.Enabled = true;
                    cb_lunch_access.Enabled = true;
                    cb_fees_access.Enabled = true;

                    ph_primary_only.Visible = true;

                    string contact_only_filter = "RecordType = 1";
                    DataRow[] drs_contact_only = dt_ContactTable.Select(contact_only_filter);

                    string contact_only_filter_7 = "RecordType = 7";
                    DataRow[] drs_contact_only_7 = dt_ContactTable.Select(contact_only_filter_7);

                    string contact_only_filter_8 = "RecordType = 8";
                    DataRow[] drs_contact_only_8 = dt_ContactTable.Select(contact_only_filter_8);

                    // With more than one type 1 slot, the no-lunch notice shows only when this
                    // contact is not the lunch contact and some slot has RecordType 7; the fee
                    // notice follows the same rule with RecordType 8. With a single type 1 slot
                    // both notices stay hidden.
                    if (drs_contact_only.Length > 1)
                    {
                        if (PrimaryContactIsLunchContact(theContactFamRefNum) || (drs_contact_only_7.Length == 0))
                        {
                            ph_primary_no_lunch.Visible = false;
                        }
                        else
                        {
                            ph_primary_no_lunch.Visible = true;
                        }

                        if (PrimaryContactIsFeeContact(theContactFamRefNum) || (drs_contact_only_8.Length == 0))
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
                    // Any other type disables and unchecks the four options and hides all
                    // primary-only sections.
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


                // Loads the chosen contact into the edit area and sibling display, then enables
                // and relabels the edit link and save button.
                var cph = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
                var hpl = (HyperLink)cph.FindControl("hpl_EditContacts");
                var panel = (UpdatePanel)cph.FindControl("up_QuickLinks");
                LoadEditContact(theContactFamRefNum);
                SetSiblingDisplay(theContactFamRefNum, recType.ToString());
                hpl.Enabled = true;
                btn_Save_Contact.Enabled = true;
                hpl.Text = "Edit Contact";
                panel.Update();
                up_EditContact.Update();
            }
        }
        else
        {
            wc_contact_names.Text = "";
        }

    }

    /// <summary>
    /// Replaces every contact slot with copies of another student's contacts, chosen in
    /// wc_students_contact. The selected StudentID is looked up in the current year's Students
    /// table to get its StuRefNum, and Rows[0] needs a match. The table is cleared before copying,
    /// so existing slots are dropped even when the other student has none.
    /// </summary>
    protected void btn_ok_copy_contacts_Click(object sender, System.EventArgs e)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

        string copyStudentID = wc_students_contact.SelectedValue;
        DataTable dt_ContactCopy = NorleTro.Student.LoadStudentContacts(RunParameterizedQuery("SELECT StuRefNum FROM " + studentTable + " WHERE StudentID = @studentID;",
            new MySqlParameter("@studentID", (object)copyStudentID ?? DBNull.Value)).Rows[0][0].ToString());
        int rows = (int)dt_ContactCopy.Rows.Count;
        dt_ContactTable.Clear();
        if (rows > 0)
        {
            int rowNumber;
            for (rowNumber = 0; rowNumber < rows; rowNumber++)
            {
                DataRow dr = dt_ContactTable.NewRow();

                // Each copied row belongs to this student, and each is marked dirty below.
                dr["StuRefNum"] = pStuRefNum;
                dr["FamilyNumber"] = dt_ContactCopy.Rows[rowNumber]["FamilyNumber"];
                dr["FamRefNum"] = dt_ContactCopy.Rows[rowNumber]["FamRefNum"];
                dr["IsUsed"] = dt_ContactCopy.Rows[rowNumber]["IsUsed"];
                dr["IsIncludeInReports"] = dt_ContactCopy.Rows[rowNumber]["IsIncludeInReports"];
                dr["IsIncludeInMailings"] = dt_ContactCopy.Rows[rowNumber]["IsIncludeInMailings"];
                dr["HasLunchAccess"] = dt_ContactCopy.Rows[rowNumber]["HasLunchAccess"];
                dr["HasFeesAccess"] = dt_ContactCopy.Rows[rowNumber]["HasFeesAccess"];
                dr["RecordType"] = dt_ContactCopy.Rows[rowNumber]["RecordType"];
                // The source's FullDescription column fills RecordTypeDescription.
                dr["RecordTypeDescription"] = dt_ContactCopy.Rows[rowNumber]["FullDescription"];
                // Builds the "{type}x{family}" key from the source row; a row with type 1 in
                // family 1 gives "1x1".
                dr["RecordTypePlusFamilyNumber"] = dt_ContactCopy.Rows[rowNumber]["RecordType"]?.ToString() + "x" + dt_ContactCopy.Rows[rowNumber]["FamilyNumber"]?.ToString();
                dr["Description"] = dt_ContactCopy.Rows[rowNumber]["Description"];
                dr["ContactName"] = dt_ContactCopy.Rows[rowNumber]["ContactName"];
                dr["Address"] = dt_ContactCopy.Rows[rowNumber]["Address"];
                dr["Address2"] = dt_ContactCopy.Rows[rowNumber]["Address2"];
                dr["CSZ"] = dt_ContactCopy.Rows[rowNumber]["CSZ"];
                dr["Email"] = dt_ContactCopy.Rows[rowNumber]["Email"];
                dr["UserName"] = dt_ContactCopy.Rows[rowNumber]["UserName"];
                // DBNull gives "" from ToString, so a missing password leaves the column unset
                // instead of encrypting an empty value.
                if (!string.IsNullOrEmpty(dt_ContactCopy.Rows[rowNumber]["ParentPassword"].ToString()))
                {
                    dr["ParentPassword"] = AESEncryption.EcryptPassword(dt_ContactCopy.Rows[rowNumber]["ParentPassword"].ToString(), Convert.ToInt16(AESEncryption.AppAESIDs.AESEncryptApp));
                }
                dr["IsDirty"] = true;
                dt_ContactTable.Rows.Add(dr);

                string family = dt_ContactCopy.Rows[rowNumber]["FamilyNumber"].ToString();
                string refNum = dt_ContactCopy.Rows[rowNumber]["FamRefNum"].ToString();
                Boolean flag1 = Convert.ToBoolean(dt_ContactCopy.Rows[rowNumber]["IsUsed"]);
                Boolean flag2 = Convert.ToBoolean(dt_ContactCopy.Rows[rowNumber]["IsIncludeInReports"]);
                Boolean flag3 = Convert.ToBoolean(dt_ContactCopy.Rows[rowNumber]["IsIncludeInMailings"]);
                Boolean flag4 = Convert.ToBoolean(dt_ContactCopy.Rows[rowNumber]["HasLunchAccess"]);
                Boolean flag5 = Convert.ToBoolean(dt_ContactCopy.Rows[rowNumber]["HasFeesAccess"]);
                string recType = dt_ContactCopy.Rows[rowNumber]["RecordType"].ToString();
                string recDesc = dt_ContactCopy.Rows[rowNumber]["Description"].ToString();
                recDesc = recDesc.Trim();
                if (recDesc != "")
                {
                    recDesc = "'" + recDesc + "'";
                }
                else
                {
                    recDesc = "NULL";
                }
            }
        }


        // After the copy the table is handed back, the lists and current contact are reloaded, and
        // editing is enabled.
        SessionContactTable = dt_ContactTable;
        LoadStudentContactTypes();
        LoadContact();
        ddl_contact_type.Enabled = true;
        txt_contact_description.Enabled = true;
        btn_contact_clear.Enabled = true;
    }


    /// <summary>
    /// Opens the medical emergency plan dialog for the current student. It shows the student's
    /// name, starts the editor with a default message, and, when plans exist, drops deleted ones,
    /// sorts the rest and shows the first row's FileDescription while listing the files in gv_file.
    /// </summary>
    protected void img_redcross_OnClick(object sender, EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;
        MySqlConnection mysqlConn = new MySqlConnection(DataAccess.ConnectionString());
        string curSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");


        string studentIDSql = "SELECT  s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                             "FROM " + studentTableName + " s " +
                                             "WHERE s.StuRefNum = @stuRefNum;";

        // get student name
        DataTable dt_studentInfo = RunParameterizedQuery(studentIDSql,
            new MySqlParameter("@stuRefNum", (object)this.pStuRefNum ?? DBNull.Value));

        if (dt_studentInfo.Rows.Count > 0)
        {
            lbl_student_name_redcross.Text = dt_studentInfo.Rows[0]["StudentName"].ToString();
        }

        // get the emergency plan file
        DataTable dt_Files = FileAttachment.LoadMedicalEmergencryPlans(this.pStuRefNum, mysqlConn, curSQLYear);
        rad_txt_narrative.Content = "<p>This student does not have a medical emergency plan at this time, or possibly has one but it is not viewable via Online Teacher.</p>";
        if (dt_Files.Rows.Count > 0)
        {
            var dt_Data = RemoveMedicalDeletedFiles(dt_Files);
            var dv_Data = dt_Data.DefaultView;
            // Sorting false before true puts plans without an attached file first, then orders by
            // SortOrder; the first row after sorting supplies the editor text.
            dv_Data.Sort = "HasFileAttached ASC , SortOrder ASC";
            DataTable sortedDT = dv_Data.ToTable();
            rad_txt_narrative.Content = sortedDT.Rows[0]["FileDescription"].ToString();
            gv_file.DataSource = sortedDT;
        }
        gv_file.DataBind();
        // The dialog is shown and then placed 65 pixels from the top; both panels are refreshed so
        // the partial postback redraws them.
        mpe_redcross.Show();
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    /// <summary>
    /// Shows the description of the plan whose FileUploadID matches the clicked link. int.Parse
    /// makes sure the argument is numeric before it is put into the filter; if nothing matches, the
    /// editor keeps its current text.
    /// </summary>
    protected void lb_file_select_Click(object sender, EventArgs e)
    {
        string StudentID = this.pStuRefNum;
        MySqlConnection mysqlConn = new MySqlConnection(DataAccess.ConnectionString());
        string curSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        LinkButton lb = (LinkButton)sender;
        int fileUploadID = int.Parse(lb.CommandArgument);
        DataTable dt_Files = FileAttachment.LoadMedicalEmergencryPlans(this.pStuRefNum, mysqlConn, curSQLYear);
        DataRow[] foundFile = dt_Files.Select("FileUploadID = " + fileUploadID);
        if (foundFile.Length > 0)
        {
            rad_txt_narrative.Content = foundFile[0]["FileDescription"].ToString();
        }
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }

    protected void btn_close_redcross_Click(object sender, EventArgs e)
    {
        mpe_redcross.Hide();
    }

    /* Handle file download for emergency file text */
    protected void lb_medical_file_name_OnClick(object sender, EventArgs e)
    {
        // Streams one emergency plan attachment to the browser. The uploadedfiles row must match
        // the student, the year-specific plan table name, the plan ID from the link, and not be
        // deleted. On a match the response is replaced by the file as an attachment and
        // Response.End stops the rest of the page; otherwise an alert is shown.
        LinkButton lb = (LinkButton)sender;
        int fileUploadedID = int.Parse(lb.CommandArgument);
        string tableName = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        string filesTable = "uploadedfiles";
        string stuRefNum = this.pStuRefNum;


        // get file info
        string sql = "SELECT FileName, FileContent, FileType FROM " + filesTable + " WHERE StuRefNum = @stuRefNum AND TableName = @tableName AND RefTableKey = " + fileUploadedID.ToString() + " AND isDeleted = 0;";
        DataTable dt = RunParameterizedQuery(sql,
            new MySqlParameter("@stuRefNum", (object)stuRefNum ?? DBNull.Value),
            new MySqlParameter("@tableName", (object)tableName ?? DBNull.Value));
        if (dt.Rows.Count != 0)
        {
            string filename = dt.Rows[0]["FileName"].ToString();
            string filetype = dt.Rows[0]["FileType"].ToString();
            byte[] file = (byte[])dt.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
            Response.ContentType = filetype;
            Response.BinaryWrite(file);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /* Handle file download for other files passed to ZENRETIX */
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        // Streams a file from uploadedfiles filed under "StuContactRefOther" for this student,
        // matched directly on FileUploadID; unlike the plan download it does not filter on
        // isDeleted.
        LinkButton lb = (LinkButton)sender;
        int fileUploadedID = int.Parse(lb.CommandArgument);
        string tableName = "StuContactRefOther";
        string filesTable = "uploadedfiles";
        string stuRefNum = this.pStuRefNum;

        // get file info
        string sql = "SELECT FileName, FileContent, FileType FROM " + filesTable + " WHERE StuRefNum = @stuRefNum AND TableName = @tableName AND FileUploadID = " + fileUploadedID.ToString() + ";";
        DataTable dt = RunParameterizedQuery(sql,
            new MySqlParameter("@stuRefNum", (object)stuRefNum ?? DBNull.Value),
            new MySqlParameter("@tableName", tableName));
        if (dt.Rows.Count != 0)
        {
            string filename = dt.Rows[0]["FileName"].ToString();
            string filetype = dt.Rows[0]["FileType"].ToString();
            byte[] file = (byte[])dt.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
            Response.ContentType = filetype;
            Response.BinaryWrite(file);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// A file written through Response cannot come back in a partial postback, so each data row's
    /// download link is registered for a full postback. Header and footer rows are skipped because
    /// they have no such link.
    /// </summary>
    protected void gv_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            var btn = (LinkButton)e.Row.FindControl("lb_file_name");
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn);
        }
    }

    /// <summary>
    /// Returns a copy without the rows marked IsDeleted, leaving the input table unchanged;
    /// AcceptChanges commits the deletions so the returned table holds only the kept rows.
    /// </summary>
    protected DataTable RemoveMedicalDeletedFiles(DataTable dt_files)
    {
        DataTable dt_temp = new DataTable();
        dt_temp = dt_files.Copy();
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            if (Convert.ToBoolean(dt_temp.Rows[i]["IsDeleted"]))
            {
                dt_temp.Rows[i].Delete();
                i--;
            }
        }
        dt_temp.AcceptChanges();
        return dt_temp;
    }


    /// <summary>
    /// Opens the print page in a new window. Print choice "A" sends StuRefNum 0 instead of this
    /// student's reference, and dataVal carries the rbl_data choice, for example
    /// "student_data_print.aspx?StuRefNum=0&amp;dataVal=X".
    /// </summary>
    protected void btn_ok_print_Click(object sender, System.EventArgs e)
    {
        string prtSelVal = this.rbl_print.SelectedValue;
        string dataSelVal = this.rbl_data.SelectedValue;
        string stuRef = this.pStuRefNum;
        if (prtSelVal == "A")
        {
            stuRef = "0";
        }
        ResponseHelper.Redirect("student_data_print.aspx?StuRefNum=" + stuRef + "&dataVal=" + dataSelVal, "_blank", "location=no,menubar=0,scrollbars=1,menubar=1,width=1000,height=900");
    }


    /// <summary>
    /// Unlocks the reference number box when the entered text equals, ignoring case, the value
    /// Security.DateHash gives for a fixed string and the client number. A mismatch shows an alert
    /// and reopens the prompt so the user can try again.
    /// </summary>
    protected void btn_ok_sturefnum_Click(object sender, System.EventArgs e)
    {
        string passwordUser = txt_sturefnum_password.Text;
        string passwordContrl = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
        if (passwordUser.ToUpper() == passwordContrl.ToUpper())
        {
            txt_sturefnum.ReadOnly = false;
            txt_sturefnum.CssClass = "textbox";
            update_panel_students.Update();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(update_panel_students, GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            this.mpe_sturefnum.Show();
        }
    }

    /****************************************************
     * PROMPT TO ADD NEW STUDENT TO NEXT YEAR
     ****************************************************/
    protected void btn_ok_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        // Both answers to the prompt set the hidden flag ("1" here, "0" in the next handler)
        // before calling btn_save_Click directly, so the save reads the choice from
        // hdn_AddNewStudentToNextYear; the flag must be set before that call.
        hdn_AddNewStudentToNextYear.Value = "1";
        update_panel_students.Update();
        this.btn_save_Click(this.btn_save, EventArgs.Empty);
        mpe_add_new_student_next_year.Hide();
    }

    protected void btn_close_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        hdn_AddNewStudentToNextYear.Value = "0";
        update_panel_students.Update();
        this.btn_save_Click(this.btn_save, EventArgs.Empty);
        mpe_add_new_student_next_year.Hide();
    }

    /// <summary>
    /// Binds both photo grids to the student's PhotoFilePath row, or to nothing when the path is
    /// null. The catch also covers an empty result, where Rows[0] throws, and a failed query. It
    /// then hides the upload area and shows the change link.
    /// </summary>
    protected void LoadStuPhoto()
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string studentSql = "SELECT PhotoFilePath FROM " + studentTable + " WHERE StuRefNum = @stuRefNum;";
        try
        {
            var dt = RunParameterizedQuery(studentSql,
                new MySqlParameter("@stuRefNum", (object)this.pStuRefNum ?? DBNull.Value));
            if (dt.Rows[0]["PhotoFilePath"] is DBNull)
            {
                gv_top_photo.DataSource = gv_photo.DataSource = null;
            }
            else
            {
                gv_top_photo.DataSource = gv_photo.DataSource = dt;
            }
        }
        catch (Exception)
        {
            gv_top_photo.DataSource = gv_photo.DataSource = null;
        }

        gv_photo.DataBind();
        gv_top_photo.DataBind();
        ph_photo.Visible = false;
        lb_change_photo.Visible = true;
        up_top_photo.Update();
    }

    #region Radasync Upload

    protected void btn_change_photo_Click(object sender, EventArgs e)
    {
        // Builds the upload configuration so the upload carries the student reference, the
        // building number and the current SQL year. The hidden building field must hold an
        // integer, or Convert.ToInt32 throws.
        var conf = radUpload.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
        conf.StuRefNum = pStuRefNum;
        conf.StuDbBldgNum = Convert.ToInt32(hdn_zenretix_building_number_original.Value);
        conf.CurrentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        radUpload.UploadConfiguration = conf;
        ph_photo.Visible = true;
        lb_change_photo.Visible = false;
    }

    /// <summary>
    /// Clears the stored photo path; the reload then sees null and unbinds both grids.
    /// </summary>
    protected void btn_no_photo_Click(object sender, EventArgs e)
    {
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string sqlCommand = "UPDATE " + studentTable + " SET PhotoFilePath=NULL WHERE StuRefNum=@stuRefNum;";
        RunParameterizedNonQuery(sqlCommand,
            new MySqlParameter("@stuRefNum", (object)this.pStuRefNum ?? DBNull.Value));
        LoadStuPhoto();
    }

    /// <summary>
    /// Closes the upload area without changing the stored photo.
    /// </summary>
    protected void btn_cancel_photo_select_Click(object sender, EventArgs e)
    {
        ph_photo.Visible = false;
        lb_change_photo.Visible = true;
    }

    protected void btn_redraw_photo_Click(object sender, EventArgs e)
    {
        LoadStuPhoto();
    }

    #endregion


}
