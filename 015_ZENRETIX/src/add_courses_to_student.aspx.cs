/*
 * Lets a user pick a student and edit which courses that student is scheduled in, then writes the
 * changes to the year's schedule table. A grade dropdown limits the student lookups. Choosing a
 * student, by search or with the previous/next buttons, first resolves the student's grade. It
 * then loads the courses allowed for that grade into lbox_courses, and UpdateSelectedCourses loads
 * the student's current schedule into lbox_selected_courses. Clicking courses moves them between
 * the two lists without touching the database, and each pending change is kept in the list item
 * value: a trailing "!" marks a course to insert and a trailing "X" marks one to delete. Saving
 * runs those inserts and deletes and then rebuilds both lists from the database, which is also all
 * that revert does. The student ID and reference number are kept in ViewState so they survive
 * postbacks, and the reference number is also copied into a hidden field that gates course clicks
 * and saving.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using NorleTro;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

public partial class add_courses_to_student : System.Web.UI.Page
{
    /// <summary>
    /// Write privilege for this page, kept in ViewState so it survives postbacks; it reads as false
    /// until Page_Load sets it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }

            return (bool)ViewState["edit_allowed"];
        }
        set { ViewState["edit_allowed"] = value; }
    }
    /// <summary>
    /// ID of the student currently shown, held in ViewState. It reads as an empty string when
    /// unset, and UpdateSelectedCourses treats that as no student selected.
    /// </summary>
    public string pStuIDNum
    {
        get
        {
            var value = (string)ViewState["pStuIDNum"];
            if (value != null)
            {
                return value;
            }

            return string.Empty;
        }

        set
        {
            ViewState["pStuIDNum"] = value;
        }
    }
    /// <summary>
    /// Reference number of the current student, stored in ViewState under the key "StuRefNum".
    /// UpdateSelectedCourses sets it, and the previous/next buttons use it to find the student's
    /// position in the list. It reads as an empty string when unset.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            var value = (string)ViewState["StuRefNum"];
            if (value != null)
            {
                return value;
            }

            return string.Empty;
        }

        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // When logged into a district, the in-district panel is shown and the method returns
            // here. The privilege check, the list loading and the initial control state below
            // therefore run only outside a district.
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

            // Without privilege 2 the page becomes read-only: the save and revert buttons are
            // hidden and both course lists are disabled.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(2);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
                btn_revert.Visible = false;
                btn_save.Visible = false;
                lbox_courses.Enabled = false;
                lbox_selected_courses.Enabled = false;
            }

            // The grades must be bound before the color call, because that call reads the
            // dropdown's selected item text.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            LoadStudents();
            LoadCourseData();

            // Student details stay hidden and course editing stays disabled until a student is
            // chosen, at which point UpdateSelectedCourses turns them back on.
            pnl_student.Visible = false;
            pnl_overall.Enabled = false;
            btn_save.Enabled = false;

            wc_students.Focus();
            update_panel_search.Update();
        }
    }

    /// <summary>
    /// Fills the grade dropdown from the district-wide or building grade list, then puts three
    /// fixed options at the top: "All Active" at index 0, so it is selected by default, then "All
    /// Inactive" and "All". Each of these texts is also its value, and LoadStudents and
    /// ChangeGradeDropdownColor switch on them.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable grades = new DataTable();
        // Specify that the Grades should be pulled in numeric order, rather than in alphabetical order.
        bool order_alpha_num = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            grades = Student.LoadGradesAllDistrict(order_alpha_num);
        }
        else
        {
            grades = Student.LoadGradesAllBuilding(order_alpha_num);
        }

        // Bind the list
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = grades;
        ddl_grades.DataBind();
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Runs the student-name lookup for the grade selected in the dropdown, with no row limit and
    /// no search text. For the three "All" options it picks the district or building loader and
    /// passes matching active/inactive flags. For any other value it loads by grade number.
    /// </summary>
    protected void LoadStudents()
    {
        // LoadStudents call with no limit (load everything) and no searching criteria (load everything)
        // Note that this will take care of ALL of the overhead of dealing with whether we're logged into a district con or not and 
        // whether to include inactive students or not.

        string grade = this.ddl_grades.SelectedValue;

        DataTable dt = new DataTable();
        // First question to answer is whether we'll allow alphanumeric sorting in the event a student is taught on a pre-k level as a ZZplacement service.
        bool AllowAlphaSort = true;
        // Second question to answer is whether to display the active students, the inactive ones (or both).
        bool include_active_students = true;
        bool include_inactive_students = true;

        switch (grade)
        {
            case "All":
                include_active_students = true;
                include_inactive_students = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(AllowAlphaSort, include_active_students, include_inactive_students);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(AllowAlphaSort, include_active_students, include_inactive_students);
                }
                // If the full list is empty, this falls back to loading grade value "98" with the
                // flag false.
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                include_active_students = true;
                include_inactive_students = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(AllowAlphaSort, include_active_students, include_inactive_students);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(AllowAlphaSort, include_active_students, include_inactive_students);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    // Second fallback: when both the active-only query and grade "98" return
                    // nothing, the dropdown is switched to "All" and the load is repeated with
                    // active and inactive students included.
                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        include_active_students = true;
                        include_inactive_students = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(AllowAlphaSort, include_active_students, include_inactive_students);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(AllowAlphaSort, include_active_students, include_inactive_students);
                        }
                    }
                }
                break;
            case "All Inactive":
                include_active_students = false;
                include_inactive_students = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(AllowAlphaSort, include_active_students, include_inactive_students);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(AllowAlphaSort, include_active_students, include_inactive_students);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    // Same two-step fallback as the "All Active" case, ending on "All" with every
                    // student included.
                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        include_active_students = true;
                        include_inactive_students = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(AllowAlphaSort, include_active_students, include_inactive_students);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(AllowAlphaSort, include_active_students, include_inactive_students);
                        }
                    }
                }
                break;
            default:
                include_active_students = true;
                // The "Adults" option maps to grade value "98" loaded with the flag false. Every
                // other value is passed through as a grade number with active students included.
                if (grade == "Adults")
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dt = Student.LoadStudentNamesByGrade(grade, include_active_students);
                }
                break;
        }
    }

    protected void LoadCourseData()
    {
        // Binds every course with a non-blank name to lbox_courses, without a grade filter;
        // Page_Load calls this version. Each displayed name gets a "__ " prefix. The first two
        // characters are the scheduled/unscheduled flag that RefreshSelectedCoursesList and
        // UpdateSelectedCourses rewrite, and the third is the space they strip with Substring(3).
        string table_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short schoolspecsyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]); // Load active building year
        string query_courses = "";

        // From school year 2021 on, CourseNum is returned as stored. For earlier years it is
        // left-padded to three characters, so 45 becomes "045", matching the padded course part of
        // CrsSec in UpdateSelectedCourses.
        if (schoolspecsyear >= 2021)
        {
            query_courses = "SELECT CourseNum , " +
                            "CONCAT('__ ', CourseName) AS CourseName " + 
                                "FROM " + table_courses + " " +
                                "WHERE LENGTH(TRIM(CourseName)) > 0 " +
                                "ORDER BY CourseName ASC;";
        }
        else
        {
            query_courses = "SELECT LPAD(CAST(CourseNum AS CHAR),3,'0') AS CourseNum , " +
                            "CONCAT('__ ', CourseName) AS CourseName " +
                                "FROM " + table_courses + " " +
                                "WHERE LENGTH(TRIM(CourseName)) > 0 " +
                                "ORDER BY CourseName ASC;";
        }

        // The results are bound with CourseName as the text and CourseNum as the value;
        // UpdateSelectedCourses later compares that value numerically with the saved schedule.
        DataTable courselist = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_courses);

        lbox_courses.DataTextField = "CourseName";
        lbox_courses.DataValueField = "CourseNum";
        lbox_courses.DataSource = courselist;
        lbox_courses.DataBind();

        update_panel_overall.Update();
    }

    /// <summary>
    /// Same course load as the parameterless overload, but restricted to courses whose grade flag
    /// column for the given grade is 1. Student selection, navigation, save and revert all reload
    /// the course list through this version.
    /// </summary>
    protected void LoadCourseData(int gradeLevel)
    {
        string table_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // Builds the column name from the grade as two digits: grade 7 gives "AND IsGrade07Checked
        // = 1" and grade 11 gives "IsGrade11Checked". The leading AND attaches it to the non-blank
        // name filter in the WHERE clause.
        string where_clause = "AND IsGrade" + string.Format("{0:00}", gradeLevel) +"Checked = 1 ";
        short schoolspecsyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string query_courses = "";

        if (schoolspecsyear >= 2021)
        {
            query_courses = "SELECT CourseNum , " +
                            "CONCAT('__ ', CourseName) AS CourseName " +
                                "FROM " + table_courses + " " +
                                "WHERE LENGTH(TRIM(CourseName)) > 0 " +
                                where_clause + "ORDER BY CourseName ASC;";
        }
        else
        {
            query_courses = "SELECT LPAD(CAST(CourseNum AS CHAR),3,'0') AS CourseNum , " +
                            "CONCAT('__ ', CourseName) AS CourseName " +
                                "FROM " + table_courses + " " +
                                "WHERE LENGTH(TRIM(CourseName)) > 0 " +
                                where_clause + "ORDER BY CourseName ASC;";
        }

        DataTable courselist = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_courses);

        lbox_courses.DataTextField = "CourseName";
        lbox_courses.DataValueField = "CourseNum";
        lbox_courses.DataSource = courselist;
        lbox_courses.DataBind();
        update_panel_overall.Update();
    }

    /// <summary>
    /// Returns students for a grade option. The limit clause and the search expression are passed
    /// straight to the Student loaders. Unlike the parameterless LoadStudents, it falls back only
    /// once, to grade "98", and never changes the dropdown. The previous/next buttons call it with
    /// an empty limit and expression to get the full ordered list.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        // First question to answer is whether we'll allow alphanumeric sorting in the event a student is taught on a pre-k level as a ZZplacement service.
        DataTable returned_data_table = new DataTable();
        bool AllowAlphaSort = true;
        // Second question to answer is whether to display the active students, the inactive ones (or both).
        bool include_active_students = true;
        bool include_inactive_students = true;

        switch (grade)
        {
            case "All":
                include_active_students = true;
                include_inactive_students = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    returned_data_table = Student.LoadStudentNamesDistrict(AllowAlphaSort, limit, expression, include_active_students, include_inactive_students);
                }
                else
                {
                    returned_data_table = Student.LoadStudentNamesBuilding(AllowAlphaSort, limit, expression, include_active_students, include_inactive_students);
                }
                if (returned_data_table.Rows.Count == 0)
                {
                    returned_data_table = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                include_active_students = true;
                include_inactive_students = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    returned_data_table = Student.LoadStudentNamesDistrict(AllowAlphaSort, limit, expression, include_active_students, include_inactive_students);
                }
                else
                {
                    returned_data_table = Student.LoadStudentNamesBuilding(AllowAlphaSort, limit, expression, include_active_students, include_inactive_students);
                }
                if (returned_data_table.Rows.Count == 0)
                {
                    returned_data_table = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                include_active_students = false;
                include_inactive_students = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    returned_data_table = Student.LoadStudentNamesDistrict(AllowAlphaSort, limit, expression, include_active_students, include_inactive_students);
                }
                else
                {
                    returned_data_table = Student.LoadStudentNamesBuilding(AllowAlphaSort, limit, expression, include_active_students, include_inactive_students);
                }
                if (returned_data_table.Rows.Count == 0)
                {
                    returned_data_table = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            default:
                include_active_students = true;
                if (grade == "Adults")
                {
                    returned_data_table = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    returned_data_table = Student.LoadStudentNamesByGrade(grade, include_active_students);
                }
                break;
        }

        return returned_data_table;
    }

    #region Dropdown/Bind methods

    /// <summary>
    /// Handles the items-requested event for the student table.
    /// Loads the information that best matches the student.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Caps the typeahead results at 150 rows. The whole clause text is handed to LoadStudents,
        // which forwards it to the Student loaders.
        string query_limit = "LIMIT " + ((Int16)150).ToString();

        // The typed text goes through StringCleaner before it becomes the search expression.
        var cleanedSearchString = Common_thread_safe.StringCleaner(e.Text);
        System.Data.DataTable studentTable = LoadStudents(query_limit, cleanedSearchString, this.ddl_grades.SelectedValue);

        // Rows bind with FullName as the text and StudentID as the value, so SelectedValue later
        // yields the student ID that pStuIDNum stores.
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = studentTable;
        wc_students.DataBind();
    }

    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        pStuIDNum = wc_students.SelectedValue;
        // Both lists are cleared so that no items from the previous student remain. The grade is
        // looked up first because LoadCourseData filters by it, and UpdateSelectedCourses runs
        // after it because it marks the freshly bound courses with "XX".
        lbox_selected_courses.Items.Clear();
        lbox_courses.Items.Clear();

        int gradeLevel = GetStudentGradeLevel(pStuIDNum);

        LoadCourseData(gradeLevel);
        UpdateSelectedCourses();
        wc_students.Focus();
    }

    #endregion  //End Dropdown/Bind methods

    #region Navigation methods

    /// <summary>
    /// Moves to the student before the current one in the full list for the selected grade,
    /// wrapping around at the start. The current position is found by matching pStuRefNum against
    /// each row's StuRefNum.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        // Determine the studentID from the index
        DataTable studentTable = LoadStudents("", "", this.ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int iCount = studentTable.Rows.Count;
        int endOfList = iCount - 1;

        int iRow;        
        int iIndex = 0;

        string studentReferenceNumber = "";

        string stuid = "";

        // Loop through the whole student table until I find the correct index
        for (iRow = 0; iRow < studentTable.Rows.Count; iRow++)
        {
            studentReferenceNumber = studentTable.Rows[iRow]["StuRefNum"].ToString();

            if (pStuRefNum == studentReferenceNumber)
            {
                iIndex = iRow;
                break;
            }
        }

        // Index 0 covers both the first row and a reference number that was not found, and either
        // way the last row is picked. With 5 rows, index 0 gives row 4 and index 3 gives row 2.
        if (iIndex == 0)
        {
            stuid = studentTable.Rows[endOfList]["StudentID"].ToString();
        }
        else
        {
            stuid = studentTable.Rows[iIndex - 1]["StudentID"].ToString();
        }
        // Setting the combo's SelectedValue and reading it back gives pStuIDNum the new student's
        // ID. The rest repeats the reload done when the selection changes.
        wc_students.SelectedValue = stuid;
        pStuIDNum = wc_students.SelectedValue;
        lbox_selected_courses.Items.Clear();
        lbox_courses.Items.Clear();

        int gradeLevel = GetStudentGradeLevel(pStuIDNum);

        LoadCourseData(gradeLevel);
        UpdateSelectedCourses();
        wc_students.Focus();
    }

    /// <summary>
    /// Moves to the next student for the selected grade, wrapping from the last row back to the
    /// first.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        // Determine the studentID from the index
        DataTable studentTable = LoadStudents("", "", this.ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        int iCount = studentTable.Rows.Count;
        int endOfList = iCount - 1;

        int iRow;

        int iIndex = 0;

        string studentReferenceNumber = "";

        string stuid = "";

        // Loop through the whole student table until I find the correct index
        for (iRow = 0; iRow < studentTable.Rows.Count; iRow++)
        {
            studentReferenceNumber = studentTable.Rows[iRow]["StuRefNum"].ToString();

            if (pStuRefNum == studentReferenceNumber)
            {
                iIndex = iRow;
                break;
            }
        }

        // With 5 rows, index 4 wraps to row 0 and index 2 gives row 3. A reference number that
        // isn't found leaves iIndex at 0, so the move goes to row 1.
        if (iIndex == endOfList)
        {
            stuid = studentTable.Rows[0]["StudentID"].ToString();
        }
        else
        {
            stuid = studentTable.Rows[iIndex + 1]["StudentID"].ToString();
        }
        wc_students.SelectedValue = stuid;
        pStuIDNum = wc_students.SelectedValue;
        lbox_selected_courses.Items.Clear();
        lbox_courses.Items.Clear();
        int gradeLevel = GetStudentGradeLevel(pStuIDNum);
        LoadCourseData(gradeLevel);
        UpdateSelectedCourses();
        wc_students.Focus();
    }

    #endregion  //End Navigation methods

    #region Changes buttons

    protected void btn_save_Click(object sender, EventArgs e)
    {
        // Writes the pending inserts and deletes, then rebuilds both lists from the database so
        // the item markers match the saved state.
        SaveChanges();

        // Refresh the page
        lbox_selected_courses.Items.Clear();
        lbox_courses.Items.Clear();
        int gradeLevel = GetStudentGradeLevel(pStuIDNum);
        LoadCourseData(gradeLevel);
        UpdateSelectedCourses();
    }

    protected void btn_revert_Click(object sender, EventArgs e)
    {
        // Refresh the page
        lbox_selected_courses.Items.Clear();
        // Discards unsaved changes by rebuilding both lists from the database for the current
        // student; nothing is written.
        lbox_courses.Items.Clear();
        int gradeLevel = GetStudentGradeLevel(pStuIDNum);
        LoadCourseData(gradeLevel);
        UpdateSelectedCourses();
    }

    #endregion  //End Changes buttons

    #region Course selection methods

    protected void lbox_course_list_clicked(object sender, EventArgs e)
    {
        // Course clicks are ignored until a student has been loaded, which is when
        // UpdateSelectedCourses fills the hidden reference number.
        if (hdn_sturefnum.Value.Length > 0)
        {
            RefreshSelectedCoursesList();
        }
    }

    /// <summary>
    /// Moves each selected course in lbox_courses between scheduled and unscheduled, in the on-page
    /// lists only; SaveChanges later turns the markers into SQL. The prefix on the course list text
    /// holds the state: "XX" means scheduled and "__" means not. The selected-course item value
    /// holds the pending change: "course_section" for a saved row, a trailing "!" for a new row and
    /// a trailing "X" for one to remove.
    /// </summary>
    protected void RefreshSelectedCoursesList()
    {
        // This function takes the courses and formats it so it can be loaded in retrieved and manipulated

        string cssvalue;
        bool student_unscheduled_class;
        bool student_repeating_class;

        // Repeating-course checks use the session school year plus one, passed as a string, so
        // session year 2023 checks "2024".
        int currentyear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        
        int limit_lbox_courses = lbox_courses.Items.Count;
        for (var i = 0; i < limit_lbox_courses; i++)
        {
            if (lbox_courses.Items[i].Selected)
            {
                // True when the course is not yet marked "XX", meaning this click adds it.
                student_unscheduled_class = !lbox_courses.Items[i].Text.Substring(0, 2).Equals("XX");
                // Prefix used to find this course's entries in the selected list, whose values
                // begin with the course number and an underscore.
                cssvalue = lbox_courses.Items[i].Value + "_";
                bool found = false;

                // First, see if we've already got the item as part of the selected courses.
                foreach (ListItem item in lbox_selected_courses.Items)
                {
                    if (item.Value.StartsWith(cssvalue))
                    {
                        // Re-adding a course already in the list restores its name, without the
                        // prefix and space, and strips every "X" from the value. Removing it
                        // blanks the text and appends "X" so that SaveChanges deletes that
                        // section. Every section of the course is affected.
                        if (student_unscheduled_class)
                        {
                            item.Text = lbox_courses.Items[i].Text.Substring(3);
                            item.Value = item.Value.Replace("X", "");
                        }
                        else
                        {
                            item.Text = "";
                            item.Value = item.Value + "X";
                        }
                        found = true;
                    }
                }

                // If it's not already part of the current roster, put it in.
                if (!found && student_unscheduled_class)
                {
                    // A new course goes in with section 0 and the "!" marker, for example value
                    // "045_0!", which SaveChanges turns into an INSERT. Removing it before saving
                    // makes the value "045_0!X", which ends in X and so becomes a DELETE instead.
                    ListItem NewItem = new ListItem(lbox_courses.Items[i].Text.Substring(3), lbox_courses.Items[i].Value + "_0!");
                    lbox_selected_courses.Items.Add(NewItem);
                }

                // Need to figure out whether this is a repeater course and then perform the same style on every instance of student_selected_courses if so.
                foreach(ListItem item in lbox_selected_courses.Items)
                {
                    // Extract Course number out of concatenated "course_section" ListItem Value.
                    string SubjectCode = "";
                    string itemValue = item.Value;
                    int indexValue = itemValue.LastIndexOf("_");
                    // The course number is everything before the last underscore, so "045_0!X"
                    // gives "045", which Convert.ToInt32 reads as 45.
                    string courseValue = itemValue.Substring(0, indexValue);
                    // Courses the student is repeating get a "*" prefix, red text, and the subject
                    // code returned by the check as a tooltip.
                    if (ScheduleUtils.CheckForStudentRepeatingCourse(Convert.ToInt64(this.hdn_sturefnum.Value), Convert.ToInt32(courseValue), currentyear.ToString(), ref SubjectCode) == true)
                    {
                        item.Text = "*" + item.Text;
                        item.Attributes.Add("style", "display:block; color:Red;");
                        item.Attributes.Add("title", SubjectCode);
                    }
                }
                
                // Next, take it out of the course list and put it in the scheduled list
                if (student_unscheduled_class)
                {
                    // Flip the flag prefix so the next click on the same course does the opposite.
                    lbox_courses.Items[i].Text = "XX" + lbox_courses.Items[i].Text.Substring(2);
                }
                else
                {
                    lbox_courses.Items[i].Text = "__" + lbox_courses.Items[i].Text.Substring(2);
                }
            }
        }

        // Lastly, reset the selection in the ListBox.
        lbox_courses.SelectedIndex = -1;
        lbox_courses.Focus();
    }

    #endregion  //End Course selection methods

    #region Drop down selection
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the grade filter reloads the student lookup and recolors the dropdown to match
        // the new choice.
        LoadStudents();
        ChangeGradeDropdownColor(this.ddl_grades.SelectedItem.Text);
        // Save is enabled here even when no student is loaded; SaveChanges itself does nothing
        // without a reference number.
        btn_save.Enabled = true;
        wc_students.Focus();
        update_panel_search.Update();
        update_panel_overall.Update();
    }
    #endregion

    #region Data update methods

    protected void UpdateSelectedCourses()
    {
        // Needs a studentid to work.
        // Basically, given a studentID, pull the class list for that id and display it
        // Set the studentlist to something blank first
        string table_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string table_student_schedule = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        short schoolspecsyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]); // Load active building year

        DataTable dt = new DataTable();
        DataTable sdt = new DataTable();
        
        DateTime rightnow = DateTime.Now;
        DateTime today = rightnow.Date;
        string stoday = today.ToString("yyyy-MM-dd");

        
        // With no student ID, the detail lookup is skipped and sdt stays empty, so the schedule
        // query below is skipped too; the course list is still reset.
        if (pStuIDNum.Length > 0)
        {
            // Only row 0 of the lookup is used. The reference number goes both to the hidden
            // field, which gates course clicks and saving, and to pStuRefNum, which the navigation
            // buttons use.
            sdt = Student.LoadStudentInfoByID(pStuIDNum);
            lbl_student_name_data.Text = sdt.Rows[0]["FullName"].ToString();
            lbl_grade_data.Text = sdt.Rows[0]["DisplayGrade"].ToString();
            lbl_student_id_data.Text = sdt.Rows[0]["StudentID"].ToString();
            hdn_sturefnum.Value = sdt.Rows[0]["StuRefNum"].ToString();
            pStuRefNum = sdt.Rows[0]["StuRefNum"].ToString();
            pnl_student.Visible = true;
            pnl_overall.Enabled = true;
        }
        
        btn_save.Enabled = true;
        // Clearing the combo selection here, and its text further down, leaves the search box
        // empty for the next lookup.
        wc_students.SelectedValue = "";

        if (sdt.Rows.Count > 0)
        {
            if (sdt.Rows[0]["StuRefNum"].ToString().Length > 0)
            {
                // A schedule row with either FromDate or ToDate set shows its course name with a
                // "**" suffix; rows with both null show the plain name.
                string or_condition = ", CASE WHEN ((sg.FromDate is NULL) AND (sg.ToDate is NULL)) THEN " +
                                      "c.CourseName " +
                                "ELSE " +
                                      "CONCAT(c.CourseName, '**') " +
                                      "END AS CourseName ";

                // CrsSec joins course and section with an underscore: course 45, section 2 gives
                // "45_2" from 2021 on and "045_2" before, matching how LoadCourseData formats
                // CourseNum for that year. RefreshSelectedCoursesList and SaveChanges split this
                // value at the last underscore.
                if (schoolspecsyear >= 2021)
                {
                    dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sg.Courses , " +
                                                                            "CONCAT(sg.Courses, '_', CONVERT(sg.Sections, CHAR(4))) AS CrsSec " +
                                                                            or_condition +
                                                                       "FROM " + table_student_schedule + " sg " +
                                                                            "JOIN " + table_courses + " c " +
                                                                            "ON sg.Courses = c.CourseNum " +
                                                                       "WHERE sg.StuRefNum = " + sdt.Rows[0]["StuRefNum"].ToString() + " " +
                                                                       "ORDER BY c.CourseName");
                }//End 2021
                else
                {
                    dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT sg.Courses , " +
                                                                            "CONCAT( LPAD( CONVERT(sg.Courses, CHAR(4)), 3, '0' ) , '_', CONVERT(sg.Sections, CHAR(4))) AS CrsSec " +
                                                                            or_condition +
                                                                       "FROM " + table_student_schedule + " sg " +
                                                                            "JOIN " + table_courses + " c " +
                                                                            "ON sg.Courses = c.CourseNum " +
                                                                       "WHERE sg.StuRefNum = " + sdt.Rows[0]["StuRefNum"].ToString() + " " +
                                                                       "ORDER BY c.CourseName");
                }
                lbox_selected_courses.DataTextField = "CourseName";
                lbox_selected_courses.DataValueField = "CrsSec";
                lbox_selected_courses.DataSource = dt;
                lbox_selected_courses.DataBind();
            }
        }

        // Flag repeating courses.
        int currentyear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        // Same repeating-course flagging as in RefreshSelectedCoursesList, checked against the
        // session year plus one.
        foreach (ListItem item in lbox_selected_courses.Items)
        {
            // Extract Course number out of concatenated "course_section" ListItem Value.
            string SubjectCode = "";
            string itemValue = item.Value;
            int indexValue = itemValue.LastIndexOf("_");
            string courseValue = itemValue.Substring(0, indexValue);
            if (ScheduleUtils.CheckForStudentRepeatingCourse(Convert.ToInt64(this.hdn_sturefnum.Value), Convert.ToInt32(courseValue), currentyear.ToString(), ref SubjectCode) == true)
            {
                item.Text = "*" + item.Text;
                item.Attributes.Add("style", "display:block; color:Red;");
                item.Attributes.Add("title", SubjectCode);
            }
        }

        // Clear all element from the full course list
        foreach (ListItem item in lbox_courses.Items)
        {
            // First reset every course to the unscheduled "__" prefix, so marks from an earlier
            // student don't carry over.
            item.Text = "__" + item.Text.Substring(2);
        }

        // Mark all elements in the full course load based off what's already been scheduled
        foreach (DataRow row in dt.Rows)
        {
            // Then mark "XX" on each course that appears in the schedule. Both sides go through
            // Convert.ToInt32, so a padded value like "045" still matches course 45.
            int selectedCourseValue = Convert.ToInt32(row["Courses"].ToString());
            foreach (ListItem items in lbox_courses.Items)
            {
                if (Convert.ToInt32(items.Value) == selectedCourseValue)
                    items.Text = "XX" + items.Text.Substring(2);
            }
        }

        // The student ID is also kept in Session under "studentID".
        Session["studentID"] = pStuIDNum;
        wc_students.Text = "";
        update_panel_search.Update();
        update_panel_overall.Update();
    }
    
    protected void SaveChanges()
    {
        // Turns the markers on lbox_selected_courses into SQL against the year's ScheduleGrades
        // table, one statement per marked item; unmarked items are left alone. Nothing runs
        // without a reference number in the hidden field.
        string itemValue = "";
        string course = "";
        string section = "";
        int indexValue = 0;
        string studentRefnum = hdn_sturefnum.Value;

        #region Save Changes to department listing

        if (studentRefnum.Length > 0)
        {
            foreach (ListItem item in lbox_selected_courses.Items)
            {
                string table_scheduledgrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                itemValue = item.Value;
                // Split at the last underscore, then strip the markers from the section: "045_0!"
                // gives course "045" and section "0", and "45_2X" gives "45" and "2".
                indexValue = itemValue.LastIndexOf("_");
                course = itemValue.Substring(0, indexValue);
                section = itemValue.Substring(indexValue + 1);
                section = section.Replace("X", "");
                section = section.Replace("!", "");
                
                // A trailing X deletes the row matching this student, course and section; each
                // value is escaped with MySqlHelper.EscapeString and quoted.
                if (itemValue.EndsWith("X"))
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " +
                                                                table_scheduledgrades +
                                                              " WHERE StuRefnum='" +
                                                                MySqlHelper.EscapeString(studentRefnum) + 
                                                              "' AND Courses='" + 
                                                                MySqlHelper.EscapeString(course) + 
                                                              "' AND Sections='" + 
                                                                MySqlHelper.EscapeString(section) +
                                                              "'");
                }
                // A trailing "!" inserts a new row with SectionLock 0 and the current time as
                // UpdateDate. The two checks are separate, but a value ends in only one character,
                // so an item is either deleted or inserted, never both.
                if (itemValue.EndsWith("!"))
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " +
                                                                    table_scheduledgrades +
                                                              " (StuRefNum, Courses, Sections, SectionLock, UpdateDate) VALUES ('" +
                                                                    MySqlHelper.EscapeString(studentRefnum) +
                                                                    "', '" +
                                                                    MySqlHelper.EscapeString(course) +
                                                                    "', '" +
                                                                    MySqlHelper.EscapeString(section) +
                                                                    "', " +
                                                                    0.ToString() +
                                                                    ", NOW());");
                }
            }
        // Runs the click toggle once more over whatever is still selected in lbox_courses;
        // btn_save_Click then rebuilds both lists from the database.
        RefreshSelectedCoursesList();
        } // End studentRefnum

        #endregion
    }
    #endregion  //End Data update methods

    #region Misc just to get the current grade level

    /// <summary>
    /// For a given student, determine their current grade level from the student table.
    /// </summary>
    /// <param name="studentID"></param>
    /// <returns></returns>
    protected System.Int16 GetStudentGradeLevel(string studentID)
    {
        // Returns 0 when the student isn't in the year's Students table, after calling
        // PromptProgrammer with a message. Otherwise it returns the Grade column as a 16-bit
        // integer. LoadCourseData formats that value as two digits, so 0 selects IsGrade00Checked.
        System.Int16 iGrade = 0;

        // Determine the grade of the student
        string student_table = SqlTableDefinitions.GetAYearTablename("Students");
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Grade " +
                                                                   "FROM " + student_table + " " +
                                                                   "WHERE StudentID = '" + MySqlHelper.EscapeString(studentID) + "';");
        if (dt.Rows.Count == 0)
        {
            SqlGenericFunctions.PromptProgrammer("We should have found Student ID " + studentID + " in the table but it isn't there. Find out what happened.");
        }
        else
        {
            iGrade = Convert.ToInt16(dt.Rows[0]["Grade"]);
        }

        return iGrade;
    }
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Colors each dropdown option by its text, and the dropdown itself by the chosen text:
        // cyan for "All Active", tomato red for "All Inactive" and white for everything else. It
        // is called on first load, after a grade change and on each navigation click, so the color
        // tracks the selection.
        foreach (ListItem li in ddl_grades.Items)
        {
            switch (li.Text)
            {
                case "All Active":
                    li.Attributes.Add("style", "background-color:" + "#" + "00FFFF");
                    break;
                case "All Inactive":
                    li.Attributes.Add("style", "background-color:" + "#" + "FF6347");
                    break;
                default:
                    li.Attributes.Add("style", "background-color:" + "#" + "FFFFFF");
                    break;
            }
        }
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
    #endregion  //End Misc just to get the current grade level
}
