/*
 * Recomputes one grading-term column of the gradebook grades table for every student row of a
 * course section, then writes all the changes in one database transaction.
 * CalculateGradeFromScoresAll selects the term by a numeric code. It loads that term's assignment
 * score info and grade cutoffs, along with the section's calculation settings, and passes each
 * student in turn through Gradebook.CalculateToDate using a one-row working table. Students whose
 * lock flag for the target column is set are skipped. Each computed grade becomes one UPDATE
 * statement appended to a batch string, and the batch is sent through
 * DataAccess.RunNonQueryTransaction only when it is not empty.
 */
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Util.Store;
using ZENRETIXClassroom_Lib;
using TelmeLio;
using ZENRETIXFileHelpers;
using AldaTor;
using ZENRETIXPrinting;
using ZENRETIXStandards;
using ZENRETIXWritingAssessment;
using ZENRETIXWritingAssessment.Components;
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class course_grades : System.Web.UI.Page
{
    /// <summary>
    /// Supported term codes are 1 through 16, 18, 19, 20, 25, 26, 27, 34, 35 and 36. Any other
    /// value leaves both lookup tables empty and matches no case in the per-student switch, so no
    /// UPDATE is built and the database is not touched. Every row of dt_course_grades must supply
    /// GradesID, StuRefNum and all eighteen IsLocked...GradeFinal columns, because each one is read
    /// for every row whatever the term code is.
    /// </summary>
    protected void CalculateGradeFromScoresAll(int course_number, int course_section_id, int grade_to_calc, DataTable dt_course_grades)
    {
        // Every UPDATE built below targets this table. The name comes from
        // SqlTableDefinitions.GetYearAndBuildingNumTablename rather than being fixed, so the
        // statements follow whatever table that helper resolves for the current call.
        string Gradebook_GradesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string Gradebook_CourseSectionsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // The teacher number is looked up once per call. It then keys the score info, the cutoffs
        // and the calculation-settings query, so every student in the section is graded under that
        // single teacher's setup.
        int teacher_number = Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
        // Both tables start as empty instances rather than null. For an unsupported term code they
        // stay empty, and the per-student switch never reaches CalculateToDate for that code
        // anyway.
        DataTable dtGradeCutoffs = new DataTable();
        DataTable dtScoreInfo = new DataTable();
        // Every case passes grade_to_calc itself as the term argument, so this switch acts only as
        // a whitelist of codes for which data is loaded. Its cases must match the per-student
        // switch below. A code added only there would be graded from empty tables, and a code
        // added only here would be loaded but never written.
        switch (grade_to_calc)
        {
            // Code 1 loads the data for the term whose result is later written to YearGradeFinal.
            case 1:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 1);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 1);
                break;
            // Code 2 loads the data later written to Sem1GradeFinal.
            case 2:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 2);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 2);
                break;
            // Code 3 loads the data later written to Sem2GradeFinal.
            case 3:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 3);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 3);
                break;
            // Codes 4 through 7 load the data for the four quarter columns, Qtr1 through Qtr4, in
            // that order.
            case 4:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 4);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 4);
                break;
            case 5:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 5);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 5);
                break;
            case 6:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 6);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 6);
                break;
            case 7:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 7);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 7);
                break;
            // Codes 8 through 10 load the data for Tri1GradeFinal, Tri2GradeFinal and
            // Tri3GradeFinal respectively.
            case 8:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 8);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 8);
                break;
            case 9:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 9);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 9);
                break;
            case 10:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 10);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 10);
                break;
            // Codes 11 through 16 load the data for Hex1GradeFinal through Hex6GradeFinal in
            // order.
            case 11:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 11);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 11);
                break;
            case 12:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 12);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 12);
                break;
            case 13:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 13);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 13);
                break;
            case 14:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 14);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 14);
                break;
            case 15:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 15);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 15);
                break;
            case 16:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 16);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 16);
                break;
            // Codes 19, 20, 25, 26, 27, 18, 34 and 36 all feed the single ExamGradeFinal column
            // later, but each loads its own score info and cutoffs by its own code.
            case 19:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 19);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 19);
                break;
            case 20:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 20);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 20);
                break;
            case 25:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 25);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 25);
                break;
            case 26:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 26);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 26);
                break;
            case 27:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 27);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 27);
                break;
            // Case order in a C# switch has no effect, so code 18 listed after 27 behaves like any
            // other case.
            case 18:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 18);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 18);
                break;
            case 34:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 34);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 34);
                break;
            case 35:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 35);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 35);
                break;
            // Code 36 is the last exam code. Code 35, just above, is the only one that feeds
            // SummerGradeFinal.
            case 36:
                dtScoreInfo = Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 36);
                dtGradeCutoffs = Gradebook.LoadCourseGradeCutoffs(teacher_number, course_number, course_section_id, 36);
                break;
        }
        // The rounding choice is read from the session, not the database, so it is the same for
        // every student in this call. If GetSessionObj returns null, Convert.ToBoolean yields
        // false. A string value must read as True or False, or the conversion throws.
        bool bIsRoundToDetermineGrades = Convert.ToBoolean(Gradebook.GetSessionObj("IsRoundToDetermineGrades"));
        string GradeCalculationTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        // Reads the section's calculation settings for this teacher and term code. The WHERE
        // clause is built only from integer values converted with ToString, and only the first
        // returned row is used.
        DataTable CalculationInfo = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType , IsGradeScaleBased , GradeScaleMax FROM " + GradeCalculationTablename + " WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND TeacherNumber = " + teacher_number.ToString() + " AND GradeTermCode = " + grade_to_calc.ToString() + ";");
        // These defaults apply when no settings row exists: calculation type 1, not scale-based,
        // and scale maximum 0. Under type 1, every positive grade code returned below is
        // re-derived through FindTheGrade.
        int grade_calc_type = 1;
        bool is_grade_scale_based = false;
        double grade_scale_max = 0;
        // Only row 0 is read. A DBNull in any of the three columns makes the matching Convert call
        // throw, and the method then stops before any grade is calculated.
        if (CalculationInfo.Rows.Count > 0)
        {
            grade_calc_type = Convert.ToInt32(CalculationInfo.Rows[0]["GradeCalculationType"]);
            is_grade_scale_based = Convert.ToBoolean(CalculationInfo.Rows[0]["IsGradeScaleBased"]);
            grade_scale_max = Convert.ToDouble(CalculationInfo.Rows[0]["GradeScaleMax"]);
        }
        // This is the out target for CalculateToDate, and each student's call overwrites it. The
        // grade lookups below use dtGradeCutoffs, the table loaded before the loop.
        DataTable dt_grade_cutoffs = new DataTable();
        // Passed unchanged to every CalculateToDate call; nothing in this method modifies it.
        string assignment_exclusions = "";
        // This one-row working table is handed to CalculateToDate for each student. It is built
        // once with a fixed schema and reused, so every call sees the same columns in the same
        // order.
        DataTable dt_new_grades = new DataTable();
        DataColumn column = new DataColumn();
        column = new DataColumn();
        // Column types are resolved by name through System.Type.GetType. They decide how the zero
        // placeholders assigned to each new row are stored: as text, as a double or as a Boolean.
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "GradesID";
        dt_new_grades.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        dt_new_grades.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        // Student is defined in the schema but never filled in this method, so it stays DBNull in
        // the row passed to CalculateToDate.
        column.ColumnName = "Student";
        dt_new_grades.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "PercentageDisplay";
        dt_new_grades.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "Percentage";
        dt_new_grades.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        // Grade is a string column in the working table. The Grade value read back from the result
        // table is converted with Convert.ToInt32, so it must hold a whole number.
        column.ColumnName = "Grade";
        dt_new_grades.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        column.ColumnName = "Locked";
        dt_new_grades.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "Points";
        dt_new_grades.Columns.Add(column);
        // Accumulates one UPDATE statement per graded student, each ending in a semicolon, and
        // runs them all once after the loop. For example, 30 students with the target column
        // unlocked produce a batch of 30 statements.
        string sql_gradebook_grades = "";
        // Rows are processed in order. A locked target column skips the student through continue;
        // inside a switch, continue applies to the enclosing for loop, so control goes straight to
        // the counter step.
        for (int grd_counter = 0; (grd_counter < dt_course_grades.Rows.Count); grd_counter = (grd_counter + 1))
        {
            // Clearing removes the previous student's row, so dt_new_grades holds exactly one row
            // at each CalculateToDate call. Without it, the table would keep every earlier student
            // as well.
            dt_new_grades.Clear();
            // GradesID and StuRefNum go both into the working row and into the UPDATE's WHERE
            // clause, so the statement targets the same record that was read.
            int GradesID = Convert.ToInt32(dt_course_grades.Rows[grd_counter]["GradesID"]);
            long StuRefNum = Convert.ToInt64(dt_course_grades.Rows[grd_counter]["StuRefNum"]);
            // All eighteen lock flags are read for every row even though only one is tested per
            // call. A DBNull or a missing column in any of them throws for that row, whichever
            // term is being graded.
            bool bIsLockedQtr1GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedQtr1GradeFinal"]);
            bool bIsLockedQtr2GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedQtr2GradeFinal"]);
            bool bIsLockedQtr3GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedQtr3GradeFinal"]);
            bool bIsLockedQtr4GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedQtr4GradeFinal"]);
            bool bIsLockedSem1GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedSem1GradeFinal"]);
            bool bIsLockedSem2GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedSem2GradeFinal"]);
            bool bIsLockedTri1GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedTri1GradeFinal"]);
            bool bIsLockedTri2GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedTri2GradeFinal"]);
            bool bIsLockedTri3GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedTri3GradeFinal"]);
            bool bIsLockedHex1GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedHex1GradeFinal"]);
            bool bIsLockedHex2GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedHex2GradeFinal"]);
            bool bIsLockedHex3GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedHex3GradeFinal"]);
            bool bIsLockedHex4GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedHex4GradeFinal"]);
            bool bIsLockedHex5GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedHex5GradeFinal"]);
            bool bIsLockedHex6GradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedHex6GradeFinal"]);
            // This one flag guards codes 18, 19, 20, 25, 26, 27, 34 and 36, which all write
            // ExamGradeFinal.
            bool bIsLockedExamGradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedExamGradeFinal"]);
            // Guards code 1, the only code that writes YearGradeFinal.
            bool bIsLockedYearGradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedYearGradeFinal"]);
            // Guards code 35, the only code that writes SummerGradeFinal.
            bool bIsLockedSummerGradeFinal = Convert.ToBoolean(dt_course_grades.Rows[grd_counter]["IsLockedSummerGradeFinal"]);
            // Builds the placeholder row. Grade, Points and PercentageDisplay are string columns,
            // so the 0 assigned to them is stored as the text 0. Percentage holds 0.0, and Student
            // is left unset.
            DataRow dr = dt_new_grades.NewRow();
            dr["GradesID"] = GradesID;
            dr["StuRefNum"] = StuRefNum;
            dr["Grade"] = 0;
            dr["Locked"] = 0;
            dr["Points"] = 0;
            dr["PercentageDisplay"] = 0;
            dr["Percentage"] = 0;
            dt_new_grades.Rows.Add(dr);
            // Each case follows the same steps. It skips the student if the target column is
            // locked, runs CalculateToDate for the one student, reads Percentage and Grade from
            // the first result row, chooses the final grade and appends an UPDATE for that column.
            // There is no default case, so an unsupported code builds nothing.
            switch (grade_to_calc)
            {
                case 1:
                    // Code 1 writes YearGradeFinal, guarded by the year lock.
                    if (bIsLockedYearGradeFinal == true) continue;
                    // CalculateToDate gets the one-row table together with the term's score info,
                    // cutoffs and settings loaded before the loop. Only Rows[0] of its result is
                    // read afterwards, so the result must hold at least one row.
                    DataTable results_grade1 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage1 = Convert.ToDouble(results_grade1.Rows[0]["Percentage"]);
                    // A returned code of 0 or less is treated as no grade. In that case the
                    // percentage is not used.
                    int GradeCode1 = Convert.ToInt32(results_grade1.Rows[0]["Grade"]);
                    // Stays 0 when the returned code is 0 or negative. The UPDATE then writes 0
                    // into the column rather than leaving its old value.
                    int YearGradeFinal = 0;
                    if (GradeCode1 > 0)
                    {
                        // For calculation types 1 and 2, the returned code is discarded and the
                        // grade is re-derived from the percentage against the term cutoffs. Any
                        // other type keeps CalculateToDate's code as it is. For example, type 3
                        // with a returned code of 4 writes 4, while type 1 with the same result
                        // writes whatever FindTheGrade gives for the percentage.
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                // Scale-based sections use FindTheGradeUsingScale. Both lookups
                                // receive the same percentage, cutoffs and rounding flag;
                                // grade_scale_max reaches only CalculateToDate.
                                if (is_grade_scale_based == true)
                                {
                                    YearGradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage1, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    YearGradeFinal = Gradebook.FindTheGrade(dPercentage1, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                YearGradeFinal = GradeCode1;
                                break;
                        }
                    }
                    // With GradesID 12, course 310, section 2, StuRefNum 4001 and a final grade of
                    // 7, this appends: UPDATE <grades table> SET YearGradeFinal = 7 WHERE GradesID
                    // = 12 AND CourseNumber = 310 AND SectionID = 2 AND StuRefNum = 4001;
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET YearGradeFinal = " + YearGradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 2:
                    // Code 2 writes Sem1GradeFinal and skips the student when the Sem1 lock is
                    // set.
                    if (bIsLockedSem1GradeFinal == true) continue;
                    // The same dtScoreInfo and dtGradeCutoffs serve every student, because they
                    // were loaded once for the term before the loop.
                    DataTable results_grade2 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage2 = Convert.ToDouble(results_grade2.Rows[0]["Percentage"]);
                    int GradeCode2 = Convert.ToInt32(results_grade2.Rows[0]["Grade"]);
                    int Sem1GradeFinal = 0;
                    // As with code 1, a nonpositive returned code leaves Sem1GradeFinal at 0.
                    if (GradeCode2 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Sem1GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage2, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Sem1GradeFinal = Gradebook.FindTheGrade(dPercentage2, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Sem1GradeFinal = GradeCode2;
                                break;
                        }
                    }
                    // Only Sem1GradeFinal changes. The year column and the other term columns of
                    // the record are not part of this statement.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Sem1GradeFinal = " + Sem1GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 3:
                    // Code 3 writes Sem2GradeFinal. Code 2 is the first semester and code 1 is the
                    // year, so the codes do not follow calendar order.
                    if (bIsLockedSem2GradeFinal == true) continue;
                    DataTable results_grade3 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage3 = Convert.ToDouble(results_grade3.Rows[0]["Percentage"]);
                    // Grade must hold a whole number here as well, or Convert.ToInt32 throws and
                    // the whole batch is abandoned before any write.
                    int GradeCode3 = Convert.ToInt32(results_grade3.Rows[0]["Grade"]);
                    int Sem2GradeFinal = 0;
                    if (GradeCode3 > 0)
                    {
                        // The type check repeats per student but always takes the same branch
                        // within one call, because grade_calc_type and is_grade_scale_based are
                        // fixed before the loop.
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Sem2GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage3, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Sem2GradeFinal = Gradebook.FindTheGrade(dPercentage3, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Sem2GradeFinal = GradeCode3;
                                break;
                        }
                    }
                    // Appends the Sem2GradeFinal update keyed by the same four values as every
                    // other statement in the batch.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Sem2GradeFinal = " + Sem2GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 4:
                    // Codes 4 through 7 write the four quarter columns in order; code 4 is Qtr1,
                    // guarded by the Qtr1 lock.
                    if (bIsLockedQtr1GradeFinal == true) continue;
                    // Each call sees only the current student's row, because dt_new_grades was
                    // cleared and refilled at the top of this pass.
                    DataTable results_grade4 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage4 = Convert.ToDouble(results_grade4.Rows[0]["Percentage"]);
                    int GradeCode4 = Convert.ToInt32(results_grade4.Rows[0]["Grade"]);
                    int Qtr1GradeFinal = 0;
                    if (GradeCode4 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Qtr1GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage4, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Qtr1GradeFinal = Gradebook.FindTheGrade(dPercentage4, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Qtr1GradeFinal = GradeCode4;
                                break;
                        }
                    }
                    // Appends the Qtr1GradeFinal update. Nothing is executed until the loop ends.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Qtr1GradeFinal = " + Qtr1GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 5:
                    // Code 5 writes Qtr2GradeFinal and skips the student when the Qtr2 lock is
                    // set.
                    if (bIsLockedQtr2GradeFinal == true) continue;
                    DataTable results_grade5 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    // For example, a returned Percentage of 87.4 with Grade 3 under type 2 and no
                    // scale sends 87.4 to FindTheGrade. The code 3 itself is not written.
                    double dPercentage5 = Convert.ToDouble(results_grade5.Rows[0]["Percentage"]);
                    int GradeCode5 = Convert.ToInt32(results_grade5.Rows[0]["Grade"]);
                    int Qtr2GradeFinal = 0;
                    if (GradeCode5 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Qtr2GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage5, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Qtr2GradeFinal = Gradebook.FindTheGrade(dPercentage5, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Qtr2GradeFinal = GradeCode5;
                                break;
                        }
                    }
                    // Appends the Qtr2GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Qtr2GradeFinal = " + Qtr2GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 6:
                    // Code 6 writes Qtr3GradeFinal and skips the student when the Qtr3 lock is
                    // set.
                    if (bIsLockedQtr3GradeFinal == true) continue;
                    DataTable results_grade6 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage6 = Convert.ToDouble(results_grade6.Rows[0]["Percentage"]);
                    // As in the other cases, only a positive Grade code leads to a lookup or a
                    // copy into Qtr3GradeFinal.
                    int GradeCode6 = Convert.ToInt32(results_grade6.Rows[0]["Grade"]);
                    int Qtr3GradeFinal = 0;
                    if (GradeCode6 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Qtr3GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage6, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Qtr3GradeFinal = Gradebook.FindTheGrade(dPercentage6, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Qtr3GradeFinal = GradeCode6;
                                break;
                        }
                    }
                    // Appends the Qtr3GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Qtr3GradeFinal = " + Qtr3GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 7:
                    // Code 7 writes Qtr4GradeFinal and skips the student when the Qtr4 lock is
                    // set.
                    if (bIsLockedQtr4GradeFinal == true) continue;
                    DataTable results_grade7 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage7 = Convert.ToDouble(results_grade7.Rows[0]["Percentage"]);
                    int GradeCode7 = Convert.ToInt32(results_grade7.Rows[0]["Grade"]);
                    int Qtr4GradeFinal = 0;
                    if (GradeCode7 > 0)
                    {
                        // Type 1 or 2 leads to a cutoff lookup, and any other type copies
                        // GradeCode7 directly.
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Qtr4GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage7, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Qtr4GradeFinal = Gradebook.FindTheGrade(dPercentage7, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Qtr4GradeFinal = GradeCode7;
                                break;
                        }
                    }
                    // Appends the Qtr4GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Qtr4GradeFinal = " + Qtr4GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 8:
                    // Codes 8 through 10 write the three trimester columns in order; code 8 is
                    // Tri1, guarded by the Tri1 lock.
                    if (bIsLockedTri1GradeFinal == true) continue;
                    DataTable results_grade8 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage8 = Convert.ToDouble(results_grade8.Rows[0]["Percentage"]);
                    int GradeCode8 = Convert.ToInt32(results_grade8.Rows[0]["Grade"]);
                    int Tri1GradeFinal = 0;
                    // A returned code of 0 or below leaves Tri1GradeFinal at 0, which is still
                    // written.
                    if (GradeCode8 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Tri1GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage8, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Tri1GradeFinal = Gradebook.FindTheGrade(dPercentage8, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Tri1GradeFinal = GradeCode8;
                                break;
                        }
                    }
                    // Appends the Tri1GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Tri1GradeFinal = " + Tri1GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 9:
                    // Code 9 writes Tri2GradeFinal and skips the student when the Tri2 lock is
                    // set.
                    if (bIsLockedTri2GradeFinal == true) continue;
                    DataTable results_grade9 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage9 = Convert.ToDouble(results_grade9.Rows[0]["Percentage"]);
                    int GradeCode9 = Convert.ToInt32(results_grade9.Rows[0]["Grade"]);
                    int Tri2GradeFinal = 0;
                    if (GradeCode9 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Tri2GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage9, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Tri2GradeFinal = Gradebook.FindTheGrade(dPercentage9, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Tri2GradeFinal = GradeCode9;
                                break;
                        }
                    }
                    // Appends the Tri2GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Tri2GradeFinal = " + Tri2GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 10:
                    // Code 10 writes Tri3GradeFinal and skips the student when the Tri3 lock is
                    // set.
                    if (bIsLockedTri3GradeFinal == true) continue;
                    DataTable results_grade10 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage10 = Convert.ToDouble(results_grade10.Rows[0]["Percentage"]);
                    int GradeCode10 = Convert.ToInt32(results_grade10.Rows[0]["Grade"]);
                    int Tri3GradeFinal = 0;
                    if (GradeCode10 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Tri3GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage10, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Tri3GradeFinal = Gradebook.FindTheGrade(dPercentage10, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Tri3GradeFinal = GradeCode10;
                                break;
                        }
                    }
                    // Appends the Tri3GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Tri3GradeFinal = " + Tri3GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 11:
                    // Codes 11 through 16 write the six Hex columns in order, each guarded by its
                    // own lock flag; code 11 is Hex1.
                    if (bIsLockedHex1GradeFinal == true) continue;
                    DataTable results_grade11 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage11 = Convert.ToDouble(results_grade11.Rows[0]["Percentage"]);
                    int GradeCode11 = Convert.ToInt32(results_grade11.Rows[0]["Grade"]);
                    int Hex1GradeFinal = 0;
                    if (GradeCode11 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Hex1GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage11, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Hex1GradeFinal = Gradebook.FindTheGrade(dPercentage11, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Hex1GradeFinal = GradeCode11;
                                break;
                        }
                    }
                    // Appends the Hex1GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Hex1GradeFinal = " + Hex1GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 12:
                    // Code 12 writes Hex2GradeFinal and skips the student when the Hex2 lock is
                    // set.
                    if (bIsLockedHex2GradeFinal == true) continue;
                    DataTable results_grade12 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage12 = Convert.ToDouble(results_grade12.Rows[0]["Percentage"]);
                    int GradeCode12 = Convert.ToInt32(results_grade12.Rows[0]["Grade"]);
                    int Hex2GradeFinal = 0;
                    if (GradeCode12 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Hex2GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage12, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Hex2GradeFinal = Gradebook.FindTheGrade(dPercentage12, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Hex2GradeFinal = GradeCode12;
                                break;
                        }
                    }
                    // Appends the Hex2GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Hex2GradeFinal = " + Hex2GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 13:
                    // Code 13 writes Hex3GradeFinal and skips the student when the Hex3 lock is
                    // set.
                    if (bIsLockedHex3GradeFinal == true) continue;
                    DataTable results_grade13 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage13 = Convert.ToDouble(results_grade13.Rows[0]["Percentage"]);
                    int GradeCode13 = Convert.ToInt32(results_grade13.Rows[0]["Grade"]);
                    int Hex3GradeFinal = 0;
                    if (GradeCode13 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Hex3GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage13, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Hex3GradeFinal = Gradebook.FindTheGrade(dPercentage13, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Hex3GradeFinal = GradeCode13;
                                break;
                        }
                    }
                    // Appends the Hex3GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Hex3GradeFinal = " + Hex3GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 14:
                    // Code 14 writes Hex4GradeFinal and skips the student when the Hex4 lock is
                    // set.
                    if (bIsLockedHex4GradeFinal == true) continue;
                    DataTable results_grade14 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage14 = Convert.ToDouble(results_grade14.Rows[0]["Percentage"]);
                    int GradeCode14 = Convert.ToInt32(results_grade14.Rows[0]["Grade"]);
                    int Hex4GradeFinal = 0;
                    if (GradeCode14 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Hex4GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage14, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Hex4GradeFinal = Gradebook.FindTheGrade(dPercentage14, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Hex4GradeFinal = GradeCode14;
                                break;
                        }
                    }
                    // Appends the Hex4GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Hex4GradeFinal = " + Hex4GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 15:
                    // Code 15 writes Hex5GradeFinal and skips the student when the Hex5 lock is
                    // set.
                    if (bIsLockedHex5GradeFinal == true) continue;
                    DataTable results_grade15 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage15 = Convert.ToDouble(results_grade15.Rows[0]["Percentage"]);
                    int GradeCode15 = Convert.ToInt32(results_grade15.Rows[0]["Grade"]);
                    int Hex5GradeFinal = 0;
                    if (GradeCode15 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Hex5GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage15, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Hex5GradeFinal = Gradebook.FindTheGrade(dPercentage15, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Hex5GradeFinal = GradeCode15;
                                break;
                        }
                    }
                    // Appends the Hex5GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Hex5GradeFinal = " + Hex5GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 16:
                    // Code 16 writes Hex6GradeFinal and skips the student when the Hex6 lock is
                    // set.
                    if (bIsLockedHex6GradeFinal == true) continue;
                    DataTable results_grade16 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage16 = Convert.ToDouble(results_grade16.Rows[0]["Percentage"]);
                    int GradeCode16 = Convert.ToInt32(results_grade16.Rows[0]["Grade"]);
                    int Hex6GradeFinal = 0;
                    if (GradeCode16 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    Hex6GradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage16, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    Hex6GradeFinal = Gradebook.FindTheGrade(dPercentage16, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                Hex6GradeFinal = GradeCode16;
                                break;
                        }
                    }
                    // Appends the Hex6GradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET Hex6GradeFinal = " + Hex6GradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 19:
                    // Codes 19, 20, 25, 26, 27, 18, 34 and 36 all write the single ExamGradeFinal
                    // column and share one lock flag. Each call grades only one code, so running
                    // several of these codes one after another leaves the value from the last run
                    // in the column.
                    if (bIsLockedExamGradeFinal == true) continue;
                    DataTable results_grade19 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage19 = Convert.ToDouble(results_grade19.Rows[0]["Percentage"]);
                    int GradeCode19 = Convert.ToInt32(results_grade19.Rows[0]["Grade"]);
                    // Each case needs a distinct local name because all switch sections share one
                    // declaration space in C#. ExamGradeFinal1 through ExamGradeFinal8 all end up
                    // in the same column.
                    int ExamGradeFinal1 = 0;
                    if (GradeCode19 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    ExamGradeFinal1 = Gradebook.FindTheGradeUsingScale(dPercentage19, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    ExamGradeFinal1 = Gradebook.FindTheGrade(dPercentage19, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                ExamGradeFinal1 = GradeCode19;
                                break;
                        }
                    }
                    // Appends an ExamGradeFinal update computed from code 19's score info and
                    // cutoffs.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET ExamGradeFinal = " + ExamGradeFinal1.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 20:
                    // Code 20 also writes ExamGradeFinal and is skipped under the same shared exam
                    // lock.
                    if (bIsLockedExamGradeFinal == true) continue;
                    DataTable results_grade20 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage20 = Convert.ToDouble(results_grade20.Rows[0]["Percentage"]);
                    int GradeCode20 = Convert.ToInt32(results_grade20.Rows[0]["Grade"]);
                    int ExamGradeFinal2 = 0;
                    if (GradeCode20 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    ExamGradeFinal2 = Gradebook.FindTheGradeUsingScale(dPercentage20, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    ExamGradeFinal2 = Gradebook.FindTheGrade(dPercentage20, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                ExamGradeFinal2 = GradeCode20;
                                break;
                        }
                    }
                    // Appends an ExamGradeFinal update computed from code 20's data.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET ExamGradeFinal = " + ExamGradeFinal2.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 25:
                    // Code 25 also writes ExamGradeFinal under the shared exam lock.
                    if (bIsLockedExamGradeFinal == true) continue;
                    DataTable results_grade25 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage25 = Convert.ToDouble(results_grade25.Rows[0]["Percentage"]);
                    int GradeCode25 = Convert.ToInt32(results_grade25.Rows[0]["Grade"]);
                    int ExamGradeFinal3 = 0;
                    if (GradeCode25 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    ExamGradeFinal3 = Gradebook.FindTheGradeUsingScale(dPercentage25, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    ExamGradeFinal3 = Gradebook.FindTheGrade(dPercentage25, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                ExamGradeFinal3 = GradeCode25;
                                break;
                        }
                    }
                    // Appends an ExamGradeFinal update computed from code 25's data.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET ExamGradeFinal = " + ExamGradeFinal3.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 26:
                    // Code 26 also writes ExamGradeFinal under the shared exam lock.
                    if (bIsLockedExamGradeFinal == true) continue;
                    DataTable results_grade26 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage26 = Convert.ToDouble(results_grade26.Rows[0]["Percentage"]);
                    int GradeCode26 = Convert.ToInt32(results_grade26.Rows[0]["Grade"]);
                    int ExamGradeFinal4 = 0;
                    if (GradeCode26 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    ExamGradeFinal4 = Gradebook.FindTheGradeUsingScale(dPercentage26, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    ExamGradeFinal4 = Gradebook.FindTheGrade(dPercentage26, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                ExamGradeFinal4 = GradeCode26;
                                break;
                        }
                    }
                    // Appends an ExamGradeFinal update computed from code 26's data.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET ExamGradeFinal = " + ExamGradeFinal4.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 27:
                    // Code 27 also writes ExamGradeFinal under the shared exam lock.
                    if (bIsLockedExamGradeFinal == true) continue;
                    DataTable results_grade27 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage27 = Convert.ToDouble(results_grade27.Rows[0]["Percentage"]);
                    int GradeCode27 = Convert.ToInt32(results_grade27.Rows[0]["Grade"]);
                    int ExamGradeFinal5 = 0;
                    if (GradeCode27 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    ExamGradeFinal5 = Gradebook.FindTheGradeUsingScale(dPercentage27, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    ExamGradeFinal5 = Gradebook.FindTheGrade(dPercentage27, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                ExamGradeFinal5 = GradeCode27;
                                break;
                        }
                    }
                    // Appends an ExamGradeFinal update computed from code 27's data.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET ExamGradeFinal = " + ExamGradeFinal5.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 18:
                    // Code 18 also writes ExamGradeFinal under the shared exam lock; its position
                    // after 27 has no effect.
                    if (bIsLockedExamGradeFinal == true) continue;
                    DataTable results_grade18 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage18 = Convert.ToDouble(results_grade18.Rows[0]["Percentage"]);
                    int GradeCode18 = Convert.ToInt32(results_grade18.Rows[0]["Grade"]);
                    int ExamGradeFinal6 = 0;
                    if (GradeCode18 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    ExamGradeFinal6 = Gradebook.FindTheGradeUsingScale(dPercentage18, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    ExamGradeFinal6 = Gradebook.FindTheGrade(dPercentage18, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                ExamGradeFinal6 = GradeCode18;
                                break;
                        }
                    }
                    // Appends an ExamGradeFinal update computed from code 18's data.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET ExamGradeFinal = " + ExamGradeFinal6.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 34:
                    // Code 34 also writes ExamGradeFinal under the shared exam lock. Its locals
                    // results_grade28 and GradeCode22 are read consistently within this case.
                    if (bIsLockedExamGradeFinal == true) continue;
                    DataTable results_grade28 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage28 = Convert.ToDouble(results_grade28.Rows[0]["Percentage"]);
                    int GradeCode22 = Convert.ToInt32(results_grade28.Rows[0]["Grade"]);
                    int ExamGradeFinal7 = 0;
                    if (GradeCode22 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    ExamGradeFinal7 = Gradebook.FindTheGradeUsingScale(dPercentage28, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    ExamGradeFinal7 = Gradebook.FindTheGrade(dPercentage28, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                ExamGradeFinal7 = GradeCode22;
                                break;
                        }
                    }
                    // Appends an ExamGradeFinal update computed from code 34's data.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET ExamGradeFinal = " + ExamGradeFinal7.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 35:
                    // Code 35 is the only code that writes SummerGradeFinal. It is guarded by the
                    // summer lock rather than the exam lock.
                    if (bIsLockedSummerGradeFinal == true) continue;
                    DataTable results_grade29 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage29 = Convert.ToDouble(results_grade29.Rows[0]["Percentage"]);
                    int GradeCode29 = Convert.ToInt32(results_grade29.Rows[0]["Grade"]);
                    int SummerGradeFinal = 0;
                    // A nonpositive summer code leaves SummerGradeFinal at 0, which is still
                    // written.
                    if (GradeCode29 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    SummerGradeFinal = Gradebook.FindTheGradeUsingScale(dPercentage29, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    SummerGradeFinal = Gradebook.FindTheGrade(dPercentage29, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                SummerGradeFinal = GradeCode29;
                                break;
                        }
                    }
                    // Appends the SummerGradeFinal update for this student.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET SummerGradeFinal = " + SummerGradeFinal.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
                case 36:
                    // Code 36 writes ExamGradeFinal again, under the shared exam lock.
                    if (bIsLockedExamGradeFinal == true) continue;
                    DataTable results_grade30 = Gradebook.CalculateToDate(dt_new_grades, course_number, dtScoreInfo, dtGradeCutoffs, grade_calc_type, is_grade_scale_based, grade_scale_max, assignment_exclusions, bIsRoundToDetermineGrades, out dt_grade_cutoffs);
                    double dPercentage30 = Convert.ToDouble(results_grade30.Rows[0]["Percentage"]);
                    int GradeCode30 = Convert.ToInt32(results_grade30.Rows[0]["Grade"]);
                    int ExamGradeFinal8 = 0;
                    if (GradeCode30 > 0)
                    {
                        switch (grade_calc_type)
                        {
                            case 1:
                            case 2:
                                if (is_grade_scale_based == true)
                                {
                                    ExamGradeFinal8 = Gradebook.FindTheGradeUsingScale(dPercentage30, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                else
                                {
                                    ExamGradeFinal8 = Gradebook.FindTheGrade(dPercentage30, dtGradeCutoffs, bIsRoundToDetermineGrades);
                                }
                                break;
                            default:
                                ExamGradeFinal8 = GradeCode30;
                                break;
                        }
                    }
                    // Appends an ExamGradeFinal update computed from code 36's data.
                    sql_gradebook_grades = sql_gradebook_grades + "UPDATE " + Gradebook_GradesTablename + " SET ExamGradeFinal = " + ExamGradeFinal8.ToString() + " WHERE GradesID = " + GradesID.ToString() + " AND CourseNumber = " + course_number.ToString() + " AND SectionID = " + course_section_id.ToString() + " AND StuRefNum = " + StuRefNum.ToString() + ";";
                    break;
            }
        }
        // The batch is empty when dt_course_grades has no rows, when every student's target column
        // is locked, or when the term code is unsupported. In those cases no transaction call is
        // made.
        if (sql_gradebook_grades != "")
        {
            // All UPDATE statements go through RunNonQueryTransaction as one string, so the
            // section's writes are submitted together. Grading finishes for every student before
            // this call, so an exception thrown during the loop leaves the grades table unchanged.
            DataAccess.RunNonQueryTransaction(sql_gradebook_grades);
        }
    }
}
