/*
 * Serves a page for viewing and editing one student's daily attendance and last-location value, in
 * either regular-year mode (radio value "A") or summer mode. Page_Load and GetStudentData pick a
 * student from the session or fall back to the first building student. LoadStudentData then fills
 * the header and the last-location grid, while LoadAttendanceData builds a state-specific query,
 * drops days the building does not list, may run CheckMembershipTransitionsInAttendance, and binds
 * gv_days. The current student is carried between postbacks in ViewState (pStuRefNum) and in
 * Session["studentID"]. Every edit, clear or navigation writes through TelmeLio.DataAccess and
 * then reloads the grids, and each grid's edit handler first closes the other grid's edit mode.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PrireTia;
using Telerik.Web.UI;


public partial class edit_attendance : System.Web.UI.Page
{
    #region "private fields"

    /// <summary>
    /// Passed as doMembershipCheck to LoadAttendanceData. YES asks for the add/drop transition
    /// scan, which still runs only in regular mode, and NO skips it. NO is also passed as the
    /// second argument of LoadAttendanceAddCodesByState and LoadAttendanceDropCodesByState inside
    /// the scan.
    /// </summary>
    private const bool MEMBERSHIP_CHECK_NO = false;
    private const bool MEMBERSHIP_CHECK_YES = true;
    /// <summary>
    /// Sentinel meaning "no code chosen". It goes into the code slots of the membership scan and
    /// into new_add_code/new_drop_code on update. It is shown as "(not set)" in messages and
    /// written to SQL as NULL.
    /// </summary>
    private const short NULL_VALUE = 999;
    /// <summary>
    /// Column indexes into the two-column slot arrays of CheckMembershipTransitionsInAttendance:
    /// column 0 holds the day number and column 1 holds the code (or NULL_VALUE).
    /// </summary>
    private const short SLOTLOCATION_DayNumber = 0;
    private const short SLOTLOCATION_TheCode = 1;
    /// <summary>
    /// Caps how many bad days are stored and listed by name. Past this count only a "more than ..."
    /// message is shown, so the word in the string below has to match this number.
    /// </summary>
    private const short MAX_numofBadValueDays = 3;
    private const string MAX_numofBadValueDays_string = "three";
    /// <summary>
    /// Lookup table for AM/PM codes. LoadAttendanceData joins it twice for the AM and PM
    /// descriptions, and gv_days_RowEditing reads it to fill both AM and PM dropdowns.
    /// </summary>
    private string static_am_pm_code_table = "static_attendanceampmcodes";

    #endregion
    #region "public properties"

    /// <summary>
    /// Kept in ViewState so it survives postbacks. It reads as false until Page_Load sets it from
    /// the user's privilege.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null) { return false; }
            else { return (bool)ViewState["edit_allowed"]; }
        }
        set { ViewState["edit_allowed"] = value; }
    }
    /// <summary>
    /// Reference number of the student shown; it is empty when never set. It is concatenated
    /// unquoted into every student filter in the SQL built below, so it must hold the numeric
    /// StuRefNum read from the Students table.
    /// </summary>
    public string pStuRefNum
    {
        get { string retVal = (string)ViewState["StuRefNum"]; if (retVal != null) { return retVal; } else { return string.Empty; } }
        set { ViewState["StuRefNum"] = value; }
    }

    #endregion
    #region "EventHandler: Page_Load"

    /// <summary>
    /// Runs its setup only on the first request; postbacks rely on ViewState and the event handlers
    /// below.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!(Page.IsPostBack))
        {
            // When not logged into a district, the not-in-district panel is shown and setup
            // continues. When logged into a district, the in-district panel is shown and the
            // method returns at once, so privilege, summer-building and student loading are
            // skipped in that case.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // The privilege result decides whether gv_days shows an Edit button at all, and a
            // read-only label appears when editing is denied.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(1);
            if (!edit_allowed) { lbl_Read_Only.Visible = true; }
            gv_days.AutoGenerateEditButton = edit_allowed;

            //Determine whether this is a summer school building. If so, then need to show other option for attendance type.
            string buildingNumStr = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            // The session must hold currentSQLYear, since ToString on a missing entry throws
            // before the summer-building check can run.
            string currentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            // Only summer-school buildings get the placeholder that offers the summer attendance
            // mode; other buildings stay in the regular mode.
            bool isSummerSchoolBuilding = RalraTo.Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(conn, buildingNumStr, currentSQLYear);

            if (isSummerSchoolBuilding) { ph_attendance_summer.Visible = true; }
            else {
                ph_attendance_summer.Visible = false;
            }
            
            //it is coming from a link in the attendance report so that the user will be taken to this page with the correct student
            if (Request.QueryString["StudentID"] != "" && Request.QueryString["StudentID"] != null)
            {
                string studentIDpassedin = Request.QueryString.GetValues("StudentID").GetValue(0).ToString();
                long outvalue = 0;
                if (long.TryParse(studentIDpassedin, out outvalue))
                {
                    Session["studentID"] = studentIDpassedin;
                }
            }
            
            // Picks and loads the student and fills both grids; see GetStudentData for the
            // fallback order.
            GetStudentData();
        }
    }

    #endregion
    #region "EventHandler: LastLocationGrid"

    /// <summary>
    /// Puts one last-location row into edit mode. If gv_days is mid-edit it is closed and reloaded
    /// first, without the membership scan, so only one grid edits at a time.
    /// </summary>
    protected void gv_last_location_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        if (gv_days.EditIndex > -1)
        {
            gv_days.EditIndex = -1;
            LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_NO);
        }
        gv_last_location.EditIndex = e.NewEditIndex;
        // Rebinding is needed so the edit template, and its text box, exists for the row index
        // just set.
        LoadStudentData(pStuRefNum);

        // Enable client-side editing for the LastLocation.
        TextBox txt_LastLocationVverideFlag = (TextBox)gv_last_location.Rows[gv_last_location.EditIndex].FindControl("txt_value_last_location");
        // The client-side onblur handler checks the value on the browser side with
        // IsIntegerTextBox, given the text box's rendered client ID.
        txt_LastLocationVverideFlag.Focus();
        string overrideFlagID = txt_LastLocationVverideFlag.ClientID.ToString();
        txt_LastLocationVverideFlag.Attributes.Add("onblur", "return IsIntegerTextBox('" + overrideFlagID + "');");
    }
    /// <summary>
    /// Leaves edit mode and rebinds from the database, discarding whatever was typed.
    /// </summary>
    protected void gv_last_location_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        gv_last_location.EditIndex = -1;
        LoadStudentData(pStuRefNum);
    }
    /// <summary>
    /// Saves a new LastLocation for the current student, then leaves edit mode and refreshes the
    /// panel whether or not anything was written.
    /// </summary>
    protected void gv_last_location_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        string tableName_last_location = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
        string pStuRefNumClean = pStuRefNum;
        // The user name is cleaned before it is quoted into the UPDATE text below.
        string userNameClean =GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        TextBox txt_value_last_location = (TextBox)gv_last_location.Rows[e.RowIndex].FindControl("txt_value_last_location");

        // Original value stored by LoadStudentData when the grid was last bound, used to skip
        // writes that change nothing.
        string oldLastLocation = hdn_LastLocation_original.Value;
        string newLastLocation = txt_value_last_location.Text;
        long newLastLocationValue;
        // Writes only when the text differs and parses as a long. For example, original "12" and
        // new "12" writes nothing, "abc" writes nothing, and "15" writes 15 with the user name and
        // NOW() as the update stamp.
        if (oldLastLocation != newLastLocation && long.TryParse(newLastLocation, out newLastLocationValue))
        {
            string cmd = "UPDATE "  + tableName_last_location + " SET LastLocation = "  + newLastLocationValue.ToString()  + " , UpdateUsername = '"  + userNameClean  + "' , UpdateDate = NOW() WHERE StuRefNum = "  + pStuRefNumClean  + ";";

            TelmeLio.DataAccess.RunNonQueryTransaction(cmd);

            // Buildings with lic_StateRpting equal to 1 also call Marss_Setup for this student
            // after the change; the same call follows attendance updates and clears below.
            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
            {
                NorleTro.Student.Marss_Setup(11, pStuRefNumClean, true, userNameClean);
            }
        }

        gv_last_location.EditIndex = -1;
        LoadStudentData(pStuRefNum);
        update_panel_last_location.Update();
    }

    #endregion
    #region "EventHandler: Student Name Listing"

    /// <summary>
    /// Returns the student list used by the combo box and by previous/next navigation. limit and
    /// expression are passed through to the loader unchanged, so an empty string means no limit and
    /// no filter.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt_students = new DataTable();

        if (grade == "All")
        {
            bool includeAdults = true;
            // With grade "All", district users get the district-wide list and others get the
            // building list; both include adults.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt_students = NorleTro.Student.LoadStudentNamesDistrict(includeAdults, limit, expression, true, true);
            }
            else
            {
                dt_students = NorleTro.Student.LoadStudentNamesBuilding(includeAdults, limit, expression, true, true);
            }
            // When the "All" list comes back empty, it falls back to the grade "98" list without
            // limit or filter.
            if (dt_students.Rows.Count == 0) { dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false); }
        }
        else
        {
            // The grade value "Adults" is mapped to "98" before loading by grade.
            if (grade == "Adults") { grade = "98"; }
            dt_students = NorleTro.Student.LoadStudentNamesByGrade(grade, limit, expression, false);
        }

        return dt_students;
    }
    /// <summary>
    /// Load-on-demand handler for the student combo. The typed text is cleaned, used as the name
    /// filter, and at most 150 matches are bound, with FullName as text and StudentID as value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        short displayLimit = 150;
        string limit = "LIMIT " + displayLimit.ToString();
        string wc_expression = GalmeNia.Common_thread_safe.StringCleaner(e.Text);
        DataTable dt_students = LoadStudents(limit, wc_expression, "All");

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt_students;
        wc_students.DataBind();
    }
    /// <summary>
    /// Switches to the student picked in the combo box. Only a non-empty, numeric StudentID is
    /// acted on; the combo regains focus either way.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(Object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string stuid = wc_students.SelectedValue;
        long stuidValue;
        if (stuid != "" && long.TryParse(stuid, out stuidValue))
        {
            string stutablename = SqlTableDefinitions.GetAYearTablename("Students");

            Session["studentID"] = stuid;
            // Maps the StudentID to its StuRefNum, which is the key the other queries use.
            string cmd_text = "SELECT StuRefNum FROM "  + stutablename  + " WHERE StudentID = "  + stuidValue.ToString()  + ";";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd_text);
            // Expects exactly the selected StudentID to exist in the Students table; Rows[0]
            // throws if the query returns nothing.
            string StuRefNum = dt.Rows[0]["StuRefNum"].ToString();

            pStuRefNum = StuRefNum;

            LoadStudentData(pStuRefNum);

            // Any open day edit is dropped before the new student's days are bound, and the
            // membership scan runs for the new student.
            gv_days.EditIndex = -1;
            LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_YES);
        }
        wc_students.Focus();
    }
    /// <summary>
    /// Moves to the previous student in the unfiltered "All" list, wrapping around. It scans for
    /// the current StuRefNum, and if none matches pos stays 0. For example, with five students and
    /// the current one at index 0, index 4 is chosen; at index 3, index 2 is chosen.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable dt_students = LoadStudents("", "", "All");
        int last_index = dt_students.Rows.Count - 1;
        int pos = 0;
        string StuRefNumAtPos;
        for (int i=0;i<dt_students.Rows.Count;i++)
        {
            StuRefNumAtPos = dt_students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == StuRefNumAtPos)
            {
                pos = i;
                break;
            }
        }
        string nextStuRefNum = "";
        string nextStudentID = "";

        if (pos == 0)
        {
            nextStuRefNum = dt_students.Rows[last_index]["StuRefNum"].ToString();
            nextStudentID = dt_students.Rows[last_index]["StudentID"].ToString();
        }
        else
        {
            nextStuRefNum = dt_students.Rows[pos - 1]["StuRefNum"].ToString();
            nextStudentID = dt_students.Rows[pos - 1]["StudentID"].ToString();
        }

        // Both the combo selection and the session are set so a later GetStudentData reselects
        // this student.
        wc_students.SelectedValue = nextStudentID;
        Session["studentID"] = nextStudentID;

        pStuRefNum = nextStuRefNum;
        LoadStudentData(pStuRefNum);

        gv_days.EditIndex = -1;
        LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_YES);

        wc_students.Focus();
    }
    /// <summary>
    /// Moves to the next student, wrapping from the last row to row 0. A current student not found
    /// in the list leaves pos at 0, so index 1 is chosen. With five students and the current one at
    /// index 4, index 0 is chosen.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable dt_students = LoadStudents("", "", "All");
        int last_index = dt_students.Rows.Count - 1;
        int pos = 0;
        string StuRefNumAtPos;
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            StuRefNumAtPos = dt_students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == StuRefNumAtPos)
            {
                pos = i;
                break;
            }
        }
        string nextStuRefNum = "";
        string nextStudentID = "";

        if (pos == last_index)
        {
            nextStuRefNum = dt_students.Rows[0]["StuRefNum"].ToString();
            nextStudentID = dt_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            nextStuRefNum = dt_students.Rows[pos + 1]["StuRefNum"].ToString();
            nextStudentID = dt_students.Rows[pos + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = nextStudentID;
        Session["studentID"] = nextStudentID;

        pStuRefNum = nextStuRefNum;
        LoadStudentData(pStuRefNum);

        gv_days.EditIndex = -1;
        LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_YES);

        wc_students.Focus();
    }
    /// <summary>
    /// Clears the combo selection and returns the StudentID of the first building student (adults
    /// included), or an empty string when the building has none. GetStudentData uses the result as
    /// its fallback student.
    /// </summary>
    protected string LoadStudentNames()
    {
        DataTable dt_students = NorleTro.Student.LoadStudentNamesBuilding(true, true, true);
        wc_students.SelectedValue = "";
        update_panel_student_list.Update();

        if (dt_students.Rows.Count > 0)
        {
            return dt_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }
    #endregion
    #region "private and others methodss"

    /// <summary>
    /// Fills the student header and the last-location grid for one StuRefNum, and sets the
    /// not-in-attendance labels for the current mode.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string stdnttablename = SqlTableDefinitions.GetAYearTablename("Students");

        string attLastLocationtablename = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // Creates the last-location record if it is missing. The query below uses an inner JOIN
        // with that table, so without the record no row comes back and Rows[0] throws.
        RalraTo.Attendance.EnsureRecordExists_AttendanceLastLocation(StuRefNum, userName);

        string stu_cmd_text =  "SELECT s.StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , s.IncludeInAttendance , l.LastLocation , s.IncludeInAttendanceSummer FROM "  + stdnttablename  + " s JOIN "  + attLastLocationtablename  + " l ON s.StuRefNum = l.StuRefNum WHERE s.StuRefNum = "  + StuRefNum  + ";";

        // "A" is the regular mode; any other value is treated as summer mode, both here and in
        // LoadAttendanceData.
        string attendancetype = rbl_attendance.SelectedValue;

        DataTable dt_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable(stu_cmd_text);

        lbl_text_student_name.Text = dt_student.Rows[0]["FullNameLF"].ToString();
        lbl_text_grade.Text = dt_student.Rows[0]["Grade"].ToString();
        lbl_text_student_id.Text = dt_student.Rows[0]["StudentID"].ToString();

        // Both labels are hidden first so only the one that matches the current mode can become
        // visible below.
        lbl_not_in_attendance.Visible = false;
        lbl_not_in_attendance_summer.Visible = false;

        // Regular mode tests IncludeInAttendance and summer mode tests IncludeInAttendanceSummer.
        // The matching label is shown only when the student is excluded.
        if (attendancetype == "A")
        {
            if (Convert.ToBoolean(dt_student.Rows[0]["IncludeInAttendance"]))
            {
                lbl_not_in_attendance.Visible = false;
            }
            else
            {
                lbl_not_in_attendance.Visible = true;
            }
        }
        else {
            if (Convert.ToBoolean(dt_student.Rows[0]["IncludeInAttendanceSummer"])) {
                lbl_not_in_attendance_summer.Visible = false;
            }
            else {
                lbl_not_in_attendance_summer.Visible = true;
            }
        }

        // Saved so gv_last_location_RowUpdating can tell whether the user really changed the
        // value.
        hdn_LastLocation_original.Value = dt_student.Rows[0]["LastLocation"].ToString();
        gv_last_location.DataSource = dt_student;
        gv_last_location.DataBind();

        update_panel_student_info.Update();
        update_panel_last_location.Update();
        // The combo selection is cleared after each load. The student shown is tracked by
        // pStuRefNum, not by the combo.
        wc_students.SelectedValue = "";
    }

    /// <summary>
    /// Builds and runs the attendance query for one student, filters it to the building's days, may
    /// run the membership scan, and binds gv_days. gv_days rebinds from here after every change.
    /// </summary>
    protected void LoadAttendanceData(string StuRefNum, bool doMembershipCheck)
    {
        string day_names_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        string attendance_view = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        
        // Building number 0 selects the admin info table whose first and last school day numbers
        // split regular days from summer days.
        string tb_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);

        short currentSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a four-digit year label from the fall year. For example, 2023 gives 23 and 24, so
        // "2324"; 2099 gives "9900" because 2100 % 100 is 0.
        string currentYearString = String.Format("{0:00}{1:00}", (currentSchoolYear % 100), ((currentSchoolYear + 1) % 100));

        string attendancetable = SqlTableDefinitions.GetAYearTablename("Attendance");

        // The state is taken from the building at index 0. It chooses the add/drop code tables and
        // the join and description form used below.
        string stateFullname_original = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string add_codes_table = RalraTo.Attendance_thread_safe.GetAttendanceAddCodesTableNameByState(stateFullname_original);
        string drop_codes_table = RalraTo.Attendance_thread_safe.GetAttendanceDropCodesTableNameByState(stateFullname_original);

        string yearfactor = "";
        string attendancetype = rbl_attendance.SelectedValue;

        // IFNULL turns a missing AM or PM code into 0. Summer days with no attendance row
        // therefore show 0, and the "0" defaults in gv_days_RowUpdating match them.
        string cmd_text1 = "SELECT a.StuRefNum , d.DayNumber , d.DayDate , IFNULL(a.AMcode, 0) AS AMcode , IFNULL(a.PMcode, 0) AS PMcode , a.AddCode , a.DropCode  ";
        // Description columns differ by state. IA and the default fall back to the raw code when
        // the description is empty, and MN shows "Code-Title", or the code alone when the title is
        // empty.
        if (stateFullname_original == "IA")
        {
            cmd_text1 = cmd_text1 
                + ",(CASE WHEN x1.EnrollmentEntryCodeDescription='' THEN CAST(a.AddCode AS CHAR) ELSE CAST(x1.EnrollmentEntryCodeDescription AS CHAR) END) AS AddCodeDesc "
                + ",(CASE WHEN x2.EnrollmentExitCodeDescription='' THEN CAST(a.DropCode AS CHAR) ELSE CAST(x2.EnrollmentExitCodeDescription AS CHAR) END) AS DropCodeDesc ";
        }
        else if (stateFullname_original == "MN")
        {
            cmd_text1 = cmd_text1 + ",(CASE WHEN x1.Title='' THEN CAST(x1.Code AS CHAR) ELSE CONCAT(x1.Code, '-',x1.Title) END) AS AddCodeDesc "
                + ",(CASE WHEN x2.Title='' THEN CAST(x2.Code AS CHAR) ELSE CONCAT(x2.Code, '-',x2.Title) END) AS DropCodeDesc ";
        }
        else
        {
            cmd_text1 = cmd_text1 + ",(CASE WHEN x1.AddCodeDesc='' THEN CAST(a.AddCode AS CHAR) ELSE CAST(x1.AddCodeDesc AS CHAR) END) AS AddCodeDesc "
                + ",(CASE WHEN x2.DropCodeDesc='' THEN CAST(a.DropCode AS CHAR) ELSE CAST(x2.DropCodeDesc AS CHAR) END) AS DropCodeDesc "; 
        }
        // An AM or PM code of 0 or NULL is shown as "."; other codes show the description joined
        // from the AM/PM code table.
        cmd_text1 = cmd_text1
              + ", (CASE WHEN a.AMcode='0' OR a.AMcode IS NULL THEN CAST('.' AS CHAR) ELSE CAST(x3.AMPMDescription AS CHAR) END) AS AM_code_desc "
              + ", (CASE WHEN a.PMcode='0' OR a.PMcode IS NULL THEN CAST('.' AS CHAR) ELSE CAST(x4.AMPMDescription AS CHAR) END) AS PM_code_desc ";

        // Regular mode reads the student's rows from Attendance_View and attaches day names.
        // Summer mode starts from every day name and left-joins the student's Attendance rows, so
        // summer days without a record still appear.
        if (attendancetype == "A")
        {
            cmd_text1 = cmd_text1 + "FROM "  + attendance_view  + " a LEFT JOIN "  + day_names_table  + " d ON a.DayNumber = d.DayNumber ";
        }
        else
        {
            cmd_text1 = cmd_text1 + "FROM "  + day_names_table  + " d LEFT JOIN "  + attendancetable  + " a ON d.DayNumber = a.DayNumber AND a.StuRefNum = "  + StuRefNum  + " ";
        }


        // Join keys depend on the state's code table columns. IA and MN also limit codes to those
        // valid in the current fall year, and NE limits only the drop code.
        if (stateFullname_original == "IA")
        {
            cmd_text1 = cmd_text1 + "LEFT JOIN "  + add_codes_table  + " x1 ON x1.EnrollmentEntryCode = a.AddCode "
            + "LEFT JOIN "  + drop_codes_table  + " x2 ON x2.EnrollmentExitCode = a.DropCode ";
            // Year bounds accept a code when its start year is at most, and its end year at least,
            // the current fall year, with NULL meaning no bound. In regular mode these land in the
            // WHERE clause after the student filter.
            yearfactor = "AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + currentSchoolYear.ToString() + ") AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + currentSchoolYear.ToString() + ") AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + currentSchoolYear.ToString() + ") AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + currentSchoolYear.ToString() + ") ";
        }
        else if (stateFullname_original == "MN")
        {
            cmd_text1 = cmd_text1 + "LEFT JOIN "  + add_codes_table  + " x1 ON x1.Code = a.AddCode "
            + "LEFT JOIN "  + drop_codes_table  + " x2 ON x2.Code = a.DropCode ";
            yearfactor = "AND (x1.StartYearAsOfFall IS NULL OR x1.StartYearAsOfFall <= " + currentSchoolYear.ToString() + ") AND (x1.EndYearAsOfFall IS NULL OR x1.EndYearAsOfFall >= " + currentSchoolYear.ToString() + ") ";
        }
        else if (stateFullname_original == "NE")
        {
            cmd_text1 = cmd_text1 + "LEFT JOIN "  + add_codes_table  + " x1 ON x1.AddCode = a.AddCode "
                + "LEFT JOIN "  + drop_codes_table  + " x2 ON x2.DropCode = a.DropCode ";
            yearfactor = "AND (x2.StartYearAsOfFall IS NULL OR x2.StartYearAsOfFall <= " + currentSchoolYear.ToString() + ") AND (x2.EndYearAsOfFall IS NULL OR x2.EndYearAsOfFall >= " + currentSchoolYear.ToString() + ") ";
        }
        else
        {
            cmd_text1 = cmd_text1 + "LEFT JOIN "  + add_codes_table  + " x1 ON x1.AddCode = a.AddCode "
            + "LEFT JOIN "  + drop_codes_table  + " x2 ON x2.DropCode = a.DropCode ";
        }
        cmd_text1 = cmd_text1 + "LEFT JOIN "  + static_am_pm_code_table  + " x3 ON x3.AmPmCode = a.AMcode "
            + "LEFT JOIN "  + static_am_pm_code_table  + " x4 ON x4.AmPmCode = a.PMcode ";

        if (attendancetype == "A")
        {
            cmd_text1 = cmd_text1 + "WHERE a.StuRefNum = "  + StuRefNum  + " ";
        }
        cmd_text1 = cmd_text1 + yearfactor;

        // First and last school day numbers bound the regular year; days outside that range count
        // as summer days.
        string cmd_text12 = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM "  + tb_AdminInfo  + ";";

        DataTable dtDayNumberRange = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd_text12);
        // Expects a row in the admin info table, since Rows[0] is read directly.
        int firstDayNumber = Convert.ToInt32(dtDayNumberRange.Rows[0]["FirstSchoolDayNumber"]);
        int lastDayNumber = Convert.ToInt32(dtDayNumberRange.Rows[0]["LastSchoolDayNumber"]);

        if (attendancetype == "A")
        {
            // Regular mode keeps days from first to last inclusive. For example, with first 10 and
            // last 180, day 10 and day 180 are kept and day 181 is not.
            cmd_text1 = cmd_text1 + "AND a.DayNumber >= "  + firstDayNumber.ToString() + " AND a.DayNumber <= "  + lastDayNumber.ToString() + " ";
        }
        else {
            // Summer mode keeps only days strictly outside the regular range, such as day 9 or day
            // 181 with the bounds above.
            cmd_text1 = cmd_text1 + "WHERE (d.DayNumber < "  + firstDayNumber.ToString() + " OR d.DayNumber > "  + lastDayNumber.ToString() + ") "; //SUMMER DAYS (outside of regular day range)
        }
        cmd_text1 = cmd_text1 + "ORDER BY d.DayNumber ASC;";

        DataTable dt_attendance = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd_text1);

        int buildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        DataTable dt_days = new DataTable();

        // The building's own day list for the mode. Only attendance rows whose DayNumber appears
        // in it survive the loop below.
        if (attendancetype == "A")
        {
            dt_days = PrireTia.Common.LoadDaysByBuilding(buildingNum, currentYearString);
        }
        else {
            dt_days = PrireTia.Common.LoadSummerSchoolDaysAllGradesByBuilding(buildingNum, currentYearString);
        }


        // Delete only marks a row, so the indexes stay stable while looping forward. Each row's
        // DayNumber is read before that row is marked, and AcceptChanges then removes all marked
        // rows at once.
        for (int i = 0; i < dt_attendance.Rows.Count; i++)
        {
            int dayNumFromAttendance = Convert.ToInt32(dt_attendance.Rows[i]["DayNumber"]);
            DataRow[] dr = dt_days.Select("DayNumber = " + dayNumFromAttendance.ToString());
            if (dr.Length == 0) //cannot find this day number in the day names table
            {
                dt_attendance.Rows[i].Delete();
            }
        }
        dt_attendance.AcceptChanges();

        // The transition scan runs only when asked for and only in regular mode; summer lists are
        // never scanned.
        if (doMembershipCheck && (attendancetype == "A"))
        {
            CheckMembershipTransitionsInAttendance(dt_attendance);
        }

        gv_days.DataSource = dt_attendance;
        gv_days.DataBind();

        // Row index stored by a failed concurrent update, or -1. When it is 0 or above, that row
        // is painted red on every rebind until the next update attempt resets the field to -1.
        int rowledtomessage = Convert.ToInt32(hdn_concurrency_grid_row.Value);
        if (rowledtomessage >= 0)
        {
            gv_days.Rows[rowledtomessage].BackColor = System.Drawing.Color.Red;
        }


        // Clears the combo's typed text and refreshes the days and last-location panels.
        wc_students.Text = "";
        update_panel_days.Update();
        update_panel_last_location.Update();
    }
    /// <summary>
    /// Scans consecutive attendance rows for AM/PM code 5 transitions and for MN add/drop codes,
    /// and reports the suspicious add and drop codes through DisplayError. The rows must already be
    /// in DayNumber order, as LoadAttendanceData sorts them.
    /// </summary>
    protected void CheckMembershipTransitionsInAttendance(DataTable dt_attendance)
    {
        string day_names_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        // Day dates are formatted as mm/dd/yyyy, which the messages quote next to each code.
        DataTable dtDayNameInfos = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DATE_FORMAT(DayDate, '%m/%d/%Y') AS DayDate FROM "  + day_names_table  + ";");

        string stateCode_original = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        bool forCountableCheck = true;

        DataTable dt_add_codes = RalraTo.Attendance.LoadAttendanceAddCodesByState(stateCode_original, MEMBERSHIP_CHECK_NO, forCountableCheck);
        DataTable dt_drop_codes = RalraTo.Attendance.LoadAttendanceDropCodesByState(stateCode_original, MEMBERSHIP_CHECK_NO);

        // The counters count every finding, while the slot arrays keep only the first
        // MAX_numofBadValueDays findings of each kind for naming in the message.
        short day_counter = 0;
        short drop_counter = 0;

        short[,] add_code_slots = new short[MAX_numofBadValueDays, 2];
        short[,] drop_code_slots = new short[MAX_numofBadValueDays, 2];

        // Starts at row 1 so every row is compared with the row before it. These are neighboring
        // rows in the table, not necessarily neighboring day numbers.
        for (short day = 1; day < dt_attendance.Rows.Count; day++)
        {
            short thedatum = Convert.ToInt16(dt_attendance.Rows[day]["DayNumber"]);
            short yesterdaysDatum = Convert.ToInt16(dt_attendance.Rows[day - 1]["DayNumber"]);

            // Looks the previous day up again by number. When no row matches, the codes are taken
            // as 0 and the drop code as null. When several rows share a number, the first is used.
            DataRow[] att_recs_yesterday = dt_attendance.Select("DayNumber = " + yesterdaysDatum.ToString());
            short amcode_yesterday;
            short pmcode_yesterday;
            short? dropcode_yesterday;

            if (att_recs_yesterday.Length == 0)
            {
                amcode_yesterday = 0;
                pmcode_yesterday = 0;
                dropcode_yesterday = null;

            }
            else
            {
                amcode_yesterday = Convert.ToInt16(att_recs_yesterday[0]["AmCode"]);
                pmcode_yesterday = Convert.ToInt16(att_recs_yesterday[0]["PmCode"]);
                if (Convert.IsDBNull(att_recs_yesterday[0]["DropCode"]))
                {
                    dropcode_yesterday = null;
                }
                else
                {
                    dropcode_yesterday = Convert.ToInt16(att_recs_yesterday[0]["DropCode"]);
                }
            }

            DataRow[] att_recs_thedatum = dt_attendance.Select("DayNumber = "  + thedatum.ToString());
            short amcode_thedatum;
            short pmcode_thedatum;
            short? addcode_thedatum;

            if (att_recs_thedatum.Length == 0)
            {
                amcode_thedatum = 0;
                pmcode_thedatum = 0;
                addcode_thedatum = null;
            }
            else {
                amcode_thedatum = Convert.ToInt16(att_recs_thedatum[0]["AmCode"]);
                pmcode_thedatum = Convert.ToInt16(att_recs_thedatum[0]["PmCode"]);
                if (Convert.IsDBNull(att_recs_thedatum[0]["AddCode"]))
                {
                    addcode_thedatum = null;
                }
                else
                {
                    addcode_thedatum = Convert.ToInt16(att_recs_thedatum[0]["AddCode"]);
                }
            }

            // Previous row has code 5 and the current row has not. The previous row's drop code is
            // then flagged when it is set, and the current row is flagged as "(not set)" when it
            // has no add code.
            if ((amcode_yesterday == 5) || (pmcode_yesterday == 5))
            {
                if (!((amcode_thedatum == 5) || (pmcode_thedatum == 5)))
                {
                    if (dropcode_yesterday != null)
                    {
                        if (drop_counter < MAX_numofBadValueDays)
                        {
                            drop_code_slots[drop_counter, SLOTLOCATION_DayNumber] = yesterdaysDatum;
                            drop_code_slots[drop_counter, SLOTLOCATION_TheCode] = Convert.ToInt16(dropcode_yesterday);
                        }
                        drop_counter++;
                    }
                    if (addcode_thedatum == null)
                    {
                        if (day_counter < MAX_numofBadValueDays)
                        {
                            add_code_slots[day_counter, SLOTLOCATION_DayNumber] = thedatum;
                            add_code_slots[day_counter, SLOTLOCATION_TheCode] = NULL_VALUE;
                        }
                        day_counter++;
                    }
                }
            }
            else if ((amcode_thedatum == 5) || (pmcode_thedatum == 5))
            {
                if (dropcode_yesterday == null)
                {
                    if (drop_counter < MAX_numofBadValueDays)
                    {
                        drop_code_slots[drop_counter, SLOTLOCATION_DayNumber] = yesterdaysDatum;
                        drop_code_slots[drop_counter, SLOTLOCATION_TheCode] = NULL_VALUE;
                    }
                    drop_counter++;
                }
                if (addcode_thedatum != null)
                {
                    if (day_counter < MAX_numofBadValueDays)
                    {
                        add_code_slots[day_counter, SLOTLOCATION_DayNumber] = thedatum;
                        add_code_slots[day_counter, SLOTLOCATION_TheCode] = Convert.ToInt16(addcode_thedatum);
                    }
                    day_counter++;
                }
            }
            else if (stateCode_original == "MN")
            {
                if (dropcode_yesterday != null)
                {
                    if (drop_counter < MAX_numofBadValueDays)
                    {
                        drop_code_slots[drop_counter, SLOTLOCATION_DayNumber] = yesterdaysDatum;
                        drop_code_slots[drop_counter, SLOTLOCATION_TheCode] = Convert.ToInt16(dropcode_yesterday);
                    }
                    drop_counter++;
                }
                if (addcode_thedatum != null)
                {
                    if (day_counter < MAX_numofBadValueDays)
                    {
                        add_code_slots[day_counter, SLOTLOCATION_DayNumber] = thedatum;
                        add_code_slots[day_counter, SLOTLOCATION_TheCode] = Convert.ToInt16(addcode_thedatum);
                    }
                    day_counter++;
                }
            }
        }

        // Joins each stored finding as "code for date", separated by commas. A day number missing
        // from the day names leaves an empty date.
        string strDayCounter = "";
        string strDropCounter = "";

        for (short i = 0; i < day_counter; i++)
        {
            if (i < MAX_numofBadValueDays)
            {
                string addCode;
                if (add_code_slots[i, SLOTLOCATION_TheCode] == NULL_VALUE) { addCode = "(not set)"; }
                else { addCode = add_code_slots[i, SLOTLOCATION_TheCode].ToString(); }
                DataRow[] dayinfo = dtDayNameInfos.Select("DayNumber = " + add_code_slots[i, SLOTLOCATION_DayNumber].ToString());
                string dayDateStr = "";
                if (dayinfo.Length != 0)
                {
                    dayDateStr = dayinfo[0]["DayDate"].ToString();
                }
                if (i == 0)
                {
                    strDayCounter = addCode + " for " + dayDateStr;
                }
                else
                {
                    strDayCounter = strDayCounter + ", " + addCode + " for " + dayDateStr;
                }
            }
        }

        for (short i = 0; i < drop_counter; i++)
        {
            if (i < MAX_numofBadValueDays)
            {
                string dropCode;
                if (drop_code_slots[i, SLOTLOCATION_TheCode] == NULL_VALUE) { dropCode = "(not set)"; }
                else { dropCode = drop_code_slots[i, SLOTLOCATION_TheCode].ToString(); }
                DataRow[] dayinfo = dtDayNameInfos.Select("DayNumber = " + drop_code_slots[i, SLOTLOCATION_DayNumber].ToString());
                string dayDateStr = "";
                if (dayinfo.Length != 0)
                {
                    dayDateStr = dayinfo[0]["DayDate"].ToString();
                }
                if (i == 0)
                {
                    strDropCounter = dropCode + " for " + dayDateStr;
                }
                else
                {
                    strDropCounter = strDropCounter + ", " + dropCode + " for " + dayDateStr;
                }
            }
        }

        string errorMessage;

        // One finding gives the singular message, two up to the cap list every finding, and more
        // than the cap give only the "more than three days" message.
        if (day_counter == 1)
        {
            errorMessage = "The Add Code of " + strDayCounter + " is not valid. You should correct it.";
            SqlGenericFunctions.DisplayError("invalid AddCode", errorMessage, this);
        }
        else if ((day_counter > 1) && (day_counter <= MAX_numofBadValueDays))
        {
            errorMessage = "The Add Code of " + strDayCounter + " are not valid. You should correct them.";
            SqlGenericFunctions.DisplayError("invalid AddCode", errorMessage, this);
        }
        else if (day_counter > MAX_numofBadValueDays)
        {
            errorMessage = "The Add Codes for more than "  + MAX_numofBadValueDays_string  + " days are not valid. You should correct them.";
            SqlGenericFunctions.DisplayError("invalid AddCode", errorMessage, this);
        }

        // Drop findings are reported separately from add findings, so both messages can appear
        // after one load.
        if (drop_counter == 1)
        {
            errorMessage = "The Drop Code of " + strDropCounter + " is not valid. You should correct it.";
            SqlGenericFunctions.DisplayError("invalid DropCode", errorMessage, this);
        }
        else if ((drop_counter > 1) && (drop_counter <= MAX_numofBadValueDays))
        {
            errorMessage = "The Drop Code of " + strDropCounter + " are not valid. You should correct them.";
            SqlGenericFunctions.DisplayError("invalid DropCode", errorMessage, this);
        }
        else if (drop_counter > MAX_numofBadValueDays)
        {
            errorMessage = "The Drop Codes for more than "  + MAX_numofBadValueDays_string  + " days are not valid. You should correct them.";
            SqlGenericFunctions.DisplayError("invalid DropCode", errorMessage, this);
        }

    }
    /// <summary>
    /// Linear search of the "Value" column for the given add code, skipping blank values. It
    /// returns false for an empty table.
    /// </summary>
    protected bool IsValidAddCode(short addCodeInQuestion, DataTable dt_add_codes)
    {
        bool bValue = false;
        for (short i = 0; i < dt_add_codes.Rows.Count; i++)
        {
            if (dt_add_codes.Rows[i]["Value"].ToString() != "")
            {
                short add_code_in_table = Convert.ToInt16(dt_add_codes.Rows[i]["Value"]);
                if (addCodeInQuestion == add_code_in_table) { bValue = true; break; }
            }
        }
        return bValue;
    }
    /// <summary>
    /// Same search as IsValidAddCode, over a drop code table's "Value" column.
    /// </summary>
    protected bool IsValidDropCode(short dropCodeInQuestion, DataTable dt_drop_codes)
    {
        bool bValue = false;

        for (short i = 0; i < dt_drop_codes.Rows.Count; i++)
        {
            if (dt_drop_codes.Rows[i]["Value"].ToString() != "")
            {
                short drop_code_in_table = Convert.ToInt16(dt_drop_codes.Rows[i]["Value"]);
                if (dropCodeInQuestion == drop_code_in_table) { bValue = true; break; }
            }
        }

        return bValue;
    }
    /// <summary>
    /// When the add code dropdown changes, its tooltip is reset to the comment GetNoteFromAddCode
    /// finds for the new value, or to an empty string.
    /// </summary>
    protected void ddl_add_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        DropDownList ddl_add = (DropDownList)sender;

        string add_code_status = GetNoteFromAddCode(ddl_add.SelectedValue);
        ddl_add.ToolTip = add_code_status;
    }

    #endregion
    #region "EventHandler: Student Days Attendance Grid"

    /// <summary>
    /// Puts one day row into edit mode and fills its four dropdowns. Any open last-location edit is
    /// closed first, then the grid is rebound without the membership scan.
    /// </summary>
    protected void gv_days_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        string stateCode_original = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

        if (gv_last_location.EditIndex > -1)
        {
            gv_last_location.EditIndex = -1;
            LoadStudentData(pStuRefNum);
        }
        gv_days.EditIndex = e.NewEditIndex;
        LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_NO);

        // The row at the new edit index exists only after the rebind above, because the edit
        // template is created during DataBind.
        GridViewRow row_to_edit = gv_days.Rows[gv_days.EditIndex];

        // Hidden text boxes in the edit row carry the stored codes; they preselect the dropdowns
        // and are compared again at update time.
        string am_code = ((TextBox)row_to_edit.FindControl("txt_am_code")).Text;
        // A single AM/PM code table serves both the AM and PM dropdowns.
        string cmd_text_ampm = "SELECT AmPmCode AS value, AMPMDescription AS text FROM "  + static_am_pm_code_table;
        DataTable dtampmcodes = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd_text_ampm);

        DropDownList ddl_am = (DropDownList)row_to_edit.FindControl("ddl_am");
        ddl_am.DataSource = dtampmcodes;
        ddl_am.DataValueField = "value";
        ddl_am.DataTextField = "text";
        ddl_am.DataBind();
        ddl_am.SelectedValue = am_code;

        string pm_code = ((TextBox)row_to_edit.FindControl("txt_pm_code")).Text;
        DropDownList ddl_pm = (DropDownList)row_to_edit.FindControl("ddl_pm");
        ddl_pm.DataSource = dtampmcodes;
        ddl_pm.DataValueField = "value";
        ddl_pm.DataTextField = "text";
        ddl_pm.DataBind();
        ddl_pm.SelectedValue = pm_code;

        DropDownList ddl_add = (DropDownList)row_to_edit.FindControl("ddl_add");
        DropDownList ddl_drop = (DropDownList)row_to_edit.FindControl("ddl_drop");

        string add_code = ((TextBox)row_to_edit.FindControl("txt_add_code")).Text;
        string drop_code = ((TextBox)row_to_edit.FindControl("txt_drop_code")).Text;

        // The add and drop lists are loaded with the includeGreaterThan5 flag set, and the add
        // list also with the countable-check flag.
        bool includeGreaterThan5 = true;
        bool forCountableCheck = true;
        DataTable dtAddCodes = RalraTo.Attendance.LoadAttendanceAddCodesByState(stateCode_original, includeGreaterThan5, forCountableCheck);
        // For IA an extra "0 - Not Applicable" entry with value "" is added. An empty stored code
        // can then be preselected, and choosing it saves NULL through the NULL_VALUE path in
        // gv_days_RowUpdating.
        if (stateCode_original == "IA")  //Iowa has an N/A value that is a valid value
        {
            DataRow dr_NotApplicable = dtAddCodes.NewRow();
            dr_NotApplicable["text"] = "0 - Not Applicable";
            dr_NotApplicable["value"] = "";
            dtAddCodes.Rows.Add(dr_NotApplicable);
        }
        ddl_add.DataSource = dtAddCodes;
        ddl_add.DataTextField = "text";
        ddl_add.DataValueField = "value";
        ddl_add.DataBind();
        // The stored code must be one of the loaded values, since DropDownList rejects a
        // SelectedValue it does not contain.
        ddl_add.SelectedValue = add_code;
        string add_code_status = GetNoteFromAddCode(ddl_add.SelectedValue);
        ddl_add.ToolTip = add_code_status;

        DataTable dtDropCodes = RalraTo.Attendance.LoadAttendanceDropCodesByState(stateCode_original, includeGreaterThan5);
        if (stateCode_original == "IA")  //Iowa has an N/A value that is a valid value
        {
            DataRow dr_NotApplicable = dtDropCodes.NewRow();
            dr_NotApplicable["text"] = "0 - Not Applicable";
            dr_NotApplicable["value"] = "";
            dtDropCodes.Rows.Add(dr_NotApplicable);
        }
        ddl_drop.DataSource = dtDropCodes;
        ddl_drop.DataTextField = "text";
        ddl_drop.DataValueField = "value";
        ddl_drop.DataBind();
        ddl_drop.SelectedValue = drop_code;

        string ddl_am_ID = ddl_am.ClientID.ToString();
        string ddl_pm_ID = ddl_pm.ClientID.ToString();
        string ddl_add_ID = ddl_add.ClientID.ToString();
        string ddl_drop_ID = ddl_drop.ClientID.ToString();

        // An AM code of 5 disables the PM, add and drop dropdowns. Disabled controls post back
        // their preselected values, which gv_days_RowUpdating then overrides with NULL add and
        // drop codes.
        if (ddl_am.SelectedValue == "5")
        {
            ddl_pm.Enabled = false;
            ddl_add.Enabled = false;
            ddl_drop.Enabled = false;
        }

        // The client-side change handlers get all four client IDs so they can enable or disable
        // the related dropdowns in the browser.
        ddl_am.Attributes.Add("onchange", "grid_am_code_check('" + ddl_am_ID + "' , '" + ddl_pm_ID + "' , '" + ddl_add_ID + "' , '" + ddl_drop_ID + "');");
        ddl_pm.Attributes.Add("onchange", "grid_pm_code_check('" + ddl_pm_ID + "' , '" + ddl_am_ID + "' , '" + ddl_add_ID + "' , '" + ddl_drop_ID + "');");

        ddl_am.Focus();
    }
    /// <summary>
    /// Leaves day edit mode and rebinds without the membership scan, discarding the dropdown
    /// choices.
    /// </summary>
    protected void gv_days_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        gv_days.EditIndex = -1;
        LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_NO);
    }
    /// <summary>
    /// Returns the Comment column for an add code from Static_AttendanceAddCodes_MN, which is read
    /// whatever the building's state. An empty code or no matching row returns an empty string.
    /// </summary>
    protected string GetNoteFromAddCode(string add_code)
    {
        string message = "";
        string static_table_name = "Static_AttendanceAddCodes_MN";

        short year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        short year1 = Convert.ToInt16(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);

        // Matches rows that start in the current fall year or end in the following one. For fall
        // year 2023, a row with StartYearAsOfFall 2023 or EndYearAsOfFall 2024 qualifies.
        string restriction = " WHERE (StartYearAsOfFall = " + year.ToString() + " OR EndYearAsOfFall = " + year1.ToString() + ") ";

        if (add_code != "")
        {

            string cmd_text = "SELECT Code, Comment FROM "  + static_table_name  + restriction + " AND Code = "  + add_code  + ";";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd_text);

            if (dt.Rows.Count > 0)
            {
                message = dt.Rows[0]["Comment"].ToString();
            }
        }

        return message;
    }
    /// <summary>
    /// Saves one edited day. It compares the row's original codes with the database as a
    /// concurrency check, then inserts or updates the Attendance row, triggers the follow-up calls
    /// and rebinds with the membership scan.
    /// </summary>
    protected void gv_days_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        string attendancetable = SqlTableDefinitions.GetAYearTablename("Attendance");
        string currentattendancetable = SqlTableDefinitions.GetAYearTablename("Attendance_View");

        string userName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        GridViewRow row_edited = gv_days.Rows[e.RowIndex];
        long row_num = row_edited.RowIndex;

        // Resets the red-row marker so an earlier conflict stops being highlighted; the conflict
        // branch below sets it again when needed.
        hdn_concurrency_grid_row.Value = "-1";

        string day_number = ((TextBox)row_edited.FindControl("txt_day_number")).Text;
        long dayNumberValue;
        // A day number that is not a whole number cancels the edit and rebinds without saving
        // anything.
        if (!long.TryParse(day_number, out dayNumberValue))
        {
            gv_days.EditIndex = -1;
            LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_NO);
            return;
        }
        day_number = dayNumberValue.ToString();
        string am_code = ((TextBox)row_edited.FindControl("txt_am_code")).Text;
        string pm_code = ((TextBox)row_edited.FindControl("txt_pm_code")).Text;
        string add_code = ((TextBox)row_edited.FindControl("txt_add_code")).Text;
        string drop_code = ((TextBox)row_edited.FindControl("txt_drop_code")).Text;
        // New AM and PM codes are the dropdown values, while the text boxes above still hold the
        // values bound when editing began.
        string new_am_code = ((DropDownList)row_edited.FindControl("ddl_am")).SelectedValue;
        string new_pm_code = ((DropDownList)row_edited.FindControl("ddl_pm")).SelectedValue;

        DropDownList ddl_add = (DropDownList)row_edited.FindControl("ddl_add");
        short new_add_code = 0;
        // An empty selection, such as IA's "Not Applicable" entry, becomes NULL_VALUE, which is
        // written as SQL NULL.
        if (ddl_add.SelectedValue.Length == 0)
        {
            new_add_code = NULL_VALUE;
        }
        else
        {
            new_add_code = Convert.ToInt16(ddl_add.SelectedValue);
        }
        DropDownList ddl_drop = (DropDownList)row_edited.FindControl("ddl_drop");
        short new_drop_code = 0;
        if (ddl_drop.SelectedValue.Length == 0)
        {
            new_drop_code = NULL_VALUE;
        }
        else
        {
            new_drop_code = Convert.ToInt16(ddl_drop.SelectedValue);
        }

        // Reads the current stored codes for this student and day to detect a change made since
        // the edit started.
        string check_concurrency_cmd = "SELECT AMcode , PMcode , AddCode , DropCode FROM "  + currentattendancetable  + " WHERE StuRefNum = "  + pStuRefNum  + " AND DayNumber = "  + day_number  + ";";

        DataTable dt_check_concurrency = TelmeLio.DataAccess.RunSqlQuerywithDataTable(check_concurrency_cmd);
        // With no stored row the check values default to "0" for AM/PM and "" for add/drop. These
        // equal what the grid shows for a day without a record, so a new day passes the check.
        string am_code_check = "0";
        string pm_code_check = "0";
        string add_code_check = "";
        string drop_code_check = "";
        if (dt_check_concurrency.Rows.Count > 0)
        {
            am_code_check = dt_check_concurrency.Rows[0]["AMcode"].ToString();
            pm_code_check = dt_check_concurrency.Rows[0]["PMcode"].ToString();
            add_code_check = dt_check_concurrency.Rows[0]["AddCode"].ToString();
            drop_code_check = dt_check_concurrency.Rows[0]["DropCode"].ToString();
        }

        string stateCode_original = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        // The save goes ahead only when all four original values still equal the database. Any
        // difference means another user changed the day.
        if ((am_code == am_code_check) && (pm_code == pm_code_check) && (add_code == add_code_check) && (drop_code == drop_code_check))
        {
            string add_code_string;
            string drop_code_string;
            // When either new half-day code is "5", both add and drop codes are saved as NULL,
            // whatever the dropdowns hold.
            if ((new_am_code == "5") || (new_pm_code == "5"))
            {
                add_code_string = "NULL";
                drop_code_string = "NULL";
            }
            else
            {
                if (new_add_code == NULL_VALUE)
                {
                    add_code_string = "NULL";
                }
                else
                {
                    add_code_string = new_add_code.ToString();
                }
                if (new_drop_code == NULL_VALUE)
                {
                    drop_code_string = "NULL";
                }
                else
                {
                    drop_code_string = new_drop_code.ToString();
                }
            }
            // Updates the Attendance row when one exists for this student and day, and inserts one
            // otherwise; both stamp the cleaned user name and NOW().
            string check_for_day_existence_cmd = "SELECT * FROM "  + attendancetable  + " WHERE StuRefNum = "  + pStuRefNum  + " AND DayNumber = "  + day_number  + ";";
            DataTable dt_check_for_day_existence = TelmeLio.DataAccess.RunSqlQuerywithDataTable(check_for_day_existence_cmd);

            if (dt_check_for_day_existence.Rows.Count > 0)
            {
                string upd_att = "UPDATE "  + attendancetable  + " SET AMcode = "  + new_am_code  + " , PMcode = "  + new_pm_code  + " , AddCode = "  + add_code_string  + " , DropCode = "  + drop_code_string  + " , UpdateUsername = '" + userName + "' , UpdateDate = NOW() WHERE StuRefNum = "  + pStuRefNum  + " AND DayNumber = "  + day_number  + ";";
                TelmeLio.DataAccess.RunNonQueryTransaction(upd_att);
            }
            else
            {
                string ins_att = "INSERT INTO "  + attendancetable  + " (StuRefNum, DayNumber, AmCode, PmCode, AddCode, DropCode, UpdateUsername, UpdateDate) VALUES ( "  + pStuRefNum  + ", "  + day_number  + ", "  + new_am_code  + ", "  + new_pm_code  + ", "  + add_code_string  + ", "  + drop_code_string  + ", '" + userName + "',NOW());";
                TelmeLio.DataAccess.RunNonQueryTransaction(ins_att);
            }

            if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
            {
                NorleTro.Student.Marss_Setup(11, pStuRefNum, true, userName);
            }

            // Clients with real-time event logging enabled also log an UPDATE event for the
            // student, using the state ID looked up for the four-digit year label.
            if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
            {
                MySql.Data.MySqlClient.MySqlConnection ralvobex_conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
                short currentSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
                string currentYearString = String.Format("{0:00}{1:00}", (currentSchoolYear % 100), ((currentSchoolYear + 1) % 100));
                string stateID_student = DalmeVia.Utilities.GetStateIdFromRefNum(ralvobex_conn, pStuRefNum.ToString(), currentYearString, stateCode_original);
                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(ralvobex_conn, "UPDATE", "StudentExpanded", true, stateID_student, pStuRefNum, userName, currentYearString, "Edit Attendance: ");
            }
        }
        else
        {
            // On a conflict the user gets a browser alert and the row index is stored so
            // LoadAttendanceData paints that row red. The grid is then rebound from the database,
            // dropping the user's edits.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_grid_row.Value = row_num.ToString();
            gv_days.EditIndex = -1;
            LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_YES);
            return;
        }


        // After a successful save the grid leaves edit mode and is rebound with the membership
        // scan, so new transition problems are reported at once.
        gv_days.EditIndex = -1;
        LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_YES);
        update_panel_days.Update();
    }

    #endregion
    #region "EventHanlder: Student Data Panel"

    /// <summary>
    /// Deletes the current student's attendance for the current mode, logs the deletion to the
    /// general log file, and refreshes the grid. The confirmation dialog comes from the
    /// OnClientClick script set in GetStudentData.
    /// </summary>
    protected void btn_clear_attendance_pressed(object sender, EventArgs e)
    {
        string attendancetable = SqlTableDefinitions.GetAYearTablename("Attendance");
        string tb_AdminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // Day bounds are read here for summer mode, whose delete keeps only days outside them.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM "  + tb_AdminInfo  + ";");
        int firstDayNumber = Convert.ToInt32(dt.Rows[0]["FirstSchoolDayNumber"]);
        int lastDayNumber = Convert.ToInt32(dt.Rows[0]["LastSchoolDayNumber"]);

        CurrentUserSettings thisUser = (CurrentUserSettings)Session["currUserObject"];
        string userName = GalmeNia.Common_thread_safe.StringCleaner(thisUser.UserName);
        string attendancetype = rbl_attendance.SelectedValue;


        string delete_att = "DELETE FROM "  + attendancetable  + " WHERE StuRefNum = "  + pStuRefNum  + " ";

        if (attendancetype == "A")
        {
            // Regular mode adds no day filter, so every Attendance row for the student is removed,
            // summer days included.
            delete_att = delete_att + ";";
            // The log entry is written before the delete runs, so it is recorded even if the
            // delete later fails.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "All attendance records have been deleted for student: " + lbl_text_student_name.Text + "(StuRefNum=" + pStuRefNum + "), by user: " + thisUser.UserName + ", using the Clear button.");
        }
        else {
            // Summer mode removes only days strictly below the first or above the last school day,
            // leaving regular days untouched.
            delete_att = delete_att + "AND (DayNumber < " + firstDayNumber.ToString() + " OR DayNumber > " + lastDayNumber.ToString() + ");";
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), "All summer school attendance records have been deleted for student: " + lbl_text_student_name.Text + "(StuRefNum=" + pStuRefNum + "), by user: " + thisUser.UserName + ", using the Clear button.");
        }
        TelmeLio.DataAccess.RunNonQueryTransaction(delete_att);

        // The same follow-up calls as in gv_days_RowUpdating run after a clear: Marss_Setup for
        // state-reporting buildings and the real-time event log when enabled.
        if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 1)
        {
            NorleTro.Student.Marss_Setup(11, pStuRefNum, true, userName);
        }

        if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
        {
            MySql.Data.MySqlClient.MySqlConnection ralvobex_conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            short currentSchoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string currentYearString = String.Format("{0:00}{1:00}", (currentSchoolYear % 100), ((currentSchoolYear + 1) % 100));

            // The state here comes from the current building, while gv_days_RowUpdating uses the
            // building at index 0.
            string stateCode_original = Lic_Specs.CurrentBuildingSpecs().lic_State;
            string stateID_student = DalmeVia.Utilities.GetStateIdFromRefNum(ralvobex_conn, pStuRefNum.ToString(), currentYearString, stateCode_original);
            
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(ralvobex_conn, "UPDATE", "StudentExpanded", true, stateID_student, pStuRefNum, userName, currentYearString, "Edit Attendance: ");
        }

        gv_days.EditIndex = -1;
        LoadAttendanceData(pStuRefNum, MEMBERSHIP_CHECK_YES);

        update_panel_days.Update();
    }

    #endregion
    #region "Get Data"

    /// <summary>
    /// Sets the clear-button confirmation for the current mode, picks the student, and loads both
    /// grids. The clear button is disabled when no student can be picked.
    /// </summary>
    protected void GetStudentData()
    {
        if (rbl_attendance.SelectedValue == "A")
        {
            // The confirm script is chosen by mode, so clearing summer attendance asks a different
            // question than clearing the regular year.
            btn_clear_attendance.OnClientClick = "if (ConfirmDeleteAttendance()) { return true;} else { return false;};";
        }
        else
        {
            btn_clear_attendance.OnClientClick = "if (ConfirmDeleteAttendanceSummer()) { return true;} else { return false;};";
        }

        string top1studentid = LoadStudentNames();
        string studentID;
        // A missing session entry is treated as "0", meaning no student was chosen before.
        if (Session["studentID"] == null)
        { studentID = "0"; }
        else
        { studentID = Session["studentID"].ToString(); }

        // With no earlier choice the first building student is used. An earlier StudentID is tried
        // next, and if that assignment leaves the selection empty, the first student is used
        // instead.
        if (studentID == "0")
        {
            wc_students.SelectedValue = top1studentid;
        }
        else
        {
            wc_students.SelectedValue = studentID;
            if (wc_students.SelectedValue == "")
            {
                wc_students.SelectedValue = top1studentid;
            }
        }
        // The resolved choice, possibly empty, is written back to the session for later requests.
        Session["studentID"] = wc_students.SelectedValue;

        string stuid = wc_students.SelectedValue;
        if (stuid != "")
        {
            string stutablename = SqlTableDefinitions.GetAYearTablename("Students");

            // The StudentID is concatenated into the query and expected to match exactly one
            // Students row, since Rows[0] is read directly.
            string cmd_text = "SELECT StuRefNum FROM " + stutablename + " WHERE StudentID = " + stuid + ";";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(cmd_text);
            string StuRefNum = dt.Rows[0]["StuRefNum"].ToString();

            pStuRefNum = StuRefNum;

            // The header loads before the days; both use the same StuRefNum and the current radio
            // mode.
            LoadStudentData(StuRefNum);

            LoadAttendanceData(StuRefNum, MEMBERSHIP_CHECK_YES);
            btn_clear_attendance.Enabled = true;
        }
        else
        {
            btn_clear_attendance.Enabled = false;
        }

        wc_students.Focus();
    }

    #endregion

    /// <summary>
    /// Switching between regular and summer mode reloads everything through GetStudentData, so the
    /// labels, day list and clear confirmation all follow the new mode.
    /// </summary>
    protected void rbl_attendance_SelectedIndexChanged(Object sender, EventArgs e)
    {
        GetStudentData();
    }
}
