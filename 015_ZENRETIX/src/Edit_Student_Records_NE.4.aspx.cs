/*
 * Handles the commands of the discipline-incident form view on a student records page, and writes
 * incident rows to year- and building-specific tables. The ItemCommand handler switches the form
 * between read-only and edit modes, and disables or re-enables the two record list boxes around an
 * edit. After a save it calls UpdateStudentDiscipline, moves pending files to the record number
 * that method returns, then reloads and highlights that record. UpdateStudentDiscipline reads each
 * field control from the form, blanks perpetrator-only fields for victims, and fills or clears the
 * behavior incident number by state reporting rules. It then inserts a new row or updates the
 * existing one, and rewrites the restraint categories in their own table by deleting and
 * re-inserting them. The hidden finished flag is read at the start of each command and reset to
 * "0" at the end.
 */
using System;
using System.Web;
using System.Configuration;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using System.Xml.Serialization;
using Telerik.Web.UI;
using TelmeLio;
using ComboBox = Telerik.Web.UI.RadComboBox;
using TimeZoneInfo = System.TimeZoneInfo;

public partial class Discipline_Edit_Student_Records_NE : Page
{
#region formview_listeners

	/// <summary>
	/// Dispatches the form view buttons by CommandName. The student number and record number are
	/// read from the form's text boxes before the switch, so those controls must exist in every
	/// template the form can show.
	/// </summary>
	protected void fv_main_ItemCommand ( Object sender , FormViewCommandEventArgs e )
	{
		string snum = ( (TextBox)fv_main.Row.FindControl ( "txt_sturefnum" ) ).Text;
		// Convert.ToInt16 throws on an empty or non-numeric record number, and on values above
		// 32767, before any branch runs.
		int rnum = Convert.ToInt16(((TextBox)fv_main.Row.FindControl("txt_recordnumber")).Text);
		string nowtime = Convert.ToString(DateTime.Now);
		string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
		// The key joins the user name, the student number and the current local time in the
		// culture's default format. It is shown in lbl_file_key only while an edit is open and
		// cleared when any branch leaves that state.
		string file_key = user + "_" + snum + "_" + nowtime;
		bool is_finished = false;
		
		// Only the exact text "1" marks the record as finished. The flag is reset at the end of
		// this handler, so it affects only the command it was posted with.
		if ( hdn_is_finished.Value == "1" )
		{
			is_finished = true;
		}
		
		switch ( e.CommandName )
		{
			case "EditData":
				// Both lists are disabled while the form is in edit mode so another record cannot
				// be picked mid-edit. The save and cancel branches below change the attribute
				// again.
				lbox_discpRecs.Attributes.Add ( "disabled" , "" );
				
				lbox_draft_discpRecs.Attributes.Add ( "disabled" , "" );
				
				lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
				
				lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
				
				fv_main.ChangeMode ( FormViewMode.Edit );
				
				lbl_file_key.Text = file_key;
				
				btn_insert.Visible = false;
				
				btn_email_selected.Visible = false;
				
				// isEditing is set true only in this branch; every other named branch sets it
				// false.
				isEditing = true;
				
				// Reloading the same record after ChangeMode fills the edit template with its
				// stored values.
				LoadStudentDiscipline ( snum , rnum );
				
				break;
			case "DeleteData":
				
				// Pending file changes from an open edit are discarded before the row itself is
				// deleted.
				ClearfileChanges ();
				
				lbl_file_key.Text = "";
				
				isEditing = false;
				
				DeleteStudentDisciplineRec ( snum , rnum );
				
				break;
			case "UpdateEdit":
				
				lbox_discpRecs.Attributes.Remove ( "disabled" );
				
				lbox_draft_discpRecs.Attributes.Remove ( "disabled" );
				
				lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
				
				lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";
				
				// UpdateStudentDiscipline reads the edit-template controls, so it must run before
				// ChangeMode switches the form to read-only. It returns the saved record number,
				// or the form's record number unchanged when the concurrency check finds a newer
				// row.
				int sel_rnum = UpdateStudentDiscipline ( snum , rnum , is_finished );
				
				fv_main.ChangeMode ( FormViewMode.ReadOnly );

				// Files attached during the edit are moved onto the record number returned by the
				// save.
				InsertFilesFromPending ( sel_rnum );
				
				lbl_file_key.Text = "";
				
				// The insert button is shown again only when EditAllowed permits it, not
				// unconditionally.
				btn_insert.Visible = EditAllowed ();
				
				btn_email_selected.Visible = true;
				
				isEditing = false;
				
				LoadStudentDiscipline ( snum , rnum );
				
				//This is the updated record
				HighlightRecordFromDisciplineList ( sel_rnum );
				
				break;
			case "CancelEdit":

				lbox_discpRecs.Attributes.Remove ( "disabled" );
				
				lbox_draft_discpRecs.Attributes.Remove ( "disabled" );
				
				lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
				
				lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";
				
				fv_main.ChangeMode ( FormViewMode.ReadOnly );
				
				ClearfileChanges ();
				
				lbl_file_key.Text = "";
				
				btn_insert.Visible = EditAllowed ();
				
				btn_email_selected.Visible = true;
				
				isEditing = false;
				
				//Catch for the error that occurs when the box
				//is empty but they try to view their last selected
				//discipline incident. so then it selects the first
				//one since the records don't exist.
				try
				{
					// The draft list's selection is preferred. An empty SelectedValue makes
					// Convert.ToInt16 throw, and the catch then falls back to the main list's
					// selection.
					pStuRecNumDisc = Convert.ToInt16(lbox_draft_discpRecs.SelectedValue);
				}
				catch
				{
					pStuRecNumDisc = Convert.ToInt16(lbox_discpRecs.SelectedValue);
				}
				
				LoadStudentDiscipline ( snum , pStuRecNumDisc );
				break;
			case "UpdateInsert":
				
				
				lbox_discpRecs.Attributes.Add ( "disabled" , "" );
				
				lbox_draft_discpRecs.Attributes.Add ( "disabled" , "" );
				
				lbox_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
				
				lbox_draft_discpRecs.ToolTip = "Please save the edited record to be able to change records.";
				
				// When the record-number box holds zero or less, UpdateStudentDiscipline inserts a
				// row and returns its new identity. That number is then used for the pending
				// files, the reload and the highlight.
				int rec = UpdateStudentDiscipline ( snum , rnum , is_finished );
				
				InsertFilesFromPending ( rec );
				
				lbl_file_key.Text = "";
				
				fv_main.ChangeMode ( FormViewMode.ReadOnly );
				
				btn_insert.Visible = EditAllowed ();
				
				btn_email_selected.Visible = true;
				
				isEditing = false;
				
				LoadStudentDiscipline ( snum , rec );
				
				HighlightRecordFromDisciplineList ( rec );
				
				break;
			case "CancelInsert":
				
				lbox_discpRecs.Attributes.Remove ( "disabled" );
				
				lbox_draft_discpRecs.Attributes.Remove ( "disabled" );
				
				lbox_discpRecs.ToolTip = "Select Date/Time of Removal Record";
				
				lbox_draft_discpRecs.ToolTip = "Select Date/Time of Removal Record";
				
				fv_main.ChangeMode ( FormViewMode.ReadOnly );
				
				ClearfileChanges ();
				
				lbl_file_key.Text = "";
				
				btn_insert.Visible = EditAllowed ();
				
				btn_email_selected.Visible = true;
				
				isEditing = false;
				
				//if there is at least one record
				//already existing need to select
				//it in the list box to have it 
				//selected when the form view loads.
				if ( lbox_draft_discpRecs.Items.Count > 0 )
				{
					// With draft records present, the first one is highlighted and its value
					// becomes the record to load.
					HighlightRecordFromDisciplineList ( kSelectFirstRecord );
					
					pStuRecNumDisc = Convert.ToInt16 ( lbox_draft_discpRecs.SelectedValue );
					
					LoadStudentDiscipline ( snum , pStuRecNumDisc );
				}
				else if ( lbox_discpRecs.Items.Count > 0 )
				{
					HighlightRecordFromDisciplineList ( kSelectFirstRecord );
					
					// If highlighting left the main list without a selection, index 0 is chosen so
					// the conversion below has a value to parse.
					if ( lbox_discpRecs.SelectedValue == "" )
						lbox_discpRecs.SelectedIndex = 0;
					
					pStuRecNumDisc = Convert.ToInt16 ( lbox_discpRecs.SelectedValue );
					
					LoadStudentDiscipline ( snum , pStuRecNumDisc );
				}
				//	no records in the list so dont need to 
				//	select one.
				else
				{
					// With both lists empty there is nothing to select, so the record number from
					// the form is reloaded as it stands.
					LoadStudentDiscipline ( snum , rnum );
				}
				break;
			default:
				
				break;
		}
		
		//	register the print button for a full postback
		if ( fv_main.FindControl ( "btn_print" ) != null )
		{
			// RegisterPostBackControl makes the print button cause a full postback instead of an
			// asynchronous one. The lookup runs after the switch because the mode change swaps the
			// template that holds the button.
			ScriptManager.GetCurrent ( this.Page ).RegisterPostBackControl ( fv_main.FindControl ( "btn_print" ) );
		}

		//Make sure we clear our flag that triggers our email
		hdn_is_finished.Value = "0";
	}

#endregion

#region methods

