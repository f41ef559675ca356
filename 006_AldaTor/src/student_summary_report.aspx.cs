/*
 * Builds a printable grade summary for selected students in one course section and grading term
 * chosen from the signed-in teacher's course menu. On the first request it fills the course menu,
 * restores the course last picked in this session and lists that section's enrolled students;
 * choosing another course reloads the list. The search button gathers the checked students,
 * queries their term grade, lock flag, categories and assignments, runs the shared gradebook
 * calculation, and turns raw score codes into display text and percentages. The three result
 * tables are tied together by student and by student-plus-category relations, which nested
 * repeaters follow to render each student's categories and then each category's assignments.
 * Values the binding handlers need later (calculation type, scale flag, course name, period and
 * term description) are carried in hidden fields and view state.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using Google.Apis.Classroom.v1;
using MySql.Data.MySqlClient; // included in MySql.Data.dll
using AldaTor;
using TelmeLio;
using Google.Apis.Util;
using AjaxControlToolkit;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class student_summary_report : System.Web.UI.Page
{
    #region Properties

    /// <summary>
    /// Term description printed on every student's report, held in ViewState so it survives
    /// postbacks. It returns "" until btn_search_Click sets it from the first student row, and
    /// rpt_students_ItemDataBound reads it while that same search binds the repeater.
    /// </summary>
    public string grade_term
    {
        get
        {
            if (ViewState["grade_term"] == null)
            {
                return "";
            }
            else
            {
                return (string)ViewState["grade_term"];
            }
        }
        set
        {
            ViewState["grade_term"] = value;
        }
    }

    #endregion

    #region Events

    /// <summary>
    /// All setup runs only on the first request; on postbacks the course menu, student list and
    /// hidden fields keep their contents through view state, so event handlers can read them
    /// without reloading.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // if the logged in user is a
            // teacher sub, then make sure they are authorized.
            if ((Convert.ToInt32(Session["SubstituteNumber"]) > 0) && (Convert.ToBoolean(Session["IsSubstituteGradebookAccess"]) == false))
            {
                // Redirect ends the response here, so a substitute without gradebook access never
                // reaches the course and student loading below.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Must run before the item count check, which decides which of the two panels is
            // shown.
            LoadTeacherCourseSections(); //load list of the teacher's courses
           
            if (ddl_courses.Items.Count < 1) //show if no courses scheduled
            {
                // With no courses, LoadStudents is skipped entirely, because it reads
                // ddl_courses.SelectedItem and there would be no item to read.
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {                
                //get the last course the user selected from this session and reload that course list view
                string course_number_section = Session["CourseNumberSection"].ToString();

                // An empty stored value keeps the menu's default selection, the first bound
                // course. A non-empty value is expected to match one of the course keys just
                // bound.
                if (course_number_section != "")
                {
                    ddl_courses.SelectedValue = course_number_section;
                }

                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;

                //additonal html actions
                string cb_select_all_s = cb_select_all.ClientID.ToString();
                string lbox_students_s = lbox_students.ClientID.ToString();

                // Rendered client ids are passed instead of server ids because controls inside
                // naming containers render with prefixed ids, and the client script has to find
                // both the checkbox and the list box by those ids.
                cb_select_all.Attributes.Add("onclick", "SelectAllListBox('" + cb_select_all_s + "' , '" + lbox_students_s + "');");
                lbox_students.Attributes.Add("onchange", "return DeselectCheckBoxListBoxChange('" + lbox_students_s + "' , '" + cb_select_all_s + "');");

                // Each first load starts with no students selected and select-all cleared, so the
                // teacher picks students before running a search.
                cb_select_all.Checked = false;
                lbox_students.SelectedIndex = -1;

                // Printing stays off until btn_search_Click has filled the report repeater and
                // switched it back on.
                btn_print.Enabled = false;

                // Placed after the menu restore because LoadStudents parses whichever course is
                // selected at the moment it runs.
                LoadStudents();
            }
        }
    }

    /// <summary>
    /// Fills the course menu with the current teacher's sections for the session's default term,
    /// including secondary sections, and honours the session flag for exam entries. Sections that
    /// belong to another teacher and are marked with gradebook-access value 1 are then removed
    /// before binding.
    /// </summary>
    protected void LoadTeacherCourseSections()
    {
        int TeacherNumber = Gradebook.GetCurrentTeacherNum();
        bool IncludeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool IncludeSecondarySections = true; //show all courses which the user is assigned to teach
        int TermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        DataTable dt = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(TeacherNumber, IncludeSecondarySections, TermCode, IncludeExams, 0);
        // After this call every row is Unchanged, so Delete in the loop only marks a row as
        // deleted and leaves it in the collection. Row indexes therefore stay stable while the
        // loop walks them.
        dt.AcceptChanges();
        
        //remove any GA sub courses
        for (int r = 0; r < dt.Rows.Count; r++)
        {
            int TMScheduleTeacherNumber = Convert.ToInt32(dt.Rows[r]["TeacherNumber"]);
            int Teacher2GradebookAccess = Convert.ToInt32(dt.Rows[r]["Teacher2GradebookAccess"]);

            // A row is removed only if both conditions hold: its TeacherNumber differs from the
            // signed-in teacher and Teacher2GradebookAccess is exactly 1. Rows for the signed-in
            // teacher are always kept, and so are another teacher's rows with any other access
            // value.
            if ((TeacherNumber != TMScheduleTeacherNumber) && (Teacher2GradebookAccess == 1))
            {
                dt.Rows[r].Delete(); //remove GA sub courses                
            }

        }
        // Commits the marked deletions so those rows actually leave the table before it becomes
        // the menu's data source.
        dt.AcceptChanges();

        ddl_courses.DataSource = dt;
        // Each item value is the packed key "<course>X<section>Y<term>" that
        // ParseSelectedCourseSection and LoadStudents later split apart.
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Records the chosen course so the next first load of the page restores it, clears select-all
    /// and reloads the student list for the new section. The report area is not rebound here, so it
    /// keeps whatever the last search produced.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        string course_number_section = ddl_courses.SelectedValue;

        //store the last course the menu was made after in this session
        Session["CourseNumberSection"] = course_number_section;

        cb_select_all.Checked = false;

        LoadStudents();
    }

    /// <summary>
    /// Produces the report in a fixed order: collect selected student ids, load names and the term
    /// grade, read the section's grade calculation settings, run the shared calculation, add letter
    /// grades and missing-score notes, load and format category and assignment rows, link the three
    /// tables, and bind the outer repeater.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string sysinfo_teachers_tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string assignment_category_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string assignments_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string grades_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

        // Unlike the tables above, this table name is fixed and not resolved per year or building.
        string gradeterms_tablename = "static_gradebook_gradeterms";

        int course_number;
        int section_id;
        int grade_term_code;
        ParseSelectedCourseSection(out course_number, out section_id, out grade_term_code);
        // Every query below filters on the section's own teacher number, not on the signed-in
        // user, so the same report can be built for a section the user reaches as a secondary
        // teacher.
        int teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, section_id);

        short building_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        // Session setting passed unchanged into Gradebook.CalculateToDate.
        bool RoundToDetermineGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

        //get studs
        string student = "";
        string StuRefNumString = "";

        int client_num = Lic_Specs.GetClientNumAsLong();
        short school_specs_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (lbox_students.Items.Count > 0)
        {
            // Builds a comma-separated StuRefNum list from the selected list items for the SQL IN
            // clauses. For example, with 101 and 205 selected the loop builds "101,205," and the
            // Remove at the end drops the trailing comma, giving "101,205".
            for (int i = 0; i < lbox_students.Items.Count; i++)
            {
                if (lbox_students.Items[i].Selected == true)
                {
                    StuRefNumString = lbox_students.Items[i].Value;
                    student = student + StuRefNumString + ",";
                }

            }
            student = student.Remove(student.Length - 1, 1);
        }

        #region GET BASIC STUDENT INFORMATION

        //create datatable to hold student name and StuRefNum
        DataTable dt_students = new DataTable();
        // One row per student. This method fills GradesID, StuRefNum, Student, Advisor, Grade and
        // Locked; the remaining columns are left empty and the table is then handed to
        // Gradebook.CalculateToDate.
        DataColumn workCol = new DataColumn();

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.Int32");
        workCol.ColumnName = "GradesID";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.Int64");
        workCol.ColumnName = "StuRefNum";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.String");
        workCol.ColumnName = "Student";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.String");
        workCol.ColumnName = "Advisor";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.String");
        workCol.ColumnName = "PercentageDisplay";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.Double");
        workCol.ColumnName = "Percentage";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.Int32");
        workCol.ColumnName = "Grade";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.String");
        workCol.ColumnName = "GradeLetter";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.Boolean");
        workCol.ColumnName = "Locked";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.String");
        workCol.ColumnName = "Points";
        dt_students.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = Type.GetType("System.String");
        workCol.ColumnName = "MissingScoresDisplay";
        dt_students.Columns.Add(workCol);

        //query to get name from StuRefNum
        string query = "SELECT DISTINCT "
                        + "    g.GradesID , "
                        + "    st.StuRefNum , "
                        + "    x.GradeTermCodeDescription , "
                        + "    t.Teacher AS AdvisorName ,  "
                        + "    CONCAT(st.LastName, ', ', st.FirstName) AS StudentName , "
                        + "    IsLockedExamGradeFinal,  "
                        + "    IsLockedYearGradeFinal , "
                        + "    IsLockedQtr1GradeFinal,  "
                        + "    IsLockedQtr2GradeFinal,  "
                        + "    IsLockedQtr3GradeFinal,  "
                        + "    IsLockedQtr4GradeFinal , "
                        + "    IsLockedSem1GradeFinal,  "
                        + "    IsLockedSem2GradeFinal , "
                        + "    IsLockedTri1GradeFinal,  "
                        + "    IsLockedTri2GradeFinal,  "
                        + "    IsLockedTri3GradeFinal , "
                        + "    IsLockedHex1GradeFinal,  "
                        + "    IsLockedHex2GradeFinal,  "
                        + "    IsLockedHex3GradeFinal,  "
                        + "    IsLockedHex4GradeFinal,  "
                        + "    IsLockedHex5GradeFinal,  "
                        + "    IsLockedHex6GradeFinal , "
                        + "    ExamGradeCurrent,  "
                        + "    YearGradeCurrent , "
                        + "    Qtr1GradeCurrent,  "
                        + "    Qtr2GradeCurrent,  "
                        + "    Qtr3GradeCurrent,  "
                        + "    Qtr4GradeCurrent , "
                        + "    Sem1GradeCurrent,  "
                        + "    Sem2GradeCurrent , "
                        + "    Tri1GradeCurrent,  "
                        + "    Tri2GradeCurrent,  "
                        + "    Tri3GradeCurrent , "
                        + "    Hex1GradeCurrent,  "
                        + "    Hex2GradeCurrent,  "
                        + "    Hex3GradeCurrent,  "
                        + "    Hex4GradeCurrent,  "
                        + "    Hex5GradeCurrent,  "
                        + "    Hex6GradeCurrent  "
                        + "FROM "
                        + students_tablename + " st "
                        + "JOIN " + grades_tablename + " g ON st.StuRefNum = g.StuRefNum "
                        + "JOIN " + assignment_category_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID "
                        + "LEFT JOIN " + sysinfo_teachers_tablename + " t ON st.HomeRoom = t.TeacherNumber "
                        + "JOIN " + gradeterms_tablename + " x ON x.GradeTermCode = cat.GradeTermCode "
                        + "WHERE g.CourseNumber = " + course_number.ToString() + " AND g.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString()
                        + "      AND cat.TeacherNumber = " + teacher_number.ToString() + " AND st.StuRefNum IN (" + student + ") AND g.IsStudentStillInClass = 1 "
                        + "ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";

        // The category join repeats each grades row once per category in the term, and DISTINCT
        // folds those copies back into one row per grades record, since no category column is
        // selected. The LEFT JOIN keeps students whose home room matches no teacher, with a null
        // advisor. Sorting on REPLACE strips apostrophes, so a name like O'Neil sorts as ONeil.
        DataTable StudentData = DataAccess.RunSqlQuerywithDataTable(query);

        #region assemble data set of student names and references
        // dt_students is filled in the same row order as StudentData, and the grade loop below
        // relies on that by using one index i for both tables.
        for (int i = 0; i < StudentData.Rows.Count; i++)
        {
            long studentRefNum = Convert.ToInt64(StudentData.Rows[i]["StuRefNum"]);
            string studentName = StudentData.Rows[i]["StudentName"].ToString();
            int gradesID = Convert.ToInt32(StudentData.Rows[i]["GradesID"]);
            // A null AdvisorName from the LEFT JOIN arrives as DBNull, whose ToString gives "", so
            // the advisor is printed blank.
            string advisorName = StudentData.Rows[i]["AdvisorName"].ToString();

            DataRow workRow = dt_students.NewRow();

            workRow["GradesID"] = gradesID;
            workRow["StuRefNum"] = studentRefNum;
            workRow["Student"] = studentName;
            workRow["Advisor"] = advisorName;

            dt_students.Rows.Add(workRow);
        }
        #endregion

        // All rows share one description because the query filters on a single GradeTermCode. When
        // no rows come back, grade_term keeps whatever value view state already held.
        if (StudentData.Rows.Count != 0)
        {
            grade_term = StudentData.Rows[0]["GradeTermCodeDescription"].ToString();
        }
        #endregion

        // load assignment and assignment score info
        // this includes dropped and extra credit status
        DataTable AssignmentScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, section_id, grade_term_code);

        //get the final grade

        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            // StudentData.Rows[i] and dt_students.Rows[i] refer to the same student only because
            // of the matching row order set up above.
            long studentRefNum = Convert.ToInt64(StudentData.Rows[i]["StuRefNum"]);
            int StudentCategoryFinalScore = 0;
            bool Locked = false;
            // The term code chooses which current grade column and which lock flag column to copy.
            // For example, code 5 reads Qtr2GradeCurrent and IsLockedQtr2GradeFinal, and any code
            // not listed here, such as 0, falls to the exam columns.
            switch (grade_term_code)
            {
                case 17: //year
                case 1:
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["YearGradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedYearGradeFinal"]);
                    break;
                case 2: //1st semester
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Sem1GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedSem1GradeFinal"]);
                    break;
                case 3: //2nd semester
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Sem2GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedSem2GradeFinal"]);
                    break;
                case 4: //quarter 1
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Qtr1GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedQtr1GradeFinal"]);
                    break;
                case 5: //quarter 2
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Qtr2GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedQtr2GradeFinal"]);
                    break;
                case 6: //quarter 3
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Qtr3GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedQtr3GradeFinal"]);
                    break;
                case 7: //quarter 4
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Qtr4GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedQtr4GradeFinal"]);
                    break;
                case 8: //trimester 1
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Tri1GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedTri1GradeFinal"]);
                    break;
                case 9: //trimester 2
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Tri2GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedTri2GradeFinal"]);
                    break;
                case 10: //trimester 3
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Tri3GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedTri3GradeFinal"]);
                    break;
                case 11: //6weeks 1
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Hex1GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedHex1GradeFinal"]);
                    break;
                case 12: //6weeks 2
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Hex2GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedHex2GradeFinal"]);
                    break;
                case 13: //6weeks 3
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Hex3GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedHex3GradeFinal"]);
                    break;
                case 14: //6weeks 4
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Hex4GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedHex4GradeFinal"]);
                    break;
                case 15: //6weeks 5
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Hex5GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedHex5GradeFinal"]);
                    break;
                case 16: //6weeks 6
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["Hex6GradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedHex6GradeFinal"]);
                    break;
                default:
                    StudentCategoryFinalScore = Convert.ToInt32(StudentData.Rows[i]["ExamGradeCurrent"]);
                    Locked = Convert.ToBoolean(StudentData.Rows[i]["IsLockedExamGradeFinal"]);
                    break;

            }

            // Grade and Locked are written before the calculation runs, so
            // Gradebook.CalculateToDate receives each student's stored term grade and lock state.
            dt_students.Rows[i]["Grade"] = StudentCategoryFinalScore;
            dt_students.Rows[i]["Locked"] = Locked;

        }

        //get grade calculation for this course
        string CourseGradeCalculationTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

        // Reads the calculation settings for exactly this course, section, teacher and term; only
        // the first returned row is used.
        string q1 = "SELECT "
                    + "    GradeCalculationType , "
                    + "    IsGradeScaleBased , "
                    + "    GradeScaleMax "
                    + "FROM " + CourseGradeCalculationTablename + " "
                    + "WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + section_id.ToString() + " "
                    + "    AND TeacherNumber = " + teacher_number.ToString() + " AND GradeTermCode = " + grade_term_code.ToString() + ";";

        DataTable dt_GC = DataAccess.RunSqlQuerywithDataTable(q1);

        //default to weighted categories. this will be overridden with the grade calculation query
        int GradeCalculationType = 1;
        bool IsGradeScaleBased = false;
        double GradeScaleMax = 0;
        // With no settings row the defaults stay in place: calculation type 1, not scale based,
        // and a scale maximum of 0.
        if (dt_GC.Rows.Count > 0)
        {
            GradeCalculationType = Convert.ToInt32(dt_GC.Rows[0]["GradeCalculationType"]);
            IsGradeScaleBased = Convert.ToBoolean(dt_GC.Rows[0]["IsGradeScaleBased"]);
            GradeScaleMax = Convert.ToDouble(dt_GC.Rows[0]["GradeScaleMax"]);
        }
        // These hidden fields are read back by rpt_students_ItemDataBound. The scale flag is
        // stored as "0" or "1" because that handler converts it with Convert.ToInt32 before
        // Convert.ToBoolean, so the two encodings must stay in step.
        hdn_grade_calculation.Value = GradeCalculationType.ToString();
        hdn_IsGradeScaleBased.Value = Convert.ToInt32(IsGradeScaleBased).ToString();
        hdn_grade_scale_max.Value = GradeScaleMax.ToString();

        //calculate the students scores

        string CategoryScoreValue = "";

        DataTable dtCalcSchema;
        // The section's grade cutoffs for this term, passed into the calculation together with the
        // score info.
        DataTable SummaryScoreInfo = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, section_id, grade_term_code);

        // Returns the averaged student table, whose Grade and StuRefNum columns are read below,
        // and through dtCalcSchema a detail table whose RoundedAverage, BlankScores, MissingScores
        // and IsExtraCredit columns are filtered by StuRefNum and CategoryID further down.
        DataTable dt_calculated_average = Gradebook.CalculateToDate(dt_students, course_number, AssignmentScoreInfo, SummaryScoreInfo, GradeCalculationType, IsGradeScaleBased, GradeScaleMax, CategoryScoreValue, RoundToDetermineGrades, out dtCalcSchema);

        //verify that each students average letter grade is assigned
        // first get the key the the grades

        DataTable dt_grade_values = Gradebook.LoadGradeValues();

        //get the letter grade for the students averages
        for (int i = 0; i < dt_calculated_average.Rows.Count; i++)
        {
            // The calculated Grade is a number looked up in the grade value key. For example,
            // Grade 7 selects the row with GradeNumber = 7 and uses its GradeName; with no
            // matching row the letter stays "".
            int studentGradeNumber = Convert.ToInt32(dt_calculated_average.Rows[i]["Grade"]);
            DataRow[] foundRows = dt_grade_values.Select("GradeNumber = " + studentGradeNumber.ToString());

            //calculate student final grade letter grade
            string StudentAverageGradeLetter = "";
            if (foundRows.Length != 0)
            {
                StudentAverageGradeLetter = foundRows[0]["GradeName"].ToString();
            }
            dt_calculated_average.Rows[i]["GradeLetter"] = StudentAverageGradeLetter;

            long StudentStuRefNum = Convert.ToInt64(dt_calculated_average.Rows[i]["StuRefNum"]);
            int BlankScores = 0;
            int MissingScores = 0;
            // The Select check runs first because Compute returns DBNull when no rows match its
            // filter, and Convert.ToInt32 cannot convert DBNull. Only rows that are not extra
            // credit are counted.
            if (dtCalcSchema.Select("StuRefNum = " + StudentStuRefNum.ToString() + " AND IsExtraCredit = 'False'").Length != 0)
            {
                BlankScores = Convert.ToInt32(dtCalcSchema.Compute("SUM(BlankScores)", "StuRefNum = " + StudentStuRefNum.ToString() + " AND IsExtraCredit = 'False'"));
                MissingScores = Convert.ToInt32(dtCalcSchema.Compute("SUM(MissingScores)", "StuRefNum = " + StudentStuRefNum.ToString() + " AND IsExtraCredit = 'False'"));
            }
            string MissingScoresDisplay;

            // The combined message wins when both counts are positive. For example, MissingScores
            // 2 and BlankScores 0 gives "* Some scores are missing", while 2 and 3 gives the
            // combined message.
            if (MissingScores > 0 && BlankScores > 0)
            {
                MissingScoresDisplay = "* Some missing scores and some scores not entered";
            }
            else if (MissingScores > 0)
            {
                MissingScoresDisplay = "* Some scores are missing";
            }
            else if (BlankScores > 0)
            {
                MissingScoresDisplay = "* Some scores are not entered";
            }
            else
            {
                MissingScoresDisplay = "";
            }

            dt_calculated_average.Rows[i]["MissingScoresDisplay"] = MissingScoresDisplay;
            // For clients with this setting the message is cleared after being built, so the
            // report never shows it.
            if (Lic_Specs.IsHideMissingAScoreMessageClient())
            {
                dt_calculated_average.Rows[i]["MissingScoresDisplay"] = "";
            }   

        }

        //load categories
        string categories_q = "SELECT DISTINCT "
                            + "  g.StuRefNum , "
                            + "  cat.CategoryID , "
                            + "  cat.CategoryName , "
                            + "  DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , "
                            + "  cat.CategoryDate AS CategoryDateOrder , "
                            + "  cat.CategoryName , "
                            + "  cat.CategoryPoints , "
                            + "  CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , "
                            + "  cat.SortOrder , "
                            + "  cat.IsExtraCredit , "
                            + "  '99999' AS CategoryScore , "
                            + "  'False' AS BlankScore , "
                            + "  'False' AS MissingScore , "
                            + "  '000.000%' AS RoundedAverage , "
                            + "  '' AS ScoreNote "
                            + "FROM " + grades_tablename + " g "
                            + "JOIN " + assignment_category_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID "
                            + "JOIN " + assignments_tablename + " a ON a.CategoryID = cat.CategoryID "
                            + "WHERE g.CourseNumber = " + course_number.ToString() + " AND g.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " "
                            + "    AND cat.TeacherNumber = " + teacher_number.ToString() + " AND g.StuRefNum IN (" + student + ") AND cat.IsSingleAssignmentCategory = 0 AND g.IsStudentStillInClass = 1 "
                            + "UNION "
                            + "SELECT DISTINCT "
                            + "  g.StuRefNum , "
                            + "  cat.CategoryID , "                            
                            + "  cat.CategoryName , "
                            + "  DATE_FORMAT(cat.CategoryDate, '%m/%d/%Y') AS CategoryDate , "
                            + "  cat.CategoryDate AS CategoryDateOrder , "
                            + "  cat.CategoryName , "
                            + "  cat.CategoryPoints , "
                            + "  CONCAT(CAST(cat.CategoryWeight AS CHAR), '%') AS CategoryWeight , "
                            + "  cat.SortOrder , "
                            + "  cat.IsExtraCredit , "
                            + "  '99999' AS CategoryScore , "
                            + "  'False' AS BlankScore , "
                            + "  'False' AS MissingScore , "
                            + "  '000.000%' AS RoundedAverage , "
                            + "  '' AS ScoreNote "
                            + "FROM " + grades_tablename + " g "
                            + "JOIN " + assignment_category_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID "
                            + "WHERE g.CourseNumber = " + course_number.ToString() + " AND g.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " "
                            + "    AND cat.TeacherNumber = " + teacher_number.ToString() + " AND g.StuRefNum IN (" + student + ") AND cat.IsSingleAssignmentCategory = 1 AND g.IsStudentStillInClass = 1 "
                            + "ORDER BY SortOrder ASC, CategoryDateOrder ASC, CategoryID ASC;";

        //load assignments using join of Assignments on CategoryID
        string assignments_q = "SELECT DISTINCT "
                            + "    g.StuRefNum , "
                            + "    a.CategoryID , "
                            + "    a.AssignmentID , "
                            + "    DATE_FORMAT(a.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , "
                            + "    a.AssignmentDate AS AssignmentDateOrder , "
                            + "    a.AssignmentName , "
                            + "    a.AssignmentPoints , "
                            + "    (CASE WHEN cat.AssignmentWeights = 3 THEN CAST(FORMAT(a.AssignmentWeight, 1) AS CHAR) ELSE CONCAT(CAST(FORMAT(a.AssignmentWeight, 1) AS CHAR), '%') END) AS AssignmentWeight , "
                            + "    '99999' AS AssignmentScore , "
                            + "    'False' AS BlankScore , "
                            + "    'False' AS MissingScore , "
                            + "    '000.000%' AS AssignmentAverage , "
                            + "    '' AS ScoreNote , "
                            + "    'False' AS DroppedAssignment , "
                            + "    cat.IsExtraCredit , "
                            + "    a.SortOrder , "
                            + "    cat.CalculateOption , "
                            + "    cat.LowScoresToDrop , "
                            + "    cat.RecentScores , "
                            + "    cat.DecayingAverage "
                            + "FROM " + grades_tablename + " g "
                            + "JOIN " + assignment_category_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID "
                            + "JOIN " + assignments_tablename + " a ON cat.CategoryID = a.CategoryID "
                            + "WHERE g.CourseNumber = " + course_number.ToString() + " AND g.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString() + " "
                            + "    AND cat.TeacherNumber = " + teacher_number.ToString() + " AND g.StuRefNum IN (" + student + ") AND g.IsStudentStillInClass = 1 "
                            + "ORDER BY SortOrder ASC, AssignmentDateOrder ASC, AssignmentID ASC;";

        // The categories query is a UNION: categories that are not single-assignment appear only
        // if they have at least one assignment, because of the join to the assignments table,
        // while single-assignment categories appear without that join. The quoted literals create
        // placeholder columns, and the loop below overwrites them for every row. UNION also
        // removes duplicate rows, and the final ORDER BY sorts the combined result.
        DataTable dt_categories = DataAccess.RunSqlQuerywithDataTable(categories_q);
        // The assignments query returns one row per student and assignment with the category's
        // calculation settings attached. The weight shows with a percent sign except when the
        // category's AssignmentWeights is 3; for example, 12.5 becomes "12.5%" or "12.5".
        DataTable dt_assignments = DataAccess.RunSqlQuerywithDataTable(assignments_q);

        // look up the category scores
        // get the matching student row and assign the values for each category
        for (int i = 0; i < dt_categories.Rows.Count; i++)
        {
            // Fills each category row's score text, note, blank and missing flags and rounded
            // average for one student.
            long StuRefNum = Convert.ToInt64(dt_categories.Rows[i]["StuRefNum"]);
            int CategoryID = Convert.ToInt32(dt_categories.Rows[i]["CategoryID"]);
            bool IsExtraCredit = Convert.ToBoolean(dt_categories.Rows[i]["IsExtraCredit"]);

            // look for the category scores created when updates were made to changes in the category score
            DataRow[] foundCategoryRows = AssignmentScoreInfo.Select("StuRefNum = " + StuRefNum.ToString() + " AND AssignmentId = 0 AND CategoryId = " + CategoryID.ToString());
            if (foundCategoryRows.Length != 0)
            {
                dt_categories.Rows[i]["CategoryScore"] = foundCategoryRows[0]["Score"].ToString();
                dt_categories.Rows[i]["ScoreNote"] = foundCategoryRows[0]["ScoreNote"].ToString();
            }

            // The calculation's per-category result for this student supplies the rounded average;
            // when there is no match it stays 0.
            DataRow[] foundCalcScoreRows = dtCalcSchema.Select("CategoryID = " + CategoryID.ToString() + " AND StuRefNum = " + StuRefNum.ToString());

            double RoundedAverage = 0;
            if (foundCalcScoreRows.Length != 0)
            {
                RoundedAverage = Convert.ToDouble(foundCalcScoreRows[0]["RoundedAverage"]);
            }

            // When no category score row exists, the display, note and both flags keep their empty
            // or false defaults, so the category counts neither as blank nor as missing. Only a
            // row that exists with an empty display sets BlankScore.
            DataRow[] foundAssignmentRows = AssignmentScoreInfo.Select("CategoryID = " + CategoryID.ToString() + " AND AssignmentID = 0 AND StuRefNum = " + StuRefNum.ToString());

            string ScoreValue = "";
            string ScoreDisplay = "";
            string ScoreNote = "";
            bool BlankScore = false;
            bool MissingScore = false;

            if (foundAssignmentRows.Length != 0)
            {
                ScoreValue = foundAssignmentRows[0]["Score"].ToString();
                ScoreDisplay = foundAssignmentRows[0]["ScoreDisplay"].ToString();
                ScoreNote = foundAssignmentRows[0]["ScoreNote"].ToString();

                // A leading asterisk marks the note in the printed report.
                if (ScoreNote != "")
                {
                    ScoreNote = "*" + ScoreNote;
                }

                BlankScore = false;
                MissingScore = false;
                bool FormatScore = false;

                // The stored display text is sorted by length. One- and two-character entries may
                // be letter codes that force a zero value, an empty entry is a blank score, and
                // anything else is treated as a number to format.
                switch (ScoreDisplay.Length)
                {
                    case 1:
                        //single-letter possibilities
                        switch (ScoreDisplay[0])
                        {
                            case 'X':
                                ScoreValue = "0.0";
                                ScoreDisplay = "X = ";
                                break;
                            case 'I':
                                ScoreValue = "0.0";
                                ScoreDisplay = "I = ";
                                break;
                            case 'P':
                                ScoreValue = "0.0";
                                ScoreDisplay = "P = ";
                                break;
                            case 'M': // M
                                ScoreValue = "0.0";
                                ScoreDisplay = "M = ";

                                // Only M among the single letters marks the score as missing, and
                                // never for an extra-credit category.
                                if (!IsExtraCredit)
                                {
                                    MissingScore = true;
                                }
                                break;
                            case 'A':
                            // These four codes also score zero but keep their own letter, so for
                            // example "C" becomes "C = ".
                            case 'C':
                            case 'E':
                            case 'N':
                                ScoreValue = "0.0";
                                ScoreDisplay += " = ";
                                break;
                            default:
                                FormatScore = true;
                                break;
                        }
                        break;
                    case 2:
                        //double-letter possibilities
                        switch (ScoreDisplay[1])
                        {
                            case 'X':
                                switch (ScoreDisplay)
                                {
                                    case "LX": //LX
                                        ScoreValue = "0.0";
                                        ScoreDisplay = "LX = ";
                                        if (!IsExtraCredit)
                                        {
                                            MissingScore = true;
                                        }
                                        break;
                                    default:
                                        FormatScore = true;
                                        break;
                                }
                                break;
                            case 'I':
                                switch (ScoreDisplay)
                                {
                                    case "LI": //LI
                                        ScoreValue = "0.0";
                                        ScoreDisplay = "LI = ";

                                        if (!IsExtraCredit)
                                        {
                                            MissingScore = true;
                                        }
                                        break;
                                    case "MI": //MI
                                        ScoreValue = "0.0";
                                        ScoreDisplay = "MI = ";

                                        if (!IsExtraCredit)
                                        {
                                            MissingScore = true;
                                        }
                                        break;
                                    // HI scores zero without raising the missing flag, unlike LI
                                    // and MI.
                                    case "HI": //HI
                                        ScoreValue = "0.0";
                                        ScoreDisplay = "HI = ";
                                        break;
                                    default:
                                        FormatScore = true;
                                        break;
                                }
                                break;
                            case 'T':
                                switch (ScoreDisplay)
                                {
                                    case "MT": //MT
                                        ScoreValue = "0.0";
                                        ScoreDisplay += " = ";
                                        break;
                                    default:
                                        FormatScore = true;
                                        break;
                                }
                                break;
                            default:
                                FormatScore = true;
                                break;
                        }
                        break;
                    // An empty display marks the score as blank unless the category is extra
                    // credit.
                    case 0: // blank
                        ScoreDisplay = "";

                        if (!IsExtraCredit)
                        {
                            BlankScore = true;
                        }

                        break;
                    default:
                        FormatScore = true;
                        break;
                }

                // Numeric entries are reformatted from ScoreValue. For example, a ScoreValue of
                // 87.5 shows as "87.5 = " on a points scale, or "87.50" when the course is scale
                // based. A single digit such as "9" also ends up here through the default case.
                if (FormatScore)
                {
                    if (IsGradeScaleBased)
                    {
                        ScoreDisplay = Convert.ToDouble(ScoreValue).ToString("N2");
                    }
                    else
                    {
                        ScoreDisplay = Convert.ToDouble(ScoreValue).ToString("N1") + " = ";
                    }
                }
            }

            dt_categories.Rows[i]["CategoryScore"] = ScoreDisplay;
            dt_categories.Rows[i]["ScoreNote"] = ScoreNote;
            dt_categories.Rows[i]["BlankScore"] = BlankScore;
            dt_categories.Rows[i]["MissingScore"] = MissingScore;

            // Percentages can be switched off per course and building; when shown, an average of
            // 87.5 prints as "87.500%", or as "87.50" on a grade scale.
            if (!Lic_Specs.IsShowPercentagesClient(course_number, building_num))
            {
                dt_categories.Rows[i]["RoundedAverage"] = "";
            }
            else
            {
                if (IsGradeScaleBased)
                {
                    dt_categories.Rows[i]["RoundedAverage"] = RoundedAverage.ToString("N2");
                }
                else
                {
                    dt_categories.Rows[i]["RoundedAverage"] = RoundedAverage.ToString("N3") + "%";
                }
            }

        }





        // look up the assignment scores
        // get the matching student row and assign the values for each assignment
        for (int i = 0; i < dt_assignments.Rows.Count; i++)
        {
            // Same code handling as the category loop, plus dropped status, optional half credit
            // for LI and MI, and a per-assignment percentage.
            long StuRefNum = Convert.ToInt64(dt_assignments.Rows[i]["StuRefNum"]);
            int CategoryID = Convert.ToInt32(dt_assignments.Rows[i]["CategoryID"]);
            int AssignmentID = Convert.ToInt32(dt_assignments.Rows[i]["AssignmentID"]);
            double AssignmentPoints = Convert.ToDouble(dt_assignments.Rows[i]["AssignmentPoints"]);

            bool IsExtraCredit = Convert.ToBoolean(dt_assignments.Rows[i]["IsExtraCredit"]);

            // The key includes AssignmentId, so category-level rows with AssignmentId 0 are not
            // matched here.
            DataRow[] foundRows = AssignmentScoreInfo.Select("StuRefNum = " + StuRefNum.ToString() + " AND AssignmentId = " + AssignmentID.ToString() + " AND CategoryId = " + CategoryID.ToString());

            string ScoreValue = "";
            string ScoreDisplay = "";
            string ScoreNote = "";
            bool BlankScore = false;
            bool MissingScore = false;
            bool DroppedAssignment = false;
            // With no score row found, the score text stays empty and the average stays "0%",
            // unless percentages are hidden below.
            string AssignmentAverage = "0%";

            if (foundRows.Length != 0)
            {
                ScoreValue = foundRows[0]["Score"].ToString();
                ScoreDisplay = foundRows[0]["ScoreDisplay"].ToString();
                ScoreNote = foundRows[0]["ScoreNote"].ToString();

                if (ScoreNote != "")
                {
                    ScoreNote = "*" + ScoreNote;
                }

                // The dropped flag comes from the score info and is later read as text by the
                // assignment repeater handlers.
                if (Convert.ToBoolean(foundRows[0]["DroppedAssignment"]) == true)
                {
                    DroppedAssignment = true;
                }

                BlankScore = false;
                MissingScore = false;
                bool FormatScore = false;

                switch (ScoreDisplay.Length)
                {
                    case 1:
                        //single-letter possibilities
                        switch (ScoreDisplay[0])
                        {
                            case 'X':
                                ScoreValue = "0.0";
                                ScoreDisplay = "X = ";
                                break;
                            case 'I':
                                ScoreValue = "0.0";
                                ScoreDisplay = "I = ";
                                break;
                            case 'P':
                                ScoreValue = "0.0";
                                ScoreDisplay = "P = ";
                                break;
                            case 'M': // M
                                ScoreValue = "0.0";
                                ScoreDisplay = "M = ";

                                if (!IsExtraCredit)
                                {
                                    MissingScore = true;
                                }
                                break;
                            case 'A':
                            case 'C':
                            case 'E':
                            case 'N':
                                ScoreValue = "0.0";
                                ScoreDisplay += " = ";
                                break;
                            default:
                                FormatScore = true;
                                break;
                        }
                        break;
                    case 2:
                        //double-letter possibilities
                        switch (ScoreDisplay[1])
                        {
                            case 'X':
                                switch (ScoreDisplay)
                                {
                                    case "LX": //LX
                                        ScoreValue = "0.0";
                                        ScoreDisplay = "LX = ";
                                        if (!IsExtraCredit)
                                        {
                                            MissingScore = true;
                                        }
                                        break;
                                    default:
                                        FormatScore = true;
                                        break;
                                }
                                break;
                            case 'I':
                                switch (ScoreDisplay)
                                {
                                    case "LI": //LI
                                        ScoreValue = "0.0";
                                        // For clients with this setting, LI and MI earn half the
                                        // assignment's points instead of zero. For example, a
                                        // 20-point assignment gets "10.0", which later gives a 50%
                                        // average; the missing flag is still set.
                                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(client_num))
                                        {
                                            ScoreValue = (0.5 * AssignmentPoints).ToString("N1");
                                        }
                                        ScoreDisplay = "LI = ";

                                        if (!IsExtraCredit)
                                        {
                                            MissingScore = true;
                                        }
                                        break;
                                    case "MI": //MI
                                        ScoreValue = "0.0";
                                        if (Lic_Specs.Is_MI_LI_Count_Half_Client(client_num))
                                        {
                                            ScoreValue = (0.5 * AssignmentPoints).ToString("N1");
                                        }
                                        ScoreDisplay = "MI = ";

                                        if (!IsExtraCredit)
                                        {
                                            MissingScore = true;
                                        }
                                        break;
                                    case "HI": //HI
                                        ScoreValue = "0.0";
                                        ScoreDisplay = "HI = ";
                                        break;
                                    default:
                                        FormatScore = true;
                                        break;
                                }
                                break;
                            case 'T':
                                switch (ScoreDisplay)
                                {
                                    case "MT": //MT
                                        ScoreValue = "0.0";
                                        ScoreDisplay += " = ";
                                        break;
                                    default:
                                        FormatScore = true;
                                        break;
                                }
                                break;
                            default:
                                FormatScore = true;
                                break;
                        }
                        break;
                    case 0: // blank
                        ScoreDisplay = "";

                        if (!IsExtraCredit)
                        {
                            BlankScore = true;
                        }

                        break;
                    default:
                        FormatScore = true;
                        break;
                }

                if (FormatScore)
                {
                    if (IsGradeScaleBased)
                    {
                        ScoreDisplay = Convert.ToDouble(ScoreValue).ToString("N2");
                    }
                    else
                    {
                        // Assignment scores always use two decimals, while category scores on a
                        // points scale use one, so 87.5 shows as "87.50 = " here.
                        ScoreDisplay = Convert.ToDouble(ScoreValue).ToString("N2") + " = ";
                    }
                }

                double Percentage = 0;
                // A percentage is computed only when the assignment is worth more than 0 points
                // and a score value exists; scale-based courses show no assignment percentage.
                if (AssignmentPoints > 0 && ScoreValue != "")
                {
                    if (IsGradeScaleBased)
                    {
                        AssignmentAverage = "";
                    }
                    else
                    {
                        Percentage = (Convert.ToDouble(ScoreValue) / AssignmentPoints) * 100;
                        // For the client number and school-year range in this condition, a
                        // percentage below 50 is raised to 50, so 6 out of 20 (30%) is shown as
                        // 50%.
                        if (client_num == 1253 && school_specs_year < 2021 && (Percentage < 50))
                        {
                            Percentage = 50;
                        }

                        // N0 rounds to a whole number, so 16.9 out of 20 (84.5%) shows as "85%" or
                        // "84%" depending on how .NET rounds the midpoint, and 17 out of 20 shows
                        // as "85%".
                        AssignmentAverage = Percentage.ToString("N0") + "%";
                    }
                }

                // These codes and blank scores show no percentage at all. LI, MI, MT, A, C, E, N
                // and numeric scores keep theirs, so MI without half credit shows "0%".
                if (ScoreDisplay == "LX = " || ScoreDisplay == "X = " || ScoreDisplay == "M = " || ScoreDisplay == "" || ScoreDisplay == "HI = " || ScoreDisplay == "P = " || ScoreDisplay == "I = ")
                {
                    AssignmentAverage = "";
                }

            }

            dt_assignments.Rows[i]["AssignmentScore"] = ScoreDisplay;
            dt_assignments.Rows[i]["ScoreNote"] = ScoreNote;
            dt_assignments.Rows[i]["AssignmentAverage"] = AssignmentAverage;
            dt_assignments.Rows[i]["BlankScore"] = BlankScore;
            dt_assignments.Rows[i]["MissingScore"] = MissingScore;
            dt_assignments.Rows[i]["DroppedAssignment"] = DroppedAssignment;

            if (!Lic_Specs.IsShowPercentagesClient(course_number, building_num))
            {
                dt_assignments.Rows[i]["AssignmentAverage"] = "";
            }

        }

        // Table order matters: index 0 holds the student averages, 1 the categories and 2 the
        // assignments, and the relations and the repeater binding below use these indexes.
        DataSet ds = new DataSet();
        ds.Tables.Add(dt_calculated_average);
        ds.Tables.Add(dt_categories);
        ds.Tables.Add(dt_assignments);

        // Adding a relation with the default constructor also creates constraints: the parent
        // StuRefNum values must be unique, every child StuRefNum must exist in the parent, and the
        // paired columns must have the same data type, otherwise adding it to the DataSet throws.
        DataRelation datarelation = new DataRelation("StuRefNum", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"]);

        DataColumn[] parentColumns = new DataColumn[] { ds.Tables[1].Columns["StuRefNum"], ds.Tables[1].Columns["CategoryID"] };

        DataColumn[] childColumns = new DataColumn[] { ds.Tables[2].Columns["StuRefNum"], ds.Tables[2].Columns["CategoryID"] };

        // The composite key links each assignment to its own student's copy of the category,
        // because every category row is repeated per student.
        DataRelation dr = new DataRelation("StuRefNumCategoryID", parentColumns, childColumns);

        ds.Relations.Add(datarelation);
        ds.Relations.Add(dr);

        // Binding raises rpt_students_ItemDataBound for each student, which binds the category
        // repeaters and, through them, the assignment repeaters.
        rpt_students.DataSource = ds.Tables[0].DefaultView;
        rpt_students.DataBind();

        // Printing is enabled only after a report has been bound.
        btn_print.Enabled = true;

        // Forces the main update panel to render its new contents in the partial-page response.
        update_panel_main.Update();
    }

    /// <summary>
    /// Fills one student's report header and headline grade, then binds the category repeater that
    /// matches the calculation type, using the student's child rows from the "StuRefNum" relation.
    /// Header and footer items are skipped.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //load the nested repeaters
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_present_grade_data = (Label)e.Item.FindControl("lbl_present_grade_data");
                Label lbl_summary_title = (Label)e.Item.FindControl("lbl_summary_title");
                Label lbl_summary_school = (Label)e.Item.FindControl("lbl_summary_school");
                Label lbl_summary_date = (Label)e.Item.FindControl("lbl_summary_date");

                Label lbl_summary_teacher_name_data = (Label)e.Item.FindControl("lbl_summary_teacher_name_data");
                Label lbl_summary_subject_data = (Label)e.Item.FindControl("lbl_summary_subject_data");
                Label lbl_summary_period_data = (Label)e.Item.FindControl("lbl_summary_period_data");
                Label lbl_term_data = (Label)e.Item.FindControl("lbl_term_data");
                Label lbl_percentage_display = (Label)e.Item.FindControl("lbl_percentage_display");
                Label lbl_points = (Label)e.Item.FindControl("lbl_points");
                Label lbl_grade_letter = (Label)e.Item.FindControl("lbl_grade_letter");
                Label lbl_missing_scores = (Label)e.Item.FindControl("lbl_missing_scores");

                // The title uses the session's default term description, while the term label
                // below uses grade_term, which was taken from the queried grade term rows.
                lbl_summary_title.Text = "Student Summary for " + Gradebook.GetSessionObj("DefaultTermCodeDesc").ToString();
                lbl_summary_school.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                // Writes today's date as the full month name, the day without a leading zero, a
                // comma and the year.
                lbl_summary_date.Text = DateTime.Today.ToString("MMMM") + " " + DateTime.Today.Day.ToString() + ", " + DateTime.Today.Year.ToString();

                int course_number;
                int section_id;
                int selected_grade_term_code;
                // The course is parsed again from the menu for every student item, so the menu
                // must still hold the selection that the search used.
                ParseSelectedCourseSection(out course_number, out section_id, out selected_grade_term_code);
                int teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, section_id);
                string teacher_name = Gradebook.GetCourseSectionTeacherName(teacher_number);
                lbl_summary_teacher_name_data.Text = teacher_name;
                lbl_summary_subject_data.Text = hdn_course_name.Value;
                lbl_summary_period_data.Text = hdn_course_period.Value;
                lbl_term_data.Text = grade_term;

                // Both values come from the hidden fields set by btn_search_Click during the same
                // request, and the scale flag must be "0" or "1".
                int grade_calculation = Convert.ToInt32(hdn_grade_calculation.Value);
                bool IsGradeScaleBased = Convert.ToBoolean(Convert.ToInt32(hdn_IsGradeScaleBased.Value));

                PlaceHolder ph_weight = (PlaceHolder)e.Item.FindControl("ph_weight");
                PlaceHolder ph_total_points = (PlaceHolder)e.Item.FindControl("ph_total_points");

                string missing_scores = lbl_missing_scores.Text;
                // Only type 1 uses the weighted-category layout; any other value uses the
                // total-points layout.
                if (grade_calculation == 1)
                {
                    //Weighted Categories
                    ph_weight.Visible = true;
                    ph_total_points.Visible = false;

                    if (missing_scores == "")
                    {
                        lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text;
                    }
                    else
                    {
                        lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + missing_scores;
                    }

                    DataRowView m = (DataRowView)e.Item.DataItem;
                    // The relation name passed here must match the one created in
                    // btn_search_Click, or CreateChildView cannot find it.
                    DataView dvCategories = m.CreateChildView("StuRefNum");

                    // hook up the repeater with the child rows
                    Repeater rptr_categories = (Repeater)e.Item.FindControl("rpt_categories_w");
                    rptr_categories.DataSource = dvCategories;
                    rptr_categories.DataBind();


                }
                else
                {
                    //Using Total Points
                    ph_weight.Visible = false;
                    ph_total_points.Visible = true;

                    if (missing_scores == "")
                    {
                        if (IsGradeScaleBased)
                        {
                            lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text;
                        }
                        else
                        {
                            // On a points scale the headline puts the points text before the
                            // percentage and letter, joined by " = "; scale-based courses omit the
                            // points.
                            lbl_present_grade_data.Text = lbl_points.Text + " = " + lbl_percentage_display.Text + " " + lbl_grade_letter.Text;
                        }

                    }
                    else
                    {
                        if (IsGradeScaleBased)
                        {
                            lbl_present_grade_data.Text = lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + missing_scores;
                        }
                        else
                        {
                            lbl_present_grade_data.Text = lbl_points.Text + " = " + lbl_percentage_display.Text + " " + lbl_grade_letter.Text + " " + missing_scores;
                        }
                    }

                    DataRowView m = (DataRowView)e.Item.DataItem;
                    DataView dvCategories = m.CreateChildView("StuRefNum");

                    // hook up the repeater with the child rows
                    Repeater rptr_categories = (Repeater)e.Item.FindControl("rpt_categories_tp");
                    rptr_categories.DataSource = dvCategories;
                    rptr_categories.DataBind();


                }
        }
    }


    /// <summary>
    /// Binds the assignments that belong to this student and category through the composite
    /// relation, then shows the stand-alone note area only when its label has text.
    /// </summary>
    protected void rpt_categories_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //load the nested repeaters
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            //load the nested repeaters
            DataRowView m = (DataRowView)e.Item.DataItem;
            DataView dvAssignments = m.CreateChildView("StuRefNumCategoryID");

            // hook up the repeater with the child rows
            Repeater rptr_assignments = (Repeater)e.Item.FindControl("rpt_assignments_w");
            rptr_assignments.DataSource = dvAssignments;
            rptr_assignments.DataBind();

            PlaceHolder ph_score_note_stand_alone = (PlaceHolder)e.Item.FindControl("ph_score_note_stand_alone");
            // The note label's text is read after the item has been bound, and an empty text hides
            // the whole placeholder.
            if (((Label)e.Item.FindControl("lbl_score_note_stand_alone")).Text == "")
            {
                ph_score_note_stand_alone.Visible = false;
            }
            else
            {
                ph_score_note_stand_alone.Visible = true;
            }
         }
    }



    /// <summary>
    /// Same work as the weighted-category handler, for the total-points layout's repeaters.
    /// </summary>
    protected void rpt_categories_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //load the nested repeaters
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            //load the nested repeaters
            DataRowView m = (DataRowView)e.Item.DataItem;
            DataView dvAssignments = m.CreateChildView("StuRefNumCategoryID");

            // hook up the repeater with the child rows
            Repeater rptr_assignments = (Repeater)e.Item.FindControl("rpt_assignments_tp");
            rptr_assignments.DataSource = dvAssignments;
            rptr_assignments.DataBind();

            PlaceHolder ph_score_note_stand_alone = (PlaceHolder)e.Item.FindControl("ph_score_note_stand_alone");
            if (((Label)e.Item.FindControl("lbl_score_note_stand_alone")).Text == "")
            {
                ph_score_note_stand_alone.Visible = false;
            }
            else
            {
                ph_score_note_stand_alone.Visible = true;
            }
        }
    }

    /// <summary>
    /// Labels dropped assignments according to their category's calculation option and hides the
    /// score note area when the note is empty.
    /// </summary>
    protected void rpt_assignments_w_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            // The label holds the DroppedAssignment value as the text "True" or "False", which
            // Convert.ToBoolean parses back.
            bool Dropped = Convert.ToBoolean(lbl_assignment_dropped.Text);
            int CalculateOption = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);

            // Option 1 shows "(dropped)" and option 2 shows "(n/a)"; for any other option, or when
            // the assignment is not dropped, the label is left as it was bound.
            if (CalculateOption == 1 & Dropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }
            else if (CalculateOption == 2 & Dropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }


            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            if (((Label)e.Item.FindControl("lbl_score_note")).Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }
        }
    }

    /// <summary>
    /// Same logic as the weighted-category assignment handler, for the total-points layout.
    /// </summary>
    protected void rpt_assignments_tp_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            Label lbl_assignment_dropped = (Label)e.Item.FindControl("lbl_assignment_dropped");
            bool Dropped = Convert.ToBoolean(lbl_assignment_dropped.Text);
            int CalculateOption = Convert.ToInt32(((Label)e.Item.FindControl("lbl_calculate_option")).Text);

            if (CalculateOption == 1 & Dropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(dropped)";
            }
            else if (CalculateOption == 2 & Dropped == true)
            {
                lbl_assignment_dropped.Visible = true;
                lbl_assignment_dropped.Text = "(n/a)";
            }


            PlaceHolder ph_score_note = (PlaceHolder)e.Item.FindControl("ph_score_note");
            if (((Label)e.Item.FindControl("lbl_score_note")).Text == "")
            {
                ph_score_note.Visible = false;
            }
            else
            {
                ph_score_note.Visible = true;
            }
        }
    }


    #endregion

    #region Methods

    /// <summary>
    /// Splits the selected menu value "&lt;course&gt;X&lt;section&gt;Y&lt;term&gt;" into its three
    /// numbers. For example, "1234X5Y4" gives course 1234, section 5 and term code 4.
    /// </summary>
    private void ParseSelectedCourseSection(out int course_number, out int section_id, out int grade_term_code)
    {
        // the course menu only holds sections loaded for the current teacher
        string value = ddl_courses.SelectedValue;
        int indexX = value.IndexOf("X");
        int indexY = value.IndexOf("Y");

        course_number = Convert.ToInt32(value.Substring(0, indexX));
        section_id = Convert.ToInt32(value.Substring(indexX + 1, indexY - (indexX + 1)));
        // The term code is everything after the Y, to the end of the value.
        grade_term_code = Convert.ToInt32(value.Substring(indexY + 1, value.Length - (indexY + 1)));
    }

    /// <summary>
    /// Parses the selected course, stores its pieces and display name in hidden fields for later
    /// report headers, and binds the list box with the section's enrolled students, using StuRefNum
    /// as each item's value.
    /// </summary>
    protected void LoadStudents()
    {
        string students_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string gradebook_grades_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string gradebook_categories_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        string CourseNumberSectionAssignmentToolTermCode = ddl_courses.SelectedItem.Value;

        // split the dropdown string into the 2 sections needed to reference grades, assignment_category, assignments
        int indexXcourse = CourseNumberSectionAssignmentToolTermCode.IndexOf("X");
        int indexXsection = indexXcourse + 1;

        int indexYsection = CourseNumberSectionAssignmentToolTermCode.IndexOf("Y");
        int indexYcategory = indexYsection + 1;
        int indexLength = CourseNumberSectionAssignmentToolTermCode.Length;

        int course_number = Convert.ToInt32(CourseNumberSectionAssignmentToolTermCode.Substring(0, indexXcourse));
        int section_id = Convert.ToInt32(CourseNumberSectionAssignmentToolTermCode.Substring(indexXsection, indexYsection - indexXsection));
        int grade_term_code = Convert.ToInt32(CourseNumberSectionAssignmentToolTermCode.Substring(indexYcategory, indexLength - indexYcategory));
        int teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, section_id);

        string CourseNumberMenu = ddl_courses.SelectedItem.Text;

        //get the section id for 88888 and 99999 sections
        int indexPer = CourseNumberMenu.IndexOf(" - Per ");
        // The period is the two characters after " - Per " in the menu text, and the trailing
        // space is trimmed below. For example, "Algebra - Per 3 A" gives "3 ", stored as "3", and
        // the course name becomes "Algebra".
        string periodString = CourseNumberMenu.Substring(indexPer + 7, 2);

        string coursenamestrip = CourseNumberMenu.Substring(0, indexPer);
        // The term label shows the session's default term description, not the term code parsed
        // from the menu.
        lbl_grade_term.Text = Convert.ToString(Gradebook.GetSessionObj("DefaultTermCodeDesc"));

        hdn_course_number.Value = course_number.ToString();
        hdn_course_section_id.Value = section_id.ToString();
        hdn_grade_term_code.Value = grade_term_code.ToString();
        // rpt_students_ItemDataBound reads the course name and period back from these fields when
        // it prints each student's header.
        hdn_course_name.Value = coursenamestrip;
        hdn_course_period.Value = periodString.TrimEnd();

        // get studs
        string q1 = "SELECT DISTINCT s.StuRefNum , "
                + "    (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', s.LastName, ', ', s.FirstName) ELSE CONCAT(s.LastName, ', ', s.FirstName) END) AS StudentName "
                + "FROM "
                + students_tablename + " s "
                + "JOIN " + gradebook_grades_tablename + " g ON s.StuRefNum = g.StuRefNum "
                + "JOIN " + gradebook_categories_tablename + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID "
                + "WHERE g.CourseNumber = " + course_number.ToString() + " AND g.SectionID = " + section_id.ToString() + " AND cat.GradeTermCode = " + grade_term_code.ToString()
                + "      AND cat.TeacherNumber = " + teacher_number.ToString() + " AND g.IsStudentStillInClass = 1 "
                + "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        // Lists students still in the class for this course, section, term and section teacher,
        // sorted by last name with apostrophes ignored, then by first and middle name.
        DataTable dt_studentdata = DataAccess.RunSqlQuerywithDataTable(q1);

        // Each list item's value is the StuRefNum that btn_search_Click collects into its IN
        // lists.
        lbox_students.DataSource = dt_studentdata;
        lbox_students.DataTextField = "StudentName";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataBind();             

    }

    #endregion

}
