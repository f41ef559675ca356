/*
 * Drives a student record editor inside a web user control, where each handler reacts to one
 * dropdown, grid or search box and rebinds the controls it affects. Changing the grade filter or
 * the chosen student puts the student ID in Session["studentID"], then runs a fixed sequence of
 * Load calls that refresh every panel, resetting open grid edits first. Custom fields follow an
 * edit, update or cancel cycle in which the formatted UpdateDate shown in the grid is compared
 * with the stored one to catch a change made by another user before writing. The search combo
 * boxes load at most 150 matches on demand from the cleaned text the user types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using System.Web.Configuration;
using AjaxControlToolkit;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;

public partial class controls_student_data_ne : System.Web.UI.UserControl {
	/// <summary>
	/// Finds its sibling controls through the sender's NamingContainer, which is the GridViewRow
	/// holding this dropdown, so it works for whichever row fired. The participation list is
	/// rebound for the chosen category, then fields are enabled or cleared per category: "4" opens
	/// end date and school code and locks participation and tech skills at "0"; "1" opens tech
	/// skills and participation; "0" clears and locks everything. A category outside "0" to "4"
	/// leaves every control's enabled state as it was.
	/// </summary>
	protected void ddlProgramsFactAdd_SelectedIndexChanged(object sender, EventArgs e) {
		DropDownList ddlProgramsFactAdd = (DropDownList)sender;
		string ProgramsFactSelected = ddlProgramsFactAdd.SelectedItem.Value;
		string ProgramsFactRecordTypeCategory = GetProgramsFactRecordTypeCategory(ProgramsFactSelected);
		// The row's parent is the grid's inner table, and that table's NamingContainer is the
		// GridView itself.
		GridViewRow gvrow = (GridViewRow)ddlProgramsFactAdd.NamingContainer; GridView gv = (GridView)gvrow.Parent.NamingContainer;
		int active_index = gvrow.RowIndex;
		DropDownList ddlProgramsFactParticipation = (DropDownList)gv.Rows[active_index].FindControl("ddl_participation");
		// Rebinding happens before the switch so that the SelectedValue = "0" assignments below
		// apply to the new items; each list must contain a "0" item or the assignment throws.
		ddlProgramsFactParticipation.DataSource = LoadProgramsFactParticipation(ProgramsFactRecordTypeCategory);
		ddlProgramsFactParticipation.DataTextField = "description";
		ddlProgramsFactParticipation.DataValueField = "code";
		ddlProgramsFactParticipation.DataBind();
		DropDownList ddlProgramsFactTechSkills = (DropDownList)gv.Rows[active_index].FindControl("ddl_technical_skills");
		TextBox txtProgramsFactEndDate = (TextBox)gv.Rows[active_index].FindControl("txt_end_date");
		TextBox txtProgramsFactSchoolCode = (TextBox)gv.Rows[active_index].FindControl("txt_school_code");
		switch (ProgramsFactRecordTypeCategory) {
			case "1": //CTE
				txtProgramsFactEndDate.Text = "";
				txtProgramsFactEndDate.Enabled = false;
				txtProgramsFactSchoolCode.Text = "";
				txtProgramsFactSchoolCode.Enabled = false;
				ddlProgramsFactTechSkills.Enabled = true;
				ddlProgramsFactParticipation.Enabled = true;
				break;
			case "2": //Coherent Sequence
				txtProgramsFactEndDate.Text = "";
				txtProgramsFactEndDate.Enabled = false;
				txtProgramsFactSchoolCode.Text = "";
				txtProgramsFactSchoolCode.Enabled = false;
				ddlProgramsFactTechSkills.Enabled = false;
				ddlProgramsFactTechSkills.SelectedValue = "0";
				ddlProgramsFactParticipation.Enabled = true;
				break;
			case "3": //College Course
				txtProgramsFactEndDate.Text = "";
				txtProgramsFactEndDate.Enabled = false;
				txtProgramsFactSchoolCode.Text = "";
				txtProgramsFactSchoolCode.Enabled = false;
				ddlProgramsFactTechSkills.Enabled = false;
				ddlProgramsFactTechSkills.SelectedValue = "0";
				ddlProgramsFactParticipation.Enabled = true;
				break;
			case "4": //Dual Credit
				txtProgramsFactEndDate.Enabled = true;
				txtProgramsFactSchoolCode.Enabled = true;
				ddlProgramsFactTechSkills.Enabled = false;
				ddlProgramsFactTechSkills.SelectedValue = "0";
				ddlProgramsFactParticipation.Enabled = false;
				ddlProgramsFactParticipation.SelectedValue = "0";
				break;
			case "0":
				//None Selected, so reset all the boxes.
				txtProgramsFactEndDate.Text = "";
				txtProgramsFactEndDate.Enabled = false;
				txtProgramsFactSchoolCode.Text = "";
				txtProgramsFactSchoolCode.Enabled = false;
				ddlProgramsFactTechSkills.Enabled = false;
				ddlProgramsFactTechSkills.SelectedValue = "0";
				ddlProgramsFactParticipation.Enabled = false;
				ddlProgramsFactParticipation.SelectedValue = "0";
				break;
		}
	}
	protected void LoadStudentLunchTransactions() {
		// The first column shows only when sensitive_Privs equals 1; the Update call pushes the
		// rebound grid out in the partial postback.
		DataTable studentLunchStatusTransactions = SelroTro.Lunch.LoadStudentLunchStatusTransactions(pStuRefNum);
		gv_lunch_trans.Columns[0].Visible = (sensitive_Privs == 1);
		gv_lunch_trans.DataSource = studentLunchStatusTransactions;
		gv_lunch_trans.DataBind();
		update_panel_students.Update();
	}
	protected void LoadLunchStatus() {
		string StaticLunchStatus = "static_lunchstatus";
		// The columns are aliased to value and text so they line up with the DataValueField and
		// DataTextField set below.
		DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LunchStatusCode AS value, LunchStatusCodeDescription AS text FROM " + StaticLunchStatus + ";");
		ddl_lunch_status.DataTextField = "text";
		ddl_lunch_status.DataValueField = "value";
		ddl_lunch_status.DataSource = dataTable;
		ddl_lunch_status.DataBind();
		// Runs after DataBind, because binding replaces the item list and would bring the removed
		// item back.
		ddl_lunch_status.Items.Remove(ddl_lunch_status.Items.FindByValue("A")); //Remove the 'Adult' option.
	}
	/// <summary>
	/// A row whose cb_deleted box is checked shows in italics and has its first cell disabled, so a
	/// row already marked deleted cannot be deleted again from that column.
	/// </summary>
	protected void gv_lunch_trans_OnRowDataBound(object sender, GridViewRowEventArgs e) {
		if (e.Row.RowType == DataControlRowType.DataRow) {
			CheckBox cb_deleted = (CheckBox)e.Row.FindControl("cb_deleted");
			if (cb_deleted.Checked) {
				e.Row.Cells[0].Enabled = false;
				e.Row.Font.Italic = true;
			}
		}
	}
	/// <summary>
	/// Deletes by setting IsBeenDeleted = 1 instead of removing the row, matching both the sequence
	/// ID and pStuRefNum. Hidden text that does not parse as a long returns without any change; a
	/// value such as " 42" parses and is rewritten as "42", so only the parsed number's text goes
	/// into the statement. The grid is reloaded afterward so the row shows as deleted.
	/// </summary>
	protected void gv_lunch_trans_RowDeleting(object sender, GridViewDeleteEventArgs e) {
		string TransTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
		string autoID = ((TextBox)gv_lunch_trans.Rows[e.RowIndex].FindControl("txt_sequence_id")).Text;
		long autoSequenceID;
		if (!long.TryParse(autoID, out autoSequenceID)) {
			return;
		}
		autoID = autoSequenceID.ToString();
		TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + TransTable + " SET IsBeenDeleted = 1 WHERE AutoSequenceID = " + autoID + " AND StuRefNum = " + pStuRefNum + ";");
		LoadStudentLunchTransactions();
	}
	/// <summary>
	/// A district login disables the custom tab without binding it. Otherwise the inner join keeps
	/// only fields listed for the current year, and the LEFT JOIN keeps fields that have no stored
	/// value for this student, with a null DataField and UpdateDate. The UpdateDate format here
	/// must match the one used in gv_custom_fields_RowUpdating, because the two strings are
	/// compared as a concurrency check.
	/// </summary>
	protected void LoadStudentCustomFields() {
		if (Lic_Specs.LoggedIntoDistrict()) {
			tab_panel_custom.Enabled = false;
		}
		else {
			tab_panel_custom.Enabled = true;
			string CF_TableDescriptions = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
			string CF_TableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
			string CF_StudentData = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
			DataTable dataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , m.ColumnName , m.AdditionalInformation , s.DataField , m.DataType , m.Length , y.IsCurrentYear , y.SortOrder , DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + CF_TableDescriptions + " m JOIN " + CF_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 LEFT JOIN " + CF_StudentData + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + pStuRefNum + " ORDER BY y.SortOrder;");
			gv_custom_fields.DataSource = dataTable;
			gv_custom_fields.DataBind();
		}
		update_panel_custom.Update();
	}
	/// <summary>
	/// Sets EditIndex and rebinds first, so the row at that index renders its edit template before
	/// its controls are looked up. An onblur handler is given the client IDs of the value box and
	/// the data type field. Type 1 sizes the box from the stored length, types 2 and 3 use 10
	/// characters (the length of YYYY-MM-DD), type 3 also shows the date placeholder, and type 10
	/// swaps in the dropdown; any other type keeps the template's default visibility.
	/// </summary>
	protected void gv_custom_fields_RowEditing(object sender, GridViewEditEventArgs e) {
		gv_custom_fields.EditIndex = e.NewEditIndex;
		LoadStudentCustomFields();
		GridViewRow row = gv_custom_fields.Rows[gv_custom_fields.EditIndex];
		TextBox txt_column_value = (TextBox)row.FindControl("txt_column_value");
		string txt_column_value_ClientID = txt_column_value.ClientID.ToString();
		DropDownList ddl_custom_field_student_data = (DropDownList)row.FindControl("ddl_custom_field_student_data");
		txt_column_value.Focus();
		PlaceHolder ph_date = (PlaceHolder)row.FindControl("ph_date");
		HiddenField hdn_data_type = (HiddenField)row.FindControl("hdn_data_type");
		string hdn_data_type_ClientID = hdn_data_type.ClientID.ToString();
		txt_column_value.Attributes.Add("onblur", "return ValidateCustomData('" + txt_column_value_ClientID + "', '" + hdn_data_type_ClientID + "');");
		// A non-numeric hidden value makes Convert.ToInt32 throw here.
		int DataType = System.Convert.ToInt32(hdn_data_type.Value);
		switch (DataType) {
			case 1: //Alpha Numeric - Show textbox
				HiddenField hdn_data_length = (HiddenField)row.FindControl("hdn_data_length");
				int data_length = Convert.ToInt32(hdn_data_length.Value);
				txt_column_value.Columns = data_length;
				txt_column_value.MaxLength = data_length;
				txt_column_value.Visible = true;
				ddl_custom_field_student_data.Visible = false;
				ph_date.Visible = false;
				break;
			case 2: //YYYY-MM-DD - Show textbox
				txt_column_value.Columns = 10;
				txt_column_value.MaxLength = 10;
				txt_column_value.Visible = true;
				ddl_custom_field_student_data.Visible = false;
				ph_date.Visible = false;
				break;
			case 3: //UTC Date - Show Calendar
				txt_column_value.Columns = 10;
				txt_column_value.MaxLength = 10;
				txt_column_value.Visible = true;
				ddl_custom_field_student_data.Visible = false;
				ph_date.Visible = true;
				break;
			case 10: //LIST OF VALUES - Show dropdownlist
				// The stored text must match one of the dropdown's values, or setting
				// SelectedValue throws.
				ddl_custom_field_student_data.SelectedValue = txt_column_value.Text;
				txt_column_value.Visible = false;
				ddl_custom_field_student_data.Visible = true;
				ph_date.Visible = false;
				break;
		}
	}
	/// <summary>
	/// Setting EditIndex to -1 and rebinding returns the row to its read-only template without
	/// saving.
	/// </summary>
	protected void gv_custom_fields_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e) {
		GridViewRow row = gv_custom_fields.Rows[gv_custom_fields.EditIndex];
		gv_custom_fields.EditIndex = -1;
		LoadStudentCustomFields();
	}
	/// <summary>
	/// Resets hdn_concurrency_custom_fields to "-1" and sets it to the row index only when a
	/// conflict is found. The value comes from the cleaned text, or from the dropdown for type 10.
	/// If a stored row exists, its formatted UpdateDate must equal the one the grid showed: a save
	/// by another user in between changes the stored stamp through NOW(), so the strings differ and
	/// the edit is abandoned with an alert. If no row exists, a new one is inserted. A number that
	/// does not parse returns and leaves the row in edit mode.
	/// </summary>
	protected void gv_custom_fields_RowUpdating(object sender, GridViewUpdateEventArgs e) {
		// Throws if Session["currUserObject"] is absent or is not a CurrentUserSettings.
		string UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		GridViewRow row = gv_custom_fields.Rows[e.RowIndex];
		long rowID = row.RowIndex;
		hdn_concurrency_custom_fields.Value = "-1";
		string customFieldNum = ((TextBox)row.FindControl("txt_custom_field_number")).Text;
		long customFieldNumber;
		if (!long.TryParse(customFieldNum, out customFieldNumber)) {
			return;
		}
		customFieldNum = customFieldNumber.ToString();
		string txt_column_value = ((TextBox)row.FindControl("txt_column_value")).Text;
		txt_column_value = GalmeNia.Common_thread_safe.StringCleaner(txt_column_value);
		int data_type = System.Convert.ToInt32(((HiddenField)row.FindControl("hdn_data_type")).Value);
		DropDownList ddl_custom_field_student_data = (DropDownList)row.FindControl("ddl_custom_field_student_data");
		if (data_type == 10) { //LIST OF VALUES - Get the value from the dropdown
			txt_column_value = ddl_custom_field_student_data.SelectedValue;
		}
		string updateDate = ((TextBox)row.FindControl("txt_update_date")).Text;
		string CF_StudentData = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + CF_StudentData + " WHERE CustomFieldNum = " + customFieldNum + " AND StuRefNum = " + pStuRefNum + ";");
		if (dt.Rows.Count > 0) {
			string dbDate = dt.Rows[0]["UpdateDate"].ToString();
			if (updateDate == dbDate) { //Everything matches, so do an update on the data.
				ExecuteCustomFieldCommand("UPDATE " + CF_StudentData + " SET DataField = @DataField , UpdateUsername = @UpdateUsername , UpdateDate = NOW() WHERE CustomFieldNum = @CustomFieldNum AND StuRefNum = " + pStuRefNum + ";", txt_column_value, UserName, customFieldNumber);
			}
			else {
				ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
				hdn_concurrency_custom_fields.Value = rowID.ToString();
				gv_custom_fields.EditIndex = -1;
				LoadStudentCustomFields();
				return;
			}
		}
		else {
			// The VALUES list is positional, so the table's columns must run in the order field
			// number, student reference, data, user name, update time.
			ExecuteCustomFieldCommand("INSERT INTO " + CF_StudentData + " VALUES(@CustomFieldNum, " + pStuRefNum + ", @DataField, @UpdateUsername, NOW())", txt_column_value, UserName, customFieldNumber);
		}
		gv_custom_fields.EditIndex = -1;
		LoadStudentCustomFields();
	}
	/// <summary>
	/// Opens its own connection for each call and binds all three parameters every time, since both
	/// the UPDATE and the INSERT refer to each of them by name. The using blocks close the command
	/// and connection even when ExecuteNonQuery throws.
	/// </summary>
	private static void ExecuteCustomFieldCommand(string sql, string dataField, string userName, long customFieldNumber) {
		using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
		using (MySqlCommand cmd = new MySqlCommand(sql, conn)) {
			cmd.Parameters.AddWithValue("@DataField", dataField);
			cmd.Parameters.AddWithValue("@UpdateUsername", userName);
			cmd.Parameters.AddWithValue("@CustomFieldNum", customFieldNumber);
			conn.Open();
			cmd.ExecuteNonQuery();
		}
	}
	/// <summary>
	/// Maps the grade choice to a loader: "All" passes true, true; "All Active" passes true, false;
	/// "All Inactive" passes false, true. A district login uses the district loader and a building
	/// login the building loader. "Adults" loads grade "98" with false, and any other value is
	/// passed through as a grade with true.
	/// </summary>
	protected DataTable LoadStudents(string limit, string expression, string grade) {
		DataTable dt;
		switch (grade) {
			case "All":
				if (Lic_Specs.LoggedIntoDistrict()) {
					dt = NorleTro.Student.LoadStudentNamesDistrict(true, limit, expression, true, true);
				}
				else {
					dt = NorleTro.Student.LoadStudentNamesBuilding(true, limit, expression, true, true);
				}
				break;
			case "All Active":
				if (Lic_Specs.LoggedIntoDistrict()) {
					dt = NorleTro.Student.LoadStudentNamesDistrict(true, limit, expression, true, false);
				}
				else {
					dt = NorleTro.Student.LoadStudentNamesBuilding(true, limit, expression, true, false);
				}
				break;
			case "All Inactive":
				if (Lic_Specs.LoggedIntoDistrict()) {
					dt = NorleTro.Student.LoadStudentNamesDistrict(true, limit, expression, false, true);
				}
				else {
					dt = NorleTro.Student.LoadStudentNamesBuilding(true, limit, expression, false, true);
				}
				break;
			case "Adults":
				dt = NorleTro.Student.LoadStudentNamesByGrade("98", limit, expression, false);
				break;
			default:
				dt = NorleTro.Student.LoadStudentNamesByGrade(grade, limit, expression, true);
				break;
		}
		update_panel_students.Update();
		return dt;
	}
	/// <summary>
	/// Loads on demand as the user types, capped by the "LIMIT 150" text and filtered by the grade
	/// dropdown's current value.
	/// </summary>
	protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
		string MyLimit = "LIMIT " + 150;
		DataTable TextFinds = LoadStudents(MyLimit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);
		wc_students.DataTextField = "FullName";
		wc_students.DataValueField = "StudentID";
		wc_students.DataSource = TextFinds;
		wc_students.DataBind();
	}
	/// <summary>
	/// Same search as the main student box, but always over "All" regardless of the grade filter.
	/// </summary>
	protected void wc_students_contact_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
		string MyLimit = "LIMIT " + 150;
		DataTable TextFinds = LoadStudents(MyLimit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");
		wc_students_contact.DataTextField = "FullName";
		wc_students_contact.DataValueField = "StudentID";
		wc_students_contact.DataSource = TextFinds;
		wc_students_contact.DataBind();
	}
	/// <summary>
	/// When contact type "1" is chosen, drops from the results every FamRefNum that dt_ContactTable
	/// lists with RecordType 1 other than the one in lbl_contact_famrefnum. For example, with
	/// type-1 contacts 10 and 20 and a label of 10, contact 20 is removed and 10 stays. The label
	/// must hold a number or Convert.ToInt64 throws.
	/// </summary>
	protected void wc_contact_names_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
		DataTable dt = TalveLia.Contact.LoadContacts("LIMIT 150", GalmeNia.Common_thread_safe.StringCleaner(e.Text));
		if (ddl_contact_type.SelectedValue == "1") {
			long lngParentFamRefNum = System.Convert.ToInt64(lbl_contact_famrefnum.Text); //FamRefNum
			DataRow[] drEmpRecordFindRows = dt_ContactTable.Select("FamRefNum <> " + lngParentFamRefNum.ToString() + " AND RecordType = 1"); //If records are found
			if (drEmpRecordFindRows.Length != 0) { //Delete the row in the data table before binding it to the dropdownlist
				foreach (DataRow drRow in drEmpRecordFindRows) {
					long lngDelFamRefNum = System.Convert.ToInt64(drRow["FamRefNum"]);
					for (int iRowID = 0; iRowID < dt.Rows.Count; iRowID++) {
						long lngDataFamRefNum = System.Convert.ToInt64(dt.Rows[iRowID]["FamRefNum"]);
						if (lngDelFamRefNum == lngDataFamRefNum) {
							dt.Rows[iRowID].Delete();
						}
					}
					// Committing after each pass removes the rows marked deleted, so the next pass
					// does not read a deleted row, which would throw.
					dt.AcceptChanges();
				}
			}
		}
		wc_contact_names.DataValueField = "FamRefNum";
		wc_contact_names.DataTextField = "ContactName";
		wc_contact_names.DataSource = dt;
		wc_contact_names.DataBind();
	}
	protected void wc_language_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
		// Builds a four-digit suffix from two two-digit years: a year of 2023 gives 23 and 24, so
		// "2324".
		short year = Convert.ToInt16(Session["schoolSpecsYear"]);
		string SQLYear = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
		string RalvoBexDescritors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", SQLYear);
		string MyLimit = "LIMIT " + 150;
		string text = GalmeNia.Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));
		string where = " WHERE (description like '%" + text + "%' or description like '%" + text + "%') " + " AND objectName = 'LanguageDescriptors' ";
		DataTable TextFinds = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT codeValue , description FROM " + RalvoBexDescritors + " " + where + "ORDER BY description " + MyLimit + ";");
		// Appended after the ORDER BY results, this gives an empty-valued "No matching code" item
		// at the end; the table must have exactly two columns in codeValue, description order.
		TextFinds.Rows.Add("", "No matching code");
		if (TextFinds.Rows.Count == 0) {
			wc_language.ToolTip = "If this menu is pretty much empty please use Nebraska > ADVISER > Start Year and in the Tables tab select Update All Descriptors.";
			wc_language.Enabled = false;
		}
		else {
			wc_language.Enabled = true;
			wc_language.DataSource = TextFinds;
			wc_language.DataValueField = "codeValue";
			wc_language.DataTextField = "description";
			try {
				wc_language.DataBind();
			} catch {
				wc_language.SelectedValue = "";
			}
		}
	}
	/// <summary>
	/// Matches the typed text anywhere in either the institution name or the SchoolID, returning at
	/// most 150 rows.
	/// </summary>
	protected void rcb_school_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
		string RalvoBex_static = "static_RalvoBex_schools";
		string MyLimit = " LIMIT " + 150;
		string additionalWhere = "";
		string text = GalmeNia.Common_thread_safe.StringCleaner(Common_thread_safe.StringCleaner(e.Text));
		string where = " WHERE (NameOfInstitution like '%" + text + "%' or SchoolID like '%" + text + "%') ";
		DataTable TextFinds = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT NameOfInstitution , SchoolID FROM " + RalvoBex_static + where + additionalWhere + MyLimit + ";");
		rcb_school.DataTextField = "NameOfInstitution";
		rcb_school.DataValueField = "SchoolID";
		rcb_school.DataSource = TextFinds;
		rcb_school.DataBind();
	}
	/// <summary>
	/// Loads the list for the grade filter and returns the first row's StudentID, or "" if nothing
	/// is found. Empty results fall back: "All" tries adults (grade "98"); "All Active" and "All
	/// Inactive" try adults and then switch the filter to "All" and load everyone. The final filter
	/// value, including a fallback to "All", is saved as a preference under schoolSpecsYear + 1, so
	/// a year of 2023 is stored under 2024.
	/// </summary>
	protected String LoadStudents() {
		DataTable dt;
		switch (ddl_grades.SelectedValue) {
			case "All":
				if (Lic_Specs.LoggedIntoDistrict()) {
					dt = NorleTro.Student.LoadStudentNamesDistrict(true, true, true);
				}
				else {
					dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
				}
				if (dt.Rows.Count == 0) { //Filtered out adults so no one comes up, choose adults then.
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				}
				break;
			case "All Active":
				if (Lic_Specs.LoggedIntoDistrict()) {
					dt = NorleTro.Student.LoadStudentNamesDistrict(true, true, false);
				}
				else {
					dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, false);
				}
				if (dt.Rows.Count == 0) { //Filtered out adults so no one comes up, choose adults then.
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
					if (dt.Rows.Count == 0) { //No adults either, choose all instead.
						ddl_grades.SelectedValue = "All";
						if (Lic_Specs.LoggedIntoDistrict()) {
							dt = NorleTro.Student.LoadStudentNamesDistrict(true, true, true);
						}
						else {
							dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
						}
					}
				}
				break;
			case "All Inactive":
				if (Lic_Specs.LoggedIntoDistrict()) {
					dt = NorleTro.Student.LoadStudentNamesDistrict(true, false, true);
				}
				else {
					dt = NorleTro.Student.LoadStudentNamesBuilding(true, false, true);
				}
				if (dt.Rows.Count == 0) { //Filtered out adults so no one comes up, choose adults then.
					dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
					if (dt.Rows.Count == 0) { //No adults either, choose all instead.
						ddl_grades.SelectedValue = "All";
						if (Lic_Specs.LoggedIntoDistrict()) {
							dt = NorleTro.Student.LoadStudentNamesDistrict(true, true, true);
						}
						else {
							dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
						}
					}
				}
				break;
			case "Adults":
				dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				break;
			default:
				dt = NorleTro.Student.LoadStudentNamesByGrade((string)ddl_grades.SelectedValue, true);
				break;
		}
		PrireTia.Common.SavePreference((Convert.ToInt16(Session["schoolSpecsYear"]) + 1), "DefaultGrades_CurrentGrade", ddl_grades.SelectedValue);
		update_panel_students.Update();
		if (dt.Rows.Count > 0) {
			return dt.Rows[0]["StudentID"].ToString();
		}
		return "";
	}
	/// <summary>
	/// Colours every option by its text and the control itself by the selected grade. Both change
	/// handlers call it because option attributes are not kept in view state and must be applied
	/// again on each postback.
	/// </summary>
	protected void ChangeGradeDropdownColor(string grade) {
		foreach (ListItem li in ddl_grades.Items) {
			switch (li.Text) {
				case "All Active":
					li.Attributes.Add("style", "background-color:#00FFFF"); //Cyan
					break;
				case "All Inactive":
					li.Attributes.Add("style", "background-color:#FF6347"); //Tomato
					break;
				default:
					li.Attributes.Add("style", "background-color:#FFFFFF"); //White
					break;
			}
		}
		switch (grade) {
			case "All Active":
				ddl_grades.BackColor = ColorTranslator.FromHtml("#00FFFF"); //Cyan
				break;
			case "All Inactive":
				ddl_grades.BackColor = ColorTranslator.FromHtml("#FF6347"); //Tomato
				break;
			default:
				ddl_grades.BackColor = ColorTranslator.FromHtml("#FFFFFF"); //White
				break;
		}
	}
	/// <summary>
	/// Picks the first student of the new list, stores it in Session, then refreshes every panel.
	/// StudentOrAdultRecord runs after LoadStudentInfo and reads ddl_student_grade, and
	/// CheckForExistingContactTypes runs after LoadStudentContacts and reads dt_ContactTable. Edit
	/// indexes go back to -1 before their grids reload so no edit row carries over to another
	/// student. When no student is found, "" is stored in Session.
	/// </summary>
	protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e) {
		string student;
		student = LoadStudents();
		wc_students.SelectedValue = student;
		Session["studentID"] = student;
		ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
		LoadStudentInfo();
		StudentOrAdultRecord();
		LoadStudentContacts();
		CheckForExistingContactTypes();
		LoadContact();
		LoadPostGraduateActivity();
		LoadPostGraduateActivityDetermination();
		LoadStudentBusInfo();
		LoadBusInfo();
		DisplayProgramHistory();
		LoadCrisisEvents();
		LoadStudentLunchTransactions();
		LoadEnrollment();
		LoadDigitalEquity();
		LoadSpecialEdHistory();
		LoadServiceHoursForStudent();
		gv_custom_fields.EditIndex = -1;
		LoadStudentCustomFields();
		gv_programs_fact.EditIndex = -1;
		LoadProgramsFact();
		wc_students.Focus();
	}
	/// <summary>
	/// Refreshes the record placeholders and the state reporting building for the newly chosen
	/// grade.
	/// </summary>
	protected void ddl_student_grade_SelectedIndexChanged(object sender, EventArgs e) {
		StudentOrAdultRecord();
		CheckStateReportingBuildingForStudentGrade();
	}
	/// <summary>
	/// Keeps the buildings whose minimum and maximum grade range includes the student's grade.
	/// Exactly one match is selected automatically; with several, an alert appears only if the
	/// current selection is not among them; with none, the user is told to have the buildings'
	/// grade ranges set. For grade 5 with ranges 0 to 5 and 6 to 8, only the first matches and is
	/// selected.
	/// </summary>
	protected void CheckStateReportingBuildingForStudentGrade() {
		MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		string sSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
		string staticBuildingsDescriptors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", sSQLYear);
		DataTable dtBuildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sb.BuildingNumber , sb.DbBuildingNumber , CONCAT(sb.BuildingNumber,' ',sb.BuildingName) AS BuildingName , IFNULL(sb.SchoolId, 0) AS SchoolId , Min_Grade_Level , Max_Grade_Level " + " FROM " + staticBuildingsDescriptors + " sb ;", conn);
		string currentSBBuilding = ddl_state_reporting_building_number.SelectedValue;
		string currentStuGrade = ddl_student_grade.SelectedValue;
		Boolean valueAlreadyExists = false;
		// The grade is inserted as a bare number, so an empty grade value makes the filter
		// expression invalid and Select throws.
		string expression = "Min_Grade_Level <= " + currentStuGrade + " AND Max_Grade_Level >= " + currentStuGrade;
		DataRow[] sbBuildings = dtBuildings.Select(expression);
		if (sbBuildings.Length == 1) {
			ddl_state_reporting_building_number.SelectedValue = sbBuildings[0]["BuildingNumber"].ToString();
		}
		else if (sbBuildings.Length > 1) {
			foreach (DataRow row in sbBuildings) {
				if (row["BuildingNumber"].ToString() == currentSBBuilding) {
					valueAlreadyExists = true;
					break;
				}
			}
			if (valueAlreadyExists == false) {
				ScriptManager.RegisterClientScriptBlock(update_panel_students, this.GetType(), "selectStateReportingBuilding", "<script language='javascript'>alert('Please specify an appropriate State Reporting Building for the student.'); </script>", false);
			}
		}
		else {
			ScriptManager.RegisterClientScriptBlock(update_panel_students, this.GetType(), "needBuildingSettingsEdits", "<script language='javascript'>alert('Please contact zenretix support to get your buildings edited for minimum and maximum grade levels.'); </script>", false);
		}
	}
	/// <summary>
	/// Grade "98" shows only the adult placeholder and grade "0" shows only the student
	/// placeholder; any other grade, such as "3", hides both.
	/// </summary>
	protected void StudentOrAdultRecord() {
		if (ddl_student_grade.SelectedValue != "98") { //If grade level isn't 98 (Adults).
			ph_adult_record.Visible = false;
			ph_student_record.Visible = false;
			if (ddl_student_grade.SelectedValue == "0") { //0 - Pre-k
				ph_adult_record.Visible = false;
				ph_student_record.Visible = true;
			}
			else {
				ph_adult_record.Visible = false;
				ph_student_record.Visible = false;
			}
		}
		else {
			ph_adult_record.Visible = true;
			ph_student_record.Visible = false;
		}
	}
	/// <summary>
	/// The year is schoolSpecsYear + 1, and the hidden flag records "1" or "0" depending on whether
	/// HasBuildingMoveUpOccurred reports a move-up for the chosen building in that year.
	/// </summary>
	protected void ddl_zenretix_building_number_SelectedIndexChanged(object sender, EventArgs e) {
		short DbYear = Convert.ToInt16(Convert.ToInt16(Session["schoolSpecsYear"]) + 1);
		short BuildingNumber = Convert.ToInt16(ddl_zenretix_building_number.SelectedValue);
		LoadAdvisors(BuildingNumber); //Reload advisors in building they enrolled in.
		if (SqlGenericFunctions.HasBuildingMoveUpOccurred(BuildingNumber, DbYear) == true) {
			hdn_BuildingHasBeenMovedUp.Value = "1";
		}
		else {
			hdn_BuildingHasBeenMovedUp.Value = "0";
		}
	}
	/// <summary>
	/// Removes types 7 and 8 from the choices once the student already has a contact of that record
	/// type, so neither type can be chosen a second time.
	/// </summary>
	protected void CheckForExistingContactTypes() {
		if (dt_ContactTable.Select("RecordType = 7").Length != 0) {
			ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("7")); //Remove - "ZENRETIX Employee Contact Record"
		}
		if (dt_ContactTable.Select("RecordType = 8").Length != 0) {
			ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8")); //Remove - "NUCIRC Employee Contact Record"
		}
	}
	/// <summary>
	/// A non-empty choice is stored in Session and the typed text cleared. An empty one restores
	/// the selection from Session, which throws if Session["studentID"] is absent. The refresh then
	/// matches the grade handler, with LoadContactTypes run before contacts load and
	/// LoadOldAddresses added. Afterward, when lbl_contact_famrefnum is not "0", the two contact
	/// combo boxes are pre-selected from that label and txt_student_id.
	/// </summary>
	protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e) {
		string student;
		student = wc_students.SelectedValue;
		ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
		if (student != "") {
			Session["studentID"] = student;
			wc_students.Text = "";
			wc_students.Focus();
		}
		else {
			wc_students.SelectedValue = Session["studentID"].ToString();
			wc_students.Focus();
		}
		LoadStudentInfo();
		StudentOrAdultRecord();
		LoadContactTypes();
		LoadStudentContacts();
		CheckForExistingContactTypes();
		LoadContact();
		LoadOldAddresses();
		LoadPostGraduateActivity();
		LoadPostGraduateActivityDetermination();
		LoadStudentBusInfo();
		LoadBusInfo();
		DisplayProgramHistory();
		LoadCrisisEvents();
		LoadStudentLunchTransactions();
		LoadEnrollment();
		LoadDigitalEquity();
		LoadSpecialEdHistory();
		LoadServiceHoursForStudent();
		gv_custom_fields.EditIndex = -1;
		LoadStudentCustomFields();
		gv_programs_fact.EditIndex = -1;
		LoadProgramsFact();
		string lngRefNum = lbl_contact_famrefnum.Text;
		string studentNum = txt_student_id.Text;
		if (lngRefNum != "0") {
			wc_contact_names.SelectedValue = lngRefNum;
			wc_students_contact.SelectedValue = studentNum;
		}
		wc_students.Focus();
	}
}
