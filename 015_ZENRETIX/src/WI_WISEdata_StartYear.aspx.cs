using FileHelpers;
using GarlaVik;
using IxteZa;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Hangfire;

/// <summary>
/// Code-behind for the page; the protected fields are the markup's controls, wired up by ASP.NET
/// through matching IDs, so renaming a field without renaming the control in the .aspx breaks the
/// binding.
/// </summary>
public class WI_WISEdata_StartYear : System.Web.UI.Page
{
    protected progress Progress;
    /// <summary>
    /// Holds the report detail level loaded by Load_RalvoBex_Prefs (default Summary). It is passed
    /// to every ProcessDetailTableForReporting call, and both the print handler and the repeater's
    /// ItemDataBound compare it against the exact strings Detail and Summary.
    /// </summary>
    protected HiddenField hdn_ralvobexReportingPreference;
    /// <summary>
    /// Most handlers set this to a suffix such as Send_Calendar_, which btn_summary_print_Click
    /// appends to the PDF file name; the cancel button clears it.
    /// </summary>
    protected HiddenField hdn_buttonClicked;
    protected Panel pnl_RalvoBex_precertification;
    protected Label Label3;
    protected Panel pnl_main;
    protected Panel pnl_ralvobex_settings;
    protected Label lbl_ralvobex_settings_note;
    /// <summary>
    /// Area holding the action tabs; each handler hides it and shows pnl_summary with its results,
    /// and btn_cancel_summary_Click reverses that.
    /// </summary>
    protected Panel pnl_controls;
    protected UpdatePanel update_panel_export_info;
    /// <summary>
    /// Profile text (such as Public or Choice) copied from the enabled integration row in
    /// Page_Load; the sessions send handler reads it from here, while EnableButtons reads the
    /// profile from the database again.
    /// </summary>
    protected HiddenField hdn_profile;
    protected Label Label1;
    protected AjaxControlToolkit.TabContainer tabc_RalvoBex_start_year;
    protected AjaxControlToolkit.TabPanel tb_pnl_checklist;
    protected Panel pnl_checklist;
    protected UpdatePanel update_panel_checklist;
    protected CheckBox cb_RalvoBex_prep_district_day_names;
    protected CheckBox cb_RalvoBex_prep_calendar_dates;
    protected CheckBox cb_RalvoBex_prep_student_state_ids;
    protected CheckBox cb_RalvoBex_prep_student_private_choice_checked;
    protected CheckBox cb_RalvoBex_prep_section_teacher_and_room;
    protected CheckBox cb_RalvoBex_prep_teacher_state_ids;
    protected CheckBox cb_RalvoBex_prep_edit_school_data;
    protected AjaxControlToolkit.TabPanel tb_pnl_tables;
    protected Panel pnl_tables;
    protected UpdatePanel update_panel_tables;
    protected Label lbl_info1;
    protected Label lbl_inf2;
    protected Label Label2;
    protected Button btn_RalvoBex_update_all_descriptors;
    protected Label lbl_RalvoBex_update_all_descriptors_timestamp;
    protected Button btn_RalvoBex_update_all_local_education_agencies;
    protected Label lbl_RalvoBex_update_all_local_education_agencies_timestamp;
    protected Button btn_RalvoBex_update_all_schools;
    protected Label lbl_RalvoBex_update_all_schools_timestamp;
    protected PlaceHolder ph_RalvoBex_update_career_pathway_types;
    protected Button btn_RalvoBex_update_career_pathway_types;
    protected Label lbl_RalvoBex_update_career_pathway_types_timestamp;
    protected Button btn_RalvoBex_update_cte_iac_codes;
    protected Label lbl_RalvoBex_update_cte_iac_codes_timestamp;
    protected Button btn_RalvoBex_update_all_courses;
    protected Label lbl_RalvoBex_update_all_courses_timestamp;
    protected Button btn_RalvoBex_update_all_community_providers;
    protected Label lbl_RalvoBex_update_all_community_providers_timestamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_general;
    protected Panel pnl_general;
    protected UpdatePanel update_panel_general;
    protected Button btn_RalvoBex_send_locations6;
    protected Label lbl_RalvoBex_send_locations_timestamp;
    protected Label lbl_RalvoBex_send_locations;
    protected Button btn_RalvoBex_send_class_periods6;
    protected Label lbl_RalvoBex_send_class_periods_timestamp;
    protected Label lbl_RalvoBex_send_class_periods;
    protected Button btn_RalvoBex_send_calendar6;
    protected Label lbl_RalvoBex_send_calendar_timestamp;
    protected Button btn_RalvoBex_send_grading_periods6;
    protected Label lbl_RalvoBex_send_grading_periods_timestamp;
    protected Button btn_RalvoBex_send_calendar_dates7;
    protected Label lbl_RalvoBex_send_calendar_dates_timestamp;
    protected Label lbl_RalvoBex_send_calendar_dates;
    protected Button btn_RalvoBex_send_sessions7;
    protected Label lbl_RalvoBex_send_sessions_timestamp;
    protected Button btn_RalvoBex_send_course_offerings10;
    protected Label lbl_RalvoBex_send_course_offerings_timestamp;
    protected Button btn_RalvoBex_send_sections11;
    protected Label lbl_RalvoBex_send_sections_timestamp;
    protected Button btn_RalvoBex_send_staff_ed_org_contact_associations20;
    protected Label lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp;
    protected Label lbl_RalvoBex_send_staff_ed_org_contact_associations;
    protected Button btn_RalvoBex_send_staff_school_associations20;
    protected Label lbl_RalvoBex_send_staff_school_associations_timestamp;
    protected Button btn_RalvoBex_send_staff_section_associations20;
    protected Label lbl_RalvoBex_send_staff_section_associations_timestamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_students;
    protected Panel pnl_students;
    protected UpdatePanel update_panel_students;
    protected Label lbl_update_grade;
    protected AjaxControlToolkit.TabPanel tb_pnl_parents;
    protected Panel pnl_parents;
    protected UpdatePanel update_panel_parents;
    protected Button btn_RalvoBex_send_parents;
    protected Label lbl_RalvoBex_send_parents_timestamp;
    protected Button btn_RalvoBex_send_student_parent_associations;
    protected Label lbl_RalvoBex_send_student_parent_associations_timestamp;
    protected AjaxControlToolkit.TabPanel tb_panel_utility;
    protected Panel panel_utility;
    protected AjaxControlToolkit.ModalPopupExtender mpe_unlock;
    protected System.Web.UI.HtmlControls.HtmlGenericControl div_unlock;
    protected Panel pnl_unlock;
    protected Label Label4;
    protected TextBox txt_unlock_password;
    protected Label lbl_clientNum;
    protected Button btn_close_unlock_password;
    protected Button btn_ok_unlock_password;
    protected Button btn_unlock_RalvoBex_Delete_all_data;
    /// <summary>
    /// Starts hidden in the markup as far as this code shows; only a successful unlock in
    /// btn_ok_unlock_password_Click makes it visible, enabled and red.
    /// </summary>
    protected Button btn_RalvoBex_Delete_all_data;
    protected Label lbl_Ralvobex_delete_all_data_timestamp;
    protected UpdatePanel update_pnl_ralvobex_events;
    protected Panel pnl_ralvobex_events;
    protected Label lbl_ralvobex_events;
    protected Repeater rpt_ralvobex_events;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected UpdatePanel UpdatePanel1;
    protected Label lbl_reloadmessage;
    protected Telerik.Web.UI.RadProgressBar rpb_progress;
    protected Telerik.Web.UI.RadProgressBar rpb_progress2;
    protected Panel pnl_summary;
    protected UpdatePanel update_panel_student;
    protected Button btn_summary_print_pdf;
    protected Button btn_summary_print_html;
    protected Button btn_summary_cancel;
    protected Panel pnl_summary_detail;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_details;
    protected Repeater rpt_details;
    protected UpdatePanel update_panel_import_enrollment_history;
    protected GridView gv_details;
    protected LinkButton lb_ralvobex_settings;
    protected LinkButton lb_edit_school_data;

