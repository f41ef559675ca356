/*
 * Drives a page that pulls reference tables from the RalvoBex API into local tables and sends
 * school-year records back to it. These records are calendars, sessions, sections, staff and
 * parent associations, and graduation plans. Every button handler follows one path: build the
 * school-year code from the session, get an API Configuration, run one ralvobex_wi operation that
 * fills a detail DataTable, log it with RalvoBexEvents, let Reporting turn the details into a
 * report, then bind the two repeaters and swap pnl_controls for pnl_summary. Page_Load,
 * EnableButtons and EnableDisablePageItems decide which buttons are shown and enabled from four
 * inputs: the stored vendor settings, the profile, the school year and the five checklist boxes,
 * whose ticks persist through Load_RalvoBex_Prefs and Save_RalvoBex_Prefs. State shared across
 * postbacks lives in hidden fields and in ViewState; btn_summary_print_Click reads it and
 * btn_cancel_summary_Click clears it.
 */
using ZENRETIXEnterAvar;
using System;
using System.Data;
using System.Threading;
using System.Transactions;
using System.Web;
using System.Web.UI;
using GalmeNia;
using Telerik.Web.UI;
using RestSharp.Serialization;
using RestSharp.Serialization.Json;
using RestSharp;
using System.Web.UI.WebControls;
using IxteZa;
using PrinoTec;
using MySql.Data.MySqlClient;
using JMCEFClassLibrary;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Services;
using Google.Apis.Logging;
using Configuration = DormeRel.Sdk.Client.Configuration;

/// <summary>
/// Code-behind for the end-of-year page. The protected fields below are matched by name to controls
/// declared in the markup, so a field whose name has no matching control ID stays null at run time
/// and the first handler that touches it throws.
/// </summary>
public class WI_WISEdata_EndYear : System.Web.UI.Page
{
    #region Page Controls

    protected progress Progress;
    /// <summary>
    /// Holds the report detail level loaded from the RalvoBexReportDetailLevel preference. The code
    /// compares it with the exact strings "Detail" and "Summary". It is passed to every
    /// Reporting.ProcessDetailTableForReporting call, picks the PDF printer in
    /// btn_summary_print_Click and decides the extra repeater columns in
    /// rpt_ralvobex_message_detail_ItemDataBound.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    /// <summary>
    /// Holds a filename fragment set by a send or update handler, for example "Send_Calendar_".
    /// btn_summary_print_Click appends it to "WISEdata_End_Year_", and btn_cancel_summary_Click
    /// resets it to empty.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_buttonClicked;
    /// <summary>
    /// Page_Load sets this panel and pnl_main to opposite visibility from one certification check,
    /// so exactly one of them shows on first load.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_RalvoBex_precertification;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Panel pnl_main;
    /// <summary>
    /// Shown with lbl_ralvobex_settings_note in place of pnl_controls when Page_Load finds the
    /// stored vendor settings incomplete.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_settings;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;
    /// <summary>
    /// Holds the action buttons. Every handler that produces a report hides it and shows
    /// pnl_summary, and btn_cancel_summary_Click reverses that swap.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_controls;
    protected System.Web.UI.UpdatePanel update_panel_export_info;
    /// <summary>
    /// Carries the vendor Profile value across postbacks. Page_Load fills it only on first load and
    /// only when all vendor settings are present. The sessions send passes it on to
    /// SendAllSessions.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_profile;
    protected System.Web.UI.WebControls.Label Label1;
    protected AjaxControlToolkit.TabContainer tabc_RalvoBex_end_year;
    protected AjaxControlToolkit.TabPanel tb_pnl_checklist;
    protected System.Web.UI.WebControls.Panel pnl_checklist;
    protected System.Web.UI.UpdatePanel update_panel_checklist;
    /// <summary>
    /// The five checklist boxes gate the send buttons. EnableButtons sets buttonsEnabled only when
    /// all five are ticked, and their ticks persist per spring year through the preference keys
    /// used in Load_RalvoBex_Prefs and Save_RalvoBex_Prefs.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cb_checklist_mass_change_fields_seniors;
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
    /// <summary>
    /// Wraps the career pathway button. Page_Load shows it only for school years before 2026.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_RalvoBex_update_career_pathway_types;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_update_career_pathway_types;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_update_career_pathway_types_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_update_cte_iac_codes;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_update_cte_iac_codes_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_update_all_courses;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_update_all_courses_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_update_all_community_providers;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_update_all_community_providers_timestamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_general;
    protected System.Web.UI.WebControls.Panel pnl_general;
    protected System.Web.UI.UpdatePanel update_panel_general;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_locations6;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_locations_timestamp;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_locations;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_class_periods6;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_class_periods_timestamp;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_class_periods;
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
    protected AjaxControlToolkit.TabPanel tb_pnl_graduation_requirements;
    protected System.Web.UI.WebControls.Panel pnl_graduation_requirements;
    protected System.Web.UI.UpdatePanel update_panel_graduation_requirements;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_graduation_requirements;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_graduation_requirements_timestamp;
    protected AjaxControlToolkit.TabPanel tb_pnl_parents;
    protected System.Web.UI.WebControls.Panel pnl_parents;
    protected System.Web.UI.UpdatePanel update_panel_parents;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_parents;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_parents_timestamp;
    protected System.Web.UI.WebControls.Button btn_RalvoBex_send_student_parent_associations;
    protected System.Web.UI.WebControls.Label lbl_RalvoBex_send_student_parent_associations_timestamp;
    protected System.Web.UI.UpdatePanel update_pnl_ralvobex_events;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_events;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_events;
    /// <summary>
    /// Lists up to 1000 event rows for the current year. It is rebound by LoadRalvoBexEvents after
    /// most operations.
    /// </summary>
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
    protected System.Web.UI.WebControls.LinkButton lb_ralvobex_settings;
    protected System.Web.UI.WebControls.LinkButton lb_edit_school_data;

    #endregion

    #region RalvoBex Progress Bar Methods

    /// <summary>
    /// Kept in ViewState so the DataSet built by a handler survives until the print button posts
    /// back. The whole DataSet is serialized into the page, so a large error report enlarges every
    /// later round trip until btn_cancel_summary_Click sets it to null.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }
    /// <summary>
    /// Get the current progress (with WebMethods, we don't need to modify anything
    /// in Page_Load to enable this)
    /// </summary>
    /// <returns></returns>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        // The page method reads the worker that was stored in session under "RalvoBexWorkerThread".
        // The client can only poll this after such a worker has been stored.
        GarlaVik.BackgroundWorker_DoubleProgress bw = (GarlaVik.BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        // Builds a new DoubleProgress on every poll, copying the worker's two progress values and
        // its message. The DoubleProgress field names become the property names in the JSON the
        // client receives.
        return new DoubleProgress
        {
            progress = bw.Progress,
            progressmsg = bw.ProgressMsg,
            progress2 = bw.Progress2
        };
    }
    #endregion
    #region Button Events

    /// <summary>
    /// This is the event handler for when the delte all RalvoBex data button is pressed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_RalvoBex_DeleteAllData_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds the four-digit school-year code from the fall year in the session. 2024 gives 24
        // and 25, formatted "2425"; 2099 gives 99 and 2100 % 100 = 0, formatted "9900". Each
        // handler repeats this expression, and all of them must produce the same code so
        // configuration, descriptor cache and event rows agree on the year.
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        // The cast expects the session entry currUserObject to hold a CurrentUserSettings. Its
        // UserName is what the event log records as the acting user.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;

