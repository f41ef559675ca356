/*
 * Runs the start-of-year exchange with the MN RalvoBex API. It fetches reference lists such as
 * languages, schools and descriptors, sends year data such as calendars, sessions, courses and
 * sections, and checks local data against a prep checklist. On the first request, Page_Load checks
 * the user's privilege, loads the checklist ticks from preferences and reads the enabled
 * integration row. It then decides which panels show, and EnableButtons decides which actions are
 * usable. Each action handler checks the school year and gets a client configuration. It then
 * calls a ralvobex_mn_2324_aligned method that fills a details table, logs an event and builds
 * summary rows, plus a PDF dataset for some actions. Last, it stores a time stamp under its
 * label's ID and swaps to the summary panel. The PDF dataset lives in ViewState, and the report
 * name and detail level live in hidden fields, so a later print click can read them on a separate
 * postback.
 */
using RalvoBex.MN.Sdk.Client;
using Google.Apis.Auth.OAuth2.Requests;
using GarlaVik;
using GalmeNia;
using TelmeLio;
using SolviVex;
using PrinoTec;
using IxteZa;
using BririVio.Data.Preferences;
using DalmeVia;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI.WebControls;
using static DalmeVia.Utilities;
using static DalmeVia.Reporting;
using Telerik.Web.UI;
using System.Web.UI;
using Google.Apis.Auth.OAuth2;
using static DalmeVia.MCCC_2324_Aligned;
using Reporting = IxteZa.Reporting;


public partial class MN_RalvoBex_StartYear_Aligned : System.Web.UI.Page
{
    protected progress Progress;

    #region RalvoBex SPECIFIC STUFF
    /// <summary>
    /// Holds the report detail level that Load_RalvoBex_Prefs reads, which defaults to "Summary".
    /// Every action passes it to ProcessDetailTableForReporting. The print button branches on
    /// "Detail" or "Summary", and the message-detail repeater shows extra columns only for
    /// "Detail". As a hidden field its value posts back with the form, so later clicks see it
    /// without reloading preferences.
    /// </summary>
    protected HiddenField hdn_ralvobexReportingPreference;
    /// <summary>
    /// Carries a report-name fragment such as "Update_Sessions_" from the action that built the
    /// current summary to the later print click, which adds it to the PDF file name. Actions that
    /// only offer HTML printing do not set it. Cancelling the summary clears it to "".
    /// </summary>
    protected HiddenField hdn_buttonClicked;

    #region Public AutoProperties

    /// <summary>
    /// Kept in ViewState rather than a field because the print click comes on a separate postback,
    /// when the page object that ran the action no longer exists. Actions that build a PDF dataset
    /// store it here, and cancel sets it to null. Printing treats null, or a set with no tables, as
    /// nothing to print. The whole DataSet travels in the page's view state on each round trip
    /// while it is set.
    /// </summary>
    private DataSet ds_pdfData
    {
        get => (DataSet)ViewState["ds_pdfData"];
        set => ViewState["ds_pdfData"] = value;
    }
    #endregion
    /// <summary>
    /// Static page method for client script to poll. It reads the worker object kept in session
    /// under "RalvoBexWorkerThread" and copies its two progress counters and message into a
    /// DoubleProgress, whose public fields form the reply. Because it is static it cannot reach
    /// page controls, only HttpContext.Current.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        BackgroundWorker_DoubleProgress _ProgressCounter =
       (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        DoubleProgress _prog = new DoubleProgress();
        _prog.progress = _ProgressCounter.Progress;
        _prog.progressmsg = _ProgressCounter.ProgressMsg;
        _prog.progress2 = _ProgressCounter.Progress2;
        return _prog;
    }
    #endregion
    #region RalvoBex REPORTING
    #region Pageload



