/*
 * Computes one student's weighted grade point average for a single requested term from a table of
 * course rows and a table of grade definitions, and builds a table explaining each grade's part in
 * it. For each course, CalculateTermGPA first decides which stored grade columns belong to the
 * requested term and what share of the course weight each one gets. It then looks each chosen
 * grade up by line number, adjusts its value by client number, and adds up grade points and
 * credits. The rounded ratio of those sums is returned; the sums, an incomplete flag and the
 * explanation table come back through out parameters.
 */
using BririVio;
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DorneNia
{
    public partial class Grades:Grades_thread_safe
    {
        //GPA CALCULATIONS

        public static double CalculateTermGPA(bool AllowRaisedScores, DataTable dt_student_grades, DataTable dt_grade_values, int student_grade, int theGPAterm, int client_number, int school_specs_year, int resident_status, out bool HasIncomplete, out double total_grade_points, out double total_credits_attempted, out DataTable dt_gpa_source)
        {
            //ALL FORGIVEN GRADES ARE INCLUDED IN THIS CALCULATION (Does not always take into account that a forgiven grade is only used once - as in high honor roll or honor societies)
            int grade_line_num = 0;
            // Name column of the grade-values row found for the current source grade, copied into
            // CourseGrade. It is declared outside both loops, so it always holds the most recently
            // looked-up grade.
            string grade_name = "";
            // Value column of that grade row, rounded to three places away from zero, so 2.6667
            // becomes 2.667. It is the plain grade value, used whenever no raised or lowered value
            // applies.
            double raw_value_from_gradevalues = 0;
            // Counts counted grades that are flagged IsCredit on grading scale 1, in the client
            // branches below. The final adjustment for client 1668 is the only place this method
            // reads the count, so for other clients it does not change the result.
            int num_credit_assigns = 0;
            // Holds the adjusted value of the grade being processed inside the loop. After the
            // loop the same variable holds the finished GPA that the method returns.
            double grade_value = 0;
            // Share of a course's weight credited to one source grade. It is either the course
            // weight divided by total_potential_source_grades, or an override taken from
            // CreditsAttemptedOverride.
            double effective_weight = 0;
            //Number of decimal places specified for GPA calculations - Example: if GPA is rounded to only 3 places - the resulting scores in GPA source data would always round to 3 places...
            int round_GPA_to_x_decimal_places = Lic_Specs.RoundGPAToXPlacesClientSetting(client_number);
            int num_incompletes = 0;
            // Out parameters must be assigned on every path. HasIncomplete starts false and is
            // only ever set to true, as soon as any selected grade counts as incomplete.
            HasIncomplete = false;
            total_grade_points = 0;
            // Sum of the effective weights of every grade counted in the GPA. It becomes the
            // divisor of the final average and is also returned through total_credits_attempted.
            double credits_attempted = 0;
            // Codes 100 to 117 stored in slots 1 to 3 are turned into grade columns by the lookup
            // switch further down (100 Sem1Grade, 109 Hex1Grade, 116 YearGrade, 117 SummerGrade).
            // Only slot 0 is reset for each course, so slots past the current count can keep
            // values from an earlier course; the loop never reads them. The largest count any
            // branch sets is 3.
            int[] GPA_source_grade = new int[6]; //Index 0 holds how many grades are used for this GPA term, the following entries hold which grades
            // Parallel to GPA_source_grade: slot n holds the term code that is written to
            // TermCode, and used for TermCodeDesc, in the source row of the grade in slot n.
            int[] GPA_source_term = new int[6]; //This will track which marking term the GPA source is for for each of the grades being averaged
            int x;
            // Set by the column scan below. When the course table has no CourseName column, every
            // source row gets "--" instead of a course name.
            bool iscoursename_exists = false; //different versions of GRADE SOURCE where used by GPA renderer...

            // Fresh explanation table with one row per grade considered. It is the caller's only
            // record of which grades were used and why others were left out.
            dt_gpa_source = new DataTable();

            DataColumn dc;

            // Scanned once before the course loop, because the column set does not change between
            // rows. The comparison is an exact, case-sensitive match on the column name.
            foreach (DataColumn c in dt_student_grades.Columns)
            {
                if (c.ColumnName.Equals("CourseName"))
                {
                    iscoursename_exists = true;
                    break;
                }
            }

            //Now add the columns that will be used by timetable grade source
            dc = new DataColumn();
            // The schema below has 17 columns. Each numeric column is paired with a string
            // Formatted column, which holds N3 text for counted grades and an empty string
            // otherwise. These names must match the names written when rows are filled further
            // down, because a DataRow indexer throws on an unknown column name.
            dc.DataType = Type.GetType("System.Int32");
            dc.ColumnName = "TermCode";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "TermCodeDesc";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Int32");
            // CourseNumber is always re-read from CourseNum, so it is set in every row this method
            // writes.
            dc.ColumnName = "CourseNumber";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "CourseName";
            // Filled from the input when that column exists and with "--" otherwise, so it is
            // never null in a written row.
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Double");
            // Weight holds the course weight, or the override when one applies. The divided share
            // goes into EffectiveWeight.
            dc.ColumnName = "Weight";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "WeightFormatted";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "CourseGrade";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Double");
            // GradeValue holds the value after any client adjustment, not the raw Value from the
            // grade table.
            dc.ColumnName = "GradeValue";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "GradeValueFormatted";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Double");
            dc.ColumnName = "EffectiveWeight";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "EffectiveWeightFormatted";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Double");
            // GradePoints is GradeValue times EffectiveWeight, the amount this grade adds to
            // total_grade_points.
            dc.ColumnName = "GradePoints";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            dc.ColumnName = "GradePointsFormatted";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Boolean");
            // Marks rows whose grade was treated as incomplete. The out parameter of the same name
            // is true if any row written in this call has it set.
            dc.ColumnName = "HasIncomplete";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Double");
            // CreditsAttempted repeats EffectiveWeight for counted rows and is 0 for every row
            // left out of the GPA.
            dc.ColumnName = "CreditsAttempted";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.Int32");
            // NotInGPAReason is 0 for a counted grade, 1 for a course whose GpaVal keeps it out of
            // credit, and 2 for an incomplete grade or a grade whose IsInGPA flag is false.
            dc.ColumnName = "NotInGPAReason";
            dt_gpa_source.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = Type.GetType("System.String");
            // Filled only when the input has a CourseNumDisplay column; otherwise it stays DBNull
            // in every row.
            dc.ColumnName = "CourseNumberDisplay";
            dt_gpa_source.Columns.Add(dc);

            // One pass per course row. Rows appear in dt_gpa_source in course order and, within a
            // course, in source-slot order. Courses that do not belong to the requested term add
            // no row at all.
            for (int cnt = 0; cnt < dt_student_grades.Rows.Count; cnt++)
            {
                // Divisor for the course weight. It stays 1 unless a branch below spreads the
                // weight over several grades; the sub-term branches use 2, 3, 4 or 6.
                int total_potential_source_grades = 1;
                // Slot 0 is the number of source grades to read. Branches leave it at 1, raise it
                // to 2 or 3 when they fill more slots, or set it to 0 to skip the course entirely.
                GPA_source_grade[0] = 1; //THIS CODE ASSUMES A SAFE START... The student will be assumed to have all grades needed for this calculation - but if one isn't found this value is set to zero to exclude the course grade from calculation
                int course_number = Convert.ToInt32(dt_student_grades.Rows[cnt]["CourseNum"]);
                int course_term_type = Convert.ToInt32(dt_student_grades.Rows[cnt]["CourseTermType"]);
                // Course weight before division. Because it is declared inside the loop, an
                // override applied below lasts only for the rest of this course's slots.
                double this_course_weight = Convert.ToDouble(dt_student_grades.Rows[cnt]["Weight"]);
                int gradingscale = Convert.ToInt32(dt_student_grades.Rows[cnt]["GradingScale"]);
                // GpaVal is only ever compared with 14 below. Any other value lets the course's
                // grades count toward credits and GPA.
                int GPAApplies = Convert.ToInt32(dt_student_grades.Rows[cnt]["GpaVal"]);
                // Term code of the course itself. Together with theGPAterm it picks the branch in
                // the large switch, and it also picks the display name when the course is not
                // counted.
                int course_term_code = Convert.ToInt32(dt_student_grades.Rows[cnt]["TermCode"]);
                // The flags read here decide, for a course whose term code is longer than the
                // requested term, whether a sub-term grade, the course's own term grade or the
                // year grade supplies the value.
                bool IsTermExamGr = Convert.ToBoolean(dt_student_grades.Rows[cnt]["IsTermExam"]);
                bool IsYearSem1Gr = Convert.ToBoolean(dt_student_grades.Rows[cnt]["IsYearSem1Gr"]);
                bool IsTermGrade = Convert.ToBoolean(dt_student_grades.Rows[cnt]["IsTermGrade"]);
                bool IsSubTerm1Gr = Convert.ToBoolean(dt_student_grades.Rows[cnt]["IsSubTerm1Gr"]);
                bool IsSubTerm3Gr = Convert.ToBoolean(dt_student_grades.Rows[cnt]["IsSubTerm3Gr"]);
                // These are line numbers into dt_grade_values, not grade values. The lookup switch
                // picks one by slot code and then filters dt_grade_values on LineNumber.
                int Sem1Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Sem1Grade"]);
                int Sem2Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Sem2Grade"]);
                int Qtr1Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Qtr1Grade"]);
                int Qtr2Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Qtr2Grade"]);
                int Qtr3Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Qtr3Grade"]);
                int Qtr4Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Qtr4Grade"]);
                int Tri1Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Tri1Grade"]);
                int Tri2Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Tri2Grade"]);
                int Tri3Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Tri3Grade"]);
                int Hex1Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Hex1Grade"]);
                int Hex2Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Hex2Grade"]);
                int Hex3Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Hex3Grade"]);
                int Hex4Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Hex4Grade"]);
                int Hex5Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Hex5Grade"]);
                int Hex6Grade = Convert.ToInt32(dt_student_grades.Rows[cnt]["Hex6Grade"]);
                int ExamGrade = Convert.ToInt32(dt_student_grades.Rows[cnt]["ExamGrade"]);
                int YearGrade = Convert.ToInt32(dt_student_grades.Rows[cnt]["YearGrade"]);
                int SummerGrade = Convert.ToInt32(dt_student_grades.Rows[cnt]["SummerGrade"]);

                // Only the presence of Sem1GradeName is tested. When it exists, all eighteen name
                // columns below are read, and each of them must exist. The check runs again for
                // every course row but always gives the same answer.
                bool hasGrades = false;

                foreach (DataColumn d in dt_student_grades.Columns)
                {
                    if (d.ColumnName.Equals("Sem1GradeName"))
                    {
                        hasGrades = true;
                    }
                }

                // Display names default to empty strings, which is what a not-counted course shows
                // when the input has no name columns.
                string Sem1GradeName = "";
                string Sem2GradeName = "";
                string Qtr1GradeName = "";
                string Qtr2GradeName = "";
                string Qtr3GradeName = "";
                string Qtr4GradeName = "";
                string Tri1GradeName = "";
                string Tri2GradeName = "";
                string Tri3GradeName = "";
                string Hex1GradeName = "";
                string Hex2GradeName = "";
                string Hex3GradeName = "";
                string Hex4GradeName = "";
                string Hex5GradeName = "";
                string Hex6GradeName = "";
                string ExamGradeName = "";
                string YearGradeName = "";
                string SummerGradeName = "";

                if (hasGrades)
                {
                    // Convert.ToString turns a DBNull cell into an empty string, so missing names
                    // do not throw here, unlike the numeric columns above.
                    Sem1GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Sem1GradeName"]);
                    Sem2GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Sem2GradeName"]);
                    Qtr1GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Qtr1GradeName"]);
                    Qtr2GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Qtr2GradeName"]);
                    Qtr3GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Qtr3GradeName"]);
                    Qtr4GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Qtr4GradeName"]);
                    Tri1GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Tri1GradeName"]);
                    Tri2GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Tri2GradeName"]);
                    Tri3GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Tri3GradeName"]);
                    Hex1GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Hex1GradeName"]);
                    Hex2GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Hex2GradeName"]);
                    Hex3GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Hex3GradeName"]);
                    Hex4GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Hex4GradeName"]);
                    Hex5GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Hex5GradeName"]);
                    Hex6GradeName = Convert.ToString(dt_student_grades.Rows[cnt]["Hex6GradeName"]);
                    ExamGradeName = Convert.ToString(dt_student_grades.Rows[cnt]["ExamGradeName"]);
                    YearGradeName = Convert.ToString(dt_student_grades.Rows[cnt]["YearGradeName"]);
                    SummerGradeName = Convert.ToString(dt_student_grades.Rows[cnt]["SummerGradeName"]);
                }

                // Now make an assessment of which grades the student will use in the compiling of their GPA...

                bool counts_credit_flag = false;

                // A course with GpaVal 14 still goes through term selection, so it yields a row
                // only when it belongs to the requested term. It then gets one NotInGPAReason 1
                // row instead of grade lookups.
                if (GPAApplies != 14)
                {
                    counts_credit_flag = true;
                }

                // Chooses the source grades for each course. Each outer case is a requested GPA
                // term. Inside it, a course whose term code names a single matching term maps
                // straight to one slot, while a longer course picks sub-term, term or year grades
                // from its flags. A course term code not listed under the requested term sets slot
                // 0 to 0, so the course is skipped and writes no row.
                switch (theGPAterm)
                {
                    // Quarter 1 takes courses with term codes 11 and 4 directly, and reaches
                    // courses with codes 8 and 2 through their flags.
                    case 4: //GPA is for Quarter 1
                        switch (course_term_code)
                        {
                            // Slot code 109 reads Hex1Grade. Slot 0 and the divisor both stay 1,
                            // so the full course weight counts.
                            case 11:
                                GPA_source_grade[1] = 109;
                                GPA_source_term[1] = 11;
                                break;
                            // Code 102 reads Qtr1Grade, also at full course weight because the
                            // divisor is not changed.
                            case 4://Q1 grade
                                GPA_source_grade[1] = 102;
                                GPA_source_term[1] = 4;
                                break;
                            // A code 8 course contributes only when IsSubTerm1Gr is set, and then
                            // uses Hex1Grade. The divisor is 6 for course term type 17 and 2
                            // otherwise; with weight 1 and type 17, this grade is credited about
                            // 0.167.
                            case 8:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 109;
                                        GPA_source_term[1] = 11;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        // A type 17 code 8 course without IsSubTerm1Gr has no
                                        // grade for this quarter and is skipped.
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 109;
                                    GPA_source_term[1] = 11;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // For a code 2 course, having both IsSubTerm1Gr and IsSubTerm3Gr picks
                            // Hex1Grade, and IsSubTerm1Gr alone picks Qtr1Grade. The divisors are
                            // 6 or 4 for course term type 1 and 3 or 2 for any other type. Without
                            // IsSubTerm1Gr the course is skipped.
                            case 2:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 109;
                                            GPA_source_term[1] = 11;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            // IsSubTerm1Gr without IsSubTerm3Gr picks Qtr1Grade
                                            // instead; a weight 1 course credits it 0.25.
                                            GPA_source_grade[1] = 102;
                                            GPA_source_term[1] = 4;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else
                                {
                                    // Same choice for any course term type other than 1, with
                                    // smaller divisors: 3 for Hex1Grade and 2 for Qtr1Grade. With
                                    // weight 1, Qtr1Grade gets 0.5 credits.
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 109;
                                            GPA_source_term[1] = 11;
                                            total_potential_source_grades = 3;
                                        }
                                        else
                                        {
                                            GPA_source_grade[1] = 102;
                                            GPA_source_term[1] = 4;
                                            total_potential_source_grades = 2;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }

                                break;
                            // Any other course term code is outside Quarter 1. A zero in slot 0
                            // makes the course skip the grade loop and write no source row.
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Quarter 2 takes codes 12, 13 and 5 directly and resolves codes 8, 9 and 2
                    // through flags.
                    case 5: //GPA is for Quarter 2
                        switch (course_term_code)
                        {
                            case 12:
                                GPA_source_grade[1] = 110;
                                GPA_source_term[1] = 12;
                                break;
                            case 13:
                                GPA_source_grade[1] = 111;
                                GPA_source_term[1] = 13;
                                break;
                            case 5:
                                GPA_source_grade[1] = 103;
                                GPA_source_term[1] = 5;
                                break;
                            // IsSubTerm1Gr is tested before IsTermGrade, so a code 8 course with
                            // both flags uses Hex2Grade rather than Tri1Grade. The divisors are 6
                            // and 3 for type 17 and 2 and 1 otherwise.
                            case 8:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 110;
                                        GPA_source_term[1] = 12;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // Tri1Grade (code 106) with term code 8 at weight/3,
                                        // reached only when IsSubTerm1Gr is not set.
                                        GPA_source_grade[1] = 106;
                                        GPA_source_term[1] = 8;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 110;
                                    GPA_source_term[1] = 12;
                                    total_potential_source_grades = 2;
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 106;
                                    GPA_source_term[1] = 8;
                                    // Set to 1 here, so a Tri1Grade from a course of another type
                                    // carries the whole course weight.
                                    total_potential_source_grades = 1;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // A code 9 course contributes Hex3Grade only when IsSubTerm1Gr is set,
                            // at 1/6 of its weight for type 17 and 1/2 otherwise.
                            case 9:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 111;
                                        GPA_source_term[1] = 13;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 111;
                                    GPA_source_term[1] = 13;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // A code 2 course with both sub-term flags contributes two grades,
                            // Hex2Grade and Hex3Grade. For type 1 each gets weight/6, so weight 1
                            // adds 2 × 0.1667 ≈ 0.333 credits; for other types each gets weight/3,
                            // adding about 0.667.
                            case 2:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            // A count of 2 makes the grade loop read slots 1 and
                                            // 2.
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 110;
                                            GPA_source_term[1] = 12;
                                            GPA_source_grade[2] = 111;
                                            GPA_source_term[2] = 13;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            // Qtr2Grade at weight/4, so a weight 1 course adds
                                            // 0.25 credits.
                                            GPA_source_grade[1] = 103;
                                            GPA_source_term[1] = 5;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // For clients 1176, 2278 and 7155, a term-graded code 2
                                        // course is left out of Quarter 2. Every other client uses
                                        // Sem1Grade (code 100) at half the course weight.
                                        switch (client_number)
                                        {
                                            case 1176:
                                            case 2278:
                                            case 7155:
                                                GPA_source_grade[0] = 0;
                                                break;
                                            default:
                                                GPA_source_grade[1] = 100;
                                                GPA_source_term[1] = 2;
                                                total_potential_source_grades = 2;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // A type 1 code 2 course with neither IsSubTerm1Gr nor
                                        // IsTermGrade is skipped.
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 110;
                                            GPA_source_term[1] = 12;
                                            GPA_source_grade[2] = 111;
                                            GPA_source_term[2] = 13;
                                            total_potential_source_grades = 3;
                                        }
                                        else
                                        {
                                            // Qtr2Grade at weight/2 for courses that are not type
                                            // 1.
                                            GPA_source_grade[1] = 103;
                                            GPA_source_term[1] = 5;
                                            total_potential_source_grades = 2;
                                        }
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // The same client exclusion applies to other course term
                                        // types, but the default branch leaves the divisor alone,
                                        // so Sem1Grade counts at the full course weight.
                                        switch (client_number)
                                        {
                                            case 1176:
                                            case 2278:
                                            case 7155:
                                                GPA_source_grade[0] = 0;
                                                break;
                                            default:
                                                GPA_source_grade[1] = 100;
                                                GPA_source_term[1] = 2;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }

                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Quarter 3 takes codes 14 and 6 directly. Code 9 courses use Hex4Grade or
                    // Tri2Grade, and code 3 courses use Hex4Grade or Qtr3Grade, depending on their
                    // flags.
                    case 6: //GPA is for Quarter 3
                        switch (course_term_code)
                        {
                            case 14:
                                GPA_source_grade[1] = 112;
                                GPA_source_term[1] = 14;
                                break;
                            case 6:
                                GPA_source_grade[1] = 104;
                                GPA_source_term[1] = 6;
                                break;
                            case 9:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 112;
                                        GPA_source_term[1] = 14;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // Tri2Grade (code 107) at weight/3 for a type 17 course
                                        // without IsSubTerm1Gr.
                                        GPA_source_grade[1] = 107;
                                        GPA_source_term[1] = 9;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 112;
                                    GPA_source_term[1] = 14;
                                    total_potential_source_grades = 2;
                                }
                                else if (IsTermGrade)
                                {
                                    // No divisor is set in this branch, so Tri2Grade carries the
                                    // full weight of a course that is not type 17.
                                    GPA_source_grade[1] = 107;
                                    GPA_source_term[1] = 9;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // For a code 3 course, both sub-term flags pick Hex4Grade and
                            // IsSubTerm1Gr alone picks Qtr3Grade. The divisors are 6 and 4 for
                            // type 1 and 3 and 2 otherwise.
                            case 3:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 112;
                                            GPA_source_term[1] = 14;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            // Qtr3Grade at weight/4 when only IsSubTerm1Gr is set.
                                            GPA_source_grade[1] = 104;
                                            GPA_source_term[1] = 6;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 112;
                                            GPA_source_term[1] = 14;
                                            total_potential_source_grades = 3;
                                        }
                                        else
                                        {
                                            GPA_source_grade[1] = 104;
                                            GPA_source_term[1] = 6;
                                            total_potential_source_grades = 2;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }

                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Quarter 4 takes codes 15, 16 and 7 directly and can fall back to YearGrade
                    // (code 116) for longer courses.
                    case 7: //GPA is for Quarter 4
                        switch (course_term_code)
                        {
                            case 15:
                                GPA_source_grade[1] = 113;
                                GPA_source_term[1] = 15;
                                break;
                            case 16:
                                GPA_source_grade[1] = 114;
                                GPA_source_term[1] = 16;
                                break;
                            case 7:
                                GPA_source_grade[1] = 105;
                                GPA_source_term[1] = 7;
                                break;
                            // For a type 17 code 10 course, IsSubTerm1Gr adds Hex5Grade and
                            // Hex6Grade at weight/6 each, IsTermGrade uses Tri3Grade at weight/3,
                            // and IsYearSem1Gr uses YearGrade with term code 1. The flags are
                            // tested in that order, so only the first one set applies.
                            case 10:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 113;
                                        GPA_source_term[1] = 15;
                                        GPA_source_grade[2] = 114;
                                        GPA_source_term[2] = 16;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // Tri3Grade (code 108) with term code 10 at weight/3.
                                        GPA_source_grade[1] = 108;
                                        GPA_source_term[1] = 10;
                                        total_potential_source_grades = 3;
                                    }
                                    else if (IsYearSem1Gr)
                                    {
                                        // The divisor is not changed, so YearGrade counts the
                                        // whole course weight in this quarter.
                                        GPA_source_grade[1] = 116;
                                        GPA_source_term[1] = 1;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    // For other types the two hex grades get weight/2 each, so a
                                    // weight 1 course adds a full credit across both.
                                    GPA_source_grade[0] = 2;
                                    GPA_source_grade[1] = 113;
                                    GPA_source_term[1] = 15;
                                    GPA_source_grade[2] = 114;
                                    GPA_source_term[2] = 16;
                                    total_potential_source_grades = 2;
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 108;
                                    GPA_source_term[1] = 10;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // For a code 3 course, both sub-term flags add Hex5Grade and Hex6Grade
                            // and IsSubTerm1Gr alone uses Qtr4Grade. Next, IsTermGrade uses
                            // Sem2Grade (code 101) unless the client is excluded. Only for type 1,
                            // IsYearSem1Gr then falls back to YearGrade.
                            case 3:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            // Both hex grades at weight/6 each, so a weight 1
                                            // course adds about 0.333 credits in total.
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 113;
                                            GPA_source_term[1] = 15;
                                            GPA_source_grade[2] = 114;
                                            GPA_source_term[2] = 16;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            // Qtr4Grade at weight/4.
                                            GPA_source_grade[1] = 105;
                                            GPA_source_term[1] = 7;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // Clients 1176, 2278 and 7155 leave a term-graded code 3
                                        // course out of Quarter 4. Other clients take Sem2Grade at
                                        // half weight here.
                                        switch (client_number)
                                        {
                                            case 1176:
                                            case 2278:
                                            case 7155:
                                                GPA_source_grade[0] = 0;
                                                break;
                                            default:
                                                GPA_source_grade[1] = 101;
                                                GPA_source_term[1] = 3;
                                                total_potential_source_grades = 2;
                                                break;
                                        }
                                    }
                                    else if (IsYearSem1Gr)
                                    {
                                        // YearGrade at full weight, reached only when IsSubTerm1Gr
                                        // and IsTermGrade are both unset.
                                        GPA_source_grade[1] = 116;
                                        GPA_source_term[1] = 1;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            // Hex5Grade and Hex6Grade at weight/3 each, so a
                                            // weight 1 course adds about 0.667.
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 113;
                                            GPA_source_term[1] = 15;
                                            GPA_source_grade[2] = 114;
                                            GPA_source_term[2] = 16;
                                            total_potential_source_grades = 3;
                                        }
                                        else
                                        {
                                            GPA_source_grade[1] = 105;
                                            GPA_source_term[1] = 7;
                                            total_potential_source_grades = 2;
                                        }
                                    }
                                    else if (IsTermGrade)
                                    {
                                        switch (client_number)
                                        {
                                            case 1176:
                                            case 2278:
                                            case 7155:
                                                GPA_source_grade[0] = 0;
                                                break;
                                            default:
                                                // Sem2Grade here keeps the default divisor of 1, so
                                                // it carries the full course weight.
                                                GPA_source_grade[1] = 101;
                                                GPA_source_term[1] = 3;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }

                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 2 takes five term codes directly (11, 12, 13, 4 and 5) and
                    // gathers up to three grades from longer courses.
                    case 2:
                        switch (course_term_code)
                        {
                            case 11:
                                GPA_source_grade[1] = 109;
                                GPA_source_term[1] = 11;
                                break;
                            case 12:
                                GPA_source_grade[1] = 110;
                                GPA_source_term[1] = 12;
                                break;
                            case 13:
                                GPA_source_grade[1] = 111;
                                GPA_source_term[1] = 13;
                                break;
                            case 4:
                                GPA_source_grade[1] = 102;
                                GPA_source_term[1] = 4;
                                break;
                            case 5:
                                GPA_source_grade[1] = 103;
                                GPA_source_term[1] = 5;
                                break;
                            // Unlike the quarter cases, IsTermGrade is tested before IsSubTerm1Gr
                            // here, so a code 8 course with both flags uses Tri1Grade. Type 17
                            // divides its weight by 3; other types keep the full weight.
                            case 8:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_source_grade[1] = 106;
                                        GPA_source_term[1] = 8;
                                        total_potential_source_grades = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        // A count of 2 adds Hex1Grade and Hex2Grade at weight/6
                                        // each.
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 109;
                                        GPA_source_term[1] = 11;
                                        GPA_source_grade[2] = 110;
                                        GPA_source_term[2] = 12;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 106;
                                    GPA_source_term[1] = 8;
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[0] = 2;
                                    GPA_source_grade[1] = 109;
                                    GPA_source_term[1] = 11;
                                    GPA_source_grade[2] = 110;
                                    GPA_source_term[2] = 12;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // Only Hex3Grade of a code 9 course falls in this term, and only when
                            // IsSubTerm1Gr is set.
                            case 9:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 111;
                                        GPA_source_term[1] = 13;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 111;
                                    GPA_source_term[1] = 13;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // For a code 2 course, IsTermGrade takes Sem1Grade, with no client
                            // exclusion in this case. Otherwise, both sub-term flags add three hex
                            // grades, and IsSubTerm1Gr alone adds Qtr1Grade and Qtr2Grade.
                            case 2:
                                if (course_term_type == 1)
                                {
                                    if (IsTermGrade)
                                    {
                                        // Sem1Grade at weight/2; a weight 1 course adds 0.5
                                        // credits, the same total as the three-hex and two-quarter
                                        // alternatives below.
                                        GPA_source_grade[1] = 100;
                                        GPA_source_term[1] = 2;
                                        total_potential_source_grades = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            // A count of 3 fills slots 1 to 3. For a weight 1 type
                                            // 1 course, each hex grade gets 1/6, so the three add
                                            // 0.5 credits.
                                            GPA_source_grade[0] = 3;
                                            GPA_source_grade[1] = 109;
                                            GPA_source_term[1] = 11;
                                            GPA_source_grade[2] = 110;
                                            GPA_source_term[2] = 12;
                                            GPA_source_grade[3] = 111;
                                            GPA_source_term[3] = 13;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            // Two quarter grades at weight/4 each also add up to
                                            // half the weight.
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 102;
                                            GPA_source_term[1] = 4;
                                            GPA_source_grade[2] = 103;
                                            GPA_source_term[2] = 5;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    // For other types, Sem1Grade keeps the full course weight.
                                    GPA_source_grade[1] = 100;
                                    GPA_source_term[1] = 2;
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        // Three hex grades at weight/3 each, adding up to the full
                                        // weight.
                                        GPA_source_grade[0] = 3;
                                        GPA_source_grade[1] = 109;
                                        GPA_source_term[1] = 11;
                                        GPA_source_grade[2] = 110;
                                        GPA_source_term[2] = 12;
                                        GPA_source_grade[3] = 111;
                                        GPA_source_term[3] = 13;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        // Qtr1Grade and Qtr2Grade at weight/2 each, also adding up
                                        // to the full weight.
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 102;
                                        GPA_source_term[1] = 4;
                                        GPA_source_grade[2] = 103;
                                        GPA_source_term[2] = 5;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 3 takes codes 14, 15, 16, 6 and 7 directly and resolves codes
                    // 9, 10 and 3 through flags.
                    case 3:
                        switch (course_term_code)
                        {
                            case 14:
                                GPA_source_grade[1] = 112;
                                GPA_source_term[1] = 14;
                                break;
                            case 15:
                                GPA_source_grade[1] = 113;
                                GPA_source_term[1] = 15;
                                break;
                            case 16:
                                GPA_source_grade[1] = 114;
                                GPA_source_term[1] = 16;
                                break;
                            case 6:
                                GPA_source_grade[1] = 104;
                                GPA_source_term[1] = 6;
                                break;
                            case 7:
                                GPA_source_grade[1] = 105;
                                GPA_source_term[1] = 7;
                                break;
                            // For a code 9 course, IsSubTerm1Gr takes only Hex4Grade, and
                            // otherwise IsTermGrade takes Tri2Grade. Tri2Grade gets divisor 3 in
                            // both type branches, so weight 1.5 gives 0.5 credits.
                            case 9:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 112;
                                        GPA_source_term[1] = 14;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_source_grade[1] = 107;
                                        GPA_source_term[1] = 9;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 112;
                                    GPA_source_term[1] = 14;
                                    total_potential_source_grades = 2;
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 107;
                                    GPA_source_term[1] = 9;
                                    total_potential_source_grades = 3;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // For a code 10 course, type 17 tests IsTermGrade, then IsSubTerm1Gr,
                            // then IsYearSem1Gr. Other types have no YearGrade fallback.
                            case 10:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsTermGrade)
                                    {
                                        GPA_source_grade[1] = 108;
                                        GPA_source_term[1] = 10;
                                        total_potential_source_grades = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 113;
                                        GPA_source_term[1] = 15;
                                        GPA_source_grade[2] = 114;
                                        GPA_source_term[2] = 16;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsYearSem1Gr)
                                    {
                                        // YearGrade with term code 1 at full weight, only for a
                                        // type 17 code 10 course with neither earlier flag set.
                                        GPA_source_grade[1] = 116;
                                        GPA_source_term[1] = 1;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 108;
                                    GPA_source_term[1] = 10;
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[0] = 2;
                                    GPA_source_grade[1] = 113;
                                    GPA_source_term[1] = 15;
                                    GPA_source_grade[2] = 114;
                                    GPA_source_term[2] = 16;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // For a code 3 course, IsTermGrade takes Sem2Grade first. Otherwise,
                            // both sub-term flags add Hex4Grade, Hex5Grade and Hex6Grade, or
                            // IsSubTerm1Gr alone adds Qtr3Grade and Qtr4Grade. YearGrade is a
                            // fallback only for type 1.
                            case 3:
                                if (course_term_type == 1)
                                {
                                    if (IsTermGrade)
                                    {
                                        // Sem2Grade at weight/2 for type 1.
                                        GPA_source_grade[1] = 101;
                                        GPA_source_term[1] = 3;
                                        total_potential_source_grades = 2;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[0] = 3;
                                            GPA_source_grade[1] = 112;
                                            GPA_source_term[1] = 14;
                                            GPA_source_grade[2] = 113;
                                            GPA_source_term[2] = 15;
                                            GPA_source_grade[3] = 114;
                                            GPA_source_term[3] = 16;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            // Qtr3Grade and Qtr4Grade at weight/4 each.
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 104;
                                            GPA_source_term[1] = 6;
                                            GPA_source_grade[2] = 105;
                                            GPA_source_term[2] = 7;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else if (IsYearSem1Gr)
                                    {
                                        GPA_source_grade[1] = 116;
                                        GPA_source_term[1] = 1;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    // Sem2Grade at full weight for other types.
                                    GPA_source_grade[1] = 101;
                                    GPA_source_term[1] = 3;
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[0] = 3;
                                        GPA_source_grade[1] = 112;
                                        GPA_source_term[1] = 14;
                                        GPA_source_grade[2] = 113;
                                        GPA_source_term[2] = 15;
                                        GPA_source_grade[3] = 114;
                                        GPA_source_term[3] = 16;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 104;
                                        GPA_source_term[1] = 6;
                                        GPA_source_grade[2] = 105;
                                        GPA_source_term[2] = 7;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 11 only ever uses Hex1Grade: directly from code 11 courses,
                    // and from code 8 or 2 courses when their flags allow.
                    case 11:
                        switch (course_term_code)
                        {
                            case 11:
                                GPA_source_grade[1] = 109;
                                GPA_source_term[1] = 11;
                                break;
                            // A code 8 course gives Hex1Grade at weight/6 for type 17 or weight/2
                            // otherwise, and only when IsSubTerm1Gr is set.
                            case 8:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 109;
                                        GPA_source_term[1] = 11;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 109;
                                    GPA_source_term[1] = 11;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            case 2:
                                if (course_term_type == 1)
                                {
                                    // Both flags are required in a single test here, so a code 2
                                    // course with only IsSubTerm1Gr is skipped rather than falling
                                    // back to Qtr1Grade as it does in Quarter 1.
                                    if (IsSubTerm1Gr && IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[1] = 109;
                                        GPA_source_term[1] = 11;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr && IsSubTerm3Gr)
                                {
                                    // Courses that are not type 1 use weight/3.
                                    GPA_source_grade[1] = 109;
                                    GPA_source_term[1] = 11;
                                    total_potential_source_grades = 3;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 12 uses Hex2Grade from code 12 courses and Qtr1Grade from
                    // code 4 courses. Code 8 and code 2 courses add one grade each, chosen by
                    // their flags.
                    case 12:
                        switch (course_term_code)
                        {
                            case 12:
                                GPA_source_grade[1] = 110;
                                GPA_source_term[1] = 12;
                                break;
                            // Qtr1Grade from a code 4 course at full weight.
                            case 4:
                                GPA_source_grade[1] = 102;
                                GPA_source_term[1] = 4;
                                break;
                            case 8:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 110;
                                        GPA_source_term[1] = 12;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_source_grade[1] = 106;
                                        GPA_source_term[1] = 8;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 110;
                                    GPA_source_term[1] = 12;
                                    total_potential_source_grades = 2;
                                }
                                else if (IsTermGrade)
                                {
                                    // Tri1Grade keeps divisor 1 here for courses that are not type
                                    // 17.
                                    GPA_source_grade[1] = 106;
                                    GPA_source_term[1] = 8;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            case 2:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 110;
                                            GPA_source_term[1] = 12;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            GPA_source_grade[1] = 102;
                                            GPA_source_term[1] = 4;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[1] = 110;
                                        GPA_source_term[1] = 12;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[1] = 102;
                                        GPA_source_term[1] = 4;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 13 uses Hex3Grade from code 13 courses and Qtr2Grade from
                    // code 5 courses. A term-graded code 2 course takes Sem1Grade with no client
                    // exclusion.
                    case 13:
                        switch (course_term_code)
                        {
                            case 13:
                                GPA_source_grade[1] = 111;
                                GPA_source_term[1] = 13;
                                break;
                            case 5:
                                GPA_source_grade[1] = 103;
                                GPA_source_term[1] = 5;
                                break;
                            case 9:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 111;
                                        GPA_source_term[1] = 13;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 111;
                                    GPA_source_term[1] = 13;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            case 2:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 111;
                                            GPA_source_term[1] = 13;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            GPA_source_grade[1] = 103;
                                            GPA_source_term[1] = 5;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // Sem1Grade at weight/2 for type 1, tested only after the
                                        // sub-term flags.
                                        GPA_source_grade[1] = 100;
                                        GPA_source_term[1] = 2;
                                        total_potential_source_grades = 2;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[1] = 111;
                                        GPA_source_term[1] = 13;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[1] = 103;
                                        GPA_source_term[1] = 5;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    // Sem1Grade at full weight for other types.
                                    GPA_source_grade[1] = 100;
                                    GPA_source_term[1] = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 14 uses Hex4Grade. A code 9 course may fall back to
                    // Tri2Grade, and a code 3 course counts only when both sub-term flags are set.
                    case 14:
                        switch (course_term_code)
                        {
                            case 14:
                                GPA_source_grade[1] = 112;
                                GPA_source_term[1] = 14;
                                break;
                            case 9:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 112;
                                        GPA_source_term[1] = 14;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_source_grade[1] = 107;
                                        GPA_source_term[1] = 9;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 112;
                                    GPA_source_term[1] = 14;
                                    total_potential_source_grades = 2;
                                }
                                else if (IsTermGrade)
                                {
                                    // Tri2Grade at full weight for courses that are not type 17.
                                    GPA_source_grade[1] = 107;
                                    GPA_source_term[1] = 9;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            case 3:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr && IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[1] = 112;
                                        GPA_source_term[1] = 14;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr && IsSubTerm3Gr)
                                {
                                    GPA_source_grade[1] = 112;
                                    GPA_source_term[1] = 14;
                                    total_potential_source_grades = 3;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 15 uses Hex5Grade, or Qtr3Grade from code 6 courses. Code 10
                    // and code 3 courses contribute only when IsSubTerm1Gr is set.
                    case 15:
                        switch (course_term_code)
                        {
                            case 15:
                                GPA_source_grade[1] = 113;
                                GPA_source_term[1] = 15;
                                break;
                            case 6:
                                // Qtr3Grade from a code 6 course at full weight.
                                GPA_source_grade[1] = 104;
                                GPA_source_term[1] = 6;
                                break;
                            case 10:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 113;
                                        GPA_source_term[1] = 15;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 113;
                                    GPA_source_term[1] = 15;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            case 3:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 113;
                                            GPA_source_term[1] = 15;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            // Qtr3Grade at weight/4.
                                            GPA_source_grade[1] = 104;
                                            GPA_source_term[1] = 6;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[1] = 113;
                                        GPA_source_term[1] = 15;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[1] = 104;
                                        GPA_source_term[1] = 6;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 16 uses Hex6Grade or Qtr4Grade. Longer courses may fall back
                    // to Tri3Grade or Sem2Grade, and type 17 code 10 and type 1 code 3 courses may
                    // also fall back to YearGrade.
                    case 16:
                        switch (course_term_code)
                        {
                            case 16:
                                GPA_source_grade[1] = 114;
                                GPA_source_term[1] = 16;
                                break;
                            case 7:
                                GPA_source_grade[1] = 105;
                                GPA_source_term[1] = 7;
                                break;
                            case 10:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[1] = 114;
                                        GPA_source_term[1] = 16;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsTermGrade)
                                    {
                                        GPA_source_grade[1] = 108;
                                        GPA_source_term[1] = 10;
                                        total_potential_source_grades = 3;
                                    }
                                    else if (IsYearSem1Gr)
                                    {
                                        // YearGrade at full weight when IsSubTerm1Gr and
                                        // IsTermGrade are both unset.
                                        GPA_source_grade[1] = 116;
                                        GPA_source_term[1] = 1;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[1] = 114;
                                    GPA_source_term[1] = 16;
                                    total_potential_source_grades = 2;
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 108;
                                    GPA_source_term[1] = 10;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            case 3:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 114;
                                            GPA_source_term[1] = 16;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            GPA_source_grade[1] = 105;
                                            GPA_source_term[1] = 7;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // Sem2Grade at weight/2.
                                        GPA_source_grade[1] = 101;
                                        GPA_source_term[1] = 3;
                                        total_potential_source_grades = 2;
                                    }
                                    else if (IsYearSem1Gr)
                                    {
                                        // YearGrade fallback for type 1 code 3 courses.
                                        GPA_source_grade[1] = 116;
                                        GPA_source_term[1] = 1;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[1] = 114;
                                        GPA_source_term[1] = 16;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[1] = 105;
                                        GPA_source_term[1] = 7;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 101;
                                    GPA_source_term[1] = 3;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 8 takes Hex1Grade, Hex2Grade and Qtr1Grade directly. Code 8
                    // and code 2 courses add Tri1Grade, pairs of hex grades or Qtr1Grade.
                    case 8:
                        switch (course_term_code)
                        {
                            case 11:
                                GPA_source_grade[1] = 109;
                                GPA_source_term[1] = 11;
                                break;
                            case 12:
                                GPA_source_grade[1] = 110;
                                GPA_source_term[1] = 12;
                                break;
                            case 4:
                                GPA_source_grade[1] = 102;
                                GPA_source_term[1] = 4;
                                break;
                            case 8:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsTermGrade)
                                    {
                                        // IsTermGrade is tested first here: Tri1Grade at weight/3.
                                        GPA_source_grade[1] = 106;
                                        GPA_source_term[1] = 8;
                                        total_potential_source_grades = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 109;
                                        GPA_source_term[1] = 11;
                                        GPA_source_grade[2] = 110;
                                        GPA_source_term[2] = 12;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 106;
                                    GPA_source_term[1] = 8;
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    // Hex1Grade and Hex2Grade at weight/2 each for other types.
                                    GPA_source_grade[0] = 2;
                                    GPA_source_grade[1] = 109;
                                    GPA_source_term[1] = 11;
                                    GPA_source_grade[2] = 110;
                                    GPA_source_term[2] = 12;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // A code 2 course contributes no semester grade in this term. Without
                            // IsSubTerm1Gr it is skipped even when IsTermGrade is set.
                            case 2:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            // Type 1 with both sub-term flags: Hex1Grade and
                                            // Hex2Grade at weight/6 each.
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 109;
                                            GPA_source_term[1] = 11;
                                            GPA_source_grade[2] = 110;
                                            GPA_source_term[2] = 12;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            GPA_source_grade[1] = 102;
                                            GPA_source_term[1] = 4;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 109;
                                        GPA_source_term[1] = 11;
                                        GPA_source_grade[2] = 110;
                                        GPA_source_term[2] = 12;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        // Qtr1Grade at weight/2.
                                        GPA_source_grade[1] = 102;
                                        GPA_source_term[1] = 4;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 9 takes Hex3Grade, Hex4Grade and Qtr2Grade directly. Code 9
                    // courses use Tri2Grade or two hex grades, code 2 courses use Hex3Grade,
                    // Qtr2Grade or Sem1Grade, and code 3 courses use Hex4Grade.
                    case 9:
                        switch (course_term_code)
                        {
                            case 13:
                                GPA_source_grade[1] = 111;
                                GPA_source_term[1] = 13;
                                break;
                            case 14:
                                GPA_source_grade[1] = 112;
                                GPA_source_term[1] = 14;
                                break;
                            case 5:
                                GPA_source_grade[1] = 103;
                                GPA_source_term[1] = 5;
                                break;
                            case 9:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsTermGrade)
                                    {
                                        // Tri2Grade at weight/3, tested before IsSubTerm1Gr.
                                        GPA_source_grade[1] = 107;
                                        GPA_source_term[1] = 9;
                                        total_potential_source_grades = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 111;
                                        GPA_source_term[1] = 13;
                                        GPA_source_grade[2] = 112;
                                        GPA_source_term[2] = 14;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 107;
                                    GPA_source_term[1] = 9;
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    // Hex3Grade and Hex4Grade at weight/2 each.
                                    GPA_source_grade[0] = 2;
                                    GPA_source_grade[1] = 111;
                                    GPA_source_term[1] = 13;
                                    GPA_source_grade[2] = 112;
                                    GPA_source_term[2] = 14;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            case 2:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            GPA_source_grade[1] = 111;
                                            GPA_source_term[1] = 13;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            GPA_source_grade[1] = 103;
                                            GPA_source_term[1] = 5;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // Sem1Grade at weight/2, with no client exclusion.
                                        GPA_source_grade[1] = 100;
                                        GPA_source_term[1] = 2;
                                        total_potential_source_grades = 2;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        // Hex3Grade at weight/3.
                                        GPA_source_grade[1] = 111;
                                        GPA_source_term[1] = 13;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[1] = 103;
                                        GPA_source_term[1] = 5;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 100;
                                    GPA_source_term[1] = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            // A code 3 course counts only when both sub-term flags are set, adding
                            // Hex4Grade at weight/6 for type 1 or weight/3 otherwise.
                            case 3:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr && IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[1] = 112;
                                        GPA_source_term[1] = 14;
                                        total_potential_source_grades = 6;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr && IsSubTerm3Gr)
                                {
                                    GPA_source_grade[1] = 112;
                                    GPA_source_term[1] = 14;
                                    total_potential_source_grades = 3;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Requested term 10 takes Hex5Grade, Hex6Grade, Qtr3Grade and Qtr4Grade
                    // directly. Code 10 and code 3 courses add Tri3Grade, pairs of grades,
                    // Sem2Grade or YearGrade.
                    case 10:
                        switch (course_term_code)
                        {
                            case 15:
                                GPA_source_grade[1] = 113;
                                GPA_source_term[1] = 15;
                                break;
                            case 16:
                                GPA_source_grade[1] = 114;
                                GPA_source_term[1] = 16;
                                break;
                            case 6:
                                GPA_source_grade[1] = 104;
                                GPA_source_term[1] = 6;
                                break;
                            case 7:
                                GPA_source_grade[1] = 105;
                                GPA_source_term[1] = 7;
                                break;
                            case 10:
                                if (course_term_type == 17) //5 Cycle (Four-Five)
                                {
                                    if (IsTermGrade)
                                    {
                                        // Tri3Grade at weight/3.
                                        GPA_source_grade[1] = 108;
                                        GPA_source_term[1] = 10;
                                        total_potential_source_grades = 3;
                                    }
                                    else if (IsSubTerm1Gr)
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 113;
                                        GPA_source_term[1] = 15;
                                        GPA_source_grade[2] = 114;
                                        GPA_source_term[2] = 16;
                                        total_potential_source_grades = 6;
                                    }
                                    else if (IsYearSem1Gr)
                                    {
                                        // YearGrade fallback when the earlier flags are unset.
                                        GPA_source_grade[1] = 116;
                                        GPA_source_term[1] = 1;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    GPA_source_grade[1] = 108;
                                    GPA_source_term[1] = 10;
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    GPA_source_grade[0] = 2;
                                    GPA_source_grade[1] = 113;
                                    GPA_source_term[1] = 15;
                                    GPA_source_grade[2] = 114;
                                    GPA_source_term[2] = 16;
                                    total_potential_source_grades = 2;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            case 3:
                                if (course_term_type == 1)
                                {
                                    if (IsSubTerm1Gr)
                                    {
                                        if (IsSubTerm3Gr)
                                        {
                                            // Hex5Grade and Hex6Grade at weight/6 each.
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 113;
                                            GPA_source_term[1] = 15;
                                            GPA_source_grade[2] = 114;
                                            GPA_source_term[2] = 16;
                                            total_potential_source_grades = 6;
                                        }
                                        else
                                        {
                                            // Unlike Quarter 4, IsSubTerm1Gr alone adds both
                                            // Qtr3Grade and Qtr4Grade here, each at weight/4.
                                            GPA_source_grade[0] = 2;
                                            GPA_source_grade[1] = 104;
                                            GPA_source_term[1] = 6;
                                            GPA_source_grade[2] = 105;
                                            GPA_source_term[2] = 7;
                                            total_potential_source_grades = 4;
                                        }
                                    }
                                    else if (IsTermGrade)
                                    {
                                        // Sem2Grade at weight/2.
                                        GPA_source_grade[1] = 101;
                                        GPA_source_term[1] = 3;
                                        total_potential_source_grades = 2;
                                    }
                                    else if (IsYearSem1Gr)
                                    {
                                        GPA_source_grade[1] = 116;
                                        GPA_source_term[1] = 1;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 0;
                                    }
                                }
                                else if (IsSubTerm1Gr)
                                {
                                    if (IsSubTerm3Gr)
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 113;
                                        GPA_source_term[1] = 15;
                                        GPA_source_grade[2] = 114;
                                        GPA_source_term[2] = 16;
                                        total_potential_source_grades = 3;
                                    }
                                    else
                                    {
                                        GPA_source_grade[0] = 2;
                                        GPA_source_grade[1] = 104;
                                        GPA_source_term[1] = 6;
                                        GPA_source_grade[2] = 105;
                                        GPA_source_term[2] = 7;
                                        total_potential_source_grades = 2;
                                    }
                                }
                                else if (IsTermGrade)
                                {
                                    // Sem2Grade at full weight.
                                    GPA_source_grade[1] = 101;
                                    GPA_source_term[1] = 3;
                                }
                                else
                                {
                                    GPA_source_grade[0] = 0;
                                }
                                break;
                            default:
                                GPA_source_grade[0] = 0;
                                break;
                        }
                        break;
                    // Summer GPA uses only SummerGrade (code 117), and only from courses whose
                    // term code is 35, at full weight.
                    case 35: //GPA for Summer School
                        if (course_term_code == 35)
                        {
                            GPA_source_grade[1] = 117;
                            GPA_source_term[1] = 35;
                        }
                        else
                        {
                            // Any other course is outside the summer term and is skipped.
                            GPA_source_grade[0] = 0;
                        }
                        break;
                }
                // Skipped courses add no row, no points and no credits.
                if (GPA_source_grade[0] != 0)
                {
                    // Counting courses look up each selected grade. A course kept out by GpaVal
                    // goes to the else branch and writes one informational row.
                    if (counts_credit_flag)
                    {
                        //run grade for each grade that the course might have...
                        for (x = 0; x < GPA_source_grade[0]; x++)
                        {
                            // Turns the slot code chosen above into the line number stored in the
                            // matching grade column; for example, 103 becomes the value of
                            // Qtr2Grade.
                            switch (GPA_source_grade[x + 1])
                            {
                                case 100:
                                    grade_line_num = Sem1Grade;
                                    break;
                                case 101:
                                    grade_line_num = Sem2Grade;
                                    break;
                                case 102:
                                    grade_line_num = Qtr1Grade;
                                    break;
                                case 103:
                                    grade_line_num = Qtr2Grade;
                                    break;
                                case 104:
                                    grade_line_num = Qtr3Grade;
                                    break;
                                case 105:
                                    grade_line_num = Qtr4Grade;
                                    break;
                                case 106:
                                    grade_line_num = Tri1Grade;
                                    break;
                                case 107:
                                    grade_line_num = Tri2Grade;
                                    break;
                                case 108:
                                    grade_line_num = Tri3Grade;
                                    break;
                                case 109:
                                    grade_line_num = Hex1Grade;
                                    break;
                                case 110:
                                    grade_line_num = Hex2Grade;
                                    break;
                                case 111:
                                    grade_line_num = Hex3Grade;
                                    break;
                                case 112:
                                    grade_line_num = Hex4Grade;
                                    break;
                                case 113:
                                    grade_line_num = Hex5Grade;
                                    break;
                                case 114:
                                    grade_line_num = Hex6Grade;
                                    break;
                                case 115:
                                    grade_line_num = ExamGrade;
                                    break;
                                case 116:
                                    grade_line_num = YearGrade;
                                    break;
                                case 117:
                                    grade_line_num = SummerGrade;
                                    break;
                            }
                            // A new DataView over dt_grade_values is filtered to the row whose
                            // LineNumber equals that line number and copied into a small table,
                            // once per source grade. dt_grade_values itself is not modified.
                            DataView dv = new DataView(dt_grade_values);
                            dv.RowFilter = "LineNumber = " + grade_line_num.ToString();
                            DataTable grades = dv.ToTable();

                            // Only the first matching row is used, and at least one must exist:
                            // with no match, Rows[0] throws IndexOutOfRangeException and the whole
                            // calculation fails.
                            grade_name = grades.Rows[0]["Name"].ToString();
                            raw_value_from_gradevalues = Math.Round(Convert.ToDouble(grades.Rows[0]["Value"]), 3, MidpointRounding.AwayFromZero);
                            // IsInGPA and IsCredit steer the branches below. RaisedValue and
                            // LoweredValue are rounded the same way as Value and matter only when
                            // AllowRaisedScores is true.
                            bool isingpa = Convert.ToBoolean(grades.Rows[0]["IsInGPA"]);
                            bool iscredit = Convert.ToBoolean(grades.Rows[0]["IsCredit"]);
                            double raiseto = Math.Round(Convert.ToDouble(grades.Rows[0]["RaisedValue"]), 3, MidpointRounding.AwayFromZero);
                            double lowerto = Math.Round(Convert.ToDouble(grades.Rows[0]["LoweredValue"]), 3, MidpointRounding.AwayFromZero);

                            // Every source grade gets exactly one explanation row, whichever
                            // branch fills it.
                            DataRow dr = dt_gpa_source.NewRow();
                            // TermCode and TermCodeDesc describe the term the grade came from,
                            // which can differ from both the course's term code and the requested
                            // GPA term.
                            dr["TermCode"] = GPA_source_term[x + 1];
                            // GenerateTermDisplayName is called with 0 as its first argument here
                            // and in the not-counted branch below.
                            dr["TermCodeDesc"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, GPA_source_term[x + 1]);
                            dr["CourseNumber"] = Convert.ToInt32(dt_student_grades.Rows[cnt]["CourseNum"]);
                            if (dt_student_grades.Columns.Contains("CourseNumDisplay"))
                            {
                                dr["CourseNumberDisplay"] = dt_student_grades.Rows[cnt]["CourseNumDisplay"].ToString();
                            }
                            if (iscoursename_exists)
                            {
                                dr["CourseName"] = dt_student_grades.Rows[cnt]["CourseName"].ToString();
                            }
                            else
                            {
                                dr["CourseName"] = "--";
                            }

                            // The incomplete test comes first, so an incomplete grade is left out
                            // even when its grade row says IsInGPA. It adds neither points nor
                            // credits, so the GPA becomes the average of the remaining grades.
                            if (GradeNumCountsAsIncomplete(grade_line_num, client_number))
                            {
                                num_incompletes++;
                                HasIncomplete = true;
                                dr["Weight"] = 0;
                                dr["WeightFormatted"] = "";
                                dr["EffectiveWeight"] = 0;
                                dr["EffectiveWeightFormatted"] = "";
                                // The grade's name is still shown, so the row explains which grade
                                // was left out.
                                dr["CourseGrade"] = grade_name;
                                dr["GradePoints"] = 0;
                                dr["GradePointsFormatted"] = "";
                                dr["GradeValue"] = 0;
                                dr["GradeValueFormatted"] = "";
                                dr["HasIncomplete"] = true;
                                dr["CreditsAttempted"] = 0;
                                // Incompletes share reason code 2 with grades kept out by IsInGPA;
                                // the HasIncomplete column tells the two apart.
                                dr["NotInGPAReason"] = 2;
                            }
                            else if (isingpa) //will be false if this grade should not be counted in the GPA...
                            {
                                // The CreditsAttemptedOverride column must exist on every course
                                // row that reaches this point. A positive value replaces the
                                // course weight and is not divided by the divisor, so an override
                                // of 2 on a course with two source grades credits 2 to each, 4 in
                                // total.
                                double multiplier_adjustment = Convert.ToDouble(dt_student_grades.Rows[cnt]["CreditsAttemptedOverride"]); //0 means default number (1), 1.5, 2, and 2.5 should be possible entries...
                                if (multiplier_adjustment > 0)
                                {
                                    // The replacement lasts for the remaining slots of this
                                    // course, and the Weight column then shows the override rather
                                    // than the stored course weight.
                                    this_course_weight = multiplier_adjustment; //We don't really care that the original weight is different - this specific course has been weighted differently...
                                    effective_weight = this_course_weight;
                                }
                                else
                                {
                                    // For example, weight 1.5 with divisor 3 gives 0.5 credits for
                                    // this grade.
                                    effective_weight = this_course_weight / total_potential_source_grades;
                                }

                                // Only counted grades add credits. Incompletes and grades with
                                // IsInGPA false add nothing to the divisor.
                                credits_attempted += effective_weight;

                                // When AllowRaisedScores is false, every grade uses its plain
                                // rounded Value and none of the client branches run.
                                if (AllowRaisedScores)
                                {
                                    // The client branches are tried in order. A branch that
                                    // combines a client number with a year test falls through to
                                    // the generic last branch when that test fails.
                                    if (client_number == 2046)
                                    {
                                        // Counts credit-bearing scale 1 grades for this client,
                                        // though only client 1668 reads that count.
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        // NeedSpecial2046GPAThisYear picks between RaisedValue and
                                        // plain Value for client 2046.
                                        if (NeedSpecial2046GPAThisYear(student_grade, school_specs_year))
                                        {
                                            grade_value = raiseto; //The grades will exactly match the weights
                                        }
                                        else
                                        {
                                            grade_value = raw_value_from_gradevalues;
                                        }

                                        // Scale 1 then adds 0.5 in either case: a Value of 3.0
                                        // becomes 3.5, and a RaisedValue of 3.5 becomes 4.0.
                                        if (gradingscale == 1)
                                        {
                                            grade_value += 0.5; //using credits for weighting, as the raw weight would not be accurate...
                                        }
                                    }
                                    else if (client_number == 2474 && school_specs_year <= 2008)
                                    {
                                        // Reached for client 2474 only within the year limit in
                                        // the condition. Later years skip this branch and end in
                                        // the generic branch at the end.
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        // NeedSpecial2474GPAThisYear takes resident_status, not
                                        // student_grade, as its first argument.
                                        if (NeedSpecial2474GPAThisYear(resident_status, school_specs_year))
                                        {
                                            grade_value = raiseto; //The grades will exactly match the weights
                                        }
                                        else
                                        {
                                            grade_value = raw_value_from_gradevalues;
                                        }
                                        if (gradingscale == 1)
                                        {
                                            // Scale 1 turns a Value of 3.0 into 5.0. Scale 2 adds
                                            // 1 instead, and other scales add nothing.
                                            grade_value += 2; //adding double honors to the grading scale - regardless of whether actually taking an honors class...
                                        }
                                        else if (gradingscale == 2)
                                        {
                                            grade_value += 1; //adding ½ honors to the grading scale - regardless of whether actually taking an honors class...
                                        }
                                    }
                                    else if (client_number == 1928 && NeedSpecial1928GPAThisYear(student_grade, school_specs_year))
                                    {
                                        // Clients 1928, 2204, 1495, 1789 and 1784 each use
                                        // RaisedValue unchanged when their year test passes. When
                                        // it fails they reach the generic branch, which uses
                                        // GetGradeScaleValue instead.
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        grade_value = raiseto; //The grades will exactly match the weights
                                    }
                                    else if (client_number == 2204 && NeedSpecial2204GPAThisYear(student_grade, school_specs_year))
                                    {
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        // Same handling as the previous branch, for client 2204.
                                        grade_value = raiseto; //The grades will exactly match the weights
                                    }
                                    else if (client_number == 1495 && NeedSpecial1495GPAThisYear(student_grade, school_specs_year))
                                    {
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        // Same handling, for client 1495.
                                        grade_value = raiseto; //The grades will exactly match the weights
                                    }
                                    else if (client_number == 1789 && NeedSpecial1789GPAThisYear(student_grade, school_specs_year))
                                    {
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        // Same handling, for client 1789.
                                        grade_value = raiseto; //The grades will exactly match the weights
                                    }
                                    else if (client_number == 1784 && NeedSpecial1784GPAThisYear(student_grade, school_specs_year))
                                    {
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        // Same handling, for client 1784.
                                        grade_value = raiseto; //The grades will exactly match the weights
                                    }
                                    else if (client_number == 1674)
                                    {
                                        // Client 1674 has no year test in its condition, so it
                                        // never reaches the generic branch. Its year test only
                                        // switches between two ways of valuing the grade.
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        if (NeedSpecial1674GPAThisYear(student_grade, school_specs_year))
                                        {
                                            // A LoweredValue of 3.0 on scale 1 becomes 3.5; on
                                            // other scales it stays 3.0.
                                            grade_value = lowerto; //The grades will be used at the LOWER level...
                                            if (gradingscale == 1)
                                            {
                                                grade_value += 0.5; //using credits for weighting, as the raw weight would not be accurate for 2 credit courses...
                                            }
                                        }
                                        else
                                        {
                                            // Outside the special years, GetGradeScaleValue
                                            // chooses a value from the scale, RaisedValue,
                                            // LoweredValue and Value.
                                            grade_value = GetGradeScaleValue(gradingscale, raiseto, lowerto, raw_value_from_gradevalues);
                                        }
                                    }
                                    else if (client_number == 1668)
                                    {
                                        // Client 1668 starts from GetGradeScaleValue. For a
                                        // credit-bearing scale 1 grade outside the grandfathered
                                        // case, it goes back to plain Value and counts the grade,
                                        // so that the result can be raised by 0.038 per counted
                                        // grade after the loop.
                                        grade_value = GetGradeScaleValue(gradingscale, raiseto, lowerto, raw_value_from_gradevalues);
                                        //BUT, if the class is for a credit the student did NOT earn - add .038 to the end of the reported GPA figure...
                                        if (iscredit && gradingscale == 1 && !GrandfatheredIn1668GPA(student_grade, school_specs_year))
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - but this time used to add .038 to end of GPA - not to magnify each grade...
                                            grade_value = raw_value_from_gradevalues;
                                        }
                                    }
                                    else
                                    {
                                        // Generic branch for every other client and for failed
                                        // year tests above. It also counts credit-bearing scale 1
                                        // grades, though only client 1668 uses that count.
                                        if (iscredit && gradingscale == 1) //grading by Letter grade
                                        {
                                            num_credit_assigns++; //number of semester or quarter courses - which are worth ½ credit...
                                        }
                                        grade_value = GetGradeScaleValue(gradingscale, raiseto, lowerto, raw_value_from_gradevalues);
                                    }
                                }
                                else
                                {
                                    // num_credit_assigns only grows inside the AllowRaisedScores
                                    // branch, so the client 1668 adjustment after the loop is also
                                    // zero on this path.
                                    grade_value = raw_value_from_gradevalues;
                                }

                                // Grade points are value times effective weight; 3.5 × 0.5 adds
                                // 1.75.
                                total_grade_points += grade_value * effective_weight;

                                //Add data to the timetable_gpa_source - to show which grades were used in what capacity..
                                double gradepoints = grade_value * effective_weight;
                                // Weight shows the course weight, or the override when one
                                // applied. EffectiveWeight and CreditsAttempted both show the
                                // share actually credited to this grade.
                                dr["Weight"] = this_course_weight;
                                // N3 uses the current culture, so separators can differ between
                                // servers; the unformatted column next to it holds the exact
                                // double.
                                dr["WeightFormatted"] = this_course_weight.ToString("N3");
                                dr["EffectiveWeight"] = effective_weight;
                                dr["EffectiveWeightFormatted"] = effective_weight.ToString("N3");
                                dr["CourseGrade"] = grade_name;
                                dr["GradePoints"] = gradepoints;
                                dr["GradePointsFormatted"] = gradepoints.ToString("N3");
                                dr["GradeValue"] = grade_value;
                                dr["GradeValueFormatted"] = grade_value.ToString("N3");
                                dr["HasIncomplete"] = false;
                                dr["CreditsAttempted"] = effective_weight;
                                // Reason 0 is written only here, for grades that added points and
                                // credits.
                                dr["NotInGPAReason"] = 0;
                            }
                            else if (!isingpa) //It's included on transcript, but not in GPA (like project lead the way courses and classes taken outside the school - also "withdrawn prior" include with NPE's - usually v:0/w:1...)
                            {
                                // A grade whose IsInGPA is false is listed for display with zeroed
                                // numeric columns and empty formatted strings. It changes neither
                                // the totals nor HasIncomplete.
                                dr["Weight"] = 0;
                                dr["WeightFormatted"] = "";
                                dr["EffectiveWeight"] = 0;
                                dr["EffectiveWeightFormatted"] = "";
                                dr["CourseGrade"] = grade_name;
                                dr["GradePoints"] = 0;
                                dr["GradePointsFormatted"] = "";
                                dr["GradeValue"] = 0;
                                dr["GradeValueFormatted"] = "";
                                dr["HasIncomplete"] = false;
                                dr["CreditsAttempted"] = 0;
                                dr["NotInGPAReason"] = 2;
                            }

                            // Added after all three branches, so a counting course writes one row
                            // per slot.
                            dt_gpa_source.Rows.Add(dr);
                        }
                    }
                    else //The course does not count toward GPA
                    {
                        // A course kept out by GpaVal gets a single row named after the grade for
                        // its own term code, not one row per source slot. No grade-values lookup
                        // happens, so it needs no matching LineNumber row.
                        string grade_display_name = "";

                        // A term code not listed here leaves the name empty, and so does a course
                        // table without the name columns.
                        switch (course_term_code)
                        {
                            case 2:
                                grade_display_name = Sem1GradeName;
                                break;
                            case 3:
                                grade_display_name = Sem2GradeName;
                                break;
                            case 4:
                                grade_display_name = Qtr1GradeName;
                                break;
                            case 5:
                                grade_display_name = Qtr2GradeName;
                                break;
                            case 6:
                                grade_display_name = Qtr3GradeName;
                                break;
                            case 7:
                                grade_display_name = Qtr4GradeName;
                                break;
                            case 8:
                                grade_display_name = Tri1GradeName;
                                break;
                            case 9:
                                grade_display_name = Tri2GradeName;
                                break;
                            case 10:
                                grade_display_name = Tri3GradeName;
                                break;
                            case 11:
                                grade_display_name = Hex1GradeName;
                                break;
                            case 12:
                                grade_display_name = Hex2GradeName;
                                break;
                            case 13:
                                grade_display_name = Hex3GradeName;
                                break;
                            case 14:
                                grade_display_name = Hex4GradeName;
                                break;
                            case 15:
                                grade_display_name = Hex5GradeName;
                                break;
                            case 16:
                                grade_display_name = Hex6GradeName;
                                break;
                            case 35:
                                grade_display_name = SummerGradeName;
                                break;
                        }

                        DataRow dr = dt_gpa_source.NewRow();
                        // The row is labelled with the course's own term, even when the requested
                        // GPA term is shorter or longer.
                        dr["TermCode"] = course_term_code;
                        dr["TermCodeDesc"] = ScheduleUtils_thread_safe.GenerateTermDisplayName(0, course_term_code);
                        dr["CourseNumber"] = Convert.ToInt32(dt_student_grades.Rows[cnt]["CourseNum"]);
                        if (dt_student_grades.Columns.Contains("CourseNumDisplay"))
                        {
                            dr["CourseNumberDisplay"] = dt_student_grades.Rows[cnt]["CourseNumDisplay"].ToString();
                        }
                        if (iscoursename_exists)
                        {
                            dr["CourseName"] = dt_student_grades.Rows[cnt]["CourseName"].ToString();
                        }
                        else
                        {
                            dr["CourseName"] = "--";
                        }
                        dr["Weight"] = 0;
                        dr["WeightFormatted"] = "";
                        dr["EffectiveWeight"] = 0;
                        dr["EffectiveWeightFormatted"] = "";
                        dr["CourseGrade"] = grade_display_name;
                        dr["GradePoints"] = 0;
                        dr["GradePointsFormatted"] = "";
                        dr["GradeValue"] = 0;
                        dr["GradeValueFormatted"] = "";
                        dr["HasIncomplete"] = false;
                        dr["CreditsAttempted"] = 0;
                        // Reason 1 is used only for courses kept out by GpaVal.
                        dr["NotInGPAReason"] = 1;
                        dt_gpa_source.Rows.Add(dr);
                    }
                }
            }

            // The zero-credit guard avoids dividing by zero, which for doubles gives NaN or
            // infinity rather than an exception. A student with no counted grades gets 0.
            if (credits_attempted > 0)
            {
                // Points 1.75 + 1.5 = 3.25 over 1.0 credit give 3.25. With a setting of 2 places,
                // 3.3333 would become 3.33.
                grade_value = Math.Round(total_grade_points / credits_attempted, round_GPA_to_x_decimal_places, MidpointRounding.AwayFromZero);
            }
            else
            {
                grade_value = 0;
            }

            // The client 1668 bonus is added after rounding, so the decimal-place setting does not
            // apply to it.
            if (AllowRaisedScores && client_number == 1668)
            {
                // Three counted grades add 0.114, turning 3.25 into 3.364.
                grade_value += 0.038 * num_credit_assigns;
            }

            // total_grade_points already holds the raw sum, so only the credits need copying to
            // their out parameter.
            total_credits_attempted = credits_attempted;
            // The out table is replaced by a DataTable.Copy of itself, so the caller gets a
            // separate table with the same schema and rows.
            dt_gpa_source = dt_gpa_source.Copy();

            // The returned GPA is 0 when nothing counted, even when HasIncomplete is true.
            return grade_value;
        }
    }
}
