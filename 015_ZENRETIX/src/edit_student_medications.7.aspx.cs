// Encoding:UTF-8

using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using PrireTia;
using TelmeLio;
using Telerik.Web.UI;

public partial class edit_student_medications : System.Web.UI.Page
{
	/// <summary>
	/// Returns true with an empty message when the dates pass, otherwise false with one message for
	/// the user. A "Once" record needs only a start date, and its end date is never read. Every
	/// other recurrence type needs both dates, with the start not later than the end. Example:
	/// under "Daily", start "3/5" and end "3/4" give Compare &gt; 0, so the result is false with
	/// the ordering message.
	/// </summary>
	protected bool ValidateStartAndEndDates(string start_date, string end_date, string recurrence_type, out string message)
	{
		bool b_validation_ok = true;
		message = "";

		if (recurrence_type != "Once")
		{
			if (start_date != "" && end_date != "")
			{
				// DateTime.Parse throws a FormatException on text it cannot read, so a non-empty
				// date it cannot parse ends in an exception instead of a false result.
				DateTime dt1 = DateTime.Parse(start_date);
				DateTime dt2 = DateTime.Parse(end_date);

				// Compare is above zero only when the start is later than the end, so equal dates
				// pass and a one-day range is accepted.
				if (DateTime.Compare(dt1, dt2) > 0)
				{
					message = "End Date must be on or after Start Date.";
					b_validation_ok = false;
				}
			}
			else
			{
				message = "Must supply Start Date and End Date.";
				b_validation_ok = false;
			}
		}
		else if (start_date == "")
		{
			message = "Must supply Start Date.";
			b_validation_ok = false;
		}

		return b_validation_ok;
	}

	/// <summary>
	/// Marks one master appointment row as deleted and removes its daily rows with Action 0, but
	/// only when the kept-appointment check returns true. Otherwise it shows a message in the row
	/// and cancels the list view command.
	/// </summary>
	protected void rlv_student_appointments_RowDelete(RadListViewCommandEventArgs Event, RadListViewDataItem row)
	{
		// Both table names come from the same per-year helper, so the UPDATE and the DELETE work
		// on tables for the same year.
		string sAppointmentDB = SqlTableDefinitions.GetAYearTablename("studentmedicationappointments");
		string sDailyAppointmentDB = SqlTableDefinitions.GetAYearTablename("studentmedicationdailyappointments");

		//	Error message panel
		PlaceHolder ph_validation_message = (PlaceHolder)row.FindControl("ph_validation_message");
		// The panel is hidden first so a message left from an earlier failed attempt does not stay
		// on screen after a delete that succeeds.
		ph_validation_message.Visible = false;

		//	Error message
		Label lbl_validation_issue = (Label)row.FindControl("lbl_validation_issue");
		lbl_validation_issue.Text = "";

		// Convert.ToInt32 throws if the hidden field holds text that is not a number. This value
		// is the key in both the UPDATE and the DELETE below.
		int iAutoSequenceID = Convert.ToInt32(((HiddenField)row.FindControl("lbl_SequenceID")).Value);
		string lbl_med_autosequence_id = ((Label)row.FindControl("lbl_med_autosequence_id")).Text;
		string lbl_med_productndc = ((Label)row.FindControl("lbl_med_productndc")).Text;
		string lbl_med_recurrence_type = ((Label)row.FindControl("lbl_med_recurrence_type")).Text;

		//	Do not allow to delete if student has kept this particular appointment for this medication.
		//	So, instead run a query to find out whether the student has kept these appointments for this medication:
		if (MasterAppointmentRecordHasNoDailyAppointmentsThatWereKept(iAutoSequenceID.ToString(), lbl_med_productndc, lbl_med_autosequence_id, DateTime.Now.ToString(), true))
		{
			// long.TryParse leaves lStuRefNum at 0 when pStuRefNum cannot be parsed, and that 0
			// then goes into both WHERE clauses.
			long lStuRefNum;
			long.TryParse(pStuRefNum, out lStuRefNum);

			//	Cut record for this ID from appointments table. (Actually, change IsBeenDeleted field to 1, and delete the related appointment daily records.
			//	These cut appointment rows will be shown for audit purposes.)
			DataAccess.RunNonQueryTransaction("UPDATE " + sAppointmentDB + " SET IsBeenDeleted = 1 WHERE StuRefNum = " + lStuRefNum + " AND AutoSequenceID = " + iAutoSequenceID + ";");
			//	Delete records in _studentmedicationdailyappointments that are ['Student Medication Appointment'] from appointments where autosequence column = AutoSequenceID.
			//	These daily rows cannot be needed for audit purposes; the appointment row audit records will show which daily rows were deleted as appointments were
			//	cut or changed.
			DataAccess.RunNonQueryTransaction("DELETE FROM " + sDailyAppointmentDB + " WHERE StuRefNum = " + lStuRefNum + " AND ParentAutoSequenceID = " + iAutoSequenceID + " AND `Action` = 0;");
		}
		else
		{
			//	Error message
			if (lbl_med_recurrence_type == "Once")
			{
				// A "Once" record has a single occurrence, so one kept occurrence blocks the whole
				// record. Other types get a longer message telling the user to cap the record and
				// start a new one.
				lbl_validation_issue.Text = "The student has already kept this appointment.  You cannot change anything in this record now.";
			}
			else
			{
				lbl_validation_issue.Text = "The student has already kept some of these appointments.  You cannot put in an end date after the end date has occurred." +
											"  If you wish to change anything for this student's appointments other than the end date, such as a change in medication" +
											" or dosage, you must cap (end) this appointment record and start a new one.";
			}

			ph_validation_message.Visible = true;
			// Cancelling the event stops the list view from going on with the delete. The return
			// skips the reload, so the message stays visible in the current item.
			Event.Canceled = true;
			return;
		}

		//	Reload page:
		LoadStudentAppointments(false);
		// After a successful delete both lists are reloaded, so the daily list no longer shows the
		// removed rows.
		LoadStudentDailyAppointments();
	}

