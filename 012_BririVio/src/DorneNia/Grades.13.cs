/*
 * Averages benchmark scores of 0 to 4 over a student's courses, and picks those courses by
 * matching each grade row against the requested GPA term. The student's benchmark results are read
 * once before the loop. Then each grade row passes through a two-level decision: the outer test is
 * keyed on theGPAterm, the inner switch on the row's TermCode, and below that the course term type
 * and the row's flag columns. The decision is recorded in slot 0 of a_grade_catgory. Each row that
 * qualifies triggers three lookups, for benchmark levels 01 to 03, keyed by the term name for
 * theGPAterm and the row's course number. Numeric results are summed and counted, and the mean is
 * rounded to the client's configured number of decimal places; 0 is returned when nothing was
 * counted.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace DorneNia
    {
        public partial class Grades : Grades_thread_safe
        {
            /// <summary>
            /// Returns the rounded mean of every numeric benchmark result found for the courses
            /// that qualify. StuRefNum and building_number select which results are fetched, and
            /// dt_student_grades drives the row loop. theGPAterm picks both the row selection rules
            /// and the term name used as a lookup key, and client_number sets the rounding. Every
            /// grade row must provide the columns read at the top of the loop, because indexing a
            /// DataRow by a missing column name throws ArgumentException before any averaging
            /// happens.
            /// </summary>
            public static double CalculateRespGPA_2088(long StuRefNum, System.Data.DataTable dt_student_grades, System.Data.DataTable dt_grade_values, int student_grade, int theGPAterm, int client_number, int school_specs_year, out bool HasIncomplete, string building_number  )
            {
    
                // Sets the number of decimal places for the final Math.Round. Math.Round accepts
                // only 0 to 15 digits, so a client setting outside that range throws
                // ArgumentOutOfRangeException at the end, but only when at least one result was
                // counted. With a setting of 2, a sum of 10 over 3 results is returned as 3.33;
                // with a setting of 0, the same mean becomes 3.
                Int32 TheRoundTo = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);
                // GPACnt is the divisor of the final mean. It grows by one for each benchmark
                // result that exactly matches one of the score strings, and it stays 0 if none
                // ever matches; that is the only way the method returns 0 without dividing.
                int GPACnt = 0;
                // TermGrade is the running sum of all matched scores across every qualifying
                // course, not a grade for one term. For results "4", "3" and "0" it ends at 7
                // while GPACnt ends at 3, giving a mean of 2.33 at two places.
                int TermGrade = 0;
                DataTable dt_student_results = new DataTable();
                // An out parameter must be assigned before the method returns. This is its only
                // assignment here, so callers receive false from this method in every case.
                HasIncomplete = false;

                // The benchmark results for this student and building are fetched once, before any
                // row is examined. Every later call to sPointToBenchmarkResult is handed this same
                // table, so all rows and all three levels are resolved against one snapshot.
                dt_student_results = sReadBenchmarkResults(StuRefNum, building_number);
                // Slot 0 of a_grade_catgory works as the row's qualify flag: any nonzero value
                // lets the row's course into the average, and 0 keeps it out. Some branches store
                // 2 or 3 there, together with that many category codes in slots 1 to 3. Each
                // category code is paired with the display code at the same index of
                // a_grade_display. A size of 6 leaves room for the highest index, 3, that any
                // branch writes.
                int[] a_grade_catgory = new int[6];
                // Both arrays are created once, outside the row loop, and only slot 0 is reset for
                // each row. Slots 1 to 5 therefore keep whatever an earlier row wrote until a
                // later branch overwrites them. In every pairing the switch writes, except
                // category 116 with display 1 and category 117 with display 35, the category code
                // is exactly 98 more than its display code; for example, 102 pairs with 4 and 111
                // with 13.
                int[] a_grade_display = new int[6];
                // Each grade row is judged on its own. An empty table skips the loop, leaves
                // GPACnt at 0 and returns 0. Rows for the same CourseNum are not merged, so two
                // qualifying rows for one course look up and add that course's three results
                // twice, which gives the course double weight in the mean.
                for (int i = 0; i < dt_student_grades.Rows.Count; i++)
                {
                    // Each row starts as qualifying. The branches below either keep the 1, raise
                    // it to 2 or 3, or clear it to 0. If theGPAterm matches none of the outer
                    // tests (the tested values are 2 to 16 and 35, so 1 and 17 are examples), no
                    // branch runs and every row keeps the 1, so every course in the table counts.
                    a_grade_catgory[0] = 1; // set counter to 1

                    // The column values are converted with Convert, which throws
                    // InvalidCastException on DBNull for these integer, double and boolean
                    // conversions. A null in any of these columns therefore aborts the whole
                    // calculation rather than skipping the row. CourseNo is used later as the
                    // course part of each benchmark lookup key.
                    int CourseNo = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);
                    // CourseDefTermType is compared only against EnumCourseDefTermType.SEMESTER1
                    // and SEMESTER2 in the inner switches. Every other value takes the default
                    // arm. In many groups the two arms have identical bodies, so the course term
                    // type matters only where an arm tests IsYearSem1Gr.
                    int CourseDefTermType = Convert.ToInt32(dt_student_grades.Rows[i]["CourseTermType"]);
                    double CourseWeight = Convert.ToDouble(dt_student_grades.Rows[i]["Weight"]);
                    int GpaVal = Convert.ToInt32(dt_student_grades.Rows[i]["GpaVal"]);
                    // TermCode is the row's own term and is the key of the second-level switch in
                    // every group. It affects only whether the row qualifies. The lookup later
                    // uses the term name derived from theGPAterm, not from TermCode, so two
                    // qualifying rows for the same course with different TermCodes fetch the same
                    // results.
                    int TermCode = Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);
                    bool IsTermExam = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermExam"]);
                    // IsYearSem1Gr is checked only in the theGPAterm groups 3/7/10/16 and 35, and
                    // there only in the SEMESTER1 or SEMESTER2 arm. In those arms it is tested
                    // before IsTermGrade, so when both flags are set IsYearSem1Gr decides.
                    // Depending on the TermCode, that either drops the row or qualifies it with
                    // category 116.
                    bool IsYearSem1Gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsYearSem1Gr"]);
                    // These three flags choose among the alternatives under TermCodes 2, 3, 8, 9
                    // and 10. Wherever IsTermGrade appears it is tested before IsSubTerm1Gr, and
                    // IsSubTerm3Gr is tested only inside an IsSubTerm1Gr branch. A row with
                    // IsSubTerm3Gr set but IsSubTerm1Gr clear is therefore treated exactly like a
                    // row with neither flag.
                    bool IsTermGrade = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermGrade"]);
                    bool IsSubTerm1Gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm1Gr"]);
                    bool IsSubTerm3Gr = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm3Gr"]);
                    Boolean inyear1 = false;
                    // The final assignment leaves inyear1 true for every row, so the inyear1 test
                    // after the switch admits every row that slot 0 admits.
                    inyear1 = true;
                    {
                        // For theGPAterm 4, only TermCodes 11, 4, 8 and 2 can qualify. Codes 11
                        // and 4 qualify outright; codes 8 and 2 need IsSubTerm1Gr. IsTermGrade is
                        // not tested in this group, and the semester arms repeat their default
                        // arms, so neither that flag nor the course term type changes the outcome
                        // here.
                        if (theGPAterm == 4)
                        {

                            switch (TermCode)
                            {
                                // Codes 11 and 4 need no flags. Any row with either code counts
                                // for theGPAterm 4 whatever its course type or flag columns hold,
                                // and slot 0 keeps its starting 1.
                                case 11:
                                    a_grade_catgory[1] = 109;
                                    a_grade_display[1] = 11;
                                    break;
                                case 4:
                                    a_grade_catgory[1] = 102;
                                    a_grade_display[1] = 4;
                                    break;
                                case 8:
                                    // Example: a row with TermCode 8 and IsSubTerm1Gr false is
                                    // dropped whatever its course type. The same row with
                                    // IsSubTerm1Gr true keeps slot 0 at 1 and records category
                                    // 109, display 11. A row with only IsTermGrade set is dropped,
                                    // because IsTermGrade is not tested here.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[1] = 109; // 109 is for YR weighted Grade       
                                                a_grade_display[1] = 11;
                                            }
                                            else
                                                a_grade_catgory[0] = 0;
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[1] = 109; // 109 is for YR weighted Grade       
                                                a_grade_display[1] = 11;
                                            }
                                            else
                                                a_grade_catgory[0] = 0;
                                            break;
                                    }
                                    break;
                                case 2:
                                    // With TermCode 2, IsSubTerm3Gr only changes which single
                                    // category is recorded: 109 when it is set and 102 when it is
                                    // not. Slot 0 stays 1 in both cases, so for the average the
                                    // row counts the same either way. Without IsSubTerm1Gr the row
                                    // is dropped.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            if (IsSubTerm1Gr)      // exists for semester1  S1 and S2    
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[1] = 109; // YR weighted Grade       
                                                    a_grade_display[1] = 11;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)      // exists for semester1  S1 and S2    
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[1] = 109; // YR weighted Grade       
                                                    a_grade_display[1] = 11;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    } //switch
                                    break;
                                // Any other TermCode, such as 12, 5 or 35, clears slot 0, and the
                                // row's course contributes nothing for theGPAterm 4.
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//Term 1
                        else if ((theGPAterm == 13) || (theGPAterm == 5) || (theGPAterm == 2))
                        {
                            switch (TermCode)
                            {
                                // The plain codes 11, 12, 13, 4 and 5 each record one category
                                // with slot 0 left at 1, and qualify regardless of the flag
                                // columns.
                                case 11:
                                    a_grade_catgory[1] = 109; // 109 is for YR weighted Grade 
                                    a_grade_display[1] = 11;
                                    break;
                                case 12:
                                    a_grade_catgory[1] = 110;
                                    a_grade_display[1] = 12;
                                    break;
                                case 13:
                                    a_grade_catgory[1] = 111;
                                    a_grade_display[1] = 13;
                                    break;
                                case 4:
                                    a_grade_catgory[1] = 102;
                                    a_grade_display[1] = 4;
                                    break;
                                case 5:
                                    a_grade_catgory[1] = 103;
                                    a_grade_display[1] = 5;
                                    break;
                                // For TermCode 8, IsTermGrade is tested first. A row with both
                                // IsTermGrade and IsSubTerm1Gr records only category 106 and
                                // leaves slot 0 at 1. A row with only IsSubTerm1Gr sets slot 0 to
                                // 2 and records 109 and 110 in slots 1 and 2. A row with neither
                                // flag is dropped.
                                case 8:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106; //106 is for tm1
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                // Slot 0 equal to 2 marks two recorded categories.
                                                // For qualification it behaves exactly like 1,
                                                // because the check after the switch asks only for a
                                                // nonzero value, and the lookup loop runs its three
                                                // levels whatever the count.
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106; //106 is for tm1
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                // TermCode 9 in this group has no IsTermGrade alternative;
                                // IsSubTerm1Gr alone decides. A row whose only set flag is
                                // IsTermGrade is dropped here, while the theGPAterm 6, 9/14 and 15
                                // groups accept the same row with category 107.
                                case 9:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                // TermCode 2 has four outcomes. IsTermGrade gives category 100
                                // alone. Otherwise, IsSubTerm1Gr together with IsSubTerm3Gr gives
                                // three categories (109, 110, 111) with slot 0 set to 3.
                                // IsSubTerm1Gr without IsSubTerm3Gr gives two (102, 103) with slot
                                // 0 set to 2. With neither IsTermGrade nor IsSubTerm1Gr the row is
                                // dropped.
                                case 2:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {        // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    // The three-category case fills indexes 1 to 3 of
                                                    // both arrays, which is the highest index any branch
                                                    // writes. The count of 3 leads to the same three
                                                    // benchmark lookups as a count of 1.
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110; // for y1 gpa
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2    
                                                    a_grade_display[2] = 5;

                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            { // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110; // for y1 gpa
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1             
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2    
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }//switch
                                    break;
                                // For theGPAterm 13, 5 or 2, TermCodes 3, 6, 7, 10, 14 to 16, 35
                                // and any other unlisted code clear slot 0 and are excluded.
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//Term 2
                        else if (theGPAterm == 6) // trimester 1
                        {
                            switch (TermCode)
                            {
                                case 11:
                                    a_grade_catgory[1] = 109; // 109 is for YR weighted Grade 
                                    a_grade_display[1] = 11;
                                    break;
                                case 12:
                                    a_grade_catgory[1] = 110;
                                    a_grade_display[1] = 12;
                                    break;
                                case 13:
                                    a_grade_catgory[1] = 111;
                                    a_grade_display[1] = 13;
                                    break;
                                case 14:
                                    a_grade_catgory[1] = 112;
                                    a_grade_display[1] = 14;
                                    break;
                                case 4:
                                    a_grade_catgory[1] = 102;
                                    a_grade_display[1] = 4;
                                    break;
                                case 5:
                                    a_grade_catgory[1] = 103;
                                    a_grade_display[1] = 5;
                                    break;
                                case 6:
                                    a_grade_catgory[1] = 104;
                                    a_grade_display[1] = 6;
                                    break;
                                case 8:
                                    // TermCode 8 follows the same three-way rule as in the group
                                    // above: IsTermGrade gives 106; otherwise IsSubTerm1Gr gives
                                    // 109 and 110 with slot 0 set to 2; otherwise the row is
                                    // dropped.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106;
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106;
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 9:
                                    // For TermCode 9, IsTermGrade records category 107. Otherwise
                                    // IsSubTerm1Gr records two categories. Example: IsTermGrade
                                    // false and IsSubTerm1Gr true gives slot 0 = 2, category 111
                                    // with display 13 and category 112 with display 14. Both flags
                                    // false drops the row.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2 
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 2:
                                    // TermCode 2 uses the same outcomes as in the group for 13, 5
                                    // and 2: 100 for IsTermGrade, three categories from 109 when
                                    // IsSubTerm1Gr and IsSubTerm3Gr are both set, and two
                                    // categories from 102 when only IsSubTerm1Gr is set.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            { // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110; // for y1 gpa
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2     
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {      // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110; // for y1 gpa
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1             
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2       
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }//switch
                                    break;
                                case 3:
                                    // TermCode 3 here requires IsSubTerm1Gr. IsSubTerm3Gr then
                                    // picks category 112 over 104, and slot 0 stays 1 either way.
                                    // IsTermGrade is not tested, so a row with TermCode 3 whose
                                    // only set flag is IsTermGrade is dropped for theGPAterm 6.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            if (IsSubTerm1Gr)
                                            {		// exists for semester1
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                }
                                                else
                                                {      // exists for semester1 and 1st term
                                                    a_grade_catgory[1] = 104;
                                                    a_grade_display[1] = 6;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[1] = 104;
                                                    a_grade_display[1] = 6;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                // For theGPAterm 6, TermCodes 7, 10, 15, 16, 35 and any other
                                // unlisted code clear slot 0.
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//Term 3 / Term 4 
                        else if ((theGPAterm == 3) || (theGPAterm == 7) || (theGPAterm == 10) || (theGPAterm == 16)) 
                        {
                            // The plain codes 11 to 16 and 4 to 7 each record a single category,
                            // and their rows qualify whatever the course type or flags are.
                            switch (TermCode)
                            {
                                case 11:
                                    a_grade_catgory[1] = 109; // 109 is for YR weighted Grade 
                                    a_grade_display[1] = 11;
                                    break;
                                case 12:
                                    a_grade_catgory[1] = 110;
                                    a_grade_display[1] = 12;
                                    break;
                                case 13:
                                    a_grade_catgory[1] = 111;
                                    a_grade_display[1] = 13;
                                    break;
                                case 14:
                                    a_grade_catgory[1] = 112;
                                    a_grade_display[1] = 14;
                                    break;
                                case 15:
                                    a_grade_catgory[1] = 113;
                                    a_grade_display[1] = 15;
                                    break;
                                case 16:
                                    a_grade_catgory[1] = 114;
                                    a_grade_display[1] = 16;
                                    break;
                                case 4:
                                    a_grade_catgory[1] = 102;
                                    a_grade_display[1] = 4;
                                    break;
                                case 5:
                                    a_grade_catgory[1] = 103;
                                    a_grade_display[1] = 5;
                                    break;
                                case 6:
                                    a_grade_catgory[1] = 104;
                                    a_grade_display[1] = 6;
                                    break;
                                case 7:
                                    a_grade_catgory[1] = 105;
                                    a_grade_display[1] = 7;
                                    break;
                                case 8:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            // In the SEMESTER2 arm for TermCode 8, IsYearSem1Gr
                                            // drops the row before IsTermGrade is examined.
                                            // Example: a SEMESTER2 course row with TermCode 8 and
                                            // both IsYearSem1Gr and IsTermGrade true is dropped. A
                                            // course of any other term type with the same flags
                                            // takes the default arm and qualifies with category
                                            // 106.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106;
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            // The default arm has no IsYearSem1Gr test, so for
                                            // course types other than SEMESTER2 that flag has no
                                            // effect on TermCode 8; IsTermGrade and IsSubTerm1Gr
                                            // decide as in the earlier groups.
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106;
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 9:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            // TermCode 9 uses the same precedence. IsYearSem1Gr on
                                            // a SEMESTER2 course drops the row. Otherwise
                                            // IsTermGrade gives 107, and IsSubTerm1Gr gives 111
                                            // and 112 with slot 0 set to 2.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            // As for code 8, the default arm for TermCode 9 skips
                                            // the IsYearSem1Gr test. A non-SEMESTER2 row with
                                            // IsYearSem1Gr and IsTermGrade set qualifies with 107.
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 10:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            // For TermCode 10, IsYearSem1Gr has the opposite
                                            // effect. On a SEMESTER2 course it qualifies the row
                                            // with category 116, display 1, instead of dropping
                                            // it. Without that flag, IsTermGrade gives 108, and
                                            // IsSubTerm1Gr gives 113 and 114 with slot 0 set to 2.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[1] = 116;
                                                a_grade_display[1] = 1;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 108; //108 is for tm3
                                                a_grade_display[1] = 10;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 113;
                                                a_grade_display[1] = 15;
                                                a_grade_catgory[2] = 114;
                                                a_grade_display[2] = 16;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            // In the default arm IsYearSem1Gr is ignored. A
                                            // non-SEMESTER2 row with TermCode 10 and only
                                            // IsYearSem1Gr set matches none of the tested flags
                                            // and is dropped, whereas the same row on a SEMESTER2
                                            // course qualifies.
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 108; //108 is for tm3
                                                a_grade_display[1] = 10;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 113;
                                                a_grade_display[1] = 15;
                                                a_grade_catgory[2] = 114;
                                                a_grade_display[2] = 16;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 2:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            // For TermCode 2 the IsYearSem1Gr test sits in the
                                            // SEMESTER1 arm and drops the row. Codes 8 and 9 do
                                            // the same on SEMESTER2 courses. The remaining
                                            // alternatives are those of the earlier groups: 100,
                                            // three categories from 109, or two categories from
                                            // 102.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            { // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110; // for y1 gpa
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2     
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            // Without the IsYearSem1Gr test, a non-SEMESTER1 row
                                            // with TermCode 2 and IsTermGrade set qualifies with
                                            // 100 even when IsYearSem1Gr is also set.
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {      // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110; // for y1 gpa
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1             
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2       
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }//switch
                                    break;
                                case 3:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            // TermCode 3 on a SEMESTER1 course qualifies with
                                            // category 116 when IsYearSem1Gr is set, as code 10
                                            // does on SEMESTER2 courses. Otherwise IsTermGrade
                                            // gives 101. IsSubTerm1Gr gives either 112, 113 and
                                            // 114 with slot 0 = 3, or 104 and 105 with slot 0 = 2,
                                            // depending on IsSubTerm3Gr.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[1] = 116;
                                                a_grade_display[1] = 1;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 101; // 101 is for semester 1
                                                a_grade_display[1] = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            { // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                    a_grade_catgory[2] = 113; // for y1 gpa
                                                    a_grade_display[2] = 15;
                                                    a_grade_catgory[3] = 114; // for y1 gpa
                                                    a_grade_display[3] = 16;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 104;
                                                    a_grade_display[1] = 6;
                                                    a_grade_catgory[2] = 105;
                                                    a_grade_display[2] = 7;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            // The default arm for TermCode 3 starts at
                                            // IsTermGrade, so on non-SEMESTER1 courses
                                            // IsYearSem1Gr neither adds category 116 nor blocks
                                            // the other alternatives.
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 101; // 101 is for semester 1 
                                                a_grade_display[1] = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {      // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                    a_grade_catgory[2] = 113; // for y1 gpa
                                                    a_grade_display[2] = 15;
                                                    a_grade_catgory[3] = 114; // for y1 gpa
                                                    a_grade_display[3] = 16;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 104;
                                                    a_grade_display[1] = 6;
                                                    a_grade_catgory[2] = 105;
                                                    a_grade_display[2] = 7;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                // For these GPA terms, TermCodes 0, 1, 17 and above, and 35 clear
                                // slot 0. TermCode 35 is accepted only when theGPAterm is 35.
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//Term 7  / 10 - Y
                        else if (theGPAterm == 11) // KG
                        {
                            switch (TermCode)
                            {
                                case 8:
                                    // TermCode 8 needs only IsSubTerm1Gr. Without it the row is
                                    // dropped on every course type.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 2:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            if (IsSubTerm1Gr)
                                            {
                                                // For TermCode 2, IsSubTerm1Gr without IsSubTerm3Gr
                                                // drops the row here. Every other group that handles
                                                // code 2 keeps such a row with category 102.
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }//switch
                                    break;
                                // TermCode 11 qualifies outright. Every other unlisted TermCode,
                                // including 4 and 12, is dropped by the default below for
                                // theGPAterm 11.
                                case 11:
                                    a_grade_catgory[1] = 109; // 109 is for Year Grade
                                    a_grade_display[1] = 11;
                                    break;
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//Term  X---nnn
                        else if ((theGPAterm == 8) || (theGPAterm == 12))
                        {
                            switch (TermCode)
                            {
                                case 11:
                                    a_grade_catgory[1] = 109; // 109 is for YR weighted Grade 
                                    a_grade_display[1] = 11;
                                    break;
                                case 12:
                                    a_grade_catgory[1] = 110;
                                    a_grade_display[1] = 12;
                                    break;
                                case 4:
                                    a_grade_catgory[1] = 102;
                                    a_grade_display[1] = 4;
                                    break;
                                case 8:
                                    // TermCode 8 follows the common rule: IsTermGrade gives 106;
                                    // otherwise IsSubTerm1Gr gives 109 and 110 with slot 0 set to
                                    // 2; otherwise the row is dropped.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106; //106 is for tm1
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106; //106 is for tm1
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109; // 109 is for year 1
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110; // 110 is for year 2
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 2:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            // TermCode 2 in this group does not test IsTermGrade;
                                            // only IsSubTerm1Gr counts, so a row with IsTermGrade
                                            // alone is dropped. When IsSubTerm3Gr is also set,
                                            // slot 0 becomes 2 with 109 and 110; the other groups
                                            // use three categories in that case.
                                            if (IsSubTerm1Gr)
                                            {      // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110;
                                                    a_grade_display[2] = 12;
                                                }
                                                else
                                                {
                                                    // Here slot 0 keeps its starting 1, and a single
                                                    // category, 102, is recorded. The groups for 13/5/2
                                                    // and 6 record a second category, 103, in this case.
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)
                                            { // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110;
                                                    a_grade_display[2] = 12;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1             
                                                    a_grade_display[1] = 4;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }//switch
                                    break;
                                // For theGPAterm 8 and 12, TermCodes 9, 3, 5, 13 and any other
                                // unlisted code clear slot 0.
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//Term 8 / 12
                        else if ((theGPAterm == 9) || (theGPAterm == 14))
                        {
                            switch (TermCode)
                            {
                                case 11:
                                    a_grade_catgory[1] = 109; // 109 is for yr weighted Grade 
                                    a_grade_display[1] = 11;
                                    break;
                                case 12:
                                    a_grade_catgory[1] = 110;
                                    a_grade_display[1] = 12;
                                    break;
                                case 13:
                                    a_grade_catgory[1] = 111;
                                    a_grade_display[1] = 13;
                                    break;
                                case 14:
                                    a_grade_catgory[1] = 112;
                                    a_grade_display[1] = 14;
                                    break;
                                case 4:
                                    a_grade_catgory[1] = 102;
                                    a_grade_display[1] = 4;
                                    break;
                                case 5:
                                    a_grade_catgory[1] = 103;
                                    a_grade_display[1] = 5;
                                    break;
                                case 8:
                                    // TermCode 8 behaves as in the theGPAterm 6 group on every
                                    // course type: IsTermGrade gives 106, IsSubTerm1Gr gives 109
                                    // and 110, and otherwise the row is dropped.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106;
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106;
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 9:
                                    // TermCode 9 accepts IsTermGrade with category 107, or
                                    // IsSubTerm1Gr with 111 and 112 in slots 1 and 2. A row with
                                    // neither flag is dropped.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2 
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2 
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 2:
                                    // TermCode 2 gives category 100 for IsTermGrade. For
                                    // IsSubTerm1Gr it gives three categories from 109 (slot 0 = 3)
                                    // when IsSubTerm3Gr is set, or 102 and 103 (slot 0 = 2) when
                                    // it is not.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {	// exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110;
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2     
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {		// exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110;
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1             
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2       
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }//switch
                                    break;
                                case 3:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            // TermCode 3 qualifies only when both IsSubTerm1Gr and
                                            // IsSubTerm3Gr are set, and then records 112.
                                            // IsSubTerm1Gr alone drops the row here, whereas the
                                            // theGPAterm 6 group keeps such a row with 104.
                                            if (IsSubTerm1Gr)
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;

                                                }
                                                else
                                                {      // exists for semester1 and S1 and S2    
                                                    a_grade_catgory[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)       // exists for semester1  S1 and S2    
                                            {
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 0;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                // For theGPAterm 9 and 14, TermCodes 6, 7, 10, 15, 16, 35 and any
                                // other unlisted code clear slot 0.
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//Term 9 / 14 - Y
                        else if (theGPAterm == 15)
                        {
                            switch (TermCode)
                            {
                                case 11:
                                    a_grade_catgory[1] = 109; // 109 is for year weighted Grade 
                                    a_grade_display[1] = 11;
                                    break;
                                case 12:
                                    a_grade_catgory[1] = 110;
                                    a_grade_display[1] = 12;
                                    break;
                                case 13:
                                    a_grade_catgory[1] = 111;
                                    a_grade_display[1] = 13;
                                    break;
                                case 14:
                                    a_grade_catgory[1] = 112;
                                    a_grade_display[1] = 14;
                                    break;
                                case 15:
                                    a_grade_catgory[1] = 113;
                                    a_grade_display[1] = 15;
                                    break;
                                case 4:
                                    a_grade_catgory[1] = 102;
                                    a_grade_display[1] = 4;
                                    break;
                                case 5:
                                    a_grade_catgory[1] = 103;
                                    a_grade_display[1] = 5;
                                    break;
                                case 6:
                                    a_grade_catgory[1] = 104;
                                    a_grade_display[1] = 6;
                                    break;
                                case 8:
                                    // TermCode 8 uses the same three outcomes as the groups above:
                                    // 106 for IsTermGrade, 109 and 110 for IsSubTerm1Gr, or
                                    // dropped.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106; //106 is for tm1
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106; //106 is for tm1
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 9:
                                    // TermCode 9 gives 107 for IsTermGrade, 111 and 112 with slot
                                    // 0 set to 2 for IsSubTerm1Gr, or drops the row.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 10:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            // TermCode 10 here has no IsTermGrade or IsYearSem1Gr
                                            // alternative, unlike the 3/7/10/16 group. A row with
                                            // only IsTermGrade set is dropped, and IsSubTerm1Gr
                                            // records the single category 113 with slot 0 left at
                                            // 1.
                                            if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[1] = 113;
                                                a_grade_display[1] = 15;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[1] = 113;
                                                a_grade_display[1] = 15;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 2:
                                    // TermCode 2 follows the common rules: 100 for IsTermGrade,
                                    // three categories from 109 when IsSubTerm1Gr and IsSubTerm3Gr
                                    // are both set, two from 102 when only IsSubTerm1Gr is set,
                                    // and dropped otherwise.
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            { // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110;
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2     
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            { // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110;
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1             
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2       
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }//switch
                                    break;
                                case 3:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            // For TermCode 3, setting both IsSubTerm1Gr and
                                            // IsSubTerm3Gr makes slot 0 equal to 2, with
                                            // categories 112 and 113. IsSubTerm1Gr alone leaves
                                            // slot 0 at 1 with 104. Without IsSubTerm1Gr the row
                                            // is dropped. IsTermGrade is not tested for this code.
                                            if (IsSubTerm1Gr)
                                            {      // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                    a_grade_catgory[2] = 113;
                                                    a_grade_display[2] = 15;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[1] = 104;
                                                    a_grade_display[1] = 6;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsSubTerm1Gr)
                                            {       // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                    a_grade_catgory[2] = 113;
                                                    a_grade_display[2] = 15;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[1] = 104;
                                                    a_grade_display[1] = 6;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                // For theGPAterm 15, TermCodes 7, 16, 35 and any other unlisted
                                // code clear slot 0.
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//Term 15 - Trimester Y
                        else if (theGPAterm == 35)
                        {
                            switch (TermCode)
                            {
                                case 11:
                                    a_grade_catgory[1] = 109; // 109 is for YR weighted Grade 
                                    a_grade_display[1] = 11;
                                    break;
                                case 12:
                                    a_grade_catgory[1] = 110;
                                    a_grade_display[1] = 12;
                                    break;
                                case 13:
                                    a_grade_catgory[1] = 111;
                                    a_grade_display[1] = 13;
                                    break;
                                case 14:
                                    a_grade_catgory[1] = 112;
                                    a_grade_display[1] = 14;
                                    break;
                                case 15:
                                    a_grade_catgory[1] = 113;
                                    a_grade_display[1] = 15;
                                    break;
                                case 16:
                                    a_grade_catgory[1] = 114;
                                    a_grade_display[1] = 16;
                                    break;
                                case 4:
                                    a_grade_catgory[1] = 102;
                                    a_grade_display[1] = 4;
                                    break;
                                case 5:
                                    a_grade_catgory[1] = 103;
                                    a_grade_display[1] = 5;
                                    break;
                                case 6:
                                    a_grade_catgory[1] = 104;
                                    a_grade_display[1] = 6;
                                    break;
                                case 7:
                                    a_grade_catgory[1] = 105;
                                    a_grade_display[1] = 7;
                                    break;
                                case 8:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            // As in the 3/7/10/16 group, a SEMESTER2 course with
                                            // IsYearSem1Gr set is dropped for TermCode 8 even if
                                            // IsTermGrade is also set. Other course types take the
                                            // default arm, which ignores IsYearSem1Gr.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106; //106 is for tm1
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 106; //106 is for tm1
                                                a_grade_display[1] = 8;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 109;
                                                a_grade_display[1] = 11;
                                                a_grade_catgory[2] = 110;
                                                a_grade_display[2] = 12;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 9:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            // TermCode 9 on a SEMESTER2 course is likewise dropped
                                            // when IsYearSem1Gr is set. Otherwise IsTermGrade
                                            // gives 107 and IsSubTerm1Gr gives 111 and 112.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 107; //107 is for tm2
                                                a_grade_display[1] = 9;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 111;
                                                a_grade_display[1] = 13;
                                                a_grade_catgory[2] = 112;
                                                a_grade_display[2] = 14;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 10:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER2:
                                            // TermCode 10 on a SEMESTER2 course qualifies with
                                            // category 116 when IsYearSem1Gr is set. IsTermGrade
                                            // gives 108, and IsSubTerm1Gr gives 113 and 114 with
                                            // slot 0 set to 2.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[1] = 116;
                                                a_grade_display[1] = 1;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 108; //108 is for tm3
                                                a_grade_display[1] = 10;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 113;
                                                a_grade_display[1] = 15;
                                                a_grade_catgory[2] = 114;
                                                a_grade_display[2] = 16;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 108; //108 is for tm3
                                                a_grade_display[1] = 10;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {
                                                a_grade_catgory[0] = 2;
                                                a_grade_catgory[1] = 113;
                                                a_grade_display[1] = 15;
                                                a_grade_catgory[2] = 114;
                                                a_grade_display[2] = 16;
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                case 2:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            // TermCode 2 on a SEMESTER1 course is dropped when
                                            // IsYearSem1Gr is set. This check comes before
                                            // IsTermGrade, so category 100 is not reached for such
                                            // a row.
                                            if (IsYearSem1Gr)
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            else if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            { // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110;
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1         
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2     
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            {
                                                a_grade_catgory[1] = 100; //100 is for sm1
                                                a_grade_display[1] = 2;
                                            }
                                            else if (IsSubTerm1Gr)
                                            { // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 109;
                                                    a_grade_display[1] = 11;
                                                    a_grade_catgory[2] = 110;
                                                    a_grade_display[2] = 12;
                                                    a_grade_catgory[3] = 111; // for y1 gpa
                                                    a_grade_display[3] = 13;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 102; // semester 1 Term 1             
                                                    a_grade_display[1] = 4;
                                                    a_grade_catgory[2] = 103; // semester 1 Term 2       
                                                    a_grade_display[2] = 5;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }//switch
                                    break;
                                case 3:
                                    switch (CourseDefTermType)
                                    {
                                        case (int)EnumCourseDefTermType.SEMESTER1:
                                            // TermCode 3 on a SEMESTER1 course with IsYearSem1Gr
                                            // qualifies with 116, display 1. The IsTermGrade and
                                            // IsSubTerm1Gr alternatives that follow match those in
                                            // the 3/7/10/16 group.
                                            if (IsYearSem1Gr)
                                            { //courses that are not sem so the term is a grade.
                                                a_grade_catgory[1] = 116;
                                                a_grade_display[1] = 1;
                                            }
                                            else if (IsTermGrade)
                                            { //courses that are not sem so the term is a grade.
                                                a_grade_catgory[1] = 101; // 101 is for semester 1
                                                a_grade_display[1] = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {      // exists for semester1 and S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                    a_grade_catgory[2] = 113;
                                                    a_grade_display[2] = 15;
                                                    a_grade_catgory[3] = 114;
                                                    a_grade_display[3] = 16;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 104;
                                                    a_grade_display[1] = 6;
                                                    a_grade_catgory[2] = 105;
                                                    a_grade_display[2] = 7;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                        default:
                                            if (IsTermGrade)
                                            { //courses that are not sem so the term is a grade.
                                                a_grade_catgory[1] = 101; // 101 is for semester 1 
                                                a_grade_display[1] = 3;
                                            }
                                            else if (IsSubTerm1Gr)
                                            {       // exists for semester1  S1 and S2    
                                                if (IsSubTerm3Gr)
                                                {
                                                    a_grade_catgory[0] = 3;
                                                    a_grade_catgory[1] = 112;
                                                    a_grade_display[1] = 14;
                                                    a_grade_catgory[2] = 113;
                                                    a_grade_display[2] = 15;
                                                    a_grade_catgory[3] = 114;
                                                    a_grade_display[3] = 16;
                                                }
                                                else
                                                {
                                                    a_grade_catgory[0] = 2;
                                                    a_grade_catgory[1] = 104;
                                                    a_grade_display[1] = 6;
                                                    a_grade_catgory[2] = 105;
                                                    a_grade_display[2] = 7;
                                                }
                                            }
                                            else
                                            {
                                                a_grade_catgory[0] = 0;
                                            }
                                            break;
                                    }
                                    break;
                                // TermCode 35 is accepted only in this group. Every other group
                                // sends it to its default arm, which clears slot 0.
                                case 35:
                                    a_grade_catgory[1] = 117;
                                    a_grade_display[1] = 35;
                                    break;
                                default:
                                    a_grade_catgory[0] = 0;
                                    break;
                            } // switch
                        }//z Term

                    }// stu's year in current yr

                    // Only slot 0 is tested. A row goes on to the lookups when any branch left it
                    // at 1, 2 or 3, and that count has no effect on how many lookups follow.
                    if (a_grade_catgory[0] != 0)
                    {//1
                        if (inyear1)
                        {

                            // These preallocated arrays are replaced through the out arguments of
                            // BuildConstTermNames, so their length of 37 does not limit the index
                            // used below. The array returned as ConstTermNameBldg2 must have an
                            // entry at index theGPAterm, or reading TermUsed throws
                            // IndexOutOfRangeException. The names are rebuilt for each qualifying
                            // row.
                            string[] ConstTermName = new string[37]; //ctn
                            string[] ConstTermNameBldg2 = new string[37]; // ctn2b
                            string[] ConstTermNameBldg3 = new string[37]; // ctn3b

                            ElsaVo.Courses.BuildConstTermNames(out ConstTermName, out ConstTermNameBldg2, out ConstTermNameBldg3);
                            // The first keys of every lookup are the same for all rows: report
                            // category 001, aide reference 01, campus facility 001, and the term
                            // name chosen by theGPAterm. Only Course changes from row to row, and
                            // only BenchLevel changes between iterations of the loop below.
                            string ReportCategory = "001"; // GPA
                            string AideReference = "01"; // analysis
                            string CampusFacility = "001";
                            // TermUsed comes from theGPAterm, not from the row's TermCode. Every
                            // qualifying row is therefore looked up under the same term name, and
                            // TermCode only controls admission.
                            string TermUsed = ConstTermNameBldg2[theGPAterm];
                            string BenchLevel = "";
                            // PadLeft only adds characters. CourseNo 7 gives "C007", 42 gives
                            // "C042", and 1234 gives "C1234", because longer numbers are not
                            // truncated.
                            string Course = "C" + CourseNo.ToString().PadLeft(3, '0'); // 3 digit course number
                            // There are three lookups per qualifying course, one for each
                            // benchmark level. Each level that returns a score string adds one to
                            // GPACnt, so a single course can add anywhere from 0 to 3 to the
                            // count.
                            for (Int32 j = 1; j <= 3; j++)
                            {
                                // j maps directly to the two-digit level strings 01, 02 and 03.
                                // The switch has no default arm because the loop bounds keep j
                                // between 1 and 3.
                                switch (j)
                                {
                                    case 1:
                                        BenchLevel = "01";
                                        break;
                                    case 2:
                                        BenchLevel = "02";
                                        break;
                                    case 3:
                                        BenchLevel = "03";
                                        break;
                                }

                                string res;
                                // Finds the result for this combination of keys in the table
                                // fetched before the loop, and returns it through res. Any value
                                // other than the five score strings tested below is ignored: it
                                // adds nothing to the sum and nothing to the count.
                                sPointToBenchmarkResult(dt_student_results, ReportCategory,
                                     AideReference,
                                     CampusFacility,
                                     BenchLevel,
                                     TermUsed,
                                     Course,
                                     out res
                                );

                                // Only the exact strings "4", "3", "2", "1" and "0" count.
                                // String.Equals compares ordinally, so " 4", "4.0" or an empty
                                // string add nothing. Each match adds its own numeric value to
                                // TermGrade and one to GPACnt, so the whole chain amounts to
                                // adding the digit.
                                if (res.Equals("4"))
                                {
                                    TermGrade += 4;
                                    GPACnt += 1;
                                }
                                else if (res.Equals("3"))
                                {
                                    TermGrade += 3;
                                    GPACnt += 1;
                                }
                                else if (res.Equals("2"))
                                {
                                    TermGrade += 2;
                                    GPACnt += 1;
                                }
                                else if (res.Equals("1"))
                                {
                                    TermGrade += 1;
                                    GPACnt += 1;
                                }
                                else if (res.Equals("0"))
                                {
                                    // A "0" result still counts: it adds nothing to the sum but
                                    // raises GPACnt, which pulls the mean down. Example: results
                                    // "4" and "0" give 4 / 2 = 2.0, whereas "4" and an empty
                                    // result give 4 / 1 = 4.0.
                                    TermGrade += 0;
                                    GPACnt += 1;
                                }
                            }
                        }//inyear1
                    }//a_grade_catgory[0]
                }//i

                // When nothing was counted, the method returns 0 instead of dividing by zero. A
                // return of 0 can therefore mean either that no scores were found or that every
                // counted score was "0".
                double CalcGPA = 0;
                if (GPACnt > 0)
                {
                    // Both operands are cast to double so the division is not integer division,
                    // and the quotient is then rounded with MidpointRounding.AwayFromZero.
                    // Example: TermGrade 9 over GPACnt 4 is exactly 2.25; with TheRoundTo 1 this
                    // returns 2.3, where the default to-even rounding would give 2.2. With
                    // TheRoundTo 0, 7 over 2 returns 4.
                    CalcGPA = (double)Math.Round(((double)TermGrade / (double)GPACnt), TheRoundTo, MidpointRounding.AwayFromZero);
                }
                return (CalcGPA);
            }
    
        }
    }
