/*
 * Works out which grade-type codes count toward cumulative credit for a course. It is all one
 * static method, GetCumCreditCrs. The method first picks a block by theGPAterm. Inside that block
 * it picks a case by course_section_term_code. Then it either writes a fixed code or walks the
 * grade flags in a set order. The answer is a six-slot int array: slot 0 holds how many codes
 * follow in slots 1 to 3. The method reads no fields and writes only its out array, so the result
 * depends on the arguments alone and calls can come in any order.
 */
using System.Data.SqlClient;
using System.Net.Mail;

namespace DorneNia
{
    public partial class Grades : Grades_thread_safe
    {
        /// <summary>
        /// Returns its answer through theGradeTypes, not a return value. theGPAterm picks the block
        /// and course_section_term_code picks the case inside it. course_term_type picks between
        /// two flag chains; in all but one case these differ only by an IsYearSem1Grade test at the
        /// front. The flags are tested in priority order, so when several are true the first one
        /// reached decides the result. IsSubTerm3Grade is read only after IsSubTerm1Grade is found
        /// true. Example: theGPAterm 2, section code 2, course_term_type 1, with IsSubTerm1Grade
        /// and IsSubTerm3Grade true, yields {3, 109, 110, 111, 0, 0}.
        /// </summary>
        public static void GetCumCreditCrs(int theGPAterm, int course_term_type, int course_section_term_code,
            bool IsYearSem1Grade, bool IsTermGrade, bool IsSubTerm1Grade, bool IsSubTerm3Grade, out int[] theGradeTypes)
        {
            // Slot 0 is a count and slots 1 to 3 hold codes. In every case branch below, the count
            // matches the number of code slots written, and 0 means nothing is counted. The
            // starting count is 1, so branches that name a single code only set slot 1. Slots 4
            // and 5 are never written here and stay 0. A new array is built on each call, so a
            // caller never sees values left from an earlier call.
            theGradeTypes = new int[6] { 1, 0, 0, 0, 0, 0 };

            // No case label below matches 0, so for theGPAterm 0 the array leaves the method as
            // {0, 0, 0, 0, 0, 0} whatever the other arguments are.
            if (theGPAterm == 0)
                theGradeTypes[0] = 0;

            // Each block below handles one theGPAterm value, or a group of values that share one
            // mapping. A theGPAterm value with no case label skips the switch entirely. It then
            // returns the array as set above: {1, 0, 0, 0, 0, 0}, or all zeros for 0.
            switch (theGPAterm)
            {
                // This block has the fewest outcomes of any. Only section codes 11 and 4 map
                // straight to a code. Its flag-driven cases 8 and 2 never return more than one
                // code. Every other section code is excluded by the default.
                case 4: // Nontraditional            
                    // The inner switch is on course_section_term_code alone. course_term_type is
                    // looked at only inside the flag-driven cases.
                    switch (course_section_term_code)
                    {
                        // Section codes that map straight to one code ignore all four flags and
                        // course_term_type, and leave the count at its starting 1. Here 11 gives
                        // 109 and 4 gives 102, each the section code plus 98. Every direct mapping
                        // in this method follows that rule except section code 35.
                        case 11:
                            theGradeTypes[1] = 109;
                            break;
                        case 4:
                            theGradeTypes[1] = 102;
                            break;
                        // Case 8 is the first flag-driven case. When course_term_type is 17 the
                        // chain starts with IsYearSem1Grade; otherwise that flag is skipped and
                        // the chain starts at IsTermGrade. Apart from that first test the two
                        // branches are the same, so with IsYearSem1Grade false both give the same
                        // result.
                        case 8:
                            if (course_term_type == 17)
                            {
                                // IsYearSem1Grade and IsTermGrade both set the count to 0 here.
                                // Only IsSubTerm1Grade counts, as the single code 109. With no
                                // flag true, the final else also sets the count to 0, so
                                // IsSubTerm1Grade is the only way to a non-zero count.
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                    theGradeTypes[1] = 109;
                                // Feb 2023, added else for if no_term_type is hidden, but nontradtional, CDR-9493, commit 38985
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // Without course_term_type 17, IsYearSem1Grade is not read, so a
                                // true value there is ignored and the other flags decide. Example:
                                // IsYearSem1Grade and IsSubTerm1Grade true with course_term_type 5
                                // gives {1, 109, 0, 0, 0, 0}. The same flags with course_term_type
                                // 17 give a count of 0.
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                    theGradeTypes[1] = 109;
                                // Feb 2023, added else for if no_term_type is hidden, but nontradtional, CDR-9493, commit 38985
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 2 tests course_term_type against 1, not 17, to decide whether
                        // IsYearSem1Grade is read. The IsSubTerm1Grade path then splits again on
                        // IsSubTerm3Grade.
                        case 2:
                            if (course_term_type == 1)
                            {
                                // IsYearSem1Grade and IsTermGrade are both excluded before
                                // IsSubTerm1Grade is reached, so neither can produce a code in
                                // this case.
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    // IsSubTerm3Grade only chooses between two single codes here:
                                    // true gives 109, false gives 102. The count stays 1 either
                                    // way. In the online blocks the same split yields two or three
                                    // codes.
                                    if (IsSubTerm3Grade)
                                        theGradeTypes[1] = 109;
                                    else
                                        theGradeTypes[1] = 102;
                                }
                                // Feb 2023, added else for if no_term_type is hidden, but nontradtional, CDR-9493, commit 38985
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // This is the same chain without the IsYearSem1Grade test.
                                // IsTermGrade sets the count to 0, and the IsSubTerm3Grade split
                                // repeats the codes 109 and 102 from above.
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                        theGradeTypes[1] = 109;
                                    else
                                        theGradeTypes[1] = 102;
                                }
                                // Feb 2023, added else for if no_term_type is hidden, but nontradtional, CDR-9493, commit 38985
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Any section code not listed sets the count to 0 for this theGPAterm.
                        // That includes codes the online blocks do map, such as 12 or 35.
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;  // case 4

                // Three theGPAterm values share this block, so an edit here changes the result for
                // all three. Compared with the block above, it adds direct codes 12, 13 and 5 and
                // a case 9. It also counts IsTermGrade in cases 8 and 2 instead of excluding it.
                case 2:     // Online Arts & Science   
                case 5:     // Online Community Development  
                case 13:     // Online Adult Learning  
                    // The direct codes come first. Cases 8, 9 and 2 depend on the flags, and
                    // anything else falls to the default.
                    switch (course_section_term_code)
                    {
                        // Direct codes 11, 12, 13, 4 and 5 give 109, 110, 111, 102 and 103, each
                        // being the section code plus 98. Example: section code 13 with any flags
                        // yields {1, 111, 0, 0, 0, 0}.
                        case 11:
                            theGradeTypes[1] = 109;
                            break;
                        case 12:
                            theGradeTypes[1] = 110;
                            break;
                        case 13:
                            theGradeTypes[1] = 111;
                            break;
                        case 4:
                            theGradeTypes[1] = 102;
                            break;
                        case 5:
                            theGradeTypes[1] = 103;
                            break;
                        // In case 8 here, IsTermGrade counts as the single code 106, and
                        // IsSubTerm1Grade returns two codes rather than one.
                        case 8:
                            if (course_term_type == 17)
                            {
                                // The order of tests matters. A call with both IsYearSem1Grade and
                                // IsTermGrade true under course_term_type 17 is excluded, because
                                // IsYearSem1Grade is tested first and ends the chain.
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    // Slot 0 is raised to 2 together with the two codes in slots 1
                                    // and 2, so count and contents stay in step. Slot 3 keeps its
                                    // starting 0.
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // Without course_term_type 17 the chain drops IsYearSem1Grade.
                                // IsTermGrade then gives 106, and IsSubTerm1Grade gives the pair
                                // 109 and 110, as above.
                                if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 9 in this block counts only IsSubTerm1Grade, as the single code
                        // 111. IsYearSem1Grade and IsTermGrade are excluded. The other blocks that
                        // have a case 9 count IsTermGrade as 107 and return the pair 111 and 112
                        // for IsSubTerm1Grade.
                        case 9:
                            if (course_term_type == 17)
                            {
                                // With course_term_type 17, the only path to a non-zero count is
                                // IsYearSem1Grade false, IsTermGrade false and IsSubTerm1Grade
                                // true.
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                    theGradeTypes[1] = 111;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // The other branch gives the same single code 111 and the same
                                // exclusions, minus the IsYearSem1Grade test.
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                    theGradeTypes[1] = 111;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Once past IsYearSem1Grade, case 2 can end four ways. IsTermGrade gives
                        // {1, 100}. IsSubTerm1Grade with IsSubTerm3Grade gives {3, 109, 110, 111}.
                        // IsSubTerm1Grade alone gives {2, 102, 103}. No flag gives a count of 0.
                        case 2:
                            if (course_term_type == 1)
                            {
                                // Under course_term_type 1, a true IsYearSem1Grade excludes the
                                // course even if IsTermGrade or IsSubTerm1Grade is also true.
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    // With IsSubTerm3Grade true, three codes are returned in slots
                                    // 1 to 3. That is the largest count this method ever produces.
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        // Without IsSubTerm3Grade only the two codes 102 and 103
                                        // are returned, and slot 3 keeps its starting 0.
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // These are the same outcomes as in the course_term_type 1 branch,
                                // minus the IsYearSem1Grade exclusion at its head.
                                if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Unlisted section codes, such as 6, 14 or 35, set the count to 0 in this
                        // block.
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;  // case 2,5,13

                // This block keeps everything in the block for 2, 5 and 13 except case 9. It adds
                // direct codes 14 and 6, a case 9 that counts IsTermGrade, and a case 3.
                case 6:       // Online Clinical Nursing
                    switch (course_section_term_code)
                    {
                        case 11:
                            theGradeTypes[1] = 109;
                            break;
                        case 12:
                            theGradeTypes[1] = 110;
                            break;
                        case 13:
                            theGradeTypes[1] = 111;
                            break;
                        // Code 14 gives 112, still the section code plus 98.
                        case 14:
                            theGradeTypes[1] = 112;
                            break;

                        case 4:
                            theGradeTypes[1] = 102;
                            break;
                        case 5:
                            theGradeTypes[1] = 103;
                            break;
                        // Code 6 gives 104, extending the run where 4, 5 and 6 map to 102, 103 and
                        // 104.
                        case 6:
                            theGradeTypes[1] = 104;
                            break;

                        // Case 8 here gives the same results as case 8 in the block for 2, 5 and
                        // 13: 106 for IsTermGrade and the pair 109, 110 for IsSubTerm1Grade.
                        case 8:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 9 follows case 8 one step along. IsTermGrade gives 107 instead of
                        // 106, and IsSubTerm1Grade gives the pair 111, 112 instead of 109, 110.
                        case 9:
                            if (course_term_type == 17)
                            {
                                // Under course_term_type 17, IsYearSem1Grade still excludes the
                                // course before IsTermGrade can yield 107.
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // Without course_term_type 17 the same 107 and 111, 112 results
                                // apply, with IsYearSem1Grade ignored.
                                if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Case 2 has the same four outcomes as in the block for 2, 5 and 13: 100,
                        // the triple 109 to 111, the pair 102 and 103, or 0.
                        case 2:
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }

                            break;
                        // Case 3 excludes IsYearSem1Grade and IsTermGrade and returns a single
                        // code for IsSubTerm1Grade. The code is 112 when IsSubTerm3Grade is also
                        // true, otherwise 104. Example: course_term_type 5 with only
                        // IsSubTerm1Grade true yields {1, 104, 0, 0, 0, 0}.
                        case 3:
                            if (course_term_type == 1)
                            {
                                // IsYearSem1Grade and IsTermGrade both end the chain with a count
                                // of 0, so neither lets IsSubTerm1Grade be tested.
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    // Unlike case 2, the IsSubTerm3Grade split here changes which
                                    // single code is returned, not how many.
                                    if (IsSubTerm3Grade)
                                        theGradeTypes[1] = 112;
                                    else
                                        theGradeTypes[1] = 104;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // Outside course_term_type 1 the same split applies, with
                                // IsYearSem1Grade not read.
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                        theGradeTypes[1] = 112;
                                    else
                                        theGradeTypes[1] = 104;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Section codes not listed here, such as 7, 10 or 35, set the count to 0.
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;  // case 6

                // Four theGPAterm values share this block. The theGPAterm 35 block below gives the
                // same result for every section code, so the two stay matched only if both are
                // edited together. This block has the widest direct list: codes 4 to 7, 11 to 16,
                // and 35. Its cases 10 and 3 are among the few places where IsYearSem1Grade yields
                // a code instead of exclusion.
                case 3:     // Online Business
                case 7:     // Online Human & Social Services
                case 10:     // Online Health & Wellness Professions  
                case 16:     // Online Behavioral Health
                    switch (course_section_term_code)
                    {
                        case 11:
                            theGradeTypes[1] = 109;
                            break;
                        case 12:
                            theGradeTypes[1] = 110;
                            break;
                        case 13:
                            theGradeTypes[1] = 111;
                            break;
                        case 14:
                            theGradeTypes[1] = 112;
                            break;
                        // Codes 15 and 16 give 113 and 114, so the plus-98 rule holds across the
                        // whole run 11 to 16.
                        case 15:
                            theGradeTypes[1] = 113;
                            break;
                        case 16:
                            theGradeTypes[1] = 114;
                            break;

                        case 4:
                            theGradeTypes[1] = 102;
                            break;
                        case 5:
                            theGradeTypes[1] = 103;
                            break;
                        case 6:
                            theGradeTypes[1] = 104;
                            break;
                        // Code 7 gives 105, completing the run where 4 to 7 map to 102 to 105.
                        case 7:
                            theGradeTypes[1] = 105;
                            break;

                        // Cases 8 and 9 here give the same results as in the theGPAterm 6 block.
                        case 8:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 9 returns 107 for IsTermGrade or the pair 111 and 112 for
                        // IsSubTerm1Grade. IsYearSem1Grade under course_term_type 17 is excluded.
                        case 9:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 10 is one step after case 9: IsTermGrade gives 108, and
                        // IsSubTerm1Grade gives the pair 113 and 114. Unlike cases 8 and 9,
                        // IsYearSem1Grade under course_term_type 17 is counted here.
                        case 10:
                            if (course_term_type == 17)
                            {
                                // IsYearSem1Grade counts as the single code 116 only in cases 10
                                // and 3 of this block and of the theGPAterm 35 block. Everywhere
                                // else that flag sets the count to 0.
                                if (IsYearSem1Grade)
                                    theGradeTypes[1] = 116;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 108;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 113;
                                    theGradeTypes[2] = 114;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // Outside course_term_type 17 the 116 result cannot occur, because
                                // IsYearSem1Grade is never read on this path.
                                if (IsTermGrade)
                                    theGradeTypes[1] = 108;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 113;
                                    theGradeTypes[2] = 114;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Case 2 matches the earlier online blocks: 100, the triple 109 to 111,
                        // the pair 102 and 103, or 0.
                        case 2:
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }

                            break;
                        // Case 3 in this block counts every flag. IsYearSem1Grade gives 116 and
                        // IsTermGrade gives 101. IsSubTerm1Grade with IsSubTerm3Grade gives the
                        // triple 112, 113, 114, and IsSubTerm1Grade alone gives the pair 104, 105.
                        // The count is 0 only when no flag is true.
                        case 3:
                            if (course_term_type == 1)
                            {
                                // Here the IsYearSem1Grade test is tied to course_term_type 1, not
                                // 17, just as in case 2.
                                if (IsYearSem1Grade)
                                    theGradeTypes[1] = 116;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 101;
                                else if (IsSubTerm1Grade)
                                {
                                    // The triple starts at 112, three codes after the 109 where
                                    // case 2's triple starts.
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 112;
                                        theGradeTypes[2] = 113;
                                        theGradeTypes[3] = 114;
                                    }
                                    else
                                    {
                                        // The pair 104 and 105 takes the place of case 2's pair
                                        // 102 and 103.
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 104;
                                        theGradeTypes[2] = 105;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // Without course_term_type 1, IsTermGrade is tested first and
                                // gives 101, and the IsSubTerm1Grade split stays the same.
                                if (IsTermGrade)
                                    theGradeTypes[1] = 101;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 112;
                                        theGradeTypes[2] = 113;
                                        theGradeTypes[3] = 114;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 104;
                                        theGradeTypes[2] = 105;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Section code 35 maps to 117, the one direct mapping that is not the
                        // section code plus 98. Only this block and the theGPAterm 35 block list
                        // it; the other blocks send 35 to their default and exclude the course.
                        case 35: // TERM+
                            theGradeTypes[1] = 117;
                            break;

                        // Anything outside 2 to 16 and 35 sets the count to 0, and so does code 1.
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;  // case 3,7,10,16

                // This block has no direct-code case labels. Section code 11 is handled in the
                // default instead. Every result here is either a count of 0 or the single code
                // 109.
                case 11:     // By Independent Study
                    switch (course_section_term_code)
                    {
                        // Case 8 here behaves like case 8 of the theGPAterm 4 block: only
                        // IsSubTerm1Grade counts, as 109.
                        case 8:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                    theGradeTypes[1] = 109;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                    theGradeTypes[1] = 109;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 2 counts only IsSubTerm1Grade together with IsSubTerm3Grade.
                        // IsSubTerm1Grade alone is excluded, unlike case 2 in every other block.
                        case 2:
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    // Both flags true gives 109. IsSubTerm1Grade without
                                    // IsSubTerm3Grade sets the count to 0.
                                    if (IsSubTerm3Grade)
                                        theGradeTypes[1] = 109;
                                    else
                                        theGradeTypes[0] = 0;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // The other branch has the same rule, with IsYearSem1Grade not
                                // read.
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                        theGradeTypes[1] = 109;
                                    else
                                        theGradeTypes[0] = 0;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // The default holds the one direct mapping of this block. Section code 11
                        // has no case label here, so it reaches this test and gets 109. Every
                        // other unlisted code sets the count to 0, so the result is the same as a
                        // separate case 11 would give.
                        default:
                            if (course_section_term_code == 11)
                                theGradeTypes[1] = 109;
                            else
                                theGradeTypes[0] = 0;
                            break;
                    }
                    break; // case 11

                // Two theGPAterm values share this block. It has direct codes 11, 12 and 4, and a
                // case 8 that counts IsTermGrade. Its case 2 IsSubTerm3Grade split yields either
                // the pair 109, 110 or the single 102.
                case 8:     //  School of Nursing          
                case 12:     //  School of Education 
                    switch (course_section_term_code)
                    {
                        case 11:
                            theGradeTypes[1] = 109;
                            break;
                        case 12:
                            theGradeTypes[1] = 110;
                            break;

                        case 4:
                            theGradeTypes[1] = 102;
                            break;

                        // Case 8 gives 106 for IsTermGrade and the pair 109 and 110 for
                        // IsSubTerm1Grade, the same as in the online blocks.
                        case 8:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        case 2:
                            // In this course_term_type 1 branch the chain goes straight from
                            // IsYearSem1Grade to IsSubTerm1Grade, with no IsTermGrade test. So
                            // with IsTermGrade and IsSubTerm1Grade both true, this branch returns
                            // the IsSubTerm1Grade codes. The branch below returns a count of 0 for
                            // the same flags.
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    // IsSubTerm3Grade here yields two codes, 109 and 110, where
                                    // other blocks return a triple. Without it, the single code
                                    // 102 is kept at the starting count of 1.
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                    }
                                    else
                                        theGradeTypes[1] = 102;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // This branch starts with IsTermGrade, which sets the count to 0,
                                // before the same IsSubTerm1Grade split.
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                    }
                                    else
                                        theGradeTypes[1] = 102;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Codes 5, 13 and the rest not listed set the count to 0 for Nursing and
                        // Education.
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;  // case 8, 12

                // Two theGPAterm values share this block. It has direct codes 11 to 14, 4 and 5,
                // and cases 8 and 9 as in the theGPAterm 6 block. Case 2 has the full four
                // outcomes. Case 3 counts only IsSubTerm1Grade together with IsSubTerm3Grade.
                case 9:     // Online University College 9 16 weeks or Online  SON
                case 14:    // OADE 9 10 week sessions or  SON
                    switch (course_section_term_code)
                    {
                        case 11:
                            theGradeTypes[1] = 109;
                            break;
                        case 12:
                            theGradeTypes[1] = 110;
                            break;
                        case 13:
                            theGradeTypes[1] = 111;
                            break;
                        case 14:
                            theGradeTypes[1] = 112;
                            break;

                        // Codes 4 and 5 map to 102 and 103. Code 6, mapped in other blocks, falls
                        // to the default here.
                        case 4:
                            theGradeTypes[1] = 102;
                            break;
                        case 5:
                            theGradeTypes[1] = 103;
                            break;

                        // Case 8 gives 106 or the pair 109, 110, the same as in the theGPAterm 6
                        // block.
                        case 8:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 9 gives 107 or the pair 111, 112, the same as in the theGPAterm 6
                        // block.
                        case 9:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Case 2 returns 100, the triple 109 to 111, the pair 102 and 103, or 0,
                        // as in the other online blocks.
                        case 2:
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 3 returns the single code 112 only when IsSubTerm1Grade and
                        // IsSubTerm3Grade are both true. Every other combination is excluded,
                        // including IsSubTerm1Grade alone, which the theGPAterm 6 block counts as
                        // 104.
                        case 3:
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    // Example: course_term_type 1 with only IsSubTerm1Grade and
                                    // IsSubTerm3Grade true yields {1, 112, 0, 0, 0, 0}. Dropping
                                    // IsSubTerm3Grade yields all zeros.
                                    if (IsSubTerm3Grade)
                                        theGradeTypes[1] = 112;
                                    else
                                        theGradeTypes[0] = 0;// 04.26.2012  must not count t3 if numericGradestartDate < 4/2/2012
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // Without course_term_type 1, the same rule applies after the
                                // IsTermGrade exclusion.
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                        theGradeTypes[1] = 112;
                                    else
                                        theGradeTypes[0] = 0; // 04.26.2012  must not count t3  if numericGradestartDate < 4/2/2012
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Section codes 6, 7, 10, 15, 16, 35 and others not listed set the count
                        // to 0 here.
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;  // case 9 14

                // This block covers one theGPAterm value. Its direct list runs 11 to 15 and 4 to
                // 6. It adds a case 10 that counts only IsSubTerm1Grade, and a case 3 that returns
                // at most two codes.
                case 15: // Online University College 15 16 weeks or Online  DNP
                    switch (course_section_term_code)
                    {
                        case 11:
                            theGradeTypes[1] = 109;
                            break;
                        case 12:
                            theGradeTypes[1] = 110;
                            break;
                        case 13:
                            theGradeTypes[1] = 111;
                            break;
                        case 14:
                            theGradeTypes[1] = 112;
                            break;
                        case 15:
                            theGradeTypes[1] = 113;
                            break;

                        case 4:
                            theGradeTypes[1] = 102;
                            break;
                        case 5:
                            theGradeTypes[1] = 103;
                            break;  // Yr End Sem 1
                        case 6: // Yr End Sem 3 grade (added Mar 2013)
                            theGradeTypes[1] = 104;
                            break;

                        // Case 8 returns 106 or the pair 109, 110, matching the other online
                        // blocks.
                        case 8:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 9 returns 107 or the pair 111, 112.
                        case 9:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 10 here differs from the block for 3, 7, 10 and 16. IsYearSem1Grade
                        // and IsTermGrade are excluded, and IsSubTerm1Grade gives the single code
                        // 113 instead of the pair 113, 114.
                        case 10:
                            if (course_term_type == 17)
                            {
                                // Under course_term_type 17, IsYearSem1Grade sets the count to 0
                                // here rather than yielding 116.
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                    theGradeTypes[1] = 113;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;
                                else if (IsSubTerm1Grade)
                                    theGradeTypes[1] = 113;
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Case 2 has the usual four outcomes: 100, the triple 109 to 111, the pair
                        // 102 and 103, or 0.
                        case 2:
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 3 excludes IsYearSem1Grade and IsTermGrade. IsSubTerm1Grade with
                        // IsSubTerm3Grade gives the pair 112, 113 with count 2; IsSubTerm1Grade
                        // alone gives the single 104. Example: course_term_type 1 with only
                        // IsSubTerm1Grade and IsSubTerm3Grade true yields {2, 112, 113, 0, 0, 0}.
                        case 3:
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[0] = 0;// 04.26.2012  must not count t1  if numericGradestartDate < 4/2/2012 
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)  //  04.26.2012  if numericGradestartDate < 4/2/2012
                                    {
                                        // The count of 2 agrees with the two codes in slots 1 and
                                        // 2. This is one code fewer than the triple case 3 returns
                                        // in the block for 3, 7, 10 and 16.
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 112;
                                        theGradeTypes[2] = 113;
                                    }
                                    else //  04.26.2012  if numericGradestartDate < 4/2/2012
                                        theGradeTypes[1] = 104;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                // Without course_term_type 1, IsTermGrade is tested first and sets
                                // the count to 0, and the IsSubTerm1Grade split stays the same.
                                if (IsTermGrade)
                                    theGradeTypes[0] = 0;  // 04.26.2012  must not count t1  if numericGradestartDate < 4/2/2012
                                else if (IsSubTerm1Grade)
                                {
                                    // The same pair 112, 113 or single 104 results apply on this
                                    // branch.
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 112;
                                        theGradeTypes[2] = 113;
                                    }
                                    else //  04.26.2012  if numericGradestartDate < 4/2/2012
                                        theGradeTypes[1] = 104;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Codes 7, 16, 35 and others not listed set the count to 0 for this
                        // theGPAterm.
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    break;  // case 15

                // Every section code here gets the same result as in the block for 3, 7, 10 and
                // 16. That includes 35 giving 117 and IsYearSem1Grade being counted as 116 in
                // cases 10 and 3. Editing one of the two blocks without the other makes them give
                // different answers.
                case 35: // TERM+ 10 week sessions
                    switch (course_section_term_code)
                    {
                        case 11:
                            theGradeTypes[1] = 109;
                            break;
                        case 12:
                            theGradeTypes[1] = 110;
                            break;
                        case 13:
                            theGradeTypes[1] = 111;
                            break;
                        case 14:
                            theGradeTypes[1] = 112;
                            break;
                        case 15:
                            theGradeTypes[1] = 113;
                            break;
                        case 16:
                            theGradeTypes[1] = 114;
                            break;

                        case 4:
                            theGradeTypes[1] = 102;
                            break;
                        case 5:
                            theGradeTypes[1] = 103;
                            break;
                        case 6:
                            theGradeTypes[1] = 104;
                            break;
                        case 7:
                            theGradeTypes[1] = 105;
                            break;

                        // Case 8 returns 106 or the pair 109, 110, as in the matching block.
                        case 8:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 106;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 109;
                                    theGradeTypes[2] = 110;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 9 returns 107 or the pair 111, 112.
                        case 9:
                            if (course_term_type == 17)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 107;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 111;
                                    theGradeTypes[2] = 112;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 10 counts all three of its paths: 116 for IsYearSem1Grade under
                        // course_term_type 17, 108 for IsTermGrade, and the pair 113, 114 for
                        // IsSubTerm1Grade.
                        case 10:
                            if (course_term_type == 17)
                            {
                                // Example: course_term_type 17 with IsYearSem1Grade true yields
                                // {1, 116, 0, 0, 0, 0}, whatever the other flags are.
                                if (IsYearSem1Grade)
                                    theGradeTypes[1] = 116;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 108;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 113;
                                    theGradeTypes[2] = 114;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 108;
                                else if (IsSubTerm1Grade)
                                {
                                    theGradeTypes[0] = 2;
                                    theGradeTypes[1] = 113;
                                    theGradeTypes[2] = 114;
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;

                        // Case 2 returns 100, the triple 109 to 111, the pair 102 and 103, or 0.
                        case 2:
                            if (course_term_type == 1)
                            {
                                if (IsYearSem1Grade)
                                    theGradeTypes[0] = 0;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 100;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 109;
                                        theGradeTypes[2] = 110;
                                        theGradeTypes[3] = 111;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 102;
                                        theGradeTypes[2] = 103;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Case 3 gives 116, 101, the triple 112 to 114, or the pair 104 and 105,
                        // the same as the matching block.
                        case 3:
                            if (course_term_type == 1)
                            {
                                // Here IsYearSem1Grade is tied to course_term_type 1 and gives
                                // 116, not an exclusion.
                                if (IsYearSem1Grade)
                                    theGradeTypes[1] = 116;
                                else if (IsTermGrade)
                                    theGradeTypes[1] = 101;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 112;
                                        theGradeTypes[2] = 113;
                                        theGradeTypes[3] = 114;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 104;
                                        theGradeTypes[2] = 105;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            else
                            {
                                if (IsTermGrade)
                                    theGradeTypes[1] = 101;
                                else if (IsSubTerm1Grade)
                                {
                                    if (IsSubTerm3Grade)
                                    {
                                        theGradeTypes[0] = 3;
                                        theGradeTypes[1] = 112;
                                        theGradeTypes[2] = 113;
                                        theGradeTypes[3] = 114;
                                    }
                                    else
                                    {
                                        theGradeTypes[0] = 2;
                                        theGradeTypes[1] = 104;
                                        theGradeTypes[2] = 105;
                                    }
                                }
                                else
                                    theGradeTypes[0] = 0;
                            }
                            break;
                        // Section code 35 gives 117 here as well, keeping this block in step with
                        // the block for 3, 7, 10 and 16.
                        case 35: // TERM+
                            theGradeTypes[1] = 117;
                            break;

                        // Any other section code sets the count to 0.
                        default:
                            theGradeTypes[0] = 0;
                            break;
                    }
                    // After any block the method ends. theGradeTypes was assigned at the start,
                    // which meets the out parameter rule on every path.
                    break; // case 35
            }

        }
    }
}
