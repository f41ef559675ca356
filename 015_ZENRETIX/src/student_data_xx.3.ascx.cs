/*
 * Handles the postback events of a student-record user control. Contact edits go into the
 * in-memory dt_ContactTable and are stored back through SessionContactTable; bus location edits go
 * the same way through SessionBusInfoTable. Removals, lunch transactions and custom fields are
 * read from and written to MySQL tables directly. Each contact handler finds its row by the family
 * number shown in lbl_contact_family_number, using 1 when the label is empty. Each grid edit
 * handler sets EditIndex and reloads through its Load method before looking up controls in the
 * edited row. Updates compare the UpdateDate text shown in the row with the server's current value
 * and write nothing when the two differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using GalmeNia;
using TelmeLio;
using ZENRETIXShared;
using NorleTro;
using TalveLia;
using ZENRETIXAddress;
using SolviVex;
using SelroTro;
using Telerik.Web.UI;
using System.Net.Mail;
using static ZENRETIXAddress.Address;
using ZENRETIXUser;
using MySql.Data.MySqlClient;




public partial class controls_student_data_xx : System.Web.UI.UserControl
{
	#region-- Contact Events --

	/// <summary>
	/// Makes the chosen contact the current one. Its family number goes into
	/// lbl_contact_family_number, which every other contact handler here reads to find the
	/// contact's row.
	/// </summary>
	protected void ddl_contact_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string contact_ref = ddl_contact.SelectedItem.Value;
        string contact_text = ddl_contact.SelectedItem.Text;

        // Item values are built as type + "x" + family number (see
        // ddl_contact_type_OnSelectedIndexChanged). Dropping the first two characters turns "1x2"
        // into "2", which works only while the type part is a single character.
        string contact_family_num = contact_ref.Substring(2);

        lbl_contact_family_number.Text = contact_family_num;

        update_panel_contact.Update();

        //Associate the highlighted family number with the contact type it represents. 
        //This procedure is necessary if the contact being edited is not the first contact.
        CheckForExistingContactTypes();

        LoadContact();

		LoadOldAddresses();
    }


    /// <summary>
    /// Copies the bus text boxes into the dt_BusInfoTable row whose index
    /// hdn_bus_info_location_index holds. It then saves the table to session and calls LoadBusInfo.
    /// The hidden value must parse as a 16-bit integer and must be a valid row index, or the
    /// handler throws.
    /// </summary>
    protected void ddl_location_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        int row_nbr = Convert.ToInt16(hdn_bus_info_location_index.Value);
        
        // Every field is stored as raw text, including DateAuthorized and the pickup times; none
        // of them is parsed or validated here.
        dt_BusInfoTable.Rows[row_nbr]["Description"] = txt_bus_location_description.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["RouteBusNumber"] = txt_route_bus_num.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["RouteBusDriver"] = txt_route_bus_driver.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["ShuttleBus"] = txt_shuttle_bus.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["ShuttleBusDriver"] = txt_shuttle_bus_driver.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["AuthorizedBy"] = txt_authorized_by.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["DateAuthorized"] = txt_date_authorized.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["BusNote"] = txt_bus_note.Text.ToString();

        dt_BusInfoTable.Rows[row_nbr]["RouteBusPickupTimeAM"] = txt_route_bus_pickup_time_am.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["RouteBusPickupLocationAM"] = txt_route_bus_pickup_location_am.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["RouteBusPickupTimePM"] = txt_route_bus_pickup_time_pm.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["RouteBusPickupLocationPM"] = txt_route_bus_pickup_location_pm.Text.ToString();

        dt_BusInfoTable.Rows[row_nbr]["HardSurfacePickupTimeAM"] = txt_hard_surface_pickup_time_am.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["HardSurfacePickupLocationAM"] = txt_hard_surface_pickup_location_am.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["HardSurfacePickupTimePM"] = txt_hard_surface_pickup_time_pm.Text.ToString();
        dt_BusInfoTable.Rows[row_nbr]["HardSurfacePickupLocationPM"] = txt_hard_surface_pickup_location_pm.Text.ToString();

        // Writes the table back to session so the copied values outlive this request.
        SessionBusInfoTable = dt_BusInfoTable;

        LoadBusInfo();
    }



    /// <summary>
    /// Applies a new contact type to the current contact. It resets the checkbox defaults, blocks a
    /// second primary contact, renames the contact list item and marks the row dirty.
    /// </summary>
    protected void ddl_contact_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // An empty label means the first family number; a label that is not numeric makes
        // Convert.ToInt32 throw.
        int family_num = 1;
        if(lbl_contact_family_number.Text != "")
        {
            family_num = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string contact_type = ddl_contact_type.SelectedValue;
        string contact_type_text = ddl_contact_type.SelectedItem.Text;

        bool is_include_in_reports = false; //is_report
        bool is_include_in_mailings = false; //is_mailing
        bool has_lunch_access = false;
        bool has_fees_access = false;


        // Type "1" enables all four checkboxes. Only mailings and reports are turned on by
        // default, because the lunch and fees flags stay false.
        if (contact_type == "1")
        {//primary contact defaults
            is_include_in_reports = true;
            is_include_in_mailings = true;
            cb_in_mailings.Enabled = true;
            cb_in_reports.Enabled = true;
            cb_lunch_access.Enabled = true;
            cb_fees_access.Enabled = true;

            ph_primary_only.Visible = true;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
        }
        else
        {//other contacts are defaulted to not having access, but they can have access if they need it
            // Every other type disables the four checkboxes and clears them.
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

        // These lines run for both branches. A primary contact ends with mailings and reports
        // checked and lunch and fees unchecked; any other type ends with all four unchecked.
        cb_in_mailings.Checked = is_include_in_mailings;
        cb_in_reports.Checked = is_include_in_reports;
        cb_lunch_access.Checked = has_lunch_access;
        cb_fees_access.Checked = has_fees_access;

        // ********** Update DataTable **********
        string filter = "FamilyNumber = " + family_num.ToString();
        // At least one row with this family number must exist, because drs[0] is read below
        // without a length check.
        DataRow[] drs = dt_ContactTable.Select(filter);

		string fam_ref_num = drs[0]["FamRefNum"].ToString();

		// With an empty FamRefNum nothing in the row or the list item changes.
		// CheckForExistingContactTypes and SetSiblingDisplay still run afterwards.
		if (fam_ref_num != "")
		{
			if (contact_type == "1")
			{
				// Each warning placeholder is shown only when its check returns false for this
				// contact's FamRefNum.
				if (PrimaryContactIsLunchContact(fam_ref_num))
				{
					ph_primary_no_lunch.Visible = false;
				}
				else
				{
					ph_primary_no_lunch.Visible = true;
				}

				if (PrimaryContactIsFeeContact(fam_ref_num))
				{
					ph_primary_no_fee.Visible = false;
				}
				else
				{
					ph_primary_no_fee.Visible = true;
				}

				// If the contact is already primary elsewhere in dt_ContactTable, the user is
				// alerted and the selection falls back to "6". All flags, checkboxes and
				// placeholders are then reset as for a non-primary contact.
				if(Contact.CheckForDuplicatePrimaryContacts(fam_ref_num, dt_ContactTable))
				{
					ScriptManager.RegisterStartupScript(update_panel_contact, this.GetType(), "duplicateContact", "<script language='javascript'>alert('The selected contact is already a Primary contact to this student.'); </script>", false);

					ddl_contact_type.SelectedValue = "6";	// Other

					// Reads the type back from the list so the row and the list text record the
					// fallback type rather than "1".
					contact_type = ddl_contact_type.SelectedValue;
					contact_type_text = ddl_contact_type.SelectedItem.Text;				

					is_include_in_reports = false;
					is_include_in_mailings = false;
					has_lunch_access = false;
					has_fees_access  = false;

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
			}

			// The contact's list text becomes the type text, followed by " - " and the description
			// when there is one. For example, type "Other" with description "Grandmother" gives
			// "Other - Grandmother".
			int index = ddl_contact_type.SelectedIndex;
			string description = txt_contact_description.Text;

			if (description == "")
				ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[index].Text;
			else
				ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[index].Text + " - " + description;

			// Rebuilds the value in the form ddl_contact_OnSelectedIndexChanged parses; type 6 on
			// family 3 gives "6x3", and Substring(2) returns "3".
			ddl_contact.Items[ddl_contact.SelectedIndex].Value = ddl_contact_type.Items[index].Value + "x" + family_num.ToString();

			drs[0]["IsIncludeInReports"] = is_include_in_reports;
			drs[0]["IsIncludeInMailings"] = is_include_in_mailings;
			drs[0]["HasLunchAccess"] = has_lunch_access;
			drs[0]["HasFeesAccess"] = has_fees_access;
			drs[0]["RecordType"] = contact_type;
			drs[0]["RecordTypeDescription"] = contact_type_text;
			drs[0]["RecordTypePlusFamilyNumber"] = contact_type + "x" + family_num.ToString();

			// An empty description is stored as DBNull here. txt_contact_description_OnTextChanged
			// stores an empty string instead.
			if (description == "")
				drs[0]["Description"] = DBNull.Value;
			else
				drs[0]["Description"] = description;

			// Flags the row as changed in the session copy.
			drs[0]["IsDirty"] = true;

			SessionContactTable = dt_ContactTable;
        }
		CheckForExistingContactTypes();

		SetSiblingDisplay(fam_ref_num, contact_type);
    }


    /// <summary>
    /// Stores the mailing flag in the current contact's row. When no row matches, nothing changes,
    /// but the table is still written back to session.
    /// </summary>
    protected void cb_in_mailings_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_num = 1;
        if(lbl_contact_family_number.Text != "")
        {
            family_num = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        // ********** Update DataTable **********
        string filter = "FamilyNumber = " + family_num.ToString();
        DataRow[] drs = dt_ContactTable.Select(filter);

        if (drs.Length > 0)
        {
            drs[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            drs[0]["IsDirty"] = true;
        }

        SessionContactTable = dt_ContactTable;
    }


    /// <summary>
    /// Same lookup as the mailing handler; stores the reports flag and marks the row dirty.
    /// </summary>
    protected void cb_in_reports_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_num = 1;
        if(lbl_contact_family_number.Text != "")
        {
            family_num = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        // ********** Update DataTable **********
        string filter = "FamilyNumber = " + family_num.ToString();
        DataRow[] drs = dt_ContactTable.Select(filter);

        if (drs.Length > 0)
        {
            drs[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            drs[0]["IsDirty"] = true;
        }

        SessionContactTable = dt_ContactTable;
    }


    /// <summary>
    /// Same lookup; stores the lunch access flag and marks the row dirty.
    /// </summary>
    protected void cb_lunch_access_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_num = 1;
        if(lbl_contact_family_number.Text != "")
        {
            family_num = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        // ********** Update DataTable **********
        string filter = "FamilyNumber = " + family_num.ToString();
        DataRow[] drs = dt_ContactTable.Select(filter);

        if (drs.Length > 0)
        {
            drs[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            drs[0]["IsDirty"] = true;
        }

        SessionContactTable = dt_ContactTable;
    }


    /// <summary>
    /// Same lookup; stores the fees access flag and marks the row dirty.
    /// </summary>
    protected void cb_fees_access_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_num = 1;
        if(lbl_contact_family_number.Text != "")
        {
            family_num = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        // ********** Update DataTable **********
        string filter = "FamilyNumber = " + family_num.ToString();
        DataRow[] drs = dt_ContactTable.Select(filter);

        if (drs.Length > 0)
        {
            drs[0]["HasFeesAccess"] = cb_fees_access.Checked;
            drs[0]["IsDirty"] = true;
        }

        SessionContactTable = dt_ContactTable;
    }


    /// <summary>
    /// Stores the description text as typed, including an empty string. A matching row must exist,
    /// since drs[0] is read unchecked.
    /// </summary>
    protected void txt_contact_description_OnTextChanged(object sender, EventArgs e)
    {
        int family_num = 1;
        if(lbl_contact_family_number.Text != "")
        {
            family_num = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        // ********** Update DataTable **********
        string filter = "FamilyNumber = " + family_num.ToString();
        DataRow[] drs = dt_ContactTable.Select(filter);

        drs[0]["Description"] = txt_contact_description.Text;
        drs[0]["IsDirty"] = true;

        SessionContactTable = dt_ContactTable;
    }

    #endregion

    #region-- Student Events --

    #region-- Student Methods --

    /// <summary>
    /// Binds one advisor table to both advisor lists, so the two lists always hold the same choices
    /// for the building.
    /// </summary>
    protected void LoadAdvisors(int building_number)
    {
        DataTable dtTeachers = Student.LoadAdvisors(building_number);

        ddl_advisor.DataTextField = "Teacher";
        ddl_advisor.DataValueField = "TeacherNumber";
        ddl_advisor.DataSource = dtTeachers;
        ddl_advisor.DataBind();

        ddl_advisor2.DataTextField = "Teacher";
        ddl_advisor2.DataValueField = "TeacherNumber";
        ddl_advisor2.DataSource = dtTeachers;
        ddl_advisor2.DataBind();
    }
    #endregion

    #region-- Student Removals Methods --

    /// <summary>
    /// Loads this student's removals from the year-specific Removals table, applies the discipline
    /// privileges, binds the grid and highlights any row that had a concurrency conflict.
    /// </summary>
    protected void LoadRemovals()
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("Removals");
		// The fall year picks which type and reason definitions apply. A definition matches when
		// its start year is NULL or at most this year, and its end year is NULL or at least this
		// year. For 2023, a definition covering 2020 to NULL matches, but one ending in 2022 does
		// not.
		short fall_starting_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		// The inner joins leave out any removal whose type, reason or weapon code has no matching
		// definition. Only the type and reason joins are limited by year.
		DataTable dtRemovals = DataAccess.RunSqlQuerywithDataTable("SELECT r.AutoSequenceID , " +
		"DATE_FORMAT(r.RemovalDate, '%m/%d/%Y') AS RemovalDate , r.BehaviorIncidentNumber , " +
		"r.Type , x1.RemovalTypeDescription , r.Reason , x2.RemovalReasonDescription , r.LengthInDays , r.WeaponType , x3.WeapontypeDescription , " +
		"r.IsUnsafeChoice , (CASE WHEN r.IsUnsafeChoice = 1 THEN 'True' ELSE 'False' END) AS IsUnsafeChoiceDesc , " +
		"DATE_FORMAT(r.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table_name + " r " +
		"JOIN " + static_removal_types_table_name + " x1 ON r.Type = x1.RemovalType " +
		" AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + fall_starting_year.ToString() + ") " +
		" AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + fall_starting_year.ToString() + ") " +
		"JOIN " + static_removal_reasons_table_name + " x2 ON r.Reason = x2.RemovalReason " +
		" AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + fall_starting_year.ToString() + ") " +
		" AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + fall_starting_year.ToString() + ") " +
		"JOIN " + static_weapon_types_table_name + " x3 ON r.WeaponType = x3.WeaponType " +
		"WHERE StuRefNum = " + pStuRefNum + ";");



		// Privilege 3 disables the whole tab, and privilege 2 hides the add, edit and delete
		// controls. Any other value leaves full access. In every case the grid is still bound
		// below.
		if (discipline_Privs == 3)
            tab_panel_removals.Enabled = false;
        else if (discipline_Privs == 2)
        {
            lb_add_removal.Visible = false;
            gv_removals.AutoGenerateEditButton = false;
            gv_removals.AutoGenerateDeleteButton = false;
        }
        
        gv_removals.DataSource = dtRemovals;
        gv_removals.DataBind();

        // -1 means no conflict. Any other value is a row index recorded by
        // gv_removals_RowUpdating, and that row is painted red. The value must be numeric and
        // lower than the row count.
        int concurrency_removals_row = Convert.ToInt32(hdn_concurrency_removals.Value);
        if (concurrency_removals_row >= 0)
        {
            gv_removals.Rows[concurrency_removals_row].BackColor = System.Drawing.Color.Red;
        }

        update_panel_removal.Update();
    }

    /// <summary>
    /// Sets the edit index and reloads first, so the row renders with its edit template before
    /// FindControl looks for its controls.
    /// </summary>
    protected void gv_removals_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gv_removals.EditIndex = e.NewEditIndex;
        LoadRemovals();

        GridViewRow gv_row = gv_removals.Rows[gv_removals.EditIndex];

        TextBox txt_removal_date = (TextBox)gv_row.FindControl("txt_removal_date");
        TextBox txt_behavior_incident_num = (TextBox)gv_row.FindControl("txt_behavior_incident_number");
        TextBox txt_days = (TextBox)gv_row.FindControl("txt_days");

        txt_removal_date.Focus();

        DropDownList ddl_type = (DropDownList)gv_row.FindControl("ddl_type");
        // The stored code comes from the bound record. Setting SelectedValue to a code that is
        // missing from the state list makes ASP.NET throw.
        string type = ((TextBox)gv_row.FindControl("txt_type")).Text;//from original table query, not the dropdown's query
        DataTable dtTypes = NorleTro.Student.LoadRemovalTypesByState(state);

        ddl_type.DataTextField = "text";
        ddl_type.DataValueField = "value";
        ddl_type.DataSource = dtTypes;
        ddl_type.DataBind();
        ddl_type.SelectedValue = type;

        DropDownList ddl_reason = (DropDownList)gv_row.FindControl("ddl_reason");
        string reason = ((TextBox)gv_row.FindControl("txt_reason")).Text;//from original table query, not the dropdown's query
        DataTable dtReasons = NorleTro.Student.LoadRemovalReasonsByState(state);

        ddl_reason.DataTextField = "text";
        ddl_reason.DataValueField = "value";
        ddl_reason.DataSource = dtReasons;
        ddl_reason.DataBind();
        ddl_reason.SelectedValue = reason;

        DropDownList ddl_weapon = (DropDownList)gv_row.FindControl("ddl_weapon");
        string weapon = ((TextBox)gv_row.FindControl("txt_weapon")).Text;//from original table query, not the dropdown's query
        DataTable dtWeapons = NorleTro.Student.LoadRemovalWeaponTypesByState(state);

        ddl_weapon.DataTextField = "text";
        ddl_weapon.DataValueField = "value";
        ddl_weapon.DataSource = dtWeapons;
        ddl_weapon.DataBind();
        ddl_weapon.SelectedValue = weapon;

        CheckBox cb_unsafe_choice = (CheckBox)gv_row.FindControl("cb_unsafe_choice");
        TextBox txt_unsafe_choice = (TextBox)gv_row.FindControl("txt_unsafe_choice");
        // The text is the "True" or "False" produced by the CASE in LoadRemovals, which
        // Convert.ToBoolean accepts.
        cb_unsafe_choice.Checked = Convert.ToBoolean(txt_unsafe_choice.Text);

        string td_ClientID = txt_removal_date.ClientID.ToString();
        string ibn_ClientID = txt_behavior_incident_num.ClientID.ToString();
        string days_ClientID = txt_days.ClientID.ToString();

        // Client IDs are built into the onblur scripts so the browser validates the rendered
        // inputs.
        txt_removal_date.Attributes.Add("onblur", "return IsDate('" + td_ClientID + "');");
        txt_behavior_incident_num.Attributes.Add("onblur", "return IsIntegerTextBox('" + ibn_ClientID + "');");
        txt_days.Attributes.Add("onblur", "return IsDoubleTextBox('" + days_ClientID + "');");
    }

    /// <summary>
    /// Cancels editing a removal. The removal SQL formats UpdateDate as '%c/%e/%Y', so the
    /// 1900-01-01 placeholder written by btn_add_removal_Click shows as "1/1/1900". A row still
    /// showing that date was never saved, so it is deleted instead of being left behind.
    /// </summary>
    protected void gv_removals_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("Removals");

        GridViewRow gv_row = gv_removals.Rows[gv_removals.EditIndex];
        var last_update_check = ((TextBox)gv_row.FindControl("txt_removal_update_date")).Text;
        //if the row only contains the default date, the user may have hit a button and then cancelled
        //the edit, and the record would be orphaned inthe table, thus the default date check
        if (last_update_check.Contains("1/1/1900"))
        {
            int record_number = Convert.ToInt32(((TextBox)gv_row.FindControl("txt_record_number")).Text);
            DataAccess.RunNonQueryTransaction("DELETE FROM " + table_name + " WHERE AutoSequenceID = " + record_number + ";");
        }

        gv_removals.EditIndex = -1;

        LoadRemovals();
    }

    /// <summary>
    /// Deletes the removal with the row's AutoSequenceID and reloads the grid. On failure the
    /// database error details are read into locals, and only an alert is shown to the user.
    /// </summary>
    protected void gv_removals_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("Removals");

        int record_number = Convert.ToInt32(((TextBox)gv_removals.Rows[e.RowIndex].FindControl("txt_record_number")).Text);

        string sql_update = "DELETE FROM " + table_name + " WHERE AutoSequenceID = " + record_number + ";";
        try
        {
            DataAccess.RunNonQueryTransaction(sql_update);

            LoadRemovals();
        }
        catch
        {
            string errorCode = DataAccess_thread_safe.DatabaseErrorCode;
            string errorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
            string errorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
            string databaseStackTrace = DataAccess_thread_safe.DatabaseStackTrace;
            string databaseSource = DataAccess_thread_safe.DatabaseSource;

            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteRemovals", "<script language='javascript'>alert('There was an error while trying to delete this Removal row.  Please see error log file.'); </script>", false);
        }
    }

    /// <summary>
    /// Saves an edited removal only if its UpdateDate on the server still matches the one shown
    /// when the row was loaded.
    /// </summary>
    protected void gv_removals_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("Removals");

        string updateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        GridViewRow gv_row = gv_removals.Rows[e.RowIndex];
        Int64 editedRow = gv_row.RowIndex;
        // Clears any earlier highlight before a new conflict can be recorded.
        hdn_concurrency_removals.Value = "-1";

        string record_number = Convert.ToInt64(((TextBox)gv_row.FindControl("txt_record_number")).Text).ToString();
        string removal_date = ((TextBox)gv_row.FindControl("txt_removal_date")).Text;
        string type = ((DropDownList)gv_row.FindControl("ddl_type")).SelectedValue;
        string reason = ((DropDownList)gv_row.FindControl("ddl_reason")).SelectedValue;
        string length_in_days = ((TextBox)gv_row.FindControl("txt_days")).Text;
        // LengthInDays goes into the SQL unquoted, so any text that is empty or not a number
        // becomes "0". For example, "2.5" stays as it is, while "" and "abc" both become "0".
        if(length_in_days == "")
            length_in_days = "0";
        double length_value;
        if (!double.TryParse(length_in_days, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out length_value))
            length_in_days = "0";
        string behavior_incident_number = ((TextBox)gv_row.FindControl("txt_behavior_incident_number")).Text;
        string weapon_type = ((DropDownList)gv_row.FindControl("ddl_weapon")).SelectedValue;
        bool unsafe_choice = ((CheckBox)gv_row.FindControl("cb_unsafe_choice")).Checked;
        string last_update = ((TextBox)gv_row.FindControl("txt_removal_update_date")).Text;

        removal_date = Common_thread_safe.ReformatDateForMySQL(removal_date);

        // Formats the server value with the same pattern LoadRemovals uses, so the two strings can
        // be compared directly. The record must still exist, because Rows[0] is read unchecked.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table_name + " WHERE AutoSequenceID = " + record_number + ";");
        string server_update = dt.Rows[0]["UpdateDate"].ToString();

        // Writing UpdateDate = NOW() changes the stamp, so any other user still holding the old
        // text gets a conflict on their save. The bool is concatenated as True or False, which
        // MySQL reads as boolean literals.
        if (last_update == server_update)
        {
            removal_date = Common_thread_safe.ReformatDateForMySQL(removal_date);

            string sql_update = "UPDATE " + table_name + " SET " +
            "RemovalDate = '" + MySqlHelper.EscapeString(removal_date ?? "") + "' , BehaviorIncidentNumber = '" + MySqlHelper.EscapeString(behavior_incident_number) + "' , " +
            "Type = '" + MySqlHelper.EscapeString(type) + "' , Reason = '" + MySqlHelper.EscapeString(reason) + "' , " +
            "LengthInDays = " + length_in_days + " , WeaponType = '" + MySqlHelper.EscapeString(weapon_type) + "' , IsUnsafeChoice = " + unsafe_choice + " , UpdateUsername = '" +
            updateUsername + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + record_number + ";";

            DataAccess.RunNonQueryTransaction(sql_update);
        }
        else
        {
            //JavaScript popup
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            // Records the conflicting row, leaves edit mode and reloads. LoadRemovals then paints
            // that row red.
            hdn_concurrency_removals.Value = editedRow.ToString();

            gv_removals.EditIndex = -1;

            LoadRemovals();
            return;
        }

        gv_removals.EditIndex = -1;

        LoadRemovals();
    }

    /// <summary>
    /// Inserts a placeholder removal with default codes and the 1900-01-01 UpdateDate. It then
    /// finds the new row and posts back an Edit command so the row opens in edit mode.
    /// </summary>
    protected void btn_add_removal_Click(object sender, EventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("Removals");

        string updateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string sql_update = "INSERT INTO " + table_name +
        " (StuRefNum, RemovalDate, BehaviorIncidentNumber, Type, Reason," +
        " LengthInDays, WeaponType, IsUnsafeChoice, UpdateUsername, UpdateDate)" +
        " VALUES (" + pStuRefNum + ", Now(), '', 'E', 'N', 0, 'N', 0, '" + updateUsername + "', '1900-01-01')";

        DataAccess.RunNonQueryTransaction(sql_update);

        LoadRemovals();

        //now find the AutoSequenceID that was assigned to the new record (the highest number, but can't count rows since some may aready be deleted)
        Int64 maxRec = -1;
        int editRow = -1;
        string compareRec = "";
        for (int i = 0; i < gv_removals.Rows.Count; i++)
        {
            compareRec = ((TextBox)gv_removals.Rows[i].FindControl("txt_record_number")).Text.ToString();

            if (maxRec < Convert.ToInt32(compareRec))
            {
                maxRec = Convert.ToInt32(compareRec);
                editRow = i;
            }
        }

        // The postback targets the grid by a hard-coded control path. It only reaches the grid
        // while the control sits at that place in the page.
        if (editRow >= 0)
        {
            //clicks on the newly added edit button
            ScriptManager.RegisterStartupScript(this, typeof(Page), "AutoEditScript", "<script language='javascript'>__doPostBack('ctl00$ContentPlaceHolder_main$tab_container1$tab_panel_removals$gv_removals','Edit$" + editRow.ToString() + "');</script>", false);
        }
    }
    #endregion

    #region-- Lunch Number Methods --

    /// <summary>
    /// Shows the first grid column, which holds the delete button, only when sensitive_Privs is 1.
    /// </summary>
    protected void LoadStudentLunchTransactions()
    {
        DataTable dtLunchTrans = Lunch.LoadStudentLunchStatusTransactions(pStuRefNum);

        gv_lunch_trans.Columns[0].Visible = (sensitive_Privs == 1);
        gv_lunch_trans.DataSource = dtLunchTrans;
        gv_lunch_trans.DataBind();

        update_panel_students.Update();
    }

    /// <summary>
    /// Fills the lunch status list from static_lunchstatus, using each code as the value and its
    /// description as the text.
    /// </summary>
    protected void LoadLunchStatus()
    {
        string static_lunchstatus_table_name = "static_lunchstatus";
        DataTable dtLunchStatus = DataAccess.RunSqlQuerywithDataTable("SELECT LunchStatusCode AS value, LunchStatusCodeDescription AS text FROM " + static_lunchstatus_table_name + ";");

        ddl_lunch_status.DataTextField = "text";
        ddl_lunch_status.DataValueField = "value";
        ddl_lunch_status.DataSource = dtLunchStatus;
        ddl_lunch_status.DataBind();

        //remove "A" since it's used in an auto-created transaction in the Export workflow
        ddl_lunch_status.Items.Remove(ddl_lunch_status.Items.FindByValue("A"));
    }

    /// <summary>
    /// Rows flagged as deleted are shown in italics, and their first cell is disabled so they
    /// cannot be deleted again.
    /// </summary>
    protected void gv_lunch_trans_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Check if the current row has been deleted
            CheckBox cb_deleted = (CheckBox)e.Row.FindControl("cb_deleted");

            if (cb_deleted.Checked)
            {
                e.Row.Cells[0].Enabled = false; // Disable the delete button of the row
                e.Row.Font.Italic = true;
            }
        }
    }

    /// <summary>
    /// Soft-deletes a lunch transaction by setting IsBeenDeleted to 1. The row is kept and the
    /// match also requires this student's StuRefNum.
    /// </summary>
    protected void gv_lunch_trans_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        string autoSequenceID = Convert.ToInt64(((TextBox)gv_lunch_trans.Rows[e.RowIndex].FindControl("txt_sequence_id")).Text).ToString();

        string sql_update = "UPDATE " + table_name + " SET IsBeenDeleted = 1 WHERE " +
        "AutoSequenceID = " + autoSequenceID + " AND StuRefNum = " + pStuRefNum + ";";
        DataAccess.RunNonQueryTransaction(sql_update);

        LoadStudentLunchTransactions();
    }
	#endregion

	#region-- Custom Fields Methods --

	/// <summary>
	/// When logged into the district, the custom fields tab is disabled and nothing is loaded.
	/// Otherwise the field definitions listed for the current year are left-joined to this
	/// student's values. Fields with no value still appear, with a null DataField and UpdateDate.
	/// </summary>
	protected void LoadStudentCustomFields()
	{
		if (Lic_Specs.LoggedIntoDistrict())
		{
			tab_panel_custom.Enabled = false;
		}
		else
		{
			tab_panel_custom.Enabled = true;

			string custom_field_table_name = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
			string custom_field_listing_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
			string custom_field_data_table_name = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

			DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , m.ColumnName , m.AdditionalInformation , s.DataField , m.DataType , m.Length , y.IsCurrentYear , y.SortOrder , DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " +
			custom_field_table_name + " m JOIN " + custom_field_listing_table_name + " y ON m.CustomFieldNum = y.CustomFieldNum " +
			"AND y.IsCurrentYear = 1 LEFT JOIN " + custom_field_data_table_name + " s ON s.CustomFieldNum = m.CustomFieldNum " +
			"AND s.StuRefNum = " + pStuRefNum + " ORDER BY y.SortOrder;");

			gv_custom_fields.DataSource = dt;
			gv_custom_fields.DataBind();
		}
		update_panel_custom.Update();
	}

	/// <summary>
	/// Opens a custom field row for editing; reloading first renders the edit template. The stored
	/// data type then decides which input is shown and how long the text may be.
	/// </summary>
	protected void gv_custom_fields_RowEditing(object sender, GridViewEditEventArgs e)
	{
		gv_custom_fields.EditIndex = e.NewEditIndex;
		LoadStudentCustomFields();

		GridViewRow gv_row = gv_custom_fields.Rows[gv_custom_fields.EditIndex];

		TextBox txt_column_value = (TextBox)gv_row.FindControl("txt_column_value");
		string column_value_client_id = txt_column_value.ClientID.ToString();

		DropDownList ddl_custom_field_student_data = (DropDownList)gv_row.FindControl("ddl_custom_field_student_data");

		txt_column_value.Focus();

		PlaceHolder ph_date = (PlaceHolder)gv_row.FindControl("ph_date");
		HiddenField hdn_data_type = (HiddenField)gv_row.FindControl("hdn_data_type");
		string data_type_client_id = hdn_data_type.ClientID.ToString();

		txt_column_value.Attributes.Add("onblur", "return ValidateCustomData('" + column_value_client_id + "', '" + data_type_client_id + "');");

		int data_type = Convert.ToInt32(hdn_data_type.Value);
		switch (data_type)
		{
			// Text fields take their width and maximum length from the field's defined Length.
			// Numeric and date fields are fixed at 10 characters, and date fields also show
			// ph_date.
			case 1: //Text
				int data_length = Convert.ToInt32(((HiddenField)gv_row.FindControl("hdn_data_length")).Value);

				txt_column_value.Columns = data_length;
				txt_column_value.MaxLength = data_length;

				txt_column_value.Visible = true;
				ddl_custom_field_student_data.Visible = false;
				ph_date.Visible = false;
				break;
			case 2:    //Numeric
				txt_column_value.Columns = 10;
				txt_column_value.MaxLength = 10;

				txt_column_value.Visible = true;
				ddl_custom_field_student_data.Visible = false;
				ph_date.Visible = false;
				break;
			case 3:    //Date
				txt_column_value.Columns = 10;
				txt_column_value.MaxLength = 10;

				txt_column_value.Visible = true;
				ddl_custom_field_student_data.Visible = false;
				ph_date.Visible = true;
				break;
			// Type 10 edits through the dropdown, preselected from the stored text. Data types not
			// listed in the switch keep the visibility set in the template.
			case 10:
				ddl_custom_field_student_data.SelectedValue = txt_column_value.Text;

				txt_column_value.Visible = false;
				ddl_custom_field_student_data.Visible = true;
				ph_date.Visible = false;
				break;
		}
	}

	/// <summary>
	/// Leaves edit mode and reloads the custom fields without saving anything.
	/// </summary>
	protected void gv_custom_fields_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
	{
		GridViewRow gv_row = gv_custom_fields.Rows[gv_custom_fields.EditIndex];

		gv_custom_fields.EditIndex = -1;

		LoadStudentCustomFields();
	}

	/// <summary>
	/// Saves a custom field value. Text is passed through StringCleaner, while type 10 takes the
	/// dropdown's value instead.
	/// </summary>
	protected void gv_custom_fields_RowUpdating(object sender, GridViewUpdateEventArgs e)
	{
		string updateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;

		GridViewRow gv_row = gv_custom_fields.Rows[e.RowIndex];
		Int64 editedRow = gv_row.RowIndex;
		hdn_concurrency_custom_fields.Value = "-1";

		string custom_field_number = Convert.ToInt64(((TextBox)gv_row.FindControl("txt_custom_field_number")).Text).ToString();

		string column_value = ((TextBox)gv_row.FindControl("txt_column_value")).Text;
		column_value = GalmeNia.Common_thread_safe.StringCleaner(column_value);

		int data_type = Convert.ToInt32(((HiddenField)gv_row.FindControl("hdn_data_type")).Value);

		DropDownList ddl_custom_field_student_data = (DropDownList)gv_row.FindControl("ddl_custom_field_student_data");
		if (data_type == 10)
			column_value = ddl_custom_field_student_data.SelectedValue;

		string last_update = ((TextBox)gv_row.FindControl("txt_update_date")).Text;
		string custom_field_data_table_name = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

		DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " +
		custom_field_data_table_name + " WHERE CustomFieldNum = " + custom_field_number + " AND StuRefNum = " + pStuRefNum + ";");
		// An existing value is checked for concurrency the same way as removals before it is
		// overwritten.
		if (dt.Rows.Count > 0)
		{
			string server_update = dt.Rows[0]["UpdateDate"].ToString();

			if (last_update == server_update)
			{
				string sql_update = "UPDATE " + custom_field_data_table_name + " SET DataField = '" + MySqlHelper.EscapeString(column_value ?? "") + "' , " +
				"UpdateUsername = '" + updateUsername + "' , UpdateDate = NOW() WHERE " +
				"CustomFieldNum = " + custom_field_number + " AND StuRefNum = " + pStuRefNum + ";";

				DataAccess.RunNonQueryTransaction(sql_update);
			}
			else
			{
				//JavaScript popup
				ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
				// Records the conflicting row index in hdn_concurrency_custom_fields, then leaves
				// edit mode and reloads.
				hdn_concurrency_custom_fields.Value = editedRow.ToString();

				gv_custom_fields.EditIndex = -1;

				LoadStudentCustomFields();
				return;
			}
		}
		else //add new row
		{
			// A field with no stored value gets a new row. The positional VALUES list must match
			// the table's column order: field number, student, value, user, time.
			DataAccess.RunNonQueryTransaction("INSERT INTO " + custom_field_data_table_name + " VALUES(" + custom_field_number +
			", " + pStuRefNum + ", '" + MySqlHelper.EscapeString(column_value ?? "") + "', '" + updateUsername + "', NOW())");
		}

		gv_custom_fields.EditIndex = -1;

		LoadStudentCustomFields();
	}
	#endregion
	#endregion
}
