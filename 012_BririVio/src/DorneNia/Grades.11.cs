/*
 * Computes one student's average from benchmark results. It walks the student's grade rows and
 * uses a two-level switch to decide whether each row counts. The outer switch is on the GPA term
 * and the inner one on the row's term code, with help from the row's CourseTermType and flag
 * columns. For each row that counts, it looks up three benchmark results for that row's course and
 * adds any result from "1" to "4" to a shared sum and count. The benchmark table is read once with
 * sReadBenchmarkResults before the loop and searched per row with sPointToBenchmarkResult. The
 * mean is returned rounded to the client's configured places, or 0 when nothing matched;
 * HasIncomplete is set to false and left that way.
 */
using System;
using System.Data;

namespace DorneNia
{
    public partial class Grades : Grades_thread_safe
    {

     
     



        //---------------------------------------------------------------
        public static double CalculateRespGPA_1001(
          long StuRefNum,
          DataTable dt_student_grades,
          DataTable dt_grade_values,
          int student_grade,
          int theGPAterm,
          int client_number,
          int school_specs_year,
          out bool HasIncomplete, string building_number)
        {
            // The client's rounding setting is fetched once and used only at the very end, as the
            // digits argument of Math.Round. Math.Round accepts 0 to 15 digits and throws
            // ArgumentOutOfRangeException outside that range, so the setting has to land inside
            // it. With a setting of 2, an average of 10/3 comes back as 3.33.
            int grading_round = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);
            // Number of benchmark results that matched "1" to "4", counted over every row that
            // passes the gate and each of that row's three course slots. It is the divisor of the
            // final average, and while it stays 0 the method returns 0.
            int total_num_of_grades = 0;
            // Running integer sum of the matched benchmark results, each worth 1 to 4. Both totals
            // are cast to double before the final division; without the casts, a sum of 10 over 3
            // grades would truncate to 3.
            int total_grade_values = 0;
            DataTable dt_benchmarks = new DataTable();

         

            // An out parameter must be assigned before the method returns. It is set here and no
            // later step changes it, so every call hands back false.
            HasIncomplete = false;

           
            // Benchmark results for this student and building are read once, before the loop, and
            // the same table is searched for every row that passes the gate. Lookups for different
            // rows differ only in the course key and the slot number passed to
            // sPointToBenchmarkResult.
            dt_benchmarks = sReadBenchmarkResults(StuRefNum, building_number);

            // eval[0] is the per-row gate. It starts each row at 1, and the switch below may set
            // it to 0 to skip the row, or to 2 or 3 when it writes that many slots. Entries 1 to 3
            // receive a value in the 100s for each chosen slot. In most assignments that value
            // equals the paired eval_code plus 98 (code 11 gives 109); 116 paired with code 1 and
            // 117 paired with code 35 are the exceptions.
            int[] eval = new int[6];
            // Holds the term code paired with each eval slot. It is written in step with eval[1]
            // to eval[3] in every branch below.
            int[] eval_code = new int[6];

            // One pass per grade row; an empty table skips the loop and the method returns 0. Each
            // row is judged on its own, so two rows with the same CourseNum that both pass the
            // gate each add that course's benchmark results to the totals.
            for (int i = 0; i < dt_student_grades.Rows.Count; i++)
            {
                // Resets the gate for this row. A previous row may have left 0, 2 or 3 here, and
                // the branches that accept a row without touching eval[0] rely on this 1. Without
                // the reset, one skipped row would also skip every later row that takes such a
                // branch.
                eval[0] = 1;

                // CourseNum is the row value that shapes the benchmark lookup: it becomes a course
                // key such as C007. Convert.ToInt32 throws on DBNull or non-numeric text, so a bad
                // CourseNum ends the whole calculation with an exception rather than skipping the
                // row.
                int CourseNum = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);
                // CourseTermType is compared with 17 in the branches for term codes 8, 9 and 10,
                // and with 1 in those for codes 2 and 3. Both sides of each comparison write the
                // same slots. The type changes the outcome only where IsYear1Grade is tested, and
                // that happens under GPA terms 3, 7, 10, 16 and 35.
                int CourseTermType = Convert.ToInt32(dt_student_grades.Rows[i]["CourseTermType"]);

                // Weight and GpaVal are converted for every row before any decision is made. A
                // DBNull or non-numeric value in either column therefore throws, even though the
                // totals are built only from benchmark strings.
                double CourseWeight = Convert.ToDouble(dt_student_grades.Rows[i]["Weight"]);
                int GradeValue = Convert.ToInt32(dt_student_grades.Rows[i]["GpaVal"]);
                // TermCode selects the inner case. A code that the active GPA-term group does not
                // list falls to that group's inner default, which sets the gate to 0 and skips the
                // row.
                int TermCode = Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);


