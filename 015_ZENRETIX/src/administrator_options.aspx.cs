/*
 * Serves the administrator options page for either one building or a whole district. On first load
 * it checks access, picks the panels that suit the login mode and licensed state, fills the
 * discipline-alert recipient list, and then loads the stored settings row and day-cycle labels
 * into the controls. Each loaded setting is also copied into a matching "_original" text box.
 * Saving can then write every value back in one UPDATE and log the mail, period, SIF, sort and
 * unscheduled-text fields whose values differ. Saving first counts courses whose block length
 * exceeds the chosen periods per day, and asks for confirmation when any exist. Other handlers
 * unlock the mail settings with a password, show or hide day-label boxes, manage the logo image
 * and delete the next year's transcripts.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Net.Mail;

public partial class administrator_options : System.Web.UI.Page
{
    /// <summary>
    /// Year read from the session's schoolSpecsYear, with thisYear as the year after it. Page_Load
    /// recomputes both on every request; they are not kept between postbacks.
    /// </summary>
    private int lastYear;
    private int thisYear;
    /// <summary>
    /// Two-digit year span such as "24-25". Page_Load sets it on every request, including
    /// postbacks, so it is ready when the save handler writes it at the start of each audit log
    /// line.
    /// </summary>
    private string school_year;

    /// <summary>
    /// Counter appended to the logo URL. It lives in ViewState so it survives postbacks, and it
    /// reads as 0 until first set. Raising it changes the URL, so the browser fetches the image
    /// again instead of showing a cached copy.
    /// </summary>
    public int Logo_Extra_Parameter
    {
        get
        {
            if (ViewState["Logo_Extra_Parameter"] == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["Logo_Extra_Parameter"];
            }
        }
        set
        {
            ViewState["Logo_Extra_Parameter"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Access checks, panel setup and loading of saved settings happen only on the first
        // request. On postbacks the controls keep their posted values; reloading here would
        // overwrite the user's edits before the click handlers read them.
        if (!Page.IsPostBack)
        {
            // Admits a user whose UserID is -1 or who holds privilege 18; anyone else is sent to
            // NotAuth.aspx.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18))
            {
                string school_state = Lic_Specs.CurrentBuildingSpecs().lic_State;

                // A building login shows building settings, discipline alerts and transcript
                // deletion. A district login shows tags and time zone instead, and shows the SIF
                // panel only when the licensed state is "IA".
                if (!Lic_Specs.LoggedIntoDistrict())
                {
                    pnl_bldg_stuff.Visible = true;
                    pnl_sif_stuff.Visible = false;
                    ph_tags.Visible = false;
                    pnl_DisciplineAlerts.Visible = true;
                    ph_timezone.Visible = false;
                    lbl_schoolLogo.Text = "School Logo:";
                    ph_delete_transcripts.Visible = true;
                }
                else
                {
                    pnl_bldg_stuff.Visible = false;
                    pnl_sif_stuff.Visible = school_state == "IA";
                    ph_tags.Visible = true;
                    pnl_DisciplineAlerts.Visible = false;
                    ph_timezone.Visible = true;
                    lbl_schoolLogo.Text = "District Logo:";
                    ph_delete_transcripts.Visible = false;
                }

				// The ph_ralvobex area appears only for the five listed state codes.
				ph_ralvobex.Visible = school_state == "WI" || school_state == "NE" || school_state == "MN" || school_state == "KS" || school_state == "MO";
				// This local shadows the school_year field inside this block and holds the numeric
				// year. The gender-ID and pronoun area appears only for state "IA" with a year of
				// 2025 or later, so 2024 hides it and 2025 shows it.
				short school_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
				ph_genderIDandPreferedPronoun.Visible = (school_state == "IA") && ! ( school_year < 2025 );

				// The recipient list must be filled before LoadAdminOptionsData runs, because that
				// method selects saved recipients by finding existing list items by value. With
				// the calls swapped, no item would be found and nothing would be selected.
				LoadUsersEmailList();
                LoadAdminOptionsData();
                // Builds the first logo URL with the ViewState counter, which is 0 on first load.
                LoadFileSchoolLogo(Logo_Extra_Parameter);
            
                // Logic to force admin to unlock setting if Phone (Message Center) is enabled.
                if (Convert.ToBoolean(PhoneSMS.LoadSettings().IsEnabled) == true)
                {
                    // While the message center is enabled, every sending-mail control is disabled
                    // and btn_unlock is shown. These are set only on first load, and only a
                    // correct password in btn_ok_unlock_password_Click turns the controls back on.
                    txt_smtpServer.Enabled = false;

                    txt_email_address_send_from.Enabled = false;
                    txt_email_DisplayName.Enabled = false;
                    cb_requiresSSL.Enabled = false;
                    cb_requiresAuthentication.Enabled = false;
                    txt_username.Enabled = false;
                    txt_password.Enabled = false;

                    lbl_sending_mail.Text = "Sending Email: (Locked because Message Center is enabled)";
                    btn_unlock.Visible = true;
                    lbl_clientNum.Text = "Client #: " + Lic_Specs.CurrentBuildingSpecs().lic_ClientNum.ToString();
                }
            }

            else
            {
                // Redirect with a single argument ends the response, so no further setup runs for
                // a user who is not admitted.
                Response.Redirect("~/NotAuth.aspx");
            }
        }
        //******************************************************
        // Logic to extract corresponding last years in order to set up the page
        // so that the year is properly identified 

        lastYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        // Example: schoolSpecsYear 2024 gives lastYear 2024 and thisYear 2025. Modulo 100 with the
        // 00 format then yields "24-25", and 2099 would give "99-00".
        thisYear = lastYear + 1;

        school_year = String.Format("{0:00}-{1:00}",
                                    lastYear % 100,
                                    thisYear % 100);
        // Hidden fields carry the year span and building name to the client side of the page.
        hdn_school_year.Value = school_year;
        hdn_building_name.Value = Lic_Specs.CurrentBuildingSpecs().lic_Name;

        // The transcript-delete summary shows this span. The delete handler filters on
        // schoolSpecsYear + 1, which equals thisYear here.
        lbl_delete_transcripts_info.Text = "Building: " +
			Lic_Specs.CurrentBuildingSpecs().lic_Name +
			"<br />School year: " +
            school_year;
    }

    /// <summary>
    /// Fills the discipline-alert recipient list with users who have a non-empty email address and
    /// whose discipline privilege column for this building is not '3'. Users are sorted by
    /// username; each item shows the username and carries RecordNum as its value.
    /// </summary>
    protected void LoadUsersEmailList()
    {
        String usertable;
        usertable = "privs";

        // Scope DB column by current building index (users table uses PrivBldg01..10 regardless of building count)
        short bldgNum = Convert.ToInt16(Convert.ToInt16(Session["buildingIndex"]) + 1);
        // Example: buildingIndex 0 gives bldgNum 1 and column PrivBldg01_Discipline, and index 9
        // gives PrivBldg10_Discipline.
        string dbBldgCol = "PrivBldg" + String.Format("{0:00}", bldgNum) + "_Discipline";

        DataTable user_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT RecordNum, Username, EmailAddress, " + dbBldgCol + " FROM " + usertable +
            " WHERE EmailAddress <> '' AND " + dbBldgCol + " <> '" + 3.ToString() + "'" +
            " ORDER BY Username;");

        // The "-" item is added before binding. UpdateAdminOptionsData skips any item whose value
        // is "-" when it builds the saved list.
        lbox_Discipline_email_to.Items.Add(new Telerik.Web.UI.RadListBoxItem("-"));

        lbox_Discipline_email_to.DataTextField = "UserName";
        lbox_Discipline_email_to.DataValueField = "RecordNum";
        lbox_Discipline_email_to.DataSource = user_table;
        lbox_Discipline_email_to.DataBind();
    }

    /// <summary>
    /// Checks the unlock password typed into the popup. The expected value comes from
    /// LoginSecurity.Security.DateHash of a fixed string and the client number. Both sides are
    /// upper-cased, so letter case in the typed value does not matter.
    /// </summary>
    protected void btn_ok_unlock_password_Click(object sender, EventArgs e)
    {
        String passwordEntered,passwordNeeded;
        passwordEntered = txt_unlock_password.Text;
        passwordNeeded = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());

        if (passwordEntered.ToUpper() == passwordNeeded.ToUpper())
        {
            txt_smtpServer.Enabled = true;
            txt_email_address_send_from.Enabled = true;
            txt_email_DisplayName.Enabled = true;
            cb_requiresSSL.Enabled = true;
            cb_requiresAuthentication.Enabled = true;
            txt_username.Enabled = true;
            txt_password.Enabled = true;
            lbl_sending_mail.Text = "Sending Email:";
            btn_unlock.Visible = false;
            // The mail controls sit inside update_panel_main, so the panel is refreshed to send
            // the re-enabled fields back in the partial postback.
            update_panel_main.Update();
        }
        else
        {
            // On a wrong password, an alert is registered against the update panel so it runs
            // after the partial postback. The modal is shown again so the user can retry, and the
            // mail fields stay disabled.
            ScriptManager.RegisterClientScriptBlock(update_panel_main, this.GetType(),
            "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
            mpe_unlock.Show();
            return;
        }
    }

    /// <summary>
    /// Save button. In a building login it counts courses in the year-and-building Courses table
    /// whose BlockLength is greater than the selected periods per day. If any exist, it puts the
    /// count and period value in a confirmation popup and does not save; otherwise it saves at
    /// once. A district login makes no count, so it always saves directly.
    /// </summary>
    protected void btn_update_Click(object sender, EventArgs e)
    {
        // Check all Blocklength are not greater than Periods in Day
        // NOTE: This logic is from administrator_settings_calendar_auto.aspx.cs
        // procedure btn_update_Click
        short number_of_records_greater_than_periods = 0;
        string blocklength_query;

        if (!Lic_Specs.LoggedIntoDistrict())
        {
            string table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            blocklength_query = "SELECT CourseNum, CourseName, BlockLength FROM " + table + " WHERE BlockLength > '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_periodsInDay.SelectedValue) + "';";
            DataTable dt_bl = TelmeLio.DataAccess.RunSqlQuerywithDataTable(blocklength_query);

            if (dt_bl.Rows.Count > 0)
            {
                // Example: periods set to 6 with two courses of block length 7 gives a count of 2
                // and opens the popup.
                number_of_records_greater_than_periods = Convert.ToInt16(number_of_records_greater_than_periods + dt_bl.Rows.Count);
            }
        }

        if (number_of_records_greater_than_periods > 0)
        {
            lbl_check_block_length_courses.Text = number_of_records_greater_than_periods.ToString();
            lbl_check_block_length_periods.Text = ddl_periodsInDay.SelectedValue;

            pnl_div_check_block_length.Visible = true;
            mpe_check_block_length.Show();
        }
        else
        {
            UpdateAdminOptionsData();
        }
    }

    /// <summary>
    /// Confirm button of the block-length popup. It saves without checking again and does not touch
    /// the courses that were counted.
    /// </summary>
    protected void btn_check_block_length_Click(object sender, EventArgs e)
    {
        UpdateAdminOptionsData();
    }

    /// <summary>
    /// Reads the settings row from PrireTia.Common.LoadAdminSettings into the controls, assuming
    /// row 0 exists, and then reads the day-cycle rows from the year-and-building SysInfo_DaysCycle
    /// table. Each setting goes both to its editable control and to a hidden "_original" text box,
    /// which UpdateAdminOptionsData compares against to decide what to log. The method is also
    /// called after every save to show what was stored.
    /// </summary>
    protected void LoadAdminOptionsData()
    {
        string table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");

        DataTable dt = PrireTia.Common.LoadAdminSettings();

        // Loads SIF stuff
        cb_sif_enable.Checked = Convert.ToBoolean(dt.Rows[0]["IsEnableSifEvents"]);
        // Bool columns are kept as their ToString text, so UpdateAdminOptionsData can turn them
        // back into bools with Convert.ToBoolean.
        txt_sif_enable_original.Text = dt.Rows[0]["IsEnableSifEvents"].ToString();

        // Loads Building Settings
        ddl_periodsInDay.SelectedValue = dt.Rows[0]["SchoolPeriods"].ToString();
        txt_periodsInDay_original.Text = dt.Rows[0]["SchoolPeriods"].ToString();

        // Loads Email Stuff
        txt_smtpServer.Text = dt.Rows[0]["SmtpServer"].ToString();
        txt_smtpServer_original.Text = dt.Rows[0]["SmtpServer"].ToString();
        cb_requiresSSL.Checked = Convert.ToBoolean(dt.Rows[0]["IsSMTP_SSL"]);
        txt_requiresSSL_original.Text = dt.Rows[0]["IsSMTP_SSL"].ToString();
        cb_requiresAuthentication.Checked = Convert.ToBoolean(dt.Rows[0]["IsSMTP_Authentication"]);
        txt_requiresAuthentication_original.Text = dt.Rows[0]["IsSMTP_Authentication"].ToString();
        txt_username.Text = dt.Rows[0]["SMTP_AuthUsername"].ToString();
        txt_username_original.Text = dt.Rows[0]["SMTP_AuthUsername"].ToString();
        txt_password.Text = dt.Rows[0]["SMTP_AuthPassword"].ToString();
        txt_password_original.Text = dt.Rows[0]["SMTP_AuthPassword"].ToString();

        rbl_schedule_sort.SelectedValue = dt.Rows[0]["SortScheduleByPreference"].ToString();
        txt_schedule_sort_original.Text = dt.Rows[0]["SortScheduleByPreference"].ToString();

        txt_unscheduled_period.Text = dt.Rows[0]["UnscheduledPeriodText"].ToString();
        txt_unscheduled_period_original.Text = dt.Rows[0]["UnscheduledPeriodText"].ToString();

        txt_email_address_send_from.Text = dt.Rows[0]["SendFromEmailAddress"].ToString();
        txt_email_address_send_from_original.Text = dt.Rows[0]["SendFromEmailAddress"].ToString();

        // Time zone gets no original copy, so changes to it are saved but never logged.
        ddl_timezone.SelectedValue = dt.Rows[0]["TimeZoneValue"].ToString();

        // The display name is read only when SendFromEmailAddress is not DBNull; otherwise both
        // copies are cleared.
        if (dt.Rows[0]["SendFromEmailAddress"] != System.DBNull.Value)
        {
            txt_email_DisplayName.Text = dt.Rows[0]["SentFromDisplayName"].ToString();
            txt_email_DisplayName_original.Text = dt.Rows[0]["SentFromDisplayName"].ToString();
        }
        else
        {
            txt_email_DisplayName.Text = "";
            txt_email_DisplayName_original.Text = "";
        }

        // Saved recipients are a comma-separated list of RecordNum values, read only when
        // SendFromEmailAddress is not DBNull. Example: "12,40" selects the items with values 12
        // and 40. A value with no matching item, such as a user no longer in the list, is skipped.
        if (dt.Rows[0]["SendFromEmailAddress"] != System.DBNull.Value)
        {
            string[] dept_emails = (dt.Rows[0]["AlertDisciplineEmails"].ToString()).Split(',');

            foreach (string e in dept_emails)
            {
                Telerik.Web.UI.RadListBoxItem item = lbox_Discipline_email_to.FindItemByValue(e.ToString());

                if (item != null)
                {
                    item.Selected = true;
                }
            }
        }

        // Days in the cycle is the number of rows in the day-cycle table, so the stored row count
        // decides the dropdown selection.
        DataTable dt_1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT count(LineNumber) AS Total FROM " + table + ";");
        ddl_daysInCycle.SelectedValue = dt_1.Rows[0]["Total"].ToString();

        // Labels are read in LineNumber order, so row n-1 fills box n.
        DataTable dt_2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayLabels FROM " + table + " ORDER BY LineNumber ASC;");

        // Box n is filled when the count exceeds n-1 and hidden otherwise. This method only hides
        // boxes; RedrawDayLabels shows them again. Example: a count of 3 fills boxes 1 to 3 from
        // rows 0 to 2 and hides boxes 4 to 12. Rows past the twelfth are never shown.
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(0))
        {
            txt_dayText1.Text = dt_2.Rows[0]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel1.Visible = false;
            txt_dayText1.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(1))
        {
            txt_dayText2.Text = dt_2.Rows[1]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel2.Visible = false;
            txt_dayText2.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(2))
        {
            txt_dayText3.Text = dt_2.Rows[2]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel3.Visible = false;
            txt_dayText3.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(3))
        {
            txt_dayText4.Text = dt_2.Rows[3]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel4.Visible = false;
            txt_dayText4.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(4))
        {
            txt_dayText5.Text = dt_2.Rows[4]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel5.Visible = false;
            txt_dayText5.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(5))
        {
            txt_dayText6.Text = dt_2.Rows[5]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel6.Visible = false;
            txt_dayText6.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(6))
        {
            txt_dayText7.Text = dt_2.Rows[6]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel7.Visible = false;
            txt_dayText7.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(7))
        {
            txt_dayText8.Text = dt_2.Rows[7]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel8.Visible = false;
            txt_dayText8.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(8))
        {
            txt_dayText9.Text = dt_2.Rows[8]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel9.Visible = false;
            txt_dayText9.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(9))
        {
            txt_dayText10.Text = dt_2.Rows[9]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel10.Visible = false;
            txt_dayText10.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(10))
        {
            txt_dayText11.Text = dt_2.Rows[10]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel11.Visible = false;
            txt_dayText11.Visible = false;
        }

        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(11))
        {
            txt_dayText12.Text = dt_2.Rows[11]["DayLabels"].ToString();
        }
        else
        {
            lbl_dayLabel12.Visible = false;
            txt_dayText12.Visible = false;
        }

        // Check the config file for an SMTP server overriding what is in the database.
        if (System.Configuration.ConfigurationManager.AppSettings["SMTP_servername"] != null)
        {
            // When the SMTP_servername app setting exists, a notice shows its value. The database
            // values are still loaded and saved as usual.
            txt_configfile_app_Override.Visible = true;
            txt_configfile_app_Override.Text = "Stored SMTP settings are being Overridden by App Config file: " + System.Configuration.ConfigurationManager.AppSettings["SMTP_servername"].ToString();
        }
    }

    /// <summary>
    /// Writes every setting on the page back in one UPDATE of the year-and-building admin info
    /// table, logs the changed fields, replaces all day-cycle rows, then reloads the page from the
    /// database. The log lines use the school_year field, which Page_Load sets on every request
    /// before this runs.
    /// </summary>
    protected void UpdateAdminOptionsData()
    {
		string tableAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
		string tableDaysCycle = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_DaysCycle");
        //----------------------------------------------------------------
        // For Auditing
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string schoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        string licNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // Email
        string mail_server = txt_smtpServer.Text;
        string mail_server_original = txt_smtpServer_original.Text;
        bool mail_server_requiresAuthentication = cb_requiresAuthentication.Checked;
        // The hidden originals hold the text written by LoadAdminOptionsData. Parsing it back here
        // lets the new and old bools be compared.
        bool mail_server_requiresAuthentication_original = Convert.ToBoolean(txt_requiresAuthentication_original.Text);
        bool mail_server_requiresSSL = cb_requiresSSL.Checked;
        bool mail_server_requiresSSL_original = Convert.ToBoolean(txt_requiresSSL_original.Text);
        string mail_send_from = txt_email_address_send_from.Text;
        string mail_send_from_original = txt_email_address_send_from_original.Text;
        string mail_send_from_DisplayName = txt_email_DisplayName.Text;
        string mail_send_from_DisplayName_original = txt_email_DisplayName_original.Text;
        string mail_server_authenticateUserName = txt_username.Text;
        string mail_server_authenticateUserName_original = txt_username_original.Text;
        string mail_server_authenticatePassword = txt_password.Text;
        string mail_server_authenticatePassword_original = txt_password_original.Text;

        // Building Settings
        string periods_in_day = ddl_periodsInDay.SelectedValue;
        string periods_in_day_original = txt_periodsInDay_original.Text;

        // SIF
        bool is_sif_enabled = cb_sif_enable.Checked;
        bool is_sif_enabled_original = Convert.ToBoolean(txt_sif_enable_original.Text);

        string schedule_sort_choice_value = rbl_schedule_sort.SelectedValue;
        string schedule_sort_choice_text = rbl_schedule_sort.SelectedItem.Text;
        string schedule_sort_choice_value_original = txt_schedule_sort_original.Text;
        // Stays empty when the original sort value is not 0, 1 or 2, so that log line would show
        // an empty old value.
        string schedule_sort_choice_text_original_english = "";

        // The unscheduled text is stored in its StringCleaner form, while the raw entry is
        // compared with the raw original to decide whether to log.
        string unscheduled_period_English_cleaned = GalmeNia.Common_thread_safe.StringCleaner(txt_unscheduled_period.Text);
        string unscheduled_period_english_dirty = txt_unscheduled_period.Text;
        string unscheduled_period_english_dirty_original = txt_unscheduled_period_original.Text;

        switch (schedule_sort_choice_value_original)
        {
            case "0": schedule_sort_choice_text_original_english = "Semester"; break;
            case "1": schedule_sort_choice_text_original_english = "Trimester"; break;
            case "2": schedule_sort_choice_text_original_english = "Quarter"; break;
        }

        //***********************************************************************
        // Descipline Alerts
        String selectedText, discipline_email_id_list;

        selectedText = "";
        discipline_email_id_list = "";
        
        // Get the Email ID's to send Discipline alerts
        if (lbox_Discipline_email_to.Items.Count > 0)
        {
            // Example: items "-", 12, 40 and 55 with 12 and 55 selected build "12,55,". The
            // placeholder is skipped even if it is selected.
            for (int i = 0; i < lbox_Discipline_email_to.Items.Count; i++)
            {
                if (lbox_Discipline_email_to.Items[i].Value != "-")
                {
                    if (lbox_Discipline_email_to.Items[i].Selected)   // Retrieve one at a time and append it to the variable 
                    {
                        selectedText = lbox_Discipline_email_to.Items[i].Value;
                        discipline_email_id_list = discipline_email_id_list + selectedText + ",";
                    }
                }
            }
        }
        // Drops the trailing comma, so "12,55," becomes "12,55". With nothing selected the list
        // stays empty and an empty string is saved.
        if (discipline_email_id_list.Length > 0)
        {
            discipline_email_id_list = discipline_email_id_list.Remove(discipline_email_id_list.Length - 1, 1);
            discipline_email_id_list = discipline_email_id_list.Trim();
        }

        string timezone_value = ddl_timezone.SelectedValue;
        string timezone_text = ddl_timezone.SelectedItem.Text;

        // Bool values go in unquoted as True or False, which MySQL reads as boolean literals. Text
        // values pass through MySqlHelper.EscapeString or StringCleaner before being placed in
        // quotes.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "UPDATE " + tableAdminInfo + " " +
            "SET " +
            "IsEnableSifEvents = " + is_sif_enabled.ToString() + ", " +
            "SortScheduleByPreference = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(schedule_sort_choice_value) + "', " +
            "UnscheduledPeriodText = '" + unscheduled_period_English_cleaned + "', " +
            "SchoolPeriods = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(periods_in_day) + "', " +
            "SmtpServer = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(mail_server) + "', " +
            "SendFromEmailAddress = '" + GalmeNia.Common_thread_safe.StringCleaner(mail_send_from) + "', " +
            "SentFromDisplayName = '" + GalmeNia.Common_thread_safe.StringCleaner(mail_send_from_DisplayName) + "', " +
            "IsSMTP_Authentication = " + mail_server_requiresAuthentication.ToString() + ", " +
            "IsSMTP_SSL = " + mail_server_requiresSSL.ToString() + ", " +
            "SMTP_AuthUsername = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(mail_server_authenticateUserName) + "', " +
            "SMTP_AuthPassword = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(mail_server_authenticatePassword) + "', " +
            "TimeZoneValue = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(timezone_value) + "', " +
            "TimeZoneText = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(timezone_text) + "', " +
            "AlertDisciplineEmails = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(discipline_email_id_list) + "';");

        //**** Start Logging Mail changes ****
        if (mail_server != mail_server_original)
        {
            // Each changed field adds one line to the general log. The line starts with the school
            // year, building name and license number, and ends with the user name taken from the
            // session.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  SMTP Server changed from " + mail_server_original + " to " + mail_server +
                " by user: " + userName + ".");
        }

        if (mail_send_from != mail_send_from_original)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  Send From Email Address changed from " + mail_send_from_original + " to " + mail_send_from +
                " by user: " + userName + ".");
        }

        if (mail_send_from_DisplayName != mail_send_from_DisplayName_original)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  Send From Email Display Name changed from " + mail_send_from_DisplayName_original + " to " + mail_send_from_DisplayName +
                " by user: " + userName + ".");
        }

        if (mail_server_requiresAuthentication != mail_server_requiresAuthentication_original)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  SMTP server requires authentication changed from " + mail_server_requiresAuthentication_original.ToString() + " to " + mail_server_requiresAuthentication.ToString() +
                " by user: " + userName + ".");
        }

        if (mail_server_requiresSSL != mail_server_requiresSSL_original)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  SMTP server requires secure connection (SSL) changed from " + mail_server_requiresSSL_original.ToString() + " to " + mail_server_requiresSSL.ToString() +
                " by user: " + userName + ".");
        }

        if (mail_server_authenticateUserName != mail_server_authenticateUserName_original)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  Account ID changed from " + mail_server_authenticateUserName_original + " to " + mail_server_authenticateUserName +
                " by user: " + userName + ".");
        }

        // Only the fact of a password change is logged; neither the old nor the new password is
        // written.
        if (mail_server_authenticatePassword != mail_server_authenticatePassword_original)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  Account Password changed" +
                " by user: " + userName + ".");
        }

        if (periods_in_day != periods_in_day_original)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  Number of periods in a day changed from " + periods_in_day_original + " to " + periods_in_day +
                " by user: " + userName + ".");
        }

        if (is_sif_enabled != is_sif_enabled_original)
        {
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  Enable SIF Events changed from " + is_sif_enabled_original.ToString() + " to " + is_sif_enabled.ToString() +
                " by user: " + userName + ".");
        }

        if (schedule_sort_choice_value != schedule_sort_choice_value_original)
        {
            // The old sort is logged by its mapped English name, and the new one by the selected
            // item's text.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  Sort Schedules By changed from " + schedule_sort_choice_text_original_english + " to " + schedule_sort_choice_text +
                " by user: " + userName + ".");
        }

        if (unscheduled_period_english_dirty != unscheduled_period_english_dirty_original)
        {
            // The new value is logged in its cleaned form and the old one as it was loaded.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                school_year + " " +
                schoolName +
                "(" + licNumber + ") " +
                "Admin Options:  Unscheduled Period Text By changed from " + unscheduled_period_english_dirty_original + " to " + unscheduled_period_English_cleaned +
                " by user: " + userName + ".");
        }
        //**** End Logging Mail changes ****

        //****************************
        // Update Days in Cycle
        String query2, query3, query4;

        // Day labels are rewritten by deleting all rows and inserting fresh ones, sent together in
        // a single RunNonQueryTransaction call. Row 1 is always inserted, even when the dropdown
        // is 0.
        query2 = "DELETE FROM " + tableDaysCycle +";";
        query3 = "(1,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText1.Text) + "')";

        // Example: a cycle of 3 with labels A, B and C builds VALUES (1,'A'),(2,'B'),(3,'C').
        // Boxes past the count are ignored even if they still hold text.
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(1))
        {
            query3 = query3 + ",(2,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText2.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(2))
        {
            query3 = query3 + ",(3,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText3.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(3))
        {
            query3 = query3 + ",(4,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText4.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(4))
        {
            query3 = query3 + ",(5,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText5.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(5))
        {
            query3 = query3 + ",(6,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText6.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(6))
        {
            query3 = query3 + ",(7,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText7.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(7))
        {
            query3 = query3 + ",(8,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText8.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(8))
        {
            query3 = query3 + ",(9,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText9.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(9))
        {
            query3 = query3 + ",(10,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText10.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(10))
        {
            query3 = query3 + ",(11,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText11.Text) + "')";
        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(11))
        {
            query3 = query3 + ",(12,'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_dayText12.Text) + "')";
        }

        query4 = "INSERT INTO " + tableDaysCycle + " (LineNumber,DayLabels) " +
            "VALUES " + query3 + ";";

        TelmeLio.DataAccess.RunNonQueryTransaction(query2 + query4);

        // Reloads so that the controls and hidden originals match what was just stored, making
        // them the baseline for the next save's comparisons.
        LoadAdminOptionsData();
    }

    /// <summary>
    /// Shows box n and its label when days in cycle exceeds n-1, and hides them otherwise. Unlike
    /// LoadAdminOptionsData it also turns boxes back on, so raising the count reveals boxes that
    /// were hidden, with whatever text they already held.
    /// </summary>
    protected void RedrawDayLabels()
    {
        //RedrawDayLabels functionality
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(0))
        {
            lbl_dayLabel1.Visible = true;
            txt_dayText1.Visible = true;
        }
        else
        {
            lbl_dayLabel1.Visible = false;
            txt_dayText1.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(1))
        {
            lbl_dayLabel2.Visible = true;
            txt_dayText2.Visible = true;
        }
        else
        {
            lbl_dayLabel2.Visible = false;
            txt_dayText2.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(2))
        {
            lbl_dayLabel3.Visible = true;
            txt_dayText3.Visible = true;
        }
        else
        {
            lbl_dayLabel3.Visible = false;
            txt_dayText3.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(3))
        {
            lbl_dayLabel4.Visible = true;
            txt_dayText4.Visible = true;
        }
        else
        {
            lbl_dayLabel4.Visible = false;
            txt_dayText4.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(4))
        {
            lbl_dayLabel5.Visible = true;
            txt_dayText5.Visible = true;
        }
        else
        {
            lbl_dayLabel5.Visible = false;
            txt_dayText5.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(5))
        {
            lbl_dayLabel6.Visible = true;
            txt_dayText6.Visible = true;
        }
        else
        {
            lbl_dayLabel6.Visible = false;
            txt_dayText6.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(6))
        {
            lbl_dayLabel7.Visible = true;
            txt_dayText7.Visible = true;
        }
        else
        {
            lbl_dayLabel7.Visible = false;
            txt_dayText7.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(7))
        {
            lbl_dayLabel8.Visible = true;
            txt_dayText8.Visible = true;
        }
        else
        {
            lbl_dayLabel8.Visible = false;
            txt_dayText8.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(8))
        {
            lbl_dayLabel9.Visible = true;
            txt_dayText9.Visible = true;
        }
        else
        {
            lbl_dayLabel9.Visible = false;
            txt_dayText9.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(9))
        {
            lbl_dayLabel10.Visible = true;
            txt_dayText10.Visible = true;
        }
        else
        {
            lbl_dayLabel10.Visible = false;
            txt_dayText10.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(10))
        {
            lbl_dayLabel11.Visible = true;
            txt_dayText11.Visible = true;
        }
        else
        {
            lbl_dayLabel11.Visible = false;
            txt_dayText11.Visible = false;

        }
        if (Convert.ToDecimal(ddl_daysInCycle.SelectedValue) > Convert.ToDecimal(11))
        {
            lbl_dayLabel12.Visible = true;
            txt_dayText12.Visible = true;
        }
        else
        {
            lbl_dayLabel12.Visible = false;
            txt_dayText12.Visible = false;
        }
    }

    /// <summary>
    /// Runs when the days-in-cycle choice changes. It only changes visibility; nothing is stored
    /// until save.
    /// </summary>
    protected void ddl_daysInCycle_SelectedIndexChanged(object sender, EventArgs e)
    {
        RedrawDayLabels();
    }

    /// <summary>
    /// Removes the logo by setting BuildingLogo to NULL in the year-and-building admin info table.
    /// It then bumps the counter so the image request uses a new URL instead of a cached one.
    /// </summary>
    protected void lb_no_file_school_logo_Click(object sender, EventArgs e)
    {
		string sqlBuildingsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

		string query = "UPDATE " + sqlBuildingsTable + " SET BuildingLogo = NULL;";
        TelmeLio.DataAccess.RunNonQueryTransaction(query);

        up_building_logo.Update();

        // This keeps the logo image fresh.  Otherwise it usually is cached.
        Logo_Extra_Parameter++;
        LoadFileSchoolLogo(Logo_Extra_Parameter);
    }

    protected void btn_cancel_file_select_school_logo_Click(object sender, EventArgs e)
    {
        // Hides the upload area and shows the change link again, without touching the stored logo.
        ph_file_school_logo.Visible = false;
        lb_change_file_school_logo.Visible = true;

        up_building_logo.Update();
    }

    protected void btn_redraw_file_school_logo_Click(object sender, EventArgs e)
    {
        // Clears the old style first; the counter bump then builds a new background URL so the
        // browser fetches the logo again.
        div_img_building_logo.Attributes["style"] = "";
        up_building_logo.Update();

        // This keeps the logo image fresh.  Otherwise it usually is cached.
        Logo_Extra_Parameter++;
        LoadFileSchoolLogo(Logo_Extra_Parameter);
    }

    /// <summary>
    /// Points the logo box at the GetSpecificLogo.asmx image endpoint for the current SQL year and
    /// building. extra_parameter is appended only to make the URL differ between reloads. The
    /// method also hides the upload area and refreshes the logo update panel.
    /// </summary>
    protected void LoadFileSchoolLogo(int extra_parameter)
    {
        short building_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string current_sql_year = HttpContext.Current.Session["currentSQLYear"].ToString();

        bool is_high_school;
        // Only the out value is used here: when the logo is not a high-school one, the image is
        // shifted down by 25 percent.
        ZENRETIX.Utilities.Specific_Logo_Utilities.GetDistrictOrBuildingLogo(
            current_sql_year,
            building_number.ToString(),
            out is_high_school);

        string vertical_alignment = "";

        if (is_high_school == false)
        {
            vertical_alignment = "transform:translateY(25%);";  // This is needed because the other logos sit in the middle of the logo image.
        }

        // Single quotes wrap the URL for the CSS url() value. Example: extra_parameter 3 ends the
        // query with &extraParameter=3, and the next bump to 4 produces a new URL.
        string strUrl = "'GetSpecificLogo.asmx/GetDistrictAndBuildingImage?" +
                        "yearXXYY=" + current_sql_year +
                        "&building_num=" + building_number.ToString() +
                        "&extraParameter=" + extra_parameter.ToString() +
                        "'";

        div_img_building_logo.Attributes["style"] = "width:128px; height:128px; " + vertical_alignment + " background-image: url(" + strUrl + "); background-repeat: no-repeat;";

        ph_file_school_logo.Visible = false;
        lb_change_file_school_logo.Visible = true;

        up_building_logo.Update();
    }
    
    protected void lb_change_file_school_logo_Click(object sender, EventArgs e)
    {
        // Hands the building number and current SQL year to the async upload configuration before
        // showing the upload area.
        SampleAsyncUploadConfiguration config = radUpload_school__logo.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
        string user_name_clean = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        config.BuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        config.CurrentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        radUpload_school__logo.UploadConfiguration = config;

        ph_file_school_logo.Visible = true;
        lb_change_file_school_logo.Visible = false;

        up_building_logo.Update();
    }

    /// <summary>
    /// Deletes transcripts for year schoolSpecsYear + 1 from the building's transcript tables; for
    /// example, 2024 gives Year = 2025. The course delete runs first because its subquery reads the
    /// student rows that the next statement removes. Courses go only where their CourseNum appears
    /// among that year's non-transfer student rows, while grades and attendance for the year are
    /// all removed.
    /// </summary>
    protected void btn_delete_transcripts_Click(object sender, EventArgs e)
    {
		// These table names carry only the building number, not the year, so the Year column does
		// the year filtering.
		string attendanceTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Attendance");
		string coursesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");
		string gradesTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Grades");
		string studentsTable = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Students");
		int year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

		string query =
            "DELETE FROM " + coursesTable + " WHERE Year = " + year.ToString() + " AND CourseNum IN (SELECT CourseNum FROM " + studentsTable + " WHERE Year = " + year.ToString() + " AND IsTransferGrade = 0);" +
			"DELETE FROM " + studentsTable + " WHERE Year = " + year.ToString() + " AND IsTransferGrade = 0;" +
			"DELETE FROM " + gradesTable + " WHERE Year = " + year.ToString() + ";" +
			"DELETE FROM " + attendanceTable + " WHERE Year = " + year.ToString() + ";";
        TelmeLio.DataAccess.RunNonQueryTransaction(query);

        // The alert is registered on the page, so it runs once the response loads.
        ScriptManager.RegisterClientScriptBlock(
            (Page)this,
            typeof(Page),
            "DeletedTranscripts",
            "<script language='javascript'>alert('Transcripts have been deleted.'); </script>",
            false
        );
    }
}
