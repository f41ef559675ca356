using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Configuration;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GalmeNia;
using PrireTia;
using TelmeLio;
using System.Net.Mail;
using ListItem = System.Web.UI.WebControls.ListItem;
public partial class parent_teacher_conference_report : Page {
    #region "Properties"
    /// <summary>
    /// Target time zone for every CONVERT_TZ call on this page; the SystemTimeZoneDefault app
    /// setting is always the source zone. It is read from the SysInfo_AdminInfo table on the first
    /// non-district load and kept in ViewState. It returns an empty string until Page_Load sets it,
    /// and Page_Load sets it only on the building path, not for district logins.
    /// </summary>
    public string pDistrictTimeZoneValue {
        get {
            Object obj = ViewState["pDistrictTimeZoneValue"];
            if (obj != null) { return ((string)obj); }
            return "";
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }
    /// <summary>
    /// Display text of the district time zone, read from the same admin-info row as
    /// pDistrictTimeZoneValue and kept in ViewState. It returns an empty string until Page_Load
    /// sets it.
    /// </summary>
    public string pDistrictTimeZoneText {
        get {
            Object obj = ViewState["pDistrictTimeZoneText"];
            if (obj != null) { return ((string)obj); }
            return "";
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }
    /// <summary>
    /// Family reference number chosen in ddl_families, stored as the digits of a parsed long.
    /// LoadTeacherAppointments, getConferenceAppointmentsForStudentForDate and the conference-day
    /// handlers splice it into SQL text. ddl_families_SelectedIndexChanged must therefore set it
    /// before any family schedule is bound. Choosing the "-" entry stores 0.
    /// </summary>
    public string pFamRefNum {
        get {
            Object obj = ViewState["pFamRefNum"];
            if (obj != null) { return ((string)obj); }
            return "";
        }
        set { ViewState["pFamRefNum"] = value; }
    }
    //Use this datatable to store all the children of teh current parent.  It is used in the Family Schedule section.
    public DataTable p_dt_studentsOfParent {
        // Returns null until LoadFamilyScheduleData stores a table.
        // btn_print_family_schedule_Click walks these rows on its own postback, so the family
        // schedule must have been loaded in an earlier request for the print to have students.
        get {
            Object obj = ViewState["p_dt_studentsOfParent"];
            if (obj != null) { return ((DataTable)obj); }
            return null;
        }
        set { ViewState["p_dt_studentsOfParent"] = value; }
    }

    //Use this datatable to store the list of teacher, parent, and student combinations.  It is used in the Teacher Schedule section.
    public DataTable p_dt_parents_students {
        // Filled by LoadConferenceTeacherAppointments from LoadParentsAndStudents. Row 0 is
        // BLOCKED OFF, row 1 is OPEN, and the teacher's family-student pairs follow.
        // gv_main_teacher_OnRowDataBound copies this table for every grid row and trims the copy,
        // so the stored table itself is never reduced.
        get {
            Object obj = ViewState["p_dt_parents_students"];
            if (obj != null) { return ((DataTable)obj); }
            return null;
        }
        set { ViewState["p_dt_parents_students"] = value; }
    }

    //Use this datatable to store the list of teacher, parent, and student combinations that are being used.  It is used in the Teacher Schedule section.
    public DataTable p_dt_used {
        // Stored under the ViewState key "dt_used", not under the property's own name. It holds
        // every appointment in the selected conference group whose FamRefNum and StuRefNum are
        // both above zero, for any teacher. Row binding uses it to hide pairs that are already
        // booked.
        get {
            Object obj = ViewState["dt_used"];
            if (obj != null) { return ((DataTable)obj); }
            return null;
        }
        set { ViewState["dt_used"] = value; }
    }

    /// <summary>
    /// Teacher number chosen in ddl_teachers, kept as digits. GetTeacherAppointments,
    /// LoadParentsAndStudents and the p_dt_used filter strings splice it in directly. It is empty
    /// until ddl_teachers_SelectedIndexChanged runs.
    /// </summary>
    public string pTeacherNumber {
        get {
            Object obj = ViewState["pTeacherNumber"];
            if (obj != null) { return ((string)obj); }
            return "";
        }
        set { ViewState["pTeacherNumber"] = value; }
    }
    #endregion
    #region "Events"
    protected void Page_Load(Object sender, EventArgs e) {
        // Only a user whose UserID is -1 or whose AdministratorPriv equals 1 gets past this check.
        // Every other user is redirected to NotAuth.aspx before any data is read. The check runs
        // on every request, postbacks included.
        if(CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserSettings().AdministratorPriv == 1) {
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            // The two PDF buttons are registered as full postback controls because their handlers
            // clear the response and write a file. An asynchronous update-panel postback cannot
            // deliver a file download.
            scriptManager.RegisterPostBackControl(btn_print_family_schedule);
            scriptManager.RegisterPostBackControl(btn_print_teacher_schedule);
            // The setup below runs only on the first request. Later postbacks rely on ViewState to
            // keep the dropdown contents, the time zone and the stored tables.
            if (!this.Page.IsPostBack) {//load code here
                //load the Conference Combo Box
                if (!Lic_Specs.LoggedIntoDistrict()) {
                    int sourceID = 0; //These queries will be good througout the year for all buildigns
                    string AdminInfoMainTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", sourceID);
                    // Reads both time-zone columns from row 0 of the admin-info table named with
                    // sourceID 0, so at least one row must exist there.
                    DataTable dtTimeZone = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + AdminInfoMainTable + ";");
                    pDistrictTimeZoneValue = dtTimeZone.Rows[0]["TimeZoneValue"].ToString();
                    pDistrictTimeZoneText = dtTimeZone.Rows[0]["TimeZoneText"].ToString();

                    // Outside a district login the building panel is shown and loading continues.
                    // Inside a district login the district panel is shown and the method returns
                    // before any conference data is read.
                    pnl_notindistrict.Visible = true;
                    pnl_indistrict.Visible = false;
                } else { 
                    pnl_notindistrict.Visible = false;
                    pnl_indistrict.Visible = true;
                    return;
                }
                // The group list must be bound before the selection logic below, because the value
                // returned by FindClosestConferenceID is assigned as the dropdown's selected
                // value.
                LoadConferencesParent();
                if (ddl_conferences.Items.Count > 0) {
                    // FindClosestConferenceID returns 0 when no conference is dated today or
                    // later. A positive result becomes the selected value; otherwise the first
                    // item is selected.
                    int closestConference = FindClosestConferenceID();
                    if (closestConference > 0) {
                        ddl_conferences.SelectedValue = closestConference.ToString();
                    }
                    else {
                        ddl_conferences.SelectedIndex = 0;
                    }
                    // The label copies the selected item's text, which LoadConferencesParent built
                    // as the group name followed by all of its dates.
                    lbl_conference_label_data.Text = ddl_conferences.SelectedItem.Text;

                    // Starts on the Not Signed Up view. ManageSelect reads rbl_select to choose
                    // what to load, so the value has to be set before the call.
                    rbl_select.SelectedValue = "NS";
                    ManageSelect();
                }
                else {
                    // When there are no conference groups, the building panel is disabled and
                    // ManageSelect never runs, so no report, button state or dropdown is loaded.
                    pnl_notindistrict.Enabled = false;
                    return;
                }
            }
        } else {
            Response.Redirect("~/NotAuth.aspx");
        }
    }
    /// <summary>
    /// Fills ddl_conferences with one item per conference group that has at least one conference.
    /// Each item's value is the ConferenceParentID, and its text is the group name followed by all
    /// of the group's dates.
    /// </summary>
    protected void LoadConferencesParent()
    {
        string ConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string ConferencesParentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent");

        //load the Conference Parent Combo Box
        DataTable dtConferences = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cp.ConferenceParentID "
                                                                              + ", cp.ConferenceParentName "
                                                                              + "FROM " + ConferencesParentsTable + " cp "
                                                                              + "JOIN " + ConferencesTable + " c ON cp.ConferenceParentID = c.ConferenceParentID "
                                                                              + "ORDER BY cp.ConferenceParentID, DATE(c.ConferenceDate) ASC;");
        //load all the teacher conference dates
        DataTable dtConferenceDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cp.ConferenceParentID "
                                                                                  + ", DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y') AS ConferenceDate "
                                                                                  + "FROM " + ConferencesParentsTable + " cp "
                                                                                  + "JOIN " + ConferencesTable + " c ON cp.ConferenceParentID = c.ConferenceParentID;");

        //add the dates to the groups
        for (int i = 0; i < dtConferences.Rows.Count; i++) {
            // Each group's dates are picked out of the second query with DataTable.Select. Both
            // queries use the same join, so every group listed in the first has at least one date
            // row, and the trim below always finds a ", " to remove.
            int ConferenceParentID = Convert.ToInt32(dtConferences.Rows[i]["ConferenceParentID"]);
            string currCPName = dtConferences.Rows[i]["ConferenceParentName"].ToString();
            DataRow[] rows = dtConferenceDates.Select("ConferenceParentID = " + ConferenceParentID);

            string ConferenceParentCollectionofDates = "";
            foreach (DataRow row in rows) {
                string newDate = row["ConferenceDate"].ToString();
                // Each date is appended with a trailing comma and space. The last separator is
                // dropped after the loop.
                ConferenceParentCollectionofDates += newDate + ", ";
            }
            // Removes the final two characters, which are the separator after the last date.
            ConferenceParentCollectionofDates = ConferenceParentCollectionofDates.Remove(ConferenceParentCollectionofDates.Length - 2, 2);

            // Overwrites the name column in the in-memory table only; the database is not changed.
            // For example, a group named Fall with dates d1 and d2 shows as "Fall: d1, d2".
            dtConferences.Rows[i]["ConferenceParentName"] = currCPName + ": " + ConferenceParentCollectionofDates;
        }

