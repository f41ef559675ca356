/*
 * Gives an ASP.NET gradebook its shared constants and static helpers: session lookups that
 * redirect to a time-out page, SQL lookups for section teachers, term lists, grade values and
 * comments, a month-to-term check, and an empty table schema for rows of student grades. Table
 * names come from SqlTableDefinitions, and queries run through DataAccess.RunSqlQuerywithDataTable
 * as concatenated SQL strings. The helpers keep no state of their own apart from the current HTTP
 * session, so they can be called in any order within a request that has one.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TelmeLio;
using System.Drawing.Imaging;
using System.Data.OleDb;

using BririVio;

namespace AldaTor
{
    /// <summary>
    /// Holds only constants and static methods, so the public constructor creates an instance with
    /// no data.
    /// </summary>
    public class Gradebook
    {

        #region Constants
        /// <summary>
        /// Score codes kept as strings. They are thirteen consecutive values counting down from
        /// 99999 to 99987, so each one is distinct and sits far above any ordinary score.
        /// </summary>
        public const string ExemptScore = "99999";
        public const string LateExemptScore = "99998";
        public const string LateIncludedScore = "99997";
        public const string MissingExemptScore = "99996";
        public const string MissingIncludedScore = "99995";
        public const string HandedIn_ExemptScore = "99994";
        public const string PendingScore = "99993";
        public const string IncompleteScore = "99992";
        public const string ExemplaryScore = "99991";
        public const string MeetingScore = "99990";
        public const string ApproachingScore = "99989";
        public const string NotYetScore = "99988";
        public const string CollectedScore = "99987";

        #region Static Score Term Codes

        /// <summary>
        /// Term-group codes. Several share a value with a term ID below: YearlySemester equals
        /// YRsem, Semesters equals SEM1, Quarters equals QTR1, Trimesters equals TRI1, Hex equals
        /// HEX1, YearlyTrimester equals YRtri and Summer equals SUMMER. A switch on a term ID
        /// therefore treats a group code and its first term as the same case.
        /// </summary>
        public const int YearlySemester = 1;
        public const int Semesters = 2;
        public const int Quarters = 4;
        public const int Trimesters = 8;
        public const int Hex = 11;
        public const int Summer = 35;
        public const int YearlyTrimester = 17;

        #endregion

        #region Static Terms IDs

        /// <summary>
        /// Term IDs numbered 1 to 17 in the order year, semesters, quarters, trimesters, hex terms
        /// and the trimester year.
        /// </summary>
        public const int YRsem = 1;
        public const int SEM1 = 2;
        public const int SEM2 = 3;
        public const int QTR1 = 4;
        public const int QTR2 = 5;
        public const int QTR3 = 6;
        public const int QTR4 = 7;
        public const int TRI1 = 8;
        public const int TRI2 = 9;
        public const int TRI3 = 10;
        public const int HEX1 = 11;
        public const int HEX2 = 12;
        public const int HEX3 = 13;
        public const int HEX4 = 14;
        public const int HEX5 = 15;
        public const int HEX6 = 16;
        public const int YRtri = 17;



        /// <summary>
        /// Each exam ID is the matching term ID plus 17. For example, YRsem 1 gives 18 and YRtri 17
        /// gives 34. SUMMEREXAM is SUMMER plus one.
        /// </summary>
        public const int YRsemEXAM = 18;
        public const int SEM1EXAM = 19;
        public const int SEM2EXAM = 20;
        public const int QTR1EXAM = 21;
        public const int QTR2EXAM = 22;
        public const int QTR3EXAM = 23;
        public const int QTR4EXAM = 24;
        public const int TRI1EXAM = 25;
        public const int TRI2EXAM = 26;
        public const int TRI3EXAM = 27;
        public const int HEX1EXAM = 28;
        public const int HEX2EXAM = 29;
        public const int HEX3EXAM = 30;
        public const int HEX4EXAM = 31;
        public const int HEX5EXAM = 32;
        public const int HEX6EXAM = 33;
        public const int YRtriEXAM = 34;
        /// <summary>
        /// Has the same value, 35, as the Summer term code, so either name matches the summer term
        /// in comparisons.
        /// </summary>
        public const int SUMMER = 35;
        public const int SUMMEREXAM = 36;

        #endregion
        #endregion



        /// <summary>
        /// Constructor for 
        /// class
        /// </summary>
        public Gradebook()
        {

        }
        /// <summary>
        /// Returns the session value under the given key. If the key is missing, it sends the user
        /// to the session time-out page instead.
        /// </summary>
        public static object GetSessionObj(string SessionName)
        {
            if (HttpContext.Current.Session[SessionName] == null)
            {
                // Redirect with a single argument ends the response. The 0 after it therefore
                // normally never reaches the caller, and callers must not read it as a real value.
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                return 0;
            }
            return HttpContext.Current.Session[SessionName];
        }
        /// <summary>
        /// Reads the logged-in teacher number from the session. It uses the same time-out redirect
        /// when the value is missing.
        /// </summary>
        public static int GetCurrentTeacherNum()
        {
            if (HttpContext.Current.Session["TeacherNumber"] == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                return 0;
            }
            else
            {
                // Convert.ToInt32 accepts whatever was stored, such as an int or a numeric string.
                // It throws if the stored value cannot be converted.
                return Convert.ToInt32(HttpContext.Current.Session["TeacherNumber"]);
            }
        }
        /// <summary>
        /// Looks up the teacher assigned to one section of a course.
        /// </summary>
        public static int GetCourseSectionTeacherNumber(int course_number, int section_id)
        {
            string thetablename;
            thetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string stroSQL2 = "SELECT Teacher AS TeacherNumber " +
                "FROM " + thetablename + " " +
                    "WHERE CourseNum = " + course_number.ToString() + " AND SectionID = " + section_id.ToString() + ";";
            // Uses the first row only. No matching section makes Rows[0] throw, and a null Teacher
            // column makes Convert.ToInt32 throw. Nothing is caught here.
            return Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable(stroSQL2).Rows[0]["TeacherNumber"]);
        }
        /// <summary>
        /// Returns the teacher name for a teacher number. It uses the table name from
        /// GetAYearTablename, unlike the section lookup above.
        /// </summary>
        public static string GetCourseSectionTeacherName(int teacher_number)
        {
            string thetablename;
            thetablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string stroSQL2 = @"SELECT Teacher AS TeacherName 
                            FROM " + thetablename +
            @" WHERE TeacherNumber = " + teacher_number.ToString() + @";";
            // Throws when the teacher number has no row. A null name comes back as an empty
            // string, because DBNull converts that way.
            return DataAccess.RunSqlQuerywithDataTable(stroSQL2).Rows[0]["TeacherName"].ToString();
        }
        /// <summary>
        /// Reads term choices from a fixed, unprefixed table rather than one resolved by
        /// SqlTableDefinitions.
        /// </summary>
        public static DataTable LoadDefaultTerms()
        {
            string thetablename;
            thetablename = "Static_Terms";

            // The IN list keeps term IDs 1 to 16 and 35. It leaves out YRtri (17) and every exam
            // ID. TermCode 1 is relabelled 'Year' instead of using its long description.
            string stroSQL = @"SELECT TermCode , CASE WHEN TermCode=1 THEN 'Year' ELSE TermCodeDescLong END AS TermCodeDescLong 
                            FROM " + thetablename + @" WHERE TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,35);";
            return DataAccess.RunSqlQuerywithDataTable(stroSQL);
        }

        /// <summary>
        /// Loads the different grades possible
        /// </summary>
        public static DataTable LoadGradeValues()
        {
            string thetablename;
            thetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
            
            string thecommand = @"SELECT LineNumber AS GradeNumber , (CASE WHEN LineNumber = 0 THEN '-' ELSE Name END) AS GradeName , Value , IsCredit , IsInGPA , RaisedValue , LoweredValue 
                            FROM " + thetablename + @" WHERE Name <> '' OR LineNumber = 0 ORDER BY FIND_IN_SET(LineNumber, '0') DESC ,IsInGPA DESC, Value DESC, LineNumber DESC;";
            return DataAccess.RunSqlQuerywithDataTable(thecommand);
        }
        /// <summary>
        /// Loads the different grades possible
        /// </summary>
        public static DataTable LoadGradeValuesInAscendingOrderForCalcs()
        {
            string thetablename;
            thetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");

            // Unlike LoadGradeValues, this query applies no filter. Every grade line, including
            // unnamed ones, comes back in LineNumber order.
            string thecommand = @"SELECT LineNumber AS GradeNumber , (CASE WHEN LineNumber = 0 THEN '-' ELSE Name END) AS GradeName , Value , IsCredit , IsInGPA , RaisedValue , LoweredValue 
                            FROM " + thetablename + @" ORDER BY LineNumber ASC;";
            return DataAccess.RunSqlQuerywithDataTable(thecommand);
        }
        /// <summary>
        /// Returns only the comments saved for the given teacher.
        /// </summary>
        public static DataTable LoadTeacherComments(int teacher_number)
        {
            string thetablename;
            thetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_TeacherComments");
            string thecommand;
            // Rows whose comment is null or empty are filtered out, so blank comment slots never
            // appear in the result.
            thecommand = @"
                SELECT CommentNumber , Comment 
                FROM " + thetablename +
                @" WHERE TeacherNumber = " + teacher_number.ToString() +
                @" AND Comment IS NOT NULL AND Comment <> '';";
            return DataAccess.RunSqlQuerywithDataTable(thecommand);
        }










        /// <summary>
        /// Tells whether a date string falls in a month that the given term ID or term-group code
        /// covers. For example, a February date with QTR3 (6) returns true, while the same date
        /// with QTR1 returns false. Exam IDs never match in any month, so they always give false.
        /// </summary>
        public static bool CheckDateTerm(string assessment_date, int assessment_term_code)
        {
            bool result = false;

            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read. A null string becomes DateTime.MinValue, which is read as
            // January.
            switch (Convert.ToDateTime(assessment_date).Month)
            {
                // January matches the first semester, the second quarter and trimester, and hex
                // terms 3 and 4.
                case 1:
                    switch (assessment_term_code)
                    {
                        case SEM1:
                        case QTR2:
                        case TRI2:
                        case HEX3:
                        case HEX4:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 2:
                    switch (assessment_term_code)
                    {
                        case SEM1:
                        case QTR2:
                        case QTR3:
                        case TRI2:
                        case HEX3:
                        case HEX4:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 3:
                    switch (assessment_term_code)
                    {
                        case QTR3:
                        case TRI2:
                        case HEX4:
                        case HEX5:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 4:
                    switch (assessment_term_code)
                    {
                        case QTR3:
                        case TRI2:
                        case HEX4:
                        case HEX5:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 5:
                    switch (assessment_term_code)
                    {
                        // YRsem and YRtri match only in May and June.
                        case YRsem:
                        case SEM2:
                        case QTR4:
                        case TRI3:
                        case HEX5:
                        case HEX6:
                        case YRtri:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 6:
                    switch (assessment_term_code)
                    {
                        case YRsem:
                        case SEM2:
                        case QTR4:
                        case TRI3:
                        case HEX6:
                        case YRtri:
                        // Summer (35) also matches June, in addition to July and August.
                        case Gradebook.Summer:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 7:
                    switch (assessment_term_code)
                    {
                        case Gradebook.Summer:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 8:
                    switch (assessment_term_code)
                    {
                        case Gradebook.Summer:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 9:
                    switch (assessment_term_code)
                    {
                        // In September, only the value 11 matches, which is Hex and also HEX1.
                        case Gradebook.Hex:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;

                case 10:
                    switch (assessment_term_code)
                    {
                        // Quarters, Trimesters and Hex have the same values as QTR1, TRI1 and
                        // HEX1. In October this matches those first terms together with HEX2.
                        case Gradebook.Quarters:
                        case Gradebook.Trimesters:
                        case Gradebook.Hex:
                        case HEX2:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 11:
                    switch (assessment_term_code)
                    {
                        // Semesters matches the same value as SEM1, and Quarters the same as QTR1.
                        case Gradebook.Semesters:
                        case Gradebook.Quarters:
                        case QTR2:
                        case Gradebook.Trimesters:
                        case HEX2:
                        case HEX3:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case 12:
                    switch (assessment_term_code)
                    {
                        case Gradebook.Semesters:
                        case QTR2:
                        case Gradebook.Trimesters:
                        case HEX2:
                        case HEX3:
                            result = true;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // Stays false for any term not listed under the date's month.
            return result;
        }


        /// <summary>
        /// Load the comments that the school has already as system comments
        /// </summary>
        public static DataTable LoadSystemCommentsAll()
        {
            string thetablename;
            thetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");

            string stroSQL = @"SELECT CommentNumber , Comment FROM " + thetablename + ";";
            return DataAccess.RunSqlQuerywithDataTable(stroSQL);
        }
        /// <summary>
        /// Load the comments that the school has already as system comments
        /// </summary>
        public static DataTable LoadSystemComments()
        {
            string thetablename;
            thetablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");
            // Drops null comments but keeps empty-string ones. LoadTeacherComments, by contrast,
            // drops both.
            string stroSQL = @"SELECT CommentNumber , Comment 
                            FROM " + thetablename + @" WHERE Comment IS NOT NULL;";
            return DataAccess.RunSqlQuerywithDataTable(stroSQL);
        }

        /// <summary>
        /// Builds an empty table of ten typed columns for one grade row per student. It has no
        /// rows, no primary key and no constraints, so callers fill it and must keep the column
        /// names and types as defined here.
        /// </summary>
        public static DataTable CreateMainDataTable()
        {
            DataTable newdt = new DataTable();
            DataColumn dc = new DataColumn();

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "GradesID";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int64");
            dc.ColumnName = "StuRefNum";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Student";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "CourseNumber";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "SectionID";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // PercentageDisplay holds display text, while Percentage keeps the numeric value as a
            // double.
            dc.ColumnName = "PercentageDisplay";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Double");
            dc.ColumnName = "Percentage";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Grade";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.ColumnName = "Locked";
            newdt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // Points is stored as text, not as a number.
            dc.ColumnName = "Points";
            newdt.Columns.Add(dc);

            return newdt;
        }
    }
}
