/*
 * Handles the edit, cancel, update and data-binding events of the ia, ne and wi state-specific
 * section grids on the course edit page, plus two small helpers. Each update handler reads the
 * edited controls and the hidden labels that hold each row's values as they were rendered. It then
 * re-reads the stored section row and writes only when those hidden values still match the
 * database, as an optimistic concurrency check. Every path that finishes an edit, conflicts or
 * cancels calls LoadCourseSections to rebind the grids. All SQL is built as text, with string
 * values passed through SqlLiteral.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ionic.Zip;
using TelmeLio;
using PrireTia;
using Telerik.Web.UI;

public partial class edit_course_data : System.Web.UI.Page {


	/// <summary>
	/// Saves an edited ia row. The update runs only when the four hidden labels (delivery method,
	/// institution, origination, FTE) equal the values just read from the database; otherwise a
	/// conflict alert is shown and the grid is reloaded.
	/// </summary>
	protected void gv_state_specific_sections_ia_RowUpdating(object sender, GridViewUpdateEventArgs e) {

		// The same year- and building-specific table name is used for the concurrency read and the
		// write, so both touch the same row set.
		string year_building_number_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string vCourseNumber = this.pCourseNumber;

		//Get values from the GridView row being saved...
		GridViewRow gridview_row = gv_state_specific_sections_ia.Rows[e.RowIndex];
		string vSectionID = ((System.Web.UI.WebControls.TextBox)gridview_row.FindControl("txt_section_id")).Text;
		long gridview_row_index_value = gridview_row.RowIndex;
		// Resets this grid's row marker to -1 before any outcome is decided.
		hdn_concurrency_grid_row_iowa_specific_sections.Value = "-1";

		string vInstitutionProviding = ((System.Web.UI.WebControls.TextBox)gridview_row.FindControl("txt_institution_providing")).Text;
		float number_divided_by_a_thousand = (float)Convert.ToDouble(((System.Web.UI.WebControls.TextBox)gridview_row.FindControl("txt_fte")).Text) * (float)Convert.ToDouble(1000.0);
		// This value goes into the UPDATE unquoted, as a number.
		string vFteForSupplementalWeighting = number_divided_by_a_thousand.ToString();
		string vOrigination = ((System.Web.UI.WebControls.DropDownList)gridview_row.FindControl("ddl_origination")).SelectedValue;
		// The hidden labels carry the values from when the row was rendered; they are compared
		// with the fresh database values below.
		string vHiddenOrigination = ((System.Web.UI.WebControls.Label)gridview_row.FindControl("lbl_origination_hidden")).Text;
		string vDeliveryModel = ((System.Web.UI.WebControls.DropDownList)gridview_row.FindControl("ddl_delivery_method")).SelectedValue;
		string vHiddenDeliveryModel = ((System.Web.UI.WebControls.Label)gridview_row.FindControl("lbl_delivery_method_hidden")).Text;
		string vHiddenInstitutionProviding = ((System.Web.UI.WebControls.Label)gridview_row.FindControl("lbl_institution_providing_hidden")).Text;
		string vHiddenFteForSupplementalWeighting = ((System.Web.UI.WebControls.Label)gridview_row.FindControl("lbl_fte_hidden")).Text;

		//Get current database info for concurrency check..
		DataTable dtCourseTable = DataAccess.RunSqlQuerywithDataTable(
			"SELECT DeliveryMethod , InstitutionProviding , Origination , FteForSupplementalWeighting " +
			"FROM " + year_building_number_tablename + " " +
			"WHERE CourseNum = " + SqlLiteral(vCourseNumber) + " AND SectionID = " + SqlLiteral(vSectionID) + ";"
		);

		// Rows[0] assumes the course/section row exists. An empty result throws here, outside the
		// try block.
		string vActualDeliveryModel = dtCourseTable.Rows[0]["DeliveryMethod"].ToString();
		string vActualInstitutionProviding = dtCourseTable.Rows[0]["InstitutionProviding"].ToString();
		string vActualOrigination = dtCourseTable.Rows[0]["Origination"].ToString();
		// Reverses the scaling for comparison: stored 500 becomes 0.5, then "0.500" with N3. The
		// hidden FTE label must hold the same three-decimal text in the current culture, or the
		// check reports a conflict.
		float fltActualFteForSupplementalWeighting = (float)Convert.ToDouble(dtCourseTable.Rows[0]["FteForSupplementalWeighting"].ToString()) / 1000f;
		string vActualFteForSupplementalWeighting = fltActualFteForSupplementalWeighting.ToString("N3");

		//if they haven't changed, do the update
		if (
			(vHiddenDeliveryModel == vActualDeliveryModel) &&
			(vHiddenInstitutionProviding == vActualInstitutionProviding) &&
			(vHiddenFteForSupplementalWeighting == vActualFteForSupplementalWeighting) &&
			(vHiddenOrigination == vActualOrigination)

		) {
			//record is unchanged, so write the info..
			string vQuery = "UPDATE " + year_building_number_tablename + " SET DeliveryMethod = " + SqlLiteral(vDeliveryModel)
				+ " , InstitutionProviding = " + SqlLiteral(vInstitutionProviding)
				+ " , Origination = " + SqlLiteral(vOrigination)
				+ " , FteForSupplementalWeighting = " + vFteForSupplementalWeighting
				+ " WHERE CourseNum = " + SqlLiteral(vCourseNumber) + " AND SectionID = " + SqlLiteral(vSectionID) + ";";

			// Only the write and the event inserts are guarded. On any exception the user gets a
			// generic alert and the method returns before EditIndex is reset, so the row stays in
			// edit mode.
			try {
				DataAccess.RunNonQueryTransaction(vQuery);

				// SIF events are queued only after the update call returns: one course-level event
				// and two section-level events, for section info and section mark info.
				if (Lic_Specs.IsSIFEnabledClient())
				{
					PrireTia.Common.Insert_SIF_Course_Event(vCourseNumber, "UPDATE", "SchoolCourseInfo", "A", "Update Course");
					PrireTia.Common.Insert_SIF_Course_Section_Event(vCourseNumber, vSectionID, "CHANGE", "SectionInfo", "A", "Update Course Section - State Specific Sections tab");
					PrireTia.Common.Insert_SIF_Course_Section_Event(vCourseNumber, vSectionID, "CHANGE", "SectionMarkInfo", "A", "Update Course Section - State Specific Sections tab");
				}
				
			}
			catch {
				// A fixed script key is used, so a second registration under the same key in one
				// request is not added again.
				ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
				return;
			}



		} else {   //record was changed by someone else, so abort --- show a message and display the new record..

			// On conflict the alert is registered, the grids are rebound so current values show,
			// and the method returns before the normal exit below.
			ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
			hdn_concurrency_grid_row_sections.Value = gridview_row_index_value.ToString();
			gv_sections.EditIndex = -1;
			LoadCourseSections();
			return;

		}




		// On success the grid leaves edit mode, and the rebind shows the saved values.
		gv_state_specific_sections_ia.EditIndex = -1;
		LoadCourseSections();

	}



	/// <summary>
	/// Rows with no data item, such as the header and footer, return immediately.
	/// </summary>
	protected void gv_state_specific_sections_ia_RowDataBound(object sender, GridViewRowEventArgs e) {

		var domDataItem = e.Row.DataItem;
		if (domDataItem == null) {
			return;
		}

	}


	/// <summary>
	/// Puts an ne row into edit mode. The order matters: EditIndex is set and the grid is rebound
	/// first, so the edit template's controls exist before the dropdowns are filled and
	/// preselected. Anything filled before the rebind would be replaced.
	/// </summary>
	protected void gv_state_specific_sections_ne_RowEditing(object sender, GridViewEditEventArgs e) {

		//Set the edit index.
		gv_state_specific_sections_ne.EditIndex = e.NewEditIndex;

		//Bind data to the GridView control.
		LoadCourseSections();


		// EditIndex is a position within the rows currently bound, so it indexes Rows directly.
		GridViewRow gridview_row = gv_state_specific_sections_ne.Rows[gv_state_specific_sections_ne.EditIndex];
		//// Course Delivery Model
		DropDownList ddlDeliveryModel = (DropDownList)gridview_row.FindControl("ddl_delivery_model");
		DataTable dtDeliveryModel = LoadDeliveryModel();
		ddlDeliveryModel.DataSource = dtDeliveryModel;
		ddlDeliveryModel.DataTextField = "CourseDescription";
		ddlDeliveryModel.DataValueField = "CourseCode";
		ddlDeliveryModel.DataBind();

		//// Dual Credit
		DropDownList ddlDualCredit = (DropDownList)gridview_row.FindControl("ddl_dual_credit");
		// "NE" selects this grid's dual-credit code list; the wi grid passes "WI" to the same
		// loader.
		DataTable dtDualCredit = LoadDualEnrollmentCredit("NE");
		ddlDualCredit.DataSource = dtDualCredit;
		ddlDualCredit.DataTextField = "CreditDescription";
		ddlDualCredit.DataValueField = "CreditCode";
		ddlDualCredit.DataBind();
		Label lblDualCredit = (Label)gridview_row.FindControl("lbl_dual_credit_hidden");
		// Restores the stored code from the hidden label. A code missing from the bound list makes
		// DropDownList throw ArgumentOutOfRangeException.
		ddlDualCredit.SelectedValue = lblDualCredit.Text;


		//Add onblur Javascript
		TextBox cntControllingDistrict = (TextBox)gridview_row.FindControl("txt_controlling_district");
		String cntControllingDistrictID = cntControllingDistrict.ClientID.ToString();
		// The rendered ClientID is passed so the client-side validator can find this text box in
		// the page.
		cntControllingDistrict.Attributes.Add("onblur", "return ValidateControllingDistrict('" + cntControllingDistrictID + "');");

		// Course Instruction Minutes
		TextBox txt_instruction_time_planned = (TextBox)gridview_row.FindControl("txt_instruction_time_planned");
		String cntInstructionMinutes = txt_instruction_time_planned.ClientID.ToString();
		txt_instruction_time_planned.Attributes.Add("onblur", "return ValidateInstructionMinutes('" + cntInstructionMinutes + "');");

		// Courses Count For Instructional Units (Detail Status)
		TextBox cb_counts_for_instructional_units_edit = (TextBox)gridview_row.FindControl("txt_counts_for_instructional_units"); 
		CheckBox cbCountsForInstructionalUnits = (CheckBox)gridview_row.FindControl("cb_counts_for_instructional_units");
		// The text box holds the stored flag as text. Convert.ToBoolean accepts "True" or "False"
		// in any case; empty or other text throws FormatException.
		cbCountsForInstructionalUnits.Checked = System.Convert.ToBoolean(cb_counts_for_instructional_units_edit.Text);

	}


	/// <summary>
	/// Leaves edit mode without saving; the rebind discards whatever was typed.
	/// </summary>
	protected void gv_state_specific_sections_ne_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e) {
		// Set the edit index.
		gv_state_specific_sections_ne.EditIndex = -1;

		LoadCourseSections();
	}


	/// <summary>
	/// Saves an edited ne row using the same optimistic check as the ia handler, here over five
	/// values: delivery model, dual credit, controlling district, instruction minutes and the
	/// counts-for-instructional-units flag.
	/// </summary>
	protected void gv_state_specific_sections_ne_RowUpdating(object sender, GridViewUpdateEventArgs e) {

		string year_building_number_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string vCourseNumber = this.pCourseNumber;

		//Get values from the GridView row being saved...
		GridViewRow gridview_row = gv_state_specific_sections_ne.Rows[e.RowIndex];
		string vSectionID = ((System.Web.UI.WebControls.TextBox)gridview_row.FindControl("txt_section_id")).Text;
		long gridview_row_index_value = gridview_row.RowIndex;
		// Resets this grid's row marker to -1 before any outcome is decided.
		hdn_concurrency_grid_row_nebraska_specific_sections.Value = "-1";

		string vDeliveryModel = ((System.Web.UI.WebControls.DropDownList)gridview_row.FindControl("ddl_delivery_model")).SelectedValue;
		string vDualCredit = ((System.Web.UI.WebControls.DropDownList)gridview_row.FindControl("ddl_dual_credit")).SelectedValue;
		string vControllingDistrict = ((System.Web.UI.WebControls.TextBox)gridview_row.FindControl("txt_controlling_district")).Text;
		string vInstructionMinutes = ((System.Web.UI.WebControls.TextBox)gridview_row.FindControl("txt_instruction_time_planned")).Text;
		bool cb_counts_for_instructional_units = ((System.Web.UI.WebControls.CheckBox)gridview_row.FindControl("cb_counts_for_instructional_units")).Checked;

		string vHiddenDeliveryModel = ((System.Web.UI.WebControls.Label)gridview_row.FindControl("lbl_delivery_model_hidden")).Text;
		string vHiddenDualCredit = ((System.Web.UI.WebControls.Label)gridview_row.FindControl("lbl_dual_credit_hidden")).Text;
		string vHiddenControllingDistrict_NE = ((System.Web.UI.WebControls.Label)gridview_row.FindControl("lbl_controlling_district_hidden")).Text;
		string vHiddenInstructionMinutes_NE = ((System.Web.UI.WebControls.Label)gridview_row.FindControl("lbl_instruction_time_planned_hidden")).Text;
		// The concurrency value for the instructional-units flag comes from the row's text box,
		// not a label, and is compared as text with the database value.
		string sActiveDetailStatus = ((System.Web.UI.WebControls.TextBox)gridview_row.FindControl("txt_counts_for_instructional_units")).Text;

		//Get current database info for concurrency check..
		DataTable dtCourseTable = DataAccess.RunSqlQuerywithDataTable(
			"SELECT ControllingDistrict , DeliveryModel , DualCredit , InstructionMinutesPerTerm , CountsForInstructionalUnits " +
			"FROM " + year_building_number_tablename + " " +
			"WHERE CourseNum = " + SqlLiteral(vCourseNumber) + " AND SectionID = " + SqlLiteral(vSectionID) + ";"
		);

		// Rows[0] assumes the section row exists; an empty result throws outside the try block.
		string vActualDeliveryModel = dtCourseTable.Rows[0]["DeliveryModel"].ToString();
		string vActualDualCredit = dtCourseTable.Rows[0]["DualCredit"].ToString();
		string vActualControllingDistrict = dtCourseTable.Rows[0]["ControllingDistrict"].ToString();
		string vActualInstructionMinutes = dtCourseTable.Rows[0]["InstructionMinutesPerTerm"].ToString();
		// ToString of the stored flag must match the text box text exactly, for example "True" on
		// both sides, or a conflict is reported.
		string vActualCountsForInstructionalUnits = dtCourseTable.Rows[0]["CountsForInstructionalUnits"].ToString();

		//if they haven't changed, do the update
		if (
			(vHiddenDeliveryModel == vActualDeliveryModel) &&
			(vHiddenDualCredit == vActualDualCredit) &&
			(vHiddenControllingDistrict_NE == vActualControllingDistrict) &&
			(vHiddenInstructionMinutes_NE == vActualInstructionMinutes) &&
			(sActiveDetailStatus == vActualCountsForInstructionalUnits)

		) {
			//record is unchanged, so write the info..
			string vFokusSetInstructionMinutesOverrideFlag_if_SetOfValuesChanged = "";

			// The manual-override flag is written only when the minutes differ from the stored
			// value. "1" means the default was chosen, giving override 0; any other new value
			// gives override 1. For example, stored "180" and entered "1" yields ",
			// InstructionMinutesPerTermManualOverride = 0 ". Unchanged minutes leave the clause
			// empty and the flag untouched.
			if (vInstructionMinutes != vActualInstructionMinutes) {
				if (vInstructionMinutes == "1") {
					//they specified the default instruction minutes
					vFokusSetInstructionMinutesOverrideFlag_if_SetOfValuesChanged = ", InstructionMinutesPerTermManualOverride = 0 ";
				} else {
					//they specified manual instruction minutes
					vFokusSetInstructionMinutesOverrideFlag_if_SetOfValuesChanged = ", InstructionMinutesPerTermManualOverride = 1 ";
				}
			}




			// bool.ToString yields "True" or "False", which MySQL reads as TRUE or FALSE. The
			// optional override clause is appended just before the WHERE.
			string vQuery = "UPDATE " + year_building_number_tablename + " SET DualCredit = " + SqlLiteral(vDualCredit) + " , DeliveryModel = " + SqlLiteral(vDeliveryModel) + " , ControllingDistrict = " + SqlLiteral(vControllingDistrict) + " , InstructionMinutesPerTerm = " + SqlLiteral(vInstructionMinutes) +
				", CountsForInstructionalUnits = " + cb_counts_for_instructional_units.ToString() +
				vFokusSetInstructionMinutesOverrideFlag_if_SetOfValuesChanged +
				" WHERE CourseNum = " + SqlLiteral(vCourseNumber) + " AND SectionID = " + SqlLiteral(vSectionID) + ";";
			try {
				DataAccess.RunNonQueryTransaction(vQuery);


				// Real-time logging runs only after the update call has returned. A failure while
				// building or sending the event lands in the same catch and shows the generic
				// alert, even though the update already ran.
				if (Lic_Specs.IsRalvoBexRealTimeEnabledClient()) {

					MySql.Data.MySqlClient.MySqlConnection mysqlcon_real_time_ralvobex = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
					short vSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
					// Builds a four-digit school-year id from the fall year and the next year. For
					// example, 2024 gives "2425", and 2099 gives "9900" because 2100 % 100 is 0.
					string syid = string.Format("{0:00}{1:00}", vSchoolYear % 100, (vSchoolYear + 1) % 100);

					string vPerformingUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
					string vBuildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

					// The new connection, the building number and the acting user's name go to the
					// real-time course-section event, along with the year id.
					PrinoTec.RalvoBexEvents.LogRalvoBexCourseSectionEvent_realTime(mysqlcon_real_time_ralvobex, "UPDATE", "CourseSection", true, vCourseNumber, vSectionID, vBuildingNum, vPerformingUsername, syid, "Edit Course Data (update section state specific): ");

				}



			}
			catch {
				ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
				return;
			}



		} else {   //record was changed by someone else, so abort --- show a message and display the new record..

			// On conflict the alert is shown, the grids are rebound, and the method returns before
			// the normal exit.
			ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
			hdn_concurrency_grid_row_sections.Value = gridview_row_index_value.ToString();
			gv_sections.EditIndex = -1;
			LoadCourseSections();
			return;
		}




		// On success the grid leaves edit mode and is rebound.
		gv_state_specific_sections_ne.EditIndex = -1;
		LoadCourseSections();
	}



	/// <summary>
	/// Per ne row binding: sets the optional column's visibility and hides the instructional-units
	/// controls for sections that already have students.
	/// </summary>
	protected void gv_state_specific_sections_ne_RowDataBound(object sender, GridViewRowEventArgs e) {

		var domDataItem = e.Row.DataItem;
		if (domDataItem == null) {
			return;
		}

		short vSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		// Column 7 shows only when the session year is 2024 or later and the application takes
		// part in the named beta test. It is set again on every bound row, with the same result
		// each time.
		gv_state_specific_sections_ne.Columns[7].Visible = vSchoolYear >= 2024 && BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-8305");


		if (e.Row.RowType == DataControlRowType.DataRow) {

			string vCourseNumber = this.pCourseNumber;
			string vSectionID  = ((System.Web.UI.WebControls.Label)e.Row.FindControl("lbl_section")).Text;

			// PROD-16629 - Disable "Counts for Instructional Units" if in course section is associated as an Instructional Unit in Student Schedule
			int vBuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
			// Runs one student lookup per bound data row; only the row count is used.
			int StudentCount = GetStudentsInSection(vBuildingNum, vCourseNumber, vSectionID).Rows.Count;

			System.Web.UI.WebControls.Label lbl_counts_for_instructional_units = (System.Web.UI.WebControls.Label)e.Row.FindControl("lbl_counts_for_instructional_units");
			// FindControl returns null when the row's current template lacks the control, so each
			// control is checked. Both show only when no student is in the section; for example, 3
			// students hides them.
			if (lbl_counts_for_instructional_units != null) { lbl_counts_for_instructional_units.Visible = (StudentCount == 0) ; }
			CheckBox cb_counts_for_instructional_units_edit = (CheckBox)e.Row.FindControl("cb_counts_for_instructional_units");
			if (cb_counts_for_instructional_units_edit != null) { cb_counts_for_instructional_units_edit.Visible = (StudentCount == 0); }

		}

	}





	/// <summary>
	/// Puts a wi row into edit mode. As in the ne handler, the grid is rebound first, then lookup
	/// lists are filled and selections restored from hidden labels. The program combo that is used
	/// depends on the session school year.
	/// </summary>
	protected void gv_state_specific_sections_wi_RowEditing(object sender, GridViewEditEventArgs e) {

		//Set the edit index.
		gv_state_specific_sections_wi.EditIndex = e.NewEditIndex;

		//Bind data to the GridView control.
		LoadCourseSections();


		GridViewRow gridview_row = gv_state_specific_sections_wi.Rows[gv_state_specific_sections_wi.EditIndex];

		string vCourseNumber = this.pCourseNumber;
		// The section id, together with the course number, scopes the program lookup below.
		string vSectionID = ((System.Web.UI.WebControls.TextBox)gridview_row.FindControl("txt_section_id")).Text;

		//// Section Classroom (type of)
		DropDownList ddlClassroom = (DropDownList)gridview_row.FindControl("ddl_classroom_type");
		DataTable dtClassroom = LoadClassroomType();
		ddlClassroom.DataSource = dtClassroom;
		ddlClassroom.DataTextField = "ClassroomDescription";
		ddlClassroom.DataValueField = "ClassroomCode";
		ddlClassroom.DataBind();
		Label lblClassroom = (Label)gridview_row.FindControl("lbl_classroom_type_hidden");
		// Restores the stored classroom code; a code missing from the list throws.
		ddlClassroom.SelectedValue = lblClassroom.Text;

		//// Dual Credit
		DropDownList ddlDualCreditWi = (DropDownList)gridview_row.FindControl("ddl_dual_enroll_credit");
		DataTable dtDualCreditWi = LoadDualEnrollmentCredit("WI");
		ddlDualCreditWi.DataSource = dtDualCreditWi;
		ddlDualCreditWi.DataTextField = "CreditDescription";
		ddlDualCreditWi.DataValueField = "CreditCode";
		ddlDualCreditWi.DataBind();
		Label lblDualCrediWi = (Label)gridview_row.FindControl("lbl_dual_enroll_credit_hidden");
		ddlDualCreditWi.SelectedValue = lblDualCrediWi.Text;

		// Programs
		short vSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		RadComboBox rcbProgramsWi = (RadComboBox)gridview_row.FindControl("rcb_programs_wi");
		RadComboBox rcb_program_wi = (RadComboBox)gridview_row.FindControl("rcb_program_wi");
		DataTable dtProgramsWi = LoadProgramsList_WI();
		short vBuilingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		string vCourseProgramsTablename = "courseSectionPrograms";

		// Existing program codes for this section, aliased as value and text so they match the
		// list's field names.
		DataTable cspTable = DataAccess.RunSqlQuerywithDataTable(
				"SELECT ProgramCode AS value, ProgramCode AS text, ProgramCode FROM " + vCourseProgramsTablename + " " +
				"WHERE YearAsOfFall = " + vSchoolYear.ToString() + " " +
				"AND DbBuildingNumber = " + vBuilingNumber.ToString() + " " +
				"AND CourseNum = " + SqlLiteral(vCourseNumber) + " " +
				"AND SectionID = " + SqlLiteral(vSectionID) + ";"
			);
		// Years 2021 through 2025 use the multi-check combo: each listed program is checked when
		// its code is among the section's stored codes. Before 2021 neither program combo is
		// bound.
		if (vSchoolYear >= 2021 && vSchoolYear < 2026) {
			rcbProgramsWi.DataTextField = "text";
			rcbProgramsWi.DataValueField = "value";
			rcbProgramsWi.DataSource = dtProgramsWi;
			rcbProgramsWi.DataBind();

			foreach (RadComboBoxItem control_item in rcbProgramsWi.Items) {
				string vOptionValue = control_item.Value;
				// Each list value becomes a quoted DataTable.Select filter on ProgramCode.
				DataRow[] found_rows = cspTable.Select("ProgramCode='" + vOptionValue + "'");

				control_item.Checked = (found_rows.Length > 0);
			}
		} else if (vSchoolYear >= 2026) {
			// From 2026 the single-choice combo is used, with a "Not Specified" entry that has an
			// empty value added after binding.
			rcb_program_wi.DataTextField = "text";
			rcb_program_wi.DataValueField = "value";
			rcb_program_wi.DataSource = dtProgramsWi;
			rcb_program_wi.DataBind();
			RadComboBoxItem dummyEntry = new RadComboBoxItem();
			dummyEntry.Text = "Not Specified";
			dummyEntry.Value = "";
			rcb_program_wi.Items.Add(dummyEntry);

			// Three cases follow: no stored program, exactly one, or more than one.
			if (cspTable.Rows.Count > 0) {
				string vPrimarySelection = cspTable.Rows[0]["value"].ToString();
				// With two or more stored codes, a "Multiple" placeholder is added and selected
				// instead of picking one of them.
				if (cspTable.Rows.Count > 1) {
					//only one program is allowed per course section
					RadComboBoxItem msgEntry = new RadComboBoxItem();
					msgEntry.Text = "Multiple programs per course section is not permitted.";
					msgEntry.Value = "Multiple";
					rcb_program_wi.Items.Add(msgEntry);
					rcb_program_wi.SelectedValue = "Multiple";
				} else {
					// If selecting the single stored code fails, an entry marked invalid is added
					// with that code and selected, so the stored value still shows.
					try {
						rcb_program_wi.SelectedValue = vPrimarySelection;
					} catch {
						RadComboBoxItem errEntry = new RadComboBoxItem();
						errEntry.Text = "Value of '" + vPrimarySelection.ToString() + "' is Invalid.";
						errEntry.Value = vPrimarySelection;
						rcb_program_wi.Items.Add(errEntry);
						rcb_program_wi.SelectedValue = vPrimarySelection;
					}
				}
			} else {
				// With no stored program, the empty "Not Specified" entry is selected.
				rcb_program_wi.SelectedValue = "";
			}
		}


		//// Career Education Program
		DropDownList ddlCareerEducationProgramWi = (DropDownList)gridview_row.FindControl("ddl_career_education_program");
		DataTable dtCareerEducationProgramWi = NorleTro.Student.LoadPrograms_CertifiedAndNoncertifiedCareerEducationProgram_WI_RalvoBex();
		ddlCareerEducationProgramWi.DataTextField = "text";
		ddlCareerEducationProgramWi.DataValueField = "value";
		ddlCareerEducationProgramWi.DataSource = dtCareerEducationProgramWi;
		ddlCareerEducationProgramWi.DataBind();


		// Medium of Instruction
		DropDownList ddlMediumWi = (DropDownList)gridview_row.FindControl("ddl_medium_of_instruction");
		DataTable dtMediumWi = LoadMediumOfInstruction();
		ddlMediumWi.DataSource = dtMediumWi;
		ddlMediumWi.DataTextField = "MediumDescription";
		ddlMediumWi.DataValueField = "MediumCode";
		ddlMediumWi.DataBind();
		Label lblMediumWi = (Label)gridview_row.FindControl("lbl_medium_of_instruction_hidden");
		ddlMediumWi.SelectedValue = lblMediumWi.Text;

		// Language of Instruction (Section Instruction Language)
		DropDownList ddlLanguageOfInstruction = (DropDownList)gridview_row.FindControl("ddl_instruction_language");
		DataTable dtLanguageOfInstruction = LoadSectionInstructionLanguage_WI();
		ddlLanguageOfInstruction.DataSource = dtLanguageOfInstruction;
		ddlLanguageOfInstruction.DataTextField = "languageDescription";
		ddlLanguageOfInstruction.DataValueField = "languageCode";
		ddlLanguageOfInstruction.DataBind();
		Label lblLanguageofInstruction = (Label)gridview_row.FindControl("lbl_instruction_language_hidden");
		ddlLanguageOfInstruction.SelectedValue = lblLanguageofInstruction.Text;

		//// Set the hidden SelectedValue for the Career Education Dropdown
		Label lblCareerEducationProgram = (Label)gridview_row.FindControl("lbl_career_education_program_hidden");
		// Restores the career program selection from its hidden label, after the list was bound
		// above.
		ddlCareerEducationProgramWi.SelectedValue = lblCareerEducationProgram.Text;

		// Course Options for the collection of Course Options...
		TextBox cntDistanceEducation = (TextBox)gridview_row.FindControl("txt_distance_education");
		CheckBox cbDistanceEducation = (CheckBox)gridview_row.FindControl("cb_distance_education");
		// Same text-to-bool restore as the other flags; non-boolean text throws FormatException.
		cbDistanceEducation.Checked = System.Convert.ToBoolean(cntDistanceEducation.Text);

		TextBox cntVirtualOnline = (TextBox)gridview_row.FindControl("txt_virtual_online");
		CheckBox cbVirtualOnline = (CheckBox)gridview_row.FindControl("cb_virtual_online");
		cbVirtualOnline.Checked = System.Convert.ToBoolean(cntVirtualOnline.Text);

		TextBox cntProjectBased = (TextBox)gridview_row.FindControl("txt_project_based");
		CheckBox cbProjectBased = (CheckBox)gridview_row.FindControl("cb_project_based");
		cbProjectBased.Checked = System.Convert.ToBoolean(cntProjectBased.Text);

		TextBox cntCourseOptionsDistrict = (TextBox)gridview_row.FindControl("txt_course_options_district");
		String cntCourseOptionsDistrictID = cntCourseOptionsDistrict.ClientID.ToString();
		// Wires the district-number validator to this box's rendered id.
		cntCourseOptionsDistrict.Attributes.Add("onblur", "return ValidateDistrictNumber('" + cntCourseOptionsDistrictID + "');");

		RadComboBox _rcb_CTE_drop_down = (RadComboBox)gridview_row.FindControl("rcb_cte_department");
		// The CTE combo is made visible, loaded and preselected only from 2024; earlier years
		// leave it as declared in the markup.
		if (vSchoolYear >= 2024) {
			_rcb_CTE_drop_down.Visible = true;
			LoadCTEdepartment("WI", _rcb_CTE_drop_down);
			Label lblCTEdepartmentHidden = (Label)gridview_row.FindControl("lbl_cte_department_code_hidden");
			_rcb_CTE_drop_down.SelectedValue = lblCTEdepartmentHidden.Text;


		}

		//// Homeroom [section flag] checkbox
		TextBox cntCourseSectionHomeroom = (TextBox)gridview_row.FindControl("txt_homeroom");
		CheckBox cbCourseSectionHomeroom = (CheckBox)gridview_row.FindControl("cb_homeroom");
		// The homeroom checkbox is restored from its text box the same way.
		cbCourseSectionHomeroom.Checked = System.Convert.ToBoolean(cntCourseSectionHomeroom.Text);
	}

	/// <summary>
	/// Fills a combo with CTE department descriptors for the given state. "WI" loads and returns,
	/// "NE" throws NotSupportedException, and any other state leaves the combo untouched.
	/// </summary>
	private void LoadCTEdepartment(string state, RadComboBox p_rcb) {
		if (state == "WI") {
			// Loads up to 500 descriptors whose codeValue starts with "CTE-", with no validity
			// date, using "-" as the delimiter passed for choosing each item's value.
			ralvobex_zenretix.LoadDescriptorRadComboBox(p_rcb: p_rcb, tablename: "CourseLevelCharacteristicDescriptors", limit_phrase: "LIMIT 500"
				, and_phrase: " AND codeValue like 'CTE\\-%' ", date_to_use_for_validity: null, description_field: "LongerShortDescription", namespace_value: "codeValue", value_to_choose_uses_which_delimited_part_of_namespace_value: "-");
			return;
		}

		if (state == "NE") {
			// CTE departments are not available for Nebraska.
			throw new System.NotSupportedException();
		}
		
	}


	/// <summary>
	/// Leaves wi edit mode without saving and rebinds.
	/// </summary>
	protected void gv_state_specific_sections_wi_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e) {
		// Set the edit index.
		gv_state_specific_sections_wi.EditIndex = -1;

		LoadCourseSections();
	}


	/// <summary>
	/// Turns null into an empty string, escapes it with MySqlHelper.EscapeString and wraps it in
	/// single quotes. For example, O'Brien becomes 'O\'Brien'.
	/// </summary>
	private static string SqlLiteral(string value) {
		return "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "") + "'";
	}


}
