/*
 * Serves a settings page where users view and edit attendance reasons, per-grade half-day and
 * full-day cutoffs and, for NE and IA licenses, per-grade period attendance data entry settings,
 * and where an existing year's attendance can be recalculated. On first load the page sets panel
 * visibility and the edit privilege, then binds the reasons and cutoffs grids from SQL queries
 * inside update panels. Each grid's editing handler sets EditIndex, rebinds and then adjusts the
 * edit row's controls; each updating handler reads those controls, writes through
 * RunParameterizedUpdate, resets EditIndex to -1 and rebinds. The edit privilege lives in
 * ViewState, the school year comes from Session, and two preference entries keyed to the following
 * school year record the last settings update and whether settings are marked ready.
 */
using System;
using System.Web;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLio;
using LoginSecurity;
using RalraTo;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Collections.Generic;

public partial class edit_reasons_cutoffs : System.Web.UI.Page
{
    /// <summary>
    /// Edit privilege for the current user, kept in ViewState so it survives postbacks; it reads as
    /// false whenever it was never assigned on this page's first load.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                // The stored object is always a bool because only the setter writes this key.
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs on the first request only; later postbacks rely on ViewState and on the
        // event handlers to rebind grids.
        if (!Page.IsPostBack)
        {
            //attendance data entry settings for NE, IA

            if (!Lic_Specs.LoggedIntoDistrict())
            {
                // The not-in-district panel is shown and the setup below continues only when no
                // district login is active.
                this.pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                this.pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                // With a district login, the in-district panel is shown and this return ends
                // setup, so the privilege, buttons and grid loads below are not run and
                // edit_allowed keeps its default of false.
                return;
            }

            // Must be set before LoadCutoffData and before the reasons grid renders, since both
            // read edit_allowed to decide whether the first grid column is shown.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv((int)Utils.UserPrivileges.EditCreditHoursAndReasons);

            if (!edit_allowed)
            {
                // Shown only to users without the privilege, so they know the grids cannot be
                // edited.
                lbl_Read_Only.Visible = true;
            }

            // Editors first see only the password button; the retroactive button stays hidden
            // until btn_ok_retroactive_password_Click accepts the password.
            btn_retroactive_password.Visible = edit_allowed;
            btn_retroactive.Visible = false;

            // The OK button's client click first calls a page script function named
            // Run_Retroactive and then the generated postback reference, so the click still posts
            // back to btn_ok_retroactive_password_Click.
            btn_ok_retroactive_password.Attributes.Add("onclick", "Run_Retroactive();" + Page.ClientScript.GetPostBackEventReference(btn_ok_retroactive_password, null)
                + ";");

            // The license state is taken from the first building's specs (index 0) and drives
            // which sections and columns appear.
            string lic_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

            // The data entry settings section appears for NE or IA; the ready checkbox appears for
            // IA only.
            ph_period_attendance_data_entry_settings.Visible = (lic_state == "NE" || lic_state == "IA");
            ph_attendance_settings_ready.Visible = (lic_state == "IA");

            // Order matters: both loads read edit_allowed, which was set just above.
            LoadReasonsData();
            LoadCutoffData();
            SetLastCompletedLabel();

            // The ready flag is an IA-only setting, so its checkbox is synced from preferences
            // only for that state.
            if (lic_state == "IA") {
                SetAttendanceSettingsReadyCheckbox();
            }

        }    

    }

           
    /// <summary>
    /// Server click of the retroactive button, which is made visible only after a correct password.
    /// </summary>
    protected void btn_retroactive_OnClick(object sender, EventArgs e)
    {
        Run_Retroactive();
    }

    /// <summary>
    /// Recalculates stored attendance: it backs up the year's Attendance table, fetches every
    /// student-day whose period codes are not all Enrolled, and passes each one, re-queried in
    /// full, to Attendance.UpdateAMPM with the client number and user name, then logs the run and
    /// clears the cutoff-change warning.
    /// </summary>
    protected void Run_Retroactive()
    {
        int indistCode = Lic_Specs.GetClientNumAsLong();
        String user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The backup is taken before any row is passed to UpdateAMPM, so it holds the table as it
        // was before this run.
        SqlGenericFunctions.CreateTableBackup(SqlTableDefinitions.GetAYearTablename("Attendance"));
        // Only StuRefNum and DayNumber are read from these rows; the full row for each pair is
        // fetched again inside the loop.
        DataTable dt_stu = getStudentsForUpdate();
        int num = dt_stu.Rows.Count;
        string str_StuRef = "";
        string str_Day = "";
        for (int i = 0; i < num; i++)
        {
            str_StuRef = Convert.ToString(dt_stu.Rows[i]["StuRefNum"]);
            str_Day = Convert.ToString(dt_stu.Rows[i]["DayNumber"]);
            // getStudentForUpdate adds a grade 0 to 12 filter, so students in other grades produce
            // an empty table here.
            Attendance.UpdateAMPM(getStudentForUpdate(str_StuRef, str_Day), indistCode, user);
        }
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), 
            "Retroactive Attendance executed from Edit Reasons and Cutoffs page by user: " + user + ".");
        // Resetting the hidden flag to 0 keeps the warning from coming back until cutoffs are
        // changed again.
        this.hdn_show_retroactive_message.Value = "0";
        this.lbl_retroactive_warning.Visible = false;
        // The warning label sits in this update panel, so the panel must be refreshed for the hide
        // to reach the browser on a partial postback.
        this.update_panel_retroactive.Update();
    }

    /// <summary>
    /// Binds one grid row per reason line, with ten counts of how many PeriodAttendance rows use
    /// that line in period columns 00 to 09; gv_Reasons_RowEditing reads these counts to decide
    /// whether the description may be edited.
    /// </summary>
    protected void LoadReasonsData()
    {
        string tbl_sys_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
        // The descriptor lookup always uses this fixed NE table, whatever the license state.
        string tbl_aecd = "static_AttendanceEventCategoryDescriptor_NE";
        // The session school year filters descriptors by validity: for 2024, a descriptor matches
        // when its start year is NULL or at most 2024 and its end year is NULL or at least 2024.
        short currSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string tbl_attend = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT r.LineNumber , r.IsValidReason , r.Reasons , r.Descriptor , aecd.Description , r.IsExemptFromTruancy " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per00Reason = LineNumber AND LineNumber > 0) AS Per00ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per01Reason = LineNumber AND LineNumber > 0) AS Per01ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per02Reason = LineNumber AND LineNumber > 0) AS Per02ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per03Reason = LineNumber AND LineNumber > 0) AS Per03ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per04Reason = LineNumber AND LineNumber > 0) AS Per04ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per05Reason = LineNumber AND LineNumber > 0) AS Per05ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per06Reason = LineNumber AND LineNumber > 0) AS Per06ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per07Reason = LineNumber AND LineNumber > 0) AS Per07ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per08Reason = LineNumber AND LineNumber > 0) AS Per08ReasonCount " +
                                                            ", (SELECT COUNT(*) FROM " + tbl_attend + " WHERE Per09Reason = LineNumber AND LineNumber > 0) AS Per09ReasonCount " +
                                                            "FROM " + tbl_sys_reasons + " r " +
                                                            "LEFT JOIN " + tbl_aecd + " aecd " +
                                                            "ON aecd.Code = r.Descriptor " +
                                                            "AND (aecd.StartYearAsOfFall IS NULL OR aecd.StartYearAsOfFall <= " + currSchoolYear + ") " +
                                                            "AND (aecd.EndYearAsOfFall IS NULL OR aecd.EndYearAsOfFall >= " + currSchoolYear + ") " +
                                                            "AND aecd.Code != '' " +
                                                            "ORDER BY LineNumber;");

        // Rebinding also applies the current gv_reasons.EditIndex, which is how the edit and
        // cancel handlers switch the row template.
        gv_reasons.DataSource = dt;
        gv_reasons.DataBind();
        // The grid is inside an update panel, so it must be refreshed explicitly for partial
        // postbacks to show the new data.
        update_panel_reasons.Update();
    }

    /// <summary>
    /// Loads one row per grade from the cutoffs table, kept only when at least one student in the
    /// current building has that grade, and binds the same table to both the cutoffs grid and the
    /// data entry settings grid.
    /// </summary>
    protected void LoadCutoffData()
    {
        string tbl_sys_cutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Cutoffs");

        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
        // The current building number is converted to short and inlined into the WHERE clause.
        short indistrCode = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string licstate = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The inner JOIN drops grades that have no students in this building, and GROUP BY Grade
        // collapses the many student matches into one row per grade, for example 30 grade-5
        // students give one grade-5 row.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT si_co.Grade, si_co.HalfDayCutoff, si_co.FullDayCutoff, si_co.RalvoBex_NumPeriods, si_co.RalvoBex_PeriodsString, si_co.RalvoBex_EnableStudentSectionAttendance " +
                                                            "FROM " + tbl_sys_cutoffs + " si_co " +
                                                            "JOIN " + tbl_students + " stu " +
                                                            "ON stu.Grade = si_co.Grade " +
                                                            "WHERE stu.DbBuildingNumber = " + indistrCode.ToString() + " " +
                                                            "GROUP BY si_co.Grade " +
                                                            "ORDER BY si_co.Grade ASC;");

        // The first cutoffs column is shown only to users with edit privilege.
        gv_cutoffs.Columns[0].Visible = edit_allowed;
        gv_cutoffs.DataSource = dt;
        gv_cutoffs.DataBind();


        if (licstate == "NE")
        {
            // For NE, the first settings column follows the edit privilege the same way.
            gv_attendance_data_entry_settings.Columns[0].Visible = edit_allowed;
        }
        else if (licstate == "IA")
        {
            int next_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
            MySqlConnection myCon = new MySqlConnection(DataAccess.ConnectionString());
            String all_values = "";
            String zenretix_val = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(next_year, -1, "period_attendance_settings_ready_for_SIF_agent", "", myCon, ref all_values);
        }
        // Both grids are bound from this one DataTable, so any change to the query affects both.
        gv_attendance_data_entry_settings.DataSource = dt;//same as cutoffs data
        gv_attendance_data_entry_settings.DataBind();

        // Refreshes the panel holding both grids and the ready checkbox.
        update_panel_cutoffs.Update();
    }

    /// <summary>
    /// Puts a settings row into edit mode and pre-checks the period combo box from the saved period
    /// string.
    /// </summary>
    protected void gv_attendance_data_entry_settings_RowEditing(object sender, GridViewEditEventArgs e)
    {

        gv_attendance_data_entry_settings.EditIndex = e.NewEditIndex;
        // LoadCutoffData rebinds the grid so the row renders with its edit template; the index is
        // applied again afterwards before the row is looked up.
        LoadCutoffData();
        gv_attendance_data_entry_settings.EditIndex = e.NewEditIndex;//get the new edit index again after reload
        // The row fetched here is the freshly bound edit row, whose template contains the combo
        // box.
        GridViewRow row = gv_attendance_data_entry_settings.Rows[gv_attendance_data_entry_settings.EditIndex];
        Label lbl_grade = (Label)row.FindControl("lbl_grade");
        Label lbl_num_periods = (Label)row.FindControl("lbl_num_periods");
        Label lbl_periods = (Label)row.FindControl("lbl_periods");

        String str_periods = lbl_periods.Text;
        RadComboBox rcb_periods = (RadComboBox)row.FindControl("rcb_periods");
        foreach (RadComboBoxItem item in rcb_periods.Items)
        {
            String item_value = item.Value;
            // The exact text "All items checked" checks every item, regardless of what else the
            // string holds.
            if (str_periods == "All items checked")
            {
                item.Checked = true;
            }
            else {
                // Otherwise an item is checked when its value occurs anywhere in the saved string;
                // for "3,1", items with values 1 and 3 are checked.
                item.Checked = str_periods.Contains(item_value);//periods have no expected order, use contains
            }
        }
    }

    /// <summary>
    /// Leaves edit mode by clearing EditIndex and rebinding, discarding unsaved combo and checkbox
    /// changes.
    /// </summary>
    protected void gv_attendance_data_entry_settings_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        this.gv_attendance_data_entry_settings.EditIndex = -1;
        LoadCutoffData();
    }

    /// <summary>
    /// Saves one grade's period settings, records who changed them and when, and clears the IA
    /// ready flag so settings must be confirmed again before submission.
    /// </summary>
    protected void gv_attendance_data_entry_settings_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        string tbl_sys_cutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Cutoffs");

        GridViewRow row = gv_attendance_data_entry_settings.Rows[e.RowIndex];
        String grade = ((Label)row.FindControl("lbl_grade")).Text;
        bool hasSectionAtt = ((CheckBox)row.FindControl("cb_enable_stu_section_attendance")).Checked;
        RadComboBox rcb_periods = (RadComboBox)row.FindControl("rcb_periods");
        String str_periods = "";
        int num = 0;
        List<string> values = new List<string>();
        // Counts checked items and collects their texts; checking items 1, 2 and 4 gives num 3 and
        // "1,2,4".
        foreach (RadComboBoxItem item in rcb_periods.Items)
        {
            if (item.Checked)
            {
                num++;
                values.Add(item.Text);
            }
        }
        str_periods = String.Join(",", values);
        String str_num = num.ToString();

        // The count and the 1/0 flag are inlined as numbers, while the period string and grade go
        // in as parameters; every cutoffs row with this grade is updated.
        RunParameterizedUpdate("UPDATE " + tbl_sys_cutoffs + "  SET RalvoBex_NumPeriods = " + str_num + " , RalvoBex_PeriodsString = @periods , " +
                                        "RalvoBex_EnableStudentSectionAttendance = " + (hasSectionAtt ? "1" : "0") + "  " +
                                        "WHERE Grade = @grade;",
                                        new MySqlParameter("@periods", str_periods),
                                        new MySqlParameter("@grade", grade));

        // Preferences are keyed to the session school year plus one, for example 2024 gives 2025;
        // SetLastCompletedLabel and the ready checkbox code use the same key year so they read
        // what is saved here.
        int next_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;

        MySqlConnection myCon = new MySqlConnection(DataAccess.ConnectionString());
        String logged_in_user_name = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The first timestamp is the text shown later in the last-updated label; the second is
        // reformatted for MySQL by ReformatDateTimeForMySQL.
        String date_time_display = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
        String date_time_update_string = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(DateTime
                                                                              .Now
                                                                              .ToString());
        // Records this update; SetLastCompletedLabel reads this entry back to build its message.
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(
                                                next_year,
                                                -1,
                                                "period_attendance_settings_update",
                                                date_time_display,
                                                logged_in_user_name,
                                                date_time_update_string,
                                                myCon);

        // Leaving edit mode and rebinding shows the saved values in read-only rows.
        gv_attendance_data_entry_settings.EditIndex = -1;
        LoadCutoffData();

        // Refreshes the last-updated label with the entry just saved.
        SetLastCompletedLabel();

        String panor_val = "";
        // The ready value is read before it is cleared below, so the alert can tell whether a
        // ready flag was actually removed.
        String zenretix_val = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(next_year, -1, "period_attendance_settings_ready_for_SIF_agent", "", myCon, ref panor_val);
        // Saving an empty value clears the ready flag; SetAttendanceSettingsReadyCheckbox treats
        // an empty value as unchecked.
        GalmeNia.Common_thread_safe.SaveKeyValueToPreference(
                                                next_year,
                                                -1,
                                                "period_attendance_settings_ready_for_SIF_agent",
                                                "",
                                                logged_in_user_name,
                                                date_time_update_string,
                                                myCon);
        // Closes the connection shared by the preference calls above.
        myCon.Close();
        // Keeps the on-screen checkbox in step with the cleared flag without another lookup.
        this.cb_attendance_settings_ready.Checked = false;

        // The alert appears only when a ready flag existed before this update.
        if (zenretix_val != "") {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", 
            "<script language='javascript'>alert('Attendance submission has been disabled while you edit these settings.  Please check the checkbox for Attendance is ready... below when you are finished editing these settings.'); </script>", 
                                                    false);
        }

        // Pushes the rebound grid, the label and the unchecked box to the browser.
        update_panel_cutoffs.Update();
    }
    /// <summary>
    /// Runs once for each row as it binds and sets grid-wide column visibility and the caption from
    /// the license state and school year.
    /// </summary>
    protected void gv_attendance_data_entry_settings_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        // Header, footer and pager rows have no DataItem, so only data rows reach the settings
        // below.
        if (e.Row.DataItem == null)
        {
            return;
        }

        short currSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string licstate = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The second settings column is shown only for NE before the 2025 school year.
        gv_attendance_data_entry_settings.Columns[1].Visible = (licstate == "NE" && currSchoolYear < 2025);
        // For IA, the caption text depends on whether the school year is 2025 or later; other
        // states keep the markup caption.
        if (licstate == "IA" && currSchoolYear >= 2025) {
            gv_attendance_data_entry_settings.Caption = "Period Attendance settings for data entry as relates to SRI/Panorama attendance submissions as well as zenretix report Period Attendance > Reports > For a Threshold";
        } else if (licstate == "IA")
        {
            gv_attendance_data_entry_settings.Caption = "Period Attendance settings for data entry as relates to Period Attendance > Reports > For a Threshold";
        }

        // Called once per data row, so the label is read from preferences again each time.
        SetLastCompletedLabel();
    }

    protected void rcb_periods_DataBound(object sender, EventArgs e)
    {

    }

    protected void rcb_periods_ItemChecked(object sender, RadComboBoxItemEventArgs e)
    {

    }

    /// <summary>
    /// Puts a cutoffs row into edit mode with the same rebind-then-reapply pattern as the other
    /// grids, then makes both cutoff text boxes editable.
    /// </summary>
    protected void gv_cutoffs_RowEditing(object sender, GridViewEditEventArgs e)
    {
        this.gv_cutoffs.EditIndex = e.NewEditIndex;
        // The rebind renders the edit template, and EditIndex is set again before the edit row is
        // looked up.
        LoadCutoffData();

        this.gv_cutoffs.EditIndex = e.NewEditIndex;

        GridViewRow row = gv_cutoffs.Rows[gv_cutoffs.EditIndex];
        TextBox txt_half_day = (TextBox)row.FindControl("txt_half_day");
        // The text boxes are read-only by default; unlocking and grooving them marks the row as
        // editable.
        txt_half_day.ReadOnly = false;
        txt_half_day.BorderStyle = BorderStyle.Groove;
        TextBox txt_full_day = (TextBox)row.FindControl("txt_full_day");
        txt_full_day.ReadOnly = false;
        txt_full_day.BorderStyle = BorderStyle.Groove;



        update_panel_cutoffs.Update();
    }

    protected void gv_cutoffs_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // Validates and saves a grade's cutoffs, using hidden copies of the values first shown to
        // detect concurrent edits.
        GridViewRow row = gv_cutoffs.Rows[e.RowIndex];

        //Find the textboxes in this row that are the grid template columns that we need to update
        short str_grade = Convert.ToInt16(((TextBox)row.FindControl("txt_grade")).Text);
        // These hidden boxes hold the cutoff values as they were bound, before the user typed
        // anything.
        String str_half_orig = ((TextBox)row.FindControl("txt_hid_half_orig")).Text;
        String str_full_orig = ((TextBox)row.FindControl("txt_hid_full_orig")).Text;
        String str_half_day = ((TextBox)row.FindControl("txt_half_day")).Text;
        String str_full_day = ((TextBox)row.FindControl("txt_full_day")).Text;
        string tbl_sys_cutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Cutoffs");
        //find this entry in the database again, make sure the original values from above still match - to check for concurrent updates
        DataRow[] drows =
            DataAccess.RunSqlQuerywithDataTable("SELECT * " +
                                                "FROM " + tbl_sys_cutoffs + ";")
                      .Select("Grade = " + str_grade);

        // The database values are converted to strings so they can be compared with the hidden
        // originals' text.
        String gr = drows[0]["Grade"].ToString();
        String ha = drows[0]["HalfDayCutoff"].ToString();
        String fu = drows[0]["FullDayCutoff"].ToString();

        short periodsInADay;
        // Checks run in this order and the first failure stops the save: limit by periods in a
        // day, then half versus full, then the concurrency check.
        if (this.CutoffsAreGreaterThanTheNumberOfPeriodsInADay(str_half_day, str_full_day, out periodsInADay))
        {
            // With SchoolPeriods 8 and a full-day cutoff of 9, this error is shown with "(8)".
            SqlGenericFunctions.DisplayError("ValidationError", "Please ensure that your cutoffs are not larger than the number of periods in a day (" + periodsInADay.ToString() + ").", this);
            return;
        }
        else if (this.HalfDayCutoffIsGreaterThanFullDayCutoff(str_half_day, str_full_day)) {
            SqlGenericFunctions.DisplayError("ValidationError", "Your half-day cutoff cannot exceed your full-day cutoff.", this);
            return;
        }
        else if (str_half_orig == ha && str_full_orig == fu)
        {
            RunParameterizedUpdate("UPDATE " + tbl_sys_cutoffs + " " +
                                                "SET  " +
                                                "HalfDayCutoff = @half, " +
                                                "FullDayCutoff = @full " +
                                                "WHERE Grade = @grade;",
                                                new MySqlParameter("@half", str_half_day + " "),
                                                new MySqlParameter("@full", str_full_day),
                                                new MySqlParameter("@grade", gr));
            // The flag tells the block below, and later Run_Retroactive, that cutoffs changed and
            // the retroactive warning should show.
            this.hdn_show_retroactive_message.Value = "1";
        }
        else
        {
            // On a mismatch the user is alerted and the grid is rebound with the current database
            // values, leaving the row in edit mode.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            LoadCutoffData();
            return;
        }

        //Show retroactive message only if updates were performed
        if (Convert.ToInt16(this.hdn_show_retroactive_message.Value) == 1)
        {
            // Stored attendance is not recalculated by this save; the warning points the user to
            // the retroactive run.
            this.lbl_retroactive_warning.Text = "Cutoffs have been changed for all future Attendance calculations. To re-calculate values for existing Attendance, please use the Retroactive button.";
            this.lbl_retroactive_warning.Visible = true;
            this.update_panel_retroactive.Update();
        }

        // Leaves edit mode and rebinds so the saved cutoffs show read-only.
        this.gv_cutoffs.EditIndex = -1;
        LoadCutoffData();


       update_panel_cutoffs.Update();
    }

    /// <summary>
    /// Returns true when either cutoff exceeds SchoolPeriods, read from the first row of the admin
    /// info table; the out parameter always receives that period count so the caller can put it in
    /// the error message.
    /// </summary>
    protected Boolean CutoffsAreGreaterThanTheNumberOfPeriodsInADay(String txt_half_day, String txt_full_day, out short periodsInADay)
    {
        string tbl_sys_admin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        short numPeriods = Convert.ToInt16(
                            DataAccess.RunSqlQuerywithDataTable("SELECT SchoolPeriods " +
                                                                "FROM " + tbl_sys_admin + ";")
                                        .Rows[0]["SchoolPeriods"]);
        // Input that is not a whole number in short range makes Convert.ToInt16 throw a
        // FormatException or OverflowException, so such input is not reported through the return
        // value.
        short half_day = Convert.ToInt16(txt_half_day);
        short full_day = Convert.ToInt16(txt_full_day);

        periodsInADay = numPeriods;

        // With 7 periods, cutoffs 4 and 7 return false, while 4 and 8 return true through the
        // full-day branch.
        if (half_day > numPeriods)
        {
            return true;
        }
        else if (full_day > numPeriods)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// True only when the half-day cutoff is strictly larger, so 4 and 4 returns false; the inputs
    /// are converted with the same Convert.ToInt16 rules as above.
    /// </summary>
    protected Boolean HalfDayCutoffIsGreaterThanFullDayCutoff(String txt_half_day, String txt_full_day)
    {
        short half_day = Convert.ToInt16(txt_half_day);
        short full_day = Convert.ToInt16(txt_full_day);

        if (half_day > full_day)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Leaves cutoffs edit mode and rebinds, dropping whatever the user typed.
    /// </summary>
    protected void gv_cutoffs_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        this.gv_cutoffs.EditIndex = -1;
        LoadCutoffData();

        update_panel_cutoffs.Update();
    }

   /// <summary>
   /// Puts a reason row into edit mode, unlocks its checkboxes, swaps the descriptor text box for a
   /// bound drop-down, and allows the description to be edited only when no attendance row uses the
   /// reason.
   /// </summary>
   protected void gv_Reasons_RowEditing(object sender, GridViewEditEventArgs e)
   {
       this.gv_reasons.EditIndex = e.NewEditIndex;
       // The rebind renders the edit template, and EditIndex is set again before the row is looked
       // up.
       LoadReasonsData();

       this.gv_reasons.EditIndex = e.NewEditIndex;

       GridViewRow row = gv_reasons.Rows[gv_reasons.EditIndex];
       CheckBox cb_include_in_conversion = (CheckBox)row.FindControl("cb_include_in_conversion");
       cb_include_in_conversion.Enabled = true;

       CheckBox cb_exempt_from_truancy = (CheckBox)row.FindControl("cb_exempt_from_truancy");
       cb_exempt_from_truancy.Enabled = true;

       TextBox txt_event_category_descriptor = (TextBox)row.FindControl("txt_event_category_descriptor");
       // The read-only descriptor text is hidden and the drop-down shown in its place;
       // gv_reasons_RowUpdating swaps them back.
       txt_event_category_descriptor.Visible = false;
       DropDownList ddl_event_category_descriptor_edit_Template = (DropDownList)row.FindControl("ddl_event_category_descriptor");
       ddl_event_category_descriptor_edit_Template.Visible = true;

       String configured_event_category_descriptor = ((Label)row.FindControl("lbl_event_category_descriptor")).Text;

       // The quoted list is passed as-is to LoadAttendanceEventCategoryDescriptors; the result
       // must have Text and Value columns for the bindings below.
       DataTable dt_event_category_descriptor_edit_Template = Attendance.LoadAttendanceEventCategoryDescriptors("'', 'E', 'U'");
       ddl_event_category_descriptor_edit_Template.DataSource = dt_event_category_descriptor_edit_Template;
       ddl_event_category_descriptor_edit_Template.DataTextField = "Text";
       ddl_event_category_descriptor_edit_Template.DataValueField = "Value";
       ddl_event_category_descriptor_edit_Template.DataBind();
       // Preselects the saved descriptor; a DropDownList throws if the assigned value is not among
       // its bound items.
       ddl_event_category_descriptor_edit_Template.SelectedValue = configured_event_category_descriptor;

       TextBox txt_reason_desc = (TextBox)row.FindControl("txt_reason_desc");
       Label lbl_Per00ReasonCount = (Label)row.FindControl("lbl_Per00ReasonCount");
       Label lbl_Per01ReasonCount = (Label)row.FindControl("lbl_Per01ReasonCount");
       Label lbl_Per02ReasonCount = (Label)row.FindControl("lbl_Per02ReasonCount");
       Label lbl_Per03ReasonCount = (Label)row.FindControl("lbl_Per03ReasonCount");
       Label lbl_Per04ReasonCount = (Label)row.FindControl("lbl_Per04ReasonCount");
       Label lbl_Per05ReasonCount = (Label)row.FindControl("lbl_Per05ReasonCount");
       Label lbl_Per06ReasonCount = (Label)row.FindControl("lbl_Per06ReasonCount");
       Label lbl_Per07ReasonCount = (Label)row.FindControl("lbl_Per07ReasonCount");
       Label lbl_Per08ReasonCount = (Label)row.FindControl("lbl_Per08ReasonCount");
       Label lbl_Per09ReasonCount = (Label)row.FindControl("lbl_Per09ReasonCount");

       int Per00 = Convert.ToInt32(lbl_Per00ReasonCount.Text);
       int Per01 = Convert.ToInt32(lbl_Per01ReasonCount.Text);
       int Per02 = Convert.ToInt32(lbl_Per02ReasonCount.Text);
       int Per03 = Convert.ToInt32(lbl_Per03ReasonCount.Text);
       int Per04 = Convert.ToInt32(lbl_Per04ReasonCount.Text);
       int Per05 = Convert.ToInt32(lbl_Per05ReasonCount.Text);
       int Per06 = Convert.ToInt32(lbl_Per06ReasonCount.Text);
       int Per07 = Convert.ToInt32(lbl_Per07ReasonCount.Text);
       int Per08 = Convert.ToInt32(lbl_Per08ReasonCount.Text);
       int Per09 = Convert.ToInt32(lbl_Per09ReasonCount.Text);

       // Any nonzero count locks the description, for example Per03 = 2 means the reason is in use
       // in period 03, so its text cannot be changed here.
       if (Per00 > 0 || Per01 > 0 || Per02 > 0 || Per03 > 0 || Per04 > 0 || Per05 > 0 || Per06 > 0 || Per07 > 0 || Per08 > 0 || Per09 > 0) {
           txt_reason_desc.ReadOnly = true;
           txt_reason_desc.BorderStyle = BorderStyle.None;
       }
       else {
           txt_reason_desc.ReadOnly = false;
           txt_reason_desc.BorderStyle = BorderStyle.Groove;
           // When the description is editable, focus goes to it so the user can type at once.
           txt_reason_desc.Focus();
       }

       update_panel_reasons.Update();
   }

   /// <summary>
   /// Leaves reason edit mode, restoring the description text and locking the controls before the
   /// grid is rebound.
   /// </summary>
   protected void gv_reasons_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
   {
       //These two lines put the original data back in the description field.
       //Ensures that data is correct even if two people edit at once.
       GridViewRow row = gv_reasons.Rows[e.RowIndex];
       TextBox txt_hid_reason_orig = (TextBox)row.FindControl("txt_hid_reason_orig");
       TextBox txt_reason_desc = (TextBox)row.FindControl("txt_reason_desc");
       txt_reason_desc.Text = txt_hid_reason_orig.Text;
       txt_reason_desc.BorderStyle = BorderStyle.None;
       txt_reason_desc.ReadOnly = true;
       CheckBox cb_include_in_conversion = (CheckBox)row.FindControl("cb_include_in_conversion");
       cb_include_in_conversion.Enabled = false;
       CheckBox cb_exempt_from_truancy = (CheckBox)row.FindControl("cb_exempt_from_truancy");
       cb_exempt_from_truancy.Enabled = false;
       this.gv_reasons.EditIndex = -1;
       // Clearing EditIndex and rebinding redraws every row from the database in its read-only
       // template.
       LoadReasonsData();

       update_panel_reasons.Update();
   }

   /// <summary>
   /// Saves one reason's description, conversion flag, truancy exemption flag and descriptor,
   /// identified by its line number.
   /// </summary>
   protected void gv_reasons_RowUpdating(object sender, GridViewUpdateEventArgs e)
   {
       GridViewRow row = gv_reasons.Rows[e.RowIndex];
       // The grid is rebound in edit mode before the values are read, and the controls are then
       // read from the row reference taken just above.
       gv_reasons.EditIndex = e.RowIndex;
       LoadReasonsData();

       gv_reasons.EditIndex = e.RowIndex;

       TextBox txt_reason_number = (TextBox)row.FindControl("txt_reason_number");
       CheckBox cb_include_in_conversion = (CheckBox)row.FindControl("cb_include_in_conversion");
       CheckBox cb_exempt_from_truancy = (CheckBox)row.FindControl("cb_exempt_from_truancy");
       TextBox txt_reason_desc = (TextBox)row.FindControl("txt_reason_desc");

       TextBox txt_event_category_descriptor = (TextBox)row.FindControl("txt_event_category_descriptor");
       // Restores the read-only descriptor text box and hides the drop-down, undoing the swap made
       // in gv_Reasons_RowEditing.
       txt_event_category_descriptor.Visible = true;
       DropDownList ddl_event_category_descriptor = (DropDownList)row.FindControl("ddl_event_category_descriptor");
       ddl_event_category_descriptor.Visible = false;


       String str_event_category_descriptor = ddl_event_category_descriptor.SelectedValue;
       String str_reason_desc = txt_reason_desc.Text;

       bool b_conversion = cb_include_in_conversion.Checked;

       bool b_exempt = cb_exempt_from_truancy.Checked;

       string tbl_sys_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
       // The description is passed through StringCleaner and inlined between quotes, the flags are
       // inlined as 1 or 0, and the descriptor and line number go in as parameters.
       RunParameterizedUpdate("UPDATE " + tbl_sys_reasons + " " +
                                        "SET Reasons = '" + GalmeNia.Common_thread_safe.StringCleaner(str_reason_desc) + "' , " +
                                        "IsValidReason = " + (b_conversion ? "1" : "0") + " , " +
                                        "isExemptFromTruancy = " + (b_exempt ? "1" : "0") + " , " +
                                        "Descriptor = @descriptor " +
                                        "WHERE LineNumber = @line;",
                                        new MySqlParameter("@descriptor", str_event_category_descriptor),
                                        new MySqlParameter("@line", txt_reason_number.Text));
       // Leaves edit mode and rebinds so the saved reason shows read-only.
       gv_reasons.EditIndex = -1;
       LoadReasonsData();

       update_panel_reasons.Update();
   }

   private static void RunParameterizedUpdate(string sql, params MySqlParameter[] parameters)
   {
       using (MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString()))
       using (MySqlCommand cmd = new MySqlCommand(sql, con))
       {
           cmd.Parameters.AddRange(parameters);
           con.Open();
           cmd.ExecuteNonQuery();
       }
   }

   /// <summary>
   /// Returns one row per attendance row of each student in the current building who has a
   /// non-empty last name and IncludeInAttendance = 1, with reason line numbers and AM/PM
   /// descriptions for periods 00 to 09, keeping only rows where some period code differs from
   /// Enrolled.
   /// </summary>
   protected DataTable getStudentsForUpdate()
   {
       string tbl_sys_ampm = "static_attendanceampmcodes";
       string tbl_attend = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
       string tbl_sys_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
       string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
       string tbl_day = SqlTableDefinitions.GetAYearTablename("DayNames");

       // The code tests are in the WHERE clause, so a row with no matching code in any period
       // gives NULL comparisons that are never true and is dropped; that also drops students who
       // have no attendance rows.
       return DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , d.DayNumber , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , Grade " +
                                         ", x1.AmPmDescription AS 0_code_desc , x2.AmPmDescription AS 1_code_desc , x3.AmPmDescription AS 2_code_desc , x4.AmPmDescription AS 3_code_desc , x5.AmPmDescription AS 4_code_desc , x6.AmPmDescription AS 5_code_desc , x7.AmPmDescription AS 6_code_desc , x8.AmPmDescription AS 7_code_desc , x9.AmPmDescription AS 8_code_desc , x10.AmPmDescription AS 9_code_desc " +
                                         ", res1.LineNumber AS 0_reason , res2.LineNumber AS 1_reason , res3.LineNumber AS 2_reason , res4.LineNumber AS 3_reason , res5.LineNumber AS 4_reason , res6.LineNumber AS 5_reason , res7.LineNumber AS 6_reason , res8.LineNumber AS 7_reason , res9.LineNumber AS 8_reason , res10.LineNumber AS 9_reason " +
                                         ", a.DayNum , a.StuRefNum " +
                                         "FROM " + tbl_students + " s " +
                                         "LEFT JOIN " + tbl_attend + " a ON a.StuRefNum = s.StuRefNum " +
                                         "LEFT JOIN " + tbl_day + " d ON a.DayNum = d.DayNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res1 ON a.Per00Reason = res1.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res2 ON a.Per01Reason = res2.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res3 ON a.Per02Reason = res3.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res4 ON a.Per03Reason = res4.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res5 ON a.Per04Reason = res5.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res6 ON a.Per05Reason = res6.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res7 ON a.Per06Reason = res7.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res8 ON a.Per07Reason = res8.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res9 ON a.Per08Reason = res9.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res10 ON a.Per09Reason = res10.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x1 ON a.Per00AttendCode = x1.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x2 ON a.Per01AttendCode = x2.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x3 ON a.Per02AttendCode = x3.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x4 ON a.Per03AttendCode = x4.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x5 ON a.Per04AttendCode = x5.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x6 ON a.Per05AttendCode = x6.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x7 ON a.Per06AttendCode = x7.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x8 ON a.Per07AttendCode = x8.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x9 ON a.Per08AttendCode = x9.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x10 ON a.Per09AttendCode = x10.AmPmCode " +
                                         "WHERE s.LastName <> '' " +
                                         "AND ( x1.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x2.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x3.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x4.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x5.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x6.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x7.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x8.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x9.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x10.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + ") " +
                                         "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                         "AND s.IncludeInAttendance = 1;");
   }

   /// <summary>
   /// Same query as getStudentsForUpdate, narrowed to one student reference and day number, which
   /// are inlined, and to grades 0 to 12; Run_Retroactive passes the result to
   /// Attendance.UpdateAMPM.
   /// </summary>
   protected DataTable getStudentForUpdate(String str_StuRef, String str_Day)
   {
       string tbl_sys_ampm = "static_attendanceampmcodes";
       string tbl_attend = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
       string tbl_sys_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");
       string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
       string tbl_day = SqlTableDefinitions.GetAYearTablename("DayNames");

       return DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , d.DayNumber , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , Grade " +
                                         ", x1.AmPmDescription AS 0_code_desc , x2.AmPmDescription AS 1_code_desc , x3.AmPmDescription AS 2_code_desc , x4.AmPmDescription AS 3_code_desc , x5.AmPmDescription AS 4_code_desc , x6.AmPmDescription AS 5_code_desc , x7.AmPmDescription AS 6_code_desc , x8.AmPmDescription AS 7_code_desc , x9.AmPmDescription AS 8_code_desc , x10.AmPmDescription AS 9_code_desc " +
                                         ", res1.LineNumber AS 0_reason , res2.LineNumber AS 1_reason , res3.LineNumber AS 2_reason , res4.LineNumber AS 3_reason , res5.LineNumber AS 4_reason , res6.LineNumber AS 5_reason , res7.LineNumber AS 6_reason , res8.LineNumber AS 7_reason , res9.LineNumber AS 8_reason , res10.LineNumber AS 9_reason " +
                                         ", a.DayNum , a.StuRefNum " +
                                         "FROM " + tbl_students + " s " +
                                         "LEFT JOIN " + tbl_attend + " a ON a.StuRefNum = s.StuRefNum " +
                                         "LEFT JOIN " + tbl_day + " d ON a.DayNum = d.DayNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res1 ON a.Per00Reason = res1.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res2 ON a.Per01Reason = res2.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res3 ON a.Per02Reason = res3.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res4 ON a.Per03Reason = res4.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res5 ON a.Per04Reason = res5.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res6 ON a.Per05Reason = res6.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res7 ON a.Per06Reason = res7.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res8 ON a.Per07Reason = res8.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res9 ON a.Per08Reason = res9.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_reasons + " res10 ON a.Per09Reason = res10.LineNumber " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x1 ON a.Per00AttendCode = x1.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x2 ON a.Per01AttendCode = x2.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x3 ON a.Per02AttendCode = x3.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x4 ON a.Per03AttendCode = x4.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x5 ON a.Per04AttendCode = x5.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x6 ON a.Per05AttendCode = x6.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x7 ON a.Per06AttendCode = x7.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x8 ON a.Per07AttendCode = x8.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x9 ON a.Per08AttendCode = x9.AmPmCode " +
                                         "LEFT JOIN " + tbl_sys_ampm + " x10 ON a.Per09AttendCode = x10.AmPmCode " +
                                         "WHERE s.LastName <> '' " +
                                         "AND Grade>=0 AND Grade<=12 " +
                                         "AND s.StuRefNum =  " + str_StuRef + " " +
                                         "AND a.DayNum = " + str_Day + " " +
                                         "AND ( x1.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x2.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x3.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x4.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x5.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x6.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x7.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x8.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x9.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + " " +
                                            "OR x10.AmPmCode <> " + Convert.ToInt32(RalraTo.AmPm.AmPmCodes.Enrolled).ToString() + ") " +
                                         "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                         "AND s.IncludeInAttendance = 1;");
   }

   /// <summary>
   /// Checks the password typed into the retroactive dialog and, on a match, reveals the
   /// retroactive button and runs the recalculation at once; otherwise it alerts and reopens the
   /// dialog.
   /// </summary>
   protected void btn_ok_retroactive_password_Click(object sender, EventArgs e)
   {
       String password = this.txt_retroactive_password.Text;
       // The expected value comes from LoginSecurity.Security.DateHash over a fixed label and the
       // client number, and the comparison below ignores letter case.
       String userKey = LoginSecurity.Security.DateHash("JMCADMIN", Lic_Specs.GetClientNumAsLong());
       if (password.ToUpper() == userKey.ToUpper())
       {
           // Registers a call to the client-side Run_Retroactive script for when the page returns,
           // in addition to the server-side run below.
           this.Page.ClientScript.RegisterStartupScript(this.GetType(), "CallMyFunction", "Run_Retroactive()", true);
           btn_retroactive.Visible = true;
           this.btn_retroactive.Enabled = true;
           this.btn_retroactive_password.Visible = false;
           // The server-side recalculation runs in this same request, before the panel refresh.
           Run_Retroactive();
           this.update_panel_retroactive.Update();
       }
       else
       {
           ScriptManager.RegisterClientScriptBlock(this.update_panel_retroactive, this.GetType(), "IncorrectPasswordScript", "<script language='javascript'>alert('Incorrect password.');</script>", false);
           // Reshowing the modal popup keeps the password dialog open so the user can try again.
           this.mpe_retroactive.Show();
       }
   }

   /// <summary>
   /// Runs before each render, so column visibility is applied after any rebind in the event
   /// handlers.
   /// </summary>
   protected void gv_reasons_PreRender(object sender, EventArgs e)
   {
       short currSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
       string licstate = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
       GridView gv_sender = (GridView)sender;
       // Column 0 follows the edit privilege, column 1 shows for IA from school year 2024 on, and
       // column 5 shows for NE only.
       gv_sender.Columns[0].Visible = edit_allowed;
       gv_sender.Columns[1].Visible = (licstate == "IA" && currSchoolYear >= 2024);
       gv_sender.Columns[5].Visible = (licstate == "NE");
   }

   /// <summary>
   /// Reads the settings-update preference for the following school year and, when a date is
   /// stored, fills the last-updated label; it returns whether the label was filled.
   /// </summary>
   private bool SetLastCompletedLabel()
   {
       int next_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])+1;
       MySqlConnection myCon = new MySqlConnection(DataAccess.ConnectionString());
       String logged_in_user_name = "";
       String performed_date = "";
       // The returned value is the display date saved by
       // gv_attendance_data_entry_settings_RowUpdating, and the ref argument fills the name used
       // in the message.
       performed_date = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(
                                                next_year,
                                                -1,
                                                "period_attendance_settings_update",
                                                "",
                                                myCon,
                                                ref logged_in_user_name);
       // When nothing is stored, the label is left as it was and false is returned.
       if (!String.IsNullOrEmpty(performed_date))
       {
           this.lbl_last_completed.Text = "Period Attendance settings was last updated for this school year on " + performed_date + " by the user " + logged_in_user_name;
           this.lbl_last_completed.Visible = true;
           return true;
       }
       return false;
   }

   /// <summary>
   /// Checks the ready box exactly when the ready preference for the following school year holds a
   /// non-empty value.
   /// </summary>
   protected void SetAttendanceSettingsReadyCheckbox() {
       String zenretix_val = "";
       int next_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
       MySqlConnection myCon = new MySqlConnection(DataAccess.ConnectionString());
       String all_values = "";
       zenretix_val = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(next_year, -1, "period_attendance_settings_ready_for_SIF_agent", "", myCon, ref all_values);
         
       this.cb_attendance_settings_ready.Checked = zenretix_val != "";

       // The checkbox sits in the cutoffs update panel, so that panel is refreshed.
       this.update_panel_cutoffs.Update();
   }

   /// <summary>
   /// Sets or clears the IA ready flag, which is set only when the box is checked and no grade is
   /// configured with zero periods.
   /// </summary>
   protected void cb_attendance_settings_ready_CheckedChanged(object sender, EventArgs e)
   {
       bool val = this.cb_attendance_settings_ready.Checked;
       int this_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
       int next_year = this_year + 1;
       // Builds the two-digit year pair for the buildings table; school year 2024 gives "2425".
       String school_year_abbrev_str = String.Format("{0:00}{1:00}", this_year % 100, (this_year + 1) % 100);
       MySqlConnection myCon = new MySqlConnection(DataAccess.ConnectionString());
       String username = ((CurrentUserSettings)Session["currUserObject"]).UserName;
       String date_time_display = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss");
       String date_time_update_string = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());

       string tbl_sys_cutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Cutoffs");
       string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
       short indistrCode = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
       string str = "";

       string tbl_sys_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", school_year_abbrev_str);
       // Grouping by DbBuildingNumber, with BuildingNumber as fallback when it is NULL, yields
       // each database building once.
       DataTable dt_distinct_buildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
                                                                            " FROM " + tbl_sys_buildings + " b " +
                                                                            " GROUP BY b.DbBuildingNumber;", myCon);//so that there are no buildings included more than once !! for example BuildingNumber=0 and DbBuildingNumber=0
       // The loop adds one SELECT per distinct building.
       int num_of_distinct_buildings = dt_distinct_buildings.Rows.Count;

       if (num_of_distinct_buildings > 0) {
           for (int iter1 = 0; iter1 < num_of_distinct_buildings; iter1++)
           {

               int this_building = Convert.ToInt16(dt_distinct_buildings.Rows[iter1]["DbBuildingNumber"]);
               int this_tab_building = Convert.ToInt16(dt_distinct_buildings.Rows[iter1]["BuildingNumber"]);

               // Each piece gets its own alias, si_co0, si_co1 and so on, and filters on the
               // current building's number; with two buildings the text is SELECT ... GROUP BY
               // si_co0.Grade UNION SELECT ... GROUP BY si_co1.Grade ORDER BY Grade ASC;.
               str += "SELECT si_co" + iter1 + ".Grade, si_co" + iter1 + ".RalvoBex_NumPeriods, si_co" + iter1 + ".RalvoBex_PeriodsString, si_co" + iter1 + ".RalvoBex_EnableStudentSectionAttendance " +
                                                            "FROM " + tbl_sys_cutoffs + " si_co" + iter1 + " " +
                                                            "JOIN " + tbl_students + " stu " +
                                                            "ON stu.Grade = si_co" + iter1 + ".Grade " +
                                                            "WHERE stu.DbBuildingNumber = " + indistrCode.ToString() + " " +
                                                            "GROUP BY si_co" + iter1 + ".Grade ";
               // UNION goes between pieces only, never after the last one; UNION also removes
               // duplicate rows from the result.
               if (iter1 < num_of_distinct_buildings - 1)
               {
                   str += " UNION ";
               }

           }
           // A trailing ORDER BY after a UNION sorts the combined result by Grade.
           str += "ORDER BY Grade ASC;";
       }
       String concat_counting_sql = str;

       DataTable dt = DataAccess.RunSqlQuerywithDataTable(concat_counting_sql);
       bool good_conf = true;
       // The configuration counts as good only when no returned grade has RalvoBex_NumPeriods = 0.
       good_conf = dt.Select("RalvoBex_NumPeriods = 0").Length == 0;
     
       // The display time is stored only when the box is checked and the configuration is good;
       // otherwise an empty value clears the flag.
       GalmeNia.Common_thread_safe.SaveKeyValueToPreference(
                                                            next_year,
                                                            -1,
                                                            "period_attendance_settings_ready_for_SIF_agent",
                                                            val && good_conf ? date_time_display : "",
                                                            username,
                                                            date_time_update_string,
                                                            myCon);
       myCon.Close();

       // Re-reading the flag resets the box from what was stored, so checking it with a bad
       // configuration leaves it unchecked.
       SetAttendanceSettingsReadyCheckbox();

       // The message appears only for a bad configuration and is cleared otherwise.
       this.lbl_attendance_settings_are_incomplete.Text = good_conf ? "" : "At least one grade in one building does not have a valid attendance configuration.";
   }
}
