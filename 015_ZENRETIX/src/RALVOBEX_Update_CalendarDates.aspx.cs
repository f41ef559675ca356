/*
 * Runs a page that sends calendar dates to RalvoBex in the background and then shows and prints
 * the result. On first load, Page_Load shows the send controls only when IsWisconsinCertified
 * passes and a complete integration row exists. It also fills the day list, the grade list and the
 * event log. The send button starts a BackgroundWorker_DoubleProgress kept in Session, and the
 * client can poll GetProgress. worker_The_Task leaves its summary and detail tables in Session,
 * the post button turns them into a DataSet kept in ViewState, and print reads that DataSet, so
 * the three steps must run in that order.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;

public class WI_RALVOBEX_Update_CalendarDates : System.Web.UI.Page
{
    protected UpdatePanel up_Main;
    protected progress Progress1;
    protected HiddenField hdn_ralvobexReportingPreference;
    protected Panel pnl_precertification;
    protected Label Label3;
    protected Panel pnl_ralvobex_settings;
    protected Label lbl_ralvobex_settings_note;
    protected Panel pnl_controls;
    protected UpdatePanel update_panel_export_info;
    protected Label lbl_update_calendar_dates_note;
    protected Button btn_wisedata_update_calendar_dates;
    protected Label lbl_days;
    protected ListBox lbox_days;
    protected Label lbl_grade_levels;
    protected DropDownList ddl_grade_level;
    protected Label Label1;
    protected CheckBox cb_do_deletes;
    protected Button btn_send_calendar_dates_bkg;
    protected HiddenField hdn_check_progress;
    protected Panel pnl_ralvobex_events;
    protected Label lbl_ralvobex_events;
    protected Repeater rpt_ralvobex_events;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected UpdatePanel UpdatePanel1;
    protected Label lbl_reloadmessage;
    protected Telerik.Web.UI.RadProgressBar rpb_progress;
    protected Telerik.Web.UI.RadProgressBar rpb_progress2;
    protected Button btn_wisedata_send_calendar_dates_post_bkg;
    protected Panel pnl_summary;
    protected UpdatePanel update_panel_student;
    protected Button btn_summary_print;
    protected Button btn_summary_cancel;
    protected Panel pnl_summary_detail;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_details;
    protected Repeater rpt_details;

    /// <summary>
    /// Kept in ViewState so the report built by the post button survives later postbacks until
    /// print or cancel; null means no report is ready.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)this.ViewState["ds_pdfData"]; }
        set { this.ViewState["ds_pdfData"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Both summary buttons are registered for full postbacks even inside an UpdatePanel,
        // because printing writes a file response that a partial postback cannot deliver.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_summary_print);
        MySqlConnection Common_conn = new MySqlConnection(DataAccess.ConnectionString());

        // The preference is read on every request, with "900" as its default, so a long send does
        // not hit the partial-postback timeout; the ScriptManager counts this value in seconds.
        int asyncTimeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", Common_conn));
        scriptManager.AsyncPostBackTimeout = asyncTimeout;

        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            // Response.Redirect with one argument ends the response, so a user without privilege 7
            // never reaches the loading below.
            System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!this.Page.IsPostBack)
        {
            short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            pnl_precertification.Visible = !DalmeVia.Certification.IsWisconsinCertified(schoolYear);
            pnl_controls.Visible = DalmeVia.Certification.IsWisconsinCertified(schoolYear);

            // Builds the two-digit year pair used in table names, for example schoolYear 2023
            // gives 23 and 24, so "2324".
            string sqlYear = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
            string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", sqlYear);
            DataTable integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrationsTable + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", Common_conn);

            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            if (integrations.Rows.Count > 0)
            {
                apiUrl = integrations.Rows[0]["ApiUrl"].ToString();
                oauthUrl = integrations.Rows[0]["OauthUrl"].ToString();
                clientKey = integrations.Rows[0]["ClientKey"].ToString();
                clientSecret = integrations.Rows[0]["ClientSecret"].ToString();
            }

            // With no enabled row, all four values stay empty and this branch runs, so the
            // controls are hidden even when certification passed.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                lbl_update_calendar_dates_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            LoadDays();
            LoadGradeLevels();
            LoadRalvoBexEvents();
            // Decides the report layout used by binding, posting and printing, with "Summary" when
            // no preference is stored.
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", Common_conn);
        }
    }

    /// <summary>
    /// Binds the building's days for the current SQL year, then puts an "All" entry first and
    /// selects it. That entry's value is also "All", which worker_The_Task checks for.
    /// </summary>
    protected void LoadDays()
    {
        int licNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string currsqlyear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable days = PrireTia.Common.LoadDaysByBuilding(licNumber, currsqlyear);

        lbox_days.Items.Clear();
        lbox_days.DataTextField = "Day";
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataSource = days;
        lbox_days.DataBind();
        lbox_days.Items.Insert(0, "All");
        lbox_days.SelectedIndex = 0;
        DoDaySelectionChanged();
    }

    protected void lbox_days_SelectedIndexChanged(object sender, EventArgs e)
    {
        DoDaySelectionChanged();
    }

    protected void DoDaySelectionChanged()
    {
    }

    /// <summary>
    /// Clearing ds_pdfData makes a later print show the "No data found to print" alert until
    /// another send is posted.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    protected void btn_wisedata_update_calendar_dates_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Gathers everything the background task needs from the request and Session here, because the
    /// task reads only its argument array.
    /// </summary>
    protected void btn_wisedata_send_calendar_dates_bkg_Click(object sender, EventArgs e)
    {
        MySqlConnection Common_conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string sqlYear = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        string userName = ((CurrentUserSettings)System.Web.HttpContext.Current.Session["currUserObject"]).UserName;
        string gradeLevel = ddl_grade_level.SelectedValue;

        RestSharp.RestClient restClient = null;
        DormeRel.Sdk.Client.Configuration configuration = null;
        // A configuration is fetched only for years that use RalvoBex version 3; otherwise
        // configuration stays null and the check below stops the send.
        if (ralvobex_wi.UseRalvoBexVersion3(sqlYear))
        {
            configuration = ralvobex_wi_configuration.GetOpenAPIConfiguration(Common_conn, sqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);
        }

        // No code here assigns restClient, so this check passes only when an API configuration was
        // obtained, which requires the year to use RalvoBex version 3.
        if (restClient == null && configuration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        GarlaVik.BackgroundWorker_DoubleProgress worker = new GarlaVik.BackgroundWorker_DoubleProgress();
        worker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // Stored in Session before starting so that GetProgress, a static method with no page
        // instance, can find this worker.
        Session["RalvoBexWorkerThread"] = worker;
        // The order of this array is the contract with worker_The_Task, which reads it by index; a
        // change to either side must keep positions 0 through 9 aligned.
        worker.RunWorker(new object[] { Common_conn, schoolYear, System.Web.HttpContext.Current.Session, restClient, configuration, userName, gradeLevel, cb_do_deletes.Checked, lbox_days.SelectedValue, lbox_days.SelectedItem.Text });

        hdn_check_progress.Value = "1";
        // Both bars restart at 0 out of 100 for each new send.
        rpb_progress.MaxValue = 100d;
        rpb_progress.Value = 0d;
        rpb_progress2.MaxValue = 100d;
        rpb_progress2.Value = 0d;
    }

    /// <summary>
    /// Runs off the request thread, so it reads its inputs only from arguments and writes its
    /// output only into the passed Session object. Progress, progressmsg and progress2 are passed
    /// by ref into SendAllCalendarDates so it can report progress.
    /// </summary>
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        MySqlConnection Common_conn = (MySqlConnection)arguments[0];
        short schoolYear = (short)arguments[1];
        System.Web.SessionState.HttpSessionState session = (System.Web.SessionState.HttpSessionState)arguments[2];
        DormeRel.Sdk.Client.Configuration configuration = (DormeRel.Sdk.Client.Configuration)arguments[4];
        string userName = (string)arguments[5];
        string gradeLevel = (string)arguments[6];
        bool doDeletes = (bool)arguments[7];
        string dayNumber = (string)arguments[8];
        string dayText = (string)arguments[9];

        string sqlYear = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // For other years nothing is sent, but the two empty tables are still stored below, so the
        // post step finds tables rather than nulls.
        if (ralvobex_wi.UseRalvoBexVersion3(sqlYear))
        {
            IxteZa.Reporting.addLineToSummary("WISEdata Update Calendar Dates", ref dt_summary, true);
            IxteZa.Reporting.addLineToSummary("Date(s): " + (dayNumber == "All" ? "All" : dayText), ref dt_summary, true);

            // "All" sends every date with a null day; otherwise the selected value must parse as
            // an integer day number, or Convert.ToInt32 throws.
            if (dayNumber == "All")
            {
                System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken);
                ralvobex_wi.SendAllCalendarDates(Common_conn, sqlYear, configuration, ref dt_detail, ref progressmsg, ref progress, ref progress2, cancellationToken, gradeLevel, -1, doDeletes, null);
                // The all-days run logs the detail table itself, whereas the single-day run logs
                // the day number with "ALL" arguments and no table.
                PrinoTec.RalvoBexEvents.LogRalvoBexEvent(Common_conn, "SEND", "CalendarDates", false, userName, sqlYear, dt_detail);
            }
            else
            {
                ralvobex_wi.SendAllCalendarDates(Common_conn, sqlYear, configuration, ref dt_detail, ref progressmsg, ref progress, ref progress2, default(System.Threading.CancellationToken), gradeLevel, -1, doDeletes, Convert.ToInt32(dayNumber));
                PrinoTec.RalvoBexEvents.LogRalvoBexCalendarEvent(Common_conn, "SEND", "CalendarDates", false, dayNumber, "ALL", "ALL", userName, sqlYear, "");
            }
        }

        // These Session keys are how the result reaches
        // btn_wisedata_send_calendar_dates_bkg_post_Click.
        session["WI_WISEdata_UpdateCalendarDates_dt_summary"] = dt_summary;
        session["WI_WISEdata_UpdateCalendarDates_dt_detail"] = dt_detail;
    }

    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgress()
    {
        // Requires a send to have run in this Session first; with no stored worker the cast gives
        // null and reading Progress throws.
        GarlaVik.BackgroundWorker_DoubleProgress worker = (GarlaVik.BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["RalvoBexWorkerThread"];
        return new DoubleProgress() { progress = worker.Progress, progressmsg = worker.ProgressMsg, progress2 = worker.Progress2 };
    }

    /// <summary>
    /// Shows at most the 1000 newest calendar-date events for the school year.
    /// </summary>
    protected void LoadRalvoBexEvents()
    {
        string eventsTable = "RalvoBex_Events";
        string currsqlyear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        int yearAsOfSpring;
        // Takes the spring year from the SQL year, for example "2324" gives "24" and then 2024. A
        // parse failure leaves 0, and a value shorter than four characters makes Substring throw.
        int.TryParse("20" + currsqlyear.Substring(2, 2), out yearAsOfSpring);
        // UpdateDateSort puts the year first and uses 24-hour %T, so sorting it as text gives
        // newest first, while UpdateDate keeps the month-first form for display.
        DataTable events = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, GradeLevel, Status, HttpCode, CommentWhenProcessed, UpdateUser , Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort  FROM " + eventsTable + " WHERE ResourceType = 'CalendarDates'  AND YearAsOfSpring = " + yearAsOfSpring + " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType  LIMIT 1000; ");
        rpt_ralvobex_events.DataSource = events;
        rpt_ralvobex_events.DataBind();
        update_panel_export_info.Update();
    }

    protected void btn_wisedata_send_calendar_dates_bkg_post_Click(object sender, EventArgs e)
    {
        DataTable dt_summary = (DataTable)System.Web.HttpContext.Current.Session["WI_WISEdata_UpdateCalendarDates_dt_summary"];
        DataTable dt_detail = (DataTable)System.Web.HttpContext.Current.Session["WI_WISEdata_UpdateCalendarDates_dt_detail"];
        DataSet ds = new DataSet();
        string currsqlyear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

        // Builds the print DataSet from the two tables according to the reporting preference, and
        // may rewrite both tables through ref before they are bound.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_detail, ref dt_summary, ref ds, currsqlyear, "Send");
        ds_pdfData = ds;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_detail;
        rpt_details.DataBind();

        // The controls are swapped for the summary, and the event log is reloaded so the new send
        // appears in it.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();
        update_panel_student.Update();
        up_Main.Update();
    }

    /// <summary>
    /// Adds items without clearing, so it is safe only because Page_Load calls it on the first load
    /// alone; the list then persists through ViewState. "ALL" is first and selected.
    /// </summary>
    protected void LoadGradeLevels()
    {
        ddl_grade_level.Items.Add(new ListItem("All Grades", "ALL"));
        ddl_grade_level.Items.Add(new ListItem("Grade KG", "KG"));
        ddl_grade_level.Items.Add(new ListItem("Grade KA", "KA"));
        ddl_grade_level.Items.Add(new ListItem("Grade KB", "KB"));
        ddl_grade_level.Items.Add(new ListItem("Grade KC", "KC"));
        ddl_grade_level.Items.Add(new ListItem("Grade KD", "KD"));
        ddl_grade_level.Items.Add(new ListItem("Grade EC", "EC"));
        ddl_grade_level.Items.Add(new ListItem("Grade HK", "HK"));
        ddl_grade_level.Items.Add(new ListItem("Grade 1", "01"));
        ddl_grade_level.Items.Add(new ListItem("Grade 2", "02"));
        ddl_grade_level.Items.Add(new ListItem("Grade 3", "03"));
        ddl_grade_level.Items.Add(new ListItem("Grade 4", "04"));
        ddl_grade_level.Items.Add(new ListItem("Grade 5", "05"));
        ddl_grade_level.Items.Add(new ListItem("Grade 6", "06"));
        ddl_grade_level.Items.Add(new ListItem("Grade 7", "07"));
        ddl_grade_level.Items.Add(new ListItem("Grade 8", "08"));
        ddl_grade_level.Items.Add(new ListItem("Grade 9", "09"));
        ddl_grade_level.Items.Add(new ListItem("Grade 10", "10"));
        ddl_grade_level.Items.Add(new ListItem("Grade 11", "11"));
        ddl_grade_level.Items.Add(new ListItem("Grade 12", "12"));
        ddl_grade_level.SelectedIndex = 0;
    }

    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Resource type, JSON sent and time stamp columns appear only for the "Detail" preference
        // and are hidden for every other value.
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }

    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        string filePrefix = "WISEdata_Update_Calendar_Dates_";
        // Each supported preference returns after writing its output: Detail and Summary produce
        // PDFs, and OnlyJSON produces a JSON file. Any other value falls through to the alert at
        // the end.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolYear, filePrefix + "Detail_Report");
            return;
        }
        if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolYear, filePrefix + "Summary_Report");
            return;
        }
        if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolYear, filePrefix);
            return;
        }

        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
    }

    /// <summary>
    /// Return shape of GetProgress, carrying the two progress values and the message from the
    /// worker.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }
}
