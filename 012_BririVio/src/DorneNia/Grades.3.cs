/*
 * Works out which grade type and grade term pairs a cumulative GPA calculation should read for one
 * course. It does this from a GPA term code, the course section's term code, the course_term_type
 * and four flags that describe the grade. The single static method allocates two fresh six-slot
 * arrays. It switches first on theGPAterm and then on course_section_term_code, and fills the
 * arrays in the branch that matches. Slot 0 of the type array holds the number of pairs in slots 1
 * to 3, and a count of 0 means no grade is included. The method reads and writes no fields, so
 * calls share no state and can run in any order.
 */
using DorneNia;

namespace DorneNia
{
    public partial class Grades : Grades_thread_safe
    {
        /// <summary>
        /// Callers read theGradeTypes[0] as a count n, then the n pairs theGradeTypes[i] and
        /// theGradeTerms[i] for i from 1 to n. In every pair written here the type equals the term
        /// plus 98: term 2 gives 100 and term 16 gives 114. The two exceptions are term 1, paired
        /// with 116, and term 35, paired with 117. Where a branch tests several flags, it tests
        /// them in the order IsYearSem1Grade, IsTermGrade, IsSubTerm1Grade, IsSubTerm3Grade, so an
        /// earlier flag decides before a later one is read.
        /// </summary>
        public static  void GetCumGPACourse(int theGPAterm, int course_term_type, int course_section_term_code, bool IsYearSem1Grade, bool IsTermGrade, bool IsSubTerm1Grade, bool IsSubTerm3Grade, out int[] theGradeTypes, out int[] theGradeTerms)
        {
            // Slot 0 is the pair count and starts at 1. A branch that writes only slot 1 and
            // returns therefore reports one pair without touching the count. Branches that report
            // two or three pairs overwrite slot 0 with 2 or 3, and branches that report none set
            // it to 0. No branch writes slot 4 or 5, so those slots stay 0 on every path.
            int[] theGradeTypes1 = new int[6] { 1, 0, 0, 0, 0, 0 };
            // The out parameter is bound to this same array object, so every later write through
            // theGradeTypes lands in the array the caller receives. Binding it before the switch
            // also meets the language rule that out parameters must be assigned on every path,
            // including the path where no case matches theGPAterm.
            theGradeTypes = theGradeTypes1;
            // Terms run parallel to the types by index, so theGradeTerms[i] belongs with
            // theGradeTypes[i]. Slot 0 of this array is never written and stays 0 even while slot
            // 0 of the type array holds a count. A branch that sets the count to 0 writes no
            // terms, so the whole term array is 0 in that case.
            int[] theGradeTerms1 = new int[6] { 0, 0, 0, 0, 0, 0 };
            theGradeTerms = theGradeTerms1;

            // Sixteen GPA term codes are handled: 2 through 16, and 35. They are grouped into nine
            // case blocks that accept different sets of section codes. There is no outer default,
            // so a theGPAterm outside that set matches nothing and control falls off the end with
            // the initial arrays: count 1, type 0, term 0. The inner defaults behave differently
            // and report a count of 0. For example, theGPAterm 1 returns one pair of zeros, while
            // theGPAterm 4 with section code 5 returns count 0.
            switch (theGPAterm)
            {
                // GPA term 4 accepts the narrowest set of section codes: 11, 4, 8 and 2. It never
                // reads IsTermGrade or IsYearSem1Grade. Each accepted path reports at most one
                // pair, either (109, 11) or (102, 4), so the count here is only ever 1 or 0.
                case 4:
                    {
                        // Section codes 11 and 4 map directly to their own pair. Codes 8 and 2
                        // depend on the flags. Any other section code reaches the default and
                        // reports nothing.
                        switch (course_section_term_code)
                        {
                            // A course whose section term is 11 contributes its own grade whatever
                            // the flags hold. The result is type 109 with term 11, and the count
                            // stays at its initial 1.
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            // Section code 4 is also taken at face value and gives the single pair
                            // (102, 4) regardless of the flags.
                            case 4:
                                {
                                    theGradeTypes[1] = 102;
                                    theGradeTerms[1] = 4;
                                    return;
                                }

                            // For section code 8, the only pair GPA term 4 can report is (109,
                            // 11). Whether it is reported depends only on IsSubTerm1Grade.
                            case 8:
                                {
                                    // The course_term_type test against 17 splits this case, but
                                    // both arms below assign the same values. Under GPA term 4 the
                                    // split therefore has no effect on the output.
                                    if (course_term_type == 17)
                                    {
                                        // IsSubTerm1Grade true gives (109, 11), the same pair
                                        // section code 11 gives directly, with the count left at
                                        // 1.
                                        if (IsSubTerm1Grade)
                                        {
                                            theGradeTypes[1] = 109;
                                            theGradeTerms[1] = 11;
                                            return;
                                        }
                                        else
                                        {
                                            // IsSubTerm1Grade false clears the count to 0, so the
                                            // caller includes no grade for this course. Slots 1
                                            // onward stay 0.
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            theGradeTypes[1] = 109;
                                            theGradeTerms[1] = 11;
                                            return;
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Section code 2 under GPA term 4 reports one pair, chosen by
                            // IsSubTerm3Grade once IsSubTerm1Grade holds. As with code 8, the
                            // course_term_type test (here against 1) leads to two arms with
                            // identical assignments.
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            // IsSubTerm3Grade chooses between two single pairs:
                                            // true gives (109, 11) and false gives (102, 4).
                                            // Neither outcome writes the count, so it stays 1.
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[1] = 102;
                                                theGradeTerms[1] = 4;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // IsSubTerm1Grade false ends with count 0 even if
                                            // IsSubTerm3Grade is set, because IsSubTerm3Grade is
                                            // only tested inside the IsSubTerm1Grade branch.
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // The arm taken when course_term_type is not 1 repeats the
                                        // three outcomes above: (109, 11), (102, 4) or count 0.
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[1] = 102;
                                                theGradeTerms[1] = 4;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Every other section code reports nothing for GPA term 4. This
                            // includes 12, 5, 9 and 3, which other blocks accept.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }

                // GPA terms 2, 5 and 13 share this block, so for the same other inputs they always
                // produce identical outputs. The block accepts section codes 11 to 13, 4, 5, 8, 9
                // and 2. It is the first block that reads IsTermGrade and the first where one
                // section code can expand into several pairs.
                case 2:
                case 5:
                case 13:
                    {
                        // Single-term section codes return at once with one pair whose type is the
                        // term plus 98. Section codes 8, 9 and 2 go into branches driven by the
                        // flags.
                        switch (course_section_term_code)
                        {
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            // Section code 12 gives (110, 12), following the same plus-98 offset
                            // as the other direct cases.
                            case 12:
                                {
                                    theGradeTypes[1] = 110;
                                    theGradeTerms[1] = 12;
                                    return;
                                }

                            // Section code 13 gives (111, 13). Terms 11, 12 and 13 are the run
                            // that section code 2 expands into below when IsSubTerm3Grade is set.
                            case 13:
                                {
                                    theGradeTypes[1] = 111;
                                    theGradeTerms[1] = 13;
                                    return;
                                }

                            // Section codes 4 and 5 give (102, 4) and (103, 5). Terms 4 and 5 are
                            // also the two pairs section code 2 expands into below when
                            // IsSubTerm3Grade is false.
                            case 4:
                                {
                                    theGradeTypes[1] = 102;
                                    theGradeTerms[1] = 4;
                                    return;
                                }

                            // Section code 5 is accepted in this block but not under GPA term 4,
                            // where it would reach the default and report nothing.
                            case 5:
                                {
                                    theGradeTypes[1] = 103;
                                    theGradeTerms[1] = 5;
                                    return;
                                }

                            // Section code 8 reads IsTermGrade before IsSubTerm1Grade. A grade
                            // flagged by IsTermGrade therefore reports the single pair for term 8
                            // instead of the two pairs for terms 11 and 12.
                            case 8:
                                {
                                    // Both course_term_type arms of this case assign the same
                                    // values, so course_term_type does not change the result here.
                                    if (course_term_type == 17)
                                    {
                                        // IsTermGrade wins even when IsSubTerm1Grade is also true.
                                        // For example, IsTermGrade true and IsSubTerm1Grade true
                                        // still yields one pair (106, 8), where 106 is 8 plus 98.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                // Two pairs are reported, so the count is raised to
                                                // 2 and slots 1 and 2 are filled with (109, 11) then
                                                // (110, 12). The caller reads slots 1 to 2 only, and
                                                // slot 3 stays 0.
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                // With neither IsTermGrade nor IsSubTerm1Grade set,
                                                // the count becomes 0 and nothing contributes.
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            // In the arm where course_term_type is not 17, the
                                            // same priority applies. Example: section 8,
                                            // course_term_type 5, IsTermGrade false,
                                            // IsSubTerm1Grade true returns count 2 with terms 11
                                            // and 12.
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // In this block, section code 9 never reads IsTermGrade and reports at
                            // most the single pair (111, 13). Section code 8 above can report two
                            // pairs.
                            case 9:
                                {
                                    if (course_term_type == 17)
                                    {
                                        // IsSubTerm1Grade true gives (111, 13). False gives count
                                        // 0 whatever IsTermGrade holds, so section 9 with only
                                        // IsTermGrade set contributes nothing here.
                                        if (IsSubTerm1Grade)
                                        {
                                            theGradeTypes[1] = 111;
                                            theGradeTerms[1] = 13;
                                            return;
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            theGradeTypes[1] = 111;
                                            theGradeTerms[1] = 13;
                                            return;
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Section code 2 has three possible non-empty outcomes. IsTermGrade
                            // gives the single term-2 pair. Otherwise, once IsSubTerm1Grade holds,
                            // IsSubTerm3Grade decides between the three-pair run 11, 12, 13 and
                            // the two-pair run 4, 5.
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        // With IsTermGrade set, the section reports its own term
                                        // as one pair, (100, 2), and the count stays 1.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    // Three pairs: the count is 3 and slots 1 to 3 hold
                                                    // (109, 11), (110, 12) and (111, 13). No branch
                                                    // writes a count above 3, so slots 4 and 5 are never
                                                    // needed.
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    // IsSubTerm3Grade false gives two pairs and count 2:
                                                    // (102, 4) and (103, 5). Traced: theGPAterm 5,
                                                    // section 2, IsTermGrade false, IsSubTerm1Grade true
                                                    // and IsSubTerm3Grade false arrive here.
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // IsTermGrade and IsSubTerm1Grade both false give
                                                // count 0, and IsSubTerm3Grade is not read.
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When course_term_type is not 1, this arm applies the
                                        // same priority and writes the same pairs as the arm
                                        // above.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section codes this block does not list give count 0 for GPA terms 2,
                            // 5 and 13. These include 6, 14, 3, 10 and 35.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }

                // GPA term 6 extends the previous block with section codes 14, 6 and 3. It also
                // gives section code 9 an IsTermGrade check and a two-pair expansion, which GPA
                // terms 2, 5 and 13 lack.
                case 6:
                    {
                        switch (course_section_term_code)
                        {
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            case 12:
                                {
                                    theGradeTypes[1] = 110;
                                    theGradeTerms[1] = 12;
                                    return;
                                }

                            case 13:
                                {
                                    theGradeTypes[1] = 111;
                                    theGradeTerms[1] = 13;
                                    return;
                                }

                            // Section code 14 gives (112, 14). GPA terms 2, 5 and 13 do not accept
                            // it.
                            case 14:
                                {
                                    theGradeTypes[1] = 112;
                                    theGradeTerms[1] = 14;
                                    return;
                                }

                            case 4:
                                {
                                    theGradeTypes[1] = 102;
                                    theGradeTerms[1] = 4;
                                    return;
                                }

                            case 5:
                                {
                                    theGradeTypes[1] = 103;
                                    theGradeTerms[1] = 5;
                                    return;
                                }

                            // Section code 6 gives (104, 6). Term 6 is the pair section code 3
                            // reduces to below when IsSubTerm3Grade is false.
                            case 6:
                                {
                                    theGradeTypes[1] = 104;
                                    theGradeTerms[1] = 6;
                                    return;
                                }

                            // Section code 8 behaves as in the previous block. IsTermGrade gives
                            // (106, 8); otherwise IsSubTerm1Grade gives count 2 with (109, 11) and
                            // (110, 12); otherwise the count is 0.
                            case 8:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 9 follows the section code 8 pattern two terms later.
                            // IsTermGrade gives (107, 9); otherwise IsSubTerm1Grade gives count 2
                            // with (111, 13) and (112, 14).
                            case 9:
                                {
                                    if (course_term_type == 17)
                                    {
                                        // Under GPA term 6, IsTermGrade with section 9 now yields
                                        // (107, 9). Under GPA terms 2, 5 and 13 the same inputs
                                        // yield count 0 unless IsSubTerm1Grade is also set.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 107;
                                            theGradeTerms[1] = 9;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                // Count 2 with terms 13 and 14, whose types 111 and
                                                // 112 are each the term plus 98.
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 111;
                                                theGradeTerms[1] = 13;
                                                theGradeTypes[2] = 112;
                                                theGradeTerms[2] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 107;
                                            theGradeTerms[1] = 9;
                                            return;
                                        }
                                        else
                                        {
                                            // For course_term_type other than 17 the result is the
                                            // same. Example: section 9, course_term_type 2,
                                            // IsTermGrade false, IsSubTerm1Grade true gives count
                                            // 2 with (111, 13) and (112, 14).
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 111;
                                                theGradeTerms[1] = 13;
                                                theGradeTypes[2] = 112;
                                                theGradeTerms[2] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 2 is handled as under GPA terms 2, 5 and 13. The
                            // possible results are (100, 2), the three-pair run 11 to 13, the
                            // two-pair run 4 and 5, or count 0.
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                // IsSubTerm3Grade true reports count 3 with terms
                                                // 11, 12 and 13. False reports count 2 with terms 4
                                                // and 5.
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 3 under GPA term 6 reports at most one pair and never
                            // reads IsTermGrade. IsTermGrade true with IsSubTerm1Grade false
                            // therefore still ends with count 0.
                            case 3:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            // IsSubTerm3Grade true gives only (112, 14) and false
                                            // gives only (104, 6). Example: section 3,
                                            // IsSubTerm1Grade true, IsSubTerm3Grade false returns
                                            // count 1 with type 104 and term 6.
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[1] = 112;
                                                theGradeTerms[1] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[1] = 104;
                                                theGradeTerms[1] = 6;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // Without IsSubTerm1Grade, section code 3 contributes
                                            // nothing.
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // When course_term_type is not 1, this arm reaches the
                                        // same three outcomes: (112, 14), (104, 6) or count 0.
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[1] = 112;
                                                theGradeTerms[1] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[1] = 104;
                                                theGradeTerms[1] = 6;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // GPA term 6 does not accept section codes 7, 10, 15, 16 or 35, so
                            // they report count 0.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }

                // GPA terms 3, 7, 10 and 16 share the widest block. It accepts every single-term
                // section code from 4 to 7 and 11 to 16, plus 35, and the section codes 8, 9, 10,
                // 2 and 3. Only this block and the GPA term 35 block read IsYearSem1Grade. They
                // read it only in the arm where course_term_type is 17 (codes 8 to 10) or 1 (codes
                // 2 and 3).
                case 3:
                case 7:
                case 10:
                case 16:
                    {
                        switch (course_section_term_code)
                        {
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            case 12:
                                {
                                    theGradeTypes[1] = 110;
                                    theGradeTerms[1] = 12;
                                    return;
                                }

                            case 13:
                                {
                                    theGradeTypes[1] = 111;
                                    theGradeTerms[1] = 13;
                                    return;
                                }

                            case 14:
                                {
                                    theGradeTypes[1] = 112;
                                    theGradeTerms[1] = 14;
                                    return;
                                }

                            // Section codes 15 and 16 give (113, 15) and (114, 16), the top of the
                            // direct run from 11.
                            case 15:
                                {
                                    theGradeTypes[1] = 113;
                                    theGradeTerms[1] = 15;
                                    return;
                                }

                            case 16:
                                {
                                    theGradeTypes[1] = 114;
                                    theGradeTerms[1] = 16;
                                    return;
                                }

                            case 4:
                                {
                                    theGradeTypes[1] = 102;
                                    theGradeTerms[1] = 4;
                                    return;
                                }

                            case 5:
                                {
                                    theGradeTypes[1] = 103;
                                    theGradeTerms[1] = 5;
                                    return;
                                }

                            case 6:
                                {
                                    theGradeTypes[1] = 104;
                                    theGradeTerms[1] = 6;
                                    return;
                                }

                            // Section code 7 gives (105, 7). Term 7 is the second pair section
                            // code 3 reduces to when IsSubTerm3Grade is false.
                            case 7:
                                {
                                    theGradeTypes[1] = 105;
                                    theGradeTerms[1] = 7;
                                    return;
                                }

                            // Section code 8 is where course_term_type first changes the result.
                            // With course_term_type 17, a set IsYearSem1Grade means the course
                            // contributes nothing. With any other course_term_type,
                            // IsYearSem1Grade is not read.
                            case 8:
                                {
                                    if (course_term_type == 17)
                                    {
                                        // IsYearSem1Grade is checked before IsTermGrade, so
                                        // course_term_type 17 with both flags set still yields
                                        // count 0, not (106, 8).
                                        if (IsYearSem1Grade)
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                        else
                                        {
                                            // Past the IsYearSem1Grade check, the logic matches
                                            // section code 8 in the other blocks. IsTermGrade
                                            // gives (106, 8), then IsSubTerm1Grade gives two
                                            // pairs, and otherwise the count is 0.
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 106;
                                                theGradeTerms[1] = 8;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    // Count 2 with (109, 11) and (110, 12), the two
                                                    // single-term codes that section code 8 expands
                                                    // into.
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When course_term_type is not 17, IsYearSem1Grade is
                                        // skipped. Example: IsYearSem1Grade true and IsTermGrade
                                        // true give count 0 in the arm above but (106, 8) here.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 9 repeats the section code 8 structure.
                            // course_term_type 17 with IsYearSem1Grade gives count 0; IsTermGrade
                            // gives (107, 9); IsSubTerm1Grade gives (111, 13) and (112, 14).
                            case 9:
                                {
                                    if (course_term_type == 17)
                                    {
                                        // Unlike section code 10 below, a set IsYearSem1Grade here
                                        // clears the count instead of substituting the term-1
                                        // pair.
                                        if (IsYearSem1Grade)
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 107;
                                                theGradeTerms[1] = 9;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 111;
                                                    theGradeTerms[1] = 13;
                                                    theGradeTypes[2] = 112;
                                                    theGradeTerms[2] = 14;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For course_term_type other than 17, the flags are read
                                        // from IsTermGrade on, so IsYearSem1Grade has no effect.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 107;
                                            theGradeTerms[1] = 9;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 111;
                                                theGradeTerms[1] = 13;
                                                theGradeTypes[2] = 112;
                                                theGradeTerms[2] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 10 is accepted only by this block, the GPA term 15
                            // block and the GPA term 35 block. Here, IsYearSem1Grade with
                            // course_term_type 17 does not clear the count. It reports a single
                            // pair for term 1 instead.
                            case 10:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsYearSem1Grade)
                                        {
                                            // The pair (116, 1) is one of the two pairs that do
                                            // not follow the plus-98 offset. Example: section 10,
                                            // course_term_type 17, IsYearSem1Grade true returns
                                            // count 1, type 116, term 1, whatever the other flags
                                            // hold.
                                            theGradeTypes[1] = 116;
                                            theGradeTerms[1] = 1;
                                            return;
                                        }
                                        else
                                        {
                                            // IsTermGrade gives (108, 10). Otherwise
                                            // IsSubTerm1Grade expands to the pairs for terms 15
                                            // and 16 with count 2.
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 108;
                                                theGradeTerms[1] = 10;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    // Count 2 with (113, 15) and (114, 16), the last two
                                                    // single-term codes in the direct run.
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 113;
                                                    theGradeTerms[1] = 15;
                                                    theGradeTypes[2] = 114;
                                                    theGradeTerms[2] = 16;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For course_term_type other than 17 the term-1 pair
                                        // cannot occur. IsTermGrade gives (108, 10) even when
                                        // IsYearSem1Grade is set.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 108;
                                            theGradeTerms[1] = 10;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 113;
                                                theGradeTerms[1] = 15;
                                                theGradeTypes[2] = 114;
                                                theGradeTerms[2] = 16;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 2 adds an IsYearSem1Grade gate in the course_term_type
                            // 1 arm, where that flag clears the count. Past the gate, the outcomes
                            // match section code 2 in the earlier blocks.
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        // Example: course_term_type 1, IsYearSem1Grade true,
                                        // IsTermGrade true gives count 0. The same call with
                                        // course_term_type 2 takes the other arm and returns (100,
                                        // 2).
                                        if (IsYearSem1Grade)
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 100;
                                                theGradeTerms[1] = 2;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    if (IsSubTerm3Grade)
                                                    {
                                                        // Three-pair run for section code 2: count 3, with
                                                        // slots 1 to 3 filled for terms 11, 12 and 13.
                                                        theGradeTypes[0] = 3;
                                                        theGradeTypes[1] = 109;
                                                        theGradeTerms[1] = 11;
                                                        theGradeTypes[2] = 110;
                                                        theGradeTerms[2] = 12;
                                                        theGradeTypes[3] = 111;
                                                        theGradeTerms[3] = 13;
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        // Two-pair run for section code 2: count 2, with
                                                        // (102, 4) and (103, 5).
                                                        theGradeTypes[0] = 2;
                                                        theGradeTypes[1] = 102;
                                                        theGradeTerms[1] = 4;
                                                        theGradeTypes[2] = 103;
                                                        theGradeTerms[2] = 5;
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any course_term_type other than 1 begins at IsTermGrade,
                                        // so this arm has no count-0 outcome tied to
                                        // IsYearSem1Grade.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Within this block, section code 3 is the one section code that can
                            // yield either the term-1 pair or a three-pair run. The flags are read
                            // in the order IsYearSem1Grade (course_term_type 1 only), IsTermGrade,
                            // IsSubTerm1Grade, IsSubTerm3Grade.
                            case 3:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsYearSem1Grade)
                                        {
                                            // course_term_type 1 with IsYearSem1Grade gives the
                                            // single pair (116, 1). Section code 10 gives the same
                                            // pair for course_term_type 17.
                                            theGradeTypes[1] = 116;
                                            theGradeTerms[1] = 1;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                // IsTermGrade gives (101, 3), where 101 is 3 plus
                                                // 98, and the count stays 1.
                                                theGradeTypes[1] = 101;
                                                theGradeTerms[1] = 3;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    if (IsSubTerm3Grade)
                                                    {
                                                        // Count 3 with the run for terms 14, 15 and 16,
                                                        // whose types are 112, 113 and 114.
                                                        theGradeTypes[0] = 3;
                                                        theGradeTypes[1] = 112;
                                                        theGradeTerms[1] = 14;
                                                        theGradeTypes[2] = 113;
                                                        theGradeTerms[2] = 15;
                                                        theGradeTypes[3] = 114;
                                                        theGradeTerms[3] = 16;
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        // Count 2 with (104, 6) and (105, 7), the pairs for
                                                        // single-term codes 6 and 7 listed earlier in this
                                                        // block.
                                                        theGradeTypes[0] = 2;
                                                        theGradeTypes[1] = 104;
                                                        theGradeTerms[1] = 6;
                                                        theGradeTypes[2] = 105;
                                                        theGradeTerms[2] = 7;
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    // IsYearSem1Grade, IsTermGrade and IsSubTerm1Grade
                                                    // all false give count 0.
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When course_term_type is not 1, IsYearSem1Grade has no
                                        // effect. The same flags that gave (116, 1) above reach
                                        // IsTermGrade here.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 101;
                                            theGradeTerms[1] = 3;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 112;
                                                    theGradeTerms[1] = 14;
                                                    theGradeTypes[2] = 113;
                                                    theGradeTerms[2] = 15;
                                                    theGradeTypes[3] = 114;
                                                    theGradeTerms[3] = 16;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 104;
                                                    theGradeTerms[1] = 6;
                                                    theGradeTypes[2] = 105;
                                                    theGradeTerms[2] = 7;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Only this block and the GPA term 35 block accept section code 35. It
                            // reports (117, 35), the other pair outside the plus-98 offset.
                            case 35:
                                {
                                    theGradeTypes[1] = 117;
                                    theGradeTerms[1] = 35;
                                    return;
                                }

                            // Any section code not listed gives count 0, for example 1 or 17.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }

                // GPA term 11 accepts only section codes 11, 8 and 2. Each accepted path either
                // reports the single pair (109, 11) or clears the count. IsTermGrade and
                // IsYearSem1Grade are never read, and unlike GPA term 4, section code 4 is not
                // accepted.
                case 11:
                    {
                        switch (course_section_term_code)
                        {
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            case 8:
                                {
                                    // Section code 8 contributes (109, 11) only when
                                    // IsSubTerm1Grade is set, and both course_term_type arms give
                                    // that same answer.
                                    if (course_term_type == 17)
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            theGradeTypes[1] = 109;
                                            theGradeTerms[1] = 11;
                                            return;
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            theGradeTypes[1] = 109;
                                            theGradeTerms[1] = 11;
                                            return;
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Section code 2 needs both IsSubTerm1Grade and IsSubTerm3Grade to
                            // contribute; if either is false the count is 0. Under GPA term 4,
                            // IsSubTerm3Grade false still yields (102, 4).
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                return;
                                            }
                                            else
                                            {
                                                // IsSubTerm3Grade false gives count 0 because this
                                                // block has no pair for term 4.
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // When course_term_type is not 1, this arm reaches the
                                        // same outcomes: (109, 11) only with both flags set,
                                        // otherwise count 0.
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Section codes such as 4, 12 or 9 fall here and report nothing for
                            // GPA term 11.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }

                // GPA terms 8 and 12 accept section codes 11, 12, 4, 8 and 2. In this block,
                // section code 2 never reads IsTermGrade. With IsSubTerm3Grade set it reports two
                // pairs rather than three, and otherwise a single pair.
                case 8:
                case 12:
                    {
                        switch (course_section_term_code)
                        {
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            // Section code 12 gives (110, 12). Section codes 13 and 5 are not
                            // listed in this block and fall to the default.
                            case 12:
                                {
                                    theGradeTypes[1] = 110;
                                    theGradeTerms[1] = 12;
                                    return;
                                }

                            // Section code 4 gives (102, 4). This is also the single pair section
                            // code 2 reduces to below when IsSubTerm3Grade is false.
                            case 4:
                                {
                                    theGradeTypes[1] = 102;
                                    theGradeTerms[1] = 4;
                                    return;
                                }

                            // Section code 8 is handled as in most blocks: IsTermGrade gives (106,
                            // 8); IsSubTerm1Grade gives (109, 11) and (110, 12) with count 2;
                            // otherwise the count is 0.
                            case 8:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 2 skips IsTermGrade, so IsTermGrade true with
                            // IsSubTerm1Grade false gives count 0 rather than (100, 2).
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                // IsSubTerm3Grade true gives count 2 with (109, 11)
                                                // and (110, 12), the same pairs section code 8
                                                // expands to. There is no third pair for term 13 in
                                                // this block.
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                // IsSubTerm3Grade false leaves the count at 1 with
                                                // only (102, 4); no pair for term 5 is added here.
                                                theGradeTypes[1] = 102;
                                                theGradeTerms[1] = 4;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Example for the arm where course_term_type is not 1:
                                        // section 2, IsSubTerm1Grade true, IsSubTerm3Grade true
                                        // returns count 2 with terms 11 and 12.
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[1] = 102;
                                                theGradeTerms[1] = 4;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Section codes 13, 5, 9, 3 and any other unlisted code give count 0
                            // here.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }

                // GPA terms 9 and 14 accept section codes 11 to 14, 4, 5, 8, 9, 2 and 3. Section
                // codes 8, 9 and 2 behave as under GPA term 6. Section code 6 is not accepted, and
                // section code 3 contributes only on its IsSubTerm3Grade outcome.
                case 9:
                case 14:
                    {
                        switch (course_section_term_code)
                        {
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            case 12:
                                {
                                    theGradeTypes[1] = 110;
                                    theGradeTerms[1] = 12;
                                    return;
                                }

                            case 13:
                                {
                                    theGradeTypes[1] = 111;
                                    theGradeTerms[1] = 13;
                                    return;
                                }

                            // Section code 14 gives (112, 14), the single pair section code 3 can
                            // also produce below.
                            case 14:
                                {
                                    theGradeTypes[1] = 112;
                                    theGradeTerms[1] = 14;
                                    return;
                                }

                            case 4:
                                {
                                    theGradeTypes[1] = 102;
                                    theGradeTerms[1] = 4;
                                    return;
                                }

                            case 5:
                                {
                                    theGradeTypes[1] = 103;
                                    theGradeTerms[1] = 5;
                                    return;
                                }

                            // Section code 8 follows the usual order: (106, 8) for IsTermGrade,
                            // the two pairs for terms 11 and 12 for IsSubTerm1Grade, otherwise
                            // count 0.
                            case 8:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 9 gives (107, 9) for IsTermGrade, and otherwise count 2
                            // with (111, 13) and (112, 14) for IsSubTerm1Grade. Without either
                            // flag the count is 0.
                            case 9:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 107;
                                            theGradeTerms[1] = 9;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 111;
                                                theGradeTerms[1] = 13;
                                                theGradeTypes[2] = 112;
                                                theGradeTerms[2] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 107;
                                            theGradeTerms[1] = 9;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 111;
                                                theGradeTerms[1] = 13;
                                                theGradeTypes[2] = 112;
                                                theGradeTerms[2] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Traced example: theGPAterm 14, section 2, course_term_type 3,
                            // IsTermGrade false, IsSubTerm1Grade true and IsSubTerm3Grade true.
                            // This takes the second arm below and returns count 3 with terms 11,
                            // 12 and 13.
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 3 contributes only when IsSubTerm1Grade and
                            // IsSubTerm3Grade are both set, and then only as (112, 14). With
                            // IsSubTerm3Grade false the count is cleared, whereas GPA term 6 would
                            // report (104, 6).
                            case 3:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[1] = 112;
                                                theGradeTerms[1] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                // This block has no pair for term 6, so this outcome
                                                // reports nothing.
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // When course_term_type is not 1, this arm gives the same
                                        // results: (112, 14) only when both flags are set,
                                        // otherwise count 0.
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[1] = 112;
                                                theGradeTerms[1] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Section codes 6, 7, 10, 15, 16, 35 and any other unlisted code give
                            // count 0 for GPA terms 9 and 14.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }

                // GPA term 15 accepts single-term section codes 11 to 15 and 4 to 6, and section
                // codes 8, 9, 10, 2 and 3. Section code 10 reduces to one pair here. Section code
                // 3 with IsSubTerm3Grade set yields a two-pair run ending at term 15.
                case 15:
                    {
                        switch (course_section_term_code)
                        {
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            case 12:
                                {
                                    theGradeTypes[1] = 110;
                                    theGradeTerms[1] = 12;
                                    return;
                                }

                            case 13:
                                {
                                    theGradeTypes[1] = 111;
                                    theGradeTerms[1] = 13;
                                    return;
                                }

                            case 14:
                                {
                                    theGradeTypes[1] = 112;
                                    theGradeTerms[1] = 14;
                                    return;
                                }

                            // Section code 15 gives (113, 15). Section codes 16, 7 and 35 are not
                            // listed in this block and fall to the default.
                            case 15:
                                {
                                    theGradeTypes[1] = 113;
                                    theGradeTerms[1] = 15;
                                    return;
                                }

                            case 4:
                                {
                                    theGradeTypes[1] = 102;
                                    theGradeTerms[1] = 4;
                                    return;
                                }

                            case 5:
                                {
                                    theGradeTypes[1] = 103;
                                    theGradeTerms[1] = 5;
                                    return;
                                }

                            // Section code 6 gives (104, 6), the pair section code 3 reduces to
                            // below when IsSubTerm3Grade is false.
                            case 6:
                                {
                                    theGradeTypes[1] = 104;
                                    theGradeTerms[1] = 6;
                                    return;
                                }

                            // Section code 8 follows the usual order: IsTermGrade gives (106, 8),
                            // IsSubTerm1Grade gives two pairs, and otherwise the count is 0.
                            case 8:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 9 mirrors section code 8: IsTermGrade gives (107, 9),
                            // and IsSubTerm1Grade gives count 2 with terms 13 and 14.
                            case 9:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 107;
                                            theGradeTerms[1] = 9;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 111;
                                                theGradeTerms[1] = 13;
                                                theGradeTypes[2] = 112;
                                                theGradeTerms[2] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 107;
                                            theGradeTerms[1] = 9;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 111;
                                                theGradeTerms[1] = 13;
                                                theGradeTypes[2] = 112;
                                                theGradeTerms[2] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 10 under GPA term 15 never reads IsTermGrade or
                            // IsYearSem1Grade. It reports at most (113, 15), never (114, 16),
                            // (108, 10) or (116, 1).
                            case 10:
                                {
                                    if (course_term_type == 17)
                                    {
                                        // Example: section 10 with IsTermGrade true and
                                        // IsSubTerm1Grade false gives count 0. With
                                        // IsSubTerm1Grade true it gives count 1 with (113, 15).
                                        if (IsSubTerm1Grade)
                                        {
                                            theGradeTypes[1] = 113;
                                            theGradeTerms[1] = 15;
                                            return;
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            theGradeTypes[1] = 113;
                                            theGradeTerms[1] = 15;
                                            return;
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Section code 2 is the standard form: (100, 2) for IsTermGrade, the
                            // three-pair run 11 to 13 or the two-pair run 4 and 5 once
                            // IsSubTerm1Grade holds, otherwise count 0.
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 3 here reports two pairs when IsSubTerm3Grade is set,
                            // stopping at term 15, and the single pair (104, 6) when it is not.
                            // IsTermGrade is not read.
                            case 3:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                // The count is set to 2 so that the caller also
                                                // reads slot 2. The pairs are (112, 14) and (113,
                                                // 15), and no pair for term 16 is reported in this
                                                // block.
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 112;
                                                theGradeTerms[1] = 14;
                                                theGradeTypes[2] = 113;
                                                theGradeTerms[2] = 15;
                                                return;
                                            }
                                            else
                                            {
                                                // IsSubTerm3Grade false leaves the count at 1 with
                                                // (104, 6).
                                                theGradeTypes[1] = 104;
                                                theGradeTerms[1] = 6;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (IsSubTerm1Grade)
                                        {
                                            if (IsSubTerm3Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 112;
                                                theGradeTerms[1] = 14;
                                                theGradeTypes[2] = 113;
                                                theGradeTerms[2] = 15;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[1] = 104;
                                                theGradeTerms[1] = 6;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                    }
                                }

                            // Section codes 7, 16, 35 and any other unlisted code give count 0 for
                            // GPA term 15.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }

                // GPA term 35 repeats the GPA terms 3, 7, 10 and 16 block case for case: the same
                // section codes, the same IsYearSem1Grade gates and the same pairs. For equal
                // other inputs the outputs are therefore identical. Because the two blocks are
                // separate code, an edit to one does not reach the other.
                case 35:
                    {
                        switch (course_section_term_code)
                        {
                            case 11:
                                {
                                    theGradeTypes[1] = 109;
                                    theGradeTerms[1] = 11;
                                    return;
                                }

                            case 12:
                                {
                                    theGradeTypes[1] = 110;
                                    theGradeTerms[1] = 12;
                                    return;
                                }

                            case 13:
                                {
                                    theGradeTypes[1] = 111;
                                    theGradeTerms[1] = 13;
                                    return;
                                }

                            case 14:
                                {
                                    theGradeTypes[1] = 112;
                                    theGradeTerms[1] = 14;
                                    return;
                                }

                            case 15:
                                {
                                    theGradeTypes[1] = 113;
                                    theGradeTerms[1] = 15;
                                    return;
                                }

                            case 16:
                                {
                                    theGradeTypes[1] = 114;
                                    theGradeTerms[1] = 16;
                                    return;
                                }

                            case 4:
                                {
                                    theGradeTypes[1] = 102;
                                    theGradeTerms[1] = 4;
                                    return;
                                }

                            case 5:
                                {
                                    theGradeTypes[1] = 103;
                                    theGradeTerms[1] = 5;
                                    return;
                                }

                            case 6:
                                {
                                    theGradeTypes[1] = 104;
                                    theGradeTerms[1] = 6;
                                    return;
                                }

                            case 7:
                                {
                                    theGradeTypes[1] = 105;
                                    theGradeTerms[1] = 7;
                                    return;
                                }

                            // Section code 8 under GPA term 35: course_term_type 17 with
                            // IsYearSem1Grade gives count 0; otherwise IsTermGrade gives (106, 8),
                            // then IsSubTerm1Grade gives terms 11 and 12.
                            case 8:
                                {
                                    if (course_term_type == 17)
                                    {
                                        // The IsYearSem1Grade check comes first, so with
                                        // course_term_type 17 it clears the count before
                                        // IsTermGrade is read.
                                        if (IsYearSem1Grade)
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 106;
                                                theGradeTerms[1] = 8;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For course_term_type other than 17, IsYearSem1Grade is
                                        // ignored and evaluation starts at IsTermGrade.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 106;
                                            theGradeTerms[1] = 8;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 109;
                                                theGradeTerms[1] = 11;
                                                theGradeTypes[2] = 110;
                                                theGradeTerms[2] = 12;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 9 follows the same gates: count 0 for course_term_type
                            // 17 with IsYearSem1Grade, (107, 9) for IsTermGrade, otherwise terms
                            // 13 and 14 for IsSubTerm1Grade.
                            case 9:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsYearSem1Grade)
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 107;
                                                theGradeTerms[1] = 9;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 111;
                                                    theGradeTerms[1] = 13;
                                                    theGradeTypes[2] = 112;
                                                    theGradeTerms[2] = 14;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 107;
                                            theGradeTerms[1] = 9;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 111;
                                                theGradeTerms[1] = 13;
                                                theGradeTypes[2] = 112;
                                                theGradeTerms[2] = 14;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 10 with course_term_type 17 and IsYearSem1Grade gives
                            // (116, 1), as in the GPA terms 3, 7, 10 and 16 block. Otherwise the
                            // results are (108, 10), or count 2 with terms 15 and 16, or count 0.
                            case 10:
                                {
                                    if (course_term_type == 17)
                                    {
                                        if (IsYearSem1Grade)
                                        {
                                            theGradeTypes[1] = 116;
                                            theGradeTerms[1] = 1;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 108;
                                                theGradeTerms[1] = 10;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 113;
                                                    theGradeTerms[1] = 15;
                                                    theGradeTypes[2] = 114;
                                                    theGradeTerms[2] = 16;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With course_term_type other than 17, the term-1 pair
                                        // cannot occur, and IsTermGrade gives (108, 10).
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 108;
                                            theGradeTerms[1] = 10;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                theGradeTypes[0] = 2;
                                                theGradeTypes[1] = 113;
                                                theGradeTerms[1] = 15;
                                                theGradeTypes[2] = 114;
                                                theGradeTerms[2] = 16;
                                                return;
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 2 with course_term_type 1 and IsYearSem1Grade gives
                            // count 0. Past that gate, the three-pair and two-pair runs are the
                            // same as in the other blocks.
                            case 2:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsYearSem1Grade)
                                        {
                                            theGradeTypes[0] = 0;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 100;
                                                theGradeTerms[1] = 2;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    if (IsSubTerm3Grade)
                                                    {
                                                        // Count 3 with terms 11, 12 and 13, the widest
                                                        // result any branch writes.
                                                        theGradeTypes[0] = 3;
                                                        theGradeTypes[1] = 109;
                                                        theGradeTerms[1] = 11;
                                                        theGradeTypes[2] = 110;
                                                        theGradeTerms[2] = 12;
                                                        theGradeTypes[3] = 111;
                                                        theGradeTerms[3] = 13;
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        theGradeTypes[0] = 2;
                                                        theGradeTypes[1] = 102;
                                                        theGradeTerms[1] = 4;
                                                        theGradeTypes[2] = 103;
                                                        theGradeTerms[2] = 5;
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When course_term_type is not 1, this arm starts at
                                        // IsTermGrade and never reaches the IsYearSem1Grade gate.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 100;
                                            theGradeTerms[1] = 2;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 109;
                                                    theGradeTerms[1] = 11;
                                                    theGradeTypes[2] = 110;
                                                    theGradeTerms[2] = 12;
                                                    theGradeTypes[3] = 111;
                                                    theGradeTerms[3] = 13;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 102;
                                                    theGradeTerms[1] = 4;
                                                    theGradeTypes[2] = 103;
                                                    theGradeTerms[2] = 5;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // Section code 3 with course_term_type 1 and IsYearSem1Grade gives
                            // (116, 1). Otherwise the results are (101, 3), count 3 with terms 14
                            // to 16, count 2 with terms 6 and 7, or count 0.
                            case 3:
                                {
                                    if (course_term_type == 1)
                                    {
                                        if (IsYearSem1Grade)
                                        {
                                            theGradeTypes[1] = 116;
                                            theGradeTerms[1] = 1;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsTermGrade)
                                            {
                                                theGradeTypes[1] = 101;
                                                theGradeTerms[1] = 3;
                                                return;
                                            }
                                            else
                                            {
                                                if (IsSubTerm1Grade)
                                                {
                                                    if (IsSubTerm3Grade)
                                                    {
                                                        // Count 3 with (112, 14), (113, 15) and (114, 16).
                                                        theGradeTypes[0] = 3;
                                                        theGradeTypes[1] = 112;
                                                        theGradeTerms[1] = 14;
                                                        theGradeTypes[2] = 113;
                                                        theGradeTerms[2] = 15;
                                                        theGradeTypes[3] = 114;
                                                        theGradeTerms[3] = 16;
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        // Count 2 with (104, 6) and (105, 7).
                                                        theGradeTypes[0] = 2;
                                                        theGradeTypes[1] = 104;
                                                        theGradeTerms[1] = 6;
                                                        theGradeTypes[2] = 105;
                                                        theGradeTerms[2] = 7;
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 0;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For course_term_type other than 1, IsYearSem1Grade has
                                        // no effect and the term-1 pair cannot occur.
                                        if (IsTermGrade)
                                        {
                                            theGradeTypes[1] = 101;
                                            theGradeTerms[1] = 3;
                                            return;
                                        }
                                        else
                                        {
                                            if (IsSubTerm1Grade)
                                            {
                                                if (IsSubTerm3Grade)
                                                {
                                                    theGradeTypes[0] = 3;
                                                    theGradeTypes[1] = 112;
                                                    theGradeTerms[1] = 14;
                                                    theGradeTypes[2] = 113;
                                                    theGradeTerms[2] = 15;
                                                    theGradeTypes[3] = 114;
                                                    theGradeTerms[3] = 16;
                                                    return;
                                                }
                                                else
                                                {
                                                    theGradeTypes[0] = 2;
                                                    theGradeTypes[1] = 104;
                                                    theGradeTerms[1] = 6;
                                                    theGradeTypes[2] = 105;
                                                    theGradeTerms[2] = 7;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                theGradeTypes[0] = 0;
                                                return;
                                            }
                                        }
                                    }
                                }

                            // When theGPAterm and the section term are both 35, the result is the
                            // one pair (117, 35), whose type is not the term plus 98.
                            case 35:
                                {
                                    theGradeTypes[1] = 117;
                                    theGradeTerms[1] = 35;
                                    return;
                                }

                            // Any section code not listed above gives count 0 for GPA term 35, the
                            // same as in the GPA terms 3, 7, 10 and 16 block.
                            default:
                                {
                                    theGradeTypes[0] = 0;
                                    return;
                                }
                        }
                    }
            }
        }
    }
}
