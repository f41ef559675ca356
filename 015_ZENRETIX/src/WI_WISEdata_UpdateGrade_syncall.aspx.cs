/*
 * Lets a certified user run ralvobex_wi.SyncAllStudents for one grade level, or for all grades, as
 * a background job and then review the results. Page_Load checks privilege and certification and
 * reads the enabled vendor row with ID 5 for the year. On first load it also fills the grade list,
 * the recent event history and the attendance option. btn_update_grade_bkg_Click starts a worker
 * and stores it in session, and GetProgress reads that worker's two progress values for client
 * script. btn_update_grade_bkg_post_Click reads the log tables the worker left in session, binds
 * them and keeps a report DataSet in ViewState for the print and cancel buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.Services;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.Threading;
using static ZENRETIX.DalmeVia;
using static System.Collections.Specialized.BitVector32;
using iTextSharp.text.pdf;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Transactions;
using System.Data.Common;
using Ionic.Zip;
using ZENRETIX;
using TelmeLio;
using SolviVex;
using GalmeNia;
using ZENRETIXSecurity;
using ZENRETIXLogging;
using System.Web.UI.HtmlControls;
using DormeRel.Sdk.Api;

public partial class WI_WISEdata_UpdateGrade_syncall : System.Web.UI.Page
{
    /// <summary>
    /// Report DataSet built after a run and kept in ViewState, so it survives postbacks until the
    /// print button reads it. It is null before any run and after cancel, and in those cases
    /// printing shows the no-data alert.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

        // Certification is checked on every request, not only the first, so both panels are reset
        // from the school year in session each time.
        short dbYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        pnl_precertification.Visible = !Certification.IsWisconsinCertified(dbYear);
        pnl_controls.Visible = Certification.IsWisconsinCertified(dbYear);

        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);

        // Registering these buttons makes them cause full postbacks instead of partial UpdatePanel
        // postbacks.
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);

        //---  Set Async Timeout  ---//
        MySqlConnection myConnection002 = new MySqlConnection(DataAccess.ConnectionString());
        // Timeout in seconds for partial postbacks, read from a stored preference with 900 as the
        // default. A non-numeric preference makes Convert.ToInt32 throw.
        int AsyncPostBackTimeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection002));
        scriptManager.AsyncPostBackTimeout = AsyncPostBackTimeout;

        // Runs on every request. Response.Redirect ends the current response, so nothing after it
        // runs for a user without this privilege.
        if (!CurrentUserSettings.GetCurrentUserPriv(7)) { Response.Redirect("~/NotAuth.aspx"); }

        if (!Page.IsPostBack)
        {
            //---  Load WISEid Vendor/Settings  ---//
            short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Builds the four-digit year key from the start year: 2023 gives 23 and 24, so "2324".
            // Because each part is taken mod 100, 1999 gives "9900".
            string yearXXYY = string.Format("{0:00}{1:00}", (sy % 100), ((sy + 1) % 100));
            string tablename_Integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

            // Reads only the enabled vendor row with ID 5 from the year's Integrations table. If
            // several rows match, only the first one is used.
            DataTable dt_integration_setting = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + tablename_Integrations + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", myConnection002);
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            string profile = "";
            bool is_SpecialEd_Enabled = false;
            if (dt_integration_setting.Rows.Count > 0)
            {
                apiUrl = dt_integration_setting.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_integration_setting.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_integration_setting.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_integration_setting.Rows[0]["ClientSecret"].ToString();
                profile = dt_integration_setting.Rows[0]["Profile"].ToString();
                is_SpecialEd_Enabled = Convert.ToBoolean(dt_integration_setting.Rows[0]["IsSpecialEdEnabled"]);
            }

            // A missing row leaves all five strings empty, so it is treated like incomplete
            // settings. The note is shown and the rest of first-load setup is skipped, which
            // leaves the grade list and event history unfilled.
            if ((apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "" || profile == ""))
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";

                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = false;
                return;
            }
            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }

            // Hidden fields carry the profile and the special-ed flag ("True" or "False") to later
            // postbacks.
            hdn_profile.Value = profile;
            hdn_ssepa_enabled.Value = is_SpecialEd_Enabled.ToString();

            // Reporting detail level, with "Summary" as the default. The repeater binding and the
            // print handler compare it with "Detail" and "Summary".
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection002);

            LoadGradeLevels();
            LoadRalvoBexEvents(myConnection002);

            //---  Check Building Setting for Attendance  ---//
            DataTable dt_BldgSettings = ralvobex_zenretix.LoadBuildingSettingsCache(yearXXYY, myConnection002);
            // Each matching building setting counts as enabled when its Value parses to a nonzero
            // integer and as disabled when it is 0. A non-numeric value makes Convert.ToInt32
            // throw.
            string filterExpression = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";
            DataRow[] foundRows = dt_BldgSettings.Select(filterExpression);
            
            bool any_building_true = false;
            bool is_mixed = false;
            int true_count = 0;
            int false_count = 0;
            foreach (DataRow row in foundRows)
            {
                if (Convert.ToBoolean(Convert.ToInt32(row["Value"].ToString())))
                {
                    any_building_true = true;
                    true_count++;
                }
                else
                {
                    false_count++;
                }
            }
            // Example: values 1, 0, 1 give true_count 2 and false_count 1, so the checkbox is
            // shown with the tooltip. All 1 shows it without a tooltip, and all 0 or no rows hides
            // it.
            is_mixed = false_count >= 1 && true_count >= 1;

            cb_include_attendance_events.Visible = any_building_true;
            cb_include_attendance_events.ToolTip = is_mixed ? "Only Attendance for enabled schools will be updated" : "";
        }

    }

    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        // Clearing the DataSet means a later print click shows the no-data alert until another run
        // completes.
        ds_pdfData = null;
    }
    protected void btn_update_grade_Click(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Collects the page inputs and starts the sync worker. The results are shown later by
    /// btn_update_grade_bkg_post_Click, not here.
    /// </summary>
    protected void btn_update_grade_bkg_Click(object sender, EventArgs e)
    {
        string? profile = hdn_profile.Value;
        string? ssepa = hdn_ssepa_enabled.Value;
         //---  Grade Levels  ---//
        string grade_level_selected = this.ddl_grade_level.SelectedValue;

        //---  Get Settings  ---//
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = string.Format("{0:00}{1:00}", (sy % 100), ((sy + 1) % 100));
        // Assumes a CurrentUserSettings object is in session. The user name and the state of the
        // first building go to the worker as plain values.
        string currUserName = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

      

        //---  Setup Progress Worker  ---//
        GarlaVik.BackgroundWorker_DoubleProgress myWorker_the_task = new GarlaVik.BackgroundWorker_DoubleProgress();
        myWorker_the_task.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // Stored in session so that GetProgress, a static page method with no page instance, can
        // find this same worker. Starting a new run replaces the previous worker.
        Session["RalvoBexWorkerThread"] = myWorker_the_task;

        // Argument order is a contract with worker_The_Task, which reads these by index 0 to 7. sy
        // must stay boxed as a short, because the worker unboxes it with a (short) cast. The
        // session object itself is passed so the worker writes its results there without using
        // HttpContext.Current.
        myWorker_the_task.RunWorker(new object[] { grade_level_selected,
            myConnection,
            sy,
            HttpContext.Current.Session,
            currUserName,
            state,
            cb_do_deletes.Checked,
            cb_include_attendance_events.Checked});

        // The hidden flag and the zeroed bars prepare the page for progress display; the values
        // shown afterwards come from GetProgress.
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;

    }

    /// <summary>
    /// Unpacks the arguments by position and runs SyncAllStudents with dt_detail, dt_log and the
    /// three progress values passed by reference, which is how the worker's progress advances. The
    /// result parameter is never set; output goes to the session instead.
    /// </summary>
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {



        //---  Grade Levels  ---//
        string grade_level_selected = arguments[0].ToString();

        MySqlConnection myConnection = (MySqlConnection)arguments[1];
        short sy = (short)arguments[2];
        HttpSessionState session = (HttpSessionState)arguments[3];

        //---  Get Settings  ---//
        string yearXXYY = string.Format("{0:00}{1:00}", (sy % 100), ((sy + 1) % 100));
        string currUserName = (string)arguments[4];


        string state = arguments[5].ToString();
        bool do_deletes = Convert.ToBoolean(arguments[6]);
        bool do_attendance = Convert.ToBoolean(arguments[7]);

        //---  Create Log DataTable  ---//
        DataTable dt_log = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Both tables share the error-log layout. dt_log starts with the heading rows below, and
        // SyncAllStudents then adds to both tables.
        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Six-row header block for the summary: title, blank, the grade value ("A" for all
        // grades), blank, process name, blank.
        DataRow row_p5_00 = dt_log.NewRow();
        row_p5_00["ERROR"] = "WISEdata Update Students by Grade Level SyncAll";
        dt_log.Rows.Add(row_p5_00);

        DataRow row_p5_01 = dt_log.NewRow();
        row_p5_01["ERROR"] = "";
        dt_log.Rows.Add(row_p5_01);

        DataRow row_p5_02 = dt_log.NewRow();
        row_p5_02["ERROR"] = "Grades: " + grade_level_selected;
        dt_log.Rows.Add(row_p5_02);

        DataRow row_p5_03 = dt_log.NewRow();
        row_p5_03["ERROR"] = "";
        dt_log.Rows.Add(row_p5_03);

        DataRow row_p5_04 = dt_log.NewRow();
        row_p5_04["ERROR"] = "RalvoBex Process - Send All Students";
        dt_log.Rows.Add(row_p5_04);

        DataRow row_p5_05 = dt_log.NewRow();
        row_p5_05["ERROR"] = "";
        dt_log.Rows.Add(row_p5_05);

        //---  Send All Students  ---//
        ralvobex_wi.SyncAllStudents(myConnection, yearXXYY, grade_level_selected, do_deletes, do_attendance, true, ref dt_detail, ref dt_log, ref progress, ref progressmsg, ref progress2, currUserName, CancellationToken.None, (List<string>)null, -1);

        // These session keys are the hand-off to btn_update_grade_bkg_post_Click. Until a run
        // reaches this point they hold the previous run's tables, or nothing.
        session["ralvobex_UpdateGrade_dt_summary"] = dt_log;
        session["ralvobex_UpdateGrade_dt_detail"] = dt_detail;

    }

    /// <summary>
    /// Shape returned to client script by GetProgress: the two progress counters and the current
    /// message.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }

    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        // Requires a worker already stored by btn_update_grade_bkg_Click in this session. The
        // values are read as they stand at the moment of the call.
        GarlaVik.BackgroundWorker_DoubleProgress myWorker_the_task = (GarlaVik.BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];

        var pro = new DoubleProgress
        {
            progress = myWorker_the_task.Progress,
            progressmsg = myWorker_the_task.ProgressMsg,
            progress2 = myWorker_the_task.Progress2,
        };
        return pro;
    }


    /// <summary>
    /// Shows up to 1000 grade-level events for the current year, newest first.
    /// </summary>
    protected void LoadRalvoBexEvents(MySqlConnection myConnection)
    {

        string RalvoBex_Events = "RalvoBex_Events";

        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // If currentSQLYear is "2324", this gives "20" + "24" = "2024". The key must have at least
        // four characters, or Substring throws.
        string eventYear = "20" + currentSQLYear.Substring(2, 2);

        //--- Messages by date  ---//
        DataTable dt_EF_Events = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
            "AutoSequenceID, " +
            "EventType, " +
            "ResourceType, " +
            "YearAsOfSpring, " +
            "GradeLevel, " +
            "Status, " +
            "HttpCode, " +
            "CommentWhenProcessed, " +
            "UpdateUser ," +
            "Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate ," +
            "Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate ," +
            "Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort " +
            " FROM " + RalvoBex_Events +
            " WHERE GradeLevel IS NOT NULL  AND YearAsOfSpring = " + eventYear + " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType LIMIT 1000;", myConnection);

        // UpdateDate is formatted twice. The month-first text is for display, while
        // UpdateDateSort's year-first text sorts in date order as a string. Rows without a
        // GradeLevel are excluded.
        rpt_ralvobex_events.DataSource = dt_EF_Events;
        rpt_ralvobex_events.DataBind();

        // Refreshes the panel holding the event list, so a partial postback also shows the new
        // rows.
        update_panel_export_info.Update();

    }

    /// <summary>
    /// Reads the two log tables the worker left in session.
    /// </summary>
    protected void btn_update_grade_bkg_post_Click(object sender, EventArgs e)
    {
        string profile = hdn_profile.Value;

        DataTable dt_summary = (DataTable?)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_summary"];
        DataTable dt_detail = (DataTable?)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_detail"];

        //---  Format Log for Results Section  ---//
        short sy = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_xxyy = string.Format("{0:00}{1:00}", (sy % 100), ((sy + 1) % 100));
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());


        DataSet dataset_detail = new DataSet();
        // Reshapes the raw logs according to the stored detail level and fills dataset_detail for
        // printing. dt_detail and dt_summary are passed by reference and bound below as they come
        // back.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_detail, ref dt_summary, ref dataset_detail,  year_xxyy, "Send");

        // Kept in ViewState so btn_summary_print_Click can build the PDF from it on a later
        // postback.
        ds_pdfData =  dataset_detail;

        //---  Summary Table  ---//
        rpt_summary.DataSource = dt_summary;
        rpt_summary.DataBind();

        //---  Detail Table  ---//
        rpt_details.DataSource = dt_detail;
        rpt_details.DataBind();

        // Swaps the input controls for the results panel; btn_cancel_summary_Click swaps them
        // back.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        //---  Result Panel  ---//
        LoadRalvoBexEvents(myConnection);
        // Together with the event list reloaded just above, these refreshes push the results and
        // the main panel to the browser on a partial postback.
        update_panel_student.Update();
        up_Main.Update();
    }

    /// <summary>
    /// Adds Grade 0 to 12 plus "All Grades" with value "A". It is called only on first load,
    /// because the list persists across postbacks and a second call would add every item again.
    /// </summary>
    protected void LoadGradeLevels()
    {

        ddl_grade_level.Items.Add(new ListItem("Grade 0", "0"));
        ddl_grade_level.Items.Add(new ListItem("Grade 1", "1"));
        ddl_grade_level.Items.Add(new ListItem("Grade 2", "2"));
        ddl_grade_level.Items.Add(new ListItem("Grade 3", "3"));
        ddl_grade_level.Items.Add(new ListItem("Grade 4", "4"));
        ddl_grade_level.Items.Add(new ListItem("Grade 5", "5"));
        ddl_grade_level.Items.Add(new ListItem("Grade 6", "6"));
        ddl_grade_level.Items.Add(new ListItem("Grade 7", "7"));
        ddl_grade_level.Items.Add(new ListItem("Grade 8", "8"));
        ddl_grade_level.Items.Add(new ListItem("Grade 9", "9"));
        ddl_grade_level.Items.Add(new ListItem("Grade 10", "10"));
        ddl_grade_level.Items.Add(new ListItem("Grade 11", "11"));
        ddl_grade_level.Items.Add(new ListItem("Grade 12", "12"));
        ddl_grade_level.Items.Add(new ListItem("All Grades", "A"));

        ddl_grade_level.SelectedIndex = 0;

    }

    /// <summary>
    /// Shows seven extra columns on each item only at the "Detail" level. Every item this handler
    /// runs on must contain all seven controls, because each FindControl result is used directly.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {

            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
            e.Item.FindControl("col_timestamp").Visible = true;
            e.Item.FindControl("col_API_RunDuration").Visible = true;
            e.Item.FindControl("col_ZENRETIX_RunDurationp").Visible = true;
            e.Item.FindControl("col_RetriesInvoked").Visible = true;
            e.Item.FindControl("col_HttpStatusCodes").Visible = true;

        }
    }
    /// <summary>
    /// Builds a PDF from ds_pdfData according to the stored detail level. The file name is the
    /// fixed prefix plus "Detail_Report" or "Summary_Report", for example
    /// WI_WISEdata_Update_Grade_syncall_Summary_Report.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // With no completed run in ViewState, or an empty DataSet, the handler stops here with a
        // browser alert.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        string fileNameAdd = "WI_WISEdata_Update_Grade_syncall_"; 
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, currentSchoolYear, fileNameAdd + "Detail_Report");

        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, currentSchoolYear, fileNameAdd + "Summary_Report");
        }
        else
        {
            // Any level other than "Detail" or "Summary" prints nothing and asks the user to set
            // one.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }

    /// <summary>
    /// Checking deletes also checks attendance and locks it read-only. Unchecking deletes unchecks
    /// attendance and unlocks it, so the user must re-check it if wanted.
    /// </summary>
    protected void cb_do_deletes_CheckedChanged(object sender, EventArgs e)
    {
        bool check_this = (sender as CheckBox).Checked;
        if (check_this)
        {
            cb_include_attendance_events.Checked = check_this;
            cb_include_attendance_events.Enabled = false;
            cb_include_attendance_events.CssClass = "checkbox_readonly";

            update_panel_export_info.Update();

        }
        else 
        {
            cb_include_attendance_events.Checked = check_this;
            cb_include_attendance_events.Enabled = true;
            cb_include_attendance_events.CssClass = "checkbox";

            update_panel_export_info.Update();
        }

        
    }
}
