/*
 * A web page for creating a new district database. Access depends on the session user, and
 * building also needs a three-field authorization that sets the session flag USER_IS_ZENRETIX. The
 * form fields and module checkboxes are copied into a NewDistrictSetup.SetupRequest and validated.
 * The build then runs on a background worker held in session under "NewDistrictSetupWorkerThread".
 * The static GetProgress web method reads that worker for AJAX polling, and a later load with
 * done=1 shows the worker's log through ShowResults, which also clears the session slot.
 */
using System;
using System.Linq;
using System.Text;

using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.Services;
using MySql.Data.MySqlClient;

public partial class New_District_Setup : System.Web.UI.Page
{
    /// <summary>
    /// Static page method that AJAX polls call. It has no page instance, so it reaches the worker
    /// through HttpContext.Current.Session.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static SetupProgress GetProgress()
    {
        GarlaVik.BackgroundWorker_DoubleProgress worker = (GarlaVik.BackgroundWorker_DoubleProgress)System.Web.HttpContext.Current.Session["NewDistrictSetupWorkerThread"];

        SetupProgress return_data = new SetupProgress();
        // A missing worker is reported as 100 with an empty message. This covers both "no build
        // started" and "results already shown", so a poller stops either way.
        if (worker == null)
        {
            return_data.progress = 100;
            return_data.progressmsg = "";
        }
        else
        {
            return_data.progress = worker.Progress;
            return_data.progressmsg = worker.ProgressMsg;
        }

        return return_data;
    }

    /// <summary>
    /// Returned from GetProgress. Its two public fields carry percent complete and the current step
    /// text.
    /// </summary>
    public class SetupProgress
    {
        public int progress;
        public string progressmsg;
    }

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // The client number is shown before any session check runs.
        lbl_clientNum.Text = "Client #: " + Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString();

        CurrentUserSettings currSettings = (CurrentUserSettings)System.Web.HttpContext.Current.Session["currUserObject"];
        // Response.Redirect(url) ends the response by default, so currSettings is not dereferenced
        // when it is null.
        if (currSettings == null)
            System.Web.HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");

        // JMCADMIN skips the IS_ZENRETIX_ACCESS check. For other users, a missing session value
        // counts as false.
        if (!currSettings.UserName.Equals("JMCADMIN"))
            if (!Convert.ToBoolean(Session["IS_ZENRETIX_ACCESS"] ?? false))
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

        if (!Page.IsPostBack)
        {
            // The value is compared through ToString because btn_authenticate_Click stores the int
            // 1 or 0.
            if (Session["USER_IS_ZENRETIX"] == null || Session["USER_IS_ZENRETIX"].ToString() != "1")
                ShowLogin(true);
            else
            {
                lbl_result.Text = "Authenticated";
                ShowLogin(false);
            }

            // The list is rebuilt only on first load, so a postback keeps the user's selected
            // state.
            ddl_state.Items.Clear();
            foreach (var state in NewDistrictSetup.SupportedStates())
                ddl_state.Items.Add(new System.Web.UI.WebControls.ListItem(state, state));
            if (ddl_state.Items.Count == 0)
                lbl_errors.Text = "No blank templates found. Check the 'NewDistrictTemplateFolder' appSetting and that blank_XX.sql files are present.";
            // A default school year is filled in only when the box is empty, which keeps a value
            // the user typed.
            if (txt_school_year.Text.Trim().Length == 0)
                txt_school_year.Text = 2026.ToString();

            //Returning from a completed build
            if (Request.QueryString["done"] == "1")
                ShowResults();
        }