                // Each of the five flag columns must hold something Convert.ToBoolean accepts,
                // such as a bool, a number (nonzero is true) or the text True or False. DBNull or
                // other text throws.
                bool IsTermExam = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermExam"]);
                // IsYear1Grade is tested only under GPA terms 3, 7, 10, 16 and 35, always before
                // the other flags, and only when CourseTermType matches the branch: 17 for codes
                // 8, 9 and 10, or 1 for codes 2 and 3. There it rejects the row for codes 8, 9 and
                // 2, and accepts it for codes 10 and 3.
                bool IsYear1Grade = Convert.ToBoolean(dt_student_grades.Rows[i]["IsYearSem1Gr"]);
                // IsTermGrade is tested first in many branches for codes 8, 9, 10, 2 and 3 and
                // accepts the row outright when true. The switches for GPA terms 4 and 11 never
                // test it.
                bool IsTermGrade = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermGrade"]);
                // IsSubT1Grade is the common fallback. Every conditional branch ends by skipping
                // the row when IsSubT1Grade is false and no earlier flag accepted it.
                bool IsSubT1Grade = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm1Gr"]);
                // IsSubT3Grade is consulted only after IsSubT1Grade is true, on codes 2 and 3. A
                // false value skips the row in two places: code 2 under GPA term 11, and code 3
                // under GPA terms 9 and 14. Everywhere else it changes only which slots are
                // written, and how many (eval[0] of 2 or 3), and the row still passes the gate.
                bool IsSubT3Grade = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm3Gr"]);


                bool contains_valid_term_codes = false;

                ///////////////////////////////////////////////////////////////////
                //checking to see if the grade record contains a valid term code
                ///////////////////////////////////////////////////////////////////
                contains_valid_term_codes = true;

