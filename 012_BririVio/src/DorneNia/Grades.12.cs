/*
 * Averages a student's benchmark scores for one chosen term. It first reads a table of benchmark
 * results for StuRefNum and building_number. It then walks every grade row and runs a nested
 * switch on theGPAterm, the row's TermCode and its grade flags to decide whether that row counts.
 * For each row that counts, it builds a course name and the lowercase term name and asks
 * sPointToBenchmarkResult for three test results, adding any result of 1 to 4 to a running sum and
 * count. The sum is divided by the count and rounded to a per-client number of places, and the
 * result is 0.0 when nothing scored.
 */
using FileHelpers;
using ElsaVo;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Data;
using System.Data.Common;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.UI.WebControls;
using static DorneNia.Grades;

namespace DorneNia
{
    public partial class Grades : Grades_thread_safe
    {
        /// <summary>
        /// Returns the plain mean of every benchmark result from 1 to 4 found for the qualifying
        /// grade rows, so a nonzero return lies between 1 and 4. theGPAterm drives both the row
        /// filter in the switch and the term name used in every lookup, so changing it can change
        /// which rows count and which results are found. HasIncomplete comes back false. Exceptions
        /// from the column conversions, the lookups or Math.Round are not caught here and reach the
        /// caller.
        /// </summary>
        public static double CalculateRespGPA_1980(long StuRefNum, DataTable dt_student_grades, DataTable dt_grade_values, int student_grade, int theGPAterm, int client_number, int school_specs_year, out bool HasIncomplete, string building_number)
        {
            // Row index for the outer loop over dt_student_grades; the inner benchmark loop uses
            // its own counter b.
            int i;

            // Number of decimal places passed to Math.Round at the end. Math.Round throws
            // ArgumentOutOfRangeException when this is below 0 or above 15, so the client setting
            // must stay in that range. It is read before anything else, so a failure here stops
            // the call before the benchmark table is read.
            int places = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);

            // Divisor of the final average. It counts each lookup whose result was exactly "1",
            // "2", "3" or "4". A lookup that returns anything else adds nothing here or to the
            // sum, so it neither raises nor lowers the average.
            int num_GPAgraded_responsibilities = 0;
            // Numerator of the final average: the sum of the digit values of the counted lookups.
            // A qualifying row makes at most three lookups worth at most 4 each, so one row adds
            // no more than 12 points.
            int GPA_ZENRETIX_points = 0;
            // Holds the table that every lookup below searches. The value that matters is the one
            // assigned from sReadBenchmarkResults two statements later.
            DataTable dt_student_all_benchmark_results = new DataTable();
            // C# requires an out parameter to be assigned before the method returns. This is the
            // only assignment to HasIncomplete in the method, so callers always receive false.
            HasIncomplete = false;
            // Fetched once per call, before the row loop. Every row and every one of its three
            // test lookups therefore searches the same table for this StuRefNum and
            // building_number.
            dt_student_all_benchmark_results = sReadBenchmarkResults(StuRefNum, building_number);
            // Slot 0 holds the verdict for each row. Each row starts at 1, and the switch may set
            // it to 0 to drop the row or to 2 or 3. When it is positive, it equals the number of
            // pairs the switch wrote into slots 1 to 3 for that row. The array is created once and
            // only slot 0 is reset per row, so slots 1 to 3 can still hold values written by
            // earlier rows.
            int[] GPA_Grade_Condition = new int[6];
            // Parallel to GPA_Grade_Condition: the switch writes the same slot index in both
            // arrays, so index k of the two arrays forms one pair. Like its partner, it is created
            // once and reused across all rows.
            int[] GPA_Resp_Condition = new int[6];
            // Each row is judged on its own; only the two condition arrays and the running sum and
            // count carry over between rows. An empty table skips the loop, leaves the count at 0
            // and makes the method return 0.0.
            for (i = 0; i < dt_student_grades.Rows.Count; i++)
            {
                // Resets the verdict so each row starts as counted. The switch on theGPAterm has
                // no default, so a theGPAterm outside the listed cases leaves this at 1 and every
                // row is scored. For example, theGPAterm 1 scores all rows regardless of TermCode
                // or flags.
                GPA_Grade_Condition[0] = 1;
                int course_number = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);
                // Compared only against 17 in the TermCode 8, 9 and 10 branches and against 1 in
                // the TermCode 2 and 3 branches. In most branches both arms are identical. It
                // changes the outcome only under theGPAterm 3, 7, 10, 16 and 35, where the
                // matching arm checks IsYearSem1Gr first.
                int grade_course_term_type = Convert.ToInt32(dt_student_grades.Rows[i]["CourseTermType"]);
                double term_weight = Convert.ToDouble(dt_student_grades.Rows[i]["Weight"]);
                int gpa_val = Convert.ToInt32(dt_student_grades.Rows[i]["GpaVal"]);
                // Second switch key. Any TermCode not listed under the current theGPAterm drops
                // the row through that inner switch's default.
                int course_term_code = Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);
                bool IsTermExam = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermExam"]);
                // Wherever IsYearSem1Gr is consulted, it is tested before IsTermGrade and
                // IsSubTerm1Gr, so it decides the row on its own whether it drops or keeps it.
                bool IsYearSem1Gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsYearSem1Gr"]);
                // Wherever IsTermGrade and IsSubTerm1Gr are both tested, IsTermGrade comes first.
                // A row with both set therefore takes the single-pair IsTermGrade branch.
                bool IsTermGrade = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermGrade"]);
                // In most flag-driven branches IsSubTerm1Gr is the last chance to keep a row. When
                // it is false and no earlier flag matched, slot 0 is set to 0.
                bool IsSubTerm1Gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm1Gr"]);
                // Read only inside an IsSubTerm1Gr branch, so it never keeps a row by itself. It
                // selects which pairs are written, and under some rule sets it is required for the
                // row to count at all.
                bool IsSubTerm3Gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm3Gr"]);
                bool grade_meets_condition = false;
                grade_meets_condition = true; // assume always true until boolean conditions are used in future


