/*
 * Handles the edit, cancel, update and row-binding events for three course-section grids on the
 * course editing page: state-specific section fields, and two variants of the teacher assignment
 * grid. Each update handler reads the edited controls and the hidden copies of the values captured
 * when the row was bound. It then re-reads that course and section from the CourseSections table
 * and writes the UPDATE only if every compared hidden value still matches the database. On a
 * mismatch it alerts the user, stores the row index in a hidden field and leaves edit mode. The
 * handlers share pCourseNumber, the "schoolSpecsYear" session value and LoadCourseSections, which
 * must rebind the grids after every change to EditIndex. All values are placed into SQL text
 * either through QuoteSqlValue or as bare True/False/NULL literals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

using Telerik.Web.UI;

using ElsaVo;
using TelmeLio;
using ZENRETIXSystem;
using NorleTro;

public partial class edit_course_data : System.Web.UI.Page

{

	#region gv_sections 


	#region wisconsin sections events
	/// <summary>
	/// Runs in a fixed order: it rebuilds the section's program rows, then does the concurrency
	/// comparison, then updates the section. Because the program rows are written first, they are
	/// replaced whatever the comparison decides later.
	/// </summary>
	protected void gv_state_specific_sections_wi_RowUpdating(object sender, GridViewUpdateEventArgs e)
	{
		// Table name comes from GetYearAndBuildingNumTablename; the concurrency SELECT and the
		// UPDATE below both use it, so they read and write the same table.
		string sourceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string courseNumber = pCourseNumber;
		// e.RowIndex is the row in edit mode; all FindControl lookups below depend on the edit
		// template being rendered for it.
		GridViewRow gvr = this.gv_state_specific_sections_wi.Rows[e.RowIndex];
		// The section ID together with pCourseNumber keys every query in this handler.
		string sectionID = ((TextBox)gvr.FindControl("txt_section_id")).Text;
		long idx = gvr.RowIndex;
		// Cleared to -1 on each attempt so a row marked by an earlier conflict does not stay
		// marked; only the conflict branch below sets it to a real index.
		hdn_concurrency_grid_row_wisconsin_specific_sections.Value = "-1";

		//textbox/checkbox values
		string txt_classroom_type = ((DropDownList)gvr.FindControl("ddl_classroom_type")).SelectedValue;
		// These SelectedValue and Text reads are the new values to be written, as opposed to the
		// hidden copies read further down.
		string txt_dual_enroll_credit = ((DropDownList)gvr.FindControl("ddl_dual_enroll_credit")).SelectedValue;
		string txt_career_education_program = ((DropDownList)gvr.FindControl("ddl_career_education_program")).SelectedValue;
		string txt_medium_of_instruction = ((DropDownList)gvr.FindControl("ddl_medium_of_instruction")).SelectedValue;
		string txt_instruction_language = ((DropDownList)gvr.FindControl("ddl_instruction_language")).SelectedValue;
		// Checked.ToString() yields "True" or "False", which is later placed unquoted in the
		// UPDATE, where MySQL reads it as a boolean literal.
		string txt_distance_education = ((CheckBox)gvr.FindControl("cb_distance_education")).Checked.ToString();
		string txt_virtual_online = ((CheckBox)gvr.FindControl("cb_virtual_online")).Checked.ToString();
		string txt_project_based = ((CheckBox)gvr.FindControl("cb_project_based")).Checked.ToString();
		string txt_course_options_district = ((TextBox)gvr.FindControl("txt_course_options_district")).Text;
		string txt_cte_department = ((RadComboBox)gvr.FindControl("rcb_cte_department")).SelectedValue;
		string txt_homeroom = ((CheckBox)gvr.FindControl("cb_homeroom")).Checked.ToString();

		//label values
		string lbl_classroom_type_hidden = ((Label)gvr.FindControl("lbl_classroom_type_hidden")).Text;
		// Hidden labels hold the values as they were when the row was bound; they are compared
		// with the database, not written.
		string lbl_dual_enroll_credit_hidden = ((Label)gvr.FindControl("lbl_dual_enroll_credit_hidden")).Text;
		string lbl_career_education_program_hidden = ((Label)gvr.FindControl("lbl_career_education_program_hidden")).Text;
		string lbl_medium_of_instruction_hidden = ((Label)gvr.FindControl("lbl_medium_of_instruction_hidden")).Text;
		string lbl_instruction_language_hidden = ((Label)gvr.FindControl("lbl_instruction_language_hidden")).Text;
		// For the three flags and homeroom the bound-time copies live in text boxes rather than
		// labels, so their text must have the same form as the database column's ToString().
		string lbl_distance_education_hidden = ((TextBox)gvr.FindControl("txt_distance_education")).Text;
		string lbl_virtual_online_hidden = ((TextBox)gvr.FindControl("txt_virtual_online")).Text;
		string lbl_project_based_hidden = ((TextBox)gvr.FindControl("txt_project_based")).Text;
		string lbl_course_options_district_hidden = ((Label)gvr.FindControl("lbl_course_options_district_hidden")).Text;
		string lbl_cte_department_code_hidden = ((Label)gvr.FindControl("lbl_cte_department_code_hidden")).Text;
		string lbl_homeroom_hidden = ((TextBox)gvr.FindControl("txt_homeroom")).Text;

		// Convert.ToInt16 throws if the licence number is not numeric or exceeds 32767.
		short buildingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

		// add new programs ----------------------

		// delete existing entries


		string tablename = "courseSectionPrograms";

		// Convert.ToInt16 turns a missing session value into 0; a year of 0 takes neither insert
		// branch, so the delete below still runs and nothing is inserted.
		int yearValue = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		// Two program controls exist: the multi-check list is used for 2021–2025 and the
		// single-select list for 2026 and later, matching the column visibility set in
		// RowDataBound.
		RadComboBox rc_programs = (RadComboBox)gvr.FindControl("rcb_programs_wi");
		RadComboBox rc_program = (RadComboBox)gvr.FindControl("rcb_program_wi");

		// Removes every program link for this year, building, course and section, so the inserts
		// below start from an empty set; for years before 2021 this delete is the only change
		// made.
		DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE YearAsOfFall = " + yearValue + " AND DbBuildingNumber = " + buildingNumber + " AND CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionID)  + ";");

		// add new ones
		if (yearValue >= 2021 && yearValue < 2026)
		{

			// Every item is visited, checked or not; only checked items can lead to an insert.
			foreach (RadComboBoxItem item in rc_programs.Items)
			{
				string itemValue = item.Value;

				// Right after the delete this SELECT can only find a row that an earlier pass of
				// this loop inserted. This happens when two items share a value, so a duplicate
				// value is inserted once.
				DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename + " WHERE YearAsOfFall = " + yearValue + " AND DbBuildingNumber = " + buildingNumber + " AND CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionID) + " AND ProgramCode = " + QuoteSqlValue(itemValue) + ";");

				// Example: items A (checked), B (unchecked), A again (checked) give one INSERT for
				// A and none for B.
				if (item.Checked && dt_temp.Rows.Count == 0)
				{

					DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (YearAsOfFall, DbBuildingNumber, CourseNum, SectionID, ProgramCode) VALUES  (" + yearValue + ", " + buildingNumber + ", " + QuoteSqlValue(courseNumber) + ", " + QuoteSqlValue(sectionID) + ", " + QuoteSqlValue(itemValue) + ");");

				}


			}

		}
		else if (yearValue >= 2026)
		{
			// Exactly one program row is inserted for 2026 and later, using whatever value the
			// single-select list holds.
			string SelectedValue = rc_program.SelectedValue;
			// Unlike the 2021–2025 branch there is no existence check here; the earlier delete
			// already emptied the set.
			DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (YearAsOfFall, DbBuildingNumber, CourseNum, SectionID, ProgramCode) VALUES  (" + yearValue + ", " + buildingNumber + ", " + QuoteSqlValue(courseNumber) + ", " + QuoteSqlValue(sectionID) + ", " + QuoteSqlValue(SelectedValue) + ");");
		}
		//  end of add new programs ----------------------






		//check for concurrency on grid row
		DataTable dt_concurrency_check = DataAccess.RunSqlQuerywithDataTable("SELECT ClassroomType " +
																				 ", DualEnrollCredit " +
																				 ", BilingualEsl " +
																				 ", CareerEducationProgram " +
																				 ", InstructionMedium " +
																				 ", MediumOfInstructionDescriptor " +
																				 ", InstructionLanguageISO " +
																				 ", IsDistanceEducation " +
																				 ", IsVirtualOnlineEducation " +
																				 ", IsProjectBased " +
																				 ", PartTimeOpenEnrollmentDistrict " +
																				 ", CTEdepartmentCode " +
																				 ", IsHomeroom " +
																				 "FROM " + sourceTable +
																				 " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionID) + ";");

		//lets put all the old values into these strings
		string lbl_in_db_classroom_type = dt_concurrency_check.Rows[0]["ClassroomType"].ToString();
		// Rows[0] requires the course and section to still exist in sourceTable; an empty result
		// throws before any update. A NULL column gives "" through ToString(), so it matches an
		// empty hidden value.
		string lbl_in_db_dual_enroll_credit = dt_concurrency_check.Rows[0]["DualEnrollCredit"].ToString();
		string lbl_in_db_career_education_program = dt_concurrency_check.Rows[0]["CareerEducationProgram"].ToString();
		string lbl_in_db_instruction_language = dt_concurrency_check.Rows[0]["InstructionLanguageISO"].ToString();
		string lbl_in_db_distance_education = dt_concurrency_check.Rows[0]["IsDistanceEducation"].ToString();
		string lbl_in_db_virtual_online = dt_concurrency_check.Rows[0]["IsVirtualOnlineEducation"].ToString();
		string lbl_in_db_project_based = dt_concurrency_check.Rows[0]["IsProjectBased"].ToString();
		string lbl_in_db_course_options_district = dt_concurrency_check.Rows[0]["PartTimeOpenEnrollmentDistrict"].ToString();
		string lbl_in_db_cte_department = dt_concurrency_check.Rows[0]["CTEdepartmentCode"].ToString();
		string lbl_in_db_homeroom = dt_concurrency_check.Rows[0]["IsHomeroom"].ToString();

		// String equality is ordinal and case-sensitive, and ten fields take part. Any difference
		// is treated as another user's change made since the row was bound.
		if (lbl_classroom_type_hidden == lbl_in_db_classroom_type &&
		 lbl_dual_enroll_credit_hidden == lbl_in_db_dual_enroll_credit &&
		 lbl_career_education_program_hidden == lbl_in_db_career_education_program &&
		 lbl_instruction_language_hidden == lbl_in_db_instruction_language &&
		 lbl_distance_education_hidden == lbl_in_db_distance_education &&
		 lbl_virtual_online_hidden == lbl_in_db_virtual_online &&
		 lbl_project_based_hidden == lbl_in_db_project_based &&
		 lbl_course_options_district_hidden == lbl_in_db_course_options_district &&
		 lbl_cte_department_code_hidden == lbl_in_db_cte_department &&
		 lbl_homeroom_hidden == lbl_in_db_homeroom)
		{
			//var field MediumOfInstructionDescriptor introduced in 2026
			string SelectedVal = "";
			// Picks the column that receives the medium-of-instruction value: a year of 2025
			// writes InstructionMedium, while 2026 writes MediumOfInstructionDescriptor.
			if (yearValue >= 2026)
			{
				SelectedVal = "MediumOfInstructionDescriptor";
			}
			else
			{
				SelectedVal = "InstructionMedium";
			}
			// Text values go through QuoteSqlValue and PartTimeOpenEnrollmentDistrict is escaped
			// and quoted inline the same way. The four flags are appended bare as True/False.
			string sqlUpdate = "UPDATE " + sourceTable +
			 " SET ClassroomType = " + QuoteSqlValue(txt_classroom_type) + " " +
			 ", DualEnrollCredit = " + QuoteSqlValue(txt_dual_enroll_credit) + " " +
			 ", CareerEducationProgram = " + QuoteSqlValue(txt_career_education_program) + " " +
			 ", " + SelectedVal + " = " + QuoteSqlValue(txt_medium_of_instruction) + " " +
			 ", InstructionLanguageISO = " + QuoteSqlValue(txt_instruction_language) + " " +
			 ", IsDistanceEducation = " + txt_distance_education +
			 ", IsVirtualOnlineEducation = " + txt_virtual_online +
			 ", IsProjectBased = " + txt_project_based +
			 ", PartTimeOpenEnrollmentDistrict = '" + MySqlHelper.EscapeString(txt_course_options_district) + "' " +
			 ", CTEdepartmentCode = " + QuoteSqlValue(txt_cte_department) + " " +
			 ", IsHomeroom = " + txt_homeroom + " " +
			 " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionID) + ";";


			// The try covers both the UPDATE and the event logging. A failure in either shows the
			// same alert and returns with the row still in edit mode, even if the UPDATE already
			// ran.
			try
			{
				DataAccess.RunNonQueryTransaction(sqlUpdate); //update the gridview row.

				// Event logging happens only for clients with RalvoBex real-time enabled, and only
				// after a successful UPDATE.
				if(Lic_Specs.IsRalvoBexRealTimeEnabledClient())
				{
					// A separate connection object built from the same connection string is handed
					// to the logger.
					MySqlConnection connection2 = new MySqlConnection(DataAccess.ConnectionString());
					// RalvoBex school year is the last two digits of the fall year followed by those
					// of the next year, so a fall year of 2024 gives "2425" and 2099 gives "9900".
					string ralvobexSchoolYear = string.Format("{0:00}{1:00}", yearValue % 100, (yearValue + 1) % 100);
					// Requires a CurrentUserSettings object in the "currUserObject" session slot;
					// if it is missing, the exception lands in the catch below after the row is
					// already updated.
					String strUserName = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;
					// The building number is passed as the raw licence string here, not the Int16
					// used for the program rows.
					string ralvoBexBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

					// Logs an UPDATE on the CourseSection entity for this course and section,
					// tagged with user, building, the four-digit school year and a fixed
					// description prefix.
					PrinoTec.RalvoBexEvents.LogRalvoBexCourseSectionEvent_realTime(connection2, "UPDATE", "CourseSection", true, courseNumber, sectionID, ralvoBexBuildingNumber, strUserName, ralvobexSchoolYear, "Edit Course Data (update section state specific): ");
				}
			}

			catch
			{
				// RegisterClientScriptBlock with a fixed key emits the alert once per response;
				// returning here skips the EditIndex reset and the rebind.
				ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
				return;
			}



		}
		else
		{
			// Conflict path: nothing is written to the section row, though the program rows above
			// were already rebuilt.
			ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

			// Records which row conflicted; on every other path through this handler the field
			// stays -1.
			hdn_concurrency_grid_row_wisconsin_specific_sections.Value = idx.ToString();
			// Leaving edit mode before rebinding lets the user see the values now in the database.
			gv_state_specific_sections_wi.EditIndex = -1;

			LoadCourseSections();  //reload gridview.

			return;
		}

		// Success path: leave edit mode and rebind so the grid and its hidden copies reflect the
		// saved values.
		gv_state_specific_sections_wi.EditIndex = -1;

		LoadCourseSections();  //reload gridview.
	}


	/// <summary>
	/// Sets column visibility by school year; it runs for each bound row, so the same settings are
	/// applied repeatedly with the same result.
	/// </summary>
	protected void gv_state_specific_sections_wi_RowDataBound(Object sender, GridViewRowEventArgs e)
	{
		// Header and footer rows have no DataItem and are skipped.
		if (e.Row.DataItem == null) return;

		// Indices below follow the numbered list of columns. For 2020: 5 and 11 shown, 3, 4, 12
		// and 14 hidden. For 2023: only 3 of these shown. For 2026: 4, 12 and 14 shown.
		int yearValue = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

		//1 cte_department
		//2 Students
		//3 programs
		//4 program
		//5 AP/IB
		//6 classroomtype
		//7 dualenrollcredit
		//8 careereducationprogram
		//9 instructionmedium
		//10 instructionlanguage
		//11 distanceeducation
		//12 virtualonlineeducation
		//13 projectbased
		//14 courseoptions
		//15 homeroom
		//16 complete course section
		gv_state_specific_sections_wi.Columns[3].Visible = (yearValue >= 2021 && yearValue < 2026);
		gv_state_specific_sections_wi.Columns[4].Visible = (yearValue >= 2026);
		gv_state_specific_sections_wi.Columns[5].Visible = (yearValue < 2021);
		gv_state_specific_sections_wi.Columns[11].Visible = (yearValue < 2021);
		// Virtual-online column appears from 2024 on; the distance-education column (11) shows
		// only before 2021.
		gv_state_specific_sections_wi.Columns[12].Visible = (yearValue >= 2024);
		// Course-options column appears from 2025 on.
		gv_state_specific_sections_wi.Columns[14].Visible = yearValue >= 2025;


	}



	#endregion

	#region ralsavio teacher events
	/// <summary>
	/// Sets EditIndex and rebinds first so the row renders its edit template. Only then can the
	/// checkboxes and lists be found and filled from the hidden text boxes.
	/// </summary>
	protected void gv_teachers_mn_RowEditing(object sender, GridViewEditEventArgs e)
	{
		int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		gv_teachers_mn.EditIndex = e.NewEditIndex;
		LoadCourseSections();

		// Row lookup uses EditIndex after the rebind; the rebind must not change row order or the
		// wrong row is filled.
		GridViewRow row = gv_teachers_mn.Rows[gv_teachers_mn.EditIndex];

		//get all controls and set checkbox appropriately
		TextBox teacherofrecord1 = (TextBox)row.FindControl("txt_teacher_of_record");
		CheckBox cb_teacher_of_record1 = (CheckBox)row.FindControl("cb_teacher_of_record");
		// Convert.ToBoolean accepts "True"/"False" in any case; empty or other text throws
		// FormatException.
		cb_teacher_of_record1.Checked = Convert.ToBoolean(teacherofrecord1.Text);

		TextBox teacherofrecord2 = (TextBox)row.FindControl("txt_teacher_of_record_2");
		CheckBox cb_teacher_of_record2 = (CheckBox)row.FindControl("cb_teacher_of_record_2");
		cb_teacher_of_record2.Checked = Convert.ToBoolean(teacherofrecord2.Text);

		TextBox teacherofrecord3 = (TextBox)row.FindControl("txt_teacher_of_record_3");
		CheckBox cb_teacher_of_record3 = (CheckBox)row.FindControl("cb_teacher_of_record_3");
		cb_teacher_of_record3.Checked = Convert.ToBoolean(teacherofrecord3.Text);

		TextBox teacherofrecord4 = (TextBox)row.FindControl("txt_teacher_of_record_4");
		CheckBox cb_teacher_of_record4 = (CheckBox)row.FindControl("cb_teacher_of_record_4");
		cb_teacher_of_record4.Checked = Convert.ToBoolean(teacherofrecord4.Text);

		//drop drown lists
		DataTable dt_advisors = Student.LoadAdvisors(buildingNumber);

		// One advisor table feeds all three teacher lists. Setting SelectedValue after DataBind
		// throws ArgumentOutOfRangeException if the stored teacher number is not in the list.
		DropDownList ddl_teacher2 = (DropDownList)row.FindControl("ddl_teacher_2");
		string txt_teacher2 = ((TextBox)row.FindControl("txt_teacher_2")).Text;

		ddl_teacher2.DataTextField = "Teacher";
		ddl_teacher2.DataValueField = "TeacherNumber";
		ddl_teacher2.DataSource = dt_advisors;
		ddl_teacher2.DataBind();
		// The bound-time value in the hidden text box becomes the initial selection, so an
		// unedited save writes back the same teacher.
		ddl_teacher2.SelectedValue = txt_teacher2;

		DropDownList ddl_teacher3 = (DropDownList)row.FindControl("ddl_teacher_3");
		string txt_teacher3 = ((TextBox)row.FindControl("txt_teacher_3")).Text;

		ddl_teacher3.DataTextField = "Teacher";
		ddl_teacher3.DataValueField = "TeacherNumber";
		ddl_teacher3.DataSource = dt_advisors;
		ddl_teacher3.DataBind();
		ddl_teacher3.SelectedValue = txt_teacher3;

		DropDownList ddl_teacher4 = (DropDownList)row.FindControl("ddl_teacher_4");
		string txt_teacher4 = ((TextBox)row.FindControl("txt_teacher_4")).Text;

		ddl_teacher4.DataTextField = "Teacher";
		ddl_teacher4.DataValueField = "TeacherNumber";
		ddl_teacher4.DataSource = dt_advisors;
		ddl_teacher4.DataBind();
		ddl_teacher4.SelectedValue = txt_teacher4;

		// The gradebook access list is not bound here, so its stored value must match one of the
		// items it already holds.
		string txt_teacher2_access = ((TextBox)row.FindControl("txt_teacher2_gradebook_access")).Text;
		DropDownList ddl_teacher2_access = (DropDownList)row.FindControl("ddl_teacher2_gradebook_access");
		ddl_teacher2_access.SelectedValue = txt_teacher2_access;

	}
	/// <summary>
	/// Cancelling only leaves edit mode; the rebind discards the edited control values.
	/// </summary>
	protected void gv_teachers_mn_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
	{
		gv_teachers_mn.EditIndex = -1;
		LoadCourseSections();
	}
	/// <summary>
	/// Same concurrency pattern as the section handler, comparing eight teacher fields; it performs
	/// no program rows and no event logging.
	/// </summary>
	protected void gv_teachers_mn_RowUpdating(object sender, GridViewUpdateEventArgs e)
	{
		//---------------------------------------
		// these are all part of the concurrency check ( WHERE section_id = x AND... )
		string sourceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string courseNumber = pCourseNumber;
		GridViewRow gvr = this.gv_teachers_mn.Rows[e.RowIndex];
		string sectionID = ((TextBox)gvr.FindControl("txt_section_id")).Text;

		long idx = gvr.RowIndex;
		// Shares this hidden field with the other teacher grid; resetting it here also clears a
		// conflict marker left by that grid.
		hdn_concurrency_grid_row_teachers.Value = "-1";
		//---------------------------------------
		//textbox / checkbox values
		//---------------------------------------
		string txt_teacher_of_record1 = ((TextBox)gvr.FindControl("txt_teacher_of_record")).Text;
		// New teacher-of-record flags come from the checkboxes; the text boxes beside them keep
		// the bound-time values for comparison.
		string txt_cb_teacher_of_record1 = ((CheckBox)gvr.FindControl("cb_teacher_of_record")).Checked.ToString();

		string txt_teacher_of_record2 = ((TextBox)gvr.FindControl("txt_teacher_of_record_2")).Text;
		string txt_cb_teacher_of_record2 = ((CheckBox)gvr.FindControl("cb_teacher_of_record_2")).Checked.ToString();

		string txt_teacher_of_record3 = ((TextBox)gvr.FindControl("txt_teacher_of_record_3")).Text;
		string txt_cb_teacher_of_record3 = ((CheckBox)gvr.FindControl("cb_teacher_of_record_3")).Checked.ToString();

		string txt_teacher_of_record4 = ((TextBox)gvr.FindControl("txt_teacher_of_record_4")).Text;
		string txt_cb_teacher_of_record4 = ((CheckBox)gvr.FindControl("cb_teacher_of_record_4")).Checked.ToString();

		// Bound-time teacher numbers, used only in the concurrency comparison.
		string txt_teacher_2 = ((TextBox)gvr.FindControl("txt_teacher_2")).Text;
		string txt_teacher_3 = ((TextBox)gvr.FindControl("txt_teacher_3")).Text;
		string txt_teacher_4 = ((TextBox)gvr.FindControl("txt_teacher_4")).Text;

		//drop down lists
		DropDownList ddl_teacher_2 = (DropDownList)gvr.FindControl("ddl_teacher_2");
		string ddl_value_teacher_2 = ddl_teacher_2.SelectedValue;

		// An empty selection becomes the bare NULL literal and any other value is quoted. For
		// example, "" becomes NULL while "17" becomes '17'.
		if (ddl_value_teacher_2 != "") {ddl_value_teacher_2 = QuoteSqlValue(ddl_value_teacher_2);}
		else 	{ddl_value_teacher_2 = "NULL";}

		string ddl_value_teacher_3 = ((DropDownList)gvr.FindControl("ddl_teacher_3")).SelectedValue;
		if (ddl_value_teacher_3 != "") {ddl_value_teacher_3 = QuoteSqlValue(ddl_value_teacher_3);}
		else	{ddl_value_teacher_3 = "NULL";}

		string ddl_value_teacher_4 = ((DropDownList)gvr.FindControl("ddl_teacher_4")).SelectedValue;
		if (ddl_value_teacher_4 != "") {ddl_value_teacher_4 = QuoteSqlValue(ddl_value_teacher_4);}
		else	{ddl_value_teacher_4 = "NULL";}


		string txt_teacher2GradebookAccess = ((TextBox)gvr.FindControl("txt_teacher2_gradebook_access")).Text;

		DropDownList ddl_teacher2GradebookAccess = (DropDownList)gvr.FindControl("ddl_teacher2_gradebook_access");
		// Rule: teacher 2 set to "0" with access other than "0" is rejected. The test looks for
		// "0" only, so an empty teacher 2 selection does not trigger it.
		string ddl_value_teacher2GradebookAccess = ddl_teacher2GradebookAccess.SelectedValue;
		//cannot grant gradebook access without a teacher2
		if (ddl_teacher_2.SelectedValue == "0" && ddl_teacher2GradebookAccess.SelectedValue != "0") 
		{

			// The rejection happens before any database access; the row stays in edit mode with
			// focus on the teacher 2 list.
			ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidateTeacher2GradeBookAccess", "<script language='javascript'>alert('Must select a Teacher 2 to grant gradebook access.'); </script>", false);
			ddl_teacher_2.Focus();
			return;
		}


		// concurrency check
		DataTable dt_concurrency_check = DataAccess.RunSqlQuerywithDataTable("SELECT IsTeacherOfRecord_Primary " +
																				 ", AdditionalTeacher1 " +
																				 ", AdditionalTeacher2 " +
																				 ", AdditionalTeacher3 " +
																				 ", IsTeacherOfRecord_AddTeach1 " +
																				 ", IsTeacherOfRecord_AddTeach2 " +
																				 ", IsTeacherOfRecord_AddTeach3 " +
																				 ", Teacher2GradebookAccess " +
																				 "FROM " + sourceTable +
																				 " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionID) + ";");



		//lets put all the old values into these strings
		string lbl_in_db_teacher_of_record = dt_concurrency_check.Rows[0]["IsTeacherOfRecord_Primary"].ToString();
		// Rows[0] again requires the section row to exist; NULL teacher columns become "" and
		// match empty hidden values.
		string lbl_in_db_teacher_of_record2 = dt_concurrency_check.Rows[0]["IsTeacherOfRecord_AddTeach1"].ToString();
		string lbl_in_db_teacher_of_record3 = dt_concurrency_check.Rows[0]["IsTeacherOfRecord_AddTeach2"].ToString();
		string lbl_in_db_teacher_of_record4 = dt_concurrency_check.Rows[0]["IsTeacherOfRecord_AddTeach3"].ToString();
		string lbl_in_db_teacher2 = dt_concurrency_check.Rows[0]["AdditionalTeacher1"].ToString();
		string lbl_in_db_teacher3 = dt_concurrency_check.Rows[0]["AdditionalTeacher2"].ToString();
		string lbl_in_db_teacher4 = dt_concurrency_check.Rows[0]["AdditionalTeacher3"].ToString();
		string lbl_in_db_teacher_2_access = dt_concurrency_check.Rows[0]["Teacher2GradebookAccess"].ToString();


		

		// Compares the bound-time text values, not the new selections, with the database.
		if (txt_teacher_of_record1 == lbl_in_db_teacher_of_record &&
		 txt_teacher_2 == lbl_in_db_teacher2 &&
		 txt_teacher_of_record2 == lbl_in_db_teacher_of_record2 &&
		 txt_teacher_3 == lbl_in_db_teacher3 &&
		 txt_teacher_of_record3 == lbl_in_db_teacher_of_record3 &&
		 txt_teacher_4 == lbl_in_db_teacher4 &&
		 txt_teacher_of_record4 == lbl_in_db_teacher_of_record4 &&
		 txt_teacher2GradebookAccess == lbl_in_db_teacher_2_access
		)
		{



			// Flags are bare True/False, teacher numbers are quoted or NULL, and gradebook access
			// is always quoted, so an empty access value is written as ''.
			string sqlUpdate = "UPDATE " + sourceTable +
			 " SET IsTeacherOfRecord_Primary = " + txt_cb_teacher_of_record1 +
			 ", AdditionalTeacher1 = " + ddl_value_teacher_2 + 
			 ", AdditionalTeacher2 = " + ddl_value_teacher_3 + 
			 ", AdditionalTeacher3 = " + ddl_value_teacher_4 + 
			 ", IsTeacherOfRecord_AddTeach1 = " + txt_cb_teacher_of_record2 +
			 ", IsTeacherOfRecord_AddTeach2 = " + txt_cb_teacher_of_record3 +
			 ", IsTeacherOfRecord_AddTeach3 = " + txt_cb_teacher_of_record4 +
			 ", Teacher2GradebookAccess = " + QuoteSqlValue(ddl_value_teacher2GradebookAccess) +
			 " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionID) + ";";


			// Only the UPDATE is guarded; on failure the alert is shown and the row stays in edit
			// mode without a rebind.
			try
			{
				DataAccess.RunNonQueryTransaction(sqlUpdate); //update the gridview row.
			}

			catch
			{

				ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
				return;
			}




		}
		else
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

			// Marks the conflicting row in the shared teachers field before leaving edit mode and
			// reloading current values.
			hdn_concurrency_grid_row_teachers.Value = idx.ToString();
			gv_teachers_mn.EditIndex = -1;
			LoadCourseSections();  //reload gridview.

			return;
		}

		// Success path mirrors the other handlers: clear EditIndex, then rebind.
		gv_teachers_mn.EditIndex = -1;
		LoadCourseSections();  //reload gridview.
		//--------------------------------------------

	}
	/// <summary>
	/// Only skips rows without data; no per-row setup is done for this grid.
	/// </summary>
	protected void gv_teachers_mn_RowDataBound(Object sender, GridViewRowEventArgs e)
	{
		if (e.Row.DataItem == null) return;


	}



	#endregion

	#region wisconsin teacher events
	/// <summary>
	/// Same rebind-then-fill order as the other teacher grid, without teacher-of-record checkboxes.
	/// It adds four classroom-position lists bound to PositionDescription and PositionCode.
	/// </summary>
	protected void gv_teachers_ralvobex_wi_RowEditing(object sender, GridViewEditEventArgs e)
	{
		int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
		gv_teachers_ralvobex_wi.EditIndex = e.NewEditIndex;
		LoadCourseSections();

		GridViewRow row = gv_teachers_ralvobex_wi.Rows[gv_teachers_ralvobex_wi.EditIndex];

		//drop drown lists
		DataTable dt_advisors = Student.LoadAdvisors(buildingNumber);
		// One position table is shared by all four position lists, loaded once per edit.
		DataTable dt_classroomPosition = Courses.LoadTeacherClassroomPositions();

		DropDownList ddl_teacher_1_classroom_position = (DropDownList)row.FindControl("ddl_teacher_1_classroom_position");
		string txt_teacher_1_classroom_position = ((TextBox)row.FindControl("txt_teacher_1_classroom_position")).Text;

		ddl_teacher_1_classroom_position.DataTextField = "PositionDescription";
		ddl_teacher_1_classroom_position.DataValueField = "PositionCode";
		ddl_teacher_1_classroom_position.DataSource = dt_classroomPosition;
		ddl_teacher_1_classroom_position.DataBind();
		// As with the teacher lists, a stored position code missing from the table makes this
		// assignment throw.
		ddl_teacher_1_classroom_position.SelectedValue = txt_teacher_1_classroom_position;

		DropDownList ddl_teacher2 = (DropDownList)row.FindControl("ddl_teacher_2");
		string txt_teacher2 = ((TextBox)row.FindControl("txt_teacher_2")).Text;

		ddl_teacher2.DataTextField = "Teacher";
		ddl_teacher2.DataValueField = "TeacherNumber";
		ddl_teacher2.DataSource = dt_advisors;
		ddl_teacher2.DataBind();
		ddl_teacher2.SelectedValue = txt_teacher2;

		DropDownList ddl_teacher_2_classroom_position = (DropDownList)row.FindControl("ddl_teacher_2_classroom_position");
		string txt_teacher_2_classroom_position = ((TextBox)row.FindControl("txt_teacher_2_classroom_position")).Text;

		ddl_teacher_2_classroom_position.DataTextField = "PositionDescription";
		ddl_teacher_2_classroom_position.DataValueField = "PositionCode";
		ddl_teacher_2_classroom_position.DataSource = dt_classroomPosition;
		ddl_teacher_2_classroom_position.DataBind();
		ddl_teacher_2_classroom_position.SelectedValue = txt_teacher_2_classroom_position;


		DropDownList ddl_teacher3 = (DropDownList)row.FindControl("ddl_teacher_3");
		string txt_teacher3 = ((TextBox)row.FindControl("txt_teacher_3")).Text;

		ddl_teacher3.DataTextField = "Teacher";
		ddl_teacher3.DataValueField = "TeacherNumber";
		ddl_teacher3.DataSource = dt_advisors;
		ddl_teacher3.DataBind();
		ddl_teacher3.SelectedValue = txt_teacher3;

		DropDownList ddl_teacher_3_classroom_position = (DropDownList)row.FindControl("ddl_teacher_3_classroom_position");
		string txt_teacher_3_classroom_position = ((TextBox)row.FindControl("txt_teacher_3_classroom_position")).Text;

		ddl_teacher_3_classroom_position.DataTextField = "PositionDescription";
		ddl_teacher_3_classroom_position.DataValueField = "PositionCode";
		ddl_teacher_3_classroom_position.DataSource = dt_classroomPosition;
		ddl_teacher_3_classroom_position.DataBind();
		ddl_teacher_3_classroom_position.SelectedValue = txt_teacher_3_classroom_position;


		DropDownList ddl_teacher4 = (DropDownList)row.FindControl("ddl_teacher_4");
		string txt_teacher4 = ((TextBox)row.FindControl("txt_teacher_4")).Text;

		ddl_teacher4.DataTextField = "Teacher";
		ddl_teacher4.DataValueField = "TeacherNumber";
		ddl_teacher4.DataSource = dt_advisors;
		ddl_teacher4.DataBind();
		ddl_teacher4.SelectedValue = txt_teacher4;

		DropDownList ddl_teacher_4_classroom_position = (DropDownList)row.FindControl("ddl_teacher_4_classroom_position");
		string txt_teacher_4_classroom_position = ((TextBox)row.FindControl("txt_teacher_4_classroom_position")).Text;

		ddl_teacher_4_classroom_position.DataTextField = "PositionDescription";
		ddl_teacher_4_classroom_position.DataValueField = "PositionCode";
		ddl_teacher_4_classroom_position.DataSource = dt_classroomPosition;
		ddl_teacher_4_classroom_position.DataBind();
		ddl_teacher_4_classroom_position.SelectedValue = txt_teacher_4_classroom_position;


		// The access list keeps its own items; only its selection is restored from the hidden text
		// box.
		string txt_teacher2_access = ((TextBox)row.FindControl("txt_teacher2_gradebook_access")).Text;
		DropDownList ddl_teacher2_access = (DropDownList)row.FindControl("ddl_teacher2_gradebook_access");
		ddl_teacher2_access.SelectedValue = txt_teacher2_access;


	}
	/// <summary>
	/// Leaves edit mode and rebinds, dropping any unsaved selections.
	/// </summary>
	protected void gv_teachers_ralvobex_wi_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
	{
		gv_teachers_ralvobex_wi.EditIndex = -1;
		LoadCourseSections();
	}
	/// <summary>
	/// Compares and writes four classroom positions, three additional teachers and gradebook
	/// access. Unlike the other teacher grid, it touches no teacher-of-record flags.
	/// </summary>
	protected void gv_teachers_ralvobex_wi_RowUpdating(object sender, GridViewUpdateEventArgs e)
	{
		//---------------------------------------
		// these are all part of the concurrency check ( WHERE section_id = x AND... )
		string sourceTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
		string courseNumber = pCourseNumber;
		GridViewRow gvr = this.gv_teachers_ralvobex_wi.Rows[e.RowIndex];
		string sectionID = ((TextBox)gvr.FindControl("txt_section_id")).Text;

		long idx = gvr.RowIndex;
		// Uses the same hidden conflict field as gv_teachers_mn_RowUpdating.
		hdn_concurrency_grid_row_teachers.Value = "-1";
		//---------------------------------------
		//textbox / checkbox values
		//---------------------------------------
		string txt_teacher_1_classroom_position = ((TextBox)gvr.FindControl("txt_teacher_1_classroom_position")).Text;
		string txt_teacher_2_classroom_position = ((TextBox)gvr.FindControl("txt_teacher_2_classroom_position")).Text;
		string txt_teacher_3_classroom_position = ((TextBox)gvr.FindControl("txt_teacher_3_classroom_position")).Text;
		string txt_teacher_4_classroom_position = ((TextBox)gvr.FindControl("txt_teacher_4_classroom_position")).Text;

		string txt_teacher_2 = ((TextBox)gvr.FindControl("txt_teacher_2")).Text;
		string txt_teacher_3 = ((TextBox)gvr.FindControl("txt_teacher_3")).Text;
		string txt_teacher_4 = ((TextBox)gvr.FindControl("txt_teacher_4")).Text;

		//drop down lists
		DropDownList ddl_teacher_1_classroom_position = (DropDownList)gvr.FindControl("ddl_teacher_1_classroom_position");
		string ddl_value_teacher_1_classroom_position = ddl_teacher_1_classroom_position.SelectedValue;
		// Empty position means NULL; for example, a blank primary position clears
		// PrimaryTeacherClassroomPosition instead of writing ''.
		if (ddl_value_teacher_1_classroom_position != "") { ddl_value_teacher_1_classroom_position = QuoteSqlValue(ddl_value_teacher_1_classroom_position); }
		else { ddl_value_teacher_1_classroom_position = "NULL"; }


		DropDownList ddl_teacher_2 = (DropDownList)gvr.FindControl("ddl_teacher_2");
		string ddl_value_teacher_2 = ddl_teacher_2.SelectedValue;
		if (ddl_value_teacher_2 != "") { ddl_value_teacher_2 = QuoteSqlValue(ddl_value_teacher_2); }
		else { ddl_value_teacher_2 = "NULL"; }

		DropDownList ddl_teacher_2_classroom_position = (DropDownList)gvr.FindControl("ddl_teacher_2_classroom_position");
		string ddl_value_teacher_2_classroom_position = ddl_teacher_2_classroom_position.SelectedValue;
		if (ddl_value_teacher_2_classroom_position != "") { ddl_value_teacher_2_classroom_position = QuoteSqlValue(ddl_value_teacher_2_classroom_position); }
		else { ddl_value_teacher_2_classroom_position = "NULL"; }


		string ddl_value_teacher_3 = ((DropDownList)gvr.FindControl("ddl_teacher_3")).SelectedValue;
		if (ddl_value_teacher_3 != "") { ddl_value_teacher_3 = QuoteSqlValue(ddl_value_teacher_3); }
		else { ddl_value_teacher_3 = "NULL"; }

		DropDownList ddl_teacher_3_classroom_position = (DropDownList)gvr.FindControl("ddl_teacher_3_classroom_position");
		string ddl_value_teacher_3_classroom_position = ddl_teacher_3_classroom_position.SelectedValue;
		if (ddl_value_teacher_3_classroom_position != "") { ddl_value_teacher_3_classroom_position = QuoteSqlValue(ddl_value_teacher_3_classroom_position); }
		else { ddl_value_teacher_3_classroom_position = "NULL"; }



		string ddl_value_teacher_4 = ((DropDownList)gvr.FindControl("ddl_teacher_4")).SelectedValue;
		if (ddl_value_teacher_4 != "") { ddl_value_teacher_4 = QuoteSqlValue(ddl_value_teacher_4); }
		else { ddl_value_teacher_4 = "NULL"; }

		DropDownList ddl_teacher_4_classroom_position = (DropDownList)gvr.FindControl("ddl_teacher_4_classroom_position");
		string ddl_value_teacher_4_classroom_position = ddl_teacher_4_classroom_position.SelectedValue;
		if (ddl_value_teacher_4_classroom_position != "") { ddl_value_teacher_4_classroom_position = QuoteSqlValue(ddl_value_teacher_4_classroom_position); }
		else { ddl_value_teacher_4_classroom_position = "NULL"; }



		string txt_teacher2GradebookAccess = ((TextBox)gvr.FindControl("txt_teacher2_gradebook_access")).Text;

		DropDownList ddl_teacher2GradebookAccess = (DropDownList)gvr.FindControl("ddl_teacher2_gradebook_access");
		string ddl_value_teacher2GradebookAccess = ddl_teacher2GradebookAccess.SelectedValue;
		//cannot grant gradebook access without a teacher2
		if (ddl_teacher_2.SelectedValue == "0" && ddl_teacher2GradebookAccess.SelectedValue != "0")
		{

			ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidateTeacher2GradeBookAccess", "<script language='javascript'>alert('Must select a Teacher 2 to grant gradebook access.'); </script>", false);
			ddl_teacher_2.Focus();
			return;
		}


		// concurrency check
		DataTable dt_concurrency_check = DataAccess.RunSqlQuerywithDataTable("SELECT " +
																				 "AdditionalTeacher1, " +
																				 "AdditionalTeacher2, " +
																				 "AdditionalTeacher3, " +
																				 "PrimaryTeacherClassroomPosition, " +
																				 "AdditionalTeacherClassroomPosition1, " +
																				 "AdditionalTeacherClassroomPosition2, " +
																				 "AdditionalTeacherClassroomPosition3, " +
																				 "Teacher2GradebookAccess " +
																				 "FROM " + sourceTable +
																				 " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionID) + ";");



		//lets put all the old values into these strings
		string lbl_in_db_teacher2 = dt_concurrency_check.Rows[0]["AdditionalTeacher1"].ToString();
		string lbl_in_db_teacher3 = dt_concurrency_check.Rows[0]["AdditionalTeacher2"].ToString();
		string lbl_in_db_teacher4 = dt_concurrency_check.Rows[0]["AdditionalTeacher3"].ToString();

		string lbl_in_db_teacher_1_classroom_position = dt_concurrency_check.Rows[0]["PrimaryTeacherClassroomPosition"].ToString();
		string lbl_in_db_teacher_2_classroom_position = dt_concurrency_check.Rows[0]["AdditionalTeacherClassroomPosition1"].ToString();
		string lbl_in_db_teacher_3_classroom_position = dt_concurrency_check.Rows[0]["AdditionalTeacherClassroomPosition2"].ToString();
		string lbl_in_db_teacher_4_classroom_position = dt_concurrency_check.Rows[0]["AdditionalTeacherClassroomPosition3"].ToString();


		string lbl_in_db_teacher_2_access = dt_concurrency_check.Rows[0]["Teacher2GradebookAccess"].ToString();


		// Eight fields are compared; the primary teacher itself is not part of this grid's check
		// or update.
		if (
			txt_teacher_1_classroom_position == lbl_in_db_teacher_1_classroom_position &&
		 txt_teacher_2 == lbl_in_db_teacher2 &&
		 txt_teacher_2_classroom_position == lbl_in_db_teacher_2_classroom_position &&
		 txt_teacher_3 == lbl_in_db_teacher3 &&
		 txt_teacher_3_classroom_position == lbl_in_db_teacher_3_classroom_position &&
		 txt_teacher_4 == lbl_in_db_teacher4 &&
		 txt_teacher_4_classroom_position == lbl_in_db_teacher_4_classroom_position &&
		 txt_teacher2GradebookAccess == lbl_in_db_teacher_2_access
		)
		{


			// Primary teacher position is written alongside the three additional teachers and
			// their positions; NULL literals come through unquoted from the blocks above.
			string sqlUpdate = "UPDATE " + sourceTable +
			 " SET " +
			 "AdditionalTeacher1 = " + ddl_value_teacher_2 +
			 ", AdditionalTeacher2 = " + ddl_value_teacher_3 +
			 ", AdditionalTeacher3 = " + ddl_value_teacher_4 +
			 ", PrimaryTeacherClassroomPosition = " + ddl_value_teacher_1_classroom_position +
			 ", AdditionalTeacherClassroomPosition1 = " + ddl_value_teacher_2_classroom_position +
			 ", AdditionalTeacherClassroomPosition2 = " + ddl_value_teacher_3_classroom_position +
			 ", AdditionalTeacherClassroomPosition3 = " + ddl_value_teacher_4_classroom_position +
			 ", Teacher2GradebookAccess = " + QuoteSqlValue(ddl_value_teacher2GradebookAccess) +
			 " WHERE CourseNum = " + QuoteSqlValue(courseNumber) + " AND SectionID = " + QuoteSqlValue(sectionID) + ";";


			try
			{
				// Failure shows the generic alert and returns with the row still in edit mode.
				DataAccess.RunNonQueryTransaction(sqlUpdate); 
			}

			catch
			{

				ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UpdateCourseSections", "<script language='javascript'>alert('There was an error while trying to update this Course Sections row.  Please see error log file.'); </script>", false);
				return;
			}




		}
		else
		{
			ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

			// Conflict path: mark the row, leave edit mode, reload current values, and write
			// nothing.
			hdn_concurrency_grid_row_teachers.Value = idx.ToString();
			gv_teachers_ralvobex_wi.EditIndex = -1;
			LoadCourseSections();  //reload gridview.

			return;
		}

		gv_teachers_ralvobex_wi.EditIndex = -1;
		LoadCourseSections();  //reload gridview.
		//--------------------------------------------



	}
	/// <summary>
	/// Turns a value into a quoted SQL string literal. Null becomes '' and other values are escaped
	/// by MySqlHelper.EscapeString, which puts a backslash before quotes and backslashes. Example:
	/// ab'c becomes 'ab\'c'.
	/// </summary>
	private static string QuoteSqlValue(string value)
	{
		return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
	}

	/// <summary>
	/// Only skips rows without data; the grid needs no per-row setup here.
	/// </summary>
	protected void gv_teachers_ralvobex_wi_RowDataBound(Object sender, GridViewRowEventArgs e)
	{
		if (e.Row.DataItem == null) return;


	}

	#endregion




	#endregion


}
