/*
 * Reads gradebook data for one school year and building: the final grades, lock flags and course
 * weights for a teacher's course section, the grade calculation settings for a section and term,
 * and the grade terms a school includes in grade acceptance. Every query builds its table names
 * through SqlTableDefinitions helpers, so the same SQL runs against whichever year and building
 * tables those helpers resolve. The parameterless entry points take the year from the session and
 * the building number from Lic_Specs, and create a MySqlConnection from
 * DataAccess.ConnectionString(). They then pass these to an overload that takes them explicitly,
 * which is where the work happens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using FileHelpers;
using TelmeLio;
using SolviVex;
using ZENRETIXFileFunctions;
using ZENRETIXTeacherAccess;
using ZENRETIXTeacherAccessClasses;
using Newtonsoft.Json;
using BririVio;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Util.Store;
using Google.Apis.Services;
using MySql.Data.MySqlClient;
using System.Net.Mail;

namespace AldaTor
{
    public partial class Gradebook
    {
        public const int Summer = 35;

        /// <summary>
        /// Returns one row per student in the given teacher's section of the given course, with
        /// every term's final grade, its lock flag and the section's weights side by side. All five
        /// tables are inner-joined, so a student appears only if matching rows exist in every one
        /// of them. Students whose gradebook row has IsStudentStillInClass other than 1 are left
        /// out. A section with no such students yields an empty table.
        /// </summary>
        public static DataTable LoadStudentGradesByTeacherCourseSection(int teacher_number, int course_number, int course_section_id)
        {
            // Students is resolved with GetAYearTablename, which takes only the year, while the
            // four gradebook and curriculum tables use the year-and-building variant.
            string studentsDT = SqlTableDefinitions.GetAYearTablename("Students");
            string gradeBookGradesDT = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
            string curriculumCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string currCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string gradeBookCoursesTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

            // IFNULL turns a missing grading scheme or weight into 0, so callers read 0 rather
            // than DBNull for those columns. The final grades and IsLocked flags have no such
            // wrapper and can come back null. ExamGradeWeight is read unqualified under four
            // aliases, so ExamGradeWeightYear, S1T1, T2 and S2T3 always hold the same value in
            // each row. The three int parameters are turned into text with ToString and appended
            // as numeric literals in the WHERE clause.
            string sqlString = "SELECT s.StuRefNum "
                                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                    + ", sg.GradesID "
                                    + ", sg.ExamGradeFinal "
                                    + ", sg.YearGradeFinal "
                                    + ", sg.Qtr1GradeFinal "
                                    + ", sg.Qtr2GradeFinal "
                                    + ", sg.Qtr3GradeFinal "
                                    + ", sg.Qtr4GradeFinal "
                                    + ", sg.Sem1GradeFinal "
                                    + ", sg.Sem2GradeFinal "
                                    + ", sg.Tri1GradeFinal "
                                    + ", sg.Tri2GradeFinal "
                                    + ", sg.Tri3GradeFinal "
                                    + ", sg.Hex1GradeFinal "
                                    + ", sg.Hex2GradeFinal "
                                    + ", sg.Hex3GradeFinal "
                                    + ", sg.Hex4GradeFinal "
                                    + ", sg.Hex5GradeFinal "
                                    + ", sg.Hex6GradeFinal "
                                    + ", sg.SummerGradeFinal "
                                    + ", sg.IsLockedExamGradeFinal "
                                    + ", sg.IsLockedYearGradeFinal "
                                    + ", sg.IsLockedQtr1GradeFinal "
                                    + ", sg.IsLockedQtr2GradeFinal "
                                    + ", sg.IsLockedQtr3GradeFinal "
                                    + ", sg.IsLockedQtr4GradeFinal "
                                    + ", sg.IsLockedSem1GradeFinal "
                                    + ", sg.IsLockedSem2GradeFinal "
                                    + ", sg.IsLockedTri1GradeFinal "
                                    + ", sg.IsLockedTri2GradeFinal "
                                    + ", sg.IsLockedTri3GradeFinal "
                                    + ", sg.IsLockedHex1GradeFinal "
                                    + ", sg.IsLockedHex2GradeFinal "
                                    + ", sg.IsLockedHex3GradeFinal "
                                    + ", sg.IsLockedHex4GradeFinal "
                                    + ", sg.IsLockedHex5GradeFinal "
                                    + ", sg.IsLockedHex6GradeFinal "
                                    + ", sg.IsLockedSummerGradeFinal "
                                    + ", sg.IsStudentStillInClass "
                                    + ", c.CourseNum "
                                    + ", c.CourseTermType "
                                    + ", IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID "
                                    + ", cs.SectionID "
                                    + ", cs.TermCode "
                                    + ", IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightYear "
                                    + ", IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightS1T1 "
                                    + ", IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightT2 "
                                    + ", IFNULL(ExamGradeWeight, 0) AS ExamGradeWeightS2T3 "
                                    + ", IFNULL(gc.YearGradeWeight, 0) AS YearGradeWeight "
                                    + ", IFNULL(gc.Qtr1GradeWeight, 0) AS Qtr1GradeWeight "
                                    + ", IFNULL(gc.Qtr2GradeWeight, 0) AS Qtr2GradeWeight "
                                    + ", IFNULL(gc.Qtr3GradeWeight, 0) AS Qtr3GradeWeight "
                                    + ", IFNULL(gc.Qtr4GradeWeight, 0) AS Qtr4GradeWeight "
                                    + ", IFNULL(gc.Sem1GradeWeight, 0) AS Sem1GradeWeight "
                                    + ", IFNULL(gc.Sem2GradeWeight, 0) AS Sem2GradeWeight "
                                    + ", IFNULL(gc.Tri1GradeWeight, 0) AS Tri1GradeWeight "
                                    + ", IFNULL(gc.Tri2GradeWeight, 0) AS Tri2GradeWeight "
                                    + ", IFNULL(gc.Tri3GradeWeight, 0) AS Tri3GradeWeight "
                                    + ", IFNULL(gc.Hex1GradeWeight, 0) AS Hex1GradeWeight "
                                    + ", IFNULL(gc.Hex2GradeWeight, 0) AS Hex2GradeWeight "
                                    + ", IFNULL(gc.Hex3GradeWeight, 0) AS Hex3GradeWeight "
                                    + ", IFNULL(gc.Hex4GradeWeight, 0) AS Hex4GradeWeight "
                                    + ", IFNULL(gc.Hex5GradeWeight, 0) AS Hex5GradeWeight "
                                    + ", IFNULL(gc.Hex6GradeWeight, 0) AS Hex6GradeWeight "
                                    + ", IFNULL(gc.SummerGradeWeight, 0) AS SummerGradeWeight "
                                    + "FROM " + studentsDT + " s "
                                    + "JOIN " + gradeBookGradesDT + " sg ON s.StuRefNum = sg.StuRefNum "
                                    + "JOIN " + currCourseSections + " cs ON cs.CourseNum = sg.CourseNumber AND cs.SectionID = sg.SectionID "
                                    + "JOIN " + curriculumCourses + " c ON c.CourseNum = cs.CourseNum "
                                    + "JOIN " + gradeBookCoursesTable + " gc ON gc.CourseNumber = sg.CourseNumber AND gc.SectionID = sg.SectionID "
                                    + "WHERE cs.Teacher = " + teacher_number.ToString()
                                    + " AND cs.SectionID = " + course_section_id.ToString()  // Also joined by 'CourseNum' between the 'CourseSections' and 'Courses' tables above
                                    + " AND c.CourseNum = " + course_number.ToString()
                                    + " AND sg.IsStudentStillInClass = 1;";

            // The DataTable comes back as DataAccess builds it; this method neither checks nor
            // reshapes it.
            return DataAccess.RunSqlQuerywithDataTable(sqlString);
        }

        /// <summary>
        /// Note: Grade type(s) included in a course's grades (Year, Semester 1/2, Trimester 1/2/3, Hex 1/2/3/4/5/6, Quarter 1/2/3/4, Summer )
        /// </summary>
        /// <param name="course_number"></param>
        /// <param name="course_section_id"></param>
        /// <param name="teacher_number"></param>
        /// <param name="gradeTerm"></param>
        public static int LookupGradeCalculationType(int course_number, int course_section_id, int teacher_number, int gradeTerm)
        {
            // This is the same per-year, per-building calculation table that
            // GetGradeCalculationInfo reads, matched on the same four keys.
            string databaseTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

            // This value is returned unchanged when no row matches the course, section, term and
            // teacher.
            int gradeCalculationType = 1;  // 1 is the Default

            // string.Format is given no arguments, so the concatenated text is used as the query
            // as it stands. gradeTerm is an int and joins the string through implicit conversion,
            // like the other ToString calls.
            DataTable calcTypesDT = DataAccess.RunSqlQuerywithDataTable(string.Format("SELECT GradeCalculationType FROM "
                + databaseTablename + " WHERE CourseNumber = " + course_number.ToString() + " AND "
                + "SectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + gradeTerm
                + " AND TeacherNumber = " + teacher_number.ToString() + ";"));
            // When several rows match, only the first row returned is read.
            if (calcTypesDT.Rows.Count > 0)
            {
                // Convert.ToInt32 throws on DBNull, so a matching row with a null
                // GradeCalculationType raises an exception here instead of falling back to 1.
                gradeCalculationType = Convert.ToInt32(calcTypesDT.Rows[0]["GradeCalculationType"]);
            }

            return gradeCalculationType;
        }

        /// <summary>
        /// Looks up the same row as LookupGradeCalculationType and returns its scale columns as
        /// well as the type. The returned table always has at least one row, so callers can read
        /// Rows[0] without checking the count.
        /// </summary>
        public static DataTable GetGradeCalculationInfo(int course_number, int course_section_id, int teacher_number, int grade_term_code)
        {
            string gradeCalcTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

            // The WHERE clause matches LookupGradeCalculationType's, so both methods agree on
            // which row, if any, applies.
            DataTable calcInfoDT = DataAccess.RunSqlQuerywithDataTable(string.Format("SELECT GradeCalculationType "
                                                                                            + ", IsGradeScaleBased "
                                                                                            + ", GradeScaleMax "
                                                                                            + "FROM " + gradeCalcTableName
                                                                                            + " WHERE CourseNumber = " + course_number.ToString() + " AND "
                                                                                            + "SectionID = " + course_section_id.ToString() + " AND GradeTermCode = " + grade_term_code
                                                                                            + " AND TeacherNumber = " + teacher_number.ToString() + ";"));
            // The fallback row's type of 1 equals the default in LookupGradeCalculationType, so
            // both lookups report the same type for a section with no settings.
            if (calcInfoDT.Rows.Count == 0)  // Dont' have a default for Grade Calc type in .Net C# code.. just use T-SQL here.
            {
                // The constant SELECT returns one row whose column names match the real query, so
                // code reading the columns by name works with either table. It still makes a round
                // trip to the database.
                calcInfoDT = DataAccess.RunSqlQuerywithDataTable("SELECT 1 AS GradeCalculationType "
                                                                    + ", 0 AS IsGradeScaleBased "
                                                                    + ", 0 AS GradeScaleMax;");  // When there is no value/row for the given criteria
            }

            // The table is returned as queried; if more than one settings row matched, every one
            // of them is included.
            return calcInfoDT;
        }

        /// <summary>
        /// Returns the grades that a particular school has configured to be included in grade acceptance
        /// </summary>
        /// <returns>The string will look like: "Qtr1, Sem1, Year, Summer" for example.</returns>
        public static string GetGradeAcceptanceGrades()
        {
            // Throws if there is no current HttpContext or session, or if the session has no
            // currentSQLYear value.
            string thisConn_2digitCurSchYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            // The building number goes through Convert.ToInt16 before it widens to int for the
            // overload's dbBldgNum, so values outside the short range throw here.
            short thisConn_dbBuildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // The connection is only constructed here and handed on; this method does not open or
            // dispose it.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            // Delegates all querying and string building to the overload below.
            return GetGradeAcceptanceGrades(thisConn_2digitCurSchYear, thisConn_dbBuildingNum, myConnection);
        }

        /// <summary>
        /// Returns the grades that a particular school has configured to be included in grade acceptance
        /// </summary>
        /// <returns>The string will look like: "Qtr1, Sem1, Year, Summer" for example.</returns>
        /// <param name="yearXXYY">A 4 digit symbolizing which school year it is (19-20 would be 1920).
        /// Should be obtained via 'Session["currentSQLYear"].ToString()' whenever possible.</param>
        /// <param name="dbBldgNum">A 2 digit number representing the building num of the client school database they belong to.
        /// If using .Net within a client webapp, can get by doing Lic_Specs.CurrentBuildingSpecs().lic_Number which returns the building number
        /// the Session is currently connected to.  Should be used instead of setting manually whenever possible.</param>
        /// <param name="myConnection">A MySqlConnection object that described which database each and every SQL query in this function and nested calls should run against.</param>
        public static string GetGradeAcceptanceGrades(string yearXXYY, int dbBldgNum, MySqlConnection myConnection)
        {
            // The thread-safe table-name helper takes the year and building as arguments instead
            // of reading them from the session, so this overload does not touch HttpContext
            // itself.
            string ga_tableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings", yearXXYY, dbBldgNum);
            // The query has no WHERE clause, so every settings row is fetched, but only the first
            // row is read below.
            DataTable ga_DT = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsSemester1"
                                                            + " , IsSemester2"
                                                            + " , IsQuarter1"
                                                            + " , IsQuarter2"
                                                            + " , IsQuarter3"
                                                            + " , IsQuarter4"
                                                            + " , IsTrimester1"
                                                            + " , IsTrimester2"
                                                            + " , IsTrimester3"
                                                            + " , IsHex1"
                                                            + " , IsHex2"
                                                            + " , IsHex3"
                                                            + " , IsHex4"
                                                            + " , IsHex5"
                                                            + " , IsHex6"
                                                            + " , IsYearTrimester"
                                                            + " , IsYearSemester"
                                                            + " , IsSummer"
                                                        + " FROM " + ga_tableName + ";", myConnection);

            // The result stays empty when the table has no rows or no flag is set.
            string grade_acceptance_grades = "";
            // Each flag goes through Convert.ToBoolean, which throws on DBNull, so a settings row
            // with a null flag raises an exception.
            if (ga_DT.Rows.Count > 0)
            {
                // The order of these checks, not the column order of the query, fixes the order of
                // the output: Qtr1, Qtr2, Hex1, Hex2, Tri1, Hex3, Sem1, Qtr3, Hex4, Tri2, Hex5,
                // Hex6, Tri3, Qtr4, Sem2, Year, Summer. Each name is appended with a trailing
                // comma and space.
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsQuarter1"])) {
                    grade_acceptance_grades += "Qtr1, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsQuarter2"])) {
                    grade_acceptance_grades += "Qtr2, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsHex1"])) {
                    grade_acceptance_grades += "Hex1, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsHex2"])) {
                    grade_acceptance_grades += "Hex2, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsTrimester1"])) {
                    grade_acceptance_grades += "Tri1, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsHex3"])) {
                    grade_acceptance_grades += "Hex3, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsSemester1"])) {
                    grade_acceptance_grades += "Sem1, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsQuarter3"])) {
                    grade_acceptance_grades += "Qtr3, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsHex4"])) {
                    grade_acceptance_grades += "Hex4, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsTrimester2"])) {
                    grade_acceptance_grades += "Tri2, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsHex5"])) {
                    grade_acceptance_grades += "Hex5, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsHex6"])) {
                    grade_acceptance_grades += "Hex6, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsTrimester3"])) {
                    grade_acceptance_grades += "Tri3, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsQuarter4"])) {
                    grade_acceptance_grades += "Qtr4, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsSemester2"])) {
                    grade_acceptance_grades += "Sem2, "; }
                // Two flags map to the single name Year, which is appended once when either or
                // both are set.
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsYearTrimester"]) 
                    || Convert.ToBoolean(ga_DT.Rows[0]["IsYearSemester"])) {
                    grade_acceptance_grades += "Year, "; }
                if (Convert.ToBoolean(ga_DT.Rows[0]["IsSummer"])) {
                    grade_acceptance_grades += "Summer, "; }
            }

            // The guard keeps Remove from getting a negative start index on an empty string.
            if (grade_acceptance_grades != "")
            {
                // Drops the final ", ". For example, with only IsQuarter1 and IsSummer set, the
                // text "Qtr1, Summer, " (14 characters) loses its last 2 characters and becomes
                // "Qtr1, Summer".
                grade_acceptance_grades = grade_acceptance_grades.Remove((grade_acceptance_grades.Length - 2), 2);
            }
            return grade_acceptance_grades;
        }

        /// <summary>
        /// Gathers the session's year, building, client number and a new connection, then passes
        /// them with the teacher's number and name to the overload that sends the grades.
        /// </summary>
        public static void SendGradebookGradesToOffice(int teacher_number, string teacher_name)
        {
            // Like the grade acceptance entry point, this throws when there is no session or no
            // currentSQLYear value in it.
            string thisConn_2digitCurSchYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            short thisConn_dbBuildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            // GetClientNumAsLong is stored in an Int32 here, and the overload receives it as that
            // 32-bit value.
            Int32 thisConn_ClientNumAsLong = Lic_Specs.GetClientNumAsLong();
            // The connection is constructed but not opened here; what happens to it is decided by
            // the overload it is passed to.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // The year is passed as the session string, and the building as the short from
            // Convert.ToInt16.
            SendGradebookGradesToOffice(teacher_number, teacher_name, thisConn_ClientNumAsLong, thisConn_2digitCurSchYear, thisConn_dbBuildingNum, myConnection);
        }
    }
}
