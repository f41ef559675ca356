/*
 * Runs an administration page for preparing a new school year. Behind a three-field login, it
 * links to utility pages for the year change, adds and removes vendor rows in the year's
 * Integrations table, and writes dated preference markers that lift import limits for the year
 * after schoolSpecsYear. It also starts state-specific enrollment setup on a background worker.
 * The login sets the session flag USER_IS_ZENRETIX, which hides or shows the main form and is
 * checked again inside the integration add and remove handlers. Each setup method stores its
 * worker in session under PrepareStartYearWorkerThread before starting it, and the static
 * GetProgress page method reads that same entry so the browser can poll progress. Three grids are
 * rebuilt on every request because their RowDataBound handlers attach Click events by a code
 * column, and the bypass actions finish by reloading the status labels from stored preferences.
 */
using GarlaVik;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using DalmeVia;
using NorleTro;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services;
using LoginSecurity;
using Telerik.Web.UI;

public partial class PrepareForNextYear : System.Web.UI.Page
{
    #region Properties

    /// <summary>
    /// The result that GetProgress returns to the browser. As the return value of a page method it
    /// is serialized to JSON, so these public field names become the property names the caller
    /// receives.
    /// </summary>
    public class DoubleProgress
    {
        /// <summary>
        /// Overall percentage from 0 to 100. The worker methods set it to 1 when they start, move
        /// it per student row, and set it to 100 when they finish.
        /// </summary>
        public int progress;
        /// <summary>
        /// Status text copied from the worker: a message such as "Updating Iowa enrollment
        /// records..." while running, and "Done." at the end.
        /// </summary>
        public string progressmsg;
        /// <summary>
        /// Second progress value. None of the worker methods in this page assign their progress2
        /// parameter, so the value comes only from the worker object itself.
        /// </summary>
        public int progress2;
    }

    #endregion

    #region Web Methods

    /// <summary>
    /// Page method the client polls while a setup runs. It takes the worker that
    /// IowaEnrollmentHistorySetup, NebraskaEnrollmentHistorySetup, WisconsinEnrollmentHistorySetup
    /// or MarssSetup stored under PrepareStartYearWorkerThread and copies out its three progress
    /// values. If no setup has been started in this session, the lookup yields null and reading
    /// Progress throws, so polling only makes sense after one of those methods has run.
    /// </summary>
    [WebMethod]
    public static DoubleProgress GetProgress()
    {
        // The method is static, so it has no page instance. HttpContext.Current supplies the
        // session of the polling request, which must be the same session that started the setup.
        BackgroundWorker_DoubleProgress backgroundWorker_DoubleProgress = (BackgroundWorker_DoubleProgress)HttpContext.Current.Session["PrepareStartYearWorkerThread"];
        // Copies the values into a new DoubleProgress, so only these three fields are serialized
        // and not the worker object itself.
        return new DoubleProgress
        {
            progress = backgroundWorker_DoubleProgress.Progress,
            progressmsg = backgroundWorker_DoubleProgress.ProgressMsg,
            progress2 = backgroundWorker_DoubleProgress.Progress2
        };
    }

    #endregion

