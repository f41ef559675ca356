/*
 * Runs a deletion of all coursework resources through the RalvoBex data management API for the
 * session's school year, as a background job the page polls for progress. Page_Load checks the
 * user's privilege, loads the RalvoBex integration settings and the event history, and hides the
 * delete button behind a password step. Once the password is accepted, the start button hands a
 * connection, the year, the session, an API configuration and the user name to a
 * BackgroundWorker_DoubleProgress. The worker deletes six resource types in a fixed order and
 * writes one result table per type into session keys. The post button reads those keys back to
 * build the summary and detail views, so it must run after the worker has finished.
 */
using System.Net.Http;
using Newtonsoft.Json;
using FileHelpers;
using GarlaVik;
using System;
using DormeRel.Sdk.Client;





using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;





using System.Data.SqlClient;
using IxteZa;

public partial class WI_WISEdata_DeleteAllCoursework : System.Web.UI.Page
{
    #region event handlers

    protected void Page_Load(object sender, EventArgs e)
    {
        // The session year is a four-digit year. This page formats it as two two-digit parts: 2024
        // becomes "2425", because 2024 % 100 = 24 and 2025 % 100 = 25.
        Int16 iSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        // The two panels take opposite values here: the precertification notice shows only when
        // the year is not certified, and the controls show only when it is.
        pnl_wisconsin_precertification.Visible = (DalmeVia.Certification.IsWisconsinCertified(iSchoolYear) == false);
        pnl_controls.Visible = DalmeVia.Certification.IsWisconsinCertified(iSchoolYear);

        // The cancel button is registered as a full postback control, so clicking it does not go
        // through the async update panels.
        ScriptManager scrManager = ScriptManager.GetCurrent(this.Page);
        scrManager.RegisterPostBackControl(btn_summary_cancel);

        MySql.Data.MySqlClient.MySqlConnection myConnectionMain = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // Reads the async postback timeout from a preference and falls back to "900" when none is
        // set. ScriptManager measures this value in seconds.
        int iTimeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnectionMain));
        scrManager.AsyncPostBackTimeout = iTimeout;

        // Privilege 7 is required for every request to this page, postbacks included.
        // Response.Redirect with its default arguments ends the current response, so nothing below
        // runs for an unauthorised user.
        if (!CurrentUserSettings.GetCurrentUserPriv(7)) //Administration Priv
        {
            Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {

            string thisYear2Char = String.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);
            string IntegrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", thisYear2Char);
            // Only enabled rows for vendor 5 are fetched from the year-specific Integrations
            // table, and only the first row returned is read.
            DataTable dtIntegrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + IntegrationsTablename + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnectionMain);

            string sOauthURL = "";
            string sApiURL = "";
            string sApiKey = "";
            string sApiSecret = "";

            if (dtIntegrations.Rows.Count > 0)
            {
                sApiURL = dtIntegrations.Rows[0]["ApiUrl"].ToString();
                sOauthURL = dtIntegrations.Rows[0]["OauthUrl"].ToString();
                sApiKey = dtIntegrations.Rows[0]["ClientKey"].ToString();
                sApiSecret = dtIntegrations.Rows[0]["ClientSecret"].ToString();
            }

            // If any of the four RalvoBex settings is blank, the page shows a note, skips loading the
            // event history, and leaves the password step unset.
            if ((sApiURL == "") || (sOauthURL == "") || (sApiKey == "") || (sApiSecret == ""))
            {
                // On a first load, both branches make pnl_controls visible, so its visibility from
                // then on no longer follows the certification check above.
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = true;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;

                // The stored value is "Summary" or "Detail", with "Summary" as the default. It is
                // kept in a hidden field so the post step and the repeater binding can read it on
                // later postbacks.
                hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnectionMain); // Summary versus Detail

                LoadRalvoBexEvents(myConnectionMain);

                // Starts the page in the locked state, with the delete button hidden and only the
                // password button showing.
                SetImportPassword();
            }
        }
    }

    /// <summary>
    /// Puts the page in the locked state: the delete button is hidden and the password button is
    /// shown. The update panel is refreshed explicitly so the change also appears during an async
    /// postback.
    /// </summary>
    protected void SetImportPassword()
    {
        btn_wisedata_delete_all_coursework_bkg.Visible = false;
        btn_import_password.Visible = true;
        update_panel_export_info.Update();
    }

    protected void btn_ok_import_password_Click(object sender, EventArgs e)
    {
        string userText = txt_import_password.Text;
        // The expected text is computed by LoginSecurity.Security.DateHash from a fixed string and
        // the client number. Both sides are upper-cased before the compare, so letter case in the
        // typed text does not matter.
        string challenge = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
        if (userText.ToUpper() == challenge.ToUpper())
        {
            // A correct password swaps the buttons: the delete button is shown and enabled, and
            // the password button is hidden.
            btn_wisedata_delete_all_coursework_bkg.Visible = true;
            btn_wisedata_delete_all_coursework_bkg.Enabled = true;
            btn_import_password.Visible = false;
            update_panel_export_info.Update();
        }
        else
        {
            // On a wrong password, an alert is shown through the update panel and the modal is
            // opened again so the user can retry.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(update_panel_export_info, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            mpe_import.Show();
        }
    }

    /// <summary>
    /// Returns from the summary view to the controls view.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }
    protected void btn_wisedata_delete_all_coursework_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Starts the delete job. This handler returns straight after launching the worker, so the
    /// result tables are not ready yet when it returns.
    /// </summary>
    protected void btn_wisedata_delete_all_coursework_bkg_Click(object sender, EventArgs e)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        Int16 iSchoolYear = Convert.ToInt16(Session["schoolSpecsYear"]);
        string iSchoolYear2Char = String.Format("{0:00}{1:00}", iSchoolYear % 100, (iSchoolYear + 1) % 100);

        CurrentUserSettings cus = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
        string sUpdateUserName = cus.UserName;
        // The license state of the building at index 0 is passed to the worker as its last
        // argument.
        string licState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        Configuration configuration = null;
        // A configuration is built only when the year uses RalvoBex version 3, and only for the
        // data management API.
        if (IxteZa.ralvobex_wi.UseRalvoBexVersion3(iSchoolYear2Char))
        {
            configuration = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, iSchoolYear2Char, ralvobex_wi_configuration.apiModes.dataManagementApi);
        }

        // A null configuration also covers years that do not use RalvoBex version 3, because no
        // configuration is built for them. In that case no background work starts.
        if (configuration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // Run as background task
        BackgroundWorker_DoubleProgress worker = new BackgroundWorker_DoubleProgress();
        worker.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);

        // The worker is stored in the session under "RalvoBexWorkerThread", which is where
        // GetProgress looks for it, so this must happen before polling starts.
        Session["RalvoBexWorkerThread"] = worker;
        // The order of the arguments here must match the order of the casts at the top of
        // worker_The_Task: connection, year, session, configuration, user name, license state. The
        // session object is passed in so the worker can store its results without needing the
        // request context.
        worker.RunWorker(myConnection, iSchoolYear, HttpContext.Current.Session , configuration, sUpdateUserName, licState);

        // Marks in the hidden field that a run has started, and resets both progress bars to 0 out
        // of 100.
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100.0f;
        rpb_progress.Value = 0.0f;
        rpb_progress2.MaxValue = 100.0f;
        rpb_progress2.Value = 0.0f;
    }

    // Background thread
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        MySql.Data.MySqlClient.MySqlConnection myConnection = (MySql.Data.MySqlClient.MySqlConnection)arguments[0];
        Int16 iSchoolYearSaved = (Int16)arguments[1];
        String iSchoolYear2Char = String.Format("{0:00}{1:00}", iSchoolYearSaved % 100, (iSchoolYearSaved + 1) % 100);
        System.Web.SessionState.HttpSessionState ss = (System.Web.SessionState.HttpSessionState)arguments[2];
        Configuration configuration = (Configuration)arguments[3];
        string updateUsername = (string)arguments[4];
        string licState = ((string)arguments[5]).ToString();

        // dt is the summary table: a title row, a blank row, and any precondition error. Each of
        // the six resource tables collects the output of one delete call.
        DataTable dt = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataTable CourseTranscripts_dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable CourseOffering_dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable Section_dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable StaffSectionAssociation_dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable StudentSectionAssociation_dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable Grade_dt = IxteZa.Reporting.createRalvoBexErrorLogDT();

        DataRow dr = dt.NewRow();
        dr["ERROR"] = "WISEdata Delete All Coursework";
        dt.Rows.Add(dr);

        DataRow dr2 = dt.NewRow();
        dr2["ERROR"] = ""; //Skip a line
        dt.Rows.Add(dr2);

        // Building 0's admin info for the year supplies the first and last school day numbers.
        // Both must be present and non-zero before any delete runs.
        string BuildingBasedSpringyyTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", iSchoolYear2Char, 0);

        DataTable dtSchoolRalvoBexInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + BuildingBasedSpringyyTablename + ";", myConnection);
        if (dtSchoolRalvoBexInfo.Rows.Count > 0)
        {
            if (Convert.ToInt16(dtSchoolRalvoBexInfo.Rows[0]["FirstSchoolDayNumber"]) != 0)
            {
                if (Convert.ToInt16(dtSchoolRalvoBexInfo.Rows[0]["LastSchoolDayNumber"]) != 0)
                {
                    // The first bar is set to 50 and stays there. The second bar counts the six
                    // delete steps.
                    progress = 50;
                    progress2 = 0;

                    int iEndPercent = 6; // there are 6 main functions
                    // 100 / 6 is integer division and gives 16, and Math.Floor leaves 16
                    // unchanged. After all six steps progress2 therefore reads 96, not 100.
                    iEndPercent = Convert.ToInt32(Math.Floor((decimal)(100 / iEndPercent)));

                    // The deletes run in this order: course transcripts, grades, student section
                    // associations, staff section associations, sections, and finally course
                    // offerings. Each message is set before its call, so a poll made during a call
                    // reports the step that is running.
                    progressmsg = "Delete All Student Course Transcript Resources";
                    ralvobex_wi.DeleteAllCourseTranscripts(configuration, ref CourseTranscripts_dt);
                    progress2 += iEndPercent;

                    progressmsg = "Delete All Student Grade Resources";
                    ralvobex_wi.DeleteAllGrades(configuration, ref Grade_dt);
                    progress2 += iEndPercent;

                    progressmsg = "Delete All Student Section Association Resources";
                    ralvobex_wi.DeleteAllStudentSectionAssociations(configuration, ref StudentSectionAssociation_dt);
                    progress2 += iEndPercent;

                    progressmsg = "Delete All Staff Section Association Resources";
                    ralvobex_wi.DeleteAllStaffSectionAssociations(configuration, ref StaffSectionAssociation_dt);
                    progress2 += iEndPercent;

                    progressmsg = "Delete All Section Resources";
                    ralvobex_wi.DeleteAllSections(configuration, ref Section_dt);
                    progress2 += iEndPercent;


                    progressmsg = "Delete All Course Offering Resources";
                    ralvobex_wi.DeleteAllCourseOfferings(configuration, ref CourseOffering_dt);
                    progress2 += iEndPercent;

                }
                else
                {
                    // When a precondition fails, one error row is added to the summary table and
                    // no delete runs. The results are still stored and logged below, with the
                    // per-resource tables holding whatever rows they were created with.
                    DataRow drLastSchoolDay = dt.NewRow();
                    drLastSchoolDay["ERROR"] = "RalvoBex Process - Delete All Coursework: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                    dt.Rows.Add(drLastSchoolDay);
                }
            }
            else
            {
                DataRow drSchoolDay = dt.NewRow();
                drSchoolDay["ERROR"] = "RalvoBex Process - Delete All Coursework: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
                dt.Rows.Add(drSchoolDay);
            }
        }
        else
        {
            // A missing admin info row gives the same message as a first school day of zero.
            DataRow drAdminDay = dt.NewRow();
            drAdminDay["ERROR"] = "RalvoBex Process - Delete All Coursework: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).";
            dt.Rows.Add(drAdminDay);
        }


        // These seven session keys are the handoff to
        // btn_wisedata_delete_all_coursework_bkg_post_Click, which reads them back under the same
        // names.
        ss["WI_WISEdata_DeleteAllCoursework_summary"] = dt;
        ss["WI_WISEdata_DeleteAllCoursework_course_transcripts_summary"] = CourseTranscripts_dt;
        ss["WI_WISEdata_DeleteAllCoursework_student_grades_summary"] = Grade_dt;
        ss["WI_WISEdata_DeleteAllCoursework_student_section_association_summary"] = StudentSectionAssociation_dt;
        ss["WI_WISEdata_DeleteAllCoursework_staff_section_association_summary"] = StaffSectionAssociation_dt;
        ss["WI_WISEdata_DeleteAllCoursework_section_summary"] = Section_dt;
        ss["WI_WISEdata_DeleteAllCoursework_course_offering_summary"] = CourseOffering_dt;

        // For a version 3 year, one DELETE_ALL event is logged for each resource type, with that
        // type's result table. The year check is repeated here so logging follows the same
        // condition as building the configuration.
        if (IxteZa.ralvobex_wi.UseRalvoBexVersion3(iSchoolYear2Char))
        {
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, 
                "DELETE_ALL", 
                "CourseTranscripts", 
                false, 
                updateUsername, 
                iSchoolYear2Char, 
                CourseTranscripts_dt); 
            
            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, 
                "DELETE_ALL", 
                "Grades", 
                false, 
                updateUsername, 
                iSchoolYear2Char,
                Grade_dt);

            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, 
                "DELETE_ALL", 
                "StudentSectionAssociations", 
                false, 
                updateUsername, 
                iSchoolYear2Char,
                StudentSectionAssociation_dt);

            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, 
                "DELETE_ALL", 
                "StaffSectionAssociations", 
                false, 
                updateUsername, 
                iSchoolYear2Char,
                StaffSectionAssociation_dt);

            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, 
                "DELETE_ALL", 
                "Sections", 
                false, 
                updateUsername, 
                iSchoolYear2Char,
                Section_dt);

            PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, 
                "DELETE_ALL", 
                "Course", 
                false, 
                updateUsername, 
                iSchoolYear2Char,
                CourseOffering_dt);

        }
    }

    /// <summary>
    /// A static page method polled by the client. It copies the worker's two progress values and
    /// message into a DoubleProgress for the response.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgress()
    {
        // This casts whatever is stored under RalvoBexWorkerThread. It assumes a run was started in
        // this session before polling begins.
        BackgroundWorker_DoubleProgress worker = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];
        // A fresh object is built on each poll, holding the values as they are at that moment. The
        // worker can keep changing them after this copy is taken.
        DoubleProgress retObject = new DoubleProgress();
        retObject.progress = worker.Progress;
        retObject.progressmsg = worker.ProgressMsg;
        retObject.progress2 = worker.Progress2;

        return retObject;
    }

    /// <summary>
    /// Shows the latest DELETE_ALL events for the current year, up to 1000 rows, newest first.
    /// UpdateDateSort is selected only to give a sortable year-first date for the ORDER BY.
    /// </summary>
    protected void LoadRalvoBexEvents(MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        string lookupTable = "RalvoBex_Events";

        string iSchoolYear2Char = HttpContext.Current.Session["currentSQLYear"].ToString();
        // The year is taken from the last two characters of currentSQLYear with "20" in front. For
        // example, "2425" becomes "2025", the year of the spring term.
        string thisYear = "20" + iSchoolYear2Char.Substring(2, 2);

        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, GradeLevel, Status, HttpCode, CommentWhenProcessed, UpdateUser , Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort  FROM " + lookupTable + " WHERE EventType = 'DELETE_ALL'  AND YearAsOfSpring = " + thisYear + " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType  LIMIT 1000; ", myConnection);

        rpt_ralvobex_events.DataSource = dt;
        rpt_ralvobex_events.DataBind();
        update_panel_export_info.Update();
    }

    /// <summary>
    /// Builds the results view after the worker has finished: the summary table and a detail table
    /// made from the six per-resource tables.
    /// </summary>
    protected void btn_wisedata_delete_all_coursework_bkg_post_Click(object sender, EventArgs e)
    {

        DataTable detail_dt = (DataTable)HttpContext.Current.Session["WI_WISEdata_DeleteAllCoursework_summary"];
        DataTable CourseTranscripts_dt = (DataTable)HttpContext.Current.Session["WI_WISEdata_DeleteAllCoursework_course_transcripts_summary"];
        DataTable Grade_dt = (DataTable)HttpContext.Current.Session["WI_WISEdata_DeleteAllCoursework_student_grades_summary"];
        DataTable StudentSectionAssociation_dt = (DataTable)HttpContext.Current.Session["WI_WISEdata_DeleteAllCoursework_student_section_association_summary"];
        DataTable StaffSectionAssociation_dt = (DataTable)HttpContext.Current.Session["WI_WISEdata_DeleteAllCoursework_staff_section_association_summary"];
        DataTable Section_dt = (DataTable)HttpContext.Current.Session["WI_WISEdata_DeleteAllCoursework_section_summary"];
        DataTable CourseOffering_dt = (DataTable)HttpContext.Current.Session["WI_WISEdata_DeleteAllCoursework_course_offering_summary"];


        // dt_detail starts with the same schema as the stored tables and takes the rows of each
        // resource table in delete order.
        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();
        dt_detail.Merge(CourseTranscripts_dt);
        dt_detail.Merge(Grade_dt);
        dt_detail.Merge(StudentSectionAssociation_dt);
        dt_detail.Merge(StaffSectionAssociation_dt);
        dt_detail.Merge(Section_dt);
        dt_detail.Merge(CourseOffering_dt);

        Int16 iSchoolYearSaved = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String iSchoolYear2Char = String.Format("{0:00}{1:00}", iSchoolYearSaved % 100, (iSchoolYearSaved + 1) % 100);

        MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        if (IxteZa.ralvobex_wi.UseRalvoBexVersion3(iSchoolYear2Char))
        {
            // For version 3 years, both tables are passed by ref to the reporting step, along with
            // the Summary or Detail preference and the mode "Send". What gets bound below is
            // whatever that step leaves in them.
            IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value,
                                                                    "",
                                                                    ref dt_detail,
                                                                    ref detail_dt,
                                                                    iSchoolYear2Char,
                                                                    "Send");
        }

        rpt_summary.DataSource = detail_dt;
        rpt_summary.DataBind();

        rpt_detail.DataSource = dt_detail;
        rpt_detail.DataBind();

        // Swaps the controls panel for the summary panel, reloads the event history so it includes
        // this run's events, and refreshes both update panels.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        LoadRalvoBexEvents(myConnection);

        update_panel_student.Update();
        up_Main.Update();
    }

    /// <summary>
    /// With the Detail preference, each repeater item shows the resource type, JSON sent and
    /// timestamp columns. With any other preference, those columns keep the visibility set in the
    /// page markup.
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
    #endregion

    /// <summary>
    /// The payload returned by GetProgress: progress and progress2 feed the two progress bars, and
    /// progressmsg names the step that is running.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }
}
