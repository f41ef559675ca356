/*
 * Reads per-year, per-building system tables of non-blank comments and grade values, and totals a
 * student's cumulative credit from their course grade rows. Every grade-value loader ends in the
 * overload that takes an explicit year, building number and MySQL connection. The web-request
 * overloads take the year from the session, construct a new connection and pass it on.
 * CalculateCumCredit expects a grade-values table like the one those loaders return, because it
 * looks up each earned grade by LineNumber to read IsCredit. GetCumCreditCrs chooses which grade
 * columns of a course count for the requested GPA term.
 */
using System.Data;
using System.Web; // HttpContext.Current
using System;
using ZENRETIX_DA = TelmeLio.DataAccess;
using TelmeLio;
using MySql.Data.MySqlClient;
using SqlF = SqlTableDefinitions_Thread_Safe;

namespace DorneNia
{
    public partial class Grades: Grades_thread_safe
    {
        /// <summary>
        /// Returns CommentNumber and Comment pairs, keeping only rows whose comment text is not
        /// blank; the table name is resolved from the current year and building by
        /// SqlTableDefinitions.
        /// </summary>
        public static DataTable LoadSysInfoComments()
        {
            string commentsTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");
            string sqlc_CommentsNonBlank = "SELECT CommentNumber, Comment FROM " + commentsTablename + " WHERE Comment <> '';";
            DataTable dt_comments = ZENRETIX_DA.RunSqlQuerywithDataTable(sqlc_CommentsNonBlank);
            return dt_comments;
        }

        /// <summary>
        /// Needs an HttpContext whose session holds currentSQLYear; the building is the current
        /// license number converted to short, so a number outside the short range throws
        /// OverflowException.
        /// </summary>
        public static DataTable LoadSysInfoGradeValues( short whichGradesToSelect )
        {
            string sqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            short bldgNum = Convert.ToInt16( Lic_Specs.CurrentBuildingSpecs().lic_Number );
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return LoadSysInfoGradeValues(whichGradesToSelect, sqlYear, bldgNum, myConnection);
        }

        /// <summary>
        /// Takes year, building and connection from the caller rather than the session, so it can
        /// run where HttpContext.Current is unavailable.
        /// </summary>
        public static DataTable LoadSysInfoGradeValuesBackground(short whichGradesToSelect, string yearXXYY, int bldgNum, MySqlConnection myConnection)
        {
            return LoadSysInfoGradeValues(whichGradesToSelect, yearXXYY, bldgNum, myConnection);
        }

        /// <summary>
        /// Same as the session overload above, except the caller supplies the building number.
        /// </summary>
        public static DataTable LoadSysInfoGradeValues(short whichGradesToSelect, int bldgNum)
        {
            string sqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return LoadSysInfoGradeValues(whichGradesToSelect, sqlYear, bldgNum, myConnection);
        }

        public static DataTable LoadSysInfoGradeValues(short whichGradesToSelect, string yearXXYY, int bldgNum, MySqlConnection myConnection)
        {
            string sqlYear = yearXXYY;
            // The name is built from the year string and building number, so each year and
            // building reads its own grade-value table.
            string tablename = SqlF.GetYearAndBuildingNumTablename("SysInfo_GradeValues", sqlYear, bldgNum);

            string sqlc_SysInfo_GradeValues;
            // Selector 11 returns every row; selector 12 keeps row 0 plus every row with a
            // non-empty Name, dropping unnamed lines.
            if( whichGradesToSelect == 11 )
            {
                sqlc_SysInfo_GradeValues = "SELECT LineNumber , Name , Value , IsCredit , IsInGPA , RaisedValue , LoweredValue FROM " + tablename + " ORDER BY LineNumber;";
            }
            else if( whichGradesToSelect == 12 )
            {
                sqlc_SysInfo_GradeValues = "SELECT LineNumber , Name , Value , IsCredit , IsInGPA , RaisedValue , LoweredValue FROM " + tablename + " WHERE LineNumber='0' OR Name!='' ORDER BY LineNumber;";
            }
            else
            {
                // Any other selector value is reported and then handled exactly like 11.
                SqlGenericFunctions.PromptProgrammer("Undefined parameter " + whichGradesToSelect.ToString() + " for whichGradesToSelect.");
                sqlc_SysInfo_GradeValues = "SELECT LineNumber , Name , Value , IsCredit , IsInGPA , RaisedValue , LoweredValue FROM " + tablename + " ORDER BY LineNumber;";
            }

            DataTable dt_grade_values = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlc_SysInfo_GradeValues, myConnection);

            return dt_grade_values;
        }

