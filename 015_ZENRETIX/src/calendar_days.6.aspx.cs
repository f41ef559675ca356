/*
 * Fills the edit form of a Telerik RadScheduler with the term boundaries that fall on the day
 * being edited. When the form is created, the appointment's start is stored in a hidden field and
 * compared with the district start and end dates chosen in two drop-down lists. For days on or
 * after the district start opened in Edit mode, one SQL query reports which of thirty-four term
 * start or end markers fall on that day, and the matching checkboxes are ticked. Labels beside the
 * checkboxes show where each marker currently lies, read from GetTermDateData, and most checkboxes
 * are disabled when the day is past the district range.
 */
using Hangfire.Common;
using GalmeNia;
using BririVio;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public partial class calendar_days : System.Web.UI.Page
{
    /// <summary>
    /// Handles the scheduler's FormCreated event, which supplies the form container (e.Container)
    /// and the appointment the form shows. Every control is located by ID with FindControl inside
    /// that container, so the form template must define each ID used below. A missing ID makes
    /// FindControl return null, and the cast's result then throws on first use. Only the hidden
    /// field is written for every form mode; everything else is limited to Edit mode by the check
    /// further down.
    /// </summary>
    protected void RadScheduler2_FormCreated(object sender, SchedulerFormCreatedEventArgs e)
    {
        RadScheduler scheduler = (RadScheduler)sender;

        // The appointment's Start is taken as the calendar day being edited. Its full DateTime,
        // including any time of day, is kept in current_date and carried into the hidden field and
        // the range comparisons below.
        Appointment editedAppointment = e.Appointment;
        DateTime current_date = editedAppointment.Start;

        // The hidden field belongs to the form template, so it is found in the container rather
        // than used as a page field.
        HiddenField hdn_current_date = (HiddenField)e.Container.FindControl("hdn_current_date");
        // DateTime.ToString() writes the current culture's general date and time format. Whatever
        // reads this field back on postback has to parse it with the same culture.
        hdn_current_date.Value = current_date.ToString();

        // The district range is parsed from the visible text of the two drop-down lists, not from
        // their values. Convert.ToDateTime uses the current culture and throws FormatException for
        // text it can't read, and a list with no selected item makes SelectedItem null so this
        // line throws. Both dates are parsed before the mode check, so they must be valid even
        // when an insert form opens.
        DateTime start_date_district = Convert.ToDateTime(ddl_start_date_district.SelectedItem.Text);
        DateTime end_date_district = Convert.ToDateTime(ddl_end_date_district.SelectedItem.Text);

        // Only days on or after the district start, opened in Edit mode, get their term markers
        // loaded. For an earlier day or any other form mode, the method ends here and the
        // checkboxes and labels keep whatever the form template gives them. With midnight times on
        // both sides, the district start day itself passes, because the test is >= rather than >.
        if (current_date >= start_date_district && e.Container.Mode == SchedulerFormMode.Edit)
        {
            // Both table names are resolved at run time through SqlTableDefinitions: the day table
            // by year, the term-dates table by year and building number. The query therefore runs
            // against whichever pair of tables the helper selects.
            string lDayNamesTablename = SqlTableDefinitions.GetAYearTablename("DayNames");
            string lSysinfo_TermDatesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

            string lSQL = "";
            // Builds one query returning the edited day's DayNames row plus one column per term
            // boundary. Each of the thirty-four LEFT JOINs links the term-dates table under its
            // own alias, matching the day to StartDate or EndDate of one TermCode. Codes 1 to 16
            // cover the year, Sem, Qtr, Tri and Hex pairs in order, and code 35 the summer pair. A
            // column is non-null only when that boundary falls on this day: if the TermCode 4 row
            // starts on the edited day, t7 matches and Qtr1StartDate is filled, and the other
            // columns stay null.
            lSQL = "SELECT c.DayNumber"
                + " , c.DayDate"
                + " , DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDateString"
                + " , t1.StartDate AS YearStartDate"
                + " , t2.EndDate AS YearEndDate"
                + " , t3.StartDate AS Sem1StartDate"
                + " , t4.EndDate AS Sem1EndDate"
                + " , t5.StartDate AS Sem2StartDate"
                + " , t6.EndDate AS Sem2EndDate"
                + " , t7.StartDate AS Qtr1StartDate"
                + " , t8.EndDate AS Qtr1EndDate"
                + " , t9.StartDate AS Qtr2StartDate"
                + " , t10.EndDate AS Qtr2EndDate"
                + " , t11.StartDate AS Qtr3StartDate"
                + " , t12.EndDate AS Qtr3EndDate"
                + " , t13.StartDate AS Qtr4StartDate"
                + " , t14.EndDate AS Qtr4EndDate"
                + " , t15.StartDate AS Tri1StartDate"
                + " , t16.EndDate AS Tri1EndDate"
                + " , t17.StartDate AS Tri2StartDate"
                + " , t18.EndDate AS Tri2EndDate"
                + " , t19.StartDate AS Tri3StartDate"
                + " , t20.EndDate AS Tri3EndDate"
                + " , t21.StartDate AS Hex1StartDate"
                + " , t22.EndDate AS Hex1EndDate"
                + " , t23.StartDate AS Hex2StartDate"
                + " , t24.EndDate AS Hex2EndDate"
                + " , t25.StartDate AS Hex3StartDate"
                + " , t26.EndDate AS Hex3EndDate"
                + " , t27.StartDate AS Hex4StartDate"
                + " , t28.EndDate AS Hex4EndDate"
                + " , t29.StartDate AS Hex5StartDate"
                + " , t30.EndDate AS Hex5EndDate"
                + " , t31.StartDate AS Hex6StartDate"
                + " , t32.EndDate AS Hex6EndDate"
                + " , t33.StartDate AS SummerStartDate"
                + " , t34.EndDate AS SummerEndDate"
                + " FROM " + lDayNamesTablename + " c"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t1"
                + " ON c.DayDate = t1.StartDate"
                + " AND t1.TermCode = 1"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t2"
                + " ON c.DayDate = t2.EndDate"
                + " AND t2.TermCode = 1"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t3"
                + " ON c.DayDate = t3.StartDate"
                + " AND t3.TermCode = 2"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t4"
                + " ON c.DayDate = t4.EndDate"
                + " AND t4.TermCode = 2"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t5"
                + " ON c.DayDate = t5.StartDate"
                + " AND t5.TermCode = 3"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t6"
                + " ON c.DayDate = t6.EndDate"
                + " AND t6.TermCode = 3"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t7"
                + " ON c.DayDate = t7.StartDate"
                + " AND t7.TermCode = 4"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t8"
                + " ON c.DayDate = t8.EndDate"
                + " AND t8.TermCode = 4"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t9"
                + " ON c.DayDate = t9.StartDate"
                + " AND t9.TermCode = 5"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t10"
                + " ON c.DayDate = t10.EndDate"
                + " AND t10.TermCode = 5"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t11"
                + " ON c.DayDate = t11.StartDate"
                + " AND t11.TermCode = 6"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t12"
                + " ON c.DayDate = t12.EndDate"
                + " AND t12.TermCode = 6"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t13"
                + " ON c.DayDate = t13.StartDate"
                + " AND t13.TermCode = 7"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t14"
                + " ON c.DayDate = t14.EndDate"
                + " AND t14.TermCode = 7"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t15"
                + " ON c.DayDate = t15.StartDate"
                + " AND t15.TermCode = 8"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t16"
                + " ON c.DayDate = t16.EndDate"
                + " AND t16.TermCode = 8"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t17"
                + " ON c.DayDate = t17.StartDate"
                + " AND t17.TermCode = 9"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t18"
                + " ON c.DayDate = t18.EndDate"
                + " AND t18.TermCode = 9"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t19"
                + " ON c.DayDate = t19.StartDate"
                + " AND t19.TermCode = 10"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t20"
                + " ON c.DayDate = t20.EndDate"
                + " AND t20.TermCode = 10"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t21"
                + " ON c.DayDate = t21.StartDate"
                + " AND t21.TermCode = 11"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t22"
                + " ON c.DayDate = t22.EndDate"
                + " AND t22.TermCode = 11"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t23"
                + " ON c.DayDate = t23.StartDate"
                + " AND t23.TermCode = 12"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t24"
                + " ON c.DayDate = t24.EndDate"
                + " AND t24.TermCode = 12"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t25"
                + " ON c.DayDate = t25.StartDate"
                + " AND t25.TermCode = 13"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t26"
                + " ON c.DayDate = t26.EndDate"
                + " AND t26.TermCode = 13"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t27"
                + " ON c.DayDate = t27.StartDate"
                + " AND t27.TermCode = 14"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t28"
                + " ON c.DayDate = t28.EndDate"
                + " AND t28.TermCode = 14"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t29"
                + " ON c.DayDate = t29.StartDate"
                + " AND t29.TermCode = 15"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t30"
                + " ON c.DayDate = t30.EndDate"
                + " AND t30.TermCode = 15"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t31"
                + " ON c.DayDate = t31.StartDate"
                + " AND t31.TermCode = 16"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t32"
                + " ON c.DayDate = t32.EndDate"
                + " AND t32.TermCode = 16"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t33"
                + " ON c.DayDate = t33.StartDate"
                + " AND t33.TermCode = 35"
                + " LEFT JOIN " + lSysinfo_TermDatesTablename + " t34"
                + " ON c.DayDate = t34.EndDate"
                + " AND t34.TermCode = 35"
                + " WHERE c.DayDate = '" + Common_thread_safe.ReformatDateForMySQL(current_date.ToString()) + "';"
                + "";
            // The query result comes back as a DataTable. If DayNames has no row for the date, the
            // table is empty. If one term code has several rows matching the day, the joins can
            // multiply rows, and only the first row is read below.
            DataTable lData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(lSQL);

            // Each flag starts false and becomes true only when its column holds a value. A day
            // that matches no boundary, or an empty result, therefore leaves every checkbox
            // unticked.
            bool year_start = false;
            bool year_end = false;
            bool sem1_start = false;
            bool sem1_end = false;
            bool sem2_start = false;
            bool sem2_end = false;
            bool qtr1_start = false;
            bool qtr1_end = false;
            bool qtr2_start = false;
            bool qtr2_end = false;
            bool qtr3_start = false;
            bool qtr3_end = false;
            bool qtr4_start = false;
            bool qtr4_end = false;
            bool tri1_start = false;
            bool tri1_end = false;
            bool tri2_start = false;
            bool tri2_end = false;
            bool tri3_start = false;
            bool tri3_end = false;
            bool hex1_start = false;
            bool hex1_end = false;
            bool hex2_start = false;
            bool hex2_end = false;
            bool hex3_start = false;
            bool hex3_end = false;
            bool hex4_start = false;
            bool hex4_end = false;
            bool hex5_start = false;
            bool hex5_end = false;
            bool hex6_start = false;
            bool hex6_end = false;
            bool summer_start = false;
            bool summer_end = false;

            // Skipping this block on an empty table avoids indexing Rows[0], which would throw. In
            // that case every flag stays false and the selected-date label keeps its template
            // text.
            if (lData.Rows.Count > 0) // check for empty result set
            {
                // A null column comes back as DBNull, whose ToString() is the empty string. A
                // non-empty string therefore means the join matched, so this day is the year's
                // start date. The same test repeats for every other column.
                if (lData.Rows[0]["YearStartDate"].ToString() != "")
                {
                    year_start = true;
                }
                // Start and end are tested on their own columns, so a term whose StartDate and
                // EndDate are the same day ticks both boxes of its pair.
                if (lData.Rows[0]["YearEndDate"].ToString() != "")
                {
                    year_end = true;
                }
                if (lData.Rows[0]["Sem1StartDate"].ToString() != "")
                {
                    sem1_start = true;
                }
                if (lData.Rows[0]["Sem1EndDate"].ToString() != "")
                {
                    sem1_end = true;
                }
                if (lData.Rows[0]["Sem2StartDate"].ToString() != "")
                {
                    sem2_start = true;
                }
                if (lData.Rows[0]["Sem2EndDate"].ToString() != "")
                {
                    sem2_end = true;
                }
                if (lData.Rows[0]["Qtr1StartDate"].ToString() != "")
                {
                    qtr1_start = true;
                }
                if (lData.Rows[0]["Qtr1EndDate"].ToString() != "")
                {
                    qtr1_end = true;
                }
                if (lData.Rows[0]["Qtr2StartDate"].ToString() != "")
                {
                    qtr2_start = true;
                }
                if (lData.Rows[0]["Qtr2EndDate"].ToString() != "")
                {
                    qtr2_end = true;
                }
                if (lData.Rows[0]["Qtr3StartDate"].ToString() != "")
                {
                    qtr3_start = true;
                }
                if (lData.Rows[0]["Qtr3EndDate"].ToString() != "")
                {
                    qtr3_end = true;
                }
                if (lData.Rows[0]["Qtr4StartDate"].ToString() != "")
                {
                    qtr4_start = true;
                }
                if (lData.Rows[0]["Qtr4EndDate"].ToString() != "")
                {
                    qtr4_end = true;
                }
                if (lData.Rows[0]["Tri1StartDate"].ToString() != "")
                {
                    tri1_start = true;
                }
                if (lData.Rows[0]["Tri1EndDate"].ToString() != "")
                {
                    tri1_end = true;
                }
                if (lData.Rows[0]["Tri2StartDate"].ToString() != "")
                {
                    tri2_start = true;
                }
                if (lData.Rows[0]["Tri2EndDate"].ToString() != "")
                {
                    tri2_end = true;
                }
                if (lData.Rows[0]["Tri3StartDate"].ToString() != "")
                {
                    tri3_start = true;
                }
                if (lData.Rows[0]["Tri3EndDate"].ToString() != "")
                {
                    tri3_end = true;
                }
                if (lData.Rows[0]["Hex1StartDate"].ToString() != "")
                {
                    hex1_start = true;
                }
                if (lData.Rows[0]["Hex1EndDate"].ToString() != "")
                {
                    hex1_end = true;
                }
                if (lData.Rows[0]["Hex2StartDate"].ToString() != "")
                {
                    hex2_start = true;
                }
                if (lData.Rows[0]["Hex2EndDate"].ToString() != "")
                {
                    hex2_end = true;
                }
                if (lData.Rows[0]["Hex3StartDate"].ToString() != "")
                {
                    hex3_start = true;
                }
                if (lData.Rows[0]["Hex3EndDate"].ToString() != "")
                {
                    hex3_end = true;
                }
                if (lData.Rows[0]["Hex4StartDate"].ToString() != "")
                {
                    hex4_start = true;
                }
                if (lData.Rows[0]["Hex4EndDate"].ToString() != "")
                {
                    hex4_end = true;
                }
                if (lData.Rows[0]["Hex5StartDate"].ToString() != "")
                {
                    hex5_start = true;
                }
                if (lData.Rows[0]["Hex5EndDate"].ToString() != "")
                {
                    hex5_end = true;
                }
                if (lData.Rows[0]["Hex6StartDate"].ToString() != "")
                {
                    hex6_start = true;
                }
                if (lData.Rows[0]["Hex6EndDate"].ToString() != "")
                {
                    hex6_end = true;
                }
                // The summer columns come from the TermCode 35 joins, not from the run of codes 1
                // to 16 used by the other pairs.
                if (lData.Rows[0]["SummerStartDate"].ToString() != "")
                {
                    summer_start = true;
                }
                if (lData.Rows[0]["SummerEndDate"].ToString() != "")
                {
                    summer_end = true;
                }

                // Shows the edited day as the slash-separated month, day and four-digit year text
                // made by DATE_FORMAT, not in the culture format written to the hidden field.
                Label lbl_selected_date_data = (Label)e.Container.FindControl("lbl_selected_date_data");
                lbl_selected_date_data.Text = lData.Rows[0]["DayDateString"].ToString();
            }

            // Looks up the thirty-four checkboxes by the IDs the form template gives them. Each ID
            // pairs with one flag above and one label below, so adding a boundary means adding a
            // join, a column check, a checkbox and a label together.
            CheckBox cb_year_start = (CheckBox)e.Container.FindControl("cb_year_start");
            CheckBox cb_year_end = (CheckBox)e.Container.FindControl("cb_year_end");
            CheckBox cb_sem1_start = (CheckBox)e.Container.FindControl("cb_sem1_start");
            CheckBox cb_sem1_end = (CheckBox)e.Container.FindControl("cb_sem1_end");
            CheckBox cb_sem2_start = (CheckBox)e.Container.FindControl("cb_sem2_start");
            CheckBox cb_sem2_end = (CheckBox)e.Container.FindControl("cb_sem2_end");
            CheckBox cb_qtr1_start = (CheckBox)e.Container.FindControl("cb_qtr1_start");
            CheckBox cb_qtr1_end = (CheckBox)e.Container.FindControl("cb_qtr1_end");
            CheckBox cb_qtr2_start = (CheckBox)e.Container.FindControl("cb_qtr2_start");
            CheckBox cb_qtr2_end = (CheckBox)e.Container.FindControl("cb_qtr2_end");
            CheckBox cb_qtr3_start = (CheckBox)e.Container.FindControl("cb_qtr3_start");
            CheckBox cb_qtr3_end = (CheckBox)e.Container.FindControl("cb_qtr3_end");
            CheckBox cb_qtr4_start = (CheckBox)e.Container.FindControl("cb_qtr4_start");
            CheckBox cb_qtr4_end = (CheckBox)e.Container.FindControl("cb_qtr4_end");
            CheckBox cb_tri1_start = (CheckBox)e.Container.FindControl("cb_tri1_start");
            CheckBox cb_tri1_end = (CheckBox)e.Container.FindControl("cb_tri1_end");
            CheckBox cb_tri2_start = (CheckBox)e.Container.FindControl("cb_tri2_start");
            CheckBox cb_tri2_end = (CheckBox)e.Container.FindControl("cb_tri2_end");
            CheckBox cb_tri3_start = (CheckBox)e.Container.FindControl("cb_tri3_start");
            CheckBox cb_tri3_end = (CheckBox)e.Container.FindControl("cb_tri3_end");
            CheckBox cb_hex1_start = (CheckBox)e.Container.FindControl("cb_hex1_start");
            CheckBox cb_hex1_end = (CheckBox)e.Container.FindControl("cb_hex1_end");
            CheckBox cb_hex2_start = (CheckBox)e.Container.FindControl("cb_hex2_start");
            CheckBox cb_hex2_end = (CheckBox)e.Container.FindControl("cb_hex2_end");
            CheckBox cb_hex3_start = (CheckBox)e.Container.FindControl("cb_hex3_start");
            CheckBox cb_hex3_end = (CheckBox)e.Container.FindControl("cb_hex3_end");
            CheckBox cb_hex4_start = (CheckBox)e.Container.FindControl("cb_hex4_start");
            CheckBox cb_hex4_end = (CheckBox)e.Container.FindControl("cb_hex4_end");
            CheckBox cb_hex5_start = (CheckBox)e.Container.FindControl("cb_hex5_start");
            CheckBox cb_hex5_end = (CheckBox)e.Container.FindControl("cb_hex5_end");
            CheckBox cb_hex6_start = (CheckBox)e.Container.FindControl("cb_hex6_start");
            CheckBox cb_hex6_end = (CheckBox)e.Container.FindControl("cb_hex6_end");
            CheckBox cb_summer_start = (CheckBox)e.Container.FindControl("cb_summer_start");
            CheckBox cb_summer_end = (CheckBox)e.Container.FindControl("cb_summer_end");

            // Every checkbox is assigned, true or false. A box ticked by the template's default is
            // therefore cleared when its boundary does not fall on this day.
            cb_year_start.Checked = year_start;
            cb_year_end.Checked = year_end;
            cb_sem1_start.Checked = sem1_start;
            cb_sem1_end.Checked = sem1_end;
            cb_sem2_start.Checked = sem2_start;
            cb_sem2_end.Checked = sem2_end;
            cb_qtr1_start.Checked = qtr1_start;
            cb_qtr1_end.Checked = qtr1_end;
            cb_qtr2_start.Checked = qtr2_start;
            cb_qtr2_end.Checked = qtr2_end;
            cb_qtr3_start.Checked = qtr3_start;
            cb_qtr3_end.Checked = qtr3_end;
            cb_qtr4_start.Checked = qtr4_start;
            cb_qtr4_end.Checked = qtr4_end;
            cb_tri1_start.Checked = tri1_start;
            cb_tri1_end.Checked = tri1_end;
            cb_tri2_start.Checked = tri2_start;
            cb_tri2_end.Checked = tri2_end;
            cb_tri3_start.Checked = tri3_start;
            cb_tri3_end.Checked = tri3_end;
            cb_hex1_start.Checked = hex1_start;
            cb_hex1_end.Checked = hex1_end;
            cb_hex2_start.Checked = hex2_start;
            cb_hex2_end.Checked = hex2_end;
            cb_hex3_start.Checked = hex3_start;
            cb_hex3_end.Checked = hex3_end;
            cb_hex4_start.Checked = hex4_start;
            cb_hex4_end.Checked = hex4_end;
            cb_hex5_start.Checked = hex5_start;
            cb_hex5_end.Checked = hex5_end;
            cb_hex6_start.Checked = hex6_start;
            cb_hex6_end.Checked = hex6_end;
            cb_summer_start.Checked = summer_start;
            cb_summer_end.Checked = summer_end;

            // These labels show, beside each checkbox, the date that boundary currently has,
            // whether or not it is the edited day. The user can then see where a marker sits
            // before moving it.
            Label lbl_year_start = (Label)e.Container.FindControl("lbl_year_start");
            Label lbl_year_end = (Label)e.Container.FindControl("lbl_year_end");
            Label lbl_sem1_start = (Label)e.Container.FindControl("lbl_sem1_start");
            Label lbl_sem1_end = (Label)e.Container.FindControl("lbl_sem1_end");
            Label lbl_sem2_start = (Label)e.Container.FindControl("lbl_sem2_start");
            Label lbl_sem2_end = (Label)e.Container.FindControl("lbl_sem2_end");
            Label lbl_qtr1_start = (Label)e.Container.FindControl("lbl_qtr1_start");
            Label lbl_qtr1_end = (Label)e.Container.FindControl("lbl_qtr1_end");
            Label lbl_qtr2_start = (Label)e.Container.FindControl("lbl_qtr2_start");
            Label lbl_qtr2_end = (Label)e.Container.FindControl("lbl_qtr2_end");
            Label lbl_qtr3_start = (Label)e.Container.FindControl("lbl_qtr3_start");
            Label lbl_qtr3_end = (Label)e.Container.FindControl("lbl_qtr3_end");
            Label lbl_qtr4_start = (Label)e.Container.FindControl("lbl_qtr4_start");
            Label lbl_qtr4_end = (Label)e.Container.FindControl("lbl_qtr4_end");
            Label lbl_tri1_start = (Label)e.Container.FindControl("lbl_tri1_start");
            Label lbl_tri1_end = (Label)e.Container.FindControl("lbl_tri1_end");
            Label lbl_tri2_start = (Label)e.Container.FindControl("lbl_tri2_start");
            Label lbl_tri2_end = (Label)e.Container.FindControl("lbl_tri2_end");
            Label lbl_tri3_start = (Label)e.Container.FindControl("lbl_tri3_start");
            Label lbl_tri3_end = (Label)e.Container.FindControl("lbl_tri3_end");
            Label lbl_hex1_start = (Label)e.Container.FindControl("lbl_hex1_start");
            Label lbl_hex1_end = (Label)e.Container.FindControl("lbl_hex1_end");
            Label lbl_hex2_start = (Label)e.Container.FindControl("lbl_hex2_start");
            Label lbl_hex2_end = (Label)e.Container.FindControl("lbl_hex2_end");
            Label lbl_hex3_start = (Label)e.Container.FindControl("lbl_hex3_start");
            Label lbl_hex3_end = (Label)e.Container.FindControl("lbl_hex3_end");
            Label lbl_hex4_start = (Label)e.Container.FindControl("lbl_hex4_start");
            Label lbl_hex4_end = (Label)e.Container.FindControl("lbl_hex4_end");
            Label lbl_hex5_start = (Label)e.Container.FindControl("lbl_hex5_start");
            Label lbl_hex5_end = (Label)e.Container.FindControl("lbl_hex5_end");
            Label lbl_hex6_start = (Label)e.Container.FindControl("lbl_hex6_start");
            Label lbl_hex6_end = (Label)e.Container.FindControl("lbl_hex6_end");
            Label lbl_summer_start = (Label)e.Container.FindControl("lbl_summer_start");
            Label lbl_summer_end = (Label)e.Container.FindControl("lbl_summer_end");

            // GetTermDateData is expected to return rows carrying the same boundary column names
            // as the query above, plus DayDateString. Each Select below relies on those names, and
            // DataTable.Select throws when its filter names a column the table lacks.
            DataTable lTermDateData = GetTermDateData();

            // The IS NOT NULL filter keeps only the rows whose YearStartDate is set. The first of
            // them supplies the label text, wrapped in parentheses.
            DataRow[] lYearStartDataRow = lTermDateData.Select("YearStartDate IS NOT NULL");
            if (lYearStartDataRow.Length > 0)
            {
                // The text is the DayDateString of the row where the column is set, so it shows
                // the day that holds the boundary, in whatever format GetTermDateData produces.
                lbl_year_start.Text = "(" + lYearStartDataRow[0]["DayDateString"].ToString() + ")";
            }

            // If no row has the column set, the label is not assigned and keeps its template text
            // rather than being cleared. If several rows match, only the first in the table's
            // order is shown.
            DataRow[] lYearEndDataRow = lTermDateData.Select("YearEndDate IS NOT NULL");
            if (lYearEndDataRow.Length > 0)
            {
                lbl_year_end.Text = "(" + lYearEndDataRow[0]["DayDateString"].ToString() + ")";
            }

            // The same filter-and-first-row lookup repeats for every remaining boundary, each
            // writing only to its own label. A filter that matches nothing leaves just that label
            // unchanged.
            DataRow[] lSem1StartDataRow = lTermDateData.Select("Sem1StartDate IS NOT NULL");
            if (lSem1StartDataRow.Length > 0)
            {
                lbl_sem1_start.Text = "(" + lSem1StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lSem1EndDataRow = lTermDateData.Select("Sem1EndDate IS NOT NULL");
            if (lSem1EndDataRow.Length > 0)
            {
                lbl_sem1_end.Text = "(" + lSem1EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lSem2StartDataRow = lTermDateData.Select("Sem2StartDate IS NOT NULL");
            if (lSem2StartDataRow.Length > 0)
            {
                lbl_sem2_start.Text = "(" + lSem2StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lSem2EndDataRow = lTermDateData.Select("Sem2EndDate IS NOT NULL");
            if (lSem2EndDataRow.Length > 0)
            {
                lbl_sem2_end.Text = "(" + lSem2EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lQtr1StartDataRow = lTermDateData.Select("Qtr1StartDate IS NOT NULL");
            if (lQtr1StartDataRow.Length > 0)
            {
                lbl_qtr1_start.Text = "(" + lQtr1StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lQtr1EndDataRow = lTermDateData.Select("Qtr1EndDate IS NOT NULL");
            if (lQtr1EndDataRow.Length > 0)
            {
                lbl_qtr1_end.Text = "(" + lQtr1EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lQtr2StartDataRow = lTermDateData.Select("Qtr2StartDate IS NOT NULL");
            if (lQtr2StartDataRow.Length > 0)
            {
                lbl_qtr2_start.Text = "(" + lQtr2StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lQtr2EndDataRow = lTermDateData.Select("Qtr2EndDate IS NOT NULL");
            if (lQtr2EndDataRow.Length > 0)
            {
                lbl_qtr2_end.Text = "(" + lQtr2EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lQtr3StartDataRow = lTermDateData.Select("Qtr3StartDate IS NOT NULL");
            if (lQtr3StartDataRow.Length > 0)
            {
                lbl_qtr3_start.Text = "(" + lQtr3StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lQtr3EndDataRow = lTermDateData.Select("Qtr3EndDate IS NOT NULL");
            if (lQtr3EndDataRow.Length > 0)
            {
                lbl_qtr3_end.Text = "(" + lQtr3EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lQtr4StartDataRow = lTermDateData.Select("Qtr4StartDate IS NOT NULL");
            if (lQtr4StartDataRow.Length > 0)
            {
                lbl_qtr4_start.Text = "(" + lQtr4StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lQtr4EndDataRow = lTermDateData.Select("Qtr4EndDate IS NOT NULL");
            if (lQtr4EndDataRow.Length > 0)
            {
                lbl_qtr4_end.Text = "(" + lQtr4EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lTri1StartDataRow = lTermDateData.Select("Tri1StartDate IS NOT NULL");
            if (lTri1StartDataRow.Length > 0)
            {
                lbl_tri1_start.Text = "(" + lTri1StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lTri1EndDataRow = lTermDateData.Select("Tri1EndDate IS NOT NULL");
            if (lTri1EndDataRow.Length > 0)
            {
                lbl_tri1_end.Text = "(" + lTri1EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lTri2StartDataRow = lTermDateData.Select("Tri2StartDate IS NOT NULL");
            if (lTri2StartDataRow.Length > 0)
            {
                lbl_tri2_start.Text = "(" + lTri2StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lTri2EndDataRow = lTermDateData.Select("Tri2EndDate IS NOT NULL");
            if (lTri2EndDataRow.Length > 0)
            {
                lbl_tri2_end.Text = "(" + lTri2EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lTri3StartDataRow = lTermDateData.Select("Tri3StartDate IS NOT NULL");
            if (lTri3StartDataRow.Length > 0)
            {
                lbl_tri3_start.Text = "(" + lTri3StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lTri3EndDataRow = lTermDateData.Select("Tri3EndDate IS NOT NULL");
            if (lTri3EndDataRow.Length > 0)
            {
                lbl_tri3_end.Text = "(" + lTri3EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex1StartDataRow = lTermDateData.Select("Hex1StartDate IS NOT NULL");
            if (lHex1StartDataRow.Length > 0)
            {
                lbl_hex1_start.Text = "(" + lHex1StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex1EndDataRow = lTermDateData.Select("Hex1EndDate IS NOT NULL");
            if (lHex1EndDataRow.Length > 0)
            {
                lbl_hex1_end.Text = "(" + lHex1EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex2StartDataRow = lTermDateData.Select("Hex2StartDate IS NOT NULL");
            if (lHex2StartDataRow.Length > 0)
            {
                lbl_hex2_start.Text = "(" + lHex2StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex2EndDataRow = lTermDateData.Select("Hex2EndDate IS NOT NULL");
            if (lHex2EndDataRow.Length > 0)
            {
                lbl_hex2_end.Text = "(" + lHex2EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex3StartDataRow = lTermDateData.Select("Hex3StartDate IS NOT NULL");
            if (lHex3StartDataRow.Length > 0)
            {
                lbl_hex3_start.Text = "(" + lHex3StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex3EndDataRow = lTermDateData.Select("Hex3EndDate IS NOT NULL");
            if (lHex3EndDataRow.Length > 0)
            {
                lbl_hex3_end.Text = "(" + lHex3EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex4StartDataRow = lTermDateData.Select("Hex4StartDate IS NOT NULL");
            if (lHex4StartDataRow.Length > 0)
            {
                lbl_hex4_start.Text = "(" + lHex4StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex4EndDataRow = lTermDateData.Select("Hex4EndDate IS NOT NULL");
            if (lHex4EndDataRow.Length > 0)
            {
                lbl_hex4_end.Text = "(" + lHex4EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex5StartDataRow = lTermDateData.Select("Hex5StartDate IS NOT NULL");
            if (lHex5StartDataRow.Length > 0)
            {
                lbl_hex5_start.Text = "(" + lHex5StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex5EndDataRow = lTermDateData.Select("Hex5EndDate IS NOT NULL");
            if (lHex5EndDataRow.Length > 0)
            {
                lbl_hex5_end.Text = "(" + lHex5EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex6StartDataRow = lTermDateData.Select("Hex6StartDate IS NOT NULL");
            if (lHex6StartDataRow.Length > 0)
            {
                lbl_hex6_start.Text = "(" + lHex6StartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lHex6EndDataRow = lTermDateData.Select("Hex6EndDate IS NOT NULL");
            if (lHex6EndDataRow.Length > 0)
            {
                lbl_hex6_end.Text = "(" + lHex6EndDataRow[0]["DayDateString"].ToString() + ")";
            }

            // Summer labels are filled the same way as the other pairs, from the SummerStartDate
            // and SummerEndDate columns.
            DataRow[] lSummerStartDataRow = lTermDateData.Select("SummerStartDate IS NOT NULL");
            if (lSummerStartDataRow.Length > 0)
            {
                lbl_summer_start.Text = "(" + lSummerStartDataRow[0]["DayDateString"].ToString() + ")";
            }

            DataRow[] lSummerEndDataRow = lTermDateData.Select("SummerEndDate IS NOT NULL");
            if (lSummerEndDataRow.Length > 0)
            {
                lbl_summer_end.Text = "(" + lSummerEndDataRow[0]["DayDateString"].ToString() + ")";
            }

            // Disables checkboxes when the edited day lies strictly after both district dates or
            // strictly before both. This block is only reached for days on or after the district
            // start, so a day past the district end is the case that matches here. For example,
            // with the district start in August and the end the next June, a day in July after
            // that end is greater than both and is disabled. The end day itself is not greater
            // than the end, so it stays enabled.
            if (current_date > start_date_district && current_date > end_date_district
                || current_date < start_date_district && current_date < end_date_district) // disable checkboxes for out of range date
            {
                // Only Enabled changes, so the Checked states and label texts set above still
                // display on disabled boxes. This block covers the thirty-two boxes from the year
                // pair through Hex6. The two summer checkboxes are not changed here and keep the
                // enabled state the template gives them.
                cb_year_start.Enabled = false;
                cb_year_end.Enabled = false;
                cb_sem1_start.Enabled = false;
                cb_sem1_end.Enabled = false;
                cb_sem2_start.Enabled = false;
                cb_sem2_end.Enabled = false;
                cb_qtr1_start.Enabled = false;
                cb_qtr1_end.Enabled = false;
                cb_qtr2_start.Enabled = false;
                cb_qtr2_end.Enabled = false;
                cb_qtr3_start.Enabled = false;
                cb_qtr3_end.Enabled = false;
                cb_qtr4_start.Enabled = false;
                cb_qtr4_end.Enabled = false;
                cb_tri1_start.Enabled = false;
                cb_tri1_end.Enabled = false;
                cb_tri2_start.Enabled = false;
                cb_tri2_end.Enabled = false;
                cb_tri3_start.Enabled = false;
                cb_tri3_end.Enabled = false;
                cb_hex1_start.Enabled = false;
                cb_hex1_end.Enabled = false;
                cb_hex2_start.Enabled = false;
                cb_hex2_end.Enabled = false;
                cb_hex3_start.Enabled = false;
                cb_hex3_end.Enabled = false;
                cb_hex4_start.Enabled = false;
                cb_hex4_end.Enabled = false;
                cb_hex5_start.Enabled = false;
                cb_hex5_end.Enabled = false;
                cb_hex6_start.Enabled = false;
                cb_hex6_end.Enabled = false;
            }
        }
    }
}
