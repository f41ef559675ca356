/*
 * Averages a student's benchmark results into one rounded GPA figure. CalculateRespGPA_1364 loads
 * the student's benchmark table for a building once, then walks every grade row. For each row, the
 * GPA term code picks a panel of rules that combine the row's term code, course term type and
 * flags into a decision to keep or drop the row. Each kept row triggers three benchmark lookups
 * for its course under the GPA term's label, and every result of "1", "2" or "3" is added to a
 * running sum and count. The sum over the count is rounded to the client's configured decimal
 * places, and 0 comes back when nothing was counted.
 */
namespace DorneNia
{
    #region References

    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web.UI.WebControls;
    using ElsaVo;

    #endregion References

    public partial class Grades : Grades_thread_safe
    {
        /// <summary>
        /// Returns the mean of every benchmark value 1, 2 or 3 found for the kept rows of
        /// dt_student_grades, or 0 when none were found. Each row must carry the CourseNum,
        /// CourseTermType, Weight, GpaVal, TermCode and flag columns read below. theGPAterm does
        /// double duty: it selects the filtering panel in the switch and it indexes the term label
        /// used for every lookup. Example: kept rows yielding 3, 3 and 2 with two decimal places
        /// give 8 / 3 = 2.666..., returned as 2.67.
        /// </summary>
        public static double CalculateRespGPA_1364(long StuRefNum, DataTable dt_student_grades, DataTable dt_grade_values, int student_grade, int theGPAterm, int client_number, int school_specs_year, out bool HasIncomplete, string building_number)
        {
            int GPAdecimalplaces = 0;
            // The client setting becomes the digits argument of Math.Round at the end, which
            // accepts only 0 to 15 and throws ArgumentOutOfRangeException otherwise. The rounding
            // runs only when at least one value was counted, so an out-of-range setting surfaces
            // only for students who have scoring benchmark values.
            GPAdecimalplaces = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);
            // saw_number_sujects and saw_gpa_value are the running count and sum across all rows.
            // Each kept row adds at most 3 to the count and at most 9 to the sum, since it makes
            // three lookups worth at most 3 each.
            int saw_number_sujects = 0;
            int saw_gpa_value = 0;
            DataTable bRresults = new DataTable();
            // An out parameter must be assigned before the method returns normally; assigning it
            // first, ahead of the benchmark read and the loop, meets that rule on every return
            // path.
            HasIncomplete = false;
            // The benchmark table is read once, before the loop, and the same DataTable is handed
            // to every lookup below. The read still happens when dt_student_grades has no rows.
            bRresults = sReadBenchmarkResults(StuRefNum, building_number);
            // Slot 0 of TheTermArrays is the per-row include value: 0 drops the row, while 1, 2 or
            // 3 keep it and, inside a panel, match how many of slots 1 to 3 were filled. Slots 1
            // to 3 take paired values, with TheTermArrays holding one number and TheTermNames the
            // matching term code in the same slot. In most pairs the first number is the term code
            // plus 98, such as 109 with 11 or 102 with 4; the pairs 116 with 1 and 117 with 35
            // break that pattern.
            int[] TheTermArrays = new int[6];
            int[] TheTermNames = new int[6];
            // Rows are processed in table order, but the order cannot change the result, because
            // each row only adds to the shared sum and count. A table with no rows skips the loop
            // entirely, the count stays 0 and the method returns 0. A null dt_student_grades
            // throws NullReferenceException at the Rows access.
            for (int i = 0; i < dt_student_grades.Rows.Count; i++)
            {
                // Slot 0 is reset to 1 at the top of every row, so a drop decided for one row does
                // not carry over to the next. The other slots of both arrays are not reset: they
                // keep whatever earlier rows wrote until a later mapping overwrites them.
                TheTermArrays[0] = 1;
                // Every column is read by name from the current row. A missing column makes the
                // DataRow indexer throw ArgumentException, and a DBNull value makes Convert throw
                // InvalidCastException, so one malformed row aborts the whole calculation rather
                // than being skipped. Text values must parse as numbers, or Convert throws
                // FormatException.
                int c_number = Convert.ToInt32(dt_student_grades.Rows[i]["CourseNum"]);
                int c_termtype = Convert.ToInt32(dt_student_grades.Rows[i]["CourseTermType"]);
                double c_weighting = Convert.ToDouble(dt_student_grades.Rows[i]["Weight"]);
                int c_gpaval = Convert.ToInt32(dt_student_grades.Rows[i]["GpaVal"]);
                int c_termcode = Convert.ToInt32(dt_student_grades.Rows[i]["TermCode"]);
                // The flags feed the panels below: isterm, issem1 and issem2 choose between
                // single-slot and multi-slot mappings, and IsYear is consulted only in the panels
                // for GPA terms 3, 7, 10, 16 and 35. Convert.ToBoolean accepts bool values and the
                // strings "True" or "False" in any case, but a string such as "1" throws
                // FormatException.
                bool isexam = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermExam"]);
                bool IsYear = Convert.ToBoolean(dt_student_grades.Rows[i]["IsYearSem1Gr"]);
                bool isterm = Convert.ToBoolean(dt_student_grades.Rows[i]["IsTermGrade"]);
                bool issem1 = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm1Gr"]);
                bool issem2 = Convert.ToBoolean(dt_student_grades.Rows[i]["IsSubTerm3Gr"]);
                // isVisible ends up true for every row, so the isVisible test after the switch
                // passes whenever slot 0 is nonzero.
                bool isVisible = false;
                isVisible = true;
                // theGPAterm selects one panel of rules applied to the row's term code. Panels
                // exist for GPA terms 2 to 16 and 35. Any other value, such as 0, 1 or 20, matches
                // no case, so slot 0 stays at 1 and every row goes straight to the benchmark
                // lookups without filtering. Inside each panel, a term code the panel does not
                // list reaches that panel's default, and the row is dropped.
                switch (theGPAterm)
                {
                    // Panel for GPA term 4: only term codes 11, 4, 8 and 2 can be kept, and every
                    // kept row fills just slot 1, so slot 0 stays at 1. isterm and IsYear are not
                    // read in this panel, and the course term type never changes the outcome.
                    case 4:
                        // The inner switch compares the row's own term code against exact values.
                        // The order of the case labels has no effect, because each case ends with
                        // break.
                        switch (c_termcode)
                        {
                            // Direct mappings keep the row whatever its flags or course term type.
                            // Term code 11 maps to 109 and 11 in every panel that lists it, so the
                            // same pair appears throughout the method.
                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            // Term code 4 maps to 102 and 4 in every panel that lists it. The GPA
                            // term 11 panel does not list term code 4, so a row that is kept here
                            // is dropped there.
                            case 4:
                                TheTermArrays[1] = 102;
                                TheTermNames[1] = 4;
                                break;

                            case 8:
                                // A term-code 8 row is kept only when issem1 is set, mapping to
                                // 109 and 11. Both arms of the course term type test lead to the
                                // same results, so a course term type of 17 or any other value
                                // gives the same decision. Example: issem1 false drops the row
                                // even if isterm is true, because isterm is not read here.
                                if (c_termtype == 17)
                                {
                                    if (issem1)
                                    {
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                // Term code 2 requires issem1. issem2 then picks 109 and 11 when
                                // both are set, or 102 and 4 when issem1 stands alone. Example:
                                // issem1 true and issem2 false keep the row with 102 and 4, while
                                // issem1 false drops it whatever issem2 holds. A course term type
                                // of 1 leads to the same outcomes as any other value.
                                if (c_termtype == 1)
                                {
                                    if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                        }
                                        else
                                        {
                                            TheTermArrays[1] = 102;
                                            TheTermNames[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                    }
                                    else
                                    {
                                        TheTermArrays[1] = 102;
                                        TheTermNames[1] = 4;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            // Term codes this panel does not list, such as 3, 5, 9 or 12, drop the
                            // row by setting slot 0 to 0.
                            default:
                                TheTermArrays[0] = 0;
                                break;
                        }
                        break;
                    //Semester

                    case 2:
                    // GPA terms 2, 5 and 13 share this panel. Term codes 11, 12, 13, 4 and 5 map
                    // directly to one slot each; term codes 8, 9 and 2 depend on the row flags;
                    // every other code is dropped. IsYear is not read here.
                    case 5:
                    case 13:
                        /*  Semester (FACTS)*/
                        switch (c_termcode)
                        {
                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            // Term code 12 maps to 110 and 12 in every panel that lists it. The
                            // panels for GPA term 4 and GPA term 11 do not list it and drop such
                            // rows.
                            case 12:
                                TheTermArrays[1] = 110;
                                TheTermNames[1] = 12;
                                break;

                            case 13:
                                TheTermArrays[1] = 111;
                                TheTermNames[1] = 13;
                                break;

                            case 4:
                                TheTermArrays[1] = 102;
                                TheTermNames[1] = 4;
                                break;

                            case 5:
                                TheTermArrays[1] = 103;
                                TheTermNames[1] = 5;
                                break;

                            case 8:
                                // Term code 8 tests isterm before issem1: a row with isterm set
                                // gets the single slot 106 and 8 even when issem1 is also set.
                                // Only when isterm is false does issem1 widen the mapping to two
                                // slots, 109 with 11 and 110 with 12, with slot 0 set to 2. A row
                                // with neither flag is dropped.
                                if (c_termtype == 17)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 106;
                                        TheTermNames[1] = 8;
                                    }
                                    else if (issem1)
                                    {
                                        // A slot 0 of 2 passes the nonzero test after the switch
                                        // exactly like a 1, so a two-slot row leads to the same
                                        // three benchmark lookups as a one-slot row. The number of
                                        // slots filled does not multiply a row's contribution to
                                        // the average.
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    // For course term types other than 17 the same
                                    // isterm-then-issem1 order applies, so this arm gives the same
                                    // slots as the type-17 arm above.
                                    TheTermArrays[1] = 106;
                                    TheTermNames[1] = 8;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                    TheTermArrays[2] = 110;
                                    TheTermNames[2] = 12;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 9:
                                // Term code 9 has no isterm branch in this panel: issem1 alone
                                // keeps the row as 111 and 13, and anything else drops it,
                                // whatever the course term type.
                                if (c_termtype == 17)
                                {
                                    if (issem1)
                                    {
                                        TheTermArrays[1] = 111;
                                        TheTermNames[1] = 13;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[1] = 111;
                                    TheTermNames[1] = 13;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                // Term code 2 has three kept outcomes. isterm gives the single
                                // slot 100 and 2. Otherwise, issem1 with issem2 fills three slots,
                                // 109/11, 110/12 and 111/13, with slot 0 at 3. issem1 without
                                // issem2 fills two slots, 102/4 and 103/5, with slot 0 at 2. A row
                                // with none of these flags is dropped, and the type-1 arm and the
                                // other arm agree.
                                if (c_termtype == 1)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 100;
                                        TheTermNames[1] = 2;
                                    }
                                    else if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 3;
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                            TheTermArrays[2] = 110;
                                            TheTermNames[2] = 12;
                                            TheTermArrays[3] = 111;
                                            TheTermNames[3] = 13;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 102;
                                            TheTermNames[1] = 4;
                                            TheTermArrays[2] = 103;
                                            TheTermNames[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 100;
                                    TheTermNames[1] = 2;
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 3;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                        TheTermArrays[3] = 111;
                                        TheTermNames[3] = 13;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 102;
                                        TheTermNames[1] = 4;
                                        TheTermArrays[2] = 103;
                                        TheTermNames[2] = 5;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            default:
                                // Term codes outside this panel's list, such as 3, 6, 10 or 14,
                                // are dropped.
                                TheTermArrays[0] = 0;
                                break;
                        }
                        break;
                    //Trimester

                    case 6:
                        // Panel for GPA term 6: it extends the direct list with term code 14 (112
                        // and 14) and term code 6 (104 and 6). It keeps the isterm-then-issem1
                        // rule for term code 8 and gives term codes 9 and 3 their own flag rules.
                        switch (c_termcode)
                        {
                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            case 12:
                                TheTermArrays[1] = 110;
                                TheTermNames[1] = 12;
                                break;

                            case 13:
                                TheTermArrays[1] = 111;
                                TheTermNames[1] = 13;
                                break;

                            case 14:
                                TheTermArrays[1] = 112;
                                TheTermNames[1] = 14;
                                break;

                            case 4:
                                TheTermArrays[1] = 102;
                                TheTermNames[1] = 4;
                                break;

                            case 5:
                                TheTermArrays[1] = 103;
                                TheTermNames[1] = 5;
                                break;

                            case 6:
                                TheTermArrays[1] = 104;
                                TheTermNames[1] = 6;
                                break;

                            case 8:
                                if (c_termtype == 17)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 106;
                                        TheTermNames[1] = 8;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 106;
                                    TheTermNames[1] = 8;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                    TheTermArrays[2] = 110;
                                    TheTermNames[2] = 12;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 9:
                                // Unlike the panel for GPA terms 2, 5 and 13, term code 9 here
                                // checks isterm first, giving 107 and 9. Only then does issem1
                                // widen the row to two slots, 111/13 and 112/14, with slot 0 at 2.
                                if (c_termtype == 17)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 107;
                                        TheTermNames[1] = 9;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 111;
                                        TheTermNames[1] = 13;
                                        TheTermArrays[2] = 112;
                                        TheTermNames[2] = 14;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 107;
                                    TheTermNames[1] = 9;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 111;
                                    TheTermNames[1] = 13;
                                    TheTermArrays[2] = 112;
                                    TheTermNames[2] = 14;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                if (c_termtype == 1)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 100;
                                        TheTermNames[1] = 2;
                                    }
                                    else if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 3;
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                            TheTermArrays[2] = 110;
                                            TheTermNames[2] = 12;
                                            TheTermArrays[3] = 111;
                                            TheTermNames[3] = 13;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 102;
                                            TheTermNames[1] = 4;
                                            TheTermArrays[2] = 103;
                                            TheTermNames[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 100;
                                    TheTermNames[1] = 2;
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 3;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                        TheTermArrays[3] = 111;
                                        TheTermNames[3] = 13;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 102;
                                        TheTermNames[1] = 4;
                                        TheTermArrays[2] = 103;
                                        TheTermNames[2] = 5;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 3:
                                // Term code 3 does not read isterm in this panel. issem1 with
                                // issem2 gives 112 and 14, issem1 alone gives 104 and 6, and a row
                                // without issem1 is dropped even if isterm is set. Example: isterm
                                // true and issem1 false give a drop.
                                if (c_termtype == 1)
                                {
                                    if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[1] = 112;
                                            TheTermNames[1] = 14;
                                        }
                                        else
                                        {
                                            TheTermArrays[1] = 104;
                                            TheTermNames[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[1] = 112;
                                        TheTermNames[1] = 14;
                                    }
                                    else
                                    {
                                        TheTermArrays[1] = 104;
                                        TheTermNames[1] = 6;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            default:
                                TheTermArrays[0] = 0;
                                // Term codes 7, 10, 15, 16 and 35, among others, are not listed in
                                // this panel and are dropped.
                                break;
                        }
                        break;
                    //year trim

                    case 3:
                    // GPA terms 3, 7, 10 and 16 share this panel, the widest one apart from GPA
                    // term 35. Term codes 11 to 16 and 4 to 7 map directly. Term codes 8, 9, 10, 2
                    // and 3 go through flag rules that, for one course term type each, look at
                    // IsYear before isterm or issem1.
                    case 7:
                    case 10:
                    case 16:
                        /*  Trimester (FACTS)*/
                        //Year 23-24

                        switch (c_termcode)
                        {
                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            case 12:
                                TheTermArrays[1] = 110;
                                TheTermNames[1] = 12;
                                break;

                            case 13:
                                TheTermArrays[1] = 111;
                                TheTermNames[1] = 13;
                                break;

                            case 14:
                                TheTermArrays[1] = 112;
                                TheTermNames[1] = 14;
                                break;

                            case 15:
                                TheTermArrays[1] = 113;
                                TheTermNames[1] = 15;
                                break;

                            case 16:
                                TheTermArrays[1] = 114;
                                TheTermNames[1] = 16;
                                break;

                            case 4:
                                TheTermArrays[1] = 102;
                                TheTermNames[1] = 4;
                                break;

                            case 5:
                                TheTermArrays[1] = 103;
                                TheTermNames[1] = 5;
                                break;

                            case 6:
                                TheTermArrays[1] = 104;
                                TheTermNames[1] = 6;
                                break;

                            case 7:
                                TheTermArrays[1] = 105;
                                TheTermNames[1] = 7;
                                break;

                            case 8:
                                // Here the course term type matters: with type 17 an IsYear row is
                                // dropped before isterm or issem1 are looked at, while any other
                                // type skips the IsYear test. Example: IsYear and isterm both true
                                // give a drop under type 17 but the single slot 106 and 8 under
                                // type 5.
                                if (c_termtype == 17)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 106;
                                        TheTermNames[1] = 8;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 106;
                                    TheTermNames[1] = 8;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                    TheTermArrays[2] = 110;
                                    TheTermNames[2] = 12;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 9:
                                // Term code 9 follows the same order as term code 8. For course
                                // term type 17, IsYear drops the row; then isterm gives 107 and 9;
                                // then issem1 gives two slots, 111/13 and 112/14.
                                if (c_termtype == 17)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 107;
                                        TheTermNames[1] = 9;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 111;
                                        TheTermNames[1] = 13;
                                        TheTermArrays[2] = 112;
                                        TheTermNames[2] = 14;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 107;
                                    TheTermNames[1] = 9;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 111;
                                    TheTermNames[1] = 13;
                                    TheTermArrays[2] = 112;
                                    TheTermNames[2] = 14;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 10:
                                // For term code 10, an IsYear row of course term type 17 is kept,
                                // not dropped, and maps to 116 and 1. For any other course term
                                // type IsYear is not read, so such a row is kept only through
                                // isterm (108 and 10) or issem1 (113/15 and 114/16, slot 0 at 2).
                                // Example: IsYear true with isterm and issem1 false is kept under
                                // type 17 but dropped under type 3.
                                if (c_termtype == 17)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[1] = 116;
                                        TheTermNames[1] = 1;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 108;
                                        TheTermNames[1] = 10;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 113;
                                        TheTermNames[1] = 15;
                                        TheTermArrays[2] = 114;
                                        TheTermNames[2] = 16;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 108;
                                    TheTermNames[1] = 10;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 113;
                                    TheTermNames[1] = 15;
                                    TheTermArrays[2] = 114;
                                    TheTermNames[2] = 16;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                // Term code 2 uses course term type 1, not 17, to decide whether
                                // IsYear is checked: with type 1 an IsYear row is dropped first.
                                // Past that test, the isterm, issem1 and issem2 rules match the
                                // panel for GPA terms 2, 5 and 13.
                                if (c_termtype == 1)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 100;
                                        TheTermNames[1] = 2;
                                    }
                                    else if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 3;
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                            TheTermArrays[2] = 110;
                                            TheTermNames[2] = 12;
                                            TheTermArrays[3] = 111;
                                            TheTermNames[3] = 13;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 102;
                                            TheTermNames[1] = 4;
                                            TheTermArrays[2] = 103;
                                            TheTermNames[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 100;
                                    TheTermNames[1] = 2;
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 3;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                        TheTermArrays[3] = 111;
                                        TheTermNames[3] = 13;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 102;
                                        TheTermNames[1] = 4;
                                        TheTermArrays[2] = 103;
                                        TheTermNames[2] = 5;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 3:
                                // Term code 3 with course term type 1 keeps an IsYear row as 116
                                // and 1. Otherwise isterm gives 101 and 3, issem1 with issem2
                                // fills three slots (112/14, 113/15 and 114/16), and issem1 alone
                                // fills two (104/6 and 105/7). With no flag the row is dropped.
                                if (c_termtype == 1)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[1] = 116;
                                        TheTermNames[1] = 1;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 101;
                                        TheTermNames[1] = 3;
                                    }
                                    else if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 3;
                                            TheTermArrays[1] = 112;
                                            TheTermNames[1] = 14;
                                            TheTermArrays[2] = 113;
                                            TheTermNames[2] = 15;
                                            TheTermArrays[3] = 114;
                                            TheTermNames[3] = 16;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 104;
                                            TheTermNames[1] = 6;
                                            TheTermArrays[2] = 105;
                                            TheTermNames[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 101;
                                    TheTermNames[1] = 3;
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 3;
                                        TheTermArrays[1] = 112;
                                        TheTermNames[1] = 14;
                                        TheTermArrays[2] = 113;
                                        TheTermNames[2] = 15;
                                        TheTermArrays[3] = 114;
                                        TheTermNames[3] = 16;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 104;
                                        TheTermNames[1] = 6;
                                        TheTermArrays[2] = 105;
                                        TheTermNames[2] = 7;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            default:
                                // Any term code not listed above, such as 1 or 35, is dropped in
                                // this panel.
                                TheTermArrays[0] = 0;
                                break;
                        }
                        break;
                    //panel 11

                    case 11:
                        /*  Year arts and sciences*/

                        switch (c_termcode)
                        {
                            // The GPA term 11 panel keeps rows only for term codes 8, 2 and 11,
                            // and every kept row maps to the single slot 109 and 11, so slot 0
                            // never rises above 1 here. Term code 8 needs issem1, whatever the
                            // course term type.
                            case 8:
                                if (c_termtype == 17)
                                {
                                    if (issem1)
                                    {
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                // Term code 2 here needs both issem1 and issem2. issem1 alone
                                // drops the row, whereas the GPA term 4 panel maps that case to
                                // 102 and 4. Example: issem1 true and issem2 false give a drop.
                                if (c_termtype == 1)
                                {
                                    if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            default:
                                // Term codes such as 4, 9 or 12 are dropped under GPA term 11.
                                TheTermArrays[0] = 0;
                                break;
                        }
                        break;
                    //Quarter ProfLink

                    case 8:
                    // GPA terms 8 and 12 share this panel. Term codes 11, 12 and 4 map directly,
                    // and term codes 8 and 2 depend on flags. Term codes 13, 5, 9 and 3 are not
                    // listed, so rows with them fall to the default and are dropped.
                    case 12:
                        switch (c_termcode)
                        {
                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            case 12:
                                TheTermArrays[1] = 110;
                                TheTermNames[1] = 12;
                                break;

                            case 4:
                                TheTermArrays[1] = 102;
                                TheTermNames[1] = 4;
                                break;

                            case 8:
                                // Term code 8 follows the isterm-then-issem1 order used in the
                                // panels above: 106/8 for isterm, two slots 109/11 and 110/12 for
                                // issem1, otherwise a drop.
                                if (c_termtype == 17)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 106;
                                        TheTermNames[1] = 8;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 106;
                                    TheTermNames[1] = 8;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                    TheTermArrays[2] = 110;
                                    TheTermNames[2] = 12;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                // Term code 2 here does not read isterm. issem1 with issem2 gives
                                // two slots, 109/11 and 110/12, rather than three, and issem1
                                // alone keeps one slot, 102 and 4, leaving slot 0 at 1. Without
                                // issem1 the row is dropped.
                                if (c_termtype == 1)
                                {
                                    if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                            TheTermArrays[2] = 110;
                                            TheTermNames[2] = 12;
                                        }
                                        else
                                        {
                                            TheTermArrays[1] = 102;
                                            TheTermNames[1] = 4;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                    }
                                    else
                                    {
                                        TheTermArrays[1] = 102;
                                        TheTermNames[1] = 4;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            default:
                                // Unlisted term codes, including 13, 5, 9 and 3, drop the row
                                // under GPA terms 8 and 12.
                                TheTermArrays[0] = 0;
                                break;
                        }
                        break;
                    //Quarter 234

                    case 9:
                    // GPA terms 9 and 14 share this panel. Term codes 11 to 14, 4 and 5 map
                    // directly, and term codes 8, 9 and 2 follow the same flag rules as the GPA
                    // term 6 panel. Term code 3 is handled more strictly than there.
                    case 14:
                        switch (c_termcode)
                        {
                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            case 12:
                                TheTermArrays[1] = 110;
                                TheTermNames[1] = 12;
                                break;

                            case 13:
                                TheTermArrays[1] = 111;
                                TheTermNames[1] = 13;
                                break;

                            case 14:
                                TheTermArrays[1] = 112;
                                TheTermNames[1] = 14;
                                break;

                            case 4:
                                TheTermArrays[1] = 102;
                                TheTermNames[1] = 4;
                                break;

                            case 5:
                                TheTermArrays[1] = 103;
                                TheTermNames[1] = 5;
                                break;

                            case 8:
                                if (c_termtype == 17)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 106;
                                        TheTermNames[1] = 8;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 106;
                                    TheTermNames[1] = 8;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                    TheTermArrays[2] = 110;
                                    TheTermNames[2] = 12;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 9:
                                // Term code 9 checks isterm first (107 and 9), then issem1 (111/13
                                // and 112/14), as in the GPA term 6 panel.
                                if (c_termtype == 17)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 107;
                                        TheTermNames[1] = 9;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 111;
                                        TheTermNames[1] = 13;
                                        TheTermArrays[2] = 112;
                                        TheTermNames[2] = 14;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 107;
                                    TheTermNames[1] = 9;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 111;
                                    TheTermNames[1] = 13;
                                    TheTermArrays[2] = 112;
                                    TheTermNames[2] = 14;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                // Term code 2 follows the three-way rule of the panel for GPA
                                // terms 2, 5 and 13: isterm first, then issem1 with issem2, then
                                // issem1 alone.
                                if (c_termtype == 1)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 100;
                                        TheTermNames[1] = 2;
                                    }
                                    else if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 3;
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                            TheTermArrays[2] = 110;
                                            TheTermNames[2] = 12;
                                            TheTermArrays[3] = 111;
                                            TheTermNames[3] = 13;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 102;
                                            TheTermNames[1] = 4;
                                            TheTermArrays[2] = 103;
                                            TheTermNames[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 100;
                                    TheTermNames[1] = 2;
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 3;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                        TheTermArrays[3] = 111;
                                        TheTermNames[3] = 13;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 102;
                                        TheTermNames[1] = 4;
                                        TheTermArrays[2] = 103;
                                        TheTermNames[2] = 5;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 3:
                                // Term code 3 is kept only when both issem1 and issem2 are set, as
                                // 112 and 14. issem1 alone drops it, whereas the GPA term 6 panel
                                // maps that case to 104 and 6. isterm is not read.
                                if (c_termtype == 1)
                                {
                                    if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[1] = 112;
                                            TheTermNames[1] = 14;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 0;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[1] = 112;
                                        TheTermNames[1] = 14;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            default:
                                // Term codes such as 6, 7, 10 or 15 are dropped under GPA terms 9
                                // and 14.
                                TheTermArrays[0] = 0;
                                break;
                        }
                        break;
                    //Quarter 1234

                    case 15:
                        // Panel for GPA term 15: direct mappings cover term codes 11 to 15 and 4
                        // to 6. Term code 10 is kept through issem1 alone, and term code 3 gets a
                        // two-slot mapping for issem1 with issem2.
                        switch (c_termcode)
                        {
                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            case 12:
                                TheTermArrays[1] = 110;
                                TheTermNames[1] = 12;
                                break;

                            case 13:
                                TheTermArrays[1] = 111;
                                TheTermNames[1] = 13;
                                break;

                            case 14:
                                TheTermArrays[1] = 112;
                                TheTermNames[1] = 14;
                                break;

                            case 15:
                                TheTermArrays[1] = 113;
                                TheTermNames[1] = 15;
                                break;

                            case 4:
                                TheTermArrays[1] = 102;
                                TheTermNames[1] = 4;
                                break;

                            case 5:
                                TheTermArrays[1] = 103;
                                TheTermNames[1] = 5;
                                break;

                            case 6:
                                TheTermArrays[1] = 104;
                                TheTermNames[1] = 6;
                                break;

                            case 8:
                                if (c_termtype == 17)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 106;
                                        TheTermNames[1] = 8;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 106;
                                    TheTermNames[1] = 8;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                    TheTermArrays[2] = 110;
                                    TheTermNames[2] = 12;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 9:
                                if (c_termtype == 17)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 107;
                                        TheTermNames[1] = 9;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 111;
                                        TheTermNames[1] = 13;
                                        TheTermArrays[2] = 112;
                                        TheTermNames[2] = 14;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 107;
                                    TheTermNames[1] = 9;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 111;
                                    TheTermNames[1] = 13;
                                    TheTermArrays[2] = 112;
                                    TheTermNames[2] = 14;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 10:
                                // Term code 10 has no isterm or IsYear branch here: issem1 keeps
                                // the row as 113 and 15, and anything else drops it, for every
                                // course term type.
                                if (c_termtype == 17)
                                {
                                    if (issem1)
                                    {
                                        TheTermArrays[1] = 113;
                                        TheTermNames[1] = 15;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[1] = 113;
                                    TheTermNames[1] = 15;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                // Term code 2 follows the three-way rule seen in the panels for
                                // GPA terms 2, 5, 13, 6, 9 and 14. isterm gives 100 and 2, then
                                // issem1 with issem2 gives three slots, then issem1 alone gives
                                // two.
                                if (c_termtype == 1)
                                {
                                    if (isterm)
                                    {
                                        TheTermArrays[1] = 100;
                                        TheTermNames[1] = 2;
                                    }
                                    else if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 3;
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                            TheTermArrays[2] = 110;
                                            TheTermNames[2] = 12;
                                            TheTermArrays[3] = 111;
                                            TheTermNames[3] = 13;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 102;
                                            TheTermNames[1] = 4;
                                            TheTermArrays[2] = 103;
                                            TheTermNames[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 100;
                                    TheTermNames[1] = 2;
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 3;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                        TheTermArrays[3] = 111;
                                        TheTermNames[3] = 13;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 102;
                                        TheTermNames[1] = 4;
                                        TheTermArrays[2] = 103;
                                        TheTermNames[2] = 5;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 3:
                                // Term code 3 here fills two slots, 112/14 and 113/15, for issem1
                                // with issem2, and one slot, 104 and 6, for issem1 alone. It drops
                                // rows without issem1, and isterm is not read. Example: issem1 and
                                // issem2 both true give slot 0 = 2.
                                if (c_termtype == 1)
                                {
                                    if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 112;
                                            TheTermNames[1] = 14;
                                            TheTermArrays[2] = 113;
                                            TheTermNames[2] = 15;
                                        }
                                        else
                                        {
                                            TheTermArrays[1] = 104;
                                            TheTermNames[1] = 6;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 112;
                                        TheTermNames[1] = 14;
                                        TheTermArrays[2] = 113;
                                        TheTermNames[2] = 15;
                                    }
                                    else
                                    {
                                        TheTermArrays[1] = 104;
                                        TheTermNames[1] = 6;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            default:
                                // Term codes 7 and 16, among others, are dropped under GPA term
                                // 15.
                                TheTermArrays[0] = 0;
                                break;
                        }
                        break;
                    //facts yrtrim

                    case 35:
                        // GPA term 35 repeats the rules of the panel for GPA terms 3, 7, 10 and 16
                        // term code for term code, including the IsYear tests, and adds one extra
                        // case for term code 35.
                        switch (c_termcode)
                        {
                            case 11:
                                TheTermArrays[1] = 109;
                                TheTermNames[1] = 11;
                                break;

                            case 12:
                                TheTermArrays[1] = 110;
                                TheTermNames[1] = 12;
                                break;

                            case 13:
                                TheTermArrays[1] = 111;
                                TheTermNames[1] = 13;
                                break;

                            case 14:
                                TheTermArrays[1] = 112;
                                TheTermNames[1] = 14;
                                break;

                            case 15:
                                TheTermArrays[1] = 113;
                                TheTermNames[1] = 15;
                                break;

                            case 16:
                                TheTermArrays[1] = 114;
                                TheTermNames[1] = 16;
                                break;

                            case 4:
                                TheTermArrays[1] = 102;
                                TheTermNames[1] = 4;
                                break;

                            case 5:
                                TheTermArrays[1] = 103;
                                TheTermNames[1] = 5;
                                break;

                            case 6:
                                TheTermArrays[1] = 104;
                                TheTermNames[1] = 6;
                                break;

                            case 7:
                                TheTermArrays[1] = 105;
                                TheTermNames[1] = 7;
                                break;

                            case 8:
                                // As in the shared panel, IsYear drops a term-code 8 row only when
                                // the course term type is 17; other types go straight to isterm
                                // and issem1.
                                if (c_termtype == 17)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 106;
                                        TheTermNames[1] = 8;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 106;
                                    TheTermNames[1] = 8;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 109;
                                    TheTermNames[1] = 11;
                                    TheTermArrays[2] = 110;
                                    TheTermNames[2] = 12;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 9:
                                if (c_termtype == 17)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 107;
                                        TheTermNames[1] = 9;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 111;
                                        TheTermNames[1] = 13;
                                        TheTermArrays[2] = 112;
                                        TheTermNames[2] = 14;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 107;
                                    TheTermNames[1] = 9;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 111;
                                    TheTermNames[1] = 13;
                                    TheTermArrays[2] = 112;
                                    TheTermNames[2] = 14;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 10:
                                if (c_termtype == 17)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[1] = 116;
                                        TheTermNames[1] = 1;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 108;
                                        TheTermNames[1] = 10;
                                    }
                                    else if (issem1)
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 113;
                                        TheTermNames[1] = 15;
                                        TheTermArrays[2] = 114;
                                        TheTermNames[2] = 16;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 108;
                                    TheTermNames[1] = 10;
                                }
                                else if (issem1)
                                {
                                    TheTermArrays[0] = 2;
                                    TheTermArrays[1] = 113;
                                    TheTermNames[1] = 15;
                                    TheTermArrays[2] = 114;
                                    TheTermNames[2] = 16;
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 2:
                                if (c_termtype == 1)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 100;
                                        TheTermNames[1] = 2;
                                    }
                                    else if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 3;
                                            TheTermArrays[1] = 109;
                                            TheTermNames[1] = 11;
                                            TheTermArrays[2] = 110;
                                            TheTermNames[2] = 12;
                                            TheTermArrays[3] = 111;
                                            TheTermNames[3] = 13;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 102;
                                            TheTermNames[1] = 4;
                                            TheTermArrays[2] = 103;
                                            TheTermNames[2] = 5;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 100;
                                    TheTermNames[1] = 2;
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 3;
                                        TheTermArrays[1] = 109;
                                        TheTermNames[1] = 11;
                                        TheTermArrays[2] = 110;
                                        TheTermNames[2] = 12;
                                        TheTermArrays[3] = 111;
                                        TheTermNames[3] = 13;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 102;
                                        TheTermNames[1] = 4;
                                        TheTermArrays[2] = 103;
                                        TheTermNames[2] = 5;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 3:
                                if (c_termtype == 1)
                                {
                                    if (IsYear)
                                    {
                                        TheTermArrays[1] = 116;
                                        TheTermNames[1] = 1;
                                    }
                                    else if (isterm)
                                    {
                                        TheTermArrays[1] = 101;
                                        TheTermNames[1] = 3;
                                    }
                                    else if (issem1)
                                    {
                                        if (issem2)
                                        {
                                            TheTermArrays[0] = 3;
                                            TheTermArrays[1] = 112;
                                            TheTermNames[1] = 14;
                                            TheTermArrays[2] = 113;
                                            TheTermNames[2] = 15;
                                            TheTermArrays[3] = 114;
                                            TheTermNames[3] = 16;
                                        }
                                        else
                                        {
                                            TheTermArrays[0] = 2;
                                            TheTermArrays[1] = 104;
                                            TheTermNames[1] = 6;
                                            TheTermArrays[2] = 105;
                                            TheTermNames[2] = 7;
                                        }
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 0;
                                    }
                                }
                                else if (isterm)
                                {
                                    TheTermArrays[1] = 101;
                                    TheTermNames[1] = 3;
                                }
                                else if (issem1)
                                {
                                    if (issem2)
                                    {
                                        TheTermArrays[0] = 3;
                                        TheTermArrays[1] = 112;
                                        TheTermNames[1] = 14;
                                        TheTermArrays[2] = 113;
                                        TheTermNames[2] = 15;
                                        TheTermArrays[3] = 114;
                                        TheTermNames[3] = 16;
                                    }
                                    else
                                    {
                                        TheTermArrays[0] = 2;
                                        TheTermArrays[1] = 104;
                                        TheTermNames[1] = 6;
                                        TheTermArrays[2] = 105;
                                        TheTermNames[2] = 7;
                                    }
                                }
                                else
                                {
                                    TheTermArrays[0] = 0;
                                }
                                break;

                            case 35:
                                // Only this panel lists term code 35; every other panel sends such
                                // a row to its default and drops it. The pair 117 and 35 is one of
                                // the two that do not follow the plus-98 pattern.
                                TheTermArrays[1] = 117;
                                TheTermNames[1] = 35;
                                break;

                            default:
                                // Term codes not listed above, such as 1 or 17, are dropped under
                                // GPA term 35.
                                TheTermArrays[0] = 0;
                                break;
                        }
                        break;
                        //end switch gpa
                }

                //see benchmarks also
                if (TheTermArrays[0] != 0)
                {
                    // Reaching this point needs a nonzero slot 0. The values 1, 2 and 3 all lead
                    // to the same lookups, so the panels decide whether a row contributes, not how
                    // much or under which label.
                    if (isVisible)
                    {
                        int p;
                        // The three arrays are passed as out arguments, so BuildConstTermNames
                        // must assign them. The lengths seen afterwards are those of the arrays it
                        // returns, not these 37-element allocations. The call runs once for every
                        // kept row.
                        string[] tnames = new string[37];
                        string[] IntTNames = new string[37];
                        string[] tnames_ar = new string[37];

                        ElsaVo.Courses.BuildConstTermNames(out tnames, out IntTNames, out tnames_ar);

                        // s_ex, s_gr and s_cnt stay "01" for every call, so the three lookups for
                        // one row differ only in psr_sn.
                        string s_ex = "01";
                        string s_gr = "01";
                        string s_cnt = "01";
                        // The label comes from the GPA term, not from the row's term code, so
                        // every kept row is looked up under the same label whatever panel case
                        // kept it. theGPAterm must be a valid index into the returned IntTNames; a
                        // negative value or one past its end throws IndexOutOfRangeException on
                        // the first kept row.
                        string SeeBMTermLabel = IntTNames[theGPAterm];
                        string psr_sn = "";
                        // The course number is zero-padded to at least three digits after a C: 7
                        // gives "C007", 42 gives "C042", and 1234 gives "C1234" because PadLeft
                        // never truncates. The key depends on c_number alone, so two kept rows
                        // with the same CourseNum make identical lookups, and that course's values
                        // enter the average twice.
                        string SeeBMSubj = "C" + c_number.ToString().PadLeft(3, '0');
                        // Three lookups per kept row, one for each psr_sn value "01", "02" and
                        // "03", so a row adds 0 to 3 to the count depending on how many lookups
                        // return a scoring value.
                        for (p = 1; p <= 3; p++)
                        {
                            // p runs from 1 to 3, so one case always matches and psr_sn is set
                            // before every call.
                            switch (p)
                            {
                                case 1:
                                    psr_sn = "01";
                                    break;

                                case 2:
                                    psr_sn = "02";
                                    break;

                                case 3:
                                    psr_sn = "03";
                                    break;
                            }
                            string aValue;
                            // aValue is filled by sPointToBenchmarkResult from the table read
                            // before the loop, using the fixed codes, the psr_sn for this pass,
                            // the term label and the course key. If it comes back null, the Equals
                            // call below throws NullReferenceException.
                            DorneNia.Grades.sPointToBenchmarkResult(bRresults, s_ex, s_gr, s_cnt, psr_sn, SeeBMTermLabel, SeeBMSubj, out aValue);
                            // Only the exact strings "3", "2" and "1" count, using ordinal
                            // comparison. Any other text, such as "4", "0", " 3" or "3.0", leaves
                            // both totals unchanged and so does not pull the average down.
                            // Example: results "3", "X" and "1" add 4 to the sum and 2 to the
                            // count.
                            if (aValue.Equals("3"))
                            {
                                saw_gpa_value += 3;
                                saw_number_sujects++;
                            }
                            else if (aValue.Equals("2"))
                            {
                                saw_gpa_value += 2;
                                saw_number_sujects++;
                            }
                            else if (aValue.Equals("1"))
                            {
                                saw_gpa_value += 1;
                                saw_number_sujects++;
                            }
                        }
                    }
                }
            }

            double dblCalcGPA = 0;
            // The guard avoids 0 / 0, which for doubles would give NaN rather than throw; a
            // student with no counted value gets 0. Every counted value lies between 1 and 3, so
            // any nonzero result also lies between 1 and 3, and a returned 0 always means that
            // nothing was counted.
            if (saw_number_sujects > 0)
            {
                // Both totals are converted to double before dividing, so the mean keeps its
                // fraction instead of truncating as integer division would.
                // MidpointRounding.AwayFromZero rounds exact halves upward for these positive
                // means: 3 and 2 with zero places give 2.5, returned as 3, where the default
                // to-even rule would give 2. With two places, 3, 2 and 2 give 7 / 3 = 2.333...,
                // returned as 2.33.
                dblCalcGPA = Math.Round(Convert.ToDouble(saw_gpa_value) / Convert.ToDouble(saw_number_sujects), GPAdecimalplaces, MidpointRounding.AwayFromZero);
            }
            return dblCalcGPA;
        }
    }
}
