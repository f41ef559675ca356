/*
 * Runs a page that sends one school day's attendance for one building to the RalvoBex service and
 * then reports the results. Page_Load checks certification, privilege and integration settings,
 * then fills the day list, the building list and the recent-event log. Either send button starts a
 * BackgroundWorker_DoubleProgress and stores it in session under "RalvoBexWorkerThread". The
 * worker sends calendar dates and then the attendance events, and writes summary and detail tables
 * back to two session keys. The GetProgress and Cancel page methods poll that same session worker,
 * and btn_ralvobex_send_attendance_post_bkg_Click turns the stored tables into the on-screen
 * report and the print data.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Threading;

using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;

using MySql.Data.MySqlClient;

using PrinoTec;
using IxteZa;
using ZENRETIXRalvoBexSharedLibrary;
using GarlaVik;


public partial class NE_ADVISER_Update_Attendance : System.Web.UI.Page
{
    /// <summary>
    /// Formatted report data kept in view state, so it survives the round trip between the results
    /// postback and a later print click. It is set by the post-send handler and cleared by the
    /// cancel-summary handler.
    /// </summary>
    protected DataSet ds_pdfData
    {
        get { return ((DataSet)ViewState["ds_pdfData"]); }

        set { ViewState["ds_pdfData"] = value; }
    }

    /// <summary>
    /// Runs on every request. It sets panel visibility from certification, registers the two
    /// summary buttons for full postbacks, applies the configured async timeout and enforces
    /// privilege 7. On the first request only, it fills the lists and checks the integration
    /// settings.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        short mgryear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The precertification panel and the controls panel are set as opposites, so exactly one
        // of them is shown for the current year.
        pnl_ralvobex_precertification.Visible = (DalmeVia.Certification.IsNebraskaCertified(mgryear) == false);

        pnl_controls.Visible = (DalmeVia.Certification.IsNebraskaCertified(mgryear) == true);

        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        
        // The print and cancel buttons must cause full postbacks, because printing writes a file
        // to the response and that cannot happen inside a partial async update.
        sm.RegisterPostBackControl(this.btn_summary_cancel);

        sm.RegisterPostBackControl(this.btn_summary_print);

        MySqlConnection myConnection;

        myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // The timeout preference is read as a string, defaulting to "900", and converted to whole
        // seconds. A non-numeric stored value would throw here on every request.
        int configured_timeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));

        sm.AsyncPostBackTimeout = configured_timeout;

        if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
        {
            // Response.Redirect with only a URL ends the current response, so the rest of
            // Page_Load does not run for users without the privilege.
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {

            // The saved day preference is applied first; LoadDays then sets the selection again
            // from today's date.
            Load_WiRalvoBex_Prefs();

            LoadDays();

            // Builds the four-digit school-year code from the two-digit ends of this year and the
            // next. For example, 2024 gives "2425", and 2009 gives "0910" because of the 00
            // padding.
            string the_yearNonXX_string = String.Format("{0:00}{1:00}", (mgryear % 100), ((mgryear + 1) % 100));
            string integration_config_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", the_yearNonXX_string);
            // Reads only the enabled row for vendor 5 from this year's Integrations table. If more
            // than one row matches, only the first is used below.
            DataTable dt_integration_settings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                                                                             "VendorID , " +
                                                                             "VendorName , " +
                                                                             "IsEnabled , " +
                                                                             "OauthUrl , " +
                                                                             "ApiUrl , " +
                                                                             "ClientKey , " +
                                                                             "ClientSecret " +
                                                                             "FROM " + integration_config_tablename +
                                                                             " WHERE IsEnabled=1" +
                                                                             " AND VendorID=5" +
                                                                             ";", myConnection);

            string mgryear_oauth_url = "";
            string mgryear_base_url = "";

            String client_key_name = "";
            String client_secret_key_name = "";

            if (dt_integration_settings.Rows.Count > 0)
            {
                mgryear_base_url = dt_integration_settings.Rows[0]["ApiUrl"].ToString();
                mgryear_oauth_url = dt_integration_settings.Rows[0]["OauthUrl"].ToString();
                client_key_name = dt_integration_settings.Rows[0]["ClientKey"].ToString();
                client_secret_key_name = dt_integration_settings.Rows[0]["ClientSecret"].ToString();
            }

            // An empty value in any one of the four settings, or no matching row at all, hides the
            // send controls and shows the settings note. On first load this decision overrides the
            // certification-based visibility set above.
            if (   (mgryear_base_url == "") 
                || (mgryear_oauth_url == "")
                || (client_key_name == "") 
                || (client_secret_key_name == "") )
            {
                this.lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";

                this.pnl_controls.Visible = false;

                this.pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                this.pnl_controls.Visible = true;

                this.pnl_ralvobex_settings.Visible = false;
            }

            // Section attendance controls are offered only for years before 2025.
            this.ph_student_section_attendance.Visible = (mgryear < 2025);

            short school_building_count = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            
            // Buildings are listed from index 1 to count minus 1, so index 0 is never a choice.
            // Each entry shows the name and number, and the building number is the value. Index
            // 0's name is passed to the PDF routines in btn_summary_print_Click.
            for (short index = 1; index < school_building_count; index++)
            {
                this.ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(index).lic_Name + " Bldg: " + Lic_Specs.GetABuildingSpecsByIndex(index).lic_Number , Lic_Specs.GetABuildingSpecsByIndex(index).lic_Number));
            }

            // This must run after the building list is filled, because it reads the selected
            // building to enable or disable the send buttons.
            this.Load_AttendanceConfigs_from_BuildingSettings();

            LoadRalvoBexEvents(myConnection);

            // The reporting detail level is kept in a hidden field, so later postbacks can read it
            // without a database call. It defaults to "Summary".
            this.hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        }
    }

    /// <summary>
    /// Fills gv_details with a fixed one-column list of help lines describing each resource-group
    /// page. It reads no data, and the term list it fetches is not used in building the rows.
    /// </summary>
    protected void BuildDetailsList()
    {
        ListItem[] term_list = Lic_Specs.CurrentBuildingSpecs();

        System.Data.DataTable dt_details = new DataTable();
        System.Data.DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Description";

        dt_details.Columns.Add(dc);

        dt_details.Rows.Add(new object[] { "ADVISER Reporting in ZENRETIX" });
        dt_details.Rows.Add(new object[] { "" });
        dt_details.Rows.Add(new object[] { "General Notes:" });
        dt_details.Rows.Add(new object[] { "ADVISER Reporting is broken up into several groups of resources." });
        dt_details.Rows.Add(new object[] { "Each resource group will have a page in the ADVISER submenu, for example Update General, Update Student, etc." });
        dt_details.Rows.Add(new object[] { "" });
        dt_details.Rows.Add(new object[] { "ADVISER Resource Groups:" });
        dt_details.Rows.Add(new object[] { "To update general info about your calendar, courses, and staff use Nebraska - ADVISER Update General." });
        dt_details.Rows.Add(new object[] { "To update student info use Nebraska - ADVISER Update Students." });
        dt_details.Rows.Add(new object[] { "To update parent info use Nebraska - ADVISER Update Parents." });
        dt_details.Rows.Add(new object[] { "To update attendance info use Nebraska - ADVISER Update Attendance." });
        dt_details.Rows.Add(new object[] { "To update discipline info use Nebraska - ADVISER Update Discipline." });
        dt_details.Rows.Add(new object[] { "To update programs such as 504, CTE, Title I, Homeless, and EE info use Nebraska - ADVISER Update Programs." });
        dt_details.Rows.Add(new object[] { "To update transcripts info use Nebraska - ADVISER Update Transcripts." });

        this.gv_details.DataSource = dt_details;
        this.gv_details.DataBind();
    }

    /// <summary>
    /// Binds the event log repeater to up to 1000 attendance- and calendar-related events for the
    /// current spring year, newest first. It then refreshes the export update panel so the log
    /// redraws during partial postbacks.
    /// </summary>
    protected void LoadRalvoBexEvents(MySqlConnection myConnection)
    {
        string eventsTableName = "RalvoBex_Events";

        string the_5digityear_string = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Takes the third and fourth characters of the session year and prefixes "20". For
        // example, a value whose characters at positions 2 and 3 are "25" gives 2025.
        string maxGradeDisplayYear4digits = "20" + the_5digityear_string.Substring(2, 2);

        // UpdateDateSort uses a year-first format only for ordering, because the displayed
        // month-first UpdateDate string would not sort chronologically as text.
        DataTable dt_events = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, Status, HttpCode, CommentWhenProcessed, UpdateUser " +
            ", Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate " +
            ", Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate " +
            ", Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
            " FROM " + eventsTableName +
            " WHERE ResourceType IN ('StudentSectionAttendance', 'StudentSchoolAttendance','CalendarDates') " + 
            " AND YearAsOfSpring = " + maxGradeDisplayYear4digits +
            " ORDER BY UpdateDateSort DESC " +
            " LIMIT 1000; ", myConnection);

        this.rpt_ralvobex_events.DataSource = dt_events;
        this.rpt_ralvobex_events.DataBind();

        this.update_panel_export_info.Update();
    }

    /// <summary>
    /// Binds the school-day list and preselects the day closest to today. The school-attendance
    /// send button is enabled only when at least one day exists, but
    /// Load_AttendanceConfigs_from_BuildingSettings later sets that button again on first load.
    /// </summary>
    protected void LoadDays()
    {
        DataTable dt_days = Common.LoadDays();

        this.lbox_days.DataValueField = "DayNumber";
        this.lbox_days.DataTextField = "DayName";
        this.lbox_days.DataSource = dt_days;

        // Today's date is built as month/day/year without zero padding, for example 3/7/2025,
        // before being handed to FindClosestDayNumber.
        string this_month_day = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        try
        {
            // The selected value is set before DataBind, so the list control applies it once the
            // items are bound. Any failure in finding or applying the day falls back to no
            // selection.
            this.lbox_days.SelectedValue = Common.FindClosestDayNumber(this_month_day, false).ToString();
        }
        catch
        {
            this.lbox_days.SelectedIndex = -1;
        }

        this.lbox_days.DataBind();

        btn_ralvobex_send_student_school_attendance_event_bkg.Enabled = (dt_days.Rows.Count > 0);
    }

    /// <summary>
    /// Enables each send button from the selected building's settings for the current spring year.
    /// The "Value" column is read as an integer and then as a boolean, so 0 disables and any other
    /// number enables. A missing setting row disables the button, and only the first matching row
    /// is used.
    /// </summary>
    protected void Load_AttendanceConfigs_from_BuildingSettings()
    {
        string the_5digityear_string = HttpContext.Current.Session["currentSQLYear"].ToString();
        string the_4digityear_string = "20" + the_5digityear_string.Substring(2, 2);

        string building_settings_tablename = "building_settings";

        string dbbldgnum = ddl_building.SelectedValue;

        // The building number is escaped before being placed in the quoted SQL literal.
        System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                        "UserRecordNumber , " +
                                        "SettingName , " +
                                        "Value , " +
                                        "Details " +
                                        "FROM " + building_settings_tablename +
                                        " WHERE YearAsOfSpring = " + the_4digityear_string +
                                        " AND DbBuildingNumber = '" + MySqlHelper.EscapeString(dbbldgnum) + "'" +
                                        " AND SettingName IN ('RalvoBex_Building_StudentSectionAttendance', 'RalvoBex_Building_StudentSchoolAttendance');");

        string myFilter = "SettingName = 'RalvoBex_Building_StudentSectionAttendance'";

        System.Data.DataRow[] dt_section_filtered_rows = dt.Select(myFilter);

        if (dt_section_filtered_rows.Length > 0)
        {
            bool preference_value = Convert.ToBoolean(Convert.ToInt32(dt_section_filtered_rows[0]["Value"]));

            btn_ralvobex_send_student_section_attendance_event_bkg.Enabled = preference_value;
        }
        else
        {
            btn_ralvobex_send_student_section_attendance_event_bkg.Enabled = false;
        }

        myFilter = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";

        System.Data.DataRow[] dt_school_filtered_rows = dt.Select(myFilter);

        if (dt_school_filtered_rows.Length > 0)
        {
            bool preference_value = Convert.ToBoolean(Convert.ToInt32(dt_school_filtered_rows[0]["Value"]));

            btn_ralvobex_send_student_school_attendance_event_bkg.Enabled = preference_value;
        }
        else
        {
            btn_ralvobex_send_student_school_attendance_event_bkg.Enabled = false;
        }
    }
    
    /// <summary>
    /// Starts the school-attendance worker for the chosen building and day. It resolves the day's
    /// date, builds the API configuration, and hands everything to the worker through a positional
    /// argument array. It then resets both progress bars.
    /// </summary>
    protected void btn_ralvobex_send_student_school_attendance_event_bkg_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection;
        myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short mgryear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        String the_yearNonXX_string = String.Format("{0:00}{1:00}", (mgryear % 100), ((mgryear + 1) % 100));
        String login_user = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

        string dbBldgNum = this.ddl_building.SelectedValue;
        // An empty selection gives an empty day number, and GetDateFromDayNumber then returns an
        // empty date.
        string day_number = this.lbox_days.SelectedValue; // aka day_number
        
        DataTable dt_days = Common.LoadDays(); // all the days in the system
        string day_date = GetDateFromDayNumber(day_number, dt_days); // the day desired 

        MelbeLix.Sdk.Client.Configuration TokenRetrievalConfig = null;
        // A configuration is only requested for years that use RalvoBex version 3.
        if (ralvobex_zenretix.UseRalvoBexVersion3(the_yearNonXX_string))
        {
            TokenRetrievalConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, the_yearNonXX_string, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }

        // TokenRetrievalConfig stays null when the year does not use RalvoBex version 3 as well as
        // when configuration fails. Either way the user sees the token alert and no worker starts.
        if (TokenRetrievalConfig == null)
        {
            System.Web.UI.ScriptManager
                .RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);

            return;
        }

        CancellationTokenSource cancelTokenSource = new CancellationTokenSource();

        BackgroundWorker_DoubleProgress.DoWorkEventHandler wrkerproc = school_attendance_worker_The_Task;

        BackgroundWorker_DoubleProgress bkgwkr = new BackgroundWorker_DoubleProgress();

        bkgwkr.DoWork += wrkerproc;

        // Only one worker per session is reachable by GetProgress and Cancel. Starting another
        // send replaces this reference.
        Session["RalvoBexWorkerThread"] = bkgwkr;

        // The argument order must match the indexes read in school_attendance_worker_The_Task. The
        // section-attendance handler uses a different layout without the delete flag, so the two
        // arrays are not interchangeable.
        bkgwkr.RunWorker(new object[] { myConnection , // 0
                                      mgryear , // 1
                                      HttpContext.Current.Session , // 2
                                      TokenRetrievalConfig , // 3
                                      login_user , // 4
                                      this.cb_do_deletes.Checked, // 5
                                      dbBldgNum , // 6
                                      this.ddl_building.SelectedItem.Text , // 7
                                      day_number , // 8
                                      day_date // 9
                                    });

        // Sets the hidden progress flag to "1" in the page returned to the browser, where the
        // page's own client code reads it.
        hdn_check_progress.Value = "1";

        this.rpb_progress.MaxValue = 100.0;
        this.rpb_progress.Value = 0.0;

        this.rpb_progress2.MaxValue = 100.0;
        this.rpb_progress2.Value = 0.0;
    }

    /// <summary>
    /// Runs on the worker thread. It sends calendar dates for every building row that matches the
    /// chosen building number, then the school attendance events for that day. It records the send
    /// in the event log and publishes the merged detail and summary tables to session. Progress
    /// runs 0–50 for calendars and 50–100 for attendance, and progress2 is the routines' own inner
    /// counter.
    /// </summary>
    static void school_attendance_worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        // Unboxing requires the exact boxed type, so slot 1 must hold a short, as the click
        // handler supplies.
        short mgryear = (short)arguments[1];
        HttpSessionState session = (HttpSessionState)arguments[2];
        MelbeLix.Sdk.Client.Configuration TokenRetrievalConfig = (MelbeLix.Sdk.Client.Configuration)arguments[3];

        string login_user = (string)arguments[4];
        bool do_deletes = Convert.ToBoolean(arguments[5]);
        string dbBldgNum = (string)arguments[6];
        string bldgName = (string)arguments[7];
        string day_number = (string)arguments[8]; // aka day_number
        string day_date = (string)arguments[9]; // the day desired 

        string the_yearNonXX_string = String.Format("{0:00}{1:00}", (mgryear % 100), ((mgryear + 1) % 100));

        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Converting through Int16 drops any leading zero in the two-digit year.
        Int16 nextyear_2digits = Convert.ToInt16(the_yearNonXX_string.Substring(2, 2));
        string nextyear_4digits = "20" + nextyear_2digits;

        string tablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", the_yearNonXX_string);

        string tablename_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", the_yearNonXX_string);

        string tablename_pdmarssgradelevels = "static_marssgradelevels";

        DataTable dt_MarssGradeLevelsMapping = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + tablename_pdmarssgradelevels + ";", myConnection);

        // The click handler only starts this worker when this same test held for the same year. If
        // the test fails, empty summary and detail tables are still stored and progress still
        // reaches 100.
        if (ralvobex_zenretix.UseRalvoBexVersion3(the_yearNonXX_string))
        {
            progressmsg = " Gathering Building information ";

            string sqlGetBuildingInfo = "SELECT " +
                                        "b.BuildingNumber , " +
                                        "IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , " +
                                        "IFNULL(b.SchoolId, 0) AS SchoolId , " +
                                        "CalendarCodeSuffix , " +
                                        "BuildingName " +
                                        " FROM " + tablename_buildings + " b " +
                                        " WHERE IFNULL(b.DbBuildingNumber,b.BuildingNumber) = '" + MySqlHelper.EscapeString(dbBldgNum) + "';";

            // Selects rows whose own DbBuildingNumber, or BuildingNumber when that is null, equals
            // the chosen building. Several logical buildings can therefore share one database
            // building number and are all sent below.
            DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlGetBuildingInfo, myConnection);
            int building_count = dt_buildings.Rows.Count;

            DataTable dt_dtl_calendar = IxteZa.Reporting.createRalvoBexErrorLogDT();

            DataTable dt_dtl_school_attendance = IxteZa.Reporting.createRalvoBexErrorLogDT();

            progressmsg = " Gathering State Descriptors ";

            DataTable dt_descriptors = ralvobex_zenretix.LoadDescriptorsCache(the_yearNonXX_string, myConnection);

            IxteZa.Reporting.addLineToSummary("ADVISER " + mgryear.ToString() + "-" + (mgryear + 1).ToString() + " Update - Student School Attendance Events" , ref dt_summary , false);

            IxteZa.Reporting.addLineToSummary("Building: " + bldgName , ref dt_summary , false);
            IxteZa.Reporting.addLineToSummary("Date: " + day_date , ref dt_summary , false);

            if (building_count > 0)
            {
                for (int i = 0; i < building_count; i++)
                {
                    progressmsg = " Working on Calendars for  ";

                    // BuildingNumber must fit in a 16-bit integer, and dbBldgNum must parse as a
                    // 32-bit integer below, or the worker throws.
                    int bldgnum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);

                    string calendarSuffix = dt_buildings.Rows[i]["CalendarCodeSuffix"].ToString();

                    int district_defined_bldg_id = Convert.ToInt32(dt_buildings.Rows[i]["SchoolId"]);

                    string bldn_name = dt_buildings.Rows[i]["BuildingName"].ToString();

                    progressmsg = " Working on Calendars for " + bldn_name + ": " + bldgnum + " (" + district_defined_bldg_id + ")";

                    // Sends calendar dates for one building, with force set, all terms and only
                    // the chosen day number. Results are appended to dt_dtl_calendar through the
                    // ref parameter, which is shared across loop passes.
                    ralvobex_ne.SendOneBuildingCalendarDates(myConnection,
                                                    bldgnum,
                                                    Convert.ToInt32(dbBldgNum),
                                                    district_defined_bldg_id,
                                                    calendarSuffix,
                                                    true,  // force
                                                    the_yearNonXX_string,
                                                    TokenRetrievalConfig,
                                                    ref dt_dtl_calendar,
                                                    ref progressmsg,
                                                    ref progress2,
                                                    "ALL" , // calendar_term/ ALL, 1, 2, 3, or 4
                                                    (short)Convert.ToInt16(day_number));

                }

                // a calendar hasn't been processed, but all calendar dates are "covered" where
                // the school can be open or closed. 
                // In order to send school attendance events, the calendar date actually needs to be created if the
                // schools are open (15). So there needs to be "CalendarDates" event to ensure that
                // the date is 'created' in RalvoBex if that date doesn't already exist. 

                RalvoBexEvents.LogRalvoBexCalendarEvent(myConnection, "UPDATE", "CalendarDates", false, day_date, "All", dbBldgNum, login_user, the_yearNonXX_string, "All logical buildings and all grades");

                // Calendar results are merged into the overall detail before the attendance
                // results, so the report lists them first.
                dt_detail.Merge(dt_dtl_calendar);
            }

            progress = 50;
            progress2 = 0;

            progressmsg = " Working on School Attendance Events. ";

            // Sends every student school attendance event for the chosen building and day,
            // appending its results to dt_dtl_school_attendance.
            ralvobex_ne.SendOneBuildingStudentSchoolAttendanceEvents(myConnection,
                                                               day_number,
                                                               day_date,
                                                               dbBldgNum,
                                                               ref dt_descriptors,
                                                               the_yearNonXX_string,
                                                               TokenRetrievalConfig,
                                                               ref dt_dtl_school_attendance,
                                                               ref progressmsg,
                                                               ref progress2);

            // Uses the attendance results to update an existing event-log row for this day, type
            // and building, or to create a new one.
            LogThisAttendanceEvent(myConnection, day_date, day_number, "StudentSchoolAttendance", dbBldgNum, login_user, the_yearNonXX_string, ref dt_dtl_school_attendance);

            dt_detail.Merge(dt_dtl_school_attendance);
        }

        // The results are handed back through the session object captured on the request thread.
        // btn_ralvobex_send_attendance_post_bkg_Click reads them back under these same keys.
        session["ralvobex_UpdateAttendance_dt_summary"] = dt_summary;
        // Both keys are overwritten by each run, so only the latest send's results are available
        // for display.
        session["ralvobex_UpdateAttendance_dt_detail"] = dt_detail;

        progress = 100;
        progress2 = 100;
        progressmsg = "Done";
    }

    /// <summary>
    /// Starts the section-attendance worker. It follows the same steps as the school-attendance
    /// handler, but passes nine arguments with no delete flag, so the building, name, day and date
    /// sit at indexes 5 to 8.
    /// </summary>
    protected void btn_ralvobex_send_student_section_attendance_event_bkg_Click(object sender, EventArgs e)
    {

        MySqlConnection myConnection;
        myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short mgryear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        String the_yearNonXX_string = String.Format("{0:00}{1:00}", (mgryear % 100), ((mgryear + 1) % 100));
        String login_user = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;

        string dbBldgNum = this.ddl_building.SelectedValue;
        string day_number = this.lbox_days.SelectedValue; // aka day_number

        DataTable dt_days = Common.LoadDays(); // all the days in the system
        string day_date = GetDateFromDayNumber(day_number, dt_days); // the day desired 

        MelbeLix.Sdk.Client.Configuration TokenRetrievalConfig = null;
        if (ralvobex_zenretix.UseRalvoBexVersion3(the_yearNonXX_string))
        {
            TokenRetrievalConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, the_yearNonXX_string, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }

        if (TokenRetrievalConfig == null)
        {
            System.Web.UI.ScriptManager
                .RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);

            return;
        }

        BackgroundWorker_DoubleProgress.DoWorkEventHandler wrkrProc = StudentSectionAttendanceEvents_worker_The_Task;

        BackgroundWorker_DoubleProgress bkgWkr = new BackgroundWorker_DoubleProgress();

        bkgWkr.DoWork += wrkrProc;

        // Uses the same session key as the school-attendance worker, so the progress page methods
        // work for either send.
        Session["RalvoBexWorkerThread"] = bkgWkr;

        bkgWkr.RunWorker(new object[] { myConnection , // 0
                                      mgryear , // 1
                                      HttpContext.Current.Session , // 2
                                      TokenRetrievalConfig , // 3
                                      login_user , // 4
                                      dbBldgNum , // 5
                                      this.ddl_building.SelectedItem.Text , // 6
                                      day_number , // 7
                                      day_date // 8
                                    });

        hdn_check_progress.Value = "1";

        this.rpb_progress.MaxValue = 100.0;
        this.rpb_progress.Value = 0.0;

        this.rpb_progress2.MaxValue = 100.0;
        this.rpb_progress2.Value = 0.0;
    }

    /// <summary>
    /// Worker for section attendance. It sends calendar dates for each matching building, writes
    /// two calendar events from those results, then sends the student section attendance events for
    /// the day and logs them. Progress reaches 50 after calendars and 100 at the end.
    /// </summary>
    static void StudentSectionAttendanceEvents_worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        short mgryear = (short)arguments[1];
        HttpSessionState session = (HttpSessionState)arguments[2];
        MelbeLix.Sdk.Client.Configuration TokenRetrievalConfig = (MelbeLix.Sdk.Client.Configuration)arguments[3];

        string login_user = (string)arguments[4];
        string dbBldgNum = (string)arguments[5];
        string bldgName = (string)arguments[6];
        string day_number = (string)arguments[7]; // aka day_number
        string day_date = (string)arguments[8]; // the day desired 

        string the_yearNonXX_string = String.Format("{0:00}{1:00}", (mgryear % 100), ((mgryear + 1) % 100));

        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        Int16 nextyear_2digits = Convert.ToInt16(the_yearNonXX_string.Substring(2, 2));
        string nextyear_4digits = "20" + nextyear_2digits;

        string tablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", the_yearNonXX_string);

        string tablename_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", the_yearNonXX_string);


        if (ralvobex_zenretix.UseRalvoBexVersion3(the_yearNonXX_string))
        {
            progressmsg = " Gathering Building information ";

            string sqlGetBuildingInfo = "SELECT " +
                                        "b.BuildingNumber , " +
                                        "IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , " +
                                        "IFNULL(b.SchoolId, 0) AS SchoolId , " +
                                        "CalendarCodeSuffix , " +
                                        "BuildingName " +
                                        " FROM " + tablename_buildings + " b " +
                                        " WHERE IFNULL(b.DbBuildingNumber,b.BuildingNumber) = '" + MySqlHelper.EscapeString(dbBldgNum) + "';";

            DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlGetBuildingInfo, myConnection);

            int building_count = dt_buildings.Rows.Count;

            DataTable dt_dtl_calendar = IxteZa.Reporting.createRalvoBexErrorLogDT();

            DataTable dt_dtl_section_attendance = IxteZa.Reporting.createRalvoBexErrorLogDT();

            progressmsg = " Gathering State Descriptors ";

            // The descriptor cache is loaded once and passed by reference to the sending routine.
            DataTable dt_descriptors = ralvobex_zenretix.LoadDescriptorsCache(the_yearNonXX_string, myConnection);

            IxteZa.Reporting.addLineToSummary("ADVISER " + mgryear.ToString() + "-" + (mgryear + 1).ToString() + " Update - Student Section Attendance Events" , ref dt_summary , false);

            IxteZa.Reporting.addLineToSummary("Building: " + bldgName , ref dt_summary , false);
            IxteZa.Reporting.addLineToSummary("Date: " + day_date , ref dt_summary , false);

            if (building_count > 0)
            {
                for (int i = 0; i < building_count; i++)
                {
                    progressmsg = " Working on Calendars for  ";

                    int bldgnum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);

                    string calendarSuffix = dt_buildings.Rows[i]["CalendarCodeSuffix"].ToString();

                    int district_defined_bldg_id = Convert.ToInt32(dt_buildings.Rows[i]["SchoolId"]);

                    string bldn_name = dt_buildings.Rows[i]["BuildingName"].ToString();

                    progressmsg = " Working on Calendars for " + bldn_name + ": " + bldgnum + " (" + district_defined_bldg_id + ")";

                    // zero out count in prep for running next routine
                    progress2 = 0;

                    // Same per-building calendar call as the school-attendance worker: forced, all
                    // terms, limited to the chosen day number, with results accumulated in
                    // dt_dtl_calendar.
                    ralvobex_ne.SendOneBuildingCalendarDates(myConnection,
                                                    bldgnum,
                                                    Convert.ToInt32(dbBldgNum),
                                                    district_defined_bldg_id,
                                                    calendarSuffix,
                                                    true, // force
                                                    the_yearNonXX_string,
                                                    TokenRetrievalConfig,
                                                    ref dt_dtl_calendar,
                                                    ref progressmsg,
                                                    ref progress2,
                                                    "ALL" , // calendar_term/ ALL, 1, 2, 3, or 4
                                                    (short)Convert.ToInt16(day_number));

                }

                // a calendar hasn't been processed, but all calendar dates are "covered" where
                // the school can be open or closed. 
                // In order to send school attendance events, the calendar date actually needs to be created if the
                // schools are open (15). So there needs to be "CalendarDates" event to ensure that
                // the date is 'created' in RalvoBex if that date doesn't already exist. 

                RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "Calendar Dates", false, login_user, the_yearNonXX_string, dt_dtl_calendar);

                RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "CalendarDates", false, "ALL", login_user, the_yearNonXX_string, dt_dtl_calendar);

                dt_detail.Merge(dt_dtl_calendar);
            }

            progress = 50;
            progress2 = 0;

            progressmsg = " Working on Student Section Attendance Events. ";

            // Sends the section attendance events for the chosen building and day, appending
            // results to dt_dtl_section_attendance.
            ralvobex_ne.SendOneBuildingStudentSectionAttendanceEvents(myConnection,
                                                               day_number,
                                                               day_date,
                                                               dbBldgNum,
                                                               ref dt_descriptors,
                                                               the_yearNonXX_string,
                                                               TokenRetrievalConfig,
                                                               ref dt_dtl_section_attendance,
                                                               ref progressmsg,
                                                               ref progress2);

            // Section results are logged under the resource type "StudentSectionAttendance", which
            // FindAndUpdateLoggedEntry matches against existing rows.
            LogThisAttendanceEvent(myConnection, day_date, day_number , "StudentSectionAttendance", dbBldgNum, login_user, the_yearNonXX_string, ref dt_dtl_section_attendance);

            dt_detail.Merge(dt_dtl_section_attendance);
        }


        session["ralvobex_UpdateAttendance_dt_summary"] = dt_summary;
        session["ralvobex_UpdateAttendance_dt_detail"] = dt_detail;

        progress = 100;
        progress2 = 100;
        progressmsg = "Done";
    }

    /// <summary>
    /// Page method polled by the browser. It reads the session's current worker and returns a
    /// snapshot of its two progress values and message. It expects a worker to have been stored
    /// under "RalvoBexWorkerThread" by a send click.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgress()
    {
        BackgroundWorker_DoubleProgress workerthread =
                (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];

        return new DoubleProgress { progress = workerthread.Progress, progressmsg = workerthread.ProgressMsg, progress2 = workerthread.Progress2 };
    }

    /// <summary>
    /// Page method that casts the session worker to the cancellable worker type, asks it to stop,
    /// and returns its progress at that moment.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DoubleProgress Cancel()
    {
        BackgroundWorker_DoubleProgress_withCancel workerthread =
                (BackgroundWorker_DoubleProgress_withCancel)HttpContext.Current.Session["RalvoBexWorkerThread"];

        workerthread.CancelWorker();

        return new DoubleProgress { progress = workerthread.Progress, progressmsg = workerthread.ProgressMsg, progress2 = workerthread.Progress2 };
    }
    /// <summary>
    /// Plain result shape returned by the two page methods, which serialize it to the browser as
    /// JSON.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }

    /// <summary>
    /// Shows the results of the last send. It reads the two tables the worker left in session and
    /// lets the reporting routine reshape the detail and summary for the chosen detail level and
    /// fill a print DataSet. It then swaps the controls panel for the summary panel and refreshes
    /// the event log.
    /// </summary>
    protected void btn_ralvobex_send_attendance_post_bkg_Click(object sender, EventArgs e)
    {
        DataTable dt_summary = (DataTable)HttpContext.Current.Session["ralvobex_UpdateAttendance_dt_summary"];
        DataTable dt_detail = (DataTable)HttpContext.Current.Session["ralvobex_UpdateAttendance_dt_detail"];

        DataSet ds_pdfdata = new DataSet();

        short mgryear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string the_yearNonXX_string = String.Format("{0:00}{1:00}", (mgryear % 100), ((mgryear + 1) % 100));

        MySqlConnection myConnection;
        myConnection = new MySqlConnection(DataAccess.ConnectionString());

        IxteZa.Reporting.ProcessDetailTableForReporting(this.hdn_ralvobexReportingPreference.Value, "", ref dt_detail, ref dt_summary, ref ds_pdfdata, the_yearNonXX_string, "Send");

        // The print DataSet goes into view state so btn_summary_print_Click can build a file on a
        // later postback without rerunning the send.
        ds_pdfData = ds_pdfdata;

        this.rpt_summary.DataSource = dt_summary;
        this.rpt_summary.DataBind();

        this.lbl_details.Visible = true;
        this.rpt_details.Visible = true;
        this.rpt_details.DataSource = dt_detail;
        this.rpt_details.DataBind();

        this.pnl_controls.Visible = false;
        this.pnl_summary.Visible = true;

        LoadRalvoBexEvents(myConnection);

        // Both update panels are refreshed explicitly so the panel swap and new repeater contents
        // reach the browser during an async postback.
        this.update_panel_student.Update();
        up_Main.Update();
    }

    /// <summary>
    /// Summarizes one attendance send into a single event-log comment and either updates the
    /// matching log rows or writes a new event. Only rows that RalvoBexEvents classes as
    /// nightly-attendance errors are counted.
    /// </summary>
    protected static void LogThisAttendanceEvent(MySqlConnection myConnection, string day_date, string dayNum, string resource_type, string dbBldgNum, string login_user, string yearXXYY, ref DataTable dt_detail)
    {
        int error_ct = 0;
        int record_ct = 0;
        string issues = "";

        for (int i = 0; i < dt_detail.Rows.Count; i++)
        {
            string error_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
            string resource = dt_detail.Rows[i]["RESOURCE_TYPE"].ToString();
            string action = dt_detail.Rows[i]["API_ACTION"].ToString();
            string error = dt_detail.Rows[i]["ERROR"].ToString();
            
            // The student part of the error is prefixed so the same message for different students
            // stays distinct in the duplicate check.
            error = dt_detail.Rows[i]["ERROR_STU"].ToString() + error;

            if (RalvoBexEvents.IsNightlyAttendanceRelatedError(error_code, resource))
            {
                // only list the error if it hasn't been listed before
                if (issues.Contains(error) == false)
                {
                    issues = issues + error + ";  ";
                    error_ct++;
                }
                else
                {
                    // record_ct grows only on repeats of an already-listed error that also qualify
                    // as a nightly-attendance record. The first occurrence of each distinct error
                    // adds to error_ct instead. For example, three rows with the same qualifying
                    // error give error_ct 1 and record_ct 2.
                    if (RalvoBexEvents.IsNightlyAttendanceRelatedRecord(error_code, resource_type, action))
                    {
                        // only change the 'record_ct' if this row has already had the error listed.
                        record_ct++;
                    }
                }
            }
        }

        string comment_when_processed = "";

        if (error_ct > 0)
        {
            comment_when_processed = "Record Count: " + record_ct.ToString() + "  Error count: " + error_ct.ToString() + "  Error Detail: " + issues;
        }
        else
        {
            comment_when_processed = "Record Count: " + record_ct.ToString() + "  Error count: " + error_ct.ToString();
        }

        // Keeps the comment within 65535 characters, the size given to the comment parameter.
        // 65531 characters plus "..." gives 65534.
        if (comment_when_processed.Length > 65535)
        {
            // chop up to the a little smaller than 65535 length  and add our ellipsis.
            comment_when_processed = comment_when_processed.Substring(0, 65531) + "...";
        }

        // A new event is logged only when no existing unprocessed row for this date, type and
        // building was found to update.
        if (FindAndUpdateLoggedEntry(myConnection, day_date, resource_type, comment_when_processed, error_ct, dbBldgNum, login_user, yearXXYY) == false)
        {
            RalvoBexEvents.LogRalvoBexBuildingAttendanceEvent(myConnection, "UPDATE", resource_type, false, day_date, dbBldgNum, login_user, yearXXYY, dt_detail);
        }
    }

    /// <summary>
    /// Finds event-log rows for this spring year, attendance date, resource type and building whose
    /// status is not 'P', and updates every one with status, comment and time. It returns true when
    /// at least one row existed. Rows already marked 'P' are ignored, so after a clean send a later
    /// send logs a new event.
    /// </summary>
    protected static bool FindAndUpdateLoggedEntry(MySqlConnection myConnection, string day_date, string resource_type, string comment, int error_ct, string dbBldgNum, string login_user, string yearXXYY)
    {
        string eventsTableName = "RalvoBex_Events";

        bool already_logged_attendance = false;

        // yearXXYY's first two digits give the fall year. For example, "2425" parses "2024" here,
        // and 2025 is used as YearAsOfSpring below.
        Int16 nextyear_2digits = Int16.Parse("20" + yearXXYY.Substring(0, 2));

        // The day's date is reformatted for MySQL so it can be compared against
        // DATE(AttendanceDate).
        day_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(day_date);

        DataTable dt_revents = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ralvobex.AutoSequenceID " +
                " FROM " + eventsTableName + " ralvobex " +
                " WHERE ralvobex.YearAsOfSpring=" + (nextyear_2digits + 1).ToString() +
                " AND DATE(ralvobex.AttendanceDate) = '" + MySqlHelper.EscapeString(day_date) + "' " +
                " AND ralvobex.ResourceType = '" + MySqlHelper.EscapeString(resource_type) + "' " +
                " AND ralvobex.Status != 'P' " +
                " AND ralvobex.BuildingNumber = '" + MySqlHelper.EscapeString(dbBldgNum) + "';", myConnection);

        if (dt_revents.Rows.Count >= 1)
        {
            string sql_update = "UPDATE " + eventsTableName +
                " SET Status= @status" +
                " ,CommentWhenProcessed= @comment" +
                " ,UpdateDate=NOW() " +
                " WHERE AutoSequenceID = @AutoSequenceID ;";

            already_logged_attendance = true;

            for (int i = 0; i < dt_revents.Rows.Count; i++)
            {
                // Status becomes "E" when any error was counted and "P" otherwise.
                string sqlstatus = (error_ct > 0 ? "E" : "P");

                string AutoSequenceID = dt_revents.Rows[i]["AutoSequenceID"].ToString();

                // The values are sent as parameters, so the comment text, which can hold arbitrary
                // error messages, is not placed in the SQL string.
                MySqlCommand varCommand_sql_update = new MySqlCommand(sql_update);
                varCommand_sql_update.Parameters.AddWithValue("@status", sqlstatus);
                varCommand_sql_update.Parameters[0].DbType = DbType.String;
                varCommand_sql_update.Parameters.AddWithValue("@comment", comment);
                varCommand_sql_update.Parameters[1].DbType = DbType.String;
                varCommand_sql_update.Parameters[1].Size = 65535;
                varCommand_sql_update.Parameters.AddWithValue("@AutoSequenceID", AutoSequenceID);
                varCommand_sql_update.Parameters[2].DbType = DbType.VarNumeric;

                DataAccess_thread_safe.SendMySQLCommand(varCommand_sql_update, myConnection);
            }
        }

        return already_logged_attendance;
    }

    /// <summary>
    /// Looks up the DayDate for a day number by a full scan of the day table. If several rows share
    /// the number, the last one wins, and no match returns an empty string.
    /// </summary>
    protected string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string day_date = "";
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num)
            {
                if (dt_days.Rows[i]["DayNumber"].ToString() != null)
                {
                    day_date = dt_days.Rows[i]["DayDate"].ToString();
                }
            }
        }

        return day_date;
    }

    /// <summary>
    /// Returns from the results view to the send controls and drops the stored print data, so a
    /// later print click reports no data.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        this.pnl_controls.Visible = true;
        this.pnl_summary.Visible = false;

        ds_pdfData = null;
    }

    /// <summary>
    /// Changing the building re-reads that building's settings to enable or disable the two send
    /// buttons.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        Load_AttendanceConfigs_from_BuildingSettings();
    }

    /// <summary>
    /// Saves the chosen day as this year's preference, then refreshes the button states for the
    /// current building.
    /// </summary>
    protected void lbox_days_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        Save_WiRalvoBex_Prefs();
        Load_AttendanceConfigs_from_BuildingSettings();
    }

    /// <summary>
    /// Saves the day preference and refreshes button states, the same steps as the day-list
    /// handler.
    /// </summary>
    protected void cb_adviser_prep_day_names_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_WiRalvoBex_Prefs();
        Load_AttendanceConfigs_from_BuildingSettings();
    }

    /// <summary>
    /// Saves the day preference and refreshes button states, the same steps as the day-list
    /// handler.
    /// </summary>
    protected void cb_adviser_prep_student_section_associations_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_WiRalvoBex_Prefs();
        Load_AttendanceConfigs_from_BuildingSettings();
    }

    /// <summary>
    /// Selects the saved day number for this year, defaulting to "1". Any failure reading or
    /// applying it clears the selection.
    /// </summary>
    protected void Load_WiRalvoBex_Prefs()
    {
        try
        {
            short mgryear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Preferences are keyed by the spring year, so 2024 reads the value stored under 2025.
            this.lbox_days.SelectedValue = Common.LoadPreference(mgryear + 1, "NeRalvoBex_DayNumber", "1");
        }
        catch
        {
            this.lbox_days.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// Stores the selected day number under the spring year, mgryear + 1, matching the key
    /// Load_WiRalvoBex_Prefs reads.
    /// </summary>
    protected void Save_WiRalvoBex_Prefs()
    {
        short mgryear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        Common.SavePreference(mgryear + 1, "NeRalvoBex_DayNumber", this.lbox_days.SelectedValue);
    }

    /// <summary>
    /// Shows the resource type, sent JSON and time stamp columns for each row only when the
    /// reporting level is "Detail".
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = (this.hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_json_sent").Visible = (this.hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_time_stamp").Visible = (this.hdn_ralvobexReportingPreference.Value == "Detail");
    }

    /// <summary>
    /// Turns the stored print data into a file in the format set by the reporting preference: a
    /// detail PDF, a summary PDF, or a JSON file. An empty or missing DataSet shows an alert, and
    /// any other preference value asks the user to set a detail level.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short mgryear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // pull the data for the pdf creation from the viewstate
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            System.Web.UI.ScriptManager
                .RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);

            return;
        }

        string filePrefixString = "ADVISER_Update_Attendance_";

        // Detail Level On
        if (this.hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // Passes the name of building index 0, the entry the building list leaves out, along
            // with the year and a file-name prefix.
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, (int)mgryear, filePrefixString + "Detail_Report");
        }
        //Detail Level Off
        else if (this.hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, (int)mgryear, filePrefixString + "Summary_Report");
        }
        else if (this.hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, this.Session, mgryear, filePrefixString);
        }
        else
        {
            System.Web.UI.ScriptManager
                .RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
}
