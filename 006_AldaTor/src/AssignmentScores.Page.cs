using Classroom.Scores;
using PrireTiaClasses.Global;
using Scheduling;
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using Telerik.Web.UI;
using TelerikCommonClasses;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    public class SaveGradeLock : CalculateGrades
    {
        /// <summary>
        /// Saves one letter grade for one student in one course section and grading term, and
        /// returns true only when the batched updates report at least one affected row. When
        /// grade_term is "C" it writes the current grade and its final lock flag; any other value
        /// writes the midterm grade and its midterm lock flag.
        /// </summary>
        protected bool DoSaveLetterGradeLock(long StuRefNum, int course_number, int course_section_id, int grade_term_code, int grade_number, string grade_term, int is_grade_lockedChk)
        {
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            string SysInfo_Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string Categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
            string Grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
            int TeacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);
            // Any nonzero is_grade_lockedChk means locked. For example, 1 or -1 gives true and 0
            // gives false.
            bool IsLocked = Convert.ToBoolean(is_grade_lockedChk);

            // Builds an in-memory row table for this student. Only its GradesID column feeds the
            // update loop below; the other columns give it the same shape as the gradebook grid.
            DataTable dtNotes = new DataTable();
            DataColumn dcNotes = new DataColumn();
            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.Int32");
            dcNotes.ColumnName = "GradesID";
            dtNotes.Columns.Add(dcNotes);

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.Int64");
            dcNotes.ColumnName = "StuRefNum";
            dtNotes.Columns.Add(dcNotes);

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.String");
            dcNotes.ColumnName = "Student";
            dtNotes.Columns.Add(dcNotes);

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.String");
            dcNotes.ColumnName = "Advisor";
            dtNotes.Columns.Add(dcNotes);

            // Assignment columns are added in the order this call returns them, and the score-note
            // loop below relies on that same count.
            DataTable dtAssignments = AldaTor.Gradebook.GetCourseAssignments(TeacherNumber, (int)course_number, course_section_id, grade_term_code);

            //add assignment scores
            for (int j = 0; j < dtAssignments.Rows.Count; j++)
            {

                // The "X" suffix keeps an assignment name from matching a fixed column such as
                // "Grade" or "Points". If two assignments share a name, the loop appends spaces
                // until the name is unique. For example, two assignments named "Quiz" become
                // "QuizX" and "QuizX ".
                var sName = dtAssignments.Rows[j]["AssignmentName"].ToString() + "X";

                while (AldaTor.Gradebook.ColumnNameExists(dtNotes, sName))
                    sName = sName + " ";

                dcNotes = new DataColumn();
                dcNotes.DataType = System.Type.GetType("System.String");
                dcNotes.ColumnName = sName;
                dtNotes.Columns.Add(dcNotes);
            }

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.String");
            dcNotes.ColumnName = "PercentageDisplay";
            dtNotes.Columns.Add(dcNotes);

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.Double");
            dcNotes.ColumnName = "Percentage";
            dtNotes.Columns.Add(dcNotes);

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.Int32");
            dcNotes.ColumnName = "Grade";
            dtNotes.Columns.Add(dcNotes);

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.String");
            dcNotes.ColumnName = "GradeLetter";
            dtNotes.Columns.Add(dcNotes);

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.Boolean");
            dcNotes.ColumnName = "Locked";
            dtNotes.Columns.Add(dcNotes);

            dcNotes = new DataColumn();
            dcNotes.DataType = System.Type.GetType("System.String");
            dcNotes.ColumnName = "Points";
            dtNotes.Columns.Add(dcNotes);


            //add score notes
            for (int j = 0; j < dtAssignments.Rows.Count; j++)
            {
                dcNotes = new DataColumn();
                dcNotes.DataType = System.Type.GetType("System.String");
                // Score-note columns are numbered from 1, one per assignment. For example, three
                // assignments give ScoreNote_1 to ScoreNote_3.
                dcNotes.ColumnName = "ScoreNote_" + (j + 1);
                dtNotes.Columns.Add(dcNotes);
            }

            // The join to the categories table limits rows to sections that have categories for
            // this grade term and teacher. DISTINCT folds the duplicate rows that several matching
            // categories would otherwise produce. If nothing matches, no rows are added, no update
            // is built, and the method returns false.
            string sqlCmd = "SELECT DISTINCT g.GradesID , st.StuRefNum , Teacher AS AdvisorName , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName "
                            + ", IsLockedExamGradeFinal, IsLockedYearGradeFinal , IsLockedQtr1GradeFinal, IsLockedQtr2GradeFinal, IsLockedQtr3GradeFinal, IsLockedQtr4GradeFinal "
                            + ", IsLockedSem1GradeFinal, IsLockedSem2GradeFinal , IsLockedTri1GradeFinal, IsLockedTri2GradeFinal, IsLockedTri3GradeFinal "
                            + ", IsLockedHex1GradeFinal, IsLockedHex2GradeFinal, IsLockedHex3GradeFinal, IsLockedHex4GradeFinal, IsLockedHex5GradeFinal, IsLockedHex6GradeFinal "
                            + ", IsLockedSummerGradeFinal "
                            + ", ExamGradeCurrent, YearGradeCurrent "
                            + ", Qtr1GradeCurrent, Qtr2GradeCurrent, Qtr3GradeCurrent, Qtr4GradeCurrent "
                            + ", Sem1GradeCurrent, Sem2GradeCurrent "
                            + ", Tri1GradeCurrent, Tri2GradeCurrent, Tri3GradeCurrent "
                            + ", Hex1GradeCurrent, Hex2GradeCurrent, Hex3GradeCurrent, Hex4GradeCurrent, Hex5GradeCurrent, Hex6GradeCurrent "
                            + ", SummerGradeCurrent "
                            + "FROM " + Students + " st "
                            + "JOIN " + Grades + " g ON st.StuRefNum = g.StuRefNum "
                            + "JOIN " + Categories + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID "
                            + "LEFT JOIN " + SysInfo_Teachers + " t ON st.HomeRoom = t.TeacherNumber "
                            + "WHERE g.CourseNumber = " + course_number + " AND g.SectionID = " + course_section_id + " AND cat.GradeTermCode = " + grade_term_code + " "
                            + "AND cat.TeacherNumber = " + TeacherNumber + " AND st.StuRefNum = " + StuRefNum + " "
                            + "ORDER BY REPLACE(st.LastName, '''', ''), st.FirstName, st.MiddleName;";
            // The lock and current-grade columns are selected but never read. Only GradesID,
            // StudentName and AdvisorName are copied into the row table.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCmd);

            for (int i = 0; i < dt.Rows.Count; i++)
            {

                string StudentName = dt.Rows[i]["StudentName"].ToString();
                int GradesID = Convert.ToInt32(dt.Rows[i]["GradesID"]);
                string AdvisorName = dt.Rows[i]["AdvisorName"].ToString();

                DataRow dr = dtNotes.NewRow();

                dr["GradesID"] = GradesID;
                dr["StuRefNum"] = StuRefNum;
                dr["Student"] = StudentName;
                dr["Advisor"] = AdvisorName;

                dtNotes.Rows.Add(dr);
            }

            string sqlCmdADD = "";
            // One GradesID row can produce up to two UPDATE statements. All of them are appended
            // to one string and sent to the database together.
            for (int i = 0; i < dtNotes.Rows.Count; i++)
            {
                int GradesID = Convert.ToInt32(dtNotes.Rows[i]["GradesID"]);

                // Each term code maps to its own set of Current, Final and Midterm columns and
                // lock flags. Any code not listed falls to the Exam columns in the default branch.
                switch (grade_term_code)
                {
                    // Year and FullYear share the Year columns, so saving under either code
                    // overwrites the same grade.
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Year:
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.FullYear:
                        // The comparison is exact and case-sensitive, so "c" is treated as
                        // midterm.
                        if (grade_term == "C")
                        {
                            // The current grade and its lock flag are written first, then the
                            // final grade. IsLocked.ToString() yields True or False, which MySQL
                            // reads as the boolean keywords.
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET YearGradeCurrent = " + grade_number + ", IsLockedYearGradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            // When unlocked, the final-grade update only matches rows whose final
                            // grade is already nonzero. A final of 0 stays 0, and a NULL final
                            // also fails the <> 0 test and stays NULL.
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET YearGradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET YearGradeFinal = " + grade_number + " WHERE YearGradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET YearGradeMidterm = " + grade_number + ", IsLockedYearGradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Semester1:
                        if (grade_term == "C")
                        {
                            // The same three-step pattern repeats in every term branch below:
                            // write the current grade and lock flag, overwrite the final when
                            // locked, otherwise update the final only where it is already nonzero.
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Sem1GradeCurrent = " + grade_number + ", IsLockedSem1GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Sem1GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Sem1GradeFinal = " + grade_number + " WHERE Sem1GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Sem1GradeMidterm = " + grade_number + ", IsLockedSem1GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Semester2:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Sem2GradeCurrent = " + grade_number + ", IsLockedSem2GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Sem2GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Sem2GradeFinal = " + grade_number + " WHERE Sem2GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Sem2GradeMidterm = " + grade_number + ", IsLockedSem2GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Quarter1:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Qtr1GradeCurrent = " + grade_number + ", IsLockedQtr1GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Qtr1GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Qtr1GradeFinal = " + grade_number + " WHERE Qtr1GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Qtr1GradeMidterm = " + grade_number + ", IsLockedQtr1GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Quarter2:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Qtr2GradeCurrent = " + grade_number + ", IsLockedQtr2GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Qtr2GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Qtr2GradeFinal = " + grade_number + " WHERE Qtr2GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Qtr2GradeMidterm = " + grade_number + ", IsLockedQtr2GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Quarter3:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Qtr3GradeCurrent = " + grade_number + ", IsLockedQtr3GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Qtr3GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Qtr3GradeFinal = " + grade_number + " WHERE Qtr3GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Qtr3GradeMidterm = " + grade_number + ", IsLockedQtr3GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Quarter4:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Qtr4GradeCurrent = " + grade_number + ", IsLockedQtr4GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Qtr4GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Qtr4GradeFinal = " + grade_number + " WHERE Qtr4GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Qtr4GradeMidterm = " + grade_number + ", IsLockedQtr4GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Trimester1:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Tri1GradeCurrent = " + grade_number + ", IsLockedTri1GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Tri1GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Tri1GradeFinal = " + grade_number + " WHERE Tri1GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Tri1GradeMidterm = " + grade_number + ", IsLockedTri1GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Trimester2:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Tri2GradeCurrent = " + grade_number + ", IsLockedTri2GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Tri2GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Tri2GradeFinal = " + grade_number + " WHERE Tri2GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Tri2GradeMidterm = " + grade_number + ", IsLockedTri2GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Trimester3:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Tri3GradeCurrent = " + grade_number + ", IsLockedTri3GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Tri3GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Tri3GradeFinal = " + grade_number + " WHERE Tri3GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Tri3GradeMidterm = " + grade_number + ", IsLockedTri3GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Hexamester1:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex1GradeCurrent = " + grade_number + ", IsLockedHex1GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex1GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex1GradeFinal = " + grade_number + " WHERE Hex1GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex1GradeMidterm = " + grade_number + ", IsLockedHex1GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Hexamester2:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex2GradeCurrent = " + grade_number + ", IsLockedHex2GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex2GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex2GradeFinal = " + grade_number + " WHERE Hex2GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex2GradeMidterm = " + grade_number + ", IsLockedHex2GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Hexamester3:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex3GradeCurrent = " + grade_number + ", IsLockedHex3GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex3GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex3GradeFinal = " + grade_number + " WHERE Hex3GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex3GradeMidterm = " + grade_number + ", IsLockedHex3GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Hexamester4:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex4GradeCurrent = " + grade_number + ", IsLockedHex4GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex4GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex4GradeFinal = " + grade_number + " WHERE Hex4GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex4GradeMidterm = " + grade_number + ", IsLockedHex4GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Hexamester5:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex5GradeCurrent = " + grade_number + ", IsLockedHex5GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex5GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex5GradeFinal = " + grade_number + " WHERE Hex5GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex5GradeMidterm = " + grade_number + ", IsLockedHex5GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Hexamester6:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex6GradeCurrent = " + grade_number + ", IsLockedHex6GradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex6GradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET Hex6GradeFinal = " + grade_number + " WHERE Hex6GradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET Hex6GradeMidterm = " + grade_number + ", IsLockedHex6GradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    case (int)AldaTor.Gradebook.Enumerations.GradeTermCode.Summer:
                        if (grade_term == "C")
                        {
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET SummerGradeCurrent = " + grade_number + ", IsLockedSummerGradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET SummerGradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET SummerGradeFinal = " + grade_number + " WHERE SummerGradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET SummerGradeMidterm = " + grade_number + ", IsLockedSummerGradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                    default:
                        if (grade_term == "C")
                        {
                            // Any unlisted term code, including unexpected ones, writes the Exam
                            // columns.
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET ExamGradeCurrent = " + grade_number + ", IsLockedExamGradeFinal = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            if (IsLocked) // We are locking this grade, so save the grade into the final grade field, no matter what it is
                                sqlCmdADD += "UPDATE " + Grades + " SET ExamGradeFinal = " + grade_number + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                            else // We are not locking the grade, so this is a follow-along current grade, but only record the grade as final if it is not zero, so we know what to carry into reporting
                                sqlCmdADD += "UPDATE " + Grades + " SET ExamGradeFinal = " + grade_number + " WHERE ExamGradeFinal <> 0 AND GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                            sqlCmdADD = sqlCmdADD + "UPDATE " + Grades + " SET ExamGradeMidterm = " + grade_number + ", IsLockedExamGradeMidTerm = " + IsLocked.ToString() + " WHERE GradesID = " + GradesID + " AND StuRefNum = " + StuRefNum + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        break;
                }

            }

            string sqlCmd1 = sqlCmdADD;

            int retValGrade = 0;
            // An empty batch means no grade rows matched, so the database is not called and the
            // method returns false.
            if (sqlCmd1 != "")
            {
                // All the statements run as one transaction, so the current and final updates for
                // a row are applied together.
                retValGrade = TelmeLio.DataAccess.RunNonQueryTransaction(sqlCmd1);
            }

            // The result reflects the affected-row count the transaction reports. The
            // current-grade update alone can make it positive even when the conditional
            // final-grade update matched no rows.
            if (retValGrade > 0)
                return true;
            return false;
        }
    }
}