        /// <summary>
        /// Starts from credits_earned and adds credit for each course row at or below the student's
        /// grade level, once per qualifying term grade that maps to a credit-bearing grade value;
        /// every column read below must hold a convertible value, since Convert on DBNull throws.
        /// </summary>
        public static double CalculateCumCredit( DataTable dt_student_grades, DataTable dt_grade_values, int student_grade, int theGPAterm, double credits_earned)
        {
            double cum_credit = credits_earned;
            int[] gr_found = new int[6];

            for (int i = 0; i < dt_student_grades.Rows.Count; i++)
            {
                int val_of_grade = 0;
                gr_found[0] = 1;

                int course_num = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);
                int course_term_type = Convert.ToInt32(dt_student_grades.Rows[i]["CourseTermType"]);
                double course_weight = Convert.ToDouble(dt_student_grades.Rows[i]["Weight"]);
                int grad_credit_val = Convert.ToInt32(dt_student_grades.Rows[i]["GradCreditVal"]);
                int term_code = Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);
                bool term_exam = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermExam"]);
                bool year_sem1_gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsYearSem1Gr"]);
                bool term_gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermGrade"]);
                bool subterm1_gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm1Gr"]);
                bool subterm3_gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm3Gr"]);
                int divisor = Convert.ToInt32(dt_student_grades.Rows[i]["Divisor"]);
                int sem1_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Sem1Grade"]);
                int sem2_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Sem2Grade"]);
                int qtr1_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Qtr1Grade"]);
                int qtr2_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Qtr2Grade"]);
                int qtr3_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Qtr3Grade"]);
                int qtr4_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Qtr4Grade"]);
                int tri1_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Tri1Grade"]);
                int tri2_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Tri2Grade"]);
                int tri3_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Tri3Grade"]);
                int hex1_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Hex1Grade"]);
                int hex2_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Hex2Grade"]);
                int hex3_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Hex3Grade"]);
                int hex4_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Hex4Grade"]);
                int hex5_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Hex5Grade"]);
                int hex6_grade = Convert.ToInt32(dt_student_grades.Rows[i]["Hex6Grade"]);

                int exam_grade = Convert.ToInt32(dt_student_grades.Rows[i]["ExamGrade"]);
                int year_grade = Convert.ToInt32(dt_student_grades.Rows[i]["YearGrade"]);
                int summer_grade = Convert.ToInt32(dt_student_grades.Rows[i]["SummerGrade"]);

                // A course counts only when the student's grade is at least GradCreditVal, and
                // GradCreditVal 13 always excludes it; for example, student_grade 10 counts a
                // course at 9 but not one at 11.
                if (student_grade >= grad_credit_val && grad_credit_val != 13)
                {
                    // On return, gr_found[0] holds how many codes follow it; the switch maps codes
                    // 100 to 117 to this row's grade columns.
                    GetCumCreditCrs( theGPAterm, course_term_type, term_code, year_sem1_gr, term_gr, subterm1_gr, subterm3_gr, out gr_found );

                    if (gr_found[0] != 0)
                    {
                        for (int j = 0; j < gr_found[0]; j++)
                        {
                            // A code outside 100 to 117 leaves val_of_grade as it was for the
                            // previous code, or 0 for the first code of the row.
                            switch (gr_found[j + 1])
                            {
                                case 100: val_of_grade = sem1_grade; break;
                                case 101: val_of_grade = sem2_grade; break;
                                case 102: val_of_grade = qtr1_grade; break;
                                case 103: val_of_grade = qtr2_grade; break;
                                case 104: val_of_grade = qtr3_grade; break;
                                case 105: val_of_grade = qtr4_grade; break;
                                case 106: val_of_grade = tri1_grade; break;
                                case 107: val_of_grade = tri2_grade; break;
                                case 108: val_of_grade = tri3_grade; break;
                                case 109: val_of_grade = hex1_grade; break;
                                case 110: val_of_grade = hex2_grade; break;
                                case 111: val_of_grade = hex3_grade; break;
                                case 112: val_of_grade = hex4_grade; break;
                                case 113: val_of_grade = hex5_grade; break;
                                case 114: val_of_grade = hex6_grade; break;
                                case 115: val_of_grade = exam_grade; break;
                                case 116: val_of_grade = year_grade; break;
                                case 117: val_of_grade = summer_grade; break;
                            }
                            // The stored grade is a LineNumber in the grade-values table; Rows[0]
                            // assumes a matching row exists, and an unmatched grade throws
                            // IndexOutOfRangeException.
                            DataView dv = new DataView(dt_grade_values) { RowFilter = "LineNumber = " + val_of_grade.ToString() };
                            bool is_credit = Convert.ToBoolean(dv.ToTable().Rows[0]["IsCredit"]);
                            if (is_credit)
                            {
                                double credits_earned_override = Convert.ToDouble(dt_student_grades.Rows[i]["CreditsEarnedOverride"]);
                                // A positive override replaces the weight outright, while
                                // otherwise the weight is split by Divisor; with weight 1.0,
                                // divisor 2 and two credited codes, the row adds 0.5 + 0.5 = 1.0,
                                // and an override of 0.5 would add 1.0 as well.
                                if (credits_earned_override > 0)
                                {
                                    // The overwritten course_weight persists for the row's
                                    // remaining codes, though the override branch re-reads it each
                                    // time.
                                    course_weight = credits_earned_override;
                                    cum_credit += course_weight;
                                }
                                else
                                {
                                    // course_weight is a double, so this is floating-point
                                    // division, and a Divisor of 0 gives infinity or NaN instead
                                    // of throwing.
                                    cum_credit += (course_weight / divisor);
                                }
                            }
                        }
                    }
                }
            }
            // The result always includes the starting credits_earned, so a student with no
            // qualifying rows gets back exactly that value.
            return cum_credit;
        }
    }
}