    /// <summary>
    /// Shape returned to the browser by GetProgress; its public fields are what the page-method
    /// response carries.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public int progress2;
        public string progressmsg;
    }

    /// <summary>
    /// Page method the browser polls while a background worker runs. It reads the worker stored in
    /// session under RalvoBexWorkerThread and copies its two progress counters and message into a
    /// new DoubleProgress. Because it is static it reaches session through HttpContext.Current
    /// rather than the page, and it needs a worker to be stored before the first poll, since the
    /// cast result is dereferenced straight away.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        BackgroundWorker_DoubleProgress myThread = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];

        DoubleProgress myState = new DoubleProgress
        {
            progress = myThread.Progress,
            progressmsg = myThread.ProgressMsg,
            progress2 = myThread.Progress2
        };

        return myState;
    }

    /// <summary>
    /// Kept in view state so the data set built during one postback is still there when the print
    /// button posts back later; each handler that builds PDF data replaces it, and cancelling
    /// clears it.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    /// <summary>
    /// Returns from the result view to the controls and drops the stored print data and file-name
    /// suffix, so a print attempted afterwards finds no data set and shows the no-data alert.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;

        hdn_buttonClicked.Value = "";
    }

    /// <summary>
    /// Removes all of this district's data from the API through ralvobex_wi.DeleteAllAPIData and
    /// shows the audit result. The button is reachable only after the unlock dialog reveals it. The
    /// step comments below describe the pipeline that every send and update handler in this page
    /// repeats; later handlers differ mainly in the ralvobex_wi call, the event resource name, the
    /// reporting direction, whether descriptors are loaded and which print button is shown.
    /// </summary>
    protected void btn_RalvoBex_DeleteAllData_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Convert.ToInt16 turns a missing session value into 0 rather than throwing, so an absent
        // year produces the year code 0001 instead of an error.
        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the four-digit year code from the last two digits of the start year and of the
        // following year, each zero-padded: 2024 gives 2425, and 1999 gives 9900 because 2000 %
        // 100 is 0.
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        // Requires the logged-in user object to be in session; its user name is written with the
        // event log entry.
        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        // Asks for a configuration for the data-management API for this year code; a null result
        // is treated as failure to obtain an authorization token.
        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);
        
        if (openApiConfig == null)
        {
            // Registers an alert for the response and returns before any API call, so nothing is
            // logged and the panels stay as they were.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE EINSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Both tables come from the same factory and so share one schema: dt_erl collects the
        // summary lines and dt_auditTrail_tmp the per-record rows the API call writes.
        DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Empty data set that is stored for printing after reporting runs.
        DataSet ds_pdfData_tmp = new DataSet();

        // Writes a heading row before the work starts, so the heading is the first line of the
        // summary table.
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Delete All API data", ref dt_erl);

        // Delete All API Data
        ralvobex_wi.DeleteAllAPIData(conn,
                                mysqlYear,
                                openApiConfig,
                                ref dt_auditTrail_tmp);

        // 02 Event Log: Delete All Data = Export to RalvoBex
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                             "DELETE",
                             "AllRalvoBexDataInAPI",
                             false,
                             g_UserName,
                             mysqlYear,
                             dt_auditTrail_tmp);

        // Turns the audit rows into summary lines in dt_erl according to the detail level; the
        // final argument gives the direction, Receive here. This call uses the overload without a
        // data-set argument.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   mysqlYear,
                                                   "Receive");

        // Stores the data set in view state for btn_summary_print_Click.
        ds_pdfData = ds_pdfData_tmp;

        // Repeaters are bound only after reporting has run, so the summary includes the lines
        // ProcessDetailTableForReporting added after the heading.
        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        // Each handler shows exactly one of the two print buttons; this one offers the PDF button.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        // Switches to the result view; btn_cancel_summary_Click switches back.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        // Refreshes the event list so the entry just logged shows up, then reloads the stored run
        // timestamps shown next to the buttons.
        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every calendar. Compared with the delete handler it records a file-name suffix, loads
    /// the descriptor cache, passes a progress label and an error level by reference, and uses the
    /// reporting overload that also fills the data set used for PDF printing.
    /// </summary>
    protected void btn_RalvoBex_send_calendar_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Progress label and error level handed by reference to SendAllCalendars, which may change
        // them during the run.
        string resource = "Send All Calendars: ";
        int SendErrorLevel = 0;

        // Set before the token check, so even a click stopped by the missing-token alert leaves
        // this suffix behind for the file name of a later print.
        hdn_buttonClicked.Value = "Send_Calendar_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE EINSERTED AT THE BEGINNING OF FUNCTION

        DataTable dt_Descriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        // The heading starts with ralvobex_wi.stateDataSystemBrandname, so its text follows that
        // value rather than a fixed literal.
        IxteZa.Reporting.addLineToSummary(
            ralvobex_wi.stateDataSystemBrandname + " Send - Calendar",
            ref dt_erl);

        // The descriptor table is passed by reference, so the call can replace or extend this
        // request's cached copy.
        ralvobex_wi.SendAllCalendars(conn, ref dt_Descriptors, mysqlYear, openApiConfig, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

        // Logged as an UPDATE of Calendar with the raw audit rows, before reporting reshapes
        // anything.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "Calendar",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        // This overload also receives ds_pdfData_tmp by reference; that data set is what gets
        // stored for the PDF button.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every calendar date and counts the updates through a by-reference counter.
    /// EnableButtons enables this button only for start years before 2019, so from 2019 on the note
    /// label is shown in its place.
    /// </summary>
    protected void btn_RalvoBex_send_calendar_dates_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string resource = "Send All Calendar Dates: ";
        int SendErrorLevel = 0;
        // Running count of updates that SendAllCalendarDates fills by reference.
        int totalCountOfUpdates = 0;

        hdn_buttonClicked.Value = "Send_Calendar_Dates_";

        // The default token can never be cancelled, so the send runs until it finishes on its own.
        CancellationToken CTtoken = default(CancellationToken);

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE EINSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary(
            ralvobex_wi.stateDataSystemBrandname + " Send - Calendar Dates",
            ref dt_erl);

        // Unlike the calendar handler, no descriptor cache is passed here; the empty string, -1,
        // false and null after the token are fixed arguments.
        ralvobex_wi.SendAllCalendarDates(
            conn,
            mysqlYear,
            openApiConfig,
            
            ref dt_auditTrail_tmp,
            ref resource,
            ref SendErrorLevel,
            ref totalCountOfUpdates,
            CTtoken,
            "",
            -1,
            false,
            null);

        // Logged under the CalendarDates resource with the rows gathered during the send.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "CalendarDates",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        // Replaces any earlier print data with the data set from this run.
        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every class period. It follows the calendar handler's flow but passes neither
    /// descriptors nor a progress label, and its summary heading is fixed text rather than the
    /// brand-name prefix.
    /// </summary>
    protected void btn_RalvoBex_send_class_periods_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        // Suffix used in the PDF file name if this result is printed.
        hdn_buttonClicked.Value = "Send_Class_Periods_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Class Periods", ref dt_erl);

        // The only work step; the audit rows it writes feed both the event log and the report.
        ralvobex_wi.SendAllClassPeriods(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        // Logged under ClassPeriods.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "ClassPeriods",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        // Send direction with the data-set overload, so PDF printing is offered below.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every course offering, using the descriptor cache and a by-reference progress label
    /// and error level like the calendar handler.
    /// </summary>
    protected void btn_RalvoBex_send_course_offerings_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        string resource = "Send All Course Offerings: ";
        int SendErrorLevel = 0;
        
        // Loaded before the token check, so the cache query runs even when the handler then stops
        // at the missing-token alert.
        DataTable dt_Descriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);
        
        hdn_buttonClicked.Value = "Send_Course_Offerings_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send Course Offerings", ref dt_erl);

        // Descriptor table passed by reference, the same way as in the calendar send.
        ralvobex_wi.SendAllCourseOfferings(conn, ref dt_Descriptors, mysqlYear, openApiConfig, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

        // Logged under CourseOfferings.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "CourseOfferings",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every grading period. EnableButtons enables and shows this button only for the Public
    /// profile.
    /// </summary>
    protected void btn_RalvoBex_send_grading_periods_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        hdn_buttonClicked.Value = "Send_Grading_Periods_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);
        
        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        DataTable dt_Descriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send All Grading Periods", ref dt_erl);

        // Takes the descriptor cache but no progress label or error level.
        ralvobex_wi.SendAllGradingPeriods(conn, ref dt_Descriptors, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        // Logged under GradingPeriods.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "GradingPeriods",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends graduation plans. It records no file-name suffix, builds no print data set, and shows
    /// the HTML print button instead of the PDF one.
    /// </summary>
    protected void btn_RalvoBex_send_graduation_requirements_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Loaded after both report tables are created but before the heading is written.
        DataTable dt_Descriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send Graduation Plans", ref dt_erl);

        // The method called is SendGraduationPlans, while the event below is logged under
        // GraduationRequirements.
        ralvobex_wi.SendGraduationPlans(conn, ref dt_Descriptors, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "GraduationRequirements",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        // Uses the overload without a data set, matching the HTML-only print button below.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   mysqlYear,
                                                   "Send");

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every location with the plain four-argument call and no descriptors; apart from that
    /// it follows the shared flow with PDF printing.
    /// </summary>
    protected void btn_RalvoBex_send_locations_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        hdn_buttonClicked.Value = "Send_Locations_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send Locations", ref dt_erl);

        // The only work step; every row it writes ends up in the event log, the summary and the
        // detail repeater.
        ralvobex_wi.SendAllLocations(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "Locations",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every section with a by-reference progress label and error level but without the
    /// descriptor cache. EnableButtons enables this only for the Public profile once the checklist
    /// is complete.
    /// </summary>
    protected void btn_RalvoBex_send_sections_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        string resource = "Send All Sections: ";
        int SendErrorLevel = 0;
        
        hdn_buttonClicked.Value = "Send_Sections_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Send All Sections", ref dt_erl);

        // Audit rows, label and error level are all filled through by-reference arguments.
        ralvobex_wi.SendAllSections(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

        // Logged under Sections.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "Sections",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every session. It is the one send handler that passes the profile kept in hdn_profile
    /// and logs through LogRalvoBexSessionEvent instead of LogRalvoBexEvent.
    /// </summary>
    protected void btn_RalvoBex_send_sessions_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Comes from the hidden field filled in Page_Load, so it is empty when Page_Load found the
        // integration settings incomplete.
        string profile = hdn_profile.Value;

        hdn_buttonClicked.Value = "Send_Sessions_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        DataTable dt_lutDescriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Sessions", ref dt_erl);

        // The profile travels as an argument, so the same handler serves every profile.
        ralvobex_wi.SendAllSessions(conn, ref dt_lutDescriptors, mysqlYear, profile, openApiConfig, ref dt_auditTrail_tmp);

        // The session-specific logging call takes the same arguments as the general one.
        PrinoTec.RalvoBexEvents.LogRalvoBexSessionEvent(conn,
                                       "UPDATE",
                                       "Sessions",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Replaces the staff education organization contact associations: it deletes the existing ones
    /// first, logs that as a DELETE, sends the new ones, logs that as an UPDATE, then merges both
    /// audit tables into one report. EnableButtons shows this button only for Public from 2025.
    /// </summary>
    protected void btn_RalvoBex_send_staff_ed_org_contact_associations_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Contact_Associations_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        //  Send Staff Ed Org Contact Associations

        DataTable dt_Descriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        // Four tables from the same factory: the summary, the combined report, and separate audit
        // tables for the delete step and the send step.
        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_delete = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary(
            ralvobex_wi.stateDataSystemBrandname + " Send - Staff Education Organization Contact Associations",
            ref dt_erl);

        // The delete runs before the send in the same click and writes into its own table; the
        // final argument is null.
        ralvobex_wi.DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(openApiConfig, ref dt_auditTrail_delete, null);

        // Logged separately so the event list shows the delete apart from the send.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "DELETE",
                                       "StaffEdOrgContactAssociations",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_delete);

        // Audit rows from the send go into their own table for a separate UPDATE entry.
        ralvobex_wi.SendAllStaffEducationOrganizationContactAssociations(conn, ref dt_Descriptors, mysqlYear, openApiConfig, ref dt_auditTrail_auditTrail_tmp);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "StaffEdOrgContactAssociations",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_auditTrail_tmp);

        // The combined table starts empty, so after both merges the detail view holds the delete
        // rows followed by the send rows.
        dt_auditTrail_tmp.Merge(dt_auditTrail_delete);
        dt_auditTrail_tmp.Merge(dt_auditTrail_auditTrail_tmp);

        // Reporting runs on the merged table, so the summary covers both steps.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        SetTimeLabels();
    }

    /// <summary>
    /// Replaces staff school associations in one click: it deletes and then sends, both writing
    /// into the same audit table, and logs one UPDATE event for the whole run. EnableButtons shows
    /// and enables it only for Public.
    /// </summary>
    protected void btn_RalvoBex_send_staff_school_associations_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Staff_School_Associations_";

        // Loaded before the token check, so the cache query runs even if the handler stops at the
        // alert.
        DataTable dt_Descriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary(
            ralvobex_wi.stateDataSystemBrandname + " Send - Staff School Associations",
            ref dt_erl);

        // The delete writes into the same table as the send that follows, so its rows come first.
        ralvobex_wi.DeleteAllStaffSchoolAssociations(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);
        ralvobex_wi.SendAllStaffSchoolAssociations(conn, ref dt_Descriptors, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        // A single UPDATE entry covers both the delete and the send rows.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "StaffSchoolAssociations",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every staff section association with the descriptor cache; EnableButtons enables and
    /// shows it only for Public once the checklist is complete.
    /// </summary>
    protected void btn_RalvoBex_send_staff_section_associations_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        hdn_buttonClicked.Value = "Send_Staff_Section_Associations_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        DataTable dt_lutDescriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Staff Section Associations", ref dt_erl);

        // Descriptor table passed by reference as in the other descriptor-using sends.
        ralvobex_wi.SendAllStaffSectionAssociations(conn, ref dt_lutDescriptors, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        // Logged under StaffSectionAssociations.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "StaffSectionAssociations",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every student parent association with the descriptor cache. EnableButtons enables it
    /// from the checklist alone, without any profile test.
    /// </summary>
    protected void btn_RalvoBex_send_student_parent_associations_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Student_Parent_Associations_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        DataTable dt_Descriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Send - Student Parent Associations", ref dt_erl);

        // Fills the audit table by reference; the rows come back here for logging and reporting.
        ralvobex_wi.SendAllStudentParentAssociations(conn, ref dt_Descriptors, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        // Logged under the singular StudentParentAssociation resource name.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "StudentParentAssociation",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Updates community providers from the API (Receive direction). It builds no print data set
    /// and shows the HTML print button; EnableButtons enables it only from start year 2025.
    /// </summary>
    protected void btn_RalvoBex_update_all_community_providers_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        // Empty progress label, unlike most handlers that seed it with a prefix.
        string resource = "";
        int SendErrorLevel = 0;

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Community Providers", ref dt_erl);

        // Loaded after the summary heading is written; it is passed by reference to the update
        // call.
        DataTable dt_lutDescriptors =  ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        // Argument order differs from the sends: year and configuration come before the descriptor
        // table.
        ralvobex_wi.UpdateAllCommunityProviders(conn, mysqlYear, openApiConfig, ref dt_lutDescriptors, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "RalvoBexCommunityProvidersTableFromAPI",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        // Receive direction with no data set.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   mysqlYear,
                                                   "Receive");

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Updates the course table from the API, picking the method by start year. It builds the print
    /// data set but shows the HTML print button.
    /// </summary>
    protected void btn_RalvoBex_update_all_courses_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        string resource = "Update All Courses: ";
        int SendErrorLevel = 0;

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        // Replaces the label set at the top before it is passed on by reference.
        resource = "Update All Courses: Gathering Descriptors.";

        DataTable dt_lut_Descriptors = ralvobex_zenretix.LoadDescriptorsCache(mysqlYear, conn);

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref dt_erl);

        // Start years from 2025 use UpdateAllCourses and earlier years use UpdateAllCourses_v6, so
        // 2024 takes the _v6 path; both branches log the same resource name, so the event list
        // does not show which path ran.
        if (currentStartYear >= 2025)
        {
            ralvobex_wi.UpdateAllCourses(conn, mysqlYear, openApiConfig, ref dt_lut_Descriptors, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                            "UPDATE",
                                            "RalvoBexCoursesTableFromAPI",
                                            false,
                                            g_UserName,
                                            mysqlYear,
                                            dt_auditTrail_tmp);
        }
        else
        {
            ralvobex_wi.UpdateAllCourses_v6(conn, mysqlYear, openApiConfig, ref dt_lut_Descriptors, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "RalvoBexCoursesTableFromAPI",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);
        }

        // Receive direction, and this overload fills ds_pdfData_tmp.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Receive");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Refreshes descriptors from the API (Receive) and offers PDF printing. The descriptor cache
    /// that other handlers load per click is read separately through
    /// ralvobex_zenretix.LoadDescriptorsCache.
    /// </summary>
    protected void btn_RalvoBex_update_all_descriptors_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        string resource = "";
        int SendErrorLevel = 0;

        // Suffix used in the PDF file name for this result.
        hdn_buttonClicked.Value = "Update_All_Descriptors_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Descriptors", ref dt_erl);

        // Progress label and error level are passed by reference, starting from an empty label.
        ralvobex_wi.UpdateAllDescriptors(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

        // Logged under RalvoBexDescriptorsFromAPI.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "RalvoBexDescriptorsFromAPI",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Receive");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Updates local education agencies from the API (Receive) and shows the HTML print button; it
    /// sets no file-name suffix.
    /// </summary>
    protected void btn_RalvoBex_update_all_local_education_agencies_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        string resource = "Update All Local Education Agencies: ";
        int SendErrorLevel = 0;

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All LEAs", ref dt_erl);

        // Label seeded with a prefix and an error level, both passed by reference.
        ralvobex_wi.UpdateAllLocalEducationAgencies(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "LEAsTableFromAPI",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        // Receive direction with the overload that takes no data set, so ds_pdfData_tmp stays
        // empty when it is stored below.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   mysqlYear,
                                                   "Receive");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Fetches program definitions from the API and saves them through GetAllPrograms_andSave, then
    /// reports in the Receive direction with PDF printing.
    /// </summary>
    protected void btn_RalvoBex_update_all_program_defs_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        // Suffix used in the PDF file name for this result.
        hdn_buttonClicked.Value = "Update_All_Program_Defs_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Program Definitions", ref dt_erl);

        // One call both fetches and stores; its audit rows come back by reference.
        ralvobex_wi.GetAllPrograms_andSave(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "RalvoBexProgramsDefsFromAPI",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Receive");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Updates schools from the API (Receive); it builds the print data set but shows the HTML
    /// print button.
    /// </summary>
    protected void btn_RalvoBex_update_all_schools_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        string resource = "Update All Schools: ";
        int SendErrorLevel = 0;

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Schools", ref dt_erl);

        // Progress label and error level passed by reference, as in the other Receive handlers.
        ralvobex_wi.UpdateAllSchools(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp, ref resource, ref SendErrorLevel);

        // Logged under SchoolsTableFromAPI.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                    "UPDATE",
                                    "SchoolsTableFromAPI",
                                    false,
                                    g_UserName,
                                    mysqlYear,
                                    dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Receive");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Updates career pathway types from the API, choosing the method by start year, then shows the
    /// detail rows sorted by ERROR_STU. Page_Load hides this row from start year 2026.
    /// </summary>
    protected void btn_RalvoBex_update_career_pathway_types_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION
        DormeRel.Sdk.Client.Configuration openApiConfig;
        // Same token step as the other handlers, split across a declaration and an assignment.
        openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }

        DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Career Pathway Types", ref dt_erl);

        // Start years before 2025 use the _v6 method; 2025 and later use
        // UpdateAllCareerPathwayTypes. Both branches log and report the same way.
        if (currentStartYear < 2025)
        {
            ralvobex_wi.UpdateAllCareerPathwayTypes_v6(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, 
                                        "UPDATE", 
                                        "CareerPathwaysTableFromAPI", 
                                        false, 
                                        g_UserName, 
                                        mysqlYear, 
                                        dt_auditTrail_tmp);

            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                    "",
                                                    ref dt_auditTrail_tmp,
                                                    ref dt_erl,
                                                    mysqlYear,
                                                    "Receive");
        }
        else
        {
            ralvobex_wi.UpdateAllCareerPathwayTypes(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                        "UPDATE",
                                        "CareerPathwaysTableFromAPI",
                                        false,
                                        g_UserName,
                                        mysqlYear,
                                        dt_auditTrail_tmp);
            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                    "",
                                                    ref dt_auditTrail_tmp,
                                                    ref dt_erl,
                                                    mysqlYear,
                                                    "Receive");
        }

        // Sorting happens after reporting, so dt_erl is built from the unsorted rows while the
        // detail repeater shows them in ascending ERROR_STU order; the column must exist in the
        // audit schema for the Sort assignment to succeed.
        DataView dv_tmp = dt_auditTrail_tmp.AsDataView();
        dv_tmp.Sort = "ERROR_STU Asc";
        // ToTable produces a new table in the sorted order, and the repeater binds to that copy.
        dt_auditTrail_tmp = dv_tmp.ToTable();

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();
        

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Updates CTE IAC codes from the API (Receive), then sorts the detail rows by ERROR_STU as the
    /// career pathway handler does; it shows the HTML print button.
    /// </summary>
    protected void btn_RalvoBex_update_cte_iac_codes_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string profile = hdn_profile.Value;

        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }

        DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All CTE IAC Codes", ref dt_erl);

        // Single method with no year branch, unlike the courses and career pathway updates.
        ralvobex_wi.UpdateAllCteIacCodes(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                    "UPDATE",
                                    "CTE_IAC_CodesTableFromAPI",
                                    false,
                                    g_UserName,
                                    mysqlYear,
                                    dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   mysqlYear,
                                                   "Receive");

        // Same post-report sort as the career pathway handler, so only the detail repeater's order
        // changes.
        DataView dv_tmp = dt_auditTrail_tmp.AsDataView();
        dv_tmp.Sort = "ERROR_STU Asc";
        dt_auditTrail_tmp = dv_tmp.ToTable();

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();


        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Sends parents or contacts depending on start year and logs either as Parent. It offers PDF
    /// printing.
    /// </summary>
    protected void btn_RalvoBex_send_parents_Click(object sender, EventArgs e)
    {
        //*********************************************************************************
        // START OF STANDARD CODE TO BE INSERTED AT THE BEGINNING OF YOUR FUNCTION
        // do NOT dispose of your sql connection
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string g_UserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Parents_";

        DormeRel.Sdk.Client.Configuration openApiConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(conn, mysqlYear, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (openApiConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return; // short-circuit
        }
        //*********************************************************************************
        // END OF STANDARD DEF CODE INSERTED AT THE BEGINNING OF FUNCTION

        System.Data.DataTable dt_erl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        System.Data.DataTable dt_auditTrail_tmp = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet ds_pdfData_tmp = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Update - Parents", ref dt_erl);


        // Start years up to 2024 send parents; 2025 and later send contacts, so 2024 still uses
        // SendAllParents.
        if (currentStartYear <= 2024)
        {
            ralvobex_wi.SendAllParents(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);
        }
        else
        {
            ralvobex_wi.SendAllContacts(conn, mysqlYear, openApiConfig, ref dt_auditTrail_tmp);
        }

        // Both branches log under the Parent resource, so the event list does not show which one
        // ran.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn,
                                       "UPDATE",
                                       "Parent",
                                       false,
                                       g_UserName,
                                       mysqlYear,
                                       dt_auditTrail_tmp);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                   "",
                                                   ref dt_auditTrail_tmp,
                                                   ref dt_erl,
                                                   ref ds_pdfData_tmp,
                                                   mysqlYear,
                                                   "Send");

        ds_pdfData = ds_pdfData_tmp;

        rpt_summary.DataSource = dt_erl;
        rpt_summary.DataBind();
        rpt_details.DataSource = dt_auditTrail_tmp;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
        SetTimeLabels();
    }

    /// <summary>
    /// Checks the unlock dialog's input and, on a match, reveals the delete-all button; on a
    /// mismatch it alerts and reopens the dialog.
    /// </summary>
    protected void btn_ok_unlock_password_Click(object sender, EventArgs e)
    {
        string givenPassword = txt_unlock_password.Text;
        // The expected value is computed by LoginSecurity.Security.DateHash from a fixed key and
        // the license's client number.
        string globalPassword = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());

        // Both sides are upper-cased before comparing, so letter case in the typed value makes no
        // difference.
        if (givenPassword.ToUpper() == globalPassword.ToUpper())
        {
            btn_RalvoBex_Delete_all_data.Visible = true;
            btn_RalvoBex_Delete_all_data.Enabled = true;
            btn_RalvoBex_Delete_all_data.BackColor = Color.Red;

            // Pushes the tables update panel into the response so the newly visible button is
            // rendered.
            update_panel_tables.Update();
            tb_pnl_tables.Focus();
        }
        else // failed unlock attempt
        {
            // The alert is registered against the export-info update panel, not the page.
            ScriptManager.RegisterClientScriptBlock(update_panel_export_info,
                this.GetType(), "IncorrectPasswordScript",
                "<script language='javascript'>alert('Incorrect password.');</script>", false);

            // Reopens the modal after the alert so the user can retry without opening the dialog
            // again.
            mpe_unlock.Show();
        }
    }

    /// <summary>
    /// Prints the data set kept in ds_pdfData as a detail or summary PDF, depending on the
    /// reporting preference, titled with the first building's license name and the start year.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // A missing data set and one without tables are both treated as nothing to print.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return; // short-circuit
        }

        // Example: after the calendar send with Detail selected the name becomes
        // WI_WISEdata_Start_Year_Send_Calendar_Detail_Report; with an empty suffix it becomes
        // WI_WISEdata_Start_Year_Detail_Report.
        string filename = "WI_WISEdata_Start_Year_" + hdn_buttonClicked.Value;

        if(hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, currentStartYear, (filename + "Detail_Report"));
        }
        else if(hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, currentStartYear, (filename + "Summary_Report"));
        }
        else
        {
            // Any preference other than the exact strings Detail and Summary ends here, although
            // Load_RalvoBex_Prefs defaults it to Summary.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }

    /// <summary>
    /// Saves the whole checklist before re-evaluating buttons, so the stored preferences and the
    /// enabled state agree after each click.
    /// </summary>
    protected void cb_RalvoBex_prep_calendar_dates_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Same save-then-enable sequence, here for the day-names box.
    /// </summary>
    protected void cb_RalvoBex_prep_day_names_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Same save-then-enable sequence for the school-data box.
    /// </summary>
    protected void cb_RalvoBex_prep_edit_school_data_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Runs the teacher and room check first; if any section lacks one, the check unchecks the box,
    /// so the value saved and used by EnableButtons is the check's result rather than the click.
    /// </summary>
    protected void cb_RalvoBex_prep_section_teacher_and_room_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllCourseSectionsInUseHaveTeacherAndRoomAssigned();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Same save-then-enable sequence for the private-choice box.
    /// </summary>
    protected void cb_RalvoBex_prep_student_private_choice_checked_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Runs the student state ID check first; that check only reports and leaves the box as the
    /// user set it, so the saved value is the user's choice.
    /// </summary>
    protected void cb_RalvoBex_prep_student_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllStudentsCheckedForStateReportingHaveStateIds();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Runs the teacher state ID check first; on any missing ID it unchecks the box before the
    /// save. Because the check also calls SetTimeLabels, the EnableButtons call here runs last and
    /// decides the calendar button's Enabled state.
    /// </summary>
    protected void cb_RalvoBex_prep_teacher_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Same save-then-enable sequence as the other checklist handlers.
    /// </summary>
    protected void cb_RalvoBex_prep_update_tables_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// Recomputes button Enabled and Visible from two flags: submitDataEnabled, true when the
    /// enabled integration row has non-empty ApiUrl, OauthUrl, ClientKey and ClientSecret, and
    /// allTablesResetAndUpToDate, which also needs every checklist box the profile requires. It
    /// reads the profile from the database on each call rather than from hdn_profile, and ends by
    /// selecting the first tab.
    /// </summary>
    protected void EnableButtons()
    {
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        bool allTablesResetAndUpToDate = false;
        bool submitDataEnabled = false;

        string integrationsYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", mysqlYear);

        // Reads only enabled rows for the RalvoBex vendor ID; with no row every value stays empty
        // and both flags stay false.
        DataTable dt_integrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + integrationsYearTableName + " WHERE IsEnabled=1 AND VendorID=" + Convert.ToInt32(ralvobex_wi.eiVendorsEnum.RalvoBex).ToString() + ";", conn);

        string OauthUrl = "";
        string ApiUrl = "";
        string ClientKey = "";
        string ClientSecret = "";
        string profile = "";

        // When several rows match, the first row returned is used.
        if (dt_integrations.Rows.Count > 0)
        {
            ApiUrl = dt_integrations.Rows[0]["ApiUrl"].ToString();
            OauthUrl = dt_integrations.Rows[0]["OauthUrl"].ToString();
            ClientKey = dt_integrations.Rows[0]["ClientKey"].ToString();
            ClientSecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
            profile = dt_integrations.Rows[0]["Profile"].ToString();
        }

        // The profile is not part of this test, so a row with credentials but a blank or
        // unrecognised profile enables the table updates while every send depending on the
        // checklist stays disabled.
        if(ApiUrl != "" && OauthUrl != "" && ClientKey != "" && ClientSecret != "")
        {
            submitDataEnabled = true;
            // Choice needs five boxes: day names, calendar dates, student state IDs, private
            // choice and school data; the teacher ID and teacher/room boxes are ignored.
            if (profile == "Choice")
            {
                if(
                cb_RalvoBex_prep_district_day_names.Checked
                && cb_RalvoBex_prep_calendar_dates.Checked
                && cb_RalvoBex_prep_student_state_ids.Checked
                && cb_RalvoBex_prep_student_private_choice_checked.Checked
                && cb_RalvoBex_prep_edit_school_data.Checked
                )
                {
                    allTablesResetAndUpToDate = true;
                }
            }
            else if (profile == "Public")
            {
                // Public needs six boxes: day names, calendar dates, student and teacher state
                // IDs, teacher and room, and school data; the private-choice box is ignored.
                // Example: everything checked except teacher and room leaves the flag false.
                if(
                cb_RalvoBex_prep_district_day_names.Checked 
                && cb_RalvoBex_prep_calendar_dates.Checked
                && cb_RalvoBex_prep_student_state_ids.Checked
                && cb_RalvoBex_prep_teacher_state_ids.Checked
                && cb_RalvoBex_prep_section_teacher_and_room.Checked
                && cb_RalvoBex_prep_edit_school_data.Checked)
                {
                    allTablesResetAndUpToDate = true;
                }
            }
        }
        
        btn_RalvoBex_update_all_courses.Enabled = submitDataEnabled; 
        lbl_RalvoBex_update_all_courses_timestamp.Visible = submitDataEnabled && profile == "Public"; 
        // Community providers also need start year 2025 or later. On first load
        // EnableDisablePageItems runs after this and sets Visible from the profile alone, so a
        // Public district before 2025 sees the button visible but disabled until EnableButtons
        // runs again.
        btn_RalvoBex_update_all_community_providers.Enabled = submitDataEnabled && currentStartYear >= 2025;
        btn_RalvoBex_update_all_community_providers.Visible = submitDataEnabled && currentStartYear >= 2025 && profile == "Public";
        lbl_RalvoBex_update_all_community_providers_timestamp.Visible = submitDataEnabled && currentStartYear >= 2025 && profile == "Public";
        btn_RalvoBex_update_all_schools.Enabled = submitDataEnabled; 
        lbl_RalvoBex_update_all_schools_timestamp.Visible = submitDataEnabled; 
        btn_RalvoBex_update_all_local_education_agencies.Enabled = submitDataEnabled; 
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Visible = submitDataEnabled; 
        btn_RalvoBex_update_career_pathway_types.Enabled = submitDataEnabled; 
        // Reads the career pathway button's current Visible, which EnableDisablePageItems sets
        // from the profile and view state keeps, so the result depends on whether that method has
        // already run.
        lbl_RalvoBex_update_career_pathway_types_timestamp.Visible = submitDataEnabled && btn_RalvoBex_update_career_pathway_types.Visible;
        btn_RalvoBex_update_cte_iac_codes.Enabled = submitDataEnabled;
        lbl_RalvoBex_update_cte_iac_codes_timestamp.Visible = submitDataEnabled && profile == "Public";

        // The descriptor update is hidden, not just disabled, when credentials are incomplete.
        btn_RalvoBex_update_all_descriptors.Visible = submitDataEnabled;
        btn_RalvoBex_update_all_descriptors.Enabled = submitDataEnabled;
        lbl_RalvoBex_update_all_descriptors_timestamp.Visible = submitDataEnabled;
        lbl_Ralvobex_delete_all_data_timestamp.Visible = submitDataEnabled;

        // Whenever SetTimeLabels runs later in the same request,
        // CalendarRelatedButtonEnablingAndNotes overwrites this Enabled value from the building
        // settings.
        btn_RalvoBex_send_calendar6.Enabled = allTablesResetAndUpToDate;
        lbl_RalvoBex_send_calendar_timestamp.Visible = allTablesResetAndUpToDate;

        // Sessions are offered to Public at any start year and to other profiles from 2023; a
        // Choice district in 2022 has the button hidden.
        btn_RalvoBex_send_sessions7.Enabled = allTablesResetAndUpToDate && (profile == "Public" || currentStartYear >= 2023);
        btn_RalvoBex_send_sessions7.Visible = (profile == "Public" || currentStartYear >= 2023);
        lbl_RalvoBex_send_sessions_timestamp.Visible = allTablesResetAndUpToDate && (profile == "Public" || currentStartYear >= 2023);

        // Grading periods are Public only; the timestamp label follows the profile alone and
        // ignores the checklist.
        btn_RalvoBex_send_grading_periods6.Enabled = allTablesResetAndUpToDate && profile == "Public"; 
        btn_RalvoBex_send_grading_periods6.Visible = profile == "Public";
        lbl_RalvoBex_send_grading_periods_timestamp.Visible = profile == "Public";

        // Calendar dates can be enabled only for start years before 2019; from 2019 the button
        // stays disabled and the note label is shown in its place.
        btn_RalvoBex_send_calendar_dates7.Enabled = allTablesResetAndUpToDate && currentStartYear < 2019;
        lbl_RalvoBex_send_calendar_dates_timestamp.Visible = allTablesResetAndUpToDate && currentStartYear < 2019;
        lbl_RalvoBex_send_calendar_dates.Visible = currentStartYear >= 2019;

        // Locations and class periods are hidden with their labels whatever the profile or year,
        // which also hides the note labels Page_Load set just before.
        btn_RalvoBex_send_locations6.Visible = false; 
        lbl_RalvoBex_send_locations.Visible = false; 
        lbl_RalvoBex_send_locations_timestamp.Visible = false;

        btn_RalvoBex_send_class_periods6.Visible = false; 
        lbl_RalvoBex_send_class_periods.Visible = false; 
        lbl_RalvoBex_send_class_periods_timestamp.Visible = false;

        // Course offerings need the Public profile and a complete checklist; other profiles have
        // the button hidden.
        btn_RalvoBex_send_course_offerings10.Enabled = allTablesResetAndUpToDate && profile == "Public"; 
        btn_RalvoBex_send_course_offerings10.Visible = profile == "Public";
        lbl_RalvoBex_send_course_offerings_timestamp.Visible = allTablesResetAndUpToDate && profile == "Public";

        btn_RalvoBex_send_sections11.Enabled = allTablesResetAndUpToDate && profile == "Public"; 
        btn_RalvoBex_send_sections11.Visible = profile == "Public";
        lbl_RalvoBex_send_sections_timestamp.Visible = allTablesResetAndUpToDate && profile == "Public";

        // Enabled for the staff section button is set here and its Visible a few lines further
        // down; both require Public.
        btn_RalvoBex_send_staff_section_associations20.Enabled = allTablesResetAndUpToDate && profile == "Public";

        // The contact-association button is shown only for Public from 2025, but its Enabled
        // follows the checklist flag alone; before 2025 a Public district sees the note label in
        // its place.
        btn_RalvoBex_send_staff_ed_org_contact_associations20.Visible = currentStartYear >= 2025 && profile == "Public";
        btn_RalvoBex_send_staff_ed_org_contact_associations20.Enabled = allTablesResetAndUpToDate;
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Visible = allTablesResetAndUpToDate && currentStartYear >= 2025 && profile == "Public";
        lbl_RalvoBex_send_staff_ed_org_contact_associations.Visible = currentStartYear < 2025 && profile == "Public";

        // Staff school associations are shown only for Public and enabled only when that profile's
        // checklist is complete.
        btn_RalvoBex_send_staff_school_associations20.Visible = profile == "Public";
        btn_RalvoBex_send_staff_school_associations20.Enabled = allTablesResetAndUpToDate && profile == "Public"; 
        lbl_RalvoBex_send_staff_school_associations_timestamp.Visible = allTablesResetAndUpToDate && profile == "Public";

        btn_RalvoBex_send_staff_section_associations20.Visible = profile == "Public"; 
        lbl_RalvoBex_send_staff_section_associations_timestamp.Visible = allTablesResetAndUpToDate && profile == "Public";

        // Parents and student parent associations depend only on the checklist flag, with no
        // profile or year test.
        btn_RalvoBex_send_parents.Enabled = allTablesResetAndUpToDate;
        lbl_RalvoBex_send_parents_timestamp.Visible = allTablesResetAndUpToDate;

        btn_RalvoBex_send_student_parent_associations.Enabled = allTablesResetAndUpToDate;
        lbl_RalvoBex_send_student_parent_associations_timestamp.Visible = allTablesResetAndUpToDate;

        // Runs on every call, so each checklist change also switches the tab strip back to the
        // first tab.
        tabc_RalvoBex_start_year.ActiveTabIndex = 0;
    }

    /// <summary>
    /// Shows or hides checklist items and update buttons by profile and start year, without
    /// checking credentials or the checklist; Page_Load calls it after EnableButtons, so its
    /// Visible values win for the controls both methods set.
    /// </summary>
    protected void EnableDisablePageItems(string profile)
    {
        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The calendar-dates checklist item appears for Public at any year and for other profiles
        // from 2023.
        cb_RalvoBex_prep_calendar_dates.Visible = (profile == "Public" || currentStartYear >= 2023);
        cb_RalvoBex_prep_student_private_choice_checked.Visible = profile == "Choice";
        cb_RalvoBex_prep_teacher_state_ids.Visible = profile == "Public";
        cb_RalvoBex_prep_section_teacher_and_room.Visible = profile == "Public";
        // Courses appear for Public at any year and for Choice only from 2026; other profile
        // values hide them.
        btn_RalvoBex_update_all_courses.Visible = profile == "Public" || (profile == "Choice" && currentStartYear >= 2026);
        lbl_RalvoBex_update_all_courses_timestamp.Visible = profile == "Public" || (profile == "Choice" && currentStartYear >= 2026);
        btn_RalvoBex_update_all_community_providers.Visible = profile == "Public";
        lbl_RalvoBex_update_all_community_providers_timestamp.Visible = profile == "Public";
        btn_RalvoBex_update_career_pathway_types.Visible = profile == "Public";
        lbl_RalvoBex_update_career_pathway_types_timestamp.Visible = profile == "Public";
        btn_RalvoBex_update_cte_iac_codes.Visible = profile == "Public";
        lbl_RalvoBex_update_cte_iac_codes_timestamp.Visible = profile == "Public";
        // Page_Load sets tb_pnl_general.Enabled to true right after calling this, so on first load
        // the tab ends up enabled whatever this computes.
        tb_pnl_general.Enabled = profile == "Public" || currentStartYear >= 2023;
    }

    /// <summary>
    /// Fills the seven checklist boxes from preferences keyed by start year + 1, each defaulting to
    /// false, and the report detail level from a preference under year 0, defaulting to Summary.
    /// The keys must match those in Save_RalvoBex_Prefs, or a saved tick reads back as false.
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        short sj = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // A session year of 2024 reads the checklist stored under 2025, the same key
        // Save_RalvoBex_Prefs writes.
        int customStartYear = Convert.ToInt32(sj) + 1;

        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Convert.ToBoolean accepts true or false in any letter case; any other stored text throws
        // a FormatException here.
        cb_RalvoBex_prep_district_day_names.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(customStartYear, -1, "RalvoBex_StartYrPrepDayNames", "false", conn));
        cb_RalvoBex_prep_calendar_dates.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(customStartYear, -1, "RalvoBex_StartYrPrepCalendarDates", "false", conn));
        cb_RalvoBex_prep_student_state_ids.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(customStartYear, -1, "RalvoBex_StartYrPrepStudentIds", "false", conn));
        cb_RalvoBex_prep_student_private_choice_checked.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(customStartYear, -1, "RalvoBex_StartYrPrepStudentPrivateChoice", "false", conn));
        cb_RalvoBex_prep_teacher_state_ids.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(customStartYear, -1, "RalvoBex_StartYrPrepTeacherIds", "false", conn));
        cb_RalvoBex_prep_section_teacher_and_room.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(customStartYear, -1, "RalvoBex_StartYrPrepTeacherRoom", "false", conn));
        cb_RalvoBex_prep_edit_school_data.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(customStartYear, -1, "RalvoBex_StartYrPrepSchoolData", "false", conn));
        string last_user_name = GalmeNia.Common_thread_safe.LoadUpdateUsernameFromPreference(0, -1, "RalvoBex_StartYrPrepDayNames", "false", conn);
        string last_update_date = GalmeNia.Common_thread_safe.LoadUpdateDateFromPreference(0, -1, "RalvoBex_StartYrPrepDayNames", "false", conn);
        // Uses year 0 instead of customStartYear, so the detail level is not tied to the year used
        // for the checklist keys.
        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", conn);
    }

    /// <summary>
    /// Loads up to 1000 events for the current spring year, newest first, binds them to the events
    /// repeater and refreshes the export-info update panel.
    /// </summary>
    protected void LoadRalvoBexEvents()
    {
        string Tablename = "RalvoBex_Events";
        string yearStr = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Takes characters 2 and 3 of currentSQLYear, so a value such as 2425 gives 2025; the
        // session value must have at least four characters or Substring throws.
        string yearLongStr = "20" + yearStr.Substring(2, 2);

        // Sorting uses a year-first date string, whose text order matches time order, while the
        // month-first UpdateDate is only for display; 1000 rows is the cap on what the repeater
        // shows.
        string queryString =
            "SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, Status, HttpCode, CommentWhenProcessed, UpdateUser " +
                ", Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate " +
                ", Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate " +
                ", Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
            " FROM " + Tablename +
            " WHERE YearAsOfSpring = " + yearLongStr +
            " ORDER BY UpdateDateSort DESC LIMIT 1000;";

        // Runs through TelmeLio.DataAccess on its own connection rather than an explicit one like
        // the other queries.
        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(queryString);

        rpt_ralvobex_events.DataSource = dt_temp;
        rpt_ralvobex_events.DataBind();

        update_panel_export_info.Update();
    }

    /// <summary>
    /// Checks, building by building, that every section in use by students included in state
    /// reporting has a teacher and a room. Problems go to the detail repeater and clear the
    /// teacher/room checklist box; otherwise a confirmation row is shown. Results use the same
    /// summary panel the send handlers use.
    /// </summary>
    protected void MakeSureAllCourseSectionsInUseHaveTeacherAndRoomAssigned()
    {
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string studentsYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", mysqlYear);
        string studentScheduleYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", mysqlYear);
        string teachersYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", mysqlYear);


        // Term tables have fixed names and are not split by year.
        string staticTableName_SysInfo_Terms = "Static_Terms";
        string staticTableName_GradingTermCrosswalk = "static_GradingTermCrosswalk";

        // Despite their names both tables come from the same factory; the first receives the
        // summary heading and the second the per-section rows.
        DataTable fiveColumnsErrorLog = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable threeColumnsErrorLog = IxteZa.Reporting.createRalvoBexErrorLogDT();

        short cntBuildings = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] a_schObjs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // cntBuildings comes back through the out argument and bounds the loop, so only that many
        // entries of the returned array are read.
        a_schObjs = Lic_Specs_thread_safe.GetNuggetSpecs(mysqlYear, out cntBuildings, conn);

        for (short i = 0; i < cntBuildings; i++)
        {
            int buildingNum = Convert.ToInt16(a_schObjs[i].lic_Number);

            // Building numbers of 0 or below are skipped; every other building has its own courses
            // and course-sections tables.
            if (buildingNum > 0)
            {
                string courseSectionsYearByBuildingTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", mysqlYear, buildingNum);
                string coursesYearByBuildingTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", mysqlYear, buildingNum);

                // Lists distinct sections in this building taken by students included in state
                // reporting, limited to term codes 1 to 17, a period other than 255 and a nonzero
                // RalvoBexCourseCode. The crosswalk join is inner, so a section whose term code
                // has no crosswalk row is left out; the term-name join is LEFT, so a missing name
                // only leaves TermCodeDescShort empty.
                DataTable dt_courses_wisc = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        "SELECT DISTINCT c.CourseNum as LocalCourseCode" +
                            ", c.UserCourseID AS LocalCourseCode_21" +
                            ", c.CourseName " +
                            ", c.CourseTermType " +
                            ", c.ScedCode AS StateCourseCode " +
                            ", c.GradingSchemeID AS GradingScheme " +
                            ", cs.SectionID " +
                            ", cs.TermCode " +
                            ", tcc.RalvoBexTermDescriptor_NE_V3" +
                            ", tc.TermCodeDescShort " +
                            ", cs.Period " +
                            ", cs.Teacher" +
                            ", cs.Room" +
                            " FROM " +
                            studentScheduleYearTableName + " sg " +
                            " JOIN " + studentsYearTableName + " s ON sg.StuRefNum = s.StuRefNum " +
                            " JOIN " + courseSectionsYearByBuildingTableName + " cs ON sg.Courses = cs.CourseNum " +
                                " AND sg.Sections = cs.SectionID " +
                            " JOIN " + coursesYearByBuildingTableName + " c ON cs.CourseNum = c.CourseNum " +
                            " LEFT JOIN " + staticTableName_SysInfo_Terms + " tc ON tc.TermCode = cs.TermCode " +
                            " JOIN " + staticTableName_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                            " WHERE s.DbBuildingNumber = " + buildingNum + 
                            " AND s.IsIncludeInStateReporting = 1 " +
                            " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
                            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                            " AND c.RalvoBexCourseCode != 0 " +
                        " ORDER BY c.CourseNum;", conn);

                for (int j = 0; j < dt_courses_wisc.Rows.Count; j++)
                {
                    // Only the trimmed text 0 counts as unassigned; a NULL teacher or room
                    // converts to an empty string and is not reported.
                    string teacher_num = dt_courses_wisc.Rows[j]["Teacher"].ToString().Trim();
                    string room_num = dt_courses_wisc.Rows[j]["Room"].ToString().Trim();

                    string lcc = "";
                    // Start years before 2021 identify the course by CourseNum and later ones by
                    // UserCourseID, so 2020 shows CourseNum and 2021 shows UserCourseID.
                    if (currentStartYear < 2021)
                    {
                        lcc = dt_courses_wisc.Rows[j]["LocalCourseCode"].ToString();
                    }
                    else
                    {
                        lcc = dt_courses_wisc.Rows[j]["LocalCourseCode_21"].ToString();
                    }

                    string cs_section = dt_courses_wisc.Rows[j]["SectionID"].ToString().Trim();
                    string term_desc = dt_courses_wisc.Rows[j]["TermCodeDescShort"].ToString();

                    // A section missing both a teacher and a room produces two detail rows.
                    if (teacher_num == "0")
                    {
                        DataRow ralvobexErrorLogRow_rm = threeColumnsErrorLog.NewRow();
                        ralvobexErrorLogRow_rm["ERROR"] = "No teacher assigned for Building: " + buildingNum.ToString() + "  Course: " + lcc + "  Section: " + cs_section + "  Term: " + term_desc;
                        threeColumnsErrorLog.Rows.Add(ralvobexErrorLogRow_rm);
                    }

                    if (room_num == "0")
                    {
                        DataRow ralvobexErrorLogRow_rm = threeColumnsErrorLog.NewRow();
                        ralvobexErrorLogRow_rm["ERROR"] = "No room assigned for Building: " + buildingNum.ToString() + "  Course: " + lcc + "  Section: " + cs_section + "  Term: " + term_desc;
                        threeColumnsErrorLog.Rows.Add(ralvobexErrorLogRow_rm);
                    }

                }    // end loop thru courses
            }
        }    // end loop thru buildings

        // With no problems the confirmation goes into the detail table and the summary stays
        // empty; with problems a heading goes into the summary and the checkbox is cleared, which
        // the checkbox handler then saves.
        if (threeColumnsErrorLog.Rows.Count == 0)
        {
            DataRow ralvobexErrorLogRow_rm = threeColumnsErrorLog.NewRow();
            ralvobexErrorLogRow_rm["ERROR"] = "All course sections in use have teachers and rooms assigned.";
            threeColumnsErrorLog.Rows.Add(ralvobexErrorLogRow_rm);
        }
        else
        {
            DataRow ralvobexErrorLogRow_rm0 = fiveColumnsErrorLog.NewRow();
            ralvobexErrorLogRow_rm0["ERROR"] = "All course sections in use must have a teacher and room assigned.";
            fiveColumnsErrorLog.Rows.Add(ralvobexErrorLogRow_rm0);

            cb_RalvoBex_prep_section_teacher_and_room.Checked = false;
        }

        rpt_summary.DataSource = fiveColumnsErrorLog;
        rpt_summary.DataBind();
        rpt_details.DataSource = threeColumnsErrorLog;
        rpt_details.DataBind();

        // Check results offer only the HTML print button.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();        // refresh
    }

    /// <summary>
    /// Lists students included in state reporting whose state ID is missing or not exactly 10
    /// characters long. Unlike the teacher and section checks, it does not change the checklist
    /// box, and it puts its success message in the summary table.
    /// </summary>
    protected void MakeSureAllStudentsCheckedForStateReportingHaveStateIds()
    {
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        string startingYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string studentsYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", mysqlYear);

        DataTable fiveColumnsErrorLog_ro = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable threeColumnsErrorLog_rm = IxteZa.Reporting.createRalvoBexErrorLogDT();

        string columnForStateID = "";
        // Returns a join clause for the WI state ID source and sets columnForStateID to the
        // expression selected as StateId; both are inserted into the SQL text.
        string leftJoinForStateIDs = DalmeVia.Utilities.getStateIDColumn("WI", ref columnForStateID);

        // Selects every student flagged for state reporting except those whose grade equals the
        // no-longer-enrolled code, ordered by building, grade and name, which sets the order of
        // the error list.
        DataTable dt_student_wisc_tmp = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
             "SELECT s.StuRefNum, s.IsMember, Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
                    ", s.BuildingNumber, s.DbBuildingNumber" +
                    ", s.Grade" +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName" +
                    ", s.StudentID AS LocalId" +
                    ", " +  columnForStateID + " AS StateId " +
                " FROM " +
                studentsYearTableName + " s " + leftJoinForStateIDs +
                " WHERE s.IsIncludeInStateReporting = 1 " +
                    " AND s.Grade!=" + Convert.ToInt32(studentData.NoLongerEnrolled).ToString() +
                " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;",
                conn);

        for (int z = 0; z < dt_student_wisc_tmp.Rows.Count; z++)
        {
            // A NULL state ID converts to an empty string and is reported as missing rather than
            // invalid.
            string stateID = dt_student_wisc_tmp.Rows[z]["StateId"].ToString();
            string fullname = dt_student_wisc_tmp.Rows[z]["FullName"].ToString();

            if (stateID == "")
            {
                DataRow ralvobexErrorLogRow_rm = threeColumnsErrorLog_rm.NewRow();
                ralvobexErrorLogRow_rm[IxteZa.Reporting.globErrorCol] = "No state ID for: " + fullname;
                threeColumnsErrorLog_rm.Rows.Add(ralvobexErrorLogRow_rm);
            }
            else
            {
                // Only the length is tested: a nine-character ID such as 123456789 is reported as
                // invalid, and a 10-character ID passes whatever its content.
                if(stateID.Length != 10) {
                    DataRow ralvobexErrorLogRow_rm = threeColumnsErrorLog_rm.NewRow();
                    ralvobexErrorLogRow_rm[IxteZa.Reporting.globErrorCol] = "Invalid state ID for: " + fullname;
                    threeColumnsErrorLog_rm.Rows.Add(ralvobexErrorLogRow_rm);
                }
            }
        }    // end data read

        // The success message goes into the summary table here, whereas the section and teacher
        // checks put theirs into the detail table.
        if (threeColumnsErrorLog_rm.Rows.Count == 0)
        {
            DataRow ralvobexErrorLogRow_rm = fiveColumnsErrorLog_ro.NewRow();
            ralvobexErrorLogRow_rm[IxteZa.Reporting.globErrorCol] = "All students included in state reporting have state IDs (WISE IDs).";
            fiveColumnsErrorLog_ro.Rows.Add(ralvobexErrorLogRow_rm);
        }

        rpt_summary.DataSource = fiveColumnsErrorLog_ro;
        rpt_summary.DataBind();
        // The details label is hidden when there are no problem rows, leaving only the summary
        // line.
        lbl_details.Visible = threeColumnsErrorLog_rm.Rows.Count > 0;
        rpt_details.DataSource = threeColumnsErrorLog_rm;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();
    }

    /// <summary>
    /// Checks, building by building, that every teacher on a section in use has a state staff ID;
    /// any teacher without one is listed and the teacher-ID checklist box is cleared. It ends with
    /// SetTimeLabels, so the caller's later EnableButtons call decides the calendar button's
    /// Enabled state.
    /// </summary>
    protected void MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs()
    {
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string mysqlYear = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);

        string studentsYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", mysqlYear);
        string studentScheduleYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", mysqlYear);
        string teachersYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", mysqlYear);

        string staticTableName_SysInfo_Terms = "Static_Terms";
        string staticTableName_GradingTermCrosswalk = "static_GradingTermCrosswalk";

        DataTable fiveColumnsErrorLog = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable threeColumnsErrorLog = IxteZa.Reporting.createRalvoBexErrorLogDT();

        short cntBuildings = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] a_schObjs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        a_schObjs = Lic_Specs_thread_safe.GetNuggetSpecs(mysqlYear, out cntBuildings, conn);

        for (short i = 0; i < cntBuildings; i++)
        {
            int buildingNum = Convert.ToInt16(a_schObjs[i].lic_Number);

            if (buildingNum > 0)
            {
                string courseSectionsYearByBuildingTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", mysqlYear, buildingNum);
                string coursesYearByBuildingTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", mysqlYear, buildingNum);

                // Teachers are LEFT JOINed, so a section whose teacher number has no teacher row
                // still appears with an empty Staff_StateID and is reported. The query requires a
                // non-blank ScedCode and a nonzero teacher and groups by teacher last and first
                // name, so each named teacher gives at most one row per building, and all sections
                // whose teacher row is missing collapse into one group with empty names.
                DataTable dt_courses_wisc = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        "SELECT DISTINCT c.CourseNum" +
                            ", c.UserCourseId" +
                            ", c.CourseName " +
                            ", c.CourseTermType " +
                            ", c.ScedCode AS StateCourseCode " +
                            ", c.GradingSchemeID AS GradingScheme " +
                            ", cs.SectionID " +
                            ", cs.TermCode " +
                            ", tcc.RalvoBexTermDescriptor_NE_V3" +
                            ", tc.TermCodeDescShort " +
                            ", cs.Period " +
                            ", cs.Teacher" +
                            ", cs.Room" +
                            ", cs.DeliveryModel " +
                            ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition " +
                            ", tchr.WISEid AS Staff_StateID" +
                            ", tchr.FirstName AS TchrFirstName" +
                            ", tchr.LastName AS TchrLastName" +
                            " FROM " +
                            studentScheduleYearTableName + " sg " +
                            " JOIN " + studentsYearTableName + " s ON sg.StuRefNum = s.StuRefNum " +
                            " JOIN " + courseSectionsYearByBuildingTableName + " cs ON sg.Courses = cs.CourseNum " +
                                    " AND sg.Sections = cs.SectionID " +
                            " JOIN " + coursesYearByBuildingTableName + " c ON cs.CourseNum = c.CourseNum " +
                            " LEFT JOIN " + teachersYearTableName + " tchr ON cs.Teacher = tchr.TeacherNumber " +
                            " LEFT JOIN " + staticTableName_SysInfo_Terms + " tc ON tc.TermCode = cs.TermCode " +
                            " JOIN " + staticTableName_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                            " WHERE s.DbBuildingNumber = " + buildingNum + 
                            " AND s.IsIncludeInStateReporting = 1" +
                            " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
                            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                            " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
                            " AND cs.Teacher!=0 " +
                        " GROUP BY TchrLastName, TchrFirstName " +
                        " ORDER BY cs.Teacher,c.CourseNum;", conn);

                for (int j = 0; j < dt_courses_wisc.Rows.Count; j++)
                {
                    string staff_id = dt_courses_wisc.Rows[j]["Staff_StateID"].ToString().Trim();
                    // An empty ID and the text 0 are both treated as missing.
                    if (staff_id == "" || staff_id == "0")
                    {
                        string FN = dt_courses_wisc.Rows[j]["TchrFirstName"].ToString().Trim();
                        string LN = dt_courses_wisc.Rows[j]["TchrLastName"].ToString().Trim();

                        string TN = dt_courses_wisc.Rows[j]["Teacher"].ToString();
                        string CN = dt_courses_wisc.Rows[j]["CourseNum"].ToString();
                        // From start year 2020 the course is shown by UserCourseId; the section
                        // check switches the same way only from 2021.
                        if(currentStartYear >= 2020)
                        {
                            CN = dt_courses_wisc.Rows[j]["UserCourseId"].ToString();
                        }
                        string CourseName = dt_courses_wisc.Rows[j]["CourseName"].ToString();

                        DataRow ralvobexErrorLogRow_rm = threeColumnsErrorLog.NewRow();
                        ralvobexErrorLogRow_rm["ERROR"] = "No WISEid for Teacher Number: " + TN + "  " + LN + ", " + FN + "  Course: " + CN + " " + CourseName;
                        threeColumnsErrorLog.Rows.Add(ralvobexErrorLogRow_rm);
                    }
                }    // end loop thru courses
            }
        }    // end loop thru buildings

        // Same outcome pattern as the section check: confirmation in the details, or a heading in
        // the summary plus a cleared checkbox.
        if (threeColumnsErrorLog.Rows.Count == 0)
        {
            DataRow ralvobexErrorLogRow_rm = threeColumnsErrorLog.NewRow();
            ralvobexErrorLogRow_rm["ERROR"] = "All teachers assigned to course sections in use have WISEids.";
            threeColumnsErrorLog.Rows.Add(ralvobexErrorLogRow_rm);
        }
        else
        {
            DataRow ralvobexErrorLogRow_rm0 = fiveColumnsErrorLog.NewRow();
            ralvobexErrorLogRow_rm0["ERROR"] = "All teachers assigned to course sections in use must have a WISEid.";
            fiveColumnsErrorLog.Rows.Add(ralvobexErrorLogRow_rm0);

            cb_RalvoBex_prep_teacher_state_ids.Checked = false;
        }

        rpt_summary.DataSource = fiveColumnsErrorLog;
        rpt_summary.DataBind();
        rpt_details.DataSource = threeColumnsErrorLog;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents();         // refresh
        SetTimeLabels();
    }

    /// <summary>
    /// On every request it registers the action buttons, checkboxes and summary buttons for full
    /// postbacks; on the first request only, it checks certification and privilege, loads
    /// preferences, reads the integration row, and sets up panels, buttons, labels and tabs in a
    /// fixed order.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered controls cause a full postback rather than a partial update of their update
        // panel; the PDF button needs this for its file download.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_descriptors);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_local_education_agencies);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_schools);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_update_career_pathway_types);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_update_cte_iac_codes);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_courses);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_update_all_community_providers);

        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_calendar6);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_locations6);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_class_periods6);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_grading_periods6);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_calendar_dates7);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_sessions7);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_course_offerings10);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_sections11);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_staff_ed_org_contact_associations20);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_staff_school_associations20);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_staff_section_associations20);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_parents);
        scriptManager.RegisterPostBackControl(btn_RalvoBex_send_student_parent_associations);

        scriptManager.RegisterPostBackControl(cb_RalvoBex_prep_district_day_names);
        scriptManager.RegisterPostBackControl(cb_RalvoBex_prep_calendar_dates);
        scriptManager.RegisterPostBackControl(cb_RalvoBex_prep_student_state_ids);
        scriptManager.RegisterPostBackControl(cb_RalvoBex_prep_student_private_choice_checked);
        scriptManager.RegisterPostBackControl(cb_RalvoBex_prep_teacher_state_ids);
        scriptManager.RegisterPostBackControl(cb_RalvoBex_prep_section_teacher_and_room);
        scriptManager.RegisterPostBackControl(cb_RalvoBex_prep_edit_school_data);

        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_summary_print_pdf);

        // Everything below runs only on the first request; later postbacks keep control state
        // through view state.
        if (!this.IsPostBack)
        {
            short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // An uncertified year shows the pre-certification panel instead of the main one, but
            // the rest of the setup still runs.
            bool isWisconsinCert = DalmeVia.Certification.IsWisconsinCertified(currentStartYear);
            pnl_RalvoBex_precertification.Visible = !isWisconsinCert;
            pnl_main.Visible = isWisconsinCert;

            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The partial-postback timeout comes from a preference, 900 seconds by default.
            int tmeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", conn));
            scriptManager.AsyncPostBackTimeout = tmeout;


            // Users without privilege 7 are redirected; the single-argument Response.Redirect ends
            // the response, so the rest of the setup does not run for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(7))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Checklist boxes must be loaded before EnableButtons reads them.
            Load_RalvoBex_Prefs();
            EnableButtons();

            string mysqlYearStr = String.Format("{0:00}{1:00}", currentStartYear % 100, (currentStartYear + 1) % 100);
            string integrationsYearTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", mysqlYearStr);

            // Same integration query as EnableButtons; here its values decide which panel is
            // shown.
            DataTable dt_integrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + integrationsYearTableName + " WHERE IsEnabled=1 AND VendorID=" + Convert.ToInt32(ralvobex_wi.eiVendorsEnum.RalvoBex).ToString() + ";", conn);

            string OauthUrl = "";
            string ApiUrl = "";
            string ClientKey = "";
            string ClientSecret = "";
            string profile = "";

            if (dt_integrations.Rows.Count > 0)
            {
                ApiUrl = dt_integrations.Rows[0]["ApiUrl"].ToString();
                OauthUrl = dt_integrations.Rows[0]["OauthUrl"].ToString();
                ClientKey = dt_integrations.Rows[0]["ClientKey"].ToString();
                ClientSecret = dt_integrations.Rows[0]["ClientSecret"].ToString();
                profile = dt_integrations.Rows[0]["Profile"].ToString();
            }

            // Here a blank profile also counts as unconfigured, while EnableButtons looks only at
            // the four credential fields.
            if (ApiUrl == "" || OauthUrl == "" || ClientKey == "" || ClientSecret == "" || profile == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;

                // Stored for the sessions send handler, which reads the profile from this field.
                hdn_profile.Value = profile;

                lbl_RalvoBex_send_locations.Visible = currentStartYear >= 2019;
                lbl_RalvoBex_send_class_periods.Visible = currentStartYear >= 2019;

                // Run again before EnableDisablePageItems, so that method's Visible choices
                // override the ones EnableButtons made for the controls both set.
                EnableButtons();

                lbl_info1.Text = "The following tables typically require updating from " + ralvobex_wi.stateDepartmentOfEducationAbbreviation + " at the start of the school year ";

                LoadRalvoBexEvents();

                EnableDisablePageItems(profile);

                // The career pathway row is hidden from start year 2026 on.
                ph_RalvoBex_update_career_pathway_types.Visible = !(currentStartYear >= 2026);


                // Runs after EnableButtons, so on first load the calendar button's Enabled state
                // comes from the building settings check.
                SetTimeLabels();

                // These Enabled values are set after EnableDisablePageItems, so the General tab
                // ends up enabled here, and the Parents tab starts disabled whatever the profile.
                tb_pnl_checklist.Enabled = true;
                tb_pnl_tables.Enabled = true;
                tb_pnl_general.Enabled = true;
                tb_pnl_students.Enabled = true;
                tb_pnl_parents.Enabled = false;

            }

            // Checklist text for the school-data box depends on the profile; any other profile
            // keeps the markup text.
            if(profile == "Choice")
            {
                cb_RalvoBex_prep_edit_school_data.Text = "Accountability Third Friday in September Date is set on Edit - Edit School Data.";
            }
            else if (profile == "Public")
            {
                cb_RalvoBex_prep_edit_school_data.Text = "Accountability, Membership and October 1 Child Count Dates are set on Edit - Edit School Data.";
            }

        }
    }

    /// <summary>
    /// Shows the resource-type, JSON-sent and time-stamp columns only in Detail mode. Every bound
    /// item, including a header or footer if the repeater has them, must contain controls with
    /// these IDs, because FindControl returns null otherwise and setting Visible would throw.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }

    /// <summary>
    /// Writes all seven checklist boxes as the text true or false under start year + 1, with the
    /// user name and current time, using the same keys Load_RalvoBex_Prefs reads. Every box is
    /// written on each call, not only the one that changed.
    /// </summary>
    protected void Save_RalvoBex_Prefs()
    {
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        string username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        DateTime now = DateTime.Now;
        // DateTime.Now is turned into text with the server culture and then reformatted for MySQL
        // by the helper.
        string sqlFmtDLU = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(now.ToString());

        short sj = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Same year + 1 key as Load_RalvoBex_Prefs, so 2024 saves under 2025.
        int customStartYear = Convert.ToInt32(sj) + 1;

        string txt = cb_RalvoBex_prep_district_day_names.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(customStartYear, -1, "RalvoBex_StartYrPrepDayNames", txt, username, sqlFmtDLU, conn);

        txt = cb_RalvoBex_prep_calendar_dates.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(customStartYear, -1, "RalvoBex_StartYrPrepCalendarDates", txt, username, sqlFmtDLU, conn);

        txt = cb_RalvoBex_prep_student_state_ids.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(customStartYear, -1, "RalvoBex_StartYrPrepStudentIds", txt, username, sqlFmtDLU, conn);

        txt = cb_RalvoBex_prep_student_private_choice_checked.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(customStartYear, -1, "RalvoBex_StartYrPrepStudentPrivateChoice", txt, username, sqlFmtDLU, conn);

        txt = cb_RalvoBex_prep_teacher_state_ids.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(customStartYear, -1, "RalvoBex_StartYrPrepTeacherIds", txt, username, sqlFmtDLU, conn);

        txt = cb_RalvoBex_prep_section_teacher_and_room.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(customStartYear, -1, "RalvoBex_StartYrPrepTeacherRoom", txt, username, sqlFmtDLU, conn);

        txt = cb_RalvoBex_prep_edit_school_data.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(customStartYear, -1, "RalvoBex_StartYrPrepSchoolData", txt, username, sqlFmtDLU, conn);
    }

    /// <summary>
    /// Sets the calendar send button from building settings: it is enabled only when at least one
    /// building has the student school attendance setting turned on for this spring year, and shown
    /// only from start year 2024. It overrides what EnableButtons set.
    /// </summary>
    protected void CalendarRelatedButtonEnablingAndNotes()
    {
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // CALENDAR BUTTON STUFF
        string startingYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        short currentStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string buildingsYearTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", startingYear);
        // Same characters 2 and 3 trace as LoadRalvoBexEvents: 2425 gives the spring year 2025.
        string expStartYear = "20" + startingYear.Substring(2, 2);

        string bsLookUp = "building_settings";
        // The attendance setting is matched in the LEFT JOIN and the value is tested in WHERE with
        // a default of 0, so buildings without a setting row are excluded just like those set to
        // 0.
        DataTable dt_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT b.BuildingNumber" +
                    ", IFNULL( b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber" +
                    ", b.CalendarCodeSuffix" +
                    ", b.IsPrivateSchool " +
                    " FROM " + buildingsYearTablename + " b " +
                    " LEFT JOIN " + bsLookUp + " bs ON b.DbBuildingNumber = bs.DbBuildingNumber " +
                    " AND YearAsOfSpring = " + expStartYear +
                    " AND SettingName = 'RalvoBex_Building_StudentSchoolAttendance'" +
                " WHERE IFNULL(bs.Value, '0') = '1'", conn);

        // With no qualifying building the button is disabled and the timestamp text SetTimeLabels
        // just wrote is replaced with a note.
        btn_RalvoBex_send_calendar6.Enabled = dt_buildings.Rows.Count > 0;
        if (dt_buildings.Rows.Count == 0)
        {
            lbl_RalvoBex_send_calendar_timestamp.Text = "Not necessary unless sending Negative Daily Attendance.";
        }

        // Visible only from start year 2024, whatever the building result.
        btn_RalvoBex_send_calendar6.Visible = currentStartYear >= 2024;
        lbl_RalvoBex_send_calendar_timestamp.Visible = currentStartYear >= 2024;
    }

    /// <summary>
    /// Each label shows the timestamp stored under its own control ID and the session start year,
    /// so renaming a label's ID in the markup makes it read a different stored value. It then
    /// applies the calendar rules and refreshes the export-info panel.
    /// </summary>
    protected void SetTimeLabels()
    {
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The year key is the session start year itself, not year + 1 as the checklist preferences
        // use.
        int cusStRefNo = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        lbl_RalvoBex_update_all_descriptors_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_update_all_descriptors_timestamp.ID, conn);
        lbl_RalvoBex_update_all_courses_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_update_all_courses_timestamp.ID, conn);
        lbl_RalvoBex_update_all_community_providers_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_update_all_community_providers_timestamp.ID, conn);
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_update_all_local_education_agencies_timestamp.ID, conn);
        lbl_RalvoBex_update_all_schools_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_update_all_schools_timestamp.ID, conn);
        lbl_RalvoBex_send_calendar_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_calendar_timestamp.ID, conn);
        lbl_RalvoBex_send_calendar_dates_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_calendar_dates_timestamp.ID, conn);
        // From 2019 the calendar-dates button is disabled and its note label is shown, so the last
        // timestamp is also put on that label's tooltip.
        if (cusStRefNo >= 2019)
        {
            lbl_RalvoBex_send_calendar_dates.ToolTip = lbl_RalvoBex_send_calendar_dates_timestamp.Text;
        }

        lbl_RalvoBex_update_career_pathway_types_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_update_career_pathway_types_timestamp.ID, conn);
        lbl_RalvoBex_update_cte_iac_codes_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_update_cte_iac_codes_timestamp.ID, conn);
        lbl_RalvoBex_send_parents_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_parents_timestamp.ID, conn);
        lbl_RalvoBex_send_student_parent_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_student_parent_associations_timestamp.ID, conn);
        lbl_RalvoBex_send_class_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_class_periods_timestamp.ID, conn);
        lbl_RalvoBex_send_course_offerings_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_course_offerings_timestamp.ID, conn);
        lbl_RalvoBex_send_grading_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_grading_periods_timestamp.ID, conn);
        lbl_RalvoBex_send_locations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_locations_timestamp.ID, conn);
        lbl_RalvoBex_send_sections_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_sections_timestamp.ID, conn);
        lbl_RalvoBex_send_sessions_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_sessions_timestamp.ID, conn);
        lbl_RalvoBex_send_staff_section_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_staff_section_associations_timestamp.ID, conn);
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.ID, conn);
        lbl_RalvoBex_send_staff_school_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_RalvoBex_send_staff_school_associations_timestamp.ID, conn);
        lbl_Ralvobex_delete_all_data_timestamp.Text = ralvobex_zenretix.GetTimeStamp(cusStRefNo, lbl_Ralvobex_delete_all_data_timestamp.ID, conn);

        // Must come after the timestamps are written, because it may replace the calendar label's
        // text with a note.
        CalendarRelatedButtonEnablingAndNotes();

        update_panel_export_info.Update();
    }
}
