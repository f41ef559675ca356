/*
 * Handles a student data user control: the student's contacts, medical emergency plan files,
 * photo, printing and new student numbering. Contact edits change dt_ContactTable, a DataTable
 * whose rows are found by FamilyNumber. Each edit is saved back through SessionContactTable before
 * the contact type list and update panels are refreshed. Medical plan and contact files are read
 * from the uploadedfiles table and written straight into the response as attachments. Queries are
 * built as SQL text against year-specific table names from SqlTableDefinitions, with most string
 * values escaped through MySqlHelper.EscapeString. CreateNewStudentID picks the first unused
 * number above a grade's lowest student number, across every school year that has data.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Web.UI.WebControls.Expressions;
using System.Web.Services;
using System.Web.Hosting;

using ZENRETIXFile;
using PrireTia;
using GalmeNia;
using TelmeLio;
using ZENRETIXEnrollment;
using ZENRETIXSecurity;
using NorleTro;
using ZENRETIXSchool;
using TalveLia;
using JMCgain;
using JMCemployee;
using LanroVan;
using ZENRETIXVariables;
using ZENRETIXTermSchedule;
using ZENRETIXSection;


public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    /// <summary>
    /// Returns theStudentID unchanged when it is positive and not in next year's Students table;
    /// otherwise it searches for an unused student number for the grade. The search starts one
    /// above the lowest StudentID in that grade (and, for grade "0", in that KindergartenGroup) and
    /// climbs past every number used in any year's Students table. Example: lowest 100 and used IDs
    /// 100, 101, 102, 105 give candidates 101 and 102, both taken, then 103, which falls before 105
    /// and is returned.
    /// </summary>
    protected int CreateNewStudentID(int theStudentID, string grade, string kindergarten_group)
    {
        string theTextFieldList = "";
        string student_tablename = "";
        bool useNextYearTable = false;
        if (theStudentID > 0)
        {
            // An existing student is looked up in next year's table; if found there, that same
            // next-year table also supplies the grade's lowest ID below.
            student_tablename = SqlTableDefinitions.GetANextYearTablename("Students");
            useNextYearTable = false;
            string sqlStatement = "SELECT StudentID FROM " + student_tablename + " WHERE StudentID = " + theStudentID.ToString()+";";
            DataTable useNextYearTable_dt = DataAccess.RunSqlQuerywithDataTable(sqlStatement);
            if (useNextYearTable_dt.Rows.Count > 0)
                useNextYearTable = true;  //student exists in next year
        }
        else
        {
            // A non-positive ID means a new student, so the search always runs, starting from the
            // current year's table.
            student_tablename = SqlTableDefinitions.GetAYearTablename("Students");
            useNextYearTable = true;  //create a new student ID so we will do checking against existing students in database for next year.
        }
        int NewStudentID = 0;
        if (useNextYearTable == true)    //prevents a new student from getting the same id as a next year student
        {
            string sqlCommand = "";
            // Grade "0" rows are narrowed further by kindergarten group, so each group has its own
            // starting number.
            if (grade == "0")
            {
                sqlCommand = "SELECT StudentID FROM " + student_tablename + " WHERE Grade = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(grade ?? "") + "' AND KindergartenGroup = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(kindergarten_group ?? "") + "' ORDER BY StudentID LIMIT 1;";
            }
            else
            {
                sqlCommand = "SELECT StudentID FROM " + student_tablename + " WHERE Grade = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(grade ?? "") + "' ORDER BY StudentID LIMIT 1;";
            }
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlCommand);
            // Stays 0 when the grade has no rows, which makes the first candidate 1.
            int lowestStudentID = 0;
            if (dt.Rows.Count > 0)
            {
                lowestStudentID = Convert.ToInt32(dt.Rows[0]["StudentID"]);
            }
            theTextFieldList = "";

            //Build union query out for all of the years.

            for (int iYear = 2009; iYear <= 2026; iYear++)
            {
                // Each year from 2009 through 2026 whose data exists adds one SELECT to a UNION;
                // for 2015 the format gives SchoolYear "1516" and for 2019 "1920". Only IDs at or
                // above the lowest are fetched, since candidates never go below lowest + 1.
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(iYear)))
                {
                    string SchoolYear = String.Format("{0:00}{1:00}", iYear % 100, (iYear + 1) % 100);
                    string tablespecificname = "";
                    tablespecificname = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", SchoolYear);
                    if (theTextFieldList.Length > 0)
                        theTextFieldList = theTextFieldList + " UNION ";
                    theTextFieldList = theTextFieldList + "SELECT StudentID FROM " + tablespecificname + " WHERE StudentID >= " + lowestStudentID.ToString() + " ";
                }
            }
            // The ORDER BY sorts the whole UNION result; the walk below relies on the IDs arriving
            // in ascending order.
            theTextFieldList = theTextFieldList + "ORDER BY StudentID;";
            DataTable StuID_Table = DataAccess.RunSqlQuerywithDataTable(theTextFieldList);
            // Removes any duplicate IDs that remain, so a number used in several years is met only
            // once in the walk.
            StuID_Table = Common_thread_safe.SelectDistinct(StuID_Table, new string[] { "StudentID" });
            int MaxStuIDInTempTable = StuID_Table.Rows.Count;
            int idx = 0;
            bool bwhile = true;
            int StuIDInCol = 0;
            // The first candidate is one above the grade's lowest ID; 666 is skipped here and
            // again at every increment.
            NewStudentID = lowestStudentID + 1;
            if (NewStudentID == 666) NewStudentID = NewStudentID + 1;
            do
            {
                // The scan resumes at idx, the slot after the last matched ID, so each pass only
                // looks at larger IDs.
                int i = idx;
                for (; i < MaxStuIDInTempTable; i++)
                {
                    StuIDInCol = Convert.ToInt32(StuID_Table.Rows[i]["StudentID"]);
                    // Candidate is taken: remember where to resume, and let the outer loop try the
                    // next number.
                    if (StuIDInCol == NewStudentID)
                    {
                        idx = i + 1;
                        break;
                    }
                    else if (NewStudentID < StuIDInCol)
                    {
                        // A used ID larger than the candidate means the candidate falls in a gap
                        // and is free.
                        bwhile = false;
                        break;
                    }
                }
                // Running off the end of the list without a break means no used ID is at or above
                // the candidate, so it is free.
                if (i == MaxStuIDInTempTable)
                {
                    bwhile = false;
                }
                if (bwhile)
                {
                    NewStudentID = NewStudentID + 1;
                    if (NewStudentID == 666) NewStudentID = NewStudentID + 1;
                }
            } while (bwhile);
        }
        else
        {
            // An existing student who is not in next year's table keeps the ID passed in.
            NewStudentID = theStudentID;
        }
        return NewStudentID;
    }


    /// <summary>
    /// Empties the contact slot whose FamilyNumber matches lbl_contact_family_number (1 when the
    /// label is blank) and resets the editor for a new contact. The row keeps the student's
    /// StuRefNum but loses its contact, flags and record type. Its RecordTypePlusFamilyNumber
    /// becomes "0x" plus the family number, for example "0x3", following the type-x-family pattern
    /// used elsewhere with type 0. If several rows share the family number, the last one is
    /// cleared.
    /// </summary>
    protected void btn_contact_clear_Click(object sender, EventArgs e)
    {
        int contactfamilynum = 1;
        if (lbl_contact_family_number.Text != "")
            contactfamilynum = Convert.ToInt32(lbl_contact_family_number.Text);  //get the family number in case this is an edit

        //Find contact record in Session Datatable and replace with NULLS
        int maxrow = dt_ContactTable.Rows.Count;
        int thisrow = -1;

        for (int i = 0; i < maxrow; i++)
        {
            int rowFamilyNumber = Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"].ToString());
            if (contactfamilynum == rowFamilyNumber)
                thisrow = i;
        }
        dt_ContactTable.Rows[thisrow]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
        dt_ContactTable.Rows[thisrow]["FamRefNum"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["IsUsed"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["IsIncludeInReports"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["IsIncludeInMailings"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["HasLunchAccess"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["HasFeesAccess"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["RecordType"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["RecordTypeDescription"] = "Empty Contact " + contactfamilynum.ToString();
        dt_ContactTable.Rows[thisrow]["RecordTypePlusFamilyNumber"] = "0x" + contactfamilynum.ToString();
        dt_ContactTable.Rows[thisrow]["Description"] = DBNull.Value;


        dt_ContactTable.Rows[thisrow]["ContactName"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["Address"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["Address2"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["CSZ"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["Email"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["UserName"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["ParentPassword"] = DBNull.Value;
        dt_ContactTable.Rows[thisrow]["IsDirty"] = DBNull.Value;
        ddl_contact_type.Enabled = false;


        // The cleared table is stored to the session before LoadStudentContactTypes runs, so the
        // type list reflects the emptied slot.
        SessionContactTable = dt_ContactTable; //make sure this refreshes
        LoadStudentContactTypes();

        //Check if a Primary Contact exists for this student

        string sqlCommand = "RecordType = 1";
        // This runs after the row is cleared, so clearing the only RecordType 1 row makes type "1"
        // the default again.
        DataRow[] drprimary = dt_ContactTable.Select(sqlCommand);
        string newType = "";
        if (drprimary.Length != 0)
        {
            // Another RecordType 1 row remains, so type "6" is offered with every checkbox off,
            // and the contact list entry takes the text of the sixth item in ddl_contact_type.
            newType = "6";
            cb_in_mailings.Checked = false;
            cb_in_reports.Checked = false;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;
        }
        else
        {
            // No RecordType 1 row remains, so type "1" is offered with mailings and reports
            // checked and lunch and fees unchecked, and the entry takes the first item's text.
            newType = "1";
            cb_in_mailings.Checked = true;
            cb_in_reports.Checked = true;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;
            ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;
        }

        ddl_contact_type.SelectedValue = newType;




        // Labels return to their placeholder captions, and the phone repeater is bound to an empty
        // source so no earlier numbers stay on screen.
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
        // The quick link and its panel are found by ID inside the ContentPlaceHolder_right region
        // of the master page; the link is relabelled for adding and its panel refreshed.
        ContentPlaceHolder oWhichMasterPage = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
        // then find button - this is ugly and will break if you change master page.
        HyperLink prime_con = (HyperLink)oWhichMasterPage.FindControl("hpl_EditContacts");
        UpdatePanel updatepanelQuickLinks = (UpdatePanel)oWhichMasterPage.FindControl("up_QuickLinks");
        prime_con.Text = "Add New Contact";
        SetSiblingDisplay("", "");
        updatepanelQuickLinks.Update();

        up_EditContact.Update();
        update_panel_contact.Update();

    }


    /// <summary>
    /// Fills the current contact slot with the contact chosen in wc_contact_names, whose value is
    /// its FamRefNum. Contact.LoadContactInfo supplies the name, address, email, user name and
    /// password, and Contact.LoadContactPhones supplies the phones. The slot row found by
    /// FamilyNumber is then overwritten and flagged IsDirty. The edit controls, primary-only
    /// placeholders and quick link are then set up for the chosen record type. A blank selection
    /// only clears the combo text; a value of 0 or less does nothing.
    /// </summary>
    protected void btn_ok_change_contact_Click(object sender, EventArgs e)
    {
        string idx = wc_contact_names.SelectedValue;  //get the new contact based on the dropdown
        if (idx != "")
        {

            if (Convert.ToInt64(idx) > 0)
            {
                //get family number of the existing selection
                int currentFamilyNumber = 1; //usually always an existing number, but this is in case the blank one is the first choice for button drops
                if (lbl_contact_family_number.Text != "")
                    currentFamilyNumber = Convert.ToInt32(lbl_contact_family_number.Text);
                int recordtype = Convert.ToInt32(ddl_contact_type.SelectedValue);
                string recordtypedescription = ddl_contact_type.SelectedItem.Text;
                // The contact list entry is relabelled with the chosen record type's text before
                // any contact data is loaded.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[ddl_contact_type.SelectedIndex].Text;


                DataTable dt = Contact.LoadContactInfo(idx);
                String contactname = dt.Rows[0]["ContactName"].ToString();
                String address = dt.Rows[0]["Address"].ToString();
                String address2 = dt.Rows[0]["Address2"].ToString();
                String csz = dt.Rows[0]["CSZ"].ToString();
                String email = dt.Rows[0]["Email"].ToString();
                String username = dt.Rows[0]["UserName"].ToString();
                String encrypted_pswd = dt.Rows[0]["ParentPassword"].ToString();

                lbl_contact_name.Text = contactname;
                lbl_contact_famrefnum.Text = idx;
                lbl_contact_address1.Text = address;
                lbl_contact_address2.Text = address2;
                lbl_contact_CSZ.Text = csz;
                lbl_contact_email.Text = "Email:  " + email;
                lbl_contact_userName.Text = "UserName:  " + username;
                lbl_contact_password.Text = "Password:  " + encrypted_pswd;

                txt_contact_description.Text = ""; //contact description will come from StudentsContact table 

                // Checkbox states are read here, before the record type branch below may uncheck
                // them, so the row stores the states shown when the button was clicked.
                bool cbInReports = cb_in_reports.Checked;
                bool cbInMailings = cb_in_mailings.Checked;
                bool cbLunchAccess = cb_lunch_access.Checked;
                bool cbFeesAccess = cb_fees_access.Checked;

                string password_enc = "";
                // The password is passed through AESEncryption.EcryptPassword with the EPORTFOLIO
                // id only when one exists; otherwise the row gets an empty string.
                if (!String.IsNullOrEmpty(encrypted_pswd))
                {
                    password_enc = AESEncryption.EcryptPassword(encrypted_pswd, (Convert.ToInt16(AESEncryption.AppAESIDs.EPORTFOLIO)));
                }
                
                rpt_contact_phones.DataSource = Contact.LoadContactPhones(idx);
                rpt_contact_phones.DataBind();



                // The slot is found by FamilyNumber; for record type 1 and family 2, the key
                // column written below becomes "1x2".
                string[] criteria = { "FamilyNumber = " + currentFamilyNumber.ToString()};
                DataRow[] founds = dt_ContactTable.Select(string.Join(" AND ", criteria));
                founds[0]["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                founds[0]["FamRefNum"] = Convert.ToInt64(idx);
                founds[0]["IsUsed"] = true;
                founds[0]["IsIncludeInReports"] = cbInReports;
                founds[0]["IsIncludeInMailings"] = cbInMailings;
                founds[0]["HasLunchAccess"] = cbLunchAccess;
                founds[0]["HasFeesAccess"] = cbFeesAccess;
                founds[0]["RecordType"] = recordtype;
                founds[0]["RecordTypeDescription"] = recordtypedescription;
                founds[0]["RecordTypePlusFamilyNumber"] = recordtype.ToString() + "x" + currentFamilyNumber.ToString();
                founds[0]["Description"] = DBNull.Value;
                founds[0]["ContactName"] = contactname;
                founds[0]["Address"] = address;
                founds[0]["Address2"] = address2;
                founds[0]["CSZ"] = csz;
                founds[0]["Email"] = email;
                founds[0]["UserName"] = username;
                founds[0]["ParentPassword"] = password_enc;
                founds[0]["IsDirty"] = true;

                lbl_contact_family_number.Text = Convert.ToString(currentFamilyNumber);
                // Saved to the session before the contact types are reloaded, as in the clear
                // handler.
                SessionContactTable = dt_ContactTable;



                LoadStudentContactTypes(Convert.ToInt16(ddl_contact.SelectedIndex)); //selectedindex for preventing adding pimrary when adding new contact in online services
                ddl_contact_type.Enabled = true;
                txt_contact_description.Enabled = true;

                if (recordtype == 1) // possible primary
                {

                    cb_in_mailings.Enabled = true;
                    cb_in_reports.Enabled = true;
                    cb_lunch_access.Enabled = true;
                    cb_fees_access.Enabled = true;

                    ph_primary_only.Visible = true;

                    string sqlCommand = "RecordType = 1";
                    // The counts include this slot, which was already written above, so more than
                    // one RecordType 1 row means another such contact exists.
                    DataRow[] drp = dt_ContactTable.Select(sqlCommand);
                    sqlCommand = "RecordType = 7";
                    DataRow[] drpp = dt_ContactTable.Select(sqlCommand);
                    sqlCommand = "RecordType = 8";
                    DataRow[] drppp = dt_ContactTable.Select(sqlCommand);
                    if (drp.Length > 1)
                    {
                        
                        // ph_primary_no_lunch shows only when PrimaryContactIsLunchContact is
                        // false for this contact and at least one RecordType 7 row exists.
                        if (PrimaryContactIsLunchContact(idx) || drpp.Length == 0)
                        {
                            ph_primary_no_lunch.Visible = false;
                        }
                        else
                        {
                            ph_primary_no_lunch.Visible = true;
                        }



                        // ph_primary_no_fee follows the same rule, using
                        // PrimaryContactIsFeeContact and RecordType 8 rows.
                        if (PrimaryContactIsFeeContact(idx) || drppp.Length == 0)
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
                        // With this slot as the only RecordType 1 row, neither placeholder is
                        // shown.
                        ph_primary_no_lunch.Visible = false;
                        ph_primary_no_fee.Visible = false;
                    }
                }
                else
                {

                    // For other record types the boxes are disabled and cleared and all primary
                    // placeholders hidden; the row above has already stored the earlier box
                    // states.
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

                //find title object
                ContentPlaceHolder oWhichMasterPage = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
                // then find button - this is ugly and will break if you change master page.
                HyperLink prime_con = (HyperLink)oWhichMasterPage.FindControl("hpl_EditContacts");
                UpdatePanel updatepanelQuickLinks = (UpdatePanel)oWhichMasterPage.FindControl("up_QuickLinks");

                // LoadEditContact and SetSiblingDisplay receive the new FamRefNum before the quick
                // link is enabled and relabelled for editing.
                LoadEditContact(idx);
                SetSiblingDisplay(idx, recordtype.ToString());
                prime_con.Enabled = true;
                btn_Save_Contact.Enabled = true;
                prime_con.Text = "Edit Contact";

                updatepanelQuickLinks.Update();
                up_EditContact.Update();

            }
        }
        else
        {
            // An empty selection clears the combo text and leaves the slot unchanged.
            wc_contact_names.Text = "";
        }
    }


    /// <summary>
    /// Replaces all contact slots of the current student with copies of the contacts of the student
    /// picked in wc_students_contact. That student's StuRefNum is looked up by StudentID in the
    /// current year's Students table, and Student.LoadStudentContacts supplies the rows. Each copy
    /// is rebased onto pStuRefNum and marked IsDirty. The local table is cleared even when the
    /// source student has no contacts, leaving the current student with none.
    /// </summary>
    protected void btn_ok_copy_contacts_Click(object sender, EventArgs e)
    {
        string stutablename = SqlTableDefinitions.GetAYearTablename("Students");
        string theStudentID = wc_students_contact.SelectedValue;

        string stuRefNum_sql = "SELECT StuRefNum FROM " + stutablename + " WHERE StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(theStudentID ?? "") + "';";
        DataTable dt_tmp = DataAccess.RunSqlQuerywithDataTable(stuRefNum_sql);
        string theStuRefNum = dt_tmp.Rows[0][0].ToString();

        DataTable dt_contact_attributes_by_StuRefNum = Student.LoadStudentContacts(theStuRefNum);
        int ans = dt_contact_attributes_by_StuRefNum.Rows.Count;


        dt_ContactTable.Clear();
        if (ans > 0)
        {
            DataRow drowNew;
            for (int i = 0; i < ans; i++)
            {
                drowNew = dt_ContactTable.NewRow();
                drowNew["StuRefNum"] = pStuRefNum;   //we need the new blank row to pick up the current selected student
                drowNew["FamilyNumber"] = dt_contact_attributes_by_StuRefNum.Rows[i]["FamilyNumber"];
                drowNew["FamRefNum"] = dt_contact_attributes_by_StuRefNum.Rows[i]["FamRefNum"];
                drowNew["IsUsed"] = dt_contact_attributes_by_StuRefNum.Rows[i]["IsUsed"];
                drowNew["IsIncludeInReports"] = dt_contact_attributes_by_StuRefNum.Rows[i]["IsIncludeInReports"];
                drowNew["IsIncludeInMailings"] = dt_contact_attributes_by_StuRefNum.Rows[i]["IsIncludeInMailings"];
                drowNew["HasLunchAccess"] = dt_contact_attributes_by_StuRefNum.Rows[i]["HasLunchAccess"];
                drowNew["HasFeesAccess"] = dt_contact_attributes_by_StuRefNum.Rows[i]["HasFeesAccess"];
                drowNew["RecordType"] = dt_contact_attributes_by_StuRefNum.Rows[i]["RecordType"];
                drowNew["RecordTypeDescription"] = dt_contact_attributes_by_StuRefNum.Rows[i]["FullDescription"];
                // The key column is rebuilt from the source's type and family, so type 1 and
                // family 2 give "1x2"; the description column takes FullDescription, while
                // Description is copied separately.
                drowNew["RecordTypePlusFamilyNumber"] = dt_contact_attributes_by_StuRefNum.Rows[i]["RecordType"] + "x" + dt_contact_attributes_by_StuRefNum.Rows[i]["FamilyNumber"];
                drowNew["Description"] = dt_contact_attributes_by_StuRefNum.Rows[i]["Description"];
                drowNew["ContactName"] = dt_contact_attributes_by_StuRefNum.Rows[i]["ContactName"];
                drowNew["Address"] = dt_contact_attributes_by_StuRefNum.Rows[i]["Address"];
                drowNew["Address2"] = dt_contact_attributes_by_StuRefNum.Rows[i]["Address2"];
                drowNew["CSZ"] = dt_contact_attributes_by_StuRefNum.Rows[i]["CSZ"];
                drowNew["Email"] = dt_contact_attributes_by_StuRefNum.Rows[i]["Email"];
                drowNew["UserName"] = dt_contact_attributes_by_StuRefNum.Rows[i]["UserName"];
                // A null or empty source password leaves ParentPassword unset on the new row.
                if (!String.IsNullOrEmpty(dt_contact_attributes_by_StuRefNum.Rows[i]["ParentPassword"].ToString()))
                {
                    drowNew["ParentPassword"] = AESEncryption.EcryptPassword(dt_contact_attributes_by_StuRefNum.Rows[i]["ParentPassword"].ToString(), (Convert.ToInt16(AESEncryption.AppAESIDs.EPORTFOLIO)));
                }
                drowNew["IsDirty"] = true;

                dt_ContactTable.Rows.Add(drowNew);

                string familynumber = dt_contact_attributes_by_StuRefNum.Rows[i]["FamilyNumber"].ToString();
                string _id = dt_contact_attributes_by_StuRefNum.Rows[i]["FamRefNum"].ToString();
                bool isused = Convert.ToBoolean(dt_contact_attributes_by_StuRefNum.Rows[i]["IsUsed"]);
                bool inreports = Convert.ToBoolean(dt_contact_attributes_by_StuRefNum.Rows[i]["IsIncludeInReports"]);
                bool inmailings = Convert.ToBoolean(dt_contact_attributes_by_StuRefNum.Rows[i]["IsIncludeInMailings"]);
                bool haslunchaccess = Convert.ToBoolean(dt_contact_attributes_by_StuRefNum.Rows[i]["HasLunchAccess"]);
                bool hasfeeaccess = Convert.ToBoolean(dt_contact_attributes_by_StuRefNum.Rows[i]["HasFeesAccess"]);
                string thisrecordtype = dt_contact_attributes_by_StuRefNum.Rows[i]["RecordType"].ToString();
                string fullDescription = dt_contact_attributes_by_StuRefNum.Rows[i]["Description"].ToString();
                fullDescription = fullDescription.Trim();
                if (fullDescription != "") { fullDescription = "'" + fullDescription + "'"; }
                else { fullDescription = "NULL"; }
            }
        }





        // The rebuilt table is saved to the session before the contact types and contact view are
        // reloaded.
        SessionContactTable = dt_ContactTable; //make sure this refreshes
        LoadStudentContactTypes();
        LoadContact();


        ddl_contact_type.Enabled = true;
        txt_contact_description.Enabled = true;
        btn_contact_clear.Enabled = true;
    }

    /// <summary>
    /// Opens the medical emergency plan popup for the current student. The header shows the
    /// student's "Last, First" name from the current year's Students table. The plans come from
    /// LanroVan.FileAttachment.LoadMedicalEmergencryPlans for the session's currentSQLYear. Rows
    /// flagged IsDeleted are dropped and the rest sorted; the first row's FileDescription fills the
    /// narrative and all remaining rows fill gv_file.
    /// </summary>
    protected void img_redcross_OnClick(object sender, EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable stu_dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                    "s.StuRefNum " +
                                                                    ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                    "FROM " + studentTable + " s " +
                                                                    "WHERE s.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum ?? "") + "';");
        if (stu_dt.Rows.Count > 0)
        {
            lbl_student_name_redcross.Text = stu_dt.Rows[0]["StudentName"].ToString();
        }

        DataTable dt = LanroVan.FileAttachment.LoadMedicalEmergencryPlans(pStuRefNum, conn, currentSQLYear);

        // This default text stays when the student has no plan rows.
        rad_txt_narrative.Content = "<p>This student does not have a medical emergency plan at this time, or possibly has one but it is not viewable via Online Teacher.</p>";

        if (dt.Rows.Count > 0)
        {
            DataTable dt_files = RemoveMedicalDeletedFiles(dt);

            DataView dv = dt_files.DefaultView;
            // Rows with the smaller HasFileAttached value sort first, then by SortOrder; row 0 of
            // the result supplies the narrative.
            dv.Sort = "HasFileAttached ASC , SortOrder ASC";
            DataTable sortedDT = dv.ToTable();

            rad_txt_narrative.Content = sortedDT.Rows[0]["FileDescription"].ToString();
            gv_file.DataSource = sortedDT;

        }

        gv_file.DataBind();
        mpe_redcross.Show();
        // Y places the popup 65 pixels from the top of the window.
        mpe_redcross.Y = 65;
        update_panel_redcross_header.Update();
        update_panel_redcross.Update();

    }


    /// <summary>
    /// Shows the FileDescription of the plan row whose FileUploadID equals the clicked link's
    /// CommandArgument. The plans are reloaded from the database rather than taken from the grid,
    /// and an unmatched ID leaves the narrative as it was.
    /// </summary>
    protected void lb_file_select_Click(object sender, EventArgs e)
    {
        string student_stu_ref_num = pStuRefNum;
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        int fileRowID = int.Parse((sender as LinkButton).CommandArgument);

        DataTable dt = LanroVan.FileAttachment.LoadMedicalEmergencryPlans(pStuRefNum, conn, currentSQLYear);

        DataRow[] foundRows = dt.Select("FileUploadID = " + fileRowID);
        if (foundRows.Length != 0)
        {
            rad_txt_narrative.Content = foundRows[0]["FileDescription"].ToString();
        }

        update_panel_redcross_header.Update();
        update_panel_redcross.Update();
    }
    protected void btn_close_redcross_Click(object sender, EventArgs e)
    {
        mpe_redcross.Hide();
    }


    /// <summary>
    /// Sends a medical plan file as a download. The uploadedfiles row is matched by StuRefNum, by
    /// the year-specific student_medical_emergency_plans table name, and by RefTableKey equal to
    /// the link's CommandArgument. Response.End stops the request once the bytes are flushed; with
    /// no match, an alert script is registered instead.
    /// </summary>
    protected void lb_medical_file_name_OnClick(object sender, EventArgs e)
    {
        int fileRowID = int.Parse((sender as LinkButton).CommandArgument);

        string tableName = SqlTableDefinitions.GetAYearTablename("student_medical_emergency_plans");
        string uploadFilesTableName = "uploadedfiles";
        string student_stu_ref_num = pStuRefNum;
        string sqlCommand1 = "SELECT FileName, FileContent, FileType FROM " + uploadFilesTableName + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(student_stu_ref_num ?? "") + "' AND TableName = '" + tableName + "' AND RefTableKey = " + fileRowID + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlCommand1);

        if (dt.Rows.Count != 0)
        {
            string file_name = dt.Rows[0]["FileName"].ToString();
            string type = dt.Rows[0]["FileType"].ToString();
            byte[] bytfile = (byte[])dt.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + file_name + "\"");
            Response.ContentType = type;
            Response.BinaryWrite(bytfile);
            Response.Flush();
            Response.End();
        }
        else
        {
            // The alert goes through ScriptManager so it also runs after a partial postback.
            ScriptManager.RegisterClientScriptBlock((UserControl)this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Same download as the medical handler, but for files filed under StuContactRefOther and
    /// matched by FileUploadID rather than RefTableKey.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        int fileRowID = int.Parse((sender as LinkButton).CommandArgument);

        string tableName = "StuContactRefOther";
        string uploadFilesTableName = "uploadedfiles";
        string student_stu_ref_num = pStuRefNum;
        string sqlCommand1 = "SELECT FileName, FileContent, FileType FROM " + uploadFilesTableName + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(student_stu_ref_num ?? "") + "' AND TableName = '" + tableName + "' AND FileUploadID = " + fileRowID + ";";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlCommand1);

        if (dt.Rows.Count != 0)
        {
            string file_name = dt.Rows[0]["FileName"].ToString();
            string type = dt.Rows[0]["FileType"].ToString();
            byte[] bytfile = (byte[])dt.Rows[0]["FileContent"];

            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + file_name + "\"");
            Response.ContentType = type;
            Response.BinaryWrite(bytfile);
            Response.Flush();
            Response.End();


        }
        else
        {
            ScriptManager.RegisterClientScriptBlock((UserControl)this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    /// <summary>
    /// Each lb_file_name link in a data row is registered for a full postback, since a file written
    /// to the response cannot reach the browser through an UpdatePanel's partial postback.
    /// </summary>
    protected void gv_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_file_name = (LinkButton)e.Row.FindControl("lb_file_name");
            ScriptManager sm = ScriptManager.GetCurrent(this.Page);
            sm.RegisterPostBackControl(lb_file_name);
        }
    }

    /// <summary>
    /// Works on a copy of dt_files, so the caller's table keeps its rows; rows with IsDeleted true
    /// are deleted, and AcceptChanges commits the deletions before the copy is returned.
    /// </summary>
    protected DataTable RemoveMedicalDeletedFiles(DataTable dt_files)
    {
        DataTable dt = new DataTable();
        dt = dt_files.Copy();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (Convert.ToBoolean(dt.Rows[i]["IsDeleted"]) == true)
            {
                dt.Rows[i].Delete();
                i--;
            }
        }
        dt.AcceptChanges();
        return dt;
    }
    /// <summary>
    /// Opens the print page in a new window. Print choice "A" sends StuRefNum 0 instead of the
    /// current student, and the rbl_data choice is passed as dataVal.
    /// </summary>
    protected void btn_ok_print_Click(object sender, EventArgs e)
    {
        string printSelection = rbl_print.SelectedValue;
        string showSelection = rbl_data.SelectedValue;
        string finalStuRefNum = pStuRefNum;
        if (printSelection == "A")
        {
            finalStuRefNum = "0";
        }
        ResponseHelper.Redirect("student_data_print.aspx?StuRefNum=" + finalStuRefNum + "&dataVal=" + showSelection + "", "_blank", "location=no,menubar=0,scrollbars=1,menubar=1,width=1000,height=900");
    }

    /// <summary>
    /// Unlocks txt_sturefnum for editing when the entered text matches, ignoring case, a value from
    /// LoginSecurity.Security.DateHash for this client number. Otherwise an alert is shown and the
    /// popup is opened again.
    /// </summary>
    protected void btn_ok_sturefnum_Click(object sender, EventArgs e)
    {
        string passwordentered = txt_sturefnum_password.Text;
        string studentpassword = LoginSecurity.Security.DateHash("JMCADMIN", (Lic_Specs.GetClientNumAsLong()));
        if (passwordentered.ToUpper() == studentpassword.ToUpper())
        {
            txt_sturefnum.ReadOnly = false;
            txt_sturefnum.CssClass = "textbox";
            update_panel_students.Update();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(update_panel_students, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            mpe_sturefnum.Show();
        }
    }

    /// <summary>
    /// Sets the hidden flag to "1", calls btn_save_Click directly in this same request, and then
    /// hides the popup.
    /// </summary>
    protected void btn_ok_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        //handle the click for the add new student to next year confirmation modal popup
        hdn_AddNewStudentToNextYear.Value = "1";
        update_panel_students.Update();
        btn_save_Click(btn_save, System.EventArgs.Empty);
        mpe_add_new_student_next_year.Hide();
    }

    /// <summary>
    /// Same as the confirm handler but with the flag set to "0", so the save still runs when the
    /// user declines.
    /// </summary>
    protected void btn_close_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        //handle the click for the add new student to next year confirmation modal popup
        hdn_AddNewStudentToNextYear.Value = "0";
        update_panel_students.Update();
        btn_save_Click(btn_save, System.EventArgs.Empty);
        mpe_add_new_student_next_year.Hide();
    }

    /// <summary>
    /// Binds the student's PhotoFilePath row to both photo grids. The grids get no source when the
    /// path is null or the query fails, which includes the case where no row matches. The upload
    /// area is then hidden and the change link shown.
    /// </summary>
    protected void LoadStuPhoto()
    {
        string tablename = SqlTableDefinitions.GetAYearTablename("Students");

        string sql1 = "SELECT PhotoFilePath FROM " + tablename + " WHERE StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum ?? "") + "';";

        DataTable dt;

        try
        {
            dt = DataAccess.RunSqlQuerywithDataTable(sql1);

            if (Convert.IsDBNull(dt.Rows[0]["PhotoFilePath"]))
            {
                gv_top_photo.DataSource = null;
                gv_photo.DataSource = null;
            }
            else
            {
                gv_top_photo.DataSource = dt;
                gv_photo.DataSource = dt;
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
    /// Builds the async upload configuration from the student's StuRefNum, the building number in
    /// hdn_zenretix_building_number_original and the session year, then shows the upload area in
    /// place of the change link.
    /// </summary>
    protected void btn_change_photo_Click(object sender, EventArgs e)
    {
        SampleAsyncUploadConfiguration conf = radUpload.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
        conf.StuRefNum = pStuRefNum;
        conf.StuDbBldgNum = Convert.ToInt32(hdn_zenretix_building_number_original.Value);
        conf.CurrentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        radUpload.UploadConfiguration = conf;

        ph_photo.Visible = true;
        lb_change_photo.Visible = false;
    }

    /// <summary>
    /// Clears PhotoFilePath in the current year's Students table, then rebinds the grids, which
    /// then show no photo.
    /// </summary>
    protected void btn_no_photo_Click(object sender, EventArgs e)
    {
        string tablename = SqlTableDefinitions.GetAYearTablename("Students");

        string sql1 = "UPDATE " + tablename + " SET PhotoFilePath=NULL WHERE StuRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(pStuRefNum ?? "") + "';";

        DataAccess.RunNonQueryTransaction(sql1);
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
    /// Rebinds both photo grids from the PhotoFilePath stored for the student.
    /// </summary>
    protected void btn_redraw_photo_Click(object sender, EventArgs e)
    {
        LoadStuPhoto();
    }
}