	/// <summary>
	/// Removes the discipline row and the communication rows whose DisciplineID matches it, both in
	/// one transaction call. The restraint rows follow in a second call. The restraint delete
	/// matches the student on the pStuRefNum member, while the discipline delete uses the
	/// stu_ref_num parameter.
	/// </summary>
	protected void DeleteStudentDisciplineRec ( string stu_ref_num , int rnum )
	{
		string data = SqlTableDefinitions.GetYearAndBuildingNumTablename ( "Discipline" );
		
		string comms = SqlTableDefinitions.GetYearAndBuildingNumTablename ( "Communication" );
		
		string detailsq = "DELETE FROM " + data + " WHERE StuRefNum = " + stu_ref_num + " AND AutoSequenceID=" + rnum + ";";
		
		string commssq = "DELETE FROM " + comms + " WHERE DisciplineID = " + rnum + ";";

		DataAccess.RunNonQueryTransaction ( detailsq + commssq );

		//	delete restaint categories too
		short yearAsOfFall = Convert.ToInt16(Session["schoolSpecsYear"]);
		string restraintTable = "DisciplineRestraintCategories";
		
		DataAccess.RunNonQueryTransaction ( "DELETE FROM " + restraintTable + " WHERE YearAsOfFall = " + yearAsOfFall.ToString () + " AND StuRefNum = " + pStuRefNum + " AND DisciplineAutoSequenceID = " + rnum.ToString () + ";" );
		
		// The list is reloaded and the incident panel refreshed so the deleted record disappears
		// in the partial postback.
		LoadDisciplineList ( stu_ref_num );
		
		update_panel_incident_detail.Update ();
	}
	
