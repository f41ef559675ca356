/*
 * Lets a user pick a student and view, add, change and remove the standards-benchmark forms stored
 * for that student in a year- and building-specific table. A grade filter dropdown decides which
 * student list is used. The combo box, the previous/next buttons and Session["studentID"] choose
 * the current student. LoadStudentInfo fills the header labels and sets pStuRefNum, which
 * LoadStudentForms then uses to query the grid's rows. ViewState keeps the current ID, reference
 * number and edit permission across postbacks, while Session carries the chosen student between
 * requests. Grid commands write straight to the database and then reload the grid, so each change
 * is shown from fresh data.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NorleTro;
using Telerik.Web.UI;
using GalmeNia;
using ZENRETIXSchool;
using System.Drawing;
using TelmeLio;
using Ionic.Zip;

public partial class Edit_Student_SB_Report_Card_Forms : System.Web.UI.Page
{
    /// <summary>
    /// Reference number of the current student, set by LoadStudentInfo and by the previous/next
    /// buttons. LoadStudentForms, InitInsert and the previous/next search all key on it, so it must
    /// be filled before the forms are loaded. Returns an empty string until set.
    /// </summary>
    public string pStuRefNum {
        get
        {
            string stu_ref_num = (String)ViewState["StuRefNum"];
            if (stu_ref_num != null)
                return stu_ref_num;

            return String.Empty;
        }
        set { ViewState["StuRefNum"] = value; }
    }
    /// <summary>
    /// StudentID of the current student, kept in ViewState; LoadStudentInfo reads it to pick the
    /// row to show. Empty string until set.
    /// </summary>
    public string pStuIDNum
    {
        get
        {
            string stu_id = (String)ViewState["pStuIDNum"];
            if (stu_id != null)
                return stu_id;

            return String.Empty;
        }
        set { ViewState["pStuIDNum"] = value; }
    }

    /// <summary>
    /// Whether the user holds the editing privilege, read once on first load and kept in ViewState;
    /// false when never set. It shows the read-only label and decides whether the grid's first
    /// column is visible.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
                return false;
            else 
                return (bool)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// Turns a text value into a numeric literal for the SQL strings built here: anything
    /// long.TryParse accepts comes back as its digits, and anything else becomes NULL. For example
    /// "42" gives "42", while "4a" or an empty string give "NULL", so an equality test in the WHERE
    /// clause matches no row.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        if (long.TryParse(value, out number))
            return number.ToString();

        return "NULL";
    }

    /// <summary>
    /// Everything here runs only on the first request; later postbacks rely on the event handlers
    /// and on the ViewState and Session values set here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");

            // When logged into a district, the in-district panel is shown and the method returns,
            // so the rest of the setup runs only for a building login.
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

            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(8); //8 = Early Literacy:Case Management Pages Editing

            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            // LoadGrades must run before the colour change and LoadFirstStudent, both of which
            // read the dropdown's selection; after binding, the first item, All Active, is the
            // selected one.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            this.pStuIDNum = this.LoadFirstStudent();
            string student_id = "0";
            // A missing Session value and the value "0" both mean no student was chosen yet, so
            // the first student of the current filter is used.
            if (Session["studentID"] == null || (Session["studentID"] != null && Session["studentID"].ToString() == "0"))
            {
                student_id = "0";
            }
            else
            {
                student_id = Session["studentID"].ToString();
                pStuIDNum = student_id;
            }

            if (student_id == "0")
            {
                this.wc_students.SelectedValue = this.pStuIDNum;
            }
            else
            {
                this.wc_students.SelectedValue = student_id;

                // If the assignment leaves the combo box without a value, the stored pStuIDNum is
                // put back instead of the session value.
                if (this.wc_students.SelectedValue == "")
                { this.wc_students.SelectedValue = this.pStuIDNum;}
                else
                {
                    // Checks that the session student still exists in this year's students table;
                    // SqlNumber turns a non-numeric value into NULL, which matches no row.
                    DataTable active_student = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + tablename_students + " WHERE StudentID = " + SqlNumber(this.wc_students.SelectedValue) + ";");
                    // With no row, the session choice is cleared and the same URL is requested
                    // again, so the next first load falls back to the first student of the filter.
                    if (active_student.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }

                    // For a student whose IsMember is false, the dropdown is switched to index 2,
                    // the "All" entry that LoadGrades inserts, and recoloured to match.
                    if (!Convert.ToBoolean(active_student.Rows[0]["IsMember"]))
                    {
                        this.ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }
            // The final selection is written back to Session so later requests start from the same
            // student.
            Session["studentID"] = this.wc_students.SelectedValue;
            // Header and grid are loaded only when some student is selected; an empty filter
            // leaves them untouched.
            if(wc_students.SelectedValue != ""){
                LoadStudentInfo();
                LoadStudentForms();
            }
            wc_students.Focus();
        }
    }

    /// <summary>
    /// Reloads header and grid for the current pStuIDNum; it does not change which student is
    /// current.
    /// </summary>
    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStudentInfo();
        LoadStudentForms();
    }

    /// <summary>
    /// Returns the StudentID of the first row of the list chosen by the grade dropdown, or an empty
    /// string when that list is empty. The three "All" entries go through the district or building
    /// loaders with enrolment and release flags. Grade "98", which LoadStudentInfo shows as Adult,
    /// is the fallback when those return nothing. "Adults" and plain grade values go through the
    /// per-grade loader.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string stugrade = this.ddl_grades.SelectedValue;
        System.Data.DataTable studentData = new System.Data.DataTable();
        bool orderByFirst = true;
        bool is_enrolled = true;
        bool is_release = true;
        // The cases compare ListItem values; the three inserted entries carry a value equal to
        // their text, so "All Active" and the others match here.
        switch (stugrade)
        {
            case "All":
                is_enrolled = true;
                is_release = true;
                if (Lic_Specs.LoggedIntoDistrict())
                    studentData = Student.LoadStudentNamesDistrict(orderByFirst, is_enrolled, is_release);
                else
                    studentData = Student.LoadStudentNamesBuilding(orderByFirst, is_enrolled, is_release);

                if (studentData.Rows.Count == 0)
                    studentData = Student.LoadStudentNamesByGrade("98");
                break;
            case "All Active":
                is_enrolled = true;
                is_release = false;
                if (Lic_Specs.LoggedIntoDistrict())
                    studentData = Student.LoadStudentNamesDistrict(orderByFirst, is_enrolled, is_release);
                else
                    studentData = Student.LoadStudentNamesBuilding(orderByFirst, is_enrolled, is_release);

                if (studentData.Rows.Count == 0)
                    studentData = Student.LoadStudentNamesByGrade("98");
                // When both the filtered list and the grade 98 list are empty, the dropdown itself
                // is switched to All and the list reloaded. Callers that read the dropdown
                // afterwards therefore see All. Example: choosing All Active with no active
                // students and no adults ends with All selected and the first student of the full
                // list returned.
                if (studentData.Rows.Count == 0)
                {
                    this.ddl_grades.SelectedValue = "All";
                    is_enrolled = true;
                    is_release = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                        studentData = Student.LoadStudentNamesDistrict(orderByFirst, is_enrolled, is_release);
                    else
                        studentData = Student.LoadStudentNamesBuilding(orderByFirst, is_enrolled, is_release);
                }
                break;
            case "All Inactive":
                is_enrolled = false;
                is_release = true;
                if (Lic_Specs.LoggedIntoDistrict())
                    studentData = Student.LoadStudentNamesDistrict(orderByFirst, is_enrolled, is_release);
                else
                    studentData = Student.LoadStudentNamesBuilding(orderByFirst, is_enrolled, is_release);

                if (studentData.Rows.Count == 0)
                    studentData = Student.LoadStudentNamesByGrade("98");
                // Same fallback to All as in the All Active branch.
                if (studentData.Rows.Count == 0)
                {
                    this.ddl_grades.SelectedValue = "All";
                    is_enrolled = true;
                    is_release = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                        studentData = Student.LoadStudentNamesDistrict(orderByFirst, is_enrolled, is_release);
                    else
                        studentData = Student.LoadStudentNamesBuilding(orderByFirst, is_enrolled, is_release);
                }
                break;
            case "Adults":
                is_release = false;
                studentData = Student.LoadStudentNamesByGrade("98", isEnrolledFilter: is_release);
                break;
            default:
                is_release = true;
                studentData = Student.LoadStudentNamesByGrade(stugrade, isEnrolledFilter: is_release);
                break;
        }

        if (studentData.Rows.Count > 0)
            return studentData.Rows[0]["StudentID"].ToString();
        else
            return "";
    }

    /// <summary>
    /// Fills the header labels for pStuIDNum and sets pStuRefNum from the same row, so it has to
    /// run before LoadStudentForms. It reads the first row without a check. The student must exist,
    /// and because of the inner join its KindergartenGroup must match a row in
    /// static_kindergartengroups.
    /// </summary>
    protected void LoadStudentInfo()
    {
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_groups = "static_kindergartengroups";
        string pStuID = pStuIDNum;
        // DisplayGrade maps grade 98 to Adult, grade 0 to the kindergarten group description, and
        // any other grade to its number. The result is cast to text so the three cases share one
        // column type. Example: a grade 3 student shows "3".
        DataTable data = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID " +
                                                             ", s.StuRefNum " +
                                                             ", CONCAT(s.FirstName, ' ', s.LastName) AS FullName " +
                                                             ", s.Grade " +
                                                             ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                                                             ", s.DateOfBirth " +
                                                             "FROM " + tablename_students + " s " +
                                                             "JOIN " + tablename_groups + " x " +
                                                             "  ON x.KindergartenGroupType = s.KindergartenGroup " +
                                                             "WHERE s.StudentID = " + SqlNumber(pStuID) + ";");

        this.pStuRefNum = data.Rows[0]["StuRefNum"].ToString();

        // An empty date of birth shows N/A; otherwise the date is followed by the age in
        // parentheses.
        if (data.Rows[0]["DateOfBirth"].ToString() == "")
            this.lbl_birthdate_age_data.Text = "N/A";
        else
        {
            Int32 age = Convert.ToInt32(Common_thread_safe.CalculateAge(Convert.ToDateTime(data.Rows[0]["DateOfBirth"].ToString())));
            this.lbl_birthdate_age_data.Text = data.Rows[0]["DateOfBirth"].ToString() + " (" + Convert.ToString(age) + ")";
        }
        string display_grade = data.Rows[0]["DisplayGrade"].ToString();

        // The name caption follows the display grade, so grade 98 rows are captioned as adults.
        if(display_grade == "Adult")
            lbl_student_name.Text = "Adult Name:";
        else
            lbl_student_name.Text = "Student Name:";

        lbl_student_name_data.Text = data.Rows[0]["FullName"].ToString();
        lbl_student_grade_data.Text = (display_grade);
        lbl_student_id_data.Text = data.Rows[0]["StudentID"].ToString();
        // Pushes the new label values to the browser through the partial-update panel.
        update_panel_main.Update();
    }

    /// <summary>
    /// A new filter always resets the current student to the first one of that filter, in Session
    /// too, and then reloads everything. LoadFirstStudent may change the dropdown selection, so the
    /// colour is set only after it.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string beginning_student = LoadFirstStudent();
        this.pStuIDNum = beginning_student;
        Session["studentID"] = this.pStuIDNum;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentInfo();
        LoadStudentForms();
        wc_students.Focus();
    }

    #region Student Load Methods
    /// <summary>
    /// Binds the district or building grade list, then puts the three filter entries at the top in
    /// the order All Active, All Inactive, All; Page_Load relies on All sitting at index 2.
    /// </summary>
    protected void LoadGrades()
    {
        System.Data.DataTable allGrades = new System.Data.DataTable();
        bool orderByFirst = true;

        if (Lic_Specs.LoggedIntoDistrict())
            allGrades = Student.LoadGradesAllDistrict(orderByFirst);
        else
            allGrades = Student.LoadGradesAllBuilding(orderByFirst);

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = allGrades;
        ddl_grades.DataBind();
        this.ddl_grades.Items.Insert(0, "All Active");
        this.ddl_grades.Items.Insert(1, "All Inactive");
        this.ddl_grades.Items.Insert(2, "All");
        update_panel_main.Update();
    }

    /// <summary>
    /// Builds the student list for the combo box and the previous/next buttons. It uses the same
    /// branches as LoadFirstStudent but passes the limit and search text to the district and
    /// building loaders. The grade 98 fallback is called without them, and unlike LoadFirstStudent
    /// this method never changes the dropdown.
    /// </summary>
    protected System.Data.DataTable LoadStudents(string limit, string expression, string grade)
    {
        System.Data.DataTable data = new System.Data.DataTable();
        bool orderByFirst = true;
        bool is_enrolled = true;
        bool is_release = true;
        switch (grade)
        {
            case "All":
                is_enrolled = true;
                is_release = true;
                if (Lic_Specs.LoggedIntoDistrict())
                    data = Student.LoadStudentNamesDistrict(orderByFirst, limit, expression, is_enrolled, is_release);
                else
                    data = Student.LoadStudentNamesBuilding(orderByFirst, limit, expression, is_enrolled, is_release);

                if (data.Rows.Count == 0)
                    data = Student.LoadStudentNamesByGrade("98");
                break;
            case "All Active":
                is_enrolled = true;
                is_release = false;
                if (Lic_Specs.LoggedIntoDistrict())
                    data = Student.LoadStudentNamesDistrict(orderByFirst, limit, expression, is_enrolled, is_release);
                else
                    data = Student.LoadStudentNamesBuilding(orderByFirst, limit, expression, is_enrolled, is_release);

                if (data.Rows.Count == 0)
                    data = Student.LoadStudentNamesByGrade("98");
                break;
            case "All Inactive":
                is_enrolled = false;
                is_release = true;
                if (Lic_Specs.LoggedIntoDistrict())
                    data = Student.LoadStudentNamesDistrict(orderByFirst, limit, expression, is_enrolled, is_release);
                else
                    data = Student.LoadStudentNamesBuilding(orderByFirst, limit, expression, is_enrolled, is_release);

                if (data.Rows.Count == 0)
                    data = Student.LoadStudentNamesByGrade("98");
                break;
            case "Adults":
                is_release = false;
                data = Student.LoadStudentNamesByGrade("98", isEnrolledFilter: is_release);
                break;
            default:
                is_release = true;
                data = Student.LoadStudentNamesByGrade(grade, isEnrolledFilter: is_release);
                break;
        }

        return data;
    }

    /// <summary>
    /// Load-on-demand handler for the combo box: the typed text goes through StringCleaner and is
    /// used as the search expression. At most 150 rows are asked for under the current filter.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + (150).ToString();

        string cleaned_text = Common_thread_safe.StringCleaner(e.Text);
        DataTable data = this.LoadStudents(limit, cleaned_text, ddl_grades.SelectedValue);

        this.wc_students.DataTextField = "FullName";
        this.wc_students.DataValueField = "StudentID";
        this.wc_students.DataSource = data;
        this.wc_students.DataBind();
    }

    /// <summary>
    /// A real choice becomes the current student in Session and ViewState, and the typed text is
    /// cleared. An empty choice restores the selection from Session, which must then hold a value.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string stud_id = wc_students.SelectedValue;
        if(stud_id != "")
        {
            Session["studentID"] = stud_id;
            pStuIDNum = stud_id;
            wc_students.Text = "";
            wc_students.Focus();
        }
        else
        {
            wc_students.SelectedValue = Session["studentID"].ToString();
            wc_students.Focus();
        }
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text); //Change the color when manually typed in
        LoadStudentInfo();
        LoadStudentForms();
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the student before pStuRefNum in the full, unlimited list of the current filter,
    /// wrapping from the first to the last. If the current reference number is not in the list,
    /// row_num stays 0 and the last student is chosen. Example: with five students and the current
    /// one at index 0, index 4 is picked; from index 3, index 2 is picked.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        System.Data.DataTable allStudents = this.LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text); //Change the color when manually typed in
        int last_row = allStudents.Rows.Count - 1;
        int row_num = 0;
        string allstu_ref_num = "";
        for (int i = 0; i < allStudents.Rows.Count; i++) //For every student in the dataset
        {
            allstu_ref_num = allStudents.Rows[i]["StuRefNum"].ToString(); //Find the current student
            if (pStuRefNum == allstu_ref_num)
            {
                row_num = i; //Note that row as where your are in the list
                break;
            }
        }

        string new_stu_ref_num = "";
        string new_stu_id = "";

        if (row_num == 0) //You are at the first student -> Wrap around to the bottom of the list
        {
            new_stu_ref_num = allStudents.Rows[last_row]["StuRefNum"].ToString();
            new_stu_id = allStudents.Rows[last_row]["StudentID"].ToString();
        }
        else //You are not at the first student -> Go to the "Previous" student in the list
        {
            new_stu_ref_num = allStudents.Rows[row_num - 1]["StuRefNum"].ToString();
            new_stu_id = allStudents.Rows[row_num - 1]["StudentID"].ToString();
        }


        // Combo box, Session, reference number and ID are all updated before reloading, since
        // LoadStudentInfo reads pStuIDNum and LoadStudentForms reads pStuRefNum.
        wc_students.SelectedValue = new_stu_id;
        Session["studentID"] = new_stu_id;
        pStuRefNum = new_stu_ref_num;
        pStuIDNum = new_stu_id;
        LoadStudentInfo();
        LoadStudentForms();
        wc_students.Focus();
    }

    /// <summary>
    /// Mirror of the previous button: moves one row forward and wraps from the last row to the
    /// first. A reference number that is not found leaves row_num at 0, so the second student is
    /// picked. Example: with five students, index 4 goes to index 0.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        System.Data.DataTable allStudents = this.LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text); //Change the color when manually typed in
        int last_row = allStudents.Rows.Count - 1;
        int row_num = 0;
        string allstu_ref_num = "";
        for (int i = 0; i < allStudents.Rows.Count; i++) //For every student in the dataset
        {
            allstu_ref_num = allStudents.Rows[i]["StuRefNum"].ToString(); //Find the current student
            if (pStuRefNum == allstu_ref_num)
            {
                row_num = i; //Note that row as where your are in the list
                break;
            }
        }

        string new_stu_ref_num = "";
        string new_stu_id = "";
        if (row_num == last_row) //You are at the last student -> Wrap around to the beginning of the list
        {
            new_stu_ref_num = allStudents.Rows[0]["StuRefNum"].ToString();
            new_stu_id = allStudents.Rows[0]["StudentID"].ToString();
        }
        else //You are not at the last student -> Go to the "Next" student in the list
        {
            new_stu_ref_num = allStudents.Rows[row_num + 1]["StuRefNum"].ToString();
            new_stu_id = allStudents.Rows[row_num + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = new_stu_id;
        Session["studentID"] = new_stu_id;
        pStuRefNum = new_stu_ref_num;
        pStuIDNum = new_stu_id;
        LoadStudentInfo();
        LoadStudentForms();
        wc_students.Focus();
    }
    #endregion

    /// <summary>
    /// Reads the current student's forms from the year- and building-specific table in
    /// AutoSequenceID order and rebinds the grid. pStuRefNum goes into the SQL text directly, so it
    /// must already be set by LoadStudentInfo or the navigation buttons.
    /// </summary>
    protected void LoadStudentForms()
    {
        string student_sb_forms = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");

        DataTable data = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, FormName FROM " + student_sb_forms + " WHERE StuRefNum = " + pStuRefNum + " ORDER BY AutoSequenceID");

        // The first column is shown only with the edit privilege.
        gv_forms.Columns[0].Visible = edit_allowed;
        this.gv_forms.DataSource = data;
        this.gv_forms.DataBind();
        this.gv_forms.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
        this.gv_forms.MasterTableView.Rebind();
        this.update_panel_main.Update();
    }

    /// <summary>
    /// Keeps the ID column hidden for each bound item. For a row in edit mode, the form combo box
    /// is filled first and then set to the row's current name from the hidden field, because the
    /// items have to exist before one can be selected.
    /// </summary>
    protected void gv_Forms_ItemDataBound(object sender, GridItemEventArgs e)
    {
        this.gv_forms.MasterTableView.GetColumn("AutoSequenceID").Visible = false;
        if (e.Item is Telerik.Web.UI.GridEditableItem && e.Item.IsInEditMode)
        {
            RadComboBox ddl_formName = (RadComboBox)e.Item.FindControl("ddl_FormName");
            LoadForms(ddl_formName);

            HiddenField hdn_formName = (HiddenField)e.Item.FindControl("hdn_FormName");
            ddl_formName.SelectedValue = hdn_formName.Value;
        }
    }

    /// <summary>
    /// Fills the given combo box with the form templates of the current building, sorted by name.
    /// The name is used as both text and value, so the value saved to the student's row is the
    /// template name.
    /// </summary>
    protected void LoadForms(RadComboBox ddl_FormName)
    {
        string template_sb_forms = "Templates_StandardsBenchmarkForms";

        DataTable data = DataAccess.RunSqlQuerywithDataTable("SELECT Name, BuildingNum FROM " + template_sb_forms + " WHERE BuildingNum = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() + " ORDER BY `Name`;");

        ddl_FormName.Items.Clear();
        ddl_FormName.DataTextField = "Name";
        ddl_FormName.DataValueField = "Name";
        ddl_FormName.DataSource = data;
        ddl_FormName.DataBind();
    }

    /// <summary>
    /// Dispatches grid commands by name. Each branch that changes or shows data reloads from the
    /// database before rebinding, so the grid reflects the table after the change.
    /// </summary>
    protected void gv_Forms_ItemCommand(object source, GridCommandEventArgs e)
    {
        // Edit reloads the data, hides the edit and ID columns, and marks the clicked row for
        // editing before the rebind that draws its editor.
        if (e.CommandName.ToString().Equals("Edit"))
        {
            LoadStudentForms();
            gv_forms.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            gv_forms.MasterTableView.GetColumn("AutoSequenceID").Visible = false;
            GridItem itemRow = this.gv_forms.MasterTableView.Items[e.Item.ItemIndex];
            itemRow.Edit = true;
            this.gv_forms.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            this.gv_forms.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Update")) //If someone presses update after an edit has been made
        {
            this.gv_forms_ItemUpdated(e.Item);
        }

        // The row is deleted by the ID in its hidden field, then the grid is reloaded.
        if (e.CommandName.ToString().Equals("Delete"))
        {
            this.DeleteStuForm(e.Item);
            LoadStudentForms();       
            this.gv_forms.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            gv_forms.MasterTableView.Rebind();
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            this.LoadStudentForms();                                                //Reload the information from the database
            if(e.Item.ItemIndex > 0)
                this.gv_forms.MasterTableView.Items[e.Item.ItemIndex].Edit = false; //Shut off the edit mode for the row
            this.gv_forms.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            gv_forms.MasterTableView.Rebind();
        }

        // Opening the insert form only reloads the grid; nothing is written until PerformInsert.
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            LoadStudentForms();
            this.gv_forms.MasterTableView.Rebind();
            this.gv_forms.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            this.update_pnl_main.Update();
        }

        // PerformInsert saves the chosen template name for the current student first, then reloads
        // so the new row appears.
        if (e.CommandName.ToString().Equals("PerformInsert"))
        {
            this.InitInsert(e.Item);
            this.LoadStudentForms();
            this.gv_forms.MasterTableView.Rebind();
            this.gv_forms.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            this.update_pnl_main.Update();
        }
    }

    /// <summary>
    /// Deletes one form row, keyed by the AutoSequenceID in the row's hidden field; SqlNumber turns
    /// a non-numeric value into NULL, so then no row matches.
    /// </summary>
    protected void DeleteStuForm(GridItem itemRow)
    {
        string student_sb_forms = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");
        string pID_value = ((HiddenField)itemRow.FindControl("hdn_AutoSequenceID")).Value;

        DataAccess.RunNonQueryTransaction("DELETE FROM " + student_sb_forms + " WHERE (`AutoSequenceID`=" + SqlNumber(pID_value) + ");");
    }
    
    /// <summary>
    /// Adds a row linking the current student's reference number to the template name chosen in the
    /// insert form. The name is escaped with MySqlHelper.EscapeString before it is placed in
    /// quotes.
    /// </summary>
    protected void InitInsert(GridItem itemRow)
    {
        string student_sb_forms = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");
        string values_insert = ((RadComboBox)itemRow.FindControl("ddl_FormName")).SelectedValue.ToString();

        DataAccess.RunNonQueryTransaction("INSERT INTO " + student_sb_forms + "(`StuRefNum`, `FormName`) VALUES (" + pStuRefNum + ", '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(values_insert) + "');");
        
    }

    /// <summary>
    /// Saves the changed form name for the row whose ID is in hdn_AutoSequenceIDEdit, then reloads
    /// the grid. The row index is read before the reload, because the reload rebinds the items, and
    /// is used afterwards to end edit mode for that row.
    /// </summary>
    protected void gv_forms_ItemUpdated(GridItem itemRow)
    {
        string student_sb_forms = SqlTableDefinitions.GetYearAndBuildingNumTablename("student_sb_forms");
        int update_idx = itemRow.ItemIndex;
        string values_update = ((RadComboBox)itemRow.FindControl("ddl_FormName")).SelectedValue.ToString();
        string pID_update = ((HiddenField)itemRow.FindControl("hdn_AutoSequenceIDEdit")).Value;
        DataAccess.RunNonQueryTransaction("UPDATE " + student_sb_forms + " SET `FormName`='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(values_update) + "' WHERE (`AutoSequenceID`=" + SqlNumber(pID_update) + ");");
        this.LoadStudentForms(); //Grid.rebind repopulates the grid (no database validations)
        this.gv_forms.MasterTableView.Items[update_idx].Edit = false; //Turn of the edit mode, but only for THAT ROW
        gv_forms.MasterTableView.Rebind();
        this.gv_forms.MasterTableView.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
        this.update_pnl_main.Update();
    }

    /// <summary>
    /// Hides the ID column again just before rendering, after any rebind done by the event
    /// handlers.
    /// </summary>
    protected void gv_forms_PreRender(object sender, EventArgs e)
    {
        this.gv_forms.MasterTableView.GetColumn("AutoSequenceID").Visible = false;
    }

    /// <summary>
    /// Colours the filter dropdown. Each item gets an inline background style: one colour for All
    /// Active, another for All Inactive, and white for the rest. The control's own background is
    /// set from the given text the same way. Callers pass the selected text, so the closed dropdown
    /// shows which filter is active.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        //Fix http://kb.telerik.com/Default.aspx?pageid=27&type=10&threadid=25305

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

        switch (grade)
        {
            case "All Active":
                this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                this.ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }
}
