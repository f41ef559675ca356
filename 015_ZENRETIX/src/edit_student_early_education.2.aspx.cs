/*
 * Runs an ASP.NET page that lets staff view and edit a student's early-education records for the
 * school year held in Session["schoolSpecsYear"]. On the first request, Page_Load builds the grade
 * filter, picks a student from the session or the first one in the filter, resolves that student's
 * StuRefNum, and hands it to LoadStudentData, which fills the header labels and binds the record
 * list through LoadStudentEarlyEducationData. The grade dropdown, the student combo and the
 * previous/next buttons all change the current student through that same path. The selection lives
 * in pStuRefNum (view state) and Session["studentID"]. List-view commands then edit, update or
 * delete rows, PreRender fills the edit-mode dropdowns, the add button inserts a default row, and
 * the import button copies the prior year's rows forward.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web;
using Telerik.Web.UI;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using TelmeLio;

public partial class mn_ralvobex_edit_student_early_education : System.Web.UI.Page
{
    /// <summary>
    /// Holds whether the user may edit, kept in ViewState so it survives postbacks of this page.
    /// Page_Load sets it once, on the first request, from privilege 7, and PreRender reads it to
    /// show or hide each item's Edit and Delete buttons. Until it is set, the getter returns false.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            // The null check is needed because unboxing a missing ViewState entry with (bool)
            // would throw instead of giving false.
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
    /// Holds the StuRefNum of the student on screen. Every early-education query, insert, update
    /// and delete splices it into SQL as a bare number, so it must hold a numeric reference before
    /// any of those methods run. It returns an empty string until a student has been loaded.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] != null)
                return ((string)ViewState["StuRefNum"]);
            else
                return string.Empty;
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Holds the user's state-report privilege level, kept in ViewState and 0 until Page_Load sets
    /// it. PreRender shows Edit and Delete only when it equals 1.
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

    /// <summary>
    /// Does all of its work on the first request only. Postbacks rely on the ViewState properties,
    /// Session["studentID"] and the event handlers below to keep the current student.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Gets the Students table name for the current year, which the IsMember and StuRefNum
        // lookups below query.
        string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");

        if (!Page.IsPostBack)
        {
            // Convert.ToInt16 turns a missing session value into 0, so a session with no year set
            // is also sent to the older page, as is any year below 2022.
            if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) < 2022)
            {
                string redirect_page = "~/edit_student_early_education.aspx";
                // Response.Redirect with only a URL ends the current response, so none of the
                // student loading below runs for those years.
                Response.Redirect(redirect_page);
            }

            // When the user is outside a district, the not-in-district panel is shown and the rest
            // of the method goes on to load a student. When the user is inside a district, the
            // other panel is shown and the method returns at once.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // This return skips the privilege checks, the grade list and the student loading
                // for district logins, so none of those controls are filled on that path.
                return;
            }

            // check privileges
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(7);
            // A user without privilege 7 sees the read-only label. The same flag later hides the
            // row buttons in PreRender.
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }

            // Cached in ViewState so that PreRender can check it on every postback without asking
            // CurrentUserSettings again.
            stateRpt_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;

            // LoadGrades must run before LoadFirstStudent, because LoadFirstStudent reads
            // ddl_grades.SelectedValue. After binding, index 0 holds "All Active", so that is the
            // filter selected by default.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // get first student
            string FirstStudent = LoadFirstStudent();

            // get selected student
            string SelectedStudent = "0";
            // Session["studentID"] carries the last chosen student across requests. A missing
            // value is treated the same as "0", meaning no choice.
            if (Session["studentID"] == null)
                SelectedStudent = "0";
            else
                SelectedStudent = Session["studentID"].ToString();

            // validate selected student
            if (SelectedStudent == "0")
            {
                // With no stored choice, the first student of the current grade filter is shown.
                // This is an empty string when the filter finds no students.
                wc_students.SelectedValue = FirstStudent;
            }
            else
            {                        
                // Assigns the stored ID to the combo. If the combo then reads back an empty
                // SelectedValue, the ID is taken as not being among its items, and the first
                // student is used instead.
                wc_students.SelectedValue = SelectedStudent;
                if (wc_students.SelectedValue == "")
                {                     
                    wc_students.SelectedValue = FirstStudent;
                }
                else
                {
                    // Checks IsMember for the stored student. The value is escaped and quoted
                    // because StudentID is compared as a string here.
                    DataTable tblStuGrade = DataAccess.RunSqlQuerywithDataTable(@"SELECT IsMember FROM " + tnStudents + " WHERE StudentID = '" + MySqlHelper.EscapeString(wc_students.SelectedValue) + "';");
                    if (tblStuGrade.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        // When the stored student is missing from this year's Students table, the
                        // session choice is cleared and the same URL is reloaded, so the next
                        // request falls back to the first student.
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    else if (!Convert.ToBoolean(tblStuGrade.Rows[0]["IsMember"]))
                        {
                            // A student whose IsMember is false would not be found under "All
                            // Active", so the filter switches to index 2. That index is the "All"
                            // entry that LoadGrades inserts at position 2. The colour is refreshed
                            // to match the new selection.
                            ddl_grades.SelectedIndex = 2;
                            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                        }
                    }
            }

            // The final choice is written back to the session, so a later visit reopens the same
            // student.
            string selected_studentID = wc_students.SelectedValue;
            Session["studentID"] = selected_studentID;

            // get pStuRefNum
            DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    @"SELECT StuRefNum FROM " + tnStudents +
                    @" WHERE StudentID = '" + MySqlHelper.EscapeString(selected_studentID) + "';");
            // Rows[0] throws when no row matches. That happens, for example, when no students were
            // found and SelectedValue is an empty string.
            string StuRefNum = result.Rows[0]["StuRefNum"].ToString();
            pStuRefNum = StuRefNum;
            // load pStuRefNum
            LoadStudentData(pStuRefNum);
            // Puts keyboard focus on the student combo, ready for the next search.
            wc_students.Focus();
        }
    }

    /// <summary>
    /// Returns the StudentID of the first row that the current grade filter yields, or an empty
    /// string when none is found. The "All", "All Active" and "All Inactive" filters load from the
    /// district or the building according to the login, and fall back to grade "98" when the first
    /// load is empty. "All Active" and "All Inactive" go further: if that fallback is also empty,
    /// they reset the dropdown to "All" and reload with isMember and isActive both true. So the
    /// method can change ddl_grades.SelectedValue as a side effect.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string grade = ddl_grades.SelectedValue;
        DataTable students = new DataTable();
        bool onlyProvidingServices = true;
        bool isMember = true;
        bool isActive = true;

        switch (grade)
        {
            // The "All" filter passes isMember=true and isActive=true to the district or building
            // loader.
            case "All":
                isMember = true;
                isActive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    students = NorleTro.Student.LoadStudentNamesDistrict(onlyProvidingServices, isMember, isActive);
                }
                else
                {
                    students = NorleTro.Student.LoadStudentNamesBuilding(onlyProvidingServices, isMember, isActive);
                }
                // When the loader returns no rows, the grade-"98" list with isMember false is used
                // instead. In LoadStudentData's query, grade 98 is shown as 'Adult'.
                if (students.Rows.Count == 0)
                {
                    students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            // The "All Active" filter passes isMember=true and isActive=false. These are the exact
            // values handed to the loader, whatever it does with them.
            case "All Active":
                isMember = true;
                isActive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    students = NorleTro.Student.LoadStudentNamesDistrict(onlyProvidingServices, isMember, isActive);
                }
                else
                {
                    students = NorleTro.Student.LoadStudentNamesBuilding(onlyProvidingServices, isMember, isActive);
                }
                if (students.Rows.Count == 0)
                {
                    students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (students.Rows.Count == 0)
                    {
                        // Resets the dropdown to "All" so that the screen matches the list loaded
                        // next. The switch is not re-entered; the "All" flags are set by hand and
                        // the same loader is called again.
                        ddl_grades.SelectedValue = "All";
                        isMember = true;
                        isActive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            students = NorleTro.Student.LoadStudentNamesDistrict(onlyProvidingServices, isMember, isActive);
                        }
                        else
                        {
                            students = NorleTro.Student.LoadStudentNamesBuilding(onlyProvidingServices, isMember, isActive);
                        }
                    }
                }
                break;
            // The "All Inactive" filter passes isMember=false and isActive=true, and uses the same
            // two-stage fallback as "All Active".
            case "All Inactive":
                isMember = false;
                isActive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    students = NorleTro.Student.LoadStudentNamesDistrict(onlyProvidingServices, isMember, isActive);
                }
                else
                {
                    students = NorleTro.Student.LoadStudentNamesBuilding(onlyProvidingServices, isMember, isActive);
                }
                if (students.Rows.Count == 0)
                {
                    students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (students.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        isMember = true;
                        isActive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            students = NorleTro.Student.LoadStudentNamesDistrict(onlyProvidingServices, isMember, isActive);
                        }
                        else
                        {
                            students = NorleTro.Student.LoadStudentNamesBuilding(onlyProvidingServices, isMember, isActive);
                        }
                    }
                }
                break;
            // The "Adults" value skips the district and building loaders entirely and loads grade
            // "98" with isMember false.
            case "Adults":
                isMember = false;
                students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            // Any other value is a GradeNumber bound by LoadGrades. It loads that grade's students
            // with isMember true. The district/building choice does not apply here, and there is
            // no fallback.
            default:
                isMember = true;
                students = NorleTro.Student.LoadStudentNamesByGrade(grade, isMember);
                break;
        }

        // Uses the first row of the loader's order. An empty result gives an empty string, which
        // callers assign to the combo and then use in a StuRefNum lookup.
        if (students.Rows.Count > 0)
            return students.Rows[0]["StudentID"].ToString();
        else
            return "";
    }

    /// <summary>
    /// Returns the student list for a grade filter, using the same branches as LoadFirstStudent.
    /// The limit and expression arguments are passed only to the district and building loaders.
    /// This method never changes ddl_grades, and it stops after the single grade-"98" fallback.
    /// Every caller here passes empty limit and expression, so the full filtered list is returned.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable students = new DataTable();
        bool onlyProvidingServices = true;
        bool isMember = true;
        bool isActive = true;
        switch (grade)
        {
            case "All":
                isMember = true;
                isActive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    students = NorleTro.Student.LoadStudentNamesDistrict(onlyProvidingServices, limit, expression, isMember, isActive);
                }
                else
                {
                    students = NorleTro.Student.LoadStudentNamesBuilding(onlyProvidingServices, limit, expression, isMember, isActive);
                }
                if (students.Rows.Count == 0)
                {
                    students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                isMember = true;
                isActive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    students = NorleTro.Student.LoadStudentNamesDistrict(onlyProvidingServices, limit, expression, isMember, isActive);
                }
                else
                {
                    students = NorleTro.Student.LoadStudentNamesBuilding(onlyProvidingServices, limit, expression, isMember, isActive);
                }
                if (students.Rows.Count == 0)
                {
                    students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                isMember = false;
                isActive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    students = NorleTro.Student.LoadStudentNamesDistrict(onlyProvidingServices, limit, expression, isMember, isActive);
                }
                else
                {
                    students = NorleTro.Student.LoadStudentNamesBuilding(onlyProvidingServices, limit, expression, isMember, isActive);
                }
                if (students.Rows.Count == 0)
                {
                    students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "Adults":
                isMember = false;
                students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                isMember = true;
                students = NorleTro.Student.LoadStudentNamesByGrade(grade, isMember);
                break;
        }

        return students;
    }

    /// <summary>
    /// Fills the student combo on demand with the whole list for the current grade filter. FullName
    /// is shown as the text and StudentID is used as the value, which is the value Page_Load and
    /// the navigation buttons assign to SelectedValue.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + 150.ToString();
        DataTable students = LoadStudents("", "", ddl_grades.SelectedValue);
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = students;
        wc_students.DataBind();
    }

    /// <summary>
    /// Loads the student picked in the combo. An empty selection only refreshes the dropdown colour
    /// and the focus, leaving the current student and pStuRefNum unchanged.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");

        string selected_studentID = wc_students.SelectedValue;
        // The dropdown colours are reapplied on every postback that renders the list, because
        // ListItem attributes are not kept in view state.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        if (selected_studentID != "")
        {
            // The session is updated before the StuRefNum lookup, so the choice persists even when
            // the reload below fails.
            Session["studentID"] = selected_studentID;

            // get pStuRefNum
            DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    @"SELECT StuRefNum FROM " + tnStudents +
                    @" WHERE StudentID = '" + MySqlHelper.EscapeString(selected_studentID) + "';");
            // Resolves the combo's StudentID to the StuRefNum that the early-education queries key
            // on, and stores it in pStuRefNum before the reload.
            string StuRefNum = result.Rows[0]["StuRefNum"].ToString();
            pStuRefNum = StuRefNum;
            // load pStuRefNum
            LoadStudentData(pStuRefNum);
        }

        wc_students.Focus();
    }

    /// <summary>
    /// Copies the prior year's records into the current year and then redisplays. Each click
    /// inserts a fresh copy of every prior-year row; nothing here checks whether rows were already
    /// copied.
    /// </summary>
    protected void btn_import_early_education_Click(object sender, EventArgs e)
    {
        LoadStudentDataFromPriorYear(pStuRefNum);        
        LoadStudentData(pStuRefNum);
    }

    /// <summary>
    /// Moves to the previous student in the current filter list and wraps from the first row to the
    /// last. The list is reloaded on each click, so its order is whatever LoadStudents returns at
    /// that moment.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable students = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        // lastIndex is -1 for an empty list, so the row lookups below throw in that case.
        int lastIndex = (students.Rows.Count - 1);
        // get current index
        int currentIndex = 0;
        string currentStuRefNum = "";
        // Finds the position of the current student by matching StuRefNum. If the student is not
        // in the list, currentIndex stays 0, which this method treats as being at the start.
        for (int i = 0; i < students.Rows.Count; i++)
        {
            currentStuRefNum = students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == currentStuRefNum)
            {
                currentIndex = i;
                break;
            }
        }
        string prevStuRefNum = "";
        string prevStudentID = "";
        // Wraps around: with 5 rows and currentIndex 0, the previous row is lastIndex 4. With
        // currentIndex 3, it is row 2.
        if (currentIndex == 0)
        {
            prevStuRefNum = students.Rows[lastIndex]["StuRefNum"].ToString();
            prevStudentID = students.Rows[lastIndex]["StudentID"].ToString();
        }
        else
        {
            prevStuRefNum = students.Rows[currentIndex - 1]["StuRefNum"].ToString();
            prevStudentID = students.Rows[(currentIndex - 1)]["StudentID"].ToString();
        }

        // The combo, the session and pStuRefNum are all updated before LoadStudentData runs.
        // LoadStudentEarlyEducationData reads pStuRefNum itself rather than its caller's argument.
        wc_students.SelectedValue = prevStudentID;
        Session["studentID"] = prevStudentID;
        pStuRefNum = prevStuRefNum;
        LoadStudentData(prevStuRefNum);
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the next student in the current filter list and wraps from the last row to the
    /// first, using the same index search as the previous button.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable students = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int lastIndex = (students.Rows.Count - 1);
        // get current index
        int currentIndex = 0;
        string currentStuRefNum = "";
        for (int i = 0; i < students.Rows.Count; i++)
        {
            currentStuRefNum = students.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == currentStuRefNum)
            {
                currentIndex = i;
                break;
            }
        }
        string nextStuRefNum = "";
        string nextStudentID = "";
        // Wraps around: with 5 rows, currentIndex 4 goes back to row 0, and currentIndex 2 goes to
        // row 3. A student not found in the list counts as index 0, so the next student is row 1.
        if (currentIndex == lastIndex)
        {
            nextStuRefNum = students.Rows[0]["StuRefNum"].ToString();
            nextStudentID = students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            nextStuRefNum = students.Rows[currentIndex + 1]["StuRefNum"].ToString();
            nextStudentID = students.Rows[currentIndex + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = nextStudentID;
        Session["studentID"] = nextStudentID;
        pStuRefNum = nextStuRefNum;
        LoadStudentData(nextStuRefNum);
        wc_students.Focus();
    }

    /// <summary>
    /// Fills the student header from the current-year Students table and then rebinds the record
    /// list. The argument drives only the header query; the list uses pStuRefNum, so every caller
    /// sets the property to the same value first.
    /// </summary>
    protected void LoadStudentData(string StuRefNum)
    {
        string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tnStaticK = "static_kindergartengroups";

        // DisplayGrade shows 'Adult' for grade 98, the kindergarten group description for grade 0,
        // and the grade number otherwise. CurrAge divides the age in days by 365.25 and truncates:
        // 2000 days gives 5.47, shown as 5. The inner JOIN returns a student only when their
        // KindergartenGroup matches a row in static_kindergartengroups.
        DataTable stuData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            @"SELECT s.StudentID
                  , s.StuRefNum
                  , s.LastName
                  , s.FirstName
                  , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF
                  , s.Grade
                  , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade
                  , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate
                  , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge
              FROM " + tnStudents + @" s
              JOIN " + tnStaticK + @" x ON s.KindergartenGroup = x.KindergartenGroupType
              WHERE s.StuRefNum = " + StuRefNum + ";");
        // Rows[0] throws when the join finds no student.
        lbl_full_name.Text = stuData.Rows[0]["FullNameLF"].ToString();
        lbl_grade_level.Text = stuData.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id.Text = stuData.Rows[0]["StudentID"].ToString();
        // Shows the two-digit-year birth date followed by the age in brackets, for example "...
        // (5)".
        lbl_birthdate.Text = stuData.Rows[0]["BirthDate"].ToString() + " (" + stuData.Rows[0]["CurrAge"].ToString() + ")";
        // Passing false only lists the existing records; it adds no new row.
        LoadStudentEarlyEducationData(false);
        update_panel_student_info.Update();
        // Clears the combo's typed text after the student changes. The selected value is set
        // elsewhere.
        wc_students.Text = "";
    }

    /// <summary>
    /// Imports early-education rows from the prior year. It first checks that the student exists in
    /// last year's Students table (with a kindergarten group match). Of that query, only the row
    /// count is used.
    /// </summary>
    protected void LoadStudentDataFromPriorYear(string StuRefNum)
    {
        string tnStudents = SqlTableDefinitions.GetALastYearTablename("Students");
        string tnStaticK = "static_kindergartengroups";

        DataTable stuData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            @"SELECT s.StudentID
                  , s.StuRefNum
                  , s.LastName
                  , s.FirstName
                  , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF
                  , s.Grade
                  , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade
                  , DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate
                  , TRUNCATE(DATEDIFF(CURDATE(),s.DateOfBirth)/365.25,0) AS CurrAge
              FROM " + tnStudents + @" s
              JOIN " + tnStaticK + @" x ON s.KindergartenGroup = x.KindergartenGroupType
              WHERE s.StuRefNum = " + StuRefNum + ";");
        // When the student had no row last year, nothing is copied. The update panel is still
        // refreshed.
        if (stuData.Rows.Count > 0)
        {
            LoadStudentEarlyEducationDataFromPriorYear();
        }
        update_panel_student_info.Update();
    }

    /// <summary>
    /// Binds the current student's records for the session year to the list view. When add_row is
    /// true, it first inserts a blank record and re-reads the list, so the new row appears with its
    /// database-assigned AutoSequenceID.
    /// </summary>
    protected void LoadStudentEarlyEducationData(bool add_row)
    {
        Int16 SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a four-digit span from the last two digits of two consecutive years. A year
        // ending in 23 gives "2324", and a year ending in 99 gives "9900", because (99 + 1) % 100
        // is 0.
        string yearXXYY = String.Format("{0:00}{1:00}", SchoolYear % 100, (SchoolYear + 1) % 100);
        string tnEarlyEducation = "earlyeducation_mn";
        string tnEEProgramNames = "static_earlyeducationprogramname_mn";
        string tnSifEducBackground = "static_educationbackground_sif";
        string tnEEReasonExited = "static_earlyeducationreasonexited_mn";
        string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");
        // The descriptor table is year-specific, so its name is derived from the yearXXYY span.
        string tnRalvoBexDescriptors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);

        // The LEFT JOINs keep a record even when its program, relation or education-background
        // code has no description; those description columns are then null. The reason-exited join
        // is an inner JOIN, so a record is listed only if its ReasonExited value matches a
        // Descriptor in static_earlyeducationreasonexited_mn. Rows are limited to pStuRefNum and
        // the session year.
        DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
              @"SELECT ees.AutoSequenceID
                   , ees.ReasonExited
                   , Date_Format(ees.RegistrationDate, '%m/%d/%Y') AS RegistrationDate
                   , Date_Format(ees.BeginDate, '%m/%d/%Y') AS BeginDate
                   , Date_Format(ees.EndDate, '%m/%d/%Y') AS EndDate
                   , ees.ReasonExited AS ReasonExitedDescriptor
                   , eere.Description AS ReasonExitedDescription
                   , ees.ProgramName
                   , ecpn.ProgramName as ProgramNameDesc
                   , ees.ServiceAttendanceHours
                   , ees.ServiceMembershipHours
                   , ees.FundingSource_ParentFee
                   , ees.FundingSource_SR
                   , ees.FundingSource_ECFE
                   , ees.FundingSource_Title1
                   , ees.FundingSource_NonDHSFundedChildcare
                   , ees.FundingSource_OtherDistrict
                   , ees.FundingSource_OtherCounty
                   , ees.FundingSource_CommunityScholarship
                   , ees.FundingSource_EarlyLearningScholarship
                   , ees.RegisteringPerson1_LastName
                   , ees.RegisteringPerson1_FirstName
                   , Date_Format(ees.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth
                   , ees.RegisteringPerson1_RelationDescriptor 
                   , ralvobex_descr_residency1.description AS RelationDescriptorName1
                   , ees.RegisteringPerson1_EducationBackground
                   , ecrpeb1.BackgroundShortName as RegisteringPerson1_EducationBackgroundDesc
                   , ees.RegisteringPerson1_HouseholdIncome
                   , ees.RegisteringPerson1_NumPeopleInHousehold
                   , ees.RegisteringPerson1_ReceiveInterpretAssist
                   , ees.RegisteringPerson1_ClassroomVolunteerDescriptor
                   , ees.RegisteringPerson2_LastName
                   , ees.RegisteringPerson2_FirstName
                   , Date_Format(ees.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth
                   , ees.RegisteringPerson2_RelationDescriptor
                   , ralvobex_descr_residency2.description AS RelationDescriptorName2
                   , ees.RegisteringPerson2_EducationBackground
                   , ecrpeb2.BackgroundShortName as RegisteringPerson2_EducationBackgroundDesc
                   , ees.RegisteringPerson2_HouseholdIncome
                   , ees.RegisteringPerson2_NumPeopleInHousehold
                   , ees.RegisteringPerson2_ReceiveInterpretAssist
                   , ees.RegisteringPerson2_ClassroomVolunteerDescriptor
                   , Date_Format(ees.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate
              FROM " + tnEarlyEducation + @" ees
              LEFT JOIN " + tnEEProgramNames + @" ecpn ON ees.ProgramName = ecpn.ProgramCode
              LEFT JOIN " + tnRalvoBexDescriptors + @" ralvobex_descr_residency1 
                 ON ralvobex_descr_residency1.codeValue = ees.RegisteringPerson1_RelationDescriptor 
                 AND ralvobex_descr_residency1.objectName = 'RelationDescriptors'
              LEFT JOIN " + tnRalvoBexDescriptors + @" ralvobex_descr_residency2 
                 ON ralvobex_descr_residency2.codeValue = ees.RegisteringPerson2_RelationDescriptor  
                 AND ralvobex_descr_residency2.objectName = 'RelationDescriptors'
              LEFT JOIN " + tnSifEducBackground + @" ecrpeb1 ON ees.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode
              LEFT JOIN " + tnSifEducBackground + @" ecrpeb2 ON ees.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode 
              JOIN " + tnEEReasonExited + @" eere 
                 ON eere.Descriptor = ees.ReasonExited
              WHERE ees.StuRefNum = " + pStuRefNum + @"
                 AND Year = " + SchoolYear.ToString() + @";");

        // The add path builds a default record on the result table's own schema, so each column
        // name assigned below must exist in the query above.
        if (add_row == true)
        {
            DataRow dr = result.NewRow();
            dr["ReasonExited"] = "";
            dr["RegistrationDate"] = "";
            dr["BeginDate"] = "";
            dr["EndDate"] = "";
            dr["ReasonExitedDescriptor"] = "";
            // "00" and "0000" are the default program and education-background codes used for a
            // new record. ServiceAttendanceHours, ServiceMembershipHours and NumPeopleInHousehold
            // default to 0, and every flag defaults to false.
            dr["ProgramName"] = "00";
            dr["ServiceAttendanceHours"] = 0;
            dr["ServiceMembershipHours"] = 0;
            dr["FundingSource_ParentFee"] = false;
            dr["FundingSource_SR"] = false;
            dr["FundingSource_ECFE"] = false;
            dr["FundingSource_Title1"] = false;
            dr["FundingSource_NonDHSFundedChildcare"] = false;
            dr["FundingSource_OtherDistrict"] = false;
            dr["FundingSource_OtherCounty"] = false;
            dr["FundingSource_CommunityScholarship"] = false;
            dr["FundingSource_EarlyLearningScholarship"] = false;
            dr["RegisteringPerson1_LastName"] = "";
            dr["RegisteringPerson1_FirstName"] = "";
            dr["RegisteringPerson1_DateOfBirth"] = "1/1/1970";
            dr["RegisteringPerson1_RelationDescriptor"] = "";
            dr["RegisteringPerson1_EducationBackground"] = "0000";
            dr["RegisteringPerson1_HouseholdIncome"] = "";
            dr["RegisteringPerson1_NumPeopleInHousehold"] = 0;
            dr["RegisteringPerson1_ReceiveInterpretAssist"] = false;
            dr["RegisteringPerson1_ClassroomVolunteerDescriptor"] = "";
            dr["RegisteringPerson2_LastName"] = "";
            dr["RegisteringPerson2_FirstName"] = "";
            dr["RegisteringPerson2_DateOfBirth"] = "";
            dr["RegisteringPerson2_RelationDescriptor"] = "";
            dr["RegisteringPerson2_EducationBackground"] = "0000";
            dr["RegisteringPerson2_HouseholdIncome"] = "";
            dr["RegisteringPerson2_NumPeopleInHousehold"] = 0;
            dr["RegisteringPerson2_ReceiveInterpretAssist"] = false;
            dr["RegisteringPerson2_ClassroomVolunteerDescriptor"] = "";
            // The row is added to the in-memory table and is also written to the database through
            // LoadOneRow.
            result.Rows.Add(dr);
            LoadOneRow(dr);
            // Re-queries after the insert and replaces the in-memory table, so the bound data has
            // real AutoSequenceID and UpdateDate values. Unlike the first query, this one does not
            // select ees.ReasonExited under its own name; ReasonExited is selected only under the
            // alias ReasonExitedDescriptor.
            result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT ees.AutoSequenceID
                   , Date_Format(ees.RegistrationDate, '%m/%d/%Y') AS RegistrationDate
                   , Date_Format(ees.BeginDate, '%m/%d/%Y') AS BeginDate
                   , Date_Format(ees.EndDate, '%m/%d/%Y') AS EndDate
                   , ees.ReasonExited AS ReasonExitedDescriptor
                   , eere.Description AS ReasonExitedDescription
                   , ees.ProgramName
                   , ecpn.ProgramName as ProgramNameDesc
                   , ees.ServiceAttendanceHours
                   , ees.ServiceMembershipHours
                   , ees.FundingSource_ParentFee
                   , ees.FundingSource_SR
                   , ees.FundingSource_ECFE
                   , ees.FundingSource_Title1
                   , ees.FundingSource_NonDHSFundedChildcare
                   , ees.FundingSource_OtherDistrict
                   , ees.FundingSource_OtherCounty
                   , ees.FundingSource_CommunityScholarship
                   , ees.FundingSource_EarlyLearningScholarship
                   , ees.RegisteringPerson1_LastName
                   , ees.RegisteringPerson1_FirstName
                   , Date_Format(ees.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth
                   , ees.RegisteringPerson1_RelationDescriptor 
                   , ralvobex_descr_residency1.description AS RelationDescriptorName1
                   , ees.RegisteringPerson1_EducationBackground
                   , ecrpeb1.BackgroundShortName as RegisteringPerson1_EducationBackgroundDesc
                   , ees.RegisteringPerson1_HouseholdIncome
                   , ees.RegisteringPerson1_NumPeopleInHousehold
                   , ees.RegisteringPerson1_ReceiveInterpretAssist
                   , ees.RegisteringPerson1_ClassroomVolunteerDescriptor
                   , ees.RegisteringPerson2_LastName
                   , ees.RegisteringPerson2_FirstName
                   , Date_Format(ees.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth
                   , ees.RegisteringPerson2_RelationDescriptor
                   , ralvobex_descr_residency2.description AS RelationDescriptorName2
                   , ees.RegisteringPerson2_EducationBackground
                   , ecrpeb2.BackgroundShortName as RegisteringPerson2_EducationBackgroundDesc
                   , ees.RegisteringPerson2_HouseholdIncome
                   , ees.RegisteringPerson2_NumPeopleInHousehold
                   , ees.RegisteringPerson2_ReceiveInterpretAssist
                   , ees.RegisteringPerson2_ClassroomVolunteerDescriptor
                   , Date_Format(ees.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate
              FROM " + tnEarlyEducation + @" ees
              LEFT JOIN " + tnEEProgramNames + @" ecpn ON ees.ProgramName = ecpn.ProgramCode
              LEFT JOIN " + tnRalvoBexDescriptors + @" ralvobex_descr_residency1 
                 ON ralvobex_descr_residency1.codeValue = ees.RegisteringPerson1_RelationDescriptor 
                 AND ralvobex_descr_residency1.objectName = 'RelationDescriptors'
              LEFT JOIN " + tnRalvoBexDescriptors + @" ralvobex_descr_residency2 
                 ON ralvobex_descr_residency2.codeValue = ees.RegisteringPerson2_RelationDescriptor  
                 AND ralvobex_descr_residency2.objectName = 'RelationDescriptors'
              LEFT JOIN " + tnSifEducBackground + @" ecrpeb1 ON ees.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode
              LEFT JOIN " + tnSifEducBackground + @" ecrpeb2 ON ees.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode 
              JOIN " + tnEEReasonExited + @" eere 
                 ON eere.Descriptor = ees.ReasonExited
              WHERE ees.StuRefNum = " + pStuRefNum + @"
                 AND Year = " + SchoolYear.ToString() + @";");
        }

        // DataBind, then EditIndexes.Clear, then Rebind leaves no item in edit mode after a
        // reload. The Edit command calls this method and only afterwards marks its item for
        // editing.
        rlv_early_education.DataSource = result;
        rlv_early_education.DataBind();
        rlv_early_education.EditIndexes.Clear();
        rlv_early_education.Rebind();
    }

    /// <summary>
    /// Inserts a copy of each of the student's prior-year records as a new current-year record.
    /// RegistrationDate is set to today and UpdateDate to Now(). BeginDate, EndDate and
    /// ReasonExited are left out of the insert, so they take the table's defaults.
    /// </summary>
    protected void LoadStudentEarlyEducationDataFromPriorYear()
    {
        string tnEarlyEducation = "earlyeducation_mn";
        string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");

        Int16 thisSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Last year is simply the session year minus one, converted back to Int16.
        Int16 lastSchoolYear = Convert.ToInt16(thisSchoolYear - 1);

        // Reads every earlyeducation_mn row for pStuRefNum whose Year equals last year. The Year
        // and UpdateDate columns computed in this select are not read by the loop below.
        DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
              @"SELECT ees.AutoSequenceID
                   , " + thisSchoolYear.ToString() + @" AS Year
                   , ees.RegistrationDate
                   , ees.ProgramName
                   , ees.ServiceAttendanceHours
                   , ees.ServiceMembershipHours
                   , ees.FundingSource_ParentFee
                   , ees.FundingSource_SR
                   , ees.FundingSource_ECFE
                   , ees.FundingSource_Title1
                   , ees.FundingSource_NonDHSFundedChildcare
                   , ees.FundingSource_OtherDistrict
                   , ees.FundingSource_OtherCounty
                   , ees.FundingSource_CommunityScholarship
                   , ees.FundingSource_EarlyLearningScholarship
                   , ees.RegisteringPerson1_LastName
                   , ees.RegisteringPerson1_FirstName
                   , ees.RegisteringPerson1_DateOfBirth 
                   , ees.RegisteringPerson1_RelationDescriptor 
                   , ees.RegisteringPerson1_EducationBackground
                   , ees.RegisteringPerson1_HouseholdIncome
                   , ees.RegisteringPerson1_NumPeopleInHousehold
                   , ees.RegisteringPerson1_ReceiveInterpretAssist
                   , ees.RegisteringPerson1_ClassroomVolunteerDescriptor
                   , ees.RegisteringPerson2_LastName
                   , ees.RegisteringPerson2_FirstName
                   , ees.RegisteringPerson2_DateOfBirth 
                   , ees.RegisteringPerson2_RelationDescriptor
                   , ees.RegisteringPerson2_EducationBackground
                   , ees.RegisteringPerson2_HouseholdIncome
                   , ees.RegisteringPerson2_NumPeopleInHousehold
                   , ees.RegisteringPerson2_ReceiveInterpretAssist
                   , ees.RegisteringPerson2_ClassroomVolunteerDescriptor
                   , Now() AS UpdateDate 
              FROM " + tnEarlyEducation + @" ees
              WHERE ees.StuRefNum = " + pStuRefNum + @"
                 AND ees.Year = " + lastSchoolYear.ToString() + @";");

        if (result.Rows.Count > 0)
        {
            // Each record is inserted by its own RunNonQueryTransaction call, so the rows are
            // written one at a time.
            foreach (DataRow row in result.Rows)
            {
                string StuRefNum = pStuRefNum;
                // Builds today's date as month/day/year without zero padding, converts it with
                // ReformatDateForMySQL, and wraps it in quotes as an SQL literal.
                string RegistrationDate = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
                RegistrationDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(RegistrationDate);
                RegistrationDate = "'" + RegistrationDate + "'";
                // Text columns are escaped with MySqlHelper.EscapeString before being placed
                // inside the quoted literals of the INSERT.
                string ProgramName = MySqlHelper.EscapeString(row["ProgramName"].ToString());
                string ServiceAttendanceHours = row["ServiceAttendanceHours"].ToString();
                string ServiceMembershipHours = row["ServiceMembershipHours"].ToString();
                bool FundingSource_ParentFee = Convert.ToBoolean(row["FundingSource_ParentFee"]);
                bool FundingSource_SR = Convert.ToBoolean(row["FundingSource_SR"]);
                bool FundingSource_ECFE = Convert.ToBoolean(row["FundingSource_ECFE"]);
                bool FundingSource_Title1 = Convert.ToBoolean(row["FundingSource_Title1"]);
                bool FundingSource_NonDHSFundedChildcare = Convert.ToBoolean(row["FundingSource_NonDHSFundedChildcare"]);
                bool FundingSource_OtherDistrict = Convert.ToBoolean(row["FundingSource_OtherDistrict"]);
                bool FundingSource_OtherCounty = Convert.ToBoolean(row["FundingSource_OtherCounty"]);
                bool FundingSource_CommunityScholarship = Convert.ToBoolean(row["FundingSource_CommunityScholarship"]);
                bool FundingSource_EarlyLearningScholarship = Convert.ToBoolean(row["FundingSource_EarlyLearningScholarship"]);
                string RegisteringPerson1_LastName = MySqlHelper.EscapeString(row["RegisteringPerson1_LastName"].ToString());
                string RegisteringPerson1_FirstName = MySqlHelper.EscapeString(row["RegisteringPerson1_FirstName"].ToString());
                string RegisteringPerson1_DateOfBirth = row["RegisteringPerson1_DateOfBirth"].ToString();
                // An empty date of birth becomes the bare keyword NULL. Any other value is
                // reformatted for MySQL and quoted. The same rule is applied to the second
                // registering person below.
                if (RegisteringPerson1_DateOfBirth == "")
                {
                    RegisteringPerson1_DateOfBirth = "NULL";
                }
                else
                {
                    RegisteringPerson1_DateOfBirth = GalmeNia.Common_thread_safe.ReformatDateForMySQL(RegisteringPerson1_DateOfBirth);
                    RegisteringPerson1_DateOfBirth = "'" + RegisteringPerson1_DateOfBirth + "'";
                }
                string RegisteringPerson1_RelationDescriptor = MySqlHelper.EscapeString(row["RegisteringPerson1_RelationDescriptor"].ToString());
                string RegisteringPerson1_EducationBackground = MySqlHelper.EscapeString(row["RegisteringPerson1_EducationBackground"].ToString());
                string RegisteringPerson1_HouseholdIncome = MySqlHelper.EscapeString(row["RegisteringPerson1_HouseholdIncome"].ToString());
                // Numeric columns are placed into the SQL as their ToString text. The household
                // count is also written inside quotes in the INSERT.
                string RegisteringPerson1_NumPeopleInHousehold = row["RegisteringPerson1_NumPeopleInHousehold"].ToString();
                bool RegisteringPerson1_ReceiveInterpretAssist = Convert.ToBoolean(row["RegisteringPerson1_ReceiveInterpretAssist"]);
                string RegisteringPerson1_ClassroomVolunteerDescriptor = MySqlHelper.EscapeString(row["RegisteringPerson1_ClassroomVolunteerDescriptor"].ToString());
                string RegisteringPerson2_LastName = MySqlHelper.EscapeString(row["RegisteringPerson2_LastName"].ToString());
                string RegisteringPerson2_FirstName = MySqlHelper.EscapeString(row["RegisteringPerson2_FirstName"].ToString());
                string RegisteringPerson2_DateOfBirth = row["RegisteringPerson2_DateOfBirth"].ToString();
                if (RegisteringPerson2_DateOfBirth == "")
                {
                    RegisteringPerson2_DateOfBirth = "NULL";
                }
                else
                {
                    RegisteringPerson2_DateOfBirth = GalmeNia.Common_thread_safe.ReformatDateForMySQL(RegisteringPerson2_DateOfBirth);
                    RegisteringPerson2_DateOfBirth = "'" + RegisteringPerson2_DateOfBirth + "'";
                }
                string RegisteringPerson2_RelationDescriptor = MySqlHelper.EscapeString(row["RegisteringPerson2_RelationDescriptor"].ToString());
                string RegisteringPerson2_EducationBackground = MySqlHelper.EscapeString(row["RegisteringPerson2_EducationBackground"].ToString());
                string RegisteringPerson2_HouseholdIncome = MySqlHelper.EscapeString(row["RegisteringPerson2_HouseholdIncome"].ToString());
                string RegisteringPerson2_NumPeopleInHousehold = row["RegisteringPerson2_NumPeopleInHousehold"].ToString();
                bool RegisteringPerson2_ReceiveInterpretAssist = Convert.ToBoolean(row["RegisteringPerson2_ReceiveInterpretAssist"]);
                string RegisteringPerson2_ClassroomVolunteerDescriptor = MySqlHelper.EscapeString(row["RegisteringPerson2_ClassroomVolunteerDescriptor"].ToString());

                // Boolean values are written as "True" or "False", which MySQL reads as boolean
                // literals. Convert.ToInt64 on StuRefNum throws if pStuRefNum is not numeric, and
                // in that case nothing is inserted.
                TelmeLio.DataAccess.RunNonQueryTransaction(
                      @"INSERT INTO " + tnEarlyEducation + @" (
    StuRefNum,
    Year,
    RegistrationDate, 
    ProgramName,
    ServiceAttendanceHours,
    ServiceMembershipHours,
    FundingSource_ParentFee,
    FundingSource_SR,
    FundingSource_ECFE,
    FundingSource_Title1,
    FundingSource_NonDHSFundedChildcare,
    FundingSource_OtherDistrict,
    FundingSource_OtherCounty,
    FundingSource_CommunityScholarship,
    FundingSource_EarlyLearningScholarship,
    RegisteringPerson1_LastName,
    RegisteringPerson1_FirstName,
    RegisteringPerson1_DateOfBirth,
    RegisteringPerson1_RelationDescriptor,
    RegisteringPerson1_EducationBackground,
    RegisteringPerson1_HouseholdIncome,
    RegisteringPerson1_NumPeopleInHousehold,
    RegisteringPerson1_ReceiveInterpretAssist,
    RegisteringPerson1_ClassroomVolunteerDescriptor,
    RegisteringPerson2_LastName,
    RegisteringPerson2_FirstName,
    RegisteringPerson2_DateOfBirth,
    RegisteringPerson2_RelationDescriptor,
    RegisteringPerson2_EducationBackground,
    RegisteringPerson2_HouseholdIncome,
    RegisteringPerson2_NumPeopleInHousehold,
    RegisteringPerson2_ReceiveInterpretAssist,
    RegisteringPerson2_ClassroomVolunteerDescriptor,
    UpdateDate ) " +
                      @" VALUES (" + Convert.ToInt64(StuRefNum).ToString() + @", " + thisSchoolYear.ToString() + @", " + RegistrationDate + @", '" + ProgramName + @"', " + ServiceAttendanceHours + @", " + ServiceMembershipHours + @", " + FundingSource_ParentFee.ToString() + @", " + FundingSource_SR.ToString() + @", " + FundingSource_ECFE.ToString() + @", " + FundingSource_Title1.ToString() + @", " + FundingSource_NonDHSFundedChildcare.ToString() + @", " + FundingSource_OtherDistrict.ToString() + @", " + FundingSource_OtherCounty.ToString() + @", " + FundingSource_CommunityScholarship.ToString() + @", " + FundingSource_EarlyLearningScholarship.ToString() + @", '" + RegisteringPerson1_LastName + @"', '" + RegisteringPerson1_FirstName + @"', " + RegisteringPerson1_DateOfBirth + @", '" + RegisteringPerson1_RelationDescriptor + @"', '" + RegisteringPerson1_EducationBackground + @"', '" + RegisteringPerson1_HouseholdIncome + @"', '" + RegisteringPerson1_NumPeopleInHousehold + @"', " + RegisteringPerson1_ReceiveInterpretAssist.ToString() + @", '" + RegisteringPerson1_ClassroomVolunteerDescriptor + @"', '" + RegisteringPerson2_LastName + @"', '" + RegisteringPerson2_FirstName + @"', " + RegisteringPerson2_DateOfBirth + @", '" + RegisteringPerson2_RelationDescriptor + @"', '" + RegisteringPerson2_EducationBackground + @"', '" + RegisteringPerson2_HouseholdIncome + @"', '" + RegisteringPerson2_NumPeopleInHousehold + @"', " + RegisteringPerson2_ReceiveInterpretAssist.ToString() + @", '" + RegisteringPerson2_ClassroomVolunteerDescriptor + @"', Now() );");
            }
        }
    }

    /// <summary>
    /// Inserts one new early-education record for pStuRefNum and the session year from a DataRow.
    /// It is called with the default row built by LoadStudentEarlyEducationData. Empty
    /// registration, begin, end and birth dates become NULL; the other values are written as they
    /// stand in the row. UpdateDate is set to Now().
    /// </summary>
    protected void LoadOneRow(DataRow dr)
    {
        string tnEarlyEducation = "earlyeducation_mn";

        Int16 SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string StuRefNum = pStuRefNum;
        string RegistrationDate = dr["RegistrationDate"].ToString();
        // The test is against an empty string. A non-empty date is placed into the SQL without
        // quotes, so the date fields of the row given must be empty for this insert to use NULL.
        if (RegistrationDate == "")
        {
            RegistrationDate = "NULL";
        }
        string BeginDate = dr["BeginDate"].ToString();
        if (BeginDate == "")
        {
            BeginDate = "NULL";
        }
        string EndDate = dr["EndDate"].ToString();
        if (EndDate == "")
        {
            EndDate = "NULL";
        }
        string ReasonExited = dr["ReasonExited"].ToString();
        string ProgramName = dr["ProgramName"].ToString();
        string ServiceAttendanceHours = dr["ServiceAttendanceHours"].ToString();
        string ServiceMembershipHours = dr["ServiceMembershipHours"].ToString();
        // Convert.ToBoolean accepts the false values stored in the default row and writes them as
        // "False" in the SQL.
        bool FundingSource_ParentFee = Convert.ToBoolean(dr["FundingSource_ParentFee"]);
        bool FundingSource_SR = Convert.ToBoolean(dr["FundingSource_SR"]);
        bool FundingSource_ECFE = Convert.ToBoolean(dr["FundingSource_ECFE"]);
        bool FundingSource_Title1 = Convert.ToBoolean(dr["FundingSource_Title1"]);
        bool FundingSource_NonDHSFundedChildcare = Convert.ToBoolean(dr["FundingSource_NonDHSFundedChildcare"]);
        bool FundingSource_OtherDistrict = Convert.ToBoolean(dr["FundingSource_OtherDistrict"]);
        bool FundingSource_OtherCounty = Convert.ToBoolean(dr["FundingSource_OtherCounty"]);
        bool FundingSource_CommunityScholarship = Convert.ToBoolean(dr["FundingSource_CommunityScholarship"]);
        bool FundingSource_EarlyLearningScholarship = Convert.ToBoolean(dr["FundingSource_EarlyLearningScholarship"]);

        string RegisteringPerson1_LastName = dr["RegisteringPerson1_LastName"].ToString();
        string RegisteringPerson1_FirstName = dr["RegisteringPerson1_FirstName"].ToString();
        string RegisteringPerson1_DateOfBirth = dr["RegisteringPerson1_DateOfBirth"].ToString();
        if (RegisteringPerson1_DateOfBirth == "")
        {
            RegisteringPerson1_DateOfBirth = "NULL";
        }
        string RegisteringPerson1_RelationDescriptor = dr["RegisteringPerson1_RelationDescriptor"].ToString();
        string RegisteringPerson1_EducationBackground = dr["RegisteringPerson1_EducationBackground"].ToString();
        string RegisteringPerson1_HouseholdIncome = dr["RegisteringPerson1_HouseholdIncome"].ToString();
        string RegisteringPerson1_NumPeopleInHousehold = dr["RegisteringPerson1_NumPeopleInHousehold"].ToString();
        bool RegisteringPerson1_ReceiveInterpretAssist = Convert.ToBoolean(dr["RegisteringPerson1_ReceiveInterpretAssist"]);
        string RegisteringPerson1_ClassroomVolunteerDescriptor = dr["RegisteringPerson1_ClassroomVolunteerDescriptor"].ToString();

        string RegisteringPerson2_LastName = dr["RegisteringPerson2_LastName"].ToString();
        string RegisteringPerson2_FirstName = dr["RegisteringPerson2_FirstName"].ToString();
        string RegisteringPerson2_DateOfBirth = dr["RegisteringPerson2_DateOfBirth"].ToString();
        if (RegisteringPerson2_DateOfBirth == "")
        {
            RegisteringPerson2_DateOfBirth = "NULL";
        }
        string RegisteringPerson2_RelationDescriptor = dr["RegisteringPerson2_RelationDescriptor"].ToString();
        string RegisteringPerson2_EducationBackground = dr["RegisteringPerson2_EducationBackground"].ToString();
        string RegisteringPerson2_HouseholdIncome = dr["RegisteringPerson2_HouseholdIncome"].ToString();
        string RegisteringPerson2_NumPeopleInHousehold = dr["RegisteringPerson2_NumPeopleInHousehold"].ToString();
        bool RegisteringPerson2_ReceiveInterpretAssist = Convert.ToBoolean(dr["RegisteringPerson2_ReceiveInterpretAssist"]);
        string RegisteringPerson2_ClassroomVolunteerDescriptor = dr["RegisteringPerson2_ClassroomVolunteerDescriptor"].ToString();

        // The column order here must match the VALUES order below field by field. The text fields
        // are quoted, while the dates, hours and flags are not.
        TelmeLio.DataAccess.RunNonQueryTransaction(
              @"INSERT INTO " + tnEarlyEducation + @" (
    StuRefNum,
    Year,
    RegistrationDate,
    BeginDate,
    EndDate,
    ReasonExited,
    ProgramName,
    ServiceAttendanceHours,
    ServiceMembershipHours,
    FundingSource_ParentFee,
    FundingSource_SR,
    FundingSource_ECFE,
    FundingSource_Title1,
    FundingSource_NonDHSFundedChildcare,
    FundingSource_OtherDistrict,
    FundingSource_OtherCounty,
    FundingSource_CommunityScholarship,
    FundingSource_EarlyLearningScholarship,
    RegisteringPerson1_LastName,
    RegisteringPerson1_FirstName,
    RegisteringPerson1_DateOfBirth,
    RegisteringPerson1_RelationDescriptor,
    RegisteringPerson1_EducationBackground,
    RegisteringPerson1_HouseholdIncome,
    RegisteringPerson1_NumPeopleInHousehold,
    RegisteringPerson1_ReceiveInterpretAssist,
    RegisteringPerson1_ClassroomVolunteerDescriptor,
    RegisteringPerson2_LastName,
    RegisteringPerson2_FirstName,
    RegisteringPerson2_DateOfBirth,
    RegisteringPerson2_RelationDescriptor,
    RegisteringPerson2_EducationBackground,
    RegisteringPerson2_HouseholdIncome,
    RegisteringPerson2_NumPeopleInHousehold,
    RegisteringPerson2_ReceiveInterpretAssist,
    RegisteringPerson2_ClassroomVolunteerDescriptor,
    UpdateDate ) " +
              @" VALUES (" + Convert.ToInt64(StuRefNum).ToString() + @", " + SchoolYear.ToString() + @", " + RegistrationDate + @", " + BeginDate + @", " + EndDate + @", '" + ReasonExited + @"', '" + ProgramName + @"', " + ServiceAttendanceHours + @", " + ServiceMembershipHours + @", " + FundingSource_ParentFee.ToString() + @", " + FundingSource_SR.ToString() + @", " + FundingSource_ECFE.ToString() + @", " + FundingSource_Title1.ToString() + @", " + FundingSource_NonDHSFundedChildcare.ToString() + @", " + FundingSource_OtherDistrict.ToString() + @", " + FundingSource_OtherCounty.ToString() + @", " + FundingSource_CommunityScholarship.ToString() + @", " + FundingSource_EarlyLearningScholarship.ToString() + @", '" + RegisteringPerson1_LastName + @"', '" + RegisteringPerson1_FirstName + @"', " + RegisteringPerson1_DateOfBirth + @", '" + RegisteringPerson1_RelationDescriptor + @"', '" + RegisteringPerson1_EducationBackground + @"', '" + RegisteringPerson1_HouseholdIncome + @"', '" + RegisteringPerson1_NumPeopleInHousehold + @"', " + RegisteringPerson1_ReceiveInterpretAssist.ToString() + @", '" + RegisteringPerson1_ClassroomVolunteerDescriptor + @"', '" + RegisteringPerson2_LastName + @"', '" + RegisteringPerson2_FirstName + @"', " + RegisteringPerson2_DateOfBirth + @", '" + RegisteringPerson2_RelationDescriptor + @"', '" + RegisteringPerson2_EducationBackground + @"', '" + RegisteringPerson2_HouseholdIncome + @"', '" + RegisteringPerson2_NumPeopleInHousehold + @"', " + RegisteringPerson2_ReceiveInterpretAssist.ToString() + @", '" + RegisteringPerson2_ClassroomVolunteerDescriptor + @"', Now() );");
    }

    /// <summary>
    /// Shows the first student of the newly chosen grade filter. LoadFirstStudent may reset the
    /// dropdown to "All" on the way, which is why the colour refresh runs after it.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");

        string SelectedStudent = LoadFirstStudent();
        wc_students.SelectedValue = SelectedStudent;

        // The session follows the filter change, so the new first student is kept even if the user
        // leaves the page.
        Session["studentID"] = SelectedStudent;
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // get pStuRefNum
        DataTable result = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                @"SELECT StuRefNum FROM " + tnStudents +
                @" WHERE StudentID = " + SelectedStudent + ";");
        string StuRefNum = result.Rows[0]["StuRefNum"].ToString();
        pStuRefNum = StuRefNum;

        // The second call repeats the student search; its return value is not used.
        LoadFirstStudent();

        // load pStuRefNum
        LoadStudentData(pStuRefNum);
        wc_students.Focus();
    }
    /// <summary>
    /// Binds the grade filter from the district or building grade list with isMember true, then
    /// adds three fixed entries at the top. The inserted entries use their text as their value,
    /// which is what the grade switches in LoadFirstStudent and LoadStudents compare against.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable grades = new DataTable();
        bool isMember = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            grades = NorleTro.Student.LoadGradesAllDistrict(isMember);
        }
        else
        {
            grades = NorleTro.Student.LoadGradesAllBuilding(isMember);
        }

        //----------------------------------
        // bind dropdown list

        ddl_grades.DataTextField = "Grade";
        // Bound grades are shown by Grade and carry GradeNumber as their value; the default branch
        // of the switches passes that value on as the grade.
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = grades;
        ddl_grades.DataBind();

        // Final order: "All Active" at 0, "All Inactive" at 1, "All" at 2, then the bound grades.
        // Page_Load depends on "All" staying at index 2.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Adds a default record for the current student and redisplays the list.
    /// </summary>
    protected void btn_add_early_education_Click(object sender, EventArgs e)
    {
        LoadStudentEarlyEducationData(true);
    }

    /// <summary>
    /// Returns every reason-exited Descriptor/Description pair. This binds ddl_reason_exited, and
    /// it is also the table that the listing's inner join requires a match in.
    /// </summary>
    protected DataTable LoadReasonExited()
    {
        string tnStaticReasonExited = "static_earlyeducationreasonexited_mn";

        DataTable reason_exited = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
               @"SELECT Descriptor, Description
              FROM " + tnStaticReasonExited + @";");

        return reason_exited;
    }

    /// <summary>
    /// Returns the program codes valid for the session year. A NULL start or end year leaves that
    /// side open. For example, a row whose EndYearAsOfFall is one less than the session year is
    /// left out, while a row with both bounds NULL is always included.
    /// </summary>
    protected DataTable LoadEarlyEducationProgramNames()
    {
        string tnStaticEarlyEducationProgramNames = "static_earlyeducationprogramname_mn";

        Int16 SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        DataTable program_name = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
               @"SELECT ProgramCode, ProgramName 
              FROM " + tnStaticEarlyEducationProgramNames + @"
              WHERE (StartYearAsOfFall IS NULL 
                 OR StartYearAsOfFall <= " + SchoolYear.ToString() + @") 
                 AND (EndYearAsOfFall IS NULL 
                 OR EndYearAsOfFall >= " + SchoolYear.ToString() + @");");

        return program_name;
    }

    /// <summary>
    /// Returns the relation descriptors from the year-specific descriptor table, sorted by
    /// description, for the two registering-person relation dropdowns.
    /// </summary>
    protected DataTable LoadRelation_RalvoBexDescriptors()
    {
        Int16 SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The same two-digit year span as in LoadStudentEarlyEducationData, so the listing and the
        // dropdown read the same year's descriptor table.
        string yearXXYY = String.Format("{0:00}{1:00}", (SchoolYear % 100), ((SchoolYear + 1) % 100));
        string tnRalvoBexDescriptors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);

        DataTable relations = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                @"SELECT codeValue, description 
              FROM " + tnRalvoBexDescriptors + @"
              WHERE objectName = 'RelationDescriptors' 
              ORDER BY description;");

        return relations;
    }

    /// <summary>
    /// Returns every education-background code and name. It has no year filter and no ordering.
    /// </summary>
    protected DataTable LoadSIFEducationBackground()
    {
        string tnSifEducBackground = "static_educationbackground_sif";

        DataTable education_background = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
               @"SELECT BackgroundCode, BackgroundName
              FROM " + tnSifEducBackground + @";");

        return education_background;
    }

    /// <summary>
    /// Returns the classroom-volunteer descriptors of the given year's table, with codeValue used
    /// for both the value and the text, so the dropdown shows raw codes.
    /// </summary>
    protected DataTable LoadClassroomVolunteer(string yearXXYY)
    {
        string tnRalvoBexDescriptors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        DataTable volunteer = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
               @"SELECT codeValue AS Value, codeValue AS Text 
              FROM " + tnRalvoBexDescriptors + @"
              WHERE objectName = 'ClassroomVolunteerDescriptors';");

        return volunteer;
    }

    // Early Education
    protected void rlv_early_education_RowUpdating(RadListViewDataItem row)
    {
        // Saves an edited list item back to earlyeducation_mn. It reads each control by ID, turns
        // empty values into NULL or 0, runs one UPDATE limited to pStuRefNum and the item's
        // AutoSequenceID, then reloads the list out of edit mode. A control ID missing from the
        // item template makes FindControl return null, and the cast or read then throws before any
        // SQL runs.
        string tnStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tnEarlyEducation = "earlyeducation_mn";

        int row_index = row.DataItemIndex;
        int rows = rlv_early_education.Items.Count;
        // The sequence ID is parsed as an Int32 with the invariant culture and written back as
        // text, so a non-numeric label throws here instead of reaching the WHERE clause.
        string lbl_SequenceID = Convert.ToInt32(((Label)row.FindControl("lbl_SequenceID")).Text, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        string txt_registration_date = ((TextBox)row.FindControl("txt_registration_date")).Text;
        // A non-empty date is reformatted by ReformatDateForMySQL, escaped and quoted. An empty
        // date becomes the bare keyword NULL, which clears the column. Begin and end dates follow
        // the same rule.
        if (txt_registration_date != "")
        {
            txt_registration_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_registration_date);
            txt_registration_date = "'" + MySqlHelper.EscapeString(txt_registration_date) + "'";
        }
        else
        {
            txt_registration_date = "NULL";
        }
        string txt_begin_date = ((TextBox)row.FindControl("txt_begin_date")).Text;
        if (txt_begin_date != "")
        {
            txt_begin_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_begin_date);
            txt_begin_date = "'" + MySqlHelper.EscapeString(txt_begin_date) + "'";
        }
        else
        {
            txt_begin_date = "NULL";
        }
        string txt_end_date = ((TextBox)row.FindControl("txt_end_date")).Text;
        if (txt_end_date != "")
        {
            txt_end_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_end_date);
            txt_end_date = "'" + MySqlHelper.EscapeString(txt_end_date) + "'";
        }
        else
        {
            txt_end_date = "NULL";
        }
        string ddl_reason_exited = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_reason_exited")).SelectedValue);
        string ddl_program_name = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_program_name")).SelectedValue);
        string txt_service_attendance_hours = ((TextBox)row.FindControl("txt_service_attendance_hours")).Text;
        // An empty hours box counts as 0. The value is parsed as a decimal with the invariant
        // culture, so "12.50" is written as 12.50, and a value that does not parse throws before
        // the UPDATE.
        if (txt_service_attendance_hours == "")
        {
            txt_service_attendance_hours = "0";
        }
        txt_service_attendance_hours = Convert.ToDecimal(txt_service_attendance_hours, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        string txt_service_membership_hours = ((TextBox)row.FindControl("txt_service_membership_hours")).Text;
        if (txt_service_membership_hours == "")
        {
            txt_service_membership_hours = "0";
        }
        txt_service_membership_hours = Convert.ToDecimal(txt_service_membership_hours, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        bool cb_funding_source_parent_fee = ((CheckBox)row.FindControl("cb_funding_source_parent_fee")).Checked;
        bool cb_funding_source_sr = ((CheckBox)row.FindControl("cb_funding_source_sr")).Checked;
        bool cb_funding_source_ecfe = ((CheckBox)row.FindControl("cb_funding_source_ecfe")).Checked;
        bool cb_funding_source_title1 = ((CheckBox)row.FindControl("cb_funding_source_title1")).Checked;
        bool cb_funding_source_non_dhs_funded_childcare = ((CheckBox)row.FindControl("cb_funding_source_non_dhs_funded_childcare")).Checked;
        bool cb_funding_source_other_district = ((CheckBox)row.FindControl("cb_funding_source_other_district")).Checked;
        bool cb_funding_source_other_county = ((CheckBox)row.FindControl("cb_funding_source_other_county")).Checked;
        bool cb_funding_source_community_scholarship = ((CheckBox)row.FindControl("cb_funding_source_community_scholarship")).Checked;
        bool cb_funding_source_early_learning_scholarship = ((CheckBox)row.FindControl("cb_funding_source_early_learning_scholarship")).Checked;

        string txt_rp1_last_name = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp1_last_name")).Text);
        string txt_rp1_first_name = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp1_first_name")).Text);
        string txt_rp1_date_of_birth = ((TextBox)row.FindControl("txt_rp1_date_of_birth")).Text;
        // "00/00/0000" is treated like an empty box, so both store NULL instead of being
        // reformatted. The same rule applies to the second person's date of birth.
        if (txt_rp1_date_of_birth != "" && txt_rp1_date_of_birth != "00/00/0000")
        {
            txt_rp1_date_of_birth = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_rp1_date_of_birth);
            txt_rp1_date_of_birth = "'" + MySqlHelper.EscapeString(txt_rp1_date_of_birth) + "'";
        }
        else
        {
            txt_rp1_date_of_birth = "NULL";
        }
        string ddl_rp1_type = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp1_type")).SelectedValue);
        string ddl_rp1_education_background = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp1_education_background")).SelectedValue);
        // Household income is trimmed. A non-empty value is stored as an escaped quoted string,
        // and a blank one is stored as NULL.
        string txt_rp1_household_income = ((TextBox)row.FindControl("txt_rp1_household_income")).Text.Trim();
        if (txt_rp1_household_income != "")
        {
            txt_rp1_household_income = "'" + MySqlHelper.EscapeString(txt_rp1_household_income) + "'";
        }
        else
        {
            txt_rp1_household_income = "NULL";
        }
        // The household count is trimmed and parsed as an Int32: " 4 " becomes 4, a blank becomes
        // NULL, and any other text throws before the UPDATE.
        string txt_rp1_num_people_in_household = ((TextBox)row.FindControl("txt_rp1_num_people_in_household")).Text.Trim();
        if (txt_rp1_num_people_in_household == "")
        {
            txt_rp1_num_people_in_household = "NULL";
        }
        else
        {
            txt_rp1_num_people_in_household = Convert.ToInt32(txt_rp1_num_people_in_household, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        bool cb_rp1_receive_interpretive_assistance = ((CheckBox)row.FindControl("cb_rp1_receive_interpretive_assistance")).Checked;
        string ddl_rp1_classroom_volunteer = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp1_classroom_volunteer")).SelectedValue);

        string txt_rp2_last_name = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp2_last_name")).Text);
        string txt_rp2_first_name = MySqlHelper.EscapeString(((TextBox)row.FindControl("txt_rp2_first_name")).Text);
        string txt_rp2_date_of_birth = ((TextBox)row.FindControl("txt_rp2_date_of_birth")).Text;
        if (txt_rp2_date_of_birth != "" && txt_rp2_date_of_birth != "00/00/0000")
        {
            txt_rp2_date_of_birth = GalmeNia.Common_thread_safe.ReformatDateForMySQL(txt_rp2_date_of_birth);
            txt_rp2_date_of_birth = "'" + MySqlHelper.EscapeString(txt_rp2_date_of_birth) + "'";
        }
        else
        {
            txt_rp2_date_of_birth = "NULL";
        }
        string ddl_rp2_type = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp2_type")).SelectedValue);
        string ddl_rp2_education_background = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp2_education_background")).SelectedValue);
        string txt_rp2_household_income = ((TextBox)row.FindControl("txt_rp2_household_income")).Text.Trim();
        if (txt_rp2_household_income != "")
        {
            txt_rp2_household_income = "'" + MySqlHelper.EscapeString(txt_rp2_household_income) + "'";
        }
        else
        {
            txt_rp2_household_income = "NULL";
        }
        string txt_rp2_num_people_in_household = ((TextBox)row.FindControl("txt_rp2_num_people_in_household")).Text.Trim();
        if (txt_rp2_num_people_in_household == "")
        {
            txt_rp2_num_people_in_household = "NULL";
        }
        else
        {
            txt_rp2_num_people_in_household = Convert.ToInt32(txt_rp2_num_people_in_household, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        bool cb_rp2_receive_interpretive_assistance = ((CheckBox)row.FindControl("cb_rp2_receive_interpretive_assistance")).Checked;
        string ddl_rp2_classroom_volunteer = MySqlHelper.EscapeString(((DropDownList)row.FindControl("ddl_rp2_classroom_volunteer")).SelectedValue);

        // Matching on both StuRefNum and AutoSequenceID means only a record belonging to the
        // student on screen can change. UpdateDate is stamped with Now() on every save.
        TelmeLio.DataAccess.RunNonQueryTransaction(
              @"UPDATE " + tnEarlyEducation + @"
              SET RegistrationDate = " + txt_registration_date + @"
                 , BeginDate = " + txt_begin_date + @"
                 , EndDate = " + txt_end_date + @"
                 , ReasonExited = '" + ddl_reason_exited + @"'
                 , ProgramName = '" + ddl_program_name + @"'
                 , ServiceAttendanceHours = " + txt_service_attendance_hours + @"
                 , ServiceMembershipHours = " + txt_service_membership_hours + @"
                 , FundingSource_ParentFee = " + cb_funding_source_parent_fee.ToString() + @"
                 , FundingSource_SR = " + cb_funding_source_sr.ToString() + @"
                 , FundingSource_ECFE = " + cb_funding_source_ecfe.ToString() + @"
                 , FundingSource_Title1 = " + cb_funding_source_title1.ToString() + @"
                 , FundingSource_NonDHSFundedChildcare = " + cb_funding_source_non_dhs_funded_childcare.ToString() + @"
                 , FundingSource_OtherDistrict = " + cb_funding_source_other_district.ToString() + @"
                 , FundingSource_OtherCounty = " + cb_funding_source_other_county.ToString() + @"
                 , FundingSource_CommunityScholarship = " + cb_funding_source_community_scholarship.ToString() + @"
                 , FundingSource_EarlyLearningScholarship = " + cb_funding_source_early_learning_scholarship.ToString() + @"
                 , RegisteringPerson1_LastName = '" + txt_rp1_last_name + @"'
                 , RegisteringPerson1_FirstName = '" + txt_rp1_first_name + @"'
                 , RegisteringPerson1_DateOfBirth = " + txt_rp1_date_of_birth + @"
                 , RegisteringPerson1_RelationDescriptor = '" + ddl_rp1_type + @"'
                 , RegisteringPerson1_EducationBackground = '" + ddl_rp1_education_background + @"'
                 , RegisteringPerson1_HouseholdIncome = " + txt_rp1_household_income + @"
                 , RegisteringPerson1_NumPeopleInHousehold = " + txt_rp1_num_people_in_household + @"
                 , RegisteringPerson1_ReceiveInterpretAssist = " + cb_rp1_receive_interpretive_assistance.ToString() + @"
                 , RegisteringPerson1_ClassroomVolunteerDescriptor = '" + ddl_rp1_classroom_volunteer + @"'
                 , RegisteringPerson2_LastName = '" + txt_rp2_last_name + @"'
                 , RegisteringPerson2_FirstName = '" + txt_rp2_first_name + @"'
                 , RegisteringPerson2_DateOfBirth = " + txt_rp2_date_of_birth + @"
                 , RegisteringPerson2_RelationDescriptor = '" + ddl_rp2_type + @"'
                 , RegisteringPerson2_EducationBackground = '" + ddl_rp2_education_background + @"'
                 , RegisteringPerson2_HouseholdIncome = " + txt_rp2_household_income + @"
                 , RegisteringPerson2_NumPeopleInHousehold = " + txt_rp2_num_people_in_household + @"
                 , RegisteringPerson2_ReceiveInterpretAssist = " + cb_rp2_receive_interpretive_assistance.ToString() + @"
                 , RegisteringPerson2_ClassroomVolunteerDescriptor = '" + ddl_rp2_classroom_volunteer + @"'
                 , UpdateDate = Now()
              WHERE StuRefNum = " + pStuRefNum + @"
                 AND AutoSequenceID = " + lbl_SequenceID + @";");

        // Reloads with add_row false, which clears the edit indexes so the saved item is shown
        // read-only again. The update panel is then asked to re-render.
        LoadStudentEarlyEducationData(false);
        update_panel_early_education.Update();
    }

    /// <summary>
    /// Deletes one record of the current student by AutoSequenceID and then reloads the list.
    /// </summary>
    protected void rlv_early_education_RowDelete(RadListViewDataItem row)
    {
        string tnEarlyEducation = "earlyeducation_mn";

        // Here lbl_SequenceID is read as a HiddenField, while RowUpdating reads the same ID as a
        // Label, so the control with that ID differs between the two item templates used.
        // Convert.ToInt32 throws on an empty value.
        int lbl_ID = Convert.ToInt32((((HiddenField)row.FindControl("lbl_SequenceID"))).Value);

        TelmeLio.DataAccess.RunNonQueryTransaction(
              @"DELETE FROM " + tnEarlyEducation + @"
              WHERE StuRefNum = " + pStuRefNum + @"
                 AND AutoSequenceID = " + lbl_ID + @";");

        LoadStudentEarlyEducationData(false);
    }

    /// <summary>
    /// Dispatches the list view's commands by name. Edit reloads the data, marks the clicked item
    /// for editing and rebinds. Delete and Update hand the item to their own methods. Cancel
    /// reloads, which clears the edit indexes, and rebinds.
    /// </summary>
    protected void rlv_early_education_ItemCommand(object source, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The reload comes first because it clears EditIndexes; setting Edit before it would
            // be undone.
            LoadStudentEarlyEducationData(false);

            RadListViewDataItem dataBoundItem = e.ListViewItem as RadListViewDataItem;
            dataBoundItem.Edit = true;
            rlv_early_education.Rebind();
        }

        if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem dataBoundItem = e.ListViewItem as RadListViewDataItem;
            this.rlv_early_education_RowDelete(dataBoundItem);
        }

        if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewDataItem dataBoundItem = e.ListViewItem as RadListViewDataItem;
            this.rlv_early_education_RowUpdating(dataBoundItem);
        }

        if (e.CommandName.ToString().Equals("Cancel"))
        {
            LoadStudentEarlyEducationData(false);
            rlv_early_education.Rebind();
        }
    }

    /// <summary>
    /// Prepares the list view just before rendering. It fills the dropdowns of the item being
    /// edited and sets the visibility of each read-only item's Edit and Delete buttons.
    /// </summary>
    protected void rlv_early_education_PreRender(object sender, EventArgs e)
    {
        // Only the first edit item is prepared, so the page expects at most one item in edit mode
        // at a time.
        if (rlv_early_education.EditItems.Count > 0)
        {
            RadListViewEditableItem dataItem = rlv_early_education.EditItems[0] as RadListViewEditableItem;
            rlv_early_education_RowEditing(dataItem);
        }

        // Shows Edit and Delete on read-only items according to edit_allowed. The items in edit
        // mode use a template without these buttons.
        foreach (RadListViewItem item in rlv_early_education.Items)
        {
            if (!item.IsInEditMode)
            {
                item.FindControl("btnEdit").Visible = edit_allowed;
                item.FindControl("btnDelete").Visible = edit_allowed;
            }
        }

        Int16 SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // This second pass runs after the edit_allowed pass and sets the same two buttons, so for
        // read-only items the visibility left at render is whether stateRpt_Privs equals 1.
        if (rlv_early_education.Items.Count > 0)
        {
            for (int i = 0; i < rlv_early_education.Items.Count; i++)
            {
                if (!rlv_early_education.Items[i].IsInEditMode)
                {
                    rlv_early_education.Items[i].FindControl("btnEdit").Visible = stateRpt_Privs == 1;
                    rlv_early_education.Items[i].FindControl("btnDelete").Visible = stateRpt_Privs == 1;
                }
            }
        }
    }

    /// <summary>
    /// Fills the edit item's dropdowns and attaches the client-side checks. Each dropdown is bound
    /// from its lookup table and then selected from a hidden TextBox holding the record's stored
    /// value.
    /// </summary>
    protected void rlv_early_education_RowEditing(RadListViewEditableItem row)
    {
        TextBox txt_registration_date = ((TextBox)row.FindControl("txt_registration_date"));

        DataTable reason_exited = LoadReasonExited();
        // The stored value comes from a TextBox in the edit template rather than from the
        // dropdown, because the dropdown is only filled here.
        string txt_reason_exited = ((TextBox)row.FindControl("txt_reason_exited")).Text;
        DropDownList ddl_reason_exited = ((DropDownList)row.FindControl("ddl_reason_exited"));
        ddl_reason_exited.DataValueField = "Descriptor";
        ddl_reason_exited.DataTextField = "Description";
        ddl_reason_exited.DataSource = reason_exited;
        ddl_reason_exited.DataBind();
        // Once a DropDownList has items, setting SelectedValue to a value not among them throws
        // ArgumentOutOfRangeException. The stored reason must therefore be a Descriptor present in
        // static_earlyeducationreasonexited_mn.
        ddl_reason_exited.SelectedValue = txt_reason_exited;

        DataTable program_name = LoadEarlyEducationProgramNames();
        string txt_program_name = ((TextBox)row.FindControl("txt_program_name")).Text;
        DropDownList ddl_program_name = ((DropDownList)row.FindControl("ddl_program_name"));
        ddl_program_name.DataValueField = "ProgramCode";
        ddl_program_name.DataTextField = "ProgramName";
        ddl_program_name.DataSource = program_name;
        ddl_program_name.DataBind();
        // Only programs valid for the session year are listed, so a record whose stored program
        // falls outside its year range will fail to select here.
        ddl_program_name.SelectedValue = txt_program_name;

        TextBox txt_service_attendance_hours = ((TextBox)row.FindControl("txt_service_attendance_hours"));
        TextBox txt_service_membership_hours = ((TextBox)row.FindControl("txt_service_membership_hours"));

        TextBox txt_funding_source_parent_fee = ((TextBox)row.FindControl("txt_funding_source_parent_fee"));
        CheckBox cb_funding_source_parent_fee = ((CheckBox)row.FindControl("cb_funding_source_parent_fee"));

        TextBox txt_funding_source_sr = ((TextBox)row.FindControl("txt_funding_source_sr"));
        CheckBox cb_funding_source_sr = ((CheckBox)row.FindControl("cb_funding_source_sr"));

        TextBox txt_funding_source_ecfe = ((TextBox)row.FindControl("txt_funding_source_ecfe"));
        CheckBox cb_funding_source_ecfe = ((CheckBox)row.FindControl("cb_funding_source_ecfe"));

        TextBox txt_funding_source_title1 = ((TextBox)row.FindControl("txt_funding_source_title1"));
        CheckBox cb_funding_source_title1 = ((CheckBox)row.FindControl("cb_funding_source_title1"));

        TextBox txt_funding_source_non_dhs_funded_childcare = ((TextBox)row.FindControl("txt_funding_source_non_dhs_funded_childcare"));
        CheckBox cb_funding_source_non_dhs_funded_childcare = ((CheckBox)row.FindControl("cb_funding_source_non_dhs_funded_childcare"));

        TextBox txt_funding_source_other_district = ((TextBox)row.FindControl("txt_funding_source_other_district"));
        CheckBox cb_funding_source_other_district = ((CheckBox)row.FindControl("cb_funding_source_other_district"));

        TextBox txt_funding_source_other_county = ((TextBox)row.FindControl("txt_funding_source_other_county"));
        CheckBox cb_funding_source_other_county = ((CheckBox)row.FindControl("cb_funding_source_other_county"));

        TextBox txt_funding_source_community_scholarship = ((TextBox)row.FindControl("txt_funding_source_community_scholarship"));
        CheckBox cb_funding_source_community_scholarship = ((CheckBox)row.FindControl("cb_funding_source_community_scholarship"));

        TextBox txt_funding_source_early_learning_scholarship = ((TextBox)row.FindControl("txt_funding_source_early_learning_scholarship"));
        CheckBox cb_funding_source_early_learning_scholarship = ((CheckBox)row.FindControl("cb_funding_source_early_learning_scholarship"));

        TextBox txt_rp1_receive_interpretive_assistance = ((TextBox)row.FindControl("txt_rp1_receive_interpretive_assistance"));
        CheckBox cb_rp1_receive_interpretive_assistance = ((CheckBox)row.FindControl("cb_rp1_receive_interpretive_assistance"));

        TextBox txt_rp2_receive_interpretive_assistance = ((TextBox)row.FindControl("txt_rp2_receive_interpretive_assistance"));
        CheckBox cb_rp2_receive_interpretive_assistance = ((CheckBox)row.FindControl("cb_rp2_receive_interpretive_assistance"));

        //----------------------------------------------------------------
        // Registering Person 1

        TextBox txt_rp1_last_name = ((TextBox)row.FindControl("txt_rp1_last_name"));
        TextBox txt_rp1_first_name = ((TextBox)row.FindControl("txt_rp1_first_name"));

        TextBox txt_rp1_date_of_birth = ((TextBox)row.FindControl("txt_rp1_date_of_birth"));

        DataTable rp1_type = LoadRelation_RalvoBexDescriptors();
        string txt_rp1_type = ((TextBox)row.FindControl("txt_rp1_type")).Text;
        DropDownList ddl_rp1_type = ((DropDownList)row.FindControl("ddl_rp1_type"));
        ddl_rp1_type.DataValueField = "codeValue";
        ddl_rp1_type.DataTextField = "description";
        ddl_rp1_type.DataSource = rp1_type;
        ddl_rp1_type.DataBind();
        // The "Not Specified" entry with an empty value lets a record with no relation descriptor
        // be selected without error; UPDATE then saves it as an empty string.
        ddl_rp1_type.Items.Insert(0, new ListItem("Not Specified", ""));
        ddl_rp1_type.SelectedValue = txt_rp1_type;

        DataTable rp1_education_background = LoadSIFEducationBackground();
        string txt_rp1_education_background = ((TextBox)row.FindControl("txt_rp1_education_background")).Text;
        DropDownList ddl_rp1_education_background = ((DropDownList)row.FindControl("ddl_rp1_education_background"));
        ddl_rp1_education_background.DataValueField = "BackgroundCode";
        ddl_rp1_education_background.DataTextField = "BackgroundName";
        ddl_rp1_education_background.DataSource = rp1_education_background;
        ddl_rp1_education_background.DataBind();
        // This list has no blank entry, so the stored background code must be a BackgroundCode in
        // the table. A new row's "0000" default must also exist there.
        ddl_rp1_education_background.SelectedValue = txt_rp1_education_background;

        Int16 SchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Uses the same two-digit year span as the other descriptor lookups, so the volunteer
        // codes come from the session year's table.
        string yearXXYY = String.Format("{0:00}{1:00}", (SchoolYear % 100), ((SchoolYear + 1) % 100));
        DataTable rp1_classroom_volunteer = LoadClassroomVolunteer(yearXXYY);
        string txt_rp1_classroom_volunteer = ((TextBox)row.FindControl("txt_rp1_classroom_volunteer")).Text;
        DropDownList ddl_rp1_classroom_volunteer = ((DropDownList)row.FindControl("ddl_rp1_classroom_volunteer"));
        ddl_rp1_classroom_volunteer.DataValueField = "Value";
        ddl_rp1_classroom_volunteer.DataTextField = "Text";
        ddl_rp1_classroom_volunteer.DataSource = rp1_classroom_volunteer;
        ddl_rp1_classroom_volunteer.DataBind();
        // Both inserts go to index 0, so the final order is "NotSpecified" (value ""), then
        // "NotParticipating", then the table codes. A stored empty value or "NotParticipating" can
        // therefore always be selected.
        ddl_rp1_classroom_volunteer.Items.Insert(0, new ListItem("NotParticipating", "NotParticipating"));
        ddl_rp1_classroom_volunteer.Items.Insert(0, new ListItem("NotSpecified", ""));
        ddl_rp1_classroom_volunteer.SelectedValue = txt_rp1_classroom_volunteer;

        //----------------------------------------------------------------
        // Registering Person 2

        TextBox txt_rp2_last_name = ((TextBox)row.FindControl("txt_rp2_last_name"));
        TextBox txt_rp2_first_name = ((TextBox)row.FindControl("txt_rp2_first_name"));

        TextBox txt_rp2_date_of_birth = ((TextBox)row.FindControl("txt_rp2_date_of_birth"));

        DataTable rp2_type = LoadRelation_RalvoBexDescriptors();
        string txt_rp2_type = ((TextBox)row.FindControl("txt_rp2_type")).Text;
        DropDownList ddl_rp2_type = ((DropDownList)row.FindControl("ddl_rp2_type"));
        ddl_rp2_type.DataValueField = "codeValue";
        ddl_rp2_type.DataTextField = "description";
        ddl_rp2_type.DataSource = rp2_type;
        ddl_rp2_type.DataBind();
        ddl_rp2_type.Items.Insert(0, new ListItem("Not Specified", ""));
        ddl_rp2_type.SelectedValue = txt_rp2_type;

        DataTable rp2_education_background = LoadSIFEducationBackground();
        string txt_rp2_education_background = ((TextBox)row.FindControl("txt_rp2_education_background")).Text;
        DropDownList ddl_rp2_education_background = ((DropDownList)row.FindControl("ddl_rp2_education_background"));
        ddl_rp2_education_background.DataValueField = "BackgroundCode";
        ddl_rp2_education_background.DataTextField = "BackgroundName";
        ddl_rp2_education_background.DataSource = rp2_education_background;
        ddl_rp2_education_background.DataBind();
        ddl_rp2_education_background.SelectedValue = txt_rp2_education_background;

        DataTable rp2_classroom_volunteer = LoadClassroomVolunteer(yearXXYY);
        string txt_rp2_classroom_volunteer = ((TextBox)row.FindControl("txt_rp2_classroom_volunteer")).Text;
        DropDownList ddl_rp2_classroom_volunteer = ((DropDownList)row.FindControl("ddl_rp2_classroom_volunteer"));
        ddl_rp2_classroom_volunteer.DataValueField = "Value";
        ddl_rp2_classroom_volunteer.DataTextField = "Text";
        ddl_rp2_classroom_volunteer.DataSource = rp2_classroom_volunteer;
        ddl_rp2_classroom_volunteer.DataBind();
        ddl_rp2_classroom_volunteer.Items.Insert(0, new ListItem("NotParticipating", "NotParticipating"));
        ddl_rp2_classroom_volunteer.Items.Insert(0, new ListItem("NotSpecified", ""));
        ddl_rp2_classroom_volunteer.SelectedValue = txt_rp2_classroom_volunteer;

        //----------------------------------------------------------------
        // date formatting

        string txt_registration_date_cid = txt_registration_date.ClientID.ToString();
        // The ClientID is passed to the script because controls inside the list view render with a
        // container-prefixed ID that differs from the server ID. The check runs when the box loses
        // focus.
        txt_registration_date.Attributes.Add("onblur", "return IsDate('" + txt_registration_date_cid + "');");

        string txt_rp1_date_of_birth_cid = txt_rp1_date_of_birth.ClientID.ToString();
        txt_rp1_date_of_birth.Attributes.Add("onblur", "return IsDate('" + txt_rp1_date_of_birth_cid + "');");

        string txt_rp2_date_of_birth_cid = txt_rp2_date_of_birth.ClientID.ToString();
        txt_rp2_date_of_birth.Attributes.Add("onblur", "return IsDate('" + txt_rp2_date_of_birth_cid + "');");

        //----------------------------------------------------------------
        // integer formatting

        TextBox txt_rp1_household_income = ((TextBox)row.FindControl("txt_rp1_household_income"));
        string txt_rp1_household_income_cid = txt_rp1_household_income.ClientID.ToString();
        // Household income and household count get the same client-side integer check on blur,
        // each given its own rendered ID.
        txt_rp1_household_income.Attributes.Add("onblur", "return IsIntegerTextBox_DefaultEmptyString('" + txt_rp1_household_income_cid + "');");

        TextBox txt_rp1_num_people_in_household = ((TextBox)row.FindControl("txt_rp1_num_people_in_household"));
        string txt_rp1_num_people_in_household_cid = txt_rp1_num_people_in_household.ClientID.ToString();
        txt_rp1_num_people_in_household.Attributes.Add("onblur", "return IsIntegerTextBox_DefaultEmptyString('" + txt_rp1_num_people_in_household_cid + "');");

        TextBox txt_rp2_household_income = ((TextBox)row.FindControl("txt_rp2_household_income"));
        string txt_rp2_household_income_cid = txt_rp2_household_income.ClientID.ToString();
        txt_rp2_household_income.Attributes.Add("onblur", "return IsIntegerTextBox_DefaultEmptyString('" + txt_rp2_household_income_cid + "');");

        TextBox txt_rp2_num_people_in_household = ((TextBox)row.FindControl("txt_rp2_num_people_in_household"));
        string txt_rp2_num_people_in_household_cid = txt_rp2_num_people_in_household.ClientID.ToString();
        txt_rp2_num_people_in_household.Attributes.Add("onblur", "return IsIntegerTextBox_DefaultEmptyString('" + txt_rp2_num_people_in_household_cid + "');");
    }

    /// <summary>
    /// Gives the "All Active" and "All Inactive" entries their own background colours and every
    /// other entry white, then colours the dropdown itself to match the chosen text. Handlers call
    /// it again after each selection change because the item styles are not kept in view state.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Styles are set on each ListItem by its text, so renaming the inserted entries in
        // LoadGrades would also require changing the cases here.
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
        // The grade argument is the selected item's text, so only the two fixed entries get a
        // special colour and any real grade falls to the default.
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