                // Selects a rule set by theGPAterm, with several values sharing one rule set
                // through stacked case labels. In every pair written below, the
                // GPA_Grade_Condition value equals the GPA_Resp_Condition value plus 98, except
                // the pairs 116 with 1 and 117 with 35. Each inner switch drops unlisted TermCodes
                // through its default.
                switch (theGPAterm)
                {
                    // Rule set for theGPAterm 4. TermCodes 11 and 4 always count, TermCodes 8 and
                    // 2 count only when IsSubTerm1Gr is set, and every other TermCode is dropped.
                    case 4:
                        switch (course_term_code)
                        {
                            // A directly listed TermCode keeps the row with one pair and checks no
                            // flag.
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            case 4:
                                GPA_Grade_Condition[1] = 102;
                                GPA_Resp_Condition[1] = 4;
                                break;
                            // For TermCode 8, both arms of the type-17 test do the same thing, so
                            // only IsSubTerm1Gr decides. When set it keeps the row with the pair
                            // 109 and 11; when clear it drops the row.
                            case 8:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                    }
                                    else
                                    {
                                        // Setting slot 0 to 0 drops the row: the test after the
                                        // switch fails and no lookups are made for it.
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    // Rows whose CourseTermType is not 17 get exactly the result
                                    // of the arm above.
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // For TermCode 2 the type test again has identical arms. IsSubTerm1Gr
                            // decides whether the row counts. IsSubTerm3Gr then only picks the
                            // pair: 109 with 11 when set, 102 with 4 when clear. Both choices lead
                            // to the same three lookups.
                            case 2:
                                if (grade_course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Any other TermCode drops the row. For example, TermCode 5 under
                            // theGPAterm 4 contributes nothing.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;

                    // Rule set shared by theGPAterm 2, 5 and 13. TermCodes 11, 12, 13, 4 and 5
                    // always count. TermCodes 8 and 2 count when IsTermGrade or IsSubTerm1Gr is
                    // set. TermCode 9 counts only with IsSubTerm1Gr.
                    case 2:
                    case 5:
                    case 13:
                        switch (course_term_code)
                        {
                            // The flags matter here only for TermCodes 8, 9 and 2; the other
                            // listed TermCodes keep the row with one fixed pair.
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            case 12:
                                GPA_Grade_Condition[1] = 110;
                                GPA_Resp_Condition[1] = 12;
                                break;
                            case 13:
                                GPA_Grade_Condition[1] = 111;
                                GPA_Resp_Condition[1] = 13;
                                break;
                            case 4:
                                GPA_Grade_Condition[1] = 102;
                                GPA_Resp_Condition[1] = 4;
                                break;
                            case 5:
                                GPA_Grade_Condition[1] = 103;
                                GPA_Resp_Condition[1] = 5;
                                break;
                            // TermCode 8 checks IsTermGrade first. With it set, the row keeps the
                            // single pair 106 and 8 even if IsSubTerm1Gr is also set. With only
                            // IsSubTerm1Gr set, it keeps two pairs and slot 0 becomes 2. With
                            // neither flag, the row is dropped. Both type-17 arms are identical.
                            case 8:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        // Slot 0 becomes 2 to record that slots 1 and 2 were
                                        // filled. Any positive value passes the later test, so a
                                        // two-pair row is scored exactly like a one-pair row.
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    // Same outcome as the type-17 arm above, so CourseTermType has
                                    // no effect for TermCode 8 in this rule set.
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // TermCode 9 under this rule set ignores IsTermGrade. A row with
                            // IsTermGrade set but IsSubTerm1Gr clear is dropped here, while the
                            // same flags under theGPAterm 6 keep it with the pair 107 and 9.
                            case 9:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // TermCode 2 has three ways to keep the row. IsTermGrade gives one
                            // pair, IsSubTerm1Gr with IsSubTerm3Gr gives three pairs, and
                            // IsSubTerm1Gr alone gives two. The type-1 test has identical arms
                            // here.
                            case 2:
                                if (grade_course_term_type == 1)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            // Slot 0 set to 3 matches the three pairs written into
                                            // slots 1 to 3, the most that any branch writes.
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    // Rows whose CourseTermType is not 1 follow the same three-way
                                    // logic as the arm above.
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Drops TermCodes this rule set does not list, such as 6 or 14.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;

                    // Rule set for theGPAterm 6. TermCodes 11 to 14 and 4 to 6 always count.
                    // TermCodes 8, 9 and 2 count with IsTermGrade or IsSubTerm1Gr. TermCode 3
                    // counts only with IsSubTerm1Gr.
                    case 6:
                        switch (course_term_code)
                        {
                            // TermCode 14 and TermCode 6 are listed directly here but not under
                            // theGPAterm 2, 5 or 13, so the same row can count under one term and
                            // be dropped under the other.
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            case 12:
                                GPA_Grade_Condition[1] = 110;
                                GPA_Resp_Condition[1] = 12;
                                break;
                            case 13:
                                GPA_Grade_Condition[1] = 111;
                                GPA_Resp_Condition[1] = 13;
                                break;
                            case 14:
                                GPA_Grade_Condition[1] = 112;
                                GPA_Resp_Condition[1] = 14;
                                break;
                            case 4:
                                GPA_Grade_Condition[1] = 102;
                                GPA_Resp_Condition[1] = 4;
                                break;
                            case 5:
                                GPA_Grade_Condition[1] = 103;
                                GPA_Resp_Condition[1] = 5;
                                break;
                            case 6:
                                GPA_Grade_Condition[1] = 104;
                                GPA_Resp_Condition[1] = 6;
                                break;
                            case 8:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Unlike theGPAterm 2, 5 and 13, TermCode 9 here accepts IsTermGrade
                            // first, with the pair 107 and 9. IsSubTerm1Gr alone gives the two
                            // pairs for responses 13 and 14.
                            case 9:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Same three-way TermCode 2 logic as the previous rule set, again with
                            // identical type-1 arms.
                            case 2:
                                if (grade_course_term_type == 1)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // TermCode 3 has no IsTermGrade check. IsSubTerm1Gr with IsSubTerm3Gr
                            // keeps the pair 112 and 14, and IsSubTerm1Gr alone keeps 104 and 6.
                            // Without IsSubTerm1Gr the row is dropped even if IsTermGrade is set.
                            case 3:
                                if (grade_course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[1] = 104;
                                            GPA_Resp_Condition[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[1] = 104;
                                            GPA_Resp_Condition[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Drops TermCodes not listed for theGPAterm 6, such as 7, 10, 15 or
                            // 16.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;

                    // Rule set shared by theGPAterm 3, 7, 10 and 16, the widest so far. TermCodes
                    // 11 to 16 and 4 to 7 always count, and TermCodes 8, 9, 10, 2 and 3 depend on
                    // the flags. This is the first rule set whose type-17 and type-1 arms differ,
                    // because only those arms test IsYearSem1Gr.
                    case 3:
                    case 7:
                    case 10:
                    case 16:
                        switch (course_term_code)
                        {
                            // Every TermCode from 2 to 16 is handled somewhere in this inner
                            // switch, so only values outside that range reach the default.
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            case 12:
                                GPA_Grade_Condition[1] = 110;
                                GPA_Resp_Condition[1] = 12;
                                break;
                            case 13:
                                GPA_Grade_Condition[1] = 111;
                                GPA_Resp_Condition[1] = 13;
                                break;
                            case 14:
                                GPA_Grade_Condition[1] = 112;
                                GPA_Resp_Condition[1] = 14;
                                break;
                            // TermCodes 15 and 16 are kept directly in this rule set and under
                            // theGPAterm 35, while theGPAterm 15 keeps only 15.
                            case 15:
                                GPA_Grade_Condition[1] = 113;
                                GPA_Resp_Condition[1] = 15;
                                break;
                            case 16:
                                GPA_Grade_Condition[1] = 114;
                                GPA_Resp_Condition[1] = 16;
                                break;
                            case 4:
                                GPA_Grade_Condition[1] = 102;
                                GPA_Resp_Condition[1] = 4;
                                break;
                            case 5:
                                GPA_Grade_Condition[1] = 103;
                                GPA_Resp_Condition[1] = 5;
                                break;
                            case 6:
                                GPA_Grade_Condition[1] = 104;
                                GPA_Resp_Condition[1] = 6;
                                break;
                            // TermCode 7 is kept directly only in this rule set and under
                            // theGPAterm 35.
                            case 7:
                                GPA_Grade_Condition[1] = 105;
                                GPA_Resp_Condition[1] = 7;
                                break;
                            case 8:
                                if (grade_course_term_type == 17)
                                {
                                    // IsYearSem1Gr is checked before every other flag and drops
                                    // the row. For theGPAterm 7, TermCode 8, CourseTermType 17,
                                    // with IsYearSem1Gr and IsTermGrade both set, slot 0 becomes 0
                                    // and no lookups run. The same row with CourseTermType 5 goes
                                    // to the other arm, matches IsTermGrade and is scored.
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    // Rows whose CourseTermType is not 17 skip the IsYearSem1Gr
                                    // test entirely, so that flag has no effect on them.
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 9:
                                if (grade_course_term_type == 17)
                                {
                                    // TermCode 9 follows the TermCode 8 pattern with shifted
                                    // responses. IsYearSem1Gr drops a type-17 row, IsTermGrade
                                    // keeps 107 and 9, and IsSubTerm1Gr keeps the pairs for
                                    // responses 13 and 14.
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 10:
                                if (grade_course_term_type == 17)
                                {
                                    // For TermCode 10, IsYearSem1Gr keeps the row instead of
                                    // dropping it and writes the pair 116 and 1. A type-17 row
                                    // with that flag is therefore scored even when IsTermGrade and
                                    // IsSubTerm1Gr are clear.
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 116;
                                        GPA_Resp_Condition[1] = 1;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 108;
                                        GPA_Resp_Condition[1] = 10;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 113;
                                        GPA_Resp_Condition[1] = 15;
                                        GPA_Grade_Condition[2] = 114;
                                        GPA_Resp_Condition[2] = 16;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    // Without CourseTermType 17, IsYearSem1Gr is ignored, so the
                                    // same row is kept only through IsTermGrade or IsSubTerm1Gr.
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 108;
                                        GPA_Resp_Condition[1] = 10;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 113;
                                        GPA_Resp_Condition[1] = 15;
                                        GPA_Grade_Condition[2] = 114;
                                        GPA_Resp_Condition[2] = 16;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 2:
                                if (grade_course_term_type == 1)
                                {
                                    // TermCode 2 tests IsYearSem1Gr only when CourseTermType is 1,
                                    // and then drops the row. Otherwise it follows the usual
                                    // IsTermGrade, then IsSubTerm1Gr, order.
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 3:
                                if (grade_course_term_type == 1)
                                {
                                    // TermCode 3 mirrors TermCode 10: a type-1 row with
                                    // IsYearSem1Gr keeps the pair 116 and 1. Otherwise IsTermGrade
                                    // gives 101 and 3, IsSubTerm1Gr with IsSubTerm3Gr gives three
                                    // pairs for responses 14 to 16, and IsSubTerm1Gr alone gives
                                    // responses 6 and 7.
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 116;
                                        GPA_Resp_Condition[1] = 1;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 101;
                                        GPA_Resp_Condition[1] = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                            GPA_Grade_Condition[2] = 113;
                                            GPA_Resp_Condition[2] = 15;
                                            GPA_Grade_Condition[3] = 114;
                                            GPA_Resp_Condition[3] = 16;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 104;
                                            GPA_Resp_Condition[1] = 6;
                                            GPA_Grade_Condition[2] = 105;
                                            GPA_Resp_Condition[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 101;
                                        GPA_Resp_Condition[1] = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                            GPA_Grade_Condition[2] = 113;
                                            GPA_Resp_Condition[2] = 15;
                                            GPA_Grade_Condition[3] = 114;
                                            GPA_Resp_Condition[3] = 16;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 104;
                                            GPA_Resp_Condition[1] = 6;
                                            GPA_Grade_Condition[2] = 105;
                                            GPA_Resp_Condition[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Drops any TermCode outside 2 to 16 for this rule set, for example 1
                            // or 35.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;

                    // Rule set for theGPAterm 11, the narrowest. Only TermCodes 8, 2 and 11 can be
                    // kept, and every row it keeps writes the single pair 109 and 11, so slot 0
                    // never goes above 1.
                    case 11:
                        switch (course_term_code)
                        {
                            case 8:
                                // Under TermCode 8 only IsSubTerm1Gr matters; both arms of the
                                // type-17 test match.
                                if (grade_course_term_type == 17)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0; // dont count
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0; // dont count
                                    }
                                }
                                break;
                            case 2:
                                // TermCode 2 needs both IsSubTerm1Gr and IsSubTerm3Gr, and either
                                // flag alone drops the row. Under theGPAterm 4, by contrast,
                                // IsSubTerm1Gr alone is enough.
                                if (grade_course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 0; // dont count
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0; // dont count
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 0; // dont count
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0; // dont count
                                    }
                                }
                                break;
                            // TermCode 11 appears after 2 in the case list. C# switch matching
                            // does not depend on case order, so it behaves like the other direct
                            // TermCodes.
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            // Any TermCode other than 8, 2 or 11 is dropped under theGPAterm 11.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;

                    // Rule set shared by theGPAterm 8 and 12. TermCodes 11, 12 and 4 always count.
                    // TermCode 8 counts with IsTermGrade or IsSubTerm1Gr. TermCode 2 counts only
                    // with IsSubTerm1Gr.
                    case 8:
                    case 12:
                        switch (course_term_code)
                        {
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            case 12:
                                GPA_Grade_Condition[1] = 110;
                                GPA_Resp_Condition[1] = 12;
                                break;
                            case 4:
                                GPA_Grade_Condition[1] = 102;
                                GPA_Resp_Condition[1] = 4;
                                break;
                            case 8:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 2:
                                // IsTermGrade is not consulted for TermCode 2 here, so a row with
                                // only that flag is dropped. With IsSubTerm3Gr, two pairs are
                                // written and slot 0 becomes 2. With IsSubTerm1Gr alone, slot 0
                                // stays 1 with the pair 102 and 4, the reverse of the
                                // one-versus-two split in most other rule sets.
                                if (grade_course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Drops TermCodes 5, 9, 3 and any other value this rule set does not
                            // list.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;

                    // Rule set shared by theGPAterm 9 and 14. TermCodes 11 to 14, 4 and 5 always
                    // count. TermCodes 8, 9 and 2 use the IsTermGrade, then IsSubTerm1Gr, order.
                    // TermCode 3 needs both IsSubTerm1Gr and IsSubTerm3Gr.
                    case 9:
                    case 14:
                        switch (course_term_code)
                        {
                            // The directly listed TermCodes here are those of theGPAterm 6 without
                            // TermCode 6.
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            case 12:
                                GPA_Grade_Condition[1] = 110;
                                GPA_Resp_Condition[1] = 12;
                                break;
                            case 13:
                                GPA_Grade_Condition[1] = 111;
                                GPA_Resp_Condition[1] = 13;
                                break;
                            case 14:
                                GPA_Grade_Condition[1] = 112;
                                GPA_Resp_Condition[1] = 14;
                                break;
                            case 4:
                                GPA_Grade_Condition[1] = 102;
                                GPA_Resp_Condition[1] = 4;
                                break;
                            case 5:
                                GPA_Grade_Condition[1] = 103;
                                GPA_Resp_Condition[1] = 5;
                                break;
                            case 8:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 9:
                                // Same TermCode 9 logic as theGPAterm 6: IsTermGrade keeps 107 and
                                // 9, and IsSubTerm1Gr alone keeps the pairs for responses 13 and
                                // 14.
                                if (grade_course_term_type == 17)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 2:
                                // Same three-way TermCode 2 logic as theGPAterm 2, 5, 13 and 6.
                                if (grade_course_term_type == 1)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 3:
                                // TermCode 3 counts only when IsSubTerm1Gr and IsSubTerm3Gr are
                                // both set, keeping 112 and 14. The IsSubTerm1Gr-only case, which
                                // theGPAterm 6 keeps as 104 and 6, is dropped here.
                                if (grade_course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Drops TermCodes 6, 7, 10 and any other value this rule set does not
                            // list.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;

                    // Rule set for theGPAterm 15. TermCodes 11 to 15 and 4 to 6 always count.
                    // TermCodes 8, 9 and 2 use IsTermGrade, then IsSubTerm1Gr. TermCodes 10 and 3
                    // need IsSubTerm1Gr.
                    case 15:
                        switch (course_term_code)
                        {
                            // TermCode 15 is kept directly here while TermCode 16 is not, unlike
                            // theGPAterm 3, 7, 10, 16 and 35.
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            case 12:
                                GPA_Grade_Condition[1] = 110;
                                GPA_Resp_Condition[1] = 12;
                                break;
                            case 13:
                                GPA_Grade_Condition[1] = 111;
                                GPA_Resp_Condition[1] = 13;
                                break;
                            case 14:
                                GPA_Grade_Condition[1] = 112;
                                GPA_Resp_Condition[1] = 14;
                                break;
                            case 15:
                                GPA_Grade_Condition[1] = 113;
                                GPA_Resp_Condition[1] = 15;
                                break;
                            case 4:
                                GPA_Grade_Condition[1] = 102;
                                GPA_Resp_Condition[1] = 4;
                                break;
                            case 5:
                                GPA_Grade_Condition[1] = 103;
                                GPA_Resp_Condition[1] = 5;
                                break;
                            case 6:
                                GPA_Grade_Condition[1] = 104;
                                GPA_Resp_Condition[1] = 6;
                                break;
                            case 8:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 9:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 10:
                                // TermCode 10 here ignores IsTermGrade and IsYearSem1Gr. Only
                                // IsSubTerm1Gr keeps the row, with the pair 113 and 15.
                                if (grade_course_term_type == 17)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 113;
                                        GPA_Resp_Condition[1] = 15;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 113;
                                        GPA_Resp_Condition[1] = 15;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 2:
                                if (grade_course_term_type == 1)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 3:
                                // TermCode 3 with IsSubTerm1Gr and IsSubTerm3Gr writes two pairs
                                // and sets slot 0 to 2, whereas theGPAterm 6 writes one pair for
                                // the same flags. IsSubTerm1Gr alone keeps 104 and 6.
                                if (grade_course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                            GPA_Grade_Condition[2] = 113;
                                            GPA_Resp_Condition[2] = 15;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[1] = 104;
                                            GPA_Resp_Condition[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                            GPA_Grade_Condition[2] = 113;
                                            GPA_Resp_Condition[2] = 15;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[1] = 104;
                                            GPA_Resp_Condition[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            // Drops TermCodes 7, 16 and any other value this rule set does not
                            // list.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;

                    // Rule set for theGPAterm 35. It has the same branches as theGPAterm 3, 7, 10
                    // and 16, plus TermCode 35, which always counts. term_name later reads index
                    // 35 of the lowercase term-name array, so that array must hold at least 36
                    // entries once a row qualifies.
                    case 35:
                        switch (course_term_code)
                        {
                            // As in the 3, 7, 10, 16 rule set, every TermCode from 2 to 16 is
                            // handled; 35 is the only addition.
                            case 11:
                                GPA_Grade_Condition[1] = 109;
                                GPA_Resp_Condition[1] = 11;
                                break;
                            case 12:
                                GPA_Grade_Condition[1] = 110;
                                GPA_Resp_Condition[1] = 12;
                                break;
                            case 13:
                                GPA_Grade_Condition[1] = 111;
                                GPA_Resp_Condition[1] = 13;
                                break;
                            case 14:
                                GPA_Grade_Condition[1] = 112;
                                GPA_Resp_Condition[1] = 14;
                                break;
                            case 15:
                                GPA_Grade_Condition[1] = 113;
                                GPA_Resp_Condition[1] = 15;
                                break;
                            case 16:
                                GPA_Grade_Condition[1] = 114;
                                GPA_Resp_Condition[1] = 16;
                                break;
                            case 4:
                                GPA_Grade_Condition[1] = 102;
                                GPA_Resp_Condition[1] = 4;
                                break;
                            case 5:
                                GPA_Grade_Condition[1] = 103;
                                GPA_Resp_Condition[1] = 5;
                                break;
                            case 6:
                                GPA_Grade_Condition[1] = 104;
                                GPA_Resp_Condition[1] = 6;
                                break;
                            case 7:
                                GPA_Grade_Condition[1] = 105;
                                GPA_Resp_Condition[1] = 7;
                                break;
                            case 8:
                                if (grade_course_term_type == 17)
                                {
                                    // IsYearSem1Gr drops a type-17 TermCode 8 row before
                                    // IsTermGrade is checked, exactly as in the 3, 7, 10, 16 rule
                                    // set.
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 106;
                                        GPA_Resp_Condition[1] = 8;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 109;
                                        GPA_Resp_Condition[1] = 11;
                                        GPA_Grade_Condition[2] = 110;
                                        GPA_Resp_Condition[2] = 12;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 9:
                                if (grade_course_term_type == 17)
                                {
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 107;
                                        GPA_Resp_Condition[1] = 9;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 111;
                                        GPA_Resp_Condition[1] = 13;
                                        GPA_Grade_Condition[2] = 112;
                                        GPA_Resp_Condition[2] = 14;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 10:
                                if (grade_course_term_type == 17)
                                {
                                    // IsYearSem1Gr keeps a type-17 TermCode 10 row with the pair
                                    // 116 and 1, matching the earlier rule set.
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 116;
                                        GPA_Resp_Condition[1] = 1;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 108;
                                        GPA_Resp_Condition[1] = 10;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 113;
                                        GPA_Resp_Condition[1] = 15;
                                        GPA_Grade_Condition[2] = 114;
                                        GPA_Resp_Condition[2] = 16;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 108;
                                        GPA_Resp_Condition[1] = 10;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 2;
                                        GPA_Grade_Condition[1] = 113;
                                        GPA_Resp_Condition[1] = 15;
                                        GPA_Grade_Condition[2] = 114;
                                        GPA_Resp_Condition[2] = 16;
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 2:
                                if (grade_course_term_type == 1)
                                {
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 100;
                                        GPA_Resp_Condition[1] = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 109;
                                            GPA_Resp_Condition[1] = 11;
                                            GPA_Grade_Condition[2] = 110;
                                            GPA_Resp_Condition[2] = 12;
                                            GPA_Grade_Condition[3] = 111;
                                            GPA_Resp_Condition[3] = 13;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 102;
                                            GPA_Resp_Condition[1] = 4;
                                            GPA_Grade_Condition[2] = 103;
                                            GPA_Resp_Condition[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 3:
                                if (grade_course_term_type == 1)
                                {
                                    // A type-1 TermCode 3 row with IsYearSem1Gr is kept with 116
                                    // and 1; other flags are not consulted once it matches.
                                    if (IsYearSem1Gr)
                                    {
                                        GPA_Grade_Condition[1] = 116;
                                        GPA_Resp_Condition[1] = 1;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 101;
                                        GPA_Resp_Condition[1] = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                            GPA_Grade_Condition[2] = 113;
                                            GPA_Resp_Condition[2] = 15;
                                            GPA_Grade_Condition[3] = 114;
                                            GPA_Resp_Condition[3] = 16;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 104;
                                            GPA_Resp_Condition[1] = 6;
                                            GPA_Grade_Condition[2] = 105;
                                            GPA_Resp_Condition[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_Grade_Condition[1] = 101;
                                        GPA_Resp_Condition[1] = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_Grade_Condition[0] = 3;
                                            GPA_Grade_Condition[1] = 112;
                                            GPA_Resp_Condition[1] = 14;
                                            GPA_Grade_Condition[2] = 113;
                                            GPA_Resp_Condition[2] = 15;
                                            GPA_Grade_Condition[3] = 114;
                                            GPA_Resp_Condition[3] = 16;
                                        }
                                        else
                                        {
                                            GPA_Grade_Condition[0] = 2;
                                            GPA_Grade_Condition[1] = 104;
                                            GPA_Resp_Condition[1] = 6;
                                            GPA_Grade_Condition[2] = 105;
                                            GPA_Resp_Condition[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        GPA_Grade_Condition[0] = 0;
                                    }
                                }
                                break;
                            case 35:
                                // TermCode 35 keeps the row with the pair 117 and 35 without
                                // checking any flag.
                                GPA_Grade_Condition[1] = 117;
                                GPA_Resp_Condition[1] = 35;
                                break;
                            // Drops TermCode 1 and any value other than 2 to 16 and 35.
                            default:
                                GPA_Grade_Condition[0] = 0;
                                break;
                        }
                        break;
                }
                // Only slot 0 decides whether lookups run; the pairs in slots 1 to 3 and in
                // GPA_Resp_Condition do not change which results are read. A dropped row costs
                // nothing beyond its column conversions.
                if (GPA_Grade_Condition[0] > 0)
                {
                    if (grade_meets_condition) //   Begin reading grade stdnd pts and analyzing them
                    {
                        // These arrays are replaced by the out arguments of BuildConstTermNames,
                        // so their size of 37 does not bound the later index; the arrays that
                        // method returns do.
                        string[] const_term_names = new string[37];
                        string[] const_term_names_lower = new string[37];
                        string[] const_term_names_proper = new string[37];
                        // Runs once for every qualifying row, not once per call, so the term-name
                        // arrays are rebuilt each time. Only the lowercase array is used below.
                        Courses.BuildConstTermNames(out const_term_names, out const_term_names_lower, out const_term_names_proper);

                        // The responsibility, benchmark and id parts of the lookup key stay at
                        // "01". Only test_num varies, so each row checks at most three results.
                        string responsibility_num = "01";
                        string benchmark_num = "01";
                        string id_num = "01";
                        // Indexes by theGPAterm, not by the row's TermCode, so every qualifying
                        // row looks up the same term name. A theGPAterm outside the bounds of the
                        // returned array throws IndexOutOfRangeException here, but only once some
                        // row qualifies.
                        string term_name = const_term_names_lower[theGPAterm];
                        string test_num = "";
                        // Zero-pads the course number to at least three digits: CourseNum 7 gives
                        // "C007", 42 gives "C042", and 1234 gives "C1234" because PadLeft never
                        // truncates. Two qualifying rows with the same CourseNum build the same
                        // key and both add their lookups, so that course's results count twice.
                        string course_name = "C" + course_number.ToString().PadLeft(3, '0');

                        // Looks up test numbers "01" to "03" in order. Each found score counts
                        // separately, so one row can add up to three scores to the average.
                        for (int b = 1; b <= 3; b++)
                        {
                            if (b == 1)
                            {
                                // test_num is reassigned on every pass, so the previous pass's
                                // value never carries into the next lookup.
                                test_num = "01";
                            }
                            else if (b == 2)
                            {
                                test_num = "02";
                            }
                            else if (b == 3)
                            {
                                test_num = "03";
                            }
                            // A null result would throw NullReferenceException at the Equals call
                            // below, so the lookup must always set a string.
                            string result;
                            // Receives the table read before the loop, the fixed key parts, this
                            // pass's test number, the term name and the course name, and reports
                            // its finding through result.
                            sPointToBenchmarkResult(dt_student_all_benchmark_results, responsibility_num, benchmark_num, id_num, test_num, term_name, course_name, out result);
                            // string.Equals compares ordinally and exactly, so only the
                            // one-character strings "1" to "4" score. Values such as "4.0", " 4"
                            // or an empty string are skipped and change neither the sum nor the
                            // count.
                            if (result.Equals("4"))
                            {
                                // Each scoring branch adds its own digit to the sum and one to the
                                // count, so the average is the plain mean of the found scores,
                                // with no weighting by row.
                                GPA_ZENRETIX_points += 4;
                                num_GPAgraded_responsibilities++;
                            }
                            else if (result.Equals("3"))
                            {
                                GPA_ZENRETIX_points += 3;
                                num_GPAgraded_responsibilities++;
                            }
                            else if (result.Equals("2"))
                            {
                                GPA_ZENRETIX_points += 2;
                                num_GPAgraded_responsibilities++;
                            }
                            else if (result.Equals("1"))
                            {
                                GPA_ZENRETIX_points += 1;
                                num_GPAgraded_responsibilities++;
                            }
                        }
                    }
                }

            }
            // Stays 0.0 when no lookup scored: an empty grade table, every row dropped, or no
            // result from 1 to 4. The guard below keeps 0 divided by 0 from producing NaN.
            double RespGPA_1980 = 0.0;
            if (num_GPAgraded_responsibilities > 0)
            {
                // For example, scores 4, 3 and 3 give 10 / 3 = 3.333..., which rounds to 3.33 when
                // places is 2. A sum of 25 over 8 lookups gives exactly 3.125, which AwayFromZero
                // rounds to 3.13, where the default ToEven rounding would give 3.12.
                RespGPA_1980 = Math.Round((double)GPA_ZENRETIX_points / (double)num_GPAgraded_responsibilities, places, MidpointRounding.AwayFromZero);
            }


            // The result is either 0.0 or a rounded mean from 1 to 4.
            return (RespGPA_1980);
        }


    }
}