	/// <summary>
	/// Saves the form's incident and returns its record number. A row is inserted when rnum is zero
	/// or less, otherwise the row keyed by pStuRefNum and the form's record number is updated.
	/// Uploaded files are saved afterwards, and the discipline list is reloaded before returning.
	/// </summary>
	protected int UpdateStudentDiscipline ( string snum , int rnum , bool isFinished )
	{
		string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename ( "Discipline" );
		
		string user = ( (CurrentUserSettings)Session["currUserObject"] ).UserName;
		
		
		int rec;

		string dt = ( (TextBox)fv_main.FindControl ( "txt_date" ) ).Text;
		
		string tm = ( (TextBox)fv_main.FindControl ( "txt_time" ) ).Text;
		
		string bin = ( (TextBox)fv_main.FindControl ( "txt_behavior_incident_number" ) ).Text;
		
		DropDownList ddl_location = (DropDownList)fv_main.FindControl ( "ddl_incident_location" );
		
		DropDownList ddl_location_school = (DropDownList)fv_main.FindControl ( "ddl_incident_location_school" );
		
		string rby = ( (TextBox)fv_main.FindControl ( "txt_referred_by" ) ).Text;
		
		DropDownList ddl_perp_or_victim = (DropDownList)fv_main.FindControl ( "ddl_perpetrator_or_victim" );
		
		string loc = ( (TextBox)fv_main.FindControl ( "txt_location_by" ) ).Text;
		
		ComboBox behav = (ComboBox)fv_main.FindControl ( "rcb_problem_behavior" );

		DropDownList ddl_weapon = ( (DropDownList)fv_main.FindControl ( "ddl_weapon" ) );
		
		ComboBox actn1 = (ComboBox)fv_main.FindControl ( "rcb_action1" );
		
		ComboBox actn2 = (ComboBox)fv_main.FindControl ( "rcb_action2" );
		
		string rlength = ( (TextBox)fv_main.FindControl ( "txt_removal_length" ) ).Text;
		
		DropDownList removal1_TimeUnit = ( (DropDownList)fv_main.FindControl ( "ddl_removal_length_1_time_units" ) );
		
		string rlength2 = ( (TextBox)fv_main.FindControl ( "txt_removal_length2" ) ).Text;
		
		DropDownList removal2_TimeUnit = ( (DropDownList)fv_main.FindControl ( "ddl_removal_length_2_time_units" ) );
		
		string actual_rlength1 = ( (TextBox)fv_main.FindControl ( "txt_actual_removal_length_1" ) ).Text;
		
		DropDownList removalActual1_TimeUnit = ( (DropDownList)fv_main.FindControl ( "ddl_actual_removal_length_1_time_units" ) );
		
		string actual_rlength2 = ( (TextBox)fv_main.FindControl ( "txt_actual_removal_length_2" ) ).Text;
		
		DropDownList removalActual2_TimeUnit = ( (DropDownList)fv_main.FindControl ( "ddl_actual_removal_length_2_time_units" ) );
		
		string rdate = ( (TextBox)fv_main.FindControl ( "txt_action_date" ) ).Text;
		
		string rdate2 = ( (TextBox)fv_main.FindControl ( "txt_action_date2" ) ).Text;
		
		string rcd = ( (TextBox)fv_main.FindControl ( "txt_action_completed_date" ) ).Text;
		
		string rcd2 = ( (TextBox)fv_main.FindControl ( "txt_action_completed_date2" ) ).Text;
		
		string com1 = ( (TextBox)fv_main.Row.FindControl ( "txt_comment1" ) ).Text;
		
		string com2 = ( (TextBox)fv_main.Row.FindControl ( "txt_comment2" ) ).Text;
		
		CheckBox gfsv = ( (CheckBox)fv_main.Row.FindControl ( "cb_gun_free_school_violation" ) );
		
		CheckBox homicide = ( (CheckBox)fv_main.Row.FindControl ( "cb_homicide_indicator" ) );
		
		CheckBox shooting = ( (CheckBox)fv_main.Row.FindControl ( "cb_shooting_indicator" ) );
		
		CheckBox sbi = ( (CheckBox)fv_main.Row.FindControl ( "cb_serious_bodily_injury" ) );
		
		CheckBox lawEnforcement = ( (CheckBox)fv_main.Row.FindControl ( "cb_referral_to_law_enforcement" ) );
		
		CheckBox relatedArrest = ( (CheckBox)fv_main.Row.FindControl ( "cb_school_related_arrest_indicator" ) );
		
		DropDownList uniRemoval = ( (DropDownList)fv_main.Row.FindControl ( "ddl_unilateral_removal" ) );
		
		DropDownList uniRemoval2 = ( (DropDownList)fv_main.Row.FindControl ( "ddl_unilateral_removal_2" ) );

		DropDownList removalInterruption1 = ( (DropDownList)fv_main.FindControl ( "ddl_emergency_exclusion_reason_1" ) );
		
		DropDownList removalInterruption2 = ( (DropDownList)fv_main.FindControl ( "ddl_emergency_exclusion_reason_2" ) );
		
		CheckBox cb_alternative = ( (CheckBox)fv_main.Row.FindControl ( "cb_alternative_placement" ) );
		
		CheckBox cb_expulsionMod_1 = ( (CheckBox)fv_main.Row.FindControl ( "cb_expulsion_modified" ) );
		
		CheckBox cb_expulsionMod_2 = ( (CheckBox)fv_main.Row.FindControl ( "cb_expulsion_modified_2" ) );
		
		string perpOrVictim = ddl_perp_or_victim.SelectedValue;

		string dateString;
		
		if ( dt.Length > 0 )
		{
			dateString = dt;
		}
		else
		{
			// "NULL" is left unquoted so it goes into the SQL as a null literal; the time-merge
			// and timezone steps below skip this value.
			dateString = "NULL";
		}
		
		string timeString = tm;
		
		timeString = timeString.Trim ();
		
		string report_person = rby.Trim ();

		// Free-text fields pass through StringCleaner before they are embedded between single
		// quotes in the SQL text.
		report_person = GalmeNia.Common_thread_safe.StringCleaner ( report_person );

		string loc_string = loc;
		
		loc_string = GalmeNia.Common_thread_safe.StringCleaner ( loc_string );
				
		string vv = behav.SelectedValue;

		// The behavior description is used only for the notification email, not stored.
		string vv_descr = behav.SelectedItem.Text;
		
		string cc1 = actn1.SelectedValue;
		
		string cc2 = actn2.SelectedValue;

		string comments1 = com1;
		
		comments1 = GalmeNia.Common_thread_safe.StringCleaner ( comments1 );

		string comments2 = com2;
		
		comments2 = GalmeNia.Common_thread_safe.StringCleaner ( comments2 );
		
		string pear = ( (TextBox)fv_main.Row.FindControl ( "txt_recordnumber" ) ).Text;
		
		string date_string2;
		
		if ( rdate.Length > 0 )
		{
			// Filled dates are reformatted and wrapped in single quotes, while empty ones become
			// an unquoted NULL, so each date_string can be placed straight into the SQL.
			date_string2 = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL ( rdate ) + "'";
		}
		else
		{
			date_string2 = "NULL";
		}

		string removal_length1 = rlength;

		// Empty length boxes are stored as "0" rather than as empty strings.
		if ( removal_length1 == "" ) removal_length1 = "0";

		string removal_length1_timeunit = removal1_TimeUnit.SelectedValue;

		string removal_length1_actuallength1 = actual_rlength1;

		if ( removal_length1_actuallength1 == "" ) removal_length1_actuallength1 = "0";

		string removal_length1_actuallength1_timeunit = removalActual1_TimeUnit.SelectedValue;
		
		string date_string4;
		
		if ( rcd.Length > 0 )
		{
			date_string4 = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL ( rcd ) + "'";
		}
		else
		{
			date_string4 = "NULL";
		}
		
		string date_string3;
		
		if ( rdate2.Length > 0 )
		{
			date_string3 = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL ( rdate2 ) + "'";
		}
		else
		{
			date_string3 = "NULL";
		}

		string removal_length2 = rlength2;
		
		if ( removal_length2 == "" ) removal_length2 = "0";

		string removal_length2_timeunit = removal2_TimeUnit.SelectedValue;

		string removal_length2_actuallength2 = actual_rlength2;
		
		if ( removal_length2_actuallength2 == "" )
			removal_length2_actuallength2 = "0";
		
		string removal_length2_actuallength2_timeunit = removalActual2_TimeUnit.SelectedValue;
		
		string date_string5;
		
		if ( rcd2.Length > 0 )
		{
			date_string5 = "'" + GalmeNia.Common_thread_safe.ReformatDateForMySQL ( rcd2 ) + "'";
		}
		else
		{
			date_string5 = "NULL";
		}
		
		string weaponType = ddl_weapon.SelectedValue;
		
		string unilateralRemoval1 = uniRemoval.SelectedValue;
		
		string unilateralRemoval2 = uniRemoval2.SelectedValue;
		
		string emergExclReason1 = removalInterruption1.SelectedValue;
		
		string emergExclReason2 = removalInterruption2.SelectedValue;
		
		bool sbi_bool = sbi.Checked;
		
		bool gfsv_bool = gfsv.Checked;
		
		bool homicide_bool = homicide.Checked;
		
		bool shooting_bool = shooting.Checked;
		
		bool lawEnr_bool = lawEnforcement.Checked;
		
		bool schoolArrest_bool = relatedArrest.Checked;
		
		bool alt_place = cb_alternative.Checked;
		
		bool exp_mod = cb_expulsionMod_1.Checked;
		
		bool exp_mod2 = cb_expulsionMod_2.Checked;
		
		//Only perpetrator should have these values
		if ( perpOrVictim == "V" )
		{
			// Comments, consequence codes and action dates are kept for victims; only the fields
			// reset here are cleared. The blank description means an email for a victim record
			// carries no behavior text.
			vv_descr = "";
			vv = "0";
			weaponType = "N";
			gfsv_bool = false;
			homicide_bool = false;
			shooting_bool = false;
			sbi_bool = false;
			lawEnr_bool = false;
			schoolArrest_bool = false;
			alt_place = false;
			removal_length1 = "0";
			removal_length2 = "0";
			removal_length1_actuallength1 = "0";
			removal_length2_actuallength2 = "0";
			exp_mod = false;
			exp_mod2 = false;
			unilateralRemoval1 = "";
			unilateralRemoval2 = "";
			emergExclReason1 = "";
			emergExclReason2 = "";
		}

		string reported_by_behav_num = bin;
		
		reported_by_behav_num = GalmeNia.Common_thread_safe.StringCleaner ( reported_by_behav_num );

		MySqlConnection conn_string = new MySqlConnection ( DataAccess.ConnectionString () );
		
		short yearAsOfFall = Convert.ToInt16 ( Session["schoolSpecsYear"] );
		
		// Builds a two-year code from the fall year, e.g. 2023 gives "23" and "24", so "2324";
		// 1999 gives "9900".
		string yearTruncString = string.Format ( "{0:00}{1:00}" , yearAsOfFall % 100 , ( yearAsOfFall + 1 ) % 100 );
		
		string state_abbreviation = Lic_Specs.GetABuildingSpecsByIndex ( 0 ).lic_State;
		
		//If StudentStateID exists
		//and State allows BIN for students that don't have them
		//and Violation Code is interesting to state
		//then Force Auto Generation of Behavior Report Number.
		if ( DalmeVia.Utilities.GetStateIdFromRefNum ( conn_string , pStuRefNum , yearTruncString , Lic_Specs.GetABuildingSpecsByIndex ( 0 ).lic_State ) != "" && PrireTia.Common.IsRalvoBexDisciplineState () && TelveRen.Discipline.IsInterestingDisciplineRecordForStateReporting ( vv , cc1 , "" , perpOrVictim , state_abbreviation , false ) )
		{
			// A number the user typed is kept. A new one is generated only when the field is empty
			// and all three conditions above hold.
			if (reported_by_behav_num == "")
			{
				reported_by_behav_num = TelveRen.Discipline.GetNextAvailableBehaviorIncidentNumber( conn_string, yearAsOfFall );
			}
		}
		
		// A record that is not of interest for state reporting is saved with an empty incident
		// number, even if one was typed or chosen.
		if ( !TelveRen.Discipline.IsInterestingDisciplineRecordForStateReporting ( vv , cc1 , "" , perpOrVictim , state_abbreviation , false ) )
		{
			reported_by_behav_num = "";
		}

		// The incident location's display text is kept for the notification email, while its value
		// is what gets stored.
		string incident_location_school = ddl_location_school.SelectedValue;
		
		string incident_location = ddl_location.SelectedValue;

		string incident_location_string = ddl_location.SelectedItem.Text;
		
		// The time is appended only when both a date and a time are present. Convert.ToDateTime
		// parses it with the current culture, so "1:30 PM" becomes "13:30:00". A time with no date
		// is dropped.
		if ( timeString != "" && dateString != "NULL" )
		{
			DateTime temp = Convert.ToDateTime ( timeString );
			
			string formattedTime = temp.ToString ( "HH:mm:ss" );

			dateString = dateString + " " + formattedTime;
		}

		if ( dateString != "NULL" )
		{
			// Converts the entered district-local time into server local time before storage.
			// FindSystemTimeZoneById throws if pDistrictTimeZoneText is not a known zone id.
			// LoadBehaviorIncidents shifts stored times back with CONVERT_TZ.
			DateTime userInput = System.TimeZoneInfo.ConvertTime ( System.Convert.ToDateTime ( dateString ) , TimeZoneInfo.FindSystemTimeZoneById ( pDistrictTimeZoneText ) , TimeZoneInfo.Local );
			dateString = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL ( userInput.ToString () );

			// The value formatted on the line above is passed through ReformatDateTimeForMySQL a
			// second time, then quoted for the SQL.
			dateString = "'" + GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL ( dateString ) + "'";
		}

		// Holds the UpdateDate text shown on the form; it is compared with the stored value by the
		// concurrency check.
		string updated_by = ( (TextBox)fv_main.Row.FindControl ( "txt_update_date" ) ).Text;

		if ( rnum <= 0 )
		{
			// The column list and the VALUES list must stay in the same order, one value per
			// column. bool.ToString yields "True" or "False", which MySQL reads as boolean
			// literals. UpdateDate is set by NOW().
			rec = DataAccess.RunInsertTranReturnIdentity (

				"INSERT INTO " + tablename
					+ " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, IncidentLocationSchoolId , IncidentLocation , ReportingPerson, Comment1, Comment2, RemovalDate, Removal2Date, BehaviorIncidentNumber, LengthInDays, Removal1_Length_TimeUnits, LengthInDaysRemoval2, Removal2_Length_TimeUnits, ActualRemovalLength, Removal1_Actual_Length_TimeUnits, ActualRemoval2Length, Removal2_Actual_Length_TimeUnits, WeaponType, UnilateralRemoval, UnilateralRemoval2, SeriousBodilyInjury, GunFreeSchoolViolation, HomicideIndicator, ShootingIndicator, ReferralToLawEnforcement, SchoolRelatedArrestIndicator, ExpulsionModified, ExpulsionModified2, AlternativePlacement, PerpetratorOrVictim, ActionCompletedDate, ActionCompletedDate2, EmergencyExclusionReason1, EmergencyExclusionReason2, IsFinished, UpdateDate) "
					+ " VALUES ("
					
					+ snum + " , "
					
					+ vv + ", '"
					
					+ cc1 + "' , '"
					
					+ cc2 + "' , "
					
					+ dateString + " , '"
					
					+ loc_string + "' , "
					
					+ incident_location_school + ", '"

					+ incident_location + "' , '"
					
					+ report_person + "' , '"
					
					+ comments1 + "' , '"
					
					+ comments2 + "' , "
					
					+ date_string2 + " , "

					+ date_string3 + " , '"
					
					+ reported_by_behav_num + "' , '"
					
					+ removal_length1 + "' , '"
					
					+ removal_length1_timeunit + "' , '"
					
					+ removal_length2 + "' , '"
					
					+ removal_length2_timeunit + "' , '"
					
					+ removal_length1_actuallength1 + "' , '"
					
					+ removal_length1_actuallength1_timeunit + "' , '"

					+ removal_length2_actuallength2 + "' , '"
					
					+ removal_length2_actuallength2_timeunit + "' , '"
					
					+ weaponType + "' , '"
					
					+ unilateralRemoval1 + "' , '"
					
					+ unilateralRemoval2 + "' , "
					
					+ sbi_bool.ToString () + ", "
					
					+ gfsv_bool.ToString () + ", "
					
					+ homicide_bool.ToString () + ", "
					
					+ shooting_bool.ToString () + ", "
					
					+ lawEnr_bool.ToString () + ", "
					
					+ schoolArrest_bool.ToString () + ", "
					
					+ exp_mod.ToString () + ", "
					
					+ exp_mod2.ToString () + ", "
					
					+ alt_place.ToString () + ", '"
					
					+ perpOrVictim + "' , "
					
					+ date_string4 + " , "

					+ date_string5 + " , '"
					
					+ emergExclReason1 + "' , '"
					
					+ emergExclReason2 + "' , "

					+ isFinished.ToString () + " , NOW()); " );
			
			//	get restraint categories too
			ComboBox cmb_RestraintCat = (ComboBox)fv_main.Row.FindControl ( "rcb_restraint" );
			
			//	delete restraint categories too
			string restraintTable = "DisciplineRestraintCategories";
			
			// Any restraint rows already keyed to the new identity are cleared before the checked
			// categories are written.
			DataAccess.RunNonQueryTransaction ( "DELETE FROM " + restraintTable + " WHERE YearAsOfFall = " + yearAsOfFall.ToString () + " AND StuRefNum = " + pStuRefNum + " AND DisciplineAutoSequenceID = " + rec.ToString () + ";" );
			
			// Restraint categories are written only for perpetrators ("P"); for other values the
			// delete above leaves none.
			if ( perpOrVictim == "P" )
			{
				foreach ( RadComboBoxItem item in cmb_RestraintCat.Items )
				{
					if ( item.Checked )
					{
						string itemValue = item.Value;
						
						DataAccess.RunNonQueryTransaction ( "INSERT INTO " + restraintTable + " (YearAsOfFall, DisciplineAutoSequenceID, StuRefNum, RestraintCode) VALUES  (" + yearAsOfFall.ToString () + ", " + rec.ToString () + ", " + pStuRefNum + ", '" + itemValue + "');" );
					}
				}
			}
			
			//Send email if the use changes status to finished with a new record.
			if ( isFinished )
			{
				// The email is sent only on the insert path. It uses the raw form values for
				// reporter, date, time and comment, not the cleaned ones.
				EmailOfficeUsers ( snum , rby , dt , tm.Trim () , vv_descr , incident_location_string , com1 , rec );
			}
		}
		else
		{
			// When concurrency_check_flag is nonzero, the form's UpdateDate text must equal the
			// stored one. Any difference alerts the user, reloads the stored record and returns
			// without saving. Rows[0] throws if no row matches.
			if ( concurrency_check_flag != 0 )
			{
				DataTable myDataTable = DataAccess.RunSqlQuerywithDataTable ( "SELECT UpdateDate FROM " + tablename + " WHERE StuRefNum=" + pStuRefNum + " AND AutoSequenceID=" + pear + ";" );
				if ( updated_by.CompareTo ( myDataTable.Rows [ 0 ] [ "UpdateDate" ].ToString () ) != 0 )
				{
					ScriptManager.RegisterClientScriptBlock ( (Page)this , typeof ( Page ) , "concurrencyScript" , "<script language='javascript'>alert('The data has already been updated by another user.'); </script>" , false );
					
					LoadStudentDiscipline ( pStuRefNum , System.Convert.ToInt16 ( pear ) );
					
					return System.Convert.ToInt32 ( pear );
				}
			}
			
			// The UPDATE is keyed by the pStuRefNum member and the record-number box text, not by
			// the snum and rnum parameters. UpdateDate is refreshed with NOW() for the next
			// concurrency comparison.
			DataAccess.RunNonQueryTransaction (
				
				"UPDATE " + tablename
					+ "  SET DateAndTime=" + dateString + " , ViolationCode=" + vv + ", ConsequenceCode1='" + cc1 + "' , ConsequenceCode2='" + cc2 + "' , Locations='" + loc_string + "' , IncidentLocation='" + incident_location + "' , IncidentLocationSchoolId=" + incident_location_school + ", ReportingPerson='" + report_person + "' , Comment1='" + comments1 + "' , Comment2='" + comments2 + "' , RemovalDate=" + date_string2 + " , Removal2Date=" + date_string3 + " , BehaviorIncidentNumber='" + reported_by_behav_num + "' , LengthInDays='" + removal_length1 + "' , Removal1_Length_TimeUnits='" + removal_length1_timeunit + "' , LengthInDaysRemoval2='" + removal_length2 + "' , Removal2_Length_TimeUnits='" + removal_length2_timeunit + "' , ActualRemovalLength='" + removal_length1_actuallength1 + "' , Removal1_Actual_Length_TimeUnits='" + removal_length1_actuallength1_timeunit + "' , ActualRemoval2Length='" + removal_length2_actuallength2 + "' , Removal2_Actual_Length_TimeUnits='" + removal_length2_actuallength2_timeunit + "' , WeaponType='" + weaponType + "' , UnilateralRemoval='" + unilateralRemoval1 + "' , UnilateralRemoval2='" + unilateralRemoval2 + "' , SeriousBodilyInjury=" + sbi_bool.ToString () + ", GunFreeSchoolViolation=" + gfsv_bool.ToString () + ", HomicideIndicator=" + homicide_bool.ToString () + ", ShootingIndicator=" + shooting_bool.ToString () + ", ReferralToLawEnforcement=" + lawEnr_bool.ToString () + ", SchoolRelatedArrestIndicator=" + schoolArrest_bool.ToString () + ", ExpulsionModified=" + exp_mod.ToString () + ", ExpulsionModified2=" + exp_mod2.ToString () + ", AlternativePlacement=" + alt_place.ToString () + ", PerpetratorOrVictim='" + perpOrVictim + "' , IsFinished=" + isFinished.ToString () + " , ActionCompletedDate=" + date_string4 + " , ActionCompletedDate2=" + date_string5 + " , EmergencyExclusionReason1='" + emergExclReason1 + "' , EmergencyExclusionReason2='" + emergExclReason2 + "' , UpdateDate=NOW()  WHERE StuRefNum=" + pStuRefNum + " "
					+ " AND AutoSequenceID=" + pear + ";" );
			
			// The saved record number on this path is the text box value, so it must parse as an
			// integer.
			rec = Convert.ToInt32 ( pear );
			
			//	update restraint categories
			//	simplest is to blow away and rewrite
			ComboBox cmb_RestraintCat = (ComboBox)fv_main.Row.FindControl ( "rcb_restraint" );
			
			//	delete restraint categories too
			string restraintTable = "DisciplineRestraintCategories";
			
			// Restraint categories are replaced wholesale: all rows for the record are deleted,
			// then one row is inserted per checked item.
			DataAccess.RunNonQueryTransaction ( "DELETE FROM " + restraintTable + " WHERE YearAsOfFall = " + yearAsOfFall.ToString () + " AND StuRefNum = " + pStuRefNum + " AND DisciplineAutoSequenceID = " + rec.ToString () + ";" );
			
			if ( perpOrVictim == "P" )
			{
				foreach ( RadComboBoxItem item in cmb_RestraintCat.Items )
				{
					if ( item.Checked )
					{
						string itemValue = item.Value;
						
						DataAccess.RunNonQueryTransaction ( "INSERT INTO " + restraintTable + " (YearAsOfFall, DisciplineAutoSequenceID, StuRefNum, RestraintCode) VALUES  (" + yearAsOfFall.ToString () + ", " + rec.ToString () + ", " + pStuRefNum + ", '" + itemValue + "');" );
					}
				}
			}
		}
		
		// The session's current year is passed to each file save, along with the discipline table
		// name.
		string pear_year = HttpContext.Current.Session ["currentSQLYear"].ToString ();
		
		//save any new uploaded files
		if ( uploadedFiles != null && uploadedFiles.Count > 0 )
		{
			for ( int i = 0 ; i < uploadedFiles.Count ; i++ )
			{
				// Each upload is saved with the incoming rnum parameter. A result of -1 shows an
				// alert, and the loop still continues with the next file.
				if ( LanroVan.FileAttachment.SaveUploadFile ( snum , user , 0 , GalmeNia.Common_thread_safe.StringCleaner ( uploaded_file_name [ i ] ) , uploaded_file_type [ i ] , rnum , tablename , pear_year , uploadedFiles [ i ] ) == -1 )
				{
					ScriptManager.RegisterClientScriptBlock ( (Page)this , typeof ( Page ) , "alertScript" , "<script language='javascript'>alert('There was an issue saving the file.'); </script>" , false );
				}
			}
		}

		//Load Student Discipline refreshing the view.
		LoadDisciplineList ( snum );
		// Refreshing the update panel sends the reloaded list back in the partial postback.
		update_panel_incident_detail.Update ();

		//	return the record number
		return rec;
	}
	