    /// <summary>
    /// Runs on every request. The first request checks the session user and access rights, chooses
    /// between the login form and the main form, and fills the controls whose values persist in
    /// view state. On every request, including postbacks, it then stores the state code, rebinds
    /// the grids that wire Click handlers in code, and sets the visibility of the state-specific
    /// placeholders.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Done only on the first request. LoadBuildings appends items, so repeating it on a
        // postback would duplicate the dropdown entries and reset the user's building choice.
        if (!Page.IsPostBack)
        {
            // Get current school specifications
            lbl_clientNum.Text = "Client #: " + Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString();

            // get current user settings
            CurrentUserSettings currUserSettingsServerObjects = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]);

            // A missing user object means there is no usable session. Response.Redirect with only
            // a URL ends the response, so the UserName read below is not reached in that case.
            if (currUserSettingsServerObjects == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }

            // A fixed administrative user name skips the access check. Any other user needs
            // IS_ZENRETIX_ACCESS to be true in session.
            if (!currUserSettingsServerObjects.UserName.Equals("JMCADMIN"))
            {
                // A missing entry falls back to false through ??, which sends the user to
                // NotAuth.aspx. Convert.ToBoolean throws if the stored value is a string other
                // than "true" or "false" in any letter case.
                if (!Convert.ToBoolean(Session["IS_ZENRETIX_ACCESS"] ?? false))
                {
                    HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
                }
            }
            // btn_authenticate_Click stores this flag as the int 1 or 0. Comparing its ToString()
            // with "1" accepts that int and also a string "1". Anything else keeps the login
            // controls visible and ph_everything hidden.
            if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
            {
                ShowLogin(true);
            }
            else
            {
                // The session flag was set by an earlier successful login, so the main form opens
                // straight away.
                lbl_result.Text = "Authenticated";
                ShowLogin(false);
            }

            // Bound only once, because gv_next_year_RowDataBound only sets PostBackUrl on its
            // buttons and attaches no server Click handlers that would need re-wiring on postback.
            LoadNextYearChoices();
            // The connection object is handed to LoadBuildings. This method does not open or close
            // it itself.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Reads currentSQLYear from session as a string. If the entry is missing, ToString()
            // throws here.
            string yearXXYY = (HttpContext.Current.Session["currentSQLYear"]).ToString();
            // Must run before LoadImportProcessLimiterBypassValues, which reads
            // ddl_bypass_building.SelectedItem. LoadBuildings always ends by inserting and
            // selecting a blank first item, so that read finds an item even when no buildings are
            // found.
            LoadBuildings(myConnection, yearXXYY);

            // Shows the stored TeacherLoginYears value, or "3" if none is stored.
            // txt_teacher_login_years_TextChanged saves edits through a different helper under
            // year 0.
            txt_teacher_login_years.Text = Common.LoadOfficePreferenceFromTeacher("TeacherLoginYears", "3");
            
            // Sets cb_show_gender_X from its stored preference.
            LoadSysinfoSettings();
            // Fills every bypass status label. It relies on the dropdown that LoadBuildings filled
            // above.
            LoadImportProcessLimiterBypassValues();
        }

        // Read on every request because hdn_state and the two placeholder visibilities below are
        // recomputed each time.
        string license_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        // Puts the license state code into a hidden field so the page's client side can read it.
        hdn_state.Value = license_state;

        // These three grids are rebound on every request. Their RowDataBound handlers attach Click
        // events in code, and such handlers are not kept in view state. Without rebinding here,
        // before postback events are raised, a click on a row button would find no handler.
        LoadStartYearChoices();
        LoadIntegrationChoices();
        LoadSpedFormChoices();
        // Sets the quick-link placeholder visible; called on every request.
        HangfireQuickLink();

        // Determine whether to display to client
        ph_enrollment_history_utilities.Visible = Utilities.IsEnrollmentHistoryState(license_state);
        // The option to clear the current year's enrollment history appears only for IA licenses.
        // The wider utilities section follows Utilities.IsEnrollmentHistoryState.
        ph_clear_out_enrollment_history_current_year.Visible = license_state == "IA";
    }

    /// <summary>
    /// Refreshes every bypass status label from stored preferences and then redraws the panel. Most
    /// keys are read for the year after schoolSpecsYear, with -1 as the second argument and an
    /// empty default, so a label that shows only ": " means no marker has been saved. The click and
    /// bypass handlers call this after writing so the new value shows at once.
    /// </summary>
    protected void LoadImportProcessLimiterBypassValues()
    {
        // For example, a schoolSpecsYear of 2023 gives 2024. Convert.ToInt16 turns a missing
        // session value into 0, which would make this read year 1.
        int intNextYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
        // A single connection object serves every read in this method.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        string forgotten;
        string setting;

        // allow_fee_balance_import_before_July1
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "allow_fee_balance_import_before_July1", "", myConnection, out forgotten);
        // The label shows the stored text after a colon. Here that text is the short date that
        // lb_allow_fee_balance_import_before_July1_Click saves.
        lbl_allow_fee_balance_import_before_July1_value.Text = ": " + setting;

        // import_fee_account_balances
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_fee_account_balances", "", myConnection, out forgotten);
        // Written by ImportFeeAccountBalancesBypass, but only if the marker was empty before.
        lbl_bypass_import_fee_account_balances_value.Text = ": " + setting;

        // allow_lunch_balance_import_before_July1
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "allow_lunch_balance_import_before_July1", "", myConnection, out forgotten);
        // Written by lb_allow_lunch_balance_import_before_July1_Click, which saves without
        // checking for an earlier value.
        lbl_allow_lunch_balance_import_before_July1_value.Text = ": " + setting;

        // allow_lunch_status_import_before_July1
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "allow_lunch_status_import_before_July1", "", myConnection, out forgotten);
        // Written by lb_allow_lunch_status_import_before_July1_Click.
        lbl_allow_lunch_status_import_before_July1_value.Text = ": " + setting;

        // import_lunch_status_prior_year
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_lunch_status_prior_year", "", myConnection, out forgotten);
        // Written by ImportLunchStatusBypass when no value exists yet.
        lbl_bypass_import_lunch_status_value.Text = ": " + setting;

        // import_lunch_balances_prior_year
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_lunch_balances_prior_year", "", myConnection, out forgotten);
        // Written by ImportLunchAccountBalancesBypass when no value exists yet.
        lbl_bypass_import_lunch_account_balances_value.Text = ": " + setting;

        // allow_lunch_transactions_prior_year
        string setting_lunch_transactions_prior_year = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "allow_lunch_transactions_prior_year", "false", myConnection);
        // This key is global: it uses year 0, the overload without an out value, and a default of
        // "false". cb_allow_lunch_transactions_prior_year_CheckedChanged saves Checked.ToString(),
        // which is "True" or "False", and Convert.ToBoolean parses both. Any other stored text
        // would throw FormatException.
        cb_allow_lunch_transactions_prior_year.Checked = Convert.ToBoolean(setting_lunch_transactions_prior_year);

        // The course-data marker is kept per building, so the current dropdown choice decides
        // which building's marker this label shows.
        string building_number = ddl_bypass_building.SelectedValue;
        string building_name = ddl_bypass_building.SelectedItem.Text;
        // The key is the building number, left-padded with zeros to three digits, followed by the
        // suffix. For example, "7" gives "007import_course_data_from_prior_year". The blank item
        // pads to "000", a key this page never writes, because the bypass needs a selected
        // building and LoadBuildings leaves out "000".
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, building_number.PadLeft(3, '0') + "import_course_data_from_prior_year", "", myConnection, out forgotten);
        // Empty until ImportCourseDataBypass runs for the selected building.
        lbl_bypass_import_course_data_value.Text = ": " + setting;

        // import_enrollment_history_prior_year
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_enrollment_history_prior_year", "", myConnection, out forgotten);
        // Set by ImportEnrollmentHistoryBypass and written back to an empty string by
        // ClearOutEnrollmentHistoryForCurrentYear. Both use the same year value as this read.
        lb_bypass_import_enrollment_history_value.Text = ": " + setting;

        // allow_enrollment_history_import_after_oct15 (IA)
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "allow_enrollment_history_import_after_oct15", "", myConnection, out forgotten);
        // Written by AllowImportEnrollmentHistoryAfterOct15, which only does so while the
        // enrollment history marker above is empty.
        lbl_allow_import_enrollment_history_after_oct_15_value.Text = ": " + setting;

        // Redraws the update panel so the refreshed labels reach the browser on a partial
        // postback.
        update_panel_buildings.Update();


        //marss_update_from_last_eoy
        string bldg = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // This key uses the license building number exactly as stored, without padding, which
        // matches MARSS_UpdateStatusFromLastEOYBypass. Only the current building's marker is
        // shown, whatever the dropdown holds.
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, bldg + "marss_update_from_last_eoy", "", myConnection, out forgotten);
        // When a marker exists, "  bldg:" and the building number are appended so the label shows
        // which building it belongs to. An empty marker shows only ": ".
        lbl_bypass_marss_status_from_last_eoy.Text = ": " + setting + (setting != "" ? "  bldg:" + bldg : "");
    }

    /// <summary>
    /// Only makes ph_hangfireQL visible. Page_Load calls it on every request.
    /// </summary>
    private void HangfireQuickLink()
    {
        ph_hangfireQL.Visible = true;
    }

    /// <summary>
    /// Adds one dropdown item for each index below the count that GetNuggetSpecs reports for the
    /// year, skipping building "000". It then inserts a blank first item and selects it.
    /// GetBuildings only decides whether to look at all: with zero rows the list ends up holding
    /// just the blank item.
    /// </summary>
    protected void LoadBuildings(MySqlConnection myConnection, string yearXXYY)
    {
        DataTable bldgs = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
        if (bldgs.Rows.Count > 0)
        {
            //loop thru active buildings for nuggetspec
            Int16 nuggets;
            // The array allocated here is replaced by the return value of GetNuggetSpecs on the
            // next line. The out value nuggets sets how many indices the loop visits.
            Lic_Specs_thread_safe.SchoolSpecsData[] nugget = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
            nugget = Lic_Specs_thread_safe.GetNuggetSpecs(yearXXYY, out nuggets, myConnection);
            // Each building's data is read through Lic_Specs.GetABuildingSpecsByIndex(i), not from
            // the nugget array returned above.
            for (Int16 i = 0; i < nuggets; i++)
            {
                Lic_Specs_thread_safe.SchoolSpecsData currBldg = Lic_Specs.GetABuildingSpecsByIndex(i);

                // "000" is left out of the choices. Each item's text is the number and name, such
                // as "002 - Name", and its value is the bare number, which later prefixes the
                // course-data key.
                if (!currBldg.lic_Number.Equals("000"))
                {
                    ddl_bypass_building.Items.Add(new ListItem(currBldg.lic_Number + " - " + currBldg.lic_Name, currBldg.lic_Number));
                }
            }
        }

        // Inserted after the loop so the blank item is at index 0 whatever was added. Selecting it
        // makes SelectedValue "" until the user picks a building, which
        // lb_bypass_import_course_data_Click treats as no choice.
        ddl_bypass_building.Items.Insert(0, new ListItem("", ""));
        ddl_bypass_building.SelectedIndex = 0;
    }

    /// <summary>
    /// Postback from the building dropdown. It reports whether a course-data marker exists for the
    /// chosen building, then refreshes all bypass labels, which reads the same padded key again for
    /// lbl_bypass_import_course_data_value.
    /// </summary>
    protected void ddl_bypass_building_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Same next-year value as the other readers, for example 2023 giving 2024.
        int intNextYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        string building_number = ddl_bypass_building.SelectedValue;
        string building_name = ddl_bypass_building.SelectedItem.Text;
        string forgotten;
        string setting;

        // The key is padded the same way as in LoadImportProcessLimiterBypassValues. Picking the
        // blank item checks the "000" key, which is never set from this page.
        setting = Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, building_number.PadLeft(3, '0') + "import_course_data_from_prior_year", "", myConnection, out forgotten);
        // A null or empty marker clears the message. Otherwise the message names the building by
        // its full item text, number and name.
        lbl_bypass_building.Text = string.IsNullOrEmpty(setting) ? "" : "Import Course Data already done for building " + building_name;

        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Records today's date as the allow_fee_balance_import_before_July1 marker for next year,
    /// together with the cleaned user name and a MySQL-format timestamp, then refreshes the labels.
    /// Unlike the Import...Bypass methods, it writes without first checking for an existing value.
    /// </summary>
    protected void lb_allow_fee_balance_import_before_July1_Click(object sender, EventArgs e)
    {
        int intNextYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // The session user object is cast without a null check, so this assumes currUserObject is
        // still in session. StringCleaner is applied before the name is stored.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        // "{0:d}" is the current culture's short date pattern, so the stored text depends on the
        // server's culture settings.
        string date_value = string.Format("{0:d}", DateTime.Now);
        // The same moment is also passed through ReformatDateTimeForMySQL and saved as a separate
        // timestamp argument.
        string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

        // Saved with the next-year value and the -1 argument that
        // LoadImportProcessLimiterBypassValues reads with, so the label finds it.
        Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, "allow_fee_balance_import_before_July1", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);

        // Reloads so the new date appears in lbl_allow_fee_balance_import_before_July1_value.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Same steps as the fee version, for the allow_lunch_balance_import_before_July1 key. It
    /// writes the date without checking for an earlier value.
    /// </summary>
    protected void lb_allow_lunch_balance_import_before_July1_Click(object sender, EventArgs e)
    {
        int intNextYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // Needs currUserObject in session, like the other writers in this page.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        // Short date text in the server culture. This is the value the status label later
        // displays.
        string date_value = string.Format("{0:d}", DateTime.Now);
        string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

        // Stored for next year with the -1 argument, so LoadImportProcessLimiterBypassValues reads
        // the same entry back.
        Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, "allow_lunch_balance_import_before_July1", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);

        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Same steps again, for the allow_lunch_status_import_before_July1 key.
    /// </summary>
    protected void lb_allow_lunch_status_import_before_July1_Click(object sender, EventArgs e)
    {
        int intNextYear = Convert.ToInt16(Session["schoolSpecsYear"]) + 1;
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        // The label shows this short date; the timestamp on the next line goes into the separate
        // MySQL-format argument.
        string date_value = string.Format("{0:d}", DateTime.Now);
        string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

        // A second click simply saves again with the new date.
        Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, "allow_lunch_status_import_before_July1", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);

        // Reloads so lbl_allow_lunch_status_import_before_July1_value shows the new date.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Checks all three login fields together. The first must equal a fixed literal exactly. The
    /// second and third must match Security.DateHash values computed for a fixed user name, one
    /// with the client number and one with a number built from digit strings. Only a full match
    /// sets USER_IS_ZENRETIX to 1 and shows the main form. Any mismatch stores 0, which also
    /// withdraws an earlier success in the same session.
    /// </summary>
    protected void btn_authenticate_Click(object sender, EventArgs e)
    {
        // The second and third entries are upper-cased before comparison, so typed case does not
        // matter as long as DateHash returns upper-case text. The first entry is compared
        // case-sensitively.
        if (txt_pass1.Text.Equals("<ADMIN_PASSWORD>") && txt_pass2.Text.ToUpper().Equals(Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong())) &&
            txt_pass3.Text.ToUpper().Equals(Security.DateHash("JMCADMIN", Convert.ToInt32(3.ToString() + 45.ToString() + "465" + 4.ToString()))))
        {
            // The label text is shown on the main form because ShowLogin(false) below reveals it.
            lbl_result.Text = "Authenticated";
            // set middle tier session
            Session["USER_IS_ZENRETIX"] = 1;
            // Hides the login controls and shows ph_everything.
            ShowLogin(false);
        }
        else
        {
            // A failed attempt gives no detail on which field was wrong.
            lbl_result.Text = "Incorrect authorization.";
            // Stored as the int 0, which the "1" string checks elsewhere reject.
            Session["USER_IS_ZENRETIX"] = 0;
            // Keeps the login controls visible so the user can try again.
            ShowLogin(true);
        }

        // Redraws the update panel so the label text and the switched visibility are sent back.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Shows or hides the login controls as a group and gives ph_everything the opposite setting,
    /// so exactly one of the login form and the main form is visible.
    /// </summary>
    protected void ShowLogin(bool show)
    {
        lbl_jmckey.Visible = show;
        txt_pass1.Visible = show;
        lbl_backdoor.Visible = show;
        txt_pass2.Visible = show;
        // lbl_clientNum belongs to the login group, so the client number set in Page_Load is
        // visible only while logging in.
        lbl_clientNum.Visible = show;
        lbl_jmckey2.Visible = show;
        txt_pass3.Visible = show;
        btn_authenticate.Visible = show;

        // if show, hide the placeholder/form
        ph_everything.Visible = !show;
    }

    /// <summary>
    /// Adds the row for Integrations.enum_Vendor.schoology_export to the year's Integrations table
    /// if it is missing. The session flag is checked here as well as by hiding the form, so a click
    /// posted without logging in only triggers an alert. A new row starts disabled, with WriteHour
    /// 20, WriteMinute 0, FTP off and protocol 'None'. An existing row is left unchanged and the
    /// user is told it was already added.
    /// </summary>
    protected void lb_add_schoology_export_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // GetAYearTablename returns the year-specific name of the Integrations table. Which
            // year it uses is decided inside that helper, not here.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // VendorID is the enum's numeric value, so rows are matched by that number. Rows saved
            // under an earlier value of the member would no longer be found.
            int enum_Vendor_schoology_export = (int)Integrations.enum_Vendor.schoology_export;

            // Existence check by VendorID. The table name and the number are joined into the SQL
            // text.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_schoology_export.ToString() + ";");
            // Zero rows means this vendor has not been added to this year's table.
            if (dt.Rows.Count == 0)
            {
                // The seven columns pair in order with the VALUES list: the ID, the display name,
                // IsEnabled 0, WriteHour 20, WriteMinute 0, IsFTPEnabled 0 and FTPProtocol 'None'.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_schoology_export.ToString() + ",'Schoology',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Schoology Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Schoology Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Removes the schoology_export row. The DELETE runs without checking that the row exists, and
    /// the "has been removed" alert is shown even when nothing matched.
    /// </summary>
    protected void lb_remove_schoology_export_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Resolves the same year-specific table that the add handler wrote to.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Must use the same enum value as lb_add_schoology_export_Click or the wrong row would
            // be removed.
            int enum_Vendor_schoology_export = (int)Integrations.enum_Vendor.schoology_export;

            // Deletes every row with this VendorID. The table holds one per vendor only because
            // the add handler checks before inserting.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_schoology_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Schoology Export Integration has been removed.'); </script>", false);
        }
    }


    /// <summary>
    /// Adds the apptegy_export row if it is missing. It follows the same pattern as the other add
    /// handlers, except that its new row gets WriteHour 21, the only handler here that uses that
    /// hour.
    /// </summary>
    protected void lb_add_apptegy_export_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ApptegyScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific Integrations table as every other handler on this page.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric vendor ID used for both the check and the insert.
            int enum_Vendor_apptegy_export = (int)Integrations.enum_Vendor.apptegy_export;

            // A count of zero rows allows the insert. Any other count triggers the "already added"
            // alert.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_apptegy_export.ToString() + ";");
            // Zero matching rows leads to the insert below.
            if (dt.Rows.Count == 0)
            {
                // Inserts a disabled row with WriteHour 21 and WriteMinute 0, FTP off and protocol
                // 'None'.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_apptegy_export.ToString() + ",'Apptegy Export',0,21,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ApptegyScript", "<script language='javascript'>alert('Apptegy Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ApptegyScript", "<script language='javascript'>alert('Apptegy Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Removes the apptegy_export row by VendorID without checking first, then always reports
    /// removal.
    /// </summary>
    protected void lb_remove_apptegy_export_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ApptegyScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // The table is resolved again per click; nothing is cached between requests.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Uses the same enum member as the add handler.
            int enum_Vendor_apptegy_export = (int)Integrations.enum_Vendor.apptegy_export;

            // A DELETE that matches no rows still leads to the "removed" alert below.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_apptegy_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ApptegyScript", "<script language='javascript'>alert('Apptegy Export Integration has been removed.'); </script>", false);
        }
    }


    /// <summary>
    /// Adds the privaro_bus_import row, stored under the display name 'Bus Import', disabled with
    /// WriteHour 20. The grid row with code TCUBI wires this handler.
    /// </summary>
    protected void lb_add_privaro_bus_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "PRIVAROBusScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup as the other integration handlers.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of privaro_bus_import, used in both the check and the insert.
            int enum_Vendor_privaro_bus_import = (int)Integrations.enum_Vendor.privaro_bus_import;

            // Looks for an existing row before inserting, so repeated clicks never create
            // duplicates from this page.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_privaro_bus_import.ToString() + ";");
            // Zero rows found means the vendor is not yet present.
            if (dt.Rows.Count == 0)
            {
                // The new row is disabled, with WriteHour 20 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_privaro_bus_import.ToString() + ",'Bus Import',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "PRIVAROBusScript", "<script language='javascript'>alert('Bus Import Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "PRIVAROBusScript", "<script language='javascript'>alert('Bus Import Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the privaro_bus_import row. This is the TCUBI row's second button.
    /// </summary>
    protected void lb_remove_privaro_bus_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "PRIVAROBusScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table as the add handler.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_privaro_bus_import = (int)Integrations.enum_Vendor.privaro_bus_import;

            // The removal is not checked; the alert below always says the integration was removed.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_privaro_bus_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "PRIVAROBusScript", "<script language='javascript'>alert('Bus Import Integration has been removed.'); </script>", false);
        }
    }


    /// <summary>
    /// Adds the google_classroom_import row if missing, disabled with WriteHour 20. The grid row
    /// with code GCI wires this handler.
    /// </summary>
    protected void lb_add_google_classroom_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GoogleClassroomScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of google_classroom_import.
            int enum_Vendor_google_classroom_import = (int)Integrations.enum_Vendor.google_classroom_import;

            // Existence check that keeps a second click from inserting again.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_google_classroom_import.ToString() + ";");
            // Insert only when no row was found.
            if (dt.Rows.Count == 0)
            {
                // The stored VendorName differs from the grid row's label. The alerts use the
                // stored name.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_google_classroom_import.ToString() + ",'Google Classroom Sync',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GoogleClassroomScript", "<script language='javascript'>alert('Google Classroom Sync Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GoogleClassroomScript", "<script language='javascript'>alert('Google Classroom Sync Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the google_classroom_import row by ID, with no existence check.
    /// </summary>
    protected void lb_remove_google_classroom_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GoogleClassroomScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Resolves the same table the add handler writes to.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_google_classroom_import = (int)Integrations.enum_Vendor.google_classroom_import;

            // Removes any matching rows, then always reports removal.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_google_classroom_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GoogleClassroomScript", "<script language='javascript'>alert('Google Classroom Sync Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the rSchoolToday_import row if missing. The grid labels the row one way, but the stored
    /// VendorName and the alerts use a different short name. The new row is disabled with WriteHour
    /// 20.
    /// </summary>
    protected void lb_add_rSchoolToday_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "rSchoolTodayScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of rSchoolToday_import.
            int enum_Vendor_rSchoolToday_import = (int)Integrations.enum_Vendor.rSchoolToday_import;

            // Finds any existing row with this ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_rSchoolToday_import.ToString() + ";");
            // Zero rows means the vendor is missing and gets inserted.
            if (dt.Rows.Count == 0)
            {
                // The VendorName written here is the name the alerts use.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_rSchoolToday_import.ToString() + ",'iCal',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "rSchoolTodayScript", "<script language='javascript'>alert('iCal Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "rSchoolTodayScript", "<script language='javascript'>alert('iCal Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the rSchoolToday_import row without checking that it exists.
    /// </summary>
    protected void lb_remove_rSchoolToday_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "rSchoolTodayScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_rSchoolToday_import = (int)Integrations.enum_Vendor.rSchoolToday_import;

            // Deletes by ID; the alert follows unconditionally.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_rSchoolToday_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "rSchoolTodayScript", "<script language='javascript'>alert('iCal Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Marked obsolete with the error flag set, so any compiled call to it fails to build. The body
    /// is empty and does nothing.
    /// </summary>
    [Obsolete("No Longer Used since SpEd Forms is WI RalvoBex Certified", true)]
    protected void lb_add_spedform_wi_ssepa_export_click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Obsolete with the error flag, like its add counterpart. The body is empty.
    /// </summary>
    [Obsolete("No Longer Used since SpEd Forms is WI RalvoBex Certified", true)]
    protected void lb_remove_spedform_wi_ssepa_export_click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Adds the spedForms_iep_summary_import row if missing, disabled with WriteHour 20. It is
    /// wired from gv_sped_forms for code SFISI, not from the integrations grid.
    /// </summary>
    protected void lb_add_spedform_IEP_summary_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedFormsIepImportScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific Integrations table as the vendor handlers.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of spedForms_iep_summary_import.
            int enum_Vendor_spedForms_iep_summary_import = (int)Integrations.enum_Vendor.spedForms_iep_summary_import;

            // Looks for an existing row with this ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_spedForms_iep_summary_import.ToString() + ";");
            // Zero rows means the row is not present yet.
            if (dt.Rows.Count == 0)
            {
                // The row is created disabled, with WriteHour 20, WriteMinute 0, FTP off and
                // protocol 'None'.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_spedForms_iep_summary_import.ToString() + ",'SpEd Forms IEP summaries import',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedFormsIepImportScript", "<script language='javascript'>alert('zenretix to SpEd Forms Demographic Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedFormsIepImportScript", "<script language='javascript'>alert('SpEd Forms Demographic Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Removes the spedForms_iep_summary_import row and reports removal. This is the second button
    /// of the SFISI row.
    /// </summary>
    protected void lb_remove_spedform_IEP_summary_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedFormIepImportScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup as the add handler.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_spedForms_iep_summary_import = (int)Integrations.enum_Vendor.spedForms_iep_summary_import;

            // Deletes without checking existence.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_spedForms_iep_summary_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedFormDemographicExportScript", "<script language='javascript'>alert('SpEd Forms IEP summaries import Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the schoology_import row if missing, disabled with WriteHour 20. It uses the same alert
    /// key as the export handlers, which matters only if both ran in one request.
    /// </summary>
    protected void lb_add_schoology_import_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of schoology_import, a separate row from the export.
            int enum_Vendor_schoology_import = (int)Integrations.enum_Vendor.schoology_import;

            // Checks only this import ID, so the export row's presence does not matter.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_schoology_import.ToString() + ";");
            // Insert only when the count is zero.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 20 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_schoology_import.ToString() + ",'Schoology Import',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Schoology Import Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Schoology Import Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the schoology_import row by ID and always shows the removal alert.
    /// </summary>
    protected void lb_remove_schoology_import_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_schoology_import = (int)Integrations.enum_Vendor.schoology_import;

            // Leaves the export row untouched because only this ID is matched.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_schoology_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoologyScript", "<script language='javascript'>alert('Schoology Import Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the tableau_export row if missing, disabled with WriteHour 20.
    /// </summary>
    protected void lb_add_tableau_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "TableauScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of tableau_export.
            int enum_Vendor_tableau_export = (int)Integrations.enum_Vendor.tableau_export;

            // Checks for an existing row before inserting.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_tableau_export.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 20.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_tableau_export.ToString() + ",'Tableau',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "TableauScript", "<script language='javascript'>alert('Tableau Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "TableauScript", "<script language='javascript'>alert('Tableau Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the tableau_export row without checking that it exists.
    /// </summary>
    protected void lb_remove_tableau_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "TableauScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_tableau_export = (int)Integrations.enum_Vendor.tableau_export;

            // Deletes by ID; the alert always reports removal.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_tableau_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "TableauScript", "<script language='javascript'>alert('Tableau Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the next of up to six OneRoster rows. It counts how many of the six IDs are present and
    /// uses that count to pick the next slot and the name suffix. The slot depends only on the
    /// count, not on which IDs are present. When six or more exist, nothing is inserted and a
    /// maximum-reached alert is shown.
    /// </summary>
    protected void lb_add_oneroster_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OneRosterScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table as the other handlers.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The six enum members give six distinct VendorIDs, one per slot.
            int enum_Vendor_oneroster_export = (int)Integrations.enum_Vendor.oneroster_export;
            int enum_Vendor_oneroster_export_2 = (int)Integrations.enum_Vendor.oneroster_export_2;
            int enum_Vendor_oneroster_export_3 = (int)Integrations.enum_Vendor.oneroster_export_3;
            int enum_Vendor_oneroster_export_4 = (int)Integrations.enum_Vendor.oneroster_export_4;
            int enum_Vendor_oneroster_export_5 = (int)Integrations.enum_Vendor.oneroster_export_5;
            int enum_Vendor_oneroster_export_6 = (int)Integrations.enum_Vendor.oneroster_export_6;

            // Builds a comma-separated list of the six numeric IDs for the IN clause.
            string vendors = enum_Vendor_oneroster_export.ToString() + ", " + enum_Vendor_oneroster_export_2.ToString() + ", " +
                                    enum_Vendor_oneroster_export_3.ToString() + ", " + enum_Vendor_oneroster_export_4.ToString() + ", " +
                                    enum_Vendor_oneroster_export_5.ToString() + ", " + enum_Vendor_oneroster_export_6.ToString();

            // Number of slots already used. For example, if slots one and two exist, count is 2.
            int count = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID IN(" + vendors + ");").Rows.Count;

            // need to add 1 so the newly added Integration is accounted for
            int nextAddition = enum_Vendor_oneroster_export;
            // Empty for the first slot, so the first row is named without a number.
            string addition = "";


            // Despite its name, this flag controls whether any OneRoster row may be added.
            bool allow_adding_tableau = true;
            // With count 1 the second slot is used and the name becomes "OneRoster(2)". Each
            // following branch does the same one step higher.
            if (count == 1) {
                // count + 1 is the slot number, so a count of 2 gives "(3)".
                addition = "(" + (count + 1).ToString() + ")";
                // The second slot's ID is used.
                nextAddition = enum_Vendor_oneroster_export_2;
            } else if (count == 2) {
                // Two rows present: the name gets "(3)".
                addition = "(" + (count + 1).ToString() + ")";
                // The third slot's ID is used.
                nextAddition = enum_Vendor_oneroster_export_3;
            } else if (count == 3) {
                // Three rows present: the name gets "(4)".
                addition = "(" + (count + 1).ToString() + ")";
                // The fourth slot's ID is used.
                nextAddition = enum_Vendor_oneroster_export_4;
            } else if (count == 4) {
                // Four rows present: the name gets "(5)".
                addition = "(" + (count + 1).ToString() + ")";
                // The fifth slot's ID is used.
                nextAddition = enum_Vendor_oneroster_export_5;
            } else if (count == 5) {
                // Five rows present: the name gets "(6)".
                addition = "(" + (count + 1).ToString() + ")";
                // The sixth and last slot's ID is used.
                nextAddition = enum_Vendor_oneroster_export_6;
            } else if (count > 5) {
                // All six slots are taken, so the insert is skipped. A count of 0 falls through
                // every branch, keeping the first ID and an empty suffix.
                allow_adding_tableau = false;
            }


            // Reached with a chosen slot. Example: count 0 inserts the first ID with the name
            // "OneRoster"; count 5 inserts the sixth ID as "OneRoster(6)".
            if (allow_adding_tableau)
            {
                // The suffix is added to the stored name, and the alert below uses the same
                // suffix.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + nextAddition.ToString() + ",'OneRoster"+ addition + "',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OneRosterScript", "<script language='javascript'>alert('OneRoster" + addition + " Integration has been added.'); </script>", false);
            } else {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OneRosterScript", "<script language='javascript'>alert('Max amount (6) of OneRoster Integrations already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Removes one OneRoster row, picking the slot from the count of present rows so the
    /// highest-numbered slot goes first. For example, a count of 3 deletes the third ID. A count of
    /// 0 or 1 targets the first ID.
    /// </summary>
    protected void lb_remove_oneroster_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OneRosterScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The same six IDs as in the add handler.
            int enum_Vendor_oneroster_export = (int)Integrations.enum_Vendor.oneroster_export;
            int enum_Vendor_oneroster_export_2 = (int)Integrations.enum_Vendor.oneroster_export_2;
            int enum_Vendor_oneroster_export_3 = (int)Integrations.enum_Vendor.oneroster_export_3;
            int enum_Vendor_oneroster_export_4 = (int)Integrations.enum_Vendor.oneroster_export_4;
            int enum_Vendor_oneroster_export_5 = (int)Integrations.enum_Vendor.oneroster_export_5;
            int enum_Vendor_oneroster_export_6 = (int)Integrations.enum_Vendor.oneroster_export_6;

            // Same IN-list construction as in the add handler.
            string vendors = enum_Vendor_oneroster_export.ToString() + ", " + enum_Vendor_oneroster_export_2.ToString() + ", " +
                                    enum_Vendor_oneroster_export_3.ToString() + ", " + enum_Vendor_oneroster_export_4.ToString() + ", " +
                                    enum_Vendor_oneroster_export_5.ToString() + ", " + enum_Vendor_oneroster_export_6.ToString();

            // Counts present rows; only the count is used afterwards.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID IN(" + vendors + ");");
            int count = dt.Rows.Count;

            // remove the most recently added Integration
            int nextAddition = enum_Vendor_oneroster_export;

            // Two rows present: the second slot is removed.
            if (count == 2) {
                // The second slot's ID.
                nextAddition = enum_Vendor_oneroster_export_2;
            } else if (count == 3) {
                // Three rows present: the third slot's ID.
                nextAddition = enum_Vendor_oneroster_export_3;
            } else if (count == 4) {
                // Four rows present: the fourth slot's ID.
                nextAddition = enum_Vendor_oneroster_export_4;
            } else if (count == 5) {
                // Five rows present: the fifth slot's ID.
                nextAddition = enum_Vendor_oneroster_export_5;
            } else if (count == 6) {
                // Six rows present: the last slot's ID.
                nextAddition = enum_Vendor_oneroster_export_6;
            }
            
            // Deletes only the chosen ID. With a count of 0 nothing matches, but the removal alert
            // still follows.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + nextAddition.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OneRosterScript", "<script language='javascript'>alert('OneRoster Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Obsolete with the error flag, so compiled references fail to build. The body does nothing.
    /// </summary>
    [Obsolete("No Longer Used since SpEd Forms is WI RalvoBex Certified", true)]
    protected void lb_add_spedform_wi_ssepa_import_click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Obsolete with the error flag, like the other three. Empty body.
    /// </summary>
    [Obsolete("No Longer Used since SpEd Forms is WI RalvoBex Certified", true)]
    protected void lb_remove_spedform_wi_ssepa_import_click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Adds the clever_export row if missing, disabled with WriteHour 20.
    /// </summary>
    protected void lb_add_clever_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CleverScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of clever_export.
            int enum_Vendor_clever_export = (int)Integrations.enum_Vendor.clever_export;

            // Looks for an existing row.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_clever_export.ToString() + ";");
            // Insert only when none was found.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 20 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_clever_export.ToString() + ",'Clever Export',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CleverScript", "<script language='javascript'>alert('Clever Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CleverScript", "<script language='javascript'>alert('Clever Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the clever_export row by ID without checking existence.
    /// </summary>
    protected void lb_remove_clever_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CleverScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_clever_export = (int)Integrations.enum_Vendor.clever_export;

            // The alert below is shown whether or not a row was deleted.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_clever_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CleverScript", "<script language='javascript'>alert('Clever Export Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the canvas_export row if missing, disabled with WriteHour 20.
    /// </summary>
    protected void lb_add_canvas_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of canvas_export, a separate row from canvas_import.
            int enum_Vendor_canvas_export = (int)Integrations.enum_Vendor.canvas_export;

            // Checks this ID only.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_canvas_export.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 20.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_canvas_export.ToString() + ",'Canvas Export',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasScript", "<script language='javascript'>alert('Canvas Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasScript", "<script language='javascript'>alert('Canvas Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the canvas_export row without an existence check.
    /// </summary>
    protected void lb_remove_canvas_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_canvas_export = (int)Integrations.enum_Vendor.canvas_export;

            // Only the export row is removed; the import row is keyed by its own ID.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_canvas_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasScript", "<script language='javascript'>alert('Canvas Export Integration has been removed.'); </script>", false);
        }
    }
    /// <summary>
    /// Adds the canvas_import row if missing, disabled with WriteHour 20. The grid row with code
    /// CAI wires it.
    /// </summary>
    protected void lb_add_canvas_in_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of canvas_import.
            int enum_Vendor_canvas_import = (int)Integrations.enum_Vendor.canvas_import;

            // Existence check for the import ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_canvas_import.ToString() + ";");
            // Insert only when no row was found.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 20.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_canvas_import.ToString() + ",'Canvas Import',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasInScript", "<script language='javascript'>alert('Canvas Import Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasInScript", "<script language='javascript'>alert('Canvas Import Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the canvas_import row and always reports removal.
    /// </summary>
    protected void lb_remove_canvas_in_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasInScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_canvas_import = (int)Integrations.enum_Vendor.canvas_import;

            // Deletes by ID without checking first.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_canvas_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasInScript", "<script language='javascript'>alert('Canvas Import Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the fiveLab_export row if missing, disabled with WriteHour 20. The grid row with code
    /// 5Lab wires it.
    /// </summary>
    protected void lb_add_5_Lab_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of fiveLab_export.
            int enum_Vendor_five_Lab_export = (int)Integrations.enum_Vendor.fiveLab_export;

            // Looks for an existing row with that ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_five_Lab_export.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 20 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_five_Lab_export.ToString() + ",'5 Lab Export',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FiveLabScript", "<script language='javascript'>alert('5 Lab Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FiveLabScript", "<script language='javascript'>alert('5 Lab Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the fiveLab_export row without an existence check.
    /// </summary>
    protected void lb_remove_5_Lab_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FiveLabScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_five_Lab_export = (int)Integrations.enum_Vendor.fiveLab_export;

            // The alert below always reports removal.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_five_Lab_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FiveLabScript", "<script language='javascript'>alert('5 Lab Export Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the educlimber row if missing. Its new row gets WriteHour 19, an hour earlier than the
    /// common 20.
    /// </summary>
    protected void lb_add_EduClimber_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CanvasScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of educlimber.
            int enum_Vendor_EduClimber = (int)Integrations.enum_Vendor.educlimber;

            // Checks for an existing row.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_EduClimber.ToString() + ";");
            // Insert only when none exists.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 19.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_EduClimber.ToString() + ",'EduClimber Export',0,19,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EduClimberScript", "<script language='javascript'>alert('EduClimber Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EduClimberScript", "<script language='javascript'>alert('EduClimber Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the educlimber row by ID, with no existence check.
    /// </summary>
    protected void lb_remove_EduClimber_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EduClimberScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_EduClimber = (int)Integrations.enum_Vendor.educlimber;

            // Deletes, then always shows the removal alert.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_EduClimber.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EduClimberScript", "<script language='javascript'>alert('EduClimber Export Integration has been removed.'); </script>", false);
        }
    }


    /// <summary>
    /// Adds the schoolpay_import row if missing, disabled with WriteHour 19.
    /// </summary>
    protected void lb_add_SchoolPay_Import_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolPayScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of schoolpay_import.
            int enum_Vendor_SchoolPay_import = (int)Integrations.enum_Vendor.schoolpay_import;

            // Existence check by ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_SchoolPay_import.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 19 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_SchoolPay_import.ToString() + ",'SchoolPay Import',0,19,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolPayScript", "<script language='javascript'>alert('SchoolPay Import Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolPayScript", "<script language='javascript'>alert('SchoolPay Import Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the schoolpay_import row without checking first.
    /// </summary>
    protected void lb_remove_SchoolPay_Import_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolPayScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_SchoolPay_import = (int)Integrations.enum_Vendor.schoolpay_import;

            // Deletes by ID; the alert follows regardless of outcome.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_SchoolPay_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolPayScript", "<script language='javascript'>alert('SchoolPay Import Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the intouch_export row if missing, disabled with WriteHour 17.
    /// </summary>
    protected void lb_add_InTouch_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InTouchScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of intouch_export.
            int enum_Vendor_InTouch_export = (int)Integrations.enum_Vendor.intouch_export;

            // Looks for an existing row.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_InTouch_export.ToString() + ";");
            // Insert only when the count is zero.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 17.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_InTouch_export.ToString() + ",'InTouch Export',0,17,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InTouchScript", "<script language='javascript'>alert('InTouch Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InTouchScript", "<script language='javascript'>alert('InTouch Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the intouch_export row with no existence check.
    /// </summary>
    protected void lb_remove_InTouch_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InTouchScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_InTouch_export = (int)Integrations.enum_Vendor.intouch_export;

            // Always followed by the removal alert.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_InTouch_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InTouchScript", "<script language='javascript'>alert('InTouch Export Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the microsoftSDS_export row if missing, disabled with WriteHour 17.
    /// </summary>
    protected void lb_add_MicrosoftSDS_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MicrosoftSDSScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of microsoftSDS_export.
            int enum_Vendor_microsoftSDS_export = (int)Integrations.enum_Vendor.microsoftSDS_export;

            // Existence check by ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_microsoftSDS_export.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 17 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_microsoftSDS_export.ToString() + ",'MS School Data Sync Export',0,17,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MicrosoftSDSScript", "<script language='javascript'>alert('MS School Data Sync Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MicrosoftSDSScript", "<script language='javascript'>alert('MS School Data Sync Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the microsoftSDS_export row by ID without checking first.
    /// </summary>
    protected void lb_remove_MicrosoftSDS_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MicrosoftSDSScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_microsoftSDS_export = (int)Integrations.enum_Vendor.microsoftSDS_export;

            // The removal alert is shown whether or not a row matched.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_microsoftSDS_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MicrosoftSDSScript", "<script language='javascript'>alert('MS School Data Sync Export Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the open_lms_export row if missing, disabled with WriteHour 18.
    /// </summary>
    protected void lb_add_OpenLMS_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMSScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of open_lms_export, separate from open_lms_import.
            int enum_Vendor_OpenLMS_export = (int)Integrations.enum_Vendor.open_lms_export;

            // Checks this ID only.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_OpenLMS_export.ToString() + ";");
            // Insert when no row is found.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 18.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_OpenLMS_export.ToString() + ",'OpenLMS',0,18,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMSScript", "<script language='javascript'>alert('OpenLMS Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMSScript", "<script language='javascript'>alert('OpenLMS Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the open_lms_export row and always reports removal.
    /// </summary>
    protected void lb_remove_OpenLMS_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMSScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_OpenLMS_export = (int)Integrations.enum_Vendor.open_lms_export;

            // The import row is not affected because only this ID is matched.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_OpenLMS_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMSScript", "<script language='javascript'>alert('OpenLMS Export Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the open_lms_import row if missing, disabled with WriteHour 18. The grid row with code
    /// OLMSI wires it.
    /// </summary>
    protected void lb_add_OpenLMS_in_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMS_In_Script", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of open_lms_import.
            int enum_Vendor_OpenLMS_import = (int)Integrations.enum_Vendor.open_lms_import;

            // Existence check for the import ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_OpenLMS_import.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 18 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_OpenLMS_import.ToString() + ",'OpenLMS In',0,18,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMS_In_Script", "<script language='javascript'>alert('OpenLMS Import Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMS_In_Script", "<script language='javascript'>alert('OpenLMS Import Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the open_lms_import row without checking first.
    /// </summary>
    protected void lb_remove_OpenLMS_in_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMS_In_Script", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_OpenLMS_import = (int)Integrations.enum_Vendor.open_lms_import;

            // Deletes by ID, then always shows the alert.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_OpenLMS_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMS_In_Script", "<script language='javascript'>alert('OpenLMS Import Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the panorama_import row if missing, disabled with WriteHour 18. The grid row with code
    /// Pan wires it.
    /// </summary>
    protected void lb_add_Panorama_in_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMS_In_Script", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of panorama_import.
            int enum_Vendor_Panorama_import = (int)Integrations.enum_Vendor.panorama_import;

            // Looks for an existing row.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_Panorama_import.ToString() + ";");
            // Insert only when none was found.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 18.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_Panorama_import.ToString() + ",'Panorama',0,18,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Panorama_In_Script", "<script language='javascript'>alert('Panorama Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Panorama_In_Script", "<script language='javascript'>alert('Panorama Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the panorama_import row without an existence check.
    /// </summary>
    protected void lb_remove_Panorama_in_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMS_In_Script", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_Panorama_import = (int)Integrations.enum_Vendor.panorama_import;

            // The removal alert follows unconditionally.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_Panorama_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OpenLMS_In_Script", "<script language='javascript'>alert('Panorama Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the renLearn_STAR_Export row if missing, disabled with WriteHour 16.
    /// </summary>
    protected void lb_add_RenLearn_STAR_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "RenLearn_STARScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of renLearn_STAR_Export.
            int enum_Vendor_RenLearn_STAR_export = (int)Integrations.enum_Vendor.renLearn_STAR_Export;

            // Existence check by ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_RenLearn_STAR_export.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 16 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_RenLearn_STAR_export.ToString() + ",'Renaissance Learning STAR',0,16,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "RenLearn_STARScript", "<script language='javascript'>alert('Renaissance Learning STAR Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "RenLearn_STARScript", "<script language='javascript'>alert('Renaissance Learning STAR Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the renLearn_STAR_Export row by ID without checking first.
    /// </summary>
    protected void lb_remove_RenLearn_STAR_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "RenLearn_STARScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_RenLearn_STAR_export = (int)Integrations.enum_Vendor.renLearn_STAR_Export;

            // Always reports removal afterwards.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_RenLearn_STAR_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "RenLearn_STARScript", "<script language='javascript'>alert('Renaissance Learning STAR Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the row for the enum member Eleyo_get_tardies if missing, disabled with WriteHour 16.
    /// </summary>
    protected void lb_add_Eleyo_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EleyoScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of Eleyo_get_tardies.
            int enum_Vendor_Eleyo_export = (int)Integrations.enum_Vendor.Eleyo_get_tardies;

            // Looks for an existing row with that ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_Eleyo_export.ToString() + ";");
            // Insert only when the count is zero.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 16.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_Eleyo_export.ToString() + ",'Eleyo',0,16,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EleyoScript", "<script language='javascript'>alert('Eleyo Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EleyoScript", "<script language='javascript'>alert('Eleyo Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the Eleyo_get_tardies row with no existence check.
    /// </summary>
    protected void lb_remove_Eleyo_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EleyoScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_Eleyo_export = (int)Integrations.enum_Vendor.Eleyo_get_tardies;

            // The alert below is shown regardless of how many rows were deleted.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_Eleyo_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EleyoScript", "<script language='javascript'>alert('Eleyo Integration has been removed.'); </script>", false);
        }
    }
    
    /// <summary>
    /// Adds the SchoolLink row if missing, disabled with WriteHour 16.
    /// </summary>
    protected void lb_add_School_Link_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolLinkScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of SchoolLink.
            int enum_Vendor_SchoolLink_export = (int)Integrations.enum_Vendor.SchoolLink;

            // Existence check by ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_SchoolLink_export.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 16 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_SchoolLink_export.ToString() + ",'School Link',0,16,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolLinkScript", "<script language='javascript'>alert('School Link Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolLinkScript", "<script language='javascript'>alert('School Link Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the SchoolLink row without checking first.
    /// </summary>
    protected void lb_remove_School_Link_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolLinkScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_SchoolLink_export = (int)Integrations.enum_Vendor.SchoolLink;

            // Deletes by ID, then always alerts.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_SchoolLink_export.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SchoolLinkScript", "<script language='javascript'>alert('School Link Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the direct_admissions_mn row, but only for an MN license. The state is taken from the
    /// first entry that GetNuggetSpecs returns for the session year, not from the current building.
    /// For other states nothing is written and the user gets an MN-only alert. A new row is
    /// disabled with WriteHour 12.
    /// </summary>
    protected void lb_add_Direct_Admissions_MN_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAMScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Receives the count from GetNuggetSpecs. Only index 0 of the array is used below.
            Int16 nuggets;
            // Throws if currentSQLYear is missing from session.
            string cSchoolSpecsYear = (HttpContext.Current.Session["currentSQLYear"]).ToString();
            // Fetches the building specs for the session year so the state check below can read
            // them.
            Lic_Specs_thread_safe.SchoolSpecsData[] nuggetSpecs = (Lic_Specs.GetNuggetSpecs(cSchoolSpecsYear, out nuggets));
            // Index 0 is assumed to exist; an empty array would throw here.
            string state = nuggetSpecs[0].lic_State;
            // Exact, case-sensitive match with the code "MN".
            if (state == "MN")
            {
                // Same year-specific Integrations table as the other handlers.
                string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

                // The numeric ID of direct_admissions_mn.
                int enum_Vendor_dam = (int)Integrations.enum_Vendor.direct_admissions_mn;

                // Checks for an existing row before inserting.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_dam.ToString() + ";");
                // Insert only when no row exists.
                if (dt.Rows.Count == 0)
                {
                    // A disabled row with WriteHour 12, the earliest hour used on this page.
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                        "VALUES (" + enum_Vendor_dam.ToString() + ",'Direct Admissions MN',0,12,0,0,'None');");
                    // JS alert
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAMScript", "<script language='javascript'>alert('DAM Integration has been added.'); </script>", false);
                }
                else
                {
                    // JS alert
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAMScript", "<script language='javascript'>alert('DAM Integration was already added.'); </script>", false);
                }
            } else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAMScript", "<script language='javascript'>alert('DAM Integration is MN only.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the direct_admissions_mn row. Unlike the add handler, it does not check the license
    /// state.
    /// </summary>
    protected void lb_remove_Direct_Admissions_MN_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAMScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_dam = (int)Integrations.enum_Vendor.direct_admissions_mn;

            // Deletes by ID without an existence check; the alert below always reports removal.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_dam.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusOutScript", "<script language='javascript'>alert('DAM Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the direct_admissions_wi row, but only when the first entry from GetNuggetSpecs has
    /// state "WI". Otherwise it gives a WI-only alert. A new row is disabled with WriteHour 12.
    /// </summary>
    protected void lb_add_Direct_Admissions_WI_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAWScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Out count from GetNuggetSpecs; the state comes from index 0 below.
            Int16 nuggets;
            // Requires currentSQLYear in session.
            string cSchoolSpecsYear = (HttpContext.Current.Session["currentSQLYear"]).ToString();
            // Loads building specs for the session year.
            Lic_Specs_thread_safe.SchoolSpecsData[] nuggetSpecs = (Lic_Specs.GetNuggetSpecs(cSchoolSpecsYear, out nuggets));
            // Assumes at least one entry was returned.
            string state = nuggetSpecs[0].lic_State;
            // Exact, case-sensitive match with "WI".
            if (state == "WI")
            {
                // Same table lookup.
                string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

                // The numeric ID of direct_admissions_wi.
                int enum_Vendor_daw = (int)Integrations.enum_Vendor.direct_admissions_wi;

                // Existence check by ID.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_daw.ToString() + ";");
                // Zero rows leads to the insert.
                if (dt.Rows.Count == 0)
                {
                    // A disabled row with WriteHour 12 and WriteMinute 0.
                    DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                        "VALUES (" + enum_Vendor_daw.ToString() + ",'Direct Admit WI',0,12,0,0,'None');");
                    // JS alert
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAWScript", "<script language='javascript'>alert('DAW Integration has been added.'); </script>", false);
                }
                else
                {
                    // JS alert
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAWScript", "<script language='javascript'>alert('DAW Integration was already added.'); </script>", false);
                }
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAWScript", "<script language='javascript'>alert('DAW Integration is WI only.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the direct_admissions_wi row without checking the state or whether the row exists.
    /// </summary>
    protected void lb_remove_Direct_Admissions_WI_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAWScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_daw = (int)Integrations.enum_Vendor.direct_admissions_wi;

            // Always followed by the removal alert.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_daw.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DAWScript", "<script language='javascript'>alert('DAW Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the otus_out row if missing, disabled with WriteHour 16. The GetNuggetSpecs call's
    /// result is not read, so this handler applies no state rule.
    /// </summary>
    protected void lb_add_Otus_Export_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusOutScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Receives the count from the GetNuggetSpecs call below.
            Int16 nuggets;
            // Throws if currentSQLYear is absent from session.
            string cSchoolSpecsYear = (HttpContext.Current.Session["currentSQLYear"]).ToString();
            Lic_Specs.GetNuggetSpecs(cSchoolSpecsYear, out nuggets);

            // Same year-specific Integrations table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of otus_out.
            int enum_Vendor_OtusOut = (int)Integrations.enum_Vendor.otus_out;

            // Looks for an existing row.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_OtusOut.ToString() + ";");
            // Insert when none was found.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 16.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_OtusOut.ToString() + ",'Otus Export',0,16,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusOutScript", "<script language='javascript'>alert('Otus Export Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusOutScript", "<script language='javascript'>alert('Otus Export Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the otus_out row by ID without checking first.
    /// </summary>
    protected void lb_remove_Otus_Export_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusOutScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Same enum member as the add handler.
            int enum_Vendor_OtusOut = (int)Integrations.enum_Vendor.otus_out;

            // Deletes, then always alerts.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_OtusOut.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusOutScript", "<script language='javascript'>alert('Otus Export Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the otus_import row if missing, disabled with WriteHour 17. The local variable's name
    /// mentions output, but it holds the import ID.
    /// </summary>
    protected void lb_add_Otus_Import_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusInScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Receives the count from GetNuggetSpecs; like the export handler, nothing reads it
            // afterwards.
            Int16 nuggets;
            // Requires currentSQLYear in session.
            string cSchoolSpecsYear = (HttpContext.Current.Session["currentSQLYear"]).ToString();
            Lic_Specs.GetNuggetSpecs(cSchoolSpecsYear, out nuggets);

            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The value is Integrations.enum_Vendor.otus_import.
            int enum_Vendor_OtusOut = (int)Integrations.enum_Vendor.otus_import;

            // Existence check for the import ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_OtusOut.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 17 and WriteMinute 0.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_OtusOut.ToString() + ",'Otus Import',0,17,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusInScript", "<script language='javascript'>alert('Otus Import Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusInScript", "<script language='javascript'>alert('Otus Import Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Deletes the otus_import row without an existence check.
    /// </summary>
    protected void lb_remove_Otus_Import_Click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusInScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // Holds the otus_import ID, the same one the add handler inserted.
            int enum_Vendor_OtusOut = (int)Integrations.enum_Vendor.otus_import;

            // The removal alert always follows.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_OtusOut.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "OtusOutScript", "<script language='javascript'>alert('Otus Import Integration has been removed.'); </script>", false);
        }
    }

    #region Load Choices and Row Binding

    /// <summary>
    /// Builds the one-row table for gv_start_year from the current building's license state. IA, NE
    /// and WI get an enrollment-history row, and MN gets a MARSS row. Any other state leaves the
    /// table empty, so the grid shows no rows. The third column carries the code that
    /// gv_start_year_RowDataBound switches on.
    /// </summary>
    protected void LoadStartYearChoices()
    {
        // The table lives only for this request; Page_Load rebuilds it on every request.
        DataTable dt = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.ColumnName = "Name";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "Action";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "MadeUpValue";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        // Read from session but not used in this method's rows.
        int startYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The state comes from the current building's license, the same source
        // lb_enrollment_history_setup_Click uses later.
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // The codes "IA", "MN", "NE" and "WI" must match the cases in gv_start_year_RowDataBound,
        // or the row's button gets no handler.
        if (state == "IA") {
            dt.Rows.Add("Enrollment History Setup", "IA Enrollment History Setup", "IA");
        } else if (state == "MN") {
            dt.Rows.Add("MARSS Setup", "MARSS Setup", "MN");
        } else if (state == "NE") {
            dt.Rows.Add("Enrollment History Setup", "NE Enrollment History Setup", "NE");
        } else if (state == "WI") {
            dt.Rows.Add("Enrollment History Setup", "WI Enrollment History Setup", "WI");
        }

        // Marks the added rows as unchanged before binding.
        dt.AcceptChanges();
        // Binding fires RowDataBound for each data row.
        gv_start_year.DataSource = dt;
        gv_start_year.DataBind();
    }

    /// <summary>
    /// Builds the fixed list of utility-page links for gv_next_year. Each row's third column is a
    /// short code that gv_next_year_RowDataBound maps to a page URL. Only the Moveup row's text
    /// depends on the year.
    /// </summary>
    protected void LoadNextYearChoices()
    {
        DataTable dt = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.ColumnName = "Name";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "Action";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "MadeUpValue";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        // Throws if schoolSpecsYear is missing? No: Convert.ToInt16 gives 0 for a missing value,
        // so the text would read years 1 and 2.
        int startYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // For example, a startYear of 2023 gives "Create 2024-2025 Tables".
        string makeNextYear = "Create " + (startYear + 1).ToString() + "-" + (startYear + 2).ToString() + " Tables";

        // Codes MU, ILYD, N, NBT, MT, IFTF and GCH each have a case in gv_next_year_RowDataBound.
        dt.Rows.Add("Moveup", makeNextYear, "MU");
        dt.Rows.Add("Import Last Year's Data", "Whole Grade Share", "ILYD");
        dt.Rows.Add("Nugget", "Edit Nugget", "N");
        dt.Rows.Add("New Building Tables", "Make New Building Tables", "NBT");
        dt.Rows.Add("Manage Tables", "Manage/Shrink Tables", "MT");
        dt.Rows.Add("Import From Text File", "Import From Text File", "IFTF");
        dt.Rows.Add("Google Classroom Helper", "Helper Page", "GCH");

        dt.AcceptChanges();
        gv_next_year.DataSource = dt;
        // Bound only on the first request, from Page_Load.
        gv_next_year.DataBind();
    }

    /// <summary>
    /// Builds the integration list. Every row has an "Add" and a "Remove" action and a code in
    /// MadeUpValue. Each of the 26 codes here has a matching case in gv_integrations_RowDataBound
    /// that wires the two buttons. A new row needs both a line here and a case there.
    /// </summary>
    protected void LoadIntegrationChoices()
    {
        // Text for the first button on every row.
        string moveupLabel = "Add";
        // Text for the second button on every row.
        string moveupLabel2 = "Remove";
        DataTable dt = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.ColumnName = "Name";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "Action";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        // Second action column, holding the remove label.
        dc.ColumnName = "Action2";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "MadeUpValue";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        // Rows are added in the order the grid shows them.
        dt.Rows.Add("5Lab Export", moveupLabel, moveupLabel2, "5Lab");
        dt.Rows.Add("Apptegy Export", moveupLabel, moveupLabel2, "AE");
        dt.Rows.Add("Bus Import", moveupLabel, moveupLabel2, "TCUBI");
        dt.Rows.Add("Canvas Export", moveupLabel, moveupLabel2, "CAE");
        dt.Rows.Add("Canvas Import", moveupLabel, moveupLabel2, "CAI");
        dt.Rows.Add("Clever Export", moveupLabel, moveupLabel2, "CLE");
        dt.Rows.Add("Direct Admissions MN", moveupLabel, moveupLabel2, "DAM");
        dt.Rows.Add("Direct Admit WI", moveupLabel, moveupLabel2, "DAW");
        dt.Rows.Add("EduClimber Export", moveupLabel, moveupLabel2, "EduC");
        dt.Rows.Add("Eleyo", moveupLabel, moveupLabel2, "Eleyo");
        dt.Rows.Add("Google Classroom Integration", moveupLabel, moveupLabel2, "GCI");
        dt.Rows.Add("InTouch Export", moveupLabel, moveupLabel2, "InTou");
        dt.Rows.Add("Microsoft School Data Sync Export", moveupLabel, moveupLabel2, "MSSDS");
        // Only one OneRoster row exists; its handlers manage up to six vendor IDs behind it.
        dt.Rows.Add("OneRoster Export", moveupLabel, moveupLabel2, "ORE1");
        dt.Rows.Add("OpenLMS", moveupLabel, moveupLabel2, "OLMS");
        dt.Rows.Add("OpenLMS In", moveupLabel, moveupLabel2, "OLMSI");
        dt.Rows.Add("Otus Out", moveupLabel, moveupLabel2, "OE");
        dt.Rows.Add("Otus In", moveupLabel, moveupLabel2, "OI");
        dt.Rows.Add("Panorama", moveupLabel, moveupLabel2, "Pan");
        dt.Rows.Add("RenLearn_STAR", moveupLabel, moveupLabel2, "RenLS");
        dt.Rows.Add("rSchoolToday Import", moveupLabel, moveupLabel2, "rSTI");
        dt.Rows.Add("School Link", moveupLabel, moveupLabel2, "SL");
        dt.Rows.Add("Schoology Export", moveupLabel, moveupLabel2, "SCE");
        dt.Rows.Add("Schoology Import", moveupLabel, moveupLabel2, "SCI");
        dt.Rows.Add("SchoolPay Import", moveupLabel, moveupLabel2, "SPayI");
        dt.Rows.Add("Tableau Export", moveupLabel, moveupLabel2, "TE");
        // Marks the rows unchanged before binding.
        dt.AcceptChanges();
        gv_integrations.DataSource = dt;
        // Binding raises gv_integrations_RowDataBound for each row, which attaches the handlers.
        gv_integrations.DataBind();
    }

    /// <summary>
    /// Builds the two-row table for gv_sped_forms. The codes SFISI and SFI504 select the handler
    /// pairs in gv_sped_forms_RowDataBound.
    /// </summary>
    protected void LoadSpedFormChoices()
    {
        string moveupLabel = "Add";
        string moveupLabel2 = "Remove";
        DataTable dt = new DataTable();
        DataColumn dc;
        dc = new DataColumn();
        dc.ColumnName = "Name";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "Action";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "Action2";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        dc = new DataColumn();
        dc.ColumnName = "MadeUpValue";
        dc.DataType = Type.GetType("System.String");
        dt.Columns.Add(dc);

        // The IEP summary row maps to lb_add_spedform_IEP_summary_import_click and
        // lb_remove_spedform_IEP_summary_import_click.
        dt.Rows.Add("SpEd Forms IEP Summary PDF Import", moveupLabel, moveupLabel2, "SFISI");
        // The 504 row maps to the two private handlers at the end of this class.
        dt.Rows.Add("SpEd Forms 504 Plan PDF Import", moveupLabel, moveupLabel2, "SFI504");
        dt.AcceptChanges();
        gv_sped_forms.DataSource = dt;
        // Rebound on every request, like the integrations grid, so its code-attached handlers
        // survive postbacks.
        gv_sped_forms.DataBind();
    }

    /// <summary>
    /// Attaches the server handler and a client dialog call to each start-year row's button, based
    /// on the state code in hdn_value.
    /// </summary>
    protected void gv_start_year_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have no hdn_value or lb_action controls, so only data rows are
        // handled.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The hidden field holds the row's code, the same strings LoadStartYearChoices puts in
            // MadeUpValue.
            HiddenField hdn_value = (HiddenField)e.Row.FindControl("hdn_value");
            LinkButton lbAction = (LinkButton)e.Row.FindControl("lb_action");

            // A code with no case leaves the button without a handler or client script.
            string key = hdn_value.Value;
            switch (key)
            {
                // MN runs MARSS setup; the other three share lb_enrollment_history_setup_Click,
                // which picks the state again from the license.
                case "MN":
                    lbAction.Click += new EventHandler(this.lb_marss_setup_Click);
                    // Opens the progress dialog in the browser before the postback, so the polling
                    // UI is up while the server starts the worker.
                    lbAction.OnClientClick = "Progress_dialog.dialog('open');";
                    break;
                case "IA":
                    // IA runs the shared enrollment-history handler.
                    lbAction.Click += new EventHandler(this.lb_enrollment_history_setup_Click);
                    // Same client dialog call as the MN row.
                    lbAction.OnClientClick = "Progress_dialog.dialog('open');";
                    break;
                case "NE":
                    // NE uses the same shared handler.
                    lbAction.Click += new EventHandler(this.lb_enrollment_history_setup_Click);
                    lbAction.OnClientClick = "Progress_dialog.dialog('open');";
                    break;
                case "WI":
                    // WI uses the same shared handler.
                    lbAction.Click += new EventHandler(this.lb_enrollment_history_setup_Click);
                    lbAction.OnClientClick = "Progress_dialog.dialog('open');";
                    break;
            }
        }
    }

    /// <summary>
    /// Chooses the state-specific setup from the current building's license state. A state other
    /// than IA, NE or WI does nothing.
    /// </summary>
    protected void lb_enrollment_history_setup_Click(object sender, EventArgs e)
    {
        // Re-reads the state rather than trusting the clicked row, so the license decides which
        // setup runs.
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        if (state == "IA")
            IowaEnrollmentHistorySetup();
        else if (state == "NE")
            NebraskaEnrollmentHistorySetup();
        else if (state == "WI")
            WisconsinEnrollmentHistorySetup();
    }

    /// <summary>
    /// MN row handler; it just starts the MARSS setup worker.
    /// </summary>
    protected void lb_marss_setup_Click(object sender, EventArgs e)
    {
        MarssSetup();
    }



    /// <summary>
    /// Writes the course-data bypass marker for the selected building, then shows "Bypass
    /// complete." and refreshes the labels. With the blank item selected, it only asks for a
    /// building. The labels are refreshed either way.
    /// </summary>
    protected void lb_bypass_import_course_data_Click(object sender, EventArgs e)
    {
        // The blank first item has value "", so this rejects the no-building case.
        if (ddl_bypass_building.SelectedValue != "")
        {
            // Passes the bare building number; ImportCourseDataBypass pads it to three digits.
            ImportCourseDataBypass(ddl_bypass_building.SelectedValue);

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportCourseDataBuildingScript", "<script language='javascript'>alert('Bypass complete.'); </script>", false);
        }
        else
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportCourseDataBuildingScript", "<script language='javascript'>alert('Please select a building.'); </script>", false);

        }

        // Runs on both branches so the labels always reflect what is stored.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Writes the lunch-status marker if it is empty, then alerts and refreshes. The completion
    /// alert uses its own script key, so it is shown even when ImportLunchStatusBypass has already
    /// queued its "already run" alert.
    /// </summary>
    protected void lb_bypass_import_lunch_status_Click(object sender, EventArgs e)
    {
        // Does nothing to storage if the marker already exists.
        ImportLunchStatusBypass();

        // JS alert
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportLunchDataBypassScript", "<script language='javascript'>alert('Bypass complete.'); </script>", false);

        // The label then shows the stored date.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Same flow for the lunch account balances marker.
    /// </summary>
    protected void lb_bypass_import_lunch_account_balances_Click(object sender, EventArgs e)
    {
        // Writes only if the marker is empty.
        ImportLunchAccountBalancesBypass();

        // JS alert
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportLunchDataBypassScript", "<script language='javascript'>alert('Bypass complete.'); </script>", false);

        // Refreshes lbl_bypass_import_lunch_account_balances_value among the others.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Same flow for the fee account balances marker.
    /// </summary>
    protected void lb_bypass_import_fee_account_balances_Click(object sender, EventArgs e)
    {
        // Writes import_fee_account_balances only if it is empty.
        ImportFeeAccountBalancesBypass();

        // JS alert
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportLunchDataBypassScript", "<script language='javascript'>alert('Bypass complete.'); </script>", false);


        // Refreshes the labels after the write.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Same flow for the enrollment history marker.
    /// </summary>
    protected void lb_bypass_import_enrollment_history_Click(object sender, EventArgs e)
    {
        // Skips the write if the marker already holds a value.
        ImportEnrollmentHistoryBypass();

        // JS alert
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportEnrollmentHistoryBypassScript", "<script language='javascript'>alert('Bypass complete.'); </script>", false);


        // Label refresh after the possible write.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Same flow for the current building's MARSS marker.
    /// </summary>
    protected void lb_bypass_marss_status_from_last_eoy_Click(object sender, EventArgs e)
    {
        // The building comes from the license, not from the dropdown.
        MARSS_UpdateStatusFromLastEOYBypass();

        // JS alert
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MARSS_UpdateStatusFromLastEOYBypassScript", "<script language='javascript'>alert('Bypass complete.'); </script>", false);


        // Refreshes the labels, including the MARSS one with its building suffix.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Records the after-Oct-15 allowance, then alerts and refreshes. The allowance is only saved
    /// while the enrollment history marker is empty.
    /// </summary>
    protected void lb_allow_import_enrollment_history_oct15_limit_Click(object sender, EventArgs e)
    {
        // May instead queue an "already run" alert under a different key.
        AllowImportEnrollmentHistoryAfterOct15();

        // JS alert
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "AllowImportEnrollmentHistoryScript", "<script language='javascript'>alert('Bypass complete.'); </script>", false);


        // Shows the allowance date if one was saved.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Empties the year's enrollment history table, resets the import marker, then alerts and
    /// refreshes.
    /// </summary>
    protected void lb_clear_out_enrollment_history_current_year_Click(object sender, EventArgs e)
    {
        // Runs synchronously on the request thread.
        ClearOutEnrollmentHistoryForCurrentYear();

        // JS alert
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ClearOutEnrollmentHistoryForCurrentYearScript", "<script language='javascript'>alert('Clear complete.'); </script>", false);


        // The enrollment history label then shows ": " because the marker is now empty.
        LoadImportProcessLimiterBypassValues();
    }

    /// <summary>
    /// Starts the IA enrollment load on a background worker. It gathers license values, stores the
    /// worker in session before starting it so GetProgress can find it, then tells the page to poll
    /// and resets the progress bar.
    /// </summary>
    protected void IowaEnrollmentHistorySetup()
    {
        // create thread to run setup with a progress bar using updatepanel and hdn_check_progress to indicate to javascript whether still running or not
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        // Created here and passed to the worker, which keeps using it after this request has
        // finished.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Convert.ToInt16 gives 0 if schoolSpecsYear is missing from session.
        int startYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int cClientNum = Lic_Specs.GetClientNumAsLong();
        string cBldgNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // For example, a district type of "3" becomes "03".
        string DistType = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        // Throws if lic_DistNum is not numeric.
        int DistNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_DistNum);

        // Each start creates a new worker that replaces any earlier one in session.
        BackgroundWorker_DoubleProgress backgroundWorker_DoubleProgress = new BackgroundWorker_DoubleProgress();

        // The handler is static and gets everything it needs from the argument array, not from
        // this page instance.
        backgroundWorker_DoubleProgress.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(this.worker_Run_LoadEnrollmentRecord_IA);

        // Stored before RunWorker so a poll right after the start finds this worker and not an
        // older one.
        Session["PrepareStartYearWorkerThread"] = backgroundWorker_DoubleProgress;

        // Argument order must match the index reads in worker_Run_LoadEnrollmentRecord_IA:
        // connection, client number, building number, district type, district number, start year,
        // user name.
        backgroundWorker_DoubleProgress.RunWorker(new object[] { myConnection, cClientNum, cBldgNum, DistType, DistNum, startYear, cUserName });

        // "1" tells the client side to keep polling GetProgress.
        hdn_check_progress.Value = "1";
        // The bar runs from 0 to 100, the same scale the worker's progress uses.
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        // Sends the hidden field and progress bar back on the partial postback.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Starts the NE enrollment load on a background worker, using the same session storage and
    /// progress reset as the IA setup. It passes fewer values.
    /// </summary>
    protected void NebraskaEnrollmentHistorySetup()
    {
        // create thread to run setup with a progress bar using updatepanel and hdn_check_progress to indicate to javascript whether still running or not
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Passed to the worker and used after this request ends.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Convert.ToInt16 gives 0 if schoolSpecsYear is missing.
        int startYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // A new worker replaces any earlier one under the same session key.
        BackgroundWorker_DoubleProgress backgroundWorker_DoubleProgress = new BackgroundWorker_DoubleProgress();

        // The static NE handler reads its inputs from the argument array.
        backgroundWorker_DoubleProgress.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(this.worker_Run_LoadEnrollmentRecord_NE);

        // Stored before the start so GetProgress sees this worker.
        Session["PrepareStartYearWorkerThread"] = backgroundWorker_DoubleProgress;

        // Argument order: connection, start year, license state, the RalvoBex real-time flag and
        // user name. The worker stores the state value in its cBldgNum variable.
        backgroundWorker_DoubleProgress.RunWorker(new object[] { myConnection, startYear, Lic_Specs.CurrentBuildingSpecs().lic_State, Lic_Specs.IsRalvoBexRealTimeEnabledClient(), cUserName });

        // Tells the client to begin polling.
        hdn_check_progress.Value = "1";
        // Same 0–100 scale as the worker's progress.
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        // Pushes the polling flag and reset bar to the browser.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Starts the WI enrollment load. It is the same as the NE setup except for the worker method.
    /// </summary>
    protected void WisconsinEnrollmentHistorySetup()
    {
        // create thread to run setup with a progress bar using updatepanel and hdn_check_progress to indicate to javascript whether still running or not
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Handed to the worker thread.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Convert.ToInt16 gives 0 if schoolSpecsYear is missing.
        int startYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // A new worker replaces any earlier one in session.
        BackgroundWorker_DoubleProgress backgroundWorker_DoubleProgress = new BackgroundWorker_DoubleProgress();

        // The WI handler, which calls Student.LoadEnrollmentRecord_WI per student.
        backgroundWorker_DoubleProgress.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(this.worker_Run_LoadEnrollmentRecord_WI);

        // Stored before RunWorker so polling finds it immediately.
        Session["PrepareStartYearWorkerThread"] = backgroundWorker_DoubleProgress;

        // Same five-argument order as the NE setup; index 2 carries the license state.
        backgroundWorker_DoubleProgress.RunWorker(new object[] { myConnection, startYear, Lic_Specs.CurrentBuildingSpecs().lic_State, Lic_Specs.IsRalvoBexRealTimeEnabledClient(), cUserName});

        // Starts client polling.
        hdn_check_progress.Value = "1";
        // The bar uses a 0–100 scale.
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        // Redraws the panel holding the bar and hidden field.
        update_panel_buildings.Update();
    }


    /// <summary>
    /// Saves the course-data marker for one building and next year if none exists. Otherwise it
    /// queues an "already run" alert. The key is the building number padded to three digits plus
    /// the suffix, the same form the status label reads.
    /// </summary>
    protected void ImportCourseDataBypass(string building)
    {
        // Requires currUserObject in session.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Used for both the read and the possible write.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // For example, 2023 gives 2024, the same year value the labels read.
        int intNextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string forgotten;
        // A null or empty marker means not yet done for this building. For example, building "12"
        // is checked under "012import_course_data_from_prior_year".
        if (string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, building.PadLeft(3,'0') + "import_course_data_from_prior_year", "", myConnection, out forgotten)))
        {
            // create a sql pref record
            string date_value = string.Format("{0:d}", DateTime.Now);
            // Stored as the timestamp argument; the short date above is the value itself.
            string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            // Written under the same padded key that was just checked.
            Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, building.PadLeft(3, '0') + "import_course_data_from_prior_year", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);
        }
        else
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportCourseDataBypassScript", "<script language='javascript'>alert('Import Course Data was already run this year and building.'); </script>", false);
        }

        // Redraws the panel so any alert and label change reach the browser.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Saves the lunch-status marker for next year if none exists. Otherwise it alerts that it was
    /// already run.
    /// </summary>
    protected void ImportLunchStatusBypass()
    {
        // Requires currUserObject in session.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Used for both the check and the write.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Next-year value, matching the label reader.
        int intNextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string forgotten;
        // Only an empty or missing value counts as not yet done.
        if (string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_lunch_status_prior_year", "", myConnection, out forgotten)))
        {
            // create a sql pref record
            string date_value = string.Format("{0:d}", DateTime.Now);
            // MySQL-format timestamp of the same moment.
            string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            // Written only on this branch, so an existing date is never overwritten from this
            // page.
            Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, "import_lunch_status_prior_year", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);
        }
        else
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportLunchBypassScript", "<script language='javascript'>alert('Import Lunch Status was already run this year.'); </script>", false);
        }

        // Redraws the panel.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Saves the lunch account balances marker for next year if none exists. Otherwise it alerts.
    /// </summary>
    protected void ImportLunchAccountBalancesBypass()
    {
        // Requires currUserObject in session.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // One connection for the read and the write.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Next-year value, for example 2024 for 2023.
        int intNextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string forgotten;
        // Empty means the bypass can be recorded.
        if (string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_lunch_balances_prior_year", "", myConnection, out forgotten)))
        {
            // create a sql pref record
            string date_value = string.Format("{0:d}", DateTime.Now);
            // Timestamp argument for the save.
            string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            // The value is the short date the label will display.
            Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, "import_lunch_balances_prior_year", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);
        }
        else
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportLunchAccountBypassScript", "<script language='javascript'>alert('Import Lunch Account Balances was already run this year.'); </script>", false);
        }

        // Redraws the panel.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Saves the fee account balances marker for next year if none exists. Otherwise it alerts.
    /// </summary>
    protected void ImportFeeAccountBalancesBypass()
    {
        // Requires currUserObject in session.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Shared by the read and the write.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Next-year value, matching the label reader.
        int intNextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string forgotten;
        // The key has no "prior_year" suffix, unlike the lunch keys; it must match the label's
        // read exactly.
        if (string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_fee_account_balances", "", myConnection, out forgotten)))
        {
            // create a sql pref record
            string date_value = string.Format("{0:d}", DateTime.Now);
            // Timestamp argument for the save.
            string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            // Saves only when no value was found.
            Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, "import_fee_account_balances", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);
        }
        else
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportLunchBypassScript", "<script language='javascript'>alert('Import Fee Account Balances was already run this year.'); </script>", false);
        }

        // Redraws the panel.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Saves the MARSS marker for the current license building and next year if none exists.
    /// Otherwise it alerts. The key is the unpadded building number plus the suffix.
    /// </summary>
    protected void MARSS_UpdateStatusFromLastEOYBypass()
    {
        // Requires currUserObject in session.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Shared by the read and the write.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Next-year value, matching the label reader.
        int intNextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string forgotten;

        // Taken from the license specs, not from ddl_bypass_building.
        string bldg = Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // For example, building "001" is checked under "001marss_update_from_last_eoy".
        if (string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, bldg + "marss_update_from_last_eoy", "", myConnection, out forgotten)))
        {
            // create a sql pref record
            string date_value = string.Format("{0:d}", DateTime.Now);
            // Timestamp argument for the save.
            string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            // Same key as the check above.
            Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, bldg + "marss_update_from_last_eoy", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);
        }
        else
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MARSS_UpdateStatusFromLastEOYScript", "<script language='javascript'>alert('MARSS Import Status from Last EOY was already run this year for this building.'); </script>", false);
        }

        // Redraws the panel.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Deletes every row from the year-specific EnrollmentHistoryV3 table, then writes an empty
    /// string to the import_enrollment_history_prior_year marker. Because the Import and Allow
    /// methods treat an empty marker as not done, this makes both available again. Nothing asks for
    /// confirmation here.
    /// </summary>
    protected void ClearOutEnrollmentHistoryForCurrentYear()
    {
        // NO BACKGROUND THREAD to run setup with a progress bar using updatepanel and hdn_check_progress to indicate to javascript whether still running or not
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Used for the marker write.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Despite the name, this is schoolSpecsYear + 1, the same value the bypass readers use, so
        // the empty marker lands where they look.
        int intCurrentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        // clear out records in current year table
        string tablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");

        // A DELETE with no WHERE clause empties the table that GetAYearTablename resolves.
        DataAccess.RunNonQueryTransaction(" DELETE FROM " + tablename);

        // create a new sql pref entry for last year import
        string date_value = string.Format("{0:d}", DateTime.Now);
        // Passed as the timestamp of the reset.
        string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

        // The value saved is "", not the short date, which clears the marker instead of setting
        // it.
        Common_thread_safe.SaveKeyValueToPreference(intCurrentYear, -1, "import_enrollment_history_prior_year", "", cUserName, getDateTimeInMYSQLFormat, myConnection);


        // Redraws the panel.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Saves the enrollment history marker for next year if it is empty. Otherwise it alerts.
    /// ClearOutEnrollmentHistoryForCurrentYear can empty it again.
    /// </summary>
    protected void ImportEnrollmentHistoryBypass()
    {
        // Requires currUserObject in session.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Shared by the read and the write.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Next-year value, matching the label and the clear-out method.
        int intNextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        string forgotten;
        // An empty string left by the clear-out counts as not done.
        if (string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_enrollment_history_prior_year", "", myConnection, out forgotten)))
        {
            // create a sql pref record
            string date_value = string.Format("{0:d}", DateTime.Now);
            // Timestamp argument for the save.
            string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            // Sets the same key that was checked.
            Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, "import_enrollment_history_prior_year", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);
        }
        else
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportEnrollmentHistoryScript", "<script language='javascript'>alert('Import Enrollment History was already run this year.'); </script>", false);
        }

        // Redraws the panel.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Records the after-Oct-15 allowance for next year, but only while the enrollment history
    /// import marker is empty. It checks one key and writes another. Once the import marker is set,
    /// the allowance can no longer be recorded from here.
    /// </summary>
    protected void AllowImportEnrollmentHistoryAfterOct15()
    {
        // next year
        int intNextYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        // Shared by the read and the write.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // Requires currUserObject in session.
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        string forgotten;
        // The check is on import_enrollment_history_prior_year, not on the allowance key itself.
        if (string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(intNextYear, -1, "import_enrollment_history_prior_year", "", myConnection, out forgotten)))
        {
            // create a sql pref record
            string date_value = string.Format("{0:d}", DateTime.Now);
            // Timestamp argument for the save.
            string getDateTimeInMYSQLFormat = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

            // Writes allow_enrollment_history_import_after_oct15, which the label reads. A
            // repeated click saves again with a new date.
            Common_thread_safe.SaveKeyValueToPreference(intNextYear, -1, "allow_enrollment_history_import_after_oct15", date_value, cUserName, getDateTimeInMYSQLFormat, myConnection);
        }
        else
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ImportEnrollmentHistoryScript", "<script language='javascript'>alert('Import Enrollment History was already run this year.'); </script>", false);
        }

        // Redraws the panel.
        update_panel_buildings.Update();
    }

    /// <summary>
    /// Starts the MARSS setup on a background worker. It derives a four-digit year code, stores the
    /// worker in session before starting it, and tells the page to poll.
    /// </summary>
    protected void MarssSetup()
    {
        // create thread to run setup with a progress bar using updatepanel and hdn_check_progress to indicate to javascript whether still running or not
        string cUserName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        // Handed to the worker thread.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // Convert.ToInt16 gives 0 if schoolSpecsYear is missing.
        int cStartYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Two-digit pairs of startYear and the year after. For example, 2023 gives "2324", and
        // 2099 gives "9900" because 2100 % 100 is 0.
        string marssNumber = String.Format("{0:00}{1:00}", (cStartYear % 100), (cStartYear + 1) % 100);

        // Passed to the worker as an int.
        int cClientNum = Lic_Specs.GetClientNumAsLong();

        // A new worker replaces any earlier one in session.
        BackgroundWorker_DoubleProgress backgroundWorker_DoubleProgress = new BackgroundWorker_DoubleProgress();

        // The static MARSS handler reads its inputs by index.
        backgroundWorker_DoubleProgress.DoWork += new BackgroundWorker_DoubleProgress.DoWorkEventHandler(this.worker_Run_Marss_Setup);

        // Stored before the start so GetProgress finds it.
        Session["PrepareStartYearWorkerThread"] = backgroundWorker_DoubleProgress;

        // Argument order: connection, client number, year code, start year, user name.
        backgroundWorker_DoubleProgress.RunWorker(new object[] { myConnection, cClientNum, marssNumber, cStartYear, cUserName });

        // Tells the client to start polling.
        hdn_check_progress.Value = "1";
        // The bar uses a 0–100 scale.
        rpb_progress.MaxValue = 100;
        rpb_progress.Value = 0;

        // Redraws the panel with the bar and flag.
        update_panel_buildings.Update();
    }

    #endregion

    #region Thread Processes

    /// <summary>
    /// Worker body for MARSS setup. It unpacks the arguments by position, loads the building specs
    /// for the year code, and hands everything to Student_thread_safe.Marss_Setup, passing progress
    /// by reference so that call can update it. It then forces 100 and "Done.".
    /// </summary>
    private static void worker_Run_Marss_Setup(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // The connection created on the request thread.
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        // Convert.ToInt32 accepts the boxed int from MarssSetup.
        int clientNum = Convert.ToInt32(arguments[1]);
        // The four-digit code such as "2324".
        string yearDigits = (string)arguments[2];
        // The calendar start year, for example 2023.
        int startYear = Convert.ToInt32(arguments[3]);
        // Already cleaned by MarssSetup.
        string cUserName = (string)arguments[4];

        // Starts at 1 so a poll can tell a running job from one that has not moved.
        progress = 1;
        progressmsg = "Updating MARSS enrollment records...";

        // Set by GetNuggetSpecs below.
        Int16 nuggets = 0;
        // The preallocated array is replaced by the call's return value on the next line.
        Lic_Specs_thread_safe.SchoolSpecsData[] nuggetSpecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
        // Uses the four-digit year code as the year argument.
        nuggetSpecs = Lic_Specs_thread_safe.GetNuggetSpecs(yearDigits, out nuggets, myConnection);

        // progress is passed by ref, so Marss_Setup can move it during the run.
        Student_thread_safe.Marss_Setup(12, "", cUserName, clientNum, yearDigits, startYear, myConnection, nuggetSpecs, nuggets, ref progress);

        // Final message once Marss_Setup returns.
        progressmsg = "Done.";
        // Set after the call, whatever value Marss_Setup left.
        progress = 100;
    }

    /// <summary>
    /// Worker body for the IA enrollment load. It lists every student in the year table for
    /// startYear and the year after, ordered by StuRefNum, and calls
    /// Student_thread_safe.LoadEnrollmentRecord_IA once per row with the student's BuildingNumber.
    /// Progress moves with the row index.
    /// </summary>
    private static void worker_Run_LoadEnrollmentRecord_IA(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // The connection created in IowaEnrollmentHistorySetup.
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        // The client number.
        int cClientNum = Convert.ToInt32(arguments[1]);
        // The license building number.
        string cBldgNum = (string)arguments[2];
        // The district type, already padded to two digits.
        string districtType = (string)arguments[3];
        // Numeric district number.
        int districtNumber = Convert.ToInt32(arguments[4]);
        // Calendar start year such as 2023.
        int startYear = Convert.ToInt32(arguments[5]);
        // The user name is cleaned again here, on top of the cleaning in the setup method.
        string cUserName = Common_thread_safe.StringCleaner((string)arguments[6]);

        // compute next year
        string nextYear = String.Format("{0:00}{1:00}", (startYear % 100), (startYear + 1) % 100);

        // Starts at 1 before the student query runs.
        progress = 1;
        progressmsg = "Updating Iowa enrollment records...";

        // go thru all Students in db and call LoadEnrollmentRecord_IA

        // getBuildingNumbersFromStudentsTable
        string studentTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", nextYear);

        // BuildingNumber is read under an alias. Students come in ascending StuRefNum order.
        DataTable studentsWithCorrectBuildingNumberDT = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT StuRefNum , BuildingNumber AS StateReportingBuildingNumber  FROM " + studentTablename + " ORDER BY StuRefNum ASC;", myConnection);

        // An empty table skips the loop, so there is no division by zero, and progress goes
        // straight to 100.
        for (int i = 0; i < studentsWithCorrectBuildingNumberDT.Rows.Count; i++)
        {
            // Integer math. For example, 200 rows at i = 50 gives 25, and the last row gives 99
            // before the final 100.
            progress = 100 * i / studentsWithCorrectBuildingNumberDT.Rows.Count;

            // A DBNull value makes Convert.ToInt64 throw InvalidCastException, which stops the
            // loop.
            Int64 studentRefNum = Convert.ToInt64(studentsWithCorrectBuildingNumberDT.Rows[i]["StuRefNum"]);
            // Building numbers are converted to Int64 and back to text, so leading zeros are
            // dropped, for example "007" becomes "7".
            Int64 buildingNumber = Convert.ToInt64(studentsWithCorrectBuildingNumberDT.Rows[i]["StateReportingBuildingNumber"]);

            // One call per student with the shared connection. The year code and start year are
            // both passed.
            Student_thread_safe.LoadEnrollmentRecord_IA(studentRefNum.ToString(), buildingNumber.ToString(), cUserName, cClientNum, nextYear, startYear, cBldgNum, districtType, districtNumber, myConnection);
        }

        // Set only after every student has been processed.
        progressmsg = "Done.";
        // Final value for the poller.
        progress = 100;
    }

    /// <summary>
    /// Worker body for the WI enrollment load. It lists students from the year table for startYear
    /// and the year after, and calls Student.LoadEnrollmentRecord_WI with each student's
    /// DbBuildingNumber as text. Progress moves per row.
    /// </summary>
    private static void worker_Run_LoadEnrollmentRecord_WI(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // The connection from WisconsinEnrollmentHistorySetup.
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        // Calendar start year.
        int startYear = Convert.ToInt32(arguments[1]);
        // Holds the license state that the setup method passed at this position.
        string cBldgNum = (string)arguments[2];
        // The RalvoBex real-time flag, passed through unchanged.
        bool RalvoBexRealTimeEnabledClient = Convert.ToBoolean(arguments[3]);
        // Cleaned again before use.
        string cUserName = Common_thread_safe.StringCleaner((string)arguments[4]);

        // compute next year
        string nextYear = String.Format("{0:00}{1:00}", (startYear % 100), (startYear + 1) % 100);

        // Starts at 1 before the query.
        progress = 1;
        progressmsg = "Updating Wisconsin enrollment records...";

        // go thru all Students in db and call LoadEnrollmentRecord_WI
        string studentTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", nextYear);

        // Reads DbBuildingNumber, a different column from the one the IA worker uses.
        DataTable studentsWithCorrectBuildingNumberDT = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT StuRefNum, DbBuildingNumber FROM " + studentTablename + " ORDER BY StuRefNum ASC;", myConnection);

        // Zero rows skips the loop and ends at 100.
        for (int i = 0; i < studentsWithCorrectBuildingNumberDT.Rows.Count; i++)
        {
            // Per-row percentage with integer division, the same as in the IA worker.
            progress = 100 * i / studentsWithCorrectBuildingNumberDT.Rows.Count;

            // A null StuRefNum throws InvalidCastException.
            Int64 studentRefNum = Convert.ToInt64(studentsWithCorrectBuildingNumberDT.Rows[i]["StuRefNum"]);
            // Kept as text, so leading zeros survive. A DBNull value becomes an empty string.
            string buildingNumber = studentsWithCorrectBuildingNumberDT.Rows[i]["DbBuildingNumber"].ToString();

            // Uses Student rather than Student_thread_safe, unlike the IA worker.
            Student.LoadEnrollmentRecord_WI(studentRefNum.ToString(), buildingNumber, cUserName, nextYear, cBldgNum, RalvoBexRealTimeEnabledClient, myConnection);
        }

        // Set after all rows have been processed.
        progressmsg = "Done.";
        // Final value for the poller.
        progress = 100;
    }

    /// <summary>
    /// Worker body for the NE enrollment load. It has the same structure and arguments as the WI
    /// worker and calls Student.LoadEnrollmentRecord_NE per student.
    /// </summary>
    private static void worker_Run_LoadEnrollmentRecord_NE(ref int progress, ref string progressmsg, ref int progress2, ref object result, params object[] arguments)
    {
        // The connection from NebraskaEnrollmentHistorySetup.
        MySqlConnection myConnection = (MySqlConnection)arguments[0];
        // Calendar start year.
        int startYear = Convert.ToInt32(arguments[1]);
        // Holds the license state passed at index 2.
        string cBldgNum = (string)arguments[2];
        // The RalvoBex real-time flag.
        bool RalvoBexRealTimeEnabledClient = Convert.ToBoolean(arguments[3]);
        // Cleaned again before use.
        string cUserName = Common_thread_safe.StringCleaner((string)arguments[4]);

        // compute next year
        string nextYear = String.Format("{0:00}{1:00}", (startYear % 100), (startYear + 1) % 100);

        // Starts at 1.
        progress = 1;
        progressmsg = "Updating Nebraska enrollment records...";

        // go thru all Students in db and call LoadEnrollmentRecord_NE
        string studentTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", nextYear);

        // Same column choice as the WI worker: DbBuildingNumber.
        DataTable studentsWithCorrectBuildingNumberDT = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT StuRefNum, DbBuildingNumber FROM " + studentTablename + " ORDER BY StuRefNum ASC;", myConnection);

        // An empty table goes straight to 100.
        for (int i = 0; i < studentsWithCorrectBuildingNumberDT.Rows.Count; i++)
        {
            // For example, 4 rows give 0, 25, 50 and 75 in turn.
            progress = 100 * i / studentsWithCorrectBuildingNumberDT.Rows.Count;

            // Throws on a DBNull reference number.
            Int64 studentRefNum = Convert.ToInt64(studentsWithCorrectBuildingNumberDT.Rows[i]["StuRefNum"]);
            // Text form; a DBNull value becomes an empty string.
            string buildingNumber = studentsWithCorrectBuildingNumberDT.Rows[i]["DbBuildingNumber"].ToString();

            // One call per student on the shared connection.
            Student.LoadEnrollmentRecord_NE(studentRefNum.ToString(), buildingNumber, cUserName, nextYear, cBldgNum, RalvoBexRealTimeEnabledClient, myConnection);
        }

        // Set after the loop completes.
        progressmsg = "Done.";
        // Final value for the poller.
        progress = 100;
    }

    #endregion

    /// <summary>
    /// Sets PostBackUrl on each utility row's button, so a click posts the form to the mapped page
    /// instead of back to this one. An unknown code leaves the button posting back here.
    /// </summary>
    protected void gv_next_year_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows carry hdn_value and lb_action.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            HiddenField hdn_value = (HiddenField)e.Row.FindControl("hdn_value");
            LinkButton lbAction = (LinkButton)e.Row.FindControl("lb_action");

            // The codes come from LoadNextYearChoices.
            string key = hdn_value.Value;
            switch (key)
            {
                case "MU":
                    // The Moveup row, whose label names the tables for the following years.
                    lbAction.PostBackUrl = "~/Utilities/moveup_tables.aspx";
                    break;
                case "ILYD":
                    // The ILYD row.
                    lbAction.PostBackUrl = "~/Utilities/import_past_years_data.aspx";
                    break;
                case "N":
                    // The N row.
                    lbAction.PostBackUrl = "~/Utilities/nuggets.aspx";
                    break;
                case "NBT":
                    // The NBT row.
                    lbAction.PostBackUrl = "~/Utilities/new_building_tables.aspx";
                    break;
                case "MT":
                    // The MT row.
                    lbAction.PostBackUrl = "~/Utilities/manage_tables.aspx";
                    break;
                case "IFTF":
                    // The IFTF row.
                    lbAction.PostBackUrl = "~/Utilities/import_from_text_file.aspx";
                    break;
                case "GCH":
                    // The GCH row.
                    lbAction.PostBackUrl = "~/Utilities/google_classroom_helper.aspx";
                    break;
            }
        }
    }

    /// <summary>
    /// Wires the Add and Remove buttons of each integration row to their handler pair by code. It
    /// then registers both buttons for full postbacks. Because the handlers are attached in code,
    /// this must run on every request before postback events are raised, which is why Page_Load
    /// rebinds the grid each time.
    /// </summary>
    protected void gv_integrations_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Skips header and footer rows, which lack these controls.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Holds the code from LoadIntegrationChoices' MadeUpValue column.
            HiddenField hdn_value = (HiddenField)e.Row.FindControl("hdn_value");
            // The Add button.
            LinkButton lbAction = (LinkButton)e.Row.FindControl("lb_action");
            // The Remove button.
            LinkButton lbAction2 = (LinkButton)e.Row.FindControl("lb_action_two");

            // A code without a case leaves both buttons with no server handler.
            string key = hdn_value.Value;
            switch (key)
            {
                // The pairs below must stay aligned with the codes in LoadIntegrationChoices.
                case "SCE":
                    lbAction.Click += new EventHandler(this.lb_add_schoology_export_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_schoology_export_Click);
                    break;
                case "SCI":
                    lbAction.Click += new EventHandler(this.lb_add_schoology_import_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_schoology_import_Click);
                    break;
                case "CLE":
                    lbAction.Click += new EventHandler(this.lb_add_clever_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_clever_Click);
                    break;
                case "GCI":
                    lbAction.Click += new EventHandler(this.lb_add_google_classroom_import_click);
                    lbAction2.Click += new EventHandler(this.lb_remove_google_classroom_import_click);
                    break;
                case "CAE":
                    lbAction.Click += new EventHandler(this.lb_add_canvas_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_canvas_Click);
                    break;
                case "CAI":
                    lbAction.Click += new EventHandler(this.lb_add_canvas_in_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_canvas_in_Click);
                    break;
                case "TCUBI":
                    lbAction.Click += new EventHandler(this.lb_add_privaro_bus_import_click);
                    lbAction2.Click += new EventHandler(this.lb_remove_privaro_bus_import_click);
                    break;
                case "rSTI":
                    lbAction.Click += new EventHandler(this.lb_add_rSchoolToday_import_click);
                    lbAction2.Click += new EventHandler(this.lb_remove_rSchoolToday_import_click);
                    break;
                case "TE":
                    lbAction.Click += new EventHandler(this.lb_add_tableau_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_tableau_Click);
                    break;
                // The OneRoster pair handles up to six slots behind this one row.
                case "ORE1":
                    lbAction.Click += new EventHandler(this.lb_add_oneroster_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_oneroster_Click);
                    break;
                case "AE":
                    lbAction.Click += new EventHandler(this.lb_add_apptegy_export_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_apptegy_export_Click);
                    break;
                case "5Lab":
                    lbAction.Click += new EventHandler(this.lb_add_5_Lab_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_5_Lab_Click);
                    break;
                case "EduC":
                    lbAction.Click += new EventHandler(this.lb_add_EduClimber_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_EduClimber_Click);
                    break;
                case "SPayI":
                    lbAction.Click += new EventHandler(this.lb_add_SchoolPay_Import_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_SchoolPay_Import_Click);
                    break;
                case "InTou":
                    lbAction.Click += new EventHandler(this.lb_add_InTouch_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_InTouch_Click);
                    break;
                case "MSSDS":
                    lbAction.Click += new EventHandler(this.lb_add_MicrosoftSDS_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_MicrosoftSDS_Click);
                    break;
                case "OLMS":
                    lbAction.Click += new EventHandler(this.lb_add_OpenLMS_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_OpenLMS_Click);
                    break;
                case "OLMSI":
                    lbAction.Click += new EventHandler(this.lb_add_OpenLMS_in_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_OpenLMS_in_Click);
                    break;
                case "Pan":
                    lbAction.Click += new EventHandler(this.lb_add_Panorama_in_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_Panorama_in_Click);
                    break;
                case "RenLS":
                    lbAction.Click += new EventHandler(this.lb_add_RenLearn_STAR_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_RenLearn_STAR_Click);
                    break;
                case "Eleyo":
                    lbAction.Click += new EventHandler(this.lb_add_Eleyo_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_Eleyo_Click);
                    break;
                case "SL":
                    lbAction.Click += new EventHandler(this.lb_add_School_Link_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_School_Link_Click);
                    break;
                // The add side checks for an MN license; the remove side does not.
                case "DAM":
                    lbAction.Click += new EventHandler(this.lb_add_Direct_Admissions_MN_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_Direct_Admissions_MN_Click);
                    break;
                // The add side checks for a WI license.
                case "DAW":
                    lbAction.Click += new EventHandler(this.lb_add_Direct_Admissions_WI_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_Direct_Admissions_WI_Click);
                    break;
                case "OE":
                    lbAction.Click += new EventHandler(this.lb_add_Otus_Export_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_Otus_Export_Click);
                    break;
                case "OI":
                    lbAction.Click += new EventHandler(this.lb_add_Otus_Import_Click);
                    lbAction2.Click += new EventHandler(this.lb_remove_Otus_Import_Click);
                    break;
            }
            // Finds the page's ScriptManager.
            System.Web.UI.ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(Page);
            // Full postbacks for these buttons mean the whole page re-renders after the click, so
            // the registered alert scripts arrive with the new page.
            scriptManager.RegisterPostBackControl(lbAction);
            // Same for the Remove button.
            scriptManager.RegisterPostBackControl(lbAction2);
        }
    }

    //This method sets up multiple action types for the Sped Forms Integration Choices gridview
    protected void gv_sped_forms_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Wires the SFISI and SFI504 rows of gv_sped_forms the same way as the integrations grid.
        // Unlike that grid, the buttons are registered for asynchronous postbacks.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's code.
            HiddenField hdn_value = (HiddenField)e.Row.FindControl("hdn_value");
            // The Add button.
            LinkButton lbAction = (LinkButton)e.Row.FindControl("lb_action");
            // The Remove button.
            LinkButton lbAction2 = (LinkButton)e.Row.FindControl("lb_action_two");

            // Only two codes are handled; any other leaves the buttons unwired.
            string key = hdn_value.Value;
            switch (key)
            {
                // The IEP summary import pair.
                case "SFISI":
                    lbAction.Click += new EventHandler(this.lb_add_spedform_IEP_summary_import_click);
                    lbAction2.Click += new EventHandler(this.lb_remove_spedform_IEP_summary_import_click);
                    break;
                // The 504 pair uses the private handlers below.
                case "SFI504":
                    lbAction.Click += new EventHandler(this.lb_add_spedform_504Plans_import_click);
                    lbAction2.Click += new EventHandler(this.lb_remove_spedform_504Plans_import_click);
                    break;
            }
            // Finds the page's ScriptManager.
            System.Web.UI.ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(Page);
            // Asynchronous registration makes the click a partial postback rather than a full page
            // post.
            scriptManager.RegisterAsyncPostBackControl(lbAction);
            // Same for the Remove button.
            scriptManager.RegisterAsyncPostBackControl(lbAction2);
        }
    }

    /// <summary>
    /// Removes the spedForms_504Plans_import row. It is private and reachable only through the
    /// handler attached in gv_sped_forms_RowDataBound.
    /// </summary>
    private void lb_remove_spedform_504Plans_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedForm504ImportScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same year-specific Integrations table.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of spedForms_504Plans_import.
            int enum_Vendor_spedForms_504Plan_import = (int)Integrations.enum_Vendor.spedForms_504Plans_import;

            // Deletes without checking existence; the alert always reports removal.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename + " WHERE VendorID=" + enum_Vendor_spedForms_504Plan_import.ToString() + ";");

            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedFormDemographicExportScript", "<script language='javascript'>alert('SpEd Forms 504 Plan PDF import Integration has been removed.'); </script>", false);
        }
    }

    /// <summary>
    /// Adds the spedForms_504Plans_import row if missing, disabled with WriteHour 20. It is
    /// reachable only through gv_sped_forms_RowDataBound.
    /// </summary>
    private void lb_add_spedform_504Plans_import_click(object sender, EventArgs e)
    {
        // check for ZENRETIXAdmin authentication
        if ((Session["USER_IS_ZENRETIX"] == null) || (Session["USER_IS_ZENRETIX"].ToString() != "1"))
        {
            // JS alert
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedForm504ImportScript", "<script language='javascript'>alert('Please authenticate first.'); </script>", false);
        }
        else
        {
            // Same table lookup.
            string tablename = SqlTableDefinitions.GetAYearTablename("Integrations");

            // The numeric ID of spedForms_504Plans_import.
            int enum_Vendor_spedForms_504Plan_import = (int)Integrations.enum_Vendor.spedForms_504Plans_import;

            // Existence check by ID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT VendorID FROM " + tablename + " WHERE VendorID=" + enum_Vendor_spedForms_504Plan_import.ToString() + ";");
            // Zero rows leads to the insert.
            if (dt.Rows.Count == 0)
            {
                // A disabled row with WriteHour 20, WriteMinute 0, FTP off and protocol 'None'.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename + " (VendorID, VendorName, IsEnabled, WriteHour, WriteMinute, IsFTPEnabled, FTPProtocol) " +
                    "VALUES (" + enum_Vendor_spedForms_504Plan_import.ToString() + ",'SpEd Forms 504 Plan PDF import',0,20,0,0,'None');");
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedForm504ImportScript", "<script language='javascript'>alert('zenretix to SpEd Forms 504 Plan PDF Import Integration has been added.'); </script>", false);
            }
            else
            {
                // JS alert
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SpedForm504ImportScript", "<script language='javascript'>alert('SpEd Forms 504 Plan PDF Import Integration was already added.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Saves the text box content as TeacherLoginYears under year 0 when the text changes. The text
    /// is stored as typed, with no numeric check here.
    /// </summary>
    protected void txt_teacher_login_years_TextChanged(object sender, EventArgs e)
    {
        // A new connection for the single save.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // Uses the overload without user name or timestamp arguments.
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "TeacherLoginYears", txt_teacher_login_years.Text, myConnection);
    }

    /// <summary>
    /// Sets cb_show_gender_X from the IsShowGenderX preference under year 0, which defaults to
    /// "true" when not stored.
    /// </summary>
    protected void LoadSysinfoSettings()
    {
        // A new connection per load.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        // The default "true" applies when no value has been stored.
        string key_value_string = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "IsShowGenderX", "true", myConnection);
        // Convert.ToBoolean accepts "True" or "False" in any case. Other text throws
        // FormatException.
        bool IsShowGenderX = Convert.ToBoolean(key_value_string);

        cb_show_gender_X.Checked = IsShowGenderX;
    }

    /// <summary>
    /// Saves the checkbox state as "True" or "False" under year 0, then reloads it so the control
    /// shows what was stored.
    /// </summary>
    protected void cb_show_gender_X_CheckedChanged(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // bool.ToString() gives "True" or "False", which LoadSysinfoSettings parses back.
        string IsShowGenderX = ((CheckBox)sender).Checked.ToString();
        // Global key, the same as the one LoadSysinfoSettings reads.
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "IsShowGenderX", IsShowGenderX, myConnection);

        // Re-reads the saved value into the checkbox.
        LoadSysinfoSettings();
    }

    /// <summary>
    /// Saves the prior-year lunch transactions setting as "True" or "False" under year 0, then
    /// refreshes all bypass values, which also resets this checkbox from storage.
    /// </summary>
    protected void cb_allow_lunch_transactions_prior_year_CheckedChanged(object sender, EventArgs e)
    {
        // A new connection for the save.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        // The checkbox that raised the event supplies the value.
        string setting = ((CheckBox)sender).Checked.ToString();
        // Same global key and year 0 that LoadImportProcessLimiterBypassValues reads.
        Common_thread_safe.SaveKeyValueToPreference(0, -1, "allow_lunch_transactions_prior_year", setting, myConnection);

        // The full refresh re-reads this setting along with every other label.
        LoadImportProcessLimiterBypassValues();
    }
}
