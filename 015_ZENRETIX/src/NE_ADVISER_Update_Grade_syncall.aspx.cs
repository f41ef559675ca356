/*
 * Syncs students for one grade level, or all grades, to the RalvoBex integration as a background
 * task, then reports the outcome. Page_Load checks certification, privilege and integration
 * settings, and fills the grade list and event history. The update button starts a
 * BackgroundWorker_DoubleProgress and keeps it in session, so the static GetProgress web method
 * can report progress while worker_The_Task runs SyncAllStudents. The worker leaves its summary
 * and detail tables in session. The post button binds them and builds a DataSet kept in ViewState,
 * which the print button exports according to the reporting preference.
 */
using SolviVex;
using GalmeNia;
using IxteZa;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
using System.Diagnostics;
using PrinoTec;
using GarlaVik;
using System.Web.Services;
using MicrosoftSqlDatabaseLibrary;
using TelmeLio;
using PrireTia;
using MySql.Data.MySqlClient;
using RalvoBex.Ods.Sdk.Extensions.Infrastructure.Paging;
using System.Web.UI.WebControls;
using BririVio;
using System.Web.UI.WebControls.WebParts;

public partial class NE_ADVISER_Update_Grade_syncall : System.Web.UI.Page
{
    /// <summary>
    /// Shape returned by the GetProgress web method: two progress values plus the current message,
    /// copied from the running worker.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }
    /// <summary>
    /// Held in ViewState so the report data built in the post step survives the later postback from
    /// the print button; null means there is nothing to print.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Read on every request because the year drives both the certification check and the
        // per-year table names built below.
        int schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        bool certified = DalmeVia.Certification.IsNebraskaCertified(schoolYear);
        pnl_precertification.Visible = !certified;
        pnl_controls.Visible = certified;
        

        // The print and cancel buttons are made to cause full postbacks instead of asynchronous
        // partial updates.
        ScriptManager sm = ScriptManager.GetCurrent(Page);
        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(btn_summary_print);

