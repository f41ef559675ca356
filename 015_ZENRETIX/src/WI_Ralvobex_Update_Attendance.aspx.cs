/*
 * Lets an authorized user send one day's attendance data for a building to a remote attendance
 * API, then view and print the results. Page_Load sets panel visibility from certification,
 * privilege, vendor credentials and school year, and fills the building and day lists. Each send
 * click gets an API configuration and starts a BackgroundWorker_DoubleProgress, stored in session
 * under "RalvoBexWorkerThread", with a positional argument array that its static worker method
 * unpacks by index. GetProgress and Cancel are page methods that read that same session entry
 * while the job runs. The workers leave summary and detail DataTables in session, which
 * btn_ralvobex_send_attendance_post_bkg_Click turns into on-screen repeaters and a PDF DataSet.
 * Event-log rows are either updated in place or added through LogThisAttendanceEvent and
 * FindAndUpdateLoggedEntry.
 */
using DormeRel.Sdk.Client.Operations;
using Hangfire;
using GarlaVik;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using PrinoTec;
using IxteZa;
using DalmeVia;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

// support for debugging
using System.Diagnostics;
using DormeRel.Sdk.Client;

public partial class WI_Ralvobex_Update_Attendance : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the report built in the post click survives later postbacks until the
    /// print click reads it. It is null until a report is built and is set back to null by the
    /// cancel-summary click.
    /// </summary>
    private DataSet ds_pdfData
    {
        // The cast returns null when nothing has been stored yet, which is the state
        // btn_summary_print_Click checks for.
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Use session variable for proper year displayed.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The two panels always get opposite visibility from the same certification check. This
        // runs on every request, so later code on a first load, or an event handler on a postback,
        // can still change pnl_controls.
        pnl_ralvobex_precertification.Visible = !Certification.IsWisconsinCertified(schoolSpecsYear);
        pnl_controls.Visible = Certification.IsWisconsinCertified(schoolSpecsYear);

        // Registering these two buttons makes them cause full postbacks instead of async partial
        // updates inside the page's UpdatePanels.
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(btn_summary_print);

        // The connection is created here and only passed to helpers; it is not opened in this
        // method.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // Set async timeout from settings.
        int asyncTimeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(
            schoolID: 0, schoolBuildingNumber: -1, prefKey: "RalvoBex_AsyncPostBackTimeout", prefValue: 900.ToString(),
            myConnection));
        // AsyncPostBackTimeout is in seconds, and the stored preference is read with 900 as the
        // fallback value. A stored value that is not a whole number makes Convert.ToInt32 throw.
        sm.AsyncPostBackTimeout = asyncTimeout;

        // The privilege check runs on every request, postbacks included. Response.Redirect with
        // one argument ends the response, so nothing after it runs for an unauthorized user.
        Boolean user_auth = CurrentUserSettings.GetCurrentUserPriv(7);
        if (user_auth == false)
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        // All list filling and the credential and year checks run only on the first load.
        // Postbacks rely on view state to keep the lists and panel state.
        if (!Page.IsPostBack)
        {
            // update date and get school year base on session variable is set.
            Load_WiRalvoBex_Prefs();

            // LoadDays runs after Load_WiRalvoBex_Prefs. When FindClosestDayNumber succeeds, its
            // selection replaces the day read from the stored preference.
            LoadDays();

            // Builds a four-digit two-year code from the fall year. For example, 2024 gives 24 and
            // 25, so "2425"; 2099 gives "9900" because of the % 100.
            string year_XXYY = String.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
            string vendorRegisterTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", year_XXYY);
            // Only the enabled row for vendor 5 in the year's Integrations table is read, and only
            // its first row is used below.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlCommand: "SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM "
                + vendorRegisterTable + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";",
                myConnection);

            string _OauthUrl = "";
            string _ApiUrl = "";
            string _ClientKey = "";
            string _ClientSecret = "";

            if (dt.Rows.Count > 0)
            {
                _ApiUrl = dt.Rows[0]["ApiUrl"].ToString();
                _OauthUrl = dt.Rows[0]["OauthUrl"].ToString();
                _ClientKey = dt.Rows[0]["ClientKey"].ToString();
                _ClientSecret = dt.Rows[0]["ClientSecret"].ToString();
            }

            // Any empty credential stops sending. This includes the case where no enabled vendor
            // row was found, because all four values then keep their "" start value.
            if (_ApiUrl == "" || _OauthUrl == "" || _ClientKey == "" || _ClientSecret == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else if (schoolSpecsYear < 2024)
            {
                lbl_ralvobex_settings_note.Text = "Attendance is not reported Prior to the 2024-25 school year.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }

            // This is an unboxing cast, so the session value must be stored as a short; an int
            // stored there throws InvalidCastException.
            short numOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // We start with 1 because building array index starts at 0, and the first building is not a real building.
            for (short a = 1; a < numOfBuildings; a++)
            {
                // Each item's text is the building name plus " Bldg: " plus its number, and its
                // value is the number alone. That value is the DbBldgNum passed to the workers and
                // used in the settings and log queries.
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(a).lic_Name
                    + " Bldg: " + Lic_Specs.GetABuildingSpecsByIndex(a).lic_Number,
                    Lic_Specs.GetABuildingSpecsByIndex(a).lic_Number));
            }

            //Load the attendance configs from building settings table, so we don't need to dbl-click the checkboxes on the page.
            Load_AttendanceConfigs_from_BuildingSettings();

            // Load_AttendanceConfigs_from_BuildingSettings runs after the list is filled. A
            // DropDownList with items always has one selected, so on a first load it reads the
            // settings of the first listed building.
            LoadRalvoBexEvents(myConnection);

            // load the preference for ReportDetailLevel
            hdn_ralvobexReportingPreference.Value =Common_thread_safe.LoadKeyValueFromPreference(
                    schoolID: 0, schoolBuildingNumber: -1, prefKey: "RalvoBexReportDetailLevel", prefValue: "Summary",
                    myConnection);
        }
    }

    /// <summary>
    /// Builds a fixed one-column table of help text lines, with blank rows as spacers, and binds it
    /// to gv_details.
    /// </summary>
    protected void BuildDetailsList()
    {
        Lic_Specs.CurrentBuildingSpecs();

        DataTable detail_dt = new DataTable();
        DataColumn dtcol;

        dtcol = new DataColumn();
        dtcol.DataType = Type.GetType("System.String");
        dtcol.ColumnName = "Description";
        detail_dt.Columns.Add(dtcol);

        detail_dt.Rows.Add(new object[] { "WISEdata Reporting in ZENRETIX" });
        detail_dt.Rows.Add(new object[] { "" });
        detail_dt.Rows.Add(new object[] { "General Notes:" });
        detail_dt.Rows.Add(new object[] { "WISEdata Reporting is broken up into several groups of resources." });
        detail_dt.Rows.Add(new object[] { "Each resource group will have a page in the WISEdata submenu, for example Update General, Update Student, etc." });
        detail_dt.Rows.Add(new object[] { "" });
        detail_dt.Rows.Add(new object[] { "WISEdata Resource Groups:" });
        detail_dt.Rows.Add(new object[] { "To update general info about your calendar, courses, and staff use Wisconsin - WISEdata Update General." });
        detail_dt.Rows.Add(new object[] { "To update student info use Wisconsin - WISEdata Update Students." });
        detail_dt.Rows.Add(new object[] { "To update parent info use Wisconsin - WISEdata Update Parents." });
        detail_dt.Rows.Add(new object[] { "To update attendance info use Wisconsin - WISEdata Update Attendance." });
        detail_dt.Rows.Add(new object[] { "To update discipline info use Wisconsin - WISEdata Update Discipline." });
        detail_dt.Rows.Add(new object[] { "To update programs such as 504, CTE, Title I, Homeless, and EE info use Wisconsin - WISEdata Update Programs." });
        detail_dt.Rows.Add(new object[] { "To update transcripts info use Wisconsin - WISEdata Update Transcripts." });

        gv_details.DataSource = detail_dt;
        gv_details.DataBind();
    }

    /// <summary>
    /// Binds the newest attendance-related event-log rows for the session's year to
    /// rpt_ralvobex_events and refreshes the export panel. It is used on the first load and again
    /// after each report is built.
    /// </summary>
    protected void LoadRalvoBexEvents(MySqlConnection myConnection)
    {
        // load the attendance related events from the database for this school year
        string table = "RalvoBex_Events";
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Takes characters 2 and 3 of the session year string and prefixes "20". A value such as
        // "2425" gives "25", which becomes the spring year "2025" compared with YearAsOfSpring.
        string year_YY = currentSQLYear.Substring(2, 2);
        string year_CCYY = "20" + year_YY;
        // UpdateDateSort exists because the shown UpdateDate is month-first text, which would not
        // sort in date order. Sorting on the year-first copy puts the newest rows first, and LIMIT
        // keeps at most 1000 of them.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            sqlCommand: "SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, Status, HttpCode, CommentWhenProcessed, UpdateUser" +
                " , Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate" +
                " , Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate" +
                " , Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
                " FROM " + table +
                " WHERE ResourceType IN ('StudentSectionAttendance', 'StudentSchoolAttendance','CalendarDates') " +
                " AND YearAsOfSpring = " + year_CCYY +
                " ORDER BY UpdateDateSort DESC " +
                " LIMIT 1000; ",
                myConnection);

        rpt_ralvobex_events.DataSource = dt;
        rpt_ralvobex_events.DataBind();

        // The explicit Update refreshes the repeater's UpdatePanel during async postbacks as well
        // as full ones.
        update_panel_export_info.Update();
    }

    /// <summary>
    /// Binds the day list for the current building and preselects the day closest to today when one
    /// can be found.
    /// </summary>
    protected void LoadDays()
    {
        // find all the days that match this building
        DataTable dt = PrireTia.Common.LoadDays();

        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataTextField = "DayName";
        lbox_days.DataSource = dt;

        // Today as month/day/year with no leading zeros, for example "3/7/2025", which is the form
        // passed to FindClosestDayNumber.
        string strToday = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        try
        {
            // This selection is set before DataBind, and the list applies it when the items are
            // bound below. If the lookup throws, the catch clears the selection instead.
            lbox_days.SelectedValue = PrireTia.Common.FindClosestDayNumber(strToday, false).ToString();
        }
        catch
        {
            lbox_days.SelectedIndex = -1;
        }

        lbox_days.DataBind();
      
        // The school-attendance button needs at least one day to send. On a first load this value
        // is then overwritten by Load_AttendanceConfigs_from_BuildingSettings.
        btn_ralvobex_send_student_school_attendance_event_bkg.Enabled = (dt.Rows.Count > 0);
    }

    /// <summary>
    /// Enables the school-attendance send button only when the selected building's setting for the
    /// spring year says school-based attendance is on. It runs on first load and whenever the
    /// building list changes.
    /// </summary>
    protected void Load_AttendanceConfigs_from_BuildingSettings()
    {
        short build_schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string year_YY = currentSQLYear.Substring(2, 2);
        string year_CCYY = "20" + year_YY;
        string building_settings_table = "building_settings";
        string schBuildingNumber = ddl_building.SelectedValue;

        // The building number is escaped before it goes into the quoted literal. Both attendance
        // setting names are fetched, but only the school one is looked at below.
        DataTable dt_building_settings = DataAccess.RunSqlQuerywithDataTable
            ("SELECT UserRecordNumber, SettingName " +
            ", Value, Details" +
            " FROM " + building_settings_table +
            " WHERE YearAsOfSpring = " + year_CCYY +
            " AND DbBuildingNumber = '" + MySqlHelper.EscapeString(schBuildingNumber) + "'" +
            " AND SettingName IN ('RalvoBex_Building_StudentSectionAttendance', 'RalvoBex_Building_StudentSchoolAttendance');"
            );

        String Expr_SearchAttendanceBySchool =
            "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";
        // Use the Select method to find all rows matching the filter.
        DataRow[] foundRows_SearchAttendanceBySchool = dt_building_settings.Select(Expr_SearchAttendanceBySchool);
        if (foundRows_SearchAttendanceBySchool.Length != 0)
        {
            // The stored Value is read as an integer first, so "0" means false and any other
            // number means true. A non-numeric value throws, and only the first matching row
            // counts.
            Boolean isSchoolBased = Convert.ToBoolean(Convert.ToInt32(foundRows_SearchAttendanceBySchool[0]["Value"]));
            btn_ralvobex_send_student_school_attendance_event_bkg.Enabled = isSchoolBased;
        }
        else
        {
            //default
            btn_ralvobex_send_student_school_attendance_event_bkg.Enabled = false;
        }
    }
    //
    // BUTTON CLICKS
    //
    protected void btn_ralvobex_send_student_school_attendance_event_bkg_Click(object sender, EventArgs e)
    {
        // This connection is handed to the background worker, which uses it after this request has
        // finished.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // Use session variable for proper year displayed.
        short build_schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_XXYY = String.Format("{0:00}{1:00}", build_schoolYear % 100, (build_schoolYear + 1) % 100);

        string login_user = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        // The state code always comes from building index 0, whatever building is selected.
        string stateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        DormeRel.Sdk.Client.Configuration apiConfiguration = null;
        // RUN THE RALVOBEX SERVICE
        // Send the attendance events in bkg job
        if (ralvobex_wi.UseRalvoBexVersion3(year_XXYY))
        {
            apiConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, year_XXYY,
                mode: ralvobex_wi_configuration.apiModes.dataManagementApi);
        }
        // The configuration is also null when UseRalvoBexVersion3 is false, so older years get the
        // same token alert and nothing is sent.
        if (apiConfiguration is null)
        {
            // The alert is registered for the response to this click, and the early return means
            // no worker is started and no progress polling is signalled.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }

        // set up the thread to run the attendance events
        BackgroundWorker_DoubleProgress workerThread = new BackgroundWorker_DoubleProgress();
        // The worker is kept in session so the static GetProgress and Cancel page methods can find
        // it. A new click replaces any worker stored by an earlier one.
        workerThread.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(school_attendance_worker_The_Task);
        HttpContext.Current.Session["RalvoBexWorkerThread"] = workerThread;
        // execute the thread and pass in the arguments
        workerThread.RunWorker(new object[] {
                myConnection, build_schoolYear, HttpContext.Current.Session,
                apiConfiguration,
                login_user , stateCode,
                cb_do_deletes.Checked,
                ddl_building.SelectedValue, ddl_building.SelectedItem.Text,
                lbox_days.SelectedValue
            });

        // signal Timer1_Tick event to begin checking for worker thread progress
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;
        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;
    }
    /// <summary>
    /// Runs on the worker thread, so it uses only what the click packed into arguments. The indices
    /// below must match that array's order: 0 connection, 1 fall year, 2 session, 3 API
    /// configuration, 4 user, 5 state code, 6 delete flag, 7 building number, 8 building text, 9
    /// day number. Progress goes out through the ref parameters.
    /// </summary>
    private static void school_attendance_worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // get parameters from thread call
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        short build_schoolYear = (short)arguments[1];
        // The session object is passed in because HttpContext.Current is not set on a background
        // thread; results are written through this reference instead.
        HttpSessionState session = (HttpSessionState)arguments[2];
        DormeRel.Sdk.Client.Configuration apiConfiguration = (DormeRel.Sdk.Client.Configuration)arguments[3];
        string login_user = (string)arguments[4];
        string stateCode = arguments[5].ToString();
        bool do_deletes = Convert.ToBoolean(arguments[6]);
        string dbBldgNum = arguments[7].ToString();
        string bldgName = (string)arguments[8];
        string dayNum = arguments[9].ToString();

        string year_XXYY = String.Format("{0:00}{1:00}", build_schoolYear % 100, (build_schoolYear + 1) % 100);

        // The day table is loaded for the worker's own year so the day number picked on the page
        // can be turned into a date string for the report and the log.
        DataTable days_dt = Common_thread_safe.LoadDays(year_XXYY, myConnection); // Default to current Sql Year

        //validate form data
        string day_date = ralvobex_zenretix.GetDateFromDayNumber(dayNum, ref days_dt);

        //
        // First run calendar updates
        //
        // get logging table ready
        DataTable dt_ErrorLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_detail = Reporting.createRalvoBexErrorLogDT();

        String buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", year_XXYY);

        // The calendar step always runs before the attendance step, so calendar dates for the
        // chosen day are sent first.
        try
        {
            if (ralvobex_zenretix.UseRalvoBexVersion3(year_XXYY))
            {

                progressmsg = " Gathering Building information ";
                // We could be building by building or multi-building, so SelectedIndex could be either.
                DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
                    ", IFNULL(b.SchoolId, 0) AS SchoolId , CalendarCodeSuffix , BuildingName " +
                    " FROM " + buildings_table + " b " +
                    " WHERE IFNULL(b.DbBuildingNumber,b.BuildingNumber) = '" + MySqlHelper.EscapeString(dbBldgNum) + "';",
                    myConnection);

                int numOfSchedluesToProcess = dt_buildings.Rows.Count;

                // Calendar event reporting
                DataTable dt_ErrorLog_calendar = Reporting.createRalvoBexErrorLogDT();
                DataTable dt_ErrorLog_calendar_detail = Reporting.createRalvoBexErrorLogDT();

                progressmsg = " Gathering State Descriptors ";
                // The descriptor cache is loaded once here and passed by ref to the attendance
                // send, so it is not reloaded for each building.
                DataTable cache_stateDescriptors_dt = ralvobex_zenretix.LoadDescriptorsCache(year_XXYY, myConnection);

                //Add lines to the summary Reporting table.
                Reporting.addLineToSummary("WISEdata "
                    + build_schoolYear.ToString() + "-" + (build_schoolYear + 1).ToString()
                    + " Update - Student School Attendance Events", ref dt_ErrorLog,
                isBlankRow: false);
                Reporting.addLineToSummary("Building: " + bldgName,
                    ref dt_ErrorLog, isBlankRow: false);
                Reporting.addLineToSummary("Date: " + day_date,
                    ref dt_ErrorLog, isBlankRow: false);

                if (numOfSchedluesToProcess > 0)
                {
                    // send results to RalvoBex
                    for (int i = 0; i < numOfSchedluesToProcess; i++)
                    {
                        progressmsg = " Working on Calendars for  ";
                        // Convert.ToInt16 is used, so building numbers must fit in a short. The
                        // selected number below goes through Convert.ToInt32 and throws if it is
                        // not numeric.
                        int schBldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                        string logicalcal = dt_buildings.Rows[i]["CalendarCodeSuffix"].ToString();
                        int schoolId = Convert.ToInt32(dt_buildings.Rows[i]["SchoolId"]);
                        string schoolName = dt_buildings.Rows[i]["BuildingName"].ToString();
                        // this is used to update the progress message
                        progressmsg = " Working on Calendars for " +
                            schoolName + ": " +
                            schBldgNum.ToString() + " (" + schoolId.ToString() + ")";

                        // Sends calendar dates for this logical building for grade "ALL" and only
                        // the chosen day. Errors are added to dt_ErrorLog_calendar, which is
                        // shared across the loop so all buildings end up in one table.
                        ralvobex_wi.SendOneBuildingCalendarDates(
                            myConnection, schBldgNum,
                            Convert.ToInt32(dbBldgNum), schoolId, logicalcal,
                            do_deleteItem: true,
                            year_XXYY, apiConfiguration,
                            ref dt_ErrorLog_calendar,
                            ref progressmsg, ref progress2,
                            "ALL", Convert.ToInt16(dayNum));

                    }
                    // One calendar event row is logged for the whole selected building after all
                    // of its logical buildings are sent, not one row per logical building.
                    RalvoBexEvents.LogRalvoBexCalendarEvent(myConnection, "UPDATE",
                        "CalendarDates", false, day_date, "All", dbBldgNum,
                        login_user, year_XXYY, "All logical buildings and all grades");

                    dt_ErrorLog_detail.Merge(dt_ErrorLog_calendar);
                }

                // Reaching 50 marks the end of the calendar half; progress2 is reset for the
                // attendance half.
                progress = 50;
                progress2 = 0;

                //
                // Store the datatables with the attendance event Summary and Detail reporting info for easy retrieval at the end
                //
                session["ralvobex_UpdateAttendance_dt_summary"] = dt_ErrorLog;
                session["ralvobex_UpdateAttendance_dt_detail"] = dt_ErrorLog_detail;

                //
                // Next run the attendance updates
                //
                progressmsg = " Working on School Attendance Events. ";
                // The selected building number is passed twice, once as each of two building
                // arguments. Errors from this step go into dt_ErrorLog_calendar_detail, which is
                // then used for logging.
                ralvobex_wi.SendOneBuildingStudentSchoolAttendanceEvents(myConnection, dayNum,
                    dbBldgNum, dbBldgNum, ref cache_stateDescriptors_dt, year_XXYY, apiConfiguration,
                    ref dt_ErrorLog_calendar_detail,
                    ref progressmsg, ref progress2);

                // The event log is written only after the send, so the counts come from this run's
                // detail rows.
                LogThisAttendanceEvent(myConnection, day_date, dayNum, 
                    "StudentSchoolAttendance", dbBldgNum,
                    login_user, year_XXYY, ref dt_ErrorLog_calendar_detail);

                dt_ErrorLog_detail.Merge(dt_ErrorLog_calendar_detail);
                // Session we set earlier with the calendar event reporting.
                session["ralvobex_UpdateAttendance_dt_summary"] = dt_ErrorLog;
                session["ralvobex_UpdateAttendance_dt_detail"] = dt_ErrorLog_detail;

                progress = 100;
                progress2 = 100;
                progressmsg = "Done";
            }
        }
        catch (Exception ex)
        {
            // The exception text is added only to the summary table. If the exception happens
            // before the session writes, the summary holding these lines is not stored under the
            // session keys.
            string errMsg = ex.Message + "<br>" + ex.StackTrace;
            Reporting.addLineToSummary("The following Exception was encountered when sending Calendar Date data to WISEdata: ", ref dt_ErrorLog);
            Reporting.addLineToSummary(errMsg, ref dt_ErrorLog);

            progress = 100;
            progress2 = 100;
            progressmsg = "ERROR: An error has been logged.";
        }
    }
    /// <summary>
    /// Starts the section-attendance job for the selected building and day. The day's date is
    /// worked out here on the request thread and passed to the worker instead of being looked up
    /// there.
    /// </summary>
    protected void btn_ralvobex_send_student_section_attendance_event_bkg_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // Use session variable for proper year displayed.
        short build_schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_XXYY = String.Format("{0:00}{1:00}", build_schoolYear % 100, (build_schoolYear + 1) % 100);

        string login_user = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string dbBldgNum = ddl_building.SelectedValue;

        string dayNum = lbox_days.SelectedValue;

        // validate form data
        DataTable dt = PrireTia.Common.LoadDays();
        // Turns the selected day number into its date string using the current days table. That
        // string is sent as argument 8 for the report header and the log lookups.
        string day_date = ralvobex_zenretix.GetDateFromDayNumber(dayNum, ref dt);

        DormeRel.Sdk.Client.Configuration apiConfiguration = null;
        // RUN THE RALVOBEX SERVICE
        // Send the attendance events in bkg job
        if (ralvobex_zenretix.UseRalvoBexVersion3(year_XXYY))
        {
            apiConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, year_XXYY,
                mode: ralvobex_wi_configuration.apiModes.dataManagementApi);
        }
        if (apiConfiguration is null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }

        // set up the thread to run the attendance events
        BackgroundWorker_DoubleProgress workerThread = new BackgroundWorker_DoubleProgress();
        workerThread.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(StudentSectionAttendanceEvents_worker_The_Task);
        // Session here is the same object as HttpContext.Current.Session. Storing the worker under
        // the shared key is what GetProgress and Cancel read.
        Session["RalvoBexWorkerThread"] = workerThread;
        // execute the thread and pass in the arguments
        workerThread.RunWorker(new object[] {
                myConnection, build_schoolYear, HttpContext.Current.Session,
                apiConfiguration,
                login_user, dbBldgNum, ddl_building.SelectedItem.Text,
                dayNum, day_date
            });

        // signal Timer1_Tick event to begin checking for worker thread progress
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;
        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;
    }
    /// <summary>
    /// Section attendance worker. The argument order must match
    /// btn_ralvobex_send_student_section_attendance_event_bkg_Click. Results are saved under the
    /// NE_ADVISER session keys, not the ralvobex_UpdateAttendance keys that
    /// btn_ralvobex_send_attendance_post_bkg_Click reads.
    /// </summary>
    private static void StudentSectionAttendanceEvents_worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // get parameters from thread call
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        short build_schoolYear = (short)arguments[1];
        HttpSessionState session = (HttpSessionState)arguments[2];
        DormeRel.Sdk.Client.Configuration apiConfiguration = (DormeRel.Sdk.Client.Configuration)arguments[3];
        string login_user = (string)arguments[4];
        string dbBldgNum = (string)arguments[5];
        string bldgName = (string)arguments[6];
        string dayNum = (string)arguments[7];
        string day_date = (string)arguments[8];

        string year_XXYY = String.Format("{0:00}{1:00}", build_schoolYear % 100, (build_schoolYear + 1) % 100);

        //validate form data
        DataTable dt_ErrorLog = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_ErrorLog_detail = Reporting.createRalvoBexErrorLogDT();

        Int16 calendarYear = Convert.ToInt16("20" + year_XXYY.Substring(2, 2));
        string student_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", year_XXYY);
        string buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", year_XXYY);

        try
        {
            if (ralvobex_zenretix.UseRalvoBexVersion3(year_XXYY))
            {

                progressmsg = " Gathering Building information ";
                // We could be building by building or multi-building, so SelectedIndex could be either.
                DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
                    ", IFNULL(b.SchoolId, 0) AS SchoolId , CalendarCodeSuffix , BuildingName " +
                    " FROM " + buildings_table + " b " +
                    " WHERE IFNULL(b.DbBuildingNumber,b.BuildingNumber) = '" + MySqlHelper.EscapeString(dbBldgNum) + "';",
                    myConnection);

                int numOfSchedluesToProcess = dt_buildings.Rows.Count;

                // Calendar event reporting
                DataTable dt_ErrorLog_calendar = Reporting.createRalvoBexErrorLogDT();
                DataTable dt_ErrorLog_calendar_detail = Reporting.createRalvoBexErrorLogDT();

                progressmsg = " Gathering State Descriptors ";
                DataTable cache_stateDescriptors_dt = ralvobex_zenretix.LoadDescriptorsCache(year_XXYY, myConnection);

                //Add lines to the summary Reporting table.
                Reporting.addLineToSummary("ADVISER "
                    + build_schoolYear.ToString() + "-" + (build_schoolYear + 1).ToString()
                    + " Update - Student Section Attendance Events", ref dt_ErrorLog,
                isBlankRow: false);
                Reporting.addLineToSummary("Building: " + bldgName,
                    ref dt_ErrorLog, isBlankRow: false);
                Reporting.addLineToSummary("Date: " + day_date,
                    ref dt_ErrorLog, isBlankRow: false);

                if (numOfSchedluesToProcess > 0)
                {
                    // send results to RalvoBex
                    for (int i = 0; i < numOfSchedluesToProcess; i++)
                    {
                        progressmsg = " Working on Calendars for  ";
                        int schBldgNum = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                        string logicalcal = dt_buildings.Rows[i]["CalendarCodeSuffix"].ToString();
                        int schoolId = Convert.ToInt32(dt_buildings.Rows[i]["SchoolId"]);
                        string schoolName = dt_buildings.Rows[i]["BuildingName"].ToString();
                        // this is used to update the progress message
                        progressmsg = " Working on Calendars for " +
                            schoolName + ": " +
                            schBldgNum.ToString() + " (" + schoolId.ToString() + ")";
                        // Progress2 is reset for each logical building, so the second bar shows
                        // progress within the current building only.
                        progress2 = 0;

                        ralvobex_wi.SendOneBuildingCalendarDates(
                            myConnection, schBldgNum,
                            Convert.ToInt32(dbBldgNum), schoolId, logicalcal,
                            do_deleteItem: true,
                            year_XXYY, apiConfiguration,
                            ref dt_ErrorLog_calendar,
                            ref progressmsg, ref progress2,
                            "ALL", Convert.ToInt16(dayNum));

                    }
                    // Two log calls are made from the same calendar error table: one as a DELETE
                    // of calendar dates and one as a grade-level UPDATE for "ALL".
                    RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "Calendar Dates", prependAdministrator: false,
                        login_user, year_XXYY, dt_ErrorLog_calendar);
                    RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "CalendarDates", prependAdministrator: false,
                        "ALL",                        login_user, year_XXYY, dt_ErrorLog_calendar);
                    dt_ErrorLog_detail.Merge(dt_ErrorLog_calendar);
                }

                progress = 50;
                progress2 = 0;

                //
                // Next run the attendance updates
                //
                progressmsg = " Working on Student Section Attendance Events. ";
                // This logs the section attendance event using dt_ErrorLog_calendar_detail; the
                // counts written come from whatever rows that table holds.
                LogThisAttendanceEvent(myConnection, day_date, dayNum,
                    "StudentSectionAttendance", dbBldgNum,
                    login_user, year_XXYY, ref dt_ErrorLog_calendar_detail);

                dt_ErrorLog_detail.Merge(dt_ErrorLog_calendar_detail);
            }
        }
        catch (Exception ex)
        {
            string errMsg = ex.Message + "<br>" + ex.StackTrace;
            Reporting.addLineToSummary("The following Exception was encountered when sending Calendar Date data to WISEdata: ",
                ref dt_ErrorLog);
            Reporting.addLineToSummary(errMsg, ref dt_ErrorLog);

            progress = 100;
            progress2 = 100;
            progressmsg = "ERROR: An error has been logged.";
        }

        //
        // Store the datatables with the attendance event Summary and Detail reporting info for easy retrieval at the end
        //
        session["NE_ADVISER_SendCalendarItems_dt_summary"] = dt_ErrorLog;
        session["NE_ADVISER_SendCalendarItems_dt_detail"] = dt_ErrorLog_detail;

        progress = 100;
        progress2 = 100;
        progressmsg = "Done";
    }
    /// <summary>
    /// This is a JavaScript to execute async background processes and maintain progress bars for the user
    /// At the end of the background process it can trigger code on the backend
    /// </summary>
    /// <returns></returns>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }
    /// <summary>
    /// Page methods must be static. This one reads the stored worker from the caller's session, so
    /// a send click must have stored one first.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static WI_Ralvobex_Update_Attendance.DoubleProgress GetProgress()
    {
        // The values are copied into a new object on each call, so the caller gets a snapshot and
        // not a live view.
        BackgroundWorker_DoubleProgress tempSession = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        DoubleProgress theProgess = new DoubleProgress
        {
            progress = tempSession.Progress,
            progressmsg = tempSession.ProgressMsg,
            progress2 = tempSession.Progress2
        };
        return theProgess;
    }
    [System.Web.Services.WebMethod]
    public static WI_Ralvobex_Update_Attendance.DoubleProgress Cancel()
    {
        // Asks the stored worker to stop and returns the progress values it holds right after that
        // request.
        BackgroundWorker_DoubleProgress_withCancel tempSession = (BackgroundWorker_DoubleProgress_withCancel)HttpContext.Current.Session["RalvoBexWorkerThread"];
        tempSession.CancelWorker();
        DoubleProgress theProgress = new DoubleProgress
        {
            progress = tempSession.Progress,
            progressmsg = tempSession.ProgressMsg,
            progress2 = tempSession.Progress2
        };
        return theProgress;
    }
    /// <summary>
    /// Binds event-log rows through RalvoBexEvents.LoadRalvoBexEvents instead of a direct query.
    /// The "1=1" condition adds no filter, and records start at 0 with at most 1000 returned.
    /// </summary>
    protected void BindRalvoBexEvents(MySqlConnection myConnection)
    {
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        rpt_ralvobex_events.DataSource = RalvoBexEvents.LoadRalvoBexEvents(myConnection, currentSQLYear
            , sqlWHEREconditions: " 1=1 ", startRecordNum: 0, maxRecords: 1000);
        rpt_ralvobex_events.DataBind();
        update_panel_export_info.Update();
    }
    //
    //
    protected void btn_ralvobex_send_attendance_post_bkg_Click(object sender, EventArgs e)
    {
        // get logging table ready
        DataTable dt_ErrorLog = (DataTable)HttpContext.Current.Session["ralvobex_UpdateAttendance_dt_summary"];
        DataTable dt_ErrorLog_detail = (DataTable)HttpContext.Current.Session["ralvobex_UpdateAttendance_dt_detail"];

        DataSet dataForPdf = new DataSet();

        // Use session variable for proper year displayed.
        short build_schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_XXYY = String.Format("{0:00}{1:00}", build_schoolYear % 100, (build_schoolYear + 1) % 100);
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // append extra info from stored procedures
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
                                                                 ref dt_ErrorLog_detail, ref dt_ErrorLog, ref dataForPdf, year_XXYY,
                                                                 "Send");
        // Storing the DataSet in view state lets the print click, a later full postback, build the
        // PDF without running the job again.
        ds_pdfData = dataForPdf;

        // write everything to screen
        rpt_summary.DataSource = dt_ErrorLog;
        rpt_summary.DataBind();

        lbl_details.Visible = true;

        rpt_details.Visible = true;
        rpt_details.DataSource = dt_ErrorLog_detail;
        rpt_details.DataBind();

        // Swaps the send controls for the summary panel; the cancel-summary click swaps them back.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents(myConnection);

        // Both UpdatePanels are refreshed explicitly so the new summary and the swapped panels
        // show after an async postback.
        update_panel_student.Update();
        up_Main.Update();
    }
    /// <summary>
    /// This code logs an ralvobex event that was run manually by the user. This is specific to Attendance events updated nightly.
    /// </summary>
    /// <param name="myConnection"></param>
    /// <param name="day_date"></param>
    /// <param name="dayNum"></param>
    /// <param name="resource_type"></param>
    /// <param name="dbBldgNum"></param>
    /// <param name="login_user"></param>
    /// <param name="yearXXYY"></param>
    /// <param name="dt_detail"></param>
    protected static void LogThisAttendanceEvent(MySqlConnection myConnection, string day_date, string dayNum,
            string resource_type, string dbBldgNum, string login_user, string yearXXYY, ref DataTable dt_detail)
    {
        //Logging happening in the stored procedure passing an NumOfErrors variable. That could be zero or a positive number if there were errors
        int ralvobex_errorsLogged = 0;
        int ralvobex_recordsLogged = 0;

        string ralvobex_errorDetailLogged = "";
        for (int e = 0; e < dt_detail.Rows.Count; e++)
        {
            //
            // this is the column indexer
            //

            string error_code = dt_detail.Rows[e]["ERROR_CODE"].ToString();
            string resource_type_error = dt_detail.Rows[e]["RESOURCE_TYPE"].ToString();
            string api_action = dt_detail.Rows[e]["API_ACTION"].ToString();
            string error_msg = dt_detail.Rows[e]["ERROR"].ToString();
            // The student-related text is placed before the general error, so two rows with the
            // same error for different students give different messages.
            error_msg = dt_detail.Rows[e]["ERROR_STU"].ToString() + error_msg;

            if (PrinoTec.RalvoBexEvents.IsNightlyAttendanceRelatedError(error_code: error_code, attendanceRelated_resourceType: resource_type_error))
            {
                // Contains is a substring test, so a message that appears inside an earlier,
                // longer one is treated as already seen. Example: messages "A", "A", "B" give an
                // error count of 2 and detail "A;  B;  ", and the second "A" can add one record.
                if (!ralvobex_errorDetailLogged.Contains(error_msg))
                {
                    ralvobex_errorDetailLogged = ralvobex_errorDetailLogged + error_msg + ";  ";
                    ++ralvobex_errorsLogged;
                }
                else
                {
                    // The record check uses the resource_type argument of this method, not the
                    // row's own RESOURCE_TYPE.
                    if (PrinoTec.RalvoBexEvents.IsNightlyAttendanceRelatedRecord(
                        error_code, resource_type, api_action))
                    {
                        ++ralvobex_recordsLogged;
                    }
                }
            }
        }
        string comment;
        if (ralvobex_errorsLogged > 0)
        {
            comment = "Record Count: " + ralvobex_recordsLogged.ToString() + "  Error count: " +
                ralvobex_errorsLogged.ToString() + "  Error Detail: " + ralvobex_errorDetailLogged;
        }
        else
        {
            comment = "Record Count: " + ralvobex_recordsLogged.ToString() + "  Error count: " +
                ralvobex_errorsLogged.ToString();
        }

        // Trimming to 65531 characters plus "..." gives 65534 characters, which fits the 65535
        // size set for @comment in FindAndUpdateLoggedEntry.
        if (comment.Length > 65535)
        {
            comment = comment.Substring(0, 65531) + "...";
        }

        // A new event row is added only when no open row exists for this date, resource type and
        // building; otherwise the open rows are updated with the new comment.
        if (!FindAndUpdateLoggedEntry(myConnection, day_date, resource_type, comment,
            ralvobex_errorsLogged, dbBldgNum, login_user, yearXXYY))
        {
            RalvoBexEvents.LogRalvoBexBuildingAttendanceEvent(myConnection, "UPDATE",
                resource_type, prependAdministrator: false, day_date,
                dbBldgNum, login_user, yearXXYY, dt_detail);
        }
    }

    /// <summary>
    /// Looks to see if there is an entry already logged for this RalvoBex resource, building and date that is not yet processed.
    /// If so, it updates the existing row of data rather than adding a new one.
    /// </summary>
    /// <param name="myConnection"></param>
    /// <param name="day_date"></param>
    /// <param name="resource_type"></param>
    /// <param name="comment"></param>
    /// <param name="error_ct"></param>
    /// <param name="dbBldgNum"></param>
    /// <param name="login_user"></param>
    /// <param name="yearXXYY"></param>
    /// <returns></returns>
    protected static Boolean FindAndUpdateLoggedEntry(MySqlConnection myConnection, string day_date, string resource_type,
        string comment, int error_ct, string dbBldgNum, string login_user, string yearXXYY)
    {
        // The spring year is derived from the first two digits of the year code: "2425" gives fall
        // 2024, so rows with YearAsOfSpring 2025 are matched.
        string table = "RalvoBex_Events";
        Boolean found = false;
        short fallYear = short.Parse("20" + yearXXYY.Substring(0, 2));
        // needed to translate day_date to MySQL-style formatted date string to do comparison.
        day_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(day_date);

        // Rows with status 'P' are left out, so once an entry is marked processed, a later run for
        // the same date adds a new row instead of changing it.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable
            (sqlCommand: "SELECT ralvobex.AutoSequenceID " +
            " FROM " + table + " ralvobex " +
            " WHERE ralvobex.YearAsOfSpring=" + (fallYear + 1).ToString() + " " +
            " AND DATE(ralvobex.AttendanceDate) = '" + day_date + "' " +
            " AND ralvobex.ResourceType = '" + resource_type + "' " +
            " AND ralvobex.Status != 'P' " +
            " AND ralvobex.BuildingNumber = '" + MySqlHelper.EscapeString(dbBldgNum) + "';",
            myConnection);

        // Every matching open row gets the same status and comment. The status is "E" when any
        // error was counted and "P" otherwise.
        if (dt.Rows.Count >= 1)
        {
            // update it
            string sqlUpdate = "UPDATE " + table + " SET " +
                " Status= @status" +
                " ,CommentWhenProcessed= @comment" +
                " ,UpdateDate=NOW() " +
                " WHERE AutoSequenceID = @AutoSequenceID ;";

            found = true;
            for (int c = 0; c < dt.Rows.Count; c++)
            {
                string new_status = error_ct > 0 ? "E" : "P";

                string AutoSequenceID = dt.Rows[c]["AutoSequenceID"].ToString();

                MySqlCommand myCommand = new MySqlCommand(sqlUpdate);
                // The parameters are indexed in the order they were added: 0 is status, 1 is
                // comment and 2 is the row id.
                myCommand.Parameters.AddWithValue("@status", new_status); myCommand.Parameters[0].DbType = DbType.String;
                myCommand.Parameters.AddWithValue("@comment", comment); myCommand.Parameters[1].DbType = DbType.String;
                myCommand.Parameters[1].Size = 65535;
                myCommand.Parameters.AddWithValue("@AutoSequenceID", AutoSequenceID); myCommand.Parameters[2].DbType = DbType.VarNumeric;

                DataAccess_thread_safe.SendMySQLCommand(myCommand, myConnection);
            }
        }

        // True means at least one row was updated, which tells LogThisAttendanceEvent not to add a
        // new entry.
        return found;
    }
    /// <summary>
    /// Returns to the send controls and drops the stored PDF data, so a print click after this
    /// finds no data.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        // Make the edit controls visible
        pnl_controls.Visible = true;
        // hide the summary info since there is nothing to report this time
        pnl_summary.Visible = false;
        // wipe the detail report
        ds_pdfData = null;
    }
    /// <summary>
    /// Reloads the building's school-attendance setting so the send button's state follows the
    /// newly selected building.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        Load_AttendanceConfigs_from_BuildingSettings();
    }
    
    /// <summary>
    /// The report uses the name of building index 0 and the session's fall year. Which PDF is built
    /// depends on the stored detail level.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        // Use session variable for proper year displayed.
        short build_schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Data is checked before the detail level, so a missing report always gives the "No data"
        // alert.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint",
                "<script language='javascript'>alert('No data found to print'); </script>",
                false);
            return;
        }

        string title = "WISEdata_Update_Attendance_";
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text,
                                     Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                                     build_schoolYear, title + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text,
                                      Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                                      build_schoolYear, title + "Summary_Report");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet",
                "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>",
                false);
        }
    }

    protected void Load_WiRalvoBex_Prefs()
    {
        // Pull these from student_preferences system table
        // this is using the next schoolSpecsYear as determined by this session variable.
        try
        {
            // The preference key is tied to the year after schoolSpecsYear. Save_WiRalvoBex_Prefs uses
            // the same +1 so the value it writes is read back here. A stored day that is not in
            // the list throws and falls back to no selection.
            lbox_days.SelectedValue = PrireTia.Common.LoadPreference(
                Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, // Preferences prepended with year are displayed for their Summer year
                "RalvoBex_DayNumber", "1");
        }
        catch
        {
            // Clearing the selection leaves no day chosen, so a later LoadDays selection or the
            // user's choice decides the day.
            lbox_days.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// Writes the selected day number under the same year-plus-one key that Load_WiRalvoBex_Prefs
    /// reads.
    /// </summary>
    protected void Save_WiRalvoBex_Prefs()
    {
        // Save these to the student_preferences system table
        // this is using the next schoolSpecsYear as determined by this session variable.
        PrireTia.Common.SavePreference(
            Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, //Pass in the year prefix to save in the preference key
            "RalvoBex_DayNumber", lbox_days.SelectedValue);
    }
    /// <summary>
    /// The resource type, JSON sent and time stamp columns show only when the detail level is
    /// exactly "Detail"; "Summary" or any other value hides them for each item.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ((Control)e.Item.FindControl("col_resource_type")).Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        ((Control)e.Item.FindControl("col_json_sent")).Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        ((Control)e.Item.FindControl("col_time_stamp")).Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
    }
}
