/*
 * Builds and shows a term-dates calendar: each calendar day of the year gets one row that names
 * the term periods starting or ending on it and marks no-school and summer-school days.
 * GetTermDateData runs the query, LoadCalendarTermDates turns its columns into one subject text
 * per day and binds the rows to RadScheduler2, and RadScheduler2_AppointmentDataBound then colours
 * and locks each appointment. Both the query and the binding handler read the same two district
 * start/end dropdowns. The dropdown value is used as a day number in SQL and the item text is
 * parsed as a date in the handler.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class calendar_days : System.Web.UI.Page
{
    /// <summary>
    /// Returns one row per day of the day-names table, with that day's date formatted as MM/dd/yyyy
    /// and a start/end date column for each term period. A term column holds a date only when that
    /// day equals the period's start or end date; otherwise the left join leaves it NULL.
    /// </summary>
    protected System.Data.DataTable GetTermDateData()
    {
        string dayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");
        string termDatesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        // The session year is escaped before it is embedded in the special-attendance join, and
        // the building number is an int, so both go into the SQL text directly.
        string currentYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int buildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string specialAtt = "SysInfo_SpecialAtt";
        // Selected values are compared with c.DayNumber, so they act as day numbers; a day outside
        // this range that has AttCode 0 becomes 'Summer School'.
        int startDateVal = Convert.ToInt32(ddl_start_date_district.SelectedValue);
        int endDateVal = Convert.ToInt32(ddl_end_date_district.SelectedValue);

        // TermCode pairs 1 to 16 map to year, semesters, quarters, trimesters and six hex periods
        // in that order, and code 35 maps to summer. The special-attendance join uses only grade
        // group '12'. When no special row matches, AttCode is NULL and DayInfo is ''.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            @"SELECT c.DayNumber, c.DayDate
                , DATE_FORMAT(c.DayDate,'%m/%d/%Y') AS DayDateString
                , t1.StartDate AS YearStartDate, t2.EndDate AS YearEndDate
                , t3.StartDate AS Sem1StartDate, t4.EndDate AS Sem1EndDate
                , t5.StartDate AS Sem2StartDate, t6.EndDate AS Sem2EndDate
                , t7.StartDate AS Qtr1StartDate, t8.EndDate AS Qtr1EndDate
                , t9.StartDate AS Qtr2StartDate, t10.EndDate AS Qtr2EndDate
                , t11.StartDate AS Qtr3StartDate, t12.EndDate AS Qtr3EndDate
                , t13.StartDate AS Qtr4StartDate, t14.EndDate AS Qtr4EndDate
                , t15.StartDate AS Tri1StartDate, t16.EndDate AS Tri1EndDate
                , t17.StartDate AS Tri2StartDate, t18.EndDate AS Tri2EndDate
                , t19.StartDate AS Tri3StartDate, t20.EndDate AS Tri3EndDate
                , t21.StartDate AS Hex1StartDate, t22.EndDate AS Hex1EndDate
                , t23.StartDate AS Hex2StartDate, t24.EndDate AS Hex2EndDate
                , t25.StartDate AS Hex3StartDate, t26.EndDate AS Hex3EndDate
                , t27.StartDate AS Hex4StartDate, t28.EndDate AS Hex4EndDate
                , t29.StartDate AS Hex5StartDate, t30.EndDate AS Hex5EndDate
                , t31.StartDate AS Hex6StartDate, t32.EndDate AS Hex6EndDate
                , t33.StartDate AS SummerStartDate, t34.EndDate AS SummerEndDate
                , (CASE WHEN sd.AttCode=3 THEN 'No School' WHEN sd.AttCode=0 AND (c.DayNumber < " + startDateVal + " OR c.DayNumber > " + endDateVal + @")
                    THEN 'Summer School' ELSE '' END) AS DayInfo
                FROM " + dayNamesTable + @" c
                LEFT JOIN " + specialAtt + @" sd ON sd.DayNumber=c.DayNumber AND sd.GradeGroup= ('12') AND sd.DbBuildingNumber=" + buildingNum + " AND sd.YearXXYY='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(currentYear) + @"'
                LEFT JOIN " + termDatesTable + @" t1 ON c.DayDate=t1.StartDate AND t1.TermCode=1 LEFT JOIN " + termDatesTable + @" t2 ON c.DayDate=t2.EndDate AND t2.TermCode=1
                LEFT JOIN " + termDatesTable + @" t3 ON c.DayDate=t3.StartDate AND t3.TermCode=2 LEFT JOIN " + termDatesTable + @" t4 ON c.DayDate=t4.EndDate AND t4.TermCode=2
                LEFT JOIN " + termDatesTable + @" t5 ON c.DayDate=t5.StartDate AND t5.TermCode=3 LEFT JOIN " + termDatesTable + @" t6 ON c.DayDate=t6.EndDate AND t6.TermCode=3
                LEFT JOIN " + termDatesTable + @" t7 ON c.DayDate=t7.StartDate AND t7.TermCode=4 LEFT JOIN " + termDatesTable + @" t8 ON c.DayDate=t8.EndDate AND t8.TermCode=4
                LEFT JOIN " + termDatesTable + @" t9 ON c.DayDate=t9.StartDate AND t9.TermCode=5 LEFT JOIN " + termDatesTable + @" t10 ON c.DayDate=t10.EndDate AND t10.TermCode=5
                LEFT JOIN " + termDatesTable + @" t11 ON c.DayDate=t11.StartDate AND t11.TermCode=6 LEFT JOIN " + termDatesTable + @" t12 ON c.DayDate=t12.EndDate AND t12.TermCode=6
                LEFT JOIN " + termDatesTable + @" t13 ON c.DayDate=t13.StartDate AND t13.TermCode=7 LEFT JOIN " + termDatesTable + @" t14 ON c.DayDate=t14.EndDate AND t14.TermCode=7
                LEFT JOIN " + termDatesTable + @" t15 ON c.DayDate=t15.StartDate AND t15.TermCode=8 LEFT JOIN " + termDatesTable + @" t16 ON c.DayDate=t16.EndDate AND t16.TermCode=8
                LEFT JOIN " + termDatesTable + @" t17 ON c.DayDate=t17.StartDate AND t17.TermCode=9 LEFT JOIN " + termDatesTable + @" t18 ON c.DayDate=t18.EndDate AND t18.TermCode=9
                LEFT JOIN " + termDatesTable + @" t19 ON c.DayDate=t19.StartDate AND t19.TermCode=10 LEFT JOIN " + termDatesTable + @" t20 ON c.DayDate=t20.EndDate AND t20.TermCode=10
                LEFT JOIN " + termDatesTable + @" t21 ON c.DayDate=t21.StartDate AND t21.TermCode=11 LEFT JOIN " + termDatesTable + @" t22 ON c.DayDate=t22.EndDate AND t22.TermCode=11
                LEFT JOIN " + termDatesTable + @" t23 ON c.DayDate=t23.StartDate AND t23.TermCode=12 LEFT JOIN " + termDatesTable + @" t24 ON c.DayDate=t24.EndDate AND t24.TermCode=12
                LEFT JOIN " + termDatesTable + @" t25 ON c.DayDate=t25.StartDate AND t25.TermCode=13 LEFT JOIN " + termDatesTable + @" t26 ON c.DayDate=t26.EndDate AND t26.TermCode=13
                LEFT JOIN " + termDatesTable + @" t27 ON c.DayDate=t27.StartDate AND t27.TermCode=14 LEFT JOIN " + termDatesTable + @" t28 ON c.DayDate=t28.EndDate AND t28.TermCode=14
                LEFT JOIN " + termDatesTable + @" t29 ON c.DayDate=t29.StartDate AND t29.TermCode=15 LEFT JOIN " + termDatesTable + @" t30 ON c.DayDate=t30.EndDate AND t30.TermCode=15
                LEFT JOIN " + termDatesTable + @" t31 ON c.DayDate=t31.StartDate AND t31.TermCode=16 LEFT JOIN " + termDatesTable + @" t32 ON c.DayDate=t32.EndDate AND t32.TermCode=16
                LEFT JOIN " + termDatesTable + @" t33 ON c.DayDate=t33.StartDate AND t33.TermCode=35 LEFT JOIN " + termDatesTable + " t34 ON c.DayDate=t34.EndDate AND t34.TermCode=35;");
    }

    /// <summary>
    /// Builds each day's subject text from the query, binds it to the second scheduler and
    /// refreshes the update panel.
    /// </summary>
    protected void LoadCalendarTermDates()
    {
        System.Data.DataTable dt = GetTermDateData();

        // NULL term columns come back as DBNull, whose ToString is "", so only days that start or
        // end a period get a label.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string dayInfo = dt.Rows[i]["DayInfo"].ToString();

            // Labels are appended after the SQL DayInfo with no separator before the first one, so
            // a day with no DayInfo and both year and Sem1 starts reads "Year Start, Sem1 Start, "
            // at this point.
            if (dt.Rows[i]["YearStartDate"].ToString() != "") dayInfo += "Year Start, ";
            if (dt.Rows[i]["Sem1StartDate"].ToString() != "") dayInfo += "Sem1 Start, ";
            if (dt.Rows[i]["Sem2StartDate"].ToString() != "") dayInfo += "Sem2 Start, ";
            if (dt.Rows[i]["Qtr1StartDate"].ToString() != "") dayInfo += "Qtr1 Start, ";
            if (dt.Rows[i]["Qtr2StartDate"].ToString() != "") dayInfo += "Qtr2 Start, ";
            if (dt.Rows[i]["Qtr3StartDate"].ToString() != "") dayInfo += "Qtr3 Start, ";
            if (dt.Rows[i]["Qtr4StartDate"].ToString() != "") dayInfo += "Qtr4 Start, ";
            if (dt.Rows[i]["Tri1StartDate"].ToString() != "") dayInfo += "Tri1 Start, ";
            if (dt.Rows[i]["Tri2StartDate"].ToString() != "") dayInfo += "Tri2 Start, ";
            if (dt.Rows[i]["Tri3StartDate"].ToString() != "") dayInfo += "Tri3 Start, ";
            if (dt.Rows[i]["Hex1StartDate"].ToString() != "") dayInfo += "Hex1 Start, ";
            if (dt.Rows[i]["Hex2StartDate"].ToString() != "") dayInfo += "Hex2 Start, ";
            if (dt.Rows[i]["Hex3StartDate"].ToString() != "") dayInfo += "Hex3 Start, ";
            if (dt.Rows[i]["Hex4StartDate"].ToString() != "") dayInfo += "Hex4 Start, ";
            if (dt.Rows[i]["Hex5StartDate"].ToString() != "") dayInfo += "Hex5 Start, ";
            if (dt.Rows[i]["Hex6StartDate"].ToString() != "") dayInfo += "Hex6 Start, ";
            if (dt.Rows[i]["SummerStartDate"].ToString() != "") dayInfo += "Summer Start, ";

            // End labels always follow all start labels, so a day that both starts and ends
            // periods lists its starts first.
            if (dt.Rows[i]["YearEndDate"].ToString() != "") dayInfo += "Year End, ";
            if (dt.Rows[i]["Sem1EndDate"].ToString() != "") dayInfo += "Sem1 End, ";
            if (dt.Rows[i]["Sem2EndDate"].ToString() != "") dayInfo += "Sem2 End, ";
            if (dt.Rows[i]["Qtr1EndDate"].ToString() != "") dayInfo += "Qtr1 End, ";
            if (dt.Rows[i]["Qtr2EndDate"].ToString() != "") dayInfo += "Qtr2 End, ";
            if (dt.Rows[i]["Qtr3EndDate"].ToString() != "") dayInfo += "Qtr3 End, ";
            if (dt.Rows[i]["Qtr4EndDate"].ToString() != "") dayInfo += "Qtr4 End, ";
            if (dt.Rows[i]["Tri1EndDate"].ToString() != "") dayInfo += "Tri1 End, ";
            if (dt.Rows[i]["Tri2EndDate"].ToString() != "") dayInfo += "Tri2 End, ";
            if (dt.Rows[i]["Tri3EndDate"].ToString() != "") dayInfo += "Tri3 End, ";
            if (dt.Rows[i]["Hex1EndDate"].ToString() != "") dayInfo += "Hex1 End, ";
            if (dt.Rows[i]["Hex2EndDate"].ToString() != "") dayInfo += "Hex2 End, ";
            if (dt.Rows[i]["Hex3EndDate"].ToString() != "") dayInfo += "Hex3 End, ";
            if (dt.Rows[i]["Hex4EndDate"].ToString() != "") dayInfo += "Hex4 End, ";
            if (dt.Rows[i]["Hex5EndDate"].ToString() != "") dayInfo += "Hex5 End, ";
            if (dt.Rows[i]["Hex6EndDate"].ToString() != "") dayInfo += "Hex6 End, ";
            if (dt.Rows[i]["SummerEndDate"].ToString() != "") dayInfo += "Summer End, ";

            // Any text here other than the two bare SQL values or "" ends in ", ". Dropping the
            // last two characters turns "Year Start, Sem1 Start, " into "Year Start, Sem1 Start".
            // A day with "No School" and no labels is left unchanged.
            if (dayInfo != "No School" && dayInfo != "Summer School" && dayInfo.Length >= 2)
            {
                dayInfo = dayInfo.Remove(dayInfo.Length - 2, 2);
            }

            // The trimmed text is written back into DayInfo, which becomes the appointment
            // subject.
            dt.Rows[i]["DayInfo"] = dayInfo;
        }

        this.Page.Title = "Term Dates";

        // The same formatted date string is used as both start and end, so each row becomes one
        // appointment on its own day, keyed by DayNumber.
        RadScheduler2.DataSource = dt;
        RadScheduler2.DataKeyField = "DayNumber";
        RadScheduler2.DataStartField = "DayDateString";
        RadScheduler2.DataEndField = "DayDateString";
        RadScheduler2.DataSubjectField = "DayInfo";
        RadScheduler2.DataBind();

        // Only the term-dates scheduler stays visible, and up_calendar must be updated so the
        // partial postback shows the new binding.
        RadScheduler1.Visible = false;
        RadScheduler2.Visible = true;

        up_calendar.Update();
    }

    /// <summary>
    /// Runs once for each appointment bound to RadScheduler2. It sets colour, tooltip, editability
    /// and description, with later steps overriding earlier ones.
    /// </summary>
    protected void RadScheduler2_AppointmentDataBound(object sender, SchedulerEventArgs e)
    {
        RadScheduler s = (RadScheduler)sender;

        // Both district dropdowns must hold positive values before any date comparison. Otherwise
        // the else branch greys out every appointment and disables the grade and selection
        // controls.
        if (Convert.ToInt32(ddl_start_date_district.SelectedValue) > 0 && Convert.ToInt32(ddl_end_date_district.SelectedValue) > 0)
        {
            DateTime apptDate = e.Appointment.Start;
            // Here the dropdown item texts are parsed as dates, while GetTermDateData used the
            // values as day numbers.
            DateTime startDateVal = Convert.ToDateTime(ddl_start_date_district.SelectedItem.Text);
            DateTime endDateVal = Convert.ToDateTime(ddl_end_date_district.SelectedItem.Text);

            // This default tooltip stays only on weekday appointments that are not before the
            // start date and have no Start or End in their subject.
            e.Appointment.ToolTip = "Double-click on gray bar to change Term Date Start/End.";

            // Days before the district start date are greyed out and locked.
            if (ddl_start_date_district.SelectedItem.Text != "-" && ddl_end_date_district.SelectedItem.Text != "-" && apptDate < startDateVal)
            {
                e.Appointment.AllowEdit = false;
                e.Appointment.BackColor = System.Drawing.Color.Gray;
                e.Appointment.ToolTip = "";
            }

            // A subject containing both Start and End ends up red, because the End check runs
            // second and overwrites the green.
            if (e.Appointment.Subject.Contains("Start"))
            {
                e.Appointment.BackColor = System.Drawing.Color.Green;
                e.Appointment.ToolTip = e.Appointment.Subject;
            }
            if (e.Appointment.Subject.Contains("End"))
            {
                e.Appointment.BackColor = System.Drawing.Color.Red;
                e.Appointment.ToolTip = e.Appointment.Subject;
            }

            // Weekends override every earlier colour and lose their subject. Other days get a
            // school-day number description only when they fall inside the scheduler's visible
            // range and the district date range and their subject is not exactly "No School".
            if (e.Appointment.Start.DayOfWeek.ToString() == "Saturday" || e.Appointment.Start.DayOfWeek.ToString() == "Sunday")
            {
                e.Appointment.AllowEdit = false;
                e.Appointment.BackColor = System.Drawing.Color.Gray;
                e.Appointment.ToolTip = "";
                e.Appointment.Subject = "";
            }
            else if (e.Appointment.Start > s.VisibleRangeStart && e.Appointment.Start < s.VisibleRangeEnd && e.Appointment.Subject != "No School"
                && apptDate >= startDateVal && apptDate <= endDateVal)
            {
                e.Appointment.Description = LoadSchoolDayNumber(e.Appointment.Start.Date.ToString("MM/dd/yyyy"));
            }

            // Users with attendance privilege 2 cannot edit any appointment, whatever colour it
            // was given above.
            if (CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 2)
            {
                e.Appointment.AllowEdit = false;
            }
        }
        else
        {
            // With no district range chosen, the grade and selection controls are disabled as well
            // as every appointment.
            rbl_select.Enabled = false;
            ddl_grades.Enabled = false;

            e.Appointment.AllowEdit = false;
            e.Appointment.BackColor = System.Drawing.Color.Gray;
            e.Appointment.ToolTip = "";
        }
    }
}
