/*
 * Shows one student's custom data fields for the current year and lets users with permission edit
 * them. The grade dropdown sets which students the search combobox, first-student choice and
 * previous/next buttons work over. The chosen student is kept in Session["studentID"] across
 * requests and in view state (pStuIDNum, pStuRefNum) across postbacks. LoadStudentInfo must run
 * before LoadStudentCustomFields, because it sets the StuRefNum that the custom-field query and
 * the update SQL filter on. Grid edits check the stored UpdateDate timestamp before writing, so a
 * value changed by someone else since the grid was bound is not overwritten.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class student_custom_data : System.Web.UI.Page
{
    /// <summary>
    /// Reference number of the loaded student, kept in view state so it survives postbacks; an
    /// unset value reads as an empty string. LoadStudentInfo sets it, and the custom-field query,
    /// the update SQL and previous/next navigation all read it.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string pStuRefNum = (string)ViewState["StuRefNum"];
            if (pStuRefNum != null) return pStuRefNum;
            return string.Empty;
        }
        set { ViewState["StuRefNum"] = value; }

    }

    /// <summary>
    /// Student ID of the current selection, kept in view state; an unset value reads as an empty
    /// string. LoadStudentInfo passes it through SqlNumber, so an empty or non-numeric value
    /// becomes NULL in the WHERE clause.
    /// </summary>
    public string pStuIDNum
    {
        get
        {
            string pStuIDNum = (string)ViewState["pStuIDNum"];
            if (pStuIDNum != null) return pStuIDNum;
            return string.Empty;
        }
        set { ViewState["pStuIDNum"] = value; }

    }
    /// <summary>
    /// Set once on the first load from the user's privilege check. Unset view state reads as false,
    /// so the edit column stays hidden unless permission was granted.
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

    //returns the value when it is a whole number, otherwise NULL so it can't alter the sql
    protected static string SqlNumber(string value)
    {
        long number;
        // Anything long.TryParse accepts is returned unchanged. For example "123" stays "123",
        // while "12a", "" and null all give the literal NULL, so the WHERE clause then matches no
        // row.
        if (long.TryParse(value, out number)) return value;
        return "NULL";
    }

    /// <summary>
    /// Postbacks skip all of this. The control handlers below reload whatever data they need.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Table name for the current academic year's students. It is used for the IsMember lookup
        // below.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        if (!Page.IsPostBack)
        {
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
            //check for edit permissions
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(8);
            if (!edit_allowed)
            {
                // Shows the read-only notice. Hiding the edit column itself happens in
                // LoadStudentCustomFields, based on edit_allowed.
                lbl_Read_Only.Visible = true;
            }
            // The grade items must be bound before the color pass and before LoadFirstStudent,
            // because both read ddl_grades. "All Active" is inserted as the first item, so it is
            // the grade in use at this point.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            //load student
            string firstStudent = LoadFirstStudent();
            string stuIDNum = "0";
            //have to use if/else - convert.ToInt16 or .ToString throw an error if value is null
            if (Session["studentID"] == null)
            {
                stuIDNum = "0";
            }
            else
            {
                stuIDNum = Session["studentID"].ToString();
            }

            // "0" means nothing was carried over from an earlier request, so the first student of
            // the grade is shown.
            if (stuIDNum == "0")
            {
                wc_students.SelectedValue = firstStudent;
            }
            else
            {
                wc_students.SelectedValue = stuIDNum;
                // If setting the carried ID leaves the combobox with an empty value, the first
                // student is used instead.
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = firstStudent;
                }
                else
                {
                    //added this check so that if they click out of this student's custom data, they are redirected to the default grade
                    DataTable isMemberTable = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + studentsTable + " WHERE StudentID = " + SqlNumber(wc_students.SelectedValue) + ";");
                    // No students row for this ID: the session selection is cleared and the same
                    // URL is requested again, so that load falls into the "0" path and picks the
                    // first student.
                    if (isMemberTable.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }

                    // For a student whose IsMember is false, the grade switches to index 2.
                    // LoadGrades inserts "All" at index 2, so the dropdown scope then includes
                    // this student.
                    if (Convert.ToBoolean(isMemberTable.Rows[0]["IsMember"]) == false)
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }
            // Whatever ended up selected is written back to both the session and view state, so
            // later requests and postbacks start from the same student.
            Session["studentID"] = wc_students.SelectedValue;
            pStuIDNum = wc_students.SelectedValue;
            // An empty selection means the grade had no students. Loading info then would index an
            // empty result, so both loads are skipped.
            if (wc_students.SelectedValue != "")
            {
                LoadStudentInfo();
                LoadStudentCustomFields();
            }
            //put focus on student combobox
            wc_students.Focus();
        }
    }

    protected void lbox_students_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Info first so that pStuRefNum is set before the custom-field query uses it.
        LoadStudentInfo();
        LoadStudentCustomFields();
    }

    protected void LoadStudentCustomFields()
    {
        
        // Field definitions are per building, while the field listing is per year and building,
        // and the student values are per building. The query joins definitions to listings,
        // keeping only those marked IsCurrentYear = 1 and ordering by SortOrder. It left joins the
        // student's values, so each current field appears even with no stored value (DataField and
        // UpdateDate are then null). The UpdateDate format here must match the one used in
        // gv_custom_fields_RowUpdating, because the two strings are compared to detect concurrent
        // edits.
        string customFields = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string customFieldsListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
        string customFieldsStudentData = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
        //pull all possible custom fields - left join to lookup values for selected student
        string loadCustomDataQuery = "SELECT m.CustomFieldNum , m.ColumnName , m.AdditionalInformation , s.DataField , m.DataType , m.Length , y.IsCurrentYear , y.SortOrder , Date_Format(s.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + customFields +" m JOIN " + customFieldsListing + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 LEFT JOIN " + customFieldsStudentData + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + SqlNumber(pStuRefNum) + " ORDER BY y.SortOrder;";
        DataTable customData = DataAccess.RunSqlQuerywithDataTable(loadCustomDataQuery);
        // Column 0 holds the edit button, so users without edit permission see the rows but cannot
        // enter edit mode.
        gv_custom_fields.Columns[0].Visible = edit_allowed; //column with the edit button

        gv_custom_fields.DataSource = customData;
        gv_custom_fields.DataBind();
        // Clears the search text typed into the combobox after a student is loaded.
        wc_students.Text = "";
        update_panel_main.Update();
    }

    /// <summary>
    /// Returns the StudentID of the first row for the selected grade scope, or "" when nothing is
    /// found. The "All Active" and "All Inactive" branches can also change ddl_grades to "All" as a
    /// side effect.
    /// </summary>
    protected string LoadFirstStudent()
    {
        //there is a catch all at the end if the current building doesn't have students (because we still want to put the focus on them)
        string gradeDdlValue = ddl_grades.SelectedValue;

        DataTable studentNames = new DataTable();
        bool isMemberBool = true;
        bool isActiveBool = true;
        bool isInactiveBool = true;
        // isMemberBool stays true in every branch. Only the active and inactive flags change, and
        // the fixed items pass them to the district or building loader depending on the login.
        switch (gradeDdlValue)
        {
            case "All":
                isActiveBool = true;
                isInactiveBool = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isActiveBool, isInactiveBool);
                    //this will return empty if this building doesn't have the expected students - display the students from the second building
                    if(studentNames.Rows.Count == 0)
                    {
                        // For "All", an empty district or building result falls back to grade 98
                        // students, the grade LoadStudentInfo displays as "Adult".
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Active":
                isActiveBool = true;
                isInactiveBool = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        if (studentNames.Rows.Count == 0)
                        {
                            // Neither the scoped list nor the grade 98 list had anyone. The
                            // dropdown is switched to "All" and both active and inactive students
                            // are loaded, so the page still lands on someone if any exist.
                            ddl_grades.SelectedValue = "All";
                            isActiveBool = true;
                            isInactiveBool = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isActiveBool, isInactiveBool);
                            }
                            else
                            {
                                studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isActiveBool, isInactiveBool);
                            }
                        }
                    }
                }
                else
                {
                    // Same three-step fallback as the district branch above: the scoped list, then
                    // grade 98, then "All".
                    studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isActiveBool, isInactiveBool);
                    //if no student exists in this building, move on to the next building
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        if (studentNames.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            isActiveBool = true;
                            isInactiveBool = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isActiveBool, isInactiveBool);
                            }
                            else
                            {
                                studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isActiveBool, isInactiveBool);
                            }
                        }
                    }
                }
                break;
            case "All Inactive":
                isActiveBool = false;
                isInactiveBool = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        if (studentNames.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            isActiveBool = true;
                            isInactiveBool = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isActiveBool, isInactiveBool);
                            }
                            else
                            {
                                studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isActiveBool, isInactiveBool);
                            }
                        }
                    }
                }
                else
                {
                    studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isActiveBool, isInactiveBool);
                    //if no student exists in this building, move on to the next building
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                        if (studentNames.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            isActiveBool = true;
                            isInactiveBool = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isActiveBool, isInactiveBool);
                            }
                            else
                            {
                                studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isActiveBool, isInactiveBool);
                            }
                        }
                    }
                }
                break;
            // "Adults" passes false, as the grade 98 fallbacks above do, rather than the true used
            // for numeric grades.
            case "Adults":
                isActiveBool = true;
                studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                isActiveBool = true;
                // Any other value is a bound GradeNumber from LoadGrades and is loaded directly,
                // with no fallback when it is empty.
                studentNames = NorleTro.Student.LoadStudentNamesByGrade(gradeDdlValue, isActiveBool);
                break;
        }

        // Row order comes from the loader, so "first" is whatever it sorts to the top.
        if (studentNames.Rows.Count > 0)
        {
            return studentNames.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Loads the header labels for pStuIDNum and records its StuRefNum for the custom-field query.
    /// The inner join to the kindergarten groups table means a student whose KindergartenGroup has
    /// no match there returns no row.
    /// </summary>
    protected void LoadStudentInfo()
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string kindergartenGroupsTable = "static_kindergartengroups";
        // DisplayGrade maps grade 98 to 'Adult', grade 0 to the kindergarten group description,
        // and any other grade to its number as text.
        string currentStudentID = SqlNumber(pStuIDNum);
        DataTable studentInfo = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullName , s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade , s.DateOfBirth FROM " + studentsTable + " s JOIN " + kindergartenGroupsTable + " x ON x.KindergartenGroupType = s.KindergartenGroup WHERE s.StudentID = " + currentStudentID + ";");
        // This is where pStuRefNum is refreshed for every student switch, so the custom-field
        // query and updates act on the same student shown in the header.
        pStuRefNum = studentInfo.Rows[0]["StuRefNum"].ToString();

        //Get Birthdate/Age
        if (studentInfo.Rows[0]["DateOfBirth"].ToString() == "")
        {
            lbl_birthdate_age_data.Text = "N/A";
        }
        else
        {
            // An empty date of birth shows "N/A". Otherwise the stored date text is shown with the
            // age after it, for example "3/4/2010 ... (14)".
            int studentAge = GalmeNia.Common_thread_safe.CalculateAge(Convert.ToDateTime(studentInfo.Rows[0]["DateOfBirth"].ToString()));
            lbl_birthdate_age_data.Text = studentInfo.Rows[0]["DateOfBirth"].ToString() + " (" + Convert.ToString(studentAge) + ")";
        }

        //Get grade
        string currentGrade = studentInfo.Rows[0]["DisplayGrade"].ToString();
        if (currentGrade == "98")
        {
            lbl_student_name.Text = "Adult Name:";
            currentGrade = "Adult";
        }
        else
        {
            lbl_student_name.Text = "Student Name:";
        }



        // Name, grade and ID labels sit inside update_panel_main, so that panel is refreshed
        // explicitly after they change.
        lbl_student_name_data.Text = studentInfo.Rows[0]["FullName"].ToString();
        lbl_student_grade_data.Text = currentGrade;
        lbl_student_id_data.Text = studentInfo.Rows[0]["StudentID"].ToString();
        update_panel_main.Update();
    }

    /// <summary>
    /// A grade change picks the first student of the new scope and stores it in both the session
    /// and view state. Colors are reapplied because item styles are set in code on each request.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string newFirstStudentID = LoadFirstStudent();
        pStuIDNum = newFirstStudentID;
        Session["studentID"] = pStuIDNum;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentInfo();
        wc_students.Focus();
    }

    /// <summary>
    /// Binds the grades present in the district or building, then adds the fixed choices. The fixed
    /// choices land at indexes 0–2 ("All Active", "All Inactive", "All"), and Page_Load relies on
    /// that when it sets index 2.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable gradesDT;
        DataTable adultGradeDT;
        bool isMemberBool = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            gradesDT = NorleTro.Student.LoadGradesAllDistrict(isMemberBool);
            adultGradeDT = NorleTro.Student.LoadAdultGradeDistrict();
        }
        else
        {
            gradesDT = NorleTro.Student.LoadGradesAllBuilding(isMemberBool);
            adultGradeDT = NorleTro.Student.LoadAdultGradeBuilding();
        }
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = gradesDT;
        ddl_grades.DataBind();
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");

        // "Adults" is appended last, and only when the adult-grade query returns at least one row.
        if (adultGradeDT.Rows.Count > 0)
        {
            int adultsItemIndex = ddl_grades.Items.Count;
            ddl_grades.Items.Insert(adultsItemIndex, "Adults");
        }

    }

    /// <summary>
    /// Enters edit mode and shapes the editor for the field's data type. Rebinding is needed so the
    /// row at EditIndex is rendered with its edit template before its controls are looked up.
    /// </summary>
    protected void gv_custom_fields_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        gv_custom_fields.EditIndex = e.NewEditIndex; //Set the edit index.
        LoadStudentCustomFields(); //Bind data to the GridView control.
                
        // The edit template is expected to hold txt_column_value, ph_date,
        // ddl_custom_field_student_data and hdn_data_type. A missing one makes the casts below
        // fail.
        GridViewRow row = gv_custom_fields.Rows[gv_custom_fields.EditIndex];

        TextBox txtCustomValue = (TextBox)row.FindControl("txt_column_value");
        string customValueClientId = txtCustomValue.ClientID.ToString();
        PlaceHolder phDate = (PlaceHolder)row.FindControl("ph_date");
        DropDownList ddlListValues = (DropDownList)row.FindControl("ddl_custom_field_student_data");
        HiddenField hdnDataType = (HiddenField)row.FindControl("hdn_data_type");
        string dataTypeClientId = hdnDataType.ClientID.ToString();

        //add attributes for validation
        txtCustomValue.Attributes.Add("onblur", "return ValidateCustomData('" + customValueClientId + "', '" + dataTypeClientId + "');");

        // The hidden field holds the DataType column, which selects the editor below. A type not
        // listed leaves the controls as the template renders them.
        int customValueType = Convert.ToInt32(hdnDataType.Value);

        switch (customValueType)
        {
            // Text fields are sized to their declared Length. For example, a Length of 25 gives a
            // box 25 characters wide that accepts at most 25 characters.
            case 1: //str
                short dataLength = Convert.ToInt16(((HiddenField)row.FindControl("hdn_data_Len")).Value);

                txtCustomValue.Columns = dataLength;
                txtCustomValue.MaxLength = dataLength;
                txtCustomValue.Visible = true;
                ddlListValues.Visible = false;
                phDate.Visible = false;
                break;
            // Integers get a 10-character box.
            case 2: //Int
                txtCustomValue.Columns = 10;
                txtCustomValue.MaxLength = 10;
                txtCustomValue.Visible = true;
                ddlListValues.Visible = false;
                phDate.Visible = false;
                break;
            // Dates use a 10-character box, enough for a date like 12/31/2024, plus the date
            // placeholder.
            case 3: //dttm
                txtCustomValue.Columns = 10;
                txtCustomValue.MaxLength = 10;
                txtCustomValue.Visible = true;
                ddlListValues.Visible = false;

                phDate.Visible = true;
                break;
            // For list fields, the stored value in the text box preselects the matching dropdown
            // entry, and the dropdown replaces the text box.
            case 10: //fixed list
                ddlListValues.SelectedValue = txtCustomValue.Text;
                txtCustomValue.Visible = false;
                ddlListValues.Visible = true;
                phDate.Visible = false;
                break;
        }
        txtCustomValue.Focus();
    }

    protected void gv_custom_fields_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        GridViewRow row = gv_custom_fields.Rows[gv_custom_fields.EditIndex];
        // Setting EditIndex to -1 before rebinding renders every row read-only again.
        gv_custom_fields.EditIndex = -1; //Reset the edit index.
        LoadStudentCustomFields(); //Rebind the GridView control to show data after canceling edit.
    }

    

    /// <summary>
    /// Like LoadFirstStudent, but passes limit and expression through to the district and building
    /// loaders, and returns the whole table. Its fallback stops at the grade 98 list and never
    /// changes ddl_grades.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable studentNames = new DataTable();
        bool isMemberBool = true;
        bool isActiveBool = true;
        bool isInactiveBool = true;

        switch (grade)
        {
            case "All":
                isActiveBool = true;
                isInactiveBool = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, limit, expression, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, limit, expression, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Active":
                isActiveBool = true;
                isInactiveBool = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, limit, expression, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, limit, expression, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "All Inactive":
                isActiveBool = false;
                isInactiveBool = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentNames = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, limit, expression, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                else
                {
                    studentNames = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, limit, expression, isActiveBool, isInactiveBool);
                    if (studentNames.Rows.Count == 0)
                    {
                        studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;
            case "Adults":
                isActiveBool = true;
                studentNames = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                isActiveBool = true;
                studentNames = NorleTro.Student.LoadStudentNamesByGrade(grade, isActiveBool);
                break;
        }

        return studentNames;
    }

    /// <summary>
    /// Fills the combobox as the user types. The typed text is cleaned, the grade scope comes from
    /// ddl_grades, and at most 150 rows are requested through the limit string.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // The limit is passed to the loaders as a ready-made SQL clause, "LIMIT 150".
        short limitCount = 150;
        string limit = "LIMIT " + limitCount.ToString();
        string expression = GalmeNia.Common_thread_safe.StringCleaner(e.Text);
        DataTable students = LoadStudents(limit, expression, ddl_grades.SelectedValue);
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = students;
        wc_students.DataBind();
    }

    /// <summary>
    /// Loads the student picked in the combobox. An empty selection puts back the student stored in
    /// the session, so the page keeps showing the last valid choice.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string stuID = wc_students.SelectedValue;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        if (stuID != "")
        {
            Session["studentID"] = stuID;
            pStuIDNum = stuID;
            wc_students.Text = ""; //clear text box
            wc_students.Focus();
        }
        else
        {
            // Session["studentID"] must already be set here, which Page_Load and the other
            // handlers do whenever a student is shown.
            wc_students.SelectedValue = Session["studentID"].ToString();
            wc_students.Focus();
        }

        LoadStudentInfo();
        LoadStudentCustomFields();
        wc_students.Focus();
    }

    /// <summary>
    /// Saves one edited field for the current student. It inserts when no stored value exists, and
    /// updates only when the timestamp captured at bind time still matches the database.
    /// </summary>
    protected void gv_custom_fields_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        // The user name is written with each change. The session user object must exist, or this
        // cast fails.
        string userName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        GridViewRow row = gv_custom_fields.Rows[e.RowIndex];
        long rowIndex = row.RowIndex;
        // -1 means no row had a concurrency conflict on this postback. A conflict replaces it with
        // the row index below.
        hdn_concurrency_custom_fields.Value = "-1";
        string customNumber = ((TextBox)row.FindControl("txt_custom_field_number")).Text;
        //only whole numbers are allowed into the sql below
        long numberCheck;
        // Both values are put straight into the SQL below, so the method stops without saving
        // unless each parses as a whole number.
        if (!long.TryParse(customNumber, out numberCheck) || !long.TryParse(pStuRefNum, out numberCheck))
        {
            return;
        }

        string customDataValue = ((TextBox)row.FindControl("txt_column_value")).Text.Trim();
        int currentCustomFieldType = Convert.ToInt32(((HiddenField)row.FindControl("hdn_data_type")).Value);
        DropDownList ddlFieldListValue = (DropDownList)row.FindControl("ddl_custom_field_student_data");

        // Type 10 fields are edited through the dropdown, so its value replaces the text box
        // contents.
        if (currentCustomFieldType == 10)
        {
            customDataValue = ddlFieldListValue.SelectedValue;
        }

        // A non-empty value is cleaned and quoted as a SQL string literal. An empty value is
        // stored as NULL, which clears the field.
        if (customDataValue != "")
        {
            //clean input
            customDataValue = "'" + GalmeNia.Common_thread_safe.StringCleaner(customDataValue) + "'";
        }
        else
        {
            customDataValue = "NULL";
        }
        // The UpdateDate shown when the grid was bound, in the same format as the query below. An
        // empty box means no value existed at bind time.
        string updateDate = ((TextBox)row.FindControl("txt_update_date")).Text;
        //check to see if value has changed since page's loaded
        //get last updated date of current value
        string customFieldsStudentDataTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
        string getCurrentUpdateDateSql = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + customFieldsStudentDataTable + " WHERE CustomFieldNum = " + customNumber + " AND StuRefNum = " + pStuRefNum + ";";

        DataTable currentUpdateDate = DataAccess.RunSqlQuerywithDataTable(getCurrentUpdateDateSql);
        // Whether a row already exists decides between UPDATE and INSERT.
        if (currentUpdateDate.Rows.Count > 0)
        {
            //update exists - check for concurrency issue
            string currentUpdateDateStr = currentUpdateDate.Rows[0]["UpdateDate"].ToString();
            // A match means no one has saved this field since the grid was bound. The update then
            // sets UpdateDate = NOW(), so any other open copy will fail this same check.
            if (updateDate == currentUpdateDateStr)
            {
                string updateDataSql = "UPDATE " + customFieldsStudentDataTable + " SET DataField = " + customDataValue + " , UpdateUsername = '" + MySqlHelper.EscapeString(userName) + "' , UpdateDate = NOW() WHERE CustomFieldNum = " + customNumber + " AND StuRefNum = " + pStuRefNum + ";";
                DataAccess.RunNonQueryTransaction(updateDataSql);
            }
            else
            {
                // On a mismatch, the user sees an alert and nothing is written. The grid leaves
                // edit mode and rebinds, so the other user's value and time are shown.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                //store index that had the concurrency issue so we can display a javascript alert
                hdn_concurrency_custom_fields.Value = rowIndex.ToString();
                gv_custom_fields.EditIndex = -1; //Reset the edit index.
                LoadStudentCustomFields(); //Rebind the GridView control to show data after canceling edit.
                return;
            }
        }
        else
        {
            // The positional VALUES assume the table's column order is CustomFieldNum, StuRefNum,
            // DataField, UpdateUsername, UpdateDate.
            string insertDataSql = "INSERT INTO " + customFieldsStudentDataTable + " VALUES(" + customNumber + ", " + pStuRefNum + ", " + customDataValue + ", '" + MySqlHelper.EscapeString(userName) + "', NOW())";
            DataAccess.RunNonQueryTransaction(insertDataSql);
        }
        gv_custom_fields.EditIndex = -1; //Reset the edit index.
        LoadStudentCustomFields(); //Rebind the GridView control to show data after canceling edit.
        
    }

    /// <summary>
    /// Moves to the student before the current one in the full list for the current grade, with no
    /// limit or filter, wrapping from the first row to the last.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable firstStudentNames = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int rowsCount = firstStudentNames.Rows.Count;
        int last_row = rowsCount - 1;
        int curr_index = 0;
        string stuRefNum = "";
        // Finds the current student by StuRefNum. If it is not found, curr_index stays 0.
        for (int i = 0; i < firstStudentNames.Rows.Count; i++)
        {
            stuRefNum = firstStudentNames.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == stuRefNum)
            {
                curr_index = i;
                break;
            }
        }
        string new_stuRefNum = "";
        string new_studentID = "";
        // For example, with 5 rows and the current student at index 0 (or not found), the target
        // is row 4. With the current student at index 3, it is row 2.
        if (curr_index == 0)
        {
            //go to last item
            new_stuRefNum = firstStudentNames.Rows[last_row]["StuRefNum"].ToString();
            new_studentID = firstStudentNames.Rows[last_row]["StudentID"].ToString();
        }
        else
        {
            //go to previous item
            new_stuRefNum = firstStudentNames.Rows[curr_index-1]["StuRefNum"].ToString();
            new_studentID = firstStudentNames.Rows[curr_index - 1]["StudentID"].ToString();
        }
        // The new student is stored in the combobox, session and view state before loading. Edit
        // mode is cleared so the grid does not open a row for the new student.
        wc_students.SelectedValue = new_studentID;
        Session["studentID"] = new_studentID;
        pStuRefNum = new_stuRefNum;
        pStuIDNum = new_studentID;
        LoadStudentInfo();
        gv_custom_fields.EditIndex = -1; //Reset the edit index.
        LoadStudentCustomFields();
        wc_students.Focus();
    }

    /// <summary>
    /// Mirror of btn_previous_student_Click, stepping forward and wrapping from the last row to the
    /// first.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable firstStudentNames = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int rowsCount = firstStudentNames.Rows.Count;
        int last_row = rowsCount - 1;
        int curr_index = 0;
        string stuRefNum = "";
        for (int i = 0; i < firstStudentNames.Rows.Count; i++)
        {
            stuRefNum = firstStudentNames.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == stuRefNum)
            {
                curr_index = i;
                break;
            }
        }
        string new_stuRefNum = "";
        string new_studentID = "";
        // For example, with 5 rows and the current student at index 4, the target is row 0. If the
        // current student is not found, curr_index is 0 and the target is row 1.
        if (curr_index == last_row)
        {
            //go to 1st item
            new_stuRefNum = firstStudentNames.Rows[0]["StuRefNum"].ToString();
            new_studentID = firstStudentNames.Rows[0]["StudentID"].ToString();
        }
        else
        {
            //go to next item
            new_stuRefNum = firstStudentNames.Rows[curr_index + 1]["StuRefNum"].ToString();
            new_studentID = firstStudentNames.Rows[curr_index + 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = new_studentID;
        Session["studentID"] = new_studentID;
        pStuRefNum = new_stuRefNum;
        pStuIDNum = new_studentID;
        LoadStudentInfo();
        gv_custom_fields.EditIndex = -1; //Reset the edit index.
        LoadStudentCustomFields();
        wc_students.Focus();
    }

    /// <summary>
    /// Colors the two fixed active and inactive items and the dropdown itself. ListItem attributes
    /// are not saved in view state, which is why the handlers call this again on each postback.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Each item gets a background style: cyan for "All Active", red for "All Inactive" and
        // white for the rest.
        foreach (ListItem item in ddl_grades.Items)
        {
            switch (item.Text)
            {
                case "All Active":
                    item.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    item.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;

            }
        }

        // The closed dropdown takes the color of the selected item's text, matching the item
        // colors above.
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
}
