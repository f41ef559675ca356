/*
 * Shows and saves the RalvoBex integration settings for the licensed district, for users with
 * UserID -1 or the Maintenance privilege. Page_Load checks access, then on first load uses the
 * licensed state and the school-specs year to show or hide sections, fills the building list, and
 * calls Load_Settings, Load_BuildingSettings and Load_ImplementationStatus. On every request it
 * recomputes which checkboxes are enabled and locks the URL and credential fields again; those
 * fields are unlocked only by btn_ok_unlock_password_Click. btn_Save_Click replaces the vendor row
 * in the year-specific Integrations table and passes the schedule to RalvobexScheduledJob. It then
 * rewrites the selected building's rows in building_settings and saves the report-detail
 * preference. The session values schoolSpecsYear, currentSQLYear and numOfZENRETIX_Buildings are
 * the shared state that every method reads.
 */
using MelbeLix.Sdk.ApiClientWrapper;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX;
using GalmeNia;
using ExportUtilities_thread_safe;

public partial class RalvoBexSettings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only a UserID of -1 or a user with the Maintenance privilege gets the page; anyone else
        // is redirected to NotAuth.aspx. Load_Settings repeats this same check.
        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv((int)MyEnums.PriviledgeType.Maintenance))
        {
            ScriptManager sm = ScriptManager.GetCurrent(Page);

            // The licensed state comes from the building specs at index 0, and every visibility
            // rule below compares this two-letter value.
            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

            // Convert.ToInt16 turns a missing session value into 0, which fails every year
            // comparison below and hides the year-gated sections.
            short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

            // Visibility, labels, list contents and saved values are set only on the first load;
            // on postbacks the controls keep them from view state.
            if (!Page.IsPostBack)
            {
                cb_enabled.Enabled = DalmeVia.Certification.GetRalvoBexCertificationStatusByStateAndYear(state, schoolSpecsYear);

                ph_grades_cutoff.Visible = state == "WI";
                ph_immunizations_url_wi.Visible = state == "WI";
                ph_identity_url.Visible = (state == "WI"  ||  state == "MN");

                ph_real_time_other.Visible = false;

                ph_real_time_attendance.Visible = (state == "NE");
                // The SSEPA section is shown for NE, WI, KS and MO; WI also gets a longer checkbox
                // label that names both special education resources.
                ph_ssepa.Visible = (state == "NE" || state == "WI"  ||  state == "KS"  ||  state == "MO");

                if(state=="WI")
                {
                    lbl_special_ed_enabled.Text = "Enable Creating & Posting of RalvoBex Special Education (SSEPA & SSEPEA) Resources:";
                }

                // IDEA events appear only for Nebraska from school-specs year 2026 on.
                ph_IDEAEvents.Visible = (state == "NE"  &&  schoolSpecsYear >= 2026);

                // Index 0 is skipped, so buildings 1 through count minus 1 are listed; for
                // example, a count of 4 adds indexes 1, 2 and 3. The session value must be a boxed
                // short, because a direct cast is used to unbox it.
                for (short i = 1, numOfZENRETIX_Buildings = (short)Session["numOfZENRETIX_Buildings"]; i < numOfZENRETIX_Buildings; i++)
                {
                    ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
                }

                // The order matters: Load_Settings sets ddl_profile, which the Choice check
                // further down reads, and Load_BuildingSettings needs the building list filled
                // above so that it can read the selected building number.
                Load_Settings();
                Load_BuildingSettings();

                // Load_Settings has already assigned SelectedValue on ddl_implementation_status
                // before these items are bound.
                Load_ImplementationStatus();

                // Per-building attendance settings are shown for Nebraska in any year and for
                // Wisconsin from 2024 on.
                ph_attendance_settings_per_building.Visible = state == "NE" || (state == "WI" && schoolSpecsYear >= 2024);

                if (state == "NE") // Nebraska
                {
                    lbl_student_school_attendance.Text = "Enable nightly submission for Student School Attendance:";
                    lbl_student_section_attendance.Text = "Enable nightly submission for Student Section Attendance (recommended):";

                    // For Nebraska, the section-attendance checkbox is shown only before
                    // school-specs year 2025.
                    ph_student_section_attendance.Visible = schoolSpecsYear < 2025;
                }
                else if (state == "WI") // WISCONSIN
                {
                    lbl_student_school_attendance.Text = "Enable submission of Negative Attendance:";
                    ph_student_section_attendance.Visible = false;

                    lbl_Attendance_Background_threads_disabled.Visible = false;
                }


                // The report detail level is offered from 2019 on, and only to NE, MN and WI.
                ph_ReportDetailLevel.Visible = (schoolSpecsYear >= 2019 && (state == "NE" || state == "MN" || state == "WI"));

                ph_profile.Visible = (state == "WI");

                ph_implementation_status.Visible = (state == "MN");


                ph_send_address_settings_per_building.Visible = (state == "WI" && schoolSpecsYear >= 2019);
                // The Choice LEP/SLIPA setting depends on the profile that Load_Settings selected,
                // so for WI it appears only when the stored profile is Choice and the year is 2020
                // or later.
                ph_send_choice_lep_slipa_per_building.Visible = (state == "WI" && ddl_profile.SelectedValue == "Choice" && schoolSpecsYear >= 2020);
                ph_send_transcript_settings_per_building.Visible = (state == "WI" && schoolSpecsYear >= 2019);
                ph_ssfspa_unknown.Visible = (state == "WI" && schoolSpecsYear >= 2022);

                // The building picker is needed only when at least one per-building group is
                // visible, because those groups edit the selected building.
                ph_building_select.Visible = ph_attendance_settings_per_building.Visible ||
                                             ph_send_address_settings_per_building.Visible ||
                                             ph_send_transcript_settings_per_building.Visible ||
                                             ph_send_choice_lep_slipa_per_building.Visible ||
                                             ph_ssfspa_unknown.Visible;

                // Minnesota gets the scheduled update section only while it takes part in the beta
                // test named here; WI, NE, KS and MO always get it.
                ph_scheduled_update.Visible = (state == "WI"  ||  state == "NE"  ||  state == "KS"  ||  state == "MO"  ||  (state == "MN" && BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-17")));

                List<string> ConnectionStrings = new List<string>();
                ConnectionStrings = SolviVex.DataAccess_thread_safe.LoadConnectionStrings();
                // The warning appears when the scheduled section is visible and either the
                // Hangfire bootstrapper is not running or no loaded connection string equals
                // "hangfire". Find returns null when nothing matches, so IsNullOrEmpty treats that
                // case as missing.
                lbl_hangfireNotRunning.Visible = ( ph_scheduled_update.Visible && 
                                                  (!HangfireBootstrapper.Instance.running() || 
                                                  (string.IsNullOrEmpty(ConnectionStrings.Find(x => x == "hangfire")))
                                                  )
                                                 );

                pnl_hf_disabled_message.Visible = false;
                // Convert.ToBoolean returns false for a null application entry, so a missing flag
                // also hides the section and shows the disabled panel.
                if (ph_scheduled_update.Visible && !Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Hangfire"])) // Check the flag that was loaded when the app started
                {
                    pnl_hf_disabled_message.Visible = true;
                    ph_scheduled_update.Visible = false;
                }
                
            }

            // This runs on every request; a missing application flag counts as disabled and shows
            // the message.
            pnl_Att_bg_disabled_message.Visible = !Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_RalvoBex_NE_attendance"]); // Check the flag that was loaded when the app started

            // School attendance can be edited only while the integration checkbox is checked and
            // Nebraska certification holds for the year, or Wisconsin certification holds and the
            // year is 2024 or later.
            cb_student_school_attendance.Enabled = (cb_enabled.Checked && (DalmeVia.Certification.IsNebraskaCertified(schoolSpecsYear) || (DalmeVia.Certification.IsWisconsinCertified(schoolSpecsYear) && schoolSpecsYear>= 2024) ));
            cb_student_section_attendance.Enabled = (cb_enabled.Checked && DalmeVia.Certification.IsNebraskaCertified(schoolSpecsYear));

            ph_mccc_enabled.Visible = (schoolSpecsYear >= 2022 && state == "MN");
            // MCCC can be changed only while the integration is enabled and the district takes
            // part in the named beta test; the section itself is shown for MN from 2022 on.
            cb_mccc_enabled.Enabled = (cb_enabled.Checked && BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-3759"));

            // The sync time and error email can be edited only when both the integration and the
            // scheduled job are checked, using their current state on this request.
            rad_SchedTime.Enabled = (cb_enabled.Checked && cb_do_scheduled_update_job.Checked);
            txt_real_time_error_notification_email_address.Enabled = (cb_enabled.Checked && cb_do_scheduled_update_job.Checked);

            // Page_Load runs before any click handler, so fields unlocked by the password stay
            // editable only until the next request locks them again.
            Enable_URLs_and_Credentials(false);

            // The client number shown here comes from the current building's specs, not from the
            // building at index 0.
            lbl_clientNum.Text = "Client #: " + Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString();
            
        }
        else
            Response.Redirect("~/NotAuth.aspx");
    }

    /// <summary>
    /// The unlock button and its label are the inverse of the fields' state: they show only while
    /// the fields are locked.
    /// </summary>
    protected void Enable_URLs_and_Credentials(bool enable_state)
    {
        btn_unlock.Visible = !(enable_state);
        lbl_unlock.Visible = !(enable_state);

        txt_api_url.Enabled = enable_state;
        txt_oauth_url.Enabled = enable_state;
        txt_identity_url.Enabled = enable_state;
        txt_immunizations_url_wi.Enabled = enable_state;

        txt_client_key.Enabled = enable_state;
        txt_client_secret.Enabled = enable_state;

        ddl_profile.Enabled = enable_state;
        ddl_implementation_status.Enabled = enable_state;
        
    }
    /// <summary>
    /// The expected password comes from LoginSecurity.Security.DateHash, fed with a fixed label and
    /// this client's number, and the two are compared without regard to case.
    /// </summary>
    protected void btn_ok_unlock_password_Click(object sender, EventArgs e)
    {
        string entered_pwd = txt_unlock_password.Text;
        long clientNum = Lic_Specs.GetClientNumAsLong();

        string pwd = LoginSecurity.Security.DateHash("JMCADMIN", clientNum);

        if (entered_pwd.ToUpper() == pwd.ToUpper())
        {
            // Unlocking happens on the server, so udp_main is updated to send the newly enabled
            // fields to the browser.
            Enable_URLs_and_Credentials(true);
            udp_main.Update();
        }
        else
        {
            // On a wrong password an alert is shown and mpe_unlock is reopened, so the user can
            // try again without reloading the page.
            ScriptManager.RegisterClientScriptBlock(udp_main, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);

            mpe_unlock.Show();
        }
    }
    /// <summary>
    /// Binds the implementation status list from a static lookup table, using StatusCode as each
    /// item's value and StatusDescriptor as its text.
    /// </summary>
    protected void Load_ImplementationStatus()
    {
        string tbl_RalvobexImplStatus = "static_implementationStatus_RalvoBex";

        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT StatusCode AS Value, StatusDescriptor AS Text " +
            " FROM " + tbl_RalvobexImplStatus + ";");

        ddl_implementation_status.DataValueField = "Value";
        ddl_implementation_status.DataTextField = "Text";
        ddl_implementation_status.DataSource = dt;
        ddl_implementation_status.DataBind();
    }

    protected void Load_BuildingSettings()
    {
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // The school year is "20" plus characters 2 and 3 of currentSQLYear, so a value such as
        // "2425" gives "2025". The session value must be at least four characters long, or
        // Substring throws.
        string schoolYear = "20" + currentSQLYear.Substring(2, 2);

        string buildingSettingsTable = "building_settings";
        int buildingNum = Convert.ToInt32(ddl_building.SelectedValue);
        // The filter covers one spring year, the one building selected in ddl_building and the six
        // RalvoBex building setting names.
        string criteria1 = "WHERE YearAsOfSpring = " + schoolYear + " AND DbBuildingNumber = "+ buildingNum.ToString() + " AND SettingName IN ('RalvoBex_Building_StudentSectionAttendance', " +
            " 'RalvoBex_Building_StudentSchoolAttendance', " +
            " 'RalvoBex_Building_NoStudentAddressSend', " +
            " 'RalvoBex_Building_DoStudentTranscriptSend', " +
            " 'RalvoBex_Building_DoChoiceStudentLepSlipaSend', " +
            " 'RalvoBex_Building_SSFSPA_Unknown' " +
            ");";

        string query1 = "SELECT UserRecordNumber, SettingName , Value, Details FROM " + buildingSettingsTable + " " + criteria1;

        // All six settings arrive in one table, and each one is then picked out in memory with
        // DataTable.Select.
        System.Data.DataTable dt_buildingSettings = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query1);

        string expression;

        expression = "SettingName = 'RalvoBex_Building_StudentSectionAttendance'";
        System.Data.DataRow[] foundRows;

        // Only the first matching row is used. A missing row leaves the checkbox unchecked, and a
        // stored integer turns into a checkbox state, with 0 giving false and any other number
        // giving true.
        foundRows = dt_buildingSettings.Select(expression);

        if (foundRows.Length != 0)
        {
            string enabled = foundRows[0]["Value"].ToString();
            cb_student_section_attendance.Checked = Convert.ToBoolean(Convert.ToInt32(enabled));
        }
        else
        {
            cb_student_section_attendance.Checked = false;
        }


        expression = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";
        System.Data.DataRow[] foundRows2;

        foundRows2 = dt_buildingSettings.Select(expression);

        if (foundRows2.Length != 0)
        {
            string enabled = foundRows2[0]["Value"].ToString();
            cb_student_school_attendance.Checked = Convert.ToBoolean(Convert.ToInt32(enabled));

        }
        else
        {
            cb_student_school_attendance.Checked = false;
        }


        expression = "SettingName = 'RalvoBex_Building_SSFSPA_Unknown'";
        System.Data.DataRow[] foundRows3;

        foundRows3 = dt_buildingSettings.Select(expression);

        if (foundRows3.Length != 0)
        {
            string enabled = foundRows3[0]["Value"].ToString();
            cb_ssfspa_unknown.Checked = Convert.ToBoolean(Convert.ToInt32(enabled));
        }
        else
        {
            cb_ssfspa_unknown.Checked = false;
        }

        expression = "SettingName = 'RalvoBex_Building_NoStudentAddressSend'";

        System.Data.DataRow[] foundRows4;
        foundRows4 = dt_buildingSettings.Select(expression);
        if (foundRows4.Length != 0)
        {
            string enabled = foundRows4[0]["Value"].ToString();
            // The address setting can also hold text such as "True", so if the integer conversion
            // fails, the text is parsed as a boolean instead. Any value that is neither form still
            // throws from the catch block.
            try
            {
                cb_no_sending_student_addresses.Checked = Convert.ToBoolean(Convert.ToInt32(enabled));
                }
            catch
            {
                cb_no_sending_student_addresses.Checked = Convert.ToBoolean(enabled);
            }

        }
        else
        {
            cb_no_sending_student_addresses.Checked = false;
            
        }

        expression = "SettingName = 'RalvoBex_Building_DoStudentTranscriptSend'";

        System.Data.DataRow[] foundRows5;

        foundRows5 = dt_buildingSettings.Select(expression);

        if (foundRows5.Length != 0)
        {
            string enabled = foundRows5[0]["Value"].ToString();
            cb_send_student_transcript.Checked = Convert.ToBoolean(Convert.ToInt32(enabled));
        }
        else
        {
            cb_send_student_transcript.Checked = false;

        }

        expression = "SettingName = 'RalvoBex_Building_DoChoiceStudentLepSlipaSend'";

        System.Data.DataRow[] foundRows6;

        foundRows6 = dt_buildingSettings.Select(expression);

        if (foundRows6.Length != 0)
        {
            string enabled = foundRows6[0]["Value"].ToString();
            cb_send_Choice_student_lep_slipa.Checked = Convert.ToBoolean(Convert.ToInt32(enabled));
        }
        else
        {
            cb_send_Choice_student_lep_slipa.Checked = false;
        }

    }
    /// <summary>
    /// Loads the single RalvoBex integration row for the current SQL year into the form fields, the
    /// report-detail preference and the sync-time picker. Defaults apply when no row exists: empty
    /// texts, status "0", 18:00, and all flags off.
    /// </summary>
    protected void Load_Settings()
    {
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        short schoolSpecsYear = Convert.ToInt16(Session["schoolSpecsYear"]);

        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv((int)MyEnums.PriviledgeType.Maintenance))
        {
            //Load saved Email Notifications info
            string tbl_ralvobexIntegrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currentSQLYear);

            // The query selects by VendorID alone, so the integration lives in one row per year
            // table. IFNULL supplies 'NotSet' for a missing Profile or GradesCutoff and
            // 'TIMESTAMP' for a missing SortOrder, so the dropdowns always receive a value.
            string query1 = "SELECT VendorID, VendorName, IsEnabled, RealTimeErrorNotificationEmail, RealTimeAttendanceErrorNotificationEmail, IsSpecialEdEnabled, IsIDEAEventsEnabled, IsMcccEnabled, " +
            "WriteHour, WriteMinute, IsScheduledUpdateEnabled , " +
            "ImplementationStatus, ApiUrl, OauthUrl, ImmunizationsUrl, IdentityUrl, ClientKey, ClientSecret, IFNULL(Profile, 'NotSet') AS Profile, IFNULL(GradesCutoff, 'NotSet') AS GradesCutoff, IFNULL(SortOrder, 'TIMESTAMP') AS SortOrder " +
                            "FROM " + tbl_ralvobexIntegrations + " WHERE VendorID=" + (Int16) ExportUtilities_thread_safe.Vendors.WI_RalvoBex + ";";

            System.Data.DataTable dt_RalvoBex = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query1);

            string API_url = "";

            string oauth_url ="";

            string Immunization_url = "";

            string ID_url = "";
            string client_key = "";
            string client_secret = "";

            string profile = "";

            string gradesCutoff = "";

            string sortOrder = "";

            string realTimeErrorEmail = "";
            string realTimeAttendanceErrorEmail = "";

            string implementationStatus = "0";

            int writeHour = 18;
            int writeMinute = 0;

            bool isEnabled = false;
            bool isSpEdEnabled = false;
            bool isIDEAEventsEnabled = false;
            bool isMcccEnabled = false;
            bool isScheduledBuildingUpdateEnabled = false; 

            // These fields are read only when a row exists. Otherwise the defaults above reach the
            // controls, which is how a new year starts with the job at 18:00.
            if (dt_RalvoBex.Rows.Count > 0)
            {
                API_url = dt_RalvoBex.Rows[0]["ApiUrl"].ToString();
                oauth_url = dt_RalvoBex.Rows[0]["OauthUrl"].ToString();

                Immunization_url = dt_RalvoBex.Rows[0]["ImmunizationsUrl"].ToString();

                ID_url = dt_RalvoBex.Rows[0]["IdentityUrl"].ToString();
                client_key = dt_RalvoBex.Rows[0]["ClientKey"].ToString();
                client_secret = dt_RalvoBex.Rows[0]["ClientSecret"].ToString();

                profile = dt_RalvoBex.Rows[0]["Profile"].ToString();

                implementationStatus = dt_RalvoBex.Rows[0]["ImplementationStatus"].ToString();

                gradesCutoff = dt_RalvoBex.Rows[0]["GradesCutoff"].ToString();

                sortOrder = dt_RalvoBex.Rows[0]["SortOrder"].ToString();

                realTimeErrorEmail = dt_RalvoBex.Rows[0]["RealTimeErrorNotificationEmail"].ToString();
                realTimeAttendanceErrorEmail = dt_RalvoBex.Rows[0]["RealTimeAttendanceErrorNotificationEmail"].ToString();

                isEnabled = Convert.ToBoolean(dt_RalvoBex.Rows[0]["IsEnabled"]);
                
                isSpEdEnabled = Convert.ToBoolean(dt_RalvoBex.Rows[0]["IsSpecialEdEnabled"]);

                isIDEAEventsEnabled = Convert.ToBoolean(dt_RalvoBex.Rows[0]["IsIDEAEventsEnabled"]);
                isMcccEnabled = Convert.ToBoolean(dt_RalvoBex.Rows[0]["IsMcccEnabled"]);

                isScheduledBuildingUpdateEnabled = Convert.ToBoolean(dt_RalvoBex.Rows[0]["IsScheduledUpdateEnabled"]);
                writeHour = Convert.ToInt16(dt_RalvoBex.Rows[0]["WriteHour"]);
                writeMinute = Convert.ToInt16(dt_RalvoBex.Rows[0]["WriteMinute"]);
            }

            txt_api_url.Text = API_url;
            txt_oauth_url.Text = oauth_url;
            txt_immunizations_url_wi.Text = Immunization_url;
            txt_identity_url.Text = ID_url;
            txt_client_key.Text = client_key;
            txt_client_secret.Text = client_secret;

            txt_real_time_error_notification_email_address.Text = realTimeErrorEmail;
            tb_ralvobexNRTAttendanceErrEmail.Text = realTimeAttendanceErrorEmail;

            cb_enabled.Checked = isEnabled;

            // Nebraska districts before school-specs year 2024 see the stored enabled state but
            // cannot change it.
            cb_enabled.Enabled = (state != "NE" || schoolSpecsYear >= 2024);

            cb_special_ed_enabled.Checked = isSpEdEnabled;
            cb_IDEAEvents_enabled.Checked = isIDEAEventsEnabled;
            cb_mccc_enabled.Checked = isMcccEnabled;

            // These assignments rely on the stored text matching a value in each dropdown.
            ddl_profile.SelectedValue = profile;
            ddl_grades_cutoff.SelectedValue = gradesCutoff;
            ddl_implementation_status.SelectedValue = implementationStatus;

            ddl_sort_order.SelectedValue = sortOrder;

            txt_oauth_url.ToolTip = "Do not include the /oauth/authorize at the end of the URL.";
            txt_api_url.ToolTip = "Do not include the year at the end of the URL as it gets automatically added on by the app.";



            #region"Get Common 'Preferences' Settings   "
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // The JSON-only choice is not part of the list's own items and is added here before
            // the saved preference is selected.
            DropDownReportDetailLevel.Items.Add(new ListItem("JSON Only Text File", "OnlyJSON"));
            // The detail level is stored as a Hidden preference for user 0 under this key;
            // "Summary" is used when nothing is stored.
            DropDownReportDetailLevel.SelectedValue = Common_thread_safe.LoadKeyValueFromPreference(0,
                                                                                        (int)MyEnums.PrefereceType.Hidden,
                                                                                        "RalvoBexReportDetailLevel",
                                                                                        "Summary",
                                                                                        myConnection);
            #endregion

            // The scheduled job can be toggled only from 2022 on, and in earlier years it shows
            // unchecked whatever is stored.
            cb_do_scheduled_update_job.Enabled = (schoolSpecsYear >= 2022);
            cb_do_scheduled_update_job.Checked = isScheduledBuildingUpdateEnabled && schoolSpecsYear >= 2022;

            txt_write_hour.Text = writeHour.ToString();
            txt_write_minute.Text = writeMinute.ToString();

            // Converts the stored 24-hour value to 12-hour text for parsing. For example, 18 gives
            // 18 % 12 = 6, which becomes "06:00 PM". Both 0 and 12 give a remainder of 0, which is
            // mapped to 12, so they read "12:00 AM" and "12:00 PM".
            int hour12 = Convert.ToInt32(txt_write_hour.Text) % 12;
            if (hour12 == 0)
            {
                hour12 = 12;
            }

            string time_str = hour12.ToString().PadLeft(2, '0') + ":" + txt_write_minute.Text.PadLeft(2, '0') + ((Convert.ToInt32(txt_write_hour.Text)>= 12) ? " PM" : " AM"); // Midnight or Noon, would be a bit precarious to use 24-hour
            
            // Convert.ToDateTime parses the text with the current culture and puts today's date on
            // it; only the time part is kept next.
            DateTime time_dt = Convert.ToDateTime(time_str);

            // With the example above, 18:00 becomes a TimeSpan of 18:00:00, which is the form the
            // picker's SelectedTime accepts.
            TimeSpan ts = new TimeSpan(time_dt.Hour, time_dt.Minute, time_dt.Second); // Create a timespan with only the time values

            rad_SchedTime.SelectedTime = ts;
        }
        else
            Response.Redirect("~/NotAuth.aspx");

        udp_main.Update();

    }

    

    /// <summary>
    /// Reloads the checkboxes for the building just chosen, so changes made for the previous
    /// building and not yet saved are replaced.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        Load_BuildingSettings();
    }


    /// <summary>
    /// Saves the page: it replaces the integration row, updates the Hangfire job, then rewrites the
    /// selected building's setting rows and the report-detail preference. All of these steps run on
    /// one click.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        string tbl_ralvobexIntegrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", currentSQLYear);

        Lic_Specs_thread_safe.SchoolSpecsData school = Lic_Specs.GetABuildingSpecsByIndex(0);
        string state = school.lic_State;

        // Each text field is handled the same way. Empty text becomes null; otherwise surrounding
        // whitespace is trimmed, then trailing tabs, commas and spaces, so "abc , " becomes "abc".
        char[] charsToTrim = { '\t', ',', ' ' };

        string oauth_url = txt_oauth_url.Text;

        if (oauth_url == String.Empty)
            oauth_url = null;
        else
        {
            oauth_url = oauth_url.Trim();
            oauth_url = oauth_url.TrimEnd(charsToTrim);
        }

        string API_url = txt_api_url.Text;


        if (API_url == String.Empty)
            API_url = null;
        else
        {
            API_url = API_url.Trim();
            API_url = API_url.TrimEnd(charsToTrim);
        }

        string immunizations_url = txt_immunizations_url_wi.Text;
        if (immunizations_url == String.Empty)
            immunizations_url = null;
        else
        {
            immunizations_url = immunizations_url.Trim();
            immunizations_url = immunizations_url.TrimEnd(charsToTrim);
        }


        string ID_url = txt_identity_url.Text;

        if (ID_url == String.Empty)
            ID_url = null;
        else
        {
            ID_url = ID_url.Trim();
            ID_url = ID_url.TrimEnd(charsToTrim);
        }

        string client_key = txt_client_key.Text;
        if (client_key == String.Empty)
            client_key = null;
        else
        {
            client_key = client_key.Trim();
            client_key = client_key.TrimEnd(charsToTrim);
        }

        string client_secret = txt_client_secret.Text;

        if (client_secret == String.Empty)
            client_secret = null;
        else
        {
            client_secret = client_secret.Trim();
            client_secret = client_secret.TrimEnd(charsToTrim);
        }

        string email_addr = txt_real_time_error_notification_email_address.Text;

        if (email_addr == String.Empty)
            email_addr = null;
        else
        {
            email_addr = email_addr.Trim();
            email_addr = email_addr.TrimEnd(charsToTrim);
        }

        string emailAttendance = tb_ralvobexNRTAttendanceErrEmail.Text;

        if (emailAttendance == String.Empty)
            emailAttendance = null;
        else
        {
            emailAttendance = emailAttendance.Trim();
            emailAttendance = emailAttendance.TrimEnd(charsToTrim);
        }

        TimeSpan? write_ts = rad_SchedTime.SelectedTime;

        // Hours and minutes are taken from the picker's TimeSpan, so 6:30 PM is saved as 18 and
        // 30, the 24-hour form that Load_Settings reads back.
        int writeHours = write_ts.Value.Hours;
        int writeMinutes = write_ts.Value.Minutes;

        // Profile and grades cutoff are saved only for Wisconsin; for every other state they go to
        // the database as null.
        string profile = null;
        if (state == "WI")
        {
            profile = ddl_profile.SelectedValue;
        }

        string gradesCutoff = null;
        if (state == "WI")
        {
            gradesCutoff = ddl_grades_cutoff.SelectedValue;
        }

        bool isHFjobEnabled = cb_do_scheduled_update_job.Checked;

        string sortOrder = null;
        // Sort order is saved only when PrireTia.Common.IsRalvoBexState returns true.
        if (PrireTia.Common.IsRalvoBexState())
        {
            sortOrder = ddl_sort_order.SelectedValue;
        }


        bool isEnabled = cb_enabled.Checked;
        bool isSpEdEnabled = cb_special_ed_enabled.Checked;

        bool isIDEAEventsEnabled = cb_IDEAEvents_enabled.Checked;
        bool isMcccEnabled = cb_mccc_enabled.Checked;

        // The implementation status comes from the dropdown only for Minnesota; all other states
        // store "0".
        string implementationStatus = "0";

        if (state == "MN")
        {
            implementationStatus = ddl_implementation_status.SelectedValue;
        }

        // The row is replaced rather than updated. This delete removes any existing row for the
        // vendor, and the insert below writes every column again.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tbl_ralvobexIntegrations + " WHERE VendorID=" + (Int16)ExportUtilities_thread_safe.Vendors.WI_RalvoBex + ";");

        // The flags and the time are written straight into the SQL, with booleans as True and
        // False, which MySQL reads as 1 and 0. The texts go in as parameters, and VendorName is
        // always the fixed 'WI RalvoBex'.
        MySqlCommand command = new MySqlCommand("INSERT INTO "
                                                    + tbl_ralvobexIntegrations +
                                                    "  (VendorID, VendorName, IsEnabled, IsSpecialEdEnabled," +
                                                    " IsIDEAEventsEnabled, IsMcccEnabled," +
                                                    "  RealTimeErrorNotificationEmail, " +
                                                    "  RealTimeAttendanceErrorNotificationEmail, " +
                                                    "  WriteHour, WriteMinute, IsScheduledUpdateEnabled, " +
                                                    "  OauthUrl, ApiUrl," +
                                                    " ImmunizationsUrl, IdentityUrl," +
                                                    "  ClientKey, ClientSecret, Profile, GradesCutoff, SortOrder, ImplementationStatus)" +
                                                    "  VALUES (" + (Int16)ExportUtilities_thread_safe.Vendors.WI_RalvoBex + ", 'WI RalvoBex', " +
                                                    isEnabled.ToString() + "," + isSpEdEnabled.ToString() + ", " + isIDEAEventsEnabled.ToString() + ", " + isMcccEnabled.ToString() + ", " +
                                                    "@RealTimeErrorNotificationEmail, " +
                                                     "@RealTimeAttendanceErrorNotificationEmail, " +
                                                     writeHours.ToString() + " , " + writeMinutes.ToString() + "," +
                                                     isHFjobEnabled.ToString() + "," +
                                                     "@OauthUrl, " +
                                                     "@ApiUrl, @ImmunizationsUrl, @IdentityUrl, " +
                                                     "@ClientKey , @ClientSecret, " +
                                                     "@Profile, @GradesCutoff, @SortOrder, " +
                                                     "@ImplementationStatus);");
        // The emails, URLs and implementation status are turned from null into empty strings, so
        // an empty field is stored as an empty value.
        command.Parameters.AddWithValue("@RealTimeErrorNotificationEmail", email_addr ?? "");
        command.Parameters.AddWithValue("@RealTimeAttendanceErrorNotificationEmail", emailAttendance ?? "");
        command.Parameters.AddWithValue("@OauthUrl", oauth_url ?? "");
        command.Parameters.AddWithValue("@ApiUrl", API_url ?? "");
        command.Parameters.AddWithValue("@ImmunizationsUrl", immunizations_url ?? "");
        command.Parameters.AddWithValue("@IdentityUrl", ID_url ?? "");
        command.Parameters.AddWithValue("@ClientKey", client_key);
        command.Parameters.AddWithValue("@ClientSecret", client_secret);
        command.Parameters.AddWithValue("@Profile", profile);
        command.Parameters.AddWithValue("@GradesCutoff", gradesCutoff);
        command.Parameters.AddWithValue("@SortOrder", sortOrder);
        command.Parameters.AddWithValue("@ImplementationStatus", implementationStatus ?? "");

        TelmeLio.DataAccess.SendMySQLCommand(command);

        // Add or re-schedule the Job in Hangfire for this State

        MySqlConnection myConnHF = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The job manager gets the year, the chosen time, both enabled flags, the building-0 specs
        // and the vendor, so it can add or reschedule this state's sync job.
        ralvobex_zenretix.RalvobexScheduledJob UpdateHfStatus = new ralvobex_zenretix.RalvobexScheduledJob();
        UpdateHfStatus.ManageHangfireSyncJob(currentSQLYear, writeHours, writeMinutes, myConnHF, isEnabled, isHFjobEnabled, school, ExportUtilities_thread_safe.Vendors.WI_RalvoBex);

        // The alert is registered here, but it is sent with the response, so it shows only after
        // the building settings below have been saved too.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "InsertScript", "<script language='javascript'>alert('Your changes have been saved.'); </script>", false);


        #region "Save the building_settings Settings"

        string currentSQLYear2 = HttpContext.Current.Session["currentSQLYear"].ToString();
        // The same year rule as in Load_BuildingSettings is used, so rows written here are found
        // when the page loads again.
        string schoolYear = "20" + currentSQLYear2.Substring(2, 2);

        string buildingSettingsTable = "building_settings";

        // Only the building selected in ddl_building is written; other buildings keep their stored
        // rows.
        int buildingNum = Convert.ToInt32(ddl_building.SelectedValue);

        bool student_attendance_section = cb_student_section_attendance.Checked;
        bool student_attendance_school = cb_student_school_attendance.Checked;

        bool ssfspa_unknown = cb_ssfspa_unknown.Checked;

        bool noStudentAddressSend = cb_no_sending_student_addresses.Checked;

        bool doStudentTranscriptSend = cb_send_student_transcript.Checked;  

        bool doChoiceStudentLepSlipaSend = cb_send_Choice_student_lep_slipa.Checked;  

        // The session object must be a CurrentUserSettings instance, and its UserID is recorded on
        // each row written.
        int userRecordNum = ((CurrentUserSettings)Session["currUserObject"]).UserID;

        // Each setting is a delete followed by an insert in one transaction call. This keeps a
        // single row for each year, building and setting name, which is the first row
        // Load_BuildingSettings reads.
        TelmeLio.DataAccess.RunNonQueryTransaction(" DELETE FROM " +
            buildingSettingsTable +
            "  WHERE YearAsOfSpring = " + schoolYear + " AND DbBuildingNumber = "+ buildingNum.ToString()+" AND SettingName = 'RalvoBex_Building_StudentSectionAttendance'; " +
            " INSERT INTO " + buildingSettingsTable + " (UserRecordNumber, SettingName, Value, YearAsOfSpring, DbBuildingNumber) " +
            " VALUES (" + userRecordNum.ToString() + ", 'RalvoBex_Building_StudentSectionAttendance', " +
            student_attendance_section.ToString() + ", " + schoolYear + ", " + buildingNum.ToString()+ "); ");

        TelmeLio.DataAccess.RunNonQueryTransaction(" DELETE FROM " +
            buildingSettingsTable +
            "  WHERE YearAsOfSpring = " + schoolYear + " AND DbBuildingNumber = " + buildingNum.ToString() + " AND SettingName = 'RalvoBex_Building_StudentSchoolAttendance'; " +
            " INSERT INTO " + buildingSettingsTable + " (UserRecordNumber, SettingName, Value, YearAsOfSpring, DbBuildingNumber) " +
            " VALUES (" + userRecordNum.ToString() + ", 'RalvoBex_Building_StudentSchoolAttendance', " +
            student_attendance_school.ToString() + ", " + schoolYear + ", " + buildingNum.ToString() + "); ");


        TelmeLio.DataAccess.RunNonQueryTransaction(" DELETE FROM " +
           buildingSettingsTable +
           "  WHERE YearAsOfSpring = " + schoolYear + " AND DbBuildingNumber = " + buildingNum.ToString() + " AND SettingName = 'RalvoBex_Building_SSFSPA_Unknown'; " +
           " INSERT INTO " + buildingSettingsTable + " (UserRecordNumber, SettingName, Value, YearAsOfSpring, DbBuildingNumber) " +
           " VALUES (" + userRecordNum.ToString() + ", 'RalvoBex_Building_SSFSPA_Unknown', " +
           ssfspa_unknown.ToString() + ", " + schoolYear + ", " + buildingNum.ToString() + "); ");


        TelmeLio.DataAccess.RunNonQueryTransaction(" DELETE FROM " +
            buildingSettingsTable +
            " WHERE YearAsOfSpring = " + schoolYear + " AND DbBuildingNumber = " + buildingNum.ToString() + " AND SettingName = 'RalvoBex_Building_NoStudentAddressSend'; " +
            " INSERT INTO " + buildingSettingsTable + " (UserRecordNumber, SettingName, Value, YearAsOfSpring, DbBuildingNumber) " +
            " VALUES (" + userRecordNum.ToString() + ", 'RalvoBex_Building_NoStudentAddressSend', " +
            noStudentAddressSend.ToString() + ", " + schoolYear + ", " + buildingNum.ToString() + "); ");


        TelmeLio.DataAccess.RunNonQueryTransaction(" DELETE FROM " +
            buildingSettingsTable +
            " WHERE YearAsOfSpring = " + schoolYear + " AND DbBuildingNumber = " + buildingNum.ToString() + " AND SettingName = 'RalvoBex_Building_DoStudentTranscriptSend'; " +
            " INSERT INTO " + buildingSettingsTable + " (UserRecordNumber, SettingName, Value, YearAsOfSpring, DbBuildingNumber) " +
            " VALUES (" + userRecordNum.ToString() + ", 'RalvoBex_Building_DoStudentTranscriptSend', " +
            doStudentTranscriptSend.ToString() + ", " + schoolYear + ", " + buildingNum.ToString() + "); ");


        // The LEP/SLIPA row is written only when the profile is Choice; under any other profile
        // the existing row is left as it is.
        if (ddl_profile.SelectedValue == "Choice")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(" DELETE FROM " +
                buildingSettingsTable +
                " WHERE YearAsOfSpring = " + schoolYear + " AND DbBuildingNumber = " + buildingNum.ToString() + " AND SettingName = 'RalvoBex_Building_DoChoiceStudentLepSlipaSend'; " +
                " INSERT INTO " + buildingSettingsTable + " (UserRecordNumber, SettingName, Value, YearAsOfSpring, DbBuildingNumber) " +
                " VALUES (" + userRecordNum.ToString() + ", 'RalvoBex_Building_DoChoiceStudentLepSlipaSend', " +
                doChoiceStudentLepSlipaSend.ToString() + ", " + schoolYear + ", " + buildingNum.ToString() + "); ");
        }

        // The preference is saved for user 0 under the same Hidden key and type that Load_Settings
        // reads.
        Common_thread_safe.SaveKeyValueToPreference(0,
                                        (int)MyEnums.PrefereceType.Hidden,
                                        "RalvoBexReportDetailLevel",
                                        DropDownReportDetailLevel.SelectedValue,
                                        myConnHF);
        #endregion
        

    }

    /// <summary>
    /// When the picker is set to a time later than now, the sync's last-performed time is stored as
    /// that clock time on the previous day. Nothing is saved for a time that is not later than now.
    /// </summary>
    protected void rad_SchedTime_SelectedDateChanged(object sender, Telerik.Web.UI.Calendar.SelectedDateChangedEventArgs e)
    {
        string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        // The same year rule as elsewhere applies, so a value such as "2425" gives 2025; that year
        // keys the preference below.
        int schoolYear = int.Parse("20" + currentSQLYear.Substring(2, 2));

        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()); 

        DateTime rightNow = DateTime.Now;

        if (e.NewDate.Value > rightNow) // Check that the chosen time is GREATER than TODAY->NOW!
        {
            // Set the Daily Sync back to yesterday at the chosen time

            DateTime yesterdayAtGivenTime = new DateTime(rightNow.Year, rightNow.Month, rightNow.Day, e.NewDate.Value.Hour, e.NewDate.Value.Minute, 0);
            // For example, if the picker gives 18:30 today and it is 10:00 now, day D at 18:30
            // becomes day D-1 at 18:30, with seconds set to zero. The value is saved as text in
            // the current culture's format.
            yesterdayAtGivenTime = yesterdayAtGivenTime.AddDays(-1);

            Common_thread_safe.SaveKeyValueToPreference(schoolYear,
                                            (int)MyEnums.PrefereceType.Hidden,
                                            "RalvoBexDailySyncLastPerformedTime",
                                            yesterdayAtGivenTime.ToString(),
                                            myConnection);
        }


    }

    

    
}