	/// <summary>
	/// Sends each list view command to its handler by name. The four names differ, so at most one
	/// branch runs, and any other command does nothing here.
	/// </summary>
	protected void rlv_student_appointments_ItemCommand(object source, Telerik.Web.UI.RadListViewCommandEventArgs e)
	{
		if (e.CommandName.ToString().Equals("Edit"))
		{
			// The data is reloaded before Edit is set, so the Rebind below builds the list from
			// fresh data with the chosen item in edit mode.
			LoadStudentAppointments(false);
			LoadStudentDailyAppointments();

			RadListViewDataItem item = (RadListViewDataItem)e.ListViewItem;

			item.Edit = true;
			rlv_student_appointments.Rebind();
		}

		if (e.CommandName.ToString().Equals("Delete"))
		{
			// The event args are passed on so RowDelete can cancel the command when the check
			// fails.
			RadListViewDataItem row = (RadListViewDataItem) e.ListViewItem;

			rlv_student_appointments_RowDelete(e, row);
		}

		if (e.CommandName.ToString().Equals("Update"))
		{
			RadListViewDataItem row = (RadListViewDataItem) e.ListViewItem;

			rlv_student_appointments_RowUpdating(e, row);
		}

		if (e.CommandName.ToString().Equals("Cancel"))
		{
			// Cancel reloads and rebinds without marking any item for editing.
			LoadStudentAppointments(false);
			LoadStudentDailyAppointments();

			rlv_student_appointments.Rebind();
		}
	}

	protected void rlv_student_appointments_PreRender(object sender, EventArgs e)
	{
		// Only the first edit item is prepared. Rows enter edit mode one at a time through the
		// Edit command.
		if (rlv_student_appointments.EditItems.Count > 0)
		{
			RadListViewEditableItem item = rlv_student_appointments.EditItems[0] as RadListViewEditableItem;

			rlv_student_appointments_RowEditing(item);
		}

		// For rows not in edit mode, the Edit and Delete buttons follow the edit_allowed flag.
		foreach (RadListViewItem item in rlv_student_appointments.Items)
		{
			if (!item.IsInEditMode)
			{
				item.FindControl("btnEdit").Visible = edit_allowed;
				item.FindControl("btnDelete").Visible = edit_allowed;
			}
		}

		//	Make tooltips for medication name based on long medication name:
		if (rlv_student_appointments.Items.Count > 0)
		{
			for (int i = 0; i < rlv_student_appointments.Items.Count; i++)
			{
				if (!rlv_student_appointments.Items[i].IsInEditMode)
				{
					// This loop runs after the one above, so for rows not in edit mode the
					// health_Privs == 1 check sets the final visibility of both buttons.
					rlv_student_appointments.Items[i].FindControl("btnEdit").Visible = (health_Privs == 1);
					rlv_student_appointments.Items[i].FindControl("btnDelete").Visible = (health_Privs == 1);
				}

				if (!rlv_student_appointments.Items[i].IsInEditMode)
				{
					Label lbl_medication_name = (Label)rlv_student_appointments.Items[i].FindControl("lbl_medication_name");

					//	Get long medication name:
					Label lbl_medication_long_name = (Label)rlv_student_appointments.Items[i].FindControl("lbl_medication_long_name");
					// The short medication name label shows the long name as its hover tooltip.
					lbl_medication_name.ToolTip = lbl_medication_long_name.Text;
				}

				//	Rebind the medication dropdown in the Edit Mode RadListView items:
				if (rlv_student_appointments.Items[i].IsInEditMode)
				{
					DropDownList ddl_medication_list_appointment = (DropDownList)rlv_student_appointments.Items[i].FindControl("ddl_medication_list_appointment");
					
					//	We need the parent med studentmedications.autosequenceid
					DataTable dt_student_info = LoadMedicationsForThisStudent(false);

					ddl_medication_list_appointment.DataTextField = "MedicationName";
					ddl_medication_list_appointment.DataValueField = "AutoSequenceID";
					ddl_medication_list_appointment.DataSource = dt_student_info;
					ddl_medication_list_appointment.DataBind();
				}
			}
		}
	}