                // Outer switch on the GPA term passed in. Each case group lists the row term codes
                // it accepts: some outright, some only when the row's flags and CourseTermType
                // agree. A GPA term not listed here reaches the outer default, which leaves
                // eval[0] at 1, so under such a term every row goes on to the benchmark lookup.
                switch (theGPAterm)
                {

                    // GPA term 4 accepts codes 11 and 4 outright, and codes 8 and 2 only when
                    // IsSubT1Grade is set. Every other code is skipped.
                    case 4://two term + total
                                //skyward will send in term code even if half-year total

                            //Total
                        switch (TermCode)
                        {

                            // A fixed code is accepted without any flag check, and eval[0] keeps
                            // the 1 set at the top of the loop.
                            case 11:
                                    eval[1] = 109; eval_code[1] = 11;
                                break;

                            case 4:
                                    eval[1] = 102; eval_code[1] = 4;
                                break;


                            case 8://if this is the summer semesters final exam
                                    if (CourseTermType == 17)
                                    {
                                        // Code 8 under GPA term 4 passes only with IsSubT1Grade.
                                        // Both CourseTermType branches decide the same way, so a
                                        // type-17 course and any other course are treated alike.
                                        if (IsSubT1Grade)
                                        {
                                            // Accepted with one slot, 109/11, the same pair that
                                            // code 11 uses outright in this group.
                                            eval[1] = 109; eval_code[1] = 11;
                                        }
                                        else
                                        {
                                            // A code-8 row without IsSubT1Grade adds nothing to
                                            // the totals, even if benchmark results exist for its
                                            // course.
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            eval[1] = 109; eval_code[1] = 11;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 2://Sem 1 Exam
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // Code 2 here never tests IsTermGrade, so a row needs
                                        // IsSubT1Grade to count.
                                        if (IsSubT1Grade)
                                        {
                                            // IsSubT3Grade only picks the slot, 109/11 when set
                                            // and 102/4 when not. eval[0] stays 1 either way, so
                                            // the row counts in both cases.
                                            if(IsSubT3Grade)
                                                {
                                                    eval[1] = 109; eval_code[1] = 11;
                                                }
                                                else
                                                {
                                                    eval[1] = 102; eval_code[1] = 4;
                                                }
                                                
                                        }
                                        else
                                        {
                                            // Without IsSubT1Grade the row is skipped, whatever
                                            // IsSubT3Grade holds.
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[1] = 109; eval_code[1] = 11;
                                            }
                                            else
                                            {
                                                eval[1] = 102; eval_code[1] = 4;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }
                                    }

                                break;

                            // Any other term code under GPA term 4, such as 12, 9 or 3, is
                            // skipped.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH

                        // Leaves the GPA-term-4 case. The break at the end of the inner switch
                        // only exits the term-code switch, so this second break is needed to exit
                        // the outer one.
                        break;

                    // GPA terms 2, 5 and 13 share one table. Codes 11 to 13, 4 and 5 pass
                    // outright. Codes 8 and 2 pass with IsTermGrade or IsSubT1Grade. Code 9 passes
                    // only with IsSubT1Grade.
                    case 2:
                    case 5:
                        // AUD 234M - skyward wants a double because it has 2 credits but the GPA is based off of one
                    case 13:
                        switch (TermCode)
                        {

                            //Total
                            case 11:
                                eval[1] = 109; eval_code[1] = 11;
                                break;
                            case 12:
                                eval[1] = 110; eval_code[1] = 12;
                                break;
                            case 13:
                                eval[1] = 111; eval_code[1] = 13;
                                break;

                            //exam grade
                            case 4:
                                eval[1] = 102; eval_code[1] = 4;
                                break;
                            case 5:
                                eval[1] = 103; eval_code[1] = 5;
                                break;



                            case 8://if this is the summer semesters final exam, check for subterm 3 grade in case do not recieve a final exam grade
                                    // A term-grade row is accepted first, with the single slot
                                    // 106/8. Failing that, a row with IsSubT1Grade gets two slots
                                    // (109/11 and 110/12) and eval[0] = 2. Both CourseTermType
                                    // branches are identical here.
                                    if (CourseTermType == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                       else if (IsSubT1Grade)
                                        {
                                            // eval[0] = 2 records that two slots were written. The
                                            // gate treats any nonzero value alike, so this row
                                            // gets the same three benchmark lookups as a one-slot
                                            // row.
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            // Neither IsTermGrade nor IsSubT1Grade is set, so the
                                            // row is skipped.
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                       else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;


                            case 9://if this is the fall semesters final exam
                                    // Code 9 in this group has no IsTermGrade test. Only
                                    // IsSubT1Grade admits the row, with the single slot 111/13, so
                                    // a term-grade row without that flag is skipped.
                                    if (CourseTermType == 17)
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            eval[1] = 111; eval_code[1] = 13;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            eval[1] = 111; eval_code[1] = 13;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 2://sem1 total
                                    // For code 2, IsTermGrade gives the single slot 100/2.
                                    // Otherwise IsSubT1Grade is required: with IsSubT3Grade the
                                    // row gets three slots (eval[0] = 3), and without it two
                                    // (eval[0] = 2). Example: IsTermGrade false, IsSubT1Grade true
                                    // and IsSubT3Grade false give slots 102/4 and 103/5, and the
                                    // row counts.
                                    if (CourseTermType == 1) //full year course
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                // Three slots, 109/11, 110/12 and 111/13, with
                                                // eval[0] = 3; this is still just a nonzero gate
                                                // value.
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                break;

                            // Codes this group does not list, such as 14, 10 or 3, skip the row
                            // under GPA terms 2, 5 and 13.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH
                        // Exits the outer switch for GPA terms 2, 5 and 13.
                        break;


                    // GPA term 6 widens the accepted set. Codes 11 to 14 and 4 to 6 pass outright.
                    // Codes 8, 9 and 2 pass with IsTermGrade or IsSubT1Grade. Code 3 passes only
                    // with IsSubT1Grade.
                    case 6:
                        switch (TermCode)
                        {

                            //Total
                            case 11:
                                eval[1] = 109; eval_code[1] = 11;
                                break;
                            case 12:
                                eval[1] = 110; eval_code[1] = 12;
                                break;
                            case 13:
                                eval[1] = 111; eval_code[1] = 13;
                                break;
                            case 14:
                                eval[1] = 112; eval_code[1] = 14;
                                break;

                            //exam grade
                            case 4:
                                eval[1] = 102; eval_code[1] = 4;
                                break;
                            case 5:
                                eval[1] = 103; eval_code[1] = 5;
                                break;
                            case 6:
                                eval[1] = 104; eval_code[1] = 6;
                                break;

                            case 8://if this is the summer semesters final exam, check for subterm 3 grade in case do not recieve a final exam grade
                                    // Same decision as code 8 under GPA terms 2, 5 and 13: term
                                    // grade first (106/8), then IsSubT1Grade with two slots. Both
                                    // CourseTermType branches match.
                                    if (CourseTermType == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;


                            case 9://if this is the fall semesters final exam
                                    // Unlike under GPA terms 2, 5 and 13, code 9 here checks
                                    // IsTermGrade first and gives it slot 107/9. The fallback is
                                    // IsSubT1Grade, with the two slots 111/13 and 112/14.
                                    if (CourseTermType == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 2://sem1 total
                                    // Same shape as code 2 in the previous group: term grade first
                                    // (100/2), then IsSubT1Grade, with IsSubT3Grade choosing three
                                    // slots or two.
                                    if (CourseTermType == 1) //full year course
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 3://sem2 total
                                    // Code 3 never checks IsTermGrade in this group. IsSubT1Grade
                                    // is required, and IsSubT3Grade only picks 112/14 over 104/6
                                    // without affecting whether the row counts.
                                    if (CourseTermType == 1) //full year course
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[1] = 112; eval_code[1] = 14;
                                            }
                                            else
                                            {
                                                eval[1] = 104; eval_code[1] = 6;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[1] = 112; eval_code[1] = 14;
                                            }
                                            else
                                            {
                                                eval[1] = 104; eval_code[1] = 6;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }
                                    }

                                break;

                            // Codes 7, 10, 15 and 16, among others, are skipped under GPA term 6.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH

                        break;

                    // GPA terms 3, 7, 10 and 16 accept the widest set of fixed codes, 11 to 16 and
                    // 4 to 7. Together with term 35, they are the only groups that consult
                    // IsYear1Grade for the conditional codes 8, 9, 10, 2 and 3.
                    case 3:
                    case 7:
                    case 10:
                    case 16:
                        switch (TermCode)
                        {

                            //Total
                            case 11:
                                eval[1] = 109; eval_code[1] = 11;
                                break;
                            case 12:
                                eval[1] = 110; eval_code[1] = 12;
                                break;
                            case 13:
                                eval[1] = 111; eval_code[1] = 13;
                                break;
                            case 14:
                                eval[1] = 112; eval_code[1] = 14;
                                break;
                            case 15:
                                eval[1] = 113; eval_code[1] = 15;
                                break;
                            case 16:
                                eval[1] = 114; eval_code[1] = 16;
                                break;

                            //exam grade
                            case 4:
                                eval[1] = 102; eval_code[1] = 4;
                                break;
                            case 5:
                                eval[1] = 103; eval_code[1] = 5;
                                break;
                            case 6:
                                eval[1] = 104; eval_code[1] = 6;
                                break;
                            case 7:
                                eval[1] = 105; eval_code[1] = 7;
                                break;

                            case 8://if this is the summer semesters final exam, check for subterm 3 grade in case do not recieve a final exam grade
                                    if (CourseTermType == 17)
                                    {
                                        // On a CourseTermType 17 row, IsYear1Grade rejects code 8
                                        // before IsTermGrade is looked at. Example: CourseTermType
                                        // 17 with IsYear1Grade and IsTermGrade both true gives
                                        // eval[0] = 0. For any other CourseTermType the flag is
                                        // ignored and the usual term-grade and subterm tests
                                        // apply.
                                        if (IsYear1Grade)
                                        {
                                            eval[0] = 0;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;


                            case 9://if this is the fall semesters final exam
                                    if (CourseTermType == 17)
                                    {
                                        // Code 9 mirrors code 8. IsYear1Grade rejects a
                                        // CourseTermType 17 row. Otherwise IsTermGrade gives 107/9
                                        // and IsSubT1Grade gives the pair 111/13 and 112/14.
                                        if (IsYear1Grade)
                                        {
                                            eval[0] = 0;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 10:
                                    if (CourseTermType == 17)
                                    {
                                        // Code 10 reverses the IsYear1Grade rule: on a
                                        // CourseTermType 17 row it accepts with slot 116/1 before
                                        // the other flags are tested. Otherwise IsTermGrade gives
                                        // 108/10 and IsSubT1Grade gives the pair 113/15 and
                                        // 114/16.
                                        if(IsYear1Grade)
                                        {
                                            // 116 paired with code 1 is one of the two assignments
                                            // that do not follow the code-plus-98 pattern of the
                                            // other slots.
                                            eval[1] = 116; eval_code[1] = 1;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 108; eval_code[1] = 10;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 113; eval_code[1] = 15;
                                            eval[2] = 114; eval_code[2] = 16;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 108; eval_code[1] = 10;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 113; eval_code[1] = 15;
                                            eval[2] = 114; eval_code[2] = 16;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;


                            case 2://sem1 total
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // For code 2, IsYear1Grade rejects the row only when
                                        // CourseTermType is 1. The else branch below, taken for
                                        // any other course type, does not consult the flag.
                                        if(IsYear1Grade)
                                        {
                                            eval[0] = 0;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }


                                break;

                            case 3://sem2 total
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // For code 3 on a CourseTermType 1 row, IsYear1Grade
                                        // accepts with 116/1, the same pair that code 10 uses.
                                        // Next, IsTermGrade gives 101/3. Failing both,
                                        // IsSubT1Grade gives three slots (112 to 114) with
                                        // IsSubT3Grade, or two (104 and 105) without it.
                                        if(IsYear1Grade)
                                        {
                                            eval[1] = 116; eval_code[1] = 1;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 101; eval_code[1] = 3;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 112; eval_code[1] = 14;
                                                eval[2] = 113; eval_code[2] = 15;
                                                eval[3] = 114; eval_code[3] = 16;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 104; eval_code[1] = 6;
                                                eval[2] = 105; eval_code[2] = 7;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 101; eval_code[1] = 3;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 112; eval_code[1] = 14;
                                                eval[2] = 113; eval_code[2] = 15;
                                                eval[3] = 114; eval_code[3] = 16;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 104; eval_code[1] = 6;
                                                eval[2] = 105; eval_code[2] = 7;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }
                                    }

                                break;

                            // Codes outside 2 to 16, such as 1 or 35, are skipped under these GPA
                            // terms.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH

                        break;

                    case 11://quarter

                            //ENGLISH 9 - Sem 1 Exam doesn't exist because once year41 is added Honors Eng (which extends into S2) is saved with the correct term code so the cron won't duplicate it


                            switch (TermCode)
                        {

                            //Total
                            case 11:
                                // GPA term 11 is the narrowest group. Code 11 passes outright and
                                // code 8 needs IsSubT1Grade. Code 2 needs both IsSubT1Grade and
                                // IsSubT3Grade. Everything else, including code 4, is skipped.
                                eval[1] = 109; eval_code[1] = 11;
                                break;

                            //exam grade

                            case 8://if this is the summer semesters final exam, check for subterm 3 grade in case do not recieve a final exam grade
                                    if (CourseTermType == 17)
                                    {
                                        // Both CourseTermType branches are identical: IsSubT1Grade
                                        // alone decides, and a passing row gets slot 109/11.
                                        if (IsSubT1Grade)
                                        {
                                            eval[1] = 109; eval_code[1] = 11;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            eval[1] = 109; eval_code[1] = 11;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 2://sem1 total
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // This is the one code-2 branch where IsTermGrade is never
                                        // checked and both subterm flags are required. A row with
                                        // IsSubT1Grade but not IsSubT3Grade is skipped here,
                                        // though it counts under every other GPA term.
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[1] = 109; eval_code[1] = 11;
                                            }
                                            else
                                            {
                                                // IsSubT1Grade without IsSubT3Grade is not enough
                                                // under GPA term 11.
                                                eval[0] = 0;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[1] = 109; eval_code[1] = 11;
                                            }
                                            else
                                            {
                                                eval[0] = 0;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                break;

                            // Any code other than 11, 8 and 2 skips the row under GPA term 11.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH
                        break;

                    // GPA terms 8 and 12 accept codes 11, 12 and 4 outright. Code 8 passes with
                    // IsTermGrade or IsSubT1Grade, and code 2 with IsSubT1Grade alone.
                    case 8:
                    case 12:
                        switch (TermCode)
                        {

                            //Total
                            case 11:
                                eval[1] = 109; eval_code[1] = 11;
                                break;
                            case 12:
                                eval[1] = 110; eval_code[1] = 12;
                                break;

                            //exam grade
                            case 4:
                                    eval[1] = 102; eval_code[1] = 4;
                                break;

                            case 8://if this is the summer semesters final exam, check for subterm 3 grade in case do not recieve a final exam grade
                                    if (CourseTermType == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 2://sem1 total
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // IsTermGrade is not consulted for code 2 in this group.
                                        // With IsSubT3Grade the row takes two slots (109/11 and
                                        // 110/12, eval[0] = 2). Without it, the row takes the
                                        // single slot 102/4 and eval[0] keeps 1. Either way it
                                        // counts.
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 2;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                            }
                                            else
                                            {
                                                eval[1] = 102; eval_code[1] = 4;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 2;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                            }
                                            else
                                            {
                                                eval[1] = 102; eval_code[1] = 4;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            // Codes 13, 5, 9 and 3, among others, are skipped under GPA terms 8
                            // and 12.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH

                        break;

                    // GPA terms 9 and 14 accept codes 11 to 14, 4 and 5 outright. Codes 8, 9 and 2
                    // pass with IsTermGrade or IsSubT1Grade. Code 3 needs both IsSubT1Grade and
                    // IsSubT3Grade.
                    case 9:
                    case 14:
                        switch (TermCode)
                        {

                            //Total
                            case 11:
                                eval[1] = 109; eval_code[1] = 11;
                                break;
                            case 12:
                                eval[1] = 110; eval_code[1] = 12;
                                break;
                            case 13:
                                eval[1] = 111; eval_code[1] = 13;
                                break;
                            case 14:
                                eval[1] = 112; eval_code[1] = 14;
                                break;

                            //exam grade
                            case 4:
                                eval[1] = 102; eval_code[1] = 4;
                                break;
                            case 5:
                                eval[1] = 103; eval_code[1] = 5;
                                break;

                            case 8://if this is the summer semesters final exam, check for subterm 3 grade in case do not recieve a final exam grade
                                    if (CourseTermType == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 9://if this is the fall semesters final exam
                                    // Code 9 here checks term grade first (107/9), then
                                    // IsSubT1Grade with the pair 111/13 and 112/14. CourseTermType
                                    // makes no difference.
                                    if (CourseTermType == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 2://sem1 total
                                    // Same rule for code 2 as under GPA terms 2, 5, 13 and 6: term
                                    // grade first, then IsSubT1Grade with IsSubT3Grade choosing
                                    // three slots or two.
                                    if (CourseTermType == 1) //full year course
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                break;

                            case 3://sem2 total
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // Code 3 here ignores IsTermGrade and rejects the row
                                        // unless both subterm flags are set. In that case the row
                                        // takes the single slot 112/14.
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[1] = 112; eval_code[1] = 14;
                                            }
                                            else
                                            {
                                                // IsSubT1Grade without IsSubT3Grade is rejected for
                                                // code 3 here. Under GPA terms 6 and 15 the same row
                                                // would count.
                                                eval[0] = 0;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[1] = 112; eval_code[1] = 14;
                                            }
                                            else
                                            {
                                                eval[0] = 0;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }
                                    }
                                break;

                            // Codes 15, 16, 6, 7 and 10, among others, are skipped under GPA terms
                            // 9 and 14.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH

                        break;

                    // GPA term 15 accepts codes 11 to 15 and 4 to 6 outright. Codes 8, 9 and 2
                    // pass with IsTermGrade or IsSubT1Grade. Codes 10 and 3 pass with IsSubT1Grade
                    // alone.
                    case 15:

                        //Accel Algebra 2 - final exam doesn't exist because once year41 is added honors math (which extends into s2) is saved with the correct term code (total) so the cron won't duplicate it

                        switch (TermCode)
                        {

                            //Total
                            case 11:
                                eval[1] = 109; eval_code[1] = 11;
                                break;
                            case 12:
                                eval[1] = 110; eval_code[1] = 12;
                                break;
                            case 13:
                                eval[1] = 111; eval_code[1] = 13;
                                break;
                            case 14:
                                eval[1] = 112; eval_code[1] = 14;
                                break;
                            case 15:
                                eval[1] = 113; eval_code[1] = 15;
                                break;

                            //exam grade
                            case 4:
                                eval[1] = 102; eval_code[1] = 4;
                                break;
                            case 5:
                                eval[1] = 103; eval_code[1] = 5;
                                break;
                            case 6:
                                eval[1] = 104; eval_code[1] = 6;
                                break;

                            case 8://if this is the summer semesters final exam, check for subterm 3 grade in case do not recieve a final exam grade
                                    if (CourseTermType == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;


                            case 9://if this is the fall semesters final exam
                                    if (CourseTermType == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;


                            case 10:
                                    // Code 10 under GPA term 15 tests neither IsTermGrade nor
                                    // IsYear1Grade. IsSubT1Grade is required and gives slot
                                    // 113/15, whatever the CourseTermType.
                                    if (CourseTermType == 17)
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            eval[1] = 113; eval_code[1] = 15;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            eval[1] = 113; eval_code[1] = 15;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                break;

                            case 2://sem1 total
                                    // Term grade first (100/2); failing that, IsSubT1Grade is
                                    // required, with IsSubT3Grade choosing three slots or two.
                                    if (CourseTermType == 1) //full year course
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 3://sem2 total
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // For code 3, IsSubT3Grade only changes the slots: two
                                        // (112/14 and 113/15) when set, one (104/6) when not.
                                        // IsSubT1Grade alone decides whether the row counts.
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 2;
                                                eval[1] = 112; eval_code[1] = 14;
                                                eval[2] = 113; eval_code[2] = 15;
                                            }
                                            else
                                            {
                                                eval[1] = 104; eval_code[1] = 6;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 2;
                                                eval[1] = 112; eval_code[1] = 14;
                                                eval[2] = 113; eval_code[2] = 15;
                                            }
                                            else
                                            {
                                                eval[1] = 104; eval_code[1] = 6;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }
                                    }

                                break;

                            // Code 16, code 7 and any code not listed above skip the row under GPA
                            // term 15.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH

                        break;

                    // GPA term 35 applies the same rules as terms 3, 7, 10 and 16 to codes 2 to
                    // 16, IsYear1Grade tests included. It also accepts rows whose own term code is
                    // 35.
                    case 35:

                            //BENCHMARK EXTRA CREDIT GRADE RECORDS

                            switch (TermCode)
                        {



                            //Total
                            case 11:
                                eval[1] = 109; eval_code[1] = 11;
                                break;
                            case 12:
                                eval[1] = 110; eval_code[1] = 12;
                                break;
                            case 13:
                                eval[1] = 111; eval_code[1] = 13;
                                break;
                            case 14:
                                eval[1] = 112; eval_code[1] = 14;
                                break;
                            case 15:
                                eval[1] = 113; eval_code[1] = 15;
                                break;
                            case 16:
                                eval[1] = 114; eval_code[1] = 16;
                                break;

                            //exam grade
                            case 4:
                                eval[1] = 102; eval_code[1] = 4;
                                break;
                            case 5:
                                eval[1] = 103; eval_code[1] = 5;
                                break;
                            case 6:
                                eval[1] = 104; eval_code[1] = 6;
                                break;
                            case 7:
                                eval[1] = 105; eval_code[1] = 7;
                                break;

                            case 8://if this is the summer semesters final exam, check for subterm 3 grade in case do not recieve a final exam grade
                                    if (CourseTermType == 17)
                                    {
                                        // On a CourseTermType 17 row, IsYear1Grade rejects code 8
                                        // before any other flag is considered, as it does under
                                        // GPA terms 3, 7, 10 and 16.
                                        if (IsYear1Grade)
                                        {
                                            eval[0] = 0;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 106; eval_code[1] = 8;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 109; eval_code[1] = 11;
                                            eval[2] = 110; eval_code[2] = 12;

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;


                            case 9://if this is the fall semesters final exam
                                    if (CourseTermType == 17)
                                    {
                                        if (IsYear1Grade)
                                        {
                                            eval[0] = 0;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 107; eval_code[1] = 9;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 111; eval_code[1] = 13;
                                            eval[2] = 112; eval_code[2] = 14;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 10:
                                    if (CourseTermType == 17)
                                    {
                                        // On a CourseTermType 17 row, IsYear1Grade accepts code 10
                                        // with 116/1 before the term and subterm tests.
                                        if (IsYear1Grade)
                                        {
                                            eval[1] = 116; eval_code[1] = 1;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 108; eval_code[1] = 10;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 113; eval_code[1] = 15;
                                            eval[2] = 114; eval_code[2] = 16;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 108; eval_code[1] = 10;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            eval[0] = 2;
                                            eval[1] = 113; eval_code[1] = 15;
                                            eval[2] = 114; eval_code[2] = 16;
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;


                            case 2://sem1 total
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // On a CourseTermType 1 row, IsYear1Grade rejects code 2.
                                        // On other course types the else branch skips this test.
                                        if (IsYear1Grade)
                                        {
                                            eval[0] = 0;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 100; eval_code[1] = 2;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 109; eval_code[1] = 11;
                                                eval[2] = 110; eval_code[2] = 12;
                                                eval[3] = 111; eval_code[3] = 13;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 102; eval_code[1] = 4;
                                                eval[2] = 103; eval_code[2] = 5;
                                            }
                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }

                                break;

                            case 3://sem2 total
                                    if (CourseTermType == 1) //full year course
                                    {
                                        // On a CourseTermType 1 row, IsYear1Grade accepts code 3
                                        // with 116/1. Otherwise term grade gives 101/3, and
                                        // IsSubT1Grade gives three slots or two.
                                        if (IsYear1Grade)
                                        {
                                            eval[1] = 116; eval_code[1] = 1;
                                        }
                                        else if (IsTermGrade)
                                        {
                                            eval[1] = 101; eval_code[1] = 3;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 112; eval_code[1] = 14;
                                                eval[2] = 113; eval_code[2] = 15;
                                                eval[3] = 114; eval_code[3] = 16;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 104; eval_code[1] = 6;
                                                eval[2] = 105; eval_code[2] = 7;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }

                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            eval[1] = 101; eval_code[1] = 3;
                                        }
                                        else if (IsSubT1Grade)
                                        {
                                            if (IsSubT3Grade)
                                            {
                                                eval[0] = 3;
                                                eval[1] = 112; eval_code[1] = 14;
                                                eval[2] = 113; eval_code[2] = 15;
                                                eval[3] = 114; eval_code[3] = 16;
                                            }
                                            else
                                            {
                                                eval[0] = 2;
                                                eval[1] = 104; eval_code[1] = 6;
                                                eval[2] = 105; eval_code[2] = 7;
                                            }

                                        }
                                        else
                                        {
                                            eval[0] = 0;
                                        }
                                    }
                                break;

                            // A row whose term code is 35 passes without any flag check, with slot
                            // 117/35. Code 35 is accepted only under GPA term 35, or under an
                            // unlisted GPA term, where every row passes.
                            case 35:
                                    eval[1] = 117; eval_code[1] = 35;
                                break;

                            // Codes outside 2 to 16 and 35 are skipped under GPA term 35.
                            default:
                                    eval[0] = 0;
                                break;

                        }//TERM CODES SWITCH

                        break;


                    // A GPA term not handled above, such as 1 or 17, leaves eval[0] at 1. Every
                    // row is then accepted and goes on to the benchmark lookup, whatever its term
                    // code or flags.
                    default:
                        break;
                }//GPA TERMS

                // The gate: 1, 2 and 3 all let the row through in the same way, and each row that
                // passes gets exactly three benchmark lookups. A 0 skips the row without touching
                // the totals.
                if (eval[0] != 0)
                {
                    // contains_valid_term_codes is set to true before the switch and nothing
                    // changes it, so every row past the gate enters this block.
                    if (contains_valid_term_codes == true)
                    {

                        // The three term-name tables are rebuilt for each row that passes the
                        // gate. They are out arguments, so BuildConstTermNames has to assign all
                        // three, and the p table read below is the one it hands back.
                        string[] aTermNames = new string[37];
                        string[] pTermNames = new string[37];
                        string[] rcTermNames = new string[37];
                        ElsaVo.Courses.BuildConstTermNames(out aTermNames, out pTermNames, out rcTermNames);


                        // These three key parts are "01" for every lookup; only crsNum changes
                        // across the three passes below.
                        string ex = "01";
                        string gv = "01";
                        string id = "01";
                        // The GPA term indexes the p table directly, so the array returned by
                        // BuildConstTermNames needs an entry at theGPAterm. The name depends only
                        // on theGPAterm, so every row looks up benchmarks under the same term key.
                        string teacher_term = pTermNames[theGPAterm];
                        string crsNum = "";
                        // Course key built as "C" plus CourseNum, zero-padded to at least three
                        // characters. Example: 7 gives "C007" and 45 gives "C045". 1234 stays
                        // "C1234", since PadLeft never truncates. A negative number such as -5
                        // gives "C0-5".
                        string courseNumDB = "C" + CourseNum.ToString().PadLeft(3, '0');

                        int j = 0;
                        // Three passes, with crsNum "01", "02" and "03". Each pass adds at most
                        // one grade, so one row that passes the gate contributes between zero and
                        // three grades to the count.
                        for (j = 1; j <= 3; j++)
                        {
                            // Maps the pass number to its two-digit slot text. j only takes the
                            // values 1 to 3, so exactly one branch runs on each pass.
                            if (j == 1)
                            {
                                crsNum = "01";
                            }
                            else if (j == 2)
                            {
                                crsNum = "02";
                            }
                            else if (j == 3)
                            {
                                crsNum = "03";
                            }

                            string str_benchmark_result;
                            // Searches the benchmark table read before the loop, keyed by the six
                            // parts above, and returns the match through str_benchmark_result.
                            // Only the four strings tested next affect the totals.
                            sPointToBenchmarkResult(dt_benchmarks,
                                    ex,
                                    gv,
                                    id,
                                    crsNum,
                                    teacher_term,
                                    courseNumDB,
                                    out str_benchmark_result);

                            // Each of "4", "3", "2" and "1" adds its own value to the sum and one
                            // to the count. Any other string leaves both totals unchanged, so it
                            // neither raises nor lowers the average. The comparison is ordinal, so
                            // " 4" with a space does not match. If the lookup hands back null,
                            // this Equals call throws NullReferenceException.
                            if (str_benchmark_result.Equals("4"))
                            {
                                // Example: results "4", "3" and "X" for one course add 7 to the
                                // sum and 2 to the count.
                                total_grade_values = total_grade_values + 4;
                                total_num_of_grades = total_num_of_grades + 1;
                            }
                            else if (str_benchmark_result.Equals("3"))
                            {
                                total_grade_values = total_grade_values + 3;
                                total_num_of_grades = total_num_of_grades + 1;
                            }
                            else if (str_benchmark_result.Equals("2"))
                            {
                                total_grade_values = total_grade_values + 2;
                                total_num_of_grades = total_num_of_grades + 1;
                            }
                            else if (str_benchmark_result.Equals("1"))
                            {
                                total_grade_values = total_grade_values + 1;
                                total_num_of_grades = total_num_of_grades + 1;
                            }


                        }


                    }


                }

            }// looping through each course taken

            // Every matched result is at least 1, so the average is always between 1 and 4 when
            // anything matched. A return of 0 therefore means nothing matched: no rows, every row
            // skipped by the gate, or no usable benchmark strings.
            double gpa_val = 0;

            // Guards the division. With a zero count, 0.0/0.0 would give NaN, so the method
            // returns 0 instead.
            if (total_num_of_grades > 0)
            {
                // Mean of the matched results, rounded with MidpointRounding.AwayFromZero.
                // Example: a sum of 10 over 3 grades with grading_round 2 gives 3.3333 and returns
                // 3.33. A sum of 7 over 2 grades with grading_round 0 gives exactly 3.5, which
                // rounds up to 4 rather than to the even 4 or 3 by banker's rule.
                gpa_val = Math.Round(((double)total_grade_values / (double)total_num_of_grades), grading_round, MidpointRounding.AwayFromZero);
            }


            // Returns the rounded average, or 0 when nothing matched. The totals are local to this
            // call, so repeated calls do not accumulate.
            return gpa_val;
        }







    }

};
