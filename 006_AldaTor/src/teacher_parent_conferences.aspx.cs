/*
 * Lets a signed-in teacher manage their own parent-teacher conference slots for one conference
 * day. On the teacher's slots they can assign a contact and student pair to each slot, set the
 * room, mark attendance and save comments, and they can print the schedule or email every booked
 * contact. Page_Load checks access on the first request only, fills the day list and preselects
 * the nearest upcoming day. LoadConferenceAppointments then binds the same appointment rows to an
 * editable grid and a printable grid. Each row binder builds its dropdowns from two ViewState
 * tables that LoadConferenceAppointments must refresh before binding. Every edit handler writes
 * one UPDATE for its appointment and calls LoadConferenceAppointments again, so all rows and lists
 * reflect the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Configuration;
using System.Net.Mail;
using Telerik.Web.UI;
using GalmeNia;
using AldaTor;
using TelmeLio;
using PrireTia;

/// <summary>
/// Dropdown values follow two key formats. Conference days are "ParentID" + "X" + "ConferenceID",
/// for example "4X17". Contact and student pairs are "FamRefNum" + "x" + "StuRefNum", for example
/// "12x345", with "" meaning OPEN and "0x0" meaning BLOCKED OFF.
/// </summary>
public class teacher_parent_conferences : System.Web.UI.Page {

  protected Panel pnl_conference_times_loaded_NOT;
  protected Label lbl_no_access_to_page;
  protected progress ucProgress;
  protected UpdatePanel update_panel_email;
  protected Panel pnl_email;
  protected Label lbl_not_emailed;
  protected Repeater rpt_not_sent;
  protected Label lbl_emailed;
  protected Repeater rpt_sent;
  protected Button btn_print_send_email;
  protected Button btn_close_send_email;
  protected Panel pnl_conference_times_loaded;
  protected UpdatePanel update_panel_main;
  protected Label lbl_conference_day;
  protected DropDownList ddl_conference_day;
  protected Button btn_print;
  protected Button btn_email;
  protected Panel pnl_main;
  protected GridView gv_main;
  protected UpdatePanel update_panel_print;
  protected Label lbl_conference_day_hidden;
  protected Label lbl_Day;
  protected Panel pnl_print;
  protected GridView gv_print;

  /// <summary>
  /// Table of selectable contact and student pairs built by LoadParentsAndStudents, kept in
  /// ViewState so postback handlers can read it. Row 0 is the BLOCKED OFF placeholder and row 1 is
  /// the OPEN placeholder, and the row binders and the email handler depend on that layout. Returns
  /// null until LoadConferenceAppointments has set it.
  /// </summary>
  public DataTable p_dt_parents_students {
    get {
      var v = (DataTable)ViewState["dt_ptc_parents_students"];
      if (v != null) return v;
      return null;
    }
    set {
      ViewState["dt_ptc_parents_students"] = value;
    }
  }

  /// <summary>
  /// Appointments from every day of the selected parent conference and from every teacher that
  /// carry a non-zero family and student reference. The row binders use it to hide pairs that are
  /// already booked elsewhere. It is refreshed on each call to LoadConferenceAppointments.
  /// </summary>
  public DataTable p_dt_used {
    get {
      var v = (DataTable)ViewState["dt_used"];
      if (v != null) return v;
      return null;
    }
    set {
      ViewState["dt_used"] = value;
    }
  }

  /// <summary>
  /// District time zone identifier passed as the target zone to CONVERT_TZ when appointment times
  /// are formatted. It is read once on the first request and carried in ViewState, so postbacks
  /// reuse it without another query; it is empty if never set.
  /// </summary>
  public string pDistrictTimeZoneValue {
    get {
      var v = (string)ViewState["pDistrictTimeZoneValue"];
      if (v != null) return v;
      return String.Empty;
    }
    set {
      ViewState["pDistrictTimeZoneValue"] = value;
    }
  }

  /// <summary>
  /// Display text of the district time zone, read from the same row as pDistrictTimeZoneValue and
  /// kept in ViewState the same way.
  /// </summary>
  public string pDistrictTimeZoneText {
    get {
      var v = (string)ViewState["pDistrictTimeZoneText"];
      if (v != null) return v;
      return String.Empty;
    }
    set {
      ViewState["pDistrictTimeZoneText"] = value;
    }
  }

  /// <summary>
  /// All setup runs only on the first request. Postbacks rely on ViewState and on the event
  /// handlers, which reload the grids themselves.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e) {

    if (!Page.IsPostBack) {

      // Substitutes, meaning a SubstituteNumber above 0, are redirected unless they also have
      // attendance access. Response.Redirect with one argument ends the current response, so
      // nothing below runs for them.
      if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 && !Convert.ToBoolean(Session["IsSubstituteAttendanceAccess"]))
        Response.Redirect("~/NotAuth.aspx");

      int districtYear = 0;
      string sqlSysInfoAdmin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", districtYear);
      // Expects at least one row in the admin info table; an empty result would throw on Rows[0].
      DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + sqlSysInfoAdmin + ";");
      pDistrictTimeZoneValue = dt1.Rows[0]["TimeZoneValue"].ToString();
      pDistrictTimeZoneText = dt1.Rows[0]["TimeZoneText"].ToString();

      int teacherNumber = Gradebook.GetCurrentTeacherNum();

      int lic_Number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
      string sqlSysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
      // The teacher's IncludeInConferences flag for the current building decides access. When no
      // row exists for this teacher and building, includeInConferences stays false and the access
      // message is shown.
      DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT IncludeInConferences FROM " + sqlSysInfoTeachers + " WHERE TeacherNumber = " + teacherNumber + " AND BuildingNumber = " + lic_Number + ";");

      bool includeInConferences = false;
      if (dt2.Rows.Count > 0)
        includeInConferences = Convert.ToBoolean(dt2.Rows[0]["IncludeInConferences"]);

      if (includeInConferences) {

        LoadConferenceDays();
        // An empty day list means no conference has been joined to a parent conference yet. In
        // that case only the message panel is shown and no appointments are loaded.
        if (ddl_conference_day.Items.Count == 0) {
          pnl_conference_times_loaded_NOT.Visible = true;
          pnl_conference_times_loaded.Visible = false;
          lbl_no_access_to_page.Text = "Parent-Teacher conference times have not been defined in the office.";
          lbl_no_access_to_page.CssClass = "label_red";
        }
        else {

          pnl_conference_times_loaded_NOT.Visible = false;
          pnl_conference_times_loaded.Visible = true;

          // FindClosestConferenceID returns the earliest conference dated today or later, or 0
          // when every conference is in the past.
          int conferenceID = FindClosestConferenceID();
          if (conferenceID > 0) {
            string sqlConferences = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
            // Rebuilds the same "ParentIDXConferenceID" key that LoadConferenceDays uses as item
            // values, so it can select the matching entry. For example, parent 4 and conference 17
            // give "4X17". Only the first returned row is used.
            DataTable dt4 = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(ConferenceParentID, 'X', ConferenceID) AS IDs FROM " + sqlConferences + " WHERE ConferenceID = " + conferenceID + ";");
            string conferenceParentIDandconferenceID = dt4.Rows[0]["IDs"].ToString();

            ddl_conference_day.SelectedValue = conferenceParentIDandconferenceID;
            lbl_Day.Text = ddl_conference_day.SelectedItem.Text;
          }
          else {
            // When no conference is upcoming, index 0 is chosen. Because the list is sorted by
            // date descending, that is the most recent past conference.
            ddl_conference_day.SelectedIndex = 0;
          }

          // Must run after the selection is set, because it parses
          // ddl_conference_day.SelectedValue.
          LoadConferenceAppointments();

        }
      }
      else {
        pnl_conference_times_loaded_NOT.Visible = true;
        pnl_conference_times_loaded.Visible = false;
        lbl_no_access_to_page.Text = "Teacher does not have access to Conference Scheduler.";
        lbl_no_access_to_page.CssClass = "label_red";
      }

    }

  }

  /// <summary>
  /// Fills the day dropdown with one item per conference, each labelled "ParentName - MM/DD/YYYY"
  /// and valued "ParentIDXConferenceID". The inner join skips conferences without a parent row and
  /// parents without conferences. Items are ordered newest date first.
  /// </summary>
  protected void LoadConferenceDays() {

    string sqlConferences = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
    string sqlConferencesParent = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent");

    DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(c.ConferenceParentID, 'X', c.ConferenceID) AS IDs , CONCAT(cp.ConferenceParentName, ' - ', DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y')) AS ParentConferenceName FROM " + sqlConferencesParent + " cp JOIN " + sqlConferences + " c ON cp.ConferenceParentID = c.ConferenceParentID ORDER BY DATE(c.ConferenceDate) DESC;");

    ddl_conference_day.DataTextField = "ParentConferenceName";
    ddl_conference_day.DataValueField = "IDs";
    ddl_conference_day.DataSource = dt1;
    ddl_conference_day.DataBind();

  }

  /// <summary>
  /// Builds today's date as unpadded M/D/YYYY, converts it through ReformatDateForMySQL for the
  /// comparison, and sorts matching conferences ascending. The first row is therefore the closest
  /// one on or after today. Returns 0 when no row matches.
  /// </summary>
  protected int FindClosestConferenceID() {

    string sqlConferences = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");

    string cDate = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT ConferenceID , DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate FROM " + sqlConferences + " WHERE ConferenceDate >= '" + Common_thread_safe.ReformatDateForMySQL(cDate) + "' ORDER BY DATE(ConferenceDate) ASC;");

    int conferenceID = 0;
    if (dt1.Rows.Count > 0)
      conferenceID = Convert.ToInt32(dt1.Rows[0]["ConferenceID"]);

    return conferenceID;
  }

  /// <summary>
  /// Loads the selected day's slots for the current teacher and binds both grids. It also refreshes
  /// the two ViewState tables the row binders read, and creates this teacher's slots when none
  /// exist yet. Email, print and the grid panel start disabled and are only enabled once the
  /// conference row is found.
  /// </summary>
  protected void LoadConferenceAppointments() {

    string sqlConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
    string sqlConferences = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
    btn_email.Enabled = false;
    btn_print.Enabled = false;
    pnl_main.Enabled = false;

    string conferenceParentIDandconferenceID = ddl_conference_day.SelectedValue;
    int len = conferenceParentIDandconferenceID.Length;
    int idx_x = conferenceParentIDandconferenceID.IndexOf('X');
    int idx_x_nxt = idx_x + 1;
    // Splits the day key at the uppercase X. For "4X17", len is 4 and idx_x is 1, so the parent ID
    // is "4" and the conference ID is "17". The Int64 round trip turns the parts into plain
    // numeric text and throws FormatException on anything non-numeric.
    string conferenceParentID = Convert.ToInt64(conferenceParentIDandconferenceID.Substring(0, idx_x)).ToString();
    string conferenceID = Convert.ToInt64(conferenceParentIDandconferenceID.Substring(idx_x_nxt, len - idx_x_nxt)).ToString();

    DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate FROM " + sqlConferences + " WHERE ConferenceID = " + conferenceID + ";");
    if (dt1.Rows.Count > 0) {
      int teacherNumber = Gradebook.GetCurrentTeacherNum();
      string systemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

      // Start and end times are stored in the configured SystemTimeZoneDefault zone and shown in
      // the district zone as "hh:mm AM - hh:mm PM". Only this teacher's rows for this one
      // conference are returned.
      DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT ca.AppointmentID , CONCAT(DATE_FORMAT(CONVERT_TZ(ca.AppointmentStart,'" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - ', DATE_FORMAT(CONVERT_TZ(ca.AppointmentEnd,'" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')) AS AppointmentTime , ca.FamRefNum , ca.StuRefNum , ca.RoomNumber , ca.IsParentAttend , ca.Comments , ca.ConferenceID , DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y') AS ConferenceDate FROM " + sqlConferenceAppointments + " ca JOIN " + sqlConferences + " c ON ca.ConferenceID = c.ConferenceID WHERE ca.ConferenceID = " + conferenceID + " AND ca.TeacherNumber = " + teacherNumber + ";");

      // Deliberately spans the whole parent conference and all teachers, not just the selected day
      // or teacher. This lets the row binders exclude pairs already booked on sibling days or
      // booked by another teacher.
      string sqlused = "SELECT ca.AppointmentID , ca.TeacherNumber , ca.FamRefNum , ca.StuRefNum , ca.ConferenceID FROM " + sqlConferenceAppointments + " ca JOIN " + sqlConferences + " c ON ca.ConferenceID = c.ConferenceID WHERE c.ConferenceParentID = " + conferenceParentID + " AND ca.FamRefNum > 0 AND ca.StuRefNum > 0;";
      p_dt_used = DataAccess.RunSqlQuerywithDataTable(sqlused);

      // Rebuilt on every load because the eligible students depend on the selected parent
      // conference's term window.
      p_dt_parents_students = LoadParentsAndStudents();

      // Both tables must be assigned before DataBind, because binding raises the RowDataBound
      // handlers and they read p_dt_parents_students and p_dt_used.
      gv_main.DataSource = dt2;
      gv_main.DataBind();

      gv_print.DataSource = dt2;
      gv_print.DataBind();

      string cDate = dt1.Rows[0]["ConferenceDate"].ToString();
      string cDateToday = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
      btn_email.Enabled = true;
      btn_print.Enabled = true;
      pnl_main.Enabled = true;
      // Compares date only, using the same M/D/YYYY format on both sides. For a conference already
      // in the past, emailing is disabled and the method returns before the slot-creation step.
      // Printing and the editable grid stay enabled.
      if (Convert.ToDateTime(cDateToday) > Convert.ToDateTime(cDate)) {
        btn_email.Enabled = false;
        return;
      }

      if (dt2.Rows.Count == 0) {
        // A teacher with no slots gets copies of the conference's distinct start and end pairs
        // taken from other teachers' rows. Each copy has room 0, null references, not attending
        // and no comments. The recursive call then reloads so the new rows appear in the grids.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + sqlConferenceAppointments + " (ConferenceID, TeacherNumber, AppointmentStart, AppointmentEnd, RoomNumber, FamRefNum, StuRefNum, IsParentAttend, Comments, UpdateUsername, UpdateDate) SELECT DISTINCT ConferenceID, " + teacherNumber + ", AppointmentStart, AppointmentEnd, 0, NULL, NULL, 0, NULL, 'JMCADMIN', NOW() FROM " + sqlConferenceAppointments + " WHERE ConferenceID = " + conferenceID + ";");
        LoadConferenceAppointments();
      }

    }

  }

  /// <summary>
  /// Saves the pair chosen in one grid row. OPEN ("") stores NULL for both references, BLOCKED OFF
  /// ("0x0") stores 0 and 0, and any other value stores the parsed numbers.
  /// </summary>
  protected void ddl_parent_student_SelectedIndexChanged(object sender, EventArgs e) {

    string sqlConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");

    // The username goes inside a quoted SQL literal, so it is passed through StringCleaner first.
    string tName = Common_thread_safe.StringCleaner(Session["TeacherUserName"].ToString());

    DropDownList ddl_parent_student = (DropDownList)sender;
    GridViewRow row = (GridViewRow)ddl_parent_student.NamingContainer;
    string famrefnumANDsturefnum = ddl_parent_student.SelectedValue;
    string famrefnum = "NULL";
    string sturefnum = "NULL";

    if (famrefnumANDsturefnum != "") {
      // Splits at the lowercase x. For "12x345", len1 is 2, so famrefnum becomes "12" and
      // sturefnum becomes "345".
      int len1 = famrefnumANDsturefnum.IndexOf("x");
      famrefnum = Convert.ToInt64(famrefnumANDsturefnum.Substring(0, len1)).ToString();
      sturefnum = Convert.ToInt64(famrefnumANDsturefnum.Substring(len1 + 1)).ToString();
    }

    int appointmentID = Convert.ToInt32(((Label)row.FindControl("lbl_appointmentID")).Text);
    DataAccess.RunNonQueryTransaction("UPDATE " + sqlConferenceAppointments + " SET FamRefNum = " + famrefnum + " , StuRefNum = " + sturefnum + " , UpdateUserName = '" + tName + "' , UpdateDate = NOW() WHERE AppointmentID = " + appointmentID + ";");

    // Reloading rebinds every row, so the newly chosen pair disappears from the other rows'
    // dropdowns.
    LoadConferenceAppointments();

  }

  /// <summary>
  /// Builds the table of contact and student pairs this teacher may book for the selected parent
  /// conference, with the BLOCKED OFF and OPEN placeholders in front. Also returns per-contact
  /// names and up to eight email columns for btn_email_Click.
  /// </summary>
  protected DataTable LoadParentsAndStudents() {

    string sqlStudents = SqlTableDefinitions.GetAYearTablename("Students");
    string sqlContacts = "Contacts";
    string sqlScheduleContactRef = "StuContactRef";
    string sqlCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
    string sqlCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
    string sqlTermDates = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
    string sqlConferences = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
    string sqlScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");

    int teacherNumber = Gradebook.GetCurrentTeacherNum();
    int lic_Number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

    string conferenceParentIDandconferenceID = ddl_conference_day.SelectedValue;
    int idx_x = conferenceParentIDandconferenceID.IndexOf('X');
    string conferenceParentID = Convert.ToInt64(conferenceParentIDandconferenceID.Substring(0, idx_x)).ToString();

    // Reads every conference under the selected parent. At least one row is required, because
    // Rows[0] is read unconditionally.
    DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate , DATE_FORMAT(CourseTermDate, '%m/%d/%Y') AS CourseTermDate FROM " + sqlConferences + " WHERE ConferenceParentID = " + conferenceParentID + ";");

    string cDate1 = "";
    string cDate2 = "";
    int idx0 = 0;
    // The window runs from the first returned row to the last. Each end uses CourseTermDate when
    // present and otherwise ConferenceDate. With one row, both ends come from that same row.
    int idx1 = dt1.Rows.Count - 1;
    string ConferenceDate0 = dt1.Rows[idx0]["ConferenceDate"].ToString();
    string CourseTermDate0 = dt1.Rows[idx0]["CourseTermDate"].ToString();
    if (CourseTermDate0 != "") { cDate1 = CourseTermDate0; }
    else { cDate1 = ConferenceDate0; }
    cDate1 = Common_thread_safe.ReformatDateForMySQL(cDate1);
    string ConferenceDate1 = dt1.Rows[idx1]["ConferenceDate"].ToString();
    string CourseTermDate1 = dt1.Rows[idx1]["CourseTermDate"].ToString();
    if (CourseTermDate1 != "") { cDate2 = CourseTermDate1; }
    else { cDate2 = ConferenceDate1; }
    cDate2 = Common_thread_safe.ReformatDateForMySQL(cDate2);

    // UNION of two sources. The first is students in sections taught by this teacher, or co-taught
    // with Teacher2GradebookAccess = 2, in courses flagged IsTeacherConferenceSchedule, whose term
    // starts by cDate1 and ends on or after cDate2. The second is students whose HomeRoom or
    // HomeRoom2 is this teacher. Contacts come through StuContactRef rows with RecordType 1, and
    // UNION drops exact duplicate rows. SPACE(40) only creates a string Reason column that
    // btn_email_Click fills in its copies.
    DataTable d2 = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(c.FamRefNum, 'x', s.StuRefNum) AS Value , CONCAT(c.FirstName, ' ', c.LastName, ' - ', s.FirstName, ' ', s.LastName) AS Text , c.FamRefNum , s.StuRefNum , s.StudentID , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , s.FirstName AS StudentFirstName , s.LastName  AS StudentLastName , CONCAT(c.FirstName, ' ', c.LastName) AS ContactName , c.FirstName AS ContactFirstName , c.LastName  AS ContactLastName , c.Email AS Email1 , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , c.Email8 AS EmailList , SPACE(40) AS Reason FROM " + sqlCourseSections + " cs JOIN " + sqlScheduleGrades + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections JOIN " + sqlCourses + " crs ON crs.CourseNum = cs.CourseNum AND crs.IsTeacherConferenceSchedule = 1 JOIN " + sqlTermDates + " td ON td.TermCode = cs.TermCode JOIN " + sqlScheduleContactRef + " scr ON scr.StuRefNum = sg.StuRefNum AND scr.RecordType = 1 JOIN " + sqlContacts + " c ON scr.FamRefNum = c.FamRefNum JOIN " + sqlStudents + " s ON s.StuRefNum = sg.StuRefNum AND s.DbBuildingNumber = " + lic_Number + " AND s.IsMember = 1 WHERE (cs.Teacher = " + teacherNumber + " OR (cs.AdditionalTeacher1 = " + teacherNumber + " AND cs.Teacher2GradebookAccess = 2)) AND td.StartDate <= '" + cDate1 + "' AND td.EndDate >= '" + cDate2 + "' UNION SELECT DISTINCT CONCAT(c.FamRefNum, 'x', s.StuRefNum) AS Value , CONCAT(c.FirstName, ' ', c.LastName, ' - ', s.FirstName, ' ', s.LastName) AS Text , c.FamRefNum , s.StuRefNum , s.StudentID , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , s.FirstName AS StudentFirstName , s.LastName  AS StudentLastName , CONCAT(c.FirstName, ' ', c.LastName) AS ContactName , c.FirstName AS ContactFirstName , c.LastName  AS ContactLastName , c.Email AS Email1 , c.Email2 , c.Email3 , c.Email4 , c.Email5 , c.Email6 , c.Email7 , c.Email8 , c.Email8 AS EmailList , SPACE(40) AS Reason FROM " + sqlStudents + " s JOIN " + sqlScheduleContactRef + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 JOIN " + sqlContacts + " c ON scr.FamRefNum = c.FamRefNum WHERE s.IsMember = 1 AND(s.HomeRoom = " + teacherNumber + " OR s.HomeRoom2 = " + teacherNumber + ") ORDER BY ContactLastName, StudentLastName;");

    // OPEN placeholder: empty value and null references, so selecting it clears the slot.
    DataRow drNew = d2.NewRow();
    drNew["Value"] = "";
    drNew["Text"] = "OPEN";
    drNew["FamRefNum"] = DBNull.Value;
    drNew["StuRefNum"] = DBNull.Value;
    drNew["StudentID"] = 0;
    drNew["StudentName"] = "";
    drNew["StudentFirstName"] = "";
    drNew["StudentLastName"] = "";
    drNew["ContactName"] = "";
    drNew["ContactFirstName"] = "";
    drNew["ContactLastName"] = "";
    drNew["Email1"] = "";
    drNew["Email2"] = "";
    drNew["Email3"] = "";
    drNew["Email4"] = "";
    drNew["Email5"] = "";
    drNew["Email6"] = "";
    drNew["Email7"] = "";
    drNew["Email8"] = "";
    drNew["EmailList"] = "";
    drNew["Reason"] = "";
    d2.Rows.InsertAt(drNew, 0);

    // BLOCKED OFF is inserted at index 0 after OPEN, which pushes OPEN to index 1. Both row
    // binders start filtering at index 2 to keep these two rows.
    DataRow drNew1 = d2.NewRow();
    drNew1["Value"] = "0x0";
    drNew1["Text"] = "BLOCKED OFF";
    drNew1["FamRefNum"] = 0;
    drNew1["StuRefNum"] = 0;
    drNew1["StudentID"] = 0;
    drNew1["StudentName"] = "";
    drNew1["StudentFirstName"] = "";
    drNew1["StudentLastName"] = "";
    drNew1["ContactName"] = "";
    drNew1["ContactFirstName"] = "";
    drNew1["ContactLastName"] = "";
    drNew1["Email1"] = "";
    drNew1["Email2"] = "";
    drNew1["Email3"] = "";
    drNew1["Email4"] = "";
    drNew1["Email5"] = "";
    drNew1["Email6"] = "";
    drNew1["Email7"] = "";
    drNew1["Email8"] = "";
    drNew1["EmailList"] = "";
    drNew1["Reason"] = "";
    d2.Rows.InsertAt(drNew1, 0);

    // Marks every row Unchanged, so copies made in the row binders start clean and Delete there
    // marks rows rather than discarding added ones.
    d2.AcceptChanges();
    return d2;
  }

  /// <summary>
  /// Reloads appointments for the newly chosen day and updates the print heading. The print
  /// UpdatePanel is refreshed explicitly so it re-renders in the same asynchronous postback.
  /// </summary>
  protected void ddl_conference_day_SelectedIndexChanged(object sender, EventArgs e) {

    LoadConferenceAppointments();
    lbl_Day.Text = ddl_conference_day.SelectedItem.Text.ToString();

    update_panel_print.Update();

  }

  /// <summary>
  /// Runs for each editable appointment row during gv_main.DataBind. It fills the row's contact and
  /// student dropdown and room dropdown from current data and sets up the comment editor.
  /// </summary>
  protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e) {

    if (e.Row.RowType == DataControlRowType.DataRow) {

      string sqlConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
      string sqlRooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

      int teacherNumber = Gradebook.GetCurrentTeacherNum();

      int appointmentID = Convert.ToInt32(((Label)(e.Row.FindControl("lbl_appointmentID"))).Text);
      string famrefnum = ((Label)(e.Row.FindControl("lbl_famrefnum"))).Text;
      string sturefnum = ((Label)(e.Row.FindControl("lbl_sturefnum"))).Text;
      string roomNumber = ((Label)(e.Row.FindControl("lbl_room_number"))).Text;

      TextBox txt_is_parent_attend = (TextBox)(e.Row.FindControl("txt_is_parent_attend"));
      CheckBox cb_is_parent_attend = (CheckBox)(e.Row.FindControl("cb_is_parent_attend"));
      // The hidden text holds the IsParentAttend value as text and must parse as a boolean, such
      // as "True" or "False".
      cb_is_parent_attend.Checked = Convert.ToBoolean(txt_is_parent_attend.Text);

      DropDownList ddl_parent_student = (DropDownList)(e.Row.FindControl("ddl_parent_student"));
      DropDownList ddl_rooms = (DropDownList)(e.Row.FindControl("ddl_rooms"));

      // Works on a per-row copy, so removing pairs for this row never alters the shared ViewState
      // table.
      DataView dv1 = new DataView(p_dt_parents_students);
      DataTable d2 = dv1.ToTable();
      d2.AcceptChanges();

      // Removes a pair when this teacher already uses it in a different appointment, or when this
      // same appointment ID holds it under another teacher. For example, if this teacher booked
      // 12x345 in appointment 50, the pair is hidden while binding appointment 51 but kept for
      // appointment 50. Delete only marks the row, so indexes stay stable during the loop, and the
      // AcceptChanges after the loop removes the marked rows.
      for (int i = 2; i < d2.Rows.Count; i++) {
        string tFamRefNum = d2.Rows[i]["FamRefNum"].ToString();
        string tStuRefNum = d2.Rows[i]["StuRefNum"].ToString();

        DataRow[] dra1 = p_dt_used.Select("TeacherNumber = " + teacherNumber + " AND AppointmentID <> " + appointmentID + " AND FamRefNum = " + tFamRefNum + " AND StuRefNum = " + tStuRefNum);
        DataRow[] dra2 = p_dt_used.Select("TeacherNumber <> " + teacherNumber + " AND AppointmentID = " + appointmentID + " AND FamRefNum = " + tFamRefNum + " AND StuRefNum = " + tStuRefNum);

        if ((dra1.Length != 0) || (dra2.Length != 0))
          d2.Rows[i].Delete();
      }
      d2.AcceptChanges();

      ddl_parent_student.DataTextField = "Text";
      ddl_parent_student.DataValueField = "Value";
      ddl_parent_student.DataSource = d2;
      ddl_parent_student.DataBind();

      // An empty family or student label means the slot is OPEN.
      if (famrefnum == "" || sturefnum == "") {
        ddl_parent_student.SelectedValue = "";
      }
      else {
        ddl_parent_student.SelectedValue = famrefnum + "x" + sturefnum;

        // If the dropdown ends up on BLOCKED OFF while the stored references are both non-zero,
        // the stored references are reset to NULL and the row is shown as OPEN.
        if (ddl_parent_student.SelectedValue == "0x0") {
          if ((famrefnum != "0") && (sturefnum != "0")) {
            DataAccess.RunNonQueryTransaction("UPDATE " + sqlConferenceAppointments + " SET FamRefNum = NULL , StuRefNum = NULL WHERE AppointmentID = " + appointmentID + ";");
            ddl_parent_student.SelectedValue = "";
          }
        }
      }

      // Room list holds named rooms with a non-zero number, plus any non-zero room numbers used in
      // appointments that have no named room, labelled "Room ID n". "-" (0, no room) and "Virtual"
      // (9999) are then put at the top.
      DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber , Room FROM " + sqlRooms + " WHERE RoomNumber <> 0 AND Room IS NOT NULL AND Room <> '' UNION SELECT RoomNumber , CONCAT('Room ID ', RoomNumber) AS Room FROM " + sqlConferenceAppointments + " WHERE RoomNumber NOT IN (SELECT r.RoomNumber FROM " + sqlConferenceAppointments + " ca JOIN " + sqlRooms + " r ON ca.RoomNumber = r.RoomNumber WHERE r.Room IS NOT NULL AND r.Room <> '') AND RoomNumber <> 0 ORDER BY RoomNumber;");
      ddl_rooms.DataTextField = "Room";
      ddl_rooms.DataValueField = "RoomNumber";
      ddl_rooms.DataSource = dt2;
      ddl_rooms.DataBind();
      ddl_rooms.Items.Insert(0, new ListItem("-", "0"));
      ddl_rooms.Items.Insert(1, new ListItem("Virtual", "9999"));

      // The stored RoomNumber must match one of the values built above for the selection to apply.
      ddl_rooms.SelectedValue = roomNumber;

      //
      // RADEDITOR Rich Editor
      //
      RadEditor rad_txt_comments = (RadEditor)(e.Row.FindControl("rad_txt_comments"));
      string id = rad_txt_comments.ClientID;
      // Passes the editor's client ID to the page script's RadEditorLoad when the editor loads on
      // the client.
      rad_txt_comments.Attributes.Add("OnClientLoad", "RadEditorLoad(" + id + ", '');");

      TextBox txt_comments = (TextBox)(e.Row.FindControl("txt_comments"));
      Button btn_save_comments = (Button)(e.Row.FindControl("btn_save_comments"));
      // Copies the saved comments from the hidden text box into the rich editor.
      rad_txt_comments.Content = txt_comments.Text;

      // Attendance can only be ticked for a slot holding a real pair, not for OPEN or BLOCKED OFF.
      if (ddl_parent_student.SelectedValue == "" || ddl_parent_student.SelectedValue == "0x0") {
        cb_is_parent_attend.Enabled = false;
      }
      else {
        cb_is_parent_attend.Enabled = true;
      }

    }

  }

  /// <summary>
  /// Printable twin of gv_main_OnRowDataBound, working on the "_hidden" controls. It applies the
  /// same pair filtering, room list and selections, then copies the selected texts into labels for
  /// display. Unlike the editable binder, it does not reset blocked rows or enable the attendance
  /// checkbox.
  /// </summary>
  protected void gv_print_OnRowDataBound(object sender, GridViewRowEventArgs e) {

    if (e.Row.RowType == DataControlRowType.DataRow) {

      string sqlConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
      string sqlRooms = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

      string conferenceParentIDandconferenceID = ddl_conference_day.SelectedValue;
      int len = conferenceParentIDandconferenceID.Length;
      int idx_x = conferenceParentIDandconferenceID.IndexOf('X');
      int idx_x_nxt = idx_x + 1;
      string conferenceParentID = conferenceParentIDandconferenceID.Substring(0, idx_x);
      string conferenceID = conferenceParentIDandconferenceID.Substring(idx_x_nxt, len - idx_x_nxt);

      int teacherNumber = Gradebook.GetCurrentTeacherNum();

      int appointmentID = Convert.ToInt32(((Label)(e.Row.FindControl("lbl_appointmentID_hidden"))).Text);

      Label lbl_appointment = (Label)(e.Row.FindControl("lbl_appointment_hidden"));
      // The appointment time label is styled to sit vertically centred in the printed row.
      lbl_appointment.Attributes.CssStyle.Add("display", "inherit");
      lbl_appointment.Attributes.CssStyle.Add("vertical-align", "middle");

      string famrefnum = ((Label)(e.Row.FindControl("lbl_famrefnum_hidden"))).Text;
      Label lbl_parent_student = (Label)(e.Row.FindControl("lbl_parent_student_hidden"));
      string sturefnum = ((Label)(e.Row.FindControl("lbl_sturefnum_hidden"))).Text;
      Label lbl_room_number = (Label)(e.Row.FindControl("lbl_room_number_hidden"));
      string roomNumber = lbl_room_number.Text;

      TextBox txt_is_parent_attend = (TextBox)(e.Row.FindControl("txt_is_parent_attend_hidden"));
      CheckBox cb_is_parent_attend = (CheckBox)(e.Row.FindControl("cb_is_parent_attend_hidden"));
      cb_is_parent_attend.Checked = Convert.ToBoolean(txt_is_parent_attend.Text);

      DropDownList ddl_parent_student = (DropDownList)(e.Row.FindControl("ddl_parent_student_hidden"));
      DropDownList ddl_rooms = (DropDownList)(e.Row.FindControl("ddl_rooms_hidden"));

      DataView dv1 = new DataView(p_dt_parents_students);
      DataTable d2 = dv1.ToTable();
      d2.AcceptChanges();

      for (int i = 2; i < d2.Rows.Count; i++) {
        string tFamRefNum = d2.Rows[i]["FamRefNum"].ToString();
        string tStuRefNum = d2.Rows[i]["StuRefNum"].ToString();

        DataRow[] dra1 = p_dt_used.Select("TeacherNumber = " + teacherNumber + " AND AppointmentID <> " + appointmentID + " AND FamRefNum = " + tFamRefNum + " AND StuRefNum = " + tStuRefNum);
        DataRow[] dra2 = p_dt_used.Select("TeacherNumber <> " + teacherNumber + " AND AppointmentID = " + appointmentID + " AND FamRefNum = " + tFamRefNum + " AND StuRefNum = " + tStuRefNum);

        if ((dra1.Length != 0) || (dra2.Length != 0))
          d2.Rows[i].Delete();
      }
      d2.AcceptChanges();

      ddl_parent_student.DataTextField = "Text";
      ddl_parent_student.DataValueField = "Value";
      ddl_parent_student.DataSource = d2;
      ddl_parent_student.DataBind();

      if (famrefnum == "" || sturefnum == "") {
        ddl_parent_student.SelectedValue = "";
      }
      else {
        ddl_parent_student.SelectedValue = famrefnum + "x" + sturefnum;
      }

      DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber , Room FROM " + sqlRooms + " WHERE RoomNumber <> 0 AND Room IS NOT NULL AND Room <> '' UNION SELECT RoomNumber , CONCAT('Room ID ', RoomNumber) AS Room FROM " + sqlConferenceAppointments + " WHERE RoomNumber NOT IN (SELECT r.RoomNumber FROM " + sqlConferenceAppointments + " ca JOIN " + sqlRooms + " r ON ca.RoomNumber = r.RoomNumber WHERE r.Room IS NOT NULL AND r.Room <> '') AND RoomNumber <> 0 ORDER BY RoomNumber;");
      ddl_rooms.DataTextField = "Room";
      ddl_rooms.DataValueField = "RoomNumber";
      ddl_rooms.DataSource = dt2;
      ddl_rooms.DataBind();
      ddl_rooms.Items.Insert(0, new ListItem("-", "0"));
      ddl_rooms.Items.Insert(1, new ListItem("Virtual", "9999"));

      ddl_rooms.SelectedValue = roomNumber;

      //
      // RADEDITOR Rich Editor
      //
      RadEditor rad_txt_comments = (RadEditor)(e.Row.FindControl("rad_txt_comments_hidden"));
      string id = rad_txt_comments.ClientID;
      rad_txt_comments.Attributes.Add("OnClientLoad", "RadEditorLoad(" + id + ", '');");

      Label lbl_comments = (Label)(e.Row.FindControl("lbl_comments_hidden"));

      // The printed room and pair are the selected items' display texts rather than their stored
      // numbers.
      lbl_room_number.Text = ddl_rooms.SelectedItem.Text.ToString();
      lbl_parent_student.Text = ddl_parent_student.SelectedItem.Text.ToString();
      rad_txt_comments.Content = lbl_comments.Text;

    }

  }

  /// <summary>
  /// Emails every booked contact in gv_main about their slot. Each row's outcome goes into a sent
  /// table or a not-sent table, a summary is logged, and the results are shown in the email status
  /// panel.
  /// </summary>
  protected void btn_email_Click(object sender, EventArgs e) {

    string teacherName = Convert.ToString(HttpContext.Current.Session["TeacherName"]);
    int teacherNumber = Gradebook.GetCurrentTeacherNum();

    string teacherEmail = Convert.ToString(Gradebook.GetSessionObj("TeacherEmail"));
    string conferenceDate = ddl_conference_day.SelectedItem.Text;
    // Takes the text after the first "-" plus the following space. From "ParentName - MM/DD/YYYY"
    // it keeps "MM/DD/YYYY".
    int len = conferenceDate.IndexOf("-");
    conferenceDate = conferenceDate.Substring(len + 2);

    string error = "";
    string sendFromAddress = teacherEmail;
    bool isHTML = true;

    DataTable dt1 = Common.LoadAdminSettings();
    // The admin-configured send-from address is used when valid, otherwise the teacher's address.
    // The teacher's address is always the reply-to, and sending stops with an alert when both are
    // empty.
    string sendFromEmailAddress = dt1.Rows[0]["SendFromEmailAddress"].ToString();
    if (!Common_thread_safe.IsValidEmailAddress(sendFromEmailAddress))
      sendFromEmailAddress = sendFromAddress;

    if (sendFromEmailAddress == "") {
      //missing Teacher email address
      ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingEmailAddresses", "<script language='javascript'>alert('Missing Teacher Email Address and Send From Email Address.'); </script>", false);
      return;
    }

    // dt4 collects sent rows and dt5 collects failed or skipped rows. Both are empty clones
    // sharing the parent and student table's schema.
    DataTable dt3 = p_dt_parents_students;
    DataTable dt4 = dt3.Clone();
    DataTable dt5 = dt3.Clone();

    string emailSubject = "";
    string emailSentto = "";
    string emailErrors = "";

    // Reads each rendered gv_main row as it stands in this postback. The comments come from the
    // editor's current content, so unsaved edits are included in the email.
    for (int i = 0; i < gv_main.Rows.Count; i++) {
      string emailto = "";
      string emailerr = "";
      string txtsentto = "";
      string txterrto = "";

      string appointmentTime = ((Label)(gv_main.Rows[i].FindControl("lbl_appointment"))).Text;
      string famrefnum = ((Label)(gv_main.Rows[i].FindControl("lbl_famrefnum"))).Text;
      // Empty references become 0, so OPEN slots fail the greater-than-zero check below and are
      // skipped. BLOCKED OFF rows, already 0, are skipped the same way.
      if (famrefnum == "") famrefnum = "0";
      string sturefnum = ((Label)(gv_main.Rows[i].FindControl("lbl_sturefnum"))).Text;
      if (sturefnum == "") sturefnum = "0";
      DropDownList ddl_roomnumber = (DropDownList)(gv_main.Rows[i].FindControl("ddl_rooms"));
      string roomnumber = ddl_roomnumber.SelectedItem.Text;

      RadEditor rad_txt_comments = (RadEditor)(gv_main.Rows[i].FindControl("rad_txt_comments"));
      string comments = rad_txt_comments.Content;
      comments = comments.Trim();

      if (Convert.ToInt64(famrefnum) > 0 && Convert.ToInt64(sturefnum) > 0) {

        // The pair is looked up in the ViewState table. A pair not found there is skipped without
        // being recorded in either result table.
        DataRow[] drs = dt3.Select("FamRefNum = " + famrefnum + " AND StuRefNum = " + sturefnum);
        if (drs.Length != 0) {
          string studentName = drs[0]["StudentName"].ToString();
          string studentFirstName = drs[0]["StudentFirstName"].ToString();
          string studentLastName = drs[0]["StudentLastName"].ToString();
          string studentID = drs[0]["StudentID"].ToString();
          string contactName = drs[0]["ContactName"].ToString();
          string contactFirstName = drs[0]["ContactFirstName"].ToString();
          string contactLastName = drs[0]["ContactLastName"].ToString();
          string email1 = drs[0]["Email1"].ToString();
          string email2 = drs[0]["Email2"].ToString();
          string email3 = drs[0]["Email3"].ToString();
          string email4 = drs[0]["Email4"].ToString();
          string email5 = drs[0]["Email5"].ToString();
          string email6 = drs[0]["Email6"].ToString();
          string email7 = drs[0]["Email7"].ToString();
          string email8 = drs[0]["Email8"].ToString();

          DataRow dr4 = dt4.NewRow();
          DataRow dr5 = dt5.NewRow();

          // A message is built only if at least one of the eight addresses is valid. Valid ones
          // are added as recipients, while non-empty invalid ones are collected in emailerr. For
          // example, a valid first address and an invalid second address yield one recipient and
          // one entry in emailerr.
          if (Common_thread_safe.IsValidEmailAddress(email1) || Common_thread_safe.IsValidEmailAddress(email2) || Common_thread_safe.IsValidEmailAddress(email3) ||
              Common_thread_safe.IsValidEmailAddress(email4) || Common_thread_safe.IsValidEmailAddress(email5) || Common_thread_safe.IsValidEmailAddress(email6) ||
              Common_thread_safe.IsValidEmailAddress(email7) || Common_thread_safe.IsValidEmailAddress(email8)) {

            emailSubject = "Parent-Teacher Conference Scheduled - " + studentName;
            string emailBody = "Your Parent-Teacher Conference has been scheduled: " +
                               "<br><br><b>Conference: </b>" + conferenceDate +
                               "<br><br><b>Time: </b>" + appointmentTime +
                               "<br><br><b>Teacher:  </b>" + teacherName +
                               "<br><br><b>Room:  </b>" + roomnumber +
                               "<br><br><b>Student:  </b>" + studentName +
                               "<br><br><b>Comments:  </b>" + comments;
            // The connection is passed to the signature lookup. A non-empty teacher signature is
            // appended below the body.
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
            //get custom signature full HTML
            string sigfile = Common.GetEmailSignatureTeacher(teacherNumber, conn);
            if (sigfile != "")
              emailBody = emailBody + "<br><br>" + sigfile;

            MailMessage mMsg = new MailMessage();
            mMsg.From = new MailAddress(sendFromEmailAddress);
            mMsg.ReplyToList.Add(sendFromAddress);
            mMsg.Subject = emailSubject;
            mMsg.Body = emailBody;
            mMsg.IsBodyHtml = isHTML;
            mMsg.Priority = MailPriority.Normal;

            if (Common_thread_safe.IsValidEmailAddress(email1)) {
              mMsg.To.Add(email1);
              emailto = emailto + email1 + ";";
            }
            else {
              if (email1 != "")
                emailerr = emailerr + email1 + ";";
            }

            if (Common_thread_safe.IsValidEmailAddress(email2)) {
              mMsg.To.Add(email2);
              emailto = emailto + email2 + ";";
            }
            else {
              if (email2 != "")
                emailerr = emailerr + email2 + ";";
            }

            if (Common_thread_safe.IsValidEmailAddress(email3)) {
              mMsg.To.Add(email3);
              emailto = emailto + email3 + ";";
            }
            else {
              if (email3 != "")
                emailerr = emailerr + email3 + ";";
            }

            if (Common_thread_safe.IsValidEmailAddress(email4)) {
              mMsg.To.Add(email4);
              emailto = emailto + email4 + ";";
            }
            else {
              if (email4 != "")
                emailerr = emailerr + email4 + ";";
            }

            if (Common_thread_safe.IsValidEmailAddress(email5)) {
              mMsg.To.Add(email5);
              emailto = emailto + email5 + ";";
            }
            else {
              if (email5 != "")
                emailerr = emailerr + email5 + ";";
            }

            if (Common_thread_safe.IsValidEmailAddress(email6)) {
              mMsg.To.Add(email6);
              emailto = emailto + email6 + ";";
            }
            else {
              if (email6 != "")
                emailerr = emailerr + email6 + ";";
            }

            if (Common_thread_safe.IsValidEmailAddress(email7)) {
              mMsg.To.Add(email7);
              emailto = emailto + email7 + ";";
            }
            else {
              if (email7 != "")
                emailerr = emailerr + email7 + ";";
            }

            if (Common_thread_safe.IsValidEmailAddress(email8)) {
              mMsg.To.Add(email8);
              emailto = emailto + email8 + ";";
            }
            else {
              if (email8 != "")
                emailerr = emailerr + email8 + ";";
            }

            // Drops the trailing ";" left by the concatenation above.
            if (emailto.Length > 0) emailto = emailto.Remove(emailto.Length - 1, 1);
            if (emailerr.Length > 0) emailerr = emailerr.Remove(emailerr.Length - 1, 1);

            // SendEmail's result decides which table gets the row, and the error text it returns
            // becomes that row's Reason. Each outcome also adds "ContactName," to the sent or
            // error name list used in the logged summary.
            if (Common.SendEmail(mMsg, ref error)) {

              // successful email attempt
              dr4["StuRefNum"] = sturefnum;
              dr4["StudentID"] = studentID;
              dr4["StudentName"] = studentName;
              dr4["StudentFirstName"] = studentFirstName;
              dr4["StudentLastName"] = studentLastName;
              dr4["ContactName"] = contactName;
              dr4["ContactFirstName"] = contactFirstName;
              dr4["ContactLastName"] = contactLastName;
              dr4["FamRefNum"] = famrefnum;
              dr4["EmailList"] = emailto;
              dr4["Reason"] = error;
              dt4.Rows.Add(dr4);

              // Add to message here.
              txtsentto = contactName + ",";

            }
            else {

              dr5["StuRefNum"] = sturefnum;
              dr5["StudentID"] = studentID;
              dr5["StudentName"] = studentName;
              dr5["StudentFirstName"] = studentFirstName;
              dr5["StudentLastName"] = studentLastName;
              dr5["ContactName"] = contactName;
              dr5["ContactFirstName"] = contactFirstName;
              dr5["ContactLastName"] = contactLastName;
              dr5["FamRefNum"] = famrefnum;
              dr5["EmailList"] = emailerr;
              dr5["Reason"] = error;
              dt5.Rows.Add(dr5);

              // Add to message here.
              txterrto = contactName + ",";

            }

          }
          else {

            // No valid address at all. The reason reads "No Contact email address" when every
            // address was empty and "Invalid Contact email address" when some address was present
            // but failed validation.
            dr5["StuRefNum"] = sturefnum;
            dr5["StudentID"] = studentID;
            dr5["StudentName"] = studentName;
            dr5["StudentFirstName"] = studentFirstName;
            dr5["StudentLastName"] = studentLastName;
            dr5["ContactName"] = contactName;
            dr5["ContactFirstName"] = contactFirstName;
            dr5["ContactLastName"] = contactLastName;
            dr5["ContactName"] = contactName;
            dr5["FamRefNum"] = famrefnum;
            dr5["EmailList"] = emailerr;
            if (emailerr == "")
              dr5["Reason"] = "(No Contact email address)";
            else
              dr5["Reason"] = "(Invalid Contact email address)";
            dt5.Rows.Add(dr5);


            // Add to message here.
            txterrto = contactName + ",";

          }
        }
      }

      emailSentto = emailSentto + txtsentto;
      emailErrors = emailErrors + txterrto;
    }

    // School year label built as "N-(N+1)" from the session year.
    string schoolYearStr = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]).ToString() + "-" + (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();

    var lic_Specs = Lic_Specs.CurrentBuildingSpecs();
    string lic_Name = lic_Specs.lic_Name;
    string lic_Number = lic_Specs.lic_Number;

    // HTML summary written to the communication log. The building number is left-padded to three
    // digits, so "7" becomes "007".
    string nameofFile = "<table><tr><td><b>" + schoolYearStr + " " + lic_Name + "(" + lic_Number.PadLeft(3, '0') + ") Parent-Teacher Conference Schedules: </b>" + teacherName + ". </td></tr><tr><td><b>From:  </b>" + sendFromEmailAddress + "</td></tr><tr><td><b>Reply To Address:  </b>" + sendFromAddress + "</td></tr><tr><td><b>Subject:  </b>Parent-Teacher Conference Schedules</td></tr><tr><td><b>Listed names were NOT emailed due to an error:  </b></td></tr><tr><td>" + emailErrors + "</td></tr><tr><td><b>Listed names were emailed:  </b></td></tr><tr><td>" + emailSentto + "</td></tr></table>";
    SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, lic_Number, schoolYearStr, nameofFile, 28, teacherName);

    // Both result tables are sorted by contact last name, then student last and first name, before
    // they are bound to the status repeaters.
    dt4 = new DataView(dt4) {
      Sort = "ContactLastName ASC, StudentLastName, StudentFirstName"
    }.ToTable();

    dt5 = new DataView(dt5) {
      Sort = "ContactLastName ASC, StudentLastName, StudentFirstName"
    }.ToTable();

    rpt_not_sent.DataSource = dt5;
    rpt_not_sent.DataBind();

    rpt_sent.DataSource = dt4;
    rpt_sent.DataBind();

    update_panel_email.Update();

    // Calls the page script ShowEmailStatus after the status panel has been refreshed.
    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);

  }

  /// <summary>
  /// Shows the email status dialog again without sending anything.
  /// </summary>
  protected void btn_print_send_email_Click(object sender, EventArgs e) {
    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
  }

  protected void ddl_rooms_SelectedIndexChanged(object sender, EventArgs e) {

    string sqlConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");

    string tName = Common_thread_safe.StringCleaner(Session["TeacherUserName"].ToString());

    DropDownList ddl = (DropDownList)sender;
    GridViewRow row = (GridViewRow)ddl.NamingContainer;

    // Stores the chosen room number, including 0 for "-" and 9999 for "Virtual". The Int64 round
    // trip makes sure the value is numeric before it goes into the SQL text.
    string roomNumber = Convert.ToInt64(ddl.SelectedValue).ToString();
    int appointmentID = Convert.ToInt32(((Label)(row.FindControl("lbl_appointmentID"))).Text);

    DataAccess.RunNonQueryTransaction("UPDATE " + sqlConferenceAppointments + " SET RoomNumber = " + roomNumber + " , UpdateUserName = '" + tName + "' , UpdateDate = NOW() WHERE AppointmentID = " + appointmentID + ";");

    LoadConferenceAppointments();

    update_panel_print.Update();

  }

  protected void cb_is_parent_attend_CheckedChanged(object sender, EventArgs e) {

    string sqlConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");

    string tName = Common_thread_safe.StringCleaner(Session["TeacherUserName"].ToString());

    CheckBox cb_is_parent_attend = (CheckBox)sender;
    GridViewRow row = (GridViewRow)cb_is_parent_attend.NamingContainer;

    bool isParentAttend = cb_is_parent_attend.Checked;
    int appointmentID = Convert.ToInt32(((Label)(row.FindControl("lbl_appointmentID"))).Text);

    // The bool concatenates as "True" or "False", which MySQL reads as its boolean keywords.
    DataAccess.RunNonQueryTransaction("UPDATE " + sqlConferenceAppointments + " SET IsParentAttend = " + isParentAttend + " , UpdateUserName = '" + tName + "' , UpdateDate = NOW() WHERE AppointmentID = " + appointmentID + ";");

    LoadConferenceAppointments();

  }

  /// <summary>
  /// Saves the row's rich-editor content as the appointment comment, then reloads both grids and
  /// refreshes the print panel so the printed comment matches.
  /// </summary>
  protected void btn_save_comments_Click(object sender, EventArgs e) {

    string sqlConferenceAppointments = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");

    string tName = Common_thread_safe.StringCleaner(Session["TeacherUserName"].ToString());

    Button btn_save_comments = (Button)sender;
    GridViewRow row = (GridViewRow)btn_save_comments.NamingContainer;

    RadEditor rad_txt_comments = (RadEditor)(row.FindControl("rad_txt_comments"));

    string comments = rad_txt_comments.Content;
    comments = comments.Trim();
    // Whitespace-only content is stored as SQL NULL. Anything else is passed through StringCleaner
    // and quoted as a string literal.
    if (comments == "") {
      comments = "NULL";
    }
    else {
      comments = "'" + Common_thread_safe.StringCleaner(comments) + "'";
    }

    int appointmentID = Convert.ToInt32(((Label)(row.FindControl("lbl_appointmentID"))).Text);

    DataAccess.RunNonQueryTransaction("UPDATE " + sqlConferenceAppointments + " SET Comments = " + comments + " , UpdateUserName = '" + tName + "' , UpdateDate = NOW() WHERE AppointmentID = " + appointmentID + ";");

    LoadConferenceAppointments();

    update_panel_print.Update();

  }

}
