/*
 * Builds the grade grid for the course section picked in ddl_courses. LoadStudentGrades splits the
 * selected value into a course number and section id, looks up that section's teacher, and queries
 * the enrolled students' final and current grades, lock flags and term weights. For rows whose
 * CourseTermType is 1 or 17 it copies earlier-term grades into each row from the same student's
 * rows in the teacher's other sections of the course. It then hides every grade column, and a
 * switch on the grading scheme id and the section's term code turns the right columns back on,
 * labels them with weights, enables the weights button and decides whether current-percentage
 * columns may appear. Last, it binds the grid, lists why percentages may be hidden, and refreshes
 * the update panel.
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
using System.Xml.Linq;
using AldaTor;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using ZENRETIXShared;
using System.Web.SessionState;

public partial class course_grades : System.Web.UI.Page
{
    /// <summary>
    /// Reads ddl_courses, whose value must have the form course number, "X", section id, plus two
    /// session flags, and writes to hidden fields, placeholders, gv_main, btn_weights and the info
    /// label. Most outputs are reset at the start, so calling it again for another course replaces
    /// the earlier layout. hdn_grading_scheme_id and hdn_course_section_term_code are the
    /// exception: they are written only when at least one student row comes back, so for an empty
    /// section they keep whatever they held before.
    /// </summary>
    protected void LoadStudentGrades()
    {
        // One row per enrolled student of the selected section. The loop further down patches some
        // of its columns in memory, and then it becomes the grid's data source; nothing in this
        // method writes those patched values back to the database.
        DataTable dt_student_grades;
        // Every cutoff row for this teacher, course and section, across all GradeTermCode values.
        // The switch branches slice it by term code into dt17 to dt30 and compare the slices
        // pairwise.
        DataTable dt_grade_cutoffs;

        // Taken from the first student row once the query has run. They stay 0 when the section
        // has no enrolled students, and in that case the whole column switch is skipped.
        int grading_scheme_id = 0;
        int course_term_type = 0;
        int course_section_term_code = 0;

        // Positions used to split the selected dropdown value. For "1205X3" IndexOf gives
        // index_start 4, index_adjust 5 and length_target 6, so the course number is Substring(0,
        // 4) = 1205 and the section id is Substring(5, 1) = 3.
        int index_start = 0;
        int index_adjust = 0;
        int length_target = 0;
        int gradebook_courses_course_number = 0;
        int gradebook_courses_section_id = 0;

        // Physical table names, resolved at run time from base names. The students table comes
        // from GetAYearTablename, while every other table comes from
        // GetYearAndBuildingNumTablename.
        string sql_txt_students = "";
        string sql_txt_courses = "";
        string sql_txt_sections = "";
        string sql_txt_gradebook_courses = "";
        string grading_scheme_id_orig = "";
        string sql_txt_grade_calc = "";

        string sql_txt_current_grades = "";
        string sql_txt_cutoffs = "";

        // Two flags come from session values. can_calc_using_weights starts true and is only ever
        // lowered. is_identical_cutoffs also starts true and is overwritten only by the cutoff
        // comparisons inside the switch branches.
        bool is_include_exams_in_course_menus = false;
        bool is_always_use_letter_grades_to_calc = false;
        bool can_calc_using_weights = true;
        bool is_identical_cutoffs = true;

        // data_row collects grade calculation rows with IsGradeScaleBased = 1, and
        // data_row_continuous_grade_scale collects rows with GradeCalculationType = 3. If either
        // is non-empty, every percentage column is suppressed and a notice line is added under the
        // grid.
        DataRow[] data_row;
        DataRow[] data_row_continuous_grade_scale;

        // Filter views over dt_grade_cutoffs, reused under the same names by several switch
        // branches. Only one branch runs per call, so a filter set by one branch never carries
        // into another.
        DataView dv;
        DataView dv2;
        DataView dv3;
        DataView dv4;
        DataView dv5;
        DataView dv6;
        DataView dv7;
        DataView dv8;
        DataView dv9;
        DataView dv10;
        DataView dv11;
        DataView dv12;
        DataView dv17;
        DataView dv18;

        // Per-term-code copies of the cutoff rows made with DataView.ToTable, passed two at a time
        // to Gradebook.IsIdenticalCutoffs. Some branches reuse the same name for a different term
        // code, for example dt21.
        DataTable dt17;
        DataTable dt18;
        DataTable dt19;
        DataTable dt20;
        DataTable dt21;
        DataTable dt22;
        DataTable dt23;
        DataTable dt24;
        DataTable dt25;
        DataTable dt26;
        DataTable dt27;
        DataTable dt28;
        DataTable dt29;
        DataTable dt30;

        // Every table name used by the queries is resolved here, before any query runs, because
        // each query splices these names directly into its SQL text.
        sql_txt_students = SqlTableDefinitions.GetAYearTablename("Students");
        sql_txt_current_grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        sql_txt_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        sql_txt_sections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        sql_txt_gradebook_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

        sql_txt_grade_calc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        sql_txt_cutoffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");

        // Convert.ToBoolean turns a missing (null) session value into false. A string such as
        // "True" parses, but any other non-boolean string throws FormatException and stops the
        // page load.
        is_include_exams_in_course_menus = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        is_always_use_letter_grades_to_calc = Convert.ToBoolean(Gradebook.GetSessionObj("IsCalcUsingLetterGrades"));

        // All five weight placeholders are hidden up front, and nothing later in this method turns
        // any of them back on.
        ph_year_calc_weights.Visible = false;
        ph_calc_weights_sem.Visible = false;
        ph_calc_weights_tri.Visible = false;
        ph_no_calc_weights.Visible = false;
        ph_calc_weights_summer.Visible = false;

        // Keeps the raw combined value in hdn_course_Orig. The two parsed parts are stored in
        // their own hidden fields a few lines below.
        grading_scheme_id_orig = ddl_courses.SelectedValue;
        hdn_course_Orig.Value = grading_scheme_id_orig;

        // The value must contain an "X" with digits on both sides. If there is no "X", IndexOf
        // returns -1 and Substring(0, -1) throws ArgumentOutOfRangeException. An empty part, as in
        // "X5", makes Convert.ToInt32 throw FormatException. Only the first "X" counts, so
        // "12X3X4" leaves "3X4" as the section text, which then fails to convert.
        index_start = grading_scheme_id_orig.IndexOf("X");
        index_adjust = index_start + 1;
        length_target = grading_scheme_id_orig.Length;
        gradebook_courses_course_number = Convert.ToInt32(grading_scheme_id_orig.Substring(0, index_start));
        gradebook_courses_section_id = Convert.ToInt32(grading_scheme_id_orig.Substring(index_adjust, length_target - index_adjust));
        // The teacher number found for this course and section filters every later query: the main
        // grades, the other sections, the grade calculation settings and the cutoffs. It is
        // concatenated into the SQL as a bare number.
        int GradebookCoursesTeacher = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(gradebook_courses_course_number), Convert.ToInt32(gradebook_courses_section_id));
        // The hidden fields get the text parts exactly as they appear, so leading zeros survive
        // there. For example, "007X02" stores "007" and "02", while the integer variables hold 7
        // and 2.
        hdn_course_number.Value = grading_scheme_id_orig.Substring(0, index_start);
        hdn_course_section_id.Value = grading_scheme_id_orig.Substring(index_adjust, length_target - index_adjust);

        // Joins students, grades, course sections, courses and gradebook course settings for the
        // selected course, section and teacher, keeping only students still in the class.
        // ExamGradeFinal, its lock flag, its weight and ExamGradeCurrent are each selected under
        // four aliases, so separate grid columns can hold different values after the loop
        // overwrites the S1T1 and T2 copies. Missing weights and a null GradingSchemeID come back
        // as 0, and the course_section_id_year_* columns start at 0 as slots for the loop. Rows
        // sort by ClassSortOrder, then by last name with apostrophes removed, then first and
        // middle name.
        dt_student_grades = DataAccess.RunSqlQuerywithDataTable("SELECT " +
            "DISTINCT sg.StuRefNum " +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", sg.GradesID " +
            ", sg.ExamGradeFinal AS ExamGradeFinalYear " +
            ", sg.ExamGradeFinal AS ExamGradeFinalS1T1 " +
            ", sg.ExamGradeFinal AS ExamGradeFinalT2 " +
            ", sg.ExamGradeFinal AS ExamGradeFinalS2T3 " +
            ", sg.YearGradeFinal " +
            ", sg.Qtr1GradeFinal " +
            ", sg.Qtr2GradeFinal " +
            ", sg.Qtr3GradeFinal " +
            ", sg.Qtr4GradeFinal " +
            ", sg.Sem1GradeFinal " +
            ", sg.Sem2GradeFinal " +
            ", sg.Tri1GradeFinal " +
            ", sg.Tri2GradeFinal " +
            ", sg.Tri3GradeFinal " +
            ", sg.Hex1GradeFinal " +
            ", sg.Hex2GradeFinal " +
            ", sg.Hex3GradeFinal " +
            ", sg.Hex4GradeFinal " +
            ", sg.Hex5GradeFinal " +
            ", sg.Hex6GradeFinal " +
            ", sg.SummerGradeFinal " +
            ", sg.IsLockedExamGradeFinal AS IsLockedExamGradeFinalYear " +
            ", sg.IsLockedExamGradeFinal AS IsLockedExamGradeFinalS1T1 " +
            ", sg.IsLockedExamGradeFinal AS IsLockedExamGradeFinalT2 " +
            ", sg.IsLockedExamGradeFinal AS IsLockedExamGradeFinalS2T3 " +
            ", sg.IsLockedYearGradeFinal " +
            ", sg.IsLockedQtr1GradeFinal " +
            ", sg.IsLockedQtr2GradeFinal " +
            ", sg.IsLockedQtr3GradeFinal " +
            ", sg.IsLockedQtr4GradeFinal " +
            ", sg.IsLockedSem1GradeFinal " +
            ", sg.IsLockedSem2GradeFinal " +
            ", sg.IsLockedTri1GradeFinal " +
            ", sg.IsLockedTri2GradeFinal " +
            ", sg.IsLockedTri3GradeFinal " +
            ", sg.IsLockedHex1GradeFinal " +
            ", sg.IsLockedHex2GradeFinal " +
            ", sg.IsLockedHex3GradeFinal " +
            ", sg.IsLockedHex4GradeFinal " +
            ", sg.IsLockedHex5GradeFinal " +
            ", sg.IsLockedHex6GradeFinal " +
            ", sg.IsLockedSummerGradeFinal " +
            ", sg.CommentFinal " +
            ", sg.IsStudentStillInClass " +
            ", sg.TeacherDefinedStudentID " +
            ", sg.ClassSortOrder " +
            ", c.CourseNum " +
            ", c.CourseTermType " +
            ", (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID " +
            ", cs.TermCode " +
            ", cs.Period " +
            ", IFNULL(gc.ExamGradeWeight, 0) AS ExamGradeWeightYear " +
            ", IFNULL(gc.ExamGradeWeight, 0) AS ExamGradeWeightS1T1 " +
            ", IFNULL(gc.ExamGradeWeight, 0) AS ExamGradeWeightT2 " +
            ", IFNULL(gc.ExamGradeWeight, 0) AS ExamGradeWeightS2T3 " +
            ", IFNULL(gc.YearGradeWeight, 0) AS YearGradeWeight " +
            ", IFNULL(gc.Qtr1GradeWeight, 0) AS Qtr1GradeWeight " +
            ", IFNULL(gc.Qtr2GradeWeight, 0) AS Qtr2GradeWeight " +
            ", IFNULL(gc.Qtr3GradeWeight, 0) AS Qtr3GradeWeight " +
            ", IFNULL(gc.Qtr4GradeWeight, 0) AS Qtr4GradeWeight " +
            ", IFNULL(gc.Sem1GradeWeight, 0) AS Sem1GradeWeight " +
            ", IFNULL(gc.Sem2GradeWeight, 0) AS Sem2GradeWeight " +
            ", IFNULL(gc.Tri1GradeWeight, 0) AS Tri1GradeWeight " +
            ", IFNULL(gc.Tri2GradeWeight, 0) AS Tri2GradeWeight " +
            ", IFNULL(gc.Tri3GradeWeight, 0) AS Tri3GradeWeight " +
            ", IFNULL(gc.Hex1GradeWeight, 0) AS Hex1GradeWeight " +
            ", IFNULL(gc.Hex2GradeWeight, 0) AS Hex2GradeWeight " +
            ", IFNULL(gc.Hex3GradeWeight, 0) AS Hex3GradeWeight " +
            ", IFNULL(gc.Hex4GradeWeight, 0) AS Hex4GradeWeight " +
            ", IFNULL(gc.Hex5GradeWeight, 0) AS Hex5GradeWeight " +
            ", IFNULL(gc.Hex6GradeWeight, 0) AS Hex6GradeWeight " +
            ", IFNULL(gc.SummerGradeWeight, 0) AS SummerGradeWeight " +
            ", sg.ExamGradeCurrent AS ExamGradeCurrentYear " +
            ", sg.ExamGradeCurrent AS ExamGradeCurrentS1T1 " +
            ", sg.ExamGradeCurrent AS ExamGradeCurrentT2 " +
            ", sg.ExamGradeCurrent AS ExamGradeCurrentS2T3 " +
            ", sg.YearGradeCurrent " +
            ", sg.Qtr1GradeCurrent " +
            ", sg.Qtr2GradeCurrent " +
            ", sg.Qtr3GradeCurrent " +
            ", sg.Qtr4GradeCurrent " +
            ", sg.Sem1GradeCurrent " +
            ", sg.Sem2GradeCurrent " +
            ", sg.Tri1GradeCurrent " +
            ", sg.Tri2GradeCurrent " +
            ", sg.Tri3GradeCurrent " +
            ", sg.Hex1GradeCurrent " +
            ", sg.Hex2GradeCurrent " +
            ", sg.Hex3GradeCurrent " +
            ", sg.Hex4GradeCurrent " +
            ", sg.Hex5GradeCurrent " +
            ", sg.Hex6GradeCurrent " +
            ", sg.SummerGradeCurrent " +
            ", 0 AS course_section_id_year_sem1 " +
            ", 0 AS course_section_id_year_tri1 " +
            ", 0 AS course_section_id_year_tri2 " +
            ", sg.Sem1CurrentPercentage " +
            ", sg.Sem2CurrentPercentage " +
            ", sg.Tri1CurrentPercentage " +
            ", sg.Tri2CurrentPercentage " +
            ", sg.Tri3CurrentPercentage " +
            ", (CASE WHEN (sg.IsLockedExamGradeFinal = 1 OR sg.IsLockedQtr1GradeFinal = 1 OR sg.IsLockedQtr2GradeFinal = 1 " +
            "OR sg.IsLockedHex1GradeFinal = 1 OR sg.IsLockedHex2GradeFinal = 1 OR sg.IsLockedHex3GradeFinal  = 1)  " +
            "AND cs.TermCode = 2 " +
            "AND sg.Sem1CurrentPercentage = 0 THEN '-' ELSE CONCAT(FORMAT(sg.Sem1CurrentPercentage,2), '%') END) AS Sem1CurrentPercentageDisplay " +
            ", (CASE WHEN (sg.IsLockedExamGradeFinal = 1 OR sg.IsLockedQtr3GradeFinal = 1 OR sg.IsLockedQtr4GradeFinal = 1 " +
            "OR sg.IsLockedHex4GradeFinal = 1 OR sg.IsLockedHex5GradeFinal = 1 OR sg.IsLockedHex6GradeFinal  = 1)  " +
            "AND cs.TermCode = 3 " +
            "AND sg.Sem2CurrentPercentage = 0 THEN '-' ELSE CONCAT(FORMAT(sg.Sem2CurrentPercentage,2), '%') END) AS Sem2CurrentPercentageDisplay " +
            ", (CASE WHEN (sg.IsLockedExamGradeFinal = 1 OR sg.IsLockedHex1GradeFinal = 1 OR sg.IsLockedHex2GradeFinal) AND sg.Tri1CurrentPercentage = 0 " +
            "AND cs.TermCode = 8 THEN '-' ELSE " +
            "CONCAT(FORMAT(sg.Tri1CurrentPercentage,2), '%') END) AS Tri1CurrentPercentageDisplay " +
            ", (CASE WHEN (sg.IsLockedExamGradeFinal = 1 OR sg.IsLockedHex3GradeFinal = 1 OR sg.IsLockedHex4GradeFinal) AND sg.Tri2CurrentPercentage = 0 " +
            "AND cs.TermCode = 9 THEN '-' ELSE " +
            "CONCAT(FORMAT(sg.Tri2CurrentPercentage,2), '%') END) AS Tri2CurrentPercentageDisplay " +
            ", (CASE WHEN (sg.IsLockedExamGradeFinal = 1 OR sg.IsLockedHex5GradeFinal = 1 OR sg.IsLockedHex6GradeFinal) AND sg.Tri3CurrentPercentage = 0 " +
            "AND cs.TermCode = 10 THEN '-' ELSE " +
            "CONCAT(FORMAT(sg.Tri3CurrentPercentage,2), '%') END) AS Tri3CurrentPercentageDisplay " +
            "FROM " + sql_txt_students + " s " +
            "JOIN " + sql_txt_current_grades + " sg ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + sql_txt_sections + " cs ON cs.CourseNum = sg.CourseNumber " +
            "AND cs.SectionID = sg.SectionID " +
            "JOIN " + sql_txt_courses + " c ON c.CourseNum = cs.CourseNum " +
            "JOIN " + sql_txt_gradebook_courses + " gc ON gc.CourseNumber = sg.CourseNumber " +
            "AND gc.SectionID = sg.SectionID " +
            "WHERE gc.CourseNumber = " + gradebook_courses_course_number + " " +
            "AND gc.TeacherNumber = " + GradebookCoursesTeacher + " " +
            "AND gc.SectionID = " + gradebook_courses_section_id + " " +
            "AND sg.IsStudentStillInClass = 1 " +
            "ORDER BY sg.ClassSortOrder, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");



        // all sections of this course taught by the teacher
        DataTable dt_year_sections = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum " +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
            ", sg.GradesID " +
            ", sg.ExamGradeFinal " +
            ", sg.YearGradeFinal " +
            ", sg.Qtr1GradeFinal " +
            ", sg.Qtr2GradeFinal " +
            ", sg.Qtr3GradeFinal " +
            ", sg.Qtr4GradeFinal " +
            ", sg.Sem1GradeFinal " +
            ", sg.Sem2GradeFinal " +
            ", sg.Tri1GradeFinal " +
            ", sg.Tri2GradeFinal " +
            ", sg.Tri3GradeFinal " +
            ", sg.Hex1GradeFinal " +
            ", sg.Hex2GradeFinal " +
            ", sg.Hex3GradeFinal " +
            ", sg.Hex4GradeFinal " +
            ", sg.Hex5GradeFinal " +
            ", sg.Hex6GradeFinal " +
            ", sg.SummerGradeFinal " +
            ", sg.IsLockedExamGradeFinal " +
            ", sg.IsLockedYearGradeFinal " +
            ", sg.IsLockedQtr1GradeFinal " +
            ", sg.IsLockedQtr2GradeFinal " +
            ", sg.IsLockedQtr3GradeFinal " +
            ", sg.IsLockedQtr4GradeFinal " +
            ", sg.IsLockedSem1GradeFinal " +
            ", sg.IsLockedSem2GradeFinal " +
            ", sg.IsLockedTri1GradeFinal " +
            ", sg.IsLockedTri2GradeFinal " +
            ", sg.IsLockedTri3GradeFinal " +
            ", sg.IsLockedHex1GradeFinal " +
            ", sg.IsLockedHex2GradeFinal " +
            ", sg.IsLockedHex3GradeFinal " +
            ", sg.IsLockedHex4GradeFinal " +
            ", sg.IsLockedHex5GradeFinal " +
            ", sg.IsLockedHex6GradeFinal " +
            ", sg.IsLockedSummerGradeFinal " +
            ", sg.CommentFinal " +
            ", sg.IsStudentStillInClass " +
            ", sg.TeacherDefinedStudentID " +
            ", sg.ClassSortOrder " +
            ", sg.SectionID " +
            ", c.CourseNum " +
            ", c.CourseTermType " +
            ", (CASE WHEN c.GradingSchemeID IS NULL THEN 0 ELSE c.GradingSchemeID END) AS GradingSchemeID " +
            ", cs.TermCode " +
            ", cs.Period " +
            "FROM " + sql_txt_students + " s " +
            "JOIN " + sql_txt_current_grades + " sg ON s.StuRefNum = sg.StuRefNum " +
            "JOIN " + sql_txt_sections + " cs ON cs.CourseNum = sg.CourseNumber " +
            "AND cs.SectionID = sg.SectionID " +
            "JOIN " + sql_txt_courses + " c ON c.CourseNum = cs.CourseNum " +
            "WHERE c.CourseNum = " + gradebook_courses_course_number + " " +
            "AND sg.IsStudentStillInClass = 1 " +
            "AND cs.Teacher = " + GradebookCoursesTeacher + ";");

        // for full year courses, copy the grades of the earlier term sections into each row
        for (int i = 0; i < dt_student_grades.Rows.Count; i++)
        {
            // The lookups below search dt_year_sections, which the previous query filled with
            // every enrolled row of this course in sections the same teacher teaches. It covers
            // all sections, not just the selected one, and carries SectionID. This row's student,
            // term type, term code and period build the filters.
            Int64 StuRefNumInLoop = Convert.ToInt64(dt_student_grades.Rows[i]["StuRefNum"]);
            int CourseTermTypeInLoop = Convert.ToInt32(dt_student_grades.Rows[i]["CourseTermType"]);
            int TermCodeInLoop = Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);
            int PeriodInLoop = Convert.ToInt32(dt_student_grades.Rows[i]["Period"]);


            // For a CourseTermType 1 row in a TermCode 3 section, the student's TermCode 2 row of
            // the same course supplies the earlier grades. Rows with any other combination pass
            // through this block unchanged.
            if (CourseTermTypeInLoop == 1 && TermCodeInLoop == 3)
            {
                // The first filter also requires the same Period. The numbers are spliced in
                // unquoted, and DataTable.Select returns the matches in table order, so when
                // several rows match, the first one found is the one used.
                string filter_year_semester_one_prime = "StuRefNum = " + StuRefNumInLoop.ToString() + " " +
                    "AND CourseNum = " + gradebook_courses_course_number + " " +
                    "AND CourseTermType = " + CourseTermTypeInLoop.ToString() + " " +
                    "AND TermCode = 2 " +
                    "AND Period = " + PeriodInLoop.ToString();
                // An empty result here is not an error; it only triggers the looser search below.
                DataRow[] data_row_semester_one = dt_year_sections.Select(filter_year_semester_one_prime);

                // If no TermCode 2 row shares this period, the search drops the Period condition
                // and accepts the student's TermCode 2 row from any period.
                if (data_row_semester_one.Length == 0)
                {
                    string filter_year_semester_one_not_prime = "StuRefNum = " + StuRefNumInLoop.ToString() + " " +
                        "AND CourseNum = " + gradebook_courses_course_number + " " +
                        "AND CourseTermType = " + CourseTermTypeInLoop.ToString() + " " +
                        "AND TermCode = 2";
                    data_row_semester_one = dt_year_sections.Select(filter_year_semester_one_not_prime);
                }

                // If neither search finds a row, this student's columns keep the values from the
                // main query, and course_section_id_year_sem1 stays 0.
                if (data_row_semester_one.Length > 0)
                {
                    // Records which section the copied grades came from, in this row's
                    // course_section_id_year_sem1 column.
                    dt_student_grades.Rows[i]["course_section_id_year_sem1"] = data_row_semester_one[0]["SectionID"].ToString();
                    
                    // The copied grade value and its lock flag are always taken together, so the
                    // grid shows each copied grade with the lock state of the row it came from.
                    dt_student_grades.Rows[i]["Qtr1GradeFinal"] = data_row_semester_one[0]["Qtr1GradeFinal"];
                    dt_student_grades.Rows[i]["IsLockedQtr1GradeFinal"] = data_row_semester_one[0]["IsLockedQtr1GradeFinal"];
                    dt_student_grades.Rows[i]["Qtr2GradeFinal"] = data_row_semester_one[0]["Qtr2GradeFinal"];
                    dt_student_grades.Rows[i]["IsLockedQtr2GradeFinal"] = data_row_semester_one[0]["IsLockedQtr2GradeFinal"];

                    // The three Hex columns are copied from the same source row as the quarters,
                    // so a TermCode 3 row shows that section's first three Hex grades whether or
                    // not the grading scheme displays them.
                    dt_student_grades.Rows[i]["Hex1GradeFinal"] = data_row_semester_one[0]["Hex1GradeFinal"];
                    dt_student_grades.Rows[i]["IsLockedHex1GradeFinal"] = data_row_semester_one[0]["IsLockedHex1GradeFinal"];
                    dt_student_grades.Rows[i]["Hex2GradeFinal"] = data_row_semester_one[0]["Hex2GradeFinal"];
                    dt_student_grades.Rows[i]["IsLockedHex2GradeFinal"] = data_row_semester_one[0]["IsLockedHex2GradeFinal"];
                    dt_student_grades.Rows[i]["Hex3GradeFinal"] = data_row_semester_one[0]["Hex3GradeFinal"];
                    dt_student_grades.Rows[i]["IsLockedHex3GradeFinal"] = data_row_semester_one[0]["IsLockedHex3GradeFinal"];
                    
                    // The Sem1 final grade and its lock flag also come from the TermCode 2 row,
                    // replacing whatever this section's own row held for Sem1.
                    dt_student_grades.Rows[i]["Sem1GradeFinal"] = data_row_semester_one[0]["Sem1GradeFinal"];
                    dt_student_grades.Rows[i]["IsLockedSem1GradeFinal"] = data_row_semester_one[0]["IsLockedSem1GradeFinal"];

                    // Only the S1T1 exam alias is replaced. ExamGradeFinalYear and the other exam
                    // aliases still hold this section's own exam grade, which is why the main
                    // query selected the exam under separate names.
                    dt_student_grades.Rows[i]["ExamGradeFinalS1T1"] = data_row_semester_one[0]["ExamGradeFinal"];
                    dt_student_grades.Rows[i]["IsLockedExamGradeFinalS1T1"] = data_row_semester_one[0]["IsLockedExamGradeFinal"];
                }
            }

            // CourseTermType 17 rows take earlier-term data from sections with lower term codes. A
            // TermCode 9 row pulls from TermCode 8, a TermCode 10 row pulls from both 8 and 9, and
            // a TermCode 8 row is left as it is.
            if (CourseTermTypeInLoop == 17)
            {
                if (TermCodeInLoop == 9)
                {
                    // Same two-step search as the semester case: first the same Period, then any
                    // Period, with the first matching TermCode 8 row winning.
                    string filter_year_tri1_prime = "StuRefNum = " + StuRefNumInLoop.ToString() + " " +
                        "AND CourseNum = " + gradebook_courses_course_number + " " +
                        "AND CourseTermType = " + CourseTermTypeInLoop.ToString() + " " +
                        "AND TermCode = 8 " +
                        "AND Period = " + PeriodInLoop.ToString();
                    DataRow[] data_row_year_tri1_prime = dt_year_sections.Select(filter_year_tri1_prime);

                    // This fallback runs only when no TermCode 8 row shares the current row's
                    // period.
                    if (data_row_year_tri1_prime.Length == 0)
                    {
                        string filter_year_tri1_not_prime = "StuRefNum = " + StuRefNumInLoop.ToString() + " " +
                            "AND CourseNum = " + gradebook_courses_course_number + " " +
                            "AND CourseTermType = " + CourseTermTypeInLoop.ToString() + " " +
                            "AND TermCode = 8";
                        data_row_year_tri1_prime = dt_year_sections.Select(filter_year_tri1_not_prime);
                    }

                    // When a TermCode 8 row is found, its section id goes into
                    // course_section_id_year_tri1, and its first two Hex grades, Tri1 grade and
                    // exam are copied with their lock flags.
                    if (data_row_year_tri1_prime.Length > 0)
                    {
                        dt_student_grades.Rows[i]["course_section_id_year_tri1"] = data_row_year_tri1_prime[0]["SectionID"].ToString();

                        // Only Hex1 and Hex2 come from the TermCode 8 row. Hex3 and later stay as
                        // this row's own values.
                        dt_student_grades.Rows[i]["Hex1GradeFinal"] = data_row_year_tri1_prime[0]["Hex1GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedHex1GradeFinal"] = data_row_year_tri1_prime[0]["IsLockedHex1GradeFinal"];
                        dt_student_grades.Rows[i]["Hex2GradeFinal"] = data_row_year_tri1_prime[0]["Hex2GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedHex2GradeFinal"] = data_row_year_tri1_prime[0]["IsLockedHex2GradeFinal"];

                        // Tri1 and its lock replace this row's Tri1 values.
                        dt_student_grades.Rows[i]["Tri1GradeFinal"] = data_row_year_tri1_prime[0]["Tri1GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedTri1GradeFinal"] = data_row_year_tri1_prime[0]["IsLockedTri1GradeFinal"];

                        // The TermCode 8 exam goes into the S1T1 alias, leaving the Year, T2 and
                        // S2T3 exam aliases with this section's own exam.
                        dt_student_grades.Rows[i]["ExamGradeFinalS1T1"] = data_row_year_tri1_prime[0]["ExamGradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedExamGradeFinalS1T1"] = data_row_year_tri1_prime[0]["IsLockedExamGradeFinal"];
                    }
                }
                // A TermCode 10 row needs both earlier sections. This first lookup repeats the
                // TermCode 8 copy done for TermCode 9 rows, and the second lookup below fetches
                // the TermCode 9 data.
                if (TermCodeInLoop == 10)
                {
                    string filter_year_tri1_prime = "StuRefNum = " + StuRefNumInLoop.ToString() + " " +
                        "AND CourseNum = " + gradebook_courses_course_number + " " +
                        "AND CourseTermType = " + CourseTermTypeInLoop.ToString() + " " +
                        "AND TermCode = 8 " +
                        "AND Period = " + PeriodInLoop.ToString();
                    // Rows are matched on student, course and term type as well as term code, so
                    // rows of other courses or other term types in dt_year_sections never qualify.
                    DataRow[] data_row_year_tri1 = dt_year_sections.Select(filter_year_tri1_prime);

                    // The fallback ignores Period, accepting a TermCode 8 row from any period of
                    // this course.
                    if (data_row_year_tri1.Length == 0)
                    {
                        string filter_year_tri1_not_prime = "StuRefNum = " + StuRefNumInLoop.ToString() + " " +
                            "AND CourseNum = " + gradebook_courses_course_number + " " +
                            "AND CourseTermType = " + CourseTermTypeInLoop.ToString() + " " +
                            "AND TermCode = 8";
                        data_row_year_tri1 = dt_year_sections.Select(filter_year_tri1_not_prime);
                    }

                    // Fills exactly the same columns as the TermCode 9 case above: the tri1
                    // section id, Hex1, Hex2, Tri1 and the S1T1 exam, each with its lock.
                    if (data_row_year_tri1.Length > 0)
                    {
                        dt_student_grades.Rows[i]["course_section_id_year_tri1"] = data_row_year_tri1[0]["SectionID"].ToString();

                        dt_student_grades.Rows[i]["Hex1GradeFinal"] = data_row_year_tri1[0]["Hex1GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedHex1GradeFinal"] = data_row_year_tri1[0]["IsLockedHex1GradeFinal"];
                        dt_student_grades.Rows[i]["Hex2GradeFinal"] = data_row_year_tri1[0]["Hex2GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedHex2GradeFinal"] = data_row_year_tri1[0]["IsLockedHex2GradeFinal"];


                        // As in the TermCode 9 path, Tri1 and its lock come from the TermCode 8
                        // section.
                        dt_student_grades.Rows[i]["Tri1GradeFinal"] = data_row_year_tri1[0]["Tri1GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedTri1GradeFinal"] = data_row_year_tri1[0]["IsLockedTri1GradeFinal"];

                        // The exam from the TermCode 8 row goes only into the S1T1 alias.
                        dt_student_grades.Rows[i]["ExamGradeFinalS1T1"] = data_row_year_tri1[0]["ExamGradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedExamGradeFinalS1T1"] = data_row_year_tri1[0]["IsLockedExamGradeFinal"];
                    }

                    // Second lookup, for the TermCode 9 row, with the same rule: the same Period
                    // first, then any Period.
                    string filter_year_tri2_prime = "StuRefNum = " + StuRefNumInLoop.ToString() + " " +
                        "AND CourseNum = " + gradebook_courses_course_number + " " +
                        "AND CourseTermType = " + CourseTermTypeInLoop.ToString() + " " +
                        "AND TermCode = 9 " +
                        "AND Period = " + PeriodInLoop.ToString();
                    // This result does not depend on whether the TermCode 8 search succeeded.
                    // Either copy can happen without the other.
                    DataRow[] data_row_year_tri2_prime = dt_year_sections.Select(filter_year_tri2_prime);

                    // Runs only when no TermCode 9 row shares the current row's period.
                    if (data_row_year_tri2_prime.Length == 0)
                    {
                        string filter_year_tri2_not_prime = "StuRefNum = " + StuRefNumInLoop.ToString() + " " +
                            "AND CourseNum = " + gradebook_courses_course_number + " " +
                            "AND CourseTermType = " + CourseTermTypeInLoop.ToString() + " " +
                            "AND TermCode = 9";
                        data_row_year_tri2_prime = dt_year_sections.Select(filter_year_tri2_not_prime);
                    }

                    // When a TermCode 9 row is found, its section id goes into
                    // course_section_id_year_tri2, and Hex3, Hex4, Tri2 and its exam are copied
                    // with their locks.
                    if (data_row_year_tri2_prime.Length > 0)
                    {
                        // Held apart from the tri1 section id, so the row keeps both source
                        // sections.
                        dt_student_grades.Rows[i]["course_section_id_year_tri2"] = data_row_year_tri2_prime[0]["SectionID"].ToString();

                        // Hex3 and Hex4 with their locks come from the TermCode 9 section, while
                        // Hex1 and Hex2 came from TermCode 8 above.
                        dt_student_grades.Rows[i]["Hex3GradeFinal"] = data_row_year_tri2_prime[0]["Hex3GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedHex3GradeFinal"] = data_row_year_tri2_prime[0]["IsLockedHex3GradeFinal"];
                        dt_student_grades.Rows[i]["Hex4GradeFinal"] = data_row_year_tri2_prime[0]["Hex4GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedHex4GradeFinal"] = data_row_year_tri2_prime[0]["IsLockedHex4GradeFinal"];

                        // The Tri2 grade and its lock come from the TermCode 9 section.
                        dt_student_grades.Rows[i]["Tri2GradeFinal"] = data_row_year_tri2_prime[0]["Tri2GradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedTri2GradeFinal"] = data_row_year_tri2_prime[0]["IsLockedTri2GradeFinal"];

                        // The TermCode 9 exam goes into the T2 alias, so a TermCode 10 row can
                        // show three exams from three sections: S1T1, T2 and its own.
                        dt_student_grades.Rows[i]["ExamGradeFinalT2"] = data_row_year_tri2_prime[0]["ExamGradeFinal"];
                        dt_student_grades.Rows[i]["IsLockedExamGradeFinalT2"] = data_row_year_tri2_prime[0]["IsLockedExamGradeFinal"];
                    }
                }
            }
        }

        // All grade and percentage columns, indexes 1 to 26, are hidden first, so each switch
        // branch below only has to turn on what it shows and nothing turned on earlier carries
        // over. Column 0 is never changed by this method.
        gv_main.Columns[1].Visible = false; // ExamGradeFinalS1T1
        gv_main.Columns[2].Visible = false; // Qtr1GradeFinal
        gv_main.Columns[3].Visible = false; // Qtr2GradeFinal
        gv_main.Columns[4].Visible = false; // Hex1GradeFinal
        gv_main.Columns[5].Visible = false; // Hex2GradeFinal
        gv_main.Columns[6].Visible = false; // Tri1GradeFinal
        gv_main.Columns[7].Visible = false; // Hex3GradeFinal
        gv_main.Columns[8].Visible = false; // Sem1GradeFinal
        gv_main.Columns[9].Visible = false; // Hex4GradeFinal
        gv_main.Columns[10].Visible = false; // ExamGradeFinalT2
        gv_main.Columns[11].Visible = false; // Tri2GradeFinal
        gv_main.Columns[12].Visible = false; // Qtr3GradeFinal
        gv_main.Columns[13].Visible = false; // Qtr4GradeFinal
        gv_main.Columns[14].Visible = false; // Hex5GradeFinal
        gv_main.Columns[15].Visible = false; // Hex6GradeFinal
        gv_main.Columns[16].Visible = false; // ExamGradeFinalS2T3
        gv_main.Columns[17].Visible = false; // Tri3GradeFinal
        gv_main.Columns[18].Visible = false; // Sem2GradeFinal
        gv_main.Columns[19].Visible = false; // ExamGradeFinalYear
        gv_main.Columns[20].Visible = false; // YearGradeFinal
        gv_main.Columns[21].Visible = false; // SummerGradeFinal
        gv_main.Columns[22].Visible = false; // Sem1CurrentPercentage
        gv_main.Columns[23].Visible = false; // Sem2CurrentPercentage
        gv_main.Columns[24].Visible = false; // Tri1CurrentPercentage
        gv_main.Columns[25].Visible = false; // Tri2CurrentPercentage
        gv_main.Columns[26].Visible = false; // Tri3CurrentPercentage

        // Disabled until a grading scheme branch enables it. The default branch and the branches
        // that never enable it leave the weights button off.
        btn_weights.Enabled = false;

        // Reset before the checks below, which can only set it to false.
        can_calc_using_weights = true;

        // Grade calculation settings for this exact course, section and teacher. They are used
        // only to decide whether percentage columns may appear and which notices to show.
        DataTable dt_grade_calculations = DataAccess.RunSqlQuerywithDataTable("SELECT * " +
            "FROM " + sql_txt_grade_calc + " " +
            "WHERE CourseNumber = " + gradebook_courses_course_number + " " +
            "AND SectionID = " + gradebook_courses_section_id + " " +
            "AND TeacherNumber = " + GradebookCoursesTeacher + ";");

        // see if this is grade scale based
        data_row_continuous_grade_scale = dt_grade_calculations.Select("GradeCalculationType = 3");
        // Any grade-scale-based calculation row, in any term, is enough to suppress every
        // percentage column.
        data_row = dt_grade_calculations.Select("IsGradeScaleBased = 1");

        // Reset so that a branch which makes no cutoff comparison leaves it at true.
        is_identical_cutoffs = true;

        // The rows are ordered by GradeTermCode, then by CutoffNumber descending, and
        // DataView.ToTable keeps that order in each slice, so two slices are handed to
        // IsIdenticalCutoffs in a consistent order. LogicRuleLimitNumberCount is a constant 0
        // column.
        dt_grade_cutoffs = DataAccess.RunSqlQuerywithDataTable("SELECT GradeTermCode " +
            ", GradeNumber " +
            ", CutoffNumber " +
            ", LogicRuleLimitNumber " +
            ", 0  AS LogicRuleLimitNumberCount " +
            " FROM " + sql_txt_cutoffs + " " +
            "WHERE TeacherNumber = " + GradebookCoursesTeacher + " " +
            "AND CourseNumber = " + gradebook_courses_course_number + " " +
            "AND SectionID = " + gradebook_courses_section_id + " " +
            "ORDER BY GradeTermCode, CutoffNumber DESC;");

        // current percentages cannot be shown when letter grades, logic rules or grade scales are used
        if (is_always_use_letter_grades_to_calc || data_row_continuous_grade_scale.Length > 0 || data_row.Length > 0)
        {
            // Once false, nothing below sets it back to true. Each percentage column needs this
            // flag and is_identical_cutoffs both true.
            can_calc_using_weights = false;
        }

        // With no enrolled students the whole switch is skipped: every grade column stays hidden,
        // the weights button stays disabled, and an empty table is bound.
        if (dt_student_grades.Rows.Count > 0)
        {
            // The first row stands for all rows because the query restricts to one course and one
            // section, so CourseTermType, GradingSchemeID and TermCode are the same on every row.
            course_term_type = Convert.ToInt32(dt_student_grades.Rows[0]["CourseTermType"]);
            grading_scheme_id = Convert.ToInt32(dt_student_grades.Rows[0]["GradingSchemeID"]);
            course_section_term_code = Convert.ToInt32(dt_student_grades.Rows[0]["TermCode"]);
            // The scheme id and section term code go into hidden fields only here, inside the
            // non-empty check.
            hdn_grading_scheme_id.Value = Convert.ToString(grading_scheme_id);
            hdn_course_section_term_code.Value = Convert.ToString(course_section_term_code);

            // The grading scheme id picks a layout, and inside most cases the section term code
            // picks the columns. Headers with brackets show the weight from the first row; for
            // example, a Qtr1GradeWeight of 25 gives "Qtr1 [25]". An id not listed falls to
            // default, and a term code not listed inside a case turns on no columns.
            switch (grading_scheme_id)
            {
                // Scheme 1: TermCode 2 shows Qtr1 and Qtr2 with weights plus an unweighted Sem1.
                // TermCode 3 adds Qtr3, Qtr4 and Sem2 with weights, a weighted Sem1, an optional
                // year exam and Yr. Both can show a semester percentage.
                case 1:

                    // Enabled for the whole case, so even a term code with no inner case leaves
                    // the weights button on.
                    btn_weights.Enabled = true;

                    switch (course_section_term_code)
                    {
                        // For a TermCode 2 section, only the first two quarters and Sem1 become
                        // visible.
                        case 2:
                            // this is semester one course section
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            // The weight is read from the first row only. All rows share one
                            // gradebook course here, so they hold the same weight, and a missing
                            // weight shows as "[0]" because of the IFNULL.
                            gv_main.Columns[2].HeaderText = "Qtr1 [" + dt_student_grades.Rows[0]["Qtr1GradeWeight"] + "]";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2 [" + dt_student_grades.Rows[0]["Qtr2GradeWeight"] + "]";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            // semester one
                            dv = new DataView(dt_grade_cutoffs);
                            // Cutoff rows for GradeTermCode 4 and 5 are compared. The outcome
                            // replaces is_identical_cutoffs and decides whether column 22 appears.
                            dv.RowFilter = "GradeTermCode = " + 4;
                            dt17 = dv.ToTable();
                            dv2 = new DataView(dt_grade_cutoffs);
                            dv2.RowFilter = "GradeTermCode = " + 5;
                            dt18 = dv2.ToTable();
                            // course_term_type is passed so the comparison can depend on the
                            // course's term type.
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt18, course_term_type);

                            // Column 22 appears only when percentages are allowed and the two
                            // cutoff slices matched. For example, a letter-grade preference hides
                            // it even when the cutoffs match.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[22].Visible = true;// Sem1CurrentPercentage
                                gv_main.Columns[22].HeaderText = "Sem1 Percentage";
                            }

                            break;

                        // For a TermCode 3 section, the earlier quarters and Sem1 are also shown,
                        // using the values the loop copied from the TermCode 2 row when the course
                        // term type is 1.
                        case 3:
                            // this is semester two course section
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            // Here Sem1 carries its weight in the header, and Qtr1 and Qtr2 are
                            // plain, the reverse of the TermCode 2 layout.
                            gv_main.Columns[8].HeaderText = "Sem1 [" + dt_student_grades.Rows[0]["Sem1GradeWeight"] + "]";
                            gv_main.Columns[12].Visible = true; // Qtr3GradeFinal
                            gv_main.Columns[12].HeaderText = "Qtr3 [" + dt_student_grades.Rows[0]["Qtr3GradeWeight"] + "]";
                            gv_main.Columns[13].Visible = true; // Qtr4GradeFinal
                            gv_main.Columns[13].HeaderText = "Qtr4 [" + dt_student_grades.Rows[0]["Qtr4GradeWeight"] + "]";
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2 [" + dt_student_grades.Rows[0]["Sem2GradeWeight"] + "]";
                            // All four exam weight aliases come from the same gc.ExamGradeWeight,
                            // so any exam header shows the same number; a weight of 20 gives "Exam
                            // [20]".
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                                gv_main.Columns[19].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightYear"] + "]";
                            }
                            gv_main.Columns[20].Visible = true; // YearGradeFinal
                            gv_main.Columns[20].HeaderText = "Yr";

                            // semester two
                            dv3 = new DataView(dt_grade_cutoffs);
                            // The Sem2 check compares the GradeTermCode 6 and 7 slices. Nothing
                            // from 4 or 5 is compared on this path.
                            dv3.RowFilter = "GradeTermCode = " + 6;
                            dt19 = dv3.ToTable();
                            dv4 = new DataView(dt_grade_cutoffs);
                            dv4.RowFilter = "GradeTermCode = " + 7;
                            dt20 = dv4.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt19, dt20, course_term_type);

                            // Column 23 is the Sem2 percentage, gated the same way as Sem1 on the
                            // TermCode 2 path.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[23].Visible = true;// Sem2CurrentPercentage
                                gv_main.Columns[23].HeaderText = "Sem2 Percentage";
                            }
                            break;
                    }

                    break;

                // Scheme 2 is like scheme 1 but uses the semester exam columns. TermCode 2 shows
                // exam column 1 with the S1T1 weight. TermCode 3 shows a plain column 1 plus
                // column 16 with the S2T3 weight, and no year exam or Yr column.
                case 2:

                    btn_weights.Enabled = true;

                    switch (course_section_term_code)
                    {
                        // The 4/5 comparison runs first, because the exam check below only runs
                        // when this one matched.
                        case 2:

                            // semester one
                            dv = new DataView(dt_grade_cutoffs);
                            dv.RowFilter = "GradeTermCode = " + 4;
                            dt17 = dv.ToTable();
                            dv2 = new DataView(dt_grade_cutoffs);
                            dv2.RowFilter = "GradeTermCode = " + 5;
                            dt18 = dv2.ToTable();
                            // This result is kept when exams are not included in course menus.
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt18, course_term_type);

                            // With exams included, the exam column appears and the exam's cutoffs
                            // join the check.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS1T1"] + "]";

                                // Only when 4 and 5 matched is GradeTermCode 19 compared with 4. A
                                // mismatch there turns the flag false and hides the percentage.
                                // When 4 and 5 already differ, the flag is already false and no
                                // further comparison is needed.
                                if (is_identical_cutoffs)
                                {
                                    dv17 = new DataView(dt_grade_cutoffs);
                                    dv17.RowFilter = "GradeTermCode = " + 19;
                                    dt21 = dv17.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt21, course_term_type);
                                }
                            }

                            // Quarter headers carry weights and Sem1 is plain on this path.
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1 [" + dt_student_grades.Rows[0]["Qtr1GradeWeight"] + "]";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2 [" + dt_student_grades.Rows[0]["Qtr2GradeWeight"] + "]";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            // The result of the last comparison decides column 22: the 4/5 check,
                            // or the 4/19 check when exams are included.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[22].Visible = true;// Sem1CurrentPercentage
                                gv_main.Columns[22].HeaderText = "Sem1 Percentage";
                            }

                            break;

                        // The semester-two layout starts by repeating the semester-one columns
                        // without weights, before adding the Qtr3, Qtr4 and Sem2 columns.
                        case 3:
                            // semester two course section

                            if (is_include_exams_in_course_menus)
                            {
                                // On the TermCode 3 path the first exam column is shown without a
                                // weight, and the weighted header goes on column 16 further down.
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            // Only the second-half quarters carry weights in this layout.
                            gv_main.Columns[12].Visible = true; // Qtr3GradeFinal
                            gv_main.Columns[12].HeaderText = "Qtr3 [" + dt_student_grades.Rows[0]["Qtr3GradeWeight"] + "]";
                            gv_main.Columns[13].Visible = true; // Qtr4GradeFinal
                            gv_main.Columns[13].HeaderText = "Qtr4 [" + dt_student_grades.Rows[0]["Qtr4GradeWeight"] + "]";

                            // GradeTermCode 6 and 7 slices are compared, the same pair the scheme
                            // 1 TermCode 3 path uses.
                            dv5 = new DataView(dt_grade_cutoffs);
                            dv5.RowFilter = "GradeTermCode = " + 6;
                            dt22 = dv5.ToTable();
                            dv6 = new DataView(dt_grade_cutoffs);
                            dv6.RowFilter = "GradeTermCode = " + 7;
                            dt23 = dv6.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt22, dt23, course_term_type);

                            // Column 16 shows the S2T3 exam alias, which on this path holds the
                            // section's own exam because the loop only replaces the S1T1 and T2
                            // copies.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS2T3"] + "]";

                                // GradeTermCode 20 is compared with 6 only after 6 and 7 matched.
                                // The S1T1 exam's cutoffs are not compared on this path.
                                if (is_identical_cutoffs)
                                {
                                    dv18 = new DataView(dt_grade_cutoffs);
                                    dv18.RowFilter = "GradeTermCode = " + 20;
                                    dt24 = dv18.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt22, dt24, course_term_type);
                                }
                            }
                            // Sem2 is shown plain here, unlike scheme 1, which puts its weight in
                            // the header.
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2";


                            // Column 23 depends on the 6/7 check, or the 6/20 check when exams are
                            // included.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[23].Visible = true;// Sem2CurrentPercentage
                                gv_main.Columns[23].HeaderText = "Sem2 Percentage";
                            }
                            break;
                    }

                    break;

                // Scheme 3 uses only quarters and the year grade, with no semester columns and no
                // percentage columns. The weights button is enabled only for TermCode 3.
                case 3:

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:
                            // TermCode 2 shows the first two quarters unweighted, and the weights
                            // button stays disabled from the reset.
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2";
                            break;

                        // semester two course section
                        case 3:
                            // Enabled only in this inner case, so a scheme 3 section with TermCode
                            // 2 cannot open the weights.
                            btn_weights.Enabled = true;

                            // All four quarters carry weights here, followed by the optional year
                            // exam and Yr.
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1 [" + dt_student_grades.Rows[0]["Qtr1GradeWeight"] + "]";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2 [" + dt_student_grades.Rows[0]["Qtr2GradeWeight"] + "]";
                            gv_main.Columns[12].Visible = true; // Qtr3GradeFinal
                            gv_main.Columns[12].HeaderText = "Qtr3 [" + dt_student_grades.Rows[0]["Qtr3GradeWeight"] + "]";
                            gv_main.Columns[13].Visible = true; // Qtr4GradeFinal
                            gv_main.Columns[13].HeaderText = "Qtr4 [" + dt_student_grades.Rows[0]["Qtr4GradeWeight"] + "]";

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                                gv_main.Columns[19].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightYear"] + "]";
                            }
                            gv_main.Columns[20].Visible = true; // YearGradeFinal
                            gv_main.Columns[20].HeaderText = "Yr";

                            break;

                    }

                    break;

                // Scheme 4 shows quarters and semester exam columns with no weights, no weights
                // button and no cutoff checks, so is_identical_cutoffs stays true and no cutoff
                // notice appears.
                case 4:

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:

                            // The TermCode 2 layout has the optional exam in column 1, then Qtr1
                            // and Qtr2.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2";
                            break;

                        // semester two course section
                        case 3:

                            // The TermCode 3 layout shows all four quarters with exams in column 1
                            // and column 16 when exams are included; there is no year or semester
                            // column.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2";
                            gv_main.Columns[12].Visible = true; // Qtr3GradeFinal
                            gv_main.Columns[12].HeaderText = "Qtr3";
                            gv_main.Columns[13].Visible = true; // Qtr4GradeFinal
                            gv_main.Columns[13].HeaderText = "Qtr4";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;
                    }

                    break;

                // Scheme 5 is the Hex version of scheme 1: Hex1 to Hex3 with weights and a plain
                // Sem1 for TermCode 2, and Hex1 to Hex6, weighted Sem1 and Sem2, optional year
                // exam and Yr for TermCode 3.
                case 5:

                    btn_weights.Enabled = true;

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:

                            // Hex columns sit at indexes 4, 5, 7, 9, 14 and 15, between the
                            // quarter, trimester and semester columns, which is why the indexes
                            // are not consecutive.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1 [" + dt_student_grades.Rows[0]["Hex1GradeWeight"] + "]";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2 [" + dt_student_grades.Rows[0]["Hex2GradeWeight"] + "]";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3 [" + dt_student_grades.Rows[0]["Hex3GradeWeight"] + "]";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            // hexamesters
                            dv7 = new DataView(dt_grade_cutoffs);
                            // Cutoff rows for GradeTermCode 11, 12 and 13 are sliced into dt25,
                            // dt26 and dt30 and compared pairwise in the condition below.
                            dv7.RowFilter = "GradeTermCode = " + 11;
                            dt25 = dv7.ToTable();
                            dv8 = new DataView(dt_grade_cutoffs);
                            dv8.RowFilter = "GradeTermCode = " + 12;
                            dt26 = dv8.ToTable();
                            dv12 = new DataView(dt_grade_cutoffs);
                            dv12.RowFilter = "GradeTermCode = " + 13;
                            dt30 = dv12.ToTable();
                            if (Gradebook.IsIdenticalCutoffs(dt25, dt26, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt25, dt30, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt26, dt30, course_term_type))
                            {
                                is_identical_cutoffs = true;
                            }

                            // Column 22 is gated on percentages being allowed and on the flag's
                            // value after the Hex comparison above.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[22].Visible = true;// Sem1CurrentPercentage
                                gv_main.Columns[22].HeaderText = "Sem1 Percentage";
                            }

                            break;

                        // semester two course section
                        case 3:

                            // Hex1 to Hex3 are plain on this path, while Sem1 shows
                            // Sem1GradeWeight.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1 [" + dt_student_grades.Rows[0]["Sem1GradeWeight"] + "]";
                            // Hex4 to Hex6 and Sem2 carry weights, read from the first row like
                            // every header.
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4 [" + dt_student_grades.Rows[0]["Hex4GradeWeight"] + "]";
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5 [" + dt_student_grades.Rows[0]["Hex5GradeWeight"] + "]";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6 [" + dt_student_grades.Rows[0]["Hex6GradeWeight"] + "]";
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2 [" + dt_student_grades.Rows[0]["Sem2GradeWeight"] + "]";
                            // The year exam header uses the ExamGradeWeightYear alias, the same
                            // gc.ExamGradeWeight value as every other exam alias.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                                gv_main.Columns[19].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightYear"] + "]";
                            }
                            gv_main.Columns[20].Visible = true; // YearGradeFinal
                            gv_main.Columns[20].HeaderText = "Yr";

                            // hexamesters
                            dv9 = new DataView(dt_grade_cutoffs);
                            // GradeTermCode 14, 15 and 16 are sliced into dt27, dt28 and dt29 and
                            // compared pairwise below.
                            dv9.RowFilter = "GradeTermCode = " + 14;
                            dt27 = dv9.ToTable();
                            dv10 = new DataView(dt_grade_cutoffs);
                            dv10.RowFilter = "GradeTermCode = " + 15;
                            dt28 = dv10.ToTable();
                            dv11 = new DataView(dt_grade_cutoffs);
                            dv11.RowFilter = "GradeTermCode = " + 16;
                            dt29 = dv11.ToTable();
                            if (Gradebook.IsIdenticalCutoffs(dt27, dt28, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt27, dt29, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt28, dt29, course_term_type))
                            {
                                is_identical_cutoffs = true;
                            }

                            // Column 23 is gated in the same way as column 22 on the TermCode 2
                            // path.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[23].Visible = true;// Sem2CurrentPercentage
                                gv_main.Columns[23].HeaderText = "Sem2 Percentage";
                            }
                            break;
                    }

                    break;

                // Scheme 6 is the Hex version of scheme 2: semester exam columns with weights, Hex
                // columns in place of quarters, and no year columns.
                case 6:

                    btn_weights.Enabled = true;

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:
                            
                            // hexamesters
                            dv7 = new DataView(dt_grade_cutoffs);
                            // The Hex slices for GradeTermCode 11, 12 and 13 reuse the names dv7,
                            // dv8, dv12, dt25, dt26 and dt30 from scheme 5. Only one case runs per
                            // call, so they never clash.
                            dv7.RowFilter = "GradeTermCode = " + 11;
                            dt25 = dv7.ToTable();
                            dv8 = new DataView(dt_grade_cutoffs);
                            dv8.RowFilter = "GradeTermCode = " + 12;
                            dt26 = dv8.ToTable();
                            dv12 = new DataView(dt_grade_cutoffs);
                            dv12.RowFilter = "GradeTermCode = " + 13;
                            dt30 = dv12.ToTable();
                            if (Gradebook.IsIdenticalCutoffs(dt25, dt26, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt25, dt30, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt26, dt30, course_term_type))
                            {
                                is_identical_cutoffs = true;
                            }

                            // With exams included, column 1 shows the S1T1 exam weight and the
                            // exam cutoffs are checked too.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS1T1"] + "]";

                                // GradeTermCode 19 is compared with the 11 slice (dt25) only while
                                // the flag is true, and the result replaces the flag.
                                if (is_identical_cutoffs)
                                {
                                    dv17 = new DataView(dt_grade_cutoffs);
                                    dv17.RowFilter = "GradeTermCode = " + 19;
                                    dt21 = dv17.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt25, dt21, course_term_type);
                                }
                            }

                            // Hex1 to Hex3 carry weights, and Sem1 is plain.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1 [" + dt_student_grades.Rows[0]["Hex1GradeWeight"] + "]";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2 [" + dt_student_grades.Rows[0]["Hex2GradeWeight"] + "]";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3 [" + dt_student_grades.Rows[0]["Hex3GradeWeight"] + "]";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            // Column 22 follows the flag left by the Hex comparison and the
                            // optional exam comparison.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[22].Visible = true;// Sem1CurrentPercentage
                                gv_main.Columns[22].HeaderText = "Sem1 Percentage";
                            }

                            break;

                        // semester two course section
                        case 3:
                            
                            // The TermCode 3 layout shows a plain exam in column 1, plain Hex1 to
                            // Hex3 and Sem1, and then weighted Hex4 to Hex6.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            // Only the second-half Hex columns show weights here.
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4 [" + dt_student_grades.Rows[0]["Hex4GradeWeight"] + "]";
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5 [" + dt_student_grades.Rows[0]["Hex5GradeWeight"] + "]";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6 [" + dt_student_grades.Rows[0]["Hex6GradeWeight"] + "]";

                            // hexamesters
                            dv9 = new DataView(dt_grade_cutoffs);
                            // GradeTermCode 14, 15 and 16 are sliced and compared pairwise, as in
                            // scheme 5's TermCode 3 path.
                            dv9.RowFilter = "GradeTermCode = " + 14;
                            dt27 = dv9.ToTable();
                            dv10 = new DataView(dt_grade_cutoffs);
                            dv10.RowFilter = "GradeTermCode = " + 15;
                            dt28 = dv10.ToTable();
                            dv11 = new DataView(dt_grade_cutoffs);
                            dv11.RowFilter = "GradeTermCode = " + 16;
                            dt29 = dv11.ToTable();
                            if (Gradebook.IsIdenticalCutoffs(dt27, dt28, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt27, dt29, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt28, dt29, course_term_type))
                            {
                                is_identical_cutoffs = true;
                            }

                            // The second exam column, 16, shows the S2T3 weight.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS2T3"] + "]";

                                // GradeTermCode 20 is compared with the 14 slice (dt27) only while
                                // the flag is true.
                                if (is_identical_cutoffs)
                                {
                                    dv18 = new DataView(dt_grade_cutoffs);
                                    dv18.RowFilter = "GradeTermCode = " + 20;
                                    dt24 = dv18.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt27, dt24, course_term_type);
                                }
                            }
                            // Sem2 is shown without a weight in this scheme.
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2";


                            // Column 23 follows the flag as it stands after the checks above.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[23].Visible = true;// Sem2CurrentPercentage
                                gv_main.Columns[23].HeaderText = "Sem2 Percentage";
                            }
                            break;
                    }

                    break;

                // Scheme 7 is the Hex version of scheme 3: a plain Hex1 to Hex3 for TermCode 2,
                // and for TermCode 3 all six Hex columns with weights, the optional year exam and
                // Yr.
                case 7:

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:
                            // No weights button or headers for the TermCode 2 section in this
                            // scheme.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";
                            break;

                        // semester two course section
                        case 3:
                            // The button is enabled only for the TermCode 3 section.
                            btn_weights.Enabled = true;

                            // All six Hex columns show weights, and no semester columns appear.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1 [" + dt_student_grades.Rows[0]["Hex1GradeWeight"] + "]";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2 [" + dt_student_grades.Rows[0]["Hex2GradeWeight"] + "]";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3 [" + dt_student_grades.Rows[0]["Hex3GradeWeight"] + "]";
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4 [" + dt_student_grades.Rows[0]["Hex4GradeWeight"] + "]";
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5 [" + dt_student_grades.Rows[0]["Hex5GradeWeight"] + "]";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6 [" + dt_student_grades.Rows[0]["Hex6GradeWeight"] + "]";

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                                gv_main.Columns[19].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightYear"] + "]";
                            }
                            gv_main.Columns[20].Visible = true; // YearGradeFinal
                            gv_main.Columns[20].HeaderText = "Yr";

                            break;

                    }

                    break;

                // Scheme 8 is the Hex version of scheme 4: Hex columns and optional exam columns
                // with no weights, no button and no cutoff checks.
                case 8:

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:
                            // For TermCode 2: an optional exam in column 1, then Hex1 to Hex3.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";

                            break;

                        // semester two course section
                        case 3:
                            // For TermCode 3: all six Hex columns, with exams in columns 1 and 16
                            // when exams are included.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";

                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4";
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6";

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;

                    }

                    break;

                // Scheme 9 shows only semester grades, with Sem1 for TermCode 2 and Sem1, Sem2,
                // the optional year exam and Yr for TermCode 3. No cutoff checks run, so
                // percentages never appear.
                case 9:

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:
                            // For TermCode 2 only the plain Sem1 column is shown, and the button
                            // stays disabled.
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            break;

                        // semester two course section
                        case 3:

                            // Only the TermCode 3 section enables the weights button in this
                            // scheme.
                            btn_weights.Enabled = true;

                            // Both semester headers carry weights here.
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1 [" + dt_student_grades.Rows[0]["Sem1GradeWeight"] + "]";
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2 [" + dt_student_grades.Rows[0]["Sem2GradeWeight"] + "]";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                                gv_main.Columns[19].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightYear"] + "]";
                            }
                            gv_main.Columns[20].Visible = true; // YearGradeFinal
                            gv_main.Columns[20].HeaderText = "Yr";

                            break;

                    }

                    break;

                // Scheme 10 shows semesters with semester exams and no weights; there is no
                // weights button and no percentage column.
                case 10:

                    switch (course_section_term_code)
                    {

                        // semester one course section
                        case 2:

                            // For TermCode 2: an optional exam in column 1, and Sem1.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            break;

                        // semester two course section
                        case 3:

                            // For TermCode 3: both exams when exams are included, with Sem1 and
                            // Sem2, all plain.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2";


                            break;

                    }

                    break;

                // Scheme 11 has no inner switch, so the optional year exam and Yr appear whatever
                // the section's term code is.
                case 11:
                    // The exam column shows only when exams are included in course menus, and Yr
                    // is shown either way.
                    if (is_include_exams_in_course_menus)
                    {
                        gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                        gv_main.Columns[19].HeaderText = "Exam";
                    }
                    gv_main.Columns[20].Visible = true; // YearGradeFinal
                    gv_main.Columns[20].HeaderText = "Yr";

                    break;

                // Scheme 12 is like scheme 2 for TermCode 2. For TermCode 3 it shows only Qtr3,
                // Qtr4, the S2T3 exam and Sem2, without the first-half columns.
                case 12:

                    btn_weights.Enabled = true;

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:

                            // semester one
                            dv = new DataView(dt_grade_cutoffs);
                            // The GradeTermCode 4 and 5 slices are compared, as in schemes 1 and
                            // 2.
                            dv.RowFilter = "GradeTermCode = " + 4;
                            dt17 = dv.ToTable();
                            dv2 = new DataView(dt_grade_cutoffs);
                            dv2.RowFilter = "GradeTermCode = " + 5;
                            dt18 = dv2.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt18, course_term_type);

                            // With exams included, column 1 shows the S1T1 weight and
                            // GradeTermCode 19 joins the check.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS1T1"] + "]";

                                // GradeTermCode 19 is compared with 4 only if 4 and 5 matched, and
                                // the result replaces the flag.
                                if (is_identical_cutoffs)
                                {
                                    dv17 = new DataView(dt_grade_cutoffs);
                                    dv17.RowFilter = "GradeTermCode = " + 19;
                                    dt21 = dv17.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt21, course_term_type);
                                }
                            }
                            // The quarters carry weights and Sem1 is plain, the same as scheme 2.
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1 [" + dt_student_grades.Rows[0]["Qtr1GradeWeight"] + "]";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2 [" + dt_student_grades.Rows[0]["Qtr2GradeWeight"] + "]";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            // Column 22 follows the flag from the checks just made.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[22].Visible = true;// Sem1CurrentPercentage
                                gv_main.Columns[22].HeaderText = "Sem1 Percentage";
                            }

                            break;

                        // semester two course section
                        case 3:

                            // The TermCode 3 layout starts directly with the weighted Qtr3 and
                            // Qtr4; the earlier quarters stay hidden.
                            gv_main.Columns[12].Visible = true; // Qtr3GradeFinal
                            gv_main.Columns[12].HeaderText = "Qtr3 [" + dt_student_grades.Rows[0]["Qtr3GradeWeight"] + "]";
                            gv_main.Columns[13].Visible = true; // Qtr4GradeFinal
                            gv_main.Columns[13].HeaderText = "Qtr4 [" + dt_student_grades.Rows[0]["Qtr4GradeWeight"] + "]";

                            // The GradeTermCode 6 and 7 slices are compared for the Sem2
                            // percentage.
                            dv5 = new DataView(dt_grade_cutoffs);
                            dv5.RowFilter = "GradeTermCode = " + 6;
                            dt22 = dv5.ToTable();
                            dv6 = new DataView(dt_grade_cutoffs);
                            dv6.RowFilter = "GradeTermCode = " + 7;
                            dt23 = dv6.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt22, dt23, course_term_type);

                            // Column 16 gets the S2T3 exam weight, and GradeTermCode 20 may join
                            // the check.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS2T3"] + "]";

                                // GradeTermCode 20 is compared with 6 only after 6 and 7 matched.
                                if (is_identical_cutoffs)
                                {
                                    dv18 = new DataView(dt_grade_cutoffs);
                                    dv18.RowFilter = "GradeTermCode = " + 20;
                                    dt24 = dv18.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt22, dt24, course_term_type);
                                }
                            }
                            // Sem2 is shown plain.
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2";


                            // Column 23 needs percentages allowed and the flag still true.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[23].Visible = true;// Sem2CurrentPercentage
                                gv_main.Columns[23].HeaderText = "Sem2 Percentage";
                            }

                            break;
                    }

                    break;

                // Scheme 13 is the unweighted form of scheme 12's layout: no button, no weights
                // and no cutoff checks.
                case 13:

                    switch (course_section_term_code)
                    {

                        // semester one course section
                        case 2:

                            // For TermCode 2: an optional exam in column 1, then Qtr1 and Qtr2.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1";
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2";

                            break;

                        // semester two course section
                        case 3:

                            // For TermCode 3: Qtr3, Qtr4 and the optional exam in column 16, with
                            // no first-half columns.
                            gv_main.Columns[12].Visible = true; // Qtr3GradeFinal
                            gv_main.Columns[12].HeaderText = "Qtr3";
                            gv_main.Columns[13].Visible = true; // Qtr4GradeFinal
                            gv_main.Columns[13].HeaderText = "Qtr4";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;
                    }

                    break;

                // Scheme 14 is like scheme 6 for TermCode 2. For TermCode 3 it shows only Hex4 to
                // Hex6, the S2T3 exam and Sem2, without the first-half Hex columns.
                case 14:

                    btn_weights.Enabled = true;

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:

                            // hexamesters
                            dv3 = new DataView(dt_grade_cutoffs);
                            // GradeTermCode 11, 12 and 13 are sliced into dt19, dt20 and dt21 for
                            // the pairwise comparison below.
                            dv3.RowFilter = "GradeTermCode = " + 11;
                            dt19 = dv3.ToTable();
                            dv4 = new DataView(dt_grade_cutoffs);
                            dv4.RowFilter = "GradeTermCode = " + 12;
                            dt20 = dv4.ToTable();
                            dv5 = new DataView(dt_grade_cutoffs);
                            dv5.RowFilter = "GradeTermCode = " + 13;
                            dt21 = dv5.ToTable();

                            // if all three hex are identical, should be good
                            if (Gradebook.IsIdenticalCutoffs(dt19, dt20, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt19, dt21, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt20, dt21, course_term_type))
                            {
                                is_identical_cutoffs = true;
                            }

                            // With exams included, column 1 shows the S1T1 weight.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS1T1"] + "]";

                                // dt21 is reused here: it is overwritten with the GradeTermCode 19
                                // rows, so the 13 slice is gone after this point. The exam cutoffs
                                // are compared with the 11 slice in dt19.
                                if (is_identical_cutoffs)
                                {
                                    dv17 = new DataView(dt_grade_cutoffs);
                                    dv17.RowFilter = "GradeTermCode = " + 19;
                                    dt21 = dv17.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt19, dt21, course_term_type);
                                }
                            }
                            // Hex1 to Hex3 carry weights, and Sem1 is plain.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1 [" + dt_student_grades.Rows[0]["Hex1GradeWeight"] + "]";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2 [" + dt_student_grades.Rows[0]["Hex2GradeWeight"] + "]";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3 [" + dt_student_grades.Rows[0]["Hex3GradeWeight"] + "]";
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";

                            // Column 22 follows the flag after the Hex check and the optional exam
                            // check.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[22].Visible = true;// Sem1CurrentPercentage
                                gv_main.Columns[22].HeaderText = "Sem1 Percentage";
                            }
                            break;

                        // semester two course section
                        case 3:

                            // The TermCode 3 layout starts with the weighted Hex4 to Hex6; Hex1 to
                            // Hex3 stay hidden.
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4 [" + dt_student_grades.Rows[0]["Hex4GradeWeight"] + "]";
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5 [" + dt_student_grades.Rows[0]["Hex5GradeWeight"] + "]";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6 [" + dt_student_grades.Rows[0]["Hex6GradeWeight"] + "]";

                            // hexamesters
                            dv9 = new DataView(dt_grade_cutoffs);
                            // GradeTermCode 14, 15 and 16 are sliced and compared pairwise.
                            dv9.RowFilter = "GradeTermCode = " + 14;
                            dt27 = dv9.ToTable();
                            dv10 = new DataView(dt_grade_cutoffs);
                            dv10.RowFilter = "GradeTermCode = " + 15;
                            dt28 = dv10.ToTable();
                            dv11 = new DataView(dt_grade_cutoffs);
                            dv11.RowFilter = "GradeTermCode = " + 16;
                            dt29 = dv11.ToTable();
                            if (Gradebook.IsIdenticalCutoffs(dt27, dt28, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt27, dt29, course_term_type) &&
                                Gradebook.IsIdenticalCutoffs(dt28, dt29, course_term_type))
                            {
                                is_identical_cutoffs = true;
                            }

                            // Column 16 shows the S2T3 exam weight.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS2T3"] + "]";

                                // GradeTermCode 20 is compared with the 14 slice only while the
                                // flag is true.
                                if (is_identical_cutoffs)
                                {
                                    dv18 = new DataView(dt_grade_cutoffs);
                                    dv18.RowFilter = "GradeTermCode = " + 20;
                                    dt24 = dv18.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt27, dt24, course_term_type);
                                }
                            }
                            // Sem2 is shown plain.
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2";


                            // Column 23 needs percentages allowed and the flag true.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[23].Visible = true;// Sem2CurrentPercentage
                                gv_main.Columns[23].HeaderText = "Sem2 Percentage";
                            }
                            break;
                    }

                    break;

                // Scheme 15 is the unweighted form of scheme 14's layout: no button, no weights
                // and no cutoff checks.
                case 15:

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:

                            // For TermCode 2: an optional exam in column 1, then Hex1 to Hex3.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";

                            break;

                        // semester two course section
                        case 3:

                            // For TermCode 3: Hex4 to Hex6 and the optional exam in column 16.
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4";
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;

                    }

                    break;

                // Scheme 16 shows one semester per section with its exam: Sem1 for TermCode 2 and
                // Sem2 for TermCode 3, with no weights.
                case 16:

                    switch (course_section_term_code)
                    {
                        // semester one course section
                        case 2:
                            // For TermCode 2: an optional exam in column 1, and Sem1.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[8].Visible = true; // Sem1GradeFinal
                            gv_main.Columns[8].HeaderText = "Sem1";
                            break;

                        // semester two course section
                        case 3:
                            // For TermCode 3: an optional exam in column 16, and Sem2; Sem1 stays
                            // hidden.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }
                            gv_main.Columns[18].Visible = true; // Sem2GradeFinal
                            gv_main.Columns[18].HeaderText = "Sem2";

                            break;

                    }

                    break;

                // Scheme 17 is keyed on term codes 4 to 7, each showing a single quarter column
                // with no weights. Sections with term codes 2 or 3 match no inner case and show no
                // grade columns.
                case 17:

                    switch (course_section_term_code)
                    {
                        // Term code 4 shows Qtr1, with the optional exam in column 1.
                        case 4:

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[2].Visible = true; // Qtr1GradeFinal
                            gv_main.Columns[2].HeaderText = "Qtr1";

                            break;

                        // Term code 5 shows Qtr2, also with the optional exam in column 1.
                        case 5:

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[3].Visible = true; // Qtr2GradeFinal
                            gv_main.Columns[3].HeaderText = "Qtr2";

                            break;

                        // Term code 6 shows Qtr3, with the optional exam in column 16 instead.
                        case 6:

                            gv_main.Columns[12].Visible = true; // Qtr3GradeFinal
                            gv_main.Columns[12].HeaderText = "Qtr3";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;

                        // Term code 7 shows Qtr4, with the optional exam in column 16.
                        case 7:

                            gv_main.Columns[13].Visible = true; // Qtr4GradeFinal
                            gv_main.Columns[13].HeaderText = "Qtr4";

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;

                    }

                    break;

                // Scheme 18 is keyed on term codes 8, 9 and 10. Each shows two weighted Hex
                // columns, a plain trimester column, an optional weighted exam and, if allowed,
                // that trimester's percentage in column 24, 25 or 26.
                case 18:

                    btn_weights.Enabled = true;

                    switch (course_section_term_code)
                    {

                        // trimester one course section
                        case 8:

                            // hexamesters
                            dv = new DataView(dt_grade_cutoffs);
                            // The GradeTermCode 11 and 12 slices are compared for the term code 8
                            // section.
                            dv.RowFilter = "GradeTermCode = " + 11;
                            dt17 = dv.ToTable();
                            dv2 = new DataView(dt_grade_cutoffs);
                            dv2.RowFilter = "GradeTermCode = " + 12;
                            dt18 = dv2.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt18, course_term_type);

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS1T1"] + "]";

                                // GradeTermCode 25 is compared with 11 only after 11 and 12
                                // matched.
                                if (is_identical_cutoffs)
                                {
                                    dv17 = new DataView(dt_grade_cutoffs);
                                    dv17.RowFilter = "GradeTermCode = " + 25;
                                    dt21 = dv17.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt21, course_term_type);
                                }
                            }
                            // Hex1 and Hex2 carry weights, and Tri1 is plain.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1 [" + dt_student_grades.Rows[0]["Hex1GradeWeight"] + "]";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2 [" + dt_student_grades.Rows[0]["Hex2GradeWeight"] + "]";
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[6].HeaderText = "Tri1";

                            // Column 24 is the Tri1 percentage, gated on permission and the flag.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[24].Visible = true;// Tri1CurrentPercentage
                                gv_main.Columns[24].HeaderText = "Tri1 Percentage";
                            }
                            break;

                        // trimester two course section
                        case 9:

                            // The term code 9 layout shows Hex3 and Hex4 with weights, and none of
                            // the term code 8 columns.
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3 [" + dt_student_grades.Rows[0]["Hex3GradeWeight"] + "]";
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4 [" + dt_student_grades.Rows[0]["Hex4GradeWeight"] + "]";

                            // The GradeTermCode 13 and 14 slices are compared for the second
                            // trimester.
                            dv3 = new DataView(dt_grade_cutoffs);
                            dv3.RowFilter = "GradeTermCode = " + 13;
                            dt19 = dv3.ToTable();
                            dv4 = new DataView(dt_grade_cutoffs);
                            dv4.RowFilter = "GradeTermCode = " + 14;
                            dt20 = dv4.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt19, dt20, course_term_type);

                            // Column 10 shows the T2 exam alias with its weight. For
                            // CourseTermType 17 rows, the loop filled this alias only for term
                            // code 10 rows.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightT2"] + "]";

                                // GradeTermCode 26 is compared with 13 only while the flag is
                                // true.
                                if (is_identical_cutoffs)
                                {
                                    dv17 = new DataView(dt_grade_cutoffs);
                                    dv17.RowFilter = "GradeTermCode = " + 26;
                                    dt21 = dv17.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt19, dt21, course_term_type);
                                }
                            }
                            // Tri2 is shown plain.
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal
                            gv_main.Columns[11].HeaderText = "Tri2";


                            // Column 25 is the Tri2 percentage.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[25].Visible = true;// Tri2CurrentPercentage
                                gv_main.Columns[25].HeaderText = "Tri2 Percentage";
                            }
                            break;
                        // trimester three course section
                        case 10:

                            // The term code 10 layout shows Hex5 and Hex6 with weights.
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5 [" + dt_student_grades.Rows[0]["Hex5GradeWeight"] + "]";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6 [" + dt_student_grades.Rows[0]["Hex6GradeWeight"] + "]";

                            // The GradeTermCode 15 and 16 slices are compared for the third
                            // trimester.
                            dv5 = new DataView(dt_grade_cutoffs);
                            dv5.RowFilter = "GradeTermCode = " + 15;
                            dt22 = dv5.ToTable();
                            dv6 = new DataView(dt_grade_cutoffs);
                            dv6.RowFilter = "GradeTermCode = " + 16;
                            dt23 = dv6.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt22, dt23, course_term_type);

                            // Column 16 shows this section's own exam under the S2T3 weight.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS2T3"] + "]";

                                // GradeTermCode 27 is compared with 15 only while the flag is
                                // true.
                                if (is_identical_cutoffs)
                                {
                                    dv18 = new DataView(dt_grade_cutoffs);
                                    dv18.RowFilter = "GradeTermCode = " + 27;
                                    dt24 = dv18.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt22, dt24, course_term_type);
                                }
                            }
                            // Tri3 is shown plain.
                            gv_main.Columns[17].Visible = true; // Tri3GradeFinal
                            gv_main.Columns[17].HeaderText = "Tri3";

                            // Column 26 is the Tri3 percentage.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[26].Visible = true;// Tri3CurrentPercentage
                                gv_main.Columns[26].HeaderText = "Tri3 Percentage";
                            }
                            break;
                    }

                    break;

                // Scheme 19 is the unweighted counterpart of scheme 18 without trimester columns:
                // two Hex columns per section and its exam, with no button and no checks.
                case 19:

                    switch (course_section_term_code)
                    {
                        // trimester one course section
                        case 8:

                            // Term code 8 shows an optional exam in column 1, with Hex1 and Hex2.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            break;
                        // trimester two course section
                        case 9:

                            // Term code 9 shows Hex3, Hex4 and an optional exam in column 10.
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4";

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam";
                            }

                            break;
                        // trimester three course section
                        case 10:

                            // Term code 10 shows Hex5, Hex6 and an optional exam in column 16.
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;
                    }

                    break;

                // Scheme 20 shows one trimester grade per section with its exam, and no weights.
                case 20:

                    switch (course_section_term_code)
                    {
                        // trimester one course section
                        case 8:
                            // Term code 8 shows an optional exam in column 1, and Tri1.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[6].HeaderText = "Tri1";

                            break;

                        // trimester two course section
                        case 9:

                            // Term code 9 shows an optional exam in column 10, and Tri2.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam";
                            }
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal
                            gv_main.Columns[11].HeaderText = "Tri2";

                            break;

                        // trimester three course section
                        case 10:

                            // Term code 10 shows an optional exam in column 16, and Tri3.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }
                            gv_main.Columns[17].Visible = true; // Tri3GradeFinal
                            gv_main.Columns[17].HeaderText = "Tri3";

                            break;

                    }

                    break;

                // Scheme 21 is keyed on term codes 11 to 16, each showing a single Hex column with
                // no weights. Codes 11 to 13 put the optional exam in column 1, and codes 14 to 16
                // put it in column 16.
                case 21:

                    switch (course_section_term_code)
                    {
                        // Term code 11 shows Hex1.
                        case 11:

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            break;
                        // Term code 12 shows Hex2.
                        case 12:

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";

                            break;
                        // Term code 13 shows Hex3.
                        case 13:

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";

                            break;
                        // Term code 14 shows Hex4, with the exam in column 16.
                        case 14:

                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;
                        // Term code 15 shows Hex5.
                        case 15:

                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;
                        // Term code 16 shows Hex6.
                        case 16:

                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;

                    }

                    break;

                // Scheme 22 builds up across trimesters without exam columns, except the optional
                // year exam at the end. Each later section also shows the earlier trimesters'
                // columns, which for CourseTermType 17 rows hold values the loop copied from the
                // earlier sections.
                case 22:

                    btn_weights.Enabled = true;

                    switch (course_section_term_code)
                    {
                        // trimester one course section
                        case 8:

                            // Term code 8 shows Hex1, Hex2 and Tri1.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal

                            // Only the two Hex headers carry weights in this section.
                            gv_main.Columns[4].HeaderText = "Hex1 [" + dt_student_grades.Rows[0]["Hex1GradeWeight"] + "]";
                            gv_main.Columns[5].HeaderText = "Hex2 [" + dt_student_grades.Rows[0]["Hex2GradeWeight"] + "]";
                            gv_main.Columns[6].HeaderText = "Tri1";

                            // hexamesters
                            dv = new DataView(dt_grade_cutoffs);
                            // The GradeTermCode 11 and 12 slices are compared, with no exam
                            // comparison in this scheme.
                            dv.RowFilter = "GradeTermCode = " + 11;
                            dt17 = dv.ToTable();
                            dv2 = new DataView(dt_grade_cutoffs);
                            dv2.RowFilter = "GradeTermCode = " + 12;
                            dt18 = dv2.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt18, course_term_type);

                            // Column 24 follows the single 11/12 comparison.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[24].Visible = true;// Tri1CurrentPercentage
                                gv_main.Columns[24].HeaderText = "Tri1 Percentage";
                            }

                            break;

                        // trimester two course section
                        case 9:

                            // Term code 9 shows the term code 8 columns plus Hex3, Hex4 and Tri2.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal

                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[6].HeaderText = "Tri1";
                            // Only Hex3 and Hex4 show weights here; the earlier columns are
                            // labelled plain.
                            gv_main.Columns[7].HeaderText = "Hex3 [" + dt_student_grades.Rows[0]["Hex3GradeWeight"] + "]";
                            gv_main.Columns[9].HeaderText = "Hex4 [" + dt_student_grades.Rows[0]["Hex4GradeWeight"] + "]";
                            gv_main.Columns[11].HeaderText = "Tri2";

                            // hexamesters
                            dv3 = new DataView(dt_grade_cutoffs);
                            // The GradeTermCode 13 and 14 slices are compared for the Tri2
                            // percentage.
                            dv3.RowFilter = "GradeTermCode = " + 13;
                            dt19 = dv3.ToTable();
                            dv4 = new DataView(dt_grade_cutoffs);
                            dv4.RowFilter = "GradeTermCode = " + 14;
                            dt20 = dv4.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt19, dt20, course_term_type);

                            // Column 25 follows that comparison.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[25].Visible = true;// Tri2CurrentPercentage
                                gv_main.Columns[25].HeaderText = "Tri2 Percentage";
                            }

                            break;

                        // trimester three course section
                        case 10:

                            // Term code 10 shows all six Hex columns and all three trimesters.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[17].Visible = true; // Tri3GradeFinal

                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].HeaderText = "Hex2";
                            // Tri1, Tri2, Hex5, Hex6 and Tri3 carry weights here, while Hex1 to
                            // Hex4 are plain.
                            gv_main.Columns[6].HeaderText = "Tri1 [" + dt_student_grades.Rows[0]["Tri1GradeWeight"] + "]";
                            gv_main.Columns[7].HeaderText = "Hex3";
                            gv_main.Columns[9].HeaderText = "Hex4";
                            gv_main.Columns[11].HeaderText = "Tri2 [" + dt_student_grades.Rows[0]["Tri2GradeWeight"] + "]";
                            gv_main.Columns[14].HeaderText = "Hex5 [" + dt_student_grades.Rows[0]["Hex5GradeWeight"] + "]";
                            gv_main.Columns[15].HeaderText = "Hex6 [" + dt_student_grades.Rows[0]["Hex6GradeWeight"] + "]";
                            gv_main.Columns[17].HeaderText = "Tri3 [" + dt_student_grades.Rows[0]["Tri3GradeWeight"] + "]";

                            // The optional year exam and Yr are added only in the last trimester
                            // section.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                                gv_main.Columns[19].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightYear"] + "]";
                            }
                            gv_main.Columns[20].Visible = true; // YearGradeFinal
                            gv_main.Columns[20].HeaderText = "Yr";

                            // hexamesters
                            dv5 = new DataView(dt_grade_cutoffs);
                            // The GradeTermCode 15 and 16 slices go into dt21 and dt22 for the
                            // Tri3 check.
                            dv5.RowFilter = "GradeTermCode = " + 15;
                            dt21 = dv5.ToTable();
                            dv6 = new DataView(dt_grade_cutoffs);
                            dv6.RowFilter = "GradeTermCode = " + 16;
                            dt22 = dv6.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt21, dt22, course_term_type);

                            // Column 26 follows the 15/16 comparison.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[26].Visible = true;// Tri3CurrentPercentage
                                gv_main.Columns[26].HeaderText = "Tri3 Percentage";
                            }

                            break;
                    }

                    break;

                // Scheme 23 builds up across trimesters like scheme 22 but adds exam columns per
                // trimester and no year columns. Each section's own Hex columns and exam carry
                // weights.
                case 23:

                    btn_weights.Enabled = true;
                    switch (course_section_term_code)
                    {
                        // trimester one course section
                        case 8:
                            // hexamesters
                            dv = new DataView(dt_grade_cutoffs);
                            // The GradeTermCode 11 and 12 slices are compared for term code 8.
                            dv.RowFilter = "GradeTermCode = " + 11;
                            dt17 = dv.ToTable();
                            dv2 = new DataView(dt_grade_cutoffs);
                            dv2.RowFilter = "GradeTermCode = " + 12;
                            dt18 = dv2.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt18, course_term_type);

                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS1T1"] + "]";

                                // GradeTermCode 25 is compared with 11 when exams are included and
                                // the slices matched.
                                if (is_identical_cutoffs)
                                {
                                    dv17 = new DataView(dt_grade_cutoffs);
                                    dv17.RowFilter = "GradeTermCode = " + 25;
                                    dt21 = dv17.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt17, dt21, course_term_type);
                                }
                            }
                            // Hex1 and Hex2 carry weights, and Tri1 is plain.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1 [" + dt_student_grades.Rows[0]["Hex1GradeWeight"] + "]";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2 [" + dt_student_grades.Rows[0]["Hex2GradeWeight"] + "]";
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[6].HeaderText = "Tri1";

                            // Column 24 follows the flag after these checks.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[24].Visible = true;// Tri1CurrentPercentage
                                gv_main.Columns[24].HeaderText = "Tri1 Percentage";
                            }

                            break;

                        // trimester two course section
                        case 9:

                            // hexamesters
                            dv3 = new DataView(dt_grade_cutoffs);
                            // The GradeTermCode 13 and 14 slices are compared for term code 9.
                            dv3.RowFilter = "GradeTermCode = " + 13;
                            dt19 = dv3.ToTable();
                            dv4 = new DataView(dt_grade_cutoffs);
                            dv4.RowFilter = "GradeTermCode = " + 14;
                            dt20 = dv4.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt19, dt20, course_term_type);

                            // The term code 8 exam shows plain in column 1, before the earlier
                            // trimester's columns.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[6].HeaderText = "Tri1";
                            // Hex3 and Hex4 carry weights, as this section's own Hex columns.
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3 [" + dt_student_grades.Rows[0]["Hex3GradeWeight"] + "]";
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4 [" + dt_student_grades.Rows[0]["Hex4GradeWeight"] + "]";

                            // Column 10 shows the T2 exam alias with its weight.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightT2"] + "]";

                                // GradeTermCode 26 is compared with 13 only while the flag is
                                // true.
                                if (is_identical_cutoffs)
                                {
                                    dv17 = new DataView(dt_grade_cutoffs);
                                    dv17.RowFilter = "GradeTermCode = " + 26;
                                    dt21 = dv17.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt19, dt21, course_term_type);
                                }
                            }
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal
                            gv_main.Columns[11].HeaderText = "Tri2";

                            // Column 25 follows the flag.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[25].Visible = true;// Tri2CurrentPercentage
                                gv_main.Columns[25].HeaderText = "Tri2 Percentage";
                            }
                            break;

                        // trimester three course section
                        case 10:

                            // Term code 10 shows every earlier column plain, then Hex5 and Hex6
                            // with weights, the S2T3 exam and Tri3.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[6].HeaderText = "Tri1";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4";

                            // The column 10 exam holds the T2 alias, which the loop filled from
                            // the term code 9 row for CourseTermType 17 rows.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam";
                            }

                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal
                            gv_main.Columns[11].HeaderText = "Tri2";
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5 [" + dt_student_grades.Rows[0]["Hex5GradeWeight"] + "]";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6 [" + dt_student_grades.Rows[0]["Hex6GradeWeight"] + "]";

                            // The GradeTermCode 15 and 16 slices go into dt23 and dt24 here.
                            dv7 = new DataView(dt_grade_cutoffs);
                            dv7.RowFilter = "GradeTermCode = " + 15;
                            dt23 = dv7.ToTable();
                            dv8 = new DataView(dt_grade_cutoffs);
                            dv8.RowFilter = "GradeTermCode = " + 16;
                            dt24 = dv8.ToTable();
                            is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt23, dt24, course_term_type);

                            // Column 16 shows this section's own exam with the S2T3 weight.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightS2T3"] + "]";

                                // GradeTermCode 27 goes into dt25 and is compared with the 15
                                // slice.
                                if (is_identical_cutoffs)
                                {
                                    dv18 = new DataView(dt_grade_cutoffs);
                                    dv18.RowFilter = "GradeTermCode = " + 27;
                                    dt25 = dv18.ToTable();
                                    is_identical_cutoffs = Gradebook.IsIdenticalCutoffs(dt23, dt25, course_term_type);
                                }
                            }
                            gv_main.Columns[17].Visible = true; // Tri3GradeFinal
                            gv_main.Columns[17].HeaderText = "Tri3";

                            // Column 26 follows the flag.
                            if (can_calc_using_weights && is_identical_cutoffs)
                            {
                                gv_main.Columns[26].Visible = true;// Tri3CurrentPercentage
                                gv_main.Columns[26].HeaderText = "Tri3 Percentage";
                            }
                            break;
                    }

                    break;

                // Scheme 24 shows Hex columns only, building up across trimesters. Weights, the
                // button and the year columns appear only for term code 10, and no percentage
                // column is ever shown.
                case 24:

                    switch (course_section_term_code)
                    {

                        // trimester one course section
                        case 8:
                            // Term code 8 shows plain Hex1 and Hex2.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            break;
                        // trimester two course section
                        case 9:

                            // Term code 9 shows plain Hex1 to Hex4.
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4";

                            break;

                        // trimester three course section
                        case 10:
                            // Only the term code 10 section enables the weights button in this
                            // scheme.
                            btn_weights.Enabled = true;

                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal

                            // All six Hex headers show their weights.
                            gv_main.Columns[4].HeaderText = "Hex1 [" + dt_student_grades.Rows[0]["Hex1GradeWeight"] + "]";
                            gv_main.Columns[5].HeaderText = "Hex2 [" + dt_student_grades.Rows[0]["Hex2GradeWeight"] + "]";
                            gv_main.Columns[7].HeaderText = "Hex3 [" + dt_student_grades.Rows[0]["Hex3GradeWeight"] + "]";
                            gv_main.Columns[9].HeaderText = "Hex4 [" + dt_student_grades.Rows[0]["Hex4GradeWeight"] + "]";
                            gv_main.Columns[14].HeaderText = "Hex5 [" + dt_student_grades.Rows[0]["Hex5GradeWeight"] + "]";
                            gv_main.Columns[15].HeaderText = "Hex6 [" + dt_student_grades.Rows[0]["Hex6GradeWeight"] + "]";

                            // The optional year exam uses the year weight alias, and Yr follows.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                                gv_main.Columns[19].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightYear"] + "]";
                            }
                            gv_main.Columns[20].Visible = true; // YearGradeFinal
                            gv_main.Columns[20].HeaderText = "Yr";

                            break;

                    }

                    break;

                // Scheme 25 builds up Hex columns across trimesters with the exams per trimester
                // and no weights, no button and no checks.
                case 25:

                    switch (course_section_term_code)
                    {
                        // trimester one course section
                        case 8:

                            // Term code 8 shows an optional exam in column 1, with Hex1 and Hex2.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";

                            break;

                        // trimester two course section
                        case 9:

                            // Term code 9 adds Hex3, Hex4 and an optional exam in column 10.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam";
                            }

                            break;

                        // trimester three course section
                        case 10:

                            // Term code 10 adds Hex5, Hex6 and an optional exam in column 16,
                            // keeping all the earlier columns.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[4].Visible = true; // Hex1GradeFinal
                            gv_main.Columns[4].HeaderText = "Hex1";
                            gv_main.Columns[5].Visible = true; // Hex2GradeFinal
                            gv_main.Columns[5].HeaderText = "Hex2";
                            gv_main.Columns[7].Visible = true; // Hex3GradeFinal
                            gv_main.Columns[7].HeaderText = "Hex3";
                            gv_main.Columns[9].Visible = true; // Hex4GradeFinal
                            gv_main.Columns[9].HeaderText = "Hex4";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam";
                            }
                            gv_main.Columns[14].Visible = true; // Hex5GradeFinal
                            gv_main.Columns[14].HeaderText = "Hex5";
                            gv_main.Columns[15].Visible = true; // Hex6GradeFinal
                            gv_main.Columns[15].HeaderText = "Hex6";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }

                            break;

                    }

                    break;

                // Scheme 26 shows trimester grades only, building up across sections, with
                // weights, the button and the year columns only for term code 10.
                case 26:

                    switch (course_section_term_code)
                    {
                        // trimester one course section
                        case 8:

                            // Term code 8 shows a plain Tri1.
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal

                            gv_main.Columns[6].HeaderText = "Tri1";

                            break;

                        // trimester two course section
                        case 9:

                            // Term code 9 shows plain Tri1 and Tri2.
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal 
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal

                            gv_main.Columns[6].HeaderText = "Tri1";
                            gv_main.Columns[11].HeaderText = "Tri2";

                            break;

                        // trimester three course section
                        case 10:

                            // The button is enabled only for the term code 10 section.
                            btn_weights.Enabled = true;

                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal
                            gv_main.Columns[17].Visible = true; // Tri3GradeFinal

                            // All three trimester headers show their weights.
                            gv_main.Columns[6].HeaderText = "Tri1 [" + dt_student_grades.Rows[0]["Tri1GradeWeight"] + "]";
                            gv_main.Columns[11].HeaderText = "Tri2 [" + dt_student_grades.Rows[0]["Tri2GradeWeight"] + "]";
                            gv_main.Columns[17].HeaderText = "Tri3 [" + dt_student_grades.Rows[0]["Tri3GradeWeight"] + "]";

                            // The optional year exam and Yr are added.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                                gv_main.Columns[19].HeaderText = "Exam [" + dt_student_grades.Rows[0]["ExamGradeWeightYear"] + "]";
                            }
                            gv_main.Columns[20].Visible = true; // YearGradeFinal
                            gv_main.Columns[20].HeaderText = "Yr";

                            break;
                    }

                    break;

                // Scheme 27 builds up trimester grades with their exams and no weights.
                case 27:

                    switch (course_section_term_code)
                    {
                        // trimester one course section
                        case 8:
                            // Term code 8 shows an optional exam in column 1, and Tri1.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[6].HeaderText = "Tri1";

                            break;

                        // trimester two course section
                        case 9:

                            // Term code 9 adds an optional exam in column 10, and Tri2.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[6].HeaderText = "Tri1";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam";
                            }
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal
                            gv_main.Columns[11].HeaderText = "Tri2";

                            break;

                        // trimester three course section
                        case 10:

                            // Term code 10 shows all three trimesters with exams in columns 1, 10
                            // and 16 when exams are included.
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[1].Visible = true; // ExamGradeFinalS1T1
                                gv_main.Columns[1].HeaderText = "Exam";
                            }
                            gv_main.Columns[6].Visible = true; // Tri1GradeFinal
                            gv_main.Columns[6].HeaderText = "Tri1";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[10].Visible = true; // ExamGradeFinalT2
                                gv_main.Columns[10].HeaderText = "Exam";
                            }
                            gv_main.Columns[11].Visible = true; // Tri2GradeFinal
                            gv_main.Columns[11].HeaderText = "Tri2";
                            if (is_include_exams_in_course_menus)
                            {
                                gv_main.Columns[16].Visible = true; // ExamGradeFinalS2T3
                                gv_main.Columns[16].HeaderText = "Exam";
                            }
                            gv_main.Columns[17].Visible = true; // Tri3GradeFinal
                            gv_main.Columns[17].HeaderText = "Tri3";

                            break;

                    }

                    break;

                // Scheme 28 has no inner switch and shows the optional year exam and Yr for any
                // term code, the same as scheme 11.
                case 28:

                    if (is_include_exams_in_course_menus)
                    {
                        gv_main.Columns[19].Visible = true; // ExamGradeFinalYear
                        gv_main.Columns[19].HeaderText = "Exam";
                    }
                    gv_main.Columns[20].Visible = true; // YearGradeFinal
                    gv_main.Columns[20].HeaderText = "Yr";

                    break;

                // Summer grade
                case 29:

                    // Only the summer column is shown, regardless of the section's term code.
                    gv_main.Columns[21].Visible = true; // SummerGradeFinal
                    gv_main.Columns[21].HeaderText = "Summer";

                    break;

                default:

                    // Any grading scheme id not listed, including the 0 the query substitutes for
                    // a null GradingSchemeID, leaves all grade columns hidden and the weights
                    // button disabled.
                    btn_weights.Enabled = false;

                    break;
            }


        }

        // The bound table also carries the *CurrentPercentageDisplay strings computed in SQL. A
        // section's percentage shows as "-" when its term code matches, the percentage is 0 and
        // one of the listed lock flags is set; otherwise it shows the value with two decimals and
        // a percent sign, so 87.456 becomes "87.46%".
        gv_main.DataSource = dt_student_grades;
        gv_main.DataBind();

        // Each condition that can suppress the percentage columns adds one line, ending in <br/>,
        // so the label lists every reason that applies.
        string grade_calc_text_all = "";

        // This notice comes from the session preference, regardless of the grading scheme.
        if (is_always_use_letter_grades_to_calc)
        {
            grade_calc_text_all += "*Always use letter grades to calculate course grades is set in preferences.<br/>";
        }

        // Any GradeCalculationType 3 row for this course, section and teacher triggers this line.
        if (data_row_continuous_grade_scale.Length > 0)
        {
            grade_calc_text_all += "*One or more grade term codes have a logic rule grade calculation type.<br/>";
        }

        // The flag holds whatever the chosen switch branch left in it. Branches that compare no
        // cutoffs, and the empty-section case, leave it at true, so this line does not appear for
        // them.
        if (!is_identical_cutoffs)
        {
            grade_calc_text_all += "*One or more grade term codes have grade cutoffs are not identical.<br/>";
        }

        // Any grade-scale-based calculation row triggers this line.
        if (data_row.Length > 0)
        {
            grade_calc_text_all += "*One or more grade term codes are grade scale based.<br/>";
        }

        // No reasons means the info placeholder is hidden and the label cleared, so a notice from
        // a previously loaded course does not remain.
        if (grade_calc_text_all == "")
        {
            ph_grade_calculation_info.Visible = false;
            lbl_grade_calculation_info.Text = "";
        }
        else
        {
            ph_grade_calculation_info.Visible = true;
            // The text contains <br/> tags, and a Label writes its Text into the page without
            // encoding, so each reason appears on its own line.
            lbl_grade_calculation_info.Text = grade_calc_text_all;
        }


        // Marks the update panel for refresh, so the rebound grid, the column changes and the
        // notice reach the browser in a partial postback.
        update_panel_main.Update();

    }

}