        MySqlConnection DbConn = new MySqlConnection(DataAccess.ConnectionString());
        // The preference value is parsed as an integer, so a non-numeric stored value throws here;
        // the default is 900 seconds.
        int pub_postback_timeout = Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", DbConn));
        sm.AsyncPostBackTimeout = pub_postback_timeout;
        // The privilege check comes after the script manager setup but before any first-load data
        // access, so unauthorised users are redirected before integration settings are read.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            return;
        }
        if (!IsPostBack)
        {
            // Builds the four-digit academic year key from two two-digit parts, e.g. 2023 gives
            // "23" + "24" = "2324", and 1999 gives "9900".
            string ayear = $"{schoolYear % 100:00}" + $"{(schoolYear + 1) % 100:00}";
            // Only the enabled integration row with vendor ID 5 is read; if several match, the
            // first row is used.
            DataTable dt_integ = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM "
                                    + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", ayear)
                                    + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", DbConn);
            string apiurl = "", oauthurl = "", publishkey = "", publishsecret = "";
            bool issped = false;
            // With no matching row, all four strings stay empty, so the check below shows the
            // settings note.
            if (dt_integ.Rows.Count>0)
            {
                apiurl = dt_integ.Rows[0]["ApiUrl"].ToString();
                oauthurl = dt_integ.Rows[0]["OauthUrl"].ToString();
                publishkey = dt_integ.Rows[0]["ClientKey"].ToString();
                publishsecret = dt_integ.Rows[0]["ClientSecret"].ToString();
                issped = Convert.ToBoolean(dt_integ.Rows[0]["IsSpecialEdEnabled"]);
            }
            // Any one blank value among API URL, OAuth URL, key and secret stops setup here, so
            // the grade list and event history are not loaded on this request.
            if(apiurl == "" || oauthurl == "" || publishkey == "" || publishsecret == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = true;
                return;
            }
            pnl_controls.Visible = true;
            pnl_ralvobex_settings.Visible = false;
            hdn_ssepa_enabled.Value = issped.ToString();
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", DbConn);

            LoadGradeLevels();
            // Event history is filtered to entries whose resource type equals this application's
            // path, and at most 1000 rows are requested starting at 0.
            rpt_ralvobex_events.DataSource = RalvoBexEvents.LoadRalvoBexEvents(DbConn, ayear, "ResourceType = '" + Request.ApplicationPath + "'", 0, 1000);
            rpt_ralvobex_events.DataBind();
            update_panel_export_info.Update();

            // The two Select calls pull per-building flags for school attendance and section
            // attendance; the loops then decide whether the attendance checkbox is shown and
            // whether it gets a warning tooltip.
            DataTable ralvobex_settings_dt = ralvobex_zenretix.LoadBuildingSettingsCache(ayear, DbConn);
            
            string whereExpression = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";
            DataRow[] filteredRowsEnabled = ralvobex_settings_dt.Select(whereExpression);

            whereExpression = "SettingName = 'RalvoBex_Building_StudentSectionAttendance'";
            DataRow[] filteredRowsAssigned = ralvobex_settings_dt.Select(whereExpression);

            bool atLeastOneEnabled = false;
            bool atLeastOneDisabled = false;
            int enabled_count = 0;
            int disabled_count = 0;
            foreach (DataRow dr in filteredRowsEnabled)
            {
                // Value is parsed as an integer and then treated as a boolean, so "0" is false and
                // any other number is true; non-numeric text throws a FormatException.
                bool enabled = Convert.ToBoolean(Convert.ToInt32(dr["Value"].ToString()));
                if (enabled)
                {
                    atLeastOneEnabled = true;
                    enabled_count++;
                }
                else
                {
                    disabled_count++;
                }
            }
            
            // A warning is needed only when this list mixes states, e.g. values 1 and 0 give
            // enabled_count 1 and disabled_count 1, so true; values 1 and 1 give false.
            atLeastOneDisabled = (disabled_count >= 1 && enabled_count >= 1) ? true : false;

            // Counters are reset so the second list is judged on its own, while atLeastOneEnabled
            // carries over from the first loop.
            enabled_count = 0;
            disabled_count = 0;
            foreach (DataRow dr in filteredRowsAssigned)
            {
                bool enabled = Convert.ToBoolean(Convert.ToInt32(dr["Value"].ToString()));
                if (enabled)
                {
                    atLeastOneEnabled = true;
                    enabled_count++;
                }
                else
                {
                    disabled_count++;
                }
            }
            // Keeps the first list's result unless this list also mixes states; a building set
            // enabled in one list and disabled in the other alone does not trigger the tooltip.
            atLeastOneDisabled = (disabled_count >= 1 && enabled_count >= 1) ? true : atLeastOneDisabled;
            cb_include_attendance_events.Visible = atLeastOneEnabled;
            cb_include_attendance_events.ToolTip = (atLeastOneDisabled) ? "Only Attendance for enabled schools will be updated" : "";
        }
    }

    /// <summary>
    /// Returning to the controls clears the stored report, so a later print reports that no data
    /// was found.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;

        ds_pdfData = null;
    }

    protected void btn_update_grade_Click(object sender, EventArgs e)
    {
    }
    protected void btn_update_grade_bkg_Click(object sender, EventArgs e)
    {
        // Inputs are captured on the request thread because the worker runs later and cannot read
        // page controls itself.
        string profile = hdn_profile.Value;
        string ssepa = hdn_ssepa_enabled.Value;
        string grade_level_value = ddl_grade_level.SelectedValue;

        MySqlConnection DbConn = new MySqlConnection(DataAccess.ConnectionString());
        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string ayear = $"{schoolYear % 100:00}" + $"{(schoolYear + 1) % 100:00}";
        // The session is cast to CurrentUserSettings without a check, so a missing user object
        // fails here before any work starts.
        string user = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;


        BackgroundWorker_DoubleProgress bkg = new BackgroundWorker_DoubleProgress();
        bkg.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // Stored in session before it starts, so GetProgress calls in the same session can find
        // it.
        Session["RalvoBexWorkerThread"] = bkg;
        // The order of this array is the contract with worker_The_Task, which reads each item by
        // index and casts it; the year must stay a boxed Int16 because the worker unboxes it
        // directly as Int16.
        bkg.RunWorker(new object[] { grade_level_value, DbConn, schoolYear, Context.Session, user, state, 
                                    cb_do_deletes.Checked, cb_include_attendance_events.Checked, 
                                    update_panel_export_info
                                    });

        // Progress bars are reset to a 0–100 scale, the range in which the worker's progress
        // values are displayed.
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        //DoubleProgressBar
        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;

        return;
    }
    /// <summary>
    /// Runs on the worker, not the page request; it receives the session object and connection as
    /// arguments, and reports progress through the ref values that the worker exposes to
    /// GetProgress.
    /// </summary>
    static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        string grade = arguments[0].ToString();
        MySqlConnection DbConn = (MySqlConnection)arguments[1];
        Int16 schoolYear = (Int16)arguments[2];
        HttpSessionState session = (HttpSessionState)arguments[3];
        string userid = (string)arguments[4];
        string state = arguments[5].ToString();
        string ayear = $"{schoolYear % 100:00}" + $"{(schoolYear + 1) % 100:00}";


        bool do_deletes = Convert.ToBoolean(arguments[6]);
        bool include_attendance_events = Convert.ToBoolean(arguments[7]);
        UpdatePanel up_info = (UpdatePanel)arguments[8];



        // The summary log gets a fixed header of title, grades and process name separated by blank
        // rows before SyncAllStudents appends its own rows to the same table.
        DataTable dt_log = Reporting.createRalvoBexErrorLogDT();
        DataTable detail_table = Reporting.createRalvoBexErrorLogDT();

        DataRow newRowInfo = dt_log.NewRow();
        newRowInfo["ERROR"] = "ADVISER Update Students by Grade Level SyncAll";
        dt_log.Rows.Add(newRowInfo);

        newRowInfo = dt_log.NewRow();
        newRowInfo["ERROR"] = "";
        dt_log.Rows.Add(newRowInfo);

        newRowInfo = dt_log.NewRow();
        newRowInfo["ERROR"] = "Grades: " + grade;
        dt_log.Rows.Add(newRowInfo);

        newRowInfo = dt_log.NewRow();
        newRowInfo["ERROR"] = "";
        dt_log.Rows.Add(newRowInfo);

        newRowInfo = dt_log.NewRow();
        newRowInfo["ERROR"] = "RalvoBex Process - Send All Students";
        dt_log.Rows.Add(newRowInfo);

        newRowInfo = dt_log.NewRow();
        newRowInfo["ERROR"] = "";
        dt_log.Rows.Add(newRowInfo);



        // The returned success flag is not used afterwards; the outcome reaches the user only
        // through the two tables saved below.
        bool success = ralvobex_ne.SyncAllStudents(DbConn, ayear, grade, include_attendance_events, do_deletes, true, ref detail_table, ref dt_log,
                                            ref progress, ref progressmsg, ref progress2,
                                            userid, CancellationToken.None, null, -1);

        // Written through the session object captured at start, so btn_update_grade_bkg_post_Click
        // can read both tables under these keys after the worker ends.
        session["ralvobex_UpdateGrade_dt_summary"] = dt_log;
        session["ralvobex_UpdateGrade_dt_detail"] = detail_table;


        // Event logging needs the current request's application path; when no HttpContext is
        // present on this thread, an alert script is registered on the update panel instead.
        if (HttpContext.Current != null)
        { 
            RalvoBexEvents.LogRalvoBexPageEventNewest(DbConn, HttpContext.Current.Request.ApplicationPath, userid, ayear, detail_table, false);
        }
        else
            ScriptManager.RegisterClientScriptBlock(
                        up_info,
                        typeof(Page),
                        "ContextNull",
                        "<script language='javascript'>" +
                        "alert('Context was lost, possibly due to this process timing out with ADVISER.'); " +
                        "</script>",
                        false);
        return;
    }

    /// <summary>
    /// Polled from the client while the task runs; it reads the worker stored under
    /// "RalvoBexWorkerThread", so it must follow a start from btn_update_grade_bkg_Click in the
    /// same session.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        BackgroundWorker_DoubleProgress bkg = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];

        DoubleProgress progress = new DoubleProgress();
        progress.progress = bkg.Progress; 
        progress.progressmsg = bkg.ProgressMsg; 
        progress.progress2 = bkg.Progress2; 
        return progress;
    }

    /// <summary>
    /// Expects the worker to have finished and stored its two session tables;
    /// ProcessDetailTableForReporting can change both tables by ref and fills a new DataSet for
    /// printing.
    /// </summary>
    protected void btn_update_grade_bkg_post_Click(object sender, EventArgs e)
    {
        string profile = hdn_profile.Value;

        DataTable dt_log = (DataTable)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_summary"];
        DataTable dt_details = (DataTable)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_detail"];
        DataSet ds_pdfData = new DataSet();

        Int16 schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string ayear = $"{schoolYear % 100:00}" + $"{(schoolYear + 1) % 100:00}";

        MySqlConnection DbConn = new MySqlConnection(DataAccess.ConnectionString());

        Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref dt_details, ref dt_log, ref ds_pdfData, ayear, "Send");

        // The local DataSet shares the property's name, so "this." is needed to save it into
        // ViewState for the print button.
        this.ds_pdfData = ds_pdfData;

        rpt_summary.DataSource = dt_log;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_details;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        // Unlike the first load, the filter " 1=1 " lists events of every resource type, still
        // limited to 1000 rows.
        rpt_ralvobex_events.DataSource  = RalvoBexEvents.LoadRalvoBexEvents(DbConn, ayear, " 1=1 ", 0, 1000);
        rpt_ralvobex_events.DataBind();

        update_panel_student.Update();
        up_Main.Update();
    }
    /// <summary>
    /// Called only on first load; values 0 to 12 are grade numbers and "A" selects all grades, and
    /// the chosen value is passed to the worker as the grade string.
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
    /// In "Detail" mode, each repeater item, header included, shows seven extra columns, so every
    /// item template must contain controls with these IDs or FindControl returns null.
    /// </summary>
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            //header columns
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
    /// Prints from the ViewState DataSet, which exists only after the post step and is cleared by
    /// cancel.
    /// </summary>
    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        Int16 schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(
                       this,
                       typeof(Page),
                       "NoDataToPrint",
                       "<script language='javascript'>" +
                       "alert('No data found to print'); " +
                       "</script>",
                       false);

            return;
        }

        string prefix = "ADVISER_Update_Students_by_Grade_Level_";
        // The stored preference picks the output: a detail PDF, a summary PDF, or a JSON file; any
        // other value, including an empty one, only shows an alert.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                                                    schoolSpecsYear, prefix + "Detail_Report");
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name,
                                                                    schoolSpecsYear, prefix + "Summary_Report");
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
            Reporting.CreateDetailJSONFile(ds_pdfData, this.Session, schoolSpecsYear, prefix);
        else
            ScriptManager.RegisterClientScriptBlock(
                       this,
                       typeof(Page),
                       "NoDetailLevelSet",
                       "<script language='javascript'>" +
                       "alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); " +
                       "</script>",
                       false);
    }
    /// <summary>
    /// Deleting records forces the attendance option on and locks it; clearing deletes unlocks the
    /// option and also clears its check.
    /// </summary>
    protected void cb_do_deletes_CheckedChanged(object sender, EventArgs e)
    {
        bool do_deletes = (sender as CheckBox).Checked;

        if(do_deletes)
        {
            cb_include_attendance_events.Checked = do_deletes;
            cb_include_attendance_events.Enabled = false;
            cb_include_attendance_events.CssClass = "checkbox_readonly";
            update_panel_export_info.Update();
        }
        else
        {
            cb_include_attendance_events.Checked = do_deletes;
            cb_include_attendance_events.Enabled = true;
            cb_include_attendance_events.CssClass = "checkbox";
            update_panel_export_info.Update();
        }
    }
}