    /// <summary>
    /// The action buttons and prep checkboxes are registered as full postback controls on every
    /// request, postbacks included, because registration does not carry over from one request to
    /// the next. Clicking them inside the update panel therefore posts the whole page. Everything
    /// else runs only on the first request: the privilege check, preferences, integration settings,
    /// panel visibility, button states, event list and time stamps.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(this.btn_update_all_descriptors);
        scriptManager.RegisterPostBackControl(this.btn_update_all_local_education_agencies);
        scriptManager.RegisterPostBackControl(this.btn_update_all_schools);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_students);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_student_lunch_status);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_student_state_ids);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_day_names);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_calendar_dates);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_configure_bell_schedule);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_configure_class_periods);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_mass_assign_bell_schedule);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_section_teacher_and_period);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_import_course_data);
        scriptManager.RegisterPostBackControl(this.cb_mn_ralvobex_prep_teacher_state_ids);
        scriptManager.RegisterPostBackControl(this.btn_update_all_post_secondary_institutions);
        scriptManager.RegisterPostBackControl(this.btn_update_all_courses);
        scriptManager.RegisterPostBackControl(this.btn_update_all_languages);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_calendar);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_sessions);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_grading_periods);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_class_periods);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_courses);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_course_course_associations);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_course_offerings);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_sections);
        scriptManager.RegisterPostBackControl(this.btn_mn_ralvobex_update_staff_section_associations);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print_pdf);

        if (!Page.IsPostBack)
        {
            // Raises the partial-postback timeout to 900 seconds, 15 minutes, so long API runs
            // started from the update panel are not cut off by the ScriptManager default of 90
            // seconds.
            scriptManager.AsyncPostBackTimeout = 900;
            // Users without privilege 7 are sent to the not-authorized page. This Redirect
            // overload ends the response, so none of the setup below runs for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            // The checklist ticks must be loaded before EnableButtons, because EnableButtons reads
            // the checkbox states to decide which send actions can be used.
            Load_RalvoBex_Prefs();
            EnableButtons();

            MySqlConnection connPEAR = new MySqlConnection(DataAccess.ConnectionString());
            // schoolSpecsYear holds the fall year, and the four-digit pair names the school year
            // and picks the year-suffixed tables. For 2023: 2023 % 100 = 23 and 2024 % 100 = 24,
            // giving "2324". The {0:00} format keeps leading zeros, so 2008 gives "0809".
            short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
            string integrationTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", SchoolYr);
            // Reads only the enabled row for the MN RalvoBex vendor from that year's integrations
            // table. The table name and the enum's integer value are joined into the SQL text.
            DataTable dt_integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsMcccEnabled, OauthUrl," +
                " ApiUrl, ClientKey, ClientSecret, ImplementationStatus " +
                " FROM " + integrationTable + " WHERE IsEnabled=1 AND VendorID=" + (int)VendorTypes.MN_RALVOBEX + ";", connPEAR);
            string ralvoBexOauthUrl = "";
            string ralvoBexApiUrl = "";
            string ralvoBexClientKey = "";
            string ralvoBexClientSecret = "";
            string IsMcccEnabled = "0";

            // If no enabled RalvoBex integration row exists, the settings stay empty and the settings
            // note is shown.
            if (dt_integrations.Rows.Count > 0)
            {
                // Only the first row is read. The vendor and IsEnabled filter in the query is what
                // picks it.
                ralvoBexApiUrl = dt_integrations.Rows[0]["ApiUrl"].ToString();
                ralvoBexOauthUrl = dt_integrations.Rows[0]["OauthUrl"].ToString();
                ralvoBexClientKey = dt_integrations.Rows[0]["ClientKey"].ToString();
                ralvoBexClientSecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
                IsMcccEnabled = dt_integrations.Rows[0]["IsMcccEnabled"].ToString();
            }

            pnl_main.Visible = true;
            // Each MCCC panel needs three things: fall year 2021 or later, certification for that
            // year, and an IsMcccEnabled value that prints as "True", as a Boolean column value
            // does. When no row was found the text stays "0" and never matches.
            ph_mccc.Visible = iSchoolYear >= 2021 && Certification.IsRalsavioCertified(iSchoolYear) && (IsMcccEnabled == "True");
            ph_mccc_prep.Visible = iSchoolYear >= 2021 && Certification.IsRalsavioCertified(iSchoolYear) && (IsMcccEnabled == "True");
            // The tables tab stays disabled for fall years before 2021. The MCCC checks above use
            // the same year threshold.
            tb_pnl_tables.Enabled = iSchoolYear >= 2021;
            // All four RalvoBex settings must be non-empty. If any is blank, the controls are hidden
            // and the settings note is shown instead.
            if (ralvoBexApiUrl == "" || ralvoBexOauthUrl == "" || ralvoBexClientKey == "" || ralvoBexClientSecret == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }
            Load_RalvoBex_Prefs();
            EnableButtons();
            // These fill the event repeater and the last-run labels. Update then asks the update
            // panel to render with the new content.
            LoadRalvoBexEvents();
            SetTimeLabels();
            pnl_details.Visible = true;
            update_panel_controls.Update();
        }
    }


    /// <summary>
    /// Shows up to 1000 of the newest logged events for the current spring year in
    /// rpt_ralvobex_events. The spring year comes from the third and fourth characters of the
    /// currentSQLYear session value, so "2324" would give "2024". UpdateDate is formatted twice:
    /// month-first for display, and year-first as UpdateDateSort, because sorting month-first text
    /// would order by month before year.
    /// </summary>
    protected void LoadRalvoBexEvents()
    {
        string tablename = "RalvoBex_Events";
        string SchSessYr = HttpContext.Current.Session["currentSQLYear"].ToString();
        string SpringYear = "20" + SchSessYr.Substring(2, 2);

        DataTable dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, " +
            "EventType, " +
            "ResourceType, " +
            "YearAsOfSpring, " +
            "Status, " +
            "HttpCode, " +
            "CommentWhenProcessed, " +
            "UpdateUser , Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , " +
            "Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , " +
            "Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
            " FROM " + tablename + " WHERE YearAsOfSpring = " + SpringYear + " ORDER BY UpdateDateSort DESC " +
            " LIMIT 1000;");

        // Binding replaces the repeater's earlier rows. Handlers call this after logging, so the
        // entry they just wrote appears at the top.
        rpt_ralvobex_events.DataSource = dt_data;
        rpt_ralvobex_events.DataBind();
        update_panel_controls.Update();
    }


    #endregion

    #region General Tab Actions


    /// <summary>
    /// Fetches language codes through UpdateAllLanguageCodes. The log calls this
    /// LanguagesTableFromAPI, and reporting marks it "Receive". Like every action handler here it
    /// needs the session user object and school year. It refuses years outside 2324 to 2627 and
    /// needs a client configuration. It then reports, logs, stores a time stamp and shows the
    /// summary view. No PDF dataset is built, so only the HTML print button is offered.
    /// </summary>
    protected void btn_update_all_languages_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        // The session must hold a CurrentUserSettings under "currUserObject". Its user name is
        // written with the logged event.
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        // A client configuration is requested only for the four listed years. Any other year
        // leaves config null and marks the year invalid, so the year alert comes before the token
        // alert. For example, fall year 2022 gives "2223", which is rejected before any API call
        // is made.
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            // The alert script is added to the response and the method returns before any table is
            // built, so the controls panel stays in view.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        // A null configuration from GetClientWithSchoolYear is taken to mean no authorization
        // token was obtained. Nothing is sent, logged or time-stamped.
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        // Both tables come from createRalvoBexErrorLogDT, so they share one column layout that
        // includes the ERROR column. Details collects per-item results, and the summary holds the
        // lines shown above them.
        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();

        // Puts the process name at the head of the summary before any results are added.
        Reporting.addLineToSummary("RalvoBex Process - Update All Languages", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            // dt_Details is passed by ref, so the worker may add rows or replace the table. Every
            // later step reads the table as this call leaves it.
            ralvobex_mn_2324_aligned.UpdateAllLanguageCodes(conn, SchoolYr, config, ref dt_Details);

            // Turns the details into summary lines by the detail level in the hidden field. This
            // is the overload without a DataSet, so nothing is prepared for PDF printing.
            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Update All Languages",
                ref dt_Details, ref dt_Summary, SchoolYr, "Receive");
        }
        // Logged after ProcessDetailTableForReporting, which takes dt_Details by ref. The event
        // therefore records the details as reporting left them.
        RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "LanguagesTableFromAPI", false, updateUser,
            SchoolYr, dt_Details);

        // Both repeaters are bound before the panel swap below, so the summary panel shows this
        // run's results when it appears.
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        // No PDF dataset was built in this action, so only the HTML print button is offered.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        // Hides the action buttons while the summary shows. The cancel handler swaps the two
        // panels back.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_update_all_languages_SY_timeStamp.ID, conn);



        // Reloads the event list so the entry just logged appears, then re-reads every time-stamp
        // label, including the one just written.
        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Fetches all descriptors through GetAllDescriptors. Unlike the languages action, it records a
    /// report name, builds a PDF dataset and offers the PDF print button. A later print therefore
    /// produces a file named from "MN_RalvoBex_Start_Year_Update_All_Descriptors_" plus the detail
    /// level.
    /// </summary>
    protected void btn_update_all_descriptors_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errorMessage = "Update All Descriptors: ";
        int schoolCount = 0;

        // Set before any check, so the print handler can name the report after this action.
        hdn_buttonClicked.Value = "Update_All_Descriptors_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        // Filled by the ProcessDetailTableForReporting overload that takes a DataSet by ref, then
        // kept in view state for the print button.
        DataSet dt_PdfPrint = new DataSet();

        Reporting.addLineToSummary("RalvoBex Process - Update All Descriptors", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.GetAllDescriptors(conn, SchoolYr, config, ref dt_Details, ref errorMessage, ref schoolCount);
            // Logged before reporting, unlike the languages action, so the event records
            // dt_Details as GetAllDescriptors returned it.
            RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "RalvoBexDescriptorsFromAPI", false, updateUser,
                SchoolYr, dt_Details);

            // The process name is already the first summary line, so the title passed here is
            // empty. "Receive" marks data fetched from the API, as in every General-tab action.
            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
                ref dt_Details, ref dt_Summary, ref dt_PdfPrint, SchoolYr, "Receive");

        }

        // Stored in ViewState so the dataset survives until the print click on a later postback.
        ds_pdfData = dt_PdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        // The PDF button is shown because ds_pdfData now holds this run's report, and the HTML
        // button is hidden in its place.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_update_all_descriptors_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }




    /// <summary>
    /// Fetches the course list through UpdateAllCourses, logged as CoursesTableFromAPI. It follows
    /// the languages pattern: the title goes to reporting, the event is logged afterwards and there
    /// is no PDF dataset. Its time stamp goes to the update-all-courses label, which is separate
    /// from the Student-tab send-courses label.
    /// </summary>
    protected void btn_update_all_courses_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();

        Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.UpdateAllCourses(conn, SchoolYr, config, ref dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Update All Courses",
                ref dt_Details, ref dt_Summary, SchoolYr, "Receive");
        }
        RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "CoursesTableFromAPI", false, updateUser,
            SchoolYr, dt_Details);

        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_update_all_courses_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Fetches schools through UpdateAllSchools. No header line is added to dt_Summary before the
    /// call; the title is given to ProcessDetailTableForReporting instead. The error prefix and
    /// school count go to the worker by ref, with the details table.
    /// </summary>
    protected void btn_update_all_schools_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string errorMessage = "Update All Schools: ";
        int schoolCount = 0;

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();

        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.UpdateAllSchools(conn, SchoolYr, config,
                ref dt_Details, ref errorMessage, ref schoolCount);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                "RalvoBex Process - Update All Schools",
                ref dt_Details, ref dt_Summary, SchoolYr, "Receive");
        }
        // As in the languages action, logging comes after reporting, so the SchoolsTableFromAPI
        // event records the details as reporting left them.
        RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "SchoolsTableFromAPI", false, updateUser,
            SchoolYr, dt_Details);


        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_update_all_schools_SY_timeStamp.ID, conn);



        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Fetches local education agencies through UpdateAllLocalEducationAgencies, following the
    /// schools pattern: no separate summary header, a title for reporting, the LEAsTableFromAPI
    /// event logged after reporting, and HTML printing only.
    /// </summary>
    protected void btn_update_all_local_education_agencies_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string errorMessage = "Update All LEAs: ";
        int schoolCount = 0;

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();

        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.UpdateAllLocalEducationAgencies(conn, SchoolYr, config,
                ref dt_Details, ref errorMessage, ref schoolCount);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                "RalvoBex Process - Update All LEAs",
                ref dt_Details, ref dt_Summary, SchoolYr, "Receive");
        }
        RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "LEAsTableFromAPI", false, updateUser,
            SchoolYr, dt_Details);


        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_update_all_local_education_agencies_SY_timeStamp.ID, conn);



        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Fetches postsecondary institutions. EnableButtons enables this button only when the
    /// integration is on, the fall year is 2021 or later and that year is certified. The handler
    /// itself checks only the year list and the configuration.
    /// </summary>
    protected void btn_update_all_post_secondary_institutions_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();

        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            // This worker takes no error prefix or count, only the details table by ref, as the
            // languages and courses workers do.
            ralvobex_mn_2324_aligned.UpdateAllPostsecondaryInstitutions(conn, SchoolYr, config, ref dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                "RalvoBex Process - Update All PostSecondaries",
                ref dt_Details, ref dt_Summary, SchoolYr, "Receive");
        }

        RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "PostSecondariesTableFromAPI", false, updateUser,
            SchoolYr, dt_Details);


        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_update_all_post_secondary_institutions_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    #endregion

    #region Student Tab Actions
    /// <summary>
    /// Sends every calendar through SendAllCalendars. Of the Student-tab sends, only this one is
    /// enabled by the four basic prep ticks alone, without the MCCC prep result. No header line is
    /// added first. The title goes to reporting, and the dataset reporting fills is kept for PDF
    /// printing.
    /// </summary>
    protected void btn_mn_ralvobex_update_calendar_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errorMessage = "Sending Calendars: ";
        int schoolCount = 0;

        // Gives the print handler the name fragment for a calendar report. In Summary mode the
        // file name ends in "Update_Calendar_Summary_Report".
        hdn_buttonClicked.Value = "Update_Calendar_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        DataSet dtDS = new DataSet();

        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.SendAllCalendars(conn, SchoolYr, config,
                                     ref dt_Details, ref errorMessage, ref schoolCount);

            // "Send" marks data pushed to the API. Every Student-tab action passes it, where the
            // General-tab fetches pass "Receive".
            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Update - Calendar",
                ref dt_Details, ref dt_Summary, ref dtDS, SchoolYr, "Send");
        }
        RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Calendar", false, updateUser,
            SchoolYr, dt_Details);

        ds_pdfData = dtDS;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_calendar_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }


    /// <summary>
    /// Sends class periods through SendAllClassPeriods, then logs and reports. EnableButtons
    /// enables this button, and each send below it, only when both the four basic prep ticks and
    /// the MCCC start-year prep check pass.
    /// </summary>
    protected void btn_mn_ralvobex_update_class_periods_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Class_Periods_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        DataSet dsPdfPrint = new DataSet();

        Reporting.addLineToSummary("MN RalvoBex Update - Class Periods", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.SendAllClassPeriods(conn, SchoolYr, config, ref dt_Details);
            // Logged inside the year block before reporting, so the ClassPeriods event records
            // dt_Details as the send left it.
            RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "ClassPeriods", false, updateUser,
                SchoolYr, dt_Details);

            // The header line was added above, so the title argument here is empty. The PDF
            // dataset is filled by ref and saved to view state right after.
            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
                ref dt_Details, ref dt_Summary, ref dsPdfPrint, SchoolYr, "Send");
        }

        ds_pdfData = dsPdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_class_periods_SY_timeStamp.ID, conn);


        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }


    /// <summary>
    /// Same sequence as the class periods action, with SendAllGradingPeriods and the GradingPeriods
    /// event: check the year and configuration, add the header, send, log, report with a PDF
    /// dataset, store the time stamp and refresh.
    /// </summary>
    protected void btn_mn_ralvobex_update_grading_periods_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Grading_Periods_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        DataSet dsPdfPrint = new DataSet();

        Reporting.addLineToSummary("MN RalvoBex Update - Grading Periods", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.SendAllGradingPeriods(conn, SchoolYr, config, ref dt_Details);
            RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "GradingPeriods", false, updateUser,
               SchoolYr, dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
            ref dt_Details, ref dt_Summary, ref dsPdfPrint, SchoolYr, "Send");
        }

        ds_pdfData = dsPdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_grading_periods_SY_timeStamp.ID, conn);


        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Sends sessions through SendAllSessions. The result is logged with LogRalvoBexSessionEvent,
    /// while most other actions use the general LogRalvoBexEvent. The report name and PDF handling
    /// match the other MCCC sends.
    /// </summary>
    protected void btn_mn_ralvobex_update_sessions_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Sessions_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        DataSet dsPdfPrint = new DataSet();

        Reporting.addLineToSummary("MN RalvoBex Update - Sessions", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.SendAllSessions(conn, SchoolYr, config, ref dt_Details);
            RalvoBexEvents.LogRalvoBexSessionEvent(conn, "UPDATE", "Sessions", false, updateUser,
                SchoolYr, dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
                ref dt_Details, ref dt_Summary, ref dsPdfPrint, SchoolYr, "Send");
        }
        ds_pdfData = dsPdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_sessions_SY_timeStamp.ID, conn);


        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }


    /// <summary>
    /// Sends courses through SendAllCourses. Logging uses LogRalvoBexAllCoursesEvent, which takes
    /// dt_Details by ref, so the table reporting reads next is whatever the logger leaves. Its
    /// stamp label is the Student-tab courses label, not the General-tab update-all-courses label.
    /// </summary>
    protected void btn_mn_ralvobex_update_courses_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Courses_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        DataSet dsPdfPrint = new DataSet();

        Reporting.addLineToSummary("MN RalvoBex Update - Courses", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.SendAllCourses(conn, SchoolYr, config, ref dt_Details);
            // Runs before ProcessDetailTableForReporting. Any rows the logger adds or changes
            // therefore show up in the summary and the PDF.
            RalvoBexEvents.LogRalvoBexAllCoursesEvent(conn, "UPDATE", "Courses", false, updateUser,
                SchoolYr, ref dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
                ref dt_Details, ref dt_Summary, ref dsPdfPrint, SchoolYr, "Send");
        }

        ds_pdfData = dsPdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_courses_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Sends course-to-course associations with the same steps as the courses send. The event is
    /// named CourseCourseAssociations and goes through LogRalvoBexAllCoursesEvent, which also takes
    /// dt_Details by ref.
    /// </summary>
    protected void btn_mn_ralvobex_update_course_course_associations_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Course_Associations_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        DataSet dsPdfPrint = new DataSet();

        Reporting.addLineToSummary("MN RalvoBex Update - Course Course Associations", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.SendAllCourseCourseAssociations(conn, SchoolYr, config, ref dt_Details);
            RalvoBexEvents.LogRalvoBexAllCoursesEvent(conn, "UPDATE", "CourseCourseAssociations", false, updateUser,
           SchoolYr, ref dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
            ref dt_Details, ref dt_Summary, ref dsPdfPrint, SchoolYr, "Send");
        }

        ds_pdfData = dsPdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;


        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }


    /// <summary>
    /// Sends course offerings through SendAllCourseOfferings, logged with
    /// LogRalvoBexAllCoursesEvent as CourseOfferings. Unlike the other sends, this worker also
    /// takes an error message, which starts empty here, and a school count, both by ref.
    /// </summary>
    protected void btn_mn_ralvobex_update_course_offerings_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errorMessage = "";
        int schoolCount = 0;

        hdn_buttonClicked.Value = "Update_Course_Offerings_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        DataSet dsPdfPrint = new DataSet();

        Reporting.addLineToSummary("MN RalvoBex Update - Course Offerings", ref dt_Summary, true);
        // These three fixed lines come right after the header, ahead of any result lines. They say
        // the report is informational and explain how to set a state course code for courses
        // listed without one.
        Reporting.addLineToSummary("Update Course Offerings Verbiage", ref dt_Summary, true);
        Reporting.addLineToSummary("This is an informational report. If a course listed below is not going to be reported for MCCC, please ignore the error.", ref dt_Summary, true);
        Reporting.addLineToSummary("If a course listed below as 'no state course code assigned' but is intended to be reported for MCCC, please select the correct State Course Code for the course on Schedules - Course - Edit Course Data - State Specific Course tab.", ref dt_Summary, true);

        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.SendAllCourseOfferings(conn, SchoolYr, config, ref dt_Details, ref errorMessage, ref schoolCount);
            RalvoBexEvents.LogRalvoBexAllCoursesEvent(conn, "UPDATE", "CourseOfferings", false, updateUser, SchoolYr, ref dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
                   ref dt_Details, ref dt_Summary, ref dsPdfPrint, SchoolYr, "Send");
        }

        ds_pdfData = dsPdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_course_offerings_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Sends sections through SendAllSections and logs them with the general LogRalvoBexEvent
    /// before reporting. The PDF dataset is created after the header line, which leaves the result
    /// the same as in the other sends.
    /// </summary>
    protected void btn_mn_ralvobex_update_sections_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Sections_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        Reporting.addLineToSummary("MN RalvoBex Update - Sections", ref dt_Summary, true);
        DataSet dsPdfPrint = new DataSet();

        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            ralvobex_mn_2324_aligned.SendAllSections(conn, SchoolYr, config, ref dt_Details);
            RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Sections", false, updateUser,
                    SchoolYr, dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
                ref dt_Details, ref dt_Summary, ref dsPdfPrint, SchoolYr, "Send");
        }

        ds_pdfData = dsPdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_sections_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }

    /// <summary>
    /// Replaces staff-section associations in two steps: DeleteAllStaffSectionAssociations runs
    /// first, then SendAllStaffSectionAssociations sends the current set. The delete call takes
    /// only the configuration and the details table, with no connection or year. Both calls write
    /// into the same dt_Details, so the log and the report show delete and send results together.
    /// </summary>
    protected void btn_mn_ralvobex_update_staff_section_associations_Click(object sender, EventArgs e)
    {

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Staff_Section_Associations_";

        RalvoBex.MN.Sdk.Client.Configuration config = null;
        bool isValidYear = true;
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627") config = ralvobex_mn.GetClientWithSchoolYear(conn, SchoolYr);
        else isValidYear = false;
        if (!isValidYear)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('This page is not available for year:" + SchoolYr + "'); </script>", false);
            return;
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        DataSet dsPdfPrint = new DataSet();

        Reporting.addLineToSummary("MN RalvoBex Update - Staff Section Associations", ref dt_Summary, true);
        if (SchoolYr == "2324" || SchoolYr == "2425" || SchoolYr == "2526" || SchoolYr == "2627")
        {
            // The delete runs before the send. Swapping the two calls would run the delete after
            // the send and remove the associations just sent.
            ralvobex_mn_2324_aligned.DeleteAllStaffSectionAssociations(config, ref dt_Details);
            ralvobex_mn_2324_aligned.SendAllStaffSectionAssociations(conn, SchoolYr, config, ref dt_Details);
            RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "StaffSectionAssociations", false, updateUser,
                SchoolYr, dt_Details);

            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "",
                ref dt_Details, ref dt_Summary, ref dsPdfPrint, SchoolYr, "Send");
        }
        ds_pdfData = dsPdfPrint;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //make a time stamp
        ralvobex_zenretix.UpdateTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();
        update_panel_controls.Update();
    }
    #endregion





    #region Summary Function
    /// <summary>
    /// Returns from the summary view to the action controls. It drops the stored PDF dataset and
    /// report name, so a later print click gets the no-data alert instead of reprinting this
    /// report.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;

        hdn_buttonClicked.Value = "";
    }
    #endregion

    #region Prep Tab Actions

    /// <summary>
    /// The students, lunch-status, day-names and mass-assign-bell-schedule boxes run no data check.
    /// They save every tick and recompute which buttons are enabled. Save_RalvoBex_Prefs writes all
    /// eleven boxes, not only the one that changed.
    /// </summary>
    protected void cb_mn_ralvobex_prep_students_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Lunch status is one of the four ticks that EnableButtons requires before any Student-tab
    /// send is enabled.
    /// </summary>
    protected void cb_mn_ralvobex_prep_student_lunch_status_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Day names is also one of the four ticks that EnableButtons requires.
    /// </summary>
    protected void cb_mn_ralvobex_prep_day_names_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Runs the term-date check before saving, because the check may clear this box and the save
    /// must store the cleared state. EnableButtons then reflects it. The check runs on every
    /// change, ticking or unticking, and switches the page to its summary view.
    /// </summary>
    protected void cb_ralvobex_prep_calendar_dates_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllTermDatesAreSetForTermsInUse();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }


    /// <summary>
    /// This tick is saved but does not gate any button in EnableButtons.
    /// </summary>
    protected void cb_mn_ralvobex_prep_mass_assign_bell_schedule_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Checks teacher and period assignments first. A failed check clears the box, and that cleared
    /// state is what gets saved.
    /// </summary>
    protected void cb_mn_ralvobex_prep_section_teacher_and_period_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllCourseSectionsInUseHaveTeacherAndPeriodAssigned();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Checks the import preference rows first, so a missing import clears the box before the save.
    /// </summary>
    protected void cb_mn_ralvobex_prep_import_course_data_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureCourseDataWasImported();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Checks teacher file folder numbers first. As with the other checks, any failure is saved as
    /// an unticked box.
    /// </summary>
    protected void cb_mn_ralvobex_prep_teacher_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// This box is one of the four basic ticks. When the check clears it, the save and
    /// EnableButtons then disable every Student-tab send.
    /// </summary>
    protected void cb_mn_ralvobex_prep_student_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllStudentsCheckedForStateReportingHaveStateIds();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }


    /// <summary>
    /// Lists students marked for state reporting whose state ID is empty or not 13 characters long.
    /// Grade 98 is left out, and rows are ordered by building, grade and name. Results show in the
    /// summary view, with HTML printing only.
    /// </summary>
    protected void MakeSureAllStudentsCheckedForStateReportingHaveStateIds()
    {
        MySqlConnection connMCCCStartPrep = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string tblStudentsXYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", SchoolYr);

        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();


        string stateIdColAlias = "";
        // getStateIDColumn returns the SQL expression for the state ID and fills stateIdColAlias
        // with text that goes straight after the students alias. Both are put into the query
        // exactly as returned.
        string sqlMccc = DalmeVia.Utilities.getStateIDColumn("MN", ref stateIdColAlias);

        string sqlStudentsWithoutState = "Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , s.DbBuildingNumber , s.Grade , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
            + " , s.StudentID AS LocalId "
            + ", " + sqlMccc + " AS StateId "
            + " FROM " + tblStudentsXYear + " s " + stateIdColAlias
            + " WHERE s.IsIncludeInStateReporting = 1 "
            + " AND s.Grade!=98 "
            + " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;";

        DataTable dtStudentsWithoutState = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStudentsWithoutState, connMCCCStartPrep);

        for (int iSt = 0; iSt < dtStudentsWithoutState.Rows.Count; iSt++)
        {
            string StateID = dtStudentsWithoutState.Rows[iSt]["StateId"].ToString();
            string studentName = dtStudentsWithoutState.Rows[iSt]["FullName"].ToString();

            // An empty ID, including a NULL, which ToString gives as "", adds a "No state ID"
            // detail row.
            if (StateID == "")
            {
                DataRow dataRow = dt_Details.NewRow();
                dataRow["ERROR"] = "No state ID for: " + studentName;
                dt_Details.Rows.Add(dataRow);

            }
            else if (StateID.Length != 13)
            {
                DataRow dataRow = dt_Details.NewRow();
                dataRow["ERROR"] = "Invalid state ID for: " + studentName;
                dt_Details.Rows.Add(dataRow);

                cb_mn_ralvobex_prep_student_state_ids.Checked = false;
            }
        }

        // The success line goes into dt_Summary here. lbl_details is hidden whenever no detail
        // rows were added.
        if (dt_Details.Rows.Count == 0)
        {
            DataRow dataRow = dt_Summary.NewRow();
            dataRow["ERROR"] = "All students included in state reporting have state IDs (MARSS IDs).";
            dt_Summary.Rows.Add(dataRow);
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        lbl_details.Visible = dt_Details.Rows.Count > 0;
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Checks whether course data was imported for the year by reading preference rows, not course
    /// tables. Fall years before 2023 use one district-wide key; later years check each building in
    /// turn. Each missing import adds a summary line and clears the checkbox, and each import found
    /// adds a detail line with its date and user.
    /// </summary>
    protected void MakeSureCourseDataWasImported()
    {
        MySqlConnection connMCCCStartPrep = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Per-building keys are looked up under fall year plus one, the same offset the checklist
        // preferences use. For 2023 that is 2024.
        int iPriorSchoolYr = iSchoolYear + 1;
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string Preferences_Loc = "Preferences";

        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();
        if (iSchoolYear < 2023)
        {
            // Looks the key up directly in the Preferences table. For fall year 2022 the key is
            // "import_course_data_from_prior_year2022", and the stored Value is shown as the
            // import date.
            DataTable dt_Pref = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PreferenceKey, UpdateUsername, UpdateDate"
                + ", YearAsOfSpring, Value FROM " + Preferences_Loc + "  pref WHERE "
                + " pref.PreferenceKey = 'import_course_data_from_prior_year" + iSchoolYear.ToString() + "';", connMCCCStartPrep);
            connMCCCStartPrep.Close();

            if (dt_Pref.Rows.Count > 0)
            {
                DataRow dataRow = dt_Details.NewRow();
                dataRow["ERROR"] = "Course data was imported for year " + SchoolYr
                    + " on " + dt_Pref.Rows[0]["Value"].ToString()
                    + " by user " + dt_Pref.Rows[0]["UpdateUsername"].ToString() + "";
                dt_Details.Rows.Add(dataRow);
            }
            else
            {
                DataRow dataRow = dt_Summary.NewRow();
                dataRow["ERROR"] = "Course data was not imported for year " + SchoolYr;
                dt_Summary.Rows.Add(dataRow);
                cb_mn_ralvobex_prep_import_course_data.Checked = false;
            }
        }
        else
        {
            string PrefUserName = "";
            // The buildings come from Lic_Specs.GetBuildings for the school year. Every row is
            // checked, and each failure adds its own summary line.
            DataTable blds = Lic_Specs.GetBuildings(SchoolYr);
            short BuildingNum;
            string bldName = "";
            for (int bldCnt = 0; bldCnt < blds.Rows.Count; bldCnt++)
            {
                BuildingNum = Convert.ToInt16(blds.Rows[bldCnt]["BuildingNumber"]);
                bldName = blds.Rows[bldCnt]["BuildingName"].ToString() + " (" + BuildingNum.ToString() + ")";

                string UpdateDate;
                // The key is the building number padded to three digits, followed by the fixed
                // name, so building 7 reads "007import_course_data_from_prior_year". The default
                // "" means no import, and PrefUserName receives the user who saved the value.
                UpdateDate = Common_thread_safe.LoadKeyValueFromPreference(iPriorSchoolYr, -1, BuildingNum.ToString().PadLeft(3, '0') + "import_course_data_from_prior_year",
                    "", connMCCCStartPrep, ref PrefUserName);

                if (!string.IsNullOrEmpty(UpdateDate))
                {
                    DataRow dataRow = dt_Details.NewRow();
                    dataRow["ERROR"] = "Course data was imported for building " + bldName + " for year " + SchoolYr
                        + " on " + UpdateDate
                        + " by user " + PrefUserName + "";
                    dt_Details.Rows.Add(dataRow);
                }
                else
                {
                    DataRow dataRow = dt_Summary.NewRow();
                    dataRow["ERROR"] = "Course data was not imported for building " + bldName + " for year " + SchoolYr;
                    dt_Summary.Rows.Add(dataRow);
                    cb_mn_ralvobex_prep_import_course_data.Checked = false;
                }
            }
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// For every licensed building, finds teachers of course sections that state-reported students
    /// are scheduled into. Each one whose FileFolder value, read here as Staff_StateID, is empty or
    /// "0" is listed. A failure adds one summary line and clears the checkbox.
    /// </summary>
    protected void MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs()
    {
        MySqlConnection connMCCCStartPrep = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string tblStudentsXYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", SchoolYr);
        string tblSchedulesXYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", SchoolYr);
        string tblStaffXYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", SchoolYr);
        string Terms_Loc = "Static_Terms";

        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();

        short tots = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] schoolData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // The array allocated above is replaced by the one GetNuggetSpecs returns. tots gives how
        // many entries to read, and entries with a license number of zero or less are skipped.
        schoolData = Lic_Specs_thread_safe.GetNuggetSpecs(SchoolYr, out tots, connMCCCStartPrep);

        for (short i = 0; i < tots; ++i)
        {
            int lic_number = Convert.ToInt16(schoolData[i].lic_Number);
            if (lic_number <= 0)
                continue;


            // Course and section tables are split by year and building, so their names are rebuilt
            // for each license number.
            string CourseSectiontablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", SchoolYr, lic_number);
            string Courses_loc = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", SchoolYr, lic_number);

            // Only sections with term code 1 to 17, a period that is set and not 255, a course
            // with a non-blank ScedCode, and a nonzero teacher are counted. Grouping by teacher
            // last and first name leaves one row per name, so each teacher is reported once, with
            // one of their courses as the example.
            DataTable dt_data = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum , c.UserCourseId " +
                ", c.CourseName , c.CourseTermType , cs.SectionID , cs.TermCode , tc.TermCodeDescShort , cs.Period , cs.Teacher" +
                ", tchr.FileFolder AS Staff_StateID " +
                ", tchr.FirstName AS TchrFirstName " +
                ", tchr.LastName AS TchrLastName " +
                " FROM " + tblSchedulesXYear + " sg " +
                " JOIN " + tblStudentsXYear + " s ON sg.StuRefNum = s.StuRefNum " +
                " JOIN " + CourseSectiontablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                " JOIN " + Courses_loc + " c ON cs.CourseNum = c.CourseNum " +
                " LEFT JOIN " + tblStaffXYear + " tchr ON cs.Teacher = tchr.TeacherNumber " +
                " LEFT JOIN " + Terms_Loc + " tc ON tc.TermCode = cs.TermCode " +
                " WHERE s.DbBuildingNumber = " + lic_number.ToString() +
                " AND s.IsIncludeInStateReporting = 1 " +
                " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
                " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
                " AND cs.Teacher!=0 " +
                " GROUP BY TchrLastName, TchrFirstName " +
                " ORDER BY cs.Teacher,c.CourseNum;",
                connMCCCStartPrep);

            for (int iData = 0; iData < dt_data.Rows.Count; iData++)
            {

                string Staff_StateID = dt_data.Rows[iData]["Staff_StateID"].ToString().Trim();

                if (Staff_StateID == "" || Staff_StateID == "0")
                {
                    string Staff_FirstName = dt_data.Rows[iData]["TchrFirstName"].ToString().Trim();
                    string Staff_LastName = dt_data.Rows[iData]["TchrLastName"].ToString().Trim();
                    string Staff_Teacher_ID = dt_data.Rows[iData]["Teacher"].ToString();
                    string Course_ID = dt_data.Rows[iData]["CourseNum"].ToString();
                    // From fall year 2020 on, the course shows its user course ID instead of the
                    // internal course number.
                    if (iSchoolYear >= 2020)
                        Course_ID = dt_data.Rows[iData]["UserCourseId"].ToString();
                    string Course_Name = dt_data.Rows[iData]["CourseName"].ToString();

                    DataRow dataRow = dt_Details.NewRow();
                    dataRow["ERROR"] = "No File Folder Number for Teacher Number: " + Staff_Teacher_ID + "  "
                        + Staff_LastName + ", " + Staff_FirstName + "  Course: " + Course_ID + " " + Course_Name;
                    dt_Details.Rows.Add(dataRow);
                }
            }
        }

        // The success message goes into dt_Details, not the summary. On failure one summary line
        // is added and the checkbox is cleared, so the caller saves it unticked.
        if (dt_Details.Rows.Count == 0)
        {
            DataRow dataRow = dt_Details.NewRow();
            dataRow["ERROR"] = "All teachers assigned to course sections in use have a File Folder Number.";
            dt_Details.Rows.Add(dataRow);
        }
        else
        {
            DataRow dataRow = dt_Summary.NewRow();
            dataRow["ERROR"] = "All teachers assigned to course sections in use must have a File Folder Number.";
            dt_Summary.Rows.Add(dataRow);

            cb_mn_ralvobex_prep_teacher_state_ids.Checked = false;
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// For each building, finds the terms used by sections with state-reported students. Terms
    /// whose start or end date is missing from that building's term-date table are listed. Any
    /// missing date clears the calendar-dates checkbox.
    /// </summary>
    protected void MakeSureAllTermDatesAreSetForTermsInUse()
    {
        MySqlConnection connMCCCStartPrep = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string tblStudentsXYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", SchoolYr);
        string tblSchedulesXYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", SchoolYr);
        string Terms_Loc = "Static_Terms";
        string GradingTermCrosswalk_Loc = "static_GradingTermCrosswalk";

        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();

        short tots = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] schoolData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        schoolData = Lic_Specs_thread_safe.GetNuggetSpecs(SchoolYr, out tots, connMCCCStartPrep);

        for (short i = 0; i < tots; ++i)
        {
            int lic_number = Convert.ToInt16(schoolData[i].lic_Number);
            if (lic_number <= 0)
                continue;

            string CourseSectiontablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", SchoolYr, lic_number);
            string Courses_loc = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", SchoolYr, lic_number);
            string SysInfo_TermDates_Loc = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", SchoolYr, lic_number);

            // The crosswalk join is an inner join, so a term code with no crosswalk row drops out
            // of the check. The term-dates join is a left join, so a missing date row comes back
            // as NULL, which becomes "" and is caught below. GROUP BY TermCode keeps one row per
            // term, so the course named is one example of those using it.
            DataTable dt_data = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum as LocalCourseCode, c.UserCourseID as LocalCourseCode_21 " +
                ", c.CourseName , c.CourseTermType , cs.SectionID , cs.TermCode , tcc.RalvoBexTermDescriptor_MN_alt, tc.TermCodeDescShort " +
                ", Date_Format(td.StartDate, '%c/%e/%Y') AS TermStartDate " +
                ", Date_Format(td.EndDate, '%c/%e/%Y') AS TermEndDate " +
                " FROM " + tblSchedulesXYear + " sg " +
                " JOIN " + tblStudentsXYear + " s ON sg.StuRefNum = s.StuRefNum " +
                " JOIN " + CourseSectiontablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                " JOIN " + Courses_loc + " c ON cs.CourseNum = c.CourseNum " +
                " LEFT JOIN " + Terms_Loc + " tc ON tc.TermCode = cs.TermCode " +
                " JOIN " + GradingTermCrosswalk_Loc + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                " LEFT JOIN " + SysInfo_TermDates_Loc + " td ON td.TermCode = cs.TermCode " +
                " WHERE s.DbBuildingNumber = " + lic_number.ToString() +
                " AND s.IsIncludeInStateReporting = 1 " +
                " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
                " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
                " GROUP BY cs.TermCode " +
                " ORDER BY cs.TermCode;",
                connMCCCStartPrep);

            for (int iData = 0; iData < dt_data.Rows.Count; iData++)
            {
                string startDate = dt_data.Rows[iData]["TermStartDate"].ToString().Trim();
                string endDate = dt_data.Rows[iData]["TermEndDate"].ToString().Trim();
                string CourseName = dt_data.Rows[iData]["CourseName"].ToString().Trim();
                string CourseId = "";
                // Fall years before 2021 show the internal course number, and later years show the
                // user course ID.
                if (iSchoolYear < 2021)
                    CourseId = dt_data.Rows[iData]["LocalCourseCode"].ToString();
                else
                    CourseId = dt_data.Rows[iData]["LocalCourseCode_21"].ToString();

                string SectionId = dt_data.Rows[iData]["SectionID"].ToString().Trim();
                string TermCodeDescShort = dt_data.Rows[iData]["TermCodeDescShort"].ToString();
                string TermCodeRalvoBex = dt_data.Rows[iData]["RalvoBexTermDescriptor_MN_alt"].ToString();

                if (startDate == "" || endDate == "")
                {
                    DataRow dataRow = dt_Details.NewRow();
                    dataRow["ERROR"] = "Start and/or end date not assigned for Term: " + TermCodeRalvoBex + ", used by course "
                        + CourseId + " " + CourseName + " and possibly others.";
                    dt_Details.Rows.Add(dataRow);
                }
            }
        }

        // As in the teacher check, the success line goes into the details table, and a failure
        // gives a single summary line plus the cleared checkbox.
        if (dt_Details.Rows.Count == 0)
        {
            DataRow dataRow = dt_Details.NewRow();
            dataRow["ERROR"] = "All terms in use have start and end dates assigned.";
            dt_Details.Rows.Add(dataRow);
        }
        else
        {
            DataRow dataRow = dt_Summary.NewRow();
            dataRow["ERROR"] = "All terms in use must have a start and end date assigned.";
            dt_Summary.Rows.Add(dataRow);

            cb_mn_ralvobex_prep_calendar_dates.Checked = false;
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Lists, per building, each scheduled section with state-reported students that has teacher
    /// number 0 or an empty period. A section failing both gets two detail lines. Any detail line
    /// clears the checkbox.
    /// </summary>
    protected void MakeSureAllCourseSectionsInUseHaveTeacherAndPeriodAssigned()
    {
        MySqlConnection connMCCCStartPrep = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
        string tblStudentsXYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", SchoolYr);
        string tblSchedulesXYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", SchoolYr);
        string Terms_Loc = "Static_Terms";
        string GradingTermCrosswalk_Loc = "static_GradingTermCrosswalk";

        DataTable dt_Summary = Reporting.createRalvoBexErrorLogDT();
        DataTable dt_Details = Reporting.createRalvoBexErrorLogDT();

        short tots = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] schoolData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        schoolData = Lic_Specs_thread_safe.GetNuggetSpecs(SchoolYr, out tots, connMCCCStartPrep);

        for (short i = 0; i < tots; ++i)
        {
            int lic_number = Convert.ToInt16(schoolData[i].lic_Number);
            if (lic_number <= 0)
                continue;

            string CourseSectiontablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", SchoolYr, lic_number);
            string Courses_loc = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", SchoolYr, lic_number);

            // Unlike the teacher file-folder check, this query does not filter out teacher 0, so
            // unassigned sections reach the loop. It still needs a crosswalk row for the term, and
            // it keeps one row per distinct section combination rather than grouping.
            DataTable dt_data = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum as LocalCourseCode, c.UserCourseID as LocalCourseCode_21, c.CourseName " +
                ", c.CourseTermType, c.ScedCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme " +
                ", cs.SectionID " +
                ", cs.TermCode, tcc.RalvoBexTermDescriptor_MN_alt, tc.TermCodeDescShort " +
                ", cs.Period, cs.Teacher, cs.Room" +
                " FROM " + tblSchedulesXYear + " sg " +
                " JOIN " + tblStudentsXYear + " s ON sg.StuRefNum = s.StuRefNum " +
                " JOIN " + CourseSectiontablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                " JOIN " + Courses_loc + " c ON cs.CourseNum = c.CourseNum " +
                " LEFT JOIN " + Terms_Loc + " tc ON tc.TermCode = cs.TermCode " +
                " JOIN " + GradingTermCrosswalk_Loc + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                " WHERE s.DbBuildingNumber = " + lic_number.ToString() +
                " AND s.IsIncludeInStateReporting = 1 " +
                " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
                " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
                "ORDER BY c.CourseNum;",
                connMCCCStartPrep);

            for (int iData = 0; iData < dt_data.Rows.Count; iData++)
            {
                string teacherId = dt_data.Rows[iData]["Teacher"].ToString().Trim();
                string Period = dt_data.Rows[iData]["Period"].ToString().Trim();
                string classCode = "";
                if (iSchoolYear < 2021)
                    classCode = dt_data.Rows[iData]["LocalCourseCode"].ToString();
                else
                    classCode = dt_data.Rows[iData]["LocalCourseCode_21"].ToString();
                string sectionCode = dt_data.Rows[iData]["SectionID"].ToString().Trim();
                string termCode = dt_data.Rows[iData]["TermCodeDescShort"].ToString();

                // The teacher is compared as text, so only a value that prints as "0" counts as
                // unassigned.
                if (teacherId == "0")
                {
                    DataRow dataRow = dt_Details.NewRow();
                    dataRow["ERROR"] = "No teacher assigned for Building: " + lic_number.ToString()
                        + "  Course: " + classCode + "  Section: " + sectionCode + "  Term: " + termCode;
                    dt_Details.Rows.Add(dataRow);
                }

                if (Period == "")
                {
                    DataRow dataRow = dt_Details.NewRow();
                    dataRow["ERROR"] = "No period assigned for Building: " + lic_number.ToString()
                        + "  Course: " + classCode + "  Section: " + sectionCode + "  Term: " + termCode;
                    dt_Details.Rows.Add(dataRow);
                }
            }
        }

        if (dt_Details.Rows.Count == 0)
        {
            DataRow dataRow = dt_Details.NewRow();
            dataRow["ERROR"] = "All course sections in use have teachers and periods assigned.";
            dt_Details.Rows.Add(dataRow);
        }
        else
        {
            DataRow dataRow = dt_Summary.NewRow();
            dataRow["ERROR"] = "All course sections in use must have a teacher and period assigned.";
            dt_Summary.Rows.Add(dataRow);

            cb_mn_ralvobex_prep_section_teacher_and_period.Checked = false;
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_Summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_Details;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    #endregion


    /// <summary>
    /// Decides which action buttons and time-stamp labels can be used, from three flags. isEnabled
    /// comes from the integration row, isPrepDone from the four basic checklist ticks, and
    /// isMcccPrepDone from StartYearPrepDoneForMCCC when MCCC is on. It re-reads the integration
    /// settings itself, so checkbox postbacks can call it without Page_Load's locals. It ends by
    /// selecting the first tab.
    /// </summary>
    protected void EnableButtons()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string SchoolYr = string.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);

        #region GET RALVOBEX CREDENTIALS

        bool isPrepDone = false;

        string integrationTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", SchoolYr);
        // The query already filters on IsEnabled=1, so isEnabled is true exactly when a row is
        // found.
        DataTable dt_integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsMcccEnabled, OauthUrl," +
            " ApiUrl, ClientKey, ClientSecret " +
            " FROM " + integrationTable + " WHERE IsEnabled=1 AND VendorID=" + (int)VendorTypes.MN_RALVOBEX + ";", conn);
        string ralvoBexOauthUrl = "";
        string ralvoBexApiUrl = "";
        string ralvoBexClientKey = "";
        string ralvoBexClientSecret = "";
        bool isEnabled = false;
        bool IsMcccEnabled = false;

        if (dt_integrations.Rows.Count > 0)
        {
            ralvoBexApiUrl = dt_integrations.Rows[0]["ApiUrl"].ToString();
            ralvoBexOauthUrl = dt_integrations.Rows[0]["OauthUrl"].ToString();
            ralvoBexClientKey = dt_integrations.Rows[0]["ClientKey"].ToString();
            ralvoBexClientSecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
            isEnabled = Convert.ToBoolean(dt_integrations.Rows[0]["IsEnabled"]);
            IsMcccEnabled = Convert.ToBoolean(dt_integrations.Rows[0]["IsMcccEnabled"]);
        }
        #endregion

        bool isMcccPrepDone = false;
        // Both prep flags stay false unless all four credentials are non-empty, which disables
        // every Student-tab send.
        if (ralvoBexApiUrl != "" && ralvoBexOauthUrl != "" && ralvoBexClientKey != "" && ralvoBexClientSecret != "")
        {
            // Only these four ticks count. The other seven checklist boxes do not gate any button
            // here.
            if (cb_mn_ralvobex_prep_students.Checked
                && cb_mn_ralvobex_prep_student_lunch_status.Checked
                && cb_mn_ralvobex_prep_student_state_ids.Checked
                && cb_mn_ralvobex_prep_day_names.Checked)
            {
                isPrepDone = true;
            }
            // The MCCC prep check runs only when MCCC is enabled for the integration. Otherwise
            // the flag stays false and the MCCC sends stay disabled.
            if (IsMcccEnabled)
                isMcccPrepDone = DalmeVia.Utilities.StartYearPrepDoneForMCCC(iSchoolYear, conn);

        }

        // Languages need fall year 2022 or later. Schools and LEAs need only an enabled
        // integration.
        btn_update_all_languages.Enabled = isEnabled && (!(iSchoolYear < 2022));
        lbl_MN_update_all_languages_SY_timeStamp.Visible = isEnabled && (!(iSchoolYear < 2022));
        btn_update_all_schools.Enabled = isEnabled;
        lbl_MN_update_all_schools_SY_timeStamp.Visible = isEnabled;

        btn_update_all_local_education_agencies.Enabled = isEnabled;
        lbl_MN_update_all_local_education_agencies_SY_timeStamp.Visible = isEnabled;
       

        // The courses button and its label are assigned again further down, to isPrepDone &&
        // isMcccPrepDone, and that later pair is the state that remains.
        btn_mn_ralvobex_update_courses.Enabled = isEnabled && (iSchoolYear >= 2021) && Certification.IsRalsavioCertified(iSchoolYear);
        lbl_MN_ralvobex_update_courses_SY_timeStamp.Visible = isEnabled && (iSchoolYear >= 2021) && Certification.IsRalsavioCertified(iSchoolYear);

        // Postsecondary institutions need the integration on, fall year 2021 or later, and
        // certification for that year.
        btn_update_all_post_secondary_institutions.Enabled = isEnabled && (iSchoolYear >= 2021) && Certification.IsRalsavioCertified(iSchoolYear);
        lbl_MN_update_all_post_secondary_institutions_SY_timeStamp.Visible = isEnabled && (iSchoolYear >= 2021) && Certification.IsRalsavioCertified(iSchoolYear);

        // The calendar send needs only the basic prep ticks. Every send below it also needs the
        // MCCC prep result.
        btn_mn_ralvobex_update_calendar.Enabled = isPrepDone;
        lbl_MN_ralvobex_update_calendar_SY_timeStamp.Visible = isPrepDone;

        btn_mn_ralvobex_update_sessions.Enabled = isPrepDone && isMcccPrepDone;
        lbl_MN_ralvobex_update_sessions_SY_timeStamp.Visible = isPrepDone && isMcccPrepDone;

        btn_mn_ralvobex_update_grading_periods.Enabled = isPrepDone && isMcccPrepDone;
        lbl_MN_ralvobex_update_grading_periods_SY_timeStamp.Visible = isPrepDone && isMcccPrepDone;

        btn_mn_ralvobex_update_class_periods.Enabled = isPrepDone && isMcccPrepDone;
        lbl_MN_ralvobex_update_class_periods_SY_timeStamp.Visible = isPrepDone && isMcccPrepDone;

        btn_mn_ralvobex_update_courses.Enabled = isPrepDone && isMcccPrepDone;
        lbl_MN_ralvobex_update_courses_SY_timeStamp.Visible = isPrepDone && isMcccPrepDone;

        btn_mn_ralvobex_update_course_course_associations.Enabled = isPrepDone && isMcccPrepDone;
        lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp.Visible = isPrepDone && isMcccPrepDone;

        btn_mn_ralvobex_update_course_offerings.Enabled = isPrepDone && isMcccPrepDone;
        lbl_MN_ralvobex_update_course_offerings_SY_timeStamp.Visible = isPrepDone && isMcccPrepDone;

        btn_mn_ralvobex_update_sections.Enabled = isPrepDone && isMcccPrepDone;
        lbl_MN_ralvobex_update_sections_SY_timeStamp.Visible = isPrepDone && isMcccPrepDone;

        btn_mn_ralvobex_update_staff_section_associations.Enabled = isPrepDone && isMcccPrepDone;
        lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp.Visible = isPrepDone && isMcccPrepDone;
        // Each call resets the tab strip to its first tab, so checkbox postbacks also return the
        // user to it.
        tb_mn_ralvobex_start_year.ActiveTabIndex = 0;
    }

    /// <summary>
    /// Reads the eleven checklist ticks from stored preferences, each defaulting to "false" when
    /// absent, then the report detail level. Convert.ToBoolean accepts "true" and "false" in any
    /// case, which matches what Save_RalvoBex_Prefs writes.
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        // Checklist preferences are stored under the fall year plus one, so 2023 reads and writes
        // under 2024. Save_RalvoBex_Prefs must use the same key or saved ticks will not load back.
        int SY_ID = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        cb_mn_ralvobex_prep_students.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepStudents", "false", conn));
        cb_mn_ralvobex_prep_student_lunch_status.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepStudentLunchStatus", "false", conn));
        cb_mn_ralvobex_prep_student_state_ids.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepStudentStateIds", "false", conn));
        cb_mn_ralvobex_prep_day_names.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepDayNames", "false", conn));
        cb_mn_ralvobex_prep_calendar_dates.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepCalendarDates", "false", conn));
        cb_mn_ralvobex_prep_configure_bell_schedule.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepDefineBellSchedules", "false", conn));
        cb_mn_ralvobex_prep_configure_class_periods.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepDefineClassPeriods", "false", conn));
        cb_mn_ralvobex_prep_mass_assign_bell_schedule.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepAssignBellSchedule", "false", conn));
        cb_mn_ralvobex_prep_section_teacher_and_period.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepSectionTeacherPeriod", "false", conn));
        cb_mn_ralvobex_prep_import_course_data.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepImportCourseData", "false", conn));
        cb_mn_ralvobex_prep_teacher_state_ids.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepTeacherStateIds", "false", conn));

        // The detail level is stored under year 0, so one setting covers every school year. With
        // no stored value it defaults to "Summary".
        hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", conn);


    }

    /// <summary>
    /// Writes all eleven ticks as "true" or "false" under fall year plus one, with the same user
    /// and time stamp, whichever box changed. The keys must match those in Load_RalvoBex_Prefs
    /// exactly, or a saved tick would not load back.
    /// </summary>
    protected void Save_RalvoBex_Prefs()
    {
        int SY_ID = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        DateTime dtNow = DateTime.Now;
        // The current local time is converted by ReformatDateTimeForMySQL, and that one value is
        // used for all eleven saves.
        string updateDate = Common_thread_safe.ReformatDateTimeForMySQL(dtNow.ToString());
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        string val = cb_mn_ralvobex_prep_students.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepStudents", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_student_lunch_status.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepStudentLunchStatus", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_student_state_ids.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepStudentStateIds", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_day_names.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepDayNames", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_calendar_dates.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepCalendarDates", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_configure_bell_schedule.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepDefineBellSchedules", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_configure_class_periods.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepDefineClassPeriods", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_mass_assign_bell_schedule.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepAssignBellSchedule", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_section_teacher_and_period.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepSectionTeacherPeriod", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_import_course_data.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepImportCourseData", val, updateUser, updateDate, conn);

        val = cb_mn_ralvobex_prep_teacher_state_ids.Checked ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(SY_ID, -1, "MnRalvoBex_StartYrPrepTeacherStateIds", val, updateUser, updateDate, conn);
    }




    /// <summary>
    /// When the detail level is "Detail", each bound item shows its resource-type, JSON-sent and
    /// timestamp cells. Otherwise they keep the visibility set in the markup.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
            e.Item.FindControl("col_timestamp").Visible = true;
        }
    }

    /// <summary>
    /// Fills the fifteen last-run labels. Each label's own ID is the key passed to
    /// GetTimeStamp_old, and the action handlers store stamps under that same ID with
    /// UpdateTimeStamp_old. Renaming a label in markup would disconnect it from its saved stamps.
    /// </summary>
    protected void SetTimeLabels()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        lbl_MN_ralvobex_update_calendar_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_calendar_SY_timeStamp.ID, conn);
        lbl_MN_ralvobex_update_class_periods_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_class_periods_SY_timeStamp.ID, conn);
        lbl_MN_ralvobex_update_courses_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_courses_SY_timeStamp.ID, conn);
        lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp.ID, conn);
        lbl_MN_ralvobex_update_course_offerings_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_course_offerings_SY_timeStamp.ID, conn);
        lbl_MN_ralvobex_update_grading_periods_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_grading_periods_SY_timeStamp.ID, conn);
        lbl_MN_ralvobex_update_sections_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_sections_SY_timeStamp.ID, conn);
        lbl_MN_ralvobex_update_sessions_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_sessions_SY_timeStamp.ID, conn);
        lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp.ID, conn);
        lbl_MN_update_all_schools_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_update_all_schools_SY_timeStamp.ID, conn);
        lbl_MN_update_all_languages_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_update_all_languages_SY_timeStamp.ID, conn);
        lbl_MN_update_all_local_education_agencies_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_update_all_local_education_agencies_SY_timeStamp.ID, conn);
        lbl_MN_update_all_post_secondary_institutions_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_update_all_post_secondary_institutions_SY_timeStamp.ID, conn);
        lbl_MN_update_all_courses_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_update_all_courses_SY_timeStamp.ID, conn);
        lbl_MN_update_all_descriptors_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(iSchoolYear, lbl_MN_update_all_descriptors_SY_timeStamp.ID, conn);
    }


    #region Print Functions
    /// <summary>
    /// Prints the PDF dataset kept in ViewState by the last action that built one. The file name
    /// and the detail level come from the hidden fields set during that action.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short iSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Null covers both a fresh page and a cancelled summary. A dataset with no tables means
        // reporting produced nothing printable.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // The file name combines the action key with the detail level. For example, the calendar
        // action in Detail mode gives "MN_RalvoBex_Start_Year_Update_Calendar_Detail_Report".
        string report = "MN_RalvoBex_Start_Year_" + hdn_buttonClicked.Value;

        // Branches on the stored detail level, and any value other than "Detail" or "Summary" gets
        // an alert asking for it to be set. Both PDFs take their titles from lbl_summary and
        // lbl_details, and the district name from the first building in Lic_Specs.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                (int)iSchoolYear, report + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                (int)iSchoolYear, report + "Summary_Report");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
    #endregion
    #endregion

    /// <summary>
    /// Reply shape for GetProgress: two counters and a message copied from the worker in session.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public int progress2;
        public string progressmsg;
    }
}
