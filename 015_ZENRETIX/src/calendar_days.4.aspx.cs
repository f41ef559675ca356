/*
 * Code-behind handlers for a page whose RadScheduler shows calendar days as appointments, reading
 * each appointment ID as a day number and its Subject as the day's status. AppointmentDataBound
 * and NavigationComplete decide, per appointment, whether it is editable, how it is colored, what
 * tooltip it shows and whether a school-day number is loaded into its Description. FormCreating
 * catches the edit request instead of showing a form. It maps the Subject text to an attendance
 * code, builds SQL text for the DayNames table or for building special days, runs it, and
 * redirects back with the day number and selections in the query string. Every handler reads the
 * district start and end dropdowns, the rbl_select mode ("SD", "I", "SS" or "T") and the grade
 * dropdown, and together with whether the user is logged into the district these choose each path.
 */
using System;
using System.Linq;
using System.Web.UI;
using Telerik.Web.UI;

public partial class calendar_days : System.Web.UI.Page
{
/// <summary>
/// Runs as each appointment is bound. Both district dropdown values must be positive; otherwise
/// every appointment is grayed and locked and the mode and grade controls are disabled. When both
/// are set, the rules below run in order, so a later rule can overwrite the color or tooltip set by
/// an earlier one. AllowEdit is only ever set to false here, so once a rule locks a day no later
/// rule unlocks it.
/// </summary>
protected void RadScheduler1_AppointmentDataBound(object sender, SchedulerEventArgs e)
{
    RadScheduler rs_sched = (RadScheduler)sender;

    // Both values go through Convert.ToInt32, so a non-numeric SelectedValue throws a
    // FormatException before any rule runs.
    int district_start_date_num = Convert.ToInt32(ddl_start_date_district.SelectedValue);
    int district_end_date_num = Convert.ToInt32(ddl_end_date_district.SelectedValue);

    // A value of 0 in either dropdown sends control to the final else branch, which locks the
    // appointment.
    if (district_start_date_num > 0 && district_end_date_num > 0)
    {
        // The appointment ID is the day number tested against the district range. Both bounds are
        // inclusive: with start 10 and end 180, day 5 is outside while days 10 and 180 are inside.
        int current_day_number = Convert.ToInt32(e.Appointment.ID);
        string dd_select = rbl_select.SelectedValue;

        // District users always get the school-day rules, and so do building users in "SD" mode.
        // In-range days keep editing and get the change tooltip. Out-of-range days are grayed,
        // locked and lose their tooltip.
        if (Lic_Specs.LoggedIntoDistrict() || dd_select == "SD")
        {
            if (current_day_number <= district_end_date_num && current_day_number >= district_start_date_num)
            {
                e.Appointment.ToolTip = "Double-click on gray bar to change day from 'School Day', 'No School', 'No School AM', 'No School PM'.";
            }
            else
            {
                e.Appointment.AllowEdit = false;
                e.Appointment.BackColor = System.Drawing.Color.Gray;
                e.Appointment.ToolTip = "";
            }
        }

        // In summer school mode for building users the range test is inverted, so only days before
        // the start or after the end stay editable. With range 10–180, day 200 gets the summer
        // school tooltip and day 50 is grayed and locked.
        if (!Lic_Specs.LoggedIntoDistrict() && dd_select == "SS")
        {
            if (current_day_number > district_end_date_num || current_day_number < district_start_date_num)
            {
                e.Appointment.ToolTip = "Double-click on gray bar to change day from 'Summer School', 'No School'.";
            }
            else
            {
                e.Appointment.AllowEdit = false;
                e.Appointment.BackColor = System.Drawing.Color.Gray;
                e.Appointment.ToolTip = "";
            }
        }

        // Instructional mode only sets the tooltip; whether the day can be edited is left to the
        // other rules.
        if (!Lic_Specs.LoggedIntoDistrict() && dd_select == "I")
        {
            e.Appointment.ToolTip = "Double-click on gray bar to change day from 'Instructional Day', 'Split On-site/Remote Learning Day', 'Remote Learning Day'.";
        }

        // Building users outside "SS" mode cannot edit a "No School" day that falls outside the
        // district range. In-range "No School" days keep whatever the earlier rules set.
        if (!Lic_Specs.LoggedIntoDistrict() && dd_select != "SS")
        {
            if (e.Appointment.Subject == "No School")
            {
                if (current_day_number < district_start_date_num || current_day_number > district_end_date_num)
                {
                    e.Appointment.AllowEdit = false;
                    e.Appointment.BackColor = System.Drawing.Color.Gray;
                    e.Appointment.ToolTip = "";
                }
            }
        }

        // Any subject containing the first-day text is colored green, replacing a gray set above,
        // but an earlier lock stays in place. Only the exact "Varies By Grade *" form is locked by
        // this rule.
        if (e.Appointment.Subject.Contains("First Day Of School"))
        {
	    e.Appointment.BackColor = System.Drawing.Color.Green;

	    if (e.Appointment.Subject == "First Day Of School - Varies By Grade *")
	    {
                e.Appointment.AllowEdit = false;
                e.Appointment.ToolTip = "";
	    }
        }

        // Last-day subjects follow the same rule in red; only the exact "Varies By Grade *" form
        // is locked.
        if (e.Appointment.Subject.Contains("Last Day Of School"))
        {
	    e.Appointment.BackColor = System.Drawing.Color.Red;

	    if (e.Appointment.Subject == "Last Day Of School - Varies By Grade *")
	    {
                e.Appointment.AllowEdit = false;
                e.Appointment.ToolTip = "";
	    }
        }

        // A subject that is exactly "Varies By Grade *" is locked and colored hot pink in every
        // mode.
        if (e.Appointment.Subject == "Varies By Grade *")
        {
	    e.Appointment.AllowEdit = false;
	    e.Appointment.BackColor = System.Drawing.Color.HotPink;
	    e.Appointment.ToolTip = "";
        }

        // A school-day number is loaded only for a day that is not "No School", lies within the
        // inclusive district range and starts strictly inside the visible range.
        if (e.Appointment.Subject != "No School")
        {
            if (current_day_number >= district_start_date_num && current_day_number <= district_end_date_num)
            {
                // The comparisons are strict, so an appointment starting exactly at
                // VisibleRangeStart gets no number here. The date is passed to LoadSchoolDayNumber
                // as text in MM/dd/yyyy form.
                if (e.Appointment.Start > rs_sched.VisibleRangeStart && e.Appointment.Start < rs_sched.VisibleRangeEnd)
                {
                    e.Appointment.Description = LoadSchoolDayNumber(e.Appointment.Start.Date.ToString("MM/dd/yyyy"));
                }
            }
        }

        // Checked last, so a user whose AttendancePriv is 2 cannot edit any appointment, whatever
        // the rules above allowed.
        CurrentUserSettings loggedInUser = CurrentUserSettings.GetCurrentUserSettings();
        if(loggedInUser.AttendancePriv == 2)
        {
            e.Appointment.AllowEdit = false;
        }
    }
    else
    {
        // With no district range set, the mode and grade selectors are disabled along with the
        // appointment.
        rbl_select.Enabled = false;
        ddl_grades.Enabled = false;

        e.Appointment.AllowEdit = false;
        e.Appointment.BackColor = System.Drawing.Color.Gray;
        e.Appointment.ToolTip = "";
    }
}

/// <summary>
/// After navigation, reloads school-day numbers for appointments in the new visible range. It skips
/// both "No School" and "Summer School" subjects. Unlike the data-bound handler, it does not check
/// the district day range.
/// </summary>
protected void RadScheduler1_NavigationComplete(object sender, SchedulerNavigationCompleteEventArgs e)
{
    RadScheduler rad_scheduler = (RadScheduler)sender;

    // The query keeps appointments lying wholly inside the visible range: the start at or after
    // its start, the end at or before its end. The loop then narrows this to appointments whose
    // start is strictly inside, so one starting exactly at VisibleRangeStart is skipped.
    var app_list = from row in rad_scheduler.Appointments
                where row.Start >= rad_scheduler.VisibleRangeStart && row.End <= rad_scheduler.VisibleRangeEnd
                select row;

    foreach (Appointment a in app_list)
    {
        if (a.Start > rad_scheduler.VisibleRangeStart && a.Start < rad_scheduler.VisibleRangeEnd)
        {
            if (a.Subject != "No School" && a.Subject != "Summer School")
            {
                a.Description = LoadSchoolDayNumber(a.Start.Date.ToString("MM/dd/yyyy"));
            }
        }
    }
}

/// <summary>
/// Handles the scheduler's form request. Only Edit mode does any work, writing an attendance code
/// derived from the appointment's Subject. In-range days can be written by district and building
/// users. Out-of-range days can be written only by building users in "SS" mode. When no redirect
/// ends the request, the calendar is reloaded and the form is cancelled.
/// </summary>
protected void RadScheduler1_FormCreating(object sender, SchedulerFormCreatingEventArgs e)
{
    RadScheduler rs_sched = (RadScheduler)sender;
    // The session must hold currentSQLYear; if the entry is missing, ToString throws a
    // NullReferenceException.
    string sqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
    DateTime app_date = e.Appointment.Start;
    // The ID is read as the day number, as in the data-bound handler.
    int current_day_number = Convert.ToInt32(e.Appointment.ID);
    int district_start_date_num = Convert.ToInt32(ddl_start_date_district.SelectedValue);
    int district_end_date_num = Convert.ToInt32(ddl_end_date_district.SelectedValue);
    string dropdown_select = rbl_select.SelectedValue;
    string grade_level_name = ddl_grades.SelectedValue;
    // The current building's state code picks the state-specific steps below ("MN" day adjustment,
    // "NE" attendance index).
    string cur_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

    if (e.Mode == SchedulerFormMode.Edit)
    {
	string day_names_table = SqlTableDefinitions.GetAYearTablename("DayNames");
	// The user name is passed through StringCleaner before it is concatenated into the SQL text as
	// UpdateUserName.
	string login_user = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
	string day_names_insert_update_SQL = "";

        if (current_day_number >= district_start_date_num && current_day_number <= district_end_date_num)
	{
            int att_code = 0; // Attendance Code 

            // For "SD" and "I", subjects map to codes. The plain first or last day, or an empty
            // subject, gives 3. The "No School" forms give 1, the AM forms give 2, and the PM
            // forms give 0. An unmatched subject, or any other mode, leaves att_code at 0.
            if (dropdown_select == "SD" || dropdown_select == "I")  
	    {
                att_code = 0;

                switch (e.Appointment.Subject)
                {
		    // The plain first-day and last-day subjects fall through to the empty-subject case, so
		    // they share code 3.
		    case "First Day Of School":
		    case "Last Day Of School":
		    
                    case "":
                        att_code = 3;
                        break;

                    case "No School":
		    case "First Day Of School - No School":
		    case "Last Day Of School - No School":
                        att_code = 1;
                        break;

                    case "No School AM":
		    case "First Day Of School - No School AM":
		    case "Last Day Of School - No School AM":
                        att_code = 2;
                        break;

                    case "No School PM":
		    case "First Day Of School - No School PM":
		    case "Last Day Of School - No School PM":
                        att_code = 0;
                        break;
                }
            }

	    // District users update the day's DayNames row. For every building with a nonzero number,
	    // that building's all-grade special-day SQL is then appended, so the district change
	    // reaches each building in the same batch. This path runs whatever the mode.
	    if (Lic_Specs.LoggedIntoDistrict())
	    {
	        day_names_insert_update_SQL = "UPDATE " + day_names_table + " ";
                // UpdateDate is set with the database's NOW(), not a value from the web server.
                day_names_insert_update_SQL += "SET AttCode = " + att_code.ToString() + " , UpdateUserName = '" + login_user + "' , UpdateDate = NOW() ";
                day_names_insert_update_SQL += "WHERE DayNumber = " + current_day_number.ToString() + ";";

		// Convert.ToInt32 returns 0 for a missing (null) session entry. In that case the loop does
		// not run and only the DayNames update is sent.
		int num_of_ZENRETIX_buildings = Convert.ToInt32(System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

		string sqlClearGradeLevelSpecialDays = "";
		string special_att_insert_update_SQL = "";

		for (int x = 0; x < num_of_ZENRETIX_buildings; x++)
		{
		    // Buildings are read by index from 0 to count - 1; a building whose number converts to
		    // 0 is skipped.
		    BuildingSpecs ZENRETIX_Bldg = Lic_Specs.GetABuildingSpecsByIndex(x);
                    int building_number = Convert.ToInt32(ZENRETIX_Bldg.lic_Number);

                    if (building_number != 0)
                    {
                        day_names_insert_update_SQL += GetAllGradesSpecialDaysUpdateSQL(att_code, login_user, current_day_number, building_number, sqlYear);
                    }
		}

                // Everything is sent in a single RunNonQueryTransaction call, so the DayNames
                // update and the per-building statements go as one batch.
                TelmeLio.DataAccess.RunNonQueryTransaction(day_names_insert_update_SQL + sqlClearGradeLevelSpecialDays + special_att_insert_update_SQL);

                // For "MN", MN_AdjustDaysInSession runs for each nonzero building, with the
                // district range, only after the transaction call returns.
                if (cur_state == "MN")
                {
                    for (int x = 0; x < num_of_ZENRETIX_buildings; x++)
		    {
		        BuildingSpecs ZENRETIX_Bldg = Lic_Specs.GetABuildingSpecsByIndex(x);
                        int building_number = Convert.ToInt32(ZENRETIX_Bldg.lic_Number);

                        if (building_number != 0)
                        {
	                    MN_AdjustDaysInSession(building_number, district_start_date_num, district_end_date_num, sqlYear);
                        }
		    }
                }

                // The session entry is cleared and the page is reloaded with the day number and
                // mode. Response.Redirect(string) ends the response, so no later code in this
                // handler runs on this path.
                Session["MassagedDayNumber"] = "";
                Response.Redirect("~/Calendar_Days.aspx?CurrentDayNumber=" + current_day_number.ToString() + "&Select=" + dropdown_select);
	    }
	    else  // NOT Logged into District
	    {
		// Building users change only the building in the current building's specs.
		int input_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

	        if (dropdown_select == "SD" || dropdown_select == "I")  
		{
		    // The write is refused with the district-level alert when DayNames has a row for this
		    // day inside the range with AttCode 3. Zero rows lets it go ahead.
		    if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate, AttCode FROM " + day_names_table + " WHERE DayNumber = " + current_day_number.ToString() + " AND DayNumber BETWEEN " + district_start_date_num.ToString() + " AND " + district_end_date_num.ToString() + " AND AttCode = 3;").Rows.Count == 0)
                    {
                        if (dropdown_select == "SD")
                        {
                            // Grade "99" writes all grade groups, "00" writes the seven
                            // kindergarten-type groups, and any other value writes only that
                            // grade.
                            if(grade_level_name == "99")
                            {
                                day_names_insert_update_SQL = GetAllGradesSpecialDaysUpdateSQL(att_code, login_user, current_day_number, input_building_number, sqlYear);
                            }
                            else if (grade_level_name == "00")
                            {
                                day_names_insert_update_SQL = GetKindergartenGradesSpecialDaysUpdateSQL(att_code, login_user, current_day_number, input_building_number, sqlYear);
                            }
                            else
                            {
                                string att_index = "";

                                // In "NE" the index is "0" when the code is 3 and "1" otherwise; a
                                // "No School AM" day (code 2) gives "1". Other states pass an
                                // empty index. The same rule is in the helper methods below.
                                if (cur_state == "NE")
                                {
                                    att_index = att_code == 3 ? "0" : "1";
                                }

				day_names_insert_update_SQL = GetSpecialAtt_InsertUpdateSQL(sqlYear, input_building_number.ToString(), false, grade_level_name, att_code.ToString(), att_index, current_day_number, current_day_number, login_user);
                            }

                            TelmeLio.DataAccess.RunNonQueryTransaction(day_names_insert_update_SQL);

                            // In this path the MN adjustment covers only this building, and it
                            // runs after its write.
                            if (cur_state == "MN")
                            {
                                MN_AdjustDaysInSession(input_building_number, district_start_date_num, district_end_date_num, sqlYear);
                            }

                            Session["MassagedDayNumber"] = "";
			    // This redirect also carries the grade level name. Because the redirect ends the
			    // response, the "I" block below is never reached in "SD" mode.
			    Response.Redirect("~/Calendar_Days.aspx?CurrentDayNumber=" + current_day_number.ToString() + "&Select=" + dropdown_select + "&GradeLevelName=" + grade_level_name);
                        }

                        if (dropdown_select == "I")
                        {
                            // Instructional subjects map to their own codes. The instructional
                            // forms give 10, the split forms 11 and the remote forms 1. Any other
                            // subject leaves 0, which blocks the write.
                            int specialdays_att_code = 0;
                            switch (e.Appointment.Subject)
                            {
                                case "Instructional Day":
		    		case "First Day Of School - Instructional Day":
		    		case "Last Day Of School - Instructional Day":

                                    specialdays_att_code = 10;
                                    break;

                                case "Split On-site/Remote Learning Day":
		    		case "First Day Of School - Split On-site/Remote Learning Day":
		    		case "Last Day Of School - Split On-site/Remote Learning Day":

                                    specialdays_att_code = 11;
                                    break;

                                case "Remote Learning Day":
		    		case "First Day Of School - Remote Learning Day":
		    		case "Last Day Of School - Remote Learning Day":

                                    specialdays_att_code = 1;
                                    break;
                            }

                            if (specialdays_att_code > 0)
                            {
				// The grade is routed as in the "SD" path, but through the instructional-day
				// builders.
				if(grade_level_name == "99")
                                {
                                    day_names_insert_update_SQL = GetAllGradesInstructionalDaysUpdateSQL(specialdays_att_code, login_user, current_day_number, input_building_number, sqlYear);
                                }
                                else if (grade_level_name == "00")
                                {
                                    day_names_insert_update_SQL = GetKindergartenGradesInstructionalDaysUpdateSQL(specialdays_att_code, login_user, current_day_number, input_building_number, sqlYear);
                                }
				else
				{
				    // For a single grade, the 5th argument is an empty string and the 6th is the
				    // instructional code. The "SD" path passes the attendance code and then the
				    // index in those positions.
				    day_names_insert_update_SQL = GetSpecialAtt_InsertUpdateSQL(sqlYear, input_building_number.ToString(), false, grade_level_name, "", specialdays_att_code.ToString(), current_day_number, current_day_number, login_user);
				}

				TelmeLio.DataAccess.RunNonQueryTransaction(day_names_insert_update_SQL);

				Session["MassagedDayNumber"] = "";
				Response.Redirect("~/Calendar_Days.aspx?CurrentDayNumber=" + current_day_number.ToString() + "&Select=" + dropdown_select + "&GradeLevelName=" + grade_level_name);
                            }
                            else
                            {
                                // The alert script is registered under a fixed key and runs when
                                // the page renders. Control then falls through to the reload at
                                // the end.
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoSchoolAtSpecialDays", "<script language='javascript'>alert('Day is marked No School in Special Days.  Cannot update.'); </script>", false);
                            }
                        }
                    }
                    else
                    {
                        // Refused because of the district-level row found above; the handler
                        // continues to the reload.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoSchoolAtDistrict", "<script language='javascript'>alert('Day is marked No School at the District Level.  Cannot update.'); </script>", false);
                    }
		}
	    }
	}
	else if (!Lic_Specs.LoggedIntoDistrict() && dropdown_select == "SS")
	{
            int specialdays_att_code = 0;
            // "Summer School" gives 3; "No School" and any other subject leave 0.
            switch (e.Appointment.Subject)
            {
                case "Summer School":
                    specialdays_att_code = 3;
                    break;

                case "No School":
                    specialdays_att_code = 0;
                    break;
            }

            // The UNION returns a row only when the day lies before the district start or after
            // its end, its WEEKDAY is 5 or 6, and its AttCode is 3. Any row refuses the write.
            // This branch runs only for out-of-range days, so the range condition of exactly one
            // half always holds.
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate, AttCode FROM " + day_names_table + " WHERE DayNumber = " + current_day_number.ToString() + " AND DayNumber < " + district_start_date_num.ToString() + " AND WEEKDAY(DayDate) IN (5,6) AND AttCode = 3 UNION SELECT DayNumber, DayDate, AttCode FROM " + day_names_table + " WHERE DayNumber = " + current_day_number.ToString() + " AND DayNumber > " + district_end_date_num.ToString() + " AND WEEKDAY(DayDate) IN (5,6) AND AttCode = 3;").Rows.Count == 0)
            {
	        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

	        // The grade is routed as in the "SD" path: "99" for all groups, "00" for the
	        // kindergarten-type groups, otherwise the single grade.
	        if(grade_level_name == "99")
                {
                    day_names_insert_update_SQL = GetAllGradesSpecialDaysUpdateSQL(specialdays_att_code, login_user, current_day_number, building_number, sqlYear);
                }
                else if (grade_level_name == "00")
                {
                    day_names_insert_update_SQL = GetKindergartenGradesSpecialDaysUpdateSQL(specialdays_att_code, login_user, current_day_number, building_number, sqlYear);
                }
	        else
	        {
		    // Summer school writes for a single grade pass an empty index in every state.
		    string att_index = "";
		    day_names_insert_update_SQL = GetSpecialAtt_InsertUpdateSQL(sqlYear, building_number.ToString(), false, grade_level_name, specialdays_att_code.ToString(), att_index, current_day_number, current_day_number, login_user);
	        }

                // This path has no MN adjustment after its write.
                TelmeLio.DataAccess.RunNonQueryTransaction(day_names_insert_update_SQL);
                Session["MassagedDayNumber"] = "";
	        Response.Redirect("~/calendar_days.aspx?CurrentDayNumber=" + current_day_number.ToString() + "&select=" + dropdown_select + "&gradelevelname=" + grade_level_name);
	    }
	    else
	    {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NotSummerSchoolDay", "<script language='javascript'>alert('This day is not a potential summer school day.  Cannot update.'); </script>", false);
	    }
	}

        // Reached only when no redirect ran: after an alert, or when no branch applied, for
        // example an in-range day for a building user in "SS" or "T" mode.
        LoadCalendarDays(dropdown_select, grade_level_name);  
        // Both schedulers are moved to the edited day's date, so the reloaded view shows it.
        rs_sched.SelectedDate = Convert.ToDateTime(app_date);
	RadScheduler2.SelectedDate = Convert.ToDateTime(app_date);
	// Cancelling stops the scheduler from showing its own edit form.
	e.Cancel = true;
    }
}

/// <summary>
/// Handles the same edit flow with a different layout. The day-range test is combined with the Edit
/// check, so out-of-range days are ignored entirely. Summer school mode is handled inside the
/// in-range branch.
/// </summary>
protected void RadScheduler1_FormCreatingOLD(object sender, SchedulerFormCreatingEventArgs e)
{
    RadScheduler rs_sched = (RadScheduler)sender;
    string sqlYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
    DateTime app_date = e.Appointment.Start;
    int current_day_number = Convert.ToInt32(e.Appointment.ID);
    int district_start_date_num = Convert.ToInt32(ddl_start_date_district.SelectedValue);
    int district_end_date_num = Convert.ToInt32(ddl_end_date_district.SelectedValue);
    string dropdown_select = rbl_select.SelectedValue;
    string grade_level_name = ddl_grades.SelectedValue;
    string cur_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

    // Only in-range days in Edit mode get in. For any other request the handler returns without
    // reloading or cancelling the form.
    if (current_day_number >= district_start_date_num && current_day_number <= district_end_date_num && e.Mode == SchedulerFormMode.Edit)
    {
	    string day_names_table = SqlTableDefinitions.GetAYearTablename("DayNames");
	    string login_user = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

            int att_code = 0; // Attendance Code 
            string day_names_insert_update_SQL = "";

            // Any mode other than "SS" uses the school-day mapping. "SS" maps "Summer School" to 3
            // and everything else to 0. The district write below uses this att_code too, so a
            // district user in "SS" mode writes the summer school code to DayNames.
            if (dropdown_select != "SS") 
	    {
                att_code = 0;

                switch (e.Appointment.Subject)
                {
		    case "First Day Of School":
		    case "Last Day Of School":

                    case "":
                        att_code = 3;
                        break;

                    case "No School":
		    case "First Day Of School - No School":
		    case "Last Day Of School - No School":

                        att_code = 1;
                        break;

                    case "No School AM":
		    case "First Day Of School - No School AM":
		    case "Last Day Of School - No School AM":

                        att_code = 2;
                        break;

                    case "No School PM":
		    case "First Day Of School - No School PM":
		    case "Last Day Of School - No School PM":

                        att_code = 0;
                        break;
                }
            }
            else
            {
                //Special Days Only
                att_code = 0;

                switch (e.Appointment.Subject)
                {
                    case "Summer School":
                        att_code = 3;
                        break;

                    case "No School":
                        att_code = 0;
                        break;
                }
            }

	    // The district path here builds and sends the same batch as in FormCreating.
	    if (Lic_Specs.LoggedIntoDistrict())
	    {
	        day_names_insert_update_SQL = "UPDATE " + day_names_table + " ";
                day_names_insert_update_SQL += "SET AttCode = " + att_code.ToString() + " , UpdateUserName = '" + login_user + "' , UpdateDate = NOW() ";
                day_names_insert_update_SQL += "WHERE DayNumber = " + current_day_number.ToString() + ";";

		int num_of_ZENRETIX_buildings = Convert.ToInt32(System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

		string sqlClearGradeLevelSpecialDays = "";
		string special_att_insert_update_SQL = "";

		for (int x = 0; x < num_of_ZENRETIX_buildings; x++)
		{
		    BuildingSpecs ZENRETIX_Bldg = Lic_Specs.GetABuildingSpecsByIndex(x);
                    int building_number = Convert.ToInt32(ZENRETIX_Bldg.lic_Number);

                    if (building_number != 0)
                    {
                        day_names_insert_update_SQL += GetAllGradesSpecialDaysUpdateSQL(att_code, login_user, current_day_number, building_number, sqlYear);
                    }
		}

                TelmeLio.DataAccess.RunNonQueryTransaction(day_names_insert_update_SQL + sqlClearGradeLevelSpecialDays + special_att_insert_update_SQL);

                // For "MN", each nonzero building is adjusted after the batch.
                if (cur_state == "MN")
                {
                    for (int x = 0; x < num_of_ZENRETIX_buildings; x++)
		    {
		        BuildingSpecs ZENRETIX_Bldg = Lic_Specs.GetABuildingSpecsByIndex(x);
                        int building_number = Convert.ToInt32(ZENRETIX_Bldg.lic_Number);

                        if (building_number != 0)
                        {
	                    MN_AdjustDaysInSession(building_number, district_start_date_num, district_end_date_num, sqlYear);
                        }
		    }
                }

                Session["MassagedDayNumber"] = "";
                Response.Redirect("~/Calendar_Days.aspx?CurrentDayNumber=" + current_day_number.ToString() + "&Select=" + dropdown_select);
	    }
	    else  // NOT Logged into District
	    {
		int input_building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

	        if (dropdown_select == "SD" || dropdown_select == "I")  
		{
		    // The same district-level AttCode 3 check as in FormCreating guards the school-day and
		    // instructional writes.
		    if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate, AttCode FROM " + day_names_table + " WHERE DayNumber = " + current_day_number.ToString() + " AND DayNumber BETWEEN " + district_start_date_num.ToString() + " AND " + district_end_date_num.ToString() + " AND AttCode = 3;").Rows.Count == 0)
                    {
                        if (dropdown_select == "SD")
                        {
                            if(grade_level_name == "99")
                            {
                                day_names_insert_update_SQL = GetAllGradesSpecialDaysUpdateSQL(att_code, login_user, current_day_number, input_building_number, sqlYear);
                            }
                            else if (grade_level_name == "00")
                            {
                                day_names_insert_update_SQL = GetKindergartenGradesSpecialDaysUpdateSQL(att_code, login_user, current_day_number, input_building_number, sqlYear);
                            }
                            else
                            {
                                string att_index = "";

                                if (cur_state == "NE")
                                {
                                    // In "NE" the index is "0" for code 3 and "1" otherwise; other
                                    // states leave it empty.
                                    att_index = att_code == 3 ? "0" : "1";
                                }

				day_names_insert_update_SQL = GetSpecialAtt_InsertUpdateSQL(sqlYear, input_building_number.ToString(), false, grade_level_name, att_code.ToString(), att_index, current_day_number, current_day_number, login_user);
                            }

                            TelmeLio.DataAccess.RunNonQueryTransaction(day_names_insert_update_SQL);

                            if (cur_state == "MN")
                            {
                                MN_AdjustDaysInSession(input_building_number, district_start_date_num, district_end_date_num, sqlYear);
                            }

                            Session["MassagedDayNumber"] = "";
			    Response.Redirect("~/Calendar_Days.aspx?CurrentDayNumber=" + current_day_number.ToString() + "&Select=" + dropdown_select + "&GradeLevelName=" + grade_level_name);
                        }

                        // Instructional subjects map to 10, 11 or 1; code 0 blocks the write with
                        // the special-days alert.
                        if (dropdown_select == "I")
                        {
                            int specialdays_att_code = 0;
                            switch (e.Appointment.Subject)
                            {
                                case "Instructional Day":
		    		case "First Day Of School - Instructional Day":
		    		case "Last Day Of School - Instructional Day":

                                    specialdays_att_code = 10;
                                    break;

                                case "Split On-site/Remote Learning Day":
		    		case "First Day Of School - Split On-site/Remote Learning Day":
		    		case "Last Day Of School - Split On-site/Remote Learning Day":

                                    specialdays_att_code = 11;
                                    break;

                                case "Remote Learning Day":
		    		case "First Day Of School - Remote Learning Day":
		    		case "Last Day Of School - Remote Learning Day":

                                    specialdays_att_code = 1;
                                    break;
                            }

                            if (specialdays_att_code > 0)
                            {
				if(grade_level_name == "99")
                                {
                                    day_names_insert_update_SQL = GetAllGradesInstructionalDaysUpdateSQL(specialdays_att_code, login_user, current_day_number, input_building_number, sqlYear);
                                }
                                else if (grade_level_name == "00")
                                {
                                    day_names_insert_update_SQL = GetKindergartenGradesInstructionalDaysUpdateSQL(specialdays_att_code, login_user, current_day_number, input_building_number, sqlYear);
                                }
				else
				{
				    day_names_insert_update_SQL = GetSpecialAtt_InsertUpdateSQL(sqlYear, input_building_number.ToString(), false, grade_level_name, "", specialdays_att_code.ToString(), current_day_number, current_day_number, login_user);
				}

				TelmeLio.DataAccess.RunNonQueryTransaction(day_names_insert_update_SQL);

				Session["MassagedDayNumber"] = "";
				Response.Redirect("~/Calendar_Days.aspx?CurrentDayNumber=" + current_day_number.ToString() + "&Select=" + dropdown_select + "&GradeLevelName=" + grade_level_name);
                            }
                            else
                            {
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoSchoolAtSpecialDays", "<script language='javascript'>alert('Day is marked No School in Special Days.  Cannot update.'); </script>", false);
                            }
                        }
                    }
                    else
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoSchoolAtDistrict", "<script language='javascript'>alert('Day is marked No School at the District Level.  Cannot update.'); </script>", false);
                    }
		}
		else if (dropdown_select == "SS")
		{
                    // Here the day is already known to be inside the district range, so both
                    // halves of the UNION fail their range test. The query therefore returns no
                    // rows and the summer school write always goes ahead.
                    if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, DayDate, AttCode FROM " + day_names_table + " WHERE DayNumber = " + current_day_number.ToString() + " AND DayNumber < " + district_start_date_num.ToString() + " AND WEEKDAY(DayDate) IN (5,6) AND AttCode = 3 UNION SELECT DayNumber, DayDate, AttCode FROM " + day_names_table + " WHERE DayNumber = " + current_day_number.ToString() + " AND DayNumber > " + district_end_date_num.ToString() + " AND WEEKDAY(DayDate) IN (5,6) AND AttCode = 3;").Rows.Count == 0)
                    {
		        if(grade_level_name == "99")
                        {
                            day_names_insert_update_SQL = GetAllGradesSpecialDaysUpdateSQL(att_code, login_user, current_day_number, input_building_number, sqlYear);
                        }
                        else if (grade_level_name == "00")
                        {
                            day_names_insert_update_SQL = GetKindergartenGradesSpecialDaysUpdateSQL(att_code, login_user, current_day_number, input_building_number, sqlYear);
                        }
		        else
		        {
			    string att_index = "";
			    // The single-grade summer school write passes an empty index in every state.
			    day_names_insert_update_SQL = GetSpecialAtt_InsertUpdateSQL(sqlYear, input_building_number.ToString(), false, grade_level_name, att_code.ToString(), att_index, current_day_number, current_day_number, login_user);
		        }

                        TelmeLio.DataAccess.RunNonQueryTransaction(day_names_insert_update_SQL);
                        Session["MassagedDayNumber"] = "";
		        Response.Redirect("~/calendar_days.aspx?CurrentDayNumber=" + current_day_number.ToString() + "&select=" + dropdown_select + "&gradelevelname=" + grade_level_name);
		    }
		    else
		    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NotSummerSchoolDay", "<script language='javascript'>alert('This day is not a potential summer school day.  Cannot update.'); </script>", false);
		    }
		}
	    }

        // Reached after an alert or when no branch redirected; the calendar is reloaded and the
        // form cancelled, as in FormCreating.
        LoadCalendarDays(dropdown_select, grade_level_name);  
        rs_sched.SelectedDate = Convert.ToDateTime(app_date);
	RadScheduler2.SelectedDate = Convert.ToDateTime(app_date);
	e.Cancel = true;
    }
}

/// <summary>
/// Builds the all-grade-groups special-day SQL for one building and one day. The day number is
/// passed as both range bounds, so the range covers only that day. The state used for the "NE"
/// index comes from the current building, even when the district loop passes other building
/// numbers.
/// </summary>
protected string GetAllGradesSpecialDaysUpdateSQL(int att_code, string login_user, int current_day_number, int building_number, string yearXXYY)
{
    string cur_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
    string attIndexValue = "";

    if (cur_state == "NE")
    {
        // In "NE", code 3 gives index "0" and any other code gives "1". In other states the index
        // stays empty.
        attIndexValue = att_code == 3 ? "0" : "1";
    }

    return GetSpecialAtt_InsertUpdateSQL_AllGradeGroups(yearXXYY, building_number.ToString(), false, att_code.ToString(), attIndexValue, current_day_number, current_day_number, login_user);
}

/// <summary>
/// Returns seven single-grade statements joined into one string, one each for KA, KB, KC, KD, EC,
/// HK and KG. All seven use the same code, "NE" index, building and one-day range.
/// </summary>
protected string GetKindergartenGradesSpecialDaysUpdateSQL(int att_code, string login_user, int current_day_number, int building_number, string yearXXYY)
{
    string cur_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
    string attIndexValue = "";

    if (cur_state == "NE")
    {
        attIndexValue = att_code == 3 ? "0" : "1";
    }

    return "" +
        GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KA", att_code.ToString(), attIndexValue, current_day_number, current_day_number, login_user) +
        GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KB", att_code.ToString(), attIndexValue, current_day_number, current_day_number, login_user) +
        GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KC", att_code.ToString(), attIndexValue, current_day_number, current_day_number, login_user) +
        GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KD", att_code.ToString(), attIndexValue, current_day_number, current_day_number, login_user) +
        GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "EC", att_code.ToString(), attIndexValue, current_day_number, current_day_number, login_user) +
        GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "HK", att_code.ToString(), attIndexValue, current_day_number, current_day_number, login_user) +
        GetSpecialAtt_InsertUpdateSQL(yearXXYY, building_number.ToString(), false, "KG", att_code.ToString(), attIndexValue, current_day_number, current_day_number, login_user);
}

/// <summary>
/// Runs when the mode radio list changes. "SD", "I" and "SS" reload the day calendar for the
/// current grade and show the building special-days placeholder. "T" loads term dates and hides the
/// placeholder. Any other value leaves the page unchanged.
/// </summary>
protected void rbl_select_SelectedIndexChanged(object sender, EventArgs e)
{
    string dropdown_select = rbl_select.SelectedValue;
    string grade_level_name = ddl_grades.SelectedValue;

    switch(dropdown_select)
    {
        case "SD":
            LoadCalendarDays(dropdown_select, grade_level_name);
            Page.Title = "Special Days";
            ph_building_special_days.Visible = true;
            break;

        // Term dates are loaded by a separate method that takes no grade, unlike the other modes.
        case "T":
            LoadCalendarTermDates();
            Page.Title = "Term Dates";
            ph_building_special_days.Visible = false;
            break;

        case "I":
            LoadCalendarDays(dropdown_select, grade_level_name);
            Page.Title = "Instructional Day Types";
            ph_building_special_days.Visible = true;
            break;

        case "SS":
            LoadCalendarDays(dropdown_select, grade_level_name);
            Page.Title = "Summer School";
            ph_building_special_days.Visible = true;
            break;
    }
}
}
