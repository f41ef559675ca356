/*
 * Code-behind for a student data user control. It fills the drop-downs of a digital equity row
 * being edited and shows the saved choice in each. It adds a digital equity record for the next
 * primary contact that has none, then reloads the list. It also compares teacher comments, stores
 * an IEP access choice in a contact table held in session, and copies Work-Based Learning (WBL)
 * and STEM drop-down choices into text boxes in the same row. The methods share pStuRefNum,
 * rlv_digital_equity, dt_ContactTable and SessionContactTable.
 */
using NorleTro;
using Telerik.Web.UI;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
    /// <summary>
    /// Set from the first building's specs each time an instance of this control is created.
    /// </summary>
    string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

    /// <summary>
    /// Table names that can be joined into SQL text; the ones ending in "_IA" are the IA variants
    /// of the lookup tables.
    /// </summary>
    string contacts_table_name = "Contacts";

    string student_contact_ref_table_name = "StuContactRef";
    string student_contact_ref_other_table_name = "StuContactRefOther";

    string static_contact_types_table_name = "static_contacttypes";

    string static_removal_types_table_name = "static_RemovalTypes_IA";
    string static_removal_reasons_table_name = "static_RemovalReasons_IA";
    string static_weapon_types_table_name = "static_weapontypes_ia";

    string static_enrollment_entry_codes_table_name = "static_enrollmententrycodes_ia";
    string static_enrollment_exit_codes_table_name = "static_enrollmentexitcodes_ia";

    //Initializes the edit controls of a digital equity row
    private void rlv_digital_equity_RowEditing(RadListViewItem row)
    {
        //***************
        // INTERNET ACCESS
        //***************
        DropDownList ddl_InternetAccessInResidence = (DropDownList)row.FindControl("ddl_InternetAccessInResidence");
        // The row's hidden text box holds the stored value; after DataBind it must match one of
        // the bound values, or the SelectedValue setter throws ArgumentOutOfRangeException.
        String InternetAccessInResidence = ((TextBox)row.FindControl("txt_InternetAccessInResidence")).Text;

        System.Data.DataTable InternetAccessInResidence_RalvoBex = NorleTro.Student.LoadInternetAccessInResidence_RalvoBex();

        ddl_InternetAccessInResidence.DataTextField = "text";
        ddl_InternetAccessInResidence.DataValueField = "value";
        ddl_InternetAccessInResidence.DataSource = InternetAccessInResidence_RalvoBex;
        ddl_InternetAccessInResidence.DataBind();
        ddl_InternetAccessInResidence.SelectedValue = InternetAccessInResidence;

       
        //********************
        // INTERNET ACCESS TYPE
        //********************
        DropDownList ddl_InternetAccessTypeInResidence = (DropDownList)row.FindControl("ddl_InternetAccessTypeInResidence");
        String internetaccesstypeinresidence = ((TextBox)row.FindControl("txt_internetaccesstypeinresidence")).Text;

        // Unlike the lookups for internet access and device provider, this one takes the "IA"
        // argument, as do the performance and device lookups below.
        System.Data.DataTable InternetAccessTypeInResidence_RalvoBex = NorleTro.Student.LoadInternetAccessTypeInResidence_RalvoBex("IA");

        ddl_InternetAccessTypeInResidence.DataTextField = "text";
        ddl_InternetAccessTypeInResidence.DataValueField = "value";
        ddl_InternetAccessTypeInResidence.DataSource = InternetAccessTypeInResidence_RalvoBex;
        ddl_InternetAccessTypeInResidence.DataBind();
        ddl_InternetAccessTypeInResidence.SelectedValue = internetaccesstypeinresidence;


        //*********************
        // INTERNET PERFORMANCE
        //*********************
        DropDownList ddl_InternetPerformance = (DropDownList)row.FindControl("ddl_InternetPerformance");
        String internetperformance = ((TextBox)row.FindControl("txt_InternetPerformance")).Text;

        System.Data.DataTable InternetPerformance_RalvoBex = NorleTro.Student.LoadInternetPerformance_RalvoBex("IA");

        ddl_InternetPerformance.DataTextField = "text";
        ddl_InternetPerformance.DataValueField = "value";
        ddl_InternetPerformance.DataSource = InternetPerformance_RalvoBex;
        ddl_InternetPerformance.DataBind();
        ddl_InternetPerformance.SelectedValue = internetperformance;


        //******************
        // DIGITAL DEVICE
        //******************
        DropDownList ddl_DigitalDevice = (DropDownList)row.FindControl("ddl_DigitalDevice");
        String digitaldevice = ((TextBox)row.FindControl("txt_DigitalDevice")).Text;

        System.Data.DataTable DigitalDevice_RalvoBex = NorleTro.Student.LoadDigitalDevice_RalvoBex("IA");

        ddl_DigitalDevice.DataTextField = "text";
        ddl_DigitalDevice.DataValueField = "value";
        ddl_DigitalDevice.DataSource = DigitalDevice_RalvoBex;
        ddl_DigitalDevice.DataBind();
        ddl_DigitalDevice.SelectedValue = digitaldevice;

        
        //************************
        // DEVICE PROVIDER & ACCESS
        //************************
        DropDownList ddl_DeviceProviderAndAccess = (DropDownList)row.FindControl("ddl_DeviceProviderAndAccess");
        String deviceprovideraccess = ((TextBox)row.FindControl("txt_DeviceProviderAndAccess")).Text;

        System.Data.DataTable DeviceProviderAndAccess_RalvoBex = NorleTro.Student.LoadDeviceProviderAndAccess_RalvoBex();

        ddl_DeviceProviderAndAccess.DataTextField = "text";
        ddl_DeviceProviderAndAccess.DataValueField = "value";
        ddl_DeviceProviderAndAccess.DataSource = DeviceProviderAndAccess_RalvoBex;
        ddl_DeviceProviderAndAccess.DataBind();
        ddl_DeviceProviderAndAccess.SelectedValue = deviceprovideraccess;

        DropDownList ddl_de_contact = (DropDownList)row.FindControl("ddl_de_contact");
        String de_contact = ((TextBox)row.FindControl("txt_de_contact")).Text;

        // Only primary contacts may be chosen for a digital equity row, so every other contact is
        // removed before binding.
        System.Data.DataTable contacts = NorleTro.Student.LoadStudentContacts(this.pStuRefNum);

        // Walking backwards keeps the indexes valid if a Delete removes a row from the collection
        // at once, which happens for rows in the Added state.
        for (int i = contacts.Rows.Count -1 ; i >= 0; i--)
        {
            DataRow contact = contacts.Rows[i];
            if (contact["ContactTypeDescription"].ToString() != "Primary")
            {
                contact.Delete();
            }
        }
        // Delete only marks loaded rows; AcceptChanges removes them, so DataBind and Rows.Count
        // see only primary contacts.
        contacts.AcceptChanges();

        ddl_de_contact.DataTextField = "ContactName";
        ddl_de_contact.DataValueField = "FamRefNum";
        ddl_de_contact.DataSource = contacts;
        ddl_de_contact.DataBind();
        ddl_de_contact.SelectedValue = de_contact;
        // When the list already has at least as many rows as there are primary contacts, no
        // contact is free to switch to; with 2 primary contacts and 2 rows, the drop-down is
        // disabled.
        if (rlv_digital_equity.Items.Count >= contacts.Rows.Count)
        {
            ddl_de_contact.Enabled = false;
        }
        else
        {
            ddl_de_contact.Enabled = true;
        }

        Button btnUpdate = (Button)row.FindControl("btnUpdate");
        // The client function gets the client IDs of the five drop-downs; if it returns false, the
        // onclick handler cancels the postback.
        btnUpdate.Attributes.Add("onclick", "return digital_equity_validation('" + ddl_InternetAccessInResidence.ClientID + "', '"+ddl_InternetAccessTypeInResidence.ClientID+"', '"+ddl_InternetPerformance.ClientID+"', '"+ddl_DigitalDevice.ClientID+"', '"+ddl_DeviceProviderAndAccess.ClientID+"' );");

    }


    protected void AddStudentDigitalEquity()
    {
        string DigitalEquityTable = SqlTableDefinitions_Thread_Safe.Table_DigitalEquity_RalvoBex;

        Int16 yearasoffall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]); //using csYear v. currYear - yearasoffall should be consistent with school year associated with closetimestamp for audit purposes
        string contactref = "";
        string UpdateUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        System.Data.DataTable dt_contacts = new System.Data.DataTable();
        
        dt_contacts = NorleTro.Student.LoadStudentContacts(this.pStuRefNum);

        // From the student's contacts, remove all contacts that are not primary.
        for (int i = dt_contacts.Rows.Count - 1; i >= 0; i--)
        {
            DataRow contact = dt_contacts.Rows[i];
            if (contact["ContactTypeDescription"].ToString() != "Primary")
            {
                contact.Delete();
            }
        }
        dt_contacts.AcceptChanges();
        
        
        // Removes every primary contact already used by a row, matching the row's hidden text box
        // to FamRefNum. The RowState check avoids reading a row already marked Deleted, which
        // would throw. For example, with primary contacts 101 and 102 and one row for 101, only
        // 102 is left.
        for(int j= rlv_digital_equity.Items.Count-1; j >= 0; j--)
        {
            for (int i = dt_contacts.Rows.Count -1 ; i >= 0; i--)
            {
                DataRow contact = dt_contacts.Rows[i];
                TextBox txt_deq_contact = (TextBox)rlv_digital_equity.Items[j].FindControl("txt_de_contact");
                if (contact.RowState != DataRowState.Deleted &&  contact["FamRefNum"].ToString() == txt_deq_contact.Text)
                {
                    contact.Delete();
                }
            }
        }
        dt_contacts.AcceptChanges();
        // Needs at least one primary contact with no row; if none is left, Rows[0] throws
        // IndexOutOfRangeException.
        contactref = dt_contacts.Rows[0]["FamRefNum"].ToString();

        // The student number goes through Convert.ToInt64, so a value that is not numeric throws
        // FormatException before any SQL runs. contactref is written without quotes, and the
        // timestamp comes from the database's Now().
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + DigitalEquityTable + " (StuRefNum, FamRefNum, YearAsOfFall, UpdateUsername, UpdateDate) VALUES (" + Convert.ToInt64(this.pStuRefNum) + ", " + contactref + ", " + yearasoffall + ", '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(UpdateUserName) + "' , Now())");
        // Reloads the list so the new row shows up and the next add sees it in
        // rlv_digital_equity.Items.
        LoadDigitalEquity();
    }


    protected void btnadd_Click(object sender, EventArgs e)
    {
        this.AddStudentDigitalEquity();

    }


    protected bool CheckForNewTeacherComment(string pstuRefNum, string NewTeacherComment)
    {
        // Reads the first matching row; if the student has no row in this table, Rows[0] throws.
        string OldTeacherComment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TeacherComments FROM " + student_contact_ref_other_table_name + " WHERE StuRefNum = " + Convert.ToInt64(pStuRefNum) + ";").Rows[0]["TeacherComments"].ToString();
        // The stored value is wrapped in single quotes so it can be compared with a new comment
        // given as a quoted SQL literal; "'abc'" against "'abc'" returns false, and the literal
        // text "NULL" also counts as no change.
        OldTeacherComment = "'" + OldTeacherComment + "'";
        if (OldTeacherComment.Equals(NewTeacherComment) || NewTeacherComment.Equals("NULL"))
        {
            // no change
            return false;
        }
        return true;
    }

    protected void LoadServiceHoursForStudent()
    {
    }

    protected void ddl_iep_access_SelectedIndexChanged(object sender, EventArgs e)
    {
        // If the label is empty, family number 1 is used; any other text must parse as an integer
        // or Convert throws.
        int familynumber = 1;
        if (lbl_contact_family_number.Text != "")
        {
            familynumber = Convert.ToInt32(lbl_contact_family_number.Text);
        }
        
        string selectStr = "FamilyNumber = " + familynumber.ToString();
        // If more than one row matches the family number, only the first one is changed.
        DataRow[] dr = dt_ContactTable.Select(selectStr);

        if (dr.Length > 0)
        {
            dr[0]["HasIepAccess"] = ddl_iep_access.SelectedValue;
            // Marks the row as changed along with the new HasIepAccess value.
            dr[0]["IsDirty"] = true;
        }

        // Writes the table back through SessionContactTable so the change is kept across
        // postbacks.
        SessionContactTable = dt_ContactTable;
        

    }

    private bool checkDaysSet()
    {
        Int16 first;
        int last;
        first = PrireTia.Common.GetFirstDayOfSchool_DayNumber();
        last = PrireTia.Common.GetLastDayOfSchool_DayNumber();

        // A day number of 0 for either the first or the last day of school counts as not set.
        if (first == 0 || last == 0)
        {
            return false;
        }
        return true;
    }

    protected void ddl_WBL_subject_area_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        string ddlValue = ddl.SelectedValue;

        // The sender's NamingContainer is the list view row being edited, so FindControl finds the
        // text box in that same row and not in another item.
        TextBox txtvalue = (TextBox)((RadListViewEditableItem)ddl.NamingContainer).FindControl("txt_WBL_subject");
        txtvalue.Text = ddlValue;
    }

    protected void ddl_WBL_experience_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        string ddlValue = ddl.SelectedValue;
        // Same pattern as the WBL subject handler: the choice is copied into the row's experience
        // text box.
        TextBox txtvalue = (TextBox)((RadListViewEditableItem)ddl.NamingContainer).FindControl("txt_WBL_experience");
        txtvalue.Text = ddlValue;
    }

    protected void ddl_STEM_program_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        string ddlValue = ddl.SelectedValue;

        // Same pattern again, using the STEM program text box in the row being edited.
        TextBox txtvalue = (TextBox)((RadListViewEditableItem)ddl.NamingContainer).FindControl("txt_STEM_program");
        txtvalue.Text = ddlValue;
    }
}
