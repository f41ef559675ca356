/*
 * Shows a page where staff pick a student, through a grade filter, a searchable combo box and
 * previous/next buttons, and then list, add, edit, delete, download and import that student's
 * health form attachments. Page_Load sets up the read-only flag, the district time zone, the grade
 * list and the first student. Every student change goes through LoadStudentData, which fills the
 * header labels and calls LoadHealthFormLinks. That method rebinds the attachment grid and resets
 * the add-row controls. View state carries the student reference and privileges between postbacks,
 * while Session["studentID"] carries the selected StudentID and Session["currentSQLYear"] picks
 * the year the forms are read from.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;
using System.Data.OleDb;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using Mysqlx.Expr;
using System.Xml.Xsl;
using TelmeLio;
using PrireTia;
using GalmeNia;
using NorleTro;
using LanroVan;
using Telerik.Web.UI.GridExcelBuilder.OpenXmlPackaging;
using System.Runtime.Remoting.Lifetime;

public partial class edit_student_health_forms : System.Web.UI.Page
{
    #region Appication Name
    /// <summary>
    /// Whether the user holds the Manage_Student_Log privilege, kept in view state; it reads as
    /// false until Page_Load sets it on the first request.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (this.ViewState["edit_allowed"] == null)
            {
                return false;
            }
            return (Boolean)this.ViewState["edit_allowed"];
        }
        set
        {
            this.ViewState["edit_allowed"] = value;
        }
    }
    /// <summary>
    /// StuRefNum of the selected student, the key that the form loads, saves, deletes and downloads
    /// pass on; it reads as an empty string before any student is loaded.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string pStuRefNum = (string)this.ViewState["StuRefNum"];
            if (pStuRefNum != null)
            {
                return pStuRefNum;
            }
            return String.Empty;
        }
        set
        {
            this.ViewState["StuRefNum"] = value;
        }
    }
    /// <summary>
    /// The user's StateRptPriv value from their settings, kept in view state and reading 0 until
    /// the first load stores it.
    /// </summary>
    public int health_Privs
    {
        get
        {
            if (this.ViewState["health_Privs"] == null)
            {
                return 0;
            }
            return (int)this.ViewState["health_Privs"];
        }
        set
        {
            this.ViewState["health_Privs"] = value;
        }
    }

    /// <summary>
    /// TimeZoneValue read from the admin info table on the first load; it is an empty string until
    /// then.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string pDistrictTimeZoneValue = (string)this.ViewState["pDistrictTimeZoneValue"];
            if (pDistrictTimeZoneValue != null)
            {
                return pDistrictTimeZoneValue;
            }
            return String.Empty;
        }
        set
        {
            this.ViewState["pDistrictTimeZoneValue"] = value;
        }
    }
    /// <summary>
    /// TimeZoneText read alongside the time zone value; it is an empty string until the first load.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string pDistrictTimeZoneText = (string)this.ViewState["pDistrictTimeZoneText"];
            if (pDistrictTimeZoneText != null)
            {
                return pDistrictTimeZoneText;
            }
            return String.Empty;
        }
        set
        {
            this.ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    #endregion Appication Name

    #region Page/Control Events

    /// <summary>
    /// Does all of its work on the first request only; later postbacks rely on the view-state
    /// properties and Session values set here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        #region Initialize Static Variables

        string student_table_name = SqlTableDefinitions.GetAYearTablename("Students");

        #endregion# Initialize Static Variables

        // Starts with the not-in-district panel showing and the in-district panel hidden; nothing
        // shown here switches them.
        if (!Page.IsPostBack)
        {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;
            // Users without the log privilege see the read-only label.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv((byte)Lic_Specs.Privileges.Manage_Student_Log);

            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            // The value is stored but not read again within this page's code.
            health_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;

            int YearID = 0;
            // Reads the admin info table for year 0 and takes the first row, so the query has to
            // return at least one row.
            string table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", YearID);
            DataTable adminInfo = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + table_name + ";");
            pDistrictTimeZoneValue = adminInfo.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = adminInfo.Rows[0]["TimeZoneText"].ToString();

            // The grade list has to be bound before it is colored, because
            // ChangeGradeDropdownColor reads ddl_grades.SelectedItem.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // A StudentID in the query string replaces the session student only when it parses as
            // a 64-bit integer, so text such as "12a" leaves Session["studentID"] unchanged.
            if (Request.QueryString["StudentID"] != "" && Request.QueryString["StudentID"] != null)
            {
                string id = Request.QueryString.GetValues("StudentID").GetValue(0).ToString();
                long qs_id;
                if (Int64.TryParse(id, out qs_id))
                {
                    Session["studentID"] = id;
                }
            }
            // The first student of the current grade filter is computed in all cases and is used
            // whenever no usable session student exists.
            string default_student = LoadFirstStudent();
            string student_id = "0";
            // A missing session value is treated the same as "0", meaning no student chosen yet.
            if (Session["studentID"] == null)
            {
                student_id = "0";
            }
            else
            {
                student_id = Session["studentID"].ToString();
            }
            if (student_id == "0")
            {
                wc_students.SelectedValue = default_student;
            }
            else
            {
                wc_students.SelectedValue = student_id;

                // If the combo box reports an empty SelectedValue after the stored id is assigned,
                // the default student is used instead.
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = default_student;
                }
                else
                {
                    // Looks up the chosen student in this year's Students table; no row means the
                    // id is not valid for this year.
                    DataTable CheckCurrDay = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + student_table_name + " WHERE StudentID = " + wc_students.SelectedValue + ";");
                    if (CheckCurrDay.Rows.Count == 0)
                    {
                        // Clears the stale id and reloads the same URL; the fresh request takes
                        // the "0" path and falls back to the default student.
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }

                    Boolean inBuilding = Convert.ToBoolean(CheckCurrDay.Rows[0]["IsMember"]);

                    // A student whose IsMember is false switches the filter to index 2, which is
                    // "All" because LoadGrades inserts "All Active", "All Inactive" and "All" at
                    // positions 0, 1 and 2.
                    if (!inBuilding)
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }
            // The session is set to whatever ended up selected, so later handlers and reloads
            // start from the same student.
            Session["studentID"] = wc_students.SelectedValue;

            string stuID = wc_students.SelectedValue;
            // With a real StudentID, the StuRefNum is looked up and stored before LoadStudentData
            // runs, since the grid handlers read pStuRefNum later.
            if (stuID != "0")
            {
                DataTable selectedStudentInfo = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_table_name + " WHERE StudentID = " + stuID + ";");
                string id = selectedStudentInfo.Rows[0]["StuRefNum"].ToString();
                pStuRefNum = id;
                LoadStudentData(id);
            }
            wc_students.Focus();
        }
    }

    /// <summary>
    /// Returns the StudentID of the first row for the current grade filter, or "" when even the
    /// fallbacks find nobody. isMember stays true throughout, and the district or building loader
    /// is picked by whether the login is at district level.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string grade = ddl_grades.SelectedValue;
        DataTable studentnames = new DataTable();

        Boolean isMember = true, isActive = true, isInactive = true;

        // The cases compare against item values; the three inserted items have no separate value,
        // so their value equals their text, for example "All Active".
        switch (grade)
        {
            case "All":
                isActive = true;
                isInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentnames = Student.LoadStudentNamesDistrict(isMember, isActive, isInactive);
                    // When "All" finds nobody, the adult list (grade 98, which the student query
                    // shows as 'Adult') is tried next.
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    studentnames = Student.LoadStudentNamesBuilding(isMember, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Active":
                isActive = true;
                isInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentnames = Student.LoadStudentNamesDistrict(isMember, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                        // If neither active students nor adults exist, the dropdown is moved to
                        // "All" and the load is repeated with both active and inactive included;
                        // the same fallback repeats in the building branch and in "All Inactive".
                        if (studentnames.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            isActive = true;
                            isInactive = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                studentnames = Student.LoadStudentNamesDistrict(isMember, isActive, isInactive);
                            }
                            else
                            {
                                studentnames = Student.LoadStudentNamesBuilding(isMember, isActive, isInactive);
                            }
                        }
                    }
                }
                else
                {
                    studentnames = Student.LoadStudentNamesBuilding(isMember, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                        if (studentnames.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            isActive = true;
                            isInactive = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                studentnames = Student.LoadStudentNamesDistrict(isMember, isActive, isInactive);
                            }
                            else
                            {
                                studentnames = Student.LoadStudentNamesBuilding(isMember, isActive, isInactive);
                            }
                        }
                    }
                }
                break;
            case "All Inactive":
                isActive = false;
                isInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentnames = Student.LoadStudentNamesDistrict(isMember, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                        if (studentnames.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            isActive = true;
                            isInactive = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                studentnames = Student.LoadStudentNamesDistrict(isMember, isActive, isInactive);
                            }
                            else
                            {
                                studentnames = Student.LoadStudentNamesBuilding(isMember, isActive, isInactive);
                            }
                        }
                    }
                }
                else
                {
                    studentnames = Student.LoadStudentNamesBuilding(isMember, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                        if (studentnames.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            isActive = true;
                            isInactive = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                studentnames = Student.LoadStudentNamesDistrict(isMember, isActive, isInactive);
                            }
                            else
                            {
                                studentnames = Student.LoadStudentNamesBuilding(isMember, isActive, isInactive);
                            }
                        }
                    }
                }
                break;
            // Any other value is a grade number passed to LoadStudentNamesByGrade with active-only
            // set to true.
            default:
                isActive = true;
                // The "Adults" entry maps to grade 98 with the flag set to false, matching the
                // adult fallback used above.
                if (grade == "Adults")
                {
                    studentnames = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    studentnames = Student.LoadStudentNamesByGrade(grade, isActive);
                }
                break;
        }

        // Only the first row is used; for example, if a filter yields ten students, the first
        // row's StudentID becomes the default.
        if (studentnames.Rows.Count > 0)
        {
            return studentnames.Rows[0]["StudentID"].ToString(); ;
        }
        return "";
    }
    /// <summary>
    /// Returns the full student table for a grade filter, using the same branching as
    /// LoadFirstStudent but passing limit and expression to the district and building loaders.
    /// Unlike LoadFirstStudent, it never switches the dropdown to "All"; an empty result after the
    /// adult fallback stays empty.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable studentnames = new DataTable();

        Boolean isMember = true, isActive = true, isInactive = true;

        // In every case shown here, the callers pass empty strings for limit and expression.
        switch (grade)
        {
            case "All":
                isActive = true;
                isInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentnames = Student.LoadStudentNamesDistrict(isMember, limit, expression, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    studentnames = Student.LoadStudentNamesBuilding(isMember, limit, expression, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Active":
                isActive = true;
                isInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentnames = Student.LoadStudentNamesDistrict(isMember, limit, expression, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    studentnames = Student.LoadStudentNamesBuilding(isMember, limit, expression, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Inactive":
                isActive = false;
                isInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentnames = Student.LoadStudentNamesDistrict(isMember, limit, expression, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    studentnames = Student.LoadStudentNamesBuilding(isMember, limit, expression, isActive, isInactive);
                    if (studentnames.Rows.Count == 0)
                    {
                        studentnames = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            default:
                isActive = true;
                if (grade == "Adults")
                {
                    studentnames = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    studentnames = Student.LoadStudentNamesByGrade(grade, isActive);
                }
                break;
        }

        return studentnames;
    }
    /// <summary>
    /// Rebinds the combo box with every student of the current filter, showing FullName and
    /// returning StudentID as the value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string stuLimit = "LIMIT " + NorleTro.Student.comboLimit.ToString();
        DataTable StudentDT = LoadStudents("", "", ddl_grades.SelectedValue);
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = StudentDT;
        wc_students.DataBind();
    }
    /// <summary>
    /// Runs when a student is picked in the combo box; non-numeric or empty values are ignored
    /// except for restoring focus.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string student_table_name = SqlTableDefinitions.GetAYearTablename("Students");

        string studentID = wc_students.SelectedValue;
        long parsedStudentID;
        // TryParse keeps anything other than an integer StudentID out of the session and out of
        // the SQL text built below.
        if (studentID != "" && Int64.TryParse(studentID, out parsedStudentID))
        {
            Session["studentID"] = studentID;
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            // Takes the first matching row, so the StudentID has to exist in this year's Students
            // table.
            DataTable selectedStudentInfo = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_table_name + " WHERE StudentID = " + studentID + ";");
            string id = selectedStudentInfo.Rows[0]["StuRefNum"].ToString();
            pStuRefNum = id;
            // Clearing the hidden revision id drops any revision chosen for the previous student
            // before the new student's data loads.
            hdn_autosequence_id.Value = "";
            LoadStudentData(pStuRefNum);
        }
        wc_students.Focus();
    }
    /// <summary>
    /// Moves to the student before the current one in the filter's list, wrapping from the first to
    /// the last.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable StudentDT = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        // Index of the last row; with 5 students, stuCount is 4.
        int stuCount = StudentDT.Rows.Count - 1;
        int posInData = 0;
        string StuRefNum = "";
        // Finds the current student by StuRefNum. If the student is not in the list, posInData
        // stays 0 and the move behaves as if the first student were current.
        for (int i = 0; i < StudentDT.Rows.Count; i++)
        {
            StuRefNum = StudentDT.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == StuRefNum)
            {
                posInData = i;
                break;
            }
        }

        string selectedStuRefNum = "";
        string stuNextID = "";
        // Wraps around: from index 0, the last row (index 4 of 5) is chosen; from index 3, index 2
        // is chosen.
        if (posInData == 0)
        {
            selectedStuRefNum = StudentDT.Rows[stuCount]["StuRefNum"].ToString();
            stuNextID = StudentDT.Rows[stuCount]["StudentID"].ToString();
        }
        else
        {
            selectedStuRefNum = StudentDT.Rows[posInData - 1]["StuRefNum"].ToString();
            stuNextID = StudentDT.Rows[posInData - 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = stuNextID;
        // Combo box, session and view state are all moved to the new student so that later
        // handlers agree on which student is current.
        Session["studentID"] = stuNextID;
        pStuRefNum = selectedStuRefNum;
        hdn_autosequence_id.Value = "";
        LoadStudentData(pStuRefNum);
        wc_students.Focus();
    }
    /// <summary>
    /// Moves to the next student in the filter's list, wrapping from the last to the first; a
    /// student missing from the list counts as index 0, so the move lands on index 1.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable StudentDT = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int stuCount = StudentDT.Rows.Count - 1;
        int posInData = 0;
        string StuRefNum = "";
        for (int i = 0; i < StudentDT.Rows.Count; i++)
        {
            StuRefNum = StudentDT.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == StuRefNum)
            {
                posInData = i;
                break;
            }
        }

        string selectedStuRefNum = "";
        string stuNextID = "";
        // With 5 students, stuCount is 4; from index 4 the selection wraps to row 0, otherwise it
        // goes to posInData + 1.
        if (posInData == stuCount)
        {
            selectedStuRefNum = StudentDT.Rows[0]["StuRefNum"].ToString();
            stuNextID = StudentDT.Rows[0]["StudentID"].ToString();
        }
        else
        {
            selectedStuRefNum = StudentDT.Rows[posInData + 1]["StuRefNum"].ToString();
            stuNextID = StudentDT.Rows[posInData + 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = stuNextID;
        Session["studentID"] = stuNextID;
        pStuRefNum = selectedStuRefNum;
        hdn_autosequence_id.Value = "";
        LoadStudentData(pStuRefNum);
        wc_students.Focus();
    }

    /// <summary>
    /// Stores the chosen revision in the hidden field that the grid handlers copy back after each
    /// reload, then rebinds the current-year grid and refreshes its update panel.
    /// </summary>
    protected void ddl_revisions_SelectedIndexChanged(object sender, EventArgs e)
    {
        string table_name = SqlTableDefinitions.GetAYearTablename("student_health_forms");
        string autosequence_id = ddl_revisions.SelectedValue;
        // The hidden field holds the revision id across postbacks; the grid handlers copy
        // ddl_revisions back into it after each rebind.
        hdn_autosequence_id.Value = autosequence_id;

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        string stuRefNum = pStuRefNum;
        LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY);

        wc_students.Focus();
        update_panel_health_form.Update();
    }
    /// <summary>
    /// Fills the student header labels and reloads the current-year form grid for the given
    /// StuRefNum. The number is put directly into the SQL text, so it has to be numeric.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string student_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        // The query below inner-joins the kindergarten group table, so a student with no matching
        // KindergartenGroup returns no row. DisplayGrade shows 'Adult' for grade 98, the group
        // description for grade 0, and the grade number otherwise.
        string kind_groups_static = "static_kindergartengroups";
        //get student name
        DataTable StudentDT = DataAccess.RunSqlQuerywithDataTable(
            "SELECT " +
            "s.StudentID , s.StuRefNum , s.LastName , s.FirstName , " +
            "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(MiddleName, '')) " +
            "AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' " +
            "WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) " +
            "AS CHAR) " +
            "AS DisplayGrade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , " +
            "TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge " +
            "FROM " + student_table_name + " s JOIN " + kind_groups_static + " x ON " +
            "s.KindergartenGroup = x.KindergartenGroupType WHERE s.StuRefNum = " + StuRefNum + ";");
        // FullNameLF comes out as "Last, First Middle", with a trailing space when MiddleName is
        // null.
        this.lbl_full_name.Text = StudentDT.Rows[0]["FullNameLF"].ToString();
        this.lbl_grade_level.Text = StudentDT.Rows[0]["DisplayGrade"].ToString(); ;
        this.lbl_student_id.Text = StudentDT.Rows[0]["StudentID"].ToString(); ;
        // BirthDate uses a two-digit year, and CurrAge is the day count divided by 365.25 and
        // truncated; 4000 days gives 10.95, which becomes 10, so the label reads like "03/15/12
        // (10)".
        this.lbl_birthdate.Text = (StudentDT.Rows[0]["BirthDate"].ToString() + " (" + StudentDT.Rows[0]["CurrAge"].ToString() + ")");

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        // Shows current-year forms only; the returned table is not needed here because
        // LoadHealthFormLinks binds the grid itself.
        LoadHealthFormLinks(StuRefNum, myConnection, currYearXXYY);

        this.update_panel_student_info.Update();
        // Clears the typed search text; the selected value was set by the caller.
        wc_students.Text = "";
    }

    /// <summary>
    /// A new grade filter always jumps to its first student and reloads that student's data and
    /// forms.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string student_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string defaultStu = LoadFirstStudent();
        wc_students.SelectedValue = defaultStu;
        Session["studentID"] = defaultStu;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        // Looks up the StuRefNum of the default student, taking the first row of the result.
        DataTable selectedStudentInfo = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_table_name + " WHERE StudentID = " + defaultStu + ";");
        string id = selectedStudentInfo.Rows[0]["StuRefNum"].ToString();
        pStuRefNum = id;
        LoadStudentData(pStuRefNum);
        wc_students.Focus();
    }

    /// <summary>
    /// Binds the grades the district or building offers, then puts the three group filters at the
    /// top.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dtGrade = new DataTable();
        // The same true flag is passed to both loaders.
        bool yearType = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dtGrade = Student.LoadGradesAllDistrict(yearType);
        }
        else
        {
            dtGrade = Student.LoadGradesAllBuilding(yearType);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dtGrade;
        ddl_grades.DataBind();
        // Insert order fixes the indexes at 0 "All Active", 1 "All Inactive", 2 "All"; Page_Load
        // relies on index 2 being "All".
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    //  \/   GridView Functions /\  //
    //  \/   gv_health_form Functions   \/   //
    public void gv_health_form_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // Every created row gets its type list filled; the lookup returns null for rows without
        // that control, and LoadFormTypes skips binding then.
        GridViewRow currentRow = e.Row;
        DropDownList ddl_health_form_type = (DropDownList)currentRow.FindControl("ddl_health_form_type");
        LoadFormTypes(ddl_health_form_type);

        //Set the row's FormTypeID as the current value of the DropDownList
        System.Data.DataRowView myDataRow = (System.Data.DataRowView)currentRow.DataItem;
        // DataItem is only set while the grid is being data-bound, so on rows rebuilt from view
        // state the selection is left as the restored one.
        if (myDataRow != null && ddl_health_form_type != null)
        {
            ddl_health_form_type.SelectedValue = (myDataRow["FormTypeID"]).ToString();
        }
    }

    /// <summary>
    /// Fills a dropdown with the health form types that apply to the session's schoolSpecsYear.
    /// </summary>
    protected void LoadFormTypes(DropDownList health_form_type)
    {

        //static_health_form_type
        string health_form_typeStatic = "static_health_form_type";
        // Convert.ToInt16 returns 0 for a missing session value, and throws for values outside
        // -32768 to 32767.
        Int16 currSchoolDate = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // A type applies when its start year is null or not after the current year, and its end
        // year is null or not before it; for year 2024, a type spanning 2020 to null is kept and
        // one ending in 2022 is dropped.
        DataTable formtypesDT = DataAccess.RunSqlQuerywithDataTable("SELECT ID AS FormTypeID, FormType AS FormTypeText FROM "
                                        + health_form_typeStatic + " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + currSchoolDate.ToString()
                                        + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + currSchoolDate.ToString() + ")"
                                        + "  ORDER BY FormTypeID;");
        // The query runs even when the list is null; only the binding is skipped.
        if (health_form_type != null)
        {
            health_form_type.DataSource = formtypesDT;
            health_form_type.DataTextField = "FormTypeText";
            health_form_type.DataValueField = "FormTypeID";
            health_form_type.DataBind();
        }

    }

    //  \/   Import Health Forms   \/   //
    protected void btn_import_health_forms_Click(object sender, EventArgs e)
    {
        // Copies last year's attachments for the current student into this year, skipping any that
        // already exist, and tells the user how many were skipped or that there was nothing to
        // copy.
        string table_name = SqlTableDefinitions.GetAYearTablename("student_health_forms");
        string last_table_name = SqlTableDefinitions.GetALastYearTablename("student_health_forms");

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        // Steps the year code back by 101; for example, "2425" becomes "2324".
        string numSub = (Convert.ToInt16(currYearXXYY) - 101).ToString();
        string lastYearXXYY = numSub; // "In the previous school year"

        string stuRefNum = pStuRefNum;
        // This call also rebinds the grid, and in doing so it drops current-year rows with no file
        // attached, so the duplicate check below only compares against rows that have files.
        DataTable dt = LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY); // "In the current school year"
        DataTable dtLastYear = LoadHealthFormLinks(stuRefNum, myConnection, lastYearXXYY);
        // For a past year, LoadHealthFormLinks returns the unfiltered table and does not touch the
        // grid.
        if (dtLastYear.Rows.Count != 0)
        {
            int totalFilesExist = 0;
            for (int j = 0; j < dtLastYear.Rows.Count; j++)
            {
                var fileName = dtLastYear.Rows[j]["FileName"].ToString();
                var creator = dtLastYear.Rows[j]["Creator"].ToString();
                var date = dtLastYear.Rows[j]["DateCreated"].ToString();
                var importDate = Common_thread_safe.ReformatDateForMySQL(date);
                var description = dtLastYear.Rows[j]["FileDescription"].ToString();
                description = Common_thread_safe.StringCleaner(description);

                // Rows with an empty file name are neither copied nor counted as existing.
                if (!String.IsNullOrEmpty(fileName))
                {
                    // A row counts as already present when both FileName and DateCreated match
                    // exactly; single quotes are doubled because the DataTable filter uses quoted
                    // string literals.
                    if (dt.Select("FileName = '" + fileName.Replace("'", "''") + "' AND DateCreated = '" + date.Replace("'", "''") + "'").Length == 0)
                    {
                        bool isshare_with_teacher = Convert.ToBoolean(dtLastYear.Rows[j]["IsShareWithTeacher"]);
                        // These Convert.ToInt16 calls throw if a stored value lies outside the
                        // 16-bit range.
                        int uploadid = Convert.ToInt16(dtLastYear.Rows[j]["FileUploadID"]);
                        int sort = Convert.ToInt16(dtLastYear.Rows[j]["SortOrder"]);
                        bool isactive = Convert.ToBoolean(dtLastYear.Rows[j]["IsActive"]);
                        int fTypeID = Convert.ToInt16(dtLastYear.Rows[j]["FormTypeID"]);
                        fileName = Common_thread_safe.StringCleaner(fileName);

                        // Saves a copy under this year, keeping the original creator, date, sort
                        // order, active flag, form type and upload id.
                        FileAttachment.SaveUpdateHealthForm(stuRefNum, Common_thread_safe.StringCleaner(creator), description, isshare_with_teacher,
                            importDate, sort, fileName, isactive, fTypeID, uploadid);
                    }
                    else
                    {
                        totalFilesExist++;
                    }
                }
            }

            // The alert reports only the skipped duplicates; copied rows get no message.
            if (totalFilesExist > 0)
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "noCanDoToo",
                    "<script language='javascript'>alert('There were " + totalFilesExist.ToString() + " file(s) already in this year.'); </script>", false);
            }
        }
        else
        {
            // Shown when the previous year had no rows at all for this student.
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "noCanDoToo",
                "<script language='javascript'>alert('This student did not have any health forms from the prior year.'); </script>", false);
        }
        // Rebinds the grid so newly copied rows appear.
        LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY);
    }

    /// <summary>
    /// Reads the hidden revision id, the user name and the current time, then reloads the
    /// current-year grid around the share checkbox.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {

        string ACTION = hdn_autosequence_id.Value;
        Int16 AutoSequenceIDAction = 0;


        // An empty value or "-1" means no revision, which keeps the id at 0; any other value must
        // parse as a 16-bit integer.
        if (ACTION != "" && ACTION != "-1")
        {
            AutoSequenceIDAction = Convert.ToInt16(ACTION);
        }

        // The current user object has to be present in the session, since it is cast and read
        // directly.
        string creator = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string minAgeDateNowString = DateTime.Now.ToString();
        string minAgeDateFormatted = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(minAgeDateNowString);
        //  Health Form
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        string stuRefNum = pStuRefNum;

        // The checkbox state is captured before the grid reload and written back after it.
        Boolean isshare_with_teacher = cb_share_with_teachers.Checked;

        LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY);

        cb_share_with_teachers.Checked = isshare_with_teacher;
    }

    /// <summary>
    /// Colors each dropdown item and the dropdown itself by the filter group: cyan for active,
    /// tomato for inactive, white for the rest.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // ListItem attributes are not kept in view state, so the handlers call this method again
        // after each postback to restore the item colors.
        foreach (ListItem item in ddl_grades.Items)
        {
            switch (item.Text)
            {
                case "All Active":
                    item.Attributes.Add("style", "background-color:" + "#00FFFF");
                    break;
                case "All Inactive":
                    item.Attributes.Add("style", "background-color:" + "#FF6347");
                    break;
                default:
                    item.Attributes.Add("style", "background-color:" + "#FFFFFF");
                    break;
            }
        }
        // The dropdown's own background follows the given text, which callers take from the
        // selected item.
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF"); //  Sets the background of the Control to Cyan
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347"); //  Sets the background of the Control to Tomato
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF"); //  Sets the background of the Control to White
                break;
        }
    }

    /// <summary>
    /// Switches to add mode: the main grid is hidden and a one-row entry grid is shown in its
    /// place.
    /// </summary>
    protected void lb_add_row_Click(object sender, EventArgs e)
    {
        lb_add_row.Visible = false;
        lb_cancel_add.Visible = true;
        lb_save_add.Visible = true;
        gv_health_form_attachment_add.Visible = true;
        gv_health_form.Visible = false;
        //Bind data to the GridView control.
        DataTable dt = CreateOneRowDataTable();
        gv_health_form_attachment_add.DataSource = dt;
        gv_health_form_attachment_add.DataBind();
    }

    // Creating  and Saving Health Form Attachments
    protected DataTable CreateOneRowDataTable()
    {
        // Builds the single blank row the entry grid binds to: shared and active set to true, sort
        // order 1, empty name and description, and FormTypeID "0".
        DataTable dt = new DataTable();
        dt.Clear();
        dt.Columns.Add("IsShareWithTeacher", typeof(bool));
        dt.Columns.Add("IsActive", typeof(bool));
        dt.Columns.Add("FileName", typeof(string));
        dt.Columns.Add("FileContents", typeof(byte));
        dt.Columns.Add("SortOrder", typeof(int));
        dt.Columns.Add("FileDescription", typeof(string));
        dt.Columns.Add("FileUploadID", typeof(String));
        dt.Columns.Add("FormTypeID", typeof(String));
        // Values follow the column order declared above.
        dt.Rows.Add(new object[] { true, true, "", null, 1, "", "" , "0" });
        return dt;
    }

    /// <summary>
    /// Saves the file chosen in the entry grid as a new health form for the current student;
    /// without a file, it only shows an alert.
    /// </summary>
    protected void lb_save_add_Click(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        string stuRefNum = pStuRefNum;

        // The entry grid always holds exactly one row, built by CreateOneRowDataTable.
        GridViewRow gr = gv_health_form_attachment_add.Rows[0];
        FileUpload fu = (FileUpload)gr.FindControl("fu_downloadable_file");
        // If the row has no upload control, nothing happens and no message is shown.
        if (fu != null)
        {
            if (fu.HasFile)
            {
                CheckBox cb_is_share_w_teach = (CheckBox)gr.FindControl("cb_is_share_w_teacher");
                string table_name = SqlTableDefinitions.GetAYearTablename("student_health_forms");

                String healthFormAttachmentFileName = fu.FileName;
                string creator = ((CurrentUserSettings)Session["currUserObject"]).UserName;
                bool isshare_with_teacher = cb_is_share_w_teach.Checked;

                bool healthFormAttachmentIsActive = ((CheckBox)gr.FindControl("cb_is_active")).Checked;

                string healthFormAttachmentDescription = ((TextBox)gr.FindControl("txt_health_form_attachment_description")).Text;
                healthFormAttachmentDescription = Common_thread_safe.StringCleaner(healthFormAttachmentDescription);

                // The chosen form type has to parse as a 16-bit integer.
                int healthForm_fType_ID = Convert.ToInt16(((DropDownList)gr.FindControl("ddl_health_form_type")).SelectedValue);

                // Passes "NOW()" as the date text, sort order 1 and id -1 for a new record, along
                // with the upload control; a return value of -1 is treated as a failed save.
                if (FileAttachment.SaveUpdateHealthForm(stuRefNum, Common_thread_safe.StringCleaner(creator), healthFormAttachmentDescription,
                isshare_with_teacher, "NOW()", 1,
                    healthFormAttachmentFileName, healthFormAttachmentIsActive,
                healthForm_fType_ID, -1, null, fu) == -1)
                {
                    ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "alertScript",
                    "<script language='javascript'>alert('There was an issue saving the file'); </script>", false);
                }

                // Reloading also leaves add mode, because LoadHealthFormLinks hides the entry grid
                // and shows the main grid again.
                LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "alertScript",
                "<script language='javascript'>alert('Please upload a file.'); </script>", false);
            }
        }
    }

    /// <summary>
    /// Leaves add mode without saving or rebinding, and puts the selected revision back in the
    /// hidden field.
    /// </summary>
    protected void lb_cancel_add_Click(object sender, EventArgs e)
    {
        lb_add_row.Visible = true;
        lb_cancel_add.Visible = false;
        lb_save_add.Visible = false;
        gv_health_form_attachment_add.Visible = false;
        gv_health_form.Visible = true;
        hdn_autosequence_id.Value = ddl_revisions.SelectedValue;
    }

    // -------- Link Button Click Handlers TO GET FILE of Health Form Attachments ----------  //
    protected void lb_link_address_Click(object sender, EventArgs e)
    {
        // Keeps the hidden revision id in step with the dropdown before the download.
        string autosequence_id = ddl_revisions.SelectedValue;
        hdn_autosequence_id.Value = autosequence_id;

        // The link's CommandArgument is the form's record number; a non-numeric value makes
        // int.Parse throw.
        int h_f_a_Number = int.Parse((sender as LinkButton).CommandArgument);
        string table_name = SqlTableDefinitions.GetAYearTablename("student_health_forms");
        string attachment_table_name = "uploadedfiles";
        string stuRefNum = pStuRefNum;

        // Looks up the stored file by student, by this year's health form table name and by record
        // number, using the first match.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FileName, FileContent, FileType FROM " + attachment_table_name + " WHERE StuRefNum = " + stuRefNum + " AND TableName = '" + table_name + "' AND RefTableKey = " + h_f_a_Number + ";");
        if (dt.Rows.Count != 0)
        {

            String attachment_File_Name = dt.Rows[0]["FileName"].ToString();
            String attachment_File_Type = dt.Rows[0]["FileType"].ToString();
            byte[] attachment_File_Content = (byte[])(dt.Rows[0]["FileContent"]);

            // Clears anything already buffered so that only the file bytes go out in the response.
            Response.Clear();
            Response.Buffer = true;

            // The attachment disposition makes the browser save the file under its stored name and
            // content type.
            Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + attachment_File_Name + "\"");
            Response.ContentType = attachment_File_Type;
            Response.BinaryWrite(attachment_File_Content);
            Response.Flush();
            // Response.End stops the page from running further, so no page markup follows the
            // file.
            Response.End();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "alertScript",
            "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }
    // ------ GridView Events -----   //
    protected void gv_health_form_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Each file link in a data row is registered as a full postback control; a file cannot be
        // returned through a partial update-panel postback.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lb_h_form_attachment_address = (LinkButton)e.Row.FindControl("lb_health_form_attachment_address");
            if (lb_h_form_attachment_address != null)
            {
                ScriptManager scriptManager = ScriptManager.GetCurrent((Page)this);
                scriptManager.RegisterPostBackControl(lb_h_form_attachment_address);
            }
        }
    }

    /// <summary>
    /// Deletes the attachment of the chosen row, rebinds the grid, and records an enrollment event
    /// when the deleted form was of the IHP type.
    /// </summary>
    protected void gv_health_form_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        GridViewRow row = gv_health_form.Rows[e.RowIndex];
        // The record number comes from a textbox in the row and has to parse as a 16-bit integer.
        var FileNum = Convert.ToInt16(((TextBox)row.FindControl("txt_health_form_attachment_number")).Text);
        var FileName = ((LinkButton)row.FindControl("lb_health_form_attachment_address")).Text;
        string stuRefNum = pStuRefNum;
        string creator = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // A false result shows an alert, but the grid is reloaded either way.
        bool isDeleted = FileAttachment.DeleteHealthForm(stuRefNum, FileNum, FileName);

        if (!isDeleted)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "alertScript",
              "<script language='javascript'>alert('There was an issue deleting the file.'); </script>", false);
        }
        hdn_autosequence_id.Value = ddl_revisions.SelectedValue;
        LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY);
        // The row object was fetched before the rebind, so it still holds the deleted form's type
        // dropdown.
        int formTypeIDVal = Convert.ToInt16(((DropDownList)row.FindControl("ddl_health_form_type")).SelectedValue);
        if (Common.IsInterestingSifStudent(stuRefNum) && formTypeIDVal == (int)Common.HealthForm.IHP)
        {
            // Update Enrollment History if the form is an IHP
            Common.Insert_SIF_Event(stuRefNum, sif_function: "CHANGE", sif_object: "StudentSchoolEnrollment",
                sif_activity_code: "A", comments: "IHP Removed - Update Enrollment History");
        }
    }

    /// <summary>
    /// Saves the edited row's flags, description and form type for the current student, then leaves
    /// edit mode and rebinds the grid.
    /// </summary>
    protected void gv_health_form_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        GridViewRow row = gv_health_form.Rows[e.RowIndex];
        string table_name = SqlTableDefinitions.GetAYearTablename("student_health_forms");

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        string creator = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string stuRefNum = pStuRefNum;
        Boolean isshare_with_teacher = ((CheckBox)row.FindControl("cb_is_share_w_teacher")).Checked;
        Boolean isActive = ((CheckBox)row.FindControl("cb_is_active")).Checked;
        // The file name comes from a label and cannot be edited here.
        string healthFormAttachmentfileName = ((Label)row.FindControl("lbl_file_name")).Text;
        string healthFormDescriptionText = ((TextBox)row.FindControl("txt_file_description")).Text;
        healthFormDescriptionText = Common_thread_safe.StringCleaner(healthFormDescriptionText);
        int healthFormNumber = Convert.ToInt16(((TextBox)row.FindControl("txt_health_form_attachment_number")).Text);
        int healthFormTypeID = Convert.ToInt16(((DropDownList)row.FindControl("ddl_health_form_type")).SelectedValue);

        // Named arguments leave the date, sort order and upload parameters at their defaults; a
        // return value of -1 is treated as a failed update.
        if (FileAttachment.SaveUpdateHealthForm(stuRefNum, Common_thread_safe.StringCleaner(creator), healthFormDescriptionText, isshare_with_teacher, isActive: isActive,
                healthFormAttachmentfileName: healthFormAttachmentfileName, healthForm_ID: healthFormNumber, healthForm_fType_ID: healthFormTypeID) == -1)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "alertScript",
               "<script language='javascript'>alert('There was an issue updating the file.'); </script>", false);
        }

        // EditIndex has to be reset before the rebind, or the row would render in edit mode again.
        gv_health_form.EditIndex = -1;
        hdn_autosequence_id.Value = ddl_revisions.SelectedValue;
        LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY);
        update_panel_health_form.Update();

        if (Common.IsInterestingSifStudent(stuRefNum) && healthFormTypeID == (int)Common.HealthForm.IHP)
        {
            // Update Enrollment History if the form is an IHP
            Common.Insert_SIF_Event(stuRefNum, sif_function: "CHANGE", sif_object: "StudentSchoolEnrollment",
                sif_activity_code: "A", comments: "IHP updated - Update Enrollment History");
        }
    }

    /// <summary>
    /// Leaves edit mode and rebinds the grid with the selected revision restored.
    /// </summary>
    protected void gv_health_form_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = gv_health_form.Rows[gv_health_form.EditIndex];
        // The reset has to happen before LoadHealthFormLinks rebinds, so that every row renders
        // read-only.
        gv_health_form.EditIndex = -1;
        string stuRefNum = pStuRefNum;
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
        hdn_autosequence_id.Value = ddl_revisions.SelectedValue;
        LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY);
    }

    /// <summary>
    /// Puts the chosen row into edit mode and copies its stored flags into the editable checkboxes.
    /// </summary>
    protected void gv_health_form_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // EditIndex is set before the rebind so that the bound row uses its edit template; the row
        // is read back after binding.
        gv_health_form.EditIndex = e.NewEditIndex;
        string stuRefNum = pStuRefNum;
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        LoadHealthFormLinks(stuRefNum, myConnection, currYearXXYY);
        GridViewRow row = gv_health_form.Rows[gv_health_form.EditIndex];
        CheckBox cb_is_shared_w_teach = (CheckBox)row.FindControl("cb_is_share_w_teacher");
        TextBox txt_is_shared_w_teach = (TextBox)row.FindControl("txt_is_share_w_teacher");
        // The hidden textboxes have to hold "True" or "False" (in any case); any other text makes
        // Convert.ToBoolean throw.
        cb_is_shared_w_teach.Checked = Convert.ToBoolean(txt_is_shared_w_teach.Text);

        CheckBox cb_isActive = (CheckBox)row.FindControl("cb_is_active");
        TextBox txt_isActive = (TextBox)row.FindControl("txt_is_active");
        cb_isActive.Checked = Convert.ToBoolean(txt_isActive.Text);

        cb_is_shared_w_teach.Focus();
        hdn_autosequence_id.Value = ddl_revisions.SelectedValue;

    }

    /// <summary>
    /// Loads the student's health forms for the given year and returns them. Only for the session's
    /// current year does it also drop rows without a file, bind the grid sorted by newest upload,
    /// and reset the add-mode controls.
    /// </summary>
    protected DataTable LoadHealthFormLinks(string stuRefNum, MySqlConnection myConnection, string yearXXYY)
    {
        string currYearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();

        DataTable dt = FileAttachment.LoadHealthForms(stuRefNum, myConnection, yearXXYY);

        // Past-year calls, as used by the import, return every row and leave the page controls
        // untouched.
        if (yearXXYY == currYearXXYY)
        {
            // Rows to drop are gathered first and removed after the loop, so the loop's indexes
            // stay valid while it runs.
            List<DataRow> removeDataRows = new List<DataRow>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (!Convert.ToBoolean(dt.Rows[i]["HasFileAttached"]))
                {
                    removeDataRows.Add(dt.Rows[i]);
                }
            }

            foreach (DataRow row in removeDataRows)
            {
                dt.Rows.Remove(row);
            }

            // Commits the removals, so the returned table holds only rows with files and no
            // pending row states.
            dt.AcceptChanges();

            DataTable sortedme = dt;
            if (sortedme.Rows.Count != 0)
            {
                // Sorting produces a separate table for the grid; the table returned below keeps
                // the load order.
                DataView dv = sortedme.DefaultView;
                dv.Sort = "FileUploadID DESC";
                sortedme = dv.ToTable();
            }

            gv_health_form.DataSource = sortedme;
            gv_health_form.DataBind();

            // Rebinding always leaves add mode.
            lb_add_row.Visible = true;
            lb_cancel_add.Visible = false;
            lb_save_add.Visible = false;
            gv_health_form_attachment_add.Visible = false;
            gv_health_form.Visible = true;

        }
        // For the current year, the returned table is the filtered, unsorted one.
        return dt;
    }
    #endregion Page/Control Events
}
