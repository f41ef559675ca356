/*
 * Recalculates grades for one course section, choosing which grading periods to process from a
 * grading scheme id and a term code held in page fields. CalculateGradesByCourseSection reads a
 * session flag that decides whether exam periods join the run, then walks a two-level switch: the
 * scheme id picks a layout of periods, and the term code picks which part of that layout to
 * compute. Within a branch it calls CalculateGradeFromScores for each listed period and, in many
 * branches, CalculateGrades for one or two further periods after those calls. Whichever branch
 * runs, or if none matches, it then calls SaveGrades and refreshes update_panel_main, in that
 * order.
 */
using EducationSoftware;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ZENRETIX;
using AldaTor;
using System;
using System.Drawing.Imaging;
using System.Web.UI;
using System.Web.UI.WebControls;
using static AldaTor.Gradebook;

public partial class course_grades : System.Web.UI.Page
{
    /// <summary>
    /// Takes no parameters and reads its inputs from two page fields and the session, so callers
    /// must set hdn_grading_scheme_id and hdn_course_section_term_code before calling it. Example
    /// trace: scheme 1, term 3, flag true runs Q3, Q4, CalculateGrades(S2), FYE,
    /// CalculateGrades(FY), then SaveGrades and the panel update.
    /// </summary>
    protected void CalculateGradesByCourseSection()
    {
        // Convert.ToBoolean turns a null session value into false, so exam periods are skipped
        // unless the session entry was set. A string that is neither true nor false throws
        // FormatException here, before any grade work or save.
        Boolean include_exams_in_final_grades = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));

        // Convert.ToInt32 gives 0 for null text and throws FormatException for empty or
        // non-numeric text. A value of 0 matches no scheme below, so nothing is calculated, but
        // SaveGrades still runs.
        int grading_scheme_id = Convert.ToInt32(hdn_grading_scheme_id.Value);

        // The term code only chooses a sub-branch, and schemes 11, 28 and 29 never read it. Codes
        // handled below are 2 and 3 for most schemes, 4 to 7 for scheme 17, 8 to 10 for schemes 18
        // to 20 and 22 to 27, and 11 to 16 for scheme 21.
        int course_section_term_code = Convert.ToInt32(hdn_course_section_term_code.Value);

        // There is no default case, so a scheme id outside 1 to 29 falls straight through to
        // SaveGrades with no period recalculated. The same holds inside each scheme for a term
        // code that has no case of its own.
        switch (grading_scheme_id)
        {
            // Scheme 1 has CalculateGrades calls in both terms: term 2 ends with S1, and term 3
            // ends with S2 and then FY.
            case 1:
                // DO 24/25
                switch (course_section_term_code)
                {
                    // Q1 and Q2 are computed before CalculateGrades(S1) is called. This branch has
                    // no exam step even when the session flag is on.
                    case 2:
                        // Each enum member is cast to int because both calculation methods take
                        // the period id as an int. The number passed is whatever GradingPeriodIds
                        // assigns to that member.
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q2);
                        CalculateGrades((int)Gradebook.GradingPeriodIds.S1);
                        break;

                    case 3:
                        // Term 3 repeats term 2's shape with Q3 and Q4, then goes on to the
                        // year-level calls.
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q4);

                        // In this scheme S2 is called before the optional FYE step. Schemes 2, 6,
                        // 12 and 14 differ: there the semester exam comes before the S1 or S2
                        // call.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.S2);

                        // FYE joins the run only when the session flag is true.
                        // CalculateGrades(FY) follows either way, so FY is recalculated with or
                        // without the exam step.
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FYE);
                        }

                        // FY is the last call of this branch, after S2 and the optional FYE.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.FY);
                        break;
                }
                
                break;

            // Scheme 2 differs from scheme 1 in where exams sit: each term adds its own semester
            // exam (S1E or S2E) before the semester call, and no FY call is made.
            case 2:
                // NO 24/25
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q2);

                        // With the flag false, term 2 runs Q1, Q2 and then CalculateGrades(S1).
                        // With it true, S1E is inserted between Q2 and S1.
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S1);
                        break;

                    // Term 3 mirrors term 2 with Q3, Q4, the optional S2E and then S2.
                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S2);
                        break;
                }

                break;

            // Scheme 3 makes no semester calls at all. Term 2 stops after Q1 and Q2, and only term
            // 3 ends with a CalculateGrades call, for FY.
            case 3:
                // MC 24/25
                switch (course_section_term_code)
                {
                    // No exam step and no CalculateGrades call in this term, so only the two
                    // period calls run before SaveGrades.
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q2);
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q4);

                        if (include_exams_in_final_grades == true)
                        {
                            // FYE is the only exam step this scheme has. It runs in term 3 alone
                            // and only with the flag set.
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FYE);
                        }

                        // FY here follows Q3, Q4 and the optional FYE directly, with no S2 call in
                        // between as in scheme 1.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.FY);
                        break;
                }

                break;

            // Scheme 4 uses only CalculateGradeFromScores. Each term processes its two Q periods
            // and, if the flag is set, that term's semester exam, with no CalculateGrades call.
            // Scheme 13 repeats this branch call for call.
            case 4:
                // MC 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q2);

                        // Example: flag true in term 2 gives Q1, Q2, S1E; flag false gives Q1 and
                        // Q2 only.
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }
                        break;

                    case 3:
                        // Term 3 has the same shape with Q3, Q4 and S2E, again ending without a
                        // CalculateGrades call.
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }
                        break;
                }

                break;

            // Scheme 5 follows scheme 1's pattern with three P periods per term in place of two Q
            // periods: P1 to P3 then S1, or P4 to P6, S2, optional FYE and FY.
            case 5:
                // ND 24/25
                switch (course_section_term_code)
                {
                    // Term 2 has no exam step regardless of the session flag.
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S1);
                        break;

                    case 3:
                        // The three P periods of term 3 are computed before either CalculateGrades
                        // call in this branch.
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        // S2 is called before FYE, matching scheme 1's order.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.S2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FYE);
                        }

                        // FY comes last, after S2 and the optional FYE, as in scheme 1.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.FY);
                        break;
                }

                break;

            // Scheme 6 follows scheme 2's pattern with P1 to P3 and P4 to P6 in place of Q
            // periods. Scheme 14 repeats it exactly.
            case 6:
                // ND 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);

                        // S1E, when included, comes after P3 and before the S1 call.
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S1);
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        // S2E likewise sits between P6 and the S2 call.
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S2);
                        break;
                }

                break;

            // Scheme 7 follows scheme 3's pattern with three P periods per term. Term 2 has no
            // exam or CalculateGrades call, and term 3 ends with FY.
            case 7:
                // ST 24/25
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);

                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        // FYE is the only exam step in this scheme and is limited to term 3.
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FYE);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.FY);
                        break;
                }

                break;

            // Scheme 8 follows scheme 4's pattern with P periods. It makes no CalculateGrades call
            // in either term, and scheme 15 repeats it.
            case 8:
                // ST 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);

                        // Example: flag true in term 2 gives P1, P2, P3, S1E and nothing more
                        // before SaveGrades.
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }
                        break;
                }

                break;

            // Scheme 9 passes S1 and S2 to CalculateGradeFromScores rather than to CalculateGrades
            // as schemes 1, 2, 5 and 6 do. Term 2 is a single call, and term 3 adds the optional
            // FYE and CalculateGrades(FY).
            case 9:
                // IP 24/25
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1);
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FYE);
                        }

                        // FY is the only CalculateGrades call in this scheme, placed after S2 and
                        // the optional FYE.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.FY);
                        break;
                }

                break;

            // Scheme 10 computes S1 or S2 from scores plus that term's semester exam when the flag
            // is set. Scheme 16 repeats it, and neither makes a CalculateGrades call.
            case 10:
                // IP 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }

                        break;
                }

                break;

            // Scheme 11 ignores the term code: every section under it gets FY from scores and,
            // with the flag, FYE, whatever term code it carries.
            case 11:
                // DO Hybrid 24/25
                CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FY);

                // FYE comes after FY here and no CalculateGrades call follows, so the exam step is
                // the last calculation before the save.
                if (include_exams_in_final_grades == true)
                {
                    CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FYE);
                }

                break;

            // Scheme 12's calls match scheme 2's term for term, including S1E or S2E before the
            // semester call.
            case 12:
                // NO 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q2);

                        // Example: flag true in term 2 runs Q1, Q2, S1E and then
                        // CalculateGrades(S1).
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S1);
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S2);
                        break;
                }

                break;

            // Same call sequence as scheme 4. The two branches are written out separately, so an
            // edit to one does not carry over to the other.
            case 13:
                // DO 25/26 Hybrid
                // is same as MC 25/26
                // MC 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }
                        break;
                }

                break;

            // Same call sequence as scheme 6, copied rather than shared, so keeping the two equal
            // means editing both.
            case 14:
                // DO 25/26 Hybrid
                // is same as ND 25/26
                // ND 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S1);
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.S2);
                        break;
                }

                break;

            // Same call sequence as scheme 8, with no CalculateGrades call in either term.
            case 15:
                // DO 25/26 Hybrid
                // is same as ST 25/26
                // ST 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }
                        break;
                }

                break;

            // Same call sequence as scheme 10: S1 or S2 from scores and the matching semester
            // exam, nothing more.
            case 16:
                // DO 25/26 Hybrid
                // is same as IP 25/26
                // IP 25/26
                switch (course_section_term_code)
                {
                    case 2:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S1E);
                        }
                        break;

                    case 3:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.S2E);
                        }

                        break;
                }

                break;

            // Scheme 17 uses term codes 4 to 7, one per Q period. Each term processes only its own
            // Q period and, with the flag, that period's own exam (Q1E to Q4E). None of these
            // terms makes a CalculateGrades call.
            case 17:
                // DO Late Start
                switch (course_section_term_code)
                {
                    // Example: term code 4 with the flag false runs only Q1. Codes 2 and 3 match
                    // nothing under this scheme.
                    case 4:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q1);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q1E);
                        }
                        break;

                    // Code 5 is the same single-period step for Q2 and Q2E.
                    case 5:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q2E);
                        }
                        break;

                    // Code 6 handles Q3 and Q3E the same way.
                    case 6:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q3);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q3E);
                        }
                        break;

                    // Code 7 handles Q4 and Q4E, and is the last term code this scheme knows.
                    case 7:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.Q4E);
                        }
                        break;
                }
                break;

            // Scheme 18 splits the year into three terms, codes 8 to 10. Each term pairs two P
            // periods, an optional T exam and a CalculateGrades call for the T period, for example
            // P1, P2, T1E, T1 for code 8.
            case 18:
                // Digital Learning
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);

                        if (include_exams_in_final_grades == true)
                        {
                            // The T1E step sits between the P calls and CalculateGrades(T1), the
                            // same position S1E takes in scheme 2.
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.T1);
                        break;

                    // Code 9 repeats the shape with P3, P4, T2E and T2.
                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.T2);
                        break;

                    // Code 10 uses P5, P6, T3E and T3. No year-level call follows in this scheme.
                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.T3);
                        break;
                }

                break;

            // Scheme 19 keeps scheme 18's P pairs and T exams but drops every CalculateGrades
            // call, so T1 to T3 are not passed to either method here.
            case 19:
                // Digital Learning 25/26
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1E);
                        }
                        break;

                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2E);
                        }
                        break;

                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);
                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3E);
                        }
                        break;
                }

                break;

            // Scheme 20 passes T1, T2 or T3 straight to CalculateGradeFromScores instead of
            // building them from P periods. It then adds the matching T exam when the flag is set.
            case 20:
                // Digital Learning 25/26
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1E);
                        }
                        break;

                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2E);
                        }
                        break;

                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3E);
                        }
                        break;
                }

                break;

            // Scheme 21 is the only one using term codes 11 to 16, which map one-to-one onto P1 to
            // P6. Each term computes its single P period and, with the flag, the matching P exam.
            case 21:
                // VP Supplemental 24/25
                switch (course_section_term_code)
                {
                    case 11:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1E);
                        }
                        break;

                    // Example: code 12 with the flag true runs P2 then P2E. Codes 8 to 10 match
                    // nothing under this scheme.
                    case 12:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2E);
                        }
                        break;

                    case 13:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3E);
                        }
                        break;

                    case 14:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4E);
                        }
                        break;

                    case 15:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5E);
                        }
                        break;

                    case 16:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6E);
                        }
                        break;
                }

                break;

            // Scheme 22 has no T exam steps. Codes 8 and 9 end with CalculateGrades on T1 or T2,
            // and code 10 goes on to an optional FY2E and then CalculateGrades(FY2) after T3.
            case 22:
                // VP Supplemental 24/25
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);

                        CalculateGrades((int)Gradebook.GradingPeriodIds.T1);
                        break;

                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);

                        CalculateGrades((int)Gradebook.GradingPeriodIds.T2);
                        break;

                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        // T3 is called before FY2E and FY2, the same order scheme 1 uses for S2,
                        // FYE and FY.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.T3);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FY2E);
                        }

                        // FY2 is the final call of the year in this scheme and runs only under
                        // term code 10.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.FY2);
                        break;
                }

                break;

            // Scheme 23's calls match scheme 18's term for term, with the optional T exam before
            // each T call.
            case 23:
                // VP Supplemental 24/25
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.T1);
                        break;

                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.T2);
                        break;

                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3E);
                        }

                        CalculateGrades((int)Gradebook.GradingPeriodIds.T3);
                        break;
                }

                break;

            // Scheme 24 makes no CalculateGrades call for T1, T2 or T3. Codes 8 and 9 are two P
            // calls each, and only code 10 ends with FY2, after P5, P6 and the optional FY2E.
            case 24:
                // VP Supplemental 24/25
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);
                        break;

                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);
                        break;

                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FY2E);
                        }

                        // FY2 is the only CalculateGrades call in this scheme.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.FY2);
                        break;
                }

                break;

            // Scheme 25's calls match scheme 19's: P pairs plus optional T exams, with no
            // CalculateGrades call.
            case 25:
                // VP Supplemental 25/26
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P1);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1E);
                        }
                        break;

                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P3);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P4);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2E);
                        }
                        break;

                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P5);
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.P6);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3E);
                        }
                        break;
                }

                break;

            // Scheme 26 computes T1, T2 and T3 from scores. Codes 8 and 9 are a single call each
            // with no exam step, and code 10 adds the optional FY2E and CalculateGrades(FY2).
            case 26:
                // VP Supplemental 25/26
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1);
                        break;

                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2);
                        break;

                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FY2E);
                        }

                        // As in scheme 22, FY2 follows the T3 step and the optional FY2E.
                        CalculateGrades((int)Gradebook.GradingPeriodIds.FY2);
                        break;
                }

                break;

            // Scheme 27's calls match scheme 20's: each term's T period from scores plus its T
            // exam when the flag is set.
            case 27:
                // VP Supplemental 25/26
                switch (course_section_term_code)
                {
                    case 8:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T1E);
                        }
                        break;

                    case 9:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T2E);
                        }
                        break;

                    case 10:
                        CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3);

                        if (include_exams_in_final_grades == true)
                        {
                            CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.T3E);
                        }
                        break;
                }

                break;

            // Scheme 28, like scheme 11, ignores the term code but uses FY2 and FY2E in place of
            // FY and FYE.
            case 28:
                // FY General
                CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FY2);

                // With the flag false only FY2 is computed; with it true FY2E follows, and no
                // CalculateGrades call is made.
                if (include_exams_in_final_grades == true)
                {
                    CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.FY2E);
                }
                break;

            // Scheme 29 also ignores the term code and is the only scheme using SEM and SEME.
            case 29:
                // Science - 1 semester (24/25)
                CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.SEM);

                // SEME runs after SEM and only with the flag set, the same single-period pattern
                // as schemes 11 and 28.
                if (include_exams_in_final_grades == true)
                {
                    CalculateGradeFromScores((int)Gradebook.GradingPeriodIds.SEME);
                }
                break;
        }
        // SaveGrades runs after the switch on every path that reaches here, including an unknown
        // scheme or term code where no calculation ran. An exception thrown by any calculation
        // call skips it.
        SaveGrades();

        // The panel refresh comes last so it follows the save. If SaveGrades throws, the panel is
        // not updated.
        update_panel_main.Update();
    }
}
