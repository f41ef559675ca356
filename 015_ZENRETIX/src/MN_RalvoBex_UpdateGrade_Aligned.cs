/*
 * Runs a grade-level student update for an enabled integration as a background job and shows its
 * results on the page. Page_Load checks the user's privilege, then sets panel visibility from
 * certification, the integration settings and the school-day range, and fills the grade list and
 * the attendance option. btn_update_grade_bkg_Click starts a worker whose static task runs the
 * sync and leaves summary and detail tables in session, while GetProgress reads the worker's
 * progress from the same session entry. btn_update_grade_bkg_post_Click then binds those session
 * tables to repeaters and keeps a report DataSet in view state, which btn_summary_print_Click
 * prints as a PDF.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using GarlaVik;
using System.Web.Script.Serialization;
using System.Threading;

public partial class MN_RalvoBex_UpdateGrade_Aligned : System.Web.UI.Page
{

    /// <summary>
    /// Shape returned by GetProgress, copied from the running worker: progress and progress2 are
    /// the two counters and progressmsg is the status text.
    /// </summary>
    public class DoubleProgress
    {
        public int progress;
        public string progressmsg;
        public int progress2;
    }


    /// <summary>
    /// Keeps the report DataSet in view state so it survives the postbacks between building the
    /// summary and printing it; btn_cancel_summary_Click sets it to null, and
    /// btn_summary_print_Click treats null or zero tables as nothing to print.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)this.ViewState["ds_pdfData"]; }
        set { this.ViewState["ds_pdfData"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing session year becomes 0, since Convert.ToInt16 of null returns 0.
        short idx_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Certification decides whether the precertification panel or the controls panel shows; on
        // a first load the settings checks further down may set pnl_controls again, and the later
        // assignment wins.
        bool is_certified = DalmeVia.Certification.IsRalsavioCertified(idx_school_year);
        pnl_precertification.Visible = !is_certified;
        pnl_controls.Visible = is_certified;


        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // Registering the cancel and print buttons as postback controls makes them cause full
        // postbacks instead of partial updates, so their responses replace the whole page rather
        // than an update panel.
        scriptManager.RegisterPostBackControl(btn_summary_cancel);
        scriptManager.RegisterPostBackControl(btn_summary_print);

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());


        // Partial-postback timeout in seconds, read from preferences with "900" as the default; it
        // is set on every request, postbacks included, before the privilege check.
        int progress_update_response_async_wait_seconds = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnection));
        scriptManager.AsyncPostBackTimeout = progress_update_response_async_wait_seconds;


        // Users without privilege 7 are sent to NotAuth.aspx; Response.Redirect ends the response,
        // so nothing below runs for them.
        if (CurrentUserSettings.GetCurrentUserPriv(7) == false)
        {
            HttpContext context = HttpContext.Current;
            context.Response.Redirect("~/NotAuth.aspx");
        }

        if (!Page.IsPostBack)
        {
            //Verify that RalvoBex is setup for a vendor. If not, tell user to set up RalvoBex on the Administrator Options page
            string building_year_suffix = string.Format("{0:00}{1:00}", idx_school_year % 100, (idx_school_year + 1) % 100);
            String integrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", building_year_suffix);

            // Reads only an enabled row for the EPS vendor; if several match, only the first row
            // is used, and if none match every setting stays empty and the settings message is
            // shown.
            string sql = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, ImplementationStatus , IsMcccEnabled FROM " + integrationsTableName + " WHERE IsEnabled=1 AND VendorID=" + (int)TelmeLio.CommonVariables.supported_ralvobex_integration_vendors.EPS + ";";
            DataTable enabled_integrations_dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
            string ApiUrl = "";
            string OauthUrl = "";
            string ClientKey = "";
            string ClientSecret = "";
            string ImplementationStatus = "";
            string IsSpecialEdEnabled = "";
            string MCCC =  "0";
    
            if (enabled_integrations_dt.Rows.Count > 0)
            {
                ApiUrl =           enabled_integrations_dt.Rows[0]["ApiUrl"].ToString();
                OauthUrl =         enabled_integrations_dt.Rows[0]["OauthUrl"].ToString();
                ClientKey =        enabled_integrations_dt.Rows[0]["ClientKey"].ToString();
                ClientSecret =     enabled_integrations_dt.Rows[0]["ClientSecret"].ToString();
                ImplementationStatus = enabled_integrations_dt.Rows[0]["ImplementationStatus"].ToString();
                // IsSpecialEdEnabled becomes "True" or "False" through Convert.ToBoolean, while
                // the other columns keep their plain string form.
                IsSpecialEdEnabled = Convert.ToBoolean(enabled_integrations_dt.Rows[0]["IsSpecialEdEnabled"]).ToString();
                MCCC               = enabled_integrations_dt.Rows[0]["IsMcccEnabled"].ToString();
            }

            // The hidden MCCC flag is written before the checks below, so it holds "0" or the
            // stored value even when the controls stay hidden.
            hdn_ralvobex_mccc_enabled.Value = MCCC;

            short firstSchoolDayNumber = 0;
            short lastSchoolDayNumber = 0;
            string mp_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building_year_suffix, 0);

            // A zero for either day number, or no row at all, counts as undefined and keeps the
            // controls hidden.
            DataTable first_and_last_day_dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + mp_table_name + ";", myConnection);
            if (first_and_last_day_dt.Rows.Count > 0)
            {
                firstSchoolDayNumber = Convert.ToInt16(first_and_last_day_dt.Rows[0]["FirstSchoolDayNumber"]);
                lastSchoolDayNumber = Convert.ToInt16(first_and_last_day_dt.Rows[0]["LastSchoolDayNumber"]);
            }

            // Integration settings are checked before the school-day range, so a page missing both
            // shows only the settings message.
            if (ApiUrl == "" || OauthUrl == "" || ClientKey == "" || ClientSecret == "")
            {
                this.lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                this.pnl_ralvobex_settings.Visible = true;
                this.pnl_controls.Visible = false;
                
            }
            else if (firstSchoolDayNumber == 0 || lastSchoolDayNumber == 0)
            {
                this.lbl_ralvobex_settings_note.Text = "RalvoBex Process - Update Students by Grade Level: First and/or Last Day of School is not defined. This may be edited Attendance > Day > Day Names (must be in district).";
                this.pnl_ralvobex_settings.Visible = true;
                this.pnl_controls.Visible = false;

            }
            else
            {
                this.pnl_controls.Visible = true;
                
                this.pnl_ralvobex_settings.Visible = false;

                /*Check users own preference to see if they have ralvobex detail reporting option turned on, and override the default setting o f "summary"*/
                this.hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
                this.hdn_ralvobex_mccc_enabled.Value = MCCC.ToString();

                // Grades are added only on a first load; view state keeps the list on postbacks,
                // and calling this again would add every item twice.
                LoadGradeLevels();



                /* load ralvobex events detail */
                rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, building_year_suffix, " 1=1 ", 0, 1000);

                // The event list is loaded with the always-true filter " 1=1 ", so that condition
                // excludes no row.
                rpt_ralvobex_events.DataBind();


                update_panel_export_info.Update();

                // Both attendance settings are looked up in the cached building settings, and each
                // matching row is counted below as enabled or disabled.
                DataTable BuildingSettingsCache = ralvobex_zenretix.LoadBuildingSettingsCache(building_year_suffix, myConnection);
                string filter = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";

                DataRow[] rows = BuildingSettingsCache.Select(filter);
                filter = "SettingName = 'RalvoBex_Building_StudentSectionAttendance'";

                DataRow[] rows2 = BuildingSettingsCache.Select(filter);
                bool show_attendance_events = false;

                
                int numberEnabled = 0;
                int numberDisabled = 0;
                foreach (DataRow row in rows)
                {
                    // Value is parsed as an integer and then as a boolean, so "0" is disabled and
                    // any other number is enabled; a non-numeric value throws.
                    if (Convert.ToBoolean(Convert.ToInt32(row["Value"].ToString())))
                    {
                        show_attendance_events = true;
                        numberEnabled++;
                    }
                    else
                    {

                        numberDisabled++;
                    }

                }
                // The tooltip is needed when a setting is mixed: for example, school attendance
                // rows with values 1, 0 and 1 give two enabled and one disabled, so this is true.
                bool tooltip_show_attendance_events = numberDisabled >= 1 && numberEnabled >= 1;

                // Counters are reset so the section-attendance setting is judged on its own rows;
                // its mixed result is then ORed with the school result.
                numberEnabled = 0;
                numberDisabled = 0;

                foreach (DataRow row in rows2)
                {
                    if (Convert.ToBoolean(Convert.ToInt32(row["Value"].ToString())))
                    {
                        show_attendance_events = true;
                        numberEnabled++;
                    }
                    else
                    {

                        numberDisabled++;
                    }

                }


                tooltip_show_attendance_events = (numberDisabled >= 1 && numberEnabled >= 1) || tooltip_show_attendance_events;


                // The attendance option appears if any row of either setting is enabled, and the
                // tooltip warns only in the mixed case.
                cb_include_attendance_events.Visible = show_attendance_events;
                cb_include_attendance_events.ToolTip = tooltip_show_attendance_events ? "Only Attendance for enabled schools will be updated" : "";

            }
        }

    }


    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        // Clearing the stored report makes a later print show the no-data alert until a new run is
        // posted.
        this.ds_pdfData = null;
    }
    protected void btn_update_grade_Click(object sender, EventArgs e)
    {
     

    }
    protected void btn_update_grade_bkg_Click(object sender, EventArgs e)
    {
        // Inputs are read from hidden fields and controls on this request, because the worker task
        // is static and receives everything through its argument array.
        String profile_autoseqid = hdn_profile.Value;
        short idx_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string include_ssepa = hdn_ssepa_enabled.Value;
        string ralvobex_mccc_enabled = hdn_ralvobex_mccc_enabled.Value;

        string gradelevel = "";
        gradelevel = ddl_grade_level.SelectedValue;

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());



        // Takes the last two digits of the year and of the next year, each padded to two digits;
        // 2099 gives "99" and "00", so the suffix is "9900".
        string building_year_suffix = string.Format("{0:00}{1:00}", idx_school_year % 100, (idx_school_year + 1) % 100);

        // The cast expects a CurrentUserSettings object in session under currUserObject.
        string UserName = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
        int clientnum = Lic_Specs.GetClientNumAsLong();
        string license_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;



        // Only these two suffixes reach the worker; any other year gets an alert and returns
        // before anything is stored in session.
        if (building_year_suffix != "2324" && building_year_suffix != "2425") //2425 so users can test during summer/fall
        {
            ScriptManager.RegisterClientScriptBlock(this as System.Web.UI.Page, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('This page is not yet updated for year:" + building_year_suffix + "'); </script>", false);

            return;
        }

        BackgroundWorker_DoubleProgress worker = new BackgroundWorker_DoubleProgress();
        worker.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_The_Task);
        // The worker is stored in session before it starts so that GetProgress, which reads this
        // key, can find it; a new run replaces the previous worker in that entry.
        Session["RalvoBexWorkerThread"] = worker;

        // The order of this array is the contract with worker_The_Task, which reads it by index 0
        // to 10; index 2 must stay a boxed short because it is unboxed there with a (short) cast.
        worker.RunWorker(new object[] { gradelevel, myConnection, idx_school_year, Session, UserName, license_state, cb_do_deletes.Checked, cb_include_attendance_events.Checked, include_ssepa ,  ralvobex_mccc_enabled , clientnum} );

        // The flag is set to "1" once the run has started, and both progress bars are reset to 0
        // out of 100.
        hdn_check_progress.Value = "1";
        this.rpb_progress.MaxValue = 100;
        this.rpb_progress.Value = 0;
        this.rpb_progress2.MaxValue = 100;
        this.rpb_progress2.Value = 0;

    

    }

    /// <summary>
    /// Runs the sync on the worker. It builds the summary table's header rows, calls
    /// SyncAllStudents with both tables and the progress references, then stores both tables
    /// through the session object passed in, under the keys btn_update_grade_bkg_post_Click reads.
    /// </summary>
    private static void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        String  gradelevel  = arguments[0].ToString();
        MySqlConnection myConnection = (MySqlConnection)arguments[1];
        short idx_school_year = (short)arguments[2];
        HttpSessionState session = (HttpSessionState)arguments[3];
        String UserName = (String)arguments[4];
        string license_state = arguments[5].ToString();
        bool do_deletes = Convert.ToBoolean(arguments[6]);
        bool include_attendance = Convert.ToBoolean(arguments[7]);
        string include_ssepa =  arguments[8].ToString();
        string ralvobex_mccc_enabled = arguments[9].ToString();
        int clientnum = Convert.ToInt32(arguments[10]);

        DalmeVia.Utilities.StartYearPrepDoneForMCCC(idx_school_year, myConnection);

        string building_year_suffix = string.Format("{0:00}{1:00}", (idx_school_year % 100), (idx_school_year + 1) % 100);

        // Both tables share the error-log layout from createRalvoBexErrorLogDT; the summary gets
        // four header rows: the title, a blank, "Grades: " plus the selection (for example
        // "Grades: A" for all grades), and another blank.
        DataTable error_log_section_dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable error_log_section_detail_dt = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataRow grade_dr = error_log_section_dt.NewRow();
        grade_dr["ERROR"] = "RalvoBex Update Students by Grade Level Aligned";
        error_log_section_dt.Rows.Add(grade_dr);

        DataRow blankr = error_log_section_dt.NewRow();
        blankr["ERROR"] = "";
        error_log_section_dt.Rows.Add(blankr);

        DataRow gradedr = error_log_section_dt.NewRow();
        gradedr["ERROR"] = "Grades: " + gradelevel;
        error_log_section_dt.Rows.Add(gradedr);

        DataRow blank2r = error_log_section_dt.NewRow();
        blank2r["ERROR"] = "";
        error_log_section_dt.Rows.Add(blank2r);
        

        // The sync fills both tables by reference and can update the three progress values as it
        // runs; CancellationToken.None means this run cannot be cancelled from here.
        ralvobex_mn_2324_aligned.SyncAllStudents(myConnection, building_year_suffix, gradelevel
            , do_deletes, include_attendance, true, ref error_log_section_detail_dt, ref error_log_section_dt,  
            ref progress,ref progressmsg, ref progress2, UserName, CancellationToken.None, null,-1
            );

        // Results are stored only after the sync returns; until then these keys hold whatever an
        // earlier run left, or nothing.
        session["ralvobex_UpdateGrade_dt_summary"] = error_log_section_dt;
        session["ralvobex_UpdateGrade_dt_detail"] = error_log_section_detail_dt;


 
 

    }


    [System.Web.Services.WebMethod]
    public static DoubleProgress GetProgress()
    {
        // Reads the worker stored by btn_update_grade_bkg_Click; if none was started in this
        // session, the cast gives null and reading Progress throws.
        var workerThread = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["RalvoBexWorkerThread"];

        var doubleProgress = new DoubleProgress();
        doubleProgress.progress = workerThread.Progress;
        doubleProgress.progressmsg = workerThread.ProgressMsg;
        doubleProgress.progress2 = workerThread.Progress2;
        return doubleProgress;
    }

    protected void btn_update_grade_bkg_post_Click(object sender, EventArgs e)
    {

        // These are the tables written by worker_The_Task; they go by reference to
        // ProcessDetailTableForReporting, which also fills ds_pdfdata using the user's
        // detail-level preference.
        DataTable error_log_summary_dt = (DataTable)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_summary"];
        DataTable error_log_detail_dt = (DataTable)HttpContext.Current.Session["ralvobex_UpdateGrade_dt_detail"];

        DataSet ds_pdfdata = new DataSet();

        short idx_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string building_year_suffix = string.Format("{0:00}{1:00}", idx_school_year % 100, (idx_school_year + 1) % 100);
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        IxteZa.Reporting.ProcessDetailTableForReporting(this.hdn_ralvobexReportingPreference.Value, "", ref error_log_detail_dt, ref error_log_summary_dt, ref ds_pdfdata, building_year_suffix, "Send");

        // Stored in view state so that btn_summary_print_Click can print it on a later postback.
        this.ds_pdfData = ds_pdfdata;

        rpt_summary.DataSource = error_log_summary_dt;
        rpt_summary.DataBind();

        rpt_details.DataSource = error_log_detail_dt;
        rpt_details.DataBind();

        // Swaps the controls panel for the summary panel and reloads the event list, then
        // refreshes both update panels so the partial postback renders the new content.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        /* load ralvobex events detail */
        rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, building_year_suffix, " 1=1 ", 0, 1000);

        rpt_ralvobex_events.DataBind();

        update_panel_student.Update();

        up_Main.Update();
    }

    private static Boolean StudentHasEarlyEdStudentRecords(MySqlConnection myConnection, string stu_ref_num, short school_year_as_of_fall)
    {
        // Returns true when the early-education table has at least one row for the student
        // reference number in the given fall year. The reference number is passed as a parameter,
        // and the year is inlined from the short. The left joins add name and alternate ID but
        // drop no early-education rows, so only those rows decide the result.
        string building_year_suffix = string.Format("{0:00}{1:00}", school_year_as_of_fall % 100, (school_year_as_of_fall + 1) % 100);
        String earlyedDBName = "earlyeducation_mn";
        String studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", building_year_suffix);
        string stRefOtherName = "StuContactRefOther";

        string sql = "SELECT ees.AutoSequenceID " +
                        ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                        ", scro.MarssAlternateID AS StateId " +
                        ", ees.RegisteringPerson1_LastName" +
                        ", ees.RegisteringPerson1_FirstName" +
                        ", ees.RegisteringPerson2_LastName" +
                        ", ees.RegisteringPerson2_FirstName" +
                 " FROM " + earlyedDBName + " ees " +
                 " LEFT JOIN " + studentsTableName + " s " +
                 " ON s.StuRefNum = ees.StuRefNum " +
                 " LEFT JOIN " + stRefOtherName + " scro " +
                 " ON s.StuRefNum = scro.StuRefNum " +
                 " WHERE ees.StuRefNum = @stu_ref_num" +
                 " AND Year = " + school_year_as_of_fall.ToString() +
                 ";";
        DataTable early_ed_records_dt = new DataTable();
        using (MySqlCommand cmd = new MySqlCommand(sql, myConnection))
        {
            cmd.Parameters.AddWithValue("@stu_ref_num", stu_ref_num);
            // Fill opens the connection if it is closed and closes it again afterwards.
            new MySqlDataAdapter(cmd).Fill(early_ed_records_dt);
        }
        return early_ed_records_dt.Rows.Count > 0;
    }


    protected void LoadGradeLevels()
    {
        // The values "0" to "12", and "A" for all grades, are what the worker receives as
        // gradelevel; the first item, Grade 0, starts selected.
        ddl_grade_level.Items.Add(new ListItem("Grade 0",  "0" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 1",  "1" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 2",  "2" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 3",  "3" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 4",  "4" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 5",  "5" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 6",  "6" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 7",  "7" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 8",  "8" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 9",  "9" ));
        ddl_grade_level.Items.Add(new ListItem("Grade 10", "10"));
        ddl_grade_level.Items.Add(new ListItem("Grade 11", "11"));
        ddl_grade_level.Items.Add(new ListItem("Grade 12", "12"));
        ddl_grade_level.Items.Add(new ListItem("All Grades", "A"));

        ddl_grade_level.SelectedIndex = 0;


    }
    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Only the exact value "Detail" reveals these seven columns; for Summary or any other
        // value they keep the visibility set in markup.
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

        short idx_school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String fein = Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name;

        // Null or empty data means no run has been posted since the last load or cancel, so an
        // alert is shown instead of a PDF.
        if (this.ds_pdfData == null || this.ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this as System.Web.UI.Page, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }


        // Report names are appended with no separator, giving for example "MN RalvoBex
        // Update_Students_by_Grade_LevelSummary_Report".
        string downloadFilenamePrefix = "MN RalvoBex Update_Students_by_Grade_Level";

        //Which print option?
        String reportingpreference = this.hdn_ralvobexReportingPreference.Value;
        // The preference string must be exactly "Detail" or "Summary"; any other value, an empty
        // one included, produces the alert asking to set the detail level.
        if (reportingpreference == "Detail")
        {
            IxteZa.Reporting.PrintDetailPDF(this.ds_pdfData, this.lbl_summary.Text, this.lbl_details.Text, fein, idx_school_year, downloadFilenamePrefix  + "Detail_Report");
        }
        else if (reportingpreference == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(this.ds_pdfData, this.lbl_summary.Text, this.lbl_details.Text, fein, idx_school_year, downloadFilenamePrefix  + "Summary_Report");
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this as System.Web.UI.Page, typeof(System.Web.UI.Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }


    }
    protected void cb_do_deletes_CheckedChanged(object sender, EventArgs e)
    {
        // Checking deletes forces the attendance option on and locks it read-only; unchecking
        // leaves attendance unchecked but editable again, and both paths refresh the export panel.
        bool do_deletes_checked = (sender as CheckBox).Checked;


        if (do_deletes_checked)
        {
            cb_include_attendance_events.Checked = do_deletes_checked;
            cb_include_attendance_events.Enabled = false;
            cb_include_attendance_events.CssClass = "checkbox_readonly";
            update_panel_export_info.Update();
        }
        else
        {
            cb_include_attendance_events.Checked = do_deletes_checked;
            cb_include_attendance_events.Enabled = true;
            cb_include_attendance_events.CssClass = "checkbox";
            update_panel_export_info.Update();
        }
    }
}
