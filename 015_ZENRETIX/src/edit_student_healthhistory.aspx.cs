/*
 * Runs a page for viewing and editing one student's health-history records, plus one attached file
 * per student, against MySQL tables built with string-concatenated SQL. The current student is
 * carried across postbacks in view state (pStuRefNum) and across pages in Session["studentID"]. On
 * the first request Page_Load fills the grade filter, picks a student and binds the header labels
 * and the history grid. Later postbacks change student, grade, or grid edit state, and each path
 * ends by calling LoadStudentData and/or LoadHealthHistoryData to rebind. Grid editing keeps a
 * single row in edit mode (EditIndex), and cascading category, FieldA and FieldB dropdowns are
 * rebuilt by UpdateEditRowDisplay.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.IO;
using System.Globalization;
using GalmeNia;

public partial class edit_student_healthhistory : System.Web.UI.Page
{
    /// <summary>
    /// Edit permission kept in view state so it survives postbacks without re-querying privileges;
    /// reads as false until Page_Load sets it on the first request.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (this.ViewState["edit_allowed"] == null)
                return false;
            else
                return (bool)this.ViewState["edit_allowed"];
        }
        set
        {
            this.ViewState["edit_allowed"] = value;
        }
    }
    // concurrency_check_flag = 0 ==> Don't do concurrency check
    // concurrency_check_flag = 1 ==> DO concurrency check
    private int concurrency_check_flag;

    /// <summary>
    /// StuRefNum of the student currently shown, kept in view state; returns an empty string when
    /// nothing has been stored yet. Most handlers read it instead of the grid or combo, because
    /// LoadHealthHistoryData clears the combo's selection.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string sRtn = (string)ViewState["StuRefNum"];
            return sRtn != null ? sRtn : string.Empty;
        }

        set
        {
            ViewState["StuRefNum"] = value;
        }
    }
    /// <summary>
    /// Stored as a string in view state and converted back with ToInt16; reads as 0 when unset. The
    /// value is injected into the history query as a constant SortOrder column.
    /// </summary>
    public int pSortOrder
    {
        get
        {
            string sRtn = (string)ViewState["SortOrder"];
            return sRtn != null ? System.Convert.ToInt16(sRtn) : 0;
        }

        set
        {
            ViewState["SortOrder"] = System.Convert.ToString(value);
        }
    }
//-------------------------------- on-screen form setup -------------
    protected void Page_Load(object sender, EventArgs e)
    {
        string Students_tblname = SqlTableDefinitions.GetAYearTablename("Students");
        // Everything below runs only on the first GET; postbacks rely on view state and the
        // individual event handlers to keep the page current.
        if (!Page.IsPostBack)
        {
            //Check to see if user is allowed to edit
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(5);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            lb_add_hhistory.Visible = edit_allowed;

            // LoadGrades must run before LoadFirstStudent and ChangeGradeDropdownColor, because
            // both read ddl_grades' current selection and the list is empty until it is bound.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            // The first student for the selected grade filter is the fallback whenever the session
            // has no student or its student is not in the combo.
            String dflt_StudentID = LoadFirstStudent();
            string selected_StudentID = "0";
            if (Session["studentID"] == null)
            {
                selected_StudentID = "0";
            }
            else
            {
                selected_StudentID = Session["studentID"].ToString();
            }
            // "0" means no student was carried over in Session, so the grade filter's first
            // student is used.
            if (selected_StudentID == "0") 
            {
                wc_students.SelectedValue = dflt_StudentID;
            }
            else //student is now in session 
            {
                //select current student
                wc_students.SelectedValue = selected_StudentID;
                //only check that same student in session first name etc ...is aget in list loaded
                if (wc_students.SelectedValue == "")
                {
                     // The session student was not accepted by the combo, so the grade filter's
                     // first student is used instead.
                     wc_students.SelectedValue = dflt_StudentID;
                }
                //Here we are bypassing the store procedure selection choices. So the student's
                //selection criteria may be kicking this user out of the current session. So
                //we need to check if they are still are the current selection criteria. If not
                //return to the beginning with a fresh new dflt_StudentID and wc_students.SelectedValue
                else
                {
                    // Re-reads the student's IsMember flag directly from the year's Students
                    // table, because the session student was chosen outside the current grade
                    // filter.
                    DataTable currdata = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + Students_tblname + " WHERE StudentID = " + SqlInteger(wc_students.SelectedValue) + ";");
                    if (currdata.Rows.Count == 0)
                    {
                        //login session expired start completely over
                        Session["studentID"] = null;
                        // The student row no longer exists, so the session is cleared and the page
                        // reloads itself from scratch; the return stops any further setup in this
                        // request.
                        Response.Redirect(this.Request.Url.AbsoluteUri);
                        return;
                    }
                    else
                    {
                        if (!System.Convert.ToBoolean(currdata.Rows[0]["IsMember"]))
                        {
                            // Index 2 is the "All" entry inserted by LoadGrades (after "All
                            // Active" at 0 and "All Inactive" at 1). Switching to it keeps a
                            // non-member student consistent with the filter shown.
                            ddl_grades.SelectedIndex = 2;
                            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                        }
                    }
                }
            }
            // Whatever ended up selected becomes the session student, so other pages and later
            // visits see the same choice.
            Session["studentID"] = wc_students.SelectedValue;
            string dflt_StdntID = wc_students.SelectedValue;
            if (dflt_StdntID != "0")
            {
                // Rows[0] assumes the StudentID resolves to a row; StuRefNum, not StudentID, is
                // the key used by the health-history and file queries.
                string currStuRefNum =
                    TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + Students_tblname + " WHERE StudentID = " + SqlInteger(dflt_StdntID) + ";").Rows[0]["StuRefNum"].ToString();
                pStuRefNum = currStuRefNum;
                // A new student always starts with sort order 0.
                pSortOrder = 0;  
                LoadStudentData(currStuRefNum);
                LoadHealthHistoryData(currStuRefNum);
                lb_add_hhistory.Enabled = true;
            }
            else
            {
                lb_add_hhistory.Enabled = false;
            }
            // Seeds the defaults the add-row form reads: category index 0, today's date and record
            // type 0. SetNewHiddenFieldValues overwrites them after each insert.
            hdn_txt_current_default_category_index.Text = "0";
            hdn_txt_current_default_date.Text = DateTime.Today.ToShortDateString();
            hdn_txt_current_default_category_record_type.Text = "0";
            wc_students.Focus();
        }
    }
    /// <summary>
    /// Returns the StudentID of the first row for the grade filter, or "" when every lookup is
    /// empty. The district or building loader is chosen by Lic_Specs.LoggedIntoDistrict().
    /// </summary>
    protected String LoadFirstStudent()
    {
        string dflt_grade = ddl_grades.SelectedValue;
        DataTable result = new DataTable();
        bool included_student_flag = true;
        bool grade_member_flag = false;
        bool grade_inactive_flag = false;
        switch (dflt_grade)
        {
            // "All" asks for both member and inactive students. If that is empty, it falls back to
            // grade "98", which the student query elsewhere labels as 'Adult'.
            case "All":
                grade_member_flag = true;
                grade_inactive_flag = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    result = NorleTro.Student.LoadStudentNamesDistrict(included_student_flag, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    result = NorleTro.Student.LoadStudentNamesBuilding(included_student_flag, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            // Fallback chain for "All Active": active students, then grade 98, then the dropdown
            // itself is switched to "All" and all students are reloaded. The user therefore sees
            // the filter change when nothing matches.
            case "All Active":
                grade_member_flag = true;
                grade_inactive_flag = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    result = NorleTro.Student.LoadStudentNamesDistrict(included_student_flag, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        if (result.Rows.Count == 0)
                        {
                            // Changing SelectedValue here is visible to the caller: Page_Load and
                            // ddl_grades_SelectedIndexChanged recolor the dropdown from the new
                            // selection afterwards.
                            ddl_grades.SelectedValue = "All";
                            grade_member_flag = true;
                            grade_inactive_flag = true;
                            result = NorleTro.Student.LoadStudentNamesDistrict(included_student_flag, grade_member_flag, grade_inactive_flag);
                        }
                    }
                }
                else
                {
                    result = NorleTro.Student.LoadStudentNamesBuilding(included_student_flag, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        if (result.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            grade_member_flag = true;
                            grade_inactive_flag = true;
                            result = NorleTro.Student.LoadStudentNamesBuilding(included_student_flag, grade_member_flag, grade_inactive_flag);
                        }
                    }
                }
                break;
            case "All Inactive":
                grade_member_flag = false;
                grade_inactive_flag = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    result = NorleTro.Student.LoadStudentNamesDistrict(included_student_flag, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        if (result.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            grade_member_flag = true;
                            grade_inactive_flag = true;
                            result = NorleTro.Student.LoadStudentNamesDistrict(included_student_flag, grade_member_flag, grade_inactive_flag);
                        }
                    }
                }
                else
                {
                    result = NorleTro.Student.LoadStudentNamesBuilding(included_student_flag, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        if (result.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            grade_member_flag = true;
                            grade_inactive_flag = true;
                            result = NorleTro.Student.LoadStudentNamesBuilding(included_student_flag, grade_member_flag, grade_inactive_flag);
                        }
                    }
                }
                break;
            // Any other value is a real grade number from LoadGrades, except "Adults", which maps
            // to grade "98" with the member flag false.
            default:
                grade_member_flag = true;
                if (dflt_grade == "Adults")
                {
                    result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    result = NorleTro.Student.LoadStudentNamesByGrade(dflt_grade, grade_member_flag);
                }
                break;
        }
        // Only the first row is used; its order is whatever the NorleTro loader returns.
        if (result.Rows.Count > 0)
        {
            return result.Rows[0]["StudentID"].ToString();
        }
        return "";
    }
    /// <summary>
    /// Same filter branching as LoadFirstStudent, but it passes limit and expression through to the
    /// loaders and never switches the dropdown to "All". When a filter is empty it falls back only
    /// to grade 98.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable result = new DataTable();
        bool included_student_flag = true;
        bool grade_member_flag = false;
        bool grade_inactive_flag = false;
        switch (grade)
        {
            case "All":
                grade_member_flag = true;
                grade_inactive_flag = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    result = NorleTro.Student.LoadStudentNamesDistrict(included_student_flag, limit, expression, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    result = NorleTro.Student.LoadStudentNamesBuilding(included_student_flag, limit, expression, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Active":
                grade_member_flag = true;
                grade_inactive_flag = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    result = NorleTro.Student.LoadStudentNamesDistrict(included_student_flag, limit, expression, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    result = NorleTro.Student.LoadStudentNamesBuilding(included_student_flag, limit, expression, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Inactive":
                grade_member_flag = false;
                grade_inactive_flag = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    result = NorleTro.Student.LoadStudentNamesDistrict(included_student_flag, limit, expression, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    result = NorleTro.Student.LoadStudentNamesBuilding(included_student_flag, limit, expression, grade_member_flag, grade_inactive_flag);
                    if (result.Rows.Count == 0)
                    {
                        result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            default:
                grade_member_flag = true;
                if (grade == "Adults")
                {
                    result = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    result = NorleTro.Student.LoadStudentNamesByGrade(grade, grade_member_flag);
                }
                break;
        }
        return result;
    }
    /// <summary>
    /// RadComboBox load-on-demand: the typed text is cleaned by Common_thread_safe.StringCleaner
    /// and used as the search expression, and results are capped with "LIMIT 150". Items are bound
    /// as FullName text with StudentID values.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT 150";
        DataTable result = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = result;
        wc_students.DataBind();
    }
    /// <summary>
    /// A blank SelectedValue, such as after the text is cleared, does nothing except reset the
    /// combo text and focus.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
    {
        if (wc_students.SelectedValue != "")
        {
            string Students_tblname = SqlTableDefinitions.GetAYearTablename("Students");
            string selected_student_ID = wc_students.SelectedValue;
            Session["studentID"] = selected_student_ID;
            ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);
            string currStuRefNum =
              TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + Students_tblname + " WHERE StudentID = " + SqlInteger(selected_student_ID) + ";").Rows[0]["StuRefNum"].ToString();
            pStuRefNum = currStuRefNum;
            LoadStudentData(pStuRefNum);
            LoadHealthHistoryData(pStuRefNum);
        }
        // Clearing the text lets the next keystroke start a fresh items request rather than
        // filtering on the previous name.
        wc_students.Text = "";
        wc_students.Focus();
    }
    /// <summary>
    /// Moves to the previous student in the full unfiltered list for the current grade filter,
    /// wrapping around. The current position is found by matching pStuRefNum against each row's
    /// StuRefNum.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable fullDT = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);
        int dtSz = fullDT.Rows.Count - 1;
        int currLocation = 0;
        string currStuRefNum = "";
        for (int kount = 0; kount < fullDT.Rows.Count; kount++)
        {
            currStuRefNum = fullDT.Rows[kount]["StuRefNum"].ToString();
            if (pStuRefNum == currStuRefNum)
            {
                currLocation = kount;
                break;
            }
        }
        string WantedStuRefNum = "";
        string WantedStudentID = "";
        // With 5 rows and the current student at index 0, dtSz is 4, so row 4 is chosen. If
        // pStuRefNum is not found, currLocation stays 0 and the last row is chosen as well.
        if (currLocation == 0)
        {
            WantedStuRefNum = fullDT.Rows[dtSz]["StuRefNum"].ToString();
            WantedStudentID = fullDT.Rows[dtSz]["StudentID"].ToString();
        }
        else
        {
            WantedStuRefNum = fullDT.Rows[currLocation - 1]["StuRefNum"].ToString();
            WantedStudentID = fullDT.Rows[currLocation - 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = WantedStudentID;
        Session["studentID"] = WantedStudentID;
        pStuRefNum = WantedStuRefNum;
        LoadStudentData(pStuRefNum);
        LoadHealthHistoryData(pStuRefNum);
        wc_students.Focus();
    }
    /// <summary>
    /// Mirror of btn_previous_student_Click, moving forward and wrapping from the last row back to
    /// row 0.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable fullDT = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);
        int dtSz = fullDT.Rows.Count - 1;
        int currLocation = 0;
        string currStuRefNum = "";
        for (int kount = 0; kount < fullDT.Rows.Count; kount++)
        {
            currStuRefNum = fullDT.Rows[kount]["StuRefNum"].ToString();
            if (pStuRefNum == currStuRefNum)
            {
                currLocation = kount;
                break;
            }
        }
        string WantedStuRefNum = "";
        string WantedStudentID = "";
        // With 5 rows and the current student at index 4, row 0 is chosen. If the student is not
        // found, currLocation is 0 and row 1 is chosen.
        if (currLocation == dtSz)
        {
            WantedStuRefNum = fullDT.Rows[0]["StuRefNum"].ToString();
            WantedStudentID = fullDT.Rows[0]["StudentID"].ToString();
        }
        else
        {
            WantedStuRefNum = fullDT.Rows[currLocation + 1]["StuRefNum"].ToString();
            WantedStudentID = fullDT.Rows[currLocation + 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = WantedStudentID;
        Session["studentID"] = WantedStudentID;
        pStuRefNum = WantedStuRefNum;
        LoadStudentData(pStuRefNum);
        LoadHealthHistoryData(pStuRefNum);
        wc_students.Focus();
    }
    /// <summary>
    /// Fills the header labels for one student. StuRefNum is forced through SqlInteger, so a
    /// non-numeric value throws before any query runs.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string Students_tblname = SqlTableDefinitions.GetAYearTablename("Students");
        string StaticKGroupTypesTbl = "static_kindergartengroups";
        StuRefNum = SqlInteger(StuRefNum);
        // DisplayGrade shows 'Adult' for grade 98 and the kindergarten group description for grade
        // 0. CurrAge is whole years from days/365.25; for example, 3652 days gives 9.99, truncated
        // to 9. The inner JOIN means a student whose KindergartenGroup has no match returns no
        // row.
        DataTable dt =
          TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , s.LastName , s.FirstName , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate , TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge FROM " + Students_tblname + " s JOIN " + StaticKGroupTypesTbl + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.StuRefNum = " + StuRefNum + ";");
        lbl_full_name.Text = dt.Rows[0]["FullNameLF"].ToString();
        lbl_grade_level.Text = dt.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id.Text = dt.Rows[0]["StudentID"].ToString();
        lbl_birthdate.Text = dt.Rows[0]["BirthDate"].ToString() + " (" + dt.Rows[0]["CurrAge"].ToString() + ")";
        update_panel_student_info.Update();
        wc_students.Text = "";
    }
    /// <summary>
    /// Rebinds the grid for one student and then reloads the attached-file panel. Every edit,
    /// delete, cancel and file action ends here.
    /// </summary>
    protected void LoadHealthHistoryData(string StuRefNum)
    {
        string Healthhistory_tablename = "HealthHistory";
        string StaticHealthhistorycodesTbl = "static_healthhistorycodes";
        string StaticHealthhistorysubselectionsTbl = "static_healthhistorysubselections";
        int rowsortorder = pSortOrder;
        StuRefNum = SqlInteger(StuRefNum);
        // Rows sort by category description, then newest date first. When a category's label list
        // flag is above 0, FieldA/FieldB codes are replaced by their SelectionName from the
        // subselections table; otherwise the raw field text is shown. The LEFT JOIN keeps rows
        // whose RecordType has no code entry.
        DataTable dt =
          TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.HealthCodeDescription AS hcdescr , h.StuRefNum , h.AutoSequenceID , Date_Format(h.Date, '%c/%e/%Y') AS hhDate , h.Grade , c.HealthLabel1Description AS hlabel1 , h.FieldA , c.HealthLabel2Description AS hlabel2 , h.FieldB , h.Flag , h.Comment , h.UpdateDate AS updDate , 0 AS Header , h.RecordType , IF(c.HealthLabel1List>0, (SELECT MAX(SelectionName) FROM " + StaticHealthhistorysubselectionsTbl + " s1 WHERE s1.RecordType=h.RecordType AND s1.FieldCode=h.FieldA), h.FieldA) AS FieldADescr , IF(c.HealthLabel2List>0, (SELECT MAX(SelectionName) FROM " + StaticHealthhistorysubselectionsTbl + " s2 WHERE s2.RecordType=h.RecordType AND s2.FieldCode=h.FieldB), h.FieldB) AS FieldBDescr , " + rowsortorder + " AS SortOrder FROM " + Healthhistory_tablename + " h LEFT OUTER JOIN " + StaticHealthhistorycodesTbl + " c ON h.RecordType=c.RecordType WHERE h.StuRefNum = " + StuRefNum + " ORDER BY c.HealthCodeDescription ASC, h.Date DESC;");
        // Column 0 holds the edit and delete links, so it is hidden for read-only users.
        gv_hhistory.Columns[0].Visible = edit_allowed;
        gv_hhistory.DataSource = dt;
        gv_hhistory.DataBind();
        //Student's Health History File
        LoadFile();
        update_panel_hhistory.Update();
        // Clears the combo's selection after every reload, so callers must capture
        // wc_students.SelectedValue beforehand.
        wc_students.SelectedValue = "";
    }
    /// <summary>
    /// Picks the first student for the new grade filter and refreshes the header. This handler
    /// rebinds only the header labels, not the history grid.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string Students_tblname = SqlTableDefinitions.GetAYearTablename("Students");
        string dflt_StudentID = LoadFirstStudent();
        wc_students.SelectedValue = dflt_StudentID;
        Session["studentID"] = dflt_StudentID;
        this.ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);
        string currStuRefNum =
            TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + Students_tblname + " WHERE StudentID = " + SqlInteger(dflt_StudentID) + ";").Rows[0]["StuRefNum"].ToString();
        pStuRefNum = currStuRefNum;
        LoadStudentData(pStuRefNum);
        wc_students.Focus();
    }
    /// <summary>
    /// Treats DBNull as false; any other value goes through Convert.ToBoolean. Used by markup
    /// binding the nullable Flag column.
    /// </summary>
    protected bool FlagValue(object o)
    {
        return !o.Equals(System.DBNull.Value) ? System.Convert.ToBoolean(o) : false;
    }
    /// <summary>
    /// Round-trips a string through long.Parse so only an integer reaches the SQL text. " +42 "
    /// becomes "42" because NumberStyles.Integer allows surrounding whitespace and a sign.
    /// Non-integer text throws FormatException, and out-of-range text throws OverflowException.
    /// </summary>
    private static string SqlInteger(string value)
    {
        return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Returns three spaces when o1 holds a value or o2 parses to 0; only when o1 is DBNull and o2
    /// is nonzero does it return o1.ToString(). o2 must parse as Int16.
    /// </summary>
    protected string DisplayOrBlank(object o1, object o2)
    {
        int sublistitem = System.Convert.ToInt16(o2.ToString());
        return ((!o1.Equals(System.DBNull.Value)) || (sublistitem == 0)) ? "   " : o1.ToString();
    }
    /// <summary>
    /// Binds real grades as Grade text with GradeNumber values, then inserts the three filter
    /// entries at fixed positions 0 to 2. Page_Load relies on index 2 being "All".
    /// </summary>
    protected void LoadGrades()
    {
        DataTable tbl = new DataTable();
        bool grade_inactive = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            tbl = NorleTro.Student.LoadGradesAllDistrict(grade_inactive);
        }
        else
        {
            tbl = NorleTro.Student.LoadGradesAllBuilding(grade_inactive);
        }
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = tbl;
        ddl_grades.DataBind();
        // The inserted items have text and value equal, so the switch statements on SelectedValue
        // match these literal strings.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }
//-------------------------------- activating edit ------------------
    protected void gv_hhistory_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // Runs on every row creation, including rebuilds from view state on postback, which is why
        // the DataItem null case is handled.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            int ixxa = 0;
            // Reads the 14th column of the bound row by position (ItemArray[13]), not by name, so
            // reordering the SELECT or CreateOneRowDataTable columns changes what is read here. A
            // null DataItem gives 0.
            ixxa = e.Row.DataItem == null ? 0 : Convert.ToInt16(((System.Data.DataRowView)(e.Row.DataItem)).Row.ItemArray[13]);
            if (ixxa == 0)
            {
                if ((e.Row.RowState & DataControlRowState.Edit) == 0)
                {
                    e.Row.FindControl("lbl_hlabel1").Visible = false;
                    e.Row.FindControl("lbl_hlabel2").Visible = false;
                }
            }
            else
            {
                // Nonzero rows are shown gray with their link cell emptied, label captions shown
                // and every editable input hidden, so they cannot be edited from the grid.
                e.Row.BackColor = System.Drawing.Color.LightGray;  //gray background
                e.Row.Cells[0].Text = "";   // remove any button/link name
                e.Row.FindControl("lbl_hlabel1").Visible = true;
                e.Row.FindControl("lbl_hlabel2").Visible = true;
                e.Row.FindControl("txt_grade").Visible = false;
                e.Row.FindControl("txt_comment").Visible = false;
                e.Row.FindControl("chk_flag").Visible = false;
                e.Row.FindControl("txt_date").Visible = false;
                e.Row.FindControl("txt_fielda").Visible = false;
                e.Row.FindControl("txt_fieldb").Visible = false;
            }
        }
    }
    /// <summary>
    /// Puts one row into edit mode and prepares its dropdowns. EditIndex must be set before
    /// rebinding so the row is created with its edit template.
    /// </summary>
    protected void gv_hhistory_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // Set the edit index.
        gv_hhistory.EditIndex = e.NewEditIndex;
        // Bind data to the GridView control.
        TextBox pStuRefNumTxtBox = (TextBox)gv_hhistory.Rows[gv_hhistory.EditIndex].FindControl("txt_stu_ref_num");
        string pStuRefNum = pStuRefNumTxtBox.Text;
        // The local pStuRefNum shadows the property and comes from the row's hidden text box;
        // rebinding here recreates gv_hhistory.Rows, so the row is fetched again afterwards.
        LoadHealthHistoryData(pStuRefNum);
        GridViewRow thisrow = gv_hhistory.Rows[gv_hhistory.EditIndex];
        string rc = ((TextBox)(thisrow.FindControl("txt_record_type"))).Text;
        string sc = ((TextBox)(thisrow.FindControl("txt_old_fielda"))).Text;
        // The category list is loaded before UpdateEditRowDisplay. Mode 2 restores the stored
        // FieldA and FieldB selections, and UpdateFullRowDisplay reapplies the gray-row formatting
        // the rebind reset.
        LoadCategoryList(thisrow, rc);
        UpdateEditRowDisplay(thisrow, rc, sc, 2);
        UpdateFullRowDisplay();
        //add javascript activation to instance row
        TextBox elem0 = (TextBox)(thisrow.FindControl("txt_date"));
        string curr_txt_date_Id = elem0.ClientID.ToString();
        // Attaches client-side date validation to this row's date box; the client ID is only known
        // after binding.
        elem0.Attributes.Add("onblur", "return IsDate('" + curr_txt_date_Id + "');");
    }
    /// <summary>
    /// Postback counterpart of the RowCreated formatting. It reads the row type from the
    /// lbl_rowtype text box rather than the DataItem, which is null once rows come from view state.
    /// </summary>
    protected void UpdateFullRowDisplay()
    {
        int ixx = 0;
        int numRows = gv_hhistory.Rows.Count;
        GridViewRow thisrow;
        for (ixx = 0; ixx < numRows; ixx++)
        {
            thisrow = gv_hhistory.Rows[ixx];
            // lbl_rowtype is cast to TextBox, and its text must parse as Int16.
            int ixxa = Convert.ToInt16(((TextBox)(thisrow.FindControl("lbl_rowtype"))).Text);
            if (ixxa == 0)
            {
                if ((thisrow.RowState & DataControlRowState.Edit) == 0)
                {
                    thisrow.FindControl("lbl_hlabel1").Visible = false;
                    thisrow.FindControl("lbl_hlabel2").Visible = false;
                }
            }
            else
            {
                thisrow.BackColor = System.Drawing.Color.LightGray;  //gray background
                thisrow.Cells[0].Text = "";   // remove any button/link name
                thisrow.FindControl("lbl_hlabel1").Visible = true;
                thisrow.FindControl("lbl_hlabel2").Visible = true;
                thisrow.FindControl("txt_grade").Visible = false;
                thisrow.FindControl("txt_comment").Visible = false;
                thisrow.FindControl("chk_flag").Visible = false;
                thisrow.FindControl("txt_date").Visible = false;
                thisrow.FindControl("txt_fielda").Visible = false;
                thisrow.FindControl("txt_fieldb").Visible = false;
            }
        }
    }
    /// <summary>
    /// Rebuilds the edit row's FieldA/FieldB inputs for record type rc. The HealthLabel1List and
    /// HealthLabel2List values decide text box (0) or dropdown (nonzero), and value 2 makes the
    /// FieldB list depend on FieldA. lastchange picks which previous selections survive.
    /// </summary>
    protected void UpdateEditRowDisplay(GridViewRow r, string rc, string sc, int lastchange)
    {// lastchange = 0 new record/called by ddl_categories ::: lastchange = 1 requested by ddl_subcategories ::: lastchange = 2 an existing record is modified
        string crtype = ((TextBox)(r.FindControl("txt_record_type"))).Text;
        string oldfielda = ((TextBox)(r.FindControl("txt_old_fielda"))).Text;
        string oldfieldb = ((TextBox)(r.FindControl("txt_old_fieldb"))).Text;
        string StaticHealthhistorycodesTbl = "static_healthhistorycodes";
        // Rows[0] assumes rc exists in the codes table. The list columns are read as UInt16 and
        // must be stored as that type for Field<UInt16> to succeed.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT HealthLabel1Description , HealthLabel2Description , HealthLabel1List , HealthLabel2List FROM " + StaticHealthhistorycodesTbl + " WHERE RecordType = " + SqlInteger(rc));
        string label1text = dt.Rows[0].Field<string>("HealthLabel1Description");
        string label2text = dt.Rows[0].Field<string>("HealthLabel2Description");
        int hl11list = System.Convert.ToInt16(dt.Rows[0].Field<UInt16>("HealthLabel1List"));
        int hl12list = System.Convert.ToInt16(dt.Rows[0].Field<UInt16>("HealthLabel2List"));
        string currfielda = sc;
        string currfieldb = "";
        // Mode 0, when rc matches the row's stored record type, keeps both old values as
        // preselections.
        if ((rc.Equals(crtype)) && (lastchange == 0))
        {
            currfielda = oldfielda;
            currfieldb = oldfieldb;
        }
        // Mode 1 keeps the old FieldB only when the chosen FieldA equals the stored FieldA. For
        // example, stored FieldA 3 and new selection 3 keeps FieldB, while selection 4 clears it.
        if ((lastchange == 1) && (sc.Length > 0) && (sc.Equals(oldfielda)))
        {
            currfieldb = oldfieldb;
        }
        // Mode 2 is an existing record opened for edit, so both stored values are restored
        // regardless of sc.
        if (lastchange == 2)
        {
            currfielda = oldfielda;
            currfieldb = oldfieldb;
        }
        if (hl11list >= 0)
        {
            LoadFieldAList(r, rc, currfielda);
        }
        if (hl12list >= 0)
        {
            // With list type 2, FieldB choices are the subselections whose HealthSubCategory
            // equals the current FieldA. Other list types load HealthSubCategory 1 with no
            // preselection.
            if (hl12list == 2)
            {
                LoadFieldBList(r, rc, currfielda, currfieldb);
            }
            else
            {
                LoadFieldBList(r, rc, "1", "");
            }
        }
        // When HealthCodeReversed is nonzero for this record type, the two captions are swapped.
        // RowUpdating applies the same swap when saving, so input one is stored in FieldB.
        CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
        Label ffdesc = (Label)(r.FindControl("sublabel_fielda"));
        if (currUserObject.HealthCodeReversed(Convert.ToInt16(rc)) != 0)
        {
            ffdesc.Text = label2text;
        }
        else
        {
            ffdesc.Text = label1text;
        }
        Label fedesc = (Label)(r.FindControl("sublabel_fieldb"));
        if (currUserObject.HealthCodeReversed(Convert.ToInt16(rc)) != 0)
        {
            fedesc.Text = label1text;
        }
        else
        {
            fedesc.Text = label2text;
        }
        TextBox Txt_Fielda = (TextBox)(r.FindControl("txt_fielda"));
        TextBox Txt_Fieldb = (TextBox)(r.FindControl("txt_fieldb"));
        DropDownList Ddl_Categories = (DropDownList)(r.FindControl("ddl_fielda"));
        DropDownList Ddl_EditList = (DropDownList)(r.FindControl("ddl_fieldb"));
        // A nonzero list flag shows the dropdown and hides the free-text box, and zero does the
        // opposite. RowUpdating reads whichever one is visible.
        if (hl11list != 0)
        {
            Txt_Fielda.Visible = false;
            Ddl_Categories.Visible = true;
        }
        else
        {
            Txt_Fielda.Visible = true;
            Ddl_Categories.Visible = false;
        }
        Ddl_Categories.AutoPostBack = false;
        // AutoPostBack on the FieldA dropdown is switched on only for list type 2, so changing
        // FieldA posts back to refresh the dependent FieldB list.
        if (hl12list != 0)
        {
            Txt_Fieldb.Visible = false;
            Ddl_EditList.Visible = true;
            if (hl12list == 2)
            {
                Ddl_Categories.AutoPostBack = true;
            }
        }
        else
        {
            Txt_Fieldb.Visible = true;
            Ddl_EditList.Visible = false;
        }
    }
    /// <summary>
    /// Picks which of two captions to show for a field. Normally f==1 gives str1 and anything else
    /// gives str2, and a nonzero HealthCodeReversed for fldtype swaps them; for example, reversed
    /// with f==1 returns str2.
    /// </summary>
    protected string Field_Display(Object fldtype, Object fld, Object str1, Object str2)
    {
        int ft = System.Convert.ToInt16(fldtype);
        int f = System.Convert.ToInt16(fld);
        string retval = "";
        CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
        if (currUserObject.HealthCodeReversed(ft) != 0)
        {
            if (f == 1)
            {
                retval = Convert.ToString(str2);
            }
            else
            {
                retval = Convert.ToString(str1);
            }
        }
        else
        {
            if (f == 1)
            {
                retval = Convert.ToString(str1);
            }
            else
            {
                retval = Convert.ToString(str2);
            }
        }
        return retval;
    }
    /// <summary>
    /// A new category was picked in the edit row. It is written into txt_record_type before
    /// UpdateEditRowDisplay, which reads that box as crtype, so crtype equals rc in mode 0.
    /// </summary>
    protected void ddl_categories_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridViewRow thisrow = gv_hhistory.Rows[gv_hhistory.EditIndex];
        string rc = ((DropDownList)(thisrow.FindControl("ddl_categories"))).SelectedValue;
        ((TextBox)(thisrow.FindControl("txt_record_type"))).Text = rc;
        // The update panel is refreshed before the other rows are reformatted. Both are needed
        // because a partial postback rebuilds the grid from view state.
        UpdateEditRowDisplay(thisrow, rc, "", 0);
        update_panel_hhistory.Update();
        UpdateFullRowDisplay();
    }
    /// <summary>
    /// FieldA changed in a list-type-2 category, so the dependent FieldB list is rebuilt with mode
    /// 1.
    /// </summary>
    protected void ddl_subcategories_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridViewRow thisrow = gv_hhistory.Rows[gv_hhistory.EditIndex];
        string rc = ((DropDownList)(thisrow.FindControl("ddl_categories"))).SelectedValue;
        string sc = ((DropDownList)(thisrow.FindControl("ddl_fielda"))).SelectedValue;
        UpdateEditRowDisplay(thisrow, rc, sc, 1);
        update_panel_hhistory.Update();
        UpdateFullRowDisplay();
    }
    /// <summary>
    /// Loads the categories this user has enabled in HealthHistoryPreferences, then removes
    /// inactive ones while keeping rc. An existing record therefore still shows its own category
    /// even after it has been deactivated.
    /// </summary>
    protected void LoadCategoryList(GridViewRow r, string rc)
    {
        string StaticHealthhistorycodesTbl = "static_healthhistorycodes";
        string HealthHistoryPreferencesTbl = "HealthHistoryPreferences";
        CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
        int loginid = currUserObject.UserID;
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT h.RecordType AS value , h.HealthCodeDescription AS text FROM " + StaticHealthhistorycodesTbl + " h JOIN " + HealthHistoryPreferencesTbl + " p ON h.RecordType = p.RecordType WHERE p.Enabled = 1 AND p.RecordNum = " + loginid + " ORDER BY h.HealthCodeDescription ASC;");
        int rowno = dt.Rows.Count - 1;
        int temprc = 0;
        int currrc = 0;
        // An empty rc leaves currrc at 0, so no category is kept back from removal.
        if (rc.Length > 0)
        {
            currrc = System.Convert.ToInt16(rc);
        }
        // Walks from the last row to the first so removing a row never shifts an index still to be
        // visited. The value column must come back as Int16 for Field<Int16> to work.
        while (rowno >= 0)
        {
            temprc = dt.Rows[rowno].Field<Int16>("value");
            if ((currUserObject.HealthCodeActive(temprc) == 0) && (temprc != currrc))
            {
                dt.Rows[rowno].Delete();
            }
            rowno -= 1;
        }
        DropDownList Ddl_Categories = (DropDownList)(r.FindControl("ddl_categories"));
        Ddl_Categories.DataSource = dt;
        Ddl_Categories.DataValueField = "value";
        Ddl_Categories.DataTextField = "text";
        Ddl_Categories.DataBind();
        if (rc.Length > 0)
        {
            Ddl_Categories.SelectedValue = rc;
        }
    }
    /// <summary>
    /// FieldA choices are the top-level subselections (HealthSubCategory 0) for the record type,
    /// sorted by name. An empty sc leaves the dropdown's default selection.
    /// </summary>
    protected void LoadFieldAList(GridViewRow r, string rc, string sc)
    {
        string StaticHealthhistorysubselectionsTbl = "static_healthhistorysubselections";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FieldCode AS value, SelectionName AS text FROM " + StaticHealthhistorysubselectionsTbl + " WHERE RecordType=" + SqlInteger(rc) + " AND HealthSubCategory=0" +
           " ORDER BY SelectionName ASC;");
        DropDownList Ddl_Categories = (DropDownList)(r.FindControl("ddl_fielda"));
        Ddl_Categories.DataSource = dt;
        Ddl_Categories.DataValueField = "value";
        Ddl_Categories.DataTextField = "text";
        Ddl_Categories.DataBind();
        if (sc.Length > 0)
        {
            Ddl_Categories.SelectedValue = sc;
        }
    }
    /// <summary>
    /// FieldB choices are subselections under FieldA's code, or the top level when sc is empty. ssc
    /// preselects only when non-empty.
    /// </summary>
    protected void LoadFieldBList(GridViewRow r, string rc, string sc, string ssc)
    {
        string C1 = "";
        string StaticHealthhistorysubselectionsTbl = "static_healthhistorysubselections";
        // sc is passed through SqlInteger, so FieldA values used as parents must be integer codes.
        if (sc.Length > 0)
        {
            C1 = "SELECT FieldCode AS value, SelectionName AS text FROM " + StaticHealthhistorysubselectionsTbl + " WHERE RecordType=" + SqlInteger(rc) +
              " AND HealthSubCategory=" + SqlInteger(sc);
        }
        else
        {
              C1 = "SELECT FieldCode AS value, SelectionName AS text FROM " + StaticHealthhistorysubselectionsTbl + " WHERE RecordType=" + SqlInteger(rc) +
                 " AND HealthSubCategory=0";
        }
        C1 += " ORDER BY SelectionName ASC;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(C1);
        DropDownList Ddl_Categories = (DropDownList)(r.FindControl("ddl_fieldb"));
        Ddl_Categories.DataSource = dt;
        Ddl_Categories.DataValueField = "value";
        Ddl_Categories.DataTextField = "text";
        Ddl_Categories.DataBind();
        if (ssc.Length > 0)
        {
            Ddl_Categories.SelectedValue = ssc;
        }
    }
    /// <summary>
    /// Adds a delete confirmation only in plain display rows. Combined states such as
    /// Edit|Alternate fail both equality tests and are skipped.
    /// </summary>
    protected void gv_hhistory_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            if ((e.Row.RowState == DataControlRowState.Normal) ||
               (e.Row.RowState == DataControlRowState.Alternate))
            {
                // Assumes the Delete link is the third control in cell 0; the text check confirms
                // it before the prompt is attached.
                LinkButton l = (LinkButton)e.Row.Cells[0].Controls[2];

                if (l != null)
                {
                    if (l.Text == "Delete")
                    {
                        l.Attributes["onClick"] = "return confirm('Are you sure you want to delete this entry?');";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Leaves edit mode and rebinds from the database, which also discards the one-row table shown
    /// while adding.
    /// </summary>
    protected void gv_hhistory_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        string pStuRefNum = this.pStuRefNum;
        lb_add_hhistory.Visible = true;
        gv_hhistory.EditIndex = -1;
        LoadHealthHistoryData(pStuRefNum);
    }
    /// <summary>
    /// Shows a blank insert row. It requires at least one enabled category for this user, otherwise
    /// it alerts and stays in view mode.
    /// </summary>
    protected void btn_add_hhistory(object sender, EventArgs e)
    {
        string StaticHealthhistorycodesTbl = "static_healthhistorycodes";
        string HealthHistoryPreferencesTbl = "HealthHistoryPreferences";
        CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
        int loginid = currUserObject.UserID;
        DataTable codedt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT h.RecordType AS value , h.HealthCodeDescription AS text FROM " + StaticHealthhistorycodesTbl + " h JOIN " + HealthHistoryPreferencesTbl + " p ON h.RecordType = p.RecordType WHERE p.Enabled = 1 AND p.RecordNum = " + loginid + " ORDER BY h.HealthCodeDescription ASC;");
        // The same preference query as LoadCategoryList, but without the active-code filter, so
        // the add form can offer categories LoadCategoryList would hide.
        if (codedt.Rows.Count == 0) {
            gv_hhistory.EditIndex = -1;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EnableHealthCategories", "<script language='javascript'>alert('You need to enable at least one Health History Category.'); </script>", false);
            return;
        }

        string pStuRefNum = this.pStuRefNum;
        // The grid is rebound to a single blank row at EditIndex 0, so existing history rows
        // disappear until save or cancel rebinds.
        DataTable dt = CreateOneRowDataTable(pStuRefNum);
        gv_hhistory.EditIndex = 0;
        lb_add_hhistory.Visible = false;
        // Bind data to the GridView control.
        gv_hhistory.DataSource = dt;
        gv_hhistory.DataBind();
        TextBox elem0 = (TextBox)(gv_hhistory.Rows[0].FindControl("txt_date"));
        string curr_txt_date_Id = elem0.ClientID.ToString();
        elem0.Attributes.Add("onblur", "return IsDate('" + curr_txt_date_Id + "');");
        DropDownList thecategories = (DropDownList)(gv_hhistory.Rows[0].FindControl("ddl_categories"));
        thecategories.DataSource = codedt;
        thecategories.DataValueField = "value";
        thecategories.DataTextField = "text";
        thecategories.DataBind();
        // Restores the last-used category index, date and record type from the hidden fields.
        // After an insert made with the category at index 3, the next add opens at index 3 again.
        thecategories.SelectedIndex = System.Convert.ToInt16(hdn_txt_current_default_category_index.Text);
        elem0.Text = hdn_txt_current_default_date.Text; 
        ((TextBox)(gv_hhistory.Rows[0].FindControl("txt_record_type"))).Text = hdn_txt_current_default_category_record_type.Text;
        string rc = thecategories.SelectedValue;
        UpdateEditRowDisplay(gv_hhistory.Rows[0], rc, "", 0);
    }
    /// <summary>
    /// Remembers the just-saved category and date as defaults for the next add. newDate is the
    /// user's text before MySQL reformatting, so it shows back in the same form.
    /// </summary>
    private void SetNewHiddenFieldValues(GridViewRow row, string newDate)
    {
        DropDownList Ddl_Categories = (DropDownList)(row.FindControl("ddl_categories"));
        hdn_txt_current_default_category_index.Text = System.Convert.ToString(Ddl_Categories.SelectedIndex);
        hdn_txt_current_default_category_record_type.Text = System.Convert.ToString(Ddl_Categories.SelectedValue);
        hdn_txt_current_default_date.Text = newDate;
    }
    /// <summary>
    /// Only resets grid state; nothing is rebound here.
    /// </summary>
    protected void btn_cancel_hhistory(object sender, EventArgs e)
    {
        gv_hhistory.EditIndex = -1;
        gv_hhistory.AutoGenerateEditButton = true;
        lb_add_hhistory.Visible = true;
    }
    /// <summary>
    /// Builds the single row bound by btn_add_hhistory. Column names must match the template
    /// bindings, and the empty AutoSequenceID is what RowUpdating treats as an insert.
    /// </summary>
    protected System.Data.DataTable CreateOneRowDataTable(string StuRefNum)
    {
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Clear();
        // Create new columns and add them to the existing DataTable. 
        dt.Columns.Add("AutoSequenceID", typeof(string));
        dt.Columns.Add("StuRefNum", typeof(string));
        dt.Columns.Add("RecordType", typeof(string));
        dt.Columns.Add("Flag", typeof(bool));
        dt.Columns.Add("FieldA", typeof(string));
        dt.Columns.Add("FieldB", typeof(string));
        dt.Columns.Add("hhdate", typeof(string));
        dt.Columns.Add("Grade", typeof(string));
        dt.Columns.Add("Comment", typeof(string));
        dt.Columns.Add("updDate", typeof(string));
        dt.Columns.Add("hcdescr", typeof(string));
        dt.Columns.Add("hlabel1", typeof(string));
        dt.Columns.Add("hlabel2", typeof(string));
        dt.Columns.Add("FieldADescr", typeof(string));
        dt.Columns.Add("FieldBDescr", typeof(string));
        dt.Columns.Add("Header", typeof(string));
        // The values follow column order: RecordType "0", Flag false, today's date, the grade
        // shown in the header, and Header "0".
        dt.Rows.Add(new object[] {"" , "" , "0" , false , "" , "" , System.DateTime.Today.ToShortDateString() , lbl_grade_level.Text , "" , "" , "" , "" , "" , "" , "" , "0"});
        return dt;
    }
    /// <summary>
    /// Deletes by AutoSequenceID read from the row's hidden text box, then rebinds. The JavaScript
    /// confirm from RowDataBound is the only prompt.
    /// </summary>
    protected void gv_hhistory_RowDeleting(Object sender, GridViewDeleteEventArgs e)
    {
        string Healthhistory_tablename = "HealthHistory";
        string pStuRefNum = this.pStuRefNum;
        string gv_id = ((TextBox)(gv_hhistory.Rows[e.RowIndex].FindControl("txt_hhistory_id"))).Text;
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + Healthhistory_tablename + " WHERE AutoSequenceID = " + SqlInteger(gv_id) + ";");
        LoadHealthHistoryData(pStuRefNum);
    }
    /// <summary>
    /// Saves the edit row as an UPDATE when it has an AutoSequenceID, or an INSERT when it doesn't,
    /// then returns to view mode.
    /// </summary>
    protected void gv_hhistory_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        string Healthhistory_tablename = "HealthHistory";
        GridViewRow rrow = gv_hhistory.Rows[e.RowIndex];
        //read GridView options
        string pStuRefNum = ((TextBox)(rrow.FindControl("txt_stu_ref_num"))).Text;
        string gv_hhistory_id = ((TextBox)(rrow.FindControl("txt_hhistory_id"))).Text;
        string gv_hhistory_update_datetime = ((TextBox)(rrow.FindControl("txt_update_date"))).Text;
        // The reversal check uses the record type in txt_record_type, while the saved RecordType
        // comes from the ddl_categories selection.
        int gv_hhistory_rt = System.Convert.ToInt16(((TextBox)(rrow.FindControl("txt_record_type"))).Text);
        //read editing dropdowns
        string gv_hhistory_ddl_rt = ((DropDownList)(rrow.FindControl("ddl_categories"))).SelectedValue;
         string gv_hhistory_fielda = "";
        string gv_hhistory_fieldb = "";
        string gv_hhistorytxt_ddl_option = "";   //in and out of the if statement
        CurrentUserSettings currUserObject = (CurrentUserSettings)Session["currUserObject"];
        DropDownList ddllist1 = (DropDownList)rrow.FindControl("ddl_fielda");
        TextBox edtlist1 = (TextBox)rrow.FindControl("txt_fielda");
        // The visible control, dropdown or text box, holds the first input, as set by
        // UpdateEditRowDisplay.
        if (!(ddllist1.Visible))
        {
            gv_hhistorytxt_ddl_option = edtlist1.Text;
        }
        else
        {
            gv_hhistorytxt_ddl_option = ddllist1.SelectedValue;
        }
        // Single quotes become backticks before MySqlHelper.EscapeString, so O'Neil is stored as
        // O`Neil.
        gv_hhistorytxt_ddl_option = MySqlHelper.EscapeString(gv_hhistorytxt_ddl_option.Replace("'", "`"));
        // With a reversed code the first input is stored in FieldB and the second in FieldA,
        // undoing the caption swap shown while editing.
        if (currUserObject.HealthCodeReversed(gv_hhistory_rt) != 0)
        {
            gv_hhistory_fieldb = gv_hhistorytxt_ddl_option;
        }
        else
        {
            gv_hhistory_fielda = gv_hhistorytxt_ddl_option;
        }
        DropDownList ddllist2 = (DropDownList)rrow.FindControl("ddl_fieldb");
        TextBox edtlist2 = (TextBox)rrow.FindControl("txt_fieldb");

        if (!(ddllist2.Visible))
        {
            gv_hhistorytxt_ddl_option = edtlist2.Text;
        }
        else
        {
            gv_hhistorytxt_ddl_option = ddllist2.SelectedValue;
        }
        gv_hhistorytxt_ddl_option = MySqlHelper.EscapeString(gv_hhistorytxt_ddl_option.Replace("'", "`"));
        if (currUserObject.HealthCodeReversed(gv_hhistory_rt) != 0)
        {
            gv_hhistory_fielda = gv_hhistorytxt_ddl_option;
        }
        else
        {
            gv_hhistory_fieldb = gv_hhistorytxt_ddl_option;
        }
        //read gridview text boxes
        string gv_hhistory_comment = ((TextBox)(rrow.FindControl("txt_comment"))).Text;
        // An empty comment is written as SQL NULL rather than an empty string; otherwise it is
        // escaped and quoted.
        if (gv_hhistory_comment != "")
        {
            gv_hhistory_comment = MySqlHelper.EscapeString(gv_hhistory_comment);
            gv_hhistory_comment = "'" + gv_hhistory_comment + "'";
        }
        else
        {
            gv_hhistory_comment = "NULL";
        }
        string gv_hhistory_grade = MySqlHelper.EscapeString(((TextBox)(rrow.FindControl("txt_grade"))).Text);
        CheckBox chkbox1 = (CheckBox)(rrow.FindControl("chk_flag"));
        long gv_hhistory_flag = 0;
        if (chkbox1.Checked)
        {
            gv_hhistory_flag = 1;
        }
        string gv_hhistory_date = ((TextBox)(rrow.FindControl("txt_date"))).Text;
        gv_hhistory_date = gv_hhistory_date.Trim();
        // A blank date defaults to today in the server's short date format.
        if (gv_hhistory_date == "")
        {
            gv_hhistory_date = System.DateTime.Today.ToShortDateString();
        }
        // Keeps the user-format date for the hidden add default before it is converted for MySQL
        // and wrapped in quotes.
        string cb_new_num = gv_hhistory_date;
        gv_hhistory_date = Common_thread_safe.ReformatDateForMySQL(gv_hhistory_date);
        gv_hhistory_date = "'" + gv_hhistory_date + "'";
        //Concurrency Check
        if (concurrency_check_flag != 0)
        {
            // Compares the UpdateDate captured in the grid with the current database value as
            // strings. A mismatch alerts, leaves edit mode and reloads without saving.
            string gv_hhistory_update_datetime_chk =
                TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + Healthhistory_tablename + " WHERE AutoSequenceID = " + SqlInteger(gv_hhistory_id) + ";").Rows[0]["UpdateDate"].ToString();
            if (gv_hhistory_update_datetime.CompareTo(gv_hhistory_update_datetime_chk) != 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                gv_hhistory.EditIndex = -1;
                LoadHealthHistoryData(pStuRefNum);
                return;
            }
        }
        //modify or add
        if (gv_hhistory_id.Length > 0)
        {
            // UpdateDate is set to NOW(), which changes the value the concurrency comparison reads
            // next time.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + Healthhistory_tablename + " SET RecordType = " + SqlInteger(gv_hhistory_ddl_rt) + " , FieldA = '" + gv_hhistory_fielda + "' , FieldB = '" + gv_hhistory_fieldb + "' , Grade = '" + gv_hhistory_grade + "' , Comment = " + gv_hhistory_comment + " , Flag = " + System.Convert.ToString(gv_hhistory_flag) + " , Date = " + gv_hhistory_date + " , UpdateDate = NOW() WHERE AutoSequenceID = " + SqlInteger(gv_hhistory_id) + ";");
        }
        else
        {
            // New rows carry an empty StuRefNum in the grid, so the view-state student is used for
            // the insert and the reload.
            pStuRefNum = this.pStuRefNum;
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + Healthhistory_tablename + " (StuRefNum, Date, RecordType, Flag, FieldA, FieldB, Grade, Comment, UpdateDate ) " +
               "VALUES (" + SqlInteger(pStuRefNum) + "," + gv_hhistory_date + "," + SqlInteger(gv_hhistory_ddl_rt) + "," + Convert.ToString(gv_hhistory_flag) + ",'" + gv_hhistory_fielda + "','" + gv_hhistory_fieldb + "','" + gv_hhistory_grade + "'," + gv_hhistory_comment + ",NOW());");
            // Hidden defaults are updated only after inserts, not after edits.
            SetNewHiddenFieldValues(rrow, cb_new_num);
            // Saving record type 5 also tries to derive a BMI record from the raw FieldA/FieldB
            // text boxes. This is not applied on update.
            if (gv_hhistory_ddl_rt == "5")
            {
                Create_BMI_If_Possible(pStuRefNum, gv_hhistory_date, edtlist1.Text, edtlist2.Text, gv_hhistory_grade);
            }
        }
        //back to viewing mode
        lb_add_hhistory.Visible = true;
        gv_hhistory.EditIndex = -1;
        LoadHealthHistoryData(pStuRefNum);
        update_panel_hhistory.Update();
    }
    /// <summary>
    /// Parses height as feet'inches" and weight as pounds#, then inserts a record type 16 row with
    /// the BMI in FieldA and the comment "calculated". in_hh_date arrives already quoted.
    /// </summary>
    protected void Create_BMI_If_Possible(string in_StuRefNum, string in_hh_date, string in_fielda, string in_fieldb, string in_grade_curr)
    {
        string Healthhistory_tablename = "HealthHistory";
        string bmi_rt = "16";
        string in_record_flag = "0";
        string in_fieldb_blank = "";
        string in_record_comment = "calculated";
        string calc_bmi = "";
        // A height with neither ' nor " is skipped. "5'4\"" gives feet "5" and inches "4", while
        // "64\"" gives feet "0" and inches "64".
        int foot_pas_inch = in_fielda.IndexOf("'");
        int pas_inch = in_fielda.IndexOf("\"");
        if ((foot_pas_inch == -1) && (pas_inch == -1))
        {
            return;
        }
        string inches = "0";
        if (foot_pas_inch != -1)
        {
            inches = in_fielda.Substring(0, foot_pas_inch);
        }
        string only_inches = "0";
        if (pas_inch != -1)
        {
            if (foot_pas_inch != -1)
            {
                int incht = foot_pas_inch + 1;
                only_inches = in_fielda.Substring(incht, pas_inch - incht);
            }
            else
            {
                only_inches = in_fielda.Substring(0, pas_inch);
            }
        } 
        // Weight must contain #; "120#" yields pounds "120", and anything without # is skipped.
        int lbskl = in_fieldb.IndexOf("#");
        if (lbskl == -1)
        {
            return;
        }
        string pounds = in_fieldb.Substring(0, lbskl);
        try
        {
            double only_dbl_inches = System.Convert.ToDouble(inches);
            double only_dbl_only_inches = System.Convert.ToDouble(only_inches);
            double only_dbl_pounds = System.Convert.ToDouble(pounds);
            // For 5'4" and 120#, tot_inches is 64 and 120/(64*64)*703 is about 20.5957, formatted
            // as "20.60" by the N2 format in the current culture.
            double tot_inches = (only_dbl_inches * 12.0) + only_dbl_only_inches;
            double res = only_dbl_pounds / (tot_inches * tot_inches) * 703;
            calc_bmi = res.ToString("N" + 2);
            // A parse failure or a failed insert lands in the empty catch, so BMI is skipped
            // silently and the main save still stands.
            if (calc_bmi.Length > 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + Healthhistory_tablename + " (StuRefNum, Date, RecordType, Flag, FieldA, FieldB, Grade, Comment, UpdateDate ) " +
                   "VALUES (" + SqlInteger(in_StuRefNum) + "," + in_hh_date + "," + bmi_rt + "," + in_record_flag + ",'" + calc_bmi + "','" + in_fieldb_blank + "','" + in_grade_curr + "','" + in_record_comment + "',NOW());");
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Colors each list entry and the control itself. ListItem attributes are not kept in view
    /// state, so handlers call this again after each postback.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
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
                    li.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }
        // The closed control's background follows the selected text: one color for "All Active",
        // another for "All Inactive", and a third for everything else.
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

    /// <summary>
    /// Binds the student's first non-deleted HealthHistory upload, or nothing, and stores its ID in
    /// hdn_file_upload_id (0 when there is none). It always closes the upload panel.
    /// </summary>
    protected void LoadFile()
    {
        string tabname = "HealthHistory";
        string tablename = "uploadedfiles";
        int localf_upload_id = Convert.ToInt32(hdn_file_upload_id.Value);

        string sselect;
        try
        {
            sselect = "SELECT FileUploadID , FileName FROM " + tablename + " WHERE StuRefNum = " + SqlInteger(pStuRefNum) + " AND TableName = '" + tabname + "' AND isDeleted = 0;";
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sselect);
            // When the query returns no rows, Rows[0] throws and the catch below clears the file
            // state the same way as a null FileName.
            if (Convert.IsDBNull(dt.Rows[0]["FileName"]))
            {
                gv_file.DataSource = null;
                hdn_file_upload_id.Value = "0";
            }
            else
            {
                gv_file.DataSource = dt;
                hdn_file_upload_id.Value = dt.Rows[0]["FileUploadID"].ToString();
            }
        }
        catch
        {
            gv_file.DataSource = null;
            hdn_file_upload_id.Value = "0";
        }
        gv_file.DataBind();
        // Resetting to the "change file" link means any open upload selector is closed by each
        // history reload.
        ph_file.Visible = false;
        lb_change_file.Visible = true;
        update_panel_file.Update();
    }
    /// <summary>
    /// Streams the stored file bytes as a download using the stored name and content type.
    /// Response.End stops the rest of the page, so this needs a full postback.
    /// </summary>
    protected void lb_file_name_OnClick(object sender, EventArgs e)
    {
        int fileid_num = int.Parse((sender as LinkButton).CommandArgument);
        string tablename = "uploadedfiles";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID , FileName , FileType , FileContent FROM " + tablename + " WHERE FileUploadID = " + fileid_num + " AND isDeleted = 0;");
        string fname = dt.Rows[0]["FileName"].ToString();
        string ftype = dt.Rows[0]["FileType"].ToString();
        byte[] fbytes = (byte[])(dt.Rows[0]["FileContent"]);
        // The buffered response is cleared so no page markup is sent ahead of the file bytes.
        Response.Clear();
        Response.Buffer = true;
        Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fname + "\"");
        Response.ContentType = ftype;
        Response.BinaryWrite(fbytes);
        Response.Flush();
        Response.End();
    }
    /// <summary>
    /// Opens the upload control configured for this student, user and table. The upload handler
    /// receives the existing FileUploadID (0 when none) through the configuration.
    /// </summary>
    protected void btn_change_file_Click(object sender, EventArgs e)
    {
        SampleAsyncUploadConfiguration cfg = radUpload.CreateDefaultUploadConfiguration<SampleAsyncUploadConfiguration>();
        string thislogin = (Session["currUserObject"] as CurrentUserSettings).UserName;
        cfg.StuRefNum = pStuRefNum;
        cfg.LoginUserName = thislogin;
        // The hidden ID must already hold a number from LoadFile, or Convert.ToInt32 throws.
        cfg.FileUploadID = Convert.ToInt32(hdn_file_upload_id.Value);
        cfg.TableName = "HealthHistory";
        radUpload.UploadConfiguration = cfg;
        ph_file.Visible = true;
        lb_change_file.Visible = false;
        update_panel_file.Update();
    }
    /// <summary>
    /// Soft-deletes the current file by nulling its content and setting isDeleted, then reloads.
    /// LoadFile's isDeleted = 0 filter then hides it.
    /// </summary>
    protected void btn_no_file_Click(object sender, EventArgs e)
    {
        string tablename = "uploadedfiles";
        int fileid_num = Convert.ToInt32(hdn_file_upload_id.Value);
        // With no file on record the ID is 0 and the update matches no row.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET FileContent = NULL, isDeleted = 1 WHERE FileUploadID = " + fileid_num + ";");
        hdn_file_upload_id.Value = "0";
        update_panel_hhistory.Update();
        LoadHealthHistoryData(pStuRefNum);
    }
    /// <summary>
    /// Closes the upload selector without touching stored data.
    /// </summary>
    protected void btn_cancel_file_select_Click(object sender, EventArgs e)
    {
        ph_file.Visible = false;
        lb_change_file.Visible = true;
        update_panel_file.Update();
    }
    /// <summary>
    /// Rebinding the history also reruns LoadFile, refreshing the file list after an upload.
    /// </summary>
    protected void btn_redraw_file_Click(object sender, EventArgs e)
    {
        LoadHealthHistoryData(pStuRefNum);
    }
    /// <summary>
    /// Each file link is registered as a full postback control, because a binary download cannot be
    /// written during an async update-panel postback.
    /// </summary>
    protected void gv_file_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            LinkButton lbk = (LinkButton)e.Row.FindControl("lb_file_name");
            // The lookup assumes every data row of gv_file contains a control named lb_file_name.
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(lbk);
        }
    }
}
