/*
 * Lets a building-level user run the scheduling service over a chosen set of students and shows
 * the results. Page_Load checks the lock value, keeps a service proxy in session and fills the
 * grade and student pickers. SetSchedulerPassword decides, from the student mode, the timeframe
 * and today's date, whether the run button needs a password first. btn_show_report_Click builds a
 * settings table and a student table, backs up the schedule-grade tables and starts the run under
 * a per-user ID kept in Session["WebserviceUID"]. Timer1_Tick then polls progress until the async
 * result completes. Cancel and Abort act on the run through the same ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Net;

public partial class schedule_into_classes : Page
{
    private int[] gradeTotals = new int[256];
    private int[] gradeConflicts = new int[256];
    private int[] loop = new int[10];
    /// <summary>
    /// Both start as true. Together they pick the web-service, asynchronous branch of
    /// btn_show_report_Click over the blocking call or no call at all.
    /// </summary>
    private bool utilize_webservice = true;
    private bool runAsync = true;

    /// <summary>
    /// Rebuilt each request from Session["CurrentServiceProxy"], so its CookieContainer, and with
    /// it the service-side session, lasts across postbacks.
    /// </summary>
    private ZENRETIX.TorreLia.TorreLia AnalysisService;
    /// <summary>
    /// The latest progress snapshot from the service, refreshed by Page_Load, the timer and cancel.
    /// </summary>
    private ZENRETIX.TorreLia.ProgressValues pv;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Set district level
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // When logged into the district, only the district panel is shown and this return
                // skips the session, privilege, lock and proxy setup below.
                return;
            }
            // Session variables
            CurrentUserSettings currUserObject = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];

            // Redirect if the session has timed out
            if (currUserObject == null)
            {
                // Redirect ends the request here, so the privilege check below does not run on a
                // null user object.
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }

            if (currUserObject.SchedulesPriv != 1)
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }
        }

        // Check to ensure that schedules are not locked
        int schedule_lock_val = ScheduleUtils.GetScheduleLockingValue();
        // All controls are enabled and the proxy is prepared only when the lock value equals
        // unlocked. Any other value shows an alert and disables the run and print controls.
        if (schedule_lock_val == ((int)ScheduleUtils.ScheduleLockValue.unlocked))
        {
            rbl_select_timeframe.Enabled = true;
            rbl_students.Enabled = true;
            btn_print.Enabled = true;
            btn_show_report.Enabled = true;

            // Flag to determine whether the service needs to be initialized
            bool requireServiceInitialization = false;

            // Add client side functions
            btn_show_report.Attributes.Add("onclick", "dirty = true");
            btn_cancel.Attributes.Add("onclick", "dirty = false");

            // Re-use the existing proxy if it is already in session
            AnalysisService = Session["CurrentServiceProxy"] as ZENRETIX.TorreLia.TorreLia;
            if (AnalysisService == null)
            {
                requireServiceInitialization = true;
            }

            // Ensure the service has been properly initialized
            try
            {
                // A null proxy or a missing WebserviceUID session value throws here. The catch
                // counts any failure as a sign that a fresh proxy is needed.
                pv = AnalysisService.GetProgressValues(Session["WebserviceUID"].ToString());
            }
            catch
            {
                requireServiceInitialization = true;
            }
            
            String rbl_selected;

            // A new proxy is made on every first load and on any postback where the probe failed.
            // It is stored in session before InitializeSession sends the year and building, so
            // later requests reuse that service session.
            if (!Page.IsPostBack || requireServiceInitialization)
            {
                // Proxy has not been created or is invalid - create the proxy
                AnalysisService = new ZENRETIX.TorreLia.TorreLia();
                AnalysisService.CookieContainer = new CookieContainer();
                Session["CurrentServiceProxy"] = AnalysisService;

                // Set year and building number
                short buildingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                string currentSqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();
                AnalysisService.InitializeSession(currentSqlYear, buildingNumber.ToString());
            }

            if (!Page.IsPostBack)
            {
                // Only the first character of the "a" query value counts. "2" opens in
                // selected-students mode, and anything else, or no value, opens in all-students
                // mode.
                string rbl_selc = Request.QueryString["a"] ?? "";
                if (rbl_selc.Length > 0)
                {
                    rbl_selected = rbl_selc.Substring(0, 1);
                }
                else
                {
                    rbl_selected = "1";
                }

                if (rbl_selected == "2")
                {
                    rbl_students.SelectedIndex = 1;
                    pnl_students1.Visible = false;
                    pnl_students2.Visible = true;
                    pnl_students3.Visible = false;
                }
                else
                {
                    rbl_students.SelectedIndex = 0;
                    pnl_students1.Visible = true;
                    pnl_students2.Visible = false;
                    pnl_students3.Visible = true;
                }

                String txt_find_clientid = txt_find.ClientID.ToString();
                String lbox_student_main_clientid = lbox_student_main.ClientID.ToString();
                // Wires the search box to filter lbox_student_main on each key press, using the
                // controls' rendered client IDs.
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_clientid + "' , '" + lbox_student_main_clientid + "');");
                SetSchedulerPassword();
                LoadGrades();
                LoadStudentNames();
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "LockedScript", "<script language='javascript'>alert('Schedules are locked. Schedule Into Classes is not available when schedules are locked.'); </script>", false);

            rbl_select_timeframe.Enabled = false;
            rbl_students.Enabled = false;
            btn_print.Enabled = false;
            btn_show_report.Enabled = false;
        }

    }

    // SET SCHEDULER PASSWORD, IF NEEDED
    protected void SetSchedulerPassword()
    {
       
        // On a host whose name contains "sandbox", the run button is always shown. Elsewhere, the
        // student mode, the timeframe and today's date decide whether the password button replaces
        // it.
        if (!HttpContext.Current.Request.Url.Host.Contains("sandbox"))
        {
            int crnt_schyr = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
            int crnt_schyr_1 = crnt_schyr + 1;
            int crnt_schmn, crnt_schmn_yr;

            DateTime currentdate = DateTime.Now;
            currentdate = currentdate.Date;
            crnt_schmn = currentdate.Month;

            currentdate = DateTime.Now;
            currentdate = currentdate.Date;
            crnt_schmn_yr = currentdate.Year;

            // A password is needed when all students are chosen, or more than one is selected, and
            // the date has reached the timeframe's threshold. Timeframe 0 reaches it from October
            // of schoolSpecsYear or any time in the next year; 1, 2 and 3 reach it from March,
            // February and April of the next year; any year after that reaches it for every
            // timeframe. Example: schoolSpecsYear 2023, timeframe 1, a day in March 2024 gives
            // month 3 >= 3 and year 2024 == 2024, so the password is required.
            if (
                (
                (rbl_students.SelectedValue == "0") ||
                ((rbl_students.SelectedValue == "1") &&
                 (lbox_selected_students.Items.Count > 1)
                ))

                && (
                (
                (((rbl_select_timeframe.SelectedValue == "0") && (crnt_schmn >= 10) && (crnt_schmn_yr == crnt_schyr))) ||
                (((rbl_select_timeframe.SelectedValue == "0") && (crnt_schmn_yr == crnt_schyr_1)))) ||
                 (((rbl_select_timeframe.SelectedValue == "1") && (crnt_schmn >= 3) && (crnt_schmn_yr == crnt_schyr_1))) ||
                 (((rbl_select_timeframe.SelectedValue == "2") && (crnt_schmn >= 2) && (crnt_schmn_yr == crnt_schyr_1))) ||
                 (((rbl_select_timeframe.SelectedValue == "3") && (crnt_schmn >= 4) && (crnt_schmn_yr == crnt_schyr_1))) ||
                ((crnt_schmn_yr > crnt_schyr_1)))
                )

            {

                btn_show_report.Visible = false;
                btn_scheduler_password.Visible = true;

            }
            else
            {

                btn_show_report.Visible = true;
                btn_scheduler_password.Visible = false;

            }

        }
        else
        {
            btn_show_report.Visible = true;
            btn_scheduler_password.Visible = false;
        }


        // The buttons sit inside update_panel_search, so it is refreshed for partial postbacks to
        // show the new visibility.
        this.update_panel_search.Update();
    }

    protected void btn_ok_scheduler_password_Click(object sender, EventArgs e)
    {
        string sc_pw = this.txt_scheduler_password.Text;
        // The expected value is computed by DateHash from a fixed label and the client number. The
        // typed text matches it case-insensitively.
        string matchpw_left = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
        if ((sc_pw.ToUpper() == matchpw_left.ToUpper()))
        {
            btn_show_report.Visible = true;
            btn_show_report.Enabled = true;
            btn_scheduler_password.Visible = false;
            this.update_panel_search.Update();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(update_panel_search, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            // On a mismatch the popup is shown again so the user can retry.
            this.mpe_sturefnum.Show();
        }
    }
    protected void rbl_select_timeframe_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        SetSchedulerPassword();
    }

    // LOAD GRADES INTO THE DROP-DOWNS
    protected void LoadGrades()
    {
        // Both grade lists are bound to the same table. "From" starts on the first row and "To" on
        // the last, so the whole grade range is chosen by default.
        DataTable dt = new DataTable();

        // LOAD THE GRADES NORMALLY

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadGradesDistrict();
        }
        else
        {
            dt = NorleTro.Student.LoadGradesBuilding();
        }


        // FROM
        ddl_student_from.DataTextField = "Grade";
        ddl_student_from.DataValueField = "Grade";
        ddl_student_from.DataSource = dt;
        ddl_student_from.DataBind();

        // TO
        ddl_student_to.DataTextField = "Grade";
        ddl_student_to.DataValueField = "Grade";
        ddl_student_to.DataSource = dt;
        ddl_student_to.DataBind();

        ddl_student_from.SelectedIndex = 0;
        ddl_student_to.SelectedIndex = ddl_student_to.Items.Count - 1;
    }

    // LOAD STUDENTS INTO THE DROP-DOWNS
    protected void LoadStudentNames()
    {
        DataTable dt = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadStudentNamesDistrict(true, true, true);
        }
        else
        {
            dt = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        }
        // SELECTED STUDENTS
        lbox_student_main.DataTextField = "FullName";

        // Items show FullName but carry StuRefNum as their value. That value is what reaches
        // hdn_selected_students and the OR condition built in btn_show_report_Click.
        lbox_student_main.DataValueField = "StuRefNum";
        lbox_student_main.DataSource = dt;
        lbox_student_main.DataBind();
        lbox_student_main.SelectedIndex = 0;
    }

    // Process the schedules
    protected void btn_show_report_Click(object sender, EventArgs e)
    {
        string connectionString = TelmeLio.DataAccess.ConnectionString();

        string condition = "";
        // The grade bounds are parsed on every run, even in selected-students mode where they are
        // not used.
        int from_grade = Convert.ToInt16(ddl_student_from.Text);
        int to_grade = Convert.ToInt16(ddl_student_to.Text);

        if (rbl_students.SelectedIndex == 1)
        {
            // Analyze selected students
            string val = this.hdn_selected_students.Value;
            string piece = "";
            int pos = 0;
            int number_of_students = 0;
            // hdn_selected_students holds comma-ended StuRefNum values. Each piece before a comma
            // is escaped and joined with OR. Example: "A1,B2," gives "StuRefNum='A1' OR
            // StuRefNum='B2'" and the loop stops when the last comma is the final character.
            while (val.Length > 0)
            {
                pos = val.IndexOf(",");

                // A comma at position 0 produces an empty piece, which is skipped without adding a
                // clause.
                if (pos > 0)
                {
                    piece = val.Substring(0, pos);
                    if (condition.Length > 0)
                    {
                        condition = condition + " OR ";
                    }
                    condition = condition + "StuRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(piece) + "'";
                    number_of_students = number_of_students + 1;
                }
                if (pos < (val.Length - 1))
                {
                    val = val.Substring((pos + 1)).Trim();
                }
                else
                {
                    val = "";
                }
            }
        }
        else
        {
            // Example: grades 9 to 12 give "Grade>=9 AND Grade<=12", with both bounds included.
            condition = "Grade>=" + from_grade + " AND Grade<=" + to_grade;
        }

        // An empty condition means no students were picked, so nothing is sent to the service.
        if (condition.Length <= 1)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoSelectionScript", "<script language='javascript'>alert('You must select at least one student to analyze.'); </script>", false);
            return;
        }

        if (utilize_webservice)
        {
            btn_print.Visible = true;
            btn_print.Enabled = false;

            CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];

            // Formulate a unique ID created from client, user, building, and year
            string wusers = Lic_Specs.CurrentBuildingSpecs().lic_ClientNum + "." + currUserObject.UserName + "." + Lic_Specs.CurrentBuildingSpecs().lic_Number + "." + HttpContext.Current.Session["currentSQLYear"];
            // The ID joins client number, user name, building and year with dots. Storing it lets
            // the timer, cancel and abort address this same run later.
            Session["WebserviceUID"] = wusers;

            // Move tables which require building copies for queries and table name access
            // SETTINGS TABLE
            String settingTable = "SELECT " + ScheduleUtils.GetDaysInWeek().ToString() + " AS DaysInWeek, " + ScheduleUtils.GetPeriodsPerDay().ToString() + " AS Periods, " +
                                                         "'" + SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses") + "' AS CourseTable, " +
                                                         "'" + SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections") + "' AS CourseSectionTable, " +
                                                         "'" + SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays") + "' AS CourseSectionDaysTable, " +
                                                         "'" + SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo") + "' AS AdminInfoTable, " +
                                                         "'" + ((Lic_Specs.IsSIFEnabledClient() == true) ? "1" : "0") + "' AS IsSIFEnabledClient, " +
                                                         "'" + SqlTableDefinitions.GetAYearTablename("Students") + "' AS StudentTable, " +
                                                         "'" + SqlTableDefinitions.GetAYearTablename("ScheduleGrades") + "' AS ScheduleGradesTable, " +
                                                         "'" + SqlTableDefinitions.GetYearAndBuildingNumTablename("Prerequisites") + "' AS PreReqTable, " +
                                                         "'" + SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle") + "' AS DaysCycleTable, " +
                                                         "" + rbl_select_timeframe.SelectedIndex + " AS ScheduleChoice, " +
                                                         "" + chk_backtoback_quarters.Checked + " AS QtrsBackToBack, " +
                                                         "" + chk_4qtrs_b2b_same_per_and_teacher.Checked + " AS FourQtrsBackToBackSamePeriodAndTeacher, " +
                                                         "" + chk_4qtrs_b2b_same_per.Checked + " AS FourQtrsBackToBackSamePeriod, " +
                                                         "" + chk_diffterms_trimesters.Checked + " AS TrisNotSameTerm, " +
                                                         "'" + HttpContext.Current.Session["schoolSpecsYear"] + "' AS SchoolYear, " +
                                                         "" + chk_prefer_same_period.Checked + " AS KeepSamePeriod, " +
                                                         "" + chk_balance_genders.Checked + " AS GenderBalance, " +
                                                         "" + chk_save_grades.Checked + " AS SaveExistingGrades";
            // A constant SELECT with no FROM returns one row: days and periods, the year- and
            // building-specific table names, and the option checkboxes. The booleans are
            // concatenated as True/False literals, and ScheduleChoice is the timeframe's index.
            DataTable SettingsDatatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(settingTable);
            SettingsDatatable.TableName = "Settings";
            // STUDENTS TABLE
            // Query to gain students, taking the string from the querystring generated above for the students to include
            string stu_table = SqlTableDefinitions.GetAYearTablename("Students");
            string orderBy;

            if (chk_balance_genders.Checked)
            {
                // In gender-balance mode Gender sorts right after grade, descending. In both
                // orders, apostrophes are removed from last names before sorting.
                orderBy = " ORDER BY s.Grade DESC, s.Gender, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            }
            else
            {
                orderBy = " ORDER BY s.Grade DESC, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName";
            }

            string studentQuery = "SELECT s.StudentID , s.StuRefNum , s.LastName , s.FirstName , s.Grade , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName  FROM " + stu_table + " s  WHERE s.LastName <> ''  AND s.FirstName <> ''  AND s.IsMember  AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "  AND (" + condition + ")" + orderBy;
            // Only members of the current building with non-empty first and last names are sent,
            // narrowed further by the condition built above.
            DataTable studentDatatable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(studentQuery);
            studentDatatable.TableName = "Students";

            // Put tables into a dataset
            DataSet paramset = new DataSet();
            // The service receives the settings and students as tables named "Settings" and
            // "Students" in one DataSet.
            paramset.Tables.Add(SettingsDatatable);
            paramset.Tables.Add(studentDatatable);

            // BACKUP SCHEDULE-TABLES
            string todayrstr = DateTime.Now.ToString("yyMMdd_HHmmss");

            // BUILDING SCHEDULE-GRADES TABLES
            string x = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            // The timestamp suffix (yyMMdd_HHmmss) gives each run its own backup table names, so
            // repeated runs do not reuse a backup name unless they start within the same second.
            string y = x + "_" + todayrstr;
            // Both grade tables are backed up before the run starts, in this order.
            AnalysisService.BackupScheduleGrades(wusers, x, y, connectionString);

            // BUILDING SCHEDULE-GRADESOTHER TABLES
            string x_bd_other = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
            string y_bd_other = x_bd_other + "_" + todayrstr;
            AnalysisService.BackupScheduleGrades(wusers, x_bd_other, y_bd_other, connectionString);

            // Use asynchronous processing if enables, otherwise use regular
            if (runAsync)
            {
                this.btn_show_report.Enabled = false;
                // The IAsyncResult is kept in session because each timer postback is a new page
                // instance. The run button stays disabled until Timer1_Tick sees completion.
                IAsyncResult ar = AnalysisService.BeginScheduleIntoClasses(wusers, paramset, connectionString, currUserObject.UserName, null, null);
                Session["MyIASyncResult"] = ar;

                lbl_progress.Text = "";
                pnl_progress.Visible = true;
                timer1.Enabled = true;
                this.update_panel_search.Update();
            }
            else
            {
                btn_show_report.Enabled = false;
                update_panel_search.Update();
                // This call blocks the request until scheduling finishes, and it shows no result
                // table.
                AnalysisService.ScheduleIntoClasses(wusers, paramset, connectionString, currUserObject.UserName);
                btn_show_report.Enabled = true;
                btn_print.Enabled = true;
                this.update_panel_search.Update();
                this.update_panel_data.Update();

            }
        }

    }

    protected void btn_cancel_Click(object sender, EventArgs e)
    {
        IAsyncResult ar = (IAsyncResult)Session["MyIASyncResult"];
        pv = AnalysisService.GetProgressValues(Session["WebserviceUID"].ToString());
        // lbl_counter holds the service step last shown by Timer1_Tick and is passed so the
        // service knows how far the run had got.
        AnalysisService.Cancel(Session["WebserviceUID"].ToString(), Convert.ToInt32(lbl_counter.Text));

    }
    protected void btn_abort_Click(object sender, EventArgs e)
    {

        // Unlike Cancel, Abort sends only the run ID.
        AnalysisService.Abort(Session["WebserviceUID"].ToString());
    }

    protected void Timer1_Tick(object sender, EventArgs e)
    {
        // Global asynchronous result reference
        IAsyncResult ar = (IAsyncResult)Session["MyIASyncResult"];

        // Progress of analysis
        pv = AnalysisService.GetProgressValues(Session["WebserviceUID"].ToString());
        // With no stored async result or no progress from the service, polling stops and the
        // progress panel hides.
        if (ar != null && pv != null)
        {
            // Test whether asynchronous results are available
            if (ar.IsCompleted == true)
            {
                // Notify user that scheduling is complete
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "processFinished", "<script language='javascript'>alert('Scheduling of the selected students is complete.'); </script>", false);

                // EndScheduleIntoClasses collects the finished call's DataSet. Only its first
                // table is bound to the repeater.
                DataSet result = AnalysisService.EndScheduleIntoClasses(ar);

                // Present results
                if (result != null)
                {
                    rpt_students.Visible = true;
                    rpt_students.DataSource = result.Tables[0];
                    rpt_students.DataBind();

                    // Hide progress bar
                    this.timer1.Enabled = false;
                    this.pnl_progress.Visible = false;

                    btn_print.Enabled = true;

                    this.update_panel_data.Update();
                }

                // Clearing the stored result makes the next tick hit the else branch below and
                // stop polling, even when the result was null.
                Session["MyIASyncResult"] = null;
                ar = null;
                btn_show_report.Enabled = true;
                this.update_panel_search.Update();
            }

            // Set progress of student analysis
            int currentStep = 0;
            if (pv.CurrentStep > 0)
            {
                // The reported step is lowered by one, with zero or below shown as 0.
                currentStep = pv.CurrentStep - 1;
            }
            else
            {
                currentStep = 0;
            }
            // maxStep is at least 1, so a zero or negative MaxStep cannot cause a divide by zero.
            int maxStep = 1;
            if (pv.MaxStep > 0)
            {
                maxStep = pv.MaxStep;
            }
            // Integer division rounds down. Example: CurrentStep 5 and MaxStep 20 give currentStep
            // 4 and 4*100/20 = 20, shown as "20% complete (4/20)".
            int percent_complete = ((currentStep * 100) / maxStep);

            lbl_progress.Text = percent_complete + "% complete" + " (" + currentStep + "/" + maxStep + ") " + pv.CurrentProgress;
            lbl_counter.Text = pv.CurrentStep.ToString();
        }
        else
        {
            this.pnl_progress.Visible = false;
            this.timer1.Enabled = false;
        }

    }

    protected void ChangeSettings(object sender, EventArgs e)
    {

        // Uses the same panel layout as Page_Load. The password rule is checked again because it
        // depends on the student mode.
        if (rbl_students.SelectedIndex == 1)
        {
            pnl_students1.Visible = false;
            pnl_students2.Visible = true;
            pnl_students3.Visible = false;
        }
        else
        {
            pnl_students1.Visible = true;
            pnl_students2.Visible = false;
            pnl_students3.Visible = true;

        }

        SetSchedulerPassword();
    }

    protected string ExplainProblem(Object ovrcap, Object prereq, Object ovrload, Object cancelled, Object timdout, Object crsname)
    {
        // Each flag arrives as numeric text and becomes true when nonzero. Text that is not
        // numeric throws.
        bool overcapacity = Convert.ToBoolean(Convert.ToInt16(ovrcap.ToString()));
        bool prerequisite = Convert.ToBoolean(Convert.ToInt16(prereq.ToString()));
        bool overload = Convert.ToBoolean(Convert.ToInt16(ovrload.ToString()));
        bool canceled = Convert.ToBoolean(Convert.ToInt16(cancelled.ToString()));
        bool timeout = Convert.ToBoolean(Convert.ToInt16(timdout.ToString()));
        string crsCancel = crsname.ToString();

        string x = "";

        // Later checks overwrite earlier ones, so the order of precedence is Timed Out, Cancelled,
        // Overloaded, Prerequisite, Over Capacity. Example: over capacity plus timed out shows
        // "Timed Out". With no flag set, the result is empty.
        if (overcapacity == true) { x = "Over Capacity (" + crsCancel + ")"; }
        if (prerequisite == true) { x = "Prerequisite (" + crsCancel + ")"; }
        if (overload == true) { x = "Overloaded"; }
        if (canceled == true) { x = "Cancelled"; }
        if (timeout == true) { x = "Timed Out"; }

        return x;
    }

    protected string FontWeight(Object set_bold)
    {
        // Zero gives normal weight and any other number gives bolder.
        if (Convert.ToInt16(set_bold) == 0)
        {
            return "font-weight: normal";
        }
        else
        {
            return "font-weight: bolder";
        }
    }

    protected string DateForPrint()
    {
        DateTime dt = DateTime.Now;
        // Full month name, two-digit day and four-digit year, named in the server's current
        // culture.
        return dt.ToString("MMMM dd, yyyy");
    }

    protected void lbox_student_main_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        // A new ListItem with the same Value and Text is built, because ListItem equality compares
        // those two fields. Remove then finds the original entry.
        li.Value = lbox_student_main.SelectedItem.Value;
        li.Text = lbox_student_main.SelectedItem.Text;

        // move item from one listbox to the other
        lbox_student_main.Items.Remove(li);
        lbox_selected_students.Items.Add(li);
        lbox_selected_students.DataBind();

        // Moving an item changes the selected count, which can cross the more-than-one threshold
        // in SetSchedulerPassword.
        SetSchedulerPassword();
        this.update_panel_search.Update();
    }

    protected void lbox_selected_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_selected_students.SelectedItem.Value;
        li.Text = lbox_selected_students.SelectedItem.Text;
        // This mirrors the handler above and moves the item back into the main list.
        lbox_selected_students.Items.Remove(li);

        lbox_student_main.Items.Add(li);
        lbox_student_main.DataBind();

        SetSchedulerPassword();
        this.update_panel_search.Update();
    }
}