        ddl_conferences.DataTextField = "ConferenceParentName";
        ddl_conferences.DataValueField = "ConferenceParentID";
        ddl_conferences.DataSource = dtConferences;
        ddl_conferences.DataBind();
    }

    /// <summary>
    /// Returns the ConferenceID of the earliest conference in the building's conference table dated
    /// today or later, or 0 when none qualifies.
    /// </summary>
    protected int FindClosestConferenceID ()
    {
        Int32 dldr = 0;
        string ConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        // Today's date is assembled as month/day/year without leading zeros. ReformatDateForMySQL
        // converts it before it is compared with ConferenceDate in SQL.
        string[] sExtractCurrentDate = { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
        string currdate = String.Concat(sExtractCurrentDate);
        DataTable dtconferencefuture = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ConferenceID"
                                                                                  + ", DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate "
                                                                                  + "FROM " + ConferencesTable
                                                                                  + " WHERE ConferenceDate >= '" + Common_thread_safe.ReformatDateForMySQL(currdate) + "' ORDER BY DATE(ConferenceDate) ASC;");
        // The query sorts by date ascending, so row 0 is the nearest upcoming conference. The
        // value stays 0 when the query returns no rows.
        if(dtconferencefuture.Rows.Count > 0) { dldr = Convert.ToInt32(dtconferencefuture.Rows[0]["ConferenceID"]); }
        return dldr;
    }

    //When the user selects a new conference, reload everything for the current conference
    protected void ddl_conferences_SelectedIndexChanged(Object sender, EventArgs e) {
        // ManageSelect reloads the current view for the newly chosen group, and then the label is
        // updated to match the selection.
        ManageSelect();
        lbl_conference_label_data.Text = ddl_conferences.SelectedItem.Text;
    }

    /// <summary>
    /// Builds the roster for the selected group: one row per teacher, contact and student
    /// combination in the current building. The Not Signed Up and Not Attended lists are this
    /// roster minus the matched rows. The placeholder columns give it the same column names that
    /// the email code and the details tables read.
    /// </summary>
    protected DataTable GetTeacherParentsAndStudents() {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string ContactsTable = "Contacts";
        string StudentContactRefTable = "StuContactRef";
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string CoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string SysInfoTermDatesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string SysInfoTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string SysInfoConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Round-trips the dropdown value through Convert.ToInt32, so a non-numeric value throws
        // here instead of reaching the SQL text.
        string sConferenceParentID = Convert.ToInt32(ddl_conferences.SelectedValue).ToString();

        // This first part of the query retrieved the list of all parents with students with teachers with conference tab checked.

        //Load the min and max dates of all of the teacher conference dates
        DataTable dtConferenceDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate "
                                                                                 + ", DATE_FORMAT(CourseTermDate, '%m/%d/%Y') AS CourseTermDate "
                                                                                 + "FROM " + SysInfoConferencesTable
                                                                                 + " WHERE ConferenceParentID = " + sConferenceParentID + ";");
        //Find if there is an entry in the conference dates table for this year for the min and max dates of all conferences
        string mindate = "";
        string maxdate = "";
        int mindateindex = 0;
        // The date window comes from the first and last rows in the order returned; there is no
        // ORDER BY. With one row, both bounds come from it. With no rows for the group,
        // maxdateindex is -1 and the row access below throws.
        int maxdateindex = dtConferenceDates.Rows.Count - 1;

        string mindatetemp = dtConferenceDates.Rows[mindateindex]["ConferenceDate"].ToString();
        string mindatetemp2 = dtConferenceDates.Rows[mindateindex]["CourseTermDate"].ToString();
        // A non-empty CourseTermDate replaces the conference date as the lower bound of the
        // window.
        if (mindatetemp2 != "") {
            mindate = mindatetemp2;
        }
        else {
            mindate = mindatetemp;
        }
        // The mm/dd/yyyy text produced by DATE_FORMAT is converted by ReformatDateForMySQL before
        // being placed in the term comparison.
        mindate = Common_thread_safe.ReformatDateForMySQL(mindate);

        string maxdatetemp = dtConferenceDates.Rows[maxdateindex]["ConferenceDate"].ToString();
        string maxdatetemp2 = dtConferenceDates.Rows[maxdateindex]["CourseTermDate"].ToString();
        // The same rule applies to the upper bound: the last row's CourseTermDate, when set, wins
        // over its ConferenceDate.
        if (maxdatetemp2 != "") {
            maxdate = maxdatetemp2;
        }
        else {
            maxdate = maxdatetemp;
        }
        maxdate = Common_thread_safe.ReformatDateForMySQL(maxdate);

        // First branch: students enrolled in a section of a course flagged
        // IsTeacherConferenceSchedule, paired with that section's teacher. The term must start on
        // or before mindate and end on or after maxdate, so it has to cover the whole window.
        string sQuery = "SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName, ' - ', ";
        sQuery += "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.FirstName, ' ', s.LastName) ELSE CONCAT(s.FirstName, ' ', s.LastName, '*') END)) AS ContactStudentNameCombo, ";
        sQuery += "c.FamRefNum, s.StuRefNum, s.FirstName AS StudentFirstName, s.LastName AS StudentLastName, c.FirstName AS ContactFirstName, c.LastName AS ContactLastName, ";
        sQuery += "CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, s.Grade, CONCAT(s.FirstName, ' ', s.LastName, ' - ', s.Grade) AS StudentNameGrade, ";
        sQuery += "CONCAT(c.FirstName, ' ', c.LastName) AS ContactName, c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8, c.Email8 AS EmailList, ";
        // The Reason, StudentList, Comments and appointment columns are placeholders. They give
        // this result the column names that btn_email_Click reads from GetFamiliesSignedUp, so
        // either source can feed the same SelectDistinct calls. SPACE(40) yields forty spaces.
        sQuery += "SPACE(40) AS Reason, '' AS StudentList, t.TeacherNumber, t.Teacher, '' AS Comments ";
        sQuery += ", '' AS ConferenceDate, '' AS AppointmentStart, '' AS AppointmentEnd ";
        sQuery += "FROM " + CourseSectionsTable + " cs ";
        sQuery += "JOIN " + ScheduleGradesTable + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections ";
        sQuery += "JOIN " + CoursesTable + " crs ON crs.CourseNum = cs.CourseNum AND crs.IsTeacherConferenceSchedule = 1 ";
        sQuery += "JOIN " + SysInfoTermDatesTable + " td ON td.TermCode = cs.TermCode ";
        // RecordType = 1 limits the student-contact links to one kind of StuContactRef row. Every
        // family query on this page uses the same filter.
        sQuery += "JOIN " + StudentContactRefTable + " scr ON scr.StuRefNum = sg.StuRefNum AND scr.RecordType = 1 ";
        sQuery += "JOIN " + ContactsTable + " c ON scr.FamRefNum = c.FamRefNum ";
        sQuery += "JOIN " + StudentsTable + " s ON s.StuRefNum = sg.StuRefNum ";
        sQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = cs.Teacher ";
        sQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber ";
        // Both the student and the teacher's building link must match the current building, and
        // the teacher's building row must have IncludeInConferences = 1.
        sQuery += "WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + bldgNum + " AND td.StartDate <= '" + mindate + "' AND td.EndDate >= '" + maxdate + "' ";
        sQuery += "AND tb.BuildingNumber = " + bldgNum + " AND tb.IncludeInConferences = 1 ";
        // UNION without ALL drops rows that repeat exactly across the branches. A homeroom teacher
        // who also teaches the student a flagged course therefore yields one row for that pair.
        sQuery += "UNION ";
        sQuery += "SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName, ' - ', ";
        sQuery += "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.FirstName, ' ', s.LastName) ELSE CONCAT(s.FirstName, ' ', s.LastName, '*') END)) AS ContactStudentNameCombo, ";
        sQuery += "c.FamRefNum, s.StuRefNum, s.FirstName AS StudentFirstName, s.LastName AS StudentLastName, c.FirstName AS ContactFirstName, c.LastName AS ContactLastName, ";
        sQuery += "CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, s.Grade, CONCAT(s.FirstName, ' ', s.LastName, ' - ', s.Grade) AS StudentNameGrade, ";
        sQuery += "CONCAT(c.FirstName, ' ', c.LastName) AS ContactName, c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8, c.Email8 AS EmailList, ";
        sQuery += "SPACE(40) AS Reason, '' AS StudentList, t.TeacherNumber, t.Teacher, '' AS Comments ";
        sQuery += ", '' AS ConferenceDate, '' AS AppointmentStart, '' AS AppointmentEnd ";
        sQuery += "FROM " + StudentsTable + " s ";
        sQuery += "JOIN " + StudentContactRefTable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 ";
        sQuery += "JOIN " + ContactsTable + " c ON scr.FamRefNum = c.FamRefNum ";
        // Second branch: the student's HomeRoom teacher, with no term-date check. HomeRoom > 0
        // skips students who have no homeroom.
        sQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = s.HomeRoom ";
        sQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber ";
        sQuery += "WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + bldgNum + " AND s.HomeRoom > 0 AND ";
        sQuery += "tb.BuildingNumber = " + bldgNum + " AND tb.IncludeInConferences = 1 ";
        sQuery += "UNION ";
        sQuery += "SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName, ' - ', ";
        sQuery += "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.FirstName, ' ', s.LastName) ELSE CONCAT(s.FirstName, ' ', s.LastName, '*') END)) AS ContactStudentNameCombo, ";
        sQuery += "c.FamRefNum, s.StuRefNum, s.FirstName AS StudentFirstName, s.LastName AS StudentLastName, c.FirstName AS ContactFirstName, c.LastName AS ContactLastName, ";
        sQuery += "CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, s.Grade, CONCAT(s.FirstName, ' ', s.LastName, ' - ', s.Grade) AS StudentNameGrade, ";
        sQuery += "CONCAT(c.FirstName, ' ', c.LastName) AS ContactName, c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8, c.Email8 AS EmailList, ";
        sQuery += "SPACE(40) AS Reason, '' AS StudentList, t.TeacherNumber, t.Teacher, '' AS Comments ";
        sQuery += ", '' AS ConferenceDate, '' AS AppointmentStart, '' AS AppointmentEnd ";
        sQuery += "FROM " + StudentsTable + " s ";
        sQuery += "JOIN " + StudentContactRefTable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 ";
        sQuery += "JOIN " + ContactsTable + " c ON scr.FamRefNum = c.FamRefNum ";
        // Third branch repeats the homeroom logic for the HomeRoom2 column.
        sQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = s.HomeRoom2 ";
        sQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber ";
        sQuery += "WHERE s.IsMember = 1 AND s.DbBuildingNumber = " + bldgNum + " AND s.HomeRoom2 > 0 AND ";
        sQuery += "tb.BuildingNumber = " + bldgNum + " AND tb.IncludeInConferences = 1 ";
        // The ORDER BY applies to the whole union, so rows arrive grouped by teacher, then by
        // contact and student names.
        sQuery += "ORDER BY TeacherNumber, ContactLastName, StudentLastName, StudentFirstName;";
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sQuery);
    }

    /// <summary>
    /// Returns the appointments in the selected group marked IsParentAttend = 1 for teachers in
    /// this building who are included in conferences. TeacherNumber, FamRefNum and StuRefNum are
    /// kept so the rows can be matched against the roster.
    /// </summary>
    protected DataTable GetFamiliesAttended() {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string ContactsTable = "Contacts";
        string SysInfoConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string sConferenceParentID = Convert.ToInt32(ddl_conferences.SelectedValue).ToString();

        string sQuery = "SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName, ' - ', ";
        sQuery += "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.FirstName, ' ', s.LastName) ELSE CONCAT(s.FirstName, ' ', s.LastName, '*') END)) AS ContactStudentNameCombo, ";
        sQuery += "CONCAT(c.FirstName, ' ', c.LastName) AS ContactName, c.LastName AS ContactLastName, ca.Comments, ";
        sQuery += "t.TeacherNumber, ca.FamRefNum, ca.StuRefNum ";
        sQuery += "FROM " + SysInfoConferencesTable + " cf ";
        sQuery += "JOIN " + ConferenceAppointmentsTable + " ca ON cf.ConferenceID = ca.ConferenceID ";
        sQuery += "JOIN " + ContactsTable + " c ON ca.FamRefNum = c.FamRefNum ";
        sQuery += "JOIN " + StudentsTable + " s ON ca.StuRefNum = s.StuRefNum ";
        sQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = ca.TeacherNumber ";
        sQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber ";
        sQuery += "WHERE cf.ConferenceParentID = " + sConferenceParentID + " AND tb.BuildingNumber = " + bldgNum + " AND tb.IncludeInConferences = 1 AND ";
        sQuery += "ca.IsParentAttend = 1 ";
        sQuery += "ORDER BY c.LastName, s.LastName, s.FirstName;";
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sQuery);
    }

    /// <summary>
    /// Roster rows whose teacher-family-student triple has no attended appointment. A family with
    /// no appointment at all therefore also counts as not attended.
    /// </summary>
    protected DataTable GetFamiliesNotAttended() {
        DataTable OriginaldtFamiliesNotSignedUp = GetTeacherParentsAndStudents();
        DataTable dtConferencesAttended = GetFamiliesAttended();
        // Delete only marks a row as deleted. The row count and indexes stay the same during the
        // loop, so no row is skipped.
        for (int i = 0; i < OriginaldtFamiliesNotSignedUp.Rows.Count; i++) {
            int TeacherNumber = Convert.ToInt32(OriginaldtFamiliesNotSignedUp.Rows[i]["TeacherNumber"]);
            long FamRefNum = Convert.ToInt64(OriginaldtFamiliesNotSignedUp.Rows[i]["FamRefNum"]);
            long StuRefNum = Convert.ToInt64(OriginaldtFamiliesNotSignedUp.Rows[i]["StuRefNum"]);
            // The filter is built from three numbers. For example, a roster row for teacher 5,
            // family 120 and student 340 is dropped when any attended row has those same three
            // values.
            if (dtConferencesAttended.Select("TeacherNumber = " + TeacherNumber + " AND FamRefNum = " + FamRefNum + " AND StuRefNum = " + StuRefNum).Length > 0) {
                OriginaldtFamiliesNotSignedUp.Rows[i].Delete();
            }
        }
        // AcceptChanges removes the marked rows for good, so callers get only the remaining rows
        // and no rows in the deleted state.
        OriginaldtFamiliesNotSignedUp.AcceptChanges();
        return OriginaldtFamiliesNotSignedUp;
    }

    /// <summary>
    /// Returns every booked appointment in the selected group for teachers linked to this building,
    /// with contact, student and email columns. An appointment counts as signed up whenever its
    /// family and student join, whatever its attendance flag. Times are converted from
    /// SystemTimeZoneDefault to the district zone.
    /// </summary>
    protected DataTable GetFamiliesSignedUp() {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string  ContactsTable = "Contacts";
        string SysInfoConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string RoomsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string sConferenceParentID = Convert.ToInt32(ddl_conferences.SelectedValue).ToString();

        // SystemTimeZoneDefault must exist in appSettings. It is the source zone in every
        // CONVERT_TZ call below.
        string sSystemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        string sQuery = "SELECT DISTINCT CONCAT(c.FirstName, ' ', c.LastName, ' - ', ";
        sQuery += "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.FirstName, ' ', s.LastName) ELSE CONCAT(s.FirstName, ' ', s.LastName, '*') END)) AS ContactStudentNameCombo, ";
        sQuery += "s.Grade, s.StudentID, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, CONCAT(s.FirstName, ' ', s.LastName, ' - ', s.Grade) AS StudentNameGrade, ";
        sQuery += "c.LastName AS ContactLastName, CONCAT(c.FirstName, ' ', c.LastName) AS ContactName, c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8, c.Email8 AS EmailList, ";
        sQuery += "SPACE(40) AS Reason, '' AS StudentList, t.TeacherNumber, t.Teacher, ca.Comments, ca.FamRefNum, ca.StuRefNum, ";
        sQuery += "DATE_FORMAT(cf.ConferenceDate, '%m/%d/%Y') AS ConferenceDate, ";
        // Times use a 12-hour clock with AM/PM; a converted start of 15:30 displays as 03:30 PM.
        sQuery += "DATE_FORMAT(CONVERT_TZ(ca.AppointmentStart, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p') AS AppointmentStart, ";
        sQuery += "DATE_FORMAT(CONVERT_TZ(ca.AppointmentEnd, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p') AS AppointmentEnd, ";
        sQuery += "CONCAT(DATE_FORMAT(cf.ConferenceDate, '%m/%d/%Y'), ': ' ";
        sQuery += ", DATE_FORMAT(CONVERT_TZ(ca.AppointmentStart, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - ' ";
        sQuery += ", DATE_FORMAT(CONVERT_TZ(ca.AppointmentEnd, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')) AS Appointment ";
        // Room text: RoomNumber 9999 shows Virtual, a missing or zero room shows just "Room: ",
        // and any other room shows "Room: " followed by the room name from the LEFT JOIN.
        sQuery += ", (CASE WHEN ca.RoomNumber = 9999 THEN 'Virtual' WHEN r.Room IS NULL OR r.RoomNumber = 0 THEN CONCAT('Room: ', '') ELSE CONCAT('Room: ', r.Room) END) AS Room ";
        sQuery += "FROM " + SysInfoConferencesTable + " cf ";
        sQuery += "JOIN " + ConferenceAppointmentsTable + " ca ON cf.ConferenceID = ca.ConferenceID ";
        sQuery += "JOIN " + ContactsTable + " c ON ca.FamRefNum = c.FamRefNum ";
        sQuery += "JOIN " + StudentsTable + " s ON ca.StuRefNum = s.StuRefNum ";
        sQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = ca.TeacherNumber ";
        sQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber ";
        sQuery += "LEFT JOIN " + RoomsTable + " r ON r.RoomNumber = ca.RoomNumber ";
        // Filters only on building and group; IsParentAttend and IncludeInConferences are not
        // checked in this query.
        sQuery += "WHERE tb.BuildingNumber = " + bldgNum + " AND ";
        sQuery += "cf.ConferenceParentID = " + sConferenceParentID + ";";
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(sQuery);
    }

    /// <summary>
    /// Roster minus every triple that has a booked appointment in the group. It uses the same
    /// mark-then-accept deletion as GetFamiliesNotAttended.
    /// </summary>
    protected DataTable GetFamiliesNotSignedUp() {
        DataTable OriginaldtFamiliesNotSignedUp = GetTeacherParentsAndStudents();
        DataTable dtFamiliesSignedUp = GetFamiliesSignedUp();
        for (int i = 0; i < OriginaldtFamiliesNotSignedUp.Rows.Count; i++) {
            int TeacherNumber = Convert.ToInt32(OriginaldtFamiliesNotSignedUp.Rows[i]["TeacherNumber"]);
            long FamRefNum = Convert.ToInt64(OriginaldtFamiliesNotSignedUp.Rows[i]["FamRefNum"]);
            long StuRefNum = Convert.ToInt64(OriginaldtFamiliesNotSignedUp.Rows[i]["StuRefNum"]);
            // A booking for teacher 5, family 120 and student 340 removes exactly that roster row.
            // The same family's other students and other teachers stay in the list.
            if (dtFamiliesSignedUp.Select("TeacherNumber = " + TeacherNumber + " AND FamRefNum = " + FamRefNum + " AND StuRefNum = " + StuRefNum).Length > 0) {
                OriginaldtFamiliesNotSignedUp.Rows[i].Delete();
            }
        }
        OriginaldtFamiliesNotSignedUp.AcceptChanges();
        return OriginaldtFamiliesNotSignedUp;
    }

    /// <summary>
    /// Binds rpt_teachers_a with one item per teacher who has at least one attended appointment.
    /// Each item carries that teacher's attended families as child rows and a percentage attended.
    /// </summary>
    protected void LoadFamiliesAttended() {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string  ContactsTable = "Contacts";
        string SysInfoConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string sConferenceParentID = Convert.ToInt32(ddl_conferences.SelectedValue).ToString();

        // The literal placeholder creates the PercentageAttended column so the loop below can
        // overwrite it per teacher.
        string sQuery = "SELECT DISTINCT t.TeacherNumber, t.Teacher, '0.00%' AS PercentageAttended ";
        sQuery += "FROM " + SysInfoConferencesTable + " cf ";
        sQuery += "JOIN " + ConferenceAppointmentsTable + " ca ON cf.ConferenceID = ca.ConferenceID ";
        sQuery += "JOIN " + ContactsTable + " c ON ca.FamRefNum = c.FamRefNum ";
        sQuery += "JOIN " + StudentsTable + " s ON ca.StuRefNum = s.StuRefNum ";
        sQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = ca.TeacherNumber ";
        sQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber ";
        sQuery += "WHERE cf.ConferenceParentID = " + sConferenceParentID + " AND ca.IsParentAttend = 1 AND tb.BuildingNumber = " + bldgNum + " AND tb.IncludeInConferences = 1 ORDER BY t.LastName";
        DataTable dtFamiliesAttended = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sQuery);

        DataTable dtFamiliesAttendedDetails = GetFamiliesAttended();

        // The teacher table is narrowed to the three columns the repeater shows. The details keep
        // the columns the child repeater and the TeacherNumber relation need.
        dtFamiliesAttended = Common_thread_safe.SelectDistinct(dtFamiliesAttended, "TeacherNumber", "Teacher", "PercentageAttended");
        dtFamiliesAttendedDetails = Common_thread_safe.SelectDistinct(dtFamiliesAttendedDetails, "ContactStudentNameCombo", "ContactLastName", "Comments", "TeacherNumber");
        DataView dvFamiliesAttendedDetails = new DataView(dtFamiliesAttendedDetails);
        // Sorts by teacher and then contact last name; ToTable materializes that order for
        // binding.
        dvFamiliesAttendedDetails.Sort = "TeacherNumber, ContactLastName ASC";
        dtFamiliesAttendedDetails = dvFamiliesAttendedDetails.ToTable();

        DataTable dtFamiliesNotAttended = GetFamiliesNotAttended();
        //Calculate the percentage of families attended
        for (int i = 0; i < dtFamiliesAttended.Rows.Count; i++) {
            int TeacherNumber = Convert.ToInt32(dtFamiliesAttended.Rows[i]["TeacherNumber"]);
            int CountNotAttended = dtFamiliesNotAttended.Select("TeacherNumber = " + TeacherNumber).Length;
            int CountAttended = dtFamiliesAttendedDetails.Select("TeacherNumber = " + TeacherNumber).Length;
            int TotalFamilies = CountAttended + CountNotAttended;
            double PercentageAttended = 0;
            if (TotalFamilies > 0) {
                PercentageAttended = ((Convert.ToDouble(CountAttended) / Convert.ToDouble(TotalFamilies)) * 100);
            }
            // N2 formats with two decimals before the percent sign is added.
            dtFamiliesAttended.Rows[i]["PercentageAttended"] = PercentageAttended.ToString("N2") + "%";
        }

        DataSet StudentsByTeacherMulti = new DataSet();

        // The two tables are added and named before the relation is built, because the relation
        // and the repeater look them up by the names Teachers and Contacts.
        StudentsByTeacherMulti.Tables.Add(dtFamiliesAttended);
        StudentsByTeacherMulti.Tables.Add(dtFamiliesAttendedDetails);

        StudentsByTeacherMulti.Tables[0].TableName = "Teachers";
        StudentsByTeacherMulti.Tables[1].TableName = "Contacts";

        // Passing false skips unique and foreign-key constraints, so repeated teacher numbers or
        // detail rows without a teacher row do not throw.
        DataRelation StudentsByTeacherMultiDataRelation = new DataRelation("TeacherNumber", StudentsByTeacherMulti.Tables["Teachers"].Columns["TeacherNumber"], StudentsByTeacherMulti.Tables["Contacts"].Columns["TeacherNumber"], false);

        StudentsByTeacherMulti.Relations.Add(StudentsByTeacherMultiDataRelation);

        // Binding the teacher view raises rpt_teachers_a_ItemDataBound for each teacher, and that
        // handler binds the child rows through the relation named TeacherNumber.
        rpt_teachers_a.DataSource = StudentsByTeacherMulti.Tables["Teachers"].DefaultView;
        rpt_teachers_a.DataBind();

        // Print is enabled when at least one teacher row exists. This method never disables it.
        if (dtFamiliesAttended.Rows.Count > 0) {
            btn_print.Enabled = true;
        }
        // Refreshes the update panel so the partial postback redraws the report area.
        update_panel_main.Update();
    }

    /// <summary>
    /// Binds rpt_teachers_na with teachers who have unattended bookings or any roster entry. Each
    /// item lists the families that did not attend and a percentage not attended.
    /// </summary>
    protected void LoadFamiliesNotAttended() {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string  ContactsTable = "Contacts";
        string SysInfoConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string sConferenceParentID = Convert.ToInt32(ddl_conferences.SelectedValue).ToString();

        string sQuery = "SELECT DISTINCT t.TeacherNumber, t.Teacher, '0.00%' AS PercentageNotAttended ";
        sQuery += "FROM " + SysInfoConferencesTable + " cf ";
        sQuery += "JOIN " + ConferenceAppointmentsTable + " ca ON cf.ConferenceID = ca.ConferenceID ";
        sQuery += "JOIN " + ContactsTable + " c ON ca.FamRefNum = c.FamRefNum ";
        sQuery += "JOIN " + StudentsTable + " s ON ca.StuRefNum = s.StuRefNum ";
        sQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = ca.TeacherNumber ";
        sQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber ";
        // IsParentAttend = 0 picks booked but unattended appointments as the starting teacher
        // list.
        sQuery += "WHERE cf.ConferenceParentID = " + sConferenceParentID + " AND ca.IsParentAttend = 0 AND tb.BuildingNumber = " + bldgNum + " AND tb.IncludeInConferences = 1 ORDER BY t.LastName";
        DataTable dtFamiliesNotAttended = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sQuery);

        // Catch all teachers with no families not attended and give them a 0% attended.
        DataTable dtTeacherParentsAndStudents = GetTeacherParentsAndStudents();
        for (int i = 0; i < dtTeacherParentsAndStudents.Rows.Count; i++) {
            int iTeacherNumber = Convert.ToInt32(dtTeacherParentsAndStudents.Rows[i]["TeacherNumber"]);
            string sTeacher = dtTeacherParentsAndStudents.Rows[i]["Teacher"].ToString();

            // Adds one row per roster row, so a teacher appears many times until SelectDistinct
            // runs. Every added row carries 0.00%, and the loop below recomputes it.
            DataRow dr_teachers = dtFamiliesNotAttended.NewRow();
            dr_teachers["TeacherNumber"] = iTeacherNumber;
            dr_teachers["Teacher"] = sTeacher;
            dr_teachers["PercentageNotAttended"] = "0.00%";
            dtFamiliesNotAttended.Rows.Add(dr_teachers);
        }

        DataTable dtFamiliesNotAttendedDetails = GetFamiliesNotAttended();

        dtFamiliesNotAttended = Common_thread_safe.SelectDistinct(dtFamiliesNotAttended, "TeacherNumber", "Teacher", "PercentageNotAttended");
        dtFamiliesNotAttendedDetails = Common_thread_safe.SelectDistinct(dtFamiliesNotAttendedDetails, "ContactStudentNameCombo", "ContactLastName", "Comments", "TeacherNumber");
        DataView dvFamiliesNotAttendedDetails = new DataView(dtFamiliesNotAttendedDetails);
        dvFamiliesNotAttendedDetails.Sort = "TeacherNumber, ContactLastName ASC";
        dtFamiliesNotAttendedDetails = dvFamiliesNotAttendedDetails.ToTable();

        // Attended counts are taken from GetFamiliesAttended rows as returned.
        DataTable dtFamiliesAttended = GetFamiliesAttended();
        //Calculate the percentage of families not attended
        for (int i = 0; i < dtFamiliesNotAttended.Rows.Count; i++) {
            int TeacherNumber = Convert.ToInt32(dtFamiliesNotAttended.Rows[i]["TeacherNumber"]);
            int CountAttended = dtFamiliesAttended.Select("TeacherNumber = " + TeacherNumber).Length;
            int CountNotAttended = dtFamiliesNotAttendedDetails.Select("TeacherNumber = " + TeacherNumber).Length;
            int TotalFamilies = CountAttended + CountNotAttended;
            double PercentageNotAttended = 0;
            if (TotalFamilies > 0) {
                PercentageNotAttended = ((Convert.ToDouble(CountNotAttended) / Convert.ToDouble(TotalFamilies)) * 100);
            }
            dtFamiliesNotAttended.Rows[i]["PercentageNotAttended"] = PercentageNotAttended.ToString("N2") + "%";
        }

        DataSet StudentsByTeacherMulti = new DataSet();

        StudentsByTeacherMulti.Tables.Add(dtFamiliesNotAttended);
        StudentsByTeacherMulti.Tables.Add(dtFamiliesNotAttendedDetails);

        StudentsByTeacherMulti.Tables[0].TableName = "Teachers";
        StudentsByTeacherMulti.Tables[1].TableName = "Contacts";

        DataRelation StudentsByTeacherMultiDataRelation = new DataRelation("TeacherNumber", StudentsByTeacherMulti.Tables["Teachers"].Columns["TeacherNumber"], StudentsByTeacherMulti.Tables["Contacts"].Columns["TeacherNumber"], false);

        StudentsByTeacherMulti.Relations.Add(StudentsByTeacherMultiDataRelation);

        rpt_teachers_na.DataSource = StudentsByTeacherMulti.Tables["Teachers"].DefaultView;
        rpt_teachers_na.DataBind();

        if (dtFamiliesNotAttended.Rows.Count > 0) {
            btn_print.Enabled = true;
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Binds rpt_teachers_s with one item per teacher who has bookings in the group. Each item
    /// lists its booked families with date and times and a percentage signed up.
    /// </summary>
    protected void LoadFamiliesSignedUp() {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string  ContactsTable = "Contacts";
        string SysInfoConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        int bldgNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        string sConferenceParentID = Convert.ToInt32(ddl_conferences.SelectedValue).ToString();

        string sQuery = "SELECT DISTINCT t.TeacherNumber, t.Teacher, '0.00%' AS PercentageSignedUp ";
        sQuery += "FROM " + SysInfoConferencesTable + " cf ";
        sQuery += "JOIN " + ConferenceAppointmentsTable + " ca ON cf.ConferenceID = ca.ConferenceID ";
        sQuery += "JOIN " + ContactsTable + " c ON ca.FamRefNum = c.FamRefNum ";
        sQuery += "JOIN " + StudentsTable + " s ON ca.StuRefNum = s.StuRefNum ";
        sQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = ca.TeacherNumber ";
        sQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb ON t.TeacherNumber = tb.TeacherNumber ";
        sQuery += "WHERE cf.ConferenceParentID = " + sConferenceParentID + " AND tb.BuildingNumber = " + bldgNum + " AND tb.IncludeInConferences = 1 ORDER BY t.LastName";
        DataTable dtFamiliesSignedUp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sQuery);

        DataTable dtFamiliesSignedUpDetails = GetFamiliesSignedUp();
        DataTable dtFamiliesNotSignedUp = GetFamiliesNotSignedUp();

        dtFamiliesSignedUp = Common_thread_safe.SelectDistinct(dtFamiliesSignedUp, "TeacherNumber", "Teacher", "PercentageSignedUp");
        // The details keep the date, start, end and combined appointment columns so each child row
        // can show its time.
        dtFamiliesSignedUpDetails = Common_thread_safe.SelectDistinct(dtFamiliesSignedUpDetails, "ContactStudentNameCombo", "ContactLastName", "Comments", "TeacherNumber", "ConferenceDate", "AppointmentStart", "AppointmentEnd", "Appointment");
        DataView dvFamiliesSignedUpDetails = new DataView(dtFamiliesSignedUpDetails);
        // ConferenceDate and AppointmentStart are formatted strings at this point, so the sort
        // compares their text.
        dvFamiliesSignedUpDetails.Sort = "ConferenceDate ASC, AppointmentStart ASC";
        dtFamiliesSignedUpDetails = dvFamiliesSignedUpDetails.ToTable();

        //Calculate the percentage of families signed up
        for (int i = 0; i < dtFamiliesSignedUp.Rows.Count; i++) {
            int TeacherNumber = Convert.ToInt32(dtFamiliesSignedUp.Rows[i]["TeacherNumber"]);
            int CountNotSigned = dtFamiliesNotSignedUp.Select("TeacherNumber = " + TeacherNumber).Length;
            int CountSigned = dtFamiliesSignedUpDetails.Select("TeacherNumber = " + TeacherNumber).Length;
            int TotalFamilies = CountSigned + CountNotSigned;
            double PercentageSigned = 0;
            if (TotalFamilies > 0) {
                PercentageSigned = ((Convert.ToDouble(CountSigned) / Convert.ToDouble(TotalFamilies)) * 100);
            }
            dtFamiliesSignedUp.Rows[i]["PercentageSignedUp"] = PercentageSigned.ToString("N2") + "%";
        }

        DataSet StudentsByTeacherMulti = new DataSet();

        StudentsByTeacherMulti.Tables.Add(dtFamiliesSignedUp);
        StudentsByTeacherMulti.Tables.Add(dtFamiliesSignedUpDetails);

        StudentsByTeacherMulti.Tables[0].TableName = "Teachers";
        StudentsByTeacherMulti.Tables[1].TableName = "Contacts";

        DataRelation StudentsByTeacherMultiDataRelation = new DataRelation("TeacherNumber", StudentsByTeacherMulti.Tables["Teachers"].Columns["TeacherNumber"], StudentsByTeacherMulti.Tables["Contacts"].Columns["TeacherNumber"], false);

        StudentsByTeacherMulti.Relations.Add(StudentsByTeacherMultiDataRelation);

        rpt_teachers_s.DataSource = StudentsByTeacherMulti.Tables["Teachers"].DefaultView;
        rpt_teachers_s.DataBind();

        // Print and email are enabled when some teacher has bookings and disabled otherwise.
        // ManageSelect may still disable email afterwards when the last conference date has
        // passed.
        if (dtFamiliesSignedUp.Rows.Count > 0) {
            btn_print.Enabled = true;
            btn_email.Enabled = true;
        }
        else {
            btn_print.Enabled = false;
            btn_email.Enabled = false;
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Binds rpt_teachers_ns from GetFamiliesNotSignedUp alone, so only teachers with at least one
    /// unbooked family appear.
    /// </summary>
    protected void LoadFamiliesNotSignedUp() {
        DataTable dtFamiliesSignedUp = GetFamiliesSignedUp();
        DataTable dtFamiliesNotSignedUp = GetFamiliesNotSignedUp();

        // Two copies let the teacher list and the details be narrowed separately, while the
        // original table stays whole for counting.
        DataTable dtFamiliesNotSignedUpDistinctTeachers = dtFamiliesNotSignedUp.Copy();
        DataTable dtFamiliesNotSignedUpDistinctDetails = dtFamiliesNotSignedUp.Copy();

        DataColumn dc_not_signed_up;
        // A string column defaulting to 0.00% is added, so every existing row gets the placeholder
        // before the percentage loop.
        dc_not_signed_up = new DataColumn();
        dc_not_signed_up.DataType = System.Type.GetType("System.String");
        dc_not_signed_up.ColumnName = "PercentageNotSignedUp";
        dc_not_signed_up.DefaultValue = "0.00%";
        dtFamiliesNotSignedUpDistinctTeachers.Columns.Add(dc_not_signed_up);

        dtFamiliesNotSignedUpDistinctTeachers = Common_thread_safe.SelectDistinct(dtFamiliesNotSignedUpDistinctTeachers, "TeacherNumber", "Teacher", "PercentageNotSignedUp");
        dtFamiliesNotSignedUpDistinctDetails = Common_thread_safe.SelectDistinct(dtFamiliesNotSignedUpDistinctDetails, "ContactStudentNameCombo", "ContactLastName", "Comments", "TeacherNumber");
        DataView dvFamiliesNotSignedUpDistinctDetails = new DataView(dtFamiliesNotSignedUpDistinctDetails);
        dvFamiliesNotSignedUpDistinctDetails.Sort = "TeacherNumber, ContactLastName ASC";
        dtFamiliesNotSignedUpDistinctDetails = dvFamiliesNotSignedUpDistinctDetails.ToTable();

        //Calculate the percentage of families not signed up
        for (int i = 0; i < dtFamiliesNotSignedUpDistinctTeachers.Rows.Count; i++) {
            int TeacherNumber = Convert.ToInt32(dtFamiliesNotSignedUpDistinctTeachers.Rows[i]["TeacherNumber"]);
            int CountNotSigned = dtFamiliesNotSignedUp.Select("TeacherNumber = " + TeacherNumber).Length;
            int CountSigned = dtFamiliesSignedUp.Select("TeacherNumber = " + TeacherNumber).Length;
            int TotalFamilies = CountSigned + CountNotSigned;
            double PercentageNotSigned = 0;
            if (TotalFamilies > 0) {
                PercentageNotSigned = ((Convert.ToDouble(CountNotSigned) / Convert.ToDouble(TotalFamilies)) * 100);
            }
            dtFamiliesNotSignedUpDistinctTeachers.Rows[i]["PercentageNotSignedUp"] = PercentageNotSigned.ToString("N2") + "%";
        }

        DataSet StudentsByTeacherMulti = new DataSet();

        StudentsByTeacherMulti.Tables.Add(dtFamiliesNotSignedUpDistinctTeachers);
        StudentsByTeacherMulti.Tables.Add(dtFamiliesNotSignedUpDistinctDetails);

        StudentsByTeacherMulti.Tables[0].TableName = "Teachers";
        StudentsByTeacherMulti.Tables[1].TableName = "Contacts";

        DataRelation StudentsByTeacherMultiDataRelation = new DataRelation("TeacherNumber", StudentsByTeacherMulti.Tables["Teachers"].Columns["TeacherNumber"], StudentsByTeacherMulti.Tables["Contacts"].Columns["TeacherNumber"], false);

        StudentsByTeacherMulti.Relations.Add(StudentsByTeacherMultiDataRelation);

        rpt_teachers_ns.DataSource = StudentsByTeacherMulti.Tables["Teachers"].DefaultView;
        rpt_teachers_ns.DataBind();

        if (dtFamiliesNotSignedUpDistinctTeachers.Rows.Count > 0) {
            btn_print.Enabled = true;
            btn_email.Enabled = true;
        }
        else {
            btn_print.Enabled = false;
            btn_email.Enabled = false;
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// For each teacher item, binds the nested rpt_contacts_na repeater to that teacher's child
    /// rows. In the footer, a no-data label is shown when no teacher item was bound.
    /// </summary>
    protected void rpt_teachers_na_ItemDataBound(Object sender, RepeaterItemEventArgs e) {
        if (((e.Item.ItemType == ListItemType.Item) | (e.Item.ItemType == ListItemType.AlternatingItem))) {
            Repeater rpt_contacts = ((Repeater)e.Item.FindControl("rpt_contacts_na"));
            DataRowView row_view = ((DataRowView)e.Item.DataItem);
            // CreateChildView needs the relation named TeacherNumber that the Load method added
            // before binding.
            rpt_contacts.DataSource = row_view.CreateChildView("TeacherNumber");
            rpt_contacts.DataBind();
        }

        // Items holds only data items, so a count below 1 at footer time means no teacher rows
        // were bound.
        if (e.Item.ItemType == ListItemType.Footer && rpt_teachers_na.Items.Count < 1) {
            Label lbl_no_data_rpt_teachers_na = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_rpt_teachers_na.Visible = true;
        }
    }

    /// <summary>
    /// Same pattern for the attended view: child rows come through the TeacherNumber relation, and
    /// the footer label shows when the repeater is empty.
    /// </summary>
    protected void rpt_teachers_a_ItemDataBound(Object sender, RepeaterItemEventArgs e) {
        if (((e.Item.ItemType == ListItemType.Item) | (e.Item.ItemType == ListItemType.AlternatingItem))) {
            Repeater rpt_contacts = ((Repeater)e.Item.FindControl("rpt_contacts_a"));
            DataRowView row_view = ((DataRowView)e.Item.DataItem);
            rpt_contacts.DataSource = row_view.CreateChildView("TeacherNumber");
            rpt_contacts.DataBind();
        }

        if (e.Item.ItemType == ListItemType.Footer && rpt_teachers_a.Items.Count < 1) {
            Label lbl_no_data_rpt_teachers_a = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_rpt_teachers_a.Visible = true;
        }
    }

    /// <summary>
    /// Same pattern for the Not Signed Up view, with rpt_contacts_ns as the nested repeater.
    /// </summary>
    protected void rpt_teachers_ns_ItemDataBound(Object sender, RepeaterItemEventArgs e) {
        if (((e.Item.ItemType == ListItemType.Item) | (e.Item.ItemType == ListItemType.AlternatingItem))) {
            Repeater rpt_contacts = ((Repeater)e.Item.FindControl("rpt_contacts_ns"));
            DataRowView row_view = ((DataRowView)e.Item.DataItem);
            rpt_contacts.DataSource = row_view.CreateChildView("TeacherNumber");
            rpt_contacts.DataBind();
        }

        if (e.Item.ItemType == ListItemType.Footer && rpt_teachers_ns.Items.Count < 1) {
            Label lbl_no_data_rpt_teachers_ns = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_rpt_teachers_ns.Visible = true;
        }
    }

    /// <summary>
    /// Same pattern for the Signed Up view. Its child rows carry the appointment columns kept by
    /// LoadFamiliesSignedUp.
    /// </summary>
    protected void rpt_teachers_s_ItemDataBound(Object sender, RepeaterItemEventArgs e) {
        if (((e.Item.ItemType == ListItemType.Item) | (e.Item.ItemType == ListItemType.AlternatingItem))) {
            Repeater rpt_contacts = ((Repeater)e.Item.FindControl("rpt_contacts_s"));
            DataRowView row_view = ((DataRowView)e.Item.DataItem);
            rpt_contacts.DataSource = row_view.CreateChildView("TeacherNumber");
            rpt_contacts.DataBind();
        }

        if (e.Item.ItemType == ListItemType.Footer && rpt_teachers_s.Items.Count < 1) {
            Label lbl_no_data_rpt_teachers_s = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_rpt_teachers_s.Visible = true;
        }
    }

    /// <summary>
    /// Emails every family in the current Not Signed Up or Signed Up list, then shows sent and
    /// not-sent lists and logs a summary. A family is mailed when any of its eight addresses is
    /// valid.
    /// </summary>
    protected void btn_email_Click(Object eventSender, EventArgs eventArgs) {
        string AdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        string strErrorReason = "";
        const bool IsBodyHtmlTrue = true;

        //Begin Check Send From Email Address
        System.Data.DataTable dtAddresses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AlertReplyToEmailAddress , SendFromEmailAddress FROM " + AdminInfoTable + ";");
        // Row 0 of admin info supplies both addresses. Each falls back to the other when invalid;
        // for example, an invalid sender with a valid reply-to leaves both set to the reply-to
        // address.
        string sSendFromEmailAddress = dtAddresses.Rows[0]["SendFromEmailAddress"].ToString();
        string sReplyToEmailAddress = dtAddresses.Rows[0]["AlertReplyToEmailAddress"].ToString();

        //Check if the Send From Address is correct.  If not use use the Reply To instead.
        if (!Common_thread_safe.IsValidEmailAddress(sSendFromEmailAddress)) { sSendFromEmailAddress = sReplyToEmailAddress; }
        //Check if the Reply To Address is correct.  If not use the Send From instead.
        if (!Common_thread_safe.IsValidEmailAddress(sReplyToEmailAddress)) { sReplyToEmailAddress = sSendFromEmailAddress; }

        //Check Send From or Reply To are not empty
        if (sSendFromEmailAddress == "") {
            // An empty sender after the fallback stops the whole send with a browser alert.
            // Nothing is emailed or logged.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingSendFromEmailAddress", "<script language='javascript'>alert('Missing Send From Email Address.'); </script>", false);
            return;
        }
        if (sReplyToEmailAddress == "") {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingEmailAddress", "<script language='javascript'>alert('Missing Reply To Email Address.'); </script>", false);
            return;
        }

        //Get the emails to send
        DataTable dtEmailData = new DataTable();
        // rbl_select picks the subject, message and source table. ManageSelect hides this button
        // for NA, A, FS and TS, and for those values dtEmailData stays a new empty table.
        string sSelect = rbl_select.SelectedValue;
        string sSubject = "";
        string sMessage = "";
        string sSummary = "";
        switch (sSelect) {
            case "NS": {
                    sSubject = "Parent-Teacher Conference Sign Up for " + ddl_conferences.SelectedItem.Text + " is available.";
                    sMessage = "Parent-Teacher Conference is available and you have not signed up.<br>";
                    sSummary = "Parent-Teacher Conference Report - Not Signed Up";
                    // NS mails every roster family that has no booking in the group.
                    dtEmailData = GetFamiliesNotSignedUp();
                    break;
                }
            case "S": {
                    sSubject = "Parent-Teacher Conference Signed Up for " + ddl_conferences.SelectedItem.Text + ".";
                    sMessage = "Reminder that you signed up for Parent-Teacher Conferences.<br>";
                    sSummary = "Parent-Teacher Conference Report - Signed Up";
                    // S mails families with bookings, and their appointment dates and times are
                    // written into each message.
                    dtEmailData = GetFamiliesSignedUp();
                    break;
                }
            case "NA": {
                    break;
                }
            case "A": {
                    break;
                }
            default: {
                    break;
                }
        }

        //Get distinct only parents and reasons
        DataTable dtSortedEmailData = Common_thread_safe.SelectDistinct(dtEmailData, "FamRefNum", "ContactName", "ContactLastName", "Email1", "Email2", "Email3", "Email4", "Email5", "Email6", "Email7", "Email8", "EmailList", "Reason", "StudentList");
        // The source is narrowed with SelectDistinct to family-level, student-level and
        // appointment-level columns. The loop then joins these three tables back together by
        // FamRefNum.
        DataTable dtStudents = Common_thread_safe.SelectDistinct(dtEmailData, "FamRefNum", "StudentNameGrade", "StudentName", "Grade");
        DataTable dtConferenceDetails = Common_thread_safe.SelectDistinct(dtEmailData, "FamRefNum", "StudentNameGrade", "StudentName", "Grade", "Teacher", "ConferenceDate", "AppointmentStart", "AppointmentEnd");

        // Clone copies only the schema, giving empty sent and not-sent tables with the same
        // columns as the family table.
        DataTable dtNotSent = dtSortedEmailData.Clone();
        DataTable dtSent = dtSortedEmailData.Clone();
        string ComboSentToSave = "";
        string ComboNotSentToSave = "";
        // loop through the table and check contacts for email address
        for (int i = 0; i < dtSortedEmailData.Rows.Count; i++) {
            // FamRefNum is read as text and spliced into the Select filters below.
            string FamRefNum = dtSortedEmailData.Rows[i]["FamRefNum"].ToString();
            string sContactFullName = dtSortedEmailData.Rows[i]["ContactName"].ToString();
            string sContactLastName = dtSortedEmailData.Rows[i]["ContactLastName"].ToString();
            string sEmail1 = dtSortedEmailData.Rows[i]["Email1"].ToString();
            string sEmail2 = dtSortedEmailData.Rows[i]["Email2"].ToString();
            string sEmail3 = dtSortedEmailData.Rows[i]["Email3"].ToString();
            string sEmail4 = dtSortedEmailData.Rows[i]["Email4"].ToString();
            string sEmail5 = dtSortedEmailData.Rows[i]["Email5"].ToString();
            string sEmail6 = dtSortedEmailData.Rows[i]["Email6"].ToString();
            string sEmail7 = dtSortedEmailData.Rows[i]["Email7"].ToString();
            string sEmail8 = dtSortedEmailData.Rows[i]["Email8"].ToString();
            string sEmails = "";
            string sNotValidEmail = "";
            string sSent = "";
            string sNotSent = "";
            string sStudentList = "";

            DataRow new_row_send;
            DataRow new_row_not_send;

            //append the students
            DataRow[] rows = dtStudents.Select("FamRefNum = " + FamRefNum);
            // Students become "Name - Grade" entries joined by ", ". The trailing separator is
            // removed only when one was added, so a family with no students keeps an empty list.
            foreach (DataRow row in rows) {
                string StudentNameGrade = row["StudentNameGrade"].ToString();
                sStudentList += StudentNameGrade + ", ";
            }
            if (sStudentList.Contains(", ")) {
                sStudentList = sStudentList.Remove(sStudentList.Length - 2, 2);
            }

            new_row_send = dtSent.NewRow();
            new_row_not_send = dtNotSent.NewRow();

            // The message is built only when at least one of the eight addresses passes
            // IsValidEmailAddress. Otherwise the family goes straight to the not-sent list with a
            // reason.
            if (Common_thread_safe.IsValidEmailAddress(sEmail1) || Common_thread_safe.IsValidEmailAddress(sEmail2) || Common_thread_safe.IsValidEmailAddress(sEmail3) || Common_thread_safe.IsValidEmailAddress(sEmail4) 
                || Common_thread_safe.IsValidEmailAddress(sEmail5) || Common_thread_safe.IsValidEmailAddress(sEmail6) || Common_thread_safe.IsValidEmailAddress(sEmail7) || Common_thread_safe.IsValidEmailAddress(sEmail8)) {

                //append the conference and that student's appoitments
                rows = dtConferenceDetails.Select("FamRefNum = " + FamRefNum);
                string sConferenceDetails = "";
                foreach (DataRow row in rows) {
                    string StudentName = row["StudentName"].ToString();
                    string StudentGrade = row["Grade"].ToString();
                    string sTeacher = row["Teacher"].ToString();
                    string sConferenceDate = row["ConferenceDate"].ToString();
                    string sAppointmentStart = row["AppointmentStart"].ToString();
                    string sAppointmentEnd = row["AppointmentEnd"].ToString();
                    // For S, each block starts with the conference date and the start and end
                    // times. For NS, only the teacher, student and grade are listed.
                    if (sSelect == "S") {
                        sConferenceDetails += "<br><b>Conference Date:</b> " + sConferenceDate + " <br><b>Start Time:</b> " + sAppointmentStart + " <br><b>End Time:</b> " + sAppointmentEnd;
                    }
                    sConferenceDetails += "<br><b>Teacher:</b> " + sTeacher + " <br><b>Student:</b> " + StudentName + " <br><b>Grade:</b> " + StudentGrade + "<br>";
                }

                // Connect to database
                MySqlConnection dbConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                // The signed-in user's office signature is looked up and appended after two line
                // breaks when it is not empty.
                string MessageToSave = Common_thread_safe.GetEmailSignatureOffice(CurrentUserSettings.GetCurrentUserSettings().UserID, dbConnection);
                if (MessageToSave != "") {
                    sConferenceDetails += "<br><br>" + MessageToSave;
                }

                // first create the message to be sent
                MailMessage mmsg = new MailMessage();
                // set the email to go out from
                mmsg.From = new MailAddress(sSendFromEmailAddress);
                // set the reply to
                mmsg.ReplyToList.Add(sReplyToEmailAddress);

                mmsg.Subject = sSubject;
                mmsg.Body = sMessage + sConferenceDetails;
                mmsg.IsBodyHtml = IsBodyHtmlTrue;
                // set a normal priority
                mmsg.Priority = MailPriority.Normal;

                //Add all the email addresses that are valid and seperate the valid from the invalid ones.
                if (Common_thread_safe.IsValidEmailAddress(sEmail1)) {
                    // Each valid address is added to the To list and to a semicolon list. A
                    // non-empty invalid address is collected for reporting; empty ones are
                    // ignored.
                    mmsg.To.Add(sEmail1);
                    sEmails += sEmail1 + ";";
                }
                else{
                    if (sEmail1 != "") { sNotValidEmail += sEmail1 + ";"; }
                }
                if (Common_thread_safe.IsValidEmailAddress(sEmail2)) {
                    mmsg.To.Add(sEmail2);
                    sEmails += sEmail2 + ";";
                }
                else{
                    if (sEmail2 != "") { sNotValidEmail += sEmail2 + ";"; }
                }
                if (Common_thread_safe.IsValidEmailAddress(sEmail3)) {
                    mmsg.To.Add(sEmail3);
                    sEmails += sEmail3 + ";";
                }
                else {
                    if (sEmail3 != "") { sNotValidEmail += sEmail3 + ";"; }
                }
                if (Common_thread_safe.IsValidEmailAddress(sEmail4)) {
                    mmsg.To.Add(sEmail4);
                    sEmails += sEmail4 + ";";
                }
                else {
                    if (sEmail4 != "") { sNotValidEmail += sEmail4 + ";"; }
                }
                if (Common_thread_safe.IsValidEmailAddress(sEmail5)) {
                    mmsg.To.Add(sEmail5);
                    sEmails += sEmail5 + ";";
                }
                else {
                    if (sEmail5 != "") { sNotValidEmail += sEmail5 + ";"; }
                }
                if (Common_thread_safe.IsValidEmailAddress(sEmail6)) {
                    mmsg.To.Add(sEmail6);
                    sEmails += sEmail6 + ";";
                }
                else {
                    if (sEmail6 != "") { sNotValidEmail += sEmail6 + ";"; }
                }
                if (Common_thread_safe.IsValidEmailAddress(sEmail7)) {
                    mmsg.To.Add(sEmail7);
                    sEmails += sEmail7 + ";";
                }
                else {
                    if (sEmail7 != "") { sNotValidEmail += sEmail7 + ";"; }
                }
                if (Common_thread_safe.IsValidEmailAddress(sEmail8)) {
                    mmsg.To.Add(sEmail8);
                    sEmails += sEmail8 + ";";
                }
                else {
                    if (sEmail8 != "") { sNotValidEmail += sEmail8 + ";"; }
                }

                //Take out the end ';'
                if (sEmails.Length > 0) {
                    sEmails = sEmails.Remove(sEmails.Length - 1, 1);
                }

                //Take out the end ';'
                if (sNotValidEmail.Length > 0) {
                    sNotValidEmail = sNotValidEmail.Remove(sNotValidEmail.Length - 1, 1);
                }

                // SendEmail returns success and fills strErrorReason by reference. A sent row
                // records the valid addresses, and a failed row records the invalid ones with the
                // reason.
                if (Common.SendEmail(mmsg, ref strErrorReason)) {
                    new_row_send["StudentList"] = sStudentList;
                    new_row_send["ContactName"] = sContactFullName;
                    new_row_send["ContactLastName"] = sContactLastName;
                    new_row_send["EmailList"] = sEmails;
                    new_row_send["Reason"] = strErrorReason;
                    dtSent.Rows.Add(new_row_send);

                    // Names gather with a trailing comma for the log; two sent families named A B
                    // and C D produce "A B,C D,".
                    sSent = sContactFullName + ",";
                }
                else {
                    new_row_not_send["StudentList"] = sStudentList;
                    new_row_not_send["ContactName"] = sContactFullName;
                    new_row_not_send["ContactLastName"] = sContactLastName;
                    new_row_not_send["EmailList"] = sNotValidEmail;
                    new_row_not_send["Reason"] = strErrorReason;
                    dtNotSent.Rows.Add(new_row_not_send);

                    sNotSent = sContactFullName + ",";
                }
            }
            else {
                //Collect the invalid email addresses
                foreach (string sEmail in new string[] { sEmail1, sEmail2, sEmail3, sEmail4, sEmail5, sEmail6, sEmail7, sEmail8 }) {
                    if (sEmail != "") { sNotValidEmail += sEmail + ";"; }
                }
                if (sNotValidEmail.Length > 0) {
                    sNotValidEmail = sNotValidEmail.Remove(sNotValidEmail.Length - 1, 1);
                }
                new_row_not_send["StudentList"] = sStudentList;
                new_row_not_send["ContactName"] = sContactFullName;
                new_row_not_send["ContactLastName"] = sContactLastName;
                new_row_not_send["EmailList"] = sNotValidEmail;
                // With no address at all, the reason reads no contact email address; with only
                // invalid addresses, it reads invalid contact email address.
                if (sNotValidEmail == "") {
                    new_row_not_send["Reason"] = "(No Contact email address)";
                }
                else {
                    new_row_not_send["Reason"] = "(Invalid Contact email address)";
                }
                dtNotSent.Rows.Add(new_row_not_send);

                sNotSent = sContactFullName + ",";
            }
            ComboSentToSave += sSent;
            ComboNotSentToSave += sNotSent;
        }

        // The user name comes from the session user object. The year text is the session school
        // year, a hyphen and the next year.
        string sUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string YearStringFrom = System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]).ToString();
        string YearStringTo = "-";
        int YearStringInt = System.Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        YearStringTo += YearStringInt.ToString();
        string YearString = YearStringFrom + YearStringTo;

        string sSchoolName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
        // The school number is left-padded to three digits in the log text, so 7 becomes 007.
        string sSchoolNumber = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        //Save details of email  (Communication Type = 27)
        string message = "<table>" + "<tr>" + "<td>" + "<b>" + YearString + " " + sSchoolName + "(" + sSchoolNumber.PadLeft(3, '0') + ") " + sSummary + " sent by user: " + "</b>" + sUsername + ". " + "</td>" + "</tr>" + "<tr>" + "<td>" + "<b>" + "From:  " + "</b>" + sSendFromEmailAddress + "</td>" + "</tr>";
        message += "<tr>" + "<td>" + "<b>" + "Reply To Address:  " + "</b>" + sReplyToEmailAddress + "</td>" + "</tr>" + "<tr>" + "<td>" + "<b>" + "Subject:  " + "</b>" + sSubject + "</td>" + "</tr>";
        message += "<tr>" + "<td>" + "<b>" + "Listed names were NOT emailed due to an error:  " + "</b>" + "</td>" + "</tr>" + "<tr>" + "<td>" + ComboNotSentToSave + "</td>" + "</tr>" + "<tr>" + "<td>" + "<b>" + "Listed names were emailed:  " + "</b>" + "</td>" + "</tr>" + "<tr>" + "<td>" + ComboSentToSave + "</td>" + "</tr>" + "</table>";

        // Writes the HTML summary to the external communication log with type 27 once per click,
        // whatever the send results.
        SqlGenericFunctions.WriteToExternalCommunicationDetailLogTable(1, sSchoolNumber, YearString, message, 27, sUsername);

        // Both lists are sorted by contact last name and bound, then the email update panel is
        // refreshed and ShowEmailStatus is registered to display them.
        dtSent = new DataView(dtSent) { Sort = "ContactLastName ASC" }.ToTable();
        dtNotSent = new DataView(dtNotSent) { Sort = "ContactLastName ASC" }.ToTable();
        rpt_not_sent.DataSource = dtNotSent;
        rpt_not_sent.DataBind();
        rpt_sent.DataSource = dtSent;
        rpt_sent.DataBind();
        update_panel_email.Update();

        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
    }

    /// <summary>
    /// Only re-registers the ShowEmailStatus client script so the status display opens again. No
    /// mail is sent.
    /// </summary>
    protected void btn_print_send_email_Click(Object eventSender, EventArgs eventArgs) {
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "ShowEmailStatus", "<script language='javascript'>ShowEmailStatus();</script>", false);
    }

    /// <summary>
    /// Switches the report to the view chosen in rbl_select for the selected group. It loads that
    /// list, shows its placeholder and hides the others, and sets which email and print buttons are
    /// visible or enabled.
    /// </summary>
    protected void ManageSelect() {
        string ConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string ContactsTable = "Contacts";
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        // Today's date as month/day/year text, compared with the group's last conference date in
        // the NS and S branches.
        string[] sExtractCurrentDate = { DateTime.Now.Date.Month.ToString(), "/", DateTime.Now.Date.Day.ToString(), "/", DateTime.Now.Date.Year.ToString() };
        string currdate = String.Concat(sExtractCurrentDate);
        string sConferenceParentID = Convert.ToInt32(ddl_conferences.SelectedValue).ToString();

        //load the last conference
        DataTable dtLastConference = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate "
                                                                                 + "FROM " + ConferencesTable + " "
                                                                                 + "WHERE ConferenceParentID = " + sConferenceParentID + " "
                                                                                 + "ORDER BY DATE(ConferenceDate) DESC;");
        // The descending order makes row 0 the group's last conference date. A group with no
        // conferences has no row 0, and the access throws.
        string LastConference = dtLastConference.Rows[0]["ConferenceDate"].ToString();
        string sType = rbl_select.SelectedValue;

        // Email is reset to visible and enabled before each branch narrows it.
        btn_email.Visible = true;
        btn_email.Enabled = true;

        // Both search placeholders are hidden up front; only the FS and TS branches show theirs.
        ph_family_search.Visible = false;
        ph_teacher_search.Visible = false;


        switch (sType) {
            case "NS": {
                    // The list is loaded first, and it may enable or disable email itself. The
                    // date check below can then disable email again after the group's last day.
                    LoadFamiliesNotSignedUp();
                    ph_not_signed_up.Visible = true;
                    ph_signed_up.Visible = false;
                    ph_attended.Visible = false;
                    ph_not_attended.Visible = false;
                    ph_family_schedules.Visible = false;
                    ph_family_search.Visible = false;
                    ph_teacher_schedules.Visible = false;
                    ph_teacher_search.Visible = false;
                    if (Convert.ToDateTime(currdate) > Convert.ToDateTime(LastConference)) {//If today's date is later than the date of the last conference shut off the email funcitonality
                        btn_email.Enabled = false;
                    }
                    btn_print.Visible = true;
                    btn_print_family_schedule.Visible = false;
                    btn_print_teacher_schedule.Visible = false;
                    break;
                }
            case "S": {
                    // Same flow as NS, for families with bookings.
                    LoadFamiliesSignedUp();
                    ph_not_signed_up.Visible = false;
                    ph_signed_up.Visible = true;
                    ph_attended.Visible = false;
                    ph_not_attended.Visible = false;
                    ph_family_schedules.Visible = false;
                    ph_family_search.Visible = false;
                    ph_teacher_schedules.Visible = false;
                    ph_teacher_search.Visible = false;
                    if (Convert.ToDateTime(currdate) > Convert.ToDateTime(LastConference)) {//If today's date is later than the date of the last conference shut off the email funcitonality
                        btn_email.Enabled = false;
                    }
                    btn_print.Visible = true;
                    btn_print_family_schedule.Visible = false;
                    btn_print_teacher_schedule.Visible = false;
                    break;
                }
            case "NA": {
                    // Not Attended hides email and shows print; there is no date check.
                    LoadFamiliesNotAttended();
                    ph_not_signed_up.Visible = false;
                    ph_signed_up.Visible = false;
                    ph_attended.Visible = false;
                    ph_not_attended.Visible = true;
                    ph_family_schedules.Visible = false;
                    ph_family_search.Visible = false;
                    ph_teacher_schedules.Visible = false;
                    ph_teacher_search.Visible = false;
                    btn_email.Visible = false;
                    btn_print.Visible = true;
                    btn_print_family_schedule.Visible = false;
                    btn_print_teacher_schedule.Visible = false;
                    break;
                }
            case "A": {
                    // Attended also hides email and shows print.
                    LoadFamiliesAttended();
                    ph_not_signed_up.Visible = false;
                    ph_signed_up.Visible = false;
                    ph_attended.Visible = true;
                    ph_not_attended.Visible = false;
                    ph_family_schedules.Visible = false;
                    ph_family_search.Visible = false;
                    ph_teacher_schedules.Visible = false;
                    ph_teacher_search.Visible = false;
                    btn_email.Visible = false;
                    btn_print.Visible = true;
                    btn_print_family_schedule.Visible = false;
                    btn_print_teacher_schedule.Visible = false;
                    break;
                }
            case "FS": {
                    //Load the drop down box with all the families that are attending conferences
                    string strQuery = "SELECT DISTINCT c.LastName AS ContactLastName, CONCAT(c.FirstName, ' ', c.LastName) AS ContactName, ca.FamRefNum ";
                    strQuery += "FROM " + ConferencesTable + " cf ";
                    strQuery += "JOIN " + ConferenceAppointmentsTable + " ca ON cf.ConferenceID = ca.ConferenceID ";
                    strQuery += "JOIN " + ContactsTable + " c ON ca.FamRefNum = c.FamRefNum ";
                    strQuery += "WHERE cf.ConferenceParentID = " + sConferenceParentID + " ";
                    strQuery += "ORDER BY c.LastName, c.FirstName;";

                    System.Data.DataTable dtFamilies = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);

                    ddl_families.DataValueField = "FamRefNum";
                    ddl_families.DataTextField = "ContactName";
                    ddl_families.DataSource = dtFamilies;
                    ddl_families.DataBind();
                    // A "-" item with value 0 is inserted at the top, so picking a real family
                    // raises ddl_families_SelectedIndexChanged.
                    ddl_families.Items.Insert(0, new ListItem("-", "0"));

                    ph_not_signed_up.Visible = false;
                    ph_signed_up.Visible = false;
                    ph_attended.Visible = false;
                    ph_not_attended.Visible = false;
                    ph_family_schedules.Visible = true;
                    ph_family_search.Visible = true;
                    ph_teacher_schedules.Visible = false;
                    ph_teacher_search.Visible = false;
                    // The student repeater is cleared and family print is disabled until a family
                    // is picked.
                    DataTable dtEmpty = new DataTable();
                    rpt_students.DataSource = dtEmpty;
                    rpt_students.DataBind();

                    btn_email.Visible = false;
                    btn_print.Visible = false;
                    btn_print_family_schedule.Visible = true;
                    btn_print_family_schedule.Enabled = false;
                    btn_print_teacher_schedule.Visible = false;
                    break;
                }
            case "TS": {
                    //Load the drop down box with all the teachers that are attending conferences
                    string strQuery = "SELECT DISTINCT t.TeacherNumber, t.Teacher AS TeacherName ";
                    strQuery += "FROM " + ConferencesTable + " cf ";
                    strQuery += "JOIN " + ConferenceAppointmentsTable + " ca ON cf.ConferenceID = ca.ConferenceID ";
                    strQuery += "JOIN " + SysInfoTeachersTable + " t ON ca.TeacherNumber = t.TeacherNumber ";
                    strQuery += "WHERE cf.ConferenceParentID = " + sConferenceParentID + " ";
                    strQuery += "ORDER BY t.Lastname, t.FirstName, t.Teacher;";

                    System.Data.DataTable dtTeachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);

                    ddl_teachers.DataValueField = "TeacherNumber";
                    ddl_teachers.DataTextField = "TeacherName";
                    ddl_teachers.DataSource = dtTeachers;
                    ddl_teachers.DataBind();
                    // A "-" item with value 0 heads the teacher list. The schedule area stays
                    // hidden until ddl_teachers_SelectedIndexChanged shows it.
                    ddl_teachers.Items.Insert(0, new ListItem("-", "0"));

                    ph_not_signed_up.Visible = false;
                    ph_signed_up.Visible = false;
                    ph_attended.Visible = false;
                    ph_not_attended.Visible = false;
                    ph_family_schedules.Visible = false;
                    ph_family_search.Visible = false;
                    ph_teacher_schedules.Visible = false;
                    ph_teacher_search.Visible = true;
                    btn_email.Visible = false;
                    btn_print.Visible = false;
                    btn_print_family_schedule.Visible = false;
                    btn_print_teacher_schedule.Visible = true;
                    btn_print_teacher_schedule.Enabled = false;
                    break;
                }
        }
        update_panel_main.Update();
    }

    protected void rbl_select_OnSelectedIndexChanged(System.Object sender, System.EventArgs e) {
        ManageSelect();
    }

    /// <summary>
    /// For the family in ddl_families, loads the family's students in this building and the
    /// conference teachers of each student. It then binds rpt_students with one item per student
    /// and a nested teacher grid.
    /// </summary>
    protected void LoadFamilyScheduleData() {
        // The student table goes into ViewState through the property, so the print handler can
        // reuse it on a later postback.
        p_dt_studentsOfParent = LoadStudentsOfParent();
        DataTable dtTeachersAllStudents = new DataTable();

        for (int i = 0; i < p_dt_studentsOfParent.Rows.Count; i++) {
            long StuRefNum = Convert.ToInt64(p_dt_studentsOfParent.Rows[i]["StuRefNum"]);
            int DbBuildingNumber = Convert.ToInt32(p_dt_studentsOfParent.Rows[i]["DbBuildingNumber"]);
            DataTable dtTeachersOfOneStudent = LoadStudentsTeachers(StuRefNum, DbBuildingNumber);
            // Merge appends each student's teacher rows into one table. Every row carries its
            // StuRefNum column, so the rows can be related back to their student.
            dtTeachersAllStudents.Merge(dtTeachersOfOneStudent);
        }

        // With no teacher rows for any student, the repeater is bound to an empty table and family
        // print is not enabled.
        if (dtTeachersAllStudents.Rows.Count > 0) {
            DataSet StudentsByTeacherMulti = new DataSet();

            StudentsByTeacherMulti.Tables.Add(p_dt_studentsOfParent);
            StudentsByTeacherMulti.Tables.Add(dtTeachersAllStudents);

            // The StuRefNum relation is built without constraints, so rpt_students_ItemDataBound
            // can call CreateChildView("StuRefNum") for each student.
            DataRelation StudentsByTeacherMultiDataRelation = new DataRelation("StuRefNum", StudentsByTeacherMulti.Tables[0].Columns["StuRefNum"], StudentsByTeacherMulti.Tables[1].Columns["StuRefNum"], false);

            StudentsByTeacherMulti.Relations.Add(StudentsByTeacherMultiDataRelation);

            rpt_students.DataSource = StudentsByTeacherMulti.Tables[0].DefaultView;
            rpt_students.DataBind();

            btn_print_family_schedule.Enabled = true;
        }
        else {
            DataTable dtEmpty = new DataTable();
            rpt_students.DataSource = dtEmpty;
            rpt_students.DataBind();
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Returns the teachers a student can meet on the chosen conference day in the given building.
    /// These are teachers of flagged courses in a term covering that day, both homeroom teachers,
    /// and any teacher already booked with the student for that conference.
    /// </summary>
    protected DataTable LoadStudentsTeachers(long StuRefNum, int building_number) {
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string SysInfoTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");
        string CoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", building_number);
        string CourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", building_number);
        string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string SysInfoTermDatesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates", building_number);
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
        string SysInfoConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences", building_number);

        string sConferenceID = "";
        // A stored session value is the day dropdown value "parentXconference", and the part after
        // the X is the ConferenceID. For "12X34", XPosition is 3 and the substring of length 2
        // gives 34.
        if (Session["ConferenceID" + StuRefNum.ToString()] != null && Session["ConferenceID" + StuRefNum.ToString()].ToString() != "") {
            string sessionConferenceID = Session["ConferenceID" + StuRefNum.ToString()].ToString();
            int position = sessionConferenceID.Length;
            int XPosition = sessionConferenceID.IndexOf('X') + 1;
            sConferenceID = Convert.ToInt32(sessionConferenceID.Substring(XPosition, position - XPosition)).ToString();
        }
        else {
            //load the conference days and use the first one
            DataTable dtConferences = LoadConferenceDays(building_number);
            // Without a stored choice, the first day of the selected group for this building is
            // used. With no days, -1 matches no conference, the date query returns nothing, and an
            // empty table is returned.
            if (dtConferences.Rows.Count > 0) {
                string IDs = dtConferences.Rows[0]["IDs"].ToString();
                int position = IDs.Length;
                int XPosition = IDs.IndexOf('X') + 1;
                sConferenceID = IDs.Substring(XPosition, position - XPosition);
            }
            else {
                sConferenceID = "-1";
            }
        }
        //load the conference dates of the current conference
        DataTable dtConferenceDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate "
                                                                                 + ", DATE_FORMAT(CourseTermDate, '%m/%d/%Y') AS CourseTermDate "
                                                                                 + "FROM " + SysInfoConferencesTable
                                                                                 + " WHERE ConferenceID = " + sConferenceID + ";");
        DataTable dtTeachers = new DataTable();
        if (dtConferenceDates.Rows.Count > 0) {
            string StartDate = dtConferenceDates.Rows[0]["ConferenceDate"].ToString();
            string TermDate = dtConferenceDates.Rows[0]["CourseTermDate"].ToString();
            string sSearchDateForSchedule = "";
            // A non-empty CourseTermDate replaces the conference date as the day the term must
            // cover.
            if (TermDate != "") {
                sSearchDateForSchedule = TermDate;
            }
            else {
                sSearchDateForSchedule = StartDate;
            }
            sSearchDateForSchedule = Common_thread_safe.ReformatDateForMySQL(sSearchDateForSchedule);

            string teacherQuery = "SELECT DISTINCT t.TeacherNumber, t.Teacher, t.Lastname, t.Firstname ";
            // StuRefNum and BuildingNumber are written into every row as literals. The grid can
            // then relate each row to its student and read the building number.
            teacherQuery += ", " + StuRefNum + " AS StuRefNum, " + building_number + " AS BuildingNumber ";
            teacherQuery += "FROM " + ScheduleGradesTable + " sg ";
            teacherQuery += "JOIN " + CourseSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID ";
            teacherQuery += "JOIN " + CoursesTable + " c ON c.CourseNum = cs.CourseNum AND c.IsTeacherConferenceSchedule = 1 ";
            teacherQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = cs.Teacher ";
            teacherQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb  ON tb.TeacherNumber = t.TeacherNumber ";
            teacherQuery += "JOIN " + SysInfoTermDatesTable + " td ON td.TermCode = cs.TermCode ";
            // Course teachers count only when the term's StartDate and EndDate bracket the search
            // date.
            teacherQuery += "WHERE sg.StuRefNum = " + StuRefNum + " AND td.StartDate <= '" + sSearchDateForSchedule + "' ";
            teacherQuery += "AND td.EndDate >= '" + sSearchDateForSchedule + "' AND tb.IncludeInConferences = 1 ";
            teacherQuery += "AND tb.BuildingNumber = " + building_number + " ";
            teacherQuery += "UNION ";
            teacherQuery += "SELECT DISTINCT t.TeacherNumber, t.Teacher, t.Lastname, t.Firstname ";
            teacherQuery += ", " + StuRefNum + " AS StuRefNum, " + building_number + " AS BuildingNumber ";
            teacherQuery += "FROM " + StudentsTable + " s ";
            teacherQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = s.HomeRoom ";
            teacherQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb  ON tb.TeacherNumber = t.TeacherNumber ";
            teacherQuery += "WHERE s.StuRefNum = " + StuRefNum + " AND tb.IncludeInConferences = 1 AND tb.BuildingNumber = " + building_number + " ";
            teacherQuery += "UNION ";
            teacherQuery += "SELECT DISTINCT t.TeacherNumber, t.Teacher, t.Lastname, t.Firstname ";
            teacherQuery += ", " + StuRefNum + " AS StuRefNum, " + building_number + " AS BuildingNumber ";
            teacherQuery += "FROM " + StudentsTable + " s ";
            teacherQuery += "JOIN " + SysInfoTeachersTable + " t ON t.TeacherNumber = s.HomeRoom2 ";
            teacherQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb  ON tb.TeacherNumber = t.TeacherNumber ";
            teacherQuery += "WHERE s.StuRefNum = " + StuRefNum + " AND tb.IncludeInConferences = 1 AND tb.BuildingNumber = " + building_number + " ";
            teacherQuery += "UNION ";
            teacherQuery += "SELECT DISTINCT t.TeacherNumber, t.Teacher, t.Lastname, t.Firstname ";
            teacherQuery += ", " + StuRefNum + " AS StuRefNum, " + building_number + " AS BuildingNumber ";
            // Fourth branch keeps teachers already booked with this student for this conference,
            // even when no course or homeroom link matches.
            teacherQuery += "FROM " + ConferenceAppointmentsTable + " ca ";
            teacherQuery += "JOIN " + StudentsTable + " s ON ca.StuRefNum = s.StuRefNum ";
            teacherQuery += "JOIN " + SysInfoTeachersTable + " t ON ca.TeacherNumber = t.TeacherNumber ";
            teacherQuery += "JOIN " + SysInfoTeachersBuildingsTable + " tb  ON tb.TeacherNumber = t.TeacherNumber ";
            teacherQuery += "WHERE ca.ConferenceID = " + sConferenceID + " AND ca.StuRefNum = " + StuRefNum + " AND tb.IncludeInConferences = 1 ";
            teacherQuery += "AND tb.BuildingNumber = " + building_number + " ";
            // The ORDER BY applies to the union. MySQL matches column names without regard to
            // case, so LastName resolves to the Lastname column.
            teacherQuery += "ORDER BY LastName, FirstName, Teacher;";

            dtTeachers = TelmeLio.DataAccess.RunSqlQuerywithDataTable(teacherQuery);
        }
        return dtTeachers;
    }

    /// <summary>
    /// Returns the conference days of the group selected in ddl_conferences, read from the given
    /// building's tables and ordered by date. IDs is ConferenceParentID, "X", ConferenceID, so
    /// parent 12 and conference 34 give "12X34". The display name is the group name and the date.
    /// </summary>
    protected DataTable LoadConferenceDays(int building_number) {
        //load the conference parents
        string ConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences", building_number);
        string ConferencesParentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_ConferencesParent", building_number);
        string ConferenceParentID = Convert.ToInt32(ddl_conferences.SelectedValue).ToString();

        DataTable dtConferences = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CONCAT(c.ConferenceParentID, 'X', c.ConferenceID) AS IDs "
                                                                              + ", CONCAT(cp.ConferenceParentName, ' - ', DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y')) AS ParentConferenceName "
                                                                              + ", c.ConferenceParentID "
                                                                              + ", c.ConferenceID "
                                                                              + ", DATE_FORMAT(c.ConferenceDate, '%m/%d/%Y') AS ConferenceDate "
                                                                              + "FROM " + ConferencesParentsTable + " cp "
                                                                              + "JOIN " + ConferencesTable + " c ON cp.ConferenceParentID = c.ConferenceParentID "
                                                                              + "WHERE cp.ConferenceParentID = " + ConferenceParentID + " "
                                                                              + "ORDER BY DATE(c.ConferenceDate) ASC;");
        return dtConferences;
    }

    /// <summary>
    /// Builds one teacher's appointment dropdown for one conference day, from the family's side.
    /// The options are a leading Not Scheduled entry with ID 0, open slots, this family's slot for
    /// this student, and other booked slots marked Not Available.
    /// </summary>
    protected DataTable LoadTeacherAppointments(int teacher_number, long StuRefNum, int building_number, int conferenceID) {
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
        string RoomsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", building_number);
        string lblroom = "Room: ";
        //Adjust appointment day and time to the database timezone
        string sSystemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // First branch: open slots where FamRefNum and StuRefNum are both NULL. Second branch:
        // this family's slot for this student. The third branch, where AND binds before OR,
        // matches slots booked by another family for another student or by this family for another
        // student; their text ends in Not Available.
        DataTable dtAppointmentTime = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AppointmentID"
                                                                                  + ", CONCAT(DATE_FORMAT(CONVERT_TZ(AppointmentStart, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - ', "
                                                                                  + "DATE_FORMAT(CONVERT_TZ(AppointmentEnd, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - ', (CASE WHEN ca.RoomNumber = 9999 THEN 'Virtual' WHEN r.Room IS NULL OR r.RoomNumber = 0 THEN CONCAT('" + lblroom + "', '') ELSE CONCAT('" + lblroom + "',r.Room) END) " + ") AS AppointmentTime "
                                                                                  + ", AppointmentStart "
                                                                                  + ", AppointmentEnd "
                                                                                  + "FROM " + ConferenceAppointmentsTable + " ca "
                                                                                  + "LEFT JOIN " + RoomsTable + " r ON r.RoomNumber = ca.RoomNumber "
                                                                                  + "WHERE ConferenceID = " + conferenceID + " AND TeacherNumber = " + teacher_number + " AND FamRefNum IS NULL AND StuRefNum IS NULL "
                                                                                  + "UNION "
                                                                                  + "SELECT AppointmentID"
                                                                                  + ", CONCAT(DATE_FORMAT(CONVERT_TZ(AppointmentStart, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - ', "
                                                                                  + "DATE_FORMAT(CONVERT_TZ(AppointmentEnd, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - ', (CASE WHEN ca.RoomNumber = 9999 THEN 'Virtual' WHEN r.Room IS NULL OR r.RoomNumber = 0 THEN CONCAT('" + lblroom + "', '') ELSE CONCAT('" + lblroom + "',r.Room) END) " + ") AS AppointmentTime "
                                                                                  + ", AppointmentStart "
                                                                                  + ", AppointmentEnd "
                                                                                  + "FROM " + ConferenceAppointmentsTable + " ca "
                                                                                  + "LEFT JOIN " + RoomsTable + " r ON r.RoomNumber = ca.RoomNumber "
                                                                                  + "WHERE ConferenceID = " + conferenceID + " AND TeacherNumber = " + teacher_number + " AND FamRefNum = " + pFamRefNum + " "
                                                                                  + "AND StuRefNum = " + StuRefNum + " "
                                                                                  + "UNION "
                                                                                  + "SELECT AppointmentID"
                                                                                  + ", CONCAT(DATE_FORMAT(CONVERT_TZ(AppointmentStart, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - ', "
                                                                                  + "DATE_FORMAT(CONVERT_TZ(AppointmentEnd, '" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - Not Available') AS AppointmentTime "
                                                                                  + ", AppointmentStart "
                                                                                  + ", AppointmentEnd "
                                                                                  + "FROM " + ConferenceAppointmentsTable + " "
                                                                                  + "WHERE ConferenceID = " + conferenceID + " AND TeacherNumber = " + teacher_number + " "
                                                                                  + "AND (FamRefNum <> " + pFamRefNum + " AND StuRefNum <> " + StuRefNum + " "
                                                                                  + "OR FamRefNum = " + pFamRefNum + " AND StuRefNum <> " + StuRefNum + ") "
                                                                                  + "ORDER BY AppointmentStart ASC;");
        // A Not Scheduled row with AppointmentID 0 is inserted at index 0, so a student with no
        // booking still has an item to select.
        DataRow new_appointment;
        new_appointment = dtAppointmentTime.NewRow();
        new_appointment["AppointmentID"] = "0";
        new_appointment["AppointmentTime"] = "Not Scheduled";
        dtAppointmentTime.Rows.InsertAt(new_appointment, 0);
        return dtAppointmentTime;
    }

    /// <summary>
    /// Rebinds each teacher row of one student's grid to the newly chosen day. It reloads the
    /// options, selects the student's booking for that day or Not Scheduled, and keeps each
    /// dropdown read-only.
    /// </summary>
    protected void ddl_conference_day_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
        DropDownList ddl_conference = (DropDownList)sender;
        // The dropdown's naming container is the rpt_students item, which holds that student's
        // grid and student number label.
        RepeaterItem rpt_item = (RepeaterItem)ddl_conference.NamingContainer;
        GridView gv_teacher_appts = (GridView)rpt_item.FindControl("gv_main");
        long StuRefNum = Convert.ToInt64(((Label)rpt_item.FindControl("lbl_sturefnum")).Text);
        string sSelectedValue = ddl_conference.SelectedValue;
        int position = sSelectedValue.Length;
        int XPosition = sSelectedValue.IndexOf('X') + 1;
        // Same parsing as elsewhere: "12X34" yields ConferenceID 34. Convert.ToInt32 throws on
        // anything that is not a number.
        string ConferenceID = Convert.ToInt32(sSelectedValue.Substring(XPosition, position - XPosition)).ToString();

        for (int i = 0; i < gv_teacher_appts.Rows.Count; i++) {
            // Each grid row carries its own building number label, so the table names are resolved
            // per row.
            int building_number = Convert.ToInt32(((Label)gv_teacher_appts.Rows[i].FindControl("lbl_building_number")).Text);
            string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
            int TeacherNumber = Convert.ToInt32(((Label)gv_teacher_appts.Rows[i].FindControl("lbl_teacher_number")).Text);
            DropDownList ddlAppointments = (DropDownList)gv_teacher_appts.Rows[i].FindControl("ddl_teacher_appointments");
            ddlAppointments.DataValueField = "AppointmentID";
            ddlAppointments.DataTextField = "AppointmentTime";
            ddlAppointments.DataSource = LoadTeacherAppointments(TeacherNumber, StuRefNum, building_number, Convert.ToInt32(ConferenceID));
            ddlAppointments.DataBind();

            //Find the appointment of this student with this teacher on the selected conference day
            DataTable dtTeacherAppointmentOriginal = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AppointmentID "
                                                                                  + "FROM " + ConferenceAppointmentsTable + " "
                                                                                  + "WHERE ConferenceID = " + ConferenceID + " "
                                                                                  + "AND TeacherNumber = " + TeacherNumber + " "
                                                                                  + "AND FamRefNum = " + pFamRefNum + " "
                                                                                  + "AND StuRefNum = " + StuRefNum + ";");
            string sAppointmentID = "0";
            if (dtTeacherAppointmentOriginal.Rows.Count > 0) {
                sAppointmentID = dtTeacherAppointmentOriginal.Rows[0]["AppointmentID"].ToString();
            }
            ((Label)gv_teacher_appts.Rows[i].FindControl("lbl_appointment_id_original")).Text = sAppointmentID;

            // The selection is "0" (Not Scheduled) when the student has no booking on that day;
            // LoadTeacherAppointments always supplies that item.
            ddlAppointments.SelectedValue = sAppointmentID;
            ddlAppointments.Enabled = false;
        }
        // The full "parentXconference" value is saved so rpt_students_ItemDataBound can reselect
        // it and LoadStudentsTeachers can use it on later bindings for this student.
        Session["ConferenceID" + StuRefNum.ToString()] = sSelectedValue;
        update_panel_main.Update();
    }

    /// <summary>
    /// For each teacher row in a student's grid, fills the appointment dropdown for the day
    /// selected in the sibling ddl_conference_day and marks the student's existing booking.
    /// </summary>
    protected void gv_main_OnRowDataBound(Object sender, GridViewRowEventArgs e) {
        // The grid's naming container is the rpt_students item. Its day dropdown must already be
        // bound and selected, which rpt_students_ItemDataBound does before binding the grid; with
        // no days, no row is filled.
        DropDownList ddl_conference = (DropDownList)((RepeaterItem)((GridView)sender).NamingContainer).FindControl("ddl_conference_day");
        if (e.Row.RowType == DataControlRowType.DataRow && ddl_conference.Items.Count > 0) {
            string sSelectedValue = ddl_conference.SelectedValue;
            int position = sSelectedValue.Length;
            int XPosition = sSelectedValue.IndexOf('X');
            int IDPosition = XPosition + 1;
            // Both halves are parsed: "12X34" gives ConferenceParentID 12 and ConferenceID 34.
            string ConferenceParentID = Convert.ToInt32(sSelectedValue.Substring(0, XPosition)).ToString();
            string ConferenceID = Convert.ToInt32(sSelectedValue.Substring(IDPosition, position - IDPosition)).ToString();
            int building_number = Convert.ToInt32(((Label)e.Row.FindControl("lbl_building_number")).Text);
            string ConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences", building_number);
            string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
            int TeacherNumber = Convert.ToInt32(((Label)e.Row.FindControl("lbl_teacher_number")).Text);
            long StuRefNum = Convert.ToInt64(((Label)e.Row.FindControl("lbl_sturefnum")).Text);
            DropDownList ddlAppointments = (DropDownList)e.Row.FindControl("ddl_teacher_appointments");
            ddlAppointments.DataValueField = "AppointmentID";
            ddlAppointments.DataTextField = "AppointmentTime";
            ddlAppointments.DataSource = LoadTeacherAppointments(TeacherNumber, StuRefNum, building_number, Convert.ToInt32(ConferenceID));
            ddlAppointments.DataBind();

            //Load the appointments of this student with this teacher on all days of the conference
            DataTable dtTeacherAppointmentOriginal = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ca.AppointmentID"
                                                                                  + ", ca.ConferenceID"
                                                                                  + ", c.ConferenceParentID "
                                                                                  + "FROM " + ConferenceAppointmentsTable + " ca "
                                                                                  + "JOIN " + ConferencesTable + " c ON ca.ConferenceID = c.ConferenceID "
                                                                                  + "WHERE c.ConferenceParentID = " + ConferenceParentID + " "
                                                                                  + "AND ca.TeacherNumber = " + TeacherNumber + " "
                                                                                  + "AND ca.FamRefNum = " + pFamRefNum + " "
                                                                                  + "AND ca.StuRefNum = " + StuRefNum + ";");
            string sAppointmentID = "0";
            // A row for the selected day supplies the AppointmentID to select. Rows for other days
            // of the same group only signal that the pair is already booked elsewhere.
            DataRow[] rowsOriginal = dtTeacherAppointmentOriginal.Select("ConferenceID = " + ConferenceID);
            DataRow[] rowsOriginalConference = dtTeacherAppointmentOriginal.Select("ConferenceID <> " + ConferenceID);
            if (rowsOriginal.Length > 0) {
                sAppointmentID = rowsOriginal[0]["AppointmentID"].ToString();
            }
            ((Label)e.Row.FindControl("lbl_appointment_id_original")).Text = sAppointmentID;

            //disable options in the dropdown to prevent double bookings
            foreach (ListItem item in ddlAppointments.Items) {
                // Not Available items stay in the list but render with the disabled attribute, so
                // the browser will not let them be picked.
                if (item.Text.Contains("Not Available")) {
                    item.Attributes.Add("disabled", "true");
                }
            }

            //select the appointment of this conference day
            ddlAppointments.SelectedValue = sAppointmentID;

            // The dropdown is read-only here, so no booking can be changed from the family view.
            ddlAppointments.Enabled = false;
            // When the pair is booked on another day of the group, the selected item's text is
            // changed to Already Scheduled.
            if (rowsOriginalConference.Length > 0) {
                ddlAppointments.SelectedItem.Text = "Already Scheduled";
            }
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// For each student item, binds the day dropdown for the student's building, restores or
    /// records the session choice, and then binds the teacher grid through the StuRefNum relation.
    /// </summary>
    protected void rpt_students_ItemDataBound(System.Object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e) {
        if (((e.Item.ItemType == ListItemType.Item) | (e.Item.ItemType == ListItemType.AlternatingItem))) {
            int building_number = Convert.ToInt32(((Label)e.Item.FindControl("lbl_building_number")).Text);
            DropDownList ddl_conference = ((DropDownList)e.Item.FindControl("ddl_conference_day"));
            ddl_conference.DataValueField = "IDs";
            ddl_conference.DataTextField = "ParentConferenceName";
            ddl_conference.DataSource = LoadConferenceDays(building_number);
            ddl_conference.DataBind();
            long StuRefNum = Convert.ToInt64(((Label)e.Item.FindControl("lbl_sturefnum")).Text);

            //if the conference has not been changed it will use the first conference in the list as the value to load teh gridview
            string sConferenceID = ddl_conference.SelectedValue;
            // A stored choice wins. Otherwise the first day, or an empty string when the building
            // has no days, becomes the stored choice.
            if (Session["ConferenceID" + StuRefNum.ToString()] != null) {
                ddl_conference.SelectedValue = Session["ConferenceID" + StuRefNum.ToString()].ToString();
            }
            else {
                Session["ConferenceID" + StuRefNum.ToString()] = sConferenceID;
            }
          
            // The grid is bound after the day selection is settled, because gv_main_OnRowDataBound
            // reads that selection for every row.
            GridView gv_main = ((GridView)e.Item.FindControl("gv_main"));
            DataRowView row_view = ((DataRowView)e.Item.DataItem);
            gv_main.DataSource = row_view.CreateChildView("StuRefNum");
            gv_main.DataBind();

            ddl_conference.Enabled = true;
            gv_main.Enabled = true;

            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Attaches the day dropdown's change handler each time an item is created, including when
    /// items are rebuilt from ViewState on postback, so the change event reaches
    /// ddl_conference_day_SelectedIndexChanged.
    /// </summary>
    protected void rpt_students_ItemCreated(System.Object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e) {
        ((DropDownList)e.Item.FindControl("ddl_conference_day")).SelectedIndexChanged += new EventHandler(ddl_conference_day_SelectedIndexChanged);
    }

    protected void ddl_families_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
        // Parsing as a long rejects non-numeric values. The family is stored before
        // LoadFamilyScheduleData, whose queries read it.
        pFamRefNum = Convert.ToInt64(ddl_families.SelectedValue).ToString();
        LoadFamilyScheduleData();
    }

    /// <summary>
    /// Writes a letter-size PDF with one four-column table per student of the chosen family. Each
    /// table lists every conference day with bookings and each booking's time, teacher and room,
    /// and the file is sent as the FamilySchedule.pdf attachment.
    /// </summary>
    protected void btn_print_family_schedule_Click(Object eventSender, EventArgs eventArgs) {
        string PDF_Title = "Parent-Teacher Conference Schedule";
        string PDF_NoDataStudentBuilding = "There Are Currently No Conferences Scheduled For This Child's Building";
        string PDF_NoDataStudentConference = "There Are No Scheduled Conferences For This Child On Any Dates";

        string strTempFileName = "FamilySchedule.pdf";
        Document document = new Document(PageSize.LETTER);
        // The PDF is written to a temporary file, and the file's path is reused for the download
        // and the delete.
        string tempFilePath = Path.GetTempFileName();
        FileStream fs = new FileStream(tempFilePath, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        document.Open();

        // Set Pdf headers
        Font fntHeader = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
        float headerMP = 9f;
        // The spacer paragraphs use a leading of 1.2 × 9 = 10.8 points.
        float headerExtraParagraphSpace = ((float)(1.2 * headerMP));
        float headerMultiplier = 1.2f;
        Paragraph hearderPara = new Paragraph(PDF_Title, fntHeader);
        hearderPara.Alignment = Element.ALIGN_CENTER;
        hearderPara.MultipliedLeading = headerMultiplier;
        document.Add(hearderPara);
        document.Add(new Paragraph(headerExtraParagraphSpace, "\n"));

        //Loop through all the students
        foreach (DataRow r in p_dt_studentsOfParent.Rows) {
            // The students come from the table stored by LoadFamilyScheduleData.
            bool HasAppointments = true;
            document.Add(new Paragraph(headerExtraParagraphSpace, "\n"));
            //create pdf table
            PdfPTable table = new PdfPTable(4);
            // Rows 1 and 2 of each table are the student name and the building name, each spanning
            // all four columns.
            PdfPCell cellHeaderPrimary = new PdfPCell(new Phrase(r["StudentName"].ToString()));
            cellHeaderPrimary.Colspan = 4;
            cellHeaderPrimary.HorizontalAlignment = 0;
            table.AddCell(cellHeaderPrimary);

            // The building number is padded to three digits, for example 7 to 007, before the
            // building specs are looked up.
            PdfPCell cellHeaderSecondary = new PdfPCell(new Phrase(Lic_Specs.GetABuildingSpecsByBldgNum(r["DbBuildingNumber"].ToString().PadLeft(3, '0')).lic_Name));
            cellHeaderSecondary.Colspan = 4;
            cellHeaderSecondary.HorizontalAlignment = 0;
            table.AddCell(cellHeaderSecondary);

            // The four column headings form row 3.
            table.AddCell("Date");
            table.AddCell("Time");
            table.AddCell("Teacher");
            table.AddCell("Room");
            //loop through all conference days of this student
            DataTable dtConferenceDaysStudent = LoadConferenceDays(Convert.ToInt32(r["DbBuildingNumber"]));
            // When the student's building has no conference days, DeleteLastRow drops the heading
            // row and a centered message replaces it. Setting HasAppointments to false stops the
            // second check below from removing another row.
            if (dtConferenceDaysStudent.Rows.Count <= 0) {
                table.DeleteLastRow();
                HasAppointments = false;
                PdfPCell cellNoData = new PdfPCell(new Phrase(PDF_NoDataStudentBuilding));
                cellNoData.Colspan = 4;
                cellNoData.HorizontalAlignment = 1;
                table.AddCell(cellNoData);
            }
            foreach (DataRow rowConferenceDaysStudent in dtConferenceDaysStudent.Rows) {
                //load the conference day teacher appointments
                DataTable dtAppointment = getConferenceAppointmentsForStudentForDate(Convert.ToInt64(r["StuRefNum"]), Convert.ToInt32(rowConferenceDaysStudent["ConferenceID"]), Convert.ToInt32(r["DbBuildingNumber"]));

                //append the current date only when there is a schedule for that day
                if (dtAppointment.Rows.Count > 0) {
                    // A date row with three empty cells introduces each day's bookings.
                    table.AddCell(rowConferenceDaysStudent["ConferenceDate"].ToString());
                    table.AddCell("");
                    table.AddCell("");
                    table.AddCell("");
                }
                //append all the conference day schedule of that day for that student 
                foreach (DataRow rowAppointment in dtAppointment.Rows) {
                    table.AddCell("");
                    table.AddCell(rowAppointment["AppointmentTime"].ToString());
                    table.AddCell(rowAppointment["Teacher"].ToString());
                    string roomcurr = "";
                    // RoomNumber 9999 prints Virtual and 0 prints N/A. Any other number prints the
                    // joined room name, which is blank when no room row matches.
                    if (Convert.ToInt32(rowAppointment["RoomNumber"].ToString()) == 9999) {
                        roomcurr = "Virtual";
                    }
                    else if (Convert.ToInt32(rowAppointment["RoomNumber"].ToString()) == 0) {
                        roomcurr = "N/A";
                    }
                    else {
                        roomcurr = rowAppointment["Room"].ToString();
                    }
                    table.AddCell(roomcurr);
                }
            }
            // Three rows means no day added anything after the headings, so the heading row is
            // replaced by the no-conferences message. The non-short-circuit & evaluates both
            // sides.
            if (table.Rows.Count <= 3 & HasAppointments == true) {
                table.DeleteLastRow();
                PdfPCell cellNoData = new PdfPCell(new Phrase(PDF_NoDataStudentConference));
                cellNoData.Colspan = 4;
                cellNoData.HorizontalAlignment = 1;
                table.AddCell(cellNoData);
            }
            //add teh new PdfPTable to the document
            document.Add(table);
        }
        document.Add(new Paragraph(headerExtraParagraphSpace, "\n"));
        // Closing the document finishes the PDF. With iTextSharp's default the writer also closes
        // the file stream, so the file can then be read and deleted.
        document.Close();
        FileInfo fInfo = new FileInfo(tempFilePath);
        Response.Clear();
        Response.AppendHeader("Content-Disposition", "attachment;filename=" + strTempFileName);
        Response.ContentType = "application/pdf";
        // The file is written to the response and flushed, then deleted from disk. Response.End
        // stops any further page processing.
        Response.WriteFile(fInfo.FullName);
        Response.Flush();
        fInfo.Delete();
        Response.End();
    }

    /// <summary>
    /// Returns the chosen family's students in the current building, sorted by last and first name.
    /// A non-member student's name gets a trailing asterisk.
    /// </summary>
    protected DataTable LoadStudentsOfParent() {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string  ContactsTable = "Contacts";
        string StudentContactRefTable = "StuContactRef";
        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Reads ddl_families directly and parses it as a long.
        string FamRefNum = Convert.ToInt64(ddl_families.SelectedValue).ToString();
                                                          
        DataTable dtStudentsOfParent = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum, s.StudentID, s.Grade "
                                                                                    + ", s.LastName, s.FirstName "
                                                                                    + ", (CASE WHEN s.IsMember = 1 THEN CONCAT(s.FirstName, ' ', s.LastName) ELSE CONCAT(s.FirstName, ' ', s.LastName, '*') END) AS StudentName "
                                                                                    + ", DbBuildingNumber "
                                                                                    + "FROM " + ContactsTable + " c "
                                                                                    + "JOIN " + StudentContactRefTable + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 "
                                                                                    + "JOIN " + StudentsTable + " s ON s.StuRefNum = scr.StuRefNum "
                                                                                    + "WHERE c.FamRefNum = " + FamRefNum + " AND s.DbBuildingNumber = " + building_number + " ORDER BY s.Lastname, s.FirstName;");

        return dtStudentsOfParent;
    }

    /// <summary>
    /// Returns one student's bookings with the chosen family for one conference, with teacher, room
    /// number and room name, ordered by start time. Times are formatted from the stored values,
    /// with no zone conversion in this query.
    /// </summary>
    private DataTable getConferenceAppointmentsForStudentForDate(long stuRefNum, int conferenceID, int building_number) {
        string ConferenceAppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments", building_number);
        string SysInfoTeachersTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string RoomsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms", building_number);
        string SysInfoTeachersBuildingsTable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers_Buildings");

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT"
                                                           + " CONCAT(DATE_FORMAT(ca.AppointmentStart, '%h:%i %p'), ' - ', DATE_FORMAT(ca.AppointmentEnd, '%h:%i %p' )) as AppointmentTime"
                                                           + ", ca.AppointmentStart"
                                                           + ", ca.AppointmentEnd"
                                                           + ", t.Teacher"
                                                           + ", ca.RoomNumber"
                                                           + ", r.Room"
                                                           + ", ca.FamRefNum"
                                                           + ", ca.StuRefNum "
                                                           + "FROM " + ConferenceAppointmentsTable + " ca "
                                                           + "JOIN " + SysInfoTeachersTable + " t ON ca.TeacherNumber = t.TeacherNumber "
                                                           + "JOIN " + SysInfoTeachersBuildingsTable + " tb ON tb.TeacherNumber = t.TeacherNumber "
                                                           + "LEFT JOIN " + RoomsTable + " r ON r.RoomNumber = ca.RoomNumber "
                                                           + "WHERE ca.StuRefNum = " + stuRefNum + " "
                                                           + "AND ca.FamRefNum = " + pFamRefNum + " "
                                                           + "AND ca.ConferenceID = " + conferenceID + " "
                                                           + "AND tb.IncludeInConferences = 1 "
                                                           + "AND tb.BuildingNumber = " + building_number + " "
                                                           + "ORDER BY ca.AppointmentStart;");
    }

    /// <summary>
    /// Writes a one-table PDF for the teacher in ddl_teachers on the day in
    /// ddl_conference_day_teacher, one row per appointment slot, and sends it as
    /// TeacherSchedule.pdf.
    /// </summary>
    protected void btn_print_teacher_schedule_Click(Object eventSender, EventArgs eventArgs) {
        string sbldgNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
        string strTeacherFullName = ddl_teachers.SelectedItem.Text;
        // The day label is the dropdown text, "group name - date".
        string conferenceday = ddl_conference_day_teacher.SelectedItem.Text;


        string PDF_Title = "Parent-Teacher Conference Schedule";
        string PDF_NoDataTeacherConference = "There Are No Scheduled Conferences For This Teacher On Any Dates";

        string strTempFileName = "TeacherSchedule.pdf";
        Document document = new Document(PageSize.LETTER);
        string tempFilePath = Path.GetTempFileName();

        FileStream fs = new FileStream(tempFilePath, FileMode.Create);
        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        document.Open();

        // Set Pdf headers
        Font fntHeader = FontFactory.GetFont("Times-Roman", 12, Font.BOLD);
        float headerMP = 9f;
        float headerExtraParagraphSpace = ((float)(1.2 * headerMP));
        float headerMultiplier = 1.2f;
        Paragraph hearderPara = new Paragraph(PDF_Title, fntHeader);
        hearderPara.Alignment = Element.ALIGN_CENTER;
        hearderPara.MultipliedLeading = headerMultiplier;
        document.Add(hearderPara);
        document.Add(new Paragraph(headerExtraParagraphSpace, "\n"));

        bool HasAppointments = true;
        document.Add(new Paragraph(headerExtraParagraphSpace, "\n"));
        PdfPTable table = new PdfPTable(4);
        PdfPCell cellHeaderPrimary = new PdfPCell(new Phrase(strTeacherFullName));
        cellHeaderPrimary.Colspan = 4;
        cellHeaderPrimary.HorizontalAlignment = 0;
        table.AddCell(cellHeaderPrimary);

        PdfPCell cellHeaderSecondary = new PdfPCell(new Phrase(Lic_Specs.GetABuildingSpecsByBldgNum(sbldgNum.PadLeft(3, '0')).lic_Name));
        cellHeaderSecondary.Colspan = 4;
        cellHeaderSecondary.HorizontalAlignment = 0;
        table.AddCell(cellHeaderSecondary);

        table.AddCell("Date");
        table.AddCell("Time");
        table.AddCell("Family/Student");
        table.AddCell("Room");

        //loop through all teacher appointments
        DataTable dtAppointment = GetTeacherAppointments();
        // The day row is added before the slots, so the table already has four rows when there are
        // no appointments.
        table.AddCell(conferenceday);
        table.AddCell("");
        table.AddCell("");
        table.AddCell("");
        //List out all students and parents
        foreach (DataRow rowAppointment in dtAppointment.Rows) {
            table.AddCell("");
            table.AddCell(rowAppointment["AppointmentTime"].ToString());
            // ParentStudent is NULL for open slots because CONCAT returns NULL when any argument
            // is NULL, and DBNull prints as an empty cell.
            table.AddCell(rowAppointment["ParentStudent"].ToString());
            string roomcurr = "";
            if (Convert.ToInt32(rowAppointment["RoomNumber"].ToString()) == 9999) {
                roomcurr = "Virtual";
            }
            else if (Convert.ToInt32(rowAppointment["RoomNumber"].ToString()) == 0) {
                roomcurr = "N/A";
            }
            else {
                roomcurr = rowAppointment["Room"].ToString();
            }
            table.AddCell(roomcurr);
        }
        //If there are no appointments inside the table
        if (table.Rows.Count <= 4 & HasAppointments == true) {
            table.DeleteLastRow();
            PdfPCell cellNoData = new PdfPCell(new Phrase(PDF_NoDataTeacherConference));
            cellNoData.Colspan = 4;
            cellNoData.HorizontalAlignment = 1;
            table.AddCell(cellNoData);
        }
        document.Add(table);
        document.Add(new Paragraph(headerExtraParagraphSpace, "\n"));

        document.Close();
        FileInfo fInfo = new FileInfo(tempFilePath);
        Response.Clear();
        Response.AppendHeader("Content-Disposition", "attachment;filename=" + strTempFileName);
        Response.ContentType = "application/pdf";
        Response.WriteFile(fInfo.FullName);
        Response.Flush();
        fInfo.Delete();
        Response.End();
    }

    /// <summary>
    /// Saves the teacher and shows the schedule area. It binds the day dropdown before loading
    /// appointments, because LoadConferenceTeacherAppointments parses ddl_conference_day_teacher's
    /// selected value.
    /// </summary>
    protected void ddl_teachers_SelectedIndexChanged(System.Object sender,EventArgs e) {
        pTeacherNumber = Convert.ToInt32(ddl_teachers.SelectedValue).ToString();
        ph_teacher_schedules.Visible = true;

        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        DataTable dtConferences = LoadConferenceDays(building_number);

        ddl_conference_day_teacher.DataValueField = "IDs";
        ddl_conference_day_teacher.DataTextField = "ParentConferenceName";
        ddl_conference_day_teacher.DataSource = dtConferences;
        ddl_conference_day_teacher.DataBind();

        LoadConferenceTeacherAppointments();
    }

    /// <summary>
    /// For each appointment row of the teacher grid, fills the family-student dropdown with the
    /// pairs still free for this slot and the room dropdown with the known rooms, then selects the
    /// row's current values.
    /// </summary>
    protected void gv_main_teacher_OnRowDataBound(Object sender, GridViewRowEventArgs e) {
        if (e.Row.RowType == DataControlRowType.DataRow) {
            string AppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
            string RoomsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");

            int AppointmentID = Convert.ToInt32(((Label)e.Row.FindControl("lbl_appointmentID")).Text);
            string FamRefNum = ((Label)e.Row.FindControl("lbl_famrefnum")).Text;
            string StuRefNum = ((Label)e.Row.FindControl("lbl_sturefnum")).Text;
            string RoomNumber = ((Label)e.Row.FindControl("lbl_room_number")).Text;

            DropDownList parent_student = (DropDownList)e.Row.FindControl("ddl_parent_student");
            DropDownList rooms = (DropDownList)e.Row.FindControl("ddl_rooms");

            //Take out the parents and students that are already scheduled in another appointment
            System.Data.DataView dvParentsAndStudents = new DataView(p_dt_parents_students);
            DataTable dtParentsAndStudents = dvParentsAndStudents.ToTable();
            dtParentsAndStudents.AcceptChanges();
            // Starts at index 2 to keep the BLOCKED OFF and OPEN rows that LoadParentsAndStudents
            // inserted at the top.
            for (int i = 2; i < dtParentsAndStudents.Rows.Count; i++) {
                string tempFamRefNum = dtParentsAndStudents.Rows[i]["FamRefNum"].ToString();
                string tempStuRefNum = dtParentsAndStudents.Rows[i]["StuRefNum"].ToString();
                // A pair is hidden when this teacher already has it in another appointment, or
                // when another teacher's row carries this same AppointmentID with it. For example,
                // if the pair sits in appointment 50 for this teacher, binding appointment 51
                // hides it while appointment 50 still lists it.
                DataRow[] rowsUsedElsewhere = p_dt_used.Select("TeacherNumber = " + pTeacherNumber + " AND AppointmentID <> " + AppointmentID + " AND FamRefNum = " + tempFamRefNum + " AND StuRefNum = " + tempStuRefNum);
                DataRow[] rowsUsedHere = p_dt_used.Select("TeacherNumber <> " + pTeacherNumber + " AND AppointmentID = " + AppointmentID + " AND FamRefNum = " + tempFamRefNum + " AND StuRefNum = " + tempStuRefNum);
                if (rowsUsedElsewhere.Length > 0 || rowsUsedHere.Length > 0) {
                    dtParentsAndStudents.Rows[i].Delete();
                }
            }
            dtParentsAndStudents.AcceptChanges();
            parent_student.DataTextField = "Text";
            parent_student.DataValueField = "Value";
            parent_student.DataSource = dtParentsAndStudents;
            parent_student.DataBind();

            // Empty labels come from a NULL booking. That booking is shown as OPEN, whose value is
            // the empty string.
            if (FamRefNum == "" || StuRefNum == "") {
                parent_student.SelectedValue = "";
            }
            else {
                // Values have the form "familyxstudent", so family 120 and student 340 give
                // "120x340".
                parent_student.SelectedValue = FamRefNum + "x"  + StuRefNum;
                // When the list reports the BLOCKED OFF value while the row's labels hold numbers
                // other than zero, the appointment's family and student are set to NULL in the
                // database and the list shows OPEN.
                if (parent_student.SelectedValue == "0x0" && FamRefNum != "0" && StuRefNum != "0") {
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + AppointmentsTable + " " + "SET FamRefNum = NULL , StuRefNum = NULL " + "WHERE AppointmentID = " + AppointmentID + ";");
                    parent_student.SelectedValue = "";
                }
            }
            //load all rooms
            DataTable dt_rooms = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT RoomNumber, Room "
                                                           + "FROM " + RoomsTable + " "
                                                          + "WHERE RoomNumber <> 0 "
                                                          + "AND Room IS NOT NULL "
                                                          + "AND Room <> '' "
                                                          + "UNION "
                                                          + "SELECT RoomNumber, CONCAT('Room ID ', RoomNumber) AS Room "
                                                          + "FROM " + AppointmentsTable + " "
                                                          + "WHERE RoomNumber NOT IN (SELECT r.RoomNumber "
                                                          + "FROM " + AppointmentsTable + " ca "
                                                          + "JOIN " + RoomsTable + " r ON ca.RoomNumber = r.RoomNumber "
                                                          + "WHERE r.Room IS NOT NULL AND r.Room <> '') AND RoomNumber <> 0 ORDER BY RoomNumber;");

            rooms.DataTextField = "Room";
            rooms.DataValueField = "RoomNumber";
            rooms.DataSource = dt_rooms;
            rooms.DataBind();
            // Index 0 is "-" with value 0 and index 1 is Virtual with value 9999, the same numbers
            // the appointment queries treat as no room and virtual.
            rooms.Items.Insert(0, new ListItem("-", "0"));
            rooms.Items.Insert(1, new ListItem("Virtual", "9999"));
            rooms.SelectedValue = RoomNumber;
        }
    }

    /// <summary>
    /// Writes the chosen family and student to this appointment, or NULL for OPEN, along with the
    /// user name and time. It then reloads the grid so availability is recomputed.
    /// </summary>
    protected void ddl_parent_student_SelectedIndexChanged(System.Object sender, EventArgs e) {
        string AppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string sUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        DropDownList ddl_parent_student = ((DropDownList)sender);
        GridViewRow gv_row = (GridViewRow)ddl_parent_student.NamingContainer;
        string sSelectedValue = ddl_parent_student.SelectedValue;
        string FamRefNum = "NULL";
        string StuRefNum = "NULL";
        if (sSelectedValue != "") {
            // Splits at the first "x": "120x340" gives family 120 and student 340, while "0x0"
            // stores zeros, the BLOCKED OFF marker.
            int position = sSelectedValue.IndexOf("x");
            FamRefNum = Convert.ToInt64(sSelectedValue.Substring(0, position)).ToString();
            StuRefNum = Convert.ToInt64(sSelectedValue.Substring(position + 1)).ToString();
        }
        int AppointmentID = Convert.ToInt32(((Label)gv_row.FindControl("lbl_appointmentID")).Text);
        // The user name is escaped with MySqlHelper.EscapeString. Both numbers were parsed above,
        // and NULL is written without quotes.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + AppointmentsTable + " " + "SET FamRefNum = " + FamRefNum + ", StuRefNum = " + StuRefNum + ", UpdateUserName = '" + MySqlHelper.EscapeString(sUsername ?? "") + "', UpdateDate = NOW() " + "WHERE AppointmentID = " + AppointmentID + ";");
        LoadConferenceTeacherAppointments();
    }

    /// <summary>
    /// Returns every slot of pTeacherNumber on the day selected in ddl_conference_day_teacher,
    /// booked or open. Each row has converted times, the family-student label and the room name.
    /// </summary>
    protected DataTable GetTeacherAppointments() {
        string AppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string ConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string  ContactsTable = "Contacts";
        string RoomsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string ConferenceParentID = ddl_conference_day_teacher.SelectedValue;
        int position = ConferenceParentID.Length;
        int XPosition = ConferenceParentID.IndexOf('X') + 1;
        // Takes the part after the X: "12X34" gives ConferenceID 34.
        string ConferenceID = Convert.ToInt32(ConferenceParentID.Substring(XPosition, position - XPosition)).ToString();

        //Adjust appointment day and time to the database timezone
        string sSystemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
        // LEFT JOINs keep open slots whose FamRefNum and StuRefNum are NULL. The query has no
        // ORDER BY.
        DataTable dtAppointment = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ca.AppointmentID " 
                                                                              + ", CONCAT(DATE_FORMAT(CONVERT_TZ(ca.AppointmentStart,'" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p'), ' - ', " 
                                                                              + "DATE_FORMAT(CONVERT_TZ(ca.AppointmentEnd,'" + sSystemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%h:%i %p')) AS AppointmentTime " 
                                                                              + ", ca.FamRefNum, ca.StuRefNum, ca.RoomNumber, ca.IsParentAttend, ca.Comments, ca.ConferenceID "
                                                                              + ", DATE_FORMAT(cf.ConferenceDate, '%m/%d/%Y') AS ConferenceDate "
                                                                              + ", CONCAT(c.FirstName, ' ', c.LastName, ' - ', s.FirstName, ' ', s.LastName) AS ParentStudent " 
                                                                              + ", r.Room " 
                                                                              + "FROM " + AppointmentsTable + " ca " 
                                                                              + "JOIN " + ConferencesTable + " cf ON ca.ConferenceID = cf.ConferenceID "
                                                                              + "LEFT JOIN " + ContactsTable + " c ON ca.FamRefNum = c.FamRefNum " 
                                                                              + "LEFT JOIN " + StudentsTable + " s ON ca.StuRefNum = s.StuRefNum " 
                                                                              + "LEFT JOIN " + RoomsTable + " r ON ca.RoomNumber = r.RoomNumber " 
                                                                              + "WHERE ca.ConferenceID = " + ConferenceID + " " 
                                                                              + "AND ca.TeacherNumber = " + pTeacherNumber + ";");
        return dtAppointment;
    }

    /// <summary>
    /// Refreshes the teacher grid. It reads the slots, refreshes p_dt_used and
    /// p_dt_parents_students, and then binds gv_main_teacher, whose row handler needs both tables.
    /// </summary>
    protected void LoadConferenceTeacherAppointments() {
        string AppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string ConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");
        string ConferenceParentID = ddl_conference_day_teacher.SelectedValue;
        int XPosition = ConferenceParentID.IndexOf('X');
        // Takes the part before the X, the ConferenceParentID, so p_dt_used covers every day of
        // the group: "12X34" gives 12.
        string ConferenceID = Convert.ToInt32(ConferenceParentID.Substring(0, XPosition)).ToString();
        DataTable dtAppointment = GetTeacherAppointments();
        string strQuery = "SELECT ca.AppointmentID, ca.TeacherNumber, ca.FamRefNum, ca.StuRefNum, ca.ConferenceID "
                        + "FROM " + AppointmentsTable + " ca "
                        + "JOIN " + ConferencesTable + " c ON ca.ConferenceID = c.ConferenceID "
                        + "WHERE c.ConferenceParentID = " + ConferenceID + " AND ca.FamRefNum > 0 AND ca.StuRefNum > 0;";

        // Both ViewState tables must be set before DataBind, because
        // gv_main_teacher_OnRowDataBound reads them for every row.
        p_dt_used = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strQuery);
        p_dt_parents_students = LoadParentsAndStudents();

        gv_main_teacher.DataSource = dtAppointment;
        gv_main_teacher.DataBind();

        btn_print_teacher_schedule.Enabled = true;
    }

    /// <summary>
    /// Returns the options for the teacher grid's family-student dropdown. BLOCKED OFF and OPEN
    /// come first. Every other pair is linked to pTeacherNumber through a flagged course in a term
    /// covering the group's window, either as its teacher or as AdditionalTeacher1 with
    /// Teacher2GradebookAccess = 2, or as HomeRoom or HomeRoom2 teacher.
    /// </summary>
    protected DataTable LoadParentsAndStudents() {
        string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string ScheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string  ContactsTable = "Contacts";
        string StudentContactRefTable = "StuContactRef";
        string CoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSectionsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string SysInfoTermDatesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        string ConferencesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Conferences");

        string ConferenceParentID = ddl_conference_day_teacher.SelectedValue;
        int XPosition = ConferenceParentID.IndexOf('X');
        // Takes the ConferenceParentID before the X. The window uses the first and last date rows,
        // as GetTeacherParentsAndStudents does, and an empty group makes the row access throw.
        string ConferenceID = Convert.ToInt32(ConferenceParentID.Substring(0, XPosition)).ToString();

        //load the conference dates of the current conference parent
        DataTable dtConferenceDates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(ConferenceDate, '%m/%d/%Y') AS ConferenceDate "
                                                                                 + ", DATE_FORMAT(CourseTermDate, '%m/%d/%Y') AS CourseTermDate "
                                                                                 + "FROM " + ConferencesTable
                                                                                 + " WHERE ConferenceParentID = " + ConferenceID + ";");
        string mindate = "";
        string maxdate = "";
        int mindateindex = 0;
        int maxdateindex = dtConferenceDates.Rows.Count - 1;

        string mindatetemp = dtConferenceDates.Rows[mindateindex]["ConferenceDate"].ToString();
        string mindatetemp2 = dtConferenceDates.Rows[mindateindex]["CourseTermDate"].ToString();
        if (mindatetemp2 != "") {
            mindate = mindatetemp2;
        }
        else {
            mindate = mindatetemp;
        }
        mindate = Common_thread_safe.ReformatDateForMySQL(mindate);

        string maxdatetemp = dtConferenceDates.Rows[maxdateindex]["ConferenceDate"].ToString();
        string maxdatetemp2 = dtConferenceDates.Rows[maxdateindex]["CourseTermDate"].ToString();
        if (maxdatetemp2 != "") {
            maxdate = maxdatetemp2;
        }
        else {
            maxdate = maxdatetemp;
        }
        maxdate = Common_thread_safe.ReformatDateForMySQL(maxdate);

        // Value uses the "familyxstudent" format that ddl_parent_student_SelectedIndexChanged
        // splits.
        string parentStudent = "SELECT DISTINCT CONCAT(c.FamRefNum, 'x', s.StuRefNum) AS Value " + ", CONCAT(c.FirstName, ' ', c.LastName, ' - ', "
             + "(CASE WHEN s.IsMember = 1 THEN CONCAT(s.FirstName, ' ', s.LastName) " + "ELSE CONCAT(s.FirstName, ' ', s.LastName, '*') END)) AS Text, " + "c.FamRefNum, s.StuRefNum, "
             + "s.StudentID, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, s.FirstName AS StudentFirstName, s.LastName  AS StudentLastName, CONCAT(c.FirstName, ' ', c.LastName) AS ContactName, " + "c.FirstName AS ContactFirstName, c.LastName  AS ContactLastName, "
             + "c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8, c.Email8 AS EmailList, " + "SPACE(40) AS Reason "
             + "FROM " + CourseSectionsTable + " cs " + "JOIN " + ScheduleGradesTable + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
             + "JOIN " + CoursesTable + " crs ON crs.CourseNum = cs.CourseNum AND crs.IsTeacherConferenceSchedule = 1 " + "JOIN " + SysInfoTermDatesTable + " td ON td.TermCode = cs.TermCode "
             + "JOIN " + StudentContactRefTable + " scr ON scr.StuRefNum = sg.StuRefNum AND scr.RecordType = 1 " + "JOIN " + ContactsTable + " c ON scr.FamRefNum = c.FamRefNum "
             + "JOIN " + StudentsTable + " s ON s.StuRefNum = sg.StuRefNum " + "WHERE (cs.Teacher = " + pTeacherNumber + " OR (cs.AdditionalTeacher1 = " + pTeacherNumber + " AND cs.Teacher2GradebookAccess = 2)) "            
             + "AND td.StartDate <= '" + mindate + "' AND td.EndDate >= '" + maxdate + "' "
             + "UNION " + "SELECT DISTINCT CONCAT(c.FamRefNum, 'x', s.StuRefNum) AS Value " + ", CONCAT(c.FirstName, ' ', c.LastName, ' - ', s.FirstName, ' ', s.LastName) AS Text, "
             + "c.FamRefNum, s.StuRefNum, " + "s.StudentID, CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, s.FirstName AS StudentFirstName, s.LastName  AS StudentLastName, "
             + "CONCAT(c.FirstName, ' ', c.LastName) AS ContactName, c.FirstName AS ContactFirstName, c.LastName  AS ContactLastName, "
             + "c.Email AS Email1, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8, c.Email8 AS EmailList, SPACE(40) AS Reason "
             + "FROM " + StudentsTable + " s " + "JOIN " + StudentContactRefTable + " scr ON s.StuRefNum = scr.StuRefNum AND scr.RecordType = 1 "
             + "JOIN " + ContactsTable + " c ON scr.FamRefNum = c.FamRefNum " + "WHERE s.IsMember = 1 "
             + "AND (" + "s.HomeRoom = " + pTeacherNumber + " OR s.HomeRoom2 = " + pTeacherNumber + ") " + "ORDER BY ContactLastName, StudentLastName;";

        DataTable dtParentStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(parentStudent);
        DataRow new_row;
        // The OPEN row has an empty Value and NULL numbers. It is inserted at index 0 and then
        // moves to index 1 when BLOCKED OFF is inserted at 0.
        new_row = dtParentStudent.NewRow();
        new_row["Value"] = "";
        new_row["Text"] = "OPEN";
        new_row["FamRefNum"] = DBNull.Value;
        new_row["StuRefNum"] = DBNull.Value;
        new_row["StudentID"] = 0;
        new_row["StudentName"] = "";
        new_row["StudentFirstName"] = "";
        new_row["StudentLastName"] = "";
        new_row["ContactName"] = "";
        new_row["ContactFirstName"] = "";
        new_row["ContactLastName"] = "";
        new_row["Email1"] = "";
        new_row["Email2"] = "";
        new_row["Email3"] = "";
        new_row["Email4"] = "";
        new_row["Email5"] = "";
        new_row["Email6"] = "";
        new_row["Email7"] = "";
        new_row["Email8"] = "";
        new_row["EmailList"] = "";
        new_row["Reason"] = "";
        dtParentStudent.Rows.InsertAt(new_row, 0);

        DataRow new_row_2;
        // BLOCKED OFF uses "0x0", so choosing it stores zeros, which the p_dt_used query excludes
        // with its > 0 filters.
        new_row_2 = dtParentStudent.NewRow();
        new_row_2["Value"] = "0x0";
        new_row_2["Text"] = "BLOCKED OFF";
        new_row_2["FamRefNum"] = 0;
        new_row_2["StuRefNum"] = 0;
        new_row_2["StudentID"] = 0;
        new_row_2["StudentName"] = "";
        new_row_2["StudentFirstName"] = "";
        new_row_2["StudentLastName"] = "";
        new_row_2["ContactName"] = "";
        new_row_2["ContactFirstName"] = "";
        new_row_2["ContactLastName"] = "";
        new_row_2["Email1"] = "";
        new_row_2["Email2"] = "";
        new_row_2["Email3"] = "";
        new_row_2["Email4"] = "";
        new_row_2["Email5"] = "";
        new_row_2["Email6"] = "";
        new_row_2["Email7"] = "";
        new_row_2["Email8"] = "";
        new_row_2["EmailList"] = "";
        new_row_2["Reason"] = "";
        dtParentStudent.Rows.InsertAt(new_row_2, 0);

        // AcceptChanges clears the Added state of every row before the table is stored in
        // ViewState.
        dtParentStudent.AcceptChanges();
        return dtParentStudent;
    }

    /// <summary>
    /// Saves the chosen room number to the appointment with the user name and time: 0 for none,
    /// 9999 for virtual. It then reloads the grid.
    /// </summary>
    protected void ddl_rooms_SelectedIndexChanged(System.Object sender, EventArgs e) {
        string AppointmentsTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("ConferenceAppointments");
        string sUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        DropDownList ddl_rooms = (DropDownList)sender;
        GridViewRow gv_row = (GridViewRow)ddl_rooms.NamingContainer;
        string sSelectedValue = Convert.ToInt32(ddl_rooms.SelectedValue).ToString();
        int AppointmentID = Convert.ToInt32(((Label)gv_row.FindControl("lbl_appointmentID")).Text);
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + AppointmentsTable + " "
                                                 + "SET RoomNumber = " + sSelectedValue + " "
                                                 + ", UpdateUserName = '" + MySqlHelper.EscapeString(sUsername ?? "") + "' "
                                                 + ", UpdateDate = NOW() "
                                                 + "WHERE AppointmentID = " + AppointmentID + ";");
        LoadConferenceTeacherAppointments();
    }

    #endregion


    /// <summary>
    /// Changing the day reloads the teacher grid; LoadConferenceTeacherAppointments reads the new
    /// selection from ddl_conference_day_teacher.
    /// </summary>
    protected void ddl_conference_day_teacher_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadConferenceTeacherAppointments();
    }
}
