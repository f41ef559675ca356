/*
 * Shows a school-year calendar in a Telerik RadScheduler and saves term start and end dates picked
 * on it. After each scheduler navigation, RadScheduler2_NavigationComplete greys out weekend
 * appointments. For the other appointments inside the year bounds chosen in
 * ddl_start_date_district and ddl_end_date_district, it writes the result of LoadSchoolDayNumber
 * into the appointment description. btn_save_term_dates_Click reads the clicked day from a hidden
 * field beside the button and the state of 34 term checkboxes, builds one batch of MySQL UPDATE
 * statements from them, and passes the batch in a single call to
 * DataAccess.RunNonQueryTransaction. Only after that call does it call LoadCalendarTermDates and
 * move RadScheduler2's selection back to the saved day.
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
using TelmeLio;
using System.Data.SqlClient;
using GalmeNia;
using System.Globalization;
using MySql.Data.MySqlClient;
using System.Drawing;
using Telerik.Web.UI;

public partial class calendar_days : System.Web.UI.Page
{
    // Build the CURRENT SCHOOL YEAR Calendar for that school
    protected void RadScheduler2_NavigationComplete(object sender, Telerik.Web.UI.SchedulerNavigationCompleteEventArgs e)
    {
        // The local variable named RadScheduler2 hides the page field of the same name for the
        // rest of this method, so everything below works on the scheduler that raised the event.
        // The cast throws InvalidCastException if sender is any other control.
        RadScheduler RadScheduler2 = (RadScheduler)sender;

        DateTime Year_Start_date;
        // Convert.ToDateTime parses the dropdown's visible text with the current culture, so the
        // text must be a date in that culture's format. If the list has no selection, SelectedItem
        // is null and this line throws. When the text has no time part, the value is midnight of
        // that day.
        Year_Start_date = Convert.ToDateTime(ddl_start_date_district.SelectedItem.Text);

        DateTime Year_End_date;
        // This is parsed the same way as the start bound. The later test is inclusive of this
        // value, so when the text has no time part, an appointment on this last day counts only if
        // its Start is exactly midnight.
        Year_End_date = Convert.ToDateTime(ddl_end_date_district.SelectedItem.Text);

        // Only appointments lying wholly inside the visible range are visited. One that starts
        // before VisibleRangeStart or ends after VisibleRangeEnd keeps whatever colour and
        // description it already has.
        foreach (Telerik.Web.UI.Appointment calRecord in RadScheduler2.Appointments.Where(A => A.Start >= RadScheduler2.VisibleRangeStart && A.End <= RadScheduler2.VisibleRangeEnd))
        {
            DateTime calDay;
            // calDay holds the full Start value including time of day, not Start.Date, and that
            // full value is what the year-range test below compares.
            calDay = calRecord.Start;

            // Remove any days we need to hide
                if ((calRecord.Start.DayOfWeek.ToString() == "Saturday") || (calRecord.Start.DayOfWeek.ToString() == "Sunday"))
                {
                    // - Saturdays, Sundays
                    calRecord.AllowEdit = false;
                    // DayOfWeek.ToString() returns the enum member name, which does not depend on
                    // culture, so the Saturday and Sunday test works in any locale. Weekend
                    // appointments become read-only and grey.
                    calRecord.BackColor = Color.Gray;
                    // Blanking the tooltip removes any hover text the appointment carried into
                    // this handler.
                    calRecord.ToolTip = "";
                    // Skipping the rest of the loop body keeps weekend appointments from ever
                    // receiving a school day number, even when they fall inside the year range.
                    continue;
                }

              
                // Load Date#
                if (calRecord.Start > RadScheduler2.VisibleRangeStart && calRecord.Start < RadScheduler2.VisibleRangeEnd && calRecord.Subject != "No School" && calDay >= Year_Start_date && calDay <= Year_End_date)
                { 
                    // This runs only when Start is strictly inside the visible range, so an
                    // appointment starting exactly at VisibleRangeStart passes the Where filter
                    // but not this test. The subject must also not equal "No School" (a
                    // case-sensitive compare), and calDay must lie inside the year range, bounds
                    // included. In a custom format string "/" is the culture's date separator, so
                    // the text sent to LoadSchoolDayNumber is in month, day, year order with that
                    // separator. The description is overwritten, not appended to.
                    calRecord.Description = LoadSchoolDayNumber(calRecord.Start.Date.ToString("MM/dd/yyyy"));
                }

        }   // End Foreach through RadScheduler2.Appointments
    }
    /// <summary>
    /// Saves the clicked day as the start or end of each term according to its checkboxes, then
    /// reloads the term dates and reselects the day. Every control is looked up in the button's
    /// NamingContainer, so the hidden field and all 34 checkboxes must sit in the same container as
    /// the button. FindControl returns null for a missing control, and the later .Checked access
    /// then throws before any SQL runs.
    /// </summary>
    protected void btn_save_term_dates_Click(object sender, EventArgs e)
    {
        Button act = (Button)sender;
        // The user comes from the CurrentUserSettings object stored in Session under
        // "currUserObject". If that entry is absent, the cast yields null and reading UserName
        // throws. The cleaned name is written as UpdateUserName in every statement against the
        // term table.
        string myUsername = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // The hidden field carries the day being edited. Common_thread_safe.ReformatDateForMySQL
        // converts its text first, and the result must still be parseable by Convert.ToDateTime on
        // the next line under the current culture.
        string myNewDate = Common_thread_safe.ReformatDateForMySQL(((HiddenField)act.NamingContainer.FindControl("hdn_current_date")).Value);
        // Reformatting to yyyy-MM-dd with the invariant culture drops the time part. It also gives
        // one fixed text form, used both in the SET clauses and in the equality tests of the
        // clearing statements, so the literal compared with StartDate or EndDate is always a bare
        // date.
        myNewDate = Convert.ToDateTime(myNewDate).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        // Each term has a start box and an end box, so the 34 boxes cover 17 terms. Each term is
        // mapped below to one TermCode in myTerm_Tablename and, for end dates, one Term label in
        // the four result tables.
        CheckBox cb_year_start = (CheckBox)act.NamingContainer.FindControl("cb_year_start");
        CheckBox cb_year_end = (CheckBox)act.NamingContainer.FindControl("cb_year_end");
        CheckBox cb_sem1_start = (CheckBox)act.NamingContainer.FindControl("cb_sem1_start");
        CheckBox cb_sem1_end = (CheckBox)act.NamingContainer.FindControl("cb_sem1_end");
        CheckBox cb_sem2_start = (CheckBox)act.NamingContainer.FindControl("cb_sem2_start");
        CheckBox cb_sem2_end = (CheckBox)act.NamingContainer.FindControl("cb_sem2_end");
        CheckBox cb_qtr1_start = (CheckBox)act.NamingContainer.FindControl("cb_qtr1_start");
        CheckBox cb_qtr1_end = (CheckBox)act.NamingContainer.FindControl("cb_qtr1_end");
        CheckBox cb_qtr2_start = (CheckBox)act.NamingContainer.FindControl("cb_qtr2_start");
        CheckBox cb_qtr2_end = (CheckBox)act.NamingContainer.FindControl("cb_qtr2_end");
        CheckBox cb_qtr3_start = (CheckBox)act.NamingContainer.FindControl("cb_qtr3_start");
        CheckBox cb_qtr3_end = (CheckBox)act.NamingContainer.FindControl("cb_qtr3_end");
        CheckBox cb_qtr4_start = (CheckBox)act.NamingContainer.FindControl("cb_qtr4_start");
        CheckBox cb_qtr4_end = (CheckBox)act.NamingContainer.FindControl("cb_qtr4_end");
        CheckBox cb_tri1_start = (CheckBox)act.NamingContainer.FindControl("cb_tri1_start");
        CheckBox cb_tri1_end = (CheckBox)act.NamingContainer.FindControl("cb_tri1_end");
        CheckBox cb_tri2_start = (CheckBox)act.NamingContainer.FindControl("cb_tri2_start");
        CheckBox cb_tri2_end = (CheckBox)act.NamingContainer.FindControl("cb_tri2_end");
        CheckBox cb_tri3_start = (CheckBox)act.NamingContainer.FindControl("cb_tri3_start");
        CheckBox cb_tri3_end = (CheckBox)act.NamingContainer.FindControl("cb_tri3_end");
        CheckBox cb_hex1_start = (CheckBox)act.NamingContainer.FindControl("cb_hex1_start");
        CheckBox cb_hex1_end = (CheckBox)act.NamingContainer.FindControl("cb_hex1_end");
        CheckBox cb_hex2_start = (CheckBox)act.NamingContainer.FindControl("cb_hex2_start");
        CheckBox cb_hex2_end = (CheckBox)act.NamingContainer.FindControl("cb_hex2_end");
        CheckBox cb_hex3_start = (CheckBox)act.NamingContainer.FindControl("cb_hex3_start");
        CheckBox cb_hex3_end = (CheckBox)act.NamingContainer.FindControl("cb_hex3_end");
        CheckBox cb_hex4_start = (CheckBox)act.NamingContainer.FindControl("cb_hex4_start");
        CheckBox cb_hex4_end = (CheckBox)act.NamingContainer.FindControl("cb_hex4_end");
        CheckBox cb_hex5_start = (CheckBox)act.NamingContainer.FindControl("cb_hex5_start");
        CheckBox cb_hex5_end = (CheckBox)act.NamingContainer.FindControl("cb_hex5_end");
        CheckBox cb_hex6_start = (CheckBox)act.NamingContainer.FindControl("cb_hex6_start");
        CheckBox cb_hex6_end = (CheckBox)act.NamingContainer.FindControl("cb_hex6_end");
        CheckBox cb_summer_start = (CheckBox)act.NamingContainer.FindControl("cb_summer_start");
        CheckBox cb_summer_end = (CheckBox)act.NamingContainer.FindControl("cb_summer_end");


        // The five table names come from SqlTableDefinitions.GetYearAndBuildingNumTablename with
        // fixed base names. The first holds the StartDate and EndDate rows keyed by TermCode. The
        // other four hold rows tagged with a Term label, whose Date column follows a term's end
        // date.
        string myTerm_Tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        // The four result tables receive only end-date changes. No start-date change or clearing
        // statement touches them.
        string myGB_BM_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkResults");
        string myGB_STD_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_StandardResults");
        string mySB_BM_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_BenchmarkResults");
        string mySB_STD_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SB_StandardResults");

        // Each statement is appended with its own trailing semicolon, forming one multi-statement
        // string. Every checkbox adds exactly one term-table statement whichever way it is set, so
        // the batch always holds 34 of those, plus four for each checked end box. For example,
        // with only cb_qtr1_end checked the batch has 34 + 4 = 38 statements.
        string builtQuery = "";

        // The == true and == false tests on the same box exclude each other, so exactly one branch
        // of each pair runs. A checked start box sets this day as StartDate on every row with
        // TermCode 1, replacing any earlier start whatever day it was.
        if (cb_year_start.Checked == true)
        {
            // The date and user name are placed inside single quotes in the statement text. NOW()
            // is evaluated by MySQL when the statement runs, so UpdateDate comes from the database
            // server's clock, not the web server's.
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 1;";
        }
        // An unchecked start box clears StartDate only where it currently equals this day, so an
        // untouched box on an unrelated day changes nothing. UpdateUserName and UpdateDate also
        // change only on rows that match.
        if (cb_year_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 1 AND StartDate = '" + myNewDate + "';";
        }
        // A checked end box sets EndDate for TermCode 1, which pairs with the 'YR' label used in
        // the four result tables below.
        if (cb_year_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 1;";

            // Every row labelled 'YR' in each result table gets this day as its Date, with no
            // other filter, so all such rows move together. These statements set no UpdateUserName
            // or UpdateDate.
            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'YR';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'YR';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'YR';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'YR';";
        }
        // Clearing an end date leaves the four result tables alone, so their 'YR' rows keep the
        // last Date set by a checked end box.
        if (cb_year_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 1 AND EndDate = '" + myNewDate + "';";
        }
        // The same four-branch pattern repeats for every remaining term with its own TermCode and
        // label: cb_sem1_* uses TermCode 2 with 'S1', and cb_sem2_* uses 3 with 'S2'.
        if (cb_sem1_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 2;";
        }
        if (cb_sem1_start.Checked == false)
        {
            // The clearing test is a plain equality, and a NULL StartDate never equals a literal
            // in SQL, so clearing an already cleared date matches no rows.
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 2 AND StartDate = '" + myNewDate + "';";
        }
        // One day may be both the start and the end of a term. Ticking both boxes adds two SET
        // statements on different columns, so neither overrides the other.
        if (cb_sem1_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 2;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'S1';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'S1';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'S1';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'S1';";
        }
        if (cb_sem1_end.Checked == false)
        {
            // If this day was both start and end of TermCode 2 and both boxes are now unticked,
            // the two columns are cleared by separate statements.
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 2 AND EndDate = '" + myNewDate + "';";
        }
        // One day may be the end of one term and the start of another, such as cb_sem1_end with
        // cb_sem2_start. Nothing here compares a start with its end or checks that terms do not
        // overlap.
        if (cb_sem2_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 3;";
        }
        if (cb_sem2_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 3 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_sem2_end.Checked == true)
        {
            // Example: ticking only cb_sem2_end adds one SET EndDate for TermCode 3 and four Date
            // updates for rows labelled 'S2'. The other 33 term-table statements are conditional
            // clears that act only where a column already holds this day.
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 3;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'S2';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'S2';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'S2';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'S2';";
        }
        if (cb_sem2_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 3 AND EndDate = '" + myNewDate + "';";
        }
        // cb_qtr1_* through cb_qtr4_* use TermCodes 4 to 7 and labels Q1 to Q4, in that order.
        if (cb_qtr1_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 4;";
        }
        if (cb_qtr1_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 4 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_qtr1_end.Checked == true)
        {
            // Checked end boxes of different terms each add their own four result-table updates.
            // Ticking cb_qtr1_end and cb_sem1_end on the same day therefore sets Date on both 'Q1'
            // and 'S1' rows.
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 4;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q1';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q1';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q1';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q1';";
        }
        if (cb_qtr1_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 4 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_qtr2_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 5;";
        }
        if (cb_qtr2_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 5 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_qtr2_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 5;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q2';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q2';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q2';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q2';";
        }
        if (cb_qtr2_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 5 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_qtr3_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 6;";
        }
        if (cb_qtr3_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 6 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_qtr3_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 6;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q3';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q3';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q3';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q3';";
        }
        if (cb_qtr3_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 6 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_qtr4_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 7;";
        }
        if (cb_qtr4_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 7 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_qtr4_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 7;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q4';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q4';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q4';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'Q4';";
        }
        if (cb_qtr4_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 7 AND EndDate = '" + myNewDate + "';";
        }
        // cb_tri1_* through cb_tri3_* use TermCodes 8 to 10 with labels T1 to T3.
        if (cb_tri1_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 8;";
        }
        if (cb_tri1_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 8 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_tri1_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 8;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T1';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T1';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T1';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T1';";
        }
        if (cb_tri1_end.Checked == false)
        {
            // Every unchecked box still emits a conditional clear. Saving with all boxes unticked
            // therefore clears exactly those start and end dates that equal this day, across all
            // 17 terms, and nothing else.
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 8 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_tri2_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 9;";
        }
        if (cb_tri2_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 9 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_tri2_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 9;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T2';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T2';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T2';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T2';";
        }
        if (cb_tri2_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 9 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_tri3_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 10;";
        }
        if (cb_tri3_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 10 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_tri3_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 10;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T3';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T3';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T3';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'T3';";
        }
        if (cb_tri3_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 10 AND EndDate = '" + myNewDate + "';";
        }
        // cb_hex1_* through cb_hex6_* use TermCodes 11 to 16 with labels H1 to H6.
        if (cb_hex1_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 11;";
        }
        if (cb_hex1_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 11 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_hex1_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 11;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H1';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H1';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H1';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H1';";
        }
        if (cb_hex1_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 11 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_hex2_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 12;";
        }
        if (cb_hex2_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 12 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_hex2_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 12;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H2';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H2';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H2';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H2';";
        }
        if (cb_hex2_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 12 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_hex3_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 13;";
        }
        if (cb_hex3_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 13 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_hex3_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 13;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H3';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H3';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H3';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H3';";
        }
        if (cb_hex3_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 13 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_hex4_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 14;";
        }
        if (cb_hex4_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 14 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_hex4_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 14;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H4';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H4';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H4';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H4';";
        }
        if (cb_hex4_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 14 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_hex5_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 15;";
        }
        if (cb_hex5_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 15 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_hex5_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 15;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H5';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H5';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H5';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H5';";
        }
        if (cb_hex5_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 15 AND EndDate = '" + myNewDate + "';";
        }
        if (cb_hex6_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 16;";
        }
        if (cb_hex6_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 16 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_hex6_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 16;";

            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H6';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H6';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H6';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'H6';";
        }
        if (cb_hex6_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 16 AND EndDate = '" + myNewDate + "';";
        }
        // The cb_summer_* pair steps out of the consecutive numbering with TermCode 35, and its
        // end date goes to rows labelled 'SMR'.
        if (cb_summer_start.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 35;";
        }
        if (cb_summer_start.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET StartDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 35 AND StartDate = '" + myNewDate + "';";
        }
        if (cb_summer_end.Checked == true)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = '" + myNewDate + "' , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 35;";

            // 'SMR' rows in the four result tables follow the TermCode 35 end date, like every
            // other label follows its own term.
            builtQuery = builtQuery + @"UPDATE " + myGB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'SMR';";
            builtQuery = builtQuery + @"UPDATE " + myGB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'SMR';";
            builtQuery = builtQuery + @"UPDATE " + mySB_BM_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'SMR';";
            builtQuery = builtQuery + @"UPDATE " + mySB_STD_tablename + " SET Date = '" + myNewDate + "' WHERE Term = 'SMR';";
        }
        if (cb_summer_end.Checked == false)
        {
            builtQuery = builtQuery + @"UPDATE " + myTerm_Tablename + " SET EndDate = NULL , UpdateUserName = '" + myUsername + "' , UpdateDate = NOW() WHERE TermCode = 35 AND EndDate = '" + myNewDate + "';";
        }

        // No statement reaches the database before this point, so an exception in the lookups or
        // parsing above leaves every table unchanged. The whole string, with all its statements,
        // goes to DataAccess.RunNonQueryTransaction in one call.
        DataAccess.RunNonQueryTransaction(builtQuery);

        // LoadCalendarTermDates runs only after the batch call returns, so it reads the term dates
        // after this save.
        LoadCalendarTermDates();

        // Convert.ToDateTime on the yyyy-MM-dd text gives midnight of the saved day, and selecting
        // it brings the scheduler back to that day after the reload. This line uses the page's
        // RadScheduler2 field, whereas the navigation handler works on its sender.
        this.RadScheduler2.SelectedDate = Convert.ToDateTime(myNewDate);
    }
}
