/*
 * Builds a printable grade report for the course sections a teacher picks, as of a date the user
 * enters. Page_Load fills the course list box for the current teacher and default term.
 * btn_search_Click parses each selected entry into course, section and term, then queries the
 * matching sections and their students who are still in class. It recalculates every student's
 * grade and percentage per section through Gradebook.CalculateToDate and copies the results back
 * into the student table. That table is sorted by the chosen order and shown either as one
 * repeater item per section, filled in rpt_courses_ItemDataBound through the "SomethingWitty"
 * relation, or as one consolidated grid with class statistics.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using PrireTia;
using BririVio;
using System.Data;
using AldaTor;
using Telerik.Web.UI;

public partial class grade_summary : System.Web.UI.Page
{
    // ==================================================================================
    #region Page_Load
    // ==================================================================================
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request. A postback such as the search button therefore
        // does not rebind lbox_courses, so the user's course selection is not reset before
        // btn_search_Click reads it.
        if (!IsPostBack) // Code that runs on initial page load only
        {
            // Test for substitute access
            if (Convert.ToInt32(Session["SubstituteNumber"]) > 0 &&
                !Convert.ToBoolean(Session["IsSubstituteGradebookAccess"])) { HttpContext.Current.Response.Redirect("~/NotAuth.aspx"); }

            // Load Courses
            LoadTeacherCourseSections();
            // An empty list means LoadTeacherCourseSections found no sections for the default term
            // after its filtering. In that case the page shows only the "not loaded" panel and
            // returns, skipping the rest of the setup.
            if (lbox_courses.Items.Count < 1) // User is not divided into courses/sections
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
                return;
            }
            pnl_courses_loaded_NOT.Visible = false;
            pnl_courses_loaded.Visible = true;

            // Display default grade term
            lbl_instructions.Text = "This report prints student grades as of the date entered.";
            // The label shows only the term description; the course list itself was filtered by
            // the numeric DefaultTermCode session value.
            string current_default_term = Gradebook.GetSessionObj("DefaultTermCodeDesc").ToString();
            lbl_default_term.Text = current_default_term;

            // Set date box to current day
            string date_str = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
            // The text has no zero padding: month 3 and day 7 give "3/7/" followed by the year.
            // btn_search_Click passes this text unchanged as date_work to CalculateToDate, so any
            // edit the user makes reaches the calculation as typed.
            txt_report_date.Text = date_str;

            // Attributes for checking/unchecking the listbox and select all checkbox
            string cb_SelectAllClientID = cb_select_all.ClientID.ToString();
            // The script calls receive the rendered client IDs rather than the server IDs, so the
            // browser-side functions can locate both the checkbox and the list box.
            string lbox_BeginningCoursesClientID = lbox_courses.ClientID.ToString();
            cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + cb_SelectAllClientID
                                            + "' , '" + lbox_BeginningCoursesClientID
                                            + "');");
            lbox_courses.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lbox_BeginningCoursesClientID
                                            + "' , '" + cb_SelectAllClientID
                                            + "');");

            // deselect all items
            cb_select_all.Checked = false;
            // An index of -1 clears every selection in the list box, matching the unchecked
            // select-all box.
            lbox_courses.SelectedIndex = -1;

            // Clear out main results controls
            btn_print.Enabled = false;
            // The print button and both result placeholders stay off until btn_search_Click has
            // produced results and enables them.
            ph_repeater.Visible = false;
            ph_gridview.Visible = false;
            // LoadSortOrder reads rbl_student.SelectedValue through Convert.ToInt32, so the radio
            // list must already have a numeric selection at this point.
            LoadSortOrder();
        }
    }
    #endregion
    // ==================================================================================
    #region Repopulate Sort Order Control
    // ==================================================================================
    protected void rbl_student_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The sort choices are rebuilt whenever the student display mode changes, so the first
        // option matches the identifier column that gv_main_OnRowDataBound shows.
        LoadSortOrder();
    }

    /// <summary>
    /// Fills ddl_sort with values that the switch in btn_search_Click understands. Mode 0 adds
    /// "Student Name" (value 1) and any other mode adds "Student Number" (value 2). Both percentage
    /// orders (3 and 4) are always added, so the list always has exactly three entries.
    /// </summary>
    protected void LoadSortOrder()
    {
        int selectStudent = Convert.ToInt32(rbl_student.SelectedValue);
        // The list is cleared first because this method runs on every radio change; without the
        // clear, options would pile up.
        ddl_sort.Items.Clear();

        if (selectStudent == 0)
            ddl_sort.Items.Add(new ListItem("Student Name", "1"));
        else
            ddl_sort.Items.Add(new ListItem("Student Number", "2"));

        // These two options are added in both modes, after the name or number option.
        ddl_sort.Items.Add(new ListItem("Percentage - Descending", "3"));
        ddl_sort.Items.Add(new ListItem("Percentage - Ascending", "4"));

        ddl_sort.DataBind();
    }
    #endregion
    // ==================================================================================
    #region Private Voids & Functions
    // ==================================================================================
    protected void LoadTeacherCourseSections()
    {
        // Collects the current teacher's sections, including secondary-teacher sections, for the
        // default term. Whether exams appear follows the IsIncludeExamsInCourseMenus session
        // value.
        int teacherNumber = Gradebook.GetCurrentTeacherNum();
        bool isIncludeExamsInCourseMenus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool isIncludeSecondaryTeacherSections = true;
        int defaultTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));

        DataTable td = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacherNumber, isIncludeSecondaryTeacherSections, defaultTermCode, isIncludeExamsInCourseMenus, 0);
        // After AcceptChanges every row is Unchanged, so Delete below only marks a row as Deleted
        // and leaves it in Rows. That keeps Rows.Count and the loop index stable. If the rows were
        // still in the Added state, Delete would remove them at once, shift the indices and skip
        // the row that follows.
        td.AcceptChanges();

        // Remove any secondary teacher row sections if teacher does not have receive by dist.
        for (int i = 0; i < td.Rows.Count; i++)
        {
            int currentTeacher = Convert.ToInt32(td.Rows[i]["TeacherNumber"]);
            int currentTeacher2GradebookAccess = Convert.ToInt32(td.Rows[i]["Teacher2GradebookAccess"]);
            // A row is dropped only when it belongs to another teacher and its
            // Teacher2GradebookAccess equals 1; the current teacher's own rows always stay. For
            // example, with teacherNumber 5, a row for teacher 8 with access 1 is deleted, while a
            // row for teacher 8 with access 2 is kept.
            if (teacherNumber != currentTeacher && currentTeacher2GradebookAccess == 1)
                td.Rows[i].Delete();
        }
        // This second AcceptChanges physically removes the rows marked Deleted, so the list box
        // binds only the rows that were kept.
        td.AcceptChanges();

        lbox_courses.DataSource = td;
        // The CourseNumberSection value is the text btn_search_Click later parses in the form
        // course, "X", section, "Y", term.
        lbox_courses.DataValueField = "CourseNumberSection";
        lbox_courses.DataTextField = "CourseSectionName";
        lbox_courses.DataBind();
    }
    #endregion
    // ==================================================================================
    #region Main Search Function
    // ==================================================================================
    protected void btn_search_Click(object sender, EventArgs e)
    {

        //  **********************************
        //  ********** START INTIAL **********
        //  **********************************
        #region Load all years and term dropdowns

        #region Dynamic table names

        string tableNameStudent = SqlTableDefinitions.GetAYearTablename("Students");
        // Most table names are resolved at run time through SqlTableDefinitions.GetAYearTablename
        // or GetYearAndBuildingNumTablename. Only the grade-term table uses a fixed name.
        string tableNameGradebookGrades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string tableNameCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tableNameCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tableNameGradeTerms = "static_gradebook_gradeterms";
        string tableNameCategories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string tableNameGradeCalculation = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        string tableNameSysInfoTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

        #endregion

        // Assign values from user interface controls to local variables
        string date_work = txt_report_date.Text;
        // The rounding flag and the date text are shared by every section's CalculateToDate call
        // below.
        bool IsRoundToDetermineGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        // The consolidate checkbox decides, after sorting, whether the report becomes one repeater
        // item per section or a single grid.
        bool isConsolidate = cb_consolidate.Checked;

        // The filter is built as one bracketed group per selected course, joined by OR, and is
        // reused in the WHERE clauses of both queries.
        string queryStringCourseSectionsCategories = "";
        if (lbox_courses.Items.Count > 0)
        {
            for (int i = 0; i < lbox_courses.Items.Count; i++)
            {
                if (lbox_courses.Items[i].Selected)
                {
                    string tempString = lbox_courses.Items[i].Value;
                    // Example: "120X3Y4" has X at index 3 and Y at index 5. That gives course
                    // Substring(0,3) = 120, section Substring(4,1) = 3 and term Substring(6,1) =
                    // 4. A value missing either letter makes IndexOf return -1, and the Substring
                    // or Convert call then throws.
                    int Xindex = tempString.IndexOf("X");
                    int Xindex1 = Xindex + 1;
                    int Yindex = tempString.IndexOf("Y");
                    int Yindex1 = Yindex + 1;
                    int lengthString = tempString.Length;

                    int tempCourseNumber = Convert.ToInt32(tempString.Substring(0, Xindex));
                    int tempCourseSectionNumber = Convert.ToInt32(tempString.Substring(Xindex1, Yindex - Xindex1));
                    int tempGradeTermCode = Convert.ToInt32(tempString.Substring(Yindex1, lengthString - Yindex1));
                    // The list value holds no teacher, so the section's teacher is looked up
                    // separately and added as the fourth condition of the group.
                    int tempTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(tempCourseNumber, tempCourseSectionNumber);

                    // With the example above and teacher T, this appends "(cat.CourseNumber = 120
                    // AND cat.SectionID = 3 AND cat.GradeTermCode = 4 AND cat.TeacherNumber = T)
                    // OR ".
                    queryStringCourseSectionsCategories = queryStringCourseSectionsCategories + "(cat.CourseNumber" + " = " + tempCourseNumber + " AND "
                        + "cat.SectionID" + " = " + tempCourseSectionNumber + " AND "
                        + "cat.GradeTermCode" + " = " + tempGradeTermCode + " AND "
                        + "cat.TeacherNumber" + " = " + tempTeacherNumber
                        + ") OR ";
                }
            }
            // This removes the final "OR " and leaves a trailing space. At least one course must
            // be selected: with none, the string is empty, Remove gets a negative start index and
            // throws.
            queryStringCourseSectionsCategories = queryStringCourseSectionsCategories.Remove(queryStringCourseSectionsCategories.Length - 3, 3);
        }

        // Produces one row per section and term, holding the course name, term description,
        // period, calculation settings and teacher name. The inner joins through students and
        // grades limit it to sections with at least one row where IsStudentStillInClass is 1. Rows
        // are ordered by term and then period; they drive the calculation loop and become the
        // repeater items.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CourseNumber, cat.SectionID, cat.GradeTermCode, c.CourseName, x.GradeTermCodeDescription, cs.Period, gc.GradeCalculationType, gc.IsGradeScaleBased, gc.GradeScaleMax, cat.TeacherNumber, t.Teacher AS TeacherName " +
                                                           "FROM " + tableNameStudent + " st " +
                                                           "JOIN " + tableNameGradebookGrades + " g " +
                                                           "ON st.StuRefNum = g.StuRefNum " +
                                                           "JOIN " + tableNameCategories + " cat " +
                                                           "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                                           "JOIN " + tableNameGradeCalculation + " gc " +
                                                           "ON gc.CourseNumber = cat.CourseNumber AND gc.SectionID = cat.SectionID AND gc.GradeTermCode = cat.GradeTermCode AND gc.TeacherNumber = cat.TeacherNumber " +
                                                           "JOIN " + tableNameCourseSections + " cs " +
                                                           "ON cs.CourseNum = g.CourseNumber AND cs.SectionID = g.SectionID " +
                                                           "JOIN " + tableNameCourses + " c " +
                                                           "ON c.CourseNum = cs.CourseNum " +
                                                           "JOIN " + tableNameGradeTerms + " x " +
                                                           "ON x.GradeTermCode = cat.GradeTermCode " +
                                                           "JOIN " + tableNameSysInfoTeachers + " t " +
                                                           "ON t.TeacherNumber = cs.Teacher " +
                                                           "WHERE (" + queryStringCourseSectionsCategories + ") AND g.IsStudentStillInClass = 1 " +
                                                           "ORDER BY cat.GradeTermCode, cs.Period;");

        // Produces one row per student per selected section and term, with every stored term grade
        // and lock flag. The literal columns (GradeLetter, GradeNumber, IsLocked,
        // PercentageDisplay, Percentage, PointsDisplay) only create writable columns whose types
        // come from the literals. The loops below overwrite them for each row.
        DataTable dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                                           "SELECT DISTINCT cat.CourseNumber, cat.SectionID, cat.GradeTermCode, st.StuRefNum, st.StudentID, CONCAT(st.LastName, ', ', st.FirstName) AS StudentName, g.GradesID, g.ExamGradeCurrent, g.YearGradeCurrent, g.Qtr1GradeCurrent, g.Qtr2GradeCurrent, g.Qtr3GradeCurrent, g.Qtr4GradeCurrent, g.Sem1GradeCurrent, g.Sem2GradeCurrent, g.Tri1GradeCurrent,  g.Tri2GradeCurrent, g.Tri3GradeCurrent, g.Hex1GradeCurrent, g.Hex2GradeCurrent, g.Hex3GradeCurrent, g.Hex4GradeCurrent, g.Hex5GradeCurrent, g.Hex6GradeCurrent, g.IsLockedExamGradeFinal, g.IsLockedYearGradeFinal, g.IsLockedQtr1GradeFinal, g.IsLockedQtr2GradeFinal, g.IsLockedQtr3GradeFinal, g.IsLockedQtr4GradeFinal, g.IsLockedSem1GradeFinal, g.IsLockedSem2GradeFinal, g.IsLockedTri1GradeFinal, g.IsLockedTri2GradeFinal, g.IsLockedTri3GradeFinal, g.IsLockedHex1GradeFinal, g.IsLockedHex2GradeFinal, g.IsLockedHex3GradeFinal, g.IsLockedHex4GradeFinal, g.IsLockedHex5GradeFinal, g.IsLockedHex6GradeFinal, 'XX' AS GradeLetter, 99 AS GradeNumber, 'False' AS IsLocked, '000.000%' AS PercentageDisplay, 000.000 AS Percentage , '0000/0000' AS PointsDisplay, gc.GradeCalculationType, gc.IsGradeScaleBased, gc.GradeScaleMax " +
                                                           "FROM " + tableNameStudent + " st " +
                                                           "JOIN " + tableNameGradebookGrades + " g " +
                                                           "ON st.StuRefNum = g.StuRefNum " +
                                                           "JOIN " + tableNameCategories + " cat " +
                                                           "ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                                           "JOIN " + tableNameGradeCalculation + " gc " +
                                                           "ON gc.CourseNumber = cat.CourseNumber AND gc.SectionID = cat.SectionID AND gc.GradeTermCode = cat.GradeTermCode AND gc.TeacherNumber = cat.TeacherNumber " +
                                                           "WHERE (" + queryStringCourseSectionsCategories + ") AND g.IsStudentStillInClass = 1;"
                                                           );

        
        for (int i = 0; i < dt2.Rows.Count; i++)
        {
            int tempGradeTermCode = Convert.ToInt32(dt2.Rows[i]["GradeTermCode"]);
            int tempGrade = 0;
            bool isLocked = false;
            // Selects the stored grade by term code: 1 and 17 read the year grade, 2 to 3 the
            // semesters, 4 to 7 the quarters, 8 to 10 the trimesters and 11 to 16 the Hex columns.
            // Any other code reads the exam columns. For example, code 5 reads Qtr2GradeCurrent
            // and IsLockedQtr2GradeFinal.
            switch (tempGradeTermCode)
            {
                case 1:
                case 17:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["YearGradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedYearGradeFinal"]);
                    break;
                case 2:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Sem1GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedSem1GradeFinal"]);
                    break;
                case 3:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Sem2GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedSem2GradeFinal"]);
                    break;
                case 4:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Qtr1GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedQtr1GradeFinal"]);
                    break;
                case 5:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Qtr2GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedQtr2GradeFinal"]);
                    break;
                case 6:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Qtr3GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedQtr3GradeFinal"]);
                    break;
                case 7:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Qtr4GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedQtr4GradeFinal"]);
                    break;
                case 8:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Tri1GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedTri1GradeFinal"]);
                    break;
                case 9:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Tri2GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedTri2GradeFinal"]);
                    break;
                case 10:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Tri3GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedTri3GradeFinal"]);
                    break;
                case 11:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Hex1GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedHex1GradeFinal"]);
                    break;
                case 12:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Hex2GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedHex2GradeFinal"]);
                    break;
                case 13:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Hex3GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedHex3GradeFinal"]);
                    break;
                case 14:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Hex4GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedHex4GradeFinal"]);
                    break;
                case 15:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Hex5GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedHex5GradeFinal"]);
                    break;
                case 16:
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["Hex6GradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedHex6GradeFinal"]);
                    break;
                default: // exam
                    tempGrade = Convert.ToInt32(dt2.Rows[i]["ExamGradeCurrent"]);
                    isLocked = Convert.ToBoolean(dt2.Rows[i]["IsLockedExamGradeFinal"]);
                    break;
            }

            // GradeNumber is replaced later by the calculated grade, but IsLocked keeps this
            // stored lock flag. IsLocked was created from a text literal, so the bool is stored as
            // its text form.
            dt2.Rows[i]["GradeNumber"] = tempGrade;
            dt2.Rows[i]["IsLocked"] = isLocked;

        }
        //  ******************************************
        //  ********** END INITIAL CALCULATE *********
        //  ******************************************
        #endregion

        //  ************************************************
        //  ********** START MAIN ROUTINE ******************
        //  ************************************************
        #region calculate percentages and grade letters
        //needs dt, dt2, tableNameGradebookGrades, tableNameCategories, tableNameGradeCalculation, date_work, IsRoundToDetermineGrades
        DataTable dtResults = Gradebook.CreateMainDataTable();
        // These tables are reassigned for each section. dtTemp only receives CalculateToDate's out
        // table and is not read again in this method.
        DataTable dtCourseSectionScoreInfo = new DataTable();
        DataTable dtCourseSectionGradeCutoffs = new DataTable();
        DataTable dtTemp = new DataTable();

        //******************* LOOP THRU COURSE SECTIONS ***************
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            int tempCourseNumber = Convert.ToInt32(dt.Rows[i]["CourseNumber"]);
            int tempCourseSectionNumber = Convert.ToInt32(dt.Rows[i]["SectionID"]);
            int tempGradeTermCode = Convert.ToInt32(dt.Rows[i]["GradeTermCode"]);
            int tempTeacherNumber = Convert.ToInt32(dt.Rows[i]["TeacherNumber"]);
            int tempGradeCalculationType = Convert.ToInt32(dt.Rows[i]["GradeCalculationType"]);
            bool tempIsGradeScaleBased = Convert.ToBoolean(dt.Rows[i]["IsGradeScaleBased"]);
            double tempGradeScaleMax = Convert.ToDouble(dt.Rows[i]["GradeScaleMax"]);

            // A fresh table per section means CalculateToDate sees only that section's students.
            DataTable dtStudentList = Gradebook.CreateMainDataTable();
            // Students are matched on course, section and term only. The section's calculation
            // settings and teacher therefore come from the dt row, not from dt2.
            DataRow[] drStudents = dt2.Select("CourseNumber = " + tempCourseNumber + " AND SectionID = " + tempCourseSectionNumber + " AND GradeTermCode = " + tempGradeTermCode);

            foreach (DataRow dr in drStudents)
            {
                int tempGradesID = Convert.ToInt32(dr["GradesID"]);
                long tempStuRefNum = Convert.ToInt64(dr["StuRefNum"]);
                string tempStudent = dr["StudentName"].ToString();
                int tempGrade = Convert.ToInt32(dr["GradeNumber"]);
                bool tempIsLocked = Convert.ToBoolean(dr["IsLocked"]);

                DataRow drStudent = dtStudentList.NewRow();
                drStudent["GradesID"] = tempGradesID;
                drStudent["StuRefNum"] = tempStuRefNum;
                drStudent["Student"] = tempStudent;
                drStudent["CourseNumber"] = tempCourseNumber;
                drStudent["SectionID"] = tempCourseSectionNumber;
                drStudent["Grade"] = tempGrade;
                drStudent["Locked"] = tempIsLocked;
                // Points and both percentage fields start at zero; the values read back later come
                // from the table CalculateToDate returns.
                drStudent["Points"] = 0;
                drStudent["PercentageDisplay"] = 0;
                drStudent["Percentage"] = 0;

                dtStudentList.Rows.Add(drStudent);
            }

            // The grade cutoffs and assignment scores are loaded for this exact teacher, course,
            // section and term before calculating.
            dtCourseSectionGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(tempTeacherNumber, tempCourseNumber, tempCourseSectionNumber, tempGradeTermCode);
            dtCourseSectionScoreInfo = new DataTable();
            //hopefully grabbing all scores for a gradeterm code
            dtCourseSectionScoreInfo = Gradebook.GetAssignmentScoreInfo(tempTeacherNumber, tempCourseNumber, tempCourseSectionNumber, tempGradeTermCode);

            DataTable dtCalculateToDate = Gradebook.CalculateToDate(dtStudentList,
                                                                tempCourseNumber,
                                                                dtCourseSectionScoreInfo,
                                                                dtCourseSectionGradeCutoffs,
                                                                tempGradeCalculationType,
                                                                tempIsGradeScaleBased,
                                                                tempGradeScaleMax,
                                                                date_work,
                                                                IsRoundToDetermineGrades,
                                                                out dtTemp);
            // Merge gathers every section's calculated rows into the single dtResults table that
            // the next loop searches.
            dtResults.Merge(dtCalculateToDate);
        }

        //bring calculated grade and percentages into dt2 main results table
        for (int j = 0; j < dt2.Rows.Count; j++)
        {
            int tempGradesID = Convert.ToInt32(dt2.Rows[j]["GradesID"]);
            long tempStuRefNum = Convert.ToInt64(dt2.Rows[j]["StuRefNum"]);
            int tempCourseNumber = Convert.ToInt32(dt2.Rows[j]["CourseNumber"]);
            int tempCourseSectionNumber = Convert.ToInt32(dt2.Rows[j]["SectionID"]);
            bool tempIsGradeScaleBased = Convert.ToBoolean(dt2.Rows[j]["IsGradeScaleBased"]);
            // Each student row is matched on GradesID, StuRefNum, course and section, and only the
            // first match is used. At least one match must exist, or indexing drResults[0] throws.
            DataRow[] drResults = dtResults.Select("GradesID = " + tempGradesID + " AND StuRefNum = " + tempStuRefNum + " AND CourseNumber = " + tempCourseNumber + " AND SectionID = " + tempCourseSectionNumber);
            int tempGrade = Convert.ToInt32(drResults[0]["Grade"]);
            // The letter is derived from the recalculated numeric grade, not from the stored grade
            // chosen in the first loop.
            string tempGradeLetter = Gradebook.GetGradeLetter(tempGrade);
            string tempPercent = drResults[0]["PercentageDisplay"].ToString();
            string tempPoints = drResults[0]["Points"].ToString();

            dt2.Rows[j]["GradeNumber"] = tempGrade;
            dt2.Rows[j]["GradeLetter"] = tempGradeLetter;
            dt2.Rows[j]["Percentage"] = Convert.ToDouble(drResults[0]["Percentage"]);
            // For scale-based sections, the display value is parsed as a double and given two
            // decimals, so 3.456 becomes "3.46". For other sections, CalculateToDate's text is
            // copied as it is.
            if (tempIsGradeScaleBased) //if is grade scale based
                dt2.Rows[j]["PercentageDisplay"] = Convert.ToDouble(drResults[0]["PercentageDisplay"]).ToString("N2");
            else
                dt2.Rows[j]["PercentageDisplay"] = drResults[0]["PercentageDisplay"].ToString();

            // Points text P becomes "P = " only when it is not "0" and the section is not
            // scale-based. In every other case the points display is empty.
            if (drResults[0]["Points"].ToString() != "0" && !tempIsGradeScaleBased) //if is grade scale based
                dt2.Rows[j]["PointsDisplay"] = drResults[0]["Points"].ToString() + " = ";
            else
                dt2.Rows[j]["PointsDisplay"] = "";
        }

        //  **********************************************
        //  ********** START DISPLAY RESULTS *************
        //  **********************************************

        #region Sort the view according to sort parameter
        //Sortable by CourseNumber, SectionID and GradeTermCode
        //Sort: 1 - Student Name, 2 - Student Number, 3 - Percentage Grade DESC, 4 - Percentage Grade ASC
        int view1Sort = Convert.ToInt32(ddl_sort.SelectedValue);

        // Sort value 1 orders by StudentName, 2 by StudentID, 3 by Percentage descending and 4 by
        // Percentage ascending. Any other value leaves Sort empty, which keeps the query's row
        // order.
        DataView dv1 = new DataView(dt2);
        switch (view1Sort)
        {
            case 1:
                {
                    dv1.Sort = "StudentName";
                    break;
                }
            case 2:
                {
                    dv1.Sort = "StudentID";
                    break;
                }
            case 3:
                {
                    dv1.Sort = "Percentage DESC";
                    break;
                }
            case 4:
                {
                    dv1.Sort = "Percentage ASC";
                    break;
                }
        }
        // ToTable copies the sorted rows into a new table, and both display branches bind this
        // copy, so rows appear in the chosen order.
        dt2 = dv1.ToTable();
        #endregion

        if (!isConsolidate)
        {
            //split up all tables by course-section to then put on one page per course section
            DataSet dsView = new DataSet();
            // The section table becomes the parent and the sorted student table the child, so each
            // repeater item can fetch its own students.
            dsView.Tables.Add(dt);
            dsView.Tables.Add(dt2);

            //Set a composite key relationship
            DataColumn[] pkdc1 = new DataColumn[3];
            // Course, section and term form the three-column key on both sides of the relation.
            pkdc1[0] = dsView.Tables[0].Columns["CourseNumber"];
            pkdc1[1] = dsView.Tables[0].Columns["SectionID"];
            pkdc1[2] = dsView.Tables[0].Columns["GradeTermCode"];

            DataColumn[] pkdc2 = new DataColumn[3];
            pkdc2[0] = dsView.Tables[1].Columns["CourseNumber"];
            pkdc2[1] = dsView.Tables[1].Columns["SectionID"];
            pkdc2[2] = dsView.Tables[1].Columns["GradeTermCode"];

            // By default, adding this relation puts a unique constraint on the parent key columns.
            // dt must therefore hold at most one row per course, section and term, or
            // Relations.Add throws. The relation name must match the CreateChildView calls in
            // rpt_courses_ItemDataBound.
            DataRelation dr = new DataRelation("SomethingWitty", pkdc1, pkdc2);

            dsView.Relations.Add(dr);

            // The repeater binds dt's default view, so items follow the query's order of term and
            // then period.
            rpt_courses.DataSource = dsView.Tables[0].DefaultView;
            rpt_courses.DataBind();

            ph_repeater.Visible = true;
            ph_gridview.Visible = false;
        }
        else
        {
            lbl_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            // Distinct teacher rows decide the header: more than one teacher shows "(Multiple)",
            // and exactly one shows that teacher's name.
            DataTable dtTeacher = GalmeNia.Common_thread_safe.SelectDistinct(dt, new string[] { "TeacherNumber", "TeacherName" });
            if (dtTeacher.Rows.Count > 1)
                lbl_teacher_name_data.Text = "(Multiple)";
            else
                lbl_teacher_name_data.Text = dtTeacher.Rows[0]["TeacherName"].ToString();
            lbl_sort_order_data.Text = ddl_sort.SelectedItem.Text;
            lbl_report_date_data.Text = txt_report_date.Text;

            gv_main_consolidated.DataSource = dt2;
            gv_main_consolidated.DataBind();

            bool isAnyGradeScaleBased = false;
            // A single scale-based row is enough to replace the statistics for the whole mixed
            // table with dashes.
            if (dt2.Select("IsGradeScaleBased = 1").Length > 0)
                isAnyGradeScaleBased = true;

            if (dt2.Rows.Count > 0 && !isAnyGradeScaleBased)
            {
                double dMax = 0.0;
                double dMin = 0.0;
                double dAvg = 0.0;
                double dMedian = 0.0;
                // These aggregates cover every row of the consolidated table, across all selected
                // sections.
                dMax = Convert.ToDouble(dt2.Compute("MAX(Percentage)", ""));
                dMin = Convert.ToDouble(dt2.Compute("MIN(Percentage)", ""));
                dAvg = Convert.ToDouble(dt2.Compute("AVG(Percentage)", ""));
                DataView dvMedian = new DataView(dt2);
                dvMedian.Sort = "Percentage";
                DataTable dtMedian = dvMedian.ToTable();
                // Median: 4 sorted rows average indices 1 and 2, and 5 rows take index 2.
                if ((dtMedian.Rows.Count % 2) == 0) // even
                {
                    int ind1 = (dtMedian.Rows.Count / 2) - 1;
                    int ind2 = dtMedian.Rows.Count / 2;
                    dMedian = (Convert.ToDouble(dtMedian.Rows[ind1]["Percentage"]) + Convert.ToDouble(dtMedian.Rows[ind2]["Percentage"])) / 2;
                }
                else
                {
                    int ind2 = dtMedian.Rows.Count / 2;
                    dMedian = Convert.ToDouble(dtMedian.Rows[ind2]["Percentage"]);
                }
                // The percentages are scaled by 100 for display, so 0.8734 is shown as "87.34%".
                dAvg = dAvg * 100;
                dMedian = dMedian * 100;
                dMax = dMax * 100;
                dMin = dMin * 100;
                lbl_class_mean_data.Text = dAvg.ToString("N2") + "%";
                lbl_class_median_data.Text = dMedian.ToString("N2") + "%";
                lbl_class_maximum_data.Text = dMax.ToString("N2") + "%";
                lbl_class_minimum_data.Text = dMin.ToString("N2") + "%";
            }
            else
            {
                // Dashes appear when the table is empty or when any row is scale-based.
                lbl_class_mean_data.Text = "-";
                lbl_class_median_data.Text = "-";
                lbl_class_maximum_data.Text = "-";
                lbl_class_minimum_data.Text = "-";
            }

            ph_repeater.Visible = false;
            ph_gridview.Visible = true;
        }

        //  **********************************************
        //  ********** END DISPLAY RESULTS ***************
        //  **********************************************
        btn_print.Enabled = true;

        // These explicit Update calls make both update panels re-render in the response, carrying
        // the enabled print button and the newly visible results.
        update_panel_search.Update();
        update_panel_main.Update();


        #endregion
    }

    /// <summary>
    /// Runs for each repeater item; header and footer items are skipped by the item-type check.
    /// Each data item is a section row from dt. The handler fills that item's header labels, binds
    /// its gv_main grid to the section's students through the "SomethingWitty" relation, and
    /// computes the section's mean, median, maximum and minimum.
    /// </summary>
    protected void rpt_courses_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) ||
            (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            // Every repeater item has its own copies of these labels, so they must be found inside
            // the item rather than used as page fields.
            Label lbl_school = (Label)e.Item.FindControl("lbl_school");
            Label lbl_teacher_name_data = (Label)e.Item.FindControl("lbl_teacher_name_data");
            Label lbl_sort_order_data = (Label)e.Item.FindControl("lbl_sort_order_data");
            Label lbl_report_date_data = (Label)e.Item.FindControl("lbl_report_date_data");
            lbl_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
            lbl_sort_order_data.Text = ddl_sort.SelectedItem.Text;
            lbl_report_date_data.Text = txt_report_date.Text;

            GridView gridView1 = (GridView)e.Item.FindControl("gv_main");
            // The child view holds only the dt2 rows whose course, section and term equal this
            // item's row.
            gridView1.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("SomethingWitty");
            gridView1.DataBind();

            // A second child view is copied into a table so that Compute and the median sort can
            // run over this section alone.
            DataTable dt = ((DataRowView)e.Item.DataItem).CreateChildView("SomethingWitty").ToTable();
            Label lbl_class_mean_data = (Label)e.Item.FindControl("lbl_class_mean_data");
            Label lbl_class_median_data = (Label)e.Item.FindControl("lbl_class_median_data");
            Label lbl_class_maximum_data = (Label)e.Item.FindControl("lbl_class_maximum_data");
            Label lbl_class_minimum_data = (Label)e.Item.FindControl("lbl_class_minimum_data");

            double dMax = 0.0;
            double dMin = 0.0;
            double dAvg = 0.0;
            double dMedian = 0.0;
            dMax = Convert.ToDouble(dt.Compute("MAX(Percentage)", ""));
            dMin = Convert.ToDouble(dt.Compute("MIN(Percentage)", ""));
            dAvg = Convert.ToDouble(dt.Compute("AVG(Percentage)", ""));
            DataView dv = new DataView(dt);
            dv.Sort = "Percentage";
            DataTable dtMedian = dv.ToTable();
            // The median uses the same rule as the consolidated branch: the two middle rows are
            // averaged for an even count, and the middle row is taken for an odd count.
            if ((dtMedian.Rows.Count % 2) == 0) // even
            {
                int ind1 = (dtMedian.Rows.Count / 2) - 1;
                int ind2 = dtMedian.Rows.Count / 2;
                dMedian = (Convert.ToDouble(dtMedian.Rows[ind1]["Percentage"]) + Convert.ToDouble(dtMedian.Rows[ind2]["Percentage"])) / 2;
            }
            else
            {
                int ind2 = dtMedian.Rows.Count / 2;
                dMedian = Convert.ToDouble(dtMedian.Rows[ind2]["Percentage"]);
            }
            // The flag is read from the item's lbl_is_grade_scale_based text. The text must be an
            // integer string: "0" gives false, any other integer gives true, and "True" would
            // throw.
            bool bIsGradeScaleBased = Convert.ToBoolean(Convert.ToInt32(((Label)e.Item.FindControl("lbl_is_grade_scale_based")).Text));
            if (bIsGradeScaleBased)
            {
                // Scale-based sections show the raw values with two decimals and no percent sign.
                lbl_class_mean_data.Text = dAvg.ToString("N2");
                lbl_class_median_data.Text = dMedian.ToString("N2");
                lbl_class_maximum_data.Text = dMax.ToString("N2");
                lbl_class_minimum_data.Text = dMin.ToString("N2");
            }
            else
            {
                // Percentage sections show each value times 100 with a "%" suffix.
                dAvg = dAvg * 100;
                dMedian = dMedian * 100;
                dMax = dMax * 100;
                dMin = dMin * 100;
                lbl_class_mean_data.Text = dAvg.ToString("N2") + "%";
                lbl_class_median_data.Text = dMedian.ToString("N2") + "%";
                lbl_class_maximum_data.Text = dMax.ToString("N2") + "%";
                lbl_class_minimum_data.Text = dMin.ToString("N2") + "%";
            }
        }
    }

    /// <summary>
    /// Shows one of the first two grid columns according to the student display mode: 0 shows
    /// column 0 and hides column 1, and any other mode does the reverse. This matches the name or
    /// number sort option that LoadSortOrder offers. The visibility is set on each data row, with
    /// the same outcome every time.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The grid comes from sender, so the handler acts on whichever grid raised the event,
        // including the separate gv_main inside each repeater item.
        GridView gridView = (GridView)sender;
        int selectStudent = Convert.ToInt32(rbl_student.SelectedValue);

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            if (selectStudent == 0)
            {
                gridView.Columns[0].Visible = true;
                gridView.Columns[1].Visible = false;
            }
            else
            {
                gridView.Columns[0].Visible = false;
                gridView.Columns[1].Visible = true;
            }
        }

    }

    #endregion
}