	/// <summary>
	/// Fills a drop-down with one entry per distinct non-empty behavior incident number. Each
	/// entry's text joins the number, the incident time converted to the district zone, the
	/// student's name and the behavior description. The behavior table, its columns and an extra
	/// WHERE filter come from GetBehaviorTableAndFieldNames for the state and year.
	/// </summary>
	protected void LoadBehaviorIncidents ( DropDownList ddl_behavior_incident_number )
	{
		string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename ( "Discipline" );
		
		string s_tablename = SqlTableDefinitions.GetAYearTablename ( "Students" );
		
		short district_year = Convert.ToInt16 ( Session["schoolSpecsYear"] );
		
		string state_abbreviation = Lic_Specs.GetABuildingSpecsByIndex ( 0 ).lic_State;
		
		string violationCodeSchema = "";
		string behaviorCodeColumn = "";
		string behaviorDescriptionV3Column = "";
		string behaviorInterestingColumn = "";
		string behaviorFilter = "";
		string behaviorTableName = "";
		
		// Each name is passed by ref and is filled in by this call; the query below splices them
		// in directly.
		TelveRen.Discipline.GetBehaviorTableAndFieldNames ( state_abbreviation , district_year , ref violationCodeSchema, ref behaviorCodeColumn , ref behaviorDescriptionV3Column , ref behaviorInterestingColumn , ref behaviorFilter, ref behaviorTableName, "" );
		
		// Calling ToString on a missing app setting throws before any query runs.
		string userTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString ();
		
		//	now get behavior incidents to date
		
		DataTable dt = DataAccess.RunSqlQuerywithDataTable ( "SELECT d.BehaviorIncidentNumber , DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + userTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%Y/%m/%d %H:%i') AS IncidentDateAndTime , CONCAT(d.BehaviorIncidentNumber, ' ', DATE_FORMAT(CONVERT_TZ(d.DateAndTime, '" + userTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y %H:%i'), ' ', s.LastName, ', ', s.FirstName, ' ', b." + behaviorDescriptionV3Column + " ) AS Description  " + "FROM " + tablename + " d  " + "JOIN " + s_tablename + " s  " + "ON s.StuRefNum = d.StuRefNum  " + "LEFT JOIN " + behaviorTableName + " b  " + "ON b." + behaviorCodeColumn + " = d.ViolationCode  " + "WHERE d.BehaviorIncidentNumber != '' " + behaviorFilter + "  " + "GROUP BY d.BehaviorIncidentNumber  " + "ORDER BY IncidentDateAndTime DESC; " );
		
		// Entries display the built description and post back the incident number itself.
		ddl_behavior_incident_number.DataTextField = "Description";
		
		ddl_behavior_incident_number.DataValueField = "BehaviorIncidentNumber";
		
		ddl_behavior_incident_number.DataSource = dt;
		
		try
		{
			// A failed DataBind is swallowed, leaving only the two fixed entries added below.
			ddl_behavior_incident_number.DataBind ();
		}
		catch ( Exception )
		{
		}
		
		// Both entries are inserted at index 0, so "Not Specified" (value "") ends up first and
		// "Get New Incident ID" (value "-1") second, ahead of the bound incidents.
		ddl_behavior_incident_number.Items.Insert ( 0 , new ListItem ( "Get New Incident ID" , "-1" ) );
		ddl_behavior_incident_number.Items.Insert ( 0 , new ListItem ( "Not Specified" , "" ) );
		
	}
	
#endregion
	
}
