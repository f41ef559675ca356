/*
 * Records morning and afternoon attendance codes for one student on one school day in the current
 * building and session year. It works in two modes chosen by rbl_attendance: "A" for regular
 * attendance, and any other value for summer school. On the first request, Page_Load binds the
 * code lists, LoadDays picks a day and LoadDayAttendance fills the grid. Picking a student from
 * the combo, which LoadStudents fills on demand, runs LoadStudentAttendance. That method shows the
 * stored codes and keeps them in hidden fields, and btn_save_Click compares those fields with the
 * database before it writes. The day number and student ID persist across postbacks in ViewState
 * and pass through SqlNumber before going into any SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient.Authentication;
using System.Web.DynamicData;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;

public partial class enter_attendance : System.Web.UI.Page
{

    /// <summary>
    /// Kept in ViewState so it survives postbacks. It reads as false until Page_Load assigns it, so
    /// the page is read-only by default.
    /// </summary>
    public Boolean edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (Boolean)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// DayNumber of the selected day, kept in ViewState and read as an empty string when unset.
    /// SqlNumber turns that empty value into NULL, so "DayNumber = NULL" in the queries matches no
    /// rows.
    /// </summary>
    public string pDayNumber
    {
        get
        {
            string sState = (string)ViewState["day_number"];
            return sState ?? string.Empty;
        }
        set
        {
            ViewState["day_number"] = value;
        }
    }

    /// <summary>
    /// StudentID of the combo selection, kept in ViewState. Only wc_students_SelectedIndexChanged
    /// assigns it, and it reads as an empty string until then.
    /// </summary>
    public string pStudentID
    {
        get
        {
            string sState = (string)ViewState["student_id"];
            return sState ?? string.Empty;
        }
        set
        {
            ViewState["student_id"] = value;
        }
    }

    /// <summary>
    /// Returns the canonical integer text or the bare SQL literal NULL, so the result can go
    /// straight into the SQL strings below. With the default integer parsing, " 42" gives "42" and
    /// "007" gives "7". An empty string, "12a" or a number too big for a long gives "NULL".
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "NULL";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request. Later postbacks rely on ViewState and on the event
        // handlers.
        if (!this.Page.IsPostBack)
        {
            // Outside a district, only the notice panel is shown, and the method returns before
            // any query that needs the building specs.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            // When GetCurrentUserPriv(1) is false, the read-only label shows and the editing
            // controls below are hidden. The days list and the grid still render.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(1);
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }

            string building_number = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            string attendance_year = HttpContext.Current.Session["currentSQLYear"].ToString();
            // The summer placeholder shows only when this building is flagged for summer school
            // attendance in the session year. A new connection object is passed in for that check.
            if (RalraTo.Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), building_number, attendance_year) == true)
            {
                ph_attendance_summer.Visible = true;
            }
            else
            {
                ph_attendance_summer.Visible = false;
            }

            lbox_all_day.Visible = edit_allowed;
            lbox_am.Visible = edit_allowed;
            lbox_pm.Visible = edit_allowed;
            btn_save.Visible = edit_allowed;
            lb_all_day.Visible = edit_allowed;
            lb_am.Visible = edit_allowed;
            lb_pm.Visible = edit_allowed;
            lbl_find.Visible = edit_allowed;
            wc_students.Visible = edit_allowed;

            // Client-side onclick handlers defined in the page script. Each returns its result to
            // the browser.
            lbox_am.Attributes.Add("onclick", "return AMList();");
            lbox_pm.Attributes.Add("onclick", "return PMList();");
            lbox_all_day.Attributes.Add("onclick", "return AllDayList();");

            //Load AMPM Codes
            string sql = "SELECT AmPmCode AS value, AMPMDescription AS text FROM static_attendanceampmcodes";
            // The same DataTable is bound to all three code lists, so they offer identical codes.
            DataTable source = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
            lbox_all_day.DataSource = source;
            lbox_all_day.DataValueField = "value";
            lbox_all_day.DataTextField = "text";
            lbox_all_day.DataBind();
            // Removes the item at index 5, the sixth row in the order the query returns them, from
            // each list after binding. The same removal is repeated for the AM and PM lists.
            lbox_all_day.Items.Remove(lbox_all_day.Items[5]);

            lbox_am.DataSource = source;
            lbox_am.DataValueField = "value";
            lbox_am.DataTextField = "text";
            lbox_am.DataBind();
            lbox_am.Items.Remove(lbox_am.Items[5]);

            lbox_pm.DataSource = source;
            lbox_pm.DataValueField = "value";
            lbox_pm.DataTextField = "text";
            lbox_pm.DataBind();
            lbox_pm.Items.Remove(lbox_pm.Items[5]);

            // LoadDays must run first because it sets pDayNumber, which LoadDayAttendance and
            // LoadStudentAttendance read.
            LoadDays();
            LoadDayAttendance();
            // If a student is already selected, their codes load and editing is enabled. Otherwise
            // the combo is cleared and the code lists and save button stay disabled until a
            // student is picked.
            if (wc_students.SelectedValue != "")
            {
                LoadStudentAttendance();
                lbox_days.Enabled = true;
                lbox_all_day.Enabled = true;
                lbox_am.Enabled = true;
                lbox_pm.Enabled = true;
                btn_save.Enabled = true;
            }
            else
            {
                wc_students.SelectedValue = "";
                wc_students.Text = "";
                lbox_days.Enabled = true;
                lbox_all_day.Enabled = false;
                lbox_am.Enabled = false;
                lbox_pm.Enabled = false;
                btn_save.Enabled = false;
            }

            wc_students.Focus();

            update_panel_top.Update();
            update_panel_student.Update();
        }
    }

    /// <summary>
    /// Fills lbox_days with the regular day list or the all-grades summer day list, depending on
    /// the mode. It selects today's date if that day is in the list, otherwise the first day, and
    /// stores the selection in pDayNumber. Summer mode disables the AM and PM lists, which leaves
    /// only the all-day code.
    /// </summary>
    protected void LoadDays()
    {

        int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        String year = HttpContext.Current.Session["currentSQLYear"].ToString();

        string grade_level = rbl_attendance.SelectedValue;

        DataTable dt = new DataTable();
        
        if (grade_level == "A")
        {//regular attendance
            dt = PrireTia.Common.LoadDaysByBuilding(building_number, year);

            lb_am.Enabled = true;
            lbox_am.Enabled = true;
            lb_pm.Enabled = true;
            lbox_pm.Enabled = true;
        }
        else
        {//summer school attendance
            dt = PrireTia.Common.LoadSummerSchoolDaysAllGradesByBuilding(building_number, year);

            lb_am.Enabled = false;
            lbox_am.Enabled = false;
            lb_pm.Enabled = false;
            lbox_pm.Enabled = false;
        }

        // Builds today's date as month/day/year without leading zeros; March 7 gives "3/7/"
        // followed by the four-digit year. This text must match the DayDateString column exactly,
        // or no day is preselected.
        string sql_date_string = (DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year);

        lbox_days.Items.Clear();
        lbox_days.DataTextField = "Day";
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataSource = dt;
        lbox_days.DataBind();

        if (lbox_days.Items.Count > 0)
        {
            DataRow[] dr = dt.Select("DayDateString = '" + sql_date_string + "'");

            if (dr.Length != 0)
            {
                string day_number = Convert.ToString(dr[0]["DayNumber"]);
                lbox_days.SelectedValue = day_number;
            }
            else
            {
                lbox_days.SelectedIndex = 0;
            }

            pDayNumber = lbox_days.SelectedValue;
        }
        else
        {
            // With no days loaded, nothing is selected, pDayNumber falls back to "1" and saving is
            // disabled.
            lbox_days.SelectedIndex = -1;
            pDayNumber = "1";
            btn_save.Enabled = false;
        }
    }

    /// <summary>
    /// A new day reloads the grid and, if a student is selected, that student's codes for the new
    /// day. The AM and PM lists are enabled only in mode "A".
    /// </summary>
    protected void lbox_days_SelectedIndexChanged(object sender, EventArgs e)
    {
        pDayNumber = lbox_days.SelectedValue;
        LoadDayAttendance();
        if (wc_students.SelectedValue != "")
        {
            LoadStudentAttendance();

            if (rbl_attendance.SelectedValue == "A")
            {
                lbox_am.Enabled = true;
                lbox_pm.Enabled = true;
            }
            else
            {
                lbox_am.Enabled = false;
                lbox_pm.Enabled = false;
            }

            lbox_all_day.Enabled = true;

            btn_save.Enabled = true;
        }
        else
        {
            wc_students.SelectedValue = "";
            wc_students.Text = "";
            lbox_days.Enabled = true;
            lbox_all_day.Enabled = false;
            lbox_am.Enabled = false;
            lbox_pm.Enabled = false;

            btn_save.Enabled = false;
        }

        wc_students.Focus();

        update_panel_top.Update();
        update_panel_student.Update();
    }

    /// <summary>
    /// Binds gv_absent to the building's students who have an attendance row for pDayNumber in
    /// which the AM or the PM code is outside 0 and 5. Students are limited by the inclusion flag
    /// that belongs to the current mode.
    /// </summary>
    protected void LoadDayAttendance()
    {
        string STUDENTS1 = SqlTableDefinitions.GetAYearTablename("Students");
        string ATTENDANCE1 = SqlTableDefinitions.GetAYearTablename("Attendance");

        string day_number = SqlNumber(pDayNumber);
        string grade_level = rbl_attendance.SelectedValue;

        string student_filter_sql = "";

        if (grade_level == "A")
        {//regular attendance
            student_filter_sql = "AND s.IncludeInAttendance = 1 ";
        }
        else
        {//summer school attendance
            student_filter_sql = "AND s.IncludeInAttendanceSummer = 1 ";
        }

        // The LEFT JOINs keep rows whose code has no description, and leave AM_code_desc or
        // PM_code_desc null. The ORDER BY strips apostrophes, so O'Brien sorts as OBrien.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                                    ", s.StuRefNum " +
                                    ", s.LastName " +
                                    ", s.FirstName " +
                                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                                    ", a.AMcode " +
                                    ", x3.AMPMDescription AS AM_code_desc " +
                                    ", a.PMcode " +
                                    ", x4.AMPMDescription AS PM_code_desc " +
                                    "FROM " + STUDENTS1 + " s " +
                                    "JOIN " + ATTENDANCE1 + " a " +
                                        "ON s.StuRefNum = a.StuRefNum " +
                                    "LEFT JOIN static_attendanceampmcodes x3 ON x3.AmPmCode = a.AMcode " +
                                    "LEFT JOIN static_attendanceampmcodes x4 ON x4.AmPmCode = a.PMcode " +
                                    "WHERE a.DayNumber = " + day_number + " " +
                                    "AND (a.AMcode NOT IN (0, 5) OR a.PMcode NOT IN (0, 5)) " +
                                    "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                    student_filter_sql +
                                    "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName" + ";");

        gv_absent.DataSource = dt;
        gv_absent.DataBind();
    }

    /// <summary>
    /// Returns combo candidates as a DataTable with StudentID, FullName, grade columns and, in
    /// summer mode, GradeGroup. The limit depends on the search text. With an empty filter, any
    /// non-empty limit becomes LIMIT 500 and an empty limit becomes LIMIT 100000. With a non-empty
    /// filter, the caller's limit is kept, so "LIMIT 150" from wc_student_ItemsRequested stays for
    /// "smi" but becomes LIMIT 500 for "".
    /// </summary>
    protected DataTable LoadStudents(string limit, string filterString)
    {
        string STUDENTS1 = SqlTableDefinitions.GetAYearTablename("Students");
        string ATTENDANCE1 = SqlTableDefinitions.GetAYearTablename("Attendance_View");

        string day_number = SqlNumber(pDayNumber);

        if (filterString.Length == 0 && limit.Length > 0)
        {
            limit = "LIMIT 500";
        }
        else if (filterString.Length == 0 && limit.Length == 0)
        {
            limit = "LIMIT 100000";
        }

        // EscapeString handles quotes for the quoted literals below. The LIKE wildcards % and _
        // typed by the user still act as wildcards.
        filterString = MySql.Data.MySqlClient.MySqlHelper.EscapeString(filterString ?? string.Empty);

        // filter matches the text anywhere in the name or the StudentID. filter2 compares against
        // the whole value, and because the name has "*" appended, filter2 matches a name only when
        // the text ends in that "*" or uses a wildcard. A StudentID equal to the text always
        // matches filter2.
        string filter = " AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR StudentID LIKE '%" + filterString + "%') ";

        string filter2 = " AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + filterString + "' OR StudentID LIKE '" + filterString + "') ";

        string grade_level = rbl_attendance.SelectedValue;

        DataTable dt = new DataTable();
        // Regular mode needs an Attendance_View row for the day with neither code equal to 5.
        // UNION merges exact matches with substring matches and drops duplicates. The ORDER BY and
        // LIMIT sit inside the parenthesised second SELECT, so they bound only the substring
        // matches.
        if (grade_level == "A")
        {
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(StudentID AS CHAR) AS StudentID " +
                ", s.StuRefNum " +
                ", s.LastName " +
                ", s.FirstName " +
                ", s.MiddleName " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                ", s.Grade " +
                ", CAST((CASE WHEN Grade=98 THEN 'Adult' ELSE Grade END) AS CHAR) AS DisplayGrade " +
                "FROM " + STUDENTS1 + " s " +
                "JOIN " + ATTENDANCE1 + " a " +
                    "ON s.StuRefNum = a.StuRefNum " +
                "WHERE a.DayNumber = " + day_number + " " +
                    "AND s.LastName <> '' AND s.FirstName <> '' " +
                    "AND a.AMcode NOT IN (5) AND a.PMcode NOT IN (5) " +
                    "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                    "AND s.IncludeInAttendance = 1 " +
                    filter2 +
                "UNION " +
                "(SELECT DISTINCT CAST(StudentID AS CHAR) AS StudentID " +
                    ", s.StuRefNum " +
                    ", s.LastName " +
                    ", s.FirstName " +
                    ", s.MiddleName " +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                    ", s.Grade " +
                    ", CAST((CASE WHEN Grade=98 THEN 'Adult' ELSE Grade END) AS CHAR) AS DisplayGrade " +
                    "FROM " + STUDENTS1 + " s " +
                    "JOIN " + ATTENDANCE1 + " a " +
                        "ON s.StuRefNum = a.StuRefNum " +
                    "WHERE a.DayNumber = " + day_number + " " +
                        "AND s.LastName <> '' AND s.FirstName <> '' " +
                        "AND a.AMcode NOT IN (5) AND a.PMcode NOT IN (5) " +
                        "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                        "AND s.IncludeInAttendance = 1 " +
                        filter +
                    "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ");" /* make sure to add an
                        order by clause when using a Union */ );
        }
        else
        {
            // In summer mode the attendance LEFT JOIN is not restricted by day, and DISTINCT
            // collapses the repeated rows. The inner join to the kindergarten groups drops
            // students whose KindergartenGroup has no match. Here ORDER BY and LIMIT apply to the
            // whole UNION.
            string ATTENDANCE_YEAR_TABLE = SqlTableDefinitions.GetAYearTablename("Attendance");
            string SPECIAL_TABLE = "SysInfo_SpecialAtt";
            string KINDERGARTEN_TABLE= "static_kindergartengroups";

            string year = HttpContext.Current.Session["currentSQLYear"].ToString();
            int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(StudentID AS CHAR) AS StudentID " +
                    "" +        ", s.StuRefNum , s.LastName , s.FirstName , s.MiddleName" +
                "" +        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                "" +        ", s.Grade " +
                "" +        ", (CASE " +
                        "WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue "  + /* always use xk.KindergartenGroupGradeValue 
                            because the student record can have any grade listed for example grade 3 would appear in gradegroup 
                            3 as well as 13, the the col below DisplayGrade handles the proper display of text. */
                        "WHEN s.Grade IN (1,2,3,4,5,6,7,8,9) THEN CONCAT('0', s.Grade) "  + /* used for sorting purposes */ 
                        "ELSE s.Grade " +
                        "END) AS GradeGroup " +
                "" +        ", (CASE " +
                        "WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription " + /* Actual display that will appear */
                        "ELSE s.Grade " +
                        "END) AS DisplayGrade " +
                    "" +        "FROM " + STUDENTS1 + " s " + 
                    "" +        "JOIN " + KINDERGARTEN_TABLE + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " + 
                    "" +        "LEFT JOIN " + ATTENDANCE_YEAR_TABLE + " a ON s.StuRefNum = a.StuRefNum AND a.AMcode NOT IN (5) AND a.PMcode NOT IN (5) " +
                    "" +        "WHERE s.Grade <> 98 " + 
                    "" +            "AND s.IncludeInAttendanceSummer = 1 " + 
                    "" +            "AND s.LastName <> '' " + 
                    "" +            "AND s.FirstName <> '' " + 
                    "" +            "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " "  + filter2 +
                    "" +        "UNION " + 
                    "" +        "SELECT DISTINCT CAST(StudentID AS CHAR) AS StudentID " + 
                    "" +            ", s.StuRefNum" + 
                    "" +            ", s.LastName" + 
                    "" +            ", s.FirstName" + 
                    "" +            ", s.MiddleName" + 
                    "" +            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " + 
                    "" +            ", s.Grade " + 
                    "" +            ", (CASE " +
                            "WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue "  + /* always use
                                xk.KindergartenGroupGradeValue because the student record can have any grade listed for
                                example grade 3 would appear in gradegroup 3 as well as 13, the the col below
                                DisplayGrade handles the proper display of text. */
                            "WHEN s.Grade IN (1,2,3,4,5,6,7,8,9) THEN CONCAT('0', s.Grade) "  + /* used for sorting purposes */
                            "ELSE s.Grade " +
                            "END) AS GradeGroup " +
                    "" +           ", (CASE " +
                            "WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription "  + /* Actual display that will appear */
                            "ELSE s.Grade " +
                            "END) AS DisplayGrade " +
                    "" +        "FROM " + STUDENTS1 + " s " + 
                    "" +        "JOIN " + KINDERGARTEN_TABLE + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " + 
                    "" +        "LEFT JOIN " + ATTENDANCE_YEAR_TABLE + " a ON s.StuRefNum = a.StuRefNum AND a.AMcode NOT IN (5) AND a.PMcode NOT IN (5) " + 
                    "" +        "WHERE s.Grade <> 98 " + 
                    "" +            "AND s.IncludeInAttendanceSummer = 1 " +
                    "" +           "AND s.LastName <> '' " + 
                    "" +           "AND s.FirstName <> '' " + 
                    "" +           "AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + filter +  
                    "" +        "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + limit + ";");

            // Lists the grade groups that have a special-attendance entry for this year, building
            // and day, excluding AttCode 3. GradeGroup pads grades 1 to 9 to two characters, so
            // grade 3 becomes "03" and grade 12 stays "12". Kindergarten students, grade 0, take
            // their group's grade value instead.
            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, AttCode, GradeGroup FROM " + SPECIAL_TABLE + " WHERE YearXXYY = " + year + " AND DbBuildingNumber = " + building_number + " AND DayNumber = " + day_number + " AND AttCode <> 3;");

            // Deletes each student row whose GradeGroup has no entry in dt2. A student in group
            // "03" survives only if dt2 has a row with GradeGroup '03'.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string grade_group = dt.Rows[i]["GradeGroup"].ToString();

                DataRow[] dr = dt2.Select("GradeGroup = '" + grade_group + "'");

                if (dr.Length == 0)
                {
                    dt.Rows[i].Delete();
                }
            }
            // Commits the deletions, so the returned table holds only students whose grade group
            // has a special day entry.
            dt.AcceptChanges();
        }

        return dt;
    }

    /// <summary>
    /// Runs when the combo asks for items. It cleans the typed text with StringCleaner, passes
    /// "LIMIT 150" to LoadStudents, and binds FullName as the text and StudentID as the value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {

        string limit = "LIMIT " + (short)(150);

        DataTable dt = new DataTable();

        dt = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// A non-empty selection stores pStudentID, loads that student's codes and enables the code
    /// lists, with AM and PM only in mode "A". An empty selection resets each code list to its
    /// first item and disables everything, including save.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (wc_students.SelectedValue != "")
        {
            pStudentID = wc_students.SelectedValue;
            LoadStudentAttendance();

            if (rbl_attendance.SelectedValue == "A")
            {
                lbox_am.Enabled = true;
                lbox_pm.Enabled = true;
            }
            else
            {
                lbox_am.Enabled = false;
                lbox_pm.Enabled = false;
            }

            lbox_all_day.Enabled = true;

            btn_save.Enabled = true;
        }
        else
        {
            lbox_all_day.Enabled = false;
            lbox_all_day.SelectedIndex = 0;
            lbox_am.Enabled = false;
            lbox_am.SelectedIndex = 0;
            lbox_pm.Enabled = false;
            lbox_pm.SelectedIndex = 0;

            btn_save.Enabled = false;
        }

        update_panel_student.Update();
        update_panel_top.Update();
    }

    /// <summary>
    /// Loads the selected student's codes for pDayNumber. It stores StuRefNum and the original AM
    /// and PM codes in hidden fields, which btn_save_Click compares with the database to detect a
    /// change made meanwhile. Summer mode reuses the grade-group filter from LoadStudents. Its LEFT
    /// JOIN returns null codes when the day has no row, so the hidden fields get empty strings.
    /// </summary>
    protected void LoadStudentAttendance()
    {
        string STUDENTS1 = SqlTableDefinitions.GetAYearTablename("Students");

        string day_number = SqlNumber(pDayNumber);
        string student_id = SqlNumber(pStudentID);
        string grade_level = rbl_attendance.SelectedValue;

        DataTable dt = new DataTable();

        if (grade_level == "A")
        {
            string ATTENDANCE1 = SqlTableDefinitions.GetAYearTablename("Attendance_View");

            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID" +
                                        ", s.StuRefNum " +
                                        ", a.AMcode " +
                                        ", a.PMcode " +
                                        "FROM " + STUDENTS1 + " s " +
                                        "JOIN " + ATTENDANCE1 + " a " +
                                            "ON s.StuRefNum = a.StuRefNum " +
                                        "WHERE a.DayNumber = " + day_number + " " +
                                            "AND s.StudentID = " + student_id + ";");
        }
        else
        {
            string ATTENDANCE_YEAR_TABLE = SqlTableDefinitions.GetAYearTablename("Attendance");
            string SPECIAL_TABLE = "SysInfo_SpecialAtt";
            string KINDERGARTEN_TABLE = "static_kindergartengroups";

            string year = HttpContext.Current.Session["currentSQLYear"].ToString();
            int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                    "" +   ", s.StuRefNum" +
                    "" +   ", a.AMcode" +
                    "" +   ", a.PMcode" +
                    "" +   ", (CASE " +
                    "" +       "WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue " +
                    "" +       "WHEN s.Grade IN (1,2,3,4,5,6,7,8,9) THEN CONCAT('0', s.Grade) " +
                    "" +       "ELSE s.Grade END) AS GradeGroup " +
                    "" +   "FROM " + STUDENTS1 + " s " +
                    "" +   "JOIN " + KINDERGARTEN_TABLE + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                    "" +   "LEFT JOIN " + ATTENDANCE_YEAR_TABLE + " a ON s.sturefnum = a.StuRefNum AND a.DayNumber = " + day_number + " " +
                    "" +   "WHERE s.StudentID = " + student_id + ";");

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, AttCode, GradeGroup FROM " + SPECIAL_TABLE + " WHERE YearXXYY = " + year + " AND DbBuildingNumber = " + building_number + " AND DayNumber = " + day_number + " AND AttCode <> 3;");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string grade_group = dt.Rows[i]["GradeGroup"].ToString();

                DataRow[] dr = dt2.Select("GradeGroup = '" + grade_group + "'");

                if (dr.Length == 0)
                {
                    dt.Rows[i].Delete();
                }
            }
            dt.AcceptChanges();
        }

        hdn_StuRefNum.Value = dt.Rows[0]["StuRefNum"].ToString();
        hdn_am_code_original.Value = dt.Rows[0]["AMcode"].ToString();
        hdn_pm_code_original.Value = dt.Rows[0]["PMcode"].ToString();

        if (dt.Rows.Count > 0)
        {
            string am_code = dt.Rows[0]["AMcode"].ToString();
            string pm_code = dt.Rows[0]["PMcode"].ToString();
            string ad_code = "";

            // Equal AM and PM codes are shown as one all-day code. AM "2" with PM "2" selects "2"
            // in the all-day list and clears AM and PM. AM "2" with PM "0" selects each code
            // separately and clears the all-day list. Two empty codes also clear the all-day list.
            if (am_code == pm_code)
            {
                ad_code = am_code;
                am_code = "";
                pm_code = "";
                lbox_am.SelectedIndex = -1;
                lbox_pm.SelectedIndex = -1;
            }

            if (ad_code != "")
            {
                lbox_all_day.SelectedValue = ad_code;
            }
            else
            {
                lbox_all_day.SelectedIndex = -1;
            }

            if (am_code != "")
            {
                lbox_am.SelectedValue = am_code;
            }

            if (pm_code != "")
            {
                lbox_pm.SelectedValue = pm_code;
            }
        }
    }

    /// <summary>
    /// Saves the chosen codes for pDayNumber and the student in hdn_StuRefNum. It first rereads the
    /// stored codes and writes only if they still equal the originals captured by
    /// LoadStudentAttendance. Otherwise it shows an alert and reloads the student.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        string ATTENDANCE1 = SqlTableDefinitions.GetAYearTablename("Attendance");
        string ATTENDANCE1_VIEW = SqlTableDefinitions.GetAYearTablename("Attendance_View");

        // Takes the user name from the session user object and escapes it for the quoted literal
        // in the UPDATE or INSERT.
        string user_id = MySql.Data.MySqlClient.MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName ?? string.Empty); 
        string day_number = SqlNumber(pDayNumber);
        string ad_code = lbox_all_day.SelectedValue;
        string am_code = lbox_am.SelectedValue;
        string pm_code = lbox_pm.SelectedValue;
        string am_code_original = hdn_am_code_original.Value;
        string pm_code_original = hdn_pm_code_original.Value;
        string StuRefNum = SqlNumber(hdn_StuRefNum.Value);

        // An all-day choice overrides both halves, so all-day "3" saves AM "3" and PM "3". With no
        // selection, SqlNumber turns the empty value into NULL.
        if (ad_code != "")
        {
            am_code = ad_code;
            pm_code = ad_code;
        }

        am_code = SqlNumber(am_code);
        pm_code = SqlNumber(pm_code);

        string grade_level = rbl_attendance.SelectedValue;

        DataTable dt = new DataTable();

        if (grade_level == "A")
        {
            // Regular mode reads the current codes from Attendance_View. Summer mode rebuilds the
            // student row with the grade-group filter from LoadStudents.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AMcode, PMcode FROM " + ATTENDANCE1_VIEW + " WHERE StuRefNum = " + StuRefNum + " AND DayNumber = " + day_number + ";");
        }
        else
        {
            string SPECIAL_TABLE = "SysInfo_SpecialAtt";
            string KINDERGARTEN_TABLE = "static_kindergartengroups";
            string STUDENTS1 = SqlTableDefinitions.GetAYearTablename("Students");

            string year = HttpContext.Current.Session["currentSQLYear"].ToString();
            int building_number = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                     "" +      ", s.StuRefNum" +
                     "" +      ", a.AMcode " +
                     "" +      ", a.PMcode " +
                     "" +      ", (CASE " +
                     "" +            "WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue " +
                     "" +            "WHEN s.Grade IN (1,2,3,4,5,6,7,8,9) THEN CONCAT('0', s.Grade) " +
                     "" +            "ELSE s.Grade END) AS GradeGroup " +
                     "" +      "FROM " + STUDENTS1 + " s " +
                     "" +      "JOIN " + KINDERGARTEN_TABLE + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                     "" +      "LEFT JOIN " + ATTENDANCE1 + " a ON s.sturefnum = a.StuRefNum AND a.DayNumber = " + day_number + " " +
                     "" +      "WHERE s.StuRefNum = " + StuRefNum + ";");

            DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber, AttCode, GradeGroup FROM " + SPECIAL_TABLE + " WHERE YearXXYY = " + year + " AND DbBuildingNumber = " + building_number + " AND DayNumber = " + day_number + " AND AttCode <> 3;");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string grade_group = dt.Rows[i]["GradeGroup"].ToString();

                DataRow[] dr = dt2.Select("GradeGroup = '" + grade_group + "'");

                if (dr.Length == 0)
                {
                    dt.Rows[i].Delete();
                }
            }
            dt.AcceptChanges();
        }

        string am_code_current = dt.Rows[0]["AMcode"].ToString();
        string pm_code_current = dt.Rows[0]["PMcode"].ToString();

        // The check compares strings, so a null code read back as "" matches an empty original. If
        // a row exists for the student and day, it is updated. Otherwise a new row is inserted
        // with AddCode and DropCode set to NULL.
        if ((am_code_original == am_code_current) && (pm_code_original == pm_code_current))
        {
            if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + ATTENDANCE1 + " WHERE StuRefNum = " + StuRefNum + " AND DayNumber = " + day_number + ";").Rows.Count > 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + ATTENDANCE1 + " SET AMcode = " + am_code + " , PMcode = " + pm_code + " , UpdateUsername = '" + user_id + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNumber = " + day_number + ";");
            }
            else
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + ATTENDANCE1 + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( " + StuRefNum + ", " + day_number + ", " + am_code + ", " + pm_code + ", NULL, NULL, '" + user_id + "',NOW());");
            }

            // The reload refreshes the grid and resets the hidden originals to the saved values,
            // so the next save compares against them.
            LoadDayAttendance();
            LoadStudentAttendance();
        }
        else
        {
            // If another change got there first, an alert is shown and the hidden fields reload
            // with the newer stored codes. The method returns early and skips the explicit panel
            // updates below.
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            LoadStudentAttendance();
            return;
        }

        update_panel_top.Update();
        update_panel_student.Update();
    }

    /// <summary>
    /// Switching mode reloads the days and the grid for that mode and clears the student. The code
    /// lists and save stay disabled until a student is chosen again.
    /// </summary>
    protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadDays();

        LoadDayAttendance();
        wc_students.SelectedValue = "";
        wc_students.Text = "";
        lbox_days.Enabled = true;
        lbox_all_day.Enabled = false;
        lbox_am.Enabled = false;
        lbox_pm.Enabled = false;

        btn_save.Enabled = false;

        wc_students.Focus();

        update_panel_top.Update();
        update_panel_student.Update();
    }
}