	/// <summary>
	/// Copies the stored values from hidden text boxes into the edit controls. It then attaches
	/// client-side validation to the Update button and shows only the sections that fit the
	/// recurrence type.
	/// </summary>
	protected void rlv_student_appointments_RowEditing(RadListViewEditableItem row)
	{

		TextBox txt_medication_list_appointment = (TextBox)row.FindControl("txt_medication_list_appointment");
		DropDownList ddl_medication_list_appointment = (DropDownList)row.FindControl("ddl_medication_list_appointment");
		// Setting SelectedValue to a value that is not in the list can make ASP.NET throw, so the
		// hidden text must match one of the option values.
		ddl_medication_list_appointment.SelectedValue = txt_medication_list_appointment.Text;
		
		TextBox txt_recurrence_type = (TextBox)row.FindControl("txt_recurrence_type");
		RadioButtonList rbl_recurrence_type = (RadioButtonList)row.FindControl("rbl_recurrence_type");
		rbl_recurrence_type.SelectedValue = txt_recurrence_type.Text;
		string recurrence_type = rbl_recurrence_type.SelectedValue;
		
		TextBox txt_daily_type = (TextBox)row.FindControl("txt_daily_type");
		RadioButtonList rbl_daily_type = (RadioButtonList)row.FindControl("rbl_daily_type");
		rbl_daily_type.SelectedValue = txt_daily_type.Text;
		string daily_type = rbl_daily_type.SelectedValue;

		TextBox txt_weekly_type = (TextBox)row.FindControl("txt_weekly_type");
		RadioButtonList rbl_weekly_type = (RadioButtonList)row.FindControl("rbl_weekly_type");
		rbl_weekly_type.SelectedValue = txt_weekly_type.Text;
		string weekly_type = rbl_weekly_type.SelectedValue;

		TextBox txt_occurrence_xdays = (TextBox)row.FindControl("txt_occurrence_xdays");
		DropDownList ddl_occurrence_xdays = (DropDownList)row.FindControl("ddl_occurrence_xdays");
		ddl_occurrence_xdays.SelectedValue = txt_occurrence_xdays.Text;

		string txt_occurrence_weekly_days = ((TextBox)row.FindControl("txt_occurrence_weekly_days")).Text;
		CheckBoxList cbl_occurrence_weekly_days = (CheckBoxList)row.FindControl("cbl_occurrence_weekly_days");
		// Days are matched by two-letter pieces of the stored text. For example, stored text
		// containing "Mo" and "We" checks Mon and Wed and unchecks Tues, Thur and Fri. Items with
		// any other value are not changed.
		for (int i = 0; i < cbl_occurrence_weekly_days.Items.Count; i++)
		{
			switch (cbl_occurrence_weekly_days.Items[i].Value)
			{
				case "Mon":
				{
					cbl_occurrence_weekly_days.Items[i].Selected = (txt_occurrence_weekly_days.Contains("Mo"));
					break;
				}
				case "Tues":
				{
					cbl_occurrence_weekly_days.Items[i].Selected = (txt_occurrence_weekly_days.Contains("Tu"));
					break;
				}
				case "Wed":
				{
					cbl_occurrence_weekly_days.Items[i].Selected = (txt_occurrence_weekly_days.Contains("We"));
					break;
				}
				case "Thur":
				{
					cbl_occurrence_weekly_days.Items[i].Selected = (txt_occurrence_weekly_days.Contains("Th"));
					break;
				}
				case "Fri":
				{
					cbl_occurrence_weekly_days.Items[i].Selected = (txt_occurrence_weekly_days.Contains("Fr"));
					break;
				}
			}
		}

		PlaceHolder ph_end_date =(PlaceHolder)row.FindControl("ph_end_date");
		PlaceHolder ph_occurrence_daily = (PlaceHolder)row.FindControl("ph_occurrence_daily");
		PlaceHolder ph_occurrence_weekly = (PlaceHolder)row.FindControl("ph_occurrence_weekly");
		PlaceHolder ph_occurrence_weekly_days = (PlaceHolder)row.FindControl("ph_occurrence_weekly_days");
		PlaceHolder ph_occurrence_xdays = (PlaceHolder)row.FindControl("ph_occurrence_xdays");

		// The rendered ClientIDs are passed to the client script ValidateAppointment. The onclick
		// handler returns the script's result, so a false result stops the postback.
		string js_date_start = ((TextBox)row.FindControl("txt_start_date")).ClientID;
		string js_date_end = ((TextBox)row.FindControl("txt_end_date")).ClientID;
		string js_time_start = ((TextBox)row.FindControl("txt_start_time")).ClientID;
		string js_medname = ddl_medication_list_appointment.ClientID;	//medication from studentmedications table
		string js_dosage = ((TextBox)row.FindControl("txt_dosage")).ClientID;
		
		((Button)row.FindControl("btnUpdate")).Attributes.Add("onclick", "return ValidateAppointment('" + js_date_start + "', '" + js_date_end + "', '" + js_medname +
			"', '" + js_time_start + "', '" + js_dosage + "');");

		// Example: "Weekly" with weekly_type "1" shows the end date, the weekly options and the
		// every-x-days selector, and hides the weekday checkboxes. Any other recurrence value
		// leaves the sections as they were rendered.
		switch (recurrence_type)
		{
			case "Once":
			{
				ph_end_date.Visible = false;
				ph_occurrence_daily.Visible = false;
				ph_occurrence_weekly.Visible = false;
				ph_occurrence_weekly_days.Visible = false;
				ph_occurrence_xdays.Visible = false;
				break;
			}
			case "Daily":
			{
				ph_end_date.Visible = true;
				ph_occurrence_daily.Visible = true;
				ph_occurrence_weekly.Visible = false;
				ph_occurrence_weekly_days.Visible = false;
				// Under "Daily", the x-days selector appears only when daily_type is "1".
				ph_occurrence_xdays.Visible = (daily_type == "1");
				break;
			}
			case "Weekly":
			{
				ph_end_date.Visible = true;
				ph_occurrence_daily.Visible = false;
				ph_occurrence_weekly.Visible = true;
				ph_occurrence_weekly_days.Visible = (weekly_type == "0");
				ph_occurrence_xdays.Visible = (weekly_type == "1");
				break;
			}
		}

		// The update panel is refreshed here so the partial postback sends back the new visibility
		// of each section.
		update_panel_student_appointments.Update();
	}

