/*
 * Handles the server-side events of a student data user control. It picks a free student ID for a
 * grade, fills and empties contact slots, builds a preschool summary string, copies another
 * student's contacts, shows and downloads medical emergency plan files, opens the print page,
 * unlocks the reference number box, and manages the student photo. Contact handlers edit rows of
 * dt_ContactTable and write the table back through SessionContactTable, so the change is still
 * there on later postbacks. The current student is identified by pStuRefNum throughout. Queries go
 * either through TelmeLio.DataAccess or through the two private helpers at the end, which open a
 * new connection for every call.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using System.Data;
using Telerik.Web.UI;
using NorleTro;
using ZENRETIXFunctions;

using ZENRETIXUserAdministration;
using SecurityInfo;
using TelmeLio;
using ZENRETIXOrganization;
using ZENRETIXStaffPositions;
using QuaneNia;
using ZENRETIXFinal_thread_safe;

using MySql.Data.MySqlClient;
using BririVio;
using ZENRETIXProcedures;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    #region -=-  Student Search Functions  -=-
    /// <summary>
    /// Returns the StudentID to save under. A positive theStudentID is kept unless next year's
    /// Students table already has it. A zero or negative ID always gets a new one, looked up
    /// against the current year's table. A new ID is found by taking the lowest StudentID in the
    /// grade (for grade "0" also in the kindergarten group), collecting every ID at or above it
    /// from every school year with data, and walking upward from that base plus one until a number
    /// is not taken.
    /// </summary>
    protected int CreateNewStudentID(int theStudentID, string grade, string kindergarten_group)
    {
        string student_tablename = "";
        bool change_student_id = false;
        if (theStudentID > 0)
        {
            // A positive ID is only at risk of clashing with a student already carried into next
            // year, so only next year's table is checked.
            student_tablename = SqlTableDefinitions.GetANextYearTablename("Students");
            change_student_id = false;
            // Any row here means the ID is already taken next year, so a different one must be
            // computed.
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StudentID FROM " + student_tablename + " WHERE StudentID = " + theStudentID.ToString() + ";").Rows.Count > 0)
            {
                change_student_id = true;
            }
        }
        else
        {
            // With no usable ID yet, the grade's base ID is looked up in the current year's table.
            student_tablename = SqlTableDefinitions.GetAYearTablename("Students");
            change_student_id = true;
        }

        int returnStudentID = 0;
        if (change_student_id)
        {
            string sql = "";
            if (grade == "0") //PreSchool is based on grade and KindergartenGroup
            {
                sql = "SELECT StudentID FROM " + student_tablename + " WHERE Grade = @grade AND KindergartenGroup = @kindergartenGroup ORDER BY StudentID LIMIT 1;";
            }
            else
            {
                sql = "SELECT StudentID FROM " + student_tablename + " WHERE Grade = @grade ORDER BY StudentID LIMIT 1;";
            }
            // @kindergartenGroup is supplied on both paths, but only the grade "0" query refers to
            // it.
            DataTable dtGradeBase = RunParameterizedQuery(sql,
                                                          new MySqlParameter("@grade", grade),
                                                          new MySqlParameter("@kindergartenGroup", kindergarten_group));
            
            // If the grade has no students yet, the base stays 0 and the search starts at 1.
            int int_highest_key = 0;
            if (dtGradeBase.Rows.Count > 0)
            {
                // Because of ORDER BY with LIMIT 1, this is the smallest StudentID in the grade,
                // despite the variable name.
                int_highest_key = Convert.ToInt32(dtGradeBase.Rows[0]["StudentID"]);
            }

            //NOTE:  from Prog Manual  --     get list of all keys in all Student Tables past and present
            //       in SQL, do this ... 
            //             SELECT StudentID FROM tablename1
            //             UNION
            //             SELECT StudentID FROM tablename2
            //             ORDER BY StudentID;

            sql = "";
            // Adds one SELECT to the UNION for each year from 2009 through 2026 for which
            // DoesSchoolYearDataExist returns true. Years without data add nothing.
            for (int i = 2009; i <= 2026; i++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
                {
                    // Builds the four-digit stamp from the two-digit ends of the year pair. For
                    // example, i = 2019 gives "1920" and i = 2026 gives "2627".
                    string year_stamp = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                    string year_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students" , year_stamp);

                    if (sql.Length > 0)
                        sql += " UNION ";

                    // Only IDs at or above the base can block the upward search, so smaller ones
                    // are filtered out in SQL.
                    sql += "SELECT StudentID FROM " + year_table_name + " WHERE StudentID >= " + int_highest_key.ToString() + " ";
                }
            }
            // The ORDER BY is appended once after the loop, so it sorts the whole UNION result.
            sql += "ORDER BY StudentID;";

            DataTable dt_next_year = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            dt_next_year = GalmeNia.Common_thread_safe.SelectDistinct(dt_next_year, new string[] { "StudentID" });


            // The scan below depends on these rows being in ascending StudentID order.
            int int_count = dt_next_year.Rows.Count;

            // Row index where the next pass resumes. Each pass continues after the last matched
            // row instead of rescanning from 0.
            int next_student_ok = 0;
            bool bln_continue = true;
            // The first candidate is one above the base, and 666 is never handed out.
            int int_next_id_number = int_highest_key + 1;
            if (int_next_id_number == 666)
                int_next_id_number = int_next_id_number + 1;

            // Example: base 100 with existing IDs 100, 101, 102, 104. Candidate 101 matches row 1
            // and 102 matches row 2. Candidate 103 then meets 104, which is larger, so the loop
            // stops and 103 is returned.
            do
            {
                int int_id_number;
                int j = next_student_ok;
                for (; j < int_count; j++)
                {
                    int_id_number = Convert.ToInt32(dt_next_year.Rows[j]["StudentID"]);
                    if (int_id_number == int_next_id_number)
                    {
                        next_student_ok = j + 1;
                        break;
                    }
                    else if (int_next_id_number < int_id_number)
                    {
                        // The candidate sorts below the current existing ID, so no row can equal
                        // it and it is free.
                        bln_continue = false;
                        break;
                    }
                }

                // Reaching the end without a match or a larger ID means the candidate is above
                // every existing ID, so it is free.
                if (j == int_count)
                {
                    bln_continue = false;
                }

                if (bln_continue)
                {
                    // The candidate was taken, so the next number is tried, again skipping 666.
                    int_next_id_number = int_next_id_number + 1;
                    if (int_next_id_number == 666)
                        int_next_id_number = int_next_id_number + 1;
                }
            } while (bln_continue);

            returnStudentID = int_next_id_number;
        }
        else
        {
            // The positive ID was not found in next year's table, so it is returned unchanged.
            returnStudentID = theStudentID;
        }

        return returnStudentID;
    }
    #endregion -=-  Student Search Functions  -=-


    #region -=- Student Contact Functions  -=-
    /// <summary>
    /// Empties the contact slot whose FamilyNumber equals lbl_contact_family_number, or 1 when the
    /// label is blank. It then resets the contact form to an empty contact, and clears the Edit
    /// Contact link and the sibling listing in the master page's right column.
    /// </summary>
    protected void btn_contact_clear_Click(object sender, EventArgs e)
    {
        int contact_family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            contact_family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        int contactRows = dt_ContactTable.Rows.Count;
        int contactFamilyRowIndex = -1;

        // Keeps the index of the last row whose FamilyNumber matches the slot.
        for (int i = 0; i < contactRows; ++i)
        {
            int student_contact_family_number = Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"].ToString());

            if (contact_family_number == student_contact_family_number)
            {
                contactFamilyRowIndex = i;
            }
        } // for

        // StuRefNum is kept so the emptied row still belongs to this student. All other fields are
        // nulled, except HasIepAccess, which becomes "0".
        dt_ContactTable.Rows[contactFamilyRowIndex]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dt_ContactTable.Rows[contactFamilyRowIndex]["FamRefNum"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["IsUsed"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["IsIncludeInReports"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["IsIncludeInMailings"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["HasLunchAccess"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["HasFeesAccess"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["HasIepAccess"] = "0";
        dt_ContactTable.Rows[contactFamilyRowIndex]["RecordType"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["RecordTypeDescription"] = "Empty Contact " + contact_family_number.ToString();
        // The cleared row gets type 0. For slot 3 this gives "0x3".
        dt_ContactTable.Rows[contactFamilyRowIndex]["RecordTypePlusFamilyNumber"] = "0x" + contact_family_number.ToString(); // "[type]x[familyNumber]"
        dt_ContactTable.Rows[contactFamilyRowIndex]["Description"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["ContactName"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["Address"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["Address2"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["CSZ"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["Email"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["UserName"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["ParentPassword"] = DBNull.Value;
        dt_ContactTable.Rows[contactFamilyRowIndex]["IsDirty"] = DBNull.Value;
        ddl_contact_type.Enabled = false;
        // Stores the edited table in the session-backed property so the empty slot survives the
        // next postback.
        SessionContactTable = dt_ContactTable;
        LoadStudentContactTypes();

        // The cleared row now has a null RecordType, so this finds only the other slots' primary
        // contacts. With none left, the empty slot defaults to type "1" with mailings and reports
        // checked and the primary-only panels shown. Otherwise it defaults to "6" with every flag
        // off.
        string check_filter = "RecordType = 1";
        DataRow[] drs_contact;
        drs_contact = dt_ContactTable.Select(check_filter);
        string tmp_type = "";
        if (drs_contact.Length == 0)
        {
            tmp_type = "1";
            cb_in_mailings.Checked = true;
            cb_in_reports.Checked = true;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            ph_primary_only.Visible = true;
            ph_primary_no_lunch.Visible = true;
            ph_primary_no_fee.Visible = true;
            // Renames the current entry in ddl_contact to the first contact type's text.
            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;
        }
        else
        {
            tmp_type = "6";
            cb_in_mailings.Checked = false;
            cb_in_reports.Checked = false;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            ph_primary_only.Visible = false;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
            // Uses the sixth contact type's text, so ddl_contact_type must have at least six
            // items.
            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;
        }
        ddl_contact_type.SelectedValue = tmp_type;


        //For when removing a contact from a contact slot
        lbl_contact_name.Text = "Contact Name";
        lbl_contact_name.ToolTip = "";
        lbl_contact_famrefnum.Text = "0";
        txt_contact_description.Text = "";
        lbl_contact_address1.Text = "Contact Address";
        lbl_contact_address2.Text = "Contact Address2";
        lbl_contact_CSZ.Text = "Contact City, State, Zip";
        // An empty string enumerates no items, so the repeater renders no phone rows.
        rpt_contact_phones.DataSource = "";
        rpt_contact_phones.DataBind();
        lbl_contact_email.Text = "Contact Email";
        lbl_contact_userName.Text = "Contact UserName";
        lbl_contact_password.Text = "Contact Password";
        // The description box and the clear button stay disabled until a contact is assigned to
        // the slot again.
        txt_contact_description.Enabled = false;
        btn_contact_clear.Enabled = false;
        LoadNewContact();

        //Quick Links.  Update edit contact link so it's relevant to the newly-selected contact
        ContentPlaceHolder template_right_column = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
        HyperLink hpl_EditContacts = (HyperLink)template_right_column.FindControl("hpl_EditContacts");
        UpdatePanel up_QuickLinks = (UpdatePanel)template_right_column.FindControl("up_QuickLinks");
        hpl_EditContacts.Text = "Add New Contact";
        //Right column - Clear out the contact-sibling listing
        SetSiblingDisplay("", ""); //clear
        up_QuickLinks.Update();

        up_EditContact.Update();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Assigns the contact chosen in wc_contact_names to the current slot. A blank choice only
    /// clears the combo box text. A value that parses to zero or less changes nothing, and a
    /// non-numeric value makes Convert.ToInt64 throw. Otherwise the contact's details and phones
    /// are loaded, the matching row of dt_ContactTable is filled and flagged, and the flag
    /// checkboxes and warning panels are set from the chosen record type.
    /// </summary>
    protected void btn_ok_change_contact_Click(object sender, EventArgs e)
    {
        string f = wc_contact_names.SelectedValue;
        if (f != "")
        {
            string contact_name;
            string address1;
            string address2;
            string CSZ;
            string email;
            string userName;
            string password;

            Int64 FamRefNum = Convert.ToInt64(f);
            if (FamRefNum > 0)
            {
                int contact_family_number = 1;
                if (lbl_contact_family_number.Text != "")
                {
                    contact_family_number = Convert.ToInt32(lbl_contact_family_number.Text);
                }

                int recordType = Convert.ToInt32(ddl_contact_type.SelectedValue);
                string recordTypeDescription = ddl_contact_type.SelectedItem.Text;

                // The slot's entry in ddl_contact takes the text of the chosen contact type.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[ddl_contact_type.SelectedIndex].Text;

                // Expects at least one row for the chosen FamRefNum, since Rows[0] is read without
                // a check.
                DataTable dt_contact = TalveLia.Contact.LoadContactInfo(f);
                contact_name = dt_contact.Rows[0]["ContactName"].ToString();
                address1 = dt_contact.Rows[0]["Address"].ToString();
                address2 = dt_contact.Rows[0]["Address2"].ToString();
                CSZ = dt_contact.Rows[0]["CSZ"].ToString();
                email = dt_contact.Rows[0]["Email"].ToString();
                userName = dt_contact.Rows[0]["UserName"].ToString();
                password = dt_contact.Rows[0]["ParentPassword"].ToString();

                lbl_contact_name.Text = contact_name;
                lbl_contact_famrefnum.Text = f;
                lbl_contact_address1.Text = address1;
                lbl_contact_address2.Text = address2;
                lbl_contact_CSZ.Text = CSZ;
                lbl_contact_email.Text = "Email:  " + email;
                lbl_contact_userName.Text = "UserName:  " + userName;
                lbl_contact_password.Text = "Password:  " + password;
                txt_contact_description.Text = "";
                // Checkbox and IEP values are read here, before the record type logic below. The
                // row therefore stores these values even if that logic later unchecks the boxes
                // for a non-primary type.
                bool in_reports = cb_in_reports.Checked;
                bool in_mailings = cb_in_mailings.Checked;
                bool lunch_access = cb_lunch_access.Checked;
                bool fees_access = cb_fees_access.Checked;
                string iep_access = ddl_iep_access.SelectedValue;

                string passwordcopy = "";
                // An empty password is stored as "". Any other password is encrypted before it
                // goes into the table.
                if (!string.IsNullOrEmpty(password))
                {
                    passwordcopy = AESEncryption.EcryptPassword(password, Convert.ToInt16(AESEncryption.AppAESIDs.SHAREDCLASSLIBRARY));      //Need to encrypt before we save.
                }

                DataTable dtPhones = TalveLia.Contact.LoadContactPhones(f);
                rpt_contact_phones.DataSource = dtPhones;
                rpt_contact_phones.DataBind();

                //update datatable with contact
                String filter = "FamilyNumber = " + contact_family_number.ToString();
                DataRow[] contactRows;
                contactRows = dt_ContactTable.Select(filter);
                contactRows[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                contactRows[0]["FamRefNum"] = Convert.ToInt64(f);
                // Convert.ToBoolean("true") simply yields true.
                contactRows[0]["IsUsed"] = Convert.ToBoolean("true");
                contactRows[0]["IsIncludeInReports"] = Convert.ToBoolean(in_reports);
                contactRows[0]["IsIncludeInMailings"] = Convert.ToBoolean(in_mailings);
                contactRows[0]["HasLunchAccess"] = Convert.ToBoolean(lunch_access);
                contactRows[0]["HasFeesAccess"] = Convert.ToBoolean(fees_access);
                contactRows[0]["HasIepAccess"] = Convert.ToString(iep_access);
                contactRows[0]["RecordType"] = recordType;
                contactRows[0]["RecordTypeDescription"] = recordTypeDescription;
                // For example, record type 7 in slot 2 gives "7x2".
                contactRows[0]["RecordTypePlusFamilyNumber"] = recordType.ToString() + "x" + contact_family_number.ToString(); // "[type]x[familyNumber]"
                contactRows[0]["Description"] = DBNull.Value;
                contactRows[0]["ContactName"] = contact_name;
                contactRows[0]["Address"] = address1;
                contactRows[0]["Address2"] = address2;
                contactRows[0]["CSZ"] = CSZ;
                contactRows[0]["Email"] = email;
                contactRows[0]["UserName"] = userName;
                contactRows[0]["ParentPassword"] = passwordcopy;
                // IsDirty is set to true here, as the copy handler also does for every row it
                // adds.
                contactRows[0]["IsDirty"] = Convert.ToBoolean("true");

                lbl_contact_family_number.Text = Convert.ToString(contact_family_number);

                SessionContactTable = dt_ContactTable;

                // Unlike the clear handler, passes the selected slot index when reloading the
                // contact types.
                LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex));

                //turn field on
                ddl_contact_type.Enabled = true;
                txt_contact_description.Enabled = true;
                HyperLink hpl_EditContacts;

                // Only a primary contact (type 1) may set the mailing, report, lunch and fee
                // flags, so only then are the checkboxes enabled.
                if (recordType == 1) //primary contact
                {
                    cb_in_mailings.Enabled = true;
                    cb_in_reports.Enabled = true;
                    cb_lunch_access.Enabled = true;
                    cb_fees_access.Enabled = true;

                    ph_primary_only.Visible = true;

                    // logic to check if primary is the lunch contact or if lunch contact exsist
                    string check_filter = "RecordType = 1"; //primary
                    DataRow[] primary_contacts;
                    primary_contacts = dt_ContactTable.Select(check_filter);

                    string check_filter2 = "RecordType = 7"; // lunch
                    DataRow[] lunch_contacts;
                    lunch_contacts = dt_ContactTable.Select(check_filter2);

                    string check_filter3 = "RecordType = 8"; // fee
                    DataRow[] fee_contacts;
                    fee_contacts = dt_ContactTable.Select(check_filter3);

                    // The lunch and fee warning panels matter only when there is more than one
                    // primary. The "no lunch" panel shows only if a lunch contact (type 7) exists
                    // and the chosen contact is not it. The fee panel follows the same rule with
                    // type 8. Example: two primaries, one lunch row, and the chosen contact is not
                    // the lunch contact, so the panel is shown.
                    if (primary_contacts.Length > 1)
                    {
                        if (PrimaryContactIsLunchContact(f) || (lunch_contacts.Length == 0))
                            ph_primary_no_lunch.Visible = false;
                        else
                            ph_primary_no_lunch.Visible = true;

                        if (PrimaryContactIsFeeContact(f) || (fee_contacts.Length == 0))
                            ph_primary_no_fee.Visible = false;
                        else
                            ph_primary_no_fee.Visible = true;
                    }
                    else
                    {
                        ph_primary_no_lunch.Visible = false;
                        ph_primary_no_fee.Visible = false;
                    }
                }
                else
                {
                    //not primary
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

                ContentPlaceHolder template_right_column = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
                hpl_EditContacts = (HyperLink)template_right_column.FindControl("hpl_EditContacts");
                UpdatePanel up_QuickLinks = (UpdatePanel)template_right_column.FindControl("up_QuickLinks");
                //Right column - Render the Edit Contact link
                LoadEditContact(f);  //Quick Links.  Update edit contact link so it's relevant to the newly-selected contact

                SetSiblingDisplay(f, recordType.ToString());

                hpl_EditContacts.Enabled = true;
                btn_Save_Contact.Enabled = true;
                hpl_EditContacts.Text = "Edit Contact";

                up_QuickLinks.Update();

                up_EditContact.Update();


                // Returns early after a successful assignment. Only a blank selection reaches the
                // else branch below.
                return;
            }
        }
        else
        {
            wc_contact_names.Text = "";
        }
    }
    #endregion


    #region -=-  Student Data Functions  -=-
    protected void btn_ok_preschool_data_Click(object sender, System.EventArgs e)
    {
        SetPreschoolText();
    }
    /// <summary>
    /// Builds the summary shown in txt_preschool_data from the preschool dropdowns. Before the 2012
    /// school year it uses "Swv " and "PkStds:x; ". From 2012 it uses "Pg1:x; " and "Pg2:x; " for
    /// any program not set to "99". Then it appends a code for each funding dropdown set to "1".
    /// Example: in 2013, with program one "3", program two "99", and Head Start and parent funding
    /// set, the result is "Pg1:3; Fund:HS Par ".
    /// </summary>
    protected void SetPreschoolText()
    {
        string pre1 = "";
        string pre2 = "";
        string hs = "";
        string cdcc = "";
        string emp = "";
        string par = "";
        string t1 = "";
        string swvpp = "";
        string oth = "";
        string fund = "";


        //Preschool Program Type - For 2012 and beyond
        //Empowerment = ECI for the database
        //SWC/Voluntary = SWV/Scholarship/ VPK for the database
        //Parent Ran = Par  for the database
        //Title I = T1 for the database
        //Other = OTH for the database

        Int16 currentbasesyear = Convert.ToInt16(Session["schoolSpecsYear"]);
        // A missing schoolSpecsYear converts to 0 and so takes the pre-2012 branch.
        if (currentbasesyear < 2012)
        {
            if (ddl_statewide_voluntary_preschool.SelectedValue == "2")
            {
                pre1 = "Swv " ;
            }
            if (ddl_preschool_program_standards.SelectedValue != "99")
            {
                pre2 = "PkStds:" + ddl_preschool_program_standards.SelectedValue + "; ";
            }
        }
        else // 2012 and beyond
        {
            if (ddl_preschool_program_one_type.SelectedValue != "99")
            {
                pre1 = "Pg1:" + ddl_preschool_program_one_type.SelectedValue + "; ";
            }
            if (ddl_preschool_program_two_type.SelectedValue != "99")
            {
                pre2 = "Pg2:" + ddl_preschool_program_two_type.SelectedValue + "; ";
            }
        }
           

        //Funding
        //Head Start = HS - Pre School #1 = Head Start		
        //Preschool Program Scholarship/Voluntary Prevention = SV  - Pre School #2 = Statewide 		
        //Empowerment = EMP
        //Parent Tuition = Par
        //Title I = T1
        //SWVPP = Swvp
        //Other = Oth

        //Funding
        if (ddl_pk_funded_by_head_start.SelectedValue == "1")
        {
            hs = "HS ";
        }
        if (ddl_pk_funded_by_cdcc.SelectedValue == "1")
        {
            cdcc = "SV ";
        }
        if (ddl_pk_funded_by_empowerment.SelectedValue == "1")
        {
            //Check for school year for Empowerment
            if (currentbasesyear < 2012)
            {
                emp = "Emp ";
            }
            else
            {
                // Empowerment funding is written as "ECI " from 2012 on and as "Emp " before.
                emp = "ECI ";
            }
        }
        if (ddl_pk_funded_by_parent.SelectedValue == "1")
        {
            par = "Par ";
        }
        if (ddl_pk_funded_by_title_I.SelectedValue == "1")
        {
            t1 = "T1 ";
        }
        if (ddl_pk_funded_by_swvpp.SelectedValue == "1")
        {
            // SWVPP funding uses the same "Swv " text as the pre-2012 statewide voluntary program
            // code.
            swvpp = "Swv ";
        }            
        if (ddl_pk_funded_by_other.SelectedValue == "1")
        {
            oth = "Oth ";
        }

        // pre1 alone never adds "Fund:", but pre2 alone does. For example, two programs and no
        // funding give "Pg1:3; Pg2:4; Fund:".
        if ((pre2 != "") || (hs != "") || (cdcc != "") || (emp != "") || (par != "") || (t1 != "") || (swvpp != "") || (oth != ""))
            fund = "Fund:";

        txt_preschool_data.Text = pre1 + pre2 + fund + hs + cdcc + emp + par + t1 + swvpp + oth;
    }
    /// <summary>
    /// Replaces every contact row of the current student with copies of the contacts of the student
    /// chosen in wc_students_contact. The chosen StudentID is first mapped to its StuRefNum in the
    /// current year's Students table, so that student must exist there. Each copied row is given
    /// this student's pStuRefNum and marked dirty, ready to be saved under this student.
    /// </summary>
    protected void btn_ok_copy_contacts_Click(object sender, System.EventArgs e)
    {             
        string student_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string student_id = Convert.ToInt64(wc_students_contact.SelectedValue).ToString();
        string stu_refnum = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_tablename + " WHERE StudentID = " + student_id + ";").Rows[0][0].ToString();

        DataTable dt_contacts = NorleTro.Student.LoadStudentContacts(stu_refnum);
        int intCount = dt_contacts.Rows.Count;

        // The table is emptied even when the source student has no contacts, so copying from a
        // contactless student leaves no contacts.
        dt_ContactTable.Clear(); //clear then have a clean table to work with
        if (intCount > 0)
        {
            DataRow drSource;
            for (int i = 0; i < intCount; ++i)
            {
                drSource = dt_ContactTable.NewRow();
                drSource["StuRefNum"] = pStuRefNum;
                drSource["FamilyNumber"] = dt_contacts.Rows[i]["FamilyNumber"];
                drSource["FamRefNum"] = dt_contacts.Rows[i]["FamRefNum"];

                drSource["IsUsed"] = dt_contacts.Rows[i]["IsUsed"];
                drSource["IsIncludeInReports"] = dt_contacts.Rows[i]["IsIncludeInReports"];
                drSource["IsIncludeInMailings"] = dt_contacts.Rows[i]["IsIncludeInMailings"];
                drSource["HasLunchAccess"] = dt_contacts.Rows[i]["HasLunchAccess"];
                drSource["HasFeesAccess"] = dt_contacts.Rows[i]["HasFeesAccess"];
                drSource["HasIepAccess"] = dt_contacts.Rows[i]["HasIepAccess"];
                drSource["RecordType"] = dt_contacts.Rows[i]["RecordType"];
                // The source's FullDescription column fills RecordTypeDescription here.
                drSource["RecordTypeDescription"] = dt_contacts.Rows[i]["FullDescription"];
                // The indexer returns DBNull rather than null for missing values, and DBNull
                // prints as "". A null RecordType with family number 2 therefore gives "x2".
                drSource["RecordTypePlusFamilyNumber"] = dt_contacts.Rows[i]["RecordType"]?.ToString() + "x" + dt_contacts.Rows[i]["FamilyNumber"]?.ToString(); // "[type]x[familyNumber]"
                drSource["Description"] = dt_contacts.Rows[i]["Description"];
                drSource["ContactName"] = dt_contacts.Rows[i]["ContactName"];
                drSource["Address"] = dt_contacts.Rows[i]["Address"];
                drSource["Address2"] = dt_contacts.Rows[i]["Address2"];
                drSource["CSZ"] = dt_contacts.Rows[i]["CSZ"];
                drSource["Email"] = dt_contacts.Rows[i]["Email"];
                drSource["UserName"] = dt_contacts.Rows[i]["UserName"];
                // An empty source password leaves ParentPassword at the column default. Any other
                // password is encrypted the same way as in the change-contact handler.
                if (!string.IsNullOrEmpty(dt_contacts.Rows[i]["ParentPassword"].ToString()))
                {
                    drSource["ParentPassword"] = AESEncryption.EcryptPassword(dt_contacts.Rows[i]["ParentPassword"].ToString(),Convert.ToInt16(AESEncryption.AppAESIDs.SHAREDCLASSLIBRARY));      //Need to encrypt before we save.
                }
                drSource["IsDirty"] = Convert.ToBoolean("true");

                dt_ContactTable.Rows.Add(drSource);

                string CopyFamilyNumber = dt_contacts.Rows[i]["FamilyNumber"].ToString();
                string CopyFamFam = dt_contacts.Rows[i]["FamRefNum"].ToString();
                bool CopyIsUsed = Convert.ToBoolean(dt_contacts.Rows[i]["IsUsed"]);
                bool CopyInReports = Convert.ToBoolean(dt_contacts.Rows[i]["IsIncludeInReports"]);
                bool CopyInMailings = Convert.ToBoolean(dt_contacts.Rows[i]["IsIncludeInMailings"]);
                bool CopyLunchAccess = Convert.ToBoolean(dt_contacts.Rows[i]["HasLunchAccess"]);
                bool CopyFeesAccess = Convert.ToBoolean(dt_contacts.Rows[i]["HasFeesAccess"]);
                string CopyHasIepAccess = dt_contacts.Rows[i]["HasIepAccess"].ToString();
                string CopyRecordType = dt_contacts.Rows[i]["RecordType"].ToString();
                string CopyDescription = dt_contacts.Rows[i]["Description"].ToString();
                CopyDescription = CopyDescription.Trim();
                if (CopyDescription != "")
                {
                    CopyDescription = "'" + CopyDescription + "'";
                }
                else
                {
                    CopyDescription = "NULL";
                }
            } //for
        } //if


        // The rebuilt table is stored in the session before the type list and the contact panel
        // are reloaded.
        SessionContactTable = dt_ContactTable;

        LoadStudentContactTypes();
        LoadContact();

        //turn field on
        ddl_contact_type.Enabled = true;
        txt_contact_description.Enabled = true;
        btn_contact_clear.Enabled = true;
    }

    #region -=- Edit Medical Emegency Plan Functions  -=-
    /// <summary>
    /// Opens the medical emergency plan popup for the current student. It shows the student's name
    /// and a default narrative. If plan records exist, it drops those flagged deleted, sorts the
    /// rest, shows the first one's FileDescription, and binds them to gv_file.
    /// </summary>
    protected void img_redcross_OnClick(object sender, EventArgs e)
    {
        LinkButton btnSelect = (LinkButton)sender;
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string tableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");

        string sql = "SELECT  s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                     "FROM " + tableNameStudents + " s " +
                     "WHERE s.StuRefNum = @stuRefNum;";

        DataTable dt_students = RunParameterizedQuery(sql, new MySqlParameter("@stuRefNum", pStuRefNum));
        if (dt_students.Rows.Count > 0)
        {
            lbl_student_name_redcross.Text = dt_students.Rows[0]["StudentName"].ToString();
        }

        DataTable dt_files = LanroVan.FileAttachment.LoadMedicalEmergencryPlans(pStuRefNum, conn, currentSQLYear);

        // This placeholder stays when the loader returns no plan rows.
        rad_txt_narrative.Content = "<p>This student does not have a medical emergency plan at this time, or possibly has one but it is not viewable via Online Teacher.</p>";

        //Only pull files which are not deleted.
        if (dt_files.Rows.Count > 0)
        {
            DataTable dt_final_list_files = RemoveMedicalDeletedFiles(dt_files);

            DataView sortByName = dt_final_list_files.DefaultView;
            // Both keys sort ascending, so the row that sorts first supplies the narrative shown
            // on open.
            sortByName.Sort = "HasFileAttached ASC , SortOrder ASC";
            DataTable dtSortedName = sortByName.ToTable();

            rad_txt_narrative.Content = dtSortedName.Rows[0]["FileDescription"].ToString();
            gv_file.DataSource = dtSortedName;
        }
        gv_file.DataBind();

        mpe_redcross.Show();
        // Sets the popup's vertical position from the top of the page.
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }
    /// <summary>
    /// Shows the description of the plan whose FileUploadID is in the clicked button's
    /// CommandArgument. Plans are reloaded from the database on each click. If no row matches, the
    /// narrative is left as it was.
    /// </summary>
    protected void lb_file_select_Click(object sender, EventArgs e)
    {
        string stuRefNum = pStuRefNum;
        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        Int32 int_file_id = Int32.Parse((sender as LinkButton).CommandArgument);

        DataTable dt_files = LanroVan.FileAttachment.LoadMedicalEmergencryPlans(pStuRefNum, conn, currentSQLYear);

        DataRow[] drSource = dt_files.Select("FileUploadID = " + int_file_id.ToString());
        if (drSource.Length > 0)
        {
            rad_txt_narrative.Content = drSource[0]["FileDescription"].ToString();
        }

        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }
    protected void btn_close_redcross_Click(object sender, System.EventArgs e)
    {
        mpe_redcross.Hide();
    }
    /// <summary>
    /// Streams the stored file for a medical plan. The match is on this year's plan table name,
    /// RefTableKey equal to the clicked ID, and isDeleted = 0. Response.End stops the rest of the
    /// page processing after the bytes are sent. If nothing matches, a client alert is shown
    /// instead.
    /// </summary>
    protected void lb_medical_file_name_OnClick(object sender, EventArgs e)
    {
        Int32 int_file_id = Int32.Parse((sender as LinkButton).CommandArgument);

        string table_name = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        string main_table = "uploadedfiles";
        string stuRefNum = pStuRefNum;

        DataTable dt = RunParameterizedQuery("SELECT FileName, FileContent, FileType FROM " +
                                                          main_table + " WHERE StuRefNum = @stuRefNum" +
                                                          " AND TableName = '" + table_name + "'" +
                                                          " AND RefTableKey = " + int_file_id.ToString() + " AND isDeleted = 0;",
                                                          new MySqlParameter("@stuRefNum", stuRefNum));

        if (dt.Rows.Count > 0)
        {
            string strFileName = dt.Rows[0]["FileName"].ToString();
            string strFileType = dt.Rows[0]["FileType"].ToString();
            Byte[] fileContents = (Byte[])dt.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + strFileName + "\"");
            Response.ContentType = strFileType;
            Response.BinaryWrite(fileContents);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }
    /// <summary>
    /// Works like the medical download, but matches uploads tagged with the StuContactRefOther
    /// table by FileUploadID rather than RefTableKey.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        Int32 int_file_id = Int32.Parse((sender as LinkButton).CommandArgument);

        string table_name = "StuContactRefOther";
        string main_table = "uploadedfiles";
        string stuRefNum = pStuRefNum;

        DataTable dt = RunParameterizedQuery("SELECT FileName, FileContent, FileType FROM " +
                                                          main_table + " WHERE StuRefNum = @stuRefNum" +
                                                          " AND TableName = '" + table_name + "'" +
                                                          " AND FileUploadID = " + int_file_id.ToString() + " AND isDeleted = 0;",
                                                          new MySqlParameter("@stuRefNum", stuRefNum));

        if (dt.Rows.Count > 0)
        {
            string strFileName = dt.Rows[0]["FileName"].ToString();
            string strFileType = dt.Rows[0]["FileType"].ToString();
            Byte[] fileContents = (Byte[])dt.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + strFileName + "\"");
            Response.ContentType = strFileType;
            Response.BinaryWrite(fileContents);
            Response.Flush();
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }
    /// <summary>
    /// A file can't be returned in an UpdatePanel's async postback. Each row's lb_file_name is
    /// therefore registered so its click does a full postback.
    /// </summary>
    protected void gv_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if ((e.Row.RowType == DataControlRowType.DataRow))
        {
            LinkButton btnSelect = (LinkButton)e.Row.FindControl("lb_file_name");
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnSelect);
        }
    }
    /// <summary>
    /// Returns a copy of the table without rows whose IsDeleted converts to true. The table passed
    /// in is not modified.
    /// </summary>
    protected DataTable RemoveMedicalDeletedFiles(DataTable dt_files)
    {
        DataTable dt2 = new DataTable();
        dt2 = dt_files.Copy();

        for (int i = 0; i < dt2.Rows.Count; i++)
        {
            if (Convert.ToBoolean(dt2.Rows[i]["IsDeleted"]))
            {
                dt2.Rows[i].Delete();
                // Steps back so the same index is checked again after a row is deleted.
                i--;
            }
        }
        // Commits the deletions on the copy before it is returned.
        dt2.AcceptChanges();

        return dt2;
    }
    #endregion -=- Edit Medical Emegency Plan Functions  -=-

    /// <summary>
    /// Opens the print page in a new window. Print option "A" sends StuRefNum 0 instead of the
    /// current student, and the chosen data option is passed as dataVal.
    /// </summary>
    protected void btn_ok_print_Click(object sender, System.EventArgs e)
    {
        string student_reference_number = pStuRefNum;
        string print_option = rbl_print.SelectedValue;
        string data_option = rbl_data.SelectedValue;

        if (print_option == "A")
        {
            student_reference_number = "0";
        }

        string sURL = "student_data_print.aspx?StuRefNum=" +
                                            student_reference_number +
                                            "&dataVal=" +
                                            data_option;

        ResponseHelper.Redirect(sURL, "_blank", "location=no,menubar=0,scrollbars=1,menubar=1,width=1000,height=900");
    }
    /// <summary>
    /// Makes txt_sturefnum editable when the entered password matches, ignoring case, the DateHash
    /// computed from a fixed key and the client number. Otherwise it shows an alert and reopens the
    /// password popup.
    /// </summary>
    protected void btn_ok_sturefnum_Click(object sender, EventArgs e)
    {
        string password = txt_sturefnum_password.Text;
        //Use the unique client number
        string checkpassword = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
        if (password.ToUpper() == checkpassword.ToUpper())
        {
            txt_sturefnum.ReadOnly = false;
            txt_sturefnum.CssClass = "textbox";
            update_panel_students.Update();
        }
        else
        {
            // The alert is registered on the update panel so it runs during the async postback.
            ScriptManager.RegisterClientScriptBlock(update_panel_students, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);

            mpe_sturefnum.Show();
        }

    }


    protected void btn_ok_add_new_student_next_year_Click(object sender, System.EventArgs e)
    {
        //This function is called when user selects on the radio button to save a student to the next school year.
        //This function will first convert the button clicked to the btn_save_Click event using the hidden variable of hdn_AddNewStudentToNextYear so the save can 
        //know if the student 
        //needs to be added to the new year, then trigger the btn_save_Click to re-capture the values and save the student changes to this year and next year.
        //After btn_save_click was triggred and completed the changes, this function hides the mpe_add_new_student_next_year after updating the flag value of hdn_AddNewStudentToNextYear
        hdn_AddNewStudentToNextYear.Value = "1";
        update_panel_students.Update();

        // hdn_AddNewStudentToNextYear must be set before this call, because the save runs in this
        // same request.
        btn_save_Click(btn_save, System.EventArgs.Empty); //Call btn_save_Click with System.EventArgs.Empty, to trigger the save
        mpe_add_new_student_next_year.Hide();
    }

    protected void btn_close_add_new_student_next_year_Click(object sender, System.EventArgs e)
    {
        //This function is called when user selects on the radio button not to save the new student changes to next year.
        //This function will first convert the button clicked to the btn_save_Click event using the hidden variable of hdn_AddNewStudentToNextYear so the save can 
        //know if the student does not 
        //need to be added to the new year, then trigger the btn_save_Click to re-capture the values and save the student changes to this year.
        //After btn_save_click was triggred and completed the changes, this function hides the mpe_add_new_student_next_year after updating the flag value of hdn_AddNewStudentToNextYear
        hdn_AddNewStudentToNextYear.Value = "0";
        update_panel_students.Update();

        btn_save_Click(btn_save, System.EventArgs.Empty); //Call btn_save_Click with System.EventArgs.Empty, to trigger the save
        mpe_add_new_student_next_year.Hide();
    }

    /// <summary>
    /// Binds both photo grids to the student's row when PhotoFilePath is set, and to nothing
    /// otherwise. Any failure is caught and treated as no photo, including a missing student row,
    /// where Rows[0] throws. It always finishes by hiding the upload area and showing the
    /// change-photo link.
    /// </summary>
    protected void LoadStuPhoto()
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string sql = "SELECT PhotoFilePath FROM " + tableName + " WHERE StuRefNum = @stuRefNum;";

        DataTable dt_students;

        try
        {
            dt_students = RunParameterizedQuery(sql, new MySqlParameter("@stuRefNum", pStuRefNum));
            if (Convert.IsDBNull(dt_students.Rows[0]["PhotoFilePath"]))
            {
                gv_top_photo.DataSource = null;
                gv_photo.DataSource = null;
            }
            else
            {
                gv_photo.DataSource = dt_students;
                gv_top_photo.DataSource = dt_students;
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

        // Only the top photo panel is refreshed explicitly.
        up_top_photo.Update();
    }


    //This function will be called when user selects on change photo. It will point the radupload user control to be the 
    //same as the radupload user control on students_individual that inherits SampleAsyncUploadConfiguration.
    protected void btn_change_photo_Click(Object sender, EventArgs e)
    {
        // The hidden building number must parse as an integer, and Session["currentSQLYear"] must
        // be set, or this handler throws.
        SampleAsyncUploadConfiguration conf = this.radUpload.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
        conf.StuRefNum = pStuRefNum;
        conf.StuDbBldgNum = Convert.ToInt32(hdn_zenretix_building_number_original.Value);
        conf.CurrentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString(); ;
        // Showing the upload area and hiding the change link is undone by the cancel handler or by
        // LoadStuPhoto.
        this.radUpload.UploadConfiguration = conf;

        ph_photo.Visible = true;
        lb_change_photo.Visible = false;
    }

    protected void btn_no_photo_Click(Object sender, EventArgs e)
    {
        string tablename = SqlTableDefinitions.GetAYearTablename("Students");
        // Clears the stored photo path, then reloads so both grids show no photo.
        RunParameterizedNonQuery("UPDATE " + tablename + " SET PhotoFilePath=NULL WHERE StuRefNum=@stuRefNum;",
                                 new MySqlParameter("@stuRefNum", pStuRefNum));

        LoadStuPhoto();
    }

    protected void btn_cancel_photo_select_Click(Object sender, EventArgs e)
    {
        ph_photo.Visible = false;
        lb_change_photo.Visible = true;
    }

    protected void btn_redraw_photo_Click(Object sender, EventArgs e)
    {
        LoadStuPhoto();
    }

    /// <summary>
    /// Runs a SELECT on a new connection that is disposed when the method returns. The data adapter
    /// opens and closes the connection itself, so it is not opened here. The same parameter objects
    /// should not be passed to a second command.
    /// </summary>
    private static DataTable RunParameterizedQuery(string sql, params MySqlParameter[] parameters)
    {
        using (MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlCommand cmd = new MySqlCommand(sql, conn))
        {
            cmd.Parameters.AddRange(parameters);
            DataTable dt = new DataTable();
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
            return dt;
        }
    }

    /// <summary>
    /// Runs an INSERT, UPDATE or DELETE. The connection must be opened explicitly, because
    /// ExecuteNonQuery does not open it. The affected row count is discarded.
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
    #endregion
}
