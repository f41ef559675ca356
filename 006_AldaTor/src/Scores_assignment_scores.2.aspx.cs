/*
 * Writes one student's grade for one course section into a gradebook table, choosing the target
 * columns from a numeric grading-period code and a current-versus-midterm flag. The single method
 * reads the grade, the lock flag and the identifiers from the first row of the given DataTable. It
 * then builds either one or two UPDATE statements as a semicolon-separated string and passes that
 * string to DataAccess.RunNonQueryTransaction in one call. A current grade writes the period's
 * Current column and Final lock flag, then copies the grade into the Final column either outright
 * (locked) or only where Final is already nonzero (unlocked); any other flag writes the period's
 * Midterm column and Midterm lock flag. Success is reported as a Boolean derived from the value
 * the data-access call returns.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Globalization;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TelmeLio;
using BririVio;
using FileHelpers;
using System.Web;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    public partial class Curent_Midterm : CalculateGrades
    {
        /// <summary>
        /// Only the first row of dt is read: extra rows are ignored, and an empty table makes the
        /// Rows[0] access throw before any SQL is built. course_number and course_section_id narrow
        /// every WHERE clause together with the row's GradesID and StuRefNum, so a statement
        /// matches nothing if the row belongs to another course or section. grade_term is compared
        /// case-sensitively with "C", so "c", null and any other value take the midterm path. The
        /// method returns true only when the data-access call returns a positive number.
        /// </summary>
        protected Boolean DoSetStuMidtermGrade(DataTable dt, int course_number, int course_section_id, int grade_term_code, String grade_term)
        {
            // The resolved table name is concatenated directly into every statement below, so all
            // the UPDATEs built in one call target this same table.
            String gbgTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

            // Starts empty and collects the statements. Each one ends with a semicolon so that the
            // two statements on the current-grade path can be joined and submitted together as one
            // string.
            String speedy_sql = "";
            // Converting through Int64 and formatting with the invariant culture means the id
            // reaches the SQL as plain digits. A DBNull or non-numeric GradesID throws here, and
            // in that case nothing is sent to the database.
            String grades_id = Convert.ToInt64(dt.Rows[0]["GradesID"], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // The student reference is kept as Int64 and later concatenated with default integer
            // formatting; a DBNull value throws here before any statement is built.
            Int64 stu_id = Convert.ToInt64(dt.Rows[0]["StuRefNum"]);
            // The lock flag plays two roles. It is concatenated into the SQL, where .NET prints it
            // as True or False and MySQL reads those as its TRUE/FALSE keywords (1 or 0). On the
            // current-grade path it also decides which of the two Final-column updates is emitted.
            Boolean is_locked = Convert.ToBoolean(dt.Rows[0]["Locked"]);
            // Formatting the decimal with the invariant culture keeps a dot as the separator. For
            // example, 87.5 is written as "87.5" even under a culture that would print "87,5";
            // that comma would otherwise split the value inside the SET list. A DBNull or
            // non-numeric GradeNumber throws here.
            String grade_num = Convert.ToDecimal(dt.Rows[0]["GradeNumber"], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

            // Each numeric code selects one family of columns: Year, Sem1–2, Qtr1–4, Tri1–3,
            // Hex1–6 or Summer. Any code not listed falls through to the Exam columns in the
            // default branch, so the batch is never left empty. Every branch has the same
            // Current/Final/Midterm shape, so a change to one family usually has to be repeated in
            // all of them.
            switch (grade_term_code)
            {
                // Codes 1 and 17 both write the Year columns. Stacking the two case labels lets
                // them share one body.
                case 1:
                case 17:
                    // "C" selects the Current column. The lock flag is stored in the Final lock
                    // column here, not in a Current one, because that same flag decides whether
                    // Final is overwritten just below.
                    if (grade_term == "C")
                    {
                        // For a current grade this statement is always emitted first. It sets the
                        // running grade and records the lock state on the matching row.
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "YearGradeCurrent = " + grade_num + ", IsLockedYearGradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        // When locked, the current grade is copied into the Final column
                        // regardless of what Final held before.
                        if (is_locked)
                        {
                            // Example: with the row locked and a grade of 92, YearGradeFinal
                            // becomes 92 whether it held 0, 85 or anything else.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "YearGradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            // When unlocked, only a Final that already holds a nonzero value is
                            // refreshed. A Final of 85 becomes 92, but a Final of 0 stays 0. Under
                            // SQL comparison rules a NULL Final is also left unchanged, because
                            // NULL <> 0 is not true.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "YearGradeFinal = " + grade_num + " WHERE YearGradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        // Any grade_term other than "C" writes the Midterm column and its own
                        // Midterm lock flag in a single statement, and the Final column is not
                        // touched on this path.
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "YearGradeMidterm = " + grade_num + ", IsLockedYearGradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    // C# does not allow control to fall from one non-empty case into the next, so
                    // every branch ends with a break.
                    break;
                // Code 2 maps to the Sem1 columns, using the same Current, Final and Midterm logic
                // as the Year branch.
                case 2:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Sem1GradeCurrent = " + grade_num + ", IsLockedSem1GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        // A locked row has its Sem1 final overwritten outright. An unlocked row
                        // keeps the nonzero-only rule.
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                               "Sem1GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                               " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            // The Sem1GradeFinal <> 0 condition leaves an empty Sem1 final at 0
                            // for as long as the row stays unlocked.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Sem1GradeFinal = " + grade_num + " WHERE Sem1GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        // The midterm path for Sem1 sets the Sem1 midterm grade and its midterm
                        // lock flag together.
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                                                "Sem1GradeMidterm = " + grade_num + ", IsLockedSem1GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 3 maps to the Sem2 columns. Its current path again emits two statements and
                // its midterm path emits one.
                case 3:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Sem2GradeCurrent = " + grade_num + ", IsLockedSem2GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Sem2GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Sem2GradeFinal = " + grade_num + " WHERE Sem2GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Sem2GradeMidterm = " + grade_num + ", IsLockedSem2GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 4 maps to the Qtr1 columns, using the same three-statement pattern as the
                // branches above.
                case 4:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Qtr1GradeCurrent = " + grade_num + ", IsLockedQtr1GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Qtr1GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            // As in the other families, an unlocked row only overwrites a Qtr1
                            // final that is already nonzero.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Qtr1GradeFinal = " + grade_num + " WHERE Qtr1GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Qtr1GradeMidterm = " + grade_num + ", IsLockedQtr1GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 5 maps to the Qtr2 columns.
                case 5:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Qtr2GradeCurrent = " + grade_num + ", IsLockedQtr2GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Qtr2GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Qtr2GradeFinal = " + grade_num + " WHERE Qtr2GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Qtr2GradeMidterm = " + grade_num + ", IsLockedQtr2GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 6 maps to the Qtr3 columns.
                case 6:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Qtr3GradeCurrent = " + grade_num + ", IsLockedQtr3GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Qtr3GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Qtr3GradeFinal = " + grade_num + " WHERE Qtr3GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Qtr3GradeMidterm = " + grade_num + ", IsLockedQtr3GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 7 maps to the Qtr4 columns.
                case 7:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Qtr4GradeCurrent = " + grade_num + ", IsLockedQtr4GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Qtr4GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Qtr4GradeFinal = " + grade_num + " WHERE Qtr4GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Qtr4GradeMidterm = " + grade_num + ", IsLockedQtr4GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 8 maps to the Tri1 columns.
                case 8:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Tri1GradeCurrent = " + grade_num + ", IsLockedTri1GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Tri1GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            // An unlocked row with Tri1GradeFinal at 0 matches no row here, so
                            // only the Current update from above takes effect.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Tri1GradeFinal = " + grade_num + " WHERE Tri1GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Tri1GradeMidterm = " + grade_num + ", IsLockedTri1GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 9 maps to the Tri2 columns.
                case 9:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Tri2GradeCurrent = " + grade_num + ", IsLockedTri2GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Tri2GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Tri2GradeFinal = " + grade_num + " WHERE Tri2GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Tri2GradeMidterm = " + grade_num + ", IsLockedTri2GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 10 maps to the Tri3 columns.
                case 10:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Tri3GradeCurrent = " + grade_num + ", IsLockedTri3GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Tri3GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Tri3GradeFinal = " + grade_num + " WHERE Tri3GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Tri3GradeMidterm = " + grade_num + ", IsLockedTri3GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 11 maps to the Hex1 columns. Codes 11 through 16 cover Hex1 to Hex6 in
                // order.
                case 11:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Hex1GradeCurrent = " + grade_num + ", IsLockedHex1GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Hex1GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            // The guard here works like the ones above: a Hex1 final of 0 stays 0
                            // while the row is unlocked.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Hex1GradeFinal = " + grade_num + " WHERE Hex1GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Hex1GradeMidterm = " + grade_num + ", IsLockedHex1GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 12 maps to the Hex2 columns.
                case 12:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Hex2GradeCurrent = " + grade_num + ", IsLockedHex2GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Hex2GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Hex2GradeFinal = " + grade_num + " WHERE Hex2GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Hex2GradeMidterm = " + grade_num + ", IsLockedHex2GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 13 maps to the Hex3 columns.
                case 13:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Hex3GradeCurrent = " + grade_num + ", IsLockedHex3GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Hex3GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Hex3GradeFinal = " + grade_num + " WHERE Hex3GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Hex3GradeMidterm = " + grade_num + ", IsLockedHex3GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 14 maps to the Hex4 columns.
                case 14:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Hex4GradeCurrent = " + grade_num + ", IsLockedHex4GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Hex4GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Hex4GradeFinal = " + grade_num + " WHERE Hex4GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Hex4GradeMidterm = " + grade_num + ", IsLockedHex4GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 15 maps to the Hex5 columns.
                case 15:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Hex5GradeCurrent = " + grade_num + ", IsLockedHex5GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Hex5GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Hex5GradeFinal = " + grade_num + " WHERE Hex5GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Hex5GradeMidterm = " + grade_num + ", IsLockedHex5GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 16 maps to the Hex6 columns. Code 17 was already taken by the Year branch
                // together with code 1.
                case 16:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "Hex6GradeCurrent = " + grade_num + ", IsLockedHex6GradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "Hex6GradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "Hex6GradeFinal = " + grade_num + " WHERE Hex6GradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "Hex6GradeMidterm = " + grade_num + ", IsLockedHex6GradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // Code 35 maps to the Summer columns. Codes 18 to 34 have no branch of their own
                // and reach the default.
                case 35:
                    if (grade_term == "C")
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "SummerGradeCurrent = " + grade_num + ", IsLockedSummerGradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "SummerGradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            // Same nonzero-only guard, applied to SummerGradeFinal for unlocked
                            // rows.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "SummerGradeFinal = " + grade_num + " WHERE SummerGradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "SummerGradeMidterm = " + grade_num + ", IsLockedSummerGradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
                // This is the catch-all branch. Any code not matched above, such as 0, a negative
                // value, 18–34 or anything above 35, writes the Exam columns. A mistyped period
                // code therefore changes Exam grades instead of failing.
                default:
                    // The same case-sensitive "C" test decides between the Exam current/final path
                    // and the Exam midterm path.
                    if (grade_term == "C")
                    {
                        // Stores the current Exam grade and writes the lock flag into the Exam
                        // Final lock column.
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                            "ExamGradeCurrent = " + grade_num + ", IsLockedExamGradeFinal = " + is_locked + " WHERE GradesID = " + grades_id +
                            " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        if (is_locked)
                        {
                            // A locked row copies the grade into ExamGradeFinal regardless of its
                            // previous value.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                                "ExamGradeFinal = " + grade_num + " WHERE GradesID = " + grades_id +
                                " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                        }
                        else
                        {
                            // An unlocked row only refreshes ExamGradeFinal where it is already
                            // nonzero; a value of 0 or NULL is left as it is.
                            speedy_sql += "UPDATE " + gbgTable + " SET " +
                              "ExamGradeFinal = " + grade_num + " WHERE ExamGradeFinal <> 0 AND GradesID = " + grades_id +
                              " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";

                        }
                    }
                    else
                    {
                        // The Exam midterm path writes only the midterm grade and its lock flag.
                        speedy_sql += "UPDATE " + gbgTable + " SET " +
                           "ExamGradeMidterm = " + grade_num + ", IsLockedExamGradeMidTerm = " + is_locked + " WHERE GradesID = " + grades_id +
                           " AND StuRefNum = " + stu_id + " AND CourseNumber = " + course_number + " AND SectionID = " + course_section_id + ";";
                    }
                    break;
            }

            // The finished batch holds one statement on the midterm path and two on the current
            // path, whichever branch the switch took.
            String sql = speedy_sql;
            // count starts at 0, so if no call is made the method reports false.
            int count = 0;
            // The batch is only sent when at least one statement was appended.
            if (sql != "")
            {
                // All statements for this grade are passed as one string in a single call, so the
                // Current update and its Final update are submitted together. Whatever this call
                // returns becomes the sole basis for the result.
                count = DataAccess.RunNonQueryTransaction(sql);
            }
            // Only a positive return value counts as success. Zero or a negative value falls
            // through to false.
            if (count > 0)
            {
                return true;
            }
            // Also covers the case where no call was made, because count stays at its initial 0.
            return false;
        }
    }
}
