/*
 * Runs a start-of-year reporting page in three phases that share the session year, the current
 * user and a few saved values. The first request checks privilege 7, reads this year's enabled
 * integration row with VendorID 5, restores eleven prep checkboxes from preferences and works out
 * which buttons are enabled; later postbacks skip all of that. Each checkbox change may first run
 * a data check that can only clear the box, then saves every box and recomputes the buttons. Each
 * action button builds an API client, calls ralvobex_mn routines that append errors to a detail
 * table, reports, logs, stamps the time and swaps the controls panel for the summary panel. Send
 * runs also keep PDF data in ViewState and a report-name suffix in a hidden field; the print
 * handler needs both and the cancel handler clears them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using System.IO;
using System.Web.Services;
using TelmeLio;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Client.Resources;

/// <summary>
/// Start-of-year page for state reporting. Readiness checkboxes are stored as per-year preferences
/// and gate which RalvoBex send buttons are enabled. Each button runs one exchange with the state's
/// RalvoBex API and then swaps the controls panel for a summary panel that lists the collected errors.
/// </summary>
public class MN_RalvoBex_StartYear : System.Web.UI.Page
{
    protected progress Progress;
    /// <summary>
    /// Holds the detail-level preference read on the first request. Load_RalvoBex_Prefs runs only
    /// when the page is not a postback, so this hidden field is what carries the value to later
    /// postbacks. There every action handler passes it to ProcessDetailTableForReporting, and the
    /// item-bound and print handlers branch on its exact text, Detail or Summary.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    /// <summary>
    /// Suffix that names the last send or descriptor run, such as Update_Sections_, and becomes
    /// part of the printed report name. The receive handlers for languages, courses, schools, LEAs
    /// and post-secondary institutions leave it as it was, and btn_cancel_summary_Click empties it.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_buttonClicked;
    protected System.Web.UI.WebControls.Panel pnl_precertification;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Panel pnl_not_particpating;
    protected System.Web.UI.WebControls.Label Label4;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_settings;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;
    /// <summary>
    /// pnl_controls and pnl_summary are shown one at a time. Every action handler that gets past
    /// its client check, and every Make Sure check, hides this panel and shows pnl_summary. Only
    /// btn_cancel_summary_Click swaps them back, and Page_Load hides this panel when connection
    /// settings are missing.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_controls;
    protected System.Web.UI.UpdatePanel update_panel_controls;
    protected System.Web.UI.WebControls.Label Label1;
    protected AjaxControlToolkit.TabContainer tb_mn_ralvobex_start_year;
    protected AjaxControlToolkit.TabPanel tb_pnl_prep;
    protected System.Web.UI.WebControls.Panel pnl_prep;
    protected System.Web.UI.UpdatePanel update_panel_prep;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_students;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_student_lunch_status;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_student_state_ids;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_day_names;
    /// <summary>
    /// Both MCCC placeholders, this one and ph_mccc, get their visibility only in Page_Load, from
    /// the same three conditions.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_mccc_prep;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_calendar_dates;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_configure_bell_schedule;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_configure_class_periods;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_mass_assign_bell_schedule;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_section_teacher_and_period;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_import_course_data;
    protected System.Web.UI.WebControls.CheckBox cb_mn_ralvobex_prep_teacher_state_ids;
    /// <summary>
    /// Enabled in Page_Load by session year alone: 2021 or later.
    /// </summary>
    protected AjaxControlToolkit.TabPanel tb_pnl_tables;
    protected System.Web.UI.WebControls.Panel pnl_tables;
    protected System.Web.UI.UpdatePanel update_panel_tables;
    protected System.Web.UI.WebControls.Label lbl_info1;
    protected System.Web.UI.WebControls.Label lbl_inf2;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Button btn_update_all_schools;
    /// <summary>
    /// The ID of each *_SY_timeStamp label is also the name under which its action's time stamp is
    /// stored and read, so renaming one of these labels changes which stored stamp it shows.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_MN_update_all_schools_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_update_all_local_education_agencies;
    protected System.Web.UI.WebControls.Label lbl_MN_update_all_local_education_agencies_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_update_all_post_secondary_institutions;
    protected System.Web.UI.WebControls.Label lbl_MN_update_all_post_secondary_institutions_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_update_all_courses;
    protected System.Web.UI.WebControls.Label lbl_MN_update_all_courses_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_update_all_languages;
    protected System.Web.UI.WebControls.Label lbl_MN_update_all_languages_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_update_all_descriptors;
    protected System.Web.UI.WebControls.Label lbl_MN_update_all_descriptors_SY_timeStamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_general;
    protected System.Web.UI.WebControls.Panel pnl_general;
    protected System.Web.UI.UpdatePanel update_panel_general;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_calendar;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_calendar_SY_timeStamp;
    protected System.Web.UI.WebControls.PlaceHolder ph_mccc;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_grading_periods;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_grading_periods_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_class_periods;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_class_periods_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_sessions;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_sessions_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_courses;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_courses_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_course_course_associations;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_course_offerings;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_course_offerings_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_sections;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_sections_SY_timeStamp;
    protected System.Web.UI.WebControls.Button btn_mn_ralvobex_update_staff_section_associations;
    protected System.Web.UI.WebControls.Label lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_students;
    protected System.Web.UI.WebControls.Panel pnl_students;
    protected System.Web.UI.UpdatePanel update_panel_students;
    protected System.Web.UI.WebControls.Label lbl_update_grade;
    protected System.Web.UI.UpdatePanel update_pnl_ralvobex_events;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_events;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_events;
    /// <summary>
    /// Rebound by LoadRalvoBexEvents on the first request and at the end of every action handler
    /// and check.
    /// </summary>
    protected System.Web.UI.WebControls.Repeater rpt_ralvobex_events;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.UpdatePanel update_panel_student;
    protected System.Web.UI.WebControls.Button btn_summary_print_pdf;
    protected System.Web.UI.WebControls.Button btn_summary_print_html;
    protected System.Web.UI.WebControls.Button btn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_details;
    protected System.Web.UI.WebControls.Repeater rpt_details;
    protected System.Web.UI.UpdatePanel update_panel_import_enrollment_history;
    protected System.Web.UI.WebControls.GridView gv_details;
    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;
    protected System.Web.UI.WebControls.PlaceHolder pnl_details;

    /// <summary>
    /// Kept in ViewState so the data gathered by a send or descriptor run survives until the later
    /// postback of the print button. The getter returns null before any run and after
    /// btn_cancel_summary_Click. Until it is cleared, the DataSet is serialized into every page
    /// response.
    /// </summary>
    DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    /// <summary>
    /// Registers full-postback controls on every request. On the first request only, it checks the
    /// privilege, reads the integration row, sets panel and tab visibility, loads preferences, sets
    /// button states and binds the event log and time stamps. Postbacks do nothing more here, so
    /// later state comes from ViewState, the hidden fields and the handlers themselves.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // ScriptManager.GetCurrent returns null when the page has no ScriptManager, so the markup
        // must contain one or the next line throws.
        ScriptManager s = ScriptManager.GetCurrent(Page);
        // RegisterPostBackControl makes each listed control do a full postback instead of an
        // asynchronous one, even inside an UpdatePanel. A control added to the page later needs
        // its own line here to behave the same way; btn_summary_print_html is not in this list.
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_students);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_student_lunch_status);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_student_state_ids);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_day_names);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_calendar_dates);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_configure_bell_schedule);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_configure_class_periods);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_mass_assign_bell_schedule);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_section_teacher_and_period);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_import_course_data);
        s.RegisterPostBackControl(cb_mn_ralvobex_prep_teacher_state_ids);
        s.RegisterPostBackControl(btn_update_all_schools);
        s.RegisterPostBackControl(btn_update_all_local_education_agencies);
        s.RegisterPostBackControl(btn_update_all_post_secondary_institutions);
        s.RegisterPostBackControl(btn_update_all_courses);
        s.RegisterPostBackControl(btn_update_all_languages);
        s.RegisterPostBackControl(btn_update_all_descriptors);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_calendar);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_sessions);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_grading_periods);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_class_periods);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_courses);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_course_course_associations);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_course_offerings);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_sections);
        s.RegisterPostBackControl(btn_mn_ralvobex_update_staff_section_associations);
        s.RegisterPostBackControl(btn_summary_cancel);
        s.RegisterPostBackControl(btn_summary_print_pdf);

        if (!Page.IsPostBack)
        {
            s.AsyncPostBackTimeout = 900; //since we are running API commands, we need to extend the timeout of 30 seconds. Note that the time out is set in seconds here, not milliseconds.

            // Without privilege 7 the user is sent to NotAuth.aspx. Response.Redirect with only a
            // URL ends the response, so none of the setup below runs for that user.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            Load_RalvoBex_Prefs();
            EnableButtons();
            MySqlConnection conn;
            conn = new MySqlConnection(DataAccess.ConnectionString());
            // The session value is the first calendar year of the school year. Convert.ToInt16
            // turns a missing session entry, which is null, into 0.
            short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            // Each part is taken modulo 100 and padded to two digits. For example, 2023 gives 23
            // and 24, so the suffix is 2324; 2099 gives 99 and 00, so 9900. The same suffix picks
            // this year's Integrations table and is recomputed the same way in every handler
            // below.
            string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

            //make sure settings are there
            string integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currSYStr);
            // Only an enabled integration row with VendorID 5 counts. If no row matches, every
            // setting stays an empty string, so the "set your RalvoBex Settings" branch below is
            // taken.
            DataTable dt_webservice = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsMcccEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, ImplementationStatus " +
                " FROM " + integrations_table + " WHERE IsEnabled=1" +
                " AND VendorID=5;", conn);
            // Empty text stands for a value that is not configured. The test further down treats
            // any one of the four connection values still empty as missing settings.
            var oAuthUrl = "";
            var baseApiUrl = "";
            var clientKey = "";
            var clientSecret = "";
            var ralvobexImplementationStatus = "";
            // Starts as 0 rather than empty. With no integration row, the MCCC toggles below
            // compare 0 with True and stay hidden.
            var mcccImplementationStatus = "0";
            if (dt_webservice.Rows.Count > 0)
            {
                baseApiUrl = dt_webservice.Rows[0]["ApiUrl"].ToString();
                oAuthUrl = dt_webservice.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_webservice.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_webservice.Rows[0]["ClientSecret"].ToString();
                ralvobexImplementationStatus = dt_webservice.Rows[0]["ImplementationStatus"].ToString();
                // IsMcccEnabled is kept as text and later compared with the exact string True,
                // which is how a .NET Boolean prints. Only a value whose text is exactly True
                // enables the MCCC placeholders.
                mcccImplementationStatus = dt_webservice.Rows[0]["IsMcccEnabled"].ToString();
            }

            pnl_main.Visible = true;

            //feature toggle: MCCC
            ph_mccc.Visible = year >= 2021 && DalmeVia.Certification.IsRalsavioCertified(year) && (mcccImplementationStatus == "True");
            // Both placeholders need all three conditions: a session year of 2021 or later,
            // IsRalsavioCertified for that year, and the MCCC text equal to True. For example, a
            // 2020 session hides them no matter what the integration row holds.
            ph_mccc_prep.Visible = year >= 2021 && DalmeVia.Certification.IsRalsavioCertified(year) && (mcccImplementationStatus == "True");
            // The tables tab depends on the year alone, so a 2020 session sees it disabled even
            // when every setting is in place.
            tb_pnl_tables.Enabled = year >= 2021;

            // A single blank value among the API URL, OAuth URL, client key and client secret
            // counts as unconfigured. The note is then shown and the controls panel hidden, so
            // none of the action buttons are reachable.
            if ((baseApiUrl == "") || (oAuthUrl == "") || (clientKey == "") || (clientSecret == ""))
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {//all good!
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }

            Load_RalvoBex_Prefs();
            EnableButtons();
            // The event log and the action time stamps are filled once here, and then again at the
            // end of every handler and check.
            LoadRalvoBexEvents();
            SetTimeLabels();
            pnl_details.Visible = true;

            // Marks update_panel_controls for rendering, so its contents are sent back in an
            // asynchronous postback response.
            update_panel_controls.Update();

        }//not postback
    }//page load

    /// <summary>
    /// Fills the events repeater with up to 1000 of the newest RalvoBex events for the current spring
    /// year. It is called after every action so the log shows the run that just finished.
    /// </summary>
    protected void LoadRalvoBexEvents()
    {
        // The events table has no year suffix; the query below separates years through
        // YearAsOfSpring instead.
        string tableName = "RalvoBex_Events";

        string CurrSQLYear = Session["currentSQLYear"].ToString();
        // Takes characters 2 and 3 of currentSQLYear and prefixes 20. If the session held 2324,
        // this gives 24 and so 2024. The session entry must exist and have at least four
        // characters, or ToString or Substring throws.
        string StartYear = "20" + CurrSQLYear.Substring(2, 2);

        // AttendanceDate is shown without leading zeros, for example 9/5/2023. UpdateDate is
        // selected twice, once for display and once only for ordering. %T is a 24-hour time, so %p
        // just appends AM or PM. The sort copy starts with the four-digit year and zero-padded
        // month and day, so ordering it as text matches time order: 2023/09/05 14:03:00 sorts
        // after 2023/09/05 09:10:00.
        string query_log = "SELECT AutoSequenceID, EventType, ResourceType, "
            + "YearAsOfSpring, Status, HttpCode, CommentWhenProcessed, UpdateUser , "
            + "Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , "
            + "Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , "
            + "Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " //sortable value appended to the end
            + " FROM " + tableName + " WHERE YearAsOfSpring = " + StartYear //only show events for current year
            + " ORDER BY UpdateDateSort DESC " //show latest events
            + " LIMIT 1000;"; //limit rows to speed up load time

        // An empty result binds an empty repeater. The 1000-row limit means older events of the
        // same year are not shown.
        DataTable log_dt = DataAccess.RunSqlQuerywithDataTable(query_log);

        rpt_ralvobex_events.DataSource = log_dt;
        rpt_ralvobex_events.DataBind();



        update_panel_controls.Update();
    }

    /// <summary>
    /// Receives language codes from the API through UpdateAllLanguageCodes. Like the other receive
    /// handlers except descriptors, it passes a title to the reporting step, sorts the details by
    /// student and offers only the HTML print button. It leaves ds_pdfData and hdn_buttonClicked as
    /// they were. EnableButtons allows this button only from 2022.
    /// </summary>
    protected void btn_update_all_languages_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        Configuration client = null;

        // A null client stops the handler with an alert. The controls panel is still showing, and
        // no table, log entry or time stamp is written.
        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Languages", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.UpdateAllLanguageCodes(conn, currSYStr, client, ref dt_details);

        // Receives the detail-level preference, a title and the direction word Receive. Both
        // tables are passed by ref, so either variable may point to a different table after the
        // call, and the log below records dt_details as it then stands.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Update All Languages", ref dt_details, ref dt_summary, currSYStr, "Receive");

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "LanguagesTableFromAPI", false, username, currSYStr, dt_details);

        //Sort the errors by student
        DataView dataView = dt_details.AsDataView();
        // The sort expression names ERROR_STU, so the error-log layout must keep that column or
        // setting Sort throws. ToTable returns a new, ordered table that is used only for binding,
        // after the event has been logged.
        dataView.Sort = "ERROR_STU Asc";
        dt_details = dataView.ToTable();

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        // Receive runs store no PDF data, so only the HTML print button is offered; send and
        // descriptor runs show the PDF button instead.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        // The label ID is passed as the key, and SetTimeLabels reads the stamp back with that same
        // ID and the same session year.
        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_update_all_languages_SY_timeStamp.ID, conn);
        // Reloading after the stamp is written makes the finished run show up at once, both in the
        // event log and in its time label.
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Receives descriptors through GetAllDescriptors. For reporting it behaves like a send run: it
    /// sets hdn_buttonClicked, logs before reporting, collects PDF data and shows the PDF button.
    /// Its details are not sorted.
    /// </summary>
    protected void btn_update_all_descriptors_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Set before the client check, so even a failed token replaces the previous value. At the
        // Summary level, a later print produces the name
        // MN_RalvoBex_Start_Year_Update_All_Descriptors_Summary_Report.
        hdn_buttonClicked.Value = "Update_All_Descriptors_";

        Configuration client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Filled by the ref overload of ProcessDetailTableForReporting and then saved to ViewState
        // through ds_pdfData.
        DataSet ds_pdf_data = new DataSet();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Descriptors", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.GetAllDescriptors(conn, currSYStr, client, ref dt_details);

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "RalvoBexDescriptorsFromAPI", false, username, currSYStr, dt_details);

        // An empty title is passed; the heading comes from the summary line added above. The event
        // log has already used dt_details, before this call could replace it.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Receive");

        // Assigning the property stores the set in ViewState. A set with no tables makes the print
        // button show its no-data alert later.
        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_update_all_descriptors_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Receives the course table from the API into local data. btn_mn_ralvobex_update_courses_Click is
    /// different: it sends courses to the API.
    /// </summary>
    protected void btn_update_all_courses_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.UpdateAllCourses(conn, currSYStr, client, ref dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Update All Courses", ref dt_details, ref dt_summary, currSYStr, "Receive");

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "CoursesTableFromAPI", false, username, currSYStr, dt_details);

        //Sort the errors by student
        DataView dataView = dt_details.AsDataView();
        dataView.Sort = "ERROR_STU Asc";
        dt_details = dataView.ToTable();

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        // This stamp belongs to the receive-side courses label and is separate from the stamp of
        // the send-courses button.
        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_update_all_courses_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();
    }

    /// <summary>
    /// Receives schools. No heading line is added to dt_summary here, so the title given to
    /// ProcessDetailTableForReporting is the only one this run passes. EnableButtons enables this
    /// button whenever the integration row is enabled, with no year or checkbox condition.
    /// </summary>
    protected void btn_update_all_schools_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();

        //perform actions. pass dts to collect errors
        ralvobex_mn.UpdateAllSchools(conn, currSYStr, client, ref dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Update All Schools", ref dt_details, ref dt_summary, currSYStr, "Receive");

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "SchoolsTableFromAPI", false, username, currSYStr, dt_details);

        //Sort the errors by student
        DataView dataView = dt_details.AsDataView();
        dataView.Sort = "ERROR_STU Asc";
        dt_details = dataView.ToTable();

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_update_all_schools_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Receives local education agencies with the same steps as the schools handler. Its button,
    /// like the schools button, needs only an enabled integration row.
    /// </summary>
    protected void btn_update_all_local_education_agencies_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();

        //perform actions. pass dts to collect errors
        ralvobex_mn.UpdateAllLocalEducationAgencies(conn, currSYStr, client, ref dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Update All LEAs", ref dt_details, ref dt_summary, currSYStr, "Recieve");

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "LEAsTableFromAPI", false, username, currSYStr, dt_details);

        //Sort the errors by student
        DataView dataView = dt_details.AsDataView();
        dataView.Sort = "ERROR_STU Asc";
        dt_details = dataView.ToTable();

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_update_all_local_education_agencies_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();


        update_panel_controls.Update();

    }


    /// <summary>
    /// Receives post-secondary institutions. EnableButtons allows this button only from 2021 and
    /// only when IsRalsavioCertified holds for the year.
    /// </summary>
    protected void btn_update_all_post_secondary_institutions_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();

        //perform actions. pass dts to collect errors
        ralvobex_mn.UpdateAllPostsecondaryInstitutions(conn, currSYStr, client, ref dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Process - Update All PostSecondaries", ref dt_details, ref dt_summary, currSYStr, "Recieve");

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "PostSecondariesTableFromAPI", false, username, currSYStr, dt_details);

        //Sort the errors by student
        DataView dataView = dt_details.AsDataView();
        dataView.Sort = "ERROR_STU Asc";
        dt_details = dataView.ToTable();

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;


        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_update_all_post_secondary_institutions_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Sends calendars. Its button needs only the four required prep boxes, not the MCCC prep
    /// result. It is also the one send that reports before logging, so the logger sees dt_details
    /// after ProcessDetailTableForReporting may have replaced it.
    /// </summary>
    protected void btn_mn_ralvobex_update_calendar_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Set before the client check. At the Summary level the printed name becomes
        // MN_RalvoBex_Start_Year_Update_Calendar_Summary_Report.
        hdn_buttonClicked.Value = "Update_Calendar_";
        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf_data = new DataSet();


        //perform actions. pass dts to collect errors
        ralvobex_mn.SendAllCalendars(conn, currSYStr, client, ref dt_details);

        // The title goes in here rather than through addLineToSummary. The ref overload also fills
        // ds_pdf_data, which is copied to ViewState below.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "RalvoBex Update - Calendar", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Calendar", false, username, currSYStr, dt_details);

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        // Stamps the calendar label; SetTimeLabels below then shows the new stamp.
        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_calendar_SY_timeStamp.ID, conn);

        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();


    }


    /// <summary>
    /// Sends class periods. Like the other MCCC-gated sends, the button is enabled only when the
    /// four required prep boxes are checked and StartYearPrepDoneForMCCC returned true.
    /// </summary>
    protected void btn_mn_ralvobex_update_class_periods_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Class_Periods_";
        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf_data = new DataSet();
        IxteZa.Reporting.addLineToSummary("MN RalvoBex Update - Class Periods", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.SendAllClassPeriods(conn, currSYStr, client, ref dt_details);

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "ClassPeriods", false, username, currSYStr, dt_details);

        // The event has already been logged with dt_details; an empty title is passed because the
        // heading line was added above.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_class_periods_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();


    }

    /// <summary>
    /// Sends grading periods with the same steps as class periods: heading line, send, log, report
    /// with PDF data, then the summary panel.
    /// </summary>
    protected void btn_mn_ralvobex_update_grading_periods_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Grading_Periods_";
        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf_data = new DataSet();
        IxteZa.Reporting.addLineToSummary("MN RalvoBex Update - Grading Periods", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.SendAllGradingPeriods(conn, currSYStr, client, ref dt_details);

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "GradingPeriods", false, username, currSYStr, dt_details);

        // The ref overload fills ds_pdf_data for the later PDF print.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_grading_periods_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Sends sessions. The event is written with the session-specific logger instead of
    /// LogRalvoBexEvent.
    /// </summary>
    protected void btn_mn_ralvobex_update_sessions_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Same suffix rule as everywhere else: 2023 gives 2324.
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Sessions_";
        Configuration client = null;


        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf_data = new DataSet();
        IxteZa.Reporting.addLineToSummary("MN RalvoBex Update - Sessions", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.SendAllSessions(conn, currSYStr, client, ref dt_details);

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexSessionEvent(conn, "UPDATE", "Sessions", false, username, currSYStr, dt_details);

        // Reporting runs after the session-specific logger, so it receives dt_details as that
        // logger left it.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_sessions_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Sends courses to the API, unlike btn_update_all_courses_Click, which receives them. Its
    /// final enabled state is enableSend and the MCCC prep result.
    /// </summary>
    protected void btn_mn_ralvobex_update_courses_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Courses_";
        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf_data = new DataSet();
        IxteZa.Reporting.addLineToSummary("MN RalvoBex Update - Courses", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.SendAllCourses(conn, currSYStr, client, ref dt_details);

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexAllCoursesEvent(conn, "UPDATE", "Courses", false, username, currSYStr, ref dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_courses_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();


    }

    /// <summary>
    /// Sends course-to-course associations with the same steps as the courses send, including the
    /// by-ref logger.
    /// </summary>
    protected void btn_mn_ralvobex_update_course_course_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Course_Associations_";
        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf_data = new DataSet();
        // The only heading line for this run; the reporting call below passes an empty title.
        IxteZa.Reporting.addLineToSummary("MN RalvoBex Update - Course Course Associations", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.SendAllCourseCourseAssociations(conn, currSYStr, client, ref dt_details);

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexAllCoursesEvent(conn, "UPDATE", "CourseCourseAssociations", false, username, currSYStr, ref dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Sends course offerings. It is the only handler that passes the API routine two more by-ref
    /// values, for course names without a state course code and their count.
    /// </summary>
    protected void btn_mn_ralvobex_update_course_offerings_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        // Start as empty text and zero, and are handed by ref to SendAllCourseOfferings to fill.
        string CourseNamesWithNoScedCode = "";
        int NumCoursesWithNoScedCode = 0;

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Course_Offerings_";
        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf_data = new DataSet();
        IxteZa.Reporting.addLineToSummary("MN RalvoBex Update - Course Offerings", ref dt_summary, true);
        // These explanatory lines go into dt_summary before ProcessDetailTableForReporting
        // receives it, so they appear in the summary with the heading.
        IxteZa.Reporting.addLineToSummary("Update Course Offerings Verbiage", ref dt_summary, true);
        IxteZa.Reporting.addLineToSummary("This is an informational report. If a course listed below is not going to be reported for MCCC, please ignore the error.", ref dt_summary, true);
        IxteZa.Reporting.addLineToSummary("If a course listed below as \'no state course code assigned\' but is intended to be reported for MCCC, please select the correct State Course Code for the course on Schedules - Course - Edit Course Data - State Specific Course tab.", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.SendAllCourseOfferings(conn, currSYStr, client, ref dt_details, ref CourseNamesWithNoScedCode, ref NumCoursesWithNoScedCode); ;

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexAllCoursesEvent(conn, "UPDATE", "CourseOfferings", false, username, currSYStr, ref dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_course_offerings_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Sends sections. It uses the general event logger with dt_details passed by value.
    /// </summary>
    protected void btn_mn_ralvobex_update_sections_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Sections_";
        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // The heading line is added before ds_pdf_data is created; the order of these two steps
        // does not matter, since neither uses the other.
        IxteZa.Reporting.addLineToSummary("MN RalvoBex Update - Sections", ref dt_summary, true);
        DataSet ds_pdf_data = new DataSet();

        //perform actions. pass dts to collect errors
        ralvobex_mn.SendAllSections(conn, currSYStr, client, ref dt_details);

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Sections", false, username, currSYStr, dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_sections_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();


    }

    /// <summary>
    /// Rebuilds staff section associations in two passes that share dt_details.
    /// DeleteAllStaffSectionAssociations runs first and SendAllStaffSectionAssociations second, so
    /// the report and the log cover errors from both passes.
    /// </summary>
    protected void btn_mn_ralvobex_update_staff_section_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        //setup school year variables
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        //set the user, as we will use it repeatedly
        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Update_Staff_Section_Associations_";
        Configuration client = null;

        client = ralvobex_mn.GetClientWithSchoolYear(conn, currSYStr);

        if (client == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        //setup similar datatables
        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdf_data = new DataSet();
        IxteZa.Reporting.addLineToSummary("MN RalvoBex Update - Staff Section Associations", ref dt_summary, true);

        //perform actions. pass dts to collect errors
        ralvobex_mn.DeleteAllStaffSectionAssociations(conn, currSYStr, client, ref dt_details);
        // Runs whatever the delete pass recorded; nothing between the two calls inspects
        // dt_details.
        ralvobex_mn.SendAllStaffSectionAssociations(conn, currSYStr, client, ref dt_details);

        //log the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "StaffSectionAssociations", false, username, currSYStr, dt_details);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_summary, ref ds_pdf_data, currSYStr, "Send");

        ds_pdfData = ds_pdf_data;

        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        ralvobex_zenretix.UpdateTimeStamp_old(year, lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp.ID, conn);
        LoadRalvoBexEvents();
        SetTimeLabels();

        update_panel_controls.Update();

    }

    /// <summary>
    /// Returns from the summary state to the controls. Clearing ds_pdfData and hdn_buttonClicked
    /// means that a print before the next send or descriptor run gets the no-data alert instead of
    /// the old report.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
        hdn_buttonClicked.Value = "";

    }

    /// <summary>
    /// student check box
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void cb_mn_ralvobex_prep_students_OnCheckedChanged(object sender, EventArgs e)
    {
        // Every checkbox handler saves all eleven preferences, not only the one that changed, and
        // then recomputes button states. This box is one of the four that EnableButtons requires
        // before any send button can be enabled.
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Lunch status is another of the four boxes that EnableButtons needs for enableSend.
    /// </summary>
    protected void cb_mn_ralvobex_prep_student_lunch_status_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Day names is the last of the four required boxes. Like the students and lunch boxes it has
    /// no data check behind it, so its stored value is exactly what the user set.
    /// </summary>
    protected void cb_mn_ralvobex_prep_day_names_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// This checkbox, and the other three that run a Make Sure check, validate first. A failed
    /// check unchecks the box before Save_RalvoBex_Prefs stores it, so the saved value reflects the
    /// result.
    /// </summary>
    protected void cb_ralvobex_prep_calendar_dates_OnCheckedChanged(object sender, EventArgs e)
    {
        // The check binds the summary repeaters and shows the summary panel, so every change to
        // this box, checking or unchecking, shows the term-date report.
        MakeSureAllTermDatesAreSetForTermsInUse();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Saved without any check. EnableButtons does not read this box.
    /// </summary>
    protected void cb_mn_ralvobex_prep_mass_assign_bell_schedule_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_mn_ralvobex_prep_section_teacher_and_period_OnCheckedChanged(object sender, EventArgs e)
    {
        // The check can only clear the box, never set it, so unchecking by the user is saved as
        // is, after the report has been shown.
        MakeSureAllCourseSectionsInUseHaveTeacherAndPeriodAssigned();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_mn_ralvobex_prep_import_course_data_OnCheckedChanged(object sender, EventArgs e)
    {
        // Runs the import check for the session year; any building without an import clears the
        // box before it is saved.
        MakeSureCourseDataWasImported();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_mn_ralvobex_prep_teacher_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        // Runs the teacher file-folder check; any teacher listed in its details clears the box
        // before it is saved.
        MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_mn_ralvobex_prep_student_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        // This is the only checked box that also feeds enableSend. When the check clears it, the
        // EnableButtons call that follows turns the send buttons off.
        MakeSureAllStudentsCheckedForStateReportingHaveStateIds();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Saved without any check. EnableButtons does not read this box.
    /// </summary>
    protected void cb_mn_ralvobex_prep_configure_class_periods_CheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Same as the class-periods box: saved as the user set it, with no check and no effect inside
    /// EnableButtons.
    /// </summary>
    protected void cb_mn_ralvobex_prep_configure_bell_schedule_CheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }



    /// <summary>
    /// Lists students marked for state reporting whose state ID is blank or not 13 characters long.
    /// It binds the results to the shared summary and detail repeaters and switches to the summary
    /// panel. It can clear cb_mn_ralvobex_prep_student_state_ids, but never sets it.
    /// </summary>
    protected void MakeSureAllStudentsCheckedForStateReportingHaveStateIds()
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string YYTableSuffix = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", YYTableSuffix);

        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();

        string joinOnCustomTableToStudentTable = "";

        //get our state id column name
        string stateIDField = DalmeVia.Utilities.getStateIDColumn("MN", ref joinOnCustomTableToStudentTable);

        DataTable dt_activeMembershipStudents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
            ", s.IsMember " +
            ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.BuildingNumber " +
            ", s.DbBuildingNumber " +
            ", s.Grade " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
            ", s.StudentID AS LocalId " +
            ", " + stateIDField + " AS StateId " +
            " FROM " + studentTableName + " s " +
            joinOnCustomTableToStudentTable +
            " WHERE s.IsIncludeInStateReporting = 1 " + //only students explicitly checked to be included in state reporting, regardless if they are a member or not
            " AND s.Grade!=98 " + //don't send pre-school students
            " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;", conn);

        // Each row is judged on its StateId text alone. A NULL value prints as empty and is
        // reported as missing.
        for (int i = 0; i < dt_activeMembershipStudents.Rows.Count; i++)
        {
            string S_STU_ID = dt_activeMembershipStudents.Rows[i]["StateId"].ToString();
            string fullName = dt_activeMembershipStudents.Rows[i]["FullName"].ToString();

            // A blank ID adds a No state ID row. A non-blank ID of any length other than 13 adds
            // an Invalid row and clears the box. For example, a 12-character ID is listed as
            // invalid, and a 13-character one passes this loop.
            if (S_STU_ID == "")
            {
                DataRow dr = dt_details.NewRow();
                dr["ERROR"] = "No state ID for: " + fullName;
                dt_details.Rows.Add(dr);
            }
            else if (S_STU_ID.Length != 13)
            {
                DataRow dr = dt_details.NewRow();
                dr["ERROR"] = "Invalid state ID for: " + fullName;
                dt_details.Rows.Add(dr);
                cb_mn_ralvobex_prep_student_state_ids.Checked = false;
            }
        }

        // Unlike the other checks, this one puts its all-clear message into dt_summary; the
        // details stay empty, which also hides lbl_details below.
        if (dt_details.Rows.Count == 0)
        {
            DataRow dr4 = dt_summary.NewRow();
            dr4["ERROR"] = "All students included in state reporting have state IDs (MARSS IDs).";
            dt_summary.Rows.Add(dr4);
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        lbl_details.Visible = (dt_details.Rows.Count > 0);  //show details only if there are valid details to show
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Confirms that course data was imported from the prior year, using one of two storage layouts
    /// chosen by year. Before 2023 one district-wide preference row is queried directly; from 2023
    /// each building has its own preference key. Imports that are found are listed as details,
    /// missing ones as summary rows, and any missing one clears the checkbox.
    /// </summary>
    protected void MakeSureCourseDataWasImported()
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // The preference year for the per-building lookup is the session year plus one; for
        // example, 2024 gives 2025.
        int i_syspar = Convert.ToInt32(year) + 1;
        string YYTableSuffix = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        string prefTableName = "Preferences";

        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();

        if (year < 2023) { //1 year only for this, due to prior year reference removal 

            // The key is the fixed text followed by the four-digit session year, for example
            // import_course_data_from_prior_year2022 for 2022. No year column is filtered, so only
            // the key tells the years apart.
            DataTable dt_stepStatus = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT PreferenceKey, "
               + "UpdateUsername, "
               + "UpdateDate, "
               + "YearAsOfSpring, "
               + "Value FROM " + prefTableName + "  pref "
               + "WHERE  pref.PreferenceKey = 'import_course_data_from_prior_year" + year.ToString() + "';", conn);

            conn.Close();

            // Only the first matching row is read: its Value is shown as the import date and its
            // UpdateUsername as the user.
            if (dt_stepStatus.Rows.Count > 0)
            {
                DataRow dr3 = dt_details.NewRow();
                dr3["ERROR"] = "Course data was imported for year " + YYTableSuffix + " on " + dt_stepStatus.Rows[0]["Value"].ToString() + " by user " + dt_stepStatus.Rows[0]["UpdateUsername"].ToString();
                dt_details.Rows.Add(dr3);
            }
            else
            {
                DataRow dr2 = dt_summary.NewRow();
                dr2["ERROR"] = "Course data was not imported for year " + YYTableSuffix;
                dt_summary.Rows.Add(dr2);
                cb_mn_ralvobex_prep_import_course_data.Checked = false;
            }
        }
        else
        {
            string UpdateUsername = "";
            DataTable dt_building;
            short tmp_BldgNum;
            string tmp_BldgName = "";
            // Every building in the list for this year suffix is checked, one preference key each.
            dt_building = Lic_Specs.GetBuildings(YYTableSuffix);
            for (int k = 0; k < dt_building.Rows.Count; k++)
            {
                tmp_BldgNum = Convert.ToInt16(dt_building.Rows[k]["BuildingNumber"]);
                tmp_BldgName = dt_building.Rows[k]["BuildingName"].ToString() + " (" + tmp_BldgNum + ")";
                // The key is the building number padded to three digits, followed by the fixed
                // text. For example, building 7 gives 007import_course_data_from_prior_year. The
                // stored value is shown as the import date, UpdateUsername is filled by ref, and
                // an empty value counts as not imported.
                string UpdateDate = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_syspar, -1, tmp_BldgNum.ToString().PadLeft(3, '0') + "import_course_data_from_prior_year", "", conn, ref UpdateUsername);
                if (!String.IsNullOrEmpty(UpdateDate))
                {
                    DataRow dr3 = dt_details.NewRow();
                    dr3["ERROR"] = "Course data was imported for building " + tmp_BldgName + " for year " + YYTableSuffix + " on " + UpdateDate + " by user " + UpdateUsername;
                    dt_details.Rows.Add(dr3);
                }
                else
                {
                    DataRow dr2 = dt_summary.NewRow();
                    dr2["ERROR"] = "Course data was not imported for building " + tmp_BldgName + " for year " + YYTableSuffix;
                    dt_summary.Rows.Add(dr2);
                    // A single building without an import is enough to clear the box, even if
                    // every other building was imported.
                    cb_mn_ralvobex_prep_import_course_data.Checked = false;
                }
            }
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// For each building with a positive number, finds teachers on sections used by state-reported
    /// students and reports those whose FileFolder value is blank or 0. The sections and courses
    /// tables are per year and per building, so the query runs once per building.
    /// </summary>
    protected void MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs()
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string YYTableSuffix = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", YYTableSuffix);
        string scheduleGradesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", YYTableSuffix);
        string sysInfoTeachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", YYTableSuffix);
        string staticTermsTablename = "Static_Terms";

        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();

        short numBuildings = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] dt_building = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // Returns the building array and, through numBuildings, how many entries to read; the loop
        // reads only that many.
        dt_building = Lic_Specs_thread_safe.GetNuggetSpecs(YYTableSuffix, out numBuildings, conn);
        for (short i = 0; i < numBuildings; i++)
        {
            int tmp_BldgNum = Convert.ToInt16(dt_building[i].lic_Number);
            if (tmp_BldgNum > 0) //skip if no students in building
            {
                string sectionsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", YYTableSuffix, tmp_BldgNum);
                string coursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", YYTableSuffix, tmp_BldgNum);

                // Keeps rows for students in this building with IsIncludeInStateReporting 1, for
                // sections whose TermCode is in 1 to 17 and whose Period is present and not 255,
                // for courses with a non-blank ScedCode, and for sections with a nonzero Teacher.
                // Grouping by teacher name leaves one row per name, which shows one of that
                // teacher's courses. The teacher table is left-joined, so a Teacher number with no
                // SysInfo_Teachers row gives NULL values that read as empty and are reported.
                DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum , c.UserCourseId , c.CourseName , "
                     + " c.CourseTermType , cs.SectionID , cs.TermCode , tc.TermCodeDescShort , cs.Period , cs.Teacher, tchr.FileFolder AS Staff_StateID , "
                     + " tchr.FirstName AS TchrFirstName , tchr.LastName AS TchrLastName "
                     + " FROM " + scheduleGradesTableName + " sg "
                     + " JOIN " + studentTableName + " s ON sg.StuRefNum = s.StuRefNum "
                     + " JOIN " + sectionsTableName + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                     + " JOIN " + coursesTableName + " c ON cs.CourseNum = c.CourseNum "
                     + " LEFT JOIN " + sysInfoTeachersTableName + " tchr ON cs.Teacher = tchr.TeacherNumber "
                     + " LEFT JOIN " + staticTermsTablename + " tc ON tc.TermCode = cs.TermCode "
                     + " WHERE s.DbBuildingNumber = " + tmp_BldgNum + " "
                     + " AND s.IsIncludeInStateReporting = 1 "
                     + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
                     + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
                     + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) "
                     + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' "
                     + " AND cs.Teacher!=0 "
                     + " GROUP BY TchrLastName, TchrFirstName "
                     + " ORDER BY cs.Teacher,c.CourseNum;", conn);

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string STAFF_State_ID = dt.Rows[j]["Staff_StateID"].ToString().Trim();
                    // The value is trimmed first, so an ID of spaces only counts as blank, like a
                    // literal 0.
                    if (STAFF_State_ID == "" || STAFF_State_ID == "0")
                    {
                        string TchrFirstName = dt.Rows[j]["TchrFirstName"].ToString().Trim();
                        string TchrLastName = dt.Rows[j]["TchrLastName"].ToString().Trim();
                        string Teacher = dt.Rows[j]["Teacher"].ToString();
                        string CourseNum = dt.Rows[j]["CourseNum"].ToString();
                        // From 2020 the message shows the user-facing UserCourseId instead of
                        // CourseNum; the term and section checks switch at 2021 instead.
                        if (year >= 2020)
                        {
                            CourseNum = dt.Rows[j]["UserCourseId"].ToString();
                        }
                        string CourseName = dt.Rows[j]["CourseName"].ToString();

                        DataRow dr3 = dt_details.NewRow();
                        dr3["ERROR"] = "No File Folder Number for Teacher Number: " + Teacher + "  " + TchrLastName + ", " + TchrFirstName + "  Course: " + CourseNum + " " + CourseName;
                        dt_details.Rows.Add(dr3);
                    }
                }
            }
        }

        // The all-clear line goes into dt_details here, not dt_summary. A non-empty result adds
        // one summary line and clears the checkbox.
        if (dt_details.Rows.Count == 0)
        {
            DataRow dr4 = dt_details.NewRow();
            dr4["ERROR"] = "All teachers assigned to course sections in use have a File Folder Number.";
            dt_details.Rows.Add(dr4);
        }
        else
        {
            DataRow dr3 = dt_summary.NewRow();
            dr3["ERROR"] = "All teachers assigned to course sections in use must have a File Folder Number.";
            dt_summary.Rows.Add(dr3);
            cb_mn_ralvobex_prep_teacher_state_ids.Checked = false;
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// For each building, lists every term used by state-reported sections whose start or end date
    /// is missing from that building's Sysinfo_TermDates table. The report replaces the controls
    /// panel, and a missing date clears the calendar-dates box.
    /// </summary>
    protected void MakeSureAllTermDatesAreSetForTermsInUse()
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string YYTableSuffix = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", YYTableSuffix);
        string scheduleGradesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", YYTableSuffix);
        string staticTermsTablename = "Static_Terms";
        string staticGradingTermCrossWalkTablename = "static_GradingTermCrosswalk";

        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();

        short numBuildings = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] dt_building = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        dt_building = Lic_Specs_thread_safe.GetNuggetSpecs(YYTableSuffix, out numBuildings, conn);
        for (short i = 0; i < numBuildings; i++)
        {
            int tmp_BldgNum = Convert.ToInt16(dt_building[i].lic_Number);
            if (tmp_BldgNum > 0) //skip if no students in building
            {
                string sectionsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", YYTableSuffix, tmp_BldgNum);
                string coursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", YYTableSuffix, tmp_BldgNum);
                string termDatesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", YYTableSuffix, tmp_BldgNum);

                // The crosswalk is an inner join, so a TermCode with no
                // static_GradingTermCrosswalk row is not checked. The term-dates table is a left
                // join, so a missing date row gives NULL dates that format to NULL and read as
                // empty. Grouping by TermCode leaves one row per term, which is why the message
                // names one course and adds and possibly others.
                DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum as LocalCourseCode, c.UserCourseID as LocalCourseCode_21 , c.CourseName , "
                     + " c.CourseTermType , cs.SectionID , cs.TermCode , tcc.RalvoBexTermDescriptor_MN_alt, tc.TermCodeDescShort , Date_Format(td.StartDate, '%c/%e/%Y') AS TermStartDate , Date_Format(td.EndDate, '%c/%e/%Y') AS TermEndDate"
                     + " FROM " + scheduleGradesTableName + " sg "
                     + " JOIN " + studentTableName + " s ON sg.StuRefNum = s.StuRefNum "
                     + " JOIN " + sectionsTableName + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                     + " JOIN " + coursesTableName + " c ON cs.CourseNum = c.CourseNum "
                     + " LEFT JOIN " + staticTermsTablename + " tc ON tc.TermCode = cs.TermCode "
                     + " JOIN " + staticGradingTermCrossWalkTablename + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode "
                     + " LEFT JOIN " + termDatesTableName + " td ON td.TermCode = cs.TermCode "
                     + " WHERE s.DbBuildingNumber = " + tmp_BldgNum + " "
                     + " AND s.IsIncludeInStateReporting = 1 "
                     + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
                     + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
                     + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) "
                     + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' "
                     + " GROUP BY cs.TermCode "
                     + " ORDER BY cs.TermCode;", conn);

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string tmp_StartDate = dt.Rows[j]["TermStartDate"].ToString().Trim();
                    string tmp_EndDate = dt.Rows[j]["TermEndDate"].ToString().Trim();
                    string tmp_crsName = dt.Rows[j]["CourseName"].ToString().Trim();
                    string tmp_crsNum = "";
                    // Before 2021 the message uses the internal CourseNum; from 2021 it uses
                    // UserCourseID.
                    if (year < 2021)
                    {
                        tmp_crsNum = dt.Rows[j]["LocalCourseCode"].ToString();
                    }
                    else
                    {
                        tmp_crsNum = dt.Rows[j]["LocalCourseCode_21"].ToString();
                    }
                    string tmp_SecID = dt.Rows[j]["SectionID"].ToString().Trim();
                    string tmp_TermDesc = dt.Rows[j]["TermCodeDescShort"].ToString();
                    string tmp_TermDescriptor = dt.Rows[j]["RalvoBexTermDescriptor_MN_alt"].ToString();

                    // Either date missing is enough. The term is named by its crosswalk
                    // descriptor, not by TermCodeDescShort.
                    if (tmp_StartDate == "" || tmp_EndDate == "")
                    {
                        DataRow dr3 = dt_details.NewRow();
                        dr3["ERROR"] = "Start and/or end date not assigned for Term: " + tmp_TermDescriptor + ", used by course " + tmp_crsNum + " " + tmp_crsName + " and possibly others.";
                        dt_details.Rows.Add(dr3);
                    }
                }
            }
        }

        if (dt_details.Rows.Count == 0)
        {
            DataRow dr4 = dt_details.NewRow();
            dr4["ERROR"] = "All terms in use have start and end dates assigned.";
            dt_details.Rows.Add(dr4);
        }
        else
        {
            DataRow dr3 = dt_summary.NewRow();
            dr3["ERROR"] = "All terms in use must have a start and end date assigned.";
            dt_summary.Rows.Add(dr3);
            cb_mn_ralvobex_prep_calendar_dates.Checked = false;
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// For each building, lists every state-reported section that has Teacher 0 or an empty Period.
    /// SELECT DISTINCT folds the many ScheduleGrades rows of one section into a single row, and a
    /// section that fails both tests adds two detail rows.
    /// </summary>
    protected void MakeSureAllCourseSectionsInUseHaveTeacherAndPeriodAssigned()
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string YYTableSuffix = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);
        string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", YYTableSuffix);
        string scheduleGradesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", YYTableSuffix);
        string staticTermsTablename = "Static_Terms";
        string staticGradingTermCrossWalkTablename = "static_GradingTermCrosswalk";

        DataTable dt_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_details = IxteZa.Reporting.createRalvoBexErrorLogDT();

        short numBuildings = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] dt_building = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        dt_building = Lic_Specs_thread_safe.GetNuggetSpecs(YYTableSuffix, out numBuildings, conn);
        for (short i = 0; i < numBuildings; i++)
        {
            int tmp_BldgNum = Convert.ToInt16(dt_building[i].lic_Number);
            if (tmp_BldgNum > 0) //skip if no students in building
            {
                string sectionsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", YYTableSuffix, tmp_BldgNum);
                string coursesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", YYTableSuffix, tmp_BldgNum);

                // Uses the same student, term, period and ScedCode filters as the term-date check,
                // but without the Teacher filter, so sections with Teacher 0 are kept and can be
                // reported.
                DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum as LocalCourseCode, c.UserCourseID as LocalCourseCode_21 , c.CourseName , c.CourseTermType , "
                     + " c.ScedCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme , cs.SectionID , cs.TermCode , tcc.RalvoBexTermDescriptor_MN_alt, tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room "
                     + " FROM " + scheduleGradesTableName + " sg "
                     + " JOIN " + studentTableName + " s ON sg.StuRefNum = s.StuRefNum "
                     + " JOIN " + sectionsTableName + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                     + " JOIN " + coursesTableName + " c ON cs.CourseNum = c.CourseNum "
                     + " LEFT JOIN " + staticTermsTablename + " tc ON tc.TermCode = cs.TermCode "
                     + " JOIN " + staticGradingTermCrossWalkTablename + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode "
                     + " WHERE s.DbBuildingNumber = " + tmp_BldgNum + " "
                     + " AND s.IsIncludeInStateReporting = 1 "
                     + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
                     + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
                     + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) "
                     + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' "
                     + " ORDER BY c.CourseNum;", conn);

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string tmp_Teacher = dt.Rows[j]["Teacher"].ToString().Trim();
                    string tmp_Period = dt.Rows[j]["Period"].ToString().Trim();
                    string tmp_CrsNum = "";
                    if (year < 2021)
                    {
                        tmp_CrsNum = dt.Rows[j]["LocalCourseCode"].ToString();
                    }
                    else
                    {
                        tmp_CrsNum = dt.Rows[j]["LocalCourseCode_21"].ToString();
                    }
                    string tmp_SecID = dt.Rows[j]["SectionID"].ToString().Trim();
                    string tmp_TermDesc = dt.Rows[j]["TermCodeDescShort"].ToString();

                    // Teacher is compared as trimmed text, so only the exact value 0 counts as
                    // unassigned. The period test below runs regardless of this one.
                    if (tmp_Teacher == "0")
                    {
                        DataRow dr3 = dt_details.NewRow();
                        dr3["ERROR"] = "No teacher assigned for Building: " + tmp_BldgNum + "  Course: " + tmp_CrsNum + "  Section: " + tmp_SecID + "  Term: " + tmp_TermDesc;
                        dt_details.Rows.Add(dr3);
                    }
                    if (tmp_Period == "")
                    {
                        DataRow dr3 = dt_details.NewRow();
                        dr3["ERROR"] = "No period assigned for Building: " + tmp_BldgNum + "  Course: " + tmp_CrsNum + "  Section: " + tmp_SecID + "  Term: " + tmp_TermDesc;
                        dt_details.Rows.Add(dr3);
                    }
                }
            }
        }

        // As in the term-date check, the all-clear line goes into dt_details. Any detail row adds
        // the summary line and clears the box.
        if (dt_details.Rows.Count == 0)
        {
            DataRow dr4 = dt_details.NewRow();
            dr4["ERROR"] = "All course sections in use have teachers and periods assigned.";
            dt_details.Rows.Add(dr4);
        }
        else
        {
            DataRow dr3 = dt_summary.NewRow();
            dr3["ERROR"] = "All course sections in use must have a teacher and period assigned.";
            dt_summary.Rows.Add(dr3);
            cb_mn_ralvobex_prep_section_teacher_and_period.Checked = false;
        }

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Recomputes each listed button's enabled state and the visibility of its time-stamp label
    /// from three inputs: the integration row, four prep checkboxes and, when MCCC is on,
    /// StartYearPrepDoneForMCCC. It runs on the first request and after every checkbox change, but
    /// not after an action button.
    /// </summary>
    protected void EnableButtons()
    {
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());
        // Becomes true only when all four connection values are present and the students, lunch
        // status, student state ID and day name boxes are all checked.
        Boolean enableSend = false;
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string currSYStr = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

        string integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currSYStr);

        //grab the webservice connection details
        DataTable dt_webservice = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsMcccEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret " +
            " FROM " + integrations_table + " WHERE IsEnabled=1" +
            " AND VendorID=5;", conn);

        var oAuthUrl = "";
        var baseApiUrl = "";
        var clientKey = "";
        var clientSecret = "";
        bool ralvobexEnabled = false;
        bool studentGpaFeature = false;

        if (dt_webservice.Rows.Count > 0)
        {
            baseApiUrl = dt_webservice.Rows[0]["ApiUrl"].ToString();
            oAuthUrl = dt_webservice.Rows[0]["OauthUrl"].ToString();
            clientKey = dt_webservice.Rows[0]["ClientKey"].ToString();
            clientSecret = dt_webservice.Rows[0]["ClientSecret"].ToString();

            // IsEnabled is always true for a row this query returns, because of its WHERE filter.
            // With no row, ralvobexEnabled stays false and every button is disabled.
            ralvobexEnabled = Convert.ToBoolean(dt_webservice.Rows[0]["IsEnabled"]);

            // The same column that Page_Load compares with the text True is converted here with
            // Convert.ToBoolean. A DBNull value makes that conversion throw.
            studentGpaFeature = Convert.ToBoolean(dt_webservice.Rows[0]["IsMcccEnabled"]);
        }


        // Stays false unless the connection values are present and IsMcccEnabled is true, which
        // keeps every MCCC-gated button off.
        Boolean done_start_year_prep = false;
        //only if we have config data....
        if (!((baseApiUrl == "") || (oAuthUrl == "") || (clientKey == "") || (clientSecret == "")))
        {
            // All four boxes are required. For example, with students, lunch and day names checked
            // but student state IDs cleared, enableSend stays false and even the calendar button
            // is disabled.
            if ((cb_mn_ralvobex_prep_students.Checked) && (cb_mn_ralvobex_prep_student_lunch_status.Checked)
                && (cb_mn_ralvobex_prep_student_state_ids.Checked) && (cb_mn_ralvobex_prep_day_names.Checked))
            {
                enableSend = true;
            }

            if (studentGpaFeature)
            {
                done_start_year_prep = DalmeVia.Utilities.StartYearPrepDoneForMCCC(year, conn);
            }
        }


        //schools is enabled since it is not dependent on the others
        btn_update_all_languages.Enabled = ralvobexEnabled && (year >= 2022);
        lbl_MN_update_all_languages_SY_timeStamp.Visible = ralvobexEnabled && (year >= 2022);
        // Schools and LEAs depend only on ralvobexEnabled, which comes from the row alone, so they
        // can be enabled even when a connection value is blank.
        btn_update_all_schools.Enabled = ralvobexEnabled;
        lbl_MN_update_all_schools_SY_timeStamp.Visible = ralvobexEnabled;

        btn_update_all_local_education_agencies.Enabled = ralvobexEnabled;
        lbl_MN_update_all_local_education_agencies_SY_timeStamp.Visible = ralvobexEnabled;

        // The assignment further down for this same button and label replaces this one, so the
        // final state of the send-courses button is enableSend together with done_start_year_prep.
        btn_mn_ralvobex_update_courses.Enabled = (ralvobexEnabled) && (year >= 2021) && DalmeVia.Certification.IsRalsavioCertified(year);
        lbl_MN_ralvobex_update_courses_SY_timeStamp.Visible = (ralvobexEnabled) && (year >= 2021) && DalmeVia.Certification.IsRalsavioCertified(year);

        btn_update_all_post_secondary_institutions.Enabled = (ralvobexEnabled) && (year >= 2021) && DalmeVia.Certification.IsRalsavioCertified(year);
        lbl_MN_update_all_post_secondary_institutions_SY_timeStamp.Visible = (ralvobexEnabled) && (year >= 2021) && DalmeVia.Certification.IsRalsavioCertified(year);

        //can be dependent on students checking
        btn_mn_ralvobex_update_calendar.Enabled = (enableSend);
        lbl_MN_ralvobex_update_calendar_SY_timeStamp.Visible = enableSend;
        // Sessions, grading periods, class periods, courses, course associations, offerings,
        // sections and staff section associations all use the same pair of conditions: the four
        // boxes and the MCCC prep result.
        btn_mn_ralvobex_update_sessions.Enabled = enableSend && (done_start_year_prep);
        lbl_MN_ralvobex_update_sessions_SY_timeStamp.Visible = enableSend && done_start_year_prep;

        //can be dependent on schedules checking
        btn_mn_ralvobex_update_grading_periods.Enabled = enableSend && (done_start_year_prep);
        lbl_MN_ralvobex_update_grading_periods_SY_timeStamp.Visible = enableSend && done_start_year_prep;

        btn_mn_ralvobex_update_class_periods.Enabled = enableSend && (done_start_year_prep);
        lbl_MN_ralvobex_update_class_periods_SY_timeStamp.Visible = enableSend && done_start_year_prep;

        btn_mn_ralvobex_update_courses.Enabled = (enableSend) && done_start_year_prep;
        lbl_MN_ralvobex_update_courses_SY_timeStamp.Visible = enableSend && done_start_year_prep;

        btn_mn_ralvobex_update_course_course_associations.Enabled = (enableSend) && done_start_year_prep;
        lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp.Visible = enableSend && done_start_year_prep;

        btn_mn_ralvobex_update_course_offerings.Enabled = (enableSend) && done_start_year_prep;
        lbl_MN_ralvobex_update_course_offerings_SY_timeStamp.Visible = enableSend && done_start_year_prep;

        btn_mn_ralvobex_update_sections.Enabled = (enableSend) && done_start_year_prep;
        lbl_MN_ralvobex_update_sections_SY_timeStamp.Visible = enableSend && done_start_year_prep;

        btn_mn_ralvobex_update_staff_section_associations.Enabled = (enableSend) && done_start_year_prep;
        lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp.Visible = enableSend && done_start_year_prep;

        // Every call, including the ones after a checkbox change, moves the tab container back to
        // its first tab.
        tb_mn_ralvobex_start_year.ActiveTabIndex = 0;
    }

    /// <summary>
    /// Sets the eleven prep checkboxes from per-year preferences, and the detail level from a
    /// preference that does not depend on the year. A checkbox whose key is absent gets false.
    /// Convert.ToBoolean accepts true and false in any letter case and throws on any other text.
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        // Uses the session year plus one, the same year Save_RalvoBex_Prefs writes under. If the
        // two years differed, saved boxes would reload unchecked.
        int i_sypar = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        cb_mn_ralvobex_prep_students.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepStudents", "false", conn));
        cb_mn_ralvobex_prep_student_lunch_status.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepStudentLunchStatus", "false", conn));
        cb_mn_ralvobex_prep_student_state_ids.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepStudentStateIds", "false", conn));
        cb_mn_ralvobex_prep_day_names.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepDayNames", "false", conn));
        cb_mn_ralvobex_prep_calendar_dates.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepCalendarDates", "false", conn));
        cb_mn_ralvobex_prep_configure_bell_schedule.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepDefineBellSchedules", "false", conn));
        cb_mn_ralvobex_prep_configure_class_periods.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepDefineClassPeriods", "false", conn));
        cb_mn_ralvobex_prep_mass_assign_bell_schedule.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepAssignBellSchedule", "false", conn));
        cb_mn_ralvobex_prep_section_teacher_and_period.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepSectionTeacherPeriod", "false", conn));
        cb_mn_ralvobex_prep_import_course_data.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepImportCourseData", "false", conn));
        cb_mn_ralvobex_prep_teacher_state_ids.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepTeacherStateIds", "false", conn));

        // Year 0 makes the detail level shared by all years, with Summary as the fallback. The
        // value goes into a hidden field so that postbacks can use it without another lookup.
        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", conn);
    }

    /// <summary>
    /// Writes all eleven checkbox states in one pass, with the same user name and time on each. The
    /// stored update user and date therefore show the last save of any box, not when that
    /// particular box changed.
    /// </summary>
    protected void Save_RalvoBex_Prefs()     {
        // Saved under the spring year, the same key year Load_RalvoBex_Prefs reads. For example, fall
        // 2023 is saved as 2024.
        int i_sypar = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string tchrlogin;
        tchrlogin = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        DateTime todayNow = DateTime.Now;
        // Taken once, so that every preference written in this call gets the same time.
        string todayNow_String = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(todayNow.ToString());

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        // Values are written as lowercase true or false, which Load_RalvoBex_Prefs turns back into
        // booleans.
        string save_str = cb_mn_ralvobex_prep_students.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepStudents", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_student_lunch_status.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepStudentLunchStatus", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_student_state_ids.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepStudentStateIds", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_day_names.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepDayNames", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_calendar_dates.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepCalendarDates", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_configure_bell_schedule.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepDefineBellSchedules", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_configure_class_periods.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepDefineClassPeriods", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_mass_assign_bell_schedule.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepAssignBellSchedule", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_section_teacher_and_period.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepSectionTeacherPeriod", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_import_course_data.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepImportCourseData", save_str, tchrlogin, todayNow_String, conn);

        save_str = cb_mn_ralvobex_prep_teacher_state_ids.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(i_sypar, -1, "MnRalvoBex_StartYrPrepTeacherStateIds", save_str, tchrlogin, todayNow_String, conn);
    }

    /// <summary>
    /// At the Detail level, shows three columns on each bound item. Each item must contain controls
    /// with the IDs col_resource_type, col_json_sent and col_timestamp, because the result of
    /// FindControl is used directly. At any other level the columns keep the visibility set in
    /// markup.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            (e.Item.FindControl("col_resource_type")).Visible = true;
            (e.Item.FindControl("col_json_sent")).Visible = true;
            (e.Item.FindControl("col_timestamp")).Visible = true;
        }
    }

    /// <summary>
    /// Reads the stored time stamp of every action label, keyed by year and label ID, and writes it
    /// as the label text. Visibility is left to EnableButtons, so a hidden label may still hold a
    /// stamp.
    /// </summary>
    protected void SetTimeLabels()
    {
        //setup school year variables
        MySqlConnection conn;
        conn = new MySqlConnection(DataAccess.ConnectionString());

        // Time stamps use the session year itself, not the year-plus-one that the checkbox
        // preferences are stored under.
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        lbl_MN_ralvobex_update_calendar_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_calendar_SY_timeStamp.ID, conn);

        lbl_MN_ralvobex_update_class_periods_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_class_periods_SY_timeStamp.ID, conn);

        lbl_MN_ralvobex_update_courses_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_courses_SY_timeStamp.ID, conn);

        lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_course_course_associations_SY_timeStamp.ID, conn);

        lbl_MN_ralvobex_update_course_offerings_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_course_offerings_SY_timeStamp.ID, conn);

        lbl_MN_ralvobex_update_grading_periods_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_grading_periods_SY_timeStamp.ID, conn);

        lbl_MN_ralvobex_update_sections_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_sections_SY_timeStamp.ID, conn);

        lbl_MN_ralvobex_update_sessions_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_sessions_SY_timeStamp.ID, conn);

        lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_ralvobex_update_staff_section_associations_SY_timeStamp.ID, conn);

        lbl_MN_update_all_schools_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_update_all_schools_SY_timeStamp.ID, conn);
        lbl_MN_update_all_languages_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_update_all_languages_SY_timeStamp.ID, conn);
        lbl_MN_update_all_local_education_agencies_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_update_all_local_education_agencies_SY_timeStamp.ID, conn);
        lbl_MN_update_all_post_secondary_institutions_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_update_all_post_secondary_institutions_SY_timeStamp.ID, conn);
        lbl_MN_update_all_courses_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_update_all_courses_SY_timeStamp.ID, conn);
        lbl_MN_update_all_descriptors_SY_timeStamp.Text = ralvobex_zenretix.GetTimeStamp_old(year, lbl_MN_update_all_descriptors_SY_timeStamp.ID, conn);
    }

    /// <summary>
    /// Prints the PDF for the most recent send or descriptor run from ds_pdfData, so such a run
    /// must come first. Without data or with an empty DataSet it only shows an alert. The detail
    /// level chooses the detail or the summary printer; any other stored level shows an alert
    /// asking for it to be set.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        if ((ds_pdfData == null) || (ds_pdfData.Tables.Count == 0))
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // For example, "Update_Calendar_" gives "MN_RalvoBex_Start_Year_Update_Calendar_Detail_Report"
        // at the Detail level.
        string buttonClick = "MN_RalvoBex_Start_Year_" + hdn_buttonClicked.Value;

        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The headings come from the current text of lbl_summary and lbl_details, and the
            // district name from the building at index 0.
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, year, buttonClick + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            // For example, after the sections send at the Summary level, the report name is
            // MN_RalvoBex_Start_Year_Update_Sections_Summary_Report.
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, year, buttonClick + "Summary_Report");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
}
