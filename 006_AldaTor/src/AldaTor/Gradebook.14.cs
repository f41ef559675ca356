/*
 * Builds and runs a query that returns a teacher's incoming grades for the terms currently open in
 * the grade acceptance settings, and supplies a session-driven entry point for sending midterm
 * grades to the office. GetIncomingGrades reads the single settings row first. Each enabled term
 * flag then does two things: it adds real grade columns to the SELECT list, and it adds term codes
 * to the section filter. Each disabled flag adds zero placeholders instead. The public
 * SendGradebookMidtermGradesToOffice gathers year, building, client and connection from the
 * current request, then forwards them to a six-argument overload.
 */
using System;
using Telerik.Web.UI.Licensing.Legacy;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using SolviVex;
using System.Web;
using ZENRETIXFirebase;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Telerik.Web.UI;
using PrireTia;
using GalmeNia;
using System.Linq;

namespace AldaTor
{
	public partial class Gradebook
	{
        /// <summary>
        /// Returns one row per grade record the teacher may accept. Either the teacher is the
        /// section's main teacher, or the teacher is its first additional teacher with
        /// Teacher2GradebookAccess = 2. All queries run on the caller's connection, in the order
        /// settings first, then grades.
        /// </summary>
        private static DataTable GetIncomingGrades(int teacher_number, string yearXXYY, int dbBldgNum, MySqlConnection myConnection)
        {								
                // Courses, CourseSections, Gradebook_Grades and the settings table are resolved
                // per year and building. SysInfo_Teachers is per year only, and Static_Terms is
                // one shared table.
                string TableCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
                string TableCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
                string TableSysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
				string TableGradebook_Grades = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_Grades", yearXXYY, dbBldgNum);		
				string TableSysinfo_GradeAcceptanceSettings = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings", yearXXYY, dbBldgNum);		
				string TableStatic_Terms = "Static_Terms";

                // Only the first row of the settings table is ever read. An empty table makes the
                // Rows[0] lookups below throw.
                DataTable gradeAcceptSettings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FromDate , ToDate , IsGrades , IsGradesMidterm , IsGradesSB , IsYearSemester , IsSemester1 , IsSemester2 , IsQuarter1 , IsQuarter2 , IsQuarter3 , IsQuarter4 , IsTrimester1 , IsTrimester2 , IsTrimester3 , IsHex1 , IsHex2 , IsHex3 , IsHex4 , IsHex5 , IsHex6 , IsYearTrimester , IsSummer FROM " + TableSysinfo_GradeAcceptanceSettings + ";", myConnection);
                string sfromdate = gradeAcceptSettings.Rows[0]["FromDate"].ToString();
                // A database NULL turns into an empty string through ToString. It is then written
                // as the SQL literal NULL, so the ToDate/FromDate output columns come back null
                // rather than as a quoted empty date.
                if (sfromdate == "")
                    sfromdate = "NULL";
                else
                    sfromdate = "'" + Common_thread_safe.ReformatDateForMySQL(sfromdate) + "'";
                // Same handling as FromDate: a non-empty value is reformatted for MySQL and
                // wrapped in single quotes, so it can be spliced in as a literal.
                string stodate = gradeAcceptSettings.Rows[0]["ToDate"].ToString();
                if (stodate == "")
                    stodate = "NULL";
                else
                    stodate = "'" + Common_thread_safe.ReformatDateForMySQL(stodate) + "'";

                // This string is placed as-is inside the IN (...) clause on grading scheme, so it
                // must already be a comma-separated list SQL accepts.
                string sGradingSchemeIDs = Common.GetGradeAcceptanceGradingSchemeIDs();
                // Collects the cs.TermCode values a section may have to be included. Codes are
                // appended with a trailing comma, and duplicates are allowed because SQL IN
                // ignores repeats.
                string enteredGradeTermcodes = "";

                // basic select statement
                string sGradesQry = "SELECT g.GradesID , t.Teacher AS CourseSectionTeacherName , g.StuRefNum , g.CourseNumber , " +
                        "c.CourseName , c.GradingSchemeID , cs.TermCode , cs.Period , cs.Teacher AS CourseSectionTeacherNumber , " +
                        "g.SectionID , g.ExamGradeFinal , g.ExamGradeMidterm";

                // conditional select statements
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsYearSemester"]) ||
                    System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsYearTrimester"])) {
                    // The year columns are real whenever either the year-semester or
                    // year-trimester flag is set. Each flag adds its own code: "1," or "17,", or
                    // "1,17," when both are set.
                    sGradesQry += ", g.YearGradeFinal ";
                    sGradesQry += ", g.YearGradeMidterm ";
                    if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsYearSemester"]))
                        enteredGradeTermcodes += "1,";
                    if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsYearTrimester"]))
                        enteredGradeTermcodes += "17,";
                } else {
                    // The placeholders reuse the real column names. That way the returned
                    // DataTable has the same set of grade columns whatever the settings are, and
                    // callers can read them by name without checking flags.
                    sGradesQry += ", 0 AS YearGradeFinal ";
                    sGradesQry += ", 0 AS YearGradeMidterm ";
                }
                // From here on each term follows the same pattern: real Final/Midterm columns plus
                // its term codes, or two zero columns. For example, IsSemester1 alone yields ",
                // g.Sem1GradeFinal , g.Sem1GradeMidterm" and codes "1,2,".
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsSemester1"])) {
                    sGradesQry += ", g.Sem1GradeFinal ";
                    sGradesQry += ", g.Sem1GradeMidterm ";
                    enteredGradeTermcodes += "1,2,";
                } else {
                    sGradesQry += ", 0 AS Sem1GradeFinal ";
                    sGradesQry += ", 0 AS Sem1GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsSemester2"])) {
                    sGradesQry += ", g.Sem2GradeFinal ";
                    sGradesQry += ", g.Sem2GradeMidterm ";
                    enteredGradeTermcodes += "1,3,";
                } else {
                    sGradesQry += ", 0 AS Sem2GradeFinal ";
                    sGradesQry += ", 0 AS Sem2GradeMidterm ";
                }
                // Quarter flags add three codes each, so Quarter1 plus Quarter2 give
                // "1,2,4,1,2,5,". Codes 1 and 2 appear twice, which the IN filter tolerates.
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsQuarter1"])) {
                    sGradesQry += ", g.Qtr1GradeFinal ";
                    sGradesQry += ", g.Qtr1GradeMidterm ";
                    enteredGradeTermcodes += "1,2,4,";
                } else {
                    sGradesQry += ", 0 AS Qtr1GradeFinal ";
                    sGradesQry += ", 0 AS Qtr1GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsQuarter2"])) {
                    sGradesQry += ", g.Qtr2GradeFinal ";
                    sGradesQry += ", g.Qtr2GradeMidterm ";
                    enteredGradeTermcodes += "1,2,5,";
                } else {
                    sGradesQry += ", 0 AS Qtr2GradeFinal ";
                    sGradesQry += ", 0 AS Qtr2GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsQuarter3"])) {
                    sGradesQry += ", g.Qtr3GradeFinal ";
                    sGradesQry += ", g.Qtr3GradeMidterm ";
                    enteredGradeTermcodes += "1,3,6,";
                } else {
                    sGradesQry += ", 0 AS Qtr3GradeFinal ";
                    sGradesQry += ", 0 AS Qtr3GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsQuarter4"])) {
                    sGradesQry += ", g.Qtr4GradeFinal ";
                    sGradesQry += ", g.Qtr4GradeMidterm ";
                    enteredGradeTermcodes += "1,3,7,";
                } else {
                    sGradesQry += ", 0 AS Qtr4GradeFinal ";
                    sGradesQry += ", 0 AS Qtr4GradeMidterm ";
                }
                // Trimester flags add their own code plus 17, the same code the year-trimester
                // flag adds.
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsTrimester1"])) {
                    sGradesQry += ", g.Tri1GradeFinal ";
                    sGradesQry += ", g.Tri1GradeMidterm ";
                    enteredGradeTermcodes += "8,17,";
                } else {
                    sGradesQry += ", 0 AS Tri1GradeFinal ";
                    sGradesQry += ", 0 AS Tri1GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsTrimester2"])) {
                    sGradesQry += ", g.Tri2GradeFinal ";
                    sGradesQry += ", g.Tri2GradeMidterm ";
                    enteredGradeTermcodes += "9,17,";
                } else {
                    sGradesQry += ", 0 AS Tri2GradeFinal ";
                    sGradesQry += ", 0 AS Tri2GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsTrimester3"])) {
                    sGradesQry += ", g.Tri3GradeFinal ";
                    sGradesQry += ", g.Tri3GradeMidterm ";
                    enteredGradeTermcodes += "10,17,";
                } else {
                    sGradesQry += ", 0 AS Tri3GradeFinal ";
                    sGradesQry += ", 0 AS Tri3GradeMidterm ";
                }
                // Each hex flag adds five codes. The first three hex terms share 1 and 2, the last
                // three share 1 and 3, and all six add 17.
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsHex1"])) {
                    sGradesQry += ", g.Hex1GradeFinal ";
                    sGradesQry += ", g.Hex1GradeMidterm ";
                    enteredGradeTermcodes += "1,2,8,11,17,";
                } else {
                    sGradesQry += ", 0 AS Hex1GradeFinal ";
                    sGradesQry += ", 0 AS Hex1GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsHex2"])) {
                    sGradesQry += ", g.Hex2GradeFinal ";
                    sGradesQry += ", g.Hex2GradeMidterm ";
                    enteredGradeTermcodes += "1,2,8,12,17,";
                } else {
                    sGradesQry += ", 0 AS Hex2GradeFinal ";
                    sGradesQry += ", 0 AS Hex2GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsHex3"])) {
                    sGradesQry += ", g.Hex3GradeFinal ";
                    sGradesQry += ", g.Hex3GradeMidterm ";
                    enteredGradeTermcodes += "1,2,9,13,17,";
                } else {
                    sGradesQry += ", 0 AS Hex3GradeFinal ";
                    sGradesQry += ", 0 AS Hex3GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsHex4"])) {
                    sGradesQry += ", g.Hex4GradeFinal ";
                    sGradesQry += ", g.Hex4GradeMidterm ";
                    enteredGradeTermcodes += "1,3,9,14,17,";
                } else {
                    sGradesQry += ", 0 AS Hex4GradeFinal ";
                    sGradesQry += ", 0 AS Hex4GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsHex5"])) {
                    sGradesQry += ", g.Hex5GradeFinal ";
                    sGradesQry += ", g.Hex5GradeMidterm ";
                    enteredGradeTermcodes += "1,3,10,15,17,";
                } else {
                    sGradesQry += ", 0 AS Hex5GradeFinal ";
                    sGradesQry += ", 0 AS Hex5GradeMidterm ";
                }
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsHex6"])) {
                    sGradesQry += ", g.Hex6GradeFinal ";
                    sGradesQry += ", g.Hex6GradeMidterm ";
                    enteredGradeTermcodes += "1,3,10,16,17,";
                } else {
                    sGradesQry += ", 0 AS Hex6GradeFinal ";
                    sGradesQry += ", 0 AS Hex6GradeMidterm ";
                }
                // Summer contributes only code 35 and is independent of every other flag.
                if (System.Convert.ToBoolean(gradeAcceptSettings.Rows[0]["IsSummer"])) {
                    sGradesQry += ", g.SummerGradeFinal ";
                    sGradesQry += ", g.SummerGradeMidterm ";
                    enteredGradeTermcodes += "35,";
                } else {
                    sGradesQry += ", 0 AS SummerGradeFinal ";
                    sGradesQry += ", 0 AS SummerGradeMidterm ";
                }

                // Strips the single trailing comma. The Contains check leaves an empty string
                // untouched, so Remove is never called with a negative index.
                if (enteredGradeTermcodes.Contains(","))
                    enteredGradeTermcodes = enteredGradeTermcodes.Remove(enteredGradeTermcodes.Length - 1, 1);

                // NOW() is returned without an alias. ToDate and FromDate are the settings values
                // echoed as constants on every row, either quoted dates or NULL.
                sGradesQry = sGradesQry + ", g.CommentFinal , g.CommentMidterm , x.TermCodeDesc , NOW() , " +
                    stodate + " AS ToDate , " + sfromdate +
                    " AS FromDate FROM " + TableGradebook_Grades +
                    " g JOIN " + TableCourseSections +
                    " cs ON cs.CourseNum = g.CourseNumber AND cs.SectionID = g.SectionID " +
                    "JOIN " + TableSysInfo_Teachers + " t ON cs.Teacher = t.TeacherNumber " +
                    "JOIN " + TableStatic_Terms + " x ON x.TermCode = cs.TermCode " +
                    "JOIN " + TableCourses + " c ON c.CourseNum = cs.CourseNum WHERE c.GradingSchemeID IN (" + sGradingSchemeIDs + ") AND (cs.Teacher = " + teacher_number.ToString() + " OR (cs.AdditionalTeacher1 = " + teacher_number.ToString() + " AND cs.Teacher2GradebookAccess = 2)) AND g.IsStudentStillInClass = 1 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IN (" + enteredGradeTermcodes + ");";

                // The result keeps the column order built above: base columns, then the Year, Sem,
                // Qtr, Tri, Hex and Summer pairs, then comments, term description, NOW(), ToDate
                // and FromDate.
                return DataAccess_thread_safe.RunSqlQuerywithDataTable(sGradesQry, myConnection);
        }
        /// <summary>
        /// Resolves per-request context and hands it to the six-argument overload, which receives
        /// an explicit year, building, client and connection.
        /// </summary>
        public static void SendGradebookMidtermGradesToOffice(int teacher_number, string teacher_name)
        {
            // Requires a current HTTP request whose session holds currentSQLYear. Called outside a
            // request, or before that key is set, this line throws.
            string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
			// The license number is narrowed to short. Values outside -32768..32767 make
			// Convert.ToInt16 throw an OverflowException.
			short dbBldgNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
			int dbClientNum = Lic_Specs.GetClientNumAsLong();

			// The connection is created here but not opened or disposed in this method. Its
			// lifetime is left to the overload it is passed to.
			MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            SendGradebookMidtermGradesToOffice(teacher_number, teacher_name, dbClientNum, yearXXYY, dbBldgNum, myConnection);
        }

    }
}
