/*
 * An ASP.NET page that lets a user with the right privilege delete calendar date records from the
 * RalvoBex service for the session's school year, either all of them or only those with one
 * calendar code picked from the grade dropdown. The first load checks access, Nebraska
 * certification and the RalvoBex integration settings, then fills the grade list and the log of
 * past calendar date events. The background button starts a BackgroundWorker_DoubleProgress that
 * runs worker_The_Task and keeps it in session, so the static GetProgress page method can report
 * its progress while it runs. The worker leaves summary and detail tables in session, and the post
 * button turns them into the report shown on the summary panel. The post button also builds a
 * report dataset kept in ViewState, which the print button later renders as PDF or JSON, so the
 * steps must run in the order start, post, print.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Extensions.Common.Query;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.ResourceModels;
using GarlaVik;
using PrireTia;
using GalmeNia;
using PrireTiaControls;
using TelmeLio;
using SolviVex;
using PrinoTec;
using IxteZa;
using ZENRETIXGoogle;
using DalmeVia;
using ZENRETIXUsersAccess;
using ZENRETIXUtility;
using MySql.Data.MySqlClient;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Telerik.Web.UI;

public partial class NE_ADVISER_Delete_CalendarDates : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(btn_summary_cancel); // assure that ScriptManger does not suppress postback for updatepanel controls
        // Print is registered as well, so its click also does a full postback instead of an async
        // partial update.
        sm.RegisterPostBackControl(btn_summary_print);

        // Raise the timeout from 5 min (300 sec) to 15 minutes.
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        // The preference is parsed with Convert.ToInt32, so a stored value that is not a whole
        // number throws here instead of falling back to the default.
        int timeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", conn));
        sm.AsyncPostBackTimeout = timeout;

        // Verify that user has access to this page
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            // Response.Redirect with only a URL ends the response, so the rest of Page_Load does
            // not run for users without the privilege.
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        #region Page Load
        // The setup runs only on the first request, because the controls keep their items and
        // visibility through ViewState. LoadGradeLevels appends items, so running it on every
        // postback would duplicate the dropdown entries.
        if (!IsPostBack)
        {
            short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Exactly one of the two panels is shown: the precertification notice when the year is
            // not certified, the controls when it is.
            pnl_nebraska_precertification.Visible = !Certification.IsNebraskaCertified(currentSchoolYear);
            pnl_controls.Visible = Certification.IsNebraskaCertified(currentSchoolYear);
            // make sure we are set up to run
            string schoolYear = string.Format("{0:00}{1:00}", currentSchoolYear % 100, (currentSchoolYear + 1) % 100);
            string integrationTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", schoolYear);
            // Vendor ID 5 selects the RalvoBex integration row.
            int currentSchoolYearRalvoBex = 5;
            DataTable dt_ralvobex = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrationTablename + " WHERE IsEnabled=1 AND VendorID=" + currentSchoolYearRalvoBex.ToString() + ";", conn);
            string oAuthUrl = "";
            string apiUrl = "";
            string apiKey = "";
            string apiSecret = "";
            // No enabled row leaves all four values empty, which leads to the settings note below.
            if (dt_ralvobex.Rows.Count > 0)
            {
                apiUrl = dt_ralvobex.Rows[0]["ApiUrl"].ToString();
                oAuthUrl = dt_ralvobex.Rows[0]["OauthUrl"].ToString();
                apiKey = dt_ralvobex.Rows[0]["ClientKey"].ToString();
                apiSecret = dt_ralvobex.Rows[0]["ClientSecret"].ToString();
            }
            // If any one of the four settings is blank, the controls are hidden even for a
            // certified year, and the note tells the user where to set them.
            if (apiUrl == "" || oAuthUrl == "" || apiKey == "" || apiSecret == "")
            {
                lbl_update_calendar_dates_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }
            LoadGradeLevels();
            // always load the RalvoBex Event list at  page load
            LoadRalvoBexEvents();

            // Kept in a hidden field so the detail level survives postbacks; the repeater binding
            // and the print handler both read it from here.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", conn);
        }
        #endregion


    }

    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        // Returns from the summary view to the controls without running anything.
        pnl_summary.Visible = false;
        //  Clean up dataset here!
        ds_pdfData = null;
    }

    protected void btn_adviser_update_calendar_dates_Click(object sender, EventArgs e)
    {/* for testing non-background working only */ }

    protected void btn_adviser_update_calendar_dates_bkg_Click(object sender, EventArgs e)
    {// kick-off background process
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        // Reads the same session year that Page_Load uses and hands it to the worker, which
        // derives the table-name year string the same way.
        short nextSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string schoolYear = string.Format("{0:00}{1:00}", nextSchoolYear % 100, (nextSchoolYear + 1) % 100);
        string currentUserName = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        // "A" is the All Grades entry; the worker treats it as no calendar code filter.
        string gradeLevel = ddl_grade_level.SelectedValue;
        RestClient ralvobex_client = null;  // auth is now handled by RalvoBex Sdk
        Configuration openApi_config = null;
        if (ralvobex_zenretix.UseRalvoBexVersion3(schoolYear))
        {
            // The OpenAPI configuration is only requested for years that use RalvoBex version 3.
            openApi_config = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }
        // ralvobex_client is always null here, so the run can only start when a version 3 OpenAPI
        // configuration was obtained. Otherwise an alert is shown and no worker is created.
        if ((ralvobex_client == null) && (openApi_config == null))
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // The worker is stored in session before RunWorker so GetProgress can find it as soon as
        // the client starts polling.
        BackgroundWorker_DoubleProgress WorkerThread = new BackgroundWorker_DoubleProgress();
        WorkerThread.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        Session["RalvoBexWorkerThread"] = WorkerThread;
        // The argument order here must match the index casts at the top of worker_The_Task
        // (connection, year, session, client, config, user, grade).
        WorkerThread.RunWorker(conn, nextSchoolYear, HttpContext.Current.Session, ralvobex_client, openApi_config, currentUserName, gradeLevel);

        hdn_check_progress.Value = "1";
        // Both bars restart at 0 of 100 because the worker reports percentages.
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;
        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;
    }

    /// <summary>
    /// Runs off the request thread, so it cannot touch page controls. It gets everything through
    /// arguments and publishes its state only through the ref progress values and the session
    /// object it was given.
    /// </summary>
    static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        MySqlConnection conn = (MySqlConnection)arguments[0];
        short nextSchoolYear = (short)arguments[1];
        HttpSessionState sessionState = (HttpSessionState)arguments[2];
        RestClient ralvobex_client = (RestClient)arguments[3];
        Configuration openApi_config = (Configuration)arguments[4];
        string currentUserName = (string)arguments[5];
        string gradeLevel = (string)arguments[6];
        string schoolYear = string.Format("{0:00}{1:00}", nextSchoolYear % 100, (nextSchoolYear + 1) % 100);

        #region Background Processing
        int tempHoldToEnsureWeCanStillSeeCountDuringWork;


        // The chained assignment resets the held count and both progress values to 0 at the start
        // of a run.
        tempHoldToEnsureWeCanStillSeeCountDuringWork = progress2 = progress = 0;

        // Both tables share the error-log layout: the summary gets a header line here, and the
        // detail table collects the rows that the query, delete and log calls add through ref.
        DataTable dt_summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail = Reporting.createRalvoBexErrorLogDT();

        // select the correct API path
        if (ralvobex_zenretix.UseRalvoBexVersion3(schoolYear))
        {
            Reporting.addLineToSummary(@"ADVISER Delete Calendar Dates", ref dt_summary, true);

            string staticBuildingsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", schoolYear);

            progressmsg = "Delete Calendar Dates";
            string gradeLevelValue = null;
            // For All, gradeLevelValue stays null and no calendar code is passed to the query; any
            // other dropdown value is passed as the calendar code.
            if (gradeLevel != "A") //All
            {
                gradeLevelValue = gradeLevel;
                progressmsg = progressmsg + " - Looking for Calendar Dates with Calendar Code: " + gradeLevelValue;
            }
            #region Calendar Dates

            
            List<RalvoBexCalendarDate> fromRalvoBexOrgCalendarDates = ralvobex_ne.QueryCalendarDates(openApi_config, ref dt_detail, calendarCode: gradeLevelValue);
            progressmsg = progressmsg + " - Found " + fromRalvoBexOrgCalendarDates.Count + @" Records.";
            // The first bar jumps to 50 once the query returns, and the second bar tracks the
            // deletions.
            progress = 50;
            double tt = 0;

            foreach (MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDate peolp in fromRalvoBexOrgCalendarDates)
            {
                if (ralvobex_ne.DeleteOneCalendarDateByReferenceId(peolp.Id, openApi_config, ref dt_detail))
                {
                    // tt counts only deletions that reported success.
                    tt = tt + 1;
                }
                // This is the share of successful deletes over all records found, rounded down.
                // With 4 records and one failure, the last pass gives floor(3 / 4 * 100) = 75, so
                // the bar never reaches 100. The count is at least 1 inside the loop, so the
                // division always has a nonzero divisor.
                progress2 = Convert.ToInt32(System.Math.Floor(Convert.ToDouble(tt) / Convert.ToDouble(fromRalvoBexOrgCalendarDates.Count) * 100));
            }
            //NEEDED IN THE AREA JUST TO LOG THAT THE FUNCTION RAN
            RalvoBexEvents.LogRalvoBexGradeLevelEvent(conn, "DELETE", "CalendarDates", false, gradeLevel, currentUserName, schoolYear, dt_detail);

            #endregion
        }

        else
        {
            // this module only applies to RalvoBex for Nebraska
        }

        // The tables are written on both branches. Outside version 3 the summary has no header
        // line and the detail table stays empty. The post handler reads these keys, so the names
        // must match there.
        sessionState["NE_ADVISER_UpdateCalendarDates_dt_summary"] = dt_summary;
        sessionState["NE_ADVISER_UpdateCalendarDates_dt_detail"] = dt_detail;
        #endregion
    }//Background Thread

    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgress()
    {
        // Returns a snapshot of the worker's two progress values and its message for the client's
        // polling call.
        BackgroundWorker_DoubleProgress WorkerThread = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        return new DoubleProgress()
        {
            progress = WorkerThread.Progress,
            progressmsg = WorkerThread.ProgressMsg,
            progress2 = WorkerThread.Progress2
        };
    }

    /*
     * Load the list of RalvoBex calendar date events for the current year.
     */
    protected void LoadRalvoBexEvents()
    {
        string ralvobex_events_tablename = "RalvoBex_Events";

        // currentSQLYear holds the two-digit year pair; for example "2324" gives "24" and so
        // spring year "2024", which the event log is filtered on.
        string currentSyearDoubleYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string currentSyear = "20" + currentSyearDoubleYear.Substring(2, 2);
        const string rowsLimit = "1000";
        // selection is on spring year now so title is correct for the year picked.
        DataTable dt_ralvobexEvents = DataAccess.RunSqlQuerywithDataTable(@"SELECT " +
            "AutoSequenceID, EventType, ResourceType, YearAsOfSpring, GradeLevel, Status, HttpCode, CommentWhenProcessed, UpdateUser , Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
            " FROM " + ralvobex_events_tablename +
            " WHERE ResourceType = 'CalendarDates' " +
            " AND YearAsOfSpring = " + currentSyear + " " +
            " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType " +
            " LIMIT " + rowsLimit + ";");

        // repeater1 is in update_panel_export_info
        rpt_ralvobex_events.DataSource = dt_ralvobexEvents;
        rpt_ralvobex_events.DataBind();
        // Refreshes the event list's panel so the new rows also appear after an async postback.
        update_panel_export_info.Update();
    }

    protected void btn_adviser_update_calendar_dates_bkg_post_Click(object sender, EventArgs e)
    {   // the submission is complete, show the summary page and then run the Post-Submittal() function
        // These are the tables the worker left in session, so this handler gives a complete report
        // only after the worker has finished.
        DataTable dt_summary = (DataTable)HttpContext.Current.Session["NE_ADVISER_UpdateCalendarDates_dt_summary"];
        DataTable dt_detail = (DataTable)HttpContext.Current.Session["NE_ADVISER_UpdateCalendarDates_dt_detail"];

        DataSet pdfDataSet = new DataSet();
        string sendOrGet = "Send";
        string currSYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Uses the reporting detail level to shape the detail and summary tables in place and to
        // fill pdfDataSet for printing.
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_detail, ref dt_summary, ref pdfDataSet, currSYear, sendOrGet);
        // Saved through the ViewState-backed property so the print click, a later postback, can
        // still use it.
        ds_pdfData = pdfDataSet;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_detail;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        // Update the panel that is showing data form the RalvoBex events
        LoadRalvoBexEvents();
        update_panel_student.Update();
        up_Main.Update();
    }

    protected void LoadGradeLevels()
    {
        // The value "A" means no calendar code filter; every other value is sent to RalvoBex as
        // the calendar code.
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("All Grades", "A"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade KG", "KG"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade KA", "KA"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade KB", "KB"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade KC", "KC"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade KD", "KD"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade EC", "EC"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade HK", "HK"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 1", "01"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 2", "02"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 3", "03"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 4", "04"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 5", "05"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 6", "06"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 7", "07"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 8", "08"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 9", "09"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 10", "10"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 11", "11"));
        ddl_grade_level.Items.Add(new System.Web.UI.WebControls.ListItem("Grade 12", "12"));
        // All Grades is the default selection.
        ddl_grade_level.SelectedIndex = 0;
    }

    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The resource type, JSON sent and time stamp columns appear only when the reporting
        // preference is "Detail".
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }

    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Blocks printing before any run has posted its results, and after cancel has cleared the
        // dataset.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        string filenameBase = "ADVISER_Delete_Calendar_Dates_";

        // Only "Detail", "Summary" and "OnlyJSON" produce output; any other preference value shows
        // an alert asking the user to set it.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolyear, filenameBase + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolyear, filenameBase + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolyear, filenameBase);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }

    /// <summary>
    /// Backs the report dataset with ViewState, so it persists across postbacks of this page
    /// without using session. Setting it to null, as cancel does, makes the print handler report
    /// that there is no data.
    /// </summary>
    private DataSet ds_pdfData
    {
        set
        {
            ViewState["ds_pdfData"] = value;
        }
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }
    }

    /// <summary>
    /// The shape GetProgress returns to the polling client: the first bar value, the status message
    /// and the second bar value.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }


}
