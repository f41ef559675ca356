/*
 * Web page that lets a district user choose which lunch accounts get low-balance notices and print
 * them, optionally with a phone call sent at once or at a chosen time. It also keeps one recurring
 * scheduled run of the same report per building. The choices are by days of balance left, by
 * minimum balances, all accounts, or a hand-picked list of students. On first load it reads the
 * district time zone, fills the building list, resets the choices, and checks that every student
 * grade falls in a pricing interval. It then loads the building's notice message, its saved
 * schedule and the exclusion list. Schedule settings are saved as one '&key=value' string, and
 * LoadReportSchedule parses that string back by the positions of its keys, so building and parsing
 * must keep the same key order.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;

using MySql.Data.MySqlClient;
using MySql.Data;

using TelmeLio;
using SelroTro;
using PrireTia;
using GalmeNia;

using Telerik.Web.UI;

/// <summary>
/// Code-behind page. The building dropdown's value keys the message table, the student search
/// filter and the schedule row. School year and district time zone live in ViewState so they
/// survive postbacks.
/// </summary>
public class low_balance_notices : System.Web.UI.Page
{    
    protected Panel pnl_notindistrict;
    protected Label lbl_indistrict;

    protected progress ucProgress; // this declaration enables automatic update of wait time bar

    protected Panel pnl_indistrict;
    
    protected UpdatePanel update_panel_main;

    protected PlaceHolder ph_warning_message;
    protected Label lbl_warning_message;

    protected Label lbl_select;
    protected RadioButtonList rbl_select;

    protected PlaceHolder ph_days;
    protected Label lbl_days1;
    protected TextBox txt_days;
    protected Label lbl_days2;
    protected PlaceHolder ph_balances;
    protected Label lbl_balance;
    protected TextBox txt_balance;
    protected Label lbl_balance_reduced;
    protected TextBox txt_balance_reduced;
    protected PlaceHolder ph_random;
    protected Label lbl_find_student;
    protected RadComboBox wc_students;
    protected ListBox lbox_student_sub;
    
    protected Panel pnl_schedule;
    protected HiddenField hdn_auto_sequence_id;
    protected CheckBox cb_schedule_report;
    protected RadioButtonList rbl_schedule_interval;
    protected RadDatePicker rad_ScheduleDateReport;
    protected RadTimePicker rad_ScheduleTimeReport;
    protected Label lbl_email_to;
    protected TextBox txt_email_to;
    protected PlaceHolder ph_report_info;
    protected Label lbl_created;
    protected Label lbl_created_data;
    protected Label lbl_building_number;
    protected Label lbl_building_number_data;
    protected Label lbl_report_definition;
    protected Label lbl_report_definition_data;
    protected Button btn_schedule_save;
    
    protected Label lbl_sort;
    protected Label lbl_form_height;
    protected RadioButtonList rbl_sort;
    protected RadioButtonList rbl_form_height;

    protected Label lbl_building;
    protected DropDownList ddl_building;

    protected CheckBox cb_phone_call;
    protected Panel pnl_scheduleMessage;
    protected RadioButtonList rbl_scheduleTime;
    protected Panel pnl_DateTime;
    protected RadDatePicker rad_ScheduleDate_message;
    protected RadTimePicker rad_ScheduleTime_message;
    protected CheckBox cb_email;
    protected Label lbl_reply_to;
    protected TextBox txt_reply_to;
    protected CheckBox cb_inactive_students;
    protected Label lbl_message;
    protected TextBox txt_lunch_notice_message;
    protected Button btn_save_message;
    
    protected Button btn_ok;

    protected UpdatePanel update_panel_exclusions;
    protected Label lbl_exclusions_note;
    protected Repeater rpt_contacts_f;

    protected UpdatePanel update_panel_QuickLinks;
    protected LinkButton lb_exclusions_list;

    /// <summary>
    /// Set once on first load from the session value schoolSpecsYear and passed to the print
    /// routine on every OK click.
    /// </summary>
    public Int16 school_year_as_of_fall { get { return (Int16)ViewState["school_year_as_of_fall"]; } set { ViewState["school_year_as_of_fall"] = value; } }

    /// <summary>
    /// District time zone value used as the target zone of MySQL CONVERT_TZ when the saved run time
    /// is read back. An unset entry reads as an empty string.
    /// </summary>
    public string pDistrictTimeZoneValue { get { string dvValue = (string)ViewState["pDistrictTimeZoneValue"]; if (dvValue != null) { return dvValue; } else { return string.Empty; } } set { ViewState["pDistrictTimeZoneValue"] = value; } }
    /// <summary>
    /// District time zone id passed to TimeZoneInfo.FindSystemTimeZoneById when a scheduled run
    /// time is saved. An unset entry reads as an empty string.
    /// </summary>
    public string pDistrictTimeZoneText { get { string dvValue = (string)ViewState["pDistrictTimeZoneText"]; if (dvValue != null) { return dvValue; } else { return string.Empty; } } set { ViewState["pDistrictTimeZoneText"] = value; } }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        // Registering the OK button as a postback control makes its click do a full page postback
        // instead of an asynchronous update-panel postback.
        scriptManager.RegisterPostBackControl(btn_ok);
        // Gives asynchronous postbacks up to 600 seconds before they time out.
        scriptManager.AsyncPostBackTimeout = 600;
        
        if (!this.Page.IsPostBack)
        {
            // Everything inside this block runs only on the first request. Later postbacks rely on
            // control state and the ViewState properties above.
            school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;

                // The numeric argument is passed through as it stands.
                CurrentUserSettings.GetCurrentUserPriv(9);

                // Building number 0 selects the admin-info table that holds the district time
                // zone.
                int sy = 0;

                string tableSysInfoAdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", sy);
                DataTable dtSysInfoAdminInfo = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + tableSysInfoAdminInfo + ";");
                // Reads row 0 of the admin-info table, so the table needs at least one row.
                pDistrictTimeZoneValue = dtSysInfoAdminInfo.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = dtSysInfoAdminInfo.Rows[0]["TimeZoneText"].ToString();

                // The building count comes from the session. Each entry shows "number - name" and
                // carries the building number as its value.
                short numOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    // The building list must be filled before ResetSearch and
                    // LoadLunchNotificationMessage, because both use the dropdown's selection.
                    ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number) );
                }

                string ctlEmailTo = cb_email.ClientID.ToString();
                // Clicking the email checkbox runs the client-side function ChangeEmailAddress
                // with the checkbox's client id. The function's return value decides whether the
                // click goes ahead.
                cb_email.Attributes.Add("onclick", "return ChangeEmailAddress('" + ctlEmailTo + "');");
                // Prefills the reply-to address with the user's last saved value, or an empty
                // string when none is stored.
                txt_reply_to.Text = Common.LoadPreference("LowBalanceNotices_ReplyTo", "");

                ResetSearch();
                // May disable the OK button when some grade has no pricing interval.
                CheckGrades();
                
                // The phone-call option stays disabled unless phone/SMS settings report it as
                // enabled.
                if (!Convert.ToBoolean(PhoneSMS.LoadSettings().IsEnabled))
                {
                    cb_phone_call.Enabled = false;
                }
                ResetRadDateTime();
                // The call-scheduling panel stays hidden until the phone-call box is ticked.
                pnl_scheduleMessage.Visible = false;
                LoadLunchNotificationMessage();

                // Needs pDistrictTimeZoneValue, set above, because the schedule query converts the
                // stored time into that zone.
                LoadReportSchedule();

                BuildExclusions();
                
                update_panel_main.Update();
            }
        }
    }
    /// <summary>
    /// Reloads everything that is keyed by building. ManageSelect also resets the selection inputs
    /// to their defaults and clears any picked students, except in the hand-picked mode.
    /// </summary>
    protected void ddl_building_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadLunchNotificationMessage();
        
        ManageSelect();
        LoadReportSchedule();
        update_panel_main.Update();
    }
    /// <summary>
    /// Reads the notice message from the selected building's message table and shows it for
    /// editing. Row 0 must exist, and the dropdown value must convert to a 16-bit integer.
    /// </summary>
    protected void LoadLunchNotificationMessage()
    {
        string tableSysInfoLunchNoticeMsg = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg", Convert.ToInt16(ddl_building.SelectedValue));
        DataTable dtSysInfoLunchNoticeMsg = DataAccess.RunSqlQuerywithDataTable("SELECT LunchNoticeMessage FROM " + tableSysInfoLunchNoticeMsg + ";");
        txt_lunch_notice_message.Text = dtSysInfoLunchNoticeMsg.Rows[0]["LunchNoticeMessage"].ToString();
    }
    /// <summary>
    /// Restores the default choices: select by days of balance, sort by name, form height 1, email
    /// and inactive-student options off, and the reply-to box greyed out. ManageSelect then fills
    /// the matching default values.
    /// </summary>
    protected void ResetSearch()
    {
        rbl_select.SelectedValue = "D";

        rbl_sort.SelectedValue = "N";
        rbl_form_height.SelectedValue = "1";

        ManageSelect();
        cb_email.Checked = false;
        cb_inactive_students.Checked = false;
        txt_reply_to.Enabled = false;
        txt_reply_to.BackColor = System.Drawing.Color.LightGray;
        // Selecting the first building here sets which building the next message and schedule
        // loads use.
        ddl_building.SelectedIndex = 0;
    }
    /// <summary>
    /// Both branches save the reply-to preference and run the print routine with the main content
    /// placeholder and school year. When a phone call is requested, the print step runs only if
    /// ValidateDateTime passes; otherwise nothing happens on the server beyond the alert it
    /// registers.
    /// </summary>
    protected void btn_ok_Click(object sender, EventArgs e)
    {
        if(cb_phone_call.Checked == true)
        {
            if(ValidateDateTime() == true)
            {
                Common.SavePreference("LowBalanceNotices_ReplyTo", txt_reply_to.Text);
                low_balance_notices_print lbnp = new low_balance_notices_print();
                lbnp.Do_low_balance_notices_print((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"), school_year_as_of_fall);
            }
        }
        else
        { // generate notices to be printed
            Common.SavePreference("LowBalanceNotices_ReplyTo", txt_reply_to.Text);
            low_balance_notices_print lbnp = new low_balance_notices_print();
            lbnp.Do_low_balance_notices_print((ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_main"), school_year_as_of_fall);
        }
    }
    /// <summary>
    /// Escapes the edited message for a MySQL string literal, then writes it with an UPDATE that
    /// has no WHERE clause. Every row in the selected building's message table therefore gets the
    /// same text.
    /// </summary>
    protected void btn_save_message_Click(object sender, EventArgs e)
    {
        string lunchNoticeMessage = txt_lunch_notice_message.Text;
        
        lunchNoticeMessage = MySqlHelper.EscapeString(lunchNoticeMessage);

        string tableSysInfoLunchNoticeMsg = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_LunchNoticeMsg", Convert.ToInt16(ddl_building.SelectedValue));
        DataAccess.RunNonQueryTransaction("UPDATE " + tableSysInfoLunchNoticeMsg + " SET LunchNoticeMessage = '" + lunchNoticeMessage + "';");

        update_panel_main.Update();
    }
    /// <summary>
    /// Returns one row per distinct grade with a display text (Grade) and a numeric value
    /// (GradeNumber) used for range checks. The first SELECT covers all grades except 0 and 98. The
    /// second turns grade-0 students into their kindergarten group descriptions with the group's
    /// own grade value. UNION drops duplicate rows.
    /// </summary>
    public static DataTable LoadGradesAllDistrict()
    {
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableStaticKindergartenGroups = "static_kindergartengroups";

        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , Grade AS GradeNumber , 0 AS KindergartenGroupType FROM " + tableStudents + " WHERE Grade NOT IN (0,98) UNION SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , x.KindergartenGroupGradeValue AS GradeNumber , x.KindergartenGroupType FROM " + tableStudents + " s JOIN " + tableStaticKindergartenGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.Grade = 0 ORDER BY GradeNumber;");
    }
    /// <summary>
    /// Compares every district grade with the inclusive FromGrade–ToGrade range of each pricing
    /// group. Each grade that fits no range is added to a warning, and the OK button is disabled.
    /// Example: with groups 1–5 and 6–12, a grade 13 gives the warning "...intervals: 13 ", and OK
    /// stays disabled. When every grade is covered, the warning stays hidden and OK stays enabled.
    /// </summary>
    protected void CheckGrades()
    {
        string grades = ""; //default for grades not in pricing intervals
        // The message is built while grades is still empty. The uncovered grades are appended
        // separately each time one is found, so the label always shows the full list so far.
        string message = "Go to Lunch->Data Setup->Edit Pricing Groups </br> The following grades are not accounted for in the pricing intervals: " + grades;

        // Load all grades from all student records in the district
        DataTable gradesAllDistrict = LoadGradesAllDistrict();

        //Load all pricing intervals
        DataTable pricingIntervalsAllDistrict = Lunch.LoadPricingGroups();

        // Hidden and enabled first, so a grade list that is now fully covered clears an earlier
        // warning.
        ph_warning_message.Visible = false;
        btn_ok.Enabled = true;

        //find all grades not accounted for in pricingIntervalsAllDistrict
        for (int i = 0; i < gradesAllDistrict.Rows.Count; i++)
        {
            // The numeric GradeNumber, not the display text, is compared against the interval
            // bounds.
            int studentGrade = Convert.ToInt32(gradesAllDistrict.Rows[i]["GradeNumber"]);
            
            //check each pricingIntervalsAllDistrict to see if they cover studentGrade
            bool gradeCovered = false;
            for (int j = 0; j < pricingIntervalsAllDistrict.Rows.Count; j++)
            {
                int fromGrade = Convert.ToInt32(pricingIntervalsAllDistrict.Rows[j]["FromGrade"]);
                int toGrade = Convert.ToInt32(pricingIntervalsAllDistrict.Rows[j]["ToGrade"]);

                // Both bounds are inclusive, so a grade equal to FromGrade or ToGrade counts as
                // covered.
                if (studentGrade >= fromGrade && studentGrade <= toGrade)
                { 
                    //studentGrade is within this fromGrade-toGrade interval
                    //Pricing group found to cover studentGrade
                    gradeCovered = true;
                    break; //break from loop j and go to next student record, i++
                }
            }

            if(!gradeCovered)
            {
                //No pricing group found to cover studentGrade
                string grade = gradesAllDistrict.Rows[i]["Grade"].ToString();
                // Each missing grade's display text is appended with a trailing space. A
                // kindergarten group therefore shows by its description, not by its number.
                grades += grade + " ";
                ph_warning_message.Visible = true;
                lbl_warning_message.Text = message + grades;
                btn_ok.Enabled = false;
            }
        }
    }
    /// <summary>
    /// Ticking the phone-call box resets the timing to "0" (notify immediately) and hides the
    /// date/time pickers. Unticking it hides the whole scheduling panel.
    /// </summary>
    protected void cb_phone_call_CheckedChanged(object sender, EventArgs e)
    {
        if(cb_phone_call.Checked == true)
        {
            rbl_scheduleTime.SelectedValue = "0";
            pnl_DateTime.Visible = false;
            pnl_scheduleMessage.Visible = true;
        }
        else
        {
            pnl_scheduleMessage.Visible = false;
        }
        update_panel_main.Update();
    }
    /// <summary>
    /// Value "0" hides the date/time pickers. Value "1" shows them and resets them to today at
    /// 17:00. Any other value leaves the panel unchanged.
    /// </summary>
    protected void rbl_scheduleTime_SelectedIndexChanged(object sender, EventArgs e)
    {
        string schedule_time = rbl_scheduleTime.SelectedValue.ToString();

        switch (schedule_time){
            case "0":
                {
                    pnl_DateTime.Visible = false;
                    break;
                }
            case "1":
                {
                    pnl_DateTime.Visible = true;
                    ResetRadDateTime();
                    break;
                }
        }
    }
    /// <summary>
    /// Sets the call-time pickers to today at 17:00, with 30-minute steps in the time list. The
    /// minimum date is today, so earlier dates can't be picked.
    /// </summary>
    protected void ResetRadDateTime()
    {
        rad_ScheduleTime_message.TimePopupButton.Visible = true;
        rad_ScheduleTime_message.ShowPopupOnFocus = true;
        rad_ScheduleDate_message.ShowPopupOnFocus = true;
        rad_ScheduleDate_message.DatePopupButton.Visible = true;

        // Set schedule time in Rad controls
        rad_ScheduleTime_message.SelectedTime = new TimeSpan(17, 0, 0);
        rad_ScheduleTime_message.TimeView.Interval = new TimeSpan(0, 30, 0);
        rad_ScheduleTime_message.TimeView.RenderDirection = RepeatDirection.Vertical;

        // Set schedule date in Rad controls
        rad_ScheduleDate_message.MinDate = DateTime.Today;
        rad_ScheduleDate_message.SelectedDate = DateTime.Today;
    }
    /// <summary>
    /// Only the scheduled option ("1") needs checks: the date and the time must both be set. A
    /// missing value shows a browser alert and returns false. Both alerts use the same script key,
    /// so only one can be registered per request. Any other option returns true.
    /// </summary>
    protected bool ValidateDateTime()
    {
        bool validated = false;
        if (rbl_scheduleTime.SelectedValue.ToString().Equals("1"))
        {
            // Validate date and time
            DateTime? selectedScheduleDate = rad_ScheduleDate_message.SelectedDate;
            TimeSpan? selectedScheduleTime = rad_ScheduleTime_message.SelectedTime;

            if (selectedScheduleDate.HasValue)
            {
                if (selectedScheduleTime.HasValue)
                {
                    // time is valid
                    validated = true;
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Please select a valid time.'); </script>", false);
                    validated = false;
                }
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyContactScript", "<script language='javascript'>alert('Please select a valid date.'); </script>", false);
                validated = false;
            }
        }
        else
        {
            // notify immediately
            validated = true;
        }
        return validated;
    }
    /// <summary>
    /// Enables the report-schedule inputs when the schedule box is ticked and disables them
    /// otherwise. Unticking leaves the save button as it is, so a loaded schedule can still be
    /// saved, which deletes it.
    /// </summary>
    protected void ManageSchedule()
    {
        if (cb_schedule_report.Checked == true)
        {
            rbl_schedule_interval.Enabled = true;
            rad_ScheduleDateReport.Enabled = true;
            rad_ScheduleTimeReport.Enabled = true;
            txt_email_to.CssClass = "textbox";
            txt_email_to.Enabled = true;
            btn_schedule_save.Enabled = true;
        }
        else
        {
            rbl_schedule_interval.Enabled = false;
            rad_ScheduleDateReport.Enabled = false;
            rad_ScheduleTimeReport.Enabled = false;
            txt_email_to.CssClass = "textbox_readonly";
            txt_email_to.Enabled = false;
        }
    }
    protected void cb_schedule_report_CheckedChanged(object sender, EventArgs e)
    {
        ManageSchedule();
    }
    /// <summary>
    /// Sets the report pickers to today at the current time of day, with 30-minute steps and today
    /// as the earliest date.
    /// </summary>
    protected void ResetRadDateTimeReport()
    {
        rad_ScheduleTimeReport.TimePopupButton.Visible = true;
        rad_ScheduleTimeReport.ShowPopupOnFocus = true;
        rad_ScheduleDateReport.ShowPopupOnFocus = true;
        rad_ScheduleDateReport.DatePopupButton.Visible = true;

        // Set schedule time in Rad controls
        rad_ScheduleTimeReport.SelectedTime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        rad_ScheduleTimeReport.TimeView.Interval = new TimeSpan(0, 30, 0);
        rad_ScheduleTimeReport.TimeView.RenderDirection = RepeatDirection.Vertical;

        // Set schedule date in Rad controls
        rad_ScheduleDateReport.MinDate = DateTime.Today;
        rad_ScheduleDateReport.SelectedDate = DateTime.Today;
    }
    /// <summary>
    /// Same checks as ValidateDateTime, but always applied, and with its own script key for the
    /// alert.
    /// </summary>
    protected bool ValidateDateTimeReport()
    {
        bool validated = false;

        // Validate date and time
        DateTime? selectedScheduleDateReport = rad_ScheduleDateReport.SelectedDate;
        TimeSpan? selectedScheduleTimeReport = rad_ScheduleTimeReport.SelectedTime;

        if (selectedScheduleDateReport.HasValue)
        {
            if (selectedScheduleTimeReport.HasValue)
            {
                // time is valid
                validated = true;
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid time.'); </script>", false);
                validated = false;
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid date.'); </script>", false);
            validated = false;
        }
        
        return validated;
    }
    /// <summary>
    /// When the schedule box is ticked and the date/time are valid, it inserts a new task row if
    /// the hidden id is 0, or updates the loaded row otherwise. When the box is not ticked, it
    /// deletes the row whose id was loaded. It then reloads the schedule so the hidden id and the
    /// summary match the database.
    /// </summary>
    protected void btn_schedule_save_Click(object sender, EventArgs e)
    {
        string tableTaskManager = "TaskManager";

        // Holds the AutoSequenceID loaded by LoadReportSchedule, or "0" when no schedule row
        // exists.
        Int32 scheduled_AutoSequenceID = Convert.ToInt32(hdn_auto_sequence_id.Value);
        
        if (cb_schedule_report.Checked)
        {
            if(ValidateDateTimeReport() == true)
            {
                Int16 scheduledReportId = 3; // 3 = reportID = lunchBalNoticeSchedule
                Int16 scheduledReportInterval = Convert.ToInt16(rbl_schedule_interval.SelectedValue);
                CurrentUserSettings curUser = (CurrentUserSettings)Session["currUserObject"];
                Int32 userRecordNumber = curUser.UserID;
                string updateUsername = Common_thread_safe.StringCleaner(curUser.UserName);
                // Building numbers are stored padded to three digits, so "5" becomes "005".
                // LoadScheduledLunchBalanceReports matches on the same padded form.
                string scheduledReportBuildingNumber = ddl_building.SelectedValue.PadLeft(3, '0');
                
                DateTime selectedDateTimeDistrictPreference = DateTime.Now;
                DateTime? selectedScheduleDateReport = rad_ScheduleDateReport.SelectedDate;
                TimeSpan? selectedScheduleTimeReport = rad_ScheduleTimeReport.SelectedTime;
                
                if (selectedScheduleDateReport.HasValue)
                {
                    if (selectedScheduleTimeReport.HasValue)
                    {
                        // Joins the picked date and the time parts into text and parses it back.
                        // For example, a time of 17:30 gives "... 17:30:0". ValidateDateTimeReport
                        // has already required both values, so the DateTime.Now default is
                        // replaced here.
                        selectedDateTimeDistrictPreference = Convert.ToDateTime(selectedScheduleDateReport.Value.ToShortDateString() + " " + selectedScheduleTimeReport.Value.Hours.ToString() + ":" + selectedScheduleTimeReport.Value.Minutes.ToString() + ":" + selectedScheduleTimeReport.Value.Seconds.ToString());
                    }
                }

                // The picked time is read as district time and converted to the server's local
                // zone. A zone id unknown to the system makes the lookup throw.
                DateTime selectedDateTimeLocalTimeZone = System.TimeZoneInfo.ConvertTime(selectedDateTimeDistrictPreference, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);

                string scheduledReportInputString = "";
                
                // Only the hand-picked mode stores student ids.
                if( rbl_select.SelectedValue == "R" )   //Random option
                {
                    string studentChecked = "";
                    if (lbox_student_sub.Items.Count > 0)
                    {
                        for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                        {
                            studentChecked = lbox_student_sub.Items[i].Value;
                            scheduledReportInputString = scheduledReportInputString + studentChecked + ",";
                        }
                        // Drops the trailing comma. For example, picked ids 101 and 205 give
                        // "101,205," and then "101,205". An empty list leaves an empty string.
                        scheduledReportInputString = scheduledReportInputString.Remove(scheduledReportInputString.Length - 1, 1);
                    }
                }
                
                // The key order here is relied on by LoadReportSchedule. It slices values out of
                // the text between SelectBy, Days, MinimumBalance, MinimumBalanceReduced and
                // StudentIdList, so reordering or renaming these keys breaks the summary. Boolean
                // flags are written as "True" or "False".
                string lunchBalanceParameters = "&SelectBy=" + rbl_select.SelectedValue + "&Days=" + txt_days.Text + "&MinimumBalance=" + txt_balance.Text + "&MinimumBalanceReduced=" + txt_balance_reduced.Text + "&StudentIdList=" + scheduledReportInputString + "&SortBy=" + rbl_sort.SelectedValue + "&FormHeight=" + rbl_form_height.SelectedValue + "&CallIfPossible=" + cb_phone_call.Checked.ToString() + "&selected_scheduleTime=" + rbl_scheduleTime.SelectedValue + "&selectedScheduleDate_message=" + rad_ScheduleDate_message.SelectedDate.ToString() + "&selectedScheduleTime_message=" + rad_ScheduleTime_message.SelectedTime.ToString() + "&EmailIfPossible=" + cb_email.Checked.ToString() + "&IncludeInactiveStudents=" + cb_inactive_students.Checked.ToString();

                // the scheduled run time is recorded in local time, not in the district preference
                string scheduledReportDateTimeForMySQL = Common_thread_safe.ReformatDateTimeForMySQL(selectedDateTimeLocalTimeZone.ToString());
                
                // The email address is passed through StringCleaner before it is put into the SQL
                // text.
                string clean_email_if_possible = Common_thread_safe.StringCleaner(txt_email_to.Text);

                string q = "";
                if (scheduled_AutoSequenceID == 0)
                {
                    // New rows store the converted first run time in LastRunDate. UpdateDate uses
                    // the database clock.
                    q = "INSERT INTO " + tableTaskManager + " (BuildingNumber, EmailAddress, ReportID, ReportInterval, InputString, LastRunDate, UserRecordNumber, UpdateUsername, UpdateDate) VALUES ('" + scheduledReportBuildingNumber + "', '" + clean_email_if_possible + "', " + scheduledReportId.ToString() + ", " + scheduledReportInterval.ToString() + ", '" + MySqlHelper.EscapeString(lunchBalanceParameters) + "', '" + scheduledReportDateTimeForMySQL + "', " + userRecordNumber.ToString() + ", '" + updateUsername + "', NOW());";
                }
                else
                {
                    // The WHERE clause also matches report id and building, so an id loaded for
                    // another building updates nothing.
                    q = "UPDATE " + tableTaskManager + " SET InputString = '" + MySqlHelper.EscapeString(lunchBalanceParameters) + "' , EmailAddress =  '" + clean_email_if_possible + "' , LastRunDate = '" + scheduledReportDateTimeForMySQL + "' , UserRecordNumber = '" + userRecordNumber.ToString() + "' , UpdateUsername = '" + updateUsername + "' , UpdateDate = NOW() WHERE AutoSequenceID = " + scheduled_AutoSequenceID.ToString() + " AND ReportID = " + scheduledReportId.ToString() + " AND BuildingNumber = '" + MySqlHelper.EscapeString(scheduledReportBuildingNumber) + "';";
                }
                if(q != "")
                {
                    DataAccess.RunNonQueryTransaction(q);
                }

                LoadReportSchedule();
            }
        }
        else
        {
            // Delete any schedules for lunch balance reports for this building
            Int16 scheduledReportId = 3; // 3 = reportID = lunchBalNoticeSchedule
            string scheduledReportBuildingNumber = ddl_building.SelectedValue.PadLeft(3, '0');
            
            // Deletes only the row whose id is in the hidden field. When that is "0", the
            // statement deletes only a row whose id is 0.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + tableTaskManager + " WHERE AutoSequenceID = " + scheduled_AutoSequenceID.ToString() + " AND ReportID = " + scheduledReportId.ToString() + " AND BuildingNumber = '" + MySqlHelper.EscapeString(scheduledReportBuildingNumber) + "';");
            LoadReportSchedule();
        }
    }
    /// <summary>
    /// When the building has a saved schedule, it ticks the schedule box, restores the interval,
    /// email, creator and building. It also shows a readable summary of the saved settings and puts
    /// the saved run time into the pickers. Otherwise it clears and disables all schedule inputs
    /// and sets the hidden id to "0", so the next save inserts a new row.
    /// </summary>
    protected void LoadReportSchedule()
    {
        string bldgNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

        DataTable scheduledLunchBalance = LoadScheduledLunchBalanceReports();

        if(scheduledLunchBalance.Rows.Count > 0)
        {
            cb_schedule_report.Checked = true;
            hdn_auto_sequence_id.Value = scheduledLunchBalance.Rows[0]["AutoSequenceID"].ToString();
            rbl_schedule_interval.SelectedValue = scheduledLunchBalance.Rows[0]["ReportInterval"].ToString();
            txt_email_to.Text = scheduledLunchBalance.Rows[0]["EmailAddress"].ToString();
            lbl_created_data.Text = scheduledLunchBalance.Rows[0]["UpdateUsername"].ToString();
            lbl_building_number_data.Text = scheduledLunchBalance.Rows[0]["BuildingNumber"].ToString();

            //Parse the report definition from the parameter string
            string lunchBalanceParameters = scheduledLunchBalance.Rows[0]["InputString"].ToString();

            //find indexes 
            int selectByStart = lunchBalanceParameters.IndexOf("&SelectBy=") + "&SelectBy=".Length;
            int daysStart = (lunchBalanceParameters.IndexOf("&Days="));
            int daysValueStart = daysStart + "&Days=".Length;

            string selectByValue = lunchBalanceParameters.Substring(selectByStart, daysStart - selectByStart);

            int minimumBalanceStart = (lunchBalanceParameters.IndexOf("&MinimumBalance="));
            int minimumBalanceValueStart = minimumBalanceStart + "&MinimumBalance=".Length;
            int minimumBalanceReducedStart = (lunchBalanceParameters.IndexOf("&MinimumBalanceReduced="));
            int minimumBalanceReducedValueStart = minimumBalanceReducedStart + "&MinimumBalanceReduced=".Length;
            int studentIdListIndex = (lunchBalanceParameters.IndexOf("&StudentIdList="));

            string scheduledReportType = "";
            
            switch (selectByValue)
            {
                case "D": //DaysOfBalance
                    {
                        scheduledReportType = "Days: " + lunchBalanceParameters.Substring(daysValueStart, minimumBalanceStart - daysValueStart);
                        break;
                    }
                case "B":
                    {
                        // The two balances are read between MinimumBalance and
                        // MinimumBalanceReduced, and between MinimumBalanceReduced and
                        // StudentIdList.
                        scheduledReportType = "Minimum Balance:" + lunchBalanceParameters.Substring(minimumBalanceValueStart, minimumBalanceReducedStart - minimumBalanceValueStart) + ";Minimum Balance(reduced):" + lunchBalanceParameters.Substring(minimumBalanceReducedValueStart, studentIdListIndex - minimumBalanceReducedValueStart);
                        break;
                    }
                case "A":
                    {
                        scheduledReportType = "All Accounts";
                        break;
                    }
                case "R":   //RandomOption
                    {
                        scheduledReportType = "Random Students";
                        break;
                    }
            }
            
            
            // The string always starts with "&SelectBy", so any later match has an index above 0.
            // A missing key gives -1 and adds nothing.
            if(lunchBalanceParameters.IndexOf("&SortBy=N") > 0)
            {
                scheduledReportType = scheduledReportType + ";Sort By Name";
            }
            else if(lunchBalanceParameters.IndexOf("&SortBy=G") > 0)
            {
                scheduledReportType = scheduledReportType + ";Sort By Grade";
            }
            else if(lunchBalanceParameters.IndexOf("&SortBy=A") > 0)
            {
                scheduledReportType = scheduledReportType + ";Sort By Advisor";
            }

            // Reads back the flag written by bool.ToString(), which is "True" or "False".
            if(lunchBalanceParameters.IndexOf("&IncludeInactiveStudents=False") > 0)
            {
                scheduledReportType = scheduledReportType + ";Active Students Only";
            }
            else if(lunchBalanceParameters.IndexOf("&IncludeInactiveStudents=True") > 0)
            {
                scheduledReportType = scheduledReportType + ";Include Inactive Students";
            }



            lbl_report_definition_data.Text = scheduledReportType;

            // LastRunDate arrives already converted into the district zone by the query's
            // CONVERT_TZ, so the pickers show district time.
            DateTime scheduledDateTime = Convert.ToDateTime(scheduledLunchBalance.Rows[0]["LastRunDate"]);
            string scheduledDate = scheduledDateTime.Date.ToString();
            string scheduledTime = scheduledDateTime.TimeOfDay.ToString();

            //Set schedule date in Rad controls
            rad_ScheduleDateReport.SelectedDate = scheduledDateTime.Date;

            // Set schedule time in Rad controls
            rad_ScheduleTimeReport.SelectedTime = scheduledDateTime.TimeOfDay;

            ph_report_info.Visible = true;
            btn_schedule_save.Enabled = true;

        }
        else
        {
            cb_schedule_report.Checked = false;
            rbl_schedule_interval.Enabled = false;
            // Defaults the interval choice to "1" while no schedule exists.
            rbl_schedule_interval.SelectedValue = "1";
            hdn_auto_sequence_id.Value = "0";

            rad_ScheduleDateReport.Clear();
            rad_ScheduleDateReport.Enabled = false;

            rad_ScheduleTimeReport.Clear();
            rad_ScheduleTimeReport.Enabled = false;
            
            txt_email_to.Text = "";
            txt_email_to.CssClass = "textbox_readonly";
            txt_email_to.Enabled = false;

            lbl_created_data.Text = "";
            lbl_building_number_data.Text = "";
            lbl_report_definition_data.Text = "";

            ph_report_info.Visible = false;
            btn_schedule_save.Enabled = false;

        }
    }
    /// <summary>
    /// Loads the lunch-balance schedule rows (report id 3) for the selected building, converting
    /// LastRunDate from the configured system zone to the district zone. When several rows exist,
    /// all except the last one in UpdateDate order are deleted and the query runs again, so at most
    /// one row comes back.
    /// </summary>
    protected DataTable LoadScheduledLunchBalanceReports()
    {
        string tableTaskManager = "TaskManager";
        Int16 scheduledReportId = 3; // 3 = reportID = lunchBalNoticeSchedule
        string scheduledReportBuildingNumber = ddl_building.SelectedValue.PadLeft(3, '0');
        
        // The AppSettings key SystemTimeZoneDefault gives the zone the stored times are converted
        // from. A missing key makes ToString throw.
        string strUTCZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        string qScheduled = "SELECT AutoSequenceID , BuildingNumber , EmailAddress , ReportInterval , InputString , CONVERT_TZ(LastRunDate, '" + strUTCZone + "', '" + pDistrictTimeZoneValue + "') AS LastRunDate , UpdateUsername , UpdateDate FROM " + tableTaskManager + " WHERE ReportID = " + scheduledReportId.ToString() + " AND BuildingNumber = '" + scheduledReportBuildingNumber + "' ORDER BY UpdateDate;";
        DataTable dtScheduled = DataAccess.RunSqlQuerywithDataTable(qScheduled);

        if (dtScheduled.Rows.Count > 1)
        {
            // delete any extras besides first row and 
            // refresh dtScheduled in case more than one lurking around

            string deleteExtras = "";
            // With 3 rows, rowMax goes 1, 2, 3. The first two rows pass the 'rowMax < rowCount'
            // check and are deleted, and the third (latest UpdateDate) is kept.
            int rowCount = dtScheduled.Rows.Count;
            int rowMax = 1;
            foreach (DataRow row in dtScheduled.Rows)
            {
                if (rowMax < rowCount)
                {
                    deleteExtras = deleteExtras + "DELETE FROM " + tableTaskManager + " WHERE AutoSequenceID = " + row["AutoSequenceID"].ToString() + ";";
                }
                rowMax = rowMax + 1;
            }
            if (deleteExtras.Length > 0)
            {
                // All the DELETE statements are sent in one call, then the table is read again so
                // the caller sees only the kept row.
                DataAccess.RunNonQueryTransaction(deleteExtras);
            }
            dtScheduled = DataAccess.RunSqlQuerywithDataTable(qScheduled);
        }

        return dtScheduled;
    }
    /// <summary>
    /// Lists contacts flagged with ExcludeFromLowBalanceNotices. These are contacts linked to a
    /// student through StuContactRef with record type 1 or 7, plus contacts with lunch transactions
    /// in this year's table. UNION merges both groups without duplicates. Names are sorted with
    /// apostrophes removed, and the result is bound to the repeater.
    /// </summary>
    protected void BuildExclusions()
    {
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        
        string tableStuContactRef = "StuContactRef";
        
        string tableContacts = "Contacts";
        
        string tableContactLunchTransactions = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        
        //build exclusions list
        DataTable dtExcluded = DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum , CONCAT(c.LastName, ', ', c.FirstName) AS ContactName , c.Address , c.Address2 , CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ FROM " + tableContacts + " c JOIN " + tableStuContactRef + " scr ON scr.FamRefNum = c.FamRefNum JOIN " + tableStudents + " s ON s.StuRefNum = scr.StuRefNum WHERE (c.LastName <> '' OR c.FirstName <> '') AND scr.RecordType IN (1, 7) AND (c.ExcludeFromLowBalanceNotices = 1) UNION SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.Address , c.Address2 , CONCAT(IFNULL(c.City, ''), ', ', IFNULL(c.State, ''), '  ', IFNULL(c.Zip, '')) AS CSZ FROM " + tableContacts + " c JOIN " + tableContactLunchTransactions + " clt ON c.FamRefNum = clt.FamRefNum WHERE (c.ExcludeFromLowBalanceNotices = 1) ORDER BY REPLACE(ContactName, '''', '');");
        lb_exclusions_list.Text = "Low Balance Notice Exclusions";

        this.rpt_contacts_f.DataSource = dtExcluded;
        rpt_contacts_f.DataBind();
    }
    /// <summary>
    /// Static page method callable from the client with session access. It builds the same
    /// exclusion list as BuildExclusions, but with separate name and address columns, and sorts it
    /// by last name without apostrophes, then by first name.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static void ExportExclusions()
    {
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableStuContactRef = "StuContactRef";      
        string tableContacts = "Contacts";
        string tableContactLunchTransactions = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
        
        //build exclusions list
        DataTable dtExcluded = DataAccess.RunSqlQuerywithDataTable("SELECT   IFNULL(c.LastName,'') AS LastName , IFNULL(c.FirstName,'') AS FirstName , c.Address , c.Address2 , IFNULL(c.City, '') AS City , IFNULL(c.State, '') AS State , IFNULL(c.Zip, '') AS Zip FROM " + tableContacts + " c JOIN " + tableStuContactRef + " scr ON scr.FamRefNum = c.FamRefNum JOIN " + tableStudents + " s ON s.StuRefNum = scr.StuRefNum WHERE (c.LastName <> '' OR c.FirstName <> '') AND scr.RecordType IN (1, 7) AND (c.ExcludeFromLowBalanceNotices = 1) UNION SELECT   IFNULL(c.LastName,'') AS LastName , IFNULL(c.FirstName,'') AS FirstName , c.Address , c.Address2 , IFNULL(c.City, '') AS City , IFNULL(c.State, '') AS State , IFNULL(c.Zip, '') AS Zip FROM " + tableContacts + " c JOIN " + tableContactLunchTransactions + " clt ON c.FamRefNum = clt.FamRefNum WHERE (c.ExcludeFromLowBalanceNotices = 1) ORDER BY REPLACE(LastName, '''', ''), FirstName;");

        // File name, delimiter, header-row count and data table are put into the session before
        // the export call, which reads them from there.
        HttpContext.Current.Session["ExportFileName"] = "LowBalanceNoticeExclusions.csv";
        HttpContext.Current.Session["ExportFileDelimiter"] = ",";
        HttpContext.Current.Session["ExportFileHeaderRowCount"] = Convert.ToString(0);
        HttpContext.Current.Session["ExportFileDataTable"] = dtExcluded;
        Common.ExportFile_To_Text();
    }
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSelect();
    }
    /// <summary>
    /// Shows the inputs for the chosen selection mode and resets their defaults: 5 days for "D" and
    /// 0.00 for both balances for "B". Every mode except the hand-picked one ("R") clears the
    /// picked students. Switching to "R" keeps the students already picked.
    /// </summary>
    protected void ManageSelect()
    {        
        switch (rbl_select.SelectedValue)
        {
            case "D":       //Days Of Balance
                {
                    ph_days.Visible = true;
                    ph_balances.Visible = false;
                    txt_days.Text = "5";
                    ph_random.Visible = false;
                    lbox_student_sub.Items.Clear();
                    break;
                }
            case "B":       //Min Balance
                {
                    ph_days.Visible = false;
                    ph_balances.Visible = true;
                    txt_balance.Text = "0.00";
                    txt_balance_reduced.Text = "0.00";
                    ph_random.Visible = false;
                    lbox_student_sub.Items.Clear();
                    break;
                }
            case "A":       //All Accounts
                {
                    ph_days.Visible = false;
                    ph_balances.Visible = false;
                    ph_random.Visible = false;
                    lbox_student_sub.Items.Clear();
                    break;
                }
            case "R":       //Random Option
                {
                    ph_days.Visible = false;
                    ph_balances.Visible = false;
                    ph_random.Visible = true;
                    //allow manual search selection
                    break;
                }
        }
    }
    /// <summary>
    /// Returns up to the given limit of students matching the search text, for the student picker.
    /// The first SELECT matches the name or student id against the cleaned text as a whole pattern.
    /// The second matches them anywhere, via surrounding % signs. Non-members are marked with a
    /// trailing '*' in their names, and grade 98 shows as 'Adult'.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression)
    {
        //...for use by: Manual student search options
        bool personalHealthListOnly = true;
        bool activeOnly = true;
        bool includeInactiveStudents = cb_inactive_students.Checked;
        expression = Common_thread_safe.StringCleaner(expression);
        string searchAllExpression = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '%" + expression + "%' OR s.StudentID LIKE '%" + expression + "%') ";
        string activeOnlyExpression = "AND (CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') LIKE '" + expression + "' OR s.StudentID LIKE '" + expression + "') ";
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableStaticKindergartenGroups = "static_kindergartengroups";
        string personalHealthListOnlySearchString = "";
        
        // personalHealthListOnly is fixed to true, so only members (IsMember = 1) are searched
        // unless the include-inactive box is ticked.
        if (personalHealthListOnly == true && includeInactiveStudents == false)
        {
            personalHealthListOnlySearchString = "AND s.IsMember = 1 ";
        }

        // sql sub query
        string q = "SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tableStudents + " s JOIN " + tableStaticKindergartenGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.LastName <> '' AND s.FirstName <> '' ";
        // activeOnly is fixed to true, so students with grade 98 are always left out.
        if (activeOnly == true)
        {
            q = q + "AND s.Grade <> 98 ";
        }
        // A selection of "000" adds no building filter. Any other value limits both SELECTs to
        // that building.
        if (ddl_building.SelectedValue != "000")
        {
            q = q + "AND s.DbBuildingNumber = " + ddl_building.SelectedValue + " ";
        }
        q = q + personalHealthListOnlySearchString + activeOnlyExpression;
        q = q + "UNION (SELECT CAST(s.StudentID AS CHAR) AS StudentID , s.StuRefNum , s.LastName , s.FirstName , s.MiddleName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), '*') END) AS FullName , (CASE WHEN s.IsMember = 1 THEN CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')') ELSE CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' (', CAST(s.StudentID AS CHAR), ')*') END) AS FullNameID , s.IsMember , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade FROM " + tableStudents + " s JOIN " + tableStaticKindergartenGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.LastName <> '' AND s.FirstName <> '' ";
        if (activeOnly == true)
        {
            q = q + "AND s.Grade <> 98 ";
        }
        if (ddl_building.SelectedValue != "000")
        {
            q = q + "AND s.DbBuildingNumber = " + ddl_building.SelectedValue + " ";
        }
        q = q + personalHealthListOnlySearchString + searchAllExpression;
        // The ORDER BY and the limit text are added inside the parenthesis that closes the second
        // SELECT.
        q = q + "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ");";
        return DataAccess.RunSqlQuerywithDataTable(q);
    }
    /// <summary>
    /// Called when the combo box asks for matches to the typed text. It shows each match's FullName
    /// and keeps the StudentID as the value, with at most 150 rows.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        //used explicitly for low balance/random lunch item selection and
        //schedule options: Therefore, student searches are limited to users with IsMember =1,
        //but allow manual selections of non-health list and inactive students

        string tblLimit = "LIMIT ";
        Int16 studentRows = 150;
        tblLimit = tblLimit + studentRows.ToString();

        DataTable lunch_studentsXRef = LoadStudents(tblLimit, Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = lunch_studentsXRef;
        wc_students.DataBind();
    }
    /// <summary>
    /// Adds the chosen student to the picked list, keeping the id as value and the shown name as
    /// text. It then clears the combo text and sets focus back on the combo so the next student can
    /// be searched at once.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string newValue = wc_students.SelectedValue;

        if (newValue != "")
        {
            ListItem newItem = new ListItem();
            newItem.Value = newValue;
            newItem.Text = wc_students.Text;

            lbox_student_sub.Items.Add(newItem);
            lbox_student_sub.DataBind();
        }
        wc_students.Text = "";
        wc_students.Focus();
    }
    /// <summary>
    /// Clicking a picked student removes it. The new ListItem carries the same value and text as
    /// the selected one, and ListItem equality compares exactly those two, so the matching entry is
    /// removed.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem rmv = new ListItem();
        rmv.Value = lbox_student_sub.SelectedItem.Value;
        rmv.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(rmv);
    }
}