        #region Get RalvoBex configuration
        // Asks for the configuration in dataManagementApi mode. A null result is the only failure
        // this handler checks, and it stops the request before any report table is built or any
        // event is logged.
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
            ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            // Writes an alert script into the response. Registration is keyed by typeof(Page) plus
            // "NoAuth", so a second block with the same key in the same request is ignored.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        // Both tables come from Reporting.createRalvoBexErrorLogDT, so they share one schema. That
        // lets either be bound to the same repeaters and handed to the same reporting call.
        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        // The summary starts with a title row naming the operation, added before ralvobex_wi fills
        // the detail table.
        Reporting.addLineToSummary("RalvoBex Process - Delete All API data", ref summary_DT);
        // DeleteAllAPIData reports its per-record results into details_DT through the ref
        // parameter. The same table then goes to the event log and to the screen, so the stored
        // event and the displayed report come from one source.
        ralvobex_wi.DeleteAllAPIData(cnash, schoolYear, config, ref details_DT);
        // "DELETE" and "AllRalvoBexDataInAPI" are the EventType and ResourceType that
        // LoadRalvoBexEvents later lists. Every handler on this page passes false in the same
        // argument position.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "DELETE", "AllRalvoBexDataInAPI", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        // This overload is called with an empty second argument and without the "Send" or
        // "Receive" label that the other handlers pass.
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, schoolYear);
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        // The PDF print button is offered and the HTML one hidden. pnl_controls then stays hidden
        // until btn_cancel_summary_Click shows it again.
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        // Rebinds the event repeater so the row just written by LogRalvoBexEvent appears with the
        // report.
        LoadRalvoBexEvents();

        #endregion
        // Rereads every stored timestamp into its label and reruns
        // CalendarRelatedButtonEnablingAndNotes, so the labels and calendar button reflect the
        // state after this operation.
        SetTimeLabels();
    }

    /// <summary>
    /// This is the event handler for when the send calendar button is pressed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_RalvoBex_send_calendar_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string textInfo = "Send All Calendars: ";
        int successCount = 0;
        // Recorded so a later PDF print is named after this operation. With the Detail preference
        // the file name becomes "WISEdata_End_Year_Send_Calendar_Detail_Report".
        hdn_buttonClicked.Value = "Send_Calendar_";

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);

        // Loads the descriptor cache for this school year. SendAllCalendars takes it by ref, so
        // the call can read or replace the table.
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);


        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable calendarDatesErrors_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        // The title row is built from ralvobex_wi.stateDataSystemBrandname, so its wording follows
        // that value rather than a literal.
        Reporting.addLineToSummary(ralvobex_wi.stateDataSystemBrandname + " Send - Calendar", ref summary_DT);
        // Besides filling calendarDatesErrors_DT with results, SendAllCalendars receives textInfo
        // and successCount by ref, starting from the "Send All Calendars: " prefix and zero.
        ralvobex_wi.SendAllCalendars(cnash, ref descriptorValueDT, schoolYear,
            config, ref calendarDatesErrors_DT, ref textInfo, ref successCount);
        // Logged as an "UPDATE" of "Calendar" with the result table attached.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "Calendar", false, userName, schoolYear, calendarDatesErrors_DT);

        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        // This overload takes errorReportDataSet by ref together with the "Send" label. The
        // DataSet it fills is what ds_pdfData keeps for the PDF print.
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref calendarDatesErrors_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");





        // Assigned only after processing, so the ViewState copy holds the filled DataSet rather
        // than an empty one.
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = calendarDatesErrors_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_calendar_dates_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string textInfo = "Send All Calendar Dates: ";
        int successCount = 0;
        int sectionsSent = 0;



        // Sets the filename fragment used if this report is printed as PDF.
        hdn_buttonClicked.Value = "Send_Calendar_Dates_";

        // A default CancellationToken can never be signalled, so SendAllCalendarDates is never
        // cancelled from this page and runs until it returns.
        var cancellation_token = new CancellationToken();


        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
            ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable calendarDatesErrors_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        Reporting.addLineToSummary(ralvobex_wi.stateDataSystemBrandname + " Send - Calendar Dates", ref summary_DT);
        // Along with the error table, the call gets textInfo, successCount and sectionsSent by
        // ref, all starting from the values set above.
        ralvobex_wi.SendAllCalendarDates(cnash, schoolYear,
            config, ref calendarDatesErrors_DT, ref textInfo, ref successCount, ref sectionsSent, cancellation_token);
        // Logged under "CalendarDates". EnableButtons enables this handler's button only for
        // school years before 2019.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "CalendarDates", false, userName, schoolYear, calendarDatesErrors_DT);

        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref calendarDatesErrors_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = calendarDatesErrors_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_class_periods_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Class_Periods_";

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable courseErrors_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        // Although the button is a send, the title row reads "Update All Class Periods"; the event
        // below is likewise an "UPDATE" of "ClassPeriods".
        Reporting.addLineToSummary("RalvoBex Process - Update All Class Periods", ref summary_DT);
        // SendAllClassPeriods takes no descriptor cache and no counters, only the connection,
        // year, configuration and result table.
        ralvobex_wi.SendAllClassPeriods(cnash, schoolYear,
            config, ref courseErrors_DT);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "ClassPeriods", false, userName, schoolYear, courseErrors_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref courseErrors_DT,
             ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = courseErrors_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_course_offerings_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        string textInfo = "Send All Course Offerings: ";
        int successCount = 0;

        //Load the descriptorValue cache into a DataTable:
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Course_Offerings_";


        #region Ralvobex Calendar 6.1
        // This call passes no apiModes argument, unlike the calendar handler. Which mode applies
        // is left to that overload of ralvobex_wi_configuration.GetOpenAPIConfiguration.
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable courseErrors_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        Reporting.addLineToSummary("RalvoBex Process - Send Course Offerings", ref summary_DT);
        // SendAllCourseOfferings gets the descriptor cache by ref plus textInfo and successCount,
        // which start at "Send All Course Offerings: " and zero.
        ralvobex_wi.SendAllCourseOfferings(cnash, ref descriptorValueDT, schoolYear,
            config, ref courseErrors_DT, ref textInfo, ref successCount);
        // Logged under "CourseOfferings". EnableButtons shows this button only for the "Public"
        // profile.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "CourseOfferings", false, userName, schoolYear, courseErrors_DT);

        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref courseErrors_DT,
             ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = courseErrors_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_grading_periods_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;

        //Load the descriptorValue cache into a DataTable:
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Grading_Periods_";

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable gradingPeriod_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        Reporting.addLineToSummary("RalvoBex Process - Send All Grading Periods", ref summary_DT);
        // SendAllGradingPeriods needs the descriptor cache loaded above. EnableButtons enables its
        // button only for the "Public" profile with the checklist complete.
        ralvobex_wi.SendAllGradingPeriods(cnash, ref descriptorValueDT, schoolYear,
            config, ref gradingPeriod_DT);
        // Logged under "GradingPeriods" with the same result table shown on screen.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "GradingPeriods", false, userName, schoolYear, gradingPeriod_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref gradingPeriod_DT,
             ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = gradingPeriod_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_graduation_requirements_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;

        #region Ralvobex Calendar 6.1
        // No apiModes argument is passed here.
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Send

        // No DataSet is created. This handler uses the reporting overload without one and offers
        // the HTML print instead of the PDF print, leaving ds_pdfData unchanged.
        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        Reporting.addLineToSummary("RalvoBex Process - Send Graduation Plans", ref summary_DT);
        // SendGraduationPlans is titled "Send Graduation Plans" but logged under the resource name
        // "GraduationRequirements".
        ralvobex_wi.SendGraduationPlans(cnash, ref descriptorValueDT, schoolYear, config, ref details_DT);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "GraduationRequirements", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, schoolYear, "Send");
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        // The HTML print button replaces the PDF one because no DataSet was stored for this
        // report.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_locations_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Locations_";

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable detail_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        Reporting.addLineToSummary("RalvoBex Process - Send Locations", ref summary_DT);
        // SendAllLocations takes no descriptor cache. EnableButtons always hides
        // btn_RalvoBex_send_locations6 once the vendor settings are complete.
        ralvobex_wi.SendAllLocations(cnash, schoolYear,
            config, ref detail_DT);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "Locations", false, userName, schoolYear, detail_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref detail_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = detail_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_sections_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        // Unlike the calendar handlers, textInfo starts empty here before SendAllSections receives
        // it by ref.
        string textInfo = "";
        int successCount = 0;

        hdn_buttonClicked.Value = "Send_Sections_";

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        Reporting.addLineToSummary("RalvoBex Process - Send All Sections", ref summary_DT);
        // Results of the section send land in details_DT. EnableButtons enables this button only
        // for the "Public" profile.
        ralvobex_wi.SendAllSections(cnash, schoolYear,
            config, ref details_DT, ref textInfo, ref successCount);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "Sections", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_sessions_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;


        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Sessions_";

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);

        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and send

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        Reporting.addLineToSummary("RalvoBex Process - Update All Sessions", ref summary_DT);
        // SendAllSessions is the only send here that receives the profile from hdn_profile.
        ralvobex_wi.SendAllSessions(cnash, ref descriptorValueDT, schoolYear, ralvoBexProfile,
            config, ref details_DT);
        // Sessions use LogRalvoBexSessionEvent rather than LogRalvoBexEvent, with the same
        // argument list.
        RalvoBexEvents.LogRalvoBexSessionEvent(cnash, "UPDATE", "Sessions", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_staff_ed_org_contact_associations_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Staff_Ed_Org_Contact_Associations_";
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT_swap = Reporting.createRalvoBexErrorLogDT();
        DataTable send_DT = Reporting.createRalvoBexErrorLogDT();
        Reporting.addLineToSummary(ralvobex_wi.stateDataSystemBrandname
        + " Send - Staff Education Organization Contact Associations", ref summary_DT);
        // The delete pass runs first and writes to its own table, details_DT_swap, so its results
        // can be logged as a separate "DELETE" event before the send.
        ralvobex_wi.DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(config, ref details_DT_swap);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "DELETE", "StaffEdOrgContactAssociations", false, userName, schoolYear, details_DT_swap);

        // The send writes to details_DT, kept apart from the delete results until both are logged.
        ralvobex_wi.SendAllStaffEducationOrganizationContactAssociations(cnash, ref descriptorValueDT, schoolYear,
            config, ref details_DT);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "StaffEdOrgContactAssociations", false, userName, schoolYear, details_DT);

        // Both tables share the error-log schema, so Merge collects them into send_DT for a single
        // report. The deletion results are merged first, then the send results.
        send_DT.Merge(details_DT_swap);
        send_DT.Merge(details_DT);

        #region Ready the PDF Data and Bind the Summary and Detail Controls

        // The DataSet is created only after both passes because only the merged table feeds the
        // report.
        DataSet errorReportDataSet = new DataSet();

        // This handler does not call LoadRalvoBexEvents, so the event log on screen is not refreshed
        // after this send.
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref send_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = send_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_staff_school_associations_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Staff_School_Associations_";
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);
        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable detail_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        // The title row is the literal "ADVISER" followed by the operation name.
        Reporting.addLineToSummary("ADVISER" + " Send - Staff School Associations", ref summary_DT);
        // SendAllStaffSchoolAssociations uses the descriptor cache loaded before the configuration
        // check.
        ralvobex_wi.SendAllStaffSchoolAssociations(cnash, ref descriptorValueDT, schoolYear,
            config, ref detail_DT);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "StaffSchoolAssociations", false, userName, schoolYear, detail_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref detail_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = detail_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_send_staff_section_associations_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Staff_Section_Associations_";

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Delete

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();

        Reporting.addLineToSummary("RalvoBex Process - Update All Staff Section Associations", ref summary_DT);
        // Results go to details_DT, which is then logged as "StaffSectionAssociations" and
        // processed for the PDF report.
        ralvobex_wi.SendAllStaffSectionAssociations(cnash, ref descriptorValueDT, schoolYear,
            config, ref details_DT);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "StaffSectionAssociations", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_wisedata_update_discipline_prescan_Click(object sender, EventArgs e)
    {
    }

    protected void btn_wisedata_update_discipline_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Returns to the button view and drops the stored DataSet and filename fragment, so a later
    /// print cannot reuse the previous run's report.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
        hdn_buttonClicked.Value = "";
    }

    /// <summary>
    /// Each checklist change writes all five checklist values back, whichever box fired. It then
    /// reruns EnableButtons, which reads the live Checked values to decide whether the send buttons
    /// unlock.
    /// </summary>
    protected void cb_checklist_mass_change_fields_seniors_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_mass_change_fields_nonseniors_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_manual_edit_seniors_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_manual_edit_nonseniors_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }


    protected void cb_checklist_mass_exit_students_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_update_grade_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_checklist_proceed_to_next_tab_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_calendar_dates_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void btn_RalvoBex_send_student_parent_associations_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Student_Parent_Associations_";
        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
            ralvobex_wi_configuration.apiModes.dataManagementApi);
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Send

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        Reporting.addLineToSummary("RalvoBex Send - Student Parent Associations", ref summary_DT);
        // SendAllStudentParentAssociations gets the descriptor cache by ref and reports into
        // details_DT.
        ralvobex_wi.SendAllStudentParentAssociations(cnash, ref descriptorValueDT, schoolYear,
            config, ref details_DT);
        // Logged under "StudentParentAssociation", in the singular.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "StudentParentAssociation", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_update_all_community_providers_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        string textInfo = "";
        int successCount = 0;

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Get updated Community Providers data from API, populate to RalvoBex Community Providers table(s).

        //Initialize "Datatables" for summary/details:
        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        // Update handlers pull from the API, and their region comments describe writing into local
        // tables. The detail table collects the per-record outcome.
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        Reporting.addLineToSummary("RalvoBex Process - Update All Community Providers", ref summary_DT);

        //Load the descriptorValue cache into a DataTable:
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        //Get updated Community Providers:
        ralvobex_wi.UpdateAllCommunityProviders(cnash, schoolYear, config, ref descriptorValueDT,
            ref details_DT, ref textInfo, ref successCount);
        // The resource name "RalvoBexCommunityProvidersTableFromAPI" is what the events list shows
        // for this pull.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "RalvoBexCommunityProvidersTableFromAPI",
            false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        // The "Receive" label marks this as a pull from the API, as opposed to the "Send"
        // handlers. No DataSet is passed, so only the HTML print is offered.
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, schoolYear, "Receive");
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();

        // The HTML print replaces the PDF print because no DataSet was stored.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_update_all_courses_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        string textInfo = "";
        int successCount = 0;

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion

        #region Get updated Courses data from API, populate to RalvoBex Courses table(s).

        //Initialize "Datatables" for summary/details:
        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        Reporting.addLineToSummary("RalvoBex Process - Update All Courses", ref summary_DT);

        //Load the descriptorValue cache into a DataTable:
        DataTable descriptorValueDT = ralvobex_zenretix.LoadDescriptorsCache(schoolYear, cnash);

        //Get updated Courses:
        ralvobex_wi.UpdateAllCourses(cnash, schoolYear, config, ref descriptorValueDT,
            ref details_DT, ref textInfo, ref successCount);
        // Logged under "RalvoBexCoursesTableFromAPI". The descriptor cache loaded just before is
        // handed to UpdateAllCourses by ref.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "RalvoBexCoursesTableFromAPI", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, schoolYear, "Receive");
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_update_all_descriptors_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        string textInfo = "";
        int successCount = 0;

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Update_All_Descriptors_";
        //Get RalvoBex configuration
        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region get updated descriptor data from API, populate to RalvoBex descriptor table(s)

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();


        Reporting.addLineToSummary("RalvoBex Process - Update All Descriptors", ref summary_DT);
        // UpdateAllDescriptors takes no descriptor cache. textInfo and successCount start empty
        // and zero.
        ralvobex_wi.UpdateAllDescriptors(cnash, schoolYear, config, ref details_DT, ref textInfo, ref successCount);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "RalvoBexDescriptorsFromAPI", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        // Among the update handlers, this one and the program definitions handler keep a DataSet,
        // so their reports print as PDF rather than HTML.
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Receive");

        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_update_all_local_education_agencies_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        string textInfo = "";
        int successCount = 0;

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Get updated LEAs data from API, populate to RalvoBex LEAs table(s).

        //Initialize "Datatables" for summary/details:
        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        Reporting.addLineToSummary("RalvoBex Process - Update All LEAs", ref summary_DT);

        //Get updated LEAs:
        ralvobex_wi.UpdateAllLocalEducationAgencies(cnash, schoolYear, config, ref details_DT, ref textInfo,
            ref successCount);
        // Logged under "LEAsTableFromAPI". The report goes through the "Receive" overload without
        // a DataSet.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "LEAsTableFromAPI", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, schoolYear, "Receive");
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_update_all_program_defs_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Update_All_Program_Defs_";
        //Get RalvoBex configuration
        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region get Program Definitions data from API, populate to RalvoBex LEAs table(s)

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();

        Reporting.addLineToSummary("RalvoBex Process - Update All Program Definitions", ref summary_DT);
        // GetAllPrograms_andSave reports into details_DT only; it receives no textInfo or counter.
        ralvobex_wi.GetAllPrograms_andSave(cnash, schoolYear, config, ref details_DT);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "RalvoBexProgramsDefsFromAPI", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Receive");

        // The filled DataSet is stored so the PDF button shown below has data to print.
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_update_all_schools_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        string textInfo = "";
        int successCount = 0;

        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
                ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Get updated school data from API, populate to RalvoBex schools table(s).

        //Initialize "Datatables" for summary/details:
        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        Reporting.addLineToSummary("RalvoBex Process - Update All Schools", ref summary_DT);

        //Get updated schools:
        ralvobex_wi.UpdateAllSchools(cnash, schoolYear, config, ref details_DT, ref textInfo, ref successCount);
        // Logged under "SchoolsTableFromAPI". The report is HTML only.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "SchoolsTableFromAPI", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, schoolYear, "Receive");
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_update_career_pathway_types_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;

        #region Get RalvoBex configuration
        Configuration config;
        config = config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region get CTE Career Pathway Types data from API, populate to RalvoBex

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();

        Reporting.addLineToSummary("RalvoBex Process - Update All Career Pathway Types", ref summary_DT);

        // Years before 2025 use the _v6 variant: 2024 takes the first branch and 2025 the second.
        // Both branches log and report the same way; only the ralvobex_wi call differs.
        if (schoolSpecsYear < 2025)
        {
            ralvobex_wi.UpdateAllCareerPathwayTypes_v6(cnash, schoolYear, config, ref details_DT);
            RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "CareerPathwaysTableFromAPI", false, userName, schoolYear, details_DT);
            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
              ref summary_DT, schoolYear, "Receive");
        }
        else
        {
            ralvobex_wi.UpdateAllCareerPathwayTypes(cnash, schoolYear, config, ref details_DT);
            RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "CareerPathwaysTableFromAPI", false, userName, schoolYear, details_DT);
            Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
             ref summary_DT, schoolYear, "Receive");
        }


        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        // Sorting happens after ProcessDetailTableForReporting, so it changes only the order in
        // which detail rows are displayed. ToTable returns a new table in the view's order, which
        // replaces details_DT for binding. The error-log schema must contain an ERROR_STU column
        // or assigning Sort throws.
        DataView dataView = details_DT.AsDataView();
        dataView.Sort = "ERROR_STU Asc";
        details_DT = dataView.ToTable();

        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();



        #endregion
        SetTimeLabels();
    }

    protected void btn_RalvoBex_update_cte_iac_codes_Click(object sender, EventArgs e)
    {
        //Instantiate Connection

        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ralvoBexProfile = hdn_profile.Value;
        //Get RalvoBex configuration
        #region Ralvobex Calendar 6.1
        Configuration config;
        config = config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region get CTE IAC data from API, populate to RalvoBex

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();

        Reporting.addLineToSummary("RalvoBex Process - Update All CTE IAC Codes", ref summary_DT);
        // UpdateAllCteIacCodes reports into details_DT, which is logged and processed before the
        // display sort below.
        ralvobex_wi.UpdateAllCteIacCodes(cnash, schoolYear, config, ref details_DT);
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "CTE_IAC_CodesTableFromAPI", false, userName, schoolYear, details_DT);
        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, schoolYear, "Receive");

        // Same display-only sort on ERROR_STU as in the career pathway handler, applied after
        // reporting.
        DataView dataView = details_DT.AsDataView();
        dataView.Sort = "ERROR_STU Asc";
        details_DT = dataView.ToTable();

        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();


        #endregion
        SetTimeLabels();
    }

    /// <summary>
    /// This is the event handler for when the send parents button is pressed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_RalvoBex_send_parents_Click(object sender, EventArgs e)
    {
        //Instantiate Connection
        MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Sets the filename fragment for a later PDF print of this report.
        hdn_buttonClicked.Value = "Send_Parents_";
        #region Ralvobex Calendar 6.1
        Configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(cnash, schoolYear,
            ralvobex_wi_configuration.apiModes.dataManagementApi);
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>",
                false);
            return;
        }
        #endregion
        #region Initialize Summary, Detail Tables, Dataset and Send

        DataTable summary_DT = Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = Reporting.createRalvoBexErrorLogDT();
        DataSet errorReportDataSet = new DataSet();
        Reporting.addLineToSummary("RalvoBex Update - Parents", ref summary_DT);
        //API paths differ between 2024 and 2025
        if (schoolSpecsYear <= 2024)
        {
            ralvobex_wi.SendAllParents(cnash, schoolYear, config, ref details_DT);
        }
        else
        {
            ralvobex_wi.SendAllContacts(cnash, schoolYear, config, ref details_DT);
        }

        // 2024 and earlier go to SendAllParents and 2025 and later to SendAllContacts. Both paths
        // are logged under the same "Parent" resource name.
        RalvoBexEvents.LogRalvoBexEvent(cnash, "UPDATE", "Parent", false, userName, schoolYear, details_DT);
        #endregion
        #region Ready the PDF Data and Bind the Summary and Detail Controls

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref details_DT,
            ref summary_DT, ref errorReportDataSet, schoolYear, "Send");
        ds_pdfData = errorReportDataSet;
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        btn_summary_print_pdf.Visible = true;
        btn_summary_print_html.Visible = false;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();

        #endregion
        SetTimeLabels();
    }

    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Stops with an alert when no DataSet is stored, or when the stored one has no tables.
        // This covers a new page, a canceled summary, and handlers that only offer the HTML print.
        if (ds_pdfData == null || ds_pdfData.Tables.Count ==0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint",
                "<script language='javascript'>alert('No data found to print'); </script>",
                false);
            return;
        }
        // With the fragment "Send_Parents_" and the Detail preference, this yields
        // "WISEdata_End_Year_Send_Parents_Detail_Report".
        string filename = "WISEdata_End_Year_" + hdn_buttonClicked.Value;
        // The preference string picks the printer. Any value other than exactly "Detail" or
        // "Summary" falls to the alert below.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The heading takes the lic_Name of the building at index 0 from Lic_Specs, along with
            // the current label texts and the fall year.
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text,
                Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, filename + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text,
                Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, filename + "Summary_Report");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet",
                "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>",
                false);
        }
    }

    protected void cb_RalvoBex_prep_day_names_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_edit_school_data_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_section_teacher_and_room_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_student_private_choice_checked_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_student_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        // Runs the state ID check first. That check switches the page to the summary panel with
        // its findings before the preferences are saved and the buttons re-evaluated.
        MakeSureAllStudentsCheckedForStateReportingHaveStateIds();
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_teacher_state_ids_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    protected void cb_RalvoBex_prep_update_tables_OnCheckedChanged(object sender, EventArgs e)
    {
        Save_RalvoBex_Prefs();
        EnableButtons();
    }

    #endregion
    #region Custom Page Events

    /// <summary>
    /// This method enables necessary buttons based on preference and year settings
    /// </summary>
    protected void EnableButtons()
    {
        // Both flags start false. If the stored settings are incomplete the method changes no
        // control, so every button keeps the state left by the markup or an earlier call.
        bool buttonsEnabled = false;
        bool ralvobexSettingsEnabled = false;
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

        // The integrations table name is resolved per school year, so the settings checked here
        // are those stored for the session's year.
        string tablename_integrations = SqlTableDefinitions_Thread_Safe
             .GetAYearTablename("Integrations", schoolYear);
        // Only the enabled integration row for the RalvoBex vendor is read. When several rows are
        // returned, the first one wins.
        DataTable vendorSettingsDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            @"SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tablename_integrations +
            " WHERE IsEnabled=1 " +
            " AND VendorID=" + (int)ralvoBexIntegrations.Vendors.RalvoBex + ";", cnash);
        string oauthURL = "";
        string apiURL = "";
        string clientKey = "";
        string clientSecret = "";
        string ralvoBexProfile = "";

        // Only the first returned row is read. With no rows all five values stay empty and the
        // block below is skipped.
        if (vendorSettingsDT.Rows.Count > 0)
        {
            apiURL = vendorSettingsDT.Rows[0]["ApiUrl"].ToString();
            oauthURL = vendorSettingsDT.Rows[0]["OauthUrl"].ToString();
            clientKey = vendorSettingsDT.Rows[0]["ClientKey"].ToString();
            clientSecret = vendorSettingsDT.Rows[0]["ClientSecret"].ToString();
            ralvoBexProfile = vendorSettingsDT.Rows[0]["Profile"].ToString();
        }

        // Profile is not required here, unlike in Page_Load. A blank Profile still enables the
        // table updates, while every profile-specific control takes its non-"Public" branch.
        if (apiURL != "" && oauthURL != "" && clientKey != "" && clientSecret != "")
        {
            // Inside this block ralvobexSettingsEnabled is always true, so each "&&
            // ralvobexSettingsEnabled" term below reduces to its other operand.
            ralvobexSettingsEnabled = true;

            //if checklist items are true, enable upload buttons
            if (cb_checklist_mass_change_fields_seniors.Checked && cb_checklist_manual_edit_seniors.Checked
                && cb_checklist_mass_exit_students.Checked && cb_checklist_update_grade.Checked
                && cb_checklist_proceed_to_next_tab.Checked)
            {
                buttonsEnabled = true;
            }

            btn_RalvoBex_update_all_courses.Enabled = ralvobexSettingsEnabled;
            // The courses timestamp is shown only for the "Public" profile, though the button
            // itself is enabled for any profile.
            lbl_RalvoBex_update_all_courses_timestamp.Visible = ralvobexSettingsEnabled && ralvoBexProfile == "Public";

            // Enabled only from 2025 on. A "Public" profile in 2024 gets Visible false here, and a
            // non-Public profile never sees it.
            btn_RalvoBex_update_all_community_providers.Enabled = (ralvobexSettingsEnabled && schoolSpecsYear >= 2025);
            if (ralvoBexProfile == "Public")
            {
                btn_RalvoBex_update_all_community_providers.Visible = ralvobexSettingsEnabled && schoolSpecsYear >= 2025;
                lbl_RalvoBex_update_all_community_providers_timestamp.Visible = ralvobexSettingsEnabled && schoolSpecsYear >= 2025;
            }
            else
            {
                btn_RalvoBex_update_all_community_providers.Visible = false;
                lbl_RalvoBex_update_all_community_providers_timestamp.Visible = false;
            }

            btn_RalvoBex_update_all_schools.Enabled = ralvobexSettingsEnabled;
            lbl_RalvoBex_update_all_schools_timestamp.Visible = ralvobexSettingsEnabled;
            btn_RalvoBex_update_all_local_education_agencies.Enabled = ralvobexSettingsEnabled;
            lbl_RalvoBex_update_all_local_education_agencies_timestamp.Visible = ralvobexSettingsEnabled;
            btn_RalvoBex_update_career_pathway_types.Enabled = ralvobexSettingsEnabled;
            // Reads the button's current Visible value. On first load EnableDisablePageItems sets
            // that value only after this method has already run once.
            lbl_RalvoBex_update_career_pathway_types_timestamp.Visible = ralvobexSettingsEnabled &&
                btn_RalvoBex_update_career_pathway_types.Visible;
            btn_RalvoBex_update_cte_iac_codes.Enabled = ralvobexSettingsEnabled;
            lbl_RalvoBex_update_cte_iac_codes_timestamp.Visible = ralvobexSettingsEnabled && ralvoBexProfile == "Public";
            btn_RalvoBex_update_all_descriptors.Visible = ralvobexSettingsEnabled;
            btn_RalvoBex_update_all_descriptors.Enabled = ralvobexSettingsEnabled;
            lbl_RalvoBex_update_all_descriptors_timestamp.Visible = ralvobexSettingsEnabled;
            btn_RalvoBex_send_calendar6.Enabled = buttonsEnabled;
            lbl_RalvoBex_send_calendar_timestamp.Visible = buttonsEnabled;
            // Sessions are shown for "Public" in any year and for other profiles from 2023. A
            // "Choice" profile in 2022 hides the button; in 2023 it shows it, enabled once the
            // checklist is complete.
            btn_RalvoBex_send_sessions7.Enabled = buttonsEnabled && ralvobexSettingsEnabled && (ralvoBexProfile == "Public" || schoolSpecsYear >= 2023);
            btn_RalvoBex_send_sessions7.Visible = ralvoBexProfile == "Public" || schoolSpecsYear >= 2023;
            lbl_RalvoBex_send_sessions_timestamp.Visible = buttonsEnabled && ralvobexSettingsEnabled && (ralvoBexProfile == "Public" || schoolSpecsYear >= 2023);

            if (ralvoBexProfile == "Public")
            {
                btn_RalvoBex_send_grading_periods6.Enabled = buttonsEnabled && ralvobexSettingsEnabled;
                btn_RalvoBex_send_grading_periods6.Visible = true;
                lbl_RalvoBex_send_grading_periods_timestamp.Visible = buttonsEnabled && ralvobexSettingsEnabled;
            }
            else
            {
                btn_RalvoBex_send_grading_periods6.Enabled = false;
                btn_RalvoBex_send_grading_periods6.Visible = false;
                lbl_RalvoBex_send_grading_periods_timestamp.Visible = false;
            }
            
            // Calendar dates can be sent only before 2019. From 2019 the button stays disabled and
            // lbl_RalvoBex_send_calendar_dates is shown instead, with the last timestamp as its
            // tooltip from SetTimeLabels.
            btn_RalvoBex_send_calendar_dates7.Enabled = buttonsEnabled && schoolSpecsYear < 2019;
            lbl_RalvoBex_send_calendar_dates_timestamp.Visible = buttonsEnabled && schoolSpecsYear < 2019;
            lbl_RalvoBex_send_calendar_dates.Visible = schoolSpecsYear >= 2019;
            // Locations and class periods, with their labels, are always hidden here, which also
            // overrides the 2019-and-later label visibility that Page_Load sets just before
            // calling this method.
            btn_RalvoBex_send_locations6.Visible = false;
            lbl_RalvoBex_send_locations.Visible = false;
            lbl_RalvoBex_send_locations_timestamp.Visible = false;
            btn_RalvoBex_send_class_periods6.Visible = false;
            lbl_RalvoBex_send_class_periods.Visible = false;
            lbl_RalvoBex_send_class_periods_timestamp.Visible = false;
            if (ralvoBexProfile == "Public")
            {
                btn_RalvoBex_send_course_offerings10.Enabled = buttonsEnabled && ralvobexSettingsEnabled;
                btn_RalvoBex_send_course_offerings10.Visible = true;
                lbl_RalvoBex_send_course_offerings_timestamp.Visible = buttonsEnabled && ralvobexSettingsEnabled;
                btn_RalvoBex_send_sections11.Enabled = buttonsEnabled && ralvobexSettingsEnabled;
                btn_RalvoBex_send_sections11.Visible = true;
                lbl_RalvoBex_send_sections_timestamp.Visible = buttonsEnabled && ralvobexSettingsEnabled;
                btn_RalvoBex_send_staff_section_associations20.Enabled = buttonsEnabled && ralvobexSettingsEnabled;
                // The contact associations button is shown from 2025. Before 2025 its explanatory
                // label is shown instead, and the timestamp appears only when the checklist is
                // also complete.
                btn_RalvoBex_send_staff_ed_org_contact_associations20.Visible = (schoolSpecsYear >= 2025);
                btn_RalvoBex_send_staff_ed_org_contact_associations20.Enabled = buttonsEnabled;
                lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Visible = buttonsEnabled && (schoolSpecsYear >= 2025);
                lbl_RalvoBex_send_staff_ed_org_contact_associations.Visible = schoolSpecsYear < 2025;
                btn_RalvoBex_send_staff_school_associations20.Visible = true;
                btn_RalvoBex_send_staff_school_associations20.Enabled = buttonsEnabled;
                lbl_RalvoBex_send_staff_school_associations_timestamp.Visible = buttonsEnabled;
                btn_RalvoBex_send_staff_section_associations20.Visible = true;
                lbl_RalvoBex_send_staff_section_associations_timestamp.Visible = buttonsEnabled && ralvobexSettingsEnabled;
            }
            else
            {
                // For any profile other than "Public", every offering, section and staff
                // association button is disabled or hidden along with its timestamp.
                btn_RalvoBex_send_course_offerings10.Enabled = false;
                btn_RalvoBex_send_sections11.Enabled = false;
                btn_RalvoBex_send_staff_section_associations20.Enabled = false;
                btn_RalvoBex_send_staff_ed_org_contact_associations20.Enabled = buttonsEnabled;
                lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Visible = false;
                lbl_RalvoBex_send_staff_ed_org_contact_associations.Visible = false;
                btn_RalvoBex_send_staff_school_associations20.Enabled = false;
                btn_RalvoBex_send_staff_ed_org_contact_associations20.Visible = false;
                btn_RalvoBex_send_course_offerings10.Visible = false;
                lbl_RalvoBex_send_course_offerings_timestamp.Visible = false;
                btn_RalvoBex_send_sections11.Visible = false;
                lbl_RalvoBex_send_sections_timestamp.Visible = false;
                btn_RalvoBex_send_staff_section_associations20.Visible = false;
                btn_RalvoBex_send_staff_school_associations20.Visible = false;
                lbl_RalvoBex_send_staff_school_associations_timestamp.Visible = false;
                btn_RalvoBex_send_staff_section_associations20.Visible = false;
                lbl_RalvoBex_send_staff_section_associations_timestamp.Visible = false;
                lbl_RalvoBex_send_staff_school_associations_timestamp.Visible = false;
                lbl_RalvoBex_send_staff_section_associations_timestamp.Visible = false;
            }
            // Parent, student-parent and graduation sends follow the checklist alone, regardless
            // of profile or year.
            btn_RalvoBex_send_parents.Enabled = buttonsEnabled;
            lbl_RalvoBex_send_parents_timestamp.Visible = buttonsEnabled;
            btn_RalvoBex_send_student_parent_associations.Enabled = buttonsEnabled;
            lbl_RalvoBex_send_student_parent_associations_timestamp.Visible = buttonsEnabled;
            btn_RalvoBex_send_graduation_requirements.Enabled = buttonsEnabled;
            lbl_RalvoBex_send_graduation_requirements_timestamp.Visible = buttonsEnabled;
            // Resets the tab container to its first tab on every complete-settings evaluation,
            // including after each checkbox change.
            tabc_RalvoBex_end_year.ActiveTabIndex = 0;
        }
    }

    /// <summary>
    /// For some functions, we need to check the RalvoBex project to see what features are allowed.
    /// </summary>
    /// <param name="profile"></param>
    protected void EnableDisablePageItems(string profile)
    {
        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // "Public" in any year, or "Choice" from 2026, gets the courses button. "Choice" in 2026
        // still hides the community provider, career pathway and CTE IAC controls because those
        // require "Public".
        if (profile == "Public" || (profile=="Choice" && schoolSpecsYear >= 2026))
        {
            btn_RalvoBex_update_all_courses.Visible = true;
            lbl_RalvoBex_update_all_courses_timestamp.Visible = true;
            btn_RalvoBex_update_all_community_providers.Visible = profile == "Public";
            lbl_RalvoBex_update_all_community_providers_timestamp.Visible = profile == "Public";
            btn_RalvoBex_update_career_pathway_types.Visible = profile == "Public";
            lbl_RalvoBex_update_career_pathway_types_timestamp.Visible = profile == "Public";
            btn_RalvoBex_update_cte_iac_codes.Visible = profile == "Public";
            lbl_RalvoBex_update_cte_iac_codes_timestamp.Visible = profile == "Public";
            // Both branches set the two tabs the same way. The general tab is enabled for "Public"
            // or any year from 2023, and the graduation tab only for "Public".
            tb_pnl_general.Enabled = (profile == "Public" || schoolSpecsYear >= 2023);
            tb_pnl_graduation_requirements.Enabled = profile == "Public";
        }
        else
        {
            btn_RalvoBex_update_all_courses.Visible = false;
            lbl_RalvoBex_update_all_courses_timestamp.Visible = false;
            btn_RalvoBex_update_all_community_providers.Visible = false;
            lbl_RalvoBex_update_all_community_providers_timestamp.Visible = false;
            btn_RalvoBex_update_career_pathway_types.Visible = false;
            lbl_RalvoBex_update_career_pathway_types_timestamp.Visible = false;
            btn_RalvoBex_update_cte_iac_codes.Visible = false;
            lbl_RalvoBex_update_cte_iac_codes_timestamp.Visible = false;
            tb_pnl_general.Enabled = (profile == "Public" || schoolSpecsYear >= 2023);
            tb_pnl_graduation_requirements.Enabled = profile == "Public";
        }
    }

    /// <summary>
    /// This method loads the RalvoBex prefs and set the checkbox values
    /// </summary>
    protected void Load_RalvoBex_Prefs()
    {
        // Checklist preferences are stored under the spring year, which is schoolSpecsYear plus 1.
        // Save_RalvoBex_Prefs must use the same key year or saved ticks will not reload.
        int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Each box reads its own key with default "false". Convert.ToBoolean accepts "true" or
        // "false" in any letter case and throws FormatException on any other stored text.
        cb_checklist_mass_change_fields_seniors.Checked =
            Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1,
            "WiRalvoBex_EndYrChecklistMassChangeSeniors", "false", cnash));

        cb_checklist_manual_edit_seniors.Checked =
            Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1,
            "WiRalvoBex_EndYrChecklistManualEditSeniors", "false", cnash));

        cb_checklist_mass_exit_students.Checked =
            Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1,
            "WiRalvoBex_EndYrChecklistMassExit", "false", cnash));

        cb_checklist_update_grade.Checked =
            Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1,
            "WiRalvoBex_EndYrChecklistUpdateGrade", "false", cnash));

        cb_checklist_proceed_to_next_tab.Checked =
         Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(year, -1,
         "WiRalvoBex_EndYrChecklistNextTabs", "false", cnash));

        // The reporting level is stored under year 0 rather than the spring year, so one value
        // serves every school year, with "Summary" as the default.
        hdn_ralvobexReportingPreference.Value =
            GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1,
            "RalvoBexReportDetailLevel", "Summary", cnash);
    }

    /// <summary>
    /// This method loads the RalvoBex event log
    /// </summary>
    protected void LoadRalvoBexEvents()
    {
        string tableName = "RalvoBex_Events";

        //Get schoolYear from HTTP Session object
        string schoolYearTemp = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Takes the two characters at positions 2 and 3 of the session's currentSQLYear and
        // prefixes "20". A value such as "2425" becomes "2025".
        string yearAsOfSpring = "20" + schoolYearTemp.Substring(2, 2);

        // Rows are ordered by UpdateDateSort, which puts year, month and day first with 24-hour %T
        // time, so text order matches time order. The display format begins with the month and
        // would not sort across years. Only the newest 1000 rows are returned.
        DataTable ralvobexDataTable = TelmeLio.DataAccess
            .RunSqlQuerywithDataTable(@"SELECT AutoSequenceID, EventType, ResourceType, 
        YearAsOfSpring, Status, HttpCode, CommentWhenProcessed, UpdateUser ,
        Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , 
        Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , 
        Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort
        FROM " + tableName + @" WHERE YearAsOfSpring = " + yearAsOfSpring +
        " ORDER BY UpdateDateSort DESC LIMIT 1000;");
        rpt_ralvobex_events.DataSource = ralvobexDataTable;
        rpt_ralvobex_events.DataBind();
        // Refreshes update_panel_export_info so a partial postback also shows the rebound list.
        update_panel_export_info.Update();
    }

    /// <summary>
    /// This method confirms all Course Sections (DbCourseSections.UseDisplay = 1) have an assigned teachwerID and roomID.
    /// </summary>
    protected void MakeSureAllCourseSectionsInUseHaveTeacherAndRoomAssigned()
    {
    }

    /// <summary>
    /// This method checks all students who are lic_ReadyToBeStateReported (Lic_ReadyToBeStateReported)
    /// to ensure they have state ids for wise reporting. 
    /// </summary>
    protected void MakeSureAllStudentsCheckedForStateReportingHaveStateIds()
    {

        #region Make sure we have a studentStateID for every student who is isMember = 1

        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        //construct schoolYear string
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string schoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

        // The students table name is resolved for the session's school year, so the check covers
        // only that year's roster.
        string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYear);


        //Initialize Datatables
        DataTable summary_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable details_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();


        /* Get the state reporting properties (state vendor codes, where state codes are located, state code table joins if necessary)
            We do this because the state id just might be in a different place (but still need to fill final datatable with proper results) */
        string studentStateCodesJoin = "";
        // getStateIDColumn returns the column expression that holds the state ID for "WI" and,
        // through the ref argument, any join clause that expression needs. Both are spliced into
        // the query below.
        string stateIDColumn = DalmeVia.Utilities.getStateIDColumn("WI", ref studentStateCodesJoin);

        /*  Get the students */
        string strCommand = string.Format(@"SELECT 
            {0}.StuRefNum , 
            {0}.IsMember , 
            Date_Format({0}.DateOfBirth, '%m/%d/%Y') AS BirthDate , 
            {0}.BuildingNumber , 
            {0}.DbBuildingNumber , 
            {0}.Grade , 
            CONCAT({0}.LastName, ', ', {0}.FirstName, ' ', IFNULL({0}.MiddleName, '')) AS FullName , 
            {0}.StudentID AS LocalId , {1} AS StateId  FROM {0} {2}
            WHERE {0}.IsIncludeInStateReporting = 1 
            ORDER BY {0}.BuildingNumber, {0}.Grade, 
            {0}.LastName, {0}.FirstName, {0}.MiddleName;", studentsTableName, stateIDColumn, studentStateCodesJoin);

        // Rows are selected by IsIncludeInStateReporting = 1. IsMember is only read back as a
        // column and does not filter.
        DataTable stu_DT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(strCommand , cnash);

        for (int i = 0; i < stu_DT.Rows.Count; i++)
        {
            // A database NULL converts to an empty string through ToString, so a missing value and
            // an empty one are both reported as "No state ID".
            string stateIDValue = stu_DT.Rows[i]["StateId"].ToString();
            string fullName = stu_DT.Rows[i]["FullName"].ToString();
            if (stateIDValue == "")
            {
                DataRow dr_row2 = details_DT.NewRow();
                dr_row2["ERROR"] = "No state ID for: " + fullName;
                details_DT.Rows.Add(dr_row2);
            }
            else
            {
                // Any ID that is present but not exactly 10 characters long is reported as
                // invalid. A 9-character value fails; no check is made on what the characters are.
                if (stateIDValue.Length != 10)
                {
                    DataRow dr_row2 = details_DT.NewRow();
                    dr_row2["ERROR"] = "Invalid state ID for: " + fullName;
                    details_DT.Rows.Add(dr_row2);
                }
            }
        }

        // The summary gets its single confirmation row only when no student failed. When errors
        // exist the summary table stays empty.
        if (details_DT.Rows.Count == 0)
        {
            DataRow dr_row2 = summary_DT.NewRow();
            dr_row2["ERROR"] = "All students included in state reporting have state IDs (WISE IDs).";
            summary_DT.Rows.Add(dr_row2);
        }

        #endregion
        /* LOAD THE REPEATERS FOR SUMMARY AND DETAIL REPORTS */
        rpt_summary.DataSource = summary_DT;
        rpt_summary.DataBind();
        // The details heading is shown only when at least one student failed.
        lbl_details.Visible = (details_DT.Rows.Count) > 0 ? true : false;
        rpt_details.DataSource = details_DT;
        rpt_details.DataBind();
        // No DataSet is built by this check, so only the HTML print is offered.
        btn_summary_print_pdf.Visible = false;
        btn_summary_print_html.Visible = true;
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        LoadRalvoBexEvents();
    }

    /// <summary>
    /// This method confirms all Teachers assigned to Course Sections (DbCourseSections.UseDisplay = 1) have a stateStaffID.
    /// </summary>
    protected void MakeSureAllTeachersAssignedToCourseSectionsHaveStateIDs()
    {

    }

    #endregion

    protected void LoadBuildings()
    {
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        #region Register javascript / update controls
        // get a reference to the ScriptManager
        ScriptManager scriptMan = ScriptManager.GetCurrent(this.Page);

        // register each button and checkbox for a full postback
        scriptMan.RegisterPostBackControl(btn_RalvoBex_update_all_descriptors);
        // Each registered control inside an update panel posts the whole page instead of doing a
        // partial update, so its handler's output replaces the full page.
        scriptMan.RegisterPostBackControl(btn_RalvoBex_update_all_local_education_agencies);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_update_all_schools);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_update_career_pathway_types);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_update_cte_iac_codes);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_update_all_courses);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_update_all_community_providers);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_calendar6);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_locations6);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_class_periods6);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_grading_periods6);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_calendar_dates7);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_sessions7);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_course_offerings10);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_sections11);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_staff_ed_org_contact_associations20);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_staff_school_associations20);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_staff_section_associations20);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_graduation_requirements);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_parents);
        scriptMan.RegisterPostBackControl(btn_RalvoBex_send_student_parent_associations);
        // The checklist boxes are registered too, so a postback raised by one of them is a full
        // page request that reruns Save_RalvoBex_Prefs and EnableButtons.
        scriptMan.RegisterPostBackControl(cb_checklist_mass_change_fields_seniors);
        scriptMan.RegisterPostBackControl(cb_checklist_manual_edit_seniors);
        scriptMan.RegisterPostBackControl(cb_checklist_mass_exit_students);
        scriptMan.RegisterPostBackControl(cb_checklist_update_grade);
        scriptMan.RegisterPostBackControl(cb_checklist_proceed_to_next_tab);
        scriptMan.RegisterPostBackControl(btn_summary_cancel);
        scriptMan.RegisterPostBackControl(btn_summary_print_pdf);
        #endregion
        #region Initialize page items
        // Everything below runs on first load only. Later postbacks rely on ViewState to keep the
        // visibility and enabled states set here.
        if (!Page.IsPostBack)
        {
            #region Show/Hide Certification Panels
            short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // The certification check runs twice with the same year, once per panel, so the two
            // panels always get opposite values.
            pnl_RalvoBex_precertification.Visible = !DalmeVia.Certification.IsWisconsinCertified(schoolSpecsYear);

            pnl_main.Visible = DalmeVia.Certification.IsWisconsinCertified(schoolSpecsYear);
            #endregion
            #region Set Async delay
            MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The stored timeout, default "900", is read as seconds for asynchronous postbacks.
            int asyncDelta = Convert.ToInt32(GalmeNia.Common_thread_safe
                .LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", cnash));
            scriptMan.AsyncPostBackTimeout = asyncDelta;

            #endregion
            #region Check if user allowed to view this page
            // Response.Redirect with one argument ends the response, so nothing below runs for a
            // user without the READ_DATA_FOR_WISE privilege.
            if (!CurrentUserSettings.GetCurrentUserPriv((int)clsUserPrivileges.eUserPrivileges.READ_DATA_FOR_WISE))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
            #endregion
            #region Set Local Variables & Check RalvoBex Settings
            // Preferences are loaded before EnableButtons so the checkbox states it tests are the
            // saved ones rather than the markup defaults.
            Load_RalvoBex_Prefs();

            EnableButtons();
            //construct schoolYear string
            string schoolYearDash = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

            string tablename_integrations = SqlTableDefinitions_Thread_Safe
                    .GetAYearTablename("Integrations", schoolYearDash);

            DataTable vendorSettingsDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                @"SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, 
                ClientKey, ClientSecret, Profile
                FROM " + tablename_integrations +
                " WHERE IsEnabled=1 " +
                " AND VendorID=" + (int)ralvoBexIntegrations.Vendors.RalvoBex + ";", cnash);
            string oauthURL = "";
            string apiURL = "";
            string clientKey = "";
            string clientSecret = "";
            string ralvoBexProfile = "";
            if (vendorSettingsDT.Rows.Count > 0)
            {
                apiURL = vendorSettingsDT.Rows[0]["ApiUrl"].ToString();
                oauthURL = vendorSettingsDT.Rows[0]["OauthUrl"].ToString();
                clientKey = vendorSettingsDT.Rows[0]["ClientKey"].ToString();
                clientSecret = vendorSettingsDT.Rows[0]["ClientSecret"].ToString();
                ralvoBexProfile = vendorSettingsDT.Rows[0]["Profile"].ToString();
            }

            // Unlike EnableButtons, this check also requires a non-empty Profile. A blank Profile
            // shows the settings note and hides the controls.
            if (apiURL == "" || oauthURL == "" || clientKey == "" || clientSecret == ""
                || ralvoBexProfile == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
                pnl_ralvobex_settings.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
                // Stored so postback handlers can read the profile without querying the
                // integrations table again.
                hdn_profile.Value = ralvoBexProfile;
                lbl_RalvoBex_send_locations.Visible = schoolSpecsYear >= 2019;
                lbl_RalvoBex_send_class_periods.Visible = schoolSpecsYear >= 2019;
                // Second call: EnableButtons ran once above; this call runs again after the
                // profile and label settings of this branch.
                EnableButtons();
                lbl_info1.Text = "The following tables typically require updating from "
                    + ralvobex_wi.stateDepartmentOfEducationAbbreviation + " at the start of the school year ";
                LoadRalvoBexEvents();
                // Runs after EnableButtons, so the visibility it sets for courses, community
                // providers, career pathways and CTE IAC controls overrides EnableButtons on first
                // load.
                EnableDisablePageItems(ralvoBexProfile);
                ph_RalvoBex_update_career_pathway_types.Visible = (schoolSpecsYear < 2026);

                #region Calendar , Period Timestamps

                // Fills every timestamp label and then applies the calendar button rules, which
                // come after EnableButtons and so decide the calendar button's Enabled state on
                // first load.
                SetTimeLabels();


                #endregion
                // These assignments run after EnableDisablePageItems, so they decide the
                // first-render Enabled state of these four tabs, including the general tab.
                tb_pnl_tables.Enabled = true;
                tb_pnl_general.Enabled = true;
                tb_pnl_students.Enabled = true;
                tb_pnl_parents.Enabled = false;
            }
            #endregion
        }
        #endregion
    }

    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // All three extra columns are shown only for the exact value "Detail". "Summary" or an
        // empty preference hides them in every item.
        e.Item.FindControl("col_resource_type").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_json_sent").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
        e.Item.FindControl("col_time_stamp").Visible = (hdn_ralvobexReportingPreference.Value == "Detail");
    }

    /// <summary>
    /// This method saves the RalvoBex prefs to the db
    /// </summary>
    protected void Save_RalvoBex_Prefs()
    {
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The user name and timestamp are saved with each preference row.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        DateTime thisTime = DateTime.Now;
        string currSchoolTime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(thisTime.ToString());
        // Saves under schoolSpecsYear + 1, the same spring year Load_RalvoBex_Prefs reads. For a
        // fall year of 2024 the rows go under 2025.
        int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        // Each box is written as the literal "true" or "false", which Convert.ToBoolean in
        // Load_RalvoBex_Prefs reads back.
        string check_value = cb_checklist_mass_change_fields_seniors.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(year, -1,
            "WiRalvoBex_EndYrChecklistMassChangeSeniors", check_value, userName, currSchoolTime, cnash);

        check_value = cb_checklist_manual_edit_seniors.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(year, -1,
            "WiRalvoBex_EndYrChecklistManualEditSeniors", check_value, userName, currSchoolTime, cnash);

        check_value = cb_checklist_mass_exit_students.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(year, -1,
            "WiRalvoBex_EndYrChecklistMassExit", check_value, userName, currSchoolTime, cnash);

        check_value = cb_checklist_update_grade.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(year, -1,
            "WiRalvoBex_EndYrChecklistUpdateGrade", check_value, userName, currSchoolTime, cnash);

        check_value = cb_checklist_proceed_to_next_tab.Checked ? "true" : "false";
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(year, -1,
            "WiRalvoBex_EndYrChecklistNextTabs", check_value, userName, currSchoolTime, cnash);
    }

    /// <summary>
    /// This method toggles the send all calendars button based on data availablity (building settings)
    /// </summary>
    protected void CalendarRelatedButtonEnablingAndNotes()
    {
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The buildings table is resolved from currentSQLYear rather than from schoolSpecsYear.
        string yearSpring = HttpContext.Current.Session["currentSQLYear"].ToString();
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        #region Query building settings Ralvobex_Building_StudentSchoolAttendance = 1

        //construct table names for strings
        string tablename_buildings = SqlTableDefinitions_Thread_Safe
            .GetAYearTablename("static_buildings", yearSpring);
        string tablename_bldg_settings = "building_settings";
        // The first two characters are skipped and "20" prefixed, as in LoadRalvoBexEvents, giving
        // the spring year used as YearAsOfSpring in the join.
        string schoolYearFull = "20" + yearSpring.Substring(2, 2);
        //query for students attendance budlings, only issue calendars or attendance for these buildings
        DataTable buildingDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT b.BuildingNumber, 
                IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , 
                b.CalendarCodeSuffix , b.IsPrivateSchool 
                FROM " + tablename_buildings + @" b
                LEFT JOIN " + tablename_bldg_settings + " bs " +
                @" ON b.DbBuildingNumber = bs.DbBuildingNumber AND YearAsOfSpring = " + schoolYearFull +
        @" AND SettingName = 'RalvoBex_Building_StudentSchoolAttendance' 
                WHERE IFNULL(bs.Value, '0') = '1'",
            cnash);

        // The LEFT JOIN keeps every building, and IFNULL turns a missing setting into '0'. Only
        // buildings whose RalvoBex_Building_StudentSchoolAttendance value is '1' survive, and with
        // none the calendar button is disabled. Whichever of this method or EnableButtons runs
        // last decides the button's Enabled state.
        btn_RalvoBex_send_calendar6.Enabled = buildingDT.Rows.Count > 0;
        if (buildingDT.Rows.Count == 0)
        {
            // SetTimeLabels fills this label just before calling this method, so with no
            // qualifying building the note replaces the timestamp text.
            lbl_RalvoBex_send_calendar_timestamp.Text = "Not necessary unless sending Negative Daily Attendance.";
        }

        // The calendar button and its label are shown only for 2024 and later, whatever the
        // building count.
        btn_RalvoBex_send_calendar6.Visible = schoolYear >= 2024;
        lbl_RalvoBex_send_calendar_timestamp.Visible = schoolYear >= 2024;


        #endregion
    }

    protected void SetTimeLabels()
    {
        MySql.Data.MySqlClient.MySqlConnection cnash = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Timestamps are read with the fall year itself, not the spring year used for the
        // checklist preferences.
        int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        // Each label's own control ID is the lookup key, so renaming a label in the markup changes
        // which stored timestamp it shows.
        lbl_RalvoBex_update_all_descriptors_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, this.lbl_RalvoBex_update_all_descriptors_timestamp.ID, cnash);
        lbl_RalvoBex_update_all_courses_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, this.lbl_RalvoBex_update_all_courses_timestamp.ID, cnash);
        lbl_RalvoBex_update_all_community_providers_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, this.lbl_RalvoBex_update_all_community_providers_timestamp.ID, cnash);
        lbl_RalvoBex_update_all_local_education_agencies_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, this.lbl_RalvoBex_update_all_local_education_agencies_timestamp.ID, cnash);
        lbl_RalvoBex_update_all_schools_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, this.lbl_RalvoBex_update_all_schools_timestamp.ID, cnash);
        lbl_RalvoBex_send_calendar_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_calendar_timestamp.ID, cnash);
        lbl_RalvoBex_send_calendar_dates_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_calendar_dates_timestamp.ID, cnash);
        // From 2019 on, the calendar dates label carries the last timestamp as its tooltip, since
        // the dated button is no longer enabled.
        if (year >= 2019)
        {
            lbl_RalvoBex_send_calendar_dates.ToolTip = lbl_RalvoBex_send_calendar_dates_timestamp.Text;
        }

        lbl_RalvoBex_update_career_pathway_types_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_update_career_pathway_types_timestamp.ID, cnash);
        lbl_RalvoBex_update_cte_iac_codes_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_update_cte_iac_codes_timestamp.ID, cnash);
        lbl_RalvoBex_send_parents_timestamp.Text =
             ralvobex_zenretix.GetTimeStamp(year, this.lbl_RalvoBex_send_parents_timestamp.ID, cnash);
        lbl_RalvoBex_send_student_parent_associations_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_student_parent_associations_timestamp.ID, cnash);
        lbl_RalvoBex_send_graduation_requirements_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_graduation_requirements_timestamp.ID, cnash);
        lbl_RalvoBex_send_class_periods_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_class_periods_timestamp.ID, cnash);
        lbl_RalvoBex_send_course_offerings_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_course_offerings_timestamp.ID, cnash);
        lbl_RalvoBex_send_grading_periods_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_grading_periods_timestamp.ID, cnash);
        lbl_RalvoBex_send_locations_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_locations_timestamp.ID, cnash);

        lbl_RalvoBex_send_sections_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_sections_timestamp.ID, cnash);
        lbl_RalvoBex_send_sessions_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_sessions_timestamp.ID, cnash);
        lbl_RalvoBex_send_staff_section_associations_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_staff_section_associations_timestamp.ID, cnash);
        lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp.ID, cnash);
        lbl_RalvoBex_send_staff_school_associations_timestamp.Text =
            ralvobex_zenretix.GetTimeStamp(year, lbl_RalvoBex_send_staff_school_associations_timestamp.ID, cnash);

        #region Button Enabling
        // Runs after all label texts are set so its "Not necessary" note can replace the calendar
        // timestamp.
        CalendarRelatedButtonEnablingAndNotes();

        #endregion

        // Refreshes update_panel_export_info so the new label texts also show on partial
        // postbacks.
        update_panel_export_info.Update();

    }

    /// <summary>
    /// Returned by GetProgress. The page method serializes the public fields by name, so progress,
    /// progress2 and progressmsg are the property names the polling client reads.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public int progress2;
        public string progressmsg;
    }
}