        // This runs on every request, including postbacks, so controls created later also get the
        // attribute.
        DisableAutocomplete(ph_everything);
    }

    protected void btn_authenticate_Click(object sender, EventArgs e)
    {
        // All three fields must match. The first is compared exactly to a fixed literal. The
        // second and third are uppercased and compared to DateHash output for the same user name,
        // seeded by the client number and by a fixed integer built from concatenated digits.
        if (txt_pass1.Text.Equals("SETUP_PASSWORD_PLACEHOLDER") && txt_pass2.Text.ToUpper().Equals(LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong())))
        {
            if (txt_pass3.Text.ToUpper().Equals(LoginSecurity.Security.DateHash("JMCADMIN", Convert.ToInt32(3.ToString() + 45.ToString() + "465" + 4.ToString()))))
            {
                lbl_result.Text = "Authenticated";
                Session["USER_IS_ZENRETIX"] = 1;
                ShowLogin(false);
            }
            else
            {
                lbl_result.Text = "Incorrect authorization.";
                Session["USER_IS_ZENRETIX"] = 0;
                ShowLogin(true);
            }
        }
        else
        {
            lbl_result.Text = "Incorrect authorization.";
            Session["USER_IS_ZENRETIX"] = 0;
            ShowLogin(true);
        }
        // Pushes the new label text and visibility to the browser when this click comes as a
        // partial postback.
        update_panel_setup.Update();
    }

    /// <summary>
    /// Toggles the login controls and the main placeholder opposite to each other, so exactly one
    /// of the two groups is visible.
    /// </summary>
    protected void ShowLogin(bool show)
    {
        lbl_jmckey.Visible = show;
        txt_pass1.Visible = show;
        lbl_backdoor.Visible = show;
        txt_pass2.Visible = show;
        lbl_clientNum.Visible = show;
        lbl_jmckey2.Visible = show;
        txt_pass3.Visible = show;
        btn_authenticate.Visible = show;

        ph_everything.Visible = !show;
    }

    private void ShowResults()
    {
        var worker = (GarlaVik.BackgroundWorker_DoubleProgress)Session["NewDistrictSetupWorkerThread"];
        // Nothing is shown while the worker is still running or has no result. A done=1 reload
        // that comes too early leaves the results panel hidden.
        if (worker != null && !worker.IsRunning && worker.Result != null)
        {
            lbl_finished.Text = "Finished. Review the log below.";
            txt_result_log.Text = worker.Result.ToString();
            pnl_results.Visible = true;
            // Clearing the slot keeps the log from showing again and makes later GetProgress calls
            // report 100.
            Session["NewDistrictSetupWorkerThread"] = null;
        }
    }

    #endregion

    #region Extra Methods

    /// <summary>
    /// Walks the whole control tree depth-first so text boxes nested inside panels or placeholders
    /// are reached too.
    /// </summary>
    private void DisableAutocomplete(Control parent)
    {
        foreach (Control ctrl in parent.Controls)
        {
            var tb = ctrl as TextBox;
            if (tb != null)
            {
                // Password boxes get "new-password" and all other text boxes get "off".
                tb.Attributes["autocomplete"] = (tb.TextMode == TextBoxMode.Password) ? "new-password" : "off";
            }

            //Recursively process child controls
            if (ctrl.HasControls())
            {
                DisableAutocomplete(ctrl);
            }
        }
    }

    /// <summary>
    /// Blank, null or non-numeric text becomes 0 instead of throwing.
    /// </summary>
    private static int ParseIntOrZero(string s)
    {
        int result;
        // For example, " 42 " becomes 42, null becomes "" and then 0, and "99999999999" overflows
        // int, so TryParse fails and the result is 0.
        return int.TryParse((s ?? "").Trim(), out result) ? result : 0;
    }

    private static long ParseLongOrZero(string s)
    {
        long result;
        return long.TryParse((s ?? "").Trim(), out result) ? result : 0;
    }

    #endregion

    #region Create District Database

    /// <summary>
    /// Copies the form into a SetupRequest, validates it, and starts the background build. It
    /// returns right after starting, and progress is then followed by polling.
    /// </summary>
    protected void btn_create_OnClick(object sender, EventArgs e)
    {
        // Page_Load only toggles visibility and does not block postback events, so this handler
        // repeats the authorization check before doing anything.
        if (Session["USER_IS_ZENRETIX"] == null || Session["USER_IS_ZENRETIX"].ToString() != "1")
        {
            ShowLogin(true);
            return;
        }

        lbl_errors.Text = "";
        pnl_results.Visible = false;

        NewDistrictSetup.SetupRequest request = new NewDistrictSetup.SetupRequest();
        request.DistrictName = txt_district_name.Text.Trim();
        // The database name is trimmed and lowercased, so " Dist_A " becomes "dist_a".
        request.DatabaseName = txt_db_name.Text.Trim().ToLowerInvariant();
        request.State = ddl_state.SelectedValue;
        request.AdminUserName = "JMCADMIN";
        request.AdminPassword = txt_admin_password.Text;
        // The admin connection string is derived from the application's own connection string, not
        // entered on the form.
        request.AdminConnectionString = NewDistrictSetup.BuildAdminConnectionString(TelmeLio.DataAccess.ConnectionString());

        short schoolYear;
        // Unparsable text or a year outside the short range becomes 0 before validation.
        if (!short.TryParse(txt_school_year.Text.Trim(), out schoolYear))
            schoolYear = 0;
        request.SchoolYearAsOfFall = schoolYear;
        request.DistrictClientNum = ParseIntOrZero(txt_district_client_num.Text);
        request.StateDistrictNum = txt_state_district_num.Text.Trim();
        request.DistrictType = txt_district_type.Text.Trim();
        // The cast is unchecked by default, so 70000 wraps to 4464 (70000 - 65536) instead of
        // failing.
        request.StateReporting = (short)ParseIntOrZero(txt_state_reporting.Text);
        request.SchoolNumber = ParseIntOrZero(txt_school_num.Text);
        request.BuildingName = txt_building_name.Text.Trim();
        request.BuildingClientNum = ParseIntOrZero(txt_building_client_num.Text);
        request.ITP_District = ParseLongOrZero(txt_itp_district.Text);
        request.ITP_School = ParseLongOrZero(txt_itp_school.Text);
        request.Address = txt_address.Text.Trim();
        request.City = txt_city.Text.Trim();
        request.Zip = txt_zip.Text.Trim();
        request.IsPrivateSchool = cb_IsPrivateSchool.Checked;
        request.Modules.PeriodAttendance = cb_PeriodAttendance.Checked;
        request.Modules.Health = cb_Health.Checked;
        request.Modules.Discipline = cb_Discipline.Checked;
        request.Modules.Lunch = cb_Lunch.Checked;
        request.Modules.AttendanceOnly = cb_AttendanceOnly.Checked;
        request.Modules.StandardsAndBenchmarks = cb_StandardsAndBenchmarks.Checked;
        request.Modules.TeacherConferenceScheduler = cb_TeacherConferenceScheduler.Checked;
        request.Modules.CommunityMessenger = cb_CommunityMessenger.Checked;
        request.Modules.TuitionFees = cb_TuitionFees.Checked;
        request.Modules.Activities = cb_Activities.Checked;
        request.Modules.GeneralStore = cb_GeneralStore.Checked;

        // Any validation errors are joined with <br /> into one label, and no worker is created.
        var errors = NewDistrictSetup.ValidateRequest(request);
        if (errors.Count > 0)
        {
            lbl_errors.Text = string.Join("<br />", errors);
            return;
        }

        //Run the build on a background worker, polled via AJAX
        var worker = new GarlaVik.BackgroundWorker_DoubleProgress();
        worker.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress.DoWorkEventHandler(worker_Run_Setup);
        // The worker is stored in session before it starts, so a GetProgress poll that arrives
        // immediately finds it.
        Session["NewDistrictSetupWorkerThread"] = worker;
        worker.RunWorker(request);

        // Flags that a build is in progress and resets the progress bar to 0 of 100.
        hdn_check_progress.Value = "1";
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;
    }

    /// <summary>
    /// Runs off the request thread and takes everything from arguments[0], not from the page or
    /// session. The admin password is never written to the log.
    /// </summary>
    private static void worker_Run_Setup(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        NewDistrictSetup.SetupRequest request = (NewDistrictSetup.SetupRequest)arguments[0];
        StringBuilder log = new StringBuilder();
        string error;
        // Once set, this flag skips every later step. If LoadTemplate fails at 15, for example,
        // the steps at 60, 80 and 90 never run, but progress still ends at 100.
        bool failed = false;

        log.AppendLine("New district setup for '" + request.DistrictName + "' -> database '" + request.DatabaseName + "'.");
        log.AppendLine("Started " + DateTime.Now.ToString() + ".");
        log.AppendLine();

        progressmsg = "Creating database '" + request.DatabaseName + "'...";
        // Progress rises through 5, 15, 60, 80 and 90 before each step, and then reaches 100.
        progress = 5;
        if (NewDistrictSetup.CreateDatabase(request.DatabaseName, request.AdminConnectionString, out error))
            log.AppendLine("Database created.");
        else
        {
            log.AppendLine("FAILED creating database: " + error);
            failed = true;
        }

        // The template is loaded only into a database that was just created. A failed create
        // leaves nothing to load into.
        if (!failed)
        {
            progressmsg = "Loading blank " + request.State + " template (this can take a few minutes)...";
            progress = 15;
            if (NewDistrictSetup.LoadTemplate(request.DatabaseName, request.State, request.AdminConnectionString, out error))
                log.AppendLine("Blank template loaded.");
            else
            {
                log.AppendLine("FAILED loading template: " + error);
                failed = true;
            }
        }

        if (!failed)
        {
            progressmsg = "Applying database updates...";
            progress = 60;
            if (NewDistrictSetup.BringUpToDate(request.DatabaseName, request.AdminConnectionString, out error))
                log.AppendLine("Database updates applied.");
            else
            {
                log.AppendLine("FAILED applying database updates: " + error);
                failed = true;
            }
        }

        if (!failed)
        {
            progressmsg = "Trimming DatabaseVersion rows...";
            progress = 80;
            // Trimming uses the requested school year. If parsing earlier produced 0, that 0 is
            // passed through unchanged.
            if (NewDistrictSetup.TrimDatabaseVersions(request.DatabaseName, request.SchoolYearAsOfFall, request.AdminConnectionString, out error))
                log.AppendLine("DatabaseVersion trimmed to " + request.SchoolYearAsOfFall.ToString() + " and ALL.");
            else
            {
                log.AppendLine("FAILED trimming DatabaseVersion: " + error);
                failed = true;
            }
        }

        if (!failed)
        {
            progressmsg = "Configuring district specifications...";
            progress = 90;
            // On success, error may still hold a non-empty note, and the log shows that note
            // instead of "configured.".
            if (NewDistrictSetup.ConfigureDistrictSpecifications(request, out error))
                log.AppendLine("District specifications: " + (error.Length > 0 ? error : "configured."));
            else
            {
                log.AppendLine("FAILED configuring district specifications: " + error);
                failed = true;
            }
        }

        log.AppendLine();
        // A failure can leave a partly built database behind. The log tells the operator to drop
        // it, because this code does not remove it.
        if (failed)
            log.AppendLine("FAILED. Fix the error above. If the database was partially created, drop it before retrying.");
        else
        {
            log.AppendLine("SUCCESS. Add this entry to the district's connectionStrings.config (fill in server/credentials):");
            // The snippet is built from the database name alone, and server and credentials are
            // left for the operator to fill in.
            log.AppendLine(NewDistrictSetup.BuildConnectionStringSnippet(request.DatabaseName));
            log.AppendLine();
            log.AppendLine("Summary: " + request.DatabaseName + " | district client # " + request.DistrictClientNum.ToString() + " / building client # " + request.BuildingClientNum.ToString() + " | state district # " + request.StateDistrictNum + " / school # " + request.SchoolNumber.ToString() + " | " + request.State + ".");
            log.AppendLine("Copy the JMCADMIN password now - this page clears it and it is not stored or logged.");
            log.AppendLine("Still manual: contact + edit_school_data, Prepare For Next Year import bypasses, SMTP, Google contacts,");
            log.AppendLine("Message Center / Community Messenger / Online Payments, URL + IIS binding, calendar days, tracker sheets.");
        }
        log.AppendLine("Finished " + DateTime.Now.ToString() + ".");

        // The result is set before the final 100 is written, so a reader that sees 100 can also
        // find the log.
        result = log.ToString();
        progressmsg = failed ? "Failed - see log." : "Done.";
        progress = 100;
    }

    #endregion
}
