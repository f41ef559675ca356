/*
 * Runs a student sync for one grade level, or all grades, for the session's school year. Page_Load
 * shows controls based on certification and privilege, reads the vendor integration row and the
 * building attendance settings, and fills the grade list and the event history. The update button
 * starts a background worker that calls SyncAllStudents and leaves summary and detail DataTables
 * in session. While it runs, the GetProgress page method reads the worker's progress from the same
 * session key. A later post-back turns those tables into a DataSet kept in ViewState and binds the
 * repeaters, and the print button renders that DataSet to PDF, so the steps must go start, poll,
 * post-back, then print.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RalvoBex.MN.Sdk;
using MySql.Data.MySqlClient;
using iTextSharp.text.pdf;
using iTextSharp.text;



public partial class MN_RalvoBex_UpdateGradeLevel_Aligned : System.Web.UI.Page
{

    /// <summary>
    /// Returned by GetProgress: the worker's two counters and its message, copied at the moment of
    /// the call, for bars whose maximum is set to 100.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }

    /// <summary>
    /// Kept in ViewState so the results built by the post-back handler survive until a later print
    /// click; the cancel handler sets it to null.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }



    protected void Page_Load(object sender, EventArgs e)
    {

        // Convert.ToInt16 turns a missing session value into 0, so a session with no year set is
        // treated as year 0.
        short school_year_specified = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // user must be CERTIFIED to use this interface -------------------------------
        if (!DalmeVia.Certification.IsRalsavioCertified(school_year_specified))
        {
            pnl_precertification.Visible = true;
            pnl_controls.Visible = false;
        }
        else
        {
            pnl_precertification.Visible = false;
            pnl_controls.Visible = true;

        }
        // ---------------------------------------------------------------------------
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);

        // Registered as full post-backs so the print click can send a PDF response instead of an
        // async partial update.
        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(btn_summary_print);

        MySqlConnection cn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The async timeout comes from a preference, with 900 seconds as the default, so the long
        // post-backs around a sync are not cut off by the ScriptManager default.
        int async_timeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", cn));
        sm.AsyncPostBackTimeout = async_timeout;

        // Redirect ends the response by default, so nothing below runs for a user without add
        // privilege.
        if (!CurrentUserSettings.GetCurrentUserPriv(td_priv.addpriv)) { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }


        if (!this.Page.IsPostBack)
        {
            // Two-digit start and end years, e.g. 2023 gives "2324" and 2099 gives "9900"; this
            // key selects the year-specific tables.
            string cYear = (string.Format("{0:00}{1:00}", school_year_specified % 100, (school_year_specified + 1) % 100));

            string integrationTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", cYear);
            // Reads the enabled integration row for a fixed vendor ID from that year's table; only
            // the first row is used.
            DataTable vendorsDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile, ImplementationStatus " +
                                                                             ", IsSpecialEdEnabled, IsMcccEnabled " +
                                                                             " FROM " + integrationTablename +
                                                                             " WHERE IsEnabled=1 AND VendorID=" + 5 + ";", cn);
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            string profile = "";
            string implementationStatus = "";
            bool ssepa_enabled = false;
            string mccc_enabled = "0";

            // With no matching row, every setting stays empty or false, and the settings note
            // below is shown.
            if (vendorsDT.Rows.Count > 0)
            {
                apiUrl = vendorsDT.Rows[0]["ApiUrl"].ToString();
                oauthUrl = vendorsDT.Rows[0]["OauthUrl"].ToString();
                clientKey = vendorsDT.Rows[0]["ClientKey"].ToString();
                clientSecret = vendorsDT.Rows[0]["ClientSecret"].ToString();
                profile = vendorsDT.Rows[0]["ImplementationStatus"].ToString();
                ssepa_enabled = Convert.ToBoolean(vendorsDT.Rows[0]["IsSpecialEdEnabled"]);
                mccc_enabled = vendorsDT.Rows[0]["IsMcccEnabled"].ToString();

            }

            // Hidden fields carry these flags across post-backs to the start handler, which runs
            // on a later request.
            hdn_ralvobex_mccc_enabled.Value = mccc_enabled;
            pnl_controls.Visible = true;


            // If any of the four connection values is empty, the page returns before the grade
            // list, the events and the attendance checkbox are loaded, so the grade dropdown stays
            // empty.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_ralvobex_settings.Visible = true;
                pnl_controls.Visible = true;
                return;
            }

            else
            {
                pnl_controls.Visible = true;
                pnl_ralvobex_settings.Visible = false;
            }

            hdn_ssepa_enabled.Value = ssepa_enabled.ToString();
            // Defaults to "Summary"; this value later controls which repeater columns are shown
            // and which PDF is printed.
            hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", cn);


            LoadGradeLevels();


            // Loads the event history with an always-true filter; the post-back handler repeats
            // this call so new events appear after a run.
            rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(cn, cYear, " 1=1 ", 0, 1000);
            rpt_ralvobex_events.DataBind();
            update_panel_export_info.Update();

            DataTable buildingSettings = ralvobex_zenretix.LoadBuildingSettingsCache(cYear, cn);

            // Each setting has one row per building; the two lists are tallied separately below.
            string filter = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";
            DataRow[] foundRows = buildingSettings.Select(filter);
            filter = "SettingName = 'RalvoBex_Building_StudentSectionAttendance'";
            DataRow[] foundSectionRows = buildingSettings.Select(filter);

            bool accum_sa_truefalse_to_show_checkbox = false;
            bool accum_sa_truefalse_to_disable_checkbox = false;


            int schoolAttendanceOnCount = 0;
            int schoolAttendanceOffCount = 0;
            foreach (DataRow row in foundRows)
            {
                // The value must be numeric text: "0" counts as off, any other integer as on, and
                // non-numeric text throws.
                if (Convert.ToBoolean(Convert.ToInt32(row["Value"].ToString())))
                {
                    accum_sa_truefalse_to_show_checkbox = true;
                    schoolAttendanceOnCount++;
                }
                else { schoolAttendanceOffCount++; }
            }
            // True only when this setting is mixed across buildings, at least one off and at least
            // one on; e.g. values 1,0,1 give on=2, off=1 and true.
            accum_sa_truefalse_to_disable_checkbox = (schoolAttendanceOffCount >= 1 && !(schoolAttendanceOnCount < 1));

            // The counters are reused for section attendance, and the result is OR-ed with the
            // school result.
            schoolAttendanceOnCount = 0;
            schoolAttendanceOffCount = 0;
            foreach (DataRow row in foundSectionRows)
            {
                if (Convert.ToBoolean(Convert.ToInt32(row["Value"].ToString())))
                {
                    accum_sa_truefalse_to_show_checkbox = true;
                    schoolAttendanceOnCount++;
                }
                else { schoolAttendanceOffCount++; }
            }
            accum_sa_truefalse_to_disable_checkbox = (schoolAttendanceOffCount >= 1 && !(schoolAttendanceOnCount < 1)) || accum_sa_truefalse_to_disable_checkbox;


            // The checkbox is shown if any building has either attendance setting on; the tooltip
            // warns only when a setting is mixed across buildings.
            cb_include_attendance_events.Visible = accum_sa_truefalse_to_show_checkbox;
            if (accum_sa_truefalse_to_disable_checkbox == true)
            {
                cb_include_attendance_events.ToolTip = "Only Attendance for enabled schools will be updated";
            }
            else
            {
                cb_include_attendance_events.ToolTip = "";
            }

        }
    }


    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        // Clearing ds_pdfData means a print click after cancel shows the "No data" alert.
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    protected void btn_update_grade_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Every input is read on the request thread and passed in as arguments, because the worker
    /// thread has no HttpContext; the session object itself is passed for the same reason.
    /// </summary>
    protected void btn_update_grade_bkg_Click(object sender, EventArgs e)
    {
        string profile = hdn_profile.Value;

        string ssepa_enable = hdn_ssepa_enabled.Value;
        string mccc_enabled = hdn_ralvobex_mccc_enabled.Value;


        string grades = ddl_grade_level.SelectedValue;


        MySqlConnection cn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short school_year_specified = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string cYear = (string.Format("{0:00}{1:00}", school_year_specified % 100, (school_year_specified + 1) % 100));


        var cur_user = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]);
        string csUser = cur_user.UserName;
        long licNum = Lic_Specs.GetClientNumAsLong();
        string licensed_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        var bw = new GarlaVik.BackgroundWorker_DoubleProgress();

        bw.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // Stored before RunWorker starts, so GetProgress can find the worker from the first poll.
        HttpContext.Current.Session["RalvoBexWorkerThread"] = bw;
        // The argument order here must match the index-based parsing in worker_The_Task; e.g.
        // arguments[6] is the delete flag and arguments[7] is the attendance flag.
        bw.RunWorker(
                        grades,
                        cn,
                        school_year_specified,
                        HttpContext.Current.Session,
                        csUser,
                        licensed_state,
                        cb_do_deletes.Checked,
                        cb_include_attendance_events.Checked,
                        ssepa_enable,
                        mccc_enabled,
                        licNum
        );

        // Marks in a hidden field that a run has started; the bars are reset to 0 of 100 for the
        // new run.
        hdn_check_progress.Value = "1";

        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        rpb_progress2.MaxValue = 100;
        rpb_progress2.Value = 0;
    }

    /// <summary>
    /// Runs on the worker thread. It only uses its arguments and the session passed in, and it
    /// reports progress through the ref parameters the worker exposes.
    /// </summary>
    static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {

        // Parse out and normalize arguments
        string grades = arguments[0].ToString();
        MySqlConnection cn = (MySqlConnection)arguments[1];
        // Unboxing needs a boxed short exactly, which matches the short the start handler passes.
        short school_year_specified = (short)arguments[2];
        System.Web.SessionState.HttpSessionState sess = (System.Web.SessionState.HttpSessionState)arguments[3];

        string csUser= (string)arguments[4];
        string licensed_state = arguments[5].ToString();

        string cYear = (string.Format("{0:00}{1:00}", school_year_specified % 100, (school_year_specified + 1) % 100));

        bool doDeletes = Convert.ToBoolean(arguments[6]);
        bool doAttndEvents = Convert.ToBoolean(arguments[7]);
        string ssepa = arguments[8].ToString();
        string mccc = arguments[9].ToString();
        Int32 licNum = Convert.ToInt32(arguments[10]);

        // end parsing input args
        DataTable dt_to_report_resources_summary = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_to_report_resources_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // Six header rows (title, blank, grades, blank, process name, blank) go in first, so the
        // summary rows added by the sync follow them in the report.
        DataRow r1 = dt_to_report_resources_summary.NewRow();
        r1["ERROR"] = ralvobex_mn_2324_aligned.stateIdentificationSystemBrandname + " Update Students by Grade Level SyncAll";
        dt_to_report_resources_summary.Rows.Add(r1);
        DataRow r2 = dt_to_report_resources_summary.NewRow();
        r2["ERROR"] = "";
        dt_to_report_resources_summary.Rows.Add(r2);

        DataRow r3 = dt_to_report_resources_summary.NewRow();
        r3["ERROR"] = "Grades: " + grades;
        dt_to_report_resources_summary.Rows.Add(r3);

        DataRow r4 = dt_to_report_resources_summary.NewRow();
        r4["ERROR"] = "";
        dt_to_report_resources_summary.Rows.Add(r4);

        DataRow r5 = dt_to_report_resources_summary.NewRow();
        r5["ERROR"] = "RalvoBex Process - Send All Students";
        dt_to_report_resources_summary.Rows.Add(r5);

        DataRow r6 = dt_to_report_resources_summary.NewRow();
        r6["ERROR"] = "";
        dt_to_report_resources_summary.Rows.Add(r6);


        // The progress values are passed by ref so SyncAllStudents can advance them during the
        // run; CancellationToken.None means this run cannot be cancelled from the page.
        ralvobex_mn_2324_aligned.SyncAllStudents(cn, cYear, grades, doDeletes, doAttndEvents, true, 
                                             ref dt_to_report_resources_detail, ref dt_to_report_resources_summary, 
                                             ref progress, ref progressmsg, ref progress2, csUser, 
                                             System.Threading.CancellationToken.None, null, -1);
        // Written only after the sync returns; if it throws, these keys keep whatever an earlier
        // run left, or stay null.
        sess["ralvobex_UpdateGrade_dt_summary"] = dt_to_report_resources_summary;
        sess["ralvobex_UpdateGrade_dt_detail"] = dt_to_report_resources_detail;

    }


    /// <summary>
    /// Precondition: the start handler must already have run in this session, otherwise the session
    /// entry and bw are null.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        var bw = (GarlaVik.BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];

        return new DoubleProgress { progress = bw.Progress, progressmsg = bw.ProgressMsg, progress2 = bw.Progress2 };
    }

    protected void btn_update_grade_bkg_post_Click(object sender, EventArgs e)
    {
        string profile = hdn_profile.Value;


        // Reads the tables the worker left in session; these are the only link between the worker
        // and this request.
        DataTable results_to_present1 = (DataTable)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_summary"];

        DataTable results_to_present2 = (DataTable)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_detail"];

        DataSet results = new DataSet();

        short school_year_specified = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string cYear = (string.Format("{0:00}{1:00}", school_year_specified % 100, (school_year_specified + 1) % 100));

        MySqlConnection cn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // Reshapes the detail and summary tables according to the reporting preference and fills
        // results, which becomes the data printed later.
        IxteZa.Reporting.ProcessDetailTableForReporting(hdn_ralvobexReportingPreference.Value, "", ref results_to_present2, ref results_to_present1, ref results, cYear, "Send");

        ds_pdfData = results;

        rpt_summary.DataSource = results_to_present1;
        rpt_summary.DataBind();

        rpt_details.DataSource = results_to_present2;
        rpt_details.DataBind();

        // Swaps the controls panel for the summary panel; up_Main.Update pushes the change in an
        // async post-back.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(cn, cYear, " 1=1 ", 0, 1000);
        rpt_ralvobex_events.DataBind();

        up_Main.Update();
    }

    /// <summary>
    /// Values 0 to 12, plus "A" for all grades, are passed as-is to SyncAllStudents as the grades
    /// string. It is called only on first load, and the items then persist through ViewState.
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

    protected void rpt_ralvobex_message_detail_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // The detail-only columns are made visible only for "Detail"; for any other preference
        // they keep their markup setting.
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

    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short school_year_specified = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        
        // Covers both a cancel and a print with no completed post-back, since either leaves no
        // tables to print.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }


        // e.g. the brand name followed by "_Update_Students_by_Grade_Level_Detail_Report" when the
        // preference is "Detail".
        string Filename = ralvobex_mn_2324_aligned.stateIdentificationSystemBrandname + "_" + "Update_Students_by_Grade_Level" + "_";

        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, school_year_specified, Filename + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, school_year_specified, Filename + "Summary_Report");
        }
        else
        {
            // Any preference other than "Detail" or "Summary" produces no PDF, only this alert.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }

    protected void cb_do_deletes_CheckedChanged(object sender, EventArgs e)
    {
        var c = (sender as CheckBox).Checked;
        // Deleting forces attendance events on and locks the checkbox; unchecking unlocks it but
        // also clears it, so the user must tick it again.
        if (c == true)
        {
            cb_include_attendance_events.Checked = c;
            cb_include_attendance_events.Enabled = false;
            cb_include_attendance_events.CssClass = "checkbox_readonly";
            update_panel_export_info.Update();
        }
        else
        {
            cb_include_attendance_events.Checked = c;
            cb_include_attendance_events.Enabled = true;
            cb_include_attendance_events.CssClass = "checkbox";
            update_panel_export_info.Update();
        }
    }
}
