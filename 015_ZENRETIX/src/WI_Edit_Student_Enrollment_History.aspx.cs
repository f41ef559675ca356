/*
 * Shows one selected student's details and that student's enrollment history rows for the
 * session's school year, and lets users with the right privilege add, edit and delete those rows.
 * A grade filter dropdown decides which students the combo box lists and which students the
 * previous and next buttons cycle through. Each path that switches to a student writes
 * Session["studentID"], keeps the StuRefNum in view state through pStuRefNum, and calls
 * LoadStudentData, which also reloads the history grid. While a new row is being entered, the
 * history grid and a one-row add grid swap visibility. All database work is done by building SQL
 * strings that go to DataAccess, keyed by StudentID, StuRefNum and AutoSequenceID.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using NorleTro;

public partial class WI_Edit_Student_Enrollment_History : System.Web.UI.Page
{
    protected Panel pnl_notindistrict;
    protected Label lbl_Read_Only;
    protected Label lbl_grade;
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected Button btn_previous_student;
    protected Button btn_next_student;
    protected UpdatePanel update_panel_student_info;
    protected Panel pnl_student_info;
    protected Label lbl_student_name;
    protected Label Label4;
    protected Label Label5;
    protected Label Label6;
    protected Label lbl_full_name;
    protected Label lbl_grade_level;
    protected Label lbl_student_id;
    protected Label lbl_birthdate;
    protected UpdatePanel update_panel_info;
    protected Panel pnl_info;
    protected Label lbl_info_1;
    protected Label lbl_info_2;
    protected UpdatePanel update_panel_enrollment_history;
    protected LinkButton lb_add_row;
    protected LinkButton lb_save_add;
    protected LinkButton lb_cancel_add;
    protected Panel pnl_enrollment_history;
    protected Panel pnl_add;
    /// <summary>
    /// One-row grid whose template textboxes collect a new history row; it is visible only between
    /// clicking the add button and either saving or cancelling.
    /// </summary>
    protected GridView gv_enrollment_history_add;
    protected HiddenField hdn_concurrency_enrollment_history;
    /// <summary>
    /// Main history grid, bound to the rows of the current student and school year; its EditIndex
    /// selects the one row shown in edit mode.
    /// </summary>
    protected GridView gv_enrollment_history;

    #region Properties

    /// <summary>
    /// StuRefNum of the student currently shown, kept in view state so it survives postbacks; it
    /// returns an empty string before any student has been loaded. LoadEnrollmentHistory and the
    /// insert read it directly, so it must be set before they run.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] != null)
            {
                return (string)ViewState["StuRefNum"];
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Stored in view state but not read or written by any method of this class; it returns an
    /// empty string until set.
    /// </summary>
    public string pStuIDNum
    {
        get
        {
            if (ViewState["pStuIDNum"] != null)
            {
                return (string)ViewState["pStuIDNum"];
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            ViewState["pStuIDNum"] = value;
        }
    }

    /// <summary>
    /// Result of the user's privilege check on the first request; it defaults to false, so the
    /// history grid's first column stays hidden if view state never received a value.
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
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// State reporting privilege level, read once on the first request. A value of 3 stops the page
    /// load, and only a value of 1 turns on the add, edit and delete buttons in LoadStudentData. It
    /// defaults to 0, which enables none of them.
    /// </summary>
    public int stateRpt_Privs
    {
        get
        {
            if (ViewState["stateRpt_Privs"] == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["stateRpt_Privs"];
            }
        }
        set
        {
            ViewState["stateRpt_Privs"] = value;
        }
    }

    #endregion /Properties

    #region Methods / Events

    // Quote and escape a value for use in a SQL statement
    protected static string SqlQuote(string value)
    {
        // A null value is treated as empty, so null becomes two single quotes; the result already
        // carries its surrounding quotes and goes straight into the SQL text.
        return "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "") + "'";
    }

    /// <summary>
    /// Runs the whole start-up sequence on the first request only. Postbacks rely on view state and
    /// on the event handlers below to keep the grade list, the selected student and the grids in
    /// place.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Resolves the students table name through SqlTableDefinitions; the same call appears in
        // each handler that queries that table.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        if (!this.Page.IsPostBack == true)
        {
            // Read-only notice
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(7);
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }

            // With a value of 3 the alert is registered and the method returns before grades or
            // students load, so the page renders with no student data.
            stateRpt_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;
            if (stateRpt_Privs == 3)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoStateReportPrivs", "<script language='javascript'>alert('You do not have user privileges for State Reporting.'); </script>", false);
                return;
            }

            // Fill the grade dropdown
            LoadGrades();

            // Load the first student and show their information (default: all students)
            LoadFirstStudent();

            // The dropdown starts on index 0, which is "All Active" after LoadGrades, so the first
            // LoadFirstStudent call uses the active-students list. That call can also switch the
            // selection to "All" when the list is empty.
            ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

            // load first student id in this grade
            string stuIDFirstStudentLoaded = this.LoadFirstStudent();

            /* First, we need to determine if we can use the studentID from the session */
            string studentIDSessionValue = "0";

            // student id null in session?
            if (Session["studentID"] == null)
            {
                // A missing session value is treated the same as "0", meaning no student was
                // carried in from earlier.
                studentIDSessionValue = "0";
            }
            else
            {
                studentIDSessionValue = Session["studentID"].ToString();
            }

            if (studentIDSessionValue == "0")
            {
                // Falls back to the first student of the current filter, or to an empty value when
                // LoadFirstStudent found nobody.
                wc_students.SelectedValue = stuIDFirstStudentLoaded;
            }
            else
            {
                // set value
                wc_students.SelectedValue = studentIDSessionValue;

                // no match in rad combobox?
                if (wc_students.SelectedValue == "")
                {
                    // The code treats an empty SelectedValue after the assignment as "no item with
                    // that StudentID is in the combo box", and falls back to the first student.
                    wc_students.SelectedValue = stuIDFirstStudentLoaded;
                }
                else
                {
                    // Check if current student is included in the currently selected grade dropdown list
                    string sql = "SELECT IsMember FROM " + studentsTable + " WHERE StudentID = " + SqlQuote(wc_students.SelectedValue) + ";";
                    // Reads the IsMember flag of the stored student to decide whether the grade
                    // filter has to widen.
                    DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);


                    // Edge Case: Delete a student after page is loaded. User will not be able select that student.
                    if (dt.Rows.Count == 0)
                    {
                        // The student no longer exists, so the session value is cleared and the
                        // same URL is requested again. On that request the session check takes the
                        // first-student path.
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }

                    // Convert.ToBoolean accepts the stored column value, for example a tinyint 0
                    // or 1 or a boolean.
                    bool isMember = Convert.ToBoolean(dt.Rows[0]["IsMember"]);

                    // Student is not in current grades dropdown selected value
                    if (isMember == false)
                    {
                        // Select All grades
                        ddl_grades.SelectedIndex = 2;
                        // Index 2 is "All" because LoadGrades inserts "All Active", "All Inactive"
                        // and "All" at positions 0, 1 and 2 ahead of the data-bound grades.
                        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // load student data
            string studentID = wc_students.SelectedValue;
            // Stores whatever the combo box ended on, so later requests start from this student.
            Session["studentID"] = studentID;

            // Get the StuRefNum
            string sql2 = "SELECT StuRefNum FROM " + studentsTable + " WHERE StudentID = " + SqlQuote(studentID) + ";";
            // Rows[0] assumes the StudentID matched a row; an empty selection would match none.
            string StuRefNum = DataAccess.RunSqlQuerywithDataTable(sql2).Rows[0]["StuRefNum"].ToString();
            pStuRefNum = StuRefNum;

            // LoadStudentData already reloads the enrollment history, so the next call binds the
            // grid a second time with the same data.
            this.LoadStudentData(StuRefNum);
            this.LoadEnrollmentHistory();
        }
    }

    /// <summary>
    /// A new filter always jumps to the first student of that filter rather than keeping the
    /// current one.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        // LoadFirstStudent may itself move the selection from "All Active" or "All Inactive" to
        // "All" when those lists are empty, before the color is applied below.
        string stuIDFirstStudentLoaded = this.LoadFirstStudent();
        wc_students.SelectedValue = stuIDFirstStudentLoaded;
        Session["studentID"] = stuIDFirstStudentLoaded;

        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        // Get the StuRefNum
        string sql2 = "SELECT StuRefNum FROM " + studentsTable + " WHERE StudentID = " + stuIDFirstStudentLoaded + ";";
        // The StudentID is placed in the SQL without quotes, and Rows[0] expects exactly one
        // matching student.
        string StuRefNum = DataAccess.RunSqlQuerywithDataTable(sql2).Rows[0]["StuRefNum"].ToString();
        pStuRefNum = StuRefNum;

        // The return value of this repeated call is discarded; pStuRefNum was already set from the
        // first call.
        this.LoadFirstStudent();
        this.LoadStudentData(pStuRefNum);

        wc_students.Focus();
    }

    /// <summary>
    /// Binds the grades from the district-wide or the building list, depending on
    /// Lic_Specs.LoggedIntoDistrict, then puts the three fixed filter entries ahead of them.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();

        bool studentLiveDataSource = true;

        // Note:  This is not instead, instead of filter by grade.
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            dt = Student.LoadGradesAllDistrict(studentLiveDataSource);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(studentLiveDataSource);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();

        // Add filter options for grade level (Active / Inactive / All)
        ddl_grades.Items.Insert(0, "All Active");
        // Items.Insert with a string gives each entry the same text and value, which is why the
        // switch statements in LoadFirstStudent and LoadStudents can match on SelectedValue.
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Picks the student list for the selected filter and returns the StudentID of its first row,
    /// or an empty string when every fallback is empty. Each "All" variant first asks for the
    /// district or building list, then falls back to grade "98" (shown as Adult by LoadStudentData)
    /// with the second argument false.
    /// </summary>
    protected string LoadFirstStudent()
    {
        // Get current grade
        string selectedGradeValue = this.ddl_grades.SelectedValue;

        DataTable dt = new DataTable();

        bool studentLiveDataSource = true;
        bool matchAll = false;
        bool outOfDistrict = false;

        switch (selectedGradeValue)
        {
            case "All":
                matchAll = true;
                outOfDistrict = true;

                // "All" asks for the list with both flags true; an empty result falls back to
                // grade 98, and the dropdown selection is left unchanged.
                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt = Student.LoadStudentNamesDistrict(studentLiveDataSource, matchAll, outOfDistrict);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(studentLiveDataSource, matchAll, outOfDistrict);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                matchAll = true;
                // "All Active" is the same request as "All" except that outOfDistrict is false.
                outOfDistrict = false;

                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt = Student.LoadStudentNamesDistrict(studentLiveDataSource, matchAll, outOfDistrict);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(studentLiveDataSource, matchAll, outOfDistrict);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }

                if (dt.Rows.Count == 0)
                {
                    // As a last resort the filter itself switches to "All" and the wider list is
                    // loaded, so the caller sees the changed selection. For example, a building
                    // with no active students and no adults ends on "All" showing its other
                    // students.
                    this.ddl_grades.SelectedValue = "All";
                    matchAll = true;
                    outOfDistrict = true;

                    if (Lic_Specs.LoggedIntoDistrict() == true)
                    {
                        dt = Student.LoadStudentNamesDistrict(studentLiveDataSource, matchAll, outOfDistrict);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(studentLiveDataSource, matchAll, outOfDistrict);
                    }
                }
                break;
            case "All Inactive":
                // "All Inactive" uses matchAll false with outOfDistrict true, and follows the same
                // grade 98 then "All" fallback chain as "All Active".
                matchAll = false;
                outOfDistrict = true;

                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt = Student.LoadStudentNamesDistrict(studentLiveDataSource, matchAll, outOfDistrict);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(studentLiveDataSource, matchAll, outOfDistrict);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }

                if (dt.Rows.Count == 0)
                {
                    this.ddl_grades.SelectedValue = "All";
                    matchAll = true;
                    outOfDistrict = true;

                    if (Lic_Specs.LoggedIntoDistrict() == true)
                    {
                        dt = Student.LoadStudentNamesDistrict(studentLiveDataSource, matchAll, outOfDistrict);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(studentLiveDataSource, matchAll, outOfDistrict);
                    }
                }
                break;
            default:
                matchAll = true;

                // A grade named "Adults" is loaded as grade 98 with the second argument false; any
                // other value, such as a grade number, is passed through with matchAll true.
                if (selectedGradeValue == "Adults")
                {
                    dt = Student.LoadStudentNamesByGrade("98", false); // Adults must not be active
                }
                else
                {
                    dt = Student.LoadStudentNamesByGrade(selectedGradeValue, matchAll);
                }

                break;
        }

        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }

        return "";
    }

    /// <summary>
    /// Same filter mapping as LoadFirstStudent but returns the whole list, and passes strictMatch
    /// together with the limit and search expression (both empty from every caller here). Unlike
    /// LoadFirstStudent, it never changes the dropdown and has no final fallback to "All".
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt = new DataTable();

        bool strictMatch = true, matchAll = true;
        bool outOfDistrict = true;

        switch (grade)
        {
            case "All":
                outOfDistrict = true;
                matchAll = true;

                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt = Student.LoadStudentNamesDistrict(strictMatch, limit, expression, matchAll, outOfDistrict);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(strictMatch, limit, expression, matchAll, outOfDistrict);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                outOfDistrict = false;
                matchAll = true;

                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt = Student.LoadStudentNamesDistrict(strictMatch, limit, expression, matchAll, outOfDistrict);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(strictMatch, limit, expression, matchAll, outOfDistrict);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                outOfDistrict = true;
                matchAll = false;

                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt = Student.LoadStudentNamesDistrict(strictMatch, limit, expression, matchAll, outOfDistrict);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(strictMatch, limit, expression, matchAll, outOfDistrict);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            default:
                matchAll = true;

                if (grade == "Adults")
                {
                    dt = Student.LoadStudentNamesByGrade("98", false); // Adults must not be active
                }
                else
                {
                    dt = Student.LoadStudentNamesByGrade(grade, matchAll);
                }

                break;
        }

        return dt;
    }

    /// <summary>
    /// Telerik load-on-demand handler that fills the student combo box when it asks for items. It
    /// rebinds the full list for the current grade filter, showing FullName and storing StudentID
    /// as each item's value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + 150.ToString();

        // No filters applied
        // Set limit before and don't pass it to stored procedure.
        DataTable dt = this.LoadStudents("", "", ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Loads the chosen student only when the combo box holds a StudentID; an empty selection just
    /// restores the color and focus.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");

        // pull state id of selected student
        string studentID = wc_students.SelectedValue;

        // change grade color option
         this.ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        if (studentID != "")
        {
            // pass to the session
            Session["studentID"] = studentID;

            // Get the StuRefNum
            string sql = "SELECT StuRefNum FROM " + students_table + " WHERE StudentID = " + SqlQuote(studentID) + ";";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            // Rows[0] expects the selected StudentID to still exist in the students table.
            string StuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            pStuRefNum = StuRefNum;

            LoadStudentData(pStuRefNum);
        }

        wc_students.Focus();
    }
  
    /// <summary>
    /// Moves to the previous student in the current filter's list and wraps from the first to the
    /// last. For example, with 5 students and the current one at index 0, it loads index 4. The
    /// list needs at least one row.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        // Load student via filter or default to grade
        DataTable dt_students = this.LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        int last_student = dt_students.Rows.Count - 1;
        int current_student = 0;

        string stu_ref_num = "";
        var stu_id_prev = "";

        // loop through dropdown values
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            stu_ref_num = dt_students.Rows[i]["StuRefNum"].ToString();

            // if selected id is same as current, set to previous
            if (pStuRefNum == stu_ref_num)
            {
                current_student = i;
                break;
            }
        }

        // A current student that is not found also leaves index 0, so it too wraps to the last
        // row.
        if (current_student == 0)
        {
            stu_ref_num = dt_students.Rows[last_student]["StuRefNum"].ToString();
            stu_id_prev = dt_students.Rows[last_student]["StudentID"].ToString();
        }
        else
        {
            stu_ref_num = dt_students.Rows[current_student - 1]["StuRefNum"].ToString();
            stu_id_prev = dt_students.Rows[current_student - 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = stu_id_prev;
        Session["studentID"] = stu_id_prev;

        pStuRefNum = stu_ref_num;
        this.LoadStudentData(pStuRefNum);

        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the next student and wraps from the last back to the first. For example, with 5
    /// students and the current one at index 4, it loads index 0; with a single student, it reloads
    /// that same student.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        // Load student via filter or default to grade
        DataTable dt_students = this.LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);

        int last_student = dt_students.Rows.Count - 1;
        int current_student = 0;

        string stu_ref_num = "";
        var stu_id_next = "";

        // loop through dropdown values
        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            stu_ref_num = dt_students.Rows[i]["StuRefNum"].ToString();

            // if selected id is same as current, set to next
            if (pStuRefNum == stu_ref_num)
            {
                current_student = i;
                break;
            }
        }

        // When the current student is not in the list, current_student stays 0, so the second row
        // (index 1) is loaded when there is one.
        if (current_student == last_student)
        {
            stu_ref_num = dt_students.Rows[0]["StuRefNum"].ToString();
            stu_id_next = dt_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            stu_ref_num = dt_students.Rows[current_student + 1]["StuRefNum"].ToString();
            stu_id_next = dt_students.Rows[current_student + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = stu_id_next;
        Session["studentID"] = stu_id_next;

        pStuRefNum = stu_ref_num;
        this.LoadStudentData(pStuRefNum);

        wc_students.Focus();
    }

    /// <summary>
    /// Fills the header labels for one student, reloads that student's history, and sets which grid
    /// actions are offered from stateRpt_Privs.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        // DisplayGrade shows "Adult" for grade 98, the kindergarten group description for grade 0,
        // and the number otherwise. CurrAge truncates days divided by 365.25, for example 3652
        // days gives 9.998, shown as 9. The inner join returns no row for a student whose
        // KindergartenGroup has no match, and Rows[0] then fails.
        string sql = "SELECT s.StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge FROM " + studentsTable + " s JOIN static_kindergartengroups x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.StuRefNum = " + StuRefNum + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
        lbl_full_name.Text = dt.Rows[0]["FullNameLF"].ToString();
        lbl_grade_level.Text = dt.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id.Text = dt.Rows[0]["StudentID"].ToString();
        // The birthdate uses a two-digit year and carries the age in parentheses, for example
        // 04/15/12 (9).
        lbl_birthdate.Text = dt.Rows[0]["BirthDate"].ToString() + " (" + dt.Rows[0]["CurrAge"].ToString() + ")";;
        
        this.LoadEnrollmentHistory();

        // Add, edit and delete are offered only at privilege level 1, and the setting is reapplied
        // every time a student is loaded.
        lb_add_row.Visible = (stateRpt_Privs == 1);
        gv_enrollment_history.AutoGenerateEditButton = (stateRpt_Privs == 1);
        gv_enrollment_history.AutoGenerateDeleteButton = (stateRpt_Privs == 1);
        update_panel_student_info.Update();

        // Empties the combo box's typed text once the student has been loaded.
        this.wc_students.Text = "";
    }

    /// <summary>
    /// Binds the history grid to the rows for pStuRefNum in the session's school year, formatting
    /// dates with a four-digit year. It is called after every insert, update, delete, edit start
    /// and cancel so the grid matches the table.
    /// </summary>
    protected void LoadEnrollmentHistory()
    {
        string tbl_enrl_hist = "EnrollmentHistory_WI";

        // UPDATESSPECYRFALL
        Int16 selectedSchoolYear;
        // Convert.ToInt16 turns a missing session value into 0, which would match no rows for
        // YearAsOfFall.
        selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string sql = "SELECT AutoSequenceID , PossibleDaysAttendance , ActualDaysAttendance , DATE_FORMAT(BeginDate, '%m/%d/%Y') AS BeginDate , DATE_FORMAT(EndDate, '%m/%d/%Y') AS EndDate FROM " + tbl_enrl_hist + " WHERE StuRefNum = " + this.pStuRefNum + " AND YearAsOfFall=" + selectedSchoolYear + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
        // The grid's first column is shown only when edit_allowed is true.
        gv_enrollment_history.Columns[0].Visible = edit_allowed;

        gv_enrollment_history.DataSource = dt;
        gv_enrollment_history.DataBind();

        // Forces the history update panel to refresh during a partial postback.
        update_panel_enrollment_history.Update();
    }

    // creation of empty datatable for insertion gridview
    protected DataTable CreateOneRowDataTable()
    {
        DataTable dt = new DataTable();

        dt.Clear();
        dt.Columns.Add("AutoSequenceID", typeof(string));
        dt.Columns.Add("PossibleDaysAttendance", typeof(string));
        dt.Columns.Add("ActualDaysAttendance", typeof(string));
        dt.Columns.Add("BeginDate", typeof(string));
        dt.Columns.Add("EndDate", typeof(string));

        // Only three values are given for five columns, so BeginDate and EndDate take their
        // default null values. The one row makes the add grid render one set of input textboxes.
        dt.Rows.Add(new object[] { "", "", "" });

        return dt;
    }
    
    // Add
    protected void lb_add_row_OnClick(object sender, EventArgs e)
    {
        lb_add_row.Visible = false;
        lb_cancel_add.Visible = true;
        lb_save_add.Visible = true;

        gv_enrollment_history_add.Visible = true;
        gv_enrollment_history.Visible = false;

        DataTable dt = CreateOneRowDataTable();

        gv_enrollment_history_add.DataSource = dt;
        gv_enrollment_history_add.DataBind();
    }
    
    /// <summary>
    /// Restores the normal view without saving; whatever was typed into the add grid is simply no
    /// longer shown.
    /// </summary>
    protected void lb_cancel_add_OnClick(object sender, EventArgs e)
    {
        lb_add_row.Visible = true;
        lb_cancel_add.Visible = false;
        lb_save_add.Visible = false;

        gv_enrollment_history_add.Visible = false;
        gv_enrollment_history.Visible = true;
    }
    
    /// <summary>
    /// Inserts one history row from the add grid for the current student and school year, then
    /// returns to the normal view. Empty dates and empty cleaned day counts are stored as the
    /// unquoted literal NULL, and other values go in quoted.
    /// </summary>
    protected void lb_save_add_OnClick(object sender, EventArgs e)
    {
        string tbl_enrl_hist = "EnrollmentHistory_WI";

        // Assumes Session["currUserObject"] holds a CurrentUserSettings instance; the user name
        // goes into UpdateUsername.
        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // get the only row in the add gridview (because of the gridview structure)
        GridViewRow row_add = gv_enrollment_history_add.Rows[0];

        // UPDATESPECYRFALL
        Int16 selectedSchoolYear;
        selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string beginDate = ((TextBox)row_add.FindControl("txt_begin_date")).Text;
        if (beginDate != "")
        {
            // Dates are reformatted through ReformatDateForMySQL before quoting; the empty check
            // runs on the raw text.
            beginDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(beginDate);
            beginDate = SqlQuote(beginDate);
        }
        else
        {
            beginDate = "NULL";
        }

        string endDate = ((TextBox)row_add.FindControl("txt_end_date")).Text;
        if (endDate != "")
        {
            endDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(endDate);
            endDate = SqlQuote(endDate);
        }
        else
        {
            endDate = "NULL";
        }

        string possibleDaysAttendance = ((TextBox)row_add.FindControl("txt_possible_days_attendance")).Text;
        possibleDaysAttendance = GalmeNia.Common_thread_safe.StringCleaner(possibleDaysAttendance);

        string actualDaysAttendance = ((TextBox)row_add.FindControl("txt_actual_days_attendance")).Text;
        actualDaysAttendance = GalmeNia.Common_thread_safe.StringCleaner(actualDaysAttendance);

        // The empty check runs after StringCleaner, so input that cleans down to nothing is stored
        // as NULL.
        if(possibleDaysAttendance == "")
        {
            possibleDaysAttendance = "NULL";
        }
        else
        {
            possibleDaysAttendance = SqlQuote(possibleDaysAttendance);
        }
        if (actualDaysAttendance == "")
        {
            actualDaysAttendance = "NULL";
        }
        else
        {
            actualDaysAttendance = SqlQuote(actualDaysAttendance);
        }

        // Build string
        string sql = "INSERT INTO " + tbl_enrl_hist + " (StuRefNum, YearAsOfFall, BeginDate, EndDate, PossibleDaysAttendance, ActualDaysAttendance, UpdateUsername, UpdateDate) " +
                        " VALUES (" + pStuRefNum + ", " + selectedSchoolYear + ", " + beginDate + ", " + endDate + ", " + possibleDaysAttendance + ", " + actualDaysAttendance + ", " +
                                   SqlQuote(updateUser) + ", NOW());";

        // Run insert
        DataAccess.RunNonQueryTransaction(sql);

        // Reload the enrollment history
        this.LoadEnrollmentHistory();

        // Show "Add a Row" linkbutton again and hide "Cancel" adn "Save" linkbuttons
        lb_add_row.Visible = true;
        // The history was already reloaded above, so the main grid shows the new row once it is
        // made visible again.
        lb_cancel_add.Visible = false;
        lb_save_add.Visible = false;

        // Show the original gridview and hide the add gridview
        gv_enrollment_history_add.Visible = false;
        gv_enrollment_history.Visible = true;
    }

    // Edit
    protected void gv_enrollment_history_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Setting EditIndex and rebinding makes the grid render that row with its edit template,
        // so the edit textboxes can be found in the rebound row below.
        gv_enrollment_history.EditIndex = e.NewEditIndex;
        this.LoadEnrollmentHistory();
        
        GridViewRow currentRow = gv_enrollment_history.Rows[gv_enrollment_history.EditIndex];

        // Add IsDate Validation to textbox
        TextBox txt_begin_date = (TextBox)currentRow.FindControl("txt_begin_date");
        string begin_date_id = txt_begin_date.ClientID.ToString();
        // ClientID is the rendered element id, so the browser's IsDate function receives the id of
        // this exact textbox.
        txt_begin_date.Attributes.Add("onblur", "return IsDate('" + begin_date_id + "');");

        // Add IsDate Validation to textbox
        TextBox txt_end_date = (TextBox)currentRow.FindControl("txt_end_date");
        string end_date_id = txt_end_date.ClientID.ToString();
        txt_end_date.Attributes.Add("onblur", "return IsDate('" + end_date_id + "');");

        // Add Validations for Days
        TextBox txt_possible_days_attendance = (TextBox)currentRow.FindControl("txt_possible_days_attendance");
        string possible_days_att_id = txt_possible_days_attendance.ClientID.ToString();
        // The two day-count boxes get the browser's ValidateDays function on blur, in the same way
        // as the date boxes.
        txt_possible_days_attendance.Attributes.Add("onblur", "return ValidateDays('" + possible_days_att_id + "');");

        TextBox txt_actual_days_attendance = (TextBox)currentRow.FindControl("txt_actual_days_attendance");
        string actual_days_att_id = txt_actual_days_attendance.ClientID.ToString();
        txt_actual_days_attendance.Attributes.Add("onblur", "return ValidateDays('" + actual_days_att_id + "');");

        // Focus on possible days attendance
        txt_possible_days_attendance.Focus();
    }

    /// <summary>
    /// Setting EditIndex to -1 and rebinding returns every row to display mode and drops the
    /// unsaved edits.
    /// </summary>
    protected void gv_enrollment_history_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow currentRow = gv_enrollment_history.Rows[gv_enrollment_history.EditIndex];
        gv_enrollment_history.EditIndex = -1;
        this.LoadEnrollmentHistory();
    }

    // Delete
    protected void gv_enrollment_history_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string tbl_enrl_hist = "EnrollmentHistory_WI";
        // The row's AutoSequenceID is read from a textbox in its template and is the only key the
        // DELETE uses.
        string autosequence = ((TextBox)gv_enrollment_history.Rows[e.RowIndex].FindControl("txt_autosequence_number")).Text;

        // Build string
        string sql = "DELETE FROM " + tbl_enrl_hist + " WHERE AutoSequenceID = " + SqlQuote(autosequence) + ";";

        // Run delete
        DataAccess.RunNonQueryTransaction(sql);

        // Reload the enrollment history
        this.LoadEnrollmentHistory();
    }

    // Update
    protected void gv_enrollment_history_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // Writes the edited row back by AutoSequenceID, using the same NULL and quoting rules as
        // the insert, and stamps the user and NOW().
        string tbl_enrl_hist = "EnrollmentHistory_WI";

        string updateUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        GridViewRow row = gv_enrollment_history.Rows[e.RowIndex];
        int rowIndex = row.RowIndex;

        // Get autosequenceid
        string autoSeq = ((TextBox)row.FindControl("txt_autosequence_number")).Text;
        string beginDate = ((TextBox)row.FindControl("txt_begin_date")).Text;

        // Handle null fields
        if (beginDate != "")
        {
            beginDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(beginDate);
            beginDate = SqlQuote(beginDate);
        }
        else
        {
            beginDate = "NULL";
        }

        string endDate = ((TextBox)row.FindControl("txt_end_date")).Text;

        // Handle null fields
        if (endDate != "")
        {
            endDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(endDate);
            endDate = SqlQuote(endDate);
        }
        else
        {
            endDate = "NULL";
        }

        // Handling ill formed characters
        string possibleDaysAttendance = ((TextBox)row.FindControl("txt_possible_days_attendance")).Text;
        possibleDaysAttendance = GalmeNia.Common_thread_safe.StringCleaner(possibleDaysAttendance);

        string actualDaysAttendance = ((TextBox)row.FindControl("txt_actual_days_attendance")).Text;
        actualDaysAttendance = GalmeNia.Common_thread_safe.StringCleaner(actualDaysAttendance);

        // Convert empty to null
        if (possibleDaysAttendance == "")
        {
            possibleDaysAttendance = "NULL";
        }
        else
        {
            possibleDaysAttendance = SqlQuote(possibleDaysAttendance);
        }

        // Convert empty to null
        if (actualDaysAttendance == "")
        {
            actualDaysAttendance = "NULL";
        }
        else
        {
            actualDaysAttendance = SqlQuote(actualDaysAttendance);
        }
        
        // Build update string
        string sql = "UPDATE " + tbl_enrl_hist + " " +
                        "SET BeginDate = " + beginDate + " , EndDate = " + endDate + " , PossibleDaysAttendance = " + possibleDaysAttendance + " , ActualDaysAttendance = " + actualDaysAttendance + " , " +
                            "UpdateUsername = " + SqlQuote(updateUser) + " , UpdateDate = NOW() " +
                         "WHERE AutoSequenceID = " + SqlQuote(autoSeq) + ";";

        // Run update
        DataAccess.RunNonQueryTransaction(sql);

        // Reload the section
        gv_enrollment_history.EditIndex = -1;
        this.LoadEnrollmentHistory();
    }

    /// <summary>
    /// Colors the "All Active" and "All Inactive" entries and sets the dropdown background from the
    /// given text, with white for everything else. ListItem attributes are not kept in view state,
    /// so the handlers call this again on each postback that renders the list.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Change color of dropdown options
        foreach (ListItem li in ddl_grades.Items)
        {
            switch (li.Text)
            {
                case "All Active":
                    li.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    li.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    li.Attributes.Add("style", "background-color:#FFFFFF"); // white default
                    break;
            }
        }

        // Change color of dropdown
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }

    #endregion /Methods / Events
}
