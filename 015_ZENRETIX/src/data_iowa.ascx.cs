/*
 * Shows one student's enrollment history rows for the session's school year in a Telerik
 * RadListView and handles editing, updating, deleting and cancelling those rows. LoadEnrollment
 * runs a joined query, binds the list and then sets which buttons, labels and checkboxes are
 * visible or enabled. rlv_Enrollment_ItemCommand routes each command to a handler. Each handler
 * writes through SQL built from the edit row's controls and then calls LoadEnrollment again to
 * rebind. PreRender runs after command handling, so it is where a row put into edit mode gets its
 * dropdowns filled by rlv_enrollment_RowEditing. State shared across these calls includes
 * pStuRefNum, Session["schoolSpecsYear"] and the hdn_concurrency_enrollment hidden field, which
 * carries the index of a row to highlight after a failed update.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using system_library;
using TelmeLio;
using NorleTro;
using ZENRETIXState;
using Student_specs;
using CalroLin;
using SolviVex;
using PrireTia;
using JMCSFTP;
using ZENRETIXMySQL;
using System.Web;
using JMCSFTP_thread_safe;
using ZENRETIXMultipart;
using MultipartMessage;
using Common;
using GalmeNia;
using WIDA;
using SecretStorageAccounts;
using System.Net.Mail;
using static UsefulBririVio.ReadingDocuments;
using UsefulBririVio;
using MySql.Data;
using Correspondence;
using Ionic.Zip;
using System.Security;
using System.Globalization;
using ZENRETIXRest;

public partial class controls_student_data_ia : System.Web.UI.UserControl
{
	//LOAD ENROLLMENT DATA
	protected void LoadEnrollment()
    {
		// The table name is resolved per year through GetAYearTablename, and the update and delete
		// handlers resolve it the same way, so all three work on the same table.
		string EnrollmentHistoryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

		//get highest iep level description
		string pTableIEPLevelCodes = "static_ieplevels_ia";
		// CurYear drives every year-bounded join and every year threshold below. PriorYear is
		// CurYear plus one and is used only as the year key for the preference lookup.
		short CurYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		short PriorYear = (short)(CurYear + 1);
		// Every lookup is a LEFT JOIN, so a row whose code has no match still appears, with a null
		// description. For the year-bounded lookups, a code matches only when CurYear falls inside
		// its start and end years, and a null bound counts as open-ended. FTE is stored times 100,
		// so a stored 75 shows as 0.75. ResidentDistrict is left-padded to four characters, so 57
		// becomes "0057". Rows are sorted by SequenceID ascending, so the last row has the highest
		// sequence.
		DataTable dtEnrollment = DataAccess.RunSqlQuerywithDataTable("SELECT e.SequenceID " +
																", e.ReceivedEducationalService " +
																", LPAD(CAST(e.ResidentDistrict AS CHAR),4,'0') AS ResidentDistrict " +
																", e.ResidentCounty " +
																", CAST(e.FTE/100 AS DECIMAL(3,2)) AS FTE " +
																", e.EntryCode " +
																", x1.EnrollmentEntryCodeDescription " +
																", e.ExitCode " +
																", x2.EnrollmentExitCodeDescription " +
																", DATE_FORMAT(e.EntryDate, '%c/%e/%Y') AS EntryDate " +
																", DATE_FORMAT(e.ExitDate, '%c/%e/%Y') AS ExitDate " +
																", e.EntryType " +
																", et.EntryTypeDescription " +
																", e.DestinationLocation " +
																", e.DestinationCode " +
																", x3.EnrollDestinationCodeDescription " +
																", e.FosterCare " +
																", x4.EnrollFosterCareCodeDescription " +
																", e.SchoolOfOrigin " +
																", DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
																", e.CpiDualEnrollment " +
																", x5.CpiDualEnrollmentDescription " +
																", e.ServiceOrFacilityType " + 
																", x6.ServiceOrFacilityDescription " +
																", e.ServiceProviderOrFacility " +
																", e.AccountableDistrict " +
																", e.NonPublicSchoolNumber " +
																", e.IsJuniorSeniorRule " +
																", e.IsTherapeuticProgramClassroom " +
																", e.IncludeInSRI " +
                                                                ", e.TuitionedOutAccountableSchool "+
                                                                ", e.IepLevel " +
                                                                ", iep_lev.LevelDesc as IepLevelDesc " +
																" FROM " + EnrollmentHistoryV3 + " e LEFT JOIN " + static_enrollment_entry_codes_table_name + " x1 ON e.EntryCode = x1.EnrollmentEntryCode " +
																" AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + CurYear.ToString() + ") " +
																" AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + CurYear.ToString() + ") " +
																" LEFT JOIN " + static_enrollment_exit_codes_table_name + " x2 ON e.ExitCode = x2.EnrollmentExitCode " +
																" AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + CurYear.ToString() + ") " +
																" AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + CurYear.ToString() + ") " +
																" LEFT JOIN " + static_entry_types_table_name + " et ON e.EntryType = et.EntryTypeCode " +
																" LEFT JOIN " + static_enrollment_destination_codes_table_name + " x3 ON e.DestinationCode = x3.EnrollDestinationCode " +
																" AND (x3.StartYearAsOfFall IS NULL OR x3.StartYearAsOfFall <= " + CurYear.ToString() + ") " +
																" AND (x3.EndYearAsOfFall IS NULL OR x3.EndYearAsOfFall >= " + CurYear.ToString() + ") " +
																" LEFT JOIN " + static_enrollment_foster_care_codes_table_name + " x4 ON e.FosterCare = x4.EnrollFosterCareCode " +
																" LEFT JOIN " + static_cpi_dual_enrollment_table_name + " x5 ON e.CpiDualEnrollment = x5.CpiDualEnrollmentCode " +
																" AND (x5.StartYearAsOfFall IS NULL OR x5.StartYearAsOfFall <= " + CurYear.ToString() + ") " +
																" AND (x5.EndYearAsOfFall IS NULL OR x5.EndYearAsOfFall >= " + CurYear.ToString() + ") " +
																" LEFT JOIN " + static_service_or_facility_table_name + " x6 ON e.ServiceOrFacilityType = x6.ServiceOrFacilityCode " +
																" AND (x6.StartYearAsOfFall IS NULL OR x6.StartYearAsOfFall <= " + CurYear.ToString() + ") " +
																" AND (x6.EndYearAsOfFall IS NULL OR x6.EndYearAsOfFall >= " + CurYear.ToString() + ") " +
                                                                " LEFT JOIN " + pTableIEPLevelCodes + " iep_lev ON e.IepLevel = iep_lev.LevelCode "+
																" WHERE StuRefNum = " + pStuRefNum +
																" ORDER BY e.SequenceID ASC;");

        // When there are no rows, the IEP level label is left as it was.
        if (dtEnrollment.Rows.Count > 0)
		{
			// The IEP level shown is taken from the last row, which after the ascending sort is
			// the one with the highest SequenceID.
			lbl_iep_level_value.Text = dtEnrollment.Rows[dtEnrollment.Rows.Count - 1]["IepLevelDesc"].ToString();
		}

        rlv_Enrollment.DataSource = dtEnrollment;
		rlv_Enrollment.DataBind();
		// Clearing EditIndexes and rebinding takes every row out of edit mode. The Edit command
		// depends on this: it calls LoadEnrollment first and only then marks its own row for
		// editing.
		rlv_Enrollment.EditIndexes.Clear();
		rlv_Enrollment.Rebind();

		//check to see if prior year materials have been imported
		bool Need_To_Import_Enrollment = true;
		// This single connection object is passed to both helper calls below.
		MySqlConnection myDB = new MySqlConnection(DataAccess.ConnectionString());

		string strValueToCheck = "";

		// Before 2024 the flag stays true. From 2024 on it is true only when the preference for
		// PriorYear returns a non-empty value, and false otherwise.
		if (CurYear >= 2024)
		{
			//check to see if user has clicked Do Not Import Without Allowing Edit for prior year
			if (!string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(PriorYear, -1, "import_enrollment_history_prior_year", "", myDB, ref strValueToCheck)))
			{
				Need_To_Import_Enrollment = true;
			}
			else
			{
				Need_To_Import_Enrollment = false;
			}
		}

		//or check to see if imports have been run for prior year (these lines are for larger schools that don't check the Do Not Import button and have prior year data to import in October) OR has the user clicked do not import without edit for prior year
		bool Did_District_Run_Days_In_Session = checkDaysSet();
		
		// This branch runs when the days-in-session check failed or the import flag is false. When
		// both pass, the else branch only hides the days label.
		if ((Did_District_Run_Days_In_Session == false) || (Need_To_Import_Enrollment == false))
		{
			if (Did_District_Run_Days_In_Session == true)
			{
				lbl_days_not_set.Visible = false;
			}
			else 
			{ 
				lbl_days_not_set.Visible = true;
			}

			//disable edit and delete buttons if student has enrollment for No Data
			if (Did_District_Run_Days_In_Session == false)
			{
                // When days in session are not set, edit and delete are hidden on every row,
                // whatever the import flag says.
                foreach (RadListViewDataItem row in rlv_Enrollment.Items)
				{
					row.FindControl("btnEdit").Visible = false;
					row.FindControl("btnDelete").Visible = false;
				}
			}
			else if ((Did_District_Run_Days_In_Session == true) && (CurYear > 2022) && (DateTime.Today < new DateTime(CurYear, 10, 15)) && (Need_To_Import_Enrollment == false))
			{
                // Example with CurYear 2024 and days set: if the flag is false, the buttons are
                // hidden on 2024-09-01 but stay visible from 2024-10-15 on.
                foreach (RadListViewDataItem row in rlv_Enrollment.Items)
				{
					row.FindControl("btnEdit").Visible = false;
					row.FindControl("btnDelete").Visible = false;
				}
			}				
		}
		else
		{
			lbl_days_not_set.Visible = false;
		}

		// PrevYear is one year back from CurYear. The only year whose data is checked below is
		// PrevYear.
		short PrevYear = Convert.ToInt16(CurYear - 1);

		//check if the previous year student history exists and imports have not been set
		if (CurYear > 2022)
		{
			// The import-not-run label is made visible only when the flag is false and PrevYear
			// data exists. This method never sets it back to hidden.
			if (Need_To_Import_Enrollment == false)
			{
				bool blnPrevYrStudHistExists = SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(PrevYear, myDB);

				if (blnPrevYrStudHistExists == true)
				{
					lbl_import_not_run.Visible = true;
				}
			}
		}

		//screen out Entry Date, Exit Date, FTE, Resident FTE, Pit Draw FTE, Entry Code, Exit Code, Entry Type, Destination Code, Destination Location, Resident District, Resident County, and Date from being edited if user is Building Data Acquisition Level only
		if (stateRpt_Privs == 2)
		{
            // At privilege level 2, edit and delete are hidden on every row, even where the
            // earlier rules left them visible. For a row already in edit mode, the
            // school-of-origin list is enabled only for foster-care values 1 and 2, the same rule
            // PreRender applies.
            foreach (RadListViewItem row in rlv_Enrollment.Items)
			{
				row.FindControl("btnEdit").Visible = false;
				row.FindControl("btnDelete").Visible = false;

				if (row.IsInEditMode == true)
				{
					//disable school code drop down list
					var ddl_SchoolOfOrigin =
					(DropDownList)row.FindControl("ddl_school_of_origin");

					//enable school code drop down list is it is a foster care=open no charge or foster care=no charge
					var ddl_FosterCare =
					(DropDownList)row.FindControl("ddl_foster_care");

					if (ddl_FosterCare.SelectedValue == "1" || ddl_FosterCare.SelectedValue == "2")
					{
						ddl_SchoolOfOrigin.Enabled = true;
					}
					else
					{
						ddl_SchoolOfOrigin.Enabled = false;
					}
				}
			}
		}

		//Highlights selected row
		//HidEnrollment Data does not properly get populated until after the change of "index" on the ListView, therefore, using the ListView "index"(or selected item) will never work
		//InStead, have to evaluate the row that matches the HiddenField and make it red.
		int intCurrentEnrollmentRow = Convert.ToInt32(hdn_concurrency_enrollment.Value);

		// The hidden value is -1 when nothing should be highlighted. rlv_enrollment_RowUpdating
		// sets it to the edited row's DataItemIndex when a concurrency mismatch happens.
		// Convert.ToInt32 throws if the field is empty or not numeric.
		if (intCurrentEnrollmentRow >= 0)
		{
			// The index is applied to the freshly rebound Items, so it selects whichever row now
			// sits at that position.
			var row1 = rlv_Enrollment.Items[intCurrentEnrollmentRow];

			(row1.FindControl("EnrollMainTable") as HtmlTable).Style.Add("background-color", "red");
		}

		//go through all of the enrollment rows, for each row, check to see if exit code is not 0 and uncheck attendance
		//also set the attendance checkbox to not enabled if there are any dropped out rows

		Boolean blnIsRowWasDroppedOut = false;

		// A row counts as exited when its ExitCode text is anything other than "0". A NULL
		// ExitCode becomes an empty string, so it counts as exited too.
		for (int i = 0; i < dtEnrollment.Rows.Count; i++)
		{
			string strThisRowsExitCode = dtEnrollment.Rows[i]["ExitCode"].ToString();

			if (strThisRowsExitCode != "0")
			{
				blnIsRowWasDroppedOut = true;
			}
		}

		if (blnIsRowWasDroppedOut == true)
		{
			// One exited row anywhere in the history is enough to lock the attendance checkbox.
			cb_attendance.Enabled = false;
			cb_attendance.ToolTip = "Attendance flag is disabled whenever a student was dropped but attended at some point during the school year";
		}
		else
		{
			cb_attendance.Enabled = true;
			cb_attendance.ToolTip = "";
		}

		// Refreshes the update panel so that partial postbacks show the rebound list and the label
		// changes made above.
		update_panel_enrollment.Update();
	}
	/// <summary>
	/// Command names are matched exactly and are case-sensitive. Delete and Update each reload the
	/// list inside their handler, so nothing else happens here after those calls.
	/// </summary>
	protected void rlv_Enrollment_ItemCommand(object sender, RadListViewCommandEventArgs e)
	{
		if (e.CommandName.ToString().Equals("Edit"))
		{
			// The reload comes before setting Edit = true, because LoadEnrollment clears all edit
			// indexes and would otherwise undo the edit flag.
			LoadEnrollment();
			((RadListViewDataItem)e.ListViewItem).Edit = true;

			// After the rebind, the item is in EditItems, which is how PreRender finds it and
			// fills its dropdowns.
			rlv_Enrollment.Rebind();
		}

		if (e.CommandName.ToString().Equals("Delete"))
		{
			RadListViewDataItem row = (RadListViewDataItem)e.ListViewItem;
			rlv_enrollment_RowDelete(row);
		}

		if (e.CommandName.ToString().Equals("Update"))
		{
			RadListViewEditableItem row = (RadListViewEditableItem)e.ListViewItem;
			rlv_enrollment_RowUpdating(row);
		}

		if (e.CommandName.ToString().Equals("Cancel"))
		{
			// The reload clears the edit indexes, which drops the row out of edit mode without
			// saving anything.
			LoadEnrollment();
            return;
		}
	}
	/// <summary>
	/// Reads every edit control in the row. It writes only if the row's update timestamp still
	/// matches the database, and it reloads the list on both the success path and the mismatch
	/// path.
	/// </summary>
	protected void rlv_enrollment_RowUpdating(RadListViewEditableItem row)
	{
		string EnrollmentHistoryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

		// The user name from session is written to UpdateUsername. A missing session object would
		// throw here.
		CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
		string strUser_Name = currUserObject.UserName;

		//need to find out what the row index is get to the main value of the row, this is used for determining concurrency and for highlighting the row that was updated
		long lngRow = row.DataItemIndex;

		//initialize the hidden holder to whack it
		hdn_concurrency_enrollment.Value = "-1";

		// The row is identified by SequenceID together with pStuRefNum, both in the timestamp
		// check and in the UPDATE.
		string strSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
		Boolean blnIncludeInSRI = ((CheckBox)row.FindControl("cb_edit_include_in_sri")).Checked;
		string strEntryDate = ((TextBox)row.FindControl("txt_entry_date")).Text;

		// A non-empty date is reformatted for MySQL, then escaped and quoted. An empty date
		// becomes the bare keyword NULL, so the column is cleared rather than set to an empty
		// string.
		if (strEntryDate != "")
		{
			strEntryDate = Common_thread_safe.ReformatDateForMySQL(strEntryDate);
			strEntryDate = "'" + MySqlHelper.EscapeString(strEntryDate) + "'";
		}
		else
		{
			strEntryDate = "NULL";
		}

		string strEntryCode = ((DropDownList)row.FindControl("ddl_entry_code")).SelectedValue;
		string strEntryType = ((DropDownList)row.FindControl("ddl_entry_type")).SelectedValue;
		string strExitDate = ((TextBox)row.FindControl("txt_exit_date")).Text;

		if (strExitDate != "")
		{
			strExitDate = Common_thread_safe.ReformatDateForMySQL(strExitDate);
			strExitDate = "'" + MySqlHelper.EscapeString(strExitDate) + "'";
		}
		else
		{
			strExitDate = "NULL";
		}

		string strExitCode = ((DropDownList)row.FindControl("ddl_exit_code")).SelectedValue;
		string strDestinationCode = ((DropDownList)row.FindControl("ddl_destination_code")).SelectedValue;
		string strDestinationLocation = ((TextBox)row.FindControl("txt_destination_location")).Text;
		string strResidentDistrict = ((TextBox)row.FindControl("txt_resident_district")).Text;
		string strResidentCounty = ((TextBox)row.FindControl("txt_resident_county")).Text;
		string strFosterCare = ((DropDownList)row.FindControl("ddl_foster_care")).SelectedValue;
		string strSchoolOfOrigin = ((DropDownList)row.FindControl("ddl_school_of_origin")).SelectedValue;
		string strFTE = ((TextBox)row.FindControl("txt_fte")).Text;
		string strUpdateDate = ((TextBox)row.FindControl("txt_enrollment_update_date")).Text;
		string strReceivingEducationServices = ((DropDownList)row.FindControl("ddl_receiving_education_services")).SelectedValue;
		string strcpi_dual_enroll = ((DropDownList)row.FindControl("ddl_cpi_dual_enroll")).SelectedValue;
		string strservice_facility_type = ((DropDownList)row.FindControl("ddl_service_facility_type")).SelectedValue;
		string strservice_provider_or_facility = ((TextBox)row.FindControl("txt_service_provider_or_facility")).Text;
		string straccountable_district = ((TextBox)row.FindControl("txt_accountable_district")).Text;
		string strnon_public_school = ((TextBox)row.FindControl("txt_non_public_school")).Text;

		//for iowa
		Boolean is_junior_senior_rule = ((CheckBox)row.FindControl("cb_edit_junior_senior_rule")).Checked;
		Boolean is_therapeutic_program_classroom = ((CheckBox)row.FindControl("cb_edit_therapeutic_program_classroom")).Checked;
		string iep_level = ((DropDownList)row.FindControl("ddl_iep_level")).SelectedValue;

		string tuitionedOutAccountableBuilding = ((DropDownList)row.FindControl("ddl_tuitioned_out_accountable_school")).SelectedValue;
		// Follows the same rule as the dates: the blank first item added in RowEditing maps to SQL
		// NULL, and any other value is escaped and quoted.
		if (string.IsNullOrEmpty(tuitionedOutAccountableBuilding))
		{
			tuitionedOutAccountableBuilding = "NULL";
		}
		else
		{
			tuitionedOutAccountableBuilding = "'" + MySqlHelper.EscapeString(tuitionedOutAccountableBuilding) + "'";
		}

		//check to see if last saved date for row does not equal current database save date for row, if the the rows have been save from different sessions, remind the user that a new data base has been saved and to re-do the uncommited rows
		DataTable dtEnrollmentSaveStatus = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + EnrollmentHistoryV3 + " WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + SqlNumericLiteral(strSequenceID) + ";");
		// Rows[0] expects the row to still exist. If another session deleted it, this line throws
		// before any comparison is made.
		string strTimeStampInDataBase = dtEnrollmentSaveStatus.Rows[0]["UpdateDate"].ToString();

		Boolean blnConcurrancyMismatch = false;

		// The edit row's timestamp text is compared as a string with the database value, which is
		// formatted with the same DATE_FORMAT pattern used in LoadEnrollment. Any difference is
		// treated as a save from another session.
		if (strUpdateDate != strTimeStampInDataBase)
		{
			blnConcurrancyMismatch = true;
		}

		if (blnConcurrancyMismatch == false)
		{
			// FTE is multiplied by 100 inside SQL, so an entry of 0.50 is stored as 50, the
			// inverse of the division in LoadEnrollment. The C# booleans concatenate as True or
			// False, which MySQL reads as boolean keywords. Setting UpdateDate to NOW() changes
			// the timestamp, so any other open edit of this row will hit a mismatch when it saves.
			DataAccess.RunNonQueryTransaction("UPDATE " + EnrollmentHistoryV3 + " SET ReceivedEducationalService = " + SqlNumericLiteral(strReceivingEducationServices) +
																" , ResidentDistrict = '" + MySqlHelper.EscapeString(strResidentDistrict) + "' " +
																" , ResidentCounty = '" + MySqlHelper.EscapeString(strResidentCounty) + "' " +
																" , FTE='" + MySqlHelper.EscapeString(strFTE) + "'*100 " +
																" , EntryCode = " + SqlNumericLiteral(strEntryCode) +
																" , EntryType = '" + MySqlHelper.EscapeString(strEntryType) + "' " +
																" , ExitCode = " + SqlNumericLiteral(strExitCode) +
																" , EntryDate = " + strEntryDate +
																" , ExitDate = " + strExitDate +
																" , DestinationLocation = '" + MySqlHelper.EscapeString(strDestinationLocation) + "' " +
																" , DestinationCode = " + SqlNumericLiteral(strDestinationCode) +
																" , FosterCare = " + SqlNumericLiteral(strFosterCare) +
																" , SchoolOfOrigin = " + SqlNumericLiteral(strSchoolOfOrigin) +
																" , CpiDualEnrollment = " + SqlNumericLiteral(strcpi_dual_enroll) +
																" , ServiceOrFacilityType = " + SqlNumericLiteral(strservice_facility_type) +
																" , ServiceProviderOrFacility = '" + MySqlHelper.EscapeString(strservice_provider_or_facility) + "' " +
																" , AccountableDistrict = '" + MySqlHelper.EscapeString(straccountable_district) + "' " +
																" , NonPublicSchoolNumber = '" + MySqlHelper.EscapeString(strnon_public_school) + "' " +
																" , IsJuniorSeniorRule = " + is_junior_senior_rule +
																" , IsTherapeuticProgramClassroom = " + is_therapeutic_program_classroom +
																", IncludeInSRI = " + blnIncludeInSRI +
                                                                " , IepLevel = " + SqlNumericLiteral(iep_level) +
                                                                " , TuitionedOutAccountableSchool = " + tuitionedOutAccountableBuilding +
                                                                ", UpdateUsername = '" + MySqlHelper.EscapeString(strUser_Name) + "' " +
																", UpdateDate = NOW() " +
																" WHERE StuRefNum = " + pStuRefNum +
																" AND SequenceID = " + SqlNumericLiteral(strSequenceID) + ";");

			//insert SIF Event
			if (PrireTia.Common.IsInterestingSifStudent(pStuRefNum) == true)
			{
				// A SIF change event is queued only after a successful update, and only for
				// students the helper reports as of interest.
				PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Update Enrollment History");
			}
		}
		else
		{
			// row has been edited elsewhere by somebody else, otherwise pop up a message telling user that somebody else has edited the information already and a re-refresh needs to take place
			ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "concurrencyScript",
			"<script language='javascript'>" +
			"alert('The data has already been updated by another user.'); " +
			"</script>", false);

			//highlight row that was marked
			hdn_concurrency_enrollment.Value = lngRow.ToString();

			// The hidden field now holds the row index, so this reload paints that row red. The
			// return skips the second reload below.
			LoadEnrollment();
			return;
		}

		// The hidden field was reset to -1 at the start, so a successful save removes any earlier
		// highlight.
		LoadEnrollment();
	}
	/// <summary>
	/// Runs after ItemCommand, so a row marked for editing there is found in EditItems and prepared
	/// here. On this path the nonpublic test uses the building selected in the state reporting
	/// dropdown.
	/// </summary>
	protected void rlv_Enrollment_PreRender(object sender, EventArgs e)
	{
		short CurYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		Lic_Specs.GetClientNumAsLong();

		Boolean blnIsNonPublic = Iowa.IsIowaNonpublicSchool(ddl_state_reporting_building_number.SelectedValue);

		// Only the first edit item is prepared.
		if (rlv_Enrollment.EditItems.Count > 0)
		{
			RadListViewEditableItem row = (rlv_Enrollment.EditItems[0] as RadListViewEditableItem);
			rlv_enrollment_RowEditing(row);
		}

		if (rlv_Enrollment.Items.Count > 0)
		{
			// Placeholder rules for read-only rows. Example: a public building in 2022 shows
			// junior-senior rule, therapeutic classroom and school of origin, and hides
			// public_schools_3. A nonpublic building in 2020 shows only the SRI, IEP level and
			// public_schools_3 is hidden.
			for (int j = 0; j < rlv_Enrollment.Items.Count; j++)
			{
				if (rlv_Enrollment.Items[j].IsInEditMode == false)
				{
					rlv_Enrollment.Items[j].FindControl("ph_include_in_SRI").Visible = true;
					rlv_Enrollment.Items[j].FindControl("ph_public_schools_1").Visible = !blnIsNonPublic;
					rlv_Enrollment.Items[j].FindControl("ph_junior_senior_rule").Visible = ((CurYear >= 2014) && (!blnIsNonPublic));
					rlv_Enrollment.Items[j].FindControl("ph_therapeutic_program_classroom").Visible = ((CurYear >= 2021) && (CurYear <= 2023));
					rlv_Enrollment.Items[j].FindControl("ph_school_of_origin").Visible = ((CurYear >= 2017) && (!blnIsNonPublic));
					rlv_Enrollment.Items[j].FindControl("ph_public_schools_2").Visible = !blnIsNonPublic;
					rlv_Enrollment.Items[j].FindControl("ph_public_schools_3").Visible = ((!blnIsNonPublic) && (CurYear < 2021));
					rlv_Enrollment.Items[j].FindControl("ph_iep_level").Visible = CurYear >= 2014;
				}
				else
				{
					var ddl_SchoolOfOrigin =
					(DropDownList)rlv_Enrollment.Items[j].FindControl("ddl_school_of_origin");

					var ddl_FosterCare =
					(DropDownList)rlv_Enrollment.Items[j].FindControl("ddl_foster_care");

					//disable school code drop down list is it is a foster care=open no charge or foster care=no charge
					if (ddl_FosterCare.SelectedValue == "1" || ddl_FosterCare.SelectedValue == "2")
					{
						ddl_SchoolOfOrigin.Enabled = true;
					}
					else
					{
						ddl_SchoolOfOrigin.Enabled = false;
					}
				}
			}
		}
	}
	/// <summary>
	/// The row count is read before the delete. When it is 1, the only row is being removed, and
	/// the student's enrollment record is loaded again through Student.LoadEnrollmentRecord_IA,
	/// passing true and the user name.
	/// </summary>
	protected void rlv_enrollment_RowDelete(RadListViewDataItem row)
	{
		string EnrollmentHistoryV3 = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

		CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
		string strUser_Name = currUserObject.UserName;

		string strSequenceID = ((Label)row.FindControl("lbl_SequenceID")).Text;
		int intListItemsCount = rlv_Enrollment.Items.Count;

		string sqlStmt = "DELETE FROM " + EnrollmentHistoryV3 + " WHERE StuRefNum = " + pStuRefNum + " AND SequenceID = " + SqlNumericLiteral(strSequenceID) + ";";

		try
		{
			// An exception from the delete, from the record reload or from LoadEnrollment lands in
			// the catch block. In that case the list is not rebound by this handler.
			DataAccess.RunNonQueryTransaction(sqlStmt);

			//if this is only one row, then go ahead and reload the data from the control table
			if (intListItemsCount == 1)
			{
				Student.LoadEnrollmentRecord_IA(pStuRefNum, true, strUser_Name);
			}

			LoadEnrollment();
		}
		catch
		{
			_ = DataAccess_thread_safe.DatabaseErrorCode;
			_ = DataAccess_thread_safe.DatabaseErrorNumber;
			_ = DataAccess_thread_safe.DatabaseErrorMessage;
			_ = DataAccess_thread_safe.DatabaseStackTrace;
			_ = DataAccess_thread_safe.DatabaseSource;

			// The user gets only a generic alert. The message points to the error log for details.
			ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "DeleteEnrollment",
				"<script language='javascript'>" +
				"alert('There was an error while trying to delete this Enrollment History row.  Please see error log file.'); " +
				"</script>", false);
		}
	}
	/// <summary>
	/// Builds the SQL text for a value bound for a numeric column. Text that parses as a decimal
	/// with an optional leading sign and a decimal point, under invariant culture, is returned
	/// unchanged, so "-3.5" becomes -3.5. Any casing of "NULL" becomes the keyword. Anything else
	/// is escaped and quoted, so " 5" (with a space) or "1,000" becomes a quoted string, and null
	/// or empty becomes ''.
	/// </summary>
	private static string SqlNumericLiteral(string value)
	{
		decimal parsed;
		if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed))
		{
			return value;
		}
		if (string.Equals(value, "NULL", StringComparison.OrdinalIgnoreCase))
		{
			return "NULL";
		}
		return "'" + MySqlHelper.EscapeString(value ?? "") + "'";
	}
	/// <summary>
	/// Called from PreRender for the row in edit mode. Each dropdown is filled from its lookup
	/// table and then set from a hidden text box that holds the row's current code. Setting
	/// SelectedValue to a value missing from a bound list throws an ArgumentOutOfRangeException.
	/// The nonpublic test here uses the student's own building number.
	/// </summary>
	protected void rlv_enrollment_RowEditing(RadListViewEditableItem row)
	{
		short CurYear = Convert.ToInt16(Session["schoolSpecsYear"]);
		Lic_Specs.GetClientNumAsLong();

		Boolean blnIsNonPublic = Iowa.IsIowaNonpublicSchool(Student.GetBuildingNumberFromStuRefNum(pStuRefNum));

		TextBox txt_EntryDate = (TextBox)row.FindControl("txt_entry_date");
		TextBox txt_ExitDate = (TextBox)row.FindControl("txt_exit_date");

		((PlaceHolder)row.FindControl("ph_edit_public_schools_1")).Visible = !blnIsNonPublic;
		((PlaceHolder)row.FindControl("ph_edit_junior_senior_rule")).Visible = ((CurYear >= 2014) && (!blnIsNonPublic));
		((PlaceHolder)row.FindControl("ph_edit_public_schools_2")).Visible = (!blnIsNonPublic);
		((PlaceHolder)row.FindControl("ph_edit_school_of_origin")).Visible = ((CurYear >= 2017) && (!blnIsNonPublic));
		((PlaceHolder)row.FindControl("ph_edit_therapeutic_program_classroom")).Visible = ((CurYear >= 2021) && (CurYear <= 2023));
		((PlaceHolder)row.FindControl("ph_edit_public_schools_3")).Visible = ((!blnIsNonPublic) && (CurYear < 2021));

		txt_EntryDate.Focus();

		// The state comes from the first building spec, index 0. Most lookups below are filtered
		// by it.
		string strState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

		DropDownList ddl_ReceivingEducationservices = (DropDownList)row.FindControl("ddl_receiving_education_services");
		string txt_ReceivingEducationservices = ((TextBox)row.FindControl("txt_receiving_education_services")).Text;
		DataTable dtReceivingEducationservices = Student.LoadReceivedEducationalServicesByState(strState);
		ddl_ReceivingEducationservices.DataTextField = "text";
		ddl_ReceivingEducationservices.DataValueField = "value";
		ddl_ReceivingEducationservices.DataSource = dtReceivingEducationservices;
		ddl_ReceivingEducationservices.DataBind();
		ddl_ReceivingEducationservices.SelectedValue = txt_ReceivingEducationservices;

		DropDownList ddl_EntryCode = (DropDownList)row.FindControl("ddl_entry_code");
		string txt_EntryCode = ((TextBox)row.FindControl("txt_entry_code")).Text;
		DataTable dtEntryCode = Student.LoadEnrollmentEntryCodesByState(strState);
		ddl_EntryCode.DataTextField = "text";
		ddl_EntryCode.DataValueField = "value";
		ddl_EntryCode.DataSource = dtEntryCode;
		ddl_EntryCode.DataBind();
		ddl_EntryCode.SelectedValue = txt_EntryCode;

		DropDownList ddl_EntryType = (DropDownList)row.FindControl("ddl_entry_type");
		string txt_EntryType = ((TextBox)row.FindControl("txt_entry_type")).Text;
		DataTable dtEntryType = Student.LoadEntryTypesByState(strState);
		ddl_EntryType.DataTextField = "text";
		ddl_EntryType.DataValueField = "value";
		ddl_EntryType.DataSource = dtEntryType;
		ddl_EntryType.DataBind();
		ddl_EntryType.SelectedValue = txt_EntryType;

		DropDownList ddl_ExitCode = (DropDownList)row.FindControl("ddl_exit_code");
		string txt_ExitCode = ((TextBox)row.FindControl("txt_exit_code")).Text;
		DataTable dtExitCode = Student.LoadEnrollmentExitCodesByState(strState);
		ddl_ExitCode.DataTextField = "text";
		ddl_ExitCode.DataValueField = "value";
		ddl_ExitCode.DataSource = dtExitCode;
		ddl_ExitCode.DataBind();
		// The "0 Not Applicable" item is inserted after binding so that rows with ExitCode 0,
		// which LoadEnrollment treats as not exited, still have a value to select.
		ddl_ExitCode.Items.Insert(0, new ListItem("0 Not Applicable", "0"));
		ddl_ExitCode.SelectedValue = txt_ExitCode;

		DropDownList ddl_DestinationCode = (DropDownList)row.FindControl("ddl_destination_code");
		string txt_DestinationCode = ((TextBox)row.FindControl("txt_destination_code")).Text;
		// Destination codes and CPI dual-enrollment codes are loaded by CurYear, not by state.
		DataTable dtDestinationCode = Student.LoadEnrollmentDestinationCodes(CurYear.ToString());
		ddl_DestinationCode.DataTextField = "text";
		ddl_DestinationCode.DataValueField = "value";
		ddl_DestinationCode.DataSource = dtDestinationCode;
		ddl_DestinationCode.DataBind();
		ddl_DestinationCode.SelectedValue = txt_DestinationCode;

		DropDownList ddl_FosterCare = (DropDownList)row.FindControl("ddl_foster_care");
		string txt_FosterCare = ((TextBox)row.FindControl("txt_foster_care")).Text;
		DataTable dtFosterCare = Student.LoadEnrollmentFosterCareCodesByState(strState);
		ddl_FosterCare.DataTextField = "text";
		ddl_FosterCare.DataValueField = "value";
		ddl_FosterCare.DataSource = dtFosterCare;
		ddl_FosterCare.DataBind();
		ddl_FosterCare.SelectedValue = txt_FosterCare;

		DropDownList ddl_SchoolOfOrigin = (DropDownList)row.FindControl("ddl_school_of_origin");
		string txt_SchoolOfOrigin = ((TextBox)row.FindControl("txt_school_of_origin")).Text;
		// This list is not rebound here. Its selection depends on the items it already holds.
		ddl_SchoolOfOrigin.SelectedValue = txt_SchoolOfOrigin;

		DropDownList ddl_CpiDualEnroll = (DropDownList)row.FindControl("ddl_cpi_dual_enroll");
		string txt_CpiDualEnroll = ((TextBox)row.FindControl("txt_cpi_dual_enroll")).Text;
		DataTable dtCpiDualEnroll = Student.LoadCpiDualEnrollmentCodesByState(CurYear.ToString());
		ddl_CpiDualEnroll.DataTextField = "text";
		ddl_CpiDualEnroll.DataValueField = "value";
		ddl_CpiDualEnroll.DataSource = dtCpiDualEnroll;
		ddl_CpiDualEnroll.DataBind();
		ddl_CpiDualEnroll.SelectedValue = txt_CpiDualEnroll;

		DropDownList ddl_ServiceOrFacilityType = (DropDownList)row.FindControl("ddl_service_facility_type");
		string txt_ServiceOrFacilityType = ((TextBox)row.FindControl("txt_service_facility_type")).Text;
		DataTable dtServiceOrFacilityType = Student.LoadServiceOrFacilityTypeCodesByState(strState);
		ddl_ServiceOrFacilityType.DataTextField = "text";
		ddl_ServiceOrFacilityType.DataValueField = "value";
		ddl_ServiceOrFacilityType.DataSource = dtServiceOrFacilityType;
		ddl_ServiceOrFacilityType.DataBind();
		ddl_ServiceOrFacilityType.SelectedValue = txt_ServiceOrFacilityType;

		DropDownList ddl_iep_level = (DropDownList)row.FindControl("ddl_iep_level");
		string txt_iep_level = ((TextBox)row.FindControl("txt_iep_level")).Text;
		DataTable dt_iep_levels = Student.LoadIepLevels();
		ddl_iep_level.DataTextField = "text";
		ddl_iep_level.DataValueField = "value";
		ddl_iep_level.DataSource = dt_iep_levels;
		ddl_iep_level.DataBind();
		ddl_iep_level.SelectedValue = txt_iep_level;

		DropDownList ddl_tuitioned_out_accountable_school = (DropDownList)row.FindControl("ddl_tuitioned_out_accountable_school");
		string txt_tuitioned_out_accountable_school = ((TextBox)row.FindControl("txt_tuitioned_out_accountable_school")).Text;
		DataTable dt_accountable_district_buildings = LoadBuildingsForThisDistrict();
		ddl_tuitioned_out_accountable_school.DataTextField = "text";
		ddl_tuitioned_out_accountable_school.DataValueField = "value";
		ddl_tuitioned_out_accountable_school.DataSource = dt_accountable_district_buildings;
		ddl_tuitioned_out_accountable_school.DataBind();
		// The blank first item lets a row with no accountable school keep an empty selection,
		// which RowUpdating saves as NULL.
		ddl_tuitioned_out_accountable_school.Items.Insert(0, new ListItem("", ""));
		ddl_tuitioned_out_accountable_school.SelectedValue = txt_tuitioned_out_accountable_school;

		TextBox txtResidentDistrict = (TextBox)row.FindControl("txt_resident_district");
		string strResidentDistrict = txtResidentDistrict.ClientID.ToString();
		// Client-side onblur handlers are attached using each box's rendered ClientID, so each
		// check runs against the right input inside the repeated list markup.
		txtResidentDistrict.Attributes.Add("onblur", "return IsIntegerTextBox('" + strResidentDistrict + "');");

		TextBox txtResidentCounty = (TextBox)row.FindControl("txt_resident_county");
		string strResidentCounty = txtResidentCounty.ClientID.ToString();
		txtResidentCounty.Attributes.Add("onblur", "return IsIntegerTextBox('" + strResidentCounty + "');");

		TextBox txt_accountable_district = ((TextBox)row.FindControl("txt_accountable_district"));
		string straccountable_district = txt_accountable_district.ClientID.ToString();
		txt_accountable_district.Attributes.Add("onblur", "return ValidateAccountableDistrict('" + straccountable_district + "');");

		TextBox txt_fte = ((TextBox)row.FindControl("txt_fte"));
		string strfte = txt_fte.ClientID.ToString();
		// The two-decimal limit matches the DECIMAL(3,2) format that LoadEnrollment uses when it
		// shows FTE.
		txt_fte.Attributes.Add("onblur", "return VerifyDecimalPlaces('" + strfte + "', 2);");

		//get date ClientID's for each date textbox
		string txt_EntryDateClientID = txt_EntryDate.ClientID.ToString();
		string txt_ExitDateClientID = txt_ExitDate.ClientID.ToString();
		// Both date boxes get the same IsDate check on blur.
		txt_EntryDate.Attributes.Add("onblur", "return IsDate('" + txt_EntryDateClientID + "');");
		txt_ExitDate.Attributes.Add("onblur", "return IsDate('" + txt_ExitDateClientID + "');");
	}
}
