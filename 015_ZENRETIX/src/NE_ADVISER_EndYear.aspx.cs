/*
 * Runs the end-of-year state reporting page. Most send and update buttons follow one path: open a
 * MySQL connection, turn the session year into a four-character year string, obtain an API
 * configuration, call one ralvobex_ne routine that fills a detail DataTable, and log the event
 * through PrinoTec. IxteZa.Reporting then turns the detail into summary rows and a DataSet, which
 * is kept in ViewState for the later print postback. Checklist checkbox states are written by
 * Save_RalvoBex_Prefs and read back by Load_RalvoBex_Prefs. EnableButtons combines those states
 * with the stored integration settings to decide which buttons can be clicked. Three checks scan
 * local tables for missing contacts, teachers, rooms or state IDs, and clear their checkbox when
 * anything is found.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using ZENRETIXApplicationTypes;
using MySql.Data.MySqlClient;
using AjaxControlToolkit;
using System.IO;
using System.Collections.Generic;
using Ionic.Zip;
using System.Linq;
using System.Web;

using MelbeLix.Sdk.Model;
using MelbeLix.Common;
using DormeRel.Sdk.Model;
using MelbeLix.Sdk.Client;
using HtmlAgilityPack;
using ZENRETIXShared;
using static GalmeNia.ADVISER;
using static GalmeNia.ADVISER_Tables;

/// <summary>
/// Setup happens only on the first GET, inside Page_Load's IsPostBack branch. Later button and
/// checkbox postbacks reuse the panel, checkbox and hidden-field state that the page carries across
/// requests, plus ds_pdfData in ViewState. So any new control that needs its initial state computed
/// must be set in that first-load block, or by EnableButtons, which several postback handlers
/// rerun.
/// </summary>
public class NE_ADVISER_EndYear : System.Web.UI.Page
{
    /// <summary>
    /// Holds the report detail level that Load_RalvoBex_Prefs reads from the year-0 preference,
    /// with "Summary" as the default. The print handler recognises "Detail", "Summary" and
    /// "OnlyJSON". Every ProcessDetailTableForReporting call here receives this value, and the
    /// message repeater shows its extra columns only when it is "Detail".
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    /// <summary>
    /// Carries a step prefix such as "Send_Calendar_" across postbacks in a hidden field. The print
    /// handler appends it to "ADVISER_End_Year_" to name the exported file, and the cancel handler
    /// resets it to an empty string.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_buttonClicked;
    protected progress Progress;
    protected System.Web.UI.WebControls.Panel pnl_RalvoBex_precertification;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_settings;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;
    protected System.Web.UI.WebControls.Panel pnl_controls;
    protected System.Web.UI.UpdatePanel update_panel_export_info;
    protected System.Web.UI.WebControls.Label Label1;
    protected AjaxControlToolkit.TabContainer tb_RalvoBex_end_year;
    protected AjaxControlToolkit.TabPanel tb_pnl_checklist;
    protected System.Web.UI.WebControls.Panel pnl_checklist;
    protected System.Web.UI.UpdatePanel update_panel_checklist;
    protected System.Web.UI.WebControls.CheckBox cb_RalvoBex_prep_students;
    protected System.Web.UI.WebControls.CheckBox cb_RalvoBex_prep_student_lunch_status;
    protected System.Web.UI.WebControls.CheckBox cb_RalvoBex_prep_district_day_names;
    protected System.Web.UI.WebControls.CheckBox cb_RalvoBex_prep_calendar_dates;
    protected System.Web.UI.WebControls.CheckBox cb_RalvoBex_prep_section_teacher_and_room;
    protected System.Web.UI.WebControls.CheckBox cb_RalvoBex_prep_teacher_nde_state_ids;
    protected System.Web.UI.WebControls.CheckBox cb_RalvoBex_prep_schedules_complete;
    protected System.Web.UI.WebControls.CheckBox cb_checklist_mass_change_fields;
    protected System.Web.UI.WebControls.CheckBox cb_checklist_manual_edit_seniors;
    protected System.Web.UI.WebControls.CheckBox cb_checklist_mass_exit_students;
    protected System.Web.UI.WebControls.CheckBox cb_checklist_graduates_not_regular_diploma;
    protected AjaxControlToolkit.TabPanel tb_pnl_tables;
    protected System.Web.UI.WebControls.Panel pnl_tables;
    protected System.Web.UI.UpdatePanel update_panel_tables;
    protected System.Web.UI.WebControls.Label lbl_info1;
    protected System.Web.UI.WebControls.Label lbl_inf2;
    protected System.Web.UI.WebControls.Label Label2;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_update_all_descriptors;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_update_all_descriptors_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_update_all_local_education_agencies;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_update_all_local_education_agencies_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_update_all_schools;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_update_all_schools_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_update_all_courses;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_update_all_courses_timestamp;
    protected System.Web.UI.WebControls.PlaceHolder ph_learning_modalities;
    protected System.Web.UI.WebControls.Button btn_create_default_learning_modalities;
    protected System.Web.UI.WebControls.Label lbl_create_default_learning_modalities_timestamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_general;
    protected System.Web.UI.WebControls.Panel pnl_general;
    protected System.Web.UI.UpdatePanel update_panel_general;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_locations6;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_locations_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_class_periods6;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_class_periods_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_calendar6;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_calendar_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_grading_periods6;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_grading_periods_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_calendar_dates7;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_calendar_dates_timestamp;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_calendar_dates;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_sessions7;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_sessions_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_course_offerings10;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_course_offerings_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_sections11;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_sections_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_staff_ed_org_assignment_associations19;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_staff_ed_org_contact_associations20;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_staff_ed_org_contact_associations;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_staff_school_associations20;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_staff_school_associations_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_staff_section_associations20;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_staff_section_associations_timestamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_students;
    protected System.Web.UI.WebControls.Panel pnl_students;
    protected System.Web.UI.UpdatePanel update_panel_students;
    protected System.Web.UI.WebControls.Label lbl_update_grade;
    protected AjaxControlToolkit.TabPanel tb_pnl_cohorts;
    protected System.Web.UI.WebControls.Panel pnl_cohorts;
    protected System.Web.UI.UpdatePanel update_panel_cohorts;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_cohorts;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_cohorts_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_staff_cohort_associations;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_staff_cohort_associations_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_student_cohort_associations;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_student_cohort_associations_timestamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_post_graduate;
    protected System.Web.UI.WebControls.Panel pnl_post_graduate;
    protected System.Web.UI.UpdatePanel update_panel_post_graduate;
    protected System.Web.UI.WebControls.CheckBox cb_adviser_set_post_grad_data_elements;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_post_graduate_activities;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_post_graduate_activities_timestamp;
    protected AjaxControlToolkit.TabPanel tb_panel_crdc;
    protected System.Web.UI.WebControls.Panel pnl_crdc;
    protected System.Web.UI.UpdatePanel update_panel_crdc;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_schools_crdc;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_schools_crdc_timestamp;
    protected System.Web.UI.UpdatePanel update_pnl_ralvobex_events;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_events;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_events;
    protected System.Web.UI.WebControls.Repeater rpt_ralvobex_events;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Label lbl_reloadmessage;
    protected Telerik.Web.UI.RadProgressBar rpb_progress;
    protected Telerik.Web.UI.RadProgressBar rpb_progress2;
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
    protected System.Web.UI.WebControls.LinkButton lb_details;

    /// <summary>
    /// Lives in ViewState so the DataSet built by a send or update survives until the separate
    /// print postback. It is serialized into the page on every response while it is set, so a large
    /// detail set makes every round trip heavier until cancel sets it back to null. A null value,
    /// or a DataSet with no tables, makes the print handler show its no-data alert.
    /// </summary>
    private DataSet ds_pdfData
    {
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }
        set
        {
            ViewState["ds_pdfData"] = value;
        }
    }

    /// <summary>
    /// Shape returned by the GetProgress page method: two progress counters and a message copied
    /// from the background worker held in session, so client script can poll them during a long
    /// run.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public int progress2;
        public string progressmsg;
    }

    /// <summary>
    /// Static page method, so it runs without a page instance and cannot reach this page's controls
    /// or ViewState. Its only link to a running job is the session entry named in the body.
    /// </summary>
    [System.Web.Services.WebMethod()]
    public static DoubleProgress GetProgress()
    {
        // Reads the background worker kept in session under "RalvoBexWorkerThread". If no worker has
        // been stored, the cast gives null and the next line throws, so clients should poll only
        // while a worker exists.
        GarlaVik.BackgroundWorker_DoubleProgress thread = (GarlaVik.BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["RalvoBexWorkerThread"];
        return new DoubleProgress { progress = thread.Progress, progressmsg = thread.ProgressMsg, progress2 = thread.Progress2 };
    }

    /// <summary>
    /// Returns from the summary view to the tabbed controls. It drops the print DataSet and the
    /// step prefix, so a print after cancel finds no data. It then rebinds the event list so events
    /// logged by the step just viewed appear without a fresh page load.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;

        ds_pdfData = null;

        hdn_buttonClicked.Value = "";

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Year string example: a session year of 2024 gives 24 and 25, formatted "2425". A year of
        // 2099 gives "9900" because of the modulo. A missing session value converts to 0 and
        // yields "0001". Every handler below builds the string the same way, and the ralvobex and
        // reporting calls receive this form, not the four-digit year.
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);

        // The condition is always true, so no tagline filter narrows the events. Page 0 with a
        // size of 1000 matches what Page_Load passes, keeping the list the same after cancel as on
        // first load.
        string taglineCond = " 1=1 ";
        int pageNum = 0;
        int pageSize = 1000;

        DataTable dtEvents = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, schoolYear, taglineCond, pageNum, pageSize);
        rpt_ralvobex_events.DataSource = dtEvents;
        rpt_ralvobex_events.DataBind();

        update_panel_export_info.Update();
    }

    /// <summary>
    /// Despite its name, this handler runs the course refresh from the state service, the same work
    /// as btn_RalvoBex_update_all_courses_Click. The difference is that it always processes the detail
    /// for the 2025-and-later branch with the "Send" direction.
    /// </summary>
    protected void btn_checklist_mass_exit_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        // The user name is read from the session user object. If that object is missing, the cast
        // leaves null and this line throws before any API or database work starts.
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string progressMessage = "";
        int recordsExported = 0;
        // The prefix is set before the configuration check, so it changes even when the handler
        // returns early. In that case ds_pdfData still holds whatever the previous step stored.
        hdn_buttonClicked.Value = "Checklist_Mass_Exit_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            // The script text carries its own script tags, which is why the last argument,
            // addScriptTags, is false. The "NoAuth" key is shared by every handler, which is
            // harmless because only one handler runs per postback.
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // Summary and detail share the error-log schema from createRalvoBexErrorLogDT. Both
        // repeaters therefore bind the same columns, and detail tables from separate steps can be
        // merged, as the contact-association handler does.
        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        // progressMessage and recordsExported are passed by ref so the update routine can write
        // progress text and a record count. Nothing later in this handler reads them back.
        progressMessage = "Checklist_Mass_Exit: Gathering Descriptors.";
        // The descriptor cache is loaded once per click and passed by ref to the course update, so
        // the routine works from, and may replace, this one table instead of querying descriptors
        // per course.
        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        // Seeds the summary with a title row before any detail exists. Every addLineToSummary call
        // on this page passes true as the last argument.
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref dtSummary, true);
        // The year test uses the raw four-digit session year, not the "2526"-style string. For
        // example, 2025 takes UpdateAllCourses, while 2024 and earlier take UpdateAllCourses_v6.
        // Both branches log the same event name.
        if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) >= 2025)
        {
            ralvobex_ne.UpdateAllCourses(myConnection, schoolYear, ralvobexConfig, ref tableDescriptors, ref dtDetail, ref progressMessage, ref recordsExported);

            // record the event
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "RalvoBexCoursesTableFromAPI", false, tagline, schoolYear, dtDetail);

            // Only this branch turns the detail into report rows and print data. In the
            // earlier-year branch logDataDS stays an empty DataSet, so the summary keeps just its
            // title row and a later print shows the no-data alert.
            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                             ref dtSummary, ref logDataDS, schoolYear, "Send");
        }
        else
        {
            ralvobex_ne.UpdateAllCourses_v6(myConnection, schoolYear, ralvobexConfig, ref tableDescriptors, ref dtDetail, ref progressMessage, ref recordsExported);

            // record the event
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "RalvoBexCoursesTableFromAPI", false, tagline, schoolYear, dtDetail);
        }

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        // Shows the HTML print button instead of the PDF one. Page_Load sets PDF visible and HTML
        // hidden on every request, and it runs before click handlers, so this choice holds only
        // for the response built here.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        // Swaps the tab controls for the summary panel. The cancel handler is the way back, and it
        // also clears the stored print data.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        // Rereads every timestamp label after the run, so the labels show any time stored while
        // the step ran.
        SetTimeLabels();
    }

    /// <summary>
    /// Creates default learning modality rows for the year. It needs no API configuration and logs
    /// no event, but still reports the detail with the "Send" direction. Its print uses the HTML
    /// button.
    /// </summary>
    protected void btn_create_default_learning_modalities_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);

        hdn_buttonClicked.Value = "Create_Learning_Modalities_";

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("Create Learning Modalities", ref dtSummary, true);
        // Fills dtDetail by ref with the outcome rows. Those rows are the only input to the report
        // built next.
        ralvobex_ne.create_default_learning_modalities(myConnection, schoolYear, ref dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every calendar for the year. The descriptor cache is loaded only after the
    /// configuration check passes, so an authorization failure skips that query.
    /// </summary>
    protected void btn_RalvoBex_send_calendar_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string progressMessage = "Send All Calendars: ";
        int recordsExported = 0;
        hdn_buttonClicked.Value = "Send_Calendar_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        // The title comes from ralvobex_ne.stateDataSystemBrandname rather than the fixed
        // "ADVISER" text most other handlers use, so a change to that name changes this report's
        // title too.
        IxteZa.Reporting.addLineToSummary(ralvobex_ne.stateDataSystemBrandname + " Send - Calendar", ref dtSummary, true);
        // Calendars are the one send here that takes both the descriptor cache and the progress
        // and record-count refs. The leading "Send All Calendars: " text is the starting progress
        // message.
        ralvobex_ne.SendAllCalendars(myConnection, ref tableDescriptors, schoolYear, ralvobexConfig, ref dtDetail, ref progressMessage, ref recordsExported);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Calendar", false, tagline, schoolYear, dtDetail);

        // Runs after the event is logged, so the logged event sees the detail exactly as the send
        // left it. This call then takes the detail by ref and fills both the summary and logDataDS
        // for printing.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_calendar_dates_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Sends class periods. It uses no descriptor cache and no progress refs, so the only output is
    /// the detail table filled by ref.
    /// </summary>
    protected void btn_RalvoBex_send_class_periods_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Class_Periods_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Class Periods", ref dtSummary, true);
        ralvobex_ne.SendAllClassPeriods(myConnection, schoolYear, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "ClassPeriods", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends cohorts. Unlike most send handlers, it saves the checklist preferences first and
    /// passes the user name to the send routine along with the configuration.
    /// </summary>
    protected void btn_RalvoBex_send_cohorts_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Cohorts_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        //save local prefs
        Save_RalvoBex_Prefs();

        // Preferences are saved just before this, after the configuration check, so an
        // authorization failure leaves the stored checkbox states untouched.
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Cohorts", ref dtSummary, true);
        ralvobex_ne.SendAllCohorts(myConnection, schoolYear, tagline, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Cohorts", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all course offerings. This step logs through LogRalvoBexAllCoursesEvent, which takes the
    /// detail table by ref, so that call may change the rows that are reported next.
    /// </summary>
    protected void btn_RalvoBex_send_course_offerings_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string progressMessage = "Send All Course Offerings: ";
        int recordsExported = 0;
        hdn_buttonClicked.Value = "Send_Course_Offerings_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);

            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Course Offerings", ref dtSummary, true);
        // The course offering send gets the progress and record-count refs. The event is then
        // logged through the all-courses logger rather than LogRalvoBexEvent.
        ralvobex_ne.SendAllCourseOfferings(myConnection, schoolYear, ralvobexConfig, ref dtDetail, ref progressMessage, ref recordsExported);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexAllCoursesEvent(myConnection, "UPDATE", "CourseOfferings", false, tagline, schoolYear, ref dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends grading periods. The descriptor cache is loaded after the configuration check and
    /// passed by ref, the same way the calendar send uses it.
    /// </summary>
    protected void btn_RalvoBex_send_grading_periods_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Grading_Periods_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Grading Periods", ref dtSummary, true);
        ralvobex_ne.SendAllGradingPeriods(myConnection, ref tableDescriptors, schoolYear, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "GradingPeriods", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends locations with only the connection, year string and configuration. Any failure rows
    /// land in the detail table that is logged and reported below.
    /// </summary>
    protected void btn_RalvoBex_send_locations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Locations_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Locations", ref dtSummary, true);
        ralvobex_ne.SendAllLocations(myConnection, schoolYear, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Locations", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_post_graduate_activities_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The four-digit year is kept as a short for UpdateTimeStamp further down, which keys
        // timestamps by that year rather than by the four-character string.
        short schoolYearNum = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Post_Graduate_Activities_";

        //setup the authorizationToken object

        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        // The descriptor cache was loaded just above, before this check, so it is queried even
        // when no configuration can be obtained.
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Post Graduate Activities", ref dtSummary, true);
        // Post-graduate activities are sent with the descriptor cache by ref. EnableButtons
        // enables this button only when the post-graduate checkbox is checked as well as the
        // regular checklist.
        ralvobex_ne.SendAllPostGraduateActivities(myConnection, ref tableDescriptors, schoolYear, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "PostGraduateActivities", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        // Stores the run time under this label's control ID and the four-digit year.
        // SetTimeLabels, called next, reads it back by the same ID, so the label shows the new
        // time in this response. Renaming the label's ID would separate it from times stored
        // earlier. This is the one handler in this class that writes a timestamp itself.
        ralvobex_zenretix.UpdateTimeStamp(schoolYearNum, lbl_RalvoBex_send_post_graduate_activities_timestamp.ID, myConnection);
        SetTimeLabels();
    }

    /// <summary>
    /// Sends schools for the CRDC tab. It saves preferences first, passes the user name after the
    /// configuration, and logs the event under "Schools".
    /// </summary>
    protected void btn_RalvoBex_send_schools_crdc_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Schools_CRDC_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        // save local prefs
        Save_RalvoBex_Prefs();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Schools (CRDC)", ref dtSummary, true);
        // The argument order differs from the cohort sends: configuration first, then user name,
        // so a change to either signature needs care at each call.
        ralvobex_ne.SendAllSchools(myConnection, schoolYear, ralvobexConfig, tagline, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Schools", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends sections with progress and record-count refs, like course offerings, but logs through
    /// the plain LogRalvoBexEvent.
    /// </summary>
    protected void btn_RalvoBex_send_sections_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string progressMessage = "Send All Sections: ";
        int recordsExported = 0;
        hdn_buttonClicked.Value = "Send_Sections_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Sections", ref dtSummary, true);
        ralvobex_ne.SendAllSections(myConnection, schoolYear, ralvobexConfig, ref dtDetail, ref progressMessage, ref recordsExported);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "Sections", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends sessions with the descriptor cache loaded after the configuration check. It logs
    /// through a session-specific logger instead of LogRalvoBexEvent.
    /// </summary>
    protected void btn_RalvoBex_send_sessions_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Sessions_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Sessions", ref dtSummary, true);
        ralvobex_ne.SendAllSessions(myConnection, ref tableDescriptors, schoolYear, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexSessionEvent(myConnection, "UPDATE", "Sessions", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends staff cohort associations. Preferences are saved first, as in the other cohort
    /// handlers. The summary title reads "Update" although the report direction is "Send".
    /// </summary>
    protected void btn_RalvoBex_send_staff_cohort_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Staff_Cohort_Associations_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        // save local prefs
        Save_RalvoBex_Prefs();

        IxteZa.Reporting.addLineToSummary("ADVISER Update - Staff Cohort Associations", ref dtSummary, true);
        ralvobex_ne.SendAllStaffCohortAssociations(myConnection, schoolYear, tagline, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffCohortAssociations", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Removes staff education organization assignment associations from the remote service, then
    /// sends them again from local data.
    /// </summary>
    protected void btn_RalvoBex_send_staff_ed_org_assignment_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Assignment_Associations_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff Education Organization Assignment Associations", ref dtSummary, true);
        //First delete uploaded records from RalvoBex.
        ralvobex_ne.DeleteAllStaffEducationOrganizationAssignmentAssociations(ralvobexConfig, ref dtDetail);
        // The send writes into the same dtDetail that the delete used, so one logged event and one
        // report cover both operations. This delete call takes neither the connection nor the
        // year.
        ralvobex_ne.SendAllStaffEducationOrganizationAssignmentAssociations(myConnection, schoolYear, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffEdOrgAssignmentAssociations", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Replaces staff education organization contact associations: a delete, then a send. Each
    /// phase has its own detail table and its own logged event. EnableButtons shows this button
    /// only for years 2019 through 2023.
    /// </summary>
    protected void btn_RalvoBex_send_staff_ed_org_contact_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Contact_Associations_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Separate tables let the delete be logged as a "DELETE" event and the send as an "UPDATE"
        // event. The master list then collects both phases for the single report and repeater.
        DataTable dtDetailDelete = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetailSend = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetailMasterList = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary(ralvobex_ne.stateDataSystemBrandname + " Send - Staff Education Organization Contact Associations", ref dtSummary, true);
        //First delete uploaded records from RalvoBex.
        ralvobex_ne.DeleteAllStaffEducationOrganizationContactAssociations(ralvobexConfig, ref dtDetailDelete);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffEdOrgContactAssociations", false, tagline, schoolYear, dtDetailDelete);

        // The send runs even if the delete produced error rows. Nothing between the two calls
        // inspects dtDetailDelete.
        ralvobex_ne.SendAllStaffEducationOrganizationContactAssociations(myConnection, ref tableDescriptors, schoolYear, ralvobexConfig, ref dtDetailSend);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffEdOrgContactAssociations", false, tagline, schoolYear, dtDetailSend);

        // Delete results are merged in first, then send results. Both tables come from
        // createRalvoBexErrorLogDT, so their schemas match and the merge adds no new columns.
        dtDetailMasterList.Merge(dtDetailDelete);
        dtDetailMasterList.Merge(dtDetailSend);

        // The master list, not either phase table, is passed by ref here, so the summary and print
        // data cover delete and send together.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetailMasterList,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetailMasterList;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Replaces staff school associations. The descriptor cache is loaded before the configuration
    /// check, and the delete and send share one detail table.
    /// </summary>
    protected void btn_RalvoBex_send_staff_school_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Staff_School_Associations_";

        //setup the authorizationToken object

        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff School Associations", ref dtSummary, true);
        //First delete uploaded records from RalvoBex.
        ralvobex_ne.DeleteAllStaffSchoolAssociations(myConnection, schoolYear, ralvobexConfig, ref dtDetail);
        // This delete takes the connection and year, unlike the other association deletes on this
        // page. The send that follows reuses the same detail table, so its rows add to the
        // delete's rows.
        ralvobex_ne.SendAllStaffSchoolAssociations(myConnection, ref tableDescriptors, schoolYear, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffSchoolAssociations", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Replaces staff section associations. The descriptor cache is loaded only after the
    /// configuration check succeeds, and one detail table collects both the delete and the send.
    /// </summary>
    protected void btn_RalvoBex_send_staff_section_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Staff_Section_Associations_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }


        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff Section Associations", ref dtSummary, true);
        //First delete uploaded records from RalvoBex.
        ralvobex_ne.DeleteAllStaffSectionAssociations(ralvobexConfig, ref dtDetail);
        // The send takes the descriptor cache by ref, while the delete before it needs only the
        // configuration. Both write to the shared dtDetail that is logged once below.
        ralvobex_ne.SendAllStaffSectionAssociations(myConnection, ref tableDescriptors, schoolYear, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StaffSectionAssociations", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends student cohort associations after saving preferences. Like the staff variant, the
    /// summary title reads "Update" while the report direction is "Send".
    /// </summary>
    protected void btn_RalvoBex_send_student_cohort_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        hdn_buttonClicked.Value = "Send_Student_Cohort_Associations_";

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        //save local prefs
        Save_RalvoBex_Prefs();

        IxteZa.Reporting.addLineToSummary("ADVISER Update - Student Cohort Associations", ref dtSummary, true);
        ralvobex_ne.SendAllStudentCohortAssociations(myConnection, schoolYear, tagline, ralvobexConfig, ref dtDetail);

        // record the event
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "StudentCohortAssociations", false, tagline, schoolYear, dtDetail);

        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                         ref dtSummary, ref logDataDS, schoolYear, "Send");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Exports whatever the last step stored in ds_pdfData, in the form chosen by the reporting
    /// preference. It does no API work, so it depends entirely on a send or update having run
    /// earlier in the same page session.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        // The short year is cast to int for the PDF calls and passed unchanged to the JSON call.
        // This is the four-digit year, not the "2425"-style string.
        short schoolYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // A DataSet with zero tables counts as empty. That covers the earlier-year course branch,
        // which stores a fresh DataSet without ever filling it.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // hdn_buttonClicked is set by each send handler, so the file name shows which step
        // produced the report. Cancel clears it to "", and btn_RalvoBex_update_all_courses_Click never
        // sets it, so that report keeps whatever prefix was last set.
        string exportPrefix = "ADVISER_End_Year_" + hdn_buttonClicked.Value;

        // Example file names: after a calendar send with "Detail", the prefix becomes
        // "ADVISER_End_Year_Send_Calendar_" and the file is named
        // "ADVISER_End_Year_Send_Calendar_Detail_Report". With "Summary" it ends in
        // "Summary_Report".
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The district name shown on the PDF comes from the first building spec, index 0. The
            // summary and detail label texts supply the two section headings.
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                (int)schoolYear, exportPrefix + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                (int)schoolYear, exportPrefix + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            // The JSON export receives the Session object and the bare prefix, with no report
            // suffix.
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolYear, exportPrefix);
        }
        else
        {
            // Any other value, including an empty one when no preference was loaded, ends here
            // with an alert and produces no file.
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
            return;
        }
    }

    /// <summary>
    /// Pulls course data from the state service and reports it with the "Receive" direction. Unlike
    /// the checklist handler with the same year split, both branches here build report data, and
    /// the result is printed through the HTML button.
    /// </summary>
    protected void btn_RalvoBex_update_all_courses_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The year string is built before the configuration request, and that request uses it to
        // pick the year's settings.
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string progressMessage = "Update All Courses: ";
        int recordsExported = 0;

        //setup the authorizationToken object
        MelbeLix.Sdk.Client.Configuration ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);

            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        progressMessage = "Update All Courses: Gathering Descriptors.";
        DataTable tableDescriptors = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, myConnection);

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref dtSummary, true);
        // Years 2025 and later use UpdateAllCourses; earlier years use UpdateAllCourses_v6. Both
        // routines take the same arguments, so only the method name changes between branches.
        if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) >= 2025)
        {
            ralvobex_ne.UpdateAllCourses(myConnection, schoolYear, ralvobexConfig, ref tableDescriptors, ref dtDetail, ref progressMessage, ref recordsExported);

            // record the event
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "RalvoBexCoursesTableFromAPI", false, tagline, schoolYear, dtDetail);
        }
        else
        {
            ralvobex_ne.UpdateAllCourses_v6(myConnection, schoolYear, ralvobexConfig, ref tableDescriptors, ref dtDetail, ref progressMessage, ref recordsExported);

            // record the event
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "RalvoBexCoursesTableFromAPI", false, tagline, schoolYear, dtDetail);
        }

        // "Receive" marks data that came from the service. The send handlers pass "Send" in the
        // same position.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                                         ref dtSummary, ref logDataDS, schoolYear, "Receive");

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        // Course results print through the HTML button, as do the LEA and school updates.
        // Descriptors print through the PDF button.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Refreshes descriptors from the state service. A configuration is requested only when
    /// UseRalvoBexVersion3 holds for the year.
    /// </summary>
    protected void btn_RalvoBex_update_all_descriptors_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string progressMessage = "";
        int recordsExported = 0;
        // Unlike the course update, this handler sets its prefix, so a print names the file with
        // "Update_All_Descriptors_".
        hdn_buttonClicked.Value = "Update_All_Descriptors_";

        //setup the authorizationToken object

        MelbeLix.Sdk.Client.Configuration ralvobexConfig = null;

        // When the year is not on version 3, ralvobexConfig stays null and the token warning below is
        // shown, so the "Profile not set" branch further down is never reached.
        if (ralvobex_zenretix.UseRalvoBexVersion3(schoolYear))
        {
            ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }

        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Descriptors", ref dtSummary, true);
        // UseRalvoBexVersion3 is evaluated a second time here with the same year string. The
        // descriptor update, event log and report happen only inside this branch.
        if (ralvobex_zenretix.UseRalvoBexVersion3(schoolYear))
        {
            ralvobex_ne.UpdateAllDescriptors(myConnection, schoolYear, ralvobexConfig, ref dtDetail, ref progressMessage, ref recordsExported);

            // record the event
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "RalvoBexDescriptorsFromAPI", false, tagline, schoolYear, dtDetail);

            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                                             ref dtSummary, ref logDataDS, schoolYear, "Receive");
        }
        else
        {
            // The message is written to the summary table's "ERROR" column, the same column the
            // local checks use for their findings.
            DataRow drErrorLog = dtSummary.NewRow();
            drErrorLog["ERROR"] = "Profile not set.  Please select File-Administrator Options in the RalvoBex Settings to specify the profile.";
            dtSummary.Rows.Add(drErrorLog);
        }

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        // Descriptor results print as PDF, unlike the other three update buttons on the first tab,
        // which show the HTML print button.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Refreshes local education agencies from the state service, gated by UseRalvoBexVersion3 in the
    /// same way as descriptors.
    /// </summary>
    protected void btn_RalvoBex_update_all_local_education_agencies_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string progressMessage = "Update All Local Education Agencies: ";
        int recordsExported = 0;
        // Sets the prefix and progress text for the LEA update before the version-3 gate decides
        // whether a configuration is requested.
        hdn_buttonClicked.Value = "Update_All_Local_Education_Agencies_";

        MelbeLix.Sdk.Client.Configuration ralvobexConfig = null;

        if (ralvobex_zenretix.UseRalvoBexVersion3(schoolYear))
        {
            ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }

        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All LEAs", ref dtSummary, true);
        // There is no else branch here. When the gate fails the handler has already returned at
        // the configuration check, so the code below always follows a completed LEA update.
        if (ralvobex_zenretix.UseRalvoBexVersion3(schoolYear))
        {
            ralvobex_ne.UpdateAllLocalEducationAgencies(myConnection, schoolYear, ralvobexConfig, ref dtDetail, ref progressMessage, ref recordsExported);

            // record the event
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "LEAsTableFromAPI", false, tagline, schoolYear, dtDetail);

            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                                             ref dtSummary, ref logDataDS, schoolYear, "Receive");
        }


        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        // LEA results use the HTML print button, matching the course and school updates.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Refreshes schools from the state service, gated by UseRalvoBexVersion3 in the same way as
    /// descriptors.
    /// </summary>
    protected void btn_RalvoBex_update_all_schools_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string schoolYear = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        string progressMessage = "Update All Schools: ";
        int recordsExported = 0;
        // Same flow as the LEA update, keyed on schools. The prefix is set before the gate, so an
        // early return still changes it.
        hdn_buttonClicked.Value = "Update_All_Schools_";

        MelbeLix.Sdk.Client.Configuration ralvobexConfig = null;
        if (ralvobex_zenretix.UseRalvoBexVersion3(schoolYear))
        {
            ralvobexConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, schoolYear, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }

        if (ralvobexConfig == null)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable dtSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dtDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataSet logDataDS = new DataSet();

        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Schools", ref dtSummary, true);
        // The update, its event and the report data come only from this branch. The summary
        // otherwise keeps just its title row.
        if (ralvobex_zenretix.UseRalvoBexVersion3(schoolYear))
        {
            ralvobex_ne.UpdateAllSchools(myConnection, schoolYear, ralvobexConfig, ref dtDetail, ref progressMessage, ref recordsExported);

            // record the event
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "UPDATE", "SchoolsTableFromAPI", false, tagline, schoolYear, dtDetail);

            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dtDetail,
                                             ref dtSummary, ref logDataDS, schoolYear, "Receive");
        }

        ds_pdfData = logDataDS;

        rpt_summary.DataSource = dtSummary;
        rpt_summary.DataBind();

        rpt_details.DataSource = dtDetail;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    protected void btn_wisedata_update_grade_bkg_Click(object sender, EventArgs e)
    {
    }

    protected void btn_wisedata_update_grade_bkg_post_Click(object sender, EventArgs e)
    {
    }

    [Obsolete]
    protected void btn_wisedata_update_grade_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Builds the read-me grid as a one-column DataTable with one row per line of text. Years
    /// before 2018 get a list of per-resource menu pages; later years get a description of working
    /// through the tabs left to right and top to bottom.
    /// </summary>
    protected void BuildDetailsList()
    {
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // The DataColumn is created twice before use. Only the second instance receives the string
        // type and the "Description" name and is added to the table.
        DataTable dtText = new DataTable();
        DataColumn dcText = new DataColumn();
        dcText = new DataColumn();
        dcText.DataType = System.Type.GetType("System.String");
        dcText.ColumnName = "Description";
        dtText.Columns.Add(dcText);

        // Rows holding an empty string act as blank spacer lines in the bound grid.
        dtText.Rows.Add(new object[] { "ADVISER Reporting in ZENRETIX" });
        dtText.Rows.Add(new object[] { "" });
        dtText.Rows.Add(new object[] { "General Notes:" });

        // Example: a session year of 2017 shows the resource-group list; 2018 and later show the
        // tab-by-tab procedure.
        if (schoolYear < 2018)
        {
            dtText.Rows.Add(new object[] { "ADVISER Reporting is broken up into several groups of resources." });
            dtText.Rows.Add(new object[] { "Each resource group will have a page in the ADVISER submenu, for example Update General, Update Student, etc." });
            dtText.Rows.Add(new object[] { "" });
            dtText.Rows.Add(new object[] { "ADVISER Resource Groups:" });
            dtText.Rows.Add(new object[] { "To update general info about your calendar, courses, and staff use Nebraska - ADVISER - Update General." });
            dtText.Rows.Add(new object[] { "To update student info use Nebraska - ADVISER Update Students." });
            dtText.Rows.Add(new object[] { "To update parent info use Nebraska - ADVISER Update Parents." });
            dtText.Rows.Add(new object[] { "To update attendance info use Nebraska - ADVISER Update Attendance." });
            dtText.Rows.Add(new object[] { "To update discipline info use Nebraska - ADVISER Update Discipline." });
            dtText.Rows.Add(new object[] { "To update programs such as 504, CTE, Title I, Homeless, and EE info use Nebraska - ADVISER Update Programs." });
            dtText.Rows.Add(new object[] { "To update transcripts info use Nebraska - ADVISER Update Transcripts." });
        }
        else
        {
            dtText.Rows.Add(new object[] { "ADVISER Reporting begins by submitting batches of information by using the buttons on this page in the various tabs." });
            dtText.Rows.Add(new object[] { "The general procedure is to work your way through each tab from top to bottom, working your way through the tabs from left to right," });
            dtText.Rows.Add(new object[] { "for example, Prep tab, then General tab, etc." });
            dtText.Rows.Add(new object[] { "The Prep tab has several check boxes pertaining to preliminary steps you must take prior to submitting ADVISER data." });
            dtText.Rows.Add(new object[] { "The subsequent tabs contain buttons that allow you to submit specific batches of ADVISER data." });
        }

        gv_details.DataSource = dtText;
        gv_details.DataBind();
    }

    /// <summary>
    /// Every checkbox handler below saves the preference set, not only its own box, then reruns
    /// EnableButtons. Buttons therefore follow the new checklist state within the same postback.
    /// </summary>
    protected void cb_adviser_set_post_grad_data_elements_OnCheckChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_adviser_transcripts_bring_up_to_date_OnCheckChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_adviser_transcripts_grades_for_term_OnCheckChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_manual_edit_seniors_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_mass_change_fields_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_mass_exit_students_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_graduates_not_regular_diploma_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_calendar_dates_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_district_day_names_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_eoy_day_number_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_schedules_complete_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// The teacher-and-room check runs first, so when it clears the box, EnableButtons already sees
    /// it unchecked. Save_RalvoBex_Prefs does not write the prep boxes, so this box's state lives
    /// only in the page. Checking the box also replaces the tabs with the check's report.
    /// </summary>
    protected void cb_RalvoBex_prep_section_teacher_and_room_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllCourseSectionsInUseHaveTeacherAndRoomAssigned();

        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_student_lunch_status_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// The primary-contact check runs before the save and the button refresh, for the same reason
    /// as the teacher-and-room box: a failed check clears this box first.
    /// </summary>
    protected void cb_RalvoBex_prep_students_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllStudentsHavePrimaryContacts();

        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// The state-ID check runs first. It can clear this box, and it replaces the tabs with its own
    /// report.
    /// </summary>
    protected void cb_RalvoBex_prep_teacher_nde_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs();

        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// The dropdown handlers only re-save the checkbox preferences. They do not rerun
    /// EnableButtons, so button states stay as they were after a dropdown change.
    /// </summary>
    protected void ddl_building_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
    }

    protected void ddl_grade_level_cutoff_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
    }

    protected void ddl_grade_level_for_grades_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
    }

    protected void ddl_grade_level_for_transcripts_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
    }

    protected void ddl_grade_level_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
    }

    /// <summary>
    /// Recomputes which buttons and timestamp labels are usable from two inputs: whether the year's
    /// integration row has all four API settings, and whether the visible checklist boxes are
    /// checked. It reads the database and checkbox state, and Page_Load and every checkbox handler
    /// call it.
    /// </summary>
    protected void EnableButtons()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Example: a session year of 2024 selects the "2425" integrations table, the same table
        // Page_Load reads.
        string schoolYear_4Chars = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        bool enableRegularButton = false;
        bool enableVersion3BasedOnApiConfig = false;

        // The integrations table name is per year, so settings saved for one year do not enable
        // buttons in another.
        string tablenameApi = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", schoolYear_4Chars);

        // Reads the enabled integration row for the RalvoBex vendor. Only the first row is used when
        // several match.
        DataTable dtApiIntegration = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret 
            FROM " + tablenameApi + " WHERE IsEnabled=1 AND VendorID=" + (int)ralvobex_ne.apiIntegrationVendor.VendorClass_RalvoBex + ";", myConnection);
        string baseUrl = "";
        string oauthUrl = "";
        string clientKey = "";
        string clientSecret = "";
        // Only the first matching row is used. A DBNull column converts to an empty string, so a
        // null setting counts as missing.
        if (dtApiIntegration.Rows.Count > 0)
        {
            baseUrl = dtApiIntegration.Rows[0]["ApiUrl"].ToString();
            oauthUrl = dtApiIntegration.Rows[0]["OauthUrl"].ToString();
            clientKey = dtApiIntegration.Rows[0]["ClientKey"].ToString();
            clientSecret = dtApiIntegration.Rows[0]["ClientSecret"].ToString();
        }

        // All four settings must be non-empty. One blank value, for example an empty ClientKey,
        // disables every update button and, through enableRegularButton, every send button as
        // well.
        if (baseUrl != "" && oauthUrl != "" && clientKey != "" && clientSecret != "")
        {
            enableVersion3BasedOnApiConfig = true;
        }

        // A hidden checkbox counts as satisfied. With the visibility Page_Load sets, only the
        // three checklist boxes (mass change, manual senior edit, mass exit) gate the send
        // buttons. The graduates and post-graduate boxes are not part of this test.
        if (
            (cb_RalvoBex_prep_students.Checked || !cb_RalvoBex_prep_students.Visible)
            && (cb_RalvoBex_prep_student_lunch_status.Checked || !cb_RalvoBex_prep_student_lunch_status.Visible)
            && (cb_RalvoBex_prep_district_day_names.Checked || !cb_RalvoBex_prep_district_day_names.Visible)
            && (cb_RalvoBex_prep_calendar_dates.Checked || !cb_RalvoBex_prep_calendar_dates.Visible)
            && (cb_RalvoBex_prep_section_teacher_and_room.Checked || !cb_RalvoBex_prep_section_teacher_and_room.Visible)
            && (cb_RalvoBex_prep_teacher_nde_state_ids.Checked || !cb_RalvoBex_prep_teacher_nde_state_ids.Visible)
            && (cb_RalvoBex_prep_schedules_complete.Checked || !cb_RalvoBex_prep_schedules_complete.Visible)
            && (cb_checklist_mass_change_fields.Checked || !cb_checklist_mass_change_fields.Visible)
            && (cb_checklist_manual_edit_seniors.Checked || !cb_checklist_manual_edit_seniors.Visible)
            && (cb_checklist_mass_exit_students.Checked || !cb_checklist_mass_exit_students.Visible)
        )
        {
            // The checklist alone is not enough: when the API settings are incomplete,
            // enableRegularButton stays false even with every box checked.
            enableRegularButton = enableVersion3BasedOnApiConfig;
        }

        // first tab
        btn_RalvoBex_update_all_courses.Enabled = enableVersion3BasedOnApiConfig;
        // The first-tab update buttons follow only the API settings, not the checklist, so they
        // work before the checklist is finished. The descriptor button is also hidden, not only
        // disabled, when the settings are incomplete.
        lbl_RalvoBex_update_all_courses_timestamp.Visible = enableVersion3BasedOnApiConfig;

        btn_RalvoBex_update_all_schools.Enabled = enableVersion3BasedOnApiConfig;
        lbl_RalvoBex_update_all_schools_timestamp.Visible = enableVersion3BasedOnApiConfig;

        btn_RalvoBex_update_all_local_education_agencies.Enabled = enableVersion3BasedOnApiConfig;
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Visible = enableVersion3BasedOnApiConfig;

        btn_RalvoBex_update_all_descriptors.Visible = enableVersion3BasedOnApiConfig;
        btn_RalvoBex_update_all_descriptors.Enabled = enableVersion3BasedOnApiConfig;
        lbl_RalvoBex_update_all_descriptors_timestamp.Visible = enableVersion3BasedOnApiConfig;

        // second tab
        btn_RalvoBex_send_calendar6.Enabled = enableRegularButton;
        // Second-tab send buttons and their timestamp labels all follow enableRegularButton, so
        // the labels disappear whenever the buttons are disabled.
        lbl_RalvoBex_send_calendar_timestamp.Visible = enableRegularButton;

        btn_RalvoBex_send_sessions7.Enabled = enableRegularButton;
        lbl_RalvoBex_send_sessions_timestamp.Visible = enableRegularButton;

        btn_RalvoBex_send_grading_periods6.Enabled = enableRegularButton;
        lbl_RalvoBex_send_grading_periods_timestamp.Visible = enableRegularButton;

        // Example: in 2018 the calendar-dates button follows the checklist. From 2019 it is always
        // disabled, its timestamp is hidden, and the explanatory label is shown instead.
        btn_RalvoBex_send_calendar_dates7.Enabled = enableRegularButton && schoolYear < 2019;
        lbl_RalvoBex_send_calendar_dates_timestamp.Visible = enableRegularButton && schoolYear < 2019;
        lbl_RalvoBex_send_calendar_dates.Visible = schoolYear >= 2019;

        btn_RalvoBex_send_locations6.Enabled = enableRegularButton;
        lbl_RalvoBex_send_locations_timestamp.Visible = enableRegularButton;
        btn_RalvoBex_send_class_periods6.Enabled = enableRegularButton;
        lbl_RalvoBex_send_class_periods_timestamp.Visible = enableRegularButton;

        btn_RalvoBex_send_course_offerings10.Enabled = enableRegularButton;
        lbl_RalvoBex_send_course_offerings_timestamp.Visible = enableRegularButton;
        btn_RalvoBex_send_sections11.Enabled = enableRegularButton;
        lbl_RalvoBex_send_sections_timestamp.Visible = enableRegularButton;

        // determine if crdc fields are available
        bool bCRDC = ralvobex_ne.Is_CRDC_ReportingYear(schoolYear);

        // The assignment-association button is not limited by year or CRDC status, only by the
        // checklist and API settings.
        btn_RalvoBex_send_staff_ed_org_assignment_associations19.Enabled = enableRegularButton;
        lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.Visible = enableRegularButton;

        // Example: in 2020 the contact-association button is visible. It is enabled only if 2020
        // is a CRDC reporting year; otherwise the note label shows. From 2024 the button, its
        // timestamp and the note are all hidden.
        btn_RalvoBex_send_staff_ed_org_contact_associations20.Visible = (schoolYear >= 2019 && schoolYear < 2024);  // not used after 2024
        btn_RalvoBex_send_staff_ed_org_contact_associations20.Enabled = enableRegularButton && bCRDC;
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Visible = enableRegularButton && bCRDC && schoolYear < 2024;
        lbl_RalvoBex_send_staff_ed_org_contact_associations.Visible = (schoolYear >= 2019 && schoolYear < 2024) && !bCRDC;

        btn_RalvoBex_send_staff_school_associations20.Enabled = enableRegularButton;
        lbl_RalvoBex_send_staff_school_associations_timestamp.Visible = enableRegularButton;

        btn_RalvoBex_send_staff_section_associations20.Enabled = enableRegularButton;
        lbl_RalvoBex_send_staff_section_associations_timestamp.Visible = enableRegularButton;

        // Only years from 2022 are made visible here. No else branch hides them, so for earlier
        // years the markup's default visibility applies. The whole placeholder is also hidden from
        // 2025 in Page_Load.
        if (schoolYear >= 2022)
        {
            btn_create_default_learning_modalities.Visible = true;
            lbl_create_default_learning_modalities_timestamp.Visible = true;
        }

        // The CRDC and cohort buttons repeat the API-settings test next to enableRegularButton.
        // Their tabs are also enabled only before 2023 in Page_Load.
        btn_RalvoBex_send_schools_crdc.Enabled = enableRegularButton && enableVersion3BasedOnApiConfig;
        lbl_RalvoBex_send_schools_crdc_timestamp.Visible = enableRegularButton && enableVersion3BasedOnApiConfig;

        btn_RalvoBex_send_cohorts.Enabled = enableRegularButton && enableVersion3BasedOnApiConfig;
        lbl_RalvoBex_send_cohorts_timestamp.Enabled = enableRegularButton && enableVersion3BasedOnApiConfig;

        btn_RalvoBex_send_staff_cohort_associations.Enabled = enableRegularButton && enableVersion3BasedOnApiConfig;
        lbl_RalvoBex_send_staff_cohort_associations_timestamp.Enabled = enableRegularButton && enableVersion3BasedOnApiConfig;

        btn_RalvoBex_send_student_cohort_associations.Enabled = enableRegularButton && enableVersion3BasedOnApiConfig;
        lbl_RalvoBex_send_student_cohort_associations_timestamp.Enabled = enableRegularButton && enableVersion3BasedOnApiConfig;

        // The post-graduate send needs its own checkbox on top of the regular checklist, so
        // unchecking that box disables the button even when everything else is ready.
        bool bPostGrad = cb_adviser_set_post_grad_data_elements.Checked;
        btn_RalvoBex_send_post_graduate_activities.Enabled = enableRegularButton && bPostGrad;
        lbl_RalvoBex_send_post_graduate_activities_timestamp.Visible = enableRegularButton && bPostGrad;

        //tb_RalvoBex_end_year currently automatically scrolls to the end tab after data load, so this line resets it to the first tab.
        tb_RalvoBex_end_year.ActiveTabIndex = 0;
    }

    /// <summary>
    /// Restores checkbox states and the reporting level from stored preferences. Checkbox values
    /// are keyed by the shifted year and building -1, each with a default of "false". The reporting
    /// level is keyed by year 0, so one setting applies to every year, and Save_RalvoBex_Prefs
    /// never writes it.
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        // Preferences are stored under the year after the session year, so a session year of 2024
        // reads and writes key 2025. Save_RalvoBex_Prefs uses the same +1 offset, and the two must
        // stay in step or saved checkbox states will not load back.
        int schoolYearForPreferences = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Checklist
        cb_checklist_mass_change_fields.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(schoolYearForPreferences, -1, "NeRalvoBex_EndYrChecklistMassChange", "false", myConnection));
        // Each stored value comes back as a string for Convert.ToBoolean. "true" or "false" in any
        // letter case parses, but any other stored text would throw a FormatException during page
        // load.
        cb_checklist_manual_edit_seniors.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(schoolYearForPreferences, -1, "NeRalvoBex_EndYrChecklistManualEdit", "false", myConnection));
        cb_checklist_mass_exit_students.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(schoolYearForPreferences, -1, "NeRalvoBex_EndYrChecklistMassExit", "false", myConnection));
        // The graduates box is loaded and saved like the others, but EnableButtons does not test
        // it, so it does not gate any button.
        cb_checklist_graduates_not_regular_diploma.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(schoolYearForPreferences, -1, "NeRalvoBex_EndYrChecklistGraduatesNotRegularDiploma", "false", myConnection));

        // Process List Tab - post graduate activities element
        cb_adviser_set_post_grad_data_elements.Checked = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(schoolYearForPreferences, -1, "RalvoBex_ChecklistPostGrad", "false", myConnection));

        // First Tab
        hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
    }

    /// <summary>
    /// Lists every scheduled course section in use that has no teacher or no room. It writes the
    /// findings to the summary repeaters and clears the matching prep checkbox when any are found.
    /// </summary>
    protected void MakeSureAllCourseSectionsInUseHaveTeacherAndRoomAssigned()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear_4Chars = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        // school year tables
        string tablenameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYear_4Chars);
        // Students and schedule grades come from per-year tables. Courses and sections are
        // resolved per building inside the loop, because their table names carry the building
        // number.
        string tablenameScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", schoolYear_4Chars);
        string tablenameSysInfoTeachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", schoolYear_4Chars);

        // not school year tables
        string tablenameTerms = "Static_Terms";
        // The term crosswalk is joined with an inner join, so a section whose term code has no
        // crosswalk row is left out of the check entirely.
        string tablenameAdviserTerms = "static_GradingTermCrosswalk";

        DataTable errorLogTbl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable detailedLogTbl = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // get building numbers
        short lic_BuildingOnFile = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] licenseSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // GetNuggetSpecs returns the building specs and reports through the out parameter how many
        // entries are filled. The loop below reads only that many entries.
        licenseSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(schoolYear_4Chars, out lic_BuildingOnFile, myConnection);

        for (short indexBuildings = 0; indexBuildings < lic_BuildingOnFile; indexBuildings++)
        {
            // The building number goes through a 16-bit conversion before being stored as an int,
            // so a value outside the Int16 range would throw here.
            int bldgNumber = Convert.ToInt16(licenseSpecs[indexBuildings].lic_Number);

            // Entries whose building number is zero or negative are skipped, so they trigger no
            // table lookup and no query.
            if (bldgNumber > 0)
            {
                string tablenameCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", schoolYear_4Chars, bldgNumber);
                string tablenameCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", schoolYear_4Chars, bldgNumber);
                // The query picks sections that students included in state reporting are scheduled
                // into, with term codes 1 to 17, a period other than 255, and a non-blank state
                // course code. DISTINCT leaves one row per section, however many students share
                // it.
                DataTable checkTeachersDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT DISTINCT
                        c.CourseNum as LocalCourseCode
                        , c.UserCourseID as LocalCourseCode_21
                        , c.CourseName
                        , c.CourseTermType
                        , c.ScedCode AS StateCourseCode
                        , c.GradingSchemeID AS GradingScheme
                        , cs.SectionID
                        , cs.TermCode
                        , tcc.RalvoBexTermDescriptor_NE_V3
                        , tc.TermCodeDescShort
                        , cs.Period
                        , cs.Teacher
                        , cs.Room
                        FROM " + tablenameScheduleGrades + @" sg 
                        JOIN " + tablenameStudents + @" s ON sg.StuRefNum = s.StuRefNum 
                        JOIN " + tablenameCourseSections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
                        JOIN " + tablenameCourses + @" c ON cs.CourseNum = c.CourseNum 
                        LEFT JOIN " + tablenameTerms + @" tc ON tc.TermCode = cs.TermCode 
                        JOIN " + tablenameAdviserTerms + @" tcc ON tcc.ZENRETIXTermCode = cs.TermCode 
                        WHERE s.DbBuildingNumber = " + bldgNumber + @"
                        AND s.IsIncludeInStateReporting = 1 
                        AND cs.TermCode IS NOT NULL 
                        AND cs.TermCode <> 0 
                        AND cs.Period IS NOT NULL 
                        AND cs.Period <> 255 
                        AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) 
                        AND c.ScedCode <> '' 
                        AND c.ScedCode <> ' '
                        ORDER BY c.CourseNum;", myConnection);

                for (int y = 0; y < checkTeachersDT.Rows.Count; y++)
                {
                    //check to see if the teacher is not assigned
                    string teachernumber = checkTeachersDT.Rows[y]["Teacher"].ToString().Trim();
                    string room = checkTeachersDT.Rows[y]["Room"].ToString().Trim();
                    string local_course_code = "";
                    // Before 2021 the error text uses CourseNum as the course code; from 2021 it
                    // uses UserCourseID. Example: a 2020 session reports CourseNum, a 2021 session
                    // reports the user course ID.
                    if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) < 2021)
                    {
                        local_course_code = checkTeachersDT.Rows[y]["LocalCourseCode"].ToString();
                    }
                    else
                    {
                        local_course_code = checkTeachersDT.Rows[y]["LocalCourseCode_21"].ToString();
                    }
                    string section_id = checkTeachersDT.Rows[y]["SectionID"].ToString().Trim();
                    string term_code = checkTeachersDT.Rows[y]["TermCodeDescShort"].ToString();

                    // An unassigned teacher is detected only as the text "0". A NULL teacher
                    // becomes an empty string and is not flagged. A section missing both teacher
                    // and room produces two separate error rows.
                    if (teachernumber == "0")
                    {
                        DataRow drErrorLog = detailedLogTbl.NewRow();
                        drErrorLog["ERROR"] = "No teacher assigned for Building: " + bldgNumber.ToString() + "  Course: " + local_course_code + "  Section: " + section_id + "  Term: " + term_code;
                        detailedLogTbl.Rows.Add(drErrorLog);
                    }

                    if (room == "0")
                    {
                        DataRow drErrorLog = detailedLogTbl.NewRow();
                        drErrorLog["ERROR"] = "No room assigned for Building: " + bldgNumber.ToString() + "  Course: " + local_course_code + "  Section: " + section_id + "  Term: " + term_code;
                        detailedLogTbl.Rows.Add(drErrorLog);
                    }
                }
            }
        }

        // With no findings, the detail gets a single success line and the summary stays empty.
        // With findings, the summary gets one rule line and the box is cleared.
        if (detailedLogTbl.Rows.Count == 0)
        {
            DataRow drErrorLog = detailedLogTbl.NewRow();
            drErrorLog["ERROR"] = "All course sections in use have teachers and rooms assigned.";
            detailedLogTbl.Rows.Add(drErrorLog);
        }
        else
        {
            DataRow drErrorLog = errorLogTbl.NewRow();
            drErrorLog["ERROR"] = "All course sections in use must have a teacher and room assigned.";
            errorLogTbl.Rows.Add(drErrorLog);

            // Clearing the box here happens before the caller runs EnableButtons, so the send
            // buttons turn off in the same postback.
            cb_RalvoBex_prep_section_teacher_and_room.Checked = false;
        }

        rpt_summary.DataSource = errorLogTbl;
        rpt_summary.DataBind();

        rpt_details.DataSource = detailedLogTbl;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Flags every student included in state reporting, outside grade 98, whose primary contact is
    /// missing or has a blank name. The results go to the summary repeaters, and the students prep
    /// box is cleared on any finding.
    /// </summary>
    protected void MakeSureAllStudentsHavePrimaryContacts()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear_4Chars = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        // school year tables
        string tablenameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYear_4Chars);

        // not school year tables
        string tablenameStuContactRef = "StuContactRef";
        string tablenameContacts = "Contacts";

        DataTable errorSummaryTbl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable errorDetailsTbl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Only contact links with RecordType 1 are joined. Left joins keep students without such a
        // link; their contact name becomes empty after IFNULL, CONCAT and TRIM. A student with
        // several type-1 links yields several rows.
        DataTable checkContactsDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"Select
                s.StuRefNum
                , s.IsMember
                , s.BuildingNumber
                , s.DbBuildingNumber
                , s.Grade
                , s.LastName
                , s.FirstName
                , TRIM(CONCAT(IFNULL(s.LastName, ''),' ',IFNULL(s.FirstName, ''), ' ',IFNULL(s.MiddleName, ''))) AS StudentName
                , c.FamRefNum
                , TRIM(CONCAT(IFNULL(c.Title, ''),' ',IFNULL(c.FirstName, ''),' ',IFNULL(c.LastName, ''))) AS ContactName 
                FROM " + tablenameStudents + @" s 
                LEFT JOIN " + tablenameStuContactRef + @" scr 
                ON s.StuRefNum = scr.StuRefNum 
                AND scr.RecordType = 1 
                LEFT JOIN " + tablenameContacts + @" c 
                ON scr.FamRefNum = c.FamRefNum 
                WHERE s.IsIncludeInStateReporting = 1 
                AND s.Grade!=98 
                ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;", myConnection);
        for (int y = 0; y < checkContactsDT.Rows.Count; y++)
        {
            // The test is on the built contact name, not on FamRefNum. A linked contact whose
            // title, first and last name are all blank is reported the same as a missing contact.
            // Example: a student with one named contact and one blank one is listed once.
            if (checkContactsDT.Rows[y]["ContactName"].ToString().Trim() == "")
            {
                string student_name = checkContactsDT.Rows[y]["StudentName"].ToString().Trim();
                DataRow drErrorLog = errorDetailsTbl.NewRow();
                drErrorLog["ERROR"] = "No primary contact for: " + student_name;
                errorDetailsTbl.Rows.Add(drErrorLog);
            }
        }

        // No findings produce a single success detail line. Otherwise one summary rule line is
        // added and the students prep box is cleared.
        if (errorDetailsTbl.Rows.Count == 0)
        {
            DataRow drErrorLog = errorDetailsTbl.NewRow();
            drErrorLog["ERROR"] = "All students included in state reporting have primary contacts.";
            errorDetailsTbl.Rows.Add(drErrorLog);
        }
        else
        {
            DataRow drErrorLog = errorSummaryTbl.NewRow();
            drErrorLog["ERROR"] = "All students included in state reporting must have a primary contact.";
            errorSummaryTbl.Rows.Add(drErrorLog);

            cb_RalvoBex_prep_students.Checked = false;
        }

        rpt_summary.DataSource = errorSummaryTbl;
        rpt_summary.DataBind();

        rpt_details.DataSource = errorDetailsTbl;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Lists teachers assigned to in-use course sections who have no state ID stored. It uses the
    /// same section filters as the teacher-and-room check, building by building, and clears the
    /// state-ID prep box on any finding.
    /// </summary>
    protected void MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear_4Chars = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);

        // school year tables
        string tablenameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYear_4Chars);
        string tablenameScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", schoolYear_4Chars);
        string tablenameSysInfoTeachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", schoolYear_4Chars);

        // not school year tables
        string tablenameTerms = "Static_Terms";
        string tablenameAdviserTerms = "static_GradingTermCrosswalk";

        DataTable errorLogTbl = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable detailedLogTbl = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // get building numbers
        short lic_BuildingOnFile = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] licenseSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        licenseSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(schoolYear_4Chars, out lic_BuildingOnFile, myConnection);

        for (short indexBuildings = 0; indexBuildings < lic_BuildingOnFile; indexBuildings++)
        {
            // As in the section check, buildings with a number of zero or less are skipped before
            // any table name is built.
            int bldgNumber = Convert.ToInt16(licenseSpecs[indexBuildings].lic_Number);
            if (bldgNumber > 0)
            {
                string tablenameCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", schoolYear_4Chars, bldgNumber);
                string tablenameCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", schoolYear_4Chars, bldgNumber);
                // The teacher's FileFolder column is read as the state ID. Sections with teacher 0
                // are excluded. GROUP BY last and first name leaves one row per name per building,
                // so a teacher in two buildings can be listed twice, and two teachers who share a
                // name appear once.
                DataTable checkTeachersDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT DISTINCT
                    c.CourseNum
                    , c.UserCourseId
                    , c.CourseName
                    , c.CourseTermType
                    , c.ScedCode AS StateCourseCode
                    , c.GradingSchemeID AS GradingScheme
                    , cs.SectionID
                    , cs.TermCode
                    , tcc.RalvoBexTermDescriptor_NE_V3
                    , tc.TermCodeDescShort
                    , cs.Period
                    , cs.Teacher
                    , cs.Room
                    , cs.DeliveryModel
                    , cs.PrimaryTeacherClassroomPosition AS ClassroomPosition
                    , tchr.FileFolder AS NDE_StateID
                    , tchr.FirstName AS TchrFirstName
                    , tchr.LastName AS TchrLastName 
                    FROM " + tablenameScheduleGrades + @" sg 
                    JOIN " + tablenameStudents + @" s ON sg.StuRefNum = s.StuRefNum 
                    JOIN " + tablenameCourseSections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
                    JOIN " + tablenameCourses + @" c ON cs.CourseNum = c.CourseNum 
                    LEFT JOIN " + tablenameSysInfoTeachers + @" tchr ON cs.Teacher = tchr.TeacherNumber 
                    LEFT JOIN " + tablenameTerms + @" tc ON tc.TermCode = cs.TermCode 
                    JOIN " + tablenameAdviserTerms + @" tcc ON tcc.ZENRETIXTermCode = cs.TermCode 
                    WHERE s.DbBuildingNumber = " + bldgNumber + @"
                    AND s.IsIncludeInStateReporting = 1 
                    AND cs.TermCode IS NOT NULL 
                    AND cs.TermCode <> 0 
                    AND cs.Period IS NOT NULL 
                    AND cs.Period <> 255 
                    AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) 
                    AND c.ScedCode <> '' 
                    AND c.ScedCode <> ' ' 
                    AND cs.Teacher!=0 
                    GROUP BY TchrLastName, TchrFirstName 
                    ORDER BY cs.Teacher,c.CourseNum;", myConnection);
                for (int y = 0; y < checkTeachersDT.Rows.Count; y++)
                {
                    //check to see if the teacher has a state ID
                    if (checkTeachersDT.Rows[y]["NDE_StateID"].ToString().Trim() == "")
                    {
                        // A section whose teacher number has no row in the teachers table also
                        // lands here, since the left join leaves the ID empty. That error line
                        // then shows blank first and last names.
                        string firstname = checkTeachersDT.Rows[y]["TchrFirstName"].ToString().Trim();
                        string lastname = checkTeachersDT.Rows[y]["TchrLastName"].ToString().Trim();

                        DataRow drErrorLog = detailedLogTbl.NewRow();
                        drErrorLog["ERROR"] = "No state ID for: " + lastname + ", " + firstname;
                        detailedLogTbl.Rows.Add(drErrorLog);
                    }
                }
            }
        }

        if (detailedLogTbl.Rows.Count == 0)
        {
            DataRow drErrorLog = detailedLogTbl.NewRow();
            drErrorLog["ERROR"] = "All teachers assigned to course sections in use have state IDs.";
            detailedLogTbl.Rows.Add(drErrorLog);
        }
        else
        {
            DataRow drErrorLog = errorLogTbl.NewRow();
            drErrorLog["ERROR"] = "All teachers assigned to course sections in use must have a state ID.";
            errorLogTbl.Rows.Add(drErrorLog);

            // Clearing the box before the caller reruns EnableButtons disables the send buttons in
            // the same postback.
            cb_RalvoBex_prep_teacher_nde_state_ids.Checked = false;
        }

        rpt_summary.DataSource = errorLogTbl;
        rpt_summary.DataBind();

        rpt_details.DataSource = detailedLogTbl;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Runs on every request. It registers full-postback controls and resets the print buttons each
    /// time, then does the one-time setup (permissions, panels, checkbox visibility, preferences,
    /// events, tab states) only on the first GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        // RegisterPostBackControl makes these buttons and checkboxes perform full postbacks even
        // inside UpdatePanels. Registration is not remembered between requests, so it has to
        // happen on every load.
        sm.RegisterPostBackControl(btn_RalvoBex_update_all_descriptors);
        sm.RegisterPostBackControl(btn_RalvoBex_update_all_local_education_agencies);
        sm.RegisterPostBackControl(btn_RalvoBex_update_all_schools);
        sm.RegisterPostBackControl(btn_RalvoBex_update_all_courses);
        sm.RegisterPostBackControl(btn_create_default_learning_modalities);

        sm.RegisterPostBackControl(btn_RalvoBex_send_calendar6);
        sm.RegisterPostBackControl(btn_RalvoBex_send_locations6);
        sm.RegisterPostBackControl(btn_RalvoBex_send_class_periods6);
        sm.RegisterPostBackControl(btn_RalvoBex_send_grading_periods6);
        sm.RegisterPostBackControl(btn_RalvoBex_send_calendar_dates7);
        sm.RegisterPostBackControl(btn_RalvoBex_send_sessions7);
        sm.RegisterPostBackControl(btn_RalvoBex_send_course_offerings10);
        sm.RegisterPostBackControl(btn_RalvoBex_send_sections11);
        sm.RegisterPostBackControl(btn_RalvoBex_send_staff_ed_org_assignment_associations19);
        sm.RegisterPostBackControl(btn_RalvoBex_send_staff_ed_org_contact_associations20);
        sm.RegisterPostBackControl(btn_RalvoBex_send_staff_school_associations20);
        sm.RegisterPostBackControl(btn_RalvoBex_send_staff_section_associations20);
        sm.RegisterPostBackControl(btn_RalvoBex_send_post_graduate_activities);
        sm.RegisterPostBackControl(btn_RalvoBex_send_schools_crdc);
        sm.RegisterPostBackControl(btn_RalvoBex_send_cohorts);
        sm.RegisterPostBackControl(btn_RalvoBex_send_staff_cohort_associations);
        sm.RegisterPostBackControl(btn_RalvoBex_send_student_cohort_associations);

        // Only the three checklist boxes are registered. The prep and post-graduate boxes keep
        // whatever postback behaviour their UpdatePanels give them.
        sm.RegisterPostBackControl(cb_checklist_mass_change_fields);
        sm.RegisterPostBackControl(cb_checklist_manual_edit_seniors);
        sm.RegisterPostBackControl(cb_checklist_mass_exit_students);

        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(btn_summary_print_pdf);

        // This reset runs before any click handler, so PDF printing is the default. Handlers that
        // prefer HTML switch the two buttons for their own response only.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        if (!Page.IsPostBack)
        {
            // hide this page until the state certifies it.
            short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            // The two panels are exact opposites: an uncertified year shows only the
            // precertification notice, and a certified year shows only the main content.
            pnl_RalvoBex_precertification.Visible = (DalmeVia.Certification.IsNebraskaCertified(schoolYear) == false);
            pnl_main.Visible = (DalmeVia.Certification.IsNebraskaCertified(schoolYear) == true);

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The value is in seconds, so partial postbacks may run up to 15 minutes before the
            // client gives up.
            sm.AsyncPostBackTimeout = 900;

            // Users without privilege 7 are redirected. Response.Redirect with one argument ends
            // the response, so none of the setup below runs for them.
            if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string schoolYear_4Chars = string.Format("{0:00}{1:00}", Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) % 100, (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1) % 100);
            string tablenameApi = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", schoolYear_4Chars);

            // The same integration query and four-setting test as EnableButtons decide whether the
            // controls or the settings prompt is shown. A change to one place needs the same
            // change in the other.
            DataTable dtApiIntegration = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret 
                FROM " + tablenameApi + " WHERE IsEnabled=1 AND VendorID=" + (int)ralvobex_ne.apiIntegrationVendor.VendorClass_RalvoBex + ";", myConnection);
            string baseUrl = "";
            string oauthUrl = "";
            string clientKey = "";
            string clientSecret = "";
            if (dtApiIntegration.Rows.Count > 0)
            {
                baseUrl = dtApiIntegration.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dtApiIntegration.Rows[0]["OauthUrl"].ToString();
                clientKey = dtApiIntegration.Rows[0]["ClientKey"].ToString();
                clientSecret = dtApiIntegration.Rows[0]["ClientSecret"].ToString();
            }

            // A single blank setting hides all controls and shows the note that points to the
            // administrator options.
            if (baseUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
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

            // The seven prep boxes are hidden and the three checklist boxes shown. Because
            // EnableButtons treats a hidden box as satisfied, this choice decides which boxes gate
            // the send buttons.
            cb_RalvoBex_prep_students.Visible = false;
            cb_RalvoBex_prep_student_lunch_status.Visible = false;
            cb_RalvoBex_prep_district_day_names.Visible = false;
            cb_RalvoBex_prep_calendar_dates.Visible = false;
            cb_RalvoBex_prep_section_teacher_and_room.Visible = false;
            cb_RalvoBex_prep_teacher_nde_state_ids.Visible = false;
            cb_RalvoBex_prep_schedules_complete.Visible = false;
            cb_checklist_mass_change_fields.Visible = true;
            cb_checklist_manual_edit_seniors.Visible = true;
            cb_checklist_mass_exit_students.Visible = true;

            //load preferences
            Load_RalvoBex_Prefs();

            // Must run after the preferences are loaded and the visibility is set, because it
            // reads both the Checked and Visible states of the checklist boxes.
            EnableButtons();

            // Same event query and paging as the cancel handler, so the list looks the same on
            // first load and after cancel.
            DataTable dtEvents = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, schoolYear_4Chars, " 1=1 ", 0, 1000);
            rpt_ralvobex_events.DataSource = dtEvents;
            rpt_ralvobex_events.DataBind();

            update_panel_export_info.Update();

            // ADVISER Reporting Readme
            BuildDetailsList();

            SetTimeLabels();

            // The read-me grid and the checklist, tables, general and student tabs are enabled for
            // every certified year, whatever the API settings.
            pnl_details.Visible = true;

            tb_pnl_checklist.Enabled = true;
            tb_pnl_tables.Enabled = true;

            // Learning modalities are hidden from 2025 on. EnableButtons shows the button inside
            // this placeholder from 2022, so the button is effectively visible only for 2022 to
            // 2024.
            ph_learning_modalities.Visible = schoolYear < 2025;  // not used anymore
            tb_pnl_general.Enabled = true;

            tb_pnl_students.Enabled = true;

            // Example: for 2022 the cohorts tab is enabled, and the CRDC tab only if 2022 is a
            // CRDC reporting year. From 2023 both tabs are disabled.
            tb_pnl_cohorts.Enabled = schoolYear < 2023;
            tb_panel_crdc.Enabled = ralvobex_ne.Is_CRDC_ReportingYear(schoolYear) && schoolYear < 2023;

            tb_pnl_post_graduate.Enabled = true;
        }
    }

    /// <summary>
    /// Shows the resource-type, JSON-sent and timestamp columns only when the reporting level is
    /// "Detail". Every bound item must contain all three controls, since FindControl returns null
    /// for a missing ID and the Visible assignment would then throw.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }

    /// <summary>
    /// Writes the five persisted checkbox states, the four checklist boxes and the post-graduate
    /// box, for the shifted year and building -1. It stamps each write with the user name and the
    /// current time.
    /// </summary>
    protected void Save_RalvoBex_Prefs()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        string tagline = ((CurrentUserSettings)(Session["currUserObject"])).UserName;
        DateTime st = System.DateTime.Now;
        // The current time is turned into text by DateTime.ToString under the server's culture and
        // then reformatted for MySQL, so the reformatting routine has to accept that culture's
        // date format.
        string timeStamp = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(st.ToString());
        // Must match the +1 offset in Load_RalvoBex_Prefs. A session year of 2024 saves under 2025,
        // and a change on one side alone breaks the round trip of the checklist state.
        int schoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string _val = "false";

        // Checklist
        _val = cb_checklist_mass_change_fields.Checked ? "true" : "false";
        // Key names here must match Load_RalvoBex_Prefs exactly. A renamed key on one side would
        // save under one name and load the default "false" under the other.
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(schoolYear, -1, "NeRalvoBex_EndYrChecklistMassChange", _val, tagline, timeStamp, myConnection);

        _val = cb_checklist_manual_edit_seniors.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(schoolYear, -1, "NeRalvoBex_EndYrChecklistManualEdit", _val, tagline, timeStamp, myConnection);

        _val = cb_checklist_mass_exit_students.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(schoolYear, -1, "NeRalvoBex_EndYrChecklistMassExit", _val, tagline, timeStamp, myConnection);

        _val = cb_checklist_graduates_not_regular_diploma.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(schoolYear, -1, "NeRalvoBex_EndYrChecklistGraduatesNotRegularDiploma", _val, tagline, timeStamp, myConnection);

        // Process Tab
        _val = cb_adviser_set_post_grad_data_elements.Checked ? "true" : "false";
        // The post-graduate box is stored under a key without the end-year prefix, unlike the four
        // checklist keys above.
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(schoolYear, -1, "RalvoBex_ChecklistPostGrad", _val, tagline, timeStamp, myConnection);
    }

    /// <summary>
    /// Refreshes the timestamp text for the update and send buttons. Each label is looked up by its
    /// own control ID together with the four-digit session year, with one lookup per label, 22 in
    /// all.
    /// </summary>
    protected void SetTimeLabels()
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        int schoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // The key is the label's ID, the same ID the post-graduate handler passes to
        // UpdateTimeStamp. A label and its stored time stay linked only while the ID stays
        // unchanged.
        lbl_RalvoBex_update_all_descriptors_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_update_all_descriptors_timestamp.ID, myConnection);
        lbl_RalvoBex_update_all_courses_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_update_all_courses_timestamp.ID, myConnection);
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_update_all_local_education_agencies_timestamp.ID, myConnection);
        lbl_RalvoBex_update_all_schools_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_update_all_schools_timestamp.ID, myConnection);

        lbl_RalvoBex_send_calendar_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_calendar_timestamp.ID, myConnection);
        lbl_RalvoBex_send_calendar_dates_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_calendar_dates_timestamp.ID, myConnection);
        lbl_RalvoBex_send_class_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_class_periods_timestamp.ID, myConnection);
        lbl_RalvoBex_send_course_offerings_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_course_offerings_timestamp.ID, myConnection);
        lbl_RalvoBex_send_grading_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_grading_periods_timestamp.ID, myConnection);
        lbl_RalvoBex_send_locations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_locations_timestamp.ID, myConnection);
        lbl_RalvoBex_send_sections_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_sections_timestamp.ID, myConnection);
        lbl_RalvoBex_send_sessions_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_sessions_timestamp.ID, myConnection);

        lbl_RalvoBex_send_staff_section_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_staff_section_associations_timestamp.ID, myConnection);
        lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.ID, myConnection);
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.ID, myConnection);
        lbl_RalvoBex_send_staff_school_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_staff_school_associations_timestamp.ID, myConnection);

        lbl_RalvoBex_send_schools_crdc_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_schools_crdc_timestamp.ID, myConnection);

        lbl_RalvoBex_send_cohorts_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_cohorts_timestamp.ID, myConnection);
        lbl_RalvoBex_send_staff_cohort_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_staff_cohort_associations_timestamp.ID, myConnection);
        lbl_RalvoBex_send_student_cohort_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_student_cohort_associations_timestamp.ID, myConnection);
        lbl_create_default_learning_modalities_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_create_default_learning_modalities_timestamp.ID, myConnection);

        lbl_RalvoBex_send_post_graduate_activities_timestamp.Text = ralvobex_zenretix.GetTimeStamp(schoolYear, lbl_RalvoBex_send_post_graduate_activities_timestamp.ID, myConnection);
    }

    #region Background_Worker

    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
    }


    #endregion Background_Worker
}
