/*
 * Runs a period-attendance threshold report for the current building: the user picks a day range,
 * a threshold or custom percent, exclusions, sort order and whether to include inactive students.
 * The search and export paths validate those choices the same way and both call
 * GetOneBuildingStudentAbsenceRates_byPeriod. That method loads the school days, the period
 * attendance for the range, the students, their enrollment history and the per-grade cutoffs. For
 * each enrollment span that overlaps the range it adds the periods absent and the days enrolled.
 * It then keeps each student whose absence rate reaches the threshold. Search binds the rows to
 * repeaters and switches from the criteria panel to the summary panel, while export prepends a
 * header row and hands the table to the shared CSV exporter through session keys.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;

using MySql.Data.MySqlClient;
using MySql.Data.Types;

public partial class report_period_for_Threshold: System.Web.UI.Page
{
    /// <summary>
    /// These fields are bound to same-named server controls in the page markup; the handlers switch
    /// between the criteria form (pnl_controls) and the results (pnl_summary) by toggling the
    /// Visible flags of those two panels.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    protected progress Progress1;
    protected global::System.Web.UI.WebControls.Panel pnl_indistrict;
    protected global::System.Web.UI.WebControls.Label lbl_indistrict;
    protected global::System.Web.UI.UpdatePanel update_panel_view_term_dates;
    protected global::System.Web.UI.WebControls.Panel pnl_view_term_dates;
    protected global::System.Web.UI.WebControls.Repeater rpt_term_dates;
    protected global::System.Web.UI.WebControls.Button btn_close_view_term_dates;
    protected global::System.Web.UI.WebControls.Panel pnl_controls;
    protected global::System.Web.UI.UpdatePanel update_panel_export_info;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_threshold;
    protected global::System.Web.UI.WebControls.ListBox lbox_days_from;
    protected global::System.Web.UI.WebControls.ListBox lbox_days_to;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_exclusions;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_custom_rate;
    protected global::System.Web.UI.WebControls.Label Label6;
    protected global::System.Web.UI.WebControls.Label lbl_custom_rate;
    protected global::System.Web.UI.WebControls.TextBox txt_custom_rate;
    protected global::System.Web.UI.WebControls.Label Label5;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_sort_by;
    protected global::System.Web.UI.WebControls.CheckBox cb_inactive_students;
    protected global::System.Web.UI.WebControls.Button btn_search;
    protected global::System.Web.UI.WebControls.Button btn_export;
    protected global::System.Web.UI.WebControls.Panel pnl_summary;
    protected global::System.Web.UI.UpdatePanel update_panel_student;
    protected global::System.Web.UI.WebControls.Button btn_summary_print;
    protected global::System.Web.UI.WebControls.Button btn_summary_cancel;
    protected global::System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected global::System.Web.UI.WebControls.Label lbl_details;
    protected global::System.Web.UI.WebControls.Label lbl_date_from;
    protected global::System.Web.UI.WebControls.Label lbl_date_to;
    protected global::System.Web.UI.WebControls.Repeater rpt_summary;
    protected global::System.Web.UI.WebControls.Repeater rpt_details;
    protected global::System.Web.UI.UpdatePanel update_panel_links;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_view_term_dates;
    protected global::System.Web.UI.WebControls.LinkButton lb_view_term_dates;

    /// <summary>
    /// Registers the listboxes and the search, cancel and export buttons as full postback controls
    /// so they post the whole page even inside an UpdatePanel, which the export needs in order to
    /// send a file. The first-load setup runs only when the request is not a postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager;
        scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(lbox_days_from);
        scriptManager.RegisterPostBackControl(lbox_days_to);
        scriptManager.RegisterPostBackControl(btn_search);
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_export);
        if (!(Page.IsPostBack))
        {
            // When the session is logged into the district rather than a building, the criteria
            // panel is hidden and only the in-district notice is shown, so no report can be
            // started from there.
            if (!(Lic_Specs.LoggedIntoDistrict()))
            {
                pnl_controls.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_controls.Visible = false;
                pnl_indistrict.Visible = true;
            }
            pnl_summary.Visible = false;
            CurrentUserSettings.GetCurrentUserPriv(4);

            // Attaches the client-side handler defined in the page markup, so changing the start
            // day can adjust the end-day list in the browser without a postback.
            lbox_days_from.Attributes.Add("onchange", "return ListBoxFromChangeTo();");

            // Fills both day lists only on first load; later postbacks keep the user's selections
            // through view state.
            LoadDaysControls();
        }
    }

    /// <summary>
    /// Shows the building's term dates in a popup: it queries the year-and-building term table
    /// joined to the static term names, binds the rows to rpt_term_dates, refreshes that
    /// UpdatePanel and registers script that opens the dialog.
    /// </summary>
    protected void btn_view_term_dates_Click(Object sender, EventArgs e)
    {
        //Populate a datatable with the view
        string yearBldg_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string static_tablename = "Static_Terms";
        // Term code 1 is labelled 'Year' instead of its static description, and the start and end
        // dates are formatted as month/day/year without leading zeros.
        string myQuery = "SELECT t.TermCode , (CASE WHEN t.TermCode = 1 THEN 'Year' ELSE s.TermCodeDesc END) AS TermCodeDesc , DATE_FORMAT(t.StartDate, '%c/%e/%Y') AS StartDate , DATE_FORMAT(t.EndDate, '%c/%e/%Y') AS EndDate " +
                            "FROM " + yearBldg_tablename + " t JOIN " + static_tablename + " s ON t.TermCode = s.TermCode;";
        DataTable dt_records = TelmeLio.DataAccess.RunSqlQuerywithDataTable(myQuery);

        rpt_term_dates.DataSource = dt_records;
        rpt_term_dates.DataBind();

        update_panel_view_term_dates.Update();

        // The script block is registered after the panel update so the popup opens on content that
        // is already refreshed.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenViewTermDates", "<script language='javascript'>ShowViewTermDates();</script>", false);
    }

    protected void rbl_threshold_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string chosen_val = rbl_threshold.SelectedValue;
        // The custom-rate input is shown only for the "C" choice; the other threshold values are
        // used directly as integer percents later.
        ph_custom_rate.Visible = (chosen_val == "C");
    }

    protected void rbl_exclusions_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Binds both day listboxes to the school-day list from PrireTia.Common.LoadDays, with the day
    /// number as the value and the date as the text. When that list is empty, search and export are
    /// disabled and the user is told to define the first and last school days.
    /// </summary>
    protected void LoadDaysControls()
    {
        DataTable dt_days;
        dt_days = PrireTia.Common.LoadDays();        //load only those days which are not hol/break days
        if (dt_days.Rows.Count == 0)
        {
            btn_search.Enabled = false;
            btn_export.Enabled = false;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>", false);
        }
        else
        {
            btn_search.Enabled = true;
            btn_export.Enabled = true;

            lbox_days_from.DataValueField = "DayNumber";
            lbox_days_from.DataTextField = "DayDate";
            lbox_days_from.DataSource = dt_days;
            lbox_days_from.DataBind();
            // The start of the range defaults to the first school day in the list.
            lbox_days_from.SelectedIndex = 0;

            lbox_days_to.DataValueField = "DayNumber";
            lbox_days_to.DataTextField = "DayDate";
            lbox_days_to.DataSource = dt_days;
            lbox_days_to.DataBind();

            //See if today is in the date range
            string date_string = (DateTime.Now.Month + "/" + DateTime.Now.Day + "/" + DateTime.Now.Year);
            // The end of the range defaults to the day number closest to today, built as an
            // unpadded month/day/year string to match what FindClosestDayNumber is given here.
            lbox_days_to.SelectedValue = PrireTia.Common.FindClosestDayNumber(date_string, false).ToString();
            // If no value ends up selected, the end of the range falls back to the first school
            // day.
            if (lbox_days_to.SelectedValue.Length == 0)
            {
                lbox_days_to.SelectedIndex = 0;
            }
        }
    }

    protected void btn_search_Click(object sender, EventArgs e)
    {
        PeriodAttendanceReportForAThreshold();
    }

    /// <summary>
    /// Builds and shows the on-screen report. It first validates the threshold, then writes the
    /// threshold and exclusion lines to the summary table, runs the building calculation, binds the
    /// summary and detail repeaters, and switches to the summary panel.
    /// </summary>
    protected void PeriodAttendanceReportForAThreshold()
    {
        //create mysql connection
        MySqlConnection myConnection;
        // The connection is only constructed here; it is passed into the thread-safe data-access
        // helpers for every query of this report.
        myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Get the school year
        Int16 iYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Turns the session school year into the four-digit year key used in table names: 123
        // gives 23 and 24, so "2324", and 99 gives 99 and 0, so "9900".
        string sYear = string.Format("{0:00}{1:00}", iYear % 100, (iYear + 1) % 100);


        //pass ralvobex results messages datatable in which to put the log info
        DataTable dt_ralvobex_messages;
        // The messages table collects the header lines that rpt_summary shows above the detail
        // rows.
        dt_ralvobex_messages = IxteZa.Reporting.createRalvoBexErrorLogDT();

        //threshold
        string threshold = rbl_threshold.SelectedValue.ToString();
        // A custom threshold must be an integer from 0 to 100. Text that does not parse, or a
        // value outside that range, shows an alert and stops the report before any query runs.
        if (threshold == "C")
        {
            //validate custome value
            try
            {
                int custom_rate = Convert.ToInt32(txt_custom_rate.Text);
                if (custom_rate < 0 || custom_rate > 100)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BadCustomThreshold", "<script language='javascript'>alert('Custom threshold must be a percent between 0 and 100.'); </script>", false);
                    return;
                }
                else
                {
                    // After validation the threshold string holds digits only, so the later
                    // Convert.ToInt32 succeeds; a preset choice must already be a numeric list
                    // value.
                    threshold = custom_rate.ToString();
                }
            }
            catch
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BadCustomThreshold", "<script language='javascript'>alert('Custom threshold must be a percent between 0 and 100.'); </script>", false);
                return;
            }
        }

        string sort_by = rbl_sort_by.SelectedValue.ToString();

        //Include inactives
        bool include_inactives = cb_inactive_students.Checked;

        //Exclusions
        string exclusions = rbl_exclusions.SelectedValue.ToString();
        string exclusions_msg = "None";
        // Only the "E" choice changes the message, and the same code is passed to the attendance
        // helpers to leave out exempt absences.
        if (exclusions == "E")
        {
            exclusions_msg = " Exclude Exempted Reasons";
        }
        // Round-tripping the license number through an integer gives the plain building number
        // that the table-name helpers and filters use.
        int in_lic_bldgnum_int = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string in_lic_bldgnum = in_lic_bldgnum_int.ToString();

        //datatable for the row header in the query results
        DataTable dt_by_building = new DataTable();

        // The threshold line shows the final numeric value, so a custom choice appears as its
        // entered percent rather than as "C".
        IxteZa.Reporting.addLineToSummary("Threshold: " + threshold + "%", ref dt_ralvobex_messages, true);
        IxteZa.Reporting.addLineToSummary("Exclusions: " + exclusions_msg, ref dt_ralvobex_messages, true);

        // The selected day range is not passed in; the building method reads both listboxes
        // itself.
        dt_by_building = GetOneBuildingStudentAbsenceRates_byPeriod(myConnection, in_lic_bldgnum, Convert.ToInt32(threshold), sort_by, include_inactives, exclusions, sYear);

        rpt_summary.DataSource = dt_ralvobex_messages;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_by_building;
        rpt_details.DataBind();

        lbl_details.Visible = true;
        rpt_details.Visible = true;

        // Hiding the criteria and showing the summary is undone by btn_cancel_summary_Click.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        PeriodAttendanceReportForAThreshold_export();
    }

    /// <summary>
    /// Produces the same report as a CSV download. It repeats the search path's validation, then
    /// builds a table with the results schema whose first row holds a description of the range,
    /// threshold and exclusions in the FullName column. The computed student rows are appended, and
    /// the file is written through session settings read by PrireTia.Common.ExportFile_To_Text.
    /// </summary>
    protected void PeriodAttendanceReportForAThreshold_export()
    {
        //create mysql connection
        MySqlConnection myConnection;
        myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //Get the school year
        Int16 iYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string sYear = string.Format("{0:00}{1:00}", iYear % 100, (iYear + 1) % 100);


        //pass ralvobex results messages datatable in which to put the log info
        DataTable dt_ralvobex_messages;
        dt_ralvobex_messages = IxteZa.Reporting.createRalvoBexErrorLogDT();

        //threshold
        string threshold = rbl_threshold.SelectedValue.ToString();
        // Same custom-threshold rule as the on-screen report: an integer from 0 to 100, otherwise
        // alert and return without exporting.
        if (threshold == "C")
        {
            //validate custome value
            try
            {
                int custom_rate = Convert.ToInt32(txt_custom_rate.Text);
                if (custom_rate < 0 || custom_rate > 100)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BadCustomThreshold", "<script language='javascript'>alert('Custom threshold must be a percent between 0 and 100.'); </script>", false);
                    return;
                }
                else
                {
                    threshold = custom_rate.ToString();
                }
            }
            catch
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BadCustomThreshold", "<script language='javascript'>alert('Custom threshold must be a percent between 0 and 100.'); </script>", false);
                return;
            }
        }

        string sort_by = rbl_sort_by.SelectedValue.ToString();

        //Include inactives
        bool include_inactives = cb_inactive_students.Checked;

        //Exclusions
        string exclusions = rbl_exclusions.SelectedValue.ToString();
        string exclusions_msg = "None";
        if (exclusions == "E")
        {
            exclusions_msg = " Exclude Exempted Reasons";
        }
        int in_lic_bldgnum_int = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string in_lic_bldgnum = in_lic_bldgnum_int.ToString();


        // Using the same schema as the results lets Merge line up every column by name, and lets
        // the range description sit in FullName with the other cells left empty.
        DataTable dt_results_export = CreateQueryResultsDT();//note reusing the function to build the export dt..could make a "trimmed" down version since not all columns are needed in the export file. 

        DataRow dr_header = dt_results_export.NewRow();

        // The listbox item text is the day's date, so the header shows dates taken from the
        // current selections.
        string start_day = lbox_days_from.SelectedItem.Text;
        string end_day = lbox_days_to.SelectedItem.Text;

        // exclusions_msg is set to "None" or the exempt text and so is never empty, which means
        // the " with exclusions:" suffix always appears.
        string range_message = "Report For A Threshold covering day # " + start_day + "  through day # " + end_day + " for threshold " + threshold + (string.IsNullOrEmpty(exclusions_msg) ? "" : " with exclusions:" + exclusions_msg);
        dr_header["FullName"] = range_message;
        dt_results_export.Rows.Add(dr_header);

        DataTable dt_by_building = new DataTable();

        dt_by_building = GetOneBuildingStudentAbsenceRates_byPeriod(myConnection, in_lic_bldgnum, Convert.ToInt32(threshold), sort_by, include_inactives, exclusions, sYear);

        // The tables have no primary key, so Merge appends the student rows after the header row
        // rather than matching them to it.
        dt_results_export.Merge(dt_by_building);

        //Exporting
        Session["ExportFileName"] = "PeriodAttendanceReport_ForThreshold.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileDataTable"] = dt_results_export;
        Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Reads the first and last school day numbers from the first admin-info row for the year; at
    /// least one such row must exist. When the first day number is positive, it returns the
    /// DayNames rows in that range, skipping code 3 and undated days, sorted by day number.
    /// Otherwise it returns an empty table.
    /// </summary>
    protected DataTable LoadDays(MySqlConnection myConnection, string yearXXYY)
    {
        string tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
        DataTable dt_first_last = (SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + tablename + ";", myConnection));
        int first_day_num = Convert.ToInt32(dt_first_last.Rows[0]["FirstSchoolDayNumber"]);
        int last_day_num = Convert.ToInt32(dt_first_last.Rows[0]["LastSchoolDayNumber"]);

        DataTable dt_days = new DataTable();
        if (first_day_num > 0)
        {
            string tablename1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            // Each row carries several date formats; the report uses DayNumber and DayDate
            // (mm/dd/yyyy) for lookups, and the other columns come along from the shared query
            // shape.
            dt_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DayNumber , AttCode , CONCAT(DATE_FORMAT(DayDate, '%m/%d/%Y'), ' - ', DayName(DayDate)) AS DayName , DATE_FORMAT(DayDate, '%m/%d/%Y') AS DayDate , CAST(CONCAT(Month(DayDate), '/', Day(DayDate), '/', Year(DayDate)) AS CHAR) AS DayDateString , CAST(CONCAT(Year(DayDate), '/', Month(DayDate), '/', Day(DayDate)) AS CHAR) AS DayDateString_YYYYsMMsDD , DATE_FORMAT(DayDate, '%Y%m%d') AS DayDateMARSS , DayDate as DayDate_date FROM " + tablename1 + " WHERE AttCode <> 3 AND DayDate IS NOT NULL AND DayNumber >= " + first_day_num.ToString() + " AND DayNumber <= " + last_day_num.ToString() + " ORDER BY DayNumber ASC;", myConnection);
        }
        return dt_days;
    }

    /// <summary>
    /// Builds an empty three-column string table of day number, date and code description.
    /// </summary>
    public static DataTable CreateSpecialDaysDT()
    {
        DataTable dt_days = new DataTable();
        DataColumn column;

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "DayNumber";
        dt_days.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "DayDate";
        dt_days.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "CodeDescription";
        dt_days.Columns.Add(column);

        return dt_days;
    }

    /// <summary>
    /// Builds the schema for a student's timed attendance events: a date string and a duration as a
    /// double.
    /// </summary>
    public static DataTable CreateAttendanceEventsDT()
    {
        DataTable dt_days = new DataTable();
        DataColumn column;

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "DayDate";
        dt_days.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Duration";
        dt_days.Columns.Add(column);

        return dt_days;
    }

    //Query Results DataTable
    public static DataTable CreateQueryResultsDT()
    {
        DataTable dt_results = new DataTable();
        DataColumn column;

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "FullName";
        dt_results.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Grade";
        dt_results.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "PeriodsAbsent";
        dt_results.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "DaysEnrolled";
        dt_results.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "PeriodsPerDay";
        dt_results.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "PeriodsEnrolled";
        dt_results.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "AbsenceRate";
        dt_results.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "ContactInfo";
        dt_results.Columns.Add(column);

        return dt_results;
    }

    /// <summary>
    /// Scans every row for a matching DayNumber and returns its DayDate; because the loop does not
    /// stop, the last match wins, and an unknown day number gives an empty string.
    /// </summary>
    protected string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string day_date = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                day_date = dt_days.Rows[i]["DayDate"].ToString();//could return here
            }
        }
        return day_date;
    }

    /// <summary>
    /// Maps an enrollment entry date to a school day number. If the date is not itself a school
    /// day, it steps forward one calendar day at a time, checking up to 366 following days, and
    /// uses the first school day it finds. If none is found it returns 0, which puts the entry at
    /// or before any range start.
    /// </summary>
    protected int GetDayNumForEntryDate(string in_entry_date, ref DataTable dt_days)
    {
        int ret_val = 0;
        bool found_it = false;
        //try finding this day in the calendar
        ret_val = getDayNumber(in_entry_date, ref dt_days);
        if (ret_val < 0)
        {
            //try adding one day to see if this student was active the next school day in the year
            string temp_date_string = "";
            // Dates from the enrollment query come as mm/dd/yyyy, so they contain a slash and are
            // reformatted into the dash-separated form that MySqlDateTime parses.
            if (in_entry_date.Contains("/"))
            {
                temp_date_string = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_entry_date);
                temp_date_string = temp_date_string.Replace('/', '-');
            }
            MySqlDateTime check_msdt = new MySqlDateTime(temp_date_string);
            DateTime check_date = check_msdt.GetDateTime();//make matases conform to what mysql wants
            // The counter runs from 0 to 365, so the first candidate is the day after the entry
            // date and the last is 366 days later.
            for (int i = 0; i <= 365; i++)
            {
                check_date = check_date.AddDays(1);
                string check_date_string = check_date.Year.ToString() + "-" + check_date.Month.ToString().PadLeft(2, '0') + "-" + check_date.Day.ToString().PadLeft(2, '0');
                ret_val = getDayNumber(check_date_string, ref dt_days);
                if (ret_val > -1)
                {
                    found_it = true;
                    break;
                }
            }

            if (!found_it && ret_val < 0)
            {
                ret_val = 0;
            }
        }//otherwise keep the real one
        return ret_val;
    }

    /// <summary>
    /// Maps an exit date to a school day number. An empty string gives -1. A date that is not a
    /// school day is moved backward up to 366 days to the nearest earlier school day. If none is
    /// found the result stays -1, and the caller's overlap test then skips the span.
    /// </summary>
    protected int GetDayNumForExitDate(string in_exit_date, int in_capture_day_num, ref DataTable dt_days)
    {
        #region code
        int ret_val = -1;
        if (in_exit_date.Length > 0)
        {
            //try finding this day in the calendar
            ret_val = getDayNumber(in_exit_date, ref dt_days);
            if (ret_val < 0)
            {
                //subtract one day to see if this student was active the last school day in the year with the exit date
                string temp_date_string = "";
                if (in_exit_date.Contains("/"))
                {
                    temp_date_string = GalmeNia.Common_thread_safe.ReformatDateForMySQL(in_exit_date);
                    temp_date_string = temp_date_string.Replace('/', '-');
                }
                if (temp_date_string.Length > 0)
                {
                    MySqlDateTime check_msdt = new MySqlDateTime(temp_date_string);
                    DateTime check_date = check_msdt.GetDateTime();//make matases conform to what mysql wants
                    for (int i = 0; i <= 365; i++)
                    {
                        // Stepping backward credits the student through the last school day on or
                        // before the exit date.
                        check_date = check_date.AddDays(-1);
                        string check_date_string = check_date.Year.ToString() + "-" + check_date.Month.ToString().PadLeft(2, '0') + "-" + check_date.Day.ToString().PadLeft(2, '0');
                        ret_val = getDayNumber(check_date_string, ref dt_days);
                        if (ret_val > -1)
                        {
                            break;
                        }
                    }
                }
            }//otherwise keep the real one
        }
        return ret_val;
        #endregion
    }

    /// <summary>
    /// Finds the DayNumber whose DayDate falls on the same calendar day as the input. Both sides
    /// are normalized to unpadded month/day/year text, so "01/05/2020" and "2020-01-05" both become
    /// "1/5/2020". It returns -1 when nothing matches.
    /// </summary>
    protected int getDayNumber(string in_date_string, ref DataTable dt_days)
    {
        int ret_val = -1;
        // Parsing the input happens outside the try block, so an unparsable input date throws to
        // the caller, while a row that fails to parse inside the loop ends the search with -1.
        DateTime d1 = Convert.ToDateTime(in_date_string);
        in_date_string = d1.Month.ToString() + "/" + d1.Day.ToString() + "/" + d1.Year.ToString();

        string dt_string = "1/1/01";
        DateTime dt = Convert.ToDateTime(dt_string);

        try
        {
            foreach (DataRow dr in dt_days.Rows)
            {
                //get the date (clean this up if needed)
                dt = Convert.ToDateTime(dr["DayDate"]);
                dt_string = (dt.Month.ToString() + "/" + dt.Day.ToString() + "/" + dt.Year.ToString());
                if (in_date_string == dt_string)
                {
                    //we found our row, let's get out of here!
                    ret_val = Convert.ToInt32(dr["DayNumber"]);
                    break;
                }
            }
        }
        catch
        { }

        return ret_val;
    }

    /// <summary>
    /// Returns the YearCapture value from the first SchoolData row for the building and year as a
    /// string, or an empty string when the table has no rows.
    /// </summary>
    protected string GetEndOfYearDayNumberForBuilding(int bldgNum, MySqlConnection myConnection, string yearXXYY)
    {
        string tablename_school_data = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, bldgNum);
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber, s.YearCapture FROM " + tablename_school_data + " s;", myConnection);

        string ret_val = "";
        if (dt.Rows.Count > 0)
        {
            ret_val = Convert.ToString((dt.Rows[0]["YearCapture"]));
        }
        return ret_val;
    }

    /// <summary>
    /// Lists reference number and name parts for students of one database building, leaving out
    /// grade 98 and rows not flagged for state reporting; the table name comes from the
    /// session-year helper rather than a passed year.
    /// </summary>
    protected DataTable LoadStudentAttendanceSummary(string db_bldgNum, MySqlConnection myConnection)
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        " SELECT " +
                         "  s.StuRefNum, " +
                         "  s.LastName, " +
                         "  s.FirstName, " +
                         "  s.MiddleName " +
                         "FROM " + tablename_students + " s " +
                         "WHERE s.Grade<>98 " +
                         " AND s.IsIncludeInStateReporting = 1 " +
                         " AND s.DbBuildingNumber=" + db_bldgNum + ";", myConnection);
    }

    /// <summary>
    /// Fetches one student's enrollment history rows that are flagged for SRI and have an entry
    /// date, with dates as yyyymmdd and SIF reference ids for the enrollment and the student.
    /// </summary>
    protected DataTable LoadEnrollmentHistoryRecsForStu(string stuRefNum, MySqlConnection myConnection, string yearXXYY)
    {
        string tablename_edHist = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);
        string tablename_sif_refids = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SIF_RefIds", yearXXYY);
        string tablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tablename_lastLocations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("AttLastLocation", yearXXYY);

        return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sif2.RefId, sif1.RefId AS StudentPersonalRefId, DATE_FORMAT(e.EntryDate, '%Y%m%d') AS EntryDate, e.EntryCode, e.EntryType, DATE_FORMAT(e.ExitDate, '%Y%m%d') AS ExitDate, e.ExitCode, e.SequenceID, s.StuRefNum " +
                                                 " , s.BuildingNumber " +
                                                 " , s.Grade " +
                                                 " , s.DbBuildingNumber " +
                                                 " , s.IsMember " +
                                                 " , ll.LastLocation " +
                                                 " , s.KindergartenGroup " +
                                                 " FROM " + tablename_edHist + " e " +
                                                 " LEFT JOIN " + tablename_students + " s ON s.StuRefNum = e.StuRefNum AND s.Grade <> 98 AND s.IsIncludeInStateReporting = 1  " +
                                                 " LEFT JOIN " + tablename_lastLocations + " ll ON e.StuRefNum = ll.StuRefNum " +
                                                 " JOIN " + tablename_sif_refids + " sif2 ON sif2.ObjectType=2 AND sif2.PrimaryKey=e.StuRefNum AND sif2.SecondaryKey=e.SequenceID " +
                                                 " JOIN " + tablename_sif_refids + " sif1 ON sif1.ObjectType=1 AND sif1.PrimaryKey=s.StuRefNum " +
                                                 " WHERE e.StuRefNum=" + stuRefNum +
                                                 " AND e.IncludeInSRI=1 " +
                                                 " AND e.EntryDate IS NOT NULL " + 
                                                 " AND e.EntryDate != '' ;", myConnection);
    }

    /// <summary>
    /// Converts an eight-character yyyymmdd string to yyyy/mm/dd, for example "12345678" to
    /// "1234/56/78". Input of two characters or fewer gives an empty string, and any other length
    /// over two gives "//".
    /// </summary>
    protected string CheckDate(string temp_date)
    {
        string date_string = "";
        if (temp_date.Length > 2)
        {
            string temp_year = "";
            string temp_month = "";
            string temp_day = "";
            if (temp_date.Length == 8)
            {
                temp_year = temp_date.Substring(0, 4);
                temp_month = temp_date.Substring(4, 2);
                temp_day = temp_date.Substring(6, 2);
            }
            date_string = temp_year + "/" + temp_month + "/" + temp_day;
        }
        return date_string;
    }


    /// <summary>
    /// Computes each student's period absence rate over the selected day range and returns the
    /// students at or above the threshold. Shared inputs are loaded once per report, and each
    /// student's enrollment spans are then clipped to the range and summed. An empty table is
    /// returned, with an alert, if no range is selected or a grade's period count is configured as
    /// zero.
    /// </summary>
    protected DataTable GetOneBuildingStudentAbsenceRates_byPeriod(MySqlConnection myConnection, string dbBldgNum, int threshold, string sort_order, bool include_inactives, string exclusions, string yearXXYY)
    {
        string tablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tablename_edHist = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistoryV3", yearXXYY);

        string tablename_contact = "Contacts";
        string tablename_stuContactRef = "StuContactRef";
        string tablename_contactPhone = "ContactsPhones";
        string tablename_kindergartenGroups = "static_kindergartengroups";

        string columnLabel = string.Empty;
        // getStateIDColumn returns the SQL column expression for the state student id used by the
        // queries below, and fills columnLabel by reference.
        string state = DalmeVia.Utilities.getStateIDColumn(Lic_Specs.CurrentBuildingSpecs().lic_State, ref columnLabel);

        string order_by = "";
        // Only the "S" sort is pushed into SQL; "AR" is applied in memory after the rates are
        // known, and any other value keeps the database order.
        if (sort_order == "S")
        {
            //Order By Student
            order_by = "ORDER BY s.LastName, s.FirstName;";
        }

        string include_inactives_str = "";
        if (!include_inactives)
        {
            // Without the inactive option, only students whose IsMember is 1 are listed;
            // enrollment history is still read for everyone and filtered per student later.
            include_inactives_str = "AND s.IsMember = 1 ";
        }

        //load the school year start/stop days
        DataTable dt_days = LoadDays(myConnection, yearXXYY);

        // The results table is created before the checks so that every early return gives a table
        // with the full column set.
        DataTable dt_results = CreateQueryResultsDT();

        string daynum_from = lbox_days_from.SelectedValue.ToString();
        string daynum_to = lbox_days_to.SelectedValue.ToString();

        if (!string.IsNullOrEmpty(daynum_from) && !string.IsNullOrEmpty(daynum_to))
        {
            int range_from = Convert.ToInt32(lbox_days_from.SelectedValue);
            int range_to = Convert.ToInt32(lbox_days_to.SelectedValue);
            // The range labels come from the local day list; a day number missing from it leaves
            // the label text empty.
            string date_from = GetDateFromDayNumber(range_from.ToString(), dt_days);
            string date_to = GetDateFromDayNumber(range_to.ToString(), dt_days);

            lbl_date_from.Text = "Date From: " + date_from;
            lbl_date_to.Text = " To: " + date_to;

            //get the attendance data structure (once, beforehand) based on these reporting parameters..
            DataTable dt_period_attendance = RalraTo.Attendance_thread_safe.GetPeriodAttendanceForDateRange_IA(range_from.ToString(), range_to.ToString(), Convert.ToInt32(dbBldgNum), exclusions, yearXXYY, myConnection);

            //get student info
            DataTable dt_student_info = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" +
                    "SELECT s.StuRefNum" +
                    ", s.StudentID" +
                    ", s.IsMember" +
                    ", " + state + " as StateId" +
                    ", s.DbBuildingNumber" +
                    ", CONCAT(s.LastName, ', ', s.FirstName) AS FullName" +
                    ", s.StudentID AS LocalId" +
                    ", s.Grade" +
                    ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName" +
                    ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,''), ' ', IFNULL(p.number, ' ')) AS ContactInfo" +
                    " FROM " + tablename_students + " s" +
                    " LEFT JOIN " + tablename_stuContactRef + " sc ON s.StuRefNum = sc.StuRefNum AND sc.RecordType = 1" +
                    " LEFT JOIN " + tablename_contact + " c ON c.FamRefNum = sc.FamRefNum" +
                    " LEFT JOIN " + tablename_contactPhone + " p ON p.FamRefNum = c.FamRefNum AND p.id=(SELECT id FROM "+ tablename_contactPhone +" WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`,id LIMIT 1)" +
                    " LEFT JOIN " + tablename_kindergartenGroups + " kg ON kg.KindergartenGroupType = s.KindergartenGroup" +
                    " WHERE s.Grade != 98" +
                    " AND s.IncludeInAttendance = 1" +
                    " " + include_inactives_str + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                    order_by, myConnection);

            // All enrollment spans for the building's students, ordered by name and SequenceID, so
            // that each per-student Select returns the spans in sequence order; the empty-string
            // columns only shape the rows and are not filled.
            DataTable dt_enrollment_hist_recs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" +
                                        "SELECT e.StuRefNum" +
                                        ", s.StudentID" +
                                        ", s.IsMember" +
                                        ", " + state + " as StateId" +
                                        ", s.DbBuildingNumber" +
                                        ", CONCAT(s.LastName, ', ', s.FirstName) AS FullName" +
                                        ", s.StudentID AS LocalId" +
                                        ", s.Grade" +
                                        ", e.SequenceID" +
                                        ", '' AS PeriodsAbsent" +
                                        ", '' AS DaysAbsent" +
                                        ", '' AS DaysPresent" +
                                        ", '' AS PeriodsPerDay" +
                                        ", '' AS DaysEnrolled" +
                                        ", '' AS PeriodsEnrolled" +
                                        ", '' AS AbsenceRate" +
                                        ", DATE_FORMAT(e.EntryDate, '%m/%d/%Y') AS EntryDate" +
                                        ", DATE_FORMAT(e.ExitDate, '%m/%d/%Y') AS ExitDate" +
                                        ", e.EntryCode" +
                                        ", e.ExitCode" +
                                        ", '' AS CalendarDaysInSession" +
                                        " FROM " + tablename_edHist + " e " +
                                        " JOIN " + tablename_students + " s ON s.StuRefNum = e.StuRefNum" +
                                        " WHERE s.Grade != 98" +
                                        " AND s.IncludeInAttendance = 1" +
                                        " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                        " AND e.IncludeInSRI = 1" +
                                        " ORDER BY s.LastName, s.FirstName, e.SequenceID;", myConnection);

            // The first and last school days supply default entry and exit points for spans with
            // no entry or exit date.
            string FirstSchoolDay_day_num = QuaneNia.Calendar.GetFirstSchoolDayOfYearDayNumberForBuilding(myConnection, Convert.ToInt32(dbBldgNum), yearXXYY);
            string LastSchoolDay_day_num = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuilding(myConnection, Convert.ToInt32(dbBldgNum), yearXXYY);

            string tablename_cutoffs = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));
            // The cutoffs give each grade its period count and the list of periods that count
            // toward absence.
            DataTable dt_cutoffs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" +
            "SELECT Grade, RalvoBex_NumPeriods, RalvoBex_PeriodsString, RalvoBex_EnableStudentSectionAttendance FROM " + tablename_cutoffs + ";", myConnection);
            // Grouping by grade yields one row per grade present, which the check below uses to
            // inspect each grade's cutoff once.
            DataTable dt_grades = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" +
            "SELECT s.StuRefNum" +
            ", s.StudentID" +
            ", s.IsMember" +
            ", " + state + " as StateId" +
            ", s.DbBuildingNumber" +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS FullName" +
            ", s.StudentID AS LocalId" +
            ", s.Grade" +
            " FROM " + tablename_students + " s" +
            " WHERE s.Grade!=98" +
            " AND s.IncludeInAttendance = 1" +
            " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
            " GROUP BY s.Grade ORDER BY s.Grade;", myConnection);//validation: there are students in this data table

            //validate data once for this grade
            int current_num_periods = 9;
            DataTable dtEnrolls;
            // A grade with a cutoff row whose period count is 0 stops the whole report with an
            // alert and an empty result; grades with no cutoff row are not checked here.
            for (int m = 0; m < dt_grades.Rows.Count; m++)
            {
                string grade_value = dt_grades.Rows[m]["Grade"].ToString();
                DataRow[] dr_cutoff = dt_cutoffs.Select("Grade=" + grade_value);
                if (dr_cutoff.Length > 0)
                {
                    current_num_periods = Convert.ToInt32(dr_cutoff[0]["RalvoBex_NumPeriods"]);
                    if (current_num_periods == 0)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "PeriodAttendanceConfigIncomplete", "<script language='javascript'>alert('Period Attendance configuration is incomplete for grade " + grade_value + ". Please edit settings for this report on Period Attendance > Data > Edit Reasons and Cutoffs.'); </script>", false);
                        return dt_results;
                    }
                }
            }

            //Summary Stats for alert reports
            //Build the final student/attendance report data table
            for (int i = 0; i < dt_student_info.Rows.Count; i++)//for each student
            {
                string student_grade = dt_student_info.Rows[i]["Grade"].ToString();
                string student_grade_name = dt_student_info.Rows[i]["GradeName"].ToString();
                string sRefNum = dt_student_info.Rows[i]["StuRefNum"].ToString();
                string student_name = dt_student_info.Rows[i]["FullName"].ToString();
                string contactInfo = dt_student_info.Rows[i]["ContactInfo"].ToString();

                // Reset for each student so one grade's setting does not carry over; with no
                // cutoff row, 9 periods per day is assumed.
                current_num_periods = 9;
                DataRow[] dr_cutoff = dt_cutoffs.Select("Grade=" + student_grade);
                if (dr_cutoff.Length > 0)
                {
                    current_num_periods = Convert.ToInt32(dr_cutoff[0]["RalvoBex_NumPeriods"]);
                }

                double total_period_absences = 0;
                double total_days_enrolled = 0;

                // The filter is numeric, so it matches the student's reference number as a number
                // in the enrollment table.
                string filter_expression = "StuRefNum = " + sRefNum;
                foreach (DataRow dr in dt_enrollment_hist_recs.Select(filter_expression))//each enrollment history rec for this student sorted by sequenceId
                {
                    string entry_date_string = dr["EntryDate"].ToString();
                    int entry_daynum = 0;
                    // An enrollment with no entry date starts on the first school day of the year.
                    if (string.IsNullOrEmpty(entry_date_string))
                    {
                        entry_daynum = Convert.ToInt32(FirstSchoolDay_day_num);
                        entry_date_string = GetDateFromDayNumber(FirstSchoolDay_day_num, dt_days);
                    }
                    else
                    {
                        entry_daynum = GetDayNumForEntryDate(entry_date_string, ref dt_days);
                    }

                    string exit_date_string = dr["ExitDate"].ToString().Trim();
                    // An open enrollment, with no exit date, runs through the last school day of
                    // the year.
                    if (exit_date_string == string.Empty)
                    {
                        exit_date_string = GetDateFromDayNumber(LastSchoolDay_day_num, dt_days);
                    }

                    int capture_day_number = 0;
                    int exit_daynum = GetDayNumForExitDate(exit_date_string, capture_day_number, ref dt_days);

                    double c_days_enrolled = 0;
                    double c_periods_absent = 0;
                    int span_from = entry_daynum;
                    int span_to = exit_daynum;
                    string span_from_date = entry_date_string;
                    string span_to_date = exit_date_string;

                    //Update the start date to the range start date
                    if (range_from > entry_daynum)
                    {
                        span_from = range_from;
                        span_from_date = date_from;
                    }

                    //Update the stop date to the range stop date
                    if (range_to < exit_daynum)
                    {
                        span_to = range_to;
                        span_to_date = date_to;
                    }

                    //only count enrollment spans that overlap the range
                    if (range_from <= exit_daynum && range_to >= entry_daynum)
                    {
                        GetOneStudentPeriodsOfAbsence_fromPeriodAttendance(myConnection, sRefNum, span_from_date, span_to_date, exclusions, dbBldgNum, yearXXYY, ref dt_period_attendance, ref dt_cutoffs, out dtEnrolls, out c_periods_absent);
                        // Days enrolled are counted from the clipped day numbers, while the
                        // absences above are filtered by the clipped dates.
                        c_days_enrolled = CalculateDaysEnrolledForEnrollmentSpan_alt(dbBldgNum, student_grade_name, span_from, span_to, yearXXYY, myConnection, ref dt_days);
                    }

                    total_period_absences += c_periods_absent;
                    total_days_enrolled += c_days_enrolled;
                }

                //Absence Rate: a fraction which presents the number of periods absent 
                //divided by number of periods in the district enrolled (NOT the  number of periods present).
                if (total_days_enrolled > 0 && current_num_periods > 0)
                {
                    double absence_rate = (100 * total_period_absences) / (total_days_enrolled * current_num_periods);
                    if (absence_rate >= threshold)
                    {
                        DataRow dr_results = dt_results.NewRow();
                        // Only the displayed rate is rounded, to two places with midpoints away
                        // from zero; the threshold test uses the unrounded value.
                        dr_results["AbsenceRate"] = Math.Round(absence_rate, 2, MidpointRounding.AwayFromZero);
                        dr_results["DaysEnrolled"] = total_days_enrolled;
                        dr_results["PeriodsAbsent"] = total_period_absences;
                        dr_results["PeriodsPerDay"] = current_num_periods;
                        dr_results["PeriodsEnrolled"] = current_num_periods * total_days_enrolled;
                        dr_results["FullName"] = student_name;
                        dr_results["Grade"] = student_grade;
                        dr_results["ContactInfo"] = contactInfo;
                        dt_results.Rows.Add(dr_results);
                    }
                }//calculation complete: add a row to the results

                // Marks the rows unchanged so later DataView and Merge operations see them as
                // plain rows.
                dt_results.AcceptChanges();
            }

            if (sort_order == "AR")
            {
                // Sorting through the DefaultView and copying with ToTable gives a new table
                // ordered by rate descending and then by name.
                DataView dv = dt_results.DefaultView;
                dv.Sort = "AbsenceRate desc, FullName asc";
                dt_results = dv.ToTable();
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDateRangeSpecified", "<script language='javascript'>alert('Please specify a date range for this report.'); </script>", false);
        }
        return dt_results;
    }

    /// <summary>
    /// Counts enrolled days for a grade between two day numbers, including both ends. A
    /// building-specific special-attendance code for the grade group overrides the day's own code.
    /// Code 0 adds a full day, codes 1 and 2 add half a day, and any other code adds nothing.
    /// </summary>
    protected double CalculateDaysEnrolledForEnrollmentSpan_alt(string dbBldgNum, string grade_name, int day_from, int day_to, string yearXXYY, MySqlConnection myConnection, ref DataTable dt_days)
    {
        #region code
        //which days of this span does this enrollment status span?
        string tablename_daynames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string special_atts_tablename = "SysInfo_SpecialAtt";
        // The grade name is left-padded to two characters to match the stored grade group, for
        // example "5" becomes "05"; the join also filters on building and year, so rows with no
        // special code keep a NULL code.
        DataTable dt_special_days = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                    "SELECT d.DayNumber" +
                    ", d.DayDate" +
                    ", d.AttCode as dAttCode" +
                    ", sa.AttCode as sAttCode" +
                    " FROM " + tablename_daynames + " d" +
                    " LEFT JOIN " + special_atts_tablename + " sa ON sa.DayNumber = d.DayNumber AND sa.GradeGroup = '" + grade_name.PadLeft(2, '0') + "' AND sa.DbBuildingNumber = " + dbBldgNum + " AND sa.YearXXYY = " + yearXXYY +
                    " WHERE (sa.AttCode <> 3 OR sa.AttCode IS NULL) AND d.DayNumber BETWEEN " + day_from.ToString() + " AND " + day_to.ToString() + ";");

        double tmp_days_count = 0;//complete for each
        for (int k = 0; k < dt_special_days.Rows.Count; k++)
        {
            string week_day_att_code = dt_special_days.Rows[k]["dAttCode"].ToString();
            string special_att_code = dt_special_days.Rows[k]["sAttCode"].ToString();
            // Code 3 on either the day or the special entry skips the day; a NULL special code
            // reads as an empty string and does not override the day's code.
            if ((week_day_att_code != "3") && (special_att_code != "3"))
            {
                string att_code = week_day_att_code;
                if (special_att_code != "")//always use the specific att code for a student, if there is one
                {
                    att_code = special_att_code;
                }
                // Example: three code-0 days and two code-1 days add up to 3 + 0.5 + 0.5 = 4 days.
                switch (att_code)
                {
                    case "0":
                        tmp_days_count = tmp_days_count + 1;
                        break;
                    case "1"://1
                    case "2"://2
                        tmp_days_count = tmp_days_count + 0.5;
                        break;
                }//select
            }//not-in-session
        }//for each dayatt code in range

        return tmp_days_count;
        #endregion
    }

    /// <summary>
    /// Counts one student's absent periods between two dates from the period attendance rows loaded
    /// earlier. A period counts when it is in the grade's selected list and its reason starts with
    /// "Abs"; with exclusions set to "E", exempt absences are left out. dt_attendance_events is
    /// returned as a fresh empty table.
    /// </summary>
    protected void GetOneStudentPeriodsOfAbsence_fromPeriodAttendance(
        MySqlConnection myConnection,
        string stu_ref_num,
        string from_date,
        string to_date,
        string exclusions,
        string dbBldgNum,
        string yearXXYY,
        ref DataTable dt_period_attendance,
        ref DataTable dt_cutoffs,
        out DataTable dt_attendance_events,
        out double periods_absent)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();

        DateTime Start_date, End_date;
        // If either date fails to parse, both bounds become today, so only rows dated today can be
        // counted.
        try
        {
            Start_date = Convert.ToDateTime(from_date);
            End_date = Convert.ToDateTime(to_date);
        }
        catch
        {
            Start_date = DateTime.Now;
            End_date = DateTime.Now;
        }

        dt_attendance_events = CreateAttendanceEventsDT();//hold all timed attendance events for this student/year

        periods_absent = 0;

        string tablename_admin = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt16(dbBldgNum));
        DataTable dtAdmin = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" +
            "SELECT SchoolPeriods FROM " + tablename_admin + ";", myConnection);
        // With no admin row for the building and year, the count stays 0.
        if (dtAdmin.Rows.Count > 0)
        {
            int num_periods = Convert.ToInt16(dtAdmin.Rows[0]["SchoolPeriods"]);

            string filter_expression = "StuRefNum='" + stu_ref_num + "'";
            DataRow[] a_student_periods = dt_period_attendance.Select(filter_expression);

            // The grade comes from the student's first attendance row; with no rows, the default
            // "0" is used only for the cutoff lookup and nothing is counted.
            string gradeValue = "0";
            if (a_student_periods.Length > 0)
            {
                gradeValue = a_student_periods[0]["Grade"].ToString();
            }

            string selected_periods_list = "";
            DataRow[] dr_cutoff = dt_cutoffs.Select("Grade = " + gradeValue);
            if (dr_cutoff.Length > 0)
            {
                selected_periods_list = dr_cutoff[0]["RalvoBex_PeriodsString"].ToString();
            }

            //for each student/day row in the data source
            foreach (DataRow dr3 in a_student_periods)
            {
                string currRowDate = dr3["Date"].ToString();
                DateTime rowDate = Convert.ToDateTime(currRowDate);
                // Both bounds are inclusive; times are dropped from the range dates before
                // comparing.
                if (rowDate.CompareTo(Start_date.Date) >= 0 && rowDate.CompareTo(End_date.Date) <= 0)
                {
                    string stuRefNum_value = dr3["StuRefNum"].ToString();
                    string fullNameLFM_value = dr3["FullNameLFM"].ToString();
                    string stateId_value = dr3["StateId"].ToString();
                    string buildingNumber_value = dr3["BuildingNumber"].ToString();

                    // The loop runs from 0 to SchoolPeriods inclusive, reading the "<n>_code_desc"
                    // and "<n>_exempt" columns for each period number.
                    for (int i = 0; i <= num_periods; i++)
                    {
                        //verify this period is "selected"
                        if (selected_periods_list.Contains(i.ToString()) || selected_periods_list == "All items checked")
                        {
                            string period_reason_value = dr3[i.ToString() + "_code_desc"].ToString();
                            if (period_reason_value.StartsWith("Abs"))
                            {
                                string period_exempt_value = dr3[i.ToString() + "_exempt"].ToString();
                                // The exempt column must convert to a Boolean; this is read for
                                // every absence, even when exemptions are not being excluded.
                                bool is_exempt = Convert.ToBoolean(dr3[i.ToString() + "_exempt"]);
                                if (exclusions == "E")//check for exemptions
                                {
                                    if (!is_exempt)
                                    {
                                        periods_absent = periods_absent + 1;
                                    }
                                }
                                else//include exemptions                                
                                {
                                    periods_absent = periods_absent + 1;
                                }
                            }
                        }//if selected period
                    }
                }
            }
        }
        stopWatch.Stop();
    }

    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
    }

    /// <summary>
    /// Returns to the criteria form and hides the summary; the listbox selections survive through
    /// view state.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }
}