	protected void ddl_time_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The chosen format is saved before the three lists are reloaded.
		SaveMedicationLogTimeFormatPrefs();
		LoadStudentAppointments(false);
		LoadStudentDailyAppointments();
		LoadStudentMedicationTransactions();
	}

	protected void LoadMedicationLogTimeFormatPrefs()
	{
		// "12" is the default when no preference has been stored.
		ddl_time.SelectedValue = Common.LoadPreference("MedicationLogTimeFormat", "12");
	}

	protected void SaveMedicationLogTimeFormatPrefs()
	{
		Common.SavePreference("MedicationLogTimeFormat", ddl_time.SelectedValue);
	}


	/// <summary>
	/// Sets a background style on each grade option by its text, then colors the closed dropdown to
	/// match the selected grade. This makes the two special entries look different from ordinary
	/// grades.
	/// </summary>
	protected void ChangeGradeDropdownColor(string grade)
	{
		foreach (ListItem i in ddl_grades.Items)
		{
			if (i.Text == "All Active")
			{
				i.Attributes.Add("style", "background-color:#00FFFF");
			}
			else if (i.Text == "All Inactive")
			{
				i.Attributes.Add("style", "background-color:#FF6347");
			}
			else
			{
				i.Attributes.Add("style", @"background-color:#FFFFFF");
			}
		}

		if (grade == "All Active")
		{
			ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
		}
		else if (grade == "All Inactive")
		{
			ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
		}
		else
		{
			ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
		}
	}
}
