/*
 * Computes transcript GPA and earned-credit totals from DataTables of transcript rows, and builds
 * one student's report-card class listing table. The two GPA methods add weighted points and
 * credits into a caller-supplied GPAData object. TransCalcCumGPA resets its incomplete and
 * raised-grade counters and can seed the totals from a base row. TransCalcCumGPATransferCY resets
 * nothing and adds onto whatever the same object already holds, so totals from an earlier call
 * carry into its result. The two credit methods follow the same row filters but return a plain
 * sum. The listing method runs two SQL queries: the first lays out one row per scheduled class
 * with blank term columns, and the second fills in published grades or appends rows for grades
 * that match no class.
 */
using System;
using System.Linq;
using System.Data;
using TelmeLio;
using VelleLor;

namespace DorneNia
{ 
    public partial class Grades : Grades_thread_safe
    {
        /// <summary>
        /// Sums credits and credits-times-grade-value into gpa, then sets CumGPA to points divided
        /// by credits. When calcType is 1, the totals start from the first base row; any other
        /// calcType keeps the CumPoints and CumWeight that gpa held on entry. A row counts only if
        /// it passes the calcType filter, its course and grade are flagged for GPA, and it is not
        /// an incomplete (client 7080 still counts incompletes). Example: base 30 points over 10
        /// credits, plus one row with weight 1, divisor 2 and raised value 4.5 on scale type 1,
        /// gives 32.25 over 10.5, so 3.07 when roundPlaces is 2.
        /// </summary>
        public static void TransCalcCumGPA(GPAData gpa, DataTable baseValues, DataTable transValues, int calcType, int desiredYear, int desiredTerm, int cgrade, int resStatus, int stuTransport, int client_number, int roundPlaces)
        {
            // Set false again at the top of each row, so one row's exemption never carries into
            // the next.
            bool exempt_calc = false;
            // Only this method clears these counters; the transfer method keeps adding to them,
            // which is what lets a later transfer call build on this call's counts.
            gpa.Incompletes = 0;
            gpa.RaisedGrades = 0;

           

            // Only row 0 of baseValues is read. An empty base table starts the cumulative totals
            // at zero rather than keeping earlier values.
            if (calcType == 1)
            {
                if (baseValues.Rows.Count > 0)
                {
                    // Rounded to three places away from zero, e.g. 0.0625 becomes 0.063, matching
                    // how each row's grade values are rounded below.
                    gpa.CumPoints = Math.Round(Convert.ToDouble(baseValues.Rows[0]["GradePoints"]), 3, MidpointRounding.AwayFromZero);
                    gpa.CumWeight = Math.Round(Convert.ToDouble(baseValues.Rows[0]["CreditsAttempted"]), 3, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gpa.CumPoints = 0.0;
                    gpa.CumWeight = 0.0;
                }
            }

            // Every row is read fully before filtering, so a missing or DBNull column in any row
            // throws from Convert, even for a row that would be exempted.
            foreach (DataRow row in transValues.Rows)
            {
                exempt_calc = false;

                bool is_included = Convert.ToBoolean(row["IsStudentInGPA"]);
                
                bool is_gracrd_include = Convert.ToBoolean(row["IsStudentInGCR"]);
                
                int year = Convert.ToInt32(row["Year"]);
                int term_number = Convert.ToInt32(row["TermNumber"]);
                int course_num = Convert.ToInt32(row["CourseNum"]);
                bool is_course_include = Convert.ToBoolean(row["IsCourseInGPA"]);
                bool is_gracrd_course = Convert.ToBoolean(row["IsCourseInGCR"]);
                int grade_num = Convert.ToInt32(row["GradeNumber"]);
                // Grade values are rounded to three places, but course_weight and divisor are used
                // unrounded.
                double grade_value = Math.Round(Convert.ToDouble(row["GradeValue"]), 3, MidpointRounding.AwayFromZero);
                double raised_value = Math.Round(Convert.ToDouble(row["RaisedValue"]), 3, MidpointRounding.AwayFromZero);
                double lowered_value = Math.Round(Convert.ToDouble(row["LoweredValue"]), 3, MidpointRounding.AwayFromZero);
                int grading_scale_type = Convert.ToInt32(row["GradingScaleType"]);
                bool is_grd_include = Convert.ToBoolean(row["IsGradeInGPA"]);
                bool is_gracrd_grade = Convert.ToBoolean(row["IsGradeInGCR"]);
                double course_weight = Convert.ToDouble(row["CourseWeight"]);
                double divisor = Convert.ToDouble(row["Divisor"]);
         
                int grade_level = Convert.ToInt32(row["GradeLevel"]);

                // Decides whether the row is exempt. For case 1 the client checks after the
                // if/else run on every row and can only set exempt_calc to true, never clear it.
                // Any calcType other than 1 or 2 applies no filter here, so every row goes on to
                // the course and grade checks.
                switch (calcType)
                {
                    case 1: // cumulative summary
                        // Cumulative mode keeps every year up to and including desiredYear;
                        // desiredTerm is ignored here.
                        if (!is_included)
                        {
                            exempt_calc = true;
                        }
                        else if (year > desiredYear)
                        {
                            exempt_calc = true;
                        }
                        // For client 1133, once cgrade is 9 or more, rows from grade levels below
                        // 9 are dropped whatever their year.
                        if (client_number == 1133) // hacked for district since flexgrades table stops being updated
                        {
                            if (cgrade >= 9 && grade_level < 9)
                            {// for HS, skip any MS info
                                exempt_calc = true;
                            }
                        }
                        else if (client_number == 1197 && cgrade >= 9)
                        {
                            // For client 1197 with cgrade 9 or more, grade levels below 8 are
                            // dropped outright, and grade level 8 is kept only for the three
                            // course numbers listed for that row's year range.
                            if (grade_level < 8) {
                                exempt_calc = true;
                            }
                            else if (grade_level == 8)
                            {// for HS, skip any MS info unless English, Math or Algebra
                                // The course set depends on the row's Year: up to the first cutoff
                                // only the first three numbers survive, and from the second cutoff
                                // on only the second three. For example, course 38 at grade level
                                // 8 is kept in an early year but dropped in a later one, because
                                // 38 is not in the second set.
                                if ((year <= 2021 && course_num != 184 && course_num != 38 && course_num != 115) // english, math and algebra course nums through 2021
                                    || (year >= 2022 && course_num != 1183 && course_num != 1037 && course_num != 1114)) // english, math and algebra course nums from 2022
                                {
                                    exempt_calc = true;
                                }
                            }
                        }
                        break;
                    case 2: // grade summary
                        // Grade-summary mode needs an exact match on both year and term, so only
                        // one term's rows are counted.
                        if (!is_included)
                        {
                            exempt_calc = true;
                        }
                        else if (year != desiredYear)
                        {
                            exempt_calc = true;
                        }
                        else if (term_number != desiredTerm)
                        {
                            exempt_calc = true;
                        }
                        break;
                    default:
                        break;
                }

                // Past the exemption, a row also needs IsCourseInGPA, a non-incomplete grade (or
                // client 7080), and IsGradeInGPA before it adds to either total.
                if (!exempt_calc)
                {
                    if (is_course_include)
                    {
                        bool exclude_grade = false;
                        // Grade numbers 0, 1, 101 and 201 are counted as incompletes. The counter
                        // goes up even for client 7080, which then still includes the row in the
                        // totals.
                        if (grade_num == 0 || grade_num == 1 || grade_num == 101 || grade_num == 201)
                        {
                            gpa.Incompletes = gpa.Incompletes + 1;
                            exclude_grade = true;
                        }

                        if (client_number == 7080 || !exclude_grade)
                        {
                            if (is_grd_include)
                            {
                                double credits = 0.0;
                                // A CreditsAttemptedOverride above zero replaces the computed
                                // credits outright; zero or a negative value falls back to weight
                                // over divisor. Example: weight 1.0 with divisor 2 gives 0.5
                                // credits, while an override of 0.25 gives 0.25. A zero divisor
                                // gives an infinite credit, or NaN when the weight is also zero,
                                // and that carries into both totals.
                                double othercredit = Convert.ToDouble(row["CreditsAttemptedOverride"]);
                                if (othercredit > 0.0)
                                {
                                    course_weight = othercredit;
                                    credits = course_weight;
                                }
                                else
                                {
                                    credits = course_weight / divisor;
                                }

                                // Credits are added before the point value is chosen, so a grade
                                // worth zero points still adds to the weight and lowers the
                                // average.
                                gpa.CumWeight += credits;
                                double tothispoint = 0.0;

                                // Client 1928 passes the last two digits of the year before the
                                // row's Year. When the check passes, the raised value is used
                                // whatever the scale type, but RaisedGrades is counted only for
                                // scale type 1 grades flagged for GCR.
                                if (client_number == 1928 && NeedSpecial1928TransGPAThisYear(resStatus, (year - 1) % 100))
                                {//use raised grades for certain years
                                    if ((is_gracrd_grade) && (grading_scale_type == 1))
                                    {
                                        gpa.RaisedGrades++;
                                    }
                                    // The same rule applies in the 2204 and 2474 branches below;
                                    // 2204 instead passes grade_level and the full previous year.
                                    tothispoint = raised_value;
                                }
                                else if (client_number == 2204 && NeedSpecial2204GPAThisYear(grade_level, year-1))
                                {
                                    //use raised grades for certain years
                                    if ((is_gracrd_grade) && (grading_scale_type == 1))
                                    {
                                        gpa.RaisedGrades++;
                                    }
                                    tothispoint = raised_value;
                                }
                                else if (client_number == 2474 && NeedSpecial2474TransGPAThisYear(resStatus, (year - 1) % 100))
                                {
                                    //use raised grades for certain years
                                    if ((is_gracrd_grade) && (grading_scale_type == 1))
                                    {
                                        gpa.RaisedGrades++;
                                    }
                                    tothispoint = raised_value;
                                }
                                else if (client_number == 1668)
                                {//MM1668 GPAs are calculated different if credit bearing based on grading_scale as follows with raised = raised_value
                                    // On scale type 1, client 1668 normally uses the raised value.
                                    // A GCR grade for a student that GrandfatheredIn1668GPA does
                                    // not cover falls back to the plain grade value and is counted
                                    // instead, so its bonus comes from the flat per-grade addition
                                    // after the average. Scale type 2 uses the lowered value, and
                                    // any other type uses the plain value.
                                    switch (grading_scale_type)
                                    {
                                        case 1:
                                            tothispoint = raised_value;
                                            
                                            if ((is_gracrd_grade) && (!GrandfatheredIn1668GPA(cgrade, desiredYear)))
                                            {
                                                gpa.RaisedGrades++;                              
                                                tothispoint = grade_value;
                                            }                                         
                                            break;
                                        case 2:
                                            tothispoint = lowered_value;
                                            break;
                                        default:
                                            tothispoint = grade_value;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Default mapping: scale type 1 takes the raised value, 2 the
                                    // lowered value, and anything else the plain grade value. Only
                                    // scale type 1 grades flagged for GCR add to RaisedGrades.
                                    switch (grading_scale_type)
                                    {
                                        case 1:
                                            if (is_gracrd_grade)
                                            {
                                                gpa.RaisedGrades++;
                                            }
                                            tothispoint = raised_value;
                                            break;
                                        case 2:
                                            tothispoint = lowered_value;
                                            break;
                                        default:
                                            tothispoint = grade_value;
                                            break;
                                    }

                                }
                                // Points are weighted by the same credits added to CumWeight. For
                                // example, 0.5 credits at a value of 4.5 adds 2.25 points.
                                gpa.CumPoints += tothispoint * credits;
                            }
                        }
                    }
                }
            }

            // A zero or negative total weight sets CumGPA to 0 instead of dividing.
            if (gpa.CumWeight > 0)
            {
                gpa.CumGPA = Math.Round(gpa.CumPoints / gpa.CumWeight, roundPlaces, MidpointRounding.AwayFromZero);
            }
            else
            {
                gpa.CumGPA = 0.0;
            }
            if (client_number == 1668)
            { // flat GPA raise per heroic class
                // Added after rounding, so the result can carry more places than roundPlaces. For
                // example, 3.50 with 2 counted grades becomes 3.576.
                gpa.CumGPA = gpa.CumGPA + 0.038 * gpa.RaisedGrades;
            }
        }

        /// <summary>
        /// Returns earned credits. When calcType is 1 the sum starts from the base row's
        /// CreditsEarned, and otherwise it starts at zero, unlike the GPA method, which keeps gpa's
        /// totals. Rows are filtered the same way as in TransCalcCumGPA, except that IsStudentInGCR
        /// replaces IsStudentInGPA and incomplete grade numbers are not checked.
        /// </summary>
        public static double TransCalcCumCredit(DataTable baseValues, DataTable transValues, int calcType, int desiredYear, int desiredTerm, int cgrade, int client_number)
        {
            bool exempt_calc = false;
            double edgreston = 0.0;

            if (calcType == 1)
            {
                if (baseValues.Rows.Count > 0)
                {
                    // Rounded to three places away from zero, like the base values in the GPA
                    // method; an empty base table leaves the sum at zero.
                    edgreston = Math.Round(Convert.ToDouble(baseValues.Rows[0]["CreditsEarned"]), 3, MidpointRounding.AwayFromZero);
                }
            }

            foreach (DataRow row in transValues.Rows)
            {
                exempt_calc = false;

                bool is_gracrd_include = Convert.ToBoolean(row["IsStudentInGCR"]);
                int year = Convert.ToInt32(row["Year"]);
                int term_number = Convert.ToInt32(row["TermNumber"]);
                int course_num = Convert.ToInt32(row["CourseNum"]);
                bool is_gracrd_grade = Convert.ToBoolean(row["IsGradeInGCR"]);
                double course_weight = Convert.ToDouble(row["CourseWeight"]);
                double creditsearnedoverride = Convert.ToDouble(row["CreditsEarnedOverride"]);
                double divisor = Convert.ToDouble(row["Divisor"]);
                bool is_gracrd_course = Convert.ToBoolean(row["IsCourseInGCR"]);
                int grade_level = Convert.ToInt32(row["GradeLevel"]);

                double credit = 0.0;

                // A row earns credit only when student, course and grade are all flagged for GCR;
                // otherwise it adds 0 even if it passes the filters below.
                if ((is_gracrd_include) && (is_gracrd_course) && (is_gracrd_grade))
                {
                    // A CreditsEarnedOverride above zero is used as-is; otherwise the credit is
                    // weight over divisor, e.g. 1.0 over 2 gives 0.5.
                    if (creditsearnedoverride > 0.0)
                    {
                        course_weight = creditsearnedoverride;
                        credit = course_weight;
                    }
                    else
                    {
                        credit = course_weight / divisor;
                    }
                }

                

                // Same year, term and client filters as the GPA method, keyed on IsStudentInGCR.
                // The client checks can only exempt a row, never restore it.
                switch (calcType)
                {
                    case 1: // cumulative summary
                        if (!is_gracrd_include)
                        {
                            exempt_calc = true;
                        }
                        else if (year > desiredYear)
                        {
                            exempt_calc = true;
                        }
                        if (client_number == 1133) // hacked for district since flexgrades table stops being updated
                        {
                            if (cgrade >= 9 && grade_level < 9)
                            {// for HS, skip any MS info
                                exempt_calc = true;
                            }
                        }
                        else if (client_number == 1197 && cgrade >= 9)
                        {
                            if (grade_level < 8)
                            {
                                exempt_calc = true;
                            }
                            else if (grade_level == 8)
                            {// for HS, skip any MS info unless English, Math or Algebra
                             //  Have to deal with course changes over time, so fudging a little.  3 courses back in HS
                                if ((year <= 2021 && course_num != 184 && course_num != 38 && course_num != 115) // english, math and algebra course nums through 2021
                                    || (year >= 2022 && course_num != 1183 && course_num != 1037 && course_num != 1114)) // english, math and algebra course nums from 2022
                                {
                                    exempt_calc = true;
                                }
                            }
                        }
                        break;
                    case 2: // grade summary
                        if (!is_gracrd_include)
                        {
                            exempt_calc = true;
                        }
                        else if (year != desiredYear)
                        {
                            exempt_calc = true;
                        }
                        else if (term_number != desiredTerm)
                        {
                            exempt_calc = true;
                        }
                        break;
                    default:
                        break;
                }

                // Credit was computed before filtering, so an exempt row's credit is simply
                // dropped here.
                if (!exempt_calc)
                {
                    edgreston += credit;
                }
            }

            // Sum of base credits plus every qualifying row's credit, with no rounding applied to
            // the total.
            return edgreston;
        }

        /// <summary>
        /// Adds only rows flagged as transfer grades whose Year equals school_year_as_of_fall + 1
        /// onto gpa's existing totals and counters, then recomputes CumGPA from the combined
        /// totals. Because CumGPA is recomputed from points and weight, a flat 1668 raise written
        /// by an earlier call is replaced rather than stacked, and the new raise uses the combined
        /// RaisedGrades count. Incompletes are excluded here but not counted.
        /// </summary>
        public static void TransCalcCumGPATransferCY(GPAData gpa, DataTable transValues, int cgrade, int resStatus, int stuTransport, int school_year_as_of_fall, int client_number, int roundPlaces)
        {//Adds transfer classes of the given school year onto the cumulative GPA
            
            foreach (DataRow row in transValues.Rows)
            {
                bool is_transfer_year = Convert.ToBoolean(row["IsTransferGrade"]);   //any class labeled transfer gets included without grade override determing weighted credit
                bool is_gpa_include = Convert.ToBoolean(row["IsStudentInGPA"]);
                int year = Convert.ToInt32(row["Year"]);
                bool is_course_include = Convert.ToBoolean(row["IsCourseInGPA"]);
                int grade_num = Convert.ToInt32(row["GradeNumber"]);
                double grade_value = Math.Round(Convert.ToDouble(row["GradeValue"]), 3, MidpointRounding.AwayFromZero);
                double raised_value = Math.Round(Convert.ToDouble(row["RaisedValue"]), 3, MidpointRounding.AwayFromZero);
                double lowered_value = Math.Round(Convert.ToDouble(row["LoweredValue"]), 3, MidpointRounding.AwayFromZero);
                int grading_scale_type = Convert.ToInt32(row["GradingScaleType"]);
                bool is_grd_include = Convert.ToBoolean(row["IsGradeInGPA"]);
                bool is_gracrd_grade = Convert.ToBoolean(row["IsGradeInGCR"]);
                double course_weight = Convert.ToDouble(row["CourseWeight"]);

                if (is_gpa_include)
                {
                    // The school year given as of fall is matched against Year + 1, so a fall year
                    // N picks rows whose Year is N + 1; other years are ignored.
                    if ((is_transfer_year) && (year == school_year_as_of_fall + 1))
                    {
                        if (is_course_include)
                        {
                            bool exclude_grade = false;

                            // Same incomplete grade numbers as the cumulative method, but
                            // gpa.Incompletes is left unchanged here.
                            if (grade_num == 0 || grade_num == 1 || grade_num == 101 || grade_num == 201)
                            {
                                exclude_grade = true;
                            }

                            if (client_number == 7080 || !exclude_grade)
                            {
                                if (is_grd_include)
                                {                                    
                                    double divisor = Convert.ToDouble(row["Divisor"]);
                                    double credits = 0.0;
                                    
                                    double othercredit = Convert.ToDouble(row["CreditsAttemptedOverride"]);
                                    
                                    // The override rule matches the cumulative method: above zero
                                    // replaces the computed credits, otherwise weight over
                                    // divisor.
                                    if (othercredit > 0.0)
                                    {// use local credit weight override if exists for this class in transfer screen
                                        course_weight = othercredit;
                                        credits = course_weight;
                                    }
                                    else
                                    {
                                        credits = course_weight / divisor;
                                    }
                                    
                                    gpa.CumWeight += credits;
                                    double tothispoint = 0.0;

                                    // The client-specific raised-value rules are the same as in
                                    // the cumulative method, applied to the transfer row's year.
                                    if (client_number == 1928 && NeedSpecial1928TransGPAThisYear(resStatus, (year - 1) % 100))
                                    {//use raised grades for certain years
                                        if ((is_gracrd_grade) && (grading_scale_type == 1))
                                        {
                                            gpa.RaisedGrades++;
                                        }
                                        tothispoint = raised_value;
                                    }
                                    else if (client_number == 2204 && NeedSpecial2204GPAThisYear(Convert.ToInt32(row["GradeLevel"]), year - 1))
                                    {
                                        //use raised grades for certain years
                                        if ((is_gracrd_grade) && (grading_scale_type == 1))
                                        {
                                            gpa.RaisedGrades++;
                                        }
                                        tothispoint = raised_value;
                                    }
                                    else if (client_number == 2474 && NeedSpecial2474TransGPAThisYear(resStatus, (year - 1) % 100))
                                    {
                                        //use raised grades for certain years
                                        if ((is_gracrd_grade) && (grading_scale_type == 1))
                                        {
                                            gpa.RaisedGrades++;
                                        }
                                        tothispoint = raised_value;
                                    }
                                    else if (client_number == 1668)
                                    {//MM1668 GPAs are calculated different if credit bearing based on grading_scale as follows with raised = raised_value
                                        switch (grading_scale_type)
                                        {
                                            case 1:
                                                tothispoint = raised_value;
                                                // The grandfathering check uses
                                                // school_year_as_of_fall where the cumulative method
                                                // passes desiredYear.
                                                if ((is_gracrd_grade) && (!GrandfatheredIn1668GPA(cgrade, school_year_as_of_fall)))
                                                {
                                                    gpa.RaisedGrades++;                                                    
                                                    tothispoint = grade_value;
                                                }
                                                break;
                                            case 2:
                                                tothispoint = lowered_value;
                                                break;
                                            default:
                                                tothispoint = grade_value;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (grading_scale_type)
                                        {
                                            case 1:
                                                if (is_gracrd_grade)
                                                {
                                                    gpa.RaisedGrades++;
                                                }
                                                tothispoint = raised_value;
                                                break;
                                            case 2:
                                                tothispoint = lowered_value;
                                                break;
                                            default:
                                                tothispoint = grade_value;
                                                break;
                                        }
                                    }

                                    // Adds credits-weighted points onto totals that may already
                                    // include the cumulative method's rows.
                                    gpa.CumPoints += tothispoint * credits;
                                } // if grd include
                            } // if grade not excluded
                        } // if course should be used for gpa
                    } // if transfer class
                } // if student included
            } // for each transfer year and class

            // A zero or negative combined weight sets CumGPA to 0.
            if (gpa.CumWeight > 0)
            {
                gpa.CumGPA = Math.Round(gpa.CumPoints / gpa.CumWeight, roundPlaces, MidpointRounding.AwayFromZero);
            }
            else
            {
                gpa.CumGPA = 0.0;
            }

            // The flat raise counts every RaisedGrades increment gpa holds, including ones from an
            // earlier call on the same object.
            if (client_number == 1668)
            { // flat GPA raise per heroic class
                gpa.CumGPA = gpa.CumGPA + 0.038 * gpa.RaisedGrades;
            }
        }

        /// <summary>
        /// Returns ccredit plus the earned credit of every transfer row whose Year equals
        /// school_year_as_of_fall + 1 and whose student is flagged for GCR. There is no calcType or
        /// client filtering here. For example, ccredit 10 with two matching rows of 0.5 credit each
        /// returns 11.
        /// </summary>
        public static double TransCalcCumCreditTransferCY(DataTable transValues, double ccredit, int school_year_as_of_fall)
        {
            double edgreston = ccredit;

            foreach (DataRow row in transValues.Rows)
            {
                bool is_transfer_year = Convert.ToBoolean(row["IsTransferGrade"]);   //any class labeled transfer gets included without grade override determing weighted credit
                bool is_gracrd_include = Convert.ToBoolean(row["IsStudentInGCR"]);
                int year = Convert.ToInt32(row["Year"]);
                int term_number = Convert.ToInt32(row["TermNumber"]);
                bool is_gracrd_grade = Convert.ToBoolean(row["IsGradeInGCR"]);
                double course_weight = Convert.ToDouble(row["CourseWeight"]);
                double creditsearnedoverride = Convert.ToDouble(row["CreditsEarnedOverride"]);
                double divisor = Convert.ToDouble(row["Divisor"]);
                bool is_gracrd_course = Convert.ToBoolean(row["IsCourseInGCR"]);

                double credit = 0.0;

                // Credit stays 0 unless student, course and grade are all GCR-flagged; the
                // override above zero wins over weight over divisor.
                if ((is_gracrd_include) && (is_gracrd_course) && (is_gracrd_grade))
                {
                    if (creditsearnedoverride > 0.0)
                    {
                        course_weight = creditsearnedoverride;
                        credit = course_weight;
                    }
                    else
                    {
                        credit = course_weight / divisor;
                    }
                }

                // The student GCR flag is checked again here, so a row whose student is not
                // included never adds, even when its credit is 0.
                if (is_gracrd_include)
                {
                    if ((is_transfer_year) && (year == school_year_as_of_fall + 1))
                    {   //For any transfered grade, just add it to cumulative credit earned if its a year we should worry about
                        edgreston += credit;
                    }
                } // if student included
            } // for each transfer year and class

            return edgreston;
        }

        /// <summary>
        /// Builds one row per report-card class for the student, with column groups for each term
        /// the class's grading scheme uses, then fills in published progress-report grades. Both
        /// queries use the same filters: IsReportCard = 1, a Period that is neither null nor 255,
        /// and a TermCode that is neither null nor 0.
        /// </summary>
        public static DataTable ProgressReportClassListingByStudent(string sturefnum)
        {
            //start 12/2021 for new report cards
            // Generates Class Listing and Grades and Invisible Query Columns for Academic Report Card Customer Report 162
            // ****** you have to make sure to change flag on first placed in report parameter if you make any changes here to this data table!!!!!!!!
            // Note: This is not very optimized, has to read all the affilated data frameworks for every student
            // P.S. since we had to read all this anyway on postback from each individual widget, maybe we should cache all this on javascript, 
            // but it only takes .04 seconds to read all this so don't bother for now unless someone comes up with grade or reporting issues.

            string ls_col = "";
            string ls_where = "";
            long ll_sturefnum;
            // The id is parsed as a long and written back as plain digits before it goes into the
            // SQL text; any non-numeric input becomes "0", so both queries then look for StuRefNum
            // 0.
            string ls_sturefnum = long.TryParse(sturefnum, out ll_sturefnum) ? ll_sturefnum.ToString() : "0";
            string ls_gradebook_progressreports_publish = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
            string ls_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
            string ls_courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
            string ls_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
            string ls_sysinfoteachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
            string ls_gradecalc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
            // The current building's license number is narrowed to a short and passed to
            // IsShowPercentagesClient for each grade row.
            short ii_client = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
            int ii_startTermCode = 0;
            int ii_endTermCode = 0;

            //create data table with columns used to build data table
            DataTable ldt_data = new DataTable();

            // Eight fixed identity columns come first; the per-term column groups are appended
            // after them.
            DataColumn ldc = new DataColumn("TermCode", Type.GetType("System.Int32"));
            ldt_data.Columns.Add(ldc);
            ldc = new DataColumn("CourseNum", Type.GetType("System.Int32"));
            ldt_data.Columns.Add(ldc);
            ldc = new DataColumn("SectionID", Type.GetType("System.Int32"));
            ldt_data.Columns.Add(ldc);
            ldc = new DataColumn("PrimaryTerm", Type.GetType("System.String"));
            ldt_data.Columns.Add(ldc);
            ldc = new DataColumn("Period", Type.GetType("System.Int16"));
            ldt_data.Columns.Add(ldc);
            ldc = new DataColumn("CourseName", Type.GetType("System.String"));
            ldt_data.Columns.Add(ldc);
            ldc = new DataColumn("Teacher", Type.GetType("System.String"));
            ldt_data.Columns.Add(ldc);
            ldc = new DataColumn("TeacherEmail", Type.GetType("System.String"));
            ldt_data.Columns.Add(ldc);
            //using max number of grade term codes as total columns= 17 term grades and 17 percentage columns and 17 possible total point columns
            //column meanings to build:
            //Col1-17 = term names (ie progress report 1 or quarter 2 or semester 3)
            //Col1Grade-Col17Grade= letter grade
            //Col2Pct-Col17Pcy= percentage
            //Col2TotPoints- = X amount of points
            //Col2MissingScore- = X amount of missing scores
            //Col1Link-  = linking fields data = StuRefNum=X AND CourseNumber=X AND CourseSectionID=X AND GradeTermCode=X

            for (int bi = 1; bi <= 34; bi++)
            {
                // Each pass adds seven columns for one prefix. For example, bi = 3 adds Col3,
                // Col3Grade, Col3Pct, Col3TotPoints, Col3MissingScore, Col3Link and
                // Col3IsGradeScaleBased; 34 passes make 238 columns. Every prefix that
                // ColumnPrefixForOnlineSchedule returns must be one of these, or indexing the row
                // throws.
                ls_col = "Col" + bi.ToString();
                ldc = new DataColumn(ls_col, Type.GetType("System.String"));
                ldt_data.Columns.Add(ldc);
                ldc = new DataColumn(ls_col + "Grade", Type.GetType("System.String"));
                ldt_data.Columns.Add(ldc);
                ldc = new DataColumn(ls_col + "Pct", Type.GetType("System.String"));
                ldt_data.Columns.Add(ldc);
                ldc = new DataColumn(ls_col + "TotPoints", Type.GetType("System.String"));
                ldt_data.Columns.Add(ldc);
                ldc = new DataColumn(ls_col + "MissingScore", Type.GetType("System.String"));
                ldt_data.Columns.Add(ldc);
                ldc = new DataColumn(ls_col + "Link", Type.GetType("System.String"));
                ldt_data.Columns.Add(ldc);
                ldc = new DataColumn(ls_col + "IsGradeScaleBased", Type.GetType("System.Boolean"));
                ldt_data.Columns.Add(ldc);
            }

            //First Enter a list of all classes and periods without grades
            // **** Remember to handle blank teacher.  not activated. Left join teacher means teacher = '' because its not in the right year
            // Removed outer join because can't handle larger IDs of admin course sections.  admin sections are assigned to any student shifted
            //  need to make a temp admin sections tablename choice that contains all 4 years of all buildings
            foreach (DataRow ldc_row in DataAccess.RunSqlQuerywithDataTable(
                    "SELECT cs.Period, " +
                    " cs.TermCode AS CourseTermCode, " +
                    " c.CourseName, " +
                    " IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID, " + 
                    " t.Teacher, " +
                    " t.Email, " +
                    " sg.Courses, " +
                    " sg.Sections " +
                    " FROM " + ls_schedulegrades + " sg " + 
                    " JOIN " + ls_courses + " c ON sg.Courses = c.CourseNum " +
                    " JOIN " + ls_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    " LEFT JOIN " + ls_sysinfoteachers + " t ON cs.Teacher = t.TeacherNumber " + 
                    " WHERE StuRefNum = " + ls_sturefnum + " AND c.IsReportCard = 1 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0;"
                ).Rows)
            {
                // Each scheduled class from the first query becomes one output row, whether or not
                // any grade has been published for it.
                int course_num = Convert.ToInt32(ldc_row["Courses"]);
                int section_id = Convert.ToInt32(ldc_row["Sections"]);
                int current_term_code = Convert.ToInt32(ldc_row["CourseTermCode"]);
                DataRow ldc2_row = ldt_data.NewRow();

                ldc2_row["TermCode"] = current_term_code;
                // PrimaryTerm shows the course's own term code; the grade columns below use grade
                // term codes.
                ldc2_row["PrimaryTerm"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, current_term_code);
                ldc2_row["CourseNum"] = course_num;
                ldc2_row["SectionID"] = section_id;
                ldc2_row["Period"] = Convert.ToInt32(ldc_row["Period"]);
                ldc2_row["CourseName"] = ldc_row["CourseName"].ToString(); ;
                ldc2_row["Teacher"] = ldc_row["Teacher"].ToString(); ;
                ldc2_row["TeacherEmail"] = ldc_row["Email"].ToString(); ;

                // The grading scheme decides which term column groups get a term name and blank
                // grade fields. Schemes 1 to 4, 12 and 13 use terms 4 to 5 for course term 2 and 6
                // to 7 otherwise. Schemes 5 to 8, 14 and 15 use 11 to 13 for term 2 and 14 to 16
                // otherwise. Schemes 11 and 28 use term 1, and most others use the course's own
                // term. A scheme not listed, including 0 from the IFNULL, pre-fills no term
                // columns.
                switch (Convert.ToInt32(ldc_row["GradingSchemeID"]))
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 12:
                    case 13:
                        if (current_term_code == 2) {
                            // The start and end codes are shared across loop passes, but every
                            // branch that reads them sets both first, so no value leaks between
                            // classes.
                            ii_startTermCode = 4; 
                            ii_endTermCode = 5;
                        } else {
                            ii_startTermCode = 6; 
                            ii_endTermCode = 7;
                        }
                        for (int ii_tci = ii_startTermCode; ii_tci <= ii_endTermCode; ii_tci++)
                        {
                            ls_col = ColumnPrefixForOnlineSchedule(ii_tci);
                            ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, ii_tci);
                            ldc2_row[ls_col + "Grade"] = "";
                            ldc2_row[ls_col + "Pct"] = "";
                            ldc2_row[ls_col + "TotPoints"] = "";
                            ldc2_row[ls_col + "MissingScore"] = "";
                            ldc2_row[ls_col + "Link"] = "";
                        }
                        break;
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 14:
                    case 15:
                        if (current_term_code == 2)
                        {
                            ii_startTermCode = 11;
                            ii_endTermCode = 13;
                        } else { 
                            ii_startTermCode = 14;
                            ii_endTermCode = 16;
                        }
                        for (int ii_tci = ii_startTermCode; ii_tci <= ii_endTermCode; ii_tci++)
                            {
                                ls_col = ColumnPrefixForOnlineSchedule(ii_tci);
                                ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, ii_tci);
                                ldc2_row[ls_col + "Grade"] = "";
                                ldc2_row[ls_col + "Pct"] = "";
                                ldc2_row[ls_col + "TotPoints"] = "";
                                ldc2_row[ls_col + "MissingScore"] = "";
                                ldc2_row[ls_col + "Link"] = "";
                            }
                        break;
                    case 9:
                    case 10:
                    case 16:
                        ls_col = ColumnPrefixForOnlineSchedule(current_term_code);  
                        ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, current_term_code);
                        ldc2_row[ls_col + "Grade"] = "";
                        ldc2_row[ls_col + "Pct"] = "";
                        ldc2_row[ls_col + "TotPoints"] = "";
                        ldc2_row[ls_col + "MissingScore"] = "";
                        ldc2_row[ls_col + "Link"] = "";
                        break;
                    case 11:
                    case 28:
                        ls_col = ColumnPrefixForOnlineSchedule(1);
                        ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, 1);
                        ldc2_row[ls_col + "Grade"] = "";
                        ldc2_row[ls_col + "Pct"] = "";
                        ldc2_row[ls_col + "TotPoints"] = "";
                        ldc2_row[ls_col + "MissingScore"] = "";
                        ldc2_row[ls_col + "Link"] = "";
                        break;
                    case 17:
                        ls_col = ColumnPrefixForOnlineSchedule(current_term_code);  
                        ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, current_term_code);
                        ldc2_row[ls_col + "Grade"] = "";
                        ldc2_row[ls_col + "Pct"] = "";
                        ldc2_row[ls_col + "TotPoints"] = "";
                        ldc2_row[ls_col + "MissingScore"] = "";
                        ldc2_row[ls_col + "Link"] = "";
                        break;
                    case 18:
                    case 19:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                        // Course terms 8, 9 and 10 each expand to a pair of grade terms, e.g.
                        // course term 9 gives columns for terms 13 and 14; any other course term
                        // uses only itself.
                        switch(current_term_code)
                        {
                            case 8:
                                ii_startTermCode = 11;
                                ii_endTermCode = 12;
                                break;
                            case 9:
                                ii_startTermCode = 13;
                                ii_endTermCode = 14;
                                break;
                            case 10:
                                ii_startTermCode = 15;
                                ii_endTermCode = 16;
                                break;
                            default:
                                ii_startTermCode = current_term_code;
                                ii_endTermCode = current_term_code;
                                break;
                        }
                        for (int ii_tci = ii_startTermCode; ii_tci <= ii_endTermCode; ii_tci++)
                        {
                            ls_col = ColumnPrefixForOnlineSchedule(ii_tci);  
                            ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, ii_tci);
                            ldc2_row[ls_col + "Grade"] = "";
                            ldc2_row[ls_col + "Pct"] = "";
                            ldc2_row[ls_col + "TotPoints"] = "";
                            ldc2_row[ls_col + "MissingScore"] = "";
                            ldc2_row[ls_col + "Link"] = "";
                        }
                        break;
                    case 21:
                        ls_col = ColumnPrefixForOnlineSchedule(current_term_code);  
                        ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, current_term_code);
                        ldc2_row[ls_col + "Grade"] = "";
                        ldc2_row[ls_col + "Pct"] = "";
                        ldc2_row[ls_col + "TotPoints"] = "";
                        ldc2_row[ls_col + "MissingScore"] = "";
                        ldc2_row[ls_col + "Link"] = "";
                        break;
                    case 20:
                    case 26:
                    case 27:
                        ls_col = ColumnPrefixForOnlineSchedule(current_term_code);  
                        ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, current_term_code);
                        ldc2_row[ls_col + "Grade"] = "";
                        ldc2_row[ls_col + "Pct"] = "";
                        ldc2_row[ls_col + "TotPoints"] = "";
                        ldc2_row[ls_col + "MissingScore"] = "";
                        ldc2_row[ls_col + "Link"] = "";
                        break;
                    case 29:
                        ls_col = ColumnPrefixForOnlineSchedule(current_term_code);  
                        ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, current_term_code);
                        ldc2_row[ls_col + "Grade"] = "";
                        ldc2_row[ls_col + "Pct"] = "";
                        ldc2_row[ls_col + "TotPoints"] = "";
                        ldc2_row[ls_col + "MissingScore"] = "";
                        ldc2_row[ls_col + "Link"] = "";
                        break;
                }
                // IsGradeScaleBased is never set in this pass, so a column group is left as DBNull
                // unless a grade row fills it below.
                ldt_data.Rows.Add(ldc2_row);
            }

            //Second, enter in all the grades and links for each class found previously
            foreach (DataRow ldc_row in DataAccess.RunSqlQuerywithDataTable(
                "SELECT pr.GradeTermCode, " + 
                "cs.Period, " + 
                "cs.TermCode AS CourseTermCode, " +
                "c.CourseName, " +
                "t.Teacher, " +
                "t.Email, " +
                "pr.CourseNumber, " + 
                "pr.CourseSectionID, " + 
                "(CASE WHEN pr.PresentGrade = '-' THEN '' ELSE pr.PresentGrade END) AS PresentGrade, " +
                "(CASE WHEN pr.PresentGrade = '-' THEN '' ELSE pr.PresentPercentage END) AS PresentPercentage, " +
                "pr.TotalPoints, " + 
                "pr.MissingScores, " +
                "IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased, " +
                "IFNULL(gc.GradeCalculationType, 1) AS GradeCalculationType " +
                "FROM " + ls_gradebook_progressreports_publish + " pr " +
                "JOIN " + ls_courses + " c ON pr.CourseNumber = c.CourseNum " +
                "JOIN " + ls_coursesections +  " cs ON pr.CourseNumber = cs.CourseNum AND pr.CourseSectionID = cs.SectionID " +
                "LEFT JOIN " + ls_sysinfoteachers + " t ON pr.TeacherNumber = t.TeacherNumber " +
                "LEFT JOIN " + ls_gradecalc + " gc ON pr.TeacherNumber = gc.TeacherNumber AND pr.CourseNumber = gc.CourseNumber AND pr.CourseSectionID = gc.SectionID AND pr.GradeTermCode =  gc.GradeTermCode " + 
                "WHERE StuRefNum = " + ls_sturefnum + " AND c.IsReportCard = 1 AND cs.Period IS NOT NULL AND cs.Period <> 255 AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0;"
            ).Rows)
            {
                // The second query reads published progress-report rows. A PresentGrade of '-'
                // comes back as blank grade and percentage, a missing grade-calculation row gives
                // IsGradeScaleBased 0 and GradeCalculationType 1, and a missing teacher gives
                // blank Teacher and Email.
                int course_num = Convert.ToInt32(ldc_row["CourseNumber"]);
                int section_id = Convert.ToInt32(ldc_row["CourseSectionID"]);
                int gradetermcode = Convert.ToInt32(ldc_row["GradeTermCode"]);
                // The grade term code, not the course's term code, picks the column group, so
                // grades land under the terms that the first pass named.
                ls_col = ColumnPrefixForOnlineSchedule(gradetermcode);
                bool ib_IsGradeScaleBased = Convert.ToBoolean(ldc_row["IsGradeScaleBased"]);
                int ii_gradeCalculationType = Convert.ToInt32(ldc_row["GradeCalculationType"]);

                // This text becomes the Link value once the grade term is appended, e.g.
                // StuRefNum=5 AND CourseNumber=12 AND CourseSectionID=3 AND GradeTermCode=4.
                ls_where = "StuRefNum=" + ls_sturefnum + " AND CourseNumber=" + course_num.ToString() + " AND CourseSectionID=" + section_id.ToString();
                // Matches on course and section only, and only the first match is updated if the
                // first pass made several rows for the same class.
                DataRow[] ldc2_rows = ldt_data.Select("CourseNum=" + course_num.ToString() + " AND SectionID=" + section_id.ToString());

                if(ldc2_rows.Length != 0)
                {
                    // An empty prefix from ColumnPrefixForOnlineSchedule means the grade has no
                    // column, so the matched row is left as it was.
                    if (ls_col.Length > 0) {
                        ldc2_rows[0][ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gradetermcode);
                        ldc2_rows[0][ls_col + "Grade"] = ldc_row["PresentGrade"].ToString();

                        // The percentage is written only when IsShowPercentagesClient allows it
                        // for this course and client; otherwise Pct keeps its blank or DBNull
                        // value from the first pass.
                        if (Lic_Specs.IsShowPercentagesClient(course_num, ii_client))
                        {
                            ldc2_rows[0][ls_col + "Pct"] = ldc_row["PresentPercentage"].ToString();
                        }

                        // Calculation type 3 blanks both Pct and TotPoints, overriding any
                        // percentage just written above.
                        if (ii_gradeCalculationType == 3)
                        {
                            ldc2_rows[0][ls_col + "Pct"] = "";
                            ldc2_rows[0][ls_col + "TotPoints"] = "";
                        } else {
                            ldc2_rows[0][ls_col + "TotPoints"] = ldc_row["TotalPoints"].ToString();
                        }
                        ldc2_rows[0][ls_col + "MissingScore"] = ldc_row["MissingScores"].ToString();
                        ldc2_rows[0][ls_col + "Link"] = ls_where + " AND GradeTermCode=" + gradetermcode.ToString();
                        ldc2_rows[0][ls_col + "IsGradeScaleBased"] = ib_IsGradeScaleBased;
                    }
                    // The grade row is fully handled once a matching class row exists, so no new
                    // row is added for it.
                    continue;
                } else { // Add missing rows, this can happen what with the withdrawals and the updated years
                    // A grade with no matching class row gets a new row built from the grade
                    // query's own course, section and teacher columns, with only this grade term's
                    // group set. Later grade rows for the same course and section then find this
                    // row through Select and fill in their own terms.
                    DataRow ldc2_row = ldt_data.NewRow();
                    int current_term_code = Convert.ToInt32(ldc_row["CourseTermCode"]);
                    ldc2_row["TermCode"] = current_term_code;
                    ldc2_row["PrimaryTerm"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, current_term_code);
                    ldc2_row["CourseNum"] = course_num;
                    ldc2_row["SectionID"] = section_id;
                    ldc2_row["Period"] = Convert.ToInt32(ldc_row["Period"]);
                    ldc2_row["CourseName"] = ldc_row["CourseName"].ToString(); ;
                    ldc2_row["Teacher"] = ldc_row["Teacher"].ToString(); ;
                    ldc2_row["TeacherEmail"] = ldc_row["Email"].ToString(); ;
                    ldc2_row[ls_col] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, gradetermcode);
                    ldc2_row[ls_col + "Grade"] = ldc_row["PresentGrade"].ToString();

                    if (Lic_Specs.IsShowPercentagesClient(course_num, ii_client))
                    {
                        ldc2_row[ls_col + "Pct"] = ldc_row["PresentPercentage"].ToString();
                    }
                    if (ii_gradeCalculationType == 3)
                    {
                        ldc2_row[ls_col + "Pct"] = "";
                        ldc2_row[ls_col + "TotPoints"] = "";
                    } else {
                        ldc2_row[ls_col + "TotPoints"] = ldc_row["TotalPoints"].ToString();
                    }
                    ldc2_row[ls_col + "MissingScore"] = ldc_row["MissingScores"].ToString();                    
                    ldc2_row[ls_col + "Link"] = ls_where + " AND GradeTermCode=" + gradetermcode.ToString();
                    ldc2_row[ls_col + "IsGradeScaleBased"] = ib_IsGradeScaleBased;

                    ldt_data.Rows.Add(ldc2_row);
                }
            }
            // Rows follow the first query's order, with rows added for unmatched grades at the
            // end.
            return ldt_data; 
        }
    }
}
