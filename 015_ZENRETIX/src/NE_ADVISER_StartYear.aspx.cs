/*
 * Runs a start-of-year reporting page: a prep checklist gates buttons that pull reference data
 * (descriptors, courses, schools, agencies) from a remote API and push calendar, section, staff,
 * cohort and other batches to it, one batch per click. Each action handler follows one path: build
 * the year string from the session year, get an API configuration (stopping with a browser alert
 * if none comes back), call one ralvobex_ne routine that fills an error-log detail table, record
 * the event, turn the tables into a report DataSet kept in ViewState, and swap the action controls
 * for the summary panel. Checkbox states are saved per year as preferences and read back on first
 * load, and EnableButtons recomputes what may be clicked from those boxes and the stored
 * integration settings. Three prep boxes run database checks first and untick themselves when
 * problems are found. The summary's print button renders the stored DataSet as PDF or JSON
 * according to the reporting preference.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using System.Data;
using System.Globalization;
using System.Security;
using System.Security.Permissions;
using System.Net.Http;
using System.Net.Http.Headers;

using TelmeLio;
using SolviVex;
using ZENRETIXEmail;
using ZENRETIXEmail_thread_safe;
using PrireTia;
using GalmeNia;
using Lic_Specs_thread_safe;
using SqlTableDefinitions_Thread_Safe;
using MigrationLog;
using Row_colors_thread_safe;
using StateTransactions;
using referral_data;
using administrator;
using ZENRETIXRalvoBexSchedules;
using IxteZa;
using ralvobex_ne;
using ralvobex_zenretix;
using PrinoTec;
using DalmeVia;
using Newtonsoft.Json;
using MelbeLix.Sdk.Model;
using static GarlaVik.BackgroundWorker_DoubleProgress;


public class NE_ADVISER_StartYear : System.Web.UI.Page
{
    protected progress Progress;

    /// <summary>
    /// Holds the report detail level read from preferences on first load ("Summary" when none is
    /// stored). It picks the output in btn_summary_print_Click, is passed to every
    /// ProcessDetailTableForReporting call, and decides which columns the message repeater shows,
    /// so all three places depend on the exact strings "Detail", "Summary" and "OnlyJSON".
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    /// <summary>
    /// Records which action produced the current summary. btn_summary_print_Click appends it to
    /// "ADVISER_Start_Year_" to name the output, so "Send_Sections_" gives
    /// ADVISER_Start_Year_Send_Sections_Detail_Report for a detail report. The cancel handler
    /// clears it back to an empty string.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_buttonClicked;
    protected System.Web.UI.WebControls.Panel pnl_RalvoBex_precertification;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_settings;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;
    /// <summary>
    /// Holds the action buttons and tabs. Each action handler and each prep check hides it and
    /// shows pnl_summary instead; only the summary's cancel handler shows it again, and Page_Load
    /// hides it on first load when integration settings are incomplete.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_controls;
    protected System.Web.UI.UpdatePanel update_panel_export_info;
    protected System.Web.UI.WebControls.Label Label1;
    protected AjaxControlToolkit.TabContainer tabc_RalvoBex_start_year;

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
    protected System.Web.UI.WebControls.CheckBox cb_checklist_update_grade;
    protected System.Web.UI.WebControls.CheckBox cb_checklist_proceed_to_next_tab;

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
    /// Keeps the report DataSet built by the last action in ViewState, so it is still there on the
    /// later postback made by the print button. Because ViewState is written into the page, the
    /// DataSet travels with every round trip until the cancel handler sets it to null; the cast
    /// returns null when nothing has been stored yet.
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
    /// Page method polled by client script for a long-running job's progress. It reads the worker
    /// stored in Session under "RalvoBexWorkerThread"; a worker must be placed there before polling
    /// starts.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        GarlaVik.BackgroundWorker_DoubleProgress bgWorker = (GarlaVik.BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        // Copies the two progress counters and the message into a plain object, so the polling
        // script receives only these three values and not the worker itself.
        DoubleProgress jsonData = new DoubleProgress() { progress = bgWorker.Progress, progressmsg = bgWorker.ProgressMsg, progress2 = bgWorker.Progress2 };
        return jsonData;
    }

    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
    }

    /// <summary>
    /// Carrier returned by GetProgress. The page method's JSON uses the public field names, so
    /// renaming progress, progress2 or progressmsg changes what the polling script has to read.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public int progress2;
        public string progressmsg;
    }

    /// <summary>
    /// Goes back from the summary view to the action controls: it discards the stored report, so a
    /// print click now finds no data, clears the file-name suffix and reloads the event history.
    /// The year string is the two-digit start year followed by the two-digit end year; session year
    /// 2024 gives "2425", and 2099 gives "9900" because (2099 + 1) % 100 is 0.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
        hdn_buttonClicked.Value = "";
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        // Reloads up to 1000 logged RalvoBex events for the year so the history shows the run just
        // finished.
        rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(conn, axYearStr, " 1=1 ", 0, 1000);
        rpt_ralvobex_events.DataBind();
        // Makes the export-info update panel render again in this response, so the history just
        // rebound above appears without a full page reload.
        update_panel_export_info.Update();
    }

    /// <summary>
    /// Runs the same course refresh as btn_RalvoBex_update_all_courses_Click, with the same split
    /// by year and the same event name. The differences are that it sets a file-name suffix,
    /// reports with direction "Send" instead of "Receive", and offers the PDF print button instead
    /// of the HTML one.
    /// </summary>
    protected void btn_checklist_mass_exit_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errMsg = "";
        int errorCount = 0;
        hdn_buttonClicked.Value = "Checklist_Mass_Exit_";

        // Gets the API client configuration for the year's data-management API. A null result ends
        // the handler before any table is built or any panel changes, so the user sees only the
        // alert. The same check opens each handler below that passes an API configuration to an
        // ralvobex_ne routine.
        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();
        errMsg = "Checklist_Mass_Exit: Gathering Descriptors.";

        // Loads the year's descriptor lookup table from the database once and passes it by ref, so
        // the course routine may hand back a different instance. Handlers that take no descriptors
        // skip this query.
        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        // createRalvoBexErrorLogDT supplies the column layout, including the ERROR column that the
        // prep checks below write to. The empty DataTable assigned at declaration is replaced here
        // and is never used.
        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref ErrorLogSummaryTable, true);
        // Years from 2024 on use UpdateAllCourses, and earlier years use UpdateAllCourses_v6. Both
        // branches log under the same event name, so the history does not show which routine ran.
        // For example, session year 2023 (year string "2324") takes the else branch.
        if (schoolSpecsYear >= 2024)
        {
            ralvobex_ne.UpdateAllCourses(conn, axYearStr, APIconfiguration, ref descriptorsCache, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "RalvoBexCoursesTableFromAPI", false, userName, axYearStr, ErrorLogDetailTable);
        }
        else
        {
            ralvobex_ne.UpdateAllCourses_v6(conn, axYearStr, APIconfiguration, ref descriptorsCache, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "RalvoBexCoursesTableFromAPI", false, userName, axYearStr, ErrorLogDetailTable);
        }
        // Builds the report DataSet from the detail table according to the detail-level
        // preference, and tags it with a direction as its last argument. The summary and detail
        // tables are passed by ref and bound only after this call, so the repeaters show whatever
        // it leaves in them. The ds it fills is what the print button renders later.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        // Stored before the page is rendered, so that on the next postback btn_summary_print_Click
        // reads this report from ViewState.
        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        // Only one print button is shown at a time. Most handlers show the PDF button; the four
        // update-from-API handlers, the three prep checks and the calendar date events handler
        // show the HTML one. Page_Load resets to PDF on every request, so this choice holds for
        // the current response only.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        // Rereads every last-run timestamp from the database so the labels show any stamp written
        // during this action when the controls come back into view.
        SetTimeLabels();
    }

    /// <summary>
    /// Creates default learning modality records for the year. Unlike the other actions, it
    /// requests no API configuration and records no event here; it only builds and shows the
    /// report, which can be printed as PDF.
    /// </summary>
    protected void btn_create_default_learning_modalities_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        hdn_buttonClicked.Value = "Create_Learning_Modalities_";
        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("Create Learning Modalities", ref ErrorLogSummaryTable, true);

        ralvobex_ne.create_default_learning_modalities(conn, axYearStr, ref ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Deletes the year's data through DeleteAllAPIData, logs a DELETE event, and builds the report
    /// with direction "Receive". Even so, it shows the PDF print button, like the send handlers.
    /// </summary>
    protected void btn_RalvoBex_DeleteAllData_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Delete_All_Data_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();
        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Delete All API data", ref ErrorLogSummaryTable, true);
        ralvobex_ne.DeleteAllAPIData(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "DELETE", "AllRalvoBexDataInAPI", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Receive");
        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends every calendar for the year using the descriptor cache. The summary header starts with
    /// ralvobex_ne.stateDataSystemBrandname instead of a fixed label, as does the staff education
    /// organization contact associations header. The other send headers use the literal "ADVISER".
    /// </summary>
    protected void btn_RalvoBex_send_calendar_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errMsg = "Send All Calendars: ";
        int errorCount = 0;
        hdn_buttonClicked.Value = "Send_Calendar_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary(ralvobex_ne.stateDataSystemBrandname + " Send - Calendar", ref ErrorLogSummaryTable, true);

        ralvobex_ne.SendAllCalendars(conn, ref descriptorsCache, axYearStr, APIconfiguration, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Calendar", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_calendar_date_events_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ErrorLogDetailTable = IxteZa.Reporting.createRalvoBexErrorLogDT();

        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_calendar_dates_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Sends all class periods. This routine takes no descriptor cache and no error counters; its
    /// results come back only through the detail table, and they are logged under ClassPeriods.
    /// </summary>
    protected void btn_RalvoBex_send_class_periods_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Send_Class_Periods_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Class Periods", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllClassPeriods(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "ClassPeriods", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all cohorts and passes the user name to the routine as well as to the event log. The
    /// current checkbox states are saved first; the same save precedes the schools (CRDC), staff
    /// cohort and student cohort sends.
    /// </summary>
    protected void btn_RalvoBex_send_cohorts_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Cohorts_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        Save_RalvoBex_Prefs();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Cohorts", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllCohorts(conn, axYearStr, userName, APIconfiguration, ref ErrorLogDetailTable);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Cohorts", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all course offerings. The error message and error count are seeded with a label and
    /// zero and passed by ref into the routine.
    /// </summary>
    protected void btn_RalvoBex_send_course_offerings_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errMsg = "Send All Course Offerings: ";
        int errorCount = 0;
        hdn_buttonClicked.Value = "Send_Course_Offerings_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Course Offerings", ref ErrorLogSummaryTable, true);

        ralvobex_ne.SendAllCourseOfferings(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
        // Logs through LogRalvoBexAllCoursesEvent, which takes the detail table by ref. The table
        // reported and bound below is whatever that call leaves in the variable, so any change it
        // makes also appears in the report.
        PrinoTec.RalvoBexEvents.LogRalvoBexAllCoursesEvent(conn, "UPDATE", "CourseOfferings", false, userName, axYearStr, ref ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all grading periods. The descriptor cache is loaded after the token check, so no
    /// descriptor query runs when no configuration is returned.
    /// </summary>
    protected void btn_RalvoBex_send_grading_periods_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Send_Grading_Periods_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Grading Periods", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllGradingPeriods(conn, ref descriptorsCache, axYearStr, APIconfiguration, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "GradingPeriods", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all locations and logs them under Locations. No descriptor cache is needed for this
    /// routine.
    /// </summary>
    protected void btn_RalvoBex_send_locations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Send_Locations_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Locations", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllLocations(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable);
        // Two statements share this line: the event is logged from the detail table first, and
        // then ProcessDetailTableForReporting, which takes that table by ref, builds the report.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Locations", false, userName, axYearStr, ErrorLogDetailTable); IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all post-graduate activities. Here the descriptor cache is loaded before the token
    /// check, so that query runs even when no configuration is returned.
    /// </summary>
    protected void btn_RalvoBex_send_post_graduate_activities_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Post_Graduate_Activities_";

        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Post Graduate Activities", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllPostGraduateActivities(conn, ref descriptorsCache, axYearStr, APIconfiguration, ref ErrorLogDetailTable);

        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "PostGraduateActivities", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();

        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        // The only handler on this page that writes its own timestamp. The key is the year plus
        // the label's server ID, the same pair SetTimeLabels reads on the next line, so renaming
        // the label's ID breaks the link to earlier stamps.
        ralvobex_zenretix.UpdateTimeStamp(schoolSpecsYear, lbl_RalvoBex_send_post_graduate_activities_timestamp.ID, conn);
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all schools through SendAllSchools with the user name and logs them under Schools. The
    /// checklist preferences are saved before the send.
    /// </summary>
    protected void btn_RalvoBex_send_schools_crdc_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Schools_CRDC_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        Save_RalvoBex_Prefs();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Schools (CRDC)", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllSchools(conn, axYearStr, APIconfiguration, userName, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Schools", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all sections. The error message is seeded with "Send All Sections: ", and the message
    /// and error count are passed by ref; the results are logged under Sections.
    /// </summary>
    protected void btn_RalvoBex_send_sections_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errMsg = "Send All Sections: ";
        int errorCount = 0;
        hdn_buttonClicked.Value = "Send_Sections_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Sections", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllSections(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "Sections", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all sessions with the descriptor cache. It logs through LogRalvoBexSessionEvent
    /// instead of the general event logger used by most handlers.
    /// </summary>
    protected void btn_RalvoBex_send_sessions_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Send_Sessions_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Sessions", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllSessions(conn, ref descriptorsCache, axYearStr, APIconfiguration, ref ErrorLogDetailTable);

        PrinoTec.RalvoBexEvents.LogRalvoBexSessionEvent(conn, "UPDATE", "Sessions", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all staff cohort associations with the user name, after saving the checkbox
    /// preferences. Its summary header says "Update" instead of "Send", which is how it appears in
    /// the printed report.
    /// </summary>
    protected void btn_RalvoBex_send_staff_cohort_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Staff_Cohort_Associations_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        Save_RalvoBex_Prefs();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Update - Staff Cohort Associations", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllStaffCohortAssociations(conn, axYearStr, userName, APIconfiguration, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "StaffCohortAssociations", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Replaces staff education organization assignment associations: everything remote is deleted
    /// and then the current set is posted. Both steps write to one detail table, and a single
    /// UPDATE event covers both.
    /// </summary>
    protected void btn_RalvoBex_send_staff_ed_org_assignment_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Assignment_Associations_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff Education Organization Assignment Associations", ref ErrorLogSummaryTable, true);

        // The delete runs first and takes only the configuration and the detail table, so its rows
        // come before the post rows in the report.
        ralvobex_ne.DeleteAllStaffEducationOrganizationAssignmentAssociations(APIconfiguration, ref ErrorLogDetailTable);

        ralvobex_ne.SendAllStaffEducationOrganizationAssignmentAssociations(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "StaffEdOrgAssignmentAssociations", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Replaces staff education organization contact associations. Unlike the assignment handler,
    /// it keeps the deletion and post results in separate tables, so the event log gets a DELETE
    /// entry and an UPDATE entry of its own.
    /// </summary>
    protected void btn_RalvoBex_send_staff_ed_org_contact_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Contact_Associations_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataTable ErrorLogDetailTable_Deletions = new DataTable();
        DataTable ErrorLogDetailTable_Posts = new DataTable();
        DataTable ErrorLogDetailTable_AllActions = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary(ralvobex_ne.stateDataSystemBrandname + " Send - Staff Education Organization Contact Associations", ref ErrorLogSummaryTable, true);

        ralvobex_ne.DeleteAllStaffEducationOrganizationContactAssociations(APIconfiguration, ref ErrorLogDetailTable_Deletions);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "DELETE", "StaffEdOrgContactAssociations", false, userName, axYearStr, ErrorLogDetailTable_Deletions);

        ralvobex_ne.SendAllStaffEducationOrganizationContactAssociations(conn, ref descriptorsCache, axYearStr, APIconfiguration, ref ErrorLogDetailTable_Posts);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "StaffEdOrgContactAssociations", false, userName, axYearStr, ErrorLogDetailTable_Posts);

        // Merging into the empty table copies the deletion table's schema and rows, and then
        // appends the post rows, so the report lists deletions first. For example, 3 deletion rows
        // and 5 post rows give 8 rows in that order.
        ErrorLogDetailTable_AllActions.Merge(ErrorLogDetailTable_Deletions);
        ErrorLogDetailTable_AllActions.Merge(ErrorLogDetailTable_Posts);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable_AllActions, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");
        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable_AllActions;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Replaces staff school associations with a delete and then a send into one detail table. This
    /// delete, unlike the section and assignment deletes, receives the connection and year string.
    /// The descriptor cache is loaded before the token check.
    /// </summary>
    protected void btn_RalvoBex_send_staff_school_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Send_Staff_School_Associations_";

        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff School Associations", ref ErrorLogSummaryTable, true);
        // The delete must come before the send: in the other order the associations just posted
        // would be removed again.
        ralvobex_ne.DeleteAllStaffSchoolAssociations(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable);
        ralvobex_ne.SendAllStaffSchoolAssociations(conn, ref descriptorsCache, axYearStr, APIconfiguration, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "StaffSchoolAssociations", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Replaces staff section associations: it deletes them all through the API, then sends the
    /// current set with the descriptor cache, and logs one UPDATE event for both steps.
    /// </summary>
    protected void btn_RalvoBex_send_staff_section_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        hdn_buttonClicked.Value = "Send_Staff_Section_Associations_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Send - Staff Section Associations", ref ErrorLogSummaryTable, true);
        ralvobex_ne.DeleteAllStaffSectionAssociations(APIconfiguration, ref ErrorLogDetailTable);
        ralvobex_ne.SendAllStaffSectionAssociations(conn, ref descriptorsCache, axYearStr, APIconfiguration, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "StaffSectionAssociations", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Sends all student cohort associations with the user name, after saving the checkbox
    /// preferences. Like the staff cohort handler, its header reads "Update".
    /// </summary>
    protected void btn_RalvoBex_send_student_cohort_associations_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        hdn_buttonClicked.Value = "Send_Student_Cohort_Associations_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        Save_RalvoBex_Prefs();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("ADVISER Update - Student Cohort Associations", ref ErrorLogSummaryTable, true);
        ralvobex_ne.SendAllStudentCohortAssociations(conn, axYearStr, userName, APIconfiguration, ref ErrorLogDetailTable);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "StudentCohortAssociations", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Send");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Refreshes courses from the API. It uses the same split by year and event name as the
    /// mass-exit handler, but builds the report with direction "Receive" and shows the HTML print
    /// button.
    /// </summary>
    protected void btn_RalvoBex_update_all_courses_Click(object sender, System.EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errMsg = "Update All Courses: ";
        int errorCount = 0;

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        errMsg = "Update All Courses: Gathering Descriptors.";
        DataTable descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(axYearStr, conn);

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref ErrorLogSummaryTable, true);
        if (schoolSpecsYear >= 2024)
        {
            ralvobex_ne.UpdateAllCourses(conn, axYearStr, APIconfiguration, ref descriptorsCache, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "RalvoBexCoursesTableFromAPI", false, userName, axYearStr, ErrorLogDetailTable);
        }
        else
        {
            ralvobex_ne.UpdateAllCourses_v6(conn, axYearStr, APIconfiguration, ref descriptorsCache, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "RalvoBexCoursesTableFromAPI", false, userName, axYearStr, ErrorLogDetailTable);
        }
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Receive");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Refreshes descriptors from the API. The error message starts empty, and the error count is
    /// passed by ref; the event is logged as RalvoBexDescriptorsFromAPI.
    /// </summary>
    protected void btn_RalvoBex_update_all_descriptors_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errMsg = "";
        int errorCount = 0;

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Descriptors", ref ErrorLogSummaryTable, true);
        ralvobex_ne.UpdateAllDescriptors(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "RalvoBexDescriptorsFromAPI", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Receive");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Refreshes local education agencies from the API and logs the result under LEAsTableFromAPI.
    /// The error message is seeded with a label and passed by ref.
    /// </summary>
    protected void btn_RalvoBex_update_all_local_education_agencies_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errMsg = "Update All Local Education Agencies: ";
        int errorCount = 0;
        hdn_buttonClicked.Value = "Update_All_Local_Education_Agencies_";

        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();

        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All LEAs", ref ErrorLogSummaryTable, true);
        ralvobex_ne.UpdateAllLocalEducationAgencies(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "LEAsTableFromAPI", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, axYearStr, "Receive");

        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Refreshes schools from the API and logs the result under SchoolsTableFromAPI. The report is
    /// built with direction "Receive" and shown with the HTML print button.
    /// </summary>
    protected void btn_RalvoBex_update_all_schools_Click(object sender, EventArgs e)
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string errMsg = "Update All Schools: ";
        int errorCount = 0;
        MelbeLix.Sdk.Client.Configuration APIconfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(conn, axYearStr, ralvobex_ne_configuration.apiModes.dataManagementApi);
        if (APIconfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        DataTable ErrorLogSummaryTable = new DataTable();
        DataTable ErrorLogDetailTable = new DataTable();
        DataSet ds = new DataSet();
        ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        IxteZa.Reporting.addLineToSummary("RalvoBex Process - Update All Schools", ref ErrorLogSummaryTable, true);
        ralvobex_ne.UpdateAllSchools(conn, axYearStr, APIconfiguration, ref ErrorLogDetailTable, ref errMsg, ref errorCount);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(conn, "UPDATE", "SchoolsTableFromAPI", false, userName, axYearStr, ErrorLogDetailTable);
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ErrorLogDetailTable, ref ErrorLogSummaryTable, ref ds, axYearStr, "Receive");
        ds_pdfData = ds;
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Renders the report kept in ds_pdfData. A null DataSet, or one with no tables, stops the
    /// handler with an alert before the preference is read. The summary and detail label texts
    /// become the report headings.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    { 
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;        
        }

        // For example, with hdn_buttonClicked "Send_Cohorts_" the summary output is named
        // ADVISER_Start_Year_Send_Cohorts_Summary_Report. After cancel, the suffix is empty, and
        // the name is just the prefix plus the report kind.
        string pdfFileName = "ADVISER_Start_Year_" + hdn_buttonClicked.Value;
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The organization name in the report comes from the building at index 0 of the
            // license specs, whichever building the user works in.
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, (int) schoolSpecsYear, pdfFileName + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, (int)schoolSpecsYear, pdfFileName + "Summary_Report");
        }
        // Preference for getting the detailed report in JSON format.
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, schoolSpecsYear, pdfFileName);
        }
        else
        {
            // Any other preference value, including an empty one, produces no output and asks the
            // user to set the detail level first.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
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
    /// Builds the one-column DataTable of instruction lines for the details grid. Rows.Add with one
    /// string works because the table has exactly one column, and empty strings give blank spacer
    /// rows. Years before 2018 get guidance by resource-group page, and later years the tab-by-tab
    /// walkthrough; for example, 2017 shows the group list.
    /// </summary>
    protected void BuildDetailsList()
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable dt = new DataTable();
        DataColumn column;
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Description";
        dt.Columns.Add(column);

        dt.Rows.Add("ADVISER Reporting in ZENRETIX");
        dt.Rows.Add("");

        dt.Rows.Add("General Notes:");
        if (schoolSpecsYear < 2018)
        {
            dt.Rows.Add("ADVISER Reporting is broken up into several groups of resources.");
            dt.Rows.Add("Each resource group will have a page in the ADVISER submenu, for example Update General, Update Student, etc.");
            dt.Rows.Add("");

            dt.Rows.Add("ADVISER Resource Groups:");
            dt.Rows.Add("To update general info about your calendar, courses, and staff use Nebraska - ADVISER - Update General.");
            dt.Rows.Add("To update student info use Nebraska - ADVISER Update Students.");
            dt.Rows.Add("To update parent info use Nebraska - ADVISER Update Parents.");
            dt.Rows.Add("To update attendance info use Nebraska - ADVISER Update Attendance.");
            dt.Rows.Add("To update discipline info use Nebraska - ADVISER Update Discipline.");
            dt.Rows.Add("To update programs such as 504, CTE, Title I, Homeless, and EE info use Nebraska - ADVISER Update Programs.");
            dt.Rows.Add("To update transcripts info use Nebraska - ADVISER Update Transcripts.");
        }
        else
        {
            dt.Rows.Add("ADVISER Reporting begins by submitting batches of information by using the buttons on this page in the various tabs.");
            dt.Rows.Add("The general procedure is to work your way through each tab from top to bottom, working your way through the tabs from left to right,");
            dt.Rows.Add("for example, Prep tab, then General tab, etc.");
            dt.Rows.Add("The Prep tab has several check boxes pertaining to preliminary steps you must take prior to submitting ADVISER data.");
            dt.Rows.Add("The subsequent tabs contain buttons that allow you to submit specific batches of ADVISER data.");
        }


        gv_details.DataSource = dt;
        gv_details.DataBind();

    }

    /// <summary>
    /// Every checkbox handler below saves all thirteen box states, not only the one that changed,
    /// and then recomputes button state. Since EnableButtons ends by selecting the first tab, each
    /// tick brings that tab to the front.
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

    protected void cb_checklist_proceed_to_next_tab_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_update_grade_OnCheckedChanged(object sender, EventArgs e)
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
    /// The teacher-and-room check runs before the save: it unticks the box when any section lacks
    /// either one, so the stored preference and the button gates see the corrected value. It runs
    /// on unticking as well, and it still replaces the controls with its summary.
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

    protected void cb_RalvoBex_prep_students_OnCheckedChanged(object sender, EventArgs e)
    {
        // The primary-contact check runs before the save, so a failed check stores false and keeps
        // the send buttons disabled.
        MakeSureAllStudentsHavePrimaryContacts();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_teacher_nde_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        // The teacher state ID check runs before the save for the same reason: a teacher without
        // an ID unticks the box before it is stored.
        MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    /// <summary>
    /// The drop-down handlers only call Save_RalvoBex_Prefs. They rewrite the checkbox preferences
    /// and do not recompute button state.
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
    /// Recomputes which controls are usable from two flags. APIsettingsOK needs all four
    /// integration settings to be present, and checkBoxesOK also needs every prep box ticked. Some
    /// results further depend on the session year and on whether it is a CRDC reporting year.
    /// Page_Load calls this after loading the preferences, and each checkbox handler calls it after
    /// saving.
    /// </summary>
    protected void EnableButtons()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        bool checkBoxesOK = false;
        bool APIsettingsOK = false;

        string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", axYearStr);
        // Reads the enabled integration row with vendor number 5 from the year's Integrations
        // table. If several rows match, only the first is used; if none match, all four settings
        // stay empty.
        DataTable apiSettings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrationsTableName + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", conn);
        string OAuthUrl = "";
        string ApiUrl = "";
        string ClientKey = "";
        string ClientSecret = "";
        if (apiSettings.Rows.Count > 0)
        {
            ApiUrl = apiSettings.Rows[0]["ApiUrl"].ToString();
            OAuthUrl = apiSettings.Rows[0]["OauthUrl"].ToString();
            ClientKey = apiSettings.Rows[0]["ClientKey"].ToString();
            ClientSecret = apiSettings.Rows[0]["ClientSecret"].ToString();
        }
        // All four settings must be non-empty. For example, URLs and key set but the secret blank
        // leaves both flags false, which disables even the update-from-API buttons.
        if ((ApiUrl != "") && (OAuthUrl != "") && (ClientKey != "") && (ClientSecret != ""))
        {
            APIsettingsOK = true;
            // Only the seven prep boxes count here. The five checklist boxes and the post-graduate
            // box play no part in checkBoxesOK, and since APIsettingsOK is already true in this
            // branch, the assignment simply sets it true.
            if ((cb_RalvoBex_prep_students.Checked == true) && (cb_RalvoBex_prep_student_lunch_status.Checked == true) && (cb_RalvoBex_prep_district_day_names.Checked == true) && (cb_RalvoBex_prep_calendar_dates.Checked == true) && (cb_RalvoBex_prep_teacher_nde_state_ids.Checked == true) && (cb_RalvoBex_prep_section_teacher_and_room.Checked == true) && (cb_RalvoBex_prep_schedules_complete.Checked == true))
            {
                checkBoxesOK = APIsettingsOK;
            }
        }

        // The update-from-API buttons need working settings only, not the checklist, so reference
        // data can be refreshed before the prep steps are done. The descriptors button is also
        // hidden, not just disabled, when settings are missing.
        btn_RalvoBex_update_all_courses.Enabled = APIsettingsOK;
        lbl_RalvoBex_update_all_courses_timestamp.Visible = APIsettingsOK;
        btn_RalvoBex_update_all_schools.Enabled = APIsettingsOK;
        lbl_RalvoBex_update_all_schools_timestamp.Visible = APIsettingsOK;
        btn_RalvoBex_update_all_local_education_agencies.Enabled = APIsettingsOK;
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Visible = APIsettingsOK;
        btn_RalvoBex_update_all_descriptors.Visible = APIsettingsOK;
        btn_RalvoBex_update_all_descriptors.Enabled = APIsettingsOK;
        lbl_RalvoBex_update_all_descriptors_timestamp.Visible = APIsettingsOK;
        // Every send button and its timestamp follow checkBoxesOK. The timestamps are hidden
        // whenever their button is disabled.
        btn_RalvoBex_send_calendar6.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_calendar_timestamp.Visible = checkBoxesOK;
        btn_RalvoBex_send_sessions7.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_sessions_timestamp.Visible = checkBoxesOK;
        btn_RalvoBex_send_grading_periods6.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_grading_periods_timestamp.Visible = checkBoxesOK;
        // Calendar dates can be sent only for years before 2019. From 2019 on, the button stays
        // disabled and an explanatory label is shown instead, and SetTimeLabels puts the last-run
        // text in its tooltip. For example, 2018 with a full checklist enables the button; 2019
        // never does.
        btn_RalvoBex_send_calendar_dates7.Enabled = (checkBoxesOK && schoolSpecsYear < 2019);
        lbl_RalvoBex_send_calendar_dates_timestamp.Visible = (checkBoxesOK && schoolSpecsYear < 2019);
        lbl_RalvoBex_send_calendar_dates.Visible = (schoolSpecsYear >= 2019);
        btn_RalvoBex_send_locations6.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_locations_timestamp.Visible = checkBoxesOK;
        btn_RalvoBex_send_class_periods6.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_class_periods_timestamp.Visible = checkBoxesOK;
        btn_RalvoBex_send_course_offerings10.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_course_offerings_timestamp.Visible = checkBoxesOK;
        btn_RalvoBex_send_sections11.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_sections_timestamp.Visible = checkBoxesOK;

        // Computed once and used below to gate the contact-association button and its note label.
        bool reportYearIsCrdcYear = ralvobex_ne.Is_CRDC_ReportingYear((int) schoolSpecsYear);

        btn_RalvoBex_send_staff_ed_org_assignment_associations19.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.Visible = checkBoxesOK;
        // The contact-association button is shown only for 2019 through 2023 and enabled only in
        // CRDC years with a full checklist. The note label appears in that range when the year is
        // not a CRDC year. For example, a non-CRDC 2020 shows the disabled button with the note.
        // The single & on bools evaluates both sides and gives the same value as &&.
        btn_RalvoBex_send_staff_ed_org_contact_associations20.Visible = ((schoolSpecsYear >= 2019) && schoolSpecsYear < 2024);
        btn_RalvoBex_send_staff_ed_org_contact_associations20.Enabled = (checkBoxesOK & reportYearIsCrdcYear);
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Visible = ((checkBoxesOK & reportYearIsCrdcYear) && schoolSpecsYear < 2024);
        lbl_RalvoBex_send_staff_ed_org_contact_associations.Visible = ((schoolSpecsYear >= 2019) && (schoolSpecsYear < 2024) && !reportYearIsCrdcYear);
        btn_RalvoBex_send_staff_school_associations20.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_staff_school_associations_timestamp.Visible = checkBoxesOK;
        btn_RalvoBex_send_staff_section_associations20.Enabled = checkBoxesOK;
        lbl_RalvoBex_send_staff_section_associations_timestamp.Visible = checkBoxesOK;
        // Added for CTE teacher endorsement
        if (schoolSpecsYear >= 2022)
        {
            btn_create_default_learning_modalities.Visible = true;
            lbl_create_default_learning_modalities_timestamp.Visible = true;
        }

        // These pairs combine checkBoxesOK with APIsettingsOK, but the result is the same as
        // checkBoxesOK alone, because checkBoxesOK can only be true when APIsettingsOK is.
        btn_RalvoBex_send_schools_crdc.Enabled = (checkBoxesOK & APIsettingsOK);
        lbl_RalvoBex_send_schools_crdc_timestamp.Visible = (checkBoxesOK & APIsettingsOK);
        btn_RalvoBex_send_cohorts.Enabled = (checkBoxesOK & APIsettingsOK);
        lbl_RalvoBex_send_cohorts_timestamp.Enabled = (checkBoxesOK & APIsettingsOK);
        btn_RalvoBex_send_staff_cohort_associations.Enabled = (checkBoxesOK & APIsettingsOK);
        lbl_RalvoBex_send_staff_cohort_associations_timestamp.Enabled = (checkBoxesOK & APIsettingsOK);
        btn_RalvoBex_send_student_cohort_associations.Enabled = (checkBoxesOK & APIsettingsOK);
        lbl_RalvoBex_send_student_cohort_associations_timestamp.Enabled = (checkBoxesOK & APIsettingsOK);

        // Post-graduate sending also needs the post-graduate box ticked, on top of the full
        // checklist; the API flag is not consulted separately here.
        bool postGradButtonIsNeeded = cb_adviser_set_post_grad_data_elements.Checked;
        btn_RalvoBex_send_post_graduate_activities.Enabled = (checkBoxesOK & postGradButtonIsNeeded);
        lbl_RalvoBex_send_post_graduate_activities_timestamp.Visible = (checkBoxesOK & postGradButtonIsNeeded);

        // Selects the first tab after every recalculation, so whichever tab the user was on is
        // replaced by the first one.
        tabc_RalvoBex_start_year.ActiveTabIndex = 0;
    }

    /// <summary>
    /// Restores the checklist from per-year district preferences, defaulting to unchecked. The key
    /// year is the session year plus one, the same shift Save_RalvoBex_Prefs uses; both must change
    /// together.
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        // Each box is read with -1 as the second key and "false" as the default. Convert.ToBoolean
        // accepts "true" and "false" in any case and throws FormatException for other text. For
        // example, session year 2024 reads the values stored under 2025.
        cb_RalvoBex_prep_students.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_PrepStudents", "false", conn));
        cb_RalvoBex_prep_student_lunch_status.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_PrepStudentLunchStatus", "false", conn));
        cb_RalvoBex_prep_district_day_names.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_PrepDayNames", "false", conn));
        cb_RalvoBex_prep_calendar_dates.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_PrepCalendarDates", "false", conn));
        cb_RalvoBex_prep_teacher_nde_state_ids.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_PrepTeacherStateIds", "false", conn));
        cb_RalvoBex_prep_section_teacher_and_room.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_PrepSectionTeacherRoom", "false", conn));
        cb_RalvoBex_prep_schedules_complete.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_PrepSchedulesComplete", "false", conn));
        cb_checklist_mass_change_fields.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistMassChange", "false", conn));
        cb_checklist_manual_edit_seniors.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistManualEdit", "false", conn));
        cb_checklist_mass_exit_students.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistMassExit", "false", conn));
        cb_checklist_update_grade.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistUpdateGrade", "false", conn));
        cb_checklist_proceed_to_next_tab.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistNextTabs", "false", conn));
        cb_adviser_set_post_grad_data_elements.Checked = Convert.ToBoolean(Common_thread_safe.LoadKeyValueFromPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistPostGrad", "false", conn));

        // The detail level is stored under year 0, so it is shared across years. With nothing
        // stored it falls back to "Summary", which gives the summary PDF on print.
        hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", conn);
    }

    /// <summary>
    /// Checks, building by building, that every course section in use has a teacher and a room. It
    /// writes one detail row per missing item, or a single success row when none are missing, and
    /// unticks the related box on failure. The result is shown in the summary panel, and ds_pdfData
    /// is left as it was.
    /// </summary>
    protected void MakeSureAllCourseSectionsInUseHaveTeacherAndRoomAssigned()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", axYearStr);
        string scheduleGradesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", axYearStr);
        string teachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", axYearStr);
        string termsTableName = "Static_Terms";
        string gradingTermCrossWalkTableName = "static_GradingTermCrosswalk";
        DataTable ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ErrorLogDetailTable = IxteZa.Reporting.createRalvoBexErrorLogDT();

        short buildingCount = 0;
        // The preallocated array is replaced by the one GetNuggetSpecs returns, and buildingCount,
        // not the array length, bounds the loop.
        Lic_Specs_thread_safe.SchoolSpecsData[] buildingsList = new Lic_Specs_thread_safe.SchoolSpecsData[(int)Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        buildingsList = Lic_Specs_thread_safe.GetNuggetSpecs(axYearStr, out buildingCount, conn);

        for (short i = 0; i < buildingCount; i++)
        {
            Int16 buildingNumber = Convert.ToInt16(buildingsList[i].lic_Number);
            // Entries with a building number of zero or less are skipped, so they add no rows and
            // no errors.
            if (buildingNumber > 0)
            {
                string coursesSectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", axYearStr, buildingNumber);
                string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", axYearStr, buildingNumber);
                // Lists each distinct course section that at least one student of this building,
                // flagged for state reporting, is scheduled into. Sections are kept only if they
                // have a term code from 1 to 17, a period that is set and not 255, a non-blank
                // SCED code, and a matching crosswalk row (inner join). The terms table is a left
                // join, so a missing term description leaves TermCodeDescShort empty.
                DataTable xDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum as LocalCourseCode, c.UserCourseID as LocalCourseCode_21 " +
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
                    ", cs.Room " +
                    "FROM " + scheduleGradesTableName + " sg " +
                    " JOIN " + studentsTablename + " s ON sg.StuRefNum = s.StuRefNum " +
                    " JOIN " + coursesSectionsTablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    " JOIN " + coursesTablename + " c ON cs.CourseNum = c.CourseNum " +
                    " LEFT JOIN " + termsTableName + " tc ON tc.TermCode = cs.TermCode " +
                    " JOIN " + gradingTermCrossWalkTableName + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                    "WHERE s.DbBuildingNumber = " + buildingNumber.ToString() +
                    " AND s.IsIncludeInStateReporting = 1" +
                    " AND cs.TermCode IS NOT NULL " +
                    " AND cs.TermCode <> 0 " +
                    " AND cs.Period IS NOT NULL " +
                    " AND cs.Period <> 255 " +
                    " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                    " AND c.ScedCode <> '' AND c.ScedCode <> ' '" +
                    " ORDER BY c.CourseNum;"
                    , conn);

                for (int i2 = 0; i2 < xDT.Rows.Count; i2++)
                {
                    String teacherNum = xDT.Rows[i2]["Teacher"].ToString().Trim();
                    String roomNum = xDT.Rows[i2]["Room"].ToString().Trim();
                    string courseCode = "";
                    // The course code in the messages is CourseNum before 2021 and UserCourseID
                    // from 2021 on. For example, year 2020 reports CourseNum.
                    if (schoolSpecsYear < 2021)
                    {
                        courseCode = xDT.Rows[i2]["LocalCourseCode"].ToString();
                    }
                    else
                    {
                        courseCode = xDT.Rows[i2]["LocalCourseCode_21"].ToString();
                    }
                    string sectionID = xDT.Rows[i2]["SectionID"].ToString().Trim();
                    string termCode = xDT.Rows[i2]["TermCodeDescShort"].ToString();
                    // Teacher and room are compared as trimmed text with "0", so a section lacking
                    // both yields two detail rows. A NULL value becomes an empty string and is not
                    // flagged.
                    if (teacherNum == "0")
                    {
                        DataRow dataRow = ErrorLogDetailTable.NewRow();
                        dataRow["ERROR"] = "No teacher assigned for Building: " + buildingNumber + "  Course: " + courseCode + "  Section: " + sectionID + "  Term: " + termCode;
                        ErrorLogDetailTable.Rows.Add(dataRow);
                    }
                    if (roomNum == "0")
                    {
                        DataRow dataRow = ErrorLogDetailTable.NewRow();
                        dataRow["ERROR"] = "No room assigned for Building: " + buildingNumber + "  Course: " + courseCode + "  Section: " + sectionID + "  Term: " + termCode;
                        ErrorLogDetailTable.Rows.Add(dataRow);
                    }
                }
            }
        }
        // An empty detail table means success, which is reported as one informational row in the
        // same ERROR column. Otherwise a summary line is added and the box is unticked, so the
        // save that follows stores false.
        if (ErrorLogDetailTable.Rows.Count == 0)
        {
            DataRow dataRow = ErrorLogDetailTable.NewRow();
            dataRow["ERROR"] = "All course sections in use have teachers and rooms assigned.";
            ErrorLogDetailTable.Rows.Add(dataRow);
        }
        else
        {
            DataRow dataRow = ErrorLogSummaryTable.NewRow();
            dataRow["ERROR"] = "All course sections in use must have a teacher and room assigned.";
            ErrorLogSummaryTable.Rows.Add(dataRow);
            cb_RalvoBex_prep_section_teacher_and_room.Checked = false;
        }

        // The result uses the same summary panel as the action handlers, with the HTML print
        // button, and the user leaves it through the cancel handler.
        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Checks that every student included in state reporting has a primary contact. This check
    /// spans all buildings at once, with no loop per building, and unticks the students box when
    /// any student lacks a contact.
    /// </summary>
    protected void MakeSureAllStudentsHavePrimaryContacts()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", axYearStr);
        string studentContactRefTableName = "StuContactRef";
        string contactsTableName = "Contacts";
        DataTable ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ErrorLogDetailTable = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Left-joins each student to contact references of record type 1 and then to contacts. A
        // student with no such reference, or with a reference whose contact row is missing, gets a
        // contact name built only from empty parts, which TRIM turns into an empty string.
        // Students with grade 98 are excluded.
        DataTable xDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
            ", s.IsMember " +
            ", s.BuildingNumber " +
            ", s.DbBuildingNumber " +
            ", s.Grade " +
            ", s.LastName " +
            ", s.FirstName " +
            ", TRIM(CONCAT(IFNULL(s.LastName, ''),' ',IFNULL(s.FirstName, ''), ' ',IFNULL(s.MiddleName, ''))) AS StudentName " +
            ", c.FamRefNum " +
            ", TRIM(CONCAT(IFNULL(c.Title, ''),' ',IFNULL(c.FirstName, ''),' ',IFNULL(c.LastName, ''))) AS ContactName " +
            " FROM " + studentsTablename + " s " +
            " LEFT JOIN " + studentContactRefTableName + " scr " +
            " ON s.StuRefNum = scr.StuRefNum " +
            " AND scr.RecordType = 1 " +
            " LEFT JOIN " + contactsTableName + " c " +
            " ON scr.FamRefNum = c.FamRefNum " +
            " WHERE s.IsIncludeInStateReporting = 1 " +
            " AND s.Grade!=98 " +
            " ORDER BY s.BuildingNumber, s.Grade, s.LastName, s.FirstName, s.MiddleName;"
            , conn);

        for (int i = 0; i < xDT.Rows.Count; i++)
        {
            String sContactName = xDT.Rows[i]["ContactName"].ToString().Trim();
            // The check is on the trimmed contact name. A student with several type-1 references
            // appears once per reference and is flagged for each one that is empty.
            if (sContactName == "")
            {
                String sStudentName = xDT.Rows[i]["StudentName"].ToString().Trim();
                DataRow dataRow = ErrorLogDetailTable.NewRow();
                dataRow["ERROR"] = "No primary contact for: " + sStudentName;
                ErrorLogDetailTable.Rows.Add(dataRow);
            }
        }
        // With no missing contacts, a single success row is added; otherwise a summary line is
        // added and the box is unticked before the caller saves.
        if (ErrorLogDetailTable.Rows.Count == 0)
        {
            DataRow dataRow = ErrorLogDetailTable.NewRow();
            dataRow["ERROR"] = "All students included in state reporting have primary contacts.";
            ErrorLogDetailTable.Rows.Add(dataRow);
        }
        else
        {
            DataRow dataRow = ErrorLogSummaryTable.NewRow();
            dataRow["ERROR"] = "All students included in state reporting must have a primary contact.";
            ErrorLogSummaryTable.Rows.Add(dataRow);
            cb_RalvoBex_prep_students.Checked = false;
        }

        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// Checks, building by building, that each teacher assigned to a section in use has a state ID.
    /// The section filters match the teacher-and-room check, sections with no teacher are excluded,
    /// and a failure unticks the teacher state ID box.
    /// </summary>
    protected void MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));
        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", axYearStr);
        string scheduleGradesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", axYearStr);
        string teachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", axYearStr);
        string termsTableName = "Static_Terms";
        string gradingTermCrossWalkTableName = "static_GradingTermCrosswalk";
        DataTable ErrorLogSummaryTable = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ErrorLogDetailTable = IxteZa.Reporting.createRalvoBexErrorLogDT();

        short buildingCount = 0;
        Lic_Specs_thread_safe.SchoolSpecsData[] buildingsList = new Lic_Specs_thread_safe.SchoolSpecsData[(int)Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        buildingsList = Lic_Specs_thread_safe.GetNuggetSpecs(axYearStr, out buildingCount, conn);

        for (short i = 0; i < buildingCount; i++)
        {
            Int16 buildingNumber = Convert.ToInt16(buildingsList[i].lic_Number);
            if (buildingNumber > 0)
            {
                string coursesSectionsTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", axYearStr, buildingNumber);
                string coursesTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", axYearStr, buildingNumber);
                // The teacher table is left-joined, and FileFolder is read as the state ID. The
                // GROUP BY on teacher last and first name gives one row per name pair, so a
                // teacher scheduled into many sections is reported once, and teachers who share a
                // full name share a row.
                DataTable xDT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum " +
                    ", c.UserCourseId " +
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
                    ", cs.Room " +
                    ", cs.DeliveryModel " +
                    ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition " +
                    ", tchr.FileFolder AS NDE_StateID " +
                    ", tchr.FirstName AS TchrFirstName " +
                    ", tchr.LastName AS TchrLastName " +
                    "FROM " + scheduleGradesTableName + " sg " +
                    " JOIN " + studentsTablename + " s ON sg.StuRefNum = s.StuRefNum " +
                    " JOIN " + coursesSectionsTablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    " JOIN " + coursesTablename + " c ON cs.CourseNum = c.CourseNum " +
                    " LEFT JOIN " + teachersTableName + " tchr ON cs.Teacher = tchr.TeacherNumber " +
                    " LEFT JOIN " + termsTableName + " tc ON tc.TermCode = cs.TermCode " +
                    " JOIN " + gradingTermCrossWalkTableName + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                    "WHERE s.DbBuildingNumber = " + buildingNumber.ToString() +
                    " AND s.IsIncludeInStateReporting = 1" +
                    " AND cs.TermCode IS NOT NULL " +
                    " AND cs.TermCode <> 0 " +
                    " AND cs.Period IS NOT NULL " +
                    " AND cs.Period <> 255 " +
                    " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                    " AND c.ScedCode <> '' AND c.ScedCode <> ' '" +
                    " AND cs.Teacher!=0 " +
                    " GROUP BY TchrLastName, TchrFirstName " +
                    " ORDER BY cs.Teacher,c.CourseNum;"
                    , conn);

                for (int i2 = 0; i2 < xDT.Rows.Count; i2++)
                {
                    String sNDEStateId = xDT.Rows[i2]["NDE_StateID"].ToString().Trim();
                    // An empty state ID is flagged, and so is a teacher number with no teacher
                    // record, because the left join then yields NULL and ToString gives an empty
                    // string.
                    if (sNDEStateId == "")
                    {
                        String sTchrFirstName = xDT.Rows[i2]["TchrFirstName"].ToString().Trim();
                        String sTchrLastName = xDT.Rows[i2]["TchrLastName"].ToString().Trim();
                        DataRow dataRow = ErrorLogDetailTable.NewRow();
                        dataRow["ERROR"] = "No state ID for: " + sTchrLastName + ", " + sTchrFirstName;
                        ErrorLogDetailTable.Rows.Add(dataRow);
                    }
                }
            }
        }
        if (ErrorLogDetailTable.Rows.Count == 0)
        {
            DataRow dataRow = ErrorLogDetailTable.NewRow();
            dataRow["ERROR"] = "All teachers assigned to course sections in use have state IDs.";
            ErrorLogDetailTable.Rows.Add(dataRow);
        }
        else
        {
            DataRow dataRow = ErrorLogSummaryTable.NewRow();
            dataRow["ERROR"] = "All teachers assigned to course sections in use must have a state ID.";
            ErrorLogSummaryTable.Rows.Add(dataRow);
            cb_RalvoBex_prep_teacher_nde_state_ids.Checked = false;
        }

        rpt_summary.DataSource = ErrorLogSummaryTable;
        rpt_summary.DataBind();
        rpt_details.DataSource = ErrorLogDetailTable;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        SetTimeLabels();
    }

    /// <summary>
    /// On every request, registers full-postback controls and resets the print buttons. On first
    /// load only, it checks certification and privilege, sets the async timeout, and, when
    /// integration settings are complete, loads preferences, button state, event history,
    /// instructions, timestamps and tab availability.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);

        // Makes these buttons and checkboxes post back the whole page instead of doing an
        // asynchronous update-panel postback. A control left off this list updates only its own
        // panel when clicked.
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_update_all_descriptors);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_update_all_local_education_agencies);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_update_all_schools);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_update_all_courses);
        // Added for CTE Teacher endorsement 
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
        scriptManager.RegisterPostBackControl(this.cb_RalvoBex_prep_students);
        scriptManager.RegisterPostBackControl(this.cb_RalvoBex_prep_student_lunch_status);
        scriptManager.RegisterPostBackControl(this.cb_RalvoBex_prep_district_day_names);
        scriptManager.RegisterPostBackControl(this.cb_RalvoBex_prep_calendar_dates);
        scriptManager.RegisterPostBackControl(this.cb_RalvoBex_prep_teacher_nde_state_ids);
        scriptManager.RegisterPostBackControl(this.cb_RalvoBex_prep_section_teacher_and_room);
        scriptManager.RegisterPostBackControl(this.cb_RalvoBex_prep_schedules_complete);

        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_post_graduate_activities);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_schools_crdc);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_cohorts);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_staff_cohort_associations);
        scriptManager.RegisterPostBackControl(this.btn_RalvoBex_send_student_cohort_associations);

        scriptManager.RegisterPostBackControl(this.cb_checklist_mass_change_fields);
        scriptManager.RegisterPostBackControl(this.cb_checklist_manual_edit_seniors);
        scriptManager.RegisterPostBackControl(this.cb_checklist_mass_exit_students);
        scriptManager.RegisterPostBackControl(this.cb_checklist_update_grade);
        scriptManager.RegisterPostBackControl(this.cb_checklist_proceed_to_next_tab);

        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print_pdf);

        // Reset on every request, so a page that shows the HTML print button reverts to the PDF
        // button on the next postback unless a handler changes it again.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;

        if (!Page.IsPostBack)
        {
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Certification decides which of the two panels is shown; the settings check and the
            // rest of first-load setup run either way.
            pnl_RalvoBex_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(schoolSpecsYear);
            pnl_main.Visible = DalmeVia.Certification.IsNebraskaCertified(schoolSpecsYear);

            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            // The async postback timeout comes from a preference stored under year 0, defaulting
            // to 900, and ScriptManager reads this value in seconds. A value that is not an
            // integer makes Convert.ToInt32 throw.
            int asyncPostbackTimeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", conn));
            scriptManager.AsyncPostBackTimeout = asyncPostbackTimeout;

            // Redirect with one argument ends the response, so a user without this privilege never
            // reaches the settings query below.
            if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            string axYearStr = String.Format("{0:00}{1:00}", (schoolSpecsYear % 100), ((schoolSpecsYear + 1) % 100));

            string integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", axYearStr);
            // Same integration query and emptiness test as EnableButtons. If only one of them is
            // changed, the page can show the controls while every button stays disabled, or the
            // reverse.
            DataTable apiSettings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrationsTableName + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", conn);
            string OAuthUrl = "";
            string ApiUrl = "";
            string ClientKey = "";
            string ClientSecret = "";
            if (apiSettings.Rows.Count > 0)
            {
                ApiUrl = apiSettings.Rows[0]["ApiUrl"].ToString();
                OAuthUrl = apiSettings.Rows[0]["OauthUrl"].ToString();
                ClientKey = apiSettings.Rows[0]["ClientKey"].ToString();
                ClientSecret = apiSettings.Rows[0]["ClientSecret"].ToString();
            }
            if ((ApiUrl == "") || (OAuthUrl == "") || (ClientKey == "") || (ClientSecret == ""))
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;

                // The five checklist boxes are hidden but still loaded and saved. They are not
                // part of the gating condition, so hiding them changes no button state.
                cb_checklist_mass_change_fields.Visible = false;
                cb_checklist_manual_edit_seniors.Visible = false;
                cb_checklist_mass_exit_students.Visible = false;
                cb_checklist_update_grade.Visible = false;
                cb_checklist_proceed_to_next_tab.Visible = false;

                // The preferences must be loaded before EnableButtons, because it reads the
                // checkbox states that Load_RalvoBex_Prefs sets.
                Load_RalvoBex_Prefs();
                EnableButtons();

                // The filter argument is an always-true condition, so only the 1000-row limit
                // bounds the history shown.
                rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(conn, axYearStr, " 1=1 ", 0, 1000);
                rpt_ralvobex_events.DataBind();
                update_panel_export_info.Update();

                BuildDetailsList();
                SetTimeLabels();
                pnl_details.Visible = true;

                tb_pnl_checklist.Enabled = true;

                tb_pnl_tables.Enabled = true;

                // The learning-modalities area is hidden from 2025 on; for example, 2024 shows it
                // and 2025 does not.
                if (schoolSpecsYear >= 2025)
                {
                    ph_learning_modalities.Visible = false;
                }
                else
                {
                    ph_learning_modalities.Visible = true;
                }

                tb_pnl_general.Enabled = true;

                tb_pnl_students.Enabled = true;

                // The cohorts tab is usable only before 2023. The CRDC tab also needs a CRDC
                // reporting year, so a CRDC year of 2022 enables it, while any year from 2023 on
                // does not.
                tb_pnl_cohorts.Enabled = (schoolSpecsYear < 2023);

                tb_panel_crdc.Enabled = (ralvobex_ne.Is_CRDC_ReportingYear(schoolSpecsYear) && (schoolSpecsYear < 2023));

                tb_pnl_post_graduate.Enabled = true;

            }
        }
    }


    /// <summary>
    /// Shows the resource-type, JSON-sent and timestamp columns only when the preference is
    /// "Detail". Every item raised here must contain controls with these three IDs, because
    /// FindControl returns null for a missing one.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        e.Item.FindControl("col_resource_type").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_json_sent").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
        e.Item.FindControl("col_time_stamp").Visible = hdn_ralvobexReportingPreference.Value == "Detail";
    }

    /// <summary>
    /// Writes all thirteen checkbox states as "true"/"false" under the session year plus one,
    /// matching Load_RalvoBex_Prefs, and stamps each with the user and time.
    /// </summary>
    protected void Save_RalvoBex_Prefs()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        DateTime curDateTime = DateTime.Now;
        // DateTime.Now.ToString() uses the server's current culture, and ReformatDateTimeForMySQL
        // turns that text into the stored format, so every preference saved in one call shares the
        // same timestamp.
        string currDateTime = Common_thread_safe.ReformatDateTimeForMySQL(curDateTime.ToString());
        // The year plus one, matching Load_RalvoBex_Prefs. For example, session year 2024 writes
        // under 2025, while SetTimeLabels reads timestamps under the unshifted 2024.
        int schoolSpecsYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        string preferenceValue = "";

        // Each box is stored as the literal "true" or "false", which Convert.ToBoolean reads back
        // on load. The second key is -1 here as well.
        preferenceValue = (cb_RalvoBex_prep_students.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_PrepStudents", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_RalvoBex_prep_student_lunch_status.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_PrepStudentLunchStatus", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_RalvoBex_prep_district_day_names.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_PrepDayNames", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_RalvoBex_prep_calendar_dates.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_PrepCalendarDates", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_RalvoBex_prep_teacher_nde_state_ids.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_PrepTeacherStateIds", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_RalvoBex_prep_section_teacher_and_room.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_PrepSectionTeacherRoom", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_RalvoBex_prep_schedules_complete.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_PrepSchedulesComplete", preferenceValue, userName, currDateTime, conn);

        preferenceValue = (cb_checklist_mass_change_fields.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistMassChange", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_checklist_manual_edit_seniors.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistManualEdit", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_checklist_mass_exit_students.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistMassExit", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_checklist_update_grade.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistUpdateGrade", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_checklist_proceed_to_next_tab.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistNextTabs", preferenceValue, userName, currDateTime, conn);
        preferenceValue = (cb_adviser_set_post_grad_data_elements.Checked == true) ? "true" : "false";
        Common_thread_safe.SaveKeyValueToPreference(schoolSpecsYear, -1, "RalvoBex_ChecklistPostGrad", preferenceValue, userName, currDateTime, conn);
    }

    /// <summary>
    /// Fills every last-run label from stored timestamps. The key is the session year, without the
    /// +1 used for preferences, together with the label's server ID, so renaming a label's ID loses
    /// its stored value.
    /// </summary>
    protected void SetTimeLabels()
    {
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        int nebraskaSchoolYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        lbl_RalvoBex_update_all_descriptors_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_update_all_descriptors_timestamp.ID, conn);
        lbl_RalvoBex_update_all_courses_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_update_all_courses_timestamp.ID, conn);
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_update_all_local_education_agencies_timestamp.ID, conn);
        lbl_RalvoBex_update_all_schools_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_update_all_schools_timestamp.ID, conn);
        lbl_RalvoBex_send_calendar_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_calendar_timestamp.ID, conn);

        lbl_RalvoBex_send_calendar_dates_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_calendar_dates_timestamp.ID, conn);
        // From 2019 on, the calendar-dates timestamp is also copied into the tooltips of the note
        // label and the disabled button, since its own label is hidden by EnableButtons in those
        // years.
        if (nebraskaSchoolYear >= 2019)
        {
            lbl_RalvoBex_send_calendar_dates.ToolTip = lbl_RalvoBex_send_calendar_dates_timestamp.Text;
            btn_RalvoBex_send_calendar_dates7.ToolTip = lbl_RalvoBex_send_calendar_dates_timestamp.Text;
        }
        lbl_RalvoBex_send_class_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_class_periods_timestamp.ID, conn);
        lbl_RalvoBex_send_course_offerings_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_course_offerings_timestamp.ID, conn);
        lbl_RalvoBex_send_grading_periods_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_grading_periods_timestamp.ID, conn);
        lbl_RalvoBex_send_locations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_locations_timestamp.ID, conn);
        lbl_RalvoBex_send_sections_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_sections_timestamp.ID, conn);
        lbl_RalvoBex_send_sessions_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_sessions_timestamp.ID, conn);

        lbl_RalvoBex_send_staff_section_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_staff_section_associations_timestamp.ID, conn);

        lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp.ID, conn);
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.ID, conn);
        lbl_RalvoBex_send_staff_school_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_staff_school_associations_timestamp.ID, conn);

        lbl_RalvoBex_send_schools_crdc_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_schools_crdc_timestamp.ID, conn);

        lbl_RalvoBex_send_cohorts_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_cohorts_timestamp.ID, conn);
        lbl_RalvoBex_send_staff_cohort_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_staff_cohort_associations_timestamp.ID, conn);
        lbl_RalvoBex_send_student_cohort_associations_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_student_cohort_associations_timestamp.ID, conn);

        lbl_create_default_learning_modalities_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_create_default_learning_modalities_timestamp.ID, conn);

        lbl_RalvoBex_send_post_graduate_activities_timestamp.Text = ralvobex_zenretix.GetTimeStamp(nebraskaSchoolYear, lbl_RalvoBex_send_post_graduate_activities_timestamp.ID, conn);
    }

}
