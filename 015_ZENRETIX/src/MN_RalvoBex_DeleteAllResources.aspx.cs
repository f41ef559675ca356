/*
 * Deletes every resource of the current school year from the RalvoBex service through a background
 * job, but only after a privilege check, complete vendor settings and a password typed into a
 * popup. Page_Load reads the vendor settings and the event log. The password handler reveals the
 * start button. The start handler builds a Configuration and runs worker_The_Task on a
 * BackgroundWorker_DoubleProgress kept in session, which the static GetProgress page method polls.
 * The worker writes one result table per resource kind into session under fixed keys and logs each
 * as an event; the post handler reads the same keys back, merges them into the summary and detail
 * repeaters, and keeps the print DataSet in ViewState for btn_summary_print_Click.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Data.Common;
using System.Web.SessionState;
using GarlaVik;
using RalvoBex.MN.Sdk.Client;

public partial class MN_RalvoBex_DeleteAllResources : Page
{
    /// <summary>
    /// Main panel, refreshed at the end of the post handler so the switch from controls to summary
    /// reaches the browser.
    /// </summary>
    protected UpdatePanel up_Main;
    protected progress Progress1;
    /// <summary>
    /// Report detail level ("Detail", "Summary" or "OnlyJSON") loaded on the first request; as a
    /// hidden field it survives postbacks and picks both the visible detail columns and the print
    /// format.
    /// </summary>
    protected HiddenField hdn_ralvobexReportingPreference;
    // RALVOBEX API
    protected HiddenField hdn_ralvobex_mccc_enabled;
    // RALVOBEX API
    protected Panel pnl_ralsavio_precertification;
    protected Label Label3;
    #region Edit_Settings
    protected Panel pnl_ralvobex_settings;
    protected Label lbl_ralvobex_settings_note;
    #endregion

    #region Controls
    protected Panel pnl_controls;
    #endregion

    #region Updates

    protected UpdatePanel update_panel_export_info;

    #endregion

    #region Import_Password

    /// <summary>
    /// Popup holding the password box; the OK handler shows it again after a wrong entry so the
    /// user can retry without reloading.
    /// </summary>
    protected ModalPopupExtender mpe_import;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_import_password;
    protected Label lbl_call;
    protected TextBox txt_import_password;
    protected Button btn_ok_import_password;
    protected Button btn_close_import_password;

    #endregion

    #region Exports
    protected Label lbl_delete_all_Resources_note;
    protected Label lbl_delete_all_Resources;
    protected Button btn_delete_all_resources;
    /// <summary>
    /// Starts the background delete; SetImportPassword hides it and only an accepted password makes
    /// it visible and enabled.
    /// </summary>
    protected Button btn_delete_all_resources_bkg;
    /// <summary>
    /// Opens the password popup; shown in place of the start button until the password is accepted.
    /// </summary>
    protected Button btn_import_password;
    #endregion

    #region Log
    /// <summary>
    /// Set to "1" by the start handler once the worker is running.
    /// </summary>
    protected HiddenField hdn_check_progress;
    protected Panel pnl_ralvobex_events;
    protected Label lbl_ralvobex_events;
    protected Repeater rpt_ralvobex_events;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected UpdatePanel UpdatePanel1;
    protected Label lbl_reloadmessage;
    /// <summary>
    /// Two progress bars reset to a 0 to 100 range when a run starts; the worker reports two
    /// separate counters, progress and progress2.
    /// </summary>
    protected RadProgressBar rpb_progress;
    protected RadProgressBar rpb_progress2;
    protected Button btn_delete_all_resources_post_bkg;
    #endregion

    #region Summary

    protected Panel pnl_summary;
    protected UpdatePanel update_panel_student;
    protected Button btn_summary_print;
    protected Button btn_summary_cancel;

    #endregion

    #region Details

    protected Panel pnl_summary_detail;
    protected Label lbl_summary;
    protected Repeater rpt_summary;
    protected Label lbl_detail;
    protected Repeater rpt_detail;

    #endregion

    #region Local ViewState Variables

    /// <summary>
    /// Print data built by the post handler and kept in ViewState so a later postback can print it;
    /// it is null before any run and after cancel, which the print handler reports as no data.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToInt16 turns a missing session value into 0, so the year formulas below still
        // run.
        short currentSchYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Cancel and print do full postbacks instead of partial updates, so the print handler can
        // send its file in a normal response.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_summary_print);

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The async postback timeout comes from the "RalvoBex_AsyncPostBackTimeout" preference,
        // defaulting to "900"; it is applied on every request, before the privilege check.
        int timeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));

        //Default timeout = 900 seconds = 15 Min. Set in Preferences
        scriptManager.AsyncPostBackTimeout = timeout;

        // Security
        Boolean hasPriv = CurrentUserSettings.GetCurrentUserPriv(7);
        // Response.Redirect with only a URL ends the response, so users without the privilege
        // never reach the settings load below.
        if (!hasPriv)
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        // The settings, log and password state are set up on the first request only; later
        // postbacks rely on control state kept in view state.
        if (!this.Page.IsPostBack)
        {

            // Two-digit start and end years joined, e.g. 2023 gives "23" and "24", so "2324"; 2099
            // gives "9900" because 2100 % 100 is 0.
            string sqlYr = String.Format("{0:00}{1:00}", currentSchYear % 100, (currentSchYear + 1) % 100);
            string ralvobexTbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", sqlYr);
            // Only the enabled row for vendor 5 is read; the table name depends on the
            // academic-year string built above.
            DataTable ralvobex_settings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, IsMcccEnabled" +
                " FROM " + ralvobexTbl + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);
            String odsInstanceUrl = "";
            String apiUrl = "";
            String clientKey = "";
            String clientSecret = "";
            String isActive = "0";
            // Only the first row is used; with no row all four values stay empty, so the check
            // below fails and the settings note is shown.
            if (ralvobex_settings.Rows.Count > 0)
            {
                apiUrl = ralvobex_settings.Rows[0]["ApiUrl"].ToString();
                odsInstanceUrl = ralvobex_settings.Rows[0]["OauthUrl"].ToString();
                clientKey = ralvobex_settings.Rows[0]["ClientKey"].ToString();
                clientSecret = ralvobex_settings.Rows[0]["ClientSecret"].ToString();
                isActive = ralvobex_settings.Rows[0]["IsMcccEnabled"].ToString();
                
            }
            // Stored before the completeness check, so the flag is set even when settings are
            // incomplete, and "0" when no row was found.
            hdn_ralvobex_mccc_enabled.Value = isActive;
            // Any empty URL, key or secret shows the note and returns early, skipping the report
            // level, the event log and SetImportPassword.
            if (apiUrl == "" || odsInstanceUrl == "" || clientKey == "" || clientSecret == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = true;
                return;
            }
            
            pnl_controls.Visible = true;
            pnl_ralvobex_settings.Visible = false;
            // Detail level preference "RalvoBexReportDetailLevel", defaulting to "Summary".
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
            LoadRalvoBexEvents(myConnection);

            // Puts the page in the locked state so the delete can only start after the password
            // step.
            SetImportPassword();

        }
    }

    /// <summary>
    /// Locks the start action: hides the start button, shows the password button and refreshes the
    /// panel holding both so the change is sent in a partial postback.
    /// </summary>
    protected void SetImportPassword()
    {
        btn_delete_all_resources_bkg.Visible = false;
        btn_import_password.Visible = true;

        update_panel_export_info.Update();
    }

    /// <summary>
    /// Checks the typed password; on a match it swaps the password button for an enabled start
    /// button, otherwise it alerts and reopens the popup with the buttons unchanged.
    /// </summary>
    protected void btn_ok_import_password_Click(object sender, EventArgs e)
    {
        String insertedPassWord = txt_import_password.Text;
        // The expected code is derived by DateHash from a fixed string and the client number, so
        // it is computed on each attempt, not stored.
        String PasswordCode = LoginSecurity.Security.DateHash("JMCADMIN", (long)Lic_Specs.GetClientNumAsLong());

        // Both sides are upper-cased, so the comparison ignores letter case.
        if (insertedPassWord.ToUpper() == PasswordCode.ToUpper())
        {
            btn_delete_all_resources_bkg.Visible = true;
            btn_delete_all_resources_bkg.Enabled = true;
            btn_import_password.Visible = false;
            update_panel_export_info.Update();
        }
        else
        {
            // The script block is registered against the update panel so it runs after a partial
            // postback.
            ScriptManager.RegisterClientScriptBlock(update_panel_export_info, GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            mpe_import.Show();
        }
    }

    /// <summary>
    /// Returns to the control panel and drops the print data, so a later print finds nothing until
    /// another run is posted.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {

        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;

    }

    protected void btn_delete_all_resources_Click(object sender, EventArgs e)
    {
      
    }

    /// <summary>
    /// Collects everything the worker needs on the request thread, gets a RalvoBex configuration,
    /// and starts worker_The_Task in the background.
    /// </summary>
    protected void btn_delete_all_resources_bkg_Click(object sender, EventArgs e)
    {
        // PASS THESE AS ARGS TO THE DO WORK WORKER
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short currentSchYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Same academic-year string as Page_Load, e.g. 2023 gives "2324".
        string sqlYr = String.Format("{0:00}{1:00}", currentSchYear % 100, (currentSchYear + 1) % 100);
        // The current user's name is passed to the worker and recorded on each logged event.
        String actualUser = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        String stateAbbreviation = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // IF LOAD CONFIG FAILS, IT RETURNS NULL
        Configuration config = ralvobex_mn.GetClientWithSchoolYear(myConnection, sqlYr);
        if(config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        // The worker reports progress through the ref parameters of worker_The_Task, which
        // GetProgress later reads.
        BackgroundWorker_DoubleProgress worker1 = new BackgroundWorker_DoubleProgress();
        worker1.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // GetProgress reads the worker from this session key, so polling only works after this
        // line; a new run replaces the stored worker.
        Session["RalvoBexWorkerThread"] = worker1;
        // The worker reads the arguments by position, so this order must match the indexes cast in
        // worker_The_Task; the session object is passed because the background code cannot reach
        // the request's context.
        worker1.RunWorker(new object[] { myConnection, currentSchYear, HttpContext.Current.Session, config, actualUser, stateAbbreviation });
        // Marks on the page that a run is in progress.
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;
        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;
    }
    /// <summary>
    /// Runs on the worker thread: checks that the school year has a first and last day, then
    /// deletes each resource kind in a fixed order, keeping one result table per kind. Every table
    /// is stored in the passed session for the post handler and logged as a DELETE_ALL event,
    /// including when the day checks failed and no deletes ran.
    /// </summary>
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        short currentSchYear = (short)arguments[1];
        string sqlYr = String.Format("{0:00}{1:00}", currentSchYear % 100, (currentSchYear + 1) % 100);
        HttpSessionState session = (HttpSessionState)arguments[2];
        Configuration config = (Configuration)arguments[3];
        String actualUser = (String)arguments[4];
        // SETUP DT RESULTS
        DataTable studentsGrade_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable classPeriod_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable staffSectionAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable studentSectionAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable section_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable course_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable session_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable coursesSectionAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable offeringsToCourses_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable gradingPeriods_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable calendar_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Header table for the summary repeater; it gets the title rows and any day-check error,
        // not delete results.
        DataTable finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable studentParentAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable parent_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_SchoolFoodServiceProgramAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentTitle1Association_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentSpecialEducationAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentSection504Association_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentSAAPAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentPSEOAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentPSEOConcurrentAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentLanguageInstructionAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentHomelessAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentGiftedAndTalentedAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentEarlyEducationAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentEarlyChildhoodScreeningAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentCEISAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_StudentADSISAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dataTable_Student21stCenturyLearningAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable studentSchoolAssociation_finalDT = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Build Top row sql here

        DataRow rowA = finalDT.NewRow();
        // Title row followed by a blank spacer row, written before any check so the summary always
        // has a heading.
        rowA["ERROR"] = "MN RalvoBex Delete All Resources";
        finalDT.Rows.Add(rowA);
        DataRow rowA2 = finalDT.NewRow();
        rowA2["ERROR"] = "";
        finalDT.Rows.Add(rowA2);
        // Verify Settings
        string yearAndBuildingNum_Tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", sqlYr, 0);
        DataTable schoolDataTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + yearAndBuildingNum_Tablename + ";", myConnection);
        // A missing row or a zero in either day number adds one error row and skips every delete.
        if (schoolDataTable.Rows.Count > 0)
        {
            if (Convert.ToInt16(schoolDataTable.Rows[0]["FirstSchoolDayNumber"]) != 0)
            {
                if (Convert.ToInt16(schoolDataTable.Rows[0]["LastSchoolDayNumber"]) != 0)
                {
                    // progress is fixed at 50 for the whole run; only progress2 advances with each
                    // delete step.
                    progress = 50;
                    progress2 = 0;

                    // Integer division: 100 / 6 is 16, so Floor changes nothing and each step adds
                    // 16 to progress2, giving 16 after the first step and 32 after the second.
                    int numSteps = 6;
                    numSteps = (int)Math.Floor((decimal)(100/numSteps));

                    // The message is set before each call, so a poll during a long delete shows
                    // the step that is running.
                    progressmsg = "Delete All Student Grade Resources";
                    // Each delete call fills its own result table through ref; it gets the same
                    // connection, year string and configuration as the others.
                    ralvobex_mn.DeleteAllStudentGrades_SuperDelete(myConnection, sqlYr, config, ref studentsGrade_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Section Association Resources";
                    // Student and staff section associations are deleted before the sections they
                    // link.
                    ralvobex_mn.DeleteAllStudentSectionAssociations_SuperDelete(myConnection, sqlYr, config, ref studentSectionAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Staff Section Association Resources";
                    ralvobex_mn.DeleteAllStaffSectionAssociations_SuperDelete(myConnection, sqlYr, config, ref staffSectionAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Section Resources";
                    // Sections go only after both association kinds above.
                    ralvobex_mn.DeleteAllSections_SuperDelete(myConnection, sqlYr, config, ref section_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Class Periods";
                    ralvobex_mn.DeleteAllClassPeriods_SuperDelete(myConnection, sqlYr, config, ref classPeriod_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Course Offering Resources";
                    // Course offerings and course associations are deleted before the courses
                    // themselves.
                    ralvobex_mn.DeleteAllCourseOfferings_SuperDelete(myConnection, sqlYr, config, ref offeringsToCourses_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Course Course Association Resources";
                    ralvobex_mn.DeleteAllCourseCourseAssociations_SuperDelete(myConnection, sqlYr, config, ref coursesSectionAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Course Resources";
                    ralvobex_mn.DeleteAllCourses_SuperDelete(myConnection, sqlYr, config, ref course_finalDT); 
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Sessions";
                    // Sessions, grading periods and calendars follow the course and section steps.
                    ralvobex_mn.DeleteAllSessions_SuperDelete(myConnection, sqlYr, config, ref session_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Grading Periods";
                    ralvobex_mn.DeleteAllGradingPeriods_SuperDelete(myConnection, sqlYr, config, ref gradingPeriods_finalDT); 
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Calendars";
                    ralvobex_mn.DeleteAllCalendars_SuperDelete(myConnection, sqlYr, config, ref calendar_finalDT); 
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Parent Associations";
                    // Student parent associations are deleted before parents.
                    ralvobex_mn.DeleteAllStudentParentAssociations_SuperDelete(myConnection, sqlYr, config, ref studentParentAssociation_finalDT); 
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Parents";
                    ralvobex_mn.DeleteAllParents_SuperDelete(myConnection, sqlYr, config, ref parent_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student School Food Service Program Associations";
                    // The program association steps run one after another, each into its own
                    // table.
                    ralvobex_mn.DeleteAllStudentSchoolFoodServiceProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_SchoolFoodServiceProgramAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student 21st Century Learning Grant Program Associations";
                    ralvobex_mn.DeleteAllStudent21stCenturyLearningCenterGrantsProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_Student21stCenturyLearningAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student ADSIS Program Associations";
                    ralvobex_mn.DeleteAllStudentADSISProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentADSISAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student CEIS Program Associations";
                    ralvobex_mn.DeleteAllStudentCEISProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentCEISAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Early Childhood Screening Program Associations";
                    ralvobex_mn.DeleteAllStudentEarlyChildhoodScreeningProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentEarlyChildhoodScreeningAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Early Education Program Associations";
                    ralvobex_mn.DeleteAllStudentEarlyEducationProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentEarlyEducationAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Gifted Talented Program Associations";
                    ralvobex_mn.DeleteAllStudentGiftedTalentedProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentGiftedAndTalentedAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Homeless Program Associations";
                    ralvobex_mn.DeleteAllStudentHomelessProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentHomelessAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Language Instruction Program Associations";
                    ralvobex_mn.DeleteAllStudentLanguageInstructionProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentLanguageInstructionAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student PSEO Concurrent Program Associations";
                    ralvobex_mn.DeleteAllStudentPSEOConcurrentProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentPSEOConcurrentAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student PSEO Program Associations";
                    ralvobex_mn.DeleteAllStudentPSEOProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentPSEOAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student SAAP Program Associations";
                    ralvobex_mn.DeleteAllStudentSAAPProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentSAAPAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Section 504 Program Associations";
                    ralvobex_mn.DeleteAllStudentSection504PlanProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentSection504Association_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Special Education Program Associations";
                    ralvobex_mn.DeleteAllStudentSpecialEducationProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentSpecialEducationAssociation_finalDT);
                    progress2 = progress2 + numSteps;
                    progressmsg = "Delete All Student Title I Part A Program Associations";
                    ralvobex_mn.DeleteAllStudentTitleIPartAProgramAssociations_SuperDelete(myConnection, sqlYr, config, ref dataTable_StudentTitle1Association_finalDT);
                    progress2 = progress2 + numSteps;                    
                    progressmsg = "Delete All Student School Associations";
                    // Student school associations are the last delete step.
                    ralvobex_mn.DeleteAllStudentSchoolAssociations_SuperDelete(myConnection, sqlYr, config, ref studentSchoolAssociation_finalDT);
                    progress2 = progress2 + numSteps;

                }
                else
                {
                    // Reached when the first day is set but the last day is zero.
                    DataRow row5 = finalDT.NewRow();
                    row5["ERROR"] = "RalvoBex Process - Delete All Resources: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                    finalDT.Rows.Add(row5);
                }
            }
            else
            {
                // Reached when a row exists but the first day number is zero.
                DataRow row4 = finalDT.NewRow();
                row4["ERROR"] = "RalvoBex Process - Delete All Resources: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                finalDT.Rows.Add(row4);
            }
        }
        else
        {
            // No admin info row at all gives the same first-day message as a zero first day.
            DataRow row3 = finalDT.NewRow();
            row3["ERROR"] = "RalvoBex Process - Delete All Resources: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
            finalDT.Rows.Add(row3);
        }

        // These keys must match the ones the post handler reads; the header table goes under the
        // "_summary" key and each resource table under its own key.
        session["MN_RalvoBex_DeleteAllResources_summary"] = finalDT;
        session["MN_RalvoBex_DeleteAllResources_student_grades_summary"] = studentsGrade_finalDT;
        session["MN_RalvoBex_DeleteAllResources_student_section_association_summary"] = studentSectionAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_staff_section_association_summary"] = staffSectionAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_section_summary"] = section_finalDT;
        session["MN_RalvoBex_DeleteAllResources_course_offering_summary"] = offeringsToCourses_finalDT;
        session["MN_RalvoBex_DeleteAllResources_course_course_association_summary"] = coursesSectionAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_course_summary"] = course_finalDT;
        session["MN_RalvoBex_DeleteAllResources_sessions"] = session_finalDT;
        session["MN_RalvoBex_DeleteAllResources_class_periods"] = classPeriod_finalDT;
        session["MN_RalvoBex_DeleteAllResources_grading_periods"] = gradingPeriods_finalDT;
        session["MN_RalvoBex_DeleteAllResources_calendars"] = calendar_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentParentAssociation"] = studentParentAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_parents"] = parent_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentSchoolFoodServiceProgramAssociation"] = dataTable_SchoolFoodServiceProgramAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_student21stCenturyLearnerGrantProgramAssociation"] = dataTable_Student21stCenturyLearningAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentADSISProgramAssociation"] = dataTable_StudentADSISAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentCEISProgramAssociation"] = dataTable_StudentCEISAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentEarlyChildhoodScreeningProgramAssociation"] = dataTable_StudentEarlyChildhoodScreeningAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentEarlyEducationProgramAssociation"] = dataTable_StudentEarlyEducationAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentGiftedTalentedProgramAssociation"] = dataTable_StudentGiftedAndTalentedAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentHomelessProgramAssociation"] = dataTable_StudentHomelessAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentLanguageInstructionProgramAssociation"] = dataTable_StudentLanguageInstructionAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentPSEOConcurrentProgramAssociation"] = dataTable_StudentPSEOConcurrentAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentPSEOProgramAssociation"] = dataTable_StudentPSEOAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentSAAPProgramAssociation"] = dataTable_StudentSAAPAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentSection504PlanProgramAssociation"] = dataTable_StudentSection504Association_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentSpecialEducationProgramAssociation"] = dataTable_StudentSpecialEducationAssociation_finalDT;
        session["MN_RalvoBex_DeleteAllResources_studentTitleIPartAProgramAssociation"] = dataTable_StudentTitle1Association_finalDT;
        session["MN_RalvoBex_DeleteAllResources_student_school_association_summary"] = studentSchoolAssociation_finalDT;

        // INSERT TO RalvoBex_Events HERE
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Grades", false, actualUser, sqlYr, studentsGrade_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSectionAssociations", false, actualUser, sqlYr, studentSectionAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StaffSectionAssociations", false, actualUser, sqlYr, staffSectionAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Sections", false, actualUser, sqlYr, section_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "CourseOffering", false, actualUser, sqlYr, offeringsToCourses_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "CourseCourseAssociation", false, actualUser, sqlYr, coursesSectionAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Course", false, actualUser, sqlYr, course_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Sessions", false, actualUser, sqlYr, session_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "ClassPeriods", false, actualUser, sqlYr, classPeriod_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "GradingPeriods", false, actualUser, sqlYr, gradingPeriods_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Calendar", false, actualUser, sqlYr, calendar_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentParentAssociations", false, actualUser, sqlYr, studentParentAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Parent", false, actualUser, sqlYr, parent_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSchoolFoodServiceProgramAssociations", false, actualUser, sqlYr, dataTable_SchoolFoodServiceProgramAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Student21stCenturyLearningCenterGrantProgramAssociations", false, actualUser, sqlYr, dataTable_Student21stCenturyLearningAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentADSISProgramAssociations", false, actualUser, sqlYr, dataTable_StudentADSISAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentCEISProgramAssociations", false, actualUser, sqlYr, dataTable_StudentCEISAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentEarlyChildhoodScreeningProgramAssociations", false, actualUser, sqlYr, dataTable_StudentEarlyChildhoodScreeningAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentEarlyEducationProgramAssociations", false, actualUser, sqlYr, dataTable_StudentEarlyEducationAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentGiftedTalentedProgramAssociations", false, actualUser, sqlYr, dataTable_StudentGiftedAndTalentedAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentHomelessProgramAssociations", false, actualUser, sqlYr, dataTable_StudentHomelessAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentLanguageInstructionProgramAssociations", false, actualUser, sqlYr, dataTable_StudentLanguageInstructionAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentPSEOConcurrentProgramAssociations", false, actualUser, sqlYr, dataTable_StudentPSEOConcurrentAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentPSEOProgramAssociations", false, actualUser, sqlYr, dataTable_StudentPSEOAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSAAPProgramAssociations", false, actualUser, sqlYr, dataTable_StudentSAAPAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSection504PlanProgramAssociations", false, actualUser, sqlYr, dataTable_StudentSection504Association_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSpecialEducationProgramAssociations", false, actualUser, sqlYr, dataTable_StudentSpecialEducationAssociation_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentTitleIPartAProgramAssociations", false, actualUser, sqlYr, dataTable_StudentTitle1Association_finalDT);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSchoolAssociations", false, actualUser, sqlYr, studentSchoolAssociation_finalDT);
    }
    #region Report_Summaries

    // AJAX CALL to check the status of a specific function thread
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        // Static page method: gets the worker stored by the start handler from the caller's
        // session and copies its message and both counters into a new DoubleProgress for the
        // client.
        BackgroundWorker_DoubleProgress process =
            (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        DoubleProgress myprogressobject = new DoubleProgress();
        myprogressobject.progress = process.Progress;
        myprogressobject.progressmsg = process.ProgressMsg;

        myprogressobject.progress2 = process.Progress2;

        return myprogressobject;
    }

    #endregion

    #region RalvoBex Log

    /// <summary>
    /// Binds the newest DELETE_ALL events for the session's SQL year, at most 1000, to the event
    /// repeater and refreshes the panel.
    /// </summary>
    protected void LoadRalvoBexEvents(MySqlConnection myConnection)
    {
        // Hard Coded to be RalvoBex3, not Ralvobex3_Double
        string ralvobex_events_tablename = "RalvoBex_Events";

        // Top 1000 events
        string currSqlYr = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Uses the "currentSQLYear" session value, not the year used for deletes; for "2324"
        // characters 2 and 3 are "24", so yearStart is "2024".
        string yearStart = "20" + currSqlYr.Substring(2, 2);

        // Sorted by a year-first formatted copy of UpdateDate, because the displayed month-first
        // format would not sort by time as text.
        DataTable logDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, GradeLevel, Status, HttpCode, CommentWhenProcessed, UpdateUser , Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
            " FROM " + ralvobex_events_tablename + 
            " WHERE EventType = 'DELETE_ALL' " + 
            " AND YearAsOfSpring = " + yearStart + 
            " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType " +
            " LIMIT 1000; "
            , myConnection);

        rpt_ralvobex_events.DataSource = logDT;
        rpt_ralvobex_events.DataBind();

        update_panel_export_info.Update();
    }
    #endregion

    /// <summary>
    /// Builds the result view from the tables the worker left in session, then switches from the
    /// control panel to the summary panel and reloads the event log.
    /// </summary>
    protected void btn_delete_all_resources_bkg_post_Click(object sender, EventArgs e)
    {
        // The header key stands in for a finished run; without it the repeaters are not rebound,
        // but the panels still switch.
        if (Session["MN_RalvoBex_DeleteAllResources_summary"] != null)
        {
            DataTable rptSummary = (DataTable)Session["MN_RalvoBex_DeleteAllResources_summary"];
            DataTable studentsGrade_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_student_grades_summary"];
            DataTable classPeriod_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_class_periods"];
            DataTable staffSectionAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_staff_section_association_summary"];
            DataTable studentSectionAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_student_section_association_summary"];
            DataTable section_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_section_summary"];
            DataTable session_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_sessions"];
            DataTable coursesSectionAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_course_course_association_summary"];
            DataTable offeringsToCourses_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_course_offering_summary"];
            // Here finalDT holds the course results; the worker's header table was read as
            // rptSummary above.
            DataTable finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_course_summary"];
            DataTable gradingPeriods_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_grading_periods"];
            DataTable calendar_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_calendars"];
            DataTable studentParentAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentParentAssociation"];
            DataTable parent_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_parents"];
            DataTable dataTable_SchoolFoodServiceProgramAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentSchoolFoodServiceProgramAssociation"];
            DataTable dataTable_Student21stCenturyLearningAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_student21stCenturyLearnerGrantProgramAssociation"];
            DataTable dataTable_StudentADSISAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentADSISProgramAssociation"];
            DataTable dataTable_StudentCEISAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentCEISProgramAssociation"];
            DataTable dataTable_StudentEarlyChildhoodScreeningAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentEarlyChildhoodScreeningProgramAssociation"];
            DataTable dataTable_StudentEarlyEducationAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentEarlyEducationProgramAssociation"];
            DataTable dataTable_StudentGiftedAndTalentedAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentGiftedTalentedProgramAssociation"];
            DataTable dataTable_StudentHomelessAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentHomelessProgramAssociation"];
            DataTable dataTable_StudentLanguageInstructionAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentLanguageInstructionProgramAssociation"];
            DataTable dataTable_StudentPSEOConcurrentAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentPSEOConcurrentProgramAssociation"];
            DataTable dataTable_StudentPSEOAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentPSEOProgramAssociation"];
            DataTable dataTable_StudentSAAPAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentSAAPProgramAssociation"];
            DataTable dataTable_StudentSection504Association_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentSection504PlanProgramAssociation"];
            DataTable dataTable_StudentSpecialEducationAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentSpecialEducationProgramAssociation"];
            DataTable dataTable_StudentTitle1Association_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_studentTitleIPartAProgramAssociation"];
            DataTable studentSchoolAssociation_finalDT = (DataTable)Session["MN_RalvoBex_DeleteAllResources_student_school_association_summary"];
            DataTable summaryStateDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
            DataSet pdfData = new DataSet();

            // COMBINE DTs
            summaryStateDT.Merge(studentsGrade_finalDT);
            summaryStateDT.Merge(studentSectionAssociation_finalDT);
            summaryStateDT.Merge(staffSectionAssociation_finalDT);
            summaryStateDT.Merge(section_finalDT);
            summaryStateDT.Merge(offeringsToCourses_finalDT);
            summaryStateDT.Merge(coursesSectionAssociation_finalDT);
            summaryStateDT.Merge(finalDT);
            summaryStateDT.Merge(session_finalDT);
            summaryStateDT.Merge(classPeriod_finalDT);
            summaryStateDT.Merge(gradingPeriods_finalDT);
            summaryStateDT.Merge(calendar_finalDT);
            summaryStateDT.Merge(studentParentAssociation_finalDT);
            summaryStateDT.Merge(parent_finalDT);
            summaryStateDT.Merge(dataTable_SchoolFoodServiceProgramAssociation_finalDT);
            summaryStateDT.Merge(dataTable_Student21stCenturyLearningAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentADSISAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentCEISAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentEarlyChildhoodScreeningAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentEarlyEducationAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentGiftedAndTalentedAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentHomelessAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentLanguageInstructionAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentPSEOConcurrentAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentPSEOAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentSAAPAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentSection504Association_finalDT);
            summaryStateDT.Merge(dataTable_StudentSpecialEducationAssociation_finalDT);
            summaryStateDT.Merge(dataTable_StudentTitle1Association_finalDT);
            summaryStateDT.Merge(studentSchoolAssociation_finalDT);

            // Get viewstate data for report info to pdf
            short currentSchYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            string sqlYr = String.Format("{0:00}{1:00}", currentSchYear % 100, (currentSchYear + 1) % 100);

            // Builds the summary table, reshapes the detail table and fills pdfData according to
            // the chosen detail level; all three are passed by ref and change here.
            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref summaryStateDT, ref rptSummary, ref pdfData, sqlYr, "Send");
            // Stored in ViewState so the print handler on a later postback can reach it.
            ds_pdfData = pdfData;

            rpt_summary.DataSource = rptSummary;
            rpt_summary.DataBind();

            rpt_detail.DataSource = summaryStateDT;
            rpt_detail.DataBind();
        }

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        // A fresh connection is created for the log reload, since the one from Page_Load is local
        // to that method.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        LoadRalvoBexEvents(myConnection);

        // Both panels are refreshed explicitly so a partial postback carries the new summary and
        // log.
        update_panel_student.Update();
        up_Main.Update();
    }


    /// <summary>
    /// In "Detail" mode the resource type, JSON sent and timestamp columns are made visible in each
    /// detail row; in other modes they keep the visibility set in markup.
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
    /// Prints the stored results in the format chosen by the detail level; the output name starts
    /// with a fixed prefix.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {

        short currentSchYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // No run posted, or cancel was pressed: alert and stop before any report code runs.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // The print branches add a suffix, e.g. "MN_RalvoBex_Delete_All_Resources_Detail_Report",
        // while the JSON branch passes the prefix alone.
        string file_path = "MN_RalvoBex_Delete_All_Resources_";
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The summary and detail label texts and the first building's name are passed as
            // report headings.
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, currentSchYear, (file_path + "Detail_Report"));
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, currentSchYear, (file_path + "Summary_Report"));
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            // The JSON export also receives the session.
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, currentSchYear, file_path);
        }
        else
        {
            // Any other level value, such as an empty one, only shows an alert.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }

    }

    /// <summary>
    /// Snapshot returned by GetProgress: the message and the two counters copied from the worker;
    /// public fields so they appear in the serialized result.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }
}
