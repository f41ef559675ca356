/*
 * Shows one day's attendance for the current building, filtered by a grade range, in a grid, and
 * can export it as a CSV or save an emailed schedule for the report. On the first request
 * Page_Load puts the district time zone into ViewState, then fills the grade lists and day list,
 * which binds the grid, and loads any saved schedule. Later changes to the day, grades or
 * attendance type all run DoDaySelectionChanged again. The export builds its own SQL query and
 * hands the result on through session values. Schedule times are stored in server local time and
 * shown in the district's zone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using PrireTia;
using GalmeNia;
using NorleTro;
using TelmeLio;
using RalraTo;
using MySql.Data.MySqlClient;

using System.Web.Security;

using System.Data;

using Ionic.Zip;
using System.Configuration;

public partial class report_for_day : System.Web.UI.Page
{
  #region Page Properties
  /// <summary>
  /// Day number kept in ViewState so it survives postbacks; an empty string stands for no value. It
  /// is set from the day list when an export runs.
  /// </summary>
  public string pDayNumber
  {
    get
    {
      string strReturn = (string)ViewState["day_number"];
      if (strReturn != null) return strReturn;
      else return string.Empty;
    }
    set { ViewState["day_number"] = value; }
  }

  /// <summary>
  /// District time zone value read in Page_Load; LoadReportSchedule passes it to MySQL CONVERT_TZ
  /// as the target zone, so Page_Load must set it before that call.
  /// </summary>
  public string pDistrictTimeZoneValue
  {
    get
    {
      string strReturn = (string)ViewState["pDistrictTimeZoneValue"];
      if (strReturn != null) return strReturn;
      else return string.Empty;
    }
    set { ViewState["pDistrictTimeZoneValue"] = value; }
  }

  /// <summary>
  /// District time zone text; btn_schedule_save_Click looks it up with
  /// TimeZoneInfo.FindSystemTimeZoneById, so it must hold a system time zone id.
  /// </summary>
  public string pDistrictTimeZoneText
  {
    get
    {
      string strReturn = (string)ViewState["pDistrictTimeZoneText"];
      if (strReturn != null) return strReturn;
      else return string.Empty;
    }
    set { ViewState["pDistrictTimeZoneText"] = value; }
  }
  #endregion

  /// <summary>
  /// Everything except the export registration runs only on the first request; later requests rely
  /// on control state and ViewState.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    // Registering the export button for a full postback lets the file download work from inside
    // the update panel.
    ScriptManager.GetCurrent( this.Page ).RegisterPostBackControl( this.btn_export );

    if (!Page.IsPostBack)
    {
      // When logged into the district, only the in-district panel is shown and loading stops here,
      // so the steps below run only at building level.
      if (NorleTro.Lic_Specs.LoggedIntoDistrict())
      {
        this.pnl_notindistrict.Visible = false;
        this.pnl_indistrict.Visible = true;
        return;
      }
      else
      {
        this.pnl_notindistrict.Visible = true;
        this.pnl_indistrict.Visible = false;
      } //ENDIF: NorleTro.Lic_Specs.LoggedIntoDistrict()

      ZENRETIXPriv.CurrentUserSettings.GetCurrentUserPriv(1);
      // A season id of 0 is passed to the table-name helper.
      int currtentSQLSeasonId = 0;
      string tblSysInfo_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", currtentSQLSeasonId);
      DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + tblSysInfo_AdminInfo + ";");
      // Rows[0] assumes the admin-info table returns at least one row.
      this.pDistrictTimeZoneValue = dt1.Rows[0]["TimeZoneValue"].ToString();
      this.pDistrictTimeZoneText = dt1.Rows[0]["TimeZoneText"].ToString();

      this.cb_sort_by_grade.Enabled = false;
      this.cb_sort_by_grade.Checked = false;

      // check to see if school has summer school
      string currentBuildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
      // The summer-school option is shown only when the building has summer-school attendance for
      // the current SQL year.
      string currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();
      MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
      bool summerSchoolExists = Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(conn, currentBuildingNumber, currentYear);

      if (summerSchoolExists == true)
      {
        this.ph_attendance_summer.Visible = true;
      }
      else
      {
        this.ph_attendance_summer.Visible = false;
      }

      // Grades load before days because LoadDays ends in DoDaySelectionChanged, which reads both
      // grade lists.
      LoadGrades();
      LoadDays();

      // LoadReportSchedule sets the schedule check box first, and ManageSchedule then enables or
      // disables the schedule inputs to match it.
      LoadReportSchedule();
      ManageSchedule();
    } // End-If: Page.IsPostBack

  } // End-Sub: Page_Load

  /// <summary>
  /// Fills the day list for the chosen attendance type, picks a default day, and refreshes the grid
  /// for it.
  /// </summary>
  protected void LoadDays()
  {
    int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
    string currentYear = HttpContext.Current.Session["currentSQLYear"].ToString();
    string selectedType = this.rbl_attendance.SelectedValue;
    DataTable dt = new DataTable();
    // "A" loads the building's regular days; any other value loads summer-school days for all
    // grades.
    if (selectedType == "A")
    {
      dt = Common.LoadDaysByBuilding(buildingNumber, currentYear);
    }
    else
    {
      dt = Common.LoadSummerSchoolDaysAllGradesByBuilding(buildingNumber, currentYear);
    }

    this.lbox_days.Items.Clear();
    this.lbox_days.DataTextField = "Day";
    this.lbox_days.DataValueField = "DayNumber";
    this.lbox_days.DataSource = dt;

    lbox_days.DataBind();

    if(selectedType == "A")
    {
      // Builds today's date without leading zeros; month 3 and day 5 give "3/5/" followed by the
      // four-digit year.
      string stringDate = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
      lbox_days.SelectedValue = PrireTia.Common.FindClosestDayNumber(stringDate, false).ToString();
      // If nothing ended up selected, the selection is cleared so DoDaySelectionChanged sees an
      // empty value and skips binding.
      if (lbox_days.SelectedValue.Length == 0)
      {
        lbox_days.SelectedIndex = -1;
      }
    } else
    {
      // Summer-school days default to the first day in the list, if there is one.
      if (lbox_days.Items.Count > 0)
      {
        lbox_days.SelectedIndex = 0;
      }
    }

    this.DoDaySelectionChanged();
  } // End-Sub: LoadDays

  /// <summary>
  /// Queries attendance for the selected day and grade range, reshapes the rows, and passes the
  /// table on through session values before calling the export helper.
  /// </summary>
  protected void btn_export_Click(object sender, EventArgs e)
  {
    string tblNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
    string tblNameAttendance = SqlTableDefinitions.GetAYearTablename("Attendance");
    string tblNameContacts = "Contacts";
    string tblNameStuContactRef = "StuContactRef";
    string tblNameDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
    string tblNameContactsPhones = "ContactsPhones";
    string tblNameKinderergartenSubgroup = "static_kindergartengroups";

    string tblNameSysInfo_Tags = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Tags", HttpContext.Current.Session["currentSQLYear"].ToString());

    this.btn_export.Text = "Create Export";
    // PostBackUrl changes only where later clicks of this button post to.
    this.btn_export.PostBackUrl = "~/Export_output.aspx";

    Session["ExportFileName"] = "Report_For_Day.csv";
    Session["ExportFileDelimiter"] = ",";
    // Header count starts at "0" and is set to "1" further down, once the grade-range row has been
    // added.
    Session["ExportFileHeaderRowCount"] = Convert.ToString(0);

    this.pDayNumber = this.lbox_days.SelectedValue;
    bool isSortByGrade = this.cb_sort_by_grade.Checked;
    string orderBy = "";
    if(isSortByGrade == true)
    {
      // The SQL literal '''' is one apostrophe, so apostrophes are dropped from last names for
      // sorting; O'Neil sorts as ONeil.
      orderBy = "ORDER BY s.Grade, DisplayGrade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
    }
    else
    {
      orderBy = "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
    }

    // AttendanceArray starts as six spaces and is filled in per row after the query. DisplayGrade
    // shows 'Adult' for grade 98, the kindergarten group text for grade 0, and the grade number
    // otherwise.
    string exportSql = "SELECT cph.Number AS 'Home Phone' "
        + ", s.StuRefNum "
        + ", CONCAT(s.LastName, ', ', s.FirstName) AS 'Student Name' "
        + ", s.StudentID AS 'Student #' "
        + ", c.Email "
        + ", s.Grade "
        + ", t.Tag "
        + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade "
        + ", d.DayDate AS Date "
        + ", SPACE(6) AS AttendanceArray "
        + ", a.DayNumber "
        + ", ' ' AS LanguageInd "
        + ", s.DbBuildingNumber AS SchoolCode "
        + ", a.AMcode "
        + ", x3.AMPMDescription AS AM_code_desc"
        + ", a.PMcode "
        + ", x4.AMPMDescription AS PM_code_desc"
        + " FROM " + tblNameStudents + " s "
        + "JOIN " + tblNameAttendance + " a ON s.StuRefNum = a.StuRefNum "
        + "LEFT JOIN " + tblNameKinderergartenSubgroup + " x ON s.KindergartenGroup = x.KindergartenGroupType ";

    string gradeFilter = " ";

    // Kindergarten values carry a "K" and a digit; Substring(1, 1) takes the digit, so "K3" gives
    // "3".
    if (this.ddl_grade_from.SelectedValue.Contains("K") && this.ddl_grade_to.SelectedValue.Contains("K"))
    {
      string fromKind = this.ddl_grade_from.SelectedValue.Substring(1, 1);
      string toKind = this.ddl_grade_to.SelectedValue.Substring(1, 1);

      // A "to" value of K0 with a non-zero "from" means group 0 plus groups from..6. For example,
      // K2 to K0 keeps groups 0 and 2 through 6, all with grade 0.
      if (fromKind != "0" && toKind == "0")
      {
        gradeFilter = gradeFilter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + fromKind + " AND 6) AND s.Grade = 0 ";
      }
      else
      {
        gradeFilter = gradeFilter + "AND s.KindergartenGroup BETWEEN " + fromKind + " AND " + toKind + " AND s.Grade = 0 ";
      }
    }
    else if (this.ddl_grade_from.SelectedValue.Contains("K") && !this.ddl_grade_to.SelectedValue.Contains("K"))
    {
      string fromKind = this.ddl_grade_from.SelectedValue.Substring(1, 1);

      // A range that starts at a kindergarten group and ends at a numeric grade joins the
      // kindergarten groups to grades 1 through the "to" value.
      if (fromKind != "0")
      {
        // From K4 to 3 keeps grade-0 students in groups 4 through 6 or group 0, plus grades 1 to
        // 3.
        gradeFilter = gradeFilter + "AND (((s.KindergartenGroup BETWEEN " + fromKind + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + this.ddl_grade_to.SelectedValue + ")) ";
      }
      else
      {
        gradeFilter = gradeFilter + "AND ((s.KindergartenGroup = " + fromKind + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + this.ddl_grade_to.SelectedValue + ")) ";
      }

    }
    else
    {
      // Both ends numeric: a plain BETWEEN on s.Grade.
      gradeFilter = gradeFilter + "AND s.Grade BETWEEN " + this.ddl_grade_from.SelectedValue + " AND " + this.ddl_grade_to.SelectedValue + " ";
    }

    // The phone subquery picks one number per family, the lowest Rank and then the lowest id. The
    // WHERE keeps rows where at least one of the AM and PM codes falls outside 0 and 5. GROUP BY
    // s.StuRefNum cuts the contact joins down to one row per student.
    exportSql = exportSql + "LEFT JOIN static_attendanceampmcodes x3 ON x3.AmPmCode = a.AMcode "
        + "LEFT JOIN static_attendanceampmcodes x4 ON x4.AmPmCode = a.PMcode "
        + "LEFT JOIN " + tblNameStuContactRef + " sc ON s.StuRefNum = sc.StuRefNum "
        + "LEFT JOIN " + tblNameContacts + " c ON c.FamRefNum = sc.FamRefNum "
        + "LEFT JOIN " + tblNameContactsPhones + " cph ON cph.FamRefNum = sc.FamRefNum AND cph.id=(SELECT id FROM " + tblNameContactsPhones + " WHERE famrefnum=c.famrefnum ORDER BY `Rank`,id LIMIT 1) "
        + "LEFT JOIN " + tblNameDayNames + " d ON d.DayNumber = a.DayNumber "
        + "LEFT JOIN " + tblNameSysInfo_Tags + " t ON t.TagNumber = s.TagNumber "
        + "WHERE a.DayNumber = " + this.pDayNumber + " "
        + "AND (a.AmCode NOT IN (0, 5) OR a.PmCode NOT IN (0, 5)) "
        + "AND s.LastName <> '' AND s.FirstName <> '' "
        + "AND sc.IsIncludeInReports = 1 "
        + "AND sc.RecordType = 1 "
        + "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "
        + "AND s.IncludeInAttendance = 1 " + gradeFilter + "GROUP BY s.StuRefNum " + orderBy;

    DataTable dt = DataAccess.RunSqlQuerywithDataTable(exportSql);

    // Turns each row's AM and PM descriptions into AttendanceArray. "Pres" becomes empty; any
    // other description keeps its first and last characters. This assumes a non-"Pres" description
    // has at least one character.
    for (int i = 0; i < dt.Rows.Count; i++)
    {
      string am_desc = dt.Rows[i]["AM_code_desc"].ToString();
      string pm_desc = dt.Rows[i]["PM_code_desc"].ToString();
      if (am_desc.Trim() == "Pres")
      {
        am_desc = "";
      }
      else
      {
        am_desc = am_desc.Substring(0, 1) + am_desc.Substring(am_desc.Length - 1);
      }

      if (pm_desc.Trim() == "Pres")
      {
        pm_desc = "";
      }
      else
      {
        pm_desc = pm_desc.Substring(0, 1) + pm_desc.Substring(pm_desc.Length - 1);
      }

      // For example, an AM of "Absent" and a PM of "Pres" give "At".
      dt.Rows[i]["AttendanceArray"] = am_desc + pm_desc;
    }

    // remove KEY PAIR constraints
    for (int i = 1; i <= dt.Constraints.Count; i++)
    {
      // Constraints named Constraint1, Constraint2 and so on are removed before the columns are
      // dropped.
      string constraintName = "Constraint" + i.ToString();
      dt.Constraints.Remove(constraintName);
    }
    // remove columns that are not displayed
    dt.Columns.Remove("PM_code_desc");
    // These columns were only needed to build AttendanceArray or to key the joins, so they are
    // dropped from the output.
    dt.Columns.Remove("PMcode");
    dt.Columns.Remove("AM_code_desc");
    dt.Columns.Remove("AMcode");
    dt.Columns.Remove("DayNumber");
    dt.Columns.Remove("StuRefNum");
    // add first row with grades
    DataRow drNew;
    // An extra top row holds the grade-range text in the first remaining column, Home Phone, and
    // the header count below marks it as a header.
    drNew = dt.NewRow();
    string gradeRangeString = "Grades " + this.ddl_grade_from.SelectedItem.Text + " to " + this.ddl_grade_to.SelectedItem.Text;
    drNew[0] = gradeRangeString;
    dt.Rows.InsertAt(drNew, 0);

    Session["ExportFileHeaderRowCount"] = "1";
    Session["ExportFileDataTable"] = dt;

    // Runs last, after the table and all session values are in place.
    PrireTia.Common.ExportFile_To_Text();
  } // End-Sub: btn_export_Click

  protected void lbox_days_SelectedIndexChanged(object sender, EventArgs e)
  {
    this.DoDaySelectionChanged();
  } // End-Sub: lbox_days_SelectedIndexChanged

  /// <summary>
  /// Binds the grid to the selected day and grades and sets the print, export and sort controls
  /// from the row count. It does nothing when no day is selected.
  /// </summary>
  protected void DoDaySelectionChanged()
  {
    MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
    short currentSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    // Builds a four-digit season code from two two-digit years; a stored year of 2099 gives "99"
    // and "00", so "9900".
    string currentSchoolYearSQLString = String.Format("{0:00}{1:00}", currentSchoolYear % 100, (currentSchoolYear + 1) % 100);
    int licNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
    DataTable buildingsDt = NorleTro.Lic_Specs_thread_safe.GetBuildings(HttpContext.Current.Session["currentSQLYear"].ToString(), conn);
    string selectedDayNumber = this.lbox_days.SelectedValue;

    if (selectedDayNumber.Length > 0)
    {
      bool isSortByGrade = cb_sort_by_grade.Checked;
      DataTable dt = RalraTo.Attendance_thread_safe.GetAttendanceForDayData(selectedDayNumber, true, isSortByGrade, licNumber, currentSchoolYearSQLString, conn, buildingsDt, ddl_grade_from.SelectedValue, ddl_grade_to.SelectedValue);
      // With no rows, print and export are disabled, but the header and grid are still shown
      // below.
      if (dt.Rows.Count > 0)
      {
        this.btn_print.Enabled = true;
        this.btn_export.Enabled = true;
        this.ph_header.Visible = true;
        this.gv_absent.Visible = true;
      }
      else
      {
        this.btn_print.Enabled = false;
        this.btn_export.Enabled = false;
      }

      lbl_day_from_a.Text = "Attendance For A Day - Day:  " + this.lbox_days.SelectedItem.Text;
      lbl_grade_range.Text = "Grades " + ddl_grade_from.SelectedItem.Text + " to " + ddl_grade_to.SelectedItem.Text;
      this.gv_absent.DataSource = dt;
      this.gv_absent.DataBind();

      // Column 3 is hidden when every row has an empty tag. The row-count check keeps an empty
      // result from hiding it.
      if(NoTags(dt) == true && dt.Rows.Count > 0)
      {
        this.gv_absent.Columns[3].Visible = false;
      }

      // Sorting by grade is offered only for more than one row; otherwise it is unchecked and
      // disabled.
      if (dt.Rows.Count > 1)
      {
        this.cb_sort_by_grade.Enabled = true;
        if (isSortByGrade)
        {
          this.cb_sort_by_grade.Checked = true;
        }
        else
        {
          this.cb_sort_by_grade.Checked = false;
        }
      }
      else
      {
        this.cb_sort_by_grade.Enabled = false;
        this.cb_sort_by_grade.Checked = false;
      }

      this.ph_header.Visible = true;
      this.gv_absent.Visible = true;
      // The update panel is refreshed by hand so these changes render on partial postbacks.
      this.update_panel_main.Update();
    } // End-If: selectedDayNumber.Length

  } // End-Sub: DoDaySelectionChanged

  /// <summary>
  /// Enables or disables the date, time and email inputs to match the schedule check box.
  /// </summary>
  protected void ManageSchedule()
  {
    if (cb_schedule_report.Checked)
    {
      this.rad_ScheduleDate.Enabled = true;
      this.rad_ScheduleTime.Enabled = true;

      this.txt_email_to.CssClass = "textbox";
      this.txt_email_to.Enabled = true;
      this.btn_schedule_save.Enabled = true;
    }
    else
    {
      // The save button is left as it was here; clicking it while the box is unchecked runs the
      // delete branch of btn_schedule_save_Click.
      this.rad_ScheduleDate.Enabled = false;
      this.rad_ScheduleTime.Enabled = false;

      this.txt_email_to.CssClass = "textbox_readonly";
      this.txt_email_to.Enabled = false;
    }
  } // End-Sub: ManageSchedule

  protected void cb_schedule_report_CheckedChanged(object sender, EventArgs e)
  {
    ManageSchedule();
  } // End-Sub: cb_schedule_report_CheckedChanged

  /// <summary>
  /// Sets the pickers to the current time on a 30-minute list and to today's date, with today as
  /// the earliest choice.
  /// </summary>
  protected void ResetRadDateTime()
  {
    this.rad_ScheduleTime.TimePopupButton.Visible = true;
    this.rad_ScheduleTime.ShowPopupOnFocus = true;

    this.rad_ScheduleDate.ShowPopupOnFocus = true;
    this.rad_ScheduleDate.DatePopupButton.Visible = true;

    this.rad_ScheduleTime.SelectedTime = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
    this.rad_ScheduleTime.TimeView.Interval = new TimeSpan(0, 30, 0);
    this.rad_ScheduleTime.TimeView.RenderDirection = RepeatDirection.Vertical;

    this.rad_ScheduleDate.MinDate = DateTime.Today;
    this.rad_ScheduleDate.SelectedDate = DateTime.Today;
  } //End-Sub: ResetRadDateTime

  /// <summary>
  /// Returns true only when both a date and a time are chosen. The date is checked first, and both
  /// alerts share one script key, so at most one message is registered.
  /// </summary>
  protected bool ValidateDateTime()
  {
    bool validDateTime = false;

    DateTime? selectedDate = this.rad_ScheduleDate.SelectedDate;
    TimeSpan? selectedTime = this.rad_ScheduleTime.SelectedTime;

    if (selectedDate != null)
    {
      if (selectedTime != null)
      {
        validDateTime = true;
      }
      else
      {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid time.'); </script>", false);
        validDateTime = false;
      }
    }
    else
    {
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ValidateDateTimeReportScript", "<script language='javascript'>alert('Please select a valid date.'); </script>", false);
      validDateTime = false;
    }

    return validDateTime;

  } //End-Fucntion: ValidateDateTime

  /// <summary>
  /// Inserts, updates or deletes this user's schedule row, then reloads the schedule controls from
  /// the table.
  /// </summary>
  protected void btn_schedule_save_Click(object sender, EventArgs e)
  {
    #region Variables Used In Sql
    string tblScheduledTaskManager = "TaskManager";
    // The hidden field holds the existing row's AutoSequenceID, or "0" when LoadReportSchedule
    // found none, which picks insert over update.
    int autoSequence = Convert.ToInt32(hdn_auto_sequence_id.Value);
    #endregion

    if (this.cb_schedule_report.Checked)
    {
      if (ValidateDateTime() == true)
      {
        #region Variable Definition
        short reportId = 2;
        short reportInterval = 1;
        CurrentUserSettings user = (CurrentUserSettings)Session["currUserObject"];
        int userId = user.UserID;
        string username = Common_thread_safe.StringCleaner(user.UserName);
        string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        DateTime dtSchedule = DateTime.Now;

        //Initialize Schedule Date and Schedule Time in Parameters
        DateTime? dt = this.rad_ScheduleDate.SelectedDate;
        TimeSpan? ts = this.rad_ScheduleTime.SelectedTime;

        if (dt != null)
        {
          // Joins the chosen date and time as text and parses them back into one DateTime.
          dtSchedule = Convert.ToDateTime(dt.Value.ToShortDateString() + " " + ts.Value.Hours.ToString() + ":" + ts.Value.Minutes.ToString() + ":" + ts.Value.Seconds.ToString());
        }

        // Converts from the district's zone to the server's local zone; LoadReportSchedule
        // reverses this when the row is read back.
        dtSchedule = TimeZoneInfo.ConvertTime(dtSchedule, TimeZoneInfo.FindSystemTimeZoneById(this.pDistrictTimeZoneText), TimeZoneInfo.Local);

        #region InputString Parameters
        string sortByGrade = "&SortByGrade=" + this.cb_sort_by_grade.Checked;
        string showKindergartenSubgroups = "&ShowKindergartenSubgroups=" + true.ToString();

        // bool.ToString gives "True" or "False", so this reads like
        // "&SortByGrade=False&ShowKindergartenSubgroups=True".
        string inputString = sortByGrade + showKindergartenSubgroups;

        string lastRunDate = Common_thread_safe.ReformatDateTimeForMySQL(dtSchedule.ToString());
        string emailAddresses = Common_thread_safe.StringCleaner(this.txt_email_to.Text);

        #endregion
        #endregion

        #region Database Connection
        string sqlQuery = "";
        if (autoSequence == 0)
        {
          sqlQuery = "INSERT INTO " + tblScheduledTaskManager + " (BuildingNumber, EmailAddress, ReportID, ReportInterval, InputString, LastRunDate, UserRecordNumber, UpdateUsername, UpdateDate) VALUES ('"
                          + buildingNumber + "', '" + emailAddresses + "', " + reportId.ToString() + ", " + reportInterval.ToString() + ", '" + inputString + "', '" + lastRunDate + "', " + userId.ToString() + ", '"
                          + username + "', NOW());";
        }
        else
        {
          sqlQuery = "UPDATE " + tblScheduledTaskManager + " SET InputString = '" + inputString + "' " + ", EmailAddress =  '" + emailAddresses + "' " + ", LastRunDate = '" + lastRunDate + "' " + ", UpdateDate = NOW() " +
                          "WHERE AutoSequenceID = " + autoSequence.ToString() + ";";
        }

        if (sqlQuery != "")
        {
          DataAccess.RunNonQueryTransaction(sqlQuery);
        }

        this.LoadReportSchedule();
        #endregion
      }
    }
    else
    {
      // An unchecked box on save removes the row named in the hidden field.
      string sqlQuery = "DELETE FROM " + tblScheduledTaskManager + " WHERE AutoSequenceID = " + autoSequence.ToString() + ";";

      DataAccess.RunNonQueryTransaction(sqlQuery);

      this.LoadReportSchedule();
    }
  } //End-Sub: btn_schedule_save_Click

  /// <summary>
  /// Loads the first schedule row for report 2, this user and this building, and fills the schedule
  /// controls, or clears them when there is none.
  /// </summary>
  protected void LoadReportSchedule()
  {
    string tblScheduledTaskManager = "TaskManager";
    short reportId = 2;
    int userId = ((CurrentUserSettings)Session["currUserObject"]).UserID;
    // The building number is zero-padded to three digits, so "7" becomes "007", matching the form
    // used when saving.
    string buildingNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');

    string systemTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();  // setting timezone for time to be read

    DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID "
                                                                + ", EmailAddress "
                                                                + ", CONVERT_TZ(LastRunDate, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "') AS LastRunDate "
                                                                + "FROM " + tblScheduledTaskManager + " WHERE ReportID = " + reportId.ToString()
                                                                + " AND UserRecordNumber = " + userId.ToString()
                                                                + " AND BuildingNumber = '" + buildingNumber + "';");

    // A found row checks the box and fills the fields; ManageSchedule or the check box handler
    // then sets which inputs are enabled.
    if (dt.Rows.Count > 0)
    {
      this.cb_schedule_report.Checked = true;
      this.hdn_auto_sequence_id.Value = dt.Rows[0]["AutoSequenceID"].ToString();
      this.txt_email_to.Text = dt.Rows[0]["EmailAddress"].ToString();
      DateTime d = Convert.ToDateTime(dt.Rows[0]["LastRunDate"]);
      this.rad_ScheduleDate.SelectedDate = d.Date;
      this.rad_ScheduleTime.SelectedTime = d.TimeOfDay;
      this.btn_schedule_save.Enabled = true;
    }
    else
    {
      this.cb_schedule_report.Checked = false;
      this.hdn_auto_sequence_id.Value = "0";
      this.rad_ScheduleDate.Clear();
      this.rad_ScheduleDate.Enabled = false;
      this.rad_ScheduleTime.Clear();
      this.rad_ScheduleTime.Enabled = false;
      this.txt_email_to.Text = "";
      this.txt_email_to.CssClass = "textbox_readonly";
      this.txt_email_to.Enabled = false;
      this.btn_schedule_save.Enabled = false;
    }

  } // End-Sub: LoadReportSchedule

  /// <summary>
  /// Returns false at the first row with a non-empty Tag and true otherwise, including for an empty
  /// table. DBNull converts to an empty string, so it counts as no tag.
  /// </summary>
  protected bool NoTags(DataTable dt)
  {
    for(int i = 0; i < dt.Rows.Count; i++)
    {
      if(!String.IsNullOrEmpty(dt.Rows[i]["Tag"].ToString()))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>
  /// Binds the same grade table to both lists, choosing the district or building list by login
  /// level, and defaults to the full range from the first item to the last.
  /// </summary>
  protected void LoadGrades()
  {
    DataTable dt;

    if (Lic_Specs.LoggedIntoDistrict())
    {
      dt = Student.LoadGradesAllDistrict(false);
    }
    else
    {
      dt = Student.LoadGradesAllBuilding(false);
    }
    this.ddl_grade_from.DataTextField = "Grade";
    this.ddl_grade_from.DataValueField = "GradeNumber";
    this.ddl_grade_from.DataSource = dt;
    this.ddl_grade_from.DataBind();
    this.ddl_grade_from.SelectedIndex = 0;

    this.ddl_grade_to.DataTextField = "Grade";
    this.ddl_grade_to.DataValueField = "GradeNumber";
    this.ddl_grade_to.DataSource = dt;
    this.ddl_grade_to.DataBind();
    this.ddl_grade_to.SelectedIndex = this.ddl_grade_to.Items.Count - 1;

    // Both lists call the client function ValidateGradeLevels with the two control ids whenever
    // either one changes.
    this.ddl_grade_from.Attributes.Add("onchange", "ValidateGradeLevels('" + ddl_grade_from.ClientID.ToString() + "', '" + ddl_grade_to.ClientID.ToString() + "' );");
    this.ddl_grade_to.Attributes.Add("onchange", "ValidateGradeLevels('" + ddl_grade_from.ClientID.ToString() + "', '" + ddl_grade_to.ClientID.ToString() + "' );");
  } //End-Sub: LoadGrades

  protected void ddl_grade_from_SelectedIndexChanged(object sender, EventArgs e)
  {
    DoDaySelectionChanged();
  } //End-Sub: ddl_grade_from_SelectedIndexChanged

  protected void ddl_grade_to_SelectedIndexChanged(object sender, EventArgs e)
  {
    DoDaySelectionChanged();
  } //End-Sub: ddl_grade_to_SelectedIndexChanged

    /// <summary>
    /// The schedule panel shows only for attendance type "A". The buttons and grid are reset before
    /// the day list reloads for the new type.
    /// </summary>
    protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (this.rbl_attendance.SelectedValue == "A")
    {
      this.pnl_schedule.Visible = true;
    }
    else
    {
      this.pnl_schedule.Visible = false;
    }

    //prepare panels for reloading
    this.btn_print.Enabled = false;
    this.btn_export.Enabled = false;
    this.ph_header.Visible = false;
    this.gv_absent.Visible = false;
    this.update_panel_main.Update();

    // LoadDays ends in DoDaySelectionChanged, so the grid is bound by that call and then again by
    // the next line.
    LoadDays();
    this.DoDaySelectionChanged();
  }
}
