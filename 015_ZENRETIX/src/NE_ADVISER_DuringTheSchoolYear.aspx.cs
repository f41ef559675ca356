/*
 * Runs a WebForms page from which a user sends school-year data to the RalvoBex API, or pulls
 * reference data back from it, with one button per resource type. Each click handler takes the
 * same path. It derives a four-digit year key from the session and obtains an API configuration,
 * stopping with a browser alert if there is none. It then runs one ralvobex_ne operation that
 * fills a details table, logs the event, builds summary and detail tables from the rows, and swaps
 * the button panel for a results panel. The resulting DataSet is kept in ViewState so the print
 * handler can render it on a later postback. On first load, Page_Load, EnableButtons and
 * SetTimeLabels decide which tabs, buttons and timestamps are shown or usable, based on the year
 * and on whether the stored integration credentials are complete.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using System.Data;
using System.Configuration;

using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlTypes;
using System.Web.Services;


using MelbeLix.Sdk;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Model;

public partial class NE_ADVISER_DuringTheSchoolYear : System.Web.UI.Page
{

    #region Page_Load Methods

    /// <summary>
    /// Result object returned by the GetProgress page method. Its members are public fields so the
    /// AJAX serializer writes them into the JSON reply: two progress counters and a status message.
    /// </summary>
    public class DoubleProgress
    {
        /// <summary>
        /// Filled from the worker's Progress, while progress2 and progressmsg take Progress2 and
        /// ProgressMsg. No other code in this class writes them.
        /// </summary>
        public int progress;
        public int progress2;
        public string progressmsg;
    }

    /// <summary>
    /// Holds the result of the last action between postbacks. It lives in ViewState, so it travels
    /// inside the page's hidden state field and a large result makes every later round trip larger.
    /// Null means there is nothing to print.
    /// </summary>
    private System.Data.DataSet ds_pdfData
    {
        // The cast yields null when the key was never set or was cleared by the cancel handler;
        // btn_summary_print_Click checks for exactly that before printing.
        get { return (System.Data.DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    /// <summary>
    /// Static page method meant to be polled from client script. Because it is static there is no
    /// page instance, so it reaches session state through HttpContext.Current. It requires that
    /// session holds a GarlaVik.BackgroundWorker_DoubleProgress under the key
    /// "RalvoBexWorkerThread"; none of this page's handlers store one, since they all run their
    /// operation inside the postback itself.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        GarlaVik.BackgroundWorker_DoubleProgress worker =
            (GarlaVik.BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];

        // Copies the three values into a fresh object, so only these fields go back to the browser
        // and the worker object itself is never serialized.
        DoubleProgress result = new DoubleProgress();

        result.progress = worker.Progress;
        result.progressmsg = worker.ProgressMsg;
        result.progress2 = worker.Progress2;

        return result;
    }

    /// <summary>
    /// Returns from the results view to the button view. It hides the summary panel and drops the
    /// stored result, so a later print click finds nothing. It also clears the action tag and
    /// reloads the export history so the run that just finished appears in it.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
        // The print handler builds its output file name from this tag, so clearing it keeps a
        // stale action name from leaking into a later file.
        hdn_buttonClicked.Value = "";

        //reload export history table
        MySql.Data.MySqlClient.MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Convert.ToInt16 turns a missing session value into 0, which would make the year key
        // "0001" rather than fail.
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Two-digit start and end years, e.g. session year 2024 gives 24 and 25, formatted as
        // "2425"; 2099 gives "9900" because of the modulo.
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        // A condition that is always true, passed with the same numeric arguments that Page_Load
        // uses, so cancelling shows the history list exactly as the first load did.
        string mySQL = " 1=1 ";
        rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(conn, myYearStr, mySQL, 0, 1000);
        rpt_ralvobex_events.DataBind();
        // Forces the export-history UpdatePanel to re-render in this response, so the newly bound
        // list is sent to the browser.
        update_panel_export_info.Update();

    }

    /// <summary>
    /// Creates default learning modality records for the year. Unlike the API handlers it obtains
    /// no configuration, so there is no token check, and it writes no event log entry. Its result
    /// still goes through the same summary and detail reporting.
    /// </summary>
    protected void btn_create_default_learning_modalities_Click(object sender, EventArgs e)
    {
        // Each handler opens its own connection object and hands the same one to every helper it
        // calls during that click.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);

        // Tag used by btn_summary_print_Click as part of the file name, e.g.
        // "ADVISER_During_the_School_Year_Create_Learning_Modalities_Summary_Report" when the
        // preference is Summary.
        hdn_buttonClicked.Value = "Create_Learning_Modalities_";

        // Summary and details come from the same factory, so both tables share one column layout
        // that the reporting step and both repeaters rely on.
        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Starts empty; ProcessDetailTableForReporting fills it through its ref parameter, and it
        // then becomes the printable result.
        System.Data.DataSet ds_details = new System.Data.DataSet();

        // The heading row is added before the operation runs, so it comes first in the summary
        // table.
        IxteZa.Reporting.addLineToSummary("Create Learning Modalities", ref dt_summary);

        // The operation's results land in dt_details, which is passed by reference and read by the
        // reporting step right after.
        ralvobex_ne.create_default_learning_modalities(myConnection, myYearStr, ref dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        // Stored only after the reporting step has filled it, so a later print click sees the
        // finished set and never a partial one.
        ds_pdfData = ds_details;

        // Both repeaters are bound in the same request that ran the operation, so results appear
        // without a further postback.
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();


        // This action shows the HTML print button and hides the PDF one. Page_Load resets both to
        // the PDF default on every request, and it runs before the click handler, so this setting
        // wins for the response.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        // Hiding the controls panel and showing the summary panel turns the page into its results
        // view until Cancel restores it.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Sends all calendars, the fullest form of the common send pattern: configuration with an
    /// early exit, then the descriptor cache, the operation, the event log, the report build and
    /// the results display.
    /// </summary>
    protected void btn_RalvoBex_send_calendar_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        // Requires a CurrentUserSettings object in session under "currUserObject"; the user name
        // is written into the event log entry.
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // Seed text handed to the operation by reference together with recordsProcessed; this
        // handler does not read either value again.
        string worker_LastMessage = "Send All Calendars: ";

        hdn_buttonClicked.Value = "Send_Calendar_";

        // Builds an API configuration for the data management API from the stored settings of this
        // year key. A null result is treated as failure to obtain an authorization token.
        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        // On failure the handler returns before touching the panels, the repeaters or ds_pdfData,
        // so the page stays in its button view; only hdn_buttonClicked has already changed.
        if (config == null)
        {
            // Every handler registers the alert under the same "NoAuth" key, which is fine because
            // only one click handler runs per postback.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // Load library of *active* Ralvobex descriptor guids
        System.Data.DataTable dt_ralvobex_descriptors = ralvobex_zenretix.LoadDescriptorsCache(myYearStr, myConnection);

        // Created only after the configuration check succeeds, so a failed token costs no table
        // setup, but the descriptor cache above has already been queried.
        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        //records processed
        int recordsProcessed = 0;

        // The summary title here is prefixed with ralvobex_ne.stateDataSystemBrandname, whereas
        // most other send handlers use a fixed "ADVISER" text.
        IxteZa.Reporting.addLineToSummary(ralvobex_ne.stateDataSystemBrandname + " Send - Calendar", ref dt_summary);

        // The descriptor table, the details, the message and the counter are all passed by
        // reference, so any change the operation makes to them stays in these locals.
        ralvobex_ne.SendAllCalendars(myConnection, ref dt_ralvobex_descriptors, myYearStr, config, ref dt_details, ref worker_LastMessage, ref recordsProcessed);
        // The event is logged with the raw detail rows before ProcessDetailTableForReporting works
        // on them, recording what the send itself produced.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Calendar", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        // Replaces any earlier stored result, so only the most recent action can be printed.
        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        // Send actions offer the PDF print button, the same state Page_Load sets by default.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Has no body, so a click only triggers the postback and the per-request work in Page_Load;
    /// the page otherwise stays as it was.
    /// </summary>
    protected void btn_RalvoBex_send_calendar_dates_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Sends all class periods. This operation takes no descriptor table, so the handler loads
    /// none.
    /// </summary>
    protected void btn_RalvoBex_send_class_periods_Click(object sender, EventArgs e)
    {
        // The connection is shared by the configuration lookup, the send and the event log in this
        // handler.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Class_Periods_";

        // The configuration is obtained first; nothing else in this handler runs when it is null.
        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        // Fixed "ADVISER" title; changing it changes the first summary row and the printed report
        // header data.
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Class Periods", ref dt_summary);

        // Class periods need only the connection, the year key, the configuration and the details
        // table.
        ralvobex_ne.SendAllClassPeriods(myConnection, myYearStr, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "ClassPeriods", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all cohorts. It saves the post-graduate checklist preference before the send and
    /// passes the user name to the operation as well as to the log.
    /// </summary>
    protected void btn_RalvoBex_send_cohorts_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Cohorts_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();


        // Saves the current checkbox state as a side effect of this action, using the same year
        // offset that Load_RalvoBex_Prefs reads back.
        Save_RalvoBex_Prefs();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Cohorts", ref dt_summary);

        // The user name comes before the configuration in this call's arguments; SendAllSchools
        // takes them in the other order.
        ralvobex_ne.SendAllCohorts(myConnection, myYearStr, myUserName, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Cohorts", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        // From here on the handler matches the other send handlers: store, bind, choose the PDF
        // button, swap panels.
        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;

        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Sends all course offerings, passing a progress message and a counter by reference the way
    /// the sections and update handlers do.
    /// </summary>
    protected void btn_RalvoBex_send_course_offerings_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // Starting progress text for this operation; the handler never shows or stores it
        // afterwards.
        string worker_LastMessage = "Send All Course Offerings: ";

        int recordsProcessed = 0;

        hdn_buttonClicked.Value = "Send_Course_Offerings_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // Tables are created after the token check, as in the other handlers.
        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Course Offerings", ref dt_summary);

        ralvobex_ne.SendAllCourseOfferings(myConnection, myYearStr, config, ref dt_details, ref worker_LastMessage, ref recordsProcessed);
        // This logger takes dt_details by reference, unlike LogRalvoBexEvent. Any change it makes
        // to the rows is therefore exactly what the reporting step sees next.
        PrinoTec.RalvoBexEvents.LogRalvoBexAllCoursesEvent(myConnection, "UPDATE", "CourseOfferings", false, myUserName, myYearStr, ref dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all grading periods. Here the configuration is checked before the descriptor cache is
    /// loaded, so a failed token skips the cache query altogether.
    /// </summary>
    protected void btn_RalvoBex_send_grading_periods_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Grading_Periods_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Grading Periods", ref dt_summary);

        // Load library of *active* Ralvobex descriptor guids
        System.Data.DataTable dtRalvoBexDescriptor = ralvobex_zenretix.LoadDescriptorsCache(myYearStr, myConnection);

        // Grading periods receive the descriptor table by reference, as the calendar and session
        // sends do.
        ralvobex_ne.SendAllGradingPeriods(myConnection, ref dtRalvoBexDescriptor, myYearStr, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "GradingPeriods", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        // The stored set is what the print handler will render for the "Send_Grading_Periods_"
        // tag.
        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all locations; it needs no descriptor cache or user name beyond the log entry.
    /// </summary>
    protected void btn_RalvoBex_send_locations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Locations_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Locations", ref dt_summary);

        // The result rows for locations are logged under the "Locations" event name.
        ralvobex_ne.SendAllLocations(myConnection, myYearStr, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Locations", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        // Stored right before binding; the order of these two steps does not matter because both
        // read the finished tables.
        ds_pdfData = ds_details;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Sends post-graduate activities. Of the handlers on this page, it is the only one that writes
    /// its own timestamp directly after the run.
    /// </summary>
    protected void btn_RalvoBex_send_post_graduate_activities_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Post_Graduate_Activities_";

        // Load library of *active* Ralvobex descriptor guids
        System.Data.DataTable dtRalvoBexDescriptor = ralvobex_zenretix.LoadDescriptorsCache(myYearStr, myConnection);

        // The descriptor cache is loaded before this check, so it is queried even when the token
        // cannot be obtained.
        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Post Graduate Activities", ref dt_summary);
                
        // Post-graduate activities use the descriptor table passed by reference.
        ralvobex_ne.SendAllPostGraduateActivities(myConnection, ref dtRalvoBexDescriptor, myYearStr, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "PostGraduateActivities", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        // After the panels swap, UpdateTimeStamp stores a timestamp keyed by the label's control
        // ID. SetTimeLabels then reads it back by the same ID, so the label shows this run.
        pnl_summary.Visible = true;

        //save posted info
        ralvobex_zenretix.UpdateTimeStamp(myYear, lbl_RalvoBex_send_post_graduate_activities_timestamp.ID, myConnection);

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all schools for the CRDC tab. Like the cohort handlers it saves the checklist
    /// preference first, and it logs the result under the "Schools" event name.
    /// </summary>
    protected void btn_RalvoBex_send_schools_crdc_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Schools_CRDC_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        // Saved before the send, so the stored checkbox state reflects the page at the moment of
        // this click.
        Save_RalvoBex_Prefs();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Schools (CRDC)", ref dt_summary);

        // Configuration precedes the user name in this call, the reverse of SendAllCohorts;
        // swapping them would not compile only if the types differ.
        ralvobex_ne.SendAllSchools(myConnection, myYearStr, config, myUserName, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Schools", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Sends all sections with a progress message and counter passed by reference, like the course
    /// offerings handler.
    /// </summary>
    protected void btn_RalvoBex_send_sections_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The four-digit key derived here also selects per-year tables inside the helpers.
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string worker_LastMessage = "Send All Sections: ";

        int recordsProcessed = 0;

        hdn_buttonClicked.Value = "Send_Sections_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Sections", ref dt_summary);
        // The summary heading and the send follow each other directly; the heading row is still
        // added first.
        ralvobex_ne.SendAllSections(myConnection, myYearStr, config, ref dt_details, ref worker_LastMessage, ref recordsProcessed);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Sections", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Sends all sessions. It logs through LogRalvoBexSessionEvent instead of LogRalvoBexEvent, and
    /// it loads the descriptor cache before the token check.
    /// </summary>
    protected void btn_RalvoBex_send_sessions_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Sessions_";

        // Load library of *active* Ralvobex descriptor guids
        System.Data.DataTable dtRalvoBexDescriptor = ralvobex_zenretix.LoadDescriptorsCache(myYearStr, myConnection);

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Sessions", ref dt_summary);

        // Sessions receive the descriptor table by reference.
        ralvobex_ne.SendAllSessions(myConnection, ref dtRalvoBexDescriptor, myYearStr, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexSessionEvent(myConnection, "UPDATE", "Sessions", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        // Result kept for printing under the "Send_Sessions_" tag.
        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Sends staff cohort associations. It saves the checklist preference first; its summary title
    /// says "Update" while the event is logged as "UPDATE" like the other sends.
    /// </summary>
    protected void btn_RalvoBex_send_staff_cohort_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Staff_Cohort_Associations_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();


        Save_RalvoBex_Prefs();

        IxteZa.Reporting.addLineToSummary("ADVISER Update - Staff Cohort Associations", ref dt_summary);

        // Takes the user name before the configuration, matching SendAllCohorts.
        ralvobex_ne.SendAllStaffCohortAssociations(myConnection, myYearStr, myUserName, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffCohortAssociations", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Runs a delete step and then a send step for staff education organization assignment
    /// associations. Both append to one detail table, which is logged once as "UPDATE".
    /// </summary>
    protected void btn_RalvoBex_send_staff_ed_org_assignment_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Assignment_Associations_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff Education Organization Assignment Associations", ref dt_summary);

        // The delete runs first and takes only the configuration and the details table, no
        // database connection or year key.
        ralvobex_ne.DeleteAllStaffEducationOrganizationAssignmentAssociations(config, ref dt_details);

        // The send adds its rows to the same dt_details after the delete's rows, so the single log
        // entry and the report hold both steps.
        ralvobex_ne.SendAllStaffEducationOrganizationAssignmentAssociations(myConnection, myYearStr, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffEdOrgAssignmentAssociations", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Deletes and then resends staff education organization contact associations. Each step is
    /// logged separately, as DELETE and then UPDATE, and both result tables are merged for one
    /// combined report.
    /// </summary>
    protected void btn_RalvoBex_send_staff_ed_org_contact_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Contact_Associations_";

        // Load library of *active* Ralvobex descriptor guids
        System.Data.DataTable dtRalvoBexDescriptor = ralvobex_zenretix.LoadDescriptorsCache(myYearStr, myConnection);

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Separate tables per step let each log entry hold only its own rows, while dt_details
        // becomes the merged view used for reporting and printing.
        System.Data.DataTable dt_details_deleted_contacts = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details_sent_contacts = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary(ralvobex_ne.stateDataSystemBrandname + " Send - Staff Education Organization Contact Associations", ref dt_summary);

        // The delete takes only the configuration; its rows are logged immediately under "DELETE".
        ralvobex_ne.DeleteAllStaffEducationOrganizationContactAssociations(config, ref dt_details_deleted_contacts);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffEdOrgContactAssociations", false, myUserName, myYearStr, dt_details_deleted_contacts);

        // The send uses the descriptor table loaded before the token check.
        ralvobex_ne.SendAllStaffEducationOrganizationContactAssociations(myConnection, ref dtRalvoBexDescriptor, myYearStr, config, ref dt_details_sent_contacts);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffEdOrgContactAssociations", false, myUserName, myYearStr, dt_details_sent_contacts);

        // Deletion rows are merged first, then send rows. All three tables come from the same
        // factory, so their columns line up for Merge.
        dt_details.Merge(dt_details_deleted_contacts);
        dt_details.Merge(dt_details_sent_contacts);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Sends staff school associations, with the descriptor cache loaded before the token check.
    /// </summary>
    protected void btn_RalvoBex_send_staff_school_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Staff_School_Associations_";

        // Load library of *active* Ralvobex descriptor guids
        System.Data.DataTable dtRalvoBexDescriptor = ralvobex_zenretix.LoadDescriptorsCache(myYearStr, myConnection);

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff School Associations", ref dt_summary);
        // The operation uses the descriptor table by reference; the event is logged as
        // "StaffSchoolAssociations".
        ralvobex_ne.SendAllStaffSchoolAssociations(myConnection, ref dtRalvoBexDescriptor, myYearStr, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffSchoolAssociations", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Sends staff section associations. Here the token check comes first and the descriptor cache
    /// is loaded only after it succeeds.
    /// </summary>
    protected void btn_RalvoBex_send_staff_section_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Staff_Section_Associations_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // Load library of *active* Ralvobex descriptor guids
        System.Data.DataTable dtRalvoBexDescriptor = ralvobex_zenretix.LoadDescriptorsCache(myYearStr, myConnection);

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff Section Associations", ref dt_summary);

        // Section associations receive the descriptor table by reference.
        ralvobex_ne.SendAllStaffSectionAssociations(myConnection, ref dtRalvoBexDescriptor, myYearStr, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffSectionAssociations", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Sends student cohort associations after saving the checklist preference, passing the user
    /// name to the operation.
    /// </summary>
    protected void btn_RalvoBex_send_student_cohort_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Student_Cohort_Associations_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        Save_RalvoBex_Prefs();

        IxteZa.Reporting.addLineToSummary("ADVISER Update - Student Cohort Associations", ref dt_summary);

        // Argument order matches the other cohort sends: user name, then configuration.
        ralvobex_ne.SendAllStudentCohortAssociations(myConnection, myYearStr, myUserName, config, ref dt_details);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StudentCohortAssociations", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Send");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Pulls course data from the API, logs it as "RalvoBexCoursesTableFromAPI" and reports it as
    /// "Receive" rather than "Send".
    /// </summary>
    protected void btn_RalvoBex_update_all_courses_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string worker_LastMessage = "Update All Courses: ";

        int recordsProcessed = 0;

        hdn_buttonClicked.Value = "Update_All_Courses_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        // Overwrites the seed text before descriptors load, so the update starts from this message
        // rather than the one set above.
        worker_LastMessage = "Update All Courses: Gathering Descriptors.";

        // Load library of *active* Ralvobex descriptor guids
        System.Data.DataTable dtRalvoBexDescriptor = ralvobex_zenretix.LoadDescriptorsCache(myYearStr, myConnection);

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref dt_summary);

        // Years 2025 and later use UpdateAllCourses and earlier years use UpdateAllCourses_v6.
        // E.g. session year 2024 with key "2425" takes the _v6 path, and 2025 with "2526" takes
        // the other.
        if (myYear >= 2025)
        {
            // Both branches take the same arguments, including the descriptor table, the message
            // and the counter by reference.
            ralvobex_ne.UpdateAllCourses(myConnection, myYearStr, config, ref dtRalvoBexDescriptor, ref dt_details, ref worker_LastMessage, ref recordsProcessed);
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "RalvoBexCoursesTableFromAPI", false, myUserName, myYearStr, dt_details);
        }
        else
        {
            // This section uses an older version of the api
            ralvobex_ne.UpdateAllCourses_v6(myConnection, myYearStr, config, ref dtRalvoBexDescriptor, ref dt_details, ref worker_LastMessage, ref recordsProcessed);
            // Both branches log under the same event name, so the history does not show which path
            // ran.
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "RalvoBexCoursesTableFromAPI", false, myUserName, myYearStr, dt_details);
        }

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Receive");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        // Receive actions show the HTML print button and hide the PDF one, overriding the
        // Page_Load default.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();
    }

    /// <summary>
    /// Pulls descriptors from the API, logs them as "RalvoBexDescriptorsFromAPI" and reports them
    /// as "Receive". Unlike the other update handlers, its progress message starts empty.
    /// </summary>
    protected void btn_RalvoBex_update_all_descriptors_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string worker_LastMessage = "";

        int recordsProcessed = 0;

        hdn_buttonClicked.Value = "Update_All_Descriptors_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Descriptors", ref dt_summary);
        // No descriptor cache is loaded first, since this operation is the one that gathers
        // descriptors.
        ralvobex_ne.UpdateAllDescriptors(myConnection, myYearStr, config, ref dt_details, ref worker_LastMessage, ref recordsProcessed);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "RalvoBexDescriptorsFromAPI", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Receive");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Pulls local education agencies from the API, logging them as "LEAsTableFromAPI" and
    /// reporting them as "Receive".
    /// </summary>
    protected void btn_RalvoBex_update_all_local_education_agencies_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string worker_LastMessage = "Update All Local Education Agencies: ";

        int recordsProcessed = 0;

        hdn_buttonClicked.Value = "Update_All_Local_Education_Agencies_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All LEAs", ref dt_summary);

        // The message and counter are passed by reference and not read again by this handler.
        ralvobex_ne.UpdateAllLocalEducationAgencies(myConnection, myYearStr, config, ref dt_details, ref worker_LastMessage, ref recordsProcessed);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "LEAsTableFromAPI", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Receive");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }

    /// <summary>
    /// Pulls schools from the API, logging them as "SchoolsTableFromAPI" and reporting them as
    /// "Receive".
    /// </summary>
    protected void btn_RalvoBex_update_all_schools_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string worker_LastMessage = "Update All Schools: ";

        int recordsProcessed = 0;

        hdn_buttonClicked.Value = "Update_All_Schools_";

        MelbeLix.Sdk.Client.Configuration config = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, myYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        System.Data.DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataSet ds_details = new System.Data.DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Schools", ref dt_summary);

        // Same call shape as the LEA update: connection, year key, configuration, details, message
        // and counter.
        ralvobex_ne.UpdateAllSchools(myConnection, myYearStr, config, ref dt_details, ref worker_LastMessage, ref recordsProcessed);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "SchoolsTableFromAPI", false, myUserName, myYearStr, dt_details);

        // OK, everything is finished, now build the summary and detail pages
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_details, myYearStr, "Receive");

        ds_pdfData = ds_details;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //set time labels
        SetTimeLabels();

    }


    /// <summary>
    /// Renders the stored result of the last action according to the reporting preference. "Detail"
    /// and "Summary" produce a PDF, "OnlyJSON" produces a JSON file, and any other value produces
    /// an alert.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {

        // The raw session year is used here, not the four-digit key, and it is passed on as an
        // int.
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // There is nothing to print after a cancel, on a freshly loaded page, or when the
        // reporting step left the set without tables.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // E.g. after the sections send with a Detail preference, the name passed on becomes
        // "ADVISER_During_the_School_Year_Send_Sections_Detail_Report".
        string prefix = "ADVISER_During_the_School_Year_" + hdn_buttonClicked.Value;

        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The name argument is taken from Lic_Specs.GetABuildingSpecsByIndex(0), the first
            // entry only.
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, (int)myYear, prefix + "Detail_Report");
            return;
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            // Same arguments as the detail PDF except the method and the "Summary_Report" suffix.
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, (int)myYear, prefix + "Summary_Report");
            return;
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            // The JSON export receives only the prefix, with no suffix, and needs the Session
            // object, unlike the PDF calls.
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, myYear, prefix);
            return;
        }
        // Reached only when the preference matches none of the three exact, case-sensitive values,
        // including when it is empty.
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
    }

    /// <summary>
    /// No body; a click only performs a postback.
    /// </summary>
    protected void btn_wisedata_update_grade_bkg_Click(object sender, EventArgs e)
    {

    }



    /// <summary>
    /// No body; a click only performs a postback.
    /// </summary>
    protected void btn_wisedata_update_grade_bkg_post_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Marked Obsolete, so any code that references it gets a compiler warning; its body is empty.
    /// </summary>
    [Obsolete]
    protected void btn_wisedata_update_grade_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Builds the help text shown in gv_details as a one-column table of strings, chosen by year.
    /// Before 2018 it lists separate resource-group pages; from 2018 on it describes the tab
    /// workflow of this page.
    /// </summary>
    protected void BuildDetailsList()
    {
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // The single "Description" column is the only field the grid can bind to.
        System.Data.DataTable myDT = new DataTable();
        DataColumn myDC = new DataColumn();
        myDC = new DataColumn();
        myDC.DataType = System.Type.GetType("System.String");
        myDC.ColumnName = "Description";
        myDT.Columns.Add(myDC);

        myDT.Rows.Add(new object[] { "ADVISER Reporting in ZENRETIX" });
        // Empty strings become blank spacer lines in the grid.
        myDT.Rows.Add(new object[] { "" });
        myDT.Rows.Add(new object[] { "General Notes:" });

        // E.g. session year 2017 shows the resource-group list, while 2018 and later show the tab
        // instructions.
        if (myYear < 2018)
        {
            myDT.Rows.Add(new object[] { "ADVISER Reporting is broken up into several groups of resources." });
            myDT.Rows.Add(new object[] { "Each resource group will have a page in the ADVISER submenu, for example Update General, Update Student, etc." });
            myDT.Rows.Add(new object[] { "" });
            myDT.Rows.Add(new object[] { "ADVISER Resource Groups:" });
            myDT.Rows.Add(new object[] { "To update general info about your calendar, courses, and staff use Nebraska - ADVISER - Update General." });
            myDT.Rows.Add(new object[] { "To update student info use Nebraska - ADVISER Update Students." });
            myDT.Rows.Add(new object[] { "To update parent info use Nebraska - ADVISER Update Parents." });
            myDT.Rows.Add(new object[] { "To update attendance info use Nebraska - ADVISER Update Attendance." });
            myDT.Rows.Add(new object[] { "To update discipline info use Nebraska - ADVISER Update Discipline." });
            myDT.Rows.Add(new object[] { "To update programs such as 504, CTE, Title I, Homeless, and EE info use Nebraska - ADVISER Update Programs." });
            myDT.Rows.Add(new object[] { "To update transcripts info use Nebraska - ADVISER Update Transcripts." });
        }
        else
        {
            myDT.Rows.Add(new object[] { "ADVISER Reporting begins by submitting batches of information by using the buttons on this page in the various tabs." });
            myDT.Rows.Add(new object[] { "The general procedure is to work your way through each tab from top to bottom, working your way through the tabs from left to right," });
            myDT.Rows.Add(new object[] { "for example, Prep tab, then General tab, etc." });
            myDT.Rows.Add(new object[] { "The Prep tab has several check boxes pertaining to preliminary steps you must take prior to submitting ADVISER data." });
            myDT.Rows.Add(new object[] { "The subsequent tabs contain buttons that allow you to submit specific batches of ADVISER data." });
        }

        // Bound once on first load; the grid keeps its content through ViewState afterwards.
        gv_details.DataSource = myDT;
        gv_details.DataBind();
    }

    /// <summary>
    /// Saves the new checkbox state, then re-evaluates the buttons, so the post-graduate send
    /// button follows the box without a page reload.
    /// </summary>
    protected void cb_adviser_set_post_grad_data_elements_OnCheckChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Sets which buttons are enabled and which timestamp labels show. It works from three inputs:
    /// whether the enabled RalvoBex integration row has all four credentials, the session year, and
    /// the post-graduate checkbox. Load_RalvoBex_Prefs must run before it on first load.
    /// </summary>
    protected void EnableButtons()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);

        // Get the credentials
        bool certified = false;
        // Always ends up equal to certified; it only gives the send buttons' condition its own
        // name.
        bool certified_send = false;
        // The integrations table name is chosen per year key, so credentials are looked up per
        // school year.
        string Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", myYearStr);
        DataTable myDataTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret " +
                                        "FROM " + Table + " WHERE IsEnabled=" + 1 + " AND VendorID=" + (Int32)SqlTableDefinitions_Thread_Safe.IntegratioNVendors.RalvoBex + ";", myConnection);

        string oauthUrl = "";
        string apiUrl = "";
        string key = "";
        string secret = "";

        // Only the first matching row is read. With no row all four values stay empty and nothing
        // is certified.
        if (myDataTable.Rows.Count > 0)
        {
            apiUrl = myDataTable.Rows[0]["ApiUrl"].ToString();
            oauthUrl = myDataTable.Rows[0]["OauthUrl"].ToString();
            key = myDataTable.Rows[0]["ClientKey"].ToString();
            secret = myDataTable.Rows[0]["ClientSecret"].ToString();
        }

        // All four values must be non-empty; a value of only spaces still counts as set.
        if (apiUrl != "" && oauthUrl != "" && key != "" && secret != "")
        {
            certified = true;
            certified_send = certified;
        }

        // Courses
        btn_RalvoBex_update_all_courses.Enabled = certified;
        // The three update (receive) buttons and their timestamps depend only on certified.
        lbl_RalvoBex_update_all_courses_timestamp.Visible = certified;
        // Schools
        btn_RalvoBex_update_all_schools.Enabled = certified;
        lbl_RalvoBex_update_all_schools_timestamp.Visible = certified;
        // Local Ed Agencies (LEAs)
        btn_RalvoBex_update_all_local_education_agencies.Enabled = certified;
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Visible = certified;
        // Calendar
        btn_RalvoBex_send_calendar6.Enabled = certified_send;
        // Send buttons and their timestamps depend on certified_send.
        lbl_RalvoBex_send_calendar_timestamp.Visible = certified_send;
        // Sessions
        btn_RalvoBex_send_sessions7.Enabled = certified_send;
        lbl_RalvoBex_send_sessions_timestamp.Visible = certified_send;
        // Grading Periods
        btn_RalvoBex_send_grading_periods6.Enabled = certified_send;
        lbl_RalvoBex_send_grading_periods_timestamp.Visible = certified_send;
        // Calendar dates
        btn_RalvoBex_send_calendar_dates7.Enabled = certified_send && (myYear < 2019);
        lbl_RalvoBex_send_calendar_dates_timestamp.Visible = certified_send && (myYear < 2019);
        lbl_RalvoBex_send_calendar_dates.Visible = (myYear >= 2019);
        // Locations
        btn_RalvoBex_send_locations6.Enabled = certified_send;
        lbl_RalvoBex_send_locations_timestamp.Visible = certified_send;
        // Class Periods
        btn_RalvoBex_send_class_periods6.Enabled = certified_send;
        lbl_RalvoBex_send_class_periods_timestamp.Visible = certified_send;
        // Course Offerings
        btn_RalvoBex_send_course_offerings10.Enabled = certified_send;
        lbl_RalvoBex_send_course_offerings_timestamp.Visible = certified_send;
        // Sections
        btn_RalvoBex_send_sections11.Enabled = certified_send;
        lbl_RalvoBex_send_sections_timestamp.Visible = certified_send;

        // StaffEducationOrganizationAssignmentAssociations and StaffEducationOrganizationContactAssociations

        // StaffEducationOrganizationAssignmentAssociations
        bool CRDC_Year = ralvobex_ne.Is_CRDC_ReportingYear(myYear);

        // The assignment associations button is enabled whenever credentials are complete,
        // whatever the year.
        btn_RalvoBex_send_staff_ed_org_assignment_associations19.Enabled = certified_send;
        lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.Visible = certified_send;

        // StaffEducationOrganizationContactAssociations
        btn_RalvoBex_send_staff_ed_org_contact_associations20.Visible = ((myYear >= 2019) && (myYear < 2024));
        // The contact associations button is visible only for 2019 to 2023 and enabled only in
        // CRDC reporting years. E.g. 2020 in a non-CRDC year shows it disabled, with the
        // explanatory label visible instead.
        btn_RalvoBex_send_staff_ed_org_contact_associations20.Enabled = certified_send && CRDC_Year;
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Visible = certified_send && CRDC_Year && (myYear < 2024);

        // The label and the enabled button never both apply: the label needs a non-CRDC year, the
        // enabled button a CRDC year.
        lbl_RalvoBex_send_staff_ed_org_contact_associations.Visible = (myYear >= 2019) && (myYear < 2024) && (!CRDC_Year);

        // StaffSchoolAssociations
        btn_RalvoBex_send_staff_school_associations20.Enabled = certified_send;
        lbl_RalvoBex_send_staff_school_associations_timestamp.Visible = certified_send;

        // StaffSectionAssociations
        btn_RalvoBex_send_staff_section_associations20.Enabled = certified_send;
        lbl_RalvoBex_send_staff_section_associations_timestamp.Visible = certified_send;

        // Learning modalities are only used for 2022 - 2024.
        if (myYear >= 2022)
        {
            // These are only switched on here, never off. Page_Load separately shows
            // ph_learning_modalities only before 2025.
            btn_create_default_learning_modalities.Visible = true;
            lbl_create_default_learning_modalities_timestamp.Visible = true;
        }

        // Schools CRDC
        btn_RalvoBex_send_schools_crdc.Enabled = certified_send && certified;
        // certified_send && certified equals certified, since the two are always equal.
        lbl_RalvoBex_send_schools_crdc_timestamp.Visible = certified_send && certified;

        // Cohorts
        btn_RalvoBex_send_cohorts.Enabled = certified_send && certified;
        lbl_RalvoBex_send_cohorts_timestamp.Enabled = certified_send && certified;

        // StaffCohortAssociations
        btn_RalvoBex_send_staff_cohort_associations.Enabled = certified_send && certified;
        lbl_RalvoBex_send_staff_cohort_associations_timestamp.Enabled = certified_send && certified;

        // StudentCohortAssociations
        btn_RalvoBex_send_student_cohort_associations.Enabled = certified_send && certified;
        lbl_RalvoBex_send_student_cohort_associations_timestamp.Enabled = certified_send && certified;

        // Post Graduate Activity
        bool indicatesSetPostGradDataElements = cb_adviser_set_post_grad_data_elements.Checked;
        // Post-graduate sends also require the checklist box, so an unchecked box disables the
        // button even with complete credentials.
        btn_RalvoBex_send_post_graduate_activities.Enabled = certified_send && indicatesSetPostGradDataElements;
        lbl_RalvoBex_send_post_graduate_activities_timestamp.Visible = certified_send && indicatesSetPostGradDataElements;

        tabc_RalvoBex_during_the_school_year.TabIndex = 0;

    }

    /// <summary>
    /// Restores the page's preferences. The post-graduate checklist is keyed by session year plus
    /// one, while the report detail level is keyed by year 0, so the detail level is shared across
    /// years and the checklist is per year; the defaults are "false" and "Summary".
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        // E.g. session year 2024 loads under 2025; Save_RalvoBex_Prefs uses the same offset, so
        // the two must change together.
        int yearToStore = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Convert.ToBoolean accepts only "true" or "false" text, in any case; any other stored
        // value would throw a FormatException here.
        cb_adviser_set_post_grad_data_elements.Checked = System.Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(yearToStore, -1, "RalvoBex_ChecklistPostGrad", "false", myConnection));
        // This value drives print output and the column visibility in the message detail repeater.
        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
    }


    /// <summary>
    /// On every request it registers the action and summary buttons for full postbacks and resets
    /// the print buttons to the PDF default, before any click handler runs. Only on first load does
    /// it check certification and privilege, set the async timeout, choose between the settings
    /// notice and the controls, load preferences, set button states, and bind the history, help
    /// text and timestamps.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Requires a ScriptManager on the page or its master; GetCurrent returns null when there
        // is none.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);

        // Registration makes these buttons do a full page postback instead of a partial one inside
        // an UpdatePanel. It has to be repeated on every request, which is why it sits outside the
        // IsPostBack check.
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_update_all_local_education_agencies);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_update_all_schools);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_update_all_courses);

        scriptManager.RegisterPostBackControl(this.btn_create_default_learning_modalities);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_calendar6);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_locations6);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_class_periods6);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_grading_periods6);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_calendar_dates7);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_sessions7);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_course_offerings10);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_sections11);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_staff_ed_org_assignment_associations19);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_staff_ed_org_contact_associations20);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_staff_school_associations20);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_staff_section_associations20);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_post_graduate_activities);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_schools_crdc);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_cohorts);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_staff_cohort_associations);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_student_cohort_associations);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print_pdf);

        // These are defaults for every request; the receive handlers and the learning-modalities
        // handler override them later in the same request.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        if (!Page.IsPostBack)
        {
            // The first-load work below uses the raw session year for year checks and the derived
            // key for table names.
            short myYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // [EXPORT SWITCH] 6.1.0
            pnl_RalvoBex_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(myYear);
            // Exactly one of the precertification and main panels is visible, decided by the
            // certification check for the year.
            pnl_main.Visible = DalmeVia.Certification.IsNebraskaCertified(myYear);

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            
            // The value is in seconds, default 900, which is 15 minutes for async postbacks; a
            // non-numeric stored value makes Convert.ToInt32 throw.
            int timeout = System.Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));
            scriptManager.AsyncPostBackTimeout = timeout;

            // Users without privilege 7 are redirected. Response.Redirect(url) ends the request,
            // so the rest of the first-load setup does not run for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Derived after the privilege check; e.g. 2024 gives "2425".
            string myYearStr = String.Format("{0:00}{1:00}", myYear % 100, (myYear + 1) % 100);

            // Get the credentials
            string Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", myYearStr);
            // Same credential query as EnableButtons; here the result decides between the settings
            // notice and the controls panel.
            DataTable myDataTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret " +
                                                  "FROM " + Table + " WHERE IsEnabled=1 AND VendorID=" + (Int32)SqlTableDefinitions_Thread_Safe.IntegratioNVendors.RalvoBex + ";", myConnection);

            string oauthUrl = "";
            string apiUrl = "";
            string key = "";
            string secret = "";

            if (myDataTable.Rows.Count > 0)
            {
                apiUrl = myDataTable.Rows[0]["ApiUrl"].ToString();
                oauthUrl = myDataTable.Rows[0]["OauthUrl"].ToString();
                key = myDataTable.Rows[0]["ClientKey"].ToString();
                secret = myDataTable.Rows[0]["ClientSecret"].ToString();
            }

            // Display controls based on the results
            if ((apiUrl == "") || (oauthUrl == "") || (key == "") || (secret == ""))
            {
                // Any one missing value is enough to hide the controls and show the settings
                // notice.
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }

            // Must come before EnableButtons, which reads the checkbox that this sets.
            Load_RalvoBex_Prefs();

            EnableButtons();

            //load export history table
            string sql = " 1=1 ";
            // Filter and range match the cancel handler's reload, so both show the same list.
            rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, myYearStr, sql, 0, 1000);
            rpt_ralvobex_events.DataBind();
            update_panel_export_info.Update();

            // build details list
            BuildDetailsList();

            //set time labels
            SetTimeLabels();

            // Has to be after BuildDetailsList from above
            pnl_details.Visible = true;

            // TabPanel tb_pnl_tables - Prep

            tb_pnl_tables.Enabled = true;

            // The learning modalities placeholder is shown only before 2025.
            ph_learning_modalities.Visible = (myYear < 2025);

            // TabPanel tb_pnl_general - General
            tb_pnl_general.Enabled = true;

            // TabPanel tb_pnl_students - Students
            tb_pnl_students.Enabled = true;

            // Cohorts tab is enabled only before 2023.
            tb_pnl_cohorts.Enabled = (myYear < 2023);

            // The CRDC tab also needs a CRDC reporting year. E.g. 2022 in a CRDC year enables it;
            // any year from 2023 disables it.
            tb_panel_crdc.Enabled = ((ralvobex_ne.Is_CRDC_ReportingYear(myYear)) && (myYear < 2023));

            tb_pnl_post_graduate.Enabled = true;
        }

    }


    /// <summary>
    /// For each repeater item, shows the resource type, sent JSON and timestamp columns only when
    /// the preference is exactly "Detail"; Summary and OnlyJSON hide them. Each item template must
    /// contain all three controls.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        (e.Item.FindControl("col_resource_type")).Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        (e.Item.FindControl("col_json_sent")).Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        (e.Item.FindControl("col_time_stamp")).Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
    }

    /// <summary>
    /// Writes the post-graduate checkbox as "true" or "false" under session year plus one, together
    /// with the user name and the current local time as edit metadata.
    /// </summary>
    protected void Save_RalvoBex_Prefs()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string myUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        DateTime lastEditTime = DateTime.Now;
        // The local time is first turned into text in the current culture's default format, then
        // reformatted for MySQL.
        string lastEditTimeForDb = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(lastEditTime.ToString());
        int yearToStore = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string val = this.cb_adviser_set_post_grad_data_elements.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(yearToStore, -1, "RalvoBex_ChecklistPostGrad", val, myUserName, lastEditTimeForDb, myConnection);
    }

    /// <summary>
    /// Fills each timestamp label from storage, using the label's own control ID as the lookup key.
    /// Renaming a label's ID therefore changes which stored value it shows, and for post-graduate
    /// also which one UpdateTimeStamp writes. It uses the raw session year, not the four-digit key.
    /// </summary>
    protected void SetTimeLabels()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        int myYear = System.Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // The descriptors timestamp is filled here even though EnableButtons never changes that
        // label's visibility.
        lbl_RalvoBex_update_all_descriptors_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_update_all_descriptors_timestamp.ID, myConnection);

        // Courses
        lbl_RalvoBex_update_all_courses_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_update_all_courses_timestamp.ID, myConnection);
        // Schools
        lbl_RalvoBex_update_all_schools_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_update_all_schools_timestamp.ID, myConnection);
        // LEAs
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_update_all_local_education_agencies_timestamp.ID, myConnection);
        // Calendar
        lbl_RalvoBex_send_calendar_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_calendar_timestamp.ID, myConnection);
        // Calendar dates
        lbl_RalvoBex_send_calendar_dates_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_calendar_dates_timestamp.ID, myConnection);
        // From 2019 the calendar dates button is disabled, so the stored timestamp is also shown
        // as a tooltip on both the label and the button.
        if (myYear >= 2019)
        {
            lbl_RalvoBex_send_calendar_dates.ToolTip = lbl_RalvoBex_send_calendar_dates_timestamp.Text;
            btn_RalvoBex_send_calendar_dates7.ToolTip = lbl_RalvoBex_send_calendar_dates_timestamp.Text;
        }
        // Class periods
        lbl_RalvoBex_send_class_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_class_periods_timestamp.ID, myConnection);
        // Course Offerings
        lbl_RalvoBex_send_course_offerings_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_course_offerings_timestamp.ID, myConnection);
        // Grading periods
        lbl_RalvoBex_send_grading_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_grading_periods_timestamp.ID, myConnection);
        // Locations
        lbl_RalvoBex_send_locations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_locations_timestamp.ID, myConnection);
        // Sections
        lbl_RalvoBex_send_sections_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_sections_timestamp.ID, myConnection);
        // Sessions
        lbl_RalvoBex_send_sessions_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_sessions_timestamp.ID, myConnection);
        // Staff Section Associations
        lbl_RalvoBex_send_staff_section_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_staff_section_associations_timestamp.ID, myConnection);
        // Staff Education Org Assignment Associations
        lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.ID, myConnection);
        // Staff Education Org Contact Associations
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.ID, myConnection);
        // Staff School Associations
        lbl_RalvoBex_send_staff_school_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_staff_school_associations_timestamp.ID, myConnection);

        // Schools CRDC
        lbl_RalvoBex_send_schools_crdc_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_schools_crdc_timestamp.ID, myConnection);
        // Cohorts
        lbl_RalvoBex_send_cohorts_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_cohorts_timestamp.ID, myConnection);
        // Staff Cohort Associations
        lbl_RalvoBex_send_staff_cohort_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_staff_cohort_associations_timestamp.ID, myConnection);
        // Student Cohort Associations
        lbl_RalvoBex_send_student_cohort_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_student_cohort_associations_timestamp.ID, myConnection);

        // Learning modalities are only used for 2022 - 2024.
        lbl_create_default_learning_modalities_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_create_default_learning_modalities_timestamp.ID, myConnection);

        // Post Graduate
        lbl_RalvoBex_send_post_graduate_activities_timestamp.Text = ralvobex_zenretix.GetTimeStamp(myYear, lbl_RalvoBex_send_post_graduate_activities_timestamp.ID, myConnection);

    }

    #endregion

}
