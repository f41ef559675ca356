/*
 * Runs a password-gated delete-all job for the RalvoBex integration and reports its results.
 * Page_Load checks the user privilege, reads the enabled vendor settings for the session's school
 * year and, when they are complete, lists past DELETE_ALL events and shows the password button. A
 * correct password reveals the start button. Its handler builds a year-specific client
 * configuration and starts a background worker kept in session, and the client polls GetProgress
 * against that worker. The worker leaves a summary table and per-resource result tables in session
 * under fixed keys. The post handler reads them back, merges them, binds them to repeaters and
 * keeps the report DataSet in view state for printing.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using ZENRETIX;
using Newtonsoft.Json;
using RalvoBex;
using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Api;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Model;
using System.Diagnostics;
using System.Net.Http;
using LoginSecurity;

public partial class MN_RalvoBex_DeleteAllResources_Aligned : System.Web.UI.Page
{
    protected System.Web.UI.UpdatePanel up_Main;
    protected progress Progress1;
    /// <summary>
    /// Report level from the stored preference, set on first load only when the vendor settings are
    /// complete; the print handler and the detail repeater compare it with "Detail" and "Summary"
    /// exactly.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobexReportingPreference;
    /// <summary>
    /// Holds the MCCC flag read with the vendor settings, "0" when no enabled settings row exists.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_ralvobex_mccc_enabled;
    protected System.Web.UI.WebControls.Panel pnl_ralsavio_precertification;
    protected System.Web.UI.WebControls.Label Label3;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_settings;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_settings_note;
    protected System.Web.UI.WebControls.Panel pnl_controls;
    protected System.Web.UI.UpdatePanel update_panel_export_info;
    protected AjaxControlToolkit.ModalPopupExtender mpe_import;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_import_password;
    protected System.Web.UI.WebControls.Label lbl_call;
    protected System.Web.UI.WebControls.TextBox txt_import_password;
    protected System.Web.UI.WebControls.Button btn_ok_import_password;
    protected System.Web.UI.WebControls.Button btn_close_import_password;
    protected System.Web.UI.WebControls.Label lbl_delete_all_Resources_note;
    protected System.Web.UI.WebControls.Label lbl_delete_all_Resources;
    protected System.Web.UI.WebControls.Button btn_delete_all_resources;
    /// <summary>
    /// Button that starts the background job; SetImportPassword hides it and only an accepted
    /// password shows and enables it again.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_delete_all_resources_bkg;
    protected System.Web.UI.WebControls.Button btn_import_password;
    protected System.Web.UI.WebControls.HiddenField hdn_check_progress;
    protected System.Web.UI.WebControls.Panel pnl_ralvobex_events;
    protected System.Web.UI.WebControls.Label lbl_ralvobex_events;
    protected System.Web.UI.WebControls.Repeater rpt_ralvobex_events;
    protected System.Web.UI.HtmlControls.HtmlGenericControl dlg_progress;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.WebControls.Label lbl_reloadmessage;
    protected Telerik.Web.UI.RadProgressBar rpb_progress;
    protected Telerik.Web.UI.RadProgressBar rpb_progress2;
    protected System.Web.UI.WebControls.Button btn_delete_all_resources_post_bkg;
    protected System.Web.UI.WebControls.Panel pnl_summary;
    protected System.Web.UI.UpdatePanel update_panel_student;
    protected System.Web.UI.WebControls.Button btn_summary_print;
    protected System.Web.UI.WebControls.Button btn_summary_cancel;
    protected System.Web.UI.WebControls.Panel pnl_summary_detail;
    protected System.Web.UI.WebControls.Label lbl_summary;
    protected System.Web.UI.WebControls.Repeater rpt_summary;
    protected System.Web.UI.WebControls.Label lbl_detail;
    protected System.Web.UI.WebControls.Repeater rpt_detail;

    /// <summary>
    /// Report DataSet built by the post handler and kept in view state, so it survives the later
    /// postbacks of the results view. It is null until that handler runs, and the cancel button
    /// sets it back to null, after which printing reports no data.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Session year such as 2024; Convert.ToInt16 gives 0 for a null session value, and this
        // year is used only to name the settings table on first load.
        short theYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        // The print and cancel buttons are registered so that clicks on them post the whole page
        // instead of running as partial updates inside an update panel.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Partial-postback timeout in seconds, read from a stored preference that defaults to
        // "900" instead of the script manager's own 90-second default; stored text that is not a
        // number makes Convert.ToInt32 throw.
        int asyncPostbackTimeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));
        scriptManager.AsyncPostBackTimeout = asyncPostbackTimeout;

        // The privilege check runs on every request, after the timeout setup. Response.Redirect
        // with only a URL ends the current response, so an unauthorised user never reaches the
        // settings load below.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        if (!IsPostBack)
        {
            // Two-digit pair of this year and the next: 2024 gives 24 and 25, so "2425"; 2099
            // wraps to "9900" because 2100 % 100 is 0.
            string synergySchoolYear = string.Format("{0:00}{1:00}", theYear % 100, (theYear + 1) % 100);
            // The integration settings live in one table per school year, named from that
            // four-character pair.
            string integrationsTablename_thisSchoolYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", synergySchoolYear);

            //load RalvoBex settings
            DataTable dt_ralvobexSettings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, IsMcccEnabled FROM " + integrationsTablename_thisSchoolYear + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);
            string ralvobex_OauthUrl, ralvobex_Url, ralvobex_ClientKey, ralvobex_ClientSecret, ralvobex_mccc_Enabled;
            // All five values start blank so a missing row leaves them empty; the MCCC flag is
            // then set to "0" so it defaults to off instead of blank.
            ralvobex_OauthUrl = ralvobex_Url = ralvobex_ClientKey = ralvobex_ClientSecret = ralvobex_mccc_Enabled = "";
            ralvobex_mccc_Enabled = "0";
            // Only the first returned row is read if more than one enabled row matches.
            if (dt_ralvobexSettings.Rows.Count > 0)
            {
                ralvobex_Url = dt_ralvobexSettings.Rows[0]["ApiUrl"].ToString();
                ralvobex_OauthUrl = dt_ralvobexSettings.Rows[0]["OauthUrl"].ToString();
                ralvobex_ClientKey = dt_ralvobexSettings.Rows[0]["ClientKey"].ToString();
                ralvobex_ClientSecret = dt_ralvobexSettings.Rows[0]["ClientSecret"].ToString();
                ralvobex_mccc_Enabled = dt_ralvobexSettings.Rows[0]["IsMcccEnabled"].ToString();
            }
            // Written on every first load, even when the connection settings turn out to be
            // incomplete.
            hdn_ralvobex_mccc_enabled.Value = ralvobex_mccc_Enabled;

            // Any of the four connection values blank, including the no-row case, shows the
            // settings note. In that branch the report level, the event list and the password gate
            // are not set up, so the report-level hidden field stays empty.
            if (ralvobex_Url == "" || ralvobex_OauthUrl == "" || ralvobex_ClientKey == "" || ralvobex_ClientSecret == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;

                // Report level preference, "Summary" when none is stored; any stored text other
                // than "Detail" or "Summary" makes the print button show the set-the-level alert.
                string detailLevelSetting = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
                hdn_ralvobexReportingPreference.Value = detailLevelSetting;
                LoadRalvoBexEvents(myConnection);
                SetImportPassword();
            }
        }
    }

    /// <summary>
    /// Puts the page in its locked state: the start button is hidden and the password button shown.
    /// The update panel is refreshed so the change reaches the browser during a partial postback.
    /// </summary>
    protected void SetImportPassword()
    {
        btn_delete_all_resources_bkg.Visible = false;
        btn_import_password.Visible = true;
        update_panel_export_info.Update();
    }

    /// <summary>
    /// Unlocks the start button when the typed text matches the value that Security.DateHash
    /// derives from a fixed string and the licensed client number. ToUpper on both sides makes the
    /// match ignore case.
    /// </summary>
    protected void btn_ok_import_password_Click(object sender, EventArgs e)
    {
        string passwordSubmitted = txt_import_password.Text;
        string correctPassword = Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
        if (passwordSubmitted.ToUpper() == correctPassword.ToUpper())
        {
            // Visible and Enabled are both set so the button is shown and clickable; hiding the
            // password button keeps the password form from being reopened.
            btn_delete_all_resources_bkg.Visible = true;
            btn_delete_all_resources_bkg.Enabled = true;
            btn_import_password.Visible = false;
            update_panel_export_info.Update();
        }
        else
        {
            // On a mismatch the alert is registered through the update panel and the modal popup
            // is shown again, so another attempt needs no page reload.
            ScriptManager.RegisterClientScriptBlock(this.update_panel_export_info, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            mpe_import.Show();
        }
    }

    /// <summary>
    /// Returns from the results view to the controls and drops the report DataSet, so a later print
    /// finds nothing and shows the no-data alert.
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
    /// Starts the delete-all job. It reads the user, the state of the first licensed building and a
    /// client configuration for the session year. Only when that configuration exists does it store
    /// and launch the worker and reset both progress bars for polling.
    /// </summary>
    protected void btn_delete_all_resources_bkg_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string synergySchoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

        // The current user object must be in session; a missing entry makes the UserName read
        // throw before any job starts.
        var currUserObj = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
        string userID = currUserObj.UserName;
        string stateAbbr = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        RalvoBex.MN.Sdk.Client.Configuration config = null;

        // Only three year pairs get a client configuration: a session year of 2023 gives "2324"
        // and is accepted, while 2022 gives "2223" and ends in the not-updated alert with no
        // worker started.
        bool currYearSupportsMN = true;
        if (synergySchoolYear == "2324" || synergySchoolYear == "2425" || synergySchoolYear == "2526")
        {            
            config = ralvobex_mn_configuration.GetClientWithSchoolYear(myConnection, synergySchoolYear);
        }
        else
        {
            currYearSupportsMN = false;
        }

        // Unsupported years are tested first because config is null for them too, and they get
        // their own message naming the year.
        if (!currYearSupportsMN)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('This page is not yet updated for year:" + synergySchoolYear + "'); </script>", false);
            return;
        }
        else if (config == null)
        {
            // A supported year whose configuration call returned null is reported as a token
            // failure, and no worker is started.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }
        else
        {
            // The worker runs worker_The_Task on its own thread; the progress values that method
            // writes are what GetProgress later reads.
            GarlaVik.BackgroundWorker_DoubleProgress worker = new GarlaVik.BackgroundWorker_DoubleProgress();
            worker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);

            // The worker goes into session under "RalvoBexWorkerThread" before it starts. GetProgress
            // reads it back from that key, so the key names must stay in step.
            Session["RalvoBexWorkerThread"] = worker;
            // Argument order is a contract with worker_The_Task, which casts by index: 0
            // connection, 1 year, 2 session, 3 configuration, 4 user ID, 5 state. The year is
            // boxed as a short, which the (short) unboxing cast there needs; a boxed int would
            // make that cast throw.
            worker.RunWorker(new object[] { 
                myConnection, 
                schoolSpecsYear,
                Session, 
                config,
                userID,
                stateAbbr
            });

            hdn_check_progress.Value = "1"; //Start the progress check after clicking the button
            // Both bars run from 0 to 100, the scale the worker's progress values use, such as the
            // 50 it sets once the school-day checks pass.
            rpb_progress.MaxValue = 100;
            rpb_progress.Value = 0;
            rpb_progress2.MaxValue = 100;
            rpb_progress2.Value = 0;
        }
    }

    /// <summary>
    /// Body of the background job. It builds one summary table and one result table per resource,
    /// and checks that the year's admin table defines non-zero first and last school day numbers.
    /// It then stores the tables in the passed session under the keys the post handler reads and
    /// logs one event per resource. The ref parameters are the worker's shared progress state.
    /// </summary>
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        short schoolSpecsYear = (short)arguments[1];
        // Same year pair the click handler derives, rebuilt here from argument 1 instead of from
        // the session.
        string synergySchoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);

        // The page's session object is passed in and written to below, so the results outlive this
        // request and the later post handler can read them.
        HttpSessionState session = (HttpSessionState)arguments[2];
        RalvoBex.MN.Sdk.Client.Configuration mn_ralvobex_client_config = (RalvoBex.MN.Sdk.Client.Configuration)arguments[3];
        string userID = (string)arguments[4];
        string stateAbbr = arguments[5].ToString();

        // Every table comes from the same factory so they share one column layout, which keeps
        // their columns aligned when the post handler merges them.
        DataTable ralvobexErrorLog_ralvobexSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_classPeriodsSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_calendarsSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentSchoolFoodServiceProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_student21stCenturyLearnerGrantProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentADSISProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentCEISProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentEarlyChildhoodScreeningProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentEarlyEducationProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentGiftedTalentedProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentHomelessProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentLanguageInstructionProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentPSEOConcurrentProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentPSEOProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentSAAPProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentSection504PlanProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentSpecialEducationProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentTitleIPartAProgramAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentParentAssociationsSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_parentSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_gradesSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentSectionAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_staffSectionAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_sectionSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_courseOfferingSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_courseCourseAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_courseSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_sessionsSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_gradingPeriodsSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexDetail_studentSchoolAssociationSummary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable ralvobexErrorLog_gradeLevelSummaryRalvoBex = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // The summary opens with a title row and a blank spacer row; any error rows from the
        // school-day checks follow them.
        DataRow dr_ralvobexErrorLog_ralvobexSummary0 = ralvobexErrorLog_ralvobexSummary.NewRow();
        dr_ralvobexErrorLog_ralvobexSummary0["ERROR"] = "MN RalvoBex Delete All Resources";
        ralvobexErrorLog_ralvobexSummary.Rows.Add(dr_ralvobexErrorLog_ralvobexSummary0);
        DataRow dr_ralvobexErrorLog_ralvobexSummary1 = ralvobexErrorLog_ralvobexSummary.NewRow();
        dr_ralvobexErrorLog_ralvobexSummary1["ERROR"] = "";
        ralvobexErrorLog_ralvobexSummary.Rows.Add(dr_ralvobexErrorLog_ralvobexSummary1);

        string adminTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", synergySchoolYear, 0);
        // The admin table is named for the year and building number 0, and only its first row is
        // checked.
        DataTable dtFirstLastSchoolDayNumber = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + adminTablename + ";", myConnection);

        // An admin table with no row is reported with the first-day message, the same text used
        // for a zero first day.
        if (dtFirstLastSchoolDayNumber.Rows.Count > 0)
        {
            //Check for First/Last School Day values
            if (Convert.ToInt16(dtFirstLastSchoolDayNumber.Rows[0]["FirstSchoolDayNumber"]) != 0)
            {
                // Only when both day numbers are non-zero does progress reach 50 and the second
                // bar go to 0; a zero last day adds the last-day error row instead. A NULL in
                // either column would make Convert.ToInt16 throw.
                if (Convert.ToInt16(dtFirstLastSchoolDayNumber.Rows[0]["LastSchoolDayNumber"]) != 0)
                {
                    progress = 50;
                    progress2 = 0;

                    int ralvobex_resource_progbar_incr = 6;
                    // 100 / 6 is integer division, giving 16 before the decimal cast, so
                    // Math.Floor returns 16 and the step is 16.
                    ralvobex_resource_progbar_incr = (int)Math.Floor((decimal)(100 / (ralvobex_resource_progbar_incr)));
                }
                else
                {
                    DataRow dr = ralvobexErrorLog_ralvobexSummary.NewRow();
                    dr["ERROR"] = "RalvoBex Process - Delete All Resources: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                    ralvobexErrorLog_ralvobexSummary.Rows.Add(dr);
                }
            }
            else
            {
                DataRow dr = ralvobexErrorLog_ralvobexSummary.NewRow();
                dr["ERROR"] = "RalvoBex Process - Delete All Resources: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                ralvobexErrorLog_ralvobexSummary.Rows.Add(dr);
            }
        }
        else
        {
            DataRow dr = ralvobexErrorLog_ralvobexSummary.NewRow();
            dr["ERROR"] = "RalvoBex Process - Delete All Resources: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
            ralvobexErrorLog_ralvobexSummary.Rows.Add(dr);
        }

        // Each key must match the one the post handler reads back; a renamed key leaves that
        // handler with a null table for that resource.
        session["MN_RalvoBex_DeleteAllResources_summary"] = ralvobexErrorLog_ralvobexSummary;
        session["MN_RalvoBex_DeleteAllResources_student_grades_summary"] = ralvobexDetail_gradesSummary;
        session["MN_RalvoBex_DeleteAllResources_student_section_association_summary"] = ralvobexDetail_studentSectionAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_staff_section_association_summary"] = ralvobexDetail_staffSectionAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_section_summary"] = ralvobexDetail_sectionSummary;
        session["MN_RalvoBex_DeleteAllResources_course_offering_summary"] = ralvobexDetail_courseOfferingSummary;
        session["MN_RalvoBex_DeleteAllResources_course_course_association_summary"] = ralvobexDetail_courseCourseAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_course_summary"] = ralvobexDetail_courseSummary;
        session["MN_RalvoBex_DeleteAllResources_sessions"] = ralvobexDetail_sessionsSummary;
        session["MN_RalvoBex_DeleteAllResources_class_periods"] = ralvobexDetail_classPeriodsSummary;
        session["MN_RalvoBex_DeleteAllResources_grading_periods"] = ralvobexDetail_gradingPeriodsSummary;
        session["MN_RalvoBex_DeleteAllResources_calendars"] = ralvobexDetail_calendarsSummary;
        session["MN_RalvoBex_DeleteAllResources_studentParentAssociation"] = ralvobexDetail_studentParentAssociationsSummary;
        session["MN_RalvoBex_DeleteAllResources_parents"] = ralvobexDetail_parentSummary;
        session["MN_RalvoBex_DeleteAllResources_studentSchoolFoodServiceProgramAssociation"] = ralvobexDetail_studentSchoolFoodServiceProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_student21stCenturyLearnerGrantProgramAssociation"] = ralvobexDetail_student21stCenturyLearnerGrantProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentADSISProgramAssociation"] = ralvobexDetail_studentADSISProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentCEISProgramAssociation"] = ralvobexDetail_studentCEISProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentEarlyChildhoodScreeningProgramAssociation"] = ralvobexDetail_studentEarlyChildhoodScreeningProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentEarlyEducationProgramAssociation"] = ralvobexDetail_studentEarlyEducationProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentGiftedTalentedProgramAssociation"] = ralvobexDetail_studentGiftedTalentedProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentHomelessProgramAssociation"] = ralvobexDetail_studentHomelessProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentLanguageInstructionProgramAssociation"] = ralvobexDetail_studentLanguageInstructionProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentPSEOConcurrentProgramAssociation"] = ralvobexDetail_studentPSEOConcurrentProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentPSEOProgramAssociation"] = ralvobexDetail_studentPSEOProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentSAAPProgramAssociation"] = ralvobexDetail_studentSAAPProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentSection504PlanProgramAssociation"] = ralvobexDetail_studentSection504PlanProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentSpecialEducationProgramAssociation"] = ralvobexDetail_studentSpecialEducationProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_studentTitleIPartAProgramAssociation"] = ralvobexDetail_studentTitleIPartAProgramAssociationSummary;
        session["MN_RalvoBex_DeleteAllResources_student_school_association_summary"] = ralvobexDetail_studentSchoolAssociationSummary;

        // Four-digit year from the second half of the pair: "2425" becomes "2025".
        string synergyYear_switchboard_default_id = "20" + synergySchoolYear.Substring(2, 2);

        // Writes one DELETE_ALL event for each resource, with its own result table. LoadRalvoBexEvents
        // lists only DELETE_ALL events, so the EventType text must match the ralvobex_event_type enum
        // name. The order here is the order of the event rows.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Grades", false, userID, synergySchoolYear, ralvobexDetail_gradesSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSectionAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentSectionAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StaffSectionAssociations", false, userID, synergySchoolYear, ralvobexDetail_staffSectionAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Sections", false, userID, synergySchoolYear, ralvobexDetail_sectionSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "CourseOffering", false, userID, synergySchoolYear, ralvobexDetail_courseOfferingSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "CourseCourseAssociation", false, userID, synergySchoolYear, ralvobexDetail_courseCourseAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Course", false, userID, synergySchoolYear, ralvobexDetail_courseSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Sessions", false, userID, synergySchoolYear, ralvobexDetail_sessionsSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "ClassPeriods", false, userID, synergySchoolYear, ralvobexDetail_classPeriodsSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "GradingPeriods", false, userID, synergySchoolYear, ralvobexDetail_gradingPeriodsSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Calendar", false, userID, synergySchoolYear, ralvobexDetail_calendarsSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentParentAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentParentAssociationsSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Parent", false, userID, synergySchoolYear, ralvobexDetail_parentSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSchoolFoodServiceProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentSchoolFoodServiceProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "Student21stCenturyLearningCenterGrantProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_student21stCenturyLearnerGrantProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentADSISProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentADSISProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentCEISProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentCEISProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentEarlyChildhoodScreeningProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentEarlyChildhoodScreeningProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentEarlyEducationProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentEarlyEducationProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentGiftedTalentedProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentGiftedTalentedProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentHomelessProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentHomelessProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentLanguageInstructionProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentLanguageInstructionProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentPSEOConcurrentProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentPSEOConcurrentProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentPSEOProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentPSEOProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSAAPProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentSAAPProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSection504PlanProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentSection504PlanProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSpecialEducationProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentSpecialEducationProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentTitleIPartAProgramAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentTitleIPartAProgramAssociationSummary);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE_ALL", "StudentSchoolAssociations", false, userID, synergySchoolYear, ralvobexDetail_studentSchoolAssociationSummary);        
    }

    /// <summary>
    /// Page method the client calls to poll the job. It reads the worker stored under
    /// "RalvoBexWorkerThread" and copies its two progress values and message into a DoubleProgress.
    /// Before any job has started in this session the lookup is null, so reading Progress throws.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgress()
    {
        GarlaVik.BackgroundWorker_DoubleProgress ralvoBexWorkerThread = (GarlaVik.BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        return new DoubleProgress
        {
            progress = ralvoBexWorkerThread.Progress,
            progressmsg = ralvoBexWorkerThread.ProgressMsg,
            progress2 = ralvoBexWorkerThread.Progress2
        };
    }

    /// <summary>
    /// Shape returned to the client by GetProgress; the public field names are the names the client
    /// script sees.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }

    /// <summary>
    /// Binds up to 1000 DELETE_ALL events for the current school year to the events repeater,
    /// newest first. It then refreshes the update panel so the list changes during partial
    /// postbacks.
    /// </summary>
    protected void LoadRalvoBexEvents(MySqlConnection myConnection)
    {
        string ralvoBexEventTable = "RalvoBex_Events";
        // The session SQL year must have at least four characters or Substring throws; "2425"
        // yields "2025", the value compared with YearAsOfSpring.
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string currentSchoolYear = "20" + currentSQLYear.Substring(2, 2);
        // UpdateDateSort puts the year first and uses 24-hour %T time, so sorting that text in
        // descending order puts the newest first; UpdateDate is the month-first form for display.
        // Ties fall back to EventType and then ResourceType.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, GradeLevel, Status, HttpCode, CommentWhenProcessed, UpdateUser " +
                                                                                            ", Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate " +
                                                                                            ", Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate " +
                                                                                            ", Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
                                                                                            " FROM " + ralvoBexEventTable +
                                                                                            " WHERE EventType = '" + ralvobex_Enum.ralvobex_event_type.DELETE_ALL.ToString() + "' " +
                                                                                            " AND YearAsOfSpring = " + currentSchoolYear + " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType " +
                                                                                            " LIMIT 1000; ", myConnection);
        rpt_ralvobex_events.DataSource = dt;
        rpt_ralvobex_events.DataBind();
        update_panel_export_info.Update();
    }

    /// <summary>
    /// Builds the results view from what the worker left in session. It reads the summary and the
    /// 29 resource tables and merges the resource tables into one detail table, in the order they
    /// were logged. The reporting helper then shapes the summary, detail and print DataSet by
    /// report level, and the page switches to the results view.
    /// </summary>
    protected void btn_delete_all_resources_bkg_post_Click(object sender, EventArgs e)
    {
        DataTable ralvobexR_ralvobexSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_summary"];
        
        // Every key below must already be set by the worker; a missing one is null here and
        // DataTable.Merge rejects a null table.
        DataTable ralvobexR_gradesSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_student_grades_summary"];
        DataTable ralvobexR_studentSectionAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_student_section_association_summary"];
        DataTable ralvobexR_staffSectionAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_staff_section_association_summary"];
        DataTable ralvobexR_sectionSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_section_summary"];
        DataTable ralvobexR_courseOfferingSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_course_offering_summary"];
        DataTable ralvobexR_courseCourseAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_course_course_association_summary"];
        DataTable ralvobexR_courseSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_course_summary"];
        DataTable ralvobexR_sessionsSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_sessions"];
        DataTable ralvobexR_classPeriodsSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_class_periods"];
        DataTable ralvobexR_gradingPeriodsSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_grading_periods"];
        DataTable ralvobexR_calendarsSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_calendars"];
        DataTable ralvobexR_studentParentAssociationsSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentParentAssociation"];
        DataTable ralvobexR_parentSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_parents"];
        DataTable ralvobexR_studentSchoolFoodServiceProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentSchoolFoodServiceProgramAssociation"];
        DataTable ralvobexR_student21stCenturyLearnerGrantProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_student21stCenturyLearnerGrantProgramAssociation"];
        DataTable ralvobexR_studentADSISProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentADSISProgramAssociation"];
        DataTable ralvobexR_studentCEISProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentCEISProgramAssociation"];
        DataTable ralvobexR_studentEarlyChildhoodScreeningProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentEarlyChildhoodScreeningProgramAssociation"];
        DataTable ralvobexR_studentEarlyEducationProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentEarlyEducationProgramAssociation"];
        DataTable ralvobexR_studentGiftedTalentedProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentGiftedTalentedProgramAssociation"];
        DataTable ralvobexR_studentHomelessProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentHomelessProgramAssociation"];
        DataTable ralvobexR_studentLanguageInstructionProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentLanguageInstructionProgramAssociation"];
        DataTable ralvobexR_studentPSEOConcurrentProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentPSEOConcurrentProgramAssociation"];
        DataTable ralvobexR_studentPSEOProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentPSEOProgramAssociation"];
        DataTable ralvobexR_studentSAAPProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentSAAPProgramAssociation"];
        DataTable ralvobexR_studentSection504PlanProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentSection504PlanProgramAssociation"];
        DataTable ralvobexR_studentSpecialEducationProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentSpecialEducationProgramAssociation"];
        DataTable ralvobexR_studentTitleIPartAProgramAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_studentTitleIPartAProgramAssociation"];
        DataTable ralvobexR_studentSchoolAssociationSummary = (DataTable)HttpContext.Current.Session["MN_RalvoBex_DeleteAllResources_student_school_association_summary"];

        // Fresh table from the shared factory; the resources are merged in the same order the
        // worker logged them, from Grades to StudentSchoolAssociations.
        DataTable ralvobexErrorLog_schoolAlignDetail = IxteZa.Reporting.createRalvoBexErrorLogDT();
        
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_gradesSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentSectionAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_staffSectionAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_sectionSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_courseOfferingSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_courseCourseAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_courseSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_sessionsSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_classPeriodsSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_gradingPeriodsSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_calendarsSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentParentAssociationsSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_parentSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentSchoolFoodServiceProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_student21stCenturyLearnerGrantProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentADSISProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentCEISProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentEarlyChildhoodScreeningProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentEarlyEducationProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentGiftedTalentedProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentHomelessProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentLanguageInstructionProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentPSEOConcurrentProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentPSEOProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentSAAPProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentSection504PlanProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentSpecialEducationProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentTitleIPartAProgramAssociationSummary);
        ralvobexErrorLog_schoolAlignDetail.Merge(ralvobexR_studentSchoolAssociationSummary);

        DataSet ds = new DataSet();

        // Year pair rebuilt from the session the same way as in the click handler, for the
        // reporting helper.
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string synergySchoolYear = string.Format("{0:00}{1:00}", schoolSpecsYear % 100, (schoolSpecsYear + 1) % 100);
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The helper takes the detail table, the summary table and the DataSet by ref, so it may
        // fill or replace them; the bindings below use whatever it leaves.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref ralvobexErrorLog_schoolAlignDetail, ref ralvobexR_ralvobexSummary, ref ds, synergySchoolYear, "Send");

        // Kept in view state so the print button, a full postback, can build the PDF from it.
        ds_pdfData = ds;

        rpt_summary.DataSource = ralvobexR_ralvobexSummary;
        rpt_summary.DataBind();

        rpt_detail.DataSource = ralvobexErrorLog_schoolAlignDetail;
        rpt_detail.DataBind();

        // Hides the start controls and shows the results view; cancel reverses this.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //Refresh the list of results after rehydrate table complete
        LoadRalvoBexEvents(myConnection);
        update_panel_student.Update();
        up_Main.Update();
    }

    /// <summary>
    /// Shows the resource type, JSON sent and timestamp columns only when the report level is
    /// exactly "Detail"; at any other level they are left as they are. Each item this handler is
    /// wired to must contain all three controls.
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
    /// Prints the stored report as a Detail or Summary PDF by report level. The file name is the
    /// shared prefix plus the level, for example "MN_RalvoBex_Delete_All_Resources_Summary_Report".
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // A null DataSet (no run yet, or cleared by cancel) and one with no tables both count as
        // nothing to print.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
        }
        else
        {
            string pdfName = "MN_RalvoBex_Delete_All_Resources_";

            if (hdn_ralvobexReportingPreference.Value == "Detail")
            {
                IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, pdfName + "Detail_Report");
            }
            else if (hdn_ralvobexReportingPreference.Value == "Summary")
            {
                IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_detail.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, schoolSpecsYear, pdfName + "Summary_Report");
            }
            else
            {
                // Reached when the level is neither exact value, including the empty hidden field
                // left when the vendor settings were incomplete on first load.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
            }
        }
    }

}
