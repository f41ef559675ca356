/*
 * Builds a one-day period attendance report: for a chosen day and grade range it queries the
 * students whose period attendance has at least one non-zero code, binds the rows to two RadGrids
 * and a print grid, prepares a CSV export in Session, and lets the user keep one emailed schedule
 * of the report in the TaskManager table. On a first visit Page_Load stores the district time zone
 * in ViewState, then loads the grades, the days (which builds the first report) and the saved
 * schedule. Later control events rebuild the report through Select_PeriodAttendance.
 * GetPeriodAttendanceForDayData is the single query builder shared by the screen, print and
 * Telerik export paths.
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
using MySql.Data;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using TelmeLio;
using SolviVex;
using ZENRETIXFastControls;
using PrireTia;
using GalmeNia;
using RalraTo;
using NorleTro;
using ZENRETIXAdmin;


public partial class report_period_for_day : System.Web.UI.Page
{
    /// <summary>
    /// District time zone value kept in ViewState so it survives postbacks. Page_Load sets it only
    /// on a first visit, and LoadReportSchedule passes it to MySQL CONVERT_TZ as the target zone.
    /// The getter returns an empty string when nothing is stored.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string value;
            // The String cast gives null when the key is absent, and the check below turns that
            // into String.Empty.
            value = (String)ViewState["pDistrictTimeZoneValue"];
            if (value != null)
                return value;
            else
                return String.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }
    /// <summary>
    /// Companion time zone text, also kept in ViewState. btn_schedule_save_Click passes it to
    /// TimeZoneInfo.FindSystemTimeZoneById, so it must hold a system time zone ID or saving the
    /// schedule throws. It is empty when unset.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string value;
            value = (String)ViewState["pDistrictTimeZoneText"];
            if (value != null)
                return value;
            else
                return String.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }
    
    #region Page Events

    /// <summary>
    /// Registers the export and print buttons for full postbacks. On a first visit it then either
    /// shows the district panel and stops, or prepares the page for a building: time zone, grade
    /// lists, days and report, schedule, and the choice of print button.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Register the reports control to support download
        ScriptManager manangerProxy = ScriptManager.GetCurrent(Page);
        // Inside the UpdatePanel these buttons would otherwise post back asynchronously, and a
        // file download cannot be written into a partial-page response.
        manangerProxy.RegisterPostBackControl(btn_export);
        manangerProxy.RegisterPostBackControl(btn_print);

        // IF this is our INITIAL VISIT to the page (ie, not from a sort or selection change)...
        if (!Page.IsPostBack ) 
        {
            // check to see if we are logged in to a district...
            if( Lic_Specs.LoggedIntoDistrict() ) 
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // Returning here skips every loader below. In a district login the report controls
                // therefore stay unbound and the time zone properties stay empty.
                return;
            }
            else
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }

            // check for access level
            CurrentUserSettings.GetCurrentUserPriv(4);

            // select timezone for district 
            int building = 0; // select from district level
            // Building 0 selects the district-level admin table. Rows[0] is read without a check,
            // so an empty result throws.
            string sqlTimeZoneTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building);
            DataTable dt_timeNow = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + sqlTimeZoneTableName + ";");

            // These are stored before LoadReportSchedule runs, because its SQL converts the saved
            // run time into pDistrictTimeZoneValue.
            pDistrictTimeZoneValue = dt_timeNow.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt_timeNow.Rows[0]["TimeZoneText"].ToString();                

            // LoadGrades must come before LoadDays, because LoadDays ends by calling
            // Select_PeriodAttendance, which reads the selected values of both grade lists.
            LoadGrades();
            LoadDays();

            // LoadReportSchedule sets cb_schedule_report from the saved row, so ManageSchedule has
            // to run after it to enable or disable the schedule inputs to match.
            LoadReportSchedule();
            ManageSchedule();

            // With neither comment option on, only the condensed print button is offered; either
            // comment option switches to the full print button. lbox_days_SelectedIndexChanged
            // repeats the same rule.
            if( cb_show_period_comments.Checked == false && cb_show_general_comment.Checked == false )
            {
                    btn_print_condensed.Visible = true;
                    btn_print.Visible = false;
            }
            else
            {
                btn_print_condensed.Visible = false;
                btn_print.Visible = true;
            }
        }
        // NOT THE INITIAL VISIT TO THE PAGE:  This is a hack to deal with the nuanced fact that an
        // error is thrown on a Telerik SELECTION CHANGE.  Basically, it throws a EVENTVALIDATION error
        // because the options in the coll box have changed.  The following is a workaround.
        else
        {
            // If we are logged in to a district...
            if (Lic_Specs.LoggedIntoDistrict()) 
            {
                // if the postback has no event source, or that source is coming from a control on the page,
                // then reset the request RawUrl back to itself.  This reloads the ENTIRE page.
                String tmp = Request.Form[postEventSourceID];
                // An empty event target, or a target whose UniqueID starts with the content
                // placeholder prefix, leads to a full reload of the same URL. Postbacks from any
                // other source fall through to their normal event handlers.
                if (String.IsNullOrEmpty(tmp) || tmp.StartsWith("ctl00$ContentPlaceHolder_main$"))
                {
                    // Response.Redirect with a single argument ends the current response, so no
                    // event handler runs later in this request.
                    Response.Redirect(Request.RawUrl);
                }
            }
        }
    }
    #endregion Page Events


    #region Helper Methods

    /// <summary>
    /// Fills the day list for the current building and year, preselects the school day closest to
    /// today, and then builds the report for that day.
    /// </summary>
    protected void LoadDays()
    {
        int bldgNum;
        string yearXXYY;

        bldgNum = Convert.ToInt32( Lic_Specs.CurrentBuildingSpecs().lic_Number );
        // The year key read here is currentSQLYear, while the report methods derive their year
        // from schoolSpecsYear.
        yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        DataTable dtDays = Common.LoadDaysByBuilding(bldgNum, yearXXYY);

        lbox_days.DataTextField = "Day";
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataSource = dtDays;
        lbox_days.DataBind();

        // Today's date as month/day/year with no zero padding, which is the form handed to
        // Common.FindClosestDayNumber.
        string strToday = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() +
                            "/" + DateTime.Now.Date.Year.ToString();

        lbox_days.SelectedValue = Common.FindClosestDayNumber(strToday,false).ToString(); 
        // If SelectedValue is still empty after the assignment, the first day in the list is
        // selected instead.
        if (lbox_days.SelectedValue.Length == 0)
        {
            lbox_days.SelectedIndex = 0;
        }

        // On an initial visit this call builds the first report, which is why the grade lists must
        // already be bound.
        Select_PeriodAttendance();
    }
 
    /// <summary>
    /// Changing the day reapplies the print button rule from Page_Load and rebuilds the report.
    /// </summary>
    protected void lbox_days_SelectedIndexChanged(object sender, EventArgs e)
    {
        if( cb_show_period_comments.Checked == false && cb_show_general_comment.Checked == false )
        {
            btn_print_condensed.Visible = true;
            btn_print.Visible = false;
        }
        else
        {
            btn_print_condensed.Visible = false;
            btn_print.Visible = true;
        }
        Select_PeriodAttendance();
    }

    // Period attendance
    protected void Select_PeriodAttendance()
    {
        // Runs the report for the selected day and grade range and passes the result to every
        // consumer: both RadGrids, the print GridView, the reason lists and the Session CSV
        // export. A single connection object is created here and handed to every thread-safe
        // helper call.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short yearYYYY = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Four-digit school-year key built from the starting year. For example, 2023 gives 23 and
        // 24, so yearXXYY is 2324; 2099 gives 9900, because both parts are taken modulo 100.
        string yearXXYY = String.Format("{0:00}{1:00}", yearYYYY % 100, (yearYYYY + 1) % 100);
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        int clientNumber = Lic_Specs.GetClientNumAsLong();
        string day_number = lbox_days.SelectedValue;

        // No selected day means an empty day list, so nothing is queried and the grids keep their
        // earlier state.
        if (day_number.Length == 0)
        {
            return;
        }

        bool sort_by_grade = cb_sort_by_grade.Checked;
        bool show_period_comment = cb_show_period_comments.Checked;
        bool show_general_comment = cb_show_general_comment.Checked;

        // The grade list values are passed in raw; GetPeriodAttendanceForDayData decides from
        // their text whether they are kindergarten or numeric grades.
        DataTable dt_period_attendance = GetPeriodAttendanceForDayData(clientNumber, day_number, sort_by_grade, ddl_grade_from.SelectedValue, ddl_grade_to.SelectedValue, bldgNum, yearXXYY, show_period_comment, myConnection);

        // The SQL returns a Comments column only when period comments are requested. Here the
        // column is added empty so that the grids and the column reordering below can always find
        // it.
        if (!show_period_comment)
        {
            DataColumn dc = new DataColumn();
            dc.ColumnName = "Comments";
            dc.DataType = System.Type.GetType("System.String");

            dt_period_attendance.Columns.Add(dc);
        }


        #region Print Option

        // The print buttons are enabled only when at least one student row came back.
        if (dt_period_attendance.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            btn_print_condensed.Enabled = true;
        }
        else
        {
            btn_print.Enabled = false;
            btn_print_condensed.Enabled = false;
        }

        #endregion

        // Both the comments panel and the no-comments panel get the same heading, because either
        // one can be shown below.
        lbl_day_from_a.Text = "Period Attendance For A Day - Day:  " + lbox_days.SelectedItem.Text;
        lbl_grade_range.Text = "Grades " + ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;

        lbl_day_from_a_NoComments.Text = "Period Attendance For A Day - Day:  " + lbox_days.SelectedItem.Text;
        lbl_grade_range_NoComments.Text = "Grades " + ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;

        //Build Grid
        int SchoolPeriodCount = Attendance_thread_safe.GetSchoolPeriodTotal(bldgNum, yearXXYY, myConnection);

        // Both grids have ten period columns, col_per0 to col_per9, and only the first
        // SchoolPeriodCount stay visible. With 7 periods, col_per0 through col_per6 show and
        // col_per7 through col_per9 are hidden.
        for (int i=0; i<=9; i++) 
        {
            if(i < SchoolPeriodCount)
            {
                rgv_absent.MasterTableView.GetColumn("col_per" + i.ToString()).Visible = true;
                rgv_absent_NoComments.MasterTableView.GetColumn("col_per" + i.ToString()).Visible = true;
            }
            else
            {
                rgv_absent.MasterTableView.GetColumn("col_per" + i.ToString()).Visible = false;
                rgv_absent_NoComments.MasterTableView.GetColumn("col_per" + i.ToString()).Visible = false;
            }
        }
        // MarkRow is only the flag used for bold rows, so it is bound but never shown.
        rgv_absent.MasterTableView.GetColumn("MarkRow").Visible = false;
        rgv_absent_NoComments.MasterTableView.GetColumn("MarkRow").Visible = false;

        rgv_absent.DataSource = dt_period_attendance;
        rgv_absent.DataBind();
        rgv_absent_NoComments.DataSource = dt_period_attendance;
        rgv_absent_NoComments.DataBind();

        gv_absent.DataSource = dt_period_attendance;

        // The print GridView has five leading columns and then a code column and a reason column
        // for each period, so for N periods the columns from N*2+5 through 24 are hidden. With 7
        // periods, columns 19 to 24 are hidden; with 10 the start is 25, so none are.
        for (var k = SchoolPeriodCount * 2 + 5; k <= 24; k++)
        {
            gv_absent.Columns[k].Visible = false;
        }
        
        // Column 25 of the print grid is hidden whatever the period count.
        gv_absent.Columns[25].Visible = false;
        
        gv_absent.DataBind();

        // Column 4 of the print grid is hidden when tags are not in use for the year, matching how
        // the RadGrid Tag columns are handled further down.
        if (!Common_thread_safe.isTagInUse(yearXXYY, myConnection))
        {
            gv_absent.Columns[4].Visible = false;
        }

        // The day text becomes part of the export file name: slashes turn into underscores and the
        // first ten characters are kept. Day text shorter than ten characters makes Substring
        // throw.
        string dayName = lbox_days.SelectedItem.Text.Replace('/', '_');
        dayName = dayName.Substring(0, 10);

        // From here on the table is reshaped for the CSV export only, since the grids above were
        // already bound. The per-period comment columns are dropped because their text is also
        // carried in Comments.
        if (show_period_comment)
        {
            for (var m = 0; m <= 9; m++)
            {
                // Per0 plus m names Per00Comment through Per09Comment; the SQL returns all ten
                // when comments are on.
                dt_period_attendance.Columns.Remove("Per0" + m.ToString() + "Comment");
            }
        }

        // Identity and sort fields that the export leaves out.
        dt_period_attendance.Columns.Remove("StuRefNum");
        dt_period_attendance.Columns.Remove("LastName");
        dt_period_attendance.Columns.Remove("FirstName");
        dt_period_attendance.Columns.Remove("MiddleName");
        dt_period_attendance.Columns.Remove("DisplayGrade");
        dt_period_attendance.Columns.Remove("ResidentDistrict");
        
        // Fixed leading order of the export: day, name, grade, tag, ID, then the two phone numbers
        // at ordinals 0 to 6.
        dt_period_attendance.Columns["Day"].SetOrdinal(0);
        dt_period_attendance.Columns["FullNameLFM"].SetOrdinal(1);
        dt_period_attendance.Columns["Grade"].SetOrdinal(2);
        dt_period_attendance.Columns["Tag"].SetOrdinal(3);
        dt_period_attendance.Columns["StudentID"].SetOrdinal(4);
        dt_period_attendance.Columns["Phone"].SetOrdinal(5);
        dt_period_attendance.Columns["WPhone"].SetOrdinal(6);
            
        // Each used period takes two adjacent ordinals starting at 7: period l gets its code at
        // l*2+7 and its reason at l*2+8, so period 2 lands at 11 and 12. Periods at or beyond
        // SchoolPeriodCount lose both columns.
        for (int l = 0; l <= 9; l++)
        {
            if (l < SchoolPeriodCount)
            {
                dt_period_attendance.Columns[l.ToString() + "_code_desc"].SetOrdinal(l * 2 + 7);
                dt_period_attendance.Columns[l.ToString() + "_reason"].SetOrdinal(l * 2 + 8);
            }
            else
            {
                dt_period_attendance.Columns.Remove(l.ToString() + "_code_desc");
                dt_period_attendance.Columns.Remove(l.ToString() + "_reason");
            }
            dt_period_attendance.AcceptChanges();
        }
        dt_period_attendance.AcceptChanges();


        // So people can  Export and then download the result as a CSV file...
        Session["ExportFileName"] = "period_attendance_for_day_" + dayName + ".csv";
        // Common.ExportFile_To_Text, called from btn_Export_Click, works from these four Session
        // values. The table stored here is the reshaped one, so the CSV follows the ordinals set
        // above.
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileDataTable"] = dt_period_attendance;
        Session["ExportFileHeaderRowCount"] = "0";

        // Export is allowed only for a non-empty result, but Session is filled either way.
        if (dt_period_attendance.Rows.Count > 0)
        {
            btn_export.Enabled = true;
        }
        else
        {
            btn_export.Enabled = false;
        }

        #region Reason Data

            // The reason list shows the building's reasons. The numbers in each period reason
            // column are their LineNumber values.
            DataTable dt_reasons = Attendance_thread_safe.GetReasonData(bldgNum, yearXXYY, myConnection);
            dl_reasons.RepeatColumns = 4;
            dl_reasons.DataSource = dt_reasons;
            dl_reasons.DataBind();
            dl_reasons_NoComments.RepeatColumns = 4;
            dl_reasons_NoComments.DataSource = dt_reasons;
            dl_reasons_NoComments.DataBind(); 
        #endregion

        #region Tag

        // isTagInUse is queried a second time here, this time for the RadGrid Tag columns.
        if (!Common_thread_safe.isTagInUse(yearXXYY, myConnection))
        {
            rgv_absent.MasterTableView.GetColumn("Tag").Visible = false;
            rgv_absent_NoComments.MasterTableView.GetColumn("Tag").Visible = false;
        }
        #endregion

        // With period comments on, the grid panel with comments is shown; otherwise the
        // no-comments grid panel is shown.
        if (show_period_comment == true)
        {
            pnl_rgv_NoComments.Visible = false;
            pnl_absent.Visible = true;
        }
        else
        {
            pnl_rgv_NoComments.Visible = true;
            pnl_absent.Visible = false;            
        }

        // Refreshes the main UpdatePanel so that changes made during a partial postback reach the
        // browser.
        update_panel_main.Update();
    }

    /// <summary>
    /// Enables the schedule inputs when the schedule box is checked. Unchecking disables the inputs
    /// but leaves btn_schedule_save as it was, so a user with a saved schedule can uncheck the box
    /// and save, which deletes the schedule in btn_schedule_save_Click.
    /// </summary>
    protected void ManageSchedule()
    {
        if (cb_schedule_report.Checked)
        {
            rad_ScheduleDate.Enabled = true;
            rad_ScheduleTime.Enabled = true;
            txt_email_to.CssClass = "textbox";
            txt_email_to.Enabled = true;
            btn_schedule_save.Enabled = true;
        }
        else
        {
            rad_ScheduleDate.Enabled = false;
            rad_ScheduleTime.Enabled = false;
            txt_email_to.CssClass = "textbox_readonly";
            txt_email_to.Enabled = false;
        }
    }

    protected void cb_schedule_report_CheckedChanged(object sender, EventArgs e)
    {
        // Reapplies the input states on each toggle; nothing is saved until btn_schedule_save is
        // clicked.
        ManageSchedule();
    }

    /// <summary>
    /// Puts both pickers back into an editable state: the current time, a 30-minute time list laid
    /// out vertically, and today as both the earliest allowed date and the selected date.
    /// </summary>
    protected void ResetRadDateTime()
    {
        rad_ScheduleTime.TimePopupButton.Visible = true;
        rad_ScheduleTime.ShowPopupOnFocus = true;
        rad_ScheduleDate.ShowPopupOnFocus = true;
        rad_ScheduleDate.DatePopupButton.Visible = true;
        rad_ScheduleTime.SelectedTime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        rad_ScheduleTime.TimeView.Interval = new TimeSpan(0, 30, 00);
        rad_ScheduleTime.TimeView.RenderDirection = RepeatDirection.Vertical;
        rad_ScheduleDate.MinDate = DateTime.Today;
        rad_ScheduleDate.SelectedDate = DateTime.Today;
    }

    /// <summary>
    /// Returns true only when both a date and a time are selected, checking the date first. On
    /// failure it registers an alert script and returns false. Both alerts share one script key, so
    /// at most one message is registered per request.
    /// </summary>
    protected bool ValidateDateTime()
    {
        bool flag1 = false;

        DateTime? d1 = rad_ScheduleDate.SelectedDate;
        TimeSpan? t1 = rad_ScheduleTime.SelectedTime;

        if (!d1.HasValue)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid date.'); </script>", false);
            flag1 = false;
            return flag1;
        }
        if (t1.HasValue)
        {
            flag1 = true;
            return flag1;
        }

        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid time.'); </script>", false);
        flag1 = false;
        return flag1;
    }

    /// <summary>
    /// Inserts, updates or deletes the current user's schedule for this report.
    /// hdn_auto_sequence_id holds the TaskManager row ID loaded by LoadReportSchedule, or 0 when no
    /// row exists, and that value decides between INSERT and UPDATE.
    /// </summary>
    protected void btn_schedule_save_Click(object sender, EventArgs e)
    {
        string strSQL;
        string tableName = "TaskManager";
        // Convert.ToInt32 throws if the hidden field is empty or not numeric. LoadReportSchedule
        // writes either a row ID or 0 into it.
        int schedule_report_id = Convert.ToInt32(hdn_auto_sequence_id.Value);

        if (cb_schedule_report.Checked)
        {
            if (ValidateDateTime())
            {
                // ReportID 1 is the key LoadReportSchedule filters on, so the two must change
                // together.
                Int16 ReportID = 1;
                Int16 ReportInterval = 1;

                CurrentUserSettings pCurrUser = (CurrentUserSettings)Session["currUserObject"];
                int uID = pCurrUser.UserID;
                string username = Common_thread_safe.StringCleaner(pCurrUser.UserName);
                // Building numbers are stored left-padded to three digits, so 7 becomes 007,
                // matching the BuildingNumber filter in LoadReportSchedule.
                string buildingNumberAs3 = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

                DateTime selected_date_time = DateTime.Now;
                DateTime? tempDate = rad_ScheduleDate.SelectedDate;
                TimeSpan? tempTime = rad_ScheduleTime.SelectedTime;
                // tempTime.Value is read without its own check because ValidateDateTime has
                // already required a time. The date and the time parts are joined as text and
                // parsed back into a single DateTime.
                if (tempDate != null) 
                {
                    selected_date_time = Convert.ToDateTime(tempDate.Value.ToShortDateString() + " " + tempTime.Value.Hours + ":" + tempTime.Value.Minutes + ":" + tempTime.Value.Seconds);
                }

                // The picked time is treated as district time and converted to the server's local
                // zone before it is stored. LoadReportSchedule converts the stored time back to
                // district time in SQL when showing it.
                selected_date_time = TimeZoneInfo.ConvertTime(selected_date_time, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local); 

                // Report options saved with the schedule: the current sort-by-grade choice and a
                // fixed kindergarten subgroup flag.
                string inputString =
                    "&SortByGrade=" + cb_sort_by_grade.Checked.ToString() +
                    "&ShowKindergartenSubgroups=true";


                // The converted run time goes into LastRunDate, which is the value shown again in
                // the pickers when the schedule is loaded.
                string reformattedDateRange = Common_thread_safe.ReformatDateTimeForMySQL(selected_date_time.ToString());
                strSQL = "";
                // ID 0 means there is no saved schedule, so a new row is inserted; otherwise the
                // existing row is updated. Both text values pass through StringCleaner before they
                // are placed in the SQL text.
                if (schedule_report_id == 0)
                {
                    string destinationEmailAddress = Common_thread_safe.StringCleaner(txt_email_to.Text);

                    strSQL = "INSERT INTO " + tableName +
                                " (BuildingNumber, EmailAddress, ReportID, ReportInterval, InputString, LastRunDate, UserRecordNumber, UpdateUsername, UpdateDate)" +
                                " VALUES ('" + buildingNumberAs3 + "', '" + destinationEmailAddress + "', " + ReportID + ", " + ReportInterval + ", '" + inputString + "', '" + reformattedDateRange + "', " + uID + ", '" + username + "', NOW());";
                }

                else
                {
                    string destinationEmailAddress = Common_thread_safe.StringCleaner(txt_email_to.Text);

                    // The WHERE clause also matches UserRecordNumber, so an ID that belongs to
                    // another user's row updates nothing.
                    strSQL = "UPDATE " + tableName +
                        " SET InputString = '" + inputString + "' , EmailAddress =  '" + destinationEmailAddress + "' , LastRunDate = '" + reformattedDateRange +
                        "' , UpdateDate = NOW() WHERE AutoSequenceID = " + schedule_report_id + " AND UserRecordNumber = " + uID + ";";
                }

                if (strSQL != "") DataAccess.RunNonQueryTransaction(strSQL);

                // Reloading rereads the row, which after an insert puts the new row ID into the
                // hidden field.
                LoadReportSchedule();
            }
        }
        else
        {
            // An unchecked box means remove. The row with the held ID is deleted only if it also
            // belongs to the current user, and LoadReportSchedule then clears the form.
            int uID = ((CurrentUserSettings)Session["currUserObject"]).UserID;
            strSQL = "DELETE FROM " + tableName + " WHERE AutoSequenceID = " + schedule_report_id + " AND UserRecordNumber = " + uID + ";";
            DataAccess.RunNonQueryTransaction(strSQL);
            LoadReportSchedule();
        }
    }

    /// <summary>
    /// Loads the user's saved schedule for this report and building and fills the schedule
    /// controls, or clears and disables them when none exists. Only the first matching row is used.
    /// </summary>
    protected void LoadReportSchedule()
    {
        string tableName = "TaskManager";
        Int16 ReportID = 1;
        int uID = ((CurrentUserSettings)Session["currUserObject"]).UserID;
        string buildingNumberAs3 = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

        // A missing SystemTimeZoneDefault key gives null here, and ToString then throws.
        string systemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();        

        // LastRunDate is stored in the system default zone and read back in the district zone.
        // pDistrictTimeZoneValue must already be set, as Page_Load does on a first visit.
        string strSQL = 
            "SELECT AutoSequenceID , EmailAddress , " + 
            "CONVERT_TZ(LastRunDate, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "') AS LastRunDate " +
            "FROM " + tableName + " WHERE ReportID = " + ReportID + " AND UserRecordNumber = " + uID + 
            " AND BuildingNumber = '" + buildingNumberAs3 + "';";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(strSQL);

        if (dt.Rows.Count>0)
        {
            cb_schedule_report.Checked = true;
            // The row ID goes into the hidden field, so the next save updates this row instead of
            // inserting another.
            hdn_auto_sequence_id.Value = dt.Rows[0]["AutoSequenceID"].ToString();
            txt_email_to.Text = dt.Rows[0]["EmailAddress"].ToString();

            // CONVERT_TZ returns NULL for a zone name MySQL does not know, and Convert.ToDateTime
            // throws on that DBNull.
            DateTime d1 = Convert.ToDateTime(dt.Rows[0]["LastRunDate"]);
            // The date and the time are split across the two pickers; btn_schedule_save_Click
            // joins them again.
            rad_ScheduleDate.SelectedDate = d1.Date;
            rad_ScheduleTime.SelectedTime = d1.TimeOfDay;

            btn_schedule_save.Enabled = true;
        }
        else
        {
            cb_schedule_report.Checked = false;
            // 0 tells btn_schedule_save_Click to insert a new row on the next save.
            hdn_auto_sequence_id.Value = "0";
            rad_ScheduleDate.Clear(); 
            rad_ScheduleDate.Enabled = false; 
            rad_ScheduleTime.Clear();
            rad_ScheduleTime.Enabled = false; 
            txt_email_to.Text = ""; 
            txt_email_to.CssClass = "textbox_readonly";
            txt_email_to.Enabled = false;
            btn_schedule_save.Enabled = false;
        }
    }
    #endregion

    /// <summary>
    /// Builds and runs a single MySQL query for the day's period attendance and returns one row per
    /// student with at least one non-zero period code: name, grade, tag, phones, and a code
    /// description and reason number for each of ten periods. All values are concatenated into the
    /// SQL text. Two optional steps follow the query: MarkRow flags for one client, and a rollup of
    /// all-day comments.
    /// </summary>
    public static DataTable GetPeriodAttendanceForDayData(int client_number, string day_number, bool sort_by_grade, string grade_from, string grade_to, int bldgNum, string yearXXYY, bool show_period_comment, MySqlConnection myConnection)
    {
        // Some table names depend on the year, and some also on the building, and
        // SqlTableDefinitions_Thread_Safe resolves them; the rest are fixed shared tables.
        string studentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string periodAttendanceTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, bldgNum);
        string sysReasonsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, bldgNum);
        string contactsTableName = "Contacts";
        string studentContactRefTableName = "StuContactRef";
        string contactPhonesTableName = "ContactsPhones";
        string dayNamesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string kindergartenGroupTableName = "static_kindergartengroups";
        string attendanceAmPmCodesTableName = "static_attendanceampmcodes";
        string tagsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Tags", yearXXYY);

        string orderBy = "";
        string gradeFromToClauseAdditions = " ";

        // The ORDER BY is appended after the UNION and sorts the combined result.
        // REPLACE(LastName, '''', '') removes apostrophes for sorting, so names with and without
        // them sort together.
        if (sort_by_grade == true)
        {
            orderBy = "ORDER BY Grade, DisplayGrade, REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }
        else
        {
            orderBy = "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }
        
        // Grade values containing K carry a kindergarten group digit as their second character,
        // read by Substring(1, 1); other values are numeric grades used directly in BETWEEN. The
        // resulting clause starts with AND and is placed in the first branch of the UNION.
        if (grade_from.Contains("K") == true && grade_to.Contains("K") == true)
        {
            string kindergartenGradeFrom = grade_from.Substring(1, 1);
            string kindergartenGradeTo = grade_to.Substring(1, 1);

            // Example: values K2 and K0 select grade 0 rows with group 0 or groups 2 to 6. A pair
            // such as K1 and K3 takes the plain BETWEEN in the else branch.
            if (kindergartenGradeFrom != "0" && kindergartenGradeTo == "0")
            {
                // To differentiate between K (Kindergarten) and First Grade, in the KindergartenGroup field, Kindergarten is represented as a 0, whereas K's First Grade is represented as a 1.  Therefore, we need to include a 0 in the SQL since the grade selection is K (Kindergarten).
                gradeFromToClauseAdditions = gradeFromToClauseAdditions + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kindergartenGradeFrom + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                gradeFromToClauseAdditions = gradeFromToClauseAdditions + "AND s.KindergartenGroup BETWEEN " + kindergartenGradeFrom + " AND " + kindergartenGradeTo + " AND s.Grade = 0 ";
            }
        }
        else if (grade_from.Contains("K") == true && grade_to.Contains("K") == false)
        {
            string kindergartenGradeFrom = grade_from.Substring(1, 1);

            // Example: K3 and 5 keep kindergarten groups 3 to 6 and group 0, plus grades 1 to 5;
            // K0 and 5 keep group 0 plus grades 1 to 5.
            if (kindergartenGradeFrom != "0")
            {
                // To differentiate between K (Kindergarten) and First Grade, in the KindergartenGroup field, Kindergarten is represented as a 0, whereas K's First Grade is represented as a 1.  Therefore, we need to include a 0 in the SQL since the grade selection is K (Kindergarten).
                gradeFromToClauseAdditions = gradeFromToClauseAdditions + "AND (((s.KindergartenGroup BETWEEN " + kindergartenGradeFrom + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
            }
            else
            {
                gradeFromToClauseAdditions = gradeFromToClauseAdditions + "AND ((s.KindergartenGroup = " + kindergartenGradeFrom + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to + ")) ";
            }
        }
        else
        {
            // Plain numeric range: for example, 3 and 8 give AND s.Grade BETWEEN 3 AND 8.
            gradeFromToClauseAdditions = gradeFromToClauseAdditions + "AND s.Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
        }

        // Student contact links with RecordType 1 that are marked for reports and in use. This
        // subquery is joined as c in the second branch of the UNION.
        string altContactsQuery_2 = "SELECT scr2.StuRefNum , scr2.FamRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed " +
            "FROM " + studentsTableName + " s2 JOIN " + studentContactRefTableName + " scr2 ON s2.StuRefNum = scr2.StuRefNum WHERE scr2.IsIncludeInReports = 1 AND scr2.RecordType = 1 " +
            "AND scr2.IsUsed = 1 ";


        // First UNION branch, for students with a report contact. Day is the three-letter weekday
        // plus mm/dd/yyyy. DisplayGrade shows Adult for grade 98 and the kindergarten group
        // description for grade 0. Joins x1 to x10 and res1 to res10 cover periods 00 to 09. A
        // code of 0 shows as a dot with an empty reason; any other code shows its description and
        // the reason's LineNumber.
        string sqlQuery = "SELECT s.StudentID , s.StuRefNum , tags.Tag , CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day , " +
            "CONCAT(s.LastName, ', ', s.FirstName, '') AS FullNameLFM , s.LastName , s.FirstName , s.MiddleName , s.Grade , " +
            "CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS " +
            "DisplayGrade , s.ResidentDistrict , p1.number AS Phone, p2.number As WPhone, IF(x1.AmPmCode='0'," + "\".\"" + ",x1.AmPmDescription) AS 0_code_desc , " +
            "IF(x2.AmPmCode='0'," + "\".\"" + ",x2.AmPmDescription) AS 1_code_desc , IF(x3.AmPmCode='0'," + "\".\"" + ",x3.AmPmDescription) AS 2_code_desc , " +
            "IF(x4.AmPmCode='0'," + "\".\"" + ",x4.AmPmDescription) AS 3_code_desc , IF(x5.AmPmCode='0'," + "\".\"" + ",x5.AmPmDescription) AS 4_code_desc , " +
            "IF(x6.AmPmCode='0'," + "\".\"" + ",x6.AmPmDescription) AS 5_code_desc , IF(x7.AmPmCode='0'," + "\".\"" + ",x7.AmPmDescription) AS 6_code_desc , " +
            "IF(x8.AmPmCode='0'," + "\".\"" + ",x8.AmPmDescription) AS 7_code_desc , IF(x9.AmPmCode='0'," + "\".\"" + ",x9.AmPmDescription) AS 8_code_desc , " +
            "IF(x10.AmPmCode='0'," + "\".\"" + ",x10.AmPmDescription) AS 9_code_desc , IF(x1.AmPmCode='0'," + "\"\"" + ",CAST(res1.LineNumber AS CHAR)) AS 0_reason , " +
            "IF(x2.AmPmCode='0'," + "\"\"" + ",CAST(res2.LineNumber AS CHAR)) AS 1_reason , IF(x3.AmPmCode='0'," + "\"\"" + ",CAST(res3.LineNumber AS CHAR)) AS 2_reason , " +
            "IF(x4.AmPmCode='0'," + "\"\"" + ",CAST(res4.LineNumber AS CHAR)) AS 3_reason , IF(x5.AmPmCode='0'," + "\"\"" + ",CAST(res5.LineNumber AS CHAR)) AS 4_reason , " +
            "IF(x6.AmPmCode='0'," + "\"\"" + ",CAST(res6.LineNumber AS CHAR)) AS 5_reason , IF(x7.AmPmCode='0'," + "\"\"" + ",CAST(res7.LineNumber AS CHAR)) AS 6_reason , " +
            "IF(x8.AmPmCode='0'," + "\"\"" + ",CAST(res8.LineNumber AS CHAR)) AS 7_reason , IF(x9.AmPmCode='0'," + "\"\"" + ",CAST(res9.LineNumber AS CHAR)) AS 8_reason , " +
            "IF(x10.AmPmCode='0'," + "\"\"" + ",CAST(res10.LineNumber AS CHAR)) AS 9_reason ";

        // With comments on, each period's comment is returned with NULL turned into an empty
        // string. Comments joins the non-NULL ones as Per00: text and so on, each followed by a
        // newline and an indent, except Per09.
        if (show_period_comment)
        {
            sqlQuery = sqlQuery + ", IFNULL(a.Per00Comment,'') as Per00Comment , " +
            "IFNULL(a.Per01Comment,'') as Per01Comment , IFNULL(a.Per02Comment,'') as Per02Comment , " +
            "IFNULL(a.Per03Comment,'') as Per03Comment , IFNULL(a.Per04Comment,'') as Per04Comment , " +
            "IFNULL(a.Per05Comment,'') as Per05Comment , IFNULL(a.Per06Comment,'') as Per06Comment , " +
            "IFNULL(a.Per07Comment,'') as Per07Comment , IFNULL(a.Per08Comment,'') as Per08Comment , " +
            "IFNULL(a.Per09Comment,'') as Per09Comment , " +
            "" +
            "  CONCAT( IF(a.Per00Comment IS NOT NULL," +
            "CONCAT('Per00:',a.Per00Comment,'\n     '),''), IF(a.Per01Comment IS NOT NULL ," +
            "CONCAT('Per01:',a.Per01Comment,'\n     '),''), IF(a.Per02Comment IS NOT NULL ," +
            "CONCAT('Per02:',a.Per02Comment,'\n     '),''), IF(a.Per03Comment IS NOT NULL ," +
            "CONCAT('Per03:',a.Per03Comment,'\n     '),''), IF(a.Per04Comment IS NOT NULL ," +
            "CONCAT('Per04:',a.Per04Comment,'\n     '),''), IF(a.Per05Comment IS NOT NULL ," +
            "CONCAT('Per05:',a.Per05Comment,'\n     '),''), IF(a.Per06Comment IS NOT NULL ," +
            "CONCAT('Per06:',a.Per06Comment,'\n     '),''), IF(a.Per07Comment IS NOT NULL ," +
            "CONCAT('Per07:',a.Per07Comment,'\n     '),''), IF(a.Per08Comment IS NOT NULL ," +
            "CONCAT('Per08:',a.Per08Comment,'\n     '),''), IF(a.Per09Comment IS NOT NULL ," +
            "CONCAT('Per09:',a.Per09Comment),'')) AS Comments ";
        }

        // MarkRow starts as 0 on every row. The contact link is limited to the lowest FamilyNumber
        // among the student's report contacts, the inner JOIN to Contacts keeps only students with
        // such a contact, and p1 and p2 take the first and second phone ordered by Rank, then id.
        // The WHERE keeps the chosen day and rows where any period code is non-zero.
        sqlQuery = sqlQuery + ", 0 AS MarkRow , IF(a.GeneralComment IS NOT NULL, CONCAT('General Comment: ', a.GeneralComment), '') AS GeneralComment " +
            "FROM " + periodAttendanceTableName + " a " +
            "LEFT JOIN " + studentsTableName + " s ON a.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + kindergartenGroupTableName + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
            "LEFT JOIN " + dayNamesTableName + " d ON a.DayNum = d.DayNumber " +
            "LEFT JOIN " + tagsTableName + " tags ON tags.TagNumber = s.TagNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res1 ON a.Per00Reason = res1.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res2 ON a.Per01Reason = res2.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res3 ON a.Per02Reason = res3.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res4 ON a.Per03Reason = res4.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res5 ON a.Per04Reason = res5.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res6 ON a.Per05Reason = res6.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res7 ON a.Per06Reason = res7.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res8 ON a.Per07Reason = res8.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res9 ON a.Per08Reason = res9.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res10 ON a.Per09Reason = res10.LineNumber " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x1 ON a.Per00AttendCode = x1.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x2 ON a.Per01AttendCode = x2.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x3 ON a.Per02AttendCode = x3.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x4 ON a.Per03AttendCode = x4.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x5 ON a.Per04AttendCode = x5.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x6 ON a.Per05AttendCode = x6.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x7 ON a.Per06AttendCode = x7.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x8 ON a.Per07AttendCode = x8.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x9 ON a.Per08AttendCode = x9.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x10 ON a.Per09AttendCode = x10.AmPmCode " +
                        "LEFT JOIN " + studentContactRefTableName + " scr ON s.sturefnum = scr.sturefnum AND scr.recordtype = 1 AND scr.isincludeinreports = 1 " +
                "AND scr.FamilyNumber = (SELECT FamilyNumber FROM " + studentContactRefTableName + " WHERE sturefnum = s.sturefnum AND RecordType = 1 AND IsIncludeInReports = 1 ORDER BY FamilyNumber LIMIT 1) " +
                "JOIN " + contactsTableName + " c ON scr.famrefnum = c.famrefnum " +
                "LEFT JOIN " + contactPhonesTableName + " p1 ON p1.famrefnum = c.famrefnum AND p1.id=(SELECT id FROM " + contactPhonesTableName + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 0,1) " +
                "LEFT JOIN " + contactPhonesTableName + " p2 ON p2.famrefnum = c.famrefnum AND p2.id=(SELECT id FROM " + contactPhonesTableName + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 1,1) " +
            "WHERE a.DayNum = " + day_number + " AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR " +
            "x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR " +
            "x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0) " +

            "AND s.DbBuildingNumber = " + bldgNum + " AND s.IncludeInAttendance = 1 " + gradeFromToClauseAdditions +

        "UNION " +

            "SELECT s.StudentID , s.StuRefNum , tags.Tag , CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day , " +
            "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLFM , s.LastName , s.FirstName , s.MiddleName , s.Grade , " +
            "CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS " +
            "DisplayGrade , s.ResidentDistrict , p1.number AS Phone, p2.number As WPhone, IF(x1.AmPmCode='0'," + "\".\"" + ",x1.AmPmDescription) AS 0_code_desc , " +
            "IF(x2.AmPmCode='0'," + "\".\"" + ",x2.AmPmDescription) AS 1_code_desc , IF(x3.AmPmCode='0'," + "\".\"" + ",x3.AmPmDescription) AS 2_code_desc , " +
            "IF(x4.AmPmCode='0'," + "\".\"" + ",x4.AmPmDescription) AS 3_code_desc , IF(x5.AmPmCode='0'," + "\".\"" + ",x5.AmPmDescription) AS 4_code_desc , " +
            "IF(x6.AmPmCode='0'," + "\".\"" + ",x6.AmPmDescription) AS 5_code_desc , IF(x7.AmPmCode='0'," + "\".\"" + ",x7.AmPmDescription) AS 6_code_desc , " +
            "IF(x8.AmPmCode='0'," + "\".\"" + ",x8.AmPmDescription) AS 7_code_desc , IF(x9.AmPmCode='0'," + "\".\"" + ",x9.AmPmDescription) AS 8_code_desc , " +
            "IF(x10.AmPmCode='0'," + "\".\"" + ",x10.AmPmDescription) AS 9_code_desc , IF(x1.AmPmCode='0'," + "\"\"" + ",CAST(res1.LineNumber AS CHAR)) AS 0_reason , " +
            "IF(x2.AmPmCode='0'," + "\"\"" + ",CAST(res2.LineNumber AS CHAR)) AS 1_reason , IF(x3.AmPmCode='0'," + "\"\"" + ",CAST(res3.LineNumber AS CHAR)) AS 2_reason , " +
            "IF(x4.AmPmCode='0'," + "\"\"" + ",CAST(res4.LineNumber AS CHAR)) AS 3_reason , IF(x5.AmPmCode='0'," + "\"\"" + ",CAST(res5.LineNumber AS CHAR)) AS 4_reason , " +
            "IF(x6.AmPmCode='0'," + "\"\"" + ",CAST(res6.LineNumber AS CHAR)) AS 5_reason , IF(x7.AmPmCode='0'," + "\"\"" + ",CAST(res7.LineNumber AS CHAR)) AS 6_reason , " +
            "IF(x8.AmPmCode='0'," + "\"\"" + ",CAST(res8.LineNumber AS CHAR)) AS 7_reason , IF(x9.AmPmCode='0'," + "\"\"" + ",CAST(res9.LineNumber AS CHAR)) AS 8_reason , " +
            "IF(x10.AmPmCode='0'," + "\"\"" + ",CAST(res10.LineNumber AS CHAR)) AS 9_reason ";

        // The second branch gets the same comment columns, because both branches of a UNION must
        // return the same number and order of columns.
        if (show_period_comment)
        {
            sqlQuery = sqlQuery + ", IFNULL(a.Per00Comment,'') as Per00Comment , " +
                "IFNULL(a.Per01Comment,'') as Per01Comment , IFNULL(a.Per02Comment,'') as Per02Comment , " +
                "IFNULL(a.Per03Comment,'') as Per03Comment , IFNULL(a.Per04Comment,'') as Per04Comment , " +
                "IFNULL(a.Per05Comment,'') as Per05Comment , IFNULL(a.Per06Comment,'') as Per06Comment , " +
                "IFNULL(a.Per07Comment,'') as Per07Comment , IFNULL(a.Per08Comment,'') as Per08Comment , " +
                "IFNULL(a.Per09Comment,'') as Per09Comment , " +
                "" +
                "  CONCAT( IF(a.Per00Comment IS NOT NULL," +
                "CONCAT('Per00:',a.Per00Comment,'\n     '),''), IF(a.Per01Comment IS NOT NULL ," +
                "CONCAT('Per01:',a.Per01Comment,'\n     '),''), IF(a.Per02Comment IS NOT NULL ," +
                "CONCAT('Per02:',a.Per02Comment,'\n     '),''), IF(a.Per03Comment IS NOT NULL ," +
                "CONCAT('Per03:',a.Per03Comment,'\n     '),''), IF(a.Per04Comment IS NOT NULL ," +
                "CONCAT('Per04:',a.Per04Comment,'\n     '),''), IF(a.Per05Comment IS NOT NULL ," +
                "CONCAT('Per05:',a.Per05Comment,'\n     '),''), IF(a.Per06Comment IS NOT NULL ," +
                "CONCAT('Per06:',a.Per06Comment,'\n     '),''), IF(a.Per07Comment IS NOT NULL ," +
                "CONCAT('Per07:',a.Per07Comment,'\n     '),''), IF(a.Per08Comment IS NOT NULL ," +
                "CONCAT('Per08:',a.Per08Comment,'\n     '),''), IF(a.Per09Comment IS NOT NULL ," +
                "CONCAT('Per09:',a.Per09Comment),'')) AS Comments ";
        }

        // Second branch: students who have no RecordType 1 report contact, which the NOT IN
        // checks, so they still appear in the report. Its LEFT JOINs keep each row even when
        // nothing matches. UNION, not UNION ALL, drops fully identical rows.
        sqlQuery = sqlQuery + ", 0 AS MarkRow , IF(a.GeneralComment IS NOT NULL, CONCAT('General Comment: ', a.GeneralComment),'') AS GeneralComment " +
            "FROM " + periodAttendanceTableName + " a " +
            "LEFT JOIN " + studentsTableName + " s ON a.StuRefNum = s.StuRefNum " +
            "LEFT JOIN " + kindergartenGroupTableName + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
            "LEFT JOIN " + dayNamesTableName + " d ON a.DayNum = d.DayNumber " +
            "LEFT JOIN " + tagsTableName + " tags ON tags.TagNumber = s.TagNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res1 ON a.Per00Reason = res1.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res2 ON a.Per01Reason = res2.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res3 ON a.Per02Reason = res3.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res4 ON a.Per03Reason = res4.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res5 ON a.Per04Reason = res5.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res6 ON a.Per05Reason = res6.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res7 ON a.Per06Reason = res7.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res8 ON a.Per07Reason = res8.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res9 ON a.Per08Reason = res9.LineNumber " +
            "LEFT JOIN " + sysReasonsTableName + " res10 ON a.Per09Reason = res10.LineNumber " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x1 ON a.Per00AttendCode = x1.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x2 ON a.Per01AttendCode = x2.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x3 ON a.Per02AttendCode = x3.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x4 ON a.Per03AttendCode = x4.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x5 ON a.Per04AttendCode = x5.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x6 ON a.Per05AttendCode = x6.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x7 ON a.Per06AttendCode = x7.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x8 ON a.Per07AttendCode = x8.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x9 ON a.Per08AttendCode = x9.AmPmCode " +
            "LEFT JOIN " + attendanceAmPmCodesTableName + " x10 ON a.Per09AttendCode = x10.AmPmCode " +

            // Parallel subquery to find the student family numbers.
            "LEFT JOIN (" + altContactsQuery_2 + ") c ON s.StuRefNum = c.StuRefNum " +
            "LEFT JOIN " + contactPhonesTableName + " p1 ON p1.famrefnum = c.famrefnum AND p1.id=(SELECT id FROM " + contactPhonesTableName + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 0,1) " +
            "LEFT JOIN " + contactPhonesTableName + " p2 ON p2.famrefnum = c.famrefnum AND p2.id=(SELECT id FROM " + contactPhonesTableName + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 1,1) " +
            "WHERE a.DayNum = " + day_number + " AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR " +
            "x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR " +
            "x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0) " +
            "AND s.DbBuildingNumber = " + bldgNum + " AND s.IncludeInAttendance = 1 " + 
            "AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + studentContactRefTableName + " WHERE RecordType = 1 AND IsIncludeInReports = 1) " + orderBy;

        // Runs on the connection passed in by the caller.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQuery, myConnection);

        // Special behavior for one client: mark students with absences across the term
        if ( client_number == 1923)
        {          
             // Looks up the term that the selected day falls in; a result of 0 skips the marking
             // step.
             int quarter_term = Attendance_thread_safe.GetQuarterTermFromDayNum(Convert.ToInt32(day_number), bldgNum, yearXXYY, myConnection);
             
             if (quarter_term != 0)
             {
                 // Passed to PeriodAttendance_CheckAbsentDaysInATerm along with the term; only the
                 // StuRefNum column of its result is used here.
                 int max_days_consectutive_before_return = 6;

                 DataTable dt10 = Attendance_thread_safe.PeriodAttendance_CheckAbsentDaysInATerm(quarter_term, max_days_consectutive_before_return, bldgNum, yearXXYY, myConnection);

                 // Each row whose StuRefNum appears in that result gets MarkRow 1, which the
                 // grids' data-bound handlers turn into bold text.
                 for (int i = 0; i < dt.Rows.Count; i++)
                 {
                     string strRefZ = dt.Rows[i]["StuRefNum"].ToString();
                     // The filter compares StuRefNum as a number, for example StuRefNum = 4512.
                     DataRow[] dr_absence_found = dt10.Select("StuRefNum = " + strRefZ);
                     if (dr_absence_found.Length > 0)
                     {
                         dt.Rows[i]["MarkRow"] = "1";
                     }
                 }
                 dt.AcceptChanges();
             }
        }

        // All-day rollup: when Per00Comment is not empty and every other used period has the same
        // text, Comments is replaced with a single All Day Comment line. With 7 periods, periods 1
        // to 6 must all match, giving 6 == 6. With a single period the loop never runs, 0 equals
        // 0, and every row gets the All Day prefix.
        if (show_period_comment)
        {
            int SchoolPeriodCount = Attendance_thread_safe.GetSchoolPeriodTotal(bldgNum, yearXXYY, myConnection);
            foreach (DataRow dr in dt.Rows)
            {
                int firstMatch = 0;
                for (int i = 1; i < SchoolPeriodCount; i++)
                {
                    // Per0 plus i names Per01Comment to Per09Comment, so this covers up to 10
                    // periods.
                    if(!dr["Per00Comment"].ToString().Equals("") && dr["Per00Comment"].ToString().Equals(dr["Per0" + i + "Comment"].ToString()))
                    {
                        firstMatch++;
                    }
                }
                if (firstMatch == SchoolPeriodCount - 1)
                {
                    dr["Comments"] = "All Day Comment: " + dr["Per00Comment"]?.ToString();
                }
            }
        }

        return dt;
    }

    /// <summary>
    /// Loads the same data and sets the same period column visibility as Select_PeriodAttendance,
    /// but without binding, labels or export shaping. Returns null when no day is selected. Used
    /// when a grid needs data or an export is requested.
    /// </summary>
    protected DataTable LoadPeriodAttendace()
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short yearYYYY = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string yearXXYY = String.Format("{0:00}{1:00}", yearYYYY % 100, (yearYYYY + 1) % 100);
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        int clientNumber = Lic_Specs.GetClientNumAsLong();
        string day_number = lbox_days.SelectedValue;

        if (day_number.Length == 0)
        {
            return null;
        }

        bool sort_by_grade = cb_sort_by_grade.Checked;
        bool show_period_comment = cb_show_period_comments.Checked;
        bool show_general_comment = cb_show_general_comment.Checked;

        DataTable dt_period_attendance = GetPeriodAttendanceForDayData(clientNumber, day_number, sort_by_grade, ddl_grade_from.SelectedValue, ddl_grade_to.SelectedValue, bldgNum, yearXXYY, show_period_comment, myConnection);

        if (!show_period_comment)
        {
            DataColumn dc = new DataColumn();
            dc.ColumnName = "Comments";
            dc.DataType = System.Type.GetType("System.String");             

            dt_period_attendance.Columns.Add(dc);
        }

        //Build Grid
        int SchoolPeriodCount = Attendance_thread_safe.GetSchoolPeriodTotal(bldgNum, yearXXYY, myConnection);
        // The period columns are set here as well, because exports rebind with this data and need
        // the same visible periods.
        for (int i = 0; i <= 9; i++)
        {
            if (i < SchoolPeriodCount)
            {
                rgv_absent.MasterTableView.GetColumn("col_per" + i.ToString()).Visible = true;
                rgv_absent_NoComments.MasterTableView.GetColumn("col_per" + i.ToString()).Visible = true;
            }
            else
            {
                rgv_absent.MasterTableView.GetColumn("col_per" + i.ToString()).Visible = false;
                rgv_absent_NoComments.MasterTableView.GetColumn("col_per" + i.ToString()).Visible = false;
            }
        }
        rgv_absent.MasterTableView.GetColumn("MarkRow").Visible = false;
        rgv_absent_NoComments.MasterTableView.GetColumn("MarkRow").Visible = false;

        return dt_period_attendance;
    }

    protected void rgv_absent_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // Both the Excel and the PDF export commands reload the data into rgv_absent_NoComments
        // and export that grid. Paging is ignored, so every row is written. Only the Excel export
        // keeps item styles.
        if (e.CommandName == RadGrid.ExportToExcelCommandName)
        {
            DataTable dt_period_attendance = LoadPeriodAttendace();
            rgv_absent_NoComments.MasterTableView.DataSource = dt_period_attendance;
            rgv_absent_NoComments.MasterTableView.Rebind();

            rgv_absent_NoComments.ExportSettings.ExportOnlyData = true;
            rgv_absent_NoComments.ExportSettings.IgnorePaging = true;
            rgv_absent_NoComments.ExportSettings.OpenInNewWindow = true;
            rgv_absent_NoComments.ExportSettings.UseItemStyles = true;
            // The file name carries the grade texts of both lists.
            rgv_absent_NoComments.ExportSettings.FileName = "Period_Attendance_For_A_Day_Grades_" + ddl_grade_from.SelectedItem.Text + "_To_" + ddl_grade_to.SelectedItem.Text;

            rgv_absent_NoComments.MasterTableView.ExportToExcel();
        }
        if (e.CommandName == RadGrid.ExportToPdfCommandName)
        {
            DataTable dt_period_attendance = LoadPeriodAttendace();
            rgv_absent_NoComments.MasterTableView.DataSource = dt_period_attendance;
            rgv_absent_NoComments.MasterTableView.Rebind();

            rgv_absent_NoComments.ExportSettings.ExportOnlyData = true;
            rgv_absent_NoComments.ExportSettings.IgnorePaging = true;
            rgv_absent_NoComments.ExportSettings.OpenInNewWindow = true;
            rgv_absent_NoComments.ExportSettings.UseItemStyles = false;
            rgv_absent_NoComments.ExportSettings.FileName = "Period_Attendance_For_A_Day_Grades_" + ddl_grade_from.SelectedItem.Text + "_To_" + ddl_grade_to.SelectedItem.Text;

            rgv_absent_NoComments.MasterTableView.ExportToPdf();
        }

        return;
    }

    /// <summary>
    /// For each bound data row, the row is bold when MarkRow is 1, and the label in the detail
    /// template shows only when the general comment option is checked. That label is control index
    /// 3 in rgv_absent's template and index 1 in the other grid's, so reordering either template's
    /// markup breaks the cast.
    /// </summary>
    protected void rgv_absent_ItemDataBound(object sender, GridItemEventArgs e)
    {
        //// This marks it Bold for the NON-EXPORT / NON-PRINT Table
        string RadGridId  = ((RadGrid)sender).ID;
        if (e.Item is GridDataItem)
        {
            GridDataItem gridDataItem = (GridDataItem)e.Item;
            if (gridDataItem["MarkRow"].Text.Equals("1"))
            {
                gridDataItem.Font.Bold = true;
            }
            Label labelControl = new Label();
            if(RadGridId == "rgv_absent") {
                labelControl = (Label)gridDataItem.DetailTemplateItemDataCell.Controls[3];
            } else {
                labelControl = (Label)gridDataItem.DetailTemplateItemDataCell.Controls[1];
            }
            if (cb_show_general_comment.Checked)
            {
                labelControl.Visible = true;
            }
            else
            {
                labelControl.Visible = false;
            }
        }
    }

    /// <summary>
    /// Telerik calls this whenever rgv_absent needs data, such as for paging or a rebind, so the
    /// data is queried again rather than kept between requests.
    /// </summary>
    protected void rgv_absent_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        DataTable dt_period_attendance = LoadPeriodAttendace();

        rgv_absent.DataSource = dt_period_attendance;
        return;
    }

    protected void ddl_grade_from_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A change to either end of the grade range rebuilds the report.
        Select_PeriodAttendance();
    }

    protected void ddl_grade_to_SelectedIndexChanged(object sender, EventArgs e)
    {
        Select_PeriodAttendance();
    }

    /// <summary>
    /// Fills both grade lists from one table, taken district-wide or at building level depending on
    /// the login. From starts at the first grade and To at the last, so the default range covers
    /// every grade.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_gradeLevelsInDistrict;

        if( Lic_Specs.LoggedIntoDistrict() ) 
        {
            dt_gradeLevelsInDistrict = NorleTro.Student.LoadGradesAllDistrict(false);
        } 
        else 
        {
            dt_gradeLevelsInDistrict = NorleTro.Student.LoadGradesAllBuilding(false);
        }

        // Up the top, this is the same for both, just that this one has a where clause, which is the ONLY difference
        // between all buildings (all district) and the primary building in this district.
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_gradeLevelsInDistrict;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_gradeLevelsInDistrict;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

        // Both lists run the same client-side check on change and receive both ClientIDs, so
        // either one can compare the pair.
        ddl_grade_from.Attributes.Add("onchange", "ValidateGradeLevels('" + ddl_grade_from.ClientID.ToString() + "', '" + ddl_grade_to.ClientID.ToString() + "' );");
        ddl_grade_to.Attributes.Add("onchange", "ValidateGradeLevels('" + ddl_grade_from.ClientID.ToString() + "', '" + ddl_grade_to.ClientID.ToString() + "' );");
    }

    /// <summary>
    /// Writes the CSV from the Session values set by the last Select_PeriodAttendance call;
    /// Page_Load registers btn_export for full postbacks.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        Common.ExportFile_To_Text();
    }
    /// <summary>
    /// Print-grid counterpart of rgv_absent_ItemDataBound: rows whose lbl_markrow text is 1 are
    /// shown in bold.
    /// </summary>
    protected void gv_absent_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            if (((Label)e.Row.FindControl("lbl_markrow")).Text.Equals("1"))
            {
                // Mark the row bold on the printed grid
                e.Row.Font.Bold = true;
            }
        }
    }
}
